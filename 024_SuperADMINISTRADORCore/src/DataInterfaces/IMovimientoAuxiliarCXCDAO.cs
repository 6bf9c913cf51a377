using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for MovimientoAuxiliarCXC entities keyed by int; only the generic operations.
    /// </summary>
    public interface IMovimientoAuxiliarCXCDAO : IGenericDAO<MovimientoAuxiliarCXC, int>
    {
    }
}
