// Sales documents through VentasController as the client calls it (issue 24), with the services as the web
// application's Spring context builds them, on a company database created by the program's own code on the SQL
// Server stand-in: an invoice with two lines saved by Ventas/GuardarVentaMovil (its receivable and stock movements),
// read back and cancelled, a credit note against it, an advance invoiced and listed to apply, the quoting screen's
// options, and a customer without tax regime refused by the code's own check.
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using Spring.Context.Support;
using SuperADMINISTRADOR.Tests.Base;
using SuperADMINISTRADOR.Tests.Infraestructure;
using SuperADMINISTRADOR.Tests.SqlServer;
using SuperADMINISTRADOR.Tests.Web;
using VelleLio.Base.Data;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Data;
using VelleLio.Infraestructure.Services;
using Xunit;

namespace SuperADMINISTRADOR.Tests.Ventas
{
    /// <summary>
    /// Same per-test lifecycle as VentasCreditoTests, with a second shared fixture for the PAC
    /// service. Members marked internal can be reached by other classes of the test assembly, such
    /// as the helpers that save a credit note or prepare a stamping series.
    /// </summary>
    [Collection("Web")]
    public class VentasDocumentosTests : IClassFixture<StandInServer>, IClassFixture<SuperADMINISTRADOR.Tests.PAC.PacServerFixture>, IDisposable
    {
        /// <summary>
        /// Creates and drops the company database and, in the stamping and payroll tests, the
        /// companion "&lt;name&gt;_XML" database of stamped XMLs.
        /// </summary>
        internal readonly BaseDatosDAO dao = new BaseDatosDAO();
        internal readonly BaseDatos entidad;
        /// <summary>
        /// Ejecutar and Escalar open connections with it, and Peticion receives it as "conexion"
        /// for the session.
        /// </summary>
        readonly string conexion;
        /// <summary>
        /// Carpeta exposes its folder, where actions write their files. Its Dato slots persist
        /// across the calls of one test unless Llamar writes them again.
        /// </summary>
        internal readonly BaseTemporal aplicacion;

        /// <summary>
        /// pac defaults to null. In that case the copied Web.config sections keep their port 18089
        /// unchanged.
        /// </summary>
        public VentasDocumentosTests(StandInServer server, SuperADMINISTRADOR.Tests.PAC.PacServerFixture pac = null)
        {
            string servidor = "127.0.0.1," + server.Port;
            // Same eight-character GUID suffix as VentasCreditoTests, so each test instance has a
            // database of its own name.
            string nombre = "PRUEBADOCTOS" + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpperInvariant();
            entidad = RegistroEnAplicacion.Entidad(servidor, nombre);
            string web = Aplicacion.Carpeta();
            dao.CrearBaseDatos(entidad);
            dao.CrearTablas(entidad, web);
            conexion = dao.CrearConexionBaseDatos(entidad);
            // The predefined rows come before Catalogos, whose subqueries look them up by clave:
            // document kinds in tblTiposDocumentos, schemes in tblEsquemasCFDs and effects in
            // tblEfectosCFD.
            Ejecutar(File.ReadAllText(Path.Combine(web, "Scripts", "BaseDatos", "Predefinidos.sql")));
            // The web app's PAC addresses (the PAC stand-in), its PAC list and its CFD document types, as Web.config has them.
            var webConfig = System.Xml.Linq.XDocument.Load(Path.Combine(web, "Web.config")).Root;
            // The configuration keeps every configSections section of Web.config except log4net's,
            // the Spring context, and the appSettings, pacs, documentos and pathSettings elements.
            // Every ":18089" in those elements becomes the PAC fixture's port, so the PAC calls
            // reach that fixture.
            aplicacion = new BaseTemporal(
                "<configuration>\n" +
                "  <configSections><sectionGroup name=\"spring\"><section name=\"context\" type=\"Spring.Context.Support.ContextHandler, Spring.Core\" /></sectionGroup>" +
                string.Concat(webConfig.Element("configSections").Elements("section").Where(e => (string)e.Attribute("name") != "log4net")) + "</configSections>\n" +
                "  <spring><context><resource uri=\"file://" + Path.Combine(web, "Config", "objects.xml") + "\" /></context></spring>\n" +
                string.Concat(new[] { "appSettings", "pacs", "documentos", "pathSettings" }.Select(n => webConfig.Element(n))).Replace(":18089", ":" + (pac == null ? 18089 : pac.Port)) +
                "</configuration>\n");
            // Links the web application's Scripts folder into the temporary application's folder,
            // so paths under Scripts resolve there as in the web application.
            aplicacion.EnlazarCarpetaAplicacion("Scripts");
            File.Copy(Path.Combine(web, "Config", "BaseDatosCreadas.config"), aplicacion.RutaConfig("BaseDatosCreadas.config"));
            aplicacion.Dato("servidor", servidor);
            aplicacion.Dato("nombre", nombre);
            aplicacion.Dato("conexion", conexion);
            aplicacion.Ejecutar(Registrar);
            // Runs last, so every test starts from the same catalogues. It writes through Ejecutar
            // and does not use the domain.
            Catalogos();
        }

        static void Registrar()
        {
            AppDomain dominio = AppDomain.CurrentDomain;
            BaseDatos bd = RegistroEnAplicacion.Entidad((string)dominio.GetData("servidor"), (string)dominio.GetData("nombre"));
            new ServiciosBaseDatos(new BaseDatosDAO()).CrearBaseDatosXML(bd);
            dominio.SetData("baseDatos", bd.ServidorWithoutSlash + "_" + bd.NombreBaseDatos + ".config");
        }

        /// <summary>
        /// The catalogues a sale names (no screen of the program saves them here): company 1 and its branch, user 1,
        /// customer 1, the invoice type (kind 1) with its series A, two articles, the sale account and the receivables
        /// concept and account the invoice type posts to, the inventory account and its exit concept.
        /// </summary>
        void Catalogos()
        {
            // Company 1, carrying the RFC for which SerieTimbrada creates the CSD. Later
            // statements, Factura and the session refer to these catalogue rows by id 1, the first
            // identity value of each table.
            Ejecutar("insert into tblEmpresas (clave, nombre, rfc) values (1, 'EMPRESA PRUEBA', 'EKU9003173C9')");
            Ejecutar("insert into tblSucursales (clave, nombre, idEmpresa) values (1, 'MATRIZ', 1)");
            Ejecutar("insert into tblUsuarios (clave, nombre, claveAcceso, idPerfil) values (1, 'SUPERVISOR', 'Supervisor', 1)");
            // Regime row 1, which customer 1 names through idRegimenSAT.
            // UnClienteSinRegimenFiscalNoSeFactura adds a customer without it to get the save's
            // refusal.
            Ejecutar("insert into tblc_RegimenFiscal (clave, nombre, personaFisica, personaMoral) values ('601', 'General de Ley Personas Morales', 0, 1)");
            Ejecutar("insert into tblClientes (clave, nombre, rfc, idEmpresa, idSucursal, idRegimenSAT) values (1, 'CLIENTE PRUEBA', 'URE180429TM6', 1, 1, 1)");
            // The guard skips the insert when a row with id 1 exists already, so id 1 is the
            // invoice type either way. Its kind is the one with clave 30 and its effect the one
            // with clave 'I'.
            Ejecutar("if not exists (select 1 from tblDocumentosVentas where id = 1) insert into tblDocumentosVentas (clave, nombre, idComprobanteTipo, idEfecto) values (1, 'FACTURA', (select id from tblTiposDocumentos where clave = 30), (select id from tblEfectosCFD where clave = 'I'))");
            // The invoice type posts its exit to the inventory account and concept, and its charge to the receivables
            // account and concept; the company has the inventory module (sub-module 3).
            Ejecutar("insert into tblCuentasInventario (clave, nombre) values (1, 'ALMACEN GENERAL')");
            Ejecutar("insert into tblTiposPolizas (clave, nombre, iniciaNumeraciones) values ('D', 'DIARIO', 1)");
            // The concept gets id 1, the idConceptoInventario the update below sets.
            Ejecutar("insert into tblConceptoEntradaSalida (clave, nombre) values (51, 'SALIDA POR VENTA')");
            Ejecutar("insert into tblCuentasDeCuentasPorCobrar (clave, nombre) values (1, 'CLIENTES')");
            Ejecutar("insert into tblConceptosCargosAbonosCuentasPorCobrar (clave, nombre) values (1, 'FACTURA')");
            // Ties the invoice type to inventory account and concept 1 for its stock exit, and to
            // receivables account and concept 1 for its charge. Types left without them save with
            // no charge, as UnaCotizacionOUnTiqueSeGuardaYSeImprime checks.
            Ejecutar("update tblDocumentosVentas set idCuentaInventario = 1, idConceptoInventario = 1, idCuentaxCobrar = 1, idConceptoxCobrar = 1 where id = 1");
            // The modules get ids 1 to 3 in insert order, and each sub-module below names its
            // module by that id.
            Ejecutar("insert into tblModulos (nombre) values ('VENTAS'); insert into tblModulos (nombre) values ('COMPRAS'); insert into tblModulos (nombre) values ('INVENTARIOS')");
            Ejecutar("insert into tblSubModulos (nombre, idModulo) values ('VENTAS', 1); insert into tblSubModulos (nombre, idModulo) values ('COMPRAS', 2); insert into tblSubModulos (nombre, idModulo) values ('INVENTARIOS', 3)");
            // Company 1 gets sub-module 3, the INVENTARIOS one by insert order.
            Ejecutar("insert into tblEmpresasModulos (idEmpresa, idSubModulo) values (1, 3)");
            // The sales settings of the company's configuration screen (tblConfiguracionGlobal), all off.
            foreach (string campo in new[] { "DiversosVentasComisionesLinea", "DiversosVentasDobleOrdenCompra", "DiversosVentasImprimirComprobanteFuente", "DiversosVentasNoCancelarSiHayMovimientosEfect", "DiversosVentasNoInveCopiar", "DiversosVentasNotasCreditoValidarFactura", "DiversosVentasRemisionValidarImportes", "DiversosVentasNoVentaTrasTansito", "DiversosVentasNoInfoAduana", "DiversosVentasEnviarFormaPagoCorteCaja" })
                Ejecutar("insert into tblConfiguracionGlobal (campo, valor, idEmpresa, idSucursal) values ('" + campo + "', 'False', 1, 1)");
            // Series A of type 1 under the scheme with clave 10.
            // ElEstadoDeCuentaAbreLaFacturaDeSuCargoConElEsquemaDeSuSerie expects that clave back,
            // and SerieTimbrada moves the series to scheme 70.
            Ejecutar("insert into tblSeriesFoliosDocumentos (idEmpresa, idSucursal, idTipoDocto, serie, idEsquema, alta) values (1, 1, 1, 'A', (select id from tblEsquemasCFDs where clave = 10), getdate())");
            // T1 and T2 become articles 1 and 2, the ids passed as Renglon's first argument.
            Ejecutar("insert into tblArticulos (clave, nombre) values ('T1', 'TORNILLO')");
            Ejecutar("insert into tblArticulos (clave, nombre) values ('T2', 'TUERCA')");
            Ejecutar("insert into tblc_FormaPago (clave, nombre) values ('01', 'Efectivo')");
            Ejecutar("insert into tblMetodosPago (clave, nombre, idMetodoPagoSAT33) values (1, 'EFECTIVO', 1)");
            // Sale account 1 is the idCuentaVenta that every Factura sends.
            Ejecutar("insert into tblCuentasVentas (clave, nombre, pagoA) values (1, 'CONTADO', 1)");
        }

        /// <summary>
        /// Runs the VentasController action that the domain's "accion" names with the domain's "parametros" (by name;
        /// the others keep their defaults, as the client leaves them out) as a request of user 1, company 1, branch 1.
        /// </summary>
        static void Peticion()
        {
            AppDomain dominio = AppDomain.CurrentDomain;
            string baseDatos = (string)dominio.GetData("baseDatos");
            try
            {
                // As in VentasCreditoTests, the Spring context is built and the database's session
                // opened and closed before the request exists.
                ContextRegistry.GetContext();
                NHibernateHelper.Instance.GetCurrentTransaction(baseDatos);
                NHibernateHelper.Instance.CloseSessionOn(baseDatos);
                JsonManager.ConvertObjectToJSON(new List<SuperADMINISTRADOR.Core.Venta>(), "");
                // The culture of the application's Web.config (the client sends dates as dd/MM/yyyy), for this request only.
                var cultura = System.Threading.Thread.CurrentThread.CurrentCulture;
                // Set on this thread only. The finally restores the culture the thread had, even
                // when the action throws.
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("es-MX");
                using (var peticion = new Peticion())
                {
                    // Outside a web host Mono's web configuration cannot open a file: the domain reads its own
                    // configuration (which carries Web.config's sections), as the hosted application reads Web.config.
                    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(System.Web.Configuration.WebConfigurationManager).TypeHandle);
                    var configuracion = typeof(System.Configuration.ConfigurationManager);
                    // Runs after WebConfigurationManager's static constructor has been forced.
                    // ChangeConfigurationSystem is non-public and reached by reflection. The
                    // ClientConfigurationSystem passed to it is created through its non-public
                    // constructor, which the true argument of Activator.CreateInstance allows.
                    configuracion.GetMethod("ChangeConfigurationSystem", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null,
                        new[] { Activator.CreateInstance(configuracion.Assembly.GetType("System.Configuration.ClientConfigurationSystem"), true) });
                    SessionManager sm = new SessionManager();
                    sm.currentDataBase = baseDatos;
                    sm.cadenaConexion = (string)dominio.GetData("conexion");
                    sm.idUsuario = "1";
                    sm.idEmpresa = "1";
                    sm.idSucursal = "1";
                    // The names match the rows Catalogos inserted for company 1, branch 1 and user
                    // 1.
                    sm.nombreEmpresa = "EMPRESA PRUEBA";
                    sm.nombreSucursal = "MATRIZ";
                    sm.nombreUsuario = "SUPERVISOR";
                    // Set only once a test stores "idBaseDatos". Llamar does not clear that slot,
                    // so the value stays for the rest of that test.
                    if (dominio.GetData("idBaseDatos") is string idBaseDatos)
                        sm.idBaseDatos = idBaseDatos;
                    try
                    {
                        // When a body was given, Mono's private input_stream field of HttpRequest
                        // is replaced with it, and the action reads those bytes as the uploaded
                        // request body. Llamar stores null otherwise, and the pattern does not
                        // match null.
                        if (dominio.GetData("cuerpo") is byte[] cuerpo)
                            typeof(System.Web.HttpRequest).GetField("input_stream", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(peticion.Context.Request, new MemoryStream(cuerpo));
                        // VentasController, or the controller that the domain's "controlador" or the action's prefix names ("Control/EliminarEntidad").
                        string[] nombre = ((string)dominio.GetData("accion")).Split('/');
                        // Example: "Control/BuscarEntidadPorIdSL" splits into Control and the
                        // action name and resolves to ControlController. "controlador", when set,
                        // wins over the prefix, e.g. "FiscalController". A name with no slash uses
                        // VentasController. Types are looked up by full name in VentasController's
                        // assembly.
                        var ventas = (System.Web.Mvc.Controller)Activator.CreateInstance(typeof(SuperADMINISTRADOR.Web.Controllers.VentasController).Assembly.GetType(
                            "SuperADMINISTRADOR.Web.Controllers." + ((string)dominio.GetData("controlador") ?? (nombre.Length > 1 ? nombre[0] + "Controller" : "VentasController"))));
                        ventas.ControllerContext = peticion.ControllerContext();
                        // The transaction of the request, opened after the earlier close and
                        // committed below after the answer and any print.
                        NHibernateHelper.Instance.GetCurrentTransaction(baseDatos);
                        var parametros = (Dictionary<string, object>)dominio.GetData("parametros");
                        // Picks the first public method of that name whose every parameter is
                        // either optional or present in the dictionary under its exact name.
                        // Overloads needing a name that was not given are passed over. When none
                        // fits, First throws, and the catch below wraps the exception.
                        MethodInfo accion = ventas.GetType().GetMethods()
                            .First(m => m.Name == nombre[nombre.Length - 1] && m.GetParameters().All(p => p.IsOptional || parametros.ContainsKey(p.Name)));
                        // Each given value is converted to its parameter's type (the int 1 for a
                        // long idVenta becomes 1L). Each missing optional parameter gets its
                        // declared default.
                        object[] argumentos = accion.GetParameters().Select(p => parametros.ContainsKey(p.Name) ? Convert.ChangeType(parametros[p.Name], p.ParameterType) : p.DefaultValue).ToArray();
                        ((System.Web.Mvc.ActionResult)accion.Invoke(ventas, argumentos)).ExecuteResult(peticion.ControllerContext());
                        peticion.Context.Response.Flush();
                        dominio.SetData("respuesta", peticion.Salida.ToString());
                        // Only when Llamar was asked to print. The action's own answer is then
                        // replaced by what the report shows.
                        if (true.Equals(dominio.GetData("imprimir")))
                        {
                            // The report the action stored in the session, as Reportes/Visualizador shows it: its texts.
                            var reportes = new SuperADMINISTRADOR.Web.Controllers.ReportesController();
                            reportes.ControllerContext = peticion.ControllerContext();
                            // Runs within the same request, so it finds the report the action
                            // stored in the session.
                            var vista = (System.Web.Mvc.ViewResult)reportes.Visualizador();
                            var pdf = new MemoryStream();
                            // The export runs only when Visualizador reports no error. The PDF is
                            // kept in memory.
                            if (!(bool)vista.ViewData["HasError"])
                                new DataDynamics.ActiveReports.Export.Pdf.PdfExport().Export(((DataDynamics.ActiveReports.ActiveReport)vista.ViewData["Report"]).Document, pdf);
                            // The answer becomes either the report's error text or every text of
                            // the PDF joined with newlines, which is what the print tests search.
                            dominio.SetData("respuesta", (bool)vista.ViewData["HasError"] ? (string)vista.ViewData["Error"] : string.Join("\n", TextoPdf.Textos(pdf.ToArray())));
                        }
                        // The commit follows the print, so the rows the action wrote are visible
                        // to Escalar once Llamar returns.
                        NHibernateHelper.Instance.CommitTransactionOn(baseDatos);
                    }
                    finally
                    {
                        NHibernateHelper.Instance.CloseSessionOn(baseDatos);
                        System.Threading.Thread.CurrentThread.CurrentCulture = cultura;
                    }
                }
            }
            catch (Exception e)
            {
                // Only the text crosses the domain boundary. The test sees an
                // InvalidOperationException whose message holds the whole original exception,
                // which the duplicate and licence tests search.
                throw new InvalidOperationException(e.ToString());
            }
        }

        /// <summary>The application's folder, where the actions write their files.</summary>
        internal string Carpeta { get { return aplicacion.Directorio; } }

        /// <summary>
        /// Writes each slot it uses on every call, null included, so a body, controller or print
        /// flag from an earlier call does not carry over. "idBaseDatos" is the only slot tests set
        /// themselves.
        /// </summary>
        internal string Llamar(string accion, Dictionary<string, object> parametros, bool imprimir = false, byte[] cuerpo = null, string controlador = null)
        {
            aplicacion.Dato("controlador", controlador);
            aplicacion.Dato("cuerpo", cuerpo);
            aplicacion.Dato("imprimir", imprimir);
            aplicacion.Dato("accion", accion);
            aplicacion.Dato("parametros", parametros);
            aplicacion.Ejecutar(Peticion);
            // Either the action's answer as written or, with imprimir, the report's texts or
            // error.
            return (string)aplicacion.Dato("respuesta");
        }

        /// <summary>The parameters the capture screen sends for an invoice of series A to the customer given.</summary>
        internal static Dictionary<string, object> Factura(int cliente, int folio)
        {
            // Today in dd/MM/yyyy, which the request reads under es-MX. The payment of 348 equals
            // the lines' totals: 2×100×1.16 = 232 plus 1×100×1.16 = 116. The subtotal is 300.
            string hoy = DateTime.Today.ToString("dd/MM/yyyy");
            // Detail row: id, customs (1-3), article, quantities 1 and 2, key, cost, inventory account, property
            // account, description, discounts (12-15), source document, 17, currency, order (19-20), line, series,
            // then unit price, taxes and totals as ObtenerVentaDetallePorArray reads them.
            return new Dictionary<string, object>
            {
                { "iEmpresa", 1 }, { "iSucursal", 1 }, { "iDocumento", 1 }, { "strSerie", "A" }, { "iFolio", folio },
                { "strFechaEmision", hoy }, { "strHoraEmision", "10:00:00" }, { "iCliente", cliente }, { "iMoneda", 1 },
                { "dTipoDeCambio", 1m }, { "iUsuarioElabora", 1 }, { "idCuentaVenta", 1 }, { "bValidarCSD", false },
                { "strVentaPago", "[[0,1,1,'" + hoy + "',348]]" },
                { "strVentaDetalle", "[" + Renglon(1, "T1", "TORNILLO", 2, 100) + "," + Renglon(2, "T2", "TUERCA", 1, 100) + "]" },
                { "strVentaOtro", "[]" },
            };
        }

        /// <summary>
        /// Builds one detail row of 60 cells, each '' unless set: quoted cells hold text, bare
        /// cells numbers. Example: Renglon(1, "T1", "TORNILLO", 2, 100) gives article 1, quantity
        /// 2, amount 200 in cell 23, total 232.00 in cell 25 and unit price 100 in cell 28.
        /// </summary>
        static string Renglon(int articulo, string clave, string nombre, int cantidad, decimal precio, string impuestos = "[]")
        {
            // Cells 58 and 59 stay '' and close the row, which lets
            // UnaFacturaConDescuentoPrometidoSeAutorizaParaComision set cell 58 by replacing the
            // row's tail.
            var c = Enumerable.Repeat("''", 60).ToArray();
            c[0] = "0"; c[4] = articulo.ToString(); c[5] = cantidad.ToString(); c[6] = "0"; c[7] = "'" + clave + "'";
            c[8] = "0"; c[9] = "0"; c[11] = "'" + nombre + "'"; c[12] = "0"; c[13] = "0"; c[14] = "0"; c[15] = "0";
            // Cell 25 is the amount plus 16% whatever cell 29 holds. Cell 29 is a quoted tax
            // array, "[]" unless given.
            c[16] = "0"; c[17] = "0"; c[18] = "1"; c[21] = "1"; c[23] = (cantidad * precio).ToString(); c[25] = (cantidad * precio * 1.16m).ToString(); c[26] = "0"; c[27] = "0"; c[28] = precio.ToString(); c[29] = "'" + impuestos + "'";
            // Bracketed and comma-joined, ready to sit inside strVentaDetalle's outer array.
            return "[" + string.Join(",", c) + "]";
        }

        /// <summary>
        /// Worked: lines of 2×100 and 1×100 give subtotal 300, a charge of 300 + 16% = 348, and a
        /// stock exit of 2 + 1 = 3. strVentaPago holds one payment row.
        /// </summary>
        [Fact]
        public void UnaFacturaDeDosRenglonesSeGuardaSeLeeYSeLista()
        {
            string respuesta = Llamar("GuardarVentaMovil", Factura(1, 1));
            Assert.StartsWith("{success:true", respuesta);
            Assert.Equal(2L, Convert.ToInt64(Escalar("select count(*) from tblDocumentosVentasEmitidosDetalle")));
            Assert.Equal(1L, Convert.ToInt64(Escalar("select count(*) from tblDocumentosVentasEmitidosPagos")));
            Assert.Equal(300m, Convert.ToDecimal(Escalar("select totalSubtotal from tblDocumentosVentasEmitidos")));
            // Its charge to the customer and the exit of its two articles.
            Assert.Equal(348m, Convert.ToDecimal(Escalar("select sum(importeCargo) from tblMovimientosCXCDetalle where cargoAbono = 'C' and docuSerie = 'A' and docuNumero = 1 and idCliente = 1")));
            // The exit is matched by series and folio of the sale written on each inventory
            // detail.
            Assert.Equal(3m, Convert.ToDecimal(Escalar("select sum(cantidadVenta) from tblMovimientosInventariosDetalle where comprobanteSerie = 'A' and comprobanteFolio = 1")));

            // Read back by series and folio, as the gate check screen does.
            string venta = Llamar("BuscarVentaPorParametros", new Dictionary<string, object> { { "empresa", 1 }, { "sucursal", 1 }, { "comprobante", 1 }, { "serie", "A" }, { "folio", 1L } });
            // The trailing comma keeps folio 1 from matching folios such as 10.
            Assert.Contains("\"Folio\":1,", venta);
            Assert.Contains("TORNILLO", venta);
            Assert.Contains("TUERCA", venta);
            // A folio with no document gives an empty answer, not an empty list.
            Assert.Equal("", Llamar("BuscarVentaPorParametros", new Dictionary<string, object> { { "empresa", 1 }, { "sucursal", 1 }, { "comprobante", 1 }, { "serie", "A" }, { "folio", 9L } }));
        }

        /// <summary>
        /// Invoices of 348 and 116 saved at 10:00 and 10:05 are both listed for today in the sales
        /// documents monitor.
        /// </summary>
        [Fact]
        public void DosFacturasSeListanEnElMonitorConSusImportes()
        {
            Assert.StartsWith("{success:true", Llamar("GuardarVentaMovil", Factura(1, 1)));
            // The second, of one line (1×100 + VAT), later in the day (the save refuses the same total within three minutes).
            var segunda = Factura(1, 2);
            segunda["strHoraEmision"] = "10:05:00";
            segunda["strVentaPago"] = "[[0,1,1,'" + DateTime.Today.ToString("dd/MM/yyyy") + "',116]]";
            segunda["strVentaDetalle"] = "[" + Renglon(1, "T1", "TORNILLO", 1, 100) + "]";
            Assert.StartsWith("{success:true", Llamar("GuardarVentaMovil", segunda));
            // The monitor's configuration (no screen saves it here): its invoice step is the invoice type.
            Ejecutar("insert into tblConfiguracionMonitorDocumentosVentas (idEmpresa, idSucursal, idTipoComprobantePaso2) values (1, 1, 1)");
            // The monitor takes dates as yyyyMMdd, while the save took dd/MM/yyyy.
            string hoy = DateTime.Today.ToString("yyyyMMdd");

            string lista = Llamar("ObtenerMonitordeDocumentosdeVenta", new Dictionary<string, object> { { "fechaDesde", hoy }, { "fechaHasta", hoy }, { "idEmpresa", 1 }, { "idSucursal", 1 }, { "idUsuarioSesion", 1 }, { "filtroDocumento", 2 }, { "filtroSerie", "" }, { "ordenCompra", 0 }, { "remision", 0 }, { "facturas", 0 } });

            // Both, in folio order, with their totals and the customer's balance (348 + 116).
            int primera = lista.IndexOf("\"FolioDocumento1\":1,"), otra = lista.IndexOf("\"FolioDocumento1\":2,");
            // primera and otra are the two records' positions. Cutting the text at folio 2 checks
            // each total against its own record: 348 before folio 2, 116 from there on.
            Assert.True(primera >= 0 && otra > primera, lista);
            Assert.Contains("\"TotalComprobante1\":348.00", lista.Substring(0, otra));
            Assert.Contains("\"TotalComprobante1\":116.00", lista.Substring(otra));
            // The customer's credit used is 348 + 116 = 464.
            Assert.Contains("\"CreditoUsado\":464.0", lista);
            Assert.Contains("\"Remisionar\":\"Generar CFDI\"", lista);
        }

        /// <summary>
        /// Worked: the PDF of A-1 shows the customer, an article, the line amount 200 (2×100), the
        /// subtotal 300 and the total 348.
        /// </summary>
        [Fact]
        public void UnaFacturaSeImprimeConSusImportes()
        {
            Assert.StartsWith("{success:true", Llamar("GuardarVentaMovil", Factura(1, 1)));
            // The Archivos folder is created in the temporary application, and Archivos/Facturas
            // is linked from the web application, before the print.
            Directory.CreateDirectory(Path.Combine(aplicacion.Directorio, "Archivos"));
            aplicacion.EnlazarCarpetaAplicacion(Path.Combine("Archivos", "Facturas"));

            string respuesta = Llamar("ImprimirVentaPDF", new Dictionary<string, object> { { "idVenta", 1L } });

            // The path is company 1's folder under Archivos/DoctosEmitidos, then the type id, an
            // underscore, and series plus folio: 1_A1.pdf.
            Assert.Equal("{success:true,message:'Archivos/DoctosEmitidos/1/1_A1.pdf'}", respuesta);
            List<string> textos = TextoPdf.Textos(File.ReadAllBytes(Path.Combine(aplicacion.Directorio, "Archivos", "DoctosEmitidos", "1", "1_A1.pdf")));
            Assert.Contains("CLIENTE PRUEBA", textos);
            Assert.Contains("TUERCA", textos);
            Assert.Contains("$200.00", textos);
            Assert.Contains("$300.00", textos);
            Assert.Contains("$348.00", textos);
        }

        /// <summary>
        /// Tickets T1 (348, VAT 48) and T2 (116, VAT 16) become one invoice A1 of 464 for customer
        /// 2. A first request for customer 1 is refused, and once invoiced the tickets are neither
        /// listed nor invoiced again.
        /// </summary>
        [Fact]
        public void DosTiquesSeFacturanEnUnaFacturaQueLosMarca()
        {
            // A ticket type (kind 1) with its series T; the sales setting the invoice from tickets reads, off.
            Ejecutar("insert into tblDocumentosVentas (clave, nombre, idComprobanteTipo, idEfecto) values (2, 'TIQUE', (select id from tblTiposDocumentos where clave = 1), (select id from tblEfectosCFD where clave = 'I'))");
            // The type just inserted is the highest id.
            int tipo = Convert.ToInt32(Escalar("select max(id) from tblDocumentosVentas"));
            Ejecutar("insert into tblSeriesFoliosDocumentos (idEmpresa, idSucursal, idTipoDocto, serie, idEsquema, alta) values (1, 1, " + tipo + ", 'T', (select id from tblEsquemasCFDs where clave = 10), getdate())");
            Ejecutar("insert into tblConfiguracionGlobal (campo, valor, idEmpresa, idSucursal) values ('DiversosVentasRecalculaDescuentoFG', 'False', 1, 1)");
            Directory.CreateDirectory(Path.Combine(aplicacion.Directorio, "Archivos"));
            aplicacion.EnlazarCarpetaAplicacion(Path.Combine("Archivos", "Facturas"));
            // Each line with its VAT (16%), as the capture screen sends it: [id, number, tax, rate, amount, base, kind, included, name, tax type, tax id].
            Func<decimal, string> iva = b => "[[0,1,1,16," + (b * 0.16m) + "," + b + ",\"G\",false,\"IVA\",1,1]]";
            var primero = Factura(1, 1);
            primero["iDocumento"] = tipo;
            primero["strSerie"] = "T";
            // iva(200) gives a tax of 32.00 on a base of 200 and iva(100) one of 16.00 on 100, so
            // T1's VAT is 32 + 16 = 48.
            primero["strVentaDetalle"] = "[" + Renglon(1, "T1", "TORNILLO", 2, 100, iva(200)) + "," + Renglon(2, "T2", "TUERCA", 1, 100, iva(100)) + "]";
            Assert.StartsWith("{success:true", Llamar("GuardarVentaMovil", primero));
            var segundo = Factura(1, 2);
            segundo["iDocumento"] = tipo;
            segundo["strSerie"] = "T";
            // T2 is saved at 10:05, five minutes after T1.
            segundo["strHoraEmision"] = "10:05:00";
            segundo["strVentaPago"] = "[[0,1,1,'" + DateTime.Today.ToString("dd/MM/yyyy") + "',116]]";
            segundo["strVentaDetalle"] = "[" + Renglon(1, "T1", "TORNILLO", 1, 100, iva(100)) + "]";
            Assert.StartsWith("{success:true", Llamar("GuardarVentaMovil", segundo));

            // The dates go as the text "null", and the folio as the range "1-2" of series T.
            var filtro = new Dictionary<string, object> { { "idEmpresa", 1 }, { "idSucursal", 1 }, { "idTipoComp", tipo }, { "serie", "T" }, { "fechaInicio", "null" }, { "fechaFin", "null" }, { "folio", "1-2" } };
            string tiques = Llamar("ObtenerTiquesFacturar", filtro);
            Assert.Contains("\"SerieFolio\":\"T2\"", tiques);
            // T1 shows VAT 48, no invoice yet, and subtotal 300.
            Assert.Contains("\"Iva\":48.000000,\"SerieFolio\":\"T1\",\"SerieFolioFactura\":\"\",\"SubTotal\":300", tiques);
            // The two tickets' ids joined by a comma, as the screen sends them.
            string ids = string.Join(",", Convert.ToString(Escalar("select min(id) from tblDocumentosVentasEmitidos")), Convert.ToString(Escalar("select max(id) from tblDocumentosVentasEmitidos")));

            // The invoice of series A of both, as the screen asks for it.
            var facturar = new Dictionary<string, object>
            {
                { "idEmpresa", 1 }, { "idSucursal", 1 }, { "idTipoCompT", tipo }, { "serieT", "T" }, { "folio", "" }, { "idTipoCompF", 1 }, { "serieF", "A" },
                { "idCliente", 1 }, { "fechaEmision", DateTime.Today.ToString("dd-MM-yyyy") }, { "horaEmision", DateTime.Today.ToString("dd-MM-yyyy") + " 12:00:00" },
                { "lFolio", 1L }, { "ids", ids }, { "idPeriodo", 1 }, { "idMes", DateTime.Today.Month }, { "anioPeriodo", DateTime.Today.Year }
            };
            // CFDI 4.0: the invoice of tickets goes to the general public only.
            Assert.Contains("PUBLICO EN GENERAL", Llamar("GenerarFacturasDesdeTiques", facturar));
            // The customer the invoice of tickets accepts. It gets id 2.
            Ejecutar("insert into tblClientes (clave, nombre, rfc, idEmpresa, idSucursal, idRegimenSAT) values (2, 'PUBLICO EN GENERAL', 'XAXX010101000', 1, 1, 1)");
            // The series' VAT, which a sale to the general public breaks down.
            Ejecutar("insert into tblImpuestosVentasCompras (clave, nombre, tasa) values (1, 'IVA 16%', 16); update tblSeriesFoliosDocumentos set idImpuesto = 1 where serie = 'A'");
            Ejecutar("insert into tblc_UsoCFDI (clave, nombre, personaFisica, personaMoral) values ('S01', 'Sin efectos fiscales', 1, 1)");
            // With customer 2, the series' VAT and the S01 use in place, the same request is sent
            // again.
            facturar["idCliente"] = 2;
            string respuesta = Llamar("GenerarFacturasDesdeTiques", facturar);
            Assert.StartsWith("{success:true", respuesta);
            // The only document of series A is the new invoice.
            long factura = Convert.ToInt64(Escalar("select id from tblDocumentosVentasEmitidos where serie = 'A'"));
            // The answer quotes the new invoice's id.
            Assert.Contains("'" + factura + "'", respuesta);
            // One line per article, its VAT and its charge to the customer; both tickets marked with it.
            Assert.Equal(464m, Convert.ToDecimal(Escalar("select totalComprobante from tblDocumentosVentasEmitidos where id = " + factura)));
            // Article 1 appears once with 2 + 1 = 3. The taxes sum to 48 + 16 = 64, and customer 2
            // is charged 348 + 116 = 464.
            Assert.Equal(3m, Convert.ToDecimal(Escalar("select cantidad1 from tblDocumentosVentasEmitidosDetalle where idDocumentoVentaEmitido = " + factura + " and idArticulo = 1")));
            Assert.Equal(64m, Convert.ToDecimal(Escalar("select sum(i.importe) from tblDocumentosVentasEmitidosDetalleImpuestos i inner join tblDocumentosVentasEmitidosDetalle d on d.id = i.idDocumentoVentaEmitidoDetalle where d.idDocumentoVentaEmitido = " + factura)));
            Assert.Equal(464m, Convert.ToDecimal(Escalar("select sum(importeCargo) from tblMovimientosCXCDetalle where cargoAbono = 'C' and docuSerie = 'A' and docuNumero = 1 and idCliente = 2")));
            // Both tickets carry the invoiced flag, "A1" as the invoice's series and folio, and
            // its id.
            Assert.Equal(2L, Convert.ToInt64(Escalar("select count(*) from tblDocumentosVentasEmitidos where tiquetFacturado = 1 and serieFolioFacturado = 'A1' and idFactura = " + factura)));

            // The search tab finds them with their invoice; the list printed after the invoice holds both.
            string busqueda = Llamar("BusquedaTiques", new Dictionary<string, object> { { "where", " where v.Serie = 'T'" }, { "start", 0 }, { "limit", 20 } });
            // The where clause is passed as text with its leading " where". The answer counts both
            // tickets.
            Assert.Contains("\"SerieFolio\":\"T2\",\"SerieFolioFactura\":\"A1\"", busqueda);
            Assert.Contains("\"TotalRegistros\":2", busqueda);
            // Printed: the answer is the report's text, with the 464 of both tickets.
            string relacion = Llamar("ObtenerTicketsFacturaGlobal", new Dictionary<string, object> { { "tickets", ids } }, true);
            Assert.Contains("RELACION DE TICKETS FACTURADOS", relacion);
            Assert.Contains("464.00", relacion);

            // Invoiced, they are no longer listed nor invoiced again.
            Assert.Equal("[]", Llamar("ObtenerTiquesFacturar", filtro));
            // Both tickets already carry an invoice, so a second one is refused.
            Assert.StartsWith("{success:false", Llamar("GenerarFacturasDesdeTiques", facturar));
        }

        [Fact]
        public void LosDatosDelDepositoDeUnaFacturaSeLeenPorSuFolio()
        {
            Assert.StartsWith("{success:true", Llamar("GuardarVentaMovil", Factura(1, 1)));
            // The payment popup's deposit data, saved with the invoice's payment.
            string pagos = "[{\"Condicion\":{\"Id\":1},\"Metodo\":{\"Id\":1},\"Importe\":348,\"DatosDeposito\":{\"Banco\":{\"Id\":2},\"CuentaBancaria\":{\"Id\":3},\"Referencia\":\"DEP-778\",\"Fecha\":\"\\/Date(1709251200000)\\/\",\"Importe\":348}}]";
            // The invoice's id is read back after the save, since the table assigns it.
            long idVenta = Convert.ToInt64(Escalar("select id from tblDocumentosVentasEmitidos where folio = 1"));
            // The deposit data (bank 2, account 3, its reference and amount) is stored with the
            // invoice's payment.
            Assert.Equal("{success:true}", Llamar("ActualizarFormaPago", new Dictionary<string, object> { { "idVenta", idVenta }, { "jsonPagos", pagos }, { "idSerie", 1 }, { "folio", 1L } }));
            Assert.Equal(3L, Convert.ToInt64(Escalar("select idCuentaBancaria from tblDocumentosVentasEmitidosDatosDepositos")));
            // The lookup goes by company, branch, document type, series and folio, the folio as
            // text.
            var factura = new Dictionary<string, object> { { "idempresa", 1 }, { "idsucursal", 1 }, { "idTipoDocto", 1 }, { "serie", "A" }, { "folio", "1" } };
            string deposito = Llamar("ObtenerDatosDepositoPorFactura", factura);
            Assert.Contains("\"Referencia\":\"DEP-778\"", deposito);
            Assert.Contains("\"Importe\":348", deposito);
            Assert.Contains("\"CuentaBancaria\":{", deposito);
            // A folio with no such invoice: empty, which the popup tells the user.
            factura["folio"] = "9";
            Assert.Equal("", Llamar("ObtenerDatosDepositoPorFactura", factura));
        }

        [Fact]
        public void ElControlDeDescuentosSeGuardaSeLeeYSeElimina()
        {
            Assert.Equal("", Llamar("ObtenerControlDescuento", new Dictionary<string, object>()));
            // Level 10 and one line of that level, which gets id 1, the Linea id the rule names.
            Ejecutar("insert into tblNiveles (clave, nombre, numeroNivel) values (10, 'TORNILLERIA', 1); insert into tblLineas (idNivel, lineaNivel1) values (1, 10)");
            // The screen's setup: a rule for the line and the user type 1.
            string json = "{\"Id\":0,\"Nombre\":\"MOSTRADOR\",\"TiposComprobantesAplica\":\"1,2\",\"Detalle\":[{\"Id\":0,\"Linea\":{\"Id\":1},\"TipoUsuario\":{\"Id\":1},\"PorcentajeMinimo\":5,\"PorcentajeBase\":10,\"PuedeVenderBajoCosto\":true}]}";
            Assert.Equal("{success:true}", Llamar("GuardarControlDescuento", new Dictionary<string, object> { { "json", json } }));
            string control = Llamar("ObtenerControlDescuento", new Dictionary<string, object>());
            Assert.Contains("\"Nombre\":\"MOSTRADOR\"", control);
            Assert.Contains("\"PorcentajeMinimo\":5", control);
            Assert.Contains("\"TipoUsuario\":{", control);
            Assert.Contains("\"PuedeVenderBajoCosto\":true", control);
            // Deleting control 1 removes it and its detail rows, so the read is empty again and
            // tblControlDescuentoDetalle holds no row.
            Assert.Equal("{success:true}", Llamar("EliminarControlDescuento", new Dictionary<string, object> { { "id", 1 } }));
            Assert.Equal("", Llamar("ObtenerControlDescuento", new Dictionary<string, object>()));
            Assert.Equal(0L, Convert.ToInt64(Escalar("select count(*) from tblControlDescuentoDetalle")));
        }

        /// <summary>
        /// A token saved for article T1 at 92.5 accepts only that price, is deactivated by its
        /// first use, and is refused afterwards.
        /// </summary>
        [Fact]
        public void UnTokenDeDescuentoAutorizaSuPrecioUnaSolaVez()
        {
            string json = "{\"Activo\":true,\"Empresa\":{\"Id\":1},\"Sucursal\":{\"Id\":1},\"ClaveArticulo\":\"T1\",\"PrecioAutorizado\":92.5,\"TokenGenerado\":\"4411\"}";
            Assert.StartsWith("{success:true", Llamar("GuardarTokenPrecio", new Dictionary<string, object> { { "json", json } }));
            var uso = new Dictionary<string, object> { { "idEmpresa", 1 }, { "idSucursal", 1 }, { "articulo", "T1" }, { "precioAutorizado", 90m }, { "token", "4411" } };
            // 90 differs from 92.5, so the first use is refused and the token stays active.
            Assert.StartsWith("{success:false", Llamar("ValidarTokenPrecio", uso));
            uso["precioAutorizado"] = 92.5m;
            Assert.StartsWith("{success:true", Llamar("ValidarTokenPrecio", uso));
            // The accepted use deactivated the token and recorded user 1 of the session.
            Assert.Equal(1L, Convert.ToInt64(Escalar("select count(*) from tblTokensDescuento where activo = 0 and idUsuarioElaboro = 1")));
            Assert.StartsWith("{success:false", Llamar("ValidarTokenPrecio", uso));
        }

        /// <summary>
        /// Runs for three document kinds (claves 5, 1 and 10), each type given the kind of the same
        /// clave. None of them names a receivables account, so the save prints a PDF and charges
        /// nothing.
        /// </summary>
        [Theory]
        [InlineData(5, "COTIZACION")]
        [InlineData(1, "TIQUE")]
        [InlineData(10, "RECIBO DE SERVICIO")]
        public void UnaCotizacionOUnTiqueSeGuardaYSeImprime(int clave, string nombre)
        {
            Ejecutar("insert into tblDocumentosVentas (clave, nombre, idComprobanteTipo, idEfecto) values (" + clave + ", '" + nombre + "', (select id from tblTiposDocumentos where clave = " + clave + "), (select id from tblEfectosCFD where clave = 'I'))");
            // The new type's id is both the sale's iDocumento and the PDF name's prefix.
            int tipo = Convert.ToInt32(Escalar("select max(id) from tblDocumentosVentas"));
            Ejecutar("insert into tblSeriesFoliosDocumentos (idEmpresa, idSucursal, idTipoDocto, serie, idEsquema, alta) values (1, 1, " + tipo + ", 'C', (select id from tblEsquemasCFDs where clave = 10), getdate())");
            Directory.CreateDirectory(Path.Combine(aplicacion.Directorio, "Archivos"));
            aplicacion.EnlazarCarpetaAplicacion(Path.Combine("Archivos", "Facturas"));
            var documento = Factura(1, 1);
            documento["iDocumento"] = tipo;
            documento["strSerie"] = "C";

            Assert.StartsWith("{success:true", Llamar("GuardarVentaMovil", documento));

            // Save prints it.
            List<string> textos = TextoPdf.Textos(File.ReadAllBytes(Path.Combine(aplicacion.Directorio, "Archivos", "DoctosEmitidos", "1", tipo + "_C1.pdf")));
            // The PDF read above was written by the save itself as typeId_C1.pdf in company 1's
            // folder. It shows an article and the total 348.
            Assert.Contains("TUERCA", textos);
            Assert.Contains("$348.00", textos);
            // Its type names no receivables account: no charge.
            Assert.Equal(0L, Convert.ToInt64(Escalar("select count(*) from tblMovimientosCXCDetalle")));
        }

        /// <summary>
        /// The companion database "&lt;name&gt;_XML" holds the stamped XMLs. It is dropped in the
        /// finally even when stamping fails, while the main database is dropped in Dispose.
        /// </summary>
        [Fact]
        public void UnaFacturaSeTimbraConElCsdDeSuSerieAlImprimirla()
        {
            // The company's companion database of the stamped XMLs, as the login screen creates it.
            var xmls = new BaseDatos { Servidor = entidad.Servidor, Login = entidad.Login, Password = entidad.Password, NombreBaseDatos = entidad.NombreBaseDatos + "_XML" };
            // Created empty. SerieTimbrada adds its tables.
            dao.CrearBaseDatos(xmls);
            try
            {
                Timbrar(xmls.NombreBaseDatos);
            }
            finally
            {
                dao.EliminarBaseDatos(xmls);
            }
        }

        /// <summary>
        /// Shared by this test and UnaFacturaCanceladaSeSincronizaConElSat. It prepares series A
        /// for stamping, saves A-1, stamps it by printing, checks its XML, prints it again and
        /// cancels it.
        /// </summary>
        void Timbrar(string baseXml)
        {
            SerieTimbrada(baseXml);
            Assert.StartsWith("{success:true", Llamar("GuardarVentaMovil", Factura(1, 1)));

            // The screen prints it for the customer (tipo 1) after saving it: that print stamps it.
            Assert.Equal("{success:true, message:'Archivos/DoctosEmitidos/1/1_A1'}", Llamar("ImprimirVentaSL", new Dictionary<string, object> { { "idVenta", 1L }, { "tipo", 1 } }));

            // The UUID the stamp wrote on the sale. The regex accepts any 36 hex digits and
            // dashes.
            string uuid = (string)Escalar("select uUID from tblDocumentosVentasEmitidos where id = 1");
            Assert.Matches("^[0-9A-Fa-f-]{36}$", uuid);
            // The XML is read from the companion database through a three-part name, by the tblCFD
            // id of that UUID.
            string xml = Convert.ToString(Escalar("select documento from [" + baseXml + "].dbo.tblCFD_XML where idCFD = (select id from tblCFD where UUID = '" + uuid + "')"));
            Assert.Contains("Total=\"348.00\"", xml);
            // VAT 48 = 348 − 300.
            Assert.Contains("TotalImpuestosTrasladados=\"48.00\"", xml);
            // Paid in cash (its payment's method, SAT form 01) on its issue date: form 01, method PUE.
            Assert.Contains("FormaPago=\"01\"", xml);
            Assert.Contains("MetodoPago=\"PUE\"", xml);
            Assert.Contains("TimbreFiscalDigital", xml);
            // Printed again, it keeps its stamp.
            Assert.StartsWith("{success:true", Llamar("ImprimirVentaSL", new Dictionary<string, object> { { "idVenta", 1L }, { "tipo", 2 } }));
            // The second print, for tipo 2, found the stamp and added no tblCFD row.
            Assert.Equal(1L, Convert.ToInt64(Escalar("select count(*) from tblCFD")));

            // Cancelled on the cancellation screen, its CFDI is cancelled too (a demo series' CFDI locally only: PAC 4's client makes no call).
            var cancelar = new Dictionary<string, object>
            {
                { "id", 1L }, { "fechaCancelacion", DateTime.Today.ToString("dd/MM/yyyy") }, { "observaciones", "ERROR DE CAPTURA" }, { "idUsuarioAutoriza", 0 },
                { "contrasenaAutoriza", "" }, { "estadoCancelacionSAT", 0 }, { "verificarAbonosAlCancelar", false }, { "cancelaCeros", false }, { "validarCsd", false },
                { "idMotivoCancelacionSAt", 2 }, { "uuidSustituye", "" },
            };
            // Keys must match the action's parameter names exactly, including
            // idMotivoCancelacionSAt, because Peticion looks them up by name.
            string cancelada = Llamar("CancelarComprobanteVenta", cancelar);
            Assert.True(cancelada.StartsWith("{success:true"), cancelada);
            // The CFDI row's status becomes 2 once the sale is cancelled.
            Assert.Equal(2, Convert.ToInt32(Escalar("select estatus from tblCFD where UUID = '" + uuid + "'")));
        }

        /// <summary>
        /// A-1 is stamped as in Timbrar, then printed through FiscalController's "print all" of the
        /// issued CFDI search.
        /// </summary>
        [Fact]
        public void ElComprobanteEmitidoDeUnaVentaSeImprimeConLosDemas()
        {
            var xmls = new BaseDatos { Servidor = entidad.Servidor, Login = entidad.Login, Password = entidad.Password, NombreBaseDatos = entidad.NombreBaseDatos + "_XML" };
            dao.CrearBaseDatos(xmls);
            try
            {
                SerieTimbrada(xmls.NombreBaseDatos);
                Assert.StartsWith("{success:true", Llamar("GuardarVentaMovil", Factura(1, 1)));
                Assert.StartsWith("{success:true", Llamar("ImprimirVentaSL", new Dictionary<string, object> { { "idVenta", 1L }, { "tipo", 1 } }));
                // The only tblCFD row is A-1's stamp.
                string idCfd = Convert.ToString(Escalar("select id from tblCFD"));

                // The issued CFDI search screen's "print all" (ctrlBusquedaComprobantes: ids of tblCFD, esVentas not sent), logged in.
                aplicacion.Dato("idBaseDatos", "7");
                // idBaseDatos, set just before, stays for the rest of this test. The action is
                // named through the Fiscal prefix.
                string ruta = Llamar("Fiscal/ImprimirTodosComprobantes", new Dictionary<string, object> { { "ids", idCfd }, { "tipoBusqueda", "Emitido" } });

                // The file name carries DateTime.Today.Ticks, so the expected path is computed
                // here the same way.
                Assert.Equal("BORRAR_AdminCFDIEmitidos/impresionpdfs_" + DateTime.Today.Ticks + ".pdf", ruta);
                // The answer is a path relative to the application's folder.
                List<string> textos = TextoPdf.Textos(File.ReadAllBytes(Path.Combine(aplicacion.Directorio, ruta)));
                Assert.Contains("CLIENTE PRUEBA", textos);
                Assert.Contains("TUERCA", textos);
                Assert.Contains("$348.00", textos);
            }
            finally
            {
                dao.EliminarBaseDatos(xmls);
            }
        }

        /// <summary>
        /// A stamped payroll CFDI is seeded by SQL, with its XML in the companion database, then
        /// printed as a receipt. The XML's figures: subtotal 5,100 = 5,000 of perceptions + 100 of
        /// other payments; deductions 650 = 500 + 150; total 5,100 − 650 = 4,450.
        /// </summary>
        [Fact]
        public void UnReciboDeNominaSeImprimeConSusPercepcionesYDeducciones()
        {
            // q34: a stamped payroll CFDI (nomina12) as the CFDI store keeps it (tblCFD and its XML in <db>_XML), by SQL.
            var xmls = new BaseDatos { Servidor = entidad.Servidor, Login = entidad.Login, Password = entidad.Password, NombreBaseDatos = entidad.NombreBaseDatos + "_XML" };
            // Created here, since this test does not go through SerieTimbrada.
            dao.CrearBaseDatos(xmls);
            try
            {
                // The companion database gets the application's tables, among them tblCFD_XML.
                dao.CrearTablas(xmls, Aplicacion.Carpeta());
                const string xml = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><cfdi:Comprobante xmlns:cfdi=\"http://www.sat.gob.mx/cfd/4\" xmlns:nomina12=\"http://www.sat.gob.mx/nomina12\" " +
                    "xmlns:tfd=\"http://www.sat.gob.mx/TimbreFiscalDigital\" Version=\"4.0\" Serie=\"N\" Folio=\"15\" Fecha=\"2026-03-15T10:00:00\" SubTotal=\"5100.00\" Descuento=\"650.00\" " +
                    "Moneda=\"MXN\" Total=\"4450.00\" TipoDeComprobante=\"N\" Exportacion=\"01\" MetodoPago=\"PUE\" LugarExpedicion=\"64000\">" +
                    "<cfdi:Emisor Rfc=\"EKU9003173C9\" Nombre=\"EMPRESA PRUEBA\" RegimenFiscal=\"601\"/><cfdi:Receptor Rfc=\"XOJI740919U48\" Nombre=\"JUAN PEREZ LOPEZ\" " +
                    "DomicilioFiscalReceptor=\"64000\" RegimenFiscalReceptor=\"605\" UsoCFDI=\"CN01\"/><cfdi:Conceptos><cfdi:Concepto ClaveProdServ=\"84111505\" Cantidad=\"1\" " +
                    "ClaveUnidad=\"ACT\" Descripcion=\"Pago de nómina\" ValorUnitario=\"5100.00\" Importe=\"5100.00\" Descuento=\"650.00\" ObjetoImp=\"01\"/></cfdi:Conceptos>" +
                    "<cfdi:Complemento><nomina12:Nomina Version=\"1.2\" TipoNomina=\"O\" FechaPago=\"2026-03-15\" FechaInicialPago=\"2026-03-01\" FechaFinalPago=\"2026-03-15\" " +
                    "NumDiasPagados=\"15\" TotalPercepciones=\"5000.00\" TotalDeducciones=\"650.00\" TotalOtrosPagos=\"100.00\"><nomina12:Emisor RegistroPatronal=\"B5510768108\"/>" +
                    "<nomina12:Receptor Curp=\"XOJI740919HNLXXX01\" NumSeguridadSocial=\"12345678901\" NumEmpleado=\"007\" Departamento=\"ALMACEN\" Puesto=\"AUXILIAR\" " +
                    "TipoContrato=\"01\" TipoRegimen=\"02\" PeriodicidadPago=\"04\" ClaveEntFed=\"NLE\"/><nomina12:Percepciones TotalSueldos=\"5000.00\" TotalGravado=\"4800.00\" TotalExento=\"200.00\">" +
                    "<nomina12:Percepcion TipoPercepcion=\"001\" Clave=\"P001\" Concepto=\"SUELDO\" ImporteGravado=\"4800.00\" ImporteExento=\"0.00\"/>" +
                    "<nomina12:Percepcion TipoPercepcion=\"005\" Clave=\"P005\" Concepto=\"FONDO DE AHORRO\" ImporteGravado=\"0.00\" ImporteExento=\"200.00\"/></nomina12:Percepciones>" +
                    "<nomina12:Deducciones TotalOtrasDeducciones=\"150.00\" TotalImpuestosRetenidos=\"500.00\"><nomina12:Deduccion TipoDeduccion=\"002\" Clave=\"D002\" Concepto=\"ISR\" Importe=\"500.00\"/>" +
                    "<nomina12:Deduccion TipoDeduccion=\"001\" Clave=\"D001\" Concepto=\"IMSS\" Importe=\"150.00\"/></nomina12:Deducciones><nomina12:OtrosPagos>" +
                    "<nomina12:OtroPago TipoOtroPago=\"002\" Clave=\"O002\" Concepto=\"SUBSIDIO\" Importe=\"100.00\"><nomina12:SubsidioAlEmpleo SubsidioCausado=\"100.00\"/></nomina12:OtroPago>" +
                    "</nomina12:OtrosPagos></nomina12:Nomina><tfd:TimbreFiscalDigital Version=\"1.1\" UUID=\"9A2B3C4D-1111-2222-3333-444455556666\" FechaTimbrado=\"2026-03-15T10:01:00\"/>" +
                    "</cfdi:Complemento></cfdi:Comprobante>";
                // The tblCFD row's amounts match the XML: total 4450, subtotal 5100, discount 650.
                // esNomina is set.
                Ejecutar("insert into tblCFD (idEmpresa, fecha, serie, folio, tipoComprobante, estatus, emisorRFC, receptorRFC, UUID, cfdEnviado, tipoCambio, noAprobacion, anoAprobacion, " +
                         "cadenaOriginalValida, certificadoValido, encabezadoValido, codificacionValida, estructuraValida, fechaCertificadoValida, serieFolioValido, totalImporte, subtotalImporte, descuentoImporte, " +
                         "subtotalExento, subtotalIVA, subtotalTasaCero, totalImporteIEPS, totalImporteISRRetenido, totalImporteIVARetenido, totalImporteImpLocRetenido, totalImporteImpLocTrasladado, totalImporteIva, esNomina) " +
                         "values (1, '20260315', 'N', '15', 'nomina', 1, 'EKU9003173C9', 'XOJI740919U48', '9A2B3C4D-1111-2222-3333-444455556666', 1, 1, 0, 0, 1, 1, 1, 1, 1, 1, 1, 4450, 5100, 650, 0, 0, 0, 0, 0, 0, 0, 0, 0, 1)");
                string id = Convert.ToString(Escalar("select id from tblCFD"));
                // Single quotes in the XML are doubled for the SQL literal. The row is tied to
                // tblCFD by the id read above.
                Ejecutar("insert into [" + xmls.NombreBaseDatos + "].dbo.tblCFD_XML (idCFD, documento) values (" + id + ", '" + xml.Replace("'", "''") + "')");

                // The issued CFDI search screen prints a payroll receipt (ctrlBusquedaComprobantes: esNomina by its XML).
                string respuesta = Llamar("Fiscal/ImprimirComprobantesSL", new Dictionary<string, object>
                    { { "ids", id }, { "tipoBusqueda", "Emitido" }, { "pantalla", "" }, { "empresa", 1 }, { "sucursal", 1 }, { "esNomina", true } });

                // The message holds one path ending in '|'. The split takes the text between the
                // first two quotes and drops the '|'.
                Assert.Matches("^\\{success:true,message:'CFD/Temp/ReciboNomina_[0-9]+\\.pdf\\|'\\}$", respuesta);
                string textos = string.Join("\n", TextoPdf.Textos(File.ReadAllBytes(Path.Combine(aplicacion.Directorio, respuesta.Split('\'')[1].TrimEnd('|')))));
                Assert.Contains("EMPLEADO 007: JUAN PEREZ LOPEZ", textos);
                Assert.Contains("REGISTRO PATRONAL: B5510768108", textos);
                Assert.Contains("FONDO DE AHORRO", textos);
                Assert.Contains("SUBSIDIO", textos);
                Assert.Contains("TOTAL DEDUCCIONES: 650.00", textos);
                // The net is printed with a thousands separator.
                Assert.Contains("NETO PAGADO: 4,450.00", textos);
            }
            finally
            {
                dao.EliminarBaseDatos(xmls);
            }
        }

        /// <summary>
        /// Worked, for the day sent: the year's finished production is 300 + 150 = 450, its month's
        /// 300, the previous year's 200. The unfinished 999 counts nowhere. The annual goal is 500
        /// + 500 + 1000 = 2000, the monthly goal is the third month's 1000, and 300 of 1000 is 30%.
        /// </summary>
        [Fact]
        public void ElTableroDeProduccionComparaLoTerminadoConLasMetas()
        {
            // No screen saves these here: production (its order screen's save is gated) and the year's goals (gated save).
            Ejecutar("insert into tblProduccionUnitaria (idEmpresa, idSucursal, fecha, terminada, cantidad) values (1, 1, '20260302', 1, 300)");
            Ejecutar("insert into tblProduccionUnitaria (idEmpresa, idSucursal, fecha, terminada, cantidad) values (1, 1, '20260110', 1, 150)");
            Ejecutar("insert into tblProduccionUnitaria (idEmpresa, idSucursal, fecha, terminada, cantidad) values (1, 1, '20260303', 0, 999)");
            Ejecutar("insert into tblProduccionUnitaria (idEmpresa, idSucursal, fecha, terminada, cantidad) values (1, 1, '20250305', 1, 200)");
            Ejecutar("insert into tblProduccionMetaPronosticoAnual (anio, mes1, mes2, mes3) values (2026, 500, 500, 1000)");

            // The home page's production tab (Principal.cs CargarTabProduccion) for 15 March 2026.
            string tablero = Llamar("ObtenerAcumuladoProduccionTablero", new Dictionary<string, object> { { "idEmpresa", 1 }, { "fecha", "15-03-2026" } });

            // The date is sent as dd-MM-yyyy.
            Assert.Contains("\"ProduccionAnioActual\":450", tablero);
            Assert.Contains("\"ProduccionMesActual\":300", tablero);
            Assert.Contains("\"ProduccionAnioAnterior\":200", tablero);
            Assert.Contains("\"MetaAnual\":2000", tablero);
            Assert.Contains("\"MetaMensual\":1000", tablero);
            Assert.Contains("\"PorcentajeCumplidoMensual\":30", tablero);
            Assert.Contains("\"PronosticoMensual\":620", tablero);
        }

        /// <summary>
        /// Sales of 348 and 116 are printed together in one PDF. An id with no sale is refused.
        /// </summary>
        [Fact]
        public void LosTraspasosRecibidosSeImprimenEnUnSoloPdf()
        {
            // Two sales of the branch (invoices here: the print does not depend on the document type).
            Assert.StartsWith("{success:true", Llamar("GuardarVentaMovil", Factura(1, 1)));
            var segunda = Factura(1, 2);
            segunda["strHoraEmision"] = "10:05:00";
            segunda["strVentaPago"] = "[[0,1,1,'" + DateTime.Today.ToString("dd/MM/yyyy") + "',116]]";
            segunda["strVentaDetalle"] = "[" + Renglon(1, "T1", "TORNILLO", 1, 100) + "]";
            // The second sale is saved at 10:05, five minutes after the first.
            Assert.StartsWith("{success:true", Llamar("GuardarVentaMovil", segunda));
            Directory.CreateDirectory(Path.Combine(aplicacion.Directorio, "Archivos"));
            aplicacion.EnlazarCarpetaAplicacion(Path.Combine("Archivos", "Facturas"));

            // RecibirTraspasosEnTransito sends the received ids ending with a comma.
            string respuesta = Llamar("ImprimirTraspasosRecibidos", new Dictionary<string, object> { { "idsVentas", "1,2," } });

            // Any digits are accepted in the file name. The path is the text between the first two
            // quotes.
            Assert.Matches("^\\{success:true, message:'Archivos/DoctosEmitidos/1/Traspasos_[0-9]+\\.pdf'\\}$", respuesta);
            string ruta = respuesta.Split('\'')[1];
            List<string> textos = TextoPdf.Textos(File.ReadAllBytes(Path.Combine(aplicacion.Directorio, ruta)));
            Assert.Contains("$348.00", textos);
            Assert.Contains("$116.00", textos);
            // Sale 9 does not exist, and the answer is the action's message for missing series and
            // folio data.
            Assert.Equal("{success:false, message:\"No existen datos de Series y Folios de Documentos.\"}", Llamar("ImprimirTraspasosRecibidos", new Dictionary<string, object> { { "idsVentas", "9," } }));
        }

        /// <summary>
        /// The suggested purchase becomes order P-1 of type 4 asked of branch 2. A-1 is saved
        /// first, so the order is sale 2. Asking again at once makes the save's double-save check
        /// refuse it.
        /// </summary>
        [Fact]
        public void LaCompraSugeridaSePideAOtraSucursalComoPedido()
        {
            // The branch's settings (Configuración - Diversos): the order type 4 and its series P; the branch asked.
            Ejecutar("insert into tblSeriesFoliosDocumentos (idEmpresa, idSucursal, idTipoDocto, serie, idEsquema, alta) values (1, 1, 4, 'P', (select id from tblEsquemasCFDs where clave = 10), getdate())");
            // Folios 1 to 1000 of series P, in force from yesterday to a year ahead.
            Ejecutar("insert into tblFolios (idSerieFolioDocumento, vigDesde, vigHasta, folioDesde, folioHasta) values ((select max(id) from tblSeriesFoliosDocumentos), dateadd(day, -1, getdate()), dateadd(year, 1, getdate()), 1, 1000)");
            // The two settings name order type 4 and series P for the suggested purchase.
            Ejecutar("insert into tblConfiguracionGlobal (campo, valor, idEmpresa, idSucursal) values ('ComprobanteCompraSugeridaVenta', '4', 1, 1); insert into tblConfiguracionGlobal (campo, valor, idEmpresa, idSucursal) values ('SerieCompraSugeridaVenta', 'P', 1, 1)");
            Ejecutar("insert into tblSucursales (clave, nombre, idEmpresa) values (2, 'NORTE', 1)");
            // The lines the suggested purchase screen builds (article, unit, key, description, quantity).
            string venta = "{\"Estado\":true,\"Detalle\":[{\"Articulo\":{\"Id\":1,\"Clave\":\"T1\",\"Nombre\":\"TORNILLO\"},\"ClaveArticuloOriginal\":\"T1\",\"Descripcion\":\"TORNILLO\",\"Cantidad1\":5}," +
                "{\"Articulo\":{\"Id\":2,\"Clave\":\"T2\",\"Nombre\":\"TUERCA\"},\"ClaveArticuloOriginal\":\"T2\",\"Descripcion\":\"TUERCA\",\"Cantidad1\":8}]}";
            // The sale's JSON is passed through EncryptionHelper.Base64Encode, in the form the
            // action takes. The inventory account is 1.
            var pedir = new Dictionary<string, object> { { "idEmpresa", 1 }, { "idSucursal", 1 }, { "idEmpresaSolicitarA", 1 }, { "idSucursalSolicitarA", 2 }, { "venta", VelleLio.Base.Security.EncryptionHelper.Base64Encode(venta) }, { "cuentaInventario", "1" } };

            Assert.StartsWith("{success:true", Llamar("GuardarVentaMovil", Factura(1, 1)));

            string respuesta = Llamar("GenerarSolicitudPedidoDesdeCompraSugerida", pedir);

            // "message|id|folio": the popup shows the first part and prints the sale of the second (id 2, folio P1).
            Assert.Equal("Comprobante: P|2|1", respuesta);
            // The answer "Comprobante: P|2|1" above is the message, the sale's id 2 and its folio
            // 1. Row 2 holds type 4, series P, folio 1 and idSucursalTraspaso 2.
            Assert.Equal("4|P|1|2", Escalar("select cast(idDocumentoVenta as varchar(5)) + '|' + serie + '|' + cast(folio as varchar(5)) + '|' + cast(idSucursalTraspaso as varchar(5)) from tblDocumentosVentasEmitidos where id = 2"));
            // Quantities 5 + 8 = 13, both on inventory account 1.
            Assert.Equal(13m, Convert.ToDecimal(Escalar("select sum(cantidad1) from tblDocumentosVentasEmitidosDetalle where idDocumentoVentaEmitido = 2 and idCuentaInventario = 1")));
            // Asked again at once: the sales save's double-save check refuses it.
            Assert.Contains("Se intento duplicar el Comprobante.", Assert.Throws<InvalidOperationException>(() => Llamar("GenerarSolicitudPedidoDesdeCompraSugerida", pedir)).Message);
        }

        [Fact]
        public void UnaFacturaCanceladaSeSincronizaConElSat()
        {
            var xmls = new BaseDatos { Servidor = entidad.Servidor, Login = entidad.Login, Password = entidad.Password, NombreBaseDatos = entidad.NombreBaseDatos + "_XML" };
            dao.CrearBaseDatos(xmls);
            try
            {
                // A-1 stamped, then cancelled on the cancellation screen: the audit lists it until the SAT reports it cancelled. Its
                // series is a demo one of PAC 4, whose client cancels a demo CFDI locally only (PAC.Cancelar makes no call), so the
                // SAT's status query, made by the sync, still finds it in force, and it stays listed with no SAT cancellation date.
                Timbrar(xmls.NombreBaseDatos);
                // Series row 1 is series A's.
                var serie = new Dictionary<string, object> { { "idSerie", 1 } };
                // ObtenerCFDISCancelados is on FiscalController, named through "controlador".
                Assert.Equal("[{\"Folio\":1,\"Serie\":\"A\"}]", Llamar("ObtenerCFDISCancelados", serie, controlador: "FiscalController"));
                Assert.Equal("{success:true}", Llamar("SincronizarCFDICancelado", serie));
                // The sync wrote no SAT cancellation date, so A-1 is listed again.
                Assert.Equal(DBNull.Value, Escalar("select fechaCancelacionSAT from tblDocumentosVentasEmitidos where id = 1"));
                Assert.Equal("[{\"Folio\":1,\"Serie\":\"A\"}]", Llamar("ObtenerCFDISCancelados", serie, controlador: "FiscalController"));
            }
            finally
            {
                dao.EliminarBaseDatos(xmls);
            }
        }

        /// <summary>Series A made a CFDI series of the PAC stand-in, with the company's CSD, and its XMLs' database <paramref name="baseXml"/>.</summary>
        internal void SerieTimbrada(string baseXml)
        {
            // The companion database gets the application's tables, among them tblCFD_XML, which
            // the stamp writes.
            dao.CrearTablas(new BaseDatos { Servidor = entidad.Servidor, Login = entidad.Login, Password = entidad.Password, NombreBaseDatos = baseXml }, Aplicacion.Carpeta());
            // Series A is a CFDI series of the PAC 4 (its test service and user) with a CSD of the company, whose files its screen uploads.
            Ejecutar("insert into tblDirecciones (geneCP) values ('42501'); update tblEmpresas set idDireccion = 1; update tblClientes set idDireccion = 1");
            // Address 1, carrying a postal code, goes to the company and to every customer. Series
            // A then moves to scheme 70 with PAC 4, its account, and the test-data flag set.
            Ejecutar("update tblSeriesFoliosDocumentos set idEsquema = (select id from tblEsquemasCFDs where clave = 70), pac = 4, usuarioPac = 'demo', usuarioPassPac = 'MTIzNDU2Nzg5', pacUnoSeleccionado = 1, usarDatosPruebaPAC = 1 where serie = 'A'");
            // One CSD row for series row 1, valid from yesterday for a year, naming csd.cer and
            // csd.key and carrying the serial number CrearCsd puts into the certificate.
            Ejecutar("insert into tblCSDs (vigDesde, vigHasta, noSerie, rutaCer, rutaKey, contrasena, consecutivo, idSerieFolioDocumento) values (dateadd(day, -1, getdate()), dateadd(year, 1, getdate()), '30001000000400002434', 'csd.cer', 'csd.key', 'MTIzNDU2Nzhh', 1, 1)");
            string cer = Path.Combine(aplicacion.Directorio, "csd.cer"), key = Path.Combine(aplicacion.Directorio, "csd.key");
            // Creates the certificate and key files in the application's folder for the company's
            // RFC, that serial number and the key's password.
            SuperADMINISTRADOR.Tests.CFD.ServiciosCFDTests.CrearCsd(cer, key, "EKU9003173C9", "30001000000400002434", "12345678a");
            // Each file is uploaded as the request body, as the series screen does: tipo 2 for the
            // certificate, 3 for the key.
            Assert.Equal("{success:true}", Llamar("GrabarCBBsCSDsOnServer", new Dictionary<string, object> { { "idSF", 1 }, { "nombre", "csd.cer" }, { "tipo", 2 } }, cuerpo: File.ReadAllBytes(cer)));
            Assert.Equal("{success:true}", Llamar("GrabarCBBsCSDsOnServer", new Dictionary<string, object> { { "idSF", 1 }, { "nombre", "csd.key" }, { "tipo", 3 } }, cuerpo: File.ReadAllBytes(key)));
            Directory.CreateDirectory(Path.Combine(aplicacion.Directorio, "Archivos"));
            // Linking only when the folder is missing avoids a second link of the same folder.
            if (!Directory.Exists(Path.Combine(aplicacion.Directorio, "Archivos", "Facturas"))) // linked already (the portal's ticket)
                aplicacion.EnlazarCarpetaAplicacion(Path.Combine("Archivos", "Facturas"));
        }

        /// <summary>
        /// Series A is set to PAC 4, so company 1 has a series of PAC 4 and none of PAC 9.
        /// </summary>
        [Fact]
        public void LaEmpresaTieneSerieDelPacQueLaSerieTimbra()
        {
            Ejecutar("update tblSeriesFoliosDocumentos set pac = 4 where serie = 'A'");
            Assert.Equal("True", Llamar("VerificarSeriePac", new Dictionary<string, object> { { "idPac", 4 }, { "idEmpresa", 1 } }));
            Assert.Equal("False", Llamar("VerificarSeriePac", new Dictionary<string, object> { { "idPac", 9 }, { "idEmpresa", 1 } }));
        }

        [Fact]
        public void LaSerieCambiaDePacCuandoElPacAceptaLaCuenta()
        {
            // The account's password goes as plain text in the request.
            var cambio = new Dictionary<string, object> { { "idEmp", 1 }, { "idSuc", 1 }, { "idTipoComp", 1 }, { "serie", "A" }, { "pac", 4 }, { "usuario", "demo" }, { "contrasena", "123456789" } };
            Assert.Equal("{success:true, message:''}", Llamar("CambiarPACSerie", cambio));
            // The account is stored on series A in the form this query compares.
            Assert.Equal("4|demo|MTIzNDU2Nzg5", Escalar("select cast(pac as varchar(5)) + '|' + usuarioPac + '|' + usuarioPassPac from tblSeriesFoliosDocumentos where serie = 'A'"));

            // A PAC the list does not hold is refused and the series keeps its PAC.
            cambio["pac"] = 9;
            // PAC 9 is not in the pacs list copied from Web.config, so it is refused and series A
            // keeps PAC 4 and its user.
            cambio["usuario"] = "otro";
            Assert.Equal("{success:false, message:'El PAC 9 no está configurado, favor de verificar.'}", Llamar("CambiarPACSerie", cambio));
            Assert.Equal("demo", Escalar("select usuarioPac from tblSeriesFoliosDocumentos where serie = 'A'"));
        }

        /// <summary>
        /// Two invoices at 10:00 and 10:05 are made PUE and given a UUID by SQL. The one then
        /// marked paid drops out of the list of PUE invoices to cancel.
        /// </summary>
        [Fact]
        public void LasFacturasPueTimbradasSinPagarSeListanParaCancelar()
        {
            Assert.StartsWith("{success:true", Llamar("GuardarVentaMovil", Factura(1, 1)));
            var segunda = Factura(1, 2);
            segunda["strHoraEmision"] = "10:05:00";
            segunda["strVentaDetalle"] = "[" + Renglon(1, "T1", "TORNILLO", 1, 100) + "]";
            Assert.StartsWith("{success:true", Llamar("GuardarVentaMovil", segunda));
            // Both PUE and stamped (the stamp itself is tried in UnaFacturaSeTimbraConElCsdDeSuSerieAlImprimirla).
            Ejecutar("update tblDocumentosVentasEmitidos set tipoFormaPago = 1, uUID = newid()");
            // newid() gave each document its own UUID. Folio 2 is marked paid by its id.
            Llamar("MarcarVentasPagadas", new Dictionary<string, object> { { "ids", Escalar("select id from tblDocumentosVentasEmitidos where folio = 2").ToString() } });
            string hoy = DateTime.Today.ToString("yyyyMMdd");

            // The where text is passed as the screen builds it: a fragment naming the customer and
            // today's range in yyyyMMdd.
            string lista = Llamar("ObtenerVentasPueCancelar", new Dictionary<string, object> { { "where", "from cfdispues  and (cli.clave = 1) and (convert(varchar, doc.fechaEmision,112) between '" + hoy + "' and '" + hoy + "')" } });
            // Folio 1 is listed with its total 348 and its first line's description.
            Assert.Contains("\"Folio\":1,", lista);
            Assert.Contains("\"Total\":348", lista);
            Assert.Contains("\"PrimeraDescripcion\":\"TORNILLO\"", lista);
            Assert.DoesNotContain("\"Folio\":2,", lista);
        }

        [Fact]
        public void LosRecibosDePagoCanceladosSeListanPorCliente()
        {
            // Two payment receipts of customer 1 (GenerarFacturasParcialidadGlobal saves them once stamped; here by SQL), one cancelled.
            Ejecutar("insert into tblDocumentosVentasEmitidosComplementosPagos (fechaPago, formaDePagoP, monto) values ('20250105', '03', 150); insert into tblDocumentosVentasEmitidosComplementosPagos (fechaPago, formaDePagoP, monto) values ('20250106', '01', 80)");
            // Complement payments 1 (150, form 03) and 2 (80, form 01). Receipt P-1 uses payment 1
            // and is cancelled; P-2 uses payment 2 and is not.
            Ejecutar("insert into tblDocumentosVentasEmitidos (idEmpresa, idSucursal, idDocumentoVenta, serie, folio, idCliente, fechaEmision, idComplementoPago, uUID, fechaCancelacion) values (1, 1, 1, 'P', 1, 1, '20250105', 1, 'AAA', '20250110')");
            Ejecutar("insert into tblDocumentosVentasEmitidos (idEmpresa, idSucursal, idDocumentoVenta, serie, folio, idCliente, fechaEmision, idComplementoPago, uUID) values (1, 1, 1, 'P', 2, 1, '20250106', 2, 'BBB')");

            // Only the cancelled P-1 is listed, with its payment's amount and form. Customer 2 has
            // no receipts, giving "[]".
            string lista = Llamar("ObtenerRecibosCanceladosPorCliente", new Dictionary<string, object> { { "idEmpresa", 1 }, { "idSucursal", 1 }, { "idCliente", 1 } });
            Assert.Contains("\"SerieFolio\":\"P1\"", lista);
            Assert.Contains("\"Total\":150", lista);
            Assert.Contains("\"FormaPago\":\"03\"", lista);
            Assert.DoesNotContain("P2", lista);
            Assert.Equal("[]", Llamar("ObtenerRecibosCanceladosPorCliente", new Dictionary<string, object> { { "idEmpresa", 1 }, { "idSucursal", 1 }, { "idCliente", 2 } }));
        }

        /// <summary>
        /// A-1 is listed once its cancellation request flags are set, then cancelled along with its
        /// charge and stock exit. A second cancellation is refused.
        /// </summary>
        [Fact]
        public void UnaFacturaSeCancelaConSuCargoYNoDosVeces()
        {
            Assert.StartsWith("{success:true", Llamar("GuardarVentaMovil", Factura(1, 1)));
            long id = Convert.ToInt64(Escalar("select id from tblDocumentosVentasEmitidos where serie = 'A' and folio = 1"));
            // A user asked to cancel it (no screen of the program saves the request here), so the cancellation screen lists it.
            Ejecutar("update tblDocumentosVentasEmitidos set tieneSolicitudCancelacion = 1, fechaSolicitaCancelacionUsuario = getdate(), idUsuarioSolicitaCancelacion = 1, motivoCancelacionSolicitud = 'ERROR DE CAPTURA', idMotivoCancelacionSAT = 2 where id = " + id);
            // The request flags carry SAT reason 2, which the list shows as "02".
            string lista = Llamar("ObtenerComprobantesCancelar", new Dictionary<string, object>());
            Assert.Contains("\"SerieFolio\":\"A1\"", lista);
            Assert.Contains("\"MotivoSAT\":\"02\"", lista);
            var cancelar = new Dictionary<string, object>
            {
                { "id", id }, { "fechaCancelacion", DateTime.Today.ToString("dd/MM/yyyy") }, { "observaciones", "ERROR DE CAPTURA" }, { "idUsuarioAutoriza", 0 },
                { "contrasenaAutoriza", "" }, { "estadoCancelacionSAT", 0 }, { "verificarAbonosAlCancelar", false }, { "cancelaCeros", false }, { "validarCsd", false },
                { "idMotivoCancelacionSAt", 2 }, { "uuidSustituye", "" },
            };
            Assert.StartsWith("{success:true", Llamar("CancelarComprobanteVenta", cancelar));
            Assert.Equal("ERROR DE CAPTURA", Escalar("select observacionesCancelacion from tblDocumentosVentasEmitidos where id = " + id));
            // No charge line of the sale is left without a cancellation date.
            Assert.Equal(0L, Convert.ToInt64(Escalar("select count(*) from tblMovimientosCXCDetalle where idVenta = " + id + " and fechaCancelacion is null")));
            // Every inventory movement holding a line of A-1 now has a cancellation date.
            Assert.Equal(0L, Convert.ToInt64(Escalar("select count(*) from tblMovimientosInventarios mi where mi.fechaCancelado is null and exists (select 1 from tblMovimientosInventariosDetalle d where d.idMovimiento = mi.id and d.comprobanteSerie = 'A' and d.comprobanteFolio = 1)")));
            // The answer for an already cancelled document, with NumError 0.
            Assert.Equal("{success:false, message:'El Comprobante: A 1 ya está cancelado.', NumError:0}", Llamar("CancelarComprobanteVenta", cancelar));
        }

        /// <summary>
        /// The note credits A-1 with 116 = 1×100 + 16%.
        /// </summary>
        [Fact]
        public void UnaNotaDeCreditoAbonaALaFactura()
        {
            Assert.StartsWith("{success:true", Llamar("GuardarVentaMovil", Factura(1, 1)));
            Assert.StartsWith("{success:true", GuardarNotaDeCredito());
            Assert.Equal(116m, Convert.ToDecimal(Escalar("select sum(importeAbono) from tblMovimientosCXCDetalle where cargoAbono = 'A' and docuAfectaSerie = 'A' and docuAfectaNumero = 1")));
        }

        /// <summary>A credit note NC-1 of 116 (100 + VAT) to the invoice A-1 of customer 1.</summary>
        internal string GuardarNotaDeCredito()
        {
            // Type clave 3 of kind 50 with effect 'E', posting to receivables account and concept
            // 1. Its id is read back as the highest.
            Ejecutar("insert into tblDocumentosVentas (clave, nombre, idComprobanteTipo, idEfecto, idCuentaxCobrar, idConceptoxCobrar) values (3, 'NOTA DE CREDITO', (select id from tblTiposDocumentos where clave = 50), (select id from tblEfectosCFD where clave = 'E'), 1, 1)");
            int tipo = Convert.ToInt32(Escalar("select max(id) from tblDocumentosVentas"));
            Ejecutar("insert into tblSeriesFoliosDocumentos (idEmpresa, idSucursal, idTipoDocto, serie, idEsquema, alta) values (1, 1, " + tipo + ", 'NC', (select id from tblEsquemasCFDs where clave = 10), getdate())");
            // Starts from an invoice's parameters and replaces type, series, lines and payment.
            // The folio stays 1, now in series NC.
            var nota = Factura(1, 1);
            nota["iDocumento"] = tipo;
            nota["strSerie"] = "NC";
            nota["strVentaDetalle"] = "[" + Renglon(1, "T1", "TORNILLO", 1, 100) + "]";
            nota["strVentaPago"] = "[[0,1,1,'" + DateTime.Today.ToString("dd/MM/yyyy") + "',116]]";
            // The document the note affects: series A, folio 1, for 116.
            nota["strVentaAfecta"] = "[[0,1,'A',1,116,0]]";
            nota["idCuentaCXCAfecta"] = 1;
            // Returns the save's answer for the caller to check.
            return Llamar("GuardarVentaMovil", nota);
        }

        /// <summary>
        /// Two invoices of 348, A-1 at 10:00 and A-2 at 10:05. The note's 116 is first applied to
        /// A-1 and then moved to A-2.
        /// </summary>
        [Fact]
        public void UnaNotaDeCreditoCorregidaAbonaAOtraFactura()
        {
            Assert.StartsWith("{success:true", Llamar("GuardarVentaMovil", Factura(1, 1)));
            var segunda = Factura(1, 2);
            segunda["strHoraEmision"] = "10:05:00";
            // Same total as A-1, five minutes later, outside the three-minute window the save
            // refuses.
            Assert.StartsWith("{success:true", Llamar("GuardarVentaMovil", segunda));
            Assert.StartsWith("{success:true", GuardarNotaDeCredito());
            long nota = Convert.ToInt64(Escalar("select id from tblDocumentosVentasEmitidos where serie = 'NC'"));
            // The correction screen moves its 116 from A-1 to A-2.
            var correccion = new Dictionary<string, object> { { "idNotaCredito", nota }, { "idCuentaventa", 1 }, { "idCXC", 1 }, { "serieOrigina", "A" },
                { "folioOrigina", "2" }, { "jSonlistaAfectar", "[{\"Id\":0,\"Serie\":\"A\",\"Folio\":2,\"Importe\":116}]" }, { "idEmpAplica", 1 }, { "idSucAplica", 1 } };
            // The move sends the note's id, sale account 1, receivables account 1, and one target,
            // A-2 for 116.
            Assert.StartsWith("{success:true", Llamar("CorregirDatosNotaCredito", correccion));
            // Sums the credits still in force against a folio of series A, or 0 when there are
            // none.
            Func<int, decimal> abonos = f => Convert.ToDecimal(Escalar("select isnull(sum(importeAbono),0) from tblMovimientosCXCDetalle where cargoAbono = 'A' and fechaCancelacion is null and docuAfectaSerie = 'A' and docuAfectaNumero = " + f));
            Assert.Equal(0m, abonos(1));
            Assert.Equal(116m, abonos(2));
            // The note's afectaFolio now names A-2.
            Assert.Equal(2L, Convert.ToInt64(Escalar("select afectaFolio from tblDocumentosVentasEmitidos where id = " + nota)));
            // A note that does not exist: its message.
            correccion["idNotaCredito"] = 99L;
            // The message is matched by its start, "No se encontr".
            Assert.Contains("No se encontr", Llamar("CorregirDatosNotaCredito", correccion));
        }

        /// <summary>
        /// The candidate list shows A-1 with a total of 348 − 116 = 232. Once authorized, A-1 moves
        /// to the authorized list with that total and leaves the candidates.
        /// </summary>
        [Fact]
        public void UnaFacturaConNotaDeCreditoAutorizadaSeListaConSuSaldo()
        {
            Assert.StartsWith("{success:true", Llamar("GuardarVentaMovil", Factura(1, 1)));
            Assert.StartsWith("{success:true", GuardarNotaDeCredito());
            // These dates are yyyy-MM-dd.
            var consulta = new Dictionary<string, object> { { "idEmpresa", 1 }, { "idSucursal", 1 }, { "fechaInicio", DateTime.Today.ToString("yyyy-MM-dd") }, { "fechaFin", DateTime.Today.ToString("yyyy-MM-dd") } };
            Assert.Equal("[]", Llamar("ObtenerNotasCreditoAutorizadas", consulta));
            // The authorization screen lists the invoice, partly credited, with its balance, until it is authorized.
            var candidatas = new Dictionary<string, object>(consulta) { { "idCliente", 1 } };
            // The candidates query copies the range and adds the customer.
            Assert.Contains("\"Total\":232", Llamar("ObtenerNotasCreditoAutomaticas", candidatas));
            // It sends the invoices chosen as its grid holds them.
            string facturas = "[{\"Id\":" + Escalar("select id from tblDocumentosVentasEmitidos where serie = 'A' and folio = 1") + ",\"Serie\":\"A\",\"Folio\":1,\"Seleccionado\":true}]";
            // The grid row carries A-1's id, series, folio and Seleccionado true.
            Assert.Equal("{success:true}", Llamar("AutorizarNotasDeCreditoFacturas", new Dictionary<string, object> { { "idEmpresa", 1 }, { "idSucursal", 1 }, { "facturas", facturas } }));
            string lista = Llamar("ObtenerNotasCreditoAutorizadas", consulta);
            Assert.Contains("\"Folio\":1,", lista);
            Assert.Contains("\"Serie\":\"A\"", lista);
            Assert.Contains("\"Total\":232", lista);
            Assert.Equal("[]", Llamar("ObtenerNotasCreditoAutomaticas", candidatas));
        }

        [Fact]
        public void LasOtrasOpcionesDelCotizadorSeLeen()
        {
            // Its save (GuardarActualizarCotizadorOtrasOpciones) stops at the licence check, so the row goes in by SQL.
            Ejecutar("insert into tblCotizadorOtrasOpciones (formatoCFD, formasPago, firma) values ('COTIZACION', 'CONTADO', 'GERENTE')");
            Ejecutar("insert into tblCotizadorOtrasOpcionesDetalle (idCotizadorOtrasOpciones, orden, idMoneda, importe) values (1, 1, 1, 1500)");
            string leidas = Llamar("ObtenerCotizadorOtrasOpciones", new Dictionary<string, object>());
            Assert.Contains("\"FormatoCFD\":\"COTIZACION\"", leidas);
            Assert.Contains("\"Importe\":1500", leidas);
        }

        /// <summary>
        /// Advance A-1 is 500 + 16% = 580. Invoice A-2 of 348 at 10:05 is settled against it,
        /// leaving 580 − 348 = 232.
        /// </summary>
        [Fact]
        public void UnAnticipoSeFacturaYSeAplicaALaSiguienteFactura()
        {
            // A single line "Anticipo del bien o servicio" makes the invoice an advance with its total available.
            var anticipo = Factura(1, 1);
            // The line's description is what marks the invoice as an advance.
            anticipo["strVentaDetalle"] = "[" + Renglon(1, "T1", "Anticipo del bien o servicio", 1, 500) + "]";
            anticipo["strVentaPago"] = "[[0,1,1,'" + DateTime.Today.ToString("dd/MM/yyyy") + "',580]]";
            Assert.StartsWith("{success:true", Llamar("GuardarVentaMovil", anticipo));
            string porAplicar = Llamar("ObtenerAnticiposPorAplicar", new Dictionary<string, object> { { "idCliente", 1 }, { "idEmpresa", 1 } });
            // The whole 580 is available before any application.
            Assert.Contains("\"DisponibleAnticipo\":580", porAplicar);
            Assert.Contains("\"SerieFolio\":\"A1\"", porAplicar);

            // The customer's next invoice (348) is settled against it: its charge, a credit of the advance, 232 left.
            var factura = Factura(1, 2);
            factura["strHoraEmision"] = "10:05:00";
            Assert.StartsWith("{success:true", Llamar("GuardarVentaMovil", factura));
            // The credit carries the advance's series and folio (A, 1) as its document and A-2 as
            // the one it affects.
            Assert.Equal(348m, Convert.ToDecimal(Escalar("select sum(importeAbono) from tblMovimientosCXCDetalle where cargoAbono = 'A' and docuSerie = 'A' and docuNumero = 1 and docuAfectaNumero = 2")));
            Assert.Equal(348m, Convert.ToDecimal(Escalar("select sum(importeCargo) from tblMovimientosCXCDetalle where cargoAbono = 'C' and docuNumero = 2")));
            // 580 − 348 = 232 remains available.
            Assert.Contains("\"DisponibleAnticipo\":232", Llamar("ObtenerAnticiposPorAplicar", new Dictionary<string, object> { { "idCliente", 1 }, { "idEmpresa", 1 } }));
        }

        /// <summary>
        /// Two saves leave one row holding the second save's values. The apostrophe in a column
        /// name is stored and read back intact.
        /// </summary>
        [Fact]
        public void LaConfiguracionDeVentasPorLineaSeGuardaYSeLee()
        {
            var vacia = new Dictionary<string, object>();
            Assert.Equal("", Llamar("ObtenerConfiguracionVentasPorLinea", vacia));
            Llamar("GuardarConfiguracionVentasPorLinea", new Dictionary<string, object> { { "json", "{\"Linea1\":\"10,11\",\"Columna1\":\"TORNILLERIA\"}" } });
            Llamar("GuardarConfiguracionVentasPorLinea", new Dictionary<string, object> { { "json", "{\"Linea1\":\"12\",\"Columna1\":\"O'NEIL\"}" } });
            string leida = Llamar("ObtenerConfiguracionVentasPorLinea", vacia);
            Assert.Contains("\"Linea1\":\"12\"", leida);
            Assert.Contains("\"Columna1\":\"O'NEIL\"", leida);
            Assert.Equal(1, Convert.ToInt32(Escalar("select count(*) from tblConfiguracionVentasPorLinea")));
        }

        [Fact]
        public void LosPorcentajesDeLasNotasDeCreditoPorProntoPagoSeGuardanYSeLeen()
        {
            var vacia = new Dictionary<string, object>();
            Assert.Equal("", Llamar("ObtenerConfiguracionNotaCreditoProntoPago", vacia));
            Llamar("GuardarConfiguracionNotaCreditoProntoPago", new Dictionary<string, object> { { "porcentajeSaldo", "10" }, { "porcentajeMargen", "5" } });
            Llamar("GuardarConfiguracionNotaCreditoProntoPago", new Dictionary<string, object> { { "porcentajeSaldo", "12.5" }, { "porcentajeMargen", "3" } });
            // The second save replaced the first in the single row with id 1. Both percentages
            // come back with six decimals.
            Assert.Equal("{\"Id\":1,\"PorcentajeSaldo\":12.500000,\"PorcentajeMargen\":3.000000}", Llamar("ObtenerConfiguracionNotaCreditoProntoPago", vacia));
        }

        [Fact]
        public void UnTokenDePrecioAutorizaEsePrecioUnaSolaVez()
        {
            // The price goes as text. The six-digit token comes back in the message, and the regex
            // below extracts it.
            string generado = Llamar("GuardarTokenPrecioAutorizar", new Dictionary<string, object> { { "idEmpresa", 1 }, { "idSucursal", 1 }, { "idCliente", 1 }, { "idArticulo", 1 }, { "precio", "85.50" } });
            string token = System.Text.RegularExpressions.Regex.Match(generado, "success:true,message:'(\\d{6})'").Groups[1].Value;
            Assert.NotEqual("", token);
            var uso = new Dictionary<string, object> { { "idEmp", 1 }, { "idSuc", 1 }, { "idCliente", 1 }, { "idArticulo", 1 }, { "precio", "80" }, { "token", token }, { "serie", "A" }, { "folio", 7 } };
            // 80 differs from the authorized 85.50, so it is refused and the token stays usable.
            Assert.StartsWith("{success:false", Llamar("ValidarContrasenaPrecioAutorizado", uso));
            uso["precio"] = "85.50";
            Assert.StartsWith("{success:true", Llamar("ValidarContrasenaPrecioAutorizado", uso));
            // The accepted use records series plus folio, "A7", and user 1.
            Assert.Equal("A7", Escalar("select serieFolio from tblTokensDescuentoPrecio where activo = 0 and idUsuarioUso = 1"));
            Assert.StartsWith("{success:false", Llamar("ValidarContrasenaPrecioAutorizado", uso));
        }

        /// <summary>
        /// Customer 2 lacks idRegimenSAT, so the save stops with the catalogue message and writes
        /// no document.
        /// </summary>
        [Fact]
        public void UnClienteSinRegimenFiscalNoSeFactura()
        {
            Ejecutar("insert into tblClientes (clave, nombre, rfc, idEmpresa, idSucursal) values (2, 'SIN REGIMEN', 'URE180429TM6', 1, 1)");
            string respuesta = Llamar("GuardarVentaMovil", Factura(2, 1));
            Assert.Equal("{success:false, message:'Debe de indicar el Régimen fiscal del Cliente, vaya al catálogo de Clientes.', NumError:0}", respuesta);
            Assert.Equal(0L, Convert.ToInt64(Escalar("select count(*) from tblDocumentosVentasEmitidos")));
        }

        [Fact]
        public void UnaFacturaSeRelacionaSeListaYSeDesrelaciona()
        {
            // A-1 (348) is related to A-2 (116), as the relations popup does once the folio is found.
            Assert.StartsWith("{success:true", Llamar("GuardarVentaMovil", Factura(1, 1)));
            var segunda = Factura(1, 2);
            segunda["strHoraEmision"] = "10:05:00";
            segunda["strVentaPago"] = "[[0,1,1,'" + DateTime.Today.ToString("dd/MM/yyyy") + "',116]]";
            segunda["strVentaDetalle"] = "[" + Renglon(1, "T1", "TORNILLO", 1, 100) + "]";
            Assert.StartsWith("{success:true", Llamar("GuardarVentaMovil", segunda));
            long a1 = Convert.ToInt64(Escalar("select id from tblDocumentosVentasEmitidos where folio = 1"));
            long a2 = Convert.ToInt64(Escalar("select id from tblDocumentosVentasEmitidos where folio = 2"));

            // A-2 relates A-1 by its id sent as text, and A-1 becomes marked copied.
            Assert.Equal("{success:true}", Llamar("AgregarRelacionComprobante", new Dictionary<string, object> { { "idVenta", a2 }, { "idsDocumentoCopia", a1.ToString() } }));
            Assert.True((bool)Escalar("select estaCopiado from tblDocumentosVentasEmitidos where id = " + a1));
            // The list for A-2 carries the relation's own id, which the delete takes.
            string lista = Llamar("BuscarComprobantesRelacionados", new Dictionary<string, object> { { "id", a2 } });
            long relacion = Convert.ToInt64(Escalar("select id from tblComprobantesRelacionados"));
            Assert.Contains("\"Id\":" + relacion + ",", lista);
            Assert.Contains("\"SerieFolio\":\"A1\"", lista);
            Assert.Contains("\"Total\":348", lista);

            Assert.Equal("{success:true}", Llamar("EliminarRelacionComprobante", new Dictionary<string, object> { { "id", relacion } }));
            // Deleting the relation clears A-1's copied mark.
            Assert.False((bool)Escalar("select estaCopiado from tblDocumentosVentasEmitidos where id = " + a1));
            Assert.Equal("[]", Llamar("BuscarComprobantesRelacionados", new Dictionary<string, object> { { "id", a2 } }));
        }

        /// <summary>
        /// Advance A-1 of 580 and invoice A-2 of 348 are related by SQL with 348 used. The audit
        /// prints 348 used and 580 − 348 = 232 left.
        /// </summary>
        [Fact]
        public void UnAnticipoAplicadoSeImprimeEnLaAuditoriaDeAnticipos()
        {
            var anticipo = Factura(1, 1);
            anticipo["strVentaDetalle"] = "[" + Renglon(1, "T1", "Anticipo del bien o servicio", 1, 500) + "]";
            anticipo["strVentaPago"] = "[[0,1,1,'" + DateTime.Today.ToString("dd/MM/yyyy") + "',580]]";
            Assert.StartsWith("{success:true", Llamar("GuardarVentaMovil", anticipo));
            var factura = Factura(1, 2);
            factura["strHoraEmision"] = "10:05:00";
            Assert.StartsWith("{success:true", Llamar("GuardarVentaMovil", factura));
            // The advance A-1 applied to A-2 as the capture screen sends it (jsonAnticiposRelacionados; that screen is not
            // in the client, so the row goes in by SQL).
            Ejecutar("insert into tblDocumentosVentasEmitidosAnticiposRelacionados (idEmpresa, idSucursal, idTipoComprobante, serie, folio, uuid, idAnticipo, utilizado, tipoMoneda, idDocumentoVentaEmitido)"
                + " select a.idEmpresa, a.idSucursal, a.idDocumentoVenta, a.serie, a.folio, 'U-1', a.id, 348, 1, f.id from tblDocumentosVentasEmitidos a, tblDocumentosVentasEmitidos f where a.folio = 1 and f.folio = 2");
            // The audit's range is today, in yyyyMMdd.
            string hoy = DateTime.Today.ToString("yyyyMMdd");
            // One pipe-separated text: from, to, an empty filter, the range's name, the title,
            // then 1 and False.
            var parametros = new Dictionary<string, object> { { "parametros", hoy + "|" + hoy + "||DEL DIA|AUDITORIA DE ANTICIPOS|1|False" } };

            string aplicados = Llamar("ObtenerAnticiposAplicados", parametros, true);
            Assert.Contains("AUDITORIA DE ANTICIPOS DEL DIA", aplicados);
            Assert.Contains("A2", aplicados);
            Assert.Contains("A1", aplicados);
            Assert.Contains("CLIENTE PRUEBA", aplicados);
            // Applied 348 of 580: 232 left.
            Assert.Contains("348.00", aplicados);
            // 232 is the 580 − 348 left.
            Assert.Contains("232.00", aplicados);
            // A filter on customer 2 leaves A2 out of the report.
            parametros["parametros"] = hoy + "|" + hoy + "|cli.clave = 2|DEL DIA|AUDITORIA DE ANTICIPOS|1|False";
            Assert.DoesNotContain("A2", Llamar("ObtenerAnticiposAplicados", parametros, true));
            // The invoiced advances print too (their key had no report class).
            parametros["parametros"] = hoy + "|" + hoy + "||DEL DIA|ANTICIPOS FACTURADOS|1|False";
            // The invoiced advances' report shows A-1's 580.
            string facturados = Llamar("ObtenerAnticiposFacturados", parametros, true);
            Assert.Contains("ANTICIPOS FACTURADOS DEL DIA", facturados);
            Assert.Contains("580.00", facturados);
        }

        [Fact]
        public void LosFormatosDelReporteadorDeVentasSeListanPorNombre()
        {
            // With no layout files yet the list is "[]".
            Assert.Equal("[]", Llamar("ObtenerFormatoImpresionVenta", new Dictionary<string, object>()));
            // The folder must already exist in the application's directory, since
            // File.WriteAllText creates no folders.
            string carpeta = Path.Combine(aplicacion.Directorio, "Reports", "Especiales", "Ventas");
            File.WriteAllText(Path.Combine(carpeta, "VENTAS POR CLIENTE.rpx"), "<ActiveReportsLayout />");
            File.WriteAllText(Path.Combine(carpeta, "LEEME.txt"), "");
            string formatos = Llamar("ObtenerFormatoImpresionVenta", new Dictionary<string, object>());
            // The .rpx file is listed by its name without extension, with Id 1. The .txt file is
            // not listed.
            Assert.Contains("\"Nombre\":\"VENTAS POR CLIENTE\"", formatos);
            Assert.Contains("\"Id\":1,", formatos);
            Assert.DoesNotContain("LEEME", formatos);
        }

        [Fact]
        public void LaAuditoriaDeRecibosDePagoImprimeLasParcialidades()
        {
            // A payment receipt P-1 of customer 1 paying two instalments of A-1 and A-2 (GenerarFacturasParcialidadGlobal
            // saves it once stamped; here by SQL); another one of two days before.
            string hoy = DateTime.Today.ToString("yyyyMMdd"), antes = DateTime.Today.AddDays(-2).ToString("yyyyMMdd");
            Ejecutar("insert into tblDocumentosVentasEmitidosComplementosPagos (fechaPago, formaDePagoP, monto) values ('" + hoy + "', '03', 250); insert into tblDocumentosVentasEmitidosComplementosPagos (fechaPago, formaDePagoP, monto) values ('" + antes + "', '01', 80)");
            // Worked: payment 1 pays instalment 2 of A1 (348 − 150 = 198) and instalment 1 of A2
            // (1,160 − 100 = 1,060). Payment 2 pays A3 (90 − 80 = 10).
            Ejecutar("insert into tblDocumentosVentasEmitidosComplementosPagosDetalle (idComplementoPago, uuid, serie, folio, numeroParcialidad, impSaldoAnterior, impPagado, impSaldoInsoluto) values (1, 'U-A1', 'A', '1', 2, 348, 150, 198), (1, 'U-A2', 'A', '2', 1, 1160, 100, 1060), (2, 'U-A3', 'A', '3', 1, 90, 80, 10)");
            // Receipt P-1 uses payment 1 and is dated today. P-2 uses payment 2 and is dated two
            // days earlier.
            Ejecutar("insert into tblDocumentosVentasEmitidos (idEmpresa, idSucursal, idDocumentoVenta, serie, folio, idCliente, fechaEmision, idComplementoPago, uUID) values (1, 1, 1, 'P', 1, 1, '" + hoy + "', 1, 'AAA'), (1, 1, 1, 'P', 2, 1, '" + antes + "', 2, 'BBB')");

            // The report covers today and customer 1, so P-2's 80.00 is left out.
            string reporte = Llamar("AuditoriaParcialidades", new Dictionary<string, object> { { "parametros", hoy + "|" + hoy + "|cli.clave = 1|DEL DIA|AUDITORIA DE RECIBOS|1" } }, true);

            Assert.Contains("AUDITORIA DE RECIBOS DEL DIA", reporte);
            Assert.Contains("CLIENTE PRUEBA", reporte);
            Assert.Contains("198.00", reporte);
            Assert.Contains("1,060.00", reporte);
            Assert.DoesNotContain("80.00", reporte);
        }

        [Fact]
        public void UnaFacturaConDescuentoPrometidoSeAutorizaParaComision()
        {
            // A-1 by seller 1 with a discount of 5 % promised on its line (the detail's cell 58), A-2 without.
            var prometida = Factura(1, 1);
            prometida["vendedor"] = 1;
            // The row's tail ",'','']" is cells 58 and 59. The replace puts 5 in cell 58, the
            // promised discount, on A-1's first line only.
            prometida["strVentaDetalle"] = "[" + Renglon(1, "T1", "TORNILLO", 2, 100).Replace(",'','']", ",5,'']") + "," + Renglon(2, "T2", "TUERCA", 1, 100) + "]";
            Assert.StartsWith("{success:true", Llamar("GuardarVentaMovil", prometida));
            var otra = Factura(1, 2);
            // Both invoices are by seller 1. A-2 is saved at 10:05.
            otra["vendedor"] = 1;
            otra["strHoraEmision"] = "10:05:00";
            Assert.StartsWith("{success:true", Llamar("GuardarVentaMovil", otra));
            string hoy = DateTime.Today.ToString("yyyyMMdd");
            // Filters by today and seller 1.
            var filtro = new Dictionary<string, object> { { "idEmpresa", 1 }, { "idSucursal", 1 }, { "fechaInicio", hoy }, { "fechaFin", hoy }, { "idVendedor", 1 } };

            string lista = Llamar("ObtenerRelaciondeFacturasParaAutorizar", filtro);
            Assert.Contains("\"Folio\":1,", lista);
            Assert.DoesNotContain("\"Folio\":2,", lista);
            Assert.Contains("\"Autorizado\":false", lista);
            Assert.Contains("\"DescuentoAutorizado\":5", lista);

            // The list goes back with every Autorizado flipped to true, as the screen's grid sends
            // it.
            Assert.Equal("{success:true}", Llamar("AutorizarFacturasenBaseaDescuento", new Dictionary<string, object> { { "idEmpresa", 1 }, { "idSucursal", 1 }, { "facturas", lista.Replace("\"Autorizado\":false", "\"Autorizado\":true") } }));
            // The authorizing user is the session's user 1.
            Assert.Equal(1, Convert.ToInt32(Escalar("select idUsuarioAutorizaPagarComisiones from tblDocumentosVentasEmitidos where folio = 1 and autorizacionPagarComisiones = 1")));
            Assert.Contains("\"Autorizado\":true", Llamar("ObtenerRelaciondeFacturasParaAutorizar", filtro));
            // Its promise taken back (the screen's delete), it leaves the list.
            Llamar("DesmarcarFacturaParaNotaCredito", new Dictionary<string, object> { { "idVenta", Convert.ToInt64(Escalar("select id from tblDocumentosVentasEmitidos where folio = 1")) } });
            // Once its promise is taken back, A-1 leaves the list, which is then empty.
            Assert.Equal("[]", Llamar("ObtenerRelaciondeFacturasParaAutorizar", filtro));
        }

        [Fact]
        public void LaFotoDeUnaPersonaSeGuardaDondeLaPantallaLaLee()
        {
            byte[] foto = { 0xFF, 0xD8, 0xFF, 0xE0, 1, 2, 3 };
            // The bytes go as the request body and are saved byte for byte under PersonalImagenes
            // with the file name sent.
            Assert.Equal("{success:true}", Llamar("SubirImagenPersonal", new Dictionary<string, object> { { "nombreArchivo", "7.jpg" } }, cuerpo: foto));
            Assert.Equal(foto, File.ReadAllBytes(Path.Combine(aplicacion.Directorio, "PersonalImagenes", "7.jpg")));
        }

        /// <summary>
        /// A-1's lines found for the purchase-sale commission: TORNILLO with quantity 2 and amount
        /// 200. Folio 9 gives an empty list inside a success message.
        /// </summary>
        [Fact]
        public void LasLineasDeUnaFacturaSeBuscanParaLaComisionCompraVenta()
        {
            Assert.StartsWith("{success:true", Llamar("GuardarVentaMovil", Factura(1, 1)));
            var buscar = new Dictionary<string, object> { { "idEmpresa", 1 }, { "idSucursal", 1 }, { "serie", "A" }, { "folio", 1 }, { "compraVenta", 2 } };

            string respuesta = Llamar("BuscarComprobante", buscar);

            Assert.StartsWith("{success:true, message:'[", respuesta);
            Assert.Contains("\"ArticuloNombre\":\"TORNILLO\"", respuesta);
            Assert.Contains("\"Cantidad\":2", respuesta);
            Assert.Contains("\"Importe\":200", respuesta);
            Assert.Contains("\"ClienteProveedorNombre\":\"CLIENTE PRUEBA\"", respuesta);
            buscar["folio"] = 9;
            Assert.Equal("{success:true, message:'[]'}", Llamar("BuscarComprobante", buscar));
        }

        /// <summary>
        /// The purchase-sale commission's invoices of today: A-1 and A-2, each with its balance; less the ids the screen
        /// already holds (A-1's).
        /// </summary>
        [Fact]
        public void LasFacturasPendientesDeComisionCompraVentaSeListanSinLasYaIncluidas()
        {
            for (int folio = 1; folio <= 2; folio++)
            {
                var factura = Factura(1, folio);
                // Example: folio 1 at 10:00:00, folio 2 at 11:00:00. The hour between them lets
                // the same total of 348 be saved twice.
                factura["strHoraEmision"] = (9 + folio) + ":00:00";
                Assert.StartsWith("{success:true", Llamar("GuardarVentaMovil", factura));
            }
            string hoy = DateTime.Today.ToString("yyyyMMdd");
            // ids empty: nothing is excluded.
            var buscar = new Dictionary<string, object> { { "idEmpresa", 1 }, { "idSucursal", 1 }, { "fechaInicio", hoy }, { "fechaFin", hoy }, { "ids", "" } };

            string respuesta = Llamar("ObtenerFacturasPendientesIncluirRelacion", buscar);

            Assert.Contains("\"Folio\":1", respuesta);
            Assert.Contains("\"Folio\":2", respuesta);
            Assert.Contains("\"ClienteProveedorNombre\":\"CLIENTE PRUEBA\"", respuesta);
            Assert.Contains("\"Saldo\":348", respuesta);
            // A-1's id excluded, only folio 2 remains.
            buscar["ids"] = Escalar("select id from tblDocumentosVentasEmitidos where folio = 1").ToString();
            respuesta = Llamar("ObtenerFacturasPendientesIncluirRelacion", buscar);
            Assert.DoesNotContain("\"Folio\":1,", respuesta);
            Assert.Contains("\"Folio\":2", respuesta);
        }

        /// <summary>
        /// A fuel consumption line whose purchase is paid in a cheque is not deleted ("1"); once the cheque is cancelled,
        /// or for a line of another purchase, it is ("0").
        /// </summary>
        [Fact]
        public void UnConsumoDeCombustiblePagadoEnChequeNoSeElimina()
        {
            // Two consumption lines of load 1: 40 for purchase 50 and 20 for purchase 51. The
            // cheque's detail pays purchase 50 with 900.
            Ejecutar("insert into tblConsumosCombustiblesDetalle (idEmpresa, idSucursal, idControldeCargasCombustible, cantidad, idDocumentosComprasEmitidos) values (1, 1, 1, 40, 50), (1, 1, 1, 20, 51)");
            Ejecutar("insert into tblCheques (idEmpresa, idSucursal, idTipoPago, idChequera, folio, fechaEmision) values (1, 1, 1, 1, 100, getdate())");
            Ejecutar("insert into tblChequeDetalle (idCheque, idEmpresa, idSucursal, idCompra, importe) select id, 1, 1, 50, 900 from tblCheques");
            // Finds the line by its quantity, so 40 means purchase 50 and 20 means purchase 51.
            // Escalar's value is converted to the parameter's type by Peticion.
            Func<int, string> validar = cantidad => Llamar("ValidarDetalleEliminarDetalleConsumo", new Dictionary<string, object> { { "idEmpresa", 1 }, { "idSucursal", 1 },
                { "idConsumosCombustiblesDetalle", Escalar("select id from tblConsumosCombustiblesDetalle where cantidad = " + cantidad) } });

            Assert.Contains("message:'1'", validar(40));
            Assert.Contains("message:'0'", validar(20));
            // Once the cheque has a cancellation date, purchase 50's line is no longer held and
            // answers '0'.
            Ejecutar("update tblCheques set fechaCancelacion = getdate()");
            Assert.Contains("message:'0'", validar(40));
        }

        [Fact]
        public void UnaFacturaGuardadaSeModificaConSuCargoYSuSalida()
        {
            Assert.StartsWith("{success:true", Llamar("GuardarVentaMovil", Factura(1, 1)));
            long id = Convert.ToInt64(Escalar("select id from tblDocumentosVentasEmitidos where serie = 'A' and folio = 1"));
            // The customer's address (the customers' screen saves one; the sale's full read needs it).
            Ejecutar("insert into tblDirecciones (geneCalle, geneCP) values ('JUAREZ 10', '80000'); update tblClientes set idDireccion = (select max(id) from tblDirecciones) where clave = 1");
            // The same invoice saved again with one line of 1 TORNILLO (116).
            var cambio = Factura(1, 1);
            // iId set to the saved id makes the save update A-1 instead of adding a document.
            cambio["iId"] = id;
            cambio["strVentaPago"] = "[[0,1,1,'" + DateTime.Today.ToString("dd/MM/yyyy") + "',116]]";
            // The new single line is 1×100, total 116.
            cambio["strVentaDetalle"] = "[" + Renglon(1, "T1", "TORNILLO", 1, 100) + "]";

            Assert.StartsWith("{success:true", Llamar("GuardarVentaMovil", cambio));

            // Still one document, with total 116 and one detail row.
            Assert.Equal(1L, Convert.ToInt64(Escalar("select count(*) from tblDocumentosVentasEmitidos")));
            Assert.Equal(116m, Convert.ToDecimal(Escalar("select totalComprobante from tblDocumentosVentasEmitidos where id = " + id)));
            Assert.Equal(1L, Convert.ToInt64(Escalar("select count(*) from tblDocumentosVentasEmitidosDetalle where idDocumentoVentaEmitido = " + id)));
            // One charge of the new total, and the stock exit of the new line only.
            Assert.Equal("116.000000", Convert.ToString(Escalar("select string_agg(cast(importeCargo as varchar(30)), ',') from tblMovimientosCXCDetalle where cargoAbono = 'C' and docuSerie = 'A' and docuNumero = 1"), System.Globalization.CultureInfo.InvariantCulture));
            // The charges of A-1 join to a single 116, and the stock exit now counts only the new
            // line's 1.
            Assert.Equal(1m, Convert.ToDecimal(Escalar("select sum(cantidadVenta) from tblMovimientosInventariosDetalle where comprobanteSerie = 'A' and comprobanteFolio = 1")));
        }

        /// <summary>
        /// A-1 is stamped, then cancelled with refacturar, which saves a replacement related to the
        /// cancelled UUID. The companion database is dropped before the checks, which read only the
        /// main database.
        /// </summary>
        [Fact]
        public void UnaFacturaPueCanceladaSeRefacturaConSuCfdiRelacionado()
        {
            var xmls = new BaseDatos { Servidor = entidad.Servidor, Login = entidad.Login, Password = entidad.Password, NombreBaseDatos = entidad.NombreBaseDatos + "_XML" };
            dao.CrearBaseDatos(xmls);
            string respuesta, uuid;
            long id;
            try
            {
                // A-1 stamped as UnaFacturaSeTimbraConElCsdDeSuSerieAlImprimirla does; its series' folios in force, by SQL (the series screen saves them).
                SerieTimbrada(xmls.NombreBaseDatos);
                // Folios 1 to 1000 for series row 1, in force from yesterday.
                Ejecutar("insert into tblFolios (idSerieFolioDocumento, vigDesde, vigHasta, folioDesde, folioHasta) values (1, dateadd(day, -1, getdate()), dateadd(year, 1, getdate()), 1, 1000)");
                Assert.StartsWith("{success:true", Llamar("GuardarVentaMovil", Factura(1, 1)));
                id = Convert.ToInt64(Escalar("select id from tblDocumentosVentasEmitidos where serie = 'A' and folio = 1"));
                Assert.StartsWith("{success:true", Llamar("ImprimirVentaSL", new Dictionary<string, object> { { "idVenta", id }, { "tipo", 1 } }));
                // The cancelled invoice's UUID, compared below with the replacement's related
                // CFDI.
                uuid = (string)Escalar("select uuid from tblDocumentosVentasEmitidos where id = " + id);

                // refacturar and bRefacturaPUE ask for the replacement. Its expiry date goes
                // empty.
                respuesta = Llamar("CancelarFacturaPUE", new Dictionary<string, object> { { "idCancelar", id }, { "refacturar", true }, { "strFechaVencimiento", "" }, { "concepto", "REFACTURACION" }, { "bRefacturaPUE", true } });
            }
            finally
            {
                dao.EliminarBaseDatos(xmls);
            }

            // The only other document is the replacement.
            long nueva = Convert.ToInt64(Escalar("select id from tblDocumentosVentasEmitidos where id <> " + id));
            // The answer is the cancelled id and the new id separated by '|'.
            Assert.Equal("{success:true, message:'" + id + "|" + nueva + "'}", respuesta);
            // The replacement keeps A-1's subtotal of 300.
            Assert.Equal(300m, Convert.ToDecimal(Escalar("select totalSubtotal from tblDocumentosVentasEmitidos where id = " + nueva)));
            // The replacement keeps its relation "04" to the cancelled invoice's UUID.
            Assert.Equal("04", Escalar("select tr.clave from tblDocumentosVentasEmitidos doc join tblc_TipoRelacion tr on tr.id = doc.idTipoRelacion where doc.id = " + nueva));
            // The related CFDI row carries A-1's UUID and relation type id 4.
            Assert.Equal(uuid + "|4", Escalar("select uuid + '|' + cast(idTipoRelacion as varchar(5)) from tblDocumentosVentasEmitidosCfdiRelacionado where idVenta = " + nueva));
        }

        [Fact]
        public void UnaReimpresionConMotivoQuedaEnLaBitacora()
        {
            Assert.StartsWith("{success:true", Llamar("GuardarVentaMovil", Factura(1, 1)));
            long id = Convert.ToInt64(Escalar("select id from tblDocumentosVentasEmitidos"));
            // A reprint without a reason writes nothing to the log.
            Llamar("MarcarComprobanteComoImpreso", new Dictionary<string, object> { { "idComprobante", id }, { "esImpreso", true }, { "motivoReimpresion", "" } });
            Assert.Equal(0L, Convert.ToInt64(Escalar("select count(*) from tblBitacoraReimpresiones")));
            Llamar("MarcarComprobanteComoImpreso", new Dictionary<string, object> { { "idComprobante", id }, { "esImpreso", true }, { "motivoReimpresion", "PAPEL ATASCADO" } });
            // With a reason, one row is written: series and folio "A1", the reason and user 1.
            Assert.Equal("A1|PAPEL ATASCADO|1", Escalar("select serieFolio + '|' + motivo + '|' + cast(idUsuario as varchar(5)) from tblBitacoraReimpresiones"));
        }

        [Fact]
        public void LaFirmaDeEntregaDeUnDocumentoSeDaSiExiste()
        {
            aplicacion.Dato("idBaseDatos", "7");
            // nombre is the image's file name. The document is named by type, series and folio.
            var parametros = new Dictionary<string, object> { { "nombre", "1A1.png" }, { "idEmpresa", 1 }, { "idSucursal", 1 }, { "idTipodeComprobante", 1L }, { "serie", "A" }, { "folio", "1" } };
            // No file yet, so the answer is empty.
            Assert.Equal("", Llamar("MostrarImagenFirmaSL", parametros));
            // The folder is Archivos, then database id 7, company 1, branch 1 and FirmasEntregas.
            string carpeta = Path.Combine(aplicacion.Directorio, "Archivos", "7", "1", "1", "FirmasEntregas");
            Directory.CreateDirectory(carpeta);
            File.WriteAllBytes(Path.Combine(carpeta, "1A1.png"), new byte[] { 137, 80, 78, 71 });
            // Once the file exists, the answer is its path's parts joined with '|'.
            Assert.Equal("Archivos|7|1|1|FirmasEntregas|1A1.png", Llamar("MostrarImagenFirmaSL", parametros));
            parametros["esDevolucion"] = true;
            // With esDevolucion set, the same file is not found and the answer is empty.
            Assert.Equal("", Llamar("MostrarImagenFirmaSL", parametros));
        }

        [Fact]
        public void UnaRequisicionSeVerificaPorSucursalSerieYFolio()
        {
            // A requisition type (kind 24) with its series R, as the invoice type and series A of Catalogos().
            Ejecutar("insert into tblDocumentosVentas (clave, nombre, idComprobanteTipo) values (24, 'REQUISICION', (select id from tblTiposDocumentos where clave = 24))");
            // The requisition type gets effect 'I' and inventory account and concept 1, like the
            // invoice type.
            Ejecutar("update tblDocumentosVentas set idEfecto = (select id from tblEfectosCFD where clave = 'I'), idCuentaInventario = 1, idConceptoInventario = 1 where clave = 24");
            Ejecutar("insert into tblSeriesFoliosDocumentos (idEmpresa, idSucursal, idTipoDocto, serie, idEsquema, alta) values (1, 1, (select id from tblDocumentosVentas where clave = 24), 'R', (select id from tblEsquemasCFDs where clave = 10), getdate())");
            var requisicion = Factura(1, 1);
            // The requisition type's id is looked up by its clave 24.
            requisicion["iDocumento"] = Convert.ToInt32(Escalar("select id from tblDocumentosVentas where clave = 24"));
            requisicion["strSerie"] = "R";
            Assert.StartsWith("{success:true", Llamar("GuardarVentaMovil", requisicion));
            Assert.StartsWith("{success:true", Llamar("GuardarVentaMovil", Factura(1, 1)));

            // The branch goes as text and the folio as long. The answer is "1" or "0".
            Func<string, int, string> verificar = (serie, folio) => Llamar("VerifacionExisteRequisicion", new Dictionary<string, object> { { "sucursal", "1" }, { "serie", serie }, { "folio", (long)folio } });
            Assert.Equal("1", verificar("R", 1));
            Assert.Equal("0", verificar("R", 2));
            // Invoice A-1 is no requisition.
            Assert.Equal("0", verificar("A", 1));
        }

        [Fact]
        public void UnaVentaSeMarcaComoSurtidaPorSuUsuario()
        {
            Assert.StartsWith("{success:true", Llamar("GuardarVentaMovil", Factura(1, 1)));
            long id = Convert.ToInt64(Escalar("select id from tblDocumentosVentasEmitidos"));
            Assert.Equal("{success:true, message:''}", Llamar("MarcarComoSurtidoComprobante", new Dictionary<string, object> { { "idVenta", id } }));
            // The sale is marked supplied with a date, by the session's user 1.
            Assert.Equal(1L, Convert.ToInt64(Escalar("select count(*) from tblDocumentosVentasEmitidos where surtido = 1 and idUsuarioMarcoSurtido = 1 and fechaMarcoSurtido is not null and id = " + id)));
        }

        [Fact]
        public void LasSeriesDeUnTipoDeDocumentoSeDanConSusDatosDeCaptura()
        {
            // Series A gets a name, the scale settings and the no-change-customer flag, all read
            // back for type 1.
            Ejecutar("update tblSeriesFoliosDocumentos set nombre = 'FACTURAS', utilizaBascula = 1, configuracionBascula = 'COM1', noCambiarCliente = 1 where serie = 'A'");
            string series = Llamar("ObtenerInformacionSerie", new Dictionary<string, object> { { "idEmpresa", 1 }, { "idSucursal", 1 }, { "idTipoDocto", 1 } });
            Assert.Contains("\"Clave\":\"A\"", series);
            Assert.Contains("\"ConfiguracionBascula\":\"COM1\"", series);
            Assert.Contains("\"NoCambiarCliente\":true", series);
            Assert.Contains("\"UtilizaBascula\":true", series);
            // Type 9 has no series: "[]".
            Assert.Equal("[]", Llamar("ObtenerInformacionSerie", new Dictionary<string, object> { { "idEmpresa", 1 }, { "idSucursal", 1 }, { "idTipoDocto", 9 } }));
        }

        [Fact]
        public void UnaCargaDeCombustibleConConsumosPagadosEnChequeNoSeElimina()
        {
            // Load 1's consumptions: purchases 50 (paid by a cheque) and 51; load 2's: purchase 52 (by SQL, as UnConsumoDeCombustiblePagadoEnChequeNoSeElimina).
            Ejecutar("insert into tblConsumosCombustiblesDetalle (idEmpresa, idSucursal, idControldeCargasCombustible, cantidad, idDocumentosComprasEmitidos) values (1, 1, 1, 40, 50), (1, 1, 1, 20, 51), (1, 1, 2, 10, 52)");
            // Load 1 has purchase 50 paid by the cheque, so it answers '1'. Load 2's purchase 52
            // is in no cheque, so it answers '0'.
            Ejecutar("insert into tblCheques (idEmpresa, idSucursal, idTipoPago, idChequera, folio, fechaEmision) values (1, 1, 1, 1, 100, getdate())");
            Ejecutar("insert into tblChequeDetalle (idCheque, idEmpresa, idSucursal, idCompra, importe) select id, 1, 1, 50, 900 from tblCheques");
            Func<int, string> validar = carga => Llamar("ConsumosCombustiblesDetalleEnCheque", new Dictionary<string, object> { { "idControldeCargasCombustible", carga } });

            Assert.Contains("message:'1'", validar(1));
            Assert.Contains("message:'0'", validar(2));
        }

        [Fact]
        public void LosXmlsRecibidosSeAsignanAUnUsuarioDeCajaSePaganYSeDesasignan()
        {
            // Two received CFDIs (the SAT download saves them), a cashier user and a kind of reimbursement (their catalogues' screens), by SQL.
            Ejecutar("insert into tblCFD (UUID, totalImporte) values ('11111111-1111-1111-1111-111111111111', 116), ('22222222-2222-2222-2222-222222222222', 58)");
            // Two CFDI rows with ids 1 and 2 and totals 116 and 58, then cashier 1 and
            // reimbursement kind 1.
            Ejecutar("insert into tblUsuariosCajas (clave, nombre) values (1, 'CAJERO UNO'); insert into tblTiposReposicionesXml (nombre) values ('GASTOS DE VIAJE')");
            // Each entry assigns a CFDI by IdCFD to cashier 1 and kind 1: 100 + 16 = 116 and 50 +
            // 8 = 58.
            string asignar = "[{\"IdCFD\":1,\"Usuario\":{\"Id\":1},\"TipoReposicion\":{\"Id\":1},\"SubtotalReponer\":100,\"IvaReponer\":16,\"TotalReponer\":116},"
                + "{\"IdCFD\":2,\"Usuario\":{\"Id\":1},\"TipoReposicion\":{\"Id\":1},\"SubtotalReponer\":50,\"IvaReponer\":8,\"TotalReponer\":58}]";
            Assert.Equal("{success:true}", Llamar("AsignarXMLUsuarioCaja", new Dictionary<string, object> { { "jsonDetalle", asignar } }));
            // CFDI 1 takes the cashier's and kind's names and 116 as its paid total.
            Assert.Equal("CAJERO UNO|GASTOS DE VIAJE|116.000000", Escalar("select nombreUsuarioAsignado + '|' + nombreTipoReposicion + '|' + cast(totalPagado as varchar(30)) from tblCFD where id = 1"));

            // The first is paid (its policy 3 of kind 1): a paid one is not unassigned.
            string pagos = "[{\"IdsComprobantes\":\"1\",\"NumeroPoliza\":3,\"TipoPoliza\":{\"Id\":1},\"FormaPago\":\"03\"}]";
            // On FiscalController: marks CFDI 1 paid with policy 3 of kind 1 and form 03.
            Assert.Equal("{success:true}", Llamar("ActualizarXmlsPagados", new Dictionary<string, object> { { "json", pagos } }, controlador: "FiscalController"));
            Assert.Equal(1L, Convert.ToInt64(Escalar("select count(*) from tblCFD where xmlPagado = 1 and numeroPoliza = 3 and idTipoPoliza = 1 and formaPagoReposicion = '03' and id = 1")));
            // Unassigning both leaves the paid CFDI 1 assigned and clears CFDI 2's user and date.
            Assert.Equal("{success:true}", Llamar("DesasignarXML", new Dictionary<string, object> { { "ids", "1,2" } }));
            Assert.Equal(1L, Convert.ToInt64(Escalar("select count(*) from tblCFD where idUsuarioAsignado = 1 and id = 1")));
            Assert.Equal(1L, Convert.ToInt64(Escalar("select count(*) from tblCFD where id = 2 and idUsuarioAsignado is null and fechaAsignacionXML is null")));
        }

        [Fact]
        public void UnPrecioAutorizadoEnUnRenglonQuedaEnLaBitacoraYSeImprimeEnLaAuditoria()
        {
            // The first line carries the capture screen's authorisation (columns 96-99): logged, by user 1, from 150 to 100.
            var factura = Factura(1, 1);
            // The helper row is cut before its closing bracket and extended with 36 '' cells (60
            // to 95). The four values then land in cells 96 to 99: true, user 1, 150 and 100.
            string renglon = Renglon(1, "T1", "TORNILLO", 2, 100);
            factura["strVentaDetalle"] = "[" + renglon.Substring(0, renglon.Length - 1) + string.Concat(Enumerable.Repeat(",''", 36)) + ",true,1,150,100]," + Renglon(2, "T2", "TUERCA", 1, 100) + "]";
            Assert.StartsWith("{success:true", Llamar("GuardarVentaMovil", factura));
            // One log row: series A, folio 1, price 150 before, 100 after, difference 150 − 100 =
            // 50.
            Assert.Equal("A|1|150.000000|100.000000|50.000000|1", Convert.ToString(Escalar("select serie + '|' + cast(folio as varchar) + '|' + cast(precioAnterior as varchar) + '|' + cast(precioNuevo as varchar) + '|' + cast(diferencia as varchar) + '|' + cast(count(*) over () as varchar) from tblBitacoraControlDescuento where idArticulo = 1 and idUsuarioAutoriza = 1")));

            // The audit screen's parameters (title, filter, range, from, to) and its print.
            string hoy = DateTime.Today.ToString("yyyyMMdd");
            // Title, a filter on series A, range HOY, then today as from and to. Printed, the
            // answer holds only the logged TORNILLO line.
            string impreso = Llamar("GuardarParametrosAuditoriaDescuentos", new Dictionary<string, object> { { "parametros", "AUDITORIA DE DESCUENTOS| and (bd.serie = 'A') |HOY|" + hoy + "|" + hoy } }, imprimir: true);
            Assert.Contains("CLIENTE PRUEBA", impreso);
            Assert.Contains("TORNILLO", impreso);
            Assert.Contains("150.00", impreso);
            Assert.Contains("50.00", impreso);
            Assert.DoesNotContain("TUERCA", impreso);
        }

        [Fact]
        public void UnaNotaDeCreditoAutomaticaSeImprimeConLaFacturaQueRelaciona()
        {
            Assert.StartsWith("{success:true", Llamar("GuardarVentaMovil", Factura(1, 1)));
            // A credit-note type (kind 50) with its series N and the note N-1 of 1×100; no path of the program marks a
            // note automatic or writes the invoices it relates (the capture screen that sends them is not in the
            // sources), so both go in by SQL: A-1 (348) with 5 % paid in 10 days.
            Ejecutar("insert into tblDocumentosVentas (clave, nombre, idComprobanteTipo, idEfecto) values (2, 'NOTA DE CREDITO', (select id from tblTiposDocumentos where clave = 50), (select id from tblEfectosCFD where clave = 'E'))");
            // The new note type is the highest id.
            int tipo = Convert.ToInt32(Escalar("select max(id) from tblDocumentosVentas"));
            Ejecutar("insert into tblSeriesFoliosDocumentos (idEmpresa, idSucursal, idTipoDocto, serie, idEsquema, alta) values (1, 1, " + tipo + ", 'N', (select id from tblEsquemasCFDs where clave = 10), getdate())");
            var nota = Factura(1, 1);
            nota["iDocumento"] = tipo;
            nota["strSerie"] = "N";
            // Saved five minutes after A-1.
            nota["strHoraEmision"] = "10:05:00";
            nota["strVentaPago"] = "[[0,1,1,'" + DateTime.Today.ToString("dd/MM/yyyy") + "',116]]";
            nota["strVentaDetalle"] = "[" + Renglon(1, "T1", "TORNILLO", 1, 100) + "]";
            Assert.StartsWith("{success:true", Llamar("GuardarVentaMovil", nota));
            // Marks N-1 automatic by SQL.
            Ejecutar("update tblDocumentosVentasEmitidos set esNotaCreditoAutomatica = 1 where serie = 'N'");
            // The related invoice A-1: total 348, 5%, 17.40 = 348 × 0.05, paid in 10 days.
            Ejecutar("insert into tblVentsaNotasCreditosRelacionadas (idVenta, serie, folio, fechaEmision, total, porcentajeDescuento, importeDescuento, diasEnPagar) select id, 'A', 1, getdate(), 348, 5, 17.40, 10 from tblDocumentosVentasEmitidos where serie = 'N'");

            string hoy = DateTime.Today.ToString("yyyyMMdd");
            // The printed report holds both documents, the total and the discount.
            string impreso = Llamar("ReporteNotasCreditoAutomaticas", new Dictionary<string, object> { { "fechaInicio", hoy }, { "fechaFin", hoy }, { "sql", " and 1=1 " }, { "rangoFecha", "HOY" }, { "nombreReporte", "NOTAS AUTOMATICAS" }, { "separarSucursal", false }, { "detalle", true }, { "serie", "" }, { "folio", "" } }, imprimir: true);
            Assert.Contains("CLIENTE PRUEBA", impreso);
            Assert.Contains("A1", impreso);
            Assert.Contains("N1", impreso);
            Assert.Contains("348.00", impreso);
            Assert.Contains("17.40", impreso);
        }

        [Fact]
        public void UnaFacturaTimbradaSeEnviaPorCorreoConSuCfdiYSuPdf()
        {
            var xmls = new BaseDatos { Servidor = entidad.Servidor, Login = entidad.Login, Password = entidad.Password, NombreBaseDatos = entidad.NombreBaseDatos + "_XML" };
            dao.CrearBaseDatos(xmls);
            try
            {
                SerieTimbrada(xmls.NombreBaseDatos);
                Assert.StartsWith("{success:true", Llamar("GuardarVentaMovil", Factura(1, 1)));
                Assert.StartsWith("{success:true", Llamar("ImprimirVentaSL", new Dictionary<string, object> { { "idVenta", 1L }, { "tipo", 1 } }));
                // The company's sales mail account (its configuration screen), at the SMTP stand-in.
                int puerto = new Random().Next(30000, 40000);
                foreach (var campo in new[] { "ServidorSMTP|127.0.0.1", "PuertoSMTP|" + puerto, "SMTPSSL|False", "UsuarioSMTP|ventas", "ContrasenaSMTP|secreto", "CorreoElectronico|ventas@empresa.mx" })
                    Ejecutar("insert into tblConfiguracionGlobal (campo, valor, idEmpresa, idSucursal) values ('" + campo.Split('|')[0] + "', '" + campo.Split('|')[1] + "', 1, 1)");
                // The SMTP program's path. Its received mails are stored as .eml files in the
                // Buzon folder beside it.
                string exe = SuperADMINISTRADOR.Tests.Web.BaseDatosUtileriasTests.ExeSmtp();
                string buzon = Path.Combine(Path.GetDirectoryName(exe), "Buzon");
                // Runs under mono with the port, drawn from 30000 to 39999 since Random.Next
                // excludes its upper bound, as its argument. Output is redirected so its first
                // line can be awaited.
                using (var smtp = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("mono", "\"" + exe + "\" " + puerto) { UseShellExecute = false, RedirectStandardOutput = true }))
                {
                    try
                    {
                        // No mail is sent until the process has written its first line.
                        smtp.StandardOutput.ReadLine();
                        // The mail popup's CFDI: the sale's stamped CFDI, whose id goes to Fiscal/EnviarComprobantes.
                        string cfd = Convert.ToString(Escalar("select id from tblCFD"));
                        // The popup's call returns the sale's tblCFD id as its message.
                        Assert.Equal("{\"success\":true, \"message\":" + cfd + "}", Llamar("GuardarParametrosCFDSL", new Dictionary<string, object> { { "id", 1L }, { "tipoBusqueda", "Emitido" } }));
                        var enviar = new Dictionary<string, object> { { "ids", cfd }, { "tipoBusqueda", "Emitido" }, { "cuentaCorreo", "cfdi@correo.mx" }, { "bEmpaquetar", false }, { "mensajeCorreo", "" } };
                        Assert.Equal("{success:true,message:''}", Llamar("EnviarComprobantes", enviar, controlador: "FiscalController"));
                        // Among the stored mails, the newest one for the CFDI's recipient must
                        // carry the XML named from the issuer's RFC, A1 and the receiver's RFC.
                        Assert.Contains("filename=EKU9003173C9_A1_URE180429TM6.xml", Directory.GetFiles(buzon, "*.eml").OrderBy(f => File.GetLastWriteTimeUtc(f)).Select(File.ReadAllText).Last(t => t.Contains("X-Envelope-To: cfdi@correo.mx")));
                        // The document by itself: its PDF, to both addresses.
                        Assert.Equal("{success:true}", Llamar("EnviarComprobanteCBB", new Dictionary<string, object> { { "idVenta", 1L }, { "para", "cliente@correo.mx;otro@correo.mx" } }));
                        // The PDF mail goes to both recipients of the semicolon list, from the
                        // configured sales account.
                        string correo = Directory.GetFiles(buzon, "*.eml").OrderBy(f => File.GetLastWriteTimeUtc(f)).Select(File.ReadAllText).Last(t => t.Contains("X-Envelope-To: cliente@correo.mx, otro@correo.mx"));
                        Assert.Contains("ventas@empresa.mx", correo);
                        Assert.Contains("application/pdf", correo);
                    }
                    finally
                    {
                        // Killed in the finally, so a failed check does not leave the process
                        // running.
                        smtp.Kill();
                    }
                }
            }
            finally
            {
                dao.EliminarBaseDatos(xmls);
            }
        }

        [Fact]
        public void UnaCotizacionDelCotizadorSNSeImprimeConSusPartidas()
        {
            // The SN quoting screen's options: its save stops at the licence check, so they go in by SQL; its screen reads them back.
            Func<object, Dictionary<string, object>> obj = o => new Dictionary<string, object> { { "obj", VelleLio.Base.Security.EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(o)) } };
            var opciones = new SuperADMINISTRADOR.Core.CotizadorSNOtrasOpciones { FormatoCFD = "COTIZACION", FormasPago = "CONTADO", Firma = "GERENTE", Detalle = new List<SuperADMINISTRADOR.Core.CotizadorSNOtrasOpcionesDetalle>() };
            // obj serializes with JsonManager and encodes with EncryptionHelper.Base64Encode under
            // the name "obj". The save's licence refusal surfaces as the wrapped
            // InvalidOperationException.
            Assert.Contains("clave de acceso", Assert.Throws<InvalidOperationException>(() => Llamar("GuardarActualizarCotizadorSNOtrasOpciones", obj(opciones))).Message);
            Ejecutar("insert into tblCotizadorSNOtrasOpciones (formatoCFD, formasPago, firma) values ('COTIZACION', 'CONTADO', 'GERENTE')");
            Assert.Contains("\"FormatoCFD\":\"COTIZACION\"", Llamar("ObtenerCotizadorSNOtrasOpciones", new Dictionary<string, object>()));

            // A quote of a licence of two modules (one chosen) for 5 users and a year of support.
            var licencia = new SuperADMINISTRADOR.Core.CotizacionSNDetalle { Nombre = "LICENCIA", Cantidad = 5, Total = 25000m, Detalle = new List<SuperADMINISTRADOR.Core.CotizacionSNArticuloDetalle>
            {
                new SuperADMINISTRADOR.Core.CotizacionSNArticuloDetalle { NombreModulo = "VENTAS", Precio = 25000m, Seleccionado = true },
                new SuperADMINISTRADOR.Core.CotizacionSNArticuloDetalle { NombreModulo = "NOMINA", Precio = 9000m, Seleccionado = false },
            } };
            // The quote's two lines: the licence of 25,000 with VENTAS chosen and NOMINA not, and
            // a year of support of 5,000.
            var soporte = new SuperADMINISTRADOR.Core.CotizacionSNDetalle { Nombre = "SOPORTE ANUAL", Cantidad = 1, Total = 5000m, Detalle = new List<SuperADMINISTRADOR.Core.CotizacionSNArticuloDetalle>() };
            var cotizacion = new SuperADMINISTRADOR.Core.CotizacionSN
            {
                Nombre = "SISTEMA INTEGRAL", Empresa = new SuperADMINISTRADOR.Core.EmpresaDTO { Id = 1, Clave = 1, Nombre = "EMPRESA PRUEBA" }, Sucursal = new SuperADMINISTRADOR.Core.SucursalDTO { Id = 1, Clave = 1, Nombre = "MATRIZ" },
                Prospecto = new SuperADMINISTRADOR.Core.Prospecto { Nombre = "PROSPECTO UNO" }, TiempoImplantacion = "3 MESES", Detalle = new List<SuperADMINISTRADOR.Core.CotizacionSNDetalle> { licencia, soporte },
            };
            // Printed: the chosen VENTAS appears and the unchosen NOMINA does not. Amounts print
            // with thousands separators.
            string impreso = Llamar("GuardarParametrosCotizacionSN", obj(cotizacion), imprimir: true);
            Assert.Contains("PROSPECTO UNO", impreso);
            Assert.Contains("VENTAS", impreso);
            Assert.DoesNotContain("NOMINA", impreso);
            Assert.Contains("25,000.00", impreso);
            Assert.Contains("SOPORTE ANUAL", impreso);
            Assert.Contains("5,000.00", impreso);
        }

        [Fact]
        public void UnaVentaConUnCargoExtraDelCatalogoSeGuarda()
        {
            // The sales' other charges catalogue (its generic save stops at the licence check): a prorated freight.
            Ejecutar("insert into tblOtrosCargos (idEmpresa, idSucursal, clave, nombre, etiqueta, prorrateado, apareceTotales, aplicaComoCargo) values (1, 1, 1, 'FLETE', 'FLETE', 1, 1, 1)");
            // The catalogue row read by its id 1.
            string cargo = Llamar("ObtenerOtroCargoPorId", new Dictionary<string, object> { { "id", 1 } });
            Assert.Contains("\"Nombre\":\"FLETE\"", cargo);
            Assert.Contains("\"Prorrateado\":true", cargo);
            var factura = Factura(1, 1);
            // The invoice names other charge 1 with 50.
            factura["idCargoExtra"] = 1;
            factura["importeCargoExtra"] = 50m;
            Assert.StartsWith("{success:true", Llamar("GuardarVentaMovil", factura));
        }

        [Fact]
        public void LaConfiguracionDeCancelacionDeFacturasPueSeGuardaEnUnSoloRenglon()
        {
            Assert.Equal("", Llamar("ObtenerConfiguracionCfdiPueCancelar", new Dictionary<string, object>()));
            Llamar("GuardarConfiguracionCfdiPueCancelar", new Dictionary<string, object> { { "empresas", "1" } });
            Llamar("GuardarConfiguracionCfdiPueCancelar", new Dictionary<string, object> { { "empresas", "1,2" } });
            // Two saves leave one row holding the last list, "1,2".
            Assert.Equal("1,2", Llamar("ObtenerConfiguracionCfdiPueCancelar", new Dictionary<string, object>()));
            Assert.Equal(1L, Convert.ToInt64(Escalar("select count(*) from tblConfiguracionCfdiPUE")));
        }

        [Fact]
        public void ElDestinatarioDeLaCartaPorteSeBuscaPorSuClave()
        {
            // The recipients' catalogue saves through the generic toolbar behind the licence check: one by SQL.
            Ejecutar("insert into tblDestinatarios (clave, nombre) values (7, 'ALMACEN CENTRAL')");
            // Recipient 7 is found by its clave. Clave 8 has none, so the answer is empty.
            Assert.Contains("\"Nombre\":\"ALMACEN CENTRAL\"", Llamar("ObtenerDestinatarioPorClave", new Dictionary<string, object> { { "clave", 7 } }));
            Assert.Equal("", Llamar("ObtenerDestinatarioPorClave", new Dictionary<string, object> { { "clave", 8 } }));
        }

        [Fact]
        public void ElArticuloDeLaCartaPorteSeBuscaPorEmpresaSucursalYClave()
        {
            // Only T1 gets company and branch 1, so T2 is not found.
            Ejecutar("update tblArticulos set idEmpresa = 1, idSucursal = 1 where clave = 'T1'");
            Assert.Contains("\"Nombre\":\"TORNILLO\"", Llamar("ObtenerArticuloCartaPorte", new Dictionary<string, object> { { "idEmp", 1 }, { "idSuc", 1 }, { "clave", "T1" } }));
            Assert.Equal("", Llamar("ObtenerArticuloCartaPorte", new Dictionary<string, object> { { "idEmp", 1 }, { "idSuc", 1 }, { "clave", "T2" } }));
        }

        [Fact]
        public void UnaFacturaLlevaElDescuentoFinancieroDelTipoDeSuCliente()
        {
            // The customer's kind gives 5% of financial discount over the invoice's total (348).
            Ejecutar("insert into tblTiposClientes (clave, nombre, descuentoFinanciero) values ('1', 'MAYOREO', 5); update tblClientes set idTipoCliente = 1 where id = 1");
            Assert.StartsWith("{success:true", Llamar("GuardarVentaMovil", Factura(1, 1)));
            // 5% of 348 is 17.40.
            Assert.Equal(17.40m, Convert.ToDecimal(Escalar("select descuentoFinanciero from tblDocumentosVentasEmitidos where folio = 1")));
        }

        [Fact]
        public void ElEstadoDeCuentaAbreLaFacturaDeSuCargoConElEsquemaDeSuSerie()
        {
            Assert.StartsWith("{success:true", Llamar("GuardarVentaMovil", Factura(1, 1)));
            long idVenta = Convert.ToInt64(Escalar("select id from tblDocumentosVentasEmitidos where folio = 1"));
            long cargo = Convert.ToInt64(Escalar("select id from tblMovimientosCXCDetalle where cargoAbono = 'C' and idVenta = " + idVenta));
            // Reached through the CuentasPorCobrar prefix.
            const string accion = "CuentasPorCobrar/ObtenerIdComprobanteyEsquemaPorIdMovimientoCXCDetalle";
            // The answer is the sale's id and clave 10 of series A's scheme, set by Catalogos. An
            // id past the charge's names no document.
            Assert.Equal(idVenta + "|10", Llamar(accion, new Dictionary<string, object> { { "idMovDetalle", cargo }, { "tipo", 1 } }));
            // A line of no document: the message the statement shows.
            Assert.Equal("El movimiento no proviene de un comprobante.", Llamar(accion, new Dictionary<string, object> { { "idMovDetalle", cargo + 99 }, { "tipo", 1 } }));
        }

        [Fact]
        public void UnPedidoFacturadoDiceEnQueFacturaSeEntrego()
        {
            // The order (type 4 of the predefined rows; the mobile save refuses delivery notes) of series P, and the
            // invoice that copies it.
            Ejecutar("insert into tblSeriesFoliosDocumentos (idEmpresa, idSucursal, idTipoDocto, serie, idEsquema, alta) values (1, 1, 4, 'P', (select id from tblEsquemasCFDs where clave = 10), getdate())");
            // The order reuses an invoice's parameters with type 4 and series P.
            var pedido = Factura(1, 1);
            pedido["iDocumento"] = 4;
            pedido["strSerie"] = "P";
            Assert.StartsWith("{success:true", Llamar("GuardarVentaMovil", pedido));
            var pregunta = new Dictionary<string, object> { { "idEmp", 1 }, { "idSuc", 1 }, { "idTipoCom", 4 }, { "serie", "P" }, { "folio", 1L } };
            // Before any invoice copies the order, the answer is empty.
            Assert.Equal("", Llamar("ObtenerRemisionesSalidas", pregunta));
            var factura = Factura(1, 1);
            factura["strHoraEmision"] = "10:05:00";
            // The invoice copies type 4, series P, folio 1 of branch 1, saved five minutes after
            // the order of the same total.
            factura["iTipoComprobanteVentaCopia"] = 4;
            factura["strSerieDocumentoCopia"] = "P";
            factura["iFolioDocumentoCopia"] = 1L;
            factura["idSucursalCopia"] = 1;
            Assert.StartsWith("{success:true", Llamar("GuardarVentaMovil", factura));
            // The order now answers with the invoice that copied it.
            Assert.Equal("A1", Llamar("ObtenerRemisionesSalidas", pregunta));
        }

        [Fact]
        public void LaEtapaDeUnaOportunidadListaSusFacturasConElEsquemaDeSuSerie()
        {
            var factura = Factura(1, 1);
            // Opportunity 5, stage 2.
            factura["idOportunidad"] = 5;
            factura["ordenOportunidad"] = 2;
            Assert.StartsWith("{success:true", Llamar("GuardarVentaMovil", factura));
            string lista = Llamar("Crm/ObtenerComprobantesPorEtapaOportunidad", new Dictionary<string, object> { { "idOportunidad", 5 }, { "orden", 2 } });
            Assert.Contains("\"Folio\":1,", lista);
            Assert.Contains("\"Nombre\":\"CLIENTE PRUEBA\"", lista);
            // Clave 10 of series A's scheme, with the customer's name.
            Assert.Contains("\"Clave\":10,", lista);
            // Stage 1 of the same opportunity has no documents.
            Assert.Equal("[]", Llamar("Crm/ObtenerComprobantesPorEtapaOportunidad", new Dictionary<string, object> { { "idOportunidad", 5 }, { "orden", 1 } }));
        }

        [Fact]
        public void LaEtapaDeUnaOportunidadDaElEsquemaDeLaSerieDeSuTipoDeComprobante()
        {
            // Another document type of the branch with a series of the same name, of the CFDI scheme (70); the invoice's
            // series row touched after it, so that it is not the first row the server reads.
            Ejecutar("insert into tblDocumentosVentas (clave, nombre, idComprobanteTipo, idEfecto) values (2, 'NOTA DE CREDITO', (select id from tblTiposDocumentos where clave = 30), (select id from tblEfectosCFD where clave = 'E'))");
            // The other type's series A uses scheme 70.
            Ejecutar("insert into tblSeriesFoliosDocumentos (idEmpresa, idSucursal, idTipoDocto, serie, idEsquema, alta) values (1, 1, (select max(id) from tblDocumentosVentas), 'A', (select id from tblEsquemasCFDs where clave = 70), getdate())");
            Ejecutar("update tblSeriesFoliosDocumentos set alta = getdate() where idTipoDocto = 1");
            var factura = Factura(1, 1);
            factura["idOportunidad"] = 5;
            factura["ordenOportunidad"] = 2;
            Assert.StartsWith("{success:true", Llamar("GuardarVentaMovil", factura));

            string lista = Llamar("Crm/ObtenerComprobantesPorEtapaOportunidad", new Dictionary<string, object> { { "idOportunidad", 5 }, { "orden", 2 } });

            // Still clave 10, the scheme of the invoice type's own series.
            Assert.Contains("\"Clave\":10,", lista);
        }

        [Fact]
        public void UnaListaDePreciosPorVolumenSeGuardaSeLeeYSeCorrige()
        {
            // The screen's save (behind the licence check of AdministradorPersistencia): a line from 100 kilos and its branch.
            string lista = "{\"Id\":0,\"Clave\":1,\"Nombre\":\"MAYOREO\",\"Activa\":true,\"Detalle\":[{\"Id\":0,\"Linea\":{\"Id\":1},\"Kilos\":100,\"ListaDePrecio\":{\"Id\":1}}],\"Sucursales\":[{\"Id\":0,\"Sucursal\":{\"Id\":1}}]}";
            // The JSON encoded with Base64Encode together with the entity type name, as
            // ConfigController's GrabarEntidad takes them.
            var grabar = new Dictionary<string, object> { { "json", VelleLio.Base.Security.EncryptionHelper.Base64Encode(lista) }, { "Tipo", "ListaPrecioVolumen" } };
            Assert.StartsWith("true|", Llamar("GrabarEntidad", grabar, controlador: "ConfigController"));
            // Read back through the Control prefix by id "1".
            string leida = Llamar("Control/BuscarEntidadPorIdSL", new Dictionary<string, object> { { "id", "1" }, { "entidad", "ListaPrecioVolumen" } });
            Assert.Contains("\"Nombre\":\"MAYOREO\"", leida);
            Assert.Contains("\"Kilos\":100", leida);
            // Saved again with its line from 250 kilos: the lines are replaced.
            grabar["json"] = VelleLio.Base.Security.EncryptionHelper.Base64Encode(lista.Replace("\"Id\":0,\"Clave\"", "\"Id\":1,\"Clave\"").Replace("100", "250"));
            // Saved again as id 1 with 250 in place of 100, the only "100" in the JSON.
            Assert.StartsWith("true|", Llamar("GrabarEntidad", grabar, controlador: "ConfigController"));
            // One detail row, with 250, and one branch row remain.
            Assert.Equal(250m, Convert.ToDecimal(Escalar("select kilos from tblListaPrecioVolumenDetalle")));
            Assert.Equal(1L, Convert.ToInt64(Escalar("select count(*) from tblListaPrecioVolumenSucursalDetalle where idSucursal = 1")));
        }

        [Fact]
        public void UnaCotizacionSNSeGuardaConSusRenglonesYModulosYSeLee()
        {
            // q34: the SN quoting screen's save (004 AdministradorPersistencia, TipoEntidad CotizacionSN) with a line and its two modules.
            Ejecutar("insert into tblProspectos (idEmpresa, idSucursal, clave, nombre) values (1, 1, 7, 'PROSPECTO SIETE')");
            // The quote names prospect 1 and one line with two modules, only VENTAS selected.
            string cotizacion = "{\"Id\":0,\"Clave\":1,\"Nombre\":\"SISTEMA SN\",\"Empresa\":{\"Id\":1},\"Sucursal\":{\"Id\":1},\"Prospecto\":{\"Id\":1},\"InformacionGenerica\":{}," +
                "\"Detalle\":[{\"Id\":0,\"Orden\":1,\"Nombre\":\"LICENCIA\",\"Cantidad\":3,\"Importe\":1000,\"Total\":3000,\"EsSQL\":true,\"Detalle\":[" +
                "{\"Id\":0,\"Clave\":1,\"Orden\":1,\"NombreModulo\":\"VENTAS\",\"Precio\":600,\"Seleccionado\":true},{\"Id\":0,\"Clave\":2,\"Orden\":2,\"NombreModulo\":\"COMPRAS\",\"Precio\":400,\"Seleccionado\":false}]}]}";
            var grabar = new Dictionary<string, object> { { "json", VelleLio.Base.Security.EncryptionHelper.Base64Encode(cotizacion) }, { "Tipo", "CotizacionSN" } };

            string respuesta = Llamar("GrabarEntidad", grabar, controlador: "ConfigController");

            // The answer is shown when the check fails.
            Assert.True(respuesta.StartsWith("true|"), respuesta);
            string leida = Llamar("Control/BuscarEntidadPorIdSL", new Dictionary<string, object> { { "id", "1" }, { "entidad", "CotizacionSN" } });
            Assert.Contains("\"Nombre\":\"SISTEMA SN\"", leida);
            Assert.Contains("\"NombreModulo\":\"COMPRAS\"", leida);
            // Of the two modules, only VENTAS is stored as selected.
            Assert.Equal(1L, Convert.ToInt64(Escalar("select count(*) from tblCotizacionesSNArticulosDetalle where seleccionado = 1")));
        }

        [Fact]
        public void ElConvenioDeResguardoDeUnaFacturaSeGuardaSeImprimeYSeLee()
        {
            // Links the web application's Documentos folder into the temporary application.
            aplicacion.EnlazarCarpetaAplicacion("Documentos");
            // The agreement's settings of the company's configuration screen (months, the identification and contact asked).
            foreach (string campo in new[] { "DiversosVentasConvenioMeses|6", "DiversosVentasConvenioTipoIdentificacion|INE", "DiversosVentasConvenioNumeroIdentificacion|", "DiversosVentasConvenioCelular|", "DiversosVentasConvenioCorreo|" })
                Ejecutar("insert into tblConfiguracionGlobal (campo, valor, idEmpresa, idSucursal) values ('" + campo.Split('|')[0] + "', '" + campo.Split('|')[1] + "', 1, 1)");
            // The customer's and the branch's addresses, which the agreement prints.
            Ejecutar("insert into tblDirecciones (geneCalle, geneCP) values ('JUAREZ 10', '80000'); update tblClientes set idDireccion = (select max(id) from tblDirecciones) where clave = 1");
            // The customer's and the branch's addresses, printed on the agreement.
            Ejecutar("insert into tblDirecciones (geneCalle, geneCP) values ('HIDALGO 5', '80000'); update tblSucursales set idDireccion = (select max(id) from tblDirecciones)");
            Assert.StartsWith("{success:true", Llamar("GuardarVentaMovil", Factura(1, 1)));
            long idVenta = Convert.ToInt64(Escalar("select id from tblDocumentosVentasEmitidos where folio = 1"));
            // No agreement exists yet for the invoice: {success:false}.
            Assert.Equal("{success:false}", Llamar("ObtenerConvenioPorIdFactura", new Dictionary<string, object> { { "idFactura", idVenta } }));
            // The popup's fields, as it sends them.
            var convenio = new Dictionary<string, object>
            {
                { "id", 0 }, { "serie", "A" }, { "folio", "1" }, { "fechaEmision", DateTime.Today.ToString("dd/MM/yyyy") }, { "idFactura", idVenta },
                { "nombreSucursal", "MATRIZ" }, { "nombreCliente", "CLIENTE PRUEBA" }, { "nombreElaboroFactura", "SUPERVISOR" }, { "representante", "JUAN PEREZ" },
                { "puestoRepresentante", "GERENTE" }, { "solicitanteResponsable", "ANA LOPEZ" }, { "identificacion", "INE" }, { "numeroIdentificacion", "123456" },
                { "puestoRealizaEntrega", "ALMACENISTA" }, { "nombreRealizaEntrega", "LUIS DIAZ" }, { "idEmpresa", 1 }, { "celular", "5512345678" }, { "email", "cliente@correo.mx" }
            };
            // Saves the agreement and writes an HTML file with a numeric name under Convenios.
            string respuesta = Llamar("ImprimirConvenio", convenio);
            Assert.Matches("^\\{success:true, message:'[0-9]+\\.html'\\}$", respuesta);
            string html = File.ReadAllText(Path.Combine(aplicacion.Directorio, "Convenios", respuesta.Split('\'')[1]));
            Assert.Contains("EMPRESA PRUEBA", html);
            Assert.Contains("factura A1", html);
            Assert.Contains("JUAN PEREZ", html);
            Assert.Contains("INE número 123456", html);
            string leido = Llamar("ObtenerConvenioPorIdFactura", new Dictionary<string, object> { { "idFactura", idVenta } });
            Assert.StartsWith("{success:true", leido);
            Assert.Contains("\"Representante\":\"JUAN PEREZ\"", leido);
            // Printed again with its id: the same agreement, corrected.
            convenio["id"] = Convert.ToInt32(Escalar("select idDatosConvenioResguardo from tblDocumentosVentasEmitidos where id = " + idVenta));
            // Sent again with the saved agreement's id and a changed representative, the same row
            // is updated.
            convenio["representante"] = "JUAN PEREZ RUIZ";
            Assert.StartsWith("{success:true", Llamar("ImprimirConvenio", convenio));
            Assert.Equal(1L, Convert.ToInt64(Escalar("select count(*) from tblDatosConvenioResguardo where representante = 'JUAN PEREZ RUIZ'")));
        }

        [Fact]
        public void LosRenglonesDeUnPedidoSeDanAlMonitorConLoPendiente()
        {
            Assert.StartsWith("{success:true", Llamar("GuardarVentaMovil", Factura(1, 1)));
            long idVenta = Convert.ToInt64(Escalar("select id from tblDocumentosVentasEmitidos where folio = 1"));
            // 1 of article 1's 2 is marked delivered.
            Ejecutar("update tblDocumentosVentasEmitidosDetalle set cantidadEntregada = 1 where idArticulo = 1");
            string respuesta = Llamar("ObtenerDetallePedido", new Dictionary<string, object> { { "idEmpresa", 1 }, { "idSucursal", 1 }, { "idPedido", idVenta } });
            Assert.StartsWith("{success:true", respuesta);
            // The text after "message:'" (9 characters), with the closing "'}" trimmed, is decoded
            // with Base64Decode.
            string lineas = VelleLio.Base.Security.EncryptionHelper.Base64Decode(respuesta.Substring(respuesta.IndexOf("message:'") + 9).TrimEnd('}', '\''));
            Assert.Contains("\"ArticuloClave\":\"T1\"", lineas);
            Assert.Contains("\"ArticuloNombre\":\"TUERCA\"", lineas);
            Assert.Contains("\"Cantidad\":2", lineas);
            // The difference is 2 − 1 = 1.
            Assert.Contains("\"Diferencia\":1", lineas);
        }

        public void Dispose()
        {
            try
            {
                aplicacion.Dispose();
            }
            finally
            {
                // Dropped in the finally even if the application's disposal throws. A companion
                // database is dropped by its own test.
                dao.EliminarBaseDatos(entidad);
            }
        }

        /// <summary>
        /// Runs a whole script, several statements at once, on its own connection outside any
        /// NHibernate transaction.
        /// </summary>
        internal void Ejecutar(string sql)
        {
            using (var c = new SqlConnection(conexion))
            {
                c.Open();
                new SqlCommand(sql, c).ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Returns the first column of the first row: null when no row is found, DBNull.Value when
        /// the column holds no value.
        /// </summary>
        internal object Escalar(string sql)
        {
            using (var c = new SqlConnection(conexion))
            {
                c.Open();
                return new SqlCommand(sql, c).ExecuteScalar();
            }
        }
    }
}
