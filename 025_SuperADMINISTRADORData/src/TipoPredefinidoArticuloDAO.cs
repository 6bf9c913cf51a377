using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    /// <summary>
    /// Data access for TipoPredefinidoArticulo keyed by int; adds nothing beyond the generic base.
    /// </summary>
    public class TipoPredefinidoArticuloDAO : GenericNHibernateDAO<TipoPredefinidoArticulo, int>, ITipoPredefinidoArticuloDAO
    {
        public TipoPredefinidoArticuloDAO(string sf) : base(sf) { }
    }
}
