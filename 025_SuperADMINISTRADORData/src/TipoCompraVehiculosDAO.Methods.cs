/*
 * Data access for TipoCompraVehiculos entities with int keys, inheriting every operation from the
 * generic NHibernate base; the constructor only forwards sf.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using NHibernate;
using NHibernate.Linq;
using NHibernate.Criterion;

using SuperADMINISTRADOR.Core.DataInterfaces;


namespace SuperADMINISTRADOR.Data
{
    public class TipoCompraVehiculosDAO : GenericNHibernateDAO<TipoCompraVehiculos, int>, ITipoCompraVehiculosDAO
    {
        public TipoCompraVehiculosDAO(string sf) : base(sf)
        {
        }
    }
}
