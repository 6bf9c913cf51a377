using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for HistoricoCostos entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosHistoricoCostos : IGenericServices<HistoricoCostos, int>
    {
    }
}
