using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for RutaPlataforma entities keyed by System.Int32; only the generic operations.
    /// </summary>
    public interface IServiciosRutaPlataforma : IGenericServices<RutaPlataforma, System.Int32>
    {
    }
}
