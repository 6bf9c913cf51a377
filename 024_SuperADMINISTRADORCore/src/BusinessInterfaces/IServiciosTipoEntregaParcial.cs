using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for TipoEntregaParcial entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosTipoEntregaParcial : IGenericServices<TipoEntregaParcial, int>
    {
    }
}
