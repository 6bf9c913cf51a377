using System.Data.SqlClient;
using SuperADMINISTRADOR.Core;
using VelleLio.Base.Data;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosMantenimientoDetalleDeListaDeCosto
    {
        /// <summary>
        /// Deletes every cost of the supplier (by its key in the company and branch) in its cost list claveListaDeCosto
        /// (015 MantenimientoListaDeCostoProveedor, Compras/EliminarDetallesListaCostoProveedor); answers how many.
        /// </summary>
        public int EliminarDetallesListaCostoProveedor(int idEmpresa, int idSucursal, int claveProveedor, int claveListaDeCosto)
        {
            return EjecutarBorrado("delete from tblMantenimientoDetalleDeListaDeCosto where clavelistaDeCosto = @p0 and idProveedor in " +
                                   "(select id from tblProveedores where clave = @p1 and idEmpresa = @p2 and idSucursal = @p3)",
                                   claveListaDeCosto, claveProveedor, idEmpresa, idSucursal);
        }

        /// <summary>
        /// Deletes the articles shown on the cost list screen (ids: their ids, comma separated) from the cost list with
        /// key claveListaDeCosto (Compras/EliminarlosDetallesMantenimientoListaCostoSL), as the price list's one does.
        /// </summary>
        public int EliminarlosDetallesMantenimientoListaCostoSL(string ids, int claveListaDeCosto)
        {
            return EjecutarBorrado("delete from tblMantenimientoDetalleDeListaDeCosto where clavelistaDeCosto = @p0 and idArticulo in (" + ListaDeEnteros(ids) + ")",
                                   claveListaDeCosto);
        }

        private int EjecutarBorrado(string sql, params object[] valores)
        {
            SqlTransaction transaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            using (SqlCommand cmd = new SqlCommand(sql, transaccion.Connection, transaccion))
            {
                for (int i = 0; i < valores.Length; i++) cmd.Parameters.AddWithValue("@p" + i, valores[i]);
                return cmd.ExecuteNonQuery();
            }
        }
    }
}
