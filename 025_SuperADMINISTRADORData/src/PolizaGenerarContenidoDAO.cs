using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    /// <summary>
    /// Data access for PolizaGenerarContenido keyed by int; adds nothing beyond the generic base.
    /// </summary>
    public class PolizaGenerarContenidoDAO : GenericNHibernateDAO<PolizaGenerarContenido, int>, IPolizaGenerarContenidoDAO
    {
        public PolizaGenerarContenidoDAO(string sf) : base(sf) { }
    }
}
