using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for CartaPorteTransporteMaritimo entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosCartaPorteTransporteMaritimo : IGenericServices<CartaPorteTransporteMaritimo, int>
    {
    }
}
