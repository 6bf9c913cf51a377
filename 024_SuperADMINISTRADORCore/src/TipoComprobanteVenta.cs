/*
 * Configures one kind of sales document. It holds the document's identity (id, key, name, print
 * setting, document type and CFD effect), the inventory, receivables and treasury accounts and
 * concepts it posts to, and many switches for copying, cancelling, validation, rentals and label
 * printing. Every property is a DataMember over its own field and has no logic, so the rules these
 * flags express live in the code that reads them. A region groups the ids and series of a separate
 * invoice and remission target. TipoComprobanteVentaDTO is a projection with only the four
 * identity members.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class TipoComprobanteVenta
    {
        private int _id;
        private int _clave;
        private string _nombre;
        /// <summary>
        /// Plain string, not a flag; it defaults to null.
        /// </summary>
        private string _Imprimir;
        private TipoDocumento _tipo;
        private EfectoCFD _efecto;
        /// <summary>
        /// Inventory, receivables and treasury targets are held as references to separate account
        /// and concept objects. Each starts null, so code posting a document must check the ones it
        /// uses.
        /// </summary>
        private CuentaInventario _cuentaInventario;
        private ConceptoEntradaSalida _conceptoInventario;
        private CuentaDeCuentaPorCobrar _cuentaxCobrar;
        private ConceptoCargoAbonoCuentaPorCobrar _conceptoxCobrar;
        private TipoPoliza _tipoPoliza;
        /// <summary>
        /// The two ContraMovimiento fields and the anticipo fields use the same receivables concept
        /// type as ConceptoxCobrar. The class does not check that they differ from one another.
        /// </summary>
        private ConceptoCargoAbonoCuentaPorCobrar _contraMovimientoCuentaXCobrarPagoContado;
        private CuentaDeCuentaPorCobrar _cuentaAnticipoCliente;
        private ConceptoCargoAbonoCuentaPorCobrar _conceptoAnticipoCliente;
        private ConceptoCargoAbonoCuentaPorCobrar _contraMovimientoCuentaXCobrarPagoAnticipado;
        private CuentaTesoreriaNivel _cuentaTesoreria;
        private ConceptoIngresoEgresoTesoreria _conceptoTesoreria;
        private CuentaInventario _contracuentaInventario;
        private ConceptoEntradaSalida _conceptoContracuentaInventario;
        private InformacionGenerica _informacionGenerica;
        /// <summary>
        /// Every bool below defaults to false and every int to zero, so a new instance has each
        /// switch off until a caller or the serializer sets it.
        /// </summary>
        private bool _enMercanciaResguardoNoEjecutarInventario;
        private int _horasVigencia;
        private bool _alCancelarDejarCantidades;
        private bool _noEsResguardo;
        private CuentaInventario _segundaContraCuentaInventario;
        private ConceptoEntradaSalida _segundoContraConceptoInventario;
        private bool _solicitarAtencionA;
        private bool _validarPrecioDescPermitido;

        /// <summary>
        /// ComprobantesCopiar is a single string, not a collection. Any list it holds must be
        /// parsed by the code that reads it.
        /// </summary>
        private string _comprobantesCopiar;
        private string _textoCancelado;
        private bool _solicitaContrasenaGrabar;
        private bool _obligarCopiar;
        private bool _noCancelarSiDocumentoCopiaVigente;
        private bool _confirmarSiNoCopia;
        private bool _noCancelarConSurtidoParcialCompleto;
        private bool _validarDiasMedicamentoSurtido;
        /// <summary>
        /// Stored whatever the value of _validarDiasMedicamentoSurtido; the class neither checks
        /// the count nor ties it to that flag.
        /// </summary>
        private int _numeroDiasMedicamentoSurtido;
        private bool _noPermitirCopiarComprobantes;
        private bool _siempreGenerarCarteraCXC;
        private bool _validarCreditoCotizaciones;
        private bool _ordenCompraObligatoriaCredito;
        private bool _esRegresoAnticipo;
        private bool _abrirUsoCfdi;
        private bool _solicitarConceptoInventarioAlGrabar;
        private bool _solicitarDatosRentas;
        private bool _regresarArticuloRentas;
        private bool _calcularPrecioPorDia;
        private bool _imprimirEtiquetas;
        private string _imprimirEtiquetasRPX;

        /// <summary>
        /// Only field with an initializer. Instances built with a constructor start with an empty
        /// string here rather than null. DataContractSerializer creates objects without running
        /// constructors or field initializers, so a deserialized instance whose payload lacks this
        /// member holds null.
        /// </summary>
        private string _conceptosSolicitar = "";
        private string _articuloDevolucionAnticipo;
        private bool _dividircomprobante;
        /// <summary>
        /// Kept apart from _dividircomprobante; the amount is stored even when that flag is false,
        /// and no range is checked.
        /// </summary>
        private decimal _montoDividir;
        /// <summary>
        /// Two parallel groups, each with company id, branch id, document-type id and series: one
        /// for the invoice side and one for the remission side. They are plain ids, not references,
        /// so nothing here checks that they name existing records.
        /// </summary>
        private int _idEmpresaFactura;
        private int _idSucursalFactura;
        private int _idTipoComprobanteFactura;
        private string _serieFactura;
        private int _idEmpresaRemision;
        private int _idSucursalRemision;
        private int _idTipoComprobanteRemision;
        private string _serieRemision;

        [DataMember]
        public bool ImprimirEtiquetas
        {
            get { return _imprimirEtiquetas; }
            set { _imprimirEtiquetas = value; }
        }
        /// <summary>
        /// Stored independently of ImprimirEtiquetas; setting the flag does not require this
        /// string, and the class does not enforce it.
        /// </summary>
        [DataMember]
        public string ImprimirEtiquetasRPX
        {
            get { return _imprimirEtiquetasRPX; }
            set { _imprimirEtiquetasRPX = value; }
        }
        [DataMember]
        public bool CalcularPrecioPorDia
        {
            get { return _calcularPrecioPorDia; }
            set { _calcularPrecioPorDia = value; }
        }
        [DataMember]
        public bool RegresarArticuloRentas
        {
            get { return _regresarArticuloRentas; }
            set { _regresarArticuloRentas = value; }
        }
        [DataMember]
        public bool SolicitarDatosRentas
        {
            get { return _solicitarDatosRentas; }
            set { _solicitarDatosRentas = value; }
        }
        /// <summary>
        /// The setter accepts null and overwrites the empty default, so readers cannot assume a
        /// non-null value.
        /// </summary>
        [DataMember]
        public string ConceptosSolicitar
        {
            get
            {
                return _conceptosSolicitar;
            }
            set
            {
                _conceptosSolicitar = value;
            }
        }
        [DataMember]
        public bool SolicitarConceptoInventarioAlGrabar
        {
            get { return _solicitarConceptoInventarioAlGrabar; }
            set { _solicitarConceptoInventarioAlGrabar = value; }
        }
        [DataMember]
        public bool AbrirUsoCfdi
        {
            get { return _abrirUsoCfdi; }
            set { _abrirUsoCfdi = value; }
        }
        [DataMember]
        public bool EsRegresoAnticipo
        {
            get { return _esRegresoAnticipo; }
            set { _esRegresoAnticipo = value; }
        }
        [DataMember]
        public string ArticuloDevolucionAnticipo
        {
            get { return _articuloDevolucionAnticipo; }
            set { _articuloDevolucionAnticipo = value; }
        }
        [DataMember]
        public bool OrdenCompraObligatoriaCredito
        {
            get { return _ordenCompraObligatoriaCredito; }
            set { _ordenCompraObligatoriaCredito = value; }
        }
        [DataMember]
        public bool ValidarCreditoCotizaciones
        {
            get { return _validarCreditoCotizaciones; }
            set { _validarCreditoCotizaciones = value; }
        }
        #region "Parámetros de la factura para remisiones corporativas"
        [DataMember]
        public int IdSucursalRemision
        {
            get { return _idSucursalRemision; }
            set { _idSucursalRemision = value; }
        }
        [DataMember]
        public int IdTipoComprobanteRemision
        {
            get { return _idTipoComprobanteRemision; }
            set { _idTipoComprobanteRemision = value; }
        }
        [DataMember]
        public string SerieRemision
        {
            get { return _serieRemision; }
            set { _serieRemision = value; }
        }
        [DataMember]
        public int IdEmpresaRemision
        {
            get { return _idEmpresaRemision; }
            set { _idEmpresaRemision = value; }
        }
        [DataMember]
        public string SerieFactura
        {
            get { return _serieFactura; }
            set { _serieFactura = value; }
        }
        [DataMember]
        public int IdTipoComprobanteFactura
        {
            get { return _idTipoComprobanteFactura; }
            set { _idTipoComprobanteFactura = value; }
        }
        [DataMember]
        public int IdSucursalFactura
        {
            get { return _idSucursalFactura; }
            set { _idSucursalFactura = value; }
        }
        [DataMember]
        public int IdEmpresaFactura
        {
            get { return _idEmpresaFactura; }
            set { _idEmpresaFactura = value; }
        }
        [DataMember]
        public decimal MontoDividir
        {
            get { return _montoDividir; }
            set { _montoDividir = value; }
        }
        /// <summary>
        /// Only a flag; setting it true does not check that MontoDividir or the target ids are
        /// filled.
        /// </summary>
        [DataMember]
        public bool Dividircomprobante
        {
            get { return _dividircomprobante; }
            set { _dividircomprobante = value; }
        }

        #endregion
        [DataMember]
        public bool SiempreGenerarCarteraCXC
        {
            get { return _siempreGenerarCarteraCXC; }
            set { _siempreGenerarCarteraCXC = value; }
        }
        [DataMember]
        public bool NoPermitirCopiarComprobantes
        {
            get { return _noPermitirCopiarComprobantes; }
            set { _noPermitirCopiarComprobantes = value; }
        }
        [DataMember]
        public int NumeroDiasMedicamentoSurtido
        {
            get { return _numeroDiasMedicamentoSurtido; }
            set { _numeroDiasMedicamentoSurtido = value; }
        }
        [DataMember]
        public bool ValidarDiasMedicamentoSurtido
        {
            get { return _validarDiasMedicamentoSurtido; }
            set { _validarDiasMedicamentoSurtido = value; }
        }
        [DataMember]
        public bool NoCancelarConSurtidoParcialCompleto
        {
            get { return _noCancelarConSurtidoParcialCompleto; }
            set { _noCancelarConSurtidoParcialCompleto = value; }
        }
        [DataMember]
        public bool ConfirmarSiNoCopia
        {
            get { return _confirmarSiNoCopia; }
            set { _confirmarSiNoCopia = value; }
        }
        [DataMember]
        public bool NoCancelarSiDocumentoCopiaVigente
        {
            get { return _noCancelarSiDocumentoCopiaVigente; }
            set { _noCancelarSiDocumentoCopiaVigente = value; }
        }
        [DataMember]
        public bool ObligarCopiar
        {
            get { return _obligarCopiar; }
            set { _obligarCopiar = value; }
        }
        [DataMember]
        public bool SolicitaContrasenaGrabar
        {
            get { return _solicitaContrasenaGrabar; }
            set { _solicitaContrasenaGrabar = value; }
        }
        [DataMember]
        public string TextoCancelado
        {
            get { return _textoCancelado; }
            set { _textoCancelado = value; }
        }
        [DataMember]
        public string ComprobantesCopiar
        {
            get { return _comprobantesCopiar; }
            set { _comprobantesCopiar = value; }
        }
        [DataMember]
        public bool ValidarPrecioDescPermitido
        {
            get { return _validarPrecioDescPermitido; }
            set { _validarPrecioDescPermitido = value; }
        }
        [DataMember]
        public bool SolicitarAtencionA
        {
            get { return _solicitarAtencionA; }
            set { _solicitarAtencionA = value; }
        }
        [DataMember]
        public ConceptoEntradaSalida SegundoContraConceptoInventario
        {
            get { return _segundoContraConceptoInventario; }
            set { _segundoContraConceptoInventario = value; }
        }
        [DataMember]
        public CuentaInventario SegundaContraCuentaInventario
        {
            get { return _segundaContraCuentaInventario; }
            set { _segundaContraCuentaInventario = value; }
        }
        /// <summary>
        /// NoEsResguardo and EnMercanciaResguardoNoEjecutarInventario are independent fields;
        /// nothing here stops both from being set in a way that contradicts the other.
        /// </summary>
        [DataMember]
        public bool NoEsResguardo
        {
            get { return _noEsResguardo; }
            set { _noEsResguardo = value; }
        }
        [DataMember]
        public bool AlCancelarDejarCantidades
        {
            get { return _alCancelarDejarCantidades; }
            set { _alCancelarDejarCantidades = value; }
        }
        /// <summary>
        /// Plain int with no range check; negative values are stored as given.
        /// </summary>
        [DataMember]
        public int HorasVigencia
        {
            get { return _horasVigencia; }
            set { _horasVigencia = value; }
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
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }
        /// <summary>
        /// Backed by _Imprimir; it is a free-form string, not a bool like the other print switches.
        /// </summary>
        [DataMember]
        public string Imprimir
        {
            get { return _Imprimir; }
            set { _Imprimir = value; }
        }
        [DataMember]
        public TipoDocumento Tipo
        {
            get { return _tipo; }
            set { _tipo = value; }
        }
        [DataMember]
        public EfectoCFD Efecto
        {
            get { return _efecto; }
            set { _efecto = value; }
        }
        [DataMember]
        public CuentaInventario CuentaInventario
        {
            get { return _cuentaInventario; }
            set { _cuentaInventario = value; }
        }
        [DataMember]
        public ConceptoEntradaSalida ConceptoInventario
        {
            get { return _conceptoInventario; }
            set { _conceptoInventario = value; }
        }
        [DataMember]
        public CuentaDeCuentaPorCobrar CuentaxCobrar
        {
            get { return _cuentaxCobrar; }
            set { _cuentaxCobrar = value; }
        }
        [DataMember]
        public ConceptoCargoAbonoCuentaPorCobrar ConceptoxCobrar
        {
            get { return _conceptoxCobrar; }
            set { _conceptoxCobrar = value; }
        }
        /// <summary>
        /// Holds the full TipoPoliza object here, while the DTO below has no policy member at all.
        /// </summary>
        [DataMember]
        public TipoPoliza TipoPoliza
        {
            get { return _tipoPoliza; }
            set { _tipoPoliza = value; }
        }
        [DataMember]
        public CuentaTesoreriaNivel CuentaTesoreria
        {
            get { return _cuentaTesoreria; }
            set { _cuentaTesoreria = value; }
        }
        [DataMember]
        public ConceptoIngresoEgresoTesoreria ConceptoTesoreria
        {
            get { return _conceptoTesoreria; }
            set { _conceptoTesoreria = value; }
        }
        [DataMember]
        public ConceptoCargoAbonoCuentaPorCobrar ContraMovimientoCuentaXCobrarPagoContado
        {
            get { return _contraMovimientoCuentaXCobrarPagoContado; }
            set { _contraMovimientoCuentaXCobrarPagoContado = value; }
        }
        [DataMember]
        public CuentaDeCuentaPorCobrar CuentaAnticipoCliente
        {
            get { return _cuentaAnticipoCliente; }
            set { _cuentaAnticipoCliente = value; }
        }
        [DataMember]
        public ConceptoCargoAbonoCuentaPorCobrar ConceptoAnticipoCliente
        {
            get { return _conceptoAnticipoCliente; }
            set { _conceptoAnticipoCliente = value; }
        }
        [DataMember]
        public ConceptoCargoAbonoCuentaPorCobrar ContraMovimientoCuentaXCobrarPagoAnticipado
        {
            get { return _contraMovimientoCuentaXCobrarPagoAnticipado; }
            set { _contraMovimientoCuentaXCobrarPagoAnticipado = value; }
        }
        [DataMember]
        public CuentaInventario ContracuentaInventario
        {
            get { return _contracuentaInventario; }
            set { _contracuentaInventario = value; }
        }
        [DataMember]
        public ConceptoEntradaSalida ConceptoContracuentaInventario
        {
            get { return _conceptoContracuentaInventario; }
            set { _conceptoContracuentaInventario = value; }
        }
        [DataMember]
        public bool EnMercanciaResguardoNoEjecutarInventario
        {
            get { return _enMercanciaResguardoNoEjecutarInventario; }
            set { _enMercanciaResguardoNoEjecutarInventario = value; }
        }
        /// <summary>
        /// Null until assigned, both on a new instance and on one built with only an id.
        /// </summary>
        [DataMember]
        public InformacionGenerica InformacionGenerica
        {
            get { return _informacionGenerica; }
            set { _informacionGenerica = value; }
        }

        /// <summary>
        /// Leaves every field at its default, except _conceptosSolicitar, which its initializer
        /// sets.
        /// </summary>
        public TipoComprobanteVenta()
        {
        }
        /// <summary>
        /// Sets only Id. Clave, Nombre and every reference member such as TipoPoliza, the accounts
        /// and InformacionGenerica stay null or zero, so code that reads an instance built this way
        /// must not expect them.
        /// </summary>
        public TipoComprobanteVenta(int id)
        {
            Id = id;
        }
    }
    /// <summary>
    /// Carries only Id, Clave, Nombre and Tipo. None of the accounts, concepts or switches above
    /// pass through it, so code that needs them must load the full TipoComprobanteVenta.
    /// </summary>
    [DataContract]
    public class TipoComprobanteVentaDTO
    {
        private int _id;
        private int _clave;
        private string _nombre;
        private TipoDocumento _tipo;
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
        public TipoDocumento Tipo
        {
            get { return _tipo; }
            set { _tipo = value; }
        }
    }
}
