using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for AnticipoUtilizadoFactura entities keyed by int; only the generic operations.
    /// </summary>
    public interface IAnticipoUtilizadoFacturaDAO : IGenericDAO<AnticipoUtilizadoFactura, int>
    {
    }
}
