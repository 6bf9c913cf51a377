using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for Chofer entities keyed by int; only the generic operations.
    /// </summary>
    public interface IChoferDAO : IGenericDAO<Chofer, int>
    {
    }
}
