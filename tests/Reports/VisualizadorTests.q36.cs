// Report keys of issue 28 (q36) whose rows the program cannot reach here, printed behind the action through
// Reportes/Visualizador with the rows and parameters the action stores:
// - DispersiondeProducciones (015 PolizaEspecialVentaDispersionPorProduccion: Ventas/ObtenerProduccionParaCalculodeProporcion):
//   the shares are saved behind the licence check before they print (InventariosClavesReportesTests stops there);
// - UtilidadGrafica (015 PopupGraficasUtilidad: Inventarios/GuardarParametrosGraficaUtilidad): its rows are costed sales
//   of concepts 101, 40 and 102 tied to invoice lines, which no sale saved here costs;
// - ReCosteoProduccionesMes (015 RecosteoMensualContabledelaProduccion: Produccion/CalcularCostosContableyOperacionaldeProduccion):
//   its rows are the costed productions (concept 66) with the accounting balances of their production accounts.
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
        string Imprimir(object filas, ParametrosReporteDTO parametros)
        {
            HttpSessionStateBase sesion;
            var controlador = Controlador(out sesion);
            sesion["ImpresionListObject"] = filas;
            sesion["ImpresionParametros"] = parametros;
            var vista = Assert.IsType<ViewResult>(controlador.Visualizador());
            Assert.False((bool)vista.ViewData["HasError"], vista.ViewData["Error"] as string);
            var pdf = new MemoryStream();
            new PdfExport().Export(Assert.IsAssignableFrom<ActiveReport>(vista.ViewData["Report"]).Document, pdf);
            return string.Join("\n", TextosPdf(pdf.ToArray()));
        }

        [Fact]
        public void LaDispersionDeProduccionesImprimeLaProporcionDeCadaDestino()
        {
            var filas = new List<DispersiondeProduccionPorDestinoProporcion>
            {
                new DispersiondeProduccionPorDestinoProporcion { NombreLinea = "CONCRETOS", ClaveODA = 71, NombreODA = "TIENDA NORTE", ClaveArticulo = "DP1", NombreArticulo = "CONCRETO 200",
                    CantidadFacturacionRemision = 6m, ProporcionProduccionDestino = 0.6m, TotalProduccionDestino = 6m },
                new DispersiondeProduccionPorDestinoProporcion { NombreLinea = "CONCRETOS", ClaveODA = 72, NombreODA = "TIENDA SUR", ClaveArticulo = "DP1", NombreArticulo = "CONCRETO 200",
                    CantidadFacturacionRemision = 4m, ProporcionProduccionDestino = 0.4m, TotalProduccionDestino = 4m },
            };
            string textos = Imprimir(filas, new ParametrosReporteDTO { Titulo = "CALCULO DE PORCENTAJES, PRODUCCION DEL 01/ABR./2024 AL 30/ABR./2024", TipoReporte = "true",
                Entidad = "DispersiondeProducciones", Hql = "", IsTotalesDetalles = "", NombrePantalla = "", NumeroCeros = "" });
            Assert.Contains("CALCULO DE PORCENTAJES", textos);
            Assert.Contains("CONCRETOS\n71\nTIENDA NORTE\nDP1\nCONCRETO 200\n0.6", textos);
            Assert.Contains("TIENDA SUR", textos);
        }

        [Fact]
        public void LaGraficaDeUtilidadImprimeLaUtilidadDeCadaCategoriaYSuParte()
        {
            var filas = new List<UtilidadGrafica>
            {
                new UtilidadGrafica { Concepto = "FERRETERIA", Importe = 750m, Porcentaje = 75m },
                new UtilidadGrafica { Concepto = "PINTURAS", Importe = 250m, Porcentaje = 25m },
            };
            string textos = Imprimir(filas, new ParametrosReporteDTO { Titulo = "UTILIDAD POR CATEGORÍA DEL 01/03/2024 AL 31/03/2024", TipoReporte = "true", Entidad = "UtilidadGrafica",
                Reporte = "UtilidadGrafica", Hql = "", IsTotalesDetalles = "", NombrePantalla = "", NumeroCeros = "", ExtraParams = "1,1" });
            Assert.Contains("UTILIDAD POR CATEGORÍA", textos);
            Assert.Contains("FERRETERIA\n750.00\n75.00", textos);
            Assert.Contains("1,000.00", textos);
        }

        [Fact]
        public void ElRecosteoDeProduccionesImprimeCadaProductoYLaDiferenciaConContabilidad()
        {
            var filas = new List<ProduccionUnitariaRecosteoParaReporte>
            {
                new ProduccionUnitariaRecosteoParaReporte { EmpresaClaveNombre = "1 - EMPRESA", SucursalClaveNombre = "1 - MATRIZ", ClaveProducto = "C250", NombreProducto = "CONCRETO 250",
                    Cantidad = 500m, TotalImporte = 10000m, CostoUnitarioDetalle = 20m, AcciondelRecosteo = "SOLO CALCULO", CostoenContabilidad = "12,000.00",
                    CostoenProduccion = "10,000.00", Diferencia = "2,000.00", CostoUnitario = "4.00" },
            };
            string textos = Imprimir(filas, new ParametrosReporteDTO { Titulo = "RECOSTEO DE PRODUCCIONES DEL MES ", TipoReporte = "true", Entidad = "ReCosteoProduccionesMes",
                Reporte = "RecosteodeProduccionesdelMes", Hql = "", IsTotalesDetalles = "true", NombrePantalla = "", NumeroCeros = "", ExtraParams = "" });
            Assert.Contains("C250\nCONCRETO 250\n500.00\n10,000.00\n20.00", textos);
            Assert.Contains("SOLO CALCULO", textos);
            Assert.Contains("12,000.00", textos);
            Assert.Contains("2,000.00", textos);
        }
    }
}
