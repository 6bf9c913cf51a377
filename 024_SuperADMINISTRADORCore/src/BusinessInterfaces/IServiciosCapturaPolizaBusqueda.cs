using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for CapturaPolizaBusqueda entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosCapturaPolizaBusqueda : IGenericServices<CapturaPolizaBusqueda, int>
    {
    }
}
