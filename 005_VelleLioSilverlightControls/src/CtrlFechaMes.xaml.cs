/*
 * Implements a month-and-year entry box that keeps a fixed "__ / ____" mask in txtValor, accepts
 * only digits written in overwrite fashion, and exposes the result as Anio, Mes and Fecha, which
 * is built on the first day of the month. KeyDown filters keys and hands each digit to
 * ValidarKeyDown, which writes it into a mask position itself. TextChanged puts back a mask
 * character removed by Backspace or Delete, and ValidaFecha parses the text on focus loss or
 * forward navigation and completes a partial year. The fields _anio and _mes hold the state: the
 * Fecha getter rebuilds the date from them, and the Anio, Mes and Fecha setters write them and the
 * text. A PopupPickerMonth opened with an animation offers mouse selection and feeds its choice
 * back through Fecha.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using System.Windows.Controls.Primitives;

namespace VelleLio.Silverlight.Controls
{
    public partial class CtrlFechaMes : ControlBase
    {
        #region Variables Privadas

        /// <summary>
        /// Nine characters: month digits at indices 0–1, " / " at 2–4, year digits at 5–8. The
        /// index arithmetic in TextChanged, ValidarKeyDown and ValidaFecha depends on this layout.
        /// </summary>
        private const string _mascara = "__ / ____";
        /// <summary>
        /// When true, focus that reaches the control is passed on to txtValor with its text
        /// selected.
        /// </summary>
        private bool _puedeEnviarFoco;
        /// <summary>
        /// Raised by the Fecha setter whenever a non-null date is assigned, and by KeyDown on
        /// forward navigation when both month and year are positive.
        /// </summary>
        public event EventHandler FechaSeleccionada;
        /// <summary>
        /// KeyDown sets this to -1 on every key; TextChanged repairs the mask only while it is -1.
        /// </summary>
        private int _ultimoNumero;
        /// <summary>
        /// Reentrancy guard, because TextChanged assigns txtValor.Text, which raises TextChanged
        /// again.
        /// </summary>
        private bool _cambiando;

        /// <summary>
        /// Zero means "not set"; Fecha is null unless both _anio and _mes are positive.
        /// </summary>
        private int _anio = 0;
        private int _mes = 0;
        private DateTime? _fecha = null;

        #endregion

        #region Constructor

        public CtrlFechaMes()
        {
            this.InitializeComponent();
            this.Loaded += new RoutedEventHandler(CtrlFechaMes_Loaded);
            
            _anio = 0;
            _mes = 0;
            _puedeEnviarFoco = true;
            
            //Calendario
            btnCalendario.MouseLeftButtonDown += (s, a) => { a.Handled = true; };
            btnCalendario.MouseLeftButtonUp += new MouseButtonEventHandler(btnCalendario_MouseLeftButtonUp);
            
            // LostFocus bubbles, so focus leaving any element inside LayoutRoot closes the month
            // popup.
            LayoutRoot.LostFocus += (s, a) => { CerrarCalendario(); };
            
            GotFocus += new RoutedEventHandler(CtrlFechaMes_GotFocus);

            txtValor.KeyDown += new KeyEventHandler(txtValor_KeyDown);
            txtValor.KeyUp += new KeyEventHandler(txtValor_KeyUp);
            txtValor.TextChanged += new TextChangedEventHandler(txtValor_TextChanged);
            txtValor.GotFocus += new RoutedEventHandler(txtValor_GotFocus);
            txtValor.LostFocus += new RoutedEventHandler(txtValor_LostFocus);
        }

        #endregion

        #region Eventos

        private void CtrlFechaMes_Loaded(object sender, RoutedEventArgs e)
        {
            Tools.TimerUnaSolaVez(100, (s, a) => { AsignarFecha(); });
            
        }

        private void CtrlFechaMes_GotFocus(object sender, RoutedEventArgs e)
        {
            // Selecting everything before focusing lets the user start typing over the whole
            // value.
            if (_puedeEnviarFoco)
            {
                txtValor.SelectAll();
                txtValor.Focus();
            }
        }

        private void txtValor_GotFocus(object sender, RoutedEventArgs e)
        {
            txtValor.Background = new SolidColorBrush(Tools.ObtenerColorPorHexa("#FBFBBF"));
        }

        private void txtValor_LostFocus(object sender, RoutedEventArgs e)
        {
            txtValor.Background = new SolidColorBrush(Colors.White);
            // Leaving the box normalizes the text: a valid month keeps or completes the year, and
            // anything else resets to the mask.
            ValidaFecha();
        }

        private void txtValor_KeyDown(object sender, KeyEventArgs e)
        {
            // Marks this as a keyboard edit so a one-character deletion that follows can be
            // repaired in TextChanged.
            _ultimoNumero = -1;
            //Seleccionar fecha actual cuando presiona la tecla F9
            if (e.Key == Key.F9)
            {
                e.Handled = true;
                // F9 fills in the current month and year and moves focus on.
                this.Fecha = DateTime.Now;
                EnviarSiguiente(ControlSiguiente);
            }
            //No permitir borrar cuando hay texto seleccionado
            if (!e.Handled)
            {
                if (e.Key == Key.Delete || e.Key == Key.Back)
                {
                    // With a selection, Delete or Backspace is swallowed. TextChanged rebuilds
                    // only one missing character and replaces any shorter text with the bare mask.
                    if (txtValor.SelectedText.Length > 0)
                    {
                        e.Handled = true;
                    }
                }
            }
            //Bloquear teclas con Shift
            if (Keyboard.Modifiers == ModifierKeys.Shift)
            {
                // Any key pressed with Shift as the only modifier is blocked, including shifted
                // digits.
                e.Handled = true;
            }

            //Numeros normales y normales en NumPAd
            if (!e.Handled)
            {
                // A key other than a digit or Backspace is allowed through only if Tools classes
                // it as backward or forward navigation.
                if (!((e.Key >= Key.D0 && e.Key <= Key.D9) || (e.Key >= Key.NumPad0 && e.Key <= Key.NumPad9) || e.Key == Key.Back))
                {
                    if (!Tools.teclaNavegacionAnterior(e) && !Tools.teclaNavegacionSiguiente(e))
                    {
                        e.Handled = true;
                    }
                    else
                    {
                        e.Handled = false;
                    }
                }
            }
            if (!e.Handled)
            {
                // The TextBox never inserts digits itself: the event is handled and ValidarKeyDown
                // overwrites a mask character, so the text stays nine characters long.
                if (((e.Key >= Key.D0 && e.Key <= Key.D9) || (e.Key >= Key.NumPad0 && e.Key <= Key.NumPad9)))
                {
                    if (!Tools.teclaNavegacionAnterior(e) && !Tools.teclaNavegacionSiguiente(e))
                    {
                        e.Handled = true;
                        ValidarKeyDown(e);
                    }
                    else
                    {
                        e.Handled = false;
                    }
                }
            }
            // What reaches this point is Backspace or a navigation key. Backspace falls through to
            // the TextBox's own deletion, which TextChanged then repairs.
            if (!e.Handled)
            {
                CerrarCalendario();
                if (Tools.teclaNavegacionAnterior(e))
                {
                    EnviarAnterior(ControlAnterior);
                }
                if (Tools.teclaNavegacionSiguiente(e))
                {
                    // The typed text is committed first, so the check below and FechaSeleccionada
                    // see the parsed month and year.
                    ValidaFecha();
                    if (_anio > 0 && _mes > 0 && FechaSeleccionada != null)
                    {
                        FechaSeleccionada(this, new EventArgs());
                    }
                    EnviarSiguiente(ControlSiguiente);
                }
            }
        }

        private void txtValor_KeyUp(object sender, KeyEventArgs e)
        {
        }
        
        private void txtValor_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (!_cambiando)
            {
                int _selectionStart = txtValor.SelectionStart;

                _cambiando = true;

                // Exactly one character was removed, so the matching mask character is put back at
                // the caret. Example: "03 / 2024" with Backspace after the 4 leaves "03 / 202"
                // with the caret at 8, which becomes "03 / 202_".
                if (_ultimoNumero == -1 && txtValor.Text.Length == 8)
                {
                    switch (_selectionStart)
                    {
                        case 8:
                            txtValor.Text = txtValor.Text.Substring(0, _selectionStart) + "_";
                            txtValor.SelectionStart = _selectionStart;
                            break;
                        case 6:
                        case 7:
                        case 1:
                        case 5:
                            // A removed digit is restored as "_". When it was the first year digit
                            // (caret 5), the caret moves back to the end of the month at 2.
                            txtValor.Text = txtValor.Text.Substring(0, _selectionStart) + "_" + txtValor.Text.Substring(_selectionStart, txtValor.Text.Length - _selectionStart);
                            txtValor.SelectionStart = (_selectionStart == 5? 2: _selectionStart);
                            break;
                        case 2:
                        case 4:
                            // A removed space is restored, and the caret moves to the first year
                            // digit at 5.
                            txtValor.Text = txtValor.Text.Substring(0, _selectionStart) + " " + txtValor.Text.Substring(_selectionStart, txtValor.Text.Length - _selectionStart);
                            txtValor.SelectionStart = 5;
                            break;
                        case 3:
                            txtValor.Text = txtValor.Text.Substring(0, _selectionStart) + "/" + txtValor.Text.Substring(_selectionStart, txtValor.Text.Length - _selectionStart);
                            txtValor.SelectionStart = 5;
                            break;
                        case 0:
                            // The first month digit was removed, so "_" is prepended.
                            txtValor.Text = "_" + txtValor.Text.Substring(_selectionStart, txtValor.Text.Length - _selectionStart);
                            txtValor.SelectionStart = _selectionStart;
                            break;
                    }
                }

                // Any text shorter than eight characters, including empty text, is replaced by the
                // bare mask.
                if (txtValor.Text.Length < 8)
                {
                    txtValor.Text = _mascara;
                }
                _cambiando = false;
            }
        }
        
        private void btnCalendario_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            AbrirCalendario();
        }

        #endregion

        #region Propiedades

        public int Anio
        {
            get
            {
                return _anio;
            }
            set
            {
                // Fecha turns a null date into zero for both fields. Assigning Anio while Mes is 0
                // (or Mes while Anio is 0) therefore leaves both at 0, so assign Fecha to set
                // month and year together.
                _anio = value;
                if (_anio > 0 && _mes > 0)
                {
                    _fecha = new DateTime(_anio, _mes, 1);
                }
                else
                {
                    _fecha = null;
                }
                this.Fecha = _fecha;
            }
        }

        public int Mes
        {
            get
            {
                return _mes;
            }
            set
            {
                _mes = value;
                if (_anio > 0 && _mes > 0)
                {
                    _fecha = new DateTime(_anio, _mes, 1);
                }
                else
                {
                    _fecha = null;
                }
                this.Fecha = _fecha;
            }
        }

        /// <summary>
        /// Registers "Fecha" with a null default and an empty callback. The CLR property below
        /// reads and writes the private fields and txtValor rather than this property's value.
        /// </summary>
        public static readonly DependencyProperty _fechaDato = DependencyProperty.Register("Fecha", typeof(DateTime?), typeof(CtrlFechaMes), new PropertyMetadata(null, Fecha_PropertyChangedCallback));
        [System.ComponentModel.Category("Propiedades VELLELIO")]
        public DateTime? Fecha
        {
            get {
                // The getter ignores whatever was last assigned and rebuilds the first of the
                // month from _anio and _mes.
                if (_anio > 0 && _mes > 0)
                {
                    _fecha = new DateTime(_anio, _mes, 1);
                }
                else
                {
                    _fecha = null;
                }
                return _fecha;
            }
            set
            {
                _fecha = value;
                if (_fecha.HasValue)
                {
                    _anio = _fecha.Value.Year;
                    _mes = _fecha.Value.Month;
                    // Example: March 2024 is shown as "03 / 2024", because the month is
                    // zero-padded to two digits. The day of the assigned value is dropped.
                    txtValor.Text = string.Format("{0} / {1}", _mes.ToString("0#"), _anio);
                    if (FechaSeleccionada != null) { FechaSeleccionada(this, new EventArgs()); }
                }
                else
                {
                    _anio = 0;
                    _mes = 0;
                    // A null date clears both fields and shows the empty mask without raising
                    // FechaSeleccionada.
                    txtValor.Text = _mascara;
                }
            }
        }

        private static void Fecha_PropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
        }

        public string Etiqueta
        {
            get { return lblEtiqueta.Text; }
            set { lblEtiqueta.Text = value; }
        }
        public double WidthEtiqueta
        {
            get { return ColumnEtiqueta.Width.Value; }
            set
            {
                // Zero means the label column sizes to its content. The control width is then
                // recomputed from the measured label width plus 96 once the timer from Tools
                // fires, after layout has had a chance to measure.
                if (value == 0) {
                    ColumnEtiqueta.Width = GridLength.Auto;
                    Tools.TimerUnaSolaVez(100, (s, a) => {
                        this.Width = ColumnEtiqueta.ActualWidth + 96;
                    }); }
                else { ColumnEtiqueta.Width = new GridLength(value); this.Width = value + 96; };
            }
        }

        #endregion

        #region "Teclado y eventos del textbox"

        private void ValidarKeyDown(KeyEventArgs e)
        {
            // Turns the key name into its digit: Key.D7 becomes "D7" and then "7", and Key.NumPad3
            // becomes "NumPad3" and then "3".
            int _intKey = Convert.ToInt32(e.Key.ToString().Replace("NumPad", "").Replace("D", ""));
            int _selectionStart = txtValor.SelectionStart;
            // A caret inside the " / " separator jumps to the first year digit.
            if (_selectionStart > 1 && _selectionStart < 5) {
                _selectionStart = 5;
            }
            
            switch (_selectionStart)
            {
                case 0:
                    //primer pos solo permite 0 o 1
                    if (_intKey == 0 || _intKey == 1)
                    {
                        // Otherwise the digit is dropped and the caret stays at 0.
                        txtValor.Text = _intKey.ToString() + txtValor.Text.Substring(_selectionStart + 1, txtValor.Text.Length - (_selectionStart + 1));
                        txtValor.SelectionStart = 1;
                    }
                    break;
                case 1:
                    //segundo digitos + pos[0] = NN
                    int _pos0 = Convert.ToInt32(txtValor.Text.Substring(0, 1).Replace("_", "0"));
                    // Rejects 00 and 13–19, so the month is always 01–12. A rejected digit leaves
                    // "_" with the caret at 1. Example: "1_" plus 5 is refused, while "1_" plus 2
                    // gives "12" and moves the caret to 5.
                    if (_intKey > -1 && _intKey < 10 && (_pos0 != 0 || _intKey != 0) && (_pos0 != 1 || _intKey <= 2))
                    {
                        txtValor.Text = txtValor.Text.Substring(0, _selectionStart) + _intKey.ToString() + txtValor.Text.Substring(_selectionStart + 1, txtValor.Text.Length - (_selectionStart + 1));
                        txtValor.SelectionStart = 5;
                    }
                    else {
                        txtValor.Text = txtValor.Text.Substring(0, _selectionStart) + "_" + txtValor.Text.Substring(_selectionStart + 1, txtValor.Text.Length - (_selectionStart + 1));
                        txtValor.SelectionStart = _selectionStart;
                    }
                    break;
                case 5:
                    //tercer digito pos[5] != 0
                    if (_intKey > 0 && _intKey < 10)
                    {
                        txtValor.Text = txtValor.Text.Substring(0, _selectionStart) + _intKey.ToString() + txtValor.Text.Substring(_selectionStart + 1, txtValor.Text.Length - (_selectionStart + 1));
                        txtValor.SelectionStart = _selectionStart + 1;
                    }
                    break;
                case 2:
                case 3:
                case 4:
                case 6:
                case 7:
                case 8:
                    // The remaining year digits overwrite in place. After the last one at 8, the
                    // caret goes to 9, the end of the text, where later digits match no case and
                    // are dropped.
                    if (_intKey > -1 && _intKey < 10)
                    {
                        txtValor.Text = txtValor.Text.Substring(0, _selectionStart) + _intKey.ToString() + txtValor.Text.Substring(_selectionStart + 1, txtValor.Text.Length - (_selectionStart + 1));
                        if (_selectionStart == 6 || _selectionStart == 7)
                        {
                            txtValor.SelectionStart = _selectionStart + 1;
                        }
                        else {
                            txtValor.SelectionStart = 9;
                        }
                    }
                    break;
            }
        }

        private void ValidaFecha()
        {
            // TryParse yields 0 on failure, so "1_" or "__" leaves the month at 0.
            int.TryParse(txtValor.Text.Substring(0, 2), out _mes);
            // The year parses only when all four year characters are digits, such as "2024".
            // "20__" gives 0.
            int.TryParse(txtValor.Text.Substring(5, 4), out _anio);
            if (_mes > 0)
            {
                // A full year needs no change here; Fecha.Value rebuilds the date from the parsed
                // fields.
                if (_anio > 0) { DateTime dtt = Fecha.Value; }
                else {
                    // With an incomplete year, the first two year characters are read as a year
                    // within the current century. In 2025, "20__" or "202_" yields "20" + "20" =
                    // 2020.
                    if (int.TryParse(txtValor.Text.Substring(5, 2), out _anio))
                    {
                        _anio = Convert.ToInt32(DateTime.Now.Year.ToString().Substring(0, 2) + _anio.ToString("0#"));
                        this.Fecha = new DateTime(_anio, _mes, 1);
                    }
                    else {
                        // With fewer than two year digits, the current year is used.
                        _anio = DateTime.Now.Year;
                        this.Fecha = new DateTime(DateTime.Now.Year, _mes, 1);
                    }

                }
            }
            else {
                // Without a valid month, the whole value is cleared back to the mask.
                _anio = 0;
                _mes = 0;
                txtValor.Text = _mascara;
            }
        }

        private void AsignarFecha()
        {
        }
        #endregion

        #region Calendario

        public void AbrirCalendario()
        {
            txtValor.Focus();
            // Stops an opening animation that may still be running before a new popup replaces the
            // old one.
            this.myStory.Stop();
            PopupPickerMonth popup = new PopupPickerMonth(_anio, _mes);
            // A unique name lets the storyboard target this popup instance through TargetName.
            popup.Name = DateTime.Now.Ticks.ToString();
            popup.SeleccionoMes += new EventHandler((object s, EventArgs a) => {
                txtValor.Focus();
                // The popup passes the chosen first-of-month DateTime as the sender, not in the
                // event args.
                this.Fecha = (DateTime)s;
                CerrarCalendario();
                EnviarSiguiente(ControlSiguiente);
            });
            popupContent.Child = popup;
            popupContent.IsOpen = true;
            myDoubleAnimation.SetValue(Storyboard.TargetNameProperty, popup.Name);
            myStory.Begin();
        }

        public void CerrarCalendario()
        {
            // Does nothing unless a popup is open, so calls from LostFocus and KeyDown are
            // harmless when it is closed.
            if (popupContent.IsOpen && popupContent.Child != null)
            {
                PopupPickerMonth popup = (PopupPickerMonth)popupContent.Child;
                myStoryOpacity.Stop();
                myDoubleAnimationOpacity.SetValue(Storyboard.TargetNameProperty, popup.Name);
                // The popup is closed and emptied only when the fade-out completes. A new handler
                // is attached on each call.
                myStoryOpacity.Completed += new EventHandler((object ss, EventArgs aa) => {
                    popupContent.IsOpen = false;
                    popupContent.Child = null;
                });
                myStoryOpacity.Begin();
            }
        }

        #endregion
    }
}
