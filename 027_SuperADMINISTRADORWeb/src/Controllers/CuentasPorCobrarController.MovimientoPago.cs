// The payment capture screen's own save (015 CuentasPorCobrar/CapturaPagosCXC): the payment with the documents it pays,
// read back by id (CapturaPagosCXC, CambioCuentaCXC, PopupVerPagoDetalle), listed by customer, deleted (its electronic
// receipt cancelled), its receipt and the payments' list printed, through ServiciosMovimientoPago; the account change of
// the documents of CambioCuentaCXC, the closing of a document's leftover balance (CerrarSaldos) and the repair of the
// charges' paid amounts (PopupRepararSaldos).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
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

        /// <summary>
        /// The payments' print (015 PopupImpresionPagoCXC, report MovimientoPago): the documents paid by the payments dated
        /// parametros[1] to [2] (yyyyMMdd) with the screen's filter [0] (on md, the MovimientoPagoDetalle), the content [3]
        /// (1 each document, 2 each payment, 3 each company and branch), ordered [4] (1 user, 2 seller, 3 customer, 4 all),
        /// the title [5], in pesos [7] and with the pre-applied payments [9]; left in the session for Reportes/Visualizador.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarParametrosMovimientoPago(string[] parametros)
        {
            parametros = Posiciones(parametros);
            var hql = new StringBuilder("select md.Empresa.Clave, md.Empresa.Nombre, md.Sucursal.Clave, md.Sucursal.Nombre, coalesce(vendedor.Clave, 0), coalesce(vendedor.Nombre, ''),"
                + " coalesce(ue.Clave, 0), coalesce(ue.Nombre, ''), coalesce(cliente.Clave, 0), coalesce(cliente.Nombre, ''), coalesce(cuenta.Clave, 0), mp.Folio, mp.Fecha,"
                + " coalesce(concepto.Nombre, ''), coalesce(md.Serie, ''), md.Folio, coalesce(mp.Observaciones, ''), coalesce(chequera.Abreviacion, ''), coalesce(metodo.Abreviacion, ''),"
                + " md.Importe, md.Abono, md.Saldo, md.Empresa.Id, md.TipoCambio, coalesce(moneda.Nombre, ''), coalesce(tmon.Clave, ''), md.SaldoAntesAbono, md.FechaEmision,"
                + " mp.FechaDeposito, coalesce(mp.Comentarios, ''), coalesce(chequera.Nombre, ''), mp.Abonar"
                + " from MovimientoPagoDetalle md join md.MovimientoPago mp left join md.Vendedor vendedor left join mp.UsuarioElabora ue left join mp.Cliente cliente"
                + " left join md.Cuenta cuenta left join mp.Concepto concepto left join mp.Chequera chequera left join mp.Metodo metodo left join md.Moneda moneda left join moneda.TipoMoneda tmon");
            hql.AppendFormat(" where mp.Fecha >= '{0}' and mp.Fecha < '{1}'", DateTime.ParseExact(parametros[1], "yyyyMMdd", null).ToString("yyyyMMdd"),
                DateTime.ParseExact(parametros[2], "yyyyMMdd", null).AddDays(1).ToString("yyyyMMdd"));
            if (!string.IsNullOrWhiteSpace(parametros[0]))
                hql.Append(" and " + parametros[0].Replace("where", ""));
            if (parametros.Length <= 9 || !bool.Parse(parametros[9]))
                hql.Append(" and mp.EsPreAplicacionPago = 0");
            string[] orden = { "ue.Nombre", "vendedor.Nombre", "cliente.Nombre", "ue.Nombre, vendedor.Nombre, cliente.Nombre" };
            int ordenado = int.Parse(parametros[4]);
            hql.Append(" order by md.Empresa.Clave, md.Sucursal.Clave, " + (ordenado >= 1 && ordenado <= 4 ? orden[ordenado - 1] + ", " : "") + "mp.Folio, md.Serie, md.Folio");
            IList<MovimientoPagoReporte> filas = ServiciosMovimientoPago().ObtenerMovimientosReporte(hql.ToString(), bool.Parse(parametros[7]));
            // A payment's line, or a company and branch's, carries the credits of its documents.
            Func<IEnumerable<MovimientoPagoReporte>, MovimientoPagoReporte> suma = g =>
            {
                MovimientoPagoReporte f = g.First();
                f.Abono = g.Sum(x => x.Abono);
                return f;
            };
            if (parametros[3] == "2")
                filas = filas.GroupBy(f => f.IdEmpresa + "|" + f.SucursalClave + "|" + f.FolioPago).Select(suma).ToList();
            else if (parametros[3] == "3")
                filas = filas.GroupBy(f => f.IdEmpresa + "|" + f.SucursalClave).Select(suma).ToList();
            return Impresion(parametros[5], "MovimientoPago", filas, string.Join("|", parametros[3], parametros[4], parametros[6], parametros[8]));
        }
        /// <summary>
        /// Moves the documents the account change screen (015 CambioCuentaCXC) ticked from the payment's account to
        /// idcuentaDestino: for each, a credit in its account and a charge in the destination of its amount (Abono, else
        /// its whole balance), dated today, with the concepts of the movements' transfer settings.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult AplicarCambioCuenta(int idcuentaDestino, string strJson)
        {
            try
            {
                var pago = (MovimientoPago)JsonManager.ConvertJsonToObject(typeof(MovimientoPago), EncryptionHelper.Base64Decode(strJson));
                var configuracion = ((IServiciosConfiguracionTraspasoPago)ContextRegistry.GetContext().GetObject("ServiciosConfiguracionTraspasoPago")).FindAll().FirstOrDefault();
                if (configuracion == null)
                    return new JsonDataResult("{success:false, message:'Primero debe de configurar los conceptos de Cargo y Abono para el Traspaso de Movimientos.'}");
                var ventas = (IServiciosVenta)ContextRegistry.GetContext().GetObject("ServiciosVenta");
                int usuario = int.Parse(sm.idUsuario.ToString());
                foreach (MovimientoPagoDetalle d in pago.Detalle)
                {
                    decimal importe = d.Abono != 0 ? d.Abono : d.SaldoAntesAbono;
                    if (importe == 0)
                        continue;
                    ventas.InsertaMovimientoCXC(d.Empresa.Id, d.Sucursal.Id, DateTime.Today, pago.Cuenta.Id, pago.Cliente.Id, configuracion.IdConceptoAbono, d.Serie, d.Folio, importe, d.IdVenta,
                        usuario, "A", "Abono por cambio de cuenta");
                    ventas.InsertaMovimientoCXC(d.Empresa.Id, d.Sucursal.Id, DateTime.Today, idcuentaDestino, pago.Cliente.Id, configuracion.IdConceptoCargo, d.Serie, d.Folio, importe, d.IdVenta,
                        usuario, "C", "Cargo por cambio de cuenta", false);
                }
                return new JsonDataResult("{success:true}");
            }
            catch (Exception ex)
            {
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("{success:false, message:'" + ex.Message.Replace("'", "") + "'}");
            }
        }
        /// <summary>
        /// Closes the balance left on a document (015 CerrarSaldos): one movement of the amount with the chosen concept, a
        /// credit ("A") for a balance owed or a charge ("C") for one in favour, to the document's customer and account,
        /// dated today; success false with the reason when it fails.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult EliminarSaldoFactura(int idEmpresa, int idSucursal, int idCuentaCXC, int idCliente, int idConceptoCXCCargo, string serie, long folio, decimal importe, string cargoAbono, string tc = "")
        {
            try
            {
                ((IServiciosVenta)ContextRegistry.GetContext().GetObject("ServiciosVenta")).InsertaMovimientoCXC(idEmpresa, idSucursal, DateTime.Today, idCuentaCXC, idCliente, idConceptoCXCCargo,
                    serie, folio, importe, 0, int.Parse(sm.idUsuario.ToString()), cargoAbono == "C" ? "C" : "A", ("Cierre de saldo " + tc).Trim(), cargoAbono != "C");
                return new JsonDataResult("{success:true}");
            }
            catch (Exception ex)
            {
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("{success:false, message:'" + ex.Message.Replace("'", "") + "'}");
            }
        }
        /// <summary>
        /// Rebuilds the paid amount and the difference of the charges of the company and branch that fall due from
        /// fechaInicio to fechaFin (015 PopupRepararSaldos), through ServiciosBaseDatos.RepararSaldos.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult RepararSaldos(int idEmpresa, int idSucursal, DateTime fechaInicio, DateTime fechaFin)
        {
            try
            {
                ((VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)ContextRegistry.GetContext().GetObject("ServiciosBaseDatos")).RepararSaldos(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase),
                    idEmpresa, idSucursal, fechaInicio.ToString("yyyyMMdd"), fechaFin.ToString("yyyyMMdd"));
                return new JsonDataResult("{success:true}");
            }
            catch (Exception ex)
            {
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("{success:false, message:'" + ex.Message.Replace("'", "") + "'}");
            }
        }
    }
}
