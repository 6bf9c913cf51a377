using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ConfirmacionDeposito entities keyed by long; only the generic operations.
    /// </summary>
    public interface IConfirmacionDepositoDAO : IGenericDAO<ConfirmacionDeposito, long>
    {
    }
}
