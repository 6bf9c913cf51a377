using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for Grupo entities keyed by int; only the generic operations.
    /// </summary>
    public interface IGrupoDAO : IGenericDAO<Grupo, int>
    {
    }
}
