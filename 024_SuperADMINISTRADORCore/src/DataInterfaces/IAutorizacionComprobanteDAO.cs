using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for AutorizacionComprobante entities keyed by int; only the generic operations.
    /// </summary>
    public interface IAutorizacionComprobanteDAO : IGenericDAO<AutorizacionComprobante, int>
    {
    }
}
