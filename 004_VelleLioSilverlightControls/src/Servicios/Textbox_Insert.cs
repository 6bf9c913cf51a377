/*
 * Adds an overwrite mode, toggled with the Insert key, to an existing TextBox by hooking its key,
 * text and focus events. KeyDown flips TeclaInsert and sets AplicaInsert only for letters, digits
 * and the listed special keys typed while overwrite is on. The next TextChanged then deletes the
 * character just after the cursor, so the typed character replaces it, and always clears
 * AplicaInsert so a single key press removes at most one character. Gaining or losing focus turns
 * overwrite off.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;

namespace VelleLio.Silverlight.Controls.Servicios
{
    public class Textbox_Insert
    {
        /// <summary>
        /// The wrapped text box; its handlers stay attached for the lifetime of this object.
        /// </summary>
        private TextBox _txt;
        /// <summary>
        /// True while overwrite mode is on.
        /// </summary>
        private Boolean _teclaInsert;
        /// <summary>
        /// Set by a qualifying key press and used once by the following TextChanged.
        /// </summary>
        private Boolean _aplicaInsert;

        public Textbox_Insert(TextBox txt)
        {
            this._txt = txt;

            this._txt.KeyDown += new KeyEventHandler(_txt_KeyDown);
            this._txt.TextChanged += new TextChangedEventHandler(_txt_TextChanged);
            this._txt.GotFocus += new RoutedEventHandler(_txt_GotFocus);
            this._txt.LostFocus += new RoutedEventHandler(_txt_LostFocus);
        }
        
        /// <summary>
        /// Leaving the box turns overwrite off, so the mode never carries over to the next visit.
        /// </summary>
        void _txt_LostFocus(object sender, RoutedEventArgs e)
        {
            _teclaInsert = false;
        }

        void _txt_GotFocus(object sender, RoutedEventArgs e)
        {
            _teclaInsert = false;
        }

        private void _txt_KeyDown(object sender, KeyEventArgs e)
        {
            // Insert only toggles the mode; because Insert is not a printable key, the final line
            // still leaves AplicaInsert false afterwards.
            if (e.Key == Key.Insert)
            {
                if (_teclaInsert)
                {
                    _teclaInsert = false;
                    _aplicaInsert = false;
                }
                else
                {
                    _teclaInsert = true;
                    _aplicaInsert = true;
                }
            }

            if ((esNumero(e) || esLetra(e) || esCaracterEspecialTeclado(e)) && _teclaInsert)
            {
                // The navigation checks also mark the event handled when they match.
                if (!teclaNavegacionAnterior(e) && !teclaNavegacionSiguiente(e))
                {
                    _aplicaInsert = true;
                    return;
                }
            }

            // Reached for any key that should not overwrite, so TextChanged deletes nothing for
            // it.
            _aplicaInsert = false;
        }

        private void _txt_TextChanged(object sender, TextChangedEventArgs e)
        {
            var currentCursor = _txt.SelectionStart;
            // Nothing is deleted when the cursor is at the end, since there is no following
            // character to replace.
            if (_teclaInsert && _txt.Text.Length > 0 && currentCursor < _txt.Text.Length && _aplicaInsert)
            {
                // Removes the single character at the cursor; e.g. typing X into "abcd" after the
                // a gives "aXbcd" with the cursor at 2, and removing index 2 leaves "aXcd".
                _txt.Text = _txt.Text.Substring(0, currentCursor) + _txt.Text.Substring(currentCursor + 1, _txt.Text.Length - (currentCursor + 1));
                // Rewriting Text moves the caret, so it is put back where typing left it.
                _txt.SelectionStart = currentCursor;
            }

            _aplicaInsert = false;
        }

        /// <summary>
        /// Lets callers read or force overwrite mode from outside.
        /// </summary>
        public bool TeclaInsert
        {
            get
            {
                return _teclaInsert;
            }
            set
            {
                _teclaInsert = value;
            }
        }
        
        public bool AplicaInsert
        {
            get
            {
                return _aplicaInsert;
            }
            set
            {
                _aplicaInsert = value;
            }
        }

        private Boolean esLetra(KeyEventArgs e)
        {
            Boolean esLetra = false;
            List<Key> lsTeclas = new List<Key>();
            lsTeclas.Add(Key.A);
            lsTeclas.Add(Key.B);
            lsTeclas.Add(Key.C);
            lsTeclas.Add(Key.D);
            lsTeclas.Add(Key.E);
            lsTeclas.Add(Key.F);
            lsTeclas.Add(Key.G);
            lsTeclas.Add(Key.H);
            lsTeclas.Add(Key.I);
            lsTeclas.Add(Key.J);
            lsTeclas.Add(Key.K);
            lsTeclas.Add(Key.L);
            lsTeclas.Add(Key.M);
            lsTeclas.Add(Key.N);
            lsTeclas.Add(Key.O);
            lsTeclas.Add(Key.P);
            lsTeclas.Add(Key.Q);
            lsTeclas.Add(Key.R);
            lsTeclas.Add(Key.S);
            lsTeclas.Add(Key.T);
            lsTeclas.Add(Key.U);
            lsTeclas.Add(Key.V);
            lsTeclas.Add(Key.W);
            lsTeclas.Add(Key.X);
            lsTeclas.Add(Key.Y);
            lsTeclas.Add(Key.Z);
            // Each key appears once in the list, so a match count of 1 means the key is a letter.
            if (lsTeclas.Where(l => l == e.Key).ToList().Count == 1)
                esLetra = true;

            // One platform key code is also accepted as a letter.
            if (e.PlatformKeyCode == 192)
                esLetra = true;

            return esLetra;
        }

        /// <summary>
        /// Covers the top-row digits, keypad digits and the four keypad operator keys.
        /// </summary>
        private Boolean esNumero(KeyEventArgs e)
        {
            Boolean esNumero = false;
            List<Key> lsTeclas = new List<Key>();
            lsTeclas.Add(Key.D1);
            lsTeclas.Add(Key.D2);
            lsTeclas.Add(Key.D3);
            lsTeclas.Add(Key.D4);
            lsTeclas.Add(Key.D5);
            lsTeclas.Add(Key.D6);
            lsTeclas.Add(Key.D7);
            lsTeclas.Add(Key.D8);
            lsTeclas.Add(Key.D9);
            lsTeclas.Add(Key.D0);
            lsTeclas.Add(Key.NumPad1);
            lsTeclas.Add(Key.NumPad2);
            lsTeclas.Add(Key.NumPad3);
            lsTeclas.Add(Key.NumPad4);
            lsTeclas.Add(Key.NumPad5);
            lsTeclas.Add(Key.NumPad6);
            lsTeclas.Add(Key.NumPad7);
            lsTeclas.Add(Key.NumPad8);
            lsTeclas.Add(Key.NumPad9);
            lsTeclas.Add(Key.NumPad0);
            lsTeclas.Add(Key.Divide);
            lsTeclas.Add(Key.Multiply);
            lsTeclas.Add(Key.Subtract);
            lsTeclas.Add(Key.Add);
            if (lsTeclas.Where(l => l == e.Key).ToList().Count == 1)
                esNumero = true;

            return esNumero;
        }

        private Boolean esCaracterEspecialTeclado(KeyEventArgs e)
        {
            Boolean esCaracterEspecialTeclado = false;
            // These are matched against the platform key code rather than the Key value.
            List<int> lsTeclas = new List<int>();
            lsTeclas.Add(32);
            lsTeclas.Add(187);
            lsTeclas.Add(188);
            lsTeclas.Add(189);
            lsTeclas.Add(190);
            lsTeclas.Add(191);
            lsTeclas.Add(219);
            lsTeclas.Add(221);
            lsTeclas.Add(222);
            if (lsTeclas.Where(l => l == e.PlatformKeyCode).ToList().Count == 1)
                esCaracterEspecialTeclado = true;

            return esCaracterEspecialTeclado;
        }

        /// <summary>
        /// Enter, Down, and Tab with no modifier are forward navigation; a match is marked handled.
        /// </summary>
        private bool teclaNavegacionSiguiente(KeyEventArgs e)
        {
            Boolean esTeclaNavegacion = false;
            switch (e.Key)
            {
                case Key.Enter:
                    esTeclaNavegacion = true;
                    e.Handled = true;
                    break;

                case Key.Tab:
                    if (Keyboard.Modifiers.Equals(ModifierKeys.None))
                    {
                        esTeclaNavegacion = true;
                        e.Handled = true;
                    }
                    break;

                case Key.Down:
                    esTeclaNavegacion = true;
                    e.Handled = true;
                    break;
            }

            return esTeclaNavegacion;
        }

        /// <summary>
        /// Escape, Up, and Tab with only Shift held are backward navigation; a match is marked
        /// handled.
        /// </summary>
        private bool teclaNavegacionAnterior(KeyEventArgs e)
        {
            Boolean esTeclaNavegacion = false;
            switch (e.Key)
            {
                case Key.Escape:
                    esTeclaNavegacion = true;
                    e.Handled = true;
                    break;

                case Key.Tab:
                    if (Keyboard.Modifiers.Equals(ModifierKeys.Shift))
                    {
                        esTeclaNavegacion = true;
                        e.Handled = true;
                    }
                    break;

                case Key.Up:
                    esTeclaNavegacion = true;
                    e.Handled = true;
                    break;
            }

            return esTeclaNavegacion;
        }
    }
}
