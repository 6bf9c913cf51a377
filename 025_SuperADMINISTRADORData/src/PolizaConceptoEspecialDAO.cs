/*
 * Gives PolizaConceptoEspecial entities, keyed by int, the inherited generic NHibernate
 * data-access operations, with no queries of its own.
 */
namespace SuperADMINISTRADOR.Data
{
    using VelleLio.Infraestructure.Data;
    using NHibernate;
    using SuperADMINISTRADOR.Core;
    using SuperADMINISTRADOR.Core.DataInterfaces;

    public class PolizaConceptoEspecialDAO : GenericNHibernateDAO<PolizaConceptoEspecial, int>, IPolizaConceptoEspecialDAO
    {
        public PolizaConceptoEspecialDAO(string sf) : base(sf)
        {
        }
    }
}
