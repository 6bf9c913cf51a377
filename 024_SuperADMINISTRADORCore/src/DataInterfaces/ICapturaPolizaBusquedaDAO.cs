using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for CapturaPolizaBusqueda entities keyed by int; only the generic operations.
    /// </summary>
    public interface ICapturaPolizaBusquedaDAO : IGenericDAO<CapturaPolizaBusqueda, int>
    {
    }
}
