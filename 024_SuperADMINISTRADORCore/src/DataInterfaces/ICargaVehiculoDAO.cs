/*
 * Declares data access for CargaVehiculo, adding a list query filtered by company, branch and an
 * int tipo.
 */
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    public interface ICargaVehiculoDAO : IGenericDAO<CargaVehiculo, long>
    {
        List<CargaVehiculo> ObtenerCargasVehiculo(int idEmpresa, int idSucursal, int tipo);
    }
}
