/*
 * Data-access contract for MantenimientoDetalleDeListaDeCosto, adding a lookup that takes an
 * ArticuloServicio object, not its id, plus an int idLista.
 */
using NHibernate;
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    public interface IMantenimientoDetalleDeListaDeCostoDAO : IGenericDAO<MantenimientoDetalleDeListaDeCosto, int>
    {
        MantenimientoDetalleDeListaDeCosto ObtenerMantemientoDetalleListaCosto(ArticuloServicio art, int idLista);       
    }
}
