namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The invoices delivered to the customer who takes the goods, printed by Ventas/VerificadorFacturasClienteLleva (015
    /// ControlSalidaCaseta/VerificadorFacturasClienteLlevaMercancia; Entidad "VerificadorFacturasClienteLleva", rows
    /// FacturaClienteLleva, one per invoice delivered in the dates): branch, kind, series and folio, customer, issue and
    /// delivery dates, the user who delivered, by our account or not, and amount, with the total. Written from the rows the
    /// action builds; no file gives its layout.
    /// </summary>
    public class rptVerificadorFacturasClienteLleva : rptCatalogoColumnas
    {
        public rptVerificadorFacturasClienteLleva()
            : base("No. Facturas:",
                   "Sucursal|NombreSucursal|0.9",
                   "Comprobante|NombreTipoComprobante|0.9",
                   "Serie Folio|SerieFolio|0.7",
                   "Cliente|NombreCliente|1.6",
                   "Emisión|Emision|0.65|dd/MM/yyyy",
                   "Entrega|FechaEntrega|0.65|dd/MM/yyyy",
                   "Entregó|NombreUsuario|1.0",
                   "N. Cuenta|EsPorNuestraCuenta|0.5",
                   "Total|Total|0.7|#,##0.00")
        {
            this.groupFooter1.Controls.Add(new DataDynamics.ActiveReports.TextBox
            {
                Name = "txtTotal", DataField = "Total", Left = 7.24F, Top = 0.04F, Width = 0.7F, Height = 0.17F,
                SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal, SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Sum,
                OutputFormat = "#,##0.00", Style = "font-family: Arial; font-size: 7pt; font-weight: bold"
            });
        }
    }
}
