// The yearly sales by product, customer and salesperson (Ventas/GuardarParametrosVentasAnualesVendedor, options 9 to
// 12: ServiciosVenta.ReporteVentasAnualizadoPorProductoClienteVendedor, key "VentasAcumuladasAnualesporMesProductoCantidad")
// printed by Reportes/Visualizador as rptReporteVentasAnualizadoPorProductoClienteVendedor, on a company database created
// by the program's own code on the SQL Server stand-in (see tests/VentasMiembros). The service's query reaches the sales
// document kinds under the name tblTiposComprobantesVentas.
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Web.Mvc;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Export.Pdf;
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

namespace SuperADMINISTRADOR.Tests.ReportsPequenos
{
    /// <summary>
    /// xUnit runs the classes of the "Web" collection one after another and shares one
    /// StandInServer among this class's tests. It builds and disposes a new instance for each test,
    /// so every test gets its own database and application.
    /// </summary>
    [Collection("Web")]
    public class VentasAcumuladasAnualesTests : IClassFixture<StandInServer>, IDisposable
    {
        readonly BaseDatosDAO dao = new BaseDatosDAO();
        readonly BaseDatos entidad;
        readonly string conexion;
        readonly BaseTemporal aplicacion;

        /// <summary>
        /// Creates and fills a company database whose name ends in eight hex digits of a new GUID,
        /// so repeated runs on one server do not collide; the server is written as host,port, the
        /// form SqlClient takes.
        /// </summary>
        public VentasAcumuladasAnualesTests(StandInServer server)
        {
            string servidor = "127.0.0.1," + server.Port;
            string nombre = "PRUEBAACUMULADO" + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpperInvariant();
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
            // BaseDatosCreadas.config is copied from the web folder into the application's
            // configuration folder before any code runs there.
            File.Copy(Path.Combine(web, "Config", "BaseDatosCreadas.config"), aplicacion.RutaConfig("BaseDatosCreadas.config"));
            // Dato with a value hands these strings to the application's domain, where Registrar
            // and Imprimir read them with GetData.
            aplicacion.Dato("servidor", servidor);
            aplicacion.Dato("nombre", nombre);
            aplicacion.Dato("conexion", conexion);
            aplicacion.Ejecutar(Registrar);
        }

        /// <summary>
        /// Registers the new database through ServiciosBaseDatos.CrearBaseDatosXML and keeps the
        /// name "&lt;server&gt;_&lt;database&gt;.config". Imprimir then uses that name as the
        /// database key for NHibernateHelper and SessionManager.
        /// </summary>
        static void Registrar()
        {
            AppDomain dominio = AppDomain.CurrentDomain;
            BaseDatos bd = RegistroEnAplicacion.Entidad((string)dominio.GetData("servidor"), (string)dominio.GetData("nombre"));
            new ServiciosBaseDatos(new BaseDatosDAO()).CrearBaseDatosXML(bd);
            dominio.SetData("baseDatos", bd.ServidorWithoutSlash + "_" + bd.NombreBaseDatos + ".config");
        }

        /// <summary>Option 9 (by salesperson and customer) of 2024 as a request of company 1, branch 1 asks for it, then
        /// Visualizador; keeps the text of the report's PDF.</summary>
        static void Imprimir()
        {
            AppDomain dominio = AppDomain.CurrentDomain;
            string baseDatos = (string)dominio.GetData("baseDatos");
            try
            {
                // Loads the Spring context, then opens and closes an NHibernate session on this
                // database, all before any request exists.
                ContextRegistry.GetContext();
                NHibernateHelper.Instance.GetCurrentTransaction(baseDatos);
                NHibernateHelper.Instance.CloseSessionOn(baseDatos);
                // The serializer reads its configuration once, before a request exists (see tests/Compras/ComprasTests).
                JsonManager.ConvertObjectToJSON(new List<SuperADMINISTRADOR.Web.Controllers.UltimoReporte>(), null);
                using (var peticion = new Peticion())
                {
                    // The session of user 1 in company 1, branch 1, on this test's connection; the
                    // company matches the idEmpresa = 1 in the filter passed below.
                    SessionManager sm = new SessionManager();
                    sm.currentDataBase = baseDatos;
                    sm.cadenaConexion = (string)dominio.GetData("conexion");
                    sm.idUsuario = "1";
                    sm.idEmpresa = "1";
                    sm.idSucursal = "1";
                    sm.nombreUsuario = "USUARIO";
                    sm.nombreEmpresa = "EMPRESA PRUEBA";
                    sm.nombreSucursal = "MATRIZ";
                    // The commit happens only after the PDF text is kept, and the finally closes
                    // the session on success and on failure alike.
                    try
                    {
                        var ventas = new SuperADMINISTRADOR.Web.Controllers.VentasController { ControllerContext = peticion.ControllerContext() };
                        // Opens the transaction that the commit below ends.
                        NHibernateHelper.Instance.GetCurrentTransaction(baseDatos);
                        // The filter keeps company 1 and documents issued in 2024, and 9 selects
                        // the option by salesperson and customer; the 2023 invoice drops out
                        // through YEAR(doc.fechaEmision) = 2024.
                        ventas.GuardarParametrosVentasAnualesVendedor(" where doc.idEmpresa = 1 and YEAR(doc.fechaEmision) = 2024 ",
                            "VENTAS ACUMULADAS POR PRODUCTO", 1, 9, "2024", false, false, true);
                        var vista = (ViewResult)new SuperADMINISTRADOR.Web.Controllers.ReportesController { ControllerContext = peticion.ControllerContext() }.Visualizador();
                        // An error Visualizador reports becomes an exception, which the catch
                        // below wraps with its full text.
                        if ((bool)vista.ViewData["HasError"]) throw new InvalidOperationException((string)vista.ViewData["Error"]);
                        var pdf = new MemoryStream();
                        new PdfExport().Export(((ActiveReport)vista.ViewData["Report"]).Document, pdf);
                        dominio.SetData("textos", string.Join("\n", TextoPdf.Textos(pdf.ToArray())));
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
                // The exceptions of the program's code do not all cross the domain boundary.
                throw new InvalidOperationException(e.ToString());
            }
        }

        [Fact]
        public void ImprimeLasCantidadesMensualesDelAnioPorClienteYArticulo()
        {
            // Venta refers to company, branch, customer, article and document kind by id 1, so
            // each of these rows goes in as the first row of its table in the fresh database.
            Ejecutar("insert into tblEmpresas (clave, nombre, idClaseEmpresa, claveAcceso, numeroEstaciones, numeroUsuariosCorporativos) values (1, 'EMPRESA PRUEBA', 1, '', 1, 0)");
            Ejecutar("insert into tblSucursales (clave, nombre, idEmpresa) values (1, 'MATRIZ', 1)");
            Ejecutar("insert into tblUsuarios (clave, nombre, claveAcceso, idEmpresa, idSucursal) values (7, 'VENDEDOR UNO', 'x', 1, 1)");
            Ejecutar("insert into tblUsuarioSucursales (idUsuario, idSucursal) values (1, 1)");
            Ejecutar("insert into tblClientes (clave, nombre, idEmpresa, idSucursal) values (15, 'CLIENTE ACUMULADO', 1, 1)");
            Ejecutar("insert into tblCategoriasArticulos (clave, nombre) values (1, 'GENERAL')");
            Ejecutar("insert into tblUnidadesMedida (clave, nombre) values (1, 'PIEZA')");
            Ejecutar("insert into tblNiveles (clave, nombre, numeroNivel, lineaImpresion) values (1, 'FERRETERIA', 1, '1')");
            Ejecutar("insert into tblLineas (idNivel, lineaNivel1) values (1, 1)");
            Ejecutar("insert into tblArticulos (clave, nombre, idEmpresa, idSucursal, idCategoria, idLinea, idUnidadMedidaUno) values ('ART-01', 'TORNILLO ACUMULADO', 1, 1, 1, 1, 1)");
            Ejecutar("insert into tblDocumentosVentas (clave, nombre) values (1, 'FACTURA')");
            // March: 10 + 5 in two invoices; July: 20; an invoice of 2023 stays out of the year.
            Venta(1, "20240305", 10m);
            Venta(2, "20240320", 5m);
            Venta(3, "20240711", 20m);
            Venta(4, "20231115", 99m);

            aplicacion.Ejecutar(Imprimir);

            string textos = (string)aplicacion.Dato("textos");
            Assert.Contains("CLIENTE ACUMULADO", textos);
            Assert.Contains("TORNILLO ACUMULADO", textos);
            // 15 is March's two invoices summed, 20 is July's single one and 35 = 15 + 20 is the
            // year's total, each formatted with the report's pattern in the current culture.
            Assert.Contains(15m.ToString("#,##0.00"), textos);
            Assert.Contains(20m.ToString("#,##0.00"), textos);
            Assert.Contains(35m.ToString("#,##0.00"), textos);
            // Folio 4's 99 would show up only if the year filter let the 2023 invoice in.
            Assert.DoesNotContain(99m.ToString("#,##0.00"), textos);
        }

        /// <summary>
        /// Inserts an invoice header and then one detail row for article 1; the detail finds its
        /// header by folio through a subquery, so each folio may be used only once per test.
        /// </summary>
        void Venta(long folio, string fecha, decimal cantidad)
        {
            // The date goes in as 'yyyyMMdd', a literal SQL Server reads the same under any
            // language setting; every header totals 100 whatever its quantity.
            Ejecutar("insert into tblDocumentosVentasEmitidos (idEmpresa, idSucursal, idDocumentoVenta, serie, folio, idCliente, idVendedor, idTrabajador, fechaEmision, totalComprobante) values (1, 1, 1, 'A', "
                + folio + ", 1, 1, 1, '" + fecha + "', 100)");
            // The quantity is written in the invariant culture, so its decimal separator is a
            // point whatever the test's culture is.
            Ejecutar("insert into tblDocumentosVentasEmitidosDetalle (idDocumentoVentaEmitido, idArticulo, cantidad1) values ((select id from tblDocumentosVentasEmitidos where folio = " + folio + "), 1, " + cantidad.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")");
        }

        /// <summary>
        /// The database is dropped in finally, so it is removed even if disposing the application
        /// throws.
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
        /// Opens a new connection to the company database for each statement and runs the SQL text
        /// as given, with no parameters.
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
