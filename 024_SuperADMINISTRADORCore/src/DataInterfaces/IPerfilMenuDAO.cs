using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for PerfilMenu entities keyed by int; only the generic operations.
    /// </summary>
    public interface IPerfilMenuDAO : IGenericDAO<PerfilMenu, int>
    {
    }
}
