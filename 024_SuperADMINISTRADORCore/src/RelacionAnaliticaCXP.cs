/*
 * Flat row of auto-properties: a key and name, saldo anterior, pagos, compras, saldo actual, and
 * amounts split into AlDia, AlMes, Mes1, Mes2 and Mes3. Nothing derives SaldoActual from the
 * others, and the class is not a data contract.
 */
namespace SuperADMINISTRADOR.Core
{
    using SuperADMINISTRADOR.Core;

    public class RelacionAnaliticaCXP
    {

        public int Clave { get; set; }
        public string Nombre { get; set; }
        public decimal SaldoAnterior { get; set; }
        public decimal Pagos { get; set; }
        public decimal Compras { get; set; }
        public decimal SaldoActual { get; set; }
        public decimal AlDia { get; set; }
        public decimal AlMes { get; set; }
        public decimal Mes1 { get; set; }
        public decimal Mes2 { get; set; }
        public decimal Mes3 { get; set; }

    }
}
