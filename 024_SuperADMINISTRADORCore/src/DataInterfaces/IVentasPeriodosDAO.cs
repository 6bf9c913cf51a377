using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for VentasPeriodos entities keyed by int; only the generic operations.
    /// </summary>
    public interface IVentasPeriodosDAO : IGenericDAO<VentasPeriodos, int>
    {
    }
}
