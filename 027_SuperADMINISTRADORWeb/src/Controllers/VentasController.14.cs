/*
 * Controller actions for sales document series: saving a series' configuration, storing and
 * locating its logo and cedula images, listing print formats and sales accounts, reading a series
 * or its resguardo flag, setting a cash cut's final balance, and starting daily sales reports.
 * Each action resolves its services by object name from the Spring application context on every
 * call and holds no state between requests. GuardarSeriesFoliosDocumentosSL first has the service
 * build the SerieFolioDocumento, then copies the remaining settings onto it, then saves or updates
 * it. Responses are JsonDataResult strings, most of them JSON-like text assembled by hand.
 */
using System.Configuration;
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using System.Web.Security;
using VelleLio.Base.View;
using System.Linq.Expressions;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using Spring.Context.Support;
using Spring.Context;
using Spring.Objects.Factory;
using VelleLio.Base;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Excepciones;
using System.Text;
using VelleLio.Base.Handlers;
using System.Data.SqlClient;
using System.Data;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core;
using VelleLio.Base.Security;
using ConsultaGenerica = SuperADMINISTRADOR.Core.ConsultaGenerica;


namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class VentasController : SuperAdminController
    {
        /// <summary>
        /// Saves one series from form fields. The optional parameters default to false, 0 or "", so
        /// a client that omits them stores those values. The steps run in order: build Id-only
        /// reference objects and the audit info, check the PAC 3 access key, get the entity from
        /// ObtenerSerieFolioDocumentoSL, copy the settings that call does not take, then Save when
        /// the entity Id is 0 or Update otherwise. Success returns "true|" followed by the entity's
        /// JSON.
        /// </summary>
        [SessionPerRequestFilterAttribute]
        public ActionResult GuardarSeriesFoliosDocumentosSL(int iId, int iClave, int iEmpresa, int iSucursal, int iTipoDocto, string strSerie, string strDescripcion, int iEsquema, string arrayHistFolios, long iUltimoFolio, string arrayHistCSD, bool usarDatosPruebaPAC, int iPac, string strUsuarioPac, string strUsuarioPassPac, int iNumeroRegistrosPagina, string strFormatoImpresion, string strSegundoFormatoImpresion, string strFiltroSucursales, string strFiltroTipoDoctos, bool retenerIVA, bool retenerISR, bool bCartaPorte, bool imprimirPagare, string pagare, bool imprimirObservaciones, bool imprimirImpresoraPredeterminada, string observaciones, bool seleccionarFormato, bool razonarComprobantes, string razonCliente, string razonCancelacion, string razonesComprobantes, int idImpuesto, bool noPermitirActualizar, string nombreLogotipo, string nombreLogotipoTiquetera, string nombreCedula, string lema, int idRegimen, string cuentaVentasNormales, string strNumeroAutorizacion, string dateFechaAutorizacion, string strComentarioIG, string dateAltaIG, string dateBajaIG, string nombreImpresora, bool imprimirTiquetera, string nombreTiquetera, int tipoTiquetera, bool noPermitirEliminarComprobante, bool observacionesComoAddenda, int clienteParaTicket, string ClaveAccesoPac3="", string categorias="", bool usarDatosPruebaPAC2=false, int iPac2=0, string strUsuarioPac2="", string strUsuarioPassPac2="", bool pac1Activo=false, bool pac2Activo=false, int tipoComprobanteTicket = 0, int serieTicket=0, string comentarioGlobalTicket ="", bool incluirFoliosTicket = false, bool generaSolicitudCompra = false, int idTipoComprobanteCompra = 0, string serieSoliciudCompra = "", string correosSolicitudCompra = "", bool permiteCancelarConRemisiones = false, bool noUsarCancelacionAsincrona = false, bool noUsarCancelacionAsincrona2 = false, bool segFormatoSoloConsignado = false, string cuerpoCorreo = "", string formatoContraRecibo = "", int idMetodoPago33 = 0, string formatoImpresion32 = "", bool bPermitirRetenciones = false, string formatoComplementoComercioExterior = "", bool bReceta = false, bool bRestarNoSurtidos = false, bool bEsParaNotaCreditoAutomatica = false, bool bUtilizaCertificadosEmpresa = false, bool bTipoTexto=false, bool activarBascula=false, string configBascula="",bool bActivarFoliajePreimpreso=false,long iUltimoFolioAsignadoPreimpreso=0,bool bEsParaComercio=false,bool bLimitarVenta=false,decimal dMaximoVenta=0,int idMoneda=0, string formatoCartaPorteAutoTransporte = "", string formatoCartaPorteMaritimo = "", string formatoCartaPorteAereo = "", string formatoCartaPorteFerroviario = "",bool noUsarActivex=false,bool esServerWeb=false,bool bgeneraOrdenProduccion=false,int iidTipoComprobanteOrdenProduccion=0,string strSerieOrdenProduccion="",bool preguntarResguardo=false,string strFormatoPagare="",string strFormatoContrato1="", string strFormatoContrato2 = "", bool SolicitarFechaEntrega=false, bool NoPermiteActualizacionSurtido=false, bool MostrarCampoExportacion=false, bool NoCambiarCuentaVenta = false, bool NoCambiarCliente = false)
        {
            try
            {
                IApplicationContext ctx = ContextRegistry.GetContext();
                IServiciosSerieFolioDocumento serviciosSerieFolioDocumento = (IServiciosSerieFolioDocumento)ctx.GetObject("ServiciosSerieFolioDocumento");
                IServiciosUsuario serviciosUsuario = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");
                // Both history strings are turned into Array[] by JScript.ConvertirEnArreglo and
                // passed as they are to the service call below.
                Array[] historialFolios = JScript.ConvertirEnArreglo(arrayHistFolios);
                Array[] historialCertificados = JScript.ConvertirEnArreglo(arrayHistCSD);
                // These objects carry only an Id; the other fields stay at their defaults.
                EmpresaDTO empresa = new EmpresaDTO() { Id = iEmpresa };
                SucursalDTO sucursal = new SucursalDTO() { Id = iSucursal };
                TipoComprobanteVenta tipoDocumento = new TipoComprobanteVenta() { Id = iTipoDocto };
                EsquemaCFD esquema = new EsquemaCFD() { Id = iEsquema };
                IList<CSD> historialCsd = new List<CSD>();


                c_RegimenFiscal idRegimenFiscal = new c_RegimenFiscal() { Id = idRegimen };
                InformacionGenerica info = new InformacionGenerica();
                // Comentario is assigned only for non-empty text, so otherwise it keeps the
                // default from new InformacionGenerica.
                if (!string.IsNullOrEmpty(strComentarioIG))
                {
                    info.Comentario = strComentarioIG;
                }
                // With no date sent, Alta is today's date. Otherwise Convert.ToDateTime parses the
                // text with the current culture.
                info.Alta = string.IsNullOrEmpty(dateAltaIG) ? DateTime.Today : Convert.ToDateTime(dateAltaIG);
                DateTime? fechaAutorizacion = null;
                if (!string.IsNullOrEmpty(dateFechaAutorizacion))
                {
                    fechaAutorizacion = Convert.ToDateTime(dateFechaAutorizacion);
                }

                // An empty dateBajaIG explicitly clears Baja to null.
                if (!string.IsNullOrEmpty(dateBajaIG))
                {
                    info.Baja = Convert.ToDateTime(dateBajaIG);
                }
                else
                {
                    info.Baja = null;
                }
                // Cambio stays null when the record is new (iId 0) and is today's date when an
                // existing record is edited.
                if (iId.Equals(0))
                {
                    info.Cambio = null;
                }
                else
                {
                    info.Cambio = DateTime.Today;
                }
                // int.Parse throws when sm.idUsuario is not a whole number, and that exception is
                // not a VelleLioException.
                info.CodigoPersona = serviciosUsuario.FindDTOById(int.Parse(sm.idUsuario));
                // Every "ampersam;" token in pagare and observaciones is turned back into "&"
                // before the text is stored.
                if (!string.IsNullOrEmpty(pagare)) { pagare = pagare.Replace("ampersam;", "&"); }
                if (!string.IsNullOrEmpty(observaciones)) { observaciones = observaciones.Replace("ampersam;", "&"); }

                // The key is validated only when PAC 3 is chosen and a key was sent, so PAC 3 with
                // an empty key passes. A rejected key throws VelleLioException, which the outer
                // catch returns as success:false with this message.
                if (iPac == 3)
                {
                    if (!String.IsNullOrEmpty(ClaveAccesoPac3))
                    {
                        bool validarClave = serviciosSerieFolioDocumento.ValidarClaveAccesoPorEmpresaPAC(iEmpresa, ClaveAccesoPac3);
                        if (!validarClave)
                        {
                            throw new VelleLioException("Clave de Acceso no válida para timbrar con PAC 3, favor de revisar Documento de Clave de Acceso.", 0, "");
                        }
                    }
                }

                SerieFolioDocumento serieFolioDocumento;
                // The value of iNumeroRegistrosPagina is passed to the service in the
                // idSerieAntigua position.
                int idSerieAntigua = iNumeroRegistrosPagina;
                // These locals copy the parameters unchanged under shorter names for the
                // positional call below.
                string fImpresora = nombreImpresora;
                bool imprimirTic = imprimirTiquetera;
                string nTiquetera = nombreTiquetera;
                int tipoTiquet = tipoTiquetera;
                bool evitarElimCompVenta = noPermitirEliminarComprobante;
                bool observacionesAddenda = observacionesComoAddenda;
                int idClienteTicket = clienteParaTicket;
                int idTipoComprobanteT = tipoComprobanteTicket;
                int idSerieT = serieTicket;
                string comentarioT = comentarioGlobalTicket;
                bool incluirFoliosT = incluirFoliosTicket;

                // The arguments are positional, so their order must match the service method's
                // signature exactly, or values land in the wrong settings.
                serieFolioDocumento = serviciosSerieFolioDocumento.ObtenerSerieFolioDocumentoSL(
                    iId, iClave, empresa, sucursal, tipoDocumento, strSerie, strDescripcion,
                    esquema, strFiltroSucursales, strFiltroTipoDoctos, historialFolios, historialCertificados,
                    strFormatoImpresion, strSegundoFormatoImpresion, iUltimoFolio, info,
                    retenerIVA, retenerISR, bCartaPorte, usarDatosPruebaPAC, iPac, strUsuarioPac, strUsuarioPassPac,
                    imprimirPagare, pagare, imprimirObservaciones, imprimirImpresoraPredeterminada, observaciones,
                    strNumeroAutorizacion, fechaAutorizacion, seleccionarFormato,
                    razonarComprobantes, razonCliente, razonCancelacion,
                    razonesComprobantes, nombreLogotipo, nombreLogotipoTiquetera,
                    nombreCedula, lema, idRegimenFiscal, cuentaVentasNormales, idSerieAntigua, fImpresora, imprimirTic, nTiquetera,
                    tipoTiquet, evitarElimCompVenta, observacionesAddenda, idClienteTicket, idTipoComprobanteT, idSerieT, comentarioT, incluirFoliosT);

                // Per its message, a null result means the series' schema cannot change because
                // invoices already use it. The method returns before anything is saved.
                if (serieFolioDocumento == null)
                {
                    return new JsonDataResult(@"{success:false,message:'El Esquema de la Serie no puede ser modificado por que ya esta en uso con otras facturas capturadas'}");
                }

                // These settings are not among the service call's arguments, so they are set on
                // the returned entity here. They must follow the null check.
                serieFolioDocumento.FormatoPagare = strFormatoPagare;
                serieFolioDocumento.FormatoContrato1 = strFormatoContrato1;
                serieFolioDocumento.FormatoContrato2 = strFormatoContrato2;
                serieFolioDocumento.NoCambiarCuentaVenta = NoCambiarCuentaVenta;
                serieFolioDocumento.NoCambiarCliente = NoCambiarCliente;

                serieFolioDocumento.ActivarFoliajePreImpreso = bActivarFoliajePreimpreso;
                serieFolioDocumento.UltimoFolioAsignadoPreImpreso = iUltimoFolioAsignadoPreimpreso;
                serieFolioDocumento.ImprimeDirectoTipoTexto = bTipoTexto;
                serieFolioDocumento.UtilizaCertificadoEmpresa = bUtilizaCertificadosEmpresa;
                serieFolioDocumento.GeneraSolicitudCompra = generaSolicitudCompra;
                // An id of 0 or less stores null, which clears any existing purchase document
                // type.
                serieFolioDocumento.TipoComprobanteCompra = idTipoComprobanteCompra > 0 ? new TipoComprobanteCompra { Id = idTipoComprobanteCompra } : null;
                serieFolioDocumento.SerieSoliciudCompra = serieSoliciudCompra;
                serieFolioDocumento.CorreosSolicitudCompra = correosSolicitudCompra;
                serieFolioDocumento.PermitirRetencionesDePersonaMoralAFisica = bPermitirRetenciones;
                serieFolioDocumento.ClaveAccesoPac3 = ClaveAccesoPac3;
                serieFolioDocumento.SeUsaParaEcommerce = bEsParaComercio;
                serieFolioDocumento.EsServerWeb = esServerWeb;
                // NoPreguntarResguardo takes preguntarResguardo unchanged. ValidarResguardo below
                // reads a column of the same name.
                serieFolioDocumento.NoPreguntarResguardo = preguntarResguardo;
                // An idMoneda of 0 means no currency, and Moneda is cleared to null.
                if (idMoneda != 0)
                {
                    serieFolioDocumento.Moneda = new Moneda() { Id = idMoneda };
                }
                else
                {
                    serieFolioDocumento.Moneda = null;
                }

                serieFolioDocumento.GeneraOrdenProduccion = bgeneraOrdenProduccion;
                // The production order document type follows the same rule: an id above 0 sets it,
                // anything else clears it.
                if (iidTipoComprobanteOrdenProduccion > 0)
                {
                    serieFolioDocumento.TipoComprobanteOrdenProduccion = new TipoComprobanteVenta() { Id = iidTipoComprobanteOrdenProduccion };
                }
                else
                {
                    serieFolioDocumento.TipoComprobanteOrdenProduccion = null;
                }
                serieFolioDocumento.SerieOrdenProduccion = strSerieOrdenProduccion;
                serieFolioDocumento.NoPermiteActualizacion = noPermitirActualizar;
                // Impuesto is always replaced, even when idImpuesto is 0.
                serieFolioDocumento.Impuesto = new ImpuestoVentaCompra { Id = idImpuesto };

                // The mail body's placeholder tokens are turned back into characters. For example,
                // "Total _mayor_ 5 _amp_ _menor_b_mayor_" becomes "Total > 5 & <b>". A body of
                // exactly "." becomes empty.
                if (!string.IsNullOrEmpty(cuerpoCorreo))
                {
                    cuerpoCorreo = cuerpoCorreo.Replace("_amp_", "&").Replace("_mas_", "+").Replace("_menor_", "<").Replace("_mayor_", ">");
                    if (cuerpoCorreo == ".") cuerpoCorreo = "";
                }

                // A payment method id of 0 or less stores null.
                if (idMetodoPago33 > 0)
                {
                    serieFolioDocumento.MetodoPago33 = new MetodoPago33 { Id = idMetodoPago33 };
                }
                else
                {
                    serieFolioDocumento.MetodoPago33 = null;
                }

                serieFolioDocumento.LimitarVenta = bLimitarVenta;
                serieFolioDocumento.LimiteImporteVenta = dMaximoVenta;
                serieFolioDocumento.UtilizaBascula = activarBascula;
                serieFolioDocumento.ConfiguracionBascula = configBascula;
                serieFolioDocumento.UtilizarParaNotaCreditoAutomaticaCxc = bEsParaNotaCreditoAutomatica;
                serieFolioDocumento.RestarComprobantesNoSurtidos = bRestarNoSurtidos;
                serieFolioDocumento.EsRecetaMedica = bReceta;
                serieFolioDocumento.FormatoComplementoComercioExterior = formatoComplementoComercioExterior;
                serieFolioDocumento.FormatoCartaPorteAutoTransporte = formatoCartaPorteAutoTransporte;
                serieFolioDocumento.FormatoCartaPorteMaritimo = formatoCartaPorteMaritimo;
                serieFolioDocumento.FormatoCartaPorteAereo = formatoCartaPorteAereo;
                serieFolioDocumento.FormatoCartaPorteFerroviario = formatoCartaPorteFerroviario;
                serieFolioDocumento.NoUsarActivex = noUsarActivex;

                serieFolioDocumento.FormatoImpresion32 = formatoImpresion32;
                // This stores the decoded body from the step above, or the raw parameter when it
                // was null or empty.
                serieFolioDocumento.CuerpoCorreo = cuerpoCorreo;
                serieFolioDocumento.FormatoContraRecibo = formatoContraRecibo;
                serieFolioDocumento.SegundoFormatoSoloConConsignado = segFormatoSoloConsignado;
                serieFolioDocumento.NoUsarCancelacionAsincrona = noUsarCancelacionAsincrona;
                serieFolioDocumento.NoUsarCancelacionAsincrona2 = noUsarCancelacionAsincrona2;
                serieFolioDocumento.PermitirCancelarConRemisiones = permiteCancelarConRemisiones;
                serieFolioDocumento.UsarDatosPruebaPAC2 = usarDatosPruebaPAC2;
                serieFolioDocumento.Pac2 = iPac2;
                serieFolioDocumento.UsuarioPac2 = strUsuarioPac2;
                // The PAC 2 password is Base64-encoded only when the incoming value differs from
                // the stored one. Sending back the stored encoded text leaves it as it is. For
                // example, with "YWJj" stored, sending "YWJj" keeps it, while sending "abc" stores
                // Base64("abc") = "YWJj".
                if (strUsuarioPassPac2 != serieFolioDocumento.UsuarioPassPac2)
                {
                    serieFolioDocumento.UsuarioPassPac2 = EncryptionHelper.Base64Encode(strUsuarioPassPac2);
                }
                serieFolioDocumento.PacUnoSeleccionado = pac1Activo;
                serieFolioDocumento.PacDosSeleccionado = pac2Activo;
                serieFolioDocumento.Categorias = categorias;
                serieFolioDocumento.SolicitarFechaEntrega = SolicitarFechaEntrega;

                serieFolioDocumento.NoPermiteActualizacionSurtido = NoPermiteActualizacionSurtido;
                serieFolioDocumento.MostrarCampoExportacion = MostrarCampoExportacion;

                // All spaces are removed from the reason list the service set. For example, "1, 2,
                // 3" becomes "1,2,3".
                if (!string.IsNullOrEmpty(serieFolioDocumento.RazonesComprobantes))
                {
                    serieFolioDocumento.RazonesComprobantes = serieFolioDocumento.RazonesComprobantes.Replace(" ", "");
                }

                // iClave is reused to hold the entity's Id. Id 0 means a new series and goes to
                // Save; any other value goes to Update.
                iClave = serieFolioDocumento.Id;
                if (iClave.Equals(0))
                {
                    try
                    {
                        serviciosSerieFolioDocumento.Save(serieFolioDocumento);
                    }
                    catch (ClaveExistenteException ex)
                    {
                        // The message is filled only when ClaveNueva is empty. Any other
                        // ClaveExistenteException returns success:false with an empty message.
                        string mensaje = "";
                        if (ex.ClaveNueva == "")
                        {
                            mensaje = "La Clave seleccionada para la serie ya esta Existe en la base de datos, por favor de proporcionar otra.";
                        }
                        return new JsonDataResult(@"{success:false,message:'" + mensaje + @"'}");
                    }
                }
                else
                    serviciosSerieFolioDocumento.Update(serieFolioDocumento);
                // Success is signalled by the "true|" prefix, not by a success field, and the full
                // saved entity follows as JSON.
                return new JsonDataResult("true|" + JsonManager.ConvertObjectToJSON(serieFolioDocumento, ""));
            }
            catch (VelleLioException ex)
            {
                // VelleLioException, including a rejected PAC 3 key, becomes success:false
                // carrying the exception message. Other exception types are not caught here.
                return new JsonDataResult(@"{success:false,message:""" + ex.Message + @"""}");
            }
        }

        #region BUSQUEDA DE FORMATOS IMAGENES, CERRADO y SERIE

        /// <summary>
        /// Returns a path-like string with "|" as separator and does not touch the file system.
        /// tipo 1 selects "Logotipos" and any other value selects "Cedulas". An empty nombre
        /// returns "", and so does any exception.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult MostrarImagenSeriesSL(string nombre, string idEmpresa, string idSucursal, string idSerie, int tipo)
        {
            try
            {
                string rutaServer = "";
                string stringJson = "";

                PathSettings configuration = (PathSettings)ConfigurationManager.GetSection("pathSettings");
                // Example: with RutaRaiz "Archivos\", sm.idBaseDatos 5, company 1, branch 2,
                // series 3, tipo 1 and nombre "logo.png", the result is
                // "Archivos|5|1|2|3|Logotipos|logo.png".
                string rutaSerie = configuration.RutaRaiz + sm.idBaseDatos + "|" + idEmpresa + "|" + idSucursal + "|" + idSerie;
                string rutaUrl = configuration.SystemUrl;

                rutaServer = rutaSerie + (tipo.Equals(1) ? "|Logotipos|" : "|Cedulas|");

                if (!string.IsNullOrEmpty(nombre))
                {
                    stringJson = rutaServer + nombre;
                }
                // Backslashes coming from RutaRaiz or nombre are also turned into "|", so the
                // result uses only one separator.
                stringJson = stringJson.Replace('\\', '|');
                return new JsonDataResult(stringJson);
            }
            catch
            {
                return new JsonDataResult("");
            }
        }
        /// <summary>
        /// Writes the raw request body as an image file under RutaRaiz, database id, company,
        /// branch and series. tipo 1 or 3 uses RutaLogotipos from configuration and tipo 2 uses
        /// "Cedulas\". Folders are created as needed. When nombre is empty nothing is written, and
        /// the result is still success:true.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult RecuperarLogoCedulaSL(string nombre, int tipo, string idEmpresa, string idSucursal, string idSerie)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos serBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            BaseDatos objBaseDatos = serBaseDatos.ObtenerBaseDatosEntidad(sm.cadenaConexion);
            PathSettings configuration = (PathSettings)ConfigurationManager.GetSection("pathSettings");
            // The series folder uses backslash separators and ends with one, so configured
            // subfolders can be appended directly.
            string rutaSerie = configuration.RutaRaiz + sm.idBaseDatos + "\\" + idEmpresa + "\\" + idSucursal + "\\" + idSerie + "\\";
            string nuevoArchivo = "";
            string directorio = "";
            try
            {
                string rutaUrl = configuration.SystemUrl;
                if (!string.IsNullOrEmpty(nombre))
                {
                    // Path.GetFileName drops any directory part, so a name like "..\x.png" or
                    // "sub\x.png" differs from its file name and is rejected. Only a bare file
                    // name passes.
                    if (!string.Equals(Path.GetFileName(nombre), nombre, StringComparison.Ordinal))
                    {
                        throw new ArgumentException("nombre");
                    }
                    // The series folder must resolve under this database's own folder. Company,
                    // branch or series values containing ".." that climb out of it throw here,
                    // before any folder is created.
                    if (!EstaDentroDe(rutaUrl + rutaSerie, rutaUrl + configuration.RutaRaiz + sm.idBaseDatos + "\\"))
                    {
                        throw new ArgumentException("rutaSerie");
                    }

                    if (!Directory.Exists(rutaUrl + rutaSerie))
                    {
                        Directory.CreateDirectory(rutaUrl + rutaSerie);
                    }

                    if (tipo.Equals(1) || tipo.Equals(3))
                    {
                        directorio = rutaSerie + configuration.RutaLogotipos;

                        if (!Directory.Exists(rutaUrl + directorio))
                        {
                            Directory.CreateDirectory(rutaUrl + directorio);
                        }
                    }
                    else if (tipo.Equals(2))
                    {
                        directorio = rutaSerie + @"Cedulas\";
                        if (!Directory.Exists(rutaUrl + directorio))
                        {
                            Directory.CreateDirectory(rutaUrl + directorio);
                        }
                    }
                    nuevoArchivo = rutaUrl + directorio + nombre;
                    // File.Create replaces any existing file of the same name. The body is copied
                    // in 4096-byte blocks until Read returns 0, and the using block closes the
                    // file even if copying fails.
                    using (FileStream fileOutputStream = System.IO.File.Create(nuevoArchivo))
                    {
                        //leer los datos del content y escribirlos en archivo 
                        byte[] buf = new byte[4096]; int byteRead;
                        while ((byteRead = HttpContext.Request.InputStream.Read(buf, 0, buf.Length)) != 0)
                        {
                            fileOutputStream.Write(buf, 0, byteRead);
                        }
                    }
                }
                return new JsonDataResult(@"{success:true}");
            }
            catch
            {
                // Any exception, including the ArgumentExceptions above and I/O errors, returns
                // success:false with no detail.
                return new JsonDataResult(@"{success:false}");
            }
        }

        /// <summary>
        /// Tells whether ruta resolves inside rutaBase. Both paths are made absolute with
        /// Path.GetFullPath, which also resolves "." and "..". The base gets exactly one trailing
        /// separator so that a sibling folder with a longer name cannot match. For example, base
        /// "D:\R\5" does not contain "D:\R\50\x". The comparison ignores case.
        /// </summary>
        private static bool EstaDentroDe(string ruta, string rutaBase)
        {
            string baseCompleta = Path.GetFullPath(rutaBase).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string rutaCompleta = Path.GetFullPath(ruta);
            // Example: with base "D:\R\5\", the path "D:\R\5\1\2\3\" passes, while
            // "D:\R\5\..\6\1\" resolves to "D:\R\6\1\" and fails.
            return rutaCompleta.StartsWith(baseCompleta, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Builds the text {registros:[{Nombre: 'A'},{Nombre: 'B'}]} by hand from the service's
        /// format names.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerFormatoImpresion()
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosSerieFolioDocumento serServiciosSerieFolioDocumento = (IServiciosSerieFolioDocumento)ctx.GetObject("ServiciosSerieFolioDocumento");

            IList<string> listaFormatos = serServiciosSerieFolioDocumento.ObtenerFormatoImpresion();
            StringBuilder stringJson = new StringBuilder();
            stringJson.Append(@"{registros:[");
            foreach (string strFormato in listaFormatos)
            {
                stringJson.Append(@"{Nombre: '" + strFormato + @"'},");
            }
            // The trailing comma is removed only when at least one item was written, so an empty
            // list yields {registros:[]}.
            if (listaFormatos.Count > 0)
            {
                stringJson.Remove(stringJson.Length - 1, 1);
            }
            stringJson.Append("]}");
            return new JsonDataResult(stringJson.ToString());
        }
        /// <summary>
        /// The FindAll result is cast to List&lt;CuentaVenta&gt;, and the cast throws if the
        /// service returns another IList type. A null result is sent as an empty JSON list.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerListadeCuentasdeVentas()
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosCuentaVenta serServiciosSerieFolioDocumento = (IServiciosCuentaVenta)ctx.GetObject("ServiciosCuentaVenta");

            List<CuentaVenta> listaCuentaVentas = (List<CuentaVenta>)serServiciosSerieFolioDocumento.FindAll();
            if (listaCuentaVentas != null)
            {
                return new JsonDataResult(JsonManager.ConvertObjectToJSON(listaCuentaVentas, string.Empty));
            }
            else
            {
                return new JsonDataResult(JsonManager.ConvertObjectToJSON(new List<CuentaVenta>(), string.Empty));
            }
        }

        /// <summary>
        /// Wraps each format name for Tipo in a ConsultaGenerica whose Id and Clave are its 1-based
        /// position. No item is marked as deleted.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerFormatoImpresionSL(int Tipo)
        {
            IList<ConsultaGenerica> lista = new List<ConsultaGenerica>();
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosSerieFolioDocumento serServiciosSerieFolioDocumento = (IServiciosSerieFolioDocumento)ctx.GetObject("ServiciosSerieFolioDocumento");
            IList<string> listaFormatos = serServiciosSerieFolioDocumento.ObtenerFormatoImpresion(Tipo);

            foreach (string strFormato in listaFormatos)
            {
                ConsultaGenerica item = new ConsultaGenerica();
                // IndexOf returns the first match, so duplicate names share the first one's
                // number. For example, ["A","B","A"] gives ids 1, 2, 1.
                int i = listaFormatos.IndexOf(strFormato) + 1;
                item.Clave = i.ToString();
                item.ClaveNombre = strFormato;
                item.EstaBaja = false;
                item.Id = i;
                item.Nombre = strFormato;
                lista.Add(item);
            }
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(lista.Cast<ConsultaGenerica>().ToList(), string.Empty));
        }

        /// <summary>
        /// Returns the series with the given id, serialized exactly as FindById returns it.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerSeriexId(int idSerie)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosSerieFolioDocumento serServiciosSerieFolioDocumento = (IServiciosSerieFolioDocumento)ctx.GetObject("ServiciosSerieFolioDocumento");

            SerieFolioDocumento serie = serServiciosSerieFolioDocumento.FindById(idSerie);
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(serie, ""));

        }


        #endregion

        /// <summary>
        /// Writes saldoPantalla into saldoFinal of the tblCortesCajaGeneral row whose id is
        /// idCorte. The statement is built by string concatenation. It returns success:true without
        /// checking how many rows changed.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ValidarSaldoFinal(long idCorte, decimal saldoPantalla)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos serializador = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            serializador.ExecuteNonQuery(sm.cadenaConexion, "update tblCortesCajaGeneral set saldoFinal = " + saldoPantalla + " where id = " + idCorte,null);

            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// Reports a series' noPreguntarResguardo flag as "true" or "false" in lowercase. The inner
        /// isnull turns a null column into 0, and the outer isnull turns a missing series row into
        /// 0, so both cases give "false".
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ValidarResguardo(int idsucursal, int idTipoComp, string serie)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos serializador = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            // Single quotes in the series text are doubled so the value stays inside its SQL
            // string literal. A null serie becomes an empty string.
            string serieSegura = (serie ?? "").Replace("'", "''");

            // The (bool) cast expects ExecuteScalar to return a SQL bit, which arrives as a
            // Boolean.
            return new JsonDataResult(((bool)serializador.ExecuteScalar(sm.cadenaConexion, string.Format("select isnull((select isnull(noPreguntarResguardo,0) from tblSeriesFoliosDocumentos with(nolock) where idSucursal = {0} and idTipoDocto = {1} and serie = '{2}'),0)", idsucursal, idTipoComp, serieSegura))).ToString().ToLower());
        }


        /// <summary>
        /// Passes the raw parameter string to ObtenerVentasDiariasSL and ignores any result. It
        /// reports success:true whenever the call does not throw.
        /// </summary>
        [VelleLio.Base.ActionFilters.TransaccionSinBloqueos]
        public ActionResult GuardarParametrosDiarioVentasSL(string parametrosSL)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosVenta serServiciosSerieFolioDocumento = (IServiciosVenta)ctx.GetObject("ServiciosVenta");
            serServiciosSerieFolioDocumento.ObtenerVentasDiariasSL(parametrosSL);

            return new JsonDataResult(@"{success:true}");
        }

        /// <summary>
        /// obj arrives as Base64 text. It is decoded and then read as JSON into
        /// rptDiariodeVentasUI, so a value that is not valid Base64 fails before any report work
        /// starts.
        /// </summary>
        [VelleLio.Base.ActionFilters.TransaccionSinBloqueos]
        public ActionResult GuardarParametrosDiarioVentasGrupoCliente(string obj)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosVenta serServiciosSerieFolioDocumento = (IServiciosVenta)ctx.GetObject("ServiciosVenta");
            rptDiariodeVentasUI objUsuario = (rptDiariodeVentasUI)JsonManager.ConvertJsonToObject(typeof(rptDiariodeVentasUI), EncryptionHelper.Base64Decode(obj));
            serServiciosSerieFolioDocumento.ObtenerDiarioVentasGrupoCliente(objUsuario);

            return new JsonDataResult(@"{success:true}");
        }
    }
}
