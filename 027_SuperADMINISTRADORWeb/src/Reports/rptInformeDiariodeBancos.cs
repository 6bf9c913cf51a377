namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The daily bank report, printed by Tesoreria/GuardarParametrosInformeDiariodeBancos (015 Tesoreria InformeDiariodeBancos
    /// and Contabilidad FotografiaEmpresa; Entidad "InformeDiariodeBancos", rows rptInformeDiariodeBancosEnt of the bank
    /// accounts' lines in the dates): each line's branch, account, print line, date, description (its reference, cheque,
    /// customer, supplier or concept), income, expense and balance after it, with the income and expense totals.
    /// </summary>
    public class rptInformeDiariodeBancos : rptCatalogoColumnas
    {
        public rptInformeDiariodeBancos()
            : base("No. Movimientos:",
                   "Sucursal|SucursalNombre|0.9",
                   "Cuenta|CuentaTesoreriaNombre|1.4",
                   "Línea|LineaImpresion|0.6",
                   "Fecha|FechaEmision|0.65|dd/MM/yyyy",
                   "Descripción|Descripcion|1.7",
                   "Ingresos|ImporteIngreso|0.8|#,##0.00",
                   "Egresos|ImporteEgreso|0.8|#,##0.00",
                   "Saldo|SaldoActual|0.8|#,##0.00")
        {
            this.groupFooter1.Controls.Add(Total("txtTotalIngresos", "ImporteIngreso", 5.47F));
            this.groupFooter1.Controls.Add(Total("txtTotalEgresos", "ImporteEgreso", 6.31F));
        }

        private static DataDynamics.ActiveReports.TextBox Total(string nombre, string campo, float izquierda)
        {
            return new DataDynamics.ActiveReports.TextBox
            {
                Name = nombre, DataField = campo, Left = izquierda, Top = 0.04F, Width = 0.8F, Height = 0.17F,
                SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal, SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Sum,
                OutputFormat = "#,##0.00", Style = "font-family: Arial; font-size: 7pt; font-weight: bold"
            };
        }
    }
}
