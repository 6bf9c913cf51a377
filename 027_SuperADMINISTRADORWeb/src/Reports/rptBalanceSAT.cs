namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>The balance sheet by SAT grouping code (Contabilidad/ObtenerBalanceCodigoSAT, key rptBalanceSAT): each code below
    /// 400 with a balance, under its heading (asset, liability, capital) and band, with its name and final balance.</summary>
    public class rptBalanceSAT : rptCatalogoColumnas
    {
        public rptBalanceSAT()
            : base("Códigos:", "Rubro|RubroNombre|1.2", "Subrubro|SubRubroNombre|1.5", "Código|Clave|0.7", "Nombre|Nombre|2.8",
                "Saldo|SaldoFinal|1.3|#,##0.00")
        {
        }
    }
}
