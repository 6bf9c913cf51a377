/*
 * Defines data-holding classes for the rest of the program. Almost every property is a plain
 * get/set over its own private field. The one exception is Importe on the two MovimientoCXCDetalle
 * classes, which works out its value on each read from CargoAbono, ImporteCargo and ImporteAbono.
 * On classes marked [DataContract], only properties carrying [DataMember] take part in
 * data-contract serialization, so the unmarked properties on CSD, FolioCompra,
 * ExistenciaArticuloCompra and MovimientoCXCDetalleIngreso exist only in memory. No class checks
 * ranges or keeps fields consistent with one another, so every such rule is left to the code that
 * fills them.
 */
using System;
using VelleLio.CFD;
using VelleLio.Infraestructure ;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Web.UI.WebControls;
using VelleLio.Base;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core 
{
    /// <summary>
    /// Holds a group of independently set values: a days field kept as text, a suspension flag and
    /// five decimal amounts. The class has no serialization attributes, no constructor logic and no
    /// validation, so negative amounts or amounts that contradict one another are stored as given.
    /// </summary>
    public class InformacionCrediticia
    {
        /// <summary>
        /// Stored as a string rather than a number, unlike the amounts below, so any conversion to
        /// a count of days happens outside this class; it stays null until a caller sets it.
        /// </summary>
        private string _diasCredito;

        public string DiasCredito
        {
            get { return _diasCredito; }
            set { _diasCredito = value; }
        }
        /// <summary>
        /// Defaults to false; nothing here stops Disponible or the other amounts from being filled
        /// in while this flag is true.
        /// </summary>
        private bool _creditoSuspendido;

        public bool CreditoSuspendido
        {
            get { return _creditoSuspendido; }
            set { _creditoSuspendido = value; }
        }
        private decimal _limiteCredito;

        public decimal LimiteCredito
        {
            get { return _limiteCredito; }
            set { _limiteCredito = value; }
        }
        private decimal _utilizado;

        public decimal Utilizado
        {
            get { return _utilizado; }
            set { _utilizado = value; }
        }
        private decimal _vencido;

        public decimal Vencido
        {
            get { return _vencido; }
            set { _vencido = value; }
        }
        private decimal _vencer;

        public decimal Vencer
        {
            get { return _vencer; }
            set { _vencer = value; }
        }
        /// <summary>
        /// Stored, not derived: nothing recomputes it from LimiteCredito, Utilizado, Vencido or
        /// Vencer. With LimiteCredito 10000 and Utilizado 2500 set and Disponible never assigned,
        /// it still reads 0, so whoever builds the object must set it explicitly.
        /// </summary>
        private decimal _disponible;

        public decimal Disponible
        {
            get { return _disponible; }
            set { _disponible = value; }
        }
    }

    /// <summary>
    /// A flat bag of decimal figures, each starting at 0 and changed only through its setter. No
    /// property is computed from the others, so any totals, splits or percentages shown from this
    /// object are exactly what the filling code put in.
    /// </summary>
    public class TableroCXC 
    {
        private decimal _saldoFecha;

        private decimal _saldoFechaAnioAnterior;

        /// <summary>
        /// Saldo030, Saldo3160, Saldo6190 and Saldo91 are independent fields; nothing checks that
        /// they add up to SaldoFecha or that they are non-negative.
        /// </summary>
        private decimal _saldo030;

        private decimal _saldo3160;

        private decimal _saldo6190;

        private decimal _saldo91;

        /// <summary>
        /// The four Porcentaje fields have no link in code to the Saldo fields and no range check,
        /// so a caller that changes a Saldo value must also refresh the matching percentage itself.
        /// </summary>
        private decimal _porcentaje1;

        private decimal _porcentaje2;

        private decimal _porcentaje3;

        private decimal _porcentaje4;

        private decimal _cobranzaAnioActual;

        private decimal _cobranzaAnioAnterior;

        /// <summary>
        /// Kept as a plain stored value; no forecast formula exists in this class, and it is not
        /// tied to CobranzaAnioActual or CobranzaAnioAnterior.
        /// </summary>
        private decimal _pronosticoCobranzaAnioActual;

        /// <summary>
        /// The three month-level collection figures are likewise independent of the yearly ones;
        /// for example, CobranzaMesActualAnioActual greater than CobranzaAnioActual is accepted
        /// without complaint.
        /// </summary>
        private decimal _cobranzaMesActualAnioActual;

        private decimal _cobranzaMesAnteriorAnioActual;

        private decimal _cobranzaMesActualAnioAnterior;

        public decimal SaldoFecha
        {
            get { return _saldoFecha; }
            set { _saldoFecha = value; }
        }

        public decimal SaldoFechaAnioAnterior
        {
            get { return _saldoFechaAnioAnterior; }
            set { _saldoFechaAnioAnterior = value; }
        }

        public decimal Saldo030
        {
            get { return _saldo030; }
            set { _saldo030 = value; }
        }

        public decimal Saldo3160
        {
            get { return _saldo3160; }
            set { _saldo3160 = value; }
        }

        public decimal Saldo6190
        {
            get { return _saldo6190; }
            set { _saldo6190 = value; }
        }

        public decimal Saldo91
        {
            get { return _saldo91; }
            set { _saldo91 = value; }
        }

        public decimal Porcentaje1
        {
            get { return _porcentaje1; }
            set { _porcentaje1 = value; }
        }

        public decimal Porcentaje2
        {
            get { return _porcentaje2; }
            set { _porcentaje2 = value; }
        }

        public decimal Porcentaje3
        {
            get { return _porcentaje3; }
            set { _porcentaje3 = value; }
        }

        public decimal Porcentaje4
        {
            get { return _porcentaje4; }
            set { _porcentaje4 = value; }
        }

        public decimal CobranzaAnioActual
        {
            get { return _cobranzaAnioActual; }
            set { _cobranzaAnioActual = value; }
        }

        public decimal CobranzaAnioAnterior
        {
            get { return _cobranzaAnioAnterior; }
            set { _cobranzaAnioAnterior = value; }
        }

        public decimal PronosticoCobranzaAnioActual
        {
            get { return _pronosticoCobranzaAnioActual; }
            set { _pronosticoCobranzaAnioActual = value; }
        }

        public decimal CobranzaMesActualAnioActual
        {
            get { return _cobranzaMesActualAnioActual; }
            set { _cobranzaMesActualAnioActual = value; }
        }

        public decimal CobranzaMesAnteriorAnioActual
        {
            get { return _cobranzaMesAnteriorAnioActual; }
            set { _cobranzaMesAnteriorAnioActual = value; }
        }

        public decimal CobranzaMesActualAnioAnterior
        {
            get { return _cobranzaMesActualAnioAnterior; }
            set { _cobranzaMesActualAnioAnterior = value; }
        }
    }

    /// <summary>
    /// Data contract of three members, Id, Clave and Nombre, all marked for serialization. Two
    /// constructors let callers build it either empty or fully populated in one step.
    /// </summary>
    [DataContract]
    public class TipoOpTercero 
    {
        private int _id;

        private int _clave;

        private string _nombre;

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }

        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }

        public TipoOpTercero()
        {

        }

        /// <summary>
        /// Copies the three arguments straight into the fields with no checks, so a null nombre or
        /// a zero id is stored as given.
        /// </summary>
        public TipoOpTercero(int id,int clave,string nombre)
        {
            _id = id;
            _clave = clave;
            _nombre = nombre;
        }
    }

    /// <summary>
    /// Permission flags for a single menu entry, with all seven properties exposed as data members.
    /// IdMenu and Menu are separate fields: setting one does not update the other, so a maintainer
    /// must keep them consistent when both are used.
    /// </summary>
    [DataContract]
    public class PerfilMenu {
        private bool _mantenimiento;
        private bool _eliminar;
        private bool _consulta;
        private bool _habilitado;
        private bool _oculto;
        
        /// <summary>
        /// Independent of _menu; the six-argument constructor sets only this id and leaves _menu
        /// null.
        /// </summary>
        private int _idMenu;

        private MenuDTO _menu;
        [DataMember]
        public bool Habilitado
        {
            get { return _habilitado; }
            set { _habilitado = value; }
        }

       [DataMember]
        public bool Oculto
        {
            get { return _oculto; }
            set { _oculto = value; }
        }
     
       [DataMember]
        public bool Mantenimiento
        {
            get { return _mantenimiento; }
            set { _mantenimiento = value; }
        }
       [DataMember]
        public bool Eliminar
        {
            get { return _eliminar; }
            set { _eliminar = value; }
        }
       [DataMember]
        public MenuDTO Menu
         {
            get { return _menu; }
            set { _menu = value; }
        }

       [DataMember]
        public bool Consulta
        {
            get { return _consulta; }
            set { _consulta = value; }
        }
       [DataMember]
        public int IdMenu
        {
            get { return _idMenu; }
            set { _idMenu = value; }
        }

        public PerfilMenu() { 
        
        }

        /// <summary>
        /// The parameter order (mantenimiento, consulta, habilitado, oculto, eliminar) differs from
        /// the field declaration order. Because all five flags are bool, swapping two arguments
        /// compiles silently, so call sites must match this exact order.
        /// </summary>
        public PerfilMenu(int id, bool mantenimiento, bool consulta, bool habilitado, bool oculto, bool eliminar) {
            this._idMenu = id;
            this._mantenimiento = mantenimiento;
            this._consulta = consulta;
            this._habilitado = habilitado;
            this._oculto = oculto;
            this._eliminar = eliminar;
        }

    }

    /// <summary>
    /// Same shape as PerfilMenu without an Eliminar flag. Unlike PerfilMenu, the class itself
    /// carries no [DataContract] attribute, although its properties are marked [DataMember].
    /// </summary>
    public class PerfilMenuCRM {
        private bool _mantenimiento;
        private bool _consulta;
        private bool _habilitado;
        private bool _oculto;

        private int _idMenu;

        private MenuDTO _menu;
        [DataMember]
        public bool Habilitado
        {
            get { return _habilitado; }
            set { _habilitado = value; }
        }

        [DataMember]
        public bool Oculto
        {
            get { return _oculto; }
            set { _oculto = value; }
        }

        [DataMember]
        public bool Mantenimiento
        {
            get { return _mantenimiento; }
            set { _mantenimiento = value; }
        }
      
        [DataMember]
        public MenuDTO Menu
        {
            get { return _menu; }
            set { _menu = value; }
        }

        [DataMember]
        public bool Consulta
        {
            get { return _consulta; }
            set { _consulta = value; }
        }
        [DataMember]
        public int IdMenu
        {
            get { return _idMenu; }
            set { _idMenu = value; }
        }

        public PerfilMenuCRM()
        {

        }

        /// <summary>
        /// Sets the id and four flags; Menu stays null. The same positional-bool caution applies as
        /// for the PerfilMenu constructor: the order is mantenimiento, consulta, habilitado,
        /// oculto.
        /// </summary>
        public PerfilMenuCRM(int id, bool mantenimiento, bool consulta, bool habilitado, bool oculto)
        {
            this._idMenu = id;
            this._mantenimiento = mantenimiento;
            this._consulta = consulta;
            this._habilitado = habilitado;
            this._oculto = oculto;
        }

    }

    /// <summary>
    /// Data contract whose seven properties are all data members. Clave and Nombre also carry
    /// Description attributes whose text is available through reflection. DescuentoFinanciero has
    /// no range check, so negative values or values above any expected ceiling are kept as given.
    /// </summary>
    [DataContract]
        public class TipoCliente {
            private int _id;

            private int _clave;

            private string _nombre;

            private TipoClienteTipo _tipo;

            private string _codigoContable;

            private decimal _descuentoFinanciero;

            private string _cuentasVentas;

            [DataMember]
            public int Id
            {
                get { return _id; }
                set { _id = value; }
            }
           
            /// <summary>
            /// The Description text is a literal string made of a label, a pipe and a number. Any
            /// code that reads it through reflection sees exactly this string, so changing it
            /// changes what that code receives.
            /// </summary>
            [Description("Clave|6")]
             [DataMember]
            public int Clave
            {
                get { return _clave; }
                set { _clave = value; }
            }

            [DataMember]
            [Description("Nombre|60")]
            public string Nombre
            {
                get { return _nombre; }
                set { _nombre = value; }
            }
            
            [DataMember]
            public TipoClienteTipo Tipo
            {
                get { return _tipo; }
                set { _tipo = value; }
            }

            [DataMember]
            public string CodigoContable
            {
                get { return _codigoContable; }
                set { _codigoContable = value; }
            }

            [DataMember]
            public decimal DescuentoFinanciero
            {
                get { return _descuentoFinanciero; }
                set { _descuentoFinanciero = value; }
            }

            [DataMember]
            public string CuentasVentas
            {
                get { return _cuentasVentas; }
                set { _cuentasVentas = value; }
            }
        }

      

        /// <summary>
        /// Adds nothing to ObservableCollection, which raises CollectionChanged on add, remove,
        /// replace, move and clear. TipoCliente does not implement INotifyPropertyChanged, so
        /// editing a property of an item already in the list raises no notification.
        /// </summary>
        public class ListaTipoCliente : System.Collections.ObjectModel.ObservableCollection<TipoCliente>
        {

        }

     
        /// <summary>
        /// Data contract whose first eight properties are data members. SerieFolioDocto and
        /// Actualizado have no [DataMember], so a serialize and deserialize round trip drops them:
        /// the reference comes back null and the flag comes back false. All properties are virtual,
        /// so subclasses may override them.
        /// </summary>
        [DataContract]
        public class CSD
        {
            private int _id;
            /// <summary>
            /// No check that VigDesde comes before VigHasta; both default to DateTime.MinValue when
            /// never set.
            /// </summary>
            private DateTime _vigDesde;
            private DateTime _vigHasta;
            private string _noSerie;
            private string _rutaCer;
            private string _rutaKey;
            private string _contrasena;
            /// <summary>
            /// A plain stored integer; nothing here increments it or keeps it within any range.
            /// </summary>
            private int _consecutivo;
            private SerieFolioDocumento _serieFolioDocto;
            private bool _actualizado;

            [DataMember]
            public virtual int Id
            {
                get { return _id; }
                set { _id = value; }
            }
            [DataMember]
            public virtual DateTime VigDesde 
            {
                get { return _vigDesde; }
                set { _vigDesde = value; }
            }
             [DataMember]
            public virtual DateTime VigHasta 
            {
                get { return _vigHasta; }
                set { _vigHasta = value; }
            }
            [DataMember]
            public virtual string NoSerie 
            {
                get { return _noSerie; }
                set { _noSerie = value; }
            }
            [DataMember]
            public virtual string RutaCer 
            {
                get { return _rutaCer; }
                set { _rutaCer = value; }
            }
            [DataMember]
            public virtual string RutaKey 
            {
                get { return _rutaKey; }
                set { _rutaKey = value; }
            }
            [DataMember]
            public virtual string Contrasena 
            {
                get { return _contrasena; }
                set { _contrasena = value; }
            }
            [DataMember]
            public virtual int Consecutivo 
            {
                get { return _consecutivo; }
                set { _consecutivo = value; }
            }
            
            /// <summary>
            /// Not a data member, so it exists only in memory and must be re-attached after any
            /// deserialization if callers rely on it.
            /// </summary>
            public virtual SerieFolioDocumento SerieFolioDocto 
            {
                get { return _serieFolioDocto; }
                set { _serieFolioDocto = value; }
            }
            public virtual bool Actualizado 
            {
                get { return _actualizado; }
                set { _actualizado = value; }
            }
        }

        /// <summary>
        /// Data contract of five members, all serialized, including the TipoMovimiento and
        /// InformacionGenerica references. Those references stay null until a caller assigns them,
        /// because the constructor leaves every field at its default.
        /// </summary>
        [DataContract]
        public class CargoAbono {
            private int _id;

            private int _clave;

            private TipoMovimiento _tipoMovimiento;

            private string _cuentaSubcuenta;

            private InformacionGenerica _informacionGenerica;

            public CargoAbono()
            { 
            }

            [DataMember]
            public int Id
            {
                get { return _id; }
                set { _id = value; }
            }
            [DataMember]
            public int Clave
            {
                get { return _clave; }
                set { _clave = value; }
            }
            [DataMember]
            public TipoMovimiento TipoMovimiento
            {
                get { return _tipoMovimiento; }
                set { _tipoMovimiento = value; }
            }
            [DataMember]
            public string CuentaSubcuenta
            {
                get { return _cuentaSubcuenta; }
                set { _cuentaSubcuenta = value; }
            }
            [DataMember]
            public InformacionGenerica InformacionGenerica
            {
                get { return _informacionGenerica; }
                set { _informacionGenerica = value; }
            }
        }

        /// <summary>
        /// Data contract with three serialized members: Id, Clave and Nombre.
        /// </summary>
        [DataContract]
        public class ClaseIngresoEgreso
        {
            private int _id;

            private int _clave;

            private string _nombre;

            [DataMember]
            public int Id
            {
                get { return _id; }
                set { _id = value; }
            }
            [DataMember]
            public int Clave
            {
                get { return _clave; }
                set { _clave = value; }
            }
            [DataMember]
            public string Nombre
            {
                get { return _nombre; }
                set { _nombre = value; }
            }
        }

        /// <summary>
        /// Data contract describing a folio range together with its validity dates. Of its ten
        /// properties, only the first eight are serialized; SerieFolioComprobante and Actualizado
        /// are not data members and are lost on a serialize and deserialize round trip. All
        /// properties are virtual.
        /// </summary>
        [DataContract]
        public class FolioCompra {
            private int _id;
            private DateTime _vigDesde;
            private DateTime _vigHasta;
            /// <summary>
            /// NoAprob and AnoAprob are nullable, so "no value" is stored as null rather than as 0;
            /// callers must check HasValue before reading Value, or they get an
            /// InvalidOperationException.
            /// </summary>
            private Nullable<long> _noAprob;
            private Nullable<int> _anoAprob;
            /// <summary>
            /// Nothing checks that FolioDesde is not greater than FolioHasta, or that Consecutivo
            /// falls between them; for example, FolioDesde 100, FolioHasta 50 and Consecutivo 7 are
            /// all accepted together.
            /// </summary>
            private long _folioDesde;
            private long _folioHasta;
            private int _consecutivo;

            private SerieFolioComprobanteCompra _serieFolioComprobante;
            private bool _actualizado;

            [DataMember]
            public virtual int Id
            {
                get { return _id; }
                set { _id = value; }
            }

            [DataMember]
            public virtual DateTime VigDesde 
            {
                get { return _vigDesde; }
                set { _vigDesde = value; }
            }

            [DataMember]
            public virtual DateTime VigHasta 
            {
                get { return _vigHasta; }
                set { _vigHasta = value; }
            }

            [DataMember]
            public virtual Nullable<long> NoAprob 
            {
                get { return _noAprob; }
                set { _noAprob = value; }
            }

            [DataMember]
            public virtual Nullable<int> AnoAprob 
            {
                get { return _anoAprob; }
                set { _anoAprob = value; }
            }

            [DataMember]
            public virtual long FolioDesde 
            {
                get { return _folioDesde; }
                set { _folioDesde = value; }
            }

            [DataMember]
            public virtual long FolioHasta 
            {
                get { return _folioHasta; }
                set { _folioHasta = value; }
            }

            [DataMember]
            public virtual int Consecutivo 
            {
                get { return _consecutivo; }
                set { _consecutivo = value; }
            }

            
            public virtual SerieFolioComprobanteCompra SerieFolioComprobante 
            {
                get { return _serieFolioComprobante; }
                set { _serieFolioComprobante = value; }
            }

            /// <summary>
            /// Not a data member, so it reads false after deserialization whatever it was before
            /// serialization.
            /// </summary>
            public virtual bool Actualizado 
            {
                get { return _actualizado; }
                set { _actualizado = value; }
            }

        } 

        /// <summary>
        /// Data contract for one quantity per branch and warehouse pair. Id, the two branch values,
        /// the two warehouse values and Existencia are serialized. ClaveArticulo and NombreArticulo
        /// are declared before their backing fields, which C# allows, but they carry no
        /// [DataMember] and so do not travel through data-contract serialization.
        /// </summary>
        [DataContract]
        public class ExistenciaArticuloCompra
        {
            private int _id;

            /// <summary>
            /// In-memory only, because it has no [DataMember]; after deserialization it is null.
            /// </summary>
            public string ClaveArticulo
            {
                get { return _claveArticulo; }
                set { _claveArticulo = value; }
            }


            public string NombreArticulo
            {
                get { return _nombreArticulo; }
                set { _nombreArticulo = value; }
            }
            private int _claveSucursal;
            private string _nombreSucursal;

            private int _claveAlmacen;
            private string _nombreAlmacen;

            /// <summary>
            /// A decimal with no sign check, so negative quantities are stored as given.
            /// </summary>
            private decimal _existencia;
            private string _claveArticulo;
            private string _nombreArticulo;

            [DataMember]
            public int Id
            {
                get { return _id; }
                set { _id = value; }
            }

            [DataMember]
            public int ClaveSucursal
            {
                get { return _claveSucursal; }
                set { _claveSucursal = value; }
            }

            [DataMember]
            public string NombreSucursal
            {
                get { return _nombreSucursal; }
                set { _nombreSucursal = value; }
            }

            [DataMember]
            public int ClaveAlmacen
            {
                get { return _claveAlmacen; }
                set { _claveAlmacen = value; }
            }

            [DataMember]
            public string NombreAlmacen
            {
                get { return _nombreAlmacen; }
                set { _nombreAlmacen = value; }
            }

            [DataMember]
            public decimal Existencia
            {
                get { return _existencia; }
                set { _existencia = value; }
            }
        }

        /// <summary>
        /// An ObservableCollection with nothing added. List-level changes raise CollectionChanged,
        /// but edits to an item's properties do not, since the item type has no change
        /// notification.
        /// </summary>
        public class ListaExistenciaArticuloCompra : System.Collections.ObjectModel.ObservableCollection<ExistenciaArticuloCompra>
        {

        }

        #region [ Venta CXC ]

        /// <summary>
        /// Data contract describing one movement line: references to the account, client, concept,
        /// currency and user, document series and numbers, amounts and a due date. Venta and
        /// MovimientoCXC have no [DataMember] and are left out of serialization. Importe is the
        /// only computed property.
        /// </summary>
        [DataContract]
        public class MovimientoCXCDetalleIngreso
        {
            private long _id;

            /// <summary>
            /// The field name differs in casing from the other fields; the property exposing it is
            /// named CXC.
            /// </summary>
            private CuentaDeCuentaPorCobrar _CXC;

            private ClienteDTO _cliente;

            private ConceptoCargoAbonoCuentaPorCobrar _conceptoCargoAbono;

            private string _docuSerie;

            private long _docuNumero;

            private bool _movimientoAutomatico;

            private string _docuAfectaSerie;

            private long _docuAfectaNumero;

            private decimal _importeCargo;

            private decimal _importeAbono;

            private decimal _importe;

            private decimal _impMonedaExtranjera;

            private int _idEmpresa;

            private int _idSucursal;

            private Moneda _moneda;

            private int _numPagos;

            private UsuarioDTO _usuario;

            /// <summary>
            /// Nullable due date; null means no date was given, and callers must check for it
            /// before reading the value.
            /// </summary>
            private DateTime? _fechaVencimiento;

            private decimal _importePagar;

            /// <summary>
            /// Read by the Importe getter: only the exact string "C" selects ImporteCargo. Any
            /// other value, including null, "c" or " C", selects ImporteAbono.
            /// </summary>
            private string _cargoAbono;

            private MovimientoCXCIngreso _movimientoCXC;

            /// <summary>
            /// Starts as true for objects created with new. The data-contract serializer does not
            /// run field initializers when it deserializes, so a payload that omits
            /// AplicoMovimiento leaves it false.
            /// </summary>
            private bool _aplicoMovimiento = true;

            private VentaIngreso _venta;

            /// <summary>
            /// Nullable so that "no order" can be told apart from 0.
            /// </summary>
            private int? _orden;

            private decimal _importeAbonado;

            private string _formaPago;
            private string _facturaProveedor;

            [DataMember]
            public string FormaPago
            {
                get { return _formaPago; }
                set { _formaPago = value; }
            }


            [DataMember]
            public long Id
            {
                get { return _id; }
                set { _id = value; }
            }

            [DataMember]
            public CuentaDeCuentaPorCobrar CXC
            {
                get { return _CXC; }
                set { _CXC = value; }
            }

            [DataMember]
            public ClienteDTO Cliente
            {
                get { return _cliente; }
                set { _cliente = value; }
            }

            [DataMember]
            public int IdEmpresa
            {
                get { return _idEmpresa; }
                set { _idEmpresa = value; }
            }

            [DataMember]
            public int IdSucursal
            {
                get { return _idSucursal; }
                set { _idSucursal = value; }
            }

            [DataMember]
            public ConceptoCargoAbonoCuentaPorCobrar ConceptoCargoAbonoCXC
            {
                get { return _conceptoCargoAbono; }
                set { _conceptoCargoAbono = value; }
            }

            [DataMember]
            public string DocuSerie
            {
                get { return _docuSerie; }
                set { _docuSerie = value; }
            }

            [DataMember]
            public long DocuNumero
            {
                get { return _docuNumero; }
                set { _docuNumero = value; }
            }

            [DataMember]
            public bool MovimientoAutomatico
            {
                get { return _movimientoAutomatico; }
                set { _movimientoAutomatico = value; }
            }

            [DataMember]
            public string DocuAfectaSerie
            {
                get { return _docuAfectaSerie; }
                set { _docuAfectaSerie = value; }
            }

            [DataMember]
            public long DocuAfectaNumero
            {
                get { return _docuAfectaNumero; }
                set { _docuAfectaNumero = value; }
            }

            [DataMember]
            public decimal ImporteCargo
            {
                get { return _importeCargo; }
                set { _importeCargo = value; }
            }

            [DataMember]
            public decimal ImporteAbono
            {
                get { return _importeAbono; }
                set { _importeAbono = value; }
            }
            /// <summary>
            /// No [DataMember], so it does not cross a data-contract boundary even though the DTO
            /// version below does serialize its own Venta.
            /// </summary>
            public VentaIngreso Venta
            {
                get { return _venta; }
                set { _venta = value; }
            }

            /// <summary>
            /// On every read, the getter overwrites _importe with ImporteCargo when CargoAbono is
            /// exactly "C", and with ImporteAbono otherwise, then returns it. Example: CargoAbono
            /// "C", ImporteCargo 150 and ImporteAbono 40 give 150; CargoAbono "A" or null with the
            /// same amounts gives 40. Because serialization reads this getter, the serialized
            /// Importe always follows that rule.
            /// </summary>
            [DataMember]
            public decimal Importe
            {
                get
                {
                    if (this.CargoAbono == "C")
                    {
                        _importe = this.ImporteCargo;
                    }
                    else
                    {
                        _importe = this.ImporteAbono;
                    }
                    return _importe;
                }
                // The value stored here is replaced the next time the getter runs, so reading
                // Importe never returns what was last set; to change the result, set ImporteCargo,
                // ImporteAbono or CargoAbono instead.
                set { _importe = value; }
            }

            [DataMember]
            public decimal ImpMonedaExtranjera
            {
                get { return _impMonedaExtranjera; }
                set { _impMonedaExtranjera = value; }
            }

            [DataMember]
            public Moneda Moneda
            {
                get { return _moneda; }
                set { _moneda = value; }
            }

            [DataMember]
            public UsuarioDTO Usuario
            {
                get { return _usuario; }
                set { _usuario = value; }
            }

            [DataMember]
            public int NumPagos
            {
                get { return _numPagos; }
                set { _numPagos = value; }
            }

            [DataMember]
            public DateTime? FechaVencimiento
            {
                get { return _fechaVencimiento; }
                set { _fechaVencimiento = value; }
            }

            [DataMember]
            public decimal ImportePagar
            {
                get { return _importePagar; }
                set { _importePagar = value; }
            }

            /// <summary>
            /// No [DataMember], so this back-reference is dropped on serialization and is null
            /// after deserialization.
            /// </summary>
            public MovimientoCXCIngreso MovimientoCXC
            {
                get { return _movimientoCXC; }
                set { _movimientoCXC = value; }
            }

            [DataMember]
            public string CargoAbono
            {
                get { return _cargoAbono; }
                set { _cargoAbono = value; }
            }

            [DataMember]
            public int? Orden
            {
                get { return _orden; }
                set { _orden = value; }
            }

            /// <summary>
            /// Stored independently; nothing compares it with Importe or ImportePagar, or keeps it
            /// within their range.
            /// </summary>
            [DataMember]
            public decimal ImporteAbonado {
                get { return _importeAbonado; }
                set { _importeAbonado = value; }
            }

            [DataMember]
            public string FacturaProveedor
            {
                get { return _facturaProveedor; }
                set { _facturaProveedor = value; }
            }

            [DataMember]
            public bool AplicoMovimiento
            {
                get { return _aplicoMovimiento; }
                set { _aplicoMovimiento = value; }
            }

        }


        

        /// <summary>
        /// An ObservableCollection of movement lines with nothing added. It notifies on list
        /// changes only, not on edits to a line's amounts.
        /// </summary>
        public class ListaMovimientoCXCDetalleIngreso : System.Collections.ObjectModel.ObservableCollection<MovimientoCXCDetalleIngreso>
        {

        }

         /// <summary>
         /// A smaller data contract for movement lines: every property is a data member, including
         /// Venta. The account and parent movement are held as their DTO types, and the client
         /// property is named ClienteDTO. Importe follows the same rule as in
         /// MovimientoCXCDetalleIngreso.
         /// </summary>
         [DataContract]
        public class MovimientoCXCDetalleIngresoDTO
        {
            private long _id;

            private decimal _importeCargo;

            private decimal _importeAbono;

            private CuentaDeCuentaPorCobrarDTO _cuentaPorCobrar;

            private MovimientoCXCIngresoDTO _movimientoCXC;

            private string _cargoAbono;

            private decimal _importe;

            private DateTime? _fechaVencimiento;

            private ClienteDTO _clienteDTO;

            private ConceptoCargoAbonoCuentaPorCobrar _conceptoCargoAbono;

            private string _docuSerie;

            private long _docuNumero;

            private int _idEmpresa;

            private int _idSucursal;

            private int _numPagos;

            private string _docuAfectaSerie;

            private long _docuAfectaNumero;

            private VentaIngreso _venta;

            private decimal _importeAbonado;

            [DataMember]
            public long Id
            {
                get { return _id; }
                set { _id = value; }
            }

            [DataMember]
            public decimal ImporteCargo
            {
                get { return _importeCargo; }
                set { _importeCargo = value; }
            }

            [DataMember]
            public int IdEmpresa
            {
                get { return _idEmpresa; }
                set { _idEmpresa = value; }
            }

            [DataMember]
            public int IdSucursal
            {
                get { return _idSucursal; }
                set { _idSucursal = value; }
            }

            [DataMember]
            public decimal ImporteAbono
            {
                get { return _importeAbono; }
                set { _importeAbono = value; }
            }

            [DataMember]
            public MovimientoCXCIngresoDTO MovimientoCXC
            {
                get { return _movimientoCXC; }
                set { _movimientoCXC = value; }
            }

            [DataMember]
            public CuentaDeCuentaPorCobrarDTO CuentaPorCobrar
            {
                get { return _cuentaPorCobrar; }
                set { _cuentaPorCobrar = value; }
            }

            [DataMember]
            public string CargoAbono
            {
                get { return _cargoAbono; }
                set { _cargoAbono = value; }
            }

            /// <summary>
            /// Recomputed on each read, as in MovimientoCXCDetalleIngreso: exactly "C" in
            /// CargoAbono returns ImporteCargo, and anything else, including null, returns
            /// ImporteAbono. A value written to the setter is overwritten by the next read.
            /// </summary>
            [DataMember]
            public decimal Importe
            {
                get
                {
                    if (this.CargoAbono == "C")
                    {
                        _importe = this.ImporteCargo;
                    }
                    else
                    {
                        _importe = this.ImporteAbono;
                    }
                    return _importe;
                }
                set { _importe = value; }
            }

            [DataMember]
            public DateTime? FechaVencimiento
            {
                get { return _fechaVencimiento; }
                set { _fechaVencimiento = value; }
            }

            [DataMember]
            public ClienteDTO ClienteDTO
            {
                get { return _clienteDTO; }
                set { _clienteDTO = value; }
            }

            [DataMember]
            public ConceptoCargoAbonoCuentaPorCobrar ConceptoCargoAbonoCXC
            {
                get { return _conceptoCargoAbono; }
                set { _conceptoCargoAbono = value; }
            }

            [DataMember]
            public string DocuSerie
            {
                get { return _docuSerie; }
                set { _docuSerie = value; }
            }

            [DataMember]
            public long DocuNumero
            {
                get { return _docuNumero; }
                set { _docuNumero = value; }
            }

            [DataMember]
            public int NumPagos
            {
                get { return _numPagos; }
                set { _numPagos = value; }
            }

            [DataMember]
            public string DocuAfectaSerie
            {
                get { return _docuAfectaSerie; }
                set { _docuAfectaSerie = value; }
            }

            [DataMember]
            public long DocuAfectaNumero
            {
                get { return _docuAfectaNumero; }
                set { _docuAfectaNumero = value; }
            }

            /// <summary>
            /// Serialized here, unlike the Venta property of MovimientoCXCDetalleIngreso, so
            /// VentaIngreso must itself be serializable by the data-contract serializer for this
            /// class to serialize.
            /// </summary>
            [DataMember]
            public VentaIngreso Venta
            {
                get { return _venta; }
                set { _venta = value; }
            }

            [DataMember]
            public decimal ImporteAbonado {
                get { return _importeAbonado; }
                set { _importeAbonado = value; }
            }

        }
        #endregion
    }
