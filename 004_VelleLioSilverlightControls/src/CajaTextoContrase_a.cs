/*
 * A password entry control with a label, a length limit, an optional reveal icon and keyboard
 * navigation to neighbouring controls. Typed text lives in txtValor.Password and is mirrored into
 * the Text dependency property. On load, that property can be bound two-way to the mapped property
 * of the data context, with a different path when the control sits in a DataGrid cell. Gaining
 * focus tints the box and shows help text. Losing focus trims the value to Longitud and signals
 * the button bar when the value differs from the one captured at focus. Key handling blocks extra
 * characters at the limit and runs previous/next navigation, with a required-field alert before
 * moving forward.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using System.Windows.Data;
using VelleLio.Silverlight.Base.Administradores;
using VelleLio.Silverlight.Controls.Servicios;
using System.Windows.Automation;

namespace VelleLio.Silverlight.Controls
{
    public partial class CajaTextoContraseña : ControlBase
    {
        #region Variables y propiedades

        bool _esRojo = false;
        bool _esNegativo = false;
        bool _cargado = false;
        bool _teclaInsert = false;
        /// <summary>
        /// Backs MostrarContrasena; the setter re-runs MostrarOcultarVista so the reveal icon and
        /// its column follow the value at once, and Funcion_Loaded applies it again on load.
        /// </summary>
        private bool _mostrarContrasena;

        public bool MostrarContrasena
        {
            get { return _mostrarContrasena; }
            set
            {
                _mostrarContrasena = value;
                MostrarOcultarVista();
            }
        }
        #endregion

        #region Constructor y Load
        public CajaTextoContraseña()
        {
            InitializeComponent();

            this.Loaded += new RoutedEventHandler(CajaTextoContraseña_Loaded);
            this.MouseRightButtonDown += new MouseButtonEventHandler(CajaTextoContraseña_MouseRightButtonDown);
            this.txtValor.MouseRightButtonDown += new MouseButtonEventHandler(txtValor_MouseRightButtonDown);
            this.txtValor.MouseRightButtonUp += new MouseButtonEventHandler(txtValor_MouseRightButtonUp);

            // del visor de contraseña
            this.imgVerPass.MouseEnter += (s, a) =>
            {
                // Hovering the reveal icon turns masking off and writes the password into the
                // box's Text so it shows as typed.
                this.txtValor.AsignarMascara = false;
                this.txtValor.Text = this.txtValor.Password;
            };
            this.imgVerPass.MouseLeave += (s, a) =>
            {
                // Leaving the icon turns masking back on and reruns the conversion, hiding the
                // characters again.
                this.txtValor.AsignarMascara = true;
                this.txtValor.InicializarConversion(true);
            };

            // The default limit is 100 characters and the default label separator is ":"; Etiqueta
            // and Separador both read _separador, so it must be set here.
            _longitud = 100;

            _separador = ":";



        }



        #endregion

        void CajaTextoContraseña_Loaded(object sender, RoutedEventArgs e)
        {
            Funcion_Loaded();
        }

        public void Funcion_Loaded()
        {
            // Setup runs at most once and never in the designer; _cargado is set even when the
            // block is skipped, so a later Loaded event does nothing.
            if (!_cargado && !(DesignerProperties.GetIsInDesignMode(Application.Current.RootVisual)))
            {
                MostrarOcultarVista();
                LayoutRoot.UpdateLayout();

                // Binding happens only when PropiedadMapeo is non-empty, and it always targets the
                // Text dependency property (_texto) two-way.
                if (PropiedadMapeo != "")
                {
                    // Inside a DataGrid cell the path goes through Parent.DataContext, and columns
                    // 0, 1, 2 and 4 are collapsed, leaving column 3 as the only sized column.
                    if (typeof(DataGridCell) == Parent.GetType())
                    {
                        SetBinding(_texto, new System.Windows.Data.Binding("Parent.DataContext." + PropiedadMapeo) { Mode = System.Windows.Data.BindingMode.TwoWay });
                        LayoutRoot.ColumnDefinitions[0].Width = new GridLength(0);
                        LayoutRoot.ColumnDefinitions[1].Width = new GridLength(0);
                        LayoutRoot.ColumnDefinitions[2].Width = new GridLength(0);
                        LayoutRoot.ColumnDefinitions[4].Width = new GridLength(0);

                    }
                    else
                    {
                        // Elsewhere the source is the element named LayoutRoot_Fuente, and the
                        // path is its DataContext followed by PropiedadMapeo.
                        SetBinding(_texto, new System.Windows.Data.Binding("DataContext." + PropiedadMapeo) { ElementName = "LayoutRoot_Fuente", Mode = System.Windows.Data.BindingMode.TwoWay });
                    }
                }


            }
            _cargado = true;
        }

        private void MostrarOcultarVista()
        {
            // The last column is 16 pixels wide to hold the icon when it is shown, otherwise 5
            // pixels of padding.
            this.imgVerPass.Visibility = this.MostrarContrasena ? Visibility.Visible : Visibility.Collapsed;
            this.LayoutRoot.ColumnDefinitions[4].Width = this.MostrarContrasena ? new GridLength(16) : new GridLength(5);
        }

        #region Eventos


        private void txtValor_GotFocus(object sender, RoutedEventArgs e)
        {

            AplicarColorFondo(true);

            // Captures the value at focus time so txtValor_LostFocus can tell whether the user
            // changed it.
            ValorAnterior = txtValor.Password;

            // Help text goes to the main help block when Principal exists; otherwise it goes to
            // the help block of an enclosing DockPanel named dpPopup, if one is found.
            if (Principal != null)
            {
                ((ctrlBloqueTexto)Principal.FindName("txtAyudaSuperADMINISTRADOR")).Text = TextoAyuda;
            }
            else
            {
                var dp = (DockPanel)AdministradorPersistencia.ObtenerPadre(typeof(DockPanel), this, "dpPopup");

                if (dp != null)
                {
                    if (dp.FindName("txtAyudaPopup") != null)
                        ((ctrlBloqueTexto)dp.FindName("txtAyudaPopup")).Text = TextoAyuda;
                }

            }

            // Selecting everything lets the first key replace the whole value; it also makes
            // SelectionLength non-zero, which lets a key through in txtValor_KeyDown even at the
            // length limit.
            txtValor.SelectAll();

        }

        private void txtValor_LostFocus(object sender, RoutedEventArgs e)
        {
            menuClicDerecho.Visibility = Visibility.Collapsed;
            menuClicDerecho.popUpMenu.IsOpen = false;


            AplicarColorFondo(false);
            // Trims before copying to Text; for example, 105 characters with Longitud 100 keeps
            // the first 100.
            LongitudPermitida();

            // ValorAnterior is null if txtValor_GotFocus never ran; treating it as empty means any
            // non-empty value counts as a change.
            if (ValorAnterior == null)
                ValorAnterior = "";

            Text = txtValor.Password;

            // Only a real change, on a control with ModificaRegistro set, puts the button bar into
            // its modified state.
            if (ValorAnterior.ToString() != Text && ModificaRegistro)
            {
                ModificaBarraBotones();

            }
        }

        public event EventHandler<KeyEventArgs> CajaContrasena_KeyDown;

        void txtValor_KeyDown(object sender, KeyEventArgs e)
        {
            bool _navega = true;

            // Character keys are blocked once the password is full. With Longitud 100 and exactly
            // 100 characters, a key is rejected unless Insert mode is on or text is selected. With
            // more than 100 characters, it is rejected unless text is selected.
            if (!this.TeclasPermitidas(e))
            {
                if (this.txtValor.Password.Length >= Longitud)
                {
                    if (this.txtValor.Password.Length != Longitud || !_teclaInsert)
                    {
                        if (this.txtValor.SelectionLength == 0)
                        {
                            e.Handled = true;
                            this.PonerFondoRojo(e);
                            // The red background lasts 100 ms, then the focus tint is restored.
                            VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(100, (s, a) =>
                            {
                                AplicarColorFondo(true);
                            });
                        }
                    }
                }
            }


            // Insert toggles the flag that allows typing at exactly the length limit.
            if (e.Key == Key.Insert)
            {
                if (_teclaInsert)
                    _teclaInsert = false;
                else
                    _teclaInsert = true;
            }

            // Subscribers receive the current password as the sender, not the control.
            if (CajaContrasena_KeyDown != null)
                CajaContrasena_KeyDown((string)this.txtValor.Password, e);


            // Text is synchronised from the box before moving to ControlAnterior; a pending
            // CancelarNavegacion blocks this one move and is then cleared.
            if (VelleLio.Silverlight.Base.Tools.teclaNavegacionAnterior(e))
            {
                Text = txtValor.Password;

                if (_navega)
                {
                    if (!CancelarNavegacion)
                        EnviarAnterior(ControlAnterior);

                    CancelarNavegacion = false;
                }

            }

            if (VelleLio.Silverlight.Base.Tools.teclaNavegacionSiguiente(e))
            {
                Text = txtValor.Password;

                // An empty required field shows an error alert and sets CancelarNavegacion, so the
                // next block skips EnviarSiguiente; closing the alert returns focus here after 100
                // ms.
                if (txtValor.Password == "" && EsObligatorio)
                {
                    CancelarNavegacion = true;
                    CajaAlerta.Mostrar(TextoObligatorio, enumTipoAlerta.Error, default(enumTipoSecuenciaBotones), new EventHandler((s, a) =>
                    {
                        VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(100, (ss, aa) =>
                            {
                                this.Focus();
                            });
                    }), "", "_Aceptar", "_Si", "_No", "_Cancelar", 270, null);
                }


            }

            // Runs after the required-field check so it sees that check's flag; the flag is reset
            // either way.
            if (VelleLio.Silverlight.Base.Tools.teclaNavegacionSiguiente(e))
            {
                if (_navega)
                {
                    if (!CancelarNavegacion)
                        EnviarSiguiente(ControlSiguiente);

                    CancelarNavegacion = false;
                }

            }


        }

        public event EventHandler<KeyEventArgs> CajaTextoContraseña_KeyUp;

        void txtValor_KeyUp(object sender, KeyEventArgs e)
        {
            // Any key release restores the focus tint, so the red warning can end before its 100
            // ms timer.
            AplicarColorFondo(true);

            if (CajaTextoContraseña_KeyUp != null)
                CajaTextoContraseña_KeyUp(this, e);
        }

        void txtValor_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            this.txtValor.Focus();
            // Opens the paste menu 40 pixels left of the click's X position within this control
            // and 5 pixels from the top.
            menuClicDerecho.Margin = new Thickness(e.GetPosition(this).X - 40, 5, 0, 0);
            menuClicDerecho.Visibility = Visibility.Visible;
            menuClicDerecho.popUpMenu.IsOpen = true;
        }

        void txtValor_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Handling right-button-down keeps the default Silverlight context menu from
            // appearing, so the custom menu opened on button-up is used instead.
            e.Handled = true;
        }

        void CajaTextoContraseña_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {

            // Same suppression for right clicks on the rest of the control.
            e.Handled = true;
        }
        #endregion

        #region Propiedades




        int _longitud;
        /// <summary>
        /// Maximum length enforced by the Text setter, the key handler and focus loss; lowering it
        /// does not trim the current value until the next assignment or focus loss.
        /// </summary>
        [System.ComponentModel.Category("Propiedades VELLELIO")]
        public int Longitud
        {
            get { return _longitud; }
            set { _longitud = value; }
        }




        [System.ComponentModel.Category("Propiedades VELLELIO")]
        public string Etiqueta
        {
            // Removes every occurrence of the separator, so "Clave:" reads back as "Clave", and a
            // separator inside the label text is removed too.
            get
            {
                string valor = txtEtiqueta.Text;

                if (_separador != "")
                    valor = valor.Replace(_separador, "");

                return valor;
            }
            set
            {
                // Appends the separator; with the default, "Clave" becomes "Clave:".
                txtEtiqueta.Text = value + _separador;
            }

        }

        [System.ComponentModel.Category("Propiedades VELLELIO")]
        public double WidthEtiqueta
        {
            get
            {
                // Column 1 holds the label; a NaN width reads as 0.
                double valor = LayoutRoot.ColumnDefinitions[1].Width.Value;
                if (double.IsNaN(valor))
                    valor = 0;

                return valor;
            }
            set
            {
                LayoutRoot.ColumnDefinitions[1].Width = new GridLength(value);
                // Column 0 is a 5-pixel gap that collapses only when the label width is 0.
                if (value == 0)
                    LayoutRoot.ColumnDefinitions[0].Width = new GridLength(value);
                else
                    LayoutRoot.ColumnDefinitions[0].Width = new GridLength(5);

            }
        }

        [System.ComponentModel.Category("Propiedades VELLELIO")]
        public double HeightEtiqueta
        {
            get
            {
                // An unset (NaN) height reads as 0.
                double valor = txtEtiqueta.Height;
                if (double.IsNaN(valor))
                    valor = 0;

                return valor;
            }
            set
            {
                txtEtiqueta.Height = value;
            }

        }

        string _separador;
        [System.ComponentModel.Category("Propiedades VELLELIO")]
        public string Separador
        {
            get { return _separador; }
            set
            {
                // Strips the old separator, stores the new one, then reassigns Etiqueta so the
                // label ends with it; for example, "Clave:" with a new "-" becomes "Clave-".
                string valor = txtEtiqueta.Text;

                if (_separador != "")
                    valor = valor.Replace(_separador, "");

                this._separador = value;

                this.Etiqueta = valor;

            }
        }


        [System.ComponentModel.Category("Propiedades VELLELIO")]
        public string Text
        {

            get
            {
                return txtValor.Password;
            }
            set
            {
                // Longer values are cut; for example, 120 characters with Longitud 100 keeps the
                // first 100. Null and empty values pass unchanged.
                string valor = value;
                if (!string.IsNullOrEmpty(valor))
                {
                    if (valor.Length > Longitud)
                        valor = valor.Substring(0, Longitud);
                }

                txtValor.Password = valor;

                // Writing the dependency property keeps any binding set up in Funcion_Loaded in
                // step with the box.
                SetValue(_texto, valor);
            }
        }

        /// <summary>
        /// Registered as "Text" with an empty default; this is the property Funcion_Loaded binds.
        /// </summary>
        public static readonly DependencyProperty _texto =
                   DependencyProperty.Register(
                   "Text",
                   typeof(string),
                   typeof(CajaTextoContraseña),

                   new PropertyMetadata("", new PropertyChangedCallback(Texto_PropertyChangedCallback))
                   );


        private static void Texto_PropertyChangedCallback(
                     DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            CajaTextoContraseña uc = (CajaTextoContraseña)d;
            // Reacts only on mapped controls, pushing a bound value into the box; a null value
            // clears it.
            if (e.NewValue != e.OldValue && uc.PropiedadMapeo != "")
            {
                if (e.NewValue != null)
                {
                    uc.Text = e.NewValue.ToString();
                    uc.txtValor.Password = e.NewValue.ToString();
                }
                else
                    uc.Text = "";
            }
        }

        public bool Habilitar
        {
            get { return txtValor.IsEnabled; }
            set
            {
                // Disables only the inner box and greys its background; the control itself stays
                // enabled, unlike IsEnabled.
                txtValor.IsEnabled = value;

                if (txtValor.IsEnabled)
                    txtValor.Background = new SolidColorBrush(Colors.White);
                else
                {
                    Color color = VelleLio.Silverlight.Base.Tools.ObtenerColorPorHexa("#D4CFCF");
                    txtValor.Background = new SolidColorBrush(color);
                };

            }
        }

        /// <summary>
        /// Hides the base IsEnabled so the control and the inner box change together, with the same
        /// backgrounds as Habilitar; setting it through a ControlBase reference reaches only the
        /// base property.
        /// </summary>
        public new bool IsEnabled
        {
            get
            {
                return base.IsEnabled;
            }
            set
            {
                base.IsEnabled = value;
                txtValor.IsEnabled = value;

                if (value)
                    txtValor.Background = new SolidColorBrush(Colors.White);
                else
                {
                    Color color = VelleLio.Silverlight.Base.Tools.ObtenerColorPorHexa("#D4CFCF");
                    txtValor.Background = new SolidColorBrush(color);
                };

            }
        }


        /// <summary>
        /// Raised from txtValor_PasswordChanged on every password change.
        /// </summary>
        public event EventHandler CajaTextoContraseña_TextChanged;

        #endregion

        #region Metodos

        public void Foco(int milisegundos = 0)
        {

            // A delay of 0 becomes 100 ms, so focus is set after a timer in every case.
            VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(milisegundos.Equals(0) ? 100 : milisegundos, (s, a) =>
            {
                this.txtValor.Focus();
            });

        }

       

        #endregion

        #region Metodos privados

        /// <summary>
        /// True applies the focus tint built from hex byte components; false restores white.
        /// </summary>
        private void AplicarColorFondo(bool focus)
        {
            if (focus)
            {
                byte a = Convert.ToByte("FB", 16);
                byte r = Convert.ToByte("FB", 16);
                byte g = Convert.ToByte("BF", 16);

                Color color = Color.FromArgb(a, a, r, g);
                txtValor.Background = new SolidColorBrush(color);
            }
            else
                txtValor.Background = new SolidColorBrush(Colors.White);
        }

        private void LongitudPermitida()
        {
            // Same trimming as the Text setter, but it writes only the box; txtValor_LostFocus
            // copies the result to Text afterwards.
            if (txtValor.Password.Length > _longitud)
            {
                txtValor.Password = txtValor.Password.Substring(0, _longitud);
            }
        }

        private void PonerFondoRojo(KeyEventArgs e)
        {
            // Also marks the key handled so the character is not inserted.
            txtValor.Background = new SolidColorBrush(Colors.Red);
            _esRojo = true;
            e.Handled = true;
        }

        #endregion

        private void txtValor_PasswordChanged(object sender, RoutedEventArgs e)
        {
            if (CajaTextoContraseña_TextChanged != null)
                CajaTextoContraseña_TextChanged(this, new EventArgs());
        }

        private bool TeclasPermitidas(KeyEventArgs e)
        {
            // Returns true for modifier, editing and navigation keys plus Space and Add; these
            // pass the length check in txtValor_KeyDown even when the password is full.
            bool ret = false;

            switch (e.Key)
            {
                case Key.CapsLock:
                case Key.Alt:
                case Key.Ctrl:
                case Key.Shift:
                case Key.Back:
                case Key.Delete:
                case Key.Insert:
                case Key.Left:
                case Key.Right:
                case Key.Up:
                case Key.Down:
                case Key.Home:
                case Key.End:
                case Key.PageUp:
                case Key.PageDown:
                case Key.Tab:
                case Key.Enter:
                case Key.Escape:
                case Key.Space:
                case Key.Add:
                    ret = true;
                    break;

            }

            return ret;
        }

        #region Menu Clic Derecho
        private void ModificaBarraBotones()
        {
            // Looks on the host page first, then among the descendants of the popup's content; if
            // several bars are found, the last one wins.
            BarraBotones barraBotones = null;

            if (PaginaBase != null)
            {
                barraBotones = PaginaBase.barraBotones1;
            }

            else if (PopupBase != null)
            {
                List<object> listaHijos = new List<object>();
                listaHijos = Servicios.Navegacion.BuscarHijos(PopupBase.Content, listaHijos);
                foreach (object objetoEncontrado in listaHijos)
                {
                    if (objetoEncontrado.GetType() == typeof(BarraBotones))
                    {
                        barraBotones = (BarraBotones)objetoEncontrado;
                    }
                }
            }

            if (barraBotones != null)
            {
                // The modified state is applied only when the bar has a save button.
                if (barraBotones.btnGuardar != null)
                    barraBotones.ModificarBarra(true);

            }

        }
        void menuClicDerecho_ClickMenu(object sender, EventArgs e)
        {
            // The menu's single action pastes the clipboard into the inner box.
            VelleLio.Silverlight.Base.ClipBoard.Pegar(this.txtValor);
        }

        #endregion

    }
}
