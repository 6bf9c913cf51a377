using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for ComercioExterior entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosComercioExterior : IGenericServices<ComercioExterior, int>
    {
    }
}
