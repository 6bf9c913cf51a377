using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for PredefinidoProveedor entities keyed by int; only the generic operations.
    /// </summary>
    public interface IPredefinidoProveedorDAO : IGenericDAO<PredefinidoProveedor, int>
    {
    }
}
