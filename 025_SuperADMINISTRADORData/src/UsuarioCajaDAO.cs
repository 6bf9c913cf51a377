using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    /// <summary>
    /// Data access for UsuarioCaja keyed by int; adds nothing beyond the generic base.
    /// </summary>
    public class UsuarioCajaDAO : GenericNHibernateDAO<UsuarioCaja, int>, IUsuarioCajaDAO
    {
        public UsuarioCajaDAO(string sf) : base(sf) { }
    }
}
