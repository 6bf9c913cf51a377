/*
 * Describes one detail line of a payable payment movement. It records the supplier invoice it
 * settles (series, folio, dates, term, amounts and tax breakdown), the account, concept and bank
 * involved, the currency and rate, and the amounts being paid. Most properties are [DataMember]
 * pass-throughs, but Bonificacion, MovimientoPago and the two computed read-only properties carry
 * no [DataMember], so DataContractSerializer leaves them out. SerieFolio and ConceptoNombre build
 * display text from other members on each read. The link back to the parent MovimientoPagoCXP goes
 * only through MovimientoPago, which is not serialized, so after deserialization that link is
 * null.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class MovimientoPagoDetalleCXP
    {
        /// <summary>
        /// The class declares no constructor, so every field starts at its default: zero, null,
        /// false or DateTime.MinValue.
        /// </summary>
        private long _id;
        private string _facturaProveedor;
        private decimal _bonificacion;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private bool _seleccionado;
        private CuentaDeCuentaPorPagarDTO _cuenta; // Cuenta de la factura (Proveedor)
        private ConceptoCargoAbonoCuentaPorPagarDTO _concepto; // Concepto de la factura (Anticipo, Aplicacion, etc.)
        private Banco _banco; // Banco APLICADO (En donde se va a hacer el cargo/abono)
        private string _serie;
        private long _folio;
        /// <summary>
        /// FechaVence is stored separately and is not computed here from FechaEmision plus Plazo.
        /// </summary>
        private DateTime _fechaEmision;
        private int _plazo;
        private DateTime _fechaVence;
        private UsuarioDTO _vendedor;
        private decimal _subtotalFactura;
        private decimal _ivaFactura;
        private decimal _importe;
        /// <summary>
        /// Saldo, Diferencia and Abono are independent stored values; no member here derives one
        /// from another.
        /// </summary>
        private decimal _saldo;
        private decimal _diferencia;
        private decimal _abono;
        private string _observaciones;
        private string _formaPago;
        private MovimientoPagoCXP _movimientoPago;
        /// <summary>
        /// Nullable, unlike _id and _idCompra, so null can mark an absent id where the long fields
        /// can only fall back to zero.
        /// </summary>
        private long? idMovimientoCXPDetalle; // Id en BD
        private long? idProgramacionDetalle; // Id en BD
        private long _idCompra;
        private decimal _subtotal;
        /// <summary>
        /// The tax breakdown fields are stored as given; nothing here checks that they add up to
        /// Subtotal or Importe.
        /// </summary>
        private decimal _subtotalGrabado;
        private decimal _ivaGrabado;
        private decimal _ivaRetenido;
        private decimal _isrRetenido;
        private decimal _subtotalTasa0;
        private decimal _subtotalExento;
        private decimal _ieps;
        private Moneda _moneda; // Moneda de la factura
        private decimal _tipoCambio; // Tipo de cambio de la moneda de la factura

        [DataMember]
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public string FacturaProveedor
        {
            get { return _facturaProveedor; }
            set { _facturaProveedor = value; }
        }

        /// <summary>
        /// En el caso de AplicacionProveedor se hace el descuento al saldo del documento de AplicacionCliente
        /// </summary>
        public decimal Bonificacion
        {
            // With no [DataMember], this value is not carried by data-contract serialization and
            // exists only on the in-memory object.
            get { return _bonificacion; }
            set { _bonificacion = value; }
        }

        /// <summary>
        /// Por lo regular es la empresa que capturo el mov CxP, pero en AplicacionAnticipoCliente se usa el campo para saber
        /// de que empresa viene el Anticipo
        /// </summary>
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
        public bool Seleccionado
        {
            get { return _seleccionado; }
            set { _seleccionado = value; }
        }

        [DataMember]
        public CuentaDeCuentaPorPagarDTO Cuenta
        {
            get { return _cuenta; }
            set { _cuenta = value; }
        }

        [DataMember]
        public ConceptoCargoAbonoCuentaPorPagarDTO Concepto
        {
            get { return _concepto; }
            set { _concepto = value; }
        }

        [DataMember]
        public Banco Banco
        {
            get { return _banco; }
            set { _banco = value; }
        }

        [DataMember]
        public string Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }

        [DataMember]
        public long Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }

        /// <summary>
        /// Codigo creado a partir de la Serie y el Folio
        /// </summary>
        public string SerieFolio
        {
            // Concatenates with no separator: Serie "A" with Folio 123 gives "A123", and a null or
            // empty Serie gives just "123". The value is rebuilt on each read and not serialized.
            get { return (string.IsNullOrEmpty(this.Serie) ? "" : this.Serie) + this.Folio.ToString(); }
        }

        [DataMember]
        public DateTime FechaEmision
        {
            get { return _fechaEmision; }
            set { _fechaEmision = value; }
        }

        [DataMember]
        public int Plazo
        {
            get { return _plazo; }
            set { _plazo = value; }
        }

        [DataMember]
        public DateTime FechaVence
        {
            get { return _fechaVence; }
            set { _fechaVence = value; }
        }

        [DataMember]
        public UsuarioDTO Vendedor
        {
            get { return _vendedor; }
            set { _vendedor = value; }
        }

        [DataMember]
        public decimal SubtotalFactura
        {
            get { return _subtotalFactura; }
            set { _subtotalFactura = value; }
        }

        [DataMember]
        public decimal IvaFactura
        {
            get { return _ivaFactura; }
            set { _ivaFactura = value; }
        }

        [DataMember]
        public decimal Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }

        [DataMember]
        public decimal Saldo
        {
            get { return _saldo; }
            set { _saldo = value; }
        }

        [DataMember]
        public decimal Diferencia
        {
            get { return _diferencia; }
            set { _diferencia = value; }
        }

        [DataMember]
        public decimal Abono
        {
            get { return _abono; }
            set { _abono = value; }
        }
        
        [DataMember]
        public string Observaciones
        {
            get { return _observaciones; }
            set { _observaciones = value; }
        }

        [DataMember]
        public string FormaPago
        {
            get { return _formaPago; }
            set { _formaPago = value; }
        }

        // Nombre del concepto hecho para poder mostrarlo
        public string ConceptoNombre
        {
            get
            {
                // Each step of the chain is checked, so a detail with no parent movement, or a
                // parent with no concept, yields "" instead of throwing.
                if (this.MovimientoPago == null)
                    return "";

                if (this.MovimientoPago.Concepto == null)
                    return "";

                // Taken from the parent movement's concept, not from this detail's own Concepto
                // property, so the two can differ.
                return this.MovimientoPago.Concepto.NombreCorto;
            }
        }

        public MovimientoPagoCXP MovimientoPago
        {
            // Not a data member, so this back-reference is dropped on serialization, and
            // ConceptoNombre then returns "".
            get { return _movimientoPago; }
            set { _movimientoPago = value; }
        }

        [DataMember]
        public long? IdMovimientoCXPDetalle
        {
            get { return idMovimientoCXPDetalle; }
            set { idMovimientoCXPDetalle = value; }
        }

        [DataMember]
        public long? IdProgramacionDetalle
        {
            get { return idProgramacionDetalle; }
            set { idProgramacionDetalle = value; }
        }

        /// <summary>
        /// El Id de la compra a la que hace referencia el mov CxP
        /// </summary>
        [DataMember]
        public long IdCompra
        {
            // A plain long that defaults to zero, unlike the two nullable ids above.
            get { return _idCompra; }
            set { _idCompra = value; }
        }

        [DataMember]
        public decimal Subtotal
        {
            get { return _subtotal; }
            set { _subtotal = value; }
        }

        [DataMember]
        public decimal SubtotalGrabado
        {
            get { return _subtotalGrabado; }
            set { _subtotalGrabado = value; }
        }

        [DataMember]
        public decimal IvaGrabado
        {
            get { return _ivaGrabado; }
            set { _ivaGrabado = value; }
        }

        [DataMember]
        public decimal IvaRetenido
        {
            get { return _ivaRetenido; }
            set { _ivaRetenido = value; }
        }

        [DataMember]
        public decimal IsrRetenido
        {
            get { return _isrRetenido; }
            set { _isrRetenido = value; }
        }

        [DataMember]
        public decimal SubtotalTasa0
        {
            get { return _subtotalTasa0; }
            set { _subtotalTasa0 = value; }
        }

        [DataMember]
        public decimal SubtotalExento
        {
            get { return _subtotalExento; }
            set { _subtotalExento = value; }
        }

        [DataMember]
        public decimal Ieps
        {
            get { return _ieps; }
            set { _ieps = value; }
        }

        [DataMember]
        public Moneda Moneda
        {
            // Together with TipoCambio this describes the invoice currency; no amount in this
            // class is converted with them.
            get { return _moneda; }
            set { _moneda = value; }
        }

        [DataMember]
        public decimal TipoCambio
        {
            get { return _tipoCambio; }
            set { _tipoCambio = value; }
        }
    }
}
