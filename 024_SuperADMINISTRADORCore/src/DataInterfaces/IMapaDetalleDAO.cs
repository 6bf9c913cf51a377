using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for MapaDetalle entities keyed by long; only the generic operations.
    /// </summary>
    public interface IMapaDetalleDAO : IGenericDAO<MapaDetalle, long>
    {
    }
}
