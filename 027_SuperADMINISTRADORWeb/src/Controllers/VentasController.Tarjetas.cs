using System;
using System.Web.Mvc;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Controllers
{
    /// <summary>The loyalty-points cards' register (015 CRM/ProgramaLealtad/RegistroTarjetas).</summary>
    public partial class VentasController
    {
        static IServiciosTarjetaDePuntos ServiciosTarjetas()
        {
            return (IServiciosTarjetaDePuntos)ContextRegistry.GetContext().GetObject("ServiciosTarjetaDePuntos");
        }

        /// <summary>The card of that code in the company and branch as JSON, or an empty answer when there is none.</summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerTarjetaPorCodigo(string codigo, int idempresa, int idsucursal)
        {
            TarjetaDePuntos tarjeta = ServiciosTarjetas().ObtenerTarjetaPorCodigo(codigo, idempresa, idsucursal);
            return new JsonDataResult(tarjeta == null ? "" : JsonManager.ConvertObjectToJSON(tarjeta, null));
        }

        /// <summary>
        /// Saves the card the screen sends (objTarjeta; Id 0 adds it) and answers "true|" and the card as saved, or
        /// "false|" and the reason (a code already registered).
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarTarjetaPuntos(string objTarjeta)
        {
            try
            {
                var tarjeta = (TarjetaDePuntos)JsonManager.ConvertJsonToObject(typeof(TarjetaDePuntos), objTarjeta);
                tarjeta = tarjeta.Id == 0 ? ServiciosTarjetas().Save(tarjeta) : ServiciosTarjetas().Update(tarjeta);
                return new JsonDataResult("true|" + JsonManager.ConvertObjectToJSON(tarjeta, null));
            }
            catch (Exception ex)
            {
                return new JsonDataResult("false|" + ex.Message);
            }
        }
    }
}
