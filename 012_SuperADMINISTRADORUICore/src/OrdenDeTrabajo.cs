/*
 * Models an order (OrdenDeTrabajo) whose header data sits beside a ListaOrdenTrabajoDetalle of
 * line items (OrdenTrabajoDetalle), and each item can point back to its order through Orden. Both
 * classes keep values in private fields and, on every set, call the inherited RaisePropertyChange
 * with the property's name. The ...Render properties are read-only strings formatted from other
 * properties. TipoServicioOrdenTrabajo and Calibracion are plain records without notifications,
 * and OrdeDeTrabajoImprimir is a flat row of names and dates. The Lista... classes are empty
 * ObservableCollection subclasses, which signal adds and removes but not changes inside an item.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;

namespace SuperADMINISTRADOR.UI.Core
{
	/// <summary>
	/// Nothing here fills defaults: reference properties start null, Folio and Id at 0, the flags
	/// at false and Fecha at DateTime.MinValue until a caller sets them.
	/// </summary>
	public class OrdenDeTrabajo:PropertyChange
	{
        /// <summary>
        /// Auto-property with no RaisePropertyChange call, so assigning a new configuration is not
        /// announced, unlike the properties below.
        /// </summary>
        public ConfiguracionOrdenTrabajo Configuracion { get; set; }
       


        /// <summary>
        /// Each setter assigns the field first and raises afterwards, so anything
        /// RaisePropertyChange triggers already sees the new value; there is no equality check, so
        /// re-assigning the same value still raises.
        /// </summary>
        public Int32 Id
        {
            get { return _id; }
            set { _id = value;RaisePropertyChange("Id"); }
        }
        public Direccion OtraDireccion
        {
            get { return _otraDireccion; }
            set { _otraDireccion = value; RaisePropertyChange("OtraDireccion"); }
        }
        public Boolean Facturado
        {
            get { return _facturado; }
            set { _facturado = value; RaisePropertyChange("Facturado"); }
        }
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value;RaisePropertyChange("Empresa"); }
        }
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; RaisePropertyChange("Sucursal"); }
        }
        public ClienteDTO Cliente
        {
            get { return _cliente; }
            set { _cliente = value; RaisePropertyChange("Cliente"); }
        }
        public Int64 Folio
        {
            get { return _folio; }
            set { _folio = value; RaisePropertyChange("Folio"); }
        }
        /// <summary>
        /// Formats Fecha as day/month/year followed by hour:minute:second, where "/" and ":" become
        /// the current culture's separators and "hh" is the 12-hour clock. The Fecha setter raises
        /// only "Fecha", so this text is not announced under its own name.
        /// </summary>
        public String FechaRender { get { return this.Fecha.ToString("dd/MM/yyyy hh:mm:ss"); } }
        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; RaisePropertyChange("Fecha"); }
        }
        public UsuarioDTO ElaboradoPor
        {
            get { return _elaboradoPor; }
            set { _elaboradoPor = value; RaisePropertyChange("ElaboradoPor"); }
        }
        public Calibracion Calibracion
        {
            get { return _calibracion; }
            set { _calibracion = value; RaisePropertyChange("Calibracion"); }
        }
        
        /// <summary>
        /// Stored as free text; nothing in this class parses it or compares it with the Id values
        /// of the items in Detalle.
        /// </summary>
        public String IdRelacionadosDetalle
        {
            get { return _idRelacionadosDetalle; }
            set { _idRelacionadosDetalle = value; RaisePropertyChange("IdRelacionadosDetalle"); }
        }

        public TipoServicioOrdenTrabajo TipoServicio
        {
            get { return _tipoServicio; }
            set { _tipoServicio = value; RaisePropertyChange("TipoServicio"); }
        }
        public Boolean Cotizar
        {
            get { return _cotizar; }
            set { _cotizar = value; RaisePropertyChange("Cotizar"); }
        }
        /// <summary>
        /// Replacing the list raises "Detalle", while adding or removing items raises only the
        /// collection's own events. Assigning a list does not set each item's Orden, so those back
        /// references stay as they were.
        /// </summary>
        public ListaOrdenTrabajoDetalle Detalle { get { return this._detalle; } set { _detalle = value; RaisePropertyChange("Detalle"); } }

        private Int32 _id;
        private Direccion _otraDireccion;
        private Boolean _facturado;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private ClienteDTO _cliente;
        private Int64 _folio;
        private DateTime _fecha;
        private UsuarioDTO _elaboradoPor;
        private Calibracion _calibracion;
        private String _idRelacionadosDetalle;
        private TipoServicioOrdenTrabajo _tipoServicio;
        private Boolean _cotizar;
        private ListaOrdenTrabajoDetalle _detalle;
        /// <summary>
        /// EsFactura and EsCotizacion are auto-properties that raise nothing, and they are
        /// independent of Facturado and Cotizar: setting one leaves the other unchanged.
        /// </summary>
        public Boolean EsFactura { get; set; }
        public Boolean EsCotizacion { get; set; }
	}
    /// <summary>
    /// One line of an order. Every stored property raises its own name on set, while the ...Render
    /// properties derive text and are never raised themselves.
    /// </summary>
    public class OrdenTrabajoDetalle : PropertyChange
    {
       
        public Int32 Id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }
        
        public String IdRelacionadoDetalle
        {
            get { return _idRelacionadoDetalle; }
            set { _idRelacionadoDetalle = value; RaisePropertyChange("IdRelacionadoDetalle"); }
        }
        public String TrajoEquipo
        {
            get { return _trajoEquipo; }
            set { _trajoEquipo = value; RaisePropertyChange("TrajoEquipo"); }
        }
        /// <summary>
        /// IdUsuarioTerminoTablero, TerminadoEnTablero, IdDetalleTerminar and Terminado are set
        /// independently; no setter updates one of them from another.
        /// </summary>
        public Int32 IdUsuarioTerminoTablero
        {
            get { return _idUsuarioTerminoTablero; }
            set { _idUsuarioTerminoTablero = value; RaisePropertyChange("IdUsuarioTerminoTablero"); }
        }
        public Boolean TerminadoEnTablero
        {
            get { return _terminadoEnTablero; }
            set { _terminadoEnTablero = value; RaisePropertyChange("TerminadoEnTablero"); }
        }

        public Int32 IdDetalleTerminar
        {
            get { return _idDetalleTerminar; }
            set { _idDetalleTerminar = value; RaisePropertyChange("IdDetalleTerminar"); }
        }
        
        /// <summary>
        /// Depends only on FacturadoEn, not on Facturado. A null or "" FacturadoEn gives "Sin
        /// Facturar", and "A12" gives "Factura: A12", so Facturado = true with an empty FacturadoEn
        /// still shows "Sin Facturar".
        /// </summary>
        public String FacturadoEnRender
        {
            get { return String.IsNullOrEmpty(this.FacturadoEn) ? "Sin Facturar" : "Factura: " + this.FacturadoEn; }
        }
        public Boolean Terminado
        {
            get { return _terminado; }
            set { _terminado = value;RaisePropertyChange("Terminado"); }
        }
        public String FacturadoEn
        {
            get { return _facturadoEn; }
            set { _facturadoEn = value; RaisePropertyChange("FacturadoEn"); }
        }
        public Decimal Cantidad
        {
            get { return _cantidad; }
            set { _cantidad = value; RaisePropertyChange("Cantidad"); }
        }
        
        /// <summary>
        /// Shows at least two and at most six decimals with group separators: 2.5 gives "2.50",
        /// 1234.5 gives "1,234.50" and 1.23456789 rounds to "1.234568". Separators follow the
        /// current culture.
        /// </summary>
        public String CantidadRender { get { return this.Cantidad.ToString("#,##0.00####"); } }
        public Boolean Facturado
        {
            get { return _facturado; }
            set { _facturado = value; RaisePropertyChange("Facturado"); }
        }
        public decimal Importe
        {
            get { return _importe; }
            set { _importe = value;RaisePropertyChange("Importe"); }
        }

        /// <summary>
        /// Always two decimals: 1234.5 gives "1,234.50" and 0 gives "0.00".
        /// </summary>
        public String ImporteRender { get { return this.Importe.ToString("#,##0.00"); } }
        /// <summary>
        /// Date-only pattern; both dates are non-nullable, so an unset date renders as the date
        /// part of DateTime.MinValue instead of blank.
        /// </summary>
        public String FechaEntregaRender { get { return this.FechaEntrega.ToString("dd/MM/yyyy"); } }
        public String FechaSiguienteServicioRender { get { return this.FechaSiguienteServicio.ToString("dd/MM/yyyy"); } }
        public DateTime FechaEntrega
        {
            get { return _fechaEntrega; }
            set { _fechaEntrega = value; RaisePropertyChange("FechaEntrega"); }
        }
        public DateTime FechaSiguienteServicio
        {
            get { return _fechaSiguienteServicio; }
            set { _fechaSiguienteServicio = value; RaisePropertyChange("FechaSiguienteServicio"); }
        }
        /// <summary>
        /// false gives "No" and true gives "Si".
        /// </summary>
        public String CargadorRender { get { return !this.Cargador ? "No" : "Si"; } }
        public Boolean Cargador
        {
            get { return _cargador; }
            set { _cargador = value;RaisePropertyChange("Cargador"); }
        }
        public Boolean Estatus
        {
            get { return _estatus; }
            set { _estatus = value; RaisePropertyChange("Estatus"); }
        }
        public String OrdenesDeServicio
        {
            get { return _ordenesDeServicio; }
            set { _ordenesDeServicio = value;RaisePropertyChange("OrdenesDeServicio"); }
        }
        public String Equipo
        {
            get { return _equipo; }
            set { _equipo = value; RaisePropertyChange("Equipo"); }
        }
        public Tecnico Tecnico
        {
            get { return _tecnico; }
            set { _tecnico = value;RaisePropertyChange("Tecnico"); }
        }
        public String Marca
        {
            get { return _marca; }
            set { _marca = value;RaisePropertyChange("Marca"); }
        }
        public String Modelo
        {
            get { return _modelo; }
            set { _modelo = value;RaisePropertyChange("Modelo"); }
        }
        public String NumeroSerie
        {
            get { return _numeroSerie; }
            set { _numeroSerie = value; RaisePropertyChange("NumeroSerie"); }
        }
        public String Capacidad
        {
            get { return _capacidad; }
            set { _capacidad = value; RaisePropertyChange("Capacidad"); }
        }
        public String Observaciones
        {
            get { return _observaciones; }
            set { _observaciones = value; RaisePropertyChange("Observaciones"); }
        }
        public String Problema
        {
            get { return _problema; }
            set { _problema = value; RaisePropertyChange("Problema"); }
        }
        /// <summary>
        /// Back reference to the owning order; nothing here keeps it consistent with that order's
        /// Detalle list.
        /// </summary>
        public OrdenDeTrabajo Orden
        {
            get { return _Orden; }
            set { _Orden = value; RaisePropertyChange("Orden"); }
        }
        
        private Int32 _id;
        private String _idRelacionadoDetalle;
        private String _trajoEquipo;
        private Int32 _idUsuarioTerminoTablero;
        private Boolean _terminadoEnTablero;
        private Int32 _idDetalleTerminar;
        private Boolean _terminado;
        private String _facturadoEn;
        private Decimal _cantidad;
        private Boolean _facturado;
        private Decimal _importe;
        private DateTime _fechaEntrega;
        private DateTime _fechaSiguienteServicio;
        private Boolean _cargador;
        private Boolean _estatus;
        private String _ordenesDeServicio;
        private String _equipo;
        private Tecnico _tecnico;
        private String _marca;
        private String _modelo;
        private String _numeroSerie;
        private String _capacidad;
        private String _observaciones;
        private String _problema;
        private OrdenDeTrabajo _Orden;	
    }
    /// <summary>
    /// Plain record with no base class: its setters only store values, so changes after display
    /// raise no notification. Clave is numeric while ClaveArticulo is text.
    /// </summary>
    public class TipoServicioOrdenTrabajo
    {
        private Int32 _id;
        private Int32 _clave;
        private String _nombre;
        private String _claveArticulo;


        public Int32 Id
        {
            get { return _id; }
            set { _id = value; }
        }
        public Int32 Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }
        public String Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }
        public String ClaveArticulo
        {
            get { return _claveArticulo; }
            set { _claveArticulo = value; }
        }
    }
    /// <summary>
    /// Same shape as TipoServicioOrdenTrabajo minus ClaveArticulo, and likewise raises no
    /// notifications.
    /// </summary>
    public class Calibracion
    {
        private Int32 _id;
        private Int32 _clave;
        private String _nombre;

        public Int32 Id
        {
            get { return _id; }
            set { _id = value; }
        }
        public Int32 Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }
        public String Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }
    }
    /// <summary>
    /// Flat, notification-free row that holds names as strings (CalibracionNombre, TecnicoNombre,
    /// ElaboradoPorNombre) where OrdenDeTrabajo holds objects. Only Cliente stays an object, and it
    /// is of type Cliente rather than ClienteDTO.
    /// </summary>
    public class OrdeDeTrabajoImprimir
    {
        public DateTime FechaImpresion { get; set; }

        public String EmpresaClave { get; set; }
        public String EmpresaNombre { get; set; }
        public String SucursalClave { get; set; }
        public String SucursalNombre { get; set; }
        public String NombreReporte { get; set; }
        public Int32 IdOtraDireccion { get; set; }
        public Int32 IdDetalle { get; set; }
        /// <summary>
        /// Constant labels with no setter, identical for every row.
        /// </summary>
        public String Terminar { get { return "Terminar"; } }
        public String NuevaOrden{ get { return "Generar Orden"; } }
        private Int64 _folio;
        private DateTime _fecha;
        private Cliente _cliente;
        private String _calibracionNombre;
        private String _tipoServicioNombre;
        private Boolean _cargador;
        private Boolean _cotizar;
        private String _elaboradoPorNombre;
        private String _equipo;
        private String _marca;
        private String _modelo;
        private String _serie;
        private String _capacidad;
        private String _tecnicoNombre;
        private String _observaciones;
        private String _problema;
        public Int32 Dias { get; set; }
        private String _ordenServicio;
        /// <summary>
        /// Two date pairs coexist: the nullable FechaEntrega and FechaSiguienteServicio
        /// auto-properties, and the non-nullable Entrega and ProximoServicio backed by _entrega and
        /// _proximoServicio. They are separate storage, so setting one pair leaves the other
        /// untouched.
        /// </summary>
        public DateTime? FechaEntrega { get; set; }
        public DateTime? FechaSiguienteServicio { get; set; }
        
        private DateTime _entrega;
        private DateTime _proximoServicio;
        /// <summary>
        /// Reads the nullable FechaSiguienteServicio through .Value, so it needs a value: when it
        /// is null, reading this property throws InvalidOperationException. It does not fall back
        /// to ProximoServicio.
        /// </summary>
        public String FechaSiguienteServicioRender { get { return this.FechaSiguienteServicio.Value.ToString("dd/MM/yyyy"); } }
        
        #region Propiedades
        public Int64  Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }
        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }
        public Cliente Cliente
        {
            get { return _cliente; }
            set { _cliente = value; }
        }
        public String CalibracionNombre
        {
            get { return _calibracionNombre; }
            set { _calibracionNombre = value; }
        }
        public String TipoServicioNombre
        {
            get { return _tipoServicioNombre; }
            set { _tipoServicioNombre = value; }
        }
        public Boolean Cargador
        {
            get { return _cargador; }
            set { _cargador = value; }
        }
        public Boolean Cotizar
        {
            get { return _cotizar; }
            set { _cotizar = value; }
        }
        public String ElaboradoPorNombre
        {
            get { return _elaboradoPorNombre; }
            set { _elaboradoPorNombre = value; }
        }
        public String Equipo
        {
            get { return _equipo; }
            set { _equipo = value; }
        }
        public String Marca
        {
            get { return _marca; }
            set { _marca = value; }
        }
        public String Modelo
        {
            get { return _modelo; }
            set { _modelo = value; }
        }
        public String Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }
        public String Capacidad
        {
            get { return _capacidad; }
            set { _capacidad = value; }
        }
        public String TecnicoNombre
        {
            get { return _tecnicoNombre; }
            set { _tecnicoNombre = value; }
        }
        public String Observaciones
        {
            get { return _observaciones; }
            set { _observaciones = value; }
        }
        public String Problema
        {
            get { return _problema; }
            set { _problema = value; }
        }
        public String OrdenServicio
        {
            get { return _ordenServicio; }
            set { _ordenServicio = value;}
        }

        public DateTime Entrega
        {
            get { return _entrega; }
            set { _entrega = value; }
        }
        public DateTime ProximoServicio
        {
            get { return _proximoServicio; }
            set { _proximoServicio = value; }
        }
        #endregion
    }

    /// <summary>
    /// Empty ObservableCollection subclasses like this one add nothing to the base parameterless
    /// constructor; they only give each element type a named list.
    /// </summary>
    public class ListaOrdeDeTrabajoImprimir : ObservableCollection<OrdeDeTrabajoImprimir>
    {
        public ListaOrdeDeTrabajoImprimir()
        {
        }
    }
    /// <summary>
    /// Type of OrdenDeTrabajo.Detalle.
    /// </summary>
    public class ListaOrdenTrabajoDetalle : ObservableCollection<OrdenTrabajoDetalle>
    {
        public ListaOrdenTrabajoDetalle()
        {
        }
    }
    public class ListaOrdenDeTrabajo : ObservableCollection<OrdenDeTrabajo>
    {
        public ListaOrdenDeTrabajo()
        {
        }
    }
    public class ListaTipoServicioOrdenTrabajo : ObservableCollection<TipoServicioOrdenTrabajo>
    {
        public ListaTipoServicioOrdenTrabajo()
        {
        }
    }
    public class ListaCalibracion : ObservableCollection<Calibracion>
    {
        public ListaCalibracion()
        {
        }
    }
}
