// The print of the received XMLs assigned for payment (Fiscal/ImprimirAsignacionXML, report key ReposicionXML, report
// rptAsignacionXMLSPagar): the action reads the vouchers of the ids from tblCFD through the "ServiciosCFD" object of the
// web application's Spring context and stores them in the session; Reportes/Visualizador prints them as PDF. Run in
// the application's domain on a company database created by the program's own code on the SQL Server stand-in.
using System;
using System.Data.SqlClient;
using System.IO;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Export.Pdf;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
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

namespace SuperADMINISTRADOR.Tests.ReportsAsignacion
{
    /// <summary>
    /// xUnit runs the tests of the Web collection one after another, not in parallel with each
    /// other.
    /// </summary>
    [Collection("Web")]
    public class AsignacionXMLSPagarTests : IClassFixture<StandInServer>, IDisposable
    {
        /// <summary>
        /// Creates, connects to and drops both databases of the test.
        /// </summary>
        readonly BaseDatosDAO dao = new BaseDatosDAO();
        /// <summary>
        /// The company database that holds tblEmpresas, tblCFD and the payment concepts.
        /// </summary>
        readonly BaseDatos entidad;
        /// <summary>
        /// The companion database, named with the _XML suffix, that holds the vouchers' XML
        /// documents.
        /// </summary>
        readonly BaseDatos entidadXML;
        /// <summary>
        /// Connection string to the company database, used by the direct SQL of the test itself.
        /// </summary>
        readonly string conexion;
        /// <summary>
        /// The application's domain, with its own configuration, where the controllers run.
        /// </summary>
        readonly BaseTemporal aplicacion;

        public AsignacionXMLSPagarTests(StandInServer server)
        {
            // Host and port separated by a comma is the SQL Server form for a server on a given
            // port.
            string servidor = "127.0.0.1," + server.Port;
            // Eight hex characters of a new GUID make the name unique, so runs and tests do not
            // share or collide on a database.
            string nombre = "PRUEBAASIGNACION" + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpperInvariant();
            entidad = RegistroEnAplicacion.Entidad(servidor, nombre);
            entidadXML = RegistroEnAplicacion.Entidad(servidor, nombre + "_XML");
            string web = Aplicacion.Carpeta();
            dao.CrearBaseDatos(entidad);
            dao.CrearTablas(entidad, web);
            dao.CrearBaseDatos(entidadXML);
            dao.CrearTablas(entidadXML, web);
            conexion = dao.CrearConexionBaseDatos(entidad);
            // The configuration only loads the web application's Spring objects, so that the
            // context the action reads resolves objects such as ServiciosCFD.
            aplicacion = new BaseTemporal(
                "<configuration>\n" +
                "  <configSections><sectionGroup name=\"spring\"><section name=\"context\" type=\"Spring.Context.Support.ContextHandler, Spring.Core\" /></sectionGroup></configSections>\n" +
                "  <spring><context><resource uri=\"file://" + Path.Combine(web, "Config", "objects.xml") + "\" /></context></spring>\n" +
                "</configuration>\n");
            // Copied into the application's configuration folder before Registrar runs inside that
            // domain.
            File.Copy(Path.Combine(web, "Config", "BaseDatosCreadas.config"), aplicacion.RutaConfig("BaseDatosCreadas.config"));
            // Only strings cross into the other domain, so the server and the name are passed as
            // domain data and the entity is rebuilt there.
            aplicacion.Dato("servidor", servidor);
            aplicacion.Dato("nombre", nombre);
            aplicacion.Ejecutar(Registrar);
        }

        static void Registrar()
        {
            AppDomain dominio = AppDomain.CurrentDomain;
            // Rebuilds in the application's domain the same entity the constructor created, from
            // the values stored by Dato.
            BaseDatos bd = RegistroEnAplicacion.Entidad((string)dominio.GetData("servidor"), (string)dominio.GetData("nombre"));
            new ServiciosBaseDatos(new BaseDatosDAO()).CrearBaseDatosXML(bd);
            // The file name, server without slash plus underscore plus database name, becomes the
            // database key that ImprimirYVisualizar hands to NHibernateHelper and SessionManager.
            dominio.SetData("baseDatos", bd.ServidorWithoutSlash + "_" + bd.NombreBaseDatos + ".config");
        }

        /// <summary>
        /// One request of the user (company 1, branch 1): the screen's print action, then Reportes/Visualizador in the
        /// same session; keeps the error Visualizador shows, if any, and the texts of the report's PDF.
        /// </summary>
        static void ImprimirYVisualizar()
        {
            // Runs inside the application's domain, so it is static and takes its input and leaves
            // its results as domain data.
            AppDomain dominio = AppDomain.CurrentDomain;
            string baseDatos = (string)dominio.GetData("baseDatos");
            try
            {
                // Read before a request exists (see tests/Services/ScriptsContabilidadTests).
                ContextRegistry.GetContext();
                NHibernateHelper.Instance.GetCurrentTransaction(baseDatos);
                NHibernateHelper.Instance.CloseSessionOn(baseDatos);
                JsonManager.ConvertObjectToJSON(new ItemNivel());
                using (var peticion = new Peticion())
                {
                    // The session values of the user: the database key from Registrar, and user,
                    // company and branch 1.
                    SessionManager sm = new SessionManager();
                    sm.currentDataBase = baseDatos;
                    sm.idUsuario = "1";
                    sm.idEmpresa = "1";
                    sm.idSucursal = "1";
                    try
                    {
                        var fiscal = new FiscalController();
                        fiscal.ControllerContext = new ControllerContext(new HttpContextWrapper(peticion.Context), new RouteData(), fiscal);
                        // Ids 1 and 2 are the tblCFD rows that Recibido inserts with
                        // IDENTITY_INSERT; the title is asserted in the PDF.
                        fiscal.ImprimirAsignacionXML("1,2", true, false, 2, "XMLS POR PAGAR DE MARZO");

                        // Both controllers share peticion.Context, so what the print action leaves
                        // in the session is what Visualizador reads.
                        var reportes = new ReportesController();
                        reportes.ControllerContext = new ControllerContext(new HttpContextWrapper(peticion.Context), new RouteData(), reportes);
                        var vista = (ViewResult)reportes.Visualizador();
                        // The error is stored only when HasError is set, so a clean print leaves
                        // null for the test's Assert.Null.
                        dominio.SetData("error", (bool)vista.ViewData["HasError"] ? (string)vista.ViewData["Error"] : null);
                        // Without a report no texts are stored, and the test's own check of the
                        // error usually explains why.
                        var reporte = vista.ViewData["Report"] as ActiveReport;
                        if (reporte != null)
                        {
                            var pdf = new MemoryStream();
                            new PdfExport().Export(reporte.Document, pdf);
                            // Stored as a string array so the texts can cross back to the test's
                            // domain.
                            dominio.SetData("textos", TextoPdf.Textos(pdf.ToArray()).ToArray());
                        }
                        // The transaction is committed only after the print; the finally still
                        // closes the session when anything throws.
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

        /// <summary>A received 3.3 voucher of one line with 16% VAT, stored as tblCFD and its XML in the _XML database.</summary>
        void Recibido(int id, string folio, string rfcEmisor, string emisor, decimal subtotal, string uuid)
        {
            // The invariant culture gives a dot decimal point in both the SQL and the XML,
            // whatever the thread's culture.
            var c = System.Globalization.CultureInfo.InvariantCulture;
            // Subtotal, VAT at 16% and total as text; for 1000 they are 1000.00, 160.00 and
            // 1160.00.
            string[] i = { subtotal.ToString("0.00", c), (subtotal * 0.16m).ToString("0.00", c), (subtotal * 1.16m).ToString("0.00", c) };
            // IDENTITY_INSERT lets the row take the given id, so the ids passed to the print
            // action match; it is turned off in the same batch.
            Ejecutar(conexion, "SET IDENTITY_INSERT tblCFD ON; insert into tblCFD (id, idEmpresa, idSucursal, fecha, serie, folio, tipoComprobante, metodoPago, " +
                "emisorNombre, emisorRFC, receptorNombre, receptorRFC, subtotalImporte, descuentoImporte, totalImporte, totalImporteIva, subtotalIVA, " +
                "totalOtrosImpuestos, totalOtrosImpuestosReponer, cfdEnviado, noAprobacion, anoAprobacion, cadenaOriginalValida, certificadoValido, " +
                "encabezadoValido, codificacionValida, estructuraValida, fechaCertificadoValida, serieFolioValido, UUID, estatus, idUsuarioAsignado, " +
                "nombreUsuarioAsignado, subTotalPagado, ivaPagado, totalPagado, idConceptoPagoXml, esNomina) values (" + id + ", 1, 1, '2024-03-05', 'A', '" + folio +
                "', '1', 'PUE', '" + emisor + "', '" + rfcEmisor + "', 'EMPRESA DE PRUEBA SA', 'EPR010101AAA', " + i[0] + ", 0, " + i[2] + ", " + i[1] + ", " + i[0] +
                ", 0, 0, 0, 0, 0, 1, 1, 1, 1, 1, 1, 1, '" + uuid + "', 3, 1, 'Juan Perez', " + i[0] + ", " + i[1] + ", " + i[2] + ", 1, 0); SET IDENTITY_INSERT tblCFD OFF");
            // A one-concept CFDI 3.3 income voucher whose amounts, issuer and receiver repeat the
            // values of the tblCFD row.
            string xml = "<cfdi:Comprobante xmlns:cfdi=\"http://www.sat.gob.mx/cfd/3\" Version=\"3.3\" Serie=\"A\" Folio=\"" + folio + "\" Fecha=\"2024-03-05T09:00:00\" " +
                "SubTotal=\"" + i[0] + "\" Total=\"" + i[2] + "\" Moneda=\"MXN\" TipoDeComprobante=\"I\" MetodoPago=\"PUE\" LugarExpedicion=\"64000\">" +
                "<cfdi:Emisor Rfc=\"" + rfcEmisor + "\" Nombre=\"" + emisor + "\" RegimenFiscal=\"601\" />" +
                "<cfdi:Receptor Rfc=\"EPR010101AAA\" Nombre=\"EMPRESA DE PRUEBA SA\" UsoCFDI=\"G03\" />" +
                "<cfdi:Conceptos><cfdi:Concepto ClaveProdServ=\"15101514\" Cantidad=\"1\" ClaveUnidad=\"H87\" Descripcion=\"Consumo\" ValorUnitario=\"" + i[0] +
                "\" Importe=\"" + i[0] + "\"><cfdi:Impuestos><cfdi:Traslados><cfdi:Traslado Base=\"" + i[0] + "\" Impuesto=\"002\" TipoFactor=\"Tasa\" " +
                "TasaOCuota=\"0.160000\" Importe=\"" + i[1] + "\" /></cfdi:Traslados></cfdi:Impuestos></cfdi:Concepto></cfdi:Conceptos>" +
                "<cfdi:Impuestos TotalImpuestosTrasladados=\"" + i[1] + "\"><cfdi:Traslados><cfdi:Traslado Impuesto=\"002\" TipoFactor=\"Tasa\" " +
                "TasaOCuota=\"0.160000\" Importe=\"" + i[1] + "\" /></cfdi:Traslados></cfdi:Impuestos></cfdi:Comprobante>";
            // The XML goes through a separate connection to the _XML database, keyed by the same
            // id in idCFD.
            Ejecutar(dao.CrearConexionBaseDatos(entidadXML), "insert into tblCFD_XML (idCFD, documento) values (" + id + ", '" + xml + "')");
        }

        /// <summary>Two received vouchers assigned to one person under one expense concept, printed with the amounts to
        /// reimburse: the PDF lists each issuer, the person, the concept and the sums of the groups and of the person.</summary>
        [Fact]
        public void ImprimirAsignacionXMLMuestraLosXmlsDeLaPersonaConSusTotales()
        {
            // The company of the session, without an access key: Visualizador asks the licence check (print permission).
            Ejecutar(conexion, "insert into tblEmpresas (clave, nombre, idClaseEmpresa, claveAcceso, numeroEstaciones, numeroUsuariosCorporativos) values (1, 'EMPRESA DE PRUEBA SA', 1, '', 1, 0)");
            // The only payment concept; the vouchers point to it with idConceptoPagoXml 1, and its
            // name is expected in the PDF as COMBUSTIBLES.
            Ejecutar(conexion, "insert into tblConceptosPagoXml (nombre, codigoContableCargo, orden) values ('Combustibles', '6100', 1)");
            // Subtotals 1000 and 500 give VAT of 160 and 80 and totals of 1160 and 580.
            Recibido(1, "15", "GNO010101AAA", "Gasolinera del Norte SA", 1000m, "6F1D3C52-0B1A-4C5E-9E57-3A2B1C0D9E81");
            Recibido(2, "16", "PCE020202BBB", "Papeleria Central SA", 500m, "6F1D3C52-0B1A-4C5E-9E57-3A2B1C0D9E82");

            // Runs the print and the view in the application's domain; the error and the texts
            // come back through Dato.
            aplicacion.Ejecutar(ImprimirYVisualizar);

            Assert.Null(aplicacion.Dato("error"));
            string textos = string.Join("\n", (string[])aplicacion.Dato("textos"));
            Assert.Contains("XMLS POR PAGAR DE MARZO", textos);
            Assert.Contains("GASOLINERA DEL NORTE SA", textos);
            Assert.Contains("PAPELERIA CENTRAL SA", textos);
            Assert.Contains("6F1D3C52-0B1A-4C5E-9E57-3A2B1C0D9E82", textos);
            Assert.Contains("JUAN PEREZ", textos);
            Assert.Contains("COMBUSTIBLES", textos);
            // The footers' VAT share (240 of 1,500) and the person's accumulated total of both vouchers.
            Assert.Contains(16m.ToString("0.00") + "%", textos);
            // 1160 + 580 = 1740, the person's total over both vouchers.
            Assert.Contains(1740m.ToString("#,##0.00"), textos);
        }

        public void Dispose()
        {
            try
            {
                // The application's domain is released first; the finally drops both databases
                // even if this throws.
                aplicacion.Dispose();
            }
            finally
            {
                // The _XML database is dropped before the company database.
                dao.EliminarBaseDatos(entidadXML);
                dao.EliminarBaseDatos(entidad);
            }
        }

        /// <summary>
        /// Opens a new connection for each call; one string may hold several statements, as
        /// Recibido's batches do.
        /// </summary>
        static void Ejecutar(string cadena, string sql)
        {
            using (var c = new SqlConnection(cadena))
            {
                c.Open();
                new SqlCommand(sql, c).ExecuteNonQuery();
            }
        }
    }
}
