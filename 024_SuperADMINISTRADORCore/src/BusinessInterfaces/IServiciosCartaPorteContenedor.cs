using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for CartaPorteContenedor entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosCartaPorteContenedor : IGenericServices<CartaPorteContenedor, int>
    {
    }
}
