using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for PolizaGenerarCatalogo entities keyed by System.Int32; only the generic operations.
    /// </summary>
    public interface IServiciosPolizaGenerarCatalogo : IGenericServices<PolizaGenerarCatalogo, System.Int32>
    {
    }
}
