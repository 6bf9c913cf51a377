/*
 * Holds one price-list adjustment row whose PorcPesos, PrecioCosto and ImportePorc values are
 * strings, so this class does no numeric parsing or rounding.
 */
namespace SuperADMINISTRADOR.Core
{
	public class ListaPrecioModificar
	{
		private int _id;
		private ListaDePrecio _listaPrecio;
		private string _PorcPesos;
		private string _PrecioCosto;
		private string _importePorc;

		public int Id
		{
			get
			{
				return this._id;
			}
			set
			{
				this._id = value;
			}
		}

		public ListaDePrecio ListaPrecio
		{
			get
			{
				return this._listaPrecio;
			}
			set
			{
				this._listaPrecio = value;
			}
		}

		public string PorcPesos
		{
			get
			{
				return this._PorcPesos;
			}
			set
			{
				this._PorcPesos = value;
			}
		}

		public string PrecioCosto
		{
			get
			{
				return this._PrecioCosto;
			}
			set
			{
				this._PrecioCosto = value;
			}
		}

		public string ImportePorc
		{
			get
			{
				return this._importePorc;
			}
			set
			{
				this._importePorc = value;
			}
		}

		public ListaPrecioModificar()
		{
		}

		/// <summary>
		/// Sets only Id; ListaPrecio and the three text values stay null until assigned.
		/// </summary>
		public ListaPrecioModificar(int id)
		{
			this.Id = id;
		}
	}
}
