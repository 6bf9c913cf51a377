using System;
using System.Web.Mvc;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Controllers
{
    /// <summary>
    /// The inventory catalogues the screens read: accounts, their costing method, concepts, origins and destinations,
    /// the next count folio.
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
