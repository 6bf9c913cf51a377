using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for Tarea entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITareaDAO : IGenericDAO<Tarea, int>
    {
    }
}
