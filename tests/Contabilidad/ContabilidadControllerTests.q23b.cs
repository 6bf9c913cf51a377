// More accounting prints (#23, q23b): the change of chart's accounts left without relation
// (Contabilidad/MetodoVerificarCatalogo, key rptCuentasSinRelacion) and the year's averages for budgets
// (Contabilidad/ObtenerPromediosPresupuestos, key rptPromediosPresupuestos), printed through Reportes/Visualizador.
using Xunit;

namespace SuperADMINISTRADOR.Tests.Contabilidad
{
    public partial class ContabilidadControllerTests
    {
        static void CambioDeCatalogo()
        {
            Acciones(c => Contabilidad(c).GuardarActualizarCapturaPoliza(Poliza(0, 1, 3, 1160m, 1160m, "VENTA DE CONTADO")),
                c => Contabilidad(c).MetodoVerificarCatalogo(1), Visualizador);
        }

        /// <summary>With no new chart, the old chart's accounts that entries use block the change and print with their count.</summary>
        [Fact]
        public void ElCambioDeCatalogoImprimeLasCuentasConPolizasSinRelacion()
        {
            EmpresaConCuentas();

            aplicacion.Ejecutar(CambioDeCatalogo);

            string[] r = ((string)aplicacion.Dato("json")).Split('\n');
            Assert.StartsWith("{success:false,message:'Algunas Cuentas", r[1]);
            string pdf = (string)aplicacion.Dato("pdf");
            Assert.Contains("BANCOS, 1 Pólizas.", pdf);
            Assert.Contains("VENTAS, 1 Pólizas.", pdf);
        }

        static void PromediosPresupuestos()
        {
            Acciones(c => Contabilidad(c).GuardarActualizarCapturaPoliza(Poliza(0, 1, 3, 1200m, 1200m, "VENTA DE CONTADO")),
                c => Contabilidad(c).ReprocesarSaldos(1, 2024),
                c => Contabilidad(c).ObtenerPromediosPresupuestos(B64("{\"NombreReporte\":\"Promedios del ejercicio para presupuestos\",\"Mes\":4,\"Anio\":2024,\"Contenido\":1,\"Orden\":0,\"StrWhere\":\"\",\"RangoFechas\":\"ABRIL 2024\"}")),
                Visualizador);
        }

        /// <summary>A balance of 1,200.00 at April averages 300.00 a month, 3,600.00 a year.</summary>
        [Fact]
        public void LosPromediosParaPresupuestosSonElSaldoEntreLosMeses()
        {
            EmpresaConCuentas();

            aplicacion.Ejecutar(PromediosPresupuestos);

            Assert.Equal("{success:true}", ((string)aplicacion.Dato("json")).Split('\n')[2]);
            string pdf = (string)aplicacion.Dato("pdf");
            Assert.Contains(string.Join("\n", "1101", "BANCOS", "1", "1", 300m.ToString("#,##0.00"), 3600m.ToString("#,##0.00")), pdf);
        }
    }
}
