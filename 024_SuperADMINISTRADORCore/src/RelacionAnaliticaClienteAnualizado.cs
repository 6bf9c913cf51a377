/*
 * Holds one report row for a customer: references to an EmpresaDTO, SucursalDTO,
 * CuentaDeCuentaPorCobrar and ClienteDTO, their key strings, an earlier and a current balance,
 * three decimal arrays and twelve numbered decimal balances. Every property only reads or writes
 * its backing field, with no validation or calculation, so any consistency between the values
 * depends entirely on the code that fills the object.
 */
namespace SuperADMINISTRADOR.Core
{
	public class RelacionAnaliticaClienteAnualizado
	{
		private EmpresaDTO _empresa;
		
		private SucursalDTO _sucursal;
		
		private CuentaDeCuentaPorCobrar _cuenta;
		
		private ClienteDTO _cliente;
		
		/// <summary>
		/// SaldoAnterior and SaldoActual are stored independently; nothing here derives either one
		/// from the other or from the arrays.
		/// </summary>
		private decimal _saldoAnterior;
		
		/// <summary>
		/// The key strings are kept apart from the DTO references, so setting Empresa does not
		/// change EmpresaClave and the reverse also holds; each key stays null until assigned.
		/// </summary>
		private string _empresaClave;
		
		private string _sucursalClave;
		
		private string _cuentaClave;
		
		private decimal _saldoActual;
		
		/// <summary>
		/// None of the three arrays is allocated here, so each stays null until set; their lengths
		/// are neither checked nor required to match one another.
		/// </summary>
		private decimal[] _cargos;
		
		private decimal[] _abonos;
		
		private decimal[] _saldo;
		
		/// <summary>
		/// Saldo1 through Saldo12 are separate from the Saldo array; writing one never updates the
		/// other.
		/// </summary>
		private decimal _saldo1;
		
		private decimal _saldo2;
		
		private decimal _saldo3;
		
		private decimal _saldo4;
		
		private decimal _saldo5;
		
		private decimal _saldo6;
		
		private decimal _saldo7;
		
		private decimal _saldo8;
		
		private decimal _saldo9;
		
		private decimal _saldo10;
		
		private decimal _saldo11;
		
		private decimal _saldo12;
		
		public EmpresaDTO Empresa
		{
			get
			{
				return this._empresa;
			}
			set
			{
				this._empresa = value;
			}
		}
		
		public SucursalDTO Sucursal
		{
			get
			{
				return this._sucursal;
			}
			set
			{
				this._sucursal = value;
			}
		}
		
		public CuentaDeCuentaPorCobrar Cuenta
		{
			get
			{
				return this._cuenta;
			}
			set
			{
				this._cuenta = value;
			}
		}
		
		public ClienteDTO Cliente
		{
			get
			{
				return this._cliente;
			}
			set
			{
				this._cliente = value;
			}
		}
		
		public decimal SaldoAnterior
		{
			get
			{
				return this._saldoAnterior;
			}
			set
			{
				this._saldoAnterior = value;
			}
		}
		
		public string EmpresaClave
		{
			get
			{
				return this._empresaClave;
			}
			set
			{
				this._empresaClave = value;
			}
		}
		
		public string SucursalClave
		{
			get
			{
				return this._sucursalClave;
			}
			set
			{
				this._sucursalClave = value;
			}
		}
		
		public string CuentaClave
		{
			get
			{
				return this._cuentaClave;
			}
			set
			{
				this._cuentaClave = value;
			}
		}
		
		public decimal SaldoActual
		{
			get
			{
				return this._saldoActual;
			}
			set
			{
				this._saldoActual = value;
			}
		}
		
		/// <summary>
		/// The getter hands back the stored array itself rather than a copy, so writing an element
		/// through it changes this object's data.
		/// </summary>
		public decimal[] Cargos
		{
			get
			{
				return this._cargos;
			}
			set
			{
				this._cargos = value;
			}
		}
		
		public decimal[] Abonos
		{
			get
			{
				return this._abonos;
			}
			set
			{
				this._abonos = value;
			}
		}
		
		public decimal[] Saldo
		{
			get
			{
				return this._saldo;
			}
			set
			{
				this._saldo = value;
			}
		}
		
		public decimal Saldo1
		{
			get
			{
				return this._saldo1;
			}
			set
			{
				this._saldo1 = value;
			}
		}
		
		public decimal Saldo2
		{
			get
			{
				return this._saldo2;
			}
			set
			{
				this._saldo2 = value;
			}
		}
		
		public decimal Saldo3
		{
			get
			{
				return this._saldo3;
			}
			set
			{
				this._saldo3 = value;
			}
		}
		
		public decimal Saldo4
		{
			get
			{
				return this._saldo4;
			}
			set
			{
				this._saldo4 = value;
			}
		}
		
		public decimal Saldo5
		{
			get
			{
				return this._saldo5;
			}
			set
			{
				this._saldo5 = value;
			}
		}
		
		public decimal Saldo6
		{
			get
			{
				return this._saldo6;
			}
			set
			{
				this._saldo6 = value;
			}
		}
		
		public decimal Saldo7
		{
			get
			{
				return this._saldo7;
			}
			set
			{
				this._saldo7 = value;
			}
		}
		
		public decimal Saldo8
		{
			get
			{
				return this._saldo8;
			}
			set
			{
				this._saldo8 = value;
			}
		}
		
		public decimal Saldo9
		{
			get
			{
				return this._saldo9;
			}
			set
			{
				this._saldo9 = value;
			}
		}
		
		public decimal Saldo10
		{
			get
			{
				return this._saldo10;
			}
			set
			{
				this._saldo10 = value;
			}
		}
		
		public decimal Saldo11
		{
			get
			{
				return this._saldo11;
			}
			set
			{
				this._saldo11 = value;
			}
		}
		
		public decimal Saldo12
		{
			get
			{
				return this._saldo12;
			}
			set
			{
				this._saldo12 = value;
			}
		}
		
		/// <summary>
		/// Does nothing, so references and arrays start null and every decimal starts at zero.
		/// </summary>
		public RelacionAnaliticaClienteAnualizado()
		{
		}
	}
}
