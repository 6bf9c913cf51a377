using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for AsignacionPresupuestoVendedorDetalle entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosAsignacionPresupuestoVendedorDetalle : IGenericServices<AsignacionPresupuestoVendedorDetalle, int>
    {
    }
}
