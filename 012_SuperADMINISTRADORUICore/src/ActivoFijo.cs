/*
 * Holds bindable data records: a fixed-asset record with its parent/child links, a lighter id-only
 * version of it, report filter settings, cash movement headers with detail lines, and small
 * id/code/name catalog entries. Classes that derive from Nivel or PropertyChange give each
 * property a private backing field and a setter that stores the value and then calls
 * RaisePropertyChange with the property's own name. Especial, InformeDiarioVenta and
 * OtroIngresoEgresoCajaDetalle have plain setters and raise nothing. Each Lista* class is an empty
 * ObservableCollection subclass that only supplies a named collection type. Apart from
 * ImporteRender, no member validates, derives or cross-checks a value; every amount, count and
 * link is kept exactly as assigned.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
    /// Fixed-asset record whose properties all follow the same store-then-notify pattern. Padre and
    /// Hijo refer to other ActivoFijo instances, so records can be chained. Nothing here keeps the
    /// parent link, the child link and NumeroHijos in step, so code that re-parents a record must
    /// update each side itself.
    /// </summary>
    public class ActivoFijo : Nivel
    {
        /// <summary>
        /// Starts as null and stays null until a caller assigns a company, so readers of Empresa
        /// must allow for null.
        /// </summary>
        EmpresaDTO _Empresa = null;
        public EmpresaDTO Empresa
        {
            get { return _Empresa; }
            // The setter does not compare the old and new values, so assigning the same object
            // again still raises a notification. The same holds for every notifying setter in this
            // document.
            set
            {
                _Empresa = value;
                // The notification runs after the field is written, so a handler that reads
                // Empresa sees the new value. Raising it before the assignment would hand
                // listeners the old one.
                RaisePropertyChange("Empresa");
            }
        }

        /// <summary>
        /// Held independently of Empresa. Nothing checks that the assigned branch belongs to the
        /// assigned company.
        /// </summary>
        SucursalDTO _Sucursal = null;
        public SucursalDTO Sucursal
        {
            get { return _Sucursal; }
            set
            {
                _Sucursal = value;
                RaisePropertyChange("Sucursal");
            }
        }

        /// <summary>
        /// Plain integer id, defaulting to 0. It is not tied to NivelActivoFijo or to any of the
        /// ActivoFijoNivel slots.
        /// </summary>
        int _idNivel = 0;
        public int IdNivel
        {
            get { return _idNivel; }
            set
            {
                _idNivel = value;
                RaisePropertyChange("IdNivel");
            }
        }

        /// <summary>
        /// Holds a reference to another ActivoFijo. Assigning it does not set that record's Hijo or
        /// change its NumeroHijos.
        /// </summary>
        ActivoFijo _padre = null;
        public ActivoFijo Padre
        {
            get { return _padre; }
            set
            {
                _padre = value;
                RaisePropertyChange("Padre");
            }
        }
        /// <summary>
        /// A separate integer from IdNivel. Both default to 0 and can be set independently.
        /// </summary>
        int _nivelActivoFijo = 0;
        public int NivelActivoFijo
        {
            get { return _nivelActivoFijo; }
            set
            {
                _nivelActivoFijo = value;
                RaisePropertyChange("NivelActivoFijo");
            }
        }
        /// <summary>
        /// Mes and Anio are unchecked integers. A month of 0 or 13, or a negative year, is stored
        /// as given.
        /// </summary>
        int _mes = 0;
        public int Mes
        {
            get { return _mes; }
            set
            {
                _mes = value;
                RaisePropertyChange("Mes");
            }
        }

        int _anio = 0;
        public int Anio
        {
            get { return _anio; }
            set
            {
                _anio = value;
                RaisePropertyChange("Anio");
            }
        }

        /// <summary>
        /// Nullable, so it stays null until set. The acquisition policy text and policy date below
        /// are separate properties and are not derived from this one.
        /// </summary>
        DateTime? _fechaAdquisicion = null;
        public DateTime? FechaAdquisicion
        {
            get { return _fechaAdquisicion; }
            set
            {
                _fechaAdquisicion = value;
                RaisePropertyChange("FechaAdquisicion");
            }
        }

        /// <summary>
        /// Free text. Null by default, and empty text is stored as given.
        /// </summary>
        string _polizaAdquisicion = null;
        public string PolizaAdquisicion
        {
            get { return _polizaAdquisicion; }
            set
            {
                _polizaAdquisicion = value;
                RaisePropertyChange("PolizaAdquisicion");
            }
        }

        /// <summary>
        /// Kept apart from FechaAdquisicion. Nothing requires the policy date to match or follow
        /// the acquisition date.
        /// </summary>
        DateTime? _polizaAdquisicionFecha = null;
        public DateTime? PolizaAdquisicionFecha
        {
            get { return _polizaAdquisicionFecha; }
            set
            {
                _polizaAdquisicionFecha = value;
                RaisePropertyChange("PolizaAdquisicionFecha");
            }
        }

        /// <summary>
        /// The three disposal properties (FechaBaja, PolizaBaja, PolizaBajaFecha) mirror the
        /// acquisition triple. They default to null and are not checked against the acquisition
        /// dates.
        /// </summary>
        DateTime? _fechaBaja = null;
        public DateTime? FechaBaja
        {
            get { return _fechaBaja; }
            set
            {
                _fechaBaja = value;
                RaisePropertyChange("FechaBaja");
            }
        }

        string _polizaBaja = null;
        public string PolizaBaja
        {
            get { return _polizaBaja; }
            set
            {
                _polizaBaja = value;
                RaisePropertyChange("PolizaBaja");
            }
        }

        DateTime? _polizaBajaFecha = null;
        public DateTime? PolizaBajaFecha
        {
            get { return _polizaBajaFecha; }
            set
            {
                _polizaBajaFecha = value;
                RaisePropertyChange("PolizaBajaFecha");
            }
        }

        /// <summary>
        /// Amounts are decimal and default to zero. Assigning any one of them recalculates no
        /// other.
        /// </summary>
        decimal _importeDeducible = 0M;
        public decimal ImporteDeducible
        {
            get { return _importeDeducible; }
            set
            {
                _importeDeducible = value;
                RaisePropertyChange("ImporteDeducible");
            }
        }

        /// <summary>
        /// DepreciacionAnual is stored as given. Setting VidaUtil to 10 leaves this value
        /// unchanged, and the reverse is also true.
        /// </summary>
        decimal _depreciacionAnual = 0M;
        public decimal DepreciacionAnual
        {
            get { return _depreciacionAnual; }
            set
            {
                _depreciacionAnual = value;
                RaisePropertyChange("DepreciacionAnual");
            }
        }

        /// <summary>
        /// Integer with no range check, so 0 or a negative number is accepted.
        /// </summary>
        int _vidaUtil = 0;
        public int VidaUtil
        {
            get { return _vidaUtil; }
            set
            {
                _vidaUtil = value;
                RaisePropertyChange("VidaUtil");
            }
        }

        decimal _importeReposicion = 0M;
        public decimal ImporteReposicion
        {
            get { return _importeReposicion; }
            set
            {
                _importeReposicion = value;
                RaisePropertyChange("ImporteReposicion");
            }
        }

        /// <summary>
        /// The literal 0 converts implicitly to a decimal zero, so this starts at the same value as
        /// the fields initialised with 0M.
        /// </summary>
        decimal _depreciacionAcumulada = 0;
        public decimal DepreciacionAcumulada
        {
            get { return _depreciacionAcumulada; }
            set
            {
                _depreciacionAcumulada = value;
                RaisePropertyChange("DepreciacionAcumulada");
            }
        }

        /// <summary>
        /// Independent boolean, false by default. Setting it does not change DepreciacionAcumulada,
        /// and changing that amount does not set this flag.
        /// </summary>
        bool _depreciacionAcumuladaManual = false;
        public bool DepreciacionAcumuladaManual
        {
            get { return _depreciacionAcumuladaManual; }
            set
            {
                _depreciacionAcumuladaManual = value;
                RaisePropertyChange("DepreciacionAcumuladaManual");
            }
        }

        /// <summary>
        /// ImporteDeducible, NoDeducible, ValorTotal and DeduccionInmediata are not summed or
        /// compared anywhere here. For example, assigning 800 and 200 to the first two leaves
        /// ValorTotal at 0 until it is set explicitly.
        /// </summary>
        decimal _noDeducible = 0M;
        public decimal NoDeducible
        {
            get { return _noDeducible; }
            set
            {
                _noDeducible = value;
                RaisePropertyChange("NoDeducible");
            }
        }

        decimal _valorTotal = 0;
        public decimal ValorTotal
        {
            get { return _valorTotal; }
            set
            {
                _valorTotal = value;
                RaisePropertyChange("ValorTotal");
            }
        }

        decimal _deduccionInmediata = 0;
        public decimal DeduccionInmediata
        {
            get { return _deduccionInmediata; }
            set
            {
                _deduccionInmediata = value;
                RaisePropertyChange("DeduccionInmediata");
            }
        }

        /// <summary>
        /// The four account properties start as null and are assigned one by one. No rule here
        /// requires any of them to be set, or to differ from the others.
        /// </summary>
        CuentaContable _cuentaCargoGasto = null;
        public CuentaContable CuentaCargoGasto
        {
            get { return _cuentaCargoGasto; }
            set
            {
                _cuentaCargoGasto = value;
                RaisePropertyChange("CuentaCargoGasto");
            }
        }

        CuentaContable _cuentaCargoActualizada = null;
        public CuentaContable CuentaCargoActualizada
        {
            get { return _cuentaCargoActualizada; }
            set
            {
                _cuentaCargoActualizada = value;
                RaisePropertyChange("CuentaCargoActualizada");
            }
        }

        CuentaContable _cuentaAbonoActualizada = null;
        public CuentaContable CuentaAbonoActualizada
        {
            get { return _cuentaAbonoActualizada; }
            set
            {
                _cuentaAbonoActualizada = value;
                RaisePropertyChange("CuentaAbonoActualizada");
            }
        }

        /// <summary>
        /// Boolean defaulting to false. It is set independently of the two updated-value accounts
        /// beside it.
        /// </summary>
        bool _diferenciaContableActualizada = false;
        public bool DiferenciaContableActualizada
        {
            get { return _diferenciaContableActualizada; }
            set
            {
                _diferenciaContableActualizada = value;
                RaisePropertyChange("DiferenciaContableActualizada");
            }
        }

        CuentaContable _cuentaAbonoDepreciacion = null;
        public CuentaContable CuentaAbonoDepreciacion
        {
            get { return _cuentaAbonoDepreciacion; }
            set
            {
                _cuentaAbonoDepreciacion = value;
                RaisePropertyChange("CuentaAbonoDepreciacion");
            }
        }

        /// <summary>
        /// Stored count with no link to Hijo. It can read 3 while Hijo is null, or 0 while Hijo is
        /// set.
        /// </summary>
        int _numeroHijos = 0;
        public int NumeroHijos
        {
            get { return _numeroHijos; }
            set
            {
                _numeroHijos = value;
                RaisePropertyChange("NumeroHijos");
            }
        }

        /// <summary>
        /// Holds at most one child reference. Any other child records are not reachable through
        /// this object.
        /// </summary>
        ActivoFijo _hijo = null;
        public ActivoFijo Hijo
        {
            get { return _hijo; }
            set
            {
                _hijo = value;
                RaisePropertyChange("Hijo");
            }
        }

        /// <summary>
        /// The supplier, invoice, area and approval text fields are unvalidated strings that
        /// default to null.
        /// </summary>
        string _autorizo = null;
        public string Autorizo
        {
            get { return _autorizo; }
            set
            {
                _autorizo = value;
                RaisePropertyChange("Autorizo");
            }
        }

        string _datosFactura = null;
        public string DatosFactura
        {
            get { return _datosFactura; }
            set
            {
                _datosFactura = value;
                RaisePropertyChange("DatosFactura");
            }
        }

        string _proveedor = null;
        public string Proveedor
        {
            get { return _proveedor; }
            set
            {
                _proveedor = value;
                RaisePropertyChange("Proveedor");
            }
        }

        string _area = null;
        public string Area
        {
            get { return _area; }
            set
            {
                _area = value;
                RaisePropertyChange("Area");
            }
        }


        /// <summary>
        /// Five numbered custodian slots follow, matched by number with the five ApartirDe dates.
        /// The pairing exists only in the names; setting one never clears or checks its partner.
        /// </summary>
        string _resguardante1 = null;
        public string Resguardante1
        {
            get { return _resguardante1; }
            set
            {
                _resguardante1 = value;
                RaisePropertyChange("Resguardante1");
            }
        }

        string _resguardante2 = null;
        public string Resguardante2
        {
            get { return _resguardante2; }
            set
            {
                _resguardante2 = value;
                RaisePropertyChange("Resguardante2");
            }
        }

        string _resguardante3 = null;
        public string Resguardante3
        {
            get { return _resguardante3; }
            set
            {
                _resguardante3 = value;
                RaisePropertyChange("Resguardante3");
            }
        }

        string _resguardante4 = null;
        public string Resguardante4
        {
            get { return _resguardante4; }
            set
            {
                _resguardante4 = value;
                RaisePropertyChange("Resguardante4");
            }
        }

        string _resguardante5 = null;
        public string Resguardante5
        {
            get { return _resguardante5; }
            set
            {
                _resguardante5 = value;
                RaisePropertyChange("Resguardante5");
            }
        }

        /// <summary>
        /// Nullable dates defaulting to null. Nothing orders ApartirDe1 through ApartirDe5 or
        /// requires each to follow the previous one.
        /// </summary>
        DateTime? _apartirDe1 = null;
        public DateTime? ApartirDe1
        {
            get { return _apartirDe1; }
            set
            {
                _apartirDe1 = value;
                RaisePropertyChange("ApartirDe1");
            }
        }

        DateTime? _apartirDe2 = null;
        public DateTime? ApartirDe2
        {
            get { return _apartirDe2; }
            set
            {
                _apartirDe2 = value;
                RaisePropertyChange("ApartirDe2");
            }
        }

        DateTime? _apartirDe3 = null;
        public DateTime? ApartirDe3
        {
            get { return _apartirDe3; }
            set
            {
                _apartirDe3 = value;
                RaisePropertyChange("ApartirDe3");
            }
        }

        DateTime? _apartirDe4 = null;
        public DateTime? ApartirDe4
        {
            get { return _apartirDe4; }
            set
            {
                _apartirDe4 = value;
                RaisePropertyChange("ApartirDe4");
            }
        }

        DateTime? _apartirDe5 = null;
        public DateTime? ApartirDe5
        {
            get { return _apartirDe5; }
            set
            {
                _apartirDe5 = value;
                RaisePropertyChange("ApartirDe5");
            }
        }

        /// <summary>
        /// Nine numbered integer slots defaulting to 0. Each is written on its own; no code here
        /// fills them from Padre or IdNivel.
        /// </summary>
        int _activoFijoNivel1 = 0;
        public int ActivoFijoNivel1
        {
            get { return _activoFijoNivel1; }
            set
            {
                _activoFijoNivel1 = value;
                RaisePropertyChange("ActivoFijoNivel1");
            }
        }

        int _activoFijoNivel2 = 0;
        public int ActivoFijoNivel2
        {
            get { return _activoFijoNivel2; }
            set
            {
                _activoFijoNivel2 = value;
                RaisePropertyChange("ActivoFijoNivel2");
            }
        }

        int _activoFijoNivel3 = 0;
        public int ActivoFijoNivel3
        {
            get { return _activoFijoNivel3; }
            set
            {
                _activoFijoNivel3 = value;
                RaisePropertyChange("ActivoFijoNivel3");
            }
        }

        int _activoFijoNivel4 = 0;
        public int ActivoFijoNivel4
        {
            get { return _activoFijoNivel4; }
            set
            {
                _activoFijoNivel4 = value;
                RaisePropertyChange("ActivoFijoNivel4");
            }
        }

        int _activoFijoNivel5 = 0;
        public int ActivoFijoNivel5
        {
            get { return _activoFijoNivel5; }
            set
            {
                _activoFijoNivel5 = value;
                RaisePropertyChange("ActivoFijoNivel5");
            }
        }

        int _activoFijoNivel6 = 0;
        public int ActivoFijoNivel6
        {
            get { return _activoFijoNivel6; }
            set
            {
                _activoFijoNivel6 = value;
                RaisePropertyChange("ActivoFijoNivel6");
            }
        }

        int _activoFijoNivel7 = 0;
        public int ActivoFijoNivel7
        {
            get { return _activoFijoNivel7; }
            set
            {
                _activoFijoNivel7 = value;
                RaisePropertyChange("ActivoFijoNivel7");
            }
        }

        int _activoFijoNivel8 = 0;
        public int ActivoFijoNivel8
        {
            get { return _activoFijoNivel8; }
            set
            {
                _activoFijoNivel8 = value;
                RaisePropertyChange("ActivoFijoNivel8");
            }
        }

        int _activoFijoNivel9 = 0;
        public int ActivoFijoNivel9
        {
            get { return _activoFijoNivel9; }
            set
            {
                _activoFijoNivel9 = value;
                RaisePropertyChange("ActivoFijoNivel9");
            }
        }

        /// <summary>
        /// Last property of the record. It defaults to null and follows the same store-then-notify
        /// setter.
        /// </summary>
        CentroCosto _centroICG = null;
        public CentroCosto CentroICG
        {
            get { return _centroICG; }
            set
            {
                _centroICG = value;
                RaisePropertyChange("CentroICG");
            }
        }
    }

    /// <summary>
    /// Named collection of ActivoFijo. Adding or removing items raises CollectionChanged through
    /// the ObservableCollection base; property changes inside an item are reported only by that
    /// item.
    /// </summary>
    public class ListaActivoFijo : ObservableCollection<ActivoFijo>
    {
        public ListaActivoFijo()
        { }
    }

    /// <summary>
    /// Lighter form of the asset record that carries ids instead of object references. A parent
    /// appears as the integer IdPadre rather than a Padre object, so nothing here resolves it to a
    /// record.
    /// </summary>
    public class ActivoFijoCombo : Nivel
    {
        /// <summary>
        /// Every id here defaults to 0. The class cannot tell an id that is really 0 from one that
        /// was never assigned.
        /// </summary>
        int _idEmpresa = 0;
        public int IdEmpresa
        {
            get { return _idEmpresa; }
            set
            {
                _idEmpresa = value;
                RaisePropertyChange("IdEmpresa");
            }
        }

        int _idSucursal = 0;
        public int IdSucursal
        {
            get { return _idSucursal; }
            set
            {
                _idSucursal = value;
                RaisePropertyChange("IdSucursal");
            }
        }

        int _idPadre = 0;
        public int IdPadre
        {
            get { return _idPadre; }
            set
            {
                _idPadre = value;
                RaisePropertyChange("IdPadre");
            }
        }

        int _idNivel = 0;
        public int IdNivel
        {
            get { return _idNivel; }
            set
            {
                _idNivel = value;
                RaisePropertyChange("IdNivel");
            }
        }

        /// <summary>
        /// Stored count, like the one on ActivoFijo. It is not computed from other combo entries.
        /// </summary>
        int _numeroHijos = 0;
        public int NumeroHijos
        {
            get { return _numeroHijos; }
            set
            {
                _numeroHijos = value;
                RaisePropertyChange("NumeroHijos");
            }
        }
    }

    /// <summary>
    /// Named ObservableCollection of combo entries, with no added behaviour.
    /// </summary>
    public class ListaActivoFijoCombo : ObservableCollection<ActivoFijoCombo>
    {
        public ListaActivoFijoCombo()
        { }
    }

    /// <summary>
    /// Id, Clave and Nombre entry with change notification. TipoPago, TipoPagoDTO,
    /// TipoConceptoIngresoEgresoTesoreria and TipoCalculoIVA repeat the same three-property shape.
    /// </summary>
    public class TipoDocumentoCompra : PropertyChange
    {
        private int _id;
        private int _clave;
        private string _nombre;

        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }

        public int Clave
        {
            get { return _clave; }
            set
            {
                _clave = value;
                RaisePropertyChange("Clave");
            }
        }

        public string Nombre
        {
            get { return _nombre; }
            set
            {
                _nombre = value;
                RaisePropertyChange("Nombre");
            }
        }

        public TipoDocumentoCompra()
        { }
        /// <summary>
        /// Assigns through the Id property, so a change notification fires during construction. No
        /// outside handler can have subscribed yet, because the object has not been returned.
        /// </summary>
        public TipoDocumentoCompra(int id)
        {
            Id = id;
        }
    }

    /// <summary>
    /// Named ObservableCollection of document-type entries.
    /// </summary>
    public class ListaTipoDocumentoCompra : ObservableCollection<TipoDocumentoCompra>
    {
        public ListaTipoDocumentoCompra()
        { }
    }

    /// <summary>
    /// Parameter bag for a report. It holds a date range, integer choices for grouping and sorting,
    /// two break flags, and filters kept as strings. Each setter is written on one line, but like
    /// the others it stores the value and then notifies.
    /// </summary>
    public class rptIngresosCxC : PropertyChange
    {
        #region Propiedades

        /// <summary>
        /// Unassigned dates stay at default(DateTime), the minimum DateTime value. Nothing checks
        /// that FechaInicial is on or before FechaFinal.
        /// </summary>
        private DateTime _fechaInicial;
        public DateTime FechaInicial { get { return _fechaInicial; } set { _fechaInicial = value; RaisePropertyChange("FechaInicial"); } }

        private DateTime _fechaFinal;
        public DateTime FechaFinal { get { return _fechaFinal; } set { _fechaFinal = value; RaisePropertyChange("FechaFinal"); } }

        /// <summary>
        /// The integer choices here default to 0, and any integer is accepted. What each number
        /// selects is not defined in this class.
        /// </summary>
        private int _tipoAcumulado;
        public int TipoAcumulado { get { return _tipoAcumulado; } set { _tipoAcumulado = value; RaisePropertyChange("TipoAcumulado"); } }

        private string _nombreReporte;
        public string NombreReporte { get { return _nombreReporte; } set { _nombreReporte = value; RaisePropertyChange("NombreReporte"); } }

        private int _contenido;
        public int Contenido { get { return _contenido; } set { _contenido = value; RaisePropertyChange("Contenido"); } }

        private int _orden;
        public int Orden { get { return _orden; } set { _orden = value; RaisePropertyChange("Orden"); } }

        private int _ordenadoPor1;
        public int OrdenadoPor1 { get { return _ordenadoPor1; } set { _ordenadoPor1 = value; RaisePropertyChange("OrdenadoPor1"); } }

        private int _ordenadoPor2;
        public int OrdenadoPor2 { get { return _ordenadoPor2; } set { _ordenadoPor2 = value; RaisePropertyChange("OrdenadoPor2"); } }

        /// <summary>
        /// Both break flags default to false.
        /// </summary>
        private bool _saltoEmpresa;
        public bool SaltoEmpresa { get { return _saltoEmpresa; } set { _saltoEmpresa = value; RaisePropertyChange("SaltoEmpresa"); } }

        private bool _saltoSucursal;
        public bool SaltoSucursal { get { return _saltoSucursal; } set { _saltoSucursal = value; RaisePropertyChange("SaltoSucursal"); } }


        //Filtros
        private string _empresa;
        /// <summary>
        /// The filters are strings that default to null. Numeric-looking ones such as Folio and
        /// Subtotal are also held as text, so callers parse them if needed.
        /// </summary>
        public string Empresa { get { return _empresa; } set { _empresa = value; RaisePropertyChange("Empresa"); } }

        private string _sucursal;
        public string Sucursal { get { return _sucursal; } set { _sucursal = value; RaisePropertyChange("Sucursal"); } }

        private string _tipoComprobante;
        public string TipoComprobante { get { return _tipoComprobante; } set { _tipoComprobante = value; RaisePropertyChange("TipoComprobante"); } }

        private string _serie;
        public string Serie { get { return _serie; } set { _serie = value; RaisePropertyChange("Serie"); } }

        private string _folio;
        public string Folio { get { return _folio; } set { _folio = value; RaisePropertyChange("Folio"); } }

        /// <summary>
        /// The only integer among the filters, defaulting to 0 rather than null.
        /// </summary>
        private int _estadoSAT;
        public int EstadoSAT { get { return _estadoSAT; } set { _estadoSAT = value; RaisePropertyChange("EstadoSAT"); } }

        private string _cliente;
        public string Cliente { get { return _cliente; } set { _cliente = value; RaisePropertyChange("Cliente"); } }

        private string _moneda;
        public string Moneda { get { return _moneda; } set { _moneda = value; RaisePropertyChange("Moneda"); } }

        private string _vendedor;
        public string Vendedor { get { return _vendedor; } set { _vendedor = value; RaisePropertyChange("Vendedor"); } }

        private string _trabajador;
        public string Trabajador { get { return _trabajador; } set { _trabajador = value; RaisePropertyChange("Trabajador"); } }

        private string _articulo;
        public string Articulo { get { return _articulo; } set { _articulo = value; RaisePropertyChange("Articulo"); } }

        private string _subtotal;
        public string Subtotal { get { return _subtotal; } set { _subtotal = value; RaisePropertyChange("Subtotal"); } }

        private string _cuentaInventario;
        public string CuentaInventario { get { return _cuentaInventario; } set { _cuentaInventario = value; RaisePropertyChange("CuentaInventario"); } }

        private string _vendedorCliente;
        public string VendedorCliente { get { return _vendedorCliente; } set { _vendedorCliente = value; RaisePropertyChange("VendedorCliente"); } }

        private string _linea;
        public string Linea { get { return _linea; } set { _linea = value; RaisePropertyChange("Linea"); } }

        private string _sublinea;
        public string Sublinea { get { return _sublinea; } set { _sublinea = value; RaisePropertyChange("Sublinea"); } }
        #endregion
    }


    /// <summary>
    /// Plain class without change notification. Edits made after it is bound are not reported to
    /// listeners.
    /// </summary>
    public class Especial
    {
        private int _id;
        private int _empresa;
        private TipoEspecial _tipo;
        private int _numEspecial;
        private string _nombre;
        /// <summary>
        /// Backing list for registros. It is null after either constructor until a list is
        /// assigned.
        /// </summary>
        private IList<EspecialValor> _especiales;

        public int Id { get { return _id; } set { _id = value; } }

        public int Empresa { get { return _empresa; } set { _empresa = value; } }

        public int NumEspecial { get { return _numEspecial; } set { _numEspecial = value; } }

        public TipoEspecial Tipo { get { return _tipo; } set { _tipo = value; } }

        public string Nombre { get { return _nombre; } set { _nombre = value; } }

        /// <summary>
        /// Lower-case property that returns the stored list itself. Items added through the
        /// returned list change this object's contents.
        /// </summary>
        public IList<EspecialValor> registros { get { return _especiales; } set { _especiales = value; } }

        public Especial() { }

        /// <summary>
        /// Stores the first argument in Empresa, then Tipo, NumEspecial and Nombre in that order.
        /// Id is left at 0 and the list is set to null, so callers must assign registros before
        /// iterating it.
        /// </summary>
        public Especial(int sucursal, TipoEspecial tipo, int numeroEspecial, string nombre)
        {
            _empresa = sucursal;
            _tipo = tipo;
            _numEspecial = numeroEspecial;
            _nombre = nombre;
            _especiales = null;
        }        
    }

    /// <summary>
    /// Named ObservableCollection of Especial. Because Especial does not notify, only additions and
    /// removals are observable.
    /// </summary>
    public class ListaEspecial : ObservableCollection<Especial>
    {
        public ListaEspecial()
        { }
    }


    /// <summary>
    /// Flat row of one sale, with company, branch, voucher, customer and amount columns, and no
    /// change notification.
    /// </summary>
    public class InformeDiarioVenta
    {
        private int _idEmpresa;
        /// <summary>
        /// IdVenta and Folio are long while IdEmpresa is an int, so values above int.MaxValue fit
        /// only in the first two.
        /// </summary>
        private long _idVenta;
        private string _empresaClave;
        private string _empresaNombre;
        private string _sucursalClave;
        private string _sucursalNombre;
        private string _tipoComprobanteClave;
        private string _tipoComprobanteNombre;
        private string _serie;
        private long _folio;
        /// <summary>
        /// Boolean with no documented mapping; it defaults to false.
        /// </summary>
        private bool _estado;
        private DateTime _fecha;
        private string _clienteClave;
        private string _clienteNombre;
        /// <summary>
        /// SubTotal, IVA and Total are stored separately. Total is not recomputed from the other
        /// two.
        /// </summary>
        private decimal _subTotal;
        private decimal _iva;
        private decimal _total;
        private string _pago;
        private string _banco;
        /// <summary>
        /// Nullable, so a row without a cancellation keeps null.
        /// </summary>
        private DateTime? _fechaCancelacion;
        /// <summary>
        /// A nullable DateTime held apart from the non-nullable Fecha; the two are not combined
        /// anywhere here.
        /// </summary>
        private DateTime? _horaEmision;

        //Propiedades

        public long IdVenta { get { return _idVenta; } set { _idVenta = value; } }
        public int IdEmpresa { get { return _idEmpresa; } set { _idEmpresa = value; } }
        public string EmpresaClave { get { return _empresaClave; } set { _empresaClave = value; } }
        public string EmpresaNombre { get { return _empresaNombre; } set { _empresaNombre = value; } }
        public string SucursalClave { get { return _sucursalClave; } set { _sucursalClave = value; } }
        public string SucursalNombre { get { return _sucursalNombre; } set { _sucursalNombre = value; } }
        public string TipoComprobanteClave { get { return _tipoComprobanteClave; } set { _tipoComprobanteClave = value; } }
        public string TipoComprobanteNombre { get { return _tipoComprobanteNombre; } set { _tipoComprobanteNombre = value; } }
        public string Serie { get { return _serie; } set { _serie = value; } }
        public long Folio { get { return _folio; } set { _folio = value; } }
        public bool Estado { get { return _estado; } set { _estado = value; } }
        public DateTime Fecha { get { return _fecha; } set { _fecha = value; } }
        public string ClienteClave { get { return _clienteClave; } set { _clienteClave = value; } }
        public string ClienteNombre { get { return _clienteNombre; } set { _clienteNombre = value; } }
        public decimal SubTotal { get { return _subTotal; } set { _subTotal = value; } }
        public decimal IVA { get { return _iva; } set { _iva = value; } }
        public decimal Total { get { return _total; } set { _total = value; } }
        public string Pago { get { return _pago; } set { _pago = value; } }
        public string Banco { get { return _banco; } set { _banco = value; } }
        public DateTime? FechaCancelacion { get { return _fechaCancelacion; } set { _fechaCancelacion = value; } }
        public DateTime? HoraEmision { get { return _horaEmision; } set { _horaEmision = value; } }

        //Metodos
        public InformeDiarioVenta()
        { }

    }

    /// <summary>
    /// Named ObservableCollection of sale rows.
    /// </summary>
    public class ListaInformeDiarioVenta : ObservableCollection<InformeDiarioVenta>
    {
        public ListaInformeDiarioVenta()
        { }
    }

    /// <summary>
    /// Header of a cash movement, with notification on each property and its lines held in Detalle.
    /// </summary>
    public class OtroIngresoEgresoCaja : PropertyChange
    {
        private int _id;
        public int Id { get { return _id; } set { _id = value; RaisePropertyChange("Id"); } }

        private EmpresaDTO _empresa;
        public EmpresaDTO Empresa { get { return _empresa; } set { _empresa = value; RaisePropertyChange("Empresa"); } }

        private SucursalDTO _sucursal;
        public SucursalDTO Sucursal { get { return _sucursal; } set { _sucursal = value; RaisePropertyChange("Sucursal"); } }

        /// <summary>
        /// Reference properties default to null until assigned.
        /// </summary>
        private TipoComprobanteVenta _tipoComprobante;
        public TipoComprobanteVenta TipoComprobante { get { return _tipoComprobante; } set { _tipoComprobante = value; RaisePropertyChange("TipoComprobante"); } }

        /// <summary>
        /// FechaInicio and FechaFin default to default(DateTime), and their order is not enforced.
        /// </summary>
        private DateTime _fechaInicio;
        public DateTime FechaInicio { get { return _fechaInicio; } set { _fechaInicio = value; RaisePropertyChange("FechaInicio"); } }

        private DateTime _fechaFin;
        public DateTime FechaFin { get { return _fechaFin; } set { _fechaFin = value; RaisePropertyChange("FechaFin"); } }

        /// <summary>
        /// Null until a collection is assigned. Replacing the collection raises a Detalle
        /// notification, but adding lines to it raises only the collection's own CollectionChanged.
        /// </summary>
        private ListaOtroIngresoEgresoCajaDetalle _detalle;
        public ListaOtroIngresoEgresoCajaDetalle Detalle { get { return _detalle; } set { _detalle = value; RaisePropertyChange("Detalle"); } }
    }

    /// <summary>
    /// Single movement line with plain setters and no notification.
    /// </summary>
    public class OtroIngresoEgresoCajaDetalle
    {
        private int _id;
        private Chequera _chequera;
        private MetodoPagoIngreso _metodo;
        private ConceptoCaja _concepto;
        private decimal _importe;

        public int Id { get { return _id; } set { _id = value; } }
        public Chequera Chequera { get { return _chequera; } set { _chequera = value; } }
        public MetodoPagoIngreso Metodo { get { return _metodo; } set { _metodo = value; } }
        public ConceptoCaja Concepto { get { return _concepto; } set { _concepto = value; } }
        public decimal Importe { get { return _importe; } set { _importe = value; } }
        /// <summary>
        /// Recomputed on each read rather than stored. With a culture that groups with commas and
        /// uses a period for decimals, 1234.567 renders as "1,234.57" and 0 as "0.00". Because
        /// nothing notifies, a binding to this property does not refresh when Importe changes.
        /// </summary>
        public string ImporteRender { get { return this.Importe.ToString("#,##0.00"); } }
    }


    /// <summary>
    /// Named ObservableCollection of movement headers.
    /// </summary>
    public class ListaOtroIngresoEgresoCaja : ObservableCollection<OtroIngresoEgresoCaja>
    {
        public ListaOtroIngresoEgresoCaja()
        { }
    }

    /// <summary>
    /// Collection type used by OtroIngresoEgresoCaja.Detalle.
    /// </summary>
    public class ListaOtroIngresoEgresoCajaDetalle : ObservableCollection<OtroIngresoEgresoCajaDetalle>
    {
        public ListaOtroIngresoEgresoCajaDetalle()
        { }
    }



    /// <summary>
    /// Payment-type entry: the Id, Clave and Nombre triple plus printing text and several reference
    /// properties, all store-then-notify.
    /// </summary>
    public class TipoPago : PropertyChange
    {
        private int _id;
        private int _clave;
        private string _nombre;
        /// <summary>
        /// Free text, null by default.
        /// </summary>
        private string _imprimir;
        private PagoTipo _tipo;
        /// <summary>
        /// Each reference below starts as null and is set independently; none is required by this
        /// class.
        /// </summary>
        private CuentaDeCuentaPorPagar _cxp;
        private ConceptoCargoAbonoCuentaPorPagar _conceptoCXP;
        private TipoPoliza _tipoPoliza;
        private PolizaGenerar _polizaGenerar;
        private InformacionGenerica _informacionGenerica;

        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }

        public int Clave
        {
            get { return _clave; }
            set
            {
                _clave = value;
                RaisePropertyChange("Clave");
            }
        }

        public string Nombre
        {
            get { return _nombre; }
            set
            {
                _nombre = value;
                RaisePropertyChange("Nombre");
            }
        }

        public string Imprimir
        {
            get { return _imprimir; }
            set
            {
                _imprimir = value;
                RaisePropertyChange("Imprimir");
            }
        }

        public PagoTipo Tipo
        {
            get { return _tipo; }
            set
            {
                _tipo = value;
                RaisePropertyChange("Tipo");
            }
        }

        public CuentaDeCuentaPorPagar CXP
        {
            get { return _cxp; }
            set
            {
                _cxp = value;
                RaisePropertyChange("CXP");
            }
        }

        public ConceptoCargoAbonoCuentaPorPagar ConceptoCXP
        {
            get { return _conceptoCXP; }
            set
            {
                _conceptoCXP = value;
                RaisePropertyChange("ConceptoCXP");
            }
        }

        public TipoPoliza TipoPoliza
        {
            get { return _tipoPoliza; }
            set
            {
                _tipoPoliza = value;
                RaisePropertyChange("TipoPoliza");
            }
        }

        public PolizaGenerar PolizaGenerar
        {
            get { return _polizaGenerar; }
            set
            {
                _polizaGenerar = value;
                RaisePropertyChange("PolizaGenerar");
            }
        }

        public InformacionGenerica InformacionGenerica
        {
            get { return _informacionGenerica; }
            set
            {
                _informacionGenerica = value;
                RaisePropertyChange("InformacionGenerica");
            }
        }

        public TipoPago()
        { }
        /// <summary>
        /// Sets Id through its property, which raises a notification during construction before any
        /// outside listener exists.
        /// </summary>
        public TipoPago(int id)
        {
            Id = id;
        }
    }

    /// <summary>
    /// Named ObservableCollection of TipoPago.
    /// </summary>
    public class ListaTipoPago : ObservableCollection<TipoPago>
    {
        public ListaTipoPago()
        { }
    }

    /// <summary>
    /// Id, Clave and Nombre only. No conversion between TipoPago and this type is defined here, so
    /// copying fields between them is up to the caller.
    /// </summary>
    public class TipoPagoDTO : PropertyChange
    {
        private int _id;
        private int _clave;
        private string _nombre;

        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }

        public int Clave
        {
            get { return _clave; }
            set
            {
                _clave = value;
                RaisePropertyChange("Clave");
            }
        }

        public string Nombre
        {
            get { return _nombre; }
            set
            {
                _nombre = value;
                RaisePropertyChange("Nombre");
            }
        }

        public TipoPagoDTO()
        { }
    }

    /// <summary>
    /// Same three-property shape. Its empty constructor is declared before the properties, which
    /// changes nothing at run time.
    /// </summary>
    public class TipoConceptoIngresoEgresoTesoreria : PropertyChange
    {
        private int _id;
        private int _clave;
        private string _nombre;

        public TipoConceptoIngresoEgresoTesoreria()
        { }

        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }

        public int Clave
        {
            get { return _clave; }
            set
            {
                _clave = value;
                RaisePropertyChange("Clave");
            }
        }

        public string Nombre
        {
            get { return _nombre; }
            set
            {
                _nombre = value;
                RaisePropertyChange("Nombre");
            }
        }
    }

    /// <summary>
    /// Named ObservableCollection of concept-type entries.
    /// </summary>
    public class ListaTipoConceptoIngresoEgresoTesoreria : ObservableCollection<TipoConceptoIngresoEgresoTesoreria>
    {
        public ListaTipoConceptoIngresoEgresoTesoreria()
        { }
    }

    /// <summary>
    /// Same Id, Clave and Nombre shape. It offers only a parameterless constructor, so Id is set
    /// after creation.
    /// </summary>
    public class TipoCalculoIVA : PropertyChange
    {
        private int _id;
        private int _clave;
        private string _nombre;

        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }

        public int Clave
        {
            get { return _clave; }
            set
            {
                _clave = value;
                RaisePropertyChange("Clave");
            }
        }

        public string Nombre
        {
            get { return _nombre; }
            set
            {
                _nombre = value;
                RaisePropertyChange("Nombre");
            }
        }

        public TipoCalculoIVA()
        { }
    }
}
