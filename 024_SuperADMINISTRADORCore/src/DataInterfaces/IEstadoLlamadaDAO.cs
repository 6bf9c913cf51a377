using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for EstadoLlamada entities keyed by int; only the generic operations.
    /// </summary>
    public interface IEstadoLlamadaDAO : IGenericDAO<EstadoLlamada, int>
    {
    }
}
