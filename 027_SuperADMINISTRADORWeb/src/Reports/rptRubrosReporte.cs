namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>The configuration of the balance sheet or the income statement (Contabilidad/ImprimirRubros, key rptRubrosReporte):
    /// one line per statement, heading, sub-heading, second-level sub-heading and account, each indented under its parent as the
    /// service writes it in LineaImpresion.</summary>
    public class rptRubrosReporte : rptCatalogoColumnas
    {
        public rptRubrosReporte()
            : base("Líneas:", "Rubros y cuentas|LineaImpresion|7.9")
        {
        }
    }
}
