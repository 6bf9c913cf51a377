using System.Web.Mvc;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Security;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Controllers
{
    /// <summary>The DIOT's screens (015 Tesoreria/Diot): its rows of a month, applied or left out, and its verifier.</summary>
    public partial class TesoreriaController
    {
        static IServiciosDiot ServiciosDiot()
        {
            return (IServiciosDiot)ContextRegistry.GetContext().GetObject("ServiciosDiot");
        }

        /// <summary>The rows of the month (MantenimientoDeclaracion): the list of Diot, JSON in Base64, in the message.</summary>
        [SessionPerRequestFilter]
        public ActionResult CargarMovimientosDiotMes(int idEmpresa, int mes, int anio, string where = "")
        {
            var lista = ServiciosDiot().ObtenerMovimientosDiotMes(idEmpresa, mes, anio, where ?? "");
            return new JsonDataResult("{success:true,message:'" + EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(lista)) + "'}");
        }

        [SessionPerRequestFilter]
        public ActionResult CambiarEstadoMovimientoDiot(int idDiot, int mes, int anio, bool noAplicado)
        {
            ServiciosDiot().CambiarEstadoMovimientoDiot(idDiot, mes, anio, noAplicado);
            return new JsonDataResult("{success:true}");
        }

        [SessionPerRequestFilter]
        public ActionResult CambiarEstadoMovimientoDiotVarios(string ids, int mes, int anio, bool noAplicado)
        {
            ServiciosDiot().CambiarEstadoMovimientoDiotVarios(ids, mes, anio, noAplicado);
            return new JsonDataResult("{success:true}");
        }

        /// <summary>The date (yyyyMMdd, empty for none) in whose month a row is applied (PopupFechaModRegDiot).</summary>
        [SessionPerRequestFilter]
        public ActionResult ActualizarFechaAplicacionDiot(int idDiot, string fecha = "")
        {
            ServiciosDiot().ActualizarFechaAplicacionDiot(idDiot, fecha);
            return new JsonDataResult("{success:true}");
        }

        /// <summary>The rows given declared under the global supplier (MantenimientoDeclaracionProveedorGlobal).</summary>
        [SessionPerRequestFilter]
        public ActionResult CambiarProveedorGlobalDIOT(int idProveedor, string idsDiot)
        {
            ServiciosDiot().CambiarProveedorGlobalDIOT(idProveedor, idsDiot);
            return new JsonDataResult("{success:true}");
        }

        /// <summary>The form A29 of the period (dates yyyyMMdd): Diot/DEC_A29.zip, and its totals for Reportes/Visualizador.</summary>
        [SessionPerRequestFilter]
        public ActionResult GenerarFormaA29(int idEmpresa, string fechaInicio, string fechaFin)
        {
            ServiciosDiot().GenerarFormaA29(idEmpresa, fechaInicio, fechaFin);
            return new JsonDataResult("{success:true}");
        }

        /// <summary>The declaration's verifier, left for Reportes/Visualizador; no spreadsheet (an empty message).</summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarParametrosDeclaracion(string parametrosSL)
        {
            ServiciosDiot().ObtenerMovimientosDiot(parametrosSL);
            return new JsonDataResult("{success:true,message:''}");
        }
    }
}
