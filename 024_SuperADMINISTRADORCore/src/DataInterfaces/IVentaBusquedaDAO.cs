using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for VentaBusqueda entities keyed by long; only the generic operations.
    /// </summary>
    public interface IVentaBusquedaDAO : IGenericDAO<VentaBusqueda, long>
    {
    }
}
