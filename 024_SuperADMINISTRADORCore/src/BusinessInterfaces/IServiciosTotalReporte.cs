/*
 * Declares services for TotalReporte keyed by int, adding a key lookup whose type defaults to 1.
 */
using VelleLio.Infraestructure.Core;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosTotalReporte:VelleLio.Infraestructure.Core.BusinessInterfaces.IGenericServices<TotalReporte, int>
    {
        int ObtenerTotalReportePorClave(string clave,int tipo=1);
    }
}
