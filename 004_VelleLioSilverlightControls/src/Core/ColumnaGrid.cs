/*
 * Describes grid columns as plain settings objects with no logic of their own. ColumnaGrid keeps
 * each option in a private field with a default and exposes it through a get/set property with no
 * validation, so any assigned value is stored as given. ListaColumnaGrid groups columns in an
 * ObservableCollection, so adding, removing, moving or replacing a column raises CollectionChanged
 * for anything bound to the list.
 */
namespace VelleLio.Silverlight.Controls.Core {
    using System.Windows;
    public class ColumnaGrid {
        /// <summary>
        /// The column width starts at 50. WidthLista has its own default of 100 in a separate
        /// field, so changing one leaves the other as it is.
        /// </summary>
        private double _width = 50d;
        private string _encabezado = string.Empty;
        private string _propiedadMapeo = string.Empty;
        /// <summary>
        /// Buscar, EsOrdenable, AceptaNegativos, HabilitarColumnaCheck, AutoCargarCombo,
        /// MostrarCeroEditorTexto, PuedeOrdenar, DesplegarLista and HabilitarColumnaFecha all start
        /// as true, so a column must switch them off explicitly; the other flags start as false.
        /// </summary>
        private bool _buscar = true;
        private string _render = string.Empty;
        private bool _esOrdenable = true;
        private bool _unico;
        private bool _esObligatorio;
        private UIElement _editor;
        /// <summary>
        /// Held as a string whose default is the text "0", not as a number.
        /// </summary>
        private string _propiedadesExtras = "0";
        private double _widthLista = 100;
        private bool _aceptaNegativos = true;
        /// <summary>
        /// The default help text and the default required-field message at _textoObligatorio are
        /// used as they stand unless a caller replaces them.
        /// </summary>
        private string _textoAyuda = "Ayuda.";
        private string _filtro = string.Empty;
        private string _toolTipImagen;
        /// <summary>
        /// Explicit defaults are set for the header type, column type, image path, editor and level
        /// type. _tipoDato has no initializer, so it starts at its enum's zero value.
        /// </summary>
        private enumTipoHeader _tipoEncabezado = enumTipoHeader.Ninguno;
        private enumTipoColumna _tipoColumna = enumTipoColumna.Texto;
        private bool _habilitarColumnaCheck = true;
        private enumRutasImagen _tipoRutaImagen = enumRutasImagen.Servidor;
        /// <summary>
        /// Has no initializer, so header alignment starts at TextAlignment's zero value, while cell
        /// alignment below is set to Left explicitly; the two can differ.
        /// </summary>
        private TextAlignment _alineacionEncabezado;
        private TextAlignment _alineacion = TextAlignment.Left;
        private bool _colocarToolTipAutomatico;
        private string _mensajeFoco = string.Empty;
        private enumTipoEditor _tipoEditor = enumTipoEditor.Ninguno;
        private enumTipoNivelControlControl _tipoNivel = enumTipoNivelControlControl.Ninguno;
        private string _valoresCombo = string.Empty;
        private enumTipoDato _tipoDato;
        private int _longitud;
        private string _filtroHqlControlNivel = string.Empty;
        private int _numeroDigitosClave;
        /// <summary>
        /// String fields without an initializer, such as this one, the two display-field names,
        /// FormatoCaptura and TextoHipervinculo, start as null. Encabezado, PropiedadMapeo, Render
        /// and Filtro start as empty strings instead.
        /// </summary>
        private string _entidad;
        private string _campoMostrarLista;
        private string _camporMostrarPropiedad;
        private string _formatoCaptura;
        private string _textoObligatorio = "Este campo es obligatorio.";
        private string _formato = string.Empty;
        private bool _combinar;
        private bool _ordenarPorRender;
        /// <summary>
        /// Holds a System.Type rather than a control instance; the column only records it.
        /// </summary>
        private System.Type _tipoControl;
        private string _propiedadMapeoToolTip;
        private bool _usarF3Recargar;
        private bool _autoCargarCombo = true;
        private bool _cargarTodasSucursales;
        private string _textoHipervinculo;
        private string _toolTipHipervinculo = "";
        private bool _mostrarCeroEditorTexto = true;
        private bool _puedeOrdenar = true;
        private bool _desplegarLista = true;
        private int _numeroCeros;
        private int _idEmpresa;
        private int _idSucursal;
        private string _nombreEntidad;
        /// <summary>
        /// Starts at 1. Any integer, including 0 or a negative value, is stored unchanged because
        /// the setter does not check it.
        /// </summary>
        private int _colSpan = 1;
        private bool _habilitarColumnaFecha = true;


        #region . Propiedades .
        public int ColSpan {
            get { return this._colSpan; }
            set { this._colSpan = value; }
        }
        public bool CargarTodasSucursales {
            get { return this._cargarTodasSucursales; }
            set { this._cargarTodasSucursales = value; }
        }
        public bool DesplegarLista {
            get { return this._desplegarLista; }
            set { this._desplegarLista = value; }
        }
        /// <summary>
        /// PuedeOrdenar and EsOrdenable use separate fields that both default to true; setting one
        /// does not change the other.
        /// </summary>
        public bool PuedeOrdenar {
            get { return this._puedeOrdenar; }
            set {this._puedeOrdenar = value; }
        }
        public bool MostrarCeroEditorTexto {
            get { return this._mostrarCeroEditorTexto; }
            set { this._mostrarCeroEditorTexto = value; }
        }
        public string ToolTipHipervinculo {
            get { return this._toolTipHipervinculo; }
            set {this._toolTipHipervinculo = value; }
        }
        /// <summary>
        /// UsarF9Recargar reads and writes the field _usarF3Recargar; no other property exposes
        /// that field.
        /// </summary>
        public bool UsarF9Recargar {
            get { return this._usarF3Recargar; }
            set { this._usarF3Recargar = value; }
        }
        public string PropiedadMapeoToolTip {
            get { return this._propiedadMapeoToolTip; }
            set { this._propiedadMapeoToolTip = value; }
        }
        public string FiltroHqlControlNivel {
            get { return this._filtroHqlControlNivel; }
            set { this._filtroHqlControlNivel = value; }
        }
        public System.Type TipoControl {
            get { return this._tipoControl; }
            set { this._tipoControl = value; }
        }
        public enumTipoNivelControlControl  TipoNivel {
            get { return this._tipoNivel; }
            set { this._tipoNivel = value; }
        }
        /// <summary>
        /// TipoEditor1 and TipoEditor share _tipoEditor, so setting either one changes what both
        /// return.
        /// </summary>
        public enumTipoEditor TipoEditor1 {
            get { return this._tipoEditor; }
            set {this._tipoEditor = value; }
        }
        public bool OrdenarPorRender {
            get { return this._ordenarPorRender; }
            set { this._ordenarPorRender = value; }
        }
        public bool Combinar {
            get { return this._combinar; }
            set { this._combinar = value; }
        }
        public bool AutoCargarCombo {
            get { return this._autoCargarCombo; }
            set {this._autoCargarCombo = value; }
        }
        public string TextoHipervinculo {
            get { return this._textoHipervinculo; }
            set {this._textoHipervinculo = value; }
        }
        public string FormatoCaptura {
            get { return this._formatoCaptura; }
            set { this._formatoCaptura = value; }
        }
        
        public int NumeroDigitosClave {
            get { return this._numeroDigitosClave; }
            set { this._numeroDigitosClave = value; }
        }
        
        public bool HabilitarColumnaFecha {
            get { return this._habilitarColumnaFecha; }
            set {this._habilitarColumnaFecha = value;}
        }
        public bool HabilitarColumnaCheck {
            get { return this._habilitarColumnaCheck; }
            set { this._habilitarColumnaCheck = value; }
        }
        public string CamporMostrarPropiedad {
            get { return this._camporMostrarPropiedad; }
            set { this._camporMostrarPropiedad = value; }
        }
        public string CampoMostrarLista {
            get { return this._campoMostrarLista; }
            set { this._campoMostrarLista = value; }
        }
        public bool AceptaNegativos {
            get { return this._aceptaNegativos; }
            set { this._aceptaNegativos = value; }
        }
        public string TextoAyuda {
            get { return this._textoAyuda; }
            set { this._textoAyuda = value; }
        }
        /// <summary>
        /// The getter returns the string as stored; any parsing of it happens wherever it is read.
        /// </summary>
        public string PropiedadesExtras {get { return this._propiedadesExtras; }set { this._propiedadesExtras = value; }
        }
        public string Filtro {get { return this._filtro; }set { this._filtro = value; }}
        public int NumeroCeros {get { return this._numeroCeros; }set { this._numeroCeros = value; }}        
        public double WidthLista {get { return this._widthLista; }set { this._widthLista = value; }}
        public enumTipoHeader TipoEncabezado {get { return this._tipoEncabezado; }set { this._tipoEncabezado = value; }}
        public string ToolTipImagen {get { return this._toolTipImagen; }set { this._toolTipImagen = value; }}
        public enumTipoColumna TipoColumna {get { return this._tipoColumna; }set { this._tipoColumna = value; }}
        public enumRutasImagen TipoRutaImagen {get { return this._tipoRutaImagen; }set { this._tipoRutaImagen = value; }}
        public string TextoObligatorio {get { return this._textoObligatorio; }set { this._textoObligatorio = value; }}
        public bool Buscar {get { return this._buscar; }set { this._buscar = value; }}
        public bool EsObligatorio {get { return this._esObligatorio; }set { this._esObligatorio = value; }}
        public bool Unico {get { return this._unico; }set { this._unico = value; }}
        /// <summary>
        /// The Width of the column itself, independent of WidthLista above.
        /// </summary>
        public double Width {get { return this._width; }set { this._width = value; }}
        public string Encabezado {get { return this._encabezado; }set { this._encabezado = value; }}
        public string PropiedadMapeo { get { return this._propiedadMapeo; } set { this._propiedadMapeo = value; } }
        public string Render {get { return this._render; }set { this._render = value; }}
        public bool EsOrdenable {get { return this._esOrdenable; }set { this._esOrdenable = value; }}
        /// <summary>
        /// Stored by reference and null by default; the column keeps whatever element is assigned.
        /// </summary>
        public UIElement Editor {get { return this._editor; }set { this._editor = value; }}
        public TextAlignment AlineacionEncabezado {get { return this._alineacionEncabezado; }set { this._alineacionEncabezado = value; }}
        public TextAlignment Alineacion {get { return this._alineacion; }set { this._alineacion = value; }}
        public bool ColocarToolTipAutomatico {get { return this._colocarToolTipAutomatico; }set { this._colocarToolTipAutomatico = value; }}
        public int IdEmpresa { get { return this._idEmpresa; }set { this._idEmpresa = value; }}
        public int IdSucursal { get { return this._idSucursal; }set { this._idSucursal = value; }}
        public string NombreEntidad { get { return this._nombreEntidad; }set { this._nombreEntidad = value; }}
        public string ValoresCombo { get { return this._valoresCombo; } set { this._valoresCombo = value; } }
        public enumTipoEditor TipoEditor {get { return this._tipoEditor; } set { this._tipoEditor = value; }}
        public enumTipoDato TipoDato {get { return this._tipoDato; }set { this._tipoDato = value; }}
        public int Longitud {get { return this._longitud; }set { this._longitud = value; }}
        public string Entidad {get { return this._entidad; }set { this._entidad = value; }}
        public string MensajeFoco {get { return this._mensajeFoco; }set { this._mensajeFoco = value; }}
        public string Formato {get { return this._formato; }set { this._formato = value; }}
        #endregion
    }
    
    /// <summary>
    /// Adds no members beyond ObservableCollection&lt;ColumnaGrid&gt;; it gives the column list a
    /// named type that keeps the collection's change notifications.
    /// </summary>
    public class  ListaColumnaGrid : System.Collections.ObjectModel.ObservableCollection<ColumnaGrid> { 
    }
}
