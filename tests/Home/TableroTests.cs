// The dashboard's month sales by branch (Home/ObtenerTableroVentaMensual over Scripts/Dashboard/ObtenerTableroVentaMensual.sql).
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

        static void VentaMensual()
        {
            string filtro = EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(new TableroGestionUI { FechaRender = "20260315" }));
            EnPeticion(() => new SuperADMINISTRADOR.Web.Controllers.HomeController().ObtenerTableroVentaMensual(filtro));
        }

        [Fact]
        public void VentaDelMesPorSucursalSinCanceladasNiOtrosMeses()
        {
            Ejecutar("insert into tblEmpresas (clave, nombre, rfc) values (1, 'EMPRESA PRUEBA', 'EPR010101AAA')");
            Ejecutar("insert into tblSucursales (clave, nombre, idEmpresa) values (1, 'MATRIZ', 1)");
            Ejecutar("insert into tblSucursales (clave, nombre, idEmpresa) values (2, 'NORTE', 1)");
            Ejecutar("insert into tblDocumentosVentasEmitidos (folio, idDocumentoVenta, idEmpresa, idSucursal, fechaEmision, totalComprobante) values (1, 1, 1, 1, '20260302', 600)");
            Ejecutar("insert into tblDocumentosVentasEmitidos (folio, idDocumentoVenta, idEmpresa, idSucursal, fechaEmision, totalComprobante) values (2, 1, 1, 2, '20260320', 200)");
            Ejecutar("insert into tblDocumentosVentasEmitidos (folio, idDocumentoVenta, idEmpresa, idSucursal, fechaEmision, totalComprobante, fechaCancelacion) values (3, 1, 1, 2, '20260321', 999, '20260322')");
            Ejecutar("insert into tblDocumentosVentasEmitidos (folio, idDocumentoVenta, idEmpresa, idSucursal, fechaEmision, totalComprobante) values (4, 1, 1, 1, '20260401', 999)");

            aplicacion.Ejecutar(VentaMensual);

            var ventas = (List<TableroGestionVentaMensual>)JsonManager.ConvertJsonToObject(typeof(List<TableroGestionVentaMensual>), Mensaje());
            Assert.Equal(new object[] { "MATRIZ", 600m, 75m, "NORTE", 200m, 25m },
                new object[] { ventas[0].Sucursal, ventas[0].Facturado, ventas[0].PorVenta, ventas[1].Sucursal, ventas[1].Facturado, ventas[1].PorVenta });
        }
    }
}
