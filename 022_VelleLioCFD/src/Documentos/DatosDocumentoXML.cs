/*
 * Reads CFD fields straight from a comprobante's XML text behind the IDatosDocumento interface.
 * The constructor parses the string once and caches the concept count and whether the root carries
 * a sello attribute. Other members query the stored XmlDocument again on each call. Every XPath
 * step matches on local-name(), so lookups succeed whatever namespace prefix the document uses.
 * ObtenerValorCampo turns a dotted field name into an attribute read, using GetPropValue to walk
 * the element path and fixed branches for tax fields. It returns strings, the int 0 or null rather
 * than typed numbers.
 */
using System;
using System.Xml;

using VelleLio.CFD.Core;
using VelleLio.CFD.Utils;

namespace VelleLio.CFD.Documentos
{
    public class DatosDocumentoXml : VelleLio.CFD.Documentos.IDatosDocumento
    {
        #region Declaracion de Variables

        /// <summary>
        /// Count of Concepto elements found at construction. Renglones returns it, and the row
        /// numbers that ObtenerValorCampo accepts run from 1 to this value.
        /// </summary>
        protected int _iContadorFilas;
        /// <summary>
        /// True when the root element has an attribute named exactly "sello". Only the root is
        /// checked.
        /// </summary>
        protected bool _bTieneFirma;
        protected internal XmlDocument _xdComprobante;
        /// <summary>
        /// The constructor never fills this. It holds only what is assigned through
        /// ComprobanteFiscal.
        /// </summary>
        protected internal Comprobante _oComprobante;
        #endregion

        #region constructores

        public DatosDocumentoXml(String strXml)
        {
            XmlDocument Documento = Tools.StringToXMLParse(strXml);
            this._xdComprobante = Documento;
            // Counts only Concepto elements that are direct children of a Conceptos element
            // sitting directly under the root.
            this._iContadorFilas = this._xdComprobante.DocumentElement.SelectNodes("*[local-name()='Conceptos']/*[local-name()='Concepto']").Count;
            this._bTieneFirma = this._xdComprobante.DocumentElement.Attributes["sello"] != null;
        }

        #endregion


        #region implementacion de IDatosDocumento

        public int Renglones
        {
            get
            {
                return this._iContadorFilas;
            }
        }

        public long IdDocumento
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        public bool TieneFirma
        {
            get
            {
                return this._bTieneFirma;
            }
        }

        public bool TieneDireccionEmision
        {
            get
            {
                // True only when an Emisor element directly under the root has an ExpedidoEn
                // child. Attributes on Emisor play no part.
                if (this._xdComprobante.DocumentElement.SelectSingleNode("*[local-name()='Emisor']/*[local-name()='ExpedidoEn']") == null)
                    return false;
                else
                    return true;
            }
        }

        public int IdTipoDocumento
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        public DateTime FechaDocumento
        {
            get
            {
                // DateTime.Parse reads the "fecha" text under the current thread culture. The
                // string is parsed anew on every read.
                return DateTime.Parse(this._xdComprobante.DocumentElement.Attributes["fecha"].Value);
            }
        }

        public Comprobante ComprobanteFiscal
        {
            get { return _oComprobante; }
            set { _oComprobante = value; }
        }

        /// <summary>
        /// Descends one child element per dotted segment except the last, which the caller uses as
        /// an attribute name. For "Emisor.Domicilio.Calle" it steps into Emisor and then Domicilio
        /// and returns Domicilio. For "Total" the loop runs zero times and the start node comes
        /// back unchanged.
        /// </summary>
        private XmlNode GetPropValue(String strName, XmlNode oObj)
        {
            int i = 0;

            while (i < strName.Split('.').Length - 1)
            {
                string st = "*[local-name()='" + strName.Split('.')[i] + "']";
                // The null check runs before each step. If the final step finds nothing, null is
                // returned by the last statement rather than here.
                if (oObj == null)
                    return null;
                else
                    oObj = oObj.SelectSingleNode(st);

                i++;
            }

            return (XmlNode)oObj;
        }

        public object ObtenerValorCampo(string strCampo, int iRenglon)
        {
            object valorRegreso = null;
            String[] arr = strCampo.Split('.');
            String atributo = arr[arr.Length - 1];
            // The attribute name is the last segment with its first letter lowercased:
            // "Emisor.Rfc" gives "rfc". The attribute lookup is case-sensitive, so only attributes
            // spelled this way match.
            string attribute = atributo.Substring(0, 1).ToLower() + atributo.Substring(1);

            // These tax field names are tested before the generic path, so they never reach
            // GetPropValue or the row logic, and iRenglon is ignored for them.
            if (strCampo.Equals("Impuesto.ImporteRetenidoIva"))
            {
                var impuestosRetencionesNodos = _xdComprobante.DocumentElement.SelectNodes("*[local-name()='Impuestos']/*[local-name()='Retenciones']/*[local-name()='Retencion']");
                foreach (XmlNode retencionNodo in impuestosRetencionesNodos)
                {
                    // A Retencion node of the requested tax sets the result to its importe text.
                    // Any other node keeps the previous result, or puts int 0 when nothing is set
                    // yet. Nodes ISR then IVA with importe "50" give 0 and then "50". IVA "50"
                    // then ISR leaves "50". With no Retencion nodes the result stays null.
                    valorRegreso = retencionNodo.Attributes["impuesto"].Value.Equals("IVA") ? retencionNodo.Attributes["importe"].Value : (valorRegreso ?? 0);
                }
            }
            else if (strCampo.Equals("Impuesto.ImporteRetenidoIsr"))
            {
                var impuestosRetencionesNodos = _xdComprobante.DocumentElement.SelectNodes("*[local-name()='Impuestos']/*[local-name()='Retenciones']/*[local-name()='Retencion']");
                foreach (XmlNode retencionNodo in impuestosRetencionesNodos)
                {
                    valorRegreso = retencionNodo.Attributes["impuesto"].Value.Equals("ISR") ? retencionNodo.Attributes["importe"].Value : (valorRegreso ?? 0);
                }
            }
            else if (strCampo.Equals("Impuesto.ImporteTrasladoIva"))
            {
                // The transfer branches follow the same last-match rule over Traslado nodes. They
                // read importe for amounts and tasa for the rate fields.
                var impuestosTrasladosNodos = _xdComprobante.DocumentElement.SelectNodes("*[local-name()='Impuestos']/*[local-name()='Traslados']/*[local-name()='Traslado']");
                foreach (XmlNode trasladoNodo in impuestosTrasladosNodos)
                {
                    valorRegreso = trasladoNodo.Attributes["impuesto"].Value.Equals("IVA") ? trasladoNodo.Attributes["importe"].Value : (valorRegreso ?? 0);
                }
            }
            else if (strCampo.Equals("Impuesto.ImporteTrasladoIeps"))
            {
                var impuestosTrasladosNodos = _xdComprobante.DocumentElement.SelectNodes("*[local-name()='Impuestos']/*[local-name()='Traslados']/*[local-name()='Traslado']");
                foreach (XmlNode trasladoNodo in impuestosTrasladosNodos)
                {
                    valorRegreso = trasladoNodo.Attributes["impuesto"].Value.Equals("IEPS") ? trasladoNodo.Attributes["importe"].Value : (valorRegreso ?? 0);
                }
            }
            else if (strCampo.Equals("Impuesto.TasaTrasladoIva"))
            {
                var impuestosTrasladosNodos = _xdComprobante.DocumentElement.SelectNodes("*[local-name()='Impuestos']/*[local-name()='Traslados']/*[local-name()='Traslado']");
                foreach (XmlNode trasladoNodo in impuestosTrasladosNodos)
                {
                    valorRegreso = trasladoNodo.Attributes["impuesto"].Value.Equals("IVA") ? trasladoNodo.Attributes["tasa"].Value : (valorRegreso ?? 0);
                }
            }
            else if (strCampo.Equals("Impuesto.TasaTrasladoIeps"))
            {
                var impuestosTrasladosNodos = _xdComprobante.DocumentElement.SelectNodes("*[local-name()='Impuestos']/*[local-name()='Traslados']/*[local-name()='Traslado']");
                foreach (XmlNode trasladoNodo in impuestosTrasladosNodos)
                {
                    valorRegreso = trasladoNodo.Attributes["impuesto"].Value.Equals("IEPS") ? trasladoNodo.Attributes["tasa"].Value : (valorRegreso ?? 0);
                }
            }

            else if (strCampo.Equals("Impuesto.TotalImpuestosRetenidos"))
            {
                // Reads the document-level total attribute as text. If the attribute is absent the
                // result is the string "0", not the int 0.
                var nodoImpuestos = _xdComprobante.DocumentElement.SelectSingleNode("*[local-name()='Impuestos']");
                var atributoTotalImpuestosRetenidos = nodoImpuestos.Attributes["totalImpuestosRetenidos"];
                valorRegreso = atributoTotalImpuestosRetenidos != null
                    ? atributoTotalImpuestosRetenidos.Value
                    : "0";
            }
            else if (strCampo.Equals("Impuesto.TotalImpuestosTrasladados"))
            {
                var nodoImpuestos = _xdComprobante.DocumentElement.SelectSingleNode("*[local-name()='Impuestos']");
                var atributoTotalImpuestosTrasladados = nodoImpuestos.Attributes["totalImpuestosTrasladados"];
                valorRegreso = atributoTotalImpuestosTrasladados != null
                    ? atributoTotalImpuestosTrasladados.Value
                    : "0";
            }
            else if (iRenglon > 0)
            {
                // iRenglon is 1-based, so row 1 reads Conceptos' first Concepto (index 0). The
                // dotted path is resolved beneath that concept, so a single-segment name reads the
                // concept's own attribute.
                var atributoNodo = GetPropValue(strCampo, _xdComprobante.DocumentElement.SelectNodes("*[local-name()='Conceptos']/*[local-name()='Concepto']")[(iRenglon - 1)]).Attributes[attribute];
                // A missing attribute gives an empty string rather than null.
                valorRegreso = atributoNodo != null
                    ? atributoNodo.Value
                    : "";
            }
            else
            {
                // A row of 0 or less resolves the path from the root element, for header-level
                // fields such as the emitter's data.
                var atributoNodo = GetPropValue(strCampo, _xdComprobante.DocumentElement).Attributes[attribute];
                valorRegreso = atributoNodo != null ? atributoNodo.Value : "";
            }

            // The caller gets attribute text, the int 0, or null, depending on which branch ran
            // and what nodes were present.
            return valorRegreso;
        }
        #endregion
    }
}
