using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for AgenciaAduanera entities keyed by int; only the generic operations.
    /// </summary>
    public interface IAgenciaAduaneraDAO : IGenericDAO<AgenciaAduanera, int>
    {
    }
}
