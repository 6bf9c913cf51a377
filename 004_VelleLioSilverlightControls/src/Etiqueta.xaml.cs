using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;

namespace VelleLio.Silverlight.Controls
{
    /// <summary>
    /// Control que muestra información en formato de solo lectura.
    /// </summary>
    public partial class Etiqueta : ControlBase
    {
        /// <summary>
        /// Definición del atributo del control que almacenará la información a mostrar.
        /// </summary>
        public static readonly DependencyProperty _texto = DependencyProperty.Register(
            "Text",
            typeof(String),
            typeof(Etiqueta),
            new PropertyMetadata("", new PropertyChangedCallback(Texto_PropertyChangedCallback)));

        public static readonly DependencyProperty _textAlignment = DependencyProperty.Register(
            "TextAlignment",
            typeof(TextAlignment),
            typeof(Etiqueta),
            new PropertyMetadata(TextAlignment.Left, new PropertyChangedCallback(TextAlignment_PropertyChangedCallback)));

        String _textoAyudaHypervinculo = String.Empty;
        Boolean _habilitar = true;

        /// <summary>
        /// Constructor por definición de la clase.
        /// </summary>
        public Etiqueta()
        {
            InitializeComponent();
            // Sets the alignment through the setter so the inner TextBlock gets Left from the
            // start.
            TextAlignment = System.Windows.TextAlignment.Left;
            Loaded += new RoutedEventHandler(Etiqueta_Loaded);
           
        }

       
        /// <summary>
        /// Evento que sirve para enlazar el campo con la entidad en caso que el control se encuentre en el datagrid
        /// y este definida la propiedad MapeoPropedad
        /// </summary>
        /// <param name="sender">Elemento que provoco el evento</param>
        /// <param name="e">Argumento del evento</param>
        private void Etiqueta_Loaded(object sender, RoutedEventArgs e)
        {
            // The binding is made only at run time, and only when the direct parent is exactly a
            // DataGridCell and PropiedadMapeo is not empty.
            if (!System.ComponentModel.DesignerProperties.GetIsInDesignMode(System.Windows.Application.Current.RootVisual)
                && this.PropiedadMapeo != "" && this.Parent != null)
            {
                if (this.Parent.GetType().Equals(typeof(DataGridCell)))
                {
                    // Runs on every Loaded, so a reload replaces the earlier binding with an equal
                    // one.
                    this.SetBinding(_texto, new Binding("Parent.DataContext." + PropiedadMapeo) { Mode = System.Windows.Data.BindingMode.TwoWay });
                }
            }
        }

        /// <summary>
        /// Propiedad del control que obtiene o almacena la información mostrada.
        /// </summary>
        [System.ComponentModel.Category("Propiedades CONTOSO")]
        public String Text
        {
            get
            {
                var valor = string.Empty;
                // A null stored value is read back as an empty string, so callers never get null.
                valor = (string)this.GetValue(_texto);
                if (valor == null)
                    return "";
                else
                    return valor;
            }
            set
            {
                String valor = value;
                this.SetValue(_texto, valor);
            }
        }
        private static void Texto_PropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            Etiqueta etiqueta = (Etiqueta)d;
            
            
            // Only a label placed directly in a DataGridCell and mapped to "Clave" shows a value
            // of "0" as empty. Setting "" re-enters this callback, and the recursion stops because
            // "" is not "0".
            if (etiqueta.Parent != null && etiqueta.Parent.GetType().Equals(typeof(DataGridCell)) && etiqueta.PropiedadMapeo =="Clave" )
                
            {
                if (e.NewValue.ToString() == "0")
                    etiqueta.Text = "";
            }
           
        }
        /// <summary>
        /// Propiedad que permite establecer el tamaño del texto mostrado.
        /// </summary>
        [System.ComponentModel.Category("Propiedades CONTOSO")]
        public double FontSize
        {
            // Forwarded to the inner TextBlock rather than stored in a dependency property of this
            // control, so these font and color members cannot be bound or styled.
            get { return txtEtiqueta.FontSize; }
            set { txtEtiqueta.FontSize = value; }
        }


        /// <summary>
        /// Propiedad que permite establecer el peso de la letra del texto mostrado.
        /// </summary>
        [System.ComponentModel.Category("Propiedades CONTOSO")] 
        public FontWeight FontWeight
        {
            get { return txtEtiqueta.FontWeight; }
            set { txtEtiqueta.FontWeight = value; }
        }

        /// <summary>
        /// Texto de ayuda que se mostrará en la parte superior del portal al seleccionar la etiqueta si ésta es hipervinculo.
        /// </summary>
        [System.ComponentModel.Category("Propiedades CONTOSO")]
        public String TextoAyudaHypervinculo
        {
            get { return _textoAyudaHypervinculo; }
            set { _textoAyudaHypervinculo = value; }
        }

        /// <summary>
        /// Propiedad que permite establecer la fuente (tipo) de letra del texto mostrado.
        /// </summary>
        [System.ComponentModel.Category("Propiedades CONTOSO")]
        public FontFamily FontFamily
        {
            get { return txtEtiqueta.FontFamily; }
            set { txtEtiqueta.FontFamily = value; }
        }

        /// <summary>
        /// Propiedad que permite establecer el ajuste de linea a texto.
        /// </summary>
        [System.ComponentModel.Category("Propiedades CONTOSO")]
        public TextWrapping TextWrapping
        {
            get { return txtEtiqueta.TextWrapping; }
            set { txtEtiqueta.TextWrapping = value; }
        }

        /// <summary>
        /// Propiedad que permite habilitar o deshabilitar el control de tal modo que en caso de no habilitar la etiqueta no reaccione a
        /// ningún evento tipo clic, también recibirá opacidad 50% al indicar false.
        /// </summary>
        [System.ComponentModel.Category("Propiedades CONTOSO")]
        public Boolean Habilitar
        {
            get { return _habilitar; }
            set
            {
                _habilitar = value;
                // The cursor is also set by EsHipervinculo, so whichever of the two setters runs
                // last decides it.
                if (value)
                {
                    txtEtiqueta.Cursor = Cursors.Hand;
                    txtEtiqueta.Opacity = 1;
                }
                else
                {
                    txtEtiqueta.Cursor = Cursors.Arrow;
                    txtEtiqueta.Opacity = 0.5;
                }
            }
        }

        /// <summary>
        /// Propiedad que permite establecer la alineación del texto mostrado, los valores son Left, Right y Center,
        /// Justify y se adaptan al contenedor en que se este mostrando.
        /// </summary>
        [System.ComponentModel.Category("Propiedades CONTOSO")]
        public TextAlignment TextAlignment
        {
            get
            {
                return (TextAlignment)this.GetValue(_textAlignment);
            }
            set
            {
                // The alignment reaches the inner TextBlock only through this setter. The change
                // callback does not copy it.
                this.SetValue(_textAlignment, value);
                txtEtiqueta.TextAlignment = value;
            }
        }
        private static void TextAlignment_PropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// Propiedad que permite establecer el tipo de color del texto mostrado.
        /// </summary>
        [System.ComponentModel.Category("Propiedades CONTOSO")]
        public Brush Foreground
        {
            get { return txtEtiqueta.Foreground; }
            set { txtEtiqueta.Foreground = value; }
        }

        /// <summary>
        /// Propiedad que permite establecer las decoraciones de texto para el control, valor Strikethrough,  o Underline.
        /// </summary>
        [System.ComponentModel.Category("Propiedades CONTOSO")]
        public TextDecorationCollection TextDecorations
        {
            get { return txtEtiqueta.TextDecorations; }
            set { txtEtiqueta.TextDecorations = value; }
        }

        Boolean _esHipervinculo = false;
        /// <summary>
        /// Propiedad que permite indicar si la etiqueta se muestra como texto normal o hipervinculo.
        /// </summary>
        [System.ComponentModel.Category("Propiedades CONTOSO")]
        public Boolean EsHipervinculo
        {
            get { return _esHipervinculo; }
            set
            {
                _esHipervinculo = value;
                // These styles overwrite Foreground, TextDecorations and the cursor. Custom values
                // must be set after EsHipervinculo to survive.
                if (_esHipervinculo)
                {
                    txtEtiqueta.Foreground = new SolidColorBrush(Colors.Blue);
                    txtEtiqueta.TextDecorations = System.Windows.TextDecorations.Underline;
                    txtEtiqueta.Cursor = Cursors.Hand;
                    
                }
                else
                {
                    txtEtiqueta.TextDecorations = null;
                    txtEtiqueta.Foreground = new SolidColorBrush(Colors.Black);
                    txtEtiqueta.Cursor = Cursors.Arrow;
                }
            }
        }

        /// <summary>
        /// The private backing events let the handler check for subscribers before raising them.
        /// </summary>
        private event EventHandler _Hipervinculo_onClick;
        public event EventHandler Hipervinculo_onClick
        {
            add { _Hipervinculo_onClick += value; }
            remove { _Hipervinculo_onClick -= value; }
        }

        private event EventHandler _Hipervinculo_onDblClick;
        public event EventHandler Hipervinculo_onDblClick
        {
            add { _Hipervinculo_onDblClick += value; }
            remove { _Hipervinculo_onDblClick -= value; }
        }
   

        /// <summary>
        /// Shared between the mouse handler and the deferred timer callback. True only between a
        /// double click and the timer firing.
        /// </summary>
        Boolean esDblClick;
        /// <summary>
        /// Invocación del evento que interpreta un click en el control que se esta examinando.
        /// </summary>
        /// <param name="sender">Elemento que provoco el evento.</param>
        /// <param name="e">Argumento del evento.</param>
        private void txtEtiqueta_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Nothing happens, not even the help text or the double-click event, unless a
            // single-click handler is subscribed.
            if (this._Hipervinculo_onClick != null)
            {
                if (this.EsHipervinculo)
                {
                    ctrlBloqueTexto txtAyudaPrincipal;
                    ctrlBloqueTexto txtAyudaPopUp;

                    // Without Principal, the help text goes to the popup's help block. It is
                    // skipped if either the DockPanel or the block is not found.
                    if (this.Principal == null)
                    {
                        DockPanel _dpPopUp = (DockPanel)AdministradorPersistencia.ObtenerPadre(typeof(DockPanel), this, "dpPopup");
                        if (_dpPopUp != null)
                        {
                            txtAyudaPopUp = (ctrlBloqueTexto)_dpPopUp.FindName("txtAyudaPopup");
                            if (txtAyudaPopUp != null)
                                txtAyudaPopUp.Text = this.TextoAyudaHypervinculo;
                        }
                    }
                    else
                    {
                        txtAyudaPrincipal = (ctrlBloqueTexto)this.Principal.FindName("txtAyudaSuperADMINISTRADOR");
                        txtAyudaPrincipal.Text = this.TextoAyudaHypervinculo;
                    }
                   
                    // The help text above is updated even when the label is disabled. Only the
                    // click events depend on Habilitar.
                    if (this.Habilitar)
                    {
                        if (!MouseButtonHelper.IsDoubleClick(sender, e))
                        {
                            // A single click is held back 150 ms so that, if this turns out to be
                            // the first half of a double click, only the double-click event is
                            // raised. Shortening the delay lets both events fire.
                            int duracion = 150;
                            EventHandler eh = (s, a) =>
                            {
                                if (!esDblClick)
                                {
                                    _Hipervinculo_onClick(this, new EventArgs());
                                }
                                // Reset here, not in the double-click branch, so the pending
                                // single click of that same double click is the one suppressed.
                                // The next single click then fires normally.
                                esDblClick = false;
                            };
                            // The timer callback runs once. It raises the click only if no double
                            // click arrived during the 150 ms.
                            Tools.TimerUnaSolaVez(duracion, eh);
                        }
                        else
                        {
                            if (this._Hipervinculo_onDblClick != null)
                            {
                                //evitar que el evento se dispare 2 veces.
                                esDblClick = true;
                                _Hipervinculo_onDblClick(this, new EventArgs());
                            }
                        }
                    }
                }

            }
        }
   
    }
}
