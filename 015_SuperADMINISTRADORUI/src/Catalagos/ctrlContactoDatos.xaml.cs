/*
 * A Silverlight user control that shows three contact fields, txtContacto1 to txtContacto3, each
 * kept in step with a string dependency property, Text1 to Text3. When the control loads,
 * FuncionLoaded binds each property two-way to a path built from RutaMapeo and one of the
 * pipe-separated names in PropiedadesMapeo, resolved against the element named ElementName.
 * Clicking a field's hyperlink first raises AntesAbrirCaptura with that field's zero-based slot.
 * It then opens a ctrlContacto popup for the item at that position in EntidadContacto. The popup's
 * Aceptar_Click is passed outward together with the slot number.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using System.ComponentModel;
using System.Collections;
using System.Windows.Data;

namespace SuperADMINISTRADOR.UI.Catalagos
{
    public partial class ctrlContactoDatos : UserControl
    {
        /// <summary>
        /// FuncionLoaded reads entries 0, 1 and 2 of this string split on '|', so it needs at least
        /// three names before Loaded fires; the empty default splits into one element, and index 1
        /// throws IndexOutOfRangeException.
        /// </summary>
        private string _propiedadesMapeo = string.Empty;
        private string _rutaMapeo = "DataContext";
        private string _elementName = "LayoutRoot_Fuente";
        private string _textoAyudaHypervinculo;
        /// <summary>
        /// Read only as an IEnumerable walked by position; if the value is null or not enumerable,
        /// the foreach in ObtenerContacto throws NullReferenceException.
        /// </summary>
        private object _entidadContacto;
        private Type _tipoListaContacto;
        private BarraBotones _barra;
        public event EventHandler Aceptar_Click;
        public event EventHandler AntesAbrirCaptura;

        /// <summary>
        /// Write-only, because the value lives only in the three child fields, and each field gets
        /// the same value.
        /// </summary>
        public bool HabilitarEtiqueta
        {
            set
            {
                txtContacto1.HabilitarEtiqueta = value;
                txtContacto2.HabilitarEtiqueta = value;
                txtContacto3.HabilitarEtiqueta = value;
            }
        }

        [Browsable(false)]
        public Type TipoListaContacto
        {
            get { return _tipoListaContacto; }
            set { _tipoListaContacto = value; }
        }

        [Browsable(false)]
        public BarraBotones Barra
        {
            get { return _barra; }
            set { _barra = value; }
        }

        [Category("Propiedades VELLELIO")]
        public double WidthEtiqueta
        {
            // Reads only the first field, which matches the others only as long as widths are set
            // through this property.
            get { return txtContacto1.WidthEtiqueta; }
            set
            {
                txtContacto1.WidthEtiqueta = value;
                txtContacto2.WidthEtiqueta = value;
                txtContacto3.WidthEtiqueta = value;
            }
        }

        [Browsable(false)]
        public object EntidadContacto
        {
            get { return _entidadContacto; }
            set { _entidadContacto = value; }
        }

        [Category("Propiedades VELLELIO")]
        public string TextoAyudaHypervinculo
        {
            get { return _textoAyudaHypervinculo; }
            set
            {
                _textoAyudaHypervinculo = value;
                txtContacto1.TextoAyudaHypervinculo = value;
                txtContacto2.TextoAyudaHypervinculo = value;
                txtContacto3.TextoAyudaHypervinculo = value;
            }
        }

        [Category("Propiedades VELLELIO")]
        public string ElementName
        {
            get { return _elementName; }
            set { _elementName = value; }
        }

        [Category("Propiedades VELLELIO")]
        public string RutaMapeo
        {
            get { return _rutaMapeo; }
            set { _rutaMapeo = value; }
        }

        [Category("Propiedades VELLELIO")]
        public string PropiedadesMapeo
        {
            get { return _propiedadesMapeo; }
            set { _propiedadesMapeo = value; }
        }

        [Category("Propiedades VELLELIO")]
        public String Text1
        {
            get
            {
                string s = string.Empty;
                // The cast yields null for an unset or non-string value, and the getter turns that
                // into an empty string.
                s = GetValue(_texto1) as string;
                if (s == null) { return ""; } else { return s; }
            }
            set
            {
                // The child field is updated directly, and SetValue then runs the change callback,
                // which calls this setter again with the same value; that second SetValue changes
                // nothing, so no further callback fires and the loop stops.
                txtContacto1.Text = value;
                SetValue(_texto1, value);
            }
        }

        [Category("Propiedades VELLELIO")]
        public String Text2
        {
            get
            {
                string s = string.Empty;
                s = GetValue(_texto2) as string;
                if (s == null) { return ""; } else { return s; }
            }
            set
            {
                txtContacto2.Text = value;
                SetValue(_texto2, value);
            }
        }

        [Category("Propiedades VELLELIO")]
        public String Text3
        {
            get
            {
                string s = string.Empty;
                s = GetValue(_texto3) as string;
                if (s == null) { return ""; } else { return s; }
            }
            set
            {
                txtContacto3.Text = value;
                SetValue(_texto3, value);
            }
        }

        //Propiedads Dependency
        public static readonly DependencyProperty _texto1 = DependencyProperty.Register("Text1", typeof(string), typeof(ctrlContactoDatos), new PropertyMetadata("", Texto1_PropertyChangedCallback));
        public static readonly DependencyProperty _texto2 = DependencyProperty.Register("Text2", typeof(string), typeof(ctrlContactoDatos), new PropertyMetadata("", Texto2_PropertyChangedCallback));
        public static readonly DependencyProperty _texto3 = DependencyProperty.Register("Text3", typeof(string), typeof(ctrlContactoDatos), new PropertyMetadata("", Texto3_PropertyChangedCallback));

        //Constructor inicial.
        public ctrlContactoDatos()
        {
            InitializeComponent();

            // Each field gets its own handler so the slot number 0, 1 or 2 is fixed per field.
            txtContacto1.Hipervinculo_onClick += new EventHandler(txtContacto1_Hipervinculo_onClick);
            txtContacto2.Hipervinculo_onClick += new EventHandler(txtContacto2_Hipervinculo_onClick);
            txtContacto3.Hipervinculo_onClick += new EventHandler(txtContacto3_Hipervinculo_onClick);
            this.Loaded += new RoutedEventHandler(ctrlContactoDatos_Loaded);
        }

        void ctrlContactoDatos_Loaded(object sender, RoutedEventArgs e)
        {
            FuncionLoaded();
        }

        void txtContacto1_Hipervinculo_onClick(object sender, EventArgs e)
        {
            if (AntesAbrirCaptura != null)
            {
                // The sender passed is the boxed slot number rather than this control, so
                // subscribers must read it as an int.
                AntesAbrirCaptura(0, new EventArgs());
            }
            AbrirPopUpContacto(0);
        }

        void txtContacto2_Hipervinculo_onClick(object sender, EventArgs e)
        {
            if (AntesAbrirCaptura != null)
            {
                AntesAbrirCaptura(1, new EventArgs());
            }
            AbrirPopUpContacto(1);
        }

        void txtContacto3_Hipervinculo_onClick(object sender, EventArgs e)
        {
            if (AntesAbrirCaptura != null)
            {
                AntesAbrirCaptura(2, new EventArgs());
            }
            AbrirPopUpContacto(2);
        }

        private static void Texto1_PropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ctrlContactoDatos lb = (ctrlContactoDatos)d;
            // Forwards values that come from the binding through the setter so the child text box
            // shows them; a null NewValue would throw at ToString.
            lb.Text1 = e.NewValue.ToString();
        }

        private static void Texto2_PropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ctrlContactoDatos lb = (ctrlContactoDatos)d;
            lb.Text2 = e.NewValue.ToString();
        }

        private static void Texto3_PropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ctrlContactoDatos lb = (ctrlContactoDatos)d;
            lb.Text3 = e.NewValue.ToString();
        }

        private void AbrirPopUpContacto(int index)
        {
            // The popup receives the matching item, a 1-based number (slot 0 becomes 1) and the
            // shared button bar.
            ctrlContacto ctlContacto = new ctrlContacto(ObtenerContacto(index), index + 1, Barra);
            // The lambda captures index, so subscribers get an object array holding the popup and
            // the zero-based slot, for example {popup, 2} for the third field.
            ctlContacto.Aceptar_Click += new EventHandler((s, a) => { if (Aceptar_Click != null) { Aceptar_Click(new object[2] { s, index }, new EventArgs()); } });
            ctlContacto.Show();
        }

        private object ObtenerContacto(int index)
        {
            // Linear walk that stops at the matching position; with only two items and index 2 the
            // loop ends and null is passed to the popup.
            int i = 0;
            foreach (var item in (EntidadContacto as IEnumerable))
            {
                if (i.Equals(index)) { return item; }
                i++;
            }
            return null;
        }

        private void SetearContacto(int index, object contacto)
        {
            int i = 0;
            foreach (var item in (EntidadContacto as IEnumerable))
            {
                if (i.Equals(index)) { break; }
                i++;
            }
        }

        /// <summary>
        /// Public, so callers can rebuild the bindings after changing the mapping properties; each
        /// call replaces the existing bindings on the three properties. Example: RutaMapeo
        /// "DataContext" and PropiedadesMapeo "A|B|C" give paths DataContext.A, DataContext.B and
        /// DataContext.C on the element named by ElementName.
        /// </summary>
        public void FuncionLoaded()
        {
            // Funcion Mapeo            

            this.SetBinding(ctrlContactoDatos._texto1, new Binding(RutaMapeo + "." + PropiedadesMapeo.Split('|')[0]) { ElementName = ElementName, Mode = BindingMode.TwoWay });
            this.SetBinding(ctrlContactoDatos._texto2, new Binding(RutaMapeo + "." + PropiedadesMapeo.Split('|')[1]) { ElementName = ElementName, Mode = BindingMode.TwoWay });
            this.SetBinding(ctrlContactoDatos._texto3, new Binding(RutaMapeo + "." + PropiedadesMapeo.Split('|')[2]) { ElementName = ElementName, Mode = BindingMode.TwoWay });
        }
    }
}
