/*
 * A labelled checkbox whose checked state lives in the IsChecked dependency property and is
 * mirrored to the inner chkCheck. When PropiedadMapeo is set, that property is bound two-way to
 * the data context once the control loads. The label text carries a separator on the side facing
 * the box, and switching sides moves the label between grid columns 1 and 4, rewriting its text
 * and widths. On focus the control records the current value, shows help text and tints the box. A
 * later assignment that differs from the recorded value while ModificaRegistro is set marks the
 * button bar and persistence manager as modified. Keys move focus to the previous or next control.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Data;
using System.ComponentModel;
using System.Linq;
using System.Windows.Browser;
using VelleLio.Silverlight.Base;
using System.Collections.Generic;

namespace VelleLio.Silverlight.Controls
{
    public partial class CajaCheck : ControlBase
    {
        /// <summary>
        /// _posicion and _separador are assigned to fields rather than through their properties, so
        /// ToggleLabel does not run and no label text is built here; the non-zero WidthEtiqueta
        /// also gives column 0 its 5-pixel gap.
        /// </summary>
        public CajaCheck()
        {
            InitializeComponent();
            WidthEtiqueta = 100;
            _posicion = enumEtiquetaCheck.Izquierdo;
            _separador = ":";
            chkCheck.IsChecked = false;
            // Sets both LayoutRoot and the control itself to 18 high.
            this.HeightEtiqueta = 18;
            this.Loaded += new RoutedEventHandler(CajaCheck_Loaded);
            chkCheck.Click += new RoutedEventHandler(chkCheck_Click);
            chkCheck.GotFocus += new RoutedEventHandler(chkCheck_GotFocus);
            chkCheck.KeyDown += new KeyEventHandler(CheckBox_KeyDown);
            chkCheck.LostFocus += new RoutedEventHandler(CheckBox_LostFocus);
        }


        #region Propiedades
        private double _tamanoLetra = 11;
        private FontWeight _weigth = FontWeights.Normal;
        private bool _fueClick;
        /// <summary>
        /// Decides which column holds the label (1 for left, 4 for Derecho) and whether the
        /// separator is appended or prepended.
        /// </summary>
        private enumEtiquetaCheck _posicion;
        /// <summary>
        /// Added to the label text by the Etiqueta setter and stripped back out by every reader of
        /// txtEtiqueta.Text.
        /// </summary>
        private string _separador;

        private void CajaCheck_Loaded(object sender, RoutedEventArgs e)
        {
            Funcion_Loaded();
        }
        /// <summary>
        /// Guards Funcion_Loaded so the binding is attempted once; it is set even when no binding
        /// was made, so later calls do nothing.
        /// </summary>
        private bool _cargado = false;
        /// <summary>
        /// Public so a host can bind before Loaded fires; skipped in design mode or when
        /// PropiedadMapeo is empty.
        /// </summary>
        public void Funcion_Loaded()
        {
            if (!_cargado)
            {
                if (!DesignerProperties.GetIsInDesignMode(Application.Current.RootVisual) && PropiedadMapeo != "")
                {
                    // Inside a grid cell the binding goes through the cell's DataContext, and
                    // columns 0, 1, 2, 4 and 5 collapse to zero, leaving only column 3 at its
                    // width.
                    if (this.Parent.GetType() == typeof(DataGridCell))
                    {
                        this.SetBinding(CajaCheck._isChecked, new Binding("Parent.DataContext." + PropiedadMapeo) { Mode = BindingMode.TwoWay });
                        LayoutRoot.ColumnDefinitions[0].Width = new GridLength(0);
                        LayoutRoot.ColumnDefinitions[1].Width = new GridLength(0);
                        LayoutRoot.ColumnDefinitions[2].Width = new GridLength(0);
                        LayoutRoot.ColumnDefinitions[4].Width = new GridLength(0);
                        LayoutRoot.ColumnDefinitions[5].Width = new GridLength(0);
                    }
                    else
                    {
                        // Outside a grid the binding source is the DataContext of the element
                        // named LayoutRoot_Fuente.
                        this.SetBinding(CajaCheck._isChecked, new Binding("DataContext." + PropiedadMapeo) { ElementName = "LayoutRoot_Fuente", Mode = BindingMode.TwoWay });
                    }
                }
            }
            _cargado = true;
        }



        [System.ComponentModel.Category("Propiedades VELLELIO")]
        public String Etiqueta
        {
            get
            {
                // Every occurrence of the separator is removed, not just the added one, so
                // "Activo:" with ":" returns "Activo".
                string etiqueta = txtEtiqueta.Text;
                if (_separador != "")
                    etiqueta = etiqueta.Replace(_separador, "");

                return etiqueta;
            }
            set
            {
                // With separator ":" a left label "Activo" becomes "Activo:", a right one
                // ":Activo".
                if (_posicion == enumEtiquetaCheck.Derecho)
                    txtEtiqueta.Text = _separador + value;
                else
                    txtEtiqueta.Text = value + _separador;
            }
        }


        [System.ComponentModel.Category("Propiedades VELLELIO")]
        public double WidthEtiqueta
        {
            get
            {
                // Reads column 4 when the label is on the right, otherwise column 1; NaN is
                // reported as 0.
                double width = LayoutRoot.ColumnDefinitions[1].Width.Value;
                if (_posicion == enumEtiquetaCheck.Derecho)
                    width = LayoutRoot.ColumnDefinitions[4].Width.Value;
                else
                    width = LayoutRoot.ColumnDefinitions[1].Width.Value;

                if (double.IsNaN(width))
                    width = 0;
                return width;
            }
            set
            {
                if (_posicion == enumEtiquetaCheck.Derecho)
                    LayoutRoot.ColumnDefinitions[4].Width = new GridLength(value);
                else
                    LayoutRoot.ColumnDefinitions[1].Width = new GridLength(value);

                // A zero label width also removes the column 0 gap; any other width restores it to
                // 5.
                if (value == 0)
                {
                    LayoutRoot.ColumnDefinitions[0].Width = new GridLength(value);
                }
                else
                {
                    LayoutRoot.ColumnDefinitions[0].Width = new GridLength(5);
                }
            }
        }

        [System.ComponentModel.Category("Propiedades VELLELIO")]
        public double HeightEtiqueta
        {
            get
            {
                // An unset (NaN) height is reported as 0.
                double altoTotal = LayoutRoot.Height;
                if (double.IsNaN(altoTotal))
                    altoTotal = 0;
                return altoTotal;
            }
            set
            {
                // Control and layout root are kept the same height.
                LayoutRoot.Height = value;
                this.Height = value;
            }
        }

        [System.ComponentModel.Category("Propiedades VELLELIO")]
        public double TamanoLetra
        {
            get { return _tamanoLetra; }
            set
            {
                _tamanoLetra = value;
                txtEtiqueta.FontSize = value;
            }
        }

        [System.ComponentModel.Category("Propiedades VELLELIO")]
        public bool EsHipervinculo
        {
            get { return txtEtiqueta.EsHipervinculo; }
            set { txtEtiqueta.EsHipervinculo = value; }
        }

        [System.ComponentModel.Category("Propiedades VELLELIO")]
        public FontWeight Weigth
        {
            get { return _weigth; }
            set
            {
                _weigth = value;
                txtEtiqueta.FontWeight = value;
            }
        }


        /// <summary>
        /// Registered as "IsChecked" with default false; changes go through
        /// IsChecked_PropertyChangedCallback.
        /// </summary>
        public static readonly DependencyProperty _isChecked =
       DependencyProperty.Register("IsChecked", typeof(bool), typeof(CajaCheck), new PropertyMetadata(false, new PropertyChangedCallback(IsChecked_PropertyChangedCallback)));

        [System.ComponentModel.Category("Propiedades VELLELIO")]
        public bool IsChecked
        {
            get
            {
                // Reading first copies the inner checkbox state into the dependency property so
                // user clicks are seen; with a mapping this can fire the change callback and raise
                // CambioSeleccion during a read.
                SetValue(_isChecked, chkCheck.IsChecked.Value);
                return (bool)GetValue(_isChecked);
            }
            set
            {
                // Stores the value, pushes it to the inner checkbox, then compares it with
                // ValorAnterior; if nothing was recorded, only _fueClick is cleared.
                SetValue(_isChecked, value);
                chkCheck.IsChecked = (bool)GetValue(_isChecked);
                if (ValorAnterior != null)
                {
                    // Example: focus records false, then true is assigned with ModificaRegistro
                    // set, so the bar is marked modified; ValorAnterior becomes true, so assigning
                    // true again changes nothing.
                    if ((bool)ValorAnterior != this.IsChecked && ModificaRegistro)
                    {
                        ModificaBarraBotones();
                    }
                    ValorAnterior = this.IsChecked;
                    this._fueClick = false;
                }
                else
                    this._fueClick = false;


            }
        }

        /// <summary>
        /// Acts only when PropiedadMapeo is set, so changes from a binding reach the inner checkbox
        /// and the modified check, then CambioSeleccion is raised.
        /// </summary>
        private static void IsChecked_PropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            CajaCheck _checkBox = (CajaCheck)d;

            //Si hay un cambio en la propiedad
            if (e.NewValue != e.OldValue && _checkBox.PropiedadMapeo != "")
            {
                // A null new value is treated as unchecked.
                if (e.NewValue != null)
                    _checkBox.IsChecked = (bool)e.NewValue;
                else
                    _checkBox.IsChecked = false;
                if (_checkBox.CambioSeleccion != null)
                    _checkBox.CambioSeleccion(_checkBox, new EventArgs());
            }
        }

        [System.ComponentModel.Category("Propiedades VELLELIO")]
        public enumEtiquetaCheck Posicion
        {
            get{return _posicion;}
            // ToggleLabel moves the label, its width and its separator to the new side.
            set 
            {
                _posicion = value;
                ToggleLabel();
            }
        }

        [System.ComponentModel.Category("Propiedades VELLELIO")]
        public string Separador
        {
            get { return _separador; }
            // The old separator is stripped before the new one is stored, then Etiqueta re-applies
            // it on the correct side: "Activo:" with separator " -" becomes "Activo -".
            set
            {
                string etiqueta = txtEtiqueta.Text;
                if(_separador != "")
                    etiqueta = etiqueta.Replace(_separador,"");

                _separador = value;
                this.Etiqueta = etiqueta;
            }
        }

        [System.ComponentModel.Category("Propiedades VELLELIO")]
        [System.ComponentModel.Browsable(false)]
        private System.Windows.Controls.Page Page
        {
            // Finds the nearest PaginaBase ancestor and returns the first child of its contenido
            // panel as a Page, or null when there is none.
            get
            {
                object buscaPagina;
                buscaPagina = AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, "");
                if (buscaPagina != null)
                {
                    return (System.Windows.Controls.Page)((PaginaBase)buscaPagina).contenido.Children[0];
                }
                else
                    return null;
            }
        }

        [System.ComponentModel.Category("Propiedades VELLELIO")]
        private AdministradorPersistencia PManager
        {
            // Uses the first AdministradorPersistencia among the page content, else the first
            // whose exact type matches among the popup's descendants, else null; Page is looked up
            // twice per read.
            get
            {
                if (this.Page != null)
                {
                    var hijos = new List<AdministradorPersistencia>();
                    hijos = VelleLio.Silverlight.Base.Tools.ObtenerHijos(this.Page.Content, true).OfType<AdministradorPersistencia>().Cast<AdministradorPersistencia>().ToList();
                    AdministradorPersistencia admPer = hijos.FirstOrDefault();

                    return admPer;
                }
                else if (this.PopupBase != null)

                {
                    List<Object> hijos = new List<Object>();
                    hijos = Servicios.Navegacion.BuscarHijos(PopupBase.Content, hijos);
                    AdministradorPersistencia admPer = null;
                    foreach (var hijo in hijos)
                    {
                        if (hijo.GetType().Equals(typeof(AdministradorPersistencia)))
                        {
                            admPer = (AdministradorPersistencia)hijo;
                            break;
                        }
                    }
                        return admPer;
                }
                else
                    return null;
            }
        }
        #endregion

        #region "Eventos"
        /// <summary>
        /// Raised on a mouse click of the inner checkbox.
        /// </summary>
        public event EventHandler Click;
        /// <summary>
        /// Raised on a forward-navigation key, even when the move is cancelled.
        /// </summary>
        public event EventHandler SelectedChange;
        /// <summary>
        /// Raised when a mapped IsChecked value changes.
        /// </summary>
        public event EventHandler CambioSeleccion;

        /// <summary>
        /// Help text goes to txtAyudaSuperADMINISTRADOR on Principal, or to txtAyudaPopup inside an
        /// enclosing DockPanel named dpPopup; the value recorded here is what the IsChecked setter
        /// compares against.
        /// </summary>
        void chkCheck_GotFocus(object sender, RoutedEventArgs e)
        {
            if (this.Principal != null)
            {
                ctrlBloqueTexto control = (ctrlBloqueTexto)this.Principal.FindName("txtAyudaSuperADMINISTRADOR");
                control.Text = TextoAyuda;
            }
            else
            {
                DockPanel control = (DockPanel)AdministradorPersistencia.ObtenerPadre(typeof(DockPanel), this, "dpPopup");
                if (control != null)
                    if (control.FindName("txtAyudaPopup") != null)
                        ((ctrlBloqueTexto)control.FindName("txtAyudaPopup")).Text = TextoAyuda;
            }
            ValorAnterior = this.IsChecked;
            AplicarColorFondo(true);
        }

        private void CheckBox_LostFocus(object sender, RoutedEventArgs e)
        {
            AplicarColorFondo(false);
        }

        /// <summary>
        /// Backward keys are Shift+Tab, Escape and Up; forward keys are Tab, Enter and Down.
        /// CancelarNavegacion suppresses one move and is reset afterwards.
        /// </summary>
        private void CheckBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (teclaNavegacionAnterior(e))
            {
                if (!CancelarNavegacion)
                    EnviarAnterior(ControlAnterior);
                CancelarNavegacion = false;
            }
            if (teclaNavegacionSiguiente(e))
            {
                if (this.SelectedChange != null)
                    this.SelectedChange(this, new EventArgs());
                if (!CancelarNavegacion)
                    EnviarSiguiente(ControlSiguiente);
                CancelarNavegacion = false;
            }
        }

        public event EventHandler Hipervinculo_onClick;
        /// <summary>
        /// Forwarded only while the label is a hyperlink.
        /// </summary>
        private void txtEtiqueta_Hipervinculo_onClick(object sender, EventArgs e)
        {
            if (this.Hipervinculo_onClick != null && this.EsHipervinculo)
                Hipervinculo_onClick(sender, e);
        }

        void chkCheck_Click(object sender, RoutedEventArgs e)
        {
            // Cleared again by the next IsChecked assignment.
            _fueClick = true;
            if(this.Click != null)
                Click(this, new EventArgs());
        }

        private void AplicarColorFondo(bool focus)
        {
            if (focus)
            {
                this.chkCheck.Background = new SolidColorBrush(Tools.ObtenerColorPorHexa("#FBFBBF"));
            }
            else
            {
                this.chkCheck.Background = new SolidColorBrush(Tools.ObtenerColorPorHexa("#EFEFEF"));
            }
        }

        /// <summary>
        /// Removes the separator, moves the label to the other column, carries the label column's
        /// width across and zeroes the old one, then adds the separator on the side facing the box
        /// and aligns the text toward it.
        /// </summary>
        private void ToggleLabel()
        {
            string etiqueta = txtEtiqueta.Text;
            if(_separador != "")
                etiqueta = etiqueta.Replace(_separador, "");

            if (_posicion == enumEtiquetaCheck.Derecho)
            {
                txtEtiqueta.SetValue(Grid.ColumnProperty, 4);
                LayoutRoot.ColumnDefinitions[4].Width = LayoutRoot.ColumnDefinitions[1].Width;
                LayoutRoot.ColumnDefinitions[1].Width = new GridLength(0);
                txtEtiqueta.Text = _separador + etiqueta;
                txtEtiqueta.TextAlignment = TextAlignment.Left;
            }
            else
            {
                txtEtiqueta.SetValue(Grid.ColumnProperty, 1);
                LayoutRoot.ColumnDefinitions[1].Width = LayoutRoot.ColumnDefinitions[4].Width;
                LayoutRoot.ColumnDefinitions[4].Width = new GridLength(0);
                txtEtiqueta.Text = etiqueta + _separador ;
                txtEtiqueta.TextAlignment = TextAlignment.Right;
            }
        }

        /// <summary>
        /// Clicking the label moves focus to the checkbox, which runs chkCheck_GotFocus.
        /// </summary>
        private void txtEtiqueta_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            this.chkCheck.Focus();
        }

        /// <summary>
        /// Focus is deferred by a one-shot timer; 0 means the default 500 ms.
        /// </summary>
        public void Foco(int milisegundos = 0)
        {
            Tools.TimerUnaSolaVez(milisegundos.Equals(0) ? 500 : milisegundos, delegate
            {
                this.chkCheck.Focus();
            });
        }

        private bool teclaNavegacionSiguiente(KeyEventArgs e)
        {
            bool retorno = false;
            switch (e.Key)
            {
                case Key.Tab:
                    // Tab counts as forward only with no modifier keys.
                    if (Keyboard.Modifiers == ModifierKeys.None)
                    {
                        retorno = true;
                        // Handled keys do not reach the default focus handling.
                        e.Handled = true;
                    }
                    break;

                case Key.Enter:
                    retorno = true;
                    e.Handled = true;
                    break;

                case Key.Down:
                    retorno = true;
                    e.Handled = true;
                    break;
            }

            return retorno;
        }

        private bool teclaNavegacionAnterior(KeyEventArgs e)
        {
            bool retorno = false;
            switch (e.Key)
            {
                case Key.Tab:
                    // Tab counts as backward only with exactly Shift held.
                    if (Keyboard.Modifiers == ModifierKeys.Shift)
                    {
                        retorno = true;
                        e.Handled = true;
                    }
                    break;

                case Key.Escape:
                    retorno = true;
                    e.Handled = true;
                    break;

                case Key.Up:
                    retorno = true;
                    e.Handled = true;
                    break;
            }
            return retorno;
        }

        private void ModificaBarraBotones()
        {
            BarraBotones bb = null;
            // On a page the bar comes from PaginaBase; in a popup the loop does not stop, so the
            // last BarraBotones among the descendants is used.
            if (this.PaginaBase != null)
                bb = this.PaginaBase.barraBotones1;
            else if (this.PopupBase != null)
            {
                List<Object> hijos = new List<Object>();
                hijos = Servicios.Navegacion.BuscarHijos(PopupBase.Content, hijos);
                foreach (var hijo in hijos)
                    if (hijo.GetType() == typeof(BarraBotones))
                        bb = (BarraBotones)hijo;
            }

            // The bar is marked modified only when it has a save button.
            if (bb != null && bb.btnGuardar != null)
                bb.ModificarBarra(true);

            if (this.PManager != null)
                this.PManager.ModificarEntidad = true;

        }
        #endregion
    }
}
