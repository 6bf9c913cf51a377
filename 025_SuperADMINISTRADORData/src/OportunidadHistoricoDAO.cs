/*
 * Gives OportunidadHistorico, keyed by int, the inherited NHibernate operations of
 * GenericNHibernateDAO with no additional queries.
 */
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Data;
using VelleLio.Base.Excepciones;

namespace SuperADMINISTRADOR.Data
{
    public class OportunidadHistoricoDAO : GenericNHibernateDAO<OportunidadHistorico, int>, IOportunidadHistoricoDAO
    {
        #region constructor
        public OportunidadHistoricoDAO(string sf) : base(sf) { }
        #endregion
    }
}
