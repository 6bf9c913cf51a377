using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for ContrasenaCreditoAutoriza entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosContrasenaCreditoAutoriza : IGenericServices<ContrasenaCreditoAutoriza, int>
    {
    }
}
