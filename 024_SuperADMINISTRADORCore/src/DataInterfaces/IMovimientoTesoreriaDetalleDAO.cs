using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for MovimientoTesoreriaDetalle entities keyed by int; only the generic operations.
    /// </summary>
    public interface IMovimientoTesoreriaDetalleDAO : IGenericDAO<MovimientoTesoreriaDetalle, int>
    {
    }
}
