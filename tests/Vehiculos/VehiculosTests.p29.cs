// The delivery satisfaction surveys' print (015 Ventas/EntregasFlotilla/ConsultaFirmasdeRecibidoPorDocumento:
// Ventas/GenerarImpresiondeEncuestasDeSatisfaccionAlCliente, then Reportes/Visualizador).
using System;
using System.Web.Mvc;
using VelleLio.Base.View;
using Xunit;

namespace SuperADMINISTRADOR.Tests.Vehiculos
{
    public partial class VehiculosTests
    {
        /// <summary>
        /// Runs inside the application: it generates the March surveys' report, opens it in the
        /// viewer, and leaves the PDF's texts in the domain data under "textos" for the test to
        /// read.
        /// </summary>
        static void ImprimirEncuestas()
        {
            EnPeticion(() =>
            {
                var sm = new SessionManager { nombreEmpresa = "EMPRESA PRUEBA", nombreSucursal = "MATRIZ" };
                // Name, period, order, company, branch, answer, customer, question, series, folio, driver: March, by company and branch.
                var r = ConContexto(new SuperADMINISTRADOR.Web.Controllers.VentasController()).GenerarImpresiondeEncuestasDeSatisfaccionAlCliente("ENCUESTAS|20260301|20260331|1|||0|||||");
                // The viewer runs after the generation, within the same request. Its ViewData
                // carries HasError, Error and the Report it shows.
                var vista = (ViewResult)ConContexto(new SuperADMINISTRADOR.Web.Controllers.ReportesController()).Visualizador();
                // A viewer error becomes an exception carrying its message, so the test does not
                // fail later on a cast of a missing report.
                if ((bool)vista.ViewData["HasError"]) throw new InvalidOperationException((string)vista.ViewData["Error"]);
                var pdf = new System.IO.MemoryStream();
                // Exporting the report's document to PDF in memory lets the assertions search the
                // text as it would be printed.
                new DataDynamics.ActiveReports.Export.Pdf.PdfExport().Export(((DataDynamics.ActiveReports.ActiveReport)vista.ViewData["Report"]).Document, pdf);
                // The texts pulled from the PDF are joined one per line, so a single Contains can
                // look for any printed value.
                AppDomain.CurrentDomain.SetData("textos", string.Join("\n", SuperADMINISTRADOR.Tests.Base.TextoPdf.Textos(pdf.ToArray())));
                return r;
            });
        }

        [Fact]
        public void LasEncuestasDeSatisfaccionDeLaEntregaSeImprimenConSusRespuestas()
        {
            Ejecutar("insert into tblEmpresas (clave, nombre, rfc) values (1, 'EMPRESA PRUEBA', 'EPR010101AAA')");
            Ejecutar("insert into tblSucursales (clave, nombre, idEmpresa) values (1, 'MATRIZ', 1)");
            Ejecutar("insert into tblUsuarios (clave, nombre, claveAcceso, idEmpresa, idSucursal) values (1, 'CHOFER UNO', 'chofer', 1, 1)");
            Ejecutar("insert into tblClientes (clave, nombre, idEmpresa, idSucursal) values (1, 'ABARROTES ACME', 1, 1)");
            // Sale A-15 of customer 1 is dated inside March, and each answer points to it by id,
            // series and folio.
            Ejecutar("insert into tblDocumentosVentasEmitidos (idEmpresa, idSucursal, idDocumentoVenta, serie, folio, idCliente, fechaEmision) values (1, 1, 1, 'A', 15, 1, '20260305')");
            // Question 1 is answered yes or no, and question 2 is rated from 1 to 10. Both are
            // flagged to appear in the survey.
            Ejecutar("insert into tblPreguntaEncuestaSatisfaccionEntrega (clave, nombre, saleEnEncuesta, tipoSiNO, tipoCalifica110) values (1, 'LLEGO A TIEMPO', 1, 1, 0), (2, 'TRATO DEL CHOFER', 1, 0, 1)");
            // The answers the drivers' app saves (Ventas/GuardarEncuestasConPreguntas, behind the licence check); April's is left out.
            foreach (string respuesta in new[] { "1, '20260306', 0, 1, 'NINGUNO'", "2, '20260306', 9, 0, 'MUY AMABLE'", "2, '20260402', 3, 0, 'ABRIL'" })
                Ejecutar("insert into tblEncuestasSatisfaccionEntrega (clave, idEmpresa, idSucursal, idPersonaEntrega, idDocumentoEntrega, serieDocumentoEntrega, folioDocumentoEntrega, personaRecibe, idPreguntaEncuesta, fecha, califica110, calificaSiNo, porqueCalificaAsi) values (1, 1, 1, 1, 1, 'A', 15, 'JUAN', " + respuesta + ")");

            aplicacion.Ejecutar(ImprimirEncuestas);

            Assert.Equal("{success:true}", (string)aplicacion.Dato("respuesta"));
            string textos = (string)aplicacion.Dato("textos");
            // Question 1's name and question 2's reason both appear, along with the customer of
            // the delivered document.
            Assert.Contains("LLEGO A TIEMPO", textos);
            Assert.Contains("MUY AMABLE", textos);
            Assert.Contains("ABARROTES ACME", textos);
            // The April answer, dated 2 April, lies past the period's end of 31 March, so its
            // reason must not be printed.
            Assert.DoesNotContain("ABRIL", textos);
        }
    }
}
