using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    /// <summary>
    /// Data access for Remolque records keyed by int, with only the generic operations.
    /// </summary>
    public class RemolqueDAO : GenericNHibernateDAO<Remolque, int>, IRemolqueDAO
    {
        public RemolqueDAO(string sf) : base(sf) { }
    }
}
