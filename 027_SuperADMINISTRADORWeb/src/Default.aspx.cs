/*
 * On the page's first load, ensures two XML files exist under the Config folder, each holding only
 * an empty root. It then copies three asset files from Config into the application base directory
 * when they are missing there. Finally it puts the assembly description and the grupo, basedatos
 * and distribuidor query-string values on a SessionManager. Existing files are never rewritten, so
 * data already saved in them survives.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Xml;
using System.ServiceProcess;
using VelleLio.Base.Utils;
using VelleLio.Base.View;
using System.IO;


namespace SuperADMINISTRADOR.Web
{
    public class DefaultSilverlight : System.Web.UI.Page
    {
        protected HtmlHead Head1;
        protected HtmlForm form1;

        /// <summary>
        /// Set to true at the end of Page_Load, so a second call on the same page instance does
        /// none of the work.
        /// </summary>
        bool _loaded = false;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!_loaded)
            {
                //Agregado para la validar si existe el documento donde se guardaran los Accesos Directos del usuario.
                string sRutaArchivo = System.AppDomain.CurrentDomain.BaseDirectory.ToString() + @"Config/AccesosDirectos.config";
                // The shortcuts file is created only when absent, with an empty Accesos element
                // under main. An existing file is left untouched, so shortcuts already stored in
                // it are kept.
                if (!File.Exists(sRutaArchivo))
                {
                    XmlDocument XMLArchivo = new XmlDocument();
                    XMLArchivo.InnerXml = "<?xml version=\"1.0\" encoding=\"utf-8\"?><main><Accesos>" + "</Accesos></main>";
                    XMLArchivo.Save(sRutaArchivo);
                }
                //Termina Agregado.

                //Agregado para validar si existe el documento donde se guardara la ultima informacion tecleada en los filtros de los reportes para asi consultar en lugar de la base de datos el archivo y que de forma mas rapida pare que el usuario pueda trabajar.
                string sArchivo = System.AppDomain.CurrentDomain.BaseDirectory.ToString() + @"Config/FiltroReporteUltimoTecleado.config";
                // Same pattern for the report filter file, whose root Filtros starts with no
                // children.
                if (!File.Exists(sArchivo))
                {
                    XmlDocument XMLArchivo = new XmlDocument();
                    XMLArchivo.InnerXml = "<?xml version=\"1.0\" encoding=\"utf-8\"?><Filtros>" + "</Filtros>";
                    XMLArchivo.Save(sArchivo);
                }
                //Termina Agregado.


                string infoFilesLogotipo = System.AppDomain.CurrentDomain.BaseDirectory.ToString() + @"Config/distribuidor.jpg";
                string infoFilesDistribuidor = System.AppDomain.CurrentDomain.BaseDirectory.ToString() + @"Config/Distribuidor.txt";
                string infoFilesEmpresa = System.AppDomain.CurrentDomain.BaseDirectory.ToString() + @"Config/sinImagen.jpg";
                // A copy happens only when the base-directory file is missing and its Config
                // source exists. File.Copy here never overwrites, so later edits to the Config
                // file reach the base directory only after the existing copy is removed.
                if (!File.Exists(System.AppDomain.CurrentDomain.BaseDirectory.ToString() + @"distribuidor.jpg"))
                {
                    if (File.Exists(infoFilesLogotipo))
                    {
                        File.Copy(infoFilesLogotipo, System.AppDomain.CurrentDomain.BaseDirectory.ToString() + @"distribuidor.jpg");
                    }
                }

                // Same rule for Distribuidor.txt.
                if (!File.Exists(System.AppDomain.CurrentDomain.BaseDirectory.ToString() + @"Distribuidor.txt"))
                {
                    if (File.Exists(infoFilesDistribuidor))
                    {
                        File.Copy(infoFilesDistribuidor, System.AppDomain.CurrentDomain.BaseDirectory.ToString() + @"Distribuidor.txt");
                    }
                }

                // Same rule for sinImagen.jpg.
                if (!File.Exists(System.AppDomain.CurrentDomain.BaseDirectory.ToString() + @"sinImagen.jpg"))
                {
                    if (File.Exists(infoFilesEmpresa))
                    {
                        File.Copy(infoFilesEmpresa, System.AppDomain.CurrentDomain.BaseDirectory.ToString() + @"sinImagen.jpg");
                    }
                }

                // The description is read on every first load and stored on the session manager
                // for later use.
                string description = Tools.GetAssemblyDescription();

                SessionManager sm = new SessionManager();
                sm.AssemblyDescription = description;

                // Each filter gets the query-string text when the parameter is present and null
                // otherwise. For example, ?grupo=5 sets filtroGrupo to "5" and leaves the other
                // two null.
                if (HttpContext.Current.Request.QueryString["grupo"] != null)
                {
                    sm.filtroGrupo = HttpContext.Current.Request.QueryString["grupo"].ToString();
                }
                else
                {
                    sm.filtroGrupo = null;
                }

                if (HttpContext.Current.Request.QueryString["basedatos"] != null)
                {
                    sm.filtroBasedatos = HttpContext.Current.Request.QueryString["basedatos"].ToString();
                }
                else
                {
                    sm.filtroBasedatos = null;
                }

                if (HttpContext.Current.Request.QueryString["distribuidor"] != null)
                {
                    sm.filtroDistribuidor = HttpContext.Current.Request.QueryString["distribuidor"].ToString();
                }
                else
                {
                    sm.filtroDistribuidor = null;
                }

                _loaded = true;
            }
        }
    }
}
