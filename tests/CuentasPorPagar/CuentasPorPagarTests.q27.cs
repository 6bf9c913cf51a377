// #27 (q27): the price list's and the supplier's cost list's prints, as the 015 verifiers (VerificadorListaDePrecio,
// VerificadorListaDeCostoProveedor) ask for them after the lists are saved.
using System;
using System.Collections.Generic;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Web.Controllers;
using VelleLio.Base.View;
using Xunit;

namespace SuperADMINISTRADOR.Tests.CuentasPorPagar
{
    public partial class CuentasPorPagarTests
    {
        /// <summary>The article screen asks for a category and a unit; the lists' prints join both.</summary>
        void ArticulosConCategoriaYUnidad()
        {
            Ejecutar("insert into tblCategoriasArticulos (clave, nombre) values (1, 'GENERAL')");
            Ejecutar("update tblArticulos set idCategoria = 1, idUnidadMedidaUno = 1");
        }

        static void ImprimirListaDePrecio()
        {
            // The screen's 20 values: title, order by list and article key, no second order, no filter, content 1 (public
            // prices), no company/branch/account, no lines, no stock check, no IVA, not to Excel, not ordered.
            string[] p = { "LISTA DE PRECIOS ", "lp.Clave asc, a.Clave asc", "ninguno", "False", "", "1", "", "", "0", "", "", "", "", "", "0", "False", "", "False", "False", "False" };
            Imprimir<ComprasController>(c => c.ObtenerListasDePrecios(string.Join("|", p)));
        }

        static void ImprimirListaDePrecioConCostos()
        {
            // Content 2 (prices and costs), which the screen asks with a company and branch: company 1, branch 1, account 1.
            string[] p = { "PRECIOS Y COSTOS ", "lp.Clave asc, a.Clave asc", "ninguno", "False", "", "2", "1", "1", "1", "", "", "", "", "", "0", "False", "", "False", "False", "False" };
            Imprimir<ComprasController>(c => c.ObtenerListasDePrecios(string.Join("|", p)));
        }

        [Fact]
        public void ListaDePrecioGuardadaSeImprimeConSusPrecios()
        {
            CatalogosCompras();
            Ejecutar("update tblUsuarios set idEmpresa = 1"); // the user's options (read by the print) join his company
            ArticulosConCategoriaYUnidad();
            Ejecutar("insert into tblListaDePrecios (clave, nombre) values (1, 'PUBLICO')");
            aplicacion.Dato("lista", JsonManager.ConvertObjectToJSON(new List<MantenimientoDetalleDeListaDePrecio> { PrecioDe(1, 5m, 8m), PrecioDe(2, 25m, 40m) }));
            Assert.Equal("{success:true, message:''}", Respuesta(GuardarListaDePrecio));

            string impreso = Respuesta(ImprimirListaDePrecio);
            foreach (string dato in new[] { "LISTA DE PRECIOS", "PUBLICO", "TORNILLO", "8.00", "TUERCA", "40.00" })
                Assert.True(impreso.Contains(dato), impreso);
            // With the costs: the screw's 10 pieces in at 5.50 in the branch's account 1.
            Ejecutar("update tblArticulos set idMonedaDelPrecio = 1");
            Ejecutar("insert into tblArticuloCosteo (idEmpresa, idSucursal, idCuentaInventario, idArticuloServicio, cantidadCargo, cantidadAbono, costo, costoFinal, fecha) values (1, 1, 1, 1, 10, 0, 5.5, 5.5, '20240310')");
            impreso = Respuesta(ImprimirListaDePrecioConCostos);
            foreach (string dato in new[] { "PRECIOS Y COSTOS", "PUBLICO", "TORNILLO", "8.00", "5.50", "10.00", "TUERCA", "40.00" })
                Assert.True(impreso.Contains(dato), impreso);
        }

        static void ImprimirListaDeCosto()
        {
            // The screen's 13 values: title, order by supplier, list and article key, no second order, no filter, content 1
            // (the cost lists), account 0, no lines.
            string[] p = { "LISTA DE COSTOS POR PROVEEDOR ", "pl.clave asc, mdlc.clavelistaDeCosto asc, a.Clave asc", "ninguno", "False", "", "1", "0", "", "", "", "", "", "0" };
            Imprimir<ComprasController>(c => c.ObtenerListasDeCostoPorProveedor(string.Join("|", p)));
        }

        [Fact]
        public void ListaDeCostoDelProveedorGuardadaSeImprimeConSusCostos()
        {
            CatalogosCompras();
            Ejecutar("update tblUsuarios set idEmpresa = 1");
            ArticulosConCategoriaYUnidad();
            aplicacion.Dato("lista", JsonManager.ConvertObjectToJSON(new List<MantenimientoDetalleDeListaDeCosto> { CostoDe(1, 5m), CostoDe(2, 25m) }));
            Assert.Equal("{success:true, message:''}", Respuesta(GuardarListaDeCosto));

            string impreso = Respuesta(ImprimirListaDeCosto);
            foreach (string dato in new[] { "LISTA DE COSTOS POR PROVEEDOR", "ACEROS DEL NORTE", "TORNILLO", "5.00", "TUERCA", "25.00" })
                Assert.True(impreso.Contains(dato), impreso);
        }

        [Fact]
        public void CompraSinProveedorSeGuardaSinCuentaPorPagar()
        {
            // The capture screen asks for the supplier itself (EmitirComprobantesCompras.14, txtProveedor.TextoObligatorio)
            // except for returns and purchases of several suppliers, which the server saves without one: their stock
            // enters, and no payable is made.
            CatalogosCompras();
            var compra = CompraDeDosArticulos();
            compra.Proveedor = null;
            aplicacion.Dato("compra", VelleLio.Base.Security.EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(compra)));
            Assert.Equal("{success:true, message:'1'}", Respuesta(GuardarCompra));
            Assert.Equal("0|2", Escalar("select concat((select count(*) from tblMovimientosCXPDetalle), '|', (select count(*) from tblMovimientosInventariosDetalle))"));
        }

        [Fact]
        public void SegundaCompraDelDiaAgregaSuAbonoALaPolizaDeCuentasPorPagarDelDia()
        {
            // The day's payables entry is read back with its lines (their state and scheduled flags, bit columns) and
            // takes the second purchase's credit.
            CatalogosCompras();
            aplicacion.Dato("compra", VelleLio.Base.Security.EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(CompraDeDosArticulos())));
            Assert.Equal("{success:true, message:'1'}", Respuesta(GuardarCompra));
            var compra = CompraDeDosArticulos(); compra.Folio = 2; compra.FacturaProveedor = "FP-78";
            aplicacion.Dato("compra", VelleLio.Base.Security.EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(compra)));
            Assert.Equal("{success:true, message:'2'}", Respuesta(GuardarCompra));
            Assert.Equal(1, Convert.ToInt32(Escalar("select count(*) from tblMovimientosCXP")));
            Assert.Equal("FP-77:1|FP-78:1", Consultar("select facturaProveedor, idMovimientoCXP from tblMovimientosCXPDetalle order by id"));
        }

        [Fact]
        public void CuentaPorPagarDeLaCompraVigenteSaleEnLosSaldosYLaCanceladaNo()
        {
            CatalogosCompras();
            Ejecutar("insert into tblUsuarioSucursales (idUsuario, idSucursal) values (1, 1)");
            Ejecutar("insert into tblTotalesReportes (clave, nombre) values (1, 'GENERAL')");
            Ejecutar("insert into tblDirecciones (geneCalle) values ('HIDALGO')");
            Ejecutar("update tblProveedores set idTotalReporte = 1, idDireccion = 1");
            aplicacion.Dato("compra", VelleLio.Base.Security.EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(CompraDeDosArticulos())));
            Assert.Equal("{success:true, message:'1'}", Respuesta(GuardarCompra));
            var segunda = CompraDeDosArticulos(); segunda.Folio = 2; segunda.FacturaProveedor = "FP-78";
            aplicacion.Dato("compra", VelleLio.Base.Security.EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(segunda)));
            Assert.Equal("{success:true, message:'2'}", Respuesta(GuardarCompra));
            Assert.Equal("{success:true, message:''}", Respuesta(CancelarCompra));
            string saldos = Respuesta(ImprimirSaldos);
            Assert.True(saldos.Contains("ACEROS DEL NORTE") && saldos.Contains("FP-78") && saldos.Contains("174.00") && !saldos.Contains("FP-77"), saldos);
            // The balances' Excel goes where the screen downloads it, AntiguedadSaldosCxP/<name>.xls.
            Assert.True(System.IO.File.Exists(System.IO.Path.Combine(aplicacion.Dominio.BaseDirectory, "AntiguedadSaldosCxP", "Analisis de Antiguedad de Saldos CxP " + DateTime.Now.ToString("ddMMyyyy") + ".xls")));
        }
    }
}
