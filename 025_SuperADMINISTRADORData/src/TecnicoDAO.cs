using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    /// <summary>
    /// Data access for Tecnico records keyed by int, with only the generic operations.
    /// </summary>
    public class TecnicoDAO : GenericNHibernateDAO<Tecnico, int>, ITecnicoDAO
    {
        public TecnicoDAO(string sf) : base(sf) { }
    }
}
