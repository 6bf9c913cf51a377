using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for CartaPorteContenedor entities keyed by int; only the generic operations.
    /// </summary>
    public interface ICartaPorteContenedorDAO : IGenericDAO<CartaPorteContenedor, int>
    {
    }
}
