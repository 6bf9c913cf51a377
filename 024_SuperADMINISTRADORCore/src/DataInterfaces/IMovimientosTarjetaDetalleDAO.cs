using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for MovimientosTarjetaDetalle entities keyed by int; only the generic operations.
    /// </summary>
    public interface IMovimientosTarjetaDetalleDAO : IGenericDAO<MovimientosTarjetaDetalle, int>
    {
    }
}
