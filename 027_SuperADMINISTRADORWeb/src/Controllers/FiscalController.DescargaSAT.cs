using System.Web.Mvc;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Controllers
{
    /// <summary>
    /// The tax authority's download screens (015 ctrlBusquedaComprobantes, ctrlBusquedaComprobantesMetaData): the
    /// companies that download their CFDI and the downloaded metadata, as the JSON lists the client reads.
    /// </summary>
    public partial class FiscalController
    {
        [SessionPerRequestFilter]
        public ActionResult ObtenerEmpresasDescargaSAT()
        {
            IServiciosEmpresa servicios = (IServiciosEmpresa)ContextRegistry.GetContext().GetObject("ServiciosEmpresa");
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(servicios.ObtenerEmpresasDescargaSAT()));
        }

        [SessionPerRequestFilter]
        public ActionResult ObtenerMetaData(string fechaInicio, string fFin, int tipoComprobante, decimal importe, string emisorRFC, string emisorNombre,
            string receptorRFC, string receptorNombre, bool cuadrarSat, int estatusDocumento, string uuid)
        {
            IServiciosMetaDataSAT servicios = (IServiciosMetaDataSAT)ContextRegistry.GetContext().GetObject("ServiciosMetaDataSAT");
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(servicios.ObtenerMetaData(fechaInicio, fFin, tipoComprobante, importe, emisorRFC ?? "", emisorNombre ?? "",
                receptorRFC ?? "", receptorNombre ?? "", estatusDocumento, uuid ?? "", cuadrarSat)));
        }
    }
}
