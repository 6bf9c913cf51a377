using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for CapturaMovimientoCXCBusqueda entities keyed by int; only the generic operations.
    /// </summary>
    public interface ICapturaMovimientoCXCBusquedaDAO : IGenericDAO<CapturaMovimientoCXCBusqueda, int>
    {
    }
}
