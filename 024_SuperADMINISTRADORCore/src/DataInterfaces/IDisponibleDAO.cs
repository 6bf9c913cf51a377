using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for Disponible entities keyed by int; only the generic operations.
    /// </summary>
    public interface IDisponibleDAO : IGenericDAO<Disponible, int>
    {
    }
}
