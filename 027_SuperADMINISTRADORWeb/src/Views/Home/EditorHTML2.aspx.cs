/*
 * Code-behind for an MVC view page that exposes the page head and three hidden input fields to its
 * markup; its Page_Init handler does nothing.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using System.Web.Services;

using SuperADMINISTRADOR.Web;
using SuperADMINISTRADOR.Core;

using System.Web.Mvc;

namespace SuperADMINISTRADOR.Web.Views.Home
{
    public class EditorHTML2 : ViewPage
    {
        protected HtmlHead Head1;
        protected HtmlInputHidden hd_html;
        protected HtmlInputHidden hd_html2;
        protected HtmlInputHidden hd_tabla;

        protected void Page_Init(object sender, EventArgs e)
        {
           
        }

    }
}
