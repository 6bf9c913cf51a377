using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core {
    /// <summary>
    /// Data contract for one sales document. Totals, tax rates and tax amounts are worked out from
    /// Detalle on every read, so line items must be loaded before any of these getters are used.
    /// </summary>
    [DataContract]
    public class Venta {

        /// <summary>
        /// This starts as an empty string rather than null so callers can append copied ids without
        /// a null check.
        /// </summary>
        string _idsComprobantesCopiados = string.Empty;
        string _horaVistaPrevia = "";
        /// <summary>
        /// This defaults to true, so a new document counts as delivered unless a flow clears the
        /// flag.
        /// </summary>
        bool _seEntregoMercancia = true;
        /// <summary>
        /// This defaults to true, so a transfer counts as received unless a flow clears the flag.
        /// </summary>
        bool _seHizoEntradaMercanciaTraspaso = true;
        string _requisicionesCopiadas = "";
        string _addendaCapturada = "";
        string _certEmisor = "";
        string _CertificadoSAT = "";
        string _tipoComprobanteCfd = "";
        string _fechaCertificacion = "";
        string _selloDigitalEmisor = "";
        string _selloDigitalSat = "";
        string _formaDePagoCfd = "";
        string _lugarExpedicionCFD = "";
        string _metodosPagoString = "";

        string _serieFolioRefacturacionDe = "";


        string _serieFolioRefacturadoEn = "";

        string _nombreCuentaInventarioOrigen = "";
        string _nombreCuentaInventarioDestino = "";


        string strFacturasNotaCreditoAutomatica = "";
        string _ventaAntesCancelar = "";
        string _cadenaDistanciaRuta = "";
        string _cadenaDuracionRuta = "";
        string _serieFolioComprobanteOriginaDivision = "";
        string _mensajeCambioCuenta = "";
        string _motivoCancelacionSolicitud = "";
        string _observacionesSolicitudNotaCredito = "";
        string _observacionesPedido = "";
        string _errorCancelacionSATDespues = "";

        string _comentariosCredito = "";
        /// <summary>
        /// This defaults to true, so the duplicate check runs unless a caller turns it off.
        /// </summary>
        bool _validarRepetido = true;

        string _serieFolioOriginaOrdenProduccion = "";
        string _serieFolioGeneradaOrdenProduccion = "";
        /// <summary>
        /// This defaults to true, so price changes are allowed unless a flow turns them off.
        /// </summary>
        bool _cambiarPrecio = true;
        string _emailEcommerce = "";
        string _horaEmisionString = "";
        string _referenciaBancaria = "";

        EmpresaDTO _empresa;
        SucursalDTO _sucursal;
        SucursalDTO _sucursalCopia;
        EmpresaDTO _empresaTraspaso;
        SucursalDTO _sucursalTraspaso;
        long _id;
        string _serie;
        long _folio;
        string _rutaEnSa;
        string _afectaSerie;
        long _afectaFolio;
        bool _estado;
        DateTime? _fechaEmision;
        DateTime? _horaEmision;
        ClienteDTO _cliente;
        string _pedidoFacturadoEn;
        ConsignadoA _consignadoA;
        Moneda _moneda;
        decimal _tipoCambio;
        bool _esVistaPrevia;
        IList<VentaPago> _pagos;
        int _tipoPago;
        string _docuFuenteSerie;
        long _docuFuenteFolio;
        public VentaDTO _documentoCabecera;
        string _serieDocuFuenteActualizandoSaldo;
        int _folioDocuFuenteActualizandoSaldo;
        TipoComprobanteVentaDTO _tipoComprobanteAfecta;
        decimal _descuentoGlobalProrrateado;
        string _documentoAfectaCxcSerie;
        long? _documentoAfectaCxcFolio;
        bool _textoPagare;
        bool _textoObservaciones;
        bool _imprimirComentarioGlobal;
        decimal _costoVenta;
        TipoEntregaCliente _tipoEntrega;
        ConductoEntrega _conductoEntrega;
        string _textoComentario;
        DateTime? _fechaEntrega;
        DateTime? _fechaEntregado;
        UsuarioDTO _usuarioEntrega;
        DateTime? _usuarioEntregaFecha;
        DateTime? _usuarioEntregaHora;
        UsuarioDTO _usuarioRecibe;
        string _nombreUsuarioRecibeMercancia;
        DateTime? _usuarioRecibeFecha;
        DateTime? _usuarioRecibeHora;
        UsuarioDTO _usuarioElabora;
        DateTime? _usuarioElaboraFecha;
        DateTime? _usuarioElaboraHora;
        UsuarioDTO _usuarioAutoriza;
        DateTime? _usuarioAutorizaFecha;
        DateTime? _usuarioAutorizaHora;
        IList<VentaDetalle> _detalle;
        TipoComprobanteVenta _tipoComprobanteVenta;
        TipoComprobanteVenta _tipoComprobanteVentaCopia;
        IList<VentaOtro> _otros;
        IList<VentaCartaPorte> _etiquetasCartaPorte;
        DateTime? _fechaCancelacion;
        string _observacionesCancelacion;
        DateTime? _horaCancelacion;
        string _rutaReporte;
        string _nombreReporte;
        bool _impreso;
        string _ordenCompraCliente;
        DateTime? _ordenCompraFecha;
        decimal _total;
        decimal _totalSubtotal;
        decimal _totalIvaTrasladado;
        decimal _totalIepsTrasladado;
        decimal _totalIsrRetenido;
        decimal _totalIvaRetenido;
        decimal _tasaIEPS;
        decimal _tasaISRRetenido;
        decimal _tasaIVARetenido;
        decimal _tasaIVATrasladado;
        decimal _totalExento;
        CuentaInventario _cuentaInventario;
        UsuarioDTO _vendedor;
        UsuarioDTO _trabajador;
        bool _estaCopiado;
        bool _cancelarCeros;
        int _pagoA;
        Operador _operador;
        Tractor _tractor;
        Remolque _remolque;
        decimal _montoDecimalesSumar;
        decimal _montoDecimalesIEPSSumar;
        decimal _montoDecimalesILTSumar;
        decimal _montoDecimalesISRSumar;
        decimal _montoDecimalesIVARSumar;
        string _serieDocumentoCopia;
        long _folioDocumentoCopia;
        bool _ivaIncluido;
        int _idCargoExtra;
        decimal _montoCargoExtra;
        decimal _subtotalAntesDesglose;
        decimal _totalIvaAntesDesglose;
        decimal _subtotalAntesDesgloseAntesCancelar;
        decimal _totalIvaAntesDesgloseAntesCancelar;
        string _digitosCuenta;
        CuentaVenta _cuentaVenta;
        CuentaVenta _cuentaVentaOriginal;
        VentaDTO _VentaCanceladaRojo;
        CuentaDeCuentaPorCobrar _cuentaCXCAfecta;
        int _idSerie;
        bool _tiquetFacturado;
        Direccion _direccionFacturacion;
        bool _permiteModificar;
        int _tipoNotaCredito;
        bool _agregarCopiaChofer;
        bool _fueSoloVisita;
        DateTime? _fechaProximavisita;
        string _comentariosVisita;
        decimal _efectivoRecibeUsuario;
        decimal _cambioRecibeCliente;
        string _totalExtra;
        string _totalSecundario;
        UsuarioDTO _atendio;
        bool _esAmortizacion;
        bool _sePagaConCheque;
        bool _esVentaGlobal;
        Destinatario _destinatario;
        ConsignadoA _consignadoDestinatario;
        string _determinante;
        string _determinanteRecoleccion;
        string _plazoEntrega;
        string _placas;
        string _placasRemolque;
        string _referencia;
        string _embarque;
        TipoMovimientoCartaPorte _tipoMovimiento;
        string _otrosDatosCartaPorte;
        IList<VentaDetalleCartaPorte> _detalleCartaPorte;
        bool _esCambioCuentaVenta;
        string _autorizaCartaPorte;
        string _referenciaCartaPorteOriginal;
        TipoCartaPorte _tipoCartaPorte;
        DateTime? _fechaTimbrado;
        string _uuid;
        int _tipoFormaPago;
        int _parcialidadX;
        int _parcialidadDeX;
        bool _esFacturaPadre;
        decimal _montoFolioFiscalOriginal;
        DateTime? _fechaFolioFiscalOriginal;
        string _folioFiscalOriginal;
        TipoComprobanteVentaDTO _tipoComprobanteFacturaPadre;
        string _serieFacturaPadre;
        long _folioFacturaPadre;
        UsuarioDTO _usuarioCancela;
        bool _cargoAfectaTotales;
        bool _cargoAplicaComoDescuento;
        bool _entregarPorNuestraCuenta;
        bool _clienteLlevoMercancia;
        DateTime? _fechaClienteLlevoMercancia;
        bool _notaCreditoAutorizada;
        bool _notaCreditoAutorizadaGenerada;
        decimal _totalDescuentoProrrateado;
        int _idOtraSucursalAfectaInventario;
        int _idTipoPolizaGenerada;
        int _numeroPolizaGenerada;
        int _idCuentaInventarioOrigen;
        int _idCuentaInventarioDestino;

        decimal _totalComprobante;

        decimal _totalIvaTrasladadoSinFormula;


        decimal _totalSubtotalSinFormula;
        decimal _totalSubtotalParaIVASinFormula;
        decimal _totalSubtotalParaTasaCeroSinFormula;

        DateTime _fechaVencimiento;
        int _idOportunidad;
        int _ordenOportunidad;
        bool _solicitarAutorizacionFacturar;
        UsuarioDTO _usuarioMarcoSurtido;
        DateTime? _fechaMarcoSurtido;
        decimal _formulaTotalIVaRetenido;
        int _numeroPacUtilizado;

        bool _utilizoAnticipo;

        decimal _anticipoAplicado;

        int _totalRegistros;

        int _pagosParcialesAplicados;

        decimal _importePagosParcialesAplicados;
        int _totalParcialidadesAplicar;

        int _numeroDocumentos;

        decimal _totalImporteDescuento;

        decimal _totalIEPS;

        bool _cfdiPrueba;

        DatosConvenioResguardo _datosConvenio;

        int _mes;
        int _anio;

        decimal _subtotalNotaCredito;

        decimal _totalSubtotalParaIVATr;

        decimal _subtotalTasaCeroIVATr;

        decimal _subtotalExentoIvaTr;

        decimal _totalIvaRetenidoSinFormula;

        decimal _totalISRRetenidoSinFormula;

        decimal _totalImpuestoLocalTrasladadoSinFormula;

        decimal _totalImpuestoLocalRetenidoSinFormula;

        decimal _totalIepsTrasladadoSinFormula;

        decimal _totalIEPSGasolinaSinFormula=0;

        decimal _totalNumeroImpuestos=0;

        decimal _totalDescuentoPromedio = 0;

        string _atencionA;

        bool _ventaMovil = false;

        decimal _subtotalAnticipo;

        decimal _ivaAnticipo;

        decimal _totalAnticipo;

        UsuarioDTO _usuarioAutorizaCreditoSuspendido;

        bool _existeAutorizacionCreditoSuspendido;
        bool _autorizacionPagarComisiones;

        UsuarioDTO _usuarioAutorizaPagarComisiones;

        DateTime? _autorizaPagarComisionesFecha;

        UsuarioDTO _usuarioAutorizaCreditoExcedido;

        bool _existeAutorizacionCreditoExcedido;

        bool _existeAutorizacionComprobantesVencidos;

        UsuarioDTO _usuarioAutorizaComprobantesVencidos;

        decimal _importeVentaAutorizada;

        DateTime? _usuarioActualizaFecha;
        DateTime? _usuarioActualizaHora;

        string _regimenCfd;

        string _tipoComprobanteImprimir;

        decimal _totalCantidadKilos;

        UsuarioDTO _cobrador;

        decimal _totalVolumen;

        string _umTotalVolumen;

        bool _requisicionCopiada;

        bool _conTraspasoMovimientos;

        bool _esRefacturacion;

        long _idRefacturacionDe;

        bool _noMoverInventario;

        bool _noMoverCartera;

        EstadoOrdenDeServicio _estadoOrdenServicio;

        string _autorizacionResguardo;

        int _idUsuarioAutorizacionResguardo=0;

        decimal _utilidad=0;

        decimal _porcentajeUtilidad;

        
        bool _pedidoCotizacionFacturado;

        string _motivoGanoPerdio;
      
        
        ComercioExterior _complementoComercioExterior=null;

        ComplementoCartaPorte _complementoCartaPorte=null;

        string _contactosCotizacion;

        AddendaBrinovoAriba _addendaBrinovo;

        TipoNotaCredito _tipoNotaCreditoSeleccionada;

        int _ganadaPerdida;

        Prospecto _prospecto = null;

        int _idPeticionCotizacion;

        c_UsoCFDI _usoCfdi;
        IList<VentaCfdiRelacionado> _cfdisRelacionados;

        c_TipoRelacion _tipoRelacionSAT;

        ComplementoPagoVenta _complementoPago;

        bool _actualizado;

        bool _esAnticipo;

        decimal _aplicadoAnticipo;

        decimal _disponibleAnticipo;

        IList<AnticipoRelacionado> _anticiposRelacionados;

        long _idEgresoAnticipo;

        long _idDocumentoRemision;

        FormaPago _condicionPago33;

        MetodoPago _formaPago33;

        DateTime? _vencimiento33;

        decimal _importePago33;

        IList<FacturaComplementoPago> _facturasComplementoPago;

        /// <summary>
        /// Las facturas de un complemento de pago devuelto por error
        /// </summary>
        string _uuidPagoSustituye;

        SucursalDTO _sucursalAfecta;

        /// <summary>
        /// Bool que me permite saber si el usuario selecciono un UUID en la Nota de Credito igual a la que prorrateo
        /// </summary>
        bool _seleccionoUuidNotaCredito = false;

        /// <summary>
        /// String con los UUIDS que afectea la nota de credito y que no existen en SuperAdmin
        /// </summary>
        string _uuidsRelacionadosSinFactura;

        /// <summary>
        /// Le resta el 10% de IVA sobre la base
        /// </summary>
        decimal _retencionGobieno;
        /// <summary>
        /// Es el sorprecio de la suma del importe.
        /// </summary>
        decimal _amortizacionGobierno;

        DepartamentoCliente _departamentoCliente;

        string _numeroRequisicion;

        ParcialesConstruccion _complementoParcialesConstruccion;

        int _dia;
        Vehiculo _vehiculo;
        Chofer _chofer;
        bool _tieneFirmaEntrega;
        string _nombreRecibeMercancia;
        int _calificacionServicio;
        string _comentarioServicio;
        bool _tieneFirmaDevolucion;
        bool _tieneDevolucion;
        string _nombreDevuelveMercancia;
        int _calificacionDevolucion;
        string _motivodelaDevolucion;
        MotivoRegresoMaterial _motivoRegreso;
        UbicacionEntregadoPor _entregadoPor;
        int _estatusCanceladoSAT;
        bool _agregoPagosSinFactura;
        IList<FacturaComplementoPagoManual> _facturasComplementoPagoManual;
        long? _idVentaCopiada;
        bool _esRepAutomatico;
        decimal _totalRep;
        bool _pagadoPue;
        DateTime? _fechaSolicitoCancelacion;
        bool _esRegresoDeAnticipo;
        string _llavesFolio;
        AddendaWellario _addendaWellario;
        bool _esNotaCreditoAutomatica;
        decimal _totalFacturasNotaCreditoAutomatica;
        AddendaSorianaReverse _addendaSorianaReverse;
        long _folioPreImpreso;
        bool _modificadoOffline;
        bool _actualizadoOffline;
        decimal _saldoAnteriorParcialidadesActualizado;
        bool _tieneTokenCreditoOffline;
        bool _esRefacturacionCargaEntrega;
        bool _esReciboDePagoMultiple;
        int _distanciaRuta;
        int _duracionRuta;
        long _idVentaCopiadaAfecta;
        bool _clienteTieneMaterialPrestado;
        int _fechaEmisionEntero;
        bool _marcadoSurtidoPorNotaCredito;
        bool _canceladoAlSustituir;
        string _idsFacturasDivididas;
        string _idRemisionesDivididas;
        long _idComprobanteOriginaDivision;
        bool _tieneSolicitudCancelacion;
        bool _esSolicitudCancelacionEnCeros;
        Usuario _usuarioSolicitaCancelacion;
        DateTime? _fechaSolicitaCancelacionUsuario;
        c_Exportacion _Exportacion;
        c_Periodicidad _periodicidadFacturaGlobal;
        c_Meses _mesesFacturaGlobal;
        int _anioFacturaGlobal;
        bool _esReexpedicionPorCambioRegimen;
        long _folioAntesReexpedicionPorCambioRegimen;
        int _idEstadoSolicitudNotaCredito;
        UsuarioDTO _usuarioAutorizaContadoCredito;
        decimal totalEnKilosTablero;
        AddendaInbursa _addendaInbursa;
        DateTime? _fechaCancelacionSAT;
        string _estatusCancelacionSAT;
        bool _pendienteEnvioCancelacionSAT;
        bool _confirmacionNotaCreditoVacia;
        bool _liberadoCredito;
        decimal _importeLiberado;
        bool _esVentaEnCorteCaja;
        bool _liberoInventario;
        c_MotivosCancelacion _motivoCancelacionSat;
        string _uuidSustitucion;
        bool _copioTicket;
        bool _tieneComisionLinea;
        bool _dividido;
        bool _esComprobanteGeneradoDividido;
        DateTime? _fechaAtencionEmail;
        decimal _importeResguardoAplicado;
        string _serieFolioFacturaReceta;
        bool _recetaFacturada;
        decimal _iepsTicket;
        string _uuidsRelacionados;
        IList<ComplementoPagoVenta> _listaComplementoPago;
        bool _solicitarTarjetaPuntos;
        int _puntosDejoAcumular;
        int _saldoActualPuntos;
        int _saldoAnteriorPuntos;
        int _puntosAcumulados;
        string _codigoTarjetaPuntos;
        bool _noPermiteProducir;
        long _idFacturaRemisionada;
        bool _esResguardo;
        InformacionMedica _informacionMedica;
        string _descripcionFalla;
        string _servicioRealizado;
        DatosEntregaComprobante _datosEntregaNuestraCuenta;
        VentaDTO _ventaFacturada;
        bool _esRazonado;
        string _serieFolioFacturado;
        IList<VentaAfecta> _ventaAfecta;
        decimal _totalIvaTrasladadoAnticipoAplicado;
        decimal _totalIvaTrasladadoAnticipoFacturado;
        decimal _totalIvaTrasladadoAnticipo;
        decimal _totalSubtotalParaTasaCero;
        decimal _subtotalAnticipoFacturado;
        decimal _subtotalAnticipoFacturadoSinFormula;
        decimal _totalIvaTrasladadoAnticipoFacturadoSinFormula;
        decimal _totalIvaTrasladadoAnticipoAplicadoSinFormula;
        decimal _subtotalAnticipoAplicadoSinFormula;
        decimal _totalSinAnticipoSinFormula;
        decimal _totalIvaTrasladadoAnticipoSinFormula;
        decimal _subtotalAnticipoComprobanteSinFormula;
        decimal _subtotalAnticipoComprobante;
        decimal _totalSinAnticipo;
        decimal _totalSubtotalParaIVA;
        decimal _totalSubtotalExentoSinFormula;
        Proyecto _proyecto;
        FaseProyecto _fase;
        long _idFacturaTicket;

        [DataMember]
        public decimal DescuentoFinanciero
        {
            get { return _descuentoFinanciero; }
            set { this._descuentoFinanciero = value; }
        }
        decimal _descuentoFinanciero;

        /// <summary>
        /// Le proporciona un folio de contrato único al comprobante
        /// </summary>
        [DataMember]
        public long FolioContratoRenta
        {
            get
            { return this._folioContratoRenta; }
            set
            { this._folioContratoRenta = value; }
        }
        long _folioContratoRenta;

        /// <summary>
        /// Contiene la última fecha en la que se actualizo componentes del comprobante (Importes e Impuestos) como los flete y seguro
        /// </summary>
        [DataMember]
        public InformacionRenta InformacionRenta
        {
            get
            { return this._informacionRenta; }
            set
            { this._informacionRenta = value; }
        }
        InformacionRenta _informacionRenta;

        /// <summary>
        /// Es la nveal sobre la parte del contenedor para el cálculo del Rol(Dias)
        /// </summary>
        [DataMember]
        public int IdConceptoSeleccionado
        {
            get
            { return this._idConceptoSeleccionado; }
            set
            { this._idConceptoSeleccionado = value; }
        }
        int _idConceptoSeleccionado;

        /// <summary>
        /// Cuando se solicita carta porte, no se toma el anticipo
        /// </summary>
        [DataMember]
        public decimal SaldoEliminadoAnticipo
        {
            get { return _saldoEliminadoAnticipo; }
            set { _saldoEliminadoAnticipo = value; }
        }
        decimal _saldoEliminadoAnticipo;

        /// <summary>
        /// Para referenciar cual es la orden de producción que el actual comprobante afectó, para en caso de eliminación actualizar el pedido
        /// </summary>
        [DataMember]
        public long IdOrdenProduccionGenerada
        {
            get { return _idOrdenProduccionGenerada; }
            set { _idOrdenProduccionGenerada = value; }
        }
        long _idOrdenProduccionGenerada;

        /// <summary>
        /// Para referenciar la serie y folio de la Orden de Producción que se Genero de la Venta
        /// </summary>
        [DataMember]
        public string SerieFolioGeneradaOrdenProduccion
        {
            get { return _serieFolioGeneradaOrdenProduccion; }
            set { _serieFolioGeneradaOrdenProduccion = value; }
        }

        /// <summary>
        /// Para referenciar la serie y folio de la Orden de Producción Origen de la Venta
        /// </summary>
        [DataMember]
        public string SerieFolioOriginaOrdenProduccion
        {
            get { return _serieFolioOriginaOrdenProduccion; }
            set { _serieFolioOriginaOrdenProduccion = value; }
        }
        /// <summary>
        /// Es el monto del saldo que sobraba en el resguardo
        /// </summary>
        [DataMember]
        public decimal ImporteLiberado
        {
            get
            {
                return _importeLiberado;
            }
            set
            {
                _importeLiberado = value;
            }
        }
        /// <summary>
        /// Indica si el usuario con poder de autorizacion solicito mas credito para un cliente
        /// </summary>
        [DataMember]
        public bool LiberadoCredito
        {
            get
            {
                return _liberadoCredito;
            }
            set
            {
                _liberadoCredito = value;
            }
        }
        /// <summary>
        /// Cuando se intenta guardar una factura que esta en Ceros, marca un error pero le permite al usuario guardar
        /// en caso de que marque OK; es cuando este bool le pasa a true; eso se inicializa en el flujo de WinformFactura
        /// </summary>
        [DataMember]
        public bool ConfirmacionNotaCreditoVacia
        {
            get
            {
                return _confirmacionNotaCreditoVacia;
            }
            set
            {
                _confirmacionNotaCreditoVacia = value;
            }
        }

        /// <summary>
        /// Para realizar la validacionc correspondiente del Repetido
        /// </summary>
        public bool ValidarRepetido
        {
            get { return _validarRepetido; }
            set { _validarRepetido = value; }
        }

        /// <summary>
        /// Para escribir comentarios cuando se hacen solicitudes de creditos
        /// </summary>
        [DataMember]
        public string ComentariosCredito
        {
            get { return _comentariosCredito; }
            set { _comentariosCredito = value; }
        }

        /// <summary>
        /// Guarda el error que un PAC arrojo al momento de enviar una cancelacion
        /// </summary>
        [DataMember]
        public string ErrorCancelacionSATDespues
        {
            get { return _errorCancelacionSATDespues; }
            set { _errorCancelacionSATDespues = value; }
        }
       
        /// <summary>
        /// Cuando un pac es especifico para cancelar debes de reenviar la cancelacion; con esto me indica si alguna factura debe ser reenviada a cancelar
        /// </summary>
        [DataMember]
        public bool PendienteEnvioCancelacionSAT
        {
            get { return _pendienteEnvioCancelacionSAT; }
            set { _pendienteEnvioCancelacionSAT = value; }
        }

        /// <summary>
        /// Campo para escribir observaciones del pedido, se pintaran en reportes
        /// </summary>
        [DataMember]
        public string ObservacionesPedido
        {
            get { return _observacionesPedido; }
            set { _observacionesPedido = value; }
        }

        /// <summary>
        /// Campo que indica si se esta cancelando una venta física con bandera de tipo "Venta en Corte de caja"
        /// </summary>
        [DataMember]
        public bool EsVentaEnCorteCaja
        {
            get { return _esVentaEnCorteCaja; }
            set { _esVentaEnCorteCaja = value; }
        }
        
        /// <summary>
        /// El estatus que regresa el SAT al cancelar una venta
        /// </summary>
        [DataMember]
        public string EstatusCancelacionSAT
        {
            get { return _estatusCancelacionSAT; }
            set { _estatusCancelacionSAT = value; }
        }

        /// <summary>
        /// Fecha que regresa el SAT al cancelar la venta
        /// </summary>
        [DataMember]
        public DateTime? FechaCancelacionSAT
        {
            get { return _fechaCancelacionSAT; }
            set { _fechaCancelacionSAT = value; }
        }

        /// <summary>
        /// Addenda se podra utilizar en facturacion en linea
        /// </summary>
        [DataMember]
        public AddendaInbursa AddendaInbursa
        {
            get { return _addendaInbursa; }
            set { _addendaInbursa = value; }
        }    
        
        /// <summary>
        /// Indica si libero el Inventario Apartado o no; cuando se autorizar una facturacion de un comprobante; solo una vez se libera
        /// </summary>
        [DataMember]
        public bool LiberoInventario
        {
            get { return _liberoInventario; }
            set { _liberoInventario = value; }
        }


        /// <summary>
        /// Para almacenar el total en kilos según el tablero
        /// </summary>
        [DataMember]
        public decimal TotalEnKilosTablero
        {
            get { return totalEnKilosTablero; }
            set { totalEnKilosTablero = value; }
        }
        
        /// <summary>
        /// El vendedor que autorizo el purgar de transito de contado a credito
        /// </summary>
        [DataMember]
        public UsuarioDTO UsuarioAutorizaContadoCredito
        {
            get { return _usuarioAutorizaContadoCredito; }
            set { _usuarioAutorizaContadoCredito = value; }
        }
                
        /// <summary>
        /// Las observaciones que se capturaron al momento de solicitar una nota de credito
        /// </summary>
        [DataMember]
        public string ObservacionesSolicitudNotaCredito
        {
            get { return _observacionesSolicitudNotaCredito; }
            set { _observacionesSolicitudNotaCredito = value; }
        }
        
        /// <summary>
        /// El Id Estado de la Solicitud de Nota de Credito; uno para que se refleje como Pendiente en el Mobil
        /// </summary>
        [DataMember]
        public int IdEstadoSolicitudNotaCredito
        {
            get { return _idEstadoSolicitudNotaCredito; }
            set { _idEstadoSolicitudNotaCredito = value; }
        }

        /// <summary>
        /// Sirve para guardar el folio con el que se genero la venta para cuando se eliminen poder restaurarla a su ultimo folio previo
        /// </summary>
        [DataMember]
        public long FolioAntesReexpedicionPorCambioRegimen
        {
            get { return _folioAntesReexpedicionPorCambioRegimen; }
            set { _folioAntesReexpedicionPorCambioRegimen = value; }
        }

        /// <summary>
        /// Determina si la factura es una Reexpedicion
        /// </summary>
        [DataMember]
        public bool EsReexpedicionPorCambioRegimen
        {
            get { return _esReexpedicionPorCambioRegimen; }
            set { _esReexpedicionPorCambioRegimen = value; }
        }

        /// <summary>
        /// Para saber a quien se le agrego crédito de forma manual en el carguero
        /// </summary>
        [DataMember]
        public UsuarioDTO Cobrador
        {
            get { return _cobrador; }
            set { _cobrador = value; }
        }
                
        /// <summary>
        /// Va guardar el año para facturacion global
        /// </summary>
        [DataMember]
        public int AnioFacturaGlobal
        {
            get { return _anioFacturaGlobal; }
            set { _anioFacturaGlobal = value; }
        }

        /// <summary>
        /// Va guardar el mes para facturacion global
        /// </summary>
        [DataMember]
        public c_Meses MesesFacturaGlobal
        {
            get { return _mesesFacturaGlobal; }
            set { _mesesFacturaGlobal = value; }
        }


        /// <summary>
        /// c_Periodicidad para la Factura Global
        /// </summary>
        [DataMember]
        public c_Periodicidad PeriodicidadFacturaGlobal
        {
            get { return _periodicidadFacturaGlobal; }
            set { _periodicidadFacturaGlobal = value; }
        }

        /// <summary>
        /// Campo que se utiliza para los catalogos
        /// </summary>
        [DataMember]
        public c_Exportacion Exportacion
        {
            get
            {
                return _Exportacion;
            }
            set
            {
                _Exportacion = value;
            }
        }

        /// <summary>
        /// Catalogo utlizado para cancelaciones 4.0
        /// </summary>
        [DataMember]
        public c_MotivosCancelacion MotivoCancelacionSat
        {
            get
            {
                return _motivoCancelacionSat;
            }
            set
            {
                _motivoCancelacionSat = value;
            }
        }

        /// <summary>
        /// UUID del comprobante que sustituye a este en la cancelacion
        /// </summary>
        [DataMember]
        public string UuidSustitucion
        {
            get
            {
                return _uuidSustitucion;
            }
            set
            {
                _uuidSustitucion = value;
            }
        }

        [DataMember]
        public bool CambiarPrecio
        {
            get
            {
                return _cambiarPrecio;
            }
            set
            {
                _cambiarPrecio = value;
            }
        }

        /// <summary>
        /// Utilizado para poder cambiar la cantidad al cambiar la unidad de medida de salida
        /// </summary>
        [DataMember]
        public bool CambiarCantidad
        { get; set; }

        [DataMember]
        public bool CopioTicket
        {
            get
            {
                return _copioTicket;
            }
            set
            {
                _copioTicket = value;
            }
        }

        [DataMember]
        public DateTime? FechaSolicitaCancelacionUsuario
        {
            get { return _fechaSolicitaCancelacionUsuario; }
            set { _fechaSolicitaCancelacionUsuario = value; }
        }
        /// <summary>
        /// Motivo por el cual se solicitó la cancelación de la venta
        /// </summary>
        [DataMember]
        public string MotivoCancelacionSolicitud
        {
            get { return _motivoCancelacionSolicitud; }
            set { _motivoCancelacionSolicitud = value; }
        }

        /// <summary>
        /// Usuario que solicita la cancelación de la venta
        /// </summary>
        [DataMember]
        public Usuario UsuarioSolicitaCancelacion
        {
            get { return _usuarioSolicitaCancelacion; }
            set { _usuarioSolicitaCancelacion = value; }
        }
        /// <summary>
        /// Si esta soliciutd de cancelacion es cancelada en ceros y no debe invocar el web service de cancelacion
        /// </summary>
        [DataMember]
        public bool EsSolicitudCancelacionEnCeros
        {
            get { return _esSolicitudCancelacionEnCeros; }
            set { _esSolicitudCancelacionEnCeros = value; }
        }
        /// <summary>
        /// Determina si tiene una solicitud para cancelar esta venta pendiente de autorización
        /// </summary>
        [DataMember]
        public bool TieneSolicitudCancelacion
        {
            get { return _tieneSolicitudCancelacion; }
            set { _tieneSolicitudCancelacion = value; }
        }

        /// <summary>
        /// Campo que se captura cuando se envia una factura a otra cuenta
        /// </summary>
        public string MensajeCambioCuenta
        {
            get { return _mensajeCambioCuenta; }
            set { _mensajeCambioCuenta = value; }
        }

        /// <summary>
        /// A la factura se le sumará comisión
        /// </summary>
        [DataMember]
        public bool TieneComisionLinea
        {
            get { return _tieneComisionLinea; }
            set { _tieneComisionLinea = value; }
        }

        /// <summary>
        /// Campo utilizado para cuando la aplicaicón se topa con un comprobante sin RFC
        /// </summary>
        [DataMember]
        public string SerieFolioComprobanteOriginaDivision
        {
            get { return _serieFolioComprobanteOriginaDivision; }
            set { _serieFolioComprobanteOriginaDivision = value; }
        }

        /// <summary>
        /// Campo utilizado para cuando la aplicaicón se topa con un comprobante sin RFC
        /// </summary>
        [DataMember]
        public long IdComprobanteOriginaDivision
        {
            get { return _idComprobanteOriginaDivision; }
            set { _idComprobanteOriginaDivision = value; }
        }

        /// <summary>
        /// Campo utilizado para cuando se divide una remision; aqui si tendre los ID's concatenados de los otros comprobantes generados.
        /// </summary>
        [DataMember]
        public string IdRemisionesDivididas
        {
            get { return _idRemisionesDivididas; }
            set { _idRemisionesDivididas = value; }
        }

        /// <summary>
        /// Campo utilizado para cuando prorratea la Factura; aqui son los comprobantes que se genereron como Facturas 
        /// </summary>
        [DataMember]
        public string IdsFacturasDivididas
        {
            get { return _idsFacturasDivididas; }
            set { _idsFacturasDivididas = value; }
        }

        /// <summary>
        /// Bool que indica si se prorrateo/divido algo para marcar los no generados en los reportes
        /// </summary>
        [DataMember]
        public bool Dividido
        {
            get { return _dividido; }
            set { _dividido = value; }
        }

        /// <summary>
        /// Bool que indica si el Comprobante se genero al prorratear/dividir un comprobante anterior
        /// </summary>
        [DataMember]
        public bool EsComprobanteGeneradoDividido
        {
            get { return _esComprobanteGeneradoDividido; }
            set { _esComprobanteGeneradoDividido = value; }
        }
       
        /// <summary>
        /// Dice la fecha cuando se marco la atencion de un email ecommerce
        /// </summary>
        [DataMember]
        public DateTime? FechaAtencionEmail
        {
            get { return _fechaAtencionEmail; }
            set { _fechaAtencionEmail = value; }
        }

        /// <summary>
        /// Para almacenar el email de ecommerce
        /// </summary>
        [DataMember]
        public string EmailEcommerce
        {
            get { return _emailEcommerce; }
            set { _emailEcommerce = value; }
        }

        /// <summary>
        /// Relativo Covid
        /// </summary>
        [DataMember]
        public int TotalPiezas
        {
            get { return _totalPiezas; }
            set { _totalPiezas = value; }
        }
        int _totalPiezas;

        /// <summary>
        /// Relativo Covid
        /// </summary>
        [DataMember]
        public decimal TotalTKL
        {
            get { return _totalTKL; }
            set { _totalTKL = value; }
        }
        decimal _totalTKL;

        /// <summary>
        /// Relativo Covid
        /// </summary>
        [DataMember]
        public int PiezasSueltas
        {
            get { return _piezasSueltas; }
            set { _piezasSueltas = value; }
        }
        int _piezasSueltas;

        /// <summary>
        /// Relativo Covid
        /// </summary>
        [DataMember]
        public int CajasCompletas
        {
            get { return _cajasCompletas; }
            set { _cajasCompletas = value; }
        }
        int _cajasCompletas;

        /// <summary>
        /// Bool que se marca de manera automática cuando muestra el impuestocovid;
        /// indica si es donacion o venta.
        /// </summary>
        [DataMember]
        public bool EsDonacionCovid
        {
            get { return _esDonacionCovid; }
            set { _esDonacionCovid = value; }
        }
        bool _esDonacionCovid;

        /// <summary>
        /// Almacena el numero de orden de ecommerce
        /// </summary>
        [DataMember]
        public long NumeroOrdenComercio
        {
            get { return _numeroOrdenComercio; }
            set { _numeroOrdenComercio = value; }
        }
        long _numeroOrdenComercio;

        /// <summary>
        /// Determina si es una venta de ecommerce
        /// </summary>
        [DataMember]
        public bool DesdeEcommerce
        {
            get { return _desdeEcommerce; }
            set { _desdeEcommerce = value; }
        }
        bool _desdeEcommerce;
       
        /// <summary>
        /// Determina si el comprobante se cancelo al momento de sustituir la informacion de la factura
        /// </summary>
        [DataMember]
        public bool CanceladoAlSustituir
        {
            get { return _canceladoAlSustituir; }
            set { _canceladoAlSustituir = value; }
        }

        /// <summary>
        /// Utilizado para saber si la nota de credito que sea devolucion sobre factura sirve algo el envio
        /// </summary>
        [DataMember]
        public bool MarcadoSurtidoPorNotaCredito
        {
            get
            {
                return _marcadoSurtidoPorNotaCredito;
            }
            set
            {
                _marcadoSurtidoPorNotaCredito = value;
            }
        }

        /// <summary>
        /// Para poder facturar la carga y entrega y saber en dónde facutró
        /// </summary>
        [DataMember]
        public long IdComprobanteCargaEntrega
        {
            get
            {
                return _idComprobanteCargaEntrega;
            }
            set
            {
                _idComprobanteCargaEntrega = value;
            }
        }
        long _idComprobanteCargaEntrega;


        /// <summary>
        /// Para saber si lo que se esta surtiendo; es por proyecto de carga y entrega
        /// </summary>
        [DataMember]
        public bool SurtidaPorCargaEntrega
        {
            get
            {
                return _surtidaPorCargaEntrega;
            }
            set
            {
                _surtidaPorCargaEntrega = value;
            }
        }
        bool _surtidaPorCargaEntrega;
        /// <summary>
        /// Para almacenar la fecha de emision en entero
        /// </summary>
        [DataMember]
        public int FechaEmisionEntero
        {
            get
            {
                return _fechaEmisionEntero;
            }
            set
            {
                _fechaEmisionEntero = value;
            }
        }
        
        /// <summary>
        /// Cuando el cliente tenga un created pero que no me firme, puedo marcar esto y con ello ya me lo firma
        /// </summary>
        [DataMember]
        public bool ClienteTieneMaterialPrestado
        {
            get
            {
                return _clienteTieneMaterialPrestado;
            }
            set
            {
                _clienteTieneMaterialPrestado = value;
            }
        }

        /// <summary>
        /// Para poder forzar la facturacion de la venta preimpresa
        /// </summary>
        [DataMember]
        public long IdVentaCopiadaAfecta
        {
            get
            {
                return _idVentaCopiadaAfecta;
            }
            set
            {
                _idVentaCopiadaAfecta = value;
            }
        }

        /// <summary>
        /// Relativo a los datos Fiscales que son exclusivos de la 4.0
        /// </summary>
        [DataMember]
        public string LeyendaFiscal
        {
            get
            {
                return _leyendaFiscal;
            }
            set
            { _leyendaFiscal = value;
            }
        }
        string _leyendaFiscal;

        /// <summary>
        /// Relativo a los datos Fiscales que son exclusivos de la 4.0
        /// </summary>
        [DataMember]
        public string NormaFiscal
        {
            get
            {
                return _normaFiscal;
            }
            set
            {
                _normaFiscal = value;
            }
        }
        string _normaFiscal;

        /// <summary>
        /// Relativo a los datos Fiscales que son exclusivos de la 4.0
        /// </summary>
        [DataMember]
        public string DisposicionFiscal
        {
            get
            {
                return _disposicionFiscal;
            }
            set
            {
                _disposicionFiscal = value;
            }
        }
        string _disposicionFiscal;

        /// <summary>
        /// Sirve para asginar en una cadena las distancias de una ruta
        /// </summary>
        [DataMember]
        public string CadenaDistanciaRuta
        {
            get
            {
                return _cadenaDistanciaRuta;
            }
            set
            {
                _cadenaDistanciaRuta = value;
            }
        }

        /// <summary>
        /// Almacena la distancia o kilometraje de una ruta en CP40
        /// </summary>
        [DataMember]
        public int DistanciaRuta
        {
            get
            {
                return _distanciaRuta;
            }
            set
            {
                _distanciaRuta = value;
            }
        }

        /// <summary>
        /// Sirve para asginar en una cadena la duracion de un recorrido
        /// </summary>
        [DataMember]
        public string CadenaDuracionRuta
        {
            get
            {
                return _cadenaDuracionRuta;
            }
            set
            {
                _cadenaDuracionRuta = value;
            }
        }

        /// <summary>
        /// Duracion de la ruta, en CP40
        /// </summary>
        [DataMember]
        public int DuracionRuta
        {
            get
            {
                return _duracionRuta;
            }
            set
            {
                _duracionRuta = value;
            }
        }

        /// <summary>
        /// Bool que se marca de manera automática cuando muestra la addenda es de pagos.
        /// </summary>
        [DataMember]
        public bool EsReciboDePagoMultiple
        {
            get { return _esReciboDePagoMultiple; }
            set { _esReciboDePagoMultiple = value; }
        }

        /// <summary>
        /// Es el monto del anticipo para carta de responsabilidad
        /// </summary>
        [DataMember]
        public decimal ImporteResguardoAplicado
        {
            get
            {
                return _importeResguardoAplicado;
            }
            set
            {
                _importeResguardoAplicado = value;
            }
        }

        /// <summary>
        /// Para marcar si es una refacturacion por carga y entrega
        /// </summary>
        [DataMember]
        public bool EsRefacturacionCargaEntrega
        {
            get
            {
                return _esRefacturacionCargaEntrega;
            }
            set
            {
                _esRefacturacionCargaEntrega = value;
            }
        }

        /// <summary>
        /// Token generado por el ServicioCrédito al generar alguna venta, para poder hacer
        /// la actualización de la cartera al digitalizar esa venta
        /// </summary>
        [DataMember]
        public bool TieneTokenCreditoOffline
        {
            get
            {
                return _tieneTokenCreditoOffline;
            }
            set
            {
                _tieneTokenCreditoOffline = value;
            }
        }
        long _folioGenerado;

        [DataMember]
        public long FolioGenerado
        {
            get
            {
                return _folioGenerado;
            }
            set
            {
                _folioGenerado= value;
            }
        }

        long _folioRecibido;
        [DataMember]
        public long FolioRecibido
        {
            get
            {
                return _folioRecibido;
            }
            set
            {
                _folioRecibido = value;
            }
        }

        /// <summary>
        /// Decimal para actualizar el crédito en NuevoCredito
        /// </summary>
        [DataMember]
        public decimal SaldoAnteriorParcialidadesActualizado
        {
            get
            {
                return _saldoAnteriorParcialidadesActualizado;
            }
            set
            {
                _saldoAnteriorParcialidadesActualizado = value;
            }
        }

        /// <summary>
        /// Bool que se marca de manera automática si se actualizó la cartera del comprobante en el servidor
        /// </summary>
        [DataMember]
        public bool ActualizadoOffline
        {
            get { return _actualizadoOffline; }
            set { _actualizadoOffline = value; }
        }

        /// <summary>
        /// Bool que se marca de manera automática si un comprobante fue modificado offline
        /// </summary>
        [DataMember]
        public bool ModificadoOffline
        {
            get { return _modificadoOffline; }
            set { _modificadoOffline = value; }
        }

        /// <summary>
        /// El folio que viene preimpreso en la forma
        /// </summary>
        [DataMember]
        public long FolioPreImpreso
        {
            get { return _folioPreImpreso; }
            set { _folioPreImpreso = value; }
        }

        /// <summary>
        /// Datos en la addenda para Soriana Grandes y Chicas 
        /// </summary>
        [DataMember]
        public AddendaSorianaReverse AddendaSorianaReverse
        {
            get 
            {
                return _addendaSorianaReverse;
            }
            set 
            {
                _addendaSorianaReverse = value;
            }
        }

        /// <summary>
        /// Para poder imprimir la informacion del comentario de pedido y cancelacion
        /// </summary>
        [DataMember]
        public string VentaAntesCancelar 
        { 
            get { return _ventaAntesCancelar; } 
            set { _ventaAntesCancelar = value; }
        }

        /// <summary>
        /// Almacena los documento de la devolucion automatica de carga y entrega
        /// </summary>
        public string StrFacturasNotaCreditoAutomatica
        {
            get { return strFacturasNotaCreditoAutomatica; }
            set { strFacturasNotaCreditoAutomatica = value; }
        }

        /// <summary>
        /// Sumatoria de las notas de credito autodmaticas; no significa que se vayan a aplicar, son las que se generaron; si tiene uuid es porque se generaron
        /// </summary>
        [DataMember]
        public decimal TotalFacturasNotaCreditoAutomatica
        {
            get { return _totalFacturasNotaCreditoAutomatica; }
            set { _totalFacturasNotaCreditoAutomatica = value; }
        }

        
        /// <summary>
        /// Almacena los identificadores de nota de credito automatica cuando es devolucion de carga y entrega
        /// </summary>
        [DataMember]
        public bool EsNotaCreditoAutomatica1
        {
            get { return _esNotaCreditoAutomatica ; }
            set { _esNotaCreditoAutomatica = value; }
        }

        /// <summary>
        /// Almacena los identificadores de nota de credito automatica cuando es devolucion de carga y entrega
        /// </summary>
        [DataMember]
        public bool EsNotaCreditoAutomatica
        {
            get { return _esNotaCreditoAutomatica; }
            set { _esNotaCreditoAutomatica = value; }
        }
        /// <summary>
        /// Campo con data para la AddendaWellario; es cuando afecta una nota de credito a facturas de Wellario
        /// </summary>
        [DataMember]
        public AddendaWellario AddendaWellario
        {
            get
            {
                return _addendaWellario;
            }
            set
            {
                _addendaWellario = value;
            }
        }

        /// <summary>
        /// Almacenar las llaves del folio
        /// </summary>
        [DataMember]
        public string LlavesFolio
        {
            get { return _llavesFolio; }
            set { _llavesFolio = value; }
        }

        /// <summary>
        /// Para marcar cuando se regresa algo agregado con anticipo, no con carta de resguardo, sino que firma y se lleva el material, es como una devolucion
        /// </summary>
        [DataMember]
        public bool EsRegresoDeAnticipo
        {
            get { return _esRegresoDeAnticipo; }
            set { _esRegresoDeAnticipo = value; }
        }

        /// <summary>
        /// Fecha que indica cuando se solicito la cancelación desde la movil
        /// </summary>
        [DataMember]
        public DateTime? FechaSolicitoCancelacion
        {
            get { return _fechaSolicitoCancelacion; }
            set { _fechaSolicitoCancelacion = value; }
        }

        /// <summary>
        /// Bool que indica si el comprobante era PPD pero se pago todo DE sus comprobantes relacionados.
        /// </summary>
        [DataMember]
        public bool PagadoPue
        {
            get { return _pagadoPue; }
            set { _pagadoPue = value; }
        }

        /// <summary>
        /// Para almacenar el importe total de los repositorios que se estan insertando
        /// </summary>
        [DataMember]
        public decimal TotalRep
        {
            get { return _totalRep; }
            set { _totalRep = value; }
        }

        /// <summary>
        /// Bool que indica si el comprobante es esRep o EsNota Automatico, o Digitalziado; no se debe de ver en el modulo de comprobates digitalizados
        /// </summary>
        [DataMember]
        public bool EsRepAutomatico
        {
            get { return _esRepAutomatico; }
            set { _esRepAutomatico = value; }
        }

        /// <summary>
        /// Identificador de la venta que se copio de origen
        /// </summary>
        [DataMember]
        public Nullable<long> IdVentaCopiada
        {
            get { return _idVentaCopiada; }
            set { _idVentaCopiada = value; }
        }
                        
        /// <summary>
        /// Guarda las facturas que se pagaron en un complemento de pago manual ( comprobantes pasados )
        /// y que se marcaron como facturas sin uuid en un botin donde el cliente asociaba facturas
        /// manuales a un complemento de pago
        /// </summary>
        [DataMember]
        public IList<FacturaComplementoPagoManual> FacturasComplementoPagoManual
        {
            get { return _facturasComplementoPagoManual; }
            set { _facturasComplementoPagoManual = value; }
        }

        /// <summary>
        /// Bool utilizado para saber si se requiere facturar solo pagos sin facturas o no
        /// </summary>
        [DataMember]
        public bool AgregoPagosSinFactura
        {
            get { return _agregoPagosSinFactura; }
            set { _agregoPagosSinFactura = value; }
        }

        /// <summary>
        /// Almacena las facturas digitalizadas que esten asociadas a un CFD
        /// </summary>
        [DataMember]
        public IList<FacturaComplementoPago> FacturasComplementoPago
        {
            get { return _facturasComplementoPago; }
            set { _facturasComplementoPago = value; }
        }

        /// <summary>
        /// Indica si se solicito la cancelacion desde portal SAT
        /// </summary>
        [DataMember]
        public int EstatusCanceladoSAT
        {
            get { return _estatusCanceladoSAT; }
            set { _estatusCanceladoSAT = value; }
        }

        /// <summary>
        /// Comentarios que se aparecen en archivos PDF sobre satisfaccion de sevicio
        /// </summary>
        [DataMember]
        public string ComentarioServicio
        {
            get { return _comentarioServicio; }
            set { _comentarioServicio = value; }
        }

        /// <summary>
        /// Para almacenar la calificación del servicio durante la entrega
        /// </summary>
        [DataMember]
        public int CalificacionServicio
        {
            get { return _calificacionServicio; }
            set { _calificacionServicio = value; }
        }


        /// <summary>
        /// Nombre de la sucursal Destino para Cuenta de Inventario
        /// </summary>
        [DataMember]
        public string NombreCuentaInventarioDestino
        {
            get { return _nombreCuentaInventarioDestino; }
            set
            {
                _nombreCuentaInventarioDestino = value;
            }
        }

        /// <summary>
        /// Nombre de la sucursal Origen para Cuenta de Inventario
        /// </summary>
        [DataMember]
        public string NombreCuentaInventarioOrigen
        {
            get { return _nombreCuentaInventarioOrigen; }
            set
            {
                _nombreCuentaInventarioOrigen = value;
            }
        }


        /// <summary>
        /// El nombre de quien recibio la mercancia 
        /// </summary>
        [DataMember]
        public string NombreRecibeMercancia
        {
            get
            {
                return _nombreRecibeMercancia;
            }
            set
            {
                _nombreRecibeMercancia = value;
            }
        }

        /// <summary>
        /// O Si tiene firma u otro medio para confirmar la entrega
        /// </summary>
        [DataMember]
        public bool TieneFirmaEntrega
        {
            get
            {
                return _tieneFirmaEntrega;
            }
            set
            {
                _tieneFirmaEntrega = value;
            }
        }

        /// <summary>
        /// Bool que almacena si tiene devolucion
        /// </summary>
        [DataMember]
        public bool TieneDevolucion
        {
            get
            {
                return _tieneDevolucion;
            }
            set
            {
                _tieneDevolucion = value;
            }
        }

        /// <summary>
        /// O Si tiene firma u otro medio para confirmar la devolucion
        /// </summary>
        [DataMember]
        public bool TieneFirmaDevolucion
        {
            get
            {
                return _tieneFirmaDevolucion;
            }
            set
            {
                _tieneFirmaDevolucion = value;
            }
        }

        /// <summary>
        /// El nombre de quien recibio la devolucion de mercancia 
        /// </summary>
        [DataMember]
        public string NombreDevuelveMercancia
        {
            get
            {
                return _nombreDevuelveMercancia;
            }
            set
            {
                _nombreDevuelveMercancia = value;
            }
        }

        /// <summary>
        /// Para almacenar la calificación del servicio durante la devolucion
        /// </summary>
        [DataMember]
        public int CalificacionDevolucion
        {
            get { return _calificacionDevolucion; }
            set { _calificacionDevolucion = value; }
        }

        /// <summary>
        /// Se guarda en cuadno se hace una devolucion plaza a CEDIS
        /// </summary>
        [DataMember]
        public string MotivodelaDevolucion
        {
            get { return _motivodelaDevolucion; }
            set { _motivodelaDevolucion = value; }
        }

        /// <summary>
        /// Se guarda en cuadno se hace una devolucion plaza a CEDIS
        /// </summary>
        [DataMember]
        public MotivoRegresoMaterial MotivoRegreso
        {
            get { return _motivoRegreso; }
            set { _motivoRegreso = value; }
        }

        /// <summary>
        /// Usuario que Entrega la Mercancia
        /// </summary>
        [DataMember]
        public UbicacionEntregadoPor EntregadoPor
        {
            get { return _entregadoPor; }
            set { _entregadoPor = value; }
        }

        /// <summary>
        /// Referencia de la Unidad Vehiculo para cuando es un comprobante de Carga Entrega
        /// </summary>
        [DataMember]
        public Vehiculo Vehiculo
        {
            get { return _vehiculo; }
            set { _vehiculo = value; }
        }

        /// <summary>
        /// Referencia del Chofer para cuando es un comprobante de Carga Entrega
        /// </summary>
        [DataMember]
        public Chofer Chofer
        {
            get { return _chofer; }
            set { _chofer = value; }
        }


        /// <summary>
        /// Para poder saber de manera local a que dia pertenece la venta
        /// </summary>
        [DataMember]
        public int Dia
        {
            get { return _dia; }
            set { _dia = value; }
        }

        /// <summary>
        /// Objeto para guardar la informacion de la Poliza de Seguro
        /// </summary>
        [DataMember]
        public ParcialesConstruccion ComplementoParcialesConstruccion
        {
            get
            {
                return _complementoParcialesConstruccion;
            }
            set
            {
                _complementoParcialesConstruccion = value;
            }
        }
        
        /// <summary>
        /// Serie y Folio que le genero al comprobante cuando es que se facturo la factura
        /// </summary>
        [DataMember]
        public string SerieFolioFacturaReceta
        {
            get { return _serieFolioFacturaReceta; }
            set { _serieFolioFacturaReceta = value; }
        }

        /// <summary>
        /// Bool para marcar si la receta se facturo
        /// </summary>
        [DataMember]
        public bool RecetaFacturada
        {
            get { return _recetaFacturada; }
            set { _recetaFacturada = value; }
        }


        /// <summary>
        /// Este campo es específico para saber de que cliente es la requisicion, y aparezca en reportes relativos a esta solicitud de material
        /// </summary>
        [DataMember]
        public string NumeroRequisicion
        {
            get
            {
                return _numeroRequisicion;
            }
            set
            {
                _numeroRequisicion = value;
            }
        }

        /// <summary>
        /// Para marcar el departamento del cliente particular por factura
        /// </summary>
        [DataMember]
        public DepartamentoCliente DepartamentoCliente
        {
            get { return _departamentoCliente; }
            set { _departamentoCliente = value; }
        }

        /// <summary>
        /// El importe de amortizacion
        /// </summary>
        [DataMember]
        public decimal AmortizacionGobierno
        {
            get
            {
                return _amortizacionGobierno;
            }
            set
            {
                _amortizacionGobierno = value;
            }
        }

        /// <summary>
        /// E liimporte de retencion de Gobierno
        /// </summary>
        [DataMember]
        public decimal RetencionGobieno
        {
            get
            {
                return _retencionGobieno;
            }
            set
            {
                _retencionGobieno = value;
            }
        }

        /// <summary>
        /// String con los UUIDS que afectea la nota de credito y que no existen en SuperAdmin
        /// </summary>
        [DataMember]
        public string UuidsRelacionadosSinFactura
        {
            get { return _uuidsRelacionadosSinFactura; }
            set { _uuidsRelacionadosSinFactura = value; }
        }

        /// <summary>
        /// Bool que me permite saber si el usuario selecciono un UUID en la Nota de Credito igual a la que prorrateo
        /// </summary>
        [DataMember]
        public bool SeleccionoUuidNotaCredito
        {
            get { return _seleccionoUuidNotaCredito; }
            set { _seleccionoUuidNotaCredito = value; }
        }

        /// <summary>
        /// Dato que se almacena en el Documento para saber la sucursal que cumple con lo solicitado
        /// </summary>
        [DataMember]
        public SucursalDTO SucursalAfecta
        {
            get { return _sucursalAfecta; }
            set { _sucursalAfecta = value; }
        }

        /// <summary>
        /// Las facturas de un complemento de pago devuelto por error
        /// </summary>
        [DataMember]
        public string UuidPagoSustituye
        {
            get { return _uuidPagoSustituye; }
            set { _uuidPagoSustituye = value; }
        }

        /// <summary>
        /// Para almacenar el ieps del ticket
        /// </summary>
        public decimal IepsTicket
        {
            get { return _iepsTicket; }
            set { _iepsTicket = value; }
        }

        /// <summary>
        /// Son los identificadores de los comprobantes que se relacionan en una nota de credito o complemento de pago
        /// o factura relacionada
        /// </summary>
        [DataMember]
        public string UuidsRelacionados
        {
            get { return _uuidsRelacionados; }
            set { _uuidsRelacionados = value; }
        }       
       
        /// <summary>
        /// Condiciones de Pago 3.3
        /// </summary>
        [DataMember]
        public FormaPago CondicionPago33
        {
            get { return _condicionPago33; }
            set { _condicionPago33 = value; }
        }

        /// <summary>
        /// Metodo de Pago 3.3
        /// </summary>
        [DataMember]
        public MetodoPago FormaPago33
        {
            get { return _formaPago33; }
            set { _formaPago33 = value; }
        }

        /// <summary>
        /// Bool que indica si el comprobante se pagó con anticipo
        /// </summary>
        [DataMember]
        public bool UtilizoAnticipo
        {
            get { return _utilizoAnticipo; }
            set { _utilizoAnticipo = value; }
        }


        /// <summary>
        /// 33 - Fecha de vencimiento de la factura
        /// </summary>
        [DataMember]
        public DateTime? Vencimiento33
        {
            get { return _vencimiento33; }
            set { _vencimiento33 = value; }
        }

        /// <summary>
        /// Para almacenar la cifra de anticipo
        /// </summary>
        [DataMember]
        public decimal AnticipoAplicado
        {
            get { return _anticipoAplicado; }
            set { _anticipoAplicado = value; }
        }

        /// <summary>
        /// Para almacenar el importe total de los complementos de pago insertados
        /// </summary>
        [DataMember]
        public decimal ImportePago33
        {
            get { return _importePago33; }
            set { _importePago33 = value; }
        }

        /// <summary>
        /// Identificador del documento interno que se genero
        /// </summary>
        [DataMember]
        public long IdEgresoAnticipo
        {
            get { return _idEgresoAnticipo; }
            set { _idEgresoAnticipo = value; }
        }

        /// <summary>
        /// Identificador del documento por el cual se genero la venta
        /// </summary>
        [DataMember]
        public long IdDocumentoRemision
        {
            get { return _idDocumentoRemision; }
            set { _idDocumentoRemision = value; }
        }

        /// <summary>
        /// Para almacenar la descripcion de los ID del anticipo
        /// </summary>
        [DataMember]
        public IList<AnticipoRelacionado> AnticiposRelacionados
        {
            get { return _anticiposRelacionados; }
            set { _anticiposRelacionados = value; }
        }

        /// <summary>
        /// Para almacenar el remanente del anticipo utilizado
        /// </summary>
        [DataMember]
        public decimal DisponibleAnticipo
        {
            get { return _disponibleAnticipo; }
            set { _disponibleAnticipo = value; }
        }        

        /// <summary>
        /// Para almacenar el importe del anticipo aplicado
        /// </summary>
        [DataMember]
        public decimal AplicadoAnticipo
        {
            get { return _aplicadoAnticipo; }
            set { _aplicadoAnticipo = value; }
        }

        /// <summary>
        /// Bool que indica si es una factura de anticipo que permite ser utilizada para aplicar abonar pagos parciales
        /// </summary>
        [DataMember]
        public bool EsAnticipo
        {
            get { return _esAnticipo; }
            set { _esAnticipo = value; }
        }

        /// <summary>
        /// For an advance listed by the sales monitor: true once it has been applied (related) to an
        /// invoice. Not stored with the sale.
        /// </summary>
        public bool EsRelacionable { get; set; }

        /// <summary>
        /// Bool que indica si el comprobante se pagó dentro de un CDF
        /// </summary>
        [DataMember]
        public bool Actualizado
        {
            get { return _actualizado; }
            set { _actualizado = value; }
        }

        /// <summary>
        /// Almacena las facturas digitalizadas que esten asociadas a un CFD
        /// </summary>
        [DataMember]
        public ComplementoPagoVenta ComplementoPago
        {
            get { return _complementoPago; }
            set { _complementoPago = value; }
        }

        /// <summary>
        /// Almacena las facturas digitalizadas que esten asociadas a un CFD
        /// </summary>
        [DataMember]
        public IList<ComplementoPagoVenta> ListaComplementoPago
        {
            get { return _listaComplementoPago; }
            set { _listaComplementoPago = value; }
        }

        
        [DataMember]
        public c_TipoRelacion TipoRelacionSAT
        {
            get { return _tipoRelacionSAT; }
            set { _tipoRelacionSAT = value; }
        }

        /// <summary>
        /// Para almacenar la lista de facturas relacionadas a este comprobante
        /// </summary>
        [DataMember]
        public IList<VentaCfdiRelacionado> CfdisRelacionados
        {
            get { return _cfdisRelacionados; }
            set { _cfdisRelacionados = value; }
        }

        /// <summary>
        /// El uso que se le dara a esta factura CFDI33
        /// </summary>
        [DataMember]
        public c_UsoCFDI UsoCfdi
        {
            get { return _usoCfdi; }
            set { _usoCfdi = value; }
        }

        /// <summary>
        /// Id de la peticion de cotizacion relativa a la Venta
        /// </summary>
        [DataMember]
        public int IdPeticionCotizacion
        {
            get { return _idPeticionCotizacion; }
            set { _idPeticionCotizacion = value; }
        }

        /// <summary>
        /// Prospecto relativo a la Venta
        /// </summary>
        [DataMember]
        public Prospecto Prospecto
        {
            get { return _prospecto; }
            set { _prospecto = value; }
        }
        
        /// <summary>
        /// Respuesta que me dice si lo gane perdi o sigue en proceso
        /// </summary>
        [DataMember]
        public int GanadaPerdida
        {
            get { return _ganadaPerdida; }
            set { _ganadaPerdida = value; }
        }

        /// <summary>
        /// Tipo de nota de credidto que se seleccio relativo a NotaSevice
        /// </summary>
        [DataMember]
        public TipoNotaCredito TipoNotaCreditoSeleccionada
        {
            get { return _tipoNotaCreditoSeleccionada; }
            set { _tipoNotaCreditoSeleccionada = value; }
        }
        
        /// <summary>
        /// Dice si se solicito la tarjeta de Puntos
        /// </summary>
        [DataMember]
        public bool SolicitarTarjetaPuntos
        {
            get { return _solicitarTarjetaPuntos; }
            set { _solicitarTarjetaPuntos = value; }
        }

        /// <summary>
        /// Almacena los puntos que el cliente ya no acumulo de este comprobanate (Factura, Nota de credito) para reportes
        /// </summary>
        [DataMember]
        public int PuntosDejoAcumular
        {
            get { return _puntosDejoAcumular; }
            set { _puntosDejoAcumular = value; }
        }
        
        /// <summary>
        /// Almacenar temporalmente el saldo total de puntos hasta el comprobante actual
        /// </summary>
        [DataMember]
        public int SaldoActualPuntos
        {
            get { return _saldoActualPuntos; }
            set { _saldoActualPuntos = value; }
        }

        /// <summary>
        /// Almacenar temporalmente el saldo total de puntos
        /// </summary>
        [DataMember]
        public int SaldoAnteriorPuntos
        {
            get { return _saldoAnteriorPuntos; }
            set { _saldoAnteriorPuntos = value; }
        }

        
        /// <summary>
        /// Cr1ditos acumulados por factura
        /// </summary>
        [DataMember]
        public int PuntosAcumulados
        {
            get { return _puntosAcumulados; }
            set { _puntosAcumulados = value; }
        }
        
        /// <summary>
        /// Codigo de Tarjeta de Puntos
        /// </summary>
        [DataMember]
        public string CodigoTarjetaPuntos
        {
            get { return _codigoTarjetaPuntos; }
            set { _codigoTarjetaPuntos = value; }
        }
        

        /// <summary>
        /// Clase para manejar la addenda de Brinovo
        /// </summary>
        [DataMember]
        public AddendaBrinovoAriba AddendaBrinovo
        {
            get
            {
                return _addendaBrinovo;
            }
            set
            {
                _addendaBrinovo = value;
            }
        }

        /// <summary>
        /// Captura de información de como se pusieron los contactos de la cotizacion
        /// </summary>
        [DataMember]
        public string ContactosCotizacion
        {
            get
            {
                return _contactosCotizacion;
            }
            set
            {
                _contactosCotizacion = value;
            }
        }
        

        /// <summary>
        /// Información para el complemento de comercio exterior
        /// </summary>
        [DataMember]
        public ComercioExterior ComplementoComercioExterior
        {
            get
            {
                return _complementoComercioExterior;
            }
            set
            {
                _complementoComercioExterior = value;
            }
        }
       
        /// <summary>
        /// Clase para manejar el complemento de la carta porte
        /// </summary>
        [DataMember]
        public ComplementoCartaPorte ComplementoCartaPorte
        {
            get
            {
                return _complementoCartaPorte;
            }
            set
            {
                _complementoCartaPorte = value;
            }
        }
        
        /// <summary>
        /// Bool que indica que se afectó una cotizacion
        /// </summary>
        [DataMember]
        public bool PedidoCotizacionFacturado
        {
            get { return _pedidoCotizacionFacturado; }
            set { _pedidoCotizacionFacturado = value; }
        }

        /// <summary>
        /// El motivo por la que la venta no se gano o se perdio
        /// </summary>
        [DataMember]
        public string MotivoGanoPerdio
        {
            get { return _motivoGanoPerdio; }
            set { _motivoGanoPerdio = value; }
        }

        /// <summary>
        /// Para almacenar datos cuando el pedido se halla generado por una cotizacion
        /// </summary>
        [DataMember]
        public decimal PorcentajeUtilidad
        {
            get { return _porcentajeUtilidad; }
            set { _porcentajeUtilidad = value; }
        }

        /// <summary>
        /// Para almacenar datos cuando el pedido se halla generado por una cotizacion
        /// </summary>
        [DataMember]
        public decimal Utilidad
        {
            get { return _utilidad; }
            set { _utilidad = value; }
        }

        /// <summary>
        /// Id Usuario De Autorizacion de Resguardo
        /// </summary>
        [DataMember]
        public int IdUsuarioAutorizacionResguardo
        {
            get { return _idUsuarioAutorizacionResguardo; }
            set { _idUsuarioAutorizacionResguardo = value; }
        }

        /// <summary>
        /// Autorizacion de Resguardo
        /// </summary>
        [DataMember]
        public string AutorizacionResguardo
        {
            get { return _autorizacionResguardo; }
            set { _autorizacionResguardo = value; }
        }

        /// <summary>
        /// Estado de La Orden de servicio
        /// </summary>
        [DataMember]
        public EstadoOrdenDeServicio EstadoOrdenServicio
        {
            get { return _estadoOrdenServicio; }
            set { _estadoOrdenServicio = value; }
        }

        /// <summary>
        /// Este comprobante no afecta CXC
        /// </summary>
        public bool NoMoverCartera
        {
            get { return _noMoverCartera; }
            set { _noMoverCartera = value; }
        }

        /// <summary>
        /// Bool para saber si el comprobante esta relativo a un traspaso y no afecta su inventario, sirve para cuando copias la venta original a cambio de cuenta
        /// </summary>
        [DataMember]
        public bool NoMoverInventario
        {
            get { return _noMoverInventario; }
            set { _noMoverInventario = value; }
        }

        /// <summary>
        /// Identificador de la venta que se refacturo la venta anterior
        /// </summary>
        [DataMember]
        public long IdRefacturacionDe
        {
            get { return _idRefacturacionDe; }
            set { _idRefacturacionDe = value; }
        }

        /// <summary>
        /// Identificador de la venta que se refacturo la venta anterior
        /// </summary>
        [DataMember]
        public string SerieFolioRefacturadoEn
        {
            get { return _serieFolioRefacturadoEn; }
            set { _serieFolioRefacturadoEn = value; }
        }


        /// <summary>
        /// Identificador de la venta que se refacturo la venta anterior
        /// </summary>
        [DataMember]
        public string SerieFolioRefacturacionDe
        {
            get { return _serieFolioRefacturacionDe; }
            set { _serieFolioRefacturacionDe = value; }
        }

        /// <summary>
        /// venta que se refacturo la venta anterior
        /// </summary>
        [DataMember]
        public bool EsRefacturacion
        {
            get { return _esRefacturacion; }
            set { _esRefacturacion = value; }
        }
        

        /// <summary>
        /// El comprobante se copio por traspaso en su venta origen: para no cancelar ceros los movimientos y dejarlos en proceso
        /// </summary>
        [DataMember]
        public bool ConTraspasoMovimientos
        {
            get { return _conTraspasoMovimientos; }
            set { _conTraspasoMovimientos = value; }
        }

        [DataMember]
        public bool RequisicionCopiada
        {
            get { return _requisicionCopiada; }
            set { _requisicionCopiada = value; }
        }

        
        [DataMember]
        public SucursalDTO SucursalCopia
        {
            get { return _sucursalCopia; }
            set { _sucursalCopia = value; }
        }

        /// <summary>
        /// Campo que me servira de unidad de medida para almacenar el total de volumen en el comprobante.
        /// </summary>
        [DataMember]
        public string UmTotalVolumen
        {
            get { return _umTotalVolumen; }
            set { _umTotalVolumen = value; }
        }

        /// <summary>
        /// El total de lo calculado de volumen en la partida marcada en el catalogo de ARticulo
        /// </summary>
        [DataMember]
        public decimal TotalVolumen
        {
            get { return _totalVolumen; }
            set { _totalVolumen = value; }
        }
        
        /// <summary>
        /// Propiedad para el tablero list que dice los metodos de pago del comprobante
        /// </summary>
        [DataMember]
        public string MetodosPagoString
        {
            get { return _metodosPagoString; }
            set { _metodosPagoString = value; }
        }

        /// <summary>
        /// La suma de los KG segun el Volumen
        /// </summary>
        [DataMember]
        public decimal TotalCantidadKilos
        {
            get { return _totalCantidadKilos; }
            set { _totalCantidadKilos = value; }
        }

        /// <summary>
        /// Dice como se imprime el comprobante visto en codebarras
        /// </summary>
        [DataMember]
        public string TipoComprobanteImprimir
        {
            get { return _tipoComprobanteImprimir; }
            set { _tipoComprobanteImprimir = value; }
        }

        /// <summary>
        /// Guarda el lugar de expedicion del CFD. para codigo de barras
        /// </summary>
        [DataMember]
        public string LugarExpedicionCFD
        {
            get { return _lugarExpedicionCFD; }
            set { _lugarExpedicionCFD = value; }
        }

        /// <summary>
        /// Guarda la forma depago del CFD para el código de barras
        /// </summary>
        [DataMember]
        public string FormaDePagoCfd
        {
            get { return _formaDePagoCfd; }
            set { _formaDePagoCfd = value; }
        }

        /// <summary>
        /// Guarda el regimen general x defecto para el pdf.
        /// </summary>
        [DataMember]
        public string RegimenCfd
        {
            get { return _regimenCfd; }
            set { _regimenCfd = value; }
        }

        /// <summary>
        /// Código de Barras. NE
        /// </summary>
        [DataMember]
        public string SelloDigitalSat
        {
            get { return _selloDigitalSat; }
            set { _selloDigitalSat = value; }
        }

        /// <summary>
        /// Código de Barras. NE
        /// </summary>
        [DataMember]
        public string SelloDigitalEmisor
        {
            get { return _selloDigitalEmisor; }
            set { _selloDigitalEmisor = value; }
        }

        /// <summary>
        /// Código de Barras. NE
        /// </summary>
        [DataMember]
        public string FechaCertificacion
        {
            get { return _fechaCertificacion; }
            set { _fechaCertificacion = value; }
        }

        /// <summary>
        /// Código de Barras.
        /// </summary>
        [DataMember]
        public string TipoComprobanteCfd
        {
            get { return _tipoComprobanteCfd; }
            set { _tipoComprobanteCfd = value; }
        }

        /// <summary>
        /// Código de Barras.
        /// </summary>
        [DataMember]
        public string CertificadoSAT
        {
            get { return _CertificadoSAT; }
            set { _CertificadoSAT = value; }
        }

        /// <summary>
        /// Código de Barras. se necesitan para llenar el digitalAmount
        /// </summary>
        [DataMember]
        public string CertEmisor
        {
            get { return _certEmisor; }
            set { _certEmisor = value; }
        }

        /// <summary>
        /// Fecha de Usuario Actualiza
        /// </summary>
        [DataMember]
        public DateTime? UsuarioActualizaFecha
        {
            get { return this._usuarioActualizaFecha; }
            set { this._usuarioActualizaFecha = value; }
        }

        /// <summary>
        /// Hora de Usuario Actualiza
        /// </summary>
        [DataMember]
        public DateTime? UsuarioActualizaHora
        {
            get { return this._usuarioActualizaHora; }
            set { this._usuarioActualizaHora = value; }
        }


        /// <summary>
        /// Bool para que no produzca la venta
        /// </summary>
        [DataMember]
        public bool NoPermiteProducir
        {
            get { return _noPermiteProducir; }
            set { _noPermiteProducir = value; }
        }

        /// <summary>
        /// El monto que un usuario con permisos de autorizacion sobrepasar comprobantes vencidos
        /// </summary>
        [DataMember]
        public decimal ImporteVentaAutorizada
        {
            get { return _importeVentaAutorizada; }
            set { _importeVentaAutorizada = value; }
        }

        /// <summary>
        /// El vendedor que autorizo se sobreepase en comprobantes vencidos
        /// </summary>
        [DataMember]
        public UsuarioDTO UsuarioAutorizaComprobantesVencidos
        {
            get { return _usuarioAutorizaComprobantesVencidos; }
            set { _usuarioAutorizaComprobantesVencidos = value; }
        }

        /// <summary>
        /// Bool que indica que capturo una autorizacion pasarse de sus comprobantes vencidos
        /// </summary>
        [DataMember]
        public bool ExisteAutorizacionComprobantesVencidos
        {
            get { return _existeAutorizacionComprobantesVencidos; }
            set { _existeAutorizacionComprobantesVencidos = value; }
        }

        /// <summary>
        /// Bool que indica que capturo una autorizacion pasarse de su crédito
        /// </summary>
        [DataMember]
        public bool ExisteAutorizacionCreditoExcedido
        {
            get { return _existeAutorizacionCreditoExcedido; }
            set { _existeAutorizacionCreditoExcedido = value; }
        }

        /// <summary>
        /// El vendedor que autorizo el credito se sobreepase y este en suspendido
        /// </summary>
        [DataMember]
        public UsuarioDTO UsuarioAutorizaCreditoExcedido
        {
            get { return _usuarioAutorizaCreditoExcedido; }
            set { _usuarioAutorizaCreditoExcedido = value; }
        }

        /// <summary>
        /// Bool que indica que capturo una autorizacion pasarse de su crédito en caso de que este en suspendido
        /// </summary>
        [DataMember]
        public bool ExisteAutorizacionCreditoSuspendido
        {
            get { return _existeAutorizacionCreditoSuspendido; }
            set { _existeAutorizacionCreditoSuspendido = value; }
        }


        [DataMember]
        public bool AutorizacionPagarComisiones
        {
            get { return _autorizacionPagarComisiones; }
            set { _autorizacionPagarComisiones = value; }
        }
        [DataMember]
        public UsuarioDTO UsuarioAutorizaPagarComisiones
        {
            get { return _usuarioAutorizaPagarComisiones; }
            set { _usuarioAutorizaPagarComisiones = value; }
        }

        [DataMember]
        public DateTime? AutorizaPagarComisionesFecha
        {
            get { return _autorizaPagarComisionesFecha; }
            set { _autorizaPagarComisionesFecha = value; }
        }

        /// El vendedor que autorizo el credito se sobreepase y este en suspendido
        [DataMember]
        public UsuarioDTO UsuarioAutorizaCreditoSuspendido
        {
            get { return _usuarioAutorizaCreditoSuspendido; }
            set { _usuarioAutorizaCreditoSuspendido = value; }
        }


        /// <summary>
        /// Información General de los Totales del anticipo
        /// </summary>
        [DataMember]
        public decimal TotalAnticipo
        {
            get { return _totalAnticipo; }
            set { _totalAnticipo = value; }
        }

        /// <summary>
        /// Información General de los Totales del anticipo
        /// </summary>
        [DataMember]
        public decimal IvaAnticipo
        {
            get { return _ivaAnticipo; }
            set { _ivaAnticipo = value; }
        }

        /// <summary>
        /// Información General de los Totales del anticipo
        /// </summary>
        [DataMember]
        public decimal SubtotalAnticipo
        {
            get { return _subtotalAnticipo; }
            set { _subtotalAnticipo = value; }
        }

        /// <summary>
        /// Bool que indica si la venta es de la movil
        /// </summary>
        [DataMember]
        public bool VentaMovil
        {
            get { return _ventaMovil; }
            set { _ventaMovil = value; }
        }

        [DataMember]
        public string AtencionA
        {
            get { return _atencionA; }
            set { _atencionA = value; }
        }

        /// <summary>
        /// Identificador de la factura que se facturo si es una devolución por carga y entrega
        /// </summary>
        [DataMember]
        public long IdFacturaRemisionada
        {
            get { return _idFacturaRemisionada; }
            set { _idFacturaRemisionada = value; }
        }

        /// <summary>
        /// Bool que indica que es un comprobante de resguardo con carta
        /// </summary>
        [DataMember]
        public bool EsResguardo
        {
            get { return _esResguardo; }
            set { _esResguardo = value; }
        }


        /// <summary>
        /// Relativo al descuento promedio a venta
        /// </summary>
        public decimal TotalDescuentoPromedio
        {
            get
            {
                return _totalDescuentoPromedio;
            }
            set
            {
                _totalDescuentoPromedio = value;
            }
        }

        /// <summary>
        /// Variable que almaceno como apoyo para sacar la anomalía de diferencia de impuestos
        /// </summary>
        public decimal TotalNumeroImpuestos
        {
            get
            {
                return _totalNumeroImpuestos;
            }
            set
            {
                _totalNumeroImpuestos = value;
            }
        }

        /// <summary>
        /// Se suma en vez del subtotal + iva + ieps
        /// suma el subtotal + iva + ietu y el IEPS - Gasolina y Diesel
        /// </summary>
        public decimal TotalIEPSGasolinaSinFormula
        {
            get
            {
                return _totalIEPSGasolinaSinFormula;
            }
            set
            {
                _totalIEPSGasolinaSinFormula = value;
            }
        }

        /// <summary>
        /// Guarda el iepsTrasaldado sin tomar en cuenta los impuestos locales 2021
        /// </summary>
        [DataMember]
        public decimal TotalIepsTrasladadoSinFormula
        {
            get { return _totalIepsTrasladadoSinFormula; }
            set { _totalIepsTrasladadoSinFormula = value; }
        }

        /// <summary>
        /// Guarda el impuesto Local Trasladado sin tomar en cuenta los impuestos locales 2021
        /// </summary>
        [DataMember]
        public decimal TotalImpuestoLocalTrasladadoSinFormula
        {
            get { return _totalImpuestoLocalTrasladadoSinFormula; }
            set { _totalImpuestoLocalTrasladadoSinFormula = value; }
        }

        /// <summary>
        /// Guarda el impuesto Local Retenido sin tomar en cuenta los impuestos locales 2021
        /// </summary>
        [DataMember]
        public decimal TotalImpuestoLocalRetenidoSinFormula
        {
            get { return _totalImpuestoLocalRetenidoSinFormula; }
            set { _totalImpuestoLocalRetenidoSinFormula = value; }
        }

        /// <summary>
        /// Guarda el ISRRetenido sin tomar en cuenta los impuestos locales 2021
        /// </summary>
        public decimal TotalISRRetenidoSinFormula
        {
            get { return _totalISRRetenidoSinFormula; }
            set { _totalISRRetenidoSinFormula = value; }
        }

        /// <summary>
        /// Guarda el IvaRetenido sin tomar en cuenta los impuestos locales 2021
        /// </summary>
        public decimal TotalIvaRetenidoSinFormula
        {
            get { return _totalIvaRetenidoSinFormula; }
            set { _totalIvaRetenidoSinFormula = value; }
        }

        /// <summary>
        /// Variable que almaceno el subtotal en su tasa EXENTO IVA de manera separada
        /// </summary>
        public decimal SubtotalExentoIvaTr
        {
            get { return _subtotalExentoIvaTr; }
            set { _subtotalExentoIvaTr = value; }
        }

        /// <summary>
        /// Variable que almaceno el subtotal en su tasa TASA CERO IVA de manera separada
        /// </summary>
        public decimal SubtotalTasaCeroIVATr
        {
            get { return _subtotalTasaCeroIVATr; }
            set { _subtotalTasaCeroIVATr = value; }
        }

        /// <summary>
        /// Variable que almaceno totales en IVA(sobre la tasa del 16%) de manera separada
        /// </summary>
        public decimal TotalSubtotalParaIVATr
        {
            get { return _totalSubtotalParaIVATr; }
            set { _totalSubtotalParaIVATr = value; }
        }

        /// <summary>
        /// Variable que almaceno como apoyo el subtotal de una nota de Credito y el IVA
        /// </summary>
        public decimal SubtotalNotaCredito
        {
            get { return _subtotalNotaCredito; }
            set { _subtotalNotaCredito = value; }
        }

        /// <summary>
        /// me define el año con que se creo la venta.
        /// </summary>
        public int Anio
        {
            get { return _anio; }
            set { _anio = value; }
        }

        /// <summary>
        /// me define el mes con que se creo la venta. 
        /// </summary>
        public int Mes
        {
            get { return _mes; }
            set { _mes = value; }
        }

        /// <summary>
        /// Informacion para cuando se imprime la carta de resguardo
        /// </summary>
        [DataMember]
        public DatosConvenioResguardo DatosConvenio
        {
            get
            {
                return _datosConvenio;
            }
            set
            {
                _datosConvenio = value;
            }
        }

        /// <summary>
        /// Bool que indica si se timbrara en prueba.
        /// </summary>
        [DataMember]
        public bool CfdiPrueba
        {
            get { return _cfdiPrueba; }
            set { _cfdiPrueba = value; }
        }

        /// <summary>
        /// Impuesto IEPS de la venta
        /// </summary>
        [DataMember]
        public decimal TotalIEPS
        {
            get { return _totalIEPS; }
            set { _totalIEPS = value; }
        }

        [DataMember]
        public decimal TotalImporteDescuento
        {
            get { return _totalImporteDescuento; }
            set { _totalImporteDescuento = value; }
        }

        [DataMember]
        public int NumeroDocumentos
        {
            get { return _numeroDocumentos; }
            set { _numeroDocumentos = value; }
        }

        /// <summary>
        /// Para almacenar la numero de parcialidades
        /// </summary>
        [DataMember]
        public int TotalParcialidadesAplicar
        {
            get { return _totalParcialidadesAplicar; }
            set { _totalParcialidadesAplicar = value; }
        }

        /// <summary>
        /// Para almacenar el importe total de los complementos de pago insertados
        /// </summary>
        [DataMember]
        public decimal ImportePagosParcialesAplicados
        {
            get { return _importePagosParcialesAplicados; }
            set { _importePagosParcialesAplicados = value; }
        }

        /// <summary>
        /// Para almacenar la cantidad de registros de complementos de Pagos agregados
        /// </summary>
        [DataMember]
        public int PagosParcialesAplicados
        {
            get { return _pagosParcialesAplicados; }
            set { _pagosParcialesAplicados = value; }
        }

        /// <summary>
        /// Parametro para almacenar el total de registros que hay en la consulta
        /// </summary>
        public int TotalRegistros {
            get { return _totalRegistros; }
            set { _totalRegistros = value; }
        }

        /// <summary>
        /// Información para desglose de iva en venta.
        /// </summary>
        [DataMember]
        public InformacionMedica InformacionMedica
        {
            get
            {
                return _informacionMedica;
            }
            set
            {
                _informacionMedica = value;
            }
        }

        [DataMember]
        public decimal FormulaTotalIVaRetenido
        {
            get { return _formulaTotalIVaRetenido; }
            set { _formulaTotalIVaRetenido = value; }
        }

        /// <summary>
        /// Cual pac genero la factura.....
        /// </summary>
        public int NumeroPacUtilizado
        {
            get { return _numeroPacUtilizado; }
            set { _numeroPacUtilizado = value; }
        }

        /// <summary>
        /// Clase para manejar las addendas.
        /// </summary>
        [DataMember]
        public string AddendaCapturada
        {
            get
            {
                return _addendaCapturada;
            }
            set
            {
                _addendaCapturada = value;
            }
        }

        /// <summary>
        /// Fecha de esta operación
        /// </summary>
        [DataMember]
        public DateTime? FechaMarcoSurtido
        {
            get { return _fechaMarcoSurtido; }
            set { _fechaMarcoSurtido = value; }
        }

        /// <summary>
        /// Persona que registro este acuse
        /// </summary>
        [DataMember]
        public UsuarioDTO UsuarioMarcoSurtido
        {
            get { return _usuarioMarcoSurtido; }
            set { _usuarioMarcoSurtido = value; }
        }

        /// <summary>
        /// Bool que indica que al facturar mandara las autorizaciones
        /// </summary>
        [DataMember]
        public bool SolicitarAutorizacionFacturar
        {
            get
            {
                return _solicitarAutorizacionFacturar;
            }
            set
            {
                _solicitarAutorizacionFacturar = value;
            }
        }


        /// <summary>
        /// Inddica el orden con que se generaron las oportunidades desde el inicio del año
        /// </summary>
        public int OrdenOportunidad
        {
            get { return _ordenOportunidad; }
            set { _ordenOportunidad = value; }
        }

        /// <summary>
        /// Indica para cual fase del cliente esta asignada la venta
        /// </summary>
        public int IdOportunidad
        {
            get { return _idOportunidad; }
            set { 
                _idOportunidad = value; 
            }
        }

        /// <summary>
        /// FEcha del termino de vigencia.
        /// </summary>
        public DateTime FechaVencimiento
        {
            get
            {
                return _fechaVencimiento;
            }
            set
            {
                _fechaVencimiento = value;
            }
        }

        /// <summary>
        /// Se sobrecarga los numeros de 3 decimales porque en esos calculos no deberian de tener dunamismo
        /// </summary>
        public decimal TotalSubtotalParaTasaCeroSinFormula
        {
            get
            {
                return _totalSubtotalParaTasaCeroSinFormula;
            }
            set
            {
                _totalSubtotalParaTasaCeroSinFormula = value;
            }
        }

        /// <summary>
        /// Se sobrecarga los numeros de 3 decimales porque en esos calculos no deberian de tener dunamismo
        /// </summary>
        public decimal TotalSubtotalParaIVASinFormula
        {
            get
            {
                return _totalSubtotalParaIVASinFormula;
            }
            set
            {
                _totalSubtotalParaIVASinFormula = value;
            }
        }

        /// <summary>
        /// Se sobrecarga los numeros de 3 decimales porque en esos calculos no deberian de tener dunamismo
        /// </summary>
        [DataMember]
        public decimal TotalSubtotalSinFormula
        {
            get
            {
                return _totalSubtotalSinFormula;
            }
            set
            {
                _totalSubtotalSinFormula = value;
            }
        }

        /// <summary>
        /// Se sobrecarga los numeros de 3 decimales porque en esos calculos no deberian de tener dunamismo
        /// </summary>
        [DataMember]
        public decimal TotalIvaTrasladadoSinFormula
        {
            get
            {
                return _totalIvaTrasladadoSinFormula;
            }
            set
            {
                _totalIvaTrasladadoSinFormula = value;
            }
        }

        /// <summary>
        /// Descripcion de la falla de la orden de Servicio
        /// </summary>
        [DataMember]
        public string DescripcionFalla
        {
            get { return _descripcionFalla; }
            set { _descripcionFalla = value; }
        }

        /// <summary>
        /// Servicio realizado de la orden de Servicio
        /// </summary>
        [DataMember]
        public string ServicioRealizado
        {
            get { return _servicioRealizado; }
            set { _servicioRealizado = value; }
        }

        /// <summary>
        /// El Total Comprobante; puede ser subtotal+iva+ietu+ietuIva
        /// </summary>
        [DataMember]
        public decimal TotalComprobante
        {
            get { return _totalComprobante; }
            set { _totalComprobante = value; }
        }

        [DataMember]
        public int IdCuentaInventarioDestino
        {
            get { return _idCuentaInventarioDestino; }
            set { _idCuentaInventarioDestino = value; }
        }

        [DataMember]
        public int IdCuentaInventarioOrigen
        {
            get { return _idCuentaInventarioOrigen; }
            set { _idCuentaInventarioOrigen = value; }
        }

        /// <summary>
        /// El numero de folio de la poliza asignado al comprobante de la venta, sirve para completar la poliza
        /// y hacer tracking (seguimiento) desde que analiza la venta
        /// </summary>
        [DataMember]
        public int NumeroPolizaGenerada
        {
            get { return _numeroPolizaGenerada; }
            set { _numeroPolizaGenerada = value; }
        }

        /// <summary>
        /// Me sirve para saber que tipo de poliza se generó, para modificar o imprimir simpre.
        /// </summary>
        [DataMember]
        public int IdTipoPolizaGenerada
        {
            get { return _idTipoPolizaGenerada; }
            set { _idTipoPolizaGenerada = value; }
        }

        /// <summary>
        /// Me dice si el movimiento de inventario se hizo en otra sucursal y no en donde la estoy viendo
        /// 0 es que se hizo en la misma, 1 en alguna otra, previo a esta.
        /// </summary>
        [DataMember]
        public int IdOtraSucursalAfectaInventario
        {
            get { return _idOtraSucursalAfectaInventario; }
            set { _idOtraSucursalAfectaInventario = value; }
        }

        /// <summary>
        /// Me determina si es una venta que se entrega por nuestra cuenta por la configuración de carta poret
        /// </summary>
        [DataMember]
        public DatosEntregaComprobante DatosEntregaNuestraCuenta
        {
            get { return _datosEntregaNuestraCuenta; }
            set { _datosEntregaNuestraCuenta = value; }
        }

        /// <summary>
        /// Propiedad que indica el importe que se le debe aplicar en descuento al documento.
        /// </summary>
        public decimal TotalDescuentoProrrateado
        {
            get { return _totalDescuentoProrrateado; }
            set { _totalDescuentoProrrateado = value; }
        }

        /// <summary>
        /// Bool que indica si se genero una nota de credito automatica, después de autorizar una factura
        /// </summary>
        [DataMember]
        public bool NotaCreditoAutorizadaGenerada
        {
            get { return _notaCreditoAutorizadaGenerada; }
            set { _notaCreditoAutorizadaGenerada = value; }
        }

        /// <summary>
        /// Bool que indica si es una venta con documentos que provocaron que se genere una nota de credito
        /// </summary>
        [DataMember]
        public bool NotaCreditoAutorizada
        {
            get { return _notaCreditoAutorizada; }
            set { _notaCreditoAutorizada = value; }
        }

        /// <summary>
        /// Fecha en que el cliente llevo la mercancia
        /// </summary>
        [DataMember]
        public DateTime? FechaClienteLlevoMercancia
        {
            get { return _fechaClienteLlevoMercancia; }
            set { _fechaClienteLlevoMercancia = value; }
        }

        /// <summary>
        /// Dice si el cliente llevo mercancia o no
        /// </summary>
        [DataMember]
        public bool ClienteLlevoMercancia
        {
            get { return _clienteLlevoMercancia; }
            set { _clienteLlevoMercancia = value; }
        }

        /// <summary>
        /// Bool para identificar que se entrega por nuestra cuenta acorde a CPC
        /// </summary>
        [DataMember]
        public bool EntregarPorNuestraCuenta
        {
            get { return _entregarPorNuestraCuenta; }
            set { _entregarPorNuestraCuenta = value; }
        }

        /// <summary>
        /// Al momento de duplicar un pedido con cargos, al uso el objeto no se limpiaba ese parametro marcado como true en carga inicial
        /// </summary>
        [DataMember]
        public bool CargoAplicaComoDescuento
        {
            get { return _cargoAplicaComoDescuento; }
            set { _cargoAplicaComoDescuento = value; }
        }

        [DataMember]
        public bool CargoAfectaTotales
        {
            get { return _cargoAfectaTotales; }
            set { _cargoAfectaTotales = value; }
        }

        /// <summary>
        /// El usuario que cancelo la venta.
        /// </summary>
        [DataMember]
        public UsuarioDTO UsuarioCancela
        {
            get { return _usuarioCancela; }
            set { _usuarioCancela = value; }
        }

        /// <summary>
        /// Para la Nota de Credito por aplicacion; folio de la factura a la que ira afectada
        /// como GUIA: LG_CartaPorte_Fix en VentaLogica al IsChecked NotaCreditorPor...
        /// </summary>
        [DataMember]
        public long FolioFacturaPadre
        {
            get { return _folioFacturaPadre; }
            set { _folioFacturaPadre = value; }
        }

        /// <summary>
        /// Serie de la Factura que se afecta en la aplicacion de notas de credito.
        /// </summary>
        [DataMember]
        public string SerieFacturaPadre
        {
            get { return _serieFacturaPadre; }
            set { _serieFacturaPadre = value; }
        }

        /// <summary>
        /// Tipo de comprobante que cae en esa factura que se aplica
        /// </summary>
        [DataMember]
        public TipoComprobanteVentaDTO TipoComprobanteFacturaPadre
        {
            get { return _tipoComprobanteFacturaPadre; }
            set { _tipoComprobanteFacturaPadre = value; }
        }

        /// <summary>
        /// Para mantener el never null
        /// </summary>
        public DateTime? FechaTimbrado {
            get {
            return _fechaTimbrado;
            }
            set {
                _fechaTimbrado = value;
            }
        }

        /// <summary>
        /// El folio Fiscal que regresa el PAC.
        /// </summary>
        [DataMember]
        public string Uuid
        {
            get { return _uuid; }
            set { _uuid = value; }
        }

        /// <summary>
        /// Tipo de Pago de la Factura
        /// </summary>
        [DataMember]
        public int TipoFormaPago
        {
            get { return _tipoFormaPago; }
            set { _tipoFormaPago = value; }
        }

        /// <summary>
        /// Parcialidad del actual comprobante
        /// </summary>
        [DataMember]
        public int ParcialidadX
        {
            get { return _parcialidadX; }
            set { _parcialidadX = value; }
        }

        /// <summary>
        /// Numero de Parcialidades de la factura origen
        /// </summary>
        [DataMember]
        public int ParcialidadDeX
        {
            get { return _parcialidadDeX; }
            set { _parcialidadDeX = value; }
        }

        /// <summary>
        /// Bool que indica que es una factura origen o que contiene notas relacionadas
        /// </summary>
        [DataMember]
        public bool EsFacturaPadre
        {
            get { return _esFacturaPadre; }
            set { _esFacturaPadre = value; }
        }

        /// <summary>
        /// El importe original
        /// </summary>
        [DataMember]
        public decimal MontoFolioFiscalOriginal
        {
            get { return _montoFolioFiscalOriginal; }
            set { _montoFolioFiscalOriginal = value; }
        }

        /// <summary>
        /// El Fecha de la Anterior Factura.
        /// </summary>
        [DataMember]
        public DateTime? FechaFolioFiscalOriginal
        {
            get { return _fechaFolioFiscalOriginal; }
            set { _fechaFolioFiscalOriginal = value; }
        }

        /// <summary>
        /// La Anterior Factura.
        /// </summary>
        [DataMember]
        public string FolioFiscalOriginal
        {
            get { return _folioFiscalOriginal; }
            set { _folioFiscalOriginal = value; }
        }
        
        /// <summary>
        /// Para almacenar el tipo de carta porte
        /// </summary>
        [DataMember]
        public TipoCartaPorte TipoCartaPorte
        {
            get { return _tipoCartaPorte; }
            set { _tipoCartaPorte = value; }
        }

        [DataMember]
        public string ReferenciaCartaPorteOriginal
        {
            get { return _referenciaCartaPorteOriginal; }
            set { _referenciaCartaPorteOriginal = value; }
        }

        [DataMember]
        public string AutorizaCartaPorte
        {
            get { return _autorizaCartaPorte; }
            set { _autorizaCartaPorte = value; }
        }

        /// <summary>
        /// Me dice si esta venta se esta copiando por cambio de cuenta o no.
        /// </summary>
        [DataMember]
        public bool EsCambioCuentaVenta
        {
            get { return _esCambioCuentaVenta; }
            set { _esCambioCuentaVenta = value; }
        }

        /// <summary>
        /// Me almacena lo del detalle de la venta de carta porte.
        /// </summary>
        [DataMember]
        public IList<VentaDetalleCartaPorte> DetalleCartaPorte
        {
            get { return _detalleCartaPorte; }
            set { _detalleCartaPorte = value; }
        }

        /// <summary>
        /// OTros datos de carta porte
        /// </summary>
        [DataMember]
        public string OtrosDatosCartaPorte
        {
            get { return _otrosDatosCartaPorte; }
            set { _otrosDatosCartaPorte = value; }
        }

        /// <summary>
        /// Indica el valor del Movimiento en Carta Porte o Entrada o Salida
        /// </summary>
        [DataMember]
        public TipoMovimientoCartaPorte TipoMovimiento
        {
            get { return _tipoMovimiento; }
            set { _tipoMovimiento = value; }
        }

        [DataMember]
        public string Embarque
        {
            get { return _embarque; }
            set { _embarque = value; }
        }

        [DataMember]
        public string Referencia
        {
            get { return _referencia; }
            set { _referencia = value; }
        }

        [DataMember]
        public string Placas
        {
            get { return _placas; }
            set { _placas = value; }
        }

        [DataMember]
        public string PlacasRemolque
        {
            get { return _placasRemolque; }
            set { _placasRemolque = value; }
        }

        [DataMember]
        public string PlazoEntrega
        {
            get { return _plazoEntrega; }
            set { _plazoEntrega = value; }
        }
        
        [DataMember]
        public string DeterminanteRecoleccion
        {
            get { return _determinanteRecoleccion; }
            set { _determinanteRecoleccion = value; }
        }


        [DataMember]
        public string Determinante
        {
            get { return _determinante; }
            set { _determinante = value; }
        }

      
        /// <summary>
        /// El Destinatario  que habra en el registro para consignación de esta Venta
        /// </summary>
        [DataMember]
        public ConsignadoA ConsignadoDestinatario
        {
            get
            { return this._consignadoDestinatario; }
            set
            { this._consignadoDestinatario = value; }
        }

        /// <summary>
        /// El Destinatario  que habra en el registro para esta Venta
        /// </summary>
        [DataMember]
        public Destinatario Destinatario
        {
            get
            { return this._destinatario; }
            set
            { this._destinatario = value; }
        }


        /// <summary>
        /// Bool que me permitira ocultar pedidos con fecha de entrega en condiciones Y actulizar de registro en VentaLogica del app
        /// </summary>
        [DataMember]
        public bool EsVentaGlobal
        {
            get { return _esVentaGlobal; }
            set { _esVentaGlobal = value; }
        }

        /// <summary>
        /// Bool que indica que el documento se esta pagando con un cheque
        /// </summary>
        [DataMember]
        public bool SePagaConCheque
        {
            get { return _sePagaConCheque; }
            set { _sePagaConCheque = value; }
        }

        /// <summary>
        /// Pedido o Factura que afecto en una Venta
        /// </summary>
        [DataMember]
        public string PedidoFacturadoEn
        {
            get { return _pedidoFacturadoEn; }
            set { _pedidoFacturadoEn = value; }
        }

        /// <summary>
        /// Bool que indica si esta abonando el total de la deuda o de una parte del saldo por la venta actual
        /// </summary>
        [DataMember]
        public bool EsAmortizacion
        {
            get { return _esAmortizacion; }
            set { _esAmortizacion = value; }
        }

        /// <summary>
        /// El empleado que atendio la venta del Mostrador
        /// </summary>
        [DataMember]
        public UsuarioDTO Atendio
        {
            get { return _atendio; }
            set { _atendio = value; }
        }

       /// <summary>
        /// Informacion del Total de Venta en otra moneda.
        /// </summary>
        public string TotalSecundario
        {
            get { return _totalSecundario; }
            set { _totalSecundario = value; }
        }

        /// <summary>
        /// Informacion del Total de Venta en otra moneda.
        /// </summary>
        public string TotalExtra
        {
            get { return _totalExtra; }
            set { _totalExtra = value; }
        }

        /// <summary>
        /// Propiedad para almacenar el importe que recibe la persona de caja cuando el cliente paga con más efectivo..
        /// </summary>
        [DataMember]
        public decimal CambioRecibeCliente
        {
            get { return _cambioRecibeCliente; }
            set { _cambioRecibeCliente = value; }
        }

        /// <summary>
        /// Propiedad para almacenar el importe de efectivo que entrego el ratificador cuando fue a cobrar.
        /// </summary>
        [DataMember]
        public decimal EfectivoRecibeUsuario
        {
            get { return _efectivoRecibeUsuario; }
            set { _efectivoRecibeUsuario = value; }
        }

        /// <summary>
        /// Comentarios sobre la visita
        /// </summary>
        public string ComentariosVisita
        {
            get { return _comentariosVisita; }
            set { _comentariosVisita = value; }
        }

        /// <summary>
        /// Fecha de la Siguiente visita
        /// </summary>
        public DateTime? FechaProximavisita
        {
            get { return _fechaProximavisita; }
            set { _fechaProximavisita = value; }
        }

        /// <summary>
        /// Bool que indica si es solo visita, sin venta
        /// </summary>
        public bool FueSoloVisita
        {
            get { return _fueSoloVisita; }
            set { _fueSoloVisita = value; }
        }

        /// <summary>
        /// Las requisiciones que se copiaron a la venta
        /// </summary>
        [DataMember]
        public string RequisicionesCopiadas
        {
            get { return _requisicionesCopiadas; }
            set { _requisicionesCopiadas = value; }
        }

        [DataMember]
        public bool SeHizoEntradaMercanciaTraspaso
        {
            get { return _seHizoEntradaMercanciaTraspaso; }
            set { _seHizoEntradaMercanciaTraspaso = value; }
        }

        /// <summary>
        /// Bool para identificar cuando se agrega la copia para el chofer
        /// </summary>
        public bool AgregarCopiaChofer
        {
            get { return _agregarCopiaChofer; }
            set { _agregarCopiaChofer = value; }
        }

        /// <summary>
        /// Para guardar la cadena de Ids de comprobantes en una venta}
        /// </summary>
        [DataMember]
        public string IdsComprobantesCopiados
        {
            get { return _idsComprobantesCopiados; }
            set { _idsComprobantesCopiados = value; }
        }

        /// <summary>
        /// Relativo a sabe si se copio la venta de origen, para cuando se cobra la que se copio
        /// se marca ya cobrado su origen para que no le genera cxc
        /// </summary>
        [DataMember]
        public bool EstaCopiado
        {
            get { return _estaCopiado; }
            set { _estaCopiado = value; }
        }

        /// <summary>
        /// 0 = Sin relacion.
        /// 1 = Por Facturacion
        /// 2 = Por Descuentos o Bonos posteriores
        /// 3 = Por Devolucion de Venta
        /// 4 = Por Venta Relacionada a Anticipo
        /// 5 = Sustitucion de servicios de facturacion
        /// </summary>
        [DataMember]
        public int TipoNotaCredito
        {
            get { return _tipoNotaCredito; }
            set { _tipoNotaCredito = value; }
        }

        /// <summary>
        /// Para almacenar la direccion origen de la venta
        /// </summary>
        [DataMember]
        public Direccion DireccionFacturacion
        {
            get { return _direccionFacturacion; }
            set { _direccionFacturacion = value; }
        }

        /// <summary>
        /// Cuando se realizo la venta y permite modificar el comprobante.
        /// </summary>
        [DataMember]
        public bool PermiteModificar
        {
            get { return _permiteModificar; }
            set { _permiteModificar = value; }
        }

        [DataMember]
        public bool SeEntregoMercancia
        {
            get { return _seEntregoMercancia; }
            set { _seEntregoMercancia = value; }
        }


        /// <summary>
        /// Indica que es una copia razonada, con sus importes pero sin valor fiscal
        /// </summary>
        public bool EsRazonado
        {
            get { return _esRazonado; }
            set { _esRazonado = value; }
        }

        /// <summary>
        /// Dato que se lleno al momento de la consulta de los comprobantes
        /// que afectan el comprobante en cuestion sobre un factura que se ha facturado
        /// </summary>
        public VentaDTO VentaFacturada
        {
            get { return _ventaFacturada; }
            set { _ventaFacturada = value; }
        }

        /// <summary>
        /// Para almacenar la Serie y Folio del comprobante Facturado
        /// </summary>
        [DataMember]
        public string SerieFolioFacturado
        {
            get { return _serieFolioFacturado; }
            set { _serieFolioFacturado = value; }
        }

        /// <summary>
        /// Para almacenar la referencia del archivo SA
        /// </summary>
        [DataMember]
        public string RutaEnSa
        {
            get { return _rutaEnSa; }
            set { _rutaEnSa = value; }
        }

        /// <summary>
        /// Bool que indica si se facturo con factura. NE
        /// </summary>
        [DataMember]
        public bool TiquetFacturado
        {
            get { return _tiquetFacturado; }
            set { _tiquetFacturado = value; }
        }

        /// <summary>
        /// El id de la serie en SA para llenarlo en el digitalAmount del facturador
        /// </summary>
        [DataMember]
        public int IdSerie
        {
            get { return _idSerie; }
            set { _idSerie = value; }
        }

        /// <summary>
        /// Dato que se lleno al momento de la consulta de los comprobantes
        /// que afectan el comprobante en cuestion sobre un factura
        /// </summary>
        [DataMember]
        public IList<VentaAfecta> VentaAfecta
        {
            get { return _ventaAfecta; }
            set { _ventaAfecta = value; }
        }

        /// <summary>
        /// Datos que se llenan en la busqueda para saber en que cuenta se origino el documento
        /// </summary>
        [DataMember]
        public CuentaDeCuentaPorCobrar CuentaCXCAfecta
        {
            get { return _cuentaCXCAfecta; }
            set { _cuentaCXCAfecta = value; }
        }

        /// <summary>
        /// Hora en que se genera la vista previa
        /// </summary>
        public string HoraVistaPrevia
        {
            get { return _horaVistaPrevia; }
            set { _horaVistaPrevia = value; }
        }

        /// <summary>
        /// Cuenta de Venta, solo si se llega a cancelar la moran hasta en AP Cob Mobil
        /// </summary>
        [DataMember]
        public VentaDTO VentaCanceladaRojo
        {
            get { return _VentaCanceladaRojo; }
            set { _VentaCanceladaRojo = value; }
        }

        /// <summary>
        /// Cuenta de Venta SI hubo cambio son distintas
        /// </summary>
        [DataMember]
        public CuentaVenta CuentaVentaOriginal
        {
            get { return _cuentaVentaOriginal; }
            set { _cuentaVentaOriginal = value; }
        }

        /// <summary>
        /// Cuenta de Venta SI hubo cambio son distintas
        /// </summary>
        [DataMember]
        public CuentaVenta CuentaVenta
        {
            get { return _cuentaVenta; }
            set { _cuentaVenta = value; }
        }


        /// <summary>
        /// Es el valor del subtotal antes de tomar 
        /// en cuenta los cargos adicionales como: flete
        /// </summary>
        [DataMember]
        public decimal SubtotalAntesDesgloseAntesCancelar
        {
            get { return _subtotalAntesDesgloseAntesCancelar; }
            set { _subtotalAntesDesgloseAntesCancelar = value; }
        }

        
        /// <summary>
        /// Es el valor del subtotal antes de tomar 
        /// en cuenta los cargos adicionales como: flete
        /// </summary>
        [DataMember]
        public decimal TotalIvaAntesDesgloseAntesCancelar
        {
            get { return _totalIvaAntesDesgloseAntesCancelar; }
            set { _totalIvaAntesDesgloseAntesCancelar = value; }
        }

        /// <summary>
        /// Es el valor del subtotal antes de tomar 
        /// en cuenta los cargos adicionales como: flete
        /// </summary>
        [DataMember]
        public decimal SubtotalAntesDesglose
        {
            get { return _subtotalAntesDesglose; }
            set { _subtotalAntesDesglose = value; }
        }

        /// <summary>
        /// Es el valor del subtotal antes de tomar 
        /// en cuenta los cargos adicionales como: flete
        /// </summary>
        [DataMember]
        public decimal TotalIvaAntesDesglose
        {
            get { return _totalIvaAntesDesglose; }
            set { _totalIvaAntesDesglose = value; }
        }

        /// <summary>
        /// Empresa que copia esta factura
        /// </summary>
        [DataMember]
        public EmpresaDTO EmpresaTraspaso
        {
            get { return _empresaTraspaso; }
            set { _empresaTraspaso = value; }
        }

        /// <summary>
        /// Sucursal que copia esta factura
        /// </summary>
        [DataMember]
        public SucursalDTO SucursalTraspaso
        {
            get { return _sucursalTraspaso; }
            set { _sucursalTraspaso = value; }
        }

        /// <summary>
        /// Solo se utiliza para los ecuaciones en las cuentas que afecten realmente un documento origen
        /// </summary>
        [DataMember]
        public string SerieDocuFuenteActualizandoSaldo
        {
            get { return _serieDocuFuenteActualizandoSaldo; }
            set { _serieDocuFuenteActualizandoSaldo = value; }
        }

        /// <summary>
        /// Solo se utiliza para los ecuaciones en las cuentas que afecten realmente un documento origen
        /// </summary>
        [DataMember]
        public int FolioDocuFuenteActualizandoSaldo
        {
            get { return _folioDocuFuenteActualizandoSaldo; }
            set { _folioDocuFuenteActualizandoSaldo = value; }
        }


        /// <summary>
        /// Mantiene la informacion cuando se exporta o se lee un archivo exportado si el IVA esta ya incluido
        /// puesto que por default (matriz) actual es false..
        /// </summary>
        [DataMember]
        public bool IvaIncluido
        {
            get { return _ivaIncluido; }
            set { _ivaIncluido = value; }
        }

        /// <summary>
        /// Serie del documeno del que esa copia es la Copia Original en la peticion de cobranza para saber si es una cuenta pagada.
        /// </summary>
        [DataMember]
        public string SerieDocumentoCopia
        {
            get { return _serieDocumentoCopia; }
            set { _serieDocumentoCopia = value; }
        }

        /// <summary>
        /// Folio del documeno del que esa copia es la Copia Original en la peticion de cobranza para saber si es una cuenta pagada
        /// </summary>
        [DataMember]
        public long FolioDocumentoCopia
        {
            get { return _folioDocumentoCopia; }
            set { _folioDocumentoCopia = value; }
        }

        /// <summary>
        /// Empresa de esta Venta
        /// </summary>
        [DataMember]
        public EmpresaDTO Empresa
        {
            get { return this._empresa; }
            set { this._empresa = value; }
        }

        /// <summary>
        /// Sucursal de esta Venta
        /// </summary>
        [DataMember]
        public SucursalDTO Sucursal
        {
            get { return this._sucursal; }
            set { this._sucursal = value; }
        }

        /// <summary>
        /// Identificador único de esta Venta
        /// </summary>
        [DataMember]
        public long Id
        {
            get { return this._id; }
            set { this._id = value; }
        }

        /// <summary>
        /// La Serie de esta Venta
        /// </summary>
        [DataMember]
        public string Serie
        {
            get { return this._serie; }
            set { this._serie = value; }
        }

        /// <summary>
        /// El Folio de esta Venta
        /// </summary>
        [DataMember]
        public long Folio
        {
            get { return this._folio; }
            set { this._folio = value; }
        }

        /// <summary>
        /// Serie del documento que origino esta venta
        /// </summary>
        [DataMember]
        public string AfectaSerie
        {
            get { return this._afectaSerie; }
            set { this._afectaSerie = value; }
        }

        /// <summary>
        /// Folio del documento que origino esta venta
        /// </summary>
        [DataMember]
        public long AfectaFolio
        {
            get { return this._afectaFolio; }
            set { this._afectaFolio = value; }
        }

        /// <summary>
        /// Bool que indica el estado del comprobante de Venta.
        /// </summary>
        [DataMember]
        public bool Estado
        {
            get { return this._estado; }
            set { this._estado = value; }
        }

        /// <summary>
        /// Fecha en que se emitio este documento.
        /// </summary>
        [DataMember]
        public DateTime? FechaEmision
        {
            get { return this._fechaEmision; }
            set { this._fechaEmision = value; }
        }

        /// <summary>
        /// Hora de este comprobante de Venta en formato de cadena.
        /// 
        /// Campo utilizado por el CFD.
        /// </summary>
        [DataMember]
        public string HoraEmisionString
        {
            get { return this._horaEmisionString; }
            set { this._horaEmisionString = value; }
        }

        /// <summary>
        /// Hora de este comprobante de Venta.
        /// </summary>
        [DataMember]
        public DateTime? HoraEmision
        {
            get { return this._horaEmision; }
            set { this._horaEmision = value; }
        }

        /// <summary>
        /// Cliente de esta Venta
        /// </summary>
        [DataMember]
        public ClienteDTO Cliente
        {
            get { return this._cliente; }
            set { this._cliente = value; }
        }

        /// <summary>
        /// Destinatario  que habra en el registro para esta Venta
        /// </summary>
        [DataMember]
        public ConsignadoA ConsignadoA
        {
            get { return this._consignadoA; }
            set { this._consignadoA = value; }
        }


        /// <summary>
        /// Moneda de esta Venta
        /// </summary>
        [DataMember]
        public Moneda Moneda
        {
            get    { return this._moneda; }
            set    { this._moneda = value;  }
        }

        /// <summary>
        /// El tipo de cambio de la Moneda utilizada de esta Venta
        /// </summary>
        [DataMember]
        public decimal TipoCambio
        {
            get { return this._tipoCambio; }
            set { this._tipoCambio = value; }
        }

        /// <summary>
        /// Bool que indica si este documento es o no una vista Previa 
        /// de la Venta que se quiera realizar.
        /// </summary>
        [DataMember]
        public bool EsVistaPrevia
        {
            get { return this._esVistaPrevia; }
            set { this._esVistaPrevia = value; }
        }

        /// <summary>
        /// El listado de pagos recibidos por este documento de Venta.
        /// </summary>
        [DataMember]
        public IList<VentaPago> Pagos
        {
            get { return this._pagos; }
            set { this._pagos = value; }
        }

        /// <summary>
        /// Porcentaje Descuento Global
        /// </summary>
        [DataMember]
        public decimal DescuentoGlobalProrrateado
        {
            get { return this._descuentoGlobalProrrateado; }
            set { this._descuentoGlobalProrrateado = value; }
        }

        /// <summary>
        /// Tipo de Pago de la Venta; ver catalogo.
        /// </summary>
        [DataMember]
        public int TipoPago
        {
            get { return this._tipoPago; }
            set { this._tipoPago = value; }
        }
        
        /// <summary>
        /// Serie y Folio del documento origen que se marco como cargo pago para realizar la atomizacion.
        /// </summary>
        [DataMember]
        public string DocumentoAfectaCxcSerie
        {
            get { return this._documentoAfectaCxcSerie; }
            set { this._documentoAfectaCxcSerie = value; }
        }

        /// <summary>
        /// Serie y Folio del documento origen que se marco como cargo pago para realizar la atomizacion.
        /// </summary>
        [DataMember]
        public long? DocumentoAfectaCxcFolio
        {
            get { return this._documentoAfectaCxcFolio; }
            set { this._documentoAfectaCxcFolio = value; }
        }

        /// <summary>
        /// Bool que indica si se imprime el texto de pagare o no.
        /// </summary>
        [DataMember]
        public bool TextoPagare
        {
            get { return this._textoPagare; }
            set { this._textoPagare = value; }
        }

        /// <summary>
        /// Si se imprime o no el texto de las Observaciones.
        /// </summary>
        [DataMember]
        public bool TextoObservaciones
        {
            get { return this._textoObservaciones; }
            set { this._textoObservaciones = value; }
        }

        /// <summary>
        /// Bool que indica si se ha de imprimir o no el Comentario
        /// Global.
        /// </summary>
        [DataMember]
        public bool ImprimirComentarioGlobal
        {
            get { return this._imprimirComentarioGlobal; }
            set { this._imprimirComentarioGlobal = value; }
        }

        /// <summary>
        /// El comentario Global sobre la Venta.
        /// </summary>
        [DataMember]
        public string TextoComentario
        {
            get { return this._textoComentario; }
            set { this._textoComentario = value; }
        }

        /// <summary>
        /// Costo Total de la Venta incluyendo todos los impuestos posibles en las partes
        /// </summary>
        [DataMember]
        public decimal CostoVenta
        {
            get { return this._costoVenta; }
            set { this._costoVenta = value; }
        }

        /// <summary>
        /// La Entrega que efectua cada cliente respecto a su Zona Similar.
        /// </summary>
        [DataMember]
        public TipoEntregaCliente TipoEntrega
        {
            get { return this._tipoEntrega; }
            set { this._tipoEntrega = value; }
        }

        /// <summary>
        /// El tipo de conducto que se realiza en la entrega de mercancía.
        /// </summary>
        [DataMember]
        public ConductoEntrega ConductoEntrega
        {
            get { return this._conductoEntrega; }
            set { this._conductoEntrega = value; }
        }

        /// <summary>
        /// Fecha y Hora   en que el pedido será entregado surtido.
        /// </summary>
        [DataMember]
        public DateTime? FechaEntrega
        {
            get { return this._fechaEntrega; }
            set { this._fechaEntrega = value; }
        }

        /// <summary>
        /// Fecha y Hora   en que le entregaron la mercancia al cliente.
        /// </summary>
        [DataMember]
        public DateTime? FechaEntregado
        {
            get { return this._fechaEntregado; }
            set { this._fechaEntregado = value; }
        }

        /// <summary>
        /// Usuario que entrega la mercancia.
        /// </summary>
        [DataMember]
        public UsuarioDTO UsuarioEntrega
        {
            get { return this._usuarioEntrega; }
            set { this._usuarioEntrega = value; }
        }

        /// <summary>
        /// Fecha en que se realiza la entrega.
        /// </summary>
        [DataMember]
        public DateTime? UsuarioEntregaFecha
        {
            get { return this._usuarioEntregaFecha; }
            set { this._usuarioEntregaFecha = value; }
        }

        /// <summary>
        /// Hora en que se registro en entrega.
        /// </summary>
        [DataMember]
        public DateTime? UsuarioEntregaHora
        {
            get { return this._usuarioEntregaHora; }
            set { this._usuarioEntregaHora = value; }
        }

        /// <summary>
        /// Usuario que recibe la mercancia.
        /// </summary>
        [DataMember]
        public UsuarioDTO UsuarioRecibe
        {
            get { return this._usuarioRecibe; }
            set { this._usuarioRecibe = value; }
        }

        /// <summary>
        /// El nombre de quien recibio la mercancia 
        /// </summary>
        [DataMember]
        public string NombreUsuarioRecibeMercancia
        {
            get { return _nombreUsuarioRecibeMercancia; }
            set { _nombreUsuarioRecibeMercancia = value; }
        }

        /// <summary>
        /// Fecha en que se realiza la entrega.
        /// </summary>
        [DataMember]
        public DateTime? UsuarioRecibeFecha
        {
            get { return _usuarioRecibeFecha; }
            set { _usuarioRecibeFecha = value; }
        }

        /// <summary>
        /// Hora en que se registro en entrega.
        /// </summary>
        [DataMember]
        public DateTime? UsuarioRecibeHora
        {
            get { return _usuarioRecibeHora; }
            set { _usuarioRecibeHora = value; }
        }

        /// <summary>
        /// Quien efectuo esta venta
        /// </summary>
        [DataMember]
        public UsuarioDTO UsuarioElabora
        {
            get { return this._usuarioElabora; }
            set { this._usuarioElabora = value; }
        }

        /// <summary>
        /// Hora en que se registro en elabora.
        /// </summary>
        [DataMember]
        public DateTime? UsuarioElaboraFecha
        {
            get { return this._usuarioElaboraFecha; }
            set { this._usuarioElaboraFecha = value; }
        }

        /// <summary>
        /// Hora en que se registro en elabora.
        /// </summary>
        [DataMember]
        public DateTime? UsuarioElaboraHora
        {
            get { return this._usuarioElaboraHora; }
            set { this._usuarioElaboraHora = value; }
        }

        /// <summary>
        /// Usuario que afecta cualquier movimiento como el control de inventario.
        /// </summary>
        [DataMember]
        public UsuarioDTO UsuarioAutoriza
        {
            get { return this._usuarioAutoriza; }
            set { this._usuarioAutoriza = value; }
        }

        /// <summary>
        /// Fecha en la que se realiza la autorizacion.
        /// </summary>
        [DataMember]
        public DateTime? UsuarioAutorizaFecha
        {
            get { return this._usuarioAutorizaFecha; }
            set { this._usuarioAutorizaFecha = value; }
        }

        /// <summary>
        /// Hora en que se realiza la autorizacion.
        /// </summary>
        [DataMember]
        public DateTime? UsuarioAutorizaHora
        {
            get { return this._usuarioAutorizaHora; }
            set { this._usuarioAutorizaHora = value; }
        }

        /// <summary>
        /// El listado con el detalle de esta venta.
        /// </summary>
        [DataMember]
        public IList<VentaDetalle> Detalle
        {
            get { return this._detalle; }
            set { this._detalle = value; }
        }


        /// <summary>
        /// Tipo de Comprobante a manejar.
        /// </summary>
        [DataMember]
        public TipoComprobanteVenta TipoComprobanteVentaCopia
        {
            get { return this._tipoComprobanteVentaCopia; }
            set { this._tipoComprobanteVentaCopia = value; }
        }

        /// <summary>
        /// Tipo de Comprobante a manejar.
        /// </summary>
        [DataMember]
        public TipoComprobanteVenta TipoComprobanteVenta
        {
            get { return this._tipoComprobanteVenta; }
            set { this._tipoComprobanteVenta = value; }
        }

        /// <summary>
        /// El listado con los Otros elementos de esta Venta.
        /// </summary>
        [DataMember]
        public IList<VentaOtro> Otros
        {
            get { return this._otros; }
            set { this._otros = value; }
        }

        /// <summary>
        /// El listado con los Otros elementos de esta Venta.
        /// </summary>
        [DataMember]
        public IList<VentaCartaPorte> EtiquetasCartaPorte
        {
            get { return this._etiquetasCartaPorte; }
            set { this._etiquetasCartaPorte = value; }
        }

        /// <summary>
        /// Fecha en la que se realiza esta cancelacion de venta.
        /// </summary>
        [DataMember]
        public DateTime? FechaCancelacion
        {
            get { return this._fechaCancelacion; }
            set { this._fechaCancelacion = value; }
        }

        /// <summary>
        /// Texto en el que se describe los motivos por el que se cancelo esta venta.
        /// </summary>
        [DataMember]
        public string ObservacionesCancelacion
        {
            get { return this._observacionesCancelacion; }
            set { this._observacionesCancelacion = value; }
        }

        /// <summary>
        /// Hora en la que se realizo la cancelacion de esta venta.
        /// </summary>
        [DataMember]
        public DateTime? HoraCancelacion
        {
            get { return this._horaCancelacion; }
            set { this._horaCancelacion = value; }
        }

        /// <summary>
        /// Total de descuentos aplicados a la Venta.
        /// </summary>
        [DataMember]
        public decimal TotalDescuento
        {
            get 
            {
                // This is rebuilt from Detalle on every read, so the stored value plays no part in
                // the result.
                decimal _totalDescuento = new decimal(0);

                    // With no detail loaded the discount is zero, not null.
                    if (this.Detalle != null)
                    {
                        // Example: two lines with prorated discounts of 5.00 and 2.50 give 7.50.
                        _totalDescuento = this.Detalle.Sum(f => f.DescuentoGlobalProrrateado);
                    }
                return _totalDescuento;
            }
            set
            {
               decimal _totalDescuento= new decimal(0);
            }
        }

        /// <summary>
        /// Número de referencia en la operación bancaria
        /// </summary>
        public string ReferenciaBancaria
        {
            get { return _referenciaBancaria; }
            set
            {
                _referenciaBancaria = value;
            }
        }

        /// <summary>
        /// Calcula el total de la Venta SIN TOMAR EN CUENTA LOS CARGOS RELATIVOS AL DIVISOR.
        /// </summary>
        public decimal TotalSinCargos
        {
            get 
            {
                // This sums the line totals only. The extra charge and the scheme-70 adjustment
                // that Total applies are left out here.
                decimal result = new decimal(0);

                if (this.Detalle != null)
                {
                    result = this.Detalle.Sum(f => f.Total);
                }

                // Rounds to two decimals through a string round trip. Format and parse both use
                // the current culture, so they stay consistent. Example: 116.005 becomes 116.01.
                return System.Decimal.Parse(result.ToString("0.00"));
            }
            set { this._total = value; }
        }

        /// <summary>
        /// Calcula el total de la Venta Antes de aplicar la cancelacion; ya que el comprobnate puede o blanquear el comprobante o 
        /// cancelar los importes en ceros pero retener los totales
        /// </summary>
        [DataMember]
        public decimal TotalAntesCancelar
        {
            get
            {
                decimal result = new decimal(0);

                if (this.Detalle != null)
                {
                    // This uses each line's total from before cancellation, so it still has a
                    // value after the line amounts are set to zero.
                    result = this.Detalle.Sum(f => f.TotalAntesCancelar);
                }

                return System.Decimal.Parse(result.ToString("0.00"));
            }
            set { this._total = value; }
        }

        /// <summary>
        /// Propiedad que indica que cuando se calculan los totales de un documento debe de tomar
        /// en cuenta los importes de los CargosProrrateados.
        /// </summary>
        [DataMember]
        public bool EsCargoProrrateado
        {
            get;
            set;
        }

        public int Esquema
        {
            get; set;
        }

        /// <summary>
        /// Calcula el total de la Venta.
        /// </summary>
        [DataMember]
        public decimal Total
        {
            get
            {
                // The total starts as the sum of the line totals. With Detalle null it stays 0.
                decimal c = new decimal(0);

                if (this.Detalle != null)
                {
                    c = this.Detalle.Sum(f => f.Total);
                }


                // An extra charge counts only when it has an id, a positive amount and is not
                // already prorated into the lines. A prorated charge would otherwise be counted
                // twice.
                if (this.IdCargoExtra > 0 && this.MontoCargoExtra > 0 && !this.EsCargoProrrateado)
                {
                    // Example: lines 100.00 with a charge of 10.00 give 90.00 as a discount, or
                    // 110.00 otherwise.
                    if (this.CargoAplicaComoDescuento)
                    {
                        c = c - this.MontoCargoExtra;
                    }
                    else
                    {
                        c = c + this.MontoCargoExtra;
                    }
                }

                // Only under scheme 70 is the total adjusted toward subtotal plus VAT, each
                // rounded to two decimals.
                if (this.Esquema == 70)
                {

                    var subTotalComprobante = this.TotalSubtotalParaIVA;
                    decimal subtotalComp = Convert.ToDecimal(subTotalComprobante.ToString("0.00"));

                    var ivaComp = this.TotalIvaTrasladado;
                    decimal iva = Convert.ToDecimal(ivaComp.ToString("0.00"));


                    decimal totalComp = Convert.ToDecimal(this.TotalComprobante.ToString("0.00"));

                    decimal diferencia = 0;

                    // The difference is taken against TotalComprobante, which must already be set.
                    // If it is 0, the difference is large and no adjustment happens.
                    diferencia = totalComp - (subtotalComp + iva);

                    // Only a gap of at most one cent is absorbed. Example: subtotal 100.00, VAT
                    // 16.00 and TotalComprobante 116.01 make the total 116.00. A gap of 0.02
                    // leaves the line sum as it is.
                    if (Math.Abs(diferencia) > 0 && Math.Abs(diferencia) <= Convert.ToDecimal("0.01"))
                    {
                        c = subtotalComp + iva;
                    }
                }

                // The result is always rounded to two decimals, whichever branch ran.
                return System.Decimal.Parse(c.ToString("0.00"));
            }
            set { this._total = value; }
        }


        /// <summary>
        /// Utilizado solo en documentos que contemplan el anticipo, desplega todo el total del importe que son anticipos aplicados a la CXC de una Venta.
        /// </summary>
        public decimal TotalIvaTrasladadoAnticipoAplicado
        {
            get
            {
                decimal p = new decimal(0);

                if (this.Detalle != null)
                {
                    // Item.Articulo is read without a null check, so every line needs an article
                    // loaded.
                    foreach (VentaDetalle item in this.Detalle.OrderBy(f => f.Partida))
                    {
                        // Only advance lines with a negative total count here, which are advances
                        // applied against this sale.
                        if (item.Articulo.EsAnticipo && item.Total < 0)
                        {
                            if (item.Impuestos != null)
                            {
                                foreach (VentaImpuesto VI in item.Impuestos)
                                {
                                    // A line's subtotal is added once for each VAT-transferred
                                    // ("G") tax it carries. A line with two "G" taxes adds its
                                    // subtotal twice.
                                    if (VI.Tipo == "G")
                                    {
                                        p = p + item.Subtotal;
                                    }
                                }
                            }
                        }
                    }
                }

                return p;
            }
            set
            {
                _totalIvaTrasladadoAnticipoAplicado = value;
            }
        }

        /// <summary>
        /// Utilizado solo en documentos que contemplan el anticipo, desplega todo el total del importe que son anticipos aplicados a la CXC de una Venta.
        /// </summary>
        public decimal TotalIvaTrasladadoAnticipoFacturado
        {
            get
            {
                decimal p = new decimal(0);

                if (this.Detalle != null)
                {
                    foreach (VentaDetalle item in this.Detalle.OrderBy(f => f.Partida))
                    {
                        // Only advance lines with a positive total count here, which are advances
                        // being invoiced.
                        if (item.Articulo.EsAnticipo && item.Total > 0)
                        {
                            if (item.Impuestos != null)
                            {
                                foreach (VentaImpuesto VI in item.Impuestos)
                                {
                                    if (VI.Tipo == "G")
                                    {
                                        p = p + item.Subtotal;
                                    }
                                }
                            }
                        }
                    }
                }

                return p;
            }
            set
            {
                _totalIvaTrasladadoAnticipoFacturado = value;
            }
        }

        /// <summary>
        /// Utilizado solo en documentos que contemplan el anticipo, desplega todo el total del importe que son anticipos aplicados a la CXC de una Venta.
        /// </summary>
        public decimal TotalIvaTrasladadoAnticipo
        {
            get
            {
                decimal p = new decimal(0);

                if (this.Detalle != null)
                {
                    foreach (VentaDetalle item in this.Detalle.OrderBy(f => f.Partida))
                    {
                        // This covers every advance line regardless of sign, so it equals the
                        // applied amount plus the invoiced amount.
                        if (item.Articulo.EsAnticipo)
                        {
                            if (item.Impuestos != null)
                            {
                                foreach (VentaImpuesto VI in item.Impuestos)
                                {
                                    if (VI.Tipo == "G")
                                    {
                                        p = p + item.Subtotal;
                                    }
                                }
                            }
                        }
                    }
                }

                return p;
            }
            set
            {
                _totalIvaTrasladadoAnticipo = value;
            }
        }

        [DataMember]
        public decimal TotalSubtotalParaTasaCero
        {
            get
            {
                decimal p = new decimal(0);

                if (this.Detalle != null)
                {
                    foreach (VentaDetalle item in this.Detalle.OrderBy(f => f.Partida))
                    {
                        if (item.Impuestos != null)
                        {
                            foreach (VentaImpuesto VI in item.Impuestos)
                            {
                                // This adds subtotals for lines carrying a "T" tax. Each "T" entry
                                // on a line adds that line's subtotal again.
                                if (VI.Tipo == "T")
                                {
                                    p = p + item.Subtotal;
                                }
                            }
                        }
                    }
                }

                return p;
            }
            set
            {
                _totalSubtotalParaTasaCero = value;
            }
        }
        
        /// <summary>
        /// Se carga cuando se consulta el comprobantes desde los tableros CRITERIO CEROS IMPUESTOS
        /// </summary>
        public decimal TotalSubtotalParaTasaCeroConDescuento
        {
            get
            {
                decimal p = new decimal(0);

                if (this.Detalle != null)
                {
                    foreach (VentaDetalle item in this.Detalle.OrderBy(f => f.Partida))
                    {
                        if (item.Impuestos != null)
                        {
                            foreach (VentaImpuesto VI in item.Impuestos)
                            {
                                if (VI.Tipo == "T")
                                {
                                    // This is the same as TotalSubtotalParaTasaCero, minus each
                                    // line's unit-of-measure discount. Example: subtotal 50.00
                                    // with a 5.00 discount adds 45.00.
                                    p = p + (item.Subtotal - item.DescuentoUnidadMedidaTotal);
                                }
                            }
                        }
                    }
                }

                return p;
            }
            set
            {
                _totalSubtotalParaTasaCero = value;
            }
        }

        public decimal SubtotalAnticipoFacturado
        {
            get
            {
                decimal p = new decimal(0);

                if (this.Detalle != null)
                {
                    foreach (VentaDetalle item in this.Detalle.OrderBy(f => f.Partida))
                    {
                        // Only advance lines with a positive total are summed.
                        if (item.Articulo.EsAnticipo && item.Total > 0)
                        {
                            p = p + item.Subtotal;
                        }
                    }
                }

                return p;
            }
            set
            {
                _subtotalAnticipoFacturado = value;
            }
        }

        public decimal SubtotalAnticipoAplicado
        {
            get
            {
                decimal p = new decimal(0);

                if (this.Detalle != null)
                {
                    foreach (VentaDetalle item in this.Detalle.OrderBy(f => f.Partida))
                    {
                        // Only advance lines with a negative total are summed, so the result is
                        // zero or negative when line subtotals follow the sign of their totals.
                        if (item.Articulo.EsAnticipo && item.Total < 0)
                        {
                            p = p + item.Subtotal;
                        }
                    }
                }

                return p;
            }
            set
            {
                _subtotalAnticipoComprobante = value;
            }
        }

        /// <summary>
        /// Se suma en vez del subtotal + iva
        /// </summary>
        public decimal SubtotalAnticipoFacturadoSinFormula
        {
            get
            {
                return _subtotalAnticipoFacturadoSinFormula;
            }
            set
            {
                _subtotalAnticipoFacturadoSinFormula = value;
            }
        }

        /// <summary>
        /// Se suma en vez del subtotal + iva
        /// </summary>
        public decimal TotalIvaTrasladadoAnticipoFacturadoSinFormula
        {
            get
            {
                return _totalIvaTrasladadoAnticipoFacturadoSinFormula;
            }
            set
            {
                _totalIvaTrasladadoAnticipoFacturadoSinFormula = value;
            }
        }

        /// <summary>
        /// Se suma en vez del subtotal + iva
        /// </summary>
        public decimal TotalIvaTrasladadoAnticipoAplicadoSinFormula
        {
            get
            {
                return _totalIvaTrasladadoAnticipoAplicadoSinFormula;
            }
            set
            {
                _totalIvaTrasladadoAnticipoAplicadoSinFormula = value;
            }
        }

        /// <summary>
        /// Se suma en vez del subtotal + iva
        /// </summary>
        public decimal SubtotalAnticipoAplicadoSinFormula
        {
            get
            {
                return _subtotalAnticipoAplicadoSinFormula;
            }
            set
            {
                _subtotalAnticipoAplicadoSinFormula = value;
            }
        }

        /// <summary>
        /// Se suma en vez del subtotal + iva
        /// </summary>
        public decimal TotalSinAnticipoSinFormula
        {
            get
            {
                return _totalSinAnticipoSinFormula;
            }
            set
            {
                _totalSinAnticipoSinFormula = value;
            }
        }

        /// <summary>
        /// Se suma en vez del subtotal + iva
        /// </summary>
        public decimal TotalIvaTrasladadoAnticipoSinFormula
        {
            get
            {
                return _totalIvaTrasladadoAnticipoSinFormula;
            }
            set
            {
                _totalIvaTrasladadoAnticipoSinFormula = value;
            }
        }

        /// <summary>
        /// Se suma en vez del subtotal + iva
        /// </summary>
        public decimal SubtotalAnticipoComprobanteSinFormula
        {
            get
            {
                return _subtotalAnticipoComprobanteSinFormula;
            }
            set
            {
                _subtotalAnticipoComprobanteSinFormula = value;
            }
        }

        public decimal SubtotalAnticipoComprobante
        {
            get
            {
                decimal p = new decimal(0);

                if (this.Detalle != null)
                {
                    foreach (VentaDetalle item in this.Detalle.OrderBy(f => f.Partida))
                    {
                        // This includes every advance line, applied or invoiced.
                        if (item.Articulo.EsAnticipo)
                        {
                            p = p + item.Subtotal;
                        }
                    }
                }

                return p;
            }
            set
            {
                _subtotalAnticipoComprobante = value;
            }
        }


        public decimal TotalSinAnticipo
        {
            get
            {
                decimal p = new decimal(0);

                if (this.Detalle != null)
                {
                    foreach (VentaDetalle item in this.Detalle.OrderBy(f => f.Partida))
                    {
                        // This sums the totals, not the subtotals, of the lines that are not
                        // advances.
                        if (!item.Articulo.EsAnticipo)
                        {
                            p = p + item.Total;
                        }
                    }
                }

                return p;
            }
            set
            {
                _totalSinAnticipo = value;
            }
        }

        /// <summary>
        /// Calcula el total de la Venta.
        /// </summary>
        [DataMember]
        public decimal TotalSubtotalParaIVA
        {
            get
            {
                decimal p = new decimal(0);

                if (this.Detalle != null)
                {
                    foreach (VentaDetalle item in this.Detalle.OrderBy(f => f.Partida))
                    {
                        if (item.Impuestos != null)
                        {
                            foreach (VentaImpuesto VI in item.Impuestos)
                            {
                                // Only VAT-transferred ("G") entries count. A line is included
                                // when the rate is positive, so zero-rated VAT lines stay out.
                                if (VI.Tipo == "G")
                                {
                                    if (VI.Tasa > 0)
                                    {
                                        p = p + item.Subtotal;
                                    }
                                    // For "IEPS" lines the IEPS subtotal is taken off once for
                                    // each "G" entry, even when the VAT rate is zero. Example:
                                    // subtotal 100, SubTotalIeps 8 and a 16% rate give 92.
                                    if (item.TipoIeps == "IEPS")
                                    {
                                        p = p - item.SubTotalIeps;
                                    }
                                } 
                            }
                        }
                    }
                }

                return p;
            }
            set
            {
                _totalSubtotalParaIVA = value;
            }
        }

        /// <summary>
        /// Sumatoria en el subtotal de los ietu sin tomar ieps - ietu
        /// </summary>
        [DataMember]
        public decimal TotalSubtotal
        {
            get
            {
                decimal _totalSubtotal = new decimal(0);

                if (this.Detalle != null)
                {
                    // Lines whose article is a government retention or return are left out of the
                    // subtotal.
                    _totalSubtotal = this.Detalle.Where(P => P.Articulo.EsRetencionDevolucionGobierno == false).Sum(f => f.Subtotal);
                }

                return _totalSubtotal;
            }
            set
            {
                _totalSubtotal = value;
            }
        }

        /// <summary>
        /// El series+folio del documento pdf generado 
        /// </summary>
        [DataMember]
        public string RutaReporte
        {
            get {
                return _rutaReporte;
            }
            set {
                _rutaReporte = value;
            }
        }

        /// <summary>
        /// El series+folio del documento pdf generado 
        /// </summary>
        [DataMember]
        public string NombreReporte
        {
            get
            {
                return _nombreReporte;
            }
            set
            {
                _nombreReporte = value;
            }
        }

        /// <summary>
        /// El porcentaje de Tasa de IEPS calculada por la venta.
        /// </summary>
        [DataMember]
        public decimal TasaIEPS
        {
            get
            {
                decimal _tasaIEPS = new decimal(0);

                if (this.Detalle != null)
                {
                    foreach (VentaDetalle item in this.Detalle.OrderBy(f => f.Partida))
                    {
                        if (item.Impuestos != null)
                        {
                            foreach (VentaImpuesto VI in item.Impuestos)
                            {
                                // This returns the rate of the first "IT" tax in Partida order,
                                // not an average. Lines with other rates are ignored. Tipo must
                                // not be null because Equals is called on it.
                                if (VI.Tipo.Equals("IT"))
                                {
                                    _tasaIEPS = VI.Tasa;
                                    return _tasaIEPS;
                                }
                            }
                        }
                    }
                }

                return _tasaIEPS;
            }
            set
            {
                _tasaIEPS = value;
            }
        }

        /// <summary>
        /// El porcentaje de Tasa de ISR Retenido calculada por la venta.
        /// </summary>
        [DataMember]
        public decimal TasaISRRetenido
        {
            get
            {
                decimal _tasaISR = new decimal(0);

                if (this.Detalle != null)
                {
                    foreach (VentaDetalle item in this.Detalle.OrderBy(f => f.Partida))
                    {
                        if (item.Impuestos != null)
                        {
                            foreach (VentaImpuesto VI in item.Impuestos)
                            {
                                // This returns the first "ISR" rate found in Partida order, or 0
                                // when there is none.
                                if (VI.Tipo.Equals("ISR"))
                                {
                                    _tasaISR = VI.Tasa;
                                    return _tasaISR;
                                }
                            }
                        }
                    }
                }

                return _tasaISR;
            }
            set
            {
                _tasaISRRetenido = value;
            }
        }

        /// <summary>
        /// El porcentaje de Tasa de IVA Retenido calculada por la Venta.
        /// </summary>
        [DataMember]
        public decimal TasaIVARetenido
        {
            get
            {
                decimal _tasaIVAR = new decimal(0);

                if (this.Detalle != null)
                {
                    foreach (VentaDetalle item in this.Detalle.OrderBy(f => f.Partida))
                    {
                        if (item.Impuestos != null)
                        {
                            foreach (VentaImpuesto VI in item.Impuestos)
                            {
                                // This returns the first "IVA" (withheld) rate found in Partida
                                // order, or 0 when there is none.
                                if (VI.Tipo.Equals("IVA"))
                                {
                                    _tasaIVAR = VI.Tasa;
                                    return _tasaIVAR;
                                }
                            }
                        }
                    }
                }

                return _tasaIVAR;
            }
            set
            {
                _tasaIVARetenido = value;
            }
        }

        /// <summary>
        /// El porcentaje de Tasa de IVA Trasladado calculada por la Venta.
        /// </summary>
        [DataMember]
        public decimal TasaIVATrasladado
        {
            get
            {
                decimal _tasaIVAT = new decimal(0);

                if (this.Detalle != null)
                {
                    foreach (VentaDetalle item in this.Detalle.OrderBy(f => f.Partida))
                    {
                        if (item.Impuestos != null)
                        {
                            foreach (VentaImpuesto VI in item.Impuestos)
                            {
                                // This returns the first "G" rate found in Partida order, so a mix
                                // of 16% and 0% lines reports whichever comes first.
                                if (VI.Tipo.Equals("G"))
                                {
                                    _tasaIVAT = VI.Tasa;
                                    return _tasaIVAT;
                                }
                            }
                        }
                    }
                }

                return _tasaIVAT;
            }
            set
            {
                _tasaIVATrasladado = value;
            }
        }

        /// <summary>
        /// Se suma en vez del subtotal + iva + ieps
        /// </summary>
        [DataMember]
        public decimal TotalSubtotalExentoSinFormula
        {
            get
            {
                return _totalSubtotalExentoSinFormula;
            }
            set
            {
                _totalSubtotalExentoSinFormula = value;
            }
        }


        /// <summary>
        /// Bool para cargar el importe correspondiente de los exentos IVA
        /// </summary>
        public decimal TotalSubtotalExento
        {
            get
            {
                decimal p = new decimal(0);

                if (this.Detalle != null)
                {
                    foreach (VentaDetalle item in this.Detalle.OrderBy(f => f.Partida))
                    {
                        if (item.Impuestos != null)
                        {
                            foreach (VentaImpuesto VI in item.Impuestos)
                            {
                                // Each "E" entry on a line adds that line's subtotal, so this is a
                                // sum over exempt lines.
                                if (VI.Tipo.Equals("E"))
                                {
                                    p = p + item.Subtotal;
                                }
                            }
                        }
                    }
                }

                return p;
            }
            set
            {
                _totalExento = value;
            }
        }

        /// <summary>
        /// Bool para cargar el importe correspondiente de los exentos IVA
        /// </summary>
        [DataMember]
        public decimal TotalExento
        {
            get
            {
                decimal _totalExento= new decimal(0);

                if (this.Detalle != null)
                {
                    foreach (VentaDetalle item in this.Detalle.OrderBy(f => f.Partida))
                    {
                        if (item.Impuestos != null)
                        {
                            foreach (VentaImpuesto VI in item.Impuestos)
                            {
                                // This returns the total of the first exempt line only, not a sum
                                // across exempt lines.
                                if (VI.Tipo.Equals("E"))
                                {
                                    _totalExento = item.Total;
                                    return _totalExento;
                                }
                            }
                        }
                    }
                }

                return _totalExento;
            }
            set
            {
                _totalExento = value;
            }
        }

        /// <summary>
        /// Total del Nivel I.V.A. Tr.
        /// </summary>
        [DataMember]
        public decimal TotalIvaTrasladado
        {
            get
            {
                decimal c = new decimal(0);

                if (this.Detalle != null)
                {
                    foreach (VentaDetalle item in this.Detalle.OrderBy(f => f.Partida))
                    {
                        if (item.Impuestos != null)
                        {
                            // This sums the amounts of the "G" entries across all lines. Lines
                            // without taxes add nothing.
                            c = c + item.Impuestos.Where(f => f.Tipo.Equals("G")).Sum(f => f.Importe);
                        }
                    }
                }
                return c;
            }
            set
            {
                _totalIvaTrasladado = value;
            }
        }

        /// <summary>
        /// Total del Nivel I.E.P.S. Tr.
        /// </summary>
        [DataMember]
        public decimal TotalIepsTrasladado
        {
            get
            {
                decimal c = new decimal(0);

                if (this.Detalle != null)
                {
                    foreach (VentaDetalle item in this.Detalle.OrderBy(f => f.Partida))
                    {
                        if (item.Impuestos != null)
                        {
                            var lulu = item.Impuestos.Where(f => f.Impuesto.Id.Equals(2)).ToList();

                            // Only "IT" entries are summed, and the line above has no effect on
                            // the result. F.Impuesto must not be null for the line above to run.
                            c = c + item.Impuestos.Where(f => f.Tipo.Equals("IT")).Sum(f => f.Importe);
                        }
                    }
                }
                return c;
            }
            set
            {
                _totalIepsTrasladado = value;
            }
        }

        /// <summary>
        /// Total del ISR Retenido. 
        /// </summary>
        [DataMember]
        public decimal TotalIsrRetenido
        {
            get
            {
                decimal c = new decimal(0);

                if (this.Detalle != null)
                {
                    foreach (VentaDetalle item in this.Detalle.OrderBy(f => f.Partida))
                    {
                        if (item.Impuestos != null)
                        {
                            // This sums the "ISR" withheld amounts on every line.
                            c = c + item.Impuestos.Where(f => f.Tipo.Equals("ISR")).Sum(f => f.Importe);
                        }
                    }
                }
                return c;
            }
            set
            {
                _totalIsrRetenido = value;
            }
        }

        /// <summary>
        /// Total del N.Iva Retenido.
        /// </summary>
        [DataMember]
        public decimal TotalIvaRetenido
        {
            get
            {
                decimal c = new decimal(0);

                if (this.Detalle != null)
                {
                    foreach (VentaDetalle item in this.Detalle.OrderBy(f => f.Partida))
                    {
                        if (item.Impuestos != null)
                        {
                            // This sums the "IVA" withheld amounts on every line.
                            c = c + item.Impuestos.Where(f => f.Tipo.Equals("IVA")).Sum(f => f.Importe);
                        }
                    }
                }
                return c;
            }
            set
            {
                _totalIvaRetenido = value;
            }
        }

        /// <summary>
        /// Indica si este documento esta impreso o no.
        /// </summary>
        [DataMember]
        public bool Impreso
        {
            get
            {
                return this._impreso;
            }
            set
            {
                this._impreso = value;
            }
        }

        /// <summary>
        /// El numero de orden de compra del cliente a la cual aplica esta Venta.
        /// </summary>
        [DataMember]
        public string OrdenCompraCliente
        {
            get { return this._ordenCompraCliente; }
            set { this._ordenCompraCliente = value; }
        }

        /// <summary>
        /// La fecha de orden de compra del cliente a la cual aplica esta Venta.
        /// </summary>
        [DataMember]
        public DateTime? OrdenCompraFecha
        {
            get { return this._ordenCompraFecha; }
            set { this._ordenCompraFecha = value; }
        }

        /// <summary>
        /// Bool para saber cuando se tiene que cancelar los movimientos de una venta
        /// </summary>
        public bool CancelarCeros
        {
            get {
                return _cancelarCeros;
            }
            set {
                _cancelarCeros = value;
            }
        }

        /// <summary>
        /// Entidad de Pago de la venta.
        /// </summary>
        [DataMember]
        public int PagoA
        {
            get { return _pagoA; }
            set { _pagoA = value; }
        }

        /// <summary>
        /// Dato nuevo a implementar; operador relao
        /// </summary>
        [DataMember]
        public Operador Operador
        {
            get { return _operador; }
            set { _operador = value; }
        }

        /// <summary>
        /// Dato nuevo a implementar; los datos del tractor se tomaran y agregaran al Reporte de Venta
        /// </summary>
        [DataMember]
        public Tractor Tractor
        {
            get { return _tractor; }
            set { _tractor = value; }
        }

        /// <summary>
        /// Dato nuevo a implementar; los datos del remolque se tomaran y agregaran al Reporte de Venta
        /// </summary>
        [DataMember]
        public Remolque Remolque
        {
            get { return _remolque; }
            set { _remolque = value; }
        }

        /// <summary>
        /// Propiedad que indica un comprobante al que se afectará la CXC, procesado al mismo tiempo.
        /// </summary>
        [DataMember]
        public string DocuFuenteSerie
        {
            get { return _docuFuenteSerie; }
            set { _docuFuenteSerie = value; }
        }
       
        /// <summary>
        /// Propiedad que indica un comprobante al que se afectará la CXC, procesado al mismo tiempo.
        /// </summary>
        [DataMember]
        public long DocuFuenteFolio
        {
            get { return _docuFuenteFolio; }
            set { _docuFuenteFolio = value; }
        }
    
        /// <summary>
        /// Almacena la cabecera de la venta (copiada o no) en un documento.
        /// </summary>
        [DataMember]
        public VentaDTO DocumentoCabecera
        {
            get { return _documentoCabecera; }
            set { _documentoCabecera = value; }
        }

        /// <summary>
        /// Tipo de Comprobante a manejar.
        /// </summary>
        [DataMember]
        public TipoComprobanteVentaDTO TipoComprobanteAfecta
        {
            get { return _tipoComprobanteAfecta; }
            set { _tipoComprobanteAfecta = value; }
        }

        [DataMember]
        public CuentaInventario CuentaInventario
        {
            get { return _cuentaInventario; }
            set { _cuentaInventario = value; }
        }

        /// <summary>
        /// El que atendió la cuenta
        /// </summary>
        [DataMember]
        public UsuarioDTO Vendedor
        {
            get { return _vendedor; }
            set { _vendedor = value; }
        }

        /// <summary>
        /// El que digitalizó la cuenta
        /// </summary>
        [DataMember]
        public UsuarioDTO Trabajador
        {
            get { return _trabajador; }
            set { _trabajador = value; }
        }

        /// <summary>
        /// Documento que almacena los decimales a sumar; al corregir la factura se le manda esta propiedad.
        /// </summary>
        [DataMember]
        public decimal MontoDecimalesSumar
        {
            get { return _montoDecimalesSumar; }
            set { _montoDecimalesSumar = value; }
        }
        

        /// <summary>
        /// Factura Digitalizadas.
        /// </summary>
        [DataMember]
        public decimal MontoDecimalesIEPSSumar
        {
            get { return _montoDecimalesIEPSSumar; }
            set { _montoDecimalesIEPSSumar = value; }
        }

        /// <summary>
        /// Factura Digitalizadas.
        /// </summary>
        [DataMember]
        public decimal MontoDecimalesILTSumar
        {
            get { return _montoDecimalesILTSumar; }
            set { _montoDecimalesILTSumar = value; }
        }

        /// <summary>
        /// Factura Digitalizadas.
        /// </summary>
        [DataMember]
        public decimal MontoDecimalesISRSumar
        {
            get { return _montoDecimalesISRSumar; }
            set { _montoDecimalesISRSumar = value; }
        }

        /// <summary>
        /// Factura Digitalizadas.
        /// </summary>
        [DataMember]
        public decimal MontoDecimalesIVARSumar
        {
            get { return _montoDecimalesIVARSumar; }
            set { _montoDecimalesIVARSumar = value; }
        }

        /// <summary>
        /// Entidad de referencia.
        /// </summary>
        [DataMember]
        public int IdCargoExtra
        {
            get { return _idCargoExtra; }
            set { _idCargoExtra = value; }
        }

        [DataMember]
        public decimal MontoCargoExtra
        {
            get { return _montoCargoExtra; }
            set { _montoCargoExtra = value; }
        }

        [DataMember]
        public string DigitosCuenta
        {
            get
            {
                return _digitosCuenta;
            }
            set
            {
                _digitosCuenta = value;
            }
        }

        [DataMember]
        public Proyecto Proyecto
        {
            get
            {
                return _proyecto;
            }
            set
            {
                _proyecto = value;
            }
        }


        /// <summary>
        /// Id de la fase del proyecto utilizado
        /// </summary>
        [DataMember]
        public FaseProyecto Fase
        {
            get { return _fase; }
            set { _fase = value; }
        }

        /// <summary>
        /// Identificador de la Venta de ticket si se hizo la facturacion
        /// </summary>
        [DataMember]
        public long IdFacturaTicket
        {
            get { return _idFacturaTicket; }
            set { _idFacturaTicket = value; }
        }
    }
}
