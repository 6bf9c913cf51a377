using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using VelleLio.CFD.Core;

namespace VelleLio.Infraestructure.Core.DataInterfaces
{
    /// <summary>
    /// Comprobante DAO keyed by Int64. It adds overloads that take a caller-owned SqlTransaction.
    /// </summary>
    public interface ICFDDAO : IGenericDAO<Comprobante, Int64>
    {
        /// <summary>
        /// This takes a ready-made SQL query. The overload that takes a SqlTransaction runs within
        /// that transaction and returns an object.
        /// </summary>
        void GuardarComprobanteRecibido(String query, string cadenaConexion);
        /// <summary>
        /// Obtiene comprobantes con parámetros
        /// </summary>
        /// <param name="parameters"></param>
        /// <param name="values"></param>
        /// <returns></returns>
        IList<Comprobante> ObtenerComprobantesXML(string[] parameters, Object[] values);
        /// <summary>
        /// Obtiene los comprobantes para eliminar
        /// </summary>
        /// <param name="sqlTrans"></param>
        /// <param name="idDocumento"></param>
        /// <returns></returns>
        IList<Comprobante> ObtenerComprobanteEliminar(SqlTransaction sqlTrans, Int64 idDocumento);
        /// <summary>
        /// Obtiene el número total de comprobantes
        /// </summary>
        /// <returns></returns>
        Int64 ObtenerTotalComprobantes(string[] parameters, Object[] values);
        /// <summary>
        /// Cambia el estado de una factura
        /// </summary>
        /// <param name="strEmiRfc"></param>
        /// <param name="strFolio"></param>
        /// <param name="iNoAprobacion"></param>
        /// <param name="strSerie"></param>
        /// <param name="iAnoAprobacion"></param>
        /// <param name="eEstatus"></param>
        /// <param name="strComentario"></param>
        void CambiarEstatus(string strEmiRfc, string strFolio, Int64 iNoAprobacion, string strSerie, int iAnoAprobacion, VelleLio.CFD.Documentos.EstatusDoc eEstatus, string strComentario);
        /// <summary>
        /// Through an ICFDDAO reference, a one-argument Save binds here with a null transaction,
        /// not to IGenericDAO.Save(T). C# keeps only the most derived interface's applicable
        /// methods.
        /// </summary>
        Comprobante Save(Comprobante entity, SqlTransaction sqlTrans = null);
        /// <summary>
        /// fechaCancelacion is optional and nullable.
        /// </summary>
        void CambiarEstatus(long id, VelleLio.CFD.Documentos.EstatusDoc eEstatus, string strComentario, SqlTransaction sqlTrans, DateTime? fechaCancelacion = null);
        /// <summary>
        /// Every filter has a default: serie "-1", zeros, empty strings, null dates, and emitidos
        /// and estado true. Callers name only the filters they set.
        /// </summary>
        IList<Comprobante> ObtenerComprobantesPreImpresos(string serie = "-1", int folio = 0, DateTime? fechaInicio = null, DateTime? fechaFin = null, string metodoPago = "", decimal montoOperacion = 0, decimal montoImpuesto = 0, string emisorRFC = "", string emisorNombre = "", string receptorRFC = "", string receptorNombre = "", bool emitidos = true, bool estado = true, Int64 iIdDocto = 0);
        void ActualizarIdDocumento(SqlTransaction sqlTrans, long idDoc);
        void MakeTransient(Comprobante entity, SqlTransaction sqlTrans);
        object GuardarComprobanteRecibido(string query, SqlTransaction sqlTrans);
        /// <summary>
        /// Metodo que se encarga de obtener un RPX para la reimpresion dependiendo del tipo de comprobante
        /// </summary>
        /// <param name="tipo"></param>
        /// <returns></returns>
        string obtenerRPXReeimprimir(VelleLio.CFD.Core.EnumTipoComprobanteEmitir tipo );
        /// <summary>
        /// Obtiene los documentos del reporte de diario cuentas por cobrar, para mandarlo llamar en el reporte de diario cuentas por cobrar
        /// </summary>
        /// <param name="rptParametros"></param>
        /// <returns></returns>
        IList<Object> ObtenerDiarioCF(rptDiarioCFUI rptParametros);
        /// <summary>
        /// where is SQL text, and limite caps the result.
        /// </summary>
        object BusquedaGenericaSQL(string textoBusqueda, string campos, int limite, string where, SqlTransaction sqlTrans, int idUsuario);
    }
}
