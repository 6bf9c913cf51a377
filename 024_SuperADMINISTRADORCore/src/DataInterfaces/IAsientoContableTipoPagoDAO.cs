using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for AsientoContableTipoPago entities keyed by int; only the generic operations.
    /// </summary>
    public interface IAsientoContableTipoPagoDAO : IGenericDAO<AsientoContableTipoPago, int>
    {
    }
}
