/*
 * Gives NHibernate data access for TipoMetodo entities keyed by int, adding nothing to the
 * inherited operations.
 */
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class TipoMetodoDAO : GenericNHibernateDAO<TipoMetodo, int>, ITipoMetodoDAO
    {
        public TipoMetodoDAO(string sf) : base(sf) { }
    }
}
