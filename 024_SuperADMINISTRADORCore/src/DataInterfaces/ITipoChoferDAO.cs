using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TipoChofer entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITipoChoferDAO : IGenericDAO<TipoChofer, int>
    {
    }
}
