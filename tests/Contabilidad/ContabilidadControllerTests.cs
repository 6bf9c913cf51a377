// Accounting jobs of the Silverlight client run through ContabilidadController's actions, in an application domain
// whose Spring context is the web application's (Config/objects.xml), on a company database created by the
// program's own code on the SQL Server stand-in: the years of the entries (Contabilidad/ObtenerAniosContabilidad),
// the entry types of the entry screen's combo (Contabilidad/TipoPolizaLetraSL), an entry found by its number
// (Contabilidad/BuscarPolizaPorNumero), an account's balances month by month (Contabilidad/ObtenerEstadoCuentaAcumulado)
// and the users allowed to post to an account (Contabilidad/GuardarPermisosUsuariosCuenta, PermisosUsuariosCuenta).
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Web;
using Spring.Context.Support;
using SuperADMINISTRADOR.Tests.Base;
using SuperADMINISTRADOR.Tests.Infraestructure;
using SuperADMINISTRADOR.Tests.SqlServer;
using SuperADMINISTRADOR.Tests.Web;
using SuperADMINISTRADOR.Web.Controllers;
using VelleLio.Base.Data;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Data;
using VelleLio.Infraestructure.Services;
using Xunit;

namespace SuperADMINISTRADOR.Tests.Contabilidad
{
    [Collection("Web")]
    public class ContabilidadControllerTests : IClassFixture<StandInServer>, IDisposable
    {
        readonly BaseDatosDAO dao = new BaseDatosDAO();
        readonly BaseDatos entidad;
        readonly string conexion;
        readonly BaseTemporal aplicacion;

        public ContabilidadControllerTests(StandInServer server)
        {
            string servidor = "127.0.0.1," + server.Port;
            string nombre = "PRUEBACONTAB" + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpperInvariant();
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
            aplicacion.EnlazarCarpetaAplicacion("Scripts");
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
        /// Runs an action in the application's domain as a request does (SessionPerRequestFilter): the session names
        /// the company database, the request's transaction is committed at the end; the action's answer goes to "json".
        /// </summary>
        static void Accion(Func<ContabilidadController, System.Web.Mvc.ActionResult> accion)
        {
            AppDomain dominio = AppDomain.CurrentDomain;
            string baseDatos = (string)dominio.GetData("baseDatos");
            try
            {
                ContextRegistry.GetContext();
                NHibernateHelper.Instance.GetCurrentTransaction(baseDatos);
                NHibernateHelper.Instance.CloseSessionOn(baseDatos);
                JsonManager.ConvertObjectToJSON(new SuperADMINISTRADOR.Core.TipoPoliza());
                using (var peticion = new Peticion())
                {
                    HttpContext.Current.Session["currentDataBase"] = baseDatos;
                    HttpContext.Current.Session["idUsuario"] = "1";
                    HttpContext.Current.Session["nombreUsuario"] = "SUPERVISOR";
                    try
                    {
                        accion(new ContabilidadController()).ExecuteResult(peticion.ControllerContext());
                        NHibernateHelper.Instance.CommitTransactionOn(baseDatos);
                    }
                    finally
                    {
                        NHibernateHelper.Instance.CloseSessionOn(baseDatos);
                    }
                    peticion.Context.Response.Flush();
                    dominio.SetData("json", peticion.Salida.ToString());
                }
            }
            catch (Exception e)
            {
                // The exceptions of the program's code do not all cross the domain boundary.
                throw new InvalidOperationException(e.ToString());
            }
        }

        static void ObtenerAniosContabilidad()
        {
            Accion(c => c.ObtenerAniosContabilidad());
        }

        static void TipoPolizaLetraSL()
        {
            Accion(c => c.TipoPolizaLetraSL());
        }

        static void BuscarPolizaPorNumero()
        {
            Accion(c => c.BuscarPolizaPorNumero(1, 1, 2, "2024-03-10", 7));
        }

        static void ObtenerEstadoCuentaAcumulado()
        {
            Accion(c => c.ObtenerEstadoCuentaAcumulado(1, 1, 2024, 1));
        }

        static void PermisosUsuariosCuenta()
        {
            Accion(c => c.GuardarPermisosUsuariosCuenta(2, "1,3,x"));
            Accion(c => c.PermisosUsuariosCuenta(2));
        }

        [Fact]
        public void LosAniosDeContabilidadSonLosDeLasPolizasDeMenorAMayor()
        {
            Ejecutar("insert into tblEmpresas (clave, nombre) values (1, 'EMPRESA PRUEBA')");
            Ejecutar("insert into tblCapturasPoliza (clave, idEmpresa, fecha) values (1, 1, '2024-05-01')");
            Ejecutar("insert into tblCapturasPoliza (clave, idEmpresa, fecha) values (2, 1, '2023-11-30')");
            Ejecutar("insert into tblCapturasPoliza (clave, idEmpresa, fecha) values (3, 1, '2024-01-15')");

            aplicacion.Ejecutar(ObtenerAniosContabilidad);

            string json = (string)aplicacion.Dato("json");
            Assert.Contains("\"Id\":2023", json);
            Assert.Contains("\"Clave\":\"2024\"", json);
            Assert.Contains("\"ClaveNumero\":2024", json);
            Assert.True(json.IndexOf("\"Id\":2023") < json.IndexOf("\"Id\":2024"), json);
            Assert.DoesNotContain("\"Id\":" + DateTime.Now.Year, json.Replace("\"Id\":2023", "").Replace("\"Id\":2024", ""));
        }

        [Fact]
        public void LosTiposDePolizaDelComboLlevanClaveYNombre()
        {
            Ejecutar("insert into tblTiposPolizas (clave, nombre) values ('D', 'DIARIO')");
            Ejecutar("insert into tblTiposPolizas (clave, nombre) values ('I', 'INGRESOS')");

            aplicacion.Ejecutar(TipoPolizaLetraSL);

            string json = (string)aplicacion.Dato("json");
            Assert.Contains("\"Clave\":\"D\"", json);
            Assert.Contains("\"ClaveNombre\":\"I INGRESOS\"", json);
            Assert.Contains("\"Nombre\":\"DIARIO\"", json);
        }

        [Fact]
        public void UnaPolizaSeEncuentraPorEmpresaSucursalTipoYNumero()
        {
            Ejecutar("insert into tblEmpresas (clave, nombre) values (1, 'EMPRESA PRUEBA')");
            Ejecutar("insert into tblSucursales (clave, nombre, idEmpresa) values (1, 'MATRIZ', 1)");
            Ejecutar("insert into tblTiposPolizas (clave, nombre) values ('D', 'DIARIO')");
            Ejecutar("insert into tblTiposPolizas (clave, nombre) values ('I', 'INGRESOS')");
            Ejecutar("insert into tblNiveles (clave, nombre, numeroNivel, lineaImpresion) values (1100, 'CAJA', 1, '1100')");
            Ejecutar("insert into tblCuentasContables (idEmpresa, idNivel, idNaturalezaSaldo, cuentaNivel1) values (1, 1, 1, 1100)");
            // Number 7 of the daily type and number 7 of the income type; the income one is sought.
            Ejecutar("insert into tblCapturasPoliza (clave, idEmpresa, idSucursal, idTipoPoliza, fecha, estado, mes, concepto) values (7, 1, 1, 1, '2024-03-05', 1, 3, 'GASTOS DE MARZO')");
            Ejecutar("insert into tblCapturasPoliza (clave, idEmpresa, idSucursal, idTipoPoliza, fecha, estado, mes, concepto) values (7, 1, 1, 2, '2024-03-10', 1, 3, 'COBRO FACTURA A-15')");
            Ejecutar("insert into tblCapturasPolizaDetalle (idCapturaPoliza, idCuentaContable, importeCargo, importeAbono, orden) values (2, 1, 250.50, 0, 1)");

            aplicacion.Ejecutar(BuscarPolizaPorNumero);

            string json = (string)aplicacion.Dato("json");
            Assert.StartsWith("{success:true, message:'", json);
            Assert.Contains("\"Concepto\":\"COBRO FACTURA A-15\"", json);
            Assert.Contains("\"ImporteCargo\":250.5", json);
            Assert.DoesNotContain("GASTOS DE MARZO", json);
        }

        [Fact]
        public void ElEstadoDeCuentaAcumuladoDaLosSaldosDeCadaMesConLosDeSusSubcuentas()
        {
            Ejecutar("insert into tblNiveles (clave, nombre, numeroNivel, lineaImpresion) values (1100, 'CAJA', 1, '1100')");
            Ejecutar("insert into tblNiveles (clave, nombre, numeroNivel, lineaImpresion) values (1101, 'CAJA CHICA', 2, '1100-1101')");
            Ejecutar("insert into tblNiveles (clave, nombre, numeroNivel, lineaImpresion) values (2100, 'PROVEEDORES', 1, '2100')");
            Ejecutar("insert into tblCuentasContables (idEmpresa, idNivel, idPadreNivel, idNaturalezaSaldo, cuentaNivel1, cuentaNivel2) values (1, 1, null, 1, 1100, 0)");
            Ejecutar("insert into tblCuentasContables (idEmpresa, idNivel, idPadreNivel, idNaturalezaSaldo, cuentaNivel1, cuentaNivel2) values (1, 2, 1, 1, 1100, 1101)");
            Ejecutar("insert into tblCuentasContables (idEmpresa, idNivel, idPadreNivel, idNaturalezaSaldo, cuentaNivel1, cuentaNivel2) values (1, 3, null, 2, 2100, 0)");
            // The opening entry (state 4, month 0), an entry of March and a template of March (state 3, not counted),
            // each charging CAJA CHICA and crediting PROVEEDORES.
            int id = 1;
            foreach (var poliza in new[] { new { Fecha = "2024-01-01", Estado = 4, Mes = 0, Importe = 100m }, new { Fecha = "2024-03-10", Estado = 1, Mes = 3, Importe = 500m }, new { Fecha = "2024-03-15", Estado = 3, Mes = 3, Importe = 999m } })
            {
                Ejecutar(string.Format("insert into tblCapturasPoliza (clave, idEmpresa, idSucursal, fecha, estado, mes) values ({0}, 1, 1, '{1}', {2}, {3})", id, poliza.Fecha, poliza.Estado, poliza.Mes));
                Ejecutar(string.Format("insert into tblCapturasPolizaDetalle (idCapturaPoliza, idCuentaContable, importeCargo, importeAbono, orden) values ({0}, 2, {1}, 0, 1)", id, poliza.Importe));
                Ejecutar(string.Format("insert into tblCapturasPolizaDetalle (idCapturaPoliza, idCuentaContable, importeCargo, importeAbono, orden) values ({0}, 3, 0, {1}, 2)", id, poliza.Importe));
                id++;
            }

            aplicacion.Ejecutar(ObtenerEstadoCuentaAcumulado);

            string json = (string)aplicacion.Dato("json");
            Assert.Contains("{\"Abonos\":0.00,\"Cargos\":0.00,\"Mes\":1,\"NombreMes\":\"ENERO\",\"SaldoActual\":100.00,\"SaldoAnterior\":100.00}", json);
            Assert.Contains("{\"Abonos\":0.00,\"Cargos\":500.00,\"Mes\":3,\"NombreMes\":\"MARZO\",\"SaldoActual\":600.00,\"SaldoAnterior\":100.00}", json);
            Assert.Contains("{\"Abonos\":0.00,\"Cargos\":0.00,\"Mes\":12,\"NombreMes\":\"DICIEMBRE\",\"SaldoActual\":600.00,\"SaldoAnterior\":600.00}", json);
            Assert.DoesNotContain("999", json);
        }

        [Fact]
        public void LosPermisosDeUnaCuentaSonLosUsuariosQueSeLeAsignaron()
        {
            Ejecutar("insert into tblUsuarios (clave, nombre, claveAcceso, cuentasContables) values (1, 'UNO', 'uno', '5')");
            Ejecutar("insert into tblUsuarios (clave, nombre, claveAcceso, cuentasContables) values (2, 'DOS', 'dos', '12')");
            Ejecutar("insert into tblUsuarios (clave, nombre, claveAcceso) values (3, 'TRES', 'tres')");

            aplicacion.Ejecutar(PermisosUsuariosCuenta);

            Assert.Equal("{success:true,message:'1,3'}", (string)aplicacion.Dato("json"));
            Assert.Equal(new object[] { "5,2", "12", ",2" }, Consultar("select cuentasContables from tblUsuarios order by id").Rows.Cast<DataRow>().Select(r => r[0]).ToArray());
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

        DataTable Consultar(string sql)
        {
            using (var c = new SqlConnection(conexion))
            {
                c.Open();
                var tabla = new DataTable();
                new SqlDataAdapter(sql, c).Fill(tabla);
                return tabla;
            }
        }
    }
}
