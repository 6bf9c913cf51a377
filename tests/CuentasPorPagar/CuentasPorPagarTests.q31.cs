// Report keys of payables that no class answered (q31): the payment's receipt (GuardarParametrosReciboPago, key
// ReciboDePagoCXP), the payments' verifier (GuardarParametrosMovimientoPago, key MovimientoPagoCXP), the annual analytic
// relations (GuardarParametrosRelacionesAnaliticasProveedores, key RelacionAnaliticaProveedorAnualizado) and the balances with
// their VAT (GuardarParametrosSaldosCXPSL, key MovimientoCXPDetalle, report SALDOS_IVA).
using SuperADMINISTRADOR.Web.Controllers;
using Xunit;

namespace SuperADMINISTRADOR.Tests.CuentasPorPagar
{
    public partial class CuentasPorPagarTests
    {
        static void ImprimirRecibo()
        {
            Imprimir<CuentasPorPagarController>(c => c.GuardarParametrosReciboPago((long)System.AppDomain.CurrentDomain.GetData("idPago")));
        }

        static void ImprimirSaldosConIva()
        {
            // The balances screen's values as ImprimirSaldos sends them, with its 29th (VAT) set.
            string[] parametros = { "30/04/2024", "False", "False", "SALDOS CON IVA DE CUENTAS POR PAGAR", "1", "det.Proveedor.Clave", "ninguno", "ninguno",
                "False", "False", "False", "", "Al 30/04/2024", "false", "false", "", "", "false", "false", "0", "false", "", "", "1", "false", "False", "False", "0", "1",
                "false", "false", "False", "False", "False", "False", "False" };
            Imprimir<CuentasPorPagarController>(c => c.GuardarParametrosSaldosCXPSL(string.Join("|", parametros)));
        }

        static void ImprimirPagos()
        {
            // The payments' print screen (PopupImpresionPagoCXP): no filter, March 2024, by supplier, in their currency.
            string[] parametros = { "", "20240301", "20240331", "1", "3", "PAGOS A PROVEEDORES DEL 01/03/2024 AL 31/03/2024", "false" };
            Imprimir<CuentasPorPagarController>(c => c.GuardarParametrosMovimientoPago(string.Join("|", parametros), "False"));
        }

        static void ImprimirRelacionesAnualizadas()
        {
            // The analytic relations' screen, year 2024 by month up to March, no filter.
            string[] parametros = { "RELACIONES ANALITICAS DE PROVEEDORES", "31", "true", "3", "3", "", "1", "false", "false", "2024", "", "false", "false", "", "", "", "", "", "", "false" };
            Imprimir<CuentasPorPagarController>(c => c.GuardarParametrosRelacionesAnaliticasProveedores(string.Join("|", parametros)));
        }

        [Fact]
        public void ElReciboLosPagosYLosSaldosConIvaSeImprimenDeSusClases()
        {
            FacturaYPagoGuardados();

            string recibo = Respuesta(ImprimirRecibo);
            Assert.True(recibo.Contains("RECIBO DE PAGO") && recibo.Contains("ACEROS DEL NORTE") && recibo.Contains("F10") && recibo.Contains("A-10")
                && recibo.Contains("1,160.00") && recibo.Contains("1,000.00") && recibo.Contains("160.00"), recibo);
            string pagos = Respuesta(ImprimirPagos);
            Assert.True(pagos.Contains("PAGOS A PROVEEDORES") && pagos.Contains("ACEROS DEL NORTE") && pagos.Contains("A-10") && pagos.Contains("1,000.00"), pagos);
            string anuales = Respuesta(ImprimirRelacionesAnualizadas);
            Assert.True(anuales.Contains("RELACIONES ANALITICAS DE PROVEEDORES") && anuales.Contains("ACEROS DEL NORTE") && anuales.Contains("160"), anuales);
            string saldos = Respuesta(ImprimirSaldosConIva);
            Assert.True(saldos.Contains("SALDOS CON IVA DE CUENTAS POR PAGAR") && saldos.Contains("ACEROS DEL NORTE") && saldos.Contains("F10") && saldos.Contains("160.00"), saldos);
        }
    }
}
