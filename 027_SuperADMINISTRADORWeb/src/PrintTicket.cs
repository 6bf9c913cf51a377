/*
 * Web page that starts ticket printing in the browser from request values. When a non-empty
 * nombreTiquetera arrives, it registers a startup script calling the client-side printFunction
 * with the printer name, the tique value, a logo URL and a cbb value. Each value is
 * JavaScript-string-encoded before going into the double-quoted literals.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;

namespace SuperADMINISTRADOR.Web
{
    public class PrintTicket : System.Web.UI.Page
    {
        protected HtmlForm form1;

        protected void Page_Load(object sender, EventArgs e)
        {
            string nombreTiquetera = Request["nombreTiquetera"];
            // Without a printer name, no script is emitted and the page prints nothing.
            if (nombreTiquetera != null && nombreTiquetera != "")
            {
                string selloXml = Request["tique"];
                // A missing urlLogo becomes an empty string.
                string UrlLogo = Request["urlLogo"] == null ? "" : Request["urlLogo"].ToString();
                // The literal text "undefined", as sent by client script for an unset value, is
                // treated like a missing cbb.
                string CBB = Request["cbb"] == null || Request["cbb"] == "undefined" ? "" : Request["cbb"].ToString();
                // Encoding keeps quotes, backslashes and line breaks in the values from ending the
                // JavaScript string literals early.
                RegisterStartupScript("print", String.Format("<script type=\"text/javascript\">printFunction(\"{0}\",\"{1}\",\"{2}\",\"{3}\" )</script>",
                    HttpUtility.JavaScriptStringEncode(nombreTiquetera),
                    HttpUtility.JavaScriptStringEncode(selloXml),
                    HttpUtility.JavaScriptStringEncode(UrlLogo),
                    HttpUtility.JavaScriptStringEncode(CBB)));
            }
        }
    }
}
