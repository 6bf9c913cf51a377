/*
 * Serves the sales screens: it prints sale and transfer documents to PDF or ticket data, e-mails
 * them, records assignments and pre-printed folios, deletes emitted documents and reads folio
 * counters. Each action gets its business services by name from the Spring application context and
 * reads the session values held in sm, such as the connection string, current database, company,
 * branch and user. Most responses are JSON strings built by concatenation and wrapped in
 * JsonDataResult, with a success flag and a message holding a file path, an id or an error text.
 * Several actions roll back the current NHibernate transaction of the session's database before
 * they report a failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web.Mvc;

using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Web.Controllers;
using Spring.Context;

using VelleLio.Base.ActionFilters;
using VelleLio.Base.Data;
using VelleLio.Base.Excepciones;
using VelleLio.Base.View;
using VelleLio.Base.Handlers;

using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using Spring.Context.Support;
using System.Data;
using VelleLio.CFD.Core;
using System.Configuration;

using VelleLio.Base.Utils;
using NHibernate.SqlCommand;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class VentasController : SuperAdminController
    {
        /// <summary>
        /// Metodo para mandar por correo la venta identificada por idVenta al destinatario indicado en para
        /// </summary>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult EnviarComprobanteCBB(long idVenta, string para)
        {
            // Services are resolved by string key and cast, so a key that is not defined in the
            // context fails at run time rather than at compile time.
            IApplicationContext ctx = ContextRegistry.GetContext();

            IServiciosVenta serviciosVenta = (IServiciosVenta)ctx["ServiciosVenta"];
            IServiciosSerieFolioDocumento servFolioDocumentos = (IServiciosSerieFolioDocumento)ctx["ServiciosSerieFolioDocumento"];
            IServiciosSucursal servicioSucursal = (IServiciosSucursal)ctx["ServiciosSucursal"];
            IServiciosConfiguracionGlobal serviciosConfiguracionGlobal = ctx["ServiciosConfiguracionGlobal"] as IServiciosConfiguracionGlobal;

            // Declaracion de Variables en valores por defecto
            string rutaArchivoWEBPDF = "";

            //Obtenemos la venta
            Venta ventaObj = serviciosVenta.ObtenerVentaPorId(idVenta, sm.cadenaConexion);
            // Company SMTP settings for the session's company and branch, used as the fallback
            // whenever the user's own mail settings below are not activated.
            ConfiguracionSMTP smtpSettings = serviciosConfiguracionGlobal.ObtenerSMTPSettings(Convert.ToInt32(sm.idEmpresa), Convert.ToInt32(sm.idSucursal), false, 1);

            

            // A sale without split invoices gets its PDF generated now, and the returned relative
            // path is made absolute under the application base directory. A sale split into
            // several invoices uses a combined document of the invoices already emitted, addressed
            // through the configured system URL instead.
            if (string.IsNullOrEmpty(ventaObj.IdsFacturasDivididas))
            {
                rutaArchivoWEBPDF = AppDomain.CurrentDomain.BaseDirectory + serviciosVenta.ImprimirDocumentoVenta(ventaObj, true, false, true, true, true, false, false, "", false, false, "", false, false, false);
            }
            else
            {
                PathSettings pathSetting = (PathSettings)System.Configuration.ConfigurationManager.GetSection("pathSettings");
                // The comma list of invoice ids is trimmed and turned into a pipe list, e.g. "
                // 10,11 " becomes "10|11", before the combined emitted documents are requested.
                rutaArchivoWEBPDF = serviciosVenta.ObtenerDocumentosCompletosEmitidos(ventaObj.IdsFacturasDivididas.Trim().Replace(",", "|"), true);
                // Every ".pdf" occurrence is removed from the returned path before the system URL
                // is put in front, so this attachment path carries no extension.
                rutaArchivoWEBPDF = rutaArchivoWEBPDF.Replace(".pdf", "");
                rutaArchivoWEBPDF = pathSetting.SystemUrl + rutaArchivoWEBPDF;
            }

            //Obtenemos la configuración SMTP
            ConfigController cnf = new ConfigController();
            // Base URL handed to the mail service together with the document.
            string url = cnf.obtenerUrl();

            #region Configuracion de envio de correos
            // The user's personal mail settings are read inside the current transaction of the
            // session's database.
            System.Data.SqlClient.SqlTransaction sqlTrans = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx["ServiciosBaseDatos"];

            IServiciosSerieFolioDocumento beanSFDoctos = (IServiciosSerieFolioDocumento)ctx["ServiciosSerieFolioDocumento"];

            // The columns are read below by position, so the order of this select list must stay
            // in step with the row indexes 0 to 6.
            string consulta = "select activarCorreo,puertoSMTP,usaProxy,servidorSMTP,usuarioCorreo,usuarioContraseña,correoDestinatario,destinatario from tblUsuarios with(nolock) where id = " + sm.idUsuario;
            DataTable datos = serviciosBaseDatos.ObtenerDataTable(sqlTrans, consulta);

            // Defaults for a user with no row or with mail not activated; while activarCorreo
            // stays false, the company SMTP settings are what get used.
            bool activarCorreo = false;
            int puerto = 0;
            bool usaProxy = false;
            string usuarioCorreo = "";
            string usuarioContraseña = "";
            string servidorSMTP = "";
            string correoDestinatario = "";            

            if (datos.Rows.Count > 0)
            {
                // Each activated row overwrites the values, so if several rows came back, the last
                // activated one wins. The first column goes through bool.Parse, so it must read as
                // True or False; an empty value skips the row, and any other text throws.
                foreach (DataRow row in datos.Rows)
                {
                    if (!string.IsNullOrEmpty(row[0].ToString()))
                    {
                        if (bool.Parse(row[0].ToString()) == true)
                        {
                            activarCorreo = bool.Parse(row[0].ToString());
                            // Port and proxy flag are parsed only for activated rows. A null value
                            // in either column turns into an empty string, which makes the parse
                            // throw.
                            puerto = int.Parse(row[1].ToString());
                            usaProxy = bool.Parse(row[2].ToString());
                            servidorSMTP = row[3].ToString();
                            usuarioCorreo = row[4].ToString();
                            usuarioContraseña = row[5].ToString();
                            correoDestinatario = row[6].ToString();
                        }
                    }
                }
            }
            #endregion

            #region Cuerpo del Correo
            // The series settings for the sale's company, branch, document type and series supply
            // the body template; when the template is empty, the body is sent empty.
            SerieFolioDocumento serieFolio = beanSFDoctos.ObtenerSerieImprimir(ventaObj.Empresa.Id, ventaObj.Sucursal.Id, ventaObj.TipoComprobanteVenta.Id, ventaObj.Serie, sm.cadenaConexion.ToString());

            string cuerpoCorreo = "";
            if (!string.IsNullOrEmpty(serieFolio.CuerpoCorreo))
            {
                // The template is stored as XAML and converted to HTML, then each @@ placeholder
                // is replaced with sale data.
                cuerpoCorreo = VelleLio.Base.Utils.Tools.ConvertXAMLToHTML(serieFolio.CuerpoCorreo);

                cuerpoCorreo = cuerpoCorreo.Replace("@@EmiNom", ventaObj.Empresa.Nombre);
                cuerpoCorreo = cuerpoCorreo.Replace("@@RecNom", ventaObj.Cliente.Nombre);

                cuerpoCorreo = cuerpoCorreo.Replace("@@SucEmi", ventaObj.Sucursal.Nombre);

                // @@SucRec is replaced only when the sale has a receiving branch; otherwise the
                // placeholder stays in the text as written.
                if (ventaObj.SucursalTraspaso != null)
                {
                    cuerpoCorreo = cuerpoCorreo.Replace("@@SucRec", ventaObj.SucursalTraspaso.Nombre);
                }

                cuerpoCorreo = cuerpoCorreo.Replace("@@Serie", ventaObj.Serie);
                cuerpoCorreo = cuerpoCorreo.Replace("@@Folio", ventaObj.Folio.ToString());
                // FechaEmision.Value throws if the sale has no emission date; the body shows the
                // hour on a 24-hour clock, e.g. 14:05:00.
                cuerpoCorreo = cuerpoCorreo.Replace("@@Fecha", ventaObj.FechaEmision.Value.ToString("dd/MM/yyyy HH:mm:ss"));
                // Total with a thousands separator and two decimals, e.g. 1234.5 becomes 1,234.50
                // under a culture that uses a comma and a dot.
                cuerpoCorreo = cuerpoCorreo.Replace("@@Total", ventaObj.TotalComprobante.ToString("#,##0.00"));
            }
            #endregion

            #region Asunto del Correo
            // Name for the subject. It is normally the client's name, but for a client whose RFC
            // equals XAXX010101000 the billing address name is preferred when it is present. With
            // no client, the name stays empty.
            string nombreCliente = "";

            if (ventaObj.Cliente != null)
            {
                if (ventaObj.Cliente.Rfc != "XAXX010101000")
                {
                    nombreCliente = ventaObj.Cliente.Nombre;
                }
                else
                {
                    if (ventaObj.DireccionFacturacion != null)
                    {
                        if (!string.IsNullOrEmpty(ventaObj.DireccionFacturacion.Nombre))
                        {
                            nombreCliente = ventaObj.DireccionFacturacion.Nombre;
                        }
                        else
                        {
                            nombreCliente = ventaObj.Cliente.Nombre;
                        }
                    }
                    else
                    {                        
                        nombreCliente = ventaObj.Cliente.Nombre;
                    }
                }
            }

            // Subject built from the trimmed name, document type name and series plus folio, with
            // a null series read as empty; e.g. name "Cliente", type "Factura", series "A", folio
            // 15 gives "Cliente Factura No. A15".
            string asunto = string.Format("{0} {1} No. {2}", nombreCliente.TrimEnd().TrimStart(), ventaObj.TipoComprobanteVenta.Nombre,
                (ventaObj.Serie != null ? ventaObj.Serie : "") + ventaObj.Folio);
            // Sales with split invoices replace that subject with the client name followed by a
            // fixed "Relación de Facturas." text.
            if (!string.IsNullOrEmpty(ventaObj.IdsFacturasDivididas))
            {
                asunto = nombreCliente.TrimEnd().TrimStart() + ", Relación de Facturas.";
            }
            #endregion

            // Each SMTP value comes from the user's own settings when activarCorreo is true and
            // from the company settings otherwise; the recipient is always the para argument. The
            // action reports success whenever this call returns without throwing.
            serviciosVenta.EnviarCorreoComprobanteCBB(activarCorreo == true ? correoDestinatario : smtpSettings.Correo,
                                                                    activarCorreo == true ? servidorSMTP : smtpSettings.Nombre, 
                                                                    activarCorreo == true ? puerto : smtpSettings.Puerto, 
                                                                    activarCorreo == true ? usaProxy : smtpSettings.SSL, 
                                                                    activarCorreo == true ? usuarioCorreo : smtpSettings.Usuario, 
                                                                    activarCorreo == true ? usuarioContraseña : smtpSettings.Contrasena, 
                                                                    para, 
                                                                    rutaArchivoWEBPDF,
                                                                    ventaObj.Empresa.Nombre, 
                                                                    url, 
                                                                    cuerpoCorreo, 
                                                                    asunto,
                                                                    ventaObj.TipoComprobanteVenta.Imprimir, 
                                                                    ventaObj.Serie + ventaObj.Folio, 
                                                                    ventaObj.FechaEmision.Value.ToString("dd/MM/yyyy hh:mm:ss"));
            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// Generates the sale's PDF and returns its path in the message with ".pdf" appended. If
        /// Session["rutaPNG"] holds a value after printing, the message becomes "path.pdf|pngpath"
        /// and the entry is removed so that a later request does not reuse it. Any exception rolls
        /// back the current transaction and returns the exception text.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult ImprimirVentaPDF(long idVenta, string formato="", string jsonFacturasContraRecibo="", bool esImpresionCxc = false, bool sinImportes = false)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();

            IServiciosVenta serviciosVenta = (IServiciosVenta)ctx["ServiciosVenta"];
            string Result = "";
            Venta ventaObj = serviciosVenta.ObtenerVentaPorId(idVenta, sm.cadenaConexion);

            try
            {
                Result = serviciosVenta.ImprimirDocumentoVenta(ventaObj, true, false, false, false, false, true, false, formato,false, false, jsonFacturasContraRecibo, esImpresionCxc, false, sinImportes);

                if (Session["rutaPNG"] != null)
                {
                    Result = Result + ".pdf|" + Session["rutaPNG"].ToString();
                    Session.Remove("rutaPNG");
                    Result = "{success:true,message:'" + Result + "'}";
                }
                else
                    Result = "{success:true,message:'" + Result + ".pdf'}";
            }
            catch (Exception exp)
            {
                VelleLio.Base.Data.NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult(("{success:false,message:'" + exp.Message + "'}"));
            }

            return new JsonDataResult(Result);
        }


        /// <summary>
        /// Loads the sale in the shape the matrix view needs, passing esCFD through to the service,
        /// and returns it serialized to JSON.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult ObtenerVentaParaMatriz(long idVenta,bool esCFD= false)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosVenta serviciosVenta = (IServiciosVenta)ctx["ServiciosVenta"];
            IServiciosCFD serviciosCFD = (IServiciosCFD)ctx["ServiciosCFD"];
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx["ServiciosBaseDatos"];
            
            Venta ventaObj = serviciosVenta.ObtenerVentaParaMatriz(idVenta, esCFD);
            return new JsonDataResult(VelleLio.Base.View.JsonManager.ConvertObjectToJSON(ventaObj, ""));
        }

        /// <summary>
        /// Actualiza el comprobante para asignarle el idVendedor, id Cobrador, idTrabajador y EntregarPorNuestraCuenta.
        /// </summary>
        /// <param name="idTrabajador">Id de trabajador asociado.</param>
        /// <param name="idVendedor">Id de vendedor asociado.</param>
        /// <param name="idCobrador">Id de cobrador asociado.</param>
        /// <param name="idComprobante">Id del comprobante</param>
        /// <param name="entregarPorNuestraCuenta">Indica si hay que entregar a domicilio del cliente.</param>
        [SessionPerRequestFilter]
        public void ActualizarComprobanteVendedorTrabajador(int idTrabajador, int idVendedor, int idAtendio, long idComprobante, bool entregarPorNuestraCuenta, int idCobrador)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosVenta serviciosVenta = (IServiciosVenta)ctx["ServiciosVenta"];
            // The whole update is delegated to the sale service with the session connection
            // string; the action returns no body, so errors reach the caller only as exceptions.
            serviciosVenta.ActualizarComprobanteVendedorTrabajador(idTrabajador, idVendedor, idAtendio, idComprobante, entregarPorNuestraCuenta, idCobrador, sm.cadenaConexion.ToString());
        }

        /// <summary>
        /// Prints the received transfers listed in idsVentas. Only VelleLioException is turned into
        /// a failure message; other exceptions propagate. An empty result is reported as missing
        /// series and folio data.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult ImprimirTraspasosRecibidos(string idsVentas)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosVenta serviciosVenta = (IServiciosVenta)ctx["ServiciosVenta"];
            string Result = "";

            try
            {
                Result = serviciosVenta.ImprimirDocumentosTraspasos(idsVentas, false, false, true, true, false, false, false, "",false);
            }
            catch (VelleLioException ex)
            {
                return new JsonDataResult("{success:false, message:'" + ex.Message + "'}");
            }

            if (!string.IsNullOrEmpty(Result))
            {
                return new JsonDataResult("{success:true, message:'" + Result + "'}");
            }
            else
                return new JsonDataResult("{success:false, message:\"No existen datos de Series y Folios de Documentos.\"}");
        }

        /// <summary>
        /// Reads the last pre-printed folio assigned to the company, branch, document type and
        /// series, with a null column read as 0. Quotes in serie are doubled so the string literal
        /// stays intact, and the cast to long needs the scalar to come back as a long.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult ObtenerUltimoFolioPreImpreso(int idEmp, int idSuc, int idTipo, string serie)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx["ServiciosBaseDatos"];
            long folios = (long)serviciosBaseDatos.ExecuteScalar(
                        NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase),
                        "select isnull(ultimoFolioAsignadoPreImpreso,0) from  tblSeriesFoliosDocumentos with(nolock)" +
                        " where idEmpresa = " + idEmp + " and idSucursal = " + idSuc + " and idTipoDocto = " + idTipo + " and serie = '" + (serie ?? "").Replace("'", "''") + "'");
            return new JsonDataResult(folios.ToString());
        }

        /// <summary>
        /// Imprime en entrecuadros de 13.7cm de ancho y 6.7cm de anto para impresoras laser
        /// </summary>
        /// <param name="idVenta"></param>
        /// <param name="tipo">1 para imprimier al cliente y 2 para reimprimir</param>
        /// <param name="formato"></param>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult ImprimirVentaSL(long idVenta, int tipo, string formato = "", bool Reimprimir = false, bool reimprimirCompCancelado = false, long folioPreimpreso = 0, bool esImpresionCxc = false)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();

            IServiciosVenta serviciosVenta = (IServiciosVenta)ctx["ServiciosVenta"];
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx["ServiciosBaseDatos"];

            //ACTUALIZAR CAMPO FOLIO PREIMPRESO
            if (folioPreimpreso > 0)
            {
                // Runs in the current transaction before the sale is read; a folio of 0 or less
                // leaves both tables untouched.
                serviciosBaseDatos.ExecuteNonQuery("update tblDocumentosVentasEmitidos set folioPreImpreso = " + folioPreimpreso + " where id = " + idVenta
                    , NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
            }

            Venta ventaObj = serviciosVenta.ObtenerVentaPorId(idVenta, sm.cadenaConexion);

            // The series counter is set to the same folio, so ObtenerUltimoFolioPreImpreso returns
            // it afterwards as the last one assigned for this series.
            if (folioPreimpreso > 0)
            {
                //ACTUALIZA EL ULTIMO FOLIO QUE SE ASIGNO PREIMPRESO
                serviciosBaseDatos.ExecuteNonQuery("update tblSeriesFoliosDocumentos set ultimoFolioAsignadoPreImpreso = " + folioPreimpreso +
                        " where idEmpresa = " + ventaObj.Empresa.Id + " and idSucursal = " + ventaObj.Sucursal.Id + " and idTipoDocto = " + ventaObj.TipoComprobanteVenta.Id +
                        " and serie = '" + (ventaObj.Serie ?? "").Replace("'", "''") + "'"
                        , NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
            }
            string Result = "";

            try
            {
                // tipo 1 passes false as the second print flag and any other value passes true;
                // the reprint flags and format are forwarded to the service unchanged.
                Result = serviciosVenta.ImprimirDocumentoVenta(ventaObj, tipo.Equals(1) ? false : true, false, true, true, false, false, false, formato, Reimprimir, reimprimirCompCancelado, "", esImpresionCxc, false, false);
            }
            catch (Exception exp)
            {
                // Rolling back the current transaction also discards the pre-printed folio updates
                // issued above through that same transaction.
                VelleLio.Base.Data.NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                // Single quotes are stripped from the error text so that it cannot end the
                // single-quoted JSON message early.
                return new JsonDataResult("{success:false, message:'" + exp.Message.Replace("'", "") + "'}");
            }

            if (!string.IsNullOrEmpty(Result))
            {
                return new JsonDataResult("{success:true, message:'" + Result + "'}");
            }
            else
                return new JsonDataResult("{success:false, message:\"No existen datos de Series y Folios de Documentos.\"}");
        }

        /// <summary>
        /// Mails a transfer or requisition PDF to each contact e-mail of the receiving branch,
        /// using the SMTP settings of the sale's own company and branch. Any exception is returned
        /// as its message without a rollback.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult EnviarTraspasoPorCorreo(long idTraspaso)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosVenta serviciosVenta = (IServiciosVenta)ctx["ServiciosVenta"];
            IServiciosSucursal serviciosSucursal = (IServiciosSucursal)ctx["ServiciosSucursal"];
            IServiciosConfiguracionGlobal serviciosConfiguracionGlobal = (IServiciosConfiguracionGlobal)ctx["ServiciosConfiguracionGlobal"];
            string pathPDF = "";


            try
            {
                Venta ventaObj = serviciosVenta.ObtenerVentaPorId(idTraspaso, sm.cadenaConexion);
                string correoSucursal = "";
                string tipo = "";

                pathPDF = serviciosVenta.ImprimirDocumentoVenta(ventaObj, false, false, true, true, false, false, false, "", false, false, "", false, false, false);
                // The relative path gets Windows separators and is made absolute, e.g. "pdf/x.pdf"
                // becomes the base directory followed by "pdf\x.pdf".
                pathPDF = AppDomain.CurrentDomain.BaseDirectory + pathPDF.Replace("/", "\\");

                // The document type key chooses the wording used in both body and subject; for
                // keys other than 23 and 24, tipo stays empty.
                if (ventaObj.TipoComprobanteVenta.Tipo.Clave == 23)
                {
                    tipo = "el Traspaso";
                }
                else if (ventaObj.TipoComprobanteVenta.Tipo.Clave == 24)
                {
                    tipo = "la Requisicion";
                }
                ConfiguracionSMTP smtpSettings = serviciosConfiguracionGlobal.ObtenerSMTPSettings(ventaObj.Empresa.Id, ventaObj.Sucursal.Id, false, 1);

                StringBuilder sbMensaje = new StringBuilder();


                sbMensaje = new StringBuilder("");
                // In the HTML body, {0} is the series plus folio and {1} is the issuing branch
                // name.
                sbMensaje.AppendFormat("<html>"
                    + "<head><title></title></head>"
                    + "<body>"
                    + "<p>"
                    + "<span>Anexamos " + tipo + " {0} de mercancía emitido por la Sucursal {1}.</span>"
                    + "</p>"
                    + "<p>"
                    + "<span>En caso de no poder visualizar PDF descargue (downloads) Adobe Reader de <a href=\"http://www.adobe.com/\" target=\"_blank\">www.adobe.com</a> (gratuito).</span>"
                    + "</p>"
                    + "<p>"
                    + "<span>Le deseamos muy buen día.<br>Sistema integral <a href=\"http://www.vendor.example\" target=\"_blank\">SuperADMINISTRADOR</a></span>"
                    + "</p>"
                    + "</body>"
                    + "</html>", ventaObj.Serie + ventaObj.Folio, ventaObj.Sucursal.Nombre);

                string asuntoCorreo = string.Format("Ha recibido " + tipo + " {0} de la Sucursal {1}", ventaObj.Serie + ventaObj.Folio, ventaObj.Sucursal.Nombre);

                // Without a receiving branch nothing is sent. Contacts with an e-mail are joined
                // with commas; a null contact list returns the not-configured error.
                if (ventaObj.SucursalTraspaso != null)
                {
                    Sucursal sucursalRecibe = serviciosSucursal.FindById(ventaObj.SucursalTraspaso.Id);

                    if (sucursalRecibe.Contactos != null)
                    {
                        foreach (Contacto contacto in sucursalRecibe.Contactos)
                        {
                            if (!string.IsNullOrEmpty(contacto.Correo))
                            {
                                correoSucursal = correoSucursal + contacto.Correo + ",";
                            }
                        }
                    }
                    else
                    {
                        return new JsonDataResult("{success:false, message:'" + "La Sucursal " + ventaObj.SucursalTraspaso.Nombre+" no tiene configurado ningún correo para recibir." + "'}");
                    }
                }
                else
                {
                    return new JsonDataResult("{success:false, message:'" + "No se envió " + tipo + " por correo." + "'}");
                }

                if (!string.IsNullOrEmpty(correoSucursal))
                {
                    // Drops the trailing comma, e.g. "a,b," becomes "a,b". If no contact had an
                    // e-mail, the same not-configured error is returned.
                    correoSucursal = correoSucursal.Substring(0, correoSucursal.Length - 1);
                }
                else
                {
                    return new JsonDataResult("{success:false, message:'" + "La Sucursal " + ventaObj.SucursalTraspaso.Nombre + " no tiene configurado ningún correo para recibir." + "'}");
                }

                // Empty strings are passed for the URL, print flag, folio and date, since this
                // mail has its own body and subject.
                serviciosVenta.EnviarCorreoComprobanteCBB(smtpSettings.Correo, smtpSettings.Nombre, smtpSettings.Puerto, smtpSettings.SSL, smtpSettings.Usuario, smtpSettings.Contrasena,
                correoSucursal, pathPDF, ventaObj.Empresa.Nombre, "", sbMensaje.ToString(), asuntoCorreo, "", "", "");
            }
            catch (Exception exp)
            {
                return new JsonDataResult("{success:false, message:'" + exp.Message + "'}");
            }

            return new JsonDataResult("{success:true}");
        }
        
       
        #region Metodos SL
        #region CFD

        /// <summary>
        /// Stores CFD parameters for the id and search type and returns the new parameters id as
        /// the numeric message. Errors roll back and return their text in double-quoted JSON.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarParametrosCFDSL(long id, string tipoBusqueda)
        {
            try
            {
                IApplicationContext ctx = ContextRegistry.GetContext();
                IServiciosVenta serviciosVenta = (IServiciosVenta)ctx["ServiciosVenta"];
                long idParametros = serviciosVenta.GuardarParametrosCFDSL(id, tipoBusqueda);
                return new JsonDataResult("{\"success\":true, \"message\":" + idParametros + "}");
            }
            catch (Exception exp)
            {
                VelleLio.Base.Data.NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("{\"success\":false, \"message\":\"" + exp.Message + "\"}");
            }
        }

        #region Eliminar Documento

        [SessionPerRequestFilter]
        public ActionResult EliminarDocumentoVentaEmitidoSL(long lId, int iUsuarioAutoriza, string strContrasenaUsuarioAutoriza)
        {
            // Both catch blocks set rollBack, and finally acts on it, so any failed delete rolls
            // back the current transaction exactly once.
            bool rollBack = false;
            string strResult = string.Empty;

            try
            {
                IApplicationContext appContext = ContextRegistry.GetContext();
                IServiciosVenta serVenta = (IServiciosVenta)appContext["ServiciosVenta"];
                serVenta.Delete(lId, iUsuarioAutoriza, strContrasenaUsuarioAutoriza, true);
                strResult = "{success:true}";
            }
            catch (VelleLioException exp)
            {
                rollBack = true;
                int numeroError = exp.NumeroError;

                // Error numbers 2, 3 and 4 are appended after a pipe, e.g. "Texto|3", so the
                // caller can split the code off the message; any other number returns the bare
                // message in double quotes.
                if (numeroError == 2)
                {
                    strResult = "{success:false, message:'" + exp.Message + "|2'}";
                }
                else if (numeroError == 3)
                {
                    strResult = "{success:false, message:'" + exp.Message + "|3'}";
                }
                else if (numeroError == 4)
                {
                    strResult = "{success:false, message:'" + exp.Message + "|4'}";
                }
                else
                {
                    strResult = "{success:false, message:\"" + exp.Message + "\"}";
                }
            }
            catch (Exception exp)
            {
                rollBack = true;
                // Unexpected errors are logged under a logger named after the request URL and
                // replaced by a generic message.
                log4net.LogManager.GetLogger(this.HttpContext.Request.Url.ToString()).Error(exp);
                strResult = "{success:false, message:'No se pudo eliminar el Comprobante.'}";
            }
            finally
            {
                if (rollBack) VelleLio.Base.Data.NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase.ToString());
            }

            return new JsonDataResult(strResult);
        }
        #endregion

        #endregion
        #region Configuración Tiquetera
        /// <summary>
        /// Returns the ticket printer setting for the company, branch and the optional document
        /// type and series as the message; a null or empty setting gives success false with an
        /// empty message.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarConfiguracionTiqueteraSL(int iIdEmpresa, int iIdSucursal, int idTipoComprobante = 0, string serie = "")
        {
            string jsonTiquetera = "";
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosSerieFolioDocumento beanSFDoctos = (IServiciosSerieFolioDocumento)ctx["ServiciosSerieFolioDocumento"];
            string tiquetera = beanSFDoctos.EsImprimirTiquetera(iIdEmpresa, iIdSucursal, idTipoComprobante, serie);
            if (string.IsNullOrEmpty(tiquetera))
            {
                jsonTiquetera = "{success:false, message:''}";
            }
            else
            {
                jsonTiquetera = "{success:true, message:'" + tiquetera + "'}";
            }
            return new JsonDataResult(jsonTiquetera);
        }
        #endregion

        #region Impresión térmica de ventas
        /// <summary>
        /// Método para imprimir en tiquetero
        /// </summary>
        /// <param name="idComprobante"></param>
        /// <param name="tipoTiquetera"></param>
        /// <param name="formatoImpresion"></param>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult ObtenerTiqueEspecial(long idComprobante, int tipoTiquetera, string formatoImpresion = "")
        {
            IApplicationContext ctx = ContextRegistry.GetContext();

            IServiciosVenta beanVenta = ctx["ServiciosVenta"] as IServiciosVenta;


            // Ticket print data for the document, built for the given printer type and format,
            // then serialized to JSON.
            ImpresionDirecta ticket = beanVenta.ObtenerTique(idComprobante, tipoTiquetera, formatoImpresion);



            return new JsonDataResult(VelleLio.Base.View.JsonManager.ConvertObjectToJSON(ticket, ""));
        }

        [SessionPerRequestFilter]
        public ActionResult ImprimirVentaEnTiqueSL(long lIDocto)
        {
            string str64 = string.Empty;
            string jsonResult = "{success:false}";
            long lIdCfd;
            int cfdi_version=0;
            
            IApplicationContext ctx = ContextRegistry.GetContext();

            IServiciosCFD beanCFD = ctx["ServiciosCFD"] as IServiciosCFD;
            IServiciosVenta beanVenta = ctx["ServiciosVenta"] as IServiciosVenta;

            try
            {
                // A VelleLioException during the CFD id lookup is treated as "no CFD" with id 0,
                // which skips the schema and XML steps below.
                lIdCfd = beanCFD.ObtenerIdCFD(lIDocto, sm.cadenaConexion);
            }
            catch (VelleLioException)
            {
                lIdCfd = 0;
            }

            if (lIdCfd > 0)
            {
                cfdi_version = beanCFD.ObtenerEsquemaComprobante(lIdCfd, sm.cadenaConexion.ToString());
            }

            // Only for the two schema values checked here is the XML of the first comprobante
            // matching the CFD id read and passed to the sale service to get its type.
            if (lIdCfd > 0 && (cfdi_version == 60 || cfdi_version == 70))
            {
                string archivoXML = beanCFD.ObtenerComprobantes("-1", "", null, null, default(VelleLio.CFD.Core.TipoComprobante), "", 0, "", "", "", "", true,
                    default(VelleLio.CFD.Documentos.EstatusDoc), 0, 0, lIdCfd, 0, 0, 0, default(VelleLio.CFD.Documentos.TipoCFD), false, 0, "", "", "", false, "").FirstOrDefault().ArchivoXML;
                SuperADMINISTRADOR.Core.Enumeraciones.enumTipoComprobante tipo = beanVenta.ObtenerTipoComprobante(archivoXML);
            }

            return new JsonDataResult(jsonResult);
        }
        #endregion


        #endregion

        #region Seleccionar Folio Formas Pago 

        [SessionPerRequestFilter]
        public ActionResult ObtenerFolioCheque(int idEmpresa, int idSucursal)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosChequePosfechado beanChPos = ctx["ServiciosChequePosfechado"] as IServiciosChequePosfechado;
            // The post-dated check service's value for the company and branch is returned as plain
            // text rather than a JSON object.
            return new JsonDataResult(beanChPos.ObtenerChequePosfechado(idEmpresa, idSucursal).ToString());
        }

        [SessionPerRequestFilter]
        public ActionResult ObtenerFolioGuia(int idEmpresa, int idSucursal)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosGuia beanGuias = ctx["ServiciosGuia"] as IServiciosGuia;
            // The guide service's folio for the company and branch is returned as plain text.
            return new JsonDataResult(beanGuias.ObtenerFolioGuia(idEmpresa, idSucursal).ToString());
        }

        [SessionPerRequestFilter]
        public ActionResult ObtenerFolioSalida(int idEmpresa, int idSucursal)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosSalidaVehiculo beanSVehiculo = ctx["ServiciosSalidaVehiculo"] as IServiciosSalidaVehiculo;
            // The vehicle exit service's folio for the company and branch is returned as plain
            // text.
            return new JsonDataResult(beanSVehiculo.ObtenerFolioSalida(idEmpresa, idSucursal).ToString());
        }

        #endregion
    }
}
