/*
 * Declares the contract for CargaVehiculo services keyed by Int64. It adds a report for a load, a
 * list of loads by empresa, sucursal and tipo, cancellation of one document in a load, and
 * deletion of preloads.
 */
using System;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosCargaVehiculo : IGenericServices<CargaVehiculo, Int64>
    {
        void ObtenerReporteCargarVehiculo(CargaVehiculo entity, int tipo);
        List<CargaVehiculo> ObtenerCargasVehiculo(int idEmpresa, int idSucursal, int tipo);
        void CancelarDocumentoCargaVehiculo(long idCargaVehiculo, long idComprobante);
        void EliminarPrecargasVehiculo(int idEmpresa, int idSucursal, int tipo);
    }
}
