using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for TipoCajaChicaTipo entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosTipoCajaChicaTipo : IGenericServices<TipoCajaChicaTipo, int>
    {
    }
}
