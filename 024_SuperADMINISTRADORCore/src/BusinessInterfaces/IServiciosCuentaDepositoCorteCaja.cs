using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for CuentaDepositoCorteCaja entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosCuentaDepositoCorteCaja : IGenericServices<CuentaDepositoCorteCaja, int>
    {
    }
}
