using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for CompraPago entities keyed by int; only the generic operations.
    /// </summary>
    public interface ICompraPagoDAO : IGenericDAO<CompraPago, int>
    {
    }
}
