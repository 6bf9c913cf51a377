/*
 * Part of the Documento web service: builds the browser URL of a stored CFD PDF from the current
 * request URL and holds the per-request fields the rest of the class shares. PrepararCFDUrl cuts
 * the request URL back to the application root and appends the PDF's relative path. It also reads
 * strRazonesFactura to decide which file to point at.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Services;
using System.IO;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Serialization;
using System.Configuration;

using VelleLio.CFD.Core;
using VelleLio.CFD.Core.Addendas.Pepsico;
using VelleLio.Infraestructure;
using VelleLio.Base.Handlers;



using SuperADMINISTRADOR.Core.BusinessInterfaces;


using VelleLio.Base.View;

using Spring.Objects.Factory;
using Spring.Context;
using Spring.Context.Support;

using VelleLio.Base.Security;

namespace SuperADMINISTRADOR.Web.CFD.Api
{
    /// <summary>
    /// Descripción breve de Documento
    /// </summary>
    public partial class Documento : System.Web.Services.WebService
    {
        private string PrepararCFDUrl(string rutaAlmacen, string rutaFisicaCFD, string nombreCFD, bool esVistaPrevia = false)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();

            IServiciosVenta delegado = ((IObjectFactory)contexto).GetObject("ServiciosVenta") as IServiciosVenta;

            string url = string.Empty;

            // The whole request URL is lowercased so the "cfd/" and "fiscal/" searches ignore
            // case; the appended path parts keep their own case.
            string url1 = Context.Request.Url.OriginalString.ToLower();

            int pos = url1.LastIndexOf("cfd/");

            if (pos != -1)
            {
                url1 = url1.Remove(pos, (url1.Length - pos));

                // The disk check and the URL use the same relative path with backslashes turned
                // into slashes. A "_RAZONADO" PDF on disk wins over every other choice.
                if (System.IO.File.Exists(AppDomain.CurrentDomain.BaseDirectory + rutaAlmacen.Replace("\\", "/") + rutaFisicaCFD.Replace("\\", "/") + nombreCFD + "_RAZONADO.pdf"))
                {
                    url = url1 + rutaAlmacen.Replace("\\", "/") + rutaFisicaCFD.Replace("\\", "/") + nombreCFD + "_RAZONADO.pdf";
                }
                else
                {
                    // Without razones, or in preview, the "_C" PDF is used if it exists, else the
                    // plain ".pdf" even if it is missing.
                    if (string.IsNullOrEmpty(strRazonesFactura) || esVistaPrevia)
                    {
                        if (System.IO.File.Exists(AppDomain.CurrentDomain.BaseDirectory + rutaAlmacen.Replace("\\", "/") + rutaFisicaCFD.Replace("\\", "/") + nombreCFD + "_C.pdf"))
                        {
                            url = url1 + rutaAlmacen.Replace("\\", "/") + rutaFisicaCFD.Replace("\\", "/") + nombreCFD + "_C.pdf";

                        }
                        else
                        {
                            url = url1 + rutaAlmacen.Replace("\\", "/") + rutaFisicaCFD.Replace("\\", "/") + nombreCFD + ".pdf";
                        }
                    }
                    else
                    {
                        url = url1 + strRazonesFactura;
                    }
                }
            }
            else
            {
                // Fallback base for requests under "fiscal/" instead. This branch always builds
                // the plain ".pdf" name and checks no file.
                int pos2 = url1.LastIndexOf("fiscal/");
                if (pos2 != -1)
                {
                    url1 = url1.Remove(pos2, (url1.Length - pos2));
                    url = url1 + rutaAlmacen.Replace("\\", "/") + rutaFisicaCFD.Replace("\\", "/") + nombreCFD + ".pdf"; ;
                }
            }


            // Empty when the request URL contains neither "cfd/" nor "fiscal/".
            return url;
        }

        #region Propiedades

        protected PathSettings pathSettings = (PathSettings)ConfigurationManager.GetSection("pathSettings");
        protected string strRutaDocumento = string.Empty;
        protected string strDb = string.Empty;

        protected int idPac = 0;
        protected string usuarioPac = "";
        protected string passPac = "";

        protected bool _esPruebaPAC = false;
        /// <summary>
        /// When not empty and no "_RAZONADO" file exists, PrepararCFDUrl appends this value to the
        /// root URL instead of a PDF name, except in preview.
        /// </summary>
        protected string strRazonesFactura = string.Empty;
        protected string strContrasenaCSD = "";
        protected bool bHacerRollback = false;

        SessionManager sm = new SessionManager();
        #endregion
    }
}
