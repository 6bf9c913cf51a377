using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ColoniaSAT entities keyed by int; only the generic operations.
    /// </summary>
    public interface IColoniaSATDAO : IGenericDAO<ColoniaSAT, int>
    {
    }
}
