using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for CartaPorteTransporteFerroviario entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosCartaPorteTransporteFerroviario : IGenericServices<CartaPorteTransporteFerroviario, int>
    {
    }
}
