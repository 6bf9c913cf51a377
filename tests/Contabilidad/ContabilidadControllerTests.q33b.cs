// The configuration of the financial statements printed (#23, q33b): the statements' configuration screen (015
// PopupConfigurarEstadoResultados) saves its headings (Contabilidad/GuardarRubroSubRubros), puts accounts in them
// (AsignarCuentaRubroSubRubro) and prints the tree of one statement (ImprimirRubros, key rptRubrosReporte) through
// Reportes/Visualizador.
using System;
using SuperADMINISTRADOR.Tests.Base;
using Xunit;

namespace SuperADMINISTRADOR.Tests.Contabilidad
{
    public partial class ContabilidadControllerTests
    {
        static void RubrosGuardadosEImpresos()
        {
            Acciones(c => Contabilidad(c).GuardarRubroSubRubros(1, B64("{\"Nombre\":\"ACTIVO\",\"BalanceResultado\":{\"Id\":1}}")),
                c => Contabilidad(c).GuardarRubroSubRubros(2, B64("{\"Nombre\":\"CIRCULANTE\",\"RubroTotal\":{\"Id\":1}}")),
                c => Contabilidad(c).GuardarRubroSubRubros(1, B64("{\"Nombre\":\"INGRESOS\",\"BalanceResultado\":{\"Id\":2}}")),
                c => Contabilidad(c).AsignarCuentaRubroSubRubro(3, 1, 1, false),
                c => Contabilidad(c).AsignarCuentaRubroSubRubro(2, 2, 2, false),
                c => Contabilidad(c).ImprimirRubros(1, true), Visualizador);
        }

        /// <summary>The balance sheet's configuration lists its heading, its sub-heading and the account under it, each indented
        /// under its parent; the income statement's heading and account are not in it.</summary>
        [Fact]
        public void LaConfiguracionDelBalanceImprimeSusRubrosYCuentasSangrados()
        {
            EmpresaConCuentas();

            aplicacion.Ejecutar(RubrosGuardadosEImpresos);

            string[] json = ((string)aplicacion.Dato("json")).Split('\n');
            Assert.All(json, r => Assert.StartsWith("{success:true", r.Length == 0 ? "{success:true" : r));
            string pdf = (string)aplicacion.Dato("pdf");
            Assert.Contains("CONFIGURACIÓN DE ESTADO DE POSICIÓN FINANCIERA", pdf);
            Assert.Contains("ESTADO DE POSICIÓN FINANCIERA\n    ACTIVO\n        CIRCULANTE\n                1 1101 BANCOS", pdf);
            Assert.DoesNotContain("INGRESOS", pdf);
            Assert.DoesNotContain("VENTAS", pdf);
        }
    }
}
