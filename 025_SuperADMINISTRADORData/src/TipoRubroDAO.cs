using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    /// <summary>
    /// Data access for TipoRubro records keyed by int, with only the generic operations.
    /// </summary>
    public class TipoRubroDAO : GenericNHibernateDAO<TipoRubro, int>, ITipoRubroDAO
    {
        public TipoRubroDAO(string sf) : base(sf) { }
    }
}
