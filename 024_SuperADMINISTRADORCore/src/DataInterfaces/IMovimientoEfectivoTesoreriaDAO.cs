using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for MovimientoEfectivoTesoreria entities keyed by int; only the generic operations.
    /// </summary>
    public interface IMovimientoEfectivoTesoreriaDAO : IGenericDAO<MovimientoEfectivoTesoreria, int>
    {
    }
}
