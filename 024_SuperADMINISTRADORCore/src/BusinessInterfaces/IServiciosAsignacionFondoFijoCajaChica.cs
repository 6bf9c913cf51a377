/*
 * Declares the contract for AsignacionFondoFijoCajaChica services keyed by Int32. It adds a lookup
 * by tipo, year and month, the last month used in a year, and builders that turn an Array or a
 * detail list into assignment objects.
 */
using System;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;


namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosAsignacionFondoFijoCajaChica : IGenericServices<AsignacionFondoFijoCajaChica, Int32>
    {
        List<AsignacionFondoFijoCajaChicaDetalle> GetListDetailSL(Array listArray);
        AsignacionFondoFijoCajaChica BuscarFondoFijoCaja(Int32 tipo, Int32 anio, Int32 mes);
        AsignacionFondoFijoCajaChica ObtenerAsignacionPolizaSL(int id, Int32 anio, Int32 mes, List<AsignacionFondoFijoCajaChicaDetalle> detalleMovimientoCuentaPorPagar);
        int ObtenerUltimoMesFondoFijoCaja(int anio);
    }
}
