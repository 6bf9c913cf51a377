using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ClasificacionProductosSucursal entities keyed by int; only the generic operations.
    /// </summary>
    public interface IClasificacionProductosSucursalDAO : IGenericDAO<ClasificacionProductosSucursal, int>
    {
    }
}
