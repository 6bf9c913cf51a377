using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for TipoCuentaCompra entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosTipoCuentaCompra : IGenericServices<TipoCuentaCompra, int>
    {
    }
}
