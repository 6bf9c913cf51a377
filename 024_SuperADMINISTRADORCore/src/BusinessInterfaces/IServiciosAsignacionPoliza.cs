/*
 * Declares the contract for AsignacionPoliza services keyed by Int32, shaped like the fondo fijo
 * contract but without the tipo. It adds a lookup by year and month, the last month of a year, and
 * builders from an Array or a detail list.
 */
using System;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosAsignacionPoliza : IGenericServices<AsignacionPoliza, Int32>
    {
        AsignacionPoliza BuscarPolizaAsignada(Int32 anio, Int32 mes);
        List<AsignacionPolizaDetalle> GetListDetailSL(Array listArray);
        AsignacionPoliza ObtenerAsignacionPolizaSL(int id, Int32 anio, Int32 mes, List<AsignacionPolizaDetalle> detalleMovimientoCuentaPorPagar);
        int ObtenerUltimoMesPoliza(int anio);
    }
}
