/*
 * Declares the contract for AsignacionPresupuestoGastoSucursal services keyed by Int32. It adds a
 * lookup of an empresa's assignment for a year and month, and the last month assigned in a year.
 */
using System;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosAsignacionPresupuestoGastoSucursal : IGenericServices<AsignacionPresupuestoGastoSucursal, Int32>
    {
        AsignacionPresupuestoGastoSucursal BuscarPresupuestoSucursalGastoAsignado(Int32 idEmpresa, Int32 anio, Int32 mes);
        Int32 ObtenerUltimoMesAsignacionPresupuestoGastoSucursal(Int32 idEmpresa, Int32 anio);
    }
}
