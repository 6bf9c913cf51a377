using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TipoGasto entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITipoGastoDAO : IGenericDAO<TipoGasto, int>
    {
    }
}
