// Report keys of settings and utilities that no class answered (q31, issue 22), printed through Reportes/Visualizador on
// the company database of VentasDocumentosTests: the journal of the sales made without internet (015
// Configuracion/DiarioVentasSinInternet: Configuracion/ImprimirDiarioVentasSinInternet, key VentaSinInternet) of two
// invoices saved by Ventas/GuardarVentaMovil, and the users in session (015 ctrlUsuariosSesion:
// Utilerias/GrabarParametrosUsuariosSesion, key UsuarioSesion).
using System;
using System.Collections.Generic;
using SuperADMINISTRADOR.Tests.SqlServer;
using SuperADMINISTRADOR.Tests.Ventas;
using Xunit;

namespace SuperADMINISTRADOR.Tests.Control
{
    [Collection("Web")]
    public class ConfiguracionClavesReportesTests : IClassFixture<StandInServer>, IDisposable
    {
        readonly VentasDocumentosTests ventas;

        public ConfiguracionClavesReportesTests(StandInServer server)
        {
            ventas = new VentasDocumentosTests(server);
        }

        [Fact]
        public void ElDiarioDeVentasSinInternetImprimeLasVentasSincronizadas()
        {
            for (int folio = 1; folio <= 2; folio++)
            {
                var factura = VentasDocumentosTests.Factura(1, folio);
                factura["trabajador"] = 1;
                factura["strHoraEmision"] = (9 + folio) + ":00:00";
                Assert.StartsWith("{success:true", ventas.Llamar("GuardarVentaMovil", factura));
            }
            // A1 came from a branch without internet (the central's upload, Configuracion/ActualizarClientesComprobantesOffline, marks it so).
            ventas.Ejecutar("update tblDocumentosVentasEmitidos set actualizadoOffline = 1, folioRecibido = 15 where folio = 1");
            string dia = DateTime.Today.ToString("yyyyMMdd");
            var parametros = new Dictionary<string, object>
            {
                { "where", "" }, { "fechaInicio", dia }, { "fechaFin", dia }, { "titulo", "DIARIO DE VENTAS SIN INTERNET" }, { "contenido", 0 }, { "esSistemaRespaldo", false }
            };

            string impresion = ventas.Llamar("Configuracion/ImprimirDiarioVentasSinInternet", parametros, true);

            Assert.Contains("DIARIO DE VENTAS SIN INTERNET", impresion);
            Assert.Contains("CLIENTE PRUEBA", impresion);
            Assert.Contains("A1", impresion);
            Assert.DoesNotContain("A2", impresion);
            Assert.Contains("348.00", impresion);
        }

        [Fact]
        public void LosUsuariosEnSesionSeImprimen()
        {
            // A session opened by the login (here by SQL, as tests/Web/BaseDatosUtileriasTests opens it).
            ventas.Ejecutar("insert into tblSesionesUsuarios (idUsuario, idEmpresa, idSucursal, appComputerId, ip, horaInicioSesion, nombreUsuario, claveAcceso) values (7, 1, 1, 'PC7', '10.0.0.7', getdate(), 'VENDEDOR', 'Vendedor')");

            string impresion = ventas.Llamar("Utilerias/GrabarParametrosUsuariosSesion", new Dictionary<string, object>(), true);

            Assert.Contains("Usuarios en Sesión", impresion);
            Assert.Contains("VENDEDOR", impresion);
            Assert.Contains("PC7", impresion);
            Assert.Contains("10.0.0.7", impresion);
        }

        public void Dispose()
        {
            ventas.Dispose();
        }
    }
}
