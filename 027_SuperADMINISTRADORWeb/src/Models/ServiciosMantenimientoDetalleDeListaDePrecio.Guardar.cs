using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using SuperADMINISTRADOR.Core;
using VelleLio.Base.Data;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosMantenimientoDetalleDeListaDePrecio
    {
        /// <summary>
        /// Saves the articles' prices of the price list maintenance (Compras/GuardarListaDePrecio) into the list
        /// idListaPrecio, or into the list each line names when the screen copies a list (esCopia): an article already in
        /// the list gets the new cost, price and settings, the previous price kept, and a new one is added; each change
        /// is written to the prices' history (tblHistoricosPrecios, as the list imports write it, kind "Manual", as ModificarListas writes a change made on a screen).
        /// </summary>
        public void GuardarListaDePrecio(int idListaPrecio, IList<MantenimientoDetalleDeListaDePrecio> detalles, bool esCopia)
        {
            SqlTransaction transaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            foreach (MantenimientoDetalleDeListaDePrecio detalle in detalles)
            {
                int idLista = esCopia && detalle.ListaDePrecio != null ? detalle.ListaDePrecio.Id : idListaPrecio;
                MantenimientoDetalleDeListaDePrecio guardado = _DAO.FindByProperties(new[] { "ListaDePrecio.Id", "Articulo.Id" }, new object[] { idLista, detalle.Articulo.Id });
                if (guardado == null)
                {
                    detalle.Id = 0;
                    detalle.ListaDePrecio = new ListaDePrecio { Id = idLista };
                    detalle.FechaModificacion = DateTime.Now;
                    guardado = _DAO.Save(detalle);
                }
                else
                {
                    guardado.CostoAnt = guardado.Costo;
                    guardado.PrecioAnterior = guardado.Precio;
                    guardado.Costo = detalle.Costo;
                    guardado.Precio = detalle.Precio;
                    guardado.LimiteSuperior = detalle.LimiteSuperior;
                    guardado.Divisor = detalle.Divisor;
                    guardado.CandadoPorcentaje = detalle.CandadoPorcentaje;
                    guardado.FechaInicio = detalle.FechaInicio;
                    guardado.FechaFin = detalle.FechaFin;
                    guardado.Oferta = detalle.Oferta;
                    guardado.Editado = true;
                    guardado.FechaModificacion = DateTime.Now;
                    guardado = _DAO.Update(guardado);
                }

                using (SqlCommand cmd = new SqlCommand("INSERT INTO tblHistoricosPrecios (fechaModificacion,precio,idMantenimientoDetalleDeListaDePrecio,idUsuario,tipoMod,idArticulo,idListaPrecio,costo,precioAnterior) " +
                                                       "VALUES (GETDATE(), @p0, @p1, @p2, 'Manual', @p3, @p4, @p5, @p6)", transaccion.Connection, transaccion))
                {
                    cmd.Parameters.AddWithValue("@p0", guardado.Precio);
                    cmd.Parameters.AddWithValue("@p1", guardado.Id);
                    cmd.Parameters.AddWithValue("@p2", int.Parse(sm.idUsuario));
                    cmd.Parameters.AddWithValue("@p3", guardado.Articulo.Id);
                    cmd.Parameters.AddWithValue("@p4", idLista);
                    cmd.Parameters.AddWithValue("@p5", guardado.Costo);
                    cmd.Parameters.AddWithValue("@p6", guardado.PrecioAnterior);
                    cmd.ExecuteNonQuery();
                }
            }
        }
    }
}
