using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for CartaPorteAutoTransporte entities keyed by int; only the generic operations.
    /// </summary>
    public interface ICartaPorteAutoTransporteDAO : IGenericDAO<CartaPorteAutoTransporte, int>
    {
    }
}
