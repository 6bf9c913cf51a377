// Report keys of production that no class answered (q31, issue 28), printed through Reportes/Visualizador: the shortages
// for unit production (015 Produccion: Produccion/GenerarImpresiondeFaltantesParaProduccionUnitaria, key
// FaltantesParaProduccionUnitaria) of the sales of VentasDocumentosTests (two invoices of 2 TORNILLO and 1 TUERCA saved by
// Ventas/GuardarVentaMovil).
using System;
using System.Collections.Generic;
using SuperADMINISTRADOR.Tests.SqlServer;
using SuperADMINISTRADOR.Tests.Ventas;
using Xunit;

namespace SuperADMINISTRADOR.Tests.Inventarios
{
    [Collection("Web")]
    public class ProduccionClavesReportesTests : IClassFixture<StandInServer>, IDisposable
    {
        readonly VentasDocumentosTests ventas;

        public ProduccionClavesReportesTests(StandInServer server)
        {
            ventas = new VentasDocumentosTests(server);
            for (int folio = 1; folio <= 2; folio++)
            {
                var factura = VentasDocumentosTests.Factura(1, folio);
                factura["strHoraEmision"] = (9 + folio) + ":00:00";
                Assert.StartsWith("{success:true", ventas.Llamar("GuardarVentaMovil", factura));
            }
        }

        [Fact]
        public void LosFaltantesParaProduccionUnitariaImprimenLoVendidoPorProducir()
        {
            // TORNILLO is of a production line (its print line starts 03, the default the settings leave; the levels'
            // screen saves it, here by SQL); TUERCA of none.
            ventas.Ejecutar("insert into tblNiveles (clave, nombre, numeroNivel, lineaImpresion) values (3, 'PRODUCCION', 1, '0301')");
            ventas.Ejecutar("update tblArticulos set idLinea = (select id from tblNiveles where clave = 3) where clave = 'T1'");

            string impresion = ventas.Llamar("Produccion/GenerarImpresiondeFaltantesParaProduccionUnitaria", new Dictionary<string, object> { { "idEmpresa", 1 }, { "idSucursal", 1 } }, true);

            Assert.Contains("FALTANTES PARA PRODUCCION UNITARIA", impresion);
            Assert.Contains("TORNILLO", impresion);
            Assert.DoesNotContain("TUERCA", impresion);
            Assert.Contains("4.00", impresion);
            Assert.Contains("PRODUCIR", impresion);
        }

        public void Dispose()
        {
            ventas.Dispose();
        }
    }
}
