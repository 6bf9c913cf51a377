using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for TipoPrestamo entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosTipoPrestamo : IGenericServices<TipoPrestamo, int>
    {
    }
}
