using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for TipoCostoVenta entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosTipoCostoVenta : IGenericServices<TipoCostoVenta, int>
    {
    }
}
