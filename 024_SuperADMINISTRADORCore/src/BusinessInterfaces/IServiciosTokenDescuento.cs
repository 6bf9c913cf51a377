using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for TokenDescuento entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosTokenDescuento : IGenericServices<TokenDescuento, int>
    {
    }
}
