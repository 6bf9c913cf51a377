using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for CartaPorteTipoFigura entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosCartaPorteTipoFigura : IGenericServices<CartaPorteTipoFigura, int>
    {
    }
}
