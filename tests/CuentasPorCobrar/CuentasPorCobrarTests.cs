// Receivables jobs (#26) through the CuentasPorCobrar actions as the client calls them, with the services as the web
// application's Spring context builds them, on a company database created by the program's own code on the SQL Server
// stand-in: customers saved from the mobile screen and found by key and RFC; charges and a payment saved through the
// receivables movement screen, the customer's statement, its due-date summary, the aged balances and the analytical
// relations with their prints;
// a payment saved from the payment capture screen, read back, listed, its receipt printed and deleted.
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Export.Pdf;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Tests.Base;
using SuperADMINISTRADOR.Tests.Infraestructure;
using SuperADMINISTRADOR.Tests.SqlServer;
using SuperADMINISTRADOR.Tests.Web;
using SuperADMINISTRADOR.Web.Controllers;
using VelleLio.Base.Data;
using VelleLio.Base.Security;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Data;
using VelleLio.Infraestructure.Services;
using Xunit;

namespace SuperADMINISTRADOR.Tests.CuentasPorCobrar
{
    [Collection("Web")]
    public partial class CuentasPorCobrarTests : IClassFixture<StandInServer>, IClassFixture<SuperADMINISTRADOR.Tests.PAC.PacServerFixture>, IDisposable
    {
        readonly BaseDatosDAO dao = new BaseDatosDAO();
        readonly BaseDatos entidad;
        readonly string conexion;
        readonly BaseTemporal aplicacion;

        /// <summary>
        /// xUnit builds one instance of this class for each test and disposes it afterwards, so
        /// every Fact gets a new database of its own. When the PAC fixture is null, the PAC
        /// addresses copied from Web.config keep port 18089.
        /// </summary>
        public CuentasPorCobrarTests(StandInServer server, SuperADMINISTRADOR.Tests.PAC.PacServerFixture pac = null)
        {
            string servidor = "127.0.0.1," + server.Port;
            // PRUEBACXC followed by the first eight characters of a new GUID, in upper case, gives
            // each test instance a database name that cannot collide with another test's.
            string nombre = "PRUEBACXC" + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpperInvariant();
            entidad = RegistroEnAplicacion.Entidad(servidor, nombre);
            string web = Aplicacion.Carpeta();
            // The database is created first, then its tables from the web application's folder,
            // and only then the connection string. CrearConexionBaseDatos needs the database to
            // exist before it is called.
            dao.CrearBaseDatos(entidad);
            dao.CrearTablas(entidad, web);
            conexion = dao.CrearConexionBaseDatos(entidad);
            // The web app's PAC addresses (the PAC stand-in), its PAC list and its CFD document types, as Web.config has them.
            var webConfig = System.Xml.Linq.XDocument.Load(Path.Combine(web, "Web.config")).Root;
            // Builds the domain's configuration file. It has Spring's context section plus every
            // Web.config section except log4net and pathSettings, a Spring context read from the
            // web folder's Config/objects.xml, and Web.config's appSettings, pacs and documentos
            // elements. Every ':18089' in those elements is replaced by the PAC fixture's port.
            aplicacion = new BaseTemporal(
                "<configuration>\n" +
                "  <configSections><sectionGroup name=\"spring\"><section name=\"context\" type=\"Spring.Context.Support.ContextHandler, Spring.Core\" /></sectionGroup>" +
                string.Concat(webConfig.Element("configSections").Elements("section").Where(e => (string)e.Attribute("name") != "log4net" && (string)e.Attribute("name") != "pathSettings")) + "</configSections>\n" +
                "  <spring><context><resource uri=\"file://" + Path.Combine(web, "Config", "objects.xml") + "\" /></context></spring>\n" +
                string.Concat(new[] { "appSettings", "pacs", "documentos" }.Select(n => webConfig.Element(n))).Replace(":18089", ":" + (pac == null ? 18089 : pac.Port)) +
                "</configuration>\n");
            // Links the web application's Scripts folder into the temporary application. The
            // program's own scripts stay in one place and are not copied.
            aplicacion.EnlazarCarpetaAplicacion("Scripts");
            // The list of databases created is copied into the temporary application's
            // configuration folder under the same file name.
            File.Copy(Path.Combine(web, "Config", "BaseDatosCreadas.config"), aplicacion.RutaConfig("BaseDatosCreadas.config"));
            // servidor, nombre and conexion must be set before Registrar runs. Registrar reads the
            // first two with GetData, and EnPeticion later reads conexion for the session.
            aplicacion.Dato("servidor", servidor);
            aplicacion.Dato("nombre", nombre);
            aplicacion.Dato("conexion", conexion);
            // Runs once per test in the application's domain. It leaves there the 'baseDatos' file
            // name that every later request passes to NHibernateHelper.
            aplicacion.Ejecutar(Registrar);
            // The rows of the screens of other modules (company, branch, user and its branches, the predefined payment
            // terms and method) that these jobs read.
            Ejecutar("insert into tblEmpresas (clave, nombre, rfc) values (1, 'EMPRESA PRUEBA', 'EPR010101AAA')");
            Ejecutar("insert into tblSucursales (clave, nombre, idEmpresa) values (1, 'MATRIZ', 1)");
            // User 1 is SUPERVISOR with access key 'Supervisor' and password 'x'.
            // ValidarContrasenaUsuarioCreditoVentas checks that password in the customer scenario.
            Ejecutar("insert into tblUsuarios (clave, nombre, claveAcceso, contrasena, puedeVerCarteraSucursales) values (1, 'SUPERVISOR', 'Supervisor', 'x', 0)");
            Ejecutar("insert into tblUsuarioSucursales (idUsuario, idSucursal) values (1, 1)");
            // Payment terms: 1 CONTADO (one payment, 0 days) and 2 CREDITO (one payment, 30 days).
            // Customers inserted with idFormaPago 2 use the credit term, and
            // ObtenerCondicionPagoPorId(2) answers CREDITO with 30 days.
            Ejecutar("insert into tblFormasPago (clave, nombre, numeroPagos, numeroDias) values (1, 'CONTADO', 1, 0)");
            Ejecutar("insert into tblFormasPago (clave, nombre, numeroPagos, numeroDias) values (2, 'CREDITO', 1, 30)");
            // Payment method 1 EFECTIVO, which ObtenerMetodoPagoPorId(1) answers in the customer
            // scenario.
            Ejecutar("insert into tblMetodosPago (clave, nombre, abreviacion) values (1, 'EFECTIVO', 'EF')");
        }

        /// <summary>
        /// Runs inside the application's domain. It rebuilds the company database's description
        /// from the server and name stored there, writes its XML configuration through
        /// ServiciosBaseDatos, and records the file's name for the requests.
        /// </summary>
        static void Registrar()
        {
            AppDomain dominio = AppDomain.CurrentDomain;
            BaseDatos bd = RegistroEnAplicacion.Entidad((string)dominio.GetData("servidor"), (string)dominio.GetData("nombre"));
            new ServiciosBaseDatos(new BaseDatosDAO()).CrearBaseDatosXML(bd);
            // The name joins the server without its slash, an underscore, the database name and
            // '.config'. EnPeticion uses exactly this string as the key of every NHibernateHelper
            // call.
            dominio.SetData("baseDatos", bd.ServidorWithoutSlash + "_" + bd.NombreBaseDatos + ".config");
        }

        /// <summary>
        /// Runs the calls of one request in the application's domain (the session names the company database, user 1,
        /// company 1 and branch 1; dates as the es-MX client sends them; committed at the end). A report view answers the
        /// text of its PDF.
        /// </summary>
        static void EnPeticion(Action<Func<Controller, Func<ActionResult>, string>> llamadas)
        {
            // Everything below runs in the application's domain. 'baseDatos' must have been stored
            // by Registrar first, since every session and transaction call below is keyed by it.
            AppDomain dominio = AppDomain.CurrentDomain;
            string baseDatos = (string)dominio.GetData("baseDatos");
            try
            {
                // Builds or fetches the Spring context from the domain's configuration before any
                // controller of the request needs its services.
                ContextRegistry.GetContext();
                // The database's current transaction is fetched and its session closed before the
                // request opens its own. The request below then begins a transaction on a fresh
                // session rather than on one an earlier request in this domain left behind.
                NHibernateHelper.Instance.GetCurrentTransaction(baseDatos);
                NHibernateHelper.Instance.CloseSessionOn(baseDatos);
                // es-MX makes the day-first dates the scenarios pass, such as '15/12/2025', parse
                // as the client's culture would.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("es-MX");
                // The serializer reads its configuration once, before a request exists (see tests/Tesoreria).
                JsonManager.ConvertJsonToObject(typeof(List<Auxiliar>), JsonManager.ConvertObjectToJSON(new List<Auxiliar>()));
                // The request supplies the HttpContext handed to every controller, and Salida, the
                // writer that collects what results write to the response. It is disposed after
                // the session is closed.
                using (var peticion = new Peticion())
                {
                    // The session as the login screen leaves it: the company database's key, user
                    // 1 SUPERVISOR, company 1 EMPRESA PRUEBA, branch 1 MATRIZ, and the direct
                    // connection string stored by the constructor.
                    SessionManager sm = new SessionManager();
                    sm.currentDataBase = baseDatos;
                    sm.idUsuario = "1";
                    sm.idEmpresa = "1";
                    sm.idSucursal = "1";
                    sm.nombreEmpresa = "EMPRESA PRUEBA";
                    sm.nombreSucursal = "MATRIZ";
                    sm.nombreUsuario = "SUPERVISOR";
                    sm.cadenaConexion = (string)dominio.GetData("conexion");
                    // As SessionPerRequestFilter opens each request.
                    NHibernateHelper.Instance.BeginTransactionOn(baseDatos);
                    try
                    {
                        // llamar(controller, action) gives the controller this request's context,
                        // runs the action and answers text. A ViewResult answers the text of its
                        // report's PDF; any other result answers what it writes to the response.
                        llamadas((controlador, accion) =>
                        {
                            // Each call gets a new ControllerContext over the same HttpContext, so
                            // several controllers used in one request share the session values and
                            // the response writer.
                            controlador.ControllerContext = new ControllerContext(new HttpContextWrapper(peticion.Context), new RouteData(), controlador);
                            ActionResult resultado = accion();
                            var vista = resultado as ViewResult;
                            if (vista != null)
                            {
                                // The report the action left in ViewData['Report'] is exported to
                                // PDF in memory, and its texts are joined with '\n'. This is why
                                // assertions look for fields separated by newlines, as in
                                // 'FAC\n15/12/2025\n1160.000000'.
                                var pdf = new MemoryStream();
                                new PdfExport().Export(((ActiveReport)vista.ViewData["Report"]).Document, pdf);
                                return string.Join("\n", TextoPdf.Textos(pdf.ToArray()));
                            }
                            // The writer is shared by every call of the request, so it is emptied
                            // first. Otherwise an answer would also carry the text of the calls
                            // made before it.
                            peticion.Salida.GetStringBuilder().Clear();
                            resultado.ExecuteResult(controlador.ControllerContext);
                            // Flushing pushes the response's buffered output into Salida before it
                            // is read as the answer.
                            peticion.Context.Response.Flush();
                            return peticion.Salida.ToString();
                        });
                        // Commits once, after every call of the request has returned. If any call
                        // throws, the commit is skipped and the finally only closes the session.
                        NHibernateHelper.Instance.CommitTransactionOn(baseDatos);
                    }
                    finally
                    {
                        NHibernateHelper.Instance.CloseSessionOn(baseDatos);
                    }
                }
            }
            catch (Exception e)
            {
                // Rethrown with the whole exception text as its message, stack traces and inner
                // exceptions included, so a failure inside the domain reaches the test with its
                // full detail.
                throw new InvalidOperationException(e.ToString());
            }
        }

        /// <summary>Adds an answer to the domain's "respuestas".</summary>
        static void Guardar(string texto)
        {
            // Answers accumulate in call order: the array is read (null counts as empty), one item
            // is appended and the array is stored back. Tests therefore index r[0], r[1]… in the
            // order the scenario calls Guardar, and calls whose answers are not passed to Guardar
            // take no index.
            AppDomain.CurrentDomain.SetData("respuestas", ((string[])AppDomain.CurrentDomain.GetData("respuestas") ?? new string[0]).Concat(new[] { texto }).ToArray());
        }

        /// <summary>
        /// Saves a customer from the mobile screen for company 1, branch 1, with a fixed address on
        /// JUAREZ in MONTERREY. The name's second word goes as the next argument, e.g. 'UNO' from
        /// 'CLIENTE UNO SA', so a name needs at least two words or Split(' ')[1] throws.
        /// </summary>
        static ActionResult ClienteMovil(CuentasPorCobrarController c, string nombre, string rfc)
        {
            return c.GrabarClienteMovil(1, 1, 0, 0, nombre, nombre.Split(' ')[1], rfc, "cobranza@cliente.mx", "MEXICO", "64000", "JUAREZ", "", "10", "CENTRO",
                "MONTERREY", "MONTERREY", "NUEVO LEON", "", "8180000000", "");
        }

        /// <summary>The customer screens: the mobile save refused without the branch's predefined values, then two saved
        /// with them (the first customer of the branch takes key 1) and found by key, in full and by name and RFC.</summary>
        static void Clientes()
        {
            // Each scenario clears 'respuestas' first, so its answers start at index 0 even if the
            // domain ran another scenario before it.
            AppDomain.CurrentDomain.SetData("respuestas", null);
            // The branch has no predefined customer values yet, so this save is refused with the
            // message the test finds in r[0].
            EnPeticion(llamar =>
            {
                var c = new CuentasPorCobrarController();
                Guardar(llamar(c, () => ClienteMovil(c, "CLIENTE UNO SA", "CUN010101AAA")));
            });
            // Country 1 MEXICO and state 19 NUEVO LEON of that country are saved through the
            // control screen, then the branch's predefined customer values. None of these answers
            // is kept, so they take no index.
            EnPeticion(llamar =>
            {
                var control = new ControlController();
                llamar(control, () => control.GuardarActualizarPaisSL("[{\"Id\":0,\"Clave\":1,\"Nombre\":\"MEXICO\"}]"));
                llamar(control, () => control.GuardarActualizarEstadoSL("[{\"Id\":0,\"Clave\":19,\"Nombre\":\"NUEVO LEON\",\"Abreviacion\":\"NL\"}]", 1));
                var c = new CuentasPorCobrarController();
                llamar(c, () => c.GuardarConfiguracionesPredefinidoCliente(0, 1, 1, 0, 0, 0, 0, 0, 0, 0, 0, 0, 1, 0, 0, 0, 0, "1105", 3, "0"));
            });
            // The same customer saved again, now with the predefined values in place. It is the
            // branch's first customer and takes key 1; the next save takes key 2.
            EnPeticion(llamar =>
            {
                var c = new CuentasPorCobrarController();
                Guardar(llamar(c, () => ClienteMovil(c, "CLIENTE UNO SA", "CUN010101AAA")));
            });
            EnPeticion(llamar =>
            {
                var c = new CuentasPorCobrarController();
                Guardar(llamar(c, () => ClienteMovil(c, "CLIENTE DOS SA", "CDO020202BBB")));
            });
            EnPeticion(llamar =>
            {
                var c = new CuentasPorCobrarController();
                // Key 2 answers 'true|2|2|CLIENTE DOS SA'. Key 1 in full answers the customer as
                // JSON, address included, which the test parses into r[4].
                Guardar(llamar(c, () => c.BuscarClientePorClaveSL(2, 1, 1)));
                Guardar(llamar(c, () => c.BuscarClientePorClaveCompletoSL(1, 1, 1)));
                // RFC and name lookups. With the second customer's RFC, the first customer's name
                // and last argument 0, the answer is 'true|1 CLIENTE UNO SA?2 CLIENTE DOS
                // SA|true|true'. With the second's own name and last argument 2, it is
                // 'false|?|false|false'.
                Guardar(llamar(c, () => c.BuscarRFCNombreClientePorEmpresaSucursalSL("CDO020202BBB", 1, 1, "CLIENTE UNO SA", 0)));
                Guardar(llamar(c, () => c.BuscarRFCNombreClientePorEmpresaSucursalSL("CDO020202BBB", 1, 1, "CLIENTE DOS SA", 2)));
                // With keys 1 and 2 saved this answers '3'. Key 9 was never saved, so the full
                // lookup after it answers 'false|No se encontró el Cliente indicado.'.
                Guardar(llamar(c, () => c.ObtenerClaveMayorCliente(1, 1)));
                Guardar(llamar(c, () => c.BuscarClientePorClaveCompletoSL(9, 1, 1)));
                // The sale screen's read of the customer.
                Guardar(llamar(c, () => c.ObtenerClientePorClaveEmpresaSucursalVentas(2, 1, 1)));
                // The customer screens' read by key (and of the last key).
                Guardar(llamar(c, () => c.ObtenerClienteSoloIDs(1, 1, 1)));
                // The extra true reads the branch's last customer, which the test checks is key 2.
                Guardar(llamar(c, () => c.ObtenerClienteSoloIDs(1, 1, 0, true)));
                // The payment catalogues of the customer: terms and method by id, the branch's cash term.
                Guardar(llamar(c, () => c.ObtenerCondicionPagoPorId(2)));
                Guardar(llamar(c, () => c.ObtenerMetodoPagoPorId(1)));
                // Answers CONTADO because the test inserted the global setting
                // DiversosFormaPagoContado = 1 before running this scenario.
                Guardar(llamar(c, () => c.BuscarFormaPagoContado()));
                // The credit authorisation's password check, the branch's catalogue company and branch.
                Guardar(llamar(c, () => c.ValidarContrasenaUsuarioCreditoVentas(1, "x", 1, 1)));
                Guardar(llamar(c, () => c.ValidarContrasenaUsuarioCreditoVentas(1, "mal", 1, 1)));
                Guardar(llamar(c, () => c.ObtenerEmpresaSucursalCatalogo(1, 1)));
            });
        }

        [Fact]
        public void LosClientesSeGuardanDesdeElMovilYSeEncuentranPorClaveNombreYRfc()
        {
            // Names payment term 1, CONTADO, in the branch's global settings under
            // DiversosFormaPagoContado. The cash-term lookup answers it in r[14].
            Ejecutar("insert into tblConfiguracionGlobal (campo, valor, idEmpresa, idSucursal) values ('DiversosFormaPagoContado', '1', 1, 1)");
            aplicacion.Ejecutar(Clientes);

            // r[0] is the refused save, r[1] and r[2] the two saves, and r[3] to r[17] the reads
            // of the last request in their order.
            string[] r = (string[])aplicacion.Dato("respuestas");
            Assert.Contains("Primero debe de configurar los predefinidos", r[0]);
            Assert.Equal(new[] { "{success:true}", "{success:true}" }, new[] { r[1], r[2] });
            Assert.Equal("true|2|2|CLIENTE DOS SA", r[3]);
            var uno = (Cliente)JsonManager.ConvertJsonToObject(typeof(Cliente), r[4]);
            Assert.Equal(new object[] { 1, "CLIENTE UNO SA", "CUN010101AAA", "JUAREZ" }, new object[] { uno.Clave, uno.Nombre, uno.Rfc, uno.Direccion.Calle });
            Assert.Equal("true|1 CLIENTE UNO SA?2 CLIENTE DOS SA|true|true", r[5]);
            Assert.Equal("false|?|false|false", r[6]);
            Assert.Equal("3", r[7]);
            Assert.Equal("false|No se encontró el Cliente indicado.", r[8]);
            var venta = (Cliente)JsonManager.ConvertJsonToObject(typeof(Cliente), r[9]);
            Assert.Equal(new object[] { 2, "CLIENTE DOS SA", "CDO020202BBB", "JUAREZ" }, new object[] { venta.Clave, venta.Nombre, venta.Rfc, venta.Direccion.Calle });
            var solo = (Cliente)JsonManager.ConvertJsonToObject(typeof(Cliente), r[10]);
            Assert.Equal(new object[] { 1, "CLIENTE UNO SA", "CUN010101AAA", "JUAREZ", "MATRIZ" }, new object[] { solo.Clave, solo.Nombre, solo.Rfc, solo.Direccion.Calle, solo.Sucursal.Nombre });
            // The read with the last flag set answers customer key 2, the last one saved in the
            // branch.
            Assert.Equal(2, ((Cliente)JsonManager.ConvertJsonToObject(typeof(Cliente), r[11])).Clave);
            var credito = (FormaPago)JsonManager.ConvertJsonToObject(typeof(FormaPago), r[12]);
            Assert.Equal("CREDITO|30", credito.Nombre + "|" + credito.NumeroDias);
            Assert.Equal("EFECTIVO", ((MetodoPago)JsonManager.ConvertJsonToObject(typeof(MetodoPago), r[13])).Nombre);
            Assert.Equal("CONTADO", ((FormaPago)JsonManager.ConvertJsonToObject(typeof(FormaPago), r[14])).Nombre);
            Assert.Equal(new[] { "{success:true, message:''}", "{success:false, message:''}", "{success:true, empresa:1, sucursal:1}" }, new[] { r[15], r[16], r[17] });
        }

        [Fact]
        public void ClienteConVendedorTomaLaRutaDelVendedorYSuNumero()
        {
            // Route 1 NTE1 is given to every user, so salesman 1, SUPERVISOR, carries it when the
            // customers are saved.
            Ejecutar("insert into tblRutas (clave, nombre) values (1, 'NTE1')");
            Ejecutar("update tblUsuarios set idRuta = 1");
            aplicacion.Ejecutar(ClientesConVendedor);

            string[] r = (string[])aplicacion.Dato("respuestas");
            Assert.Equal(new[] { "{success:true}", "{success:true}" }, r);
            // Each customer's route code is the salesman's route name followed by a three-digit
            // number: NTE1001 for the first customer and NTE1002 for the second. Both keep
            // salesman 1 as assigned.
            Assert.Equal("NTE1001|1", Consultar("select codigoRutaVenta, idVendedorAsignado from tblClientes where clave = 1"));
            Assert.Equal("NTE1002|1", Consultar("select codigoRutaVenta, idVendedorAsignado from tblClientes where clave = 2"));
        }

        /// <summary>The branch's predefined values, then two customers saved from the mobile screen with salesman 1 (whose route
        /// is NTE1): the second takes the route's next number.</summary>
        static void ClientesConVendedor()
        {
            // Only the two customer saves are kept, so the test expects exactly two answers.
            AppDomain.CurrentDomain.SetData("respuestas", null);
            EnPeticion(llamar =>
            {
                var control = new ControlController();
                llamar(control, () => control.GuardarActualizarPaisSL("[{\"Id\":0,\"Clave\":1,\"Nombre\":\"MEXICO\"}]"));
                llamar(control, () => control.GuardarActualizarEstadoSL("[{\"Id\":0,\"Clave\":19,\"Nombre\":\"NUEVO LEON\",\"Abreviacion\":\"NL\"}]", 1));
                var c = new CuentasPorCobrarController();
                llamar(c, () => c.GuardarConfiguracionesPredefinidoCliente(0, 1, 1, 0, 0, 0, 0, 0, 0, 0, 0, 0, 1, 0, 0, 0, 0, "1105", 3, "0"));
            });
            EnPeticion(llamar =>
            {
                var c = new CuentasPorCobrarController();
                // The named argument idVendedor: 1 assigns salesman 1. The name's second word is
                // passed explicitly here, as ClienteMovil would.
                Guardar(llamar(c, () => c.GrabarClienteMovil(1, 1, 0, 0, "CLIENTE UNO SA", "UNO", "CUN010101AAA", "cobranza@cliente.mx", "MEXICO", "64000", "JUAREZ", "", "10",
                    "CENTRO", "MONTERREY", "MONTERREY", "NUEVO LEON", "", "8180000000", "", idVendedor: 1)));
            });
            EnPeticion(llamar =>
            {
                var c = new CuentasPorCobrarController();
                Guardar(llamar(c, () => c.GrabarClienteMovil(1, 1, 0, 0, "CLIENTE DOS SA", "DOS", "CDO020202BBB", "cobranza@cliente.mx", "MEXICO", "64000", "JUAREZ", "", "10",
                    "CENTRO", "MONTERREY", "MONTERREY", "NUEVO LEON", "", "8180000000", "", idVendedor: 1)));
            });
        }

        /// <summary>
        /// JSON dates in the escaped '\/Date(…)\/' form the client sends, each named for the day it
        /// holds. Movimiento, Pago and the screens' JSON embed them as they are.
        /// </summary>
        const string Diciembre15 = "\\/Date(1765756800000)\\/", Diciembre17 = "\\/Date(1765929600000)\\/", Noviembre15 = "\\/Date(1763164800000)\\/", Enero14 = "\\/Date(1768348800000)\\/";

        /// <summary>
        /// Base64 of the JSON of a receivables movement of company 1, branch 1, policy kind 1, with
        /// the given key. Fecha and Hora both take the date, Anio and Mes are 2025 and 12 in every
        /// call, and the detail lines are spliced into MovimientosCXCDetalles, so an empty string
        /// gives an empty list.
        /// </summary>
        static string Movimiento(int clave, string fecha, string detalles)
        {
            return EncryptionHelper.Base64Encode("{\"Id\":0,\"Empresa\":{\"Id\":1},\"Sucursal\":{\"Id\":1},\"TipoPoliza\":{\"Id\":1},\"Clave\":" + clave + ",\"Fecha\":\"" + fecha
                + "\",\"Anio\":2025,\"Mes\":12,\"Hora\":\"" + fecha + "\",\"MovimientosCXCDetalles\":[" + detalles + "]}");
        }

        /// <summary>The receivables movement screen saves two invoices (charges) and a payment of 500 against the first;
        /// the statement, the due-date summary, the aged balances at 31/12/2025 and the payment capture read them and the
        /// aged balances print.</summary>
        static void CargosPagoYSaldos()
        {
            // Index map of 'respuestas': 0 the refused empty movement, 1–2 the saves, 3–16 the
            // reads and the aged balances print, 17–18 the relations, 19–20 the statement, 21–24
            // the due dates and contacts, 25–26 the deposits, 27 the panel, 28 the header change,
            // 29–31 the reads, and 32–35 the transfer balances and the history.
            AppDomain.CurrentDomain.SetData("respuestas", null);
            EnPeticion(llamar =>
            {
                var c = new CuentasPorCobrarController();
                // A movement with no lines is refused with 'Debe de indicar al menos un detalle
                // del Movimiento.', and nothing is written.
                Guardar(llamar(c, () => c.GuardarActualizarMovimientoCXCSL(0, 1, 1, 1, 1, "15/12/2025", "10:00", "", CapturaMovimiento: Movimiento(1, Diciembre15, ""))));
            });
            EnPeticion(llamar =>
            {
                var c = new CuentasPorCobrarController();
                // Movement 1 of the 15th charges A1 of 1160 to customer 1, due on Enero14, and A2
                // of 2320 to customer 2, due on Noviembre15, a date before the movement's own.
                Guardar(llamar(c, () => c.GuardarActualizarMovimientoCXCSL(0, 1, 1, 1, 1, "15/12/2025", "10:00", "", CapturaMovimiento: Movimiento(1, Diciembre15,
                    "{\"CXC\":{\"Id\":1},\"Cliente\":{\"Id\":1},\"ConceptoCargoAbonoCXC\":{\"Id\":1,\"Clave\":1},\"DocuSerie\":\"A\",\"DocuNumero\":1,\"ImporteCargo\":1160,\"Orden\":1,\"FechaVencimiento\":\"" + Enero14 + "\"},"
                    + "{\"CXC\":{\"Id\":1},\"Cliente\":{\"Id\":2},\"ConceptoCargoAbonoCXC\":{\"Id\":1,\"Clave\":1},\"DocuSerie\":\"A\",\"DocuNumero\":2,\"ImporteCargo\":2320,\"Orden\":2,\"FechaVencimiento\":\"" + Noviembre15 + "\"}"))));
                // Movement 2 of the 17th, of concept 101 (id 2), credits 500 to customer 1 as P1
                // against A1 through DocuAfectaSerie and DocuAfectaNumero. A1 then owes 1160 − 500
                // = 660.
                Guardar(llamar(c, () => c.GuardarActualizarMovimientoCXCSL(0, 1, 1, 1, 2, "17/12/2025", "10:00", "", CapturaMovimiento: Movimiento(2, Diciembre17,
                    "{\"CXC\":{\"Id\":1},\"Cliente\":{\"Id\":1},\"ConceptoCargoAbonoCXC\":{\"Id\":2,\"Clave\":101},\"DocuSerie\":\"P\",\"DocuNumero\":1,\"DocuAfectaSerie\":\"A\",\"DocuAfectaNumero\":1,\"ImporteAbono\":500,\"Orden\":1,\"Metodo\":{\"Id\":1}}"))));
            });
            EnPeticion(llamar =>
            {
                var c = new CuentasPorCobrarController();
                // Customer 1's ledger for December answers two lines: A1's charge of 1160 and P1's
                // credit of 500.
                Guardar(llamar(c, () => c.ObtenerMovimientosCXCPorAnioMes(1, 1, 1, 1, 2025, 12, 1)));
                Guardar(llamar(c, () => c.BuscarMovimientoPorNumeroCompleto(1, 1, 1, "15-12-2025", 1)));
                // The last number of policy kind 1 on the 17th is '2', after movements 1 and 2.
                Guardar(llamar(c, () => c.BuscarNumeroPorTipoPoliza(1, 1, 1, "17-12-2025")));
                Guardar(llamar(c, () => c.ObtenerCuentas()));
                // The monthly totals up to 31/12/2025 for customer 1. Their last row, December,
                // has 1160 charged, 500 credited and 660 as the balance.
                Guardar(llamar(c, () => c.ObtenerTotalesMensuales(1, 1, 1, 1, "31/12/2025", 1)));
                // The due-date summary at 31/12/2025. A2's 2320, due in November, falls in the 31
                // to 60 days bucket, and the total row carries the same 2320.
                Guardar(llamar(c, () => c.ObtenerResumenVencimientosClienteProveedor("31/12/2025", 1, 1, 2, 1, 1)));
                // Aged balances parameters as Base64 JSON: documents up to 20251231 that still
                // have a balance, with the name and range the print's heading shows.
                string parametros = EncryptionHelper.Base64Encode("{\"NombreReporte\":\"ANALISIS DE ANTIGUEDAD DE SALDOS\",\"RangoFechas\":\" al 31/12/2025 \",\"Contenido\":1,\"Orden\":1,"
                    + "\"OrdenadoPor1\":1,\"OrdenadoPor2\":1,\"FechaFin\":\"20251231\",\"FechaAl\":\"\\/Date(1767139200000)\\/\",\"Fecha\":\"\\/Date(1767139200000)\\/\",\"SoloComprobantesConSaldo\":true}");
                // Answers A1 with 660 left for customer one and A2 with 2320 for customer two.
                Guardar(llamar(c, () => c.ObtenerAntiguedadSaldos(parametros, "")));
                // The payment capture's reads for customer 1: the general balance 660, A1 pending
                // with 660 of its 1160, the invoice's own balance and total, and the credit
                // information with 660 used, 660 still to fall due and 0 overdue.
                Guardar(llamar(c, () => c.ObtenerSaldoGeneralCliente(1, 1, 1, 1)));
                Guardar(llamar(c, () => c.ObtenerComprobantesPendientes(1, 1, 1, 1, 0, 100)));
                Guardar(llamar(c, () => c.ObtenerSaldoFactura(1, 1, "A", 1)));
                Guardar(llamar(c, () => c.ObtenerSaldoClienteCXC("31-12-2025", 1, 1, 1)));
                // The day's deposit of the payment (its bank and account are catalogues of other screens).
                Guardar(llamar(c, () => c.GrabarDepositosCXC("{\"Id\":0,\"Empresa\":{\"Id\":1},\"Sucursal\":{\"Id\":1},\"FechaDeposito\":\"" + Diciembre17 + "\",\"Usuario\":{\"Id\":1},\"Detalle\":[{\"Importe\":500,\"Observaciones\":\"PAGO P1\"}]}")));
                Guardar(llamar(c, () => c.ObtenerDepositoCXCPorParametros(1, 1, "17/12/2025")));
                // The print runs behind the licence check (ValidarAcceso refuses every company here).
                new SessionManager().idEmpresa = null;
                var reportes = new ReportesController();
                // The viewer prints the report prepared by the call before it in this request,
                // here the aged balances, and answers its PDF text.
                Guardar(llamar(reportes, () => reportes.Visualizador()));
            });
            // The customers' analytical relations of December by totals, and their print.
            EnPeticion(llamar =>
            {
                var c = new CuentasPorCobrarController();
                // Relations by totals (Contenido 2) for December 2025. The print shows each
                // customer's figures, e.g. customer one with 1160 charged, 500 paid and 660 owed.
                Guardar(llamar(c, () => c.ObtenerRelacionesAnaliticas(EncryptionHelper.Base64Encode("{\"NombreReporte\":\"RELACIONES ANALITICAS\",\"Contenido\":2,\"OrdenadoPrimero\":1,\"Orden\":1,\"OrdenadoDespuesPor\":1,\"Mes\":12,\"Mes2\":12,\"Anio\":2025}"))));
                new SessionManager().idEmpresa = null;
                var reportes = new ReportesController();
                Guardar(llamar(reportes, () => reportes.Visualizador()));
            });
            // The statement of customer one at 31/12/2025, printed.
            EnPeticion(llamar =>
            {
                var c = new CuentasPorCobrarController();
                // Customer 1's statement up to 2025/12/31, months 12 to 12. The print shows A1's
                // charge of 1160 and P1's credit of 500, leaving 660.
                Guardar(llamar(c, () => c.GuardarParametrosEstadodeCuentaSL("ESTADO DE CUENTA CLIENTE UNO", 1, 1, "2025/12/31", 1, 1, false, mes1: 12, mes2: 12)));
                new SessionManager().idEmpresa = null;
                var reportes = new ReportesController();
                Guardar(llamar(reportes, () => reportes.Visualizador()));
            });
            // The due-date summary of customer two, before and after its invoice's due date moves to 31/01/2026.
            EnPeticion(llamar =>
            {
                var c = new CuentasPorCobrarController();
                // Before the change A2 is overdue at 31/12/2025 with 2320. CambiarFechaVencimiento
                // then moves A2's due date to 20260131, and the same summary shows 0 overdue.
                Guardar(llamar(c, () => c.ObtenerResumenVencimientosCliente("31/12/2025", 2, 1)));
                Guardar(llamar(c, () => c.CambiarFechaVencimiento(0, "A", "2", "20260131")));
                Guardar(llamar(c, () => c.ObtenerResumenVencimientosCliente("31/12/2025", 2, 1)));
                // Customer 1's quotation contacts, COMPRAS and PAGOS, as the test inserted them.
                Guardar(llamar(c, () => c.ObtenerContactosCotizacion(1)));
            });
            // The cash cut's deposits: two saved, then the first one's amount changed.
            EnPeticion(llamar =>
            {
                var c = new CuentasPorCobrarController();
                // A template in which {0} and {1} become the id and the amount. The JSON's other
                // braces stay because only those two markers are replaced.
                string deposito = "{\"Id\":{0},\"Empresa\":{\"Id\":1},\"Sucursal\":{\"Id\":1},\"FechaInicio\":\"" + Diciembre17 + "\",\"FechaFin\":\"" + Diciembre17 + "\",\"Metodo\":{\"Id\":1},\"Importe\":{1}}";
                // Two new deposits (Id 0) of 300 and 200 for the 17th with method 1.
                Guardar(llamar(c, () => c.GuardarActualizarDeposito("[" + deposito.Replace("{0}", "0").Replace("{1}", "300") + "," + deposito.Replace("{0}", "0").Replace("{1}", "200") + "]")));
            });
            EnPeticion(llamar =>
            {
                var c = new CuentasPorCobrarController();
                // Deposit 1 saved again with 350. The table then holds 2 rows summing 350 + 200 =
                // 550.
                string deposito = "{\"Id\":1,\"Empresa\":{\"Id\":1},\"Sucursal\":{\"Id\":1},\"FechaInicio\":\"" + Diciembre17 + "\",\"FechaFin\":\"" + Diciembre17 + "\",\"Metodo\":{\"Id\":1},\"Importe\":350}";
                Guardar(llamar(c, () => c.GuardarActualizarDeposito("[" + deposito + "]")));
            });
            // The dashboard's receivables panel at 31/12/2025 (the panel's settings count the payments' concept 101).
            EnPeticion(llamar =>
            {
                var c = new CuentasPorCobrarController();
                // At 31/12/2025 the panel answers 2980 owed (1160 + 2320 − 500), all of it in the
                // 0 to 30 bucket, and 500 collected in the year and in December, none in November.
                Guardar(llamar(c, () => c.ObtenerTableroCXC(1, "31-12-2025", 1)));
            });
            // The header of the second invoice's line changed: it moves to a new movement, number 5 of 16/12/2025.
            EnPeticion(llamar =>
            {
                var c = new CuentasPorCobrarController();
                // Moves the second invoice's line to a new movement 5 dated 20251216. Movement 1
                // keeps only A1's 1160, and movement 5 holds A2's 2320.
                Guardar(llamar(c, () => c.CambiarCabeceraMovCXC(1, 1, 1, "20251216", 5, 2025, 12, "20251216", "2", 1)));
            });
            EnPeticion(llamar =>
            {
                var c = new CuentasPorCobrarController();
                Guardar(llamar(c, () => c.BuscarMovimientoPorNumeroCompleto(1, 1, 1, "16-12-2025", 5)));
                Guardar(llamar(c, () => c.BuscarMovimientoPorNumeroCompleto(1, 1, 1, "15-12-2025", 1)));
                // The payables accounts answer PROVEEDORES NACIONALES, as the test inserted it.
                Guardar(llamar(c, () => c.ObtenerCuentasDeCuentasPorPagar()));
            });
            // The documents' history of December (every document, not grouped) and its print.
            EnPeticion(llamar =>
            {
                var c = new CuentasPorCobrarController();
                // The transfer screen's invoice A1 (any account) and an invoice that does not exist.
                Guardar(llamar(c, () => c.ObtenerSaldoFacturaTraspaso(1, 1, "A", "1", 0)));
                Guardar(llamar(c, () => c.ObtenerSaldoFacturaTraspaso(1, 1, "A", "9", 0)));
                // History of 1 to 31 December, every document, not grouped. The print shows A2 of
                // 2320 unpaid under CLIENTE DOS SA on the 16th, the date the header change gave
                // it.
                Guardar(llamar(c, () => c.GuardarParametrosHistoricoComprobantes(new[] { "20251201", "20251231", "", "DICIEMBRE 2025", "false", "", "false" })));
                new SessionManager().idEmpresa = null;
                var reportes = new ReportesController();
                Guardar(llamar(reportes, () => reportes.Visualizador()));
            });
        }

        [Fact]
        public void CargosYPagoDanElEstadoDeCuentaLosVencimientosYLaAntiguedadDeSaldos()
        {
            // The due-date summary reads the customer's address and report-totals group: one without them is left out.
            Ejecutar("insert into tblTotalesReportes (clave, nombre) values (1, 'GENERAL')");
            Ejecutar("insert into tblDirecciones (geneCalle) values ('JUAREZ')");
            Ejecutar("insert into tblClientes (clave, nombre, rfc, idEmpresa, idSucursal, idFormaPago, idTotalReporte, idDireccion) values (1, 'CLIENTE UNO SA', 'CUN010101AAA', 1, 1, 2, 1, 1)");
            Ejecutar("insert into tblClientes (clave, nombre, rfc, idEmpresa, idSucursal, idFormaPago, idTotalReporte, idDireccion) values (2, 'CLIENTE DOS SA', 'CDO020202BBB', 1, 1, 2, 1, 1)");
            // Policy kind 1, the TipoPoliza id every movement built by Movimiento sends.
            Ejecutar("insert into tblTiposPolizas (clave, nombre, iniciaNumeraciones) values ('I', 'INGRESOS', 1)");
            Ejecutar("insert into tblCuentasDeCuentasPorCobrar (clave, nombre, idTipoCuentaPorCobrar) values (1, 'CLIENTES NACIONALES', 1)");
            Ejecutar("insert into tblTiposConceptosCargosAbonosCuentasPorCobrar (clave, nombre) values (1, 'DOCUMENTOS')");
            Ejecutar("insert into tblConceptosCargosAbonosCuentasPorCobrar (clave, nombre, nombreCorto, idTipo) values (1, 'FACTURA', 'FAC', 1)");
            // Concept 101 PAGO has id 2, the ConceptoCargoAbonoCXC id the payment lines of the
            // scenarios send.
            Ejecutar("insert into tblConceptosCargosAbonosCuentasPorCobrar (clave, nombre, nombreCorto, idTipo) values (101, 'PAGO', 'PAG', 1)");
            Ejecutar("insert into tblMetodosPagosIngresos (clave, nombre, abreviacion) values (1, 'TRANSFERENCIA', 'TR')");
            Ejecutar("insert into tblConfiguracionPanelInformacionGlobal (conceptosCXC) values ('101')");
            Ejecutar("insert into tblCuentasDeCuentasPorPagar (clave, nombre) values (1, 'PROVEEDORES NACIONALES')");
            Ejecutar("insert into tblContactosCotizacion (idCliente, correo, nombre) values (1, 'compras@cliente.mx', 'COMPRAS')");
            Ejecutar("insert into tblContactosCotizacion (idCliente, correo, nombre) values (1, 'pagos@cliente.mx', 'PAGOS')");

            aplicacion.Ejecutar(CargosPagoYSaldos);

            string[] r = (string[])aplicacion.Dato("respuestas");
            Assert.Contains("Debe de indicar al menos un detalle del Movimiento.", r[0]);
            Assert.StartsWith("{success:true", r[1]);
            Assert.StartsWith("{success:true", r[2]);

            // r[3] parsed as ledger lines: charge or credit flag, series and folio, charge amount
            // and credit amount.
            var auxiliar = (List<Auxiliar>)JsonManager.ConvertJsonToObject(typeof(List<Auxiliar>), r[3]);
            Assert.Equal(new[] { "C|A1|1160.00|0.00", "A|P1|0.00|500.00" }, auxiliar.Select(a => a.CargoAbono + "|" + a.SerieFolio + "|" + a.ImporteCargo.ToString("0.00", CultureInfo.InvariantCulture) + "|" + a.ImporteAbono.ToString("0.00", CultureInfo.InvariantCulture)).ToArray());
            // The movement screen reads the first movement back by its number of the day, and the last number of the kind.
            var movimiento = (MovimientoCXC)JsonManager.ConvertJsonToObject(typeof(MovimientoCXC), r[4]);
            // The movement read back by its number of the day still holds both charge lines, 1160
            // and 2320, because the header change comes later.
            Assert.Equal(new[] { 1160m, 2320m }, movimiento.MovimientosCXCDetalles.Select(d => d.ImporteCargo).ToArray());
            Assert.Equal("{success:true, message:'2'}", r[5]);
            Assert.StartsWith("{success:true, message:'[{", r[6]);
            Assert.Contains("CLIENTES NACIONALES", r[6]);
            var diciembre = ((List<AcumuladoMensualCXC>)JsonManager.ConvertJsonToObject(typeof(List<AcumuladoMensualCXC>), r[7])).Last();
            // The last row of the monthly totals is December: 1160 charges, 500 credits and a
            // balance of 660.
            Assert.Equal(new[] { 1160m, 500m, 660m }, new[] { diciembre.Cargos, diciembre.Abonos, diciembre.SaldoActual });

            var resumen = (List<ResumenVencimiento>)JsonManager.ConvertJsonToObject(typeof(List<ResumenVencimiento>), r[8]);
            // The first bucket with overdue documents is the one of 31 to 60 days; the last row carries the total.
            var vencido = resumen.First(v => v.DocumentosVencidos > 0);
            // The bucket label is compared as the service writes it, spacing included.
            Assert.Equal(new object[] { "a   60 Días =  2 Meses", 2320m, 2320m }, new object[] { vencido.Vencimiento, vencido.ImporteVencido, resumen.Last().ImporteVencido });

            var saldos = (List<AnalisisSaldoDTO>)JsonManager.ConvertJsonToObject(typeof(List<AnalisisSaldoDTO>), r[9]);
            Assert.Equal(new[] { "CLIENTE UNO SA|A1|660.00", "CLIENTE DOS SA|A2|2320.00" }, saldos.Select(s => s.ClienteNombre + "|" + s.DocuSerie + s.DocuNumero + "|" + s.ImporteMovimiento.ToString("0.00", CultureInfo.InvariantCulture)).ToArray());
            // The payment capture of the first customer: its balance and the invoice it still owes.
            Assert.Equal("{success:true, message:'660.000000'}", r[10]);
            var pendiente = Assert.Single((List<FacturaPorPagar>)JsonManager.ConvertJsonToObject(typeof(List<FacturaPorPagar>), r[11]));
            Assert.Equal("A1|1160.00|660.00", pendiente.Serie + pendiente.Folio + "|" + pendiente.Importe.ToString("0.00", CultureInfo.InvariantCulture) + "|" + pendiente.Saldo.ToString("0.00", CultureInfo.InvariantCulture));
            Assert.Equal("{success:true, message:'660.000000|1160.000000|1|CLIENTE UNO SA'}", r[12]);
            var credito = (InformacionCrediticia)JsonManager.ConvertJsonToObject(typeof(InformacionCrediticia), r[13]);
            // Used, still to fall due, and overdue: 660, 660 and 0.
            Assert.Equal(new[] { 660m, 660m, 0m }, new[] { credito.Utilizado, credito.Vencer, credito.Vencido });
            var deposito = (DepositoCXC)JsonManager.ConvertJsonToObject(typeof(DepositoCXC), r[15]);
            Assert.Equal("500.00|PAGO P1", string.Join(",", deposito.Detalle.Select(d => d.Importe.ToString("0.00", CultureInfo.InvariantCulture) + "|" + d.Observaciones)));
            Assert.Contains("CLIENTE DOS SA", r[16]);
            Assert.Contains("ANALISIS DE ANTIGUEDAD DE SALDOS", r[16]);
            Assert.Equal("{success:true}", r[17]);
            // Customer one: 1160 charged, 500 paid, 660 owed; customer two: 2320 owed.
            Assert.Contains("RELACIONES ANALITICAS", r[18]);
            Assert.Contains("CLIENTE UNO SA\n0.00\n1\n500.000000\n660.00\n1160.000000", r[18]);
            Assert.Contains("CLIENTE DOS SA\n0.00\n2\n0.00\n2,320.00", r[18]);
            Assert.Equal("{success:true}", r[19]);
            // The statement: the invoice A1 of 1160, the payment P1 of 500 against it, 660 owed.
            Assert.Contains("ESTADO DE CUENTA CLIENTE UNO", r[20]);
            Assert.Contains("FAC\n15/12/2025\n1160.000000", r[20]);
            Assert.Contains("PAG\n17/12/2025\n0\n500.000000\n660.00", r[20]);
            // Customer two's invoice, overdue at 31/12/2025 until it falls due on 31/01/2026.
            Func<string, decimal> vencidoDe = json => ((List<ResumenVencimiento>)JsonManager.ConvertJsonToObject(typeof(List<ResumenVencimiento>), json)).Single(v => v.Vencimiento == "Total GENERAL").ImporteVencido;
            // vencidoDe takes the 'Total GENERAL' row, which is named after the report-totals
            // group GENERAL inserted at the top of this test. The values are 2320 before the
            // due-date change and 0 after it.
            Assert.Equal(new[] { 2320m, 0m }, new[] { vencidoDe(r[21]), vencidoDe(r[23]) });
            Assert.Equal("{success:true}", r[22]);
            Assert.Equal(new[] { "COMPRAS|compras@cliente.mx", "PAGOS|pagos@cliente.mx" }, ((List<ContactoCotizacion>)JsonManager.ConvertJsonToObject(typeof(List<ContactoCotizacion>), r[24])).Select(k => k.Nombre + "|" + k.Correo).ToArray());
            Assert.Equal(new[] { "{success:true}", "{success:true}" }, new[] { r[25], r[26] });
            // Read straight from the table: 2 deposits, 350 + 200 = 550.
            Assert.Equal("2|550.000000", Consultar("select count(*), sum(importe) from tblDepositos"));
            var tablero = (TableroCXC)JsonManager.ConvertJsonToObject(typeof(TableroCXC), r[27]);
            Assert.Equal(new[] { 2980m, 2980m, 500m, 500m, 0m }, new[] { tablero.SaldoFecha, tablero.Saldo030, tablero.CobranzaAnioActual, tablero.CobranzaMesActualAnioActual, tablero.CobranzaMesAnteriorAnioActual });
            Assert.Equal("{success:true}", r[28]);
            Func<string, decimal[]> cargos = json => ((MovimientoCXC)JsonManager.ConvertJsonToObject(typeof(MovimientoCXC), json)).MovimientosCXCDetalles.Select(d => d.ImporteCargo).ToArray();
            // cargos reads the charge of each line. Movement 5 of the 16th holds 2320, and
            // movement 1 of the 15th keeps only 1160.
            Assert.Equal(new[] { 2320m }, cargos(r[29]));
            Assert.Equal(new[] { 1160m }, cargos(r[30]));
            Assert.StartsWith("{success:true, message:'[{", r[31]);
            Assert.Contains("PROVEEDORES NACIONALES", r[31]);
            Assert.Equal("{success:true, message:'660.000000|1160.000000|1|CLIENTE UNO SA|1|1|0.000000'}", r[32]);
            // For folio 9, which was never charged, the third field of the answer is 0.
            Assert.Equal("0", r[33].Split('|')[2]);
            Assert.Equal("{success:true}", r[34]);
            // The history: customer two's invoice of 2320 unpaid; customer one's invoice of 1160 with the payment against it.
            Assert.Contains("HISTORICO DE COMPROBANTES DICIEMBRE 2025", r[35]);
            Assert.Contains("CLIENTE DOS SA\n16/12/2025", r[35]);
            Assert.Contains("2320.000000\n2320.000000", r[35]);
            Assert.Contains("1160.000000\n1160.000000", r[35]);
        }

        /// <summary>
        /// Base64 JSON of a payment of the 17th: account 1, concept id 2, method 1, user 1. It pays
        /// 300 to A1 (1160 to 860) and abonoA2 to A2 (2320 to 2320 − abonoA2), with Abonar and
        /// Abonado set to their sum. Pago(1, 200) is 500 leaving A2 at 2120; Pago(1, 2500) exceeds
        /// A2's 2320; Pago(0, 200) names no customer.
        /// </summary>
        static string Pago(int idCliente, decimal abonoA2)
        {
            return EncryptionHelper.Base64Encode("{\"Id\":0,\"Empresa\":{\"Id\":1},\"Sucursal\":{\"Id\":1},\"Cuenta\":{\"Id\":1},\"Concepto\":{\"Id\":2},\"Cliente\":{\"Id\":" + idCliente
                + "},\"Metodo\":{\"Id\":1},\"UsuarioElabora\":{\"Id\":1},\"Fecha\":\"" + Diciembre17 + "\",\"FechaCadena\":\"17/12/2025\",\"FechaElabora\":\"" + Diciembre17
                + "\",\"Abonar\":" + (300 + abonoA2) + ",\"Abonado\":" + (300 + abonoA2) + ",\"Observaciones\":\"TRANSFERENCIA\",\"Detalle\":["
                + "{\"Empresa\":{\"Id\":1},\"Sucursal\":{\"Id\":1},\"Cuenta\":{\"Id\":1},\"Serie\":\"A\",\"Folio\":1,\"FechaEmision\":\"" + Diciembre15 + "\",\"FechaVence\":\"" + Enero14
                + "\",\"Importe\":1160,\"SaldoAntesAbono\":1160,\"Abono\":300,\"Saldo\":860,\"TipoCambio\":1},"
                + "{\"Empresa\":{\"Id\":1},\"Sucursal\":{\"Id\":1},\"Cuenta\":{\"Id\":1},\"Serie\":\"A\",\"Folio\":2,\"FechaEmision\":\"" + Diciembre15 + "\",\"FechaVence\":\"" + Noviembre15
                + "\",\"Importe\":2320,\"SaldoAntesAbono\":2320,\"Abono\":" + abonoA2 + ",\"Saldo\":" + (2320 - abonoA2) + ",\"TipoCambio\":1}]}");
        }

        /// <summary>The payment capture screen saves a payment of two invoices, reads it back and lists the customer's
        /// payments; a payment above an invoice's balance and one with no customer are refused.</summary>
        static void PagoCapturado()
        {
            // Index map: 0 the saved payment, 1 the payment over the balance, 2 the payment
            // without a customer, 3–6 the reads, 7 the receipt print, 8–11 the two contents of the
            // payments' print.
            AppDomain.CurrentDomain.SetData("respuestas", null);
            EnPeticion(llamar =>
            {
                var c = new CuentasPorCobrarController();
                // The same two charges as elsewhere, but both for customer 1 and with no due date.
                // The answer is not kept.
                llamar(c, () => c.GuardarActualizarMovimientoCXCSL(0, 1, 1, 1, 1, "15/12/2025", "10:00", "", CapturaMovimiento: Movimiento(1, Diciembre15,
                    "{\"CXC\":{\"Id\":1},\"Cliente\":{\"Id\":1},\"ConceptoCargoAbonoCXC\":{\"Id\":1,\"Clave\":1},\"DocuSerie\":\"A\",\"DocuNumero\":1,\"ImporteCargo\":1160,\"Orden\":1},"
                    + "{\"CXC\":{\"Id\":1},\"Cliente\":{\"Id\":1},\"ConceptoCargoAbonoCXC\":{\"Id\":1,\"Clave\":1},\"DocuSerie\":\"A\",\"DocuNumero\":2,\"ImporteCargo\":2320,\"Orden\":2}")));
            });
            EnPeticion(llamar =>
            {
                var c = new CuentasPorCobrarController();
                // The save answers message '1', the payment's id, which the later reads and the
                // delete use.
                Guardar(llamar(c, () => c.GuardarMovimientoPago(Pago(1, 200), "1")));
            });
            EnPeticion(llamar =>
            {
                var c = new CuentasPorCobrarController();
                // A2's credit of 2500 is above its 2320 balance and is refused with 'El importe
                // capturado es mayor al saldo, verifique.'.
                Guardar(llamar(c, () => c.GuardarMovimientoPago(Pago(1, 2500), "1")));
                // Cliente Id 0 is refused with 'Debe de indicar un Cliente.'.
                Guardar(llamar(c, () => c.GuardarMovimientoPago(Pago(0, 200), "1")));
            });
            EnPeticion(llamar =>
            {
                var c = new CuentasPorCobrarController();
                // Payment 1 read back with its two lines, then customer 1's payments listed. With
                // the flag true the list answers '1' here, and '0' once the payment is deleted.
                Guardar(llamar(c, () => c.BuscarMovimientoPagoPorId(1)));
                Guardar(llamar(c, () => c.ObtenerMovimientosPagosCliente(1, 0, 10, false, 1)));
                Guardar(llamar(c, () => c.ObtenerMovimientosPagosCliente(1, 0, 10, true, 1)));
                // After the payment the pending invoices are A1 with 860 and A2 with 2120.
                Guardar(llamar(c, () => c.ObtenerComprobantesPendientes(1, 1, 1, 1, 0, 100)));
                // The receipt's print, behind the licence check.
                llamar(c, () => c.GuardarParametrosReciboPago(1));
                new SessionManager().idEmpresa = null;
                var reportes = new ReportesController();
                Guardar(llamar(reportes, () => reportes.Visualizador()));
            });
            EnPeticion(llamar =>
            {
                // The payments' print (PopupImpresionPagoCXC): each document, then each payment, of customer 1.
                var c = new CuentasPorCobrarController();
                var reportes = new ReportesController();
                new SessionManager().idEmpresa = null;
                // Content '1' prints each document of the payments and content '2' each payment,
                // both for customer 1 on 17/12/2025. Each pass keeps the parameters' answer and
                // then the print.
                foreach (string contenido in new[] { "1", "2" })
                {
                    // The where text is passed as the screen builds it, leading space included,
                    // and filters on customer key 1.
                    Guardar(llamar(c, () => c.GuardarParametrosMovimientoPago(new[] { " (md.MovimientoPago.Cliente.Clave = 1)", "20251217", "20251217", contenido, "3",
                        "RELACIÓN DE ABONOS", "false", "false", "false", "false", "", "false", "false" })));
                    Guardar(llamar(reportes, () => reportes.Visualizador()));
                }
            });
        }

        /// <summary>The payments' audit (PopupAuditoriaPagos): the lines without their credit listed, one made again.</summary>
        static void PagosNoRelacionados()
        {
            // r[0] lists the unrelated lines, r[1] makes one again, r[2] is the list afterwards,
            // and r[3] the pending invoices.
            AppDomain.CurrentDomain.SetData("respuestas", null);
            EnPeticion(llamar =>
            {
                var c = new CuentasPorCobrarController();
                // The list is both stored and parsed, so the id applied is the first listed
                // line's: A2's, after the test deleted its credit.
                string lista = llamar(c, () => c.ObtenerPagosNoRelacionados());
                Guardar(lista);
                string id = ((List<MovimientoPagoDetalleNoAplicado>)JsonManager.ConvertJsonToObject(typeof(List<MovimientoPagoDetalleNoAplicado>), lista))[0].Id.ToString();
                Guardar(llamar(c, () => c.AplicarPagosNoRelacionados(id)));
            });
            EnPeticion(llamar =>
            {
                var c = new CuentasPorCobrarController();
                // Empty '[]' once the credit is made again, and A2 owes 2120 as before.
                Guardar(llamar(c, () => c.ObtenerPagosNoRelacionados()));
                Guardar(llamar(c, () => c.ObtenerComprobantesPendientes(1, 1, 1, 1, 0, 100)));
            });
        }

        static void PagosPendientesAplicar()
        {
            // Payments still lacking their credit between 1 and 31 December are listed, applied to
            // the portfolio, and listed again, now empty.
            AppDomain.CurrentDomain.SetData("respuestas", null);
            EnPeticion(llamar =>
            {
                var c = new CuentasPorCobrarController();
                Guardar(llamar(c, () => c.ObtenerPagosPendientesAplicarPantalla(1, 1, "20251201", "20251231")));
                Guardar(llamar(c, () => c.AplicarPagosPendientesCartera(1, 1, "20251201", "20251231")));
            });
            EnPeticion(llamar =>
            {
                var c = new CuentasPorCobrarController();
                Guardar(llamar(c, () => c.ObtenerPagosPendientesAplicarPantalla(1, 1, "20251201", "20251231")));
            });
        }

        static void ReprocesoPagos()
        {
            // Reprocesses the payments of the 17th into the 20th's portfolio. A1's recreated
            // credit of 300 is dated 20/12/2025, and no unrelated line remains.
            AppDomain.CurrentDomain.SetData("respuestas", null);
            EnPeticion(llamar =>
            {
                var c = new CuentasPorCobrarController();
                Guardar(llamar(c, () => c.ReprocesarPagosEnCartera(1, "17-12-2025", "20-12-2025")));
                Guardar(llamar(c, () => c.ObtenerPagosNoRelacionados()));
            });
        }

        /// <summary>The paid documents that keep a balance (FacturasConSaldo), of customer 1, by series and folio; the
        /// income of the period.</summary>
        static void FacturasConSaldo()
        {
            // Ten answers: five pairs of parameters and print, in the order the test reads them.
            AppDomain.CurrentDomain.SetData("respuestas", null);
            EnPeticion(llamar =>
            {
                var c = new CuentasPorCobrarController();
                var reportes = new ReportesController();
                new SessionManager().idEmpresa = null;
                // Paid documents of December for customer 1 that keep a balance, ordered by series
                // and folio. The print shows A2's 2320 with 200 paid and 2120 left, bank BPR, and
                // a total of 500 over 2 documents.
                Guardar(llamar(c, () => c.GuardarParametrosFacturasConSaldo(new[] { "FACTURAS CON SALDO", "01/12/2025", "31/12/2025", "2", "mpd.serie,mpd.folio", "", "", "",
                    "False", " where (c.clave = 1)", "DEL 01 AL 31 DIC 2025", "", "false" })));
                Guardar(llamar(reportes, () => reportes.Visualizador()));
                // Income of the period. A1's credit of 300 is split over the lines of its sale:
                // 300 × 1000 / 1160 = 258.62 for GALLETAS.
                Guardar(llamar(c, () => c.GuardarParametrosIngresosSL(new[] { "01/12/2025", "31/12/2025", "2", "INGRESOS DEL PERIODO", "1", "", "", "", "", "DIC 2025", "", "false", "", "" })));
                Guardar(llamar(reportes, () => reportes.Visualizador()));
                // The global control of December 2025, annualized to December, of customer 1.
                Guardar(llamar(c, () => c.GuardarParametrosControlGlobal(" where (det.Cliente.Clave = 1)", "CONTROL GLOBAL", false, "01/12/2025", "31/12/2025", "", "", 1, "DIC 2025")));
                Guardar(llamar(reportes, () => reportes.Visualizador()));
                // The annual version up to month 12 of 2025 for every customer. It shows the same
                // December figures.
                Guardar(llamar(c, () => c.GuardarParametrosControlGlobal("", "CONTROL GLOBAL ANUAL", true, "", "", "12", "2025", 1, "")));
                Guardar(llamar(reportes, () => reportes.Visualizador()));
                // The average days of payment of customer 1: both invoices charged on the 15th, paid on the 17th.
                Guardar(llamar(c, () => c.ObtenerPromedioDiasPago(" (cli.clave = 1)", "PROMEDIO DE DÍAS DE PAGO CLIENTES", " order by claveCliente asc ,diasPago asc", " where diasPago between 1 and 30")));
                Guardar(llamar(reportes, () => reportes.Visualizador()));
            });
        }

        /// <summary>A payment of two stamped PPD invoices (the capture screen sends each one's sale) and the lists of
        /// payments that still lack their payment complement: the reception screen's and the capture's.</summary>
        static void PagoParaComplemento()
        {
            // r[0] is the save, r[1] the reception list, r[2] the capture's automatic list, and
            // r[3] the list with the last argument '2'.
            AppDomain.CurrentDomain.SetData("respuestas", null);
            EnPeticion(llamar =>
            {
                var c = new CuentasPorCobrarController();
                llamar(c, () => c.GuardarActualizarMovimientoCXCSL(0, 1, 1, 1, 1, "15/12/2025", "10:00", "", CapturaMovimiento: Movimiento(1, Diciembre15,
                    "{\"CXC\":{\"Id\":1},\"Cliente\":{\"Id\":1},\"ConceptoCargoAbonoCXC\":{\"Id\":1,\"Clave\":1},\"DocuSerie\":\"A\",\"DocuNumero\":1,\"ImporteCargo\":1160,\"Orden\":1},"
                    + "{\"CXC\":{\"Id\":1},\"Cliente\":{\"Id\":1},\"ConceptoCargoAbonoCXC\":{\"Id\":1,\"Clave\":1},\"DocuSerie\":\"A\",\"DocuNumero\":2,\"ImporteCargo\":2320,\"Orden\":2}")));
            });
            EnPeticion(llamar =>
            {
                var c = new CuentasPorCobrarController();
                // The payment from Pago(1, 200), decoded, with IdVenta 1 and 2 added before each
                // invoice's series and folio, then encoded again. This is how the capture screen
                // sends each invoice's sale.
                string pago = EncryptionHelper.Base64Decode(Pago(1, 200)).Replace("\"Serie\":\"A\",\"Folio\":1,", "\"IdVenta\":1,\"Serie\":\"A\",\"Folio\":1,")
                    .Replace("\"Serie\":\"A\",\"Folio\":2,", "\"IdVenta\":2,\"Serie\":\"A\",\"Folio\":2,");
                Guardar(llamar(c, () => c.GuardarMovimientoPago(EncryptionHelper.Base64Encode(pago), "1")));
            });
            EnPeticion(llamar =>
            {
                var c = new CuentasPorCobrarController();
                // The reception screen's list for December with no extra filter.
                Guardar(llamar(c, () => c.ObtenerPagosParcialidades(1, 0, "20251201", "20251231", "", "")));
                // The capture's automatic list for the 17th, limited by the extra condition to
                // payment 1.
                Guardar(llamar(c, () => c.ObtenerPagosParcialidadesAutomatico(1, 1, "20251217", "20251217", " and (mov.id = 1) ")));
                // With '2' as the last argument, customer 1's payment is left out and the answer
                // is '[]'.
                Guardar(llamar(c, () => c.ObtenerPagosParcialidades(1, 0, "20251201", "20251231", "", "2")));
            });
        }

        /// <summary>The payment is deleted from the capture screen: refused while it has an electronic receipt, then
        /// deleted, its credits gone from the receivables and the payment kept among the deleted ones.</summary>
        static void PagoEliminado()
        {
            // The test sets idReciboElectronico to 7 before this scenario. The delete answers with
            // 'NumError:1' and keeps the payment.
            AppDomain.CurrentDomain.SetData("respuestas", null);
            EnPeticion(llamar =>
            {
                var c = new CuentasPorCobrarController();
                Guardar(llamar(c, () => c.EliminarMovimientoPago(1)));
            });
        }

        /// <summary>
        /// Does not clear 'respuestas': its answers follow PagoEliminado's, so the test reads them
        /// from r[1] on.
        /// </summary>
        static void PagoSinReciboEliminado()
        {
            EnPeticion(llamar =>
            {
                var c = new CuentasPorCobrarController();
                // Deletes and cancels payment 1 with the reason 'ERROR_amp_CAPTURA', which uses
                // the same _amp_ escape for '&' as the stamping call in this file. It answers
                // message '0'.
                Guardar(llamar(c, () => c.EliminarMovimientoPagoYCancelar(1, false, "ERROR_amp_CAPTURA", 2, "")));
            });
            EnPeticion(llamar =>
            {
                var c = new CuentasPorCobrarController();
                // The invoices owe 1160 and 2320 again, and customer 1's payment count is 0.
                Guardar(llamar(c, () => c.ObtenerComprobantesPendientes(1, 1, 1, 1, 0, 100)));
                Guardar(llamar(c, () => c.ObtenerMovimientosPagosCliente(1, 0, 10, true, 1)));
            });
        }

        [Fact]
        public void ElPagoCapturadoSeGuardaSeLeeSeListaSeImprimeYSeElimina()
        {
            Ejecutar("insert into tblClientes (clave, nombre, rfc, idEmpresa, idSucursal) values (1, 'CLIENTE UNO SA', 'CUN010101AAA', 1, 1)");
            Ejecutar("insert into tblTiposPolizas (clave, nombre, iniciaNumeraciones) values ('I', 'INGRESOS', 1)");
            Ejecutar("insert into tblCuentasDeCuentasPorCobrar (clave, nombre, idTipoCuentaPorCobrar) values (1, 'CLIENTES NACIONALES', 1)");
            Ejecutar("insert into tblTiposConceptosCargosAbonosCuentasPorCobrar (clave, nombre) values (1, 'DOCUMENTOS')");
            Ejecutar("insert into tblConceptosCargosAbonosCuentasPorCobrar (clave, nombre, nombreCorto, idTipo) values (1, 'FACTURA', 'FAC', 1)");
            Ejecutar("insert into tblConceptosCargosAbonosCuentasPorCobrar (clave, nombre, nombreCorto, idTipo) values (101, 'PAGO', 'PAG', 1)");
            Ejecutar("insert into tblMetodosPagosIngresos (clave, nombre, abreviacion) values (1, 'TRANSFERENCIA', 'TR')");

            aplicacion.Ejecutar(PagoCapturado);

            string[] r = (string[])aplicacion.Dato("respuestas");
            // The first save answers the new payment's id, 1.
            Assert.Equal("{success:true, message:'1'}", r[0]);
            Assert.Equal("{success:false, message:'El importe capturado es mayor al saldo, verifique.'}", r[1]);
            Assert.Equal("{success:false, message:'Debe de indicar un Cliente.'}", r[2]);
            var pago = (MovimientoPago)JsonManager.ConvertJsonToObject(typeof(MovimientoPago), r[3]);
            // Folio 1, customer, concept PAGO, 500 paid, and method kind 1.
            Assert.Equal("1|CLIENTE UNO SA|PAGO|500.00|1", pago.Folio + "|" + pago.Cliente.Nombre + "|" + pago.Concepto.Nombre + "|" + pago.Abonado.ToString("0.00", CultureInfo.InvariantCulture) + "|" + pago.TipoMetodo);
            // The lines in folio order: A1 with 300 paid leaving 860, and A2 with 200 paid leaving
            // 2120.
            Assert.Equal(new[] { "A1|300.00|860.00", "A2|200.00|2120.00" }, pago.Detalle.OrderBy(d => d.Folio).Select(d => d.SerieFolio + "|" + d.Abono.ToString("0.00", CultureInfo.InvariantCulture) + "|" + d.Saldo.ToString("0.00", CultureInfo.InvariantCulture)).ToArray());
            var lista = (List<MovimientoPago>)JsonManager.ConvertJsonToObject(typeof(List<MovimientoPago>), r[4]);
            Assert.Equal(new long[] { 1 }, lista.Select(p => p.Id).ToArray());
            Assert.Equal("1", r[5]);
            // The payment credits the receivables: the invoices still owed, with what is left of each.
            var pendientes = (List<FacturaPorPagar>)JsonManager.ConvertJsonToObject(typeof(List<FacturaPorPagar>), r[6]);
            Assert.Equal(new[] { "A1|860.00", "A2|2120.00" }, pendientes.OrderBy(f => f.Folio).Select(f => f.Serie + f.Folio + "|" + f.Saldo.ToString("0.00", CultureInfo.InvariantCulture)).ToArray());
            Assert.Contains("RECIBO DE PAGO 1 CLIENTE UNO SA $500.00", r[7]);
            Assert.Contains("A2", r[7]);
            Assert.Equal("{success:true}", r[8]);
            Assert.Contains("RELACIÓN DE ABONOS", r[9]);
            Assert.Contains("1\n17/12/2025\n1\nCLIENTE UNO SA\nA\n2\nTR\n2,320.00\n200.00\n2,120.00", r[9]);
            Assert.Contains("No. Registros:\n2\n$500.00", r[9]);
            Assert.Contains("1\n17/12/2025\n1\n1\nCLIENTE UNO SA\nTR\nSUPERVISOR\n500.00\nNo. Registros:\n1\n$500.00", r[11]);
            // The payment's bank (the screen's chequera) set as no screen here saves it.
            Ejecutar("insert into tblChequeras (clave, nombre, abreviacion) values (1, 'BANCO PRUEBA', 'BPR')");
            // Bank 1, abbreviated BPR, is put on payment 1 so the documents-with-balance print
            // shows it. It is cleared again after that scenario.
            Ejecutar("update tblMovimientosPagos set idChequera = 1 where id = 1");
            // A1 as a sale of line GALLETAS (below ABARROTES): 1000 + tax, 1160; its credit of 300 names the sale as a
            // cash sale's credit does (the sales screens are other modules').
            Ejecutar("insert into tblNiveles (clave, nombre, numeroNivel, lineaImpresion) values (1, 'ABARROTES', 1, '1')");
            // Two level rows with the same key 1, told apart by numeroNivel: GALLETAS at level 2
            // below ABARROTES at level 1.
            Ejecutar("insert into tblNiveles (clave, nombre, numeroNivel, lineaImpresion) values (1, 'GALLETAS', 2, '1 01')");
            Ejecutar("insert into tblLineas (idNivel, lineaNivel1) values (1, 1)");
            Ejecutar("insert into tblLineas (idNivel, idPadreNivel, lineaNivel1, lineaNivel2) values (2, 1, 1, 1)");
            Ejecutar("insert into tblArticulos (clave, nombre, idLinea) values ('G1', 'GALLETA', 2)");
            // Sale 1 is A1 of 1160 with one detail of subtotal 1000 and total 1160.
            Ejecutar("insert into tblDocumentosVentasEmitidos (idEmpresa, idSucursal, idDocumentoVenta, serie, folio, idCliente, fechaEmision, totalComprobante) values (1, 1, 1, 'A', 1, 1, '20251215', 1160)");
            Ejecutar("insert into tblDocumentosVentasEmitidosDetalle (idDocumentoVentaEmitido, idArticulo, subtotal, total) values (1, 1, 1000, 1160)");
            // The credits on folio 1 now name sale 1. The income report splits the credit of 300
            // by that sale's lines.
            Ejecutar("update tblMovimientosCXCDetalle set idVenta = 1 where cargoAbono = 'A' and docuAfectaNumero = 1");
            aplicacion.Ejecutar(FacturasConSaldo);
            // Removed so the later scenarios see payment 1 without a bank again.
            Ejecutar("update tblMovimientosPagos set idChequera = null where id = 1");
            r = (string[])aplicacion.Dato("respuestas");
            Assert.Equal("{success:true}", r[0]);
            Assert.Contains("FACTURAS CON SALDO", r[1]);
            // The line of A2: emission date, a time of 12:00:00, A2, bank BPR, the observation,
            // 2320 owed, 200 paid and 2120 left.
            Assert.Contains("15/12/2025\n12:00:00\nA2\nBPR\nTRANSFERENCIA\n2320.000000\n200.000000\n2120.000000", r[1]);
            Assert.Contains("Total General\n500.000000\nComprobantes:\n2", r[1]);
            Assert.Equal("{success:true}", r[2]);
            Assert.Contains("INGRESOS DEL PERIODO", r[3]);
            // The credit of 300 on A1 as the part of the sale of GALLETAS: 300 x 1000 / 1160.
            Assert.Contains("GALLETAS\n1\n1\n258.62\n258.62", r[3]);
            // December: nothing before, the two invoices charged, the payment's two credits, 2980 owed.
            Assert.Contains("CONTROL GLOBAL\n", r[5]);
            Assert.Contains("12  Diciembre\n0.0\n3480.000000\n500.000000\n2980.000000\n2\n2", r[5]);
            Assert.Contains("CONTROL GLOBAL ANUAL", r[7]);
            Assert.Contains("12  Diciembre\n0.0\n3480.000000\n500.000000\n2980.000000", r[7]);
            Assert.Equal("{success:true}", r[8]);
            Assert.Contains("PROMEDIO DE DÍAS DE PAGO CLIENTES", r[9]);
            // Customer 1, CLIENTE UNO SA, 2 days, and one customer counted.
            Assert.Contains("1\nCLIENTE UNO SA\n2\nNo. Clientes:\n1", r[9]);

            // The audit of payments: A2's credit deleted in the receivables (as deleting its movement does) leaves that line
            // of the payment unrelated until its credit is made again; A2 then owes 2120 again.
            Ejecutar("delete from tblMovimientosCXCDetalle where id = (select idMovimientoCXCDetalle from tblMovimientosPagosDetalle where folio = 2)");
            // Deleting the receivables line directly leaves the payment's A2 line pointing at a
            // credit that no longer exists. That line is what the audit lists.
            aplicacion.Ejecutar(PagosNoRelacionados);
            r = (string[])aplicacion.Dato("respuestas");
            var noRelacionado = Assert.Single((List<MovimientoPagoDetalleNoAplicado>)JsonManager.ConvertJsonToObject(typeof(List<MovimientoPagoDetalleNoAplicado>), r[0]));
            // Its branch, date, document, customer and amount: MATRIZ, 17/12/2025, A2, CLIENTE UNO
            // SA, 200.
            Assert.Equal("MATRIZ|17/12/2025|A2|CLIENTE UNO SA|200.00", noRelacionado.NombreSucursal + "|" + noRelacionado.Fecha.ToString("dd/MM/yyyy") + "|" + noRelacionado.Serie + noRelacionado.Folio
                + "|" + noRelacionado.NombreCliente + "|" + noRelacionado.Importe.ToString("0.00", CultureInfo.InvariantCulture));
            Assert.Equal("{success:true}", r[1]);
            Assert.Equal("[]", r[2]);
            pendientes = (List<FacturaPorPagar>)JsonManager.ConvertJsonToObject(typeof(List<FacturaPorPagar>), r[3]);
            Assert.Equal(new[] { "A1|860.00", "A2|2120.00" }, pendientes.OrderBy(f => f.Folio).Select(f => f.Serie + f.Folio + "|" + f.Saldo.ToString("0.00", CultureInfo.InvariantCulture)).ToArray());
            // The same for A1, reprocessed with the day's payments (PopupReprocesarPagosCartera) into the 20th's portfolio.
            Ejecutar("delete from tblMovimientosCXCDetalle where id = (select idMovimientoCXCDetalle from tblMovimientosPagosDetalle where folio = 1)");
            aplicacion.Ejecutar(ReprocesoPagos);
            r = (string[])aplicacion.Dato("respuestas");
            Assert.Equal(new[] { "{success:true}", "[]" }, r);
            // A1's recreated credit: its movement is dated 20/12/2025 and it credits 300.
            Assert.Equal("20/12/2025|300.000000", Consultar("select convert(varchar, mov.fecha, 103), det.importeAbono from tblMovimientosCXCDetalle det inner join tblMovimientosCXC mov on mov.id = det.idMovimientoCXC"
                + " where det.id = (select idMovimientoCXCDetalle from tblMovimientosPagosDetalle where folio = 1)"));
            // And for A2 again, from the screen of payments pending to apply (AplicacionPagosPendientes).
            Ejecutar("delete from tblMovimientosCXCDetalle where id = (select idMovimientoCXCDetalle from tblMovimientosPagosDetalle where folio = 2)");
            aplicacion.Ejecutar(PagosPendientesAplicar);
            r = (string[])aplicacion.Dato("respuestas");
            var pendiente = Assert.Single((List<PagoPendienteAplicar>)JsonManager.ConvertJsonToObject(typeof(List<PagoPendienteAplicar>), r[0]));
            // Payment 1's line on A2: 200 paid, with A2's balance of 2120.
            Assert.Equal("1|A2|CLIENTE UNO SA|200.00|2120.00", pendiente.IdMovimientoPago + "|" + pendiente.SerieFolio + "|" + pendiente.Cliente + "|" + pendiente.ImportePago.ToString("0.00", CultureInfo.InvariantCulture)
                + "|" + pendiente.Saldo.ToString("0.00", CultureInfo.InvariantCulture));
            // After applying, the answer is success, and the list read again is '[]'.
            Assert.Equal(new[] { "{success:true}", "[]" }, r.Skip(1));

            // Deleting it: refused while it has an electronic receipt (the screen then offers to cancel it), deleted once
            // it has none; the invoices owe their whole amount again.
            Ejecutar("update tblMovimientosPagos set idReciboElectronico = 7 where id = 1");
            aplicacion.Ejecutar(PagoEliminado);
            // With 0 as its receipt the payment can be deleted, which the next scenario does.
            Ejecutar("update tblMovimientosPagos set idReciboElectronico = 0 where id = 1");
            aplicacion.Ejecutar(PagoSinReciboEliminado);
            r = (string[])aplicacion.Dato("respuestas");
            // r[0] is PagoEliminado's refusal; r[1] to r[3] are PagoSinReciboEliminado's answers,
            // appended after it.
            Assert.Contains("NumError:1}", r[0]);
            Assert.Equal("{success:true, message:'0'}", r[1]);
            pendientes = (List<FacturaPorPagar>)JsonManager.ConvertJsonToObject(typeof(List<FacturaPorPagar>), r[2]);
            Assert.Equal(new[] { "A1|1160.00", "A2|2320.00" }, pendientes.OrderBy(f => f.Folio).Select(f => f.Serie + f.Folio + "|" + f.Saldo.ToString("0.00", CultureInfo.InvariantCulture)).ToArray());
            Assert.Equal("0", r[3]);
            // The deleted payment is kept in tblMovimientoPagoCXCEliminado with folio 1, 500, and
            // user 1 as the one who deleted it.
            Assert.Equal("1|500.000000", Consultar("select count(*), max(importe) from tblMovimientoPagoCXCEliminado where folioPago = 1 and idUsuarioElimino = 1"));
        }

        /// <summary>A payment saved as pre-applied (parked in account 1) is listed with the summary, processed to account 2
        /// and 20/12/2025 with its print, found among the runs of that date and undone.</summary>
        static void PreAplicacion()
        {
            // r[0] pending pre-applied payments, r[1] the summary, r[2] the processing, r[3] its
            // print, r[4] pending afterwards, r[5] the runs of the 20th, r[6] the undo, r[7]
            // pending again for customer 1.
            AppDomain.CurrentDomain.SetData("respuestas", null);
            EnPeticion(llamar =>
            {
                var c = new CuentasPorCobrarController();
                // Pago(1, 200) with "EsPreAplicacionPago":true inserted before Abonar. Its credits
                // are parked in account 1, PRE-PAGOS.
                string pago = EncryptionHelper.Base64Encode(EncryptionHelper.Base64Decode(Pago(1, 200)).Replace("\"Abonar\"", "\"EsPreAplicacionPago\":true,\"Abonar\""));
                llamar(c, () => c.GuardarMovimientoPago(pago, "1"));
            });
            EnPeticion(llamar =>
            {
                var c = new CuentasPorCobrarController();
                Guardar(llamar(c, () => c.ObtenerPagosPreAplicadosPendientes("20251217", "20251217", "")));
                // The summary answers '17/12/2025|N/A|500.00|0.00'.
                Guardar(llamar(c, () => c.ObtenerDatosPreAplicacion()));
            });
            EnPeticion(llamar =>
            {
                var c = new CuentasPorCobrarController();
                // Processes payment 1 of 500 ('1|500') into account 2 on 20-12-2025, taking the
                // payments of 17-12-2025, for a total of 500.
                Guardar(llamar(c, () => c.ProcesarPreAplicacionPagos("1|500", 2, 1, "20-12-2025", "17-12-2025", 500, 0)));
                new SessionManager().idEmpresa = null;
                var reportes = new ReportesController();
                Guardar(llamar(reportes, () => reportes.Visualizador()));
            });
            EnPeticion(llamar =>
            {
                var c = new CuentasPorCobrarController();
                Guardar(llamar(c, () => c.ObtenerPagosPreAplicadosPendientes("20251217", "20251217", "")));
                // The runs of 20251220 answer one run, by SUPERVISOR, of 500.
                Guardar(llamar(c, () => c.ObtenerHistoricoPreAplicacionPagos("20251220")));
                // Undoes run 1. The payment is pre-applied again on its own date, with its two
                // credits back in account 1.
                Guardar(llamar(c, () => c.EliminarMovimientoPreAplicacion(1)));
            });
            EnPeticion(llamar =>
            {
                var c = new CuentasPorCobrarController();
                // With customer 1's filter the pending list answers the payment in PRE-PAGOS
                // again.
                Guardar(llamar(c, () => c.ObtenerPagosPreAplicadosPendientes("20251217", "20251217", " where (Cliente.Clave = 1)")));
            });
        }

        [Fact]
        public void ElPagoPreAplicadoSeProcesaSeImprimeYSeDeshace()
        {
            Ejecutar("insert into tblClientes (clave, nombre, rfc, idEmpresa, idSucursal) values (1, 'CLIENTE UNO SA', 'CUN010101AAA', 1, 1)");
            Ejecutar("insert into tblTiposPolizas (clave, nombre, iniciaNumeraciones) values ('I', 'INGRESOS', 1)");
            // Account 1, PRE-PAGOS, holds the pre-applied payments; account 2, CLIENTES
            // NACIONALES, receives them when processed.
            Ejecutar("insert into tblCuentasDeCuentasPorCobrar (clave, nombre, idTipoCuentaPorCobrar) values (1, 'PRE-PAGOS', 1)");
            Ejecutar("insert into tblCuentasDeCuentasPorCobrar (clave, nombre, idTipoCuentaPorCobrar) values (2, 'CLIENTES NACIONALES', 1)");
            Ejecutar("insert into tblTiposConceptosCargosAbonosCuentasPorCobrar (clave, nombre) values (1, 'DOCUMENTOS')");
            Ejecutar("insert into tblConceptosCargosAbonosCuentasPorCobrar (clave, nombre, nombreCorto, idTipo) values (1, 'FACTURA', 'FAC', 1)");
            Ejecutar("insert into tblConceptosCargosAbonosCuentasPorCobrar (clave, nombre, nombreCorto, idTipo) values (101, 'PAGO', 'PAG', 1)");
            Ejecutar("insert into tblMetodosPagosIngresos (clave, nombre, abreviacion) values (1, 'TRANSFERENCIA', 'TR')");

            aplicacion.Ejecutar(PreAplicacion);

            string[] r = (string[])aplicacion.Dato("respuestas");
            var pendiente = Assert.Single((List<PreAplicacionPago>)JsonManager.ConvertJsonToObject(typeof(List<PreAplicacionPago>), r[0]));
            Assert.Equal("1|CLIENTE UNO SA|500.00|PRE-PAGOS", pendiente.IdPago + "|" + pendiente.ClienteNombre + "|" + pendiente.Importe.ToString("0.00", CultureInfo.InvariantCulture) + "|" + pendiente.CuentaNombre);
            Assert.Equal("17/12/2025|N/A|500.00|0.00", r[1]);
            Assert.Equal("{success:true}", r[2]);
            Assert.Contains("PRE-APLICACION DE PAGOS PROCESADA 500.00", r[3]);
            Assert.Contains("CLIENTES NACIONALES", r[3]);
            Assert.Equal("[]", r[4]);
            var corrida = Assert.Single((List<PreAplicacionPagoHistorico>)JsonManager.ConvertJsonToObject(typeof(List<PreAplicacionPagoHistorico>), r[5]));
            Assert.Equal("SUPERVISOR|500.00", corrida.UsuarioNombre + "|" + corrida.Importe.ToString("0.00", CultureInfo.InvariantCulture));
            Assert.Equal("{success:true}", r[6]);
            // Undone: the payment is pre-applied again on its date, its credits back in the parking account.
            Assert.Equal("PRE-PAGOS", Assert.Single((List<PreAplicacionPago>)JsonManager.ConvertJsonToObject(typeof(List<PreAplicacionPago>), r[7])).CuentaNombre);
            // Two credit lines, both back in account 1 (the largest idcxc is 1).
            Assert.Equal("2|1", Consultar("select count(*), max(idcxc) from tblMovimientosCXCDetalle where cargoAbono = 'A'"));
        }

        /// <summary>The payment reception's settings: none at first, saved, saved again (the one row replaced) and read.</summary>
        static void ConfiguracionRecepcion()
        {
            // Reads with nothing saved (answer ''), saves 3 days on account '1', then 5 days with
            // automatic generation on accounts '1,2'. The read and the table show one row with 5
            // days.
            AppDomain.CurrentDomain.SetData("respuestas", null);
            EnPeticion(llamar =>
            {
                var c = new CuentasPorCobrarController();
                Guardar(llamar(c, () => c.ObtenerConfiguracionRecepcionPagos()));
                llamar(c, () => c.GuardarConfiguracionRecepcionPagos("{\"Id\":0,\"Dias\":3,\"CuentaCXC\":\"1\",\"Servidor\":\"127.0.0.1\"}"));
            });
            EnPeticion(llamar =>
            {
                var c = new CuentasPorCobrarController();
                // The second save also sends Id 0, yet it replaces the single row instead of
                // adding one.
                llamar(c, () => c.GuardarConfiguracionRecepcionPagos("{\"Id\":0,\"Dias\":5,\"GeneracionAutomatica\":true,\"CuentaCXC\":\"1,2\",\"Servidor\":\"127.0.0.1\"}"));
            });
            EnPeticion(llamar =>
            {
                var c = new CuentasPorCobrarController();
                Guardar(llamar(c, () => c.ObtenerConfiguracionRecepcionPagos()));
            });
        }

        /// <summary>Customer 1, the receivables catalogues and two invoices stamped as paid in instalments (PPD) by the sales
        /// module, with their payment terms.</summary>
        void FacturasPPD()
        {
            // An instance method because it writes through the test's own connection. Tests call
            // it before running their scenarios.
            Ejecutar("insert into tblClientes (clave, nombre, rfc, idEmpresa, idSucursal) values (1, 'CLIENTE UNO SA', 'CUN010101AAA', 1, 1)");
            Ejecutar("insert into tblTiposPolizas (clave, nombre, iniciaNumeraciones) values ('I', 'INGRESOS', 1)");
            Ejecutar("insert into tblCuentasDeCuentasPorCobrar (clave, nombre, idTipoCuentaPorCobrar) values (1, 'CLIENTES NACIONALES', 1)");
            Ejecutar("insert into tblTiposConceptosCargosAbonosCuentasPorCobrar (clave, nombre) values (1, 'DOCUMENTOS')");
            Ejecutar("insert into tblConceptosCargosAbonosCuentasPorCobrar (clave, nombre, nombreCorto, idTipo) values (1, 'FACTURA', 'FAC', 1)");
            Ejecutar("insert into tblConceptosCargosAbonosCuentasPorCobrar (clave, nombre, nombreCorto, idTipo) values (101, 'PAGO', 'PAG', 1)");
            // SAT payment form '03'. Method 1 below points to it through idTipoSAT 1, and the
            // complement shows FormaDePagoP '03'.
            Ejecutar("insert into tblc_FormaPago (clave, nombre) values ('03', 'TRANSFERENCIA ELECTRONICA DE FONDOS')");
            Ejecutar("insert into tblMetodosPagosIngresos (clave, nombre, abreviacion, idTipoSAT) values (1, 'TRANSFERENCIA', 'TR', 1)");
            // Two invoices stamped as paid in instalments (PPD) by the sales module.
            Ejecutar("insert into tblTiposDocumentos (clave, nombre) values (30, 'FACTURA')");
            Ejecutar("insert into tblDocumentosVentas (clave, nombre, idComprobanteTipo) values (1, 'FACTURA', 1)");
            // Invoices A1 of 1160 and A2 of 2320 for customer 1, with UUIDs ending in 1 and 2,
            // tipoFormaPago 2 and currency 1.
            Ejecutar("insert into tblDocumentosVentasEmitidos (idEmpresa, idSucursal, idDocumentoVenta, idCliente, serie, folio, uUID, tipoFormaPago, totalComprobante, idMoneda) "
                + "values (1, 1, 1, 1, 'A', 1, 'AAAAAAAA-0000-0000-0000-000000000001', 2, 1160, 1), (1, 1, 1, 1, 'A', 2, 'AAAAAAAA-0000-0000-0000-000000000002', 2, 2320, 1)");

            // Their payment rows: method 1 and payment term 2, CREDITO.
            Ejecutar("insert into tblDocumentosVentasEmitidosPagos (idDocumentoVentaEmitido, idMetodoPago, idCondicion) values (1, 1, 2), (2, 1, 2)");
        }

        /// <summary>The payment's complement stamped from the capture screen, and the reception screen's list afterwards.</summary>
        static void ComplementoTimbrado()
        {
            // r[0] is the stamped receipt's document id, and r[1] the reception list afterwards.
            AppDomain.CurrentDomain.SetData("respuestas", null);
            EnPeticion(llamar =>
            {
                var c = new CuentasPorCobrarController();
                // Outside a web host Mono's web configuration cannot open a file: the domain reads its own configuration
                // (which carries Web.config's sections), as the hosted application reads Web.config (see tests/Ventas).
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(System.Web.Configuration.WebConfigurationManager).TypeHandle);
                var configuracion = typeof(System.Configuration.ConfigurationManager);
                // Invokes the non-public ChangeConfigurationSystem with a
                // ClientConfigurationSystem, created through its non-public constructor.
                configuracion.GetMethod("ChangeConfigurationSystem", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).Invoke(null,
                    new[] { Activator.CreateInstance(configuracion.Assembly.GetType("System.Configuration.ClientConfigurationSystem"), true) });
                // Payment 1's entry in the automatic list of the 17th. Single requires it to be
                // the only one, and it is serialized again as the item the generation sends.
                string pago = llamar(c, () => c.ObtenerPagosParcialidadesAutomatico(1, 1, "20251217", "20251217", " and (mov.id = 1) "));
                string json = JsonManager.ConvertObjectToJSON(((List<FacturaPagoParcialGlobal>)JsonManager.ConvertJsonToObject(typeof(List<FacturaPagoParcialGlobal>), pago)).Single());
                // Generates the instalments receipt for payment 1 with series P. The JSON's '&'
                // and '+' are written as '_amp_' and '_mas_' before sending.
                Guardar(llamar(c, () => c.GenerarFacturasParcialidadGlobal(1, 0, "20251217", "20251217", 2, "P", json.Replace("&", "_amp_").Replace("+", "_mas_"), false, "", 1)));
            });
            EnPeticion(llamar =>
            {
                var c = new CuentasPorCobrarController();
                // After stamping, payment 1 no longer waits for a complement, so the list is '[]'.
                Guardar(llamar(c, () => c.ObtenerPagosParcialidades(1, 0, "20251201", "20251231", "", "")));
            });
        }

        [Fact]
        public void ElComplementoDePagoSeTimbraConLaSerieDeLosRecibos()
        {
            FacturasPPD();
            // The company and customer as the tax authority's test service knows them; the receipts' kind and its series P,
            // a CFDI series of the PAC 4 (its test service) with a CSD of the company, whose files its screen uploads.
            Ejecutar("insert into tblDirecciones (geneCP) values ('42501'); update tblEmpresas set idDireccion = 1, rfc = 'EKU9003173C9'; update tblClientes set idDireccion = 1, rfc = 'URE180429TM6'");
            Ejecutar("insert into tblDocumentosVentas (clave, nombre) values (20, 'RECIBO ELECTRONICO DE PAGO')");
            Ejecutar("insert into tblEsquemasCFDs (clave, nombre) values (70, 'CFDI')");
            // Series P for document kind 2 under the CFDI scheme, on PAC 4 with its test data
            // selected.
            Ejecutar("insert into tblSeriesFoliosDocumentos (idEmpresa, idSucursal, idTipoDocto, serie, idEsquema, alta, pac, usuarioPac, usuarioPassPac, pacUnoSeleccionado, usarDatosPruebaPAC) "
                + "values (1, 1, 2, 'P', (select id from tblEsquemasCFDs where clave = 70), getdate(), 4, 'demo', 'MTIzNDU2Nzg5', 1, 1)");
            // A CSD valid from yesterday to a year ahead, attached to series row 1. Its files are
            // the ones written below.
            Ejecutar("insert into tblCSDs (vigDesde, vigHasta, noSerie, rutaCer, rutaKey, contrasena, consecutivo, idSerieFolioDocumento) values (dateadd(day, -1, getdate()), dateadd(year, 1, getdate()), '30001000000400002434', 'csd.cer', 'csd.key', 'MTIzNDU2Nzhh', 1, 1)");
            // The CSD files go under Archivos/1/1/1/Certificados in the temporary application's
            // folder.
            string certificados = Path.Combine(aplicacion.Directorio, "Archivos", "1", "1", "1", "Certificados");
            Directory.CreateDirectory(certificados);
            // Creates the certificate and key files for the company's RFC and the certificate
            // number inserted above.
            SuperADMINISTRADOR.Tests.CFD.ServiciosCFDTests.CrearCsd(Path.Combine(certificados, "csd.cer"), Path.Combine(certificados, "csd.key"), "EKU9003173C9", "30001000000400002434", "12345678a");

            // The company's companion database of the stamped XMLs, as the login screen creates it.
            var xmls = new BaseDatos { Servidor = entidad.Servidor, Login = entidad.Login, Password = entidad.Password, NombreBaseDatos = entidad.NombreBaseDatos + "_XML" };
            // Created before the try, so the finally drops it even when a scenario throws.
            dao.CrearBaseDatos(xmls);
            string[] r;
            string xml;
            try
            {
                // Its tables come from the web folder, like the company database's.
                dao.CrearTablas(xmls, Aplicacion.Carpeta());
                aplicacion.Ejecutar(PagoParaComplemento);
                aplicacion.Ejecutar(ComplementoTimbrado);
                r = (string[])aplicacion.Dato("respuestas");
                // The second column 0 is selected because Consultar always reads two columns. Its
                // '|0' ends up after the XML text.
                xml = Consultar("select documento, 0 from [" + xmls.NombreBaseDatos + "].dbo.tblCFD_XML");
            }
            finally
            {
                dao.EliminarBaseDatos(xmls);
            }
            // The receipt (document 3, after the two invoices) is a stamped CFDI of kind P paying each invoice's first instalment.
            Assert.Equal("{success:true, message:'3'}", r[0]);
            Assert.Contains("TipoDeComprobante=\"P\"", xml);
            Assert.Contains("TimbreFiscalDigital", xml);
            // The payment node: the 17th at 12:00:00, form 03, MXN, 500. A1's related document
            // shows instalment 1, 1160 before, 300 paid and 860 left.
            Assert.Contains("<pago20:Pago FechaPago=\"2025-12-17T12:00:00\" FormaDePagoP=\"03\" MonedaP=\"MXN\" TipoCambioP=\"1\" Monto=\"500.00\"", xml);
            Assert.Contains("IdDocumento=\"AAAAAAAA-0000-0000-0000-000000000001\" Serie=\"A\" Folio=\"1\" MonedaDR=\"MXN\" EquivalenciaDR=\"1\" NumParcialidad=\"1\" ImpSaldoAnt=\"1160.00\" ImpPagado=\"300.00\" ImpSaldoInsoluto=\"860.00\"", xml);
            // The payment keeps it as its electronic receipt and no longer waits for a complement.
            Assert.Equal("3|1", Consultar("select idReciboElectronico, (select count(*) from tblDocumentosVentasEmitidos where id = 3 and uUID is not null) from tblMovimientosPagos where id = 1"));
            // Two related-document rows; the largest remaining balance is A2's 2120.
            Assert.Equal("2|2120.000000", Consultar("select count(*), max(impSaldoInsoluto) from tblDocumentosVentasEmitidosComplementosPagosDetalle"));
            Assert.Equal("[]", r[1]);
        }

        [Fact]
        public void ElPagoDeFacturasPPDSeListaParaSuComplementoDePago()
        {
            FacturasPPD();
            aplicacion.Ejecutar(PagoParaComplemento);

            string[] r = (string[])aplicacion.Dato("respuestas");
            Assert.Equal("{success:true, message:'1'}", r[0]);
            // The payment of 500 to pay with its complement: the two PPD invoices, their UUIDs and balances before it.
            Func<string, string> pago = json =>
            {
                var p = Assert.Single((List<FacturaPagoParcialGlobal>)JsonManager.ConvertJsonToObject(typeof(List<FacturaPagoParcialGlobal>), json));
                // Flattens the single entry: payment id, receiver RFC, payment form, currency and
                // amount, then for each line its series and folio, the last character of its
                // 36-character UUID (Substring(35)), the PPD flag, the balance before, and the
                // amount paid.
                return p.IdMovimientoPago + "|" + p.RfcReceptor + "|" + p.FormaPago + "|" + p.MonedaPagoSat + "|" + p.ImporteAbonado.ToString("0.00", CultureInfo.InvariantCulture) + "|"
                    + string.Join(",", p.Detalle.Select(d => d.Serie + d.Folio + ":" + d.Uuid.Substring(35) + ":" + d.EsPPD + ":" + d.SaldoAnterior.ToString("0.00", CultureInfo.InvariantCulture) + ":" + d.Abonado.ToString("0.00", CultureInfo.InvariantCulture)));
            };
            Assert.Equal("1|CUN010101AAA|03|MXN|500.00|A1:1:True:1160.00:300.00,A2:2:True:2320.00:200.00", pago(r[1]));
            // The capture's automatic list answers the same entry as the reception list.
            Assert.Equal(pago(r[1]), pago(r[2]));
            // Another customer's payments only: none.
            Assert.Equal("[]", r[3]);
        }

        /// <summary>The transfer settings' popup: read with none saved, saved twice (the second replaces the first), read.</summary>
        static void ConfiguracionTraspasos()
        {
            // Reads with nothing saved (''), saves concepts 1 and 2, then 3 and 4. The read and
            // the table show one row with 3 and 4.
            AppDomain.CurrentDomain.SetData("respuestas", null);
            EnPeticion(llamar =>
            {
                var c = new CuentasPorCobrarController();
                Guardar(llamar(c, () => c.ObtenerConfiguracionTraspasosPagos()));
                llamar(c, () => c.GuardarConfiguracionTraspasosPagos(1, 2));
            });
            EnPeticion(llamar =>
            {
                var c = new CuentasPorCobrarController();
                llamar(c, () => c.GuardarConfiguracionTraspasosPagos(3, 4));
            });
            EnPeticion(llamar =>
            {
                var c = new CuentasPorCobrarController();
                Guardar(llamar(c, () => c.ObtenerConfiguracionTraspasosPagos()));
            });
        }

        [Fact]
        public void LaConfiguracionDeTraspasosDePagosSeGuardaYSeLee()
        {
            aplicacion.Ejecutar(ConfiguracionTraspasos);
            string[] r = (string[])aplicacion.Dato("respuestas");
            Assert.Equal("", r[0]);
            var configuracion = (ConfiguracionTraspasoPago)JsonManager.ConvertJsonToObject(typeof(ConfiguracionTraspasoPago), r[1]);
            Assert.Equal(new[] { 3, 4 }, new[] { configuracion.IdConceptoCargo, configuracion.IdConceptoAbono });
            // One row only, with idConceptoCargo 3: the second save replaced the first.
            Assert.Equal("1|3", Consultar("select count(*), max(idConceptoCargo) from tblConfiguracionTraspasoPagos"));
        }

        [Fact]
        public void LaConfiguracionDeRecepcionDePagosSeGuardaYSeLee()
        {
            aplicacion.Ejecutar(ConfiguracionRecepcion);

            string[] r = (string[])aplicacion.Dato("respuestas");
            Assert.Equal("", r[0]);
            var configuracion = (ConfiguracionRecepcionPagos)JsonManager.ConvertJsonToObject(typeof(ConfiguracionRecepcionPagos), r[1]);
            Assert.Equal(new object[] { 5, true, "1,2", "127.0.0.1" }, new object[] { configuracion.Dias, configuracion.GeneracionAutomatica, configuracion.CuentaCXC, configuracion.Servidor });
            // One row only, holding 5 days.
            Assert.Equal("1|5", Consultar("select count(*), max(dias) from tblConfiguracionRecepcionPagos"));
        }

        [Fact]
        public void LosBancosYCuentasDelClienteSalenDeSusPagos()
        {
            // Bank 1 has an RFC; bank 2 has none.
            Ejecutar("insert into tblBancos (clave, nombre, rfc) values (1, 'BANCO UNO', 'BUN010101AAA'), (2, 'BANCO DOS', null)");
            // Customer 1 paid from bank 1 with account 0456 once and 0123 twice, and from bank 2
            // only in a cancellation. Customer 2 paid from bank 2.
            Ejecutar("insert into tblMovimientosPagos (idEmpresa, idSucursal, fecha, idCliente, idBancoCliente, numeroCuentaCliente, esCancelacion) values " +
                "(1, 1, getdate(), 1, 1, '0456', 0), (1, 1, getdate(), 1, 1, '0123', 0), (1, 1, getdate(), 1, 1, '0123', 0), (1, 1, getdate(), 1, 2, '999', 1), (1, 1, getdate(), 2, 2, '777', 0)");
            aplicacion.Ejecutar(BancosCliente);

            string[] r = (string[])aplicacion.Dato("respuestas");
            var bancos = (List<SuperADMINISTRADOR.Core.ConsultaGenerica>)JsonManager.ConvertJsonToObject(typeof(List<SuperADMINISTRADOR.Core.ConsultaGenerica>), r[0]);
            // Only bank 1 is listed: the cancellation and the other customer's payment add none.
            Assert.Equal(new[] { "1 BANCO UNO BUN010101AAA" }, bancos.Select(b => b.Id + " " + b.Nombre + " " + b.Extra));
            var cuentas = (List<SuperADMINISTRADOR.Core.ConsultaGenerica>)JsonManager.ConvertJsonToObject(typeof(List<SuperADMINISTRADOR.Core.ConsultaGenerica>), r[1]);
            // Each account appears once, 0123 before 0456; the cancelled payment's account 999 is
            // absent.
            Assert.Equal(new[] { "1 0123", "2 0456" }, cuentas.Select(c => c.Id + " " + c.Nombre));
        }

        [Fact]
        public void ElCambioDeCuentaYElCierreDeSaldoMuevenLosSaldosDeLasFacturas()
        {
            Ejecutar("insert into tblClientes (clave, nombre, rfc, idEmpresa, idSucursal) values (1, 'CLIENTE UNO SA', 'CUN010101AAA', 1, 1)");
            Ejecutar("insert into tblTiposPolizas (clave, nombre, iniciaNumeraciones) values ('I', 'INGRESOS', 1)");
            // Account 1 holds the invoices; account 2, CLIENTES DUDOSOS, receives A1.
            Ejecutar("insert into tblCuentasDeCuentasPorCobrar (clave, nombre, idTipoCuentaPorCobrar) values (1, 'CLIENTES NACIONALES', 1), (2, 'CLIENTES DUDOSOS', 1)");
            Ejecutar("insert into tblTiposConceptosCargosAbonosCuentasPorCobrar (clave, nombre) values (1, 'DOCUMENTOS')");
            Ejecutar("insert into tblConceptosCargosAbonosCuentasPorCobrar (clave, nombre, nombreCorto, idTipo) values (1, 'FACTURA', 'FAC', 1), (101, 'PAGO', 'PAG', 1)");

            aplicacion.Ejecutar(CambioCuenta);

            string[] r = (string[])aplicacion.Dato("respuestas");
            // Before the transfer settings name their concepts, the account change is refused with
            // this message.
            Assert.Equal("{success:false, message:'Primero debe de configurar los conceptos de Cargo y Abono para el Traspaso de Movimientos.'}", r[0]);
            Assert.Equal("{success:true}", r[1]);
            Assert.Equal("{success:true}", r[2]);
            Assert.Equal("{success:true}", r[3]);
            // A1 (1160) left account 1 for account 2; A2's balance closed.
            Func<string, string[]> pendientes = json => ((List<FacturaPorPagar>)JsonManager.ConvertJsonToObject(typeof(List<FacturaPorPagar>), json))
                .OrderBy(f => f.Folio).Select(f => f.Serie + f.Folio + "|" + f.Saldo.ToString("0.00", CultureInfo.InvariantCulture)).ToArray();
            Assert.Empty(pendientes(r[4]));
            Assert.Equal(new[] { "A1|1160.00" }, pendientes(r[5]));
            // A2's charge: paid by the closing credit, no difference left.
            Assert.Equal("2320.000000|0.000000", Consultar("select importeAbonado, diferencia from tblMovimientosCXCDetalle where cargoAbono = 'C' and docuNumero = 2"));
        }

        /// <summary>Two invoices charged to account 1; the account change screen moves A1 to account 2, refused until the
        /// transfer settings name their concepts; the balance closing screen credits A2's balance; the charges' paid amounts
        /// are rebuilt.</summary>
        static void CambioCuenta()
        {
            AppDomain.CurrentDomain.SetData("respuestas", null);
            // Base64 JSON of the account change: from account 1, customer 1, moving A1 of 1160
            // with its whole balance and no credit.
            string cambio = EncryptionHelper.Base64Encode("{\"Empresa\":{\"Id\":1},\"Sucursal\":{\"Id\":1},\"Cuenta\":{\"Id\":1},\"Cliente\":{\"Id\":1,\"Clave\":1},\"Detalle\":["
                + "{\"Empresa\":{\"Id\":1},\"Sucursal\":{\"Id\":1},\"Serie\":\"A\",\"Folio\":1,\"Importe\":1160,\"SaldoAntesAbono\":1160,\"Abono\":0,\"Saldo\":1160}]}");
            EnPeticion(llamar =>
            {
                var c = new CuentasPorCobrarController();
                llamar(c, () => c.GuardarActualizarMovimientoCXCSL(0, 1, 1, 1, 1, "15/12/2025", "10:00", "", CapturaMovimiento: Movimiento(1, Diciembre15,
                    "{\"CXC\":{\"Id\":1},\"Cliente\":{\"Id\":1},\"ConceptoCargoAbonoCXC\":{\"Id\":1,\"Clave\":1},\"DocuSerie\":\"A\",\"DocuNumero\":1,\"ImporteCargo\":1160,\"Orden\":1},"
                    + "{\"CXC\":{\"Id\":1},\"Cliente\":{\"Id\":1},\"ConceptoCargoAbonoCXC\":{\"Id\":1,\"Clave\":1},\"DocuSerie\":\"A\",\"DocuNumero\":2,\"ImporteCargo\":2320,\"Orden\":2}")));
                // The first change is refused because no transfer concepts are set.
                Guardar(llamar(c, () => c.AplicarCambioCuenta(2, cambio)));
            });
            EnPeticion(llamar =>
            {
                var c = new CuentasPorCobrarController();
                // Concepts 1 and 2 are set as the transfer's charge and credit. The same change
                // then succeeds in the same request.
                llamar(c, () => c.GuardarConfiguracionTraspasosPagos(1, 2));
                Guardar(llamar(c, () => c.AplicarCambioCuenta(2, cambio)));
            });
            EnPeticion(llamar =>
            {
                var c = new CuentasPorCobrarController();
                // Closes A2's balance of 2320 on account 1 with a credit.
                Guardar(llamar(c, () => c.EliminarSaldoFactura(1, 1, 1, 1, 2, "A", 2, 2320, "A", "FACTURA")));
            });
            EnPeticion(llamar =>
            {
                // The charges' paid amounts rebuilt (PopupRepararSaldos).
                var c = new CuentasPorCobrarController();
                // Rebuilds the paid amounts of the charges between 1 and 31 December 2025.
                Guardar(llamar(c, () => c.RepararSaldos(1, 1, new DateTime(2025, 12, 1), new DateTime(2025, 12, 31))));
            });
            EnPeticion(llamar =>
            {
                var c = new CuentasPorCobrarController();
                // The third argument is the account: account 1 has nothing pending, and account 2
                // has A1 with 1160.
                Guardar(llamar(c, () => c.ObtenerComprobantesPendientes(1, 1, 1, 1, 0, 100)));
                Guardar(llamar(c, () => c.ObtenerComprobantesPendientes(1, 1, 2, 1, 0, 100)));
            });
        }

        [Fact]
        public void LaBonificacionPorProntoPagoSeListaYSeAutoriza()
        {
            // aplicaParaProntoPago 1 makes customer 1 eligible for the prompt-payment bonus.
            Ejecutar("insert into tblClientes (clave, nombre, rfc, idEmpresa, idSucursal, aplicaParaProntoPago) values (1, 'CLIENTE UNO SA', 'CUN010101AAA', 1, 1, 1)");
            Ejecutar("insert into tblTiposPolizas (clave, nombre, iniciaNumeraciones) values ('I', 'INGRESOS', 1)");
            Ejecutar("insert into tblCuentasDeCuentasPorCobrar (clave, nombre, idTipoCuentaPorCobrar) values (1, 'CLIENTES NACIONALES', 1)");
            Ejecutar("insert into tblTiposConceptosCargosAbonosCuentasPorCobrar (clave, nombre) values (1, 'DOCUMENTOS')");
            Ejecutar("insert into tblConceptosCargosAbonosCuentasPorCobrar (clave, nombre, nombreCorto, idTipo) values (1, 'FACTURA', 'FAC', 1), (101, 'PAGO', 'PAG', 1)");

            aplicacion.Ejecutar(ProntoPago);

            string[] r = (string[])aplicacion.Dato("respuestas");
            // Without the bonus settings the list answers ''.
            Assert.Equal("", r[0]);
            // A1 paid but 60 of 1160 (5.17%, within 5% and its margin of 1); A2 not paid at all.
            var bonificacion = Assert.Single((List<BonificacionProntoPagoCliente>)JsonManager.ConvertJsonToObject(typeof(List<BonificacionProntoPagoCliente>), r[1]));
            Assert.Equal("A1|1|1160.00|1100.00|60.00|5.17", bonificacion.Serie + bonificacion.Folio + "|" + bonificacion.ClienteClave + "|" + bonificacion.ImporteCargo.ToString("0.00", CultureInfo.InvariantCulture)
                + "|" + bonificacion.ImporteAbonado.ToString("0.00", CultureInfo.InvariantCulture) + "|" + bonificacion.ImporteBonificar.ToString("0.00", CultureInfo.InvariantCulture)
                + "|" + bonificacion.PorcentajeBonificar.ToString("0.00", CultureInfo.InvariantCulture));
            Assert.Equal("{success:true}", r[2]);
            // No unauthorised bonus is left ('[]'); with last argument 2 the authorised one is
            // listed.
            Assert.Equal("[]", r[3]);
            Assert.Single((List<BonificacionProntoPagoCliente>)JsonManager.ConvertJsonToObject(typeof(List<BonificacionProntoPagoCliente>), r[4]));
            // One authorisation of type 1 for A1, total 1160, by user 1.
            Assert.Equal("1|1160.000000", Consultar("select count(*), max(total) from tblAutorizacionesNotasCredito where serie = 'A' and folio = 1 and tipo = 1 and idUsuarioAutoriza = 1"));
        }

        /// <summary>Two invoices charged, A1 paid but 60 (the balance closing screen's credit); the bonuses listed without
        /// settings, then with 5% and a margin of 1, authorised and listed among the authorised ones.</summary>
        static void ProntoPago()
        {
            // r[0] list without settings, r[1] list with them, r[2] the authorisation, r[3] and
            // r[4] the lists afterwards.
            AppDomain.CurrentDomain.SetData("respuestas", null);
            EnPeticion(llamar =>
            {
                var c = new CuentasPorCobrarController();
                llamar(c, () => c.GuardarActualizarMovimientoCXCSL(0, 1, 1, 1, 1, "15/12/2025", "10:00", "", CapturaMovimiento: Movimiento(1, Diciembre15,
                    "{\"CXC\":{\"Id\":1},\"Cliente\":{\"Id\":1},\"ConceptoCargoAbonoCXC\":{\"Id\":1,\"Clave\":1},\"DocuSerie\":\"A\",\"DocuNumero\":1,\"ImporteCargo\":1160,\"Orden\":1},"
                    + "{\"CXC\":{\"Id\":1},\"Cliente\":{\"Id\":1},\"ConceptoCargoAbonoCXC\":{\"Id\":1,\"Clave\":1},\"DocuSerie\":\"A\",\"DocuNumero\":2,\"ImporteCargo\":2320,\"Orden\":2}")));
                // Credits 1100 of A1's 1160, leaving 60, i.e. 60 / 1160 = 5.17%. A2 has no credit
                // at all.
                llamar(c, () => c.EliminarSaldoFactura(1, 1, 1, 1, 2, "A", 1, 1100, "A", "FACTURA"));
                Guardar(llamar(c, () => c.ObtenerBonificacionesProntoPagoNoAutorizadas(1, 1, 1)));
            });
            EnPeticion(llamar =>
            {
                var ventas = new VentasController();
                // The settings are saved through the sales controller: 5% with a margin of 1, so
                // 5.17 falls within 5 + 1.
                llamar(ventas, () => ventas.GuardarConfiguracionNotaCreditoProntoPago(5, 1));
            });
            EnPeticion(llamar =>
            {
                var c = new CuentasPorCobrarController();
                // The list is kept and sent back as it came, so every bonus in it is authorised.
                string lista = llamar(c, () => c.ObtenerBonificacionesProntoPagoNoAutorizadas(1, 1, 1));
                Guardar(lista);
                Guardar(llamar(c, () => c.AutorizarNotasDeCreditoFacturasProntoPago(lista, 1, 1)));
            });
            EnPeticion(llamar =>
            {
                var c = new CuentasPorCobrarController();
                // Last argument 1 lists the unauthorised bonuses, now none; 2 lists the authorised
                // ones.
                Guardar(llamar(c, () => c.ObtenerBonificacionesProntoPagoNoAutorizadas(1, 1, 1)));
                Guardar(llamar(c, () => c.ObtenerBonificacionesProntoPagoNoAutorizadas(1, 1, 2)));
            });
        }

        [Fact]
        public void LosClientesSeImprimenParaCobranzaConSuCabeceraYSuVendedor()
        {
            // The customers' address, collection day, header customer and contact, which no screen here saves.
            Ejecutar("update tblUsuarios set idSucursalPertenece = 1 where id = 1");
            Ejecutar("insert into tblDirecciones (geneCalle) values ('JUAREZ')");
            // Customer 1 has collection day Tuesday (martesC 1) and seller 1.
            Ejecutar("insert into tblClientes (clave, nombre, rfc, idEmpresa, idSucursal, idDireccion, idVendedorAsignado, martesC) values (1, 'CLIENTE UNO SA', 'CUN010101AAA', 1, 1, 1, 1, 1)");
            // Customer 2's header customer is customer 1.
            Ejecutar("insert into tblClientes (clave, nombre, rfc, idEmpresa, idSucursal, idDireccion, idVendedorAsignado, idClienteCabecera) values (2, 'CLIENTE DOS SA', 'CDO020202BBB', 1, 1, 1, 1, 1)");
            // Customer 1 owes 1200 (the collection list shows only who owes), customer 2 nothing.
            Ejecutar("insert into tblMovimientosCXCDetalle (idMovimientoCXC, idCliente, cargoAbono, importeCargo, importeAbono) values (1, 1, 'C', 1500, 0), (1, 1, 'A', 0, 300)");
            // Contact 1's phones, 8110, 8120 and 8130, belong to customer 1.
            Ejecutar("insert into tblContactos (telCasa, telTrabajo, celular, orden) values ('8110', '8120', '8130', 1)");
            Ejecutar("insert into tblContactosClientes (idCliente, idContacto) values (1, 1)");
            aplicacion.Ejecutar(ListasClientes);

            string[] r = (string[])aplicacion.Dato("respuestas");
            Assert.Equal("{success:true}", r[0]);
            Assert.Contains("CLIENTES COBRANZA", r[1]);
            Assert.Contains("1\nCLIENTE UNO SA\n8110 8120 8130\nSUPERVISOR\nMartes\n1200.000000\nNo. Clientes:\n1", r[1]);
            Assert.Contains("2\nCLIENTE DOS SA\n1\nCLIENTE UNO SA\nNo. Clientes:\n1", r[3]);
            Assert.Contains("1\nCLIENTE UNO SA\n1\nSUPERVISOR\nMATRIZ\nNo. Clientes:\n1", r[5]);
        }

        /// <summary>The customers' lists of PopupImpresionClientes: collection (all, by name), header customers and
        /// sellers (customer 1 by key), each printed.</summary>
        static void ListasClientes()
        {
            // Three lists, each parameters then print: r[0]/r[1] collection, r[2]/r[3] header
            // customers, r[4]/r[5] sellers.
            AppDomain.CurrentDomain.SetData("respuestas", null);
            EnPeticion(llamar =>
            {
                var c = new CuentasPorCobrarController();
                var reportes = new ReportesController();
                new SessionManager().idEmpresa = null;
                // Collection of every customer, in alphabetical order. Only customer 1 owes, so
                // only it is listed.
                Guardar(llamar(c, () => c.ClientesCobranza(new[] { "CLIENTES COBRANZA", "", "Alfabético", "4" })));
                Guardar(llamar(reportes, () => reportes.Visualizador()));
                Guardar(llamar(c, () => c.ClientesCabeceras(new[] { "CLIENTES CABECERA", "", "Numérico", "6" })));
                Guardar(llamar(reportes, () => reportes.Visualizador()));
                // Sellers filtered to customer key 1.
                Guardar(llamar(c, () => c.ClientesVendedor(new[] { "CLIENTES VENDEDOR", " where ( Clave = 1)", "Numérico", "7" })));
                Guardar(llamar(reportes, () => reportes.Visualizador()));
            });
        }

        [Fact]
        public void LaConfiguracionDeChequesPosfechadosSeGuardaYSeLee()
        {
            aplicacion.Ejecutar(ConfiguracionCheques);

            string[] r = (string[])aplicacion.Dato("respuestas");
            Assert.Equal(new[] { "{success:true, message:'false'}", "{success:true, message:'true'}", "{success:true, message:'false'}", "{success:true, message:'false'}" }, r);
        }

        /// <summary>The post-dated cheques' setting read with none, then saved for branch 1 as its popup saves it, read
        /// there and in branch 2; saved again as false, and read.</summary>
        static void ConfiguracionCheques()
        {
            AppDomain.CurrentDomain.SetData("respuestas", null);
            EnPeticion(llamar =>
            {
                var c = new CuentasPorCobrarController();
                // With no setting saved the answer is message 'false'.
                Guardar(llamar(c, () => c.BuscarConfiguracionChequePosFechadosSL(1, 1)));
                var configuracion = new ConfiguracionController();
                // The general settings save for company 1, branch 1, with the field
                // DiversosChequePosfechadoNoFiltrar set to true.
                llamar(configuracion, () => configuracion.GuardarDiversosSL("[{\"Campo\":\"DiversosChequePosfechadoNoFiltrar\",\"Valor\":\"true\",\"Empresa\":{\"Id\":1},\"Sucursal\":{\"Id\":1}}]", true, 1, 1));
            });
            EnPeticion(llamar =>
            {
                var c = new CuentasPorCobrarController();
                // Branch 1 reads 'true'; branch 2 has no setting and reads 'false'.
                Guardar(llamar(c, () => c.BuscarConfiguracionChequePosFechadosSL(1, 1)));
                Guardar(llamar(c, () => c.BuscarConfiguracionChequePosFechadosSL(1, 2)));
            });
            // Saved again with another value: the setting's row is updated.
            EnPeticion(llamar =>
            {
                var configuracion = new ConfiguracionController();
                // Saved as false for branch 1, which then reads 'false'.
                llamar(configuracion, () => configuracion.GuardarDiversosSL("[{\"Campo\":\"DiversosChequePosfechadoNoFiltrar\",\"Valor\":\"false\",\"Empresa\":{\"Id\":1},\"Sucursal\":{\"Id\":1}}]", true, 1, 1));
            });
            EnPeticion(llamar =>
            {
                var c = new CuentasPorCobrarController();
                Guardar(llamar(c, () => c.BuscarConfiguracionChequePosFechadosSL(1, 1)));
            });
        }

        [Fact]
        public void LasFacturasDelDiaSeCarganComoCargosDeLaCuentaYConceptoConfigurados()
        {
            Ejecutar("insert into tblClientes (clave, nombre, rfc, idEmpresa, idSucursal) values (1, 'CLIENTE UNO SA', 'CUN010101AAA', 1, 1)");
            Ejecutar("insert into tblCuentasDeCuentasPorCobrar (clave, nombre, idTipoCuentaPorCobrar) values (1, 'CLIENTES NACIONALES', 1)");
            Ejecutar("insert into tblTiposConceptosCargosAbonosCuentasPorCobrar (clave, nombre) values (1, 'DOCUMENTOS')");
            Ejecutar("insert into tblConceptosCargosAbonosCuentasPorCobrar (clave, nombre, nombreCorto, idTipo) values (1, 'FACTURA', 'FAC', 1)");
            // Invoices of the sales screens: two of the 15th (one cancelled), one of the 16th.
            foreach (string v in new[] { "1, 1, '20251215', 1160, null", "2, 1, '20251215', 580, '20251215'", "3, 1, '20251216', 2320, null" })
                Ejecutar("insert into tblDocumentosVentasEmitidos (idEmpresa, idSucursal, idDocumentoVenta, serie, folio, idCliente, fechaEmision, totalComprobante, fechaCancelacion) values (1, 1, 1, 'A', " + v + ")");
            aplicacion.Ejecutar(FacturasDelDia);

            var lineas = (List<MovimientoCXCDetalle>)JsonManager.ConvertJsonToObject(typeof(List<MovimientoCXCDetalle>), ((string[])aplicacion.Dato("respuestas"))[0]);
            // Only A1: the cancelled A2 and the 16th's A3 are left out. The line carries account
            // 1, concept 1, the customer, flag C, and 1160.
            Assert.Equal(new[] { "1|1|CLIENTE UNO SA|C|A1|1160.00" }, lineas.Select(l => l.CXC.Clave + "|" + l.ConceptoCargoAbonoCXC.Clave + "|" + l.Cliente.Nombre + "|" + l.CargoAbono + "|"
                + l.DocuSerie + l.DocuNumero + "|" + l.ImporteCargo.ToString("0.00", CultureInfo.InvariantCulture)));
        }

        /// <summary>The day's invoices of company 1, branch 1 loaded by the receivables movement screen on account 1 and
        /// concept 1.</summary>
        static void FacturasDelDia()
        {
            AppDomain.CurrentDomain.SetData("respuestas", null);
            EnPeticion(llamar =>
            {
                var c = new CuentasPorCobrarController();
                // Day 20251215, with account '1' and concept '1' passed as strings.
                Guardar(llamar(c, () => c.ObtenerFacturasDelDia(1, 1, "20251215", "1", "1")));
            });
        }

        [Fact]
        public void LosCodigosContablesDelClienteSeGuardanYSeLeen()
        {
            Ejecutar("insert into tblClientes (clave, nombre, rfc, idEmpresa, idSucursal) values (1, 'CLIENTE UNO SA', 'CUN010101AAA', 1, 1)");
            // Company 2 receives the second accounting code.
            Ejecutar("insert into tblEmpresas (clave, nombre, rfc) values (2, 'EMPRESA DOS', 'EDO010101AAA')");
            aplicacion.Ejecutar(CodigosContables);

            string[] r = (string[])aplicacion.Dato("respuestas");
            Assert.Equal("{success:true}", r[0]);
            // The codes come inside message:'…' as an escaped string. The prefix and the closing
            // "'}" are cut and the escapes undone before parsing.
            var codigos = (List<CodigosContablesCliente>)JsonManager.ConvertJsonToObject(typeof(List<CodigosContablesCliente>),
                System.Text.RegularExpressions.Regex.Unescape(r[1].Substring("{success:true, message:'".Length, r[1].Length - "{success:true, message:'".Length - 2)));
            // The second save replaced the first: company 1's code changed, company 2's added.
            Assert.Equal(new[] { "1|CLIENTE UNO SA|1105-002", "2|CLIENTE UNO SA|1105-900" }, codigos.Select(x => x.Empresa.Clave + "|" + x.Cliente.Nombre + "|" + x.CodigoContable));
        }

        /// <summary>The customer's accounting codes saved twice by its popup (the whole grid each time) and read back.</summary>
        static void CodigosContables()
        {
            AppDomain.CurrentDomain.SetData("respuestas", null);
            EnPeticion(llamar =>
            {
                var c = new CuentasPorCobrarController();
                // First save: company 1 with 1105-001. Its answer is not kept.
                llamar(c, () => c.GuardarCodigosContables("[{\"Id\":0,\"Empresa\":{\"Id\":1},\"CodigoContable\":\"1105-001\"}]", 1));
            });
            EnPeticion(llamar =>
            {
                var c = new CuentasPorCobrarController();
                // The second save sends the whole grid: row 1 changed to 1105-002, and a new row
                // for company 2 with 1105-900.
                Guardar(llamar(c, () => c.GuardarCodigosContables("[{\"Id\":1,\"Empresa\":{\"Id\":1},\"CodigoContable\":\"1105-002\"},{\"Id\":0,\"Empresa\":{\"Id\":2},\"CodigoContable\":\"1105-900\"}]", 1)));
                Guardar(llamar(c, () => c.ObtenerCodigosContables(1)));
            });
        }

        [Fact]
        public void LosOtrosIngresosYEgresosDelCorteSeGuardanSeLeenPorTipoYSeEliminan()
        {
            // The predefined kinds of document and of cash concept; a chequebook and a method of other modules' screens.
            Ejecutar("insert into tblDocumentosVentas (clave, nombre) values (1, 'FACTURA')");
            // Cash concept kinds 1 INGRESO and 2 EGRESO.
            Ejecutar("insert into tblTiposConceptosCaja (clave, nombre) values (1, 'INGRESO'), (2, 'EGRESO')");
            Ejecutar("insert into tblChequeras (clave, nombre, abreviacion) values (1, 'CAJA GENERAL', 'CG')");
            Ejecutar("insert into tblMetodosPagosIngresos (clave, nombre, abreviacion) values (1, 'EFECTIVO', 'EF')");
            aplicacion.Ejecutar(OtrosIngresosEgresos);

            string[] r = (string[])aplicacion.Dato("respuestas");
            Func<string, string> lineas = json => string.Join(",", ((OtroIngresoEgresoCaja)JsonManager.ConvertJsonToObject(typeof(OtroIngresoEgresoCaja), json)).Detalle
                .Select(d => d.Concepto.Nombre + " " + d.Importe.ToString("0.00", CultureInfo.InvariantCulture)));
            // r[0] is the concept save; r[1] is the read before any save and is not checked.
            Assert.StartsWith("true|", r[0]);
            Assert.Equal(new[] { "{success:true}", "{success:true}" }, r.Skip(2).Take(2));
            Assert.Equal("PRESTAMO SUCURSAL 500.00,PRESTAMO SUCURSAL 250.00", lineas(r[4]));
            Assert.Equal("NOMINA 300.00", lineas(r[5]));
            // Saved again with its id: its lines replaced, the expense's kept.
            Assert.Equal("{success:true}", r[6]);
            Assert.Equal("PRESTAMO SUCURSAL 400.00", lineas(r[7]));
            Assert.Contains("true", r[8]);
            Assert.Equal("", r[9]);
            Assert.Equal("NOMINA 300.00", lineas(r[10]));
            // The replaced and the deleted lines are gone: the expense's record and line remain.
            Assert.Equal("1|1", Consultar("select count(*), (select count(*) from tblOtrosIngresosEgresosCaja) from tblOtrosIngresosEgresosCajaDetalle"));
        }

        /// <summary>The cash cut's popup of other incomes and of other expenses (invoices, 1-15/12/2025): a concept of
        /// each kind saved by its catalogue, the incomes read (none yet) and saved, the expenses saved, both read back; the
        /// incomes saved again with their id, then deleted.</summary>
        static void OtrosIngresosEgresos()
        {
            AppDomain.CurrentDomain.SetData("respuestas", null);
            // The period 1 to 15 December, used by every call of this scenario.
            const string inicio = "01/12/2025", fin = "15/12/2025";
            EnPeticion(llamar =>
            {
                var config = new ConfigController();
                // Concept 1, PRESTAMO SUCURSAL, of kind 1, saved through the generic save. Concept
                // 2, NOMINA, of kind 2, follows without keeping its answer.
                Guardar(llamar(config, () => config.GrabarEntidad(EncryptionHelper.Base64Encode("{\"Id\":0,\"Clave\":1,\"Nombre\":\"PRESTAMO SUCURSAL\",\"Tipo\":{\"Id\":1}}"), "ConceptoCaja")));
                llamar(config, () => config.GrabarEntidad(EncryptionHelper.Base64Encode("{\"Id\":0,\"Clave\":2,\"Nombre\":\"NOMINA\",\"Tipo\":{\"Id\":2}}"), "ConceptoCaja"));
            });
            EnPeticion(llamar =>
            {
                var c = new CuentasPorCobrarController();
                // The last argument picks the kind: 1 for incomes, 2 for expenses.
                Guardar(llamar(c, () => c.ObtenerOtroIngresoEgresoCaja(1, 1, 1, inicio, fin, 1)));
                // Incomes of 500 and 250 with concept 1, then an expense of 300 with concept 2,
                // each saved as a new record.
                Guardar(llamar(c, () => c.GuardarOtrosIngresosEgresosCaja(0, 1, 1, 1, inicio, fin, "[" + Linea(1, 500) + "," + Linea(1, 250) + "]")));
                Guardar(llamar(c, () => c.GuardarOtrosIngresosEgresosCaja(0, 1, 1, 1, inicio, fin, "[" + Linea(2, 300) + "]")));
            });
            EnPeticion(llamar =>
            {
                var c = new CuentasPorCobrarController();
                Guardar(llamar(c, () => c.ObtenerOtroIngresoEgresoCaja(1, 1, 1, inicio, fin, 1)));
                Guardar(llamar(c, () => c.ObtenerOtroIngresoEgresoCaja(1, 1, 1, inicio, fin, 2)));
            });
            // Read between requests in the same domain. r[4] is the incomes read back, and its Id
            // is the record saved again and deleted below.
            int id = ((OtroIngresoEgresoCaja)JsonManager.ConvertJsonToObject(typeof(OtroIngresoEgresoCaja), ((string[])AppDomain.CurrentDomain.GetData("respuestas"))[4])).Id;
            EnPeticion(llamar =>
            {
                var c = new CuentasPorCobrarController();
                // Saved again with its id: its lines are replaced by one line of 400.
                Guardar(llamar(c, () => c.GuardarOtrosIngresosEgresosCaja(id, 1, 1, 1, inicio, fin, "[" + Linea(1, 400) + "]")));
            });
            EnPeticion(llamar =>
            {
                var c = new CuentasPorCobrarController();
                Guardar(llamar(c, () => c.ObtenerOtroIngresoEgresoCaja(1, 1, 1, inicio, fin, 1)));
            });
            EnPeticion(llamar =>
            {
                var control = new ControlController();
                // Deletes the incomes' record through the generic delete; the answer contains
                // 'true'.
                Guardar(llamar(control, () => control.EliminarEntidad("OtroIngresoEgresoCaja", id.ToString())));
            });
            EnPeticion(llamar =>
            {
                var c = new CuentasPorCobrarController();
                // The incomes now answer '' and the expenses still show NOMINA 300.
                Guardar(llamar(c, () => c.ObtenerOtroIngresoEgresoCaja(1, 1, 1, inicio, fin, 1)));
                Guardar(llamar(c, () => c.ObtenerOtroIngresoEgresoCaja(1, 1, 1, inicio, fin, 2)));
            });
        }

        /// <summary>
        /// One detail line in JSON: new (Id 0), chequebook 1, method 1, and the given concept id
        /// and amount. Linea(1, 500), for example, is an income of 500.
        /// </summary>
        static string Linea(int concepto, int importe)
        {
            return "{\"Id\":0,\"Chequera\":{\"Id\":1},\"Metodo\":{\"Id\":1},\"Concepto\":{\"Id\":" + concepto + "},\"Importe\":" + importe + "}";
        }

        [Fact]
        public void LasPromesasDePagoSeCapturanSeBuscanSeListanEnElInicioYSeImprimen()
        {
            Ejecutar("insert into tblClientes (clave, nombre, rfc, idEmpresa, idSucursal) values (1, 'CLIENTE UNO SA', 'CUN010101AAA', 1, 1)");
            // esVendedor 1 is set on every user, so user 1 is the promises' seller.
            Ejecutar("update tblUsuarios set esVendedor = 1");
            aplicacion.Ejecutar(PromesasPago);

            string[] r = (string[])aplicacion.Dato("respuestas");
            Assert.StartsWith("true|", r[0]);
            Assert.Equal("1", r[1]);
            // The two promises are saved with folios 1 and 2.
            Assert.Equal(new[] { "{success:true, message:'1'}", "{success:true, message:'2'}" }, r.Skip(2).Take(2));
            var promesa = (PromesasPagoCliente)JsonManager.ConvertJsonToObject(typeof(PromesasPagoCliente), r[4]);
            Assert.Equal("2|CLIENTE UNO SA|800.00|PAGARA EL RESTO|SUPERVISOR", promesa.Clave + "|" + promesa.Cliente.Nombre + "|"
                + promesa.Importe.ToString("0.00", CultureInfo.InvariantCulture) + "|" + promesa.Promesa + "|" + promesa.InformacionGenerica.CodigoPersona.Nombre);
            // Unknown folio 9 answers ''.
            Assert.Equal("", r[5]);
            // After two promises the next folio is '3'.
            Assert.Equal("3", r[6]);
            var inicio = (List<PromesasPagoClienteTab>)JsonManager.ConvertJsonToObject(typeof(List<PromesasPagoClienteTab>), r[7]);
            Assert.Equal(new[] { "1|CLIENTE UNO SA|1500.00|SUPERVISOR", "2|CLIENTE UNO SA|800.00|SUPERVISOR" },
                inicio.Select(p => p.Folio + "|" + p.ClienteNombre + "|" + p.Importe.ToString("0.00", CultureInfo.InvariantCulture) + "|" + p.VendedorNombre));
            Assert.Equal("{success:true}", r[8]);
            // The print: the promise of the 19th, not the 24th's.
            Assert.Contains("RELACIÓN DE PROMESAS DE PAGO", r[9]);
            Assert.Contains("1500.000000\nCLIENTE UNO SA\nPAGO EN EFECTIVO\nSUPERVISOR", r[9]);
            Assert.Contains("PAGARA LA FACTURA A1", r[9]);
            Assert.DoesNotContain("PAGARA EL RESTO", r[9]);
        }

        /// <summary>The payment promises' screen: a kind of promise saved by the generic catalogue save, the next folio, two
        /// promises of customer 1 saved (the 19th and the 24th), the second found by folio, an unknown folio, the next folio
        /// again; the home screen's list of the user's promises; the verifier of 1-20/12/2025 in detail and its print.</summary>
        static void PromesasPago()
        {
            AppDomain.CurrentDomain.SetData("respuestas", null);
            EnPeticion(llamar =>
            {
                var config = new ConfigController();
                // Promise kind 1, PAGO EN EFECTIVO, through the generic save; then the first free
                // folio, '1'.
                Guardar(llamar(config, () => config.GrabarEntidad(EncryptionHelper.Base64Encode("{\"Id\":0,\"Clave\":1,\"Nombre\":\"PAGO EN EFECTIVO\"}"), "TipoPromesa")));
                var c = new CuentasPorCobrarController();
                Guardar(llamar(c, () => c.ObtenerFolioPromesas(1, 1)));
            });
            // Each string completes the JSON after "Clave": with the folio, date, amount and text.
            // Per the summary, the first promise is the 19th's and the second the 24th's.
            foreach (string p in new[] { "1,\"FechaPromesa\":\"\\/Date(1766102400000)\\/\",\"Importe\":1500,\"Promesa\":\"PAGARA LA FACTURA A1\"",
                "2,\"FechaPromesa\":\"\\/Date(1766534400000)\\/\",\"Importe\":800,\"Promesa\":\"PAGARA EL RESTO\"" })
                EnPeticion(llamar =>
                {
                    var c = new CuentasPorCobrarController();
                    Guardar(llamar(c, () => c.GrabarPromesasPagoCliente(EncryptionHelper.Base64Encode("{\"Id\":0,\"Empresa\":{\"Id\":1},\"Sucursal\":{\"Id\":1},"
                        + "\"Tipo\":{\"Id\":1},\"Cliente\":{\"Id\":1},\"Vendedor\":{\"Id\":1},\"Clave\":" + p + "}"))));
                });
            EnPeticion(llamar =>
            {
                var c = new CuentasPorCobrarController();
                Guardar(llamar(c, () => c.BuscarPromesasPagoCliente(2, 1, 1)));
                Guardar(llamar(c, () => c.BuscarPromesasPagoCliente(9, 1, 1)));
                Guardar(llamar(c, () => c.ObtenerFolioPromesas(1, 1)));
                var configuracion = new ConfiguracionController();
                // The home screen's list for user 1: both promises with their seller.
                Guardar(llamar(configuracion, () => configuracion.ObtenerPromesasPagosCliente(1, 1, true)));
                // Verifier from 20251201 to 20251220 as pipe-separated fields. Only the 19th's
                // promise falls inside it.
                Guardar(llamar(c, () => c.GuardarParametrosPromesasPagoCliente("VERIFICADOR DE PROMESAS|20251201|20251220|1||1|Del 01/12/2025 al 20/12/2025|1")));
                new SessionManager().idEmpresa = null;
                var reportes = new ReportesController();
                Guardar(llamar(reportes, () => reportes.Visualizador()));
            });
        }

        [Fact]
        public void ElCorteDeCajaDaLosDepositosEImprimeLosPagosYLosOtrosIngresosYEgresos()
        {
            Ejecutar("insert into tblDocumentosVentas (clave, nombre) values (1, 'FACTURA')");
            Ejecutar("insert into tblTiposConceptosCaja (clave, nombre) values (1, 'INGRESO'), (2, 'EGRESO')");
            Ejecutar("insert into tblConceptosCaja (clave, nombre, idTipo) values (1, 'PRESTAMO SUCURSAL', 1), (2, 'NOMINA', 2)");
            Ejecutar("insert into tblChequeras (clave, nombre, abreviacion) values (1, 'CAJA GENERAL', 'CG')");
            Ejecutar("insert into tblTipoMetodos (clave, nombre) values (1, 'EFECTIVO')");
            Ejecutar("insert into tblMetodosPagosIngresos (clave, nombre, abreviacion, idTipoMetodo) values (1, 'EFECTIVO', 'EF', 1)");
            Ejecutar("insert into tblClientes (clave, nombre, rfc, idEmpresa, idSucursal) values (1, 'CLIENTE UNO SA', 'CUN010101AAA', 1, 1)");
            Ejecutar("insert into tblCuentasDeCuentasPorCobrar (clave, nombre, idTipoCuentaPorCobrar) values (1, 'CLIENTES NACIONALES', 1)");
            Ejecutar("insert into tblTiposConceptosCargosAbonosCuentasPorCobrar (clave, nombre) values (1, 'DOCUMENTOS')");
            Ejecutar("insert into tblConceptosCargosAbonosCuentasPorCobrar (clave, nombre, nombreCorto, idTipo) values (1, 'FACTURA', 'FAC', 1)");
            // Invoice A1 of the 15th (1160) and half of it paid in cash the same day, as the sales and payment screens leave them.
            Ejecutar("insert into tblDocumentosVentasEmitidos (idEmpresa, idSucursal, idDocumentoVenta, serie, folio, idCliente, fechaEmision, totalComprobante) values (1, 1, 1, 'A', 1, 1, '20251215', 1160)");
            // Movement 1 holds A1's charge; movement 2 holds the cash credits.
            Ejecutar("insert into tblMovimientosCXC (idEmpresa, idSucursal, clave, fecha) values (1, 1, 1, '20251215'), (1, 1, 2, '20251215')");
            Ejecutar("insert into tblMovimientosCXCDetalle (idMovimientoCXC, idcxc, idCliente, idConceptoCargoAbonoCXC, idVenta, cargoAbono, docuSerie, docuNumero, importeCargo, importeAbono, subTotal, iva) values (1, 1, 1, 1, 1, 'C', 'A', 1, 1160, 0, 1000, 160)");
            // A credit of 580 on A1 (500 plus 80 of tax) with method 1 and chequebook 1, half the
            // invoice.
            Ejecutar("insert into tblMovimientosCXCDetalle (idMovimientoCXC, idcxc, idCliente, idConceptoCargoAbonoCXC, idVenta, cargoAbono, docuSerie, docuNumero, docuAfectaSerie, docuAfectaNumero, importeCargo, importeAbono, subTotal, iva, idMetodo, idChequera) values (2, 1, 1, 1, 1, 'A', 'A', 1, 'A', 1, 0, 580, 500, 80, 1, 1)");
            // An advance invoice B1 (116, of a document kind of class 1, invoice) paid in cash the same day.
            Ejecutar("insert into tblTiposDocumentos (clave, nombre) values (1, 'FACTURA')");
            Ejecutar("insert into tblDocumentosVentas (clave, nombre, idComprobanteTipo) values (2, 'ANTICIPO', 1)");
            // B1 of 116, document kind 2 ANTICIPO, flagged esAnticipo.
            Ejecutar("insert into tblDocumentosVentasEmitidos (idEmpresa, idSucursal, idDocumentoVenta, serie, folio, idCliente, fechaEmision, totalComprobante, esAnticipo) values (1, 1, 2, 'B', 1, 1, '20251215', 116, 1)");
            // B1 paid in full, 116 (100 plus 16), with the same method and chequebook.
            Ejecutar("insert into tblMovimientosCXCDetalle (idMovimientoCXC, idcxc, idCliente, idConceptoCargoAbonoCXC, idVenta, cargoAbono, docuSerie, docuNumero, docuAfectaSerie, docuAfectaNumero, importeCargo, importeAbono, subTotal, iva, idMetodo, idChequera) values (2, 1, 1, 1, 2, 'A', 'B', 1, 'B', 1, 0, 116, 100, 16, 1, 1)");
            aplicacion.Ejecutar(CorteCaja);

            string[] r = (string[])aplicacion.Dato("respuestas");
            // One deposit of the cash chequebook and method: the payments, plus the other income, less the expense.
            var depositos = (List<Deposito>)JsonManager.ConvertJsonToObject(typeof(List<Deposito>), r[0]);
            // 846 = 580 + 116 of payments, plus 200 of other income, minus 50 of expense.
            Assert.Equal(new[] { "CAJA GENERAL|EFECTIVO|846.00" }, depositos.Select(d => d.Chequera.Nombre + "|" + d.Metodo.Nombre + "|"
                + d.Importe.ToString("0.00", CultureInfo.InvariantCulture)));
            Assert.Equal("{success:true}", r[1]);
            // The print: the payments of A1 and B1, the other income and expense, the deposit to reconcile.
            Assert.Contains("CORTE DE CAJA", r[2]);
            Assert.Contains("A1\n15/12/2025\nCLIENTE UNO SA\n500.00\n80.00\n1\n580.00\nCG\nEF", r[2]);
            Assert.Contains("PRESTAMO SUCURSAL\n200.000000", r[2]);
            Assert.Contains("NOMINA\n50.000000", r[2]);
            Assert.Contains("CAJA GENERAL\nEF\nEFECTIVO\n846.000000", r[2]);
            // The advance invoice B1 is added back to the branch's total (the report casts its summaries to double).
            Assert.Contains("Facturación de Anticipo", r[2]);
            // Branch totals: subtotal 500 + 100 = 600, tax 80 + 16 = 96, total 580 + 116 = 696.
            Assert.Contains("100.00\n16.00\n116.00\n(+) Anticipos Facturados\n(-)  Anticipos Aplicados\n0.00\n0.00\n0.00\n600.00\n96.00\n696.00\nIgual a Total General", r[2]);
        }

        /// <summary>The cash cut of the 15th/12/2025 for invoices (key 1): its other income (200) and expense (50) saved by
        /// their popup, its deposits asked (the deposits mode), then printed.</summary>
        static void CorteCaja()
        {
            AppDomain.CurrentDomain.SetData("respuestas", null);
            const string dia = "15/12/2025";
            EnPeticion(llamar =>
            {
                var c = new CuentasPorCobrarController();
                // Other income of 200 (concept 1) and an expense of 50 (concept 2) for the 15th.
                // Their answers are not kept.
                llamar(c, () => c.GuardarOtrosIngresosEgresosCaja(0, 1, 1, 1, dia, dia, "[" + Linea(1, 200) + "]"));
                llamar(c, () => c.GuardarOtrosIngresosEgresosCaja(0, 1, 1, 1, dia, dia, "[" + Linea(2, 50) + "]"));
            });
            // The cut's parameters. The fourteenth item is the print flag, 'false' or 'true', from
            // bool.ToString() in lower case.
            Func<bool, string[]> parametros = imprimir => new[] { "CORTE DE CAJA", dia, dia,
                " det.MovimientoCXC.Empresa.Clave asc, det.MovimientoCXC.Sucursal.Clave asc, det.Cliente.Clave asc ", "", "false", "false", "false", "",
                "false", "", "Del 15/12/2025 al 15/12/2025", "1", imprimir.ToString().ToLower(), "" };
            EnPeticion(llamar =>
            {
                var c = new CuentasPorCobrarController();
                // With false the call answers the deposits (r[0]); with true it prepares the print
                // (r[1]), which the viewer renders (r[2]).
                Guardar(llamar(c, () => c.GuardarParametrosInformeIngresos(parametros(false))));
                Guardar(llamar(c, () => c.GuardarParametrosInformeIngresos(parametros(true))));
                new SessionManager().idEmpresa = null;
                var reportes = new ReportesController();
                Guardar(llamar(reportes, () => reportes.Visualizador()));
            });
        }

        [Fact]
        public void LosVerificadoresDePagosNoAplicadosYAplicadosImprimenSusPagosYLosDepositosNoIdentificados()
        {
            Ejecutar("insert into tblClientes (clave, nombre, rfc, idEmpresa, idSucursal) values (1, 'CLIENTE UNO SA', 'CUN010101AAA', 1, 1)");
            Ejecutar("insert into tblTiposConceptosCargosAbonosCuentasPorCobrar (clave, nombre) values (1, 'DOCUMENTOS')");
            Ejecutar("insert into tblConceptosCargosAbonosCuentasPorCobrar (clave, nombre, nombreCorto, idTipo) values (1, 'PAGO', 'PAG', 1)");
            Ejecutar("insert into tblBancos (clave, nombre) values (1, 'BANCO UNO')");
            Ejecutar("insert into tblMetodosPagosIngresos (clave, nombre, abreviacion) values (1, 'TRANSFERENCIA', 'TR')");
            // Two payments of the 17th as the capture screen saves them; the second marked applied (no screen here marks it).
            Ejecutar("insert into tblMovimientosPagos (idEmpresa, idSucursal, fecha, idCliente, idConcepto, idChequera, idMetodo, folio, observaciones, aplicado, fechaAplicado, idUsuarioAplicoCartera) values "
                + "(1, 1, '20251217', 1, 1, 1, 1, 1, 'PAGO P1', 0, null, null), (1, 1, '20251217', 1, 1, 1, 1, 2, 'PAGO P2', 1, '20251218', 1)");
            // The payments' lines: P1 pays 500 of A1, and P2 pays 300 of A2.
            Ejecutar("insert into tblMovimientosPagosDetalle (idMovimientoPago, idEmpresa, idSucursal, serie, folio, fechaEmision, saldo, abono) values "
                + "(1, 1, 1, 'A', 1, '20251215', 1160, 500), (2, 1, 1, 'A', 2, '20251215', 2320, 300)");
            // A deposit of 150 at bank 1 on the 17th that is not identified.
            Ejecutar("insert into tblDepositosNoIdentificados (idEmpresa, idSucursal, idBanco, fecha, importe, observaciones) values (1, 1, 1, '20251217', 150, 'SIN REFERENCIA')");
            aplicacion.Ejecutar(PagosNoAplicados);

            string[] r = (string[])aplicacion.Dato("respuestas");
            Assert.Equal("{success:true}", r[0]);
            // P1's line under its bank, not P2's; the bank's total with the deposit not identified.
            Assert.Contains("PAGOS NO APLICADOS", r[1]);
            Assert.Contains("BANCO UNO\nPAGO P1\nA1\n500.000000\n1 - CLIENTE UNO SA", r[1]);
            Assert.DoesNotContain("A2", r[1]);
            // Bank 1's total is P1's 500 plus the unidentified 150, i.e. 650.
            Assert.Contains("500.00\n150.00\nBANCO UNO\nBANCO UNO ***NO IDENTIFICADO***\n650.00", r[1]);
            // The applied payments' verifier: P2's line only.
            Assert.Equal("{success:true}", r[2]);
            Assert.Contains("BANCO UNO\nPAGO P2\nA2\n300.000000\n1 - CLIENTE UNO SA", r[3]);
            Assert.DoesNotContain("A1", r[3]);
        }

        /// <summary>The verifiers of December's payments not applied and applied to the portfolio, and their prints.</summary>
        static void PagosNoAplicados()
        {
            AppDomain.CurrentDomain.SetData("respuestas", null);
            EnPeticion(llamar =>
            {
                var c = new CuentasPorCobrarController();
                // Pipe-separated parameters: title, from 20251201, to 20251231, and the range
                // text; the last field is false.
                Guardar(llamar(c, () => c.GuardarParametrosPagosNoAplicados("PAGOS NO APLICADOS|20251201|20251231||Del 01/12/2025 al 31/12/2025|||false")));
                new SessionManager().idEmpresa = null;
                var reportes = new ReportesController();
                Guardar(llamar(reportes, () => reportes.Visualizador()));
            });
            EnPeticion(llamar =>
            {
                var c = new CuentasPorCobrarController();
                // The applied payments' verifier takes its parameters Base64-encoded.
                Guardar(llamar(c, () => c.GuardarParametrosPagosAplicados(EncryptionHelper.Base64Encode("PAGOS APLICADOS|20251201|20251231|||||false|true"))));
                new SessionManager().idEmpresa = null;
                var reportes = new ReportesController();
                Guardar(llamar(reportes, () => reportes.Visualizador()));
            });
        }

        [Fact]
        public void ElPresupuestoDeCobranzaDaPorMesLoVencidoYLoCobrado()
        {
            Ejecutar("insert into tblClientes (clave, nombre, rfc, idEmpresa, idSucursal) values (1, 'CLIENTE UNO SA', 'CUN010101AAA', 1, 1), (2, 'CLIENTE DOS SA', 'CDO020202BBB', 1, 1)");
            Ejecutar("insert into tblTiposPolizas (clave, nombre, iniciaNumeraciones) values ('I', 'INGRESOS', 1)");
            Ejecutar("insert into tblCuentasDeCuentasPorCobrar (clave, nombre, idTipoCuentaPorCobrar) values (1, 'CLIENTES NACIONALES', 1)");
            Ejecutar("insert into tblTiposConceptosCargosAbonosCuentasPorCobrar (clave, nombre) values (1, 'DOCUMENTOS')");
            Ejecutar("insert into tblConceptosCargosAbonosCuentasPorCobrar (clave, nombre, nombreCorto, idTipo) values (1, 'FACTURA', 'FAC', 1), (101, 'PAGO', 'PAG', 1)");
            aplicacion.Ejecutar(PresupuestoCobranza);

            string[] r = (string[])aplicacion.Dato("respuestas");
            Assert.Equal("{success:true}", r[0]);
            // December's budget is what was owed at November's end and falls due in December (A1, not A2 due in January),
            // its collection the payment of the 17th.
            Assert.Contains("Noviembre\n0.00\n0.00\n0.00\nDiciembre\n1,160.00\n500.00\n43.10", r[1]);
            // The budget lists all 12 months of the year.
            Assert.Contains("Meses:\n12", r[1]);
        }

        /// <summary>November's invoices A1 (due 15/12) and A2 (due 14/01), a payment of 500 to A1 on the 17th of
        /// December, then the collection budget of the year to 15/12/2025 printed.</summary>
        static void PresupuestoCobranza()
        {
            AppDomain.CurrentDomain.SetData("respuestas", null);
            EnPeticion(llamar =>
            {
                var c = new CuentasPorCobrarController();
                // Movement of 15/11: A1 of 1160 for customer 1, due on Diciembre15, and A2 of 2320
                // for customer 2, due on Enero14.
                llamar(c, () => c.GuardarActualizarMovimientoCXCSL(0, 1, 1, 1, 1, "15/11/2025", "10:00", "", CapturaMovimiento: Movimiento(1, Noviembre15,
                    "{\"CXC\":{\"Id\":1},\"Cliente\":{\"Id\":1},\"ConceptoCargoAbonoCXC\":{\"Id\":1,\"Clave\":1},\"DocuSerie\":\"A\",\"DocuNumero\":1,\"ImporteCargo\":1160,\"Orden\":1,\"FechaVencimiento\":\"" + Diciembre15 + "\"},"
                    + "{\"CXC\":{\"Id\":1},\"Cliente\":{\"Id\":2},\"ConceptoCargoAbonoCXC\":{\"Id\":1,\"Clave\":1},\"DocuSerie\":\"A\",\"DocuNumero\":2,\"ImporteCargo\":2320,\"Orden\":2,\"FechaVencimiento\":\"" + Enero14 + "\"}")));
                // P1 of 500 against A1 on the 17th. December's collection is 500 of its 1160
                // budget: 500 / 1160 = 43.10%.
                llamar(c, () => c.GuardarActualizarMovimientoCXCSL(0, 1, 1, 1, 2, "17/12/2025", "10:00", "", CapturaMovimiento: Movimiento(2, Diciembre17,
                    "{\"CXC\":{\"Id\":1},\"Cliente\":{\"Id\":1},\"ConceptoCargoAbonoCXC\":{\"Id\":2,\"Clave\":101},\"DocuSerie\":\"P\",\"DocuNumero\":1,\"DocuAfectaSerie\":\"A\",\"DocuAfectaNumero\":1,\"ImporteAbono\":500,\"Orden\":1}")));
            });
            EnPeticion(llamar =>
            {
                var c = new CuentasPorCobrarController();
                Guardar(llamar(c, () => c.GuardarParametrosPresupuestoDeCobranza(new[] { "PRESUPUESTO DE COBRANZA AL 15/12/2025", "15/12/2025", "", "AL 15/12/2025", "" })));
                new SessionManager().idEmpresa = null;
                var reportes = new ReportesController();
                Guardar(llamar(reportes, () => reportes.Visualizador()));
            });
        }

        [Fact]
        public void LaRazonDeRentabilidadCargaAlClienteElInteresDeSuSaldoDiario()
        {
            Ejecutar("insert into tblClientes (clave, nombre, rfc, idEmpresa, idSucursal) values (1, 'CLIENTE UNO SA', 'CUN010101AAA', 1, 1)");
            // A charge of 1000 owed since November (no sale behind it) and a payment of 500 on the 6th of December.
            Ejecutar("insert into tblMovimientosCXC (idEmpresa, idSucursal, clave, fecha) values (1, 1, 1, '20251115'), (1, 1, 2, '20251206')");
            // Charge A1 of 1000 in movement 1 and credit P1 of 500 in movement 2, with no account
            // or concept.
            Ejecutar("insert into tblMovimientosCXCDetalle (idMovimientoCXC, idCliente, cargoAbono, docuSerie, docuNumero, importeCargo, importeAbono) values (1, 1, 'C', 'A', 1, 1000, 0), (2, 1, 'A', 'P', 1, 0, 500)");
            aplicacion.Ejecutar(RazonRentabilidad);

            string[] r = (string[])aplicacion.Dato("respuestas");
            Assert.Equal("{success:true}", r[0]);
            // Ten days from the 1st: five of 1000 and five of 500 (7500, 750 a day); at 36.5% a year, 7.50 of interest.
            Assert.Contains("RAZON DE RENTABILIDAD", r[1]);
            Assert.Contains("1\nCLIENTE UNO SA\n0.00\n0.00\n7,500.00\n10\n750.00\n7.50\n-7.50\n0.00", r[1]);
        }

        static void RazonRentabilidad()
        {
            AppDomain.CurrentDomain.SetData("respuestas", null);
            EnPeticion(llamar =>
            {
                var c = new CuentasPorCobrarController();
                // Rate 36.5 a year over ten days with an average of 750: 750 × 10 × 0.365 / 365 =
                // 7.50 of interest.
                Guardar(llamar(c, () => c.ObtenerRazonRentabilidad(EncryptionHelper.Base64Encode("{\"NombreReporte\":\"RAZON DE RENTABILIDAD\",\"FechaInicio\":\"\\/Date(1764547200000)\\/\","
                    + "\"FechaFin\":\"\\/Date(1765324800000)\\/\",\"Contenido\":1,\"Orden\":1,\"TasaInteres\":36.5,\"RangoFechas\":\" DEL 01/12/2025 AL 10/12/2025\"}"))));
                new SessionManager().idEmpresa = null;
                var reportes = new ReportesController();
                Guardar(llamar(reportes, () => reportes.Visualizador()));
            });
        }

        [Fact]
        public void LaAuditoriaDePagosEImpuestosRepartePorTasaLoAbonadoACadaFactura()
        {
            Ejecutar("insert into tblClientes (clave, nombre, rfc, idEmpresa, idSucursal) values (1, 'CLIENTE UNO SA', 'CUN010101AAA', 1, 1)");
            // Invoice A1: 1000 at 16% (160) and 500 at rate 0, 1660; A2: 300 exempt. Payment 1 of the 17th pays half of A1 and all A2.
            Ejecutar("insert into tblDocumentosVentasEmitidos (idEmpresa, idSucursal, idDocumentoVenta, serie, folio, idCliente, fechaEmision, totalComprobante) values "
                + "(1, 1, 1, 'A', 1, 1, '20251215', 1660), (1, 1, 1, 'A', 2, 1, '20251215', 300)");
            // Sale 1's lines are 1000 + 160 and 500; sale 2's line is 300.
            Ejecutar("insert into tblDocumentosVentasEmitidosDetalle (idDocumentoVentaEmitido, subtotal, total) values (1, 1000, 1160), (1, 500, 500), (2, 300, 300)");
            // One tax row per line: 160 at rate 16 (kind G), 0 at rate 0 (kind T), and 0 exempt
            // (kind E).
            Ejecutar("insert into tblDocumentosVentasEmitidosDetalleImpuestos (idDocumentoVentaEmitidoDetalle, base, tasa, importe, tipo) values (1, 1000, 16, 160, 'G'), (2, 500, 0, 0, 'T'), (3, 300, 0, 0, 'E')");
            Ejecutar("insert into tblMovimientosPagos (idEmpresa, idSucursal, fecha, idCliente, folio) values (1, 1, '20251217', 1, 1)");
            // 830 is half of A1's 1660; A2's 300 is paid in full.
            Ejecutar("insert into tblMovimientosPagosDetalle (idMovimientoPago, serie, folio, fechaEmision, abono, idVenta) values (1, 'A', 1, '20251215', 830, 1), (1, 'A', 2, '20251215', 300, 2)");
            aplicacion.Ejecutar(AuditoriaPagosImpuestos);

            string[] r = (string[])aplicacion.Dato("respuestas");
            Assert.Equal("{success:true}", r[0]);
            // Taxes: half of A1's 160 and of its 500 at rate 0; A2's 300 exempt.
            Assert.Contains("AUDITORIA de IVA 0,Exento,8 y 16", r[1]);
            Assert.Contains("CLIENTE UNO SA\nA1\n15/12/2025\n1\n17/12/2025\n830.00\n0.00\n80.00\n250.00\n0.00\n330.00", r[1]);
            Assert.Contains("A2\n15/12/2025\n1\n17/12/2025\n300.00\n0.00\n0.00\n0.00\n300.00\n300.00", r[1]);
            // Subtotals of the payments with 16%: A1 only.
            Assert.Contains("A1\n15/12/2025\n1\n17/12/2025\n830.00\n0.00\n500.00\n250.00\n0.00\n750.00", r[3]);
            Assert.DoesNotContain("A2", r[3]);
        }

        /// <summary>
        /// Two runs, content '4' with '1' and then '3' with '2'. r[1] prints every tax, and r[3]
        /// only the payments with 16%.
        /// </summary>
        static void AuditoriaPagosImpuestos()
        {
            AppDomain.CurrentDomain.SetData("respuestas", null);
            foreach (var incluirContenido in new[] { new[] { "4", "1" }, new[] { "3", "2" } })
                EnPeticion(llamar =>
                {
                    var c = new CuentasPorCobrarController();
                    Guardar(llamar(c, () => c.ImprimirAuditoriaPagosImpuestos(new[] { "20251201", "20251231", "", "", "", "Del 01/12/2025 al 31/12/2025", "AUDITORIA",
                        incluirContenido[0], incluirContenido[1], "False", "", "False" })));
                    new SessionManager().idEmpresa = null;
                    var reportes = new ReportesController();
                    Guardar(llamar(reportes, () => reportes.Visualizador()));
                });
        }

        [Fact]
        public void ElPagoNoAplicadoACarteraSeAplicaDesdeLosPendientesYQuedaAplicado()
        {
            Ejecutar("insert into tblClientes (clave, nombre, rfc, idEmpresa, idSucursal) values (1, 'CLIENTE UNO SA', 'CUN010101AAA', 1, 1)");
            Ejecutar("insert into tblTiposPolizas (clave, nombre, iniciaNumeraciones) values ('I', 'INGRESOS', 1)");
            Ejecutar("insert into tblCuentasDeCuentasPorCobrar (clave, nombre, idTipoCuentaPorCobrar) values (1, 'CLIENTES NACIONALES', 1)");
            Ejecutar("insert into tblTiposConceptosCargosAbonosCuentasPorCobrar (clave, nombre) values (1, 'DOCUMENTOS')");
            Ejecutar("insert into tblConceptosCargosAbonosCuentasPorCobrar (clave, nombre, nombreCorto, idTipo) values (1, 'FACTURA', 'FAC', 1), (101, 'PAGO', 'PAG', 1)");
            Ejecutar("insert into tblMetodosPagosIngresos (clave, nombre, abreviacion) values (1, 'TRANSFERENCIA', 'TR')");
            aplicacion.Ejecutar(PagoNoAplicado);

            string[] r = (string[])aplicacion.Dato("respuestas");
            Assert.Equal("{success:true, message:'1'}", r[0]);
            // Saved with the configuration's "don't apply payments to the portfolio": listed as not applied.
            Assert.Contains("PAGOS NO APLICADOS", r[2]);
            Assert.Contains("A1\n300.000000", r[2]);
            // Applied from the pending payments' screen: its credits made, marked applied by the user, in the applied verifier.
            Assert.Equal("{success:true}", r[3]);
            // The payment is applied and 2 credit lines exist, with the applying user and date
            // recorded.
            Assert.Equal("True|2", Consultar("select aplicado, (select count(*) from tblMovimientosCXCDetalle where cargoAbono = 'A') from tblMovimientosPagos where idUsuarioAplicoCartera = 1 and fechaAplicado is not null"));
            Assert.Contains("A2\n200.000000", r[5]);
        }

        static void PagoNoAplicado()
        {
            AppDomain.CurrentDomain.SetData("respuestas", null);
            EnPeticion(llamar =>
            {
                var c = new CuentasPorCobrarController();
                // The payment settings are saved in the same request as the charges; neither
                // answer is kept.
                llamar(c, () => c.GurdarConfiguracionPagos(true, false, 1, 2, false, 0, false, false, false, false, false, false, 1, 1, 0, "", false, 0, "", false, ""));
                llamar(c, () => c.GuardarActualizarMovimientoCXCSL(0, 1, 1, 1, 1, "15/12/2025", "10:00", "", CapturaMovimiento: Movimiento(1, Diciembre15,
                    "{\"CXC\":{\"Id\":1},\"Cliente\":{\"Id\":1},\"ConceptoCargoAbonoCXC\":{\"Id\":1,\"Clave\":1},\"DocuSerie\":\"A\",\"DocuNumero\":1,\"ImporteCargo\":1160,\"Orden\":1},"
                    + "{\"CXC\":{\"Id\":1},\"Cliente\":{\"Id\":1},\"ConceptoCargoAbonoCXC\":{\"Id\":1,\"Clave\":1},\"DocuSerie\":\"A\",\"DocuNumero\":2,\"ImporteCargo\":2320,\"Orden\":2}")));
            });
            EnPeticion(llamar =>
            {
                var c = new CuentasPorCobrarController();
                // Pago(1, 200) is saved, and its id '1' is kept. With these settings it waits for
                // application instead of crediting the receivables.
                Guardar(llamar(c, () => c.GuardarMovimientoPago(Pago(1, 200), "1")));
            });
            EnPeticion(llamar =>
            {
                var c = new CuentasPorCobrarController();
                Guardar(llamar(c, () => c.GuardarParametrosPagosNoAplicados("PAGOS NO APLICADOS|20251201|20251231||Del 01/12/2025 al 31/12/2025|||false")));
                new SessionManager().idEmpresa = null;
                var reportes = new ReportesController();
                Guardar(llamar(reportes, () => reportes.Visualizador()));
            });
            EnPeticion(llamar =>
            {
                var c = new CuentasPorCobrarController();
                // Applies December's pending payments of company 1, branch 1.
                Guardar(llamar(c, () => c.AplicarPagosPendientesCartera(1, 1, "20251201", "20251231")));
            });
            EnPeticion(llamar =>
            {
                var c = new CuentasPorCobrarController();
                Guardar(llamar(c, () => c.GuardarParametrosPagosAplicados(EncryptionHelper.Base64Encode("PAGOS APLICADOS|20251201|20251231|||||false|true"))));
                new SessionManager().idEmpresa = null;
                var reportes = new ReportesController();
                Guardar(llamar(reportes, () => reportes.Visualizador()));
            });
        }

        [Fact]
        public void LaRelacionAnaliticaDeClientesADetalleDaCadaDocumentoUnaVez()
        {
            Ejecutar("insert into tblClientes (clave, nombre, rfc, idEmpresa, idSucursal) values (1, 'CLIENTE UNO SA', 'CUN010101AAA', 1, 1), (2, 'CLIENTE DOS SA', 'CDO020202BBB', 1, 1)");
            Ejecutar("insert into tblTiposPolizas (clave, nombre, iniciaNumeraciones) values ('I', 'INGRESOS', 1)");
            Ejecutar("insert into tblCuentasDeCuentasPorCobrar (clave, nombre, idTipoCuentaPorCobrar) values (1, 'CLIENTES NACIONALES', 1)");
            Ejecutar("insert into tblTiposConceptosCargosAbonosCuentasPorCobrar (clave, nombre) values (1, 'DOCUMENTOS')");
            Ejecutar("insert into tblConceptosCargosAbonosCuentasPorCobrar (clave, nombre, nombreCorto, idTipo) values (1, 'FACTURA', 'FAC', 1), (101, 'PAGO', 'PAG', 1)");
            aplicacion.Ejecutar(RelacionesAnaliticasDetalle);

            string[] r = (string[])aplicacion.Dato("respuestas");
            Assert.Equal("{success:true}", r[0]);
            Assert.Contains("RELACIONES ANALITICAS del MES de DICIEMBRE de 2025", r[1]);
            // Each document of a customer once (they came once per line of the customer, and the month's of every customer).
            foreach (string documento in new[] { "P1", "A1", "A2", "A3" })
                Assert.Single(r[1].Split('\n'), l => l == documento);
            // Customer two's invoice of November is December's balance before; customer one's: 1160 before, 100 charged, 500 paid.
            Assert.Contains("CLIENTE DOS SA\n2320.000000\n0\n0\n2,320.00", r[1]);
            // Customer one: 1160 before, 100 charged (A3) and 500 paid, so 1160 + 100 − 500 = 760.
            Assert.Contains("CLIENTE UNO SA\n1160.000000\n100.000000\n500.000000\n760.00", r[1]);
        }

        static void RelacionesAnaliticasDetalle()
        {
            AppDomain.CurrentDomain.SetData("respuestas", null);
            EnPeticion(llamar =>
            {
                var c = new CuentasPorCobrarController();
                llamar(c, () => c.GuardarActualizarMovimientoCXCSL(0, 1, 1, 1, 1, "15/11/2025", "10:00", "", CapturaMovimiento: Movimiento(1, Noviembre15,
                    "{\"CXC\":{\"Id\":1},\"Cliente\":{\"Id\":1},\"ConceptoCargoAbonoCXC\":{\"Id\":1,\"Clave\":1},\"DocuSerie\":\"A\",\"DocuNumero\":1,\"ImporteCargo\":1160,\"Orden\":1,\"FechaVencimiento\":\"" + Diciembre15 + "\"},"
                    + "{\"CXC\":{\"Id\":1},\"Cliente\":{\"Id\":2},\"ConceptoCargoAbonoCXC\":{\"Id\":1,\"Clave\":1},\"DocuSerie\":\"A\",\"DocuNumero\":2,\"ImporteCargo\":2320,\"Orden\":2,\"FechaVencimiento\":\"" + Enero14 + "\"}")));
                // Movement 2 of the 17th: payment P1 of 500 against A1 and a new charge A3 of 100
                // for customer 1.
                llamar(c, () => c.GuardarActualizarMovimientoCXCSL(0, 1, 1, 1, 2, "17/12/2025", "10:00", "", CapturaMovimiento: Movimiento(2, Diciembre17,
                    "{\"CXC\":{\"Id\":1},\"Cliente\":{\"Id\":1},\"ConceptoCargoAbonoCXC\":{\"Id\":2,\"Clave\":101},\"DocuSerie\":\"P\",\"DocuNumero\":1,\"DocuAfectaSerie\":\"A\",\"DocuAfectaNumero\":1,\"ImporteAbono\":500,\"Orden\":1},"
                    + "{\"CXC\":{\"Id\":1},\"Cliente\":{\"Id\":1},\"ConceptoCargoAbonoCXC\":{\"Id\":1,\"Clave\":1},\"DocuSerie\":\"A\",\"DocuNumero\":3,\"ImporteCargo\":100,\"Orden\":2}")));
            });
            EnPeticion(llamar =>
            {
                var c = new CuentasPorCobrarController();
                // Detailed relations for months 12 to 12 of 2025.
                Guardar(llamar(c, () => c.GuardarParametrosRelacionesAnaliticasClientes(new[] { "RELACIONES ANALITICAS", "1", "false", "12", "12", "", "1", "false", "false", "2025", "1",
                    "False", "False", "False", "", "False", "False", "False", "", "False" })));
                new SessionManager().idEmpresa = null;
                var reportes = new ReportesController();
                Guardar(llamar(reportes, () => reportes.Visualizador()));
            });
        }

        [Fact]
        public void DispersionDePagoPorDestinoSeGuardaYSeEncuentraPorSuDocumento()
        {
            Ejecutar("insert into tblClientes (clave, nombre, rfc, idEmpresa, idSucursal, codigoContable, centroCosto) values (1, 'CLIENTE UNO SA', 'CUN010101AAA', 1, 1, '105-01', 'CC1')");
            // Document kind id 1 has key 22; the lookup below uses the key.
            Ejecutar("insert into tblTiposDocumentos (clave, nombre) values (22, 'FACTURA')");
            // Category id 1 has key 3 and accounting code 401-03.
            Ejecutar("insert into tblCategoriasArticulos (clave, nombre, codigoContable, centroCostos) values (3, 'ABARROTES', '401-03', 'CC3')");
            Ejecutar("insert into tblArticulos (clave, nombre, idCategoria) values ('G1', 'GALLETA', 1)");
            Ejecutar("insert into tblOrigenesyDestinos (clave, nombre, centrodeCosto) values (1, 'PLANTA', 'P1'), (2, 'TIENDA', 'T2')");
            Ejecutar("insert into tblActividadesPorMovimiento (clave, nombre) values (5, 'REPARTO')");
            Ejecutar("insert into tblMonedas (clave, nombre) values (1, 'PESOS')");
            Ejecutar("insert into tblCuentasVentas (clave, nombre) values (1, 'MOSTRADOR')");
            // A treasury account: its level (the id the movements' lines hold) and its row.
            Ejecutar("insert into tblNiveles (clave, nombre, numeroNivel) values (10, 'BANCO NORTE', 1)");
            // The treasury account of level 1, BANCO NORTE, with code 102-01.
            Ejecutar("insert into tblCuentasTesoreriaNivel (idEmpresa, idSucursal, idNivel, codigoContable) values (1, 1, 1, '102-01')");
            aplicacion.Ejecutar(DispersionPagos);

            string[] r = (string[])aplicacion.Dato("respuestas");
            Assert.Equal("1", r[0]);
            var lineas = (List<DispersiondePagosPorDestino>)JsonManager.ConvertJsonToObject(typeof(List<DispersiondePagosPorDestino>), r[1]);
            var l = Assert.Single(lineas);
            // ImporteDiferencia is 1160 − 1000 = 160.
            Assert.Equal(new object[] { 1, 22, "A", 7L, "CLIENTE UNO SA", "105-01", "G1", "TIENDA", "REPARTO", "401-03", 1160m, 1000m, 160m, "BANCO NORTE", "MOSTRADOR", "102-01" },
                new object[] { l.Clave, l.TipoDocumento.Clave, l.SerieDocumento, l.FolioDocumento, l.Cliente.Nombre, l.CuentaContableCliente, l.ClaveArticulo, l.OrigenDestinoAlterno.Nombre,
                    l.Actividad.Nombre, l.CuentaContableCategoria, l.ImporteOriginal, l.ImportePagado, l.ImporteDiferencia, l.CuentaTesoreria.Nombre, l.CuentaVenta.Nombre, l.CuentaBancosTesoreria });
        }

        /// <summary>A distribution line of invoice A7 saved as GrabarDispersiondePagosPorDestino saves a new one past the licence
        /// check (its next key, then the service's DAO), then found by the popup's lookup by document kind, series and folio.</summary>
        static void DispersionPagos()
        {
            AppDomain.CurrentDomain.SetData("respuestas", null);
            EnPeticion(llamar =>
            {
                // The service and the DAO are taken from the Spring context directly rather than
                // through a controller.
                var contexto = ContextRegistry.GetContext();
                var servicio = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosDispersiondePagosPorDestino)contexto.GetObject("ServiciosDispersiondePagosPorDestino");
                // The next key for company 1, branch 1: '1', since nothing is saved yet.
                int clave = servicio.ObtenerSiguienteClaveDispersion(1, 1);
                Guardar(clave.ToString());
                ((SuperADMINISTRADOR.Core.DataInterfaces.IDispersiondePagosPorDestinoDAO)contexto.GetObject("DispersiondePagosPorDestinoDAO")).Save(new DispersiondePagosPorDestino
                {
                    Clave = clave, Empresa = new EmpresaDTO { Id = 1 }, Sucursal = new SucursalDTO { Id = 1 }, Cliente = new ClienteDTO { Id = 1 }, UsuarioElaboro = new UsuarioDTO { Id = 1 },
                    TipoDocumento = new TipoDocumento { Id = 1 }, SerieDocumento = "A", FolioDocumento = 7, FechaEmision = new DateTime(2025, 12, 15), FechaMovimiento = new DateTime(2025, 12, 17),
                    Articulo = new ArticuloDTO { Id = 1 }, ClaveArticulo = "G1", NombreArticulo = "GALLETA", OrigenDestino = new OrigenDestino { Id = 1 }, OrigenDestinoAlterno = new OrigenDestino { Id = 2 },
                    Actividad = new ActividadesPorMovimiento { Id = 1 }, Categoria = new CategoriaArticulo { Id = 1 }, ImporteOriginal = 1160m, ImporteVenta = 1000m, ImportePagado = 1000m,
                    ImporteDiferencia = 160m, Moneda = new Moneda { Id = 1 }, TipodeCambio = 1, TipodeCambioDocumento = 1, CuentaBancosTesoreria = "102-01", CuentaTesoreria = new CuentaTesoreria { Id = 1 },
                    CuentaVenta = new CuentaVenta { Id = 1 }
                });
            });
            EnPeticion(llamar =>
            {
                var c = new CuentasPorCobrarController();
                // Found by document kind key 22, series A and folio 7.
                Guardar(llamar(c, () => c.BuscarDocumentoPorParametros(1, 1, 22, "A", 7)));
            });
        }

        [Fact]
        public void DepositoAEnviarSeGuardaSeEncuentraPorSuDiaYSeImprime()
        {
            // Bank id 1 has key 2, BANCO NORTE.
            Ejecutar("insert into tblBancos (clave, nombre) values (2, 'BANCO NORTE')");
            aplicacion.Ejecutar(DepositosEnviar);

            string[] r = (string[])aplicacion.Dato("respuestas");
            Assert.StartsWith("true|", r[0]);
            var leido = (DepositoEnviar)JsonManager.ConvertJsonToObject(typeof(DepositoEnviar), r[1]);
            // Its key and name are not in the slip's data contract (the screen finds it by day).
            Assert.Equal(new object[] { new DateTime(2025, 12, 17), 1, 2, 1500m, "CHEQUES" },
                new object[] { leido.Fecha, leido.Cobrador.Id, leido.Detalle.Count, leido.Detalle.Sum(d => d.Importe), leido.Detalle.Single(d => d.Tipo == 2).Concepto });
            Assert.Contains("DEPÓSITOS ENVIADOS Del 01/12/2025 al 31/12/2025", r[2]);
            Assert.Contains("17/12/2025", r[2]);
            Assert.Contains("SUPERVISOR\n1\nBANCO NORTE\nEFECTIVO\n1,000.00", r[2]);
            Assert.Contains("CHEQUES\n500.00", r[2]);
        }

        /// <summary>The deposits-to-send screen: a slip of 17/12/2025 with a cash and a cheque line saved by the generic save
        /// (config/GrabarEntidad, past the licence check), found by its day, then the range's print.</summary>
        static void DepositosEnviar()
        {
            AppDomain.CurrentDomain.SetData("respuestas", null);
            // A slip of 17/12/2025 for collector 1: cash 1000 (Tipo 1) and cheques 500 (Tipo 2),
            // 1500 in all.
            var deposito = new DepositoEnviar { Empresa = new EmpresaDTO { Id = 1 }, Sucursal = new SucursalDTO { Id = 1 }, Fecha = new DateTime(2025, 12, 17), Cobrador = new UsuarioDTO { Id = 1 }, Comentarios = "",
                Detalle = new List<DepositoEnviarDetalle> { new DepositoEnviarDetalle { Banco = new Banco { Id = 1 }, Concepto = "EFECTIVO", Importe = 1000m, Tipo = 1 },
                    new DepositoEnviarDetalle { Banco = new Banco { Id = 1 }, Concepto = "CHEQUES", Importe = 500m, Tipo = 2 } } };
            EnPeticion(llamar =>
            {
                var config = new ConfigController();
                // Serialized and Base64-encoded, then sent to the generic save under
                // 'DepositoEnviar'.
                Guardar(llamar(config, () => config.GrabarEntidad(EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(deposito)), "DepositoEnviar")));
            });
            EnPeticion(llamar =>
            {
                var c = new CuentasPorCobrarController();
                Guardar(llamar(c, () => c.BuscarDepositosEnviar(1, 1, "20251217")));
                // The range print's answer is not kept; the viewer renders it next.
                llamar(c, () => c.ImprimirDepositosEnviarRango("20251201", "20251231", "Del 01/12/2025 al 31/12/2025"));
                new SessionManager().idEmpresa = null;
                var reportes = new ReportesController();
                Guardar(llamar(reportes, () => reportes.Visualizador()));
            });
        }

        [Fact]
        public void ElDiarioDelCobradorSeGuardaSeEncuentraPorSuDiaYSeImprime()
        {
            Ejecutar("insert into tblClientes (clave, nombre, rfc, idEmpresa, idSucursal) values (1, 'CLIENTE UNO SA', 'CUN010101AAA', 1, 1)");
            Ejecutar("insert into tblDocumentosVentas (clave, nombre) values (1, 'FACTURA')");
            aplicacion.Ejecutar(DiarioDelCobrador);

            string[] r = (string[])aplicacion.Dato("respuestas");
            Assert.StartsWith("true|", r[0]);
            var leido = (DiarioCobrador)JsonManager.ConvertJsonToObject(typeof(DiarioCobrador), r[1]);
            Assert.Equal(new object[] { new DateTime(2025, 12, 17), 1, 2, 1500m, "CLIENTE UNO SA" },
                new object[] { leido.Fecha, leido.Cobrador.Id, leido.Detalle.Count, leido.Detalle.Sum(d => d.Saldo), leido.Detalle[0].Cliente.Nombre });
            Assert.Contains("DIARIO DE COBRADORES 17/12/2025", r[3]);
            Assert.Contains("FACTURA\nA\n101\nCLIENTE UNO SA\n01/12/2025\n1,160.00\n1,000.00\nCOBRO", r[3]);
            // Saved again with its first line only (the update replaces the lines).
            Assert.StartsWith("true|", r[2]);
            // Folio 102 is gone from the print after the second save.
            Assert.DoesNotContain("102", r[3]);
            Assert.Contains("Documentos:\n1", r[3]);
        }

        /// <summary>The collector's daily screen: a daily of 17/12/2025 with two invoices saved by the generic save
        /// (config/GrabarEntidad), found by its day and collector, saved again with one invoice, then printed by its id.</summary>
        static void DiarioDelCobrador()
        {
            AppDomain.CurrentDomain.SetData("respuestas", null);
            // Builds one line of a series-A invoice of 1160, dated 1 December, for customer 1,
            // with the given folio and balance.
            Func<long, decimal, DiarioCobradorDetalle> linea = (folio, saldo) => new DiarioCobradorDetalle { TipoComprobante = new TipoComprobanteVentaDTO { Id = 1 },
                Serie = "A", Folio = folio, Cliente = new ClienteDTO { Id = 1 }, Emision = new DateTime(2025, 12, 1), Importe = 1160m, Saldo = saldo, Tipo = 1, Concepto = "COBRO", TipoDetalle = "F" };
            var diario = new DiarioCobrador { Empresa = new EmpresaDTO { Id = 1 }, Sucursal = new SucursalDTO { Id = 1 }, Cobrador = new UsuarioDTO { Id = 1 }, Fecha = new DateTime(2025, 12, 17),
                Detalle = new List<DiarioCobradorDetalle> { linea(101, 1000m), linea(102, 500m) } };
            EnPeticion(llamar =>
            {
                var config = new ConfigController();
                Guardar(llamar(config, () => config.GrabarEntidad(EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(diario)), "DiarioCobrador")));
            });
            EnPeticion(llamar =>
            {
                var c = new CuentasPorCobrarController();
                string leido = llamar(c, () => c.BuscarDiarioCobrador(1, 1, "20251217", 1));
                Guardar(leido);
                // diario is shared by the lambdas, so the id read here and the line removed next
                // carry into the later requests.
                diario.Id = ((DiarioCobrador)JsonManager.ConvertJsonToObject(typeof(DiarioCobrador), leido)).Id;
                diario.Detalle.RemoveAt(1);
            });
            EnPeticion(llamar =>
            {
                var config = new ConfigController();
                Guardar(llamar(config, () => config.GrabarEntidad(EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(diario)), "DiarioCobrador")));
            });
            EnPeticion(llamar =>
            {
                var c = new CuentasPorCobrarController();
                // Prints by the daily's id; the viewer renders it next.
                llamar(c, () => c.ImprimirDiarioCobrador(diario.Id, "17/12/2025"));
                new SessionManager().idEmpresa = null;
                var reportes = new ReportesController();
                Guardar(llamar(reportes, () => reportes.Visualizador()));
            });
        }

        [Fact]
        public void ElReporteadorDeCuentasPorCobrarImprimeElFormatoQueNombra()
        {
            // A user's layout in the folder the screen lists (no layout ships).
            string carpeta = Path.Combine(aplicacion.Directorio, "Reports", "Especiales", "CuentasPorCobrar");
            Directory.CreateDirectory(carpeta);
            // A minimal layout whose one label reads 'SALDOS DEL FORMATO'. The print's text shows
            // this file was used.
            File.WriteAllText(Path.Combine(carpeta, "SALDOS.rpx"), "<?xml version=\"1.0\" encoding=\"utf-8\"?><ActiveReportsLayout Version=\"3.1\" PrintWidth=\"10800\" DocumentName=\"SALDOS\" ScriptLang=\"C#\" MasterReport=\"0\">" +
                "<PageSettings PaperWidth=\"12240\" PaperHeight=\"15840\" /><Sections><Section Type=\"Detail\" Name=\"Detail\" Height=\"300\">" +
                "<Control Type=\"AR.Label\" Name=\"lbl\" Left=\"0\" Top=\"0\" Width=\"3000\" Height=\"300\" Caption=\"SALDOS DEL FORMATO\" /></Section></Sections></ActiveReportsLayout>");
            // The designer's catalogue (predefined rows; no screen saves them): report 1 with its options, another's left out.
            Ejecutar("insert into tblReportesCuentasPorCobrar (clave, nombre, reporte, tieneRangoFechas) values (1, 'SALDOS POR CLIENTE', 'SALDOS', 1), (2, 'OTRO', 'Otro', 0)");
            // Report 1's contents are keyed 2 DETALLADO and 1 CONCENTRADO, inserted in that order;
            // AJENO belongs to report 2.
            Ejecutar("insert into tblContenidosDetalleCuentaPorCobrar (clave, nombre, idReporteCuentaPorCobrar) values (2, 'DETALLADO', 1), (1, 'CONCENTRADO', 1), (1, 'AJENO', 2)");
            Ejecutar("insert into tblOrdenadosPrimeroDetalleCuentaPorCobrar (clave, nombre, idReporteCuentaPorCobrar) values (1, 'CLIENTE', 1)");
            Ejecutar("insert into tblDespuesPorDetalleCuentaPorCobrar (clave, nombre, idReporteCuentaPorCobrar) values (1, 'FECHA', 1)");
            Ejecutar("insert into tblFiltrosDetalleCuentaPorCobrar (clave, nombre, idReporteCuentaPorCobrar) values (1, 'ZONA', 1)");
            aplicacion.Ejecutar(ReporteadorCuentasPorCobrar);

            string[] r = (string[])aplicacion.Dato("respuestas");
            Assert.Contains("\"Reporte\":\"SALDOS\"", r[0]);
            // CONCENTRADO (key 1) comes before DETALLADO (key 2), although it was inserted after
            // it.
            Assert.True(r[0].IndexOf("CONCENTRADO") > 0 && r[0].IndexOf("CONCENTRADO") < r[0].IndexOf("DETALLADO"), r[0]);
            Assert.Contains("\"Nombre\":\"CLIENTE\"", r[0]);
            Assert.Contains("FECHA", r[0]);
            Assert.Contains("ZONA", r[0]);
            Assert.DoesNotContain("AJENO", r[0]);
            Assert.Equal("{success:true}", r[1]);
            Assert.Contains("SALDOS POR CLIENTE Del 01/12/2025 al 31/12/2025", r[2]);
            Assert.Contains("SALDOS DEL FORMATO", r[2]);
        }

        /// <summary>The receivables' report designer (015 ReportesEspeciales/Reporteador): report 1 read with its options, then
        /// the screen's choices as Base64 of JSON, then the print.</summary>
        static void ReporteadorCuentasPorCobrar()
        {
            AppDomain.CurrentDomain.SetData("respuestas", null);
            // The screen's choices: name, layout file SALDOS.rpx, dates 20251201 to 20251231,
            // content 1, and no filters.
            var opciones = new rptReporteCuentaPorCobrarUI { NombreReporte = "Saldos por cliente", NombreRPX = "SALDOS.rpx", FechaInicioRender = "20251201", FechaFinRender = "20251231",
                RangoFechas = " Del 01/12/2025 al 31/12/2025", Contenido = 1, StrWhere = "", Filtros = "" };
            EnPeticion(llamar =>
            {
                var c = new CuentasPorCobrarController();
                Guardar(llamar(c, () => c.ObtenerReporteCuentaPorCobrar(1)));
                Guardar(llamar(c, () => c.GuardarParametroReporteCuentaPorCobrar(EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(opciones)))));
                new SessionManager().idEmpresa = null;
                var reportes = new ReportesController();
                Guardar(llamar(reportes, () => reportes.Visualizador()));
            });
        }

        [Fact]
        public void LaCuentaGuardaSuTipoYLosCargosDeLasCuentasDeClientesDanElCreditoDelCliente()
        {
            // No screen saves the kinds of account.
            Ejecutar("insert into tblTiposCuentasPorCobrar (clave, nombre) values (1, 'DEUDORES DIVERSOS'), (2, 'CLIENTES')");
            // Customer 1 is on credit term 2, with limiteCredito 10.
            Ejecutar("insert into tblClientes (clave, nombre, rfc, idEmpresa, idSucursal, idFormaPago, limiteCredito) values (1, 'CLIENTE UNO SA', 'CUN010101AAA', 1, 1, 2, 10)");
            Ejecutar("insert into tblTiposPolizas (clave, nombre, iniciaNumeraciones) values ('I', 'INGRESOS', 1)");
            Ejecutar("insert into tblTiposConceptosCargosAbonosCuentasPorCobrar (clave, nombre) values (1, 'DOCUMENTOS')");
            Ejecutar("insert into tblConceptosCargosAbonosCuentasPorCobrar (clave, nombre, nombreCorto, idTipo) values (1, 'FACTURA', 'FAC', 1)");
            aplicacion.Ejecutar(CuentaConTipoYCredito);

            string[] r = (string[])aplicacion.Dato("respuestas");
            Assert.StartsWith("true|", r[0]);
            Assert.Equal("2|CLIENTES NACIONALES", Consultar("select idTipoCuentaPorCobrar, nombre from tblCuentasDeCuentasPorCobrar"));
            Assert.StartsWith("{success:true", r[1]);
            // Limit (in thousands), debt, overdue, not yet due, available and payment terms.
            Assert.Equal(new[] { 10000m, 1160m, 1160m, 0m, 8840m }, r[2].Split('|').Take(5).Select(v => decimal.Parse(v, CultureInfo.InvariantCulture)).ToArray());
            Assert.EndsWith("|CREDITO", r[2]);
        }

        /// <summary>The accounts screen saves a customers' account of kind 2 (config/GrabarEntidad), the movement screen a
        /// charge of 1160 on it, and the sale screen reads the customer's credit.</summary>
        static void CuentaConTipoYCredito()
        {
            AppDomain.CurrentDomain.SetData("respuestas", null);
            EnPeticion(llamar =>
            {
                var config = new ConfigController();
                // Account 1 is saved with account kind id 2, CLIENTES.
                Guardar(llamar(config, () => config.GrabarEntidad(EncryptionHelper.Base64Encode("{\"Id\":0,\"Clave\":1,\"Nombre\":\"CLIENTES NACIONALES\",\"TipoCuentaPorCobrar\":{\"Id\":2}}"), "CuentaDeCuentaPorCobrar")));
            });
            EnPeticion(llamar =>
            {
                var c = new CuentasPorCobrarController();
                Guardar(llamar(c, () => c.GuardarActualizarMovimientoCXCSL(0, 1, 1, 1, 1, "15/12/2025", "10:00", "", CapturaMovimiento: Movimiento(1, Diciembre15,
                    "{\"CXC\":{\"Id\":1},\"Cliente\":{\"Id\":1},\"ConceptoCargoAbonoCXC\":{\"Id\":1,\"Clave\":1},\"DocuSerie\":\"A\",\"DocuNumero\":1,\"ImporteCargo\":1160,\"Orden\":1,\"FechaVencimiento\":\"" + Enero14 + "\"}"))));
            });
            EnPeticion(llamar =>
            {
                var c = new CuentasPorCobrarController();
                Guardar(llamar(c, () => c.ObtenerInformacionCreditoCliente(1, 1)));
            });
        }

        [Fact]
        public void LosTiposTiposDeEntregaYRegionesDelClienteSeGuardanEnSusCatalogosYElClienteTomaSuRegion()
        {
            aplicacion.Ejecutar(TiposDeCliente);

            string[] r = (string[])aplicacion.Dato("respuestas");
            Assert.Equal(new[] { "{success:true}", "{success:true}", "{success:true}" }, r.Take(3).ToArray());
            // Each kind appears with its group's name, e.g. 'MAYORISTA COMERCIO'.
            Assert.Equal(new[] { "1 MAYORISTA COMERCIO", "2 MINORISTA COMERCIO" }, Lista<TipoCliente>(r[3]).Select(t => t.Clave + " " + t.Nombre + " " + t.Tipo.Nombre).ToArray());
            // Saved as 2 then 1, listed by key in ascending order.
            Assert.Equal(new[] { "1 DOMICILIO", "2 MOSTRADOR" }, Lista<TipoEntregaCliente>(r[4]).Select(t => t.Clave + " " + t.Nombre).ToArray());
            Assert.Equal(new[] { "1 NORTE", "2 SUR" }, Lista<SuperADMINISTRADOR.Core.Region>(r[6]).Select(t => t.Clave + " " + t.Nombre).ToArray());
            // A customer from the mobile screen takes the branch's predefined region.
            Assert.Equal("{success:true}", r[7]);
            Assert.Equal("SUR", ((Cliente)JsonManager.ConvertJsonToObject(typeof(Cliente), r[8])).Region.Nombre);
        }

        /// <summary>The records of a generic catalogue's answer (Control/BusquedaGenericaSL).</summary>
        static List<T> Lista<T>(string respuesta)
        {
            // Takes the text after the first "message:'" (9 characters) up to the next apostrophe,
            // which Base64 never contains. It then decodes it and parses it as a list of T.
            string mensaje = respuesta.Substring(respuesta.IndexOf("message:'") + 9);
            return (List<T>)JsonManager.ConvertJsonToObject(typeof(List<T>), EncryptionHelper.Base64Decode(mensaje.Substring(0, mensaje.IndexOf('\''))));
        }

        /// <summary>The customer screen's catalogues: a group of kinds (the kinds' combo), two kinds, two delivery kinds and
        /// two regions saved, each listed; the branch's predefined region 2, a customer from the mobile screen, read back.</summary>
        static void TiposDeCliente()
        {
            AppDomain.CurrentDomain.SetData("respuestas", null);
            EnPeticion(llamar =>
            {
                var control = new ControlController();
                Guardar(llamar(control, () => control.GuardarActualizarCatalogoSL("TipoClienteTipo", "ListaTipoClienteTipo",
                    EncryptionHelper.Base64Encode("[{\"Id\":0,\"Clave\":1,\"Nombre\":\"COMERCIO\"}]"), "")));
            });
            EnPeticion(llamar =>
            {
                var control = new ControlController();
                Guardar(llamar(control, () => control.GuardarActualizarCatalogoSL("TipoCliente", "ListaTipoCliente", EncryptionHelper.Base64Encode(
                    "[{\"Id\":0,\"Clave\":1,\"Nombre\":\"MAYORISTA\",\"Tipo\":{\"Id\":1}},{\"Id\":0,\"Clave\":2,\"Nombre\":\"MINORISTA\",\"Tipo\":{\"Id\":1}}]"), "")));
                Guardar(llamar(control, () => control.GuardarActualizarCatalogoSL("TipoEntregaCliente", "ListaTipoEntregaCliente",
                    EncryptionHelper.Base64Encode("[{\"Id\":0,\"Clave\":2,\"Nombre\":\"MOSTRADOR\"},{\"Id\":0,\"Clave\":1,\"Nombre\":\"DOMICILIO\"}]"), "")));
            });
            EnPeticion(llamar =>
            {
                var control = new ControlController();
                Guardar(llamar(control, () => control.BusquedaGenericaSL(0, 0, 0, 1000, null, "", "TipoCliente", "Clave", "ASC", "")));
                Guardar(llamar(control, () => control.BusquedaGenericaSL(0, 0, 0, 1000, null, "", "TipoEntregaCliente", "Clave", "ASC", "")));
            });
            EnPeticion(llamar =>
            {
                var control = new ControlController();
                Guardar(llamar(control, () => control.GuardarActualizarCatalogoSL("Region", "ListaRegion",
                    EncryptionHelper.Base64Encode("[{\"Id\":0,\"Clave\":1,\"Nombre\":\"NORTE\"},{\"Id\":0,\"Clave\":2,\"Nombre\":\"SUR\"}]"), "")));
            });
            EnPeticion(llamar =>
            {
                var control = new ControlController();
                Guardar(llamar(control, () => control.BusquedaGenericaSL(0, 0, 0, 1000, null, "", "Region", "Clave", "ASC", "")));
                llamar(control, () => control.GuardarActualizarPaisSL("[{\"Id\":0,\"Clave\":1,\"Nombre\":\"MEXICO\"}]"));
                llamar(control, () => control.GuardarActualizarEstadoSL("[{\"Id\":0,\"Clave\":19,\"Nombre\":\"NUEVO LEON\",\"Abreviacion\":\"NL\"}]", 1));
                var c = new CuentasPorCobrarController();
                // The same predefined save as in Clientes, but with 2 as its sixth argument. The
                // mobile customer then reads back with region SUR.
                llamar(c, () => c.GuardarConfiguracionesPredefinidoCliente(0, 1, 1, 0, 0, 2, 0, 0, 0, 0, 0, 0, 1, 0, 0, 0, 0, "1105", 3, "0"));
            });
            EnPeticion(llamar =>
            {
                var c = new CuentasPorCobrarController();
                Guardar(llamar(c, () => ClienteMovil(c, "CLIENTE UNO SA", "CUN010101AAA")));
            });
            EnPeticion(llamar =>
            {
                var c = new CuentasPorCobrarController();
                Guardar(llamar(c, () => c.BuscarClientePorClaveCompletoSL(1, 1, 1)));
            });
        }

        [Fact]
        public void LosDepartamentosDelClienteSeGuardanEnSuCatalogoYSeListanSoloLosSuyos()
        {
            Ejecutar("insert into tblClientes (clave, nombre, rfc, idEmpresa, idSucursal) values (1, 'CLIENTE UNO SA', 'CUN010101AAA', 1, 1), (2, 'CLIENTE DOS SA', 'CDO020202BBB', 1, 1)");
            aplicacion.Ejecutar(DepartamentosCliente);

            string[] r = (string[])aplicacion.Dato("respuestas");
            Assert.Equal(new[] { "{success:true}", "{success:true}" }, r.Take(2).ToArray());
            Assert.Equal(new[] { "1 COMPRAS 1", "2 ALMACEN 1" }, Lista<DepartamentoCliente>(r[2]).Select(d => d.Clave + " " + d.Nombre + " " + d.IdCliente).ToArray());
        }

        /// <summary>The customer screen's departments catalogue (filtered by the customer): two departments of customer 1 and
        /// one of customer 2 saved, then customer 1's listed.</summary>
        static void DepartamentosCliente()
        {
            AppDomain.CurrentDomain.SetData("respuestas", null);
            EnPeticion(llamar =>
            {
                var control = new ControlController();
                // 'IdCliente=1' ties the saved departments to customer 1; the next save ties PAGOS
                // to customer 2.
                Guardar(llamar(control, () => control.GuardarActualizarCatalogoSL("DepartamentoCliente", "ListaDepartamentoCliente",
                    EncryptionHelper.Base64Encode("[{\"Id\":0,\"Clave\":1,\"Nombre\":\"COMPRAS\"},{\"Id\":0,\"Clave\":2,\"Nombre\":\"ALMACEN\"}]"), "IdCliente=1")));
                Guardar(llamar(control, () => control.GuardarActualizarCatalogoSL("DepartamentoCliente", "ListaDepartamentoCliente",
                    EncryptionHelper.Base64Encode("[{\"Id\":0,\"Clave\":1,\"Nombre\":\"PAGOS\"}]"), "IdCliente=2")));
            });
            EnPeticion(llamar =>
            {
                var control = new ControlController();
                // The same filter on the search lists only customer 1's departments.
                Guardar(llamar(control, () => control.BusquedaGenericaSL(0, 0, 0, 1000, null, "", "DepartamentoCliente", "Clave", "ASC", "IdCliente=1")));
            });
        }

        [Fact]
        public void LasCuentasBancariasDelClienteSeGuardanEnSuCatalogoYSeListanSoloLasSuyas()
        {
            Ejecutar("insert into tblClientes (clave, nombre, rfc, idEmpresa, idSucursal) values (1, 'CLIENTE UNO SA', 'CUN010101AAA', 1, 1), (2, 'CLIENTE DOS SA', 'CDO020202BBB', 1, 1)");
            Ejecutar("insert into tblBancos (clave, nombre) values (2, 'BANCO NORTE')");
            aplicacion.Ejecutar(CuentasBancariasCliente);

            string[] r = (string[])aplicacion.Dato("respuestas");
            Assert.Equal(new[] { "{success:true}", "{success:true}" }, r.Take(2).ToArray());
            Assert.Equal(new[] { "BANCO NORTE 0012345678 CLIENTE UNO SA" }, Lista<CuentaBancariaCliente>(r[2]).Select(d => d.Banco.Nombre + " " + d.NumeroCuenta + " " + d.Cliente.Nombre).ToArray());
        }

        /// <summary>The customer screen's bank accounts catalogue (filtered by the customer): one account for each customer
        /// saved, then customer 1's listed.</summary>
        static void CuentasBancariasCliente()
        {
            AppDomain.CurrentDomain.SetData("respuestas", null);
            EnPeticion(llamar =>
            {
                var control = new ControlController();
                // NumeroCuenta is '00' + customer + '2345678': 0012345678 for customer 1 and
                // 0022345678 for customer 2.
                foreach (int cliente in new[] { 1, 2 })
                    Guardar(llamar(control, () => control.GuardarActualizarCatalogoSL("CuentaBancariaCliente", "ListaCuentaBancariaCliente",
                        EncryptionHelper.Base64Encode("[{\"Id\":0,\"Banco\":{\"Id\":1},\"NumeroCuenta\":\"00" + cliente + "2345678\"}]"), "Cliente.Id=" + cliente)));
            });
            EnPeticion(llamar =>
            {
                var control = new ControlController();
                // Filtered by 'Cliente.Id=1', only customer 1's account is listed.
                Guardar(llamar(control, () => control.BusquedaGenericaSL(0, 0, 0, 1000, null, "", "CuentaBancariaCliente", "Id", "ASC", "Cliente.Id=1")));
            });
        }

        [Fact]
        public void LosChequesDevueltosSeImprimenPorFecha()
        {
            // No screen of the program writes the returned cheques' history.
            Ejecutar("insert into tblClientes (clave, nombre, rfc, idEmpresa, idSucursal) values (1, 'CLIENTE UNO SA', 'CUN010101AAA', 1, 1)");
            Ejecutar("insert into tblBancos (clave, nombre) values (2, 'BANCO NORTE')");
            Ejecutar("insert into tblCuentasBancarias (idEmpresa, idBanco, clave, nombre, cuentaBanco) values (1, 1, 1, 'CHEQUES', '0123456789')");
            // Two returned cheques, 1160 on 20251217 and 580 on 20260105; only the first falls in
            // December.
            Ejecutar("insert into tblChequeDevueltoHistorial (idEmpresa, idSucursal, idUsuario, idCliente, fecha, idBanco, idCuentaBancaria, total, iva, referencia) values "
                + "(1, 1, 1, 1, '20251217', 1, 1, 1160, 160, 'CH-501'), (1, 1, 1, 1, '20260105', 1, 1, 580, 80, 'CH-502')");
            aplicacion.Ejecutar(ChequesDevueltos);

            string texto = ((string[])aplicacion.Dato("respuestas"))[0];
            Assert.Contains("CHEQUES DEVUELTOS Del 01/12/2025 al 31/12/2025", texto);
            Assert.Contains("CLIENTE UNO SA\nBANCO NORTE\n0123456789\nSUPERVISOR\n17/12/2025\nCH-501\n160.00\n1,160.00", texto);
            Assert.DoesNotContain("CH-502", texto);
        }

        static void ChequesDevueltos()
        {
            AppDomain.CurrentDomain.SetData("respuestas", null);
            EnPeticion(llamar =>
            {
                var c = new CuentasPorCobrarController();
                // The print's parameters answer is not kept; the viewer renders the report next.
                llamar(c, () => c.ImprimirChequesDevueltos("20251201", "20251231", "", "Del 01/12/2025 al 31/12/2025", "CHEQUES DEVUELTOS"));
                new SessionManager().idEmpresa = null;
                var reportes = new ReportesController();
                Guardar(llamar(reportes, () => reportes.Visualizador()));
            });
        }

        static void BancosCliente()
        {
            AppDomain.CurrentDomain.SetData("respuestas", null);
            EnPeticion(llamar =>
            {
                var c = new CuentasPorCobrarController();
                // Customer 1's banks, then its accounts, as the test reads them from r[0] and
                // r[1].
                Guardar(llamar(c, () => c.ObtenerBancosCliente(1)));
                Guardar(llamar(c, () => c.ObtenerCuentasBancariasCliente(1, 1)));
            });
        }

        [Fact]
        public void LaRelacionAnaliticaPorTotalesLlevaLaFacturaDelMesAnteriorAlSaldoAnterior()
        {
            MovimientosMesAnterior();
            aplicacion.Ejecutar(RelacionesAnaliticasMesAnterior);

            // The November invoice of 1160 is December's balance before (not a charge of December too); 400 paid, 760 owed.
            Assert.Contains("CLIENTE UNO SA\n1160.000000\n1\n400.000000\n760.00\n0", ((string[])aplicacion.Dato("respuestas"))[0]);
        }

        [Fact]
        public void ElEstadoDeCuentaLlevaLaFacturaDelMesAnteriorAlSaldoAnteriorDeSuCabecera()
        {
            MovimientosMesAnterior();
            aplicacion.Ejecutar(EstadoDeCuentaMesAnterior);

            // Header: saldo anterior 1160 (the November invoice), no charge in December, 400 paid; the customer's total 760 owed.
            string estado = ((string[])aplicacion.Dato("respuestas"))[0];
            Assert.Contains("1160.000000\nSaldo ANTERIOR\n0\nCargos del Mes", estado);
            Assert.Contains("400.000000\nAbonos del Mes", estado);
            Assert.Contains("760.00\nTotal Cliente:\n1,160.00\n400.000000", estado);
        }

        [Fact]
        public void LaRelacionAnaliticaADetalleLlevaLaFacturaDelMesAnteriorAlSaldoAnterior()
        {
            MovimientosMesAnterior();
            aplicacion.Ejecutar(RelacionesAnaliticasDetalleMesAnterior);

            // The November invoice is December's balance before, on the customer's line (not a charge of December); 760 owed.
            Assert.Contains("CLIENTE UNO SA\n1160.000000\n0.000000\n400.000000\n760.00", ((string[])aplicacion.Dato("respuestas"))[0]);
        }

        [Fact]
        public void LaRelacionAnaliticaADetalleLlevaElAbonoDelMesAnteriorDeOtroTipoDeConceptoAlSaldoAnterior()
        {
            MovimientosMesAnterior();
            // A credit kind 2, ABONOS, and concept 102 of that kind, which takes id 3.
            Ejecutar("insert into tblTiposConceptosCargosAbonosCuentasPorCobrar (clave, nombre) values (2, 'ABONOS')");
            Ejecutar("insert into tblConceptosCargosAbonosCuentasPorCobrar (clave, nombre, nombreCorto, idTipo) values (102, 'ABONO', 'ABO', (select id from tblTiposConceptosCargosAbonosCuentasPorCobrar where clave = 2))");
            // AbonoDeNoviembre does not clear 'respuestas' and stores nothing; the next scenario
            // clears them.
            aplicacion.Ejecutar(AbonoDeNoviembre);
            aplicacion.Ejecutar(RelacionesAnaliticasDetalleMesAnterior);

            // November's credit of kind ABONOS (300) is in December's balance before with the invoice: 860, less December's 400.
            Assert.Contains("CLIENTE UNO SA\n860.000000\n0.000000\n400.000000\n460.00", ((string[])aplicacion.Dato("respuestas"))[0]);
        }

        [Fact]
        public void ElEstadoDeCuentaDaLaVentaDeUnCargoYElEsquemaDeSuSerieParaImprimirla()
        {
            Ejecutar("insert into tblClientes (clave, nombre, rfc, idEmpresa, idSucursal) values (1, 'CLIENTE UNO SA', 'CUN010101AAA', 1, 1)");
            Ejecutar("insert into tblTiposPolizas (clave, nombre, iniciaNumeraciones) values ('I', 'INGRESOS', 1)");
            Ejecutar("insert into tblCuentasDeCuentasPorCobrar (clave, nombre, idTipoCuentaPorCobrar) values (1, 'CLIENTES NACIONALES', 1)");
            Ejecutar("insert into tblTiposConceptosCargosAbonosCuentasPorCobrar (clave, nombre) values (1, 'DOCUMENTOS')");
            Ejecutar("insert into tblConceptosCargosAbonosCuentasPorCobrar (clave, nombre, nombreCorto, idTipo) values (1, 'FACTURA', 'FAC', 1)");
            // The sales screen's invoice A1 (kind FACTURA) of series A, a CFDI series.
            Ejecutar("insert into tblTiposDocumentos (clave, nombre) values (30, 'FACTURA')");
            Ejecutar("insert into tblTiposComprobantesVentas (clave, nombre, idComprobanteTipo) values (1, 'FACTURA', 1)");
            Ejecutar("insert into tblEsquemasCFDs (clave, nombre) values (70, 'CFDI')");
            // Series A of document kind 1 under scheme 70, CFDI.
            Ejecutar("insert into tblSeriesFoliosDocumentos (idEmpresa, idSucursal, idTipoDocto, serie, idEsquema, alta) values (1, 1, 1, 'A', (select id from tblEsquemasCFDs where clave = 70), getdate())");
            Ejecutar("insert into tblDocumentosVentasEmitidos (idEmpresa, idSucursal, idDocumentoVenta, serie, folio, idCliente, fechaEmision, totalComprobante) values (1, 1, 1, 'A', 1, 1, '20251215', 1160)");
            aplicacion.Ejecutar(ComprobanteDeLaLinea);

            // The invoice's line gives its sale and the CFDI scheme; a charge captured without a sale gets the code's message.
            Assert.Equal(new[] { "1|70", "El movimiento no proviene de un comprobante." }, (string[])aplicacion.Dato("respuestas"));
        }

        /// <summary>The invoice A1 captured as a charge (the save finds its sale), a charge B1 of no sale; the statement screen asks
        /// each line's voucher to print it.</summary>
        static void ComprobanteDeLaLinea()
        {
            AppDomain.CurrentDomain.SetData("respuestas", null);
            EnPeticion(llamar =>
            {
                var c = new CuentasPorCobrarController();
                llamar(c, () => c.GuardarActualizarMovimientoCXCSL(0, 1, 1, 1, 1, "15/12/2025", "10:00", "", CapturaMovimiento: Movimiento(1, Diciembre15,
                    "{\"CXC\":{\"Id\":1},\"Cliente\":{\"Id\":1},\"ConceptoCargoAbonoCXC\":{\"Id\":1,\"Clave\":1},\"DocuSerie\":\"A\",\"DocuNumero\":1,\"ImporteCargo\":1160,\"Orden\":1},"
                    + "{\"CXC\":{\"Id\":1},\"Cliente\":{\"Id\":1},\"ConceptoCargoAbonoCXC\":{\"Id\":1,\"Clave\":1},\"DocuSerie\":\"B\",\"DocuNumero\":1,\"ImporteCargo\":100,\"Orden\":2}")));
            });
            EnPeticion(llamar =>
            {
                var c = new CuentasPorCobrarController();
                // Detail 1 (A1) answers '1|70', its sale and scheme. Detail 2 (B1, with no sale)
                // answers the message.
                Guardar(llamar(c, () => c.ObtenerIdComprobanteyEsquemaPorIdMovimientoCXCDetalle(1, 1)));
                Guardar(llamar(c, () => c.ObtenerIdComprobanteyEsquemaPorIdMovimientoCXCDetalle(2, 1)));
            });
        }

        /// <summary>Customer one, an invoice A1 of 1160 on 15/11/2025 and its payment P1 of 400 on 17/12/2025.</summary>
        void MovimientosMesAnterior()
        {
            Ejecutar("insert into tblClientes (clave, nombre, rfc, idEmpresa, idSucursal) values (1, 'CLIENTE UNO SA', 'CUN010101AAA', 1, 1)");
            Ejecutar("insert into tblTiposPolizas (clave, nombre, iniciaNumeraciones) values ('I', 'INGRESOS', 1)");
            Ejecutar("insert into tblCuentasDeCuentasPorCobrar (clave, nombre, idTipoCuentaPorCobrar) values (1, 'CLIENTES NACIONALES', 1)");
            Ejecutar("insert into tblTiposConceptosCargosAbonosCuentasPorCobrar (clave, nombre) values (1, 'DOCUMENTOS')");
            Ejecutar("insert into tblConceptosCargosAbonosCuentasPorCobrar (clave, nombre, nombreCorto, idTipo) values (1, 'FACTURA', 'FAC', 1), (101, 'PAGO', 'PAG', 1)");
            aplicacion.Ejecutar(GuardarMovimientosMesAnterior);
        }

        /// <summary>
        /// Leaves 'respuestas' alone and stores nothing. It saves the November invoice A1 of 1160
        /// and the December payment P1 of 400 against it.
        /// </summary>
        static void GuardarMovimientosMesAnterior()
        {
            EnPeticion(llamar =>
            {
                var c = new CuentasPorCobrarController();
                llamar(c, () => c.GuardarActualizarMovimientoCXCSL(0, 1, 1, 1, 1, "15/11/2025", "10:00", "", CapturaMovimiento: Movimiento(1, Noviembre15,
                    "{\"CXC\":{\"Id\":1},\"Cliente\":{\"Id\":1},\"ConceptoCargoAbonoCXC\":{\"Id\":1,\"Clave\":1},\"DocuSerie\":\"A\",\"DocuNumero\":1,\"ImporteCargo\":1160,\"Orden\":1}")));
                llamar(c, () => c.GuardarActualizarMovimientoCXCSL(0, 1, 1, 1, 2, "17/12/2025", "10:00", "", CapturaMovimiento: Movimiento(2, Diciembre17,
                    "{\"CXC\":{\"Id\":1},\"Cliente\":{\"Id\":1},\"ConceptoCargoAbonoCXC\":{\"Id\":2,\"Clave\":101},\"DocuSerie\":\"P\",\"DocuNumero\":1,\"DocuAfectaSerie\":\"A\",\"DocuAfectaNumero\":1,\"ImporteAbono\":400,\"Orden\":1}")));
            });
        }

        /// <summary>A credit R1 of 300 on 20/11/2025 against A1, of concept ABONO (kind 2).</summary>
        static void AbonoDeNoviembre()
        {
            EnPeticion(llamar =>
            {
                var c = new CuentasPorCobrarController();
                // Movement 3 of 20/11/2025 with concept id 3 (key 102); its date literal is
                // written inline.
                llamar(c, () => c.GuardarActualizarMovimientoCXCSL(0, 1, 1, 1, 3, "20/11/2025", "10:00", "", CapturaMovimiento: Movimiento(3, "\\/Date(1763596800000)\\/",
                    "{\"CXC\":{\"Id\":1},\"Cliente\":{\"Id\":1},\"ConceptoCargoAbonoCXC\":{\"Id\":3,\"Clave\":102},\"DocuSerie\":\"R\",\"DocuNumero\":1,\"DocuAfectaSerie\":\"A\",\"DocuAfectaNumero\":1,\"ImporteAbono\":300,\"Orden\":1}")));
            });
        }

        /// <summary>The customer's statement at 31/12/2025, printed.</summary>
        static void EstadoDeCuentaMesAnterior()
        {
            AppDomain.CurrentDomain.SetData("respuestas", null);
            EnPeticion(llamar =>
            {
                var c = new CuentasPorCobrarController();
                llamar(c, () => c.GuardarParametrosEstadodeCuentaSL("ESTADO DE CUENTA CLIENTE UNO", 1, 1, "2025/12/31", 1, 1, false, mes1: 12, mes2: 12));
                new SessionManager().idEmpresa = null;
                var reportes = new ReportesController();
                Guardar(llamar(reportes, () => reportes.Visualizador()));
            });
        }

        /// <summary>December's relations in detail, printed.</summary>
        static void RelacionesAnaliticasDetalleMesAnterior()
        {
            AppDomain.CurrentDomain.SetData("respuestas", null);
            EnPeticion(llamar =>
            {
                var c = new CuentasPorCobrarController();
                llamar(c, () => c.GuardarParametrosRelacionesAnaliticasClientes(new[] { "RELACIONES ANALITICAS", "1", "false", "12", "12", "", "1", "false", "false", "2025", "1",
                    "False", "False", "False", "", "False", "False", "False", "", "False" }));
                new SessionManager().idEmpresa = null;
                var reportes = new ReportesController();
                Guardar(llamar(reportes, () => reportes.Visualizador()));
            });
        }

        /// <summary>December's relations by totals printed.</summary>
        static void RelacionesAnaliticasMesAnterior()
        {
            AppDomain.CurrentDomain.SetData("respuestas", null);
            EnPeticion(llamar =>
            {
                var c = new CuentasPorCobrarController();
                llamar(c, () => c.ObtenerRelacionesAnaliticas(EncryptionHelper.Base64Encode("{\"NombreReporte\":\"RELACIONES ANALITICAS\",\"Contenido\":2,\"OrdenadoPrimero\":1,\"Orden\":1,\"OrdenadoDespuesPor\":1,\"Mes\":12,\"Mes2\":12,\"Anio\":2025}")));
                new SessionManager().idEmpresa = null;
                var reportes = new ReportesController();
                Guardar(llamar(reportes, () => reportes.Visualizador()));
            });
        }

        [Fact]
        public void LosPagaresSeGuardanSeLeenYSeImprimeSuRelacion()
        {
            aplicacion.Ejecutar(Pagares);

            string[] r = (string[])aplicacion.Dato("respuestas");
            // The three catalogue saves and the note save each answer 'true|…'.
            Assert.All(r.Take(4), g => Assert.StartsWith("true|", g));
            var pagare = (Pagare)JsonManager.ConvertJsonToObject(typeof(Pagare), r[4]);
            Assert.Equal(new object[] { "FINANCIERA DEL NORTE SA", 2000m, "1/2|2/2", "JUAN PEREZ", "MARIA LOPEZ" },
                new object[] { pagare.Beneficiario.Nombre, pagare.Importe, string.Join("|", pagare.SeriesPagare.Select(n => n.Clave)), pagare.Deudores.Single().Nombre, pagare.Avales.Single().Nombre });
            Assert.Equal("{success:true}", r[5]);
            // The relation: the payee's notes of folio 1 (one pending, one paid), their total, the debtor and the guarantor.
            Assert.Contains("RELACION DE PAGARES", r[6]);
            Assert.Contains("B1\nB1", r[6]);
            Assert.Contains("1/2\n2/2", r[6]);
            Assert.Contains("1,200.00\n800.00", r[6]);
            Assert.Contains("2,000.00", r[6]);
            // The pending note prints 'Nada' and the paid one 'Pagado'.
            Assert.Contains("Nada\nPagado", r[6]);
            Assert.Contains("FINANCIERA DEL NORTE SA HIDALGO 100", r[6]);
            Assert.Contains("JUAN PEREZ MORELOS 20", r[6]);
            Assert.Contains("MARIA LOPEZ JUAREZ 30", r[6]);
        }

        /// <summary>
        /// Base64 JSON of a person for the generic save, with the given key, name, RFC and
        /// TipoPersona, and a MONTERREY address with the given street and number.
        /// </summary>
        static string Persona(int clave, string nombre, string rfc, string calle, string numero, int tipo)
        {
            return EncryptionHelper.Base64Encode("{\"Id\":0,\"Clave\":" + clave + ",\"Nombre\":\"" + nombre + "\",\"RFC\":\"" + rfc + "\",\"TipoPersona\":" + tipo
                + ",\"Direccion\":{\"Id\":0,\"Calle\":\"" + calle + "\",\"NumeroExterior\":\"" + numero + "\",\"Ciudad\":\"MONTERREY\",\"CodigoPostal\":\"64000\",\"EstadoNombre\":\"NUEVO LEON\",\"Telefono\":\"8180000000\"}}");
        }

        /// <summary>The payee, a debtor and a guarantor saved by their catalogues (the generic save), a note of two (1,200.00
        /// due 14/01/2026, 800.00 paid) saved; the note read back by payee and folio, and the relation of December printed
        /// (015 RelacionPagare).</summary>
        static void Pagares()
        {
            AppDomain.CurrentDomain.SetData("respuestas", null);
            EnPeticion(llamar =>
            {
                var config = new ConfigController();
                Guardar(llamar(config, () => config.GrabarEntidad(EncryptionHelper.Base64Encode("{\"Id\":0,\"Clave\":\"B1\",\"Nombre\":\"FINANCIERA DEL NORTE SA\",\"Rfc\":\"FNO010101AAA\",\"TipoPersona\":1,"
                    + "\"Direccion\":{\"Id\":0,\"Calle\":\"HIDALGO\",\"NumeroExterior\":\"100\",\"Ciudad\":\"MONTERREY\",\"CodigoPostal\":\"64000\",\"EstadoNombre\":\"NUEVO LEON\",\"Telefono\":\"8111111111\"}}"), "Beneficiario")));
                Guardar(llamar(config, () => config.GrabarEntidad(Persona(1, "JUAN PEREZ", "PEJ800101AAA", "MORELOS", "20", 2), "Deudor")));
                Guardar(llamar(config, () => config.GrabarEntidad(Persona(1, "MARIA LOPEZ", "LOM800101AAA", "JUAREZ", "30", 3), "Aval")));
            });
            EnPeticion(llamar =>
            {
                var config = new ConfigController();
                // Note folio 1 for payee 1: 2000 in two parts, 1/2 of 1200 pending (Estatus 0) and
                // 2/2 of 800 paid (Estatus 2).
                Guardar(llamar(config, () => config.GrabarEntidad(EncryptionHelper.Base64Encode("{\"Id\":0,\"Beneficiario\":{\"Id\":1},\"Folio\":1,\"Fecha\":\"" + Diciembre15
                    + "\",\"TotalPagares\":2,\"Importe\":2000,\"Dias\":30,\"InteresMoratorio\":\"2.5\",\"Observaciones\":\"\",\"SeriesPagare\":["
                    + "{\"Id\":0,\"Clave\":\"1/2\",\"Importe\":1200,\"Vencimiento\":\"" + Enero14 + "\",\"Estatus\":0,\"Comentarios\":\"\",\"Orden\":0},"
                    + "{\"Id\":0,\"Clave\":\"2/2\",\"Importe\":800,\"Vencimiento\":\"" + Diciembre17 + "\",\"Estatus\":2,\"FechaEstatus\":\"" + Diciembre17 + "\",\"Comentarios\":\"\",\"Orden\":1}],"
                    + "\"Deudores\":[{\"Id\":1}],\"Avales\":[{\"Id\":1}]}"), "Pagare")));
            });
            EnPeticion(llamar =>
            {
                var c = new CuentasPorCobrarController();
                // Read by payee 1 and folio 1.
                Guardar(llamar(c, () => c.BuscarSeriePorClaveSL(1, 1)));
                // The parameters are joined by '|' into a single array item.
                Guardar(llamar(c, () => c.GuardarParametrosReportePagareSL(new[] { string.Join("|", "RELACION DE PAGARES", "01/12/2025", "31/12/2025", "", "1", "", "", "", "", "",
                    "DEL 01/12/2025 AL 31/12/2025", "", "false") })));
                new SessionManager().idEmpresa = null;
                var reportes = new ReportesController();
                Guardar(llamar(reportes, () => reportes.Visualizador()));
            });
        }

        /// <summary>
        /// Disposes the temporary application, then drops the company database in the finally, so
        /// the database is dropped even if disposing the application throws.
        /// </summary>
        public void Dispose()
        {
            try
            {
                aplicacion.Dispose();
            }
            finally
            {
                dao.EliminarBaseDatos(entidad);
            }
        }

        [Fact]
        public void BorrarUnAbonoDeCuentasPorCobrarLoQuitaDeLosPagosDeSuVenta()
        {
            Ejecutar("insert into tblClientes (clave, nombre, rfc, idEmpresa, idSucursal) values (1, 'CLIENTE UNO SA', 'CUN010101AAA', 1, 1)");
            Ejecutar("insert into tblTiposPolizas (clave, nombre) values (1, 'INGRESOS')");
            Ejecutar("insert into tblChequeras (clave, nombre, abreviacion) values (1, 'CAJA GENERAL', 'CG')");
            Ejecutar("insert into tblTipoMetodos (clave, nombre) values (1, 'EFECTIVO')");
            Ejecutar("insert into tblMetodosPagosIngresos (clave, nombre, abreviacion, idTipoMetodo) values (1, 'EFECTIVO', 'EF', 1)");
            Ejecutar("insert into tblCuentasDeCuentasPorCobrar (clave, nombre, idTipoCuentaPorCobrar) values (1, 'CLIENTES NACIONALES', 1)");
            Ejecutar("insert into tblTiposConceptosCargosAbonosCuentasPorCobrar (clave, nombre) values (1, 'DOCUMENTOS')");
            Ejecutar("insert into tblConceptosCargosAbonosCuentasPorCobrar (clave, nombre, nombreCorto, idTipo) values (1, 'FACTURA', 'FAC', 1)");
            Ejecutar("insert into tblDocumentosVentasEmitidos (idEmpresa, idSucursal, idDocumentoVenta, serie, folio, idCliente, fechaEmision, totalComprobante) values (1, 1, 1, 'A', 1, 1, '20251215', 1160)");
            // Sale A1's two payment rows of 580: one fully credited (580), one with 200.
            Ejecutar("insert into tblDocumentosVentasEmitidosPagos (idDocumentoVentaEmitido, importe, importeAbono) values (1, 580, 580), (1, 580, 200)");
            Ejecutar("insert into tblMovimientosCXC (idEmpresa, idSucursal, clave, fecha, idTipoPoliza) values (1, 1, 1, '20251215', 1), (1, 1, 2, '20251215', 1)");
            Ejecutar("insert into tblMovimientosCXCDetalle (idMovimientoCXC, idcxc, idCliente, idConceptoCargoAbonoCXC, idVenta, cargoAbono, docuSerie, docuNumero, importeCargo, importeAbono, subTotal, iva) values (1, 1, 1, 1, 1, 'C', 'A', 1, 1160, 0, 1000, 160)");
            // Movement 2's credit of 580 on A1, through method 1 and chequebook 1.
            Ejecutar("insert into tblMovimientosCXCDetalle (idMovimientoCXC, idcxc, idCliente, idConceptoCargoAbonoCXC, idVenta, cargoAbono, docuSerie, docuNumero, docuAfectaSerie, docuAfectaNumero, importeCargo, importeAbono, subTotal, iva, idMetodo, idChequera) values (2, 1, 1, 1, 1, 'A', 'A', 1, 'A', 1, 0, 580, 500, 80, 1, 1)");
            aplicacion.Ejecutar(BorrarAbono);

            Assert.Equal(new[] { "{success:true,message:''}" }, (string[])aplicacion.Dato("respuestas"));
            // Deleting the credit takes its 580 off the first payment row; the second keeps 200.
            Assert.Equal("0.000000|200.000000", Consultar("select (select importeAbono from tblDocumentosVentasEmitidosPagos where id = 1), (select importeAbono from tblDocumentosVentasEmitidosPagos where id = 2)"));
        }

        /// <summary>The receivables screen deletes movement 2, a 580 payment on sale A1.</summary>
        static void BorrarAbono()
        {
            AppDomain.CurrentDomain.SetData("respuestas", null);
            EnPeticion(llamar =>
            {
                var control = new ControlController();
                // The generic delete of movement 2 answers "{success:true,message:''}".
                Guardar(llamar(control, () => control.EliminarEntidad("MovimientoCXC", "2")));
            });
        }

        /// <summary>
        /// Opens its own connection and reads the first row's first two columns joined by '|'. A
        /// query must return a row and at least two columns, so single values add a second one, as
        /// in 'select documento, 0'.
        /// </summary>
        string Consultar(string sql)
        {
            using (var c = new SqlConnection(conexion))
            {
                c.Open();
                var lector = new SqlCommand(sql, c).ExecuteReader();
                lector.Read();
                return lector[0] + "|" + lector[1];
            }
        }

        /// <summary>
        /// Runs one statement on a new connection. Without a transaction it is committed as it
        /// runs, so the rows are there when the next request's session reads them.
        /// </summary>
        void Ejecutar(string sql)
        {
            using (var c = new SqlConnection(conexion))
            {
                c.Open();
                new SqlCommand(sql, c).ExecuteNonQuery();
            }
        }
    }
}
