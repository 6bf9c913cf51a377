/*
 * Gives AutorizacionTipoComprobanteCompra an NHibernate DAO keyed by int. All data access is
 * inherited from GenericNHibernateDAO, and the sf string goes unchanged to the base constructor.
 */
using NHibernate;
using NHibernate.Criterion;

using VelleLio.Infraestructure.Data;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class AutorizacionTipoComprobanteCompraDAO: GenericNHibernateDAO<AutorizacionTipoComprobanteCompra, int>, IAutorizacionTipoComprobanteCompraDAO
    {
        public AutorizacionTipoComprobanteCompraDAO(string sf) : base(sf)
        {
        }
    }
}
