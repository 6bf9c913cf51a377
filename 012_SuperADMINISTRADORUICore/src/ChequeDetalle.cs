/*
 * Represents one detail line of a cheque: series, folio, dates, amounts, tax breakdown and
 * supplier data, plus display strings computed from those values. The fields near the top notify
 * through RaisePropertyChange when set, while most of the amount, tax and Original fields further
 * down store silently. The Render properties compute their text on every read and raise no
 * notification of their own, so they reflect whatever the underlying values hold at that moment.
 * ListaChequeDetalle is the collection type used by Cheque.Detalle.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.ObjectModel;

	public class ChequeDetalle : PropertyChange {
		
		private long _Id;
		
		public long Id 
		{ 
			get {return this._Id;} 
			set { this._Id = value; base.RaisePropertyChange("Id"); } 
		}

        private EmpresaDTO _Empresa;

		public EmpresaDTO Empresa 
		{ 
			get {return this._Empresa;} 
			set { this._Empresa = value; base.RaisePropertyChange("Empresa"); } 
		}

        private SucursalDTO _Sucursal;

		public SucursalDTO Sucursal 
		{ 
			get {return this._Sucursal;} 
			set { this._Sucursal = value; base.RaisePropertyChange("Sucursal"); } 
		}

		private bool _Seleccionado;
		
		public bool Seleccionado 
		{ 
			get {return this._Seleccionado;} 
			set { this._Seleccionado = value; base.RaisePropertyChange("Seleccionado"); } 
		}
		
		private string _Serie;
		
		public string Serie 
		{ 
			get {return this._Serie;} 
			set { this._Serie = value; base.RaisePropertyChange("Serie"); } 
		}
		
		private long _Folio;
		
		public long Folio 
		{ 
			get {return this._Folio;} 
			set { this._Folio = value; base.RaisePropertyChange("Folio"); } 
		}

		/// <summary>
		/// Joins Serie and Folio with no separator, and a null or empty Serie becomes "". For
		/// example, "A" and 125 give "A125", and a null Serie with 7 gives "7". It raises no
		/// notification when Serie or Folio change.
		/// </summary>
		public string SerieFolio 
		{
            get { return (string.IsNullOrEmpty(Serie) ? "" : Serie) + Folio.ToString(); }
        }

		/// <summary>
		/// A non-nullable value that defaults to DateTime.MinValue when never set, and
		/// FechaEmisionRender would then show that minimum date.
		/// </summary>
		private DateTime _FechaEmision;
		
		public DateTime FechaEmision 
		{ 
			get {return this._FechaEmision;} 
			set { this._FechaEmision = value; base.RaisePropertyChange("FechaEmision"); } 
		}
		
		private int _Plazo;
		
		public int Plazo 
		{ 
			get {return this._Plazo;} 
			set { this._Plazo = value; base.RaisePropertyChange("Plazo"); } 
		}
		
		private DateTime _FechaVence;
		
		/// <summary>
		/// Stored as given, not computed from FechaEmision plus Plazo.
		/// </summary>
		public DateTime FechaVence 
		{ 
			get {return this._FechaVence;} 
			set { this._FechaVence = value; base.RaisePropertyChange("FechaVence"); } 
		}
		
		private decimal _Importe;
		
		/// <summary>
		/// Importe, Saldo and Abono are independent. Nothing here subtracts Abono from Saldo or
		/// checks one against another.
		/// </summary>
		public decimal Importe 
		{ 
			get {return this._Importe;} 
			set { this._Importe = value; base.RaisePropertyChange("Importe"); } 
		}
		
		private decimal _Saldo;
		
		public decimal Saldo 
		{ 
			get {return this._Saldo;} 
			set { this._Saldo = value; base.RaisePropertyChange("Saldo"); } 
		}
		
		private decimal _Abono;
		
		public decimal Abono 
		{ 
			get {return this._Abono;} 
			set { this._Abono = value; base.RaisePropertyChange("Abono"); } 
		}

        private decimal _subTotal;

		/// <summary>
		/// Separate from Subtotal further down. The names differ only in case and each has its own
		/// field, so writing one leaves the other unchanged. Only this one notifies.
		/// </summary>
		public decimal SubTotal 
		{ 
			get {return this._subTotal;} 
			set { this._subTotal = value; base.RaisePropertyChange("SubTotal"); } 
		}
		
		private decimal _Iva;
		
		public decimal Iva 
		{ 
			get {return this._Iva;} 
			set { this._Iva = value; base.RaisePropertyChange("Iva"); } 
		}
		
		private string _Observacion;
		
		public string Observacion 
		{ 
			get {return this._Observacion;} 
			set { this._Observacion = value; base.RaisePropertyChange("Observacion"); } 
		}
		
		private Cheque _Cheque;
		
		/// <summary>
		/// Back-reference to the owning cheque, stored without notification.
		/// </summary>
		public Cheque Cheque 
		{ 
			get {return this._Cheque;} 
			set { this._Cheque = value; } 
		}

        private long? idMovimientoCXPDetalle;

		public long? IdMovimientoCXPDetalle 
		{ 
			get {return idMovimientoCXPDetalle;} 
			set { idMovimientoCXPDetalle = value; base.RaisePropertyChange("IdMovimientoCXPDetalle"); } 
		}

        private long? _IdCompra;

		public long? IdCompra 
		{ 
			get {return this._IdCompra;} 
			set { this._IdCompra = value; base.RaisePropertyChange("IdCompra"); } 
		}

        private string _FacturaProveedor;

		public string FacturaProveedor 
		{ 
			get {return this._FacturaProveedor;} 
			set { this._FacturaProveedor = value; base.RaisePropertyChange("FacturaProveedor"); } 
		}

		public long FacturaProveedorNumero
		{
			// Removes every non-digit character and parses what remains. For example, "F-00123"
			// becomes "00123" and then 123. Null, text with no digits, a run too long for a long,
			// or non-ASCII digits that \d matches but TryParse rejects all make TryParse fail and
			// yield 0. The setter discards assignments.
			get {
				long parsed = 0;
				System.Text.RegularExpressions.Regex rgx = new System.Text.RegularExpressions.Regex(@"[^\d]"); // Todo lo que no sea un digito
				string soloNumerosFolio = rgx.Replace(this.FacturaProveedor ?? "", "");
				long.TryParse(soloNumerosFolio, out parsed);
				return parsed;
			}
			set{}
		}

		private ProveedorDTO _Proveedor;

		public ProveedorDTO Proveedor
		{
			get { return _Proveedor; }
			set { _Proveedor = value; }
		}

		private long _IdProgramacionDetalle;

		public long IdProgramacionDetalle
		{
			get { return _IdProgramacionDetalle; }
			set { _IdProgramacionDetalle = value; base.RaisePropertyChange("IdProgramacionDetalle"); }
		}

        private int _ExisteCheque;

		public int ExisteCheque
		{
			get { return _ExisteCheque; }
			set { _ExisteCheque = value; }
		}

        private Moneda _Moneda;

		/// <summary>
		/// From here on, most setters store without calling RaisePropertyChange, so assignments
		/// raise no notification.
		/// </summary>
		public Moneda Moneda
		{
			get { return _Moneda; }
			set { _Moneda = value; }
		}

        private decimal _TipoCambio;

		public decimal TipoCambio
		{
			get { return _TipoCambio; }
			set { _TipoCambio = value; }
		}

        private CuentaDeCuentaPorPagar _Cuenta;

		public CuentaDeCuentaPorPagar Cuenta
		{
			get { return _Cuenta; }
			set { _Cuenta = value; }
		}

        private decimal _Subtotal;

		public decimal Subtotal
		{
			get { return _Subtotal; }
			set { _Subtotal = value; }
		}

        private decimal _SubtotalGrabado;

		public decimal SubtotalGrabado
		{
			get { return _SubtotalGrabado; }
			set { _SubtotalGrabado = value; }
		}

        private decimal _IvaGrabado;

		public decimal IvaGrabado
		{
			get { return _IvaGrabado; }
			set { _IvaGrabado = value; }
		}

        private decimal _IvaRetenido;

		public decimal IvaRetenido
		{
			get { return _IvaRetenido; }
			set { _IvaRetenido = value; }
		}

        private decimal _IsrRetenido;

		public decimal IsrRetenido
		{
			get { return _IsrRetenido; }
			set { _IsrRetenido = value; }
		}

        private decimal _SubtotalTasa0;

		public decimal SubtotalTasa0
		{
			get { return _SubtotalTasa0; }
			set { _SubtotalTasa0 = value; }
		}

        private decimal _SubtotalExento;

		public decimal SubtotalExento
		{
			get { return _SubtotalExento; }
			set { _SubtotalExento = value; }
		}

        private decimal _Ieps;

		public decimal Ieps
		{
			get { return _Ieps; }
			set { _Ieps = value; }
		}

        private decimal _SubTotalOriginal;

		/// <summary>
		/// Each Original field pairs with the same-named field without the suffix. Nothing in this
		/// class copies between them, so callers set both.
		/// </summary>
		public decimal SubTotalOriginal
		{
			get { return _SubTotalOriginal; }
			set { _SubTotalOriginal = value; }
		}

        private decimal _SubtotalGrabadoOriginal;

		public decimal SubtotalGrabadoOriginal
		{
			get { return _SubtotalGrabadoOriginal; }
			set { _SubtotalGrabadoOriginal = value; }
		}

        private decimal _IvaGrabadoOriginal;

		public decimal IvaGrabadoOriginal
		{
			get { return _IvaGrabadoOriginal; }
			set { _IvaGrabadoOriginal = value; }
		}

        private decimal _IvaRetenidoOriginal;

		public decimal IvaRetenidoOriginal
		{
			get { return _IvaRetenidoOriginal; }
			set { _IvaRetenidoOriginal = value; }
		}

        private decimal _IsrRetenidoOriginal;

		public decimal IsrRetenidoOriginal
		{
			get { return _IsrRetenidoOriginal; }
			set { _IsrRetenidoOriginal = value; }
		}

        private decimal _SubtotalTasa0Original;

		public decimal SubtotalTasa0Original
		{
			get { return _SubtotalTasa0Original; }
			set { _SubtotalTasa0Original = value; }
		}

        private decimal _SubtotalExentoOriginal;

		public decimal SubtotalExentoOriginal
		{
			get { return _SubtotalExentoOriginal; }
			set { _SubtotalExentoOriginal = value; }
		}

        private decimal _IepsOriginal;

		public decimal IepsOriginal
		{
			get { return _IepsOriginal; }
			set { _IepsOriginal = value; }
		}

		private ChequeDetalleAbonoLiquida _AbonoLiquida;
		/// <summary>
		/// Starts null until a ChequeDetalleAbonoLiquida is assigned.
		/// </summary>
		public ChequeDetalleAbonoLiquida AbonoLiquida
		{
			get { return _AbonoLiquida; }
			set { _AbonoLiquida = value; base.RaisePropertyChange("AbonoLiquida"); }
		}

		private string _UUID;
		public string UUID
		{
			get { return _UUID; }
			set { _UUID = value; base.RaisePropertyChange("UUID"); }
		}

		public string FechaEmisionRender 
		{
			// Formats as two-digit day, two-digit month and four-digit year. The "/" follows the
			// current culture's date separator.
			get {return FechaEmision.ToString("dd/MM/yyyy");} 
        }

		public string FechaVenceRender 
		{
			get {return FechaVence.ToString("dd/MM/yyyy");} 
        }

		public string ImporteRender 
		{
			// Gives grouping and exactly two decimals. For example, 1234567.8 becomes
			// "1,234,567.80" and 0.5 becomes "0.50" with comma grouping and a point decimal.
			get { return Importe.ToString("##,###,##0.00"); } 
        }

		public string SaldoRender 
		{
			get { return Saldo.ToString("##,###,##0.00"); } 
        }
		public string AbonoRender 
		{
			get { return Abono.ToString("##,###,##0.00"); } 
        }

		public string ProveedorRender 
		{
			// Requires Proveedor to be set. Because this class never initializes it, a null
			// Proveedor throws NullReferenceException here.
			get { return Proveedor.Clave + " " + Proveedor.Nombre; } 
        }

		public string EmpresaRender 
		{
			// Zero-pads Clave to at least three digits, so 7 becomes "007" and 1234 stays "1234".
			// It needs Empresa to be non-null.
			get { return Empresa.Clave.ToString("000"); } 
        }

		public string CuentaRender 
		{
			// Returns "" when Cuenta is null, and otherwise pads Clave to four digits, so 12
			// becomes "0012".
			get { return Cuenta==null?"":Cuenta.Clave.ToString("0000"); } 
        }

		/// <summary>
		/// Pads like EmpresaRender, so Sucursal must be non-null.
		/// </summary>
		public string SucursalRender 
		{
			get { return Sucursal.Clave.ToString("000"); } 
        }

		/// <summary>
		/// A constant relative image path, the same for every line.
		/// </summary>
		public string ImprimirRender 
		{
			get { return "Content/css/iconos/printer.png"; } 
        }

		private string _LiquidarRender;
		public string LiquidarRender 
		{
			// Turns null or empty into "" and keeps it without notifying, so reads never return
			// null.
			get { if (string.IsNullOrEmpty(_LiquidarRender)) { _LiquidarRender = ""; } return _LiquidarRender; } 
			set { _LiquidarRender = value; base.RaisePropertyChange("LiquidarRender"); }
		}

	}
	
	public class ListaChequeDetalle : ObservableCollection<ChequeDetalle> {}
}
