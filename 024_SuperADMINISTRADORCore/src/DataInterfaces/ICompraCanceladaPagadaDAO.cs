using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for CompraCanceladaPagada entities keyed by int; only the generic operations.
    /// </summary>
    public interface ICompraCanceladaPagadaDAO : IGenericDAO<CompraCanceladaPagada, int>
    {
    }
}
