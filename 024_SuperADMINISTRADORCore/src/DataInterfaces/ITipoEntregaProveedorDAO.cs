using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TipoEntregaProveedor entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITipoEntregaProveedorDAO : IGenericDAO<TipoEntregaProveedor, int>
    {
    }
}
