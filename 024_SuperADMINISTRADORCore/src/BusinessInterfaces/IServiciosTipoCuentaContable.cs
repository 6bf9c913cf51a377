using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for TipoCuentaContable entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosTipoCuentaContable : IGenericServices<TipoCuentaContable, int>
    {
    }
}
