using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for TipoImporte entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosTipoImporte : IGenericServices<TipoImporte, int>
    {
    }
}
