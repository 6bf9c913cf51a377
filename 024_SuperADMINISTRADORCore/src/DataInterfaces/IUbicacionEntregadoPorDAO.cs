using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for UbicacionEntregadoPor entities keyed by int; only the generic operations.
    /// </summary>
    public interface IUbicacionEntregadoPorDAO : IGenericDAO<UbicacionEntregadoPor, int>
    {
    }
}
