/*
 * Data classes for sale and logistics operations: bill-of-lading lines of a sale, the parameters
 * of a branch movements report, a prior-day cash-cut deposit, project users and time entries,
 * vehicle departures with per-sale details, and cheque scheduling. Every property is a plain
 * get/set over a private field, so no value is validated or derived. Headers keep their children
 * in IList properties that are null until a list is assigned. DetalleSalidaVehiculo.SalidaVehiculo
 * and VentaDetalleCartaPorte.Venta point back to their parent without [DataMember], so
 * DataContractSerializer does not follow them and serializing a header with its children does not
 * loop back. SalidaVehiculoDTO holds the departure fields without company, branch, generic
 * information or detail list.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using VelleLio.Base;

using System.Diagnostics.CodeAnalysis;
using VelleLio.Infraestructure;

namespace SuperADMINISTRADOR.Core
{
    #region ventadetalleCartaPorte

    /// <summary>
    /// Carta porte line of a sale: Peso, Marca and ValorDeclarado are strings, so the weight and
    /// the declared value are kept as text; Cantidad is the only numeric quantity.
    /// </summary>
    [DataContract]
    public class VentaDetalleCartaPorte
    {
        /// <summary>
        /// long rather than int, like the other operation identifiers in this file.
        /// </summary>
        private long _id;
        private ArticuloCartaPorte _articulo;
        private UnidadMedida _unidadMedida;
        private decimal _cantidad;
        private string _peso;
        private string _marca;
        private string _valorDeclarado;
        private string _descripcion;
        private Venta _venta;

        [DataMember]
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public string Descripcion
        {
            get { return _descripcion; }
            set { _descripcion = value; }
        }

        [DataMember]
        public ArticuloCartaPorte Articulo
        {
            get { return _articulo; }
            set { _articulo = value; }
        }

        [DataMember]
        public UnidadMedida UnidadMedida
        {
            get { return _unidadMedida; }
            set { _unidadMedida = value; }
        }

        [DataMember]
        public string ValorDeclarado
        {
            get { return _valorDeclarado; }
            set { _valorDeclarado = value; }
        }

        [DataMember]
        public string Marca
        {
            get { return _marca; }
            set { _marca = value; }
        }

        [DataMember]
        public string Peso
        {
            get { return _peso; }
            set { _peso = value; }
        }

        [DataMember]
        public decimal Cantidad
        {
            get { return _cantidad; }
            set { _cantidad = value; }
        }

        /// <summary>
        /// No [DataMember]: the link to the owning Venta is not serialized and is null on the
        /// receiving side after a DataContractSerializer round trip.
        /// </summary>
        public Venta Venta
        {
            get { return _venta; }
            set { _venta = value; }
        }

    }
    #endregion

    #region rptMovimientos

    /// <summary>
    /// Report parameters held mostly as text: company, branch, client, seller, currency and the
    /// payment concepts are strings, Contenido and EstadoSAT are ints, and the date range is kept
    /// both as two DateTimes and as the separate RangoFechas string.
    /// </summary>
    [DataContract]
    public class rptMovimientosSucursalUI
    {
        private string _nombreReporte;
        private DateTime _fechaInicio;
        private DateTime _fechaFin;
        private int _contenido;
        private string _empresa;
        private string _sucursal;
        private string _tipoComprobanteFacturacion;
        private string _cuentaVentaFacturacion;
        private string _serie;
        private string _folio;
        private int _estadoSAT;
        private string _cliente;
        private string _moneda;
        private string _vendedor;
        private string _conceptoAbono;
        private string _conceptoAbonoDiverso;
        private string _usuarioElabora;
        private string _strWhere;
        private string _rangoFechas;

        /// <summary>
        /// Leaves every field at its default: strings null, ints 0 and both dates
        /// DateTime.MinValue.
        /// </summary>
        public rptMovimientosSucursalUI()
        {
        }

        [DataMember]
        public string NombreReporte
        {
            get { return _nombreReporte; }
            set { _nombreReporte = value; }
        }

        [DataMember]
        public DateTime FechaInicio
        {
            get { return _fechaInicio; }
            set { _fechaInicio = value; }
        }

        [DataMember]
        public DateTime FechaFin
        {
            get { return _fechaFin; }
            set { _fechaFin = value; }
        }

        [DataMember]
        public int Contenido
        {
            get { return _contenido; }
            set { _contenido = value; }
        }

        [DataMember]
        public string Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }

        [DataMember]
        public string Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }

        [DataMember]
        public string TipoComprobanteFacturacion
        {
            get { return _tipoComprobanteFacturacion; }
            set { _tipoComprobanteFacturacion = value; }
        }

        [DataMember]
        public string CuentaVentaFacturacion
        {
            get { return _cuentaVentaFacturacion; }
            set { _cuentaVentaFacturacion = value; }
        }

        [DataMember]
        public string Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }

        [DataMember]
        public string Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }

        [DataMember]
        public int EstadoSAT
        {
            get { return _estadoSAT; }
            set { _estadoSAT = value; }
        }

        [DataMember]
        public string Cliente
        {
            get { return _cliente; }
            set { _cliente = value; }
        }

        [DataMember]
        public string Moneda
        {
            get { return _moneda; }
            set { _moneda = value; }
        }

        [DataMember]
        public string Vendedor
        {
            get { return _vendedor; }
            set { _vendedor = value; }
        }

        [DataMember]
        public string ConceptoAbono
        {
            get { return _conceptoAbono; }
            set { _conceptoAbono = value; }
        }

        [DataMember]
        public string ConceptoAbonoDiverso
        {
            get { return _conceptoAbonoDiverso; }
            set { _conceptoAbonoDiverso = value; }
        }

        [DataMember]
        public string UsuarioElabora
        {
            get { return _usuarioElabora; }
            set { _usuarioElabora = value; }
        }

        /// <summary>
        /// Holds text exactly as assigned; the class neither builds it from the other properties
        /// nor checks it.
        /// </summary>
        [DataMember]
        public string StrWhere
        {
            get { return _strWhere; }
            set { _strWhere = value; }
        }

        /// <summary>
        /// Stored on its own, so nothing here keeps this text in step with FechaInicio and
        /// FechaFin; for example, changing FechaFin leaves RangoFechas unchanged.
        /// </summary>
        [DataMember]
        public string RangoFechas
        {
            get { return _rangoFechas; }
            set { _rangoFechas = value; }
        }
    }
    #endregion

    #region CorteCajaDepositoDiaAnterior

    /// <summary>
    /// Prior-day deposit: Banco and CuentaBancaria are separate references, so nothing here ties
    /// the account to that bank, and Tipo is a bare int with no range check.
    /// </summary>
    [DataContract]
    public class CorteCajaDepositoDiaAnterior
    {
        private long _id;
        private SucursalDTO _sucursal;
        private Banco _banco;
        private CuentaBancaria _cuentaBancaria;
        private DateTime _fecha;
        /// <summary>
        /// Decimal amount, while ImporteJustificar below is a string, so the two are not directly
        /// comparable without parsing.
        /// </summary>
        private decimal _importe;
        private string _observaciones;
        private int _tipo;
        private string _importeJustificar;
        private CorteCajaGeneralSupervisor _corteCajaSupervisor;

        [DataMember]
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }

        [DataMember]
        public Banco Banco
        {
            get { return _banco; }
            set { _banco = value; }
        }

        [DataMember]
        public CuentaBancaria CuentaBancaria
        {
            get { return _cuentaBancaria; }
            set { _cuentaBancaria = value; }
        }

        [DataMember]
        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }

        [DataMember]
        public decimal Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }

        [DataMember]
        public string Observaciones
        {
            get { return _observaciones; }
            set { _observaciones = value; }
        }

        [DataMember]
        public int Tipo
        {
            get { return _tipo; }
            set { _tipo = value; }
        }

        /// <summary>
        /// ImporteJustificar and CorteCajaSupervisor have no [DataMember]: they exist only on the
        /// local object and come back null after a DataContractSerializer round trip.
        /// </summary>
        public string ImporteJustificar
        {
            get { return _importeJustificar; }
            set { _importeJustificar = value; }
        }

        public CorteCajaGeneralSupervisor CorteCajaSupervisor
        {
            get { return _corteCajaSupervisor; }
            set { _corteCajaSupervisor = value; }
        }
    }
    #endregion

    #region ProyectoUsuario

    /// <summary>
    /// Pairs a UsuarioDTO with a Proyecto and free-text comments.
    /// </summary>
    [DataContract]
    public class ProyectoUsuario
    {
        private int _id;
        private Proyecto _proyecto;
        private UsuarioDTO _usuario;
        private string _comentarios;

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Not a [DataMember] here, unlike ProyectoTiempo.Proyecto, so a serialized ProyectoUsuario
        /// carries the user and the comments but not its project.
        /// </summary>
        public Proyecto Proyecto
        {
            get { return _proyecto; }
            set { _proyecto = value; }
        }

        [DataMember]
        public UsuarioDTO Usuario
        {
            get { return _usuario; }
            set { _usuario = value; }
        }

        [DataMember]
        public string Comentarios
        {
            get { return _comentarios; }
            set { _comentarios = value; }
        }
    }
    #endregion

    #region ProyectoTiempo

    /// <summary>
    /// Groups ProyectoTiempoDetalle entries under one project, phase and user; every property here
    /// is serialized, including Proyecto.
    /// </summary>
    [DataContract]
    public class ProyectoTiempo
    {
        private int _id;
        private Proyecto _proyecto;
        private FaseProyecto _fase;
        private UsuarioDTO _usuario;
        private IList<ProyectoTiempoDetalle> _actividades;

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public Proyecto Proyecto
        {
            get { return _proyecto; }
            set { _proyecto = value; }
        }

        [DataMember]
        public FaseProyecto Fase
        {
            get { return _fase; }
            set { _fase = value; }
        }

        [DataMember]
        public UsuarioDTO Usuario
        {
            get { return _usuario; }
            set { _usuario = value; }
        }

        /// <summary>
        /// Null until a list is assigned; any IList implementation assigned here is serialized as a
        /// collection of ProyectoTiempoDetalle.
        /// </summary>
        [DataMember]
        public IList<ProyectoTiempoDetalle> Actividades
        {
            get { return _actividades; }
            set { _actividades = value; }
        }
    }
    #endregion

    #region Salida Vehiculo

    /// <summary>
    /// Vehicle departure header: up to four Chofer references (Chofer plus three helper slots),
    /// each of which may stay null, an int Kilometraje, a long Folio and Estado as a bare int with
    /// no range check. All its properties are [DataMember], including the Detalle list.
    /// </summary>
    [DataContract]
    public class SalidaVehiculo
    {
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private long _id;
        private Vehiculo _vehiculo;
        private Chofer _chofer;
        private Chofer _ayudante;
        private Chofer _segundoAyudante;
        private Chofer _tercerAyudante;
        /// <summary>
        /// int, while the folio and the identifier are long.
        /// </summary>
        private int _kilometraje;
        private long _folio;
        private DateTime _fechayHora;
        private int _estado;
        /// <summary>
        /// Boolean and the property's bool are the same type, so no conversion happens.
        /// </summary>
        private Boolean _salidaForanea;
        /// <summary>
        /// Despite the Id prefix, this holds a whole DestinoForaneoDetalle object, not a key.
        /// </summary>
        private DestinoForaneoDetalle _idDestinoForaneoDetalle;
        /// <summary>
        /// PresupuestoImporte and Combustible are decimals stored as set; neither is computed from
        /// the other or from SalidaForanea.
        /// </summary>
        private decimal _presupuestoImporte;
        private decimal _combustible;
        private InformacionGenerica _informacionGenerica;
        /// <summary>
        /// Null until a list is assigned, so code reading Detalle on a freshly built departure gets
        /// null, not an empty list.
        /// </summary>
        private IList<DetalleSalidaVehiculo> _detalle;
  

        #region Propiedades
        [DataMember]
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }

        [DataMember]
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }

        [DataMember]
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public Vehiculo Vehiculo
        {
            get { return _vehiculo; }
            set { _vehiculo = value; }
        }

        [DataMember]
        public Chofer Chofer
        {
            get { return _chofer; }
            set { _chofer = value; }
        }

        [DataMember]
        public Chofer Ayudante
        {
            get { return _ayudante; }
            set { _ayudante = value; }
        }

        [DataMember]
        public Chofer SegundoAyudante
        {
            get { return _segundoAyudante; }
            set { _segundoAyudante = value; }
        }

        [DataMember]
        public Chofer TercerAyudante
        {
            get { return _tercerAyudante; }
            set { _tercerAyudante = value; }
        }

        [DataMember]
        public int Kilometraje
        {
            get { return _kilometraje; }
            set { _kilometraje = value; }
        }

        [DataMember]
        public long Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }

        [DataMember]
        public DateTime FechayHora
        {
            get { return _fechayHora; }
            set { _fechayHora = value; }
        }

        [DataMember]
        public int Estado
        {
            get { return _estado; }
            set { _estado = value; }
        }

        [DataMember]
        public bool SalidaForanea
        {
            get { return _salidaForanea; }
            set { _salidaForanea = value; }
        }

        [DataMember]
        public DestinoForaneoDetalle IdDestinoForaneoDetalle
        {
            get { return _idDestinoForaneoDetalle; }
            set { _idDestinoForaneoDetalle = value; }
        }

        [DataMember]
        public decimal PresupuestoImporte
        {
            get { return _presupuestoImporte; }
            set { _presupuestoImporte = value; }
        }

        [DataMember]
        public decimal Combustible
        {
            get { return _combustible; }
            set { _combustible = value; }
        }

        [DataMember]
        public InformacionGenerica InformacionGenerica
        {
            get { return _informacionGenerica; }
            set { _informacionGenerica = value; }
        }

       

        /// <summary>
        /// Tagged [DataMember], so the details travel with the header; each detail's SalidaVehiculo
        /// back-reference is not tagged, which keeps serialization from cycling from detail to
        /// header and back.
        /// </summary>
        [DataMember]
        public IList<DetalleSalidaVehiculo> Detalle
        {
            get { return _detalle; }
            set { _detalle = value; }
        }
      
        #endregion
    }

    /// <summary>
    /// Same departure fields minus Empresa, Sucursal, InformacionGenerica and Detalle; it shares no
    /// base class with SalidaVehiculo, so values move between the two only by copying each
    /// property. Unlike SalidaVehiculo it has no [DataContract], and only some of its properties
    /// carry [DataMember].
    /// </summary>
    public class SalidaVehiculoDTO
    {
        private long _id;
        private Vehiculo _vehiculo;
        private Chofer _chofer;
        private Chofer _ayudante;
        private Chofer _segundoAyudante;
        private Chofer _tercerAyudante;
        private int _kilometraje;
        private long _folio;
        private DateTime _fechayHora;
        private int _estado;
        private Boolean _salidaForanea;
        private DestinoForaneoDetalle _idDestinoForaneoDetalle;
        private decimal _presupuestoImporte;
        private decimal _combustible;

        #region Propiedades

        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public Vehiculo Vehiculo
        {
            get { return _vehiculo; }
            set { _vehiculo = value; }
        }

        public Chofer Chofer
        {
            get { return _chofer; }
            set { _chofer = value; }
        }

        public Chofer Ayudante
        {
            get { return _ayudante; }
            set { _ayudante = value; }
        }

        public Chofer SegundoAyudante
        {
            get { return _segundoAyudante; }
            set { _segundoAyudante = value; }
        }

        public Chofer TercerAyudante
        {
            get { return _tercerAyudante; }
            set { _tercerAyudante = value; }
        }

        [DataMember]
        public int Kilometraje
        {
            get { return _kilometraje; }
            set { _kilometraje = value; }
        }

        public long Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }

        public DateTime FechayHora
        {
            get { return _fechayHora; }
            set { _fechayHora = value; }
        }

        public int Estado
        {
            get { return _estado; }
            set { _estado = value; }
        }

        [DataMember]
        public bool SalidaForanea
        {
            get { return _salidaForanea; }
            set { _salidaForanea = value; }
        }

        [DataMember]
        public DestinoForaneoDetalle IdDestinoForaneoDetalle
        {
            get { return _idDestinoForaneoDetalle; }
            set { _idDestinoForaneoDetalle = value; }
        }

        [DataMember]
        public decimal PresupuestoImporte
        {
            get { return _presupuestoImporte; }
            set { _presupuestoImporte = value; }
        }

        [DataMember]
        public decimal Combustible
        {
            get { return _combustible; }
            set { _combustible = value; }
        }
        #endregion
    }
    #endregion

    #region Detalle de Salida de Vehiculo

    /// <summary>
    /// One sale carried on a departure: VentaDetalle holds a VentaBusqueda, TotalComprobante is
    /// stored rather than computed here, and FolioEntrada, KilometrajeEntrada and HoraEntrada hold
    /// the entry values. HoraEntrada is nullable and starts as null, unlike the non-nullable dates
    /// elsewhere in this file.
    /// </summary>
    [DataContract]
    public class DetalleSalidaVehiculo
    {
        private long _id;
        private VentaBusqueda _ventaDetalle;
        private decimal _totalComprobante;
        private long _folioEntrada;
        private int _kilometrajeEntrada;
        private DateTime? _horaEntrada;
        private int _estado;
        private SalidaVehiculo _SalidaVehiculo;
        [DataMember]
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }
        [DataMember]
        public VentaBusqueda VentaDetalle
        {
            get { return _ventaDetalle; }
            set { _ventaDetalle = value; }
        }
        [DataMember]
        public decimal TotalComprobante
        {
            get { return _totalComprobante; }
            set { _totalComprobante = value; }
        }
        [DataMember]
        public long FolioEntrada
        {
            get { return _folioEntrada; }
            set { _folioEntrada = value; }
        }

        /// <summary>
        /// KilometrajeEntrada and HoraEntrada have no [DataMember], so they are not serialized and
        /// come back as 0 and null after a DataContractSerializer round trip.
        /// </summary>
        public int KilometrajeEntrada
        {
            get { return _kilometrajeEntrada; }
            set { _kilometrajeEntrada = value; }
        }

        public DateTime? HoraEntrada
        {
            get { return _horaEntrada; }
            set { _horaEntrada = value; }
        }
        [DataMember]
        public int Estado
        {
            get { return _estado; }
            set { _estado = value; }
        }

         /// <summary>
         /// Back-reference to the owning departure, left outside the data contract so that
         /// serializing SalidaVehiculo.Detalle does not reach the header again.
         /// </summary>
         public SalidaVehiculo SalidaVehiculo 
        {
            get { return _SalidaVehiculo; }
            set { _SalidaVehiculo = value; }
        }


        

    }

    /// <summary>
    /// Observable list of departure details that raises CollectionChanged on each change, for
    /// binding.
    /// </summary>
    public class ListaDetalleSalidaVehiculo : System.Collections.ObjectModel.ObservableCollection<DetalleSalidaVehiculo>
    {

    }




    #endregion

    #region ProgramacionCheques
    /// <summary>
    /// Cheque schedule header for one ProveedorDTO, with its detail lines in Detalle, which is null
    /// until assigned.
    /// </summary>
    [DataContract]
    public class ProgramacionCheque
    {
        private long _id;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private TipoPago _tipoPago;
        private long _folio;
        private ProveedorDTO _proveedor;
        /// <summary>
        /// Saldo, Abonado and Disponible are three stored decimals with no relation enforced here:
        /// setting Saldo to 1000 and Abonado to 400 leaves Disponible at 0, not 600, until it is
        /// assigned.
        /// </summary>
        private decimal _saldo;
        private decimal _abonado;
        private decimal _disponible;
        private string _observaciones;
        private UsuarioDTO _usuarioElabora;
        /// <summary>
        /// Non-nullable, so an unset value is DateTime.MinValue rather than null.
        /// </summary>
        private DateTime _fechaElabora;
        private IList<ProgramacionChequeDetalle> _detalle;


        [DataMember]
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }
        [DataMember]
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }
        [DataMember]
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }
        [DataMember]
        public TipoPago TipoPago
        {
            get { return _tipoPago; }
            set { _tipoPago = value; }
        }
        [DataMember]
        public long Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }
        [DataMember]
        public ProveedorDTO Proveedor
        {
            get { return _proveedor; }
            set { _proveedor = value; }
        }
        [DataMember]
        public decimal Saldo
        {
            get { return _saldo; }
            set { _saldo = value; }
        }
        [DataMember]
        public decimal Abonado
        {
            get { return _abonado; }
            set { _abonado = value; }
        }
        [DataMember]
        public decimal Disponible
        {
            get { return _disponible; }
            set { _disponible = value; }
        }
        [DataMember]
        public string Observaciones
        {
            get { return _observaciones; }
            set { _observaciones = value; }
        }
        [DataMember]
        public UsuarioDTO UsuarioElabora
        {
            get { return _usuarioElabora; }
            set { _usuarioElabora = value; }
        }
        [DataMember]
        public DateTime FechaElabora
        {
            get { return _fechaElabora; }
            set { _fechaElabora = value; }
        }
        [DataMember]
        public IList<ProgramacionChequeDetalle> Detalle
        {
            get { return _detalle; }
            set { _detalle = value; }
        }

    }
    #endregion
}
