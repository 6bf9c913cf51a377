// The physical count capture that the "Inventarios/SaveMovimientosInventarioFisicoSL" action builds from the screen
// (ServiciosMovimientosInventarioFisico.ObtenerMovimientosInventarioFisico) before it saves it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Data;
using SuperADMINISTRADOR.Web.Models;
using Xunit;

namespace SuperADMINISTRADOR.Tests.Services
{
    public class InventarioFisicoTests
    {
        [Fact]
        public void CapturaNuevaTomaLosRenglonesEnElOrdenDeLaPantallaYElAnioMesDeSuFecha()
        {
            // The thread's culture is saved here so the finally can restore it; otherwise later
            // code on this thread would keep running under es-MX.
            CultureInfo cultura = Thread.CurrentThread.CurrentCulture;
            // The date argument "28/02/2025" is day/month/year text, which es-MX reads as 28
            // February 2025.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("es-MX");
            try
            {
                // The DAO gets an empty connection string; the test only builds the capture object
                // and never saves it.
                var servicio = new ServiciosMovimientosInventarioFisico(new MovimientosInventarioFisicoDAO(""));
                var renglones = new List<MovimientosInventarioFisicoDetalle>
                {
                    new MovimientosInventarioFisicoDetalle { ArticuloServicio = new ArticuloDTO { Id = 30 }, ConteoFisico = 4 },
                    new MovimientosInventarioFisicoDetalle { ArticuloServicio = new ArticuloDTO { Id = 10 }, ConteoFisico = 7 },
                };

                // The asserts below tie the arguments to their results: 5 becomes
                // CuentaInventario.Id, 41 the Folio, "28/02/2025" the Fecha with Anio 2025 and Mes
                // 2, "true" EsParaAplicacionGlobal, and 11 and 12 the entry and exit concepts.
                MovimientosInventarioFisico captura = servicio.ObtenerMovimientosInventarioFisico(0, 2, 3, 5, 41, renglones, "28/02/2025", "", "conteo de almacen", 11, "true", 12);

                // The rows keep the screen's order, 30 before 10, rather than being sorted by
                // article id.
                Assert.Equal(new long[] { 30, 10 }, captura.MovimientosInventarioFisicoDetalle.Select(d => d.ArticuloServicio.Id).ToArray());
                // Orden numbers the rows by position, starting from zero.
                Assert.Equal(new[] { 0, 1 }, captura.MovimientosInventarioFisicoDetalle.Select(d => d.Orden).ToArray());
                // Every row points back to the very same header instance that was returned.
                Assert.All(captura.MovimientosInventarioFisicoDetalle, d => Assert.Same(captura, d.MovimientosInventarioFisico));
                Assert.Equal(new DateTime(2025, 2, 28), captura.Fecha);
                // Only the date part of Hora is checked, because its time of day is not fixed by
                // the inputs.
                Assert.Equal(new DateTime(2025, 2, 28), captura.Hora.Date);
                Assert.Equal(2025, captura.Anio);
                Assert.Equal(2, captura.Mes);
                Assert.Equal(41, captura.Folio);
                Assert.True(captura.EsParaAplicacionGlobal);
                Assert.Equal(11, captura.ConceptoESEntradas.Id);
                Assert.Equal(12, captura.ConceptoESSalidas.Id);
                Assert.Equal(5, captura.CuentaInventario.Id);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = cultura;
            }
        }
    }
}
