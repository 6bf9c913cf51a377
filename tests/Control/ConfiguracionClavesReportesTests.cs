// Report keys of settings and utilities that no class answered (q31, issue 22), printed through Reportes/Visualizador on
// the company database of VentasDocumentosTests: the users in session (015 ctrlUsuariosSesion:
// Utilerias/GrabarParametrosUsuariosSesion, key UsuarioSesion). The journal of the sales made without internet is printed
// in BaseDatosUtileriasTests' offline test.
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
