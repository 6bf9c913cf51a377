using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for EstadoTarea entities keyed by int; only the generic operations.
    /// </summary>
    public interface IEstadoTareaDAO : IGenericDAO<EstadoTarea, int>
    {
    }
}
