// The configuration of the financial statements printed (#23, q33b): the statements' configuration screen (015
// PopupConfigurarEstadoResultados) saves its headings (Contabilidad/GuardarRubroSubRubros), puts accounts in them
// (AsignarCuentaRubroSubRubro) and prints the tree of one statement (ImprimirRubros, key rptRubrosReporte) through
// Reportes/Visualizador. The utilities' report designer (015 Utilerias/Reporteador: Utilerias/GuardarParametroReporteUtilerias,
// key RPX) prints its layout through the same viewer.
using System;
using System.IO;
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
    
        static void ReporteDeUtileriasImpreso()
        {
            // The viewer's log of the print reads the names that the login keeps in the session.
            Acciones(c => { c.HttpContext.Session["nombreEmpresa"] = "EMPRESA PRUEBA"; c.HttpContext.Session["nombreSucursal"] = "MATRIZ"; return new System.Web.Mvc.EmptyResult(); },
                c => new SuperADMINISTRADOR.Web.Controllers.UtileriasController { ControllerContext = c }.GuardarParametroReporteUtilerias(B64(
                "{\"NombreReporte\":\"CUENTAS DE MAYOR\",\"NombreRPX\":\"MAYORQ33B.rpx\",\"StrWhere\":\" where (N.nombre like '%BAN%')\"}")), Visualizador);
        }

        /// <summary>The designer's layout runs its own query with the screen's filter spliced before its order.</summary>
        [Fact]
        public void ElReporteDeUtileriasSeImprimeEnElVisualizadorConSuFiltro()
        {
            EmpresaConCuentas();
            string carpeta = Path.Combine(aplicacion.Directorio, "Reports", "Especiales", "Utilerias");
            Directory.CreateDirectory(carpeta);
            File.WriteAllText(Path.Combine(carpeta, "MAYORQ33B.rpx"), "<ActiveReportsLayout Version=\"3.1\" PrintWidth=\"10800\" DocumentName=\"MAYOR\" ScriptLang=\"C#\" MasterReport=\"0\">" +
                "<DataSources><SqlDBDataSource SQL=\"select N.nombre as Nombre from tblNiveles N order by N.clave\" ConnectionString=\"\" /></DataSources>" +
                "<Sections><Section Type=\"Detail\" Name=\"Detalle\" Height=\"300\"><Control Type=\"AR.Field\" Name=\"txtNombre\" DataField=\"Nombre\" Left=\"0\" Top=\"0\" Width=\"4000\" Height=\"300\" Text=\"\" />" +
                "</Section></Sections></ActiveReportsLayout>");

            aplicacion.Ejecutar(ReporteDeUtileriasImpreso);

            Assert.Equal("{success:true,message:''}", ((string)aplicacion.Dato("json")).Split('\n')[1]);
            string pdf = (string)aplicacion.Dato("pdf");
            Assert.True(pdf.Contains("MAYORQ33B") && pdf.Contains("BANCOS"), pdf);
            Assert.Contains("BANCOS", pdf);
            Assert.DoesNotContain("VENTAS", pdf);
        }
    }
}
