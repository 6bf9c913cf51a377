/*
 * Data access for MovimientoTesoreriaDetalle entities with int keys; every operation is inherited
 * from the generic NHibernate base, and the constructor only forwards sf.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using NHibernate;
using NHibernate.Linq;
using NHibernate.Criterion;

using SuperADMINISTRADOR.Core.DataInterfaces;


namespace SuperADMINISTRADOR.Data
{
    public class MovimientoTesoreriaDetalleDAO : GenericNHibernateDAO<MovimientoTesoreriaDetalle, int>, IMovimientoTesoreriaDetalleDAO
    {
        public MovimientoTesoreriaDetalleDAO(string sf) : base(sf)
        {
        }
    }
}
