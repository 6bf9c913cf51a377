using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ActividadEconomicaClienteFinalOportunidad entities keyed by int; only the generic operations.
    /// </summary>
    public interface IActividadEconomicaClienteFinalOportunidadDAO : IGenericDAO<ActividadEconomicaClienteFinalOportunidad, int>
    {
    }
}
