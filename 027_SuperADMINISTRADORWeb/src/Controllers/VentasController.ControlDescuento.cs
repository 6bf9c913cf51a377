using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web.Mvc;
using Spring.Context.Support;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Data;
using VelleLio.Base.View;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Controllers
{
    /// <summary>
    /// The discount control (Ventas/ControlDescuento, saved by GuardarControlDescuento): one setup with its rules per line
    /// and user type; and the price tokens that a user the rules allow makes for an article key (PopupTokenDescuento),
    /// spent once by the capture screen (PopupTokenControlDescuento).
    /// </summary>
    public partial class VentasController
    {
        /// <summary>The setup as JSON; empty when there is none (the screen then starts a new one).</summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerControlDescuento()
        {
            ControlDescuento control = ControlesDescuento().FindAll().FirstOrDefault();
            return new JsonDataResult(control == null ? "" : JsonManager.ConvertObjectToJSON(control, ""));
        }

        [SessionPerRequestFilter]
        public ActionResult EliminarControlDescuento(int id)
        {
            ControlDescuento control = ControlesDescuento().FindById(id);
            if (control != null)
                ControlesDescuento().Delete(control);
            return new JsonDataResult("{success:true}");
        }

        /// <summary>json: the TokenDescuento the popup made (company, branch, article key, price, token), saved active.</summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarTokenPrecio(string json)
        {
            var token = (TokenDescuento)JsonManager.ConvertJsonToObject(typeof(TokenDescuento), json);
            token.FechaGeneracion = DateTime.Now;
            token.UsuarioElaboro = new UsuarioDTO { Id = int.Parse(sm.idUsuario) };
            ((IServiciosTokenDescuento)ContextRegistry.GetContext().GetObject("ServiciosTokenDescuento")).Save(token);
            return new JsonDataResult(JsonManager.CreateJSONMessage(true, "", ""));
        }

        /// <summary>
        /// Spends the active token of the company, branch, article key and price: {success:true, message:'id'} (the id the
        /// popup hands on), else {success:false} with the reason.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ValidarTokenPrecio(int idEmpresa, int idSucursal, string articulo, decimal precioAutorizado, string token)
        {
            SqlTransaction t = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            object id;
            using (var cmd = new SqlCommand("select top 1 id from tblTokensDescuento where activo = 1 and idEmpresa = @p0 and idSucursal = @p1 and claveArticulo = @p2"
                + " and precioAutorizado = @p3 and tokenGenerado = @p4 order by id", t.Connection, t))
            {
                cmd.Parameters.AddWithValue("@p0", idEmpresa);
                cmd.Parameters.AddWithValue("@p1", idSucursal);
                cmd.Parameters.AddWithValue("@p2", (articulo ?? "").Trim());
                cmd.Parameters.AddWithValue("@p3", precioAutorizado);
                cmd.Parameters.AddWithValue("@p4", (token ?? "").Trim());
                id = cmd.ExecuteScalar();
            }
            if (id == null || id == DBNull.Value)
                return new JsonDataResult(JsonManager.CreateJSONMessage(false, "El Token no es válido para el artículo y precio, verifique.", ""));
            using (var cmd = new SqlCommand("update tblTokensDescuento set activo = 0 where id = @p0", t.Connection, t))
            {
                cmd.Parameters.AddWithValue("@p0", id);
                cmd.ExecuteNonQuery();
            }
            return new JsonDataResult(JsonManager.CreateJSONMessage(true, id.ToString(), ""));
        }

        static IServiciosControlDescuento ControlesDescuento()
        {
            return (IServiciosControlDescuento)ContextRegistry.GetContext().GetObject("ServiciosControlDescuento");
        }
    }
}
