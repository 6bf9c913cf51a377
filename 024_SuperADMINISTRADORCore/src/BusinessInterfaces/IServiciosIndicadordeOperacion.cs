/*
 * Extends the generic int-keyed IndicadordeOperacion service with one call that takes a company,
 * branch, year, month and an existing list, and returns a list.
 */
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosIndicadordeOperacion : IGenericServices<IndicadordeOperacion, int>
    {
        List<IndicadordeOperacion> ObtenerAcumuladosParaIndicadores(int idEmpresa, int idSucursal, int anio, int mes, List<IndicadordeOperacion> lista);
    }
}
