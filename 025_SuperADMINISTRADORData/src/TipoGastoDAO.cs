using VelleLio.Infraestructure.Data;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Data
{
    /// <summary>
    /// Data access for TipoGasto records keyed by int, with only the generic operations.
    /// </summary>
    public class TipoGastoDAO : GenericNHibernateDAO<TipoGasto, int>, ITipoGastoDAO
    {
        public TipoGastoDAO(string sf) : base(sf) { }
    }
}
