/*
 * Declares the contract for CotizacionSN keyed by int, adding a method that saves quotation
 * parameters.
 */
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosCotizacionSN : IGenericServices<CotizacionSN, int>
    {
        void GuardarParametrosCotizacion(CotizacionSN _parametros);
    }
}
