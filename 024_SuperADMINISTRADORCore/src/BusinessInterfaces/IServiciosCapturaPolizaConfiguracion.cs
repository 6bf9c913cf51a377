/*
 * Declares the contract for CapturaPolizaConfiguracion services keyed by int. It adds three
 * lookups: by empresa, by id, and by raw where text.
 */
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosCapturaPolizaConfiguracion : IGenericServices<CapturaPolizaConfiguracion, int>
    {
        CapturaPolizaConfiguracion ObtenerCapturaPolizaConfiguracion(int idEmpresa);
        CapturaPolizaConfiguracion ObtenerCapturaPolizaConfiguracionPorId(int id);
        CapturaPolizaConfiguracion ObtenerCapturaPolizaConfiguracionSQL(string where);
    }
}
