/*
 * Gives ConceptoGastoNumeroCatalogo entities, keyed by int, the generic NHibernate data access of
 * its base class, adding no queries of its own.
 */
using System.Linq.Expressions;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Data;

namespace SuperADMINISTRADOR.Data
{
    public class ConceptoGastoNumeroCatalogoDAO : GenericNHibernateDAO<ConceptoGastoNumeroCatalogo, int>, IConceptoGastoNumeroCatalogoDAO
    {
        #region constructor
        public ConceptoGastoNumeroCatalogoDAO(string sf) : base(sf) { }
        #endregion
    }
} 
