/*
 * Handles MVC actions for withholding documents (retenciones) in the session's database. The
 * actions cancel one through ServiciosTimbrado.Cancelar, print one to PDF, find or start one by
 * company, branch, type, series and folio, and export its stored XML alone or zipped with the PDF.
 * Each action gets its services from the Spring context and uses the current SQL transaction of
 * sm.currentDataBase. ObtenerImpresionRetencion is shared: ImprimirRetencion returns its
 * web-relative path, while DescargarRetencion asks for the server path so it can zip the PDF. Two
 * private helpers remove .txt files from the SAT3 folder and force-stop a download console
 * process.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.SessionState;
using System.Security.Cryptography;
using System.Xml.XPath;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using Spring.Context;
using Spring.Context.Support;
using SuperADMINISTRADOR.Web.Controllers;
using System.Data.SqlClient;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Data;
using VelleLio.Base.View;
using System.Data;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Infraestructure.MetaData;
using VelleLio.CFD.Core;
using System.Configuration;
using System.Diagnostics;
using VelleLio.Base.Security;
using log4net;
using System.IO;
using VelleLio.Base.Handlers;
using VelleLio.Infraestructure;
using System.Text;
using SuperADMINISTRADOR.Core;
using Ionic.Zip;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class FiscalController : Controller
    {
        /// <summary>
        /// Session state read by every action: currentDataBase selects the transaction, and
        /// idBaseDatos is one segment of each per-system folder path.
        /// </summary>
        private SessionManager sm = new SessionManager();

        public FiscalController() {
        }

        [SessionPerRequestFilter]
        public ActionResult CancelarRetencion(int id, string fechaCancelacion, int idMotivo, string motivo, string UUIDRel = "")
        {
            // Services come from the Spring context by name on each call, so a name missing from
            // its configuration fails at this cast or lookup.
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosRetenciones retenciones = (IServiciosRetenciones)contexto.GetObject("ServiciosRetenciones");
            IServiciosBaseDatos _servicioBD = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");
            IServiciosVenta ventas = (IServiciosVenta)contexto.GetObject("ServiciosVenta");
            SuperADMINISTRADOR.Retenciones.Services.ServiciosCSD csd = new SuperADMINISTRADOR.Retenciones.Services.ServiciosCSD();
            SqlTransaction _transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            string mensajeError = "";
            bool pruebas = false;
            SuperADMINISTRADOR.Retenciones.Core.CSDRetencion csdRetencion = null;
            try
            {
                // Saves the cancellation date, reason and substitution folio on the stored entity
                // before the stamping call. The catch block rolls back the session database's
                // current transaction if a later step throws.
                SuperADMINISTRADOR.Core.Retenciones retencion = retenciones.FindById(id);
                // fechaCancelacion must be in yyyyMMdd form: characters 0–3 give the year, 4–5 the
                // month and 6–7 the day. A shorter or non-numeric string throws here and goes to
                // the catch block.
                retencion.FechaCancelacion = new DateTime(Convert.ToInt32(fechaCancelacion.Substring(0, 4)), Convert.ToInt32(fechaCancelacion.Substring(4, 2)), Convert.ToInt32(fechaCancelacion.Substring(6, 2)));
                retencion.MotivoCancelacionId = idMotivo;
                retencion.MotivoCancelacion = motivo;
                retencion.FolioSustitucion = UUIDRel;
                retenciones.Update(retencion);

                // Copies only the fields the cancellation needs into the separate Retenciones.Core
                // type that ServiciosTimbrado works with. FechaExp.Value throws if the stored
                // issue date is null.
                SuperADMINISTRADOR.Retenciones.Core.Retenciones tmpRetenciones = new SuperADMINISTRADOR.Retenciones.Core.Retenciones { Id = retencion.Id, Emisor = new SuperADMINISTRADOR.Retenciones.Core.Emisor { RFCEmisor = retencion.Emisor.RFCEmisor }, Serie = retencion.Serie, FolioInt = retencion.FolioInt, FechaExp = retencion.FechaExp.Value, MotivoCancelacion = motivo, FolioSustitucion = UUIDRel };
                tmpRetenciones.FechaCancelacion = retencion.FechaCancelacion;
                PathSettings rutasSistema = (PathSettings)ConfigurationManager.GetSection("pathSettings");
                // Reads the series' own CSD files and password, print format, logo, the flag for
                // using the company certificate, the company's certificate data, and the test-PAC
                // flags of both series and company. Later code reads the columns by position
                // (0–12), so the select order must stay as written.
                string consulta = "select s.idEmpresa "
                                                        + " ,s.idSucursal "
                                                        + " ,isnull(csd.rutaCer,'') "
                                                        + " ,isnull(csd.rutaKey,'') "
                                                        + " ,isnull(csd.contrasena,'') "
                                                        + " ,isnull(s.formatoimpresion,'') "
                                                        + " ,isnull(s.nombreLogotipo,'') "
                                                        + " ,ISNULL(s.utilizaCertificadoEmpresa,0) "
                                                        + " , ISNULL(emp.certificado,'') "
                                                        + " , ISNULL(emp.clavePrivada,'') "
                                                        + " , ISNULL(emp.contrasenaClavePrivada,'') "
                                                        + " , ISNULL(s.usarDatosPruebaPAC,0), ISNULL(emp.usarDatosPruebaPAC,0) "
                                                        + " from tblSeriesFoliosDocumentos s "
                                                        + " left join tblCSDs csd on csd.idSerieFolioDocumento = s.id "
                                                        + " inner join tblEmpresas emp on emp.id = s.idEmpresa "
                                                        + " where s.id =" + retencion.SerieFolio.Id.ToString();
                DataTable _dtArchivos = _servicioBD.ObtenerDataTable(_transaction, consulta);
                // Signature and certificate fields start empty; NumCert is filled only when the
                // series row exists.
                tmpRetenciones.Sello = "";
                tmpRetenciones.NumCert = "";
                tmpRetenciones.Cert = "";
                string rutaEspecificaFiscales = "";
                if (_dtArchivos.Rows.Count > 0)
                {
                    int empresaId = 0, sucursalId = 0;
                    // Column 7 is the series' utilizaCertificadoEmpresa flag. When it is 1,
                    // pruebas is true and the company's certificate, key, password and PAC
                    // credentials replace the series' own.
                    pruebas = Convert.ToInt32(_dtArchivos.Rows[0][7]) == 1;// Usar CSD's de la empresa
                    empresaId = Convert.ToInt32(_dtArchivos.Rows[0][0]);
                    sucursalId = Convert.ToInt32(_dtArchivos.Rows[0][1]);

                    // Factura de Prueba o Real
                    tmpRetenciones.EsPruebas = Convert.ToBoolean(pruebas ? _dtArchivos.Rows[0][12] : _dtArchivos.Rows[0][11]);

                    // The files are under the web application's folder (SystemUrl is its address), joined for this system.
                    rutaEspecificaFiscales = AppDomain.CurrentDomain.BaseDirectory + rutasSistema.RutaRaiz + sm.idBaseDatos.ToString() + "\\" + empresaId + "\\" + sucursalId + "\\" + retencion.SerieFolio.Id.ToString() + "\\" + rutasSistema.RutaCertificados;
                    // With the company certificate, the series folder is replaced by the shared
                    // CertificadosEmpresas_SAT folder. For example, RutaRaiz "R\", database 3,
                    // company 5, branch 2 and series 9 would otherwise give base + "R\3\5\2\9\" +
                    // RutaCertificados.
                    if (pruebas)
                    {
                        rutaEspecificaFiscales = AppDomain.CurrentDomain.BaseDirectory + "CertificadosEmpresas_SAT\\";
                    }
                    rutaEspecificaFiscales = VelleLio.Base.Utils.Tools.RutaLocal(rutaEspecificaFiscales);
                    string archivoCertificado = pruebas ? _dtArchivos.Rows[0][8].ToString() : _dtArchivos.Rows[0][2].ToString();
                    string archivoLlavePrivada = pruebas ? _dtArchivos.Rows[0][9].ToString() : _dtArchivos.Rows[0][3].ToString();
                    // The company's stored password is passed through
                    // EncryptionHelper.Base64Encode, while the series password is used exactly as
                    // stored, so both reach CSDRetencion in the same form.
                    string contrasenia = pruebas ? EncryptionHelper.Base64Encode(_dtArchivos.Rows[0][10].ToString()) : _dtArchivos.Rows[0][4].ToString();

                    csdRetencion = new SuperADMINISTRADOR.Retenciones.Core.CSDRetencion { RutaFisica = rutaEspecificaFiscales, RutaCer = archivoCertificado, RutaKey = archivoLlavePrivada, Contrasena = contrasenia };
                    // Reads the certificate number from the .cer file found at RutaFisica +
                    // RutaCer.
                    tmpRetenciones.NumCert = csd.ObtenerNumeroCertificado(csdRetencion);
                    tmpRetenciones.RutaAlmacen = VelleLio.Base.Utils.Tools.RutaLocal(AppDomain.CurrentDomain.BaseDirectory + rutasSistema.RutaRaiz + sm.idBaseDatos.ToString() + "\\" + empresaId + "\\" + sucursalId + "\\" + rutasSistema.RutaAlmacen);
                    // Column 5 names the print template; ".rpx" is appended and it is looked up
                    // under RutaFacturas.
                    tmpRetenciones.RutaRpx = VelleLio.Base.Utils.Tools.RutaLocal(AppDomain.CurrentDomain.BaseDirectory + rutasSistema.RutaFacturas + _dtArchivos.Rows[0][5].ToString() + ".rpx");
                    tmpRetenciones.RutaLogotipoRpx = "";
                    // The logo path is set only when the series has a logo name. It is built from
                    // SystemUrl rather than the base directory, and otherwise stays empty.
                    if (!string.IsNullOrEmpty(_dtArchivos.Rows[0][6].ToString()))
                    {
                        tmpRetenciones.RutaLogotipoRpx = rutasSistema.SystemUrl + rutasSistema.RutaRaiz + sm.idBaseDatos.ToString() + "\\" + empresaId + "\\" + sucursalId + "\\" + retencion.SerieFolio.Id.ToString() + "\\" + rutasSistema.RutaLogotipos + _dtArchivos.Rows[0][6].ToString();
                    }
                    tmpRetenciones.RutaCer = rutaEspecificaFiscales + archivoCertificado;
                    tmpRetenciones.RutaKey = rutaEspecificaFiscales + archivoLlavePrivada;
                    tmpRetenciones.ContrasenaCer = contrasenia;
                }

                string pacString = "";
                // PAC credentials come from the same owner as the certificate: the company row
                // when pruebas is true, otherwise the series row. If no series row was found
                // earlier, pruebas stays false and the series is used.
                DataTable PAC = _servicioBD.ObtenerDataTable(_transaction, " select pac,usuarioPac,usuarioPassPac  from " + (pruebas ? " tblEmpresas " : " tblSeriesFoliosDocumentos ") + " where id =" + (pruebas ? retencion.Empresa.Id.ToString() : retencion.SerieFolio.Id.ToString()));
                if (PAC.Rows.Count > 0)
                {
                    pacString = ventas.obtenerPACById(Convert.ToInt32(PAC.Rows[0][0])).Value;
                    string usuarioPass = pruebas ? EncryptionHelper.Base64Encode(PAC.Rows[0][2].ToString()) : PAC.Rows[0][2].ToString();
                    // Joins PAC value, user and password with '|' and splits them back into an
                    // array. It has three items unless one of the values itself contains '|'.
                    tmpRetenciones.DatosPAC = string.Format("{0}|{1}|{2}", pacString, PAC.Rows[0][1], usuarioPass).Split('|');
                }

                 // Loads the stored XML (column 5) and UUID (column 6) of this retención for the
                 // cancellation request.
                 DataTable documentoRetenciones = _servicioBD.ObtenerDataTable(_transaction, "select s.pac,s.usuarioPac,s.usuarioPassPac,isnull(s.nombreLogotipo,''),isnull(s.formatoimpresion,''),r.documento,r.uuid  from tblRetenciones r " +
                                                                                 " inner join tblSeriesFoliosDocumentos s on s.id = r.idSerieFolio " +
                                                                                 " where r.id = " + retencion.Id);
                if (PAC.Rows.Count > 0)
                {
                    tmpRetenciones.XML = documentoRetenciones.Rows[0][5].ToString();
                    tmpRetenciones.UUID = documentoRetenciones.Rows[0][6].ToString();
                }

                // Hands the assembled data to the stamping service. Any exception it throws is
                // caught below, and its message is returned to the client.
                VelleLio.CFDI.Core.CFDIResultadoCancelacion resultadoCancelacion = SuperADMINISTRADOR.Retenciones.Services.ServiciosTimbrado.Cancelar(tmpRetenciones);
            }
            catch (Exception ex)
            {
                try
                {
                    NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                    // Quotes are replaced with spaces because the message is inserted between
                    // single quotes in the hand-built JSON response.
                    mensajeError = ex.Message.Replace("'", " ").Replace("\"", " ");
                    // The logger is named after the request URL. If reading the request or logging
                    // fails, the inner catch adds " Sin Sesión" to the message.
                    ILog log = LogManager.GetLogger(HttpContext.Request.Url.ToString());
                    log.Error(mensajeError);
                }
                catch
                {
                    mensajeError += " Sin Sesión";
                }
            }

            // success is true in every case; the client learns of a failure only from a non-empty
            // message.
            return new JsonDataResult("{success:true,message:'" + mensajeError + "'}");
        }

        [SessionPerRequestFilter]
        public ActionResult ImprimirRetencion(int id)
        {
            // Backslashes become forward slashes so the relative path can be used as a URL.
            string rutaPdf = ObtenerImpresionRetencion(id);
            return new JsonDataResult(rutaPdf.Replace("\\", "/"));
        }

        /// <summary>
        /// With rutaServidor false it returns "RespaldoBD/" plus the file name for the browser.
        /// With true it returns the full local path of the PDF, as DescargarRetencion needs for
        /// zipping.
        /// </summary>
        public string ObtenerImpresionRetencion(int id, bool rutaServidor = false)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosBaseDatos _servicioBD = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");
            IServiciosRetenciones retenciones = (IServiciosRetenciones)contexto.GetObject("ServiciosRetenciones");
            SqlTransaction _transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);

             SuperADMINISTRADOR.Core.Retenciones retencionBD = retenciones.FindById(id);
             // Converts the stored entity to the Retenciones.Core type by serializing it to JSON
             // and reading it back. Properties whose names match in both types are carried over,
             // and the result then goes through LlenarDatosCSD.
             string json = JsonManager.ConvertObjectToJSON(retencionBD);
              SuperADMINISTRADOR.Retenciones.Core.Retenciones retencion = (SuperADMINISTRADOR.Retenciones.Core.Retenciones)JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.Retenciones.Core.Retenciones), json);
              retencion = LlenarDatosCSD(retencionBD, retencion);

            string fechaRuta = DateTime.Now.ToString("yyyyMMdd");
            string rutaDescargar = VelleLio.Base.Utils.Tools.RutaLocal(AppDomain.CurrentDomain.BaseDirectory.ToString() + "RespaldoBD\\");
            // Creates the RespaldoBD folder on first use so Imprimir has a place to write the PDF.
            if (!Directory.Exists(rutaDescargar))
            {
                Directory.CreateDirectory(rutaDescargar);
            }
            // Imprimir returns a name relative to rutaDescargar, which both return forms below add
            // to.
            string rutaPdf = SuperADMINISTRADOR.Retenciones.Services.ServiciosRetenciones.Imprimir(retencion, rutaDescargar);
            string rutaHtmlPdf = "RespaldoBD/" + rutaPdf;
            return rutaServidor ?  string.Format("{0}{1}",rutaDescargar,rutaPdf) : rutaHtmlPdf;
        }

 
        /// <summary>
        /// Returns the existing retención as JSON when one matches. Otherwise it returns a new,
        /// unsaved one set up for the given keys and current date.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarRetencion(int idEmpresa, int idSucursal, int idTipoComprobante, int idSerie, int folio, int id = 0)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosBaseDatos _servicioBD = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");
            IServiciosRetenciones retenciones = (IServiciosRetenciones)contexto.GetObject("ServiciosRetenciones");
            IServiciosSucursal sucursales = (IServiciosSucursal)contexto.GetObject("ServiciosSucursal");
            SqlTransaction _transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);

            SuperADMINISTRADOR.Core.Retenciones retencion = new SuperADMINISTRADOR.Core.Retenciones();
            int retencionId = id;
            // With id 0 the record is looked up by company, branch, type, series and folio. isnull
            // turns "no row" into 0.
            if (retencionId == 0)
            {
                retencionId = Convert.ToInt32(_servicioBD.ExecuteScalar(_transaction, string.Format("select isnull((select id from tblRetenciones where idEmpresa = {0} and idSucursal = {1} and idTipoComprobanteVenta = {2} and idSerieFolio = {3} and folioInt = {4}),0)", idEmpresa, idSucursal, idTipoComprobante, idSerie, folio)));
            }

            if (retencionId> 0)
            {
                retencion = retenciones.FindById(retencionId);
            }
            else
            {
                // Defaults to today at midnight. If ObtenerHoraSegunCodigoPostal returns a value
                // for the branch, that date and time replaces it.
                DateTime fechaExp = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
                DateTime? fechaEmision = sucursales.ObtenerHoraSegunCodigoPostal(idSucursal);
                if (fechaEmision.HasValue) fechaExp = fechaEmision.Value;
                // The folio fills both Clave and FolioInt. The period covers a single month: year,
                // start month and end month all come from fechaExp.
                retencion = new SuperADMINISTRADOR.Core.Retenciones { Empresa = new EmpresaDTO { Id = idEmpresa }, Sucursal = new SucursalDTO { Id = idSucursal }, TipoComprobanteVenta = new TipoComprobanteVenta { Id = idTipoComprobante }, SerieFolio = new SerieFolioDocumentoDTO { Id = idSerie }, Clave = folio, FolioInt = folio.ToString(), FechaExp = fechaExp, Periodo = new RetencionPeriodo {  Ejerc = fechaExp.Year, MesIni = fechaExp.Month, MesFin = fechaExp.Month} };
            }

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(retencion));

        }
 
        [SessionPerRequestFilter]
        public ActionResult DescargarRetencion(int id)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosBaseDatos _servicioBD = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");
            IServiciosRetenciones retenciones = (IServiciosRetenciones)contexto.GetObject("ServiciosRetenciones");
            SqlTransaction _transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            PathSettings rutasSistema = (PathSettings)ConfigurationManager.GetSection("pathSettings");
            string rutaPFisica = "";
            string rutaDescargar = "";
            string nombreDocumento = "";
            // The download is written under the web application's folder (SystemUrl is its address), joined for this system.
            string raiz = AppDomain.CurrentDomain.BaseDirectory;
            string rutaDescargaFactura = raiz + "RespaldoBD\\";
            // Returns an empty string when no retención has this id; otherwise it returns
            // "RespaldoBD/<nombreArchivo>.zip".
            DataTable _dtCFD = _servicioBD.ObtenerDataTable(_transaction, "select idEmpresa,idSucursal,isnull(rutaArchivo,''),isnull(nombreArchivo,''),isnull(documento,'') from tblRetenciones where id = " + id.ToString() + ";");
            if (_dtCFD.Rows.Count > 0)
            {
                int empresaId = Convert.ToInt32(_dtCFD.Rows[0][0]);
                int sucursalId = Convert.ToInt32(_dtCFD.Rows[0][1]);
                string rutaFisica = rutasSistema.SystemUrl + rutasSistema.RutaRaiz + sm.idBaseDatos.ToString() + "\\" + empresaId + "\\" + sucursalId + "\\" + rutasSistema.RutaAlmacen;
                nombreDocumento = _dtCFD.Rows[0][3].ToString();
                rutaPFisica = rutaFisica + _dtCFD.Rows[0][2].ToString() + nombreDocumento;

                string rutaArchivos = VelleLio.Base.Utils.Tools.RutaLocal(string.Format("{0}{1}", raiz, "RespaldoBD\\"));
                // Every output file shares this base name (nombreArchivo under RespaldoBD) with
                // .xml, .pdf and .zip extensions. Each is deleted first so the new file fully
                // replaces any earlier one.
                rutaDescargaFactura = VelleLio.Base.Utils.Tools.RutaLocal(string.Format("{0}{1}{2}", raiz, "RespaldoBD\\", nombreDocumento));

                if (System.IO.File.Exists(rutaDescargaFactura + ".xml")) System.IO.File.Delete(rutaDescargaFactura + ".xml");
                string cdfi = _dtCFD.Rows[0][4].ToString();
                // The stored document does not include the XML declaration, so it is added here. A
                // StreamWriter with Encoding.UTF8 also writes a byte-order mark.
                string contenidoDocumento = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" + cdfi;
                System.IO.StreamWriter file = new System.IO.StreamWriter(rutaDescargaFactura + ".xml", false, System.Text.Encoding.UTF8);
                file.Write(contenidoDocumento);
                file.Close();
                file.Dispose();
                if (System.IO.File.Exists(rutaDescargaFactura + ".pdf")) System.IO.File.Delete(rutaDescargaFactura + ".pdf");
                if (!Directory.Exists(rutaArchivos))
                {
                    Directory.CreateDirectory(rutaArchivos);
                }

                // Produces the PDF again and gets its full server path so the zip can read it.
                string rutaPdfFinal = ObtenerImpresionRetencion(id, true);
                if (System.IO.File.Exists(rutaDescargaFactura + ".zip")) System.IO.File.Delete(rutaDescargaFactura + ".zip");
                // Both files are added at the root of the archive (empty folder name), so the zip
                // holds only the XML and the PDF.
                ZipFile zip = new ZipFile(rutaDescargaFactura + ".zip");
                zip.AddFile(rutaDescargaFactura + ".xml", "");
                zip.AddFile(rutaPdfFinal, "");
                zip.Save();
                rutaDescargar = "RespaldoBD/" + nombreDocumento + ".zip";
            }
            return new JsonDataResult(rutaDescargar);
        }

        [SessionPerRequestFilter]
        public ActionResult VerXMLRetencion(int id)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosBaseDatos _servicioBD = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");
            IServiciosRetenciones retenciones = (IServiciosRetenciones)contexto.GetObject("ServiciosRetenciones");
            SqlTransaction _transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            PathSettings rutasSistema = (PathSettings)ConfigurationManager.GetSection("pathSettings");
            string rutaPFisica = "";
            string rutaDescargar = "";
            string nombreDocumento = "";
            // Unlike DescargarRetencion, the XML path here starts from SystemUrl rather than the
            // base directory. The returned value is the relative "RespaldoBD/<name>.xml".
            string rutaDescargaFactura = rutasSistema.SystemUrl + "RespaldoBD\\";
            string contenidoDocumento = "";
            DataTable _dtCFD = _servicioBD.ObtenerDataTable(_transaction, "select idEmpresa,idSucursal,isnull(rutaArchivo,''),isnull(nombreArchivo,''),isnull(documento,'') from tblRetenciones where id = " + id.ToString() + ";");
            if (_dtCFD.Rows.Count > 0)
            {
                int empresaId = Convert.ToInt32(_dtCFD.Rows[0][0]);
                int sucursalId = Convert.ToInt32(_dtCFD.Rows[0][1]);
                string rutaFisica = rutasSistema.SystemUrl + rutasSistema.RutaRaiz + sm.idBaseDatos.ToString() + "/" + empresaId + "/" + sucursalId + "/" + rutasSistema.RutaAlmacen ;
                nombreDocumento = _dtCFD.Rows[0][3].ToString();
                rutaPFisica = rutaFisica + _dtCFD.Rows[0][2].ToString() + nombreDocumento;


                rutaDescargaFactura = string.Format("{0}{1}{2}", rutasSistema.SystemUrl, "RespaldoBD\\", nombreDocumento);

                // Removes any earlier copy, then writes the stored document with the XML
                // declaration added in front, as DescargarRetencion does.
                if (System.IO.File.Exists(rutaDescargaFactura + ".xml")) System.IO.File.Delete(rutaDescargaFactura + ".xml");
                string cdfi = _dtCFD.Rows[0][4].ToString();

                contenidoDocumento = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" + cdfi;
                System.IO.StreamWriter file = new System.IO.StreamWriter(rutaDescargaFactura + ".xml", false, System.Text.Encoding.UTF8);
                file.Write(contenidoDocumento);
                file.Close();
                file.Dispose();
                rutaDescargar = "RespaldoBD/" + nombreDocumento + ".xml";
            }
            return new JsonDataResult(rutaDescargar);
        }



 

        /// <summary>
        /// Returns the id of one matching tblCFD row whose cfdEnviado is 0, or 0 when there is
        /// none. If several rows match, top 1 picks one without a set order.
        /// </summary>
        [SessionPerRequestFilter]
        public long ObtenerComprobantesIdPorUUID(string UUID)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosBaseDatos _servicioBD = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");
            SqlTransaction _transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);

            // A null UUID becomes an empty string, and each quote is doubled for the SQL literal,
            // so a'b is sent as 'a''b'.
            long id = Convert.ToInt64(_servicioBD.ExecuteScalar(_transaction, "select isnull((select top 1 id from tblCFD where UUID = '" + (UUID ?? "").Replace("'", "''") + "' and cfdEnviado=0),0);"));
            return id;

        }

        /// <summary>
        /// Deletes every file in the SAT3 folder under the base directory whose lowercase path
        /// contains ".txt" anywhere, not only at the end. Directory.GetFiles throws if the folder
        /// does not exist.
        /// </summary>
        private void BorrarArchivosTemporalesDescargaSAT()
        {

            string rutaProyecto = AppDomain.CurrentDomain.BaseDirectory.ToString();
            string rutaEjecutable = rutaProyecto + "SAT3\\";
            List<string> filePaths = Directory.GetFiles(rutaEjecutable).ToList();
            foreach (string file in filePaths)
            {
                if (file.ToLower().Contains(".txt")) 
                {
                    System.IO.File.Delete(file);
                }

            }
        }

        /// <summary>
        /// Runs taskkill through a hidden cmd.exe to force-stop (/F) every process with the
        /// ConsolaDescargaSATFielForm.exe image name, and waits until cmd exits.
        /// </summary>
        private void KillDescargaSAT()
        {
            ProcessStartInfo info = new ProcessStartInfo("cmd.exe");


            info.RedirectStandardInput = true;
            info.RedirectStandardOutput = true;

            // UseShellExecute must be false for standard input and output to be redirected.
            info.UseShellExecute = false;

            Process p = Process.Start(info);

            // Reads output asynchronously so cmd cannot block on a full output buffer before
            // WaitForExit returns.
            p.BeginOutputReadLine();

            p.StandardInput.WriteLine("taskkill /IM \"ConsolaDescargaSATFielForm.exe\" /F");
            // Closing standard input ends cmd's input, so it exits after running taskkill and
            // WaitForExit can return.
            p.StandardInput.Close();

            p.WaitForExit();
        }
    }
}
