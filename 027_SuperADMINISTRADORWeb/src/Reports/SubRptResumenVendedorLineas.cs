/*
 * Lays out a subreport that groups its rows by IdVendedor. Each group's header prints the
 * salesman's key and name with the column headings under it, the detail prints one line with its
 * sales amount and kilos, and the footer prints the group's subtotals. Etiqueta and Caja build
 * every label and text box with the shared height and font, and InitializeComponent places them
 * and adds the three sections in header, detail, footer order.
 */
namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The salesman's sales by line of the general salesman summary (rptResumenGeneralVendedor): the salesman, one row per line (VentaLineaVendedor) with its sales and kilos, and the totals (advance payments are not added to the sales total).
    /// </summary>
    public class SubRptResumenVendedorLineas : DataDynamics.ActiveReports.ActiveReport
    {
        private DataDynamics.ActiveReports.GroupHeader groupHeader1;
        private DataDynamics.ActiveReports.Detail detail;
        private DataDynamics.ActiveReports.GroupFooter groupFooter1;
        private DataDynamics.ActiveReports.Label lblLinea;
        private DataDynamics.ActiveReports.TextBox txtLinea;
        private DataDynamics.ActiveReports.Label lblImporteVenta;
        private DataDynamics.ActiveReports.TextBox txtImporteVenta;
        private DataDynamics.ActiveReports.Label lblKilos;
        private DataDynamics.ActiveReports.TextBox txtKilos;

        /// <summary>
        /// Bound to an expression rather than a field: ClaveVendedor and NombreVendedor joined by a
        /// space.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtVendedor;
        private DataDynamics.ActiveReports.Label lblTotal;
        private DataDynamics.ActiveReports.TextBox txtTotalImporte;
        private DataDynamics.ActiveReports.TextBox txtTotalKilos;

        public SubRptResumenVendedorLineas()
        {
            InitializeComponent();
        }

        #region ActiveReport Designer generated code
        private static DataDynamics.ActiveReports.Label Etiqueta(string nombre, string texto, float left, float width)
        {
            var etiqueta = new DataDynamics.ActiveReports.Label();
            etiqueta.Name = nombre;
            etiqueta.Text = texto;
            etiqueta.Height = 0.15F;
            etiqueta.Left = left;
            etiqueta.Top = 0F;
            etiqueta.Width = width;
            etiqueta.Style = "font-family: Verdana; font-size: 7pt; font-weight: bold";
            return etiqueta;
        }

        private static DataDynamics.ActiveReports.TextBox Caja(string nombre, string campo, string formato, float left, float width)
        {
            var caja = new DataDynamics.ActiveReports.TextBox();
            caja.Name = nombre;
            caja.DataField = campo;
            caja.OutputFormat = formato;
            caja.Height = 0.15F;
            caja.Left = left;
            caja.Top = 0F;
            caja.Width = width;
            caja.Style = "font-family: Verdana; font-size: 7pt";
            return caja;
        }

        /// <summary>
        /// The headings are moved to Top 0.15 so they sit below the salesman line inside the
        /// 0.3-high header. The footer's amount total sums ImporteSuma, a different field from the
        /// detail's ImporteVenta, and both totals restart with each groupHeader1 group.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupHeader1 = new DataDynamics.ActiveReports.GroupHeader();
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
            this.lblLinea = Etiqueta("lblLinea", "Línea", 0.3F, 3F);
            this.txtLinea = Caja("txtLinea", "Linea", null, 0.3F, 3F);
            this.lblImporteVenta = Etiqueta("lblImporteVenta", "Importe Venta", 3.35F, 1.4F);
            this.txtImporteVenta = Caja("txtImporteVenta", "ImporteVenta", "#,##0.00", 3.35F, 1.4F);
            this.lblKilos = Etiqueta("lblKilos", "Kilos", 4.8F, 1.2F);
            this.txtKilos = Caja("txtKilos", "Kilos", "#,##0.00", 4.8F, 1.2F);
            this.txtVendedor = Caja("txtVendedor", "= ClaveVendedor + \" \" + NombreVendedor", null, 0F, 5F);
            this.txtVendedor.Style = "font-family: Verdana; font-size: 7pt; font-weight: bold";
            foreach (var etiqueta in new[] { this.lblLinea, this.lblImporteVenta, this.lblKilos })
            {
                etiqueta.Top = 0.15F;
            }
            this.lblTotal = Etiqueta("lblTotal", "Total:", 0.3F, 3F);
            this.txtTotalImporte = Caja("txtTotalImporte", "ImporteSuma", "#,##0.00", 3.35F, 1.4F);
            this.txtTotalKilos = Caja("txtTotalKilos", "Kilos", "#,##0.00", 4.8F, 1.2F);
            foreach (var total in new[] { this.txtTotalImporte, this.txtTotalKilos })
            {
                total.SummaryGroup = "groupHeader1";
                total.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
                total.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
                total.Style = "font-family: Verdana; font-size: 7pt; font-weight: bold";
            }
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // groupHeader1
            // 
            this.groupHeader1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtVendedor,
            this.lblLinea,
            this.lblImporteVenta,
            this.lblKilos});
            this.groupHeader1.DataField = "IdVendedor";
            this.groupHeader1.Height = 0.3F;
            this.groupHeader1.Name = "groupHeader1";
            // 
            // detail
            // 
            this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtLinea,
            this.txtImporteVenta,
            this.txtKilos});
            this.detail.Height = 0.15F;
            this.detail.Name = "detail";
            // 
            // groupFooter1
            // 
            this.groupFooter1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.lblTotal,
            this.txtTotalImporte,
            this.txtTotalKilos});
            this.groupFooter1.Height = 0.15F;
            this.groupFooter1.Name = "groupFooter1";
            // 
            // SubRptResumenVendedorLineas
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 6.05F;
            this.Sections.Add(this.groupHeader1);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooter1);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
        #endregion
    }
}
