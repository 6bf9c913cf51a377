using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for TipoCuentaVenta entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosTipoCuentaVenta : IGenericServices<TipoCuentaVenta, int>
    {
    }
}
