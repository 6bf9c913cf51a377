using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for TipoOpcionPromedioInteres entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosTipoOpcionPromedioInteres : IGenericServices<TipoOpcionPromedioInteres, int>
    {
    }
}
