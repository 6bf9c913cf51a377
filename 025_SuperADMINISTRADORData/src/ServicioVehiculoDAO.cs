using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using NHibernate;


namespace SuperADMINISTRADOR.Data
{
    /// <summary>
    /// Data access for ServicioVehiculo entities with int keys; every operation comes from
    /// GenericNHibernateDAO.
    /// </summary>
    public class ServicioVehiculoDAO : GenericNHibernateDAO<ServicioVehiculo, int>, IServicioVehiculoDAO
    {
        public ServicioVehiculoDAO(string sf)
            : base(sf)
        {
        }
    }
}
