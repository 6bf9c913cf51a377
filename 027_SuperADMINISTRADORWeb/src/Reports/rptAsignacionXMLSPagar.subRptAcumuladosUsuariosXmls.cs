/*
 * Lays out a subreport with one column-heading band, a detail band per person or cash register,
 * and an empty footer. Etiqueta and Caja give every control the same 0.15 height and Arial 8pt
 * font. InitializeComponent puts the amount columns at top 0 and their reimbursement counterparts
 * at top 0.15, with the same left and width. The constructor then decides whether that second row
 * shows.
 */
namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The accumulated figures per person/cash register at the end of rptAsignacionXMLSPagar: one row per
    /// AcumuladoUsuarioXml with its subtotal, VAT, other taxes and total, and below them the amounts to reimburse
    /// when the report prints with reimbursement. The columns stand where the parent report prints the same amounts.
    /// </summary>
    public class subRptAcumuladosUsuariosXmls : DataDynamics.ActiveReports.ActiveReport
    {
        private DataDynamics.ActiveReports.GroupHeader groupHeader1;
        private DataDynamics.ActiveReports.Detail detail;
        private DataDynamics.ActiveReports.GroupFooter groupFooter1;
        private DataDynamics.ActiveReports.Label lblNombreUsuario;
        private DataDynamics.ActiveReports.Label lblSubtotal;
        private DataDynamics.ActiveReports.Label lblIva;
        private DataDynamics.ActiveReports.Label lblOtros;
        private DataDynamics.ActiveReports.Label lblTotal;
        private DataDynamics.ActiveReports.TextBox txtNombreUsuario;
        private DataDynamics.ActiveReports.TextBox txtSubtotal;
        private DataDynamics.ActiveReports.TextBox txtIva;
        private DataDynamics.ActiveReports.TextBox txtOtros;
        private DataDynamics.ActiveReports.TextBox txtTotal;
        private DataDynamics.ActiveReports.Label lblReponer;
        private DataDynamics.ActiveReports.TextBox txtSubtotalReponer;
        private DataDynamics.ActiveReports.TextBox txtIvaReponer;
        private DataDynamics.ActiveReports.TextBox txtOtrosReponer;
        private DataDynamics.ActiveReports.TextBox txtTotalReponer;

        /// <summary>
        /// InitializeComponent must run first, because the visibility and height changes below act
        /// on the controls it creates.
        /// </summary>
        public subRptAcumuladosUsuariosXmls(bool conReposicion)
        {
            InitializeComponent();
            if (!conReposicion)
            {
                // Without reimbursement, the Reponer label and its four amounts are hidden
                // together.
                lblReponer.Visible =
                    txtSubtotalReponer.Visible =
                    txtIvaReponer.Visible =
                    txtOtrosReponer.Visible =
                    txtTotalReponer.Visible = false;
                // Halving the detail from 0.3 drops the now-empty second row, so each person takes
                // a single 0.15 line.
                detail.Height = 0.15F;
            }
        }

        #region ActiveReport Designer generated code
        /// <summary>
        /// The alignment argument is appended to the style text, so it must be a CSS text-align
        /// value such as left or right.
        /// </summary>
        private static DataDynamics.ActiveReports.Label Etiqueta(string nombre, string texto, float left, float top, float width, string alineacion)
        {
            var etiqueta = new DataDynamics.ActiveReports.Label();
            etiqueta.Name = nombre;
            etiqueta.Text = texto;
            etiqueta.Height = 0.15F;
            etiqueta.Left = left;
            etiqueta.Top = top;
            etiqueta.Width = width;
            etiqueta.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: " + alineacion;
            return etiqueta;
        }

        private static DataDynamics.ActiveReports.TextBox Caja(string nombre, string campo, string formato, float left, float top, float width)
        {
            var caja = new DataDynamics.ActiveReports.TextBox();
            caja.Name = nombre;
            caja.DataField = campo;
            caja.OutputFormat = formato;
            caja.Height = 0.15F;
            caja.Left = left;
            caja.Top = top;
            caja.Width = width;
            // Boxes with a number format align right, and boxes without one, such as the name,
            // align left.
            caja.Style = "font-family: Arial; font-size: 8pt; text-align: " + (formato == null ? "left" : "right");
            return caja;
        }

        private void InitializeComponent()
        {
            this.groupHeader1 = new DataDynamics.ActiveReports.GroupHeader();
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
            this.lblNombreUsuario = Etiqueta("lblNombreUsuario", "Persona/Caja", 0.061F, 0F, 4.3F, "left");
            this.lblSubtotal = Etiqueta("lblSubtotal", "Subtotal", 4.465F, 0F, 0.835F, "right");
            this.lblIva = Etiqueta("lblIva", "IVA", 5.32F, 0F, 0.643F, "right");
            this.lblOtros = Etiqueta("lblOtros", "Otros", 6.77F, 0F, 0.73F, "right");
            this.lblTotal = Etiqueta("lblTotal", "Total", 7.52F, 0F, 0.741F, "right");
            this.txtNombreUsuario = Caja("txtNombreUsuario", "NombreUsuario", null, 0.061F, 0F, 4.3F);
            this.txtSubtotal = Caja("txtSubtotal", "Subtotal", "#,##0.00", 4.465F, 0F, 0.835F);
            this.txtIva = Caja("txtIva", "Iva", "#,##0.00", 5.32F, 0F, 0.643F);
            this.txtOtros = Caja("txtOtros", "Otros", "#,##0.00", 6.77F, 0F, 0.73F);
            this.txtTotal = Caja("txtTotal", "Total", "#,##0.00", 7.52F, 0F, 0.741F);
            this.lblReponer = Etiqueta("lblReponer", "Reponer:", 3.5F, 0.15F, 0.9F, "right");
            this.txtSubtotalReponer = Caja("txtSubtotalReponer", "SubtotalReponer", "#,##0.00", 4.465F, 0.15F, 0.835F);
            this.txtIvaReponer = Caja("txtIvaReponer", "IvaReponer", "#,##0.00", 5.32F, 0.15F, 0.643F);
            this.txtOtrosReponer = Caja("txtOtrosReponer", "OtrosReponer", "#,##0.00", 6.77F, 0.15F, 0.73F);
            this.txtTotalReponer = Caja("txtTotalReponer", "TotalReponer", "#,##0.00", 7.52F, 0.15F, 0.741F);
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // groupHeader1
            // 
            this.groupHeader1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.lblNombreUsuario,
            this.lblSubtotal,
            this.lblIva,
            this.lblOtros,
            this.lblTotal});
            this.groupHeader1.Height = 0.15F;
            this.groupHeader1.Name = "groupHeader1";
            // 
            // detail
            // 
            this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtNombreUsuario,
            this.txtSubtotal,
            this.txtIva,
            this.txtOtros,
            this.txtTotal,
            this.lblReponer,
            this.txtSubtotalReponer,
            this.txtIvaReponer,
            this.txtOtrosReponer,
            this.txtTotalReponer});
            this.detail.Height = 0.3F;
            this.detail.Name = "detail";
            // 
            // groupFooter1
            // 
            this.groupFooter1.Height = 0F;
            this.groupFooter1.Name = "groupFooter1";
            // 
            // subRptAcumuladosUsuariosXmls
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 9.021F;
            this.Sections.Add(this.groupHeader1);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooter1);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
        #endregion
    }
}
