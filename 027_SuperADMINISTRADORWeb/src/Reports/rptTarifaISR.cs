namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>The ISR calculator's print (Contabilidad/ImprimirCalculoISR, key rptTarifaISR): the lines of the
    /// calculation as the action writes them.</summary>
    public class rptTarifaISR : rptCatalogoColumnas
    {
        public rptTarifaISR()
            : base("", "Cálculo|Linea|7.5")
        {
        }
    }
}
