/*
 * Declares the contract for CapturaPolizaDetalle services keyed by Int64. It adds amounts for one
 * detail, DIOT data for an empresa over a date range, a DIOT capture check that answers text, and
 * table locking.
 */
using System;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosCapturaPolizaDetalle : IGenericServices<CapturaPolizaDetalle, Int64>
    {
        CapturaPolizaDetalle ObtenerCapturaPolizaDetalleImportes(Int64 idCapturaPolizaDetalle);
        List<Diot> ObtenerDatosDIOT(DateTime FechaInicio, DateTime FechaFin, int idEmpresa);
        string VerificarCapturaDiot(string factura, int idProveedor, string uuids);
        void BloquearTablas();
    }
}
