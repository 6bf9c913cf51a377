/*
 * Data access for ConfirmacionDepositoCuenta entities with int keys; every operation is inherited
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
    public class ConfirmacionDepositoCuentaDAO : GenericNHibernateDAO<ConfirmacionDepositoCuenta, int>, IConfirmacionDepositoCuentaDAO
    {
        public ConfirmacionDepositoCuentaDAO(string sf) : base(sf)
        {
        }
    }
}
