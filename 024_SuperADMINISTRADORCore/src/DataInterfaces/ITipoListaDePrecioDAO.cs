using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TipoListaDePrecio entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITipoListaDePrecioDAO : IGenericDAO<TipoListaDePrecio, int>
    {
    }
}
