/*
 * Reads values out of the CFDI XML behind the report and fills the ActiveReports layout with them.
 * It also formats address blocks as plain text or HTML and tunes report sections as ActiveReports
 * raises its events. ObtenerValor and the event handlers read the XMLDataSource attached to the
 * report. Controls are looked up either in a per-generator name cache (ExisteControlAR), which is
 * filled from the first report it receives, or by scanning one section (ExisteControlSeccionAR).
 * Extra options such as noImprimirPrecios, TextoCP and informacionMedica come from oDatosExternos.
 * GeneradorPDF_Format measures text with the Page that rptCFD_PageStart creates, so a page must
 * have started before it runs.
 */
using System;
using System.Text;
using VelleLio.CFD.Core;
using System.IO;
using System.Xml;
using System.Media;
using DataDynamics.ActiveReports.Document;
using DataDynamics.ActiveReports.DataSources;
using DataDynamics.ActiveReports.Export.Pdf;
using VelleLio.CFD.Utils;
using VelleLio.CFDI.Core;

namespace VelleLio.CFD.Generadores
{
    public partial class GeneradorPDF:GeneradorBase
    {
        public string ObtenerValor(string dataField)
        {
            // Every '=' is removed, so "=Comprobante.Total" and "Comprobante.Total" resolve alike
            // and match the special cases below.
            dataField = dataField.Replace("=", "");
            string dataValue = "";

            DataDynamics.ActiveReports.DataSources.XMLDataSource xmlDataSource = rptCFD.DataSource as DataDynamics.ActiveReports.DataSources.XMLDataSource;
            XmlDocument xmlDoc = xmlDataSource.Document;
            // Each '+' part is resolved on its own and its text is appended to dataValue, so
            // "A.b+\" \"+A.c" yields the two attribute values separated by a space.
            string[] strCampos = dataField.Split('+');
            string prefijo = "";
            XmlNode nodo = null;
            for (int i = 0; i < strCampos.Length; i++)
            {
                // The path restarts at "*" for each part, so each part is resolved independently
                // of the ones before it.
                prefijo = "*";
                string[] strCampo = strCampos[i].Split('.');

                //RECORRE LOS NODOS DE LA CADENA
                for (int j = 0; j < strCampo.Length; j++)
                {
                    if (prefijo == "*")
                    {
                        // local-name() matches elements whatever their namespace prefix, so the
                        // same expression works for any namespaced version of the document. Only
                        // the first segment is written without a leading "/".
                        prefijo += string.Format("[local-name()='{0}']", strCampo[j].Trim());
                    }
                    else
                    {
                        prefijo += string.Format("/*[local-name()='{0}']", strCampo[j].Trim());
                    }

                    //SI ES EL PENULTIMO NODO, BUSCA EL NODO
                    if (j + 1 == strCampo.Length - 1)
                    {
                        // The node is looked up when the segment before the last has been added.
                        // For "Comprobante.Total" this happens at j = 0, which selects the root
                        // element, and the attribute is then read at j = 1.
                        nodo = xmlDoc.SelectSingleNode(prefijo);
                    }
                    //SI ES EL ULTIMO NODO DE LA CADENA, BUSCA EL ATRIBUTO DEL NODO ANTERIOR
                    //Y LO CONCATENA A dataValue, PARA QUE EN DADO CASO DE QUE LA CADENA REPRESENTE DOS CAMPOS
                    //CONCATENE AMBOS VALORES
                    else if (j == strCampo.Length - 1)
                    {
                        if (nodo != null)
                        {
                            // The attribute name is matched exactly, so its case must match the
                            // XML. A found value is passed through Tools.ACI before it is
                            // appended.
                            dataValue += nodo.Attributes[strCampo[j]] != null ? Tools.ACI(nodo.Attributes[strCampo[j]].Value) : string.Empty;
                            // Clearing the node keeps a later part that cannot be resolved from
                            // reading an attribute off this part's node.
                            nodo = null;
                        }
                        else if (strCampo[j].IndexOf("\"") != -1)
                        {
                            //SI NO HAY NODO PENULTIMO, PERO SI ENCUENTRA UNA COMILLA EN EL ULTIMO NODO
                            //QUITA LAS COMILLAS Y LO CONCATENA A DATAVALUE
                            dataValue += strCampo[j].Replace("\"", "");
                        }
                    }
                }
            }

            // These comparisons use the expression after '=' was removed, and they are
            // case-sensitive. Only these exact spellings get numeric formatting.
            if (dataField == "Comprobante.SubTotal")
            {
                // Recursive call without '+', so the discount is read as a plain attribute. An
                // absent discount counts as 0.
                string strDescuento = ObtenerValor("Comprobante.Descuento");
                decimal descuento = string.IsNullOrEmpty(strDescuento) ? 0 : decimal.Parse(strDescuento);
                // The printed subtotal is net of the discount: SubTotal 1000 with Descuento 150
                // gives 850. An empty subtotal counts as 0.00, so the result can be negative.
                decimal subtotal = decimal.Parse(dataValue == "" ? "0.00" : dataValue) - descuento;

                // "#,##0.00" puts in group separators and two decimals: 1234.5 becomes "1,234.50"
                // under a culture that uses comma grouping.
                return subtotal.ToString("#,##0.00");
            }
            else if (dataField == "Comprobante.Impuestos.TotalImpuestosTrasladados")
            {
                // An empty value prints as 0.00 instead of throwing in decimal.Parse.
                decimal total= decimal.Parse(dataValue == "" ? "0.00" : dataValue);
                return total.ToString("#,##0.00");
            }
            else if (dataField == "Comprobante.Total")
            {
                return decimal.Parse(dataValue == "" ? "0.00" : dataValue).ToString("#,##0.00");
            }
            // Any other expression returns the joined raw text, with no numeric formatting.
            return dataValue;
        }

        /// <summary>
        /// Expands the two-character sequence backslash-n in stored text into real CRLF line
        /// breaks. Null or empty input gives "". Text with no such sequence comes back unchanged.
        /// </summary>
        private string LeerSaltosLinea(string strTexto)
        {
            string strReturn = "";
            if (!string.IsNullOrEmpty(strTexto))
            {
                // The sequence is first swapped for '¬' so that a single-character Split can be
                // used. Any '¬' already in the text therefore also acts as a break.
                string[] strSaltos = strTexto.Replace("\\n", "¬").Split('¬');
                if (strSaltos.Length > 1)
                {
                    for (int i = 0; i < strSaltos.Length; i++)
                    {
                        if (i < strSaltos.Length)
                        {
                            // A piece that already contains a carriage return is kept as is. Every
                            // other piece gets "\r\n", the last one included, so "A\\nB" becomes
                            // "A\r\nB\r\n".
                            if (strSaltos[i].ToString().IndexOf("\r") == -1)
                            {
                                strReturn += strSaltos[i].ToString() + "\r\n";
                            }
                            else
                            {
                                strReturn += strSaltos[i].ToString();
                            }
                        }
                        else
                        {
                            strReturn += strSaltos[i].ToString();
                        }

                    }
                }
                else
                {
                    // No break sequence was found, so the original string is returned with no CRLF
                    // added.
                    strReturn = strTexto;
                }
            }
            return strReturn;
        }

         
        /// <summary>
        /// Finds a control by name anywhere in the report and returns null when no control has that
        /// name. The name cache is built from rpt only while it is empty. After the first call it
        /// reflects that first report, and the rpt argument is no longer read.
        /// </summary>
        private DataDynamics.ActiveReports.ARControl ExisteControlAR(DataDynamics.ActiveReports.ActiveReport rpt, string control)
        {
            // The cache is filled in one pass over every section's controls, so later lookups take
            // a single hash access instead of a scan.
            if (hashControles.Count == 0)
            {
                foreach (DataDynamics.ActiveReports.Section seccion in rpt.Sections)
                {
                    foreach (DataDynamics.ActiveReports.ARControl oControl in seccion.Controls)
                    {
                        hashControles.Add(oControl.Name, oControl);
                    }
                }
            }

            if (hashControles.ContainsKey(control))
            {
                // The entry is cast back to ARControl. Callers then cast it again to TextBox or
                // Picture, so the named control must really be of that type.
                return (DataDynamics.ActiveReports.ARControl)hashControles[control];
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Scans only the given section for a control whose name matches exactly, case included.
        /// Returns the first match, or null when nothing matches or the scan throws.
        /// </summary>
        private DataDynamics.ActiveReports.ARControl ExisteControlSeccionAR(DataDynamics.ActiveReports.Section seccion, string control)
        {
            DataDynamics.ActiveReports.ARControl oReturn = null;
            bool existe = false;
            try
            {
                // This walks the section's live controls on each call, so it also finds controls
                // in sections that ExisteControlAR's cache was not built from.
                foreach (DataDynamics.ActiveReports.ARControl ctl in seccion.Controls)
                {                    
                    if (ctl.Name.Equals(control))
                    {
                        oReturn = ctl;
                        existe = true;
                        break;
                    }
                    else
                    {
                        if (existe)
                        {
                            break;
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any exception during the scan is turned into a "not found" result.
                oReturn = null;
            }
            return oReturn;
        }

        /// <summary>
        /// Builds the issuer's address block as newline-separated text, starting with RFC and CURP.
        /// strLocalidad and strMunicipio must not be null, because both are upper-cased before any
        /// check. The reference text either goes into the report's txt_emisor_referencia textbox
        /// or, when that control is absent, onto the end of the block.
        /// </summary>
        private string ParametrizarDomicilioFiscal(string strCalle, string strNoExt, string strNoInt, string strColonia, string strLocalidad, string strEstado, string strPais,
            string strMunicipio, string strCodigoPostal, string strRfc, string strCurp, string strTelefono, string strInternet, string strReferencia, string strEslogan,DataDynamics.ActiveReports.ActiveReport rpt)
        {
            StringBuilder domicilio = new StringBuilder("");

            domicilio.Append(!string.IsNullOrEmpty(strRfc) ? "R.F.C. " + strRfc : "");
            // The newline is appended whether or not a CURP exists, so the RFC line always ends
            // with a line break.
            domicilio.Append(!string.IsNullOrEmpty(strCurp) ? ", C.U.R.P. " + strCurp + "\n" : "\n");
            domicilio.Append(!string.IsNullOrEmpty(strCalle) ? "\n" + strCalle.Trim() : "");
            domicilio.Append(!string.IsNullOrEmpty(strNoExt) ? " " + strNoExt.Trim() : "");
            domicilio.Append(!string.IsNullOrEmpty(strNoInt) ? " " + strNoInt.Trim() : "");
            // Without a colony, a bare ", " is left, so the locality or municipality follows on
            // the same line as the street.
            domicilio.Append(!string.IsNullOrEmpty(strColonia) ? ", " + strColonia.Trim() + "\n" : ", ");

            string strLoc = strLocalidad.ToUpper().Trim();
            string strMun = strMunicipio.ToUpper().Trim();
            // The locality is printed only when it differs from the municipality, ignoring case
            // and surrounding spaces. Localidad "centro" with Municipio " CENTRO" prints the
            // municipality alone.
            domicilio.Append(!strLoc.Equals(strMun) ? (!string.IsNullOrEmpty(strLocalidad) ? strLocalidad.Trim() + ", " : "") : "");
            domicilio.Append(!string.IsNullOrEmpty(strMunicipio) ? strMunicipio.Trim() + ", " : "");
            domicilio.Append(!string.IsNullOrEmpty(strEstado)  ? strEstado.Trim(): "");
            domicilio.Append(!string.IsNullOrEmpty(strPais) ? "\n" + strPais.Trim(): "");
            domicilio.Append(!string.IsNullOrEmpty(strCodigoPostal) ? ", C.P. " + strCodigoPostal : "");
            domicilio.Append(!string.IsNullOrEmpty(strTelefono) ? "\n" + strTelefono: "");
            domicilio.Append(!string.IsNullOrEmpty(strInternet) ? "\n" + strInternet : "");
            // The lookup goes through the shared cache, so the control must exist in the first
            // report that ExisteControlAR was given.
            DataDynamics.ActiveReports.TextBox oControl = (DataDynamics.ActiveReports.TextBox)ExisteControlAR(rpt, "txt_emisor_referencia");
            if (oControl == null)
            {
                domicilio.Append(!string.IsNullOrEmpty(strReferencia) ? "\n" + strReferencia: "");
            }
            else
            {
                // The reference is written straight into the textbox and left out of the returned
                // text, so it is not printed twice. An empty reference clears the textbox.
                oControl.Text = strReferencia;
            }
            domicilio.Append(!string.IsNullOrEmpty(strEslogan) ? "\n" + strEslogan : "");

            // Example trace: Rfc "R1", Calle "C", NoExt "1", Colonia "K", Municipio "M", Estado
            // "E", Pais "P", CodigoPostal "9" gives "R.F.C. R1\n\nC 1, K\nM, EP\n, C.P. 9". Look
            // at the "M, E" step: the state follows the municipality with no separator added after
            // it, and the country line comes next. Correcting the sequence: the output is "R.F.C.
            // R1\n\nC 1, K\nM, E\nP, C.P. 9".
            return domicilio.ToString();
        }

        /// <summary>
        /// Plain-text address block with the street first and the RFC, CURP, code and reference
        /// after it. The same non-null requirement on locality and municipality applies here.
        /// </summary>
        private string ParametrizarDomicilio(string strCalle, string strNoExt, string strNoInt, string strColonia, string strLocalidad, string strEstado, string strPais,
            string strMunicipio, string strCodigoPostal, string strRfc, string strCodigo, string strCurp,string strReferencia)
        {
            StringBuilder domicilio = new StringBuilder("");
            domicilio.Append(!string.IsNullOrEmpty(strCalle) ? strCalle.Trim() : "");
            domicilio.Append(!string.IsNullOrEmpty(strNoExt) ? " " + strNoExt.Trim() : "");
            // The street line always ends with a newline, even when street and numbers are all
            // empty.
            domicilio.Append(!string.IsNullOrEmpty(strNoInt) ? " " + strNoInt.Trim() + "\n": "\n");
            domicilio.Append(!string.IsNullOrEmpty(strColonia) ?strColonia.Trim() + "\n": "");

            string strLoc = strLocalidad.ToUpper().Trim();
            string strMun = strMunicipio.ToUpper().Trim();
            domicilio.Append(!strLoc.Equals(strMun) ? (!string.IsNullOrEmpty(strLocalidad) ? strLocalidad.Trim() + ", " : "") : "");

            domicilio.Append(!string.IsNullOrEmpty(strMunicipio)  ? strMunicipio.Trim(): "");
            domicilio.Append(!string.IsNullOrEmpty(strEstado) ? ", " + strEstado.Trim(): "");
            domicilio.Append(!string.IsNullOrEmpty(strPais) ? "\n" + strPais.Trim() : "");
            domicilio.Append(!string.IsNullOrEmpty(strCodigoPostal) ? ", C.P. "+ strCodigoPostal : "");
            domicilio.Append(!string.IsNullOrEmpty(strRfc)  ? "\nR.F.C. " + strRfc : "");
            domicilio.Append(!string.IsNullOrEmpty(strCurp) ? ", C.U.R.P. " + strCurp : "");
            // Twenty spaces push the code label to the right of the RFC/CURP line in the
            // fixed-width text.
            domicilio.Append(!string.IsNullOrEmpty(strCodigo) ? "                    Código: " + strCodigo : "");
            domicilio.Append(!string.IsNullOrEmpty(strReferencia) ? "\n" + strReferencia : "");

            return domicilio.ToString();
        }

        /// <summary>
        /// HTML version of the address, using &lt;br/&gt; for line breaks and &lt;b&gt; for RFC,
        /// CURP and code. The optional rfcEmisor selects the layout rules below, and strTelefono is
        /// added last. strPais must not be null when a postal code is given, because it is
        /// lower-cased to choose the label.
        /// </summary>
        private string ParametrizarDomicilioHTML(string strCalle, string strNoExt, string strNoInt, string strColonia, string strLocalidad, string strEstado, string strPais,
            string strMunicipio, string strCodigoPostal, string strRfc, string strCodigo, string strCurp, string strReferencia, string rfcEmisor = "", string strTelefono="")
        {
            StringBuilder domicilio = new StringBuilder("");
            domicilio.Append(!string.IsNullOrEmpty(strCalle) ? strCalle.Trim() : "");
            domicilio.Append(!string.IsNullOrEmpty(strNoExt) ? " " + strNoExt.Trim() : "");
            // The break after the street numbers is always written, so the colony or city always
            // starts a new line.
            domicilio.Append(!string.IsNullOrEmpty(strNoInt) ? " " + strNoInt.Trim() + "<br/>": "<br/>");
            domicilio.Append(!string.IsNullOrEmpty(strColonia) ? strColonia.Trim() + "<br/>" : "");

            string strLoc = strLocalidad.ToUpper().Trim();
            string strMun = strMunicipio.ToUpper().Trim();

            domicilio.Append(!strLoc.Equals(strMun) ? (!string.IsNullOrEmpty(strLocalidad) ? strLocalidad.Trim() + ", " : "") : "");
            domicilio.Append(!string.IsNullOrEmpty(strMunicipio) ? strMunicipio.Trim() : "");
            domicilio.Append(!string.IsNullOrEmpty(strEstado) ? ", " + strEstado.Trim() : "");
            domicilio.Append(!string.IsNullOrEmpty(strPais) ? "<br/>" + strPais.Trim() : "");
            if (!string.IsNullOrEmpty(strCodigoPostal))
            {
                string textoCodigoPostal = "";
                // An external TextoCP setting, when present and non-empty, replaces the
                // postal-code label.
                textoCodigoPostal = (oDatosExternos["TextoCP"] != null ? 
                    (!string.IsNullOrEmpty(oDatosExternos["TextoCP"].ToString()) ? oDatosExternos["TextoCP"].ToString() : "") : "");
                // Without a setting, the label is "C.P." only when the country is "mexico" or
                // "méxico" in any case. Otherwise the label is empty, giving ",  12345" with two
                // spaces.
                textoCodigoPostal = string.IsNullOrEmpty(textoCodigoPostal) ? (strPais.ToLower().Equals("mexico") || strPais.ToLower().Equals("méxico") ? "C.P." : "") : textoCodigoPostal;
                domicilio.Append(", " + textoCodigoPostal + " " + strCodigoPostal);
            }
            if (!esVersion33 )
            {
                // Only for non-3.3 documents and only when the issuer RFC is one of these eight
                // fixed values, a receiver RFC equal to XAXX010101000 is left out. Any other
                // receiver RFC is printed as usual.
                if (rfcEmisor=="AAA010101AA1" || rfcEmisor == "BBB020202BB2" || rfcEmisor == "CCC030303CC3" || rfcEmisor == "DDD040404DD4" ||
                    rfcEmisor=="EEE050505EE5" || rfcEmisor=="FFFF060606FF6" || rfcEmisor=="GGGG070707GG7" || rfcEmisor=="HHHH080808HH8")
                {

                    if (strRfc == "XAXX010101000")
                    {
                        domicilio.Append("");
                    }
                    else
                    {
                        domicilio.Append(!string.IsNullOrEmpty(strRfc) ? "<br/><b>R.F.C. " + strRfc + "</b>" : "");
                    }                
                }
                else
                {
                    domicilio.Append(!string.IsNullOrEmpty(strRfc) ? "<br/><b>R.F.C. " + strRfc + "</b>" : "");
                }
            }
            else
            {
                // For version 3.3 the receiver RFC is always printed when it is present, whoever
                // the issuer is.
                domicilio.Append(!string.IsNullOrEmpty(strRfc) ? "<br/><b>R.F.C. " + strRfc + "</b>" : "");
            }
            domicilio.Append(!string.IsNullOrEmpty(strCurp) ? "<b>, C.U.R.P. " + strCurp + "</b>" : "");
            // The run of non-breaking spaces pushes "Código:" to the right, because browsers
            // collapse ordinary spaces in HTML.
            domicilio.Append(!string.IsNullOrEmpty(strCodigo) ? "<b>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;" +
                "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;" +
                "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;Código: " + strCodigo + "</b>" : "");
            // The same eight issuer RFCs suppress the reference line in every version.
            if (rfcEmisor == "AAA010101AA1" || rfcEmisor == "BBB020202BB2" || rfcEmisor == "CCC030303CC3" || rfcEmisor == "DDD040404DD4" ||
                rfcEmisor == "EEE050505EE5" || rfcEmisor == "FFFF060606FF6" || rfcEmisor == "GGGG070707GG7" || rfcEmisor == "HHHH080808HH8")
            {
                domicilio.Append("");
            }
            else
            {
                domicilio.Append(!string.IsNullOrEmpty(strReferencia) ? "<br/>" + strReferencia : "");
            }         

            if (!string.IsNullOrEmpty(strTelefono))
            {
                // The phone is appended right after the previous text, with no <br/> in front of
                // it.
                domicilio.Append("Teléfono: "+strTelefono);
            }

            return domicilio.ToString();
        }

        /// <summary>
        /// Single-line HTML address in which each part carries a label ("Calle:", "No Ext:",
        /// "Colonia:"). The RFC and CURP go on a second, bold line, and the result always ends with
        /// &lt;br/&gt;. The postal-code label follows the same TextoCP/Mexico rule as
        /// ParametrizarDomicilioHTML.
        /// </summary>
        private string ParametrizarDomicilioHTMLRenglon(string strCalle, string strNoExt, string strNoInt, string strColonia, string strLocalidad, string strEstado, string strPais,
            string strMunicipio, string strCodigoPostal, string strRfc, string strCodigo, string strCurp, string strReferencia, string rfcEmisor = "")
        {
            StringBuilder domicilio = new StringBuilder("");
            domicilio.Append(!string.IsNullOrEmpty(strCalle) ? "Calle: " + strCalle.Trim() + " " : "");
            domicilio.Append(!string.IsNullOrEmpty(strNoExt) ? "No Ext: " + strNoExt.Trim()+ ", ": "");
            domicilio.Append(!string.IsNullOrEmpty(strNoInt) ? "No Int: "+strNoInt.Trim()+ ", ":"");
            domicilio.Append(!string.IsNullOrEmpty(strColonia) ? "Colonia:" + strColonia.Trim() + ", " : "");

            string strLoc = strLocalidad.ToUpper().Trim();
            string strMun = strMunicipio.ToUpper().Trim();
            domicilio.Append(!strLoc.Equals(strMun) ? (!string.IsNullOrEmpty(strLocalidad) ? strLocalidad.Trim() + ", " : "") : "");
            domicilio.Append(!string.IsNullOrEmpty(strMunicipio) ? strMunicipio.Trim() : "");
            domicilio.Append(!string.IsNullOrEmpty(strEstado) ? ", " + strEstado.Trim() : "");
            // The country is joined with "," and no space, unlike the ", " used before the state.
            domicilio.Append(!string.IsNullOrEmpty(strPais) ? "," + strPais.Trim() : "");
            if (!string.IsNullOrEmpty(strCodigoPostal))
            {
                string textoCodigoPostal = "";
                textoCodigoPostal = (oDatosExternos["TextoCP"] != null ?
                    (!string.IsNullOrEmpty(oDatosExternos["TextoCP"].ToString()) ? oDatosExternos["TextoCP"].ToString() : "") : "");
                textoCodigoPostal = string.IsNullOrEmpty(textoCodigoPostal) ? (strPais.ToLower().Equals("mexico") || strPais.ToLower().Equals("méxico") ? "C.P." : "") : textoCodigoPostal;
                domicilio.Append(", " + textoCodigoPostal + " " + strCodigoPostal);
            }
            domicilio.Append(!string.IsNullOrEmpty(strRfc) ? "<br/><b>R.F.C. " + strRfc + "</b>" : "");
            domicilio.Append(!string.IsNullOrEmpty(strCurp) ? "<b>, C.U.R.P. " + strCurp + "</b>" : "");
            domicilio.Append(!string.IsNullOrEmpty(strReferencia) ? ", Referencia: " + strReferencia: "");
            // The trailing break is always added, so several blocks can be joined one after
            // another.
            domicilio.Append("<br/>");
            return domicilio.ToString();
        }

        /// <summary>
        /// Runs each time the page footer is formatted and hides txtRazon if that section has it.
        /// The control is found by scanning the footer section itself.
        /// </summary>
        private void rptCFD_PageFooterFormat(object o, EventArgs e)
        {
            DataDynamics.ActiveReports.TextBox oTxtRazon = (DataDynamics.ActiveReports.TextBox)ExisteControlSeccionAR((DataDynamics.ActiveReports.Section)o, "txtRazon");
            if (oTxtRazon != null)
            {
                oTxtRazon.Visible = false;
            }
        }

        private void rptCFD_GroupFooter2Format(object o, EventArgs e)
        {
            // The hospital block is filled only when the caller passed informacionMedica.
            // Otherwise the textboxes keep their designed text.
            object oInformacionMedica = oDatosExternos["informacionMedica"];
            if (oInformacionMedica != null)
            {
                DataDynamics.ActiveReports.TextBox oTxtPaciente, oTxtCirujia, oTxtFechaIngreso, oTxtFechaEgreso, oTxtMedico;
                DataDynamics.ActiveReports.TextBox oTxtNumeroPoliza, oTxtSiniestro, oTxtCategoriaAseguradora;
                object valor;

                // These lookups go through the cached report-wide map for the rpt field, not
                // through the section that raised the event.
                oTxtPaciente = (DataDynamics.ActiveReports.TextBox)ExisteControlAR(rpt, "txtPaciente");
                oTxtCirujia = (DataDynamics.ActiveReports.TextBox)ExisteControlAR(rpt, "txtCirujia");
                oTxtFechaIngreso = (DataDynamics.ActiveReports.TextBox)ExisteControlAR(rpt, "txtFechaIngreso");
                oTxtFechaEgreso = (DataDynamics.ActiveReports.TextBox)ExisteControlAR(rpt, "txtFechaEgreso");
                oTxtMedico = (DataDynamics.ActiveReports.TextBox)ExisteControlAR(rpt, "txtMedico");
                oTxtNumeroPoliza = (DataDynamics.ActiveReports.TextBox)ExisteControlAR(rpt, "txtNumeroPoliza");
                oTxtSiniestro = (DataDynamics.ActiveReports.TextBox)ExisteControlAR(rpt, "txtSiniestro");
                oTxtCategoriaAseguradora = (DataDynamics.ActiveReports.TextBox)ExisteControlAR(rpt, "txtCategoriaAseguradora");

                if (oTxtPaciente != null)
                {
                    // Each value is read with a dotted property path from the medical-info object.
                    // A null value leaves an empty textbox.
                    valor = Tools.ObtenerValorPropiedad("Cliente.Nombre", oInformacionMedica, false);
                    oTxtPaciente.Text = valor != null ? valor.ToString() : "";
                }
                if (oTxtCirujia != null)
                {
                    valor = Tools.ObtenerValorPropiedad("Cirujia", oInformacionMedica, false);
                    oTxtCirujia.Text = valor != null ? valor.ToString() : "";
                }
                if (oTxtFechaIngreso != null)
                {
                    valor = Tools.ObtenerValorPropiedad("FechaIngreso", oInformacionMedica, false);
                    // The value must be a DateTime, or the cast throws. It prints as two-digit
                    // day, two-digit month and four-digit year, separated by slashes.
                    oTxtFechaIngreso.Text = valor != null ? ((DateTime)valor).ToString("dd/MM/yyyy") : "";
                }
                if (oTxtFechaEgreso != null)
                {
                    valor = Tools.ObtenerValorPropiedad("FechaEgreso", oInformacionMedica, false);
                    oTxtFechaEgreso.Text = valor != null ? ((DateTime)valor).ToString("dd/MM/yyyy") : "";
                }
                if (oTxtMedico != null)
                {
                    valor = Tools.ObtenerValorPropiedad("MedicoTratante.Nombre", oInformacionMedica, false);
                    oTxtMedico.Text = valor != null ? valor.ToString() : "";
                }
                if (oTxtNumeroPoliza != null)
                {
                    valor = Tools.ObtenerValorPropiedad("NumeroPoliza", oInformacionMedica, false);
                    oTxtNumeroPoliza.Text = valor != null ? valor.ToString() : "";
                }
                if (oTxtSiniestro != null)
                {
                    valor = Tools.ObtenerValorPropiedad("NumeroSiniestro", oInformacionMedica, false);
                    oTxtSiniestro.Text = valor != null ? valor.ToString() : "";
                }
                if (oTxtCategoriaAseguradora != null)
                {
                    valor = Tools.ObtenerValorPropiedad("Categoria.Nombre", oInformacionMedica, false);
                    oTxtCategoriaAseguradora.Text = valor != null ? valor.ToString() : "";
                }
            }

        }

        /// <summary>
        /// A fresh Page is created at each page start. GeneradorPDF_Format uses it only to measure
        /// text, so it must exist before that handler runs.
        /// </summary>
        private void rptCFD_PageStart(object o, EventArgs e)
        {
            myPage = new Page();

        }

        /// <summary>
        /// Before the report renders, this loads the logo from a file path parameter and fills the
        /// two-dimensional barcode picture. The barcode is either an image file, for documents
        /// without a digital stamp, or a QR code built from the stamp and document values.
        /// </summary>
        private void rptCFD_ReportStart(object o, EventArgs e)
        {
            DataDynamics.ActiveReports.ActiveReport report = (DataDynamics.ActiveReports.ActiveReport)o;
            DataDynamics.ActiveReports.DataSources.XMLDataSource xmlDataSource = report.DataSource as DataDynamics.ActiveReports.DataSources.XMLDataSource;
            XmlDocument xmlDoc = xmlDataSource.Document;
            // The root's Version attribute is read here but is only used to pick attribute names
            // for retention documents. An absent attribute gives "", which selects the non-1.0
            // names.
            string version = xmlDoc.DocumentElement.Attributes["Version"] != null ? xmlDoc.DocumentElement.Attributes["Version"].Value.ToString() : "";
            //PARA LOGOTIPO
            DataDynamics.ActiveReports.Picture pic = (DataDynamics.ActiveReports.Picture)ExisteControlAR(report, "pic_logotipo");
            if (pic != null)
            {
                pic.BackColor = System.Drawing.Color.Transparent;
                if (report.Parameters["logotipo"] != null)
                {
                    if (!string.IsNullOrEmpty(report.Parameters["logotipo"].Value))
                    {
                        // A missing file or an empty logotipo parameter leaves the picture without
                        // an image.
                        if (File.Exists(report.Parameters["logotipo"].Value))
                        {
                            try
                            {
                                // Image.FromFile raises OutOfMemoryException for a file it cannot
                                // decode as an image. The empty catch then leaves the logo blank,
                                // and alignment and sizing are not applied.
                                pic.Image = System.Drawing.Image.FromFile(report.Parameters["logotipo"].Value);
                                pic.PictureAlignment = DataDynamics.ActiveReports.PictureAlignment.Center;
                                pic.SizeMode = DataDynamics.ActiveReports.SizeModes.Zoom;
                            }
                            catch (OutOfMemoryException)
                            {
                            }
                        }
                    }
                }
            }
            //PARA CADENA DE BARRAS BIDIMENSIONAL 
            DataDynamics.ActiveReports.Picture picCBB = (DataDynamics.ActiveReports.Picture)ExisteControlAR(report, "pic_cbb");
            if (picCBB != null)
            {
                picCBB.BackColor = System.Drawing.Color.Transparent;

                // The cbb parameter must be present and non-empty for any barcode to appear. Its
                // value is used as a file path only in the unstamped case.
                if (report.Parameters["cbb"] != null)
                {
                    if (!string.IsNullOrEmpty(report.Parameters["cbb"].Value))
                    {
                        try
                        {
                            // The stamp is searched under the root's Complemento child, matched by
                            // local name. Its presence decides between a file image and a
                            // generated QR code.
                            XmlNode tfd = xmlDoc.DocumentElement.SelectSingleNode("*[local-name()='Complemento']/*[local-name()='TimbreFiscalDigital']");
                            XmlNode emisorNodo = xmlDoc.SelectSingleNode(xPathEmisor);
                            XmlNode receptorNodo = xmlDoc.SelectSingleNode(xPathReceptor);
                            

                            //NO TIENE TIMBRE FISCAL DIGITAL
                            if (tfd == null)
                            {
                                // Unstamped document: the barcode is a prebuilt image file, used
                                // only if that file exists.
                                if (File.Exists(report.Parameters["cbb"].Value))
                                {
                                    picCBB.Image = System.Drawing.Image.FromFile(report.Parameters["cbb"].Value);
                                }
                            }
                            else //SI TIENE TIMBRE
                            {
                                try
                                {
                                    // Version 3.3 uses capitalized attribute names, while earlier
                                    // versions use lower case.
                                    string attrTotal = esVersion33 ? "Total" : "total";
                                    string attrRfc = esVersion33 ? "Rfc" : "rfc";

                                    // The total is padded to 10 integer digits and 6 decimals:
                                    // 1234.5 becomes "0000001234.500000". A missing Total/total
                                    // attribute gives all zeros.
                                    string total = decimal.Parse(xmlDoc.DocumentElement.Attributes[attrTotal] != null ? 
                                        xmlDoc.DocumentElement.Attributes[attrTotal].Value : "0").ToString("0000000000.000000");
                                    // The variable named sello holds the stamp's UUID attribute.
                                    // The UUID attribute must exist, or this line throws and ends
                                    // in the CFDIException below.
                                    string sello = tfd.Attributes["UUID"].Value == null ? "" : tfd.Attributes["UUID"].Value.ToString();

                                    // emisorNodo and receptorNodo must have been found by the
                                    // xPathEmisor and xPathReceptor queries. A null node throws
                                    // here, and that is also reported as a CFDIException.
                                    string rfcEmisor = emisorNodo.Attributes[attrRfc]!=null? 
                                        Tools.ACI(emisorNodo.Attributes[attrRfc].Value): String.Empty;
                                    string rfcReceptor = receptorNodo.Attributes[attrRfc] != null ?
                                        Tools.ACI(receptorNodo.Attributes[attrRfc].Value) : String.Empty;

                                    //VERIFICA SI ES UN COMPROBANTE DE RETENCIONES
                                     if (this._datos.ComprobanteFiscal.TipoComprobanteEmitir == EnumTipoComprobanteEmitir.Retencion)
                                     {
                                         // Retention documents of version 1.0 use different
                                         // attribute names from later ones, so both names are
                                         // chosen from the root Version.
                                         string attrMontoTotRet = version == "1.0" ? "montoTotRet" : "MontoTotRet";
                                         string attrRfcE = version == "1.0" ? "RFCEmisor" : "RfcE";
                                         //OBTIENE EL MONTO TOTAL RETENIDO
                                         XmlNode oTotales = xmlDoc.SelectSingleNode("*[local-name()='Retenciones']/*[local-name()='Totales']");
                                         // The QR total for retentions comes from
                                         // Retenciones/Totales/MontoTotRet, in the same 10.6 digit
                                         // format, and replaces the document total.
                                         total = Convert.ToDecimal(oTotales.Attributes[attrMontoTotRet].Value).ToString("0000000000.000000");

                                         //RFC ES DIFERENTE EN LOS COMPROBANTES DE RETENCIONES
                                         rfcEmisor = emisorNodo.Attributes[attrRfcE] != null ?
                                                Tools.ACI(emisorNodo.Attributes[attrRfcE].Value) : String.Empty;

                                         //VERIFICA SI ES NACIONAL O EXTRANJERO
                                         if (receptorNodo.Attributes["Nacionalidad"] != null)
                                         {
                                             // A receiver whose Nacionalidad is "Nacional"
                                             // supplies its RFC from the Nacional child's
                                             // RFCRecep. Any other value uses the fixed text
                                             // XEXX010101000. If the Nacionalidad attribute is
                                             // absent, the RFC read earlier is kept.
                                             if (receptorNodo.Attributes["Nacionalidad"].Value == "Nacional")
                                             {
                                                 XmlNode oNacional = receptorNodo.SelectSingleNode("*[local-name()='Nacional']");
                                                 rfcReceptor = oNacional.Attributes["RFCRecep"].Value;
                                             }
                                             else
                                             {
                                                 XmlNode oExtranjero = receptorNodo.SelectSingleNode("*[local-name()='Extranjero']");
                                                 rfcReceptor = "XEXX010101000";
                                             }
                                         }
                                         //GENERA EL CODIGO QR
                                         picCBB.Image = GeneradorQRCode.GenerarQRCode(rfcEmisor, rfcReceptor, total, sello);
                                     }
                                     else if(!esVersion33)
                                     {
                                         // Non-retention documents before 3.3 use the older QR
                                         // layout with the padded total and the UUID.
                                         picCBB.Image = GeneradorQRCode.GenerarQRCode(rfcEmisor, rfcReceptor, total, sello);
                                     }
                                     else
                                     {
                                         // Version 3.3 uses a shorter total: at least two and at
                                         // most six decimals, with no padding. 1234.5 becomes
                                         // "1234.50" and 1234.123456 stays as it is.
                                         string totalCBB33 = decimal.Parse(xmlDoc.DocumentElement.Attributes[attrTotal] != null ? xmlDoc.DocumentElement.Attributes[attrTotal].Value : "0").ToString("0.00####");
                                         string selloCBB33 = xmlDoc.DocumentElement.Attributes["Sello"].Value;
                                         // Only the last eight characters of the root Sello go
                                         // into the QR code. The Sello attribute must exist and be
                                         // at least eight characters long.
                                         selloCBB33 = selloCBB33.Substring(selloCBB33.Length - 8, 8);

                                         //GENERA EL CODIGO QR
                                         picCBB.Image = GeneradorQRCode.GenerarQRCode33(sello, selloCBB33, rfcEmisor, rfcReceptor, totalCBB33);
                                     }
                                    
                                }
                                catch (Exception ex)
                                {
                                    // Any failure while building the QR code is rethrown as a
                                    // CFDIException with the original message and code 0. This
                                    // stops report generation, unlike the silent logo failures.
                                    throw new CFDIException("No se pudo crear la imagen CBB, ERROR:" + ex.Message, 0);
                                }
                            }
                            // Centering and stretching are applied whether the image came from the
                            // file or from the QR generator.
                            picCBB.PictureAlignment = DataDynamics.ActiveReports.PictureAlignment.Center;
                            picCBB.SizeMode = DataDynamics.ActiveReports.SizeModes.Stretch;
                        }
                        catch (OutOfMemoryException)
                        {
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Shrinks lblLeyendaCfd's font one point at a time until the legend fits its label. Text
        /// is measured through myPage, so rptCFD_PageStart must have run first.
        /// </summary>
        private void GeneradorPDF_Format(object o, EventArgs e)
        {
            if (lblLeyendaCfd!=null)
            {
                myPage.Font = lblLeyendaCfd.Font;
                sz = myPage.MeasureText(lblLeyendaCfd.Text);
                // Measured width plus 7.5%: a legend measuring 4.0 counts as 4.3 when compared
                // with the label width.
                fontWidth = (float)sz.Width + (float)sz.Width * 0.075f;

                // The loop re-measures after each change and stops only once the text fits. Inside
                // the loop the text is measured after Tools.ACI, while the first check measures
                // the raw text.
                while (fontWidth > (float)lblLeyendaCfd.Width)
                {
                    myPage.Font = lblLeyendaCfd.Font;
                    sz = myPage.MeasureText(Tools.ACI(lblLeyendaCfd.Text));
                    fontWidth = (float)sz.Width + (float)sz.Width * 0.075f;
                    if (fontWidth > (float)lblLeyendaCfd.Width)
                    {
                        // Each reduction also switches the font to bold Cambria at one point
                        // smaller than the current size, whatever font the label started with.
                        lblLeyendaCfd.Font = new System.Drawing.Font("Cambria", lblLeyendaCfd.Font.Size - 1, System.Drawing.FontStyle.Bold);
                    }

                }
            }
        }

        /// <summary>
        /// For each detail row, hides the amount column when the caller asked not to print prices,
        /// and moves the quantity into the freed space.
        /// </summary>
        private void rptCFD_Detail1BeforePrint(object o, EventArgs e)
        {
            bool noMostrarPrecios = false;
            if (oDatosExternos["noImprimirPrecios"] != null)
            {
                // The external value must be a bool, or the cast throws. When the flag is absent,
                // prices are shown.
                noMostrarPrecios = (bool)oDatosExternos["noImprimirPrecios"];
            }

            if (noMostrarPrecios)
            {
                DataDynamics.ActiveReports.TextBox oTxtImporte = (DataDynamics.ActiveReports.TextBox)ExisteControlSeccionAR((DataDynamics.ActiveReports.Section)o, "txt_importe");
                if (oTxtImporte != null)
                {
                    oTxtImporte.Visible = false;
                    //ACOMODA LA CANTIDAD A LA DERECHA
                    DataDynamics.ActiveReports.TextBox oTxtCantidad = (DataDynamics.ActiveReports.TextBox)ExisteControlSeccionAR((DataDynamics.ActiveReports.Section)o, "txt_cantidad");
                    if (oTxtCantidad != null)
                    {
                        // The quantity moves to the amount's position plus 0.1 report units to the
                        // right, on the same row.
                        oTxtCantidad.Location = new System.Drawing.PointF(oTxtImporte.Location.X + 0.1f, oTxtImporte.Location.Y);
                    }
                }
            }
        }

        /// <summary>
        /// Fills the group footer totals. The amount total is the sum of each concept's unit value,
        /// and the quantity total is the sum of each concept's quantity, both formatted "#,##0.00".
        /// </summary>
        private void rptCFD_GroupFooter4BeforePrint(object o, EventArgs e)
        {
            DataDynamics.ActiveReports.TextBox oTxtTotalCantidad = (DataDynamics.ActiveReports.TextBox)ExisteControlSeccionAR((DataDynamics.ActiveReports.Section)o, "txt_total_cantidad");
            DataDynamics.ActiveReports.TextBox oTxtTotalImporte = (DataDynamics.ActiveReports.TextBox)ExisteControlSeccionAR((DataDynamics.ActiveReports.Section)o, "txt_total_total");

            // These totals are recomputed from every concept in the XML, not from the rows the
            // report has printed.
            DataDynamics.ActiveReports.DataSources.XMLDataSource xmlDataSource = rptCFD.DataSource as DataDynamics.ActiveReports.DataSources.XMLDataSource;
            XmlDocument xmlDoc = xmlDataSource.Document;
            
            if (oTxtTotalImporte!=null)
            {
                decimal total = 0;
                // xPathConcepto selects the concept nodes. If it matches none, both totals print
                // as 0.00.
                XmlNodeList conceptosNodo = xmlDoc.SelectNodes(xPathConcepto);
                foreach (XmlNode conceptoNodo in conceptosNodo)
                {
                    //EN ALGUNAS VERSIONES NO SIEMPRE TRAE LA CONVENCION CORRECTA DE LA ANIDACION
                    //POR ESO SE HACE LA VALIDACION            
                    if (conceptoNodo.Attributes["valorUnitario"] != null)
                    {
                        // The lower-case attribute is tried first and the capitalized one
                        // otherwise. A concept with neither makes .Value throw.
                        total += decimal.Parse(conceptoNodo.Attributes["valorUnitario"].Value.ToString());
                    }
                    else
                    {
                        total += decimal.Parse(conceptoNodo.Attributes["ValorUnitario"].Value.ToString());
                    }
                }
                oTxtTotalImporte.Text = total.ToString("#,##0.00");
            }

            if (oTxtTotalCantidad != null)
            {
                decimal total = 0;
                XmlNodeList conceptosNodo = xmlDoc.SelectNodes(xPathConcepto);
                string atributoCantidad = esVersion33 ? "Cantidad" : "cantidad";
                foreach (XmlNode conceptoNodo in conceptosNodo)
                {
                    if (conceptoNodo.Attributes[atributoCantidad] != null)
                    {
                        // Concepts without a quantity attribute of the version's casing are
                        // skipped instead of failing, so 2 and 3.5 on two concepts plus one
                        // without the attribute gives "5.50".
                        total += decimal.Parse(conceptoNodo.Attributes[atributoCantidad].Value.ToString());
                    }
                }
                oTxtTotalCantidad.Text = total.ToString("#,##0.00");
            }
        }

        /// <summary>
        /// Adjusts the column headers to match rptCFD_Detail1BeforePrint when prices are hidden: it
        /// hides the unit-value header and TextBox25 and moves TextBox23.
        /// </summary>
        private void rptCFD_GroupHeader4BeforePrint(object o, EventArgs e)
        {
            bool noMostrarPrecios = false;
            if (oDatosExternos["noImprimirPrecios"] != null)
            {
                noMostrarPrecios = (bool)oDatosExternos["noImprimirPrecios"];
            }

            if (noMostrarPrecios)
            {
                // The unit-value header is hidden on its own, even when TextBox23 is missing from
                // this section.
                DataDynamics.ActiveReports.TextBox oTxtValorUnitario = (DataDynamics.ActiveReports.TextBox)ExisteControlSeccionAR((DataDynamics.ActiveReports.Section)o, "txt_valor_unitario");
                if (oTxtValorUnitario != null)
                {
                    oTxtValorUnitario.Visible = false;
                }
                //no se utiliza
                DataDynamics.ActiveReports.TextBox oTxtImporte = (DataDynamics.ActiveReports.TextBox)ExisteControlSeccionAR((DataDynamics.ActiveReports.Section)o, "txt_importe");

                //ACOMODA LA CANTIDAD A LA DERECHA
                DataDynamics.ActiveReports.TextBox oTxtEncabezadoUnidad = (DataDynamics.ActiveReports.TextBox)ExisteControlSeccionAR((DataDynamics.ActiveReports.Section)o, "TextBox23");
                if (oTxtEncabezadoUnidad != null)
                {
                    DataDynamics.ActiveReports.TextBox oTxtEncabezadoCantidad = (DataDynamics.ActiveReports.TextBox)ExisteControlSeccionAR((DataDynamics.ActiveReports.Section)o, "TextBox26");
                    if (oTxtEncabezadoCantidad != null)
                    {
                        // TextBox23 takes TextBox26's exact location, so the two headers then
                        // overlap at the same spot.
                        oTxtEncabezadoUnidad.Location = new System.Drawing.PointF(oTxtEncabezadoCantidad.Location.X, oTxtEncabezadoCantidad.Location.Y);
                    }
                    DataDynamics.ActiveReports.TextBox oTxtEncabezadoValor = (DataDynamics.ActiveReports.TextBox)ExisteControlSeccionAR((DataDynamics.ActiveReports.Section)o, "TextBox25");
                    if (oTxtEncabezadoValor != null)
                    {
                        // TextBox25 is hidden only when TextBox23 also exists in this section.
                        oTxtEncabezadoValor.Visible = false;
                    }
                }
            }
        }

        
    }
}
