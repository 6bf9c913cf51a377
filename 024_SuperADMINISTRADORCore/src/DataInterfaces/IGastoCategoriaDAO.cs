using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for GastoCategoria entities keyed by int; only the generic operations.
    /// </summary>
    public interface IGastoCategoriaDAO : IGenericDAO<GastoCategoria, int>
    {
    }
}
