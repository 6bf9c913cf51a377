/*
 * Defines a serializable search record and a collection type for such records. Id, Empresa and
 * Sucursal are numeric. Modulo, Detalle, Factura, UUID and Usuario are text, and Fecha is an
 * optional date.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.ObjectModel;
 
namespace SuperADMINISTRADOR.Core
{
	[DataContractAttribute()]
	public class DatosDIOTBusqueda
	{
		#region Constructor

		public DatosDIOTBusqueda()
		{
		}

		#endregion

		#region Atributos

			[DataMemberAttribute()]
			public int Id
			{
				get{ return this._id; }
				set { this._id = value; }
			}
			private int _id;

			[DataMemberAttribute()]
			public string Modulo
			{
				get{ return this._modulo; }
				set { this._modulo = value; }
			}
			private string _modulo;

			[DataMemberAttribute()]
			public int Empresa
			{
				get{ return this._empresa; }
				set { this._empresa = value; }
			}
			private int _empresa;

			[DataMemberAttribute()]
			public int Sucursal
			{
				get{ return this._sucursal; }
				set { this._sucursal = value; }
			}
			private int _sucursal;

			[DataMemberAttribute()]
			public string Detalle
			{
				get{ return this._detalle; }
				set { this._detalle = value; }
			}
			private string _detalle;
			
			[DataMemberAttribute()]
			public string Factura
			{
				get{ return this._factura; }
				set { this._factura = value; }
			}
			private string _factura;

			/// <summary>
			/// Nullable, so a record may carry no date at all; null is written as nil rather than
			/// as DateTime.MinValue.
			/// </summary>
			[DataMemberAttribute()]
			public Nullable<DateTime> Fecha
			{
				get{ return this._fecha; }
				set { this._fecha = value; }
			}
			private Nullable<DateTime> _fecha;

			[DataMemberAttribute()]
			public string UUID
			{
				get{ return this._uUID; }
				set { this._uUID = value; }
			}
			private string _uUID;

			/// <summary>
			/// An auto-property, yet it is serialized the same way as the members backed by
			/// explicit fields.
			/// </summary>
			[DataMemberAttribute()]
			public string Usuario { get; set; }

        #endregion 
	}

	/// <summary>
	/// Adding, removing or replacing items raises CollectionChanged. Editing an item's properties
	/// raises nothing, as DatosDIOTBusqueda has no change notification.
	/// </summary>
	public class ListaDatosDIOTBusqueda : ObservableCollection<DatosDIOTBusqueda>
	{ 
 	}
}
