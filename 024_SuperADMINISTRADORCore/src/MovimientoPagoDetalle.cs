/*
 * Describes one document line inside a payment movement: the receivable account, series and folio,
 * emission and due dates, balances before and after the payment, the parts of the payment applied,
 * currency data, and links to other records by id or by object. The class opts into DataContract
 * serialization, so only members marked DataMemberAttribute are written. The MovimientoPago
 * back-reference, Subtotal, Iva, VentaPago and the computed SerieFolio are therefore left out.
 * SerieFolio is the only value computed here; every other property stores what callers give it.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
	[DataContractAttribute]
	public class MovimientoPagoDetalle
    {
        #region Attributes
        private long _id;
		private EmpresaDTO _empresa;
		private SucursalDTO _sucursal;
		private bool _seleccionado;
		private CuentaDeCuentaPorCobrarDTO _cuenta;
		private string _serie;
		private string _uuid;
        private string _uuidMigracion;
		/// <summary>
		/// Typed int rather than bool, so it can hold any integer, not just two states.
		/// </summary>
		private int _esMigracionPPD;
		private bool _aplicaDiferenciaFaltante;
		private decimal _diferenciaAjusteFaltante;
        private long _folio;
		private DateTime _fechaEmision;
		/// <summary>
		/// _plazo, _fechaEmision and _fechaVence are stored independently; setting the term does
		/// not recompute the due date.
		/// </summary>
		private int _plazo;
		private DateTime _fechaVence;
		private UsuarioDTO _vendedor;
		private decimal _subtotal;
		private decimal _iva;
		private decimal _importe;
		/// <summary>
		/// _saldo, _saldoAntesAbono and the three abono fields are independent values; no code here
		/// keeps the balance equal to the earlier balance minus the payments.
		/// </summary>
		private decimal _saldo;
		private decimal _saldoAntesAbono;
		private decimal _abono;
		private decimal _abonoExtra;
		private decimal _abonoNotaCredito;
		private string _observaciones;
		private string _formaPago;
		private Moneda _moneda;
		private decimal _tipoCambio;
		/// <summary>
		/// The back-reference to the owning movement has no DataMemberAttribute, so serialization
		/// does not follow it back to the parent, and a deserialized line has it null.
		/// </summary>
		private MovimientoPago _movimientoPago;
        /// <summary>
        /// Both CXC detail ids are nullable, so null means no linked record, and 0 is a distinct
        /// stored value.
        /// </summary>
        private long? idMovimientoCXCDetalle;
        private long? _idMovimientoCXCDetalleAbonoLiquida;
        private long _idVenta;
        private VentaMovimientoPago _ventaPago;
        private bool _aplicaParaPagoAnticipado;
        /// <summary>
        /// Its own IdMovimientoCXCDetalleAbonoLiquida is a non-nullable long and is not kept in
        /// step with _idMovimientoCXCDetalleAbonoLiquida here.
        /// </summary>
        private MovimientoPagoDetalleAbonoLiquida _abonoLiquida;
        #endregion Atributes

        //Constructores
        public MovimientoPagoDetalle() { }

        #region Propiedades
        [DataMemberAttribute]
		public long Id
        {
            get { return _id; }
			set { _id = value; }
		}
		[DataMemberAttribute]
		public EmpresaDTO Empresa
        {
            get { return _empresa; }
			set { _empresa = value; }
		}
		[DataMemberAttribute]
		public SucursalDTO Sucursal
        {
            get { return _sucursal; }
			set { _sucursal = value; }
		}
		[DataMemberAttribute]
		public bool Seleccionado
        {
            get { return _seleccionado; }
			set { _seleccionado = value; }
		}
		[DataMemberAttribute]
		public CuentaDeCuentaPorCobrarDTO Cuenta
        {
            get { return _cuenta; }
			set { _cuenta = value; }
		}
		[DataMemberAttribute]
		public string Serie
        {
            get { return _serie; }
			set { _serie = value; }
		}
		[DataMemberAttribute]
		public string Uuid
        {
            get { return _uuid; }
			set { _uuid = value; }
        }
        [DataMemberAttribute]
        public string UuidMigracion
        {
            get { return _uuidMigracion; }
            set { _uuidMigracion = value; }
        }
        [DataMemberAttribute]
		public int EsMigracionPPD
        {
            get { return _esMigracionPPD; }
			set { _esMigracionPPD = value; }
		}
		[DataMemberAttribute]
		public bool AplicaDiferenciaFaltante
        {
            get { return _aplicaDiferenciaFaltante; }
			set { _aplicaDiferenciaFaltante = value; }
		}
		[DataMemberAttribute]
		public decimal DiferenciaAjusteFaltante
        {
            get { return _diferenciaAjusteFaltante; }
			set { _diferenciaAjusteFaltante = value; }
		}
		[DataMemberAttribute]
		public long Folio
        {
            get { return _folio; }
			set { _folio = value; }
		}
        /// <summary>
        /// Concatenates Serie with Folio and no separator, using an empty string when Serie is null
        /// or empty. For example, Serie "A" and Folio 125 give "A125", and Serie null with Folio
        /// 125 gives "125". It is read-only and has no DataMemberAttribute, so it is recomputed on
        /// every read and never serialized.
        /// </summary>
        public string SerieFolio { get { return (String.IsNullOrEmpty(Serie) ? "" : Serie) + this.Folio.ToString(); } }
        [DataMemberAttribute]
		public DateTime FechaEmision
        {
            get { return _fechaEmision; }
			set { _fechaEmision = value; }
		}
		[DataMemberAttribute]
		public int Plazo
        {
            get { return _plazo; }
			set { _plazo = value; }
		}
		[DataMemberAttribute]
		public DateTime FechaVence
        {
            get { return _fechaVence; }
			set { _fechaVence = value; }
		}
		[DataMemberAttribute]
		public UsuarioDTO Vendedor
        {
            get { return _vendedor; }
			set { _vendedor = value; }
		}
		/// <summary>
		/// Subtotal and Iva have no DataMemberAttribute, unlike Importe below, so they are dropped
		/// on serialization; Importe is not computed from them.
		/// </summary>
		public decimal Subtotal
        {
            get { return _subtotal; }
            set { _subtotal = value; }
        }
        public decimal Iva
        {
            get { return _iva; }
            set { _iva = value; }
        }
        [DataMemberAttribute]
        public decimal Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }
        [DataMemberAttribute]
        public decimal Saldo
        {
            get { return _saldo; }
            set { _saldo = value; }
        }
        [DataMemberAttribute]
        public decimal SaldoAntesAbono
        {
            get { return _saldoAntesAbono; }
            set { _saldoAntesAbono = value; }
        }
        [DataMemberAttribute]
        public decimal Abono
        {
            get { return _abono; }
            set { _abono = value; }
        }
        [DataMemberAttribute]
        public decimal AbonoExtra
        {
            get { return _abonoExtra; }
            set { _abonoExtra = value; }
        }
        [DataMemberAttribute]
        public decimal AbonoNotaCredito
        {
            get { return _abonoNotaCredito; }
            set { _abonoNotaCredito = value; }
        }
        [DataMemberAttribute]
        public string Observaciones
        {
            get { return _observaciones; }
            set { _observaciones = value; }
        }
        [DataMemberAttribute]
        public string FormaPago
        {
            get { return _formaPago; }
            set { _formaPago = value; }
        }
        [DataMemberAttribute]
        public Moneda Moneda
        {
            get { return _moneda; }
            set { _moneda = value; }
        }
        [DataMemberAttribute]
        public decimal TipoCambio
        {
            get { return _tipoCambio; }
            set { _tipoCambio = value; }
        }
        public MovimientoPago MovimientoPago
        {
            get { return _movimientoPago; }
            set { _movimientoPago = value; }
        }
        [DataMemberAttribute]
        public long? IdMovimientoCXCDetalle
        {
            get { return idMovimientoCXCDetalle; }
            set { idMovimientoCXCDetalle = value; }
        }
        [DataMemberAttribute]
        public long? IdMovimientoCXCDetalleAbonoLiquida
        {
            get { return _idMovimientoCXCDetalleAbonoLiquida; }
            set { _idMovimientoCXCDetalleAbonoLiquida = value; }
        }
        [DataMemberAttribute]
        public long IdVenta
        {
            get { return _idVenta; }
            set { _idVenta = value; }
        }
        /// <summary>
        /// Not a DataMember, so only IdVenta survives serialization of the sale link.
        /// </summary>
        public VentaMovimientoPago VentaPago
        {
            get { return _ventaPago; }
            set { _ventaPago = value; }
        }
        [DataMemberAttribute]
        public bool AplicaParaPagoAnticipado
        {
            get { return _aplicaParaPagoAnticipado; }
            set { _aplicaParaPagoAnticipado = value; }
        }

        /// <summary>
        /// A nested DataContract object; it is serialized when set and stays null otherwise, since
        /// no constructor creates it.
        /// </summary>
        [DataMemberAttribute]
        public MovimientoPagoDetalleAbonoLiquida AbonoLiquida
        {
            get { return _abonoLiquida; }
            set { _abonoLiquida = value; }
        }
        #endregion Properties
    }
}
