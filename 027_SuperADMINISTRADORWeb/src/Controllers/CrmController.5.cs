/*
 * Exposes CRM actions that each look up a business service by name in the Spring.NET application
 * context, call one method on it and send back the result as JSON. Read actions serialize a list
 * or a single entity, and a null single entity becomes an empty string. Write actions, which
 * deactivate calls or tasks and save a user's configuration, reply with an empty payload. Every
 * action is wrapped by SessionPerRequestFilter.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.View;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class CrmController : SuperAdminController
    {
        [SessionPerRequestFilter]
        public ActionResult ObtenerOportunidadesGrafica(string hql, string fechaInicioCierre = "", string fechaFinCierre = "",
                                         string fechaInicioFactura = "", string fechaFinFactura = "")
        {
            // The service is fetched from the context on every request, and the cast to its
            // interface throws if the registered object does not implement it.
            var ctx = ContextRegistry.GetContext();
            var serviciosOportunidad = (Core.BusinessInterfaces.IServiciosOportunidad)ctx.GetObject("ServiciosOportunidad");
            // The query text and the four date filters go to the service unchanged. Omitted dates
            // arrive as empty strings rather than null.
            IList<Oportunidad> listOportunidades = serviciosOportunidad.ObtenerOportunidadesGrafica(hql, fechaInicioCierre, fechaFinCierre, fechaInicioFactura, fechaFinFactura);
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(listOportunidades));
        }

        [SessionPerRequestFilter]
        public ActionResult ObtenerCiclosPorEtapa(int claveOportunidad)
        {
            var ctx = ContextRegistry.GetContext();
            var serviciosEtapaVentaPrimerNivel = (Core.BusinessInterfaces.IServiciosEtapaVentaPrimerNivel)ctx.GetObject("ServiciosEtapaVentaPrimerNivel");
            // The service result is serialized as returned, so an empty list reaches the client as
            // an empty JSON array.
            IList<EtapaVenta> listadoEtapas = serviciosEtapaVentaPrimerNivel.ObtenerCiclosPorEtapa(claveOportunidad);
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(listadoEtapas));
        }

        [SessionPerRequestFilter]
        public ActionResult ObtenerEtapasPorOportunidad(int idOportunidad)
        {
            var ctx = ContextRegistry.GetContext();
            var serviciosEtapaVenta = (Core.BusinessInterfaces.IServiciosEtapaVenta)ctx.GetObject("ServiciosEtapaVenta");
            var listaEtapas = serviciosEtapaVenta.ObtenerEtapasPorOportunidad(idOportunidad);
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(listaEtapas));
        }

        [SessionPerRequestFilter]
        public ActionResult DesactivarLlamada(int idLlamada)
        {
            var ctx = ContextRegistry.GetContext();
            var serviciosLlamada = (Core.BusinessInterfaces.IServiciosLlamada)ctx.GetObject("ServiciosLlamada");
            // Nothing is returned from the service, and any exception it raises propagates instead
            // of producing the empty reply.
            serviciosLlamada.DesactivarLlamada(idLlamada);
            return new JsonDataResult("");
        }

        [SessionPerRequestFilter]
        public ActionResult DesactivarTarea(int idTarea)
        {
            // Same pattern as DesactivarLlamada: resolve the service, deactivate by id, reply with
            // an empty string.
            var ctx = ContextRegistry.GetContext();
            var serviciosTarea = (Core.BusinessInterfaces.IServiciosTarea)ctx.GetObject("ServiciosTarea");
            serviciosTarea.DesactivarTarea(idTarea);
            return new JsonDataResult("");
        }

        [SessionPerRequestFilter]
        public ActionResult ObtenerConfiguracionPorUsuario(int idUsuario)
        {
            var ctx = ContextRegistry.GetContext();
            var serviciosConfigOportunidadUsuario = (Core.BusinessInterfaces.IServiciosConfigOportunidadUsuario)ctx.GetObject("ServiciosConfigOportunidadUsuario");
            ConfigOportunidadUsuario configOportunidadUsuario = serviciosConfigOportunidadUsuario.ObtenerConfiguracionPorUsuario(idUsuario);
            // A missing configuration is sent as an empty string, so the client gets no content
            // rather than a serialized null.
            return new JsonDataResult(configOportunidadUsuario == null ? "" : JsonManager.ConvertObjectToJSON(configOportunidadUsuario));
        }

        [SessionPerRequestFilter]
        public ActionResult ObtenerRelacionArticuloPorArticulo(int idEmpresa, int idSucursal, string claveArticulo)
        {
            var ctx = ContextRegistry.GetContext();
            var serviciosRelacionArticulo = (Core.BusinessInterfaces.IServiciosRelacionArticulo)ctx.GetObject("ServiciosRelacionArticulo");
            RelacionArticulo relacionArticulo = serviciosRelacionArticulo.ObtenerRelacionArticuloPorArticulo(idEmpresa, idSucursal, claveArticulo);
            // The company, branch and article key together select the relation. When none is
            // found, the reply is an empty string, as with the user configuration.
            return new JsonDataResult(relacionArticulo == null ? "" : JsonManager.ConvertObjectToJSON(relacionArticulo));
        }

        [SessionPerRequestFilter]
        public ActionResult GrabarConfiguracionPorUsuario(int idUsuario, String strJson)
        {
            var ctx = ContextRegistry.GetContext();
            var serviciosConfigOportunidadUsuario = (Core.BusinessInterfaces.IServiciosConfigOportunidadUsuario)ctx.GetObject("ServiciosConfigOportunidadUsuario");
            // The stored configuration for this user is deleted before the JSON is parsed and the
            // new object is saved.
            serviciosConfigOportunidadUsuario.BorrarConfiguracionPorUsuario(idUsuario);
            var oConfigOportunidadUsuario =
            (ConfigOportunidadUsuario)JsonManager.ConvertJsonToObject(typeof(ConfigOportunidadUsuario), strJson);
            // The id from the route or form overwrites any user id carried in the JSON, so the
            // saved record always belongs to idUsuario.
            oConfigOportunidadUsuario.IdUsuario = idUsuario;
            serviciosConfigOportunidadUsuario.Save(oConfigOportunidadUsuario);
            return new JsonDataResult("");
        }
    }
}
