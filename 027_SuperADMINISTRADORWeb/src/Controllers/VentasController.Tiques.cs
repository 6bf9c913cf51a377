using System;
using System.Linq;
using System.Web.Mvc;
using log4net;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Data;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Controllers
{
    /// <summary>
    /// The invoice from tickets (EmitirComprobantesDesdeTiques): the tickets still to be invoiced, and the invoice made of
    /// the ones chosen.
    /// </summary>
    public partial class VentasController
    {
        /// <summary>The tickets the screen lists to invoice (ListaTiques); its blank dates come as "null".</summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerTiquesFacturar(int idEmpresa, int idSucursal, int idTipoComp, string serie, string fechaInicio = "null",
            string fechaFin = "null", string folio = "", int idUsuarioElabora = 0, int idTrabajador = 0)
        {
            Func<string, DateTime?> fecha = f => string.IsNullOrEmpty(f) || f == "null" ? (DateTime?)null : DateTime.Parse(f);
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(Ventas().ObtenerTiquesFacturar(idEmpresa, idSucursal, idTipoComp, serie,
                fecha(fechaInicio), fecha(fechaFin), folio, idUsuarioElabora, idTrabajador), ""));
        }

        /// <summary>
        /// The invoice of the tickets chosen (ids) or of the customer's folios: {success:true, message:'idVenta'} (the ids
        /// joined by '|' for the dot-matrix print), or the preview's PDF path ('*' for '/'); else {success:false, message}.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GenerarFacturasDesdeTiques(int idEmpresa, int idSucursal, int idTipoCompT, string serieT, string folio, int idTipoCompF,
            string serieF, int idCliente, string fechaEmision, string horaEmision, bool esVistaPrevia = false, bool noAgruparArticulos = false,
            int idUsuarioElabora = 0, int idTrabajador = 0, long lFolio = 0, bool bIncluirFolios = false, string comentarioGlobal = "",
            string jsonDetalle = "", string strDireccionFacturacion = "", string leyendaFactura = "", string jsonVentaPago = "",
            bool esMatrizPuntos = false, string ids = "", int idPeriodo = 0, int idMes = 0, int anioPeriodo = 0)
        {
            try
            {
                DateTime dia = DateTime.Parse(fechaEmision);
                var facturas = Ventas().GenerarFacturasDesdeTiques(idEmpresa, idSucursal, idTipoCompT, serieT, idTipoCompF, serieF, folio, idCliente,
                    dia, DateTime.Parse(horaEmision), esVistaPrevia, noAgruparArticulos, idUsuarioElabora, lFolio, DateTime.Now.ToString("HH:mm:ss"),
                    bIncluirFolios, comentarioGlobal, idTrabajador, jsonDetalle, 0, strDireccionFacturacion, leyendaFactura, jsonVentaPago,
                    esMatrizPuntos, ids, idPeriodo, idMes, anioPeriodo);
                string mensaje = esVistaPrevia
                    ? "Reports*DocumentosEmitidos*Emitidos*" + dia.ToString("yyyy*MM*dd") + "*" + facturas[0].NombreReporte
                    : string.Join("|", facturas.Select(f => f.Id.ToString()));
                if (esVistaPrevia)
                    NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("{success:true, message:'" + mensaje + "'}");
            }
            catch (Exception ex)
            {
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                LogManager.GetLogger(typeof(VentasController)).Error(ex);
                Exception causa = ex is System.Reflection.TargetInvocationException && ex.InnerException != null ? ex.InnerException : ex;
                return new JsonDataResult("{success:false, message:'" + causa.Message.Replace("'", "").Replace("\r", " ").Replace("\n", " ") + "'}");
            }
        }
    }
}
