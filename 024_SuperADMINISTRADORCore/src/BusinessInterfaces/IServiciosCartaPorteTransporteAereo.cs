using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for CartaPorteTransporteAereo entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosCartaPorteTransporteAereo : IGenericServices<CartaPorteTransporteAereo, int>
    {
    }
}
