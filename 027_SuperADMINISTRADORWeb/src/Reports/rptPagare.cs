/*
 * Lays out a printable promissory note with ActiveReports from the single Pagare held in _pagare.
 * When the group header formats, groupHeader1_Format writes the series and folio in two colours,
 * the centred issue date and the place of issue. rptMonedas_FetchData fills the observations box
 * and the main paragraph txtP1 by replacing named fields inside RTF templates loaded from
 * resources. LlenarDireccionAval and LlenarDireccionDeudor turn a list of people into one text
 * block per person, plus a label column repeated once per person. InitializeComponent builds the
 * sections and attaches these handlers, so the constructor must run before the report runs.
 */
using System;
using System.Collections;
using SuperADMINISTRADOR.Core;
using System.Collections.Generic;
using System.Data;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using System.Drawing;

namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Summary description for rptPagare.
    /// </summary>
    public class rptPagare : ActiveReport
    {
        /// <summary>
        /// Every handler reads its values from this instance; the header and fetch handlers only
        /// read it and never replace it.
        /// </summary>
        private Pagare _pagare = new Pagare();

        public rptPagare()
        {
            // Creates the controls, loads the RTF templates and hooks the Format and FetchData
            // events; without it the replacement fields below would not exist.
            InitializeComponent();
        }

        public void groupHeader1_Format(object sender, System.EventArgs e)
        {
            string folio = _pagare.Folio.ToString();

            // The offsets below index into this string: the key fills positions 0 to
            // Clave.Length-1, one space follows, then the folio.
            this.txtSerieFolio.Text =_pagare.Beneficiario.Clave +" "+ folio;
            this.txtSerieFolio.SelectionStart = 0;
            this.txtSerieFolio.SelectionLength = _pagare.Beneficiario.Clave.Length;
            this.txtSerieFolio.SelectionFont = new Font("Cambria", 12, FontStyle.Bold);
            this.txtSerieFolio.SelectionColor = Color.Black;

            //Aqui se selecciona lo como si estubiera resaltando con el cursor
            //--------------------------
            this.txtSerieFolio.SelectionStart = _pagare.Beneficiario.Clave.Length + 1;
            // Example: Clave "A" and folio "123" give "A 123"; the first range (0, length 1) is
            // black and this range (start 2, length 3) is red.
            this.txtSerieFolio.SelectionLength = folio.Length;
            //--------------------------
            txtSerieFolio.SelectionFont = new Font("Cambria", 12, FontStyle.Bold);
            txtSerieFolio.SelectionColor = Color.Red;
            // Reselects from the start so the centring set next covers the whole key-and-folio
            // text.
            this.txtSerieFolio.SelectionStart = 0;
            this.txtSerieFolio.SelectionLength = (_pagare.Beneficiario.Clave + _pagare.Folio).Length;
            this.txtSerieFolio.SelectionAlignment = TextAlignment.Center;

            // CentrarTexto overwrites the box's template text with the date string and centres it.
            CentrarTexto(txtFechaPagare,_pagare.FechaParaReporte);

            // ReplaceField fills a named field in the resource RTF, so these names must match the
            // fields in that template.
            txtLugarExpedicion.ReplaceField("ciudad", _pagare.Beneficiario.Direccion.Ciudad);
            txtLugarExpedicion.ReplaceField("estado", _pagare.Beneficiario.Direccion.EstadoNombre);
            
            // Selects the full text after replacement so right alignment applies to the whole
            // place line.
            this.txtLugarExpedicion.SelectionStart = 0;
            this.txtLugarExpedicion.SelectionLength = txtLugarExpedicion.Text.Length;
            this.txtLugarExpedicion.SelectionAlignment = TextAlignment.Right;
        }

        /// <summary>
        /// Fills the detail section from _pagare: first the observations box, then the address,
        /// amount, due date and interest fields of txtP1.
        /// </summary>
        private void rptMonedas_FetchData(object sender, DataDynamics.ActiveReports.ActiveReport.FetchEventArgs eArgs)
        {
            string var;
            // When observations are excluded the field gets a single space instead of being left
            // with its template placeholder.
            if (_pagare.IncluirObsevaciones)
            {
                var = _pagare.Observaciones.ToString();
                // Turns the two-character sequence backslash-n into a real line break, so "a\nb"
                // stored literally prints on two lines.
                var = var.Replace("\\n", "\r\n");
                if (var != "")
                {
                    // The heading "Observaciones:" is only added when there is text, and its 14
                    // characters are the range underlined below.
                    txtObervaciones.ReplaceField("printObservaciones", "Observaciones:\r\n" + var);
                }
                else {
                    txtObervaciones.ReplaceField("printObservaciones", "");
                }
               
                this.txtObervaciones.SelectionStart = 0;
                this.txtObervaciones.SelectionLength = 14;//solo hasta subrayar la palabra observaciones
                this.txtObervaciones.SelectionFont = new Font("Cambria", 12, FontStyle.Underline);
            }
            else
            {
                txtObervaciones.ReplaceField("printObservaciones", " ");
            }


            this.txtP1.ReplaceField("nombreBeneficiario", _pagare.Beneficiario.Nombre);

            // With no address, the address fields of txtP1 are not replaced at all.
            if (_pagare.Beneficiario.Direccion != null)
            {
                Direccion dir = _pagare.Beneficiario.Direccion;
                this.txtP1.ReplaceField("calle", dir.Calle);
                // Each optional part carries its own ", " prefix only when non-empty, so "Juarez"
                // with number "10" and nothing else yields "Juarez, 10" with no stray commas.
                this.txtP1.ReplaceField("noExterior", dir.NumeroExterior != "" ? ", " + dir.NumeroExterior : "");
                this.txtP1.ReplaceField("noInterior", dir.NumeroInterior != "" ? ", " + dir.NumeroInterior : "");
                this.txtP1.ReplaceField("colonia", dir.Colonia != "" ? ", " + dir.Colonia : "");
                string ciudad = dir.Ciudad;
                string municipio = dir.Municipio;//se valida para que no se repita el nombre de la ciudad 2 veces
                // Example: city "X" and municipality "X" print ", X"; city "X" and municipality
                // "Y" print ", X, Y".
                if (ciudad == municipio)
                {
                    this.txtP1.ReplaceField("ciudadmunicipio1", dir.Ciudad != "" ? ", " + dir.Ciudad : "");
                }
                else
                {
                    this.txtP1.ReplaceField("ciudadmunicipio1", ", " + dir.Ciudad + ", " + dir.Municipio);
                }
                this.txtP1.ReplaceField("estado", dir.EstadoNombre != "" ? ", " + dir.EstadoNombre : "");
                this.txtP1.ReplaceField("pais", dir.PaisNombre != "" ? ", " + dir.PaisNombre : "");
                this.txtP1.ReplaceField("cp", dir.CodigoPostal != "" ? ", C.P. " + dir.CodigoPostal : "");

            }

            // Formatted with the current culture's separators, so 1234.5 prints as "1,234.50"
            // under an English culture.
            this.txtP1.ReplaceField("importe", _pagare.Importe.ToString("#,##0.00"));
            this.txtP1.ReplaceField("importeLetra", _pagare.ImporteLetra);
            // Only the first series entry is read, so SeriesPagare needs at least one element
            // here.
            this.txtP1.ReplaceField("fechaVencimiento", _pagare.SeriesPagare[0].Vencimiento.ToString());
            this.txtP1.ReplaceField("noPagare", _pagare.Dias.ToString());
            this.txtP1.ReplaceField("totalPagare", _pagare.TotalPagares.ToString());
            // A value whose text is exactly "0" is treated as absent and the field prints "____"
            // as a blank to fill by hand.
            string interesMoratorio = _pagare.InteresMoratorio.ToString();
            if (interesMoratorio == "0")
            { interesMoratorio = ""; };

            this.txtP1.ReplaceField("interesMoratorio", interesMoratorio != "" ? _pagare.InteresMoratorio.ToString() : "____");
        }
        /// <summary>
        /// Aqui se llena la informacion del aval
        /// </summary>
        private void LlenarDireccionAval(IList<Aval> _deudorAval, DataDynamics.ActiveReports.RichTextBox _txtDeudoresAvales, DataDynamics.ActiveReports.RichTextBox _txtEtiquetaDeudoresAvales)
        {
            string text = "";
            _txtDeudoresAvales.Text = "";

            // The label box's design-time text is kept as a template before clearing, then
            // repeated once per aval.
            string textInicialEtiqueta = _txtEtiquetaDeudoresAvales.Text;
            _txtEtiquetaDeudoresAvales.Text = "";
            string etiquetaFullText = "";

            // Each aval adds: a name line, the street line, the city/state/country/postal line,
            // phone, RFC and a signature line; an empty list leaves both boxes empty.
            foreach (Aval ac in _deudorAval)
            {
                string var = "";
                // Nombre;
                var += " " + ac.Nombre + "\n";
                // Set when any of the four street parts is empty; the street newline is then
                // skipped and one extra newline is added after the postal code instead.
                bool LineSpaceRequired = false;
                // DOMICILIO
                if (ac.Direccion != null)
                {
                    if (ac.Direccion.Calle != "")
                    {
                        var += " " + ac.Direccion.Calle;
                    }

                    if (ac.Direccion.NumeroExterior != "")
                    {
                        var += ", " + ac.Direccion.NumeroExterior;
                    }

                    if (ac.Direccion.NumeroInterior != "")
                    {
                        var += ", " + ac.Direccion.NumeroInterior;
                    }

                    if (ac.Direccion.Colonia != "")
                    {
                        var += ", " + ac.Direccion.Colonia;
                    }

                    // Example: with all four street parts present the block reads name, street,
                    // city, phone, RFC, signature; with one missing it reads name, street and city
                    // joined, an empty line, phone, RFC, signature, so both give the same line
                    // count.
                    if (ac.Direccion.Calle != "" && ac.Direccion.NumeroExterior != "" && ac.Direccion.NumeroInterior != "" && ac.Direccion.Colonia != "")
                    {
                        var += "\n";
                    }
                    else
                    {
                        LineSpaceRequired = true;
                    }
                    //se valida que la ciudad y municipio no sean iguales
                    //si son iguales se pone solo 1
                    string ciudad = ac.Direccion.Ciudad;
                    string municipio = ac.Direccion.Municipio;
                    if (ciudad == municipio)
                    {
                        var += " " + ac.Direccion.Ciudad;
                    }
                    else
                    {
                        var += " " + ac.Direccion.Ciudad + ", " + ac.Direccion.Municipio;
                    }

                    if (ac.Direccion.Estado!=null)
                    {
                        var += ", " + ac.Direccion.EstadoNombre;
                    }

                    // The country gets a ", " prefix only when a state, city or municipality
                    // precedes it; otherwise it is appended bare.
                    if (ac.Direccion.Pais!=null && (ac.Direccion.Estado!=null || ac.Direccion.Ciudad != "" || ac.Direccion.Municipio != ""))

                    {
                        var += ", " + ac.Direccion.PaisNombre;
                    }
                    else
                    {
                        if (ac.Direccion.Pais!=null)
                        {
                            var += ac.Direccion.PaisNombre;
                        }
                    }

                    if (ac.Direccion.CodigoPostal != "")
                    {
                        var += ", C.P. " + ac.Direccion.CodigoPostal;
                    }

                    if (LineSpaceRequired)
                    {
                        var += "\n";
                        LineSpaceRequired = false;
                    }

                    var += "\n";
                    var += " " + ac.Direccion.Telefono + "\n";
                    var += " " + ac.RFC + "\n";
                    // The tabs and spaces push the signature line to the right of the block.
                    var += "\t\t\t           Firma de aceptación ____________________________________\n\n";
                }

                // When the aval has no address only the name line is added, yet the label is still
                // repeated with three line breaks.
                text = text + var;
                //Aqui se imprimen los avales debajo de la fecha respenctiva de cada uno de ellos
                etiquetaFullText = etiquetaFullText + textInicialEtiqueta + " \n\n\n";
            }
            _txtDeudoresAvales.Text = text;
            _txtEtiquetaDeudoresAvales.Text = etiquetaFullText;
        }
        /// <summary>
        /// Aqui se llena la informacion del deudor
        /// </summary>
        private void LlenarDireccionDeudor(IList<Deudor> _deudorAval, DataDynamics.ActiveReports.RichTextBox _txtDeudoresAvales, DataDynamics.ActiveReports.RichTextBox _txtEtiquetaDeudoresAvales)
        {
            // Builds the same block layout as LlenarDireccionAval, but from a list of Deudor.
            string text = "";
            _txtDeudoresAvales.Text = "";

            string textInicialEtiqueta = _txtEtiquetaDeudoresAvales.Text;
            _txtEtiquetaDeudoresAvales.Text = "";
            string etiquetaFullText = "";

            // One block per deudor in list order; the label template is repeated once per entry.
            foreach (Deudor ac in _deudorAval)
            {
                string var = "";
                // Nombre;
                var += " " + ac.Nombre + "\n";
                bool LineSpaceRequired = false;
                // DOMICILIO
                if (ac.Direccion != null)
                {
                    if (ac.Direccion.Calle != "")
                    {
                        var += " " + ac.Direccion.Calle;
                    }

                    if (ac.Direccion.NumeroExterior != "")
                    {
                        var += ", " + ac.Direccion.NumeroExterior;
                    }

                    if (ac.Direccion.NumeroInterior != "")
                    {
                        var += ", " + ac.Direccion.NumeroInterior;
                    }

                    if (ac.Direccion.Colonia != "")
                    {
                        var += ", " + ac.Direccion.Colonia;
                    }

                    if (ac.Direccion.Calle != "" && ac.Direccion.NumeroExterior != "" && ac.Direccion.NumeroInterior != "" && ac.Direccion.Colonia != "")
                    {
                        var += "\n";
                    }
                    else
                    {
                        // Same rule as for avales: an incomplete street keeps the block height by
                        // adding a newline after the postal code.
                        LineSpaceRequired = true;
                    }
                    //se valida que la ciudad y municipio no sean iguales
                    //si son iguales se pone solo 1
                    string ciudad = ac.Direccion.Ciudad;
                    string municipio = ac.Direccion.Municipio;
                    if (ciudad == municipio)
                    {
                        var += " " + ac.Direccion.Ciudad;
                    }
                    else
                    {
                        var += " " + ac.Direccion.Ciudad + ", " + ac.Direccion.Municipio;
                    }
                    if (ac.Direccion.Estado!=null)
                    {
                        var += ", " + ac.Direccion.EstadoNombre;
                    }

                    // Country is prefixed with ", " only when something precedes it on the line.
                    if (ac.Direccion.Pais!=null && (ac.Direccion.Estado!=null || ac.Direccion.Ciudad != "" || ac.Direccion.Municipio != ""))

                    {
                        var += ", " + ac.Direccion.PaisNombre;
                    }
                    else
                    {
                        if (ac.Direccion.Pais!=null)
                        {
                            var += ac.Direccion.PaisNombre;
                        }
                    }

                    if (ac.Direccion.CodigoPostal != "")
                    {
                        var += ", C.P. " + ac.Direccion.CodigoPostal;
                    }

                    if (LineSpaceRequired)
                    {
                        var += "\n";
                        LineSpaceRequired = false;
                    }

                    var += "\n";
                    var += " " + ac.Direccion.Telefono + "\n";
                    var += " " + ac.RFC + "\n";
                    var += "\t\t\t           Firma de aceptación ____________________________________\n\n";
                }

                text = text + var;
                // Three line breaks after each label copy keep it in step with the deudor blocks
                // in the other box.
                etiquetaFullText = etiquetaFullText + textInicialEtiqueta + " \n\n\n";
            }
            _txtDeudoresAvales.Text = text;
            _txtEtiquetaDeudoresAvales.Text = etiquetaFullText;
        }

        private void rptPagare_ReportStart(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Replaces the box's whole content with texto, selects it and centres it; any template
        /// fields in the box are lost.
        /// </summary>
        public void CentrarTexto(DataDynamics.ActiveReports.RichTextBox txt, string texto)
        {
            txt.Text = texto;
            txt.SelectionLength = txt.Text.Length;
            txt.SelectionAlignment = TextAlignment.Center;

        }

        #region ActiveReport Designer generated code
        private Detail details;
        private PageFooter pageFooter;
        private GroupHeader groupHeader1;
        private GroupFooter groupFooter1;
        private Shape Shape6;
        private Label Label15;
        private Picture pic_logotipo;
        private RichTextBox txtLugarExpedicion;
        private RichTextBox txtFechaPagare;
        private TextBox TextBox4;
        private RichTextBox txtP1;
        private TextBox TextBox3;
        private RichTextBox txtObervaciones;
        private ReportInfo ReportInfo1;
        private  Shape Shape5;
        private  Label lbl_leyenda_cfd;
        /// <summary>
        /// Its text and colours are rewritten on every header format by groupHeader1_Format.
        /// </summary>
        private RichTextBox txtSerieFolio;
        private RichTextBox txtDeudores;
        private RichTextBox txtAvales;
        /// <summary>
        /// Narrow box placed at nearly the same Top as txtAvales, just to its left, forming a
        /// column beside it.
        /// </summary>
        private RichTextBox richTextBox2;
        /// <summary>
        /// Narrow box at the same Top as txtDeudores, just to its left.
        /// </summary>
        private RichTextBox richTextBox1;

        /// <summary>
        /// No members are released here beyond what the base report disposes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
            }
            base.Dispose(disposing);
        }
        #region ActiveReports Designer generated code
        /// <summary>
        /// Builds five sections in order: an empty page header, groupHeader1, details, an empty
        /// group footer and a page footer printing "Página {PageNumber} de {PageCount}". Sizes are
        /// in inches on 8.5 by 11 paper with a 7.5 print width. RTF templates come from the class
        /// resources, and Format and FetchData are attached here to the header and fetch handlers
        /// above.
        /// </summary>
        private void InitializeComponent()
        {
            DataDynamics.ActiveReports.PageHeader pageHeader = new DataDynamics.ActiveReports.PageHeader();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(rptPagare));
            this.details = new DataDynamics.ActiveReports.Detail();
            this.TextBox4 = new DataDynamics.ActiveReports.TextBox();
            this.txtP1 = new DataDynamics.ActiveReports.RichTextBox();
            this.TextBox3 = new DataDynamics.ActiveReports.TextBox();
            this.txtObervaciones = new DataDynamics.ActiveReports.RichTextBox();
            this.txtDeudores = new DataDynamics.ActiveReports.RichTextBox();
            this.txtAvales = new DataDynamics.ActiveReports.RichTextBox();
            this.richTextBox2 = new DataDynamics.ActiveReports.RichTextBox();
            this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
            this.ReportInfo1 = new DataDynamics.ActiveReports.ReportInfo();
            this.groupHeader1 = new DataDynamics.ActiveReports.GroupHeader();
            this.Shape6 = new DataDynamics.ActiveReports.Shape();
            this.Label15 = new DataDynamics.ActiveReports.Label();
            this.pic_logotipo = new DataDynamics.ActiveReports.Picture();
            this.txtLugarExpedicion = new DataDynamics.ActiveReports.RichTextBox();
            this.txtFechaPagare = new DataDynamics.ActiveReports.RichTextBox();
            this.Shape5 = new DataDynamics.ActiveReports.Shape();
            this.lbl_leyenda_cfd = new DataDynamics.ActiveReports.Label();
            this.txtSerieFolio = new DataDynamics.ActiveReports.RichTextBox();
            this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
            this.richTextBox1 = new DataDynamics.ActiveReports.RichTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReportInfo1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_logotipo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_leyenda_cfd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // pageHeader
            // 
            pageHeader.Height = 0F;
            pageHeader.Name = "pageHeader";
            // 
            // details
            // 
            this.details.ColumnSpacing = 0F;
            this.details.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.TextBox4,
            this.txtP1,
            this.TextBox3,
            this.txtObervaciones,
            this.txtDeudores,
            this.txtAvales,
            this.richTextBox2,
            this.richTextBox1});
            this.details.Height = 6.009F;
            this.details.Name = "details";
            // 
            // TextBox4
            // 
            this.TextBox4.Height = 0.15F;
            this.TextBox4.Left = 0.05F;
            this.TextBox4.Name = "TextBox4";
            this.TextBox4.Style = "font-size: 9pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.TextBox4.Text = "Aval(es):";
            this.TextBox4.Top = 4.46F;
            this.TextBox4.Width = 2.5F;
            // 
            // txtP1
            // 
            this.txtP1.AutoReplaceFields = true;
            this.txtP1.Font = new System.Drawing.Font("Arial", 10F);
            this.txtP1.Height = 2.942F;
            this.txtP1.Left = 0.04999999F;
            this.txtP1.Name = "txtP1";
            this.txtP1.RTF = resources.GetString("txtP1.RTF");
            this.txtP1.Top = 0.0600028F;
            this.txtP1.Width = 7.1F;
            // 
            // TextBox3
            // 
            this.TextBox3.Height = 0.15F;
            this.TextBox3.Left = 0.04999999F;
            this.TextBox3.Name = "TextBox3";
            this.TextBox3.Style = "font-size: 9pt; font-weight: bold; text-align: left; ddo-char-set: 0";
            this.TextBox3.Text = "Deudor(es):";
            this.TextBox3.Top = 3.110003F;
            this.TextBox3.Width = 2.5F;
            // 
            // txtObervaciones
            // 
            this.txtObervaciones.AutoReplaceFields = true;
            this.txtObervaciones.Font = new System.Drawing.Font("Arial", 10F);
            this.txtObervaciones.Height = 0.2125003F;
            this.txtObervaciones.Left = 0.05F;
            this.txtObervaciones.Name = "txtObervaciones";
            this.txtObervaciones.RTF = resources.GetString("txtObervaciones.RTF");
            this.txtObervaciones.Top = 5.750003F;
            this.txtObervaciones.Width = 7.099999F;
            // 
            // txtDeudores
            // 
            this.txtDeudores.AutoReplaceFields = true;
            this.txtDeudores.CanShrink = true;
            this.txtDeudores.Font = new System.Drawing.Font("Arial", 10F);
            this.txtDeudores.Height = 0.98F;
            this.txtDeudores.Left = 0.78F;
            this.txtDeudores.Name = "txtDeudores";
            this.txtDeudores.RTF = resources.GetString("txtDeudores.RTF");
            this.txtDeudores.Top = 3.313F;
            this.txtDeudores.Width = 6.374999F;
            // 
            // txtAvales
            // 
            this.txtAvales.AutoReplaceFields = true;
            this.txtAvales.CanShrink = true;
            this.txtAvales.Font = new System.Drawing.Font("Arial", 10F);
            this.txtAvales.Height = 0.98F;
            this.txtAvales.Left = 0.78F;
            this.txtAvales.Name = "txtAvales";
            this.txtAvales.RTF = resources.GetString("txtAvales.RTF");
            this.txtAvales.Top = 4.672997F;
            this.txtAvales.Width = 6.365F;
            // 
            // richTextBox2
            // 
            this.richTextBox2.AutoReplaceFields = true;
            this.richTextBox2.CanShrink = true;
            this.richTextBox2.Font = new System.Drawing.Font("Arial", 10F);
            this.richTextBox2.Height = 0.98F;
            this.richTextBox2.Left = 0.08000001F;
            this.richTextBox2.Name = "richTextBox2";
            this.richTextBox2.RTF = resources.GetString("richTextBox2.RTF");
            this.richTextBox2.Top = 4.679F;
            this.richTextBox2.Width = 0.696F;
            // 
            // pageFooter
            // 
            this.pageFooter.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.ReportInfo1});
            this.pageFooter.Height = 0.2F;
            this.pageFooter.Name = "pageFooter";
            // 
            // ReportInfo1
            // 
            this.ReportInfo1.FormatString = "Página {PageNumber} de {PageCount}";
            this.ReportInfo1.Height = 0.2F;
            this.ReportInfo1.Left = 0F;
            this.ReportInfo1.Name = "ReportInfo1";
            this.ReportInfo1.Style = "font-family: Cambria; font-size: 8.25pt; text-align: right; ddo-char-set: 0";
            this.ReportInfo1.Top = 0F;
            this.ReportInfo1.Width = 7.458F;
            // 
            // groupHeader1
            // 
            this.groupHeader1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.Shape6,
            this.Label15,
            this.pic_logotipo,
            this.txtLugarExpedicion,
            this.txtFechaPagare,
            this.Shape5,
            this.lbl_leyenda_cfd,
            this.txtSerieFolio});
            this.groupHeader1.Height = 1.214F;
            this.groupHeader1.Name = "groupHeader1";
            this.groupHeader1.Format += new System.EventHandler(this.groupHeader1_Format);
            // 
            // Shape6
            // 
            this.Shape6.Height = 0.4790001F;
            this.Shape6.Left = 5.422F;
            this.Shape6.Name = "Shape6";
            this.Shape6.RoundingRadius = 30F;
            this.Shape6.Style = DataDynamics.ActiveReports.ShapeType.RoundRect;
            this.Shape6.Top = 0.52F;
            this.Shape6.Width = 1.718001F;
            // 
            // Label15
            // 
            this.Label15.Height = 0.22F;
            this.Label15.HyperLink = null;
            this.Label15.Left = 5.422F;
            this.Label15.Name = "Label15";
            this.Label15.Style = "background-color: Black; color: White; font-family: Cambria; font-size: 12pt; fon" +
    "t-weight: bold; text-align: center; vertical-align: middle; ddo-font-vertical: n" +
    "one";
            this.Label15.Text = "Fecha de Expedición";
            this.Label15.Top = 0.5199996F;
            this.Label15.Width = 1.718001F;
            // 
            // pic_logotipo
            // 
            this.pic_logotipo.Description = "Logotipo";
            this.pic_logotipo.Height = 1F;
            this.pic_logotipo.HyperLink = null;
            this.pic_logotipo.ImageData = null;
            this.pic_logotipo.Left = 0.04999924F;
            this.pic_logotipo.Name = "pic_logotipo";
            this.pic_logotipo.SizeMode = DataDynamics.ActiveReports.SizeModes.Stretch;
            this.pic_logotipo.Top = 0.01999974F;
            this.pic_logotipo.Width = 4F;
            // 
            // txtLugarExpedicion
            // 
            this.txtLugarExpedicion.AutoReplaceFields = true;
            this.txtLugarExpedicion.Font = new System.Drawing.Font("Arial", 10F);
            this.txtLugarExpedicion.Height = 0.15F;
            this.txtLugarExpedicion.Left = 0.04999971F;
            this.txtLugarExpedicion.Name = "txtLugarExpedicion";
            this.txtLugarExpedicion.RTF = resources.GetString("txtLugarExpedicion.RTF");
            this.txtLugarExpedicion.Top = 1.05F;
            this.txtLugarExpedicion.Width = 7.104F;
            // 
            // txtFechaPagare
            // 
            this.txtFechaPagare.AutoReplaceFields = true;
            this.txtFechaPagare.Font = new System.Drawing.Font("Arial", 10F);
            this.txtFechaPagare.Height = 0.2F;
            this.txtFechaPagare.Left = 5.473999F;
            this.txtFechaPagare.Name = "txtFechaPagare";
            this.txtFechaPagare.RTF = resources.GetString("txtFechaPagare.RTF");
            this.txtFechaPagare.Top = 0.7590001F;
            this.txtFechaPagare.Width = 1.626F;
            // 
            // Shape5
            // 
            this.Shape5.Height = 0.4790001F;
            this.Shape5.Left = 5.43F;
            this.Shape5.Name = "Shape5";
            this.Shape5.RoundingRadius = 30F;
            this.Shape5.Style = DataDynamics.ActiveReports.ShapeType.RoundRect;
            this.Shape5.Top = 0F;
            this.Shape5.Width = 1.718001F;
            // 
            // lbl_leyenda_cfd
            // 
            this.lbl_leyenda_cfd.Height = 0.22F;
            this.lbl_leyenda_cfd.HyperLink = null;
            this.lbl_leyenda_cfd.Left = 5.43F;
            this.lbl_leyenda_cfd.Name = "lbl_leyenda_cfd";
            this.lbl_leyenda_cfd.Style = "background-color: Black; color: White; font-family: Cambria; font-size: 12pt; fon" +
    "t-weight: bold; text-align: center; vertical-align: middle; ddo-font-vertical: n" +
    "one";
            this.lbl_leyenda_cfd.Text = "Pagaré";
            this.lbl_leyenda_cfd.Top = 1.024455E-08F;
            this.lbl_leyenda_cfd.Width = 1.718F;
            // 
            // txtSerieFolio
            // 
            this.txtSerieFolio.AutoReplaceFields = true;
            this.txtSerieFolio.Font = new System.Drawing.Font("Arial", 10F);
            this.txtSerieFolio.Height = 0.2F;
            this.txtSerieFolio.Left = 5.480002F;
            this.txtSerieFolio.Name = "txtSerieFolio";
            this.txtSerieFolio.RTF = resources.GetString("txtSerieFolio.RTF");
            this.txtSerieFolio.Top = 0.23F;
            this.txtSerieFolio.Width = 1.626F;
            // 
            // groupFooter1
            // 
            this.groupFooter1.Height = 0F;
            this.groupFooter1.Name = "groupFooter1";
            // 
            // richTextBox1
            // 
            this.richTextBox1.AutoReplaceFields = true;
            this.richTextBox1.CanShrink = true;
            this.richTextBox1.Font = new System.Drawing.Font("Arial", 10F);
            this.richTextBox1.Height = 0.98F;
            this.richTextBox1.Left = 0.09F;
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.RTF = resources.GetString("richTextBox1.RTF");
            this.richTextBox1.Top = 3.313F;
            this.richTextBox1.Width = 0.696F;
            // 
            // rptPagare
            // 
            this.MasterReport = false;
            this.PageSettings.Margins.Left = 0.5F;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 7.5F;
            this.Sections.Add(pageHeader);
            this.Sections.Add(this.groupHeader1);
            this.Sections.Add(this.details);
            this.Sections.Add(this.groupFooter1);
            this.Sections.Add(this.pageFooter);
            this.ShowParameterUI = false;
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font" +
                        "-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: ita" +
                        "lic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.FetchData += new DataDynamics.ActiveReports.ActiveReport.FetchEventHandler(this.rptMonedas_FetchData);
            this.ReportStart += new System.EventHandler(this.rptPagare_ReportStart);
            ((System.ComponentModel.ISupportInitialize)(this.TextBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReportInfo1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_logotipo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_leyenda_cfd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion
        #endregion
    }
}
