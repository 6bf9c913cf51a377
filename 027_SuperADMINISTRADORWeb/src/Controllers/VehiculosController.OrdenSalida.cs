using System;
using System.Web.Mvc;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Data;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class VehiculosController
    {
        /// <summary>
        /// Saves the exit order that the screen holds when its bar saves (strJson: the order as JSON), new or changed,
        /// and answers success with the order's id, or the error that stopped it.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult OrdenSalidaActual(string strJson)
        {
            try
            {
                IServiciosOrdenSalidaVehiculo servicio = (IServiciosOrdenSalidaVehiculo)ContextRegistry.GetContext().GetObject("ServiciosOrdenSalidaVehiculo");
                OrdenSalidaVehiculo orden = (OrdenSalidaVehiculo)JsonManager.ConvertJsonToObject(typeof(OrdenSalidaVehiculo), strJson);
                orden = orden.Id == 0 ? servicio.Save(orden) : servicio.Update(orden);
                return new JsonDataResult(JsonManager.CreateJSONMessage(true, orden.Id.ToString(), ""));
            }
            catch (Exception e)
            {
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult(JsonManager.CreateJSONMessage(false, e.Message, ""));
            }
        }
    }
}
