using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    /// <summary>
    /// The class name differs from its entity: it manages TipoPoliza rows keyed by int.
    /// </summary>
    public class TipoPolizaCXPDAO : GenericNHibernateDAO<TipoPoliza, int>, ITipoPolizaCXPDAO
    {
        public TipoPolizaCXPDAO(string sf) : base(sf) { }
    }
}
