// The e-accounting catalogue stops at accounts with no SAT grouping code (#23, q50): Contabilidad/GenerarXMLCuentasContables
// answers no file, and the screen (015 CatalogoCuentasContables) opens Reportes/Visualizador, which prints key rptCuentasContableError.
using System;
using SuperADMINISTRADOR.Tests.Base;
using Xunit;

namespace SuperADMINISTRADOR.Tests.Contabilidad
{
    public partial class ContabilidadControllerTests
    {
        static void CatalogoSinCodigoAgrupador()
        {
            Acciones(c => Contabilidad(c).GenerarXMLCuentasContables(B64("{\"Empresa\":1,\"Anio\":2024,\"Mes\":3,\"Niveles\":2}")), Visualizador);
        }

        /// <summary>Only the account without a code is listed, with its key, name and error; no file is written.</summary>
        [Fact]
        public void ElCatalogoConUnaCuentaSinCodigoAgrupadorImprimeLaCuentaConSuError()
        {
            EmpresaConCuentas();
            Ejecutar("update tblEmpresas set rfc = 'AAA010101AAA'");
            Ejecutar("update tblCuentasContables set codigoAgrupadorSAT = '102' where idNivel = 1");

            aplicacion.Ejecutar(CatalogoSinCodigoAgrupador);

            Assert.Equal("{success:true,fileToDownload:''}", ((string)aplicacion.Dato("json")).Split('\n')[0]);
            string pdf = (string)aplicacion.Dato("pdf");
            Assert.DoesNotContain("No existe el reporte", pdf);
            Assert.Contains("CUENTAS CONTABLES CON ERROR EN CÓDIGO AGRUPADOR SAT AAA010101AAA", pdf);
            Assert.Contains("4100", pdf);
            Assert.Contains("VENTAS", pdf);
            Assert.Contains("No tiene Código Agrupador SAT", pdf);
            Assert.DoesNotContain("BANCOS", pdf);
        }
    }
}
