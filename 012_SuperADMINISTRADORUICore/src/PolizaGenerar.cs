 /*
  * Describes a policy-generation setup in three shapes. PolizaGenerar is the working definition,
  * with filters, flags and display helpers. PolizaGenerarDTO is a smaller transfer shape, and
  * PolizaGenerarCatalogo is the catalog row that also holds its accounting entries. Each
  * definition can point to another through PolizaSiguiente, so definitions can be walked as a
  * chain until a null link. None of these classes report changes: apart from the Render
  * properties, which derive display text on each read, their properties only store and return
  * fields. The two list classes are ObservableCollection subclasses with no added members.
  */
 #region

using System.Collections.ObjectModel;

#endregion

namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
    /// Plain data holder for one generation definition; assigning a property reports nothing, so a
    /// bound view sees a new value only when it reads the property again.
    /// </summary>
    public class PolizaGenerar
    {
        #region

        private int _id;
        private bool _considerarCargos;
        private string _serie;
        private bool _visible;
        private int _clave;
        private string _nombre;
        private PolizaModulo _modulo;
        private TipoPoliza _tipoPoliza;
        /// <summary>
        /// NumeroPoliza is a long while Id and Clave are int, so it holds values beyond
        /// int.MaxValue.
        /// </summary>
        private long _numeroPoliza;
        private string _conceptoGeneral;
        private string _conceptoRenglon;
        private FormatoPoliza _formatoPoliza;
        private bool _contabilizarEmpresaSucursal;
        /// <summary>
        /// The filter fields are free strings that this class neither parses nor validates; each is
        /// null until assigned.
        /// </summary>
        private string _filtroTipoComprobante;
        private string _filtroCuenta;
        private string _filtroConcepto;
        private string _filtroMetodoCXC;
        private string _filtroVendedor;
        /// <summary>
        /// Link to the next definition; the chain ends at null, and nothing here stops a definition
        /// from pointing back to itself or to an earlier link, so code that walks the chain needs
        /// its own stop.
        /// </summary>
        private PolizaGenerar _polizaSiguiente;
        private bool _tipoModulo;
        private bool _noTomarFacturaGlobal;
        private string _filtroTipoMovimiento;
        private bool _soloAnticipos;
        private bool _transito;
        private bool _esPolizaCheque;

        /// <summary>
        /// Content shown through ContenidoRender; it starts null and may stay null.
        /// </summary>
        private PolizaGenerarContenido _contenido;

        #endregion

        public int Id {
            get { return _id; }
            set { _id = value; }
        }

        public bool ConsiderarCargos {
            get { return _considerarCargos; }
            set { _considerarCargos = value; }
        }

        public string Serie {
            get { return _serie; }
            set { _serie = value; }
        }

        public bool Visible {
            get { return _visible; }
            set { _visible = value; }
        }

        public int Clave {
            get { return _clave; }
            set { _clave = value; }
        }

        public string Nombre {
            get { return _nombre; }
            set { _nombre = value; }
        }

        public PolizaModulo Modulo {
            get { return _modulo; }
            set { _modulo = value; }
        }

        public TipoPoliza TipoPoliza {
            get { return _tipoPoliza; }
            set { _tipoPoliza = value; }
        }

        public long NumeroPoliza {
            get { return _numeroPoliza; }
            set { _numeroPoliza = value; }
        }

        public string ConceptoGeneral {
            get { return _conceptoGeneral; }
            set { _conceptoGeneral = value; }
        }

        public string ConceptoRenglon {
            get { return _conceptoRenglon; }
            set { _conceptoRenglon = value; }
        }

        public FormatoPoliza FormatoPoliza {
            get { return _formatoPoliza; }
            set { _formatoPoliza = value; }
        }

        public bool ContabilizarEmpresaSucursal {
            get { return _contabilizarEmpresaSucursal; }
            set { _contabilizarEmpresaSucursal = value; }
        }

        public string FiltroTipoComprobante {
            get { return _filtroTipoComprobante; }
            set { _filtroTipoComprobante = value; }
        }

        public string FiltroCuenta {
            get { return _filtroCuenta; }
            set { _filtroCuenta = value; }
        }

        public string FiltroConcepto {
            get { return _filtroConcepto; }
            set { _filtroConcepto = value; }
        }

        public string FiltroMetodoCXC {
            get { return _filtroMetodoCXC; }
            set { _filtroMetodoCXC = value; }
        }

        public string FiltroVendedor {
            get { return _filtroVendedor; }
            set { _filtroVendedor = value; }
        }

        public PolizaGenerar PolizaSiguiente {
            get { return _polizaSiguiente; }
            set { _polizaSiguiente = value; }
        }

        /// <summary>
        /// Fixed label, the same for every instance, with no setter.
        /// </summary>
        public string AsientoRender {
            get { return "Asientos"; }
        }

        public bool TipoModulo {
            get { return _tipoModulo; }
            set { _tipoModulo = value; }
        }

        public bool NoTomarFacturaGlobal {
            get { return _noTomarFacturaGlobal; }
            set { _noTomarFacturaGlobal = value; }
        }

        public string FiltroTipoMovimiento
        {
            get
            {
                return _filtroTipoMovimiento;
            }
            set
            {
                _filtroTipoMovimiento = value;
            }
        }

        public bool SoloAnticipos
        {
            get
            {
                return _soloAnticipos;
            }
            set
            {
                _soloAnticipos = value;
            }
        }
        
        /// <summary>
        /// Maps the flag to the words shown in grids: false gives "No" and true gives "Si", without
        /// an accent.
        /// </summary>
        public string NoTomarFacturaGlobalRender {
            get {
                return (NoTomarFacturaGlobal == false) ? "No" : "Si";
            }
        }

        public bool Transito {
            get { return _transito; }
            set { _transito = value; }
        }

        /// <summary>
        /// Same false-to-No, true-to-Si mapping for Transito.
        /// </summary>
        public string TransitoRender {
            get {
                return (Transito == false) ? "No" : "Si";
            }
        }

        /// <summary>
        /// Uses the flag itself as the condition but gives the same result as the other Render
        /// flags: true yields "Si", false yields "No".
        /// </summary>
        public string ContabilizarEmpresaSucursalRender {
            get {
                return (ContabilizarEmpresaSucursal) ? "Si" : "No";
            }
        }

        public bool EsPolizaCheque {
            get { return _esPolizaCheque; }
            set { _esPolizaCheque = value; }
        }

        public PolizaGenerarContenido Contenido {
            get { return _contenido; }
            set { _contenido = value; }
        }

        /// <summary>
        /// Returns the content's Nombre, or "" when Contenido is null; a non-null Contenido whose
        /// Nombre is null returns null.
        /// </summary>
        public string ContenidoRender {
            get {
                string contenido = "";
                if (Contenido != null) {
                    contenido = Contenido.Nombre;
                }
                return contenido;
            }
            // The setter ignores its value, so ContenidoRender always follows Contenido.
            set {
                
            }
        }

        /// <summary>
        /// Same pattern as ContenidoRender over Modulo: its Nombre, "" for a null Modulo, and null
        /// for a null Nombre.
        /// </summary>
        public string ModuloRender {
            get {
                string modulo = "";
                if (Modulo != null) {
                    modulo = Modulo.Nombre;
                }
                return modulo;
            }
            set {
                
            }
        }
    }

    /// <summary>
    /// Reduced transfer shape. It has no Serie, no cuenta, concepto, metodo, vendedor or
    /// tipo-movimiento filters, no Transito, SoloAnticipos, NoTomarFacturaGlobal or TipoModulo
    /// flags, no Contenido and no Render properties, so those values have no place here.
    /// </summary>
    public class PolizaGenerarDTO {
        
        #region

        private int _id;
        private bool _considerarCargos;
        private bool _visible;
        private int _clave;
        private string _nombre;
        private PolizaModulo _modulo;
        private TipoPoliza _tipoPoliza;
        private long _numeroPoliza;
        private string _conceptoGeneral;
        private string _conceptoRenglon;
        private FormatoPoliza _formatoPoliza;
        private bool _contabilizarEmpresaSucursal;
        private string _filtroTipoComprobante;
        /// <summary>
        /// The link is typed as the DTO, so a transfer definition can only point to another
        /// transfer definition.
        /// </summary>
        private PolizaGenerarDTO _polizaSiguiente;
        private bool _esPolizaCheque;
        
        #endregion
        
        public int Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }
        
        public bool ConsiderarCargos
        {
            get
            {
                return _considerarCargos;
            }
            set
            {
                _considerarCargos = value;
            }
        }

        public bool Visible
        {
            get
            {
                return _visible;
            }
            set
            {
                _visible = value;
            }
        }

        public int Clave
        {
            get
            {
                return _clave;
            }
            set
            {
                _clave = value;
            }
        }

        public string Nombre
        {
            get
            {
                return _nombre;
            }
            set
            {
                _nombre = value;
            }
        }

        public PolizaModulo Modulo
        {
            get
            {
                return _modulo;
            }
            set
            {
                _modulo = value;
            }
        }

        public TipoPoliza TipoPoliza
        {
            get
            {
                return _tipoPoliza;
            }
            set
            {
                _tipoPoliza = value;
            }
        }

        public long NumeroPoliza
        {
            get
            {
                return _numeroPoliza;
            }
            set
            {
                _numeroPoliza = value;
            }
        }

        public string ConceptoGeneral
        {
            get
            {
                return _conceptoGeneral;
            }
            set
            {
                _conceptoGeneral = value;
            }
        }

        public string ConceptoRenglon
        {
            get
            {
                return _conceptoRenglon;
            }
            set
            {
                _conceptoRenglon = value;
            }
        }

        public FormatoPoliza FormatoPoliza
        {
            get
            {
                return _formatoPoliza;
            }
            set
            {
                _formatoPoliza = value;
            }
        }

        public bool ContabilizarEmpresaSucursal
        {
            get
            {
                return _contabilizarEmpresaSucursal;
            }
            set
            {
                _contabilizarEmpresaSucursal = value;
            }
        }

        public string FiltroTipoComprobante
        {
            get
            {
                return _filtroTipoComprobante;
            }
            set
            {
                _filtroTipoComprobante = value;
            }
        }

        public PolizaGenerarDTO PolizaSiguiente
        {
            get
            {
                return _polizaSiguiente;
            }
            set
            {
                _polizaSiguiente = value;
            }
        }

        public bool EsPolizaCheque {
            get { return _esPolizaCheque; }
            set { _esPolizaCheque = value; }
        }
    }

    /// <summary>
    /// Catalog row that combines the definition fields with display helpers and the list of
    /// accounting entries.
    /// </summary>
    public class PolizaGenerarCatalogo
    {
        #region

        private PolizaGenerarContenido _contenido;
        private bool _considerarCargos;
        private string _serie;
        private bool _visible;
        private bool _noTomarFacturaGlobal;

        private int _id;
        private int _clave;
        private string _nombre;
        private PolizaModulo _modulo;
        private TipoPoliza _tipoPoliza;
        private long _numeroPoliza;
        private string _conceptoGeneral;
        private string _conceptoRenglon;
        private FormatoPoliza _formatoPoliza;
        private bool _contabilizarEmpresaSucursal;
        private string _filtroTipoComprobante;
        private string _filtroCuenta;
        private string _filtroConcepto;
        private string _filtroMetodoCXC;
        private bool _transito;
        /// <summary>
        /// The chain link is a PolizaGenerarDTO, not another catalog row, so following
        /// PolizaSiguiente moves from this shape to the reduced one, which lacks Serie, Contenido,
        /// the other filters and the render helpers.
        /// </summary>
        private PolizaGenerarDTO _polizaSiguiente;
        /// <summary>
        /// The entry list starts null; nothing in this class creates it.
        /// </summary>
        private ListaAsientoContablePolizaDTO _asientosContables;
        private bool _esPolizaCheque;
        private string _filtroVendedor;
        #endregion
        
        public PolizaGenerarContenido Contenido {
            get { return _contenido; }
            set { _contenido = value; }
        }

        public string ContenidoRender {
            get {
                string contenido = "";
                if (Contenido != null) {
                    contenido = Contenido.Nombre;
                }
                return contenido;
            }
            set {
                
            }
        }

        public bool ConsiderarCargos {
            get { return _considerarCargos; }
            set { _considerarCargos = value; }
        }
        
        public string Serie {
            get { return _serie; }
            set { _serie = value; }
        }
        
        public bool Visible {
            get { return _visible; }
            set { _visible = value; }
        }

        public bool NoTomarFacturaGlobal {
            get { return _noTomarFacturaGlobal; }
            set { _noTomarFacturaGlobal = value; }
        }

        /// <summary>
        /// false gives "No", true gives "Si".
        /// </summary>
        public string NoTomarFacturaGlobalRender {
            get {
                return (NoTomarFacturaGlobal == false) ? "No" : "Si";
            }
        }

        /// <summary>
        /// ConsiderarCargosRender and VisibleRender use the same false-to-No, true-to-Si mapping as
        /// the other flags.
        /// </summary>
        public string ConsiderarCargosRender {
            get {
                return (ConsiderarCargos == false) ? "No" : "Si";
            }
        }

        public string VisibleRender {
            get {
                return (Visible == false) ? "No" : "Si";
            }
        }

        /// <summary>
        /// Fixed labels, identical for every row: "Asientos" here and "Ordenado Especial" below.
        /// </summary>
        public string AsientoRender {
            get { return "Asientos"; }
        }

        public string OrdenadoEspecialRender {
            get { return "Ordenado Especial"; }
        }

        public string TransitoRender {
            get {
                return (Transito == false) ? "No" : "Si";
            }
        }

        /// <summary>
        /// Same Si/No mapping, written with the flag itself as the condition.
        /// </summary>
        public string ContabilizarEmpresaSucursalRender {
            get { return (ContabilizarEmpresaSucursal) ? "Si" : "No"; }
        }

        public int Id {
            get { return _id; }
            set { _id = value; }
        }
        
        public int Clave {
            get { return _clave; }
            set { _clave = value; }
        }
        
        public string Nombre {
            get { return _nombre; }
            set { _nombre = value; }
        }
        
        public PolizaModulo Modulo {
            get { return _modulo; }
            set { _modulo = value; }
        }
        
        public TipoPoliza TipoPoliza {
            get { return _tipoPoliza; }
            set { _tipoPoliza = value; }
        }
        
        public long NumeroPoliza {
            get { return _numeroPoliza; }
            set { _numeroPoliza = value; }
        }
        
        public string ConceptoGeneral {
            get { return _conceptoGeneral; }
            set { _conceptoGeneral = value; }
        }
        
        public string ConceptoRenglon {
            get { return _conceptoRenglon; }
            set { _conceptoRenglon = value; }
        }
        
        public FormatoPoliza FormatoPoliza {
            get { return _formatoPoliza; }
            set { _formatoPoliza = value; }
        }
        
        public bool ContabilizarEmpresaSucursal {
            get { return _contabilizarEmpresaSucursal; }
            set { _contabilizarEmpresaSucursal = value; }
        }
        
        public string FiltroTipoComprobante {
            get { return _filtroTipoComprobante; }
            set { _filtroTipoComprobante = value; }
        }
        
        public string FiltroCuenta {
            get { return _filtroCuenta; }
            set { _filtroCuenta = value; }
        }
        
        public string FiltroConcepto {
            get { return _filtroConcepto; }
            set { _filtroConcepto = value; }
        }
        
        public string FiltroMetodoCXC {
            get { return _filtroMetodoCXC; }
            set { _filtroMetodoCXC = value; }
        }

        public bool Transito {
            get { return _transito; }
            set { _transito = value; }
        }
                
        public PolizaGenerarDTO PolizaSiguiente {
            get { return _polizaSiguiente; }
            set { _polizaSiguiente = value; }
        }

        public ListaAsientoContablePolizaDTO AsientosContables {
            get { return _asientosContables; }
            set { _asientosContables = value; }
        }

        public bool EsPolizaCheque {
            get { return _esPolizaCheque; }
            set { _esPolizaCheque = value; }
        }

        public string FiltroVendedor {
            get { return _filtroVendedor; }
            set { _filtroVendedor = value; }
        }
    }
    /// <summary>
    /// Typed observable list of catalog rows with no extra members.
    /// </summary>
    public class ListaPolizaGenerarCatalogo : ObservableCollection<PolizaGenerarCatalogo> {
        public ListaPolizaGenerarCatalogo() { }
    }

    /// <summary>
    /// Typed observable list of working definitions with no extra members.
    /// </summary>
    public class ListaPolizaGenerar : ObservableCollection<PolizaGenerar> {
        public ListaPolizaGenerar() {}
    }

}
