/*
 * Sales-screen controller actions that answer client requests with JSON-like text or
 * pipe-delimited strings wrapped in JsonDataResult. Each action gets its services by name from the
 * Spring application context, makes one or a few service calls, and turns the result into a
 * hand-built response string. The client must split these strings in a fixed order, either on "|"
 * inside message or on the leading "true|" / "false|" prefix. Every action has
 * SessionPerRequestFilter, and several read session values through sm or Session. The write
 * actions either commit or roll back through NHibernateHelper on sm.currentDataBase, or save
 * through a service Update call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web.Routing;
using System.Web.UI;
using System.Web.Mvc;
using SuperADMINISTRADOR.Web.Models;
using VelleLio.Base.View;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

using System.Net.Mail;
using VelleLio.Base.ActionFilters;
using Spring.Context;
using Spring.Context.Support;
using Spring.Transaction;
using VelleLio.Base.Excepciones;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class VentasController : SuperAdminController
    {
        /// <summary>
        /// Returns the users who can authorize credit for idUsuario as ConsultaGenerica rows for a
        /// picker. Each row carries Id, Clave as plain text, Nombre and a combined display label.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerUsuariosAutorizanCredito(int idUsuario)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosUsuario servQuery = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");
            IList<UsuarioDTO> list = servQuery.ObtenerUsuariosAutorizanCredito(idUsuario);

            IList<ConsultaGenerica> listaMoneda = new List<ConsultaGenerica>();
            foreach (UsuarioDTO tc in list)
            {
                // ClaveNombre pads Clave to seven digits with the custom numeric format "0000000".
                // For example, Clave 42 and Nombre "Caja" give "0000042 Caja", while Clave stays
                // "42".
                listaMoneda.Add(new ConsultaGenerica()
                {
                    Id = tc.Id,
                    Clave = tc.Clave.ToString(),
                    Nombre = tc.Nombre,
                    ClaveNombre = tc.Clave.ToString("0000000") + " " + tc.Nombre
                });
            }

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(listaMoneda));
        }


        /// <summary>
        /// Same mapping as the credit list, but the source is the general ObtenerUsuariosAutorizan
        /// query.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerUsuariosAutorizanCancelar(int idUsuario)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosUsuario servQuery = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");
            // The two trailing arguments are passed as fixed zeros, so this action never varies
            // them.
            IList<UsuarioDTO> list = servQuery.ObtenerUsuariosAutorizan(idUsuario, 0, 0);

            IList<ConsultaGenerica> listaMoneda = new List<ConsultaGenerica>();
            foreach (UsuarioDTO tc in list)
            {
                listaMoneda.Add(new ConsultaGenerica()
                {
                    Id = tc.Id,
                    Clave = tc.Clave.ToString(),
                    Nombre = tc.Nombre,
                    ClaveNombre = tc.Clave.ToString("0000000") + " " + tc.Nombre
                });
            }

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(listaMoneda));
        }


        /// <summary>
        /// Same user-to-ConsultaGenerica mapping, fed by the deletion-authorizer query for
        /// idUsuario.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerUsuariosAutorizanEliminar(int idUsuario)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosUsuario servQuery = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");
            IList<UsuarioDTO> list = servQuery.ObtenerUsuariosAutorizanEliminar(idUsuario);

            IList<ConsultaGenerica> listaMoneda = new List<ConsultaGenerica>();
            foreach (UsuarioDTO tc in list)
            {
                listaMoneda.Add(new ConsultaGenerica()
                {
                    Id = tc.Id,
                    Clave = tc.Clave.ToString(),
                    Nombre = tc.Nombre,
                    ClaveNombre = tc.Clave.ToString("0000000") + " " + tc.Nombre
                });
            }

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(listaMoneda));
        }


        /// <summary>
        /// Same mapping for the cost authorizers. The service returns a concrete List, so List is
        /// used here instead of IList.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerUsuariosAutorizanCostos(int idUsuario)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosUsuario servQuery = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");
            List<UsuarioDTO> list = servQuery.ObtenerUsuariosAutorizanCostos();

            List<ConsultaGenerica> listaMoneda = new List<ConsultaGenerica>();
            foreach (UsuarioDTO tc in list)
            {
                listaMoneda.Add(new ConsultaGenerica()
                {
                    Id = tc.Id,
                    Clave = tc.Clave.ToString(),
                    Nombre = tc.Nombre,
                    ClaveNombre = tc.Clave.ToString("0000000") + " " + tc.Nombre
                });
            }

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(listaMoneda));
        }


        /// <summary>
        /// Same mapping for the price authorizers, built the same way as the cost list.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerUsuariosAutorizanPrecios(int idUsuario)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosUsuario servQuery = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");
            List<UsuarioDTO> list = servQuery.ObtenerUsuariosAutorizanPrecios();

            List<ConsultaGenerica> listaMoneda = new List<ConsultaGenerica>();
            foreach (UsuarioDTO tc in list)
            {
                listaMoneda.Add(new ConsultaGenerica()
                {
                    Id = tc.Id,
                    Clave = tc.Clave.ToString(),
                    Nombre = tc.Nombre,
                    ClaveNombre = tc.Clave.ToString("0000000") + " " + tc.Nombre
                });
            }

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(listaMoneda));
        }
        /// <summary>
        /// On a match, returns message with five "|"-separated fields. Field 1 is a date formatted
        /// dd-MM-yyyy, and field 2 is a second date or an empty string when it is null.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarDatosFacturaChequePagare(int idEmp, int idSuc, int idTipoComp, string serie, long folio)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            // The object is cast to the concrete ServiciosVenta class, so an InvalidCastException
            // is thrown if the registered object is a different implementation.
            IServiciosVenta serv = (ServiciosVenta)ctx.GetObject("ServiciosVenta");
            object[] factura = serv.BuscarDatosFacturaChequePagare(idEmp, idSuc, idTipoComp, serie, folio);
            // A null array means no invoice. Element 1 is cast straight to DateTime, so it must be
            // non-null whenever the array is returned.
            if (factura != null)
                return new JsonDataResult("{success:true, message:'" + factura[0].ToString() + "|" + ((DateTime)factura[1]).ToString("dd-MM-yyyy") + "|" + (factura[2] == null ? "" : ((DateTime)factura[2]).ToString("dd-MM-yyyy")) + "|" + factura[3].ToString() + "|" + factura[4].ToString() + "'}");
            return new JsonDataResult("{success:false, message:'No se encontró ningúna Factura con ese Folio.'}");
        }
        /// <summary>
        /// Returns ten "|"-separated fields, with fields 3 and 4 as dd-MM-yyyy dates and field 4
        /// empty when null.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarDatosFacturaPendienteCobro(int idEmp, int idSuc, int idTipoComp, string serie, long folio)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosVenta serv = (ServiciosVenta)ctx.GetObject("ServiciosVenta");
            object[] factura = serv.BuscarDatosFacturaPendienteCobro(idEmp, idSuc, idTipoComp, serie, folio);
            // Single quotes are stripped only from field 2, since any quote would end the
            // single-quoted message value early.
            if (factura != null)
                return new JsonDataResult("{success:true, message:'" + factura[0].ToString() + "|" + factura[1].ToString() + "|" + factura[2].ToString().Replace("'", "") + "|" + ((DateTime)factura[3]).ToString("dd-MM-yyyy") + "|" + (factura[4] == null ? "" : ((DateTime)factura[4]).ToString("dd-MM-yyyy")) + "|" + factura[5].ToString() + "|" + factura[6].ToString() + "|" + factura[7].ToString() + "|" + factura[8].ToString() + "|" + factura[9].ToString() + "'}");
            return new JsonDataResult("{success:false, message:'No se encontró ningún Comprobante con ese Folio.'}");
        }
        /// <summary>
        /// Passes the raw parameter string to ObtenerInformesVentasDiariasSL and always answers
        /// success. If the service throws, no JSON answer is built here.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarParametrosInformeDiarioVentasSL(string parametrosSL)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosVenta serv = (IServiciosVenta)ctx.GetObject("ServiciosVenta");
            serv.ObtenerInformesVentasDiariasSL(parametrosSL);
            return new JsonDataResult("{success:true}");
        }
        /// <summary>
        /// Looks up a recipient by key. When none is found, the body is an empty string instead of
        /// a JSON object, so the client must check for an empty response.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerDestinatarioPorClave(int clave)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosDestinatario serv = ctx.GetObject("ServiciosDestinatario") as IServiciosDestinatario;
            Destinatario destinatario = serv.ObtenerDestinatarioPorClave(clave);
            return new JsonDataResult(destinatario == null ? "" : JsonManager.ConvertObjectToJSON(destinatario));
        }
        /// <summary>
        /// Reverses the cancellation of a sale and then commits on the session's current database.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult DescancelarComprobante(long idVenta)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            // With "as", a non-matching object yields null. The resulting NullReferenceException
            // is raised inside the try block, so it still leads to a rollback.
            IServiciosVenta serv = ctx.GetObject("ServiciosVenta") as ServiciosVenta;
            try
            {
                serv.DescancelarComprobante(idVenta);
                // The commit sits inside the try block, so a failed commit is also rolled back and
                // reported as success:false.
                VelleLio.Base.Data.NHibernateHelper.Instance.CommitTransactionOn(sm.currentDataBase);
            }
            catch (Exception ex)
            {
                VelleLio.Base.Data.NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("{success:false,message:'" + ex.Message + "'}");
            }
            return new JsonDataResult("{success:true}");
        }
        /// <summary>
        /// Answers in plain "true|..." or "false|message" text rather than JSON. Steps: resolve the
        /// sale id, reject a cancelled sale, recompute the balance from accounts-receivable
        /// movements, then reject when nothing is owed.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerSaldoFactura(int empresa, int sucursal, int comprobante, string serie, long folio)
        {
            try
            {
                IApplicationContext ctx = ContextRegistry.GetContext();
                IServiciosMovimientoCXC servMovCxC = ctx.GetObject("ServiciosMovimientoCXC") as IServiciosMovimientoCXC;
                IServiciosVenta serv = ctx.GetObject("ServiciosVenta") as IServiciosVenta;
                IServiciosVentaSaldo serv2 = ctx.GetObject("ServiciosVentaSaldo") as IServiciosVentaSaldo;
                // A returned id of 0 is the not-found signal checked on the next line.
                long idVenta = serv.BuscarIdVentaPorEmpresaSucursal(empresa, sucursal, comprobante, serie, folio, false);
                if (idVenta == 0) return new JsonDataResult("false|No se encontró el Comprobante");
                // The loaded VentaSaldo is used for its cancellation date and as the serialized
                // payload.
                VentaSaldo venta = serv2.FindById(idVenta);
                if (venta.FechaCancelacion != null) return new JsonDataResult("false|El comprobante se encuentra cancelado.");
                // The balance comes from the movement service, not from the stored sale, and
                // overwrites venta.Saldo before the zero test. A negative result is not zero, so
                // it passes through as "true".
                decimal saldo = servMovCxC.ObtenerSaldoPorComprobante(empresa, sucursal, serie, folio, 0, 0, false);
                venta.Saldo = saldo;
                if (venta.Saldo == 0)
                    return new JsonDataResult("false|El comprobante no presenta adeudo.");
                // Single quotes in the serialized sale are escaped as \' so the client can embed
                // the JSON in a quoted string.
                return new JsonDataResult("true|" + JsonManager.ConvertObjectToJSON(venta).Replace("'", "\\'"));
            }
            catch (VelleLioException ex)
            {
                // Only VelleLioException is turned into a "false|" answer. Any other exception
                // propagates out of the action.
                return new JsonDataResult("false|" + ex.Message);
            }
        }

        /// <summary>
        /// Checks a credit authorization password for a client and consumes it. The query looks for
        /// an unused password row. isnull turns "no row" into 0, and quotes in the token are
        /// doubled before being placed in the SQL text.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ValidarTokenCreditoCobranza(int idCliente, decimal importe, string token)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos serv = ctx.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;
            IServiciosContrasenaCreditoAutoriza sContrasenaAutoriza = ctx.GetObject("ServiciosContrasenaCreditoAutoriza") as IServiciosContrasenaCreditoAutoriza;
            string query = "select isnull((select id from tblContrasenasCreditosAutoriza with(nolock) where idCliente = " + idCliente + " and utilizada = 0 and ContrasenaGenerada='" + (token ?? "").Replace("'", "''") + "' ),0)";
            // The cast to int assumes the id column is an int, since a boxed value of another
            // numeric type would throw.
            int resp = (int)serv.ExecuteScalar(sm.cadenaConexion, query);

            if (resp > 0) // Si la contraseña corresponde a lo que el usuario está ingresondo
            {
                ContrasenaCreditoAutoriza contrasenaCreditoAutoriza = sContrasenaAutoriza.FindById(resp);
                // Acceptance rule: the amounts differ by at most 5, or the authorized amount
                // exceeds the requested one. Authorized 100: importe 104 gives dif 4 and is
                // accepted. Importe 106 gives dif 6, and 100 > 106 is false, so it is rejected.
                // Importe 50 gives dif 50, but 100 > 50, so it is accepted.
                decimal dif = Math.Abs(contrasenaCreditoAutoriza.Importe - importe);

                if (dif <= 5 || contrasenaCreditoAutoriza.Importe > importe)
                {
                    // Setting Utilizada makes the password single-use, because the lookup query
                    // only matches rows with utilizada = 0.
                    contrasenaCreditoAutoriza.Utilizada = true;
                    // Int32.Parse throws if the session user id is not numeric.
                    contrasenaCreditoAutoriza.IdUsuarioUtiliza = Int32.Parse(sm.idUsuario);
                    contrasenaCreditoAutoriza.FechaUso = DateTime.Now;
                    sContrasenaAutoriza.Update(contrasenaCreditoAutoriza);

                    // The response includes the user who generated the password, for the client to
                    // record alongside the sale.
                    return new JsonDataResult("{success:true, IdUsuarioGenera: " + contrasenaCreditoAutoriza.IdUsuarioGenera + "}");
                }
                else
                    return new JsonDataResult("{success:false, message:''}");
            }
            else
                return new JsonDataResult("{success:false, message:''}");

        }
        /// <summary>
        /// Runs the credit checks before a sale, in order: the credit limit against the projected
        /// balance, suspended credit, a tolerance of 5 on the overdue charge, and finally the age
        /// of the oldest invoice.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ValidarFacturaDiasVencida(int idEmpresa, int idCliente, int maximoDias, decimal totalComprobante, bool esContado)
        {
            try
            {
                IApplicationContext ctx = ContextRegistry.GetContext();
                IServiciosVenta servVenta = ctx.GetObject("ServiciosVenta") as IServiciosVenta;
                IServiciosMovimientoCXC servMovCXC = ctx.GetObject("ServiciosMovimientoCXC") as IServiciosMovimientoCXC;
                IServiciosBaseDatos servBD = ctx.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;
                // The cast to decimal assumes limitecredito is a decimal column. The client id is
                // an int, so only digits are concatenated into the SQL.
                decimal limiteCredito = (decimal)servBD.ExecuteScalar(sm.cadenaConexion, "select isnull(limitecredito,0) from tblClientes with(nolock) where id = " + idCliente);
                decimal saldoGeneralCli = servMovCXC.ObtenerSaldoGeneralCliente(idEmpresa, 0, 0, idCliente, sm.cadenaConexion);
                // The projected balance is the client's current balance plus the amount of the
                // sale being validated.
                saldoGeneralCli += totalComprobante;

                if (saldoGeneralCli > 0)
                {
                    if (!esContado)
                    {
                        if (limiteCredito > 0)
                        {
                            // The limit is multiplied by 1000 before comparing. A limit of 50
                            // blocks a credit sale only once the projected balance exceeds 50000.
                            if (saldoGeneralCli > (limiteCredito * 1000))
                                return new JsonDataResult("{success:false, message:'No se permite la venta, el Cliente tiene su límite de crédito superado.'}");
                        }
                        else
                            return new JsonDataResult("{success:false, message:'No se permite la venta, el Cliente tiene su límite de crédito superado.'}");
                    }
                }
                // This check runs even when the projected balance is zero or negative. It is
                // skipped only for cash sales.
                if ((bool)servBD.ExecuteScalar(sm.cadenaConexion, "select isnull(suspenderCredito,0) from tblClientes with(nolock) where id = " + idCliente) && !esContado)
                    return new JsonDataResult("{success:false, message:'No se permite la venta, el Cliente tiene el Crédito suspendido.'}");

                decimal cargoCli = servVenta.ObtenerSaldoGeneralCliente(idCliente, maximoDias);
                // A charge of 5 or less counts as no debt, so the sale is allowed before the
                // invoice-age check.
                if (cargoCli <= 5m)
                    return new JsonDataResult("{success:true}");

                // Convert.ToInt32 maps a missing session value to 0, which is then passed as the
                // branch id.
                int idSucursal = Convert.ToInt32(Session["idSucursal"]);
                int diasSaldoMasViejo = servVenta.ObtenerDiasFacturaMasAntigua(idEmpresa, idCliente, idSucursal);
                // The sale is blocked when the oldest invoice is strictly older than maximoDias.
                // Exactly maximoDias days is still allowed.
                if (diasSaldoMasViejo > maximoDias)
                    return new JsonDataResult("{success:false, message:'No se permite la venta, el Cliente presenta Factura(s) con mas de " + maximoDias + " días de vencimiento.'}");

                return new JsonDataResult("{success:true}");
            }
            catch (Exception ex)
            {
                // Any failure becomes success:false, with quotes removed so the message stays
                // inside its single quotes.
                return new JsonDataResult("{success:false, message:'" + ex.Message.Replace("'", "") + "'}");
            }
        }
        /// <summary>
        /// Returns the payment count, type id, number of days and type key as four "|"-separated
        /// fields. A null FormaPago or Tipo throws a NullReferenceException, which leaves the
        /// action without an answer.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerNumeroPagos(int idCondicion)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosFormaPago serv = ctx.GetObject("ServiciosFormaPago") as IServiciosFormaPago;
            FormaPago formaPago = serv.ObtenerFormaPagoComprobante(idCondicion);
            return new JsonDataResult("{success:true, message:'" + formaPago.NumeroPagos + "|" + formaPago.Tipo.Id + "|" + formaPago.NumeroDias + "|" + formaPago.Tipo.Clave + "'}");
        }
        /// <summary>
        /// Serializes the extra charge found by id directly, with no success wrapper.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerOtroCargoPorId(int id)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosOtroCargo serv = ctx.GetObject("ServiciosOtroCargo") as IServiciosOtroCargo;
            OtroCargo otrocargo = serv.FindById(id);
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(otrocargo));
        }
        /// <summary>
        /// On a match, the convenio's JSON is nested inside the single-quoted message string, so
        /// the client must parse message a second time.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerConvenioPorIdFactura(long idFactura)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosDatosConvenioResguardo serv = ctx.GetObject("ServiciosDatosConvenioResguardo") as IServiciosDatosConvenioResguardo;
            DatosConvenioResguardo conv = serv.ObtenerConvenioPorIdFactura(idFactura);
            if (conv == null)
                return new JsonDataResult("{success:false}");
            else
                return new JsonDataResult("{success:true, message: '" + JsonManager.ConvertObjectToJSON(conv) + "'}");
        }
    }
}
