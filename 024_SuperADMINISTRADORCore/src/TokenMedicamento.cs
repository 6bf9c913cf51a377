/*
 * Holds one token record: ids for company, branch, comprobante type, agrupador, client and users,
 * plus the token text, comments, and generation and use details.
 */
using System;
 
namespace SuperADMINISTRADOR.Core
{
	public class TokenMedicamento
	{
		#region Atributos

			public int Id
			{
				get;set;

			}

			public int IdEmpresa
			{
				get;set;

			}

			public int IdSucursal
			{
				get;set;

			}

			public int IdTipoComprobante
			{
				get;set;

			}

			public int IdAgrupador
			{
				get;set;

			}

			public int IdCliente
			{
				get;set;

			}

			public bool Activo
			{
				get;set;

			}

			public int IdUsuarioGenera
			{
				get;set;

			}

			public string Comentarios
			{
				get;set;

			}

			public DateTime FechaGeneracion
			{
				get;set;

			}

			public string Token
			{
				get;set;

			}

			public int IdUsuarioUtiliza
			{
				get;set;

			}

			/// <summary>
			/// Nullable, unlike FechaGeneracion, so a record can leave it null while
			/// IdUsuarioUtiliza reads 0.
			/// </summary>
			public Nullable<DateTime> FechaUtiliza
			{
				get;set;

			}

			public string SerieFolioUtiliza
			{
				get;set;

			}

        #endregion 
	}
}
