/*
 * Checks the derived totals of the core entities with no database involved. Each test builds a
 * sale, purchase, accounting policy, supervisor cash closing or monthly comparison row in memory,
 * sets only the fields a rule reads, and asserts the computed property. Sale builds a sale from
 * bare line totals, so the sale tests differ only in their extra-charge fields. The expected
 * values pin down three things: rounding to cents, the sign of a charge, and which lines or items
 * each sum takes in.
 */
using System.Collections.Generic;
using SuperADMINISTRADOR.Core;
using Xunit;

namespace SuperADMINISTRADOR.Tests.Core
{
    /// <summary>Totals of a sale (Venta) that invoicing, printing and the receivable rest on.</summary>
    public class SaleTotalTests
    {
        /// <summary>
        /// Gives each line nothing but its Total, so a sale total read below comes only from these
        /// amounts and the extra-charge fields a test sets. Detalle is created here because the
        /// sums read it.
        /// </summary>
        private static Venta Sale(params decimal[] lineTotals)
        {
            var venta = new Venta { Detalle = new List<VentaDetalle>() };
            foreach (var t in lineTotals)
                venta.Detalle.Add(new VentaDetalle { Total = t });
            return venta;
        }

        [Fact]
        public void TotalAddsAnExtraChargeThatIsNotProratedIntoTheLines()
        {
            // The lines add to 60.004 + 40 = 100.004. The asserted 100.00 and 110.00 show that the
            // sum of lines is rounded to cents and the 10 of the charge is added on top of that
            // sum, not spread over the lines.
            var venta = Sale(60.004m, 40m);
            venta.IdCargoExtra = 3;
            venta.MontoCargoExtra = 10m;

            Assert.Equal(110.00m, venta.Total);
            Assert.Equal(100.00m, venta.TotalSinCargos);
        }

        [Fact]
        public void TotalSubtractsTheExtraChargeWhenItAppliesAsADiscount()
        {
            var venta = Sale(100m);
            venta.IdCargoExtra = 3;
            venta.MontoCargoExtra = 10m;
            // With CargoAplicaComoDescuento set, the same 10 is taken away: 100 − 10 = 90.00.
            venta.CargoAplicaComoDescuento = true;

            Assert.Equal(90.00m, venta.Total);
        }

        [Fact]
        public void TotalLeavesOutAChargeAlreadyProratedIntoTheLines()
        {
            var venta = Sale(110m);
            venta.IdCargoExtra = 3;
            venta.MontoCargoExtra = 10m;
            // EsCargoProrrateado marks the 10 as already inside the line's 110, so the total stays
            // 110.00 rather than 120.00.
            venta.EsCargoProrrateado = true;

            Assert.Equal(110.00m, venta.Total);
        }

        [Fact]
        public void TheVatRateOfALineIsTheRateOfItsFirstTransferredVatTax()
        {
            // The first tax has another Tipo and is skipped. Of the two taxes with Tipo "G", the
            // first (16) gives TasaIVA and the later one (8) is ignored.
            var linea = new VentaDetalle
            {
                Impuestos = new List<VentaImpuesto>
                {
                    new VentaImpuesto { Tipo = "ISR", Tasa = 10m },
                    new VentaImpuesto { Tipo = "G", Tasa = 16m },
                    new VentaImpuesto { Tipo = "G", Tasa = 8m },
                }
            };

            Assert.Equal(16m, linea.TasaIVA);
        }
    }

    /// <summary>Totals of a purchase and of a captured accounting policy.</summary>
    public class PurchaseAndPolicyTotalTests
    {
        [Fact]
        public void PurchaseTotalIsTheSumOfItsLinesRoundedToCents()
        {
            var compra = new Compra
            {
                Detalle = new List<CompraDetalle> { new CompraDetalle { Total = 10.1m }, new CompraDetalle { Total = 0.025m } }
            };

            // 10.1 + 0.025 = 10.125, and the total is 10.13, so a midpoint rounds away from zero.
            // Banker's rounding, the default of Math.Round, would give 10.12.
            Assert.Equal(10.13m, compra.Total);
        }

        [Fact]
        public void PolicyDebitsAndCreditsAreSummedFromItsLines()
        {
            var poliza = new CapturaPoliza
            {
                CapturaPolizaDetalle = new List<CapturaPolizaDetalle>
                {
                    new CapturaPolizaDetalle { ImporteCargo = 100.50m },
                    new CapturaPolizaDetalle { ImporteCargo = 25m },
                    new CapturaPolizaDetalle { ImporteAbono = 125.50m },
                }
            };

            // Cargos come only from ImporteCargo (100.50 + 25) and abonos only from ImporteAbono,
            // so a balanced policy shows equal sums.
            Assert.Equal(125.50m, poliza.SumaCargos);
            Assert.Equal(poliza.SumaCargos, poliza.SumaAbonos);
        }
    }

    /// <summary>The supervisor's general cash closing.</summary>
    public class SupervisorCashClosingTests
    {
        [Fact]
        public void IncomeOfTheDayIsNetCashSalesPlusCollectionsAndAdvancesLessPettyCash()
        {
            var corte = new CorteCajaGeneralSupervisor
            {
                VentasContado = new List<CorteCajaSupervisorVentaContado>
                {
                    new CorteCajaSupervisorVentaContado { ImporteContado = 1000m, ImporteDevolucion = 50m }
                },
                TotalCobranzas = 200m,
                AnticiposRecibidos = 100m,
                AnticiposAplicados = 30m,
                GastosCajaChica = 20m,
            };

            // Worked: 1000 cash less 50 returned is 950. Adding 200 collected and 100 of advances
            // received gives 1250. Taking off the 30 of advances applied and the 20 of petty cash
            // leaves the asserted 1200.
            Assert.Equal(1200m, corte.TotalIngresosDelDia);
        }

        [Fact]
        public void OtherPendingItemsLessWhatIsToBeSentToTheBankAddToTheDebtOfTheGeneralCashBox()
        {
            var corte = new CorteCajaGeneralSupervisor
            {
                VentasContado = new List<CorteCajaSupervisorVentaContado>
                {
                    new CorteCajaSupervisorVentaContado { PendienteLiquidar = 120.40m }
                },
                PendienteCXC = 300m,
                OtrosPendientes = new List<CorteCajaOtroPendienteSupervisor>
                {
                    new CorteCajaOtroPendienteSupervisor { Importe = 500m },
                    new CorteCajaOtroPendienteSupervisor { Importe = 250.50m },
                },
                PendienteEnviarBanco = 100m,
                DiasAnteriores = 50m,
            };

            // The two items add to 750.50, and the asserted 600.50 is that less 150, which the 100
            // to be sent to the bank and the 50 of DiasAnteriores account for. The debt is then
            // 120.40 pending + 300 receivable + 600.50 = 1020.90.
            Assert.Equal(600.50m, corte.TotalOtrosPendientes);
            Assert.Equal(1020.90m, corte.TotalAdeudoCajaGeneral);
        }
    }

    /// <summary>The yearly sales comparison by month.</summary>
    public class SalesComparisonTests
    {
        [Fact]
        public void MonthsSortByTheirSpanishNameAndTheDifferenceIsAlwaysRecomputed()
        {
            var detalle = new VentaAcumuladaMensualDetalle { Mes = "SEPTIEMBRE", VentasAnio1 = 1200m, VentasAnio2 = 1500m };
            // DiferenciaPesos is set to 0 on purpose: reading back 300 (1500 − 1200) shows the
            // getter recomputes from the two years' sales and ignores what was assigned.
            detalle.DiferenciaPesos = 0m;

            Assert.Equal(9, detalle.NumeroMes);
            // The mixed-case spelling gives 0, so the month lookup only matches the upper-case
            // name.
            Assert.Equal(0, new VentaAcumuladaMensualDetalle { Mes = "Septiembre" }.NumeroMes);
            Assert.Equal(300m, detalle.DiferenciaPesos);
        }
    }
}
