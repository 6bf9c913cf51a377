using System;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections.ObjectModel;


namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// One row of the monitor that follows a sale through up to three linked documents. Document 1
    /// is the originating document; its date and folio are not nullable and are always present.
    /// Documents 2 and 3 are later stages, so their dates are nullable and stay null until that
    /// stage exists. Their folios and ids default to 0 in that case.
    /// </summary>
    [DataContract]
    public class VentasMonitordeDocumentosEnProceso
    {
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private DateTime _fechaDocumento1;
        private string _serieDocumento1;
        private long _folioDocumento1;
        private int _tipoComprobante1;
        private string _ordendeCompraCliente1;
        /// <summary>
        /// A null date here means document 2 has not been issued yet. It does not mean the date is
        /// unknown. FechaCancelacionDoc2 having a value marks that document as cancelled.
        /// </summary>
        private DateTime? _fechaDocumento2;
        private DateTime? _fechaCancelacionDoc2;
        private string _serieDocumento2;
        private long _folioDocumento2;
        private int _tipoComprobante2;
        /// <summary>
        /// Same rule as document 2: a null date means the third stage has not happened yet, and a
        /// cancellation date marks it cancelled.
        /// </summary>
        private DateTime? _fechaDocumento3;
        private DateTime? _fechaCancelacionDoc3;
        private string _serieDocumento3;
        private long _folioDocumento3;
        private int _tipoComprobante3;

        private DateTime? _fechaEntregado;
        private string _numeroRequisicion;
        /// <summary>
        /// There are two families of type fields per document. IdTipoComprobanteN identifies the
        /// voucher type, while IdTipodelTipoComprobanteN holds the type grouping of that voucher.
        /// Each document index must stay aligned across all of its fields.
        /// </summary>
        private int _idTipoComprobante1;
        private int _idTipoComprobante2;
        private int _idTipoComprobante3;

        private string _seriesCotizacionFacturaDirecto;

        private int _idEmpresa;
        private int _idSucursal;
        private int _idTipoComprobanteFactura;
        private string _serieFactura;
        private decimal _cantidadPendiente;
        /// <summary>
        /// A whole-number percentage. Any rounding of fractional fulfilment happens before the
        /// value is stored here.
        /// </summary>
        private int _porcentajedeSurtimiento;
        private decimal _existenciasPedido;
        private decimal _descuentoFinanciero;

        private string _nombreCliente;
        private int _claveCliente;

        private int _idTipodelTipoComprobante3;
        private int _idTipodelTipoComprobante2;
        private int _idTipodelTipoComprobante1;

        /// <summary>
        /// Duracion has no DataMember attribute. Under a DataContract it is never serialized, so
        /// clients always receive TimeSpan.Zero.
        /// </summary>
        public TimeSpan Duracion { get; set; }

        private int _condicionPagoClave;

        #region Cotizaciones
        private string _inventarioDisponibleRender;
        #endregion

        /// <summary>
        /// Fecha de Cuando se Entrego el o los productos
        /// </summary>
        [DataMemberAttribute] public DateTime? FechaEntregado { get { return this._fechaEntregado; } set { this._fechaEntregado = value; } }

        /// <summary>
        /// Número de Requisición del Cliente
        /// </summary>
        [DataMemberAttribute] public string NumeroRequisicion { get { return this._numeroRequisicion; } set { this._numeroRequisicion = value; } }

        /// <summary>
        /// Tipo de Comprobante 1
        /// </summary>
        [DataMemberAttribute] public int IdTipoComprobante1 { get { return this._idTipoComprobante1; } set { this._idTipoComprobante1 = value; } }
        /// <summary>
        /// Tipo de Comprobante 2
        /// </summary>
        [DataMemberAttribute]
        public int IdTipoComprobante2 { get { return this._idTipoComprobante2; } set { this._idTipoComprobante2 = value; } }
        /// <summary>
        /// Tipo de Comprobante 3
        /// </summary>
        [DataMemberAttribute]
        public int IdTipoComprobante3 { get { return this._idTipoComprobante3; } set { this._idTipoComprobante3 = value; } }

        /// <summary>
        /// Forma de Manejar las Series de Factura y las Series de Cotizacion cuando son de Directo
        /// </summary>
        [DataMemberAttribute] public string SeriesCotizacionFacturaDirecto { get { return this._seriesCotizacionFacturaDirecto; } set { this._seriesCotizacionFacturaDirecto = value; } }


        /// <summary>
        /// La Clave de la Empresa
        /// </summary>
        [DataMemberAttribute]
        public int IdEmpresa { get { return this._idEmpresa; } set { this._idEmpresa = value; } }
        /// <summary>
        /// La Clave de la Sucursal
        /// </summary>
        [DataMemberAttribute]
        public int IdSucursal { get { return this._idSucursal; } set { this._idSucursal = value; } }

        /// <summary>
        /// Clave del Tipo de Comprobante de la Factura
        /// </summary>
        [DataMemberAttribute]
        public int IdTipoComprobanteFactura { get { return this._idTipoComprobanteFactura; } set { this._idTipoComprobanteFactura = value; } }
        /// <summary>
        /// Serie de la Factura
        /// </summary>
        [DataMemberAttribute]
        public string SerieFactura { get { return this._serieFactura; } set { this._serieFactura = value; } }


        /// <summary>
        /// La Empresa donde se Realizo esta Venta
        /// </summary>
        [DataMemberAttribute]
        public virtual EmpresaDTO Empresa { get { return this._empresa; } set { this._empresa = value; } }
        /// <summary>
        /// La Sucursal donde se Realizo esta Venta
        /// </summary>
        [DataMemberAttribute]
        public virtual SucursalDTO Sucursal { get { return this._sucursal; } set { this._sucursal = value; } }
        /// <summary>
        /// La Fecha de la Venta
        /// </summary>
        [DataMemberAttribute]
        public DateTime FechaDocumento1 { get { return this._fechaDocumento1; } set { this._fechaDocumento1 = value; } }
        /// <summary>
        /// Serie del Documento 1
        /// </summary>
        [DataMemberAttribute]
        public string SerieDocumento1 { get { return this._serieDocumento1; } set { this._serieDocumento1 = value; } }
        /// <summary>
        /// Folio del Documento 1
        /// </summary>
        [DataMemberAttribute]
        public long FolioDocumento1 { get { return this._folioDocumento1; } set { this._folioDocumento1 = value; } }
        /// <summary>
        /// Tipo de Comprobante del Documento 1
        /// </summary>
        [DataMemberAttribute]
        public int TipoComprobante1 { get { return this._tipoComprobante1; } set { this._tipoComprobante1 = value; } }
        /// <summary>
        /// La Cantidad en Venta que no se ha surtido
        /// </summary>
        [DataMemberAttribute]
        public decimal CantidadPendiente { get { return this._cantidadPendiente; } set { this._cantidadPendiente = value; } }
        /// <summary>
        /// El Campo de Referencia del Cliente de la Venta 1
        /// </summary>
        [DataMemberAttribute]
        public string OrdendeCompraCliente1 { get { return this._ordendeCompraCliente1; } set { this._ordendeCompraCliente1 = value; } }
        /// <summary>
        /// El Porcentaje de Surtimiento
        /// </summary>
        [DataMemberAttribute]
        public int PorcentajedeSurtimiento { get { return this._porcentajedeSurtimiento; } set { this._porcentajedeSurtimiento = value; } }
        /// <summary>
        /// Las Existencias disponibles para Surtir la Cantidad Pendiente 
        /// </summary>
        [DataMemberAttribute]
        public decimal ExistenciasPedido { get { return this._existenciasPedido; } set { this._existenciasPedido = value; } }
        /// <summary>
        /// La Fecha de Factura del Documento 2
        /// </summary>
        [DataMemberAttribute]
        public DateTime? FechaDocumento2 { get { return this._fechaDocumento2; } set { this._fechaDocumento2 = value; } }
        /// <summary>
        /// La Fecha de Cancelacion de la Factura del Documento 2
        /// </summary>
        [DataMemberAttribute]
        public DateTime? FechaCancelacionDoc2 { get { return this._fechaCancelacionDoc2; } set { this._fechaCancelacionDoc2 = value; } }
        /// <summary>
        /// La Serie de la Factura del Documento 2
        /// </summary>
        [DataMemberAttribute]
        public string SerieDocumento2 { get { return this._serieDocumento2; } set { this._serieDocumento2 = value; } }
        /// <summary>
        /// El Folio de la Factura del Documento 2
        /// </summary>
        [DataMemberAttribute]
        public long FolioDocumento2 { get { return this._folioDocumento2; } set { this._folioDocumento2 = value; } }
        /// <summary>
        /// El Tipo de Comprobante del Documento 2
        /// </summary>
        [DataMemberAttribute]
        public int TipoComprobante2 { get { return this._tipoComprobante2; } set { this._tipoComprobante2 = value; } }
        /// <summary>
        /// Si la Factura Tiene alguna Clave de Descuento Especial
        /// </summary>
        [DataMemberAttribute]
        public decimal DescuentoFinanciero { get { return this._descuentoFinanciero; } set { this._descuentoFinanciero = value; } }
        /// <summary>
        /// La Fecha de Factura del Documento 3
        /// </summary>
        [DataMemberAttribute]
        public DateTime? FechaDocumento3 { get { return this._fechaDocumento3; } set { this._fechaDocumento3 = value; } }
        /// <summary>
        /// La Fecha de Cancelacion de la Factura del Documento 3
        /// </summary>
        [DataMemberAttribute]
        public DateTime? FechaCancelacionDoc3 { get { return this._fechaCancelacionDoc3; } set { this._fechaCancelacionDoc3 = value; } }
        /// <summary>
        /// La Serie de la Factura del Documento 3
        /// </summary>
        [DataMemberAttribute]
        public string SerieDocumento3 { get { return this._serieDocumento3; } set { this._serieDocumento3 = value; } }
        /// <summary>
        /// El Folio de la Factura del Documento 3
        /// </summary>
        [DataMemberAttribute]
        public long FolioDocumento3 { get { return this._folioDocumento3; } set { this._folioDocumento3 = value; } }
        /// <summary>
        /// El Tipo de Comprobante del Documento 3
        /// </summary>
        [DataMemberAttribute]
        public int TipoComprobante3 { get { return this._tipoComprobante3; } set { this._tipoComprobante3 = value; } }

        /// <summary>
        /// Nombre del Cliente
        /// </summary>
        [DataMemberAttribute]
        public string NombreCliente { get { return this._nombreCliente; } set { this._nombreCliente = value; } }


        /// <summary>
        /// La Clave del Cliente
        /// </summary>
        [DataMemberAttribute]
        public int ClaveCliente { get { return this._claveCliente; } set { this._claveCliente = value; } }


        /// <summary>
        /// Identificador del Tipo de Documento Tipo de Comprobante3
        /// </summary>
        [DataMemberAttribute]
        public int IdTipodelTipoComprobante3 { get { return this._idTipodelTipoComprobante3; } set { this._idTipodelTipoComprobante3 = value; } }
        /// <summary>
        /// Identificador del Tipo de Documento Tipo de Comprobante2
        /// </summary>
        [DataMemberAttribute]
        public int IdTipodelTipoComprobante2 { get { return this._idTipodelTipoComprobante2; } set { this._idTipodelTipoComprobante2 = value; } }
        /// <summary>
        /// Identificador del Tipo de Documento Tipo de Comprobante1
        /// </summary>
        [DataMemberAttribute]
        public int IdTipodelTipoComprobante1 { get { return this._idTipodelTipoComprobante1; } set { this._idTipodelTipoComprobante1 = value; } }


        /// <summary>
        /// Identificador del Cliente
        /// </summary>
        [DataMemberAttribute]
        public int ClienteId { get; set; }

        /// <summary>
        /// Condicion de Pago del Cliente
        /// </summary>
        [DataMemberAttribute]
        public string CondicionPago { get; set; }
        /// <summary>
        /// Tipo de Condicion de Pago del Cliente
        /// </summary>
        [DataMemberAttribute]
        public int CondicionPagoTipo { get; set; }
        /// <summary>
        /// Clave de la Condicion de Pago del Cliente
        /// </summary>
        [DataMemberAttribute]
        public int CondicionPagoClave { get { return this._condicionPagoClave; } set { this._condicionPagoClave = value; } }
        /// <summary>
        /// Limite de Credito del Cliente
        /// </summary>
        [DataMemberAttribute]
        public decimal LimiteCredito { get; set; }
        /// <summary>
        /// Credito Usado del Cliente
        /// </summary>
        [DataMemberAttribute]
        public decimal CreditoUsado { get; set; }
        /// <summary>
        /// Saldo Disponible del Cliente
        /// </summary>
        [DataMemberAttribute]
        public decimal SaldoDisponible { get; set; }
        /// <summary>
        /// Saldo Disponible Porcentaje del Cliente
        /// </summary>
        [DataMemberAttribute]
        public decimal SaldoDisponiblePorcentaje { get; set; }
        /// <summary>
        /// Autorizacion del Credito Actual del Cliente
        /// </summary>
        [DataMemberAttribute]
        public bool AutorizacionCXC { get; set; }
        /// <summary>
        /// Autorizacion del Inventario Actual del Cliente
        /// </summary>
        [DataMemberAttribute]
        public bool AutorizacionInventario { get; set; }

        #region Cotizaciones
        /// <summary>
        /// Texto del Inventario Disponible Render
        /// </summary>
        [DataMemberAttribute]
        public string InventarioDisponibleRender { get { return this._inventarioDisponibleRender; } set { this._inventarioDisponibleRender = value; } }
        #endregion

        /// <summary>
        /// Fecha de Entrega 
        /// </summary>
        [DataMemberAttribute]
        public DateTime? FechaEntrega { get; set; }
        /// <summary>
        /// Total del Comprobante 1
        /// </summary>
        [DataMemberAttribute]
        public decimal TotalComprobante1 { get; set; }
        /// <summary>
        /// La Region o Zona del Cliente
        /// </summary>
        [DataMemberAttribute]
        public string Region { get; set; }
        /// <summary>
        /// Saldo del Comprobante (FACTURAS PENDIENTES)
        /// </summary>
        [DataMemberAttribute]
        public decimal SaldoComprobante { get; set; }
        /// <summary>
        /// Texto del Saldo Disponible Render
        /// </summary>
        [DataMemberAttribute]
        public string SaldoDisponibleRender { get; set; }
        /// <summary>
        /// Texto de Verificar el CFD para el sistema Remisionar visible solo para el usuario 100
        /// </summary>
        [DataMemberAttribute]
        public string Remisionar { get; set; }

        /// <summary>
        /// TieneAnticipo and IdAnticipo travel together. IdAnticipo is 0 when no advance was
        /// applied, because long has no null value here.
        /// </summary>
        private bool _tieneAnticipo;
        [DataMemberAttribute]
        public bool TieneAnticipo { get { return (this._tieneAnticipo); } set { this._tieneAnticipo = value; } }

        /// <summary>
        /// SeriesFolios de los Documentos 2
        /// </summary>
        [DataMemberAttribute]
        public string SerieFolioDocumento2 { get; set; }

        /// <summary>
        /// SeriesFolios de los Documentos 3
        /// </summary>
        [DataMemberAttribute]
        public string SerieFolioDocumento3 { get; set; }

        /// <summary>
        /// Identificador de la Venta del Comprobante 1
        /// </summary>
        [DataMemberAttribute]
        public long IdComprobante1 { get; set; }
        /// <summary>
        /// Identificador de la Venta del Comprobante 2
        /// </summary>
        [DataMemberAttribute]
        public long IdComprobante2 { get; set; }
        /// <summary>
        /// Identificador de la Venta del Comprobante 3
        /// </summary>
        [DataMemberAttribute]
        public long IdComprobante3 { get; set; }
        /// <summary>
        /// Identificador del Anticipo que fue Aplicado
        /// </summary>
        [DataMemberAttribute]
        public long IdAnticipo { get; set; }

        /// <summary>
        /// La Lista de Comprobantes del Documento 1
        /// </summary>
        [DataMemberAttribute]
        public List<Venta> ListaComprobantes1{ get; set; }
        /// <summary>
        /// La Lista de Comprobantes del Documento 2
        /// </summary>
        [DataMemberAttribute]
        public List<Venta> ListaComprobantes2 { get; set; }

        /// <summary>
        /// The values are 0 for information, 1 for quotation and 2 for special conditions, as
        /// stated below. The same codes are used by the Tipo filter in
        /// VentasMonitordeDocumentosEnProcesoUI, so both must change together.
        /// </summary>
        private int _tipo;

        /// <summary>
        /// Bandera para Saber cuando es COTIZACION 1 o CONDICIONES ESPECIALES 2 e INFORMACION 0
        /// </summary>
        [DataMemberAttribute]
        public int Tipo { get { return this._tipo; } set { this._tipo = value; } }

        /// <summary>
        /// Indica si el Embalaje esta Completo
        /// </summary>
        private int _embalajeCompleto;
        /// <summary>
        /// This is an int rather than a bool, so values other than 0 and 1 may be carried. The
        /// meaning of each value is set where the field is filled.
        /// </summary>
        [DataMemberAttribute]
        public int EmbalajeCompleto { get { return this._embalajeCompleto; } set { this._embalajeCompleto = value; } }
    }


    /// <summary>
    /// An ObservableCollection so that bound views refresh when monitor rows are added or removed.
    /// It has no DataContract of its own.
    /// </summary>
    public class ListaVentasMonitordeDocumentosEnProceso : ObservableCollection<VentasMonitordeDocumentosEnProceso> { }

    /// <summary>
    /// Filter settings sent from the client to query the monitor. The dates travel as strings, so
    /// their format must match what the query side parses. An empty or null value is interpreted by
    /// the query, not here.
    /// </summary>
    [DataContract]
    public class VentasMonitordeDocumentosEnProcesoUI
    {
        private string _fechaInicio;
        private string _fechaFin;
        private int _idEmpresa;
        private int _idSucursal;

        private string _filtroSerie;

        private string _zonaCliente;

        private int _tipo;

        /// <summary>
        /// When true, the request asks for every record. Whether it then ignores the other filters
        /// is decided by the query.
        /// </summary>
        private bool _todos;

        private bool _actualizarEntregas;

        public VentasMonitordeDocumentosEnProcesoUI() { }

        /// <summary>
        /// Fecha de Inicio
        /// </summary>
        [DataMemberAttribute] public string FechaInicio { get { return this._fechaInicio; } set { this._fechaInicio = value; } }
        /// <summary>
        /// Fecha de Fin
        /// </summary>
        [DataMemberAttribute] public string FechaFin { get { return this._fechaFin; } set { this._fechaFin = value; } }
        /// <summary>
        /// Identificador de la Empresa
        /// </summary>
        [DataMemberAttribute]
        public int IdEmpresa { get { return this._idEmpresa; } set { this._idEmpresa = value; } }
        /// <summary>
        /// Identificador de la Sucursal
        /// </summary>
        [DataMemberAttribute]
        public int IdSucursal { get { return this._idSucursal; } set { this._idSucursal = value; } }

        /// <summary>
        /// El Filtro que se le Aplicara a la Serie del Documento
        /// </summary>
        [DataMemberAttribute]
        public string FiltroSerie { get { return this._filtroSerie; } set { this._filtroSerie = value; } }
        /// <summary>
        /// El Filtro de la Region o Zona del Cliente
        /// </summary>
        [DataMemberAttribute]
        public string ZonaCliente { get { return this._zonaCliente; } set { this._zonaCliente = value; } }

        /// <summary>
        /// Bandera para Saber cuando es COTIZACION 1 o CONDICIONES ESPECIALES 2 e INFORMACION 0
        /// </summary>
        [DataMemberAttribute]
        public int Tipo { get { return this._tipo; } set { this._tipo = value; } }

        /// <summary>
        /// Bandera que indica si se obtendran todos los registros
        /// </summary>
        [DataMemberAttribute]
        public bool Todos { get { return (this._todos); } set { this._todos = value; } }

        /// <summary>
        /// Bandera que indica si se obtendran las fechas de Entrega
        /// </summary>
        [DataMemberAttribute]
        public bool ActualizarEntregas { get { return (this._actualizarEntregas); } set { this._actualizarEntregas = value; } }
    }

    /// <summary>
    /// Renders para Reportes 
    /// </summary>
    public class RptClaveNombre
    {
        /// <summary>
        /// La Clave del Objeto
        /// </summary>
        [Description("Clave@0@true@0|5")]
        public string Clave { get { return this._clave; } set { this._clave = value; } }

        /// <summary>
        /// El Nombre del Objeto
        /// </summary>
        [Description("Nombre@0@true@1|80")]
        public string Nombre { get { return this._nombre; } set { this._nombre = value; } }

        string _clave;
        string _nombre;
    }

    /// <summary>
    /// Every catalog below shares the shape of Id, Clave and Nombre. Id is the internal identifier,
    /// and Clave is the user-facing code.
    /// </summary>
    [DataContract]
    public class CuentaRubroTotal
    {
        private int _id;
        private int _clave;
        private string _nombre;

        /// <summary>
        /// El Identificador del Catalogo
        /// </summary>
        [DataMemberAttribute]
        public int Id { get { return this._id; } set { this._id = value; } }
        /// <summary>
        /// La Clave del Catalogo
        /// </summary>
        [DataMemberAttribute]
        public int Clave { get { return this._clave; } set { this._clave = value; } }
        /// <summary>
        /// El Nombre del Catalogo
        /// </summary>
        [DataMemberAttribute]
        public string Nombre { get { return this._nombre; } set { this._nombre = value; } }
    }

    [DataContract]
    public class CuentaCompra
    {
        private int _id;
        private int _clave;
        private string _nombre;
        private string _abreviacion;
        private int _pagoA;
        private int _ordenReporte;
        private string _cuentaContable;
        private string _cuentaContablePresupuesto;
        private InformacionGenerica _informacionGenerica;

        private string _cuentasdeCorreoParaNotificar;

        private CuentaDeCuentaPorPagar _cxp;

        /// <summary>
        /// El Identificador del Catalogo
        /// </summary>
        [DataMemberAttribute]
        public int Id { get { return this._id; } set { this._id = value; } }
        /// <summary>
        /// La Clave del Catalogo
        /// </summary>
        [DataMemberAttribute]
        public int Clave { get { return this._clave; } set { this._clave = value; } }
        /// <summary>
        /// El Nombre del Catalogo
        /// </summary>
        [DataMemberAttribute]
        public string Nombre { get { return this._nombre; } set { this._nombre = value; } }
        /// <summary>
        /// La Abreviacion del Catalogo
        /// </summary>
        [DataMemberAttribute]
        public string Abreviacion { get { return this._abreviacion; } set { this._abreviacion = value; } }
        /// <summary>
        /// El Pago A del Catalogo
        /// </summary>
        [DataMemberAttribute]
        public int PagoA { get { return this._pagoA; } set { this._pagoA = value; } }
        /// <summary>
        /// El Orden de Reporte del Catalogo
        /// </summary>
        [DataMemberAttribute]
        public int OrdenReporte { get { return this._ordenReporte; } set { this._ordenReporte = value; } }
        /// <summary>
        /// La Cuenta Contable del Catalogo
        /// </summary>
        [DataMemberAttribute]
        public string CuentaContable { get { return this._cuentaContable; } set { this._cuentaContable = value; } }
        /// <summary>
        /// La Cuenta Contable de Presupuesto del Catalogo
        /// </summary>
        [DataMemberAttribute]
        public string CuentaContablePresupuesto { get { return this._cuentaContablePresupuesto; } set { this._cuentaContablePresupuesto = value; } }
        /// <summary>
        /// La Predeterminada de Autorizacion
        /// </summary>
        [DataMemberAttribute]
        public string CuentasdeCorreoParaNotificar { get { return this._cuentasdeCorreoParaNotificar; } set { this._cuentasdeCorreoParaNotificar = value; } }

        /// <summary>
        /// Referencia al Detalle en la Cuenta por Pagar
        /// </summary>
        [DataMemberAttribute]
        public CuentaDeCuentaPorPagar CXP { get { return this._cxp; } set { this._cxp = value; } }

        [DataMemberAttribute]
        public InformacionGenerica InformacionGenerica { get { return this._informacionGenerica; } set { this._informacionGenerica = value; } }

        /// <summary>
        /// An explicit parameterless constructor. Note that DataContractSerializer never runs
        /// constructors, so default field values set here would not apply to deserialized objects.
        /// </summary>
        public CuentaCompra()
        {
        }
    }

    [DataContract]
    public class TipoCuentaCompra
    {
        private int _id;
        private int _clave;
        private string _nombre;
        private string _importeTomar;

        /// <summary>
        /// El Identificador del Catalogo
        /// </summary>
        [DataMemberAttribute]
        public int Id { get { return this._id; } set { this._id = value; } }
        /// <summary>
        /// La Clave del Catalogo
        /// </summary>
        [DataMemberAttribute]
        public int Clave { get { return this._clave; } set { this._clave = value; } }
        /// <summary>
        /// El Nombre del Catalogo
        /// </summary>
        [DataMemberAttribute]
        public string Nombre { get { return this._nombre; } set { this._nombre = value; } }
        /// <summary>
        /// EL Importe a Tomar
        /// </summary>
        [DataMemberAttribute]
        public string ImporteTomar { get { return this._importeTomar; } set { this._importeTomar = value; } }
    }

    [DataContract]
    public class SubModulo
    {
        private int _id;
        private string _nombre;
        private Modulo _idModulo;


        /// <summary>
        /// El Identificador del Catalogo
        /// </summary>
        [DataMemberAttribute]
        public int Id { get { return this._id; } set { this._id = value; } }
        /// <summary>
        /// El Nombre del Catalogo
        /// </summary>
        [DataMemberAttribute]
        public string Nombre { get { return this._nombre; } set { this._nombre = value; } }

        /// <summary>
        /// El Modulo
        /// </summary>
        [DataMemberAttribute]
        public Modulo IdModulo { get { return this._idModulo; } set { this._idModulo = value; } }

    }

    [DataContract]
    public class ClaveForma37A
    {
        private int _id;
        private string _clave;
        private string _nombre;

        /// <summary>
        /// El Identificador del Catalogo
        /// </summary>
        [DataMemberAttribute]
        public int Id { get { return this._id; } set { this._id = value; } }
        /// <summary>
        /// La Clave del Catalogo
        /// </summary>
        [DataMemberAttribute]
        public string Clave { get { return this._clave; } set { this._clave = value; } }
        /// <summary>
        /// El Nombre del Catalogo
        /// </summary>
        [DataMemberAttribute]
        public string Nombre { get { return this._nombre; } set { this._nombre = value; } }
    }

    public class ListaClaveForma37A : ObservableCollection<ClaveForma37A> { }


    [DataContract]
    public class TipoCuentaInventario
    {
        private int _id;
        private int _clave;
        private string _nombre;

        /// <summary>
        /// El Identificador del Catalogo
        /// </summary>
        [DataMemberAttribute]
        public int Id { get { return this._id; } set { this._id = value; } }
        /// <summary>
        /// La Clave del Catalogo
        /// </summary>
        [DataMemberAttribute]
        public int Clave { get { return this._clave; } set { this._clave = value; } }
        /// <summary>
        /// El Nombre del Catalogo
        /// </summary>
        [DataMemberAttribute]
        public string Nombre { get { return this._nombre; } set { this._nombre = value; } }
    }


    [DataContract]
    public class TipoCuentaVenta
    {
        private int _id;
        private int _clave;
        private string _nombre;

        /// <summary>
        /// El Identificador del Catalogo
        /// </summary>
        [DataMemberAttribute]
        public int Id { get { return this._id; } set { this._id = value; } }
        /// <summary>
        /// La Clave del Catalogo
        /// </summary>
        [DataMemberAttribute]
        public int Clave { get { return this._clave; } set { this._clave = value; } }
        /// <summary>
        /// El Nombre del Catalogo
        /// </summary>
        [DataMemberAttribute]
        public string Nombre { get { return this._nombre; } set { this._nombre = value; } }
    }

    /// <summary>
    /// A free-form label and value pair attached to a sale, used for extra sale fields.
    /// </summary>
    [DataContract]
    public class VentaOtro
    {
        /// <summary>
        /// Identificador de Ventas Otros
        /// </summary>
        private Int64 _id;
        /// <summary>
        /// Tipo del Registro
        /// </summary>
        private int _tipo;
        /// <summary>
        /// Título del Registro
        /// </summary>
        private string _etiqueta;
        /// <summary>
        /// Valor del Registro
        /// </summary>
        private string _valor;
        /// <summary>
        /// Document
        /// </summary>
        private Venta _venta;

        /// <summary>
        /// Identificador de Ventas Otros
        /// </summary>
        [DataMemberAttribute]
        public Int64 Id { get { return this._id; } set { this._id = value; } }
        /// <summary>
        /// Tipo del Registro
        /// </summary>
        [DataMemberAttribute]
        public int Tipo { get { return this._tipo; } set { this._tipo = value; } }
        /// <summary>
        /// Título del Registro
        /// </summary>
        [DataMemberAttribute]
        public string Etiqueta { get { return this._etiqueta; } set { this._etiqueta = value; } }
        /// <summary>
        /// Valor del Registro
        /// </summary>
        [DataMemberAttribute]
        public string Valor { get { return this._valor; } set { this._valor = value; } }
        /// <summary>
        /// Venta Padre
        /// </summary>
        public Venta Venta { get { return this._venta; } set { this._venta = value; } }
    }
    /// <summary>
    /// One installment of a promissory note series. Orden gives its display position, and Estatus
    /// with FechaEstatus record its current state and when that state was set.
    /// </summary>
    [DataContract]
    public class SeriesPagare
    {
        private bool _actualizado;
        private int _id;
        private string _clave;
        private decimal _importe;
        private string _importeLetra;
        /// <summary>
        /// This is a non-nullable DateTime, so an installment that was never assigned a due date
        /// holds DateTime.MinValue. The report text then shows the day, month and year of that
        /// minimum value instead of being empty.
        /// </summary>
        private DateTime _vencimiento;
        private enumTipoEstatusPagare _estatus;
        private DateTime? _fechaEstatus;
        private string _comentarios;
        private int _orden;

        #region Constructores
        public SeriesPagare()
        {
            // A new installment starts as not updated. Actualizado marks an installment whose
            // status was changed after loading, so callers can tell edited rows apart from
            // untouched ones.
            this._actualizado = false;
        }
        #endregion

        /// <summary>
        /// Identificador de la Serie
        /// </summary>
        [DataMemberAttribute]
        public int Id { get { return this._id; } set { this._id = value; } }
        /// <summary>
        /// Clave del la Serie
        /// </summary>
        [DataMemberAttribute]
        public string Clave { get { return this._clave; } set { this._clave = value; } }
        /// <summary>
        /// Importe de la Serie
        /// </summary>
        [DataMemberAttribute]
        public decimal Importe { get { return this._importe; } set { this._importe = value; } }
        /// <summary>
        /// Importe con Letra de la Serie
        /// </summary>
        [DataMemberAttribute]
        public string ImporteLetra { get { return this._importeLetra; } set { this._importeLetra = value; } }
        /// <summary>
        /// Fecha de Vencimiento de la Serie
        /// </summary>
        [DataMemberAttribute]
        public DateTime Vencimiento { get { return this._vencimiento; } set { this._vencimiento = value; } }
        /// <summary>
        /// Estatus de la Serie del Pagare
        /// </summary>
        [DataMemberAttribute]
        public enumTipoEstatusPagare Estatus { get { return this._estatus; } set { this._estatus = value; } }
        /// <summary>
        /// Fecha del Estatus
        /// </summary>
        [DataMemberAttribute]
        public DateTime? FechaEstatus { get { return this._fechaEstatus; } set { this._fechaEstatus = value; } }
        /// <summary>
        /// Comentarios de la Serie del Archivo
        /// </summary>
        [DataMemberAttribute]
        public string Comentarios { get { return this._comentarios; } set { this._comentarios = value; } }
        /// <summary>
        /// Bandera para Saber si ya fue Actualizado un Estatus
        /// </summary>
        [DataMemberAttribute]
        public bool Actualizado { get { return (this._actualizado); } set { this._actualizado = value; } }
        /// <summary>
        /// Orden en que se mostraran los Pagares
        /// </summary>
        [DataMemberAttribute]
        public int Orden { get { return this._orden; } set { this._orden = value; } }

        /// <summary>
        /// La Fecha de Vencimiento del Pagare de Venta (Imprime en Reporte el formato 01 de Abril de 2015)
        /// </summary>
        [DataMemberAttribute]
        public string FechaVencimientoParaReporte
        {
            // Computed from Vencimiento on every read, so it always matches the due date and needs
            // no separate storage. It is still a DataMember so the formatted text travels to
            // clients and report engines that cannot format the date themselves.
            get { return this.FormatFecha(this._vencimiento); }
            // The setter is empty on purpose: DataContract deserialization needs a settable
            // member, and whatever text arrives is discarded. The value shown is always rebuilt
            // from Vencimiento.
            set { }
        }

        /// <summary>
        /// Builds the long Spanish date used on printed promissory notes. Example: a Vencimiento of
        /// the first of April 2015 gives "01 de abril de 2015". The month comes from the es-MX
        /// month names, which are lowercase, and it does not depend on the server's current
        /// culture.
        /// </summary>
        private string FormatFecha(DateTime dt)
        {
            string res = "";
            // The false argument skips user overrides of the machine's regional settings. That way
            // the month names are the same on every server that hosts the service.
            var culture = new System.Globalization.CultureInfo("es-MX", false);
            System.Globalization.DateTimeFormatInfo mfi = culture.DateTimeFormat;
            // "MMMM" with this DateTimeFormatInfo gives the full month name in Spanish, never the
            // short form.
            String month = dt.ToString("MMMM", mfi);

            // "0#" pads the day to two digits, so 5 becomes "05". "####" prints the year with no
            // padding or separators. This order and the "de" connectors form the report layout, so
            // changing them changes every printed note.
            res = String.Format("{0} de {1} de {2}", dt.Day.ToString("0#"), month, dt.Year.ToString("####"));
            return res;
        }
    }

    [DataContract]
    public class RegimenFiscal
    {
        private int _id;
        private int _clave;
        private string _nombre;

        /// <summary>
        /// El Identificador del Catalogo
        /// </summary>
        [DataMemberAttribute]
        public int Id { get { return this._id; } set { this._id = value; } }
        /// <summary>
        /// La Clave del Catalogo
        /// </summary>
        [DataMemberAttribute]
        public int Clave { get { return this._clave; } set { this._clave = value; } }
        /// <summary>
        /// El Nombre del Catalogo
        /// </summary>
        [DataMemberAttribute]
        public string Nombre { get { return this._nombre; } set { this._nombre = value; } }
    }

    public class ListaRegimenFiscal : ObservableCollection<RegimenFiscal> { }

}
