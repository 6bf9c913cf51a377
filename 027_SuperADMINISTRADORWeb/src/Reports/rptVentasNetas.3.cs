// The constructor and event handlers of rptVentasNetas that its layout (rptVentasNetas.2.cs) wires and
// ReportesController.3.cs (VisualizadorSL, "VENTAS NETAS") calls as new rptVentasNetas(ExtraParams, idEmpresa).
// Written as the sibling rptFacturasPagadaPorLinea.cs does the same job on the same layout (its handlers still bear
// this report's names), less its salesman/customer groups, which this layout has not.
// ExtraParams as VentasController.24.cs builds it: 0 report type ("2" = totals), 1 date to, 3 company/branch
// grouping, 4 forced "true" by the controller, 6 number of line levels, 7 decimals, 8 UsaComision (appended by the
// controller); fields 1, 2, 4, 5, 7 and 8 are read by no code of this report.
using System;
using System.Collections;

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptVentasNetas : DataDynamics.ActiveReports.ActiveReport
    {
        /// <summary>
        /// Kept whole and split again by each handler that needs field 3 (the grouping) or field 6
        /// (the line levels).
        /// </summary>
        private string _extraParams = "";
        /// <summary>
        /// Compared in FetchData with each row's IdEmpresa.
        /// </summary>
        private int idEmpresa = 0;
        bool isTotales = false;
        /// <summary>
        /// Fixed at 2 in DataInitialize; it caps how many line levels are shown.
        /// </summary>
        int lineasSeleccionadas = 0;
        int totalLineas = 0;
        /// <summary>
        /// The effective number of line levels, set in DataInitialize. The footer Format handlers
        /// read it, and ActiveReports raises DataInitialize before fetching or formatting.
        /// </summary>
        int linea = 0;
        /// <summary>
        /// Index of the row FetchData is reading. It starts at 0 and only grows, so it walks the
        /// list once per instance.
        /// </summary>
        int i = 0;

        public rptVentasNetas(string extraParams, int idEmpresa)
        {
            // Creates the sections and controls, defined in the layout part, that the handlers
            // below read and toggle.
            InitializeComponent();

            this.idEmpresa = idEmpresa;
            this._extraParams = extraParams;
            // Field 0 equal to "2" selects totals mode; for example "2|..." gives true. A null
            // extraParams throws NullReferenceException here.
            this.isTotales = (extraParams.Split('|')[0].ToString() == "2");
            // With fewer than seven fields this throws IndexOutOfRangeException, and a non-numeric
            // field 6 throws FormatException; either one stops construction. For example, field 6
            // "3" gives totalLineas 3.
            this.totalLineas = int.Parse(extraParams.Split('|')[6].ToString());
        }

        private void groupEncabezados_Format(object sender, EventArgs e)
        {
        }

        // In totals mode the detail rows are hidden.
        private void detail_Format(object sender, EventArgs e)
        {
            if (this.isTotales)
            {
                // With exactly two line levels in totals mode, the sub-line footer is hidden as
                // well, leaving only the outer totals.
                if (this._extraParams.Split('|')[6] == "2")
                    this.groupFooterSubLinea.Visible = false;

                // Raised for every detail row, so the detail band stays hidden for the whole
                // report.
                this.detail.Visible = false;
                this.groupEncabezados.Height = 25;
            }
        }

        private void rptVentasNetas_DataInitialize(object sender, EventArgs e)
        {
            // linea is the lesser of totalLineas and 2 (0 stays 0); it decides which line-level bands exist.
            lineasSeleccionadas = 2;
            // Trace: totalLineas 5 gives linea 2, 1 gives 1, and 0 gives 0.
            linea = totalLineas;
            if (lineasSeleccionadas < totalLineas && lineasSeleccionadas != 0)
            {
                linea = lineasSeleccionadas;
            }

            if (isTotales)
            {
                // One level in totals mode: textBox57 shows the line total. The sub-line groups
                // lose their DataField so they no longer break on a field, and every band below
                // the line is hidden.
                if (linea == 1)
                {
                    this.textBox57.Visible = true;
                    this.groupFooterLinea.Visible = false;
                    this.groupSubLinea.Visible = false;
                    this.groupSubLinea.DataField = "";
                    this.groupSubsublinea.Visible = false;
                    this.groupSubsublinea.DataField = "";
                    this.groupSubsubsublinea.Visible = false;
                    this.groupSubsubsubsublinea.Visible = false;
                    this.groupFooterSubLinea.Visible = false;
                    this.groupFooterSubsublinea.Visible = false;
                    this.groupFooterSubsubsublinea.Visible = false;
                    this.groupFooterSubsubsubsublinea.Visible = false;
                }

                // Two levels in totals mode: the sub-line group breaks on Linea2 and its footer
                // shows. textBox49 is made visible; groupFooterSubLinea_Format later compares
                // totals against its text.
                if (linea == 2)
                {
                    this.textBox49.Visible = true;
                    this.groupLinea.Visible = true;
                    this.groupSubLinea.Visible = true;
                    this.groupSubLinea.DataField = "Linea2";
                    this.groupFooterSubLinea.Visible = true;
                    this.groupSubsublinea.Visible = false;
                    this.groupSubsubsublinea.Visible = false;
                    this.groupSubsubsubsublinea.Visible = false;
                    this.groupFooterSubsublinea.Visible = false;
                    this.groupFooterSubsubsublinea.Visible = false;
                    this.groupFooterSubsubsubsublinea.Visible = false;
                }
                else if (linea == 3)
                {
                    this.textBox101.Visible = true;
                    this.groupFooterSubsublinea.Visible = false;
                    this.groupLinea.Visible = true;
                    this.groupSubLinea.Visible = true;
                    this.groupSubsublinea.Visible = true;
                    this.groupSubsublinea.DataField = "Linea3";
                    this.groupSubsubsublinea.Visible = false;
                    this.groupSubsubsubsublinea.Visible = false;
                    this.groupFooterSubsubsublinea.Visible = false;
                    this.groupFooterSubsubsubsublinea.Visible = false;
                    if (totalLineas > lineasSeleccionadas && lineasSeleccionadas != 0)
                    {
                        this.groupFooterSubLinea.Visible = false;
                        this.groupFooterSubsublinea.Visible = false;
                        this.groupFooterSucursal.Visible = false;
                    }
                }
                else if (linea == 4)
                {
                    this.groupLinea.Visible = true;
                    this.groupSubLinea.Visible = true;
                    this.groupSubsublinea.Visible = true;
                    this.groupSubsubsubsublinea.Visible = false;
                    this.groupFooterSubsubsublinea.Visible = false;
                    this.groupFooterSubsubsubsublinea.Visible = false;
                }
                else if (linea == 5)
                {
                    this.groupLinea.Visible = true;
                    this.groupSubLinea.Visible = true;
                    this.groupSubsublinea.Visible = true;
                    this.groupSubsubsublinea.Visible = true;
                    this.textBox115.Visible = true;
                    this.groupFooterSubsubsubsublinea.Visible = false;
                }
            }
            else
            {
                // Detail mode: only the sub-line header is turned on, for two levels. textBox49 is
                // hidden, whatever the level count.
                if (linea == 2)
                {
                    this.groupSubLinea.Visible = true;
                }
                this.textBox49.Visible = false;
            }

            // Field 3 names the company/branch grouping. This value regroups the headers on
            // ClaveEmpresa and ClaveSucursal and shows both headers and footers.
            if (_extraParams.Split('|')[3] == "vd.Empresa.Clave*vd.Sucursal.Clave")
            {
                this.groupHeaderEmpresa.Visible = true;
                this.groupHeaderEmpresa.DataField = "ClaveEmpresa";
                this.groupHeaderSucursal.DataField = "ClaveSucursal";
                this.groupFooterEmpresa.Visible = true;
                this.groupHeaderSucursal.Visible = true;
                this.groupFooterSucursal.Visible = true;
                // When there are more levels than the cap (for example totalLineas 3 against 2),
                // the branch footer is hidden again.
                if (totalLineas > lineasSeleccionadas && lineasSeleccionadas != 0)
                {
                    this.groupFooterSucursal.Visible = false;
                }
            }
            else if (_extraParams.Split('|')[3] == "ninguno")
            {
                // No company/branch grouping. Both headers stop breaking on a field, their labels
                // are hidden, the listed boxes move to their section's origin, and the paired
                // boxes below are hidden.
                this.groupHeaderEmpresa.DataField = "";
                this.groupHeaderSucursal.DataField = "";
                this.lblEmpresa.Visible = false;
                this.lblSucursal.Visible = false;
                this.textBox19.Location = new System.Drawing.PointF(0f, 0f);
                this.textBox21.Location = new System.Drawing.PointF(0f, 0f);
                this.txtNombreLinea.Location = new System.Drawing.PointF(0f, 0f);
                this.textBox87.Location = new System.Drawing.PointF(0f, 0f);
                this.textBox88.Location = new System.Drawing.PointF(0f, 0f);
                this.textBox89.Location = new System.Drawing.PointF(0f, 0f);
                this.textBox135.Location = new System.Drawing.PointF(0f, 0f);
                this.textBox134.Location = new System.Drawing.PointF(0f, 0f);
                this.textBox133.Location = new System.Drawing.PointF(0f, 0f);
                this.textBox132.Location = new System.Drawing.PointF(0f, 0f);
                this.textBox131.Location = new System.Drawing.PointF(0f, 0f);
                this.textBox84.Visible = false;
                this.textBox85.Visible = false;
                this.textBox126.Visible = false;
                this.textBox127.Visible = false;
                this.textBox86.Visible = false;
                this.textBox90.Visible = false;
                this.textBox124.Visible = false;
                this.textBox125.Visible = false;
                this.textBox91.Visible = false;
                this.textBox92.Visible = false;
                this.textBox122.Visible = false;
                this.textBox123.Visible = false;
                this.textBox93.Visible = false;
                this.textBox94.Visible = false;
                this.textBox120.Visible = false;
                this.textBox121.Visible = false;
                this.textBox96.Visible = false;
                this.textBox95.Visible = false;
                this.textBox118.Visible = false;
                this.textBox119.Visible = false;
            }
        }

        private void groupSubLinea_BeforePrint(object sender, EventArgs e)
        {
        }

        private void groupLinea_BeforePrint(object sender, EventArgs e)
        {
        }

        // Rows are read by position from the DataSource (VentaNeta items).
        private void rptVentasNetas_FetchData(object sender, DataDynamics.ActiveReports.ActiveReport.FetchEventArgs eArgs)
        {
            // The sender's DataSource must be an IList; any other value throws
            // InvalidCastException.
            IList datos = (IList)((DataDynamics.ActiveReports.ActiveReport)sender).DataSource;
            // i follows the engine's row position; for a 3-row list it reads indexes 0, 1 and 2,
            // and at 3 it returns without changing anything.
            if (i > datos.Count - 1)
                return;

            // Every item must be a VentaNeta, or the cast throws InvalidCastException.
            SuperADMINISTRADOR.Core.VentaNeta item = (SuperADMINISTRADOR.Core.VentaNeta)datos[i];

            if (totalLineas == 2)
            {
                // Only with exactly two levels, and only for rows at NivelLinea 6.
                if (item.NivelLinea == 6)
                {
                    // The i > 0 guard keeps datos[i - 1] from reading index -1. When two
                    // consecutive rows share NombreLinea4, the sub-line header is shortened and
                    // its name box shows NombreLinea5.
                    if (i > 0)
                        if (item.NombreLinea4 == ((SuperADMINISTRADOR.Core.VentaNeta)datos[i - 1]).NombreLinea4)
                        {
                            this.groupSubLinea.Height = 0.130f;
                            this.txtNombreLinea.Text = item.NombreLinea5;
                        }
                }
            }

            // The company header is hidden for rows of the company the report is printed from.
            if (idEmpresa == item.IdEmpresa)
            {
                // Set on every row, so the company header follows the row fetched last.
                this.groupHeaderEmpresa.Visible = false;
            }
            else
            {
                // Rows of other companies show the header again, unless field 3 is "ninguno".
                if (_extraParams.Split('|')[3] != "ninguno")
                    this.groupHeaderEmpresa.Visible = true;
            }

            // Advanced only after the row is used, so datos[i - 1] on the next call is the row
            // just read.
            i++;
        }

        // The footers hide themselves when they would repeat the figure of a visible inner footer.
        private void groupFooterSubsubsubsublinea_Format(object sender, EventArgs e)
        {
            // All footer handlers compare the formatted Text of total boxes, so two figures count
            // as equal only when they print the same, for example "1,234.00".
            string totalSubsubsubsublinea = textBox78.Text;
            string ventasAcumulado = textBox115.Text;

            if (isTotales)
            {
                // Trace: totalLineas 4 gives linea 2, and 4 >= 2 holds, so in totals mode this
                // footer is hidden whatever the figures.
                if (ventasAcumulado == totalSubsubsubsublinea || linea == 5 || (linea == 4 && totalLineas >= linea) || (linea == 3 && totalLineas >= linea) || (linea == 2 && totalLineas >= linea) || (linea == 1 && totalLineas >= linea))
                    this.groupFooterSubsubsubsublinea.Visible = false;
                else
                    this.groupFooterSubsubsubsublinea.Visible = true;
            }
        }

        /// <summary>
        /// Group footers are formatted inner first. By the time this runs, the Visible flag of the
        /// deeper footer was already set for the same group.
        /// </summary>
        private void groupFooterSubsubsublinea_Format(object sender, EventArgs e)
        {
            string totalSubsubsubsublinea = textBox78.Text;
            string totalSubsubsublinea = textBox70.Text;

            // && binds tighter than ||, so the first test is "visible and equal". Trace:
            // totalLineas 3 gives linea 2, and (2 == 2 && 3 >= 2) hides this footer in both modes.
            if (groupFooterSubsubsubsublinea.Visible && totalSubsubsubsublinea == totalSubsubsublinea || (linea == 3 && totalLineas > linea) || (linea == 2 && totalLineas >= linea) || (linea == 1 && totalLineas >= linea))
                this.groupFooterSubsubsublinea.Visible = false;
            else
                this.groupFooterSubsubsublinea.Visible = true;

            // Totals mode also forces off the deeper footer, even after its own handler showed it.
            if (isTotales)
            {
                if ((linea == 4 && totalLineas >= linea) || (linea == 3 && totalLineas >= linea) || (linea == 2 && totalLineas >= linea) || (linea == 1 && totalLineas >= linea))
                {
                    this.groupFooterSubsubsubsublinea.Visible = false;
                    this.groupFooterSubsubsublinea.Visible = false;
                }
            }
        }

        private void groupFooterSubsublinea_Format(object sender, EventArgs e)
        {
            string totalSubsubsubsublinea = textBox78.Text;
            string totalSubsubsublinea = textBox70.Text;
            string totalSubsublinea = textBox62.Text;

            // Hidden when a visible deeper footer already prints the same figure, or when there
            // are one or two levels.
            if (groupFooterSubsubsubsublinea.Visible && totalSubsubsubsublinea == totalSubsublinea || groupFooterSubsubsublinea.Visible && totalSubsubsublinea == totalSubsublinea || (linea == 2 && totalLineas >= linea) || (linea == 1 && totalLineas >= linea))
                this.groupFooterSubsublinea.Visible = false;
            else
                this.groupFooterSubsublinea.Visible = true;

            // For three or fewer levels in totals mode, this and every deeper footer are forced
            // off.
            if (isTotales)
            {
                if ((linea == 3 && totalLineas >= linea) || (linea == 2 && totalLineas >= linea) || (linea == 1 && totalLineas >= linea))
                {
                    this.groupFooterSubsubsubsublinea.Visible = false;
                    this.groupFooterSubsubsublinea.Visible = false;
                    this.groupFooterSubsublinea.Visible = false;
                }
            }
        }

        private void groupFooterSubLinea_Format(object sender, EventArgs e)
        {
            string totalSubsubsubsublinea = textBox78.Text;
            string totalSubsubsublinea = textBox70.Text;
            string totalSubsublinea = textBox62.Text;
            string totalSublinea = txtTotalVentasAcumuladoSublinea.Text;
            string totalLinea = txtTotalVentasAcumulado.Text;
            string total = textBox49.Text;

            // Besides the visible deeper footers, this one is also hidden when the line or
            // sub-line total prints the same as textBox49. Those two tests do not check whether
            // textBox49 is visible.
            if (groupFooterSubsubsubsublinea.Visible && totalSubsubsubsublinea == totalSublinea
                || groupFooterSubsubsublinea.Visible && totalSubsubsublinea == totalSublinea
                || groupFooterSubsublinea.Visible && totalSubsublinea == totalSublinea
                || totalLinea == total
                || totalSublinea == total
                || linea == 1 && totalLineas >= linea)
                this.groupFooterSubLinea.Visible = false;
            else
                this.groupFooterSubLinea.Visible = true;

            // In totals mode with one or two levels, this footer and all deeper ones end up
            // hidden.
            if (isTotales)
            {
                if (linea == 2 && totalLineas >= linea || linea == 1 && totalLineas >= linea)
                {
                    this.groupFooterSubsubsubsublinea.Visible = false;
                    this.groupFooterSubsubsublinea.Visible = false;
                    this.groupFooterSubsublinea.Visible = false;
                    this.groupFooterSubLinea.Visible = false;
                }
            }
        }

        private void groupFooterLinea_Format(object sender, EventArgs e)
        {
            // The line header's total box (textBox57) shows the line subtotal.
            textBox57.Text = txtTotalVentasAcumulado.Text;

            // The line total is compared with every deeper total; the sub-line comparison does not
            // check whether that footer is visible.
            string totalSubsubsubsublinea = textBox78.Text;
            string totalSubsubsublinea = textBox70.Text;
            string totalSubsublinea = textBox62.Text;
            string totalSublinea = txtTotalVentasAcumuladoSublinea.Text;
            string totalLinea = txtTotalVentasAcumulado.Text;

            // When one of these figures matches, Visible is not set here and keeps the value left
            // by the previous group.
            if (!(groupFooterSubsubsubsublinea.Visible && totalSubsubsubsublinea == totalLinea
                || groupFooterSubsubsublinea.Visible && totalSubsubsublinea == totalLinea
                || groupFooterSubsublinea.Visible && totalSubsublinea == totalLinea
                || totalSublinea == totalLinea))
            {
                // A single line level never shows the line footer; otherwise the footer and its
                // four boxes are turned on.
                if (totalLineas != 1)
                {
                    textBox6.Visible = true;
                    txtTotalVentasAcumulado.Visible = true;
                    textBox135.Visible = true;
                    textBox140.Visible = true;
                    this.groupFooterLinea.Visible = true;
                }
                else
                {
                    this.groupFooterLinea.Visible = false;
                }
            }

            if (isTotales)
            {
                if (linea == 1 && totalLineas > linea)
                {
                    this.groupFooterSubsubsubsublinea.Visible = false;
                    this.groupFooterSubsubsublinea.Visible = false;
                    this.groupFooterSubsublinea.Visible = false;
                    this.groupFooterSubLinea.Visible = false;
                    this.groupFooterLinea.Visible = false;
                }
            }
        }

        /// <summary>
        /// textBox15 holds the branch total, compared with every visible inner footer.
        /// </summary>
        private void groupFooterSucursal_Format(object sender, EventArgs e)
        {
            string totalSubsubsubsublinea = textBox78.Text;
            string totalSubsubsublinea = textBox70.Text;
            string totalSubsublinea = textBox62.Text;
            string totalSublinea = txtTotalVentasAcumuladoSublinea.Text;
            string totalLinea = txtTotalVentasAcumulado.Text;
            string sucursales = textBox15.Text;

            if (groupFooterSubsubsubsublinea.Visible && totalSubsubsubsublinea == sucursales
                || groupFooterSubsubsublinea.Visible && totalSubsubsublinea == sucursales
                || groupFooterSubsublinea.Visible && totalSubsublinea == sucursales
                || groupFooterSubLinea.Visible && totalSublinea == sucursales
                || groupFooterLinea.Visible && totalLinea == sucursales)
            {
                this.groupFooterSucursal.Visible = false;
            }
            else
            {
                // When nothing matches, the footer shows again, except with company-only grouping
                // ("vd.Venta.Empresa.Clave") or with "ninguno".
                if (_extraParams.Split('|')[3] != "vd.Venta.Empresa.Clave" && _extraParams.Split('|')[3] != "ninguno")
                    this.groupFooterSucursal.Visible = true;
            }
        }

        /// <summary>
        /// textBox37 holds the company total. It is also compared with the branch total when the
        /// branch footer is visible.
        /// </summary>
        private void groupFooterEmpresa_Format(object sender, EventArgs e)
        {
            string totalSubsubsubsublinea = textBox78.Text;
            string totalSubsubsublinea = textBox70.Text;
            string totalSubsublinea = textBox62.Text;
            string totalSublinea = txtTotalVentasAcumuladoSublinea.Text;
            string totalLinea = txtTotalVentasAcumulado.Text;
            string sucursales = textBox15.Text;
            string empresas = textBox37.Text;

            if (groupFooterSubsubsubsublinea.Visible && totalSubsubsubsublinea == empresas
                || groupFooterSubsubsublinea.Visible && totalSubsubsublinea == empresas
                || groupFooterSubsublinea.Visible && totalSubsublinea == empresas
                || groupFooterSubLinea.Visible && totalSublinea == empresas
                || groupFooterLinea.Visible && totalLinea == empresas
                || groupFooterSucursal.Visible && empresas == sucursales)
            {
                this.groupFooterEmpresa.Visible = false;
            }
            else
            {
                // Shown again unless field 3 is "ninguno". Example: a single branch makes the
                // company and branch totals equal, so the company footer stays hidden.
                if (_extraParams.Split('|')[3] != "ninguno")
                    this.groupFooterEmpresa.Visible = true;
            }
        }

        /// <summary>
        /// Decides whether reportFooterEmpresa prints, using the Visible flags that the group
        /// footers set above.
        /// </summary>
        private void reportFooter1_Format(object sender, EventArgs e)
        {
            string totalSubsubsubsublinea = textBox78.Text;
            string totalSubsubsublinea = textBox70.Text;
            string totalSubsublinea = textBox62.Text;
            string totalSublinea = txtTotalVentasAcumuladoSublinea.Text;
            string totalLinea = txtTotalVentasAcumulado.Text;
            string sucursales = textBox15.Text;
            string empresas = textBox37.Text;
            string totalGeneral = txtTotalGeneralImporteVentasAcumulado.Text;

            // Hidden when any visible footer already prints the grand total. With one company and
            // one branch, the company total equals txtTotalGeneralImporteVentasAcumulado, so the
            // report footer is dropped.
            if (groupFooterSubsubsubsublinea.Visible && totalSubsubsubsublinea == totalGeneral
                || groupFooterSubsubsublinea.Visible && totalSubsubsublinea == totalGeneral
                || groupFooterSubsublinea.Visible && totalSubsublinea == totalGeneral
                || groupFooterSubLinea.Visible && totalSublinea == totalGeneral
                || groupFooterLinea.Visible && totalLinea == totalGeneral
                || groupFooterSucursal.Visible && sucursales == totalGeneral
                || groupFooterEmpresa.Visible && empresas == totalGeneral)
                this.reportFooterEmpresa.Visible = false;
            else
                this.reportFooterEmpresa.Visible = true;
        }

        /// <summary>
        /// BeforePrint runs after Format, once the summary boxes hold their final text. This
        /// re-runs the totals-mode check against the accumulated sales in textBox115.
        /// </summary>
        private void groupFooterSubsubsubsublinea_BeforePrint(object sender, EventArgs e)
        {
            string totalSubsubsubsublinea = textBox78.Text;
            string ventasAcumulado = textBox115.Text;

            if (isTotales)
            {
                // This handler only hides the footer; showing it again is left to
                // groupFooterSubsubsubsublinea_Format.
                if (ventasAcumulado == totalSubsubsubsublinea)
                    this.groupFooterSubsubsubsublinea.Visible = false;
            }
        }
    }
}
