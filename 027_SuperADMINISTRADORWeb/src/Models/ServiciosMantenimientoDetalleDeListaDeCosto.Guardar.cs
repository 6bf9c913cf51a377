using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using SuperADMINISTRADOR.Core;
using VelleLio.Base.Data;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosMantenimientoDetalleDeListaDeCosto
    {
        /// <summary>
        /// Saves the articles' costs of a supplier's cost list (Compras/GuardarListaDeCosto: the supplier and the list's
        /// key, or, when the screen copies a list, the supplier and key each line names): an article already in the list
        /// gets the new cost, the previous one kept, and a new one is added; each change is written to the costs'
        /// history (tblHistoricosCostos, kind "Manual", as the price lists' history).
        /// </summary>
        public void GuardarListaDeCosto(int idProveedor, int claveListaCosto, IList<MantenimientoDetalleDeListaDeCosto> detalles, bool esCopia)
        {
            SqlTransaction transaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            foreach (MantenimientoDetalleDeListaDeCosto detalle in detalles)
            {
                int proveedor = esCopia && detalle.Proveedor != null ? detalle.Proveedor.Id : idProveedor;
                int clave = esCopia ? detalle.ClavelistaDeCosto : claveListaCosto;
                MantenimientoDetalleDeListaDeCosto guardado = _DAO.FindByProperties(new[] { "Proveedor.Id", "ClavelistaDeCosto", "Articulo.Id" }, new object[] { proveedor, clave, detalle.Articulo.Id });
                if (guardado == null)
                {
                    detalle.Id = 0;
                    detalle.Proveedor = new ProveedorDTO { Id = proveedor };
                    detalle.ClavelistaDeCosto = clave;
                    detalle.FechaModificacion = DateTime.Now;
                    guardado = _DAO.Save(detalle);
                }
                else
                {
                    guardado.CostoAnt = guardado.Costo;
                    guardado.Costo = detalle.Costo;
                    guardado.Editado = true;
                    guardado.FechaModificacion = DateTime.Now;
                    guardado = _DAO.Update(guardado);
                }

                using (SqlCommand cmd = new SqlCommand("INSERT INTO tblHistoricosCostos (fechaModificacion,costo,costoAnterior,idMantenimientoDetalleDeListaDeCosto,idUsuario,tipoMod,idArticulo,idProveedor,clavelistaDeCosto) " +
                                                       "VALUES (GETDATE(), @p0, @p1, @p2, @p3, 'Manual', @p4, @p5, @p6)", transaccion.Connection, transaccion))
                {
                    cmd.Parameters.AddWithValue("@p0", guardado.Costo);
                    cmd.Parameters.AddWithValue("@p1", guardado.CostoAnt);
                    cmd.Parameters.AddWithValue("@p2", guardado.Id);
                    cmd.Parameters.AddWithValue("@p3", int.Parse(sm.idUsuario));
                    cmd.Parameters.AddWithValue("@p4", guardado.Articulo.Id);
                    cmd.Parameters.AddWithValue("@p5", proveedor);
                    cmd.Parameters.AddWithValue("@p6", clave);
                    cmd.ExecuteNonQuery();
                }
            }
        }
    }
}
