using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for EstadoSAT entities keyed by int; only the generic operations.
    /// </summary>
    public interface IEstadoSATDAO : IGenericDAO<EstadoSAT, int>
    {
    }
}
