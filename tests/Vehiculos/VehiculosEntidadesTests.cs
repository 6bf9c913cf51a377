// q30: the vehicles screen's department areas (generic catalogue) that had no mapping, saved and listed as 004 ctrlCatalogoGenerico does.
using System.Linq;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Tests.SqlServer;
using SuperADMINISTRADOR.Tests.Tesoreria;
using Xunit;

namespace SuperADMINISTRADOR.Tests.Vehiculos
{
    [Collection("Web")]
    public class VehiculosEntidadesTests : PruebasCatalogoGenerico, IClassFixture<StandInServer>
    {
        public VehiculosEntidadesTests(StandInServer server) : base(server, "PRUEBAVEHENT")
        {
        }

        [Fact]
        public void AreasDeDepartamentoSeGuardanYSeListanPorClave()
        {
            Assert.Equal(new[] { "1 TALLER", "2 REPARTO" }, GuardarTrasLicenciaYListar<AreaDepartamento>("[{\"Id\":0,\"Clave\":2,\"Nombre\":\"REPARTO\"},{\"Id\":0,\"Clave\":1,\"Nombre\":\"TALLER\"}]")
                .Select(x => x.Clave + " " + x.Nombre).ToArray());
        }
    }
}
