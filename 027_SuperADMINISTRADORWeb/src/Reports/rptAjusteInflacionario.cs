namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>The yearly inflation adjustment (Contabilidad/ImprimirAjusteInflacionario, key rptAjusteInflacionario): each line of
    /// the average-interest setting that has accounts, as credits or debts, with the sum of its month-end balances to the month
    /// asked, the months and their average.</summary>
    public class rptAjusteInflacionario : rptCatalogoColumnas
    {
        public rptAjusteInflacionario()
            : base("Renglones:", "Tipo|TipoNombre|1.0", "Descripción|Descripcion|2.6", "Suma de saldos|Total|1.4|#,##0.00", "Meses|Mes|0.5",
                "Promedio|Promedio|1.4|#,##0.00")
        {
        }
    }
}
