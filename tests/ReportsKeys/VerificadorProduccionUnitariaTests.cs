/*
 * Drives ReportesController.Visualizador with no web server: a small HttpContextBase gives the
 * controller a dictionary-backed session. Each test writes its row list under
 * "ImpresionListObject" and a ParametrosReporteDTO under "ImpresionParametros", and both must be
 * there before Visualizador runs. The test then exports the ActiveReport it gets to PDF and
 * searches the PDF's text.
 */
using System.Collections.Generic;
using System.IO;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Export.Pdf;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Tests.Base;
using SuperADMINISTRADOR.Web.Controllers;
using Xunit;

namespace SuperADMINISTRADOR.Tests.ReportsKeys
{
    public class VerificadorProduccionUnitariaTests
    {
        /// <summary>
        /// Overrides only the string indexer and Add; any other session member is left to
        /// HttpSessionStateBase, whose members throw NotImplementedException.
        /// </summary>
        private class Sesion : HttpSessionStateBase
        {
            private readonly Dictionary<string, object> _valores = new Dictionary<string, object>();
            public override object this[string name]
            {
                // A missing key reads as null, as a real session does, instead of throwing the way
                // the dictionary's own indexer would.
                get { object v; return _valores.TryGetValue(name, out v) ? v : null; }
                set { _valores[name] = value; }
            }
            /// <summary>
            /// Add replaces an existing value instead of throwing on a duplicate key, the same as
            /// the setter.
            /// </summary>
            public override void Add(string name, object value) { _valores[name] = value; }
        }

        private class Contexto : HttpContextBase
        {
            /// <summary>
            /// Session returns this same instance every time, so what the test adds is what the
            /// controller reads; each test builds its own Contexto, so nothing carries over between
            /// tests.
            /// </summary>
            private readonly Sesion _sesion = new Sesion();
            public override HttpSessionStateBase Session { get { return _sesion; } }
        }

        /// <summary>
        /// ImporteCostoTotal is quantity times unit cost: folio 101 gives 4 × 12.5 = 50 and folio
        /// 102 gives 6 × 12.5 = 75, both for the article PT01.
        /// </summary>
        private static ProduccionUnitaria Produccion(int folio, decimal cantidad, decimal costo)
        {
            return new ProduccionUnitaria
            {
                Empresa = new EmpresaDTO { Clave = 1, Nombre = "EMPRESA DE PRUEBA" },
                Sucursal = new SucursalDTO { Clave = 2, Nombre = "MATRIZ" },
                Folio = folio,
                Fecha = new System.DateTime(2024, 5, 17),
                ArticuloServicio = new ArticuloDTO { Clave = "PT01", Nombre = "CONCRETO 250" },
                NombreArticulo = "CONCRETO 250",
                Cantidad = cantidad,
                CostoUnitarioTotal = costo,
                ImporteCostoTotal = cantidad * costo,
            };
        }

        /// <summary>The unit-production movement verifier (ProduccionController.3's
        /// GenerarImpresiondeVerificadordeProduccionUnitariaResumen, key VerificadorMovimientosProduccionUnitaria):
        /// its parameters stored as that action stores them (the grouping third in ExtraParams; the production tables
        /// it queries are not in the stand-in database) print through Visualizador with each production and the
        /// article's total.</summary>
        [Fact]
        public void VisualizadorImprimeElVerificadorDeMovimientosDeProduccionUnitaria()
        {
            var contexto = new Contexto();
            var controlador = new ReportesController();
            // The context wraps the HttpContextBase above with empty route data, so the
            // controller's Session is that Sesion.
            controlador.ControllerContext = new ControllerContext(contexto, new RouteData(), controlador);
            // parametrosSL as the screen sends it: title, filters 1-10, zeros, title kind, grouping (3: by article), type, items...
            string[] p = "VERIFICADOR DE MOVIMIENTOS DE PRODUCCION UNITARIA|1|2|0|0|0|01/05/2024|31/05/2024|0|0|false|2|1|3|0|false".Split('|');
            contexto.Session.Add("ImpresionListObject", new List<ProduccionUnitaria> { Produccion(101, 4m, 12.5m), Produccion(102, 6m, 12.5m) });
            contexto.Session.Add("ImpresionParametros", new ParametrosReporteDTO
            {
                Titulo = p[0], TipoReporte = "true", Entidad = "VerificadorMovimientosProduccionUnitaria", Hql = "",
                IsTotalesDetalles = p[12] == "1" ? "true" : "false", NombrePantalla = "VERIFICADOR DE MOVIMIENTOS DE PRODUCCION UNITARIA",
                NumeroCeros = p[11], Seleccion = p[11] + "|" + p[12] + "|" + p[13] + "|" + p[14] + "|" + p[15], Reporte = p[0],
                ExtraParams = p[11] + "|" + p[12] + "|" + p[13] + "|" + p[14] + "|" + p[15] + "|",
            });

            var vista = Assert.IsType<ViewResult>(controlador.Visualizador());

            // The error text is the assert's message, so a failing print says why.
            Assert.False((bool)vista.ViewData["HasError"], vista.ViewData["Error"] as string);
            var reporte = Assert.IsAssignableFrom<ActiveReport>(vista.ViewData["Report"]);
            var pdf = new MemoryStream();
            new PdfExport().Export(reporte.Document, pdf);
            var textos = string.Join("\n", TextoPdf.Textos(pdf.ToArray()));
            Assert.Contains("VERIFICADOR DE MOVIMIENTOS DE PRODUCCION UNITARIA", textos);
            Assert.Contains("CONCRETO 250", textos);
            Assert.Contains("101", textos);
            Assert.Contains("102", textos);
            Assert.Contains("Totales por Articulo:", textos);
            // 10 is the quantities 4 + 6 together; 75 is 6 × 12.5, the second production's cost
            // amount.
            Assert.Contains(10m.ToString("#,##0.00"), textos);
            Assert.Contains(75m.ToString("#,##0.00"), textos);
        }

        /// <summary>The payables balances by days overdue (CuentasPorPagarController.3's SaldosConVencimientos) share their key and
        /// Reporte with the column balances; their rows (SaldoVencidoDias) print as rptSaldosCXPColDiasPagos.</summary>
        [Fact]
        public void VisualizadorImprimeLosSaldosPorPagarPorDiasDeVencimiento()
        {
            var contexto = new Contexto();
            var controlador = new ReportesController();
            controlador.ControllerContext = new ControllerContext(contexto, new RouteData(), controlador);
            // A single row, overdue 12 days, whose Vencido and general amounts are both 1500.
            contexto.Session.Add("ImpresionListObject", new List<SaldoVencidoDias>
            {
                new SaldoVencidoDias { Clave = 7, Nombre = "PROVEEDOR VENCIDO", SucClave = 1, FacturaProveedor = "F-88", Referencia = "R1",
                    DiasVencidos = 12, Vencido = 1500m, general = 1500m },
            });
            contexto.Session.Add("ImpresionParametros", new ParametrosReporteDTO
            {
                Titulo = "SALDOS DE CUENTAS POR PAGAR AL 31/05/2024", TipoReporte = "true", Entidad = "MovimientoCXPDetalle",
                Reporte = "SALDOSConColumnas", Hql = "", IsTotalesDetalles = "", NombrePantalla = "", NumeroCeros = "",
            });

            var vista = Assert.IsType<ViewResult>(controlador.Visualizador());

            Assert.False((bool)vista.ViewData["HasError"], vista.ViewData["Error"] as string);
            var pdf = new MemoryStream();
            new PdfExport().Export(Assert.IsAssignableFrom<ActiveReport>(vista.ViewData["Report"]).Document, pdf);
            var textos = string.Join("\n", TextoPdf.Textos(pdf.ToArray()));
            Assert.Contains("PROVEEDOR VENCIDO", textos);
            Assert.Contains("F-88", textos);
            // The amount is searched as bare digits, so this passes only if the printed text holds
            // 1500 with no group separator inside it.
            Assert.Contains("1500", textos);
        }
    }
}
