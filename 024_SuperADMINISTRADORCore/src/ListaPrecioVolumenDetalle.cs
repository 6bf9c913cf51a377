/*
 * Defines one serializable line of a volume price list, holding Linea, Kilos, ListaDePrecio and
 * Articulo, with a back reference to its owning list.
 */
using System.Runtime.Serialization;
 
namespace SuperADMINISTRADOR.Core
{
	[DataContractAttribute()]
	public class ListaPrecioVolumenDetalle
	{
		#region Atributos

			[DataMemberAttribute()]
			public int Id
			{
				get;set;

			}

			[DataMemberAttribute()]
			public Linea Linea
			{
				get;set;

			}

			[DataMemberAttribute()]
			public decimal Kilos
			{
				get;set;

			}

			[DataMemberAttribute()]
			public ListaDePrecio ListaDePrecio
			{
				get;set;

			}

		    private ArticuloDTO _articulo;
			[DataMemberAttribute()]
			public ArticuloDTO Articulo
			{
				get { return _articulo; }
				set { _articulo = value; }
			}

			/// <summary>
			/// No DataMember, so after deserialization this is null unless a caller sets it.
			/// </summary>
			public ListaPrecioVolumen ListaPrecioVolumen
			{
				get;set;

			}
        #endregion 
	}
}
