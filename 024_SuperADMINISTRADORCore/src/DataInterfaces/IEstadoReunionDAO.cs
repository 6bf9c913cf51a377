using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for EstadoReunion entities keyed by int; only the generic operations.
    /// </summary>
    public interface IEstadoReunionDAO : IGenericDAO<EstadoReunion, int>
    {
    }
}
