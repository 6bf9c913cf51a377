using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for TipoMetodo entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosTipoMetodo : IGenericServices<TipoMetodo, int>
    {
    }
}
