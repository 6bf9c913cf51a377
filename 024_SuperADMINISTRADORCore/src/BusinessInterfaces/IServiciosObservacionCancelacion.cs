using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for SuperADMINISTRADOR.Core.ObservacionCancelacion entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosObservacionCancelacion : IGenericServices<SuperADMINISTRADOR.Core.ObservacionCancelacion, int>
    {
    }
}
