// The settings of the payment reception (015 CuentasPorCobrar/RecepcionPagos/PopupConfigRecepcionPagos) and the payment
// settings as the payment capture's complement step reads them (CapturaPagosCXC.9).
using System.Linq;
using System.Web.Mvc;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Data;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class CuentasPorCobrarController
    {
        private static IServiciosConfiguracionRecepcionPagos ServiciosConfiguracionRecepcionPagos()
        {
            return (IServiciosConfiguracionRecepcionPagos)ContextRegistry.GetContext().GetObject("ServiciosConfiguracionRecepcionPagos");
        }

        /// <summary>The settings (one row) as JSON; empty when none was saved (the screen then starts a new one).</summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerConfiguracionRecepcionPagos()
        {
            ConfiguracionRecepcionPagos configuracion = ServiciosConfiguracionRecepcionPagos().FindAll().FirstOrDefault();
            return new JsonDataResult(configuracion == null ? "" : JsonManager.ConvertObjectToJSON(configuracion));
        }

        /// <summary>Saves the settings the screen sends (json): the one row is created or replaced.</summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarConfiguracionRecepcionPagos(string json)
        {
            IServiciosConfiguracionRecepcionPagos servicios = ServiciosConfiguracionRecepcionPagos();
            var configuracion = (ConfiguracionRecepcionPagos)JsonManager.ConvertJsonToObject(typeof(ConfiguracionRecepcionPagos), json);
            ConfiguracionRecepcionPagos anterior = servicios.FindAll().FirstOrDefault();
            if (anterior == null)
            {
                configuracion.Id = 0;
                servicios.Save(configuracion);
            }
            else
            {
                configuracion.Id = anterior.Id;
                NHibernateHelper.Instance.GetSessionFrom(sm.currentDataBase).Evict(anterior);
                servicios.Update(configuracion);
            }
            return new JsonDataResult("{success:true}");
        }

        /// <summary>The settings of the movements' transfer (the charge and credit concepts) as JSON; empty when none was
        /// saved (015 PopupConfiguracionTraspasoPago).</summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerConfiguracionTraspasosPagos()
        {
            var servicios = (IServiciosConfiguracionTraspasoPago)ContextRegistry.GetContext().GetObject("ServiciosConfiguracionTraspasoPago");
            ConfiguracionTraspasoPago configuracion = servicios.FindAll().FirstOrDefault();
            return new JsonDataResult(configuracion == null ? "" : JsonManager.ConvertObjectToJSON(configuracion));
        }

        /// <summary>The payment settings (ConfiguracionPago), as ObtenerConfiguracionPagos answers them.</summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerConfiguracionPagosParcialidades()
        {
            return ObtenerConfiguracionPagos();
        }
    }
}
