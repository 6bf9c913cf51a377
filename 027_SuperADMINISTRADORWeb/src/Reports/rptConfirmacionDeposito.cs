namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Confirmación de depósito: one page per ConfirmacionDeposito of the data source (ServiciosConfirmacionDeposito.Imprimir),
    /// with the company's logo in Logotipo and its watermark set by the caller.
    /// </summary>
    public partial class rptConfirmacionDeposito : DataDynamics.ActiveReports.ActiveReport
    {
        public rptConfirmacionDeposito()
        {
            InitializeComponent();
        }
    }
}
