using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for Medico entities keyed by int; only the generic operations.
    /// </summary>
    public interface IMedicoDAO : IGenericDAO<Medico, int>
    {
    }
}
