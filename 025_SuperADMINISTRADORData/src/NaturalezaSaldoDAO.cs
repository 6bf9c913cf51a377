using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    /// <summary>
    /// Data access for NaturalezaSaldo keyed by int, with only the generic operations.
    /// </summary>
    public class NaturalezaSaldoDAO : GenericNHibernateDAO<NaturalezaSaldo, int>, INaturalezaSaldoDAO
    {
        public NaturalezaSaldoDAO(string sf) : base(sf) { }
    }
}
