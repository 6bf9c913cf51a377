using System.Data.SqlClient;
using System.Web.Mvc;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Data;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class ComprasController
    {
        /// <summary>
        /// Actualiza el comentario del tablero de la compra en la tabla tblDocumentosComprasEmitidos
        /// (015 Compras/PopupComentarioTablero; se lee en c.comentarioTablero).
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ActualizarComentarioTablero(long idCompra, string comentario)
        {
            SqlTransaction transaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            SqlCommand command = transaccion.Connection.CreateCommand();
            command.Transaction = transaccion;
            command.CommandText = "update tblDocumentosComprasEmitidos with(rowlock) set comentarioTablero = @comentario where id = @id";
            command.Parameters.AddWithValue("@comentario", comentario ?? "");
            command.Parameters.AddWithValue("@id", idCompra);
            command.ExecuteNonQuery();
            return new JsonDataResult("true");
        }
    }
}
