namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The post-dated cheques' verifier, printed by Ventas/GuardarParametrosChequesPosfechados (015 CuentasPorCobrar
    /// VerificadorChequesPosfechados; Entidad and Reporte "VerificadorChequePosfechado", rows of ServiciosChequePosfechado.
    /// ObtenerVerificadorChequesPosfechados, one per invoice each cheque pays, of the cheques applied in the dates): the
    /// cheque's folio, bank, number, customer, date it applies and amount, beside each invoice's series, folio, amount paid
    /// and balance left, with the total paid.
    /// </summary>
    public class rptVerificadorChequePosfechado : rptCatalogoColumnas
    {
        public rptVerificadorChequePosfechado()
            : base("No. Facturas:",
                   "Folio|Folio|0.5",
                   "Banco|BancoNombre|1.0",
                   "Cheque|NumeroCheque|0.7",
                   "Cliente|ClienteNombre|1.5",
                   "Aplica|FechaAplicaCheque|0.65|dd/MM/yyyy",
                   "Importe|ImporteCheque|0.75|#,##0.00",
                   "Serie|Serie|0.3",
                   "Factura|FolioFactura|0.5",
                   "Abonar|Abonar|0.7|#,##0.00",
                   "Saldo|SaldoFactura|0.7|#,##0.00")
        {
            this.groupFooter1.Controls.Add(new DataDynamics.ActiveReports.TextBox
            {
                Name = "txtTotalAbonar", DataField = "Abonar", Left = 6.24F, Top = 0.04F, Width = 0.7F, Height = 0.17F,
                SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal, SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Sum,
                OutputFormat = "#,##0.00", Style = "font-family: Arial; font-size: 7pt; font-weight: bold"
            });
        }
    }
}
