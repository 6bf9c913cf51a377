/*
 * Nested holder pairing an integer Tipo with a text Descripcion, both plain get/set over private
 * fields with no checks.
 */
namespace SuperADMINISTRADOR.Web.Controllers
{
	public partial class ComprasController : SuperAdminController
	{
		private partial class ErrorImportar
		{
			/// <summary>
			/// Until set, Tipo reads 0 and Descripcion reads null.
			/// </summary>
			private int dcl;
			private string dcm;

			public int Tipo
			{
				get
				{
					return this.dcl;
				}
				set
				{
					this.dcl = value;
				}
			}
			public string Descripcion
			{
				get
				{
					return this.dcm;
				}
				set
				{
					this.dcm = value;
				}
			}
		}
	}
}
