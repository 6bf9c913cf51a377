// The monthly account balances service (ServiciosSaldoMensualCapturaPoliza) as the web application's Spring context
// builds it, on a company database created and registered by the program's own code on the SQL Server stand-in.
// Job: the SAT monthly trial balance (015 Contabilidad BalanzaComprobacionSAT, action
// Contabilidad/GenerarXMLBalanzaMensual), whose first step checks that every account carries its SAT grouping code.
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Web;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Tests.Base;
using SuperADMINISTRADOR.Tests.Infraestructure;
using SuperADMINISTRADOR.Tests.SqlServer;
using SuperADMINISTRADOR.Tests.Web;
using VelleLio.Base.Data;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Data;
using VelleLio.Infraestructure.Services;
using Xunit;

namespace SuperADMINISTRADOR.Tests.Services
{
    [Collection("Web")]
    public class SaldosMensualesTests : IClassFixture<StandInServer>, IDisposable
    {
        readonly BaseDatosDAO dao = new BaseDatosDAO();
        readonly BaseDatos entidad;
        readonly string conexion;
        readonly BaseTemporal aplicacion;

        public SaldosMensualesTests(StandInServer server)
        {
            string servidor = "127.0.0.1," + server.Port;
            string nombre = "PRUEBASALDOS" + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpperInvariant();
            entidad = RegistroEnAplicacion.Entidad(servidor, nombre);
            string web = Aplicacion.Carpeta();
            dao.CrearBaseDatos(entidad);
            dao.CrearTablas(entidad, web);
            conexion = dao.CrearConexionBaseDatos(entidad);
            aplicacion = new BaseTemporal(
                "<configuration>\n" +
                "  <configSections><sectionGroup name=\"spring\"><section name=\"context\" type=\"Spring.Context.Support.ContextHandler, Spring.Core\" /></sectionGroup></configSections>\n" +
                "  <spring><context><resource uri=\"file://" + Path.Combine(web, "Config", "objects.xml") + "\" /></context></spring>\n" +
                "</configuration>\n");
            File.Copy(Path.Combine(web, "Config", "BaseDatosCreadas.config"), aplicacion.RutaConfig("BaseDatosCreadas.config"));
            aplicacion.Dato("servidor", servidor);
            aplicacion.Dato("nombre", nombre);
            aplicacion.Ejecutar(Registrar);
        }

        static void Registrar()
        {
            AppDomain dominio = AppDomain.CurrentDomain;
            BaseDatos bd = RegistroEnAplicacion.Entidad((string)dominio.GetData("servidor"), (string)dominio.GetData("nombre"));
            new ServiciosBaseDatos(new BaseDatosDAO()).CrearBaseDatosXML(bd);
            dominio.SetData("baseDatos", bd.ServidorWithoutSlash + "_" + bd.NombreBaseDatos + ".config");
        }

        /// <summary>
        /// Runs in the application's domain as the action does: the service from the Spring context, a request whose
        /// session names the company database, the NHibernate session of that database.
        /// </summary>
        static void GenerarBalanza()
        {
            AppDomain dominio = AppDomain.CurrentDomain;
            string baseDatos = (string)dominio.GetData("baseDatos");
            // The context and NHibernate's settings are read before a request exists (see PolizasVerificadorCFDITests).
            var servicio = (IServiciosSaldoMensualCapturaPoliza)ContextRegistry.GetContext().GetObject("ServiciosSaldoMensualCapturaPoliza");
            NHibernateHelper.Instance.GetCurrentTransaction(baseDatos);
            NHibernateHelper.Instance.CloseSessionOn(baseDatos);
            using (new Peticion())
            {
                HttpContext.Current.Session["currentDataBase"] = baseDatos;
                HttpContext.Current.Session["idUsuario"] = "1";
                try
                {
                    dominio.SetData("resultado", servicio.GenerarXMLBalanzaMensual(new GenerarXMLBalanzaMensual { Empresa = 1, Anio = 2024, Mes = 3, TipoEnvio = "N", Niveles = 1 }));
                    dominio.SetData("mensaje", HttpContext.Current.Session["CuentasContablesMensaje"]);
                    var reporte = (ParametrosReporteDTO)HttpContext.Current.Session["ImpresionParametros"];
                    dominio.SetData("titulo", reporte.Titulo);
                    dominio.SetData("renglones", ((System.Collections.IList)reporte.ListObject).Count);
                }
                finally
                {
                    NHibernateHelper.Instance.CloseSessionOn(baseDatos);
                }
            }
        }

        [Fact]
        public void BalanzaSATSeDetieneEnLasCuentasSinCodigoAgrupadorYLasReporta()
        {
            Ejecutar("insert into tblEmpresas (clave, nombre, rfc) values (1, 'EMPRESA PRUEBA', 'EPR010101AAA')");
            // Two accounts of the first level, 1100 CAJA and 1200 BANCOS, neither with a SAT grouping code.
            Ejecutar("insert into tblNiveles (clave, nombre, numeroNivel, lineaImpresion) values (1100, 'CAJA', 1, '1100')");
            Ejecutar("insert into tblNiveles (clave, nombre, numeroNivel, lineaImpresion) values (1200, 'BANCOS', 1, '1200')");
            Ejecutar("insert into tblCuentasContables (idEmpresa, idNivel, idPadreNivel, idNaturalezaSaldo, cuentaNivel1) values (1, 1, null, 1, 1100)");
            Ejecutar("insert into tblCuentasContables (idEmpresa, idNivel, idPadreNivel, idNaturalezaSaldo, cuentaNivel1) values (1, 2, null, 1, 1200)");

            aplicacion.Ejecutar(GenerarBalanza);

            // No file: the generation stops at the check and reports the accounts that lack the code.
            Assert.Equal("", aplicacion.Dato("resultado"));
            Assert.Equal("La(s) siguiente(s) Cuenta(s) Contable(s): 1100CAJA, 1200BANCOS. No tiene Código Agrupador SAT", aplicacion.Dato("mensaje"));
            Assert.Equal("CUENTAS CONTABLES CON ERROR EN CÓDIGO AGRUPADOR SAT EPR010101AAA", aplicacion.Dato("titulo"));
            Assert.Equal(2, aplicacion.Dato("renglones"));
        }

        public void Dispose()
        {
            try
            {
                aplicacion.Dispose();
            }
            finally
            {
                dao.EliminarBaseDatos(entidad);
            }
        }

        void Ejecutar(string sql)
        {
            using (var c = new SqlConnection(conexion))
            {
                c.Open();
                new SqlCommand(sql, c).ExecuteNonQuery();
            }
        }
    }
}
