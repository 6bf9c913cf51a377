using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for CuentaContableOperacionAdicional entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosCuentaContableOperacionAdicional : IGenericServices<CuentaContableOperacionAdicional, int>
    {
    }
}
