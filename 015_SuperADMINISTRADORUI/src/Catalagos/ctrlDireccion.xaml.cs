/*
 * Shows a popup dialog for editing an address entity, with country and state combos filled by
 * server requests and a postal-code lookup that fills in state, municipality and city. The entity
 * is bound as the form's data context, and a clone taken at construction is used to restore it if
 * the dialog closes without acceptance. Loading runs in a chain: countries load, the entity's
 * country is selected, then that country's states load and an optional callback runs. Acceptance
 * and any other close both go through FuncionAceptar, which copies the combo selections onto the
 * entity, raises Aceptar_Click with it and sets DialogResult to true.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using C= SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Catalagos
{
    public partial class ctrlDireccion : Popup
    {
        /// <summary>
        /// Set to true as soon as Accept is pressed, before validation; ctrlDireccion_Closed uses
        /// it to tell an accepted close from any other close.
        /// </summary>
        private bool _esAceptar = false;
        /// <summary>
        /// Clone of the entity taken in the constructor, used to restore it on a non-accepted close
        /// and to detect changes; it stays null when the constructor gets a null entity.
        /// </summary>
        private object _direccionOriginal;
        private BarraBotones _barraBotones;
        private object _entidadDireccion;
        private string nombreEmpresa="";
        public string NombreEmpresa 
        {
            get { return nombreEmpresa; }
            set { nombreEmpresa = value; }
        }

        private TipoDireccion _tipoDireccion = TipoDireccion.Direccion;


        public TipoDireccion TipoDireccion
        {
            get { return _tipoDireccion; }
            set { _tipoDireccion = value; }
        }

        public ctrlDireccion(object entidadDireccion, string titulo, BarraBotones barraBotones = null)
        {
            InitializeComponent();
            Loaded += new RoutedEventHandler(ctrlDireccion_Loaded);
            Closed += new EventHandler(ctrlDireccion_Closed);
            // The combo events are wired here, but cboPaises_ElementoSeleccionado, the hyperlink
            // handlers and the button KeyDown handlers are not attached in this constructor.
            cboPaises.CambioSelccion += new System.Windows.Controls.SelectionChangedEventHandler(cboPaises_CambioSelccion);
            cboEstados.CambioSelccion += new SelectionChangedEventHandler(cboEstados_CambioSelccion);
            txtCiudad.LostFocus += new RoutedEventHandler(txtCiudad_LostFocus);
            btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);
            btnCancelar.Boton_Click += new EventHandler(boton_Cancelar_click);
            if (entidadDireccion != null)
            {
                // The clone is taken before the form is bound to the entity, so it keeps the
                // values as they were on entry.
                _direccionOriginal = Tools.Clonar(entidadDireccion);
            }
            _barraBotones = barraBotones;
            txtCP.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtCP_CajaTexto_KeyDown);
           
            _entidadDireccion = entidadDireccion;

            this.Titulo = titulo;
        }

        void txtCiudad_LostFocus(object sender, RoutedEventArgs e)
        {
            // Outside Mexico the municipality is filled from the city; the country name is
            // compared in lower case, with and without the accent.
            if (cboPaises.SelectedItem != null)
            {
                var p = (VelleLio.Silverlight.Controls.Core.ConsultaGenerica)cboPaises.SelectedItem;
                string pais=p.Nombre;
                if (pais.ToLower() != "mexico" && pais.ToLower() != "méxico")
                {
                    txtMunicipio.Text = txtCiudad.Text;
                }
            }
        }

        /// <summary>
        /// Keeps the entity's EstadoNombre in sync with the state combo, and clears it when nothing
        /// is selected or the item is not a ConsultaGenerica.
        /// </summary>
        void cboEstados_CambioSelccion(object sender, SelectionChangedEventArgs e)
        {
            if (cboEstados.SelectedItem != null)
            {
                if (cboEstados.SelectedItem.GetType().Equals(typeof(ConsultaGenerica)))
                {
                    Tools.SetearValorPropiedad("EstadoNombre", _entidadDireccion, Tools.ObtenerValorPropiedad("Nombre", cboEstados.SelectedItem).ToString());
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

        void cboPaises_CambioSelccion(object sender, SelectionChangedEventArgs e)
        {
            AsignarCampoCP();
        }

        /// <summary>
        /// Updates PaisNombre, reshapes the postal-code box and reloads the states for the newly
        /// selected country, including when the selection is cleared.
        /// </summary>
        private void cboPaises_ElementoSeleccionado(object sender, System.EventArgs e)
        {
            if (cboPaises.SelectedItem != null)
            {
                if (cboPaises.SelectedItem.GetType().Equals(typeof(ConsultaGenerica)))
                {
                    Tools.SetearValorPropiedad("PaisNombre", _entidadDireccion, Tools.ObtenerValorPropiedad("Nombre", cboPaises.SelectedItem).ToString());
                }
                else
                {
                    Tools.SetearValorPropiedad("PaisNombre", _entidadDireccion, "");
                }
                AsignarCampoCP();
            }
            else
            {
                Tools.SetearValorPropiedad("PaisNombre", _entidadDireccion, "");
            }
            CargarEstadosPorPais(cboPaises.SelectedId);
        }
        /// <summary>
        /// Mexico gets a 5-digit numeric postal code, and longer text is cut, so "123456" becomes
        /// "12345"; any other country allows 10 digits in a wider box. This casts SelectedItem
        /// directly, so a country must already be selected.
        /// </summary>
        private void AsignarCampoCP()
        {
            string pais = ((ConsultaGenerica)cboPaises.SelectedItem).Nombre;
            if (pais.ToLower() == "mexico" || pais.ToLower() == "méxico")
            {
                txtCP.Longitud = 5;
                txtCP.Width = 131;
                txtCP.TipoDato = enumTipoDato.Numero;
                if (txtCP.Text.Length > 5)
                    txtCP.Text = txtCP.Text.Substring(0, 5);
            }
            else
            {
                txtCP.Longitud = 10;
                txtCP.Width = 160;
                txtCP.TipoDato = enumTipoDato.Numero;
            }
        }

        private void ctrlDireccion_Closed(object sender, System.EventArgs e)
        {
            // On any close other than Accept the entity is swapped back to the clone, then
            // FuncionAceptar still runs, so listeners get the restored copy with the current combo
            // selections copied onto it.
            if (!_esAceptar)
            {
                _entidadDireccion = _direccionOriginal;
                FuncionAceptar();
            }
        }

        public object EntidadDireccion
        {
            get { return _entidadDireccion; }
            set { _entidadDireccion = value; }
        }

        private void ctrlDireccion_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {

            // The callback runs only after both the countries and the states have loaded. When the
            // company name matches one fixed value and the address has no state, state id 14 is
            // preselected.
            CargarPaises((s, a) =>
            {
                if (NombreEmpresa == "COMERCIAL EJEMPLO DEL NORTE")
                {
                    if (((C.Direccion)_entidadDireccion).Estado == null)
                    {
                        cboEstados.SelectedId = 14;
                    }
                }
            });
            // Binding happens right away, while the combos fill in later when their requests
            // return.
            LayoutRoot_Fuente.DataContext = _entidadDireccion;
            // After 800 ms a postal code of "0" or "00000" is treated as empty and cleared, and
            // focus moves to Accept.
            Tools.TimerUnaSolaVez(800, (s, a) =>
            {
                if (!string.IsNullOrEmpty(txtCP.Text))
                    if (txtCP.Text.Equals("0") || txtCP.Text.Equals("00000"))
                        txtCP.Text = string.Empty;

                btnAceptar.Focus();
            });
        }

        public event EventHandler Aceptar_Click;

        private void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            _esAceptar = true;
            if (EsDireccionValida())
            {
                FuncionAceptar();
            }
        }

        /// <summary>
        /// Used both by Accept and by a plain close, so _esAceptar is checked here to keep a
        /// cancelled dialog from marking the toolbar as modified.
        /// </summary>
        private void FuncionAceptar()
        {
            // The toolbar is marked modified only when it was supplied, the dialog was accepted
            // and the entity differs from the clone taken on entry.
            if (!Tools.CompararObjetos(_entidadDireccion.GetType(), _direccionOriginal, _entidadDireccion) && _barraBotones != null && _esAceptar)
            {
                _barraBotones.ModificarBarra(true);
            }

            if (cboPaises.SelectedItem != null)
            {
                if (cboPaises.SelectedItem.GetType().Equals(typeof(ConsultaGenerica)))
                {
                    // Uses dynamic, so the entity must expose PaisNombre, PaisNombreCorto and
                    // Pais; these are checked only at run time.
                    dynamic pais = cboPaises.SelectedItem;
                    ((dynamic)_entidadDireccion).PaisNombre = pais.Nombre;
                    ((dynamic)_entidadDireccion).PaisNombreCorto = pais.Abreviacion;
                    ((dynamic)_entidadDireccion).Pais = pais.Id;
                }
                else
                {
                    Tools.SetearValorPropiedad("PaisNombre", _entidadDireccion, "");
                }
            }
            else
            {
                Tools.SetearValorPropiedad("PaisNombre", _entidadDireccion, "");
            }


            if (cboEstados.SelectedItem != null)
            {
                if (cboEstados.SelectedItem.GetType().Equals(typeof(ConsultaGenerica)))
                {
                    dynamic estado = cboEstados.SelectedItem;
                    ((dynamic)_entidadDireccion).EstadoNombre = estado.Nombre;
                    ((dynamic)_entidadDireccion).Estado = estado.Id;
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

            // Listeners get the entity itself as the sender, either the edited one or the restored
            // clone.
            if (Aceptar_Click != null)
            {
                Aceptar_Click(_entidadDireccion, new System.EventArgs());
            }
            // DialogResult is set to true on every path through this method, including a close
            // that was not accepted.
            DialogResult = true;
        }

        /// <summary>
        /// Plain and shipping addresses require only a country. A fiscal address also requires
        /// postal code, street, municipality and state, checked in that order, and the first empty
        /// field stops the check.
        /// </summary>
        public bool EsDireccionValida()
        {
            switch (this.TipoDireccion)
            {
                case TipoDireccion.Direccion:
                case TipoDireccion.DireccionEpedicion:
                    if (!cboPaises.ValidarObligatorio())
                    {
                        return false;
                    }
                    break;
                case TipoDireccion.DireccionFiscal:
                    if (!cboPaises.ValidarObligatorio())
                        return false;
                    if (!txtCP.ValidarObligatorio())
                        return false;
                    if (!txtCalle.ValidarObligatorio())
                        return false;
                    if (!txtMunicipio.ValidarObligatorio())
                        return false;
                    if (!cboEstados.ValidarObligatorio())
                        return false;
                    break;
            }
            return true;
        }

        void txtCP_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            // The sender's text is used as the postal code. The lookup runs on Enter only when
            // that text is not empty and not "0", and a country is selected.
            if (e.Key == Key.Enter && sender.ToString() != "0" && cboPaises.SelectedId != 0 && !string.IsNullOrEmpty(sender.ToString()))
            {
                AsignarCampoCP();
                BuscarCodigoPostal(sender.ToString(), cboPaises.SelectedId);
            }
        }

        private void BuscarCodigoPostal(string CP, int Pais)
        {
            // Only the first five characters are sent, so "1234567" is sent as "12345".
            if (CP.Length > 5)
                CP = CP.Substring(0, 5);

            AjaxRequest ajax = new AjaxRequest();
            ajax.Uri = "Control/ObtenerInfoEMCCP2";
            ajax.Params = new Dictionary<string, object>();
            ajax.Params.Add("codigoPostal", CP);
            ajax.Params.Add("pais", Pais);
            ajax.AjaxResponse += new UploadStringCompletedEventHandler((s, a) =>
            {
                if (a.Error == null && a.Result != "")
                {
                    // The reply is pipe-separated: field 0 is taken as the state id, field 2 as
                    // the municipality and field 3 as the city, and field 1 is not used. An empty
                    // reply or an error leaves the form unchanged.
                    string[] _numValores = a.Result.Split('|');
                    cboEstados.SelectedId = Convert.ToInt32(_numValores[0]);
                    txtMunicipio.Text = _numValores[2];
                    txtCiudad.Text = _numValores[3];
                }
            });
            ajax.Request();
        }

        private void cboPaises_Hipervinculo_onClick(object sender, System.EventArgs e)
        {
            ctrlPaises control = new ctrlPaises(this, cboPaises);
            control.Show();
        }

        private void cboEstados_Hipervinculo_onClick(object sender, System.EventArgs e)
        {
            // Opening the states catalogue needs a selected country, because its id and name are
            // passed to ctrlEstados.
            ConsultaGenerica paisSelected = (ConsultaGenerica)cboPaises.SelectedItem;
            if (paisSelected == null)
            {
                CajaAlerta.Mostrar("Debe seleccionar un País", enumTipoAlerta.Informacion);
                return;
            }
            ctrlEstados control = new ctrlEstados(paisSelected.Id, paisSelected.Nombre, cboEstados, this);
            control.Show();
        }

        /// <summary>
        /// On Escape, navigation from the button is cancelled and focus moves back to the country
        /// combo.
        /// </summary>
        private void btnAceptar_Boton_KeyDown(object sender, EventArgs e)
        {
            if (((KeyEventArgs)sender).Key.Equals(Key.Escape))
            {
                btnAceptar.CancelarNavegacion = true;
                cboPaises.Foco(1);
            }
        }

        /// <summary>
        /// Reads the entity's Pais by reflection. If it has a value, that country is selected and
        /// its states load with the given callback. If not, the first country is selected and the
        /// first state is selected once the states arrive, before the callback runs. A failed
        /// request leaves the combos empty and the callback never runs.
        /// </summary>
        public void CargarPaises(EventHandler callback = null)
        {
            AjaxRequest ajax = new AjaxRequest();
            ajax.Uri = "Control/ComboTextPaises2";
            ajax.AjaxResponse += new UploadStringCompletedEventHandler((s, a) =>
            {
                if (a.Error == null)
                {
                    ListaConsultaGenerica lista = (ListaConsultaGenerica)JsonManager.ConvertJsonToObject(typeof(ListaConsultaGenerica), a.Result);
                    cboPaises.ItemsSource = lista;
                    int? selected = null;
                    if (_entidadDireccion != null)
                    {
                        selected = (int?)_entidadDireccion.GetType().GetProperty("Pais").GetValue(_entidadDireccion, null);
                    }
                    if (selected != null)
                    {
                        // The loop does not stop on a match, so the postal-code box is reset again
                        // for each list entry with the same id.
                        foreach (ConsultaGenerica consulta in lista)
                        {
                            if (consulta.Id == selected.Value)
                            {

                                cboPaises.SelectedId = selected.Value;
                                AsignarCampoCP();
                            }
                        }
                        // The states load even if the saved country id was not in the list, so the
                        // states for that id are requested anyway.
                        CargarEstadosPorPais(selected.Value, callback);
                    }
                    else
                    {
                        cboPaises.SeleccionarPrimerItem();
                        AsignarCampoCP();
                        int _idpais = cboPaises.SelectedId;
                        EventHandler elHandler = (ss, aa) =>
                        {
                            cboEstados.SeleccionarPrimerItem();
                            if (callback != null)
                                callback(this, new System.EventArgs());
                        };
                        CargarEstadosPorPais(_idpais, elHandler);
                    }

                }
            });
            ajax.Request();
        }

        /// <summary>
        /// Unlike CargarPaises, this reads the entity's Estado without a null check, so an entity
        /// must already be set. The callback runs only when the request succeeds.
        /// </summary>
        public void CargarEstadosPorPais(int Pais, EventHandler callback=null)
        {
            AjaxRequest ajax = new AjaxRequest();
            ajax.Uri = "Control/ComboTextEstadosSL";
            ajax.Params = new Dictionary<string, object>();
            ajax.Params.Add("pais", Pais);
            ajax.AjaxResponse += new UploadStringCompletedEventHandler((s, a) =>
            {
                if (a.Error == null)
                {
                    ListaConsultaGenerica lista = (ListaConsultaGenerica)JsonManager.ConvertJsonToObject(typeof(ListaConsultaGenerica), a.Result);
                    cboEstados.ItemsSource = lista;
                    // The saved state is selected only if its id appears in the newly loaded list,
                    // so a state from another country is not selected.
                    int? selected = (int?)_entidadDireccion.GetType().GetProperty("Estado").GetValue(_entidadDireccion, null);
                    if (selected != null)
                    {
                        foreach (ConsultaGenerica consulta in lista)
                        {
                            if (consulta.Id == selected.Value)
                            {
                                cboEstados.SelectedId = selected.Value;
                            }
                        }
                    }
                    if (callback != null)
                        callback(this, new System.EventArgs());
                }
            });
            ajax.Request();
        }

        private void boton_Cancelar_click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Same Escape handling as the Accept button, applied to Cancel.
        /// </summary>
        private void boton1_Boton_KeyDown(object sender, EventArgs e)
        {
            if (((KeyEventArgs)sender).Key.Equals(Key.Escape))
            {
                btnCancelar.CancelarNavegacion = true;
                cboPaises.Foco(1);
            }
        }
    }
    /// <summary>
    /// Chooses which fields EsDireccionValida requires; only DireccionFiscal adds more than the
    /// country.
    /// </summary>
    public enum TipoDireccion
    {
        Direccion,
        DireccionFiscal,
        DireccionEpedicion
    }
}
