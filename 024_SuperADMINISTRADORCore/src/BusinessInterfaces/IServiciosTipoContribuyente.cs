using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for TipoContribuyente entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosTipoContribuyente : IGenericServices<TipoContribuyente, int>
    {
    }
}
