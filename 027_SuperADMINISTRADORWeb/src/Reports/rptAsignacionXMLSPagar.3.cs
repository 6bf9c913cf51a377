/*
 * Lays out a Comprobante report whose options come from a pipe-delimited string given to the
 * constructor. The constructor hides the reposition columns, turns on the per-record detail
 * subreport, and rebinds labels and fields for the receptor view or payroll data. At run time,
 * groupEmpresa_Format hides the company header when it repeats the parent report's company label.
 * detail_Format walks the data source with its own counter: it binds each record's Conceptos to
 * the subreport and moves the row's controls to fit one of three breakdown layouts.
 */
#region Using Directives

using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using VelleLio.CFD.Core;

#endregion

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptAsignacionXMLSPagar : DataDynamics.ActiveReports.ActiveReport
    {
        #region Constructors

        /// <summary>
        /// Expects at least four '|' fields, in order: reposition flag, detail flag, type number
        /// and payroll flag. For example, "false|true|1|true" hides the reposition columns, shows
        /// the detail subreport, switches to receptor columns and applies the payroll bindings. A
        /// missing field makes the indexing throw, and a non-boolean or non-integer field makes
        /// Parse throw.
        /// </summary>
        public rptAsignacionXMLSPagar(string parametros)
        {
            InitializeComponent();
            pageFooter.Visible = false;

            bool conReposicion = bool.Parse(parametros.Split('|')[0]);
            _conReposicion = conReposicion;
            _aDetalle = bool.Parse(parametros.Split('|')[1]);
            _tipo = int.Parse(parametros.Split('|')[2]);
            esNomina = bool.Parse(parametros.Split('|')[3]);

            // Without reposition, every reposition, percentage and subtotal control in this list
            // is hidden. The payroll block below makes txtr3, textBox3 and textBox21 visible
            // again.
            if (!conReposicion)
            {
                txte1.Visible =
                    txte2.Visible =
                    textBox77.Visible =
                    txte3.Visible =
                    txte4.Visible =
                    txtPorcReponerEmpresa.Visible =
                    textBox3.Visible =
                    txtr1.Visible =
                    txtr2.Visible =
                    textBox21.Visible =
                    txtr3.Visible =
                    txtr4.Visible =
                    textBox39.Visible =
                    txtPorcReponerConcepto.Visible =
                    txttc1.Visible =
                    txttc2.Visible =
                    textBox46.Visible =
                    txttc3.Visible =
                    txttc4.Visible =
                    textBox42.Visible =
                    txtPorcReponerUsuario.Visible =
                    txtu1.Visible =
                    txtu2.Visible =
                    textBox52.Visible =
                    txtus3.Visible =
                    txtu4.Visible =
                    textBox57.Visible = false;
            }

            subRptDetalle.Visible = _aDetalle;
            // The labels group gets a fixed height only when the subreport is shown.
            if (_aDetalle)
            {
                groupEtiquetas.Height = 0.331f;
            }

            // Type 1 groups by the issuer's RFC and fills the row columns from the Receptor
            // fields. Any other type keeps the designer bindings.
            if (_tipo == 1)
            {
                textBox9.Text = "R.F.C. Receptor";
                textBox10.Text = "Nombre Receptor";
                textBox2.Text = "Emisor";
                txtEmpresa.DataField = "=Emisor.Rfc.ToUpper()";
                groupEmpresa.DataField = "EmisorRfc";
                textBox23.Text = "Total Emisor:";
                textBox16.DataField = "=Receptor.Rfc.ToUpper()";
                textBox17.DataField = "=Receptor.Nombre.ToUpper()";
            }

            // Payroll mode rebinds the "other" column, the totals and txto3 to TotalISRRetenido.
            // It also shows the stamp date, the payment start date and the employment subsidy. The
            // subsidy label and value stay blank when SubsidioEmpleo is zero.
            if (esNomina)
            {

                textBox37.Text = "Percepciones";
                textBox5.Text = "Deducciones sin ISR";
                textBox6.Text = "ISR Retenido";

                txtr3.Visible = true;
                textBox3.Visible = true;
                txtOTrosConcepto.DataField = "TotalISRRetenido";
                textBox25.DataField = "TotalISRRetenido";
                textBox24.DataField = "= \"Tim:\" + FechaGeneradoNomina.ToString(\"dd/MM/yyyy\") + \" \" + (((int)Estatus)==2 ? \"CAN\": \"\")";
                textBox3.DataField = "= FechaInicialPagoNomina.ToString(\"dd/MM/yyyy\")";
                textBox3.Alignment = TextAlignment.Center;
                textBox27.DataField = "TotalISRRetenido";
                txtPorcentajeIvaConcepto.Visible =
                    txtPorcentajeIvaUsuario.Visible =
                    txtPorcentajeIvaEmpresa.Visible = false;
                textBox21.Visible = true;
                txtUnDesgloce.Visible = true;
                txto3.DataField = "= TotalISRRetenido.ToString(\"#,##0.00\")";
                txtr3.DataField = "= SubsidioEmpleo != 0 ? SubsidioEmpleo.ToString(\"#,##0.00\"): \"\"";
                textBox21.DataField = "= SubsidioEmpleo != 0 ? \"Subsidio: \" : \"\"";
                textBox21.Alignment = TextAlignment.Right;
            }
        }

        #endregion

        #region Eventos

        private void groupEmpresa_BeforePrint(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Reads lblEmpresa from the parent report's pageHeader, so this report must run inside a
        /// parent that has that section and control. Otherwise the lookup fails.
        /// </summary>
        private void groupEmpresa_Format(object sender, System.EventArgs e)
        {
            var empresa = ((DataDynamics.ActiveReports.TextBox)this.ParentReport.Sections["pageHeader"].Controls["lblEmpresa"]).Text;

            if (txtEmpresa.Text == empresa)
            {
                groupEmpresa.Visible = false;
            }
        }
        #endregion

        /// <summary>
        /// Holds the four reposition cells of the last formatted row, joined together.
        /// </summary>
        private string ultimoReponer = "";
        private bool _aDetalle = false;
        private bool _conReposicion = true;
        private bool esNomina = false;
        /// <summary>
        /// Index of the record being formatted. It is advanced only at the end of detail_Format, so
        /// it assumes one Format call per record, in data-source order.
        /// </summary>
        private int i = 0;

        System.Collections.Generic.IList<Comprobante> lista = null;
        /// <summary>
        /// The data source is cached on the first call and must be an IList&lt;Comprobante&gt;, or
        /// the cast throws.
        /// </summary>
        private void detail_Format(object sender, System.EventArgs e)
        {
            if (lista == null)
            {
                lista = (System.Collections.Generic.IList<Comprobante>)base.DataSource;
            }

            // A new subreport instance is built for each row so it lists only that Comprobante's
            // Conceptos.
            if (i < lista.Count && _aDetalle)
            {
                var sub = new subrptDetalleDescargaSAT();
                sub.DataSource = lista[i].Conceptos;
                subRptDetalle.Report = sub;
            }

            if (i < lista.Count)
            {
                // The breakdown box is shown for records with a positive IdTipoPoliza. The
                // empty-text branch below can hide it again.
                if (lista[i].IdTipoPoliza > 0)
                {
                    txtDesglose.Visible = true;
                }
            }

            ultimoReponer = string.Format("{0}{1}{2}{3}", txtr1.Text, txtr2.Text, txtr3.Text, txtr4.Text);


            string dato = txtDesglose.Text;

            // A trailing "\n" drops the last two characters, so a single line followed by a
            // newline does not count as multi-line.
            if (dato.EndsWith("\n"))
            {
                dato = dato.Substring(0, dato.Length - 2);
            }

            // True when the remaining breakdown text still contains a line break, meaning it has
            // more than one line.
            bool esCF2 = dato.IndexOf("\n") == -1 ? false : true;
            
            // With no breakdown, the row uses the compact 0.317 height. Its controls sit at 0.16
            // and the subreport at 0.31.
            if (string.IsNullOrEmpty(txtDesglose.Text))
            {
                txtUnDesgloce.Text = "";
                txtDesglose.Visible = false;
                detail.Height = 0.317f;
                textBox12.Location = new System.Drawing.PointF(textBox12.Location.X, 0.16f);
                textBox3.Location = new System.Drawing.PointF(textBox3.Location.X, 0.16f);
                textBox24.Location = new System.Drawing.PointF(textBox24.Location.X, 0.16f);
                txtr1.Location = new System.Drawing.PointF(txtr1.Location.X, 0.16f);
                txtr2.Location = new System.Drawing.PointF(txtr2.Location.X, 0.16f);
                textBox21.Location = new System.Drawing.PointF(textBox21.Location.X, 0.16f);
                txtr3.Location = new System.Drawing.PointF(txtr3.Location.X, 0.16f);
                txtr4.Location = new System.Drawing.PointF(txtr4.Location.X, 0.16f);
                subRptDetalle.Location = new System.Drawing.PointF(subRptDetalle.Location.X, 0.31f);
            }
            else
            {

                // A one-line breakdown is reduced to its label. For example, "Diario: 123" shows
                // "Diario:" in txtUnDesgloce, while the full box stays hidden and the row stays
                // compact.
                if (!esCF2)
                {
                    txtUnDesgloce.Text = txtDesglose.Text.Split(':')[0] + ":";
                    txtDesglose.Visible = false;
                    detail.Height = 0.317f;
                    textBox12.Location = new System.Drawing.PointF(textBox12.Location.X, 0.16f);
                    textBox3.Location = new System.Drawing.PointF(textBox3.Location.X, 0.16f);
                    textBox24.Location = new System.Drawing.PointF(textBox24.Location.X, 0.16f);
                    txtr1.Location = new System.Drawing.PointF(txtr1.Location.X, 0.16f);
                    txtr2.Location = new System.Drawing.PointF(txtr2.Location.X, 0.16f);
                    textBox21.Location = new System.Drawing.PointF(textBox21.Location.X, 0.16f);
                    txtr3.Location = new System.Drawing.PointF(txtr3.Location.X, 0.16f);
                    txtr4.Location = new System.Drawing.PointF(txtr4.Location.X, 0.16f);
                    subRptDetalle.Location = new System.Drawing.PointF(subRptDetalle.Location.X, 0.31f);
                }
                else
                {
                    // A multi-line breakdown shows the full box and doubles the row height to
                    // 0.625, pushing the controls down to 0.31. The subreport keeps whatever
                    // position it already has.
                    txtUnDesgloce.Text = "";
                            txtDesglose.Visible = true;
                    detail.Height = 0.625f;
                    textBox12.Location = new System.Drawing.PointF(textBox12.Location.X, 0.31f);
                    textBox3.Location = new System.Drawing.PointF(textBox3.Location.X, 0.31f);
                    textBox24.Location = new System.Drawing.PointF(textBox24.Location.X, 0.31f);
                    txtr1.Location = new System.Drawing.PointF(txtr1.Location.X, 0.31f);
                    txtr2.Location = new System.Drawing.PointF(txtr2.Location.X, 0.31f);
                    textBox21.Location = new System.Drawing.PointF(textBox21.Location.X, 0.31f);
                    txtr3.Location = new System.Drawing.PointF(txtr3.Location.X, 0.31f);
                    txtr4.Location = new System.Drawing.PointF(txtr4.Location.X, 0.31f);

                }

            }




            // The formatted amount is parsed after its thousands separators are removed, so
            // "1,234.50" becomes 1234.50. A zero amount clears the breakdown label. Text that is
            // not numeric makes Parse throw.
            decimal r = decimal.Parse(txto3.Text.Replace(",", ""));
            if (r == 0)
            {
                txtUnDesgloce.Text = "";
            }

            // Moves on to the next Comprobante, so the next Format call reads the next list entry.
            i++;
        }
    }
}
