/*
 * EstatusChequePagare entities, keyed by int, are handled only by the inherited
 * GenericNHibernateDAO members; the constructor forwards its string unchanged.
 */
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Data;
using VelleLio.Base.Excepciones;

namespace SuperADMINISTRADOR.Data
{
    public class EstatusChequePagareDAO : GenericNHibernateDAO<EstatusChequePagare, int>, IEstatusChequePagareDAO
    {
        #region constructor
        public EstatusChequePagareDAO(string sf) : base(sf) { }
        #endregion
    }
}
