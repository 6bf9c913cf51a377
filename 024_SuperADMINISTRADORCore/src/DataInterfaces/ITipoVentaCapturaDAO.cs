using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TipoVentaCaptura entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITipoVentaCapturaDAO : IGenericDAO<TipoVentaCaptura, int>
    {
    }
}
