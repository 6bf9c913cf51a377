/*
 * Provides OrdenadoPrimeroDetalleCuentaPorCobrar data access through GenericNHibernateDAO with int
 * keys. The empty constructor simply forwards sf to the base.
 */
using NHibernate;
using NHibernate.Criterion;

using VelleLio.Infraestructure.Data;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class OrdenadoPrimeroDetalleCuentaPorCobrarDAO: GenericNHibernateDAO<OrdenadoPrimeroDetalleCuentaPorCobrar, int>, IOrdenadoPrimeroDetalleCuentaPorCobrarDAO
    {
        public OrdenadoPrimeroDetalleCuentaPorCobrarDAO(string sf) : base(sf)
        { }
    }
}
