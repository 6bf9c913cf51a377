/*
 * A basic rich-text editor control that wraps a RichTextBox (rb_Text) with a toolbar for font,
 * size, bold, italic, underline, colour and alignment, plus two popups that insert mail and web
 * hyperlinks. Toolbar actions write formatting to the current selection. rb_Text_SelectionChanged
 * reads the formatting back from the selection to set the combos and toggle buttons, so the two
 * directions form a loop through the combo SelectionChanged handlers. Content is read and written
 * as plain text or XAML. ConvertXAMLToHTML turns the XAML into a rough HTML string through an
 * ordered chain of string replacements. Focus is redirected into the text box only while the mouse
 * is off the toolbar and no popup is open.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Collections.ObjectModel;
using System.IO;
using System.Xml.Linq;

namespace VelleLio.Silverlight.Controls
{
    public partial class EditorHTMLBasico : ControlBase
    {
        /// <summary>
        /// Set once the first Loaded event has filled the font and size combos, so a later Loaded
        /// does not add the items again.
        /// </summary>
        private bool _loaded;
        /// <summary>
        /// False while the mouse is over the toolbar, so a toolbar click does not make the
        /// control's GotFocus handler select all text and pull focus into rb_Text.
        /// </summary>
        private bool _puedeEnviarFoco;
        /// <summary>
        /// Shared by both the mail popup and the link popup: each opener sets it and each closer
        /// clears it, so it means "some popup is open".
        /// </summary>
        private bool _popupCorreoAbierto;
        /// <summary>
        /// Backing value for Text. The getter refreshes it from the box on every read, so it is not
        /// a cache that can be trusted between calls.
        /// </summary>
        private string _text;

        /// <summary>
        /// Wires every toolbar button, both popups' keyboard chains and the focus handlers. Nothing
        /// is loaded into the combos here; that waits for the Loaded event.
        /// </summary>
        public EditorHTMLBasico()
        {
            InitializeComponent();
            Loaded   += EditorHTML_Loaded;
            _loaded   = false;
            rb_Text.AcceptsReturn = true;
            _puedeEnviarFoco = true;
            _popupCorreoAbierto = false;

            // Changing either combo applies its value to the current selection. Setting
            // SelectedItem from code in rb_Text_SelectionChanged also reaches these handlers.
            cboFuente.SelectionChanged += cboFuente_SelectionChanged;
            cboTamano.SelectionChanged += cboTamano_SelectionChanged;
            
            btnSubirTamano.Click += new MouseButtonEventHandler(btnSubirTamano_Click);
            btnBajarTamano.Click += new MouseButtonEventHandler(btnBajarTamano_Click);
            btnNegritas.Click += new MouseButtonEventHandler(btnNegritas_Click);
            btnCuriva.Click += new MouseButtonEventHandler(btnCuriva_Click);
            btnSubrayado.Click += new MouseButtonEventHandler(btnSubrayado_Click);
            btnColorLetra.SeleccionColor += new EventHandler(btnColorLetra_SeleccionColor);
            btnTextoIzquierda.Click += new MouseButtonEventHandler(btnTextoIzquierda_Click);
            btnTextoCentrado.Click  += new MouseButtonEventHandler(btnTextoCentrado_Click);
            btnTextoDerecha.Click   += new MouseButtonEventHandler(btnTextoDerecha_Click);
            btnTextoJustificado.Click += new MouseButtonEventHandler(btnTextoJustificado_Click);
            btnNuevo.Click += new MouseButtonEventHandler(btnNuevo_Click);

            // Forward/back focus chain for the mail popup: address box, then add button, then
            // cancel button, with each link also wired in reverse.
            txtDireccionCorreo.ControlSiguiente = btnAgregarCorreo;
            txtDireccionCorreo.OnControlAdelante += (s, a) => { btnAgregarCorreo.Focus(); };
            btnAgregarCorreo.ControlAnterior = txtDireccionCorreo;
            btnAgregarCorreo.OnControlAtras += (s, a) => { txtDireccionCorreo.Focus(); };
            btnAgregarCorreo.ControlSiguiente = btnCancelarCorreo;
            btnAgregarCorreo.OnControlAdelante += (s, a) => { btnCancelarCorreo.Focus(); };
            btnCancelarCorreo.ControlAnterior = btnAgregarCorreo;
            btnCancelarCorreo.OnControlAtras += (s, a) => { btnAgregarCorreo.Focus(); };

            // The insert button only opens the popup. The hyperlink is built later, when the add
            // button inside the popup is clicked.
            btnInsertarCorreo.Click += new MouseButtonEventHandler(btnInsertarCorreo_Click);
            btnCancelarCorreo.Boton_Click += (s, a) => { CerrarPopupCorreo(); };
            btnAgregarCorreo.Boton_Click += new EventHandler(btnAgregarCorreo_Boton_Click);

            // Same focus chain for the link popup, with one more step: display text, URL, add
            // button, cancel button.
            txtTextoMostrarEnlace.ControlSiguiente = txtEnlace;
            txtTextoMostrarEnlace.OnControlAdelante += (s, a) => { txtEnlace.Focus(); };
            txtEnlace.ControlAnterior = txtTextoMostrarEnlace;
            txtEnlace.OnControlAtras += (s, a) => { txtTextoMostrarEnlace.Focus(); };
            txtEnlace.ControlSiguiente = btnAgregarEnlace;
            txtEnlace.OnControlAdelante += (s, a) => { btnAgregarEnlace.Focus(); };
            btnAgregarEnlace.ControlAnterior = txtEnlace;
            btnAgregarEnlace.OnControlAtras += (s, a) => { txtEnlace.Focus(); };
            btnAgregarEnlace.ControlSiguiente = btnCancelarEnlace;
            btnAgregarEnlace.OnControlAdelante += (s, a) => { btnCancelarEnlace.Focus(); };
            btnCancelarEnlace.ControlAnterior = btnAgregarEnlace;
            btnCancelarEnlace.OnControlAtras += (s, a) => { btnAgregarEnlace.Focus(); };
            btnInsertarEnlace.Click += new MouseButtonEventHandler(btnInsertarEnlace_Click);
            btnCancelarEnlace.Boton_Click += (s, a) => { CerrarPopupEnlace(); };
            btnAgregarEnlace.Boton_Click += new EventHandler(btnAgregarEnlace_Boton_Click);

            // Keeps the toolbar in step with whatever text is selected or under the caret.
            rb_Text.SelectionChanged += rb_Text_SelectionChanged;
            this.GotFocus  += new RoutedEventHandler(EditorHTMLBasico_GotFocus);
            rb_Text.GotFocus += new RoutedEventHandler(rb_Text_GotFocus);
            rb_Text.LostFocus += new RoutedEventHandler(rb_Text_LostFocus);
            // After each key release, any CR or LF left inside the XAML is replaced with a space.
            rb_Text.KeyUp += (s, a) =>
                {
                    string rbxaml = rb_Text.Xaml;

                    // Reads rb_Text.Xaml again instead of using rbxaml. Both hold the markup as it
                    // was at the start of the handler.
                    if (rb_Text.Xaml.Contains("\r") || rb_Text.Xaml.Contains("\n"))
                    {
                        TextReader sr = new StringReader(rbxaml);

                        // The parsed document is thrown away. If the markup is not well-formed
                        // XML, XDocument.Load throws here and the replacement below does not run.
                        XDocument.Load(sr);
                        sr.Close();

                        // Writing Xaml back rebuilds the box content from markup. For example, a
                        // line break stored as "a\r\nb" inside a run becomes "a  b".
                        rb_Text.Xaml = rb_Text.Xaml.Replace("\r", " ").Replace("\n", " ");
                    };
                };

            // While the pointer is over the toolbar, focus redirection is turned off.
            sp_Toolbar.MouseEnter += (s, a)  => { _puedeEnviarFoco = false; };
            // Leaving the toolbar turns redirection back on, but not while a popup is open, so
            // focus can stay in the popup's fields.
            sp_Toolbar.MouseLeave += (s, a)  => { _puedeEnviarFoco = (_popupCorreoAbierto ? false : true); };
        }
        /// <summary>
        /// Fills the combos once and sets the box's default font and size of 12. These defaults
        /// match the values that ConvertXAMLToHTML strips or expects.
        /// </summary>
        private void EditorHTML_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire again when the control is added back to the visual tree. Without
            // this guard the combo lists would fill with duplicates.
            if (!_loaded)
            {
                CargarCombos();
                _loaded = true;
                this.rb_Text.FontFamily = new FontFamily("Portable User Interface");
                this.rb_Text.FontSize = 12;
            }
        }
        /// <summary>
        /// Moves the size combo one entry up, capped at the last item, then applies the size. With
        /// no selection (index -1), the first click selects index 0.
        /// </summary>
        private void btnSubirTamano_Click(object sender, MouseButtonEventArgs e)
        {
            // ItemsSource must already be the ObservableCollection<String> built by AgrearItem, so
            // this depends on CargarCombos having run.
            if ((cboTamano.SelectedIndex < ((ObservableCollection<String>)(cboTamano.ItemsSource)).Count-1))
            {
                cboTamano.SelectedIndex = cboTamano.SelectedIndex+1;
            }
            // Also called directly, because at the top of the list the index does not change and
            // SelectionChanged would not fire. When the index does change, the size is applied
            // twice, with the same value each time.
            CambioTamano();
        }
        /// <summary>
        /// Mirror of btnSubirTamano_Click, stopping at index 0.
        /// </summary>
        private void btnBajarTamano_Click(object sender, MouseButtonEventArgs e)
        {
            if (cboTamano.SelectedIndex > 0)
            {
                cboTamano.SelectedIndex = cboTamano.SelectedIndex-1;
            }
            CambioTamano();
        }
        /// <summary>
        /// Applies bold or normal weight according to the button's pressed state. With an empty
        /// selection, only the button state changes and the text keeps its weight.
        /// </summary>
        private void btnNegritas_Click(object sender, MouseButtonEventArgs e)
        {
            if (rb_Text.Selection.Text.Length > 0)
            {
                this.rb_Text.Selection.ApplyPropertyValue(Run.FontWeightProperty, btnNegritas.Presionado ? FontWeights.Bold : FontWeights.Normal);
            }
        }
        private void btnCuriva_Click(object sender, MouseButtonEventArgs e)
        {
            if (rb_Text.Selection.Text.Length > 0)
            {
                this.rb_Text.Selection.ApplyPropertyValue(Run.FontStyleProperty, btnCuriva.Presionado ? FontStyles.Italic : FontStyles.Normal);
            }
        }
        private void btnSubrayado_Click(object sender, MouseButtonEventArgs e)
        {
            if (rb_Text.Selection.Text.Length > 0)
            {
                this.rb_Text.Selection.ApplyPropertyValue(Run.TextDecorationsProperty, btnSubrayado.Presionado ? TextDecorations.Underline : null);
            }
        }
        /// <summary>
        /// The four alignment buttons act as a radio group through toogleTextAlign, which also
        /// applies the alignment to the selection's paragraphs.
        /// </summary>
        private void btnTextoIzquierda_Click(object sender, MouseButtonEventArgs e)
        {
            toogleTextAlign(TextAlignment.Left);
        }
        private void btnTextoCentrado_Click(object sender, MouseButtonEventArgs e)
        {
            toogleTextAlign(TextAlignment.Center);  
        }
        private void btnTextoDerecha_Click(object sender, MouseButtonEventArgs e)
        {             
            toogleTextAlign(TextAlignment.Right);  
        }
        private void btnTextoJustificado_Click(object sender, MouseButtonEventArgs e)
        {
            toogleTextAlign(TextAlignment.Justify);  
        }
        /// <summary>
        /// The event's sender object is itself used as the foreground value for the selected text.
        /// Nothing is applied when the selection is empty.
        /// </summary>
        private void btnColorLetra_SeleccionColor(object sender, EventArgs e)
        {
            if (rb_Text.Selection.Text.Length > 0)
            {
                rb_Text.Selection.ApplyPropertyValue(Run.ForegroundProperty, sender);
            }
        }
        /// <summary>
        /// Clears the whole document by selecting everything and replacing it with an empty string.
        /// </summary>
        private void btnNuevo_Click(object sender, MouseButtonEventArgs e)
        {
            rb_Text.SelectAll();
            rb_Text.Selection.Text = ""; 
        }
        /// <summary>
        /// Clears the address box, shows the mail popup, marks a popup as open so focus redirection
        /// stays off, and puts the caret in the address box.
        /// </summary>
        private void btnInsertarCorreo_Click(object sender, MouseButtonEventArgs e)
        {
            txtDireccionCorreo.Text = "";
            PopupCorreo.Visibility = Visibility.Visible;
            _popupCorreoAbierto = true;
            txtDireccionCorreo.Focus();
        }
        /// <summary>
        /// Validates the address. If it is empty, an alert is shown and its callback returns focus
        /// to the address box; the popup stays open.
        /// </summary>
        private void btnAgregarCorreo_Boton_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtDireccionCorreo.Text))
            {
                string mensaje = "Debe Indicar una dirección de correo electrónico.";
                enumTipoAlerta tipo = enumTipoAlerta.Advertencia;
                enumTipoSecuenciaBotones botones = enumTipoSecuenciaBotones.Ninguno;
                CajaAlerta.Mostrar(mensaje, tipo, botones, (s1, a1) => { txtDireccionCorreo.Focus(); });
            }
            else
            {
                // The visible text is the address itself, and the target is "mailto:" plus the
                // address. The link replaces the current selection, or is inserted at the caret.
                Hyperlink Enlace = new Hyperlink();
                Enlace.Inlines.Add(txtDireccionCorreo.Text);
                Enlace.NavigateUri = new System.Uri("mailto:" + txtDireccionCorreo.Text);
                rb_Text.Selection.Insert(Enlace);
                // Hides the popup, clears the shared popup flag and returns focus to the editor.
                CerrarPopupCorreo();
            }
        }
        /// <summary>
        /// Prefills both fields with sample text so the user edits it instead of typing from
        /// scratch. The same shared popup flag as the mail popup is set.
        /// </summary>
        private void btnInsertarEnlace_Click(object sender, MouseButtonEventArgs e)
        {
            txtTextoMostrarEnlace.Text = "Mi Sitio Web";
            txtEnlace.Text = "http://www.misitio.com.mx";
            PopupEnlace.Visibility = Visibility.Visible;
            _popupCorreoAbierto = true;
            txtTextoMostrarEnlace.Focus();
        }
        /// <summary>
        /// Requires a URL. An empty URL shows an alert and refocuses the URL box. An empty display
        /// text is allowed.
        /// </summary>
        private void btnAgregarEnlace_Boton_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtEnlace.Text))
            {
                string mensaje = "Debe Indicar una dirección web.";
                enumTipoAlerta tipo = enumTipoAlerta.Advertencia;
                enumTipoSecuenciaBotones botones = enumTipoSecuenciaBotones.Ninguno;
                CajaAlerta.Mostrar(mensaje, tipo, botones, (s1, a1) => { txtEnlace.Focus(); });
            }
            else
            {
                Hyperlink Enlace = new Hyperlink();
                // If the display text is empty, the URL itself is shown as the link text.
                Enlace.Inlines.Add((string.IsNullOrEmpty(txtTextoMostrarEnlace.Text) ? txtEnlace.Text : txtTextoMostrarEnlace.Text));
                // System.Uri needs an absolute URI here. A value without a scheme makes this
                // constructor throw.
                Enlace.NavigateUri = new System.Uri(txtEnlace.Text );
                rb_Text.Selection.Insert(Enlace);
                CerrarPopupEnlace();
            }
        }
        private void cboFuente_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            CambioFuente();
        }
        /// <summary>
        /// Applies the chosen family to the selection. It runs only when there is selected text and
        /// a chosen font, so clearing the combo to null never resets fonts.
        /// </summary>
        private void CambioFuente()
        {
            if ((rb_Text.Selection.Text.Length > 0) && (cboFuente.SelectedItem != null))
            {
                rb_Text.Selection.ApplyPropertyValue(Run.FontFamilyProperty, new FontFamily(cboFuente.SelectedItem.ToString()));
            }
        }
        private void cboTamano_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            CambioTamano();
        }
        /// <summary>
        /// The size entries carry a leading space (see CargarCombos), so the text is trimmed before
        /// parsing. For example, " 14" becomes 14.0.
        /// </summary>
        private void CambioTamano()
        {
            if ((rb_Text.Selection.Text.Length > 0) && (cboTamano.SelectedItem != null))
            {
                rb_Text.Selection.ApplyPropertyValue(Run.FontSizeProperty, Convert.ToDouble(cboTamano.SelectedItem.ToString().Trim()));
            }
        }
        /// <summary>
        /// Reads each formatting property of the selection and reflects it on the toolbar. A null
        /// value, or a value whose runtime type is plain object (no single value for the whole
        /// selection), clears that control. Setting the combos here runs their handlers, which
        /// reapply the same value to the selection.
        /// </summary>
        private void rb_Text_SelectionChanged(object sender, RoutedEventArgs e)
        {
            if (rb_Text.Selection.GetPropertyValue(Run.FontFamilyProperty) != null)
            {
                // For a font name not in the list, the loop finds no match and the combo keeps its
                // previous selection instead of clearing.
                if (rb_Text.Selection.GetPropertyValue(Run.FontFamilyProperty).GetType() != typeof(object))
                {
                    FontFamily Fuente = (FontFamily)rb_Text.Selection.GetPropertyValue(Run.FontFamilyProperty);
                    foreach (String item in  cboFuente.ItemsSource)
                    {
                        if (item == Fuente.Source)
                        {
                            cboFuente.SelectedItem = item;
                            break;
                        }
                    }
                }
                else
                {
                    cboFuente.SelectedItem = null;
                }
            }
            else
            {
                cboFuente.SelectedItem = null;
            }
            // The size is shown only if it formats to an entry in the list.
            if (rb_Text.Selection.GetPropertyValue(Run.FontSizeProperty) != null)
            {
                if (rb_Text.Selection.GetPropertyValue(Run.FontSizeProperty).GetType() != typeof(object))
                {
                    double tamano = Convert.ToDouble( rb_Text.Selection.GetPropertyValue(Run.FontSizeProperty));
                    foreach (String item in ((ObservableCollection<String>) cboTamano.ItemsSource))
                    {
                        // The "###0" format rounds to a whole number and the leading space matches
                        // CargarCombos. For example, 13.6 gives " 14". An odd size such as 13
                        // matches no even-size entry, so the combo keeps its previous item.
                        if (item == " " + tamano.ToString("###0"))
                        {
                            cboTamano.SelectedItem = item;
                            break;
                        }
                    }
                }
                else
                {
                    cboTamano.SelectedItem = null;
                }
            }
            else
            {
                cboTamano.SelectedItem = null;
            }
            if (rb_Text.Selection.GetPropertyValue(Run.FontWeightProperty) != null)
            {
                if (rb_Text.Selection.GetPropertyValue(Run.FontWeightProperty).GetType() != typeof(object))
                {
                    // The button is pressed only for exactly Bold. Other heavy weights such as
                    // SemiBold leave it released.
                    btnNegritas.Presionado = ((FontWeight) rb_Text.Selection.GetPropertyValue(Run.FontWeightProperty) == FontWeights.Bold);
                }
                else
                {
                    btnNegritas.Presionado = false;
                }
            }
            else
            {
                btnNegritas.Presionado = false;
            }
            if (rb_Text.Selection.GetPropertyValue(Run.FontStyleProperty) != null)
            {
                if (rb_Text.Selection.GetPropertyValue(Run.FontStyleProperty).GetType() != typeof(object))
                {
                    btnCuriva.Presionado = ((FontStyle) rb_Text.Selection.GetPropertyValue(Run.FontStyleProperty) == FontStyles.Italic);
                }
                else
                {
                    btnCuriva.Presionado = false;
                }
            }
            else
            {
                btnCuriva.Presionado = false;
            }
            if (rb_Text.Selection.GetPropertyValue(Run.TextDecorationsProperty) != null)
            {
                if (rb_Text.Selection.GetPropertyValue(Run.TextDecorationsProperty).GetType() != typeof(object))
                {
                    // Compared with TextDecorations.Underline, so the button is pressed only when
                    // the selection reports that decoration collection.
                    btnSubrayado.Presionado = ((TextDecorationCollection)rb_Text.Selection.GetPropertyValue(Run.TextDecorationsProperty)) == TextDecorations.Underline;
                }
                else
                {
                    btnSubrayado.Presionado = false;
                }
            }
            else
            {
                btnSubrayado.Presionado = false;
            }
            // The colour button never shows a state from the selection; it is always released
            // here.
            this.btnColorLetra.Presionado = false;
            // Passes false to toogleTextAlign so that only the buttons follow the paragraph
            // alignment. Passing true would write the alignment back to the selection on every
            // caret move.
            if (rb_Text.Selection.GetPropertyValue(Paragraph.TextAlignmentProperty) != null)
            {
                if (rb_Text.Selection.GetPropertyValue(Paragraph.TextAlignmentProperty).GetType() != typeof(object))
                {
                    TextAlignment alineacion = (TextAlignment)rb_Text.Selection.GetPropertyValue(Paragraph.TextAlignmentProperty);
                    toogleTextAlign(alineacion,false);
                }
                else
                {
                    toogleTextAlign(TextAlignment.Left, false);
                }
            }
            else
            {
                toogleTextAlign(TextAlignment.Left, false);
            }
        }
        /// <summary>
        /// When focus reaches the control itself, it is forwarded to the text box with all text
        /// selected. This is skipped while the mouse is on the toolbar or a popup is open, so those
        /// clicks keep their own focus.
        /// </summary>
        private void EditorHTMLBasico_GotFocus(object sender, RoutedEventArgs e)
        {
            if (_puedeEnviarFoco && !_popupCorreoAbierto)
            {
                this.rb_Text.SelectAll();
                this.rb_Text.Focus();
            }
        }
        /// <summary>
        /// Highlights the box with a fixed colour built from a hex string while it has focus.
        /// LostFocus sets it back to white.
        /// </summary>
        private void rb_Text_GotFocus(object sender, RoutedEventArgs e)
        {
            this.rb_Text.Background = new SolidColorBrush(Base.Tools.ObtenerColorPorHexa("#FBFBBF"));
        }
        private void rb_Text_LostFocus(object sender, RoutedEventArgs e)
        {
            this.rb_Text.Background = new SolidColorBrush(Colors.White);
        }
        /// <summary>
        /// Both closers clear the same shared flag. Focus returns to rb_Text, which does not select
        /// all text; only the control-level GotFocus does.
        /// </summary>
        private void CerrarPopupCorreo()
        {
            PopupCorreo.Visibility = Visibility.Collapsed;
            _popupCorreoAbierto = false;
            this.rb_Text.Focus();
        }
        private void CerrarPopupEnlace()
        {
            PopupEnlace.Visibility = Visibility.Collapsed;
            _popupCorreoAbierto = false;
            this.rb_Text.Focus();
        }
        /// <summary>
        /// Resets only the toolbar controls to their unpressed defaults. The text and its
        /// formatting are left as they are.
        /// </summary>
        public void ReiniciarEditor()
        {
            cboFuente.SelectedValue = 0;
            cboTamano.SelectedValue = 0;
            btnNegritas.Presionado = false;
            btnCuriva.Presionado = false;
            btnSubrayado.Presionado = false;
            btnColorLetra.Presionado = false;
            btnTextoIzquierda.Presionado = false;
            btnTextoCentrado.Presionado = false;
            btnTextoDerecha.Presionado = false;
            btnTextoJustificado.Presionado = false;
        }

        /// <summary>
        /// Returns the raw XAML of the box, with the same value as the Xaml getter.
        /// </summary>
        public string ObtenerXAML()
        {
            return this.rb_Text.Xaml;
        }
        /// <summary>
        /// Builds HTML by applying literal replacements in a fixed order, so each step depends on
        /// what the steps before it left behind. The order is: strip attributes with default
        /// values; rename Hyperlink, Section, Paragraph and Run to a, p, p and font; turn attribute
        /// names into CSS prefixes; end each value with a semicolon; then wrap the first property
        /// in style='. Attributes or values not listed here pass through unchanged.
        /// </summary>
        public static string ConvertXAMLToHTML(string xaml)
        {
            // Worked example: <Run FontWeight="Bold" FontStyle="Italic"> becomes <font
            // font-weight:Bold" font-style:Italic">. The "\">" step then makes this <font
            // font-weight:Bold" font-style:Italic'>, and ":Bold\"" makes it <font
            // font-weight:Bold; font-style:Italic'>. Finally "<font font-weight:" produces <font
            // style='font-weight:Bold; font-style:Italic'>. Moving a step changes which patterns
            // still match.
            string html = xaml.Replace(
                                      " Foreground=\"#FF337CBB\" TextDecorations=\"Underline\" NavigateUri=\"", " href='").Replace(" MouseOverForeground=\"#FFED6E00\"", "")
                              .Replace("<Hyperlink ", "<a ")
                              .Replace("</Hyperlink>", "</a>")
                              .Replace("<Section", "<p")
                              .Replace(" xml:space=\"preserve\"", "")
                              .Replace( " HasTrailingParagraphBreakOnPaste=\"False\"", "")
                              .Replace(" xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\"", "")
                              .Replace("</Section>", "</p>")
                              .Replace("<Run", "<font")
                              .Replace("</Run>", "</font>")
                              .Replace(" LineStackingStrategy=\"MaxHeight\"", "")
                              .Replace(" CharacterSpacing=\"0\"", "")
                              .Replace(" TextOptions.TextHintingMode=\"Fixed\"", "")
                              .Replace(" TextOptions.TextFormattingMode=\"Ideal\"", "")
                              .Replace(" TextOptions.TextRenderingMode=\"Auto\"", "")
                              .Replace(" FontStretch=\"Normal\"", "")
                              .Replace(" LineHeight=\"0\"", "")
                              .Replace("<Paragraph", "<p")
                              .Replace("</Paragraph>", "</p>")
                              .Replace(" FontSize=\"", " size=\"")
                              .Replace(" FontFamily=\"Portable User Interface\"", "")
                              .Replace(" Foreground=\"#FF000000\"", "")
                              .Replace(" FontWeight=\"Normal\"", "")
                              .Replace(" FontStyle=\"Normal\"", "")
                              .Replace(" FontFamily=\"", " font-family:\"")
                              .Replace(" FontWeight=\"", " font-weight:")
                              .Replace(" Foreground=\"#FF", " color:#")
                              .Replace(" FontStyle=\"", " font-style:")
                              .Replace(" TextAlignment=\"", " text-align:")
                              .Replace(" TextDecorations=\"", " text-decoration:")
                              .Replace("<p size=\"12\"", "<p size=\"12\" style='")
                              .Replace("\"><font", "'><font")
                              .Replace("\">", "'>")
                              .Replace(":Left", ":Left;")
                              .Replace(":Left;>", ":Left;'>")
                              .Replace(":Right", ":Right;")
                              .Replace(":Right;>", ":Right;'>")
                              .Replace(":Center", ":Center;")
                              .Replace(":Center;>", ":Center;'>")
                              .Replace(":Justify", ":Justify;")
                              .Replace(":Justify;>", ":Justify;'>")
                              .Replace(":Bold\"", ":Bold;")
                              .Replace(":Bold;>", ":Bold;'>")
                              .Replace(":Italic\"", ":Italic;")
                              .Replace(":Italic;>", ":Italic;'>")
                              .Replace(":Underline\"", ":Underline;")
                              .Replace(":Underline;>", ":Underline;'>")
                              .Replace(":Normal\"", ":Normal;")
                              .Replace(":Normal;>", ":Normal;'>")
                              .Replace(":None\"", ":None;")
                              .Replace(":None;>", ":None;'>")
                              .Replace("\" font-family:", "\" style='font-family:")
                              .Replace("<font font-family:", "<font style='font-family:")
                              .Replace(":\"Portable User Interface\"", ":\"Portable User Interface\";  ")
                              .Replace(":\"Portable User Interface\";  >", ":\"Portable User Interface\";'>")
                              .Replace(":\"Arial\"", ":\"Arial\";  ")
                              .Replace(":\"Arial\";  >", ":\"Arial\";'>")
                              .Replace(":\"Calibri\"", ":\"Calibri\";  ")
                              .Replace(":\"Calibri\";  >", ":\"Calibri\";'>")
                              .Replace(":\"Cambria\"", ":\"Cambria\";  ")
                              .Replace(":\"Cambria\";  >", ":\"Cambria\";'>")
                              .Replace(":\"Comic Sans MS\"", ":\"Comic Sans MS\";  ")
                              .Replace(":\"Comic Sans MS\";  >", ":\"Comic Sans MS\";'>")
                              .Replace(":\"Courier New\"", ":\"Courier New\";  ")
                              .Replace(":\"Courier New\";  >", ":\"Courier New\";'>")
                              .Replace(":\"Georgia\"", ":\"Georgia\";  ")
                              .Replace(":\"Georgia\";  >", ":\"Georgia\";'>")
                              .Replace(":\"Symbol\"", ":\"Symbol\";  ")
                              .Replace(":\"Symbol\";  >", ":\"Symbol\";'>")
                              .Replace(":\"Tahoma\"", ":\"Tahoma\";  ")
                              .Replace(":\"Tahoma\";  >", ":\"Tahoma\";'>")
                              .Replace(":\"Times New Roman\"", ":\"Times New Roman\";  ")
                              .Replace(":\"Times New Roman\";  >", ":\"Times New Roman\";'>")
                              .Replace(":\"Verdana\"", ":\"Verdana\";  ")
                              .Replace(":\"Verdana\";  >", ":\"Verdana\";'>")
                              .Replace("\" color:", "\" style='color:")
                              .Replace("<font color:", "<font style='color:")
                              .Replace(":#FFFF00\"", ":#FFFF00;")
                              .Replace(":#FFFF00;>", ":#FFFF00;'>")
                              .Replace(":#00FF00\"", ":#00FF00;")
                              .Replace(":#00FF00;>", ":#00FF00;'>")
                              .Replace(":#00FFFF\"", ":#00FFFF;")
                              .Replace(":#00FFFF;>", ":#00FFFF;'>")
                              .Replace(":#FF00FF\"", ":#FF00FF;")
                              .Replace(":#FF00FF;>", ":#FF00FF;'>")
                              .Replace(":#0000FF\"", ":#0000FF;")
                              .Replace(":#0000FF;>", ":#0000FF;'>")
                              .Replace(":#FF0000\"", ":#FF0000;")
                              .Replace(":#FF0000;>", ":#FF0000;'>")
                              .Replace(":#00008B\"", ":#00008B;")
                              .Replace(":#00008B;>", ":#00008B;'>")
                              .Replace(":#008080\"", ":#008080;")
                              .Replace(":#008080;>", ":#008080;'>")
                              .Replace(":#008000\"", ":#008000;")
                              .Replace(":#008000;>", ":#008000;'>")
                              .Replace(":#800080\"", ":#800080;")
                              .Replace(":#800080;>", ":#800080;'>")
                              .Replace(":#800000\"", ":#800000;")
                              .Replace(":#800000;>", ":#800000;'>")
                              .Replace(":#808000\"", ":#808000;")
                              .Replace(":#808000;>", ":#808000;'>")
                              .Replace(":#808080\"", ":#808080;")
                              .Replace(":#808080;>", ":#808080;'>")
                              .Replace(":#C0C0C0\"", ":#C0C0C0;")
                              .Replace(":#C0C0C0;>", ":#C0C0C0;'>")
                              .Replace(":#000000\"", ":#000000;")
                              .Replace(":#000000;>", ":#000000;'>")
                              .Replace("\" font-weight:", "\" style='font-weight:")
                              .Replace("<font font-weight:", "<font style='font-weight:")
                              .Replace("\" font-style:", "\" style='font-style:")
                              .Replace("<font font-style:", "<font style='font-style:")
                              .Replace("\" text-decoration:", "\" style='text-decoration:")
                              .Replace("<font text-decoration:", "<font style='text-decoration:")
                              .Replace(" Typography.AnnotationAlternates=\"0\"" , "")
                              .Replace(" Typography.EastAsianExpertForms=\"False\"" , "")
                              .Replace(" Typography.EastAsianLanguage=\"Normal\"" , "")
                              .Replace(" Typography.EastAsianWidths=\"Normal\"" , "")
                              .Replace(" Typography.StandardLigatures=\"True\"" , "")
                              .Replace(" Typography.ContextualLigatures=\"True\"" , "")
                              .Replace(" Typography.DiscretionaryLigatures=\"False\"" , "")
                              .Replace(" Typography.HistoricalLigatures=\"False\"" , "")
                              .Replace(" Typography.StandardSwashes=\"0\"" , "")
                              .Replace(" Typography.ContextualSwashes=\"0\"" , "")
                              .Replace(" Typography.ContextualAlternates=\"True\"" , "")
                              .Replace(" Typography.StylisticAlternates=\"0\"" , "")
                              .Replace(" Typography.StylisticSet1=\"False\"" , "")
                              .Replace(" Typography.StylisticSet2=\"False\"" , "")
                              .Replace(" Typography.StylisticSet3=\"False\"" , "")
                              .Replace(" Typography.StylisticSet4=\"False\"" , "")
                              .Replace(" Typography.StylisticSet5=\"False\"" , "")
                              .Replace(" Typography.StylisticSet6=\"False\"" , "")
                              .Replace(" Typography.StylisticSet7=\"False\"" , "")
                              .Replace(" Typography.StylisticSet8=\"False\"" , "")
                              .Replace(" Typography.StylisticSet9=\"False\"" , "")
                              .Replace(" Typography.StylisticSet10=\"False\"" , "")
                              .Replace(" Typography.StylisticSet11=\"False\"" , "")
                              .Replace(" Typography.StylisticSet12=\"False\"" , "")
                              .Replace(" Typography.StylisticSet13=\"False\"" , "")
                              .Replace(" Typography.StylisticSet14=\"False\"" , "")
                              .Replace(" Typography.StylisticSet15=\"False\"" , "")
                              .Replace(" Typography.StylisticSet16=\"False\"" , "")
                              .Replace(" Typography.StylisticSet17=\"False\"" , "")
                              .Replace(" Typography.StylisticSet18=\"False\"" , "")
                              .Replace(" Typography.StylisticSet19=\"False\"" , "")
                              .Replace(" Typography.StylisticSet20=\"False\"" , "")
                              .Replace(" Typography.Capitals=\"Normal\"" , "")
                              .Replace(" Typography.CapitalSpacing=\"False\"" , "")
                              .Replace(" Typography.Kerning=\"True\"" , "")
                              .Replace(" Typography.CaseSensitiveForms=\"False\"" , "")
                              .Replace(" Typography.HistoricalForms=\"False\"" , "")
                              .Replace(" Typography.Fraction=\"Normal\"" , "")
                              .Replace(" Typography.NumeralStyle=\"Normal\"" , "")
                              .Replace(" Typography.NumeralAlignment=\"Normal\"" , "")
                              .Replace(" Typography.SlashedZero=\"False\"" , "")
                              .Replace(" Typography.MathematicalGreek=\"False\"" , "")
                              .Replace(" Typography.Variants=\"Normal\"" , "")
                              .Replace("\r", "<br>")
                              .Replace("\n", "<br>");
            // Repairs a size that ended up last in its tag. The "\">" step turns <font size="14">
            // into <font size="14'>, and this loop rewrites it to <font size='14'>. Only sizes 1
            // through 99 are covered.
            for (int i = 1; i < 100; i++)
            {
                html = html.Replace(@"size=""" + i.ToString() + "'", @"size='" + i.ToString() + "'");
            }
              return html;
        }
        /// <summary>
        /// HTML of the current content, produced by the static converter.
        /// </summary>
        public string ObtenerHTML()
        {
            return ConvertXAMLToHTML(this.rb_Text.Xaml);
        }
        /// <summary>
        /// Adds the eleven font names and the even sizes to the combos. The font names match the
        /// family values that ConvertXAMLToHTML knows how to close.
        /// </summary>
        private void CargarCombos()
        {
            AgrearItem(cboFuente, 1, "Portable User Interface");
            AgrearItem(cboFuente, 2, "Arial");
            AgrearItem(cboFuente, 3, "Calibri");
            AgrearItem(cboFuente, 4, "Cambria");
            AgrearItem(cboFuente, 5, "Comic Sans MS");
            AgrearItem(cboFuente, 6, "Courier New");
            AgrearItem(cboFuente, 7, "Georgia");
            AgrearItem(cboFuente, 8, "Symbol");
            AgrearItem(cboFuente, 9, "Tahoma");
            AgrearItem(cboFuente, 10, "Times New Roman");
            AgrearItem(cboFuente, 11, "Verdana");

            // Each pass adds one to reach an even number, adds it, then adds one more. Starting at
            // 5, this gives " 6", " 8" up to " 60", which is 28 entries. The leading space is part
            // of each item and must match rb_Text_SelectionChanged and CambioTamano.
            int tamanio = 5;
            while (tamanio < 61)
            {
                //numeros pares
                tamanio++;
                AgrearItem(cboTamano, tamanio, " " + tamanio.ToString());
                tamanio++;
            }
            // Forces a layout pass after the items are added.
            cboTamano.UpdateLayout();
        }
        /// <summary>
        /// Creates the combo's ObservableCollection&lt;String&gt; on first use and appends the
        /// name. The clave argument is not stored.
        /// </summary>
        private void AgrearItem(ComboBox cbo, int clave, string nombre)
        {
            if (cbo.ItemsSource == null) { cbo.ItemsSource = new ObservableCollection<String>(); }
            ((ObservableCollection<String>)(cbo.ItemsSource)).Add(nombre);
        }
        /// <summary>
        /// Presses exactly one alignment button, the one matching _tipo. When aplicarCambio is
        /// true, it also sets TextAlignment on the blocks in the selection.
        /// </summary>
        private void toogleTextAlign(TextAlignment _tipo, bool aplicarCambio = true )
        {
            btnTextoIzquierda.Presionado = _tipo==TextAlignment.Left;
            btnTextoCentrado.Presionado  = _tipo == TextAlignment.Center; 
            btnTextoDerecha.Presionado   = _tipo==TextAlignment.Right;
            btnTextoJustificado.Presionado = _tipo==TextAlignment.Justify;
            if (aplicarCambio)
            {
                rb_Text.Selection.ApplyPropertyValue(Block.TextAlignmentProperty, _tipo);
            }
        }
        /// <summary>
        /// Plain text of the whole document.
        /// </summary>
        public string Text
        {
            get
            {
                // Reading the value selects all text in the box as a side effect, which replaces
                // the user's selection.
                rb_Text.SelectAll();
                this._text = this.rb_Text.Selection.Text;
                return this._text;
            }
            set
            {
                this._text = value;
               
                // Null becomes an empty string. The set then replaces all content with unformatted
                // text, and any XAML formatting is lost.
                if (string.IsNullOrEmpty(this._text))
                {
                    this._text = "";
                }
                this.rb_Text.SelectAll();
                this.rb_Text.Selection.Text = this._text;
                
            }
        }
        /// <summary>
        /// Gets or sets the box content as XAML markup.
        /// </summary>
        public string Xaml
        {
            get { return rb_Text.Xaml; }
            set {
                try
                {
                    rb_Text.Xaml = value;
                }
                catch (Exception)
                {
                    // If the box rejects the value as XAML, the same string is stored as plain
                    // text through the Text setter instead of being discarded.
                    this.Text = value;
                }
                }
        }
    }
}
