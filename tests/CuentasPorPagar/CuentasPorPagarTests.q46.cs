// q46: entities a client call reaches that had no mapping: the price history that Compras/ModificarListas writes when the
// price list maintenance carries its changes to other lists (HistoricoPrecios), and the branch's default values for new
// suppliers (PredefinidoProveedor, 015 PopupPredefinidoProveedor).
using System.Collections.Generic;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Web.Controllers;
using VelleLio.Base.View;
using Xunit;

namespace SuperADMINISTRADOR.Tests.CuentasPorPagar
{
    public partial class CuentasPorPagarTests
    {
        static void ModificarOtrasListas()
        {
            // The popup's choice (list MAYOREO, +10 % on the price) and the maintenance grid's lines as ObtenerCadenaDetalle sends them.
            var listas = new List<ListaPrecioModificar> { new ListaPrecioModificar { ListaPrecio = new ListaDePrecio { Id = 2 }, PorcPesos = "2", PrecioCosto = "1", ImportePorc = "10" } };
            // The grid lines come from the JSON stored under "lista". The chosen lists travel as
            // JSON too, and the answer is read through Respuesta.
            EnPeticion<ComprasController>(c => c.ModificarListas(JsonManager.ConvertObjectToJSON(listas), (string)System.AppDomain.CurrentDomain.GetData("lista")));
        }

        [Fact]
        public void CambioDePreciosLlevadoAOtraListaGuardaSusPreciosYSuHistoria()
        {
            CatalogosCompras();
            // The grid edits PUBLICO; MAYOREO is the target, which ListaPrecioModificar names as
            // Id 2.
            Ejecutar("insert into tblListaDePrecios (clave, nombre) values (1, 'PUBLICO')");
            Ejecutar("insert into tblListaDePrecios (clave, nombre) values (2, 'MAYOREO')");
            // MAYOREO already has the screw (its line is updated); the nut is new there.
            Ejecutar("insert into tblMantenimientoDetalleDeListaDePrecio (idListaDePrecio, idEmpresa, idSucursal, idArticulo, costo, precio) values (2, 1, 1, 1, 5, 7)");
            // Grid prices: screw 8, nut 40.
            aplicacion.Dato("lista", JsonManager.ConvertObjectToJSON(new List<MantenimientoDetalleDeListaDePrecio> { PrecioDe(1, 5m, 8m), PrecioDe(2, 25m, 40m) }));
            Assert.Equal("{success:true, message:'Listo'}", Respuesta(ModificarOtrasListas));
            // +10% on the price: 8 → 8.80 and 40 → 44.00, stored with six decimals. MAYOREO's
            // existing screw row is updated, and a nut row is added.
            Assert.Equal("1:8.800000|2:44.000000", Consultar("select idArticulo, precio from tblMantenimientoDetalleDeListaDePrecio where idListaDePrecio = 2 order by idArticulo"));
            // Each changed price also leaves a history row for list 2 marked 'Manual', with the
            // new price.
            Assert.Equal("1:8.800000|2:44.000000", Consultar("select idArticulo, precio from tblHistoricosPrecios where idListaPrecio = 2 and tipoMod = 'Manual' order by idArticulo"));
            // Both history rows point at a list line and carry user 1.
            Assert.Equal("2:1", Consultar("select count(*), min(idUsuario) from tblHistoricosPrecios where idMantenimientoDetalleDeListaDePrecio is not null"));
        }

        static void GuardarPredefinidos()
        {
            var d = System.AppDomain.CurrentDomain;
            // Id 0 creates a row for company 1, branch 1. The rest are the default values that the
            // read-back checks in this order, with the tax id last.
            EnPeticion<CuentasPorPagarController>(c => c.GuardarConfiguracionesPredefinidoProveedor((int)d.GetData("id"), 1, 1, 2, 3, 85, 1, 2, 1, 3, 1, 2, 1, 1, "XAXX010101000"));
        }

        static void LeerPredefinidos()
        {
            EnPeticion<CuentasPorPagarController>(c => c.ObtenerConfiguracionesPredefinidoProveedor(1, (int)System.AppDomain.CurrentDomain.GetData("sucursal")));
        }

        [Fact]
        public void PredefinidosDeProveedoresSeGuardanSeLeenPorSucursalYSeCambian()
        {
            aplicacion.Dato("sucursal", 1);
            // Before any save the branch has no defaults, and the read answers an empty text.
            Assert.Equal("", Respuesta(LeerPredefinidos));
            aplicacion.Dato("id", 0);
            // A successful save answers an empty text.
            Assert.Equal("", Respuesta(GuardarPredefinidos));
            // The read answers the row as JSON. The check joins the fields in the order they were
            // saved.
            var leido = (PredefinidoProveedor)JsonManager.ConvertJsonToObject(typeof(PredefinidoProveedor), Respuesta(LeerPredefinidos));
            Assert.Equal("2 3 85 1 2 1 3 1 2 1 1 XAXX010101000", string.Join(" ", leido.IdTipo, leido.TiposOpTerceros, leido.Operacion, leido.ClaseProveedor, leido.TipoProveedor,
                leido.Moneda, leido.FormaPago, leido.MetodoPago, leido.TotalReporte, leido.TipoEntregaProveedor, leido.ConductoEntrega, leido.Rfc));
            // Saved again with the id it read: the same row is changed, not a second one.
            aplicacion.Dato("id", leido.Id);
            // The answer is ignored here; the row count below shows the save changed the existing
            // row.
            Respuesta(GuardarPredefinidos);
            Assert.Equal("1:XAXX010101000", Consultar("select count(*), max(rfc) from tblPredefinidosProveedores"));
            // Another branch has none yet.
            aplicacion.Dato("sucursal", 2);
            // Defaults are kept per branch, so branch 2 still reads empty.
            Assert.Equal("", Respuesta(LeerPredefinidos));
        }

        static void GuardarSerieConPoliza()
        {
            // 015 SeriesFoliosComprobantesCompra's save: its entry template (ctrlGenerarPolizaCatalogo.Obtener) as Base64 JSON.
            var d = System.AppDomain.CurrentDomain;
            // The template asks for an entry: entry kind 1 (the COMPRAS row seeded by the test),
            // entry type 1, the stored general concept, row concept COMPRA, and one entry per day.
            var plantilla = new GenerarPolizaCatalogo { Generar = true, PolizaGenerar = new PolizaGenerar { Id = 1 }, TipoPoliza = new TipoPoliza { Id = 1 }, ConceptoGeneral = (string)d.GetData("concepto"), ConceptoRenglon = "COMPRA", PolizaDelDia = true };
            // Sent as Base64 of the JSON, as the screen sends it.
            string poliza = VelleLio.Base.Security.EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(plantilla));
            // The action's SessionPerRequestFilter opens the request's transaction; its commit flushes the template's change.
            EnPeticion<ComprasController>(c => { VelleLio.Base.Data.NHibernateHelper.Instance.BeginTransactionOn(new SessionManager().currentDataBase); return c.GuardarSeriesFoliosComprobanteCompraSL((int)d.GetData("idSerie"), 3, 1, 1, 1, "C", "COMPRAS C", 1, "[]", 0, 0, "", "", "", false, false, false, false, "", false, "", "", 1, "", "", "", "", 0, false, "", "", "", "", "",
                objGenerarPoliza: poliza); });
        }

        [Fact]
        public void SerieDeComprasGuardaSuPlantillaDePolizaYAlCambiarlaLaActualiza()
        {
            CatalogosCompras();
            Ejecutar("insert into tblPolizasGenerar (clave, nombre) values (1, 'COMPRAS')");
            Ejecutar("insert into tblEsquemasCFDs (clave, nombre) values (1, 'CFDI')");
            Ejecutar("insert into tblImpuestosVentasCompras (clave, nombre, tasa) values (1, 'IVA 16%', 16)");
            // Id 0 creates series C; a successful save answers text starting with "true|".
            aplicacion.Dato("idSerie", 0);
            aplicacion.Dato("concepto", "COMPRAS DEL @@Fecha");
            Assert.StartsWith("true|", Respuesta(GuardarSerieConPoliza));
            // Consultar answers "id:serie", so the id is the part before the colon.
            string idSerie = Consultar("select id, serie from tblSeriesFoliosDocumentosCompras where serie = 'C'").Split(':')[0];
            // The automatic entry's SQL (ServiciosGenerarPolizaCatalogo.ObtenerConfiguracionCompras) finds it through the series.
            Assert.Equal("1:COMPRAS DEL @@Fecha", Consultar("select pc.idPolizaGenerar, pc.conceptoGeneral from tblGenerarPolizaCatalogo pc inner join tblSeriesFoliosDocumentosCompras s on s.idGenerarPoliza = pc.id where s.id = " + idSerie));
            // Saving again with the series' id and a new concept must change the template it
            // already has.
            aplicacion.Dato("idSerie", int.Parse(idSerie));
            aplicacion.Dato("concepto", "COMPRAS");
            Assert.StartsWith("true|", Respuesta(GuardarSerieConPoliza));
            // One template row holding the new concept shows it was updated, not duplicated.
            Assert.Equal("1:COMPRAS", Consultar("select count(*), max(conceptoGeneral) from tblGenerarPolizaCatalogo"));
        }
    }
}
