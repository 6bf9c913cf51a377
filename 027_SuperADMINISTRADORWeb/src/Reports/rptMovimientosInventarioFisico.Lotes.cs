// The lots subreport that rptMovimientosInventarioFisico's FetchData (.2) puts under a row whose article carries lots
// (its ListaLotesdeInventario), which no file holds: one line per lot (identifier, expiry date, quantity), in the
// plainest layout. Fields as LotesdeInventarioFisico names them.
namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Three text boxes share one 0.16-inch row at 0–1.2, 1.2–2.1 and 2.1–3.0 inches, which exactly
    /// fills the 3-inch PrintWidth. Widening a column means moving the next column's Left and
    /// raising PrintWidth as well.
    /// </summary>
    public class subRptInvFisicoLotesCaducidades : DataDynamics.ActiveReports.ActiveReport
    {
        public subRptInvFisicoLotesCaducidades()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.txtIdentificador = new DataDynamics.ActiveReports.TextBox();
            this.txtFechaCaducidad = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad = new DataDynamics.ActiveReports.TextBox();
            this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] { this.txtIdentificador, this.txtFechaCaducidad, this.txtCantidad });
            this.detail.Height = 0.16F;
            this.detail.Name = "detail";
            this.txtIdentificador.DataField = "Identificador";
            this.txtIdentificador.Height = 0.16F;
            this.txtIdentificador.Left = 0F;
            this.txtIdentificador.Name = "txtIdentificador";
            this.txtIdentificador.Top = 0F;
            this.txtIdentificador.Width = 1.2F;
            this.txtFechaCaducidad.DataField = "FechaCaducidad";
            this.txtFechaCaducidad.Height = 0.16F;
            this.txtFechaCaducidad.Left = 1.2F;
            this.txtFechaCaducidad.Name = "txtFechaCaducidad";
            this.txtFechaCaducidad.Top = 0F;
            this.txtFechaCaducidad.Width = 0.9F;
            this.txtFechaCaducidad.OutputFormat = "dd/MM/yyyy";
            this.txtCantidad.DataField = "CantidadOriginal";
            this.txtCantidad.Height = 0.16F;
            this.txtCantidad.Left = 2.1F;
            this.txtCantidad.Name = "txtCantidad";
            this.txtCantidad.Top = 0F;
            this.txtCantidad.Width = 0.9F;
            this.txtCantidad.OutputFormat = "###,##0.00";
            this.txtCantidad.Style = "text-align: right";
            this.MasterReport = false;
            this.PrintWidth = 3F;
            this.Sections.Add(this.detail);
        }

        private DataDynamics.ActiveReports.Detail detail;
        private DataDynamics.ActiveReports.TextBox txtIdentificador;
        private DataDynamics.ActiveReports.TextBox txtFechaCaducidad;
        private DataDynamics.ActiveReports.TextBox txtCantidad;
    }
}
