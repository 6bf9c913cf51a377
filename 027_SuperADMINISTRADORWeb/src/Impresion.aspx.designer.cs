namespace SuperADMINISTRADOR.Web
{
	public partial class Impresion
	{
		protected global::System.Web.UI.HtmlControls.HtmlForm form1;
	}
}
