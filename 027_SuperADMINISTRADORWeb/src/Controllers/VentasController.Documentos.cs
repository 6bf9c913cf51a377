using System;
using System.Linq;
using System.Web.Mvc;
using Spring.Context.Support;
using VelleLio.Base;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Data;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using log4net;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Controllers
{
    /// <summary>
    /// The sales documents that the client's screens look up: by id (a scanned bar code) or by company, branch, type,
    /// series and folio (the sale as JSON, empty when none matches, "ERROR|message" on failure), the id alone, the
    /// date of a series' last document, the payments an invoice has and the tickets of a day still to be invoiced; and the
    /// screens' small steps on documents: totals recomputed, a PUE invoice cancelled, an invoice unmarked for credit notes,
    /// the users who authorize, whether the payment methods are related to the tax authority's forms, the last purchase
    /// cost of an article.
    /// </summary>
    public partial class VentasController
    {
        [SessionPerRequestFilter]
        public ActionResult BuscarVentaPorId(string id)
        {
            long idVenta;
            return VentaComoTexto(() => long.TryParse((id ?? "").Trim(), out idVenta) ? idVenta : 0);
        }

        [SessionPerRequestFilter]
        public ActionResult BuscarVentaPorParametros(int empresa, int sucursal, int comprobante, string serie, long folio)
        {
            return VentaComoTexto(() => Ventas().BuscarIdVentaPorEmpresaSucursal(empresa, sucursal, comprobante, serie ?? "", folio));
        }

        [SessionPerRequestFilter]
        public ActionResult BuscarVentaPorParametrosCompleta(int empresa, int sucursal, int comprobante, string serie, long folio)
        {
            return BuscarVentaPorParametros(empresa, sucursal, comprobante, serie, folio);
        }

        /// <summary>The id of the sale (0 when none), as text.</summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarIdVentaPorParametros(int empresa, int sucursal, int comprobante, string serie, long folio)
        {
            return new JsonDataResult(Ventas().BuscarIdVentaPorEmpresaSucursal(empresa, sucursal, comprobante, serie ?? "", folio).ToString());
        }

        /// <summary>The issue date and hour of the series' last document as "year|month|day|hour|minute|second", empty when none.</summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerFechaUltimaFacuraSL(int iempresa, int isucursal, int idocumento, string strserie)
        {
            DateTime? fecha = Ventas().ObtenerFechaUltimaFactura(iempresa, isucursal, idocumento, string.IsNullOrEmpty(strserie) ? null : strserie);
            return new JsonDataResult("{success:true, message:'" + (fecha.HasValue ? fecha.Value.ToString("yyyy|M|d|H|m|s") : "") + "'}");
        }

        /// <summary>How many credits (payments) the customer's receivables hold against the invoice serie/folio of the company.</summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerNumeroRecibos(int idEmpresa, string serie, long folio)
        {
            var bd = (IServiciosBaseDatos)ContextRegistry.GetContext().GetObject("ServiciosBaseDatos");
            object numero = bd.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase),
                "select count(det.id) from tblMovimientosCXCDetalle det with(nolock) inner join tblMovimientosCXC mov with(nolock) on mov.id = det.idMovimientoCXC where mov.idEmpresa = " + idEmpresa +
                " and det.cargoAbono = 'A' and det.fechaCancelacion is null and isnull(det.docuAfectaSerie,'') = '" + (serie ?? "").Replace("'", "''") + "' and det.docuAfectaNumero = " + folio);
            return new JsonDataResult(Convert.ToInt32(numero).ToString());
        }

        [SessionPerRequestFilter]
        public ActionResult ObtenerTicketSinFacturar(int idEmpresa, int idSucursal, int idUsuario, string fecha)
        {
            return new JsonDataResult(Ventas().ObtenerTicketSinFacturar(idEmpresa, idSucursal, idUsuario, fecha).ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        /// <summary>Recomputes the totals of the documents whose ids the list gives (comma separated).</summary>
        [SessionPerRequestFilter]
        public ActionResult ActualizarImportesPorIds(string ids)
        {
            Ventas().ActualizarImportesPorIds(ids);
            return new JsonDataResult("{success:true}");
        }

        /// <summary>Recomputes the totals of the document of the company, branch, type, series and folio (the cancellation screen's).</summary>
        [SessionPerRequestFilter]
        public ActionResult ActualizarImportes(int idEmpresa, int idsucursal, int idTipoComp, string serie, long folio)
        {
            return ActualizarImportesPorIds(Ventas().BuscarIdVentaPorEmpresaSucursal(idEmpresa, idsucursal, idTipoComp, serie ?? "", folio).ToString());
        }

        /// <summary>
        /// Cancels a PUE invoice (and re-invoices it when asked): "cancelled id|new id" as the screen reads it, or the
        /// code's own message.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult CancelarFacturaPUE(long idCancelar, bool refacturar, string strFechaVencimiento, string concepto, bool bRefacturaPUE = false, int idFormaPago = 0, int estadoCancelacionSat = 0)
        {
            try
            {
                long idNueva = Ventas().CancelarFacturaPUE(idCancelar, refacturar, strFechaVencimiento, concepto, bRefacturaPUE, idFormaPago, estadoCancelacionSat);
                return new JsonDataResult("{success:true, message:'" + idCancelar + "|" + idNueva + "'}");
            }
            catch (Exception ex)
            {
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                LogManager.GetLogger(HttpContext.Request.Url.ToString()).Error(ex.Message);
                return new JsonDataResult("{success:false, message:'" + ex.Message.Replace("'", "") + "'}");
            }
        }

        [SessionPerRequestFilter]
        public ActionResult DesmarcarFacturaParaNotaCredito(long idVenta)
        {
            Ventas().DesmarcarFacturaParaNotaCredito(idVenta);
            return new JsonDataResult("{success:true}");
        }

        [SessionPerRequestFilter]
        public ActionResult DesmarcarFacturaParaNotaCreditoBonificacion(string serie, long folio)
        {
            Ventas().DesmarcarFacturaParaNotaCreditoBonificacion(serie, folio);
            return new JsonDataResult("{success:true}");
        }

        /// <summary>The users who may authorize the session user's documents of the company and branch (id, key, name).</summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerUsuariosAutorizan(int idUsuario, int idEmpresa = 0, int idSucursal = 0)
        {
            var usuarios = ((IServiciosUsuario)ContextRegistry.GetContext().GetObject("ServiciosUsuario")).ObtenerUsuariosAutorizan(idUsuario, idEmpresa, idSucursal);
            var lista = usuarios.Select(u => new ConsultaGenerica { Id = u.Id, Clave = u.Clave.ToString(), Nombre = u.Nombre }).ToList();
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(lista, ""));
        }

        /// <summary>
        /// success:false while a payment method of the catalogue is not related to the tax authority's payment form
        /// (idMetodoPagoSAT33), so the main screen asks to relate them.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult VerificarMetodosPagoSAT()
        {
            var bd = (IServiciosBaseDatos)ContextRegistry.GetContext().GetObject("ServiciosBaseDatos");
            int sinRelacion = Convert.ToInt32(bd.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), "select count(*) from tblMetodosPago with(nolock) where isnull(idMetodoPagoSAT33,0) = 0"));
            return new JsonDataResult(sinRelacion == 0 ? "{success:true}" : "{success:false}");
        }

        /// <summary>The unit cost of the article in the company and branch's latest purchase not cancelled (of the inventory account, when given), 0 when none.</summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerCostoUltimaCompra(int idEmpresa, int idSucursal, int idCuentaInventario, long idArticulo)
        {
            var bd = (IServiciosBaseDatos)ContextRegistry.GetContext().GetObject("ServiciosBaseDatos");
            object costo = bd.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase),
                "select top 1 det.costo from tblDocumentosComprasEmitidosDetalle det with(nolock) inner join tblDocumentosComprasEmitidos com with(nolock) on com.id = det.idDocumentoCompraEmitido" +
                " where com.fechaCancelacion is null and com.idEmpresa = " + idEmpresa + " and com.idSucursal = " + idSucursal + " and det.idArticulo = " + idArticulo +
                (idCuentaInventario > 0 ? " and det.idCuentaInventario = " + idCuentaInventario : "") + " order by com.fechaEmision desc, com.id desc");
            return new JsonDataResult((costo == null || costo is DBNull ? 0m : Convert.ToDecimal(costo)).ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        private static IServiciosVenta Ventas()
        {
            return (IServiciosVenta)ContextRegistry.GetContext().GetObject("ServiciosVenta");
        }

        private ActionResult VentaComoTexto(Func<long> idVenta)
        {
            try
            {
                long id = idVenta();
                Venta venta = id > 0 ? Ventas().FindById(id) : null;
                return new JsonDataResult(venta == null ? "" : JsonManager.ConvertObjectToJSON(venta));
            }
            catch (Exception ex)
            {
                LogManager.GetLogger(HttpContext.Request.Url.ToString()).Error(ex.Message);
                return new JsonDataResult("ERROR|" + ex.Message);
            }
        }

        /// <summary>The automatic credit notes' screen (GenerarNotaCreditoAutomatica): the invoices whose note is authorized, to make.</summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerNotasCreditoAutorizadas(int idEmpresa, int idSucursal, string fechaInicio, string fechaFin)
        {
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(Ventas().ObtenerNotasCreditoAutorizadas(idEmpresa, idSucursal, DateTime.Parse(fechaInicio), DateTime.Parse(fechaFin)), ""));
        }

        /// <summary>
        /// The credit note's correction (PopupCorreccionNotaCredito): jSonlistaAfectar, the documents it affects (VentaAfecta
        /// list); {success, message}, the message shown either way.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult CorregirDatosNotaCredito(long idNotaCredito, int idCuentaventa, int idCXC, string serieOrigina, string folioOrigina,
            string jSonlistaAfectar, int idEmpAplica, int idSucAplica)
        {
            try
            {
                var afectar = (System.Collections.Generic.List<VentaAfecta>)JsonManager.ConvertJsonToObject(typeof(System.Collections.Generic.List<VentaAfecta>), jSonlistaAfectar);
                Ventas().CorregirDatosNotaCredito(idNotaCredito, idCuentaventa, idCXC, serieOrigina, long.Parse(folioOrigina), afectar, idEmpAplica, idSucAplica, 0m);
                return new JsonDataResult(JsonManager.CreateJSONMessage(true, "Se corrigió la Nota de Crédito.", ""));
            }
            catch (VelleLio.Base.Excepciones.VelleLioException ex)
            {
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult(JsonManager.CreateJSONMessage(false, ex.Message, ""));
            }
        }

        /// <summary>The authorization screen's candidates (AutorizacionNotasCreditoAutomaticas); idCliente 0: every customer.</summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerNotasCreditoAutomaticas(int idEmpresa, int idSucursal, string fechaInicio, string fechaFin, int idCliente = 0)
        {
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(Ventas().ObtenerNotasCreditoAutomaticas(idEmpresa, idSucursal, DateTime.Parse(fechaInicio), DateTime.Parse(fechaFin), idCliente), ""));
        }

        /// <summary>The authorization screen (AutorizacionNotasCreditoAutomaticas): facturas, the invoices chosen as JSON.</summary>
        [SessionPerRequestFilter]
        public ActionResult AutorizarNotasDeCreditoFacturas(int idEmpresa, int idSucursal, string facturas)
        {
            var lista = (System.Collections.Generic.List<VentaNotaCredito>)JsonManager.ConvertJsonToObject(typeof(System.Collections.Generic.List<VentaNotaCredito>), facturas);
            Ventas().AutorizarNotasDeCreditoFacturas(lista, idEmpresa, idSucursal);
            return new JsonDataResult("{success:true}");
        }
    }
}
