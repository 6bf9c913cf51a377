using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for PresupuestoContabilidadDetalle entities keyed by int; only the generic operations.
    /// </summary>
    public interface IPresupuestoContabilidadDetalleDAO : IGenericDAO<PresupuestoContabilidadDetalle, int>
    {
    }
}
