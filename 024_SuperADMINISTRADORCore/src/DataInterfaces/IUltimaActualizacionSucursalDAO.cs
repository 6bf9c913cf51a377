using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for UltimaActualizacionSucursal entities keyed by int; only the generic operations.
    /// </summary>
    public interface IUltimaActualizacionSucursalDAO : IGenericDAO<UltimaActualizacionSucursal, int>
    {
    }
}
