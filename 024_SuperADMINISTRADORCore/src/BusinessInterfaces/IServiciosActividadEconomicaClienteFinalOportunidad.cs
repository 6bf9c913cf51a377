using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for ActividadEconomicaClienteFinalOportunidad entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosActividadEconomicaClienteFinalOportunidad : IGenericServices<ActividadEconomicaClienteFinalOportunidad, int>
    {
    }
}
