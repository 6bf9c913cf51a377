// q30b: the receivables screens' generic searches whose entity had no mapping, listed as 004 lists them (Control/BusquedaGenericaSL).
using System.Linq;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Tests.SqlServer;
using SuperADMINISTRADOR.Tests.Tesoreria;
using Xunit;

namespace SuperADMINISTRADOR.Tests.CuentasPorCobrar
{
    [Collection("Web")]
    public class CuentasPorCobrarEntidadesTests : PruebasCatalogoGenerico, IClassFixture<StandInServer>
    {
        public CuentasPorCobrarEntidadesTests(StandInServer server) : base(server, "PRUEBACXCENT")
        {
        }

        [Fact]
        public void ClasesDeClienteSeListanEnLaBusquedaDeLaImpresionDeClientes()
        {
            // No screen saves the classes (the customers print's F2 only lists them, by key): rows by SQL.
            Ejecutar("insert into tblClasesClientes (clave, nombre) values (2, 'MAYOREO')");
            Ejecutar("insert into tblClasesClientes (clave, nombre) values (1, 'MENUDEO')");
            Assert.Equal(new[] { "1 MENUDEO", "2 MAYOREO" }, Listar<ClaseCliente>().Select(c => c.Clave + " " + c.Nombre).ToArray());
        }
    }
}
