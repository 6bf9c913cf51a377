using DataDynamics.ActiveReports;

namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The bank analysis of a day (Tesoreria/ImprimirAnalisisBancos, key AnalisisBancos): a row per bank with its balances,
    /// deposits, payments and other movements; then the day's deposits by branch and concept (subRptAnalisisBancos over
    /// ReportesController.ListObject2), or, for balances only (ExtraParams "soloSaldos|elaboró|revisó|autorizó|date"), the
    /// names who made, reviewed and authorized it.
    /// </summary>
    public class rptAnalisisBancos : rptCatalogoColumnas
    {
        public rptAnalisisBancos(string extraParams)
            : base("Bancos:",
                   "Banco|NombreBanco|1.3",
                   "Saldo Anterior|SaldoAnterior|0.85",
                   "Depósitos|Deposito|0.85",
                   "Total|Total|0.85",
                   "Egresos|Egreso|0.8",
                   "Saldo|Saldo|0.85",
                   "Otros Mov.|OtrosMovimientos|0.8",
                   "Saldo Final|SaldoFinal|0.85")
        {
            for (int i = 1; i < this.detail.Controls.Count; i++)
                ((TextBox)this.detail.Controls[i]).OutputFormat = "#,##0.00";
            string[] extra = (extraParams ?? "").Split('|');
            var pie = new ReportFooter { Name = "reportFooter1", Height = 0.6F };
            if (extra[0].ToLowerInvariant() == "true")
            {
                for (int i = 1; i <= 3 && i < extra.Length; i++)
                    pie.Controls.Add(new Label
                    {
                        Name = "lblFirma" + i, Text = new[] { "", "Elaboró: ", "Revisó: ", "Autorizó: " }[i] + extra[i], Left = 0.02F + (i - 1) * 2.7F, Top = 0.3F, Width = 2.6F, Height = 0.2F,
                        Style = "font-family: Arial; font-size: 8pt; font-weight: bold"
                    });
            }
            else
            {
                var detalle = new subRptAnalisisBancos { DataSource = SuperADMINISTRADOR.Web.Controllers.ReportesController.ListObject2 };
                pie.Controls.Add(new SubReport { Name = "subDetalle", Report = detalle, Left = 0F, Top = 0.1F, Width = 8F, Height = 0.4F });
            }
            this.Sections.Add(pie);
        }
    }
}
