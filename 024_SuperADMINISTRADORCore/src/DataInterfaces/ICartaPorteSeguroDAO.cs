using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for CartaPorteSeguro entities keyed by int; only the generic operations.
    /// </summary>
    public interface ICartaPorteSeguroDAO : IGenericDAO<CartaPorteSeguro, int>
    {
    }
}
