/*
 * Handles part of the page that sets up series and folios for sales documents: editing the Pagare
 * text through a popup, asking the server about company certificates and PAC credentials, filling
 * PAC test credentials from combo data, and enabling controls that depend on other selections. The
 * page's shared state holds it together. The bound data context is read and written as dynamic,
 * Pmanager.Entidad is a SerieFolioDocumento, and the _validando flag with the busy indicator keeps
 * a second PAC check from starting while one is pending. ValidandoDatos is the local check on
 * certificate date ranges and reports its result as a bool.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Administracion;
using SuperADMINISTRADOR.UI.Core;
using System.Windows.Input;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Controls.Tablas;
using VelleLio.Silverlight.Controls;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class SeriesFoliosComprobantes : PaginaBase
    {
        /// <summary>
        /// Opens a popup seeded with the current Pagare value from the data context. The popup's
        /// Show returns at once, so the value is only written back later, in the Aceptar_Click
        /// handler.
        /// </summary>
        private void LabelEditarPagare_Hipervinculo_onClick(object sender, EventArgs e)
        {
            PopupSeriesFoliosComprobantesPagare popupSeriesFoliosComprobantesPagare = new PopupSeriesFoliosComprobantesPagare(((dynamic)LayoutRoot_Fuente.DataContext).Pagare);

            // The popup hands over the accepted text as the sender argument. A null sender leaves
            // the data context and the button bar unchanged.
            popupSeriesFoliosComprobantesPagare.Aceptar_Click += delegate(object s, EventArgs a)
            {
                if (s != null)
                {
                    ((dynamic)LayoutRoot_Fuente.DataContext).Pagare = s.ToString();
                    // After storing the text, ModificarBarra(true) is called on the host page's
                    // button bar. This step is skipped when PaginaBase is null.
                    if (PaginaBase != null)
                    {
                        BarraBotones barraBotones = PaginaBase.ObtenerBarraBotones();
                        barraBotones.ModificarBarra(true);
                    }
                }
            };
            popupSeriesFoliosComprobantesPagare.Show();
        }

        /// <summary>
        /// Asks the server about the certificates of the company chosen in cboEmpresas. The
        /// callback gets the server's boolean success boxed as its sender argument, so callers must
        /// read the result from sender and not from the EventArgs.
        /// </summary>
        private void ValidarCertificadosEmpresa(EventHandler cb)
        {
            AjaxRequest request = new AjaxRequest
            {
                Uri = "Config/VerificaCertificadosEmpresa",
                Params = new Dictionary<string, object>
                {
                        { "idEmpresa", cboEmpresas.SelectedId }
                    },

                AjaxResponse = delegate (object s, System.Net.UploadStringCompletedEventArgs a)
                {
                    // The response body is parsed as ServerResult JSON. Only its success flag is
                    // forwarded, and any message it carries is dropped.
                    ServerResult respuesta = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    cb(respuesta.success, new EventArgs());
                }
            };
            request.Request();
        }

        /// <summary>
        /// A pac value of 1 reads cboPAC and the first user and password boxes, and any other value
        /// reads the second set. Fields are checked in the order PAC, user, password, so only the
        /// first missing one is reported before the method returns without a request.
        /// </summary>
        private void ValidarDatosPAC(int pac)
        {
            // Returns silently while an earlier validation is pending. The flag is set just before
            // the request is sent and cleared in its response handler.
            if (_validando)
                return;
            
            string usuario = "";
            string contrasena = "";
            int pacSeleccionado = 0;
            if (pac == 1) {
                pacSeleccionado = cboPAC.SelectedId;
                usuario = txtUsuarioPAC.Text;
                contrasena = txtContraseñaPAC.Text;
            } else {
                pacSeleccionado = cboPAC2.SelectedId;
                usuario = txtUsuarioPAC2.Text;
                contrasena = txtContraseñaPAC2.Text;
            }

            // A SelectedId of 0 means no PAC is chosen in the combo.
            if (pacSeleccionado == 0) {
                CajaAlerta.Mostrar("Debe de indicar el PAC.");
                return;
            }
            if (string.IsNullOrEmpty(usuario)) {
                CajaAlerta.Mostrar("Debe de indicar usuario.");
                return;
            }
            if (string.IsNullOrEmpty(contrasena)) {
                CajaAlerta.Mostrar("Debe de indicar la contraseña.");
                return;
            }

            // The busy indicator and the flag are raised together and are cleared together in the
            // response handler below.
            busy_series_folios_comprobantes_ventas.IsBusy = true;
            _validando = true;
            AjaxRequest request = new AjaxRequest
            {
                Uri = "Ventas/ValidarDatosPAC",
                Params = new Dictionary<string, object>
                {
                        { "pac", pacSeleccionado },
                        { "usuario", usuario },
                        { "contrasena", contrasena },
                        { "idEmpresa", cboEmpresas.SelectedId },
                    },

                AjaxResponse = delegate (object s, System.Net.UploadStringCompletedEventArgs a)
                {
                    // Both are cleared before the response is parsed, so the page is unlocked
                    // whatever the server answers.
                    busy_series_folios_comprobantes_ventas.IsBusy = false;
                    _validando = false;
                    ServerResult respuesta = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    // Success shows a confirmation alert, and otherwise the server's own message
                    // is shown.
                    if (respuesta.success)
                        CajaAlerta.Mostrar("Datos Correctos.", enumTipoAlerta.Correcto);
                    else
                        CajaAlerta.Mostrar(respuesta.message);
                }
            };
            request.Request();

        }

        private void chkUsarDatosPruebaPAC2_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Id 0 means no second print format is chosen. The checkbox is then unchecked as well as
        /// disabled, so it cannot stay checked without a second format.
        /// </summary>
        private void cboSegundoFormatoImpresion_ElementoSeleccionado(object sender, EventArgs e)
        {
            if (cboSegundoFormatoImpresion.SelectedId == 0)
            {
                chkSeleccionarFormato.IsChecked = false;
                chkSeleccionarFormato.IsEnabled = false;
            }
            else
            {
                chkSeleccionarFormato.IsEnabled = true;
            }
        }


        /// <summary>
        /// Only Enter acts. A key other than empty or "0" is looked up through
        /// VerificaClienteExiste, while empty or "0" clears both the key box and the shown client
        /// name.
        /// </summary>
        private void txtClaveClienteparaTicket_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                if (!string.IsNullOrEmpty(txtClaveClienteparaTicket.Valor) && txtClaveClienteparaTicket.Valor != "0")
                {

                    VerificaClienteExiste(txtClaveClienteparaTicket.Valor);
                    
                }
                else
                {
                    txtClaveClienteparaTicket.Text = "";
                    lblNombreCliente.Text = "";
                }
            }
        }

        private void chkUsarDatosPruebaPAC_Click(object sender, EventArgs e)
        {

        }
       
        /// <summary>
        /// numero 1 works on cboPAC, chkUsarDatosPruebaPAC and the first text boxes, and any other
        /// value works on the second set with the same rules.
        /// </summary>
        private void AplicarDatosPruebaPAC(int numero = 1)
        {
            if(numero == 1){
                // When checked, the combo's item count picks the path. With several items, the
                // user's current choice is used, and the checkbox is unchecked if nothing is
                // chosen. With exactly one item, that item is selected. With no items, nothing
                // changes.
                if (chkUsarDatosPruebaPAC.IsChecked) {
                    if(cboPAC.Count > 1) {
                        if(cboPAC.SelectedId != 0) {
                            ConsultaGenerica pacSeleccionado = (ConsultaGenerica)cboPAC.SelectedItem;
                            string usuario = string.Empty, contrasena = string.Empty;
                            // Extra holds user and password separated by '|'. For example
                            // "abc|123" gives user "abc" and password "123". An empty Extra leaves
                            // both boxes blank but still locks them.
                            if(!string.IsNullOrEmpty(pacSeleccionado.Extra)) {
                                usuario = (pacSeleccionado.Extra).Split('|')[0];
                                contrasena = (pacSeleccionado.Extra).Split('|')[1];
                            }
                            txtUsuarioPAC.Text = usuario;
                            txtContraseñaPAC.Text = contrasena;
                            txtUsuarioPAC.IsEnabled = false;
                            txtContraseñaPAC.IsEnabled = false;
                        } else {
                            chkUsarDatosPruebaPAC.IsChecked = false;
                        }
                    }
                    else if(cboPAC.Count == 1) {
                        cboPAC.SeleccionarPrimerItem();
                        ConsultaGenerica pacSeleccionado = (ConsultaGenerica)cboPAC.SelectedItem;
                        string usuario = string.Empty, contrasena = string.Empty;
                        if(!string.IsNullOrEmpty(pacSeleccionado.Extra)) {
                            usuario = (pacSeleccionado.Extra).Split('|')[0];
                            contrasena = (pacSeleccionado.Extra).Split('|')[1];
                        }
                        txtUsuarioPAC.Text = usuario;
                        txtContraseñaPAC.Text = contrasena;
                        txtUsuarioPAC.IsEnabled = false;
                        txtContraseñaPAC.IsEnabled = false;
                        cboPAC.IsEnabled = false;
                    }
                }
                else
                {
                    // Unchecking clears and unlocks the credentials and the combo. The sole item
                    // is reselected when there is only one, so the combo is never left empty.
                    txtUsuarioPAC.Text = "";
                    txtContraseñaPAC.Text = "";
                    txtUsuarioPAC.IsEnabled = true;
                    txtContraseñaPAC.IsEnabled = true;
                    cboPAC.IsEnabled = true;
                    if (cboPAC.Count == 1)
                    {
                        cboPAC.SeleccionarPrimerItem();
                    }
                }
            } else {
                if(chkUsarDatosPruebaPAC2.IsChecked) {
                    if(cboPAC2.Count > 1) {
                        if(cboPAC2.SelectedId != 0) {
                            ConsultaGenerica pacSeleccionado = (ConsultaGenerica)cboPAC2.SelectedItem;
                            string usuario = string.Empty, contrasena = string.Empty;
                            if(!string.IsNullOrEmpty(pacSeleccionado.Extra)) {
                                usuario = (pacSeleccionado.Extra).Split('|')[0];
                                contrasena = (pacSeleccionado.Extra).Split('|')[1];
                            }
                            txtUsuarioPAC2.Text = usuario;
                            txtContraseñaPAC2.Text = contrasena;
                            txtUsuarioPAC2.IsEnabled = false;
                            txtContraseñaPAC2.IsEnabled = false;
                        } else {
                            chkUsarDatosPruebaPAC2.IsChecked = false;
                        }
                    } else if(cboPAC2.Count == 1) {
                        cboPAC2.SeleccionarPrimerItem();
                        ConsultaGenerica pacSeleccionado = (ConsultaGenerica)cboPAC2.SelectedItem;
                        string usuario = string.Empty, contrasena = string.Empty;
                        if(!string.IsNullOrEmpty(pacSeleccionado.Extra)) {
                            usuario = (pacSeleccionado.Extra).Split('|')[0];
                            contrasena = (pacSeleccionado.Extra).Split('|')[1];
                        }
                        txtUsuarioPAC2.Text = usuario;
                        txtContraseñaPAC2.Text = contrasena;
                        txtUsuarioPAC2.IsEnabled = false;
                        txtContraseñaPAC2.IsEnabled = false;
                        cboPAC2.IsEnabled = false;
                    }
                }
                else
                {
                    txtUsuarioPAC2.Text = "";
                    txtContraseñaPAC2.Text = "";
                    txtUsuarioPAC2.IsEnabled = true;
                    txtContraseñaPAC2.IsEnabled = true;
                    cboPAC2.IsEnabled = true;
                    if (cboPAC2.Count == 1)
                    {
                        cboPAC2.SeleccionarPrimerItem();
                    }
                }
            }
        }

        /// <summary>
        /// Sets the checkbox's ControlSiguiente to txtNombreImpresora when checked and to
        /// txtNumeroAutorizacion otherwise.
        /// </summary>
        private void chkImprimirPredeterminada_Click(object sender, EventArgs e)
        {
            if (chkImprimirPredeterminada.IsChecked)
            {
                chkImprimirPredeterminada.ControlSiguiente = txtNombreImpresora;
            }
            else
            {
                chkImprimirPredeterminada.ControlSiguiente = txtNumeroAutorizacion;
            }
        }

        private void Pmanager_ResultadoDeshacer(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Enables the no-update checkbox only for schemes whose Clave parses to 10 or 50, and
        /// loads its checked state from the SerieFolioDocumento in Pmanager. Any other scheme
        /// leaves it disabled and unchecked. A null selection changes nothing, and int.Parse throws
        /// if Clave is not numeric.
        /// </summary>
        private void HabilitarCheckPermitirActualizacion()
        {
            if (cboEsquema.SelectedItem != null)
            {
                Type t = cboEsquema.SelectedItem.GetType();
                // A selected item whose runtime type is exactly object is skipped before the cast
                // to ConsultaGenerica.
                if (!t.Equals(typeof(object)))
                {
                    ConsultaGenerica item = (ConsultaGenerica)cboEsquema.SelectedItem;
                    int clave = int.Parse(item.Clave);
                    // Starts disabled and is re-enabled only in the matching branch below.
                    chkNoPermiteActualizacion.IsEnabled = false;

                    if (clave == 10 || clave == 50)
                    {
                        chkNoPermiteActualizacion.IsEnabled = true;
                        chkNoPermiteActualizacion.IsChecked = ((SerieFolioDocumento)Pmanager.Entidad).NoPermiteActualizacion;
                    }
                    else
                    {
                        chkNoPermiteActualizacion.IsEnabled = chkNoPermiteActualizacion.IsChecked = false;
                    }
                }
            }
        }

        /// <summary>
        /// Checks the CA date pair first, then the CS pair. The first pair whose Desde date is
        /// later than its Hasta date selects the certificates tab, shows an alert whose Aceptar
        /// focuses that Desde field, and returns false. Equal dates pass, and true is returned when
        /// both pairs are in order.
        /// </summary>
        private bool ValidandoDatos()
        {
            bool result = true;

            if (cFVigenteDesdeCA.Fecha > cFVigenteHastaCA.Fecha)
            {
                tabCertificados.IsSelected = true;
                CajaAlerta.Mostrar("Las Fechas de vigencia: Desde y Hasta Incorrectas.", enumTipoAlerta.Incorrecto, enumTipoSecuenciaBotones.Aceptar, (s, a) => { cFVigenteDesdeCA.Foco(); });
                return result = false;
            }

            if (cFVigenteDesdeCS.Fecha > cFVigenteHastaCS.Fecha)
            {
                tabCertificados.IsSelected = true;
                CajaAlerta.Mostrar("Las Fechas de vigencia: Desde y Hasta Incorrectas.", enumTipoAlerta.Incorrecto, enumTipoSecuenciaBotones.Aceptar, (s, a) => { cFVigenteDesdeCS.Foco(); });
                return result = false;
            }

            return result;
        }
    }
}
