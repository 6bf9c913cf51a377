using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TipoMetodo entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITipoMetodoDAO : IGenericDAO<TipoMetodo, int>
    {
    }
}
