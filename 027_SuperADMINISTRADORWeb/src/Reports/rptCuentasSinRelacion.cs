namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>The change of chart's check (Contabilidad/MetodoVerificarCatalogo, key rptCuentasSinRelacion): the old chart's
    /// last-level accounts that match none of the new chart and still have entries or fixed assets, the count in their name.</summary>
    public class rptCuentasSinRelacion : rptCatalogoColumnas
    {
        public rptCuentasSinRelacion()
            : base("Cuentas:", "Cuenta|LineaImpresion|1.8", "Nombre y movimientos|Nombre|6.0")
        {
        }
    }
}
