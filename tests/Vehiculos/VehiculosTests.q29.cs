// The vehicles' fuel yield (015 Ventas/ControlVehiculos/RendimientoVehiculo: Vehiculos/ObtenerRendimientoVehiculo, then
// Reportes/Visualizador with key RendimientoVehiculos), over fuel vouchers saved by the purchase capture (015
// Compras/EmitirComprobantesCompras: Compras/GuardarCompraSL with the vehicle and its odometer).
using System;
using System.Collections.Generic;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Tests.CuentasPorPagar;
using SuperADMINISTRADOR.Web.Controllers;
using VelleLio.Base.Security;
using VelleLio.Base.View;
using Xunit;

namespace SuperADMINISTRADOR.Tests.Vehiculos
{
    public partial class VehiculosTests
    {
        /// <summary>
        /// Runs inside the application: it saves two fuel vouchers, each in its own request, then
        /// prints the yield report. The two save answers and the report's output end up joined by
        /// new lines under "respuesta".
        /// </summary>
        static void ValesYRendimiento()
        {
            string respuestas = "";
            // Two vouchers of series V for the van: 50 litres at 10000 km on 5 March, 40 litres at 10400 km on 12 March.
            foreach (var vale in new[] { new object[] { 1L, "05/03/2026", 10000m, 50m }, new object[] { 2L, "12/03/2026", 10400m, 40m } })
            {
                // The litres are the line's quantity at 22 each, so the first voucher's subtotal
                // and total are 50 × 22 = 1100.
                decimal litros = (decimal)vale[3];
                // The vehicle's id and MarcadorVehiculo, the odometer reading, tie the voucher to
                // the van and give the report its distances.
                var compra = new Compra
                {
                    Empresa = new EmpresaDTO { Id = 1 }, Sucursal = new SucursalDTO { Id = 1 }, TipoComprobanteCompra = new TipoComprobanteCompra { Id = 1 },
                    IdSerie = 1, Serie = "V", Folio = (long)vale[0], Moneda = new Moneda { Id = 1 }, TipoCambio = 1, HoraEmision = new DateTime(2026, 3, 5, 9, 0, 0),
                    Vehiculo = new Vehiculo { Id = 1 }, MarcadorVehiculo = (decimal)vale[2],
                    Detalle = new List<CompraDetalle> { new CompraDetalle { Articulo = new ArticuloDTO { Id = 1 }, UnidadMedida1 = new UnidadMedida { Id = 1 },
                        Cantidad1 = litros, Costo = 22m, PrecioBase = 22m, Subtotal = litros * 22m, Total = litros * 22m } }
                };
                // The purchase goes as JSON in Base64, as the capture screen sends it, with the
                // voucher's own date as a dd/MM/yyyy string. HoraEmision is the same for both
                // vouchers.
                CuentasPorPagarTests.EnPeticion<ComprasController>(c => c.GuardarCompraSL("", "", "", EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(compra)), (string)vale[1], ""));
                // Each save's answer is read from the domain data right after its request, so the
                // first voucher's answer comes first.
                respuestas += AppDomain.CurrentDomain.GetData("respuesta") + "\n";
            }
            // The report's filter " where v.clave = 1 " keeps vehicle 1 over 1 to 31 March, which
            // covers both vouchers.
            AppDomain.CurrentDomain.SetData("respuesta", respuestas + ImprimirPdf(() => ConContexto(new VehiculosController())
                .ObtenerRendimientoVehiculo(new[] { "RENDIMIENTO DE VEHICULOS|20260301|20260331|1|1|1|False|False| where v.clave = 1 |MARZO 2026|False|False" })));
        }

        /// <summary>Each fuel voucher of the vehicle in the period: the distance since the voucher before it over its litres.</summary>
        [Fact]
        public void ElRendimientoDaLaDistanciaEntreValesEntreLosLitros()
        {
            Ejecutar("insert into tblEmpresas (clave, nombre, rfc) values (1, 'EMPRESA PRUEBA', 'EPR010101AAA')");
            Ejecutar("insert into tblSucursales (clave, nombre, idEmpresa) values (1, 'MATRIZ', 1)");
            Ejecutar("insert into tblUsuarios (clave, nombre, claveAcceso) values (1, 'ADMIN', 'admin')");
            Ejecutar("insert into tblVehiculos (clave, nombre, idEmpresa, idSucursal) values (1, 'CAMIONETA REPARTO', 1, 1)");
            Ejecutar("insert into tblTiposMonedas (clave, nombre) values (1, 'NACIONAL')");
            Ejecutar("insert into tblMonedas (clave, nombre, tipoMoneda) values (1, 'PESOS', 1)");
            Ejecutar("insert into tblUnidadesMedida (clave, nombre, abreviacion, unidades) values (1, 'LITRO', 'LT', 1)");
            Ejecutar("insert into tblArticulos (clave, nombre) values ('G1', 'GASOLINA')");
            Ejecutar("insert into tblTiposDocumentosCompras (clave, nombre) values (35, 'VALE DE COMBUSTIBLE')");
            // This purchase document is the one flagged for fuel vouchers. The next insert gives
            // it series V for company 1, branch 1.
            Ejecutar("insert into tblDocumentosCompras (clave, nombre, idComprobanteTipo, seUsaraParaValeCombustible) values (1, 'VALE COMBUSTIBLE', 1, 1)");
            Ejecutar("insert into tblSeriesFoliosDocumentosCompras (clave, idEmpresa, idSucursal, idTipoDocto, serie, nombre) values (1, 1, 1, 1, 'V', 'VALES')");

            aplicacion.Ejecutar(ValesYRendimiento);

            // Items 0 and 1 are the two save answers, and item 2 begins the report's output.
            string[] respuesta = ((string)aplicacion.Dato("respuesta")).Split('\n');
            Assert.Equal(new[] { "{success:true, message:'1'}", "{success:true, message:'2'}" }, new[] { respuesta[0], respuesta[1] });
            // Each voucher keeps its vehicle, odometer and month.
            Assert.Equal("1:10400.000000:3:2026", Consultar("select idVehiculo, concat(marcadorVehiculo,':',mes,':',anio) from tblDocumentosComprasEmitidos where folio = 2"));
            // The report names the van, found through the voucher's vehicle id.
            Assert.Contains("CAMIONETA REPARTO", respuesta[2]);
            Assert.Contains("10400", respuesta[2]);
            // The second voucher's yield is (10400 − 10000) km / 40 litres = 10.00.
            Assert.Contains("10.00", respuesta[2]);
        }
    }
}
