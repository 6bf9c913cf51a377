using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TokenDescuento entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITokenDescuentoDAO : IGenericDAO<TokenDescuento, int>
    {
    }
}
