/*
 * Declares the quotation contract for Cotizacion keyed by int, with two ways of saving report
 * parameters.
 */
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosCotizacion : IGenericServices<Cotizacion, int>
    {
        void GuardarParametrosCotizacion(Cotizacion _parametros);
        void GuardarParametrosCotizaciones(rptCotizacionesUI _parametros);
    }
}
