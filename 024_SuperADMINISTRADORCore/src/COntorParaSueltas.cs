/*
 * Holds plain data for sales reports, work orders and their lines, card movement lines,
 * withholding receivers, supplier settings, voucher generation settings and reconciliation
 * summaries, plus ObservableCollection subclasses that hold several of them. Each property only
 * stores and returns a value. No member computes, validates or links anything, so totals, flags
 * and back references must be filled in by whoever builds the objects. In classes marked
 * DataContract, only properties that carry DataMember are serialized, and the links from a line
 * back to its owner are left out. Only ReporteVenta's constructor creates child lists; every other
 * class leaves its collections and references null until they are assigned.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Report definition whose four detail lists are created empty by its constructor, so code that
    /// builds one in memory can call Add on them at once. DataContractSerializer does not run
    /// constructors when it reads an instance. A deserialized ReporteVenta therefore has each list
    /// only if the payload carried it, and a list missing from the data stays null.
    /// </summary>
    [DataContract]
    public class ReporteVenta
    {
        private int _id;
        private int _clave;
        private string _nombre;
        private string _reporte;
        /// <summary>
        /// Defaults to false. ReporteVenta stores no dates of its own, so this flag is not checked
        /// against any range held here.
        /// </summary>
        private bool _tieneRangoFechas;

        /// <summary>
        /// Backing stores for the four detail lists. Each can be replaced as a whole through its
        /// setter, including with null, which discards the empty list the constructor created.
        /// </summary>
        private IList<ContenidoDetalleVenta> _contenidoDetalle;
        private IList<OrdenadoPrimeroDetalleVenta> _ordenadoPrimeroDetalle;
        private IList<DespuesPorDetalleVenta> _despuesPorDetalle;
        private IList<FiltrosDetalleVenta> _filtrosDetalle;

        /// <summary>
        /// Runs only for new ReporteVenta(), not during deserialization. At that point every field
        /// is still null, so all four branches run and each property ends up holding a new, empty
        /// List&lt;T&gt;.
        /// </summary>
        public ReporteVenta()
        {
            if (this.ContenidoDetalle == null)
            {
                this.ContenidoDetalle = new List<ContenidoDetalleVenta>();
            }

            if (this.OrdenadoPrimeroDetalle == null)
            {
                this.OrdenadoPrimeroDetalle = new List<OrdenadoPrimeroDetalleVenta>();
            }

            if (this.DespuesPorDetalle == null)
            {
                this.DespuesPorDetalle = new List<DespuesPorDetalleVenta>();
            }

            if (this.FiltrosDetalle == null)
            {
                this.FiltrosDetalle = new List<FiltrosDetalleVenta>();
            }
        }

        #region Getters y Setters

        /// <summary>
        /// Because the class carries DataContract, this and the other DataMember properties are the
        /// only ones written. Each is serialized under its property name, since no Name is given.
        /// </summary>
        [DataMember]
        public int Id
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
            }
        }

        [DataMember]
        public int Clave
        {
            get
            {
                return this._clave;
            }
            set
            {
                this._clave = value;
            }
        }

        [DataMember]
        public string Nombre
        {
            get
            {
                return this._nombre;
            }
            set
            {
                this._nombre = value;
            }
        }

        /// <summary>
        /// Reporte is a free string next to the numeric Clave and the Nombre text. The class does
        /// not check its content or keep it in step with either value.
        /// </summary>
        [DataMember]
        public string Reporte
        {
            get
            {
                return this._reporte;
            }
            set
            {
                this._reporte = value;
            }
        }

        [DataMember]
        public bool TieneRangoFechas
        {
            get
            {
                return this._tieneRangoFechas;
            }
            set
            {
                this._tieneRangoFechas = value;
            }
        }

        /// <summary>
        /// Accepts any IList implementation or null. After construction it holds a
        /// List&lt;ContenidoDetalleVenta&gt;, and after deserialization it holds whatever the
        /// serializer produced for the payload.
        /// </summary>
        [DataMember]
        public IList<ContenidoDetalleVenta> ContenidoDetalle
        {
            get
            {
                return this._contenidoDetalle;
            }
            set
            {
                this._contenidoDetalle = value;
            }
        }

        /// <summary>
        /// Same contract as ContenidoDetalle. Order among the items is whatever order the caller
        /// inserted, because the list is never sorted here.
        /// </summary>
        [DataMember]
        public IList<OrdenadoPrimeroDetalleVenta> OrdenadoPrimeroDetalle
        {
            get
            {
                return this._ordenadoPrimeroDetalle;
            }
            set
            {
                this._ordenadoPrimeroDetalle = value;
            }
        }

        [DataMember]
        public IList<DespuesPorDetalleVenta> DespuesPorDetalle
        {
            get
            {
                return this._despuesPorDetalle;
            }
            set
            {
                this._despuesPorDetalle = value;
            }
        }

        /// <summary>
        /// Filter entries for the report. Like the other three lists, it is replaced rather than
        /// merged when a new list is assigned.
        /// </summary>
        [DataMember]
        public IList<FiltrosDetalleVenta> FiltrosDetalle
        {
            get
            {
                return this._filtrosDetalle;
            }
            set
            {
                this._filtrosDetalle = value;
            }
        }

        #endregion
    }
}
namespace SuperADMINISTRADOR.Core
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;

    /// <summary>
    /// Adds no members of its own. As an ObservableCollection it raises CollectionChanged, and
    /// PropertyChanged for Count and the indexer, when items are added, removed, replaced, moved or
    /// cleared. A change to a property inside a ReporteVenta raises nothing, because that class
    /// does not implement INotifyPropertyChanged.
    /// </summary>
    public class ListaReporteVenta : ObservableCollection<ReporteVenta>
    {
    }
}

namespace SuperADMINISTRADOR.Core
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// Work order header. It has no constructor and no field initializer, so a new instance starts
    /// with Detalle null, unlike ReporteVenta, and callers must assign a list before adding lines.
    /// Each OrdenTrabajoDetalle can point back to its order, but that link is neither set nor
    /// serialized by this class.
    /// </summary>
    [DataContract]
    public class OrdenDeTrabajo
    {
        private int _id;
        private Direccion _otraDireccion;
        /// <summary>
        /// Kept as one string rather than a list of ids. The class does not parse it or check its
        /// format, and it is independent of the Detalle list.
        /// </summary>
        private string _idRelacionadosDetalle;
        private bool _facturado;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        /// <summary>
        /// Held as a long and defaults to 0. The class does not generate or check the value, so two
        /// orders can carry the same Folio unless the caller prevents it.
        /// </summary>
        private long _folio;
        private ClienteDTO _cliente;
        /// <summary>
        /// A non-nullable DateTime, so an order whose date was never assigned reads as
        /// DateTime.MinValue rather than null.
        /// </summary>
        private DateTime _fecha;
        private UsuarioDTO _elaboradoPor;
        /// <summary>
        /// References to catalog objects. Neither Calibracion nor TipoServicioOrdenTrabajo carries
        /// DataContract, so when the order is serialized they are written as plain types with their
        /// public read/write properties.
        /// </summary>
        private Calibracion _calibracion;
        private TipoServicioOrdenTrabajo _tipoServicio;
        private bool _cotizar;

        //Detalle
        private IList<OrdenTrabajoDetalle> _detalle;

        #region Getters and Setters

        [DataMember]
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
        [DataMember]
        public Direccion OtraDireccion
        {
            get
            {
                return _otraDireccion;
            }
            set
            {
                _otraDireccion = value;
            }
        }
        [DataMember]
        public string IdRelacionadosDetalle
        {
            get
            {
                return _idRelacionadosDetalle;
            }
            set
            {
                _idRelacionadosDetalle = value;
            }
        }
        [DataMember]
        public bool Facturado
        {
            get
            {
                return _facturado;
            }
            set
            {
                _facturado = value;
            }
        }
        [DataMember]
        public EmpresaDTO Empresa
        {
            get
            {
                return _empresa;
            }
            set
            {
                _empresa = value;
            }
        }
        [DataMember]
        public SucursalDTO Sucursal
        {
            get
            {
                return _sucursal;
            }
            set
            {
                _sucursal = value;
            }
        }
        [DataMember]
        public long Folio
        {
            get
            {
                return _folio;
            }
            set
            {
                _folio = value;
            }
        }
        [DataMember]
        public ClienteDTO Cliente
        {
            get
            {
                return _cliente;
            }
            set
            {
                _cliente = value;
            }
        }
        [DataMember]
        public DateTime Fecha
        {
            get
            {
                return _fecha;
            }
            set
            {
                _fecha = value;
            }
        }
        [DataMember]
        public UsuarioDTO ElaboradoPor
        {
            get
            {
                return _elaboradoPor;
            }
            set
            {
                _elaboradoPor = value;
            }
        }
        [DataMember]
        public Calibracion Calibracion
        {
            get
            {
                return _calibracion;
            }
            set
            {
                _calibracion = value;
            }
        }
        /// <summary>
        /// Internal, so code outside this assembly cannot read or set it. DataMember still includes
        /// it in serialization, because DataContractSerializer honours the attribute on non-public
        /// members as well.
        /// </summary>
        [DataMember]
        internal TipoServicioOrdenTrabajo TipoServicio
        {
            get
            {
                return _tipoServicio;
            }
            set
            {
                _tipoServicio = value;
            }
        }
        [DataMember]
        public bool Cotizar
        {
            get
            {
                return _cotizar;
            }
            set
            {
                _cotizar = value;
            }
        }

        /// <summary>
        /// Null on a new order. Assigning a list does not set each line's Orden back to this order;
        /// a caller that needs that link must set it line by line.
        /// </summary>
        [DataMember]
        public IList<OrdenTrabajoDetalle> Detalle
        {
            get { return _detalle; }
            set { _detalle = value; }
        }
        #endregion
    }
    
}
namespace SuperADMINISTRADOR.Core
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;

    
    /// <summary>
    /// One line of a work order, covering the equipment received, its delivery and next-service
    /// dates, its billing state and the assigned Tecnico. Every property except Orden is a
    /// DataMember.
    /// </summary>
    [DataContract]
    public class OrdenTrabajoDetalle
    {
        private int _id;
        private string _idRelacionadoDetalle;
        private string _trajoEquipo;
        /// <summary>
        /// IdDetalleTerminar and IdUsuarioTerminoTablero are plain ints, so a value of 0 cannot be
        /// told apart from one that was never assigned.
        /// </summary>
        private int _idDetalleTerminar;
        /// <summary>
        /// Terminado and TerminadoEnTablero are independent booleans. Setting one does not change
        /// the other, and the class keeps no rule about their combination.
        /// </summary>
        private bool _terminado;
        private int _idUsuarioTerminoTablero;
        private bool _terminadoEnTablero;
        /// <summary>
        /// FacturadoEn is text and Facturado is a flag. Setting Facturado to true does not fill
        /// FacturadoEn, and filling FacturadoEn does not set the flag.
        /// </summary>
        private string _facturadoEn;
        /// <summary>
        /// Cantidad and Importe are stored separately as decimals, and Importe is never derived
        /// from Cantidad. For example, a line with Cantidad 2 keeps Importe 0 until the caller
        /// assigns an amount.
        /// </summary>
        private decimal _cantidad;
        private bool _facturado;
        private decimal _importe;
        private bool _cargador;
        /// <summary>
        /// Both dates are non-nullable, so a date left unset reads as DateTime.MinValue.
        /// OrdeDeTrabajoImprimir, by contrast, offers nullable variants.
        /// </summary>
        private DateTime _fechaEntrega;
        private DateTime _fechaSiguienteServicio;
        /// <summary>
        /// A bare boolean with no other state tied to it. Its meaning is decided entirely by the
        /// code that reads it.
        /// </summary>
        private bool _estatus;
        /// <summary>
        /// A single string. The class does not split it into separate order numbers or check its
        /// format.
        /// </summary>
        private string _ordenesDeServicio;
        private Tecnico _tecnico;
        /// <summary>
        /// Equipo, Marca, Modelo, NumeroSerie and Capacidad are free text with no format check.
        /// Capacidad in particular is a string, not a number.
        /// </summary>
        private string _equipo;
        private string _marca;
        private string _modelo;
        private string _numeroSerie;
        private string _capacidad;
        private string _observaciones;
        private string _problema;
        /// <summary>
        /// Back reference to the owning OrdenDeTrabajo. The field name is capitalised, unlike the
        /// other fields, but it works the same way.
        /// </summary>
        private OrdenDeTrabajo _Orden;

        #region Getters and Setters
        [DataMember]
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
        [DataMember]
        public string IdRelacionadoDetalle
        {
            get
            {
                return _idRelacionadoDetalle;
            }
            set
            {
                _idRelacionadoDetalle = value;
            }
        }
        [DataMember]
        public string TrajoEquipo
        {
            get
            {
                return _trajoEquipo;
            }
            set
            {
                _trajoEquipo = value;
            }
        }
        [DataMember]
        public int IdDetalleTerminar
        {
            get
            {
                return _idDetalleTerminar;
            }
            set
            {
                _idDetalleTerminar = value;
            }
        }
        [DataMember]
        public bool Terminado
        {
            get
            {
                return _terminado;
            }
            set
            {
                _terminado = value;
            }
        }
        [DataMember]
        public int IdUsuarioTerminoTablero
        {
            get
            {
                return _idUsuarioTerminoTablero;
            }
            set
            {
                _idUsuarioTerminoTablero = value;
            }
        }
        [DataMember]
        public bool TerminadoEnTablero
        {
            get
            {
                return _terminadoEnTablero;
            }
            set
            {
                _terminadoEnTablero = value;
            }
        }
        [DataMember]
        public string FacturadoEn
        {
            get
            {
                return _facturadoEn;
            }
            set
            {
                _facturadoEn = value;
            }
        }
        [DataMember]
        public decimal Cantidad
        {
            get
            {
                return _cantidad;
            }
            set
            {
                _cantidad = value;
            }
        }
        [DataMember]
        public bool Facturado
        {
            get
            {
                return _facturado;
            }
            set
            {
                _facturado = value;
            }
        }
        [DataMember]
        public decimal Importe
        {
            get
            {
                return _importe;
            }
            set
            {
                _importe = value;
            }
        }
        [DataMember]
        public bool Cargador
        {
            get
            {
                return _cargador;
            }
            set
            {
                _cargador = value;
            }
        }
        [DataMember]
        public DateTime FechaEntrega
        {
            get
            {
                return _fechaEntrega;
            }
            set
            {
                _fechaEntrega = value;
            }
        }
        [DataMember]
        public DateTime FechaSiguienteServicio
        {
            get
            {
                return _fechaSiguienteServicio;
            }
            set
            {
                _fechaSiguienteServicio = value;
            }
        }
        [DataMember]
        public bool Estatus
        {
            get
            {
                return _estatus;
            }
            set
            {
                _estatus = value;
            }
        }
        [DataMember]
        public string OrdenesDeServicio
        {
            get
            {
                return _ordenesDeServicio;
            }
            set
            {
                _ordenesDeServicio = value;
            }
        }
        [DataMember]
        public Tecnico Tecnico
        {
            get
            {
                return _tecnico;
            }
            set
            {
                _tecnico = value;
            }
        }
        [DataMember]
        public string Equipo
        {
            get
            {
                return _equipo;
            }
            set
            {
                _equipo = value;
            }
        }
        [DataMember]
        public string Marca
        {
            get
            {
                return _marca;
            }
            set
            {
                _marca = value;
            }
        }
        [DataMember]
        public string Modelo
        {
            get
            {
                return _modelo;
            }
            set
            {
                _modelo = value;
            }
        }
        [DataMember]
        public string NumeroSerie
        {
            get
            {
                return _numeroSerie;
            }
            set
            {
                _numeroSerie = value;
            }
        }
        [DataMember]
        public string Capacidad
        {
            get
            {
                return _capacidad;
            }
            set
            {
                _capacidad = value;
            }
        }
        [DataMember]
        public string Observaciones
        {
            get
            {
                return _observaciones;
            }
            set
            {
                _observaciones = value;
            }
        }
        [DataMember]
        public string Problema
        {
            get
            {
                return _problema;
            }
            set
            {
                _problema = value;
            }
        }
        #endregion

        #region Relaciones de entidades

        /// <summary>
        /// Has no DataMember, so DataContractSerializer skips it. Serializing an order with its
        /// Detalle list therefore does not loop back through each line to the order. After
        /// deserialization a line's Orden is null until the caller links it again.
        /// </summary>
        public OrdenDeTrabajo Orden
        {
            get
            {
                return _Orden;
            }
            set
            {
                _Orden = value;
            }
        }
        #endregion
    }
}
namespace SuperADMINISTRADOR.Core
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Catalog entry for a service type. It has no DataContract attribute, so when it is reached
    /// through OrdenDeTrabajo.TipoServicio, DataContractSerializer writes its public read/write
    /// properties as a plain type.
    /// </summary>
    public class TipoServicioOrdenTrabajo
    {
        #region Atributos
        private int _id;
        private int _clave;
        private string _nombre;
        /// <summary>
        /// ClaveArticulo is text while Clave is an int. They are separate values and nothing here
        /// relates one to the other.
        /// </summary>
        private string _claveArticulo;
        #endregion

        #region Getters and Setters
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
        public string ClaveArticulo
        {
            get
            {
                return _claveArticulo;
            }
            set
            {
                _claveArticulo = value;
            }
        }
        #endregion
    }
}
namespace SuperADMINISTRADOR.Core
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Catalog entry with an Id, a numeric Clave and a Nombre. Like TipoServicioOrdenTrabajo it
    /// lacks DataContract, so serializing it through OrdenDeTrabajo.Calibracion writes all three
    /// public properties.
    /// </summary>
    public class Calibracion
    {
        #region Atributos
        private int _id;
        private int _clave;
        private string _nombre;
        #endregion

        #region Getters and Setters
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
        #endregion
    }
}
namespace SuperADMINISTRADOR.Core
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Flat view of one work order and its line. Related objects are reduced to strings such as
    /// CalibracionNombre, TipoServicioNombre, ElaboradoPorNombre and TecnicoNombre, so whoever
    /// fills it must copy each value across; nothing here reads from OrdenDeTrabajo or
    /// OrdenTrabajoDetalle. It has no DataContract attribute and mixes field-backed properties with
    /// auto-properties.
    /// </summary>
    public class OrdeDeTrabajoImprimir
    {
        #region Atributos
        private long _folio;
        private DateTime _fecha;
        /// <summary>
        /// Typed Cliente, while OrdenDeTrabajo holds a ClienteDTO. Copying a client from an order
        /// into this class needs a conversion that this class does not provide.
        /// </summary>
        private Cliente _cliente;
        private string _calibracionNombre;
        private string _tipoServicioNombre;
        /// <summary>
        /// Cargador and Cotizar are copies of the flags on the line and on the order. They default
        /// to false and are not refreshed if the source objects change later.
        /// </summary>
        private bool _cargador;
        private bool _cotizar;
        private string _elaboradoPorNombre;

        private string _equipo;
        private string _marca;
        private string _modelo;
        private string _serie;
        private string _capacidad;
        private string _tecnicoNombre;
        private string _observaciones;
        private string _problema;
        private string _ordenServicio;
        /// <summary>
        /// Non-nullable counterparts of the nullable FechaEntrega and FechaSiguienteServicio below.
        /// The class never copies one pair into the other, so a caller can set Entrega and leave
        /// FechaEntrega null, or the reverse.
        /// </summary>
        private DateTime _entrega;
        private DateTime _proximoServicio;
        #endregion

        #region Getters and Setters
        /// <summary>
        /// The auto-properties from here to FechaSiguienteServicio have compiler-generated backing
        /// fields. They behave exactly like the field-backed properties further down.
        /// </summary>
        public DateTime FechaImpresion { get; set; }

        public string TrajoEquipo { get; set; }
        public string EmpresaClave { get; set; }
        public string EmpresaNombre { get; set; }
        public string SucursalClave { get; set; }
        public string SucursalNombre { get; set; }
        /// <summary>
        /// NombreReporte is a plain string here. It is not tied to any ReporteVenta or other report
        /// object.
        /// </summary>
        public string NombreReporte { get; set; }
        /// <summary>
        /// IdOtraDireccion and IdDetalle are ints that default to 0. They hold ids only, not the
        /// Direccion or OrdenTrabajoDetalle objects themselves.
        /// </summary>
        public int IdOtraDireccion { get; set; }
        public int IdDetalle { get; set; }
        /// <summary>
        /// Not computed from any dates in this class. For example, with Entrega and ProximoServicio
        /// both set, Dias stays 0 unless the caller assigns it.
        /// </summary>
        public int Dias { get; set; }
        /// <summary>
        /// Null means no date was supplied, and HasValue separates that case from a real date,
        /// which the non-nullable Entrega cannot do.
        /// </summary>
        public DateTime? FechaEntrega { get; set; }
        public DateTime? FechaSiguienteServicio { get; set; }

        public long Folio
        {
            get
            {
                return _folio;
            }
            set
            {
                _folio = value;
            }
        }
        public DateTime Fecha
        {
            get
            {
                return _fecha;
            }
            set
            {
                _fecha = value;
            }
        }
        public Cliente Cliente
        {
            get
            {
                return _cliente;
            }
            set
            {
                _cliente = value;
            }
        }
        public string CalibracionNombre
        {
            get
            {
                return _calibracionNombre;
            }
            set
            {
                _calibracionNombre = value;
            }
        }
        public string TipoServicioNombre
        {
            get
            {
                return _tipoServicioNombre;
            }
            set
            {
                _tipoServicioNombre = value;
            }
        }
        public bool Cargador
        {
            get
            {
                return _cargador;
            }
            set
            {
                _cargador = value;
            }
        }
        public bool Cotizar
        {
            get
            {
                return _cotizar;
            }
            set
            {
                _cotizar = value;
            }
        }
        public string ElaboradoPorNombre
        {
            get
            {
                return _elaboradoPorNombre;
            }
            set
            {
                _elaboradoPorNombre = value;
            }
        }

        public string Equipo
        {
            get
            {
                return _equipo;
            }
            set
            {
                _equipo = value;
            }
        }
        public string Marca
        {
            get
            {
                return _marca;
            }
            set
            {
                _marca = value;
            }
        }
        public string Modelo
        {
            get
            {
                return _modelo;
            }
            set
            {
                _modelo = value;
            }
        }
        public string Serie
        {
            get
            {
                return _serie;
            }
            set
            {
                _serie = value;
            }
        }
        public string Capacidad
        {
            get
            {
                return _capacidad;
            }
            set
            {
                _capacidad = value;
            }
        }
        public string TecnicoNombre
        {
            get
            {
                return _tecnicoNombre;
            }
            set
            {
                _tecnicoNombre = value;
            }
        }

        public string Observaciones
        {
            get
            {
                return _observaciones;
            }
            set
            {
                _observaciones = value;
            }
        }
        public string Problema
        {
            get
            {
                return _problema;
            }
            set
            {
                _problema = value;
            }
        }
        public string OrdenServicio
        {
            get
            {
                return _ordenServicio;
            }
            set
            {
                _ordenServicio = value;
            }
        }
        public DateTime Entrega
        {
            get
            {
                return _entrega;
            }
            set
            {
                _entrega = value;
            }
        }

        public DateTime ProximoServicio
        {
            get
            {
                return _proximoServicio;
            }
            set
            {
                _proximoServicio = value;
            }
        }
        #endregion
    }
}
namespace SuperADMINISTRADOR.Core
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;

    /// <summary>
    /// Observable list of work order lines. It reports only additions, removals, moves and resets;
    /// edits inside an OrdenTrabajoDetalle raise nothing, since that class does not implement
    /// INotifyPropertyChanged.
    /// </summary>
    public class ListaOrdenTrabajoDetalle : ObservableCollection<OrdenTrabajoDetalle>
    {
    }
}
namespace SuperADMINISTRADOR.Core
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;

    /// <summary>
    /// Observable list of orders. Removing an order from it does not clear the Orden links on that
    /// order's detail lines.
    /// </summary>
    public class ListaOrdenDeTrabajo : ObservableCollection<OrdenDeTrabajo>
    {
    }
}
namespace SuperADMINISTRADOR.Core
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;

    /// <summary>
    /// Observable list of service-type catalog entries. It does not check for duplicates, so the
    /// same Clave can appear more than once.
    /// </summary>
    public class ListaTipoServicioOrdenTrabajo : ObservableCollection<TipoServicioOrdenTrabajo>
    {
    }
}
namespace SuperADMINISTRADOR.Core
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;

    /// <summary>
    /// Observable list of calibration entries. As with the other list classes, duplicates and nulls
    /// are accepted as ObservableCollection allows.
    /// </summary>
    public class ListaCalibracion : ObservableCollection<Calibracion>
    {
    }
}
namespace SuperADMINISTRADOR.Core
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Runtime.Serialization;

    /// <summary>
    /// Filter entry with an Id, a Clave and a Nombre, plus a back link to its ReporteContabilidad.
    /// The link has no DataMember, so it is dropped when the entry is serialized and is null after
    /// deserialization until it is reassigned.
    /// </summary>
    [DataContract]
    public class FiltrosDetalleContabilidad
    {
        private int _id;
        private int _clave;
        private string _nombre;

        private ReporteContabilidad _reporteContabilidad;

        /// <summary>
        /// Sets nothing, so Nombre and ReporteContabilidad start null and Id and Clave start at 0.
        /// </summary>
        public FiltrosDetalleContabilidad()
        {
        }

        #region Getters y Setters

        [DataMember]
        public int Id
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
            }
        }

        [DataMember]
        public int Clave
        {
            get
            {
                return this._clave;
            }
            set
            {
                this._clave = value;
            }
        }

        [DataMember]
        public string Nombre
        {
            get
            {
                return this._nombre;
            }
            set
            {
                this._nombre = value;
            }
        }

        public ReporteContabilidad ReporteContabilidad
        {
            get
            {
                return this._reporteContabilidad;
            }
            set
            {
                this._reporteContabilidad = value;
            }
        }
        #endregion
    }
}
namespace SuperADMINISTRADOR.Core
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    /// <summary>
    /// Observable list of accounting filter entries. Adding an entry does not set its
    /// ReporteContabilidad.
    /// </summary>
    public class ListaFiltrosDetalleContabilidad : ObservableCollection<FiltrosDetalleContabilidad>
    {
    }
}
namespace SuperADMINISTRADOR.Core
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// Card movement line that records an article, quantities and points. None of its numbers are
    /// derived from the others: with PuntosUnitario 5 and Cantidad 3, TotalPuntos stays 0 until the
    /// caller stores 15 in it.
    /// </summary>
    [DataContract]
    public class MovimientosTarjetaDetalle
    {
        private int _id;
        private MovimientoTarjeta _movimientosTarjeta;
        private DateTime _fecha;
        /// <summary>
        /// Null marks a line with no cancellation date. Fecha, being non-nullable, always has a
        /// value, which is DateTime.MinValue if it was never set.
        /// </summary>
        private DateTime? _fechaCancelado;

        //Relacion a articulos
        private ArticuloDTO _articulo;
        //Relacion Detalle
        private MovimientoInventarioDetalle _movimientoInventarioDetalle;

        /// <summary>
        /// Cantidad, CantidadCargo and CantidadAbono are three independent ints. The class does not
        /// require Cantidad to equal either of the others or their difference.
        /// </summary>
        private int _cantidad;
        private int _cantidadCargo;
        private int _cantidadAbono;

        private int _puntosUnitario;
        /// <summary>
        /// Decimal, although PuntosUnitario is an int, so a total can hold fractional values that a
        /// unit value cannot.
        /// </summary>
        private decimal _totalPuntos;

        private string _referenciaManual;

        public MovimientosTarjetaDetalle()
        {
        }

        #region Getters and Setters
        [DataMember]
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
        /// <summary>
        /// Exposes _movimientosTarjeta and is left out of the data contract, so serializing a line
        /// does not follow this link back to its parent movement.
        /// </summary>
        public MovimientoTarjeta MovimientoTarjeta
        {
            get
            {
                return _movimientosTarjeta;
            }
            set
            {
                _movimientosTarjeta = value;
            }
        }
        [DataMember]
        public DateTime Fecha
        {
            get
            {
                return _fecha;
            }
            set
            {
                _fecha = value;
            }
        }
        [DataMember]
        public DateTime? FechaCancelado
        {
            get
            {
                return _fechaCancelado;
            }
            set
            {
                _fechaCancelado = value;
            }
        }
        [DataMember]
        public ArticuloDTO Articulo
        {
            get
            {
                return _articulo;
            }
            set
            {
                _articulo = value;
            }
        }
        /// <summary>
        /// Unlike MovimientoTarjeta this reference is a DataMember, so the inventory detail it
        /// points to is serialized together with the line.
        /// </summary>
        [DataMember]
        public MovimientoInventarioDetalle MovimientoInventarioDetalle
        {
            get
            {
                return _movimientoInventarioDetalle;
            }
            set
            {
                _movimientoInventarioDetalle = value;
            }
        }

        [DataMember]
        public int Cantidad
        {
            get
            {
                return this._cantidad;
            }
            set
            {
                this._cantidad = value;
            }
        }
        [DataMember]
        public int CantidadCargo
        {
            get
            {
                return this._cantidadCargo;
            }
            set
            {
                this._cantidadCargo = value;
            }
        }
        [DataMember]
        public int CantidadAbono
        {
            get
            {
                return this._cantidadAbono;
            }
            set
            {
                this._cantidadAbono = value;
            }
        }

        [DataMember]
        public int PuntosUnitario
        {
            get
            {
                return this._puntosUnitario;
            }
            set
            {
                this._puntosUnitario = value;
            }
        }
        [DataMember]
        public decimal TotalPuntos
        {
            get
            {
                return this._totalPuntos;
            }
            set
            {
                this._totalPuntos = value;
            }
        }

        /// <summary>
        /// Free text that is never validated. It is serialized like the other DataMember properties
        /// and is null by default.
        /// </summary>
        [DataMember]
        public string ReferenciaManual
        {
            get
            {
                return _referenciaManual;
            }
            set
            {
                _referenciaManual = value;
            }
        }
        #endregion
    }
}
namespace SuperADMINISTRADOR.Core
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// Receiver of a withholding, made of a Nacionalidad string and two sub-objects, Nacional and
    /// Extranjero. The class does not check that Nacionalidad agrees with which sub-object is
    /// filled, nor that only one of them is set. Both start null, and both are serialized whenever
    /// they are set.
    /// </summary>
    [DataContract]
    public class RetencionReceptor
    {
        private int _id;
        private string _nacionalidad;
        private RetencionNacional _nacional;
        private RetencionExtranjero _extranjero;

        public RetencionReceptor()
        {
        }

        #region Getters y Setters
        [DataMember]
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

        [DataMember]
        public string Nacionalidad
        {
            get
            {
                return _nacionalidad;
            }
            set
            {
                _nacionalidad = value;
            }
        }

        [DataMember]
        public RetencionNacional Nacional
        {
            get
            {
                return _nacional;
            }
            set
            {
                _nacional = value;
            }
        }

        [DataMember]
        public RetencionExtranjero Extranjero
        {
            get
            {
                return _extranjero;
            }
            set
            {
                _extranjero = value;
            }
        }
        #endregion
    }
}

namespace SuperADMINISTRADOR.Core
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// Stores an IdEmpresa and IdSucursal pair together with a set of int codes and an Rfc string.
    /// It has no DataContract attribute, and every code defaults to 0, so an unset code reads the
    /// same as a code of 0.
    /// </summary>
    public class PredefinidoProveedor
    {
        private int _id;
        private int _idEmpresa;
        private int _idSucursal;
        /// <summary>
        /// TiposOpTerceros, Operacion, IdTipo, ClaseProveedor and TipoProveedor are bare ints. The
        /// class does not check them against any list of allowed values.
        /// </summary>
        private int _tiposOpTerceros;
        private int _operacion;
        private int _idTipo;
        private int _claseProveedor;
        private int _tipoProveedor;
        private int _moneda;
        private int _formaPago;
        private int _metodoPago;
        private int _totalReporte;
        private int _tipoEntregaProveedor;
        private int _conductoEntrega;
        /// <summary>
        /// Kept as given. The class does not trim it, change its case or check its length.
        /// </summary>
        private string _rfc;

        #region Getters y Setters
        public int Id
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
            }
        }

        public int IdEmpresa
        {
            get
            {
                return this._idEmpresa;
            }
            set
            {
                this._idEmpresa = value;
            }
        }

        public int IdSucursal
        {
            get
            {
                return this._idSucursal;
            }
            set
            {
                this._idSucursal = value;
            }
        }

        public int TiposOpTerceros
        {
            get
            {
                return this._tiposOpTerceros;
            }
            set
            {
                this._tiposOpTerceros = value;
            }
        }

        public int Operacion
        {
            get
            {
                return this._operacion;
            }
            set
            {
                this._operacion = value;
            }
        }

        public int IdTipo
        {
            get
            {
                return this._idTipo;
            }
            set
            {
                this._idTipo = value;
            }
        }

        public int ClaseProveedor
        {
            get
            {
                return this._claseProveedor;
            }
            set
            {
                this._claseProveedor = value;
            }
        }

        public int TipoProveedor
        {
            get
            {
                return this._tipoProveedor;
            }
            set
            {
                this._tipoProveedor = value;
            }
        }

        public int Moneda
        {
            get
            {
                return this._formaPago;
            }
            set
            {
                this._formaPago = value;
            }
        }

        public int FormaPago
        {
            get
            {
                return this._moneda;
            }
            set
            {
                this._moneda = value;
            }
        }

        public int MetodoPago
        {
            get
            {
                return this._metodoPago;
            }
            set
            {
                this._metodoPago = value;
            }
        }

        public int TotalReporte
        {
            get
            {
                return this._totalReporte;
            }
            set
            {
                this._totalReporte = value;
            }
        }

        public int TipoEntregaProveedor
        {
            get
            {
                return this._tipoEntregaProveedor;
            }
            set
            {
                this._tipoEntregaProveedor = value;
            }
        }

        public int ConductoEntrega
        {
            get
            {
                return this._conductoEntrega;
            }
            set
            {
                this._conductoEntrega = value;
            }
        }

        public string Rfc
        {
            get
            {
                return this._rfc;
            }
            set
            {
                this._rfc = value;
            }
        }
        #endregion
    }
}
namespace SuperADMINISTRADOR.Core
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.Collections.ObjectModel;

    /// <summary>
    /// Pairs a PolizaGenerar with an EmpresaDTO, a SucursalDTO, a TipoPoliza and text concepts,
    /// plus several flags. Generar, PolizaDelDia, PolizaDelEjercicio and Opcional are independent
    /// booleans; nothing stops PolizaDelDia and PolizaDelEjercicio from both being true.
    /// </summary>
    [DataContract]
    public class GenerarPolizaCatalogo
    {
        private int _id;
        private bool _generar;
        private PolizaGenerar _polizaGenerar;

        //Configuracion de Sucursales
        private EmpresaDTO _empresa;
        /// <summary>
        /// Company and branch are separate references, and the class does not check that the
        /// SucursalDTO belongs to the EmpresaDTO.
        /// </summary>
        private SucursalDTO _sucursal;

        //Configuracion de la poliza
        private TipoPoliza _tipoPoliza;
        /// <summary>
        /// ConceptoGeneral and ConceptoRenglon are separate text values. Nothing here fills one
        /// from the other or supplies a default, so both start null.
        /// </summary>
        private string _conceptoGeneral;
        private string _conceptoRenglon;

        private bool _polizaDelDia;
        private bool _polizaDelEjercicio;

        //Condicionantes de Poliza
        private bool _opcional;

        /// <summary>
        /// Leaves every field at its default: references null and flags false.
        /// </summary>
        public GenerarPolizaCatalogo()
        {
        }

        #region Getters y Setters

        [DataMember]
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

        [DataMember]
        public bool Generar
        {
            get
            {
                return this._generar;
            }
            set
            {
                this._generar = value;
            }
        }

        [DataMember]
        public PolizaGenerar PolizaGenerar
        {
            get
            {
                return this._polizaGenerar;
            }
            set
            {
                this._polizaGenerar = value;
            }
        }

        [DataMember]
        public EmpresaDTO Empresa
        {
            get
            {
                return this._empresa;
            }
            set
            {
                this._empresa = value;
            }
        }

        [DataMember]
        public SucursalDTO Sucursal
        {
            get
            {
                return this._sucursal;
            }
            set
            {
                this._sucursal = value;
            }
        }

        [DataMember]
        public TipoPoliza TipoPoliza
        {
            get
            {
                return this._tipoPoliza;
            }
            set
            {
                _tipoPoliza = value;
            }
        }

        [DataMember]
        public string ConceptoGeneral
        {
            get
            {
                return this._conceptoGeneral;
            }
            set
            {
                this._conceptoGeneral = value;
            }
        }

        [DataMember]
        public string ConceptoRenglon
        {
            get
            {
                return this._conceptoRenglon;
            }
            set
            {
                this._conceptoRenglon = value;
            }
        }

        [DataMember]
        public bool PolizaDelDia
        {
            get
            {
                return this._polizaDelDia;
            }
            set
            {
                this._polizaDelDia = value;
            }
        }

        [DataMember]
        public bool PolizaDelEjercicio
        {
            get
            {
                return this._polizaDelEjercicio;
            }
            set
            {
                this._polizaDelEjercicio = value;
            }
        }

        [DataMember]
        public bool Opcional
        {
            get
            {
                return _opcional;
            }
            set
            {
                _opcional = value;
            }
        }
        #endregion
    }
}
namespace SuperADMINISTRADOR.Core
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;

    /// <summary>
    /// Observable list of voucher generation settings. It accepts several entries for the same
    /// company and branch, since it checks nothing.
    /// </summary>
    public class ListaGenerarPolizaCatalogo : ObservableCollection<GenerarPolizaCatalogo>
    {
    }

}
namespace SuperADMINISTRADOR.Core
{
    using System;
    using System.Collections.Generic;
    using VelleLio.CFD.Core;
    /// <summary>
    /// Summary of one reconciliation for a company and a comprobante effect. It holds counts and
    /// amounts for vigentes and cancelados twice: once in the plain fields and once in the fields
    /// ending in SAT. Cuadra is a stored flag, not a computed one. With NumeroVigentes 10 and
    /// NumeroVigentesSAT 9, Cuadra keeps whatever value the caller set, false by default, because
    /// the class never compares the figures.
    /// </summary>
    public class ResumenConciliacion
    {
        private bool _cuadra;
        private string _rfcEmpresa;
        private string _nombreEmpresa;
        private string _efectoComprobante;
        /// <summary>
        /// Each count has a matching decimal amount below it. Nothing recomputes one from the
        /// other, so a count and its amount can disagree.
        /// </summary>
        private int _numeroVigentes;
        private int _numeroCancelados;
        private int _numeroVigentesSAT;
        private int _numeroCanceladosSAT;
        private decimal _importeVigentes;
        private decimal _importeCancelados;
        private decimal _importeVigentesSAT;
        private decimal _importeCanceladosSAT;
        /// <summary>
        /// Holds Comprobante objects and is null until assigned, so code that reads it must check
        /// for null before iterating. The class has no DataContract attribute.
        /// </summary>
        private IList<Comprobante> _listaErrores;


        public bool Cuadra
        {
            get
            {
                return _cuadra;
            }
            set
            {
                _cuadra = value;
            }
        }
        public string RfcEmpresa
        {
            get
            {
                return _rfcEmpresa;
            }
            set
            {
                _rfcEmpresa = value;
            }
        }
        public string NombreEmpresa
        {
            get
            {
                return _nombreEmpresa;
            }
            set
            {
                _nombreEmpresa = value;
            }
        }
        public string EfectoComprobante
        {
            get
            {
                return _efectoComprobante;
            }
            set
            {
                _efectoComprobante = value;
            }
        }
        public int NumeroVigentes
        {
            get
            {
                return _numeroVigentes;
            }
            set
            {
                _numeroVigentes = value;
            }
        }
        public int NumeroCancelados
        {
            get
            {
                return _numeroCancelados;
            }
            set
            {
                _numeroCancelados = value;
            }
        }
        public int NumeroVigentesSAT
        {
            get
            {
                return _numeroVigentesSAT;
            }
            set
            {
                _numeroVigentesSAT = value;
            }
        }
        public int NumeroCanceladosSAT
        {
            get
            {
                return _numeroCanceladosSAT;
            }
            set
            {
                _numeroCanceladosSAT = value;
            }
        }
        public decimal ImporteVigentes
        {
            get
            {
                return _importeVigentes;
            }
            set
            {
                _importeVigentes = value;
            }
        }
        public decimal ImporteCancelados
        {
            get
            {
                return _importeCancelados;
            }
            set
            {
                _importeCancelados = value;
            }
        }
        public decimal ImporteVigentesSAT
        {
            get
            {
                return _importeVigentesSAT;
            }
            set
            {
                _importeVigentesSAT = value;
            }
        }
        public decimal ImporteCanceladosSAT
        {
            get
            {
                return _importeCanceladosSAT;
            }
            set
            {
                _importeCanceladosSAT = value;
            }
        }
        public IList<Comprobante> ListaErrores
        {
            get
            {
                return _listaErrores;
            }
            set
            {
                _listaErrores = value;
            }
        }


    }
}
namespace SuperADMINISTRADOR.Core
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// Catalog entry with an Id, a Clave and a Nombre, tied to a company and a branch. Both
    /// references are DataMembers, so serializing the entry also writes the EmpresaDTO and
    /// SucursalDTO objects it holds.
    /// </summary>
    [DataContract]
    public class IndicacionConciliacionSerie
    {
        private int _id;
        private int _clave;
        private string _nombre;

        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;

        /// <summary>
        /// Leaves Empresa and Sucursal null and Clave at 0 until they are assigned.
        /// </summary>
        public IndicacionConciliacionSerie()
        {
        }

        #region Getters y Setters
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

        [DataMember]
        public EmpresaDTO Empresa
        {
            get
            {
                return this._empresa;
            }
            set
            {
                this._empresa = value;
            }
        }

        [DataMember]
        public SucursalDTO Sucursal
        {
            get
            {
                return this._sucursal;
            }
            set
            {
                this._sucursal = value;
            }
        }
        #endregion
    }
}
namespace SuperADMINISTRADOR.Core
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;

    /// <summary>
    /// Observable list of series entries. It raises change events only when entries are added or
    /// removed, not when a field inside an entry changes.
    /// </summary>
    public class ListaIndicacionConciliacionSerie : ObservableCollection<IndicacionConciliacionSerie>
    {
    }
}
