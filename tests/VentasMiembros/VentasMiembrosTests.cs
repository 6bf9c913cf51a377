// Sales actions whose ServiciosVenta member (ServiciosVenta.Miembros.cs) is now written, through VentasController with
// ServiciosVenta as the web application's Spring context builds it, on a company database created by the program's
// own code on the SQL Server stand-in: the PAC list of the PAC screen (Ventas/ObtenerPacsSL, from the configuration's
// ListPACSection), the documents still to be copied (Ventas/ObtenerComprobantesPendientesPorCopiar) and the documents
// related to one (Ventas/ObtenerComprobantesRelacionados).
using System;
using System.Data.SqlClient;
using System.IO;
using System.Web.Mvc;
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

namespace SuperADMINISTRADOR.Tests.VentasMiembros
{
    /// <summary>
    /// Runs in the xUnit "Web" collection, so it never runs in parallel with other classes in that
    /// collection. One StandInServer is shared by the class, but xUnit builds a new instance for
    /// each test. So each test gets its own company database from the constructor, and Dispose
    /// drops it again.
    /// </summary>
    [Collection("Web")]
    public class VentasMiembrosTests : IClassFixture<StandInServer>, IDisposable
    {
        /// <summary>
        /// The same DAO creates the database in the constructor and drops it in Dispose.
        /// </summary>
        readonly BaseDatosDAO dao = new BaseDatosDAO();
        readonly BaseDatos entidad;
        readonly string conexion;
        readonly BaseTemporal aplicacion;

        public VentasMiembrosTests(StandInServer server)
        {
            string servidor = "127.0.0.1," + server.Port;
            // An eight-character upper-case hex suffix from a new Guid gives each test instance
            // its own database name (for example "PRUEBAMIEMBROS" followed by eight hex digits),
            // so rows inserted by one test are never seen by another.
            string nombre = "PRUEBAMIEMBROS" + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpperInvariant();
            entidad = RegistroEnAplicacion.Entidad(servidor, nombre);
            string web = Aplicacion.Carpeta();
            // The database and its tables must exist before the connection string is built and
            // before Registrar describes the database inside the application.
            dao.CrearBaseDatos(entidad);
            dao.CrearTablas(entidad, web);
            conexion = dao.CrearConexionBaseDatos(entidad);
            // The temporary application's configuration declares two sections: the Spring context,
            // loaded from the web folder's objects.xml, and the "pacs" list read through
            // ListPACSection. Entry 1 has test credentials and entry 2 has none, which
            // LaPantallaDePACsListaLosDeLaConfiguracion checks against.
            aplicacion = new BaseTemporal(
                "<configuration>\n" +
                "  <configSections><sectionGroup name=\"spring\"><section name=\"context\" type=\"Spring.Context.Support.ContextHandler, Spring.Core\" /></sectionGroup>\n" +
                "    <section name=\"pacs\" type=\"VelleLio.Base.Handlers.ListPACSection, VelleLio.Base\" /></configSections>\n" +
                "  <pacs><list><add id=\"1\" Nombre=\"SW SAPIEN\" value=\"VelleLio.CFDI.PAC_SW\" UsuarioPrueba=\"demo\" ContrasenaPrueba=\"123\" />" +
                "<add id=\"2\" Nombre=\"FACTURADOR\" value=\"VelleLio.CFDI.PAC_FD\" /></list></pacs>\n" +
                "  <spring><context><resource uri=\"file://" + Path.Combine(web, "Config", "objects.xml") + "\" /></context></spring>\n" +
                "</configuration>\n");
            // The created-databases file is copied into the temporary application's configuration
            // folder before Registrar runs inside it.
            File.Copy(Path.Combine(web, "Config", "BaseDatosCreadas.config"), aplicacion.RutaConfig("BaseDatosCreadas.config"));
            // Registrar and Peticion are static and read these values back with AppDomain.GetData,
            // so every value they need is passed this way rather than through fields of this
            // class.
            aplicacion.Dato("servidor", servidor);
            aplicacion.Dato("nombre", nombre);
            aplicacion.Dato("conexion", conexion);
            aplicacion.Ejecutar(Registrar);
        }

        /// <summary>
        /// Rebuilds the same BaseDatos from the server and name stored in the domain and has
        /// ServiciosBaseDatos create its XML. It then stores "server_name.config" under
        /// "baseDatos", the key Peticion uses for NHibernate sessions and
        /// SessionManager.currentDataBase.
        /// </summary>
        static void Registrar()
        {
            AppDomain dominio = AppDomain.CurrentDomain;
            BaseDatos bd = RegistroEnAplicacion.Entidad((string)dominio.GetData("servidor"), (string)dominio.GetData("nombre"));
            new ServiciosBaseDatos(new BaseDatosDAO()).CrearBaseDatosXML(bd);
            dominio.SetData("baseDatos", bd.ServidorWithoutSlash + "_" + bd.NombreBaseDatos + ".config");
        }

        /// <summary>
        /// Runs the action the domain's "accion" names as a request of company 1, branch 1 does, and keeps its answer.
        /// </summary>
        static void Peticion()
        {
            AppDomain dominio = AppDomain.CurrentDomain;
            string baseDatos = (string)dominio.GetData("baseDatos");
            try
            {
                // Builds the Spring context before the controller is created.
                ContextRegistry.GetContext();
                // A transaction is opened and the session closed once outside any request; the
                // request below opens its own transaction on the same key.
                NHibernateHelper.Instance.GetCurrentTransaction(baseDatos);
                NHibernateHelper.Instance.CloseSessionOn(baseDatos);
                // The serializer reads its configuration once, before a request exists (see tests/Compras/ComprasTests).
                JsonManager.ConvertObjectToJSON(new System.Collections.Generic.List<SuperADMINISTRADOR.Core.ConsultaGenerica>(), "");
                JsonManager.ConvertObjectToJSON(new System.Collections.Generic.List<SuperADMINISTRADOR.Core.Venta>(), "");
                JsonManager.ConvertObjectToJSON(new System.Collections.Generic.List<SuperADMINISTRADOR.Core.VentaRelacionada>(), "");
                using (var peticion = new Peticion())
                {
                    // User, company and branch 1 match the idEmpresa and idSucursal of every row
                    // the tests insert.
                    SessionManager sm = new SessionManager();
                    sm.currentDataBase = baseDatos;
                    sm.cadenaConexion = (string)dominio.GetData("conexion");
                    sm.idUsuario = "1";
                    sm.idEmpresa = "1";
                    sm.idSucursal = "1";
                    try
                    {
                        var ventas = new SuperADMINISTRADOR.Web.Controllers.VentasController();
                        ventas.ControllerContext = peticion.ControllerContext();
                        // The transaction is committed only after the result has been written, and
                        // the finally block closes the session whether or not the action throws.
                        NHibernateHelper.Instance.GetCurrentTransaction(baseDatos);
                        ActionResult resultado;
                        // Any action other than "pacs" or "porCopiar", such as "relacionados",
                        // takes the default branch. That branch unboxes "idVenta" as a long, so
                        // the test must have stored one.
                        switch ((string)dominio.GetData("accion"))
                        {
                            case "pacs": resultado = ventas.ObtenerPacsSL(); break;
                            case "porCopiar": resultado = ventas.ObtenerComprobantesPendientesPorCopiar(1, 1, 1, 1); break;
                            // The arguments 2, "A" and 8 match the type, series and folio of the
                            // invoice A-8 that LasRelacionesDeUnaFacturaSonSuPedidoYLoCopiadoDeEl
                            // creates.
                            default: resultado = ventas.ObtenerComprobantesRelacionados(1, 1, 2, "A", 8, (long)dominio.GetData("idVenta")); break;
                        }
                        // Executing the result writes it to the response; the flush pushes it into
                        // Salida before Salida is read.
                        resultado.ExecuteResult(peticion.ControllerContext());
                        peticion.Context.Response.Flush();
                        dominio.SetData("respuesta", peticion.Salida.ToString());
                        NHibernateHelper.Instance.CommitTransactionOn(baseDatos);
                    }
                    finally
                    {
                        NHibernateHelper.Instance.CloseSessionOn(baseDatos);
                    }
                }
            }
            catch (Exception e)
            {
                // The new exception's message carries the whole text of the original, including
                // its stack trace and inner exceptions.
                throw new InvalidOperationException(e.ToString());
            }
        }

        [Fact]
        public void LaPantallaDePACsListaLosDeLaConfiguracion()
        {
            aplicacion.Dato("accion", "pacs");
            aplicacion.Ejecutar(Peticion);
            string respuesta = (string)aplicacion.Dato("respuesta");
            // Each entry shows as "id Nombre", and the test credentials of entry 1 as
            // "UsuarioPrueba|ContrasenaPrueba".
            Assert.Contains("1 SW SAPIEN", respuesta);
            Assert.Contains("demo|123", respuesta);
            Assert.Contains("2 FACTURADOR", respuesta);
        }

        [Fact]
        public void SoloSeListanLosComprobantesSinCopiarNiCancelar()
        {
            // Customer 1's invoices A-1 (pending), A-2 (already copied), A-3 (cancelled) and another customer's A-4.
            Ejecutar("insert into tblDocumentosVentas (clave, nombre) values (1, 'FACTURA')");
            Ejecutar("insert into tblClientes (clave, nombre, idEmpresa, idSucursal) values (1, 'CLIENTE PRUEBA', 1, 1)");
            Ejecutar("insert into tblClientes (clave, nombre, idEmpresa, idSucursal) values (2, 'OTRO CLIENTE', 1, 1)");
            // The third argument is the raw estaCopiado value and the fourth a raw SQL fragment
            // for fechaCancelacion, either null or a quoted yyyyMMdd date.
            Venta(1, 1, "0", "null");
            Venta(2, 1, "1", "null");
            Venta(3, 1, "0", "'" + DateTime.Today.ToString("yyyyMMdd") + "'");
            Venta(4, 2, "0", "null");

            aplicacion.Dato("accion", "porCopiar");
            aplicacion.Ejecutar(Peticion);
            string respuesta = (string)aplicacion.Dato("respuesta");
            // Counting "Folio": keys proves exactly one document came back. A-2 is copied, A-3 is
            // cancelled and A-4 belongs to customer 2, so only A-1 remains.
            Assert.Equal(1, System.Text.RegularExpressions.Regex.Matches(respuesta, "\"Folio\":").Count);
            Assert.Contains("\"Folio\":1", respuesta);
        }

        [Fact]
        public void LasRelacionesDeUnaFacturaSonSuPedidoYLoCopiadoDeEl()
        {
            // Order P-5 (type 1); invoice A-8 (type 2) copied from it; credit note N-9 (type 3) copied from the invoice.
            Ejecutar("insert into tblDocumentosVentas (clave, nombre) values (1, 'PEDIDO')");
            Ejecutar("insert into tblDocumentosVentas (clave, nombre) values (2, 'FACTURA')");
            Ejecutar("insert into tblDocumentosVentas (clave, nombre) values (3, 'NOTA DE CREDITO')");
            // Venta always inserts type 1 with series A, so the updates that follow rewrite type,
            // series and copy columns to build the chain.
            Venta(5, 1, "0", "null");
            Ejecutar("update tblDocumentosVentasEmitidos set serie = 'P' where folio = 5");
            Venta(8, 1, "0", "null");
            // A-8 points back to its source through the copy columns: branch 1, type 1, series P,
            // folio 5.
            Ejecutar("update tblDocumentosVentasEmitidos set idDocumentoVenta = 2, idSucursalCopia = 1, idTipoComprobanteCopia = 1, serieDocumentoCopia = 'P', folioDocumentoCopia = 5 where folio = 8");
            Venta(9, 1, "0", "null");
            Ejecutar("update tblDocumentosVentasEmitidos set idDocumentoVenta = 3, serie = 'N', idSucursalCopia = 1, idTipoComprobanteCopia = 2, serieDocumentoCopia = 'A', folioDocumentoCopia = 8 where folio = 9");
            // The row id is assigned by the database, so it is read back and converted to long,
            // the type Peticion unboxes.
            aplicacion.Dato("idVenta", Convert.ToInt64(Escalar("select id from tblDocumentosVentasEmitidos where folio = 8")));

            aplicacion.Dato("accion", "relacionados");
            aplicacion.Ejecutar(Peticion);
            string respuesta = (string)aplicacion.Dato("respuesta");
            // The result must include the order the invoice came from (P5) and the note copied
            // from it (N9), but not the invoice itself. It must also carry the document type name
            // joined from tblDocumentosVentas.
            Assert.Contains("\"SerieFolio\":\"N9\"", respuesta);
            Assert.Contains("\"SerieFolio\":\"P5\"", respuesta);
            Assert.DoesNotContain("\"SerieFolio\":\"A8\"", respuesta);
            Assert.Contains("NOTA DE CREDITO", respuesta);
        }

        void Venta(long folio, int idCliente, string copiado, string fechaCancelacion)
        {
            // Company 1 and branch 1 are inserted only on the first call against each database,
            // detected by tblEmpresas being empty.
            if (Convert.ToInt32(Escalar("select count(*) from tblEmpresas")) == 0)
            {
                Ejecutar("insert into tblEmpresas (clave, nombre) values (1, 'EMPRESA PRUEBA')");
                Ejecutar("insert into tblSucursales (clave, nombre, idEmpresa) values (1, 'MATRIZ', 1)");
            }
            // Every sale is issued today by company 1, branch 1, with a total of 116.
            Ejecutar("insert into tblDocumentosVentasEmitidos (idEmpresa, idSucursal, idDocumentoVenta, serie, folio, idCliente, fechaEmision, totalComprobante, estaCopiado, fechaCancelacion) values (1, 1, 1, 'A', "
                + folio + ", " + idCliente + ", '" + DateTime.Today.ToString("yyyyMMdd") + "', 116, " + copiado + ", " + fechaCancelacion + ")");
        }

        public void Dispose()
        {
            // The finally block drops the database even when disposing the temporary application
            // throws.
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
            // Each statement runs on its own connection without a transaction, so its rows are
            // committed before the request reads them through NHibernate.
            using (var c = new SqlConnection(conexion))
            {
                c.Open();
                new SqlCommand(sql, c).ExecuteNonQuery();
            }
        }

        object Escalar(string sql)
        {
            using (var c = new SqlConnection(conexion))
            {
                c.Open();
                // Returns the first column of the first row; count(*) comes back as an int, which
                // Venta converts.
                return new SqlCommand(sql, c).ExecuteScalar();
            }
        }
    }
}
