/*
 * Builds a PDF from an ActiveReports layout file and a data source, once per copy label, and
 * writes all copies into one output file. CargarReporte loads the layout, hooks two section
 * events, runs the report once for each comma-separated label, and collects every run's pages
 * before exporting them together. The label of the current run is kept in _razon, so the
 * page-footer handler can print it on each page. The group-header handler reads the client from
 * the first data item and fills a rich text box with address HTML built by
 * ParametrizarDomicilioHTML.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using DataDynamics.ActiveReports.Export.Pdf;
using DataDynamics.ActiveReports.Export.Rtf;
using DataDynamics.ActiveReports.Export.Xls;
using VelleLio.Base.Excepciones;
using System.IO;
using System.Xml;

namespace VelleLio.Base.Utils
{
    /// <summary>
    /// Clase que se encarga de dibujar los comprobantes fiscales
    /// </summary>
    public class ReporteadorOT
    {

        /// <summary>
        /// Report being run; the group-header handler reads its DataSource back through this field.
        /// </summary>
        private ActiveReport _ar;
        private List<ARControl> controles = new List<ARControl>();
        /// <summary>
        /// Copy label of the run in progress; set before each Run so the footer handler sees it.
        /// </summary>
        private string _razon = "";
        /// <summary>
        /// Collects the pages of every copy run so they can be exported as a single document.
        /// </summary>
        private PagesCollection _paginas = new PagesCollection();

        /// <summary>
        /// Metodo que carga y pinta un reporte de ActiveReport
        /// </summary>
        /// <param name="strRutaRpx"></param>
        /// <param name="dataSource"></param>
        /// <param name="strRutaNombreGrabarReporte"></param>
        /// <param name="copias"></param>
        public void CargarReporte(string strRutaRpx, object dataSource, string strRutaNombreGrabarReporte, string copias)
        {
            if (File.Exists(strRutaRpx))
            {
               var reader = XmlReader.Create(strRutaRpx);
                ActiveReport ar = new ActiveReport();
                _ar = ar;
                ar.LoadLayout(reader);

                ar.DataSource = dataSource;

                // Handlers are attached only when the layout has sections with these exact names.
                if (ar.Sections["GroupHeader2"] != null)
                {
                    ar.Sections["GroupHeader2"].BeforePrint += new EventHandler(ReporteadorOT_BeforePrint);
                }
                if (ar.Sections["PageFooter1"] != null)
                {
                    ar.Sections["PageFooter1"].BeforePrint += new EventHandler(ReporteadorOT_BeforePrint2);
                }

                var pdf = new PdfExport();

                var ms = new MemoryStream();
                // Each comma-separated entry produces one full run; for example "ORIGINAL,COPIA"
                // gives two sets of pages, with each set's footer showing its own label.
                foreach (var x in copias.Split(','))
                    {
                        _razon = x;
                        ar.DataSource = dataSource;
                        ar.Run(false);
                        _paginas.AddRange(ar.Document.Pages);
                    }
                // The document holds only the last run's pages, so they are replaced by the
                // collected pages of all runs before export.
                ar.Document.Pages.Clear();
                ar.Document.Pages.AddRange(_paginas);  //Se re setea El ActiveReport con las paginas
                pdf.Export(ar.Document, ms);
                ms.Flush();   
                ms.Position = 0;

                // FileMode.Create replaces any existing file at the target path.
                using (var fileStream = File.Open(strRutaNombreGrabarReporte, FileMode.Create, FileAccess.ReadWrite, FileShare.None))
                {
                    //Escribimos el MemoryStream en el FileStream
                    ms.WriteTo(fileStream);

                    //Cerramos y destruimos el MemoryStream con el PDF
                    ms.Close();
                    ms.Dispose();
                    fileStream.Close();
                    fileStream.Dispose();
                }
            }
            else
            {
                // Raised when the layout path does not exist; nothing is written in that case.
                throw new VelleLioException("No existe la plantilla.", 0, "");
            }
        }
    
       void ReporteadorOT_BeforePrint2(object sender, EventArgs e)
        {
             // The cast holds because this handler is attached only to PageFooter1.
             PageFooter seccion = (PageFooter)sender;
            // A footer without a control named txt_razon is left unchanged.
            var label = (Label)ExisteControl(seccion, "txt_razon");
            if (label != null)
            {
                label.Text = _razon;
            }
        }

        void ReporteadorOT_BeforePrint(object sender, EventArgs e)
        {
            GroupHeader seccion = (GroupHeader)sender;
            // The cast gives null if no control has this name; a control with the name but of
            // another type would make the cast fail.
            var rtb_receptor = (RichTextBox)ExisteControl(seccion, "rtb_receptor");

            // The data source must be indexable with a first element whose Cliente has Direccion,
            // Rfc and Clave; only the first item's client is used for every header.
            var row = ((dynamic)_ar.DataSource)[0].Cliente;
          

            // Null address parts become empty strings; Clave has no null check and must be set.
            string html = ParametrizarDomicilioHTML(row.Direccion.Calle == null ? "" : row.Direccion.Calle.ToString(),
                                                            row.Direccion.NumeroExterior == null ? "" : row.Direccion.NumeroExterior.ToString(),
                                                            row.Direccion.NumeroInterior == null ? "" : row.Direccion.NumeroInterior.ToString(),
                                                            row.Direccion.Colonia == null ? "" : row.Direccion.Colonia.ToString(),
                                                            row.Direccion.Ciudad == null ? "" : row.Direccion.Ciudad.ToString(),
                                                            row.Direccion.EstadoNombre == null ? "" : row.Direccion.EstadoNombre.ToString(),
                                                            row.Direccion.PaisNombre == null ? "" : row.Direccion.PaisNombre.ToString(),
                                                            row.Direccion.Municipio == null ? "" : row.Direccion.Municipio.ToString(),
                                                            row.Direccion.CodigoPostal == null ? "" : row.Direccion.CodigoPostal.ToString(),
                                                            row.Rfc == null ? "" : row.Rfc.ToString(), row.Clave.ToString(), "", "", "");
             
            if (rtb_receptor != null)
            {
                // Wraps the address markup in a div and a black Arial font block.
                rtb_receptor.Html = "<div face=arial size=1><font color=#000000 face=arial size=1>" + html + "</font></div>";

                // Selects all the text and sets it to Arial 7 pt, so the font does not depend on
                // how the HTML was interpreted.
                rtb_receptor.SelectionStart = 0;
                rtb_receptor.SelectionLength = rtb_receptor.Text.Length;
                rtb_receptor.SelectionFont = new Font("Arial", 7F, System.Drawing.FontStyle.Regular);
                
                }
        }

        private string ParametrizarDomicilioHTML(string strCalle, string strNoExt, string strNoInt, string strColonia , string strLocalidad, string strEstado ,string strPais, string strMunicipio, string strCodigoPostal, string strRfc, string strCodigo, string strCurp, string strReferencia, string rfcEmisor = "")
        {
                var sbDomicilio = new StringBuilder("");

                sbDomicilio.Append(!string.IsNullOrEmpty(strCalle) ? strCalle.Trim() : "");
                sbDomicilio.Append(!string.IsNullOrEmpty(strNoExt) ? " " + strNoExt.Trim() : "");
                // A line break always closes the street line, even when there is no interior
                // number.
                sbDomicilio.Append(!string.IsNullOrEmpty(strNoInt) ? " " + strNoInt.Trim() + "<br/>" : "<br/>");
                sbDomicilio.Append(!string.IsNullOrEmpty(strColonia) ? strColonia.Trim() + "<br/>" : "");

                var strLocalidadTMP = strLocalidad.ToUpper().Trim();
                var strMunicipioTMO = strMunicipio.ToUpper().Trim();
                // Comparison ignores case and surrounding spaces; with city "Zapopan" and
                // municipality "ZAPOPAN" only the municipality is written.
                sbDomicilio.Append(!strLocalidadTMP.Equals(strMunicipioTMO) ? !string.IsNullOrEmpty(strLocalidad) ? strLocalidad.Trim() + ", " : "" : "");
                sbDomicilio.Append(!string.IsNullOrEmpty(strMunicipio) ? strMunicipio.Trim() : "");
                sbDomicilio.Append(!string.IsNullOrEmpty(strEstado) ? ", " + strEstado.Trim() : "");
                sbDomicilio.Append(!string.IsNullOrEmpty(strPais) ? "<br/>" + strPais.Trim() : "");


                if (!string.IsNullOrEmpty(strCodigoPostal))
                {
                 
                    var codigopostal = "";
                    // codigopostal starts empty, so the prefix depends only on the country:
                    // "Mexico" or "méxico" in any case gives ", C.P. 12345", while any other
                    // country gives ",  12345".
                    codigopostal = string.IsNullOrEmpty(codigopostal) ? strPais.ToLower().Equals("mexico") || strPais.ToLower().Equals("méxico") ? "C.P." : "" : codigopostal;
                    sbDomicilio.Append(", " + codigopostal + " " + strCodigoPostal);
                }

                sbDomicilio.Append(!string.IsNullOrEmpty(strRfc) ? "<br/><b>R.F.C. " + strRfc + "</b>" : "");
                sbDomicilio.Append(!string.IsNullOrEmpty(strCurp) ? "<b>, C.U.R.P. " + strCurp + "</b>" : "");
                // The run of non-breaking spaces pushes the code to the right on the same line as
                // the RFC.
                sbDomicilio.Append(!string.IsNullOrEmpty(strCodigo) ? "<b>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;Código: " + strCodigo + "</b>" : "");

                // For these issuer RFC values the reference line is left out.
                if (rfcEmisor == "XAA010101AA1" || rfcEmisor == "XAB010101AB2" || rfcEmisor == "XAC010101AC3")
                {
                   sbDomicilio.Append("");
                }
                else
                {
                    sbDomicilio.Append(!string.IsNullOrEmpty(strReferencia) ? "<br/>" + strReferencia : "");
                }

                return sbDomicilio.ToString();
       }

        /// <summary>
        /// Returns the first control in the section whose name matches exactly and
        /// case-sensitively, or null if there is none.
        /// </summary>
        private ARControl ExisteControl(Section section, string control)
        {
            foreach (ARControl r in section.Controls)
            {
                if (r.Name.Equals(control))
                {
                    return r;
                }
            }
            return null;
        }

    }
}
