/*
 * Two flat report rows for bank analysis. AnalisisBancos carries one bank's balances and
 * movements, and AnalisisBancosDetalle carries one branch-and-concept line with a decimal column
 * per bank.
 */
namespace SuperADMINISTRADOR.Core
{
    public class AnalisisBancos
    {
        public string NombreBanco { get; set; }
        public decimal SaldoAnterior { get; set; }
        public decimal Deposito { get; set; }
        public decimal Total { get; set; }
        public decimal Egreso { get; set; }
        public decimal Saldo { get; set; }
        public decimal SaldoFinal { get; set; }
        public decimal DepositosTotales { get; set; }
        public decimal TotalFinal { get; set; }
        public decimal OtrosMovimientos { get; set; }
    }

    public class AnalisisBancosDetalle
    {
        public string NombreSucursal { get; set; }
        public string Concepto { get; set; }
        public decimal Banamex { get; set; }
        public decimal Santander { get; set; }
        public decimal Banorte { get; set; }
        public decimal Bancomer { get; set; }
        public decimal Hsbc { get; set; }
        /// <summary>
        /// Total is not summed from the five bank columns, and none of the totals in either class
        /// is computed; whoever fills a row sets them.
        /// </summary>
        public decimal Total { get; set; }
    }
}
