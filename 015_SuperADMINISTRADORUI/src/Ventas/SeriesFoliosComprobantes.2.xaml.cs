/*
 * Validates and saves a series-and-folio configuration for sales receipts, then loads the record
 * when the form opens. When a save is attempted, the before-save handler runs several validation
 * gates in order and copies combo-box text into the shared entity held by Pmanager. It then
 * flattens that entity and many control values into one parameter dictionary and posts it with an
 * AjaxRequest. On success it reloads the series combo, replaces Pmanager.Entidad with the record
 * the server returns and resets the toolbar and new-record state. The form-complete handler chains
 * three loads: print formats, then PACs, then the entity with clave 0 once the PAC callback fires.
 */
using System;
using System.Linq;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Core;
using System.Text;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class SeriesFoliosComprobantes : VelleLio.Silverlight.Controls.PaginaBase
    {
        /// <summary>
        /// Runs before the entity is persisted and does the whole save itself: each early return
        /// stops it before any request is built, and nothing is sent until every gate has passed.
        /// </summary>
        private void Pmanager_AntesGrabarEntidad(object sender, EventArgs e)
        {
            #region Variables Locales
            // Declared outside the save block and reset to empty inside it, so they only ever
            // carry values taken from the entity during the current call.
            String strNombreLogotipo = string.Empty;
            String strNombreLogotipoTiquetera = string.Empty;
            String strNombreCedula = string.Empty;
            String strLema = string.Empty;
            #endregion

            #region Funcionamiento

            // When ValidarCambiosIds returns false, the handler does nothing further and shows no
            // alert of its own.
            if (ValidarCambiosIds())
            {
                // The access key is required only for PAC id 3, and only while the PAC combo is
                // visible. The alert callback runs after the user presses Accept: it selects the
                // certificates tab and focuses the missing field. The return stops the save right
                // away, without waiting for that callback.
                if (cboPAC.Visibility == Visibility.Visible && cboPAC.SelectedId == 3 && string.IsNullOrEmpty(txtClaveAccesoPAC.Text))
                {
                    CajaAlerta.Mostrar("Debe de indicar la Clave de Acceso para el PAC 3.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, new EventHandler
                           (delegate(Object ss, EventArgs aa)
                           {
                               tabCertificados.IsSelected = true;
                               txtClaveAccesoPAC.Foco(2);
                           }));
                    return;
                }

                // The three purchase-request checks run in a fixed order (receipt type, series,
                // e-mails), and only the first one that fails is reported. Each one switches to
                // the request tab before focusing its control.
                if (chkGeneraSolicitud.IsChecked)
                {
                    // A SelectedId of 0 is treated as no selection here and again for the series
                    // combo below.
                    if (cboTiposComprobantes.SelectedId == 0)
                    {
                        CajaAlerta.Mostrar("Debe de indicar el Tipo de Comprobante para la Solicitud de Compra.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, new EventHandler
                            (delegate(Object ss, EventArgs aa)
                            {
                                tabSolicitud.IsSelected = true; 
                                cboTiposComprobantes.Foco(0);
                            }));
                        return;
                    }
                    if (cboSerie.SelectedId == 0)
                    {
                        CajaAlerta.Mostrar("Debe de indicar la Serie para la Solicitud de Compra.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, new EventHandler
                            (delegate(Object ss, EventArgs aa)
                            {
                                tabSolicitud.IsSelected = true;
                                cboSerie.Foco(0);
                            }));
                        return;
                    }
                    if (string.IsNullOrEmpty(txtCorreosSolicitudes.Text))
                    {
                        CajaAlerta.Mostrar("Debe de indicar los correos para envíar la Solicitud de Compra.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, new EventHandler
                            (delegate(Object ss, EventArgs aa)
                            {
                                tabSolicitud.IsSelected = true;
                                txtCorreosSolicitudes.Foco(0);
                            }));
                        return;
                    }
                }


                ((SerieFolioDocumento)Pmanager.Entidad).Serie = cboSeriedeFolios.Text;
                ((SerieFolioDocumento)Pmanager.Entidad).FormatoImpresion = cboFormatoImpresion.Text;
                ((SerieFolioDocumento)Pmanager.Entidad).FormatoComplementoComercioExterior = cboFormatoComercio.Text;
                ((SerieFolioDocumento)Pmanager.Entidad).FormatoImpresion32 = cboFormatoImpresion32.Text;
                ((SerieFolioDocumento)Pmanager.Entidad).SegundoFormatoImpresion = cboSegundoFormatoImpresion.Text;
                ((SerieFolioDocumento)Pmanager.Entidad).FormatoContraRecibo = cboContraRecibo.Text;
                ((SerieFolioDocumento)Pmanager.Entidad).InformacionGenerica.Alta = DateTime.Today;
                //Convertiendo el campo pagaré a un valor que pueda ser transmitido
                if (((SerieFolioDocumento)Pmanager.Entidad).Pagare != null)
                    ((SerieFolioDocumento)Pmanager.Entidad).Pagare = ((SerieFolioDocumento)Pmanager.Entidad).Pagare.Replace("&", "ampersam;");
                // Handled the same way as Pagare: every "&" becomes the marker text, and a null
                // value is left untouched.
                if (((SerieFolioDocumento)Pmanager.Entidad).Observaciones != null)
                    ((SerieFolioDocumento)Pmanager.Entidad).Observaciones = ((SerieFolioDocumento)Pmanager.Entidad).Observaciones.Replace("&", "ampersam;");

                // The PAC password is overwritten only when the box has text. An empty box keeps
                // whatever UsuarioPassPac the entity already held.
                if (!string.IsNullOrEmpty(txtContraseñaPAC.Text))
                {
                    ((SerieFolioDocumento)Pmanager.Entidad).UsuarioPassPac = txtContraseñaPAC.Text;
                }

                // Runs after the assignments above, so the combo texts, the Alta date and the
                // replaced ampersands are already on the entity even if either check fails.
                if (VerificarListasdeFoliosyCSDs() && ValidandoDatos())
                {
                    // Local alias of the entity, read once. The string, int and bool locals below
                    // default to empty, 0 or false, so null entity values go out in the request as
                    // those defaults instead of null.
                    SerieFolioDocumento entidad = (SerieFolioDocumento)Pmanager.Entidad;
                    String strAlta = string.Empty;
                    String strBaja = string.Empty;
                    String strComentario = string.Empty;
                    String strObservaciones = string.Empty;
                    String strPagare = string.Empty;
                    String strUsuarioPAC = "";
                    String strUsuarioPAC2 = string.Empty;
                    String strUsuarioPassPAC = "";
                    String strUsuarioPassPAC2 = string.Empty;
                    int iNumeroRegistrosPagina = 0;
                    int iClienteTiquetera = 0;
                    String strFormatoImpresion = string.Empty;
                    String strSegundoFormatoImpresion = string.Empty;
                    String strFiltroSucursales = string.Empty;
                    String strFiltroTipoDoctos = string.Empty;
                    String strNoAutorizacion = string.Empty;
                    String strFechaAutorizacion = string.Empty;
                    Boolean bSeleccionarFormato = false;
                    Boolean bRazonarComprobantes = false;
                    String strRazonCliente = string.Empty;
                    String strRazonCancelacion = string.Empty;
                    String strRazonComprobantes = string.Empty;

                    // Clears the outer locals again before they are filled from the entity further
                    // down.
                    strNombreLogotipo = string.Empty;
                    strNombreLogotipoTiquetera = string.Empty;
                    strNombreCedula = string.Empty;
                    strLema = string.Empty;
                    string CuentaVentas = string.Empty;
                    // A null sales account is sent as an empty string.
                    if (entidad.CuentaVentasNormales != null)
                    {
                        CuentaVentas = entidad.CuentaVentasNormales;
                    }

                    // Alta was set to DateTime.Today above, so this branch is always taken here,
                    // and the date is sent as dd/MM/yyyy text. For example, the 5th of month 3
                    // becomes "05/03/…".
                    if (entidad.InformacionGenerica.Alta != null)
                        strAlta = entidad.InformacionGenerica.Alta.Value.ToString("dd/MM/yyyy");
                    // An empty strBaja means the record has no cancellation date. The PAC checks
                    // below run only in that case.
                    if (entidad.InformacionGenerica.Baja != null)
                        strBaja = entidad.InformacionGenerica.Baja.Value.ToString("dd/MM/yyyy");
                    if (entidad.InformacionGenerica.Comentario != null)
                        strComentario = entidad.InformacionGenerica.Comentario;

                    // The PAC checks apply only to records without a Baja date. Ids 1 and 2 are
                    // rejected if either slot is active with them, and slot 1 is checked first.
                    if (string.IsNullOrEmpty(strBaja))
                    {
                        if ((chkPac1Activo.IsChecked && cboPAC.SelectedId == 1) || (chkPac2Activo.IsChecked && cboPAC2.SelectedId == 1))
                        {
                            CajaAlerta.Mostrar("El PAC 1 ya no está disponible, solo el PAC 4.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar);
                            return;
                        }
                        else if ((chkPac1Activo.IsChecked && cboPAC.SelectedId == 2) || (chkPac2Activo.IsChecked && cboPAC2.SelectedId == 2))
                        {
                            CajaAlerta.Mostrar("El PAC 2 ya no está disponible, solo el PAC 4.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar);
                            return;
                        }

                        // For PAC id 4 with real (non-test) data, a non-empty user must contain
                        // the domain text in any letter case, because ToLower is applied before
                        // IndexOf. An empty user passes this check.
                        if (chkPac1Activo.IsChecked && !chkUsarDatosPruebaPAC.IsChecked && cboPAC.SelectedId == 4 && !string.IsNullOrEmpty(txtUsuarioPAC.Text) && txtUsuarioPAC.Text.ToLower().IndexOf("@timbrado.example") == -1)
                        {
                            CajaAlerta.Mostrar("El usuario del PAC debe contener @timbrado.example.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar);
                            return;
                        }
                        // Same rule for the second PAC slot, using its own active and test-data
                        // checkboxes.
                        if (chkPac2Activo.IsChecked && !chkUsarDatosPruebaPAC2.IsChecked && cboPAC2.SelectedId == 4 && !string.IsNullOrEmpty(txtUsuarioPAC2.Text) && txtUsuarioPAC2.Text.ToLower().IndexOf("@timbrado.example") == -1)
                        {
                            CajaAlerta.Mostrar("El usuario del PAC debe contener @timbrado.example.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar);
                            return;
                        }
                    }

                    if (entidad.Observaciones != null)
                        strObservaciones = entidad.Observaciones;
                    if (entidad.Pagare != null)
                        strPagare = entidad.Pagare;
                    if (entidad.UsuarioPassPac != null)
                        strUsuarioPassPAC = entidad.UsuarioPassPac;
                    if (entidad.UsuarioPac != null)
                        strUsuarioPAC = entidad.UsuarioPac;
                    if (entidad.UsuarioPassPac2 != null)
                        strUsuarioPassPAC2 = entidad.UsuarioPassPac2;
                    if (entidad.UsuarioPac2 != null)
                        strUsuarioPAC2 = entidad.UsuarioPac2;
                    // Only positive page sizes are sent. Zero or negative values go out as 0.
                    if (entidad.NumeroRegistrosPagina > 0)
                        iNumeroRegistrosPagina = entidad.NumeroRegistrosPagina;
                    if (entidad.FormatoImpresion != null)
                        strFormatoImpresion = entidad.FormatoImpresion;
                    if (entidad.SegundoFormatoImpresion != null)
                        strSegundoFormatoImpresion = entidad.SegundoFormatoImpresion;
                    if (entidad.FiltroSucursales != null)
                        strFiltroSucursales = entidad.FiltroSucursales;
                    if (entidad.FiltroTipoDoctos != null)
                        strFiltroTipoDoctos = entidad.FiltroTipoDoctos;
                    if (entidad.NumeroAutorizacion != null)
                        strNoAutorizacion = entidad.NumeroAutorizacion;
                    if (entidad.FechaAutorizacion != null)
                        strFechaAutorizacion = entidad.FechaAutorizacion.Value.ToString("dd/MM/yyyy");
                    // These are nullable bools compared with true, so null and false both send
                    // false.
                    if (entidad.SeleccionarFormato == true)
                        bSeleccionarFormato = true;
                    if (entidad.RazonarComprobantes == true)
                        bRazonarComprobantes = true;
                    if (entidad.RazonCliente != null)
                        strRazonCliente = entidad.RazonCliente;
                    if (entidad.RazonCancelacion != null)
                        strRazonCancelacion = entidad.RazonCancelacion;
                    if (entidad.RazonesComprobantes != null)
                        strRazonComprobantes = entidad.RazonesComprobantes;

                    // The ticket client is gated on a non-zero Clave, but its Id is what gets
                    // sent. A null client or a Clave of 0 sends 0.
                    if (entidad.ClienteParaTicket != null && entidad.ClienteParaTicket.Clave != 0)
                        iClienteTiquetera = entidad.ClienteParaTicket.Id;

                    if (entidad.NombreLogotipo != null)
                        strNombreLogotipo = entidad.NombreLogotipo;
                    if (entidad.NombreLogotipoTiquetera != null)
                        strNombreLogotipoTiquetera = entidad.NombreLogotipoTiquetera;
                    if (entidad.NombreCedula != null)
                        strNombreCedula = entidad.NombreCedula;
                    if (entidad.Lema != null)
                        strLema = entidad.Lema;

                    // Builds the folio history as bracketed text, one nine-item array per folio.
                    // The seven text fields are wrapped in single quotes, while Id and Consecutivo
                    // are left bare. Every item ends with a comma, so one folio gives
                    // "[['yyyy/MM/dd','yyyy/MM/dd',...,5,1,'...'],]" and an empty history gives
                    // "[]".
                    StringBuilder arrayHistFolios = new StringBuilder();
                    arrayHistFolios.Append("[");
                    foreach (Folio f in entidad.HistFolios)
                    {
                        // Missing validity dates are set to today on the folio objects themselves,
                        // so the entity's history is changed, not just the text being sent.
                        if (f.VigDesde == null)
                            f.VigDesde = DateTime.Today;
                        // Dates in this text use yyyy/MM/dd, while the Alta and Baja fields use
                        // dd/MM/yyyy.
                        if (f.VigHasta == null)
                            f.VigHasta = DateTime.Today;

                        arrayHistFolios.Append(String.Format("['{0}','{1}','{2}','{3}','{4}','{5}',{6},{7},'{8}'],", f.VigDesde.Value.ToString("yyyy/MM/dd"), f.VigHasta.Value.ToString("yyyy/MM/dd"), f.NoAprob, f.AnoAprob, f.FolioDesde, f.FolioHasta, f.Id, f.Consecutivo, f.RutaCBB));
                    }
                    arrayHistFolios.Append("]");

                    // The CSD history uses the same text shape with eight items per entry. There
                    // is no null substitution here, so every CSD must already have both VigDesde
                    // and VigHasta, because .Value on a null throws.
                    StringBuilder arrayHistCSD = new StringBuilder();
                    arrayHistCSD.Append("[");
                    foreach (CSD c in entidad.HistCSD)
                    {
                        // NoSerie, both file paths and Contrasena are quoted, while Id and
                        // Consecutivo are left bare, as in the folio text.
                        arrayHistCSD.Append(String.Format("['{0}','{1}','{2}','{3}','{4}','{5}',{6},{7}],", c.VigDesde.Value.ToString("yyyy/MM/dd"), c.VigHasta.Value.ToString("yyyy/MM/dd"), c.NoSerie, c.RutaCer, c.RutaKey, c.Contrasena, c.Id, c.Consecutivo));
                    }
                    arrayHistCSD.Append("]");

                    // For PAC 3 the slot-1 user and password are blanked and test data is switched
                    // off on the entity. This runs after the PAC 4 user check, so that check still
                    // saw the typed values.
                    if (cboPAC.SelectedId == 3)
                    {
                        strUsuarioPAC = "";
                        strUsuarioPassPAC = "";
                        entidad.UsarDatosPruebaPAC = false;
                    }

                    // The editor's XAML becomes the e-mail body. Null and a lone "." are both
                    // treated as an empty body.
                    String auxCuerpoCorreo = ctrlEditor.ObtenerXAML();
                    if (auxCuerpoCorreo == null)
                    {
                        auxCuerpoCorreo = "";
                    }
                    if(auxCuerpoCorreo == ".")
                    {
                        auxCuerpoCorreo = "";
                    }

                    // A new request object is built for each save, so the response handler below
                    // is attached only once per request.
                    VelleLio.Silverlight.Base.AjaxRequest request = new AjaxRequest();
                    request.Uri = "Ventas/GuardarSeriesFoliosDocumentosSL";
                    // Keys must match what the server action expects. Some values come from the
                    // entity and others straight from controls. The two history builders are
                    // passed as StringBuilder objects, not strings. The maximum sale amount falls
                    // back to "0" when its box is null or empty.
                    request.Params = new System.Collections.Generic.Dictionary<string, object>
                    {
                        {"iId", entidad.Id},
                        {"iClave", entidad.Id},
                        {"iEmpresa", entidad.Empresa.Id},
                        {"iSucursal", entidad.Sucursal.Id},
                        {"iTipoDocto", entidad.TipoComprobante.Id},
                        {"strSerie", entidad.Serie},
                        {"strDescripcion", entidad.Nombre},
                        {"iEsquema", entidad.Esquema.Id},
                        {"arrayHistFolios", arrayHistFolios},
                        {"iUltimoFolio", entidad.UltimoFolio},
                        {"arrayHistCSD", arrayHistCSD},
                        {"usarDatosPruebaPAC", entidad.UsarDatosPruebaPAC},
                        {"iPac", entidad.Pac},
                        {"strUsuarioPac", strUsuarioPAC},
                        {"strUsuarioPassPac", strUsuarioPassPAC},
                        {"iNumeroRegistrosPagina", iNumeroRegistrosPagina},
                        {"strFormatoImpresion", strFormatoImpresion},
                        {"strSegundoFormatoImpresion", strSegundoFormatoImpresion},
                        {"strFiltroSucursales", strFiltroSucursales},
                        {"strFiltroTipoDoctos", strFiltroTipoDoctos},
                        {"retenerIVA", entidad.RetenerIVA},
                        {"retenerISR", entidad.RetenerISR},
                        {"bCartaPorte", entidad.CartaPorte},
                        {"seleccionarFormato", bSeleccionarFormato},
                        {"razonarComprobantes", bRazonarComprobantes},
                        {"razonCliente", strRazonCliente},
                        {"razonCancelacion", strRazonCancelacion},
                        {"razonesComprobantes", strRazonComprobantes},
                        {"idImpuesto", cboImpuestoTrasladado.SelectedId},
                        {"noPermitirActualizar", chkNoPermiteActualizacion.IsChecked},
                        {"nombreLogotipo", strNombreLogotipo},
                        {"nombreLogotipoTiquetera", strNombreLogotipoTiquetera},
                        {"nombreCedula", strNombreCedula},
                        {"lema", strLema},
                        {"IdRegimen", cboRegimen.SelectedId},
                        {"cuentaVentasNormales",CuentaVentas},
                        {"imprimirPagare",entidad.ImprimirPagare},
                        {"pagare", strPagare},
                        {"imprimirObservaciones", entidad.ImprimirObservaciones},
                        {"imprimirImpresoraPredeterminada", entidad.ImprimirImpresoraPredeterminada},
                        {"observaciones", strObservaciones},
                        {"strNumeroAutorizacion", strNoAutorizacion},
                        {"dateFechaAutorizacion", strFechaAutorizacion},
                        {"strComentarioIG", strComentario},
                        {"dateAltaIG", strAlta},
                        {"dateBajaIG", strBaja},
                        {"nombreImpresora", entidad.NombreImpresora},
                        {"imprimirTiquetera", chkImprimirEnTiquetera.IsChecked},
                        {"nombreTiquetera", txtNombreTiquetera.Text},
                        {"tipoTiquetera", cboTipoTiquetera.SelectedId},
                        {"noPermitirEliminarComprobante", chknoPermitirEliminarComprobante.IsChecked},
                        {"observacionesComoAddenda", chkObservacionesAddenda.IsChecked},
                        {"clienteParaTicket",iClienteTiquetera},
                        {"ClaveAccesoPac3", txtClaveAccesoPAC.Text},
                        {"categorias",txtcategorias.Text},
                        {"usarDatosPruebaPAC2", entidad.UsarDatosPruebaPAC2},
                        {"iPac2", entidad.Pac2},
                        {"strUsuarioPac2", strUsuarioPAC2},
                        {"strUsuarioPassPac2", strUsuarioPassPAC2},
                        {"pac1Activo", chkPac1Activo.IsChecked},
                        {"pac2Activo", chkPac2Activo.IsChecked},
                        {"tipoComprobanteTicket",cboComprobanteTicket.SelectedId},
                        {"serieTicket",cboSerieTicket.SelectedId},
                        {"comentarioGlobalTicket",entidad.ComentarioGlobalTicket != null ? entidad.ComentarioGlobalTicket : ""},
                        {"incluirFoliosTicket",entidad.IncluirFoliosTicket},
                        {"generaSolicitudCompra", chkGeneraSolicitud.IsChecked},
                        {"idTipoComprobanteCompra",cboTiposComprobantes.SelectedId},
                        {"serieSoliciudCompra",cboSerie.Text},
                        {"correosSolicitudCompra",txtCorreosSolicitudes.Text},
                        {"permiteCancelarConRemisiones",entidad.PermitirCancelarConRemisiones},
                        {"noUsarCancelacionAsincrona",chkNoCancelaAsincrono.IsChecked},
                        {"noUsarCancelacionAsincrona2",chkNoCancelaAsincrono2.IsChecked},
                        {"segFormatoSoloConsignado",chkConConsignado.IsChecked},
                        {"cuerpoCorreo",auxCuerpoCorreo.Replace("&","_amp_").Replace("+","_mas_").Replace("<","_menor_").Replace(">","_mayor_")},
                        {"formatoContraRecibo", cboContraRecibo.Text},
                        {"idMetodoPago33", cboMetodoPago33.SelectedId},
                        {"formatoImpresion32", cboFormatoImpresion32.Text},
                        {"bPermitirRetenciones", chkPermiteRetenciones.IsChecked},
                        {"formatoComplementoComercioExterior", cboFormatoComercio.Text},
                        {"bReceta",chkReceta.IsChecked},
                        {"bRestarNoSurtidos",chkRestarNoSurtidos.IsChecked},
                        {"bEsParaNotaCreditoAutomatica", chkEsAutomatica.IsChecked},
                        {"bUtilizaCertificadosEmpresa", chkUtilizarEmpresa.IsChecked},
                        {"activarBascula", chkActivaBascula.IsChecked},
                        {"configBascula",txtConfigBarra.Text},
                        {"bActivarFoliajePreimpreso",chkActivar.IsChecked},
                        {"iUltimoFolioAsignadoPreimpreso",txtFolioPreimpreso.Text},
                        { "bTipoTexto", chkTipoTexto.IsChecked},
                        { "bEsParaComercio", chkSeUsaEcommerce.IsChecked},
                        { "bLimitarVenta", chkLimitarVenta.IsChecked},
                        { "dMaximoVenta", txtImporteVenta.Text == null || txtImporteVenta.Text == "" ? "0" :  txtImporteVenta.Text},
                        { "idMoneda", cboMoneda.SelectedId },
                        { "noUsarActivex", chkNoUsarActivex.IsChecked},
                        { "preguntarResguardo", chkResguardo.IsChecked}
                    };

                    // Attached before Request is called, so the handler is in place when the
                    // upload completes.
                    request.AjaxResponse += 
                        new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a)
                        {
                            // A successful reply has the form "true|<json>", and only the first
                            // segment is compared. Any other reply is parsed whole as a
                            // ServerResult.
                            if (a.Result.Split(new Char[] { '|' })[0] == "true")
                            {                                
                                // Reloads the series combo filtered by the selected company,
                                // branch and receipt type. The entity update runs in the reload
                                // callback, so the combo already holds the refreshed list when the
                                // new record is applied.
                                cboSeriedeFolios.Recargar("entidad.Empresa.Id =" + this.cboEmpresas.SelectedId + "and entidad.Sucursal.Id = " + this.cboSucursales.SelectedId + " and entidad.TipoComprobante = " + cboTipocomprobante.SelectedId, new EventHandler(delegate(Object sss, EventArgs aa)
                                {
                                    // The second pipe segment is deserialized into the saved
                                    // record returned by the server.
                                    SerieFolioDocumento result = (SerieFolioDocumento)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(SerieFolioDocumento), a.Result.Split(new Char[] { '|' })[1]);
                                    // Pmanager.Entidad is replaced before the after-save handler
                                    // runs, so that handler and later code work on the server's
                                    // copy.
                                    Pmanager.Entidad = result;
                                    Pmanager_DespuesGrabarEntidad(result, new EventArgs());
                                    // Toolbar, new-record flag, the New button and the record
                                    // count are reset, in that order, only after a successful
                                    // save.
                                    ObtenerBarraBotones().ModificarBarra(false);
                                    EsNuevoRegistro = false;
                                    Pmanager.OcultarNuevo();
                                    Pmanager.TotalRegistros();
                                }), null, "0");
                            }
                            else
                            {
                                // The whole reply is parsed as a ServerResult, and the message is
                                // shown only when success is false.
                                ServerResult result = (ServerResult)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                                if (!result.success)
                                    CajaAlerta.Mostrar(result.message, enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar);
                            }
                        });

                    // Sends the request while the page's busy indicator is shown.
                    request.Request(busy_series_folios_comprobantes_ventas);
                }
            }

            #endregion
        }

        /// <summary>
        /// Runs once the form and request manager are ready. Formats and PACs are requested first,
        /// and the entity lookup starts only inside the PAC callback, so the PAC lists are loaded
        /// before the record is fetched.
        /// </summary>
        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
            /* Una vez cargado el formulario e inicializado el request manager, 
             * se recupera a la entidad representada por la clave especificada o 
             * se crea una nueva. */
            this.ObtenerFormatosdeImpresion();
            this.ObtenerPACS(new EventHandler
            (delegate(Object ss, EventArgs aa)
            {
                // Looks up by Clave with the value 0. The callback focuses the name box and then,
                // through a one-shot timer, switches off the toolbar's modified state and its save
                // flag.
                Pmanager.ObtenerEntidad(enumTipoBusquedaEntidad.Clave, 0, "Clave", busy_series_folios_comprobantes_ventas, new EventHandler
                (delegate(Object sen, EventArgs arg)
                {
                    // Focus is requested with a delay argument, and the toolbar reset runs later
                    // through the one-shot timer, after the entity callback has finished.
                    txtNombre.Foco(400);
                    VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(800, new EventHandler
                        (delegate(Object sss, EventArgs aaa)
                        {
                            ObtenerBarraBotones().ModificarBarra(false);
                            ObtenerBarraBotones().EsGuardar = false;
                        }));
                }), 0);
            }));
        }
    }
}
