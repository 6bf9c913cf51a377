using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    /// <summary>
    /// Data access for NivelSocioEconomico keyed by int; adds nothing beyond the generic base.
    /// </summary>
    public class NivelSocioEconomicoDAO : GenericNHibernateDAO<NivelSocioEconomico, int>, INivelSocioEconomicoDAO
    {
        public NivelSocioEconomicoDAO(string sf) : base(sf) { }
    }
}
