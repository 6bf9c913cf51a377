// The payables' expenses of the period (015 IngresosdelPerdiodoCxC as payables: CuentasPorPagar/GuardarParametrosEgresosSL,
// key EGRESO PERIODO): its rows (CompraNeta per line, of the purchases paid) come from payments of purchases that the
// purchase save reaches only behind the licence check, so the print begins with the rows ObtenerIngresosPeriodo makes.
// The annual purchases compared (Compras/GuardarParametrosComprasAnualesAcumuladas, keys ComprasComparativoAnual and
// ComprasComparativoAnualCategoria): its queries read tblDocumentosComprasEmitidos.mes/anio, which the schema lacks, so
// the print begins with the rows ServiciosCompra makes.
// The balances of production invoices (015 VerificadordeSaldosPendientesdeProduccionesPorFactura:
// Produccion/GenerarImpresiondeSaldodeProduccionesPorFactura, key SaldodeFacturasdeProduccion, q31). The unit productions it
// reads stop at their save's licence check here, so the print begins behind the query, with the rows
// ServiciosProduccionUnitaria.ObtenerListaSaldosEnFacturasdeProduccion makes and the parameters the action stores.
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
        public void LosEgresosDelPeriodoImprimenLasComprasPagadasPorLinea()
        {
            HttpSessionStateBase sesion;
            var controlador = Controlador(out sesion);
            // The rows go under ImpresionListObject as a list of object, separate from the
            // parameters, unlike tests whose rows travel in ListObject.
            sesion["ImpresionListObject"] = new List<object>
            {
                new CompraNeta { NombreLinea = "FERRETERIA", NumeroCompras = 3, ImporteCompras = 4500m, NumeroComprasPeriodo = 2, ImporteComprasPeriodo = 3250.5m },
                new CompraNeta { NombreLinea = "PINTURAS", NumeroCompras = 1, ImporteCompras = 800m, NumeroComprasPeriodo = 1, ImporteComprasPeriodo = 800m },
            };
            // Entidad EGRESO PERIODO picks the report, and Rango and ExtraParams carry the period
            // values the report prints in its headings.
            sesion["ImpresionParametros"] = new ParametrosReporteDTO
            {
                Titulo = "EGRESOS DEL PERIODO", TipoReporte = "true", Entidad = "EGRESO PERIODO", Hql = "", IsTotalesDetalles = "", NombrePantalla = "", NumeroCeros = "",
                Rango = "Del 01/03/2024 al 31/03/2024", ExtraParams = "2|31/03/2024|1",
            };

            var vista = Assert.IsType<ViewResult>(controlador.Visualizador());

            Assert.False((bool)vista.ViewData["HasError"], vista.ViewData["Error"] as string);
            var pdf = new MemoryStream();
            new PdfExport().Export(Assert.IsAssignableFrom<ActiveReport>(vista.ViewData["Report"]).Document, pdf);
            var textos = string.Join("\n", TextosPdf(pdf.ToArray()));
            // 4050.5 is the sum of the two ImporteComprasPeriodo values, 3250.5 + 800; the full
            // text is the failure message, so a mismatch shows what was printed.
            Assert.True(textos.Contains("Egresos del") && textos.Contains("Acumulado Mensual al") && textos.Contains("FERRETERIA") && textos.Contains("3250.5") && textos.Contains("4050.5"), textos);
        }

        [Fact]
        public void LasComprasAcumuladasSeComparanPorMesYPorCategoria()
        {
            HttpSessionStateBase sesion;
            var controlador = Controlador(out sesion);
            // This print carries no ImpresionListObject; its single row travels in ListObject, and
            // ExtraParams holds the two years compared.
            sesion["ImpresionParametros"] = new ParametrosReporteDTO
            {
                Titulo = "COMPRAS ACUMULADAS DEL 2024 Y 2023", TipoReporte = "true", Entidad = "ComprasComparativoAnual", Hql = "", IsTotalesDetalles = "", NombrePantalla = "",
                NumeroCeros = "", ExtraParams = "2024|2023|",
                ListObject = new List<CompraAcumuladaMensual> { new CompraAcumuladaMensual { Mes = "MARZO", Anio1 = 12.5m, Anio2 = 10m, DiferenciaPesos = 2.5m, DiferenciaPorcentaje = 25m } },
            };
            var vista = Assert.IsType<ViewResult>(controlador.Visualizador());
            Assert.False((bool)vista.ViewData["HasError"], vista.ViewData["Error"] as string);
            var pdf = new MemoryStream();
            new PdfExport().Export(Assert.IsAssignableFrom<ActiveReport>(vista.ViewData["Report"]).Document, pdf);
            var textos = string.Join("\n", TextosPdf(pdf.ToArray()));
            // The decimals show the report's two-place format: Anio1 12.5 becomes 12.50 and
            // DiferenciaPorcentaje 25 becomes 25.00.
            Assert.True(textos.Contains("MARZO") && textos.Contains("2024") && textos.Contains("12.50") && textos.Contains("25.00"), textos);

            // The same session is reused with new parameters, which replace the previous ones, so
            // the second call prints the per-category report and not the monthly one.
            sesion["ImpresionParametros"] = new ParametrosReporteDTO
            {
                Titulo = "COMPRAS ACUMULADAS DEL 2024 Y 2023", TipoReporte = "true", Entidad = "ComprasComparativoAnualCategoria", Hql = "", IsTotalesDetalles = "", NombrePantalla = "",
                NumeroCeros = "", ExtraParams = "2024|2023|",
                ListObject = new List<CompraAcumuladaMensualDetalle> { new CompraAcumuladaMensualDetalle { Mes = "MARZO", NombreCategoria = "TORNILLERIA", ComprasAnio1 = 7.25m, ComprasAnio2 = 3m } },
            };
            // Visualizador is called again on the same controller; its result depends only on what
            // the session now holds.
            vista = Assert.IsType<ViewResult>(controlador.Visualizador());
            Assert.False((bool)vista.ViewData["HasError"], vista.ViewData["Error"] as string);
            pdf = new MemoryStream();
            new PdfExport().Export(Assert.IsAssignableFrom<ActiveReport>(vista.ViewData["Report"]).Document, pdf);
            textos = string.Join("\n", TextosPdf(pdf.ToArray()));
            // 7.25 is ComprasAnio1 of the only detail row, printed with two decimals.
            Assert.True(textos.Contains("TORNILLERIA") && textos.Contains("7.25"), textos);
        }

        [Fact]
        public void LosSaldosDeFacturasDeProduccionImprimenLoPendienteDeProducir()
        {
            HttpSessionStateBase sesion;
            var controlador = Controlador(out sesion);
            // The row's figures are consistent: 10 invoiced at 1500 is 15000, 6 are produced, so 4
            // remain, worth 4 × 1500 = 6000.
            sesion["ImpresionListObject"] = new List<SaldosFacturasdeProduccion>
            {
                new SaldosFacturasdeProduccion { ClaveCliente = 1, NombreCliente = "CLIENTE PRUEBA", FechaEmision = "15/03/2024", SerieDocumento = "A", FolioFactura = 1,
                    ClaveArticulo = "C250", NombreArticulo = "CONCRETO 250", CantidadFacturada = 10m, PrecioBase = 1500m, ImporteFacturado = 15000m, Producido = 6m,
                    SaldoPendienteProducir = 4m, ImportePendienteProducir = 6000m },
            };
            // IsTotalesDetalles and NumeroCeros are set here, unlike the other prints, along with
            // the Seleccion and ExtraParams values the action stores.
            sesion["ImpresionParametros"] = new ParametrosReporteDTO
            {
                Titulo = "SALDOS DE FACTURAS DE PRODUCCION A PRECIO DE VENTA AL 31/03/2024", TipoReporte = "true", Entidad = "SaldodeFacturasdeProduccion", Hql = "",
                IsTotalesDetalles = "true", NombrePantalla = "SALDOS DE FACTURAS DE PRODUCCION A PRECIO DE VENTA", NumeroCeros = "2", Seleccion = "2|1|1|1|False",
                Reporte = "SALDOS DE FACTURAS DE PRODUCCION A PRECIO DE VENTA AL 31/03/2024", ExtraParams = "2|1|1|1|False|",
            };

            var vista = Assert.IsType<ViewResult>(controlador.Visualizador());

            Assert.False((bool)vista.ViewData["HasError"], vista.ViewData["Error"] as string);
            var pdf = new MemoryStream();
            new PdfExport().Export(Assert.IsAssignableFrom<ActiveReport>(vista.ViewData["Report"]).Document, pdf);
            var textos = string.Join("\n", TextosPdf(pdf.ToArray()));
            Assert.Contains("CONCRETO 250", textos);
            // The invoiced amount, 10 × 1500, printed with thousands separator and two decimals.
            Assert.Contains("15,000.00", textos);
            // The amount still to produce, 4 × 1500, in the same format.
            Assert.Contains("6,000.00", textos);
        }
    }
}
