// ServiciosVenta.EliminarPagosPagares: what a receivables line tied to a sale takes off the sale's payments when the
// line is reversed (ServiciosMovimientoCXC.RevertirPagosVentas, on deleting or re-saving the receivables movement).
using System.Collections.Generic;
using System.Linq;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Web.Models;
using Xunit;

namespace SuperADMINISTRADOR.Tests.VentasMiembros
{
    public class EliminarPagosPagaresTests
    {
        [Fact]
        public void ElImporteSeQuitaDeLosPagosEnOrdenSinDejarNingunoNegativo()
        {
            // Payments 2 and 1 (ids out of order), paid 200 and 580; a reversed line of 700 empties the first and takes 120 off the second.
            var venta = new VentaMovimientoCXCPagos
            {
                Pagos = new List<VentaPagoMovimientoCXCPago>
                {
                    new VentaPagoMovimientoCXCPago { Id = 2, Importe = 580, ImporteAbono = 200 },
                    new VentaPagoMovimientoCXCPago { Id = 1, Importe = 580, ImporteAbono = 580 },
                    new VentaPagoMovimientoCXCPago { Id = 3, Importe = 580, ImporteAbono = 580 }
                }
            };
            new ServiciosVenta(null, null).EliminarPagosPagares(venta, 700);
            Assert.Equal("1:0 2:80 3:580", string.Join(" ", venta.Pagos.OrderBy(p => p.Id).Select(p => p.Id + ":" + (int)p.ImporteAbono)));
        }
    }
}
