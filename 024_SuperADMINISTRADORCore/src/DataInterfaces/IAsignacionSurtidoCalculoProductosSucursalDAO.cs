using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for AsignacionSurtidoCalculoProductosSucursal entities keyed by int; only the generic operations.
    /// </summary>
    public interface IAsignacionSurtidoCalculoProductosSucursalDAO : IGenericDAO<AsignacionSurtidoCalculoProductosSucursal, int>
    {
    }
}
