/*
 * Describes movement detail lines in two shapes, plus a bindable list of them.
 * MovimientoTesoreriaDetalle carries amounts, tax breakdowns, document and cheque numbers, and
 * links to related records such as Compra, Cheque, Cliente, Proveedor and the payment movement
 * types. MovimientoTesoreriaDetalleDTO is a narrower data contract that also records an affected
 * document's series and number. In both, Importe is derived on each read from IngresoEgreso,
 * choosing ImporteEgreso for "E" and ImporteIngreso otherwise. ListaMovimientoTesoreriaDetalle
 * only adds change notifications to a collection of detail lines.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Every property except MovimientoTesoreria is a data member, so a serialized line keeps its
    /// amounts and related records but drops its parent link.
    /// </summary>
    [DataContract]
    public class MovimientoTesoreriaDetalle
    {
        #region Attributes
        private long _id;
        private CuentaTesoreriaNivel _ct;
        private ConceptoIngresoEgresoTesoreria _conceptoIngresoEgreso;
        private ChequeraTesoreria _chequera;
        /// <summary>
        /// Int32, so cheque folios are limited to the int range, while DocuNumero below is Int64.
        /// </summary>
        private Int32 _folioCheque;
        private String _docuSerie;
        private Int64 _docuNumero;
        /// <summary>
        /// _movimientoAutomatico defaults to false, and nothing in this class sets it.
        /// </summary>
        private Boolean _movimientoAutomatico;
        /// <summary>
        /// The tax and subtotal breakdown fields below are independent: no property sums them or
        /// checks them against ImporteIngreso, ImporteEgreso or Importe, so callers must keep them
        /// consistent.
        /// </summary>
        private Decimal _subtotal;
        private Decimal _iva;
        private Decimal _subtotalGrabado;
        private Decimal _ivaGrabado;
        private Decimal _subtotalNoAcreditable;
        private Decimal _ivaNoAcreditable;
        private Decimal _ivaRetenido;
        private Decimal _isrRetenido;
        private Decimal _subtotalTasa0;
        private Decimal _subtotalExento;
        private Decimal _importeIngreso;
        private Decimal _importeEgreso;
        /// <summary>
        /// Backing store for Importe. The getter overwrites it on every read, so a value written
        /// through the setter is never returned.
        /// </summary>
        private Decimal _importe;
        private Decimal _impMonedaExtranjera;
        /// <summary>
        /// IdEmpresa and IdSucursal hold plain ids rather than objects, so they serialize as
        /// numbers.
        /// </summary>
        private Int32 _idEmpresa;
        private Int32 _idSucursal;
        private Moneda _moneda;
        /// <summary>
        /// A Boolean, so Estado has only two values here and is false by default.
        /// </summary>
        private Boolean _estado;
        private UsuarioDTO _usuario;
        /// <summary>
        /// Null means no due date is set, unlike DateTime fields, which default to
        /// DateTime.MinValue.
        /// </summary>
        private DateTime? _fechaVencimiento;
        /// <summary>
        /// ImportePagar and ImporteAbonado are set independently; nothing here subtracts one from
        /// the other or from Importe.
        /// </summary>
        private decimal _importePagar;
        /// <summary>
        /// Compared with the exact string "E" in Importe; every other value, including null, "e" or
        /// "I", selects ImporteIngreso.
        /// </summary>
        private string _ingresoEgreso;
        private MovimientoTesoreria _movimientoTesoreria;
        private CompraDTO _compra;
        /// <summary>
        /// _cheque and _compra, like the other related-object fields, start null and are assigned
        /// only through their properties.
        /// </summary>
        private Cheque _cheque;
        /// <summary>
        /// Nullable, so null means no Orden is assigned, which is distinct from 0.
        /// </summary>
        private int? _orden;
        private decimal _importeAbonado;
        /// <summary>
        /// Null when no cancellation date is recorded.
        /// </summary>
        private DateTime? _fechaCancelacion;
        private string _referencia;
        private ClienteDTO _cliente;
        private ProveedorDTO _proveedor;
        /// <summary>
        /// The link fields from here through _movimientoCXC are independent; nothing here requires
        /// that only one of them is set.
        /// </summary>
        private MovimientoPago _movPago;
        private MovimientoPagoCXP _movPagoCXP;
        private ComisionBancaria _comisionBancaria;
        private Gasto _gasto;
        private TransferenciaBancaria _transferencia;
        private InteresBancario _interesBancario;
        private MovimientoCXC _movimientoCXC;
        /// <summary>
        /// Zero until set; no property here applies it to convert ImpMonedaExtranjera into Importe.
        /// </summary>
        private decimal _tipoCambio;
        private ImpuestoTipoDiot _impuestoTipoDiot;
        private string _factura;
        private TipoPago _tipoPago;
        private string _codigoContableProveedor;
        #endregion

        #region Properties

        [DataMember]
        public TipoPago TipoPago
        {
            get { return _tipoPago; }
            set { _tipoPago = value; }
        }

        [DataMember]
        public Boolean Estado
        {
            get { return this._estado; }
            set { this._estado = value; }
        }

        [DataMember]
        public DateTime? FechaCancelacion
        {
            get { return _fechaCancelacion; }
            set { _fechaCancelacion = value; }
        }

        [DataMember]
        public string Referencia
        {
            get { return _referencia; }
            set { _referencia = value; }
        }

        [DataMember]
        public ProveedorDTO Proveedor
        {
            get { return _proveedor; }
            set { _proveedor = value; }
        }

        [DataMember]
        public MovimientoPago MovPago
        {
            get { return _movPago; }
            set { _movPago = value; }
        }

        [DataMember]
        public MovimientoPagoCXP MovPagoCXP
        {
            get { return _movPagoCXP; }
            set { _movPagoCXP = value; }
        }

        [DataMember]
        public ComisionBancaria ComisionBancaria
        {
            get { return _comisionBancaria; }
            set { _comisionBancaria = value; }
        }

        [DataMember]
        public Gasto Gasto
        {
            get { return _gasto; }
            set { _gasto = value; }
        }
        [DataMember]
        public TransferenciaBancaria Transferencia
        {
            get { return _transferencia; }
            set { _transferencia = value; }
        }

        [DataMember]
        public InteresBancario InteresBancario
        {
            get { return _interesBancario; }
            set { _interesBancario = value; }
        }

        [DataMember]
        public MovimientoCXC MovimientoCXC
        {
            get { return _movimientoCXC; }
            set { _movimientoCXC = value; }
        }
        

        [DataMember]
        public decimal TipoCambio
        {
            get { return _tipoCambio; }
            set { _tipoCambio = value; }
        }

        [DataMember]
        public ImpuestoTipoDiot ImpuestoTipoDiot
        {
            get { return _impuestoTipoDiot; }
            set { _impuestoTipoDiot = value; }
        }

        [DataMember]
        public string Factura
        {
            get { return _factura; }
            set { _factura = value; }
        }

        [DataMember]
        public ClienteDTO Cliente
        {
            get { return _cliente; }
            set { _cliente = value; }
        }

        [DataMember]
        public Int64 Id
        {
            get { return this._id; }
            set { this._id = value; }
        }

        [DataMember]
        public CuentaTesoreriaNivel CT
        {
            get { return this._ct; }
            set { this._ct = value; }
        }

        [DataMember]
        public Int32 IdEmpresa
        {
            get { return this._idEmpresa; }
            set { this._idEmpresa = value; }
        }

        [DataMember]
        public Int32 IdSucursal
        {
            get { return this._idSucursal; }
            set { this._idSucursal = value; }
        }

        [DataMember]
        public ConceptoIngresoEgresoTesoreria ConceptoIngresoEgreso
        {
            get { return this._conceptoIngresoEgreso; }
            set { this._conceptoIngresoEgreso = value; }
        }

        [DataMember]
        public ChequeraTesoreria Chequera
        {
            get { return this._chequera; }
            set { this._chequera = value; }
        }

        [DataMember]
        public Int32 FolioCheque
        {
            get { return this._folioCheque; }
            set { this._folioCheque = value; }
        }

        [DataMember]
        public String DocuSerie
        {
            get { return this._docuSerie; }
            set { this._docuSerie = value; }
        }

        [DataMember]
        public Int64 DocuNumero
        {
            get { return this._docuNumero; }
            set { this._docuNumero = value; }
        }

        [DataMember]
        public Boolean MovimientoAutomatico
        {
            get { return this._movimientoAutomatico; }
            set { this._movimientoAutomatico = value; }
        }

        [DataMember]
        public Decimal Subtotal
        {
            get { return this._subtotal; }
            set { this._subtotal = value; }
        }

        [DataMember]
        public Decimal Iva
        {
            get { return this._iva; }
            set { this._iva = value; }
        }

        [DataMember]
        public Decimal SubtotalGrabado
        {
            get { return this._subtotalGrabado; }
            set { this._subtotalGrabado = value; }
        }

        [DataMember]
        public Decimal IvaGrabado
        {
            get { return this._ivaGrabado; }
            set { this._ivaGrabado = value; }
        }

        [DataMember]
        public Decimal SubtotalNoAcreditable
        {
            get { return this._subtotalNoAcreditable; }
            set { this._subtotalNoAcreditable = value; }
        }

        [DataMember]
        public Decimal IvaNoAcreditable
        {
            get { return this._ivaNoAcreditable; }
            set { this._ivaNoAcreditable = value; }
        }

        [DataMember]
        public Decimal IvaRetenido
        {
            get { return this._ivaRetenido; }
            set { this._ivaRetenido = value; }
        }

        [DataMember]
        public Decimal IsrRetenido
        {
            get { return this._isrRetenido; }
            set { this._isrRetenido = value; }
        }

        [DataMember]
        public Decimal SubtotalTasa0
        {
            get { return this._subtotalTasa0; }
            set { this._subtotalTasa0 = value; }
        }

        [DataMember]
        public Decimal SubtotalExento
        {
            get { return this._subtotalExento; }
            set { this._subtotalExento = value; }
        }

        /// <summary>
        /// Read by Importe whenever IngresoEgreso is not exactly "E", so it is the amount reported
        /// for a null or lowercase marker.
        /// </summary>
        [DataMember]
        public Decimal ImporteIngreso
        {
            get { return this._importeIngreso; }
            set { this._importeIngreso = value; }
        }

        /// <summary>
        /// Read by Importe only when IngresoEgreso is exactly "E".
        /// </summary>
        [DataMember]
        public Decimal ImporteEgreso
        {
            get { return this._importeEgreso; }
            set { this._importeEgreso = value; }
        }

        [DataMember]
        public Cheque Cheque
        {
            get { return _cheque; }
            set { _cheque = value; }
        }

        [DataMember]
        public CompraDTO Compra
        {
            get { return this._compra; }
            set { this._compra = value; }
        }

        [DataMember]
        public Decimal Importe
        {
            get 
            {
                // An ordinal, case-sensitive test. With IngresoEgreso "E", ImporteEgreso 150 and
                // ImporteIngreso 0, the result is 150; with IngresoEgreso null, the same line
                // reads 0. Because the getter recomputes and stores the value each time,
                // serialization emits the derived amount, and a deserialized Importe is replaced
                // on the first read.
                if (IngresoEgreso == "E")
                    _importe = this.ImporteEgreso; 
                else
                    _importe = this.ImporteIngreso;

                return _importe;
            }
            // Writes the backing field only, and the next get discards it; to change the reported
            // amount, set ImporteIngreso or ImporteEgreso together with IngresoEgreso.
            set { this._importe = value; }
        }

        [DataMember]
        public Decimal ImpMonedaExtranjera
        {
            get { return this._impMonedaExtranjera; }
            set { this._impMonedaExtranjera = value; }
        }

        [DataMember]
        public Moneda Moneda
        {
            get { return this._moneda; }
            set { this._moneda = value; }
        }

        [DataMember]
        public UsuarioDTO Usuario
        {
            get { return this._usuario; }
            set { this._usuario = value; }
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
        /// Not a data member, so serializing a line does not walk back to its parent movement, and
        /// the link comes back null after deserialization.
        /// </summary>
        public MovimientoTesoreria MovimientoTesoreria
        {
            get { return _movimientoTesoreria; }
            set { _movimientoTesoreria = value; }
        }

        /// <summary>
        /// Plain storage; setting it changes what Importe returns on the next read without touching
        /// either amount.
        /// </summary>
        [DataMember]
        public string IngresoEgreso
        {
            get{ return _ingresoEgreso;}
            set{ _ingresoEgreso = value;}
        }

        [DataMember]
        public int ?Orden
        {
            get { return _orden; }
            set { _orden = value; }
        }

        [DataMember]
        public decimal ImporteAbonado
        {
            get { return _importeAbonado; }
            set { _importeAbonado = value; }
        }

        [DataMember]
        public string CodigoContableProveedor
        {
            get { return _codigoContableProveedor; }
            set { _codigoContableProveedor = value; }
        }
        #endregion
    }

    /// <summary>
    /// Adds no members. ObservableCollection raises CollectionChanged on add, remove, replace and
    /// clear, so bound views refresh, but edits to a line's properties raise nothing because
    /// MovimientoTesoreriaDetalle has no change notification.
    /// </summary>
    public class ListaMovimientoTesoreriaDetalle : ObservableCollection<MovimientoTesoreriaDetalle>
    { 

    }

    /// <summary>
    /// A lighter contract for the same kind of line. It keeps ids, amounts, and cheque and document
    /// numbers; it links and serializes its parent as MovimientoTesoreriaDTO; it uses Compra
    /// instead of CompraDTO; and it adds the affected document's series and number.
    /// </summary>
    [DataContract]
    public class MovimientoTesoreriaDetalleDTO
    {
        #region Attributes
        private long _id;
        /// <summary>
        /// ImporteIngreso and ImporteEgreso both start at 0, so a DTO with neither set reports an
        /// Importe of 0 whatever IngresoEgreso holds.
        /// </summary>
        private decimal _importeIngreso;
        private decimal _importeEgreso;
        private TipoPago _tipoPago;
        private CuentaTesoreriaNivel _ct;
        private MovimientoTesoreriaDTO _movimientoTesoreria;
        private ChequeraTesoreria _chequera;
        private Int32 _folioCheque;
        /// <summary>
        /// Null by default, which makes Importe choose ImporteIngreso.
        /// </summary>
        private string _ingresoEgreso;
        private decimal _importe;
        private DateTime? _fechaVencimiento;
        private ConceptoIngresoEgresoTesoreria _conceptoIngresoEgreso;
        private String _docuSerie;
        private Int64 _docuNumero;
        private Int32 _idEmpresa;
        private Int32 _idSucursal;
        /// <summary>
        /// DocuAfectaSerie and DocuAfectaNumero exist only in this DTO; they stay null and 0 until
        /// set.
        /// </summary>
        private String _docuAfectaSerie;
        private Int64 _docuAfectaNumero;
        private Cheque _cheque;
        private Compra _compra;
        private decimal _importeAbonado;
        #endregion

        #region Properties
        [DataMember]
        public Int64 Id
        {
            get { return this._id; }
            set { this._id = value; }
        }

        [DataMember]
        public decimal ImporteIngreso
        {
            get { return this._importeIngreso; }
            set { this._importeIngreso = value; }
        }

        [DataMember]
        public Int32 IdEmpresa
        {
            get { return this._idEmpresa; }
            set { this._idEmpresa = value; }
        }

        [DataMember]
        public Int32 IdSucursal
        {
            get { return this._idSucursal; }
            set { this._idSucursal = value; }
        }

        [DataMember]
        public decimal ImporteEgreso
        {
            get { return this._importeEgreso; }
            set { this._importeEgreso = value; }
        }

        [DataMember]
        public MovimientoTesoreriaDTO MovimientoTesoreria
        {
            // Unlike in the detail class, the parent link here is a data member, so serializing
            // this DTO includes the parent MovimientoTesoreriaDTO as well.
            get { return _movimientoTesoreria; }
            set { _movimientoTesoreria = value; }
        }

        [DataMember]
        public TipoPago TipoPago
        {
            get { return this._tipoPago; }
            set { this._tipoPago = value; }
        }

        [DataMember]
        public CuentaTesoreriaNivel CT
        {
            get { return this._ct; }
            set { this._ct = value; }
        }

        [DataMember]
        public string IngresoEgreso
        {
            get { return this._ingresoEgreso; }
            set { this._ingresoEgreso = value; }
        }

        [DataMember]
        public decimal Importe
        {
            get 
            {
                // Same rule as MovimientoTesoreriaDetalle.Importe: exactly "E" selects
                // ImporteEgreso, anything else selects ImporteIngreso, and the stored field is
                // overwritten on each read, so keep the two copies of this logic in step.
                if (IngresoEgreso == "E")
                    _importe = this.ImporteEgreso;
                else
                    _importe = this.ImporteIngreso;

                return _importe;
            }
            // As in the detail class, the getter ignores this stored value.
            set { this._importe = value; }
        }

        [DataMember]
        public DateTime? FechaVencimiento
        {
            get { return _fechaVencimiento; }
            set { _fechaVencimiento = value; }
        }

        [DataMember]
        public ConceptoIngresoEgresoTesoreria ConceptoIngresoEgreso
        {
            get { return this._conceptoIngresoEgreso; }
            set { this._conceptoIngresoEgreso = value; }
        }

        [DataMember]
        public ChequeraTesoreria Chequera
        {
            get { return this._chequera; }
            set { this._chequera = value; }
        }

        [DataMember]
        public Int32 FolioCheque
        {
            get { return this._folioCheque; }
            set { this._folioCheque = value; }
        }

        [DataMember]
        public String DocuSerie
        {
            get { return this._docuSerie; }
            set { this._docuSerie = value; }
        }

        [DataMember]
        public Int64 DocuNumero
        {
            get { return this._docuNumero; }
            set { this._docuNumero = value; }
        }

        [DataMember]
        public String DocuAfectaSerie
        {
            get { return this._docuAfectaSerie; }
            set { this._docuAfectaSerie = value; }
        }

        [DataMember]
        public Int64 DocuAfectaNumero
        {
            get { return this._docuAfectaNumero; }
            set { this._docuAfectaNumero = value; }
        }

        [DataMember]
        public Cheque Cheque
        {
            get { return this._cheque; }
            set { this._cheque = value; }
        }

        [DataMember]
        public Compra Compra
        {
            get { return this._compra; }
            set { this._compra = value; }
        }

        [DataMember]
        public decimal ImporteAbonado
        {
            get { return _importeAbonado; }
            set { _importeAbonado = value; }
        }
        #endregion
    }

        
}
