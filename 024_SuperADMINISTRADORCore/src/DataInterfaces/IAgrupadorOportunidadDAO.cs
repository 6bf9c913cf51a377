using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for AgrupadorOportunidad entities keyed by int; only the generic operations.
    /// </summary>
    public interface IAgrupadorOportunidadDAO : IGenericDAO<AgrupadorOportunidad, int>
    {
    }
}
