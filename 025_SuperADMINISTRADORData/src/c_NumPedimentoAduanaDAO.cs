/*
 * Generic NHibernate persistence for c_NumPedimentoAduana keyed by int, adding no members beyond
 * the constructor that forwards its string.
 */
using System.Linq.Expressions;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Data;

namespace SuperADMINISTRADOR.Data
{
    public class c_NumPedimentoAduanaDAO : GenericNHibernateDAO<c_NumPedimentoAduana, int>, Ic_NumPedimentoAduanaDAO
    {
        #region constructor
        public c_NumPedimentoAduanaDAO(string sf) : base(sf) { }
        #endregion
    }
}
