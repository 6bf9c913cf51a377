using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ListaPrecioVolumen entities keyed by int; only the generic operations.
    /// </summary>
    public interface IListaPrecioVolumenDAO : IGenericDAO<ListaPrecioVolumen, int>
    {
    }
}
