/*
 * Wraps txtDatosDireccion in a user control that shows an address as text and opens a
 * ctrlDireccion window for editing it. At run time, once loaded, its Text dependency property is
 * bound two-way to a mapped path on a named element, and each change is pushed to
 * txtDatosDireccion. A hyperlink click raises AntesAbrirCaptura, then opens the window and routes
 * its Aceptar_Click to this control's subscribers.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Reportes;

namespace SuperADMINISTRADOR.UI.Catalagos
{
    public partial class ctrlDireccionDatos :UserControl
    {
        private object _entidadDireccion;
        private bool _habilitar;
        private string _propiedadMapeo;
        private string _textoAyudaHypervinculo;
        private bool _habilitarEtiqueta;
        private BarraBotones _barra;
        /// <summary>
        /// With these defaults, FuncionLoaded binds to "DataContext.&lt;PropiedadMapeo&gt;" on the
        /// element named "LayoutRoot_Fuente". The label default is passed to the ctrlDireccion
        /// window, but it reaches txtDatosDireccion only through the Etiqueta setter.
        /// </summary>
        private string _etiqueta = "Domicilio";
        private string _rutaMapeo = "DataContext";
        private string _elementName = "LayoutRoot_Fuente";
        private TipoDireccion _tipoDireccionValidar = TipoDireccion.Direccion;
        private string nombreEmpresa = "";
        public string NombreEmpresa
        {
            get
            {
                return nombreEmpresa;
            }
            set
            {
                nombreEmpresa = value;
            }
        }

        [System.ComponentModel.CategoryAttribute("Propiedades FABRIKAM")]
        public TipoDireccion TipoDireccionValidar
        {
            get { return _tipoDireccionValidar; }
            set { _tipoDireccionValidar = value; }
        }
        [System.ComponentModel.CategoryAttribute("Propiedades FABRIKAM")]
        public bool HabilitarEtiqueta
        {
            get { return _habilitarEtiqueta; }
            set 
            { 
                _habilitarEtiqueta = value;
                // The value is both kept locally and pushed to the inner field; the getter returns
                // the local copy, not the field's.
                txtDatosDireccion.HabilitarEtiqueta = value;
            }
        }
        [System.ComponentModel.CategoryAttribute("Propiedades FABRIKAM")]
        public double WidthEtiqueta
        {
            get { return txtDatosDireccion.WidthEtiqueta; }
            set 
            { 
                txtDatosDireccion.WidthEtiqueta = value; 
            }
        }
        [System.ComponentModel.CategoryAttribute("Propiedades FABRIKAM")]
        public String Etiqueta
        {
            get { return _etiqueta; }
            set 
            { 
                _etiqueta = value;
                txtDatosDireccion.Etiqueta = value;
            }
        }

        [System.ComponentModel.BrowsableAttribute(false)]
        public Object EntidadDireccion
        {
            get { return _entidadDireccion; }
            set { _entidadDireccion = value; }
        }
        [System.ComponentModel.CategoryAttribute("Propiedades FABRIKAM")]
        public string Text
        {
            // Returns "" rather than null when the dependency property holds null or an empty
            // string.
            get { return string.IsNullOrEmpty((string)GetValue(_texto)) ? "" : (string)GetValue(_texto); }
            set
            {
                txtDatosDireccion.Text = value;
                SetValue(_texto, value);
            }
        }
        [System.ComponentModel.CategoryAttribute("Propiedades FABRIKAM")]
        public bool Habilitar
        {
            get { return _habilitar; }
            set { _habilitar = value; }
        }
        [System.ComponentModel.CategoryAttribute("Propiedades FABRIKAM")]
        public string PropiedadMapeo
        {
            get { return _propiedadMapeo; }
            set { _propiedadMapeo = value; }
        }
        [System.ComponentModel.CategoryAttribute("Propiedades FABRIKAM")]
        public string TextoAyudaHypervinculo
        {
            get { return _textoAyudaHypervinculo; }
            set
            {
                _textoAyudaHypervinculo = value;
                txtDatosDireccion.TextoAyudaHypervinculo = value;
            }
        }

        [System.ComponentModel.BrowsableAttribute(false)]
        public BarraBotones Barra
        {
            get { return _barra; }
            set { _barra = value; }
        }

        [System.ComponentModel.CategoryAttribute("Propiedades FABRIKAM")]
        public string ElementName
        {
            get { return _elementName; }
            set { _elementName = value; }
        }
        [System.ComponentModel.CategoryAttribute("Propiedades FABRIKAM")]
        public string RutaMapeo
        {
            get { return _rutaMapeo; }
            set { _rutaMapeo = value; }
        }
        public ctrlDireccionDatos()
        {
            InitializeComponent();
            // Handlers are attached once here. Binding waits for Loaded, so ElementName and the
            // mapping properties set in markup are already in place.
            this.txtDatosDireccion.Hipervinculo_onClick += new EventHandler(txtDatosDireccion_Hipervinculo_onClick);
            this.Loaded += new RoutedEventHandler(ctrlDireccionDatos_Loaded);
        }

        private void ctrlDireccionDatos_Loaded(object sender, RoutedEventArgs e)
        {
            // Si estoy en tiempo de Diseño entonces No carga datos
            if (!System.ComponentModel.DesignerProperties.GetIsInDesignMode(Application.Current.RootVisual))
            {
                FuncionLoaded();
            }
        }

        public static readonly DependencyProperty _texto =
           DependencyProperty.Register("Text",
           typeof(string),
           typeof(ctrlDireccionDatos),
           new PropertyMetadata("", Texto_PropertyChangedCallback));

        private static void Texto_PropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ctrlDireccionDatos cd = (ctrlDireccionDatos)d;
            // Runs for each change, including ones from the binding source, and routes the new
            // value through the Text setter so txtDatosDireccion is updated. The setter's SetValue
            // repeats the same value, which does not raise this callback again.
            cd.Text = e.NewValue.ToString();
        }


        public void FuncionLoaded()
        {
            // Example: RutaMapeo "DataContext" and PropiedadMapeo "Domicilio" give path
            // "DataContext.Domicilio". Later changes to these properties take effect only if this
            // method runs again.
            this.SetBinding(_texto, new System.Windows.Data.Binding(RutaMapeo + "." + PropiedadMapeo)
            {
                ElementName = ElementName,
                Mode = System.Windows.Data.BindingMode.TwoWay
            });
        }

        public void MostrarVentanaDireccion()
        {
            // Raised before the window is built, so subscribers can still set EntidadDireccion,
            // Barra or the other values passed below.
            if (AntesAbrirCaptura != null)
                AntesAbrirCaptura(this, new EventArgs());
            ctrlDireccion x = new ctrlDireccion(EntidadDireccion, Etiqueta, Barra);
            x.NombreEmpresa = NombreEmpresa;
            x.TipoDireccion = TipoDireccionValidar;
            // The delegate is made from the subscribers present at this moment, so handlers added
            // to Aceptar_Click after the window opens are not called for it.
            x.Aceptar_Click += new EventHandler(Aceptar_Click);
            x.Show();
        }
        private void txtDatosDireccion_Hipervinculo_onClick(object sender, EventArgs e)
        {
            MostrarVentanaDireccion();
        }
        public event EventHandler Aceptar_Click;
        public event EventHandler AntesAbrirCaptura;
    }//Termina clase ctrlDireccionDatos
}//Termina namespace
