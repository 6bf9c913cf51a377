using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    /// <summary>
    /// Data access for TipoComprobanteVenta keyed by int; adds nothing beyond the generic base.
    /// </summary>
    public class TipoComprobanteVentaDAO : GenericNHibernateDAO<TipoComprobanteVenta, int>, ITipoComprobanteVentaDAO
    {
        public TipoComprobanteVentaDAO(string sf) : base(sf) { }
    }
}
