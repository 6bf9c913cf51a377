using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for CartaPorteTransporteFerroviario entities keyed by int; only the generic operations.
    /// </summary>
    public interface ICartaPorteTransporteFerroviarioDAO : IGenericDAO<CartaPorteTransporteFerroviario, int>
    {
    }
}
