using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for UltimaActualizacionSucursal entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosUltimaActualizacionSucursal : IGenericServices<UltimaActualizacionSucursal, int>
    {
    }
}
