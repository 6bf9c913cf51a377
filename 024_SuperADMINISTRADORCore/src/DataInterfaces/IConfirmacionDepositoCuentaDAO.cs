using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ConfirmacionDepositoCuenta entities keyed by int; only the generic operations.
    /// </summary>
    public interface IConfirmacionDepositoCuentaDAO : IGenericDAO<ConfirmacionDepositoCuenta, int>
    {
    }
}
