/*
 * Declares the contract for AsignacionPresupuestoSucursal services keyed by Int32. It adds the
 * last month assigned in a year and a lookup of the assignment for a year and month.
 */
using System;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosAsignacionPresupuestoSucursal : IGenericServices<AsignacionPresupuestoSucursal, Int32>
    {
        Int32 ObtenerUltimoMesAsignacionPresupuestoSucursal(Int32 anio);
        AsignacionPresupuestoSucursal BuscarPresupuestoSucursalAsignado(Int32 anio, Int32 mes);
    }
}
