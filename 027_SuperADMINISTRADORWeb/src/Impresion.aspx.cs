/*
 * Code-behind for the Impresion page; Page_Load runs on each request but does no work.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace SuperADMINISTRADOR.Web
{
public partial class Impresion : System.Web.UI.Page
{
	
	
	protected void Page_Load(object sender, EventArgs e)
	{
		
		
	}
}
}
