// #27 (w27): a purchase kind saved by its screen (015 Compras/TiposComprobantesCompras, the generic save) keeps its
// inventory concept, so a purchase of that kind enters its articles' stock.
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
        static void GrabarTipoDeCompra()
        {
            EnPeticion<ConfigController>(c => c.GrabarEntidad(EncryptionHelper.Base64Encode((string)AppDomain.CurrentDomain.GetData("tipo")), "TipoComprobanteCompra"));
        }

        [Fact]
        public void TipoDeCompraGuardadoPorSuPantallaGuardaSuConceptoYLaCompraEntraAlInventario()
        {
            CatalogosCompras();
            Ejecutar("delete from tblDocumentosCompras");
            var tipo = new TipoComprobanteCompra { Clave = 1, Nombre = "FACTURA DE COMPRA", Tipo = new ComprobanteTipoCompra { Id = 7 }, CuentaInventario = new CuentaInventario { Id = 1 },
                ConceptoInventario = new ConceptoEntradaSalida { Id = 1 }, CXP = new CuentaDeCuentaPorPagar { Id = 1 }, ConceptoCXP = new ConceptoCargoAbonoCuentaPorPagar { Id = 2 },
                TipoPoliza = new TipoPoliza { Id = 1 }, InformacionGenerica = new InformacionGenerica() };
            aplicacion.Dato("tipo", JsonManager.ConvertObjectToJSON(tipo));
            Assert.StartsWith("true|", Respuesta(GrabarTipoDeCompra));
            Assert.Equal("1", Escalar("select idConceptoInventario from tblDocumentosCompras").ToString());

            Ejecutar("update tblSeriesFoliosDocumentosCompras set idTipoDocto = (select id from tblDocumentosCompras)");
            Compra compra = CompraDeDosArticulos();
            compra.TipoComprobanteCompra.Id = Convert.ToInt32(Escalar("select id from tblDocumentosCompras"));
            aplicacion.Dato("compra", EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(compra)));
            Assert.Equal("{success:true, message:'1'}", Respuesta(GuardarCompra));
            Assert.Equal("1:10.000000|2:4.000000", Consultar("select idArticuloServicio, cantidadCompra from tblMovimientosInventariosDetalle where cargoAbono = 'C' order by idArticuloServicio"));
        }
    }
}
