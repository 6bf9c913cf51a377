// The customer screen's lookups (015 CuentasPorCobrar/ClientesDeudores, PopupResumenVencimiento, Configuracion/Usuarios):
// the next key, a customer by key with all its data, and whether its name or RFC is already used in the branch.
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web.Mvc;
using log4net;
using Spring.Context;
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
        /// <summary>
        /// The key a new customer of the branch takes (the highest plus one), as ObtenerSiguienteClaveCliente.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerClaveMayorCliente(int idEmpresa, int idSucursal)
        {
            return ObtenerSiguienteClaveCliente(idEmpresa, idSucursal);
        }

        /// <summary>
        /// The customer of that key in the branch (catalogue branch and the user's branches as
        /// BuscarClientePorClaveSL), as the JSON of the whole customer; "false|message" when there is none.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarClientePorClaveCompletoSL(int claveCliente, int idEmpresa, int idSucursal)
        {
            try
            {
                IServiciosCliente services = (IServiciosCliente)ContextRegistry.GetContext().GetObject("ServiciosCliente");
                Cliente cliente = services.ObtenerClientePorClaveEmpresaSucursal(claveCliente, idEmpresa, idSucursal);
                if (cliente == null)
                    return new JsonDataResult("false|No se encontró el Cliente indicado.");
                return new JsonDataResult(JsonManager.ConvertObjectToJSON(cliente));
            }
            catch (Exception ex)
            {
                LogManager.GetLogger(HttpContext.Request.Url.ToString()).Error(ex);
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("false|" + ex.Message.Replace("|", " "));
            }
        }

        /// <summary>
        /// Whether another customer of the branch (not idCliente) has the name or the RFC: "found|name?rfc|sameName|sameRfc",
        /// where name and rfc are "key name" of the customer that has the same name and of the one that has the same RFC.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarRFCNombreClientePorEmpresaSucursalSL(string RFCCliente, int idEmpresa, int idSucursal, string nombreCliente, int idCliente = 0)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            Sucursal sucursal = ((IServiciosSucursal)ctx.GetObject("ServiciosSucursal")).ObtenerSucursalCatalogos(idSucursal);
            if (sucursal.CodigoCatalogoEmpresa != null && sucursal.CodigoCatalogoSucursal != null)
            {
                idEmpresa = sucursal.CodigoCatalogoEmpresa.Id;
                idSucursal = sucursal.CodigoCatalogoSucursal.Id;
            }
            string mismoNombre = ClienteCon("nombre", nombreCliente, idEmpresa, idSucursal, idCliente);
            string mismoRfc = ClienteCon("rfc", RFCCliente, idEmpresa, idSucursal, idCliente);
            bool hayNombre = mismoNombre != null, hayRfc = mismoRfc != null;
            return new JsonDataResult((hayNombre || hayRfc ? "true" : "false") + "|" + mismoNombre + "?" + mismoRfc + "|" + (hayNombre ? "true" : "false") + "|" + (hayRfc ? "true" : "false"));
        }

        /// <summary>"key name" of the first other customer of the branch whose column has that value; null when none or the value is empty.</summary>
        private string ClienteCon(string columna, string valor, int idEmpresa, int idSucursal, int idCliente)
        {
            if (string.IsNullOrEmpty(valor) || string.IsNullOrEmpty(valor.Trim()))
                return null;
            SqlTransaction transaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            using (SqlCommand comando = new SqlCommand("select top 1 clave, nombre from tblClientes with(nolock) where " + columna + " = @valor and idEmpresa = @idEmpresa and idSucursal = @idSucursal and id <> @idCliente order by clave", transaccion.Connection, transaccion))
            {
                comando.Parameters.AddWithValue("@valor", valor.Trim());
                comando.Parameters.AddWithValue("@idEmpresa", idEmpresa);
                comando.Parameters.AddWithValue("@idSucursal", idSucursal);
                comando.Parameters.AddWithValue("@idCliente", idCliente);
                using (SqlDataReader lector = comando.ExecuteReader())
                {
                    return lector.Read() ? lector[0] + " " + lector[1] : null;
                }
            }
        }
    }
}
