using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for CuentaDepositoCorteCaja entities keyed by int; only the generic operations.
    /// </summary>
    public interface ICuentaDepositoCorteCajaDAO : IGenericDAO<CuentaDepositoCorteCaja, int>
    {
    }
}
