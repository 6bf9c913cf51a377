using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for PrioridadTarea entities keyed by int; only the generic operations.
    /// </summary>
    public interface IPrioridadTareaDAO : IGenericDAO<PrioridadTarea, int>
    {
    }
}
