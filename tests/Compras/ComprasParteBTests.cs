// Purchase and payables jobs of the purchase screens' prints and lookups, through the controller actions as the 015
// screens call them, on a company database created by the program's own code on the SQL Server stand-in (the helpers
// of CuentasPorPagarTests run each action in a request and print through Reportes/Visualizador).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ExcelDataReader;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Tests.CuentasPorPagar;
using SuperADMINISTRADOR.Tests.SqlServer;
using SuperADMINISTRADOR.Tests.Tesoreria;
using SuperADMINISTRADOR.Web.Controllers;
using VelleLio.Base.View;
using Xunit;

namespace SuperADMINISTRADOR.Tests.Compras
{
    [Collection("Web")]
    public partial class ComprasParteBTests : PruebasPorPeticion, IClassFixture<StandInServer>
    {
        /// <summary>
        /// Every test starts from the rows seeded here: one company, one branch, a profile, user 1
        /// and one supplier. The rows of each test are added on top of them.
        /// </summary>
        public ComprasParteBTests(StandInServer server) : base(server, "PRUEBACOMPRASB")
        {
            Ejecutar("insert into tblEmpresas (clave, nombre) values (1, 'EMPRESA PRUEBA')");
            Ejecutar("insert into tblSucursales (clave, nombre, idEmpresa) values (1, 'MATRIZ', 1)");
            Ejecutar("insert into tblPerfiles (clave, nombre) values (1, 'SUPERVISOR')");
            Ejecutar("insert into tblUsuarios (clave, nombre, claveAcceso, idPerfil) values (1, 'ADMIN', 'admin', 1)");
            // User 1 has access to branch 1 only. The lookup of users by branches relies on this
            // row when it is asked for branch 1.
            Ejecutar("insert into tblUsuarioSucursales (idUsuario, idSucursal) values (1, 1)");
            // The supplier's clave is 7, but the tests' documents point to it by id 1, the id of
            // the first supplier row. The folio lookup passes "7", which suggests that action
            // matches the supplier by clave.
            Ejecutar("insert into tblProveedores (clave, nombre, rfc, idEmpresa, idSucursal) values (7, 'ACEROS DEL NORTE', 'ANO010101AA1', 1, 1)");
        }

        /// <summary>
        /// Runs one of the static request helpers and reads back the value left under "respuesta".
        /// The helpers are static and take their inputs from the domain data set through
        /// aplicacion.Dato. That is why parameters travel as "contrasena", "sucursales", "id" and
        /// so on, not as arguments.
        /// </summary>
        string Respuesta(CrossAppDomainDelegate accion)
        {
            aplicacion.Ejecutar(accion);
            return (string)aplicacion.Dato("respuesta");
        }

        static void ImprimirPendientesDeSurtir()
        {
            // The screen's defaults: in detail, by company and branch, then kind, series and folio; March 2024.
            string[] p = { "ÓRDENES DE COMPRA PENDIENTES DE SURTIR", "2024/03/01", "2024/03/31", "1", "1", "1", "False", "False", "", "Del 01/03/2024 al 31/03/2024", "false" };
            // The action takes one pipe-delimited string, so each entry's position carries its
            // meaning. Inserting or dropping an element shifts every later parameter.
            CuentasPorPagarTests.Imprimir<ComprasController>(c => c.GuardarParametrosOrdenCompraPendDeSurtirSL(string.Join("|", p)));
        }

        static void Surtir()
        {
            // Marks the emitted purchase document with id 1 as supplied.
            CuentasPorPagarTests.EnPeticion<ComprasController>(c => c.SurtirCompra(1));
        }

        [Fact]
        public void OrdenPendienteDeSurtirSeImprimeYAlMarcarlaSurtidaSaleDeLasPendientes()
        {
            Ejecutar("insert into tblTiposDocumentosCompras (clave, nombre) values (1, 'ORDEN DE COMPRA')");
            Ejecutar("insert into tblDocumentosCompras (clave, nombre, idComprobanteTipo) values (1, 'ORDEN DE COMPRA', 1)");
            // Maps Total to 1, Parcial to 2 and Ninguno to 3, so status 3 is the not-yet-supplied
            // state that the order below starts in.
            foreach (string estatus in new[] { "Total", "Parcial", "Ninguno" })
                Ejecutar("insert into tblEstatusCompra (clave, nombre) values (" + (estatus == "Total" ? 1 : estatus == "Parcial" ? 2 : 3) + ", '" + estatus + "')");
            Ejecutar("insert into tblArticulos (clave, nombre) values ('T1', 'TORNILLO')");
            // Order O5 starts with status 3. It falls inside the print's period and references
            // supplier id 1.
            Ejecutar("insert into tblDocumentosComprasEmitidos (idEmpresa, idSucursal, idDocumentoCompra, serie, folio, fechaEmision, horaEmision, estado, idProveedor, idEstatusCompra) values (1, 1, 1, 'O', 5, '20240310', '20240310 10:00', 1, 1, 3)");
            // Ten pieces ordered and seven still pending, so the order is neither empty nor fully
            // supplied.
            Ejecutar("insert into tblDocumentosComprasEmitidosDetalle (idDocumentoCompraEmitido, idArticulo, descripcion, cantidad1, cantidadPendiente, unidadMedida1Nombre, precioBase, subtotal, total) values (1, 1, 'TORNILLO', 10, 7, 'PIEZA', 5, 50, 58)");

            // The print must show the series and folio joined as "O5", the not-supplied label, the
            // article and the supplier's name.
            string impreso = Respuesta(ImprimirPendientesDeSurtir);
            foreach (string dato in new[] { "O5", "Sin Surtir.", "TORNILLO", "ACEROS DEL NORTE" })
                Assert.True(impreso.Contains(dato), impreso);

            // SurtirCompra answers {success:true} and moves the order to status 1.
            Assert.Equal("{success:true}", Respuesta(Surtir));
            // Consultar joins columns with ":" and rows with "|". The empty second column makes
            // the expected text "1:".
            Assert.Equal("1:", Consultar("select idEstatusCompra, '' from tblDocumentosComprasEmitidos"));
        }

        static void ImprimirHistorico()
        {
            // Unlike the screens that join with "|", this action receives the array itself, with
            // dates written without separators.
            string[] p = { "20240301", "20240331", "", "Del 01/03/2024 al 31/03/2024", "false" };
            CuentasPorPagarTests.Imprimir<CuentasPorPagarController>(c => c.GuardarParametrosHistoricoComprobantes(p));
        }

        [Fact]
        public void HistoricoDeComprobantesDelProveedorImprimeLaFacturaYSuPago()
        {
            Ejecutar("insert into tblCuentasDeCuentasPorPagar (clave, nombre) values (1, 'PROVEEDORES')");
            Ejecutar("insert into tblConceptosCargosAbonosCuentasPorPagar (clave, nombre) values (101, 'FACTURA')");
            // PAGO is inserted second, so its row id is 2 even though its clave is 1. The movement
            // details below reference concepts by row id: id 1 is FACTURA, id 2 is PAGO.
            Ejecutar("insert into tblConceptosCargosAbonosCuentasPorPagar (clave, nombre) values (1, 'PAGO')");
            Ejecutar("insert into tblMovimientosCXP (idEmpresa, idSucursal, clave, fecha) values (1, 1, 1, '20240315')");
            Ejecutar("insert into tblMovimientosCXP (idEmpresa, idSucursal, clave, fecha) values (1, 1, 2, '20240320')");
            // The supplier's invoice A-10 is booked as an abono of 1160 with a due date. It is the
            // first movement of the account.
            Ejecutar("insert into tblMovimientosCXPDetalle (idMovimientoCXP, idcxp, idProveedor, idConceptoCargoAbonoCXP, cargoAbono, docuSerie, docuNumero, docuAfectaSerie, docuAfectaNumero, facturaProveedor, importeCargo, importeAbono, fechaVencimiento) " +
                     "values (1, 1, 1, 1, 'A', 'F', 10, '', 0, 'A-10', 0, 1160, '20240414')");
            // A cargo of 1000 that points at series F number 10 through docuAfectaSerie and
            // docuAfectaNumero. It shares the supplier invoice A-10.
            Ejecutar("insert into tblMovimientosCXPDetalle (idMovimientoCXP, idcxp, idProveedor, idConceptoCargoAbonoCXP, cargoAbono, docuSerie, docuNumero, docuAfectaSerie, docuAfectaNumero, facturaProveedor, importeCargo, importeAbono) " +
                     "values (2, 1, 1, 2, 'C', 'P', 1, 'F', 10, 'A-10', 1000, 0)");

            string impreso = Respuesta(ImprimirHistorico);
            // The payment shows as its concept name followed by the affected document in brackets,
            // "PAGO [F10]". The cargo appears with six decimals (1000.000000) and the invoice
            // total with thousands separator and two decimals (1,160.00).
            foreach (string dato in new[] { "ACEROS DEL NORTE", "A-10", "PAGO [F10]", "1000.000000", "1,160.00" })
                Assert.True(impreso.Contains(dato), impreso);
        }

        static void Contactos()
        {
            // Asks for the contacts of purchase order 1.
            CuentasPorPagarTests.EnPeticion<CuentasPorPagarController>(c => c.ObtenerContactosOrdenCompra(1));
        }

        [Fact]
        public void ContactosDeLaOrdenDeCompraSonLosDelProveedorEnSuOrden()
        {
            Ejecutar("insert into tblContactos (orden, nombre, correo) values (2, 'LUIS', 'luis@aceros.mx')");
            Ejecutar("insert into tblContactos (orden, nombre, correo) values (1, 'ANA', 'ana@aceros.mx')");
            // This contact has the same orden value as an earlier one but is linked below only to
            // supplier 2. It must not appear.
            Ejecutar("insert into tblContactos (orden, nombre, correo) values (1, 'OTRO', 'otro@x.mx')");
            Ejecutar("insert into tblContactosProveedores (idContacto, idProveedor) values (1, 1)");
            Ejecutar("insert into tblContactosProveedores (idContacto, idProveedor) values (2, 1)");
            // Contacts 1 and 2 belong to supplier 1 and contact 3 to supplier 2.
            Ejecutar("insert into tblContactosProveedores (idContacto, idProveedor) values (3, 2)");

            var lista = (List<ContactoOrdenCompra>)JsonManager.ConvertJsonToObject(typeof(List<ContactoOrdenCompra>), Respuesta(Contactos));
            // The two contacts of supplier 1 come back sorted by their orden column: the one with
            // orden 1 precedes the one with orden 2 even though it was inserted later. Each comes
            // back with Seleccionado false.
            Assert.Equal(new[] { "ANA ana@aceros.mx False", "LUIS luis@aceros.mx False" }, lista.Select(c => c.Nombre + " " + c.Correo + " " + c.Seleccionado));
        }
            static void Autorizar()
        {
            // Passes 2, the id of the user the test inserts, together with the password taken from
            // the domain data.
            CuentasPorPagarTests.EnPeticion<ComprasController>(c => c.SolitarAutorizacionGuardar(1, 1, 2, (string)AppDomain.CurrentDomain.GetData("contrasena")));
        }

        [Fact]
        public void AutorizacionParaGuardarPideLaContrasenaDelQueAutoriza()
        {
            // The second user stores this value in contrasena. The action compares the value
            // passed with it.
            Ejecutar("insert into tblUsuarios (clave, nombre, claveAcceso, idPerfil, contrasena) values (2, 'GERENTE', 'gerente', 1, 'e10adc3949ba59abbe56e057f20f883e')");
            aplicacion.Dato("contrasena", "e10adc3949ba59abbe56e057f20f883e");
            // The same value as stored makes the action answer the text "true".
            Assert.Equal("true", Respuesta(Autorizar));
            aplicacion.Dato("contrasena", "00000000000000000000000000000000");
            // Any other value makes it answer "false".
            Assert.Equal("false", Respuesta(Autorizar));
        }

        static void CambiarOdometro()
        {
            // Arguments 1, 3 and 15200, where 15200 is the reading expected afterwards on vehicle
            // 1.
            CuentasPorPagarTests.EnPeticion<ComprasController>(c => c.CambiaOdometroCompra(1, 3, 15200));
        }

        [Fact]
        public void OdometroDelVehiculoVuelveAlDeLaCompraCancelada()
        {
            Ejecutar("insert into tblVehiculos (clave, nombre, odometro) values (1, 'CAMIONETA', 15900)");
            Ejecutar("insert into tblVehiculos (clave, nombre, odometro) values (2, 'TORTON', 8000)");
            // Only vehicle 1 is changed, from 15900 back to 15200. Vehicle 2 keeps its reading of
            // 8000, so the update is limited to one vehicle.
            Assert.Equal("{success:true}", Respuesta(CambiarOdometro));
            Assert.Equal("1:15200|2:8000", Consultar("select clave, odometro from tblVehiculos order by clave"));
        }

        static void UsuariosDeSucursales()
        {
            // The first argument is "1" and the branches come from the domain data as text.
            CuentasPorPagarTests.EnPeticion<ComprasController>(c => c.ObtenerIdUsuariosSucursales("1", (string)AppDomain.CurrentDomain.GetData("sucursales")));
        }

        [Fact]
        public void UsuariosConDerechoALasSucursalesPorSusClaves()
        {
            Ejecutar("insert into tblSucursales (clave, nombre, idEmpresa) values (2, 'NORTE', 1)");
            Ejecutar("insert into tblSucursales (clave, nombre, idEmpresa) values (3, 'SUR', 1)");
            Ejecutar("insert into tblUsuarios (clave, nombre, claveAcceso, idPerfil) values (2, 'VENDEDOR', 'v', 1)");
            Ejecutar("insert into tblUsuarios (clave, nombre, claveAcceso, idPerfil) values (3, 'CAJERO', 'c', 1)");
            Ejecutar("insert into tblUsuarioSucursales (idUsuario, idSucursal) values (2, 2)");
            // Users 2 and 3 get one branch each, 2 and 3, alongside user 1 in branch 1.
            Ejecutar("insert into tblUsuarioSucursales (idUsuario, idSucursal) values (3, 3)");
            aplicacion.Dato("sucursales", "2-3");
            // The dash form covers branches 2 and 3 and yields their users' ids, comma-joined
            // inside the message.
            Assert.Equal("{success:true, message:'2,3'}", Respuesta(UsuariosDeSucursales));
            aplicacion.Dato("sucursales", "1,3");
            // The comma form selects branches 1 and 3 and yields users 1 and 3. User 2, whose only
            // branch is 2, is left out.
            Assert.Equal("{success:true, message:'1,3'}", Respuesta(UsuariosDeSucursales));
        }
            static void NumPedimentos()
        {
            CuentasPorPagarTests.EnPeticion<ComprasController>(c => c.ObtenerNumPedimentos());
        }

        static void OtroCargo()
        {
            // The id is read from the domain data as an int, so the test must store an int under
            // "id".
            CuentasPorPagarTests.EnPeticion<ComprasController>(c => c.ObtenerOtroCargoPorId((int)AppDomain.CurrentDomain.GetData("id")));
        }

        [Fact]
        public void CatalogosDeLaCapturaDePedimentoYOtroCargoSeLeen()
        {
            Ejecutar("insert into tblc_NumPedimentoAduana (aduana, aduanaNombre, patente, ejercicio, cantidad, fechaInicioVigencia) values (24, 'NUEVO LAREDO', '3420', 2024, '999999', '20240101')");
            Ejecutar("insert into tblc_NumPedimentoAduana (aduana, aduanaNombre, patente, ejercicio, cantidad, fechaInicioVigencia) values (7, 'CD. JUAREZ', '1607', 2024, '500000', '20240101')");
            var numeros = (List<c_NumPedimentoAduana>)JsonManager.ConvertJsonToObject(typeof(List<c_NumPedimentoAduana>), Respuesta(NumPedimentos));
            // The catalogue comes back with aduana 7 before aduana 24, the reverse of insertion
            // order.
            Assert.Equal(new[] { "7 CD. JUAREZ 1607", "24 NUEVO LAREDO 3420" }, numeros.Select(n => n.Aduana + " " + n.AduanaNombre + " " + n.Patente));

            // Flags stored as 0 and 1 come back as the booleans checked below, and a tasa of 16
            // comes back as the decimal 16.
            Ejecutar("insert into tblOtrosCargosCompras (clave, nombre, tasa, porPorcentaje, manejaIva, tomarTotal) values (1, 'FLETE', 16, 0, 1, 1)");
            aplicacion.Dato("id", 1);
            var cargo = (OtroCargoCompra)JsonManager.ConvertJsonToObject(typeof(OtroCargoCompra), Respuesta(OtroCargo));
            Assert.Equal(new object[] { "FLETE", 16m, false, true, true }, new object[] { cargo.Nombre, cargo.Tasa, cargo.PorPorcentaje, cargo.ManejaIva, cargo.TomarTotal });
            aplicacion.Dato("id", 2);
            // An id with no row gives an empty response, not a JSON object.
            Assert.Equal("", Respuesta(OtroCargo));
        }
            static void FoliosPendientes()
        {
            // Company 1, branch 1, document kind 1, series O, supplier clave 7, the period, and
            // the flag read from the domain data.
            CuentasPorPagarTests.EnPeticion<ComprasController>(c => c.ObtenerFoliosComprobantePendientePorSurtir("1", "1", "1", "O", "7", "2024/03/01", "2024/03/31", (string)AppDomain.CurrentDomain.GetData("soloNoSurtidos")));
        }

        [Fact]
        public void FoliosPendientesPorSurtirSonLosDelTipoSerieYProveedorSinSurtirDelTodo()
        {
            Ejecutar("insert into tblDocumentosCompras (clave, nombre) values (1, 'ORDEN DE COMPRA')");
            // O5 not supplied, O6 partly, O7 supplied, O8 cancelled, O9 of April.
            foreach (var orden in new[] { "5, 3, null, '20240310', 100", "6, 2, null, '20240311', 200", "7, 1, null, '20240312', 300", "8, 3, '20240313', '20240312', 400", "9, 3, null, '20240401', 500" })
                Ejecutar("insert into tblDocumentosComprasEmitidos (idEmpresa, idSucursal, idDocumentoCompra, serie, idProveedor, folio, idEstatusCompra, fechaCancelacion, fechaEmision, total) values (1, 1, 1, 'O', 1, " + orden + ")");
            // With "False", partly supplied orders count as pending as well.
            aplicacion.Dato("soloNoSurtidos", "False");
            var folios = (List<CopiarComprobantePendientePorSurtirCompra>)JsonManager.ConvertJsonToObject(typeof(List<CopiarComprobantePendientePorSurtirCompra>),
                VelleLio.Base.Security.EncryptionHelper.Base64Decode(Respuesta(FoliosPendientes)));
            // O5 (status 3) and O6 (status 2) remain. O7 is fully supplied, O8 has a cancellation
            // date and O9 lies outside the period. Each row shows branch, kind, series and folio
            // joined, and total without decimals.
            Assert.Equal(new[] { "1 1 O5 100", "1 1 O6 200" }, folios.Select(f => f.Sucursal + " " + f.TipoComprobante + " " + f.Serie + f.Folio + " " + f.Total.ToString("0")));
            aplicacion.Dato("soloNoSurtidos", "True");
            // With "True" only O5, which has nothing supplied, remains.
            Assert.Single((List<CopiarComprobantePendientePorSurtirCompra>)JsonManager.ConvertJsonToObject(typeof(List<CopiarComprobantePendientePorSurtirCompra>),
                VelleLio.Base.Security.EncryptionHelper.Base64Decode(Respuesta(FoliosPendientes))));
        }
            static void ImprimirSolicitudes()
        {
            string[] p = { "VERIFICADOR DE SOLICITUDES DE COMPRA ", "2024/03/01", "2024/03/31", "e.Clave asc,s.Clave asc,tc.Clave asc, serie asc, folio asc, a.Clave asc, estado asc",
                "", "1", "Del 01/03/2024 al 31/03/2024", "0", "~~~~~", "", "", "" };
            // The ordering clause travels as text in the third position of the pipe-joined string.
            CuentasPorPagarTests.Imprimir<ComprasController>(c => c.ObtenerVerificadorSolicitudCompra(string.Join("|", p)));
        }

        [Fact]
        public void VerificadorDeSolicitudesDeCompraImprimeSusRenglones()
        {
            Ejecutar("insert into tblTiposDocumentosCompras (clave, nombre) values (1, 'SOLICITUD DE COMPRA')");
            Ejecutar("insert into tblDocumentosCompras (clave, nombre, idComprobanteTipo) values (1, 'SOLICITUD', 1)");
            Ejecutar("insert into tblNiveles (clave, nombre, numeroNivel) values (1, 'FERRETERIA', 1)");
            Ejecutar("insert into tblLineas (idNivel) values (1)");
            // The article hangs from a line at level 1, which the verifier reaches through the
            // article.
            Ejecutar("insert into tblArticulos (clave, nombre, idLinea) values ('T1', 'TORNILLO', 1)");
            Ejecutar("insert into tblDocumentosComprasEmitidos (idEmpresa, idSucursal, idDocumentoCompra, serie, folio, fechaEmision, estado, idProveedor) values (1, 1, 1, 'S', 3, '20240310', 1, 1)");
            // Ten units requested, four pending, with request status 1.
            Ejecutar("insert into tblDocumentosComprasEmitidosDetalle (idDocumentoCompraEmitido, idArticulo, descripcion, cantidad1, costo, cantidadPendiente, estatusSolicitudCompra) values (1, 1, 'TORNILLO', 10, 5, 4, 1)");

            string impreso = Respuesta(ImprimirSolicitudes);
            // Quantities print with six decimals, and status 1 prints as "Solicitada".
            foreach (string dato in new[] { "S3", "TORNILLO", "10.000000", "4.000000", "Solicitada" })
                Assert.True(impreso.Contains(dato), impreso);
        }
            static void ImprimirComprasNetas()
        {
            // 015 Ventas/VentasNetas with Tipo 2: March 2024, accumulated by month, in detail, by company and branch, two line levels.
            string[] p = { "COMPRAS NETAS", "2024-03-01", "2024-03-31", "2", "2024-03-01", "2024-03-31", "1", "cd.Empresa.Clave*cd.Sucursal.Clave", "1", "False", "False", "1", "",
                "2", "", "", "", "", "", "2", "", "", " Del 01/03/2024 al 31/03/2024", "", "false", "False", "", "" };
            CuentasPorPagarTests.Imprimir<ComprasController>(c => c.GuardarParametrosComprasNetasSL(string.Join("|", p)));
        }

        [Fact]
        public void ComprasNetasSeImprimenPorLinea()
        {
            Ejecutar("insert into tblNiveles (clave, nombre, numeroNivel, lineaImpresion) values (1, 'FERRETERIA', 1, '01')");
            // A second level whose lineaImpresion extends the first level's.
            Ejecutar("insert into tblNiveles (clave, nombre, numeroNivel, lineaImpresion) values (1, 'TORNILLERIA', 2, '01 0001')");
            Ejecutar("insert into tblLineas (idNivel, lineaNivel1) values (1, 1)");
            // The second line row is the child of the first. The article below uses id 2, so it
            // sits under the level named TORNILLERIA.
            Ejecutar("insert into tblLineas (idNivel, idPadreNivel, lineaNivel1, lineaNivel2) values (2, 1, 1, 1)");
            Ejecutar("insert into tblArticulos (clave, nombre, idLinea) values ('T1', 'TORNILLO', 2)");
            Ejecutar("insert into tblTiposDocumentosCompras (clave, nombre) values (7, 'FACTURA')");
            Ejecutar("insert into tblDocumentosCompras (clave, nombre, idComprobanteTipo) values (1, 'FACTURA DE COMPRA', 1)");
            Ejecutar("insert into tblDocumentosComprasEmitidos (idEmpresa, idSucursal, idDocumentoCompra, serie, folio, fechaEmision, horaEmision, estado, idProveedor, subtotal, total) values (1, 1, 1, 'A', 1, '20240315', '20240315 10:30', 1, 1, 50, 58)");
            // Subtotal 50 and total 58 for the single detail row.
            Ejecutar("insert into tblDocumentosComprasEmitidosDetalle (idDocumentoCompraEmitido, idArticulo, descripcion, cantidad1, subtotal, total) values (1, 1, 'TORNILLO', 10, 50, 58)");

            string impreso = Respuesta(ImprimirComprasNetas);
            // The print groups by the level-2 name and shows the subtotal 50 as 50.00.
            foreach (string dato in new[] { "TORNILLERIA", "50.00" })
                Assert.True(impreso.Contains(dato), impreso);
        }

        static void ImprimirComprasProducto()
        {
            // 015 Compras/ComprasProducto: in detail, by branch, by quantity; March 2024.
            string json = "{\"NombreReporte\":\"COMPRAS POR PRODUCTO\",\"Contenido\":1,\"Orden\":1,\"OrdenadoPor\":1,\"StrWhere\":\"\",\"RangoFechas\":\"Del 01/03/2024 al 31/03/2024\"}";
            // The period goes in two separate arguments in year/month/day form, apart from the
            // JSON options.
            CuentasPorPagarTests.Imprimir<ComprasController>(c => c.GuardarParametroComprasProducto(json, "2024/03/01", "2024/03/31"));
        }

        [Fact]
        public void ComprasPorProductoSumanLasDelPeriodoNoCanceladas()
        {
            Ejecutar("insert into tblDocumentosCompras (clave, nombre) values (1, 'FACTURA DE COMPRA')");
            Ejecutar("insert into tblArticulos (clave, nombre) values ('T1', 'TORNILLO')");
            Ejecutar("insert into tblArticulos (clave, nombre) values ('T2', 'TUERCA')");
            // Purchases 1 and 2 are valid and inside the period. Purchase 3 is inside but
            // cancelled, and purchase 4 is outside.
            foreach (string compra in new[] { "1, '20240305', null", "2, '20240320', null", "3, '20240321', '20240322'", "4, '20240402', null" })
                Ejecutar("insert into tblDocumentosComprasEmitidos (idEmpresa, idSucursal, idDocumentoCompra, serie, folio, fechaEmision, fechaCancelacion, estado, idProveedor) values (1, 1, 1, 'A', " + compra + ", 1, 1)");
            Ejecutar("insert into tblDocumentosComprasEmitidosDetalle (idDocumentoCompraEmitido, idArticulo, cantidad1, subtotal, total) values (1, 1, 10, 50, 58)");
            Ejecutar("insert into tblDocumentosComprasEmitidosDetalle (idDocumentoCompraEmitido, idArticulo, cantidad1, subtotal, total) values (2, 1, 4, 20, 23.2)");
            // A second article on purchase 2, so each article gets its own sum.
            Ejecutar("insert into tblDocumentosComprasEmitidosDetalle (idDocumentoCompraEmitido, idArticulo, cantidad1, subtotal, total) values (2, 2, 3, 33, 38.28)");
            Ejecutar("insert into tblDocumentosComprasEmitidosDetalle (idDocumentoCompraEmitido, idArticulo, cantidad1, subtotal, total) values (3, 1, 100, 999, 999)");
            Ejecutar("insert into tblDocumentosComprasEmitidosDetalle (idDocumentoCompraEmitido, idArticulo, cantidad1, subtotal, total) values (4, 1, 200, 888, 888)");

            string impreso = Respuesta(ImprimirComprasProducto);
            // TORNILLO sums 50 from purchase 1 and 20 from purchase 2, printed as 70.00. TUERCA
            // has only 33.00.
            foreach (string dato in new[] { "TORNILLO", "TUERCA", "70.00", "33.00" })
                Assert.True(impreso.Contains(dato), impreso);
            // The cancelled purchase's 999 and the out-of-period purchase's 888 must never reach
            // the print.
            Assert.False(impreso.Contains("999") || impreso.Contains("888"), impreso);
        }

        static void GrabarOrdenEntrada()
        {
            // 015 OrdenEntradaVehiculos: the order as the screen's JSON, number 1 (taken in the branch).
            var orden = new OrdenEntradaVehiculo
            {
                Empresa = new EmpresaDTO { Id = 1 }, Sucursal = new SucursalDTO { Id = 1 }, Clave = 1, Fecha = new DateTime(2024, 3, 10),
                Vehiculo = new Vehiculo { Id = 1 }, Chofer = new Chofer { Id = 1 }, Proveedor = new ProveedorDTO { Id = 1 }, Contacto = "PEDRO", ActividadEquipo = "AFINACION"
            };
            // The order is serialized to JSON as the action expects and recorded within the
            // request.
            CuentasPorPagarTests.EnPeticion<CuentasPorPagarController>(c => c.GrabarOrdenEntradaVehiculo(JsonManager.ConvertObjectToJSON(orden)));
        }

        [Fact]
        public void OrdenDeEntradaDeVehiculoSeGrabaConElSiguienteNumeroLibre()
        {
            Ejecutar("insert into tblVehiculos (clave, nombre) values (1, 'CAMIONETA')");
            Ejecutar("insert into tblChoferes (clave, nombre) values (1, 'JUAN')");
            // An existing order already has clave 1 in company 1 and branch 1, so the next free
            // number is 2.
            Ejecutar("insert into tblOrdenEntradaVehiculo (idEmpresa, idSucursal, clave) values (1, 1, 1)");

            // The new number comes back in the message, even though the object sent carries Clave
            // 1.
            Assert.Equal("{success:true,message:'2'}", Respuesta(GrabarOrdenEntrada));
            // The new row is the second in the table, so its id is 2. It stores clave 2 and the
            // vehicle sent.
            Assert.Equal("2:1", Consultar("select clave, idVehiculo from tblOrdenEntradaVehiculo where id = 2"));
            // The stored user code is 1, although the object sent has no user field set, along
            // with the activity text from the object.
            Assert.Equal("1:AFINACION", Consultar("select codigoUsuario, actividadEquipo from tblOrdenEntradaVehiculo where id = 2"));
        }

        static void ImprimirCanceladasPagadas()
        {
            // Title, period without separators, and two empty filters.
            CuentasPorPagarTests.Imprimir<ComprasController>(c => c.ImprimirComprasCanceladasPagadas("COMPRAS CANCELADAS Y PAGADAS Del 01/03/2024 al 31/03/2024", "20240301", "20240331", "", ""));
        }

        [Fact]
        public void ComprasCanceladasPagadasSeImprimenLasCanceladasEnLasFechas()
        {
            Ejecutar("insert into tblDocumentosCompras (clave, nombre) values (1, 'FACTURA DE COMPRA')");
            // Both rows are emitted in the period. This one is cancelled inside it and carries a
            // supplier invoice and another-charge folio.
            Ejecutar("insert into tblComprasCanceladasPagadas (idEmpresa, idSucursal, idTipoComprobante, serie, folio, fechaEmision, fechaCancelacion, total, importePagado, folioFactura, folioOtroCargo, idProveedor)"
                + " values (1, 1, 1, 'A', 15, '20240301', '20240312', 1160, 500, 'FP9', 'FL3', 1)");
            // This one is cancelled after the period, so selection follows the cancellation date,
            // not emission.
            Ejecutar("insert into tblComprasCanceladasPagadas (idEmpresa, idSucursal, idTipoComprobante, serie, folio, fechaEmision, fechaCancelacion, total, importePagado, idProveedor)"
                + " values (1, 1, 1, 'A', 16, '20240301', '20240402', 777, 777, 1)");

            string impreso = Respuesta(ImprimirCanceladasPagadas);
            // The cancellation date prints day first, amounts print with two decimals, and both
            // folios appear.
            foreach (string dato in new[] { "A15", "ACEROS DEL NORTE", "12/03/2024", "1,160.00", "500.00", "FP9", "FL3" })
                Assert.True(impreso.Contains(dato), impreso);
            Assert.False(impreso.Contains("A16"), impreso);
        }

        static void ExportarCompras()
        {
            // 015 PopupComprasExcel: March 2024 (the filter as the screen adds it), the columns Serie, Folio, supplier's name, article, quantity, total.
            string columnas = string.Join(",", Enumerable.Range(1, 22).Select(i => new[] { 4, 5, 8, 13, 16, 22 }.Contains(i) ? "1" : "0"));
            // The filter begins with " and " and so is appended to a where clause. It only limits
            // the emission date.
            CuentasPorPagarTests.EnPeticion<ComprasController>(c => c.ObtenerComprasEXCEL(" and (convert(varchar,doc.fechaemision,112) between '20240301' and '20240331') ", columnas, false));
        }

        [Fact]
        public void ComprasAExcelEscribeLasColumnasElegidasDeLasComprasVigentes()
        {
            Ejecutar("insert into tblArticulos (clave, nombre) values ('T1', 'TORNILLO')");
            // Purchase 2 is cancelled and purchase 3 is outside the period. Each purchase gets one
            // identical detail row below.
            foreach (string compra in new[] { "1, '20240305', null", "2, '20240320', '20240321'", "3, '20240402', null" })
                Ejecutar("insert into tblDocumentosComprasEmitidos (idEmpresa, idSucursal, idDocumentoCompra, serie, folio, fechaEmision, fechaCancelacion, estado, idProveedor) values (1, 1, 1, 'A', " + compra + ", 1, 1)");
            foreach (int compra in new[] { 1, 2, 3 })
                Ejecutar("insert into tblDocumentosComprasEmitidosDetalle (idDocumentoCompraEmitido, idArticulo, descripcion, cantidad1, subtotal, total) values (" + compra + ", 1, 'TORNILLO', 10, 50, 58)");

            Assert.Equal("{success:true}", Respuesta(ExportarCompras));
            var filas = new List<object[]>();
            // The action writes ComprasEXCEL.xls under ArchivosExcelCompras in the application
            // domain's base directory. The binary reader is used because the file is in the older
            // .xls format.
            using (var stream = File.OpenRead(Path.Combine(aplicacion.Dominio.BaseDirectory, "ArchivosExcelCompras", "ComprasEXCEL.xls")))
            using (var reader = ExcelReaderFactory.CreateBinaryReader(stream))
                while (reader.Read())
                    filas.Add(Enumerable.Range(0, reader.FieldCount).Select(reader.GetValue).ToArray());
            // The first row holds headers for the six chosen columns only, in flag order.
            Assert.Equal(new object[] { "Serie", "Folio", "Nombre", "Articulo", "Cantidad", "Total" }, filas[0]);
            // Numeric cells read back as double, so folio, quantity and total compare as 1d, 10d
            // and 58d.
            Assert.Equal(new object[] { "A", 1d, "ACEROS DEL NORTE", "T1", 10d, 58d }, filas[1]);
            // The header plus one purchase. The cancelled purchase is dropped even though the
            // filter passed only limits dates.
            Assert.Equal(2, filas.Count);
        }
    }
}
