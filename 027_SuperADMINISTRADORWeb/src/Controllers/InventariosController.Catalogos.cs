using System;
using System.Linq;
using System.Web.Mvc;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Controllers
{
    /// <summary>
    /// The inventory catalogues the screens read: accounts, their costing method, concepts, origins and destinations,
    /// the next count folio, the lines of articles, the next article key.
    /// </summary>
    public partial class InventariosController
    {
        /// <summary>The inventory accounts (015 PopupConfiguracionCostoPromedioPonderado).</summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerListaCuentasInventario()
        {
            var servicio = (IServiciosCuentaInventario)ContextRegistry.GetContext().GetObject("ServiciosCuentaInventario");
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(servicio.FindAll(), string.Empty));
        }

        /// <summary>The name of the account's costing method, as a JSON string inside message.</summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerCuentaInventarioPorId(int idCuentaInventario)
        {
            try
            {
                var servicio = (IServiciosCuentaInventario)ContextRegistry.GetContext().GetObject("ServiciosCuentaInventario");
                return new JsonDataResult("{success:true, message:'" + JsonManager.ConvertObjectToJSON(servicio.ObtenerNombreTipoCosteo(idCuentaInventario), string.Empty) + "'}");
            }
            catch (Exception ex)
            {
                return new JsonDataResult(JsonManager.CreateJSONMessage(false, ex.Message, string.Empty));
            }
        }

        /// <summary>The entry and exit concepts, as JSON inside message.</summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerListaConceptosEntradaSalida()
        {
            var servicio = (IServiciosConceptoEntradaSalida)ContextRegistry.GetContext().GetObject("ServiciosConceptoEntradaSalida");
            return new JsonDataResult("{success:true, message:'" + JsonManager.ConvertObjectToJSON(servicio.FindAll(), string.Empty) + "'}");
        }

        /// <summary>The folio that follows the account's last count in the period of fecha (yyyy-MM-dd).</summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerFolioSiguienteMovimientoInventarioFisico(int idEmpresa, int idSucursal, int idCuentaInventario, string fecha)
        {
            var servicio = (IServiciosMovimientosInventarioFisico)ContextRegistry.GetContext().GetObject("ServiciosMovimientosInventarioFisico");
            return new JsonDataResult(servicio.ObtenerFolioSiguienteMovimientosInventarioFisico(idEmpresa, idSucursal, idCuentaInventario, Convert.ToDateTime(fecha)).ToString());
        }

        /// <summary>The same next count folio for the count and audit captures, which may send no date (today's period).</summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerFolioSiguienteInventarioFisico(int idEmpresa, int idSucursal, int idCuentaInventario, string fecha = null)
        {
            return ObtenerFolioSiguienteMovimientoInventarioFisico(idEmpresa, idSucursal, idCuentaInventario, string.IsNullOrEmpty(fecha) ? DateTime.Today.ToString("yyyy-MM-dd") : fecha);
        }

        /// <summary>The origins and destinations of the kind idTipoOD, by key (015 PopupDispersiondeDetallesInventarioPorDestino;
        /// the catalogue is the same for every company and branch).</summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerListadeOrigenesyDestinos(int idEmpresa, int idSucursal, int idTipoOD)
        {
            var servicio = (IServiciosOrigenDestino)ContextRegistry.GetContext().GetObject("ServiciosOrigenDestino");
            var lista = servicio.FindAll().Where(o => o.TipoOrigenDestino == idTipoOD).OrderBy(o => o.Clave).ToList();
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(lista, string.Empty));
        }

        /// <summary>The discounts and commissions screen's rows for a new record: one per price list, at zero.</summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerListasPreciosSL()
        {
            var servicio = (IServiciosDescuentoListaPrecio)ContextRegistry.GetContext().GetObject("ServiciosDescuentoListaPrecio");
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(servicio.ObtenerListasDePreciosParaDescuento(), string.Empty));
        }

        /// <summary>The line of the id (ctrlNivel's levels of articles) for the level control; empty when there is none.</summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerLineaSL(int id, int tipoNivel)
        {
            var linea = ((IServiciosLinea)ContextRegistry.GetContext().GetObject("ServiciosLinea")).FindById(id);
            return new JsonDataResult(linea == null ? "" : JsonManager.ConvertObjectToJSON(linea, string.Empty));
        }

        /// <summary>The first line (in print order) of the level nivel, the article screen's default for a new article;
        /// empty when the level has none.</summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerPrimerLineaSL(int nivel, int tipoNivel)
        {
            var linea = ((IServiciosLinea)ContextRegistry.GetContext().GetObject("ServiciosLinea")).ObtenerLineaUltimoNivel(nivel);
            return new JsonDataResult(linea == null ? "" : JsonManager.ConvertObjectToJSON(linea, string.Empty));
        }

        /// <summary>The number that follows the highest article key that starts with claveParcial in the company and
        /// branch ("1" when none does); "ERROR|message" when that key does not go on with a number.</summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerListaArticulosClaveParcial(string claveParcial, int idEmpresa, int idSucursal)
        {
            try
            {
                var servicio = (IServiciosArticuloServicio)ContextRegistry.GetContext().GetObject("ServiciosArticuloServicio");
                return new JsonDataResult(servicio.ObtenerListaArticulosClaveParcial(claveParcial, idEmpresa, idSucursal));
            }
            catch (Exception ex)
            {
                return new JsonDataResult("ERROR|" + ex.Message);
            }
        }

        /// <summary>The article screen's Ctrl+F9: the number that follows the prefix's keys in the session's company and
        /// branch, which the screen appends to the prefix.</summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerConsecutivo(string prefijo)
        {
            return ObtenerListaArticulosClaveParcial(prefijo, int.Parse(sm.idEmpresa.ToString()), int.Parse(sm.idSucursal.ToString()));
        }

        /// <summary>The inventory accounts, as JSON inside message (015 PopUpResumendeCuentasMovtosInventario).</summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerCuentasInventario()
        {
            var servicio = (IServiciosCuentaInventario)ContextRegistry.GetContext().GetObject("ServiciosCuentaInventario");
            return new JsonDataResult("{success:true, message:'" + JsonManager.ConvertObjectToJSON(servicio.FindAll(), string.Empty) + "'}");
        }

        /// <summary>The origin or destination of the key oyd (the movement grid's column); an empty answer when there is
        /// none.</summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerOrigenesyDestinosPorClave(int oyd)
        {
            var servicio = (IServiciosOrigenDestino)ContextRegistry.GetContext().GetObject("ServiciosOrigenDestino");
            var origenDestino = servicio.ObtenerOrigenDestinoPorClave(oyd);
            return new JsonDataResult(origenDestino == null ? "" : JsonManager.ConvertObjectToJSON(origenDestino, string.Empty));
        }
    }
}
