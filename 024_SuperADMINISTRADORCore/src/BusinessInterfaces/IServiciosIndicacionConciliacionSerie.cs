using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for IndicacionConciliacionSerie entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosIndicacionConciliacionSerie : IGenericServices<IndicacionConciliacionSerie, int>
    {
    }
}
