/*
 * Models a price-list discount as Id, Clave, Nombre, TipoDescuento, a list of PorcentajeDescuento
 * entries and generic information, all serialized as DataMembers. Neither constructor creates the
 * PorcentajeDescuento list, so it stays null until assigned.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
	[DataContract]
	public class DescuentoListaPrecio
	{
		private int _id;
		private int _clave;
		private string _nombre;
		private InformacionGenerica _informacionGenerica;
		private IList<PorcentajeDescuento> _porcentajeDescuento;
		private TipoDescuento _tipoDescumento;

		[DataMember]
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

		/// <summary>
		/// The Description attribute only attaches this text as metadata to the property; it
		/// changes neither storage nor serialization.
		/// </summary>
		[Description("Clave@0@false@0|6")]
		[DataMember]
		public int Clave
		{
			get
			{
				return this._clave;
			}
			set
			{
				this._clave = value;
			}
		}

		[Description("Nombre@0@false@1|80")]
		[DataMember]
		public string Nombre
		{
			get
			{
				return this._nombre;
			}
			set
			{
				this._nombre = value;
			}
		}

		[DataMember]
		public TipoDescuento TipoDescuento
		{
			get
			{
				return this._tipoDescumento;
			}
			set
			{
				this._tipoDescumento = value;
			}
		}

		[DataMember]
		public IList<PorcentajeDescuento> PorcentajeDescuento
		{
			get
			{
				return this._porcentajeDescuento;
			}
			set
			{
				this._porcentajeDescuento = value;
			}
		}

		[DataMember]
		public InformacionGenerica InformacionGenerica
		{
			get
			{
				return this._informacionGenerica;
			}
			set
			{
				this._informacionGenerica = value;
			}
		}

		public DescuentoListaPrecio()
		{
		}

		/// <summary>
		/// Sets only Id, leaving Clave at 0 and Nombre, the list and the references null.
		/// </summary>
		public DescuentoListaPrecio(int id)
		{
			this.Id = id;
		}
	}
}
