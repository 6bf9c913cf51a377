/*
 * Data-access class for MovimientoRenta entities keyed by long. It inherits all behaviour from
 * GenericNHibernateDAO and forwards sf to the base.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Data
{
    public class MovimientoRentaDAO : GenericNHibernateDAO<MovimientoRenta, long>, IMovimientoRentaDAO
    {
        public MovimientoRentaDAO(string sf)
            : base(sf)
        {

        }
    }
}
