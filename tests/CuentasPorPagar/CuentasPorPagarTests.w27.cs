// #27: a purchase kind saved by its screen (015 Compras/TiposComprobantesCompras, the generic save) keeps its
// inventory concept, so a purchase of that kind enters its articles' stock; a purchase cancelled on the day it was
// saved leaves the supplier's balance; a supplier saved by its screen keeps its report-totals group, which the payables
// balances read; the payables entry screen is proposed its number from the last entry of the kind.
using System;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Web.Controllers;
using VelleLio.Base.Security;
using VelleLio.Base.View;
using Xunit;

namespace SuperADMINISTRADOR.Tests.CuentasPorPagar
{
    public partial class CuentasPorPagarTests
    {
        /// <summary>
        /// Reads the JSON the test stored plain under "tipo" back from the current AppDomain's
        /// data, Base64-encodes it and hands it to ConfigController.GrabarEntidad as entity
        /// "TipoComprobanteCompra".
        /// </summary>
        static void GrabarTipoDeCompra()
        {
            EnPeticion<ConfigController>(c => c.GrabarEntidad(EncryptionHelper.Base64Encode((string)AppDomain.CurrentDomain.GetData("tipo")), "TipoComprobanteCompra"));
        }

        [Fact]
        public void TipoDeCompraGuardadoPorSuPantallaGuardaSuConceptoYLaCompraEntraAlInventario()
        {
            CatalogosCompras();
            // Empties the kinds table so the kind saved below is its only row; the scalar reads
            // and the subquery that follow each expect exactly one row.
            Ejecutar("delete from tblDocumentosCompras");
            // ConceptoInventario Id 1 is the concept the save must keep, and it is checked right
            // after the save.
            var tipo = new TipoComprobanteCompra { Clave = 1, Nombre = "FACTURA DE COMPRA", Tipo = new ComprobanteTipoCompra { Id = 7 }, CuentaInventario = new CuentaInventario { Id = 1 },
                ConceptoInventario = new ConceptoEntradaSalida { Id = 1 }, CXP = new CuentaDeCuentaPorPagar { Id = 1 }, ConceptoCXP = new ConceptoCargoAbonoCuentaPorPagar { Id = 2 },
                TipoPoliza = new TipoPoliza { Id = 1 }, InformacionGenerica = new InformacionGenerica() };
            aplicacion.Dato("tipo", JsonManager.ConvertObjectToJSON(tipo));
            Assert.StartsWith("true|", Respuesta(GrabarTipoDeCompra));
            Assert.Equal("1", Escalar("select idConceptoInventario from tblDocumentosCompras").ToString());

            // Points every purchase series at the saved kind; the subquery yields that kind's id
            // only because the table now holds one row.
            Ejecutar("update tblSeriesFoliosDocumentosCompras set idTipoDocto = (select id from tblDocumentosCompras)");
            Compra compra = CompraDeDosArticulos();
            // The purchase uses the id the save gave the kind, read back from the table rather
            // than assumed.
            compra.TipoComprobanteCompra.Id = Convert.ToInt32(Escalar("select id from tblDocumentosCompras"));
            // Unlike the kind, the purchase is stored already Base64-encoded.
            aplicacion.Dato("compra", EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(compra)));
            Assert.Equal("{success:true, message:'1'}", Respuesta(GuardarCompra));
            // Reads only the charge ('C') rows of the inventory detail; "1:10.000000|2:4.000000"
            // means article 1 entered 10 units and article 2 entered 4.
            Assert.Equal("1:10.000000|2:4.000000", Consultar("select idArticuloServicio, cantidadCompra from tblMovimientosInventariosDetalle where cargoAbono = 'C' order by idArticuloServicio"));
        }

        static void CancelarSegundaCompraElMismoDia()
        {
            // Cancels the purchase with id 2, for company 1 and branch 1, on the same date both
            // purchases carry.
            EnPeticion<ComprasController>(c => c.CancelarCompra(2, "15/03/2024", idEmpresa: 1, idSucursal: 1));
        }

        [Fact]
        public void CompraCanceladaElDiaQueSeGuardoSaleDelSaldoDelProveedor()
        {
            // Two purchases of 174 on 15/03/2024 go into that day's payables entry; the second is cancelled the same day.
            CatalogosCompras();
            aplicacion.Dato("compra", EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(CompraDeDosArticulos())));
            Assert.Equal("{success:true, message:'1'}", Respuesta(GuardarCompra));
            Compra segunda = CompraDeDosArticulos();
            // Folio 2 and supplier invoice FP-78 keep the second purchase apart from the first,
            // which the check below expects as FP-77.
            segunda.Folio = 2;
            segunda.FacturaProveedor = "FP-78";
            aplicacion.Dato("compra", EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(segunda)));
            Assert.Equal("{success:true, message:'2'}", Respuesta(GuardarCompra));

            Assert.Equal("{success:true, message:''}", Respuesta(CancelarSegundaCompraElMismoDia));
            // Style 103 formats the cancellation date as dd/mm/yyyy; the first purchase's row has
            // none, so its column comes out empty.
            Assert.Equal("FP-77:|FP-78:15/03/2024", Consultar("select facturaProveedor, convert(varchar, fechaCancelacion, 103) from tblMovimientosCXPDetalle where idCompra in (1, 2) order by idCompra"));
            // 174 + 174 saved, minus the cancelled 174, leaves a supplier balance of 174.
            Assert.Equal("{success:true, message:'174.000000'}", Respuesta(SaldoProveedor));
        }

        static void GrabarProveedor()
        {
            // Same pattern as the kind's save: the plain JSON under "proveedor" is encoded here
            // and saved as entity "Proveedor".
            EnPeticion<ConfigController>(c => c.GrabarEntidad(EncryptionHelper.Base64Encode((string)AppDomain.CurrentDomain.GetData("proveedor")), "Proveedor"));
        }

        [Fact]
        public void ProveedorGuardadoPorSuPantallaGuardaSuGrupoDeTotales()
        {
            // Creates the report-totals group that the supplier's TotalReporte Id 1 refers to.
            Ejecutar("insert into tblTotalesReportes (clave, nombre) values (1, 'GENERAL')");
            var proveedor = new Proveedor { Clave = 8, Nombre = "TORNILLOS DEL SUR", Empresa = new EmpresaDTO { Id = 1 }, Sucursal = new SucursalDTO { Id = 1 },
                TotalReporte = new TotalReporte { Id = 1 }, InformacionGenerica = new InformacionGenerica() };
            aplicacion.Dato("proveedor", JsonManager.ConvertObjectToJSON(proveedor));
            Assert.StartsWith("true|", Respuesta(GrabarProveedor));
            // "8:1" means the saved supplier with clave 8 kept idTotalReporte 1.
            Assert.Equal("8:1", Consultar("select clave, idTotalReporte from tblProveedores where clave = 8"));
        }

        static void NumeroDelMovimiento()
        {
            // Asks for the number on the same date the entry below is saved with.
            EnPeticion<CuentasPorPagarController>(c => c.BuscarNumeroPorTipoPoliza(1, 1, 1, "15/03/2024"));
        }

        [Fact]
        public void NumeroDeMovimientoNuevoEsElUltimoDelTipoQueLaPantallaLeeComoMovimiento()
        {
            // The screen (015 MovimientoCXP) reads the answer as a MovimientoCXP and proposes its Clave plus one.
            Ejecutar("update tblTiposPolizas set iniciaNumeraciones = 1"); // numbered by month, as the kinds' screen sets it
            // This is the only saved entry of the kind and it has Clave 1, so it is the last one
            // the lookup can return.
            var movimiento = new MovimientoCXP { Empresa = new EmpresaDTO { Id = 1 }, Sucursal = new SucursalDTO { Id = 1 }, TipoPoliza = new TipoPoliza { Id = 1 }, Clave = 1,
                Fecha = new DateTime(2024, 3, 15), MovimientosCXPDetalles = new System.Collections.Generic.List<MovimientoCXPDetalle> { Renglon(2, 1160m, 10) } };
            aplicacion.Dato("movimiento", EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(movimiento)));
            Assert.StartsWith("{success:true", Respuesta(GuardarMovimiento));
            string respuesta = Respuesta(NumeroDelMovimiento);
            // Takes the text after "message:'" (9 characters long, hence + 9), drops the closing
            // characters and decodes the rest as a MovimientoCXP.
            var ultimo = (MovimientoCXP)JsonManager.ConvertJsonToObject(typeof(MovimientoCXP), respuesta.Substring(respuesta.IndexOf("message:'") + 9).TrimEnd('}', '\''));
            // Id is cast to long because Assert.Equal compares the boxed elements with Equals, so
            // an int 0 would not equal 0L; the answer carries Clave 1 and no id.
            Assert.Equal(new object[] { 0L, 1 }, new object[] { (long)ultimo.Id, ultimo.Clave });
        }
    }
}
