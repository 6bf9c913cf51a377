/*
 * Controller actions for stamped invoices (CFDI): asking SAT through the PAC whether an invoice
 * can be cancelled and whether the receiver must accept, checking a batch of invoices and flagging
 * the ones SAT no longer finds, and printing one or many invoices as PDF or ZIP. Each action
 * fetches its services by name from the Spring application context, queries data through them, and
 * answers with a JsonDataResult. That result holds either a short pipe-coded string or a
 * hand-built JSON-like literal. Printing sets session values ("rutaRpxRegenerar",
 * "RutaLogotipoRpx", "strRutaSegundoRpx") for the report services and reads "rutaPNG" back.
 * Company checks at the end decide which companies skip the per-sale print path.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Xml;
using DataDynamics.ActiveReports.Document;
using DataDynamics.ActiveReports.Export.Pdf;
using VelleLio.Base;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Data;
using VelleLio.Base.Handlers;
using VelleLio.Base.View;
using VelleLio.CFD.Core;
using VelleLio.CFD.Documentos;
using VelleLio.CFDI.Core;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Services;
using log4net;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Retenciones;
using Spring.Context;
using Spring.Context.Support;
using Spring.Objects.Factory;
using Ionic.Zip;
using ClosedXML.Excel;

using System.Web.Script.Serialization;
using System.Xml.Linq;
using SuperADMINISTRADOR.Contabilidad;
using Comprobante = VelleLio.CFD.Core.Comprobante;
using VelleLio.Base.Sockets;

namespace SuperADMINISTRADOR.Web.Controllers
    {
    public partial class FiscalController : Controller
        {
        /// <summary>
        /// Returns a code for the client: "1|" plus the related series-folios when SAT says the
        /// invoice is not cancellable, "2|" when cancelling needs the receiver's acceptance, "3|"
        /// when no acceptance is needed (also for an empty uuid and any unmatched case), "4|" when
        /// SAT does not find the UUID, and "Error|" plus the message when the PAC call throws.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult VerificaOcupaAceptacionCancelacion(string uuid)
            {
            // Services are resolved by object name from the Spring context; a name that maps to an
            // object not implementing the interface makes the cast throw.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosCFD serviciosCFD = (IServiciosCFD)ctx.GetObject("ServiciosCFD");
            IServiciosVenta serviciosVenta = (IServiciosVenta)ctx.GetObject("ServiciosVenta");
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IServiciosSerieFolioDocumento serviciosSerieFolioDocumento = (IServiciosSerieFolioDocumento)ctx.GetObject("ServiciosSerieFolioDocumento");

            if (string.IsNullOrEmpty(uuid))
                return new JsonDataResult("3|");

            // Only invoices already sent (cfdEnviado = 1) are considered; single quotes in the
            // UUID are doubled so it stays inside the SQL string literal.
            var idDocumento = (long)serviciosBaseDatos.ExecuteScalar(sm.cadenaConexion, "select idDocumento from tblCFD with(nolock) where UUID = '" + uuid.Replace("'", "''") + "' and cfdEnviado = 1");

            Venta venta = null;
            if (idDocumento > 0)
                venta = serviciosVenta.ObtenerVentaPorId(idDocumento, sm.cadenaConexion);

            // Chooses the PAC user and test-mode flag. When the series does not use the company
            // certificate, it takes PAC 1 or PAC 2 credentials from the series settings. Otherwise
            // it takes them from the company, and the test flag there is always
            // UsarDatosPruebaPAC, whichever PAC is selected.
            string usuarioPAC = "";
            var infoTimbrado = serviciosSerieFolioDocumento.ObtenerSerieFolioDocumentoImpresion(venta.Empresa.Id, venta.Sucursal.Id, venta.TipoComprobanteVenta.Id, venta.Serie);

            bool estaActivoTimbradoPruebas = false;
            if (!infoTimbrado.UtilizaCertificadoEmpresa)
            {
                if (infoTimbrado.PacUnoSeleccionado)
                {
                    usuarioPAC = infoTimbrado.UsuarioPac;
                    estaActivoTimbradoPruebas = infoTimbrado.UsarDatosPruebaPAC;
                }
                else
                {
                    estaActivoTimbradoPruebas = infoTimbrado.UsarDatosPruebaPAC2;
                    usuarioPAC = infoTimbrado.UsuarioPac2;
                }
            }
            else
            {
                var empresa = serviciosSerieFolioDocumento.ObtenerPacEmpresa(venta.Empresa.Id);
                usuarioPAC = empresa.PacUnoSeleccionado ? empresa.UsuarioPac : empresa.UsuarioPac2;
                estaActivoTimbradoPruebas = empresa.UsarDatosPruebaPAC;
            }
            CfdiEstadoSAT infoSAT = null;

            // Loads the comprobante by UUID because the SAT status query also needs the receiver
            // RFC and the total, besides the issuer RFC taken from the sale.
            Comprobante cfd = serviciosCFD.ObtenerComprobantes("-1", "", null, null, TipoComprobante.Todos, "", 0, "", "", "", "", true, EstatusDoc.Vigente, 0, 0, 0, 0, 0, 0,TipoCFD.Ninguno, false, 0, "", uuid).FirstOrDefault();

            try
            {
                infoSAT = serviciosCFD.VerificarEstadoCfdiPAC(venta.Empresa.Rfc, cfd.Receptor.Rfc, cfd.Total, uuid, usuarioPAC, estaActivoTimbradoPruebas);

            }
            catch (Exception ex)
            {
                return new JsonDataResult("Error|" + ex.Message);
            }

            // A missing status is treated as "no encontrado", so the action answers "4|" rather
            // than failing on ToLower.
            if (infoSAT.Estado == null)
                infoSAT.Estado = "no encontrado";

            if (infoSAT.Estado.ToLower() == "vigente")
            {
                // Lowercases and strips accents so that, for example, "Cancelable con aceptación"
                // matches "cancelable con aceptacion"; any other text falls out of the switch and
                // ends in "3|".
                switch (infoSAT.EsCancelable.ToLower().Replace("á", "a").Replace("é", "e").Replace("í", "i").Replace("ó", "o").Replace("ú", "u"))
                {
                    case "no cancelable":
                        var mensaje = serviciosVenta.ObtenerSerieFoliosRelacionados(uuid);
                        // A sale with IdEgresoAnticipo above zero is reported as "3|" even though
                        // SAT says it is not cancellable, so the related-folios message is not
                        // shown for it.
                        if (venta.IdEgresoAnticipo > 0)
                            return new JsonDataResult("3|");
                        return new JsonDataResult("1|" + mensaje);
                    case "cancelable con aceptacion":
                        return new JsonDataResult("2|");
                    case "cancelable sin aceptacion":
                        return new JsonDataResult("3|");
                }
            }
            else if (infoSAT.Estado.ToLower() == "no encontrado")
            {
                return new JsonDataResult("4|");
            }

            return new JsonDataResult("3|");
        }

        /// <summary>
        /// Takes the ids filter, checks every matching comprobante against SAT one by one, and
        /// updates the rows SAT does not find to estatus 2. It returns a JSON list of just those
        /// not-found comprobantes, which is empty when all were found.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult VerificaEstadoCFDIenSAT(string ids)
            {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosCFD serviciosCFD = (IServiciosCFD)ctx.GetObject("ServiciosCFD");
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IServiciosCFD serviciosCfd = serviciosCFD;

            var comprobantes = serviciosCFD.ObtenerComprobantes("-1", "", null, null, TipoComprobante.Todos, "", 0, "", "", "", "", false, EstatusDoc.Vigente, 0, 0, 0, 0, 0, 0, TipoCFD.Ninguno, false, 0, ids);

            IList<Comprobante> comprobantesNoEncontrados = new List<Comprobante>();
            IList<CfdiCancelado> cfdiCancelados = new List<CfdiCancelado>();
            var encontroCfdi = false;
            var cont = 0;

            // Progress goes out on the "verificandocancelado" socket channel: first an empty
            // message, then "n de total" per comprobante, e.g. "3 de 10" while checking the third
            // of ten.
            CFSocketServer.EscribirSocket("", "verificandocancelado");

            foreach (var cfd in comprobantes)
            {
                CFSocketServer.EscribirSocket(String.Format("{0} de {1}", (cont + 1), comprobantes.Count), "verificandocancelado");

                encontroCfdi = serviciosCfd.VerificaEstadoCFDIenSAT(cfd.Emisor.Rfc, cfd.Receptor.Rfc, cfd.Total, cfd.UUID, cfd.Serie, cfd.Folio);
                var cfdi = new CfdiCancelado { FechaEmision = cfd.Fecha, RfcEmisor = cfd.Emisor.Rfc, RfcReceptor = cfd.Receptor.Rfc, Folio = cfd.Folio, Serie = cfd.Serie };
                if (!encontroCfdi)
                {
                    cfdi.EstatusSAT = false;
                    // A null UUID becomes an empty string in the update, with quotes doubled as in
                    // the select above.
                    serviciosBaseDatos.ExecuteNonQuery(sm.cadenaConexion, "update tblCFD set estatus = 2 where uuid = '" + (cfd.UUID ?? "").Replace("'", "''") + "'", null);
                    comprobantesNoEncontrados.Add(cfd);
                }
                cont++;
            }

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(comprobantesNoEncontrados, ""));
            }

        /// <summary>
        /// Permite imprimir el XML correspondiente al CFD o al recibo de nómina
        /// que se selecciona del grid.
        /// </summary>
        /// <param name="ruta">La ruta del XML a imprimir</param>
        /// <returns>La ruta del archivo imprimido</returns>
        [SessionPerRequestFilter]
        public ActionResult ImprimirComprobanteDescargado(string ruta)
        {
            // The path received is relative to the application; slashes are turned into
            // backslashes and appended to the base directory.
            IApplicationContext ctx = ContextRegistry.GetContext();
            var serviciosCFD = (IServiciosCFD)ctx.GetObject("ServiciosCFD");
            var serviciosConfiguracionGlobal = (IServiciosConfiguracionGlobal)ctx.GetObject("ServiciosConfiguracionGlobal");

            Comprobante comprobante = null;

            // For example "CFD/x/a.xml" becomes BaseDirectory + "CFD\x\a.xml"; if that file does
            // not exist, comprobante stays null and is passed on as such.
            var rutaXML = AppDomain.CurrentDomain.BaseDirectory + ruta.Replace("/", @"\");

            if (System.IO.File.Exists(rutaXML))
                comprobante = ServiciosCFD.XmlToComprobante(rutaXML, true);

            var rutaCFDI = ObtenerRutaFisicaCFD();
            string mensaje = "";
            var rutaDestinoZip = serviciosCFD.ObtenerRutaZipComprobantesFisicos(comprobante, rutaCFDI);

            if (!String.IsNullOrEmpty(rutaDestinoZip))
            {
                // Converts the physical ZIP path back into a site-relative URL by removing the
                // base directory and turning backslashes into slashes.
                var urlZip = rutaDestinoZip.Replace(AppDomain.CurrentDomain.BaseDirectory, "").Replace(@"\", "/");
                mensaje = "{success:true,message:'" + urlZip + "'}";
            }
            else
            {
                mensaje = "{success:false, message:'El Comprobante no se encuentra en la ruta que corresponde.'}";
            }
            return new JsonDataResult(mensaje);

        }

/// <summary>
/// Permite imprimir el comprobante correspondiente al CFD o al recibo de nómina
/// que se seleccione del grid segun sea el caso
/// </summary>
/// <param name="ids">Los id de los comprobantes que se imprimirán separados de pipe |</param>
/// <param name="tipoBusqueda">Si se imprimirán comprobantes emitidos o recibidos</param>
/// <returns>La ruta del archivo imprimido en formato ZIP</returns>
[SessionPerRequestFilter]
public ActionResult ImprimirComprobantesSL(string ids, string tipoBusqueda, String pantalla, int empresa, int sucursal, bool esNomina = false, bool agregarCopiaChofer = false)
        {
            // A single id takes a detailed path: it loads the comprobante, prints payroll receipts
            // directly, collects related UUIDs, applies print-once rules and may print through the
            // sale's own report. Any other input, and a single id that does not print that way,
            // ends in ZIP generation over all ids.
            IApplicationContext ctx = ContextRegistry.GetContext();
            var serviciosCFD = (IServiciosCFD)ctx.GetObject("ServiciosCFD");
            var serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            var serviciosSerieFolioDocumento = (IServiciosSerieFolioDocumento)ctx.GetObject("ServiciosSerieFolioDocumento");
            var serviciosUsuario = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");
            var serviciosVenta = (IServiciosVenta)ctx.GetObject("ServiciosVenta");
            var serviciosConfiguracionGlobal = (IServiciosConfiguracionGlobal)ctx.GetObject("ServiciosConfiguracionGlobal");

            var rutaXML = ObtenerRutaFisicaCFD();
            var rutaReporte = AppDomain.CurrentDomain.BaseDirectory.ToString() + @"CFD\Temp\";
            // A new local SessionManager is used inside this method; the company checks called
            // below read the class-level sm instead.
            SessionManager sm = new SessionManager();
            Hashtable hashUUIDSerieFolios = new Hashtable();
            string razon = "";
            // Ids arrive separated by pipes, e.g. "10|11|12" gives three entries; only a one-entry
            // array enters the single-comprobante branch.
            var ids2 = ids.Split(new char[] { '|' });
            bool esImprimible = true;
            // Enum.Parse throws if tipoBusqueda is not the exact name of an
            // EnumTipoBusquedaComprobante member.
            var TipoComprobanteSelect = (EnumTipoBusquedaComprobante)Enum.Parse(typeof(EnumTipoBusquedaComprobante), tipoBusqueda);
            EnumTipoArchivo tipoArchivo = EnumTipoArchivo.PDF;
            string mensaje = string.Empty;
            Comprobante comprobante = null;
            Venta venta = null;
            
            if (ids2.Length == 1)
            {
                // The boolean argument is true only for Emitido searches, so received and emitted
                // comprobantes are looked up differently.
                comprobante = serviciosCFD.ObtenerComprobantes("-1", "", null, null, TipoComprobante.Todos, "", 0, "", "", "", "", (TipoComprobanteSelect == EnumTipoBusquedaComprobante.Emitido), EstatusDoc.Vigente, 0, 0, long.Parse(ids2[0]), 0, 0, 0, TipoCFD.Ninguno, false, 0, "", "", "", esNomina).FirstOrDefault();

                // On the AsignacionXML screen the found comprobante is kept in session under a key
                // equal to tipoBusqueda. This happens before the null check, so the stored list
                // can hold a null entry.
                if (pantalla == "AsignacionXML") {
        
                    Session[tipoBusqueda] = new List<Comprobante>() { comprobante };
                }  

                if (comprobante == null)
                    return new JsonDataResult("{success:false, message:'El Comprobante no se encontró, probablemente fue regenerado, génere la búsqueda de nuevo e imprimalo.'}");
                
                // Payroll receipts return early with the PDF path followed by a pipe; any failure
                // there gives a fixed error message without details.
                if (comprobante.EsNomina)
                {
                    try
                    {
                        var comprobantes = serviciosCFD.XmlNominaToComprobante(comprobante.ArchivoXML);

                        var rutaPDF = serviciosVenta.GenerarPdfReciboNomina(comprobantes);

                        return new JsonDataResult("{success:true,message:'" + rutaPDF + "|'}");
                    }
                    catch
                    {
                        mensaje = "{success:false, message:'Occurrio un error al imprimir el Recibo de Nómina.'}";

                        return new JsonDataResult(mensaje);
                    }
                }

                // For received invoices, builds a map from each related UUID in CfdiRelacionados
                // to the serie plus folio found in tblCFD, or an empty string when there is no
                // row. The ZIP generation below receives this map. A UUID repeated in the same XML
                // makes Hashtable.Add throw.
                if (tipoBusqueda == "Recibido")
                {
                    if (!String.IsNullOrEmpty(comprobante.ArchivoXML))
                    {
                        var xDoc = new XmlDocument();
                        xDoc.LoadXml(comprobante.ArchivoXML);
                        // local-name() matches the Comprobante and CfdiRelacionados elements
                        // whatever namespace the XML declares.
                        var nodoRelacionados = xDoc.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='CfdiRelacionados']");
                        if (nodoRelacionados != null)
                        {
                            foreach (XmlNode item in nodoRelacionados.ChildNodes)
                            {
                                if (item.Attributes["UUID"] != null)
                                {
                                    var consultaFolio = serviciosBaseDatos.ExecuteScalar(sm.cadenaConexion, "select isnull((select top 1 serie+ folio from tblCFD where uuid ='" + item.Attributes["UUID"].Value.Replace("'", "''") + "'),'')");
                                    var serieFolio = consultaFolio.ToString();
                                    hashUUIDSerieFolios.Add(item.Attributes["UUID"].Value, serieFolio);
                                }
                            }
                        }
                    }
                }


                if (comprobante.IdDocumento > 0)
                {
                    venta = serviciosVenta.ObtenerVentaPorId(comprobante.IdDocumento, sm.cadenaConexion);
                }

                // An empresa or sucursal of 0 means "not given"; it is filled from the sale when
                // one exists.
                if (empresa == 0 && venta != null) {
                    empresa = venta.Empresa.Id;
                }

                if (sucursal == 0 && venta != null)
                {
                    sucursal = venta.Sucursal.Id;
                }

                // Reads the "DiversosVentasImprimirUnaVez" setting for this company and branch; a
                // null result leaves the comprobante printable.
                var diversoVentas = serviciosConfiguracionGlobal.ObtenerDiversos(new string[] { "Campo", "Empresa.Id", "Sucursal.Id" }, new object[] { "DiversosVentasImprimirUnaVez", empresa, sucursal });

                if (venta != null)
                {
                    // The print reason text comes from the series id when the sale has one,
                    // otherwise from the company, branch, document type and serie combination.
                    if (venta.IdSerie > 0)
                    {
                        razon = serviciosSerieFolioDocumento.ObtenerRazonesSerie(venta.IdSerie);
                    }
                    else
                    {
                        razon = serviciosSerieFolioDocumento.ObtenerRazonesSerie(venta.Empresa.Id, venta.Sucursal.Id,
                                                                                  venta.TipoComprobanteVenta.Id,
                                                                                  venta.Serie);
                    }

                    var serie = serviciosSerieFolioDocumento
                    .ObtenerSerieImprimir(
                        venta.Empresa.Id,
                        venta.Sucursal.Id,
                        venta.TipoComprobanteVenta.Id,
                        venta.Serie,
                        sm.cadenaConexion.ToString());
                    // Stores the report template paths in session for the report services.
                    // Versions 3.3 and 4.0 use FormatoImpresion and any other version uses
                    // FormatoImpresion32; the second-page template is stored only when the series
                    // defines one.
                    if (serie != null)
                    {
                        var ps = (PathSettings)ConfigurationManager.GetSection("pathSettings");
                        string rutaRpxFactura33 = ps.SystemUrl + ps.RutaFacturas + serie.FormatoImpresion + ".rpx";
                        string rutaRpxFactura2dapagina = ps.SystemUrl + ps.RutaFacturas + serie.SegundoFormatoImpresion + ".rpx";
                        // Logo path layout: SystemUrl + RutaRaiz + database id, then folders for
                        // company, branch and series id, then RutaLogotipos + logo file name.
                        string rutaLogotipo = ps.SystemUrl
                                            + ps.RutaRaiz + sm.idBaseDatos.ToString()
                                            + "\\" + venta.Empresa.Id + "\\" + venta.Sucursal.Id
                                            + "\\" + serie.Id + "\\" + ps.RutaLogotipos + serie.NombreLogotipo;
                        if (comprobante.Version == "3.3" || comprobante.Version=="4.0")
                        {
                            Session.Add(
                           "rutaRpxRegenerar",
                           rutaRpxFactura33);
                        }
                        else
                        {
                            rutaRpxFactura33 = ps.SystemUrl + ps.RutaFacturas + serie.FormatoImpresion32 + ".rpx";
                            Session.Add(
                           "rutaRpxRegenerar",
                           rutaRpxFactura33);
                        }
                       

                        Session.Add(
                            "RutaLogotipoRpx",
                            rutaLogotipo);

                        if (!String.IsNullOrEmpty(serie.SegundoFormatoImpresion))
                        {
                            Session.Add(
                            "strRutaSegundoRpx",
                            rutaRpxFactura2dapagina);
                        }

                    }

                }

                // A setting value of "True" means print only once; bool.Parse accepts only
                // true/false text (any case) and throws otherwise.
                if (diversoVentas != null)
                {
                    esImprimible = !(bool.Parse(diversoVentas.Valor));
                }

                if (!esImprimible)
                {
                    // With print-once active, printing is still allowed when there is no sale or
                    // the sale is not yet marked Impreso. Example: setting "True" and Impreso true
                    // leaves esImprimible false.
                    esImprimible = comprobante != null ? venta!=null ? !venta.Impreso : true : true;
                }
            }

            // Whatever is still not printable, in both branches, gets a second chance through the
            // user's print-comprobantes permission.
            esImprimible = !esImprimible ?
                serviciosUsuario.ObtenerPermisoImprimirComprobantes(int.Parse(sm.idUsuario.ToString())) : esImprimible;  
            // The Inventario screen always prints, and the "." reason makes the single-id sale
            // path run.
            if (pantalla == "Inventario")
                {
                     esImprimible = true;
                     razon = ".";
                }
            // The driver copy appends ",c.f" to the reason: an empty reason becomes ".,c.f" and
            // "A" becomes "A,c.f".
            if (agregarCopiaChofer) {
              if (string.IsNullOrEmpty(razon)) {
                   razon = ".";
               }
                razon += ",c.f";
            }
            // For companies matched by esFYLMSA or esCALNORIA the reason is cleared, so their
            // prints go through ZIP generation instead of the sale report.
            if (esFYLMSA()||esCALNORIA()) {
                razon = "";
            }
            if (esImprimible)
            {
                bool imprimio = false;

                // Only a single id with a non-empty reason prints through the sale's report;
                // long.Parse(ids) below relies on ids holding exactly that one id.
                if (ids2.Length == 1 && !String.IsNullOrEmpty(razon))
                {
                    // This second lookup always passes true (emitted) and false for payroll,
                    // whatever tipoBusqueda was.
                    var compleRazon = serviciosCFD.ObtenerComprobantes("-1", "", null, null, TipoComprobante.Todos, "", 0, "", "", "", "", true, EstatusDoc.Vigente, 0, 0, long.Parse(ids), 0, 0, 0, TipoCFD.Ninguno, false, 0, "", "", "", false).FirstOrDefault();
                    if (compleRazon.IdDocumento > 0)
                    {
                        try
                        {
                            // On Inventario the sale is printed as a preview.
                            bool vistaPrevia = false;
                            if (pantalla == "Inventario") { 
                                venta.EsVistaPrevia = true;
                                vistaPrevia = true; 
                            }
                            venta.AgregarCopiaChofer = agregarCopiaChofer;
                            var rutaReporteFisica = serviciosVenta.ImprimirDocumentoVenta(venta,true,false,false,false,vistaPrevia,true);
                            // When the report left a PNG path in session, it is appended after a
                            // pipe ("x.pdf|png") and removed, so a later print does not pick it
                            // up.
                            if (Session["rutaPNG"]!=null) {
                                rutaReporteFisica = rutaReporteFisica + ".pdf" + "|"+Session["rutaPNG"].ToString();
                                        Session.Remove("rutaPNG");
                                        mensaje = "{success:true,message:'" + rutaReporteFisica + "'}";
                            }else {
                                mensaje = "{success:true,message:'" + rutaReporteFisica + ".pdf" + "'}";
                            }
                           
      
                            // The log entry names the last slash-separated segment of the report
                            // path plus ".pdf", e.g. "Factura: F100.pdf".
                            var nombreArchivo = rutaReporteFisica.Split('/')[rutaReporteFisica.Split('/').Length - 1] + ".pdf";
                            var serviciosBitacora = (IServiciosBitacora)ctx.GetObject("ServiciosBitacora");
                            var empresa2 = int.Parse(sm.idEmpresa.ToString());
                            var sucursal2 = int.Parse(sm.idSucursal.ToString());
                            var usuario = int.Parse(sm.idUsuario.ToString());
                            var nombreEmpresa = sm.nombreEmpresa.ToString();
                            var nombreSucursal = sm.nombreSucursal.ToString();
                            var nombreUsuario = sm.nombreUsuario.ToString();
                            var descripcion = "Factura: " + nombreArchivo;
                            var bitacora = new Bitacora(empresa2, nombreEmpresa, sucursal2, nombreSucursal, usuario,
                                                        nombreUsuario, pantalla, EnumTipoMovimiento.Impresion, descripcion);
                            serviciosBitacora.GrabarBitacora(bitacora, sm.cadenaConexion.ToString(),true);
                            imprimio = true;

                            
                        }
                        catch (Exception ex)
                        {
                            // imprimio is set even on failure so the ZIP fallback does not run.
                            // Instead the error is returned and logged, and the current database
                            // transaction is rolled back.
                            imprimio = true;
                            mensaje = "{success:false, message:'" + ex.Message + "'}";
                            LogManager.GetLogger(HttpContext.Request.Url.ToString()).Error(ex);
                            NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                        }
                    }
                }
                if (!imprimio)
                {
                    IList<string> rutasReporte = new List<string>();
                    try
                    {
                        // Generates files for every id; the hash of related serie-folios is only
                        // filled for a single received comprobante.
                        rutasReporte = serviciosCFD.ObtenerRutaZipComprobantesFisicos(ids2, TipoComprobanteSelect, tipoArchivo, rutaXML, null,false,false, hashUUIDSerieFolios);
                    }
                    catch (Exception ex)
                    {
                        // Apostrophes are removed from the exception text so it cannot end the
                        // single-quoted message early.
                        return new JsonDataResult("{success:false, message:'" + ex.Message.Replace("'", "") + "'}");
                    }

                    // Exactly one resulting path is accepted; its last two segments form the URL.
                    // For example "...\CFD\Temp\abc\f.zip" gives "CFD/Temp/abc/f.zip". Zero or
                    // several paths give the not-found message.
                    if (rutasReporte.Count == 1)
                    {
                        string rutaCFD = rutasReporte[0];
                        var rutaSplit = rutaCFD.Split(new char[] { '\\' });
                        var rutaReporte2 = rutaSplit[rutaSplit.Length - 2] + "/" + rutaSplit[rutaSplit.Length - 1];
                        mensaje = "{success:true,message:'CFD/Temp/" + rutaReporte2 + "'}";

                        var serviciosBitacora = (IServiciosBitacora)ctx.GetObject("ServiciosBitacora");
                        var empresa2 = int.Parse(sm.idEmpresa.ToString());
                        var sucursal2 = int.Parse(sm.idSucursal.ToString());
                        var usuario = int.Parse(sm.idUsuario.ToString());
                        var nombreEmpresa = sm.nombreEmpresa.ToString();
                        var nombreSucursal = sm.nombreSucursal.ToString();
                        var nombreUsuario = sm.nombreUsuario.ToString();
                        var descripcion = "Factura: " + rutaReporte2.Split('/')[rutaReporte2.Split('/').Length - 1];
                        var bitacora = new Bitacora(empresa2, nombreEmpresa, sucursal2, nombreSucursal, usuario,
                                                    nombreUsuario, pantalla, EnumTipoMovimiento.Impresion, descripcion);
                        serviciosBitacora.GrabarBitacora(bitacora, sm.cadenaConexion.ToString(),true);

                    }
                    else
                    {
                        mensaje = "{success:false, message:'El Comprobante no se encuentra en la ruta que corresponde.'}";
                    }
                }

            }
            else
            {
                // Reached when print-once blocked the comprobante and the user lacks the print
                // permission.
                mensaje = "{success:false, message:'El Comprobante ya fue impreso.'}";
            }

            return new JsonDataResult(mensaje);
        }
        
        /// <summary>
        /// Received documents are bundled by the CFD service using the current transaction of the
        /// session's database. Emitted ones go through ObtenerDocumentosCompletosEmitidos with the
        /// raw pipe-separated ids and the esVentas flag. The returned text is sent back unchanged.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ImprimirTodosComprobantes(string ids, string tipoBusqueda, bool esVentas = false)
            {
            IApplicationContext ctx = ContextRegistry.GetContext();
            var serviciosCFD = (IServiciosCFD)ctx.GetObject("ServiciosCFD");
            var serviciosSerieFolioDocumento = (IServiciosSerieFolioDocumento)ctx.GetObject("ServiciosSerieFolioDocumento");
            var serviciosUsuario = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");
            var serviciosVenta = (IServiciosVenta)ctx.GetObject("ServiciosVenta");
            var serviciosConfiguracionGlobal = (IServiciosConfiguracionGlobal)ctx.GetObject("ServiciosConfiguracionGlobal");

            var rutaXML = ObtenerRutaFisicaCFD();
            var rutaReporte = AppDomain.CurrentDomain.BaseDirectory.ToString() + @"CFD\Temp\";
            IList<Comprobante> comprobantes = new List<Comprobante>();
            IList<DataDynamics.ActiveReports.Document.Document> reportesActivos = new List<DataDynamics.ActiveReports.Document.Document>();

            SessionManager sm = new SessionManager();
            var TipoComprobanteSelect = (EnumTipoBusquedaComprobante)Enum.Parse(typeof(EnumTipoBusquedaComprobante), tipoBusqueda);

            string[] ids2 = ids.Split(new char[] { '|' });
            var rutasZip = "";
            if (TipoComprobanteSelect == EnumTipoBusquedaComprobante.Recibido)
            {
                rutasZip = serviciosCFD.ObtenerDocumentosCompletos(ids2, TipoComprobanteSelect, EnumTipoArchivo.PDF, "", NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
            }
            else
            {
                var esventas = esVentas;
                rutasZip = ObtenerDocumentosCompletosEmitidos(ids, esventas);
            }

            return new JsonDataResult(rutasZip);
        }

        public bool esFYLMSA()
        {
            // Exact, case-sensitive comparison of the session's company name against three fixed
            // names.
            bool esALSABEX = (
                sm.nombreEmpresa == "EMPRESA EJEMPLO UNO"||
                sm.nombreEmpresa == "EMPRESA EJEMPLO DOS"||
                sm.nombreEmpresa == "EMPRESA EJEMPLO TRES"
                );
            return esALSABEX;
        }

        public bool esCALNORIA()
        {
            // Exact, case-sensitive comparison of the session's company name against one fixed
            // name.
            bool esCALNORIA = (
                sm.nombreEmpresa == "EMPRESA EJEMPLO CUATRO"
                );
            return esCALNORIA;
        }

        public bool esSELDATIA() {
            // Compares the session's database id with one fixed id string.
            bool esSELDATIA =
                sm.idBaseDatos == "636717377051645224";
            return esSELDATIA; 
        }

        }
    }
