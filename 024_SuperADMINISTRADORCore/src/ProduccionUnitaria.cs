/*
 * Models one unit-production run as a data-contract object, and also exposes a set of read-only
 * text properties for reports. The run records the produced article, quantities and costs,
 * vehicles and operators, the finished-product location and status, who prepared, finished or
 * cancelled it, and the dates of those events. It holds child lists of component articles, direct
 * and indirect costs, and in-process inventory lots. The report getters read the stored fields and
 * build display strings, returning an empty string when the referenced object is null. Several
 * fields stay outside the data contract: the parent links, Componente1 to Componente10, Bomba,
 * Sapo and the accumulated-total strings. These exist only in memory, not in serialized copies.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using VelleLio.Infraestructure;
using VelleLio.CFD;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Only properties tagged DataMember are serialized. The untagged ones, including every
    /// computed report getter, are dropped by DataContractSerializer and come back null or zero
    /// after a round trip.
    /// </summary>
    [DataContract]
    public class ProduccionUnitaria
    {
        /// <summary>
        /// This field is declared as a concrete List, while the other child collections are IList.
        /// None of them is created by the constructor, so each stays null until assigned.
        /// </summary>
        private List<ArticulosExistenciaParaProduccion> _listaArticulosSinExistencia;
        private long _id;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        /// <summary>
        /// Fecha and Hora are stored as two separate DateTime values, and nothing in this class
        /// combines them.
        /// </summary>
        private DateTime _fecha;
        private DateTime _hora;
        private int _folio;
        private ArticuloDTO _articuloServicio;
        private string _nombreArticulo;
        /// <summary>
        /// These two timestamps are stored as plain strings. No parsing or formatting happens here,
        /// so their format is whatever the caller writes.
        /// </summary>
        private string _fechaHoraCalculado;
        private string _fechaHoraAplicado;
        private string _serieComprobanteGenera;
        private int _folioComprobanteGenera;
        private string _serieOrdendeProduccion;
        private int _folioOrdendeProduccion;
        private string _trazabilidad;
        private Vehiculo _camionVehiculo;
        private Vehiculo _camionVehiculoAlterno;
        private Chofer _operador;
        private Chofer _operador1;
        private CuentaInventario _cuentaInventarioProductoTerminado;
        private TipoProductoTerminado _tipoProductoTerminado;
        private ArticuloDTO _articuloPertenece;
        /// <summary>
        /// This is a reference to another ProduccionUnitaria, and it has no DataMember tag. As a
        /// result, a serialized copy never carries this link.
        /// </summary>
        private ProduccionUnitaria _produccionPertenece;
        private IList<LotesdeInventarioProduccionEnProceso> _listaLotesdeInventarioProduccionEnProceso;
        private IList<ProduccionUnitariaArticulosComponentes> _componentesDetalle;
        private IList<ProduccionUnitariaCostoDirectoIndirecto> _CostoDirectoIndirectoDetalle;
        private UbicacionProductoTerminado _ubicacionProductoTerminado;
        private EstatusProduccion _estatusProduccion;
        /// <summary>
        /// Terminada and the nullable completion and cancellation dates are set independently. The
        /// report flags EstaAplicada and EstaCancelada read only the dates, never this boolean.
        /// </summary>
        private Boolean _terminada;
        private DateTime? _fechaTerminada;
        private DateTime? _horaTerminada;
        private ConceptoEntradaSalida _conceptoEntradasPT;
        private ConceptoEntradaSalida _conceptoSalidasMP;
        private DateTime? _fechaCancelada;
        private DateTime? _horaCancelada;
        private string _observaciones;
        /// <summary>
        /// None of the cost figures is derived here. Changing Cantidad or CostoUnitario leaves
        /// ImporteCostoBase, ImporteCostoTotal and CostoUnitarioTotal as they were, so the caller
        /// must keep them consistent.
        /// </summary>
        private decimal _cantidad;
        private decimal _costoUnitario;
        private decimal _importeCostoBase;
        private decimal _importeCostoDirectoIndirecto;
        private decimal _importeCostoTotal;
        private decimal _costoUnitarioTotal;
        private UsuarioDTO _usuarioModifica;
        private UsuarioDTO _usuarioElabora;
        private UsuarioDTO _usuarioTermina;
        private UsuarioDTO _usuarioCancela;
        private string _razonesNoTerminada;
        private decimal _cantidadOtraUnidad;
        private string _razonesCancelacion;
        private int _idCliente;
        private int _claveCliente;
        private string _nombreCliente;
        /// <summary>
        /// These ten decimals and the two strings after them have no DataMember on their
        /// properties. They are lost when the object is serialized.
        /// </summary>
        private decimal _componente1;
        private decimal _componente2;
        private decimal _componente3;
        private decimal _componente4;
        private decimal _componente5;
        private decimal _componente6;
        private decimal _componente7;
        private decimal _componente8;
        private decimal _componente9;
        private decimal _componente10;
        private string _bomba;
        private string _sapo;

        //totales por formatos 
        private string _totalesAcumulados;
        /// <summary>
        /// Like TotalesAcumulados, these six strings are outside the data contract. They keep only
        /// what a caller puts in them in memory.
        /// </summary>
        private string _totalesAcumuladosUbicacion1;
        private string _totalesAcumuladosUbicacion2;
        private string _totalesAcumuladosUbicacion3;
        private string _totalesAcumuladosUbicacion4;
        private string _totalesAcumuladosUbicacion5;
        private string _totalesAcumuladosUbicacion6;
        /// <summary>
        /// The constructor does nothing. Collections, referenced objects and nullable dates start
        /// as null, so the report getters below must handle nulls.
        /// </summary>
        public ProduccionUnitaria()
        {
        }
        [DataMember]
        public List<ArticulosExistenciaParaProduccion> ListaArticulosSinExistencia
        {
            get { return _listaArticulosSinExistencia; }
            set { _listaArticulosSinExistencia = value; }
        }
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
        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }
        [DataMember]
        public DateTime Hora
        {
            get { return _hora; }
            set { _hora = value; }
        }
        [DataMember]
        public int Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }
        [DataMember]
        public ArticuloDTO ArticuloServicio
        {
            get { return _articuloServicio; }
            set { _articuloServicio = value; }
        }
        [DataMember]
        public string NombreArticulo
        {
            get { return _nombreArticulo; }
            set { _nombreArticulo = value; }
        }
        [DataMember]
        public string FechaHoraCalculado
        {
            get { return _fechaHoraCalculado; }
            set { _fechaHoraCalculado = value; }
        }
        [DataMember]
        public string FechaHoraAplicado
        {
            get { return _fechaHoraAplicado; }
            set { _fechaHoraAplicado = value; }
        }
        [DataMember]
        public string SerieComprobanteGenera
        {
            get { return _serieComprobanteGenera; }
            set { _serieComprobanteGenera = value; }
        }
        [DataMember]
        public int FolioComprobanteGenera
        {
            get { return _folioComprobanteGenera; }
            set { _folioComprobanteGenera = value; }
        }
        [DataMember]
        public string SerieOrdendeProduccion
        {
            get { return _serieOrdendeProduccion; }
            set { _serieOrdendeProduccion = value; }
        }
        [DataMember]
        public int FolioOrdendeProduccion
        {
            get { return _folioOrdendeProduccion; }
            set { _folioOrdendeProduccion = value; }
        }
        [DataMember]
        public string Trazabilidad
        {
            get { return _trazabilidad; }
            set { _trazabilidad = value; }
        }
        [DataMember]
        public Vehiculo CamionVehiculo
        {
            get { return _camionVehiculo; }
            set { _camionVehiculo = value; }
        }
        [DataMember]
        public Vehiculo CamionVehiculoAlterno
        {
            get { return _camionVehiculoAlterno; }
            set { _camionVehiculoAlterno = value; }
        }
        [DataMember]
        public Chofer Operador
        {
            get { return _operador; }
            set { _operador = value; }
        }
        [DataMember]
        public Chofer Operador1
        {
            get { return _operador1; }
            set { _operador1 = value; }
        }
        [DataMember]
        public CuentaInventario CuentaInventarioProductoTerminado
        {
            get { return _cuentaInventarioProductoTerminado; }
            set { _cuentaInventarioProductoTerminado = value; }
        }
        [DataMember]
        public TipoProductoTerminado TipoProductoTerminado
        {
            get { return _tipoProductoTerminado; }
            set { _tipoProductoTerminado = value; }
        }
        /// <summary>
        /// Without DataMember, ArticuloPertenece and ProduccionPertenece are not serialized. A
        /// deserialized run therefore has both set to null.
        /// </summary>
        public ArticuloDTO ArticuloPertenece
        {
            get { return _articuloPertenece; }
            set { _articuloPertenece = value; }
        }
        public ProduccionUnitaria ProduccionPertenece
        {
            get { return _produccionPertenece; }
            set { _produccionPertenece = value; }
        }
        [DataMember]
        public IList<LotesdeInventarioProduccionEnProceso> ListaLotesdeInventarioProduccionEnProceso
        {
            get { return _listaLotesdeInventarioProduccionEnProceso; }
            set { _listaLotesdeInventarioProduccionEnProceso = value; }
        }
        /// <summary>
        /// Each item is a ProduccionUnitariaArticulosComponentes. Those items have their own
        /// ProduccionPertenece link, which is also kept out of their data contract.
        /// </summary>
        [DataMember]
        public IList<ProduccionUnitariaArticulosComponentes> ComponentesDetalle
        {
            get { return _componentesDetalle; }
            set { _componentesDetalle = value; }
        }
        [DataMember]
        public IList<ProduccionUnitariaCostoDirectoIndirecto> CostoDirectoIndirectoDetalle
        {
            get { return _CostoDirectoIndirectoDetalle; }
            set { _CostoDirectoIndirectoDetalle = value; }
        }
        [DataMember]
        public UbicacionProductoTerminado UbicacionProductoTerminado
        {
            get { return _ubicacionProductoTerminado; }
            set { _ubicacionProductoTerminado = value; }
        }
        [DataMember]
        public EstatusProduccion EstatusProduccion
        {
            get { return _estatusProduccion; }
            set { _estatusProduccion = value; }
        }
        [DataMember]
        public Boolean Terminada
        {
            get { return _terminada; }
            set { _terminada = value; }
        }
        /// <summary>
        /// A null FechaTerminada makes EstaAplicada return "No", whatever the Terminada flag holds.
        /// </summary>
        [DataMember]
        public DateTime? FechaTerminada
        {
            get { return _fechaTerminada; }
            set { _fechaTerminada = value; }
        }
        [DataMember]
        public DateTime? HoraTerminada
        {
            get { return _horaTerminada; }
            set { _horaTerminada = value; }
        }
        [DataMember]
        public ConceptoEntradaSalida ConceptoEntradasPT
        {
            get { return _conceptoEntradasPT; }
            set { _conceptoEntradasPT = value; }
        }
        [DataMember]
        public ConceptoEntradaSalida ConceptoSalidasMP
        {
            get { return _conceptoSalidasMP; }
            set { _conceptoSalidasMP = value; }
        }
        [DataMember]
        public DateTime? FechaCancelada
        {
            get { return _fechaCancelada; }
            set { _fechaCancelada = value; }
        }
        [DataMember]
        public DateTime? HoraCancelada
        {
            get { return _horaCancelada; }
            set { _horaCancelada = value; }
        }
        [DataMember]
        public string Observaciones
        {
            get { return _observaciones; }
            set { _observaciones = value; }
        }
        [DataMember]
        public decimal Cantidad
        {
            get { return _cantidad; }
            set { _cantidad = value; }
        }
        [DataMember]
        public decimal CostoUnitario
        {
            get { return _costoUnitario; }
            set { _costoUnitario = value; }
        }
        [DataMember]
        public decimal ImporteCostoBase
        {
            get { return _importeCostoBase; }
            set { _importeCostoBase = value; }
        }
        [DataMember]
        public decimal ImporteCostoDirectoIndirecto
        {
            get { return _importeCostoDirectoIndirecto; }
            set { _importeCostoDirectoIndirecto = value; }
        }
        [DataMember]
        public decimal ImporteCostoTotal
        {
            get { return _importeCostoTotal; }
            set { _importeCostoTotal = value; }
        }
        [DataMember]
        public decimal CostoUnitarioTotal
        {
            get { return _costoUnitarioTotal; }
            set { _costoUnitarioTotal = value; }
        }
        [DataMember]
        public UsuarioDTO UsuarioModifica
        {
            get { return _usuarioModifica; }
            set { _usuarioModifica = value; }
        }
        [DataMember]
        public UsuarioDTO UsuarioElabora
        {
            get { return _usuarioElabora; }
            set { _usuarioElabora = value; }
        }
        [DataMember]
        public UsuarioDTO UsuarioTermina
        {
            get { return _usuarioTermina; }
            set { _usuarioTermina = value; }
        }
        [DataMember]
        public UsuarioDTO UsuarioCancela
        {
            get { return _usuarioCancela; }
            set { _usuarioCancela = value; }
        }
        [DataMember]
        public string RazonesNoTerminada
        {
            get { return _razonesNoTerminada; }
            set { _razonesNoTerminada = value; }
        }
        [DataMember]
        public decimal CantidadOtraUnidad
        {
            get { return _cantidadOtraUnidad; }
            set { _cantidadOtraUnidad = value; }
        }
        [DataMember]
        public string RazonesCancelacion
        {
            get { return _razonesCancelacion; }
            set { _razonesCancelacion = value; }
        }
        [DataMember]
        public int IdCliente
        {
            get { return _idCliente; }
            set { _idCliente = value; }
        }
        [DataMember]
        public int ClaveCliente
        {
            get { return _claveCliente; }
            set { _claveCliente = value; }
        }
        [DataMember]
        public string NombreCliente
        {
            get { return _nombreCliente; }
            set { _nombreCliente = value; }
        }

        //campos para los reportes
        public string ClaveOperador
        {
            // The getter returns Operador.Clave as text, or an empty string when no operator is
            // assigned. It is never null, so report code can print it without a check.
            get
            {
                string cve = string.Empty;
                if (this.Operador != null)
                    cve = this.Operador.Clave.ToString();
                return cve;
            }
        }
        public string ClaveOperador1
        {
            // This getter follows the same rule for the second operator: empty when Operador1 is
            // null.
            get
            {
                string cve = string.Empty;
                if (Operador1 != null)
                    cve = Operador1.Clave.ToString();
                return cve;
            }
        }
        public string ClaveEmpresa
        {
            // It returns an empty string when Empresa is null; otherwise it returns the company
            // Clave without padding.
            get
            {
                string cve = string.Empty;
                if (this.Empresa != null)
                    cve = this.Empresa.Clave.ToString();
                return cve;
            }
        }
        public string ClaveSucursal
        {
            // It returns an empty string when Sucursal is null; otherwise it returns the branch
            // Clave without padding.
            get
            {
                string cve = string.Empty;
                if (this.Sucursal != null)
                    cve = this.Sucursal.Clave.ToString();
                return cve;
            }
        }
        public string TipoProuctoReporte
        {
            // The getter left-pads the Clave to two digits and appends the name. For example,
            // Clave 3 with name "Tubo" gives "03 Tubo". PadLeft never truncates, so Clave 123
            // stays "123". A null type gives an empty string.
            get {
                string tpt = string.Empty;
                if (_tipoProductoTerminado != null)
                {
                    tpt = _tipoProductoTerminado.Clave.ToString().PadLeft(2,'0') + " " + _tipoProductoTerminado.Nombre;
                }
                return tpt;
            }
        }
        public string VehiculoReporte
        {
            // Only the main vehicle is formatted; CamionVehiculoAlterno is never used here. The
            // format is the Clave padded to two digits, a space, then the name. For example, 7
            // gives "07 ...".
            get {
                string vehiculo = string.Empty;
                if (_camionVehiculo != null)
                {
                    vehiculo = _camionVehiculo.Clave.ToString().PadLeft(2, '0') + " " + _camionVehiculo.Nombre;
                }
                return vehiculo;
            }

        }
        public string UbicacionReporte
        {
            // It uses the same two-digit padding as the other report fields: Clave 4 with name
            // "Patio" gives "04 Patio". It is empty when no location is set.
            get
            {
                string ubicacion = string.Empty;
                if (_ubicacionProductoTerminado != null)
                {
                    ubicacion = _ubicacionProductoTerminado.Clave.ToString().PadLeft(2, '0') + " " + _ubicacionProductoTerminado.Nombre;
                }
                return ubicacion;
            }

        }
        public string EstatusReporte
        {
            // The status Clave is padded to two digits before the name. For example, Clave 1 gives
            // "01 " followed by the status name. A null status gives an empty string.
            get {
                string estatus = string.Empty;
                if (_estatusProduccion != null)
                {
                    estatus = _estatusProduccion.Clave.ToString().PadLeft(2, '0') + " " + _estatusProduccion.Nombre;
                }
                return estatus;
            }
        }
        public string ResponsableReporte
        {
            // This getter uses three-digit padding, unlike the others. A preparing user with Clave
            // 5 and name "Ana" gives "005 Ana". Only UsuarioElabora is used; the terminating,
            // cancelling and modifying users are ignored.
            get {
                string produccionelaboro = string.Empty;
                if (_usuarioElabora != null)
                {
                    produccionelaboro = _usuarioElabora.Clave.ToString().PadLeft(3, '0') + " " + _usuarioElabora.Nombre;
                }
                return produccionelaboro;
            }

        }
        public string ClaveArticuloReporte
        {
            // The article Clave is used directly with no ToString or padding, so it is already a
            // string. If the article exists but its Clave is null, this returns null rather than
            // empty.
            get {
                string clavearticulo = string.Empty;
                if (_articuloServicio != null)
                {
                    clavearticulo = _articuloServicio.Clave;
                }
                return clavearticulo;
            }

        }

        /// <summary>
        /// Componente1 to Componente10 are plain numeric slots that nothing in this class fills or
        /// reads. Whatever a caller stores in them is not serialized.
        /// </summary>
        public decimal Componente1
        {
            get { return _componente1; }
            set { _componente1 = value; }
        }
        public decimal Componente2
        {
            get { return _componente2; }
            set { _componente2 = value; }
        }
        public decimal Componente3
        {
            get { return _componente3; }
            set { _componente3 = value; }
        }
        public decimal Componente4
        {
            get { return _componente4; }
            set { _componente4 = value; }
        }
        public decimal Componente5
        {
            get { return _componente5; }
            set { _componente5 = value; }
        }
        public decimal Componente6
        {
            get { return _componente6; }
            set { _componente6 = value; }
        }
        public decimal Componente7
        {
            get { return _componente7; }
            set { _componente7 = value; }
        }
        public decimal Componente8
        {
            get { return _componente8; }
            set { _componente8 = value; }
        }
        public decimal Componente9
        {
            get { return _componente9; }
            set { _componente9 = value; }
        }
        public decimal Componente10
        {
            get { return _componente10; }
            set { _componente10 = value; }
        }
        /// <summary>
        /// Bomba and Sapo are free strings outside the data contract, with no checks.
        /// </summary>
        public string Bomba
        {
            get { return _bomba; }
            set { _bomba = value; }
        }
        public string Sapo
        {
            get { return _sapo; }
            set { _sapo = value; }
        }
        public string UbicacionProductoTerminadoClave
        {
            // This returns the location Clave without padding: Clave 4 gives "4", while
            // UbicacionReporte gives "04 ...". It is empty when no location is set.
            get
            {
                String ubicacioPTclave = "";
                if (this.UbicacionProductoTerminado != null)
                    ubicacioPTclave = _ubicacionProductoTerminado.Clave.ToString();

                return ubicacioPTclave;
            }
        }
        public string EstaAplicada
        {
            // The getter returns "Si" when FechaTerminada has a value and "No" when it is null.
            // HoraTerminada and Terminada do not affect the result.
            get
            {
                string estaaplicada = "";
                if (_fechaTerminada != null)
                {
                    estaaplicada = "Si";
                }
                else
                {
                    estaaplicada = "No";
                }
                return estaaplicada;
            }
        }
        public string EstaCancelada
        {
            // The getter returns "Si" when FechaCancelada has a value and "No" when it is null. A
            // run can therefore show "Si" for both this flag and EstaAplicada if both dates are
            // set.
            get
            {
                string estacancelada = "";
                if (_fechaCancelada != null)
                {
                    estacancelada = "Si";
                }
                else
                {
                    estacancelada = "No";
                }
                return estacancelada;
            }
        }

        //totales para formatos
        public string TotalesAcumulados
        {
            get { return _totalesAcumulados; }
            set { _totalesAcumulados = value; }
        }
        public string TotalesAcumuladosUbicacion1
        {
            get { return _totalesAcumuladosUbicacion1; }
            set { _totalesAcumuladosUbicacion1 = value; }
        }
        public string TotalesAcumuladosUbicacion2
        {
            get { return _totalesAcumuladosUbicacion2; }
            set { _totalesAcumuladosUbicacion2 = value; }
        }
        public string TotalesAcumuladosUbicacion3
        {
            get { return _totalesAcumuladosUbicacion3; }
            set { _totalesAcumuladosUbicacion3 = value; }
        }
        public string TotalesAcumuladosUbicacion4
        {
            get { return _totalesAcumuladosUbicacion4; }
            set { _totalesAcumuladosUbicacion4 = value; }
        }
        public string TotalesAcumuladosUbicacion5
        {
            get { return _totalesAcumuladosUbicacion5; }
            set { _totalesAcumuladosUbicacion5 = value; }
        }
        public string TotalesAcumuladosUbicacion6
        {
            get { return _totalesAcumuladosUbicacion6; }
            set { _totalesAcumuladosUbicacion6= value; }
        }
    }
}
