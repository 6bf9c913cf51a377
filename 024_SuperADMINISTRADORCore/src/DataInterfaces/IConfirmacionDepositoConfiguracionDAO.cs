using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ConfirmacionDepositoConfiguracion entities keyed by int; only the generic operations.
    /// </summary>
    public interface IConfirmacionDepositoConfiguracionDAO : IGenericDAO<ConfirmacionDepositoConfiguracion, int>
    {
    }
}
