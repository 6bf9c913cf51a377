/*
 * Provides NHibernate data access for TipoListaDePrecio keyed by int, with only the generic base
 * DAO's operations.
 */
using NHibernate;
using NHibernate.Criterion;
using VelleLio.Infraestructure.Data;
using NHibernate.Transform;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class TipoListaDePrecioDAO : GenericNHibernateDAO<TipoListaDePrecio, int>, ITipoListaDePrecioDAO
    {
        public TipoListaDePrecioDAO(string sf)
            : base(sf)
        {

        }
    }
}
