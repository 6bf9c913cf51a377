/*
 * Service contract for VentasPeriodos records keyed by int, adding one accumulated-orders query
 * with many optional filters.
 */
using System.Collections.Generic;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosVentasPeriodos : VelleLio.Infraestructure.Core.BusinessInterfaces.IGenericServices<VentasPeriodos, int>
    {        
        /// <summary>
        /// Company and branch ids are strings; a call with only idEmpresa gets an empty idSucursal
        /// and articulo, zeros for period, year and month, and both flags false.
        /// </summary>
        List<VentasPeriodos> ObtenerAcumuladosdePedidos(string idEmpresa, string idSucursal = "", int numPeriodo = 0, int annio = 0, int mes = 0,
                                                         string articulo = "", bool calcular = false, bool esParaConsolidar = false);
        
    }
}
