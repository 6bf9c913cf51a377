/*
 * Data-access object for TipoChequePagare entities with int keys; every operation beyond the
 * constructor is inherited from GenericNHibernateDAO.
 */
using VelleLio.Infraestructure.Data;
using NHibernate.Criterion;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class TipoChequePagareDAO : GenericNHibernateDAO<TipoChequePagare, int>, ITipoChequePagareDAO
    {
        public TipoChequePagareDAO(string sf)
            : base(sf)
        {
        }
    }
}
