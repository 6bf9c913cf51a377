using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for TipoServicioOrdenTrabajo entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosTipoServicioOrdenTrabajo : IGenericServices<TipoServicioOrdenTrabajo, int>
    {
    }
}
