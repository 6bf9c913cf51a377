using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for TipoNotaCredito entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosTipoNotaCredito : IGenericServices<TipoNotaCredito, int>
    {
    }
}
