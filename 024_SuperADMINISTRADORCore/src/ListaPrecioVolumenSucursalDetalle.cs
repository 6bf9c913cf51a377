/*
 * Links one SucursalDTO to a ListaPrecioVolumen; only Id and Sucursal are contract members, so the
 * list reference isn't serialized.
 */
using System.Runtime.Serialization;
 
namespace SuperADMINISTRADOR.Core
{
	[DataContractAttribute()]
	public class ListaPrecioVolumenSucursalDetalle
	{
		#region Atributos

			[DataMemberAttribute()]
			public int Id
			{
				get;set;

			}

			[DataMemberAttribute()]
			public SucursalDTO Sucursal
			{
				get;set;

			}

			public ListaPrecioVolumen ListaPrecioVolumen
			{
				get;set;

			}
        #endregion 
	}
}
