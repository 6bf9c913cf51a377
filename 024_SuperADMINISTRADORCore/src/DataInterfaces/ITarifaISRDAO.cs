using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TarifaISR entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITarifaISRDAO : IGenericDAO<TarifaISR, int>
    {
    }
}
