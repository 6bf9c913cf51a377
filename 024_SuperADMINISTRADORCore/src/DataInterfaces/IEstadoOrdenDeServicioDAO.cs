using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for EstadoOrdenDeServicio entities keyed by int; only the generic operations.
    /// </summary>
    public interface IEstadoOrdenDeServicioDAO : IGenericDAO<EstadoOrdenDeServicio, int>
    {
    }
}
