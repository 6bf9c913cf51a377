using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for TipoPromedioInteres entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosTipoPromedioInteres : IGenericServices<TipoPromedioInteres, int>
    {
    }
}
