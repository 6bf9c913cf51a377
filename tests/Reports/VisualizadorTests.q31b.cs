// The credit notes' audit (015 AuditoriaNotasCredito: Ventas/ImprimirAuditoriaNotasCredito, key AuditoriaNotasCredito,
// q31b, issue 24): its query's isnull((select fechaEmision ...), 0) does not run on the SQL Server stand-in (PostgreSQL
// refuses 0 as a date), so the print begins behind the query, with the rows the action makes and the parameters it stores.
using System;
using System.Collections.Generic;
using System.IO;
using System.Web;
using System.Web.Mvc;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Export.Pdf;
using SuperADMINISTRADOR.Core;
using Xunit;

namespace SuperADMINISTRADOR.Tests.Reports
{
    public partial class VisualizadorTests
    {
        [Fact]
        public void LaAuditoriaDeNotasDeCreditoImprimeCadaNotaConLaFacturaQueAfecta()
        {
            HttpSessionStateBase sesion;
            var controlador = Controlador(out sesion);
            // The first note is current and tied to an invoice with its own issue date; the second
            // has a cancellation date, no invoice date, and is flagged inconsistent with a problem
            // text.
            sesion["ImpresionListObject"] = new List<AuditoriaNotaCredito>
            {
                new AuditoriaNotaCredito { ClaveEmpresa = 1, NombreSucursal = "MATRIZ", Serie = "NC", Folio = 1, Emision = new DateTime(2026, 3, 10), SerieCopia = "A", FolioCopia = 1,
                    EmisionFactura = new DateTime(2026, 3, 9), ClaveCliente = 1, NombreCliente = "CLIENTE PRUEBA", Total = 116m, Vigentes = 1 },
                new AuditoriaNotaCredito { ClaveEmpresa = 1, NombreSucursal = "MATRIZ", Serie = "NC", Folio = 2, Emision = new DateTime(2026, 3, 10), Cancelacion = new DateTime(2026, 3, 11),
                    SerieCopia = "A", FolioCopia = 2, ClaveCliente = 1, NombreCliente = "CLIENTE PRUEBA", Total = 58m, Inconsistente = true, Problema = "PRECIO MAYOR AL DE LA FACTURA", Canceladas = 1 },
            };
            // Only the title, the report key and ExtraParams describe this print; the rows come
            // from the separate ImpresionListObject entry.
            sesion["ImpresionParametros"] = new ParametrosReporteDTO
            {
                Titulo = "AUDITORIA DE NOTAS DE CREDITO DEL 01/03/2026 AL 31/03/2026", TipoReporte = "true", Entidad = "AuditoriaNotasCredito", Hql = "", ExtraParams = "1",
                IsTotalesDetalles = "", NombrePantalla = "", NumeroCeros = "",
            };

            var vista = Assert.IsType<ViewResult>(controlador.Visualizador());

            Assert.False((bool)vista.ViewData["HasError"], vista.ViewData["Error"] as string);
            var pdf = new MemoryStream();
            new PdfExport().Export(Assert.IsAssignableFrom<ActiveReport>(vista.ViewData["Report"]).Document, pdf);
            var textos = string.Join("\n", TextosPdf(pdf.ToArray()));
            // NC1 and NC2C are the notes' series and folio as printed, the second ending in C when
            // it has a cancellation; the customer key 1 is expected padded to seven digits.
            Assert.True(textos.Contains("AUDITORIA DE NOTAS DE CREDITO") && textos.Contains("NC1") && textos.Contains("NC2C") && textos.Contains("0000001 CLIENTE PRUEBA"), textos);
            // 174.00 is the sum of both notes' totals, 116 + 58, so the cancelled note still
            // counts toward it.
            Assert.True(textos.Contains("PRECIO MAYOR") && textos.Contains("174.00"), textos);
        }
    }
}
