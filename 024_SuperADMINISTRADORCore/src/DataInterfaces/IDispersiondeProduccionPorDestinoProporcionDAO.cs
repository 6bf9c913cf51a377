using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for DispersiondeProduccionPorDestinoProporcion entities keyed by int; only the generic operations.
    /// </summary>
    public interface IDispersiondeProduccionPorDestinoProporcionDAO : IGenericDAO<DispersiondeProduccionPorDestinoProporcion, int>
    {
    }
}
