// Accounting prints by SAT grouping code (#23, q33): the e-accounting trial balance screen's balance and analytic relations
// (Contabilidad/ObtenerBalanceCodigoSAT, ObtenerRelacionesCodigoSAT; keys rptBalanceSAT, rptRelacionAnaliticaSAT) over the codes the
// chart of accounts holds, and the yearly inflation adjustment (Contabilidad/ImprimirAjusteInflacionario, key rptAjusteInflacionario),
// printed through Reportes/Visualizador.
using System;
using Xunit;

namespace SuperADMINISTRADOR.Tests.Contabilidad
{
    public partial class ContabilidadControllerTests
    {
        void CuentasConCodigoAgrupador()
        {
            EmpresaConCuentas();
            Ejecutar("insert into tblNiveles (clave, nombre, numeroNivel, lineaImpresion) values (3101, 'RESULTADO DEL EJERCICIO', 1, '3101')");
            Ejecutar("insert into tblCuentasContables (idEmpresa, idNivel, idNaturalezaSaldo, cuentaNivel1) values (1, 3, 2, 3101)");
            Ejecutar("update tblCuentasContables set codigoAgrupadorSAT = case idNivel when 1 then '102.01' when 2 then '401.01' else '305' end");
        }

        static void BalanceYRelacionesPorCodigoSAT()
        {
            string mes = B64("{\"Empresa\":1,\"Anio\":2024,\"Mes\":3}");
            Acciones(c => Contabilidad(c).GuardarActualizarCapturaPoliza(Poliza(0, 1, 3, 1160m, 1160m, "VENTA DE CONTADO")),
                c => Contabilidad(c).ObtenerBalanceCodigoSAT(mes), Visualizador);
            string balance = (string)AppDomain.CurrentDomain.GetData("pdf"), json = (string)AppDomain.CurrentDomain.GetData("json");
            Acciones(c => Contabilidad(c).ObtenerRelacionesCodigoSAT(mes), Visualizador);
            AppDomain.CurrentDomain.SetData("pdf", balance + "\n---\n" + AppDomain.CurrentDomain.GetData("pdf"));
            AppDomain.CurrentDomain.SetData("json", json + "\n" + AppDomain.CurrentDomain.GetData("json"));
        }

        /// <summary>The balance puts the bank's code and its whole code under current assets and the month's result on 305; the
        /// relations give each code its debits or credits, the whole codes those of their sub-codes.</summary>
        [Fact]
        public void ElBalanceYLasRelacionesPorCodigoSatSumanLasCuentasDeCadaCodigo()
        {
            CuentasConCodigoAgrupador();

            aplicacion.Ejecutar(BalanceYRelacionesPorCodigoSAT);

            string[] json = ((string)aplicacion.Dato("json")).Split('\n');
            Assert.Equal("{success:true}", json[1]);
            Assert.Equal("{success:true}", json[3]);
            string[] pdf = ((string)aplicacion.Dato("pdf")).Split(new[] { "\n---\n" }, StringSplitOptions.None);
            string total = 1160m.ToString("#,##0.00");
            Assert.Contains("BALANCE GENERAL POR AGRUPADOR SAT AL 31 DE MARZO DEL 2024", pdf[0]);
            Assert.Contains("Activo a corto plazo\n102\nBANCOS\n" + total, pdf[0]);
            Assert.Contains("Activo a corto plazo\n102.01\nBANCOS\n" + total, pdf[0]);
            Assert.Contains("Capital\n305\nRESULTADO DEL EJERCICIO\n" + total, pdf[0]);
            Assert.DoesNotContain("VENTAS", pdf[0]);
            Assert.Contains("RELACIONES ANALÍTICAS DEL 01 AL 31 MAR 2024", pdf[1]);
            Assert.Contains("102.01\nBANCOS\n0.00\n" + total + "\n0.00\n" + total, pdf[1]);
            Assert.Contains("401.01\nVENTAS\n0.00\n0.00\n" + total + "\n" + total, pdf[1]);
        }

        static void AjusteInflacionario()
        {
            Acciones(c => Contabilidad(c).GuardarActualizarCapturaPoliza(Poliza(0, 1, 3, 1160m, 1160m, "VENTA DE CONTADO")),
                c => Contabilidad(c).ImprimirAjusteInflacionario(B64("{\"Anio\":2024,\"Mes\":3,\"INPC\":133.555,\"INPCAnterior\":128.363,\"Factor\":0.0404,\"PromedioId\":1}")),
                Visualizador);
        }

        /// <summary>Each line of the setting takes the account it is saved with (no screen sends account kinds): the bank as a credit
        /// and the sales as a debt, each with March's balance summed over the three months and averaged.</summary>
        [Fact]
        public void ElAjusteInflacionarioPromediaLosSaldosDeLaCuentaDeCadaRenglon()
        {
            EmpresaConCuentas();
            Ejecutar("insert into tblTiposPromedioInteres (clave, nombre) values (1, 'CREDITOS'), (2, 'DEUDAS')");
            Ejecutar("insert into tblTiposOpcionPromedioInteres (clave, nombre) values (1, 'SALDO PROMEDIO')");
            Ejecutar("insert into tblPromediosIntereses (idEmpresa, clave, nombre) values (1, 1, 'INTERESES 2024')");
            Ejecutar("insert into tblPromediosInteresesDetalle (idPromedioInteres, orden, idTipoPromedioInteres, descripcion, idTipoOpcionPromedioInteres, idCuentaContable) " +
                "values (1, 1, 1, 'CUENTA DE CHEQUES', 1, 1), (1, 2, 2, 'VENTAS', 1, 2)");

            aplicacion.Ejecutar(AjusteInflacionario);

            Assert.Equal("{success:true}", ((string)aplicacion.Dato("json")).Split('\n')[1]);
            string pdf = (string)aplicacion.Dato("pdf");
            Assert.Contains("AJUSTE INFLACIONARIO ANUAL DEL MES DE MARZO 2024", pdf);
            Assert.Contains("CREDITOS\nBANCOS\n" + 1160m.ToString("#,##0.00") + "\n3\n" + 386.67m.ToString("#,##0.00"), pdf);
            Assert.Contains("DEUDAS\nVENTAS\n" + 1160m.ToString("#,##0.00") + "\n3\n" + 386.67m.ToString("#,##0.00"), pdf);
        }
    }
}
