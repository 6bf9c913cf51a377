using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for PrioridadTarea entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosPrioridadTarea : IGenericServices<PrioridadTarea, int>
    {
    }
}
