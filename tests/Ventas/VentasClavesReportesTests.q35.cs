// Report keys of issue 25 that no class answered (q35), each printed through Reportes/Visualizador on the company database
// of VentasClavesReportesTests (its two invoices A1 and A2 of 348.00, saved today by Ventas/GuardarVentaMovil): the invoices
// delivered to the customer who takes them (015 VerificadorFacturasClienteLlevaMercancia), the parcel shipments (015
// VerificadorGuias), a vehicle's entry order (015 OrdenEntradaVehiculos), a load's shipping log (015 CargaEntrega) and the
// sales by article and invoice of VentasNetas' special report, with the file it writes.
using System;
using System.Collections.Generic;
using System.IO;
using SuperADMINISTRADOR.Core;
using VelleLio.Base.Security;
using VelleLio.Base.View;
using Xunit;

namespace SuperADMINISTRADOR.Tests.Ventas
{
    public partial class VentasClavesReportesTests
    {
        [Fact]
        public void LasFacturasQueLlevaElClienteSeVerificanPorQuienLasLleva()
        {
            // A1 taken by the customer, A2 delivered by our own means (the vehicle exit's save registers those), by SQL.
            ventas.Ejecutar("insert into tblFacturasEntregadas (idcomprobante, fecha, idusuario, porNuestraCuenta) select id, getdate(), 1, case when folio = 1 then 0 else 1 end from tblDocumentosVentasEmitidos");
            string dia = DateTime.Today.ToString("yyyyMMdd");
            string[] parametros = { dia, dia, " and 1=1  and factEnt.porNuestraCuenta = 0 ", "DEL " + hoy, "VERIFICADOR DE FACTURAS ENTREGADAS" };

            string impresion = ventas.Llamar("VerificadorFacturasClienteLleva", new Dictionary<string, object> { { "parametros", string.Join("|", parametros) } }, true);

            Assert.Contains("VERIFICADOR DE FACTURAS ENTREGADAS DEL " + hoy, impresion);
            Assert.Contains("A1", impresion);
            Assert.Contains("SUPERVISOR", impresion);
            Assert.Contains("348.00", impresion);
            Assert.DoesNotContain("A2", impresion);
        }

        [Fact]
        public void LosEnviosPorPaqueteriaListanLasGuiasDelDia()
        {
            // The parcel service (its catalogue) by SQL; the guide with A2 saved as 015 Guias saves it.
            ventas.Ejecutar("insert into tblPaqueterias (clave, nombre) values (1, 'ESTAFETA')");
            string venta = ventas.Llamar("ObtenerVentaGuiaPorParametros", new Dictionary<string, object> { { "idEmpresa", 1 }, { "idSucursal", 1 }, { "idTipoComp", 1 }, { "serie", "A" }, { "folio", 2L } });
            venta = venta.Substring(venta.IndexOf("message:'") + 9);
            var guia = new Guia
            {
                Empresa = new EmpresaDTO { Id = 1 }, Sucursal = new SucursalDTO { Id = 1 }, Folio = 1, NumeroGuia = "EST-4455", Fecha = DateTime.Today,
                Paqueteria = new Paqueteria { Id = 1 }, Direccion = new Direccion { Calle = "AV. REFORMA 200", Ciudad = "MONTERREY" },
                Detalle = new List<GuiaDetalle> { new GuiaDetalle { VentaDetalle = (VentaBusqueda)JsonManager.ConvertJsonToObject(typeof(VentaBusqueda), EncryptionHelper.Base64Decode(venta.Substring(0, venta.IndexOf('\'')))) } },
            };
            Assert.Equal("{success:true, message:'1'}", ventas.Llamar("GrabarGuia", new Dictionary<string, object> { { "strJson", JsonManager.ConvertObjectToJSON(guia) }, { "id", 0 } }));
            string dia = DateTime.Today.ToString("yyyyMMdd");

            string impresion = ventas.Llamar("GuardarParametrosEnviosPaqueterias", new Dictionary<string, object> { { "parametros", "ENVIOS POR PAQUETERIA| |DEL " + hoy + "|" + dia + "|" + dia } }, true);

            Assert.Contains("ENVIOS POR PAQUETERIA DEL " + hoy, impresion);
            Assert.Contains("ESTAFETA\nEST-4455\nMONTERREY\nA\n2\nCLIENTE PRUEBA\n348.00", impresion);
        }

        [Fact]
        public void LaOrdenDeEntradaDeVehiculoGuardadaSeImprime()
        {
            // The vehicle, driver and supplier (their catalogues) by SQL; the order saved as 015 OrdenEntradaVehiculos saves it.
            ventas.Ejecutar("insert into tblVehiculos (clave, nombre) values (1, 'CAMIONETA REPARTO'); insert into tblChoferes (clave, nombre) values (7, 'JUAN PEREZ'); insert into tblProveedores (clave, nombre) values (3, 'TALLER DIESEL')");
            var orden = new OrdenEntradaVehiculo
            {
                Empresa = new EmpresaDTO { Id = 1 }, Sucursal = new SucursalDTO { Id = 1 }, Clave = 1, Fecha = DateTime.Today, Vehiculo = new Vehiculo { Id = 1 },
                Chofer = new Chofer { Id = 1 }, Proveedor = new ProveedorDTO { Id = 1 }, Contacto = "PEDRO", Telefono = "8112345678", ActividadEquipo = "AFINACION", EstadoVehiculo = "GOLPE PUERTA",
            };
            string guardada = ventas.Llamar("GrabarOrdenEntradaVehiculo", new Dictionary<string, object> { { "strJson", JsonManager.ConvertObjectToJSON(orden) } }, controlador: "CuentasPorPagarController");
            Assert.StartsWith("{success:true,message:'", guardada);
            string id = guardada.Split('\'')[1];

            string impresion = ventas.Llamar("ImprimirOrdenEntradaVehiculo", new Dictionary<string, object> { { "parametrosSL", id } }, true);

            Assert.Contains("ORDEN DE ENTRADA DE VEHÍCULO", impresion);
            Assert.Contains("CAMIONETA REPARTO\nJUAN PEREZ\nTALLER DIESEL\nPEDRO\n8112345678\nAFINACION\nGOLPE PUERTA", impresion);
        }

        [Fact]
        public void LaBitacoraDeEmbarqueListaLasRemisionesDeLaCarga()
        {
            // A load of today delivering A1 (the loads' screen's, by SQL as SalidasVehiculosTests does), its vehicle and driver.
            ventas.Ejecutar("insert into tblVehiculos (clave, nombre) values (1, 'CAMIONETA REPARTO'); insert into tblChoferes (clave, nombre) values (7, 'JUAN PEREZ')");
            ventas.Ejecutar("insert into tblCargaVehiculo (idEmpresa, idSucursal, idVehiculo, idChofer, fecha) values (1, 1, 1, 1, getdate())");
            ventas.Ejecutar("insert into tblCargaEntrega (idCargaVehiculo, remisionId, comprobanteId, formaPago) select (select max(id) from tblCargaVehiculo), id, id, 'CONTADO' from tblDocumentosVentasEmitidos where folio = 1");
            string idA1 = ventas.Escalar("select id from tblDocumentosVentasEmitidos where folio = 1").ToString();

            // 015 CargaEntrega's "print all without detail": title, the documents' ids, vehicle, driver, odometer.
            string impresion = ventas.Llamar("GuardarParametrosVerificadorBitacoraEmbarque", new Dictionary<string, object> { { "parametrosSL", "FORMATO DE VERIFICACION Y BITACORA DE EMBARQUE|" + idA1 + "|1|1|15200" } }, true);

            Assert.Contains("FORMATO DE VERIFICACION Y BITACORA DE EMBARQUE", impresion);
            Assert.Contains("A1\nCLIENTE PRUEBA", impresion);
            Assert.Contains("CAMIONETA", impresion);
            Assert.Contains("JUAN PEREZ\nCONTADO", impresion);
            Assert.Contains("348.00", impresion);
            Assert.DoesNotContain("A2", impresion);
        }

        [Fact]
        public void LasVentasPorArticuloFacturaSeEscribenEnArchivoYSeImprimen()
        {
            // 015 VentasNetas with its special report box: the 28 values, today, the distributor CAO and branch code 12.
            string dia = DateTime.Today.ToString("yyyy-MM-dd");
            var llamada = new Dictionary<string, object> { { "parametrosSL", string.Join("|", new[]
            {
                "REPORTE DE VENTAS VARILLA Y ALAMBRON", dia, dia, "3", dia, dia, "1", "ninguno", "1", "False", "False", "1", "", "",
                "", "", "", "", "", "2", "", "", " HOY", "", "false", "True", "CAO", "12"
            }) } };

            string ruta = ventas.Llamar("GuardarParametrosVentasNetasSL", llamada);
            Assert.StartsWith("RespaldoBD/VentasArticuloFactura_CAO_12_", ruta);
            string[] lineas = File.ReadAllLines(Path.Combine(ventas.Carpeta, ruta));
            Assert.Equal(5, lineas.Length);
            Assert.StartsWith("\"CAO\",\"12\",\"A\",\"1\",\"1\"", lineas[1]);
            Assert.Contains("\"T2\",\"TUERCA\"", lineas[2]);

            string impresion = ventas.Llamar("GuardarParametrosVentasNetasSL", llamada, true);
            Assert.Contains("REPORTE DE VENTAS VARILLA Y ALAMBRON HOY", impresion);
            Assert.Contains("CAO\n12\nA\n2\n", impresion);
            Assert.Contains("TORNILLO", impresion);
            Assert.Contains("6.00", impresion);
        }
    }
}
