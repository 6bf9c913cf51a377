// The print of the electronic payment receipts (Fiscal/ImprimirReps, report key ImpresionRep, report
// rptRecibosElectronicosPagos with its payments subreport subRptRecibosElectronicosPagos): the action reads the receipts
// of the ids from tblCFD (their XML from the _XML database) through the "ServiciosCFD" object of the web application's
// Spring context and stores them in the session; Reportes/Visualizador prints them as PDF, each receipt with the payments
// of its payments complement. Run in the application's domain on a company database created by the program's own code
// on the SQL Server stand-in. The stored CFDI's screen downloads the selected ones as a zip of their XML
// (Fiscal/DescargarComprobantesSL) and deletes a payroll CFDI (Fiscal/EliminarCFDI); the taxpayers' list screen
// lists the situations (Fiscal/ObtenerSituaciones); the journal of received CFDI prints (Fiscal/GuardarParametroDiarioCF),
// and so does the auxiliary of operations above $100,000.00 (Fiscal/GuardarParametrosVentasMayoresCienMil).
// A stored CFDI's amounts are computed again from its XML (Fiscal/RecalcularXML); the metadata of the tax authority's CFDI
// prints (Fiscal/ImprimirMetaData); the XML to assign get their stored concept of payment (Fiscal/ColocarConceptoXml); the
// issuers of the received CFDI become suppliers (Fiscal/ObtenerProveedoresCFDI, script Scripts/Fiscal/ProveedoresCFDI.sql);
// a stored fuel account statement gives its VAT by gas station (Contabilidad/ObtenerListaConceptoEstadoCuentaCombustible).
using System;
using System.Data.SqlClient;
using System.IO;
using System.Text;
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

namespace SuperADMINISTRADOR.Tests.ReportsRecibos
{
    [Collection("Web")]
    public class RecibosElectronicosPagosTests : IClassFixture<StandInServer>, IDisposable
    {
        readonly BaseDatosDAO dao = new BaseDatosDAO();
        readonly BaseDatos entidad;
        readonly BaseDatos entidadXML;
        readonly string conexion;
        readonly BaseTemporal aplicacion;

        public RecibosElectronicosPagosTests(StandInServer server)
        {
            string servidor = "127.0.0.1," + server.Port;
            string nombre = "PRUEBARECIBOS" + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpperInvariant();
            entidad = RegistroEnAplicacion.Entidad(servidor, nombre);
            entidadXML = RegistroEnAplicacion.Entidad(servidor, nombre + "_XML");
            string web = Aplicacion.Carpeta();
            dao.CrearBaseDatos(entidad);
            dao.CrearTablas(entidad, web);
            dao.CrearBaseDatos(entidadXML);
            dao.CrearTablas(entidadXML, web);
            conexion = dao.CrearConexionBaseDatos(entidad);
            aplicacion = new BaseTemporal(
                "<configuration>\n" +
                "  <configSections><sectionGroup name=\"spring\"><section name=\"context\" type=\"Spring.Context.Support.ContextHandler, Spring.Core\" /></sectionGroup></configSections>\n" +
                "  <spring><context><resource uri=\"file://" + Path.Combine(web, "Config", "objects.xml") + "\" /></context></spring>\n" +
                "</configuration>\n");
            File.Copy(Path.Combine(web, "Config", "BaseDatosCreadas.config"), aplicacion.RutaConfig("BaseDatosCreadas.config"));
            aplicacion.Dato("servidor", servidor);
            aplicacion.Dato("nombre", nombre);
            aplicacion.Dato("conexion", conexion);
            aplicacion.EnlazarCarpetaAplicacion("Scripts");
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
        /// One request of the user (company 1, branch 1): the screen's print action (received receipts, with their
        /// payments), then Reportes/Visualizador in the same session; keeps the error Visualizador shows, if any, and the
        /// texts of the report's PDF.
        /// </summary>
        static void ImprimirYVisualizar()
        {
            EnPeticion(peticion =>
            {
                var fiscal = new FiscalController();
                fiscal.ControllerContext = new ControllerContext(new HttpContextWrapper(peticion.Context), new RouteData(), fiscal);
                fiscal.ImprimirReps("1,2", true, "DE MARZO 2024", false);
                Visualizar(peticion);
            });
        }

        /// <summary>The journal of received CFDI of March 2024 (015 DiarioComprobantes), printed.</summary>
        static void DiarioRecibidos()
        {
            EnPeticion(peticion =>
            {
                var fiscal = new FiscalController();
                fiscal.ControllerContext = new ControllerContext(new HttpContextWrapper(peticion.Context), new RouteData(), fiscal);
                long inicio = (long)(new DateTime(2024, 3, 1) - new DateTime(1970, 1, 1)).TotalMilliseconds, fin = (long)(new DateTime(2024, 3, 31) - new DateTime(1970, 1, 1)).TotalMilliseconds;
                fiscal.GuardarParametroDiarioCF(VelleLio.Base.Security.EncryptionHelper.Base64Encode("{\"TipoReporte\":2,\"Contenido\":1,\"OrdenadoPor\":1,\"TipoComprobante\":4,\"EstadoSAT\":1," +
                    "\"NombreReporte\":\"DIARIO DE COMPROBANTES RECIBIDOS\",\"FechaInicio\":\"\\/Date(" + inicio + ")\\/\",\"FechaFin\":\"\\/Date(" + fin + ")\\/\"}"));
                Visualizar(peticion);
            });
        }

        /// <summary>The auxiliary of operations above $100,000.00 of March 2024 of company 1 (015 DelaracionFormulario35), printed.</summary>
        static void OperacionesMayores()
        {
            EnPeticion(peticion =>
            {
                var fiscal = new FiscalController();
                fiscal.ControllerContext = new ControllerContext(new HttpContextWrapper(peticion.Context), new RouteData(), fiscal);
                fiscal.GuardarParametrosVentasMayoresCienMil(1, 3, 2024, "Marzo");
                Visualizar(peticion);
            });
        }

        /// <summary>Reportes/Visualizador in the request's session: the error it shows, if any, to "error", the texts of the report's PDF to "textos".</summary>
        static void Visualizar(Peticion peticion)
        {
            AppDomain dominio = AppDomain.CurrentDomain;
            var reportes = new ReportesController();
            reportes.ControllerContext = new ControllerContext(new HttpContextWrapper(peticion.Context), new RouteData(), reportes);
            var vista = (ViewResult)reportes.Visualizador();
            dominio.SetData("error", (bool)vista.ViewData["HasError"] ? (string)vista.ViewData["Error"] : null);
            var reporte = vista.ViewData["Report"] as ActiveReport;
            if (reporte != null)
            {
                var pdf = new MemoryStream();
                new PdfExport().Export(reporte.Document, pdf);
                dominio.SetData("textos", TextoPdf.Textos(pdf.ToArray()).ToArray());
            }
        }

        /// <summary>The stored CFDI's screen: the two receipts downloaded as one zip (the answer to "json"), then the
        /// second, a payroll CFDI, deleted (its answer after a new line).</summary>
        static void DescargarYEliminar()
        {
            EnPeticion(peticion =>
            {
                var fiscal = new FiscalController();
                fiscal.ControllerContext = new ControllerContext(new HttpContextWrapper(peticion.Context), new RouteData(), fiscal);
                fiscal.DescargarComprobantesSL("1|2|", "Recibido", "Administración de CFDI").ExecuteResult(peticion.ControllerContext());
                peticion.Context.Response.Flush();
                string descarga = peticion.Salida.ToString();
                fiscal.EliminarCFDI(2).ExecuteResult(peticion.ControllerContext());
                peticion.Context.Response.Flush();
                AppDomain.CurrentDomain.SetData("json", descarga + "\n" + peticion.Salida.ToString().Substring(descarga.Length));
                string zip = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, descarga.Split('\'')[1]);
                using (var archivo = Ionic.Zip.ZipFile.Read(zip))
                {
                    var xml = new MemoryStream();
                    archivo[1].Extract(xml);
                    AppDomain.CurrentDomain.SetData("zip", archivo.Count + "\n" + Encoding.UTF8.GetString(xml.ToArray()));
                }
                File.Delete(zip);
            });
        }

        /// <summary>The combo of situations of the taxpayers' list screen (the answer to "json").</summary>
        static void Situaciones()
        {
            EnPeticion(peticion =>
            {
                var fiscal = new FiscalController();
                fiscal.ControllerContext = new ControllerContext(new HttpContextWrapper(peticion.Context), new RouteData(), fiscal);
                fiscal.ObtenerSituaciones().ExecuteResult(peticion.ControllerContext());
                peticion.Context.Response.Flush();
                AppDomain.CurrentDomain.SetData("json", peticion.Salida.ToString());
            });
        }

        /// <summary>A received invoice stored from its XML ("xml") as the program stores it, then the CFDI 1 computed again from its XML.</summary>
        static void AlmacenarYRecalcular()
        {
            EnPeticion(peticion =>
            {
                ((VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosCFD)ContextRegistry.GetContext().GetObject("ServiciosCFD"))
                    .AlmacenarCFDRecibidos(new[] { (string)AppDomain.CurrentDomain.GetData("xml") });
                var fiscal = new FiscalController();
                fiscal.ControllerContext = new ControllerContext(new HttpContextWrapper(peticion.Context), new RouteData(), fiscal);
                fiscal.RecalcularXML("1|");
            });
        }

        /// <summary>The metadata of March 2024 printed as the metadata screen asks (all kinds and states).</summary>
        static void MetaData()
        {
            EnPeticion(peticion =>
            {
                var fiscal = new FiscalController();
                fiscal.ControllerContext = new ControllerContext(new HttpContextWrapper(peticion.Context), new RouteData(), fiscal);
                fiscal.ImprimirMetaData("20240301", "20240331", 0, 0, "", "", "", "", false, 0, "", "DEL 01/03/2024 AL 31/03/2024");
                Visualizar(peticion);
            });
        }

        /// <summary>The XML of CFDI 1 and 2 to assign, as the popup sends them, with their concepts placed (the answer to "json").</summary>
        static void ColocarConcepto()
        {
            EnPeticion(peticion =>
            {
                var fiscal = new FiscalController();
                fiscal.ControllerContext = new ControllerContext(new HttpContextWrapper(peticion.Context), new RouteData(), fiscal);
                fiscal.ColocarConceptoXml(VelleLio.Base.Security.EncryptionHelper.Base64Encode("[{\"IdCFD\":1,\"Folio\":\"21\"},{\"IdCFD\":2,\"Folio\":\"22\"}]"))
                    .ExecuteResult(peticion.ControllerContext());
                peticion.Context.Response.Flush();
                AppDomain.CurrentDomain.SetData("json", peticion.Salida.ToString());
            });
        }

        /// <summary>The issuers of the CFDI received in March 2024 above 100.00 registered as suppliers (the answer to "json").</summary>
        static void ProveedoresCFDI()
        {
            EnPeticion(peticion =>
            {
                var fiscal = new FiscalController();
                fiscal.ControllerContext = new ControllerContext(new HttpContextWrapper(peticion.Context), new RouteData(), fiscal);
                fiscal.ObtenerProveedoresCFDI(0, "20240301", "20240331", 100).ExecuteResult(peticion.ControllerContext());
                peticion.Context.Response.Flush();
                AppDomain.CurrentDomain.SetData("json", peticion.Salida.ToString());
            });
        }

        /// <summary>A received CFDI ("xml") stored as the program stores it, then its fuel account statement's VAT by station (the answer to "json").</summary>
        static void EstadoCuentaCombustible()
        {
            EnPeticion(peticion =>
            {
                ((VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosCFD)ContextRegistry.GetContext().GetObject("ServiciosCFD"))
                    .AlmacenarCFDRecibidos(new[] { (string)AppDomain.CurrentDomain.GetData("xml") });
                var contabilidad = new ContabilidadController();
                contabilidad.ControllerContext = new ControllerContext(new HttpContextWrapper(peticion.Context), new RouteData(), contabilidad);
                contabilidad.ObtenerListaConceptoEstadoCuentaCombustible("6F1D3C52-0B1A-4C5E-9E57-3A2B1C0D9E84").ExecuteResult(peticion.ControllerContext());
                peticion.Context.Response.Flush();
                AppDomain.CurrentDomain.SetData("json", peticion.Salida.ToString());
            });
        }

        /// <summary>One request of the user (company 1, branch 1) in the application's domain, committed at its end.</summary>
        static void EnPeticion(Action<Peticion> accion)
        {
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
                    SessionManager sm = new SessionManager();
                    sm.currentDataBase = baseDatos;
                    sm.idUsuario = "1";
                    sm.idEmpresa = "1";
                    sm.idSucursal = "1";
                    sm.cadenaConexion = (string)dominio.GetData("conexion");
                    try
                    {
                        accion(peticion);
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

        /// <summary>
        /// A received 3.3 payment receipt (tipo P) with a Pagos 1.0 complement of the payments given as date|amount, stored
        /// as tblCFD (total: the sum of its payments, as the program stores it) and its XML in the _XML database.
        /// </summary>
        void Recibo(int id, string folio, string rfcEmisor, string emisor, string uuid, params string[] pagos)
        {
            var c = System.Globalization.CultureInfo.InvariantCulture;
            decimal total = 0;
            var complemento = new StringBuilder();
            foreach (string pago in pagos)
            {
                string[] p = pago.Split('|');
                total += decimal.Parse(p[1], c);
                complemento.Append("<pago10:Pago FechaPago=\"" + p[0] + "T12:00:00\" FormaDePagoP=\"03\" MonedaP=\"MXN\" Monto=\"" + p[1] + "\">" +
                    "<pago10:DoctoRelacionado IdDocumento=\"" + uuid.Substring(0, 35) + "9\" MonedaDR=\"MXN\" MetodoDePagoDR=\"PPD\" NumParcialidad=\"1\" " +
                    "ImpSaldoAnt=\"" + p[1] + "\" ImpPagado=\"" + p[1] + "\" ImpSaldoInsoluto=\"0.00\" /></pago10:Pago>");
            }
            string t = total.ToString("0.00", c);
            Ejecutar(conexion, "SET IDENTITY_INSERT tblCFD ON; insert into tblCFD (id, idEmpresa, idSucursal, fecha, serie, folio, tipoComprobante, metodoPago, " +
                "emisorNombre, emisorRFC, receptorNombre, receptorRFC, subtotalImporte, descuentoImporte, totalImporte, totalImporteIva, subtotalIVA, " +
                "totalOtrosImpuestos, totalOtrosImpuestosReponer, cfdEnviado, noAprobacion, anoAprobacion, cadenaOriginalValida, certificadoValido, " +
                "encabezadoValido, codificacionValida, estructuraValida, fechaCertificadoValida, serieFolioValido, UUID, estatus, esNomina) values (" + id +
                ", 1, 1, '2024-03-15', 'P', '" + folio + "', '5', '', '" + emisor + "', '" + rfcEmisor + "', 'EMPRESA DE PRUEBA SA', 'EPR010101AAA', 0, 0, " + t +
                ", 0, 0, 0, 0, 0, 0, 0, 1, 1, 1, 1, 1, 1, 1, '" + uuid + "', 3, 0); SET IDENTITY_INSERT tblCFD OFF");
            string xml = "<cfdi:Comprobante xmlns:cfdi=\"http://www.sat.gob.mx/cfd/3\" xmlns:pago10=\"http://www.sat.gob.mx/Pagos\" Version=\"3.3\" Serie=\"P\" " +
                "Folio=\"" + folio + "\" Fecha=\"2024-03-15T09:00:00\" SubTotal=\"0\" Total=\"0\" Moneda=\"XXX\" TipoDeComprobante=\"P\" LugarExpedicion=\"64000\">" +
                "<cfdi:Emisor Rfc=\"" + rfcEmisor + "\" Nombre=\"" + emisor + "\" RegimenFiscal=\"601\" />" +
                "<cfdi:Receptor Rfc=\"EPR010101AAA\" Nombre=\"EMPRESA DE PRUEBA SA\" UsoCFDI=\"P01\" />" +
                "<cfdi:Conceptos><cfdi:Concepto ClaveProdServ=\"84111506\" Cantidad=\"1\" ClaveUnidad=\"ACT\" Descripcion=\"Pago\" ValorUnitario=\"0\" Importe=\"0\" /></cfdi:Conceptos>" +
                "<cfdi:Complemento><pago10:Pagos Version=\"1.0\">" + complemento + "</pago10:Pagos></cfdi:Complemento></cfdi:Comprobante>";
            Ejecutar(dao.CrearConexionBaseDatos(entidadXML), "insert into tblCFD_XML (idCFD, documento) values (" + id + ", '" + xml + "')");
        }

        /// <summary>Two received payment receipts of two issuers, printed with their payments: the PDF lists each receipt,
        /// the date and amount of each of its payments, and the totals of the receiver and of the report.</summary>
        [Fact]
        public void ImprimirRepsMuestraLosRecibosConSusPagosYTotales()
        {
            // The company of the session, without an access key: Visualizador asks the licence check (print permission).
            Ejecutar(conexion, "insert into tblEmpresas (clave, nombre, idClaseEmpresa, claveAcceso, numeroEstaciones, numeroUsuariosCorporativos) values (1, 'EMPRESA DE PRUEBA SA', 1, '', 1, 0)");
            Recibo(1, "21", "GNO010101AAA", "Gasolinera del Norte SA", "6F1D3C52-0B1A-4C5E-9E57-3A2B1C0D9E81", "2024-03-10|600.00", "2024-03-02|400.00");
            Recibo(2, "22", "PCE020202BBB", "Papeleria Central SA", "6F1D3C52-0B1A-4C5E-9E57-3A2B1C0D9E82", "2024-03-12|250.00");

            aplicacion.Ejecutar(ImprimirYVisualizar);

            Assert.Null(aplicacion.Dato("error"));
            string textos = string.Join("\n", (string[])aplicacion.Dato("textos"));
            Assert.Contains("RECIBOS ELECTÓNICOS DE PAGOS RECIBIDOS DE MARZO 2024", textos);
            Assert.Contains("GASOLINERA DEL NORTE SA", textos);
            Assert.Contains("P21", textos);
            // The payments of the first receipt, from its complement, and that of the second.
            Assert.Contains(new DateTime(2024, 3, 2).ToString("dd/MM/yyyy"), textos);
            Assert.Contains(600m.ToString("#,##0.00"), textos);
            Assert.Contains(400m.ToString("#,##0.00"), textos);
            Assert.Contains(new DateTime(2024, 3, 12).ToString("dd/MM/yyyy"), textos);
            Assert.Contains(250m.ToString("#,##0.00"), textos);
            // The receipt's total, and the receiver's and the report's total of both receipts.
            Assert.Contains(1000m.ToString("0.00"), textos);
            Assert.Contains(1250m.ToString("0.00"), textos);
        }

        /// <summary>Two stored CFDI downloaded as one zip of their XML; the second, a payroll CFDI, deleted with its XML.</summary>
        [Fact]
        public void LosComprobantesSeleccionadosSeDescarganEnUnZipYElDeNominaSeElimina()
        {
            Recibo(1, "21", "GNO010101AAA", "Gasolinera del Norte SA", "6F1D3C52-0B1A-4C5E-9E57-3A2B1C0D9E81", "2024-03-10|600.00");
            Recibo(2, "22", "PCE020202BBB", "Papeleria Central SA", "6F1D3C52-0B1A-4C5E-9E57-3A2B1C0D9E82", "2024-03-12|250.00");
            Ejecutar(conexion, "update tblCFD set esNomina = 1 where id = 2; update tblCFD set nombreArchivo = emisorRFC + '_P' + folio");

            aplicacion.Ejecutar(DescargarYEliminar);

            string[] respuestas = ((string)aplicacion.Dato("json")).Split('\n');
            Assert.StartsWith("{success:true,message:'CFD/Temp/Comprobantes_", respuestas[0]);
            string zip = (string)aplicacion.Dato("zip");
            Assert.StartsWith("2\n", zip);
            Assert.Contains("Folio=\"22\"", zip);
            Assert.Equal("{success:true,message:''}", respuestas[1]);
            using (var c = new SqlConnection(conexion))
            {
                c.Open();
                Assert.Equal(1, Convert.ToInt32(new SqlCommand("select count(*) from tblCFD", c).ExecuteScalar()));
            }
        }

        /// <summary>The situations of the taxpayers' list, each once and in order.</summary>
        [Fact]
        public void LasSituacionesDeLosContribuyentesSeListanUnaVezCadaUna()
        {
            Ejecutar(conexion, "insert into tblConsultaContribuyente (clave, nombre, rFC, situacion) values (1, 'A SA', 'AAA010101AAA', 'Presunto'), " +
                "(2, 'B SA', 'BBB010101BBB', 'Definitivo'), (3, 'C SA', 'CCC010101CCC', 'Presunto')");

            aplicacion.Ejecutar(Situaciones);

            string json = (string)aplicacion.Dato("json");
            Assert.Equal(2, json.Split(new[] { "\"Nombre\":" }, StringSplitOptions.None).Length - 1);
            Assert.True(json.IndexOf("\"Nombre\":\"Definitivo\"") < json.IndexOf("\"Nombre\":\"Presunto\""));
        }

        /// <summary>The journal of the received CFDI of a month in force: the cancelled one is left out.</summary>
        [Fact]
        public void ElDiarioDeComprobantesRecibidosImprimeLosVigentesDelMes()
        {
            Ejecutar(conexion, "insert into tblEmpresas (clave, nombre, idClaseEmpresa, claveAcceso, numeroEstaciones, numeroUsuariosCorporativos) values (1, 'EMPRESA DE PRUEBA SA', 1, '', 1, 0)");
            Recibo(1, "21", "GNO010101AAA", "Gasolinera del Norte SA", "6F1D3C52-0B1A-4C5E-9E57-3A2B1C0D9E81", "2024-03-10|600.00");
            Recibo(2, "22", "PCE020202BBB", "Papeleria Central SA", "6F1D3C52-0B1A-4C5E-9E57-3A2B1C0D9E82", "2024-03-12|250.00");
            Ejecutar(conexion, "update tblCFD set estatus = 2 where id = 2");

            aplicacion.Ejecutar(DiarioRecibidos);

            Assert.Null(aplicacion.Dato("error"));
            string textos = string.Join("\n", (string[])aplicacion.Dato("textos"));
            Assert.Contains("DIARIO DE COMPROBANTES RECIBIDOS", textos);
            Assert.Contains("P21", textos);
            Assert.Contains("Gasolinera del Norte SA", textos);
            Assert.DoesNotContain("P22", textos);
        }

        /// <summary>A customer whose income CFDI of the month add up to more than $100,000.00 is listed with their sum; one below is not.</summary>
        [Fact]
        public void ElAuxiliarDeOperacionesMayoresACienMilListaAlClienteQueLasSuma()
        {
            Ejecutar(conexion, "insert into tblEmpresas (clave, nombre, idClaseEmpresa, claveAcceso, numeroEstaciones, numeroUsuariosCorporativos) values (1, 'EMPRESA DE PRUEBA SA', 1, '', 1, 0)");
            Recibo(1, "21", "EPR010101AAA", "EMPRESA DE PRUEBA SA", "6F1D3C52-0B1A-4C5E-9E57-3A2B1C0D9E81", "2024-03-10|60000.00");
            Recibo(2, "22", "EPR010101AAA", "EMPRESA DE PRUEBA SA", "6F1D3C52-0B1A-4C5E-9E57-3A2B1C0D9E82", "2024-03-12|50000.00");
            Recibo(3, "23", "EPR010101AAA", "EMPRESA DE PRUEBA SA", "6F1D3C52-0B1A-4C5E-9E57-3A2B1C0D9E83", "2024-03-12|90000.00");
            Ejecutar(conexion, "update tblCFD set cfdEnviado = 1, tipoComprobante = '1', subtotalImporte = totalImporte; update tblCFD set receptorRFC = 'OTR010101AAA' where id = 3");

            aplicacion.Ejecutar(OperacionesMayores);

            Assert.Null(aplicacion.Dato("error"));
            string textos = string.Join("\n", (string[])aplicacion.Dato("textos"));
            Assert.Contains("OPERACIONES SUPERIORES A $100,000.00", textos);
            Assert.Contains("EPR010101AAA", textos);
            Assert.Contains("110000", textos);
            Assert.DoesNotContain("OTR010101AAA", textos);
        }

        /// <summary>A received 3.3 invoice of 1000.00 + VAT 160.00 is stored with its VAT; a stored one whose amounts are zero gets them back from its XML.</summary>
        [Fact]
        public void ElIvaDelXmlSeGuardaYLosImportesSeRecalculan()
        {
            Recibo(1, "21", "GNO010101AAA", "Gasolinera del Norte SA", "6F1D3C52-0B1A-4C5E-9E57-3A2B1C0D9E81", "2024-03-10|600.00");
            string xml = "<cfdi:Comprobante xmlns:cfdi=\"http://www.sat.gob.mx/cfd/3\" Version=\"3.3\" Serie=\"F\" Folio=\"7\" Fecha=\"2024-03-15T09:00:00\" " +
                "SubTotal=\"1000.00\" Total=\"1160.00\" Moneda=\"MXN\" TipoDeComprobante=\"I\" LugarExpedicion=\"64000\">" +
                "<cfdi:Emisor Rfc=\"PCE020202BBB\" Nombre=\"Papeleria Central SA\" RegimenFiscal=\"601\" /><cfdi:Receptor Rfc=\"EPR010101AAA\" Nombre=\"EMPRESA DE PRUEBA SA\" UsoCFDI=\"G03\" />" +
                "<cfdi:Conceptos><cfdi:Concepto ClaveProdServ=\"44121600\" Cantidad=\"1\" ClaveUnidad=\"H87\" Descripcion=\"Papel\" ValorUnitario=\"1000.00\" Importe=\"1000.00\">" +
                "<cfdi:Impuestos><cfdi:Traslados><cfdi:Traslado Base=\"1000.00\" Impuesto=\"002\" TipoFactor=\"Tasa\" TasaOCuota=\"0.160000\" Importe=\"160.00\" /></cfdi:Traslados></cfdi:Impuestos></cfdi:Concepto></cfdi:Conceptos>" +
                "<cfdi:Impuestos TotalImpuestosTrasladados=\"160.00\"><cfdi:Traslados><cfdi:Traslado Impuesto=\"002\" TipoFactor=\"Tasa\" TasaOCuota=\"0.160000\" Importe=\"160.00\" /></cfdi:Traslados></cfdi:Impuestos>" +
                "<cfdi:Complemento><tfd:TimbreFiscalDigital xmlns:tfd=\"http://www.sat.gob.mx/TimbreFiscalDigital\" Version=\"1.1\" UUID=\"6F1D3C52-0B1A-4C5E-9E57-3A2B1C0D9E82\" /></cfdi:Complemento></cfdi:Comprobante>";
            Ejecutar(dao.CrearConexionBaseDatos(entidadXML), "update tblCFD_XML set documento = '" + xml + "' where idCFD = 1");
            aplicacion.Dato("xml", xml);

            aplicacion.Ejecutar(AlmacenarYRecalcular);

            using (var c = new SqlConnection(conexion))
            {
                c.Open();
                var lector = new SqlCommand("select id, totalImporte, totalImporteIva, subtotalImporte, isnull(subtotalIVA, 0) from tblCFD order by id", c).ExecuteReader();
                Assert.True(lector.Read());
                Assert.Equal(new[] { 1160m, 160m, 1000m, 1000m }, new[] { lector.GetDecimal(1), lector.GetDecimal(2), lector.GetDecimal(3), lector.GetDecimal(4) });
                Assert.True(lector.Read());
                Assert.Equal(160m, lector.GetDecimal(2));
            }
        }

        /// <summary>The metadata print lists the tax authority's CFDI of the period, with their issuer and amount; one of another month is left out.</summary>
        [Fact]
        public void LaMetadataDelSatSeImprimeConLosComprobantesDelPeriodo()
        {
            Ejecutar(conexion, "insert into tblEmpresas (clave, nombre, idClaseEmpresa, claveAcceso, numeroEstaciones, numeroUsuariosCorporativos) values (1, 'EMPRESA DE PRUEBA SA', 1, '', 1, 0)");
            Ejecutar(conexion, "insert into tblMetaDataSAT (uuid, rfcEmisor, nombreEmisor, rfcReceptor, nombreReceptor, fechaEmision, monto, efectoComprobante, folio, idCFD, existeEnSA) values " +
                "('AAAAAAAA-0000-0000-0000-000000000001', 'PRO010101AAA', 'PROVEEDOR UNO', 'EPR010101AAA', 'EMPRESA PRUEBA', '20240305', 1234.5, 1, '1', 0, 1), " +
                "('CCCCCCCC-0000-0000-0000-000000000003', 'PRO030303CCC', 'PROVEEDOR TRES', 'EPR010101AAA', 'EMPRESA PRUEBA', '20240405', 10, 1, '3', 0, 1)");

            aplicacion.Ejecutar(MetaData);

            Assert.Null(aplicacion.Dato("error"));
            string textos = string.Join("\n", (string[])aplicacion.Dato("textos"));
            Assert.Contains("METADATA DE COMPROBANTES DEL SAT", textos);
            Assert.Contains("AAAAAAAA-0000-0000-0000-000000000001", textos);
            Assert.Contains("PROVEEDOR UNO", textos);
            Assert.Contains("1234.5", textos);
            Assert.DoesNotContain("PROVEEDOR TRES", textos);
        }

        /// <summary>An XML whose assignment stored a concept of payment gets it, with its name and account; one without keeps none.</summary>
        [Fact]
        public void LosXmlPorAsignarTomanElConceptoGuardado()
        {
            Recibo(1, "21", "GNO010101AAA", "Gasolinera del Norte SA", "6F1D3C52-0B1A-4C5E-9E57-3A2B1C0D9E81", "2024-03-10|600.00");
            Recibo(2, "22", "PCE020202BBB", "Papeleria Central SA", "6F1D3C52-0B1A-4C5E-9E57-3A2B1C0D9E82", "2024-03-12|250.00");
            Ejecutar(conexion, "insert into tblConceptosPagoXml (nombre, codigoContableCargo, orden) values ('VIATICOS', '6100-001', 1); update tblCFD set idConceptoPagoXml = 1 where id = 1");

            aplicacion.Ejecutar(ColocarConcepto);

            string json = (string)aplicacion.Dato("json");
            Assert.Contains("\"Nombre\":\"VIATICOS\"", json);
            Assert.Contains("\"CodigoContableCargo\":\"6100-001\"", json);
            Assert.Equal(1, json.Split(new[] { "VIATICOS" }, StringSplitOptions.None).Length - 1);
        }

        /// <summary>The issuer of a received CFDI becomes a supplier of the receiving company; one that already is one, and one below the amount, do not.</summary>
        [Fact]
        public void ElEmisorDeUnCfdiRecibidoSeDaDeAltaComoProveedor()
        {
            Ejecutar(conexion, "insert into tblEmpresas (clave, nombre, rfc, idClaseEmpresa, claveAcceso, numeroEstaciones, numeroUsuariosCorporativos) values (1, 'EMPRESA DE PRUEBA SA', 'EPR010101AAA', 1, '', 1, 0)");
            Ejecutar(conexion, "insert into tblSucursales (clave, nombre, idEmpresa) values (1, 'MATRIZ', 1)");
            Ejecutar(conexion, "insert into tblProveedores (clave, nombre, rfc) values (1, 'PAPELERIA CENTRAL', 'PCE020202BBB')");
            Recibo(1, "21", "GNO010101AAA", "Gasolinera del Norte SA", "6F1D3C52-0B1A-4C5E-9E57-3A2B1C0D9E81", "2024-03-10|600.00");
            Recibo(2, "22", "PCE020202BBB", "Papeleria Central SA", "6F1D3C52-0B1A-4C5E-9E57-3A2B1C0D9E82", "2024-03-12|250.00");
            Recibo(3, "23", "TAL030303CCC", "Taller Chico", "6F1D3C52-0B1A-4C5E-9E57-3A2B1C0D9E83", "2024-03-12|50.00");

            aplicacion.Ejecutar(ProveedoresCFDI);

            Assert.Equal("{success:true,message:'1'}", (string)aplicacion.Dato("json"));
            using (var c = new SqlConnection(conexion))
            {
                c.Open();
                Assert.Equal("Gasolinera del Norte SA|1", Convert.ToString(new SqlCommand("select nombre + '|' + cast(idEmpresa as varchar) from tblProveedores where rfc = 'GNO010101AAA'", c).ExecuteScalar()));
                Assert.Equal(2, Convert.ToInt32(new SqlCommand("select count(*) from tblProveedores", c).ExecuteScalar()));
            }
        }

        /// <summary>A fuel account statement is stored with its loads; its VAT adds up by gas station, with the supplier of that RFC.</summary>
        [Fact]
        public void ElEstadoDeCuentaDeCombustiblesDaElIvaPorEstacion()
        {
            Ejecutar(conexion, "insert into tblProveedores (clave, nombre, rfc) values (4, 'GASOLINERA DEL NORTE', 'GAS010101AAA')");
            Func<string, string, string, string> carga = (rfc, importe, iva) => "<ecc12:ConceptoEstadoDeCuentaCombustible Identificador=\"1\" Fecha=\"2024-03-15T08:00:00\" Rfc=\"" + rfc +
                "\" ClaveEstacion=\"E1\" Cantidad=\"10\" TipoCombustible=\"1\" NombreCombustible=\"Magna\" FolioOperacion=\"F\" ValorUnitario=\"20\" Importe=\"" + importe + "\">" +
                "<ecc12:Traslados><ecc12:Traslado Impuesto=\"IVA\" TasaOCuota=\"0.160000\" Importe=\"" + iva + "\" /></ecc12:Traslados></ecc12:ConceptoEstadoDeCuentaCombustible>";
            aplicacion.Dato("xml", "<cfdi:Comprobante xmlns:cfdi=\"http://www.sat.gob.mx/cfd/3\" Version=\"3.3\" Serie=\"E\" Folio=\"9\" Fecha=\"2024-03-31T09:00:00\" SubTotal=\"1600.00\" Total=\"1856.00\" " +
                "Moneda=\"MXN\" TipoDeComprobante=\"I\" LugarExpedicion=\"64000\"><cfdi:Emisor Rfc=\"TAR010101AAA\" Nombre=\"Tarjetas SA\" RegimenFiscal=\"601\" />" +
                "<cfdi:Receptor Rfc=\"EPR010101AAA\" Nombre=\"EMPRESA DE PRUEBA SA\" UsoCFDI=\"G03\" /><cfdi:Conceptos><cfdi:Concepto ClaveProdServ=\"15101514\" Cantidad=\"1\" " +
                "ClaveUnidad=\"ACT\" Descripcion=\"Combustible\" ValorUnitario=\"1600.00\" Importe=\"1600.00\" /></cfdi:Conceptos><cfdi:Complemento>" +
                "<ecc12:EstadoDeCuentaCombustible xmlns:ecc12=\"http://www.sat.gob.mx/EstadoDeCuentaCombustible12\" Version=\"1.2\" TipoOperacion=\"Tarjeta\" NumeroDeCuenta=\"1\" SubTotal=\"1600.00\" Total=\"1856.00\">" +
                "<ecc12:Conceptos>" + carga("GAS010101AAA", "1000.00", "160.00") + carga("GAS010101AAA", "500.00", "80.00") + carga("OTR010101AAA", "100.00", "16.00") + "</ecc12:Conceptos></ecc12:EstadoDeCuentaCombustible>" +
                "<tfd:TimbreFiscalDigital xmlns:tfd=\"http://www.sat.gob.mx/TimbreFiscalDigital\" Version=\"1.1\" UUID=\"6F1D3C52-0B1A-4C5E-9E57-3A2B1C0D9E84\" /></cfdi:Complemento></cfdi:Comprobante>");

            aplicacion.Ejecutar(EstadoCuentaCombustible);

            string json = (string)aplicacion.Dato("json");
            Assert.Contains("\"IVA\":240", json);
            Assert.Contains("\"ProveedorNombre\":\"GASOLINERA DEL NORTE\"", json);
            Assert.Contains("\"SubTotal\":1500", json);
            Assert.Contains("\"ProveedorRFC\":\"OTR010101AAA\"", json);
        }

        public void Dispose()
        {
            try
            {
                aplicacion.Dispose();
            }
            finally
            {
                dao.EliminarBaseDatos(entidadXML);
                dao.EliminarBaseDatos(entidad);
            }
        }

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
