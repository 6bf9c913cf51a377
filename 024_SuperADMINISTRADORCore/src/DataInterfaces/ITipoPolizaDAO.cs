using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TipoPoliza entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITipoPolizaDAO : IGenericDAO<TipoPoliza, int>
    {
    }
}
