using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for MapaDetalle entities keyed by long; only the generic operations.
    /// </summary>
    public interface IServiciosMapaDetalle : IGenericServices<MapaDetalle, long>
    {
    }
}
