// A saved póliza edited and saved again (#23, q54): GuardarActualizarCapturaPoliza with Id > 0 keeps the lines the client sends back
// (with their ids, a new one with Id 0) and drops only the one removed (CapturaPolizaDAO.EliminarDetalles: "id not in").
using System;
using System.Data;
using System.Linq;
using SuperADMINISTRADOR.Core;
using VelleLio.Base.View;
using Xunit;

namespace SuperADMINISTRADOR.Tests.Contabilidad
{
    public partial class ContabilidadControllerTests
    {
        /// <summary>
        /// Runs in the application's domain, so the edited póliza comes through domain data set by
        /// the test; the three calls answer the json lines r[0] to r[2] in order.
        /// </summary>
        static void EditarPoliza()
        {
            var d = AppDomain.CurrentDomain;
            // The save must come first so that the read and the balance reprocess see the edited
            // lines.
            Acciones(c => Contabilidad(c).GuardarActualizarCapturaPoliza((string)d.GetData("edicion")),
                c => Contabilidad(c).BuscarPolizaId(1),
                c => Contabilidad(c).ReprocesarSaldos(1, 2024));
        }

        [Fact]
        public void UnaPolizaEditadaSeGuardaConSusNuevasLineas()
        {
            EmpresaConCuentas();
            aplicacion.Ejecutar(GuardarPoliza);
            var lineas = Consultar("select id, idCapturaSAT from tblCapturasPolizaDetalle order by orden").Rows;
            // The /Date(ms)/ JSON form counts milliseconds since 1970-01-01; 10 March 2024 puts
            // the póliza in month 03.
            long fecha = (long)(new DateTime(2024, 3, 10) - new DateTime(1970, 1, 1)).TotalMilliseconds;
            // Line 1's amount changed (its ids as read back), line 2 removed, a new credit line (Id 0) added.
            aplicacion.Dato("edicion", B64("{\"Id\":1,\"Clave\":1,\"Fecha\":\"\\/Date(" + fecha + ")\\/\",\"Concepto\":\"COMPRA\",\"Estado\":1,\"Empresa\":{\"Id\":1}," +
                "\"Sucursal\":{\"Id\":1},\"TipoPoliza\":{\"Id\":1},\"CapturaPolizaDetalle\":[{\"Id\":" + lineas[0][0] + ",\"Orden\":1,\"Concepto\":\"COMPRA\"," +
                "\"ImporteCargo\":1500,\"ImporteAbono\":0,\"CapturasSAT\":{\"Id\":" + lineas[0][1] + "},\"CuentaContable\":{\"Id\":1}},{\"Id\":0,\"Orden\":2," +
                "\"Concepto\":\"PROVEEDOR\",\"ImporteCargo\":0,\"ImporteAbono\":1500,\"CapturasSAT\":{\"Id\":0},\"CuentaContable\":{\"Id\":2}}]}"));

            // GuardarPoliza ran first, so póliza 1 and its lines already exist and this save takes
            // the path for Id > 0.
            aplicacion.Ejecutar(EditarPoliza);

            string[] r = ((string)aplicacion.Dato("json")).Split('\n');
            Assert.StartsWith("{success:true,message:'", r[0]);
            var poliza = (CapturaPoliza)JsonManager.ConvertJsonToObject(typeof(CapturaPoliza), r[1]);
            Assert.Equal(new[] { "1 1500 0 " + lineas[0][0], "2 0 1500 PROVEEDOR" }, poliza.CapturaPolizaDetalle.OrderBy(l => l.Orden)
                .Select(l => string.Format("{0} {1:0} {2:0} {3}", l.Orden, l.ImporteCargo, l.ImporteAbono, l.Orden == 1 ? l.Id.ToString() : l.Concepto)).ToArray());
            // A count of 2 with totals of 1500 and 1500 shows the removed line was deleted rather
            // than left beside the new one.
            Assert.Equal(new object[] { 1500m, 1500m, 2m }, Consultar("select sum(importeCargo), sum(importeAbono), count(*) from tblCapturasPolizaDetalle")
                .Rows[0].ItemArray.Select(v => (object)Convert.ToDecimal(v)).ToArray());
            Assert.Equal("{success:true}", r[2]);
            // After the reprocess, account 1's 1500 charge is in d03 and account 2's 1500 credit
            // is in h03, both for March.
            Assert.Equal(new object[] { 1500m, 0m }, Consultar("select d03, h03 from tblSaldosMensualesCapturaPoliza where idCuentaContable = 1").Rows[0].ItemArray);
            Assert.Equal(new object[] { 0m, 1500m }, Consultar("select d03, h03 from tblSaldosMensualesCapturaPoliza where idCuentaContable = 2").Rows[0].ItemArray);
        }
    }
}
