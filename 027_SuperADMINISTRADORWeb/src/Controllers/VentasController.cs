/*
 * Two monitor actions write straight to the sales database and reply with JSON. The first reads a
 * SQL script from the application's Scripts folder, fills in the sale and user ids, and runs it
 * inside the session's current transaction. The second builds an inline update of a
 * cancelled-invoice comment, runs it over the session's connection string, and reports the outcome
 * as true or false.
 */
using System;
using System.Web.Mvc;
using SuperADMINISTRADOR.Core;
using VelleLio.Base.Data;
using Spring.Context.Support;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

using SuperADMINISTRADOR.Web.Models;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.View;
using System.Data.SqlClient;
using VelleLio.Base.Security;
using VelleLio.Base.Utils;
using System.Web.UI;
using ClosedXML.Excel;

using System.Web.Security;
using Spring.Context;



namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class VentasController : SuperAdminController
    {

        #region Apartado de metodos que se usan en Monitor
        /// <summary>
        /// Marca la venta como surtida
        /// </summary>
        /// <param name="idVenta"></param>
        [SessionPerRequestFilter]
        public ActionResult MarcarComoSurtidoComprobante(long idVenta)
        {
            // The database service is looked up by name in the Spring context on every call.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            // This reuses the transaction already open for the session's current database instead
            // of opening a new connection.
            SqlTransaction txTrans = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            string myFile = AppDomain.CurrentDomain.BaseDirectory.ToString() + "Scripts\\Ventas\\ActualizarEntregas\\MarcarSurtido.sql";

            string sql = VelleLio.Base.Utils.Tools.LeerArchivo(myFile);

            // The placeholders are replaced as plain text, so the script must contain the literal
            // tokens @@IdVenta and @@IdUsuario.
            sql = sql.Replace("@@IdVenta", idVenta.ToString()).Replace("@@IdUsuario", sm.idUsuario);
            serviciosBaseDatos.ExecuteNonQuery(sql, txTrans);

            string message = EncryptionHelper.Base64Encode("");
            return new JsonDataResult("{success:true, message:'" + message + "'}");
        }
        /// <summary>
        /// Actualiza el comentario en la tabla tblDocumentosVentasEmitidos
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ActualizarComentarioTableroCanceladas(long idVenta, string comentario)
        {
            try
            {
                IApplicationContext ctx = ContextRegistry.GetContext();
                IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

                // Null becomes an empty string, and each single quote is doubled so that a value
                // such as O'Neil stays inside the SQL literal.
                string comentarioSeguro = (comentario ?? "").Replace("'", "''");
                serviciosBaseDatos.ExecuteNonQuery(sm.cadenaConexion, "update tblDocumentosVentasEmitidos with(rowlock) set comentarioTableroFacturaCancelada = '"+comentarioSeguro+"' where id  = "+ idVenta, null);

                return new JsonDataResult("true");
            }catch
            {
                // Any exception is swallowed here and reported as the string false.
                return new JsonDataResult("false");
            }            
        }
        #endregion
    }
}
