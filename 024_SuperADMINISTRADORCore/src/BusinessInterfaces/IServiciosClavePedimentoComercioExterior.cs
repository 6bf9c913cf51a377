using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for ClavePedimentoComercioExterior entities keyed by System.Int32; only the generic operations.
    /// </summary>
    public interface IServiciosClavePedimentoComercioExterior : IGenericServices<ClavePedimentoComercioExterior, System.Int32>
    {
    }
}
