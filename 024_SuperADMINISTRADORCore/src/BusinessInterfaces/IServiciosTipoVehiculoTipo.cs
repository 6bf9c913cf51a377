using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for TipoVehiculoTipo entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosTipoVehiculoTipo : IGenericServices<TipoVehiculoTipo, int>
    {
    }
}
