// The payment capture screen's own save (015 CuentasPorCobrar/CapturaPagosCXC): the payment with the documents it pays,
// read back by id (CapturaPagosCXC, CambioCuentaCXC, PopupVerPagoDetalle), listed by customer, deleted (its electronic
// receipt cancelled) and its receipt printed, through ServiciosMovimientoPago.
using System;
using System.Collections.Generic;
using System.Web.Mvc;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Data;
using VelleLio.Base.Security;
using VelleLio.Base.Excepciones;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class CuentasPorCobrarController
    {
        private static IServiciosMovimientoPago ServiciosMovimientoPago()
        {
            return (IServiciosMovimientoPago)ContextRegistry.GetContext().GetObject("ServiciosMovimientoPago");
        }

        /// <summary>Saves the payment (strJson, Base64 JSON); its id as the message of a ServerResult, or the reason it was refused.</summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarMovimientoPago(string strJson, string tipoMetodo = "")
        {
            IServiciosMovimientoPago servicios = ServiciosMovimientoPago();
            try
            {
                MovimientoPago mov = servicios.ObtenerMovimientoPago(EncryptionHelper.Base64Decode(strJson), sm.currentDataBase);
                mov.TipoMetodo = tipoMetodo;
                if (mov.Id == 0)
                    servicios.Save(mov);
                else
                    servicios.Update(mov);
                return new JsonDataResult("{success:true, message:'" + mov.Id + "'}");
            }
            catch (Exception ex)
            {
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("{success:false, message:'" + ex.Message.Replace("'", "") + "'}");
            }
        }

        /// <summary>The payment with its lines as JSON.</summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarMovimientoPagoPorId(long id)
        {
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(ServiciosMovimientoPago().FindById(id)));
        }

        /// <summary>The customer's payments (of the company, when given), the page from start to limit; with esTotales, how many there are.</summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerMovimientosPagosCliente(int idCliente, int start = 0, int limit = 0, bool esTotales = false, int idEmpresa = 0)
        {
            IServiciosMovimientoPago servicios = ServiciosMovimientoPago();
            if (esTotales)
                return new JsonDataResult(servicios.ObtenerNumeroMovimientosPagosCliente(idCliente).ToString());
            IList<MovimientoPago> lista = servicios.ObtenerMovimientosPagosCliente(idCliente, start, limit, idEmpresa);
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(lista));
        }

        /// <summary>Deletes the payment; a payment with an electronic receipt answers NumError 1 (the screen then offers to
        /// cancel it).</summary>
        [SessionPerRequestFilter]
        public ActionResult EliminarMovimientoPago(long idEliminar)
        {
            try
            {
                ServiciosMovimientoPago().EliminarMovimientoPago(idEliminar);
                return new JsonDataResult("{success:true}");
            }
            catch (Exception ex)
            {
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                var error = ex as VelleLioException;
                return new JsonDataResult("{success:false, message:'" + ex.Message.Replace("'", "") + "', NumError:" + (error == null ? 0 : error.NumeroError) + "}");
            }
        }

        /// <summary>Cancels the payment's electronic receipt (reason as the screen escapes it, SAT reason, substituting
        /// folio) and deletes the payment; the id of the cancelled receipt as the message (0: none to print).</summary>
        [SessionPerRequestFilter]
        public ActionResult EliminarMovimientoPagoYCancelar(long idEliminar, bool generarAbonoRojo = false, string motivoCancelacion = "", int idSAT = 0, string folioSustitucion = "")
        {
            try
            {
                long idCFDI = ServiciosMovimientoPago().EliminarMovimientoPagoYCancelar(idEliminar, (motivoCancelacion ?? "").Replace("_amp_", "&").Replace("_mas_", "+"),
                    generarAbonoRojo, idSAT, folioSustitucion ?? "");
                return new JsonDataResult("{success:true, message:'" + idCFDI + "'}");
            }
            catch (Exception ex)
            {
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("{success:false, message:'" + ex.Message.Replace("'", "") + "'}");
            }
        }

        /// <summary>Keeps the receipt of the payment (its documents, report ReciboDePago) for Reportes/Visualizador.</summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarParametrosReciboPago(long id)
        {
            MovimientoPago pago = ServiciosMovimientoPago().FindById(id);
            ParametrosReporteDTO configReporte = new ParametrosReporteDTO
            {
                Titulo = "RECIBO DE PAGO " + pago.Folio + " " + (pago.Cliente == null ? "" : pago.Cliente.Nombre) + " " + pago.Abonado.ToString("$#,##0.00"),
                TipoReporte = "true",
                Entidad = "ReciboDePago",
                Reporte = "ReciboDePago",
                Hql = "",
                IsTotalesDetalles = "",
                NombrePantalla = "",
                ExtraParams = "",
                NumeroCeros = "",
                Seleccion = "",
                OcultarEncabezados = false
            };
            Session.Add("ImpresionParametros", configReporte);
            Session.Add("ImpresionListObject", new List<MovimientoPagoDetalle>(pago.Detalle));
            return new JsonDataResult("");
        }
    }
}
