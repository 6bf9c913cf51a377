using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for CompraBusqueda entities keyed by long; only the generic operations.
    /// </summary>
    public interface ICompraBusquedaDAO : IGenericDAO<CompraBusqueda, long>
    {
    }
}
