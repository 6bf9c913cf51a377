using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for CuentaCompra entities keyed by int; only the generic operations.
    /// </summary>
    public interface ICuentaCompraDAO : IGenericDAO<CuentaCompra, int>
    {
    }
}
