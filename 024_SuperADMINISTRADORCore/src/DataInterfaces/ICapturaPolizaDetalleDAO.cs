/*
 * Declares data access for CapturaPolizaDetalle with long as the key type argument, adding an
 * amounts lookup by long id, a DIOT query over a date range and a check that returns a string.
 */
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    public interface ICapturaPolizaDetalleDAO : IGenericDAO<CapturaPolizaDetalle, long>
    {
        CapturaPolizaDetalle ObtenerCapturaPolizaDetalleImportes(long idCapturaPolizaDetalle);
        List<Diot> ObtenerDatosDIOT(System.DateTime FechaInicio, System.DateTime FechaFin, int idEmpresa);
        string VerificarCapturaDiot(string factura, int idProveedor, string uuids);
    }
}
