/*
 * Binds the generic NHibernate base to CuentaCompra with int keys; the constructor passes its
 * string unchanged to the base constructor.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using NHibernate;
using NHibernate.Linq;
using NHibernate.Transform;
using NHibernate.Persister.Entity;

namespace SuperADMINISTRADOR.Data
{
    public class CuentaCompraDAO : GenericNHibernateDAO<CuentaCompra, int>, ICuentaCompraDAO
    {
        public CuentaCompraDAO(string sf)
            : base(sf) { }
    }
}
