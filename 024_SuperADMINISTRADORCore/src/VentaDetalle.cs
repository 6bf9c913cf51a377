/*
 * Holds one sale line as a serializable record: quantities in two units, prices, discounts,
 * totals, taxes, cost, lot, serial, customs and requisition data, and several values kept beside
 * the live ones under "AntesCancelar" or "Autorizacion" names. Because the class carries
 * [DataContract], the DataContractSerializer writes only the members marked [DataMember]. Unmarked
 * members, such as Venta, the "SinFormula" tax totals and the lot lists, exist only in the process
 * that filled them. Nearly every member is a plain property with no checks, so consistency between
 * quantities, prices and totals is left to callers. The computed members are TipoIvaTrasladado and
 * TasaIVA, which read Impuestos; SubTotalAntesDescuento, which multiplies Cantidad1 by
 * PrecioBaseAntesDescuento; and ClaveArticuloRender, which reads Articulo.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Línea necesaria para facturar, idéntica a la estructura de 
    /// de la tabla del BD.
    /// </summary>
    [DataContract]
    public class VentaDetalle
    {
        /// <summary>
        /// Auto-property without [DataMember], so data-contract serialization skips it. It stays
        /// null until a caller assigns it. Nothing in this class keeps it in step with
        /// LotesTemporal, Lotes or Lote.
        /// </summary>
        public ListaLotesdeInventario ListaLotesdeInventario { get; set; }

        /// <summary>
        /// Nullable on purpose: null means no production date is recorded, and that is also the
        /// starting value.
        /// </summary>
        private DateTime? _fechaProduccion = null;
        /// <summary>
        /// The attribute sits on the property rather than the field, so the contract member takes
        /// the property's name. The same pattern is used for every serialized member below.
        /// </summary>
        [DataMember]
        public virtual DateTime? FechaProduccion
        {
            get { return _fechaProduccion; }
            set { _fechaProduccion = value; }
        }

        /// <summary>
        /// new long() is just 0, the same default an uninitialized field would get. Likewise new
        /// decimal() and new int() give 0, and new bool() gives false, everywhere in this class.
        /// </summary>
        private long _id = new long();
        [DataMember]
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// A single lot as free text with no format check. The plural Lotes string and the two lot
        /// collections are separate members, and assigning one does not update the others.
        /// </summary>
        private string _lote;
        [DataMember]
        public virtual string Lote
        {
            get { return _lote; }
            set { _lote = value; }
        }


        /// <summary>
        /// Stored exactly as given. Nothing here derives it from Cantidad1, Cantidad2 or the unit
        /// fields, so code that converts units must set it explicitly.
        /// </summary>
        private decimal _cantidadDespuesConversion = new decimal();
        [DataMember]
        public decimal CantidadDespuesConversion
        {
            get { return _cantidadDespuesConversion; }
            set { _cantidadDespuesConversion = value; }
        }


        /// <summary>
        /// Text counterpart of the UsuarioAutorizaPrecio object further down. The two are
        /// independent, so one can be filled while the other is null.
        /// </summary>
        private string _usuarioPrecioAutoriza;
        [DataMember]
        public string UsuarioPrecioAutoriza
        {
            get { return _usuarioPrecioAutoriza; }
            set { _usuarioPrecioAutoriza = value; }
        }


        /// <summary>
        /// Plain flag with no logic attached here. Together with AplicoPrecioVolumen it only
        /// records state that pricing code decides elsewhere.
        /// </summary>
        private bool _precioManualVolumen = new bool();
        [DataMember]
        public bool PrecioManualVolumen
        {
            get { return _precioManualVolumen; }
            set { _precioManualVolumen = value; }
        }


        /// <summary>
        /// Whole days only, since it is an int. No range is enforced, so zero and negative values
        /// are accepted.
        /// </summary>
        private int _numeroDiasTratamiento = new int();
        [DataMember]
        public int NumeroDiasTratamiento
        {
            get { return _numeroDiasTratamiento; }
            set { _numeroDiasTratamiento = value; }
        }


        /// <summary>
        /// TotalConversion1 to TotalConversion4 are four independent totals. This class never sums
        /// them and never ties them to Total or Subtotal.
        /// </summary>
        private decimal _totalConversion4 = new decimal();
        [DataMember]
        public decimal TotalConversion4
        {
            get { return _totalConversion4; }
            set { _totalConversion4 = value; }
        }


        private decimal _totalConversion3 = new decimal();
        [DataMember]
        public decimal TotalConversion3
        {
            get { return _totalConversion3; }
            set { _totalConversion3 = value; }
        }


        private decimal _totalConversion2 = new decimal();
        [DataMember]
        public decimal TotalConversion2
        {
            get { return _totalConversion2; }
            set { _totalConversion2 = value; }
        }


        private decimal _totalConversion1 = new decimal();
        [DataMember]
        public decimal TotalConversion1
        {
            get { return _totalConversion1; }
            set { _totalConversion1 = value; }
        }


        private bool _aplicoPrecioVolumen = new bool();
        [DataMember]
        public bool AplicoPrecioVolumen
        {
            get { return _aplicoPrecioVolumen; }
            set { _aplicoPrecioVolumen = value; }
        }


        /// <summary>
        /// Defaults to false and is never set by any logic in this class.
        /// </summary>
        private bool _tieneToken = new bool();
        [DataMember]
        public bool TieneToken
        {
            get { return _tieneToken; }
            set { _tieneToken = value; }
        }

        /// <summary>
        /// Neither this nor TotalDividido has [DataMember], so both are lost when the object is
        /// serialized and rebuilt on the other side.
        /// </summary>
        private decimal _totalImporteDividido;
        public decimal TotalImporteDividido
        {
            get { return _totalImporteDividido; }
            set { _totalImporteDividido = value; }
        }

        private decimal _totalDividido;
        public decimal TotalDividido
        {
            get { return _totalDividido; }
            set { _totalDividido = value; }
        }


        /// <summary>
        /// EtiquetaCapacidad and EtiquetaEmbalaje are display strings that default to null.
        /// Capacidad is the numeric value they may accompany, and no code here formats one from the
        /// other.
        /// </summary>
        private string _etiquetaCapacidad;
        [DataMember]
        public string EtiquetaCapacidad
        {
            get { return _etiquetaCapacidad; }
            set { _etiquetaCapacidad = value; }
        }


        private string _etiquetaEmbalaje;
        [DataMember]
        public string EtiquetaEmbalaje
        {
            get { return _etiquetaEmbalaje; }
            set { _etiquetaEmbalaje = value; }
        }


        private decimal _capacidad = new decimal();
        [DataMember]
        public decimal Capacidad
        {
            get { return _capacidad; }
            set { _capacidad = value; }
        }


        /// <summary>
        /// Decimal total with no derivation in this class.
        /// </summary>
        private decimal _totalTKL = new decimal();
        [DataMember]
        public decimal TotalTKL
        {
            get { return _totalTKL; }
            set { _totalTKL = value; }
        }


        /// <summary>
        /// PiezasSueltas and CajasCompletas are ints, so a split into boxes and loose pieces must
        /// already be whole numbers. No relation to Cantidad1 is checked here.
        /// </summary>
        private int _piezasSueltas = new int();
        [DataMember]
        public int PiezasSueltas
        {
            get { return _piezasSueltas; }
            set { _piezasSueltas = value; }
        }


        private int _cajasCompletas = new int();
        [DataMember]
        public int CajasCompletas
        {
            get { return _cajasCompletas; }
            set { _cajasCompletas = value; }
        }


        /// <summary>
        /// Decimal rather than int, so fractional values are possible.
        /// </summary>
        private decimal _personas = new decimal();
        [DataMember]
        public decimal Personas
        {
            get { return _personas; }
            set { _personas = value; }
        }


        /// <summary>
        /// Reference to another contract object that stays null until assigned. If it is
        /// serialized, its own type must also be serializable.
        /// </summary>
        private ConsignadoA _consignadoA;
        [DataMember]
        public ConsignadoA ConsignadoA
        {
            get { return _consignadoA; }
            set { _consignadoA = value; }
        }

        /// <summary>
        /// The full user object for the price authorization. See UsuarioPrecioAutoriza for the text
        /// form.
        /// </summary>
        private UsuarioDTO _usuarioAutorizaPrecio;
        [DataMember]
        public UsuarioDTO UsuarioAutorizaPrecio
        {
            get { return _usuarioAutorizaPrecio; }
            set { _usuarioAutorizaPrecio = value; }
        }


        /// <summary>
        /// Flag only; whether anything is logged depends on the code that reads it.
        /// </summary>
        private bool _guardaBitacoraDescuento = new bool();
        [DataMember]
        public bool GuardaBitacoraDescuento
        {
            get { return _guardaBitacoraDescuento; }
            set { _guardaBitacoraDescuento = value; }
        }

        /// <summary>
        /// SucursalRequisicion, SerieRequisicion, FolioRequisicion and CantidadRequisicion together
        /// identify the requisition line this detail comes from. They are stored independently with
        /// no cross-check.
        /// </summary>
        private SucursalDTO _sucursalRequisicion;
        [DataMember]
        public SucursalDTO SucursalRequisicion
        {
            get { return _sucursalRequisicion; }
            set { _sucursalRequisicion = value; }
        }


        private string _serieRequisicion;
        [DataMember]
        public string SerieRequisicion
        {
            get { return _serieRequisicion; }
            set { _serieRequisicion = value; }
        }


        private long _folioRequisicion = new long();
        [DataMember]
        public long FolioRequisicion
        {
            get { return _folioRequisicion; }
            set { _folioRequisicion = value; }
        }


        private decimal _cantidadRequisicion = new decimal();
        [DataMember]
        public decimal CantidadRequisicion
        {
            get { return _cantidadRequisicion; }
            set { _cantidadRequisicion = value; }
        }

        /// <summary>
        /// This string and the ones below it, down to ModeloWellario, are free-form codes with no
        /// validation. They default to null.
        /// </summary>
        private string _pedidoSoriana;
        [DataMember]
        public string PedidoSoriana
        {
            get { return _pedidoSoriana; }
            set { _pedidoSoriana = value; }
        }
        private string _codigoSoriana;
        [DataMember]
        public string CodigoSoriana
        {
            get { return _codigoSoriana; }
            set { _codigoSoriana = value; }
        }
        private string _codigoWellario;
        /// <summary>
        /// Codigo para Wellario
        /// </summary>
        [DataMember]
        public string CodigoWellario
        {
            get { return _codigoWellario; }
            set { _codigoWellario = value; }
        }

        private string _materialWellario;
        [DataMember]
        public string MaterialWellario
        {
            get { return _materialWellario; }
            set { _materialWellario = value; }
        }



        /// <summary>
        /// Held as a string rather than a number, so any arithmetic on it needs parsing by the
        /// caller.
        /// </summary>
        private string _gramosRellenoWellario;
        [DataMember]
        public string GramosRellenoWellario
        {
            get { return _gramosRellenoWellario; }
            set { _gramosRellenoWellario = value; }
        }
        private string _modeloWellario;
        [DataMember]
        public string ModeloWellario
        {
            get { return _modeloWellario; }
            set { _modeloWellario = value; }
        }


        /// <summary>
        /// Optional complement object, null when the line has none.
        /// </summary>
        private ComplementoConceptoTerceros _complementoConceptoTerceros;
        [DataMember]
        public ComplementoConceptoTerceros ComplementoConceptoTerceros
        {
            get { return _complementoConceptoTerceros; }
            set { _complementoConceptoTerceros = value; }
        }
        /// <summary>
        /// The XML form and the plain form below are separate strings. Setting one does not fill
        /// the other.
        /// </summary>
        private string _complementoConceptoIEDUXML;
        [DataMember]
        public string ComplementoConceptoIEDUXML
        {
            get { return _complementoConceptoIEDUXML; }
            set { _complementoConceptoIEDUXML = value; }
        }
        private string _complementoConceptoIEDU;
        [DataMember]
        public string ComplementoConceptoIEDU
        {
            get { return _complementoConceptoIEDU; }
            set { _complementoConceptoIEDU = value; }
        }

        /// <summary>
        /// Not a [DataMember], so it is only meaningful inside the process that computed it. The
        /// explicit 0 matches the default.
        /// </summary>
        private decimal iepsTicket = 0;
        public decimal IepsTicket
        {
            get { return iepsTicket; }
            set { iepsTicket = value; }
        }

        /// <summary>
        /// IdAduana, IdPatente and Ejercicio default to 0. Zero is the only value this class ever
        /// assigns them, so they mean "unset" here.
        /// </summary>
        private int _idAduana = new int();
        [DataMember]
        public int IdAduana
        {
            get { return _idAduana; }
            set { _idAduana = value; }
        }


        private int _idPatente = new int();
        [DataMember]
        public int IdPatente
        {
            get { return _idPatente; }
            set { _idPatente = value; }
        }


        private int _ejercicio = new int();
        [DataMember]
        public int Ejercicio
        {
            get { return _ejercicio; }
            set { _ejercicio = value; }
        }


        /// <summary>
        /// NumeroProgresivo and NumeroPedimento33 are stored as strings, so leading zeros and
        /// separators survive.
        /// </summary>
        private string _numeroProgresivo;
        [DataMember]
        public string NumeroProgresivo
        {
            get { return _numeroProgresivo; }
            set { _numeroProgresivo = value; }
        }


        private string _numeroPedimento33;
        [DataMember]
        public string NumeroPedimento33
        {
            get { return _numeroPedimento33; }
            set { _numeroPedimento33 = value; }
        }


        /// <summary>
        /// Purchase-order and service-order references for this line, kept apart from the
        /// header-level OrdenCompraCliente further down.
        /// </summary>
        private string _ordenDeCompraDetalle;
        [DataMember]
        public string OrdenDeCompraDetalle
        {
            get { return _ordenDeCompraDetalle; }
            set { _ordenDeCompraDetalle = value; }
        }
        private string _ordenDeServicioDetalle;
        [DataMember]
        public string OrdenDeServicioDetalle
        {
            get { return _ordenDeServicioDetalle; }
            set { _ordenDeServicioDetalle = value; }
        }


        /// <summary>
        /// 0 by default, which callers can treat as "no linked order line".
        /// </summary>
        private int _idOrdenTrabajoDetalle = new int();
        [DataMember]
        public int IdOrdenTrabajoDetalle
        {
            get { return _idOrdenTrabajoDetalle; }
            set { _idOrdenTrabajoDetalle = value; }
        }


        private string _infoLoteDesc;
        [DataMember]
        public string InfoLoteDesc
        {
            get { return _infoLoteDesc; }
            set { _infoLoteDesc = value; }
        }


        /// <summary>
        /// CostoLista, PorcentajeUtilidad and Utilidad are stored, not computed. Changing
        /// CostoLista does not recalculate the other two.
        /// </summary>
        private decimal _costoLista = new decimal();
        [DataMember]
        public decimal CostoLista
        {
            get { return _costoLista; }
            set { _costoLista = value; }
        }

        private decimal _porcentajeUtilidad = new decimal();
        [DataMember]
        public decimal PorcentajeUtilidad
        {
            get { return _porcentajeUtilidad; }
            set { _porcentajeUtilidad = value; }
        }

        private decimal _utilidad = new decimal();
        [DataMember]
        public decimal Utilidad
        {
            get { return _utilidad; }
            set { _utilidad = value; }
        }


        private decimal _cantidadEnNotaCredito = new decimal();
        /// <summary>
        /// Se ocupa para la nota de credito, por si con la nota de credito se pude agregar articulos, o si hay algun descuento. así se saben las existencias y poder validar que no se quede en negativos.
        /// </summary>
        [DataMember]
        public decimal CantidadEnNotaCredito
        {
            get { return _cantidadEnNotaCredito; }
            set { _cantidadEnNotaCredito = value; }
        }

        /// <summary>
        /// TotalKilos and TotalEnKilosTablero are independent decimals; neither is derived from
        /// quantities here.
        /// </summary>
        private decimal _totalKilos = new decimal();
        [DataMember]
        public decimal TotalKilos
        {
            get { return _totalKilos; }
            set { _totalKilos = value; }
        }


        private decimal _totalEnKilosTablero = new decimal();
        [DataMember]
        public decimal TotalEnKilosTablero
        {
            get { return _totalEnKilosTablero; }
            set { _totalEnKilosTablero = value; }
        }


        /// <summary>
        /// Holds a copy of a quantity taken by callers. Nothing in this class refreshes it when
        /// Cantidad1 changes.
        /// </summary>
        private decimal _cantidadOriginalCopiada = new decimal();
        [DataMember]
        public decimal CantidadOriginalCopiada
        {
            get { return _cantidadOriginalCopiada; }
            set { _cantidadOriginalCopiada = value; }
        }


        /// <summary>
        /// Origen, Envase and CondicionDeEntrega start as "" rather than null. The
        /// DataContractSerializer does not run field initializers when it rebuilds an object, so
        /// after deserialization a member missing from the payload would be null, not "".
        /// </summary>
        private string _origen = "";
        [DataMember]
        public string Origen
        {
            get { return _origen; }
            set { _origen = value; }
        }


        private string _envase = "";
        [DataMember]
        public string Envase
        {
            get { return _envase; }
            set { _envase = value; }
        }


        private string _condicionDeEntrega = "";
        [DataMember]
        public string CondicionDeEntrega
        {
            get { return _condicionDeEntrega; }
            set { _condicionDeEntrega = value; }
        }


        /// <summary>
        /// Flag that accompanies the three strings above. They are stored whether or not it is set.
        /// </summary>
        private bool _manejoDeCondicionEnvaseOrigen = new bool();
        [DataMember]
        public bool ManejoDeCondicionEnvaseOrigen
        {
            get { return _manejoDeCondicionEnvaseOrigen; }
            set { _manejoDeCondicionEnvaseOrigen = value; }
        }


        /// <summary>
        /// Not a [DataMember] and null by default, so callers must check for null before iterating.
        /// It is separate from the flat customs fields AduanaPedimento, Aduana and AgenciaAduanal.
        /// </summary>
        private IList<VentaDetalleInformacionAduanera> _informacionAduanera = null;
        public IList<VentaDetalleInformacionAduanera> InformacionAduanera
        {
            get { return _informacionAduanera; }
            set { _informacionAduanera = value; }
        }

        /// <summary>
        /// This field and the "SinFormula" totals below have no [DataMember]. They are lost on
        /// serialization and need recalculation after a round trip.
        /// </summary>
        private decimal _totalNumeroImpuestos = 0;
        public decimal TotalNumeroImpuestos
        {
            get { return _totalNumeroImpuestos; }
            set { _totalNumeroImpuestos = value; }
        }

        private decimal _totalIEPSGasolinaSinFormula = new decimal();
        public decimal TotalIEPSGasolinaSinFormula
        {
            get { return _totalIEPSGasolinaSinFormula; }
            set { _totalIEPSGasolinaSinFormula = value; }
        }

        private decimal _totalIepsTrasladadoSinFormula = new decimal();
        public decimal TotalIepsTrasladadoSinFormula
        {
            get { return _totalIepsTrasladadoSinFormula; }
            set { _totalIepsTrasladadoSinFormula = value; }
        }

        private decimal _totalImpuestoLocalTrasladadoSinFormula = new decimal();
        public decimal TotalImpuestoLocalTrasladadoSinFormula
        {
            get { return _totalImpuestoLocalTrasladadoSinFormula; }
            set { _totalImpuestoLocalTrasladadoSinFormula = value; }
        }

        private decimal _totalISRRetenidoSinFormula = new decimal();
        public decimal TotalISRRetenidoSinFormula
        {
            get { return _totalISRRetenidoSinFormula; }
            set { _totalISRRetenidoSinFormula = value; }
        }

        private decimal _totalIvaRetenidoSinFormula = new decimal();
        public decimal TotalIvaRetenidoSinFormula
        {
            get { return _totalIvaRetenidoSinFormula; }
            set { _totalIvaRetenidoSinFormula = value; }
        }

        private decimal _totalSubtotalExentoSinFormula = new decimal();
        public decimal TotalSubtotalExentoSinFormula
        {
            get { return _totalSubtotalExentoSinFormula; }
            set { _totalSubtotalExentoSinFormula = value; }
        }


        private decimal _totalSubtotalParaTasaCeroSinFormula = new decimal();
        public decimal TotalSubtotalParaTasaCeroSinFormula
        {
            get { return _totalSubtotalParaTasaCeroSinFormula; }
            set { _totalSubtotalParaTasaCeroSinFormula = value; }
        }

        /// <summary>
        /// In-process only, like the totals above. It starts at 0.
        /// </summary>
        private decimal _subtotalNotaCredito = 0;
        public decimal SubtotalNotaCredito
        {
            get { return _subtotalNotaCredito; }
            set { _subtotalNotaCredito = value; }
        }


        /// <summary>
        /// Separate from Costo, CostoVenta and the other cost fields; no rule here links them.
        /// </summary>
        private decimal _costoMostrar = new decimal();
        [DataMember]
        public decimal CostoMostrar
        {
            get { return _costoMostrar; }
            set { _costoMostrar = value; }
        }


        private decimal _importeIvaDetalle = new decimal();
        [DataMember]
        public decimal ImporteIvaDetalle
        {
            get { return _importeIvaDetalle; }
            set { _importeIvaDetalle = value; }
        }

        /// <summary>
        /// Flag read by saving code. This class does not enforce that InformacionAduanera is filled
        /// when it is true.
        /// </summary>
        private bool _solicitarInformacionAduaneraAlGrabar;
        [DataMember]
        public bool SolicitarInformacionAduaneraAlGrabar
        {
            get { return _solicitarInformacionAduaneraAlGrabar; }
            set { _solicitarInformacionAduaneraAlGrabar = value; }
        }


        /// <summary>
        /// Free text. No parsing or format check happens here.
        /// </summary>
        private string _pedimentosExistencia;
        [DataMember]
        public string PedimentosExistencia
        {
            get { return _pedimentosExistencia; }
            set { _pedimentosExistencia = value; }
        }


        /// <summary>
        /// Snapshot value that callers set. CantidadEntregada is the live figure and is a different
        /// member.
        /// </summary>
        private decimal _cantidadEntregadaAntesMarcar = new decimal();
        [DataMember]
        public decimal CantidadEntregadaAntesMarcar
        {
            get { return _cantidadEntregadaAntesMarcar; }
            set { _cantidadEntregadaAntesMarcar = value; }
        }


        /// <summary>
        /// Flag only. SeriesAsignadas and Series hold the serial text and are not checked against
        /// it.
        /// </summary>
        private bool _solicitarSeries = new bool();
        [DataMember]
        public bool SolicitarSeries
        {
            get { return _solicitarSeries; }
            set { _solicitarSeries = value; }
        }


        /// <summary>
        /// NombreUsuarioAutorizaCosto, PrecioAntesAutorizacionCosto and
        /// PrecioDespuesAutorizacionCosto record a cost authorization as plain values. None of them
        /// updates PrecioBase.
        /// </summary>
        private string _nombreUsuarioAutorizaCosto;
        [DataMember]
        public string NombreUsuarioAutorizaCosto
        {
            get { return _nombreUsuarioAutorizaCosto; }
            set { _nombreUsuarioAutorizaCosto = value; }
        }


        private decimal _precioAntesAutorizacionCosto = new decimal();
        [DataMember]
        public decimal PrecioAntesAutorizacionCosto
        {
            get { return _precioAntesAutorizacionCosto; }
            set { _precioAntesAutorizacionCosto = value; }
        }


        private decimal _precioDespuesAutorizacionCosto = new decimal();
        [DataMember]
        public decimal PrecioDespuesAutorizacionCosto
        {
            get { return _precioDespuesAutorizacionCosto; }
            set { _precioDespuesAutorizacionCosto = value; }
        }


        /// <summary>
        /// IdTipoComprobanteSolicitudCompra, SerieSolicitudCompra and FolioSolicitudCompra identify
        /// a purchase request document. They are stored without validation.
        /// </summary>
        private int idTipoComprobanteSolicitudCompra;
        [DataMember]
        public int IdTipoComprobanteSolicitudCompra
        {
            get { return idTipoComprobanteSolicitudCompra; }
            set { idTipoComprobanteSolicitudCompra = value; }
        }


        private string _serieSolicitudCompra;
        [DataMember]
        public string SerieSolicitudCompra
        {
            get { return _serieSolicitudCompra; }
            set { _serieSolicitudCompra = value; }
        }


        private long _folioSolicitudCompra = new long();
        [DataMember]
        public long FolioSolicitudCompra
        {
            get { return _folioSolicitudCompra; }
            set { _folioSolicitudCompra = value; }
        }        
        /// <summary>
        /// Auto-property without [DataMember], so it is transient and null until assigned.
        /// </summary>
        public List<LotesdeInventario> LotesTemporal { get; set; }

        /// <summary>
        /// Decimal with no initializer, so it starts at 0 like the other cost fields.
        /// </summary>
        private decimal _costoGlobalEmpresa;
        [DataMember]
        public decimal CostoGlobalEmpresa
        {
            get { return _costoGlobalEmpresa; }
            set { _costoGlobalEmpresa = value; }
        }

        /// <summary>
        /// Stored as a string identifier even though most other ids in this class are numeric.
        /// </summary>
        private string _idRecetaMarcoFacturada;
        [DataMember]
        public string IdRecetaMarcoFacturada
        {
            get { return _idRecetaMarcoFacturada; }
            set { _idRecetaMarcoFacturada = value; }
        }

        /// <summary>
        /// Not serialized. It keeps a discount value only for the lifetime of this object.
        /// </summary>
        private decimal _descuentoPreviamenteAsignado;
        public decimal DescuentoPreviamenteAsignado
        {
            get { return _descuentoPreviamenteAsignado; }
            set { _descuentoPreviamenteAsignado = value; }
        }

        /// <summary>
        /// PrecioBaseConDescuentoIncluido and PrecioBaseAntesDescuento are stored prices. Only
        /// PrecioBaseAntesDescuento feeds a computed member, SubTotalAntesDescuento.
        /// </summary>
        private decimal _precioBaseConDescuentoIncluido = new decimal();
        [DataMember]
        public decimal PrecioBaseConDescuentoIncluido
        {
            get { return _precioBaseConDescuentoIncluido; }
            set { _precioBaseConDescuentoIncluido = value; }
        }


        private string _medidas = "";
        [DataMember]
        public string Medidas
        {
            get { return _medidas; }
            set { _medidas = value; }
        }


        /// <summary>
        /// Percentage value. Nothing here limits it to any range or applies it to a price.
        /// </summary>
        private decimal _porcentajeDescuentoPrometio = new decimal();
        [DataMember]
        public decimal PorcentajeDescuentoPrometio
        {
            get { return _porcentajeDescuentoPrometio; }
            set { _porcentajeDescuentoPrometio = value; }
        }


        /// <summary>
        /// Plural lot text, independent of Lote and of the lot collections.
        /// </summary>
        private string _lotes;
        [DataMember]
        public string Lotes
        {
            get { return _lotes; }
            set { _lotes = value; }
        }


        /// <summary>
        /// new int?() is null, so an unset value is distinguishable from 0 decimals.
        /// NumeroDecimalesPrecio further down is a plain int and has no such state.
        /// </summary>
        private int? _numeroDecimalesCantidad = new int?();
        [DataMember]
        public int? NumeroDecimalesCantidad
        {
            get { return _numeroDecimalesCantidad; }
            set { _numeroDecimalesCantidad = value; }
        }


        /// <summary>
        /// 0 means no linked identified purchase line. CostoIdentificado is stored alongside it
        /// without being looked up.
        /// </summary>
        private long idCompraDetalleArticuloIdentificado = new long();
        [DataMember]
        public long IdCompraDetalleArticuloIdentificado
        {
            get { return idCompraDetalleArticuloIdentificado; }
            set { idCompraDetalleArticuloIdentificado = value; }
        }


        private decimal _costoIdentificado = new decimal();
        [DataMember]
        public decimal CostoIdentificado
        {
            get { return _costoIdentificado; }
            set { _costoIdentificado = value; }
        }


        /// <summary>
        /// Starts as "" rather than null, with the same deserialization caveat as Origen.
        /// </summary>
        private string _seriesAsignadas = "";
        [DataMember]
        public string SeriesAsignadas
        {
            get { return _seriesAsignadas; }
            set { _seriesAsignadas = value; }
        }


        private string _numeroOrdenTicketExtra;
        [DataMember]
        public string NumeroOrdenTicketExtra
        {
            get { return _numeroOrdenTicketExtra; }
            set { _numeroOrdenTicketExtra = value; }
        }


        /// <summary>
        /// Stored balance; not recomputed from Total and CantidadEntregada here.
        /// </summary>
        private decimal _importeRestanteEntregar = new decimal();
        [DataMember]
        public decimal ImporteRestanteEntregar
        {
            get { return _importeRestanteEntregar; }
            set { _importeRestanteEntregar = value; }
        }


        private decimal _precioBaseAntesDescuento = new decimal();
        [DataMember]
        public decimal PrecioBaseAntesDescuento
        {
            get { return _precioBaseAntesDescuento; }
            set { _precioBaseAntesDescuento = value; }
        }

        /// <summary>
        /// This and PrecioBaseantesIvaAntesCancelar have no [DataMember], unlike the other
        /// "AntesCancelar" values below. They therefore do not survive serialization.
        /// </summary>
        private decimal _subTotalAntesIvaAntesCancelar;
        public decimal SubTotalAntesIvaAntesCancelar
        {
            get { return _subTotalAntesIvaAntesCancelar; }
            set { _subTotalAntesIvaAntesCancelar = value; }
        }
        private decimal _precioBaseantesIvaAntesCancelar;
        public decimal PrecioBaseantesIvaAntesCancelar
        {
            get { return _precioBaseantesIvaAntesCancelar; }
            set { _precioBaseantesIvaAntesCancelar = value; }
        }


        /// <summary>
        /// Free text with no parsing here.
        /// </summary>
        private string _otrasConversiones;
        [DataMember]
        public string OtrasConversiones
        {
            get { return _otrasConversiones; }
            set { _otrasConversiones = value; }
        }

        /// <summary>
        /// SubTotalAntesIva and PrecioBaseantesIva are stored values. No tax rate is applied to
        /// them in this class.
        /// </summary>
        private decimal _subTotalAntesIva;
        [DataMember]
        public decimal SubTotalAntesIva
        {
            get { return _subTotalAntesIva; }
            set { _subTotalAntesIva = value; }
        }

        private decimal _precioBaseantesIva;
        [DataMember]
        public decimal PrecioBaseantesIva
        {
            get { return _precioBaseantesIva; }
            set { _precioBaseantesIva = value; }
        }


        /// <summary>
        /// Serialized list that is null by default, not empty, so readers must guard against null.
        /// </summary>
        private IList<VentaDetalleSeriePedimento> _seriePedimento = null;
        [DataMember]
        public IList<VentaDetalleSeriePedimento> SeriePedimento
        {
            get { return _seriePedimento; }
            set { _seriePedimento = value; }
        }


        private decimal _costo = new decimal();
        [DataMember]
        public decimal Costo
        {
            get { return _costo; }
            set { _costo = value; }
        }


        /// <summary>
        /// String code stored as given; TipoIeps has no lookup into Impuestos, unlike
        /// TipoIvaTrasladado.
        /// </summary>
        private string _tipoIeps;
        [DataMember]
        public string TipoIeps
        {
            get { return _tipoIeps; }
            set { _tipoIeps = value; }
        }

        /// <summary>
        /// The getter overrides the stored value whenever Impuestos has exactly one entry whose
        /// Impuesto.Id equals 1. It copies that entry's Tipo into the field and returns it. With
        /// Impuestos null, or zero or several matches, it returns whatever was last set or cached.
        /// For example, one match with Tipo "X" returns "X"; adding a second match then keeps
        /// returning "X". The member is not serialized.
        /// </summary>
        private string _tipoIvaTrasladado;
        public string TipoIvaTrasladado
        {
            get
            {
                if (Impuestos != null)
                {
                    // Each element's Impuesto must be non-null here, since Impuesto.Id is read for
                    // every item in the list.
                    IList<VentaImpuesto> lstImp = Impuestos.Where(f => f.Impuesto.Id.Equals(1)).ToList();
                    if (lstImp.Count.Equals(1))
                    {
                        _tipoIvaTrasladado = lstImp[0].Tipo;
                    }
                }
                return _tipoIvaTrasladado;
            }
            set { _tipoIvaTrasladado = value; }
        }




        /// <summary>
        /// SubTotalQueGravaIva and SubTotalIeps are stored bases that nothing in this class
        /// recomputes.
        /// </summary>
        private decimal _subTotalQueGravaIva = new decimal();
        [DataMember]
        public virtual decimal SubTotalQueGravaIva
        {
            get { return _subTotalQueGravaIva; }
            set { _subTotalQueGravaIva = value; }
        }

        private decimal _subTotalIeps = new decimal();
        [DataMember]
        public virtual decimal SubTotalIeps
        {
            get { return _subTotalIeps; }
            set { _subTotalIeps = value; }
        }


        /// <summary>
        /// Stored tax amount. TasaIVA is not applied to produce it here.
        /// </summary>
        private decimal _totalDetalleIvaTrasladado = new decimal();
        [DataMember]
        public decimal TotalDetalleIvaTrasladado
        {
            get { return _totalDetalleIvaTrasladado; }
            set { _totalDetalleIvaTrasladado = value; }
        }



        /// <summary>
        /// Not a [DataMember], so the flag is lost on serialization.
        /// </summary>
        private bool _noImprimirEnFactura;
        public virtual bool NoImprimirEnFactura
        {
            get { return _noImprimirEnFactura; }
            set { _noImprimirEnFactura = value; }
        }

        /// <summary>
        /// Read-only and not serialized. It never returns null: a null Articulo or a null Clave
        /// both give "", otherwise Articulo.Clave is returned.
        /// </summary>
        public string ClaveArticuloRender
        {
            get
            {
                if (Articulo == null) { return ""; }
                if (Articulo.Clave == null) { return ""; }
                return Articulo.Clave;
            }
        }

        /// <summary>
        /// TotalAntesCancelar, the two quantities, the discount and SubTotalAntesCancelar keep
        /// values beside the live Total, Cantidad1, Cantidad2, DescuentoUnidadMedidaTotal and
        /// Subtotal. They are only what callers copy in.
        /// </summary>
        private decimal _totalAntesCancelar = new decimal();
        [DataMember]
        public decimal TotalAntesCancelar
        {
            get { return _totalAntesCancelar; }
            set { _totalAntesCancelar = value; }
        }


        private decimal _cantidad2AntesCancelar = new decimal();
        [DataMember]
        public decimal Cantidad2AntesCancelar
        {
            get { return _cantidad2AntesCancelar; }
            set { _cantidad2AntesCancelar = value; }
        }


        private decimal _cantidad1AntesCancelar = new decimal();
        [DataMember]
        public decimal Cantidad1AntesCancelar
        {
            get { return _cantidad1AntesCancelar; }
            set { _cantidad1AntesCancelar = value; }
        }


        private decimal _descuentoUnidadMedidaTotalAntesCancelar = new decimal();
        [DataMember]
        public decimal DescuentoUnidadMedidaTotalAntesCancelar
        {
            get { return _descuentoUnidadMedidaTotalAntesCancelar; }
            set { _descuentoUnidadMedidaTotalAntesCancelar = value; }
        }


        private decimal _subTotalAntesCancelar = new decimal();
        [DataMember]
        public decimal SubTotalAntesCancelar
        {
            get { return _subTotalAntesCancelar; }
            set { _subTotalAntesCancelar = value; }
        }


        /// <summary>
        /// Backing fields for the virtual properties below. None has an initializer, so references
        /// and dates start null and numbers start at 0.
        /// </summary>
        private DateTime? _aduanaFecha;
        private string _aduanaPedimento;
        private string _aduana;
        private string _agenciaAduanal;
        private decimal _cantidad1;
        private decimal _cantidad1Original;
        private decimal _cantidad2;
        private decimal _costoVenta;
        private decimal _costoUltimaCompra;
        private decimal _descuentoUnidadMedida1;
        private decimal _descuentoUnidadMedida2;
        private decimal _descuentoUnidadMedidaTotal;
        private decimal _precioBase;
        private decimal _subtotal;
        private decimal _total;
        private decimal _tipoCambio;
        private decimal _cantidadEntregada;
        private decimal _descuentoGlobalProrrateado;
        private decimal _descuentoGlobalProrrateadoFormula;

        /// <summary>
        /// Used only by NumeroDecimalesPrecio. No rounding in this class reads it.
        /// </summary>
        private int _numeroDecimalesPrecio;
        private string _descripcion;
        private IList<VentaComision> _comisiones;
        private string _tipoRenglon;
        private VentaDTO _documentoFuente;
        private string _ordenCompraCliente;
        private DateTime? _ordenCompraFecha;
        private CuentaInventarioDTO _cuentaInventario;
        private ArticuloDTO _articulo;
        private string _codigoBarra;
        private string _series;
        private string _descripcionAdicional;
        private UnidadMedida _unidadMedida1;
        private UnidadMedida _unidadMedida2;
        private string _unidadMedida1Nombre;
        private Moneda _moneda;
        private IList<VentaImpuesto> _impuestos;
        private Venta _venta;
        private decimal _subTotalCompleto;
        private string _cuentaPredial;

        private decimal _subTotalAntesDescuento;



        /// <summary>
        /// Optional reference, null when the line is not assigned to a project budget.
        /// </summary>
        private AsignacionPresupuestoProyectoDetalle _asignacionPresupuestoProyectoDetalle;
        [DataMember]
        public AsignacionPresupuestoProyectoDetalle AsignacionPresupuestoProyectoDetalle
        {
            get { return _asignacionPresupuestoProyectoDetalle; }
            set { _asignacionPresupuestoProyectoDetalle = value; }
        }

        /// <summary>
        /// Backed by _partida, which is declared at the end of the class.
        /// </summary>
        [DataMember]
        public virtual int Partida
        {
            get { return _partida; }
            set { _partida = value; }
        }

        [DataMember]
        public virtual string TipoRenglon
        {
            get { return _tipoRenglon; }
            set { _tipoRenglon = value; }
        }

        [DataMember]
        public virtual VentaDTO DocumentoFuente
        {
            get { return _documentoFuente; }
            set { _documentoFuente = value; }
        }

        [DataMember]
        public virtual string OrdenCompraCliente
        {
            get { return _ordenCompraCliente; }
            set { _ordenCompraCliente = value; }
        }

        [DataMember]
        public virtual DateTime? OrdenCompraFecha
        {
            get { return _ordenCompraFecha; }
            set { _ordenCompraFecha = value; }
        }

        [DataMember]
        public virtual CuentaInventarioDTO CuentaInventario
        {
            get { return _cuentaInventario; }
            set { _cuentaInventario = value; }
        }

        [DataMember]
        public virtual string CodigoBarra
        {
            get { return _codigoBarra; }
            set { _codigoBarra = value; }
        }

        [DataMember]
        public virtual string DescripcionAdicional
        {
            get { return _descripcionAdicional; }
            set { _descripcionAdicional = value; }
        }

        [DataMember]
        public virtual string Descripcion
        {
            get { return _descripcion; }
            set { _descripcion = value; }
        }

        /// <summary>
        /// Read by SubTotalAntesDescuento, so changing it changes that derived value on the next
        /// read.
        /// </summary>
        [DataMember]
        public virtual decimal Cantidad1
        {
            get { return _cantidad1; }
            set { _cantidad1 = value; }
        }
        /// <summary>
        /// Separate from Cantidad1. Setting Cantidad1 does not touch it.
        /// </summary>
        [DataMember]
        public decimal Cantidad1Original
        {
            get { return _cantidad1Original; }
            set { _cantidad1Original = value; }
        }

        [DataMember]
        public decimal CantidadEntregada
        {
            get { return _cantidadEntregada; }
            set { _cantidadEntregada = value; }
        }

        [DataMember]
        public virtual UnidadMedida UnidadMedida1
        {
            get { return _unidadMedida1; }
            set { _unidadMedida1 = value; }
        }

        [DataMember]
        public virtual string UnidadMedida1Nombre
        {
            get { return _unidadMedida1Nombre; }
            set { _unidadMedida1Nombre = value; }
        }

        [DataMember]
        public virtual decimal Cantidad2
        {
            get { return _cantidad2; }
            set { _cantidad2 = value; }
        }

        [DataMember]
        public virtual UnidadMedida UnidadMedida2
        {
            get { return _unidadMedida2; }
            set { _unidadMedida2 = value; }
        }

        [DataMember]
        public virtual decimal DescuentoUnidadMedida1
        {
            get { return _descuentoUnidadMedida1; }
            set { _descuentoUnidadMedida1 = value; }
        }

        /// <summary>
        /// DescuentoGlobalProrrateado is serialized, while DescuentoGlobalProrrateadoFormula below
        /// is not. The two are stored independently.
        /// </summary>
        [DataMember]
        public virtual decimal DescuentoGlobalProrrateado
        {
            get { return _descuentoGlobalProrrateado; }
            set { _descuentoGlobalProrrateado = value; }
        }
        public decimal DescuentoGlobalProrrateadoFormula
        {
            get { return _descuentoGlobalProrrateadoFormula; }
            set { _descuentoGlobalProrrateadoFormula = value; }
        }
        /// <summary>
        /// Plain int with no range check. SubTotalAntesDescuento rounds to 2 places regardless of
        /// this value.
        /// </summary>
        [DataMember]
        public virtual int NumeroDecimalesPrecio
        {
            get { return _numeroDecimalesPrecio; }
            set { _numeroDecimalesPrecio = value; }
        }

        [DataMember]
        public virtual decimal SubTotalCompleto
        {
            get { return _subTotalCompleto; }
            set { _subTotalCompleto = value; }
        }

        /// <summary>
        /// Not serialized. The getter recomputes the value on every read from Cantidad1 and
        /// PrecioBaseAntesDescuento, so the assigned value is never returned.
        /// </summary>
        public decimal SubTotalAntesDescuento
        {
            get
            {
                // Math.Round with two arguments uses banker's rounding on decimals. For example,
                // Cantidad1 = 2 and PrecioBaseAntesDescuento = 1.0125 give 2.025, which rounds to
                // 2.02 (toward the even digit), not 2.03.
                return Math.Round(Cantidad1 * PrecioBaseAntesDescuento, 2);
            }
            set
            {
                _subTotalAntesDescuento = value;
            }
        }

        /// <summary>
        /// Stored, not computed; nothing here keeps it equal to a quantity times a price.
        /// </summary>
        [DataMember]
        public virtual decimal Subtotal
        {
            get { return _subtotal; }
            set { _subtotal = value; }
        }

        [DataMember]
        public virtual decimal Total
        {
            get { return _total; }
            set { _total = value; }
        }

        [DataMember]
        public virtual string Series
        {
            get { return _series; }
            set { _series = value; }
        }

        [DataMember]
        public virtual string AduanaPedimento
        {
            get { return _aduanaPedimento; }
            set { _aduanaPedimento = value; }
        }

        [DataMember]
        public virtual DateTime? AduanaFecha
        {
            get { return _aduanaFecha; }
            set { _aduanaFecha = value; }
        }

        [DataMember]
        public virtual string Aduana
        {
            get { return _aduana; }
            set { _aduana = value; }
        }

        [DataMember]
        public virtual string AgenciaAduanal
        {
            get { return _agenciaAduanal; }
            set { _agenciaAduanal = value; }
        }
        /// <summary>
        /// Read-only and not serialized. It scans Impuestos in order and returns the Tasa of the
        /// first entry whose Tipo is exactly "G" (ordinal, case-sensitive). A null list, an empty
        /// list or no match gives 0. For example, entries with Tipo "R" at 0.04, then "G" at 0.16,
        /// then "G" at 0.08 return 0.16.
        /// </summary>
        public decimal TasaIVA
        {
            get
            {
                decimal _iva = 0;
                if (Impuestos != null)
                {
                    foreach (VentaImpuesto item in Impuestos)
                    {
                        if (item.Tipo == "G")
                        {
                            _iva = item.Tasa;
                            // Stops at the first match, so later entries with the same Tipo are
                            // ignored.
                            break;
                        }
                    }
                }
                return _iva;
            }
        }

        [DataMember]
        public virtual string CuentaPredial
        {
            get { return _cuentaPredial; }
            set { _cuentaPredial = value; }
        }

        [DataMember]
        public virtual decimal CostoVenta
        {
            get { return _costoVenta; }
            set { _costoVenta = value; }
        }

        [DataMember]
        public virtual decimal CostoUltimaCompra
        {
            get { return _costoUltimaCompra; }
            set { _costoUltimaCompra = value; }
        }

        [DataMember]
        public virtual IList<VentaComision> Comisiones
        {
            get { return _comisiones; }
            set { _comisiones = value; }
        }

        [DataMember]
        public virtual ArticuloDTO Articulo
        {
            get { return _articulo; }
            set { _articulo = value; }
        }

        /// <summary>
        /// Read by TasaIVA and TipoIvaTrasladado, so replacing or editing this list changes both on
        /// their next read.
        /// </summary>
        [DataMember]
        public virtual IList<VentaImpuesto> Impuestos
        {
            get { return _impuestos; }
            set { _impuestos = value; }
        }

        [DataMember]
        public virtual decimal DescuentoUnidadMedida2
        {
            get { return _descuentoUnidadMedida2; }
            set { _descuentoUnidadMedida2 = value; }
        }

        [DataMember]
        public virtual decimal DescuentoUnidadMedidaTotal
        {
            get { return _descuentoUnidadMedidaTotal; }
            set { _descuentoUnidadMedidaTotal = value; }
        }

        [DataMember]
        public virtual Moneda Moneda
        {
            get { return _moneda; }
            set { _moneda = value; }
        }

        [DataMember]
        public virtual decimal TipoCambio
        {
            get { return _tipoCambio; }
            set { _tipoCambio = value; }
        }

        /// <summary>
        /// The live base price, independent of PrecioBaseAntesDescuento, PrecioBaseantesIva and
        /// PrecioBaseConDescuentoIncluido.
        /// </summary>
        [DataMember]
        public virtual decimal PrecioBase
        {
            get { return _precioBase; }
            set { _precioBase = value; }
        }

        /// <summary>
        /// Link to the parent document without [DataMember]. It is dropped on serialization and is
        /// null on the receiving side until reassigned.
        /// </summary>
        public virtual Venta Venta
        {
            get { return _venta; }
            set { _venta = value; }
        }
        private int _partida;

        /// <summary>
        /// Parameterless and empty. All starting values come from the field initializers, which
        /// deserialization by the DataContractSerializer does not run.
        /// </summary>
        public VentaDetalle()
        {
        }
    }
}
