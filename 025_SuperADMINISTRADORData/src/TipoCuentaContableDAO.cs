/*
 * Gives NHibernate data access for TipoCuentaContable entities keyed by int, using only inherited
 * generic operations.
 */
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class TipoCuentaContableDAO : GenericNHibernateDAO<TipoCuentaContable, int>, ITipoCuentaContableDAO
    {
        public TipoCuentaContableDAO(string sf) : base(sf) { }
    }
}
