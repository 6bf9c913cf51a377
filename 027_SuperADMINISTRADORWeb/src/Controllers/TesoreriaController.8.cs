/*
 * Sends a bank-transfer notice email for each selected transfer and reports any send failures back
 * as JSON. The client passes a Base64-encoded JSON list of transfers, and one query loads the
 * detail rows for all of them. SMTP settings come from the global configuration of the first
 * transfer's company and branch. Each transfer marked for email gets an HTML message that can
 * include a table of its invoices and totals. A failure for one recipient is logged and collected
 * into the response, and the loop moves on to the next transfer.
 */
using log4net;
using ClosedXML.Excel;
using Spring.Context;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Data;
using VelleLio.Base.Security;
using VelleLio.Base.Utils;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Ionic.Zip;
using System.Net.Mail;
using System.Xml.XPath;
using ExcelDataReader;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class TesoreriaController : SuperAdminController
    {
        /// <summary>
        /// Action that decodes the transfer list, loads settings and detail rows once, then sends
        /// one email per flagged transfer; it returns success:true even when some sends fail, and
        /// the message then lists the errors.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GenerarArhivoLayoutBancoCorreos(string objParameters)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            ParametrosReporteDTO parametros = new ParametrosReporteDTO();
            IServiciosCheque objServicioCheque = (IServiciosCheque)ctx.GetObject("ServiciosCheque");
            IServiciosBaseDatos objServicioBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IServiciosArchivoLayoutTransferencia objServiciosArchivoLayoutTransferencia = (IServiciosArchivoLayoutTransferencia)ctx.GetObject("ServiciosArchivoLayoutTransferencia");
            IServiciosConfiguracionGlobal objServiciosConfiguracionGlobal = (IServiciosConfiguracionGlobal)ctx.GetObject("ServiciosConfiguracionGlobal");
            // Detail rows are read through the transaction already open for the session's current
            // database, so this query runs in the request's NHibernate transaction.
            SqlTransaction myTransaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            var list = (List<BusquedaTransferenciaResultado>)JsonManager.ConvertJsonToObject(typeof(List<BusquedaTransferenciaResultado>), EncryptionHelper.Base64Decode(objParameters));
            string mensaje = "";
            // An empty list skips everything and returns success with an empty message.
            if (list.Count > 0)
            {
                // Builds the comma-separated id list for the IN clause, e.g. ids 12 and 15 give
                // "12,15"; the detail rows for every transfer are loaded in this one query and
                // filtered per transfer further down.
                var chequesDetalle = string.Join(",", list.Select(f => f.Id).ToList().ToArray());
                DataTable dtDetalles = objServicioBaseDatos.ObtenerDataTable(myTransaccion, "select idCheque, importe,abono,saldo,isnull(facturaProveedor,'') from tblChequeDetalle without(NOLOCK) where idCheque in (" + chequesDetalle + ");");
                IList<ConfiguracionGlobal> list2;
                //Configuración de correo
                list2 = objServiciosConfiguracionGlobal.ObtenerConfiguracionGlobalPorEmpresaSucursal(list[0].IdEmpresa, list[0].IdSucursal);
                string sender = "";
                string smtpHost = "";
                string userName = "";
                string passWord = "";
                string subject = "Aviso de Transferencia Bancaria";
                int smtpPort = 0;
                bool SSL = false;
                // Each setting is matched by its field name; if a name appears more than once, the
                // last value read wins, and a name that is missing leaves its default.
                foreach (ConfiguracionGlobal cg in list2)
                {
                    if (cg.Campo == "TTServidorSMTP")
                        smtpHost = cg.Valor;
                    // TryParse sets smtpPort to 0 when the value is not a number, so the empty
                    // body is enough.
                    if (cg.Campo == "TTPuertoSMTP")
                        if (int.TryParse(cg.Valor, out smtpPort))
                        { }
                    // Convert.ToBoolean accepts only "true" or "false" (any case); any other text
                    // throws here, outside the per-email try, and ends the whole request.
                    if (cg.Campo == "TTSSL")
                        SSL = Convert.ToBoolean(cg.Valor.ToString());
                    if (cg.Campo == "TTUsuario")
                        userName = cg.Valor;
                    if (cg.Campo == "TTContrasena")
                        passWord = cg.Valor;
                    if (cg.Campo == "TTCorreoElectronico")
                        sender = cg.Valor;
                }
                foreach (BusquedaTransferenciaResultado m in list.Where(f => f.EnviarCorreo))
                {
                    // Called on the transfer before its Correo and account fields are read for the
                    // message.
                    ObtenerCuentasTransferencia(m);
                    string correoTo = m.Correo;
                    //CORREO
                    string body = "";
                    string tabla = "";
                    try
                    {
                        #region Tabla Cheques
                        if (dtDetalles.Rows.Count > 0)
                        {
                            List<Object> objList = new List<Object>();
                            bool inAlter = false;
                            // Column 0 is idCheque, and only rows whose id matches this transfer
                            // go into its table.
                            foreach (DataRow r in dtDetalles.Rows)
                            {
                                if (Convert.ToInt64(r[0]) == m.Id)
                                {
                                    objList.Add(new
                                    {
                                        idCheque = Convert.ToInt64(r[0]),
                                        importe = Convert.ToDecimal(r[1]),
                                        abono = Convert.ToDecimal(r[2]),
                                        saldo = Convert.ToDecimal(r[3]),
                                        facturaProveedor = r[4].ToString(),
                                        alter = inAlter
                                    });
                                    // Flips the shading flag on each matching row, so the first
                                    // row is plain, the second shaded, the third plain, and so on.
                                    inAlter = !inAlter;
                                }

                            }
                            if (objList.Count > 0)
                            {
                                string tabla1 = "";
                                decimal TotalImporte = 0;
                                decimal TotalAbono = 0;
                                string styleCenter = " style='text-align: center;border: 1px solid #999999;'";
                                string styleRight = " style='text-align: right;border: 1px solid #999999;'";
                                string styleHeader = " style='background-color: #355168;font-weight: bold;color:white;'";
                                foreach (dynamic d in objList)
                                {
                                    string alter = d.alter ? " style='background-color: #ddd;'" : "";
                                    // The invoice text is HTML-encoded, and amounts use the
                                    // "#,##0.00" format, e.g. 1234.5 is shown as "1,234.50".
                                    tabla1 = tabla1 + string.Format("<tr {0}><td {1}>{3}</td><td {2}>{4}</td><td {2}>{5}</td></tr>", alter, styleCenter, styleRight, HttpUtility.HtmlEncode((string)d.facturaProveedor), d.importe.ToString("#,##0.00"), d.abono.ToString("#,##0.00"));
                                    // Running totals for the footer row, e.g. amounts of 100.00
                                    // and 250.50 give 350.50.
                                    TotalImporte = TotalImporte + (d.importe);
                                    TotalAbono = TotalAbono + (d.abono);
                                }
                                // The header row, the body rows and a totals row whose first cell
                                // is blank are wrapped in one fixed-width table; if the transfer
                                // has no detail rows, tabla stays empty and the email has no
                                // table.
                                tabla = String.Format("<br><br><table style='width: 450px;border-collapse: collapse;'><tr {0}><td {1}>Factura</td><td {1}>Importe</td><td {1}>Abono</td></tr>" + tabla1 + "<tr {0}><td {1}>&nbsp;</td><td {2}>{3}</td><td {2}>{4}</td></tr></table><br><br>", styleHeader, styleCenter, styleRight, TotalImporte.ToString("#,##0.00"), TotalAbono.ToString("#,##0.00"));
                            }
                        }

                        #endregion Tabla Cheques
                        // Every value that comes from the data is HTML-encoded before it is put
                        // into the body.
                        body = "<html><head><title>Aviso de Transferencia Bancaria</title></head>" +
                                "<body>" +
                                "<p><span>Se le informa que " + HttpUtility.HtmlEncode(m.EmpresaNombre) + " esta en proceso de realizar una transferencia desde la cuenta " + HttpUtility.HtmlEncode(m.CuentaTransferenciaOrigen) +
                                ", a " + HttpUtility.HtmlEncode(m.Beneficiario) + " a la cuenta " + HttpUtility.HtmlEncode(m.CuentaTransferencia) + ", por un importe de $ " + m.Importe.ToString("#,##0.00") + ".</span></p>" +
                                tabla +
                                "<p><span>" + HttpUtility.HtmlEncode(m.ComentarioGlobal) + "</span></p>" +
                                "<p><span></span></p>" +
                                "<p><span>No responder este e-mail. </span></p>" +
                                "<p><span>Le deseamos muy buen día.<br>Sistema integral <a href=\"http://www.vendor.example\" target=\"_blank\">SuperADMINISTRADOR.</a></span></p>" +
                                "</body>" +
                                "</html>";
                        // Correo may list several recipients separated by commas, and each becomes
                        // a separate address.
                        CorreoElectronico.Enviar(sender, smtpHost, smtpPort, SSL, userName, passWord, m.Correo.Split(','), subject, body.ToString(), null, m.EmpresaNombre, null, false);
                    }
                    catch (Exception x)
                    {
                        // Quotes in the exception text are turned into spaces so they do not break
                        // the single-quoted message in the JSON reply built below.
                        string msgError = "error al mandar correo a " + correoTo + " " + x.Message.Replace("'", " ").Replace("\"", " ") + ". ";
                        mensaje = mensaje + msgError;
                        // The logger is named after the request URL.
                        LogManager.GetLogger(HttpContext.Request.Url.ToString()).Error(msgError);
                    }
                }
            }
            // The JSON is built by hand, with the collected errors placed inside a single-quoted
            // message.
            return new JsonDataResult("{success:true,message:'" + mensaje + "'}");
        }

    }
}
