/*
 * Service contract for VentaBusqueda records keyed by long, adding two lookups that each take one
 * id.
 */
namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosVentaBusqueda : VelleLio.Infraestructure.Core.BusinessInterfaces.IGenericServices<VentaBusqueda, long>
    {
        VentaBusqueda ObtenerVentaGuia(long id);
        VentaBusqueda ObtenerVentaRastreo(long id);
    }
}
