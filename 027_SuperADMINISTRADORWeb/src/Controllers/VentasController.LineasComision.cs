using System.Linq;
using System.Web;
using System.Web.Mvc;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Security;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Controllers
{
    /// <summary>The commission lines' catalogue (015 ctrlCatalogoLineasComisiones, ctrlNivelTree, ServiciosLineaComision).</summary>
    public partial class VentasController
    {
        static IServiciosLineaComision ServiciosLineasComision()
        {
            return (IServiciosLineaComision)ContextRegistry.GetContext().GetObject("ServiciosLineaComision");
        }

        /// <summary>The print line and name of the child of idPadre (0: the first level) whose key is clave, in message; empty when none.</summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarNombreLineaPorClave(int idPadre, int clave)
        {
            string nombre = ServiciosLineasComision().BuscarNombreCuentaPorClave(idPadre, clave);
            return new JsonDataResult("{success:true,message:'" + HttpUtility.JavaScriptStringEncode(nombre) + "'}");
        }

        /// <summary>The next key under idPadre (0: the first level), in message.</summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerClaveSiguienteLineaComision(int idPadre)
        {
            return new JsonDataResult("{success:true,message:'" + ServiciosLineasComision().ObtenerClaveSiguiente(idPadre) + "'}");
        }

        /// <summary>A commission line by its id, as JSON; empty when none.</summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerLineaComisionPorId(int idLinea)
        {
            var linea = ServiciosLineasComision().FindById(idLinea);
            return new JsonDataResult(linea == null ? "" : JsonManager.ConvertObjectToJSON(linea, string.Empty));
        }

        /// <summary>
        /// The lines for the combo, in print order: message is Base64 of the records joined by '|', each of the fields
        /// Id, Clave, Nombre, LineaImpresion, NumeroNivel, IdEmpresa, IdPadre, IdNivel, NumeroHijos, EsDeudora joined by '¬'
        /// (the lines are not a company's: IdEmpresa 0; a root's IdPadre 0; IdNivel the level number; EsDeudora False).
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerLineasComisionCombo()
        {
            string registros = string.Join("|", ServiciosLineasComision().ObtenerLineaComisionCombo().Select(l => string.Join("¬",
                l.Id, l.Clave, l.Nombre, l.LineaImpresion, l.NumeroNivel, 0, l.IdPadre ?? 0, l.NumeroNivel, l.NumeroHijos, false)));
            return new JsonDataResult("{success:true,message:'" + (registros.Length == 0 ? "" : EncryptionHelper.Base64Encode(registros)) + "'}");
        }

        /// <summary>Deletes the whole catalogue; success false with the reason when it cannot.</summary>
        [SessionPerRequestFilter]
        public ActionResult EliminarCatalogoLineasComision()
        {
            string mensaje = ServiciosLineasComision().EliminarCatalogo();
            return new JsonDataResult("{success:" + (mensaje.Length == 0 ? "true" : "false") + ",message:'" + HttpUtility.JavaScriptStringEncode(mensaje) + "'}");
        }
    }
}
