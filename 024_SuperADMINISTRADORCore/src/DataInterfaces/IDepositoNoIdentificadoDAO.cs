using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for DepositoNoIdentificado entities keyed by int; only the generic operations.
    /// </summary>
    public interface IDepositoNoIdentificadoDAO : IGenericDAO<DepositoNoIdentificado, int>
    {
    }
}
