using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ContrasenaCreditoAutoriza entities keyed by int; only the generic operations.
    /// </summary>
    public interface IContrasenaCreditoAutorizaDAO : IGenericDAO<ContrasenaCreditoAutoriza, int>
    {
    }
}
