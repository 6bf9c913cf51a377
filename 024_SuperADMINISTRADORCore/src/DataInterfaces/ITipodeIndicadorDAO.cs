using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TipodeIndicador entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITipodeIndicadorDAO : IGenericDAO<TipodeIndicador, int>
    {
    }
}
