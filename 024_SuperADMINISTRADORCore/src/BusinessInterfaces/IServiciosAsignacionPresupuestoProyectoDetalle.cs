using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for AsignacionPresupuestoProyectoDetalle entities keyed by long; only the generic operations.
    /// </summary>
    public interface IServiciosAsignacionPresupuestoProyectoDetalle : IGenericServices<AsignacionPresupuestoProyectoDetalle, long>
    {
    }
}
