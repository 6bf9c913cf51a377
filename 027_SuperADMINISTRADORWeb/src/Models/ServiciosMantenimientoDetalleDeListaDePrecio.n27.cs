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
        /// Saves the price change screen's grid (Compras/GuardarCambioDePrecio): each article's cost, divisor and lock
        /// of each selected list, read from the slot (Costo1..10, Divisor1..10, Candado1..10) that the list's position
        /// among all the lists (listas, as the screen shows them) gives; the price is the cost over the divisor, as the
        /// price change imports compute it (a divisor 0 keeps the price). With idListaCopia the articles go into that
        /// list instead. The rest of a line already in the list stays; the save and its history are GuardarListaDePrecio's.
        /// </summary>
        public void GuardarCambioDePrecio(IList<CambioDePrecio> detalles, IList<ListaDePrecio> listas, string listasSeleccionadas, int idListaCopia)
        {
            foreach (CambioDePrecio detalle in detalles)
            {
                foreach (string seleccionada in listasSeleccionadas.Split(','))
                {
                    int idLista = int.Parse(seleccionada.Trim());
                    int ranura = 0;
                    while (ranura < listas.Count && listas[ranura].Id != idLista) ranura++;
                    if (ranura == listas.Count) continue;

                    decimal costo = Ranura(detalle, "Costo", ranura), divisor = Ranura(detalle, "Divisor", ranura);
                    int idDestino = idListaCopia != 0 ? idListaCopia : idLista;
                    MantenimientoDetalleDeListaDePrecio actual = _DAO.FindByProperties(new[] { "ListaDePrecio.Id", "Articulo.Id" }, new object[] { idDestino, detalle.Articulo.Id });
                    MantenimientoDetalleDeListaDePrecio nuevo = actual == null
                        ? new MantenimientoDetalleDeListaDePrecio { Empresa = detalle.Empresa, Sucursal = detalle.Sucursal, Articulo = detalle.Articulo }
                        : new MantenimientoDetalleDeListaDePrecio { Precio = actual.Precio, LimiteSuperior = actual.LimiteSuperior, FechaInicio = actual.FechaInicio, FechaFin = actual.FechaFin, Oferta = actual.Oferta, Articulo = actual.Articulo };
                    nuevo.Costo = costo;
                    nuevo.Divisor = divisor;
                    nuevo.CandadoPorcentaje = Ranura(detalle, "Candado", ranura);
                    if (divisor != 0) nuevo.Precio = costo / divisor;
                    GuardarListaDePrecio(idDestino, new List<MantenimientoDetalleDeListaDePrecio> { nuevo }, false);
                }
            }
        }

        private static decimal Ranura(CambioDePrecio detalle, string campo, int ranura)
        {
            return (decimal)typeof(CambioDePrecio).GetProperty(campo + (ranura + 1)).GetValue(detalle, null);
        }

        /// <summary>
        /// The purchase capture's "price for the list" popup (Compras/CambioPrecioListaDirectoEnCompra): the article's
        /// replacement cost and price in the list the purchase settings name (the list's id), kept as any price change.
        /// </summary>
        public void CambioPrecioListaDirectoEnCompra(decimal costoRep, decimal precioLista, int idListaPrecio, long idArticulo)
        {
            MantenimientoDetalleDeListaDePrecio actual = _DAO.FindByProperties(new[] { "ListaDePrecio.Id", "Articulo.Id" }, new object[] { idListaPrecio, idArticulo });
            MantenimientoDetalleDeListaDePrecio nuevo = actual == null
                ? new MantenimientoDetalleDeListaDePrecio { Articulo = new ArticuloDTO { Id = idArticulo } }
                : new MantenimientoDetalleDeListaDePrecio { LimiteSuperior = actual.LimiteSuperior, Divisor = actual.Divisor, CandadoPorcentaje = actual.CandadoPorcentaje, FechaInicio = actual.FechaInicio, FechaFin = actual.FechaFin, Oferta = actual.Oferta, Articulo = actual.Articulo };
            nuevo.Costo = costoRep;
            nuevo.Precio = precioLista;
            GuardarListaDePrecio(idListaPrecio, new List<MantenimientoDetalleDeListaDePrecio> { nuevo }, false);
        }
    }
}
