/*
 * Groups several plain data records used across the program: a physical-inventory movement header
 * with audit fields and its id-only companion, a hazardous-material catalogue row, and a stock and
 * forecast allocation row. It also holds patient and specialty entries for medical purchases with
 * their observable lists, and a per-article supplier purchase row. Each class keeps its values in
 * private fields behind get/set properties with no checks, and most are marked for data-contract
 * serialization, so only their [DataMember] properties are written. The only logic is in the
 * allocation row, whose read-only helper properties fall back to defaults when the article or
 * branch reference is null. No class calls another; they only use each other's types as property
 * values.
 */
namespace SuperADMINISTRADOR.Core {
    #region Using Directives

    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ServiceModel;
    using System.ServiceModel.Web;
    using System.Runtime.Serialization;
    using System.Collections.ObjectModel;
    using SuperADMINISTRADOR.Core;
    #endregion



    /// <summary>
    /// Carries both full references (Empresa, Sucursal, CuentaInventario) and their integer keys
    /// (EmpresaClave, SucursalClave, CuentaInventarioClave). These are separate fields, so setting
    /// one never updates the other, and callers must keep the two sets consistent.
    /// </summary>
    [DataContract()]
    public class MovimientosInventarioFisicoAuditoria {
        #region VARIABLES LOCALES

        /// <summary>
        /// Id is a long while Folio, Anio and Mes are ints; nothing checks that Mes falls between 1
        /// and 12 or that Anio is positive.
        /// </summary>
        private long _id;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private CuentaInventarioDTO _cuentaInventario;
        /// <summary>
        /// Fecha and Hora are non-nullable, so an unset value reads as DateTime.MinValue rather
        /// than null, whereas the cancelled and applied timestamps below are nullable.
        /// </summary>
        private DateTime _fecha;
        private DateTime _hora;
        private int _folio;
        private int _anio;
        private int _mes;
        /// <summary>
        /// Null on a new instance because the constructor creates no list, so check it before
        /// enumerating or adding lines.
        /// </summary>
        private IList<MovimientosInventarioFisicoDetalleAuditoria> _movimientosInventarioFisicoDetalle;
        private DateTime? _fechaCancelado;
        private string _observaciones;
        /// <summary>
        /// Aplicado is a flag separate from FechaAplicado and HoraAplicado; nothing here fills the
        /// dates when the flag becomes true or clears them when it becomes false.
        /// </summary>
        private bool _aplicado;
        private DateTime? _fechaAplicado;
        private DateTime? _horaAplicado;
        /// <summary>
        /// Two ConceptoEntradaSalida references are held side by side, one under the Entradas name
        /// and one under the Salidas name, and each may be null independently.
        /// </summary>
        private ConceptoEntradaSalida _conceptoESEntradas;
        private ConceptoEntradaSalida _conceptoESSalidas;
        private int _empresaClave;
        private int _sucursalClave;
        private int _cuentaInventarioClave;
        /// <summary>
        /// EsParaAplicacionGlobal, SeHizoCaptura and EsAutomaticoGlobal are independent flags that
        /// default to false, and the class rejects no combination of them.
        /// </summary>
        private bool _esParaAplicacionGlobal;
        private bool _seHizoCaptura;
        private bool _esAutomaticoGlobal;
        /// <summary>
        /// A plain integer that nothing in this class increments, so it holds whatever the caller
        /// last assigned, starting at 0.
        /// </summary>
        private int _contadordeLlamadas;
        private Moneda _moneda;
        /// <summary>
        /// TipodeCambio starts at 0, not 1, so a caller that applies it to amounts before assigning
        /// it gets zero.
        /// </summary>
        private decimal _tipodeCambio;
        #endregion

        #region CONSTRUCTOR
        public MovimientosInventarioFisicoAuditoria() { 
        }
        #endregion
        
        #region MÉTODOS
        #endregion

        #region PROPIEDADES
        /// <summary>
        /// Every tagged property serializes under its own name, so renaming any property here
        /// changes the serialized form seen by the other side.
        /// </summary>
        [DataMember()]
        public long Id {
            get { return _id; }
            set { _id = value; }
        }
        [DataMember()]
        public EmpresaDTO Empresa {
            get { return _empresa; }
            set { _empresa = value; }
        }
        [DataMember()]
        public SucursalDTO Sucursal {
            get { return _sucursal; }
            set { _sucursal = value; }
        }
        [DataMember()]
        public CuentaInventarioDTO CuentaInventario {
            get { return _cuentaInventario; }
            set { _cuentaInventario = value; }
        }
        [DataMember()]
        public DateTime Fecha {
            get { return _fecha; }
            set { _fecha = value; }
        }
        [DataMember()]
        public DateTime Hora {
            get { return _hora; }
            set { _hora = value; }
        }
        [DataMember()]
        public int Folio {
            get { return _folio; }
            set { _folio = value; }
        }
        [DataMember()]
        public int Anio {
            get { return _anio; }
            set { _anio = value; }
        }
        [DataMember()]
        public int Mes {
            get { return _mes; }
            set { _mes = value; }
        }
        [DataMember()]
        public IList<MovimientosInventarioFisicoDetalleAuditoria> MovimientosInventarioFisicoDetalle {
            get { return _movimientosInventarioFisicoDetalle; }
            set { _movimientosInventarioFisicoDetalle = value; }
        }
        [DataMember()]
        public DateTime? FechaCancelado {
            get { return _fechaCancelado; }
            set { _fechaCancelado = value; }
        }
        [DataMember()]
        public string Observaciones {
            get { return _observaciones; }
            set { _observaciones = value; }
        }
        [DataMember()]
        public bool Aplicado {
            get { return _aplicado; }
            set { _aplicado = value; }
        }
        [DataMember()]
        public DateTime? FechaAplicado {
            get { return _fechaAplicado; }
            set { _fechaAplicado = value; }
        }
        [DataMember()]
        public DateTime? HoraAplicado {
            get { return _horaAplicado; }
            set { _horaAplicado = value; }
        }
        [DataMember()]
        public ConceptoEntradaSalida ConceptoESEntradas {
            get { return _conceptoESEntradas; }
            set { _conceptoESEntradas = value; }
        }
        [DataMember()]
        public ConceptoEntradaSalida ConceptoESSalidas {
            get { return _conceptoESSalidas; }
            set { _conceptoESSalidas = value; }
        }
        [DataMember()]
        public int EmpresaClave {
            get { return _empresaClave; }
            set { _empresaClave = value; }
        }
        [DataMember()]
        public int SucursalClave {
            get { return _sucursalClave; }
            set { _sucursalClave = value; }
        }
        [DataMember()]
        public int CuentaInventarioClave {
            get { return _cuentaInventarioClave; }
            set { _cuentaInventarioClave = value; }
        }
        [DataMember()]
        public bool EsParaAplicacionGlobal {
            get { return _esParaAplicacionGlobal; }
            set { _esParaAplicacionGlobal = value; }
        }
        [DataMember()]
        public bool SeHizoCaptura {
            get { return _seHizoCaptura; }
            set { _seHizoCaptura = value; }
        }
        [DataMember()]
        public bool EsAutomaticoGlobal {
            get { return _esAutomaticoGlobal; }
            set { _esAutomaticoGlobal = value; }
        }
        [DataMember()]
        public int ContadordeLlamadas {
            get { return _contadordeLlamadas; }
            set { _contadordeLlamadas = value; }
        }
        [DataMember()]
        public Moneda Moneda {
            get { return _moneda; }
            set { _moneda = value; }
        }
        [DataMember()]
        public decimal TipodeCambio {
            get { return _tipodeCambio; }
            set { _tipodeCambio = value; }
        }
        #endregion
	}

    /// <summary>
    /// Carries only the Id of an audit movement, so an identifier can be passed without the
    /// header's other fields.
    /// </summary>
    [DataContract()]
    public class MovimientosInventarioFisicoAuditoriaDTO {
        #region VARIABLES LOCALES

        private long _id;
        #endregion
        
        #region CONSTRUCTOR
        public MovimientosInventarioFisicoAuditoriaDTO() { 
        }
        #endregion
        
        #region MÉTODOS
        #endregion

        #region PROPIEDADES
        [DataMember()]
        public long Id {
            get { return _id; }
            set { _id = value; }
        }
        #endregion
	}
}


namespace SuperADMINISTRADOR.Core {
    #region Using Directives

    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ServiceModel;
    using System.ServiceModel.Web;
    using System.Runtime.Serialization;
    using System.Collections.ObjectModel;
    using SuperADMINISTRADOR.Core;
    #endregion

    /// <summary>
    /// Has no [DataContract] attribute, so the data-contract serializer treats it as a plain type
    /// and includes its public read/write properties implicitly rather than by opt-in. Every value
    /// except Id is a string.
    /// </summary>
    public class cp_MaterialPeligroso {
        #region VARIABLES LOCALES
        private int _id;
        private string _clave;
        private string _nombre;
        private string _claseDivision;
        private string _peligroSecundario;
        private string _grupo;
        private string _disp;
        /// <summary>
        /// CantidadLimitada and CantidadExceptuada are strings, so they hold text exactly as
        /// supplied and are never parsed or range-checked here.
        /// </summary>
        private string _cantidadLimitada;
        private string _cantidadExceptuada;
        private string _embalajeInst;
        private string _embalajeDisp;
        /// <summary>
        /// The packing and tank fields come in Inst and Disp pairs, each a free string with no link
        /// to its partner.
        /// </summary>
        private string _cistermaInst;
        private string _cisternaDisp;
        #endregion

        #region CONSTRUCTOR
        public cp_MaterialPeligroso() {
        }
        #endregion

        #region METODOS
        #endregion

        #region PROPIEDADES
        public int Id {
            get { return _id; }
            set { _id = value; }
        }
        public string Clave {
            get { return _clave; }
            set { _clave = value; }
        }
        public string Nombre {
            get { return _nombre; }
            set { _nombre = value; }
        }
        public string ClaseDivision {
            get { return _claseDivision; }
            set { _claseDivision = value; }
        }
        public string PeligroSecundario {
            get { return _peligroSecundario; }
            set { _peligroSecundario = value; }
        }
        public string Grupo {
            get { return _grupo; }
            set { _grupo = value; }
        }
        public string Disp {
            get { return _disp; }
            set { _disp = value; }
        }
        public string CantidadLimitada {
            get { return _cantidadLimitada; }
            set { _cantidadLimitada = value; }
        }
        public string CantidadExceptuada {
            get { return _cantidadExceptuada; }
            set { _cantidadExceptuada = value; }
        }
        public string EmbalajeInst {
            get { return _embalajeInst; }
            set { _embalajeInst = value; }
        }
        public string EmbalajeDisp {
            get { return _embalajeDisp; }
            set { _embalajeDisp = value; }
        }
        public string CistermaInst {
            get { return _cistermaInst; }
            set { _cistermaInst = value; }
        }
        public string CisternaDisp {
            get { return _cisternaDisp; }
            set { _cisternaDisp = value; }
        }
        #endregion
    }
}
namespace SuperADMINISTRADOR.Core {
    #region Using Directives

    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ServiceModel;
    using System.ServiceModel.Web;
    using System.Runtime.Serialization;
    using System.Collections.ObjectModel;
    using SuperADMINISTRADOR.Core;
    #endregion



    /// <summary>
    /// Holds one row of stock and forecast figures for an article at a branch. Every decimal column
    /// is set by callers, and none is computed from another inside the class.
    /// </summary>
    [DataContract()]
    public class ModelodeAsignacionPorPronostico {
        #region VARIABLES LOCALES

        private int _id;
        private ProyeccionesParaPronosticos _proyecciones;
        private int _prioridad;
        private int _periodo;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        /// <summary>
        /// The field shares its type's name, so the property that exposes it is CuentaInventario1
        /// and serializes under that name; inside the class the bare identifier CuentaInventario
        /// resolves to this field.
        /// </summary>
        private CuentaInventario CuentaInventario;
        private ArticuloDTO _articulo;
        /// <summary>
        /// Mes, Anio and Periodo are separate ints; nothing derives Periodo from Mes and Anio or
        /// validates any of their ranges.
        /// </summary>
        private int _mes;
        private int _anio;
        private decimal _existencia;
        private decimal _transito;
        /// <summary>
        /// Each demand, forecast and shortage figure has a BIN twin stored separately, and no
        /// arithmetic links the members of a pair.
        /// </summary>
        private decimal _pedidosDedamanda;
        private decimal _pedidosDedamandaBIN;
        private decimal _pronostico;
        private decimal _pronosticoBIN;
        private decimal _faltante;
        private decimal _faltanteBIN;
        private string _clasificacion;
        private decimal _cobertura;
        /// <summary>
        /// FactorAsignacion, Asignacion, Porcentaje and AsignadoReal are separately stored numbers;
        /// nothing here derives Asignacion from the factor or checks that Porcentaje stays within
        /// any range.
        /// </summary>
        private decimal _factorAsignacion;
        private decimal _asignacion;
        private decimal _porcentaje;
        private decimal _asignadoReal;
        private string _t;
        private string _lote;
        private string _serie;
        private long _folio;
        private string _unidadMedidaCapacidad;
        private string _unidadMedidaEmbalaje;
        /// <summary>
        /// Cajas and Piezas are stored independently of CantidadPiezasPorCaja; nothing converts
        /// between them or keeps them consistent.
        /// </summary>
        private int _cantidadPiezasPorCaja;
        private int _capacidadCodigo;
        /// <summary>
        /// KiloLitros is a long, so unlike the decimal columns above it cannot hold fractional
        /// quantities.
        /// </summary>
        private long _kiloLitros;
        private int _cajas;
        private int _piezas;
        #endregion

        #region CONSTRUCTOR
        public ModelodeAsignacionPorPronostico() { 
        }
        #endregion
        
        #region MÉTODOS
        #endregion

        #region PROPIEDADES
        [DataMember()]
        public int Id {
            get { return _id; }
            set { _id = value; }
        }
        [DataMember()]
        public ProyeccionesParaPronosticos Proyecciones {
            get { return _proyecciones; }
            set { _proyecciones = value; }
        }
        [DataMember()]
        public int Prioridad {
            get { return _prioridad; }
            set { _prioridad = value; }
        }
        [DataMember()]
        public int Periodo {
            get { return _periodo; }
            set { _periodo = value; }
        }
        [DataMember()]
        public EmpresaDTO Empresa {
            get { return _empresa; }
            set { _empresa = value; }
        }
        [DataMember()]
        public SucursalDTO Sucursal {
            get { return _sucursal; }
            set { _sucursal = value; }
        }
        [DataMember()]
        public CuentaInventario CuentaInventario1 {
            get { return CuentaInventario; }
            set { CuentaInventario = value; }
        }
        [DataMember()]
        public ArticuloDTO Articulo {
            get { return _articulo; }
            set { _articulo = value; }
        }
        [DataMember()]
        public int Mes {
            get { return _mes; }
            set { _mes = value; }
        }
        [DataMember()]
        public int Anio {
            get { return _anio; }
            set { _anio = value; }
        }
        [DataMember()]
        public decimal Existencia {
            get { return _existencia; }
            set { _existencia = value; }
        }
        [DataMember()]
        public decimal Transito {
            get { return _transito; }
            set { _transito = value; }
        }
        [DataMember()]
        public decimal PedidosDedamanda {
            get { return _pedidosDedamanda; }
            set { _pedidosDedamanda = value; }
        }
        [DataMember()]
        public decimal PedidosDedamandaBIN {
            get { return _pedidosDedamandaBIN; }
            set { _pedidosDedamandaBIN = value; }
        }
        [DataMember()]
        public decimal Pronostico {
            get { return _pronostico; }
            set { _pronostico = value; }
        }
        [DataMember()]
        public decimal PronosticoBIN {
            get { return _pronosticoBIN; }
            set { _pronosticoBIN = value; }
        }
        [DataMember()]
        public decimal Faltante {
            get { return _faltante; }
            set { _faltante = value; }
        }
        [DataMember()]
        public decimal FaltanteBIN {
            get { return _faltanteBIN; }
            set { _faltanteBIN = value; }
        }
        [DataMember()]
        public string Clasificacion {
            get { return _clasificacion; }
            set { _clasificacion = value; }
        }
        [DataMember()]
        public decimal Cobertura {
            get { return _cobertura; }
            set { _cobertura = value; }
        }
        [DataMember()]
        public decimal FactorAsignacion {
            get { return _factorAsignacion; }
            set { _factorAsignacion = value; }
        }
        [DataMember()]
        public decimal Asignacion {
            get { return _asignacion; }
            set { _asignacion = value; }
        }
        [DataMember()]
        public decimal Porcentaje {
            get { return _porcentaje; }
            set { _porcentaje = value; }
        }
        [DataMember()]
        public decimal AsignadoReal {
            get { return _asignadoReal; }
            set { _asignadoReal = value; }
        }
        [DataMember()]
        public string T {
            get { return _t; }
            set { _t = value; }
        }
        [DataMember()]
        public string Lote {
            get { return _lote; }
            set { _lote = value; }
        }
        [DataMember()]
        public string Serie {
            get { return _serie; }
            set { _serie = value; }
        }
        [DataMember()]
        public long Folio {
            get { return _folio; }
            set { _folio = value; }
        }
        [DataMember()]
        public string UnidadMedidaCapacidad {
            get { return _unidadMedidaCapacidad; }
            set { _unidadMedidaCapacidad = value; }
        }
        [DataMember()]
        public string UnidadMedidaEmbalaje {
            get { return _unidadMedidaEmbalaje; }
            set { _unidadMedidaEmbalaje = value; }
        }
        [DataMember()]
        public int CantidadPiezasPorCaja {
            get { return _cantidadPiezasPorCaja; }
            set { _cantidadPiezasPorCaja = value; }
        }
        [DataMember()]
        public int CapacidadCodigo {
            get { return _capacidadCodigo; }
            set { _capacidadCodigo = value; }
        }
        [DataMember()]
        public long KiloLitros {
            get { return _kiloLitros; }
            set { _kiloLitros = value; }
        }
        [DataMember()]
        public int Cajas {
            get { return _cajas; }
            set { _cajas = value; }
        }
        [DataMember()]
        public int Piezas {
            get { return _piezas; }
            set { _piezas = value; }
        }
        #endregion
        private string _nombreArticulo = "";
        private string _claveArticulo;

        /// <summary>
        /// Read-only and without [DataMember], so the data-contract serializer does not write it.
        /// It returns the article's Clave, or an empty string when Articulo is null or its Clave is
        /// null or empty, so a bound display never sees null.
        /// </summary>
        public string ClaveArticulo {
            get {
                string c = "";
                if(_articulo != null && !string.IsNullOrEmpty(_articulo.Clave)) { c = _articulo.Clave; }
                return c;
            }
        }

        /// <summary>
        /// Uses the same fallback as ClaveArticulo but reads the article's Nombre: a null article,
        /// or a null or empty name, yields an empty string.
        /// </summary>
        public string NombreArticulo {
            get {
                string c = "";
                if(_articulo != null && !string.IsNullOrEmpty(_articulo.Nombre)) { c = _articulo.Nombre; }
                return c;
            }
        }

        /// <summary>
        /// Falls back to 1 when Sucursal is null, so a row with no branch reports key 1, and a
        /// branch whose Clave is 7 returns 7. A branch whose Clave is 0 returns 0, because only the
        /// null reference is tested, not the value.
        /// </summary>
        public int ClaveSucursal {
            get {
                int c = 1;
                if(this.Sucursal != null) {
                    c = this.Sucursal.Clave;
                }
                return c;
            }
        }

        /// <summary>
        /// Uses Sucursal.Nombre when the branch exists and its name is non-empty. A null branch, or
        /// a null or empty name, produces the default, which pairs with the key-1 fallback above
        /// when the branch is missing.
        /// </summary>
        public string NombreSucursal {
            get {
                string c = "BIN";//Bodega de importacion
                if(this.Sucursal != null && !string.IsNullOrEmpty(this.Sucursal.Nombre)) { c = this.Sucursal.Nombre; }
                return c;
            }
        }
	}
}
namespace SuperADMINISTRADOR.Core {
    #region Using Directives

    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ServiceModel;
    using System.ServiceModel.Web;
    using System.Runtime.Serialization;
    using System.Collections.ObjectModel;
    using SuperADMINISTRADOR.Core;
    #endregion

    /// <summary>
    /// Holds one patient line of a medical purchase, with admission and discharge dates, a
    /// diagnosis, type, category and class references, and money columns. Every property is a
    /// direct field accessor.
    /// </summary>
    [DataContract()]
    public class InformacionMedicaCompraPaciente {
        #region VARIABLES LOCALES

        private int _id;
        private InformacionMedicaCompra _informacionMedicaCompra;
        private string _nombre;
        private string _afiliacion;
        /// <summary>
        /// Ingreso and Egreso are nullable, so a patient without a discharge date keeps Egreso
        /// null; nothing checks that Egreso comes after Ingreso.
        /// </summary>
        private DateTime? _ingreso;
        private DateTime? _egreso;
        private string _diagnostico;
        private InformacionMedicaCompraTipo _tipo;
        private InformacionMedicaCompraCategoria _categoria;
        private InformacionMedicaCompraClase _clase;
        /// <summary>
        /// ImportesSinDescuento, Descuento, Subtotal, IVA and Total are all stored as given and
        /// none is computed from the others, so a caller expecting Subtotal = 1000 - 100 = 900 must
        /// set it explicitly.
        /// </summary>
        private decimal _importesSinDescuento;
        private decimal _descuento;
        private decimal _subtotal;
        private decimal _iVA;
        private decimal _total;
        #endregion

        #region CONSTRUCTOR
        public InformacionMedicaCompraPaciente() { 
        }
        #endregion
        
        #region MÉTODOS
        #endregion

        #region PROPIEDADES
        [DataMember()]
        public int Id {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// The only property in the class without [DataMember], so the parent reference is left out
        /// when the record is serialized and is null after deserialization unless it is set again.
        /// </summary>
        public InformacionMedicaCompra InformacionMedicaCompra {
            get { return _informacionMedicaCompra; }
            set { _informacionMedicaCompra = value; }
        }
        [DataMember()]
        public string Nombre {
            get { return _nombre; }
            set { _nombre = value; }
        }
        [DataMember()]
        public string Afiliacion {
            get { return _afiliacion; }
            set { _afiliacion = value; }
        }
        [DataMember()]
        public DateTime? Ingreso {
            get { return _ingreso; }
            set { _ingreso = value; }
        }
        [DataMember()]
        public DateTime? Egreso {
            get { return _egreso; }
            set { _egreso = value; }
        }
        [DataMember()]
        public string Diagnostico {
            get { return _diagnostico; }
            set { _diagnostico = value; }
        }
        [DataMember()]
        public InformacionMedicaCompraTipo Tipo {
            get { return _tipo; }
            set { _tipo = value; }
        }
        [DataMember()]
        public InformacionMedicaCompraCategoria Categoria {
            get { return _categoria; }
            set { _categoria = value; }
        }
        [DataMember()]
        public InformacionMedicaCompraClase Clase {
            get { return _clase; }
            set { _clase = value; }
        }
        [DataMember()]
        public decimal ImportesSinDescuento {
            get { return _importesSinDescuento; }
            set { _importesSinDescuento = value; }
        }
        [DataMember()]
        public decimal Descuento {
            get { return _descuento; }
            set { _descuento = value; }
        }
        [DataMember()]
        public decimal Subtotal {
            get { return _subtotal; }
            set { _subtotal = value; }
        }
        [DataMember()]
        public decimal IVA {
            get { return _iVA; }
            set { _iVA = value; }
        }
        [DataMember()]
        public decimal Total {
            get { return _total; }
            set { _total = value; }
        }
        #endregion
	}

    /// <summary>
    /// Observable list of patient lines that raises change notifications as items are added or
    /// removed; only the parameterless constructor is defined.
    /// </summary>
    public class ListaInformacionMedicaCompraPaciente : System.Collections.ObjectModel.ObservableCollection<InformacionMedicaCompraPaciente> {
        #region Constructor
        public ListaInformacionMedicaCompraPaciente() {

		}
        #endregion
    }
    /// <summary>
    /// Specialty record with an internal Id and a separate integer Clave; these are distinct fields
    /// and nothing ties one to the other.
    /// </summary>
    [DataContract()]
    public class InformacionMedicaCompraEspecialidad {
        #region VARIABLES LOCALES

        private int _id;
        private int _clave;
        private string _nombre;
        #endregion
        
        #region CONSTRUCTOR
        public InformacionMedicaCompraEspecialidad() { 
        }
        #endregion
        
        #region MÉTODOS
        #endregion

        #region PROPIEDADES
        [DataMember()]
        public int Id {
            get { return _id; }
            set { _id = value; }
        }
        [DataMember()]
        public int Clave {
            get { return _clave; }
            set { _clave = value; }
        }
        [DataMember()]
        public string Nombre {
            get { return _nombre; }
            set { _nombre = value; }
        }
        #endregion
	}

    /// <summary>
    /// Observable list type for specialty records, with no members beyond its constructor.
    /// </summary>
    public class ListaInformacionMedicaCompraEspecialidad : System.Collections.ObjectModel.ObservableCollection<InformacionMedicaCompraEspecialidad> {
        #region Constructor
        public ListaInformacionMedicaCompraEspecialidad() {

		}
        #endregion
    }
}
namespace SuperADMINISTRADOR.Core {
    #region Using Directives

    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ServiceModel;
    using System.ServiceModel.Web;
    using System.Runtime.Serialization;
    using System.Collections.ObjectModel;
    using SuperADMINISTRADOR.Core;
    #endregion



    /// <summary>
    /// Flattened supplier purchase row that keeps company, branch and article keys and names as
    /// scalar values instead of object references; it derives from EntidadBase.
    /// </summary>
    [DataContract()]
    public class ComprasPorArticuloProveedor : EntidadBase {
        #region VARIABLES LOCALES

        private int _empresaClave;
        private string _empresaNombre;
        private int _sucursalClave;
        private string _sucursalNombre;
        private string _articuloclave;
        private string _articuloNombre;
        /// <summary>
        /// Fecha is non-nullable, so an unset purchase date reads as DateTime.MinValue.
        /// </summary>
        private DateTime _fecha;
        private string _serieFolio;
        private string _facturaProveedor;
        /// <summary>
        /// Cantidad, Costo and Total are independent and Total is never computed, so for 3 units at
        /// 10 it stays whatever the caller set rather than becoming 30.
        /// </summary>
        private decimal _cantidad;
        private decimal _costo;
        private decimal _total;
        /// <summary>
        /// CostoResposicion is stored apart from Costo and is never compared with it here.
        /// </summary>
        private decimal _costoResposicion;
        #endregion

        #region CONSTRUCTOR
        public ComprasPorArticuloProveedor() { 
        }
        #endregion
        
        #region MÉTODOS
        #endregion

        #region PROPIEDADES
        /// <summary>
        /// Each key is set independently of its name, so a name can disagree with its key, and
        /// nothing here looks either one up.
        /// </summary>
        [DataMember()]
        public int EmpresaClave {
            get { return _empresaClave; }
            set { _empresaClave = value; }
        }
        [DataMember()]
        public string EmpresaNombre {
            get { return _empresaNombre; }
            set { _empresaNombre = value; }
        }
        [DataMember()]
        public int SucursalClave {
            get { return _sucursalClave; }
            set { _sucursalClave = value; }
        }
        [DataMember()]
        public string SucursalNombre {
            get { return _sucursalNombre; }
            set { _sucursalNombre = value; }
        }
        [DataMember()]
        public string Articuloclave {
            get { return _articuloclave; }
            set { _articuloclave = value; }
        }
        [DataMember()]
        public string ArticuloNombre {
            get { return _articuloNombre; }
            set { _articuloNombre = value; }
        }
        [DataMember()]
        public DateTime Fecha {
            get { return _fecha; }
            set { _fecha = value; }
        }
        [DataMember()]
        public string SerieFolio {
            get { return _serieFolio; }
            set { _serieFolio = value; }
        }
        [DataMember()]
        public string FacturaProveedor {
            get { return _facturaProveedor; }
            set { _facturaProveedor = value; }
        }
        [DataMember()]
        public decimal Cantidad {
            get { return _cantidad; }
            set { _cantidad = value; }
        }
        [DataMember()]
        public decimal Costo {
            get { return _costo; }
            set { _costo = value; }
        }
        [DataMember()]
        public decimal Total {
            get { return _total; }
            set { _total = value; }
        }
        [DataMember()]
        public decimal CostoResposicion {
            get { return _costoResposicion; }
            set { _costoResposicion = value; }
        }
        #endregion
	}
}
