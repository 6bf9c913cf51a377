using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ComisionCompraVentaDetalle entities keyed by long; only the generic operations.
    /// </summary>
    public interface IComisionCompraVentaDetalleDAO : IGenericDAO<ComisionCompraVentaDetalle, long>
    {
    }
}
