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

        /// <summary>The search tab's page of tickets (ListaTiques, TotalRegistros in each): where is the screen's filter over v.</summary>
        [SessionPerRequestFilter]
        public ActionResult BusquedaTiques(string where, int start, int limit)
        {
            long registros;
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(Ventas().BusquedaTiques(start, limit, where ?? "", out registros), ""));
        }

        /// <summary>
        /// The list of the tickets just invoiced (tickets: their ids), which the screen prints after the invoice: the tickets'
        /// journal (rptDiarioTiques) of those tickets alone, with the invoice each is marked with, for Reportes/Visualizador.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerTicketsFacturaGlobal(string tickets)
        {
            long id;
            var ids = (tickets ?? "").Split(',').Where(t => long.TryParse(t.Trim(), out id)).Select(t => t.Trim()).DefaultIfEmpty("0");
            Ventas().ObtenerDiarioTiques(new SuperADMINISTRADOR.Core.rptDiarioTiqueUI
            {
                NombreReporte = "RELACION DE TICKETS FACTURADOS", FechaInicio = DateTime.MinValue, FechaFin = DateTime.MaxValue, Contenido = 1,
                Orden = 1, OrdenadoPor = 1, StrWhere = " where v.Id in (" + string.Join(",", ids) + ")", RangoFechas = ""
            });
            return new JsonDataResult("{success:true}");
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
