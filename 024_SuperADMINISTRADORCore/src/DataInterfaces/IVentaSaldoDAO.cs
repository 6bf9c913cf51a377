using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for VentaSaldo entities keyed by long; only the generic operations.
    /// </summary>
    public interface IVentaSaldoDAO : IGenericDAO<VentaSaldo, long>
    {
    }
}
