using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for CartaPorteAutoTransporte entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosCartaPorteAutoTransporte : IGenericServices<CartaPorteAutoTransporte, int>
    {
    }
}
