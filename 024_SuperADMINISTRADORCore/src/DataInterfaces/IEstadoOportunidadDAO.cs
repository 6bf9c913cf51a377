using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for EstadoOportunidad entities keyed by int; only the generic operations.
    /// </summary>
    public interface IEstadoOportunidadDAO : IGenericDAO<EstadoOportunidad, int>
    {
    }
}
