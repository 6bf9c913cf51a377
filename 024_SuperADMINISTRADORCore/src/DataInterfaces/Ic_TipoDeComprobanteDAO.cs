using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for c_TipoDeComprobante entities keyed by int; only the generic operations.
    /// </summary>
    public interface Ic_TipoDeComprobanteDAO : IGenericDAO<c_TipoDeComprobante, int>
    {
    }
}
