// Jobs of the controller pieces brought in by the receivables/sales work (027 VentasController.12), through the
// actions with the services as the web application's Spring context builds them, on a company database created by
// the program's own code on the SQL Server stand-in.
using System;
using System.Data.SqlClient;
using System.IO;
using Spring.Context.Support;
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

namespace SuperADMINISTRADOR.Tests.CuentasPorCobrar
{
    /// <summary>
    /// Each test instance creates its own company database on the server given by the StandInServer
    /// fixture, builds a temporary application whose Spring context loads the web's objects.xml,
    /// and runs controller actions inside it, passing values both ways through the application's
    /// AppDomain data slots.
    /// </summary>
    [Collection("Web")]
    public class CorteCajaConfiguracionTests : IClassFixture<StandInServer>, IDisposable
    {
        readonly BaseDatosDAO dao = new BaseDatosDAO();
        readonly BaseDatos entidad;
        readonly string conexion;
        readonly BaseTemporal aplicacion;

        public CorteCajaConfiguracionTests(StandInServer server)
        {
            string servidor = "127.0.0.1," + server.Port;
            // The eight upper-cased hex characters taken from a new GUID give each instance its
            // own database name, for example PRUEBACORTE3F2A9C1B, so instances never share tables
            // or rows.
            string nombre = "PRUEBACORTE" + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpperInvariant();
            entidad = RegistroEnAplicacion.Entidad(servidor, nombre);
            string web = Aplicacion.Carpeta();
            dao.CrearBaseDatos(entidad);
            dao.CrearTablas(entidad, web);
            conexion = dao.CrearConexionBaseDatos(entidad);
            // The temporary configuration only declares Spring's context section and points it at
            // the web folder's objects.xml, so the actions get the services as the web application
            // wires them.
            aplicacion = new BaseTemporal(
                "<configuration>\n" +
                "  <configSections><sectionGroup name=\"spring\"><section name=\"context\" type=\"Spring.Context.Support.ContextHandler, Spring.Core\" /></sectionGroup></configSections>\n" +
                "  <spring><context><resource uri=\"file://" + Path.Combine(web, "Config", "objects.xml") + "\" /></context></spring>\n" +
                "</configuration>\n");
            // The copied BaseDatosCreadas.config and the two data values must be in place before
            // Registrar runs, because Registrar reads "servidor" and "nombre" from the domain.
            File.Copy(Path.Combine(web, "Config", "BaseDatosCreadas.config"), aplicacion.RutaConfig("BaseDatosCreadas.config"));
            aplicacion.Dato("servidor", servidor);
            aplicacion.Dato("nombre", nombre);
            aplicacion.Ejecutar(Registrar);
        }

        /// <summary>
        /// Runs inside the temporary application: it rebuilds the database entity from the domain
        /// data, writes that database's XML, and stores the config file name as
        /// ServidorWithoutSlash + "_" + name + ".config" under "baseDatos" for later calls to use.
        /// </summary>
        static void Registrar()
        {
            AppDomain dominio = AppDomain.CurrentDomain;
            BaseDatos bd = RegistroEnAplicacion.Entidad((string)dominio.GetData("servidor"), (string)dominio.GetData("nombre"));
            new ServiciosBaseDatos(new BaseDatosDAO()).CrearBaseDatosXML(bd);
            dominio.SetData("baseDatos", bd.ServidorWithoutSlash + "_" + bd.NombreBaseDatos + ".config");
        }

        /// <summary>
        /// The cash-cut screen (015 Ventas/CorteCajaGeneral) reads its branch's settings: Ventas/ObtenerConfiguracionCorteCaja
        /// answers them in the order the client splits on '|', each unset one as its default; another branch's do not count.
        /// </summary>
        static void ConfiguracionCorteSucursal()
        {
            AppDomain dominio = AppDomain.CurrentDomain;
            string baseDatos = (string)dominio.GetData("baseDatos");
            try
            {
                // Loads the Spring context from the temporary configuration before any NHibernate
                // call on the stored database name.
                ContextRegistry.GetContext();
                NHibernateHelper.Instance.GetCurrentTransaction(baseDatos);
                NHibernateHelper.Instance.CloseSessionOn(baseDatos);
                using (var peticion = new Peticion())
                {
                    // Fills the session for user 1, company 1 and branch 1 on this database before
                    // the action runs.
                    SessionManager sm = new SessionManager();
                    sm.currentDataBase = baseDatos;
                    sm.idUsuario = "1";
                    sm.idEmpresa = "1";
                    sm.idSucursal = "1";
                    try
                    {
                        new SuperADMINISTRADOR.Web.Controllers.VentasController().ObtenerConfiguracionCorteCaja(1, 1).ExecuteResult(peticion.ControllerContext());
                        // Flushing pushes the action's written answer into Salida; "respuesta"
                        // then carries that text back to the test.
                        peticion.Context.Response.Flush();
                        dominio.SetData("respuesta", peticion.Salida.ToString());
                    }
                    finally
                    {
                        // The session is closed even when the action throws, so a failure leaves
                        // no open session behind.
                        NHibernateHelper.Instance.CloseSessionOn(baseDatos);
                    }
                }
            }
            catch (Exception e)
            {
                // Rethrows with the full exception text, stack trace included, as the message.
                throw new InvalidOperationException(e.ToString());
            }
        }

        /// <summary>
        /// Branch 1 gets four settings and branch 2 one; the answer must show branch 1's values and
        /// defaults wherever branch 1 has no row.
        /// </summary>
        [Fact]
        public void ElCorteDeCajaLeeLaConfiguracionDeSuSucursal()
        {
            Ejecutar("insert into tblEmpresas (clave, nombre, rfc) values (1, 'EMPRESA PRUEBA', 'EPR010101AAA')");
            Ejecutar("insert into tblSucursales (clave, nombre, idEmpresa) values (1, 'MATRIZ', 1)");
            Ejecutar("insert into tblSucursales (clave, nombre, idEmpresa) values (2, 'NORTE', 1)");
            Ejecutar("insert into tblConfiguracionGlobal (campo, valor, idEmpresa, idSucursal) values ('DiversosCorteCajaMostrarCorte', 'True', 1, 1)");
            Ejecutar("insert into tblConfiguracionGlobal (campo, valor, idEmpresa, idSucursal) values ('DiversosCorteTicketera', 'EPSON TM-T20', 1, 1)");
            Ejecutar("insert into tblConfiguracionGlobal (campo, valor, idEmpresa, idSucursal) values ('FondoFijo', '500', 1, 1)");
            Ejecutar("insert into tblConfiguracionGlobal (campo, valor, idEmpresa, idSucursal) values ('DiversosCorteSepararTarjetas', 'True', 1, 1)");
            Ejecutar("insert into tblConfiguracionGlobal (campo, valor, idEmpresa, idSucursal) values ('DiversosCorteNoMostrarSaldoAnterior', 'True', 1, 2)");

            aplicacion.Ejecutar(ConfiguracionCorteSucursal);

            string[] valores = ((string)aplicacion.Dato("respuesta")).Split('|');
            // Nineteen pieces means eighteen '|' separators. "0" at index 7 and lower-case "true"
            // at index 18 are checked exactly as the action writes them.
            Assert.Equal(19, valores.Length);
            Assert.Equal(new[] { "True", "False", "EPSON TM-T20", "0", "500", "true" }, new[] { valores[0], valores[1], valores[6], valores[7], valores[17], valores[18] });
        }

        /// <summary>
        /// The database is dropped in the finally block, so it is removed even when disposing the
        /// temporary application throws.
        /// </summary>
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

        /// <summary>
        /// Opens a new connection for each statement and runs the SQL text as given, with no
        /// parameters.
        /// </summary>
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
