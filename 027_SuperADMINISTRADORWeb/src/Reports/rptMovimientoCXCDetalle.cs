namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The receivables' aged balances, printed by CuentasPorCobrar/GuardarParametrosSaldosCXCSL (015 CuentasPorCobrar
    /// SaldosCuentasPorCobrar; Entidad "MovimientoCXCDetalle", rows AnalisisSaldoDTO of ServiciosMovimientoCXC.ObtenerSaldo)
    /// where its Reporte has no layout of its own: "SALDOSConColumnas" (the screen's maturity columns) and
    /// "SALDOSRelacionAnaliticas" (its special analytic report); "SALDOS" and "SALDOS_IVA" print rptSaldos and rptSaldos_IVA.
    /// Each document of a customer with its date, due date, amount, what is overdue (and its days) and what is to fall due
    /// (and its days), with the totals overdue and to fall due.
    /// </summary>
    public class rptMovimientoCXCDetalle : rptCatalogoColumnas
    {
        public rptMovimientoCXCDetalle()
            : base("No. Documentos:",
                   "Cliente|ClienteClave|0.5",
                   "Nombre|ClienteNombre|1.6",
                   "Documento|Documento|0.7",
                   "Fecha|Fecha|0.65|dd/MM/yyyy",
                   "Vence|FechaVencimiento|0.65|dd/MM/yyyy",
                   "Importe|ImporteMovimiento|0.8|#,##0.00",
                   "Vencido|ImporteVencido|0.8|#,##0.00",
                   "Dias|DiasVencido|0.35",
                   "Por Vencer|ImporteVencer|0.8|#,##0.00",
                   "Dias|DiasVencer|0.35")
        {
            foreach (var total in new[] { new { Campo = "ImporteVencido", Left = 5.16F }, new { Campo = "ImporteVencer", Left = 6.39F } })
                this.groupFooter1.Controls.Add(new DataDynamics.ActiveReports.TextBox
                {
                    Name = "txtTotal" + total.Campo, DataField = total.Campo, Left = total.Left, Top = 0.04F, Width = 0.8F, Height = 0.17F,
                    SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal, SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Sum,
                    OutputFormat = "#,##0.00", Style = "font-family: Arial; font-size: 7pt; font-weight: bold"
                });
        }
    }
}
