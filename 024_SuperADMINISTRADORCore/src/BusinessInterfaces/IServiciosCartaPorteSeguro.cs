using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for CartaPorteSeguro entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosCartaPorteSeguro : IGenericServices<CartaPorteSeguro, int>
    {
    }
}
