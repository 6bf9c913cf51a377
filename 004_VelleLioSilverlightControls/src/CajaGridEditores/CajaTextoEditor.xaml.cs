/*
 * Text box for grid editing that caps input at `Longitud` characters (100 unless set), selects all
 * its text when loaded, and can take focus after a delay through the shared one-shot timer.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Browser;
using VelleLio.Silverlight.Base;

namespace VelleLio.Silverlight.Controls.CajaGridEditores
{
    public partial class CajaTextoEditor : TextBox
    {
        private int _longitud = 100;
        private enumTipoDato _tipoDato;

        public int Longitud
        {
            get { return _longitud; }
            set { _longitud = value; }
        }

        public enumTipoDato TipoDato
        {
            get { return _tipoDato; }
            set { _tipoDato = value; }
        }

        public CajaTextoEditor()
        {
            InitializeComponent();

            // Negative vertical padding and a fixed 16-pixel height keep the box compact inside a
            // grid cell.
            Padding = new Thickness(0, -1, 0, -1);
            Height = 16;

            this.Loaded += new RoutedEventHandler(CajaTextoEditor_Loaded);
            this.KeyDown += new KeyEventHandler(CajaTextoEditor_KeyDown);
        }

        void CajaTextoEditor_KeyDown(object sender, KeyEventArgs e)
        {
            // Once the text has reached `Longitud`, every key except the listed navigation and
            // editing keys is blocked. For example, with `Longitud` 3 and text "abc", pressing "d"
            // is swallowed.
            if ((this.Text.Length >= _longitud && e.Key != Key.Tab && e.Key != Key.Enter && e.Key != Key.Escape && e.Key != Key.Shift && e.Key != Key.Left && e.Key != Key.Right && e.Key != Key.Up && e.Key != Key.Down && e.Key != Key.Back && e.Key != Key.CapsLock && e.Key != Key.Insert && e.Key != Key.Ctrl))
            {
                if (this.SelectionLength == 0)
                {
                    e.Handled = true;//Es el Caso hasta que hay un select para sobreescribir lo seleccionado.
                }
                else
                {
                    // With a selection, the key goes through so the typed character replaces the
                    // selected text.
                    e.Handled = false;
                }
            }
        }

        void CajaTextoEditor_Loaded(object sender, RoutedEventArgs e)
        {
            // Selecting all on load means the first keystroke replaces the existing value.
            this.SelectAll();
        }

        public void Foco(int milisegundos = 0)
        {
            // A delay of 0 is turned into 50 ms, so focus is always set from a timer callback and
            // never at once.
            Tools.TimerUnaSolaVez(milisegundos.Equals(0)?50 :milisegundos, (s, a) =>
            {
                this.Focus();
            });
        }
    }
}
