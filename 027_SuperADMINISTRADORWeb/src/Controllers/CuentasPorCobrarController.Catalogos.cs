// The customer's payment catalogues as the client's shared customer service reads them (015 Servicios/ServiciosCliente):
// a payment term or payment method by id, and the branch's cash payment term; the company and branch whose catalogue a
// branch uses (ClientesDeudores) and a user's password checked to authorise credit (Ventas/PopupAutorizacionesCredito);
// the customer's accounting code in each company (PopupCodigosContables).
using System.Linq;
using System.Web.Mvc;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class CuentasPorCobrarController
    {
        private static IServiciosFormaPago ServiciosFormaPago()
        {
            return (IServiciosFormaPago)ContextRegistry.GetContext().GetObject("ServiciosFormaPago");
        }

        private static JsonDataResult JsonONada(object entidad)
        {
            return new JsonDataResult(entidad == null ? "" : JsonManager.ConvertObjectToJSON(entidad));
        }

        /// <summary>The payment term (FormaPago) of the id as JSON; empty when there is none.</summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerCondicionPagoPorId(int idCondicionPago)
        {
            return JsonONada(ServiciosFormaPago().FindById(idCondicionPago));
        }

        /// <summary>The payment method of the id as JSON; empty when there is none.</summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerMetodoPagoPorId(int idMetodoPago)
        {
            return JsonONada(((IServiciosMetodoPago)ContextRegistry.GetContext().GetObject("ServiciosMetodoPago")).FindById(idMetodoPago));
        }

        /// <summary>The first payment term that the session's company and branch count as cash (their setting
        /// DiversosFormaPagoContado), as JSON; empty when none does.</summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarFormaPagoContado()
        {
            IServiciosFormaPago servicios = ServiciosFormaPago();
            var empresa = new EmpresaDTO { Id = int.Parse(sm.idEmpresa.ToString()) };
            var sucursal = new SucursalDTO { Id = int.Parse(sm.idSucursal.ToString()) };
            return JsonONada(servicios.FindAll().OrderBy(f => f.Clave).FirstOrDefault(f => servicios.VerificarFormaPagoContado(f, empresa, sucursal)));
        }

        /// <summary>The company and branch whose customer catalogue the branch uses (its catalogue codes, else itself), as
        /// the ServerResult's empresa and sucursal.</summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerEmpresaSucursalCatalogo(int idEmpresa, int idSucursal)
        {
            Sucursal sucursal = ((IServiciosSucursal)ContextRegistry.GetContext().GetObject("ServiciosSucursal")).ObtenerSucursalCatalogos(idSucursal);
            if (sucursal != null && sucursal.CodigoCatalogoEmpresa != null && sucursal.CodigoCatalogoSucursal != null)
            {
                idEmpresa = sucursal.CodigoCatalogoEmpresa.Id;
                idSucursal = sucursal.CodigoCatalogoSucursal.Id;
            }
            return new JsonDataResult("{success:true, empresa:" + idEmpresa + ", sucursal:" + idSucursal + "}");
        }

        /// <summary>Whether the password is the user's, the user who authorises the customer's credit.</summary>
        [SessionPerRequestFilter]
        public ActionResult ValidarContrasenaUsuarioCreditoVentas(int idusuario, string contrasena, int idCliente = 0, int tipo = 0)
        {
            bool valida = ((IServiciosUsuario)ContextRegistry.GetContext().GetObject("ServiciosUsuario")).ValidarContrasenaUsuario(idusuario, contrasena);
            return new JsonDataResult("{success:" + valida.ToString().ToLower() + ", message:''}");
        }
        /// <summary>Replaces the customer's accounting codes with the grid's rows (Detalles, JSON: company and code).</summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarCodigosContables(string Detalles, int idCliente)
        {
            ((IServiciosCodigosContablesCliente)ContextRegistry.GetContext().GetObject("ServiciosCodigosContablesCliente")).GuardarCodigosContables(Detalles, idCliente);
            return new JsonDataResult("{success:true}");
        }

        /// <summary>The customer's accounting codes by company, as JSON in the message of a ServerResult.</summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerCodigosContables(int idCliente)
        {
            var codigos = ((IServiciosCodigosContablesCliente)ContextRegistry.GetContext().GetObject("ServiciosCodigosContablesCliente")).ObtenerCodigosContables(idCliente);
            return new JsonDataResult("{success:true, message:'" + System.Web.HttpUtility.JavaScriptStringEncode(JsonManager.ConvertObjectToJSON(codigos, string.Empty)) + "'}");
        }
    }
}
