using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    /// <summary>
    /// Data access for OrigenDestino keyed by int; adds nothing beyond the generic base.
    /// </summary>
    public class OrigenDestinoDAO : GenericNHibernateDAO<OrigenDestino, int>, IOrigenDestinoDAO
    {
        public OrigenDestinoDAO(string sf) : base(sf) { }
    }
}
