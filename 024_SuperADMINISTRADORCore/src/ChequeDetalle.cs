/*
 * Holds one line of a cheque payment against a payable document, together with a small record for
 * the part of a payment that settles it. Both classes are data contracts. Only members marked
 * [DataMember] cross a DataContractSerializer boundary, so the computed SerieFolio and the Cheque
 * back-reference stay behind. Every setter stores its value as given, with no checks or derived
 * updates. Any relation between the amounts, dates or the current and Original figures has to be
 * kept by the code that fills them.
 */
using System;
using VelleLio.CFD;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core {
    /// <summary>
    /// DataContract serialization is opt-in. A property added later without [DataMember] is
    /// silently left out of the wire format and comes back as its default after a round trip.
    /// </summary>
    [DataContract]
    public class ChequeDetalle {

        private Int64 _id;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private Boolean _seleccionado;
        private String _serie;
        private String _facturaProveedor;
        private Int64 _idProgramacionDetalle;
        /// <summary>
        /// Reference to the related payable-account object. It starts null, and nothing here
        /// creates or checks it.
        /// </summary>
        private CuentaDeCuentaPorPagar _cuenta;
        private Int64 _folio;
        private DateTime _fechaEmision;
        private Int32 _plazo;
        private DateTime _fechaVence;
        /// <summary>
        /// The amounts are plain decimals with no sign or range check. A negative Abono or a Saldo
        /// smaller than Abono is stored as given.
        /// </summary>
        private Decimal _importe;
        private Decimal _iva;
        private Decimal _saldo;
        private Decimal _abono;
        private String _observacion;
        private Cheque _cheque;
        /// <summary>
        /// Nullable, so an absent link reads as null rather than 0. Unlike its neighbours, this
        /// field has no leading underscore.
        /// </summary>
        private Int64? idMovimientoCXPDetalle;
        private Int64? _idCompra;
        private ProveedorDTO _proveedor;
        private Moneda _moneda;
        private Decimal _tipoCambio;
        /// <summary>
        /// Each amount from _subTotal down to _ieps has a matching ...Original field below. Nothing
        /// in this class copies one set into the other or compares them.
        /// </summary>
        private Decimal _subTotal;
        private Decimal _subtotalGrabado;
        private Decimal _ivaGrabado;
        private Decimal _ivaRetenido;
        private Decimal _isrRetenido;
        private Decimal _subtotalTasa0;
        private Decimal _subtotalExento;
        private Decimal _ieps;
        private Decimal _subTotalOriginal;
        private Decimal _subtotalGrabadoOriginal;
        private Decimal _ivaGrabadoOriginal;
        private Decimal _ivaRetenidoOriginal;
        private Decimal _isrRetenidoOriginal;
        private Decimal _subtotalTasa0Original;
        private Decimal _subtotalExentoOriginal;
        private Decimal _iepsOriginal;
        /// <summary>
        /// Stays null until a caller assigns it. Readers of AbonoLiquida must allow for that.
        /// </summary>
        private ChequeDetalleAbonoLiquida _abonoLiquida;
        private String _uUID;

        [DataMember]
        public Int64 Id { get { return _id; } set { _id = value; } }
        [DataMember]
        public EmpresaDTO Empresa { get { return _empresa; } set { _empresa = value; } }
        [DataMember]
        public SucursalDTO Sucursal { get { return _sucursal; } set { _sucursal = value; } }
        [DataMember]
        public String FacturaProveedor { get { return _facturaProveedor; } set { _facturaProveedor = value; } }
        [DataMember]
        public Int64 IdProgramacionDetalle { get { return _idProgramacionDetalle; } set { _idProgramacionDetalle = value; } }
        [DataMember]
        public CuentaDeCuentaPorPagar Cuenta { get { return _cuenta; } set { _cuenta = value; } }
        [DataMember]
        public Boolean Seleccionado { get { return _seleccionado; } set { _seleccionado = value; } }
        [DataMember]
        public String Serie { get { return _serie; } set { _serie = value; } }
        [DataMember]
        public Int64 Folio { get { return _folio; } set { _folio = value; } }
        /// <summary>
        /// Read-only and not a data member, so it is rebuilt from Serie and Folio on every read and
        /// never serialized. A null or empty Serie becomes "". For example, Serie "A" with Folio
        /// 125 gives "A125", and Serie null with Folio 125 gives "125". No separator is inserted,
        /// and a Folio of 0 still yields "0" or "A0".
        /// </summary>
        public String SerieFolio { get { return (String.IsNullOrEmpty(this.Serie) ? "" : this.Serie)+ this.Folio; } }
        [DataMember]
        public DateTime FechaEmision { get { return _fechaEmision; } set { _fechaEmision = value; } }
        [DataMember]
        public Int32 Plazo { get { return _plazo; } set { _plazo = value; } }
        [DataMember]
        public DateTime FechaVence { get { return _fechaVence; } set { _fechaVence = value; } }
        [DataMember]
        public Decimal Importe { get { return _importe; } set { _importe = value; } }
        [DataMember]
        public Decimal Iva { get { return _iva; } set { _iva = value; } }
        [DataMember]
        public Decimal Saldo { get { return _saldo; } set { _saldo = value; } }
        [DataMember]
        public Decimal Abono { get { return _abono; } set { _abono = value; } }
        [DataMember]
        public String Observacion { get { return _observacion; } set { _observacion = value; } }
        /// <summary>
        /// Not marked [DataMember], so a deserialized ChequeDetalle always has Cheque null, even if
        /// it was set before serializing.
        /// </summary>
        public Cheque Cheque { get { return _cheque; } set { _cheque = value; } }
        [DataMember]
        public Int64? IdMovimientoCXPDetalle { get { return idMovimientoCXPDetalle; } set { idMovimientoCXPDetalle = value; } }
        [DataMember]
        public Int64? IdCompra { get { return _idCompra; } set { _idCompra = value; } }
        [DataMember]
        public ProveedorDTO Proveedor { get { return _proveedor; } set { _proveedor = value; } }
        [DataMember]
        public Moneda Moneda { get { return _moneda; } set { _moneda = value; } }
        [DataMember]
        public Decimal TipoCambio { get { return _tipoCambio; } set { _tipoCambio = value; } }
        [DataMember]
        public Decimal SubTotal { get { return _subTotal; } set { _subTotal = value; } }
        [DataMember]
        public Decimal SubtotalGrabado { get { return _subtotalGrabado; } set { _subtotalGrabado = value; } }
        [DataMember]
        public Decimal IvaGrabado { get { return _ivaGrabado; } set { _ivaGrabado = value; } }
        [DataMember]
        public Decimal IvaRetenido { get { return _ivaRetenido; } set { _ivaRetenido = value; } }
        [DataMember]
        public Decimal IsrRetenido { get { return _isrRetenido; } set { _isrRetenido = value; } }
        [DataMember]
        public Decimal SubtotalTasa0 { get { return _subtotalTasa0; } set { _subtotalTasa0 = value; } }
        [DataMember]
        public Decimal SubtotalExento { get { return _subtotalExento; } set { _subtotalExento = value; } }
        [DataMember]
        public Decimal Ieps { get { return _ieps; } set { _ieps = value; } }
        [DataMember]
        public Decimal SubTotalOriginal { get { return _subTotalOriginal; } set { _subTotalOriginal = value; } }
        [DataMember]
        public Decimal SubtotalGrabadoOriginal { get { return _subtotalGrabadoOriginal; } set { _subtotalGrabadoOriginal = value; } }
        [DataMember]
        public Decimal IvaGrabadoOriginal { get { return _ivaGrabadoOriginal; } set { _ivaGrabadoOriginal = value; } }
        [DataMember]
        public Decimal IvaRetenidoOriginal { get { return _ivaRetenidoOriginal; } set { _ivaRetenidoOriginal = value; } }
        [DataMember]
        public Decimal IsrRetenidoOriginal { get { return _isrRetenidoOriginal; } set { _isrRetenidoOriginal = value; } }
        [DataMember]
        public Decimal SubtotalTasa0Original { get { return _subtotalTasa0Original; } set { _subtotalTasa0Original = value; } }
        [DataMember]
        public Decimal SubtotalExentoOriginal { get { return _subtotalExentoOriginal; } set { _subtotalExentoOriginal = value; } }
        [DataMember]
        public Decimal IepsOriginal { get { return _iepsOriginal; } set { _iepsOriginal = value; } }
        /// <summary>
        /// Null unless set. When present, it travels with the detail as a nested data contract.
        /// </summary>
        [DataMember]
        public ChequeDetalleAbonoLiquida AbonoLiquida { get { return _abonoLiquida; } set { _abonoLiquida = value; } }
        [DataMember]
        public String UUID { get { return _uUID; } set { _uUID = value; } }
    }

    /// <summary>
    /// Three serialized values: an amount, an integer concept id and a 64-bit movement id. All
    /// default to 0 when unset.
    /// </summary>
    [DataContract]
    public class ChequeDetalleAbonoLiquida {
        private Decimal _importeAbono;
        private Int32 _idConceptoCXP;
        private Int64 _idMovimientoCXPDetalleAbonoLiquida;

        [DataMember]
        public Decimal ImporteAbono { get { return _importeAbono; } set { _importeAbono = value; } }
        [DataMember]
        public Int32 IdConceptoCXP { get { return _idConceptoCXP; } set { _idConceptoCXP = value; } }
        [DataMember]
        public Int64 IdMovimientoCXPDetalleAbonoLiquida { get { return _idMovimientoCXPDetalleAbonoLiquida; } set { _idMovimientoCXPDetalleAbonoLiquida = value; } }
    }
}
