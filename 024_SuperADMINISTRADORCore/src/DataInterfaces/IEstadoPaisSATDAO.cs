using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for EstadoPaisSAT entities keyed by int; only the generic operations.
    /// </summary>
    public interface IEstadoPaisSATDAO : IGenericDAO<EstadoPaisSAT, int>
    {
    }
}
