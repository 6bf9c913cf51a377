using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ConfirmacionDepositoMovimiento entities keyed by long; only the generic operations.
    /// </summary>
    public interface IConfirmacionDepositoMovimientoDAO : IGenericDAO<ConfirmacionDepositoMovimiento, long>
    {
    }
}
