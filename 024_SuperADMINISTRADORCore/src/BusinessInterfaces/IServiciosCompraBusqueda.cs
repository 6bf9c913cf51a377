using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for CompraBusqueda entities keyed by System.Int64; only the generic operations.
    /// </summary>
    public interface IServiciosCompraBusqueda : IGenericServices<CompraBusqueda, System.Int64>
    {
    }
}
