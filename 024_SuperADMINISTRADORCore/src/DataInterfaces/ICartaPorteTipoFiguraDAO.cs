using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for CartaPorteTipoFigura entities keyed by int; only the generic operations.
    /// </summary>
    public interface ICartaPorteTipoFiguraDAO : IGenericDAO<CartaPorteTipoFigura, int>
    {
    }
}
