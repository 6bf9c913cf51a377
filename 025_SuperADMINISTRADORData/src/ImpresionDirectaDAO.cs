/*
 * Generic NHibernate data access for ImpresionDirecta, keyed by long rather than int, with no
 * members of its own.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class ImpresionDirectaDAO : GenericNHibernateDAO<ImpresionDirecta, long>, IImpresionDirectaDAO
    {
        #region constructor
        public ImpresionDirectaDAO(string sf) : base(sf) { }
        #endregion
    }
}
