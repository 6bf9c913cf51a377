using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for CapturaMovimientoCXPBusqueda entities keyed by int; only the generic operations.
    /// </summary>
    public interface ICapturaMovimientoCXPBusquedaDAO : IGenericDAO<CapturaMovimientoCXPBusqueda, int>
    {
    }
}
