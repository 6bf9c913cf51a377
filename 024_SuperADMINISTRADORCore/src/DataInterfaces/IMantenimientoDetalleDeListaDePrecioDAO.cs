/*
 * Data-access contract for MantenimientoDetalleDeListaDePrecio, adding a lookup that takes an
 * ArticuloServicio object, not its id, plus an int idLista.
 */
using NHibernate;
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    public interface IMantenimientoDetalleDeListaDePrecioDAO : IGenericDAO<MantenimientoDetalleDeListaDePrecio, int>
    {
        MantenimientoDetalleDeListaDePrecio ObtenerMantemientoDetalleListaPrecio(ArticuloServicio art, int idLista);       
    }
}
