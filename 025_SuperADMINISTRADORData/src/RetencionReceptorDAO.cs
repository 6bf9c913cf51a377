/*
 * RetencionReceptor records, keyed by int, are read and saved entirely through the inherited
 * GenericNHibernateDAO operations.
 */
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Data;

namespace SuperADMINISTRADOR.Data
{
    public class RetencionReceptorDAO : GenericNHibernateDAO<RetencionReceptor, int>, IRetencionReceptorDAO
    {
        #region constructor
        public RetencionReceptorDAO(string sf) : base(sf) { }
        #endregion
    }
} 
