// #27: the purchase series screen (015 Ventas/SeriesFoliosComprobantesView) saves a series through config/GrabarEntidad.
using System;
using System.Collections.Generic;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Web.Controllers;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core;
using Xunit;

namespace SuperADMINISTRADOR.Tests.CuentasPorPagar
{
    public partial class CuentasPorPagarTests
    {
        static void GrabarSerieCompra()
        {
            // Encodes the plain JSON stored under "serie" and saves it through the generic save as
            // entity "SerieFolioComprobanteCompra".
            EnPeticion<ConfigController>(c => c.GrabarEntidad(VelleLio.Base.Security.EncryptionHelper.Base64Encode((string)Dato("serie")), "SerieFolioComprobanteCompra"));
        }

        static void SeriesDeCompras()
        {
            // Loads the purchase series list the screen offers, with all four arguments 1.
            EnPeticion<ComprasController>(c => c.CargarSeriesPorPerfil(1, 1, 1, 1));
        }

        /// <summary>A new series gets its folio range 1 to 9999999999 (a bigint beyond int), which the stand-in sends to
        /// PostgreSQL as a bigint.</summary>
        [Fact]
        public void SerieDeComprasGuardadaPorSuPantallaSeLee()
        {
            CatalogosCompras();
            // A new series: UltimoFolio 0, and the kind, company, branch and inventory account all
            // point at id 1.
            var serie = new SerieFolioComprobanteCompra
            {
                Clave = 2, Empresa = new EmpresaDTO { Id = 1 }, Sucursal = new SucursalDTO { Id = 1 }, TipoComprobante = new TipoComprobanteCompra { Id = 1 },
                Serie = "G", Nombre = "GASTOS", UltimoFolio = 0, NumeroRegistrosPagina = 10, FormatoImpresion = "FORMATO 1",
                CuentaSAInventario = new CuentaInventario { Id = 1 },
                InformacionGenerica = new InformacionGenerica { Alta = new DateTime(2026, 12, 16), CodigoPersona = new UsuarioDTO { Id = 1 } },
            };
            aplicacion.Dato("serie", JsonManager.ConvertObjectToJSON(serie));
            string respuesta = Respuesta(GrabarSerieCompra);
            // The answer doubles as the failure message, so a failed save shows what the server
            // said.
            Assert.True(respuesta.StartsWith("true|"), respuesta);
            // Joins the series with clave 2 to its folio rows; "1:9999999999" is the range from 1
            // to 9999999999 created with it.
            Assert.Equal("1:9999999999", Consultar("select f.folioDesde, f.folioHasta from tblSeriesFoliosDocumentosCompras s join tblFoliosCompras f on f.idSerieFolioComprobanteCompra = s.id where s.clave = 2"));
            string series = Respuesta(SeriesDeCompras);
            // ClaveNombre joins the series letter and its name with a space, so "G" and "GASTOS"
            // give "G GASTOS".
            Assert.True(series.Contains("\"ClaveNombre\":\"G GASTOS\""), series);
        }
    }
}
