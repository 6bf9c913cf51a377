// Report keys of issue 28 (q36) whose rows the program cannot reach here, printed behind the action through
// Reportes/Visualizador with the rows and parameters the action stores:
// - DispersiondeProducciones (015 PolizaEspecialVentaDispersionPorProduccion: Ventas/ObtenerProduccionParaCalculodeProporcion):
//   the shares are saved behind the licence check before they print (InventariosClavesReportesTests stops there);
// - UtilidadGrafica (015 PopupGraficasUtilidad: Inventarios/GuardarParametrosGraficaUtilidad): its rows are costed sales
//   of concepts 101, 40 and 102 tied to invoice lines with a seller, of articles with a line; it goes through the action
//   with an invoice of VentasDocumentosTests, costed when it is saved;
// - ReCosteoProduccionesMes (015 RecosteoMensualContabledelaProduccion: Produccion/CalcularCostosContableyOperacionaldeProduccion):
//   its rows are the costed productions (concept 66) with the accounting balances of their production accounts; it goes
//   through the action, on a company database of its own.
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

        /// <summary>Today's invoice of VentasDocumentosTests (2 TORNILLO and 1 TUERCA at 100, seller 1), its exit of concept
        /// 101 costed at its save from an entry of 10 TORNILLO at 5: the profit per category is 190 and 100.</summary>
        [Fact]
        public void LaGraficaDeUtilidadImprimeLaUtilidadDeCadaCategoriaYSuParte()
        {
            using (var ventas = new Ventas.VentasDocumentosTests(new SuperADMINISTRADOR.Tests.SqlServer.StandInServer()))
            {
                // The company's setup (its screens, here by SQL): the invoice's exit concept is 101, the account costs by
                // average, the articles have a line and a category.
                ventas.Ejecutar("update tblConceptoEntradaSalida set clave = 101 where clave = 51");
                ventas.Ejecutar("insert into tblConceptoEntradaSalida (clave, nombre) values (1, 'COMPRAS')");
                ventas.Ejecutar("update tblCuentasInventario set tipoCostoVenta = 1");
                ventas.Ejecutar("insert into tblNiveles (clave, nombre, numeroNivel, lineaImpresion) values (3, 'GENERAL', 1, '0301'); insert into tblLineas (idNivel, lineaNivel1) select id, 3 from tblNiveles where clave = 3");
                ventas.Ejecutar("insert into tblCategoriasArticulos (clave, nombre) values (1, 'FERRETERIA')");
                ventas.Ejecutar("insert into tblCategoriasArticulos (clave, nombre) values (2, 'TUERCAS')");
                ventas.Ejecutar("update tblArticulos set idLinea = (select id from tblNiveles where clave = 3), idCategoria = id");
                // TUERCA has no stock: it is sold without (the article's flag).
                ventas.Ejecutar("update tblArticulos set salidasSinExistencia = 1 where clave = 'T2'");
                string hoy = System.DateTime.Today.ToString("dd/MM/yyyy");
                // 10 TORNILLO at 5 in, by concept 1 COMPRAS (id 2), as the capture screen saves an entry.
                string entrada = ventas.Llamar("Inventarios/SaveMovimientoInventarioSL", new Dictionary<string, object> { { "id", 0 }, { "idEmpresa", 1 }, { "idSucursal", 1 },
                    { "idTipoPoliza", 1 }, { "polizaNumero", 1 }, { "fecha", System.DateTime.Today.ToString("yyyy-MM-dd") }, { "hora", "08:00" }, { "observaciones", "" },
                    { "detalleMovimientoInventario", "1|1|2" + Inventarios.InventariosTests.Linea(1, 1, 10, 5).Substring(5) },
                    { "TipoMovimientoManual", true }, { "idSucursalContable", 0 }, { "idMoneda", 1 }, { "tipodeCambio", "1" } });
                Assert.True(entrada.StartsWith("{success:true"), entrada);
                var factura = Ventas.VentasDocumentosTests.Factura(1, 1);
                factura["vendedor"] = 1;
                Assert.StartsWith("{success:true", ventas.Llamar("GuardarVentaMovil", factura));

                string textos = ventas.Llamar("Inventarios/GuardarParametrosGraficaUtilidad", new Dictionary<string, object> { { "sql", "1,1,,,,,," }, { "agrupado", 1 }, { "tipoGrafica", 1 },
                    { "rangoFecha", "DEL " + hoy + " AL " + hoy }, { "titulo", "UTILIDAD" }, { "fechaInicio", hoy }, { "fechaFin", hoy } }, true);
                Assert.Contains("UTILIDAD POR CATEGORÍA", textos);
                Assert.Contains("FERRETERIA\n190.00\n65.52", textos);
                Assert.Contains("TUERCAS\n100.00\n34.48", textos);
                Assert.Contains("290.00", textos);
                Assert.DoesNotContain("-", textos);
            }
        }

        /// <summary>May 2025: a production (concept 66) of 500 RC1 at 20, whose article books its indirect costs to account
        /// 5101, which holds 12,000 in the month.</summary>
        [Fact]
        public void ElRecosteoDeProduccionesImprimeCadaProductoYLaDiferenciaConContabilidad()
        {
            using (var empresa = new Inventarios.EmpresaInventarios())
            {
                empresa.Ejecutar("insert into tblArticulos (clave, nombre, idEmpresa, idSucursal, idUnidadMedidaUno, idCategoria, utilizaGastosIndirectosContabilizados, cuentaContableProduccion, codigoArticuloParaGastosIndirectos) values ('RC1', 'CONCRETO 250', 1, 1, 1, 1, 1, '5101', 'GI1')",
                                 "insert into tblConceptoEntradaSalida (clave, nombre) values (66, 'PRODUCCION')",
                                 "insert into tblMovimientosInventariosDetalle (idConceptoEntradaSalida, idCuentaInventario, idArticuloServicio, fecha) select c.id, 1, a.id, '20250510' from tblConceptoEntradaSalida c, tblArticulos a where c.clave = 66 and a.clave = 'RC1'",
                                 "insert into tblArticuloCosteo (idMovimientoInventarioDetalle, idEmpresa, idSucursal, cantidadCargo, costo) select max(id), 1, 1, 500, 20 from tblMovimientosInventariosDetalle",
                                 "insert into tblNiveles (clave, nombre, numeroNivel, lineaImpresion) values (5101, 'GASTOS DE PRODUCCION', 1, '5101')",
                                 "insert into tblCuentasContables (idEmpresa, idNivel) select 1, id from tblNiveles where clave = 5101",
                                 "insert into tblCapturasPoliza (clave, idEmpresa, idSucursal, fecha, estado, mes) values (1, 1, 1, '20250520', 1, 5)",
                                 "insert into tblCapturasPolizaDetalle (idCapturaPoliza, idCuentaContable, importeCargo) select max(p.id), max(c.id), 12000 from tblCapturasPoliza p, tblCuentasContables c");
                string textos = empresa.Imprimir("Produccion", "CalcularCostosContableyOperacionaldeProduccion", 1, 1, "", "20250501", "20250531", 0m, "", false, false, false, "");
                Assert.Contains("RC1\nCONCRETO 250\n500.00\n10,000.00\n20.00", textos);
                Assert.Contains("SOLO CALCULO", textos);
                Assert.Contains("12,000.00", textos);
                Assert.Contains("2,000.00", textos);
            }
        }
    }
}
