/*
 * Declares the contract for BonoAnual services keyed by int, adding a lookup by empresa, sucursal
 * and year.
 */
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosBonoAnual : IGenericServices<BonoAnual, int>
    {

        BonoAnual ObtenerBonoAnualPorAnio(int idEmpresa, int idSucursal, int anio);
    }
}
