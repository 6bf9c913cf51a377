using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for Remolque entities keyed by int; only the generic operations.
    /// </summary>
    public interface IRemolqueDAO : IGenericDAO<Remolque, int>
    {
    }
}
