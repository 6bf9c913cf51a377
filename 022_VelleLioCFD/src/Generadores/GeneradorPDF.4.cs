/*
 * Fills two group-footer sections of an ActiveReports invoice layout from the parsed CFD XML in
 * the shared field x and from the oDatosExternos lookup. The foreign-trade handler copies
 * ComercioExterior attributes, the owner, the recipient address and the goods list into whichever
 * named controls the section holds, and turns a few coded attributes into descriptive text. The
 * general footer handler either shows a custody legend on its own, or resizes the frames around
 * the stamp, chain and seal blocks and then writes extra charges, addenda totals and the
 * promissory-note frame. Both handlers find controls by name through ExisteControlSeccionAR and
 * treat a null result as an absent control, so one code path serves layouts that contain only some
 * of these fields.
 */
using System;
using System.Drawing;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Data.SqlTypes;

using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using DataDynamics.ActiveReports.Export.Pdf;

using System.Web;
using VelleLio.CFD.Core;
using System.ServiceModel;
using System.Net.Mail;

namespace VelleLio.CFD.Generadores
{
    public partial class GeneradorPDF : GeneradorBase
    {
        /// <summary>
        /// Runs before the foreign-trade footer prints; o is the section being printed and is cast
        /// to Section for every control lookup. Nothing changes when the document has no node at
        /// xPathComercioExterior. Otherwise each field is set only when its attribute is present
        /// and non-empty, so a missing value leaves the control's existing text in place.
        /// </summary>
        private void rptCFD_GroupFooterComercioExteriorBeforePrint(object o, EventArgs e)
        {
            // Despite its name, this variable holds the ComercioExterior node itself, and every
            // attribute in the first block is read from it.
            System.Xml.XmlNode Emisor = x.SelectSingleNode(xPathComercioExterior);

            if (Emisor != null)
            {
                // Any of these lookups may return null when the layout lacks that control, which
                // is why each use below sits behind its own null check.
                DataDynamics.ActiveReports.Label txtce_tipooperacion = (DataDynamics.ActiveReports.Label)ExisteControlSeccionAR((DataDynamics.ActiveReports.Section)o, "txtce_tipooperacion");
                DataDynamics.ActiveReports.Label txtce_clavepedimento = (DataDynamics.ActiveReports.Label)ExisteControlSeccionAR((DataDynamics.ActiveReports.Section)o, "txtce_clavepedimento");
                DataDynamics.ActiveReports.Label txtce_certorigen = (DataDynamics.ActiveReports.Label)ExisteControlSeccionAR((DataDynamics.ActiveReports.Section)o, "txtce_certorigen");
                DataDynamics.ActiveReports.Label txtce_numcertorigen = (DataDynamics.ActiveReports.Label)ExisteControlSeccionAR((DataDynamics.ActiveReports.Section)o, "txtce_numcertorigen");
                DataDynamics.ActiveReports.Label txtce_numexportador = (DataDynamics.ActiveReports.Label)ExisteControlSeccionAR((DataDynamics.ActiveReports.Section)o, "txtce_numexportador");
                DataDynamics.ActiveReports.Label txtce_subdivision = (DataDynamics.ActiveReports.Label)ExisteControlSeccionAR((DataDynamics.ActiveReports.Section)o, "txtce_subdivision");
                DataDynamics.ActiveReports.Label txtce_intercom = (DataDynamics.ActiveReports.Label)ExisteControlSeccionAR((DataDynamics.ActiveReports.Section)o, "txtce_intercom");
                DataDynamics.ActiveReports.Label txtce_tipocambio = (DataDynamics.ActiveReports.Label)ExisteControlSeccionAR((DataDynamics.ActiveReports.Section)o, "txtce_tipocambio");
                DataDynamics.ActiveReports.Label txtce_totaldolares = (DataDynamics.ActiveReports.Label)ExisteControlSeccionAR((DataDynamics.ActiveReports.Section)o, "txtce_totaldolares");
                DataDynamics.ActiveReports.Label txtce_observaciones = (DataDynamics.ActiveReports.Label)ExisteControlSeccionAR((DataDynamics.ActiveReports.Section)o, "txtce_observaciones");

                if (txtce_tipooperacion != null)
                {
                    string FuncionCurrency = (Emisor.Attributes["TipoOperacion"] == null ? "" : Emisor.Attributes["TipoOperacion"].Value);
                    // Only "2" maps to the export text. Any other non-empty value, not just "A",
                    // shows the services text.
                    if (!string.IsNullOrEmpty(FuncionCurrency)) { txtce_tipooperacion.Text = (FuncionCurrency == "2") ? "2 = Exportación" : "A = Exportación de servicios."; }
                }

                // Plain attributes such as the pedimento key are copied verbatim with no
                // formatting or mapping.
                if (txtce_clavepedimento != null)
                {
                    string FuncionCurrency = (Emisor.Attributes["ClaveDePedimento"] == null ? "" : Emisor.Attributes["ClaveDePedimento"].Value);
                    if (!string.IsNullOrEmpty(FuncionCurrency)) { txtce_clavepedimento.Text = FuncionCurrency; }
                }

                if (txtce_certorigen != null)
                {
                    string FuncionCurrency = (Emisor.Attributes["CertificadoOrigen"] == null ? "" : Emisor.Attributes["CertificadoOrigen"].Value);
                    // "0" gives the not-a-certificate text and every other non-empty value gives
                    // the "1" text, so any code other than "0" prints as acting as a certificate.
                    if (!string.IsNullOrEmpty(FuncionCurrency)) { txtce_certorigen.Text = (FuncionCurrency == "0") ? "0 = No Funge como certificado de origen" : "1 = Funge como certificado de origen."; }
                }

                if (txtce_numcertorigen != null)
                {
                    string FuncionCurrency = (Emisor.Attributes["NumCertificadoOrigen"] == null ? "" : Emisor.Attributes["NumCertificadoOrigen"].Value);
                    if (!string.IsNullOrEmpty(FuncionCurrency)) { txtce_numcertorigen.Text = FuncionCurrency; }
                }

                if (txtce_numexportador != null)
                {
                    string FuncionCurrency = (Emisor.Attributes["NumeroExportadorConfiable"] == null ? "" : Emisor.Attributes["NumeroExportadorConfiable"].Value);
                    if (!string.IsNullOrEmpty(FuncionCurrency)) { txtce_numexportador.Text = FuncionCurrency; }
                }

                if (txtce_subdivision != null)
                {
                    string FuncionCurrency = (Emisor.Attributes["Subdivision"] == null ? "" : Emisor.Attributes["Subdivision"].Value);
                    // This uses the same two-way mapping as the certificate field: "0" means no
                    // subdivision, and any other non-empty value prints the "1" text.
                    if (!string.IsNullOrEmpty(FuncionCurrency)) { txtce_subdivision.Text = (FuncionCurrency == "0") ? "0 = No tiene subdivisión" : "1 = Si tiene subdivisión"; }
                }

                if (txtce_intercom != null)
                {
                    string FuncionCurrency = (Emisor.Attributes["Incoterm"] == null ? "" : Emisor.Attributes["Incoterm"].Value);
                    if (!string.IsNullOrEmpty(FuncionCurrency)) { txtce_intercom.Text = FuncionCurrency; }
                }

                if (txtce_tipocambio != null)
                {
                    string FuncionCurrency = (Emisor.Attributes["TipoCambioUSD"] == null ? "" : Emisor.Attributes["TipoCambioUSD"].Value);
                    // The exchange rate here and the USD total below are copied as raw strings
                    // with no number formatting, unlike the numeric goods columns further down.
                    if (!string.IsNullOrEmpty(FuncionCurrency)) { txtce_tipocambio.Text = FuncionCurrency; }
                }

                if (txtce_totaldolares != null)
                {
                    string FuncionCurrency = (Emisor.Attributes["TotalUSD"] == null ? "" : Emisor.Attributes["TotalUSD"].Value);
                    if (!string.IsNullOrEmpty(FuncionCurrency)) { txtce_totaldolares.Text = FuncionCurrency; }
                }

                if (txtce_observaciones != null)
                {
                    string FuncionCurrency = (Emisor.Attributes["Observaciones"] == null ? "" : Emisor.Attributes["Observaciones"].Value);
                    if (!string.IsNullOrEmpty(FuncionCurrency)) { txtce_observaciones.Text = FuncionCurrency; }
                }


                // These three captions are fetched only so the owner block can be hidden when the
                // document has no owner node.
                DataDynamics.ActiveReports.Label lblPropietario = (DataDynamics.ActiveReports.Label)ExisteControlSeccionAR((DataDynamics.ActiveReports.Section)o, "lblPropietario");
                DataDynamics.ActiveReports.Label lblIdTribPropietario = (DataDynamics.ActiveReports.Label)ExisteControlSeccionAR((DataDynamics.ActiveReports.Section)o, "lblIdTribPropietario");
                DataDynamics.ActiveReports.Label lblPaispropietario = (DataDynamics.ActiveReports.Label)ExisteControlSeccionAR((DataDynamics.ActiveReports.Section)o, "lblPaispropietario");

                DataDynamics.ActiveReports.Label txtIdTribPropietario = (DataDynamics.ActiveReports.Label)ExisteControlSeccionAR((DataDynamics.ActiveReports.Section)o, "txtIdTribPropietario");
                DataDynamics.ActiveReports.Label txtPaispropietario = (DataDynamics.ActiveReports.Label)ExisteControlSeccionAR((DataDynamics.ActiveReports.Section)o, "txtPaispropietario");

                XmlNode PropietarioNode = x.SelectSingleNode(xPathComercioExteriorPropietario);

                // With an owner node, the values are written and the captions stay visible.
                // Without one, the captions and the value fields are all hidden, so no empty owner
                // block prints.
                if (PropietarioNode != null)
                {
                   
                    if (txtIdTribPropietario != null)
                    {
                        // The owner node must carry NumRegIdTrib here and ResidenciaFiscal below,
                        // because neither read has a fallback.
                        txtIdTribPropietario.Text = PropietarioNode.Attributes["NumRegIdTrib"].Value.ToString();
                    }
                   
                    if (txtPaispropietario != null)
                    {
                        txtPaispropietario.Text = PropietarioNode.Attributes["ResidenciaFiscal"].Value.ToString();
                    }


                }
                else
                {
                    
                    if (lblPropietario != null)
                    {
                        lblPropietario.Visible = false;
                    }

                    if (lblIdTribPropietario != null)
                    {
                        lblIdTribPropietario.Visible = false;
                    }

                    if (lblPaispropietario != null)
                    {
                        lblPaispropietario.Visible = false;
                    }


                    // The value fields are hidden along with their captions; otherwise any text
                    // they already hold would still print without a heading.
                    if (txtIdTribPropietario != null)
                    {
                        txtIdTribPropietario.Visible = false;
                    }

                    if (txtPaispropietario != null)
                    {
                        txtPaispropietario.Visible = false;
                    }

                }

                // The recipient fields below stay as they are when neither recipient node is
                // found.
                DataDynamics.ActiveReports.Label txtce_numregidtrib = (DataDynamics.ActiveReports.Label)ExisteControlSeccionAR((DataDynamics.ActiveReports.Section)o, "txtce_numregidtrib");
                DataDynamics.ActiveReports.Label txtce_pais = (DataDynamics.ActiveReports.Label)ExisteControlSeccionAR((DataDynamics.ActiveReports.Section)o, "txtce_pais");
                DataDynamics.ActiveReports.Label txtce_estado = (DataDynamics.ActiveReports.Label)ExisteControlSeccionAR((DataDynamics.ActiveReports.Section)o, "txtce_estado");
                DataDynamics.ActiveReports.Label txtce_localidad = (DataDynamics.ActiveReports.Label)ExisteControlSeccionAR((DataDynamics.ActiveReports.Section)o, "txtce_localidad");
                DataDynamics.ActiveReports.Label txtce_calle = (DataDynamics.ActiveReports.Label)ExisteControlSeccionAR((DataDynamics.ActiveReports.Section)o, "txtce_calle");
                DataDynamics.ActiveReports.Label txtce_cp = (DataDynamics.ActiveReports.Label)ExisteControlSeccionAR((DataDynamics.ActiveReports.Section)o, "txtce_cp");
                DataDynamics.ActiveReports.Label txtce_numero = (DataDynamics.ActiveReports.Label)ExisteControlSeccionAR((DataDynamics.ActiveReports.Section)o, "txtce_numero");


                // Receptor is read up front because it supplies the tax registration number when
                // the recipient node has none.
                XmlNode Destinatario = x.SelectSingleNode(xPathComercioExteriorDestinatario);
                XmlNode Receptor = x.SelectSingleNode(xPathReceptor);

                // When the complement has no Destinatario node, the node at
                // xPathComercioExteriorReceptor takes its place. The rest of the block reads the
                // same attribute names from whichever node was found.
                if (Destinatario == null)
                {
                    Destinatario = x.SelectSingleNode(xPathComercioExteriorReceptor);
                }

                if (Destinatario != null)
                {
                    if (txtce_numregidtrib != null)
                    {
                        string FuncionCurrency = (Destinatario.Attributes["NumRegIdTrib"] == null ? "" : Destinatario.Attributes["NumRegIdTrib"].Value);
                        // Values in this block are appended with += instead of assigned, so any
                        // text already in the label stays in front of the value.
                        if (!string.IsNullOrEmpty(FuncionCurrency) ) { txtce_numregidtrib.Text += FuncionCurrency; }
                        else
                        {
                            // An empty or missing NumRegIdTrib on the recipient node falls back to
                            // the one on the Receptor node, and this branch requires that node to
                            // exist.
                            FuncionCurrency = (Receptor.Attributes["NumRegIdTrib"] == null ? "" : Receptor.Attributes["NumRegIdTrib"].Value);
                            if (!string.IsNullOrEmpty(FuncionCurrency)) { txtce_numregidtrib.Text += FuncionCurrency; }
                            
                        }
                    }

                    // Only the first child node is read as the address. Other children are
                    // ignored, and a recipient with no children leaves all address fields
                    // untouched.
                    if (Destinatario.ChildNodes.Count > 0)
                    {
                        //Domicilio del Destinatario
                        XmlNode domicilioDest = Destinatario.ChildNodes[0];
                        if (txtce_pais != null)
                        {
                            string FuncionCurrency = (domicilioDest.Attributes["Pais"] == null ? "" : domicilioDest.Attributes["Pais"].Value);
                            if (!string.IsNullOrEmpty(FuncionCurrency)) { txtce_pais.Text += FuncionCurrency; }
                        }

                        if (txtce_estado != null)
                        {
                            string FuncionCurrency = (domicilioDest.Attributes["Estado"] == null ? "" : domicilioDest.Attributes["Estado"].Value);
                            if (!string.IsNullOrEmpty(FuncionCurrency)) { txtce_estado.Text += FuncionCurrency; }
                        }

                        if (txtce_localidad != null)
                        {
                            string FuncionCurrency = (domicilioDest.Attributes["Localidad"] == null ? "" : domicilioDest.Attributes["Localidad"].Value);
                            if (!string.IsNullOrEmpty(FuncionCurrency)) { txtce_localidad.Text += FuncionCurrency; }
                        }

                        if (txtce_calle != null)
                        {
                            string FuncionCurrency = (domicilioDest.Attributes["Calle"] == null ? "" : domicilioDest.Attributes["Calle"].Value);
                            if (!string.IsNullOrEmpty(FuncionCurrency)) { txtce_calle.Text += FuncionCurrency; }
                        }

                        if (txtce_cp != null)
                        {
                            string FuncionCurrency = (domicilioDest.Attributes["CodigoPostal"] == null ? "" : domicilioDest.Attributes["CodigoPostal"].Value);
                            if (!string.IsNullOrEmpty(FuncionCurrency)) { txtce_cp.Text += FuncionCurrency; }
                        }

                        if (txtce_numero != null)
                        {
                            string FuncionCurrency = (domicilioDest.Attributes["NumeroExterior"] == null ? "" : domicilioDest.Attributes["NumeroExterior"].Value);
                            if (!string.IsNullOrEmpty(FuncionCurrency)) { txtce_numero.Text += FuncionCurrency; }
                        }
                    }
                }
                //Detalle de la partida
                DataDynamics.ActiveReports.TextBox txtce_1 = (DataDynamics.ActiveReports.TextBox)ExisteControlSeccionAR((DataDynamics.ActiveReports.Section)o, "txtce_1");
                // The six goods columns are TextBoxes, unlike the Labels above, and each one
                // collects one line per goods node.
                DataDynamics.ActiveReports.TextBox txtce_2 = (DataDynamics.ActiveReports.TextBox)ExisteControlSeccionAR((DataDynamics.ActiveReports.Section)o, "txtce_2");
                DataDynamics.ActiveReports.TextBox txtce_3 = (DataDynamics.ActiveReports.TextBox)ExisteControlSeccionAR((DataDynamics.ActiveReports.Section)o, "txtce_3");
                DataDynamics.ActiveReports.TextBox txtce_4 = (DataDynamics.ActiveReports.TextBox)ExisteControlSeccionAR((DataDynamics.ActiveReports.Section)o, "txtce_4");
                DataDynamics.ActiveReports.TextBox txtce_5 = (DataDynamics.ActiveReports.TextBox)ExisteControlSeccionAR((DataDynamics.ActiveReports.Section)o, "txtce_5");
                DataDynamics.ActiveReports.TextBox txtce_6 = (DataDynamics.ActiveReports.TextBox)ExisteControlSeccionAR((DataDynamics.ActiveReports.Section)o, "txtce_6");

                // The goods nodes matched by the path are processed in document order, so the
                // column lines follow the XML order.
                XmlNodeList Detalle = x.SelectNodes(xPathComercioExteriorMercancias);



                // Each goods node adds exactly one line to every column that exists, and the line
                // break is written even when the attribute is missing, so rows stay aligned across
                // columns. For example, two nodes where the second lacks NoIdentificacion turn
                // txtce_1 into "ABC\r\n\r\n" while txtce_2 still holds two quantities.
                if (Detalle != null)
                {
                    foreach (XmlNode DetallePartida in Detalle)
                    {
                        if (txtce_1 != null)
                        {
                            string FuncionCurrency = (DetallePartida.Attributes["NoIdentificacion"] == null ? "" : DetallePartida.Attributes["NoIdentificacion"].Value);
                            if (!string.IsNullOrEmpty(FuncionCurrency)) { txtce_1.Text += FuncionCurrency; }
                            txtce_1.Text += "\r\n"; 
                        }

                        if (txtce_2 != null)
                        {
                            string FuncionCurrency = (DetallePartida.Attributes["CantidadAduana"] == null ? "" : DetallePartida.Attributes["CantidadAduana"].Value);
                            // The quantity is parsed as a decimal using the current culture and
                            // shown with thousands grouping and two to twelve decimals. Under a
                            // culture with comma grouping and a point decimal, 1234.5 becomes
                            // "1,234.50" and 0.123456 becomes "0.123456". A value that does not
                            // parse throws here.
                            if (!string.IsNullOrEmpty(FuncionCurrency)) { txtce_2.Text += decimal.Parse(FuncionCurrency).ToString("#,##0.00##########"); }
                            txtce_2.Text += "\r\n";
                        }

                        if (txtce_3 != null)
                        {
                            string FuncionCurrency = (DetallePartida.Attributes["ValorUnitarioAduana"] == null ? "" : DetallePartida.Attributes["ValorUnitarioAduana"].Value);
                            // The unit customs value uses the same decimal formatting and parsing
                            // rules as the quantity column.
                            if (!string.IsNullOrEmpty(FuncionCurrency)) { txtce_3.Text += decimal.Parse(FuncionCurrency).ToString("#,##0.00##########"); }
                            txtce_3.Text += "\r\n";
                        }

                        if (txtce_4 != null)
                        {
                            string FuncionCurrency = (DetallePartida.Attributes["FraccionArancelaria"] == null ? "" : DetallePartida.Attributes["FraccionArancelaria"].Value);
                            if (!string.IsNullOrEmpty(FuncionCurrency)) { txtce_4.Text += FuncionCurrency; }
                            txtce_4.Text += "\r\n";
                        }

                        if (txtce_5 != null)
                        {
                            string FuncionCurrency = (DetallePartida.Attributes["UnidadAduana"] == null ? "" : DetallePartida.Attributes["UnidadAduana"].Value);
                            if (!string.IsNullOrEmpty(FuncionCurrency)) { txtce_5.Text += FuncionCurrency; }
                            txtce_5.Text += "\r\n";
                        }

                        if (txtce_6 != null)
                        {
                            string FuncionCurrency = (DetallePartida.Attributes["ValorDolares"] == null ? "" : DetallePartida.Attributes["ValorDolares"].Value);
                            // The dollar value uses the same format, so all three numeric columns
                            // round at the twelfth decimal.
                            if (!string.IsNullOrEmpty(FuncionCurrency)) { txtce_6.Text += decimal.Parse(FuncionCurrency).ToString("#,##0.00##########"); }
                            txtce_6.Text += "\r\n";
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs before the general group footer prints. A custody legend in oDatosExternos takes
        /// over the whole section; otherwise the handler fits the frames to their content and fills
        /// the charge, addenda and promissory-note controls.
        /// </summary>
        private void rptCFD_GroupFooterBeforePrint(object o, EventArgs e)
        {
            bool textomostrado = false;
            string textoResguardo = "";

            // With a legend, every control in the section is hidden first. If lblTextoResguardo is
            // missing, textomostrado stays false: the section stays fully hidden, but the sizing
            // and filling steps below still run.
            if (oDatosExternos["leyendaReguardo"] != null)
            {
                textoResguardo = oDatosExternos["leyendaReguardo"].ToString();

                // The hiding loop runs before the legend label is shown again, because the loop
                // also hides that label.
                foreach (ARControl c in ((DataDynamics.ActiveReports.Section)o).Controls)
                {
                    c.Visible = false;
                }

                DataDynamics.ActiveReports.Label lblTextoResguardo = (DataDynamics.ActiveReports.Label)ExisteControlSeccionAR((DataDynamics.ActiveReports.Section)o, "lblTextoResguardo");
                if (lblTextoResguardo != null)
                {
                    lblTextoResguardo.Visible = true;
                    lblTextoResguardo.Text = textoResguardo;
                    textomostrado = true;
                }
            }

            if (!textomostrado)
            {

                // These controls drive the frame sizing below, and a sizing step runs only when
                // the controls named in its condition exist.
                DataDynamics.ActiveReports.RichTextBox rtb_rimbre = (DataDynamics.ActiveReports.RichTextBox)ExisteControlSeccionAR((DataDynamics.ActiveReports.Section)o, "rtb_rimbre");
                DataDynamics.ActiveReports.RichTextBox rtb_complemento_donataria = (DataDynamics.ActiveReports.RichTextBox)ExisteControlSeccionAR((DataDynamics.ActiveReports.Section)o, "rtb_complemento_donataria");

                DataDynamics.ActiveReports.TextBox txt_sello = (DataDynamics.ActiveReports.TextBox)ExisteControlSeccionAR((DataDynamics.ActiveReports.Section)o, "txt_sello");
                DataDynamics.ActiveReports.TextBox txt_cadena_original = (DataDynamics.ActiveReports.TextBox)ExisteControlSeccionAR((DataDynamics.ActiveReports.Section)o, "txt_cadena_original");

                DataDynamics.ActiveReports.Shape shape_cadena_sello = (DataDynamics.ActiveReports.Shape)ExisteControlSeccionAR((DataDynamics.ActiveReports.Section)o, "shape_cadena_sello");
                DataDynamics.ActiveReports.Shape Shape5 = (DataDynamics.ActiveReports.Shape)ExisteControlSeccionAR((DataDynamics.ActiveReports.Section)o, "Shape5");
                DataDynamics.ActiveReports.Shape shape_complemento_donataria = (DataDynamics.ActiveReports.Shape)ExisteControlSeccionAR((DataDynamics.ActiveReports.Section)o, "shape_complemento_donataria");
                DataDynamics.ActiveReports.Shape shape_green = (DataDynamics.ActiveReports.Shape)ExisteControlSeccionAR((DataDynamics.ActiveReports.Section)o, "shape_green");


                // Shape5 only ever grows. It takes the rich text height minus 0.10 when the text
                // is taller: a 1.5-high rtb_rimbre over a 1.2-high Shape5 gives 1.4, and a shorter
                // text leaves the shape alone.
                if (rtb_rimbre != null && Shape5 != null && rtb_rimbre.Height > Shape5.Height)
                {
                    Shape5.Height = rtb_rimbre.Height - 0.10f;
                }

                if (shape_green != null && Shape5 != null && Shape5.Height + 0.363f > shape_green.Height)
                {
                    shape_green.Height = rtb_rimbre.Height + 0.363f;
                }

                // The donee frame also only grows, to the text height plus 0.03; for example, text
                // of 0.8 over a 0.6 frame gives 0.83. This step must come before the
                // chain-and-seal frame is placed, because that placement reads the donee frame's
                // final height.
                if (rtb_complemento_donataria != null && shape_complemento_donataria != null && rtb_complemento_donataria.Height > shape_complemento_donataria.Height)
                {
                    shape_complemento_donataria.Height = rtb_complemento_donataria.Height + .03f;
                }

                // When the donee frame exists, the chain-and-seal frame moves to start at its
                // bottom edge and is sized to the chain and seal boxes plus 0.4. A donee frame at
                // Y 2.0 with height 0.83 places it at 2.83. Both text boxes must exist whenever
                // this frame does.
                if (shape_cadena_sello != null && shape_complemento_donataria != null)
                {
                    shape_cadena_sello.Location = new System.Drawing.PointF(shape_cadena_sello.Location.X, shape_complemento_donataria.Location.Y + shape_complemento_donataria.Height);
                    shape_cadena_sello.Height = txt_cadena_original.Height + txt_sello.Height + .4f;
                }

                // Without a donee frame, the chain-and-seal frame keeps its position and uses the
                // smaller padding of 0.30.
                if (shape_cadena_sello != null && shape_complemento_donataria == null)
                {
                    shape_cadena_sello.Height = txt_cadena_original.Height + txt_sello.Height + 0.30f;
                }

                DataDynamics.ActiveReports.Shape shape_pagare = (DataDynamics.ActiveReports.Shape)ExisteControlSeccionAR((DataDynamics.ActiveReports.Section)o, "shape_pagare");

                DataDynamics.ActiveReports.TextBox txtCargoNombre = (DataDynamics.ActiveReports.TextBox)ExisteControlSeccionAR((DataDynamics.ActiveReports.Section)o, "txtCargoNombre");
                DataDynamics.ActiveReports.TextBox txtCargoImporte = (DataDynamics.ActiveReports.TextBox)ExisteControlSeccionAR((DataDynamics.ActiveReports.Section)o, "txtCargoImporte");

                // Both plain-text charge boxes must exist for either to be filled. The name and
                // value arrays must then be present in oDatosExternos.
                if (txtCargoNombre != null && txtCargoImporte != null)
                {
                    // Both entries are cast directly to string arrays, so oDatosExternos must
                    // store them with that type.
                    string[] Nombres = (string[])oDatosExternos["cargosExtrasNombres"];
                    string[] valores = (string[])oDatosExternos["cargosExtrasValores"];
                    // Null or empty entries are skipped, and each kept entry ends with "\n". Names
                    // and values are filtered separately, so their lines pair up only when blanks
                    // sit at the same positions in both arrays: names {"Flete","","Seguro"} with
                    // values {"10","5","3"} give two name lines and three value lines.
                    foreach (string n in Nombres)
                    {
                        if (!string.IsNullOrEmpty(n))
                        {
                            txtCargoNombre.Text = txtCargoNombre.Text + n + "\n";
                        }
                    }

                    foreach (string v in valores)
                    {
                        if (!string.IsNullOrEmpty(v))
                        {
                            txtCargoImporte.Text = txtCargoImporte.Text + v + "\n";
                        }
                    }
                }

                DataDynamics.ActiveReports.RichTextBox txtCargoNombre_r = (DataDynamics.ActiveReports.RichTextBox)ExisteControlSeccionAR((DataDynamics.ActiveReports.Section)o, "txtCargoNombre_r");
                DataDynamics.ActiveReports.RichTextBox txtCargoImporte_r = (DataDynamics.ActiveReports.RichTextBox)ExisteControlSeccionAR((DataDynamics.ActiveReports.Section)o, "txtCargoImporte_r");

                // The rich-text variants append to the existing Html with "<br>" separators
                // instead of "\n", and each is filled independently of its plain-text counterpart.
                if (txtCargoNombre_r != null)
                {
                    string[] Nombres = (string[])oDatosExternos["cargosExtrasNombres"];
                    foreach (string n in Nombres)
                    {
                        if (!string.IsNullOrEmpty(n))
                        {
                            txtCargoNombre_r.Html = txtCargoNombre_r.Html + n + "<br>";
                        }
                    }
                    // Formatting is applied only after the content is complete. Selecting the full
                    // Text length and then setting alignment and font makes every appended line
                    // right-aligned Arial 8 regular.
                    txtCargoNombre_r.SelectionStart = 0;
                    txtCargoNombre_r.SelectionLength = txtCargoNombre_r.Text.Length;
                    txtCargoNombre_r.SelectionAlignment = TextAlignment.Right;
                    txtCargoNombre_r.SelectionFont = new Font("Arial", 8.0f, FontStyle.Regular);
                }

                if (txtCargoImporte_r != null)
                {
                    // The values array is read again here instead of reused, so this box fills
                    // even when the plain-text pair above is absent.
                    string[] valores = (string[])oDatosExternos["cargosExtrasValores"];

                    foreach (string v in valores)
                    {
                        if (!string.IsNullOrEmpty(v))
                        {
                            txtCargoImporte_r.Html = txtCargoImporte_r.Html + v + "<br>";
                        }
                    }
                    txtCargoImporte_r.SelectionStart = 0;
                    txtCargoImporte_r.SelectionLength = txtCargoImporte_r.Text.Length;
                    txtCargoImporte_r.SelectionAlignment = TextAlignment.Right;
                    txtCargoImporte_r.SelectionFont = new Font("Arial", 8.0f, FontStyle.Regular);
                }

                // Addenda totals and the promissory-note frame are handled only for comprobantes
                // that are not retentions. For retentions these controls keep whatever the layout
                // gave them.
                if (this._datos.ComprobanteFiscal.TipoComprobanteEmitir != VelleLio.CFD.Core.EnumTipoComprobanteEmitir.Retencion)
                {

                    // This one addenda node is shared by all seven rich-text boxes below. If any
                    // of them is in the layout, the node must exist, while a missing attribute
                    // just yields empty HTML.
                    XmlNode xn = x.SelectSingleNode(xPathAddendaFactura);


                    DataDynamics.ActiveReports.RichTextBox txt_acum_nombre_proveedor = (DataDynamics.ActiveReports.RichTextBox)ExisteControlSeccionAR((DataDynamics.ActiveReports.Section)o, "txt_acum_nombre_proveedor");
                    DataDynamics.ActiveReports.RichTextBox txt_acum_subtotal_proveedor = (DataDynamics.ActiveReports.RichTextBox)ExisteControlSeccionAR((DataDynamics.ActiveReports.Section)o, "txt_acum_subtotal_proveedor");
                    DataDynamics.ActiveReports.RichTextBox txt_acum_iva_proveedor = (DataDynamics.ActiveReports.RichTextBox)ExisteControlSeccionAR((DataDynamics.ActiveReports.Section)o, "txt_acum_iva_proveedor");
                    DataDynamics.ActiveReports.RichTextBox txt_acum_total_proveedor = (DataDynamics.ActiveReports.RichTextBox)ExisteControlSeccionAR((DataDynamics.ActiveReports.Section)o, "txt_acum_total_proveedor");

                    if (txt_acum_nombre_proveedor != null)
                    {
                        // The attribute text is assigned as HTML, replacing any previous content,
                        // and then the whole text is selected so it can be right-aligned in Arial
                        // 8 regular. The other addenda boxes repeat this pattern.
                        string acumNombreProveedor = xn.Attributes["acumNombreProveedor"] != null ? xn.Attributes["acumNombreProveedor"].Value : "";

                        txt_acum_nombre_proveedor.Html = acumNombreProveedor;
                        txt_acum_nombre_proveedor.SelectionStart = 0;
                        txt_acum_nombre_proveedor.SelectionLength = txt_acum_nombre_proveedor.Text.Length;
                        txt_acum_nombre_proveedor.SelectionAlignment = TextAlignment.Right;
                        txt_acum_nombre_proveedor.SelectionFont = new Font("Arial", 8.0f, FontStyle.Regular);
                    }

                    if (txt_acum_subtotal_proveedor != null)
                    {
                        string acumSubtotalProveedor = xn.Attributes["acumSubtotalProveedor"] != null ? xn.Attributes["acumSubtotalProveedor"].Value : "";
                        txt_acum_subtotal_proveedor.Html = acumSubtotalProveedor;
                        txt_acum_subtotal_proveedor.SelectionStart = 0;
                        txt_acum_subtotal_proveedor.SelectionLength = txt_acum_subtotal_proveedor.Text.Length;
                        txt_acum_subtotal_proveedor.SelectionAlignment = TextAlignment.Right;
                        txt_acum_subtotal_proveedor.SelectionFont = new Font("Arial", 8.0f, FontStyle.Regular);
                    }

                    if (txt_acum_iva_proveedor != null)
                    {


                        string acumIvaProveedor = xn.Attributes["acumIvaProveedor"] != null ? xn.Attributes["acumIvaProveedor"].Value : "";
                        txt_acum_iva_proveedor.Html = acumIvaProveedor;
                        txt_acum_iva_proveedor.SelectionStart = 0;
                        txt_acum_iva_proveedor.SelectionLength = txt_acum_iva_proveedor.Text.Length;
                        txt_acum_iva_proveedor.SelectionAlignment = TextAlignment.Right;
                        txt_acum_iva_proveedor.SelectionFont = new Font("Arial", 8.0f, FontStyle.Regular);
                    }

                    if (txt_acum_total_proveedor != null)
                    {

                        string acumTotalProveedor = xn.Attributes["acumTotalProveedor"] != null ? xn.Attributes["acumTotalProveedor"].Value : "";
                        txt_acum_total_proveedor.Html = acumTotalProveedor;
                        txt_acum_total_proveedor.SelectionStart = 0;
                        txt_acum_total_proveedor.SelectionLength = txt_acum_total_proveedor.Text.Length;
                        txt_acum_total_proveedor.SelectionAlignment = TextAlignment.Right;
                        txt_acum_total_proveedor.SelectionFont = new Font("Arial", 8.0f, FontStyle.Regular);
                    }

                    DataDynamics.ActiveReports.RichTextBox txt_cargo_subtotal = (DataDynamics.ActiveReports.RichTextBox)ExisteControlSeccionAR((DataDynamics.ActiveReports.Section)o, "txt_cargo_subtotal");
                    DataDynamics.ActiveReports.RichTextBox txt_cargo_iva = (DataDynamics.ActiveReports.RichTextBox)ExisteControlSeccionAR((DataDynamics.ActiveReports.Section)o, "txt_cargo_iva");
                    DataDynamics.ActiveReports.RichTextBox txt_cargo_total = (DataDynamics.ActiveReports.RichTextBox)ExisteControlSeccionAR((DataDynamics.ActiveReports.Section)o, "txt_cargo_total");


                    if (txt_cargo_subtotal != null)
                    {
                        // The cargoSubtotal, cargoIva and cargoTotal attributes come from the same
                        // addenda node and get the same right-aligned formatting as the
                        // accumulated values above.
                        string cargoSubtotal = xn.Attributes["cargoSubtotal"] != null ? xn.Attributes["cargoSubtotal"].Value : "";
                        txt_cargo_subtotal.Html = cargoSubtotal;
                        txt_cargo_subtotal.SelectionStart = 0;
                        txt_cargo_subtotal.SelectionLength = txt_cargo_subtotal.Text.Length;
                        txt_cargo_subtotal.SelectionAlignment = TextAlignment.Right;
                        txt_cargo_subtotal.SelectionFont = new Font("Arial", 8.0f, FontStyle.Regular);
                    }

                    if (txt_cargo_iva != null)
                    {
                        string cargoIva = xn.Attributes["cargoIva"] != null ? xn.Attributes["cargoIva"].Value : "";
                        txt_cargo_iva.Html = cargoIva;
                        txt_cargo_iva.SelectionStart = 0;
                        txt_cargo_iva.SelectionLength = txt_cargo_iva.Text.Length;
                        txt_cargo_iva.SelectionAlignment = TextAlignment.Right;
                        txt_cargo_iva.SelectionFont = new Font("Arial", 8.0f, FontStyle.Regular);
                    }

                    if (txt_cargo_total != null)
                    {
                        string cargoTotal = xn.Attributes["cargoTotal"] != null ? xn.Attributes["cargoTotal"].Value : "";
                        txt_cargo_total.Html = cargoTotal;
                        txt_cargo_total.SelectionStart = 0;
                        txt_cargo_total.SelectionLength = txt_cargo_total.Text.Length;
                        txt_cargo_total.SelectionAlignment = TextAlignment.Right;
                        txt_cargo_total.SelectionFont = new Font("Arial", 8.0f, FontStyle.Regular);
                    }



                    // The promissory-note frame is fitted to its text when the text has HTML,
                    // ending 0.18 short of the text height; text 2.0 high gives a 1.82 frame. A
                    // missing note box or empty HTML hides both the frame and the dotted line.
                    if (shape_pagare != null)
                    {
                        DataDynamics.ActiveReports.RichTextBox rtb_pagare = (DataDynamics.ActiveReports.RichTextBox)ExisteControlSeccionAR((DataDynamics.ActiveReports.Section)o, "rtb_pagare");
                        DataDynamics.ActiveReports.Line line_dot = (DataDynamics.ActiveReports.Line)ExisteControlSeccionAR((DataDynamics.ActiveReports.Section)o, "line_dot");

                        if (rtb_pagare != null)
                        {
                            // An empty Html string counts as no note, the same as a missing
                            // control.
                            if (rtb_pagare.Html != "")
                            {
                                shape_pagare.Height = rtb_pagare.Height - 0.18f;
                            }
                            else
                            {
                                if (line_dot != null) { line_dot.Visible = false; }
                                shape_pagare.Visible = false;
                            }
                        }
                        else
                        {
                            if (line_dot != null) { line_dot.Visible = false; }
                            shape_pagare.Visible = false;
                        }

                        // EsInterfaz is unboxed as bool and must be present in oDatosExternos.
                        // When it is true the frame is hidden even if it was sized above, while
                        // the dotted line keeps the visibility set by the branch before.
                        if ((bool)oDatosExternos["EsInterfaz"]) { shape_pagare.Visible = false; }

                    }

                }
            }

        }
    }
}
