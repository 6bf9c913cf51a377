using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TipoProveedor entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITipoProveedorDAO : IGenericDAO<TipoProveedor, int>
    {
    }
}
