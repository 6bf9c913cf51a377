/*
 * Data access for PolizaModulo by int key; every read and write comes from GenericNHibernateDAO,
 * which receives the constructor string.
 */
using System.Linq.Expressions;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Data;

namespace SuperADMINISTRADOR.Data
{
    public class PolizaModuloDAO : GenericNHibernateDAO<PolizaModulo, int>, IPolizaModuloDAO
    {
        #region constructor
        public PolizaModuloDAO(string sf) : base(sf) { }
        #endregion
    }
}
