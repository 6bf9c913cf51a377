using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for ChequeSucursales entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosChequeSucursales : IGenericServices<ChequeSucursales, int>
    {
    }
}
