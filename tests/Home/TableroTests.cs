// The dashboard's panels (Home/ObtenerTablero* over Scripts/Dashboard/*.sql).
using System;
using System.Collections.Generic;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Tests.SqlServer;
using SuperADMINISTRADOR.Tests.Tesoreria;
using VelleLio.Base.Security;
using VelleLio.Base.View;
using Xunit;

namespace SuperADMINISTRADOR.Tests.Home
{
    [Collection("Web")]
    public class TableroTests : PruebasPorPeticion, IClassFixture<StandInServer>
    {
        public TableroTests(StandInServer server) : base(server, "PRUEBATABLERO") { }

        /// <summary>Calls the dashboard action named for March 2026 as the screen does and answers its decoded list.</summary>
        List<T> Panel<T>(string accion, bool sinGrenetina = false)
        {
            // Tablero runs through aplicacion.Ejecutar and reads the action name and filter back
            // as domain data, so both are stored first.
            aplicacion.Dato("accion", accion);
            // The filter is encoded as the screen sends it, TableroGestionUI as JSON and then
            // Base64; FechaRender is a yyyyMMdd string.
            aplicacion.Dato("filtro", EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(new TableroGestionUI { FechaRender = "20260315", SinGrenetina = sinGrenetina })));
            aplicacion.Ejecutar(Tablero);
            // The action's message is JSON for the panel's rows, decoded as a List<T>.
            return (List<T>)JsonManager.ConvertJsonToObject(typeof(List<T>), Mensaje());
        }

        static void Tablero()
        {
            AppDomain dominio = AppDomain.CurrentDomain;
            object[] filtro = { dominio.GetData("filtro") };
            // Reflection finds the public HomeController method by the stored name and invokes it
            // on a new controller, with the encoded filter as its only argument.
            EnPeticion(() => (System.Web.Mvc.ActionResult)typeof(SuperADMINISTRADOR.Web.Controllers.HomeController)
                .GetMethod((string)dominio.GetData("accion")).Invoke(new SuperADMINISTRADOR.Web.Controllers.HomeController(), filtro));
        }

        /// <summary>
        /// Two branches; orders (kind 19) of ACME at MATRIZ (10 TORNILLO at 5, 4 GRENETINA at 25 with 1 delivered), of
        /// BETA at NORTE (2 TORNILLO) and a cancelled one; invoices (kind 30) in January, March (TORNILLO 15, GRENETINA
        /// 100) and April; stock: 6 TORNILLO at MATRIZ (cost 5), 8 GRENETINA at NORTE (cost 10), a cancelled and an
        /// April movement.
        /// </summary>
        void Datos()
        {
            Ejecutar("insert into tblEmpresas (clave, nombre, rfc) values (1, 'EMPRESA PRUEBA', 'EPR010101AAA')");
            Ejecutar("insert into tblSucursales (clave, nombre, idEmpresa) values (1, 'MATRIZ', 1)");
            Ejecutar("insert into tblSucursales (clave, nombre, idEmpresa) values (2, 'NORTE', 1)");
            Ejecutar("insert into tblTiposDocumentos (clave, nombre) values (19, 'PEDIDO')");
            Ejecutar("insert into tblTiposDocumentos (clave, nombre) values (30, 'FACTURA')");
            Ejecutar("insert into tblDocumentosVentas (clave, nombre, idComprobanteTipo) values (1, 'FACTURA', 2)");
            Ejecutar("insert into tblDocumentosVentas (clave, nombre, idComprobanteTipo) values (4, 'PEDIDO', 1)");
            Ejecutar("insert into tblClientes (clave, nombre) values (1, 'ACME')");
            Ejecutar("insert into tblClientes (clave, nombre) values (2, 'BETA')");
            Ejecutar("insert into tblArticulos (clave, nombre) values ('A1', 'TORNILLO')");
            Ejecutar("insert into tblArticulos (clave, nombre) values ('G1', 'GRENETINA 250')");
            string documento = "insert into tblDocumentosVentasEmitidos (folio, idDocumentoVenta, idEmpresa, idSucursal, idCliente, fechaEmision, totalComprobante, fechaCancelacion) values ";
            Ejecutar(documento + "(1, 2, 1, 1, 1, '20260305', 0, null)");
            Ejecutar(documento + "(2, 2, 1, 2, 2, '20260310', 0, null)");
            // Folio 3 is cancelled, so its 100 TORNILLO never count as pending.
            Ejecutar(documento + "(3, 2, 1, 2, 2, '20260310', 0, '20260311')");
            Ejecutar(documento + "(4, 1, 1, 1, 1, '20260312', 115, null)");
            Ejecutar(documento + "(5, 1, 1, 2, 2, '20260115', 50, null)");
            Ejecutar(documento + "(6, 1, 1, 1, 1, '20260401', 999, null)");
            string linea = "insert into tblDocumentosVentasEmitidosDetalle (idDocumentoVentaEmitido, idArticulo, cantidad1, cantidadEntregada, precioBase, total) values ";
            Ejecutar(linea + "(1, 1, 10, 0, 5, 0)");
            // 4 ordered with 1 delivered leave 3 pending, and 3 × 25 = 75.
            Ejecutar(linea + "(1, 2, 4, 1, 25, 0)");
            Ejecutar(linea + "(2, 1, 2, 0, 5, 0)");
            Ejecutar(linea + "(3, 1, 100, 0, 5, 0)");
            // The two lines of folio 4 come to 15 + 100, which matches its header total of 115.
            Ejecutar(linea + "(4, 1, 3, 0, 5, 15)");
            Ejecutar(linea + "(4, 2, 4, 0, 25, 100)");
            Ejecutar(linea + "(5, 1, 10, 0, 5, 50)");
            Ejecutar(linea + "(6, 1, 1, 0, 999, 999)");
            string costeo = "insert into tblArticuloCosteo (idEmpresa, idSucursal, idArticuloServicio, cantidadCargo, cantidadAbono, costo, fecha, fechaCancelado) values ";
            Ejecutar(costeo + "(1, 1, 1, 10, 0, 5, '20260301', null)");
            // Branch 1's stock nets 10 charged minus 4 withdrawn = 6 units at cost 5.
            Ejecutar(costeo + "(1, 1, 1, 0, 4, 5, '20260302', null)");
            Ejecutar(costeo + "(1, 2, 2, 8, 0, 10, '20260303', null)");
            // A cancelled charge of 100, which is left out of stock.
            Ejecutar(costeo + "(1, 1, 1, 100, 0, 5, '20260304', '20260305')");
            // Charged after the month ends, so branch 2's stock stays 8.
            Ejecutar(costeo + "(1, 2, 2, 50, 0, 10, '20260402', null)");
        }

        [Fact]
        public void VentaDelMesPorSucursalSinCanceladasNiOtrosMeses()
        {
            // This test builds its own rows instead of calling Datos: two branches and four
            // invoices totalled only at header level.
            Ejecutar("insert into tblEmpresas (clave, nombre, rfc) values (1, 'EMPRESA PRUEBA', 'EPR010101AAA')");
            Ejecutar("insert into tblSucursales (clave, nombre, idEmpresa) values (1, 'MATRIZ', 1)");
            Ejecutar("insert into tblSucursales (clave, nombre, idEmpresa) values (2, 'NORTE', 1)");
            Ejecutar("insert into tblDocumentosVentasEmitidos (folio, idDocumentoVenta, idEmpresa, idSucursal, fechaEmision, totalComprobante) values (1, 1, 1, 1, '20260302', 600)");
            Ejecutar("insert into tblDocumentosVentasEmitidos (folio, idDocumentoVenta, idEmpresa, idSucursal, fechaEmision, totalComprobante) values (2, 1, 1, 2, '20260320', 200)");
            Ejecutar("insert into tblDocumentosVentasEmitidos (folio, idDocumentoVenta, idEmpresa, idSucursal, fechaEmision, totalComprobante, fechaCancelacion) values (3, 1, 1, 2, '20260321', 999, '20260322')");
            Ejecutar("insert into tblDocumentosVentasEmitidos (folio, idDocumentoVenta, idEmpresa, idSucursal, fechaEmision, totalComprobante) values (4, 1, 1, 1, '20260401', 999)");

            var ventas = Panel<TableroGestionVentaMensual>("ObtenerTableroVentaMensual");
            // The cancelled folio 3 and the next month's folio 4 drop out, leaving 600 + 200 =
            // 800; PorVenta is each branch's share, 600 / 800 = 75 and 200 / 800 = 25.
            Assert.Equal(new object[] { "MATRIZ", 600m, 75m, "NORTE", 200m, 25m },
                new object[] { ventas[0].Sucursal, ventas[0].Facturado, ventas[0].PorVenta, ventas[1].Sucursal, ventas[1].Facturado, ventas[1].PorVenta });
        }

        [Fact]
        public void UnTicketYaFacturadoCuentaSoloEnSuFactura()
        {
            Ejecutar("insert into tblEmpresas (clave, nombre, rfc) values (1, 'EMPRESA PRUEBA', 'EPR010101AAA')");
            Ejecutar("insert into tblSucursales (clave, nombre, idEmpresa) values (1, 'MATRIZ', 1)");
            // Ticket T1 (348) invoiced by A1 (its idFactura), and a ticket not yet invoiced (100).
            Ejecutar("insert into tblDocumentosVentasEmitidos (folio, idDocumentoVenta, idEmpresa, idSucursal, fechaEmision, totalComprobante, idFactura) values (1, 6, 1, 1, '20260302', 348, 2)");
            // This invoice is the row that the ticket above points to through idFactura 2.
            Ejecutar("insert into tblDocumentosVentasEmitidos (folio, idDocumentoVenta, idEmpresa, idSucursal, fechaEmision, totalComprobante) values (1, 1, 1, 1, '20260302', 348)");
            Ejecutar("insert into tblDocumentosVentasEmitidos (folio, idDocumentoVenta, idEmpresa, idSucursal, fechaEmision, totalComprobante) values (2, 6, 1, 1, '20260303', 100)");

            // 348 from the invoice plus 100 from the uninvoiced ticket gives 448; the invoiced
            // ticket's own 348 is not added again.
            Assert.Equal(448m, Assert.Single(Panel<TableroGestionVentaMensual>("ObtenerTableroVentaMensual")).Facturado);
        }

        [Fact]
        public void PendientePorClienteSoloDePedidosNoCanceladosNiEntregados()
        {
            Datos();
            var pendientes = Panel<TableroGestionPendienteCliente>("ObtenerTableroPendienteCliente");
            // Customer 1 has 10 × 5 = 50 of TORNILLO plus 3 pending × 25 = 75 of GRENETINA, giving
            // 125; customer 2 has 2 × 5 = 10; the cancelled folio 3 adds nothing.
            Assert.Equal(new object[] { 2, 1, "ACME", 125m, 125m, 2, "BETA", 10m },
                new object[] { pendientes.Count, pendientes[0].ClienteClave, pendientes[0].ClienteNombre, pendientes[0].Comercial, pendientes[0].Total,
                    pendientes[1].ClienteClave, pendientes[1].ClienteNombre, pendientes[1].Total });
        }

        [Fact]
        public void PendientePorArticulo()
        {
            Datos();
            var pendientes = Panel<TableroGestionPendienteArticulo>("ObtenerTableroPendienteArticulo");
            // TORNILLO pending is 10 + 2 = 12 at 5 = 60, and GRENETINA pending is 3 at 25 = 75.
            Assert.Equal(new object[] { 2, "A1", "TORNILLO", 60m, "G1", 75m },
                new object[] { pendientes.Count, pendientes[0].ArticuloClave, pendientes[0].ArticuloNombre, pendientes[0].Total, pendientes[1].ArticuloClave, pendientes[1].Total });
        }

        [Fact]
        public void AProgramarLoPedidoQueLaExistenciaNoCubre()
        {
            Datos();
            var articulos = Panel<TableroGestionAProgramar>("ObtenerTableroAProgramar");
            // TORNILLO has 12 ordered and 6 in stock (10 − 4, with the cancelled 100 left out),
            // leaving 6 to schedule, and 6 × 5 = 30; GRENETINA has 3 ordered against 8 in stock,
            // leaving 0.
            Assert.Equal(new object[] { 2, "A1", 12m, 6m, 6m, 5m, 30m, "G1", 3m, 8m, 0m },
                new object[] { articulos.Count, articulos[0].ArticuloClave, articulos[0].Pedida, articulos[0].BIN, articulos[0].AProgramar, articulos[0].Precio, articulos[0].Importe,
                    articulos[1].ArticuloClave, articulos[1].Pedida, articulos[1].BIN, articulos[1].AProgramar });
        }

        [Fact]
        public void FaltantesSoloLosQueLaExistenciaNoCubre()
        {
            Datos();
            var faltantes = Panel<TableroGestionFaltante>("ObtenerTableroFaltante");
            // Only TORNILLO is short, by 6 units worth 6 × 5 = 30; GRENETINA's 8 in stock cover
            // its 3.
            Assert.Equal(new object[] { 1, "A1", "TORNILLO", 6m, 30m },
                new object[] { faltantes.Count, faltantes[0].ArticuloClave, faltantes[0].ArticuloNombre, faltantes[0].AProgramar, faltantes[0].Importe });
        }

        [Fact]
        public void InventarioPorSucursalAlCierreDelMes()
        {
            Datos();
            var inventarios = Panel<TableroGestionInventario>("ObtenerTableroInventarios");
            // Branch 1 is 6 × 5 = 30 and branch 2 is 8 × 10 = 80; the later 50 and the cancelled
            // 100 are left out.
            Assert.Equal(new object[] { 1, "MATRIZ", 30m, 2, "NORTE", 80m },
                new object[] { inventarios[0].SucursalClave, inventarios[0].SucursalNombre, inventarios[0].Importe, inventarios[1].SucursalClave, inventarios[1].SucursalNombre, inventarios[1].Importe });
        }

        [Fact]
        public void VentaAcumuladaDelAnioSinGrenetinas()
        {
            Datos();
            // With SinGrenetina true, the filter month's invoice counts only its TORNILLO line,
            // 15, at branch 1; branch 2 gets the January invoice's 50; the next month's 999 is
            // left out.
            var ventas = Panel<TableroGestionVentaMensual>("ObtenerTableroGrenetinas", true);
            Assert.Equal(new object[] { "MATRIZ", 15m, "NORTE", 50m },
                new object[] { ventas[0].Sucursal, ventas[0].Facturado, ventas[1].Sucursal, ventas[1].Facturado });
        }

        [Fact]
        public void VentaAnualPorMesHastaElMes()
        {
            Datos();
            var ventas = Panel<TableroGestionVentaAnual>("ObtenerTableroVentaAnual");
            // Twelve months come back: January 50, February 0, and the filter's month 115 (also
            // its VentaMC); the month after shows 0 despite its 999 invoice, and the last row is
            // DICIEMBRE.
            Assert.Equal(new object[] { 12, 1, "ENERO", 50m, 0m, 115m, 115m, 0m, "DICIEMBRE" },
                new object[] { ventas.Count, ventas[0].Mes, ventas[0].MesNombre, ventas[0].Venta, ventas[1].Venta, ventas[2].Venta, ventas[2].VentaMC, ventas[3].Venta, ventas[11].MesNombre });
        }
    }
}
