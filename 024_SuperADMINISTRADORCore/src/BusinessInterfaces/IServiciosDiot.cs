using System;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosDiot : IGenericServices<Diot, int>
    {
       /// <summary>
       /// The where text is added to the month query by the caller.
       /// </summary>
       IList<Diot> ObtenerMovimientosDiotMes(int idEmpresa, int mes, int anio, String where);
       void ObtenerMovimientosDiot(string parametrosSL);
       /// <summary>
       /// Dates are passed as strings for the A29 form.
       /// </summary>
       void GenerarFormaA29(Int32 idEmpresa, string fechaInicio, string fechaFin);
       void CambiarEstadoMovimientoDiot(int idDiot, int mes, int anio, bool noAplicado);
       /// <summary>
       /// Ids arrive as one string for the batch status change.
       /// </summary>
       void CambiarEstadoMovimientoDiotVarios(String ids, int mes, int anio, bool noAplicado);
       /// <summary>
       /// The date (yyyyMMdd, or empty for none) in whose month a row is applied.
       /// </summary>
       void ActualizarFechaAplicacionDiot(int idDiot, string fecha);
       /// <summary>
       /// The rows whose ids are given (joined by commas) declared under one supplier (the global supplier).
       /// </summary>
       void CambiarProveedorGlobalDIOT(int idProveedor, string idsDiot);
    }
}
