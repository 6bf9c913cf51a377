using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for VentaDetalleMigrado entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosVentaDetalleMigrado : IGenericServices<VentaDetalleMigrado, int>
    {
    }
}
