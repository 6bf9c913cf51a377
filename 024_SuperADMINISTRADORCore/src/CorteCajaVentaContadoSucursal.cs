/*
 * Carries cash-sale totals for one branch: the branch plus sale, return and pending amounts as
 * independent decimals. No net figure is computed, and the class has no attributes for contract
 * serialization.
 */
namespace SuperADMINISTRADOR.Core
{
	public class CorteCajaVentaContadoSucursal
	{
		private SucursalDTO _sucursal;
		private decimal _venta;
		private decimal _devolucion;
		private decimal _pendiente;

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

		public decimal Venta
		{
			get
			{
				return this._venta;
			}
			set
			{
				this._venta = value;
			}
		}

		public decimal Devolucion
		{
			get
			{
				return this._devolucion;
			}
			set
			{
				this._devolucion = value;
			}
		}

		public decimal Pendiente
		{
			get
			{
				return this._pendiente;
			}
			set
			{
				this._pendiente = value;
			}
		}
	}
}
