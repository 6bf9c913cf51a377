using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for CartaPorteCarro entities keyed by int; only the generic operations.
    /// </summary>
    public interface ICartaPorteCarroDAO : IGenericDAO<CartaPorteCarro, int>
    {
    }
}
