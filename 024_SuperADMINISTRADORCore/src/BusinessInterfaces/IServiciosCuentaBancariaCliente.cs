using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for CuentaBancariaCliente entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosCuentaBancariaCliente : IGenericServices<CuentaBancariaCliente, int>
    {
    }
}
