using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for NivelSalarial entities keyed by int; only the generic operations.
    /// </summary>
    public interface INivelSalarialDAO : IGenericDAO<NivelSalarial, int>
    {
    }
}
