using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TipoRubro entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITipoRubroDAO : IGenericDAO<TipoRubro, int>
    {
    }
}
