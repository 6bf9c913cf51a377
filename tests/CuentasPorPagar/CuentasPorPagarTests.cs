// Payables jobs through the CuentasPorPagar controller actions, with the services as the web application's Spring
// context builds them, on a company database created by the program's own code on the SQL Server stand-in. Jobs: a
// supplier's key looked up in the capture (BuscarProveedorPorClaveSL), a payables entry with a charge and a credit
// saved (GuardarActualizarMovimientoCXPSL), read back by its number, the supplier's balance taken from it and the movements
// verifier printed (GuardarParametrosVerificadorMovimientosCXPSL).
using System;
using System.Data.SqlClient;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Tests.Base;
using SuperADMINISTRADOR.Tests.SqlServer;
using SuperADMINISTRADOR.Tests.Tesoreria;
using SuperADMINISTRADOR.Web.Controllers;
using VelleLio.Base.Data;
using VelleLio.Base.Security;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Data;
using VelleLio.Infraestructure.Services;
using Xunit;

namespace SuperADMINISTRADOR.Tests.CuentasPorPagar
{
    [Collection("Web")]
    public partial class CuentasPorPagarTests : PruebasPorPeticion, IClassFixture<StandInServer>
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so these rows are inserted again before every
        /// test runs. Ids follow the insert order: the supplier with key 7 gets id 1. That is why
        /// the DTOs send Proveedor Id 1, while the lookups and prints show key 7.
        /// </summary>
        public CuentasPorPagarTests(StandInServer server) : base(server, "PRUEBACXP")
        {
            Ejecutar("insert into tblEmpresas (clave, nombre) values (1, 'EMPRESA PRUEBA')");
            Ejecutar("insert into tblSucursales (clave, nombre, idEmpresa) values (1, 'MATRIZ', 1)");
            Ejecutar("insert into tblPerfiles (clave, nombre) values (1, 'SUPERVISOR')");
            Ejecutar("insert into tblUsuarios (clave, nombre, claveAcceso, idPerfil) values (1, 'ADMIN', 'admin', 1)");
            Ejecutar("insert into tblTiposPolizas (clave, nombre) values ('D', 'DIARIO')");
            // The RFC comes back in the key lookup's answer. It is also part of the printed
            // purchase's file name, e.g. ANO010101AA1_A1_ followed by digits.
            Ejecutar("insert into tblProveedores (clave, nombre, rfc, idEmpresa, idSucursal) values (7, 'ACEROS DEL NORTE', 'ANO010101AA1', 1, 1)");
            Ejecutar("insert into tblCuentasDeCuentasPorPagar (clave, nombre) values (1, 'PROVEEDORES')");
            // Concepts with keys 1 and 101 get ids 1 and 2. Renglon treats concept id 1 as a
            // charge and any other id as a credit, so Renglon(2, ...) is a credit under 'FACTURA'.
            Ejecutar("insert into tblConceptosCargosAbonosCuentasPorPagar (clave, nombre) values (1, 'NOTA DE CARGO')");
            Ejecutar("insert into tblConceptosCargosAbonosCuentasPorPagar (clave, nombre) values (101, 'FACTURA')");
        }

        /// <summary>A purchase invoice kind (its documents go into inventory and post a credit to the supplier), its
        /// series A and two articles.</summary>
        void CatalogosCompras()
        {
            // The currency and its kind back the Moneda Id 1 that the purchases and the payment
            // send.
            Ejecutar("insert into tblTiposMonedas (clave, nombre) values (1, 'NACIONAL')");
            Ejecutar("insert into tblMonedas (clave, nombre, tipoMoneda) values (1, 'PESOS', 1)");
            // The classes of purchase documents; the purchases by article read class 7, the invoices.
            string[] clases = { "COTIZACION", "PEDIDO", "ORDEN DE COMPRA", "REMISION", "NOTA DE CREDITO", "DEVOLUCION", "FACTURA" };
            // Keys run from 1 to 7 in the array's order, so 'FACTURA' gets key 7, the class the
            // purchase kind below points to. Tests that need that class at key 30 renumber this
            // row.
            for (int i = 0; i < clases.Length; i++)
                Ejecutar("insert into tblTiposDocumentosCompras (clave, nombre) values (" + (i + 1) + ", '" + clases[i] + "')");
            Ejecutar("insert into tblCuentasInventario (clave, nombre) values (1, 'ALMACEN')");
            Ejecutar("insert into tblConceptoEntradaSalida (clave, nombre) values (1, 'COMPRAS')");
            // The purchase kind links class 7, inventory account 1 and concept 1, payables account
            // 1 and concept id 2 ('FACTURA', key 101), and policy kind 1 ('D'). Saving a purchase
            // of this kind leaves the inventory entry and the supplier's credit that the purchase
            // tests check.
            Ejecutar("insert into tblDocumentosCompras (clave, nombre, idComprobanteTipo, idCuentaInventario, idConceptoInventario, idCxp, idConceptoCxp, idTipoPoliza) values (1, 'FACTURA DE COMPRA', 7, 1, 1, 1, 2, 1)");
            // Series A of purchase kind 1 at company 1 and branch 1. The purchases send IdSerie 1
            // and Serie "A", and the folio and series lookups search it.
            Ejecutar("insert into tblSeriesFoliosDocumentosCompras (clave, idEmpresa, idSucursal, idTipoDocto, serie, nombre) values (1, 1, 1, 1, 'A', 'COMPRAS')");
            Ejecutar("insert into tblNiveles (clave, nombre, numeroNivel) values (1, 'FERRETERIA', 1)");
            Ejecutar("insert into tblLineas (idNivel) values (1)");
            Ejecutar("insert into tblClasesArticulo (clave, nombre) values (1, 'ALMACENABLE')");
            Ejecutar("insert into tblUnidadesMedida (clave, nombre, abreviacion, unidades) values (1, 'PIEZA', 'PZA', 1)");
            // The screw and the nut get ids 1 and 2, the ids that Partida, PrecioDe and CostoDe
            // send; article 2 is the nut that most lookups read.
            Ejecutar("insert into tblArticulos (clave, nombre, idLinea, idClase, idCuentaSAInventario) values ('T1', 'TORNILLO', 1, 1, 1)");
            Ejecutar("insert into tblArticulos (clave, nombre, idLinea, idClase, idCuentaSAInventario) values ('T2', 'TUERCA', 1, 1, 1)");
            // The VAT kind gets id 1, the Impuesto of each purchase line's tax.
            Ejecutar("insert into tblImpuestosTipos (clave, nombre) values (1, 'IVA TRASLADADO')");
        }

        /// <summary>
        /// Runs an action of a controller made for the request, in the web application's culture (es-MX: the client
        /// sends dates as dd/MM/yyyy), with the session's company and branch names that the log of changes reads.
        /// </summary>
        internal static void EnPeticion<T>(Func<T, System.Web.Mvc.ActionResult> accion) where T : System.Web.Mvc.Controller, new()
        {
            // The thread goes back to its culture after the request: it runs the other tests too.
            var cultura = System.Threading.Thread.CurrentThread.CurrentCulture;
            // The finally block puts the culture back even when the action throws, so es-MX does
            // not carry over into later tests on the same thread.
            try
            {
                // The other EnPeticion overload runs the function. HttpContext.Current is read
                // inside it, so the controller's context is the one current while that overload
                // runs.
                EnPeticion(() =>
                {
                    // Under es-MX, "15/03/2024" parses as day 15 of March. Under a MM/dd culture,
                    // the month 15 would be invalid.
                    System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("es-MX");
                    SessionManager sm = new SessionManager();
                    sm.nombreEmpresa = "EMPRESA PRUEBA";
                    sm.nombreSucursal = "MATRIZ";
                    sm.idBaseDatos = "1";
                    // The new() constraint lets any controller be built without arguments. Its
                    // ControllerContext wraps the current HttpContext with empty route data, so
                    // actions that read the request or session get this request.
                    var controlador = new T();
                    controlador.ControllerContext = new System.Web.Mvc.ControllerContext(
                        new System.Web.Routing.RequestContext(new System.Web.HttpContextWrapper(System.Web.HttpContext.Current), new System.Web.Routing.RouteData()), controlador);
                    return accion(controlador);
                });
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = cultura;
            }
        }

        /// <summary>
        /// Runs a print's action and then the report viewer in the same request (behind the licence check, as the
        /// other prints' tests do) and answers the text of the PDF it renders.
        /// </summary>
        internal static void Imprimir<T>(Func<T, System.Web.Mvc.ActionResult> parametros) where T : System.Web.Mvc.Controller, new()
        {
            // The parameters action and the viewer run in one request with the same HttpContext.
            // The parameters action's own result is discarded; only the viewer's outcome is
            // answered.
            EnPeticion<T>(c =>
            {
                parametros(c);
                // The session's company id is cleared before the viewer runs; this is the licence
                // check the summary speaks of.
                new SessionManager().idEmpresa = null;
                // The viewer's controller takes the print controller's HttpContext, so both work
                // on the same request and session.
                var reportes = new ReportesController { ControllerContext = new System.Web.Mvc.ControllerContext(c.ControllerContext.HttpContext, new System.Web.Routing.RouteData(), c) };
                var vista = (System.Web.Mvc.ViewResult)reportes.Visualizador();
                // With no Report in the view data, the answer is "Error: " plus ViewData["Error"].
                // A failed print then shows its message in the failing assertion instead of
                // throwing here.
                if (vista.ViewData["Report"] == null)
                    return new System.Web.Mvc.ContentResult { Content = "Error: " + vista.ViewData["Error"] };
                var pdf = new MemoryStream();
                // The rendered Document is exported to PDF in a memory stream, so no file is
                // written for these prints.
                new DataDynamics.ActiveReports.Export.Pdf.PdfExport().Export(((DataDynamics.ActiveReports.ActiveReport)vista.ViewData["Report"]).Document, pdf);
                // The PDF's text pieces are joined with newlines into the string the tests search
                // with Contains, e.g. "ACEROS DEL NORTE" or "1,160.00".
                return new System.Web.Mvc.ContentResult { Content = string.Join("\n", TextoPdf.Textos(pdf.ToArray())) };
            });
        }

        /// <summary>
        /// The helpers below are static and read their inputs with AppDomain.CurrentDomain.GetData.
        /// They run in the application's domain through Respuesta, so a test sets each datum with
        /// aplicacion.Dato before the call that reads it.
        /// </summary>
        static void ProveedorPorClave()
        {
            // The key goes last here, after 1 and 1. The answer is pipe-separated and starts with
            // "true" or "false".
            EnPeticion<CuentasPorPagarController>(c => c.BuscarProveedorPorClaveSL(1, 1, (int)AppDomain.CurrentDomain.GetData("clave")));
        }

        static void ProveedorCompletoPorClave()
        {
            // The complete lookup takes the key first. When the supplier exists it answers a
            // ProveedorDTO as JSON, which the test parses.
            EnPeticion<CuentasPorPagarController>(c => c.BuscarProveedorPorClaveCompletoSL((int)AppDomain.CurrentDomain.GetData("clave"), 1, 1));
        }

        static void GuardarMovimiento()
        {
            // The movement arrives as Base64 of its JSON, encoded by the test before it sets the
            // datum.
            EnPeticion<CuentasPorPagarController>(c => c.GuardarActualizarMovimientoCXPSL((string)AppDomain.CurrentDomain.GetData("movimiento")));
        }

        static void MovimientoPorNumero()
        {
            // The date is in the es-MX form and matches the 15/03/2024 Fecha that every saved
            // movement uses.
            EnPeticion<CuentasPorPagarController>(c => c.BuscarMovimientoPorNumeroCompleto(1, 1, 1, "15/03/2024", 1));
        }

        static void SaldoProveedor()
        {
            // The answer is "{success:true, message:'<balance>'}". For example, '660.000000' after
            // a credit of 1160 and a charge of 500, '160.000000' after paying 1000 of 1160, and
            // '0' once a purchase is cancelled or deleted.
            EnPeticion<CuentasPorPagarController>(c => c.ObtenerSaldoGeneralProveedor(1, 1, 1, 1));
        }

        static void ResumenVencimientos()
        {
            // At 30/04/2024 the message holds several JSON lists separated by '|', which the
            // movement test splits.
            EnPeticion<CuentasPorPagarController>(c => c.ObtenerResumenVencimientosSL(1, 1, "30/04/2024", 1, 1));
        }

        static void ImprimirVerificador()
        {
            // The verifier screen's values (VerificadorMovimientosCuentasXPagar.Imprimir): March 2024, in detail, by
            // supplier and date, grouped by account, supplier 7 filtered by the generic filter.
            string[] parametros = { "VERIFICADOR DE MOVIMIENTOS DE CUENTAS POR PAGAR", "2024/03/01", "2024/03/31", "2", "p.Clave,m.Fecha", "ccxp.Clave", "ninguno",
                "False", "False", "from VerificaMovtosCxP where ( p.Clave = 7)", "Del 01/03/2024 al 31/03/2024", "", "false", "False", "false", "False", "False", "", "" };
            // The 19 values are joined with '|' as the screen sends them. Each value is read by
            // its position, so inserting or dropping one shifts every value after it.
            Imprimir<CuentasPorPagarController>(c => c.GuardarParametrosVerificadorMovimientosCXPSL(string.Join("|", parametros)));
        }

        static void ImprimirProntoPago()
        {
            // The prompt payment screen's values (ComprobanteProntoPago): at 01/04/2024, by supplier and due date, no groups.
            string[] parametros = { "DESCUENTOS POR PRONTO PAGO", "01/04/2024", "p.Clave,d.FechaVencimiento", "ninguno", "False", "from VerificaMovtosCxP" };
            // Six values joined with '|'. The date here is in dd/MM/yyyy, unlike the verifier's
            // yyyy/MM/dd.
            Imprimir<CuentasPorPagarController>(c => c.GuardarParametrosProntoPagoCXPSL(string.Join("|", parametros)));
        }

        [Fact]
        public void FacturaConProntoPagoVigenteSeImprimeConSuDescuento()
        {
            // The invoices' concept is of the class 150 that the print reads.
            Ejecutar("insert into tblTiposConceptosCargosAbonosCuentasPorPagar (clave, nombre) values (150, 'FACTURAS')");
            // idClase 1 is the id of the kind row just inserted with key 150, so the 'FACTURA'
            // concept (key 101, id 2) becomes of that class.
            Ejecutar("update tblConceptosCargosAbonosCuentasPorPagar set idClase = 1 where clave = 101");
            // One credit of 1160 on document F10, whose supplier invoice is "A-10".
            var movimiento = new MovimientoCXP { Empresa = new EmpresaDTO { Id = 1 }, Sucursal = new SucursalDTO { Id = 1 }, TipoPoliza = new TipoPoliza { Id = 1 }, Clave = 1,
                Fecha = new DateTime(2024, 3, 15), MovimientosCXPDetalles = new List<MovimientoCXPDetalle> { Renglon(2, 1160m, 10) } };
            aplicacion.Dato("movimiento", EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(movimiento)));
            // The save must succeed first, because the update below changes the detail row it
            // writes.
            Assert.StartsWith("{success:true", Respuesta(GuardarMovimiento));
            // 2% if paid by 05/04/2024.
            Ejecutar("update tblMovimientosCXPDetalle set porcProntoPago = 2, fechaProntoPago = '20240405', importePagar = 1160");

            string impreso = Respuesta(ImprimirProntoPago);
            // 23.2 is 2% of the 1160 to pay: 1160 × 0.02 = 23.2. "A-10" is Renglon's "A-" plus
            // folio 10.
            Assert.True(impreso.Contains("ACEROS DEL NORTE") && impreso.Contains("A-10") && impreso.Contains("23.2"), impreso);
        }

        [Fact]
        public void AuditoriaDePagosConImpuestosImprimeLosCargosPorTasa()
        {
            // A charge (concept key 1, under 100) whose subtotals the payment's save leaves in its line: 1000 taxed and 160 exempt.
            var movimiento = new MovimientoCXP { Empresa = new EmpresaDTO { Id = 1 }, Sucursal = new SucursalDTO { Id = 1 }, TipoPoliza = new TipoPoliza { Id = 1 }, Clave = 1,
                Fecha = new DateTime(2024, 3, 15), MovimientosCXPDetalles = new List<MovimientoCXPDetalle> { Renglon(1, 1160m, 11) } };
            // Same path as the other saves: JSON, then Base64, then the datum GuardarMovimiento
            // reads.
            aplicacion.Dato("movimiento", EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(movimiento)));
            Assert.StartsWith("{success:true", Respuesta(GuardarMovimiento));
            // The saved subtotals are overwritten: 1000 taxed + 0 at rate zero + 160 exempt = the
            // 1160 charged.
            Ejecutar("update tblMovimientosCXPDetalle set subtotalGrabado = 1000, subtotalTasa0 = 0, subtotalExento = 160");

            string impreso = Respuesta(ImprimirAuditoria);
            // This print uses thousands separators, so the amounts are looked for as "1,000.00"
            // and "1,160.00".
            Assert.True(impreso.Contains("ACEROS DEL NORTE") && impreso.Contains("1,000.00") && impreso.Contains("160.00") && impreso.Contains("1,160.00"), impreso);
        }

        static void ImprimirAuditoria()
        {
            // The payables audit screen's values: March 2024, no filter, series or folio, all rates, amounts before tax.
            string[] parametros = { "20240301", "20240331", "", "", "", "Del 01/03/2024 al 31/03/2024", "AUDITORIA", "4", "2" };
            // Nine values. The dates are yyyyMMdd here, unlike the other prints' forms.
            Imprimir<CuentasPorPagarController>(c => c.ImprimirAuditoriaPagosImpuestos(string.Join("|", parametros)));
        }

        /// <summary>
        /// Blocks until the helper has run in the application's domain, then answers the string
        /// stored there under "respuesta". A missing datum answers null.
        /// </summary>
        string Respuesta(CrossAppDomainDelegate accion)
        {
            aplicacion.Ejecutar(accion);
            return (string)aplicacion.Dato("respuesta");
        }

        [Fact]
        public void ProveedorPorClaveDaSusDatosOFalseSiNoExiste()
        {
            // The key datum is set before each call because the helper reads it only when it runs.
            // Key 7 exists and key 8 does not.
            aplicacion.Dato("clave", 7);
            // The fields are the flag, id 1, key 7, the name, an empty field and the RFC.
            Assert.Equal("true|1|7|ACEROS DEL NORTE||ANO010101AA1", Respuesta(ProveedorPorClave));
            var proveedor = (ProveedorDTO)JsonManager.ConvertJsonToObject(typeof(ProveedorDTO), Respuesta(ProveedorCompletoPorClave));
            // Id, key and name are compared as one array, so a mismatch shows all three at once.
            Assert.Equal(new object[] { 1, 7, "ACEROS DEL NORTE" }, new object[] { proveedor.Id, proveedor.Clave, proveedor.Nombre });
            aplicacion.Dato("clave", 8);
            // For the unknown key 8, both lookups start with "false|", so the complete lookup's
            // miss is not JSON.
            Assert.StartsWith("false|", Respuesta(ProveedorPorClave));
            Assert.StartsWith("false|", Respuesta(ProveedorCompletoPorClave));
        }

        static void NacionalidadPorClave()
        {
            // The datum is the nationality's clave, not its id.
            EnPeticion<CuentasPorPagarController>(c => c.BuscarNacionalidad((int)AppDomain.CurrentDomain.GetData("clave")));
        }

        [Fact]
        public void NacionalidadDelProveedorPorClaveDaSusDatosOFalseSiNoExiste()
        {
            // One nationality with key 52. Key 1, asked for below, has none.
            Ejecutar("insert into tblNacionalidades (clave, nombre, nombreCorto) values (52, 'MEXICANA', 'MEX')");
            aplicacion.Dato("clave", 52);
            var nacionalidad = (Nacionalidad)JsonManager.ConvertJsonToObject(typeof(Nacionalidad), Respuesta(NacionalidadPorClave));
            Assert.Equal(new object[] { 52, "MEXICANA" }, new object[] { nacionalidad.Clave, nacionalidad.Nombre });
            aplicacion.Dato("clave", 1);
            // A missing nationality answers the same "false|" form as the supplier lookups.
            Assert.StartsWith("false|", Respuesta(NacionalidadPorClave));
        }

        /// <summary>
        /// Builds one detail line on account 1 for supplier id 1, in series "F" with the given
        /// folio. Concept id 1 makes a charge ("C", amount in ImporteCargo); any other id makes a
        /// credit ("A", amount in ImporteAbono). For example, Renglon(1, 500m, 11) is a charge of
        /// 500 on F11 with supplier invoice "A-11". Every line falls due on 14/04/2024.
        /// </summary>
        static MovimientoCXPDetalle Renglon(int idConcepto, decimal importe, long folio)
        {
            return new MovimientoCXPDetalle
            {
                CXP = new CuentaDeCuentaPorPagar { Id = 1 },
                ConceptoCargoAbonoCXP = new ConceptoCargoAbonoCuentaPorPagar { Id = idConcepto },
                Proveedor = new ProveedorDTO { Id = 1 },
                DocuSerie = "F",
                DocuNumero = folio,
                FacturaProveedor = "A-" + folio,
                ImporteCargo = idConcepto == 1 ? importe : 0,
                ImporteAbono = idConcepto == 1 ? 0 : importe,
                CargoAbono = idConcepto == 1 ? "C" : "A",
                FechaVencimiento = new DateTime(2024, 4, 14)
            };
        }

        [Fact]
        public void MovimientoConCargoYAbonoSeGuardaSeLeePorSuNumeroYDaElSaldoDelProveedor()
        {
            // A movement dated 15/03/2024 with a credit of 1160 on F10 and a charge of 500 on F11.
            var movimiento = new MovimientoCXP
            {
                Empresa = new EmpresaDTO { Id = 1 },
                Sucursal = new SucursalDTO { Id = 1 },
                TipoPoliza = new TipoPoliza { Id = 1 },
                Clave = 1,
                Fecha = new DateTime(2024, 3, 15),
                MovimientosCXPDetalles = new List<MovimientoCXPDetalle> { Renglon(2, 1160m, 10), Renglon(1, 500m, 11) }
            };
            aplicacion.Dato("movimiento", EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(movimiento)));

            // The reads below need the rows this save writes, so it is asserted first.
            Assert.StartsWith("{success:true", Respuesta(GuardarMovimiento));
            // The movement is read back by its number with both of its lines.
            var leido = (MovimientoCXP)JsonManager.ConvertJsonToObject(typeof(MovimientoCXP), Respuesta(MovimientoPorNumero));
            Assert.Equal(2, leido.MovimientosCXPDetalles.Count);
            // Each predicate checks that a line kept its kind, amount and folio, whatever order
            // the lines come back in.
            Assert.Contains(leido.MovimientosCXPDetalles, d => d.CargoAbono == "A" && d.ImporteAbono == 1160m && d.DocuNumero == 10);
            Assert.Contains(leido.MovimientosCXPDetalles, d => d.CargoAbono == "C" && d.ImporteCargo == 500m && d.DocuNumero == 11);
            // 1160 credited − 500 charged = 660, answered with six decimals.
            Assert.Equal("{success:true, message:'660.000000'}", Respuesta(SaldoProveedor));
            // The movements verifier prints both lines under the supplier.
            Ejecutar("insert into tblFormasPago (clave, nombre) values (1, 'CONTADO')");
            // Every supplier gets payment form 1, inserted just above.
            Ejecutar("update tblProveedores set idFormaPago = 1");
            string verificador = Respuesta(ImprimirVerificador);
            // "F10" is the series and folio printed together. This print has no thousands
            // separator, so "1160.00" is searched as is.
            Assert.True(verificador.Contains("VERIFICADOR DE MOVIMIENTOS DE CUENTAS POR PAGAR") && verificador.Contains("ACEROS DEL NORTE") && verificador.Contains("F10") && verificador.Contains("1160.00") && verificador.Contains("500.00"), verificador);
            // At 30/04/2024 the charge that fell due on 14/04 is in the first band, overdue.
            string resumen = Respuesta(ResumenVencimientos);
            // "message:'" is 9 characters long, so +9 starts right after its quote. TrimEnd drops
            // the closing quote and brace, and Split on '|' gives the parts: [0] holds the bands
            // and [2] the totals.
            string[] partes = resumen.Substring(resumen.IndexOf("message:'") + 9).TrimEnd('}', '\'').Split('|');
            var bandas = (List<ResumenVencimiento>)JsonManager.ConvertJsonToObject(typeof(List<ResumenVencimiento>), partes[0]);
            // Only the 500 charge counts as overdue: one document of 500 in the first band.
            Assert.Equal(new object[] { 1, 500m }, new object[] { bandas[0].DocumentosVencidos, bandas[0].ImporteVencido });
            var totales = (List<ResumenVencimiento>)JsonManager.ConvertJsonToObject(typeof(List<ResumenVencimiento>), partes[2]);
            // The third totals row is named "Total General" and carries the same 500.
            Assert.Equal(new object[] { "Total General", 500m }, new object[] { totales[2].Vencimiento, totales[2].ImporteVencido });
        }

        /// <summary>
        /// The pago and configuracion data must be set before this runs. The advances argument is
        /// always Base64 of an empty list's JSON.
        /// </summary>
        static void GuardarPago()
        {
            // The screen sends the payment, the settings it read and the advances chosen (none).
            EnPeticion<CuentasPorPagarController>(c => c.GuardarMovimientoPago((string)AppDomain.CurrentDomain.GetData("pago"),
                (string)AppDomain.CurrentDomain.GetData("configuracion"), EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(new List<ProgramacionChequeDetalle>()))));
        }

        static void ConfiguracionPagos()
        {
            // Its answer is stored unchanged and sent back as the configuration argument of the
            // payment's save.
            EnPeticion<CuentasPorPagarController>(c => c.ObtenerConfiguracionPagos());
        }

        static void ImprimirSaldos()
        {
            // The balances screen's 36 values (SaldosCuentasPorPagar.ImprimirClic), at 30/04/2024, by supplier key, no filter.
            string[] parametros = { "30/04/2024", "False", "False", "ANÁLISIS DE ANTIGÜEDAD DE SALDOS DE CUENTAS POR PAGAR", "1", "det.Proveedor.Clave", "ninguno", "ninguno",
                "False", "False", "False", "", "Al 30/04/2024", "false", "false", "", "", "false", "false", "0", "false", "", "", "1", "false", "False", "False", "0", "0",
                "false", "false", "False", "False", "False", "False", "False" };
            // The 36 values are joined with '|'. As with the other prints, the action reads each
            // one by position.
            Imprimir<CuentasPorPagarController>(c => c.GuardarParametrosSaldosCXPSL(string.Join("|", parametros)));
        }

        static void PagosDelProveedor()
        {
            // Lists the payments of supplier id 1.
            EnPeticion<CuentasPorPagarController>(c => c.ObtenerMovimientosPagosProveedor(1));
        }

        static void PagoPorId()
        {
            // The idPago datum comes from FacturaYPagoGuardados, which parses it from the save's
            // answer, so that method must run first.
            EnPeticion<CuentasPorPagarController>(c => c.BuscarMovimientoPagoPorId((long)AppDomain.CurrentDomain.GetData("idPago")));
        }

        /// <summary>Invoice F10 (1160) of supplier 1 and a payment of 1000 of it, saved through the program's own actions.</summary>
        void FacturaYPagoGuardados()
        {
            // The payment needs the purchase catalogs, including currency id 1.
            CatalogosCompras();
            // Key 2 'PAGO' gets id 3, the Concepto Id 3 that the payment sends.
            Ejecutar("insert into tblConceptosCargosAbonosCuentasPorPagar (clave, nombre) values (2, 'PAGO')");
            // The user's branch (the balances show the branches the user may see).
            Ejecutar("insert into tblUsuarioSucursales (idUsuario, idSucursal) values (1, 1)");
            // The balances read the supplier's address and report-totals group: one without them is left out.
            Ejecutar("insert into tblTotalesReportes (clave, nombre) values (1, 'GENERAL')");
            // Address id 1 and report group id 1 are then given to every supplier.
            Ejecutar("insert into tblDirecciones (geneCalle) values ('HIDALGO')");
            Ejecutar("update tblProveedores set idTotalReporte = 1, idDireccion = 1");
            // The payments' movements are of the accounting kind 2 (the code names it).
            Ejecutar("insert into tblTiposPolizas (clave, nombre) values ('E', 'EGRESOS')");
            // Key 3 gets id 1, which is why the payment sends Metodo Id 1 for the transfer.
            Ejecutar("insert into tblMetodosPagosIngresos (clave, nombre, abreviacion) values (3, 'TRANSFERENCIA', 'TR')");
            // The invoice: a credit of 1160 on F10, saved the same way as in the movement test.
            var factura = new MovimientoCXP { Empresa = new EmpresaDTO { Id = 1 }, Sucursal = new SucursalDTO { Id = 1 }, TipoPoliza = new TipoPoliza { Id = 1 }, Clave = 1,
                Fecha = new DateTime(2024, 3, 15), MovimientosCXPDetalles = new List<MovimientoCXPDetalle> { Renglon(2, 1160m, 10) } };
            aplicacion.Dato("movimiento", EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(factura)));
            Assert.StartsWith("{success:true", Respuesta(GuardarMovimiento));
            // 1000 of invoice F10 (1160), by transfer.
            var pago = new MovimientoPagoCXP
            {
                Empresa = new EmpresaDTO { Id = 1 }, Sucursal = new SucursalDTO { Id = 1 }, Cuenta = new CuentaDeCuentaPorPagar { Id = 1 },
                Proveedor = new ProveedorDTO { Id = 1 }, Abonar = 1000m, Abonado = 1000m, Moneda = new Moneda { Id = 1 }, TipoCambio = 1,
                Observaciones = "TRANSFERENCIA", Metodo = new MetodoPagoIngreso { Id = 1 }, UsuarioElabora = new UsuarioDTO { Id = 1 },
                Concepto = new ConceptoCargoAbonoCuentaPorPagar { Id = 3 }, Fecha = new DateTime(2024, 3, 20),
                Detalle = new List<MovimientoPagoDetalleCXP> { new MovimientoPagoDetalleCXP { Empresa = new EmpresaDTO { Id = 1 }, Sucursal = new SucursalDTO { Id = 1 },
                    Cuenta = new CuentaDeCuentaPorPagarDTO { Id = 1 }, Serie = "F", Folio = 10, FacturaProveedor = "A-10", Importe = 1160m, Abono = 1000m, Saldo = 160m,
                    Subtotal = 1000m, SubtotalGrabado = 1000m, IvaGrabado = 160m, Moneda = new Moneda { Id = 1 }, TipoCambio = 1 } }
            };
            // The payment pays 1000 of the invoice's 1160, leaving a Saldo of 160. Its line's
            // SubtotalGrabado is 1000 with IvaGrabado 160.
            aplicacion.Dato("pago", EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(pago)));
            // The configuration is fetched through its own action and stored as the datum that
            // GuardarPago sends back.
            aplicacion.Dato("configuracion", Respuesta(ConfiguracionPagos));

            string guardado = Respuesta(GuardarPago);
            // The message must be digits only: the new payment's id.
            Assert.Matches("^\\{success:true, message:'[0-9]+'\\}$", guardado);
            // The id is cut out with the same +9 and TrimEnd as the other replies, then stored as
            // a long for PagoPorId.
            aplicacion.Dato("idPago", long.Parse(guardado.Substring(guardado.IndexOf("message:'") + 9).TrimEnd('}', '\'')));
        }

        [Fact]
        public void PagoDeUnaFacturaSeGuardaConSuCargoSeListaYBajaElSaldoDelProveedor()
        {
            FacturaYPagoGuardados();
            // The payment's charge in payables, on the invoice it pays, and the line of the payment that names it.
            Assert.Equal("C|1000.000000|F10|A-10|862.069000", Escalar("select concat(cargoAbono,'|',importeCargo,'|',docuAfectaSerie,docuAfectaNumero,'|',facturaProveedor,'|',subtotalGrabado) from tblMovimientosCXPDetalle where cargoAbono = 'C'"));
            // The payment line's idMovimientoCXPDetalle must equal the id of the charge row above.
            Assert.Equal(Escalar("select id from tblMovimientosCXPDetalle where cargoAbono = 'C'"), Escalar("select idMovimientoCXPDetalle from tblMovimientosPagosDetalleCXP"));
            // 1160 − 1000 = 160 left on the supplier.
            Assert.Equal("{success:true, message:'160.000000'}", Respuesta(SaldoProveedor));
            var pagos = (List<MovimientoPagoCXP>)JsonManager.ConvertJsonToObject(typeof(List<MovimientoPagoCXP>), Respuesta(PagosDelProveedor));
            // Folio 1 is the first payment. Concept id 3 reads 'PAGO' and method id 1 reads
            // 'TRANSFERENCIA', the names looked up from the ids sent.
            Assert.Equal(new object[] { 1L, "PAGO", 1000m, "TRANSFERENCIA" }, new object[] { pagos[0].Folio, pagos[0].Concepto.Nombre, pagos[0].Abonado, pagos[0].Metodo.Nombre });
            var leido = (MovimientoPagoCXP)JsonManager.ConvertJsonToObject(typeof(MovimientoPagoCXP), Respuesta(PagoPorId));
            // Assert.Single fails unless the payment has exactly one line, then checks that line's
            // 1000.
            Assert.Equal(1000m, Assert.Single(leido.Detalle).Abono);
            // The payables balances print the invoice's 160 left, overdue at 30/04/2024.
            string saldos = Respuesta(ImprimirSaldos);
            // The 160 left on F10 appears in the balances print.
            Assert.True(saldos.Contains("ANÁLISIS DE ANTIGÜEDAD DE SALDOS DE CUENTAS POR PAGAR") && saldos.Contains("ACEROS DEL NORTE") && saldos.Contains("F10") && saldos.Contains("160.00"), saldos);
        }

        static void GuardarCompra()
        {
            // The empty strings and the date go as the screen sends them; only the purchase comes
            // from the datum, as Base64 of its JSON.
            EnPeticion<ComprasController>(c => c.GuardarCompraSL("", "", "", (string)AppDomain.CurrentDomain.GetData("compra"), "15/03/2024", ""));
        }

        static void TiposDeCompraDelPerfil()
        {
            EnPeticion<ComprasController>(c => c.CargarTiposComprobantesPorPerfil(1, 1, 1));
        }

        static void BuscarCompra()
        {
            // Looks up purchase A1 of kind 1 at company 1, branch 1.
            EnPeticion<ComprasController>(c => c.BuscarCompraPorParametros(1, 1, 1, "A", 1));
        }

        static void NumeroDeCompras()
        {
            // Counts the documents of series A; it is "1" after one save.
            EnPeticion<ComprasController>(c => c.ObtenerNumeroComprobantes(1, 1, 1, "A"));
        }

        static void CompraDeLaFacturaDelProveedor()
        {
            // Looks up the purchase by the supplier's invoice "FP-77", which CompraDeDosArticulos
            // sets.
            EnPeticion<ComprasController>(c => c.ObtenerCompraCXPDetalle(1, 1, 1, "FP-77"));
        }

        static void ComprasDelArticulo()
        {
            // Purchases of article id 2, the nut.
            EnPeticion<ComprasController>(c => c.BuscarComprasPorArticulo(2, 1, 1));
        }

        static void ExportarExistencias()
        {
            // The screen sends its 25 branch columns, empty where it has no branch; the first row names the branches.
            var existencias = new List<ExistenciaGlobal> { new ExistenciaGlobal { ClaveArticulo = "", NombreArticulo = "" }, new ExistenciaGlobal { ClaveArticulo = "T1", NombreArticulo = "TORNILLO" } };
            // Reflection sets Existencia1 to Existencia25 on both rows. Only column 1 has a value:
            // "MATRIZ" on the header row (empty article key) and "10" on T1's row; every other
            // column is "". A property name that does not exist makes GetProperty return null and
            // SetValue throw.
            for (int i = 1; i <= 25; i++)
                foreach (var e in existencias)
                    typeof(ExistenciaGlobal).GetProperty("Existencia" + i).SetValue(e, i > 1 ? "" : e.ClaveArticulo == "" ? "MATRIZ" : "10", null);
            // The rows go as plain JSON, not Base64 as the saves do.
            EnPeticion<ComprasController>(c => c.ExportarVentaExcel(JsonManager.ConvertObjectToJSON(existencias)));
        }

        [Fact]
        public void ExistenciasSeExportanAUnXlsQueSeDescargaDeArchivosCompras()
        {
            // The answer is only the file's name.
            string archivo = Respuesta(ExportarExistencias);
            Assert.Matches("^Existencia_[0-9]+\\.xls$", archivo);
            // The file is looked for under the application domain's base directory, in
            // ArchivosCompras.
            Assert.True(File.Exists(Path.Combine(aplicacion.Dominio.BaseDirectory, "ArchivosCompras", archivo)));
        }

        static void GuardarListaDePrecio()
        {
            // Saves into list id 1. The lines go as plain JSON.
            EnPeticion<ComprasController>(c => c.GuardarListaDePrecio(1, (string)AppDomain.CurrentDomain.GetData("lista")));
        }

        static MantenimientoDetalleDeListaDePrecio PrecioDe(int idArticulo, decimal costo, decimal precio)
        {
            // One list line for company 1 and branch 1, with the article id, its cost and its
            // price.
            return new MantenimientoDetalleDeListaDePrecio { Articulo = new ArticuloDTO { Id = idArticulo }, Empresa = new EmpresaDTO { Id = 1 }, Sucursal = new SucursalDTO { Id = 1 }, Costo = costo, Precio = precio };
        }

        static void DetalleListaDePrecio()
        {
            EnPeticion<ComprasController>(c => c.BuscarDetalleListaDePrecio(1));
        }

        static void ArticuloEnListaDePrecio()
        {
            EnPeticion<ComprasController>(c => c.BuscarArticuloEnListaPrecio(1, (string)AppDomain.CurrentDomain.GetData("clave"), 1, 1));
        }

        static void QuitarDeListaDePrecio()
        {
            EnPeticion<ComprasController>(c => c.EliminarDetalleMantenimientoListaPrecioSL(1, 1));
        }

        static void ImprimirHistoricoPrecios()
        {
            Imprimir<ComprasController>(c => c.GuardarParametrosHistoricoPreciosSL(2, 1));
        }

        [Fact]
        public void ListaDePrecioSeGuardaYUnCambioDePrecioGuardaElAnteriorYSuHistoria()
        {
            CatalogosCompras();
            // List key 1 gets id 1, the list the saves and lookups use.
            Ejecutar("insert into tblListaDePrecios (clave, nombre) values (1, 'PUBLICO')");
            // First save: the screw at 8 (cost 5) and the nut at 40 (cost 25).
            aplicacion.Dato("lista", JsonManager.ConvertObjectToJSON(new List<MantenimientoDetalleDeListaDePrecio> { PrecioDe(1, 5m, 8m), PrecioDe(2, 25m, 40m) }));
            Assert.Equal("{success:true, message:''}", Respuesta(GuardarListaDePrecio));
            // The second save sends only the nut, at cost 26 and price 45. The screw's line stays
            // as the first save left it.
            aplicacion.Dato("lista", JsonManager.ConvertObjectToJSON(new List<MantenimientoDetalleDeListaDePrecio> { PrecioDe(2, 26m, 45m) }));
            Assert.Equal("{success:true, message:''}", Respuesta(GuardarListaDePrecio));

            // Consultar joins columns with ':' and rows with '|'. The screw keeps 8 and the nut
            // now has 45.
            Assert.Equal("1:8.000000|2:45.000000", Consultar("select idArticulo, precio from tblMantenimientoDetalleDeListaDePrecio where idListaDePrecio = 1 order by idArticulo"));
            // The nut's row keeps its former price, 40, in precioAnterior and takes the new cost,
            // 26.
            Assert.Equal("40.000000:26.000000", Consultar("select precioAnterior, costo from tblMantenimientoDetalleDeListaDePrecio where idArticulo = 2"));
            // Three history rows in id order: the first save's two with a previous price of 0,
            // then 45 with a previous price of 40.
            Assert.Equal("8.000000:0.000000|40.000000:0.000000|45.000000:40.000000", Consultar("select precio, precioAnterior from tblHistoricosPrecios order by id"));
            // The screen reads the list back.
            Respuesta(DetalleListaDePrecio);
            // The list is parsed from Mensaje(), not from the string that Respuesta answered
            // above.
            var lineas = (List<MantenimientoDetalleDeListaDePrecio>)JsonManager.ConvertJsonToObject(typeof(List<MantenimientoDetalleDeListaDePrecio>), Mensaje());
            // Lines are sorted by article key before comparing, so the action's order does not
            // matter. Prices are cut to whole numbers: 8 and 45.
            Assert.Equal(new object[] { "T1:8", "T2:45" }, lineas.OrderBy(l => l.Articulo.Clave).Select(l => (object)(l.Articulo.Clave + ":" + decimal.ToInt32(l.Precio))).ToArray());
            // The grid's lookup of an article by its key: the nut's line in the list; a key of no article, no article.
            Ejecutar("update tblArticulos set idEmpresa = 1, idSucursal = 1");
            // The key datum is a string here, unlike the int that the supplier lookups read.
            aplicacion.Dato("clave", "T2");
            var linea = (MantenimientoDetalleDeListaDePrecio)JsonManager.ConvertJsonToObject(typeof(MantenimientoDetalleDeListaDePrecio), Respuesta(ArticuloEnListaDePrecio));
            Assert.Equal(new object[] { "TUERCA", 45m }, new object[] { linea.Articulo.Nombre, linea.Precio });
            aplicacion.Dato("clave", "T9");
            // For T9 the answer still parses, but to a line whose Articulo is null.
            Assert.Null(((MantenimientoDetalleDeListaDePrecio)JsonManager.ConvertJsonToObject(typeof(MantenimientoDetalleDeListaDePrecio), Respuesta(ArticuloEnListaDePrecio))).Articulo);
            // The history of the nut's price prints both changes.
            string historia = Respuesta(ImprimirHistoricoPrecios);
            Assert.Contains("HISTORICO DE PRECIOS", historia);
            // Only the nut's history is printed: both of its prices appear and the screw's name
            // does not, since article 2 was asked for.
            Assert.True(historia.Contains("40.00") && historia.Contains("45.00") && !historia.Contains("TORNILLO"), historia);
            // The screw is taken out of the list.
            Respuesta(QuitarDeListaDePrecio);
            // Removing article 1 from list 1 leaves only the nut's line.
            Assert.Equal("2:45.000000", Consultar("select idArticulo, precio from tblMantenimientoDetalleDeListaDePrecio"));
        }

        static void PreciosDelArticulo()
        {
            // Article 2, with the rate "16" and the currency label "Pesos" as the screen sends
            // them.
            EnPeticion<ComprasController>(c => c.BuscarListasPrecioPorArticulo(2, "16", "Pesos"));
        }

        [Fact]
        public void PreciosDelArticuloSonLosDeCadaListaConSuImpuesto()
        {
            CatalogosCompras();
            Ejecutar("insert into tblListaDePrecios (clave, nombre) values (1, 'PUBLICO')");
            // The second list gets id 2.
            Ejecutar("insert into tblListaDePrecios (clave, nombre) values (2, 'MAYOREO')");
            aplicacion.Dato("lista", JsonManager.ConvertObjectToJSON(new List<MantenimientoDetalleDeListaDePrecio> { PrecioDe(1, 5m, 8m), PrecioDe(2, 25m, 40m) }));
            Assert.Equal("{success:true, message:''}", Respuesta(GuardarListaDePrecio));
            // Written straight to the table, so the nut is priced at 35 in the second list too.
            Ejecutar("insert into tblMantenimientoDetalleDeListaDePrecio (idListaDePrecio, idEmpresa, idSucursal, idArticulo, costo, precio) values (2, 1, 1, 2, 25, 35)");

            Respuesta(PreciosDelArticulo);
            var precios = (List<MantenimientoDetalleDeListaDePrecio>)JsonManager.ConvertJsonToObject(typeof(List<MantenimientoDetalleDeListaDePrecio>), Mensaje());
            // Each list's tax is 16% of its price: 40 × 0.16 = 6.40 for a net 46.40, and 35 × 0.16
            // = 5.60 for a net 40.60. The invariant culture keeps the decimal point a '.' whatever
            // the thread's culture.
            Assert.Equal(new[] { "PUBLICO 40 6.40 46.40 Pesos", "MAYOREO 35 5.60 40.60 Pesos" },
                precios.Select(p => p.NombreLista + " " + decimal.ToInt32(p.Precio) + " " + p.Impuesto.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture) + " " +
                    p.PrecioNeto.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture) + " " + p.Moneda).ToArray());
        }

        static void ImprimirModificacionesDePrecio()
        {
            // The verifier screen's values (VerificadorModificacionesPrecio): today, by list and article key, no filters.
            string hoy = DateTime.Today.ToString("yyyy/MM/dd");
            // Both ends are today in yyyy/MM/dd, since the changes are made during the test
            // itself. The title's trailing space does not matter, because the assertion uses
            // Contains.
            string[] parametros = { "BITACORA DE CAMBIOS DE PRECIO ", hoy, hoy, "lp.Clave asc, a.Clave asc, hp.fechaModificacion asc", "", "1", "Del dia", "", "", "", "", "", "1", "", "" };
            Imprimir<ComprasController>(c => c.ObtenerModificacionesDePrecio(string.Join("|", parametros)));
        }

        [Fact]
        public void VerificadorDeModificacionesDePrecioImprimeLosCambiosDelDia()
        {
            CatalogosCompras();
            Ejecutar("insert into tblListaDePrecios (clave, nombre) values (1, 'PUBLICO')");
            aplicacion.Dato("lista", JsonManager.ConvertObjectToJSON(new List<MantenimientoDetalleDeListaDePrecio> { PrecioDe(2, 25m, 40m) }));
            // A first save of the nut at 40, then a second at 45, makes one change to print.
            Assert.Equal("{success:true, message:''}", Respuesta(GuardarListaDePrecio));
            aplicacion.Dato("lista", JsonManager.ConvertObjectToJSON(new List<MantenimientoDetalleDeListaDePrecio> { PrecioDe(2, 26m, 45m) }));
            Assert.Equal("{success:true, message:''}", Respuesta(GuardarListaDePrecio));

            string verificador = Respuesta(ImprimirModificacionesDePrecio);
            // "ADMIN" is user 1's name.
            foreach (string dato in new[] { "BITACORA DE CAMBIOS DE PRECIO", "PUBLICO", "TUERCA", "40.00", "45.00", "ADMIN" })
                Assert.True(verificador.Contains(dato), verificador);
        }

        static void GuardarListaDeCosto()
        {
            // Supplier id 1 and list key 3; the table queries in the cost test filter on the same
            // two values.
            EnPeticion<ComprasController>(c => c.GuardarListaDeCosto(1, 3, (string)AppDomain.CurrentDomain.GetData("lista")));
        }

        static MantenimientoDetalleDeListaDeCosto CostoDe(int idArticulo, decimal costo)
        {
            // One cost line for company 1 and branch 1, with the article id and its cost.
            return new MantenimientoDetalleDeListaDeCosto { Articulo = new ArticuloDTO { Id = idArticulo }, Empresa = new EmpresaDTO { Id = 1 }, Sucursal = new SucursalDTO { Id = 1 }, Costo = costo };
        }

        static void ImprimirHistoricoCostos()
        {
            // The nut's (article 2) history in supplier 1's list 3.
            Imprimir<ComprasController>(c => c.GuardarParametrosHistoricoCostosSL(2, 1, 3));
        }

        static void ArticuloEnListaDeCosto()
        {
            // Looks up T1 in supplier 1's list 3, at company 1 and branch 1.
            EnPeticion<ComprasController>(c => c.BuscarArticuloEnListaCosto(1, 3, "T1", 1, 1));
        }

        static void QuitarDeListaDeCosto()
        {
            // Removes article 2 from supplier 1's list 3.
            EnPeticion<ComprasController>(c => c.EliminarDetalleMantenimientoListaCostoSL(2, 1, 3));
        }

        static void DetalleListaDeCosto()
        {
            // An empty last argument reads the whole list.
            EnPeticion<ComprasController>(c => c.BuscarDetalleListaDeCosto(1, 3, ""));
        }

        [Fact]
        public void ListaDeCostoDelProveedorSeGuardaYUnCambioGuardaElCostoAnteriorYSuHistoria()
        {
            CatalogosCompras();
            // First save: the screw at 5 and the nut at 25.
            aplicacion.Dato("lista", JsonManager.ConvertObjectToJSON(new List<MantenimientoDetalleDeListaDeCosto> { CostoDe(1, 5m), CostoDe(2, 25m) }));
            Assert.Equal("{success:true, message:''}", Respuesta(GuardarListaDeCosto));
            // The second save changes only the nut, to 27.
            aplicacion.Dato("lista", JsonManager.ConvertObjectToJSON(new List<MantenimientoDetalleDeListaDeCosto> { CostoDe(2, 27m) }));
            Assert.Equal("{success:true, message:''}", Respuesta(GuardarListaDeCosto));

            Assert.Equal("1:5.000000|2:27.000000", Consultar("select idArticulo, costo from tblMantenimientoDetalleDeListaDeCosto where idProveedor = 1 and clavelistaDeCosto = 3 order by idArticulo"));
            // The nut's row keeps 25 as its former cost and 27 as its cost.
            Assert.Equal("25.000000:27.000000", Consultar("select costoAnt, costo from tblMantenimientoDetalleDeListaDeCosto where idArticulo = 2"));
            // History rows in id order: 5 and 25 with a previous cost of 0, then 27 with a
            // previous cost of 25.
            Assert.Equal("5.000000:0.000000|25.000000:0.000000|27.000000:25.000000", Consultar("select costo, costoAnterior from tblHistoricosCostos order by id"));
            // The screen reads the list back, and prints the nut's history of costs.
            Respuesta(DetalleListaDeCosto);
            var lineas = (List<MantenimientoDetalleDeListaDeCosto>)JsonManager.ConvertJsonToObject(typeof(List<MantenimientoDetalleDeListaDeCosto>), Mensaje());
            // Costs are cut to whole numbers before comparing: 5 and 27.
            Assert.Equal(new object[] { "T1:5", "T2:27" }, lineas.OrderBy(l => l.Articulo.Clave).Select(l => (object)(l.Articulo.Clave + ":" + decimal.ToInt32(l.Costo))).ToArray());
            string historia = Respuesta(ImprimirHistoricoCostos);
            Assert.Contains("HISTORICO DE COSTOS", historia);
            // The cost history also prints the supplier's name.
            Assert.True(historia.Contains("25.00") && historia.Contains("27.00") && historia.Contains("ACEROS DEL NORTE"), historia);
            // The articles get company and branch 1 before the grid's lookup reads them.
            Ejecutar("update tblArticulos set idEmpresa = 1, idSucursal = 1");
            var linea = (MantenimientoDetalleDeListaDeCosto)JsonManager.ConvertJsonToObject(typeof(MantenimientoDetalleDeListaDeCosto), Respuesta(ArticuloEnListaDeCosto));
            // The screw's line, with its cost of 5.
            Assert.Equal(new object[] { "TORNILLO", 5m }, new object[] { linea.Articulo.Nombre, linea.Costo });
            Respuesta(QuitarDeListaDeCosto);
            // After removing the nut, only the screw's 5 remains.
            Assert.Equal("1:5.000000", Consultar("select idArticulo, costo from tblMantenimientoDetalleDeListaDeCosto"));
        }

        static void ImprimirModificacionesDeCosto()
        {
            // The cost verifier screen's values (VerificadorModificacionesCosto): today, by supplier, list and article key.
            string hoy = DateTime.Today.ToString("yyyy/MM/dd");
            // Fourteen values, ordered by supplier key, then list key, then article key.
            string[] parametros = { "BITACORA DE CAMBIOS DE COSTO ", hoy, hoy, "p.Clave asc, mlc.clavelistaDeCosto asc, a.Clave asc", "", "1", "Del dia", "", "", "", "", "", "1", "" };
            Imprimir<ComprasController>(c => c.ObtenerModificacionesDeCosto(string.Join("|", parametros)));
        }

        [Fact]
        public void VerificadorDeModificacionesDeCostoImprimeLosCambiosDelDia()
        {
            CatalogosCompras();
            aplicacion.Dato("lista", JsonManager.ConvertObjectToJSON(new List<MantenimientoDetalleDeListaDeCosto> { CostoDe(2, 25m) }));
            Assert.Equal("{success:true, message:''}", Respuesta(GuardarListaDeCosto));
            aplicacion.Dato("lista", JsonManager.ConvertObjectToJSON(new List<MantenimientoDetalleDeListaDeCosto> { CostoDe(2, 27m) }));
            Assert.Equal("{success:true, message:''}", Respuesta(GuardarListaDeCosto));

            string verificador = Respuesta(ImprimirModificacionesDeCosto);
            // "ADMIN" is user 1's name, recorded with each change.
            foreach (string dato in new[] { "BITACORA DE CAMBIOS DE COSTO", "TUERCA", "25.00", "27.00", "ADMIN" })
                Assert.True(verificador.Contains(dato), verificador);
        }

        /// <summary>Invoice A1 of supplier 1 (its invoice FP-77): 10 screws at 5 and 4 nuts at 25, plus VAT.</summary>
        static Compra CompraDeDosArticulos()
        {
            // The numbers behind the totals the tests assert: 10 × 5 = 50 and 4 × 25 = 100, a
            // subtotal of 150, VAT of 8 + 16 = 24, and a total of 174.
            return new Compra
            {
                Empresa = new EmpresaDTO { Id = 1 },
                Sucursal = new SucursalDTO { Id = 1 },
                TipoComprobanteCompra = new TipoComprobanteCompra { Id = 1 },
                IdSerie = 1,
                Serie = "A",
                Folio = 1,
                Proveedor = new ProveedorDTO { Id = 1 },
                Moneda = new Moneda { Id = 1 },
                TipoCambio = 1,
                FacturaProveedor = "FP-77",
                HoraEmision = new DateTime(2024, 3, 15, 10, 30, 0),
                CuentaInventario = new CuentaInventario { Id = 1 },
                Detalle = new List<CompraDetalle> { Partida(1, 10, 5m), Partida(2, 4, 25m) }
            };
        }

        static CompraDetalle Partida(int idArticulo, decimal cantidad, decimal costo)
        {
            // The line's Subtotal is quantity × cost, and Total adds 16%. Its one VAT entry is at
            // rate 16 on that base; for example, Partida(2, 4, 25m) gives 100, a tax of 16 and a
            // total of 116. PrecioBase equals the cost.
            return new CompraDetalle { Articulo = new ArticuloDTO { Id = idArticulo }, UnidadMedida1 = new UnidadMedida { Id = 1 }, Cantidad1 = cantidad, Costo = costo, PrecioBase = costo, Subtotal = cantidad * costo, Total = cantidad * costo * 1.16m,
                Impuestos = new List<CompraImpuesto> { new CompraImpuesto { Impuesto = new ImpuestoTipo { Id = 1 }, Tipo = "IVA", Tasa = 16, Base = cantidad * costo, Importe = cantidad * costo * 0.16m } } };
        }

        [Fact]
        public void CompraDeDosArticulosSeGuardaSeEncuentraYDejaSuExistenciaYSuCuentaPorPagar()
        {
            CatalogosCompras();
            // The capture's kinds: the invoice kind, which has a series here, with its inventory account and class.
            var tipos = (List<SuperADMINISTRADOR.Core.ConsultaGenerica>)JsonManager.ConvertJsonToObject(typeof(List<SuperADMINISTRADOR.Core.ConsultaGenerica>), Respuesta(TiposDeCompraDelPerfil));
            // Assert.Single requires the profile to have exactly one purchase kind before its
            // fields are compared.
            Assert.Equal(new object[] { 1, "FACTURA DE COMPRA", "1 7 0 False False False" }, new object[] { Assert.Single(tipos).Id, tipos[0].Nombre, tipos[0].Extra });
            aplicacion.Dato("compra", EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(CompraDeDosArticulos())));

            // The first purchase saved answers '1'.
            Assert.Equal("{success:true, message:'1'}", Respuesta(GuardarCompra));
            var leida = (Compra)JsonManager.ConvertJsonToObject(typeof(Compra), Respuesta(BuscarCompra));
            Assert.Equal(2, leida.Detalle.Count);
            // 58 + 116 = 174, the purchase's total as read back.
            Assert.Equal(174m, leida.Total);
            // Each line's VAT is kept with it.
            Assert.Equal("8.000000|16.000000", Escalar("select string_agg(cast(importe as varchar), '|') from tblDocumentosComprasEmitidosDetalleImpuestos"));
            // The supplier's credit in payables: the purchase's total, its series and folio and the supplier's invoice.
            Assert.Equal("A|174.000000|1|FP-77|A1", Escalar("select concat(cargoAbono,'|',importeAbono,'|',idCompra,'|',facturaProveedor,'|',docuSerie,docuNumero) from tblMovimientosCXPDetalle"));
            // One purchase in series A.
            Assert.Equal("1", Respuesta(NumeroDeCompras));
            string porFactura = Respuesta(CompraDeLaFacturaDelProveedor);
            // This message carries the JSON itself, cut out with the usual +9 and TrimEnd.
            var compraCXP = (CompraCXPDetalle)JsonManager.ConvertJsonToObject(typeof(CompraCXPDetalle), porFactura.Substring(porFactura.IndexOf("message:'") + 9).TrimEnd('}', '\''));
            Assert.Equal(new object[] { "A", 1L, 174m }, new object[] { compraCXP.Serie, compraCXP.Folio, compraCXP.Total });
            string porArticulo = Respuesta(ComprasDelArticulo);
            // This action's message is Base64 of the JSON, so it is decoded before parsing.
            var comprasDelArticulo = (List<CompraProveedor>)JsonManager.ConvertJsonToObject(typeof(List<CompraProveedor>),
                EncryptionHelper.Base64Decode(porArticulo.Substring(porArticulo.IndexOf("message:'") + 9).TrimEnd('}', '\'')));
            // The only purchase of the nut is from the supplier with key 7.
            Assert.Equal(7, Assert.Single(comprasDelArticulo).Proveedor.Clave);
            // The stock it enters: each article's quantity at its cost.
            Assert.Equal("1:C:10.000000:5.000000,2:C:4.000000:25.000000", Escalar("select string_agg(concat(idArticuloServicio,':',cargoAbono,':',cantidadCompra,':',costoUnitarioCompra), ',') from tblMovimientosInventariosDetalle"));
        }

        static void FolioDelProveedor()
        {
            // This check takes the supplier's key 7, not its id.
            EnPeticion<ComprasController>(c => c.BuscarFolioFacturaProveedorSL(7, 1, 1, (string)AppDomain.CurrentDomain.GetData("folio")));
        }

        [Fact]
        public void FacturaDelProveedorYaCapturadaSeAvisaConLaCompraQueLaTiene()
        {
            CatalogosCompras();
            // The check reads the invoices' class (key 30).
            Ejecutar("update tblTiposDocumentosCompras set clave = 30 where clave = 7");
            aplicacion.Dato("compra", EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(CompraDeDosArticulos())));
            Assert.Equal("{success:true, message:'1'}", Respuesta(GuardarCompra));

            aplicacion.Dato("folio", "FP-77");
            // A folio already captured answers success false, naming the purchase that has it.
            Assert.Equal("{success:false, message:'1,1,1,FACTURA DE COMPRA,1,A'}", Respuesta(FolioDelProveedor));
            aplicacion.Dato("folio", "FP-78");
            // A folio not captured answers success true with an empty message.
            Assert.Equal("{success:true, message:''}", Respuesta(FolioDelProveedor));
        }

        static void SerieDeCompra()
        {
            // Series A of kind 1 at the branch given by the datum.
            EnPeticion<ComprasController>(c => c.BuscarSerieSL(1, (int)AppDomain.CurrentDomain.GetData("sucursal"), 1, "A"));
        }

        [Fact]
        public void SerieDeCompraDaSuUltimoFolioYSusOpciones()
        {
            CatalogosCompras();
            aplicacion.Dato("compra", EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(CompraDeDosArticulos())));
            Assert.Equal("{success:true, message:'1'}", Respuesta(GuardarCompra));

            // The first part is the last folio, A1, to which the capture adds one (the series' switches follow, none set here).
            aplicacion.Dato("sucursal", 1);
            Assert.Equal("{success:true,message:'1|0|False|False|False|0|0|0|False|False|False'}", Respuesta(SerieDeCompra));
            // A branch with no series of the kind has no folio yet: the screen proposes 1.
            aplicacion.Dato("sucursal", 2);
            Assert.StartsWith("{success:true,message:'0|0|", Respuesta(SerieDeCompra));
        }

        static void FacturaProveedorDeLaCompra()
        {
            // Looks up purchase A with the folio given as a string.
            EnPeticion<ComprasController>(c => c.ObtenerFacturaProveedor(1, 1, 1, "A", (string)AppDomain.CurrentDomain.GetData("folio")));
        }

        [Fact]
        public void FacturaDelProveedorDeUnaCompraSeLeePorSuFolio()
        {
            CatalogosCompras();
            aplicacion.Dato("compra", EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(CompraDeDosArticulos())));
            Assert.Equal("{success:true, message:'1'}", Respuesta(GuardarCompra));

            aplicacion.Dato("folio", "1");
            // Folio 1 answers its supplier invoice as plain text.
            Assert.Equal("FP-77", Respuesta(FacturaProveedorDeLaCompra));
            aplicacion.Dato("folio", "2");
            // Folio 2, which has no purchase, answers an empty string.
            Assert.Equal("", Respuesta(FacturaProveedorDeLaCompra));
        }

        static void ImprimirLaCompra()
        {
            // The print's XML serializer and XSLT read their settings in the request: the domain is the application's.
            AppDomain.CurrentDomain.SetData(".appVPath", "/");
            // The application path is the domain's own base directory, so the print's files are
            // read from there.
            AppDomain.CurrentDomain.SetData(".appPath", AppDomain.CurrentDomain.BaseDirectory);
            // Not as inventory (the screen's check off): the VAT printed is its lines' taxes.
            EnPeticion<ComprasController>(c => c.ImprimirCompra(1, imprimirComoInventario: "false"));
        }

        [Fact]
        public void CompraGuardadaSeImprimeConSuProveedorSusPartidasYSuTotal()
        {
            CatalogosCompras();
            // A series without fiscal effects (scheme 10) whose print format is the shipped Archivos/Compras/Compra.rpx.
            Ejecutar("insert into tblEsquemasCFDs (clave, nombre) values (10, 'SIN EFECTOS FISCALES')");
            // The series points to scheme id 1 (key 10) and to the print format 'Compra'.
            Ejecutar("update tblSeriesFoliosDocumentosCompras set idEsquema = 1, formatoImpresion = 'Compra'");
            // The supplier's address, as its screen saves it.
            Ejecutar("insert into tblDirecciones (geneCalle, geneNumeroExterior, geneColonia, geneCiudad, geneCP) values ('AV. FUNDIDORA', '501', 'OBRERA', 'MONTERREY', '64010')");
            // Every supplier gets that address, id 1.
            Ejecutar("update tblProveedores set idDireccion = 1");
            Compra compra = CompraDeDosArticulos();
            // Descriptions are set on the lines so the printed lines show the articles' names.
            compra.Detalle[0].Descripcion = "TORNILLO";
            compra.Detalle[1].Descripcion = "TUERCA";
            aplicacion.Dato("compra", EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(compra)));
            Assert.Equal("{success:true, message:'1'}", Respuesta(GuardarCompra));

            string respuesta = Respuesta(ImprimirLaCompra);
            // The file's path is built from the purchase's date folder (15/03/2024), the
            // supplier's RFC, series and folio A1, and then digits. The answer omits the .pdf
            // extension.
            Assert.Matches("^\\{success:true, message:'Archivos/DoctosEmitidos/2024/03/15/ANO010101AA1_A1_[0-9]+'\\}$", respuesta);
            // The path is relative, so it is joined to the domain's base directory with ".pdf"
            // added.
            string pdf = Path.Combine(aplicacion.Dominio.BaseDirectory, respuesta.Substring(respuesta.IndexOf("Archivos/")).TrimEnd('}', '\'') + ".pdf");
            string texto;
            // The finally block deletes the PDF even when reading it fails, so no file is left
            // behind.
            try
            {
                texto = string.Join("\n", TextoPdf.Textos(File.ReadAllBytes(pdf)));
            }
            finally
            {
                File.Delete(pdf);
            }
            // Its lines' VAT (8.00 and 16.00) is the taxes' 24.00.
            foreach (string dato in new[] { "ACEROS DEL NORTE", "TORNILLO", "TUERCA", "24.00", "174.00" })
                Assert.True(texto.Contains(dato), texto);
        }

        static void ImprimirDiarioDeCompras()
        {
            // The journal screen's values (DiariodeCompras.Imprimir): March 2024, grouped by company and branch (its default
            // first order), no other group, supplier 7 by the generic filter, in national currency.
            var parametros = new string[32];
            // All 32 positions start as "False"; only the positions below are changed.
            for (int i = 0; i < parametros.Length; i++)
                parametros[i] = "False";
            parametros[0] = "DIARIO DE COMPRAS";
            // The print's dates are in yyyy/MM/dd.
            parametros[1] = "2024/03/01";
            parametros[2] = "2024/03/31";
            parametros[3] = "1";
            parametros[4] = "1";
            parametros[5] = "1";
            // The generic filter comes as a where clause on the supplier's key, 7.
            parametros[8] = "where ( c.Proveedor.Clave = 7)";
            parametros[9] = "";
            parametros[10] = "Del 01/03/2024 al 31/03/2024";
            parametros[11] = "";
            parametros[14] = "";
            parametros[20] = "0";
            // The 32 values are joined with '|', each read by its position.
            Imprimir<ComprasController>(c => c.GuardarParametrosDiarioComprasSL(string.Join("|", parametros)));
        }

        [Fact]
        public void DiarioDeComprasImprimeLaCompraConSuProveedorYSuTotal()
        {
            CatalogosCompras();
            // The journal shows the companies of the user's branches, as the users' screen assigns them.
            Ejecutar("insert into tblUsuarioSucursales (idUsuario, idSucursal) values (1, 1)");
            aplicacion.Dato("compra", EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(CompraDeDosArticulos())));
            // The purchase to print is saved the usual way first.
            Assert.Equal("{success:true, message:'1'}", Respuesta(GuardarCompra));

            string diario = Respuesta(ImprimirDiarioDeCompras);
            Assert.True(diario.Contains("DIARIO DE COMPRAS"), diario);
            // The supplier and the total of 174 (50 + 100 + 24 VAT) appear in the journal.
            Assert.True(diario.Contains("ACEROS DEL NORTE") && diario.Contains("174.00"), diario);
            // Under its branch's heading (the company and branch footers, equal to the kind's totals here, stay hidden).
            Assert.True(diario.Contains("MATRIZ"), diario);
        }

        static void ImprimirVerificadorDeCompras()
        {
            // The verifier screen's values (VerificadordeComprobantes): March 2024, detail with articles, grouped by company
            // and branch, then by kind-series-folio, vigent documents of supplier 7, no page breaks, the amounts as
            // payables (the invoiced ones; the prorated ones are the costing's).
            var parametros = new[] { "VERIFICADOR COMPROBANTES COMPRAS", "2024/03/01", "2024/03/31", "1", "cd.Compra.Empresa.Clave*cd.Compra.Sucursal.Clave", "1",
                "False", "False", "where  (cd.Compra.Estado = 1)  and ( cd.Compra.Proveedor.Clave = 7)", "", "Del 01/03/2024 al 31/03/2024", "", "false",
                "True", "False", "False", "~~~~", "False", "false", "False", "", "" };
            // The 22 values are joined with '|'. The "~~~~" value and the empty ones go as the
            // screen sends them.
            Imprimir<ComprasController>(c => c.GuardarParametrosVerificadorComprobantesComprasSL(string.Join("|", parametros)));
        }

        [Fact]
        public void VerificadorDeComprasImprimeLaCompraConSusArticulosYSuSubtotal()
        {
            CatalogosCompras();
            aplicacion.Dato("compra", EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(CompraDeDosArticulos())));
            Assert.Equal("{success:true, message:'1'}", Respuesta(GuardarCompra));

            // The verifier's SQL reads the purchase class's name from tblTiposDocumentos by the class's id (Predefinidos fills it).
            for (int i = 1; i <= 7; i++)
                Ejecutar("insert into tblTiposDocumentos (clave, nombre) values (" + i + ", 'CLASE " + i + "')");
            // Prints after the class names exist, since the verifier reads them.
            string verificador = Respuesta(ImprimirVerificadorDeCompras);
            // Its lines' amounts (50 and 100) and the document's subtotal 150.
            foreach (string dato in new[] { "VERIFICADOR COMPROBANTES COMPRAS", "ACEROS DEL NORTE", "FP-77", "TORNILLO", "TUERCA", "50.000000", "150.000000" })
                Assert.True(verificador.Contains(dato), verificador);
            // Its total is the lines' (58 + 116), not the document's total once per line.
            Assert.True(verificador.Contains("174.000000") && !verificador.Contains("348.000000"), verificador);
        }

        static void TipoyConductoEntrega()
        {
            // Takes no arguments; the answer is conducto and entrega kind joined with '|'.
            EnPeticion<ComprasController>(c => c.ObtenerTipoyConductoEntrega());
        }

        [Fact]
        public void CompraNuevaProponeElPrimerConductoYTipoDeEntregaOCeroSinCatalogoYLosGuarda()
        {
            // With both catalogs empty, the answer is "0|0".
            Assert.Equal("0|0", Respuesta(TipoyConductoEntrega));
            Ejecutar("insert into tblConductosEntrega (clave, nombre) values (5, 'PAQUETERIA')");
            Ejecutar("insert into tblConductosEntrega (clave, nombre) values (2, 'FLETE PROPIO')");
            Ejecutar("insert into tblTipoEntregaProveedor (clave, nombre) values (1, 'EN ALMACEN')");
            // Once both catalogs have rows, the answer proposes 2 and 1.
            Assert.Equal("2|1", Respuesta(TipoyConductoEntrega));
            // The capture sets both ids on the document, and its save keeps them.
            CatalogosCompras();
            Compra compra = CompraDeDosArticulos();
            // The capture's ids are set on the purchase before it is encoded.
            compra.ConductoEntrega = new ConductoEntrega { Id = 2 };
            compra.TipoEntrega = new TipoEntregaProveedor { Id = 1 };
            aplicacion.Dato("compra", EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(compra)));
            Assert.Equal("{success:true, message:'1'}", Respuesta(GuardarCompra));
            // The saved document keeps conducto id 2 and entrega kind id 1, in that order.
            Assert.Equal("2|1", Escalar("select concat(idConductoEntrega, '|', idTipoEntregaProveedor) from tblDocumentosComprasEmitidos"));
        }

        static void CancelarCompra()
        {
            // Cancels purchase 1 on 16/03/2024, the day after its date.
            EnPeticion<ComprasController>(c => c.CancelarCompra(1, "16/03/2024", idEmpresa: 1, idSucursal: 1));
        }

        [Fact]
        public void CompraCanceladaQuedaConSuFechaYRegresaSuExistenciaYSuCuentaPorPagar()
        {
            CatalogosCompras();
            aplicacion.Dato("compra", EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(CompraDeDosArticulos())));
            Assert.Equal("{success:true, message:'1'}", Respuesta(GuardarCompra));

            Assert.Equal("{success:true, message:''}", Respuesta(CancelarCompra));
            // The status becomes False, and the date reads back in style 103, dd/mm/yyyy.
            Assert.Equal("False:16/03/2024", Consultar("select estado, convert(varchar, fechaCancelacion, 103) from tblDocumentosComprasEmitidos where id = 1"));
            // The stock it had entered leaves again, and its credit to the supplier is reversed.
            Assert.Equal("1:0.000000|2:0.000000", Consultar("select idArticuloServicio, sum(cantidadCompra) from tblMovimientosInventariosDetalle group by idArticuloServicio order by idArticuloServicio"));
            // The 174 credit is reversed, so the supplier's balance is back to 0.
            Assert.Equal("{success:true, message:'0'}", Respuesta(SaldoProveedor));
        }

        static void EliminarCompra()
        {
            // Deletes purchase 1.
            EnPeticion<ComprasController>(c => c.EliminarDocumentoCompraEmitido(1, 0, ""));
        }

        [Fact]
        public void CompraEliminadaSeLlevaSusRenglonesSuExistenciaYSuCuentaPorPagar()
        {
            CatalogosCompras();
            aplicacion.Dato("compra", EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(CompraDeDosArticulos())));
            Assert.Equal("{success:true, message:'1'}", Respuesta(GuardarCompra));

            // This reply has no message part.
            Assert.Equal("{success:true}", Respuesta(EliminarCompra));
            // Six counts in one query, each of which must be 0: documents, their lines, their line
            // taxes, inventory lines, payables lines and payables movements.
            Assert.Equal("0|0|0|0|0|0", Escalar("select concat((select count(*) from tblDocumentosComprasEmitidos), '|', (select count(*) from tblDocumentosComprasEmitidosDetalle), '|', " +
                "(select count(*) from tblDocumentosComprasEmitidosDetalleImpuestos), '|', (select count(*) from tblMovimientosInventariosDetalle), '|', (select count(*) from tblMovimientosCXPDetalle), '|', (select count(*) from tblMovimientosCXP))"));
            // With the credit gone, the supplier's balance is 0.
            Assert.Equal("{success:true, message:'0'}", Respuesta(SaldoProveedor));
        }

        static void ComprasCopiadas()
        {
            // The id list "1," is sent as the popup sends it, with a trailing comma.
            EnPeticion<ComprasController>(c => c.BuscarComprasListaIdS("1,"));
        }

        static void ComprasDelArticuloDelProveedor()
        {
            // Article 2, company and branch 1, with the supplier id from the datum.
            EnPeticion<ComprasController>(c => c.BuscarComprasPorArticuloProveedor(2, 1, 1, (int)AppDomain.CurrentDomain.GetData("proveedor")));
        }

        [Fact]
        public void CompraCopiadaSeLeeEnteraYLasComprasDelArticuloSonLasDeSuProveedor()
        {
            CatalogosCompras();
            // A second supplier, with key 8, gets id 2.
            Ejecutar("insert into tblProveedores (clave, nombre, idEmpresa, idSucursal) values (8, 'TORNILLOS DEL SUR', 1, 1)");
            aplicacion.Dato("compra", EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(CompraDeDosArticulos())));
            Assert.Equal("{success:true, message:'1'}", Respuesta(GuardarCompra));

            // The copy popup's grid: the purchase with its lines and totals.
            var copiada = Assert.Single((List<Compra>)JsonManager.ConvertJsonToObject(typeof(List<Compra>), Respuesta(ComprasCopiadas)));
            // The copy reads back the saved series, folio, two lines and total of 174.
            Assert.Equal(new object[] { "A", 1L, 2, 174m }, new object[] { copiada.Serie, copiada.Folio, copiada.Detalle.Count, copiada.Total });
            // The nut bought from supplier 1 (4 at 25), none from supplier 2.
            aplicacion.Dato("proveedor", 1);
            string respuesta = Respuesta(ComprasDelArticuloDelProveedor);
            var lineas = (List<ComprasPorArticuloProveedor>)JsonManager.ConvertJsonToObject(typeof(List<ComprasPorArticuloProveedor>),
                EncryptionHelper.Base64Decode(respuesta.Substring(respuesta.IndexOf("message:'") + 9).TrimEnd('}', '\'')));
            var linea = Assert.Single(lineas);
            // SerieFolio joins the series and folio as "A1". The nut was bought 4 at 25 in MATRIZ.
            Assert.Equal(new object[] { "T2", "A1", "FP-77", 4m, 25m, "MATRIZ" }, new object[] { linea.Articuloclave, linea.SerieFolio, linea.FacturaProveedor, linea.Cantidad, linea.Costo, linea.SucursalNombre });
            aplicacion.Dato("proveedor", 2);
            // Supplier id 2 bought nothing, so the message is Base64 of "[]".
            Assert.Equal("{success:true, message:'" + EncryptionHelper.Base64Encode("[]") + "'}", Respuesta(ComprasDelArticuloDelProveedor));
        }

        static void ExistenciaPorSucursal()
        {
            // The nut, by its key T2, at company 1.
            EnPeticion<ComprasController>(c => c.ExistenciaSucursales(1, "T2", 1));
        }

        [Fact]
        public void ExistenciaDelArticuloPorSucursalYAlmacenSaleDeSuCosteo()
        {
            CatalogosCompras();
            // A second branch, id 2, so the nut has stock in two places.
            Ejecutar("insert into tblSucursales (clave, nombre, idEmpresa) values (2, 'NORTE', 1)");
            // The nut's costing records (entries less exits) as the inventory's costing leaves them: in MATRIZ 4 in at 25,
            // 6 in at 26 and 1 out; in NORTE 3 in at 24.
            Ejecutar("insert into tblArticuloCosteo (idEmpresa, idSucursal, idCuentaInventario, idArticuloServicio, cantidadCargo, cantidadAbono, costoPromedioPonderado, fecha) values " +
                "(1, 1, 1, 2, 4, 0, 25, '20240315'), (1, 1, 1, 2, 6, 0, 26, '20240316'), (1, 1, 1, 2, 0, 1, 26, '20240317'), (1, 2, 1, 2, 3, 0, 24, '20240315')");

            // MATRIZ holds 4 + 6 − 1 = 9 at 26, and NORTE holds 3 at 24. Rows are joined by '|'
            // and fields by '*', with MATRIZ first.
            Assert.Equal("1*MATRIZ*1*ALMACEN*9.000000*1*EMPRESA PRUEBA*26.000000|2*NORTE*1*ALMACEN*3.000000*1*EMPRESA PRUEBA*24.000000", Respuesta(ExistenciaPorSucursal));
        }

        static void SucursalesTraspasos()
        {
            // The branches of company 1.
            EnPeticion<ComprasController>(c => c.ObtenerSucursalesTraspasos(1));
        }

        [Fact]
        public void SucursalesDestinoDeTraspasoSonLasDeLaEmpresa()
        {
            Ejecutar("insert into tblSucursales (clave, nombre, idEmpresa) values (2, 'NORTE', 1)");
            string sucursales = Respuesta(SucursalesTraspasos);
            // Both branches are listed, with MATRIZ before NORTE.
            Assert.True(sucursales.IndexOf("1 MATRIZ") >= 0 && sucursales.IndexOf("1 MATRIZ") < sucursales.IndexOf("2 NORTE"), sucursales);
        }

        static void FacturaDelCargo()
        {
            // Works like the folio check for invoices, but on the extra charges' invoices, for the
            // supplier with key 7.
            EnPeticion<ComprasController>(c => c.BuscarFolioFacturaProveedorCargo(7, 1, 1, (string)AppDomain.CurrentDomain.GetData("folio")));
        }

        static void ConsignadoDeLaVenta()
        {
            // Sale id 1 gets consignee 3.
            EnPeticion<ComprasController>(c => c.ActualizarConsignadoAVenta(1, 3));
        }

        [Fact]
        public void FacturaDeUnCargoExtraYaCapturadaSeAvisaYElConsignadoDeUnaVentaCambia()
        {
            CatalogosCompras();
            // The check reads the invoices' class (key 30).
            Ejecutar("update tblTiposDocumentosCompras set clave = 30 where clave = 7");
            aplicacion.Dato("compra", EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(CompraDeDosArticulos())));
            Assert.Equal("{success:true, message:'1'}", Respuesta(GuardarCompra));
            // A freight charge of the purchase, invoiced by the same supplier as FC-5.
            Ejecutar("insert into tblOtrosCargosCompras (clave, nombre) values (1, 'FLETE')");
            // A freight charge on purchase 1 from supplier id 1, with invoice FC-5.
            Ejecutar("insert into tblCargosExtrasCompras (idCompra, idCargoCompra, idProveedor, factura) values (1, 1, 1, 'FC-5')");

            aplicacion.Dato("folio", "FC-5");
            // An invoice already captured on a charge answers success false, with ids naming where
            // it is.
            Assert.Equal("{success:false, message:'1,1,1,1'}", Respuesta(FacturaDelCargo));
            aplicacion.Dato("folio", "FC-6");
            // An invoice not yet captured on a charge answers success true with an empty message.
            Assert.Equal("{success:true, message:''}", Respuesta(FacturaDelCargo));

            // A sale row for the consignee update to change.
            Ejecutar("insert into tblDocumentosVentasEmitidos (idEmpresa, idSucursal, idDocumentoVenta, serie, folio) values (1, 1, 1, 'V', 1)");
            Assert.Equal("{success:true, message:''}", Respuesta(ConsignadoDeLaVenta));
            // Escalar answers an object, so it is compared as text.
            Assert.Equal("3", Escalar("select idConsignadoA from tblDocumentosVentasEmitidos").ToString());
        }

        static void ConsignadoDeLaSucursal()
        {
            // The branch id comes from the datum.
            EnPeticion<ComprasController>(c => c.ObtenerClaveConsignadoSucursal((int)AppDomain.CurrentDomain.GetData("sucursal")));
        }

        [Fact]
        public void ConsignadoDeLaSucursalDaSuClaveOCeroSiNoTiene()
        {
            // The branch's consignee as its screen saves it (Sucursal.ConsignadoA); branch 2 has none.
            Ejecutar("insert into tblConsignadosA (clave, nombre, tipo, idPersona) values (5, 'BODEGA DEL PUERTO', 3, 1)");
            // idConsignadoA 1 is the id of the consignee keyed 5, which is why branch 1 answers
            // "5".
            Ejecutar("update tblSucursales set idConsignadoA = 1");
            // Branch 2 is inserted after the update, so it has no consignee and answers "0".
            Ejecutar("insert into tblSucursales (clave, nombre, idEmpresa) values (2, 'NORTE', 1)");
            aplicacion.Dato("sucursal", 1);
            Assert.Equal("5", Respuesta(ConsignadoDeLaSucursal));
            aplicacion.Dato("sucursal", 2);
            Assert.Equal("0", Respuesta(ConsignadoDeLaSucursal));
        }

        static void AsignarXMLs()
        {
            // Purchase 1 gets the comma-separated UUIDs, as kind 1.
            EnPeticion<ComprasController>(c => c.AsignarXMLsCompra(1, (string)AppDomain.CurrentDomain.GetData("uuids"), 1));
        }

        [Fact]
        public void XMLsAsignadosALaCompraReemplazanLosAnteriores()
        {
            // A link of another kind (2) stays.
            Ejecutar("insert into tblDocumentosComprasXmls (idCompra, uUID, tipo) values (1, 'UUID-NC', 2)");
            aplicacion.Dato("uuids", "UUID-A,UUID-B");
            // The first assignment links UUID-A and UUID-B.
            Assert.Equal("{success:true, message:''}", Respuesta(AsignarXMLs));
            aplicacion.Dato("uuids", "UUID-C,UUID-B");
            // The second assignment replaces the kind-1 links: UUID-A goes, UUID-C comes, and
            // UUID-B stays once.
            Assert.Equal("{success:true, message:''}", Respuesta(AsignarXMLs));
            // Ordered by kind, then by UUID. The kind-2 link survives both assignments.
            Assert.Equal("1:UUID-B|1:UUID-C|2:UUID-NC", Consultar("select tipo, uUID from tblDocumentosComprasXmls order by tipo, uUID"));
        }

        /// <summary>
        /// Opens a new connection on conexion for each call and answers the first column of the
        /// first row, or null when there are no rows. The using block closes the connection on the
        /// way out.
        /// </summary>
        object Escalar(string sql)
        {
            using (var c = new SqlConnection(conexion))
            {
                c.Open();
                return new SqlCommand(sql, c).ExecuteScalar();
            }
        }
    }
}
