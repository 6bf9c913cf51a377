/*
 * Data-access contract for IndicadordeOperacion, whose extra member returns query text as a string
 * rather than rows.
 */
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    public interface IIndicadordeOperacionDAO : IGenericDAO<IndicadordeOperacion, int>
    {
        string ObtenerQueryParaAcumuladosdeIndicadores(int idEmpresa, int idSucursal, int anio, int mes = 0, string codigo = "", int tipoAcumulado = 1);
    }
}
