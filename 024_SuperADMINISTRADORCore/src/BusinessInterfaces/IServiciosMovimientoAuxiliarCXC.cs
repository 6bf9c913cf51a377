using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for MovimientoAuxiliarCXC entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosMovimientoAuxiliarCXC : IGenericServices<MovimientoAuxiliarCXC, int>
    {
    }
}
