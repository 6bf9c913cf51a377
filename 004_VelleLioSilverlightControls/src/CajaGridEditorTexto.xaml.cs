/*
 * Builds a DataGrid template column whose display and edit templates are written as XAML text from
 * the column's own properties and parsed at run time. The constructor does not build them
 * directly: it schedules a callback through Tools.TimerUnaSolaVez. When that callback runs,
 * CrearRender always supplies the cell template, while CrearEditor and the sort path are applied
 * only when PropiedadMapeo is non-empty. CrearEditor chooses CajaTexto, ctrlFecha or ComboText
 * markup from TipoEditor and copies the mapping, length, help text and combo settings into its
 * attributes. Several setters also push their value straight into the base column's Width,
 * IsReadOnly or Header.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Markup;
using System.Windows.Media.Animation;
using System.Text;

namespace VelleLio.Silverlight.Controls
{
    public partial class CajaGridEditorTexto : DataGridTemplateColumn
    {

        public string RutaMapeo
        {
            get { return _rutaMapeo; }
            set { _rutaMapeo = value; }
        }
        private string _rutaMapeo;

        [System.ComponentModel.Browsable(false)]
        public string ElementName
        {
            get { return _elementName; }
            set { _elementName = value; }
        }
        private string _elementName;

        /// <summary>
        /// Besides being stored, the value becomes a fixed pixel width for the column, and the
        /// combo editor later takes its own width from that as Width minus 10.
        /// </summary>
        [System.ComponentModel.Category("Propiedades VELLELIO")]
        public double AnchoColumna
        {
            get { return _anchoColumna; }
            set 
            { 
                _anchoColumna = value;
                this.Width = new DataGridLength(_anchoColumna);
            }
        }
        private double _anchoColumna;

        /// <summary>
        /// Written into the Longitud attribute of the text and combo editors only; the date editor
        /// ignores it.
        /// </summary>
        [System.ComponentModel.Category("Propiedades VELLELIO")]
        public int Longitud
        {
            get { return _longitud; }
            set { _longitud = value; }
        }
        private int _longitud;

        /// <summary>
        /// Binding path used by every editor and as SortMemberPath; when it is null or empty the
        /// column gets a display template only, so it cannot be edited or sorted by path.
        /// </summary>
        [System.ComponentModel.Category("Propiedades VELLELIO")]
        public string PropiedadMapeo
        {
            get { return _propiedadMapeo; }
            set 
            {
                _propiedadMapeo = value;
            }
        }
        private string _propiedadMapeo;

        /// <summary>
        /// Alternative path shown in the cell; when empty the display falls back to PropiedadMapeo,
        /// while editing and sorting still use PropiedadMapeo.
        /// </summary>
        [System.ComponentModel.Category("Propiedades VELLELIO")]
        public string Render
        {
            get { return _render; }
            set {
                _render = value;
            }
        }
        private string _render;

        /// <summary>
        /// Kept in step with the base IsReadOnly, so the grid itself blocks editing.
        /// </summary>
        [System.ComponentModel.Category("Propiedades VELLELIO")]
        public bool SoloLectura
        {
            get { return _soloLectura; }
            set 
            { 
                _soloLectura = value;
                this.IsReadOnly = _soloLectura;
            }
        }
        private bool _soloLectura;

        [System.ComponentModel.Category("Propiedades VELLELIO")]
        public string Encabezado
        {
            get { return _encabezado; }
            set 
            { 
                _encabezado = value;
                this.Header = _encabezado;
            }
        }
        private string _encabezado;

        /// <summary>
        /// Numerico right-aligns the displayed value; the name of the value is also passed as text
        /// to the CajaTexto editor.
        /// </summary>
        [System.ComponentModel.Category("Propiedades VELLELIO")]
        public enumTipoDato TipoDato
        {
            get { return _tipoDato; }
            set { _tipoDato = value; }
        }
        private enumTipoDato _tipoDato;

        /// <summary>
        /// Passed to the combo editor as EsObligatorio ("True" or "False").
        /// </summary>
        [System.ComponentModel.Category("Propiedades VELLELIO")]
        public bool Vacio
        {
            get { return vacio; }
            set { vacio = value; }
        }
        bool vacio;
         [System.ComponentModel.Category("Propiedades VELLELIO")]
        public bool Unico
        {
            get { return unico; }
            set { unico = value; }
        }
        bool unico;
         [System.ComponentModel.Category("Propiedades VELLELIO")]
        public bool Buscar
        {
            get { return buscar; }
            set { buscar = value; }
        }
         bool buscar=true;

         /// <summary>
         /// Copied into the TextoAyuda attribute of whichever editor is built.
         /// </summary>
         [System.ComponentModel.Category("Propiedades VELLELIO")]
         public string TextoAyudaEditor
         {
             get { return _textoAyudaEditor; }
             set { _textoAyudaEditor = value; }
         }
         private string _textoAyudaEditor;

         /// <summary>
         /// Chooses the editor markup; it defaults to Texto.
         /// </summary>
         [System.ComponentModel.Category("Propiedades VELLELIO")]
         public TipoEditor TipoEditor
         {
             get { return _tipoEditor; }
             set { _tipoEditor = value; }
         }
         private TipoEditor _tipoEditor = TipoEditor.Texto;


         /// <summary>
         /// Becomes NombreEntidad on the combo editor; it starts empty rather than null.
         /// </summary>
         [System.ComponentModel.Category("Propiedades VELLELIO")]
         public string Entidad
         {
             get { return _entidad; }
             set { _entidad = value; }
         }
         private string _entidad = string.Empty;



         [System.ComponentModel.Category("Propiedades VELLELIO")]
         public int NumeroDigitoClave
         {
             get { return _numeroDigitoClave; }
             set { _numeroDigitoClave = value; }
         }
         private int _numeroDigitoClave;



         /// <summary>
         /// Starts at 200 and is handed to the combo editor's WidthLista.
         /// </summary>
         [System.ComponentModel.Category("Propiedades VELLELIO")]
         public double WidthLista
         {
             get { return _widthLista; }
             set { _widthLista = value; }
         }
         private double _widthLista=200;
         

        /// <summary>
        /// Templates are read from property values only once, when the scheduled callback runs;
        /// setting properties afterwards does not rebuild them in this class.
        /// </summary>
        public CajaGridEditorTexto()
        {
            InitializeComponent();
            int tiempo = 150;
            // Deferring the build lets values assigned after the constructor returns, such as XAML
            // attributes, be in place when the markup is generated.
            VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(tiempo, (s, a) =>
            {
                this.CellTemplate = CrearRender();
                if (!string.IsNullOrEmpty(this.PropiedadMapeo))
                {
                    this.CellEditingTemplate = CrearEditor(this.TipoEditor);
                    this.SortMemberPath = PropiedadMapeo;
                }
                // Sorting is enabled even when no sort path was set.
                this.CanUserSort = true;
             });

        }

        /// <summary>
        /// Every value is concatenated unescaped into an attribute, so values containing quotes or
        /// XML special characters make XamlReader.Load fail. A tipo outside the three handled cases
        /// yields an empty DataTemplate.
        /// </summary>
        private DataTemplate CrearEditor(TipoEditor tipo = TipoEditor.Texto)
        {
            StringBuilder xaml = new StringBuilder();
            xaml.Append("<DataTemplate ");
            xaml.Append("   xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\"");
            xaml.Append("   xmlns:x=\"http://schemas.microsoft.com/winfx/2006/xaml\"");
            xaml.Append("   xmlns:ehc=\"clr-namespace:VelleLio.Silverlight.Controls;assembly=VelleLio.Silverlight.Controls\"");
            xaml.Append("   xmlns:editores=\"clr-namespace:VelleLio.Silverlight.Controls.CajaGridEditores;assembly=VelleLio.Silverlight.Controls\">");

            switch (tipo)
            {
                case TipoEditor.Texto:
                    xaml.Append("<ehc:CajaTexto PropiedadMapeo=\"" + this.PropiedadMapeo + "\" Longitud=\"" + this.Longitud + "\" TipoDato=\"" + this.TipoDato.ToString() + "\" TextoAyuda=\"" + this.TextoAyudaEditor + "\" WidthEtiqueta=\"0\" />");
                    break;
                case TipoEditor.Fecha:
                    xaml.Append("<ehc:ctrlFecha WidthEtiqueta=\"0\" PropiedadMapeo=\"" + this.PropiedadMapeo + "\" TextoAyuda=\"" + this.TextoAyudaEditor + "\"  />");
                    break;

                case TipoEditor.Combo:
                    // Example: with AnchoColumna 120, Width is 120 pixels and the combo gets
                    // Width="110". Booleans are written through ToString as "True" or "False",
                    // which XAML parses.
                    xaml.Append("<ehc:ComboText " +
                        " WidthEtiquetaDerecha=\"0\"" +
                        " NumeroDigitoClave=\"" + this.NumeroDigitoClave + "\"" +
                        " PropiedadMapeo=\"" + this.PropiedadMapeo + "\"" + 
                        " NombreEntidad=\"" + this.Entidad + "\"" +
                        " AutoCargar=\"True\"" +
                        " EsObligatorio=\"" + this.Vacio.ToString() + "\"" + 
                        " CampoMostrarPropiedad=\"Clave\" " + 
                        " TextoAyuda=\"" + this.TextoAyudaEditor + "\"" +
                        " WidthEtiqueta=\"0\"" +
                        " Longitud=\"" + this.Longitud + "\"" +
                        " WidthLista=\"" + this.WidthLista + "\"" +
                        " Width=\"" + (this.Width.Value-10) + "\"/>");
                    break;
            }

            xaml.Append("</DataTemplate>");

            // The markup always has a DataTemplate root, so the cast yields the parsed template.
            return XamlReader.Load(xaml.ToString()) as DataTemplate;
        }

        /// <summary>
        /// Shows the value as an Etiqueta with a 7-pixel left margin.
        /// </summary>
        private DataTemplate CrearRender()
        {
            StringBuilder xaml = new StringBuilder();
            xaml.Append("<DataTemplate ");
            xaml.Append("   xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\"");
            xaml.Append("   xmlns:x=\"http://schemas.microsoft.com/winfx/2006/xaml\"");
            xaml.Append("   xmlns:ehc=\"clr-namespace:VelleLio.Silverlight.Controls;assembly=VelleLio.Silverlight.Controls\"");
            xaml.Append("   xmlns:data=\"clr-namespace:System.Windows.Controls;assembly=System.Windows.Controls.Data\">");

            // Example: TipoDato Numerico produces TextAlignment="Right"; any other type gives
            // "Left".
            string alineacion = "Left";
            if (this.TipoDato == enumTipoDato.Numerico)
                alineacion = "Right";
            // With Render "Cliente.Nombre" and PropiedadMapeo "Cliente.Clave", the cell shows
            // Nombre but edits and sorts by Clave.
            if (string.IsNullOrEmpty(this.Render))
            {
                xaml.Append("<ehc:Etiqueta Margin = \"7 0 0 0\" PropiedadMapeo=\"" + this.PropiedadMapeo + "\" TextAlignment=\"" + alineacion + "\" />");
            }
            else
            {
                xaml.Append("<ehc:Etiqueta Margin = \"7 0 0 0\" PropiedadMapeo=\"" + this.Render + "\" TextAlignment=\"" + alineacion + "\" />");
            }
            xaml.Append("</DataTemplate>");

            return XamlReader.Load(xaml.ToString()) as DataTemplate;
        }
    }
}
