using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for CartaPorteTransporteAereo entities keyed by int; only the generic operations.
    /// </summary>
    public interface ICartaPorteTransporteAereoDAO : IGenericDAO<CartaPorteTransporteAereo, int>
    {
    }
}
