using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for MovimientoRenta entities keyed by long; only the generic operations.
    /// </summary>
    public interface IMovimientoRentaDAO : IGenericDAO<MovimientoRenta, long>
    {
    }
}
