using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for AsignacionPresupuestoProyectoDetalle entities keyed by long; only the generic operations.
    /// </summary>
    public interface IAsignacionPresupuestoProyectoDetalleDAO : IGenericDAO<AsignacionPresupuestoProyectoDetalle, long>
    {
    }
}
