using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for Aval entities keyed by int; only the generic operations.
    /// </summary>
    public interface IAvalDAO : IGenericDAO<Aval, int>
    {
    }
}
