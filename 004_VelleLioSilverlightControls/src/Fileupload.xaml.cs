/*
 * A file-selection field whose text box starts disabled and is toggled through Habilitar. It makes
 * a two-way binding to the data context on load when PropiedadMapeo is set. The select button only
 * raises Seleccionar_Click for the host to handle, and label hyperlink clicks are forwarded while
 * EsHipervinculo is true.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Browser;
using VelleLio.Silverlight.Base;
using System.Windows.Data;

namespace VelleLio.Silverlight.Controls
{
    public partial class Fileupload : ControlBase
    {
        public Fileupload()
        {
            InitializeComponent();
            this.txtValor.IsEnabled = false;
            this.Loaded += new RoutedEventHandler(Fileupload_Loaded);
        }

        /// <summary>
        /// Outside design mode and with a non-empty PropiedadMapeo, binds two-way to
        /// DataContext.PropiedadMapeo on LayoutRoot_Fuente; there is no once-only guard, so each
        /// Loaded event sets it again.
        /// </summary>
        private void Fileupload_Loaded(object sender, RoutedEventArgs e)
        {
            if (!DesignerProperties.GetIsInDesignMode(Application.Current.RootVisual) && PropiedadMapeo != "")
            {
                this.SetBinding(CajaTexto._texto, new Binding("DataContext." + PropiedadMapeo) { ElementName = "LayoutRoot_Fuente", Mode = BindingMode.TwoWay });
            }
        }

        #region Eventos
        public event EventHandler Seleccionar_Click;
        public event EventHandler Hipervinculo_onClick;

        [System.ComponentModel.Category("Propiedades VELLELIO")]
        public bool EsHipervinculo
        {
            get { return txtEtiqueta.EsHipervinculo; }
            set { txtEtiqueta.EsHipervinculo = value; }
        }

        /// <summary>
        /// Registered as "Text" with an empty-string default.
        /// </summary>
        public static readonly DependencyProperty _texto =
       DependencyProperty.Register("Text", typeof(string), typeof(CajaTexto), new PropertyMetadata("", new PropertyChangedCallback(Texto_PropertyChangedCallback)));

        [System.ComponentModel.Category("Propiedades VELLELIO")]
        public String Text
        {
            set { SetValue(_texto, value); }
            get { return (string)GetValue(_texto); }
        }

        private static void Texto_PropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// Maps straight to txtValor.IsEnabled, which the constructor sets to false.
        /// </summary>
        public Boolean Habilitar
        {
            get { return this.txtValor.IsEnabled ; }
            set { this.txtValor.IsEnabled = value; }
        }


        #endregion

        /// <summary>
        /// Raises Seleccionar_Click with this control as sender; no dialog is opened here.
        /// </summary>
        private void btnSeleccionar_Boton_Click(object sender, EventArgs e)
        {
            if (Seleccionar_Click != null)
                Seleccionar_Click(this, new EventArgs());
        }

        private void txtEtiqueta_Hipervinculo_onClick(object sender, EventArgs e)
        {
            if (this.Hipervinculo_onClick != null && this.EsHipervinculo)
                Hipervinculo_onClick(sender, e);
        }
    } //Fin
}
