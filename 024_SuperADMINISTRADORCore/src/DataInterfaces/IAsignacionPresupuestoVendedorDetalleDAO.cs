using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for AsignacionPresupuestoVendedorDetalle entities keyed by int; only the generic operations.
    /// </summary>
    public interface IAsignacionPresupuestoVendedorDetalleDAO : IGenericDAO<AsignacionPresupuestoVendedorDetalle, int>
    {
    }
}
