// Report keys of purchases that no class answered (q37), printed after purchases saved by Compras/GuardarCompraSL: the
// annual purchases by buyer and category and by month and article (GuardarParametrosComprasAnualesVendedor), the monthly
// average cost (PromediosCostosMensualesArticuloCompra), the evaluations of suppliers and of supply
// (GuardarParametrosEvaluaciondeProveedoresyCompras, ...SurtidoDeComprobantesyCompras) and the articles without a cost list
// (ObtenerListasDeCostoPorProveedor, content 2).
using System;
using System.Collections.Generic;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Web.Controllers;
using VelleLio.Base.Security;
using VelleLio.Base.View;
using Xunit;

namespace SuperADMINISTRADOR.Tests.CuentasPorPagar
{
    public partial class CuentasPorPagarTests
    {
        /// <summary>A1 (10 screws at 5, 4 nuts at 25) and A2 copied from A1 (10 screws at 7), both bought by user 1;
        /// answers "year|month|dd/MM/yyyy" of their issue.</summary>
        string DosComprasDelComprador()
        {
            // Seeds the purchase catalogs, then gives the articles category 1 and unit 1, and the
            // user and the articles company 1 (and the articles branch 1), because the prints
            // below join these rows.
            CatalogosCompras();
            ArticulosConCategoriaYUnidad();
            Ejecutar("update tblUsuarios set idEmpresa = 1");
            Ejecutar("update tblArticulos set idEmpresa = 1, idSucursal = 1");
            // A1 is the helper's purchase as it comes, with buyer user 1; as the first save it
            // must answer folio '1'.
            Compra a1 = CompraDeDosArticulos();
            a1.Comprador = new UsuarioDTO { Id = 1 };
            aplicacion.Dato("compra", EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(a1)));
            Assert.Equal("{success:true, message:'1'}", Respuesta(GuardarCompra));
            // A2 has folio 2 and its own supplier invoice, FP-78, and points at A1 through branch
            // 1, series A, folio 1, so the evaluations can print it next to the purchase it was
            // copied from. Its lines are replaced by one line of 10 screws at 7.
            Compra a2 = CompraDeDosArticulos();
            a2.Folio = 2;
            a2.FacturaProveedor = "FP-78";
            a2.Comprador = new UsuarioDTO { Id = 1 };
            a2.SucursalCopia = new SucursalDTO { Id = 1 };
            a2.SerieDocumentoCopia = "A";
            a2.FolioDocumentoCopia = 1;
            a2.Detalle = new List<CompraDetalle> { Partida(1, 10, 7m) };
            aplicacion.Dato("compra", EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(a2)));
            Assert.Equal("{success:true, message:'2'}", Respuesta(GuardarCompra));
            // Reads the second purchase's year, month and issue date; SQL Server style 103 gives
            // dd/mm/yyyy. Callers split on '|': [0] is the year, [1] the month and [2] the day
            // used as a date range.
            return (string)Escalar("select concat(anio, '|', mes, '|', convert(varchar(10), fechaEmision, 103)) from tblDocumentosComprasEmitidos where folio = 2");
        }

        /// <summary>
        /// Imprimir takes a method with no arguments, so the year and the ordering come from the
        /// values the test stored under "anio" and "ordenadoDespues".
        /// </summary>
        static void ImprimirComprasAnuales()
        {
            string anio = (string)AppDomain.CurrentDomain.GetData("anio");
            // The filter text limits the print to the purchases' year, which is read back from the
            // saved document and not taken from today's date.
            Imprimir<ComprasController>(c => c.GuardarParametrosComprasAnualesVendedor(" where doc.anio = " + anio, "COMPRAS ANUALES", 1,
                (int)AppDomain.CurrentDomain.GetData("ordenadoDespues"), anio, false, false, true, "", ""));
        }

        [Fact]
        public void ComprasAnualesSeImprimenPorCompradorYCategoriaYPorProveedorYProducto()
        {
            // Total bought in the year: A1 is 10×5 + 4×25 = 150 and A2 is 10×7 = 70, so the
            // buyer's category GENERAL adds up to 220.00.
            string[] fecha = DosComprasDelComprador().Split('|');
            aplicacion.Dato("anio", fecha[0]);
            // Ordering 2 prints by buyer and category.
            aplicacion.Dato("ordenadoDespues", 2);
            string impreso = Respuesta(ImprimirComprasAnuales);
            foreach (string dato in new[] { "COMPRAS ANUALES DEL " + fecha[0], "1 ADMIN", "GENERAL", "220.00" })
                Assert.True(impreso.Contains(dato), impreso);

            // Ordering 11 prints by supplier and product: the screws add 10 + 10 = 20 pieces and
            // the nuts 4.
            aplicacion.Dato("ordenadoDespues", 11);
            impreso = Respuesta(ImprimirComprasAnuales);
            foreach (string dato in new[] { "Proveedor:", "ACEROS DEL NORTE", "Comprador:", "ADMIN", "TORNILLO", "20", "TUERCA", "4" })
                Assert.True(impreso.Contains(dato), impreso);
            // This is a purchases print, so no customer label may appear in it.
            Assert.DoesNotContain("Cliente", impreso);
        }

        static void ImprimirPromedios()
        {
            // The stored value is the helper's "year|month|date". The year is passed as an int and
            // the month as text.
            string[] fecha = ((string)AppDomain.CurrentDomain.GetData("fecha")).Split('|');
            Imprimir<ComprasController>(c => c.PromediosCostosMensualesArticuloCompra("", "COSTO PROMEDIO DE COMPRA", "1", "1", int.Parse(fecha[0]), "~~~~", "", fecha[1], " "));
        }

        [Fact]
        public void CostoPromedioDeCompraDelMesEsElDeSusCompras()
        {
            // Only the purchases' month is asked: the other months print 0.
            aplicacion.Dato("fecha", DosComprasDelComprador());
            // Screw average: (10×5 + 10×7) / 20 = 6.00. The nuts were bought only in A1, so they
            // stay at 25.00.
            string impreso = Respuesta(ImprimirPromedios);
            foreach (string dato in new[] { "COSTO PROMEDIO DE COMPRA DEL", "TORNILLO", "6.00", "TUERCA", "25.00", "0.00" })
                Assert.True(impreso.Contains(dato), impreso);
        }

        static void ImprimirEvaluacion()
        {
            // The third piece is the issue date in dd/MM/yyyy. It is both the start and the end,
            // so the range covers only the purchases' day.
            string dia = ((string)AppDomain.CurrentDomain.GetData("fecha")).Split('|')[2];
            // The stored "evaluacion" value picks the print. Any value other than "proveedores"
            // gives the supply evaluation.
            if ((string)AppDomain.CurrentDomain.GetData("evaluacion") == "proveedores")
            {
                // The screen's 12 values: title, dates, "1", ordering, filters' text, range, excluded, kinds 1, 2 and 3, with or without later documents.
                string[] p = { "EVALUACION DE PROVEEDORES Y COMPRAS", dia, dia, "1", "1", "", " DEL " + dia, "", "1", "1", "", "1" };
                Imprimir<ComprasController>(c => c.GuardarParametrosEvaluaciondeProveedoresyCompras(string.Join("|", p)));
            }
            else
            {
                // The supply screen sends the same first eight values as the supplier evaluation
                // plus one empty value, without the kinds and the later-documents flag.
                string[] p = { "EVALUACION DE SURTIDO", dia, dia, "1", "1", "", " DEL " + dia, "", "" };
                Imprimir<ComprasController>(c => c.GuardarParametrosEvaluaciondeSurtidoDeComprobantesyCompras(string.Join("|", p)));
            }
        }

        [Fact]
        public void EvaluacionesDeProveedoresYDeSurtidoImprimenLaCompraConLaCopiadaDeElla()
        {
            aplicacion.Dato("fecha", DosComprasDelComprador());
            aplicacion.Dato("evaluacion", "proveedores");
            // "A     1" and "A     2" are series and folio as the print pads them. Both must
            // appear, because A2 was saved as a copy of A1.
            string impreso = Respuesta(ImprimirEvaluacion);
            foreach (string dato in new[] { "EVALUACION DE PROVEEDORES Y COMPRAS", "ACEROS DEL NORTE", "FACTURA DE", "A     1", "A     2" })
                Assert.True(impreso.Contains(dato), impreso);

            // The same stored date is reused; only the print choice changes.
            aplicacion.Dato("evaluacion", "surtido");
            impreso = Respuesta(ImprimirEvaluacion);
            foreach (string dato in new[] { "EVALUACION DE SURTIDO", "ACEROS DEL NORTE", "A     1", "A     2" })
                Assert.True(impreso.Contains(dato), impreso);
        }

        /// <summary>
        /// Differs from ImprimirListaDeCosto only in the title and in the sixth value, which is 2
        /// instead of 1.
        /// </summary>
        static void ImprimirArticulosSinListaDeCosto()
        {
            // Content 2 (articles not in any cost list), ordered by article key.
            string[] p = { "ARTICULOS SIN LISTA DE COSTO ", "pl.clave asc, mdlc.clavelistaDeCosto asc, a.Clave asc", "ninguno", "False", "", "2", "0", "", "", "", "", "", "0" };
            Imprimir<ComprasController>(c => c.ObtenerListasDeCostoPorProveedor(string.Join("|", p)));
        }

        [Fact]
        public void ArticulosSinListaDeCostoSonLosQueNingunaListaTiene()
        {
            CatalogosCompras();
            Ejecutar("update tblUsuarios set idEmpresa = 1");
            ArticulosConCategoriaYUnidad();
            Ejecutar("update tblArticulos set idEmpresa = 1, idSucursal = 1");
            // Only the screw (article 1) gets a cost, 5, in the list, so the nut is the only
            // article left without one.
            aplicacion.Dato("lista", JsonManager.ConvertObjectToJSON(new List<MantenimientoDetalleDeListaDeCosto> { CostoDe(1, 5m) }));
            Assert.Equal("{success:true, message:''}", Respuesta(GuardarListaDeCosto));

            // The print must list the nut's line (T2, TUERCA) with its article count, and must
            // leave out the screw.
            string impreso = Respuesta(ImprimirArticulosSinListaDeCosto);
            foreach (string dato in new[] { "ARTICULOS SIN LISTA DE COSTO", "T2", "TUERCA", "Artículos:" })
                Assert.True(impreso.Contains(dato), impreso);
            Assert.DoesNotContain("TORNILLO", impreso);
        }

        static void ImprimirUtilidadFacturasPagadas()
        {
            // The screen's values: March 2024, no filter (" and 1=1 "), not by branch, not in detail, at the inventory's cost.
            Imprimir<ComprasController>(c => c.ReporteUtilidadFacturasPagadas("20240301", "20240331", " and 1=1 ", "DEL 01/03/2024 AL 31/03/2024",
                "UTILIDAD DE FACTURAS PAGADAS", false, false, "", "", false));
        }

        [Fact]
        public void UtilidadDeFacturasPagadasImprimeLaPagadaDelTodoConSuCosto()
        {
            // Receivables' rows (the sales invoice and its stock exit, the customer's charges and payments) by SQL: they are
            // other modules' saves. Invoice A1 (2 pieces, subtotal 100, total 116) paid in full; A2 (116) paid 50.
            Ejecutar("insert into tblClientes (clave, nombre) values (1, 'CLIENTE UNO SA')");
            // Inserted in this order so that the charge and payment rows below can refer to them
            // as concepts 1 and 2.
            Ejecutar("insert into tblConceptosCargosAbonosCuentasPorCobrar (clave, nombre) values (1, 'FACTURA')");
            Ejecutar("insert into tblConceptosCargosAbonosCuentasPorCobrar (clave, nombre) values (101, 'PAGO')");
            // For each folio, one loop pass writes a sales document, its line (2 screws at 50,
            // subtotal 100, sale cost 60), a receivables movement keyed by the folio and a charge
            // of 116. The folio also serves as the document's and the movement's id.
            foreach (int folio in new[] { 1, 2 })
            {
                Ejecutar("insert into tblDocumentosVentasEmitidos (idEmpresa, idSucursal, idDocumentoVenta, serie, folio, fechaEmision, totalComprobante, totalSubtotalSinFormula, utilidad) values (1, 1, 1, 'A', " + folio + ", '20240305', 116, 100, 40)");
                Ejecutar("insert into tblDocumentosVentasEmitidosDetalle (idDocumentoVentaEmitido, idArticulo, codigoBarra, descripcion, cantidad1, precioBase, subtotal, costoVenta) values (" + folio + ", 1, 'T1', 'TORNILLO', 2, 50, 100, 60)");
                Ejecutar("insert into tblMovimientosCXC (idEmpresa, idSucursal, clave, fecha) values (1, 1, " + folio + ", '20240305')");
                Ejecutar("insert into tblMovimientosCXCDetalle (idMovimientoCXC, idCliente, idConceptoCargoAbonoCXC, cargoAbono, docuSerie, docuNumero, importeCargo, importeAbono, idVenta) values (" + folio + ", 1, 1, 'C', 'A', " + folio + ", 116, 0, " + folio + ")");
            }
            // Movements 3 and 4 (folio + 2), dated 20/03/2024, each hold a payment P-folio against
            // A-folio. A1 gets 116 and is settled; A2 gets 50 and still owes 66.
            foreach (int folio in new[] { 1, 2 })
            {
                Ejecutar("insert into tblMovimientosCXC (idEmpresa, idSucursal, clave, fecha) values (1, 1, " + (folio + 2) + ", '20240320')");
                Ejecutar("insert into tblMovimientosCXCDetalle (idMovimientoCXC, idCliente, idConceptoCargoAbonoCXC, cargoAbono, docuSerie, docuNumero, docuAfectaSerie, docuAfectaNumero, importeCargo, importeAbono, idVenta) values (" + (folio + 2) + ", 1, 2, 'A', 'P', " + folio + ", 'A', " + folio + ", 0, " + (folio == 1 ? 116 : 50) + ", " + folio + ")");
            }
            // The screws' exit for A1 at a cost of 30 each.
            Ejecutar("insert into tblMovimientosInventarios (idEmpresa, idSucursal, fecha) values (1, 1, '20240305')");
            Ejecutar("insert into tblMovimientosInventariosDetalle (idMovimiento, idArticuloServicio, idComprobanteVentaDetalle) values (1, 1, 1)");
            Ejecutar("insert into tblArticuloCosteo (idEmpresa, idSucursal, idCuentaInventario, idArticuloServicio, idMovimientoInventarioDetalle, cantidadCargo, cantidadAbono, costo, costoFinal, fecha) values (1, 1, 1, 1, 1, 0, 2, 30, 30, '20240305')");

            string impreso = Respuesta(ImprimirUtilidadFacturasPagadas);
            // Expected values: the payment day 20/03/2024, 15 days from the 5 March issue, the
            // subtotal 100.00, the cost 2×30 = 60.00 and the profit 100 − 60 = 40.00.
            foreach (string dato in new[] { "UTILIDAD DE FACTURAS PAGADAS DEL 01/03/2024", "CLIENTE UNO SA", "A1", "20/03/2024", "15", "100.00", "60.00", "40.00" })
                Assert.True(impreso.Contains(dato), impreso);
            // A2 is only partly paid, so it must not be printed.
            Assert.DoesNotContain("A2", impreso);
        }

        static void ImprimirComparativoAnual()
        {
            int anio = int.Parse((string)AppDomain.CurrentDomain.GetData("anio"));
            // The month list covers all twelve months, and the year is compared with anio − 1. The
            // ordering comes from the value stored under "ordenado".
            Imprimir<ComprasController>(c => c.GuardarParametrosComprasAnualesAcumuladas(" doc.mes in (1,2,3,4,5,6,7,8,9,10,11,12)", "COMPRAS ACUMULADAS", anio, anio - 1, (int)AppDomain.CurrentDomain.GetData("ordenado"), "", ""));
        }

        [Fact]
        public void ComprasAcumuladasSeComparanConElAnioAnteriorPorMesYPorCategoria()
        {
            // The screen always sends its months (all when none is given). The print is in thousands: 220 is 0.22.
            string[] fecha = DosComprasDelComprador().Split('|');
            aplicacion.Dato("anio", fecha[0]);
            // Ordering 1 compares month by month.
            aplicacion.Dato("ordenado", 1);
            string impreso = Respuesta(ImprimirComparativoAnual);
            foreach (string dato in new[] { "COMPRAS ACUMULADAS DEL " + fecha[0], "0.22" })
                Assert.True(impreso.Contains(dato), impreso);
            // Ordering 2 compares by category, so GENERAL must appear with the same 0.22.
            aplicacion.Dato("ordenado", 2);
            impreso = Respuesta(ImprimirComparativoAnual);
            foreach (string dato in new[] { "COMPRAS ACUMULADAS DEL " + fecha[0], "GENERAL", "0.22" })
                Assert.True(impreso.Contains(dato), impreso);
        }
    }
}
