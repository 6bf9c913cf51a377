using System.Web.Mvc;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Excepciones;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Controllers
{
    /// <summary>
    /// The series of the sales documents that the screens ask for without the catalogue: the last folio of a series
    /// (the screens take the next one) and whether documents were issued with it.
    /// </summary>
    public partial class VentasController
    {
        /// <summary>
        /// The series of the company, branch and document type: message "lastFolio|scheme|withholdsISR|withholdsIVA|
        /// cartaPorte" (the screens add one to the first part); success false with the service's message when no series answers.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarSerieSL(int empresa, int sucursal, int documento, string serie, bool nolock = false)
        {
            var servicios = (IServiciosSerieFolioDocumento)ContextRegistry.GetContext().GetObject("ServiciosSerieFolioDocumento");
            int esquema, idMetodoPago33;
            bool retieneISR, retieneIVA, cartaPorte, imprimirPagare, imprimirObservaciones, impresionDirecta, noPermiteEliminar, permitirRetenciones;
            string cuentasVentas, formatoContraRecibo, regimenFiscal;
            SerieFolioDocumento objetoSerie;
            long folio;
            try
            {
                folio = servicios.ObtenerUltimoFolio(empresa, sucursal, documento, serie ?? "", out esquema, out retieneISR, out retieneIVA, out cartaPorte, out imprimirPagare,
                    out imprimirObservaciones, out impresionDirecta, out cuentasVentas, out noPermiteEliminar, out objetoSerie, out formatoContraRecibo, out idMetodoPago33,
                    out permitirRetenciones, out regimenFiscal, nolock);
            }
            catch (VelleLioException ex)
            {
                return new JsonDataResult(JsonManager.CreateJSONMessage(false, ex.Message, ""));
            }
            return new JsonDataResult(JsonManager.CreateJSONMessage(true, string.Join("|", folio, esquema, retieneISR, retieneIVA, cartaPorte), ""));
        }

        /// <summary>
        /// "True" when sales documents of the company, branch and document type carry the series, else "False".
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult VerificarSerieUsadaenComprobantesSL(int idEmpresa, int idSucursal, int idTipoComprobante, string Serie)
        {
            var servicios = (IServiciosSerieFolioDocumento)ContextRegistry.GetContext().GetObject("ServiciosSerieFolioDocumento");
            return Content(servicios.VerificarSerieEnUso(idEmpresa, idSucursal, idTipoComprobante, Serie) ? "True" : "False");
        }
    }
}
