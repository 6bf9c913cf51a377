/*
 * Gives NHibernate data access for ProduccionMetaPronosticoAnual entities keyed by int, relying
 * entirely on the inherited generic operations.
 */
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class ProduccionMetaPronosticoAnualDAO : GenericNHibernateDAO<ProduccionMetaPronosticoAnual, int>, IProduccionMetaPronosticoAnualDAO
    {
        public ProduccionMetaPronosticoAnualDAO(string sf) : base(sf) { }
    }
}
