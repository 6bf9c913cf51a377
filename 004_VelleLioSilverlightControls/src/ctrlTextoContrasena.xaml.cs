/*
 * A TextBox that masks its input: the real characters live in Password, while Text shows only
 * PasswordChar repeated once per character. The TextChanged handler, hooked on load, copies any
 * characters typed past the current Password length into Password and then masks the box again.
 * OnKeyDown applies deletions and selection overwrites to Password before base handling. It then
 * rewrites Text from Password and masks it, keeping the caret within range.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.ComponentModel;

namespace VelleLio.Silverlight.Controls
{
    public partial class ctrlTextoContrasena : TextBox
    {
        private char _passwordChar = '*';
        /// <summary>
        /// Text holds only mask characters, so every edit has to be applied to this field.
        /// </summary>
        private string _password = "";

        public ctrlTextoContrasena()
        {
            InitializeComponent();
            Loaded += ctrlTextoContrasena_Loaded;
        }

        public bool AsignarMascara { get { return _asignarMascara; } set { _asignarMascara = value; } }

        bool _asignarMascara = true;
        [Category("Propiedades VELLELIO")]
        public char PasswordChar { get { return _passwordChar; } set { _passwordChar = value; } }
        [Category("Propiedades VELLELIO")]
        public string Password { get { return _password; } set { _password = value; if (AsignarMascara) { InicializarConversion(false); } } }

        private static void Password_PropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
        }

        private void ctrlTextoContrasena_Loaded(object sender, RoutedEventArgs e)
        {
            this.FontWeight = System.Windows.FontWeights.Bold;

            if (String.IsNullOrEmpty(Password))
            {
                Text = "";
            }
            // TextChanged is subscribed only after Text has been cleared, so that clearing never
            // reaches Password.
            TextChanged += ctrlTextoContrasena_TextChanged;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            int pos = SelectionStart;
            int longSel = SelectionLength;
            
            if (e.Key == Key.Back || e.Key == Key.Delete)
            {
                if (Password.Length > 0)
                {
                    // With Password "abcd", the caret at 1 and no selection, Delete removes index
                    // 1 and gives "acd". A selection removes its whole length.
                    if (pos < Password.Length)
                        Password = Password.Remove(pos, longSel > 0 ? longSel : 1);
                    else if (pos == Password.Length && e.Key == Key.Back)
                    {
                        // Backspace at the end shortens "abcd" to "abc" and returns early, so base
                        // handling and the masking below are skipped.
                        Password = Password.Remove(pos - 1, 1);
                        Select(Password.Length + 1, 0);
                        return;
                    }
                }
            }

            // A typed character replaces a selection by first cutting the selected range from
            // Password. Navigation and deletion keys are excluded so they keep the selection.
            if (SelectionLength > 0 && !e.Key.Equals(Key.Home) && !e.Key.Equals(Key.End) && !e.Key.Equals(Key.Tab) && !e.Key.Equals(Key.Left) && !e.Key.Equals(Key.Right) && !e.Key.Equals(Key.Back) && !e.Key.Equals(Key.Down) && !e.Key.Equals(Key.Up) && !e.Key.Equals(Key.Delete))
                Password = Password.Remove(SelectionStart, SelectionLength);

            Text = Password;
            Select(pos > Password.Length ? Password.Length : pos, 0);
            ConvertirCaracteres();

            //Analiza la tecla presionada para seleccionar texto o posicionar el cursor, mejorando la experiencia de usuario
            if (e.Key.Equals(Key.Home))
            {
                if (Keyboard.Modifiers.Equals(ModifierKeys.Shift))
                {
                    int aux = SelectionStart;
                    SelectionStart = 0;
                    // Shift+Home selects from 0 up to the former caret position. End without Shift
                    // moves the caret past the last mask character.
                    SelectionLength = aux;
                }
                else
                {
                    SelectionStart = 0;
                    SelectionLength = 0;
                }
            }
                //TERMINA EL INICIO
            else if (e.Key.Equals(Key.End))
            {
                if (Keyboard.Modifiers.Equals(ModifierKeys.Shift))
                {
                    SelectionLength = Text.Length - SelectionStart;
                }
                else
                {
                    SelectionStart = Text.Length;
                    SelectionLength = 0;
                }
            }
            //TEMINA FIN
            base.OnKeyDown(e);
        }

        private void ctrlTextoContrasena_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (AsignarMascara)
            {
                InicializarConversion();
            }
        }

        public void InicializarConversion(bool setear = true)
        {
            // With Password "ab" and Text "**x" after a keystroke, Substring(2) gives "x" and
            // Password becomes "abx". When Text is shorter than Password, nothing is appended.
            if (Text.Length >= Password.Length)
            {
                if(setear)
                    Password += Text.Substring(Password.Length); 
            }

            ConvertirCaracteres();
        }

        public void ConvertirCaracteres()
        {
            int pos = SelectionStart;
            // Assigning Text resets the caret, so the caret position is saved first and then
            // restored, clamped to the password length.
            Text = new string(PasswordChar, Password.Length);
            Select(pos > Password.Length ? Password.Length : pos, 0);
        }
    }
}
