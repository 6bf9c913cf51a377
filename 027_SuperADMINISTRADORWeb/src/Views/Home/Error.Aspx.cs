/*
 * Code-behind for the Home error view, adding nothing to ViewPage.
 */
using System.Web;
using System.Web.Mvc;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace SuperADMINISTRADOR.Web.Views.Home
{
    public class Error : System.Web.Mvc.ViewPage
    {
        
    }
}
