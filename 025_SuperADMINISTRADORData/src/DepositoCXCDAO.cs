/*
 * Gives DepositoCXC records generic NHibernate data access, keyed by long rather than int.
 */
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Data
{
    public class DepositoCXCDAO : GenericNHibernateDAO<DepositoCXC, long>, IDepositoCXCDAO
    {
        public DepositoCXCDAO(string sf)
            : base(sf) { }
    }
}
