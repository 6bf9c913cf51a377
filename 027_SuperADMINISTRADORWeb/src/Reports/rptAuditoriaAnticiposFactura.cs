namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The advances' audit, printed by Ventas/GuardarParametrosAuditoriaAnticipos (015 AuditoriaAnticiposFacturas; Entidad
    /// "AuditoriaAnticiposFactura", rows "AuditoriaAnticipo" of ServiciosAnticipoUtilizadoFactura.ObtenerAuditoriaAnticipos):
    /// one line per advance applied to an invoice (branch, customer, currency, user, sales account, series, folio, date,
    /// applied, balance before and after), grouped by the screen's "después por" (ExtraParams: 1 customer, 2 currency,
    /// 3 user, 4 sales account, 5 none) with the applied total of each group.
    /// </summary>
    public class rptAuditoriaAnticiposFactura : rptCatalogoColumnas
    {
        public rptAuditoriaAnticiposFactura(string extraParams)
            : base("No. Anticipos:",
                   "Sucursal|SucursalNombre|0.8",
                   "Cte.|ClienteClave|0.3",
                   "Cliente|ClienteNombre|1.2",
                   "Moneda|MonedaNombre|0.5",
                   "Usuario|UsuarioNombre|0.8",
                   "Cuenta|CuentaNombre|0.7",
                   "Serie|Serie|0.35",
                   "Folio|Folio|0.45",
                   "Aplicación|FechaAplicacion|0.65|dd/MM/yyyy",
                   "Aplicado|ImporteAplicado|0.7|#,##0.00",
                   "Saldo Ant.|SaldoAnterior|0.7|#,##0.00",
                   "Saldo Act.|SaldoActual|0.7|#,##0.00")
        {
            string[] grupos = { null, "ClienteClave", "MonedaClave", "UsuarioClave", "CuentaClave" };
            int opcion;
            if (int.TryParse(extraParams, out opcion) && opcion >= 1 && opcion <= 4)
                this.groupHeader1.DataField = grupos[opcion];
            this.groupFooter1.Controls.Add(new DataDynamics.ActiveReports.TextBox
            {
                Name = "txtTotalAplicado", DataField = "ImporteAplicado", Left = 6.2F, Top = 0.04F, Width = 0.7F, Height = 0.17F,
                SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal, SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Sum,
                SummaryGroup = "groupHeader1", OutputFormat = "#,##0.00", Style = "font-family: Arial; font-size: 7pt; font-weight: bold"
            });
        }
    }
}
