/*
 * Generic NHibernate data access for TipoBeneficioPuntos with int keys; the only member forwards
 * the string to the base.
 */
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Data;

namespace SuperADMINISTRADOR.Data
{
    public class TipoBeneficioPuntosDAO : GenericNHibernateDAO<TipoBeneficioPuntos, int>, ITipoBeneficioPuntosDAO
    {
        #region constructor
        public TipoBeneficioPuntosDAO(string sf) : base(sf) { }
        #endregion
    }
}
