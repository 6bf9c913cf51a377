/*
 * Declares the contract for BonoAnualPorcentaje services keyed by int, with a yearly lookup named
 * as in BonoAnual.
 */
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosBonoAnualPorcentaje : IGenericServices<BonoAnualPorcentaje, int>
    {

        BonoAnualPorcentaje ObtenerBonoAnualPorAnio(int idEmpresa, int idSucursal, int anio);
    }
}
