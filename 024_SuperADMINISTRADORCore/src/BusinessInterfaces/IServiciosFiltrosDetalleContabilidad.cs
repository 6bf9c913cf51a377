using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for FiltrosDetalleContabilidad entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosFiltrosDetalleContabilidad : IGenericServices<FiltrosDetalleContabilidad, int>
    {
    }
}
