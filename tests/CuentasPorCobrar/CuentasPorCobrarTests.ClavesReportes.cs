// Report keys of the receivables screens that no class answered (q31b, issue 26): the customers of each salesman (015
// PopupImprimirClientesVendedores: Ventas/GuardarParametrosClientesVendedores, key ClientesVendedores).
using System;
using SuperADMINISTRADOR.Web.Controllers;
using VelleLio.Base.View;
using Xunit;

namespace SuperADMINISTRADOR.Tests.CuentasPorCobrar
{
    public partial class CuentasPorCobrarTests
    {
        [Fact]
        public void LosClientesDeCadaVendedorSeImprimen()
        {
            Ejecutar("insert into tblRutas (clave, nombre) values (1, 'NTE1')");
            Ejecutar("update tblUsuarios set idRuta = 1");
            aplicacion.Ejecutar(ClientesConVendedor);
            aplicacion.Ejecutar(ImprimirClientesVendedores);

            string[] r = (string[])aplicacion.Dato("respuestas");
            Assert.Equal("{success:true}", r[0]);
            Assert.Contains("CLIENTES POR VENDEDOR", r[1]);
            Assert.Contains("SUPERVISOR", r[1]);
            Assert.Contains("CLIENTE UNO SA", r[1]);
            Assert.Contains("CLIENTE DOS SA", r[1]);
        }

        /// <summary>The popup with no salesman filter, ordered by key, then its print.</summary>
        static void ImprimirClientesVendedores()
        {
            AppDomain.CurrentDomain.SetData("respuestas", null);
            EnPeticion(llamar =>
            {
                var v = new VentasController();
                Guardar(llamar(v, () => v.GuardarParametrosClientesVendedores("CLIENTES POR VENDEDOR||1")));
                new SessionManager().idEmpresa = null;
                var reportes = new ReportesController();
                Guardar(llamar(reportes, () => reportes.Visualizador()));
            });
        }
    }
}
