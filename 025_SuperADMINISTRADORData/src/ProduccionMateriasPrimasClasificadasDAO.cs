using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    /// <summary>
    /// Data access for ProduccionMateriasPrimasClasificadas keyed by int; adds nothing beyond the
    /// generic base.
    /// </summary>
    public class ProduccionMateriasPrimasClasificadasDAO : GenericNHibernateDAO<ProduccionMateriasPrimasClasificadas, int>, IProduccionMateriasPrimasClasificadasDAO
    {
        public ProduccionMateriasPrimasClasificadasDAO(string sf) : base(sf) { }
    }
}
