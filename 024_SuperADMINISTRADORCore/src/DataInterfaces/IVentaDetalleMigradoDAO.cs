using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for VentaDetalleMigrado entities keyed by int; only the generic operations.
    /// </summary>
    public interface IVentaDetalleMigradoDAO : IGenericDAO<VentaDetalleMigrado, int>
    {
    }
}
