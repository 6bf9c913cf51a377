/*
 * Describes one supplier document placed in a check payment schedule. It holds company, branch,
 * supplier, series and folio, account, issue and due dates, amount, balance and payment, plus
 * currency, exchange rate, a breakdown of subtotals, VAT, IEPS and withheld taxes, and the linked
 * póliza. Stored properties just wrap fields. The custom properties at the end build display text
 * and flags from those fields on each read; their empty setters accept assignment but discard
 * whatever is written. ProgramacionCheque holds the owning schedule and, like FormaPago, has no
 * [DataMember], so data-contract serialization leaves both out.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class ProgramacionChequeDetalle
	{
        private Int64 _id;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private ProveedorDTO _proveedor;
        private Boolean _seleccionado;
        private String _serie;
        private Int64 _folio;
        private CuentaDeCuentaPorPagar _cuenta;
        private Boolean _usado;
        private DateTime _fechaEmision;
        private Int32 _diasPlazo;
        private DateTime _fechaVence;
        /// <summary>
        /// Importe, Saldo and Abono are independent fields; no code here subtracts Abono from
        /// Saldo, so whoever applies a payment updates each one.
        /// </summary>
        private Decimal _importe;
        private Decimal _saldo;
        private Decimal _abono;
        private String _observacion;

        /// <summary>
        /// Nullable, so a row can exist without a linked payable movement detail or purchase; null
        /// means no link, while 0 is an actual value.
        /// </summary>
        private Int64? idMovimientoCXPDetalle;
        private Int64? _idCompra;
        private String _facturaProveedor;
        private ProgramacionCheque _programacionCheque;
        private Moneda _moneda;
        /// <summary>
        /// No amount in this class is multiplied by this rate, so any currency conversion happens
        /// outside it.
        /// </summary>
        private Decimal _tipoCambio;
        private Decimal _subtotal;
        private Decimal _iva;
        private Decimal _subtotalGrabado;
        private Decimal _ivaGrabado;
        private Decimal _ivaRetenido;
        private Decimal _isrRetenido;
        private Decimal _subtotalTasa0;
        private Decimal _subtotalExento;
        private Decimal _ieps;
        private string _formaPago;
        private string _poliza;
        /// <summary>
        /// Nullable, so a row with no póliza has no date at all instead of DateTime.MinValue.
        /// </summary>
        private Nullable<DateTime> _polizaFecha;


        public ProgramacionChequeDetalle() { }

        [DataMember]
        public Int64 Id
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
        public ProveedorDTO Proveedor
        {
            get { return _proveedor; }
            set { _proveedor = value; }
        }

        [DataMember]
        public Boolean Seleccionado
        {
            get { return _seleccionado; }
            set { _seleccionado = value; }
        }

        [DataMember]
        public String Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }

        [DataMember]
        public Int64 Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }

        [DataMember]
        public CuentaDeCuentaPorPagar Cuenta
        {
            get { return _cuenta; }
            set { _cuenta = value; }
        }

        [DataMember]
        public Boolean Usado
        {
            get { return _usado; }
            set { _usado = value; }
        }

        [DataMember]
        public DateTime FechaEmision
        {
            get { return _fechaEmision; }
            set { _fechaEmision = value; }
        }

        [DataMember]
        public Int32 DiasPlazo
        {
            get { return _diasPlazo; }
            set { _diasPlazo = value; }
        }

        [DataMember]
        public DateTime FechaVence
        {
            get { return _fechaVence; }
            set { _fechaVence = value; }
        }

        [DataMember]
        public Decimal Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }

        [DataMember]
        public Decimal Saldo
        {
            get { return _saldo; }
            set { _saldo = value; }
        }

        [DataMember]
        public Decimal Abono
        {
            get { return _abono; }
            set { _abono = value; }
        }

        [DataMember]
        public String Observacion
        {
            get { return _observacion; }
            set { _observacion = value; }
        }

        [DataMember]
        public Int64? IdMovimientoCXPDetalle
        {
            get { return idMovimientoCXPDetalle; }
            set { idMovimientoCXPDetalle = value; }
        }

        [DataMember]
        public Int64? IdCompra
        {
            get { return _idCompra; }
            set { _idCompra = value; }
        }

        [DataMember]
        public String FacturaProveedor
        {
            get { return _facturaProveedor; }
            set { _facturaProveedor = value; }
        }

        public ProgramacionCheque ProgramacionCheque
        {
            get { return _programacionCheque; }
            set { _programacionCheque = value; }
        }

        [DataMember]
        public Moneda Moneda
        {
            get { return _moneda; }
            set { _moneda = value; }
        }

        [DataMember]
        public Decimal TipoCambio
        {
            get { return _tipoCambio; }
            set { _tipoCambio = value; }
        }

        [DataMember]
        public Decimal Subtotal
        {
            get { return _subtotal; }
            set { _subtotal = value; }
        }

        [DataMember]
        public Decimal Iva
        {
            get { return _iva; }
            set { _iva = value; }
        }

        [DataMember]
        public Decimal SubtotalGrabado
        {
            get { return _subtotalGrabado; }
            set { _subtotalGrabado = value; }
        }

        [DataMember]
        public Decimal IvaGrabado
        {
            get { return _ivaGrabado; }
            set { _ivaGrabado = value; }
        }

        [DataMember]
        public Decimal IvaRetenido
        {
            get { return _ivaRetenido; }
            set { _ivaRetenido = value; }
        }

        [DataMember]
        public Decimal IsrRetenido
        {
            get { return _isrRetenido; }
            set { _isrRetenido = value; }
        }

        [DataMember]
        public Decimal SubtotalTasa0
        {
            get { return _subtotalTasa0; }
            set { _subtotalTasa0 = value; }
        }

        [DataMember]
        public Decimal SubtotalExento
        {
            get { return _subtotalExento; }
            set { _subtotalExento = value; }
        }

        [DataMember]
        public Decimal Ieps
        {
            get { return _ieps; }
            set { _ieps = value; }
        }

        public String FormaPago
        {
            get { return _formaPago; }
            set { _formaPago = value; }
        }

        [DataMember]
        public String Poliza
        {
            get { return _poliza; }
            set { _poliza = value; }
        }

        [DataMember]
        public Nullable<DateTime> PolizaFecha
        {
            get { return _polizaFecha; }
            set { _polizaFecha = value; }
        }

        #region custom properties

        [DataMember]
        public String FechaEmisionRender
        {
            // The custom format gives a zero-padded day, month and four-digit year; '/' is the
            // culture's date separator placeholder, so cultures with another separator print that
            // one instead.
            get { return this.FechaEmision.ToString("dd/MM/yyyy"); }
            // The empty setter drops any value written, including one that arrives through
            // deserialization, so the text is always rebuilt from FechaEmision.
            set { }
        }

        [DataMember]
        public String FechaVenceRender
        {
            get { return this.FechaVence.ToString("dd/MM/yyyy"); }
            set { }
        }

        [DataMember]
        public String ImporteRender
        {
            // Rounds to two decimals with group separators; for example, 1234.5 renders as
            // 1,234.50 under a culture with comma grouping and a point decimal.
            get { return this.Importe.ToString("#,##0.00"); }
            set { }
        }

        [DataMember]
        public String SaldoRender
        {
            get { return this.Saldo.ToString("#,##0.00"); }
            set { }
        }

        [DataMember]
        public String AbonoRender
        {
            get { return this.Abono.ToString("#,##0.00"); }
            set { }
        }

        [DataMember]
        public String SucursalRender
        {
            // Pads the numeric branch key to at least three digits, so 7 becomes 007 and 1234
            // stays 1234; it throws if Sucursal is null.
            get { return this.Sucursal.Clave.ToString("000"); }
            set { }
        }

        [DataMember]
        public String EmpresaRender
        {
            // Same three-digit padding for the company key; it throws if Empresa is null.
            get { return this.Empresa.Clave.ToString("000"); }
            set { }
        }

        [DataMember]
        public String SerieFolio
        {
            get
            {
                // A null or empty Serie adds nothing, and the parts are joined with no separator;
                // series A with folio 125 gives A125, and no series gives 125.
                return (String.IsNullOrEmpty(this.Serie) ? "" : this.Serie) + this.Folio.ToString();
            }
            set { }
        }

        [DataMember]
        public int DiasPlazoRender
        {
            get { return (this.FechaEmision - this.FechaVence).Days; }
            set { }
        }

        [DataMember]
        public String ProveedorNombreRender
        {
            get
            {
                String val = "";
                // Guards only the supplier object itself: a null Proveedor yields an empty string,
                // but a supplier whose Nombre is null yields null.
                if (this.Proveedor != null) val = this.Proveedor.Nombre;

                return val;
            }
            set { }

        }

        [DataMember]
        public int EstaVencida
        {
            get
            {
                // Returns 1 or 0 rather than a bool, compared against local DateTime.Now. The due
                // moment counts once reached, so a FechaVence at midnight today already gives 1
                // for any time today.
                return (this.FechaVence <= DateTime.Now) ? 1 : 0;
            }
            set { }

        }

        #endregion

    }
}
