using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ListaDePrecio entities keyed by int; only the generic operations.
    /// </summary>
    public interface IListaDePrecioDAO : IGenericDAO<ListaDePrecio, int>
    {
    }
}
