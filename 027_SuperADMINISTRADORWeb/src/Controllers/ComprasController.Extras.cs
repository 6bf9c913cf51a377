/*
 * Holds one Importe value as text, kept unparsed in a private field.
 */
namespace SuperADMINISTRADOR.Web.Controllers
{
	public class objetoP
	{
		private string importe;
		public string Importe
		{
			get
			{
				return this.importe;
			}
			set
			{
				this.importe = value;
			}
		}
	}
}
