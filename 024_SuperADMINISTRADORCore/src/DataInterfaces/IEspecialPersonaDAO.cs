using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for EspecialPersona entities keyed by int; only the generic operations.
    /// </summary>
    public interface IEspecialPersonaDAO : IGenericDAO<EspecialPersona, int>
    {
    }
}
