using VelleLio.Infraestructure.Data;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Data
{
    /// <summary>
    /// Data access for TipoNotaCredito keyed by int, with only the generic operations.
    /// </summary>
    public class TipoNotaCreditoDAO : GenericNHibernateDAO<TipoNotaCredito, int>, ITipoNotaCreditoDAO
    {
        public TipoNotaCreditoDAO(string sf) : base(sf) { }
    }
}
