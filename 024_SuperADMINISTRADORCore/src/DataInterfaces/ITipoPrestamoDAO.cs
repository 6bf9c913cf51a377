using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TipoPrestamo entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITipoPrestamoDAO : IGenericDAO<TipoPrestamo, int>
    {
    }
}
