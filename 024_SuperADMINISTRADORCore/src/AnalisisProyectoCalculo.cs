/*
 * Holds Presupuesto and Real totals; when the runtime type exposes a Detalle property, each getter
 * recomputes its total by summing that property over Detalle's items and caches the sum.
 */
namespace SuperADMINISTRADOR.Core
{
	[System.Runtime.Serialization.DataContractAttribute()]
	public class AnalisisProyectoCalculo
	{
		private decimal _presupuesto;

		[System.Runtime.Serialization.DataMemberAttribute()]
		public decimal Presupuesto
		{
			get
			{
				// GetType returns the runtime type, so only a subclass declaring Detalle triggers
				// summing; e.g. items with 100 and 250 give 350, overwriting any value set
				// earlier.
				if (GetType().GetProperty("Detalle") != null)
				{
					dynamic objeto = this;
					_presupuesto = 0;
					foreach (dynamic detalle in objeto.Detalle)
					{
						_presupuesto += detalle.Presupuesto;
					}
				}
				return _presupuesto;
			}
			set
			{
				_presupuesto = value;
			}
		}

		private decimal _real;

		[System.Runtime.Serialization.DataMemberAttribute()]
		public decimal Real
		{
			get
			{
				if (GetType().GetProperty("Detalle") != null)
				{
					dynamic objeto = this;
					_real = 0;
					foreach (dynamic detalle in objeto.Detalle)
					{
						_real += detalle.Real;
					}
				}
				return _real;
			}
			set
			{
				_real = value;
			}
		}
	}
}
