using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for EntidadFederativaSAT entities keyed by int; only the generic operations.
    /// </summary>
    public interface IEntidadFederativaSATDAO : IGenericDAO<EntidadFederativaSAT, int>
    {
    }
}
