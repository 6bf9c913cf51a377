/*
 * Declares services for SeriesParaProducciondeArticulos keyed by int, adding one configuration
 * lookup by company, branch and a long article id.
 */
using VelleLio.Infraestructure.Core;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosSeriesParaProducciondeArticulos:VelleLio.Infraestructure.Core.BusinessInterfaces.IGenericServices<SeriesParaProducciondeArticulos, int>
    {
        SeriesParaProducciondeArticulos ObtenerConfiguracionSeriesdeArticulosParaProduccion(int idEmpresa, int idSucursal, long idArticulo);
    }
}
