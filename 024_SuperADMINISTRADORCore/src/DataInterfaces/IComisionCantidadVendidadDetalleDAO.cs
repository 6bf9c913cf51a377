using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ComisionCantidadVendidaDetalle entities keyed by int; only the generic operations.
    /// </summary>
    public interface IComisionCantidadVendidadDetalleDAO : IGenericDAO<ComisionCantidadVendidaDetalle, int>
    {
    }
}
