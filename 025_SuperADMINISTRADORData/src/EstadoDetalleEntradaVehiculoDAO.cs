/*
 * EstadoDetalleEntradaVehiculo data access, keyed by int, comes wholly from GenericNHibernateDAO;
 * the constructor adds no setup beyond handing sf to the base.
 */
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class EstadoDetalleEntradaVehiculoDAO : GenericNHibernateDAO<EstadoDetalleEntradaVehiculo, int>, IEstadoDetalleEntradaVehiculoDAO
    {
        public EstadoDetalleEntradaVehiculoDAO(string sf)
            : base(sf)
        {
        }
    }
}
