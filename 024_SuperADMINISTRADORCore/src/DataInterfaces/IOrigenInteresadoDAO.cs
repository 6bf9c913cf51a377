using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for OrigenInteresado entities keyed by int; only the generic operations.
    /// </summary>
    public interface IOrigenInteresadoDAO : IGenericDAO<OrigenInteresado, int>
    {
    }
}
