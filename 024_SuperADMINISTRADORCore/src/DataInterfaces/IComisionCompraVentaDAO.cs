using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ComisionCompraVenta entities keyed by int; only the generic operations.
    /// </summary>
    public interface IComisionCompraVentaDAO : IGenericDAO<ComisionCompraVenta, int>
    {
    }
}
