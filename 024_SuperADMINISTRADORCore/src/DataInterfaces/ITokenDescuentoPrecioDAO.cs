using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TokenDescuentoPrecio entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITokenDescuentoPrecioDAO : IGenericDAO<TokenDescuentoPrecio, int>
    {
    }
}
