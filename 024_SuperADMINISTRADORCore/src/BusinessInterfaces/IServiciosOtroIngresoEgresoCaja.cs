/*
 * Declares services over OtroIngresoEgresoCaja entities keyed by int. The detail search takes its
 * comprobante keys as one string, the header search takes a single int idTipoComprobante, and both
 * bound their range with DateTime values and an int tipo.
 */
using System;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosOtroIngresoEgresoCaja : IGenericServices<OtroIngresoEgresoCaja, int>
    {
        IList<OtroIngresoEgresoCajaDetalle> BuscarDetalleOtroIngresoEgresoCaja(int idempresa, int idsucursal, string clavesComprobantes, DateTime fechaInicio, DateTime fechaFin, int tipo);

        OtroIngresoEgresoCaja BuscarOtroIngresoEgresoCaja(int idempresa, int idsucursal, int idTipoComprobante, DateTime fechaInicio, DateTime fechaFin, int tipo);

        OtroIngresoEgresoCaja ObtenerOtroIngresoEgresoCaja(int id, int idEmpresa, int idSucursal, int idTipoComprobante, DateTime fechaInicio, DateTime fechaFin, string detalle);
    }
}
