// The vehicles' fuel yield (015 Ventas/ControlVehiculos/RendimientoVehiculo: Vehiculos/ObtenerRendimientoVehiculo, then
// Reportes/Visualizador with key RendimientoVehiculos).
using System;
using Xunit;

namespace SuperADMINISTRADOR.Tests.Vehiculos
{
    public partial class VehiculosTests
    {
        static void Rendimiento()
        {
            AppDomain.CurrentDomain.SetData("respuesta", ImprimirPdf(() => ConContexto(new SuperADMINISTRADOR.Web.Controllers.VehiculosController())
                .ObtenerRendimientoVehiculo(new[] { "RENDIMIENTO DE VEHICULOS|20260301|20260331|1|1|1|False|False| where v.clave = 1 |MARZO 2026|False|False" })));
        }

        /// <summary>Each fuel voucher of the vehicle in the period: the distance since the voucher before it over its litres.</summary>
        [Fact]
        public void ElRendimientoDaLaDistanciaEntreValesEntreLosLitros()
        {
            Ejecutar("insert into tblEmpresas (clave, nombre, rfc) values (1, 'EMPRESA PRUEBA', 'EPR010101AAA')");
            Ejecutar("insert into tblSucursales (clave, nombre, idEmpresa) values (1, 'MATRIZ', 1)");
            Ejecutar("insert into tblVehiculos (clave, nombre, idEmpresa, idSucursal) values (1, 'CAMIONETA REPARTO', 1, 1)");
            Ejecutar("insert into tblDocumentosCompras (clave, nombre, seUsaraParaValeCombustible) values (1, 'VALE COMBUSTIBLE', 1)");
            Ejecutar("insert into tblDocumentosComprasEmitidos (idDocumentoCompra, fechaEmision, mes, anio, idVehiculo, marcadorActual, marcadorVehiculo, idEmpresa, idSucursal, serie, folio) values "
                + "(1, '20260305', 3, 2026, 1, 9500, 10000, 1, 1, 'A', 1), (1, '20260312', 3, 2026, 1, 10000, 10400, 1, 1, 'A', 2)");
            Ejecutar("insert into tblDocumentosComprasEmitidosDetalle (idDocumentoCompraEmitido, cantidad1, precioBase) values (1, 50, 22), (2, 40, 23)");

            aplicacion.Ejecutar(Rendimiento);

            string textos = (string)aplicacion.Dato("respuesta");
            Assert.Contains("CAMIONETA REPARTO", textos);
            Assert.Contains("10400", textos);
            Assert.Contains("10.00", textos);
        }
    }
}
