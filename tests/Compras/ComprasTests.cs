// Purchase jobs through the Compras controller actions, with ServiciosCompra as the web application's Spring context
// builds it, on a company database created by the program's own code on the SQL Server stand-in. Job: the documents
// related to a purchase document, i.e. copied from it (015 Compras/PopupRelacionesComprobantes,
// Compras/ObtenerComprobantesRelacionados).
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Tests.Base;
using SuperADMINISTRADOR.Tests.Infraestructure;
using SuperADMINISTRADOR.Tests.SqlServer;
using SuperADMINISTRADOR.Tests.Web;
using VelleLio.Base.Data;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Data;
using VelleLio.Infraestructure.Services;
using Xunit;

namespace SuperADMINISTRADOR.Tests.Compras
{
    /// <summary>
    /// Belongs to the xUnit "Web" collection, so it does not run in parallel with the other classes
    /// there; xUnit builds a new instance for every test, so each test gets its own database from
    /// the constructor and drops it in Dispose.
    /// </summary>
    [Collection("Web")]
    public class ComprasTests : IClassFixture<StandInServer>, IDisposable
    {
        /// <summary>
        /// Creates the test database, connects to it and finally drops it.
        /// </summary>
        readonly BaseDatosDAO dao = new BaseDatosDAO();
        /// <summary>
        /// Names the server and database of this test.
        /// </summary>
        readonly VelleLio.Infraestructure.Core.BaseDatos entidad;
        /// <summary>
        /// Connection string to the test database, used by Ejecutar and by the assertions' queries.
        /// </summary>
        readonly string conexion;
        /// <summary>
        /// Temporary application whose configuration loads the web application's Spring objects;
        /// the static helpers run through it and trade data with the test by key.
        /// </summary>
        readonly BaseTemporal aplicacion;

        public ComprasTests(StandInServer server)
        {
            string servidor = "127.0.0.1," + server.Port;
            // A fresh name for each test, PRUEBACOMPRAS plus 8 upper-case hex digits from a GUID,
            // so tests never share a database.
            string nombre = "PRUEBACOMPRAS" + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpperInvariant();
            entidad = RegistroEnAplicacion.Entidad(servidor, nombre);
            string web = Aplicacion.Carpeta();
            // Database first, then the tables built from the web folder, then the connection
            // string; each step needs the one before it.
            dao.CrearBaseDatos(entidad);
            dao.CrearTablas(entidad, web);
            conexion = dao.CrearConexionBaseDatos(entidad);
            // The configuration only registers Spring's context section and loads the web
            // application's Config/objects.xml, so ContextRegistry.GetContext in the helpers
            // builds the same objects as the site.
            aplicacion = new BaseTemporal(
                "<configuration>\n" +
                "  <configSections><sectionGroup name=\"spring\"><section name=\"context\" type=\"Spring.Context.Support.ContextHandler, Spring.Core\" /></sectionGroup></configSections>\n" +
                "  <spring><context><resource uri=\"file://" + Path.Combine(web, "Config", "objects.xml") + "\" /></context></spring>\n" +
                "</configuration>\n");
            // The list of created databases is copied next to that configuration.
            File.Copy(Path.Combine(web, "Config", "BaseDatosCreadas.config"), aplicacion.RutaConfig("BaseDatosCreadas.config"));
            // Registrar takes its inputs only from domain data, so they are set before it runs.
            aplicacion.Dato("servidor", servidor);
            aplicacion.Dato("nombre", nombre);
            aplicacion.Ejecutar(Registrar);
        }

        /// <summary>
        /// Writes this database's XML description through ServiciosBaseDatos and stores its config
        /// file name (server without slash + "_" + database name + ".config") under "baseDatos",
        /// which the request helpers put in the session.
        /// </summary>
        static void Registrar()
        {
            AppDomain dominio = AppDomain.CurrentDomain;
            var bd = RegistroEnAplicacion.Entidad((string)dominio.GetData("servidor"), (string)dominio.GetData("nombre"));
            new ServiciosBaseDatos(new BaseDatosDAO()).CrearBaseDatosXML(bd);
            dominio.SetData("baseDatos", bd.ServidorWithoutSlash + "_" + bd.NombreBaseDatos + ".config");
        }

        /// <summary>Compras/ObtenerComprobantesRelacionados of order A5 (type 1) of branch 1, in a request whose session
        /// names the company database; keeps the text it answers.</summary>
        static void RelacionadosDeLaOrden()
        {
            AppDomain dominio = AppDomain.CurrentDomain;
            string baseDatos = (string)dominio.GetData("baseDatos");
            try
            {
                // Read before a request exists (see tests/Services/ScriptsContabilidadTests).
                ContextRegistry.GetContext();
                NHibernateHelper.Instance.GetCurrentTransaction(baseDatos);
                NHibernateHelper.Instance.CloseSessionOn(baseDatos);
                JsonManager.ConvertObjectToJSON(new CompraRelacionada());
                using (var peticion = new Peticion())
                {
                    // Points the session at this test's database, so the controller's queries run
                    // there.
                    new SessionManager().currentDataBase = baseDatos;
                    try
                    {
                        // ExecuteResult writes the JSON into the request's output instead of
                        // returning it.
                        new SuperADMINISTRADOR.Web.Controllers.ComprasController().ObtenerComprobantesRelacionados(1, 1, 1, "A", 5)
                            .ExecuteResult(peticion.ControllerContext());
                        // Flushes the response so all of the written text is in Salida before it
                        // is stored.
                        peticion.Context.Response.Flush();
                        dominio.SetData("respuesta", peticion.Salida.ToString());
                    }
                    finally
                    {
                        // Closed in finally so a failing action does not leave the session open
                        // for the next call on this database.
                        NHibernateHelper.Instance.CloseSessionOn(baseDatos);
                    }
                }
            }
            catch (Exception e)
            {
                // The exceptions of the program's code do not all cross the domain boundary.
                throw new InvalidOperationException(e.ToString());
            }
        }

        [Fact]
        public void RelacionadosSonLasComprasCopiadasDelDocumento()
        {
            Ejecutar("insert into tblSucursales (clave, nombre, idEmpresa) values (1, 'MATRIZ', 1)");
            Ejecutar("insert into tblDocumentosCompras (clave, nombre) values (1, 'ORDEN DE COMPRA')");
            Ejecutar("insert into tblDocumentosCompras (clave, nombre) values (2, 'FACTURA')");
            // Order A5 (type 1) of branch 1, the document whose related purchases are asked for.
            Ejecutar("insert into tblDocumentosComprasEmitidos (idEmpresa, idSucursal, idDocumentoCompra, serie, folio, fechaEmision) values (1, 1, 1, 'A', 5, '20240301')");
            // Two purchases copied from order A5 (the later one cancelled) and one copied from order A6.
            Ejecutar("insert into tblDocumentosComprasEmitidos (idEmpresa, idSucursal, idDocumentoCompra, serie, folio, fechaEmision, fechaCancelacion, idSucursalCopia, idTipoComprobanteCopia, serieDocumentoCopia, folioDocumentoCopia) " +
                     "values (1, 1, 2, 'F', 21, '20240310', '20240311', 1, 1, 'A', 5)");
            // F20 is inserted after F21 but dated earlier, and it is expected first.
            Ejecutar("insert into tblDocumentosComprasEmitidos (idEmpresa, idSucursal, idDocumentoCompra, serie, folio, fechaEmision, idSucursalCopia, idTipoComprobanteCopia, serieDocumentoCopia, folioDocumentoCopia) " +
                     "values (1, 1, 2, 'F', 20, '20240305', 1, 1, 'A', 5)");
            // F22 was copied from A6, so it must not appear.
            Ejecutar("insert into tblDocumentosComprasEmitidos (idEmpresa, idSucursal, idDocumentoCompra, serie, folio, fechaEmision, idSucursalCopia, idTipoComprobanteCopia, serieDocumentoCopia, folioDocumentoCopia) " +
                     "values (1, 1, 2, 'F', 22, '20240306', 1, 1, 'A', 6)");

            aplicacion.Ejecutar(RelacionadosDeLaOrden);

            var lista = (List<CompraRelacionada>)JsonManager.ConvertJsonToObject(typeof(List<CompraRelacionada>), (string)aplicacion.Dato("respuesta"));
            Assert.Equal(2, lista.Count);
            // F21 is listed even though it is cancelled; its cancellation date is checked at the
            // end.
            Assert.Equal(new[] { "F20", "F21" }, new[] { lista[0].SerieFolio, lista[1].SerieFolio });
            // F20's type and branch come back by name, and a purchase that is not cancelled has a
            // null Cancelacion.
            Assert.Equal(new object[] { "FACTURA", "MATRIZ", null }, new object[] { lista[0].Tipo, lista[0].NombreSucursal, lista[0].Cancelacion });
            Assert.Equal(new DateTime(2024, 3, 11), lista[1].Cancelacion);
        }

        /// <summary>Compras/ActualizarComentarioTablero of purchase 1 as 015 PopupComentarioTablero sends it (or, with
        /// "accion" set, Compras/ActualizarFactProv of purchase F20 of supplier 7 as PopupFacturaProveedor sends it, or
        /// Compras/ExisteSolicitudCompra of type 2 serie F and the folio in "accion"), committed
        /// as the request filter does; keeps the text it answers.</summary>
        static void AccionDeCompras()
        {
            AppDomain dominio = AppDomain.CurrentDomain;
            string baseDatos = (string)dominio.GetData("baseDatos");
            try
            {
                ContextRegistry.GetContext();
                NHibernateHelper.Instance.GetCurrentTransaction(baseDatos);
                NHibernateHelper.Instance.CloseSessionOn(baseDatos);
                using (var peticion = new Peticion())
                {
                    new SessionManager().currentDataBase = baseDatos;
                    try
                    {
                        var compras = new SuperADMINISTRADOR.Web.Controllers.ComprasController();
                        // Null when the test never set "accion", which selects the comment update.
                        string accion = (string)dominio.GetData("accion");
                        (accion == null ? compras.ActualizarComentarioTablero(1, "Llega el lunes, d'Oro")
                            : accion == "factura" ? compras.ActualizarFactProv(1, 1, 1, "FP-9", "F", 20, 7)
                            : accion == "eliminar" ? compras.EliminarDocumentoCompraEmitido(1, 0, "")
                            : compras.ExisteSolicitudCompra(1, 1, 2, "F", long.Parse(accion))).ExecuteResult(peticion.ControllerContext());
                        peticion.Context.Response.Flush();
                        dominio.SetData("respuesta", peticion.Salida.ToString());
                        // Unlike the read-only helper, this one commits, because the tests check
                        // the changes on their own connection.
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
                throw new InvalidOperationException(e.ToString());
            }
        }

        [Fact]
        public void ComentarioDelTableroQuedaEnLaCompra()
        {
            // Two purchases; only id 1 gets the comment.
            Ejecutar("insert into tblDocumentosComprasEmitidos (idEmpresa, idSucursal, idDocumentoCompra, serie, folio, fechaEmision) values (1, 1, 2, 'F', 20, '20240305')");
            Ejecutar("insert into tblDocumentosComprasEmitidos (idEmpresa, idSucursal, idDocumentoCompra, serie, folio, fechaEmision) values (1, 1, 2, 'F', 21, '20240305')");

            aplicacion.Ejecutar(AccionDeCompras);

            Assert.Equal("true", (string)aplicacion.Dato("respuesta"));
            using (var c = new SqlConnection(conexion))
            {
                c.Open();
                // SQL Server's concat turns NULL into an empty string, so a trailing "|" means the
                // text with its apostrophe came through intact and purchase 2 has no comment.
                Assert.Equal("Llega el lunes, d'Oro|", new SqlCommand("select concat((select comentarioTablero from tblDocumentosComprasEmitidos where id = 1), '|', (select comentarioTablero from tblDocumentosComprasEmitidos where id = 2))", c).ExecuteScalar());
            }
        }

        [Fact]
        public void FacturaDelProveedorCambiaEnLaCompraYSusCuentasPorPagar()
        {
            Ejecutar("insert into tblDocumentosComprasEmitidos (idEmpresa, idSucursal, idDocumentoCompra, serie, folio, fechaEmision, facturaProveedor) values (1, 1, 2, 'F', 20, '20240305', 'FP-1')");
            // Supplier 7's payable row for F20 follows the purchase to FP-9; supplier 8's row for
            // the same F20 keeps FP-2 because the action names supplier 7.
            Ejecutar("insert into tblMovimientosCXPDetalle (idMovimientoCXP, idProveedor, docuAfectaSerie, docuAfectaNumero, facturaProveedor) values (1, 7, 'F', 20, 'FP-1')");
            Ejecutar("insert into tblMovimientosCXPDetalle (idMovimientoCXP, idProveedor, docuAfectaSerie, docuAfectaNumero, facturaProveedor) values (2, 8, 'F', 20, 'FP-2')");
            aplicacion.Dato("accion", "factura");

            aplicacion.Ejecutar(AccionDeCompras);

            using (var c = new SqlConnection(conexion))
            {
                c.Open();
                Assert.Equal("FP-9|FP-9|FP-2", new SqlCommand("select concat((select facturaProveedor from tblDocumentosComprasEmitidos where id = 1), '|', (select facturaProveedor from tblMovimientosCXPDetalle where idProveedor = 7), '|', (select facturaProveedor from tblMovimientosCXPDetalle where idProveedor = 8))", c).ExecuteScalar());
            }
        }

        [Fact]
        public void EliminarLaCompraBorraSusRenglonesEImpuestos()
        {
            Ejecutar("insert into tblDocumentosComprasEmitidos (idEmpresa, idSucursal, idDocumentoCompra, serie, folio, fechaEmision) values (1, 1, 2, 'F', 20, '20240305')");
            Ejecutar("insert into tblDocumentosComprasEmitidos (idEmpresa, idSucursal, idDocumentoCompra, serie, folio, fechaEmision) values (1, 1, 2, 'F', 21, '20240305')");
            // Detail row 1 of purchase 1 and its tax row, both expected to be removed along with
            // the purchase.
            Ejecutar("insert into tblDocumentosComprasEmitidosDetalle (idDocumentoCompraEmitido, partida) values (1, 1)");
            Ejecutar("insert into tblDocumentosComprasEmitidosDetalleImpuestos (idDocumentoCompraEmitidoDetalle, tasa) values (1, 16)");
            aplicacion.Dato("accion", "eliminar");

            aplicacion.Ejecutar(AccionDeCompras);

            // The delete answers {success:true}.
            Assert.Equal("{success:true}", (string)aplicacion.Dato("respuesta"));
            using (var c = new SqlConnection(conexion))
            {
                c.Open();
                // Only F21 remains, with no detail or tax rows left.
                Assert.Equal("21|0|0", new SqlCommand("select concat((select folio from tblDocumentosComprasEmitidos), '|', (select count(*) from tblDocumentosComprasEmitidosDetalle), '|', (select count(*) from tblDocumentosComprasEmitidosDetalleImpuestos))", c).ExecuteScalar());
            }
        }

        [Fact]
        public void SolicitudExisteSoloConSuTipoSerieYFolio()
        {
            // F20 is of type 2 and F21 of type 1; the check asks for type 2 and serie F, so folio
            // 20 answers true and folio 21 false, even though serie F folio 21 exists.
            Ejecutar("insert into tblDocumentosComprasEmitidos (idEmpresa, idSucursal, idDocumentoCompra, serie, folio, fechaEmision) values (1, 1, 2, 'F', 20, '20240305')");
            Ejecutar("insert into tblDocumentosComprasEmitidos (idEmpresa, idSucursal, idDocumentoCompra, serie, folio, fechaEmision) values (1, 1, 1, 'F', 21, '20240305')");
            aplicacion.Dato("accion", "20");
            aplicacion.Ejecutar(AccionDeCompras);
            Assert.True(bool.Parse((string)aplicacion.Dato("respuesta")));
            aplicacion.Dato("accion", "21");
            aplicacion.Ejecutar(AccionDeCompras);
            Assert.False(bool.Parse((string)aplicacion.Dato("respuesta")));
        }

        /// <summary>
        /// The temporary application is disposed first, and the database is dropped in finally even
        /// when that throws.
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
        /// Opens a new connection for each statement, against this test's database.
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
