namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// A load's shipping log, printed by Ventas/GuardarParametrosVerificadorBitacoraEmbarque (015 EntregasFlotilla/CargaEntrega
    /// with any configuration but 2; Entidad "VerificadorBitacoraEmbarque", Reporte rptVerificadorBitacoraEmbarque, rows
    /// SuperADMINISTRADOR.Core.rptVerificadorBitacoraEmbarque, one per remission the load delivers): the remission and its
    /// date, the invoice, customer and neighbourhood, vehicle and driver, payment form, boxes and pieces, the remission's
    /// amount, financial discount and net to collect, with their totals. Written from the rows the action builds; no file
    /// gives its layout.
    /// </summary>
    public class rptVerificadorBitacoraEmbarque : rptCatalogoColumnas
    {
        public rptVerificadorBitacoraEmbarque()
            : base("No. Remisiones:",
                   "Remisión|SerieFolioRemision|0.55",
                   "Fecha|FechaRemision|0.6|dd/MM/yyyy",
                   "Factura|SerieFolio|0.5",
                   "Cliente|ClienteNombre|1.1",
                   "Colonia|Colonia|0.6",
                   "Vehículo|VehiculoNombre|0.7",
                   "Chofer|ChoferNombre|0.7",
                   "F. Pago|FormaPago|0.45",
                   "Cajas|CajasCompletas|0.35",
                   "Piezas|TotalPiezas|0.35",
                   "Total|TotalRemision|0.55|#,##0.00",
                   "Desc.|DescuentoFinanciero|0.4|#,##0.00",
                   "Cobro|CobroNeto|0.55|#,##0.00")
        {
            foreach (var total in new[] { "TotalRemision|6.32|0.55", "DescuentoFinanciero|6.91|0.4", "CobroNeto|7.35|0.55" })
            {
                var t = total.Split('|');
                this.groupFooter1.Controls.Add(new DataDynamics.ActiveReports.TextBox
                {
                    Name = "txtTotal" + t[0], DataField = t[0], Top = 0.04F, Height = 0.17F,
                    Left = float.Parse(t[1], System.Globalization.CultureInfo.InvariantCulture), Width = float.Parse(t[2], System.Globalization.CultureInfo.InvariantCulture),
                    SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal, SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Sum,
                    OutputFormat = "#,##0.00", Style = "font-family: Arial; font-size: 7pt; font-weight: bold"
                });
            }
        }
    }
}
