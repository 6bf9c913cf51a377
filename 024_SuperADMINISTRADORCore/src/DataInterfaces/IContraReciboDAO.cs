using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ContraRecibo entities keyed by int; only the generic operations.
    /// </summary>
    public interface IContraReciboDAO : IGenericDAO<ContraRecibo, int>
    {
    }
}
