/*
 * Defines a serializable price list with detail lines and branch entries. Both lists start null,
 * and each entry's back reference to the list has no DataMember, so serialization never cycles
 * back here.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
 
namespace SuperADMINISTRADOR.Core
{
	[DataContractAttribute()]
	public class ListaPrecioVolumen
	{
		#region Atributos

			[DataMemberAttribute()]
			public int Id
			{
				get;set;

			}

			[DataMemberAttribute()]
			public int Clave
			{
				get;set;

			}

			[DataMemberAttribute()]
			public string Nombre
			{
				get;set;

			}

			[DataMemberAttribute()]
			public bool Activa
			{
				get;set;

			}

			[DataMemberAttribute()]
			public IList<ListaPrecioVolumenDetalle> Detalle
			{
				get;set;

			}

			[DataMemberAttribute()]
			public IList<ListaPrecioVolumenSucursalDetalle> Sucursales
			{
				get;set;

			}
        #endregion 
	}
}
