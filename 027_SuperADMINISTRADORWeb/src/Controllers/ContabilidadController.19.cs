using System;
using System.Web.Mvc;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure;
using VelleLio.Base.View;
using System.Web.Script.Serialization;
using HtmlAgilityPack;
using System.Xml.Serialization;
using System.Web;
using SuperADMINISTRADOR.Validation;
using SuperADMINISTRADOR.Contabilidad;
using System.ServiceModel;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class ContabilidadController : SuperAdminController
    {
        /// <summary>
        /// Rewrites only the listed words, so any other HTML entity in the line is left encoded.
        /// String.Replace is ordinal and case-sensitive, so each word is matched only with the
        /// exact capitalization written here. A null line throws before any replacement.
        /// </summary>
        private static string DecodingForMercadoPago(string inputLine)
        {

            // Each Replace works on the previous result, so order matters. The encoded
            // "cr&eacute;dito" is turned into "crédito" before the "crdito" form, which has the
            // accent already stripped, is rewritten. A line with no matches comes back with the
            // same text.
            string decodedText = inputLine.Replace("Anulaci&oacute;n", "Anulación")
                .Replace("Env&iacute;os", "Envíos")
                .Replace("Bonificaci&oacute;n", "Bonificación")
                .Replace("devoluci&oacute;n", "devolución")
                .Replace("Cl&aacute;sica", "Clásica")
                .Replace("cr&eacute;dito", "crédito")
                .Replace("crdito", "crédito")
                .Replace("Jard&iacute;n", "Jardín")
                .Replace("Inal&aacute;mbrico", "Inalámbrico")
                .Replace("Hidr&aacute;ulicos", "Hidráulicos")
                .Replace("El&eacute;ctricas", "Eléctricas")
                .Replace("categor&iacute;a", "categoría")
                .Replace("Gu&iacute;a", "Guía")
                .Replace("Veh&iacute;culos", "Vehículos")
                .Replace("Bater&iacute;as", "Baterías")
                .Replace("Construcci&oacute;n", "Construcción")
                .Replace("Fijaci&oacute;n", "Fijación")
                .Replace("Protecci&oacute;n", "Protección")
                .Replace("Automatizaci&oacute;n", "Automatización")
                .Replace("Port&oacute;n", "Portón")
                .Replace("Bul&oacute;n", "Bulón")
                .Replace("Anulaci&oacute;n", "Anulación");

            return decodedText;
        }

        #region Constructor
        /// <summary>
        /// Builds the controller on SuperAdminController, which takes no module or section.
        /// </summary>
        public ContabilidadController()
            : base()
        {
        }

        #endregion

        private VelleLio.Base.View.SessionManager sm = new SessionManager();
    }
}
