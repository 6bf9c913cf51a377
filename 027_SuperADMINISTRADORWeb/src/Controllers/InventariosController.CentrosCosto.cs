using System;
using System.Data.SqlClient;
using System.Web.Mvc;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Data;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Controllers
{
    /// <summary>
    /// The correction of the cost centres of a movement's lines (015 PopupEdicionCorrecciondeCentrosdecostos).
    /// </summary>
    public partial class InventariosController
    {
        /// <summary>
        /// Sets the cost centre (its id and print line) of the movement's line; answers "0" when it is saved, else the
        /// message the popup shows.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarCambiosACentrosdeCostosenMovimientosdeInventarios(long idMovInvDetalle, int idCentrodeCosto, string centrodeCostos)
        {
            try
            {
                SqlTransaction transaccion = NHibernateHelper.Instance.GetCurrentTransaction(smgr.currentDataBase);
                using (var comando = new SqlCommand("update tblMovimientosInventariosDetalle set idCentroCosto = @idCentroCosto, centroCosto = @centroCosto where id = @id",
                    transaccion.Connection, transaccion))
                {
                    comando.Parameters.AddWithValue("@idCentroCosto", idCentrodeCosto);
                    comando.Parameters.AddWithValue("@centroCosto", (object)centrodeCostos ?? DBNull.Value);
                    comando.Parameters.AddWithValue("@id", idMovInvDetalle);
                    return new JsonDataResult(comando.ExecuteNonQuery() == 1 ? "0" : "No existe el renglón del Movimiento de Inventario.");
                }
            }
            catch (Exception ex)
            {
                log4net.LogManager.GetLogger(HttpContext.Request.Url.ToString()).Error(ex);
                NHibernateHelper.Instance.RollbackTransactionOn(smgr.currentDataBase);
                return new JsonDataResult(ex.Message);
            }
        }
    }
}
