using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for RutaEntregaRemision entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosRutaEntregaRemision : IGenericServices<RutaEntregaRemision, int>
    {
    }
}
