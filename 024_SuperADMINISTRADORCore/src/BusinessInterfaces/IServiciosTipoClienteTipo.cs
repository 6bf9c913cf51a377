using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for TipoClienteTipo entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosTipoClienteTipo : IGenericServices<TipoClienteTipo, int>
    {
    }
}
