/*
 * Sets up the rows and columns of an ActiveReports budget-versus-actual results report at run
 * time. It fills amount and percentage boxes, shows or hides groups of lines in the group footers,
 * and renders an HTML page footer. All of these read flags from the shared _parametros object:
 * SoloImprimirCol1 and SoloImprimirCol2 hide one of the two amount columns, esComparativo decides
 * whether variation and percentage controls appear, and PiePagina holds the footer text. Order
 * matters because the hiding steps only ever set Visible to false. The formatting methods and the
 * line toggle therefore run their hiding passes last, so a control they just made visible is
 * hidden again when the parameters exclude it.
 */
namespace SuperADMINISTRADOR.Web.Reports
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using DataDynamics.ActiveReports;
    using DataDynamics.ActiveReports.Document;
    using dd = DataDynamics.ActiveReports;
    
    /// <summary>
    /// Summary description for rptEstadoResultadosPresupuestos.
    /// </summary>
    public partial class rptEstadoResultadosPresupuestos : DataDynamics.ActiveReports.ActiveReport
    {
        /// <summary>
        /// Switches between two alternative sets of lines in one group footer, chosen by gfTipo: 1
        /// is the rubro footer with prefix "lr", 2 is the subrubro footer with "lsr", and 3 is the
        /// subsubrubro footer with "lssr". Any other value leaves gf null, so callers must pass 1,
        /// 2 or 3.
        /// </summary>
        private void MostrarLineasSaldoAlMomento(bool mostrar, int gfTipo)
        {
            string nameLinea = "lr";
            DataDynamics.ActiveReports.GroupFooter gf = null;
            switch (gfTipo)
            {
                case 1:
                    nameLinea = "lr";
                    gf = this.gfRubro;
                    break;
                case 2:
                    nameLinea = "lsr";
                    gf = this.gfSubRubro;
                    break;
                 case 3:
                    nameLinea = "lssr";
                    gf = this.gfSubSubRubro;
                    break;
            }

            // Controls without a name are skipped, because the prefix test on them cannot be made.
            foreach (DataDynamics.ActiveReports.ARControl ctrl in gf.Controls)
            {
                if ( !String.IsNullOrEmpty(ctrl.Name))
                {
                    // Every named control in this footer whose name starts with the prefix is cast
                    // to Line, so only lines may use these prefixes there.
                    if (ctrl.Name.StartsWith(nameLinea))
                    {
                        var linea = (DataDynamics.ActiveReports.Line)ctrl;
                        // Lines whose names continue with "0" take mostrar, and all the others
                        // take the opposite. For example, mostrar true with gfTipo 2 shows lsr003
                        // and hides lsr102.
                        linea.Visible = linea.Name.StartsWith(nameLinea + "0")
                                            ? mostrar
                                            : !mostrar;
                    }
                }
            }
            // Runs last so that a non-comparative report hides its comparison lines again, even if
            // the toggle above has just made them visible.
            this.ocultarNoComparativo();
        }

        /// <summary>
        /// Hides the controls of one amount column when the parameters ask to print only the other
        /// column. Each list holds that column's header, detail, group-total, percentage and result
        /// boxes, plus its separator lines.
        /// </summary>
        private void MostrarOcultarColumnas()
        {
            var col1 = new List<DataDynamics.ActiveReports.ARControl>
                           {
                               this.txtMesPeriodo, 
                               this.textBox6,
                               this.textBox30,
                               this.txtImportePresupuesto,
                               this.txtImporte,
                               this.txtImporteVariacion,
                               this.txtPorcentaje,
                               this.txtTotalSubSubRubro,
                               this.txtSubSubRubroPorcentaje,
                               this.txtTotalSubRubro,
                               this.txtSubRubroPorcentaje,
                               this.txtTotalRubro,
                               this.txtRubroPorcentaje,
                               this.txtResultadoImporte,
                               this.txtTotalPorcentaje,
                               this.lssr003,
                               this.lssr004,
                               this.lssr102,
                               this.lssr104,
                               this.lssr007,
                               this.lssr008
                           };

            var col2 = new List<DataDynamics.ActiveReports.ARControl>
                           {
                               this.txtMesActual,
                               this.textBox5,
                               this.textBox31,
                               this.txtImporteActualPresupuesto,
                               this.txtImporteActual,
                               this.txtImporteActualVariacion,
                               this.txtPorcentajeActual,
                               this.txtTotalActualSubSubRubro,
                               this.txtSubSubRubroPorcentajeActual,
                               this.txtTotalActualSubRubro,
                               this.txtSubRubroPorcentajeActual,
                               this.txtTotalActualRubro,
                               this.txtRubroPorcentajeActual,
                               this.txtResultadoActualImporte,
                               this.txtTotalPorcentajeActual,
                               this.lssr011,
                               this.lssr012,
                               this.lssr106,
                               this.lssr108,
                               this.lssr015,
                               this.lssr016
                           };

            DataDynamics.ActiveReports.ARControl ctrl;
            // This only hides controls and never shows them. If both flags are set, both columns
            // end up hidden.
            if (_parametros.SoloImprimirCol1)
            {
                foreach (ARControl c in col2)
                {
                    ctrl = c;
                    ctrl.Visible=false;
                }
            }
            if (_parametros.SoloImprimirCol2)
            {
                foreach (ARControl c in col1)
                {
                    ctrl = c;
                    ctrl.Visible=false;
                }
            }
        }

        /// <summary>
        /// Pairs each box with the value at the same index, so _valores needs at least as many
        /// entries as _cajas. Each box is first cleared and hidden, so a box that is reused drops
        /// the value and colour it showed before, and it is shown only for a nonzero amount.
        /// </summary>
        public void FormatosCajas(List<decimal> _valores, List<dd.TextBox> _cajas)
        {
            for (int i = 0; i < _cajas.Count; i++)
            {
                _cajas[i].OutputFormat = "";
                _cajas[i].Value = "";
                _cajas[i].ForeColor = Color.Black;
                _cajas[i].Visible = false;

                // The zero test compares the two-decimal text with the literal "0.00", so its
                // outcome depends on the current culture's decimal separator. With a period
                // separator, 0.004 stays hidden while 0.005 or more is shown.
                if (_valores[i].ToString("0.00") != "0.00")
                {
                    _cajas[i].OutputFormat = "#,##0.00";
                    _cajas[i].Value = _valores[i];
                    // Negative amounts print in red, for example -12.5 shows as -12.50 in red, and
                    // zero or positive amounts print in black.
                    _cajas[i].ForeColor = _valores[i] < Convert.ToDecimal("0.00") ? Color.Red : Color.Black;
                    _cajas[i].Visible = true;
                }
            }
            // Runs after the boxes are made visible, so that boxes belonging to an excluded column
            // are hidden again.
            this.MostrarOcultarColumnas();
        }

        /// <summary>
        /// Works like FormatosCajas, but for percentage boxes shown as whole numbers.
        /// </summary>
        public void FormatosCajasPorcentaje(List<decimal> _valores, List<dd.TextBox> _cajas)
        {
            // Handles only the first two boxes, whatever the list sizes, so both lists need at
            // least two entries.
            for (int i = 0; i < 2; i++)
            {
                _cajas[i].OutputFormat = "";
                _cajas[i].Value = "";
                _cajas[i].ForeColor = Color.Black;
                _cajas[i].Visible = false;

                // Unlike FormatosCajas, this compares the exact value with zero, so a tiny nonzero
                // value such as 0.004 is shown and prints as 0.
                if (_valores[i] != Convert.ToDecimal("0.00"))
                {
                    // The "0" format rounds to a whole number, so 12.6 prints as 13.
                    _cajas[i].OutputFormat = "0";
                    _cajas[i].Value = _valores[i];
                    _cajas[i].ForeColor = _valores[i] < Convert.ToDecimal("0.00") ? Color.Red : Color.Black;
                    _cajas[i].Visible = true;
                }
            }
            
            // Applied last for the same reason as in FormatosCajas, so the column-only flags
            // override the visibility set above.
            this.MostrarOcultarColumnas();
        }

        /// <summary>
        /// For non-comparative reports, hides the variation, percentage and second-amount boxes
        /// together with the separator lines around them in every group footer and the result
        /// section.
        /// </summary>
        private void ocultarNoComparativo()
        {
            // Comparative reports keep every control as it stands, because this method only ever
            // hides controls.
            if(_parametros.esComparativo) return;

            var colOcultaNoComparativo = new List<dd.ARControl>
                                                {
                                                    this.textBox9,
                                                    this.textBox12,
                                                    this.textBox30,
                                                    this.textBox14,
                                                    this.textBox15,
                                                    this.textBox10,
                                                    this.txtImporte,
                                                    this.txtImporteVariacion,
                                                    this.txtPorcentaje,
                                                    this.txtImporteActual,
                                                    this.txtImporteActualVariacion,
                                                    this.txtPorcentajeActual,
                                                    this.txtTotalSubSubRubro,
                                                    this.txtTotalSubSubRubroVariacion,
                                                    this.txtSubSubRubroPorcentaje,
                                                    this.txtTotalActualSubSubRubro,
                                                    this.txtTotalActualSubSubRubroVariacion,
                                                    this.txtSubSubRubroPorcentajeActual,
                                                    this.txtTotalSubRubro,
                                                    this.txtTotalSubRubroVariacion,
                                                    this.txtSubRubroPorcentaje,
                                                    this.txtTotalActualSubRubro,
                                                    this.txtTotalActualSubRubroVariacion,
                                                    this.txtSubRubroPorcentajeActual,
                                                    this.txtTotalRubro,
                                                    this.txtTotalRubroVariacion,
                                                    this.txtRubroPorcentaje,
                                                    this.txtTotalActualRubro,
                                                    this.txtTotalActualRubroVariacion,
                                                    this.txtRubroPorcentajeActual,
                                                    this.txtResultadoImporte,
                                                    this.txtResultadoImporteVariacion,
                                                    this.txtTotalPorcentaje,
                                                    this.txtResultadoActualImporte,
                                                    this.txtResultadoActualImporteVariacion,
                                                    this.txtTotalPorcentajeActual,
                                                    this.lssr102,
                                                    this.lsr102,
                                                    this.lr102,
                                                    this.lssr103,
                                                    this.lsr103,
                                                    this.lr103,
                                                    this.lssr104,
                                                    this.lsr104,
                                                    this.lr104,
                                                    this.lssr106,
                                                    this.lsr106,
                                                    this.lr106,
                                                    this.lssr107,
                                                    this.lsr107,
                                                    this.lr107,
                                                    this.lssr108,
                                                    this.lsr108,
                                                    this.lr108,
                                                    this.lssr003,
                                                    this.lsr003,
                                                    this.lr003,
                                                    this.lssr004,
                                                    this.lsr004,
                                                    this.lr004,
                                                    this.lssr005,
                                                    this.lsr005,
                                                    this.lr005,
                                                    this.lssr006,
                                                    this.lsr006,
                                                    this.lr006,
                                                    this.lssr007,
                                                    this.lsr007,
                                                    this.lr007,
                                                    this.lssr008,
                                                    this.lsr008,
                                                    this.lr008,
                                                    this.lssr011,
                                                    this.lsr011,
                                                    this.lr011,
                                                    this.lssr012,
                                                    this.lsr012,
                                                    this.lr012,
                                                    this.lssr013,
                                                    this.lsr013,
                                                    this.lr013,
                                                    this.lssr014,
                                                    this.lsr014,
                                                    this.lr014,
                                                    this.lssr015,
                                                    this.lsr015,
                                                    this.lr015,
                                                    this.lssr016,
                                                    this.lsr016,
                                                    this.lr016,
                                                    this.lre002,
                                                    this.lre003,
                                                    this.lre004,
                                                    this.lre006,
                                                    this.lre007,
                                                    this.lre008,
                                                    this.lre102,
                                                    this.lre103,
                                                    this.lre104,
                                                    this.lre106,
                                                    this.lre107,
                                                    this.lre108
                                                };
            // Nothing in this method restores visibility, so once it has run for a non-comparative
            // report these controls stay hidden.
            foreach (DataDynamics.ActiveReports.ARControl ar in colOcultaNoComparativo)
            {
                ar.Visible = false;
            }
        }

        /// <summary>
        /// When the page footer text is present, rewrites it and loads it into the rich text
        /// control. The column-hiding pass then runs in every case.
        /// </summary>
        private void reportFooter1_Format(object sender, EventArgs e)
        {
            if (!String.IsNullOrEmpty(_parametros.PiePagina))
            {
                var pagina = _parametros.PiePagina;

                // Each quoted number from 6 to 99 is lowered by 5, for example '10' becomes '5'.
                // Numbers 1 to 5 and 100 or more are left unchanged. The ascending order matters:
                // '11' becomes '6' only after the '6' pass has finished, so no value is shifted
                // twice. A descending loop would turn '11' into '1'.
                for (int i = 6; i < 100; i++)
                {
                    pagina = pagina.Replace("'" + i + "'", "'" + (i-5) + "'");
                }

                // Only the escaped line break is decoded back into a real tag, so the rich text
                // control renders it as a break. Other escaped markup stays as text.
                pagina = pagina.Replace("&lt;br&gt;", "<br>");
                rbPiePagina.Html = pagina;
            }

            // Runs even when there is no footer text, so the column flags still apply when the
            // report footer is formatted.
            MostrarOcultarColumnas();
        }

        /// <summary>
        /// Keeps each box's horizontal position and sets its vertical offset within its section to
        /// 0.1 when saldoAlMomento is true, or to 0.03 otherwise.
        /// </summary>
        private void MoverCajas( bool saldoAlMomento, List<DataDynamics.ActiveReports.TextBox> cajas)
        {
            foreach (DataDynamics.ActiveReports.TextBox txt in cajas)
            {
                txt.Location = new PointF(txt.Location.X, saldoAlMomento ? 0.1f : 0.03f);
            }
        }

        /// <summary>
        /// No resources of its own are released here, so disposal is left to the base report.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
            }
            base.Dispose(disposing);
        }

    }
}
