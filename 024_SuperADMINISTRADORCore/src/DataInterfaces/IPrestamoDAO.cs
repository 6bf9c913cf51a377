using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for Prestamo entities keyed by int; only the generic operations.
    /// </summary>
    public interface IPrestamoDAO : IGenericDAO<Prestamo, int>
    {
    }
}
