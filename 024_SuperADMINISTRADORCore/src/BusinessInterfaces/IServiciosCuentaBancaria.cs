using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for CuentaBancaria entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosCuentaBancaria : IGenericServices<CuentaBancaria, int>
    {
    }
}
