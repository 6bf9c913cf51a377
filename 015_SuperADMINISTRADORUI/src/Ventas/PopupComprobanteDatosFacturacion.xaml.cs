/*
 * Edits a billing address entity inside a popup. The constructor keeps a clone of the entity,
 * wires the control events and can lock every field. On load it fetches the countries, then the
 * states for the entity's country, and binds the entity as DataContext. The country and state
 * combos write their names back into the entity by reflection, and the postal code box can ask the
 * server to fill in state, municipality and city. Accepting validates according to TipoDireccion
 * and then runs FuncionAceptar; closing without accepting swaps the clone back in and also runs
 * FuncionAceptar, so Aceptar_Click subscribers get the address that should stand.
 */
#region

using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using VelleLio.Base.Security;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;

#endregion

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class PopupComprobanteDatosFacturacion
    {
        /// <summary>
        /// Set to true by the accept button before validation. The Closed handler reads it to
        /// decide whether to restore the clone, and FuncionAceptar reads it to decide whether to
        /// mark the button bar.
        /// </summary>
        private bool _esAceptar;
        /// <summary>
        /// Together with a positive _comprobanteId, enables the server call that saves the address
        /// on the voucher whenever FuncionAceptar runs.
        /// </summary>
        private readonly bool _puedeModificarDireccionGuardar;
        private readonly long _comprobanteId;
        public TipoDireccion TipoDireccion { get; set; } = TipoDireccion.Direccion;
        /// <summary>
        /// Snapshot taken in the constructor before any binding; it is used both for change
        /// detection and as the value restored when the popup is closed without accepting.
        /// </summary>
        private readonly object _direccionOriginal;
        private readonly BarraBotones _barraBotones;
        /// <summary>
        /// The entity bound to the form. Its properties Pais, Estado, PaisNombre and EstadoNombre
        /// are read and written by name through reflection, so the object passed in must expose
        /// them.
        /// </summary>
        private object _entidadDireccion;
        public bool EsAceptar { get { return _esAceptar; } set { _esAceptar = value; } }

        public PopupComprobanteDatosFacturacion(object entidadDireccion, string titulo, BarraBotones barraBotones = null, bool permiteEditar = false, string rfcOriginal = "", bool puedeModificarDireccionGuardar = false, long comprobanteId = 0 )
        {
            this.InitializeComponent();

            _comprobanteId = comprobanteId;
            _puedeModificarDireccionGuardar = puedeModificarDireccionGuardar;

            // Se registran los eventos de la página
            Loaded += this.ctrlDireccion_Loaded;
            KeyDown += this.ctrlDireccion_KeyDown;
            // The same empty handler serves both ordinary key presses and the control's shortcut
            // event.
            Tecla_Rapida += this.ctrlDireccion_KeyDown;
            Closed += this.ctrlDireccion_Closed;
            cboPaises.CambioSelccion += this.cboPaises_CambioSelccion;
            cboEstados.ElementoSeleccionado += this.cboEstados_ElementoSeleccionado;
            txtCiudad.LostFocus += this.txtCiudad_LostFocus;
            btnAceptar.Boton_Click += this.btnAceptar_Boton_Click;
            btnCancelar.Boton_Click += this.boton_Cancelar_click;

            // Cloned before the DataContext is set in Loaded, so the binding edits only
            // _entidadDireccion and the copy keeps the values the caller passed in.
            _direccionOriginal = Tools.Clonar(entidadDireccion);
            _barraBotones = barraBotones;
            txtCP.CajaTexto_KeyDown += this.txtCP_CajaTexto_KeyDown;
            _entidadDireccion = entidadDireccion;

            // Si la accion es ver o borrar, y el comprobante tiene un rfc MANO no es editable.
            if (!string.IsNullOrEmpty(rfcOriginal))
            {
                // Locking applies only when an RFC was supplied, editing is not allowed, and the
                // RFC differs from the one literal excluded here; an empty rfcOriginal leaves
                // every field editable.
                if (!permiteEditar && rfcOriginal != "XAXX010101000")
                {
                    // The chained assignment sets every text box to read-only and, in the same
                    // expression, assigns true to the accept button's IsEnabled.
                    txtNombre.EsSoloLectura = txtRfc.EsSoloLectura = txtCP.EsSoloLectura = txtCalle.EsSoloLectura = txtColonia.EsSoloLectura
                        = txtCiudad.EsSoloLectura = txtMunicipio.EsSoloLectura = txtReferencia.EsSoloLectura = txtTelefonos.EsSoloLectura
                        = txtInternet.EsSoloLectura = txtNoExt.EsSoloLectura = txtNoInt.EsSoloLectura = btnAceptar.IsEnabled = true;
                    // The combos are disabled rather than set read-only.
                    cboEstados.IsEnabled = cboPaises.IsEnabled = false;
                }
            }

            Titulo = titulo;
        }

        private void cboEstados_ElementoSeleccionado(object sender, EventArgs e)
        {
            if (cboEstados.SelectedItem != null)
            {
                // Only a ConsultaGenerica item supplies a name; any other selected type, or no
                // selection at all, sets EstadoNombre to an empty string.
                if (cboEstados.SelectedItem.GetType().Equals(typeof(ConsultaGenerica)))
                {
                    Tools.SetearValorPropiedad("EstadoNombre", _entidadDireccion, Tools.ObtenerValorPropiedad("Nombre", cboEstados.SelectedItem,false).ToString());
                }
                else
                {
                    Tools.SetearValorPropiedad("EstadoNombre", _entidadDireccion, "");
                }
            }
            else
            {
                Tools.SetearValorPropiedad("EstadoNombre", _entidadDireccion, "");
            }
        }

        private void txtCiudad_LostFocus(object sender, RoutedEventArgs e)
        {
          // For countries other than Mexico, matched in lower case with or without the accent, the
          // city is copied into the municipality box when the city box loses focus. For Mexico the
          // municipality is left to the user or to the postal code lookup.
          if (cboPaises.SelectedItem!=null)
	        {
                string Pais = ((ConsultaGenerica)cboPaises.SelectedItem).Nombre;
                if( !(Pais.ToLower().Equals("mexico") || (Pais.ToLower().Equals("méxico")))){
                    txtMunicipio.Text = txtCiudad.Text;
                }        
	        }
        }

        private void cboPaises_CambioSelccion(object sender, SelectionChangedEventArgs e)
        {
            if (cboPaises.SelectedItem != null)
            {
                // Same rule as the state combo: the country name is copied into PaisNombre only
                // for a ConsultaGenerica item.
                if (cboPaises.SelectedItem.GetType().Equals(typeof(ConsultaGenerica)))
                {
                    Tools.SetearValorPropiedad("PaisNombre", _entidadDireccion, Tools.ObtenerValorPropiedad("Nombre", cboPaises.SelectedItem, false).ToString());
                }
                else
                {
                    Tools.SetearValorPropiedad("PaisNombre", _entidadDireccion, "");
                }

                string Pais = ((ConsultaGenerica)cboPaises.SelectedItem).Nombre;
                // The selected country reshapes the postal code box: Mexico gets a 5-character
                // integer field 131 wide, and any other country gets a 10-character alphanumeric
                // field 160 wide.
                if (Pais.ToLower().Equals("mexico") || (Pais.ToLower().Equals("méxico")))
                {
                    txtCP.Longitud = 5;
                    txtCP.Width = 131;
                    txtCP.TipoDato = enumTipoDato.Entero;
                    // Switching to Mexico trims an existing longer code, e.g. "1234567" becomes
                    // "12345", so the text fits the new length.
                    if (txtCP.Text.Length > 5)
                    {
                        txtCP.Text = txtCP.Text.Substring(0, 5);
                    }
                }
                else
                {
                    txtCP.Longitud = 10;
                    txtCP.Width = 160;
                    txtCP.TipoDato = enumTipoDato.Alfanumerico;
                }
            }
            else
            {
                Tools.SetearValorPropiedad("PaisNombre", _entidadDireccion, "");
            }
        }

        /// <summary>
        /// Controlador del evento cerrando ventana
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ctrlDireccion_Closed(object sender, EventArgs e)
        {
            // On cancel or window close, the edited entity is discarded by swapping in the clone.
            // FuncionAceptar still runs, so listeners and the optional server save receive the
            // original address; with _esAceptar false the button bar is not touched.
            if (!_esAceptar)
            {
                _entidadDireccion = _direccionOriginal;
                FuncionAceptar();
            }
        }


        /// <summary>
        /// Controlador de la aceleracion de teclado ventana
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ctrlDireccion_KeyDown(object sender, KeyEventArgs e)
        {

        }

        /// <summary>
        /// Propiedad
        /// </summary>
        public object EntidadDireccion
        {
            get { return _entidadDireccion; }
            set { _entidadDireccion = value; }
        }

        /// <summary>
        /// Controlador del evento cargue de la ventana
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ctrlDireccion_Loaded(object sender, RoutedEventArgs e)
        {
            
            CargarPaises();
            // DataContext is set after CargarPaises has started its request; combo selections are
            // applied later, inside the response callbacks.
            LayoutRoot_Fuente.DataContext = _entidadDireccion;
            // After 800 ms, once the binding has filled the box, a postal code of "0" or "00000"
            // is cleared so a zero stored in the entity shows as empty. Focus then moves to the
            // accept button.
            Tools.TimerUnaSolaVez(800, (s, a) =>
            {
                if (!string.IsNullOrEmpty(txtCP.Text))
                {
                    if (txtCP.Text.Equals("0") || txtCP.Text.Equals("00000"))
                    {
                        txtCP.Text = string.Empty;
                    }
                }
                btnAceptar.Focus();
            });
        }

        /// <summary>
        /// Evento Aceptar
        /// </summary>
        public event EventHandler Aceptar_Click;

        /// <summary>
        /// Delegado para el click del botón de aceptar
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            // The flag is raised before validation, so it stays true even when EsDireccionValida
            // fails and the popup remains open.
            _esAceptar = true;
            if (EsDireccionValida())
            {
                FuncionAceptar();
            }
        }

        private void FuncionAceptar()
        {
            // The bar is marked as modified only when the entity differs from the snapshot, a bar
            // was passed in, and the call comes from accepting.
            if (!Tools.CompararObjetos(_entidadDireccion.GetType(), _direccionOriginal, _entidadDireccion) && _barraBotones != null && _esAceptar)
            {
                _barraBotones.ModificarBarra(true);
            }
            // The save request runs only for an existing voucher (id above 0) and only when the
            // caller allowed it.
            if (_puedeModificarDireccionGuardar && _comprobanteId > 0)
            {
                ActualizarDireccionFacturaPublico();
            }
            // Subscribers receive the entity as sender, so they read the final address from there
            // rather than from the popup.
            if (Aceptar_Click != null)
                Aceptar_Click(_entidadDireccion, new EventArgs());
            // Setting DialogResult gives a positive result on both the accept path and the close
            // path.
            DialogResult = true;
        }
        /// <summary>
        /// Posts the voucher id along with the entity serialized to JSON and then Base64-encoded.
        /// The response handler does nothing, so the dialog does not wait for the result.
        /// </summary>
        public void ActualizarDireccionFacturaPublico()
        {
            new AjaxRequest
            {
                Uri = "Ventas/ActualizarDireccionFacturaPublico",
                Params = new System.Collections.Generic.Dictionary<string, object>
                    {
                        {"idComprobante", _comprobanteId},
                        {"direccion", EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(_entidadDireccion))}
                    },
                AjaxResponse = (se, ar) => { }
            }.Request();
        }

        /// <summary>
        /// Valida que la direccion este ingresada
        /// </summary>
        /// <returns></returns>
        public bool EsDireccionValida()
        {
            // Direccion and DireccionEpedicion require only the country. DireccionFiscal also
            // requires postal code, street, municipality, state, name and RFC, checked in that
            // order and stopping at the first failure. Any other TipoDireccion value passes.
            switch (TipoDireccion)
            {
                case TipoDireccion.Direccion:
                case TipoDireccion.DireccionEpedicion:
                    if (!cboPaises.ValidarObligatorio()) return false;
                    break;
                case TipoDireccion.DireccionFiscal:
                    if (!cboPaises.ValidarObligatorio()) return false;
                    if (!txtCP.ValidarObligatorio()) return false;
                    if (!txtCalle.ValidarObligatorio()) return false;
                    if (!txtMunicipio.ValidarObligatorio()) return false;
                    if (!cboEstados.ValidarObligatorio()) return false;
                    if (!txtNombre.ValidarObligatorio()) return false;
                    if (!txtRfc.ValidarObligatorio()) return false;
                    break;
            }
            return true;
        }

        /// <summary>
        /// Carga los estados de un Pais
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboPaises_ElementoSeleccionado(object sender, EventArgs e)
        {
            // Reloads the state list for the newly selected country id.
            CargarEstadosPorPais(cboPaises.SelectedId);
        }

        #region Codigos Postales

        /// <summary>
        /// Controlador de teclas al caja de texto CP
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtCP_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter) //aceptar
            {
                // The text box passes itself as sender, and its ToString is used as the typed
                // code. The lookup is skipped when that text is empty or "0", or when no country
                // id is selected (0).
                if (sender.ToString() != "0" && cboPaises.SelectedId != 0 && !string.IsNullOrEmpty(sender.ToString()))
                   BuscarCodigoPostal(sender.ToString(), cboPaises.SelectedId);
            }
        }

        /// <summary>
        ///     Buscar un codigo postal y te regresa la informacion del CP
        /// </summary>
        /// <param name="CP">El Codigo Postal</param>
        /// <param name="Pais"></param>
        private void BuscarCodigoPostal(string CP, int Pais)
        {
            // The lookup sends at most five characters, e.g. "1234567" is sent as "12345".
            if (CP.Length > 5)
                CP = CP.Substring(0, 5);

            var ajax = new AjaxRequest
                {
                    Uri = "Control/ObtenerInfoEMCCP2",
                    Params = new System.Collections.Generic.Dictionary<string, object>()
                };
            ajax.Params.Add("codigoPostal", CP);
            ajax.Params.Add("pais", Pais);
            ajax.AjaxResponse += (s, a) =>
                {
                    // A successful reply is a pipe-separated string. Field 0 is parsed as the
                    // state id and selected in the state combo, field 2 goes to municipality and
                    // field 3 goes to city; field 1 is not used. An empty reply leaves the form
                    // unchanged.
                    if (a.Error == null && a.Result != "")
                    {
                        var idCp = a.Result.Split('|');
                        cboEstados.SelectedId = Convert.ToInt32(idCp[0]);
                        txtMunicipio.Text = idCp[2];
                        txtCiudad.Text = idCp[3];
                    }
                };
            ajax.Request();
        }

        #endregion
        #region Botones
        private void cboPaises_Hipervinculo_onClick(object sender, EventArgs e)
        {

        }

        private void cboEstados_Hipervinculo_onClick(object sender, EventArgs e)
        {

        }
        #endregion
        /// <summary>
        /// Metodo para enfocar el nombre al presionar Escape en el boton Aceptar
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAceptar_Boton_KeyDown(object sender, EventArgs e)
        {
            // The key is read by casting sender to KeyEventArgs. On Escape, the button's own
            // navigation is cancelled and focus moves to the name box through Foco(100).
            if (((KeyEventArgs)sender).Key.Equals(Key.Escape))
            {
                btnAceptar.CancelarNavegacion = true;
                txtNombre.Foco(100);
            }
        }



        #region Ajax para cargar combos
        /// <summary>
        /// Carga los paises
        /// </summary>
        public void CargarPaises(EventHandler callback = null)
        {
            // Countries load first, and the state request is chained from this response so it
            // knows which country id to use.
            new AjaxRequest
                {
                    Uri = "Control/ComboTextPaises2",
                    AjaxResponse = (s, a) =>
                        {
                            if (a.Error == null)
                            {
                                var paises = (ListaConsultaGenerica)JsonManager.ConvertJsonToObject(typeof(ListaConsultaGenerica), a.Result);
                                cboPaises.ItemsSource = paises;
                                int? pais = null;
                                if (_entidadDireccion != null)
                                {
                                    // The entity's Pais property is read as a nullable int; a null
                                    // entity or a null value falls to the else branch, which picks
                                    // the first country.
                                    pais = (int?)_entidadDireccion.GetType().GetProperty("Pais").GetValue(_entidadDireccion, null);
                                }
                                if (pais != null)
                                {
                                    // The loop does not stop at the first match. It selects the
                                    // country only if the id is in the list, yet states are
                                    // requested for the entity's id either way.
                                    foreach (ConsultaGenerica p in paises)
                                    {
                                        if (p.Id == pais)
                                        {
                                            cboPaises.SelectedId = pais.Value;
                                        }
                                    }
                                    CargarEstadosPorPais(pais.Value, callback);
                                }
                                else
                                {
                                    cboPaises.SeleccionarPrimerItem();
                                    // Without a stored country, the first country and then its
                                    // first state are selected. The caller's callback runs only
                                    // after both lists have loaded.
                                    CargarEstadosPorPais(cboPaises.SelectedId, (ss, aa) =>
                                    {
                                        cboEstados.SeleccionarPrimerItem();
                                        if (callback != null)
                                        {                                          
                                            callback(this, new EventArgs());
                                        }
                                    });
                                    
                                }                                                                          
                            }
                        }
                }.Request();
        }


        /// <summary>
        /// Carga los estados de un Pais
        /// </summary>
        /// <param name="Pais"></param>
        public void CargarEstadosPorPais(int Pais, EventHandler callback = null)
        {
            new AjaxRequest
                {
                    Uri = "Control/ComboTextEstadosSL",
                    Params = new System.Collections.Generic.Dictionary<string, object> {{"pais", Pais}},
                    AjaxResponse = (s, a) =>
                        {
                            if (a.Error == null)
                            {
                                var estados = (ListaConsultaGenerica)JsonManager.ConvertJsonToObject(typeof(ListaConsultaGenerica), a.Result);
                                cboEstados.ItemsSource = estados;

                                // After the list is bound, the entity's stored Estado id is
                                // reselected if it appears in the list.
                                int? estado = (int?)_entidadDireccion.GetType().GetProperty("Estado").GetValue(_entidadDireccion, null);
                                if (estado != null)
                                {
                                    foreach (ConsultaGenerica p in estados)
                                    {
                                        if (p.Id == estado)
                                        {
                                            cboEstados.SelectedId = estado.Value;
                                        }
                                    }
                                }
                                // The callback runs only after a successful load; on an error
                                // neither the list nor the callback is touched.
                                if (callback != null)
                                {
                                    callback(this, new EventArgs());
                                }
                            }
                        }
                }.Request();
        }
        #endregion

        #region Botones
        private void boton_Cancelar_click(object sender, EventArgs e)
        {
            // Close raises the Closed handler, which restores the snapshot unless accept was
            // pressed earlier.
            Close();
        }

        private void boton1_Boton_KeyDown(object sender, EventArgs e)
        {
            // Escape on the cancel button cancels its navigation and sends focus back to the
            // country combo through Foco(1).
            if (((KeyEventArgs)sender).Key.Equals(Key.Escape))
            {
                btnCancelar.CancelarNavegacion = true;
                cboPaises.Foco(1);
            }
        }
        #endregion
    }
}
