using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for PlaneacionyPronosticosProductosSucursal entities keyed by long; only the generic operations.
    /// </summary>
    public interface IPlaneacionyPronosticosProductosSucursalDAO : IGenericDAO<PlaneacionyPronosticosProductosSucursal, long>
    {
    }
}
