/*
 * Carries one ProduccionUnitaria record for the UI. It holds the owning EmpresaDTO and
 * SucursalDTO, the date and time, the article and Cantidad, the cost amounts, the Vehiculo and
 * Chofer references, the users involved, and the finish or cancel state. Most setters store the
 * value and then call RaisePropertyChange with the property name. The three List/IList properties
 * are the exception: their setters store the value without that call. The class derives nothing
 * between stored values: costs, totals and dates stay exactly as assigned. Only the Render
 * properties produce text from them, on each read.
 */
using System;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ProduccionUnitaria:PropertyChange
    {

        /// <summary>
        /// This setter does not call RaisePropertyChange, so assigning a new list raises no
        /// property change. The list starts null.
        /// </summary>
        private List<ArticulosExistenciaParaProduccion> _listaArticulosSinExistencia;
        public List<ArticulosExistenciaParaProduccion> ListaArticulosSinExistencia
        {
            get { return _listaArticulosSinExistencia; }
            set { _listaArticulosSinExistencia = value; }
        }

        private int _id;

        /// <summary>
        /// The constructor is empty. Unlike CSDContabilidad, it creates no nested object, so code
        /// that reads Empresa, Sucursal, ArticuloServicio or any other reference must expect null
        /// on a new instance.
        /// </summary>
        public ProduccionUnitaria()
        {
        }
        public int Id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }
        private EmpresaDTO _empresa;
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; RaisePropertyChange("Empresa"); }
        }
        private SucursalDTO _sucursal;
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; RaisePropertyChange("Sucursal"); }
        }
        /// <summary>
        /// Fecha and Hora are two separate DateTime values. Nothing here combines them, and
        /// FechaProduccionRender reads only Fecha.
        /// </summary>
        private DateTime _fecha;
        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; RaisePropertyChange("Fecha"); }
        }
        private DateTime _hora;
        public DateTime Hora
        {
            get { return _hora; }
            set { _hora = value; RaisePropertyChange("Hora"); }
        }
        private int _folio;
        public int Folio
        {
            get { return _folio; }
            set { _folio = value; RaisePropertyChange("Folio"); }
        }

        /// <summary>
        /// ArticuloServicio and NombreArticulo are stored independently; setting one does not
        /// update the other.
        /// </summary>
        private ArticuloDTO _articuloServicio;
        public ArticuloDTO ArticuloServicio
        {
            get { return _articuloServicio; }
            set { _articuloServicio = value; RaisePropertyChange("ArticuloServicio"); }
        }
        private string _nombreArticulo;
        public string NombreArticulo
        {
            get { return _nombreArticulo; }
            set { _nombreArticulo = value; RaisePropertyChange("NombreArticulo"); }
        }
        /// <summary>
        /// FechaHoraCalculado and FechaHoraAplicado are kept as ready-made strings rather than
        /// DateTime, so this class does no formatting or parsing of them.
        /// </summary>
        private string _fechaHoraCalculado;
        public string FechaHoraCalculado
        {
            get { return _fechaHoraCalculado; }
            set { _fechaHoraCalculado = value; RaisePropertyChange("FechaHoraCalculado"); }
        }
        private string _fechaHoraAplicado;
        public string FechaHoraAplicado
        {
            get { return _fechaHoraAplicado; }
            set { _fechaHoraAplicado = value; RaisePropertyChange("FechaHoraAplicado"); }
        }

        /// <summary>
        /// Each Serie/Folio pair is stored as a string plus an int, one pair for the generated
        /// comprobante and one for the order. The folios are 0 until assigned.
        /// </summary>
        private string _serieComprobanteGenera;
        public string SerieComprobanteGenera
        {
            get { return _serieComprobanteGenera; }
            set { _serieComprobanteGenera = value; RaisePropertyChange("SerieComprobanteGenera"); }
        }
        private int _folioComprobanteGenera;
        public int FolioComprobanteGenera
        {
            get { return _folioComprobanteGenera; }
            set { _folioComprobanteGenera = value; RaisePropertyChange("FolioComprobanteGenera"); }
        }

        private string _serieOrdendeProduccion;
        public string SerieOrdendeProduccion
        {
            get { return _serieOrdendeProduccion; }
            set { _serieOrdendeProduccion = value; RaisePropertyChange("SerieOrdendeProduccion"); }
        }
        private int _folioOrdendeProduccion;
        public int FolioOrdendeProduccion
        {
            get { return _folioOrdendeProduccion; }
            set { _folioOrdendeProduccion = value; RaisePropertyChange("FolioOrdendeProduccion"); }
        }
        
         
        private string _trazabilidad;
        public string Trazabilidad
        {
            get { return _trazabilidad; }
            set { _trazabilidad = value; RaisePropertyChange("Trazabilidad"); }
        }

        /// <summary>
        /// The two Vehiculo and two Chofer references are kept independently. The class sets no
        /// rule on whether the alternate or second one is filled, or whether it equals the first.
        /// </summary>
        private Vehiculo _camionVehiculo;
        public Vehiculo CamionVehiculo
        {
            get { return _camionVehiculo; }
            set { _camionVehiculo = value; RaisePropertyChange("CamionVehiculo"); }
        }
        private Vehiculo _camionVehiculoAlterno;
        public Vehiculo CamionVehiculoAlterno
        {
            get { return _camionVehiculoAlterno; }
            set { _camionVehiculoAlterno = value; RaisePropertyChange("CamionVehiculoAlterno"); }
        }
        
        private Chofer _operador;
        public Chofer Operador
        {
            get { return _operador; }
            set { _operador = value; RaisePropertyChange("Operador"); }
        }
        private Chofer _operador1;
        public Chofer Operador1
        {
            get { return _operador1; }
            set { _operador1 = value; RaisePropertyChange("Operador1"); }
        }

        


        private CuentaInventario _cuentaInventarioProductoTerminado;
        public CuentaInventario CuentaInventarioProductoTerminado
        {
            get { return _cuentaInventarioProductoTerminado; }
            set { _cuentaInventarioProductoTerminado = value; RaisePropertyChange("CuentaInventarioProductoTerminado"); }
        }

        private TipoProductoTerminado _tipoProductoTerminado;
        public TipoProductoTerminado TipoProductoTerminado
        {
            get { return _tipoProductoTerminado; }
            set { _tipoProductoTerminado = value; RaisePropertyChange("TipoProductoTerminado"); }
        }

        private ArticuloDTO _articuloPertenece;
        public ArticuloDTO ArticuloPertenece
        {
            get { return _articuloPertenece; }
            set { _articuloPertenece = value; RaisePropertyChange("ArticuloPertenece"); }
        }
        /// <summary>
        /// Points to another ProduccionUnitaria of the same type, so one record can be linked to a
        /// parent record. Nothing in this class follows that link.
        /// </summary>
        private ProduccionUnitaria _produccionPertenece;
        public ProduccionUnitaria ProduccionPertenece
        {
            get { return _produccionPertenece; }
            set { _produccionPertenece = value; RaisePropertyChange("ProduccionPertenece"); }
        }



        /// <summary>
        /// Replacing this list calls RaisePropertyChange, unlike the two IList detail properties
        /// below.
        /// </summary>
        private ListaLotesdeInventarioProduccionEnProceso _listaLotesdeInventarioProduccionEnProceso;
        public ListaLotesdeInventarioProduccionEnProceso ListaLotesdeInventarioProduccionEnProceso
        {
            get { return _listaLotesdeInventarioProduccionEnProceso; }
            set { _listaLotesdeInventarioProduccionEnProceso = value; RaisePropertyChange("ListaLotesdeInventarioProduccionEnProceso"); }
        }

        /// <summary>
        /// ComponentesDetalle and CostoDirectoIndirectoDetalle are exposed as IList and assigned
        /// without RaisePropertyChange. Both start null because the constructor does not create
        /// them.
        /// </summary>
        private IList<ProduccionUnitariaArticulosComponentes> _componentesDetalle;
        public IList<ProduccionUnitariaArticulosComponentes> ComponentesDetalle
        {
            get { return _componentesDetalle; }
            set { _componentesDetalle = value; }
        }


        private IList<ProduccionUnitariaCostoDirectoIndirecto> _CostoDirectoIndirectoDetalle;
        public IList<ProduccionUnitariaCostoDirectoIndirecto> CostoDirectoIndirectoDetalle
        {
            get { return _CostoDirectoIndirectoDetalle; }
            set { _CostoDirectoIndirectoDetalle = value; }
        }

        

        private UbicacionProductoTerminado _ubicacionProductoTerminado;
        public UbicacionProductoTerminado UbicacionProductoTerminado
        {
            get { return _ubicacionProductoTerminado; }
            set { _ubicacionProductoTerminado = value; RaisePropertyChange("UbicacionProductoTerminado"); }
        }

        
        private EstatusProduccion _estatusProduccion;
        public EstatusProduccion EstatusProduccion
        {
            get { return _estatusProduccion; }
            set { _estatusProduccion = value; RaisePropertyChange("EstatusProduccion"); }
        }
        /// <summary>
        /// Terminada is a plain flag kept apart from EstatusProduccion, FechaTerminada,
        /// HoraTerminada and UsuarioTermina. Setting it fills none of those, so callers set each
        /// one.
        /// </summary>
        private bool _terminada;
        public bool Terminada
        {
            get { return _terminada; }
            set { _terminada = value; RaisePropertyChange("Terminada"); }
        }
        private DateTime? _fechaTerminada;
        public DateTime? FechaTerminada
        {
            get { return _fechaTerminada; }
            set { _fechaTerminada = value; RaisePropertyChange("FechaTerminada"); }
        }
         private DateTime? _horaTerminada;
        public DateTime? HoraTerminada
        {
            get { return _horaTerminada; }
            set { _horaTerminada = value; RaisePropertyChange("HoraTerminada"); }
        }
        
        private ConceptoEntradaSalida _conceptoEntradasPT;
        public ConceptoEntradaSalida ConceptoEntradasPT
        {
            get { return _conceptoEntradasPT; }
            set { _conceptoEntradasPT = value; RaisePropertyChange("ConceptoEntradasPT"); }
        }

        private ConceptoEntradaSalida _conceptoSalidasMP;
        public ConceptoEntradaSalida ConceptoSalidasMP
        {
            get { return _conceptoSalidasMP; }
            set { _conceptoSalidasMP = value; RaisePropertyChange("ConceptoSalidasMP"); }
        }
        /// <summary>
        /// FechaCancelada and HoraCancelada stay null until assigned. Nothing here ties them to
        /// UsuarioCancela or RazonesCancelacion.
        /// </summary>
        private DateTime? _fechaCancelada;
        public DateTime? FechaCancelada
        {
            get { return _fechaCancelada; }
            set { _fechaCancelada = value; RaisePropertyChange("FechaCancelada"); }
        }

        private DateTime? _horaCancelada;
        public DateTime? HoraCancelada
        {
            get { return _horaCancelada; }
            set { _horaCancelada = value; RaisePropertyChange("HoraCancelada"); }
        }
        private string _observaciones;
        public string Observaciones
        {
            get { return _observaciones; }
            set { _observaciones = value; RaisePropertyChange("Observaciones"); }
        }

        /// <summary>
        /// The quantity and cost figures are decimals stored exactly as assigned. ImporteCostoTotal
        /// and CostoUnitarioTotal are not computed here from ImporteCostoBase,
        /// ImporteCostoDirectoIndirecto or Cantidad.
        /// </summary>
        private decimal _cantidad;
        public decimal Cantidad
        {
            get { return _cantidad; }
            set { _cantidad = value; RaisePropertyChange("Cantidad"); }
        }

        private decimal _costoUnitario;
        public decimal CostoUnitario
        {
            get { return _costoUnitario; }
            set { _costoUnitario = value; RaisePropertyChange("CostoUnitario"); }
        }
        private decimal _importeCostoBase;
        public decimal ImporteCostoBase
        {
            get { return _importeCostoBase; }
            set { _importeCostoBase = value; RaisePropertyChange("ImporteCostoBase"); }
        }
        private decimal _importeCostoDirectoIndirecto;
        public decimal ImporteCostoDirectoIndirecto
        {
            get { return _importeCostoDirectoIndirecto; }
            set { _importeCostoDirectoIndirecto = value; RaisePropertyChange("ImporteCostoDirectoIndirecto"); }
        }
        private decimal _importeCostoTotal;
        public decimal ImporteCostoTotal
        {
            get { return _importeCostoTotal; }
            set { _importeCostoTotal = value; RaisePropertyChange("ImporteCostoTotal"); }
        }
        private decimal _costoUnitarioTotal;
        public decimal CostoUnitarioTotal
        {
            get { return _costoUnitarioTotal; }
            set { _costoUnitarioTotal = value; RaisePropertyChange("CostoUnitarioTotal"); }
        }

       

        /// <summary>
        /// The four UsuarioDTO references are independent, and each stays null until assigned.
        /// </summary>
        private UsuarioDTO _usuarioModifica;
        public UsuarioDTO UsuarioModifica
        {
            get { return _usuarioModifica; }
            set { _usuarioModifica = value; RaisePropertyChange("UsuarioModifica"); }
        }

        

        private UsuarioDTO _usuarioElabora;
        public UsuarioDTO UsuarioElabora
        {
            get { return _usuarioElabora; }
            set { _usuarioElabora = value; RaisePropertyChange("UsuarioElabora"); }
        }

        private UsuarioDTO _usuarioTermina;
        public UsuarioDTO UsuarioTermina
        {
            get { return _usuarioTermina; }
            set { _usuarioTermina = value; RaisePropertyChange("UsuarioTermina"); }
        }

        private UsuarioDTO _usuarioCancela;
        public UsuarioDTO UsuarioCancela
        {
            get { return _usuarioCancela; }
            set { _usuarioCancela = value; RaisePropertyChange("UsuarioCancela"); }
        }

        private string _razonesNoTerminada;
        public string RazonesNoTerminada
        {
            get { return _razonesNoTerminada; }
            set { _razonesNoTerminada = value; RaisePropertyChange("RazonesNoTerminada"); }
        }
        private string _razonesCancelacion;
        public string RazonesCancelacion
        {
            get { return _razonesCancelacion; }
            set { _razonesCancelacion = value; RaisePropertyChange("RazonesCancelacion"); }
        }
        /// <summary>
        /// The client is held as a plain IdCliente, ClaveCliente and NombreCliente rather than a
        /// ClienteDTO. The two ints are 0 until set.
        /// </summary>
        private int _idCliente;
        public int IdCliente
        {
            get { return _idCliente; }
            set { _idCliente = value; RaisePropertyChange("IdCliente"); }
        }

        private int _claveCliente;
        public int ClaveCliente
        {
            get { return _claveCliente; }
            set { _claveCliente = value; RaisePropertyChange("ClaveCliente"); }
        }
        private string _nombreCliente;
        public string NombreCliente
        {
            get { return _nombreCliente; }
            set { _nombreCliente = value; RaisePropertyChange("NombreCliente"); }
        }

        /// <summary>
        /// The pattern adds group separators, keeps at least one integer digit and rounds to
        /// exactly two decimals. For example, 1234567.891 becomes 1,234,567.89 and 0 becomes 0.00
        /// under a culture with comma grouping and point decimals. The separator characters come
        /// from the current culture. These properties have no setter and raise no change of their
        /// own.
        /// </summary>
        public string CostoUnitarioRender
        {
            get { return CostoUnitario.ToString("#,###,##0.00"); }
        }
        public string ImporteCostoBaseRender
        {
            get { return ImporteCostoBase.ToString("#,###,##0.00"); }
        }
        public string ImporteCostoDirectoIndirectoRender
        {
            get { return ImporteCostoDirectoIndirecto.ToString("#,###,##0.00"); }
        }
        public string ImporteCostoTotalRender
        {
            get { return ImporteCostoTotal.ToString("#,###,##0.00"); }
        }
        public string CostoUnitarioTotalRender
        {
            get { return CostoUnitarioTotal.ToString("#,###,##0.00"); }
        }
        /// <summary>
        /// Formats Fecha as day/month/four-digit year using the culture's date separator. Fecha is
        /// not nullable, so an unset Fecha renders DateTime's default value rather than an empty
        /// string.
        /// </summary>
        public string FechaProduccionRender
        {
            get { return Fecha.ToString("dd/MM/yyyy"); }
        }
        /// <summary>
        /// Uses the same pattern as the cost renders, applied to Cantidad; for example, 12.5
        /// becomes 12.50.
        /// </summary>
        public string CantidadProducidaRender
        {
            get { return Cantidad.ToString("#,###,##0.00"); }
        }

    }
}
