namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The verifier of payments to suppliers, printed by CuentasPorPagar/GuardarParametrosMovimientoPago (015
    /// PopupImpresionPagoCXP; Entidad "MovimientoPagoCXP", rows RptMovimientoPagosCXPEnt as the action reads them, by
    /// company, branch and the order chosen): each paid invoice with its supplier, payment folio and date, concept, method,
    /// series and folio, supplier's invoice, amount, payment and balance, and the number of lines and the total paid.
    /// </summary>
    public class rptMovimientoPagoCXP : rptCatalogoColumnas
    {
        public rptMovimientoPagoCXP()
            : base("No. Documentos:",
                   "Proveedor|ProveedorNombre|1.5",
                   "Pago|FolioPago|0.4",
                   "Fecha|Fecha|0.65|dd/MM/yyyy",
                   "Concepto|ConceptoNombre|0.8",
                   "Mét.|MetodoAbreviacion|0.35",
                   "Serie|Serie|0.35",
                   "Folio|Folio|0.45",
                   "Fact. prov.|FacturaProveedor|0.75",
                   "Importe|Importe|0.7|#,##0.00",
                   "Abono|Abono|0.7|#,##0.00",
                   "Saldo|Saldo|0.7|#,##0.00")
        {
            this.groupFooter1.Controls.Add(new DataDynamics.ActiveReports.TextBox
            {
                Name = "txtTotalAbono", DataField = "Abono", Left = 6.33F, Top = 0.04F, Width = 0.7F, Height = 0.17F,
                SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal, SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Sum,
                OutputFormat = "#,##0.00", Style = "font-family: Arial; font-size: 7pt; font-weight: bold"
            });
        }
    }
}
