using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for CartaPorteTransporteMaritimo entities keyed by int; only the generic operations.
    /// </summary>
    public interface ICartaPorteTransporteMaritimoDAO : IGenericDAO<CartaPorteTransporteMaritimo, int>
    {
    }
}
