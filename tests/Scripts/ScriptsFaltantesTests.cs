// SQL scripts of the web application's Scripts folder that the program's actions read and that were missing, run by
// those actions in an application domain whose Spring context is the web application's (Config/objects.xml), on a
// company database created by the program's own code on the SQL Server stand-in. Jobs: the cash-flow report
// (Contabilidad/ObtenerFlujoEfectivo: FlujoEfectivo/FlujoAuxiliar.sql and FlujoSaldoAnterior.sql), the balances of the
// treasury accounts and the movements of one (Tesoreria/ObtenerSaldosCuentasTesoreria, ObtenerSaldosCuentasTesoreriaDetalle),
// the bank balances by company and currency (Tesoreria/ObtenerBancosPorEmpresaMovil: Contabilidad/FotografiaBancos.sql)
// and the entry verifier's detail and errors (ServiciosCapturaPoliza.ObtenerVerificadorPolizas: VerificadorDePolizasDetalle.sql,
// VerificadorDePolizasErrores.sql).
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Tests.Base;
using SuperADMINISTRADOR.Tests.Infraestructure;
using SuperADMINISTRADOR.Tests.SqlServer;
using SuperADMINISTRADOR.Tests.Web;
using SuperADMINISTRADOR.Web.Controllers;
using VelleLio.Base.Data;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Data;
using VelleLio.Infraestructure.Services;
using Xunit;

namespace SuperADMINISTRADOR.Tests.Scripts
{
    /// <summary>
    /// Integration tests that seed a fresh company database with plain SQL, run one web action
    /// inside the application domain held by aplicacion, and check what that action returns. The
    /// constructor creates and fills the database, writes a configuration pointing Spring at the
    /// web application's objects.xml, and runs Registrar in the domain. Registrar must run before
    /// any Accion, because it stores the file name Accion puts in the session. Each test inserts
    /// rows through Ejecutar and Poliza and passes a static method to aplicacion.Ejecutar. Results
    /// come back only as domain data under "json", "reporte", "renglones" and "textos". Dispose
    /// drops the database.
    /// </summary>
    [Collection("Web")]
    public class ScriptsFaltantesTests : IClassFixture<StandInServer>, IDisposable
    {
        /// <summary>
        /// Creates the database in the constructor and drops it in Dispose, so both use this one
        /// object.
        /// </summary>
        readonly BaseDatosDAO dao = new BaseDatosDAO();
        readonly BaseDatos entidad;
        readonly string conexion;
        /// <summary>
        /// Holds the separate domain the static methods run in; values pass in and out only through
        /// its Dato data.
        /// </summary>
        readonly BaseTemporal aplicacion;

        public ScriptsFaltantesTests(StandInServer server)
        {
            // SQL Server's "host,port" form, reaching the StandInServer fixture on its own port.
            string servidor = "127.0.0.1," + server.Port;
            // The first eight hex digits of a new Guid make the name unique, so each test instance
            // gets its own database, as xUnit builds one instance per test.
            string nombre = "PRUEBAFALTANTES" + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpperInvariant();
            entidad = RegistroEnAplicacion.Entidad(servidor, nombre);
            string web = Aplicacion.Carpeta();
            dao.CrearBaseDatos(entidad);
            // The tables are created from the web folder, so the seeded columns must match what
            // the web application creates.
            dao.CrearTablas(entidad, web);
            conexion = dao.CrearConexionBaseDatos(entidad);
            aplicacion = new BaseTemporal(
                "<configuration>\n" +
                "  <configSections><sectionGroup name=\"spring\"><section name=\"context\" type=\"Spring.Context.Support.ContextHandler, Spring.Core\" /></sectionGroup></configSections>\n" +
                "  <spring><context><resource uri=\"file://" + Path.Combine(web, "Config", "objects.xml") + "\" /></context></spring>\n" +
                "</configuration>\n");
            // The scripts the actions read are found through this folder of the temporary
            // application.
            aplicacion.EnlazarCarpetaAplicacion("Scripts");
            File.Copy(Path.Combine(web, "Config", "BaseDatosCreadas.config"), aplicacion.RutaConfig("BaseDatosCreadas.config"));
            // Registrar reads these two values back through AppDomain.GetData, so they must be set
            // before Ejecutar runs it.
            aplicacion.Dato("servidor", servidor);
            aplicacion.Dato("nombre", nombre);
            aplicacion.Ejecutar(Registrar);
        }

        static void Registrar()
        {
            AppDomain dominio = AppDomain.CurrentDomain;
            // Rebuilds the same entity the constructor used, since objects from the test's domain
            // aren't reachable here.
            BaseDatos bd = RegistroEnAplicacion.Entidad((string)dominio.GetData("servidor"), (string)dominio.GetData("nombre"));
            new ServiciosBaseDatos(new BaseDatosDAO()).CrearBaseDatosXML(bd);
            dominio.SetData("baseDatos", bd.ServidorWithoutSlash + "_" + bd.NombreBaseDatos + ".config");
        }

        /// <summary>
        /// Runs an action in the application's domain as a request does (SessionPerRequestFilter): the session names
        /// the company database, the request's transaction is committed at the end; the action's answer goes to "json".
        /// </summary>
        static void Accion<T>(Func<T, System.Web.Mvc.ActionResult> accion) where T : System.Web.Mvc.Controller, new()
        {
            AppDomain dominio = AppDomain.CurrentDomain;
            string baseDatos = (string)dominio.GetData("baseDatos");
            try
            {
                // Loads the Spring context from the configuration the constructor wrote, before
                // any controller is built.
                ContextRegistry.GetContext();
                NHibernateHelper.Instance.GetCurrentTransaction(baseDatos);
                NHibernateHelper.Instance.CloseSessionOn(baseDatos);
                JsonManager.ConvertObjectToJSON(new TipoPoliza());
                using (var peticion = new Peticion())
                {
                    // The session values the actions read: the database file from Registrar and
                    // user 1, which the verifier test ties to its branches through
                    // tblUsuarioSucursales.
                    HttpContext.Current.Session["currentDataBase"] = baseDatos;
                    HttpContext.Current.Session["idUsuario"] = "1";
                    HttpContext.Current.Session["nombreUsuario"] = "SUPERVISOR";
                    try
                    {
                        var controlador = new T();
                        controlador.ControllerContext = peticion.ControllerContext();
                        // The result is executed so that a JSON answer is written to the response,
                        // which is read after the flush below.
                        accion(controlador).ExecuteResult(peticion.ControllerContext());
                        // Commit happens only when the action and its result succeed; the finally
                        // closes the session on either path.
                        NHibernateHelper.Instance.CommitTransactionOn(baseDatos);
                    }
                    finally
                    {
                        NHibernateHelper.Instance.CloseSessionOn(baseDatos);
                    }
                    peticion.Context.Response.Flush();
                    // Each call overwrites "json", so a caller that runs two actions must keep the
                    // first answer itself.
                    dominio.SetData("json", peticion.Salida.ToString());
                    // Reporting actions leave their parameters in the session; only then are the
                    // report rows published under "reporte" for the caller to shape.
                    var reporte = HttpContext.Current.Session["ImpresionParametros"] as ParametrosReporteDTO;
                    if (reporte != null)
                        dominio.SetData("reporte", reporte.ListObject);
                }
            }
            catch (Exception e)
            {
                // The exceptions of the program's code do not all cross the domain boundary.
                throw new InvalidOperationException(e.ToString());
            }
        }

        /// <summary>
        /// Actions take their parameters as Base64 of UTF-8 JSON; for example "{}" becomes "e30=".
        /// </summary>
        static string Parametros(string json)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(json));
        }

        /// <summary>The cash flow of March 2024 on the cash accounts 1100, summed by account.</summary>
        static void ObtenerFlujoEfectivo()
        {
            // FechaInicio and FechaFin are both month 3, so the period is March 2024 only.
            Accion<ContabilidadController>(c => c.ObtenerFlujoEfectivo(Parametros(
                "{\"NombreReporte\":\"FLUJO DE EFECTIVO\",\"Anio\":2024,\"FechaInicio\":3,\"FechaFin\":3,\"Contenido\":1,\"Empresa\":\"\",\"Sucursal\":\"\"," +
                "\"CuentaNivel1\":\"1100\",\"NumeroNivelImprimir\":99,\"ImprimirConcepto\":false}")));
            AppDomain dominio = AppDomain.CurrentDomain;
            // Concept lines are dropped. Each remaining row becomes "Ordenado|Importe" with two
            // decimals, for example "8|520.00".
            dominio.SetData("renglones", ((IEnumerable<FlujoEfectivoReporte>)dominio.GetData("reporte"))
                .Where(r => !r.LineaConcepto).Select(r => r.Ordenado + "|" + r.Importe.ToString("0.00")).ToArray());
        }

        static void SaldosCuentasTesoreria()
        {
            // The first answer is kept because the detail call overwrites "json".
            Accion<TesoreriaController>(c => c.ObtenerSaldosCuentasTesoreria());
            string saldos = (string)AppDomain.CurrentDomain.GetData("json");
            // Account 2 is the bank account the treasury test gives its movements.
            Accion<TesoreriaController>(c => c.ObtenerSaldosCuentasTesoreriaDetalle(2));
            // Joined by a newline, so the test splits the answers into json[0] and json[1].
            AppDomain.CurrentDomain.SetData("json", saldos + "\n" + AppDomain.CurrentDomain.GetData("json"));
        }

        /// <summary>The entry verifier's detail of March 2024 (Contenido 1, by company, branch and entry).</summary>
        static void VerificadorPolizasDetalle()
        {
            AppDomain dominio = AppDomain.CurrentDomain;
            // CreateDirectory does nothing when the folder already exists, so repeating this is
            // harmless.
            Directory.CreateDirectory(Path.Combine(dominio.BaseDirectory, "RespaldoBD"));
            // The service is taken from Spring and called directly. The lambda returns
            // EmptyResult, so Accion writes no JSON, and only the session's report rows come back.
            Accion<ContabilidadController>(c =>
            {
                ((SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosCapturaPoliza)ContextRegistry.GetContext().GetObject("ServiciosCapturaPoliza")).ObtenerVerificadorPolizas(
                    new rptVerificadorPolizasUI { NombreReporte = "Verificador", RangoFechas = "", Contenido = 1, OrdenadoPor = 1, StrWhere = "",
                        FechaInicio = new DateTime(2024, 3, 1), FechaFin = new DateTime(2024, 3, 31) });
                return new System.Web.Mvc.EmptyResult();
            });
            // Each row becomes entry, date as yyyy-MM-dd, print line, child count, charge and
            // credit, joined by "|".
            dominio.SetData("renglones", ((IEnumerable<object>)dominio.GetData("reporte")).Cast<VerificadorPolizaDetalle>()
                .Select(r => string.Join("|", r.PolizaRender, r.CapturaPolizaFecha.ToString("yyyy-MM-dd"), r.CuentaContableLineaImpresion, r.CuentaContableNumeroHijos, r.ImporteCargo.ToString("0.00"), r.ImporteAbono.ToString("0.00"))).ToArray());
        }

        /// <summary>The entry verifier's errors of March 2024 (Contenido 4), as the client asks for them.</summary>
        static void VerificadorPolizasErrores()
        {
            AppDomain dominio = AppDomain.CurrentDomain;
            Directory.CreateDirectory(Path.Combine(dominio.BaseDirectory, "RespaldoBD"));
            Accion<ContabilidadController>(c =>
            {
                // The parameters are those the client sends: company "1" and the dates as
                // yyyyMMdd.
                c.ObtenerVerificadorPolizas(Parametros(
                    "{\"NombreReporte\":\"Verificador\",\"RangoFechas\":\"\",\"Contenido\":4,\"OrdenadoPor\":1,\"Empresa\":\"1\",\"FechaInicioRender\":\"20240301\",\"FechaFinRender\":\"20240331\"}"));
                // The report as Visualizador prints it.
                var vista = (System.Web.Mvc.ViewResult)new ReportesController { ControllerContext = c.ControllerContext }.Visualizador();
                // A report error is turned into an exception with its message, so it surfaces
                // through Accion's rethrow.
                if ((bool)vista.ViewData["HasError"]) throw new InvalidOperationException((string)vista.ViewData["Error"]);
                var pdf = new MemoryStream();
                // Exports to PDF in memory; the extracted texts are joined by newlines so the test
                // can search for the printed totals.
                new DataDynamics.ActiveReports.Export.Pdf.PdfExport().Export(((DataDynamics.ActiveReports.ActiveReport)vista.ViewData["Report"]).Document, pdf);
                dominio.SetData("textos", string.Join("\n", TextoPdf.Textos(pdf.ToArray())));
                return new System.Web.Mvc.EmptyResult();
            });
            // The rows are anonymous objects of the web assembly: their members are read by reflection.
            dominio.SetData("renglones", ((IEnumerable<object>)dominio.GetData("reporte")).Select(r => string.Join("|",
                new[] { "EmpresaId", "SucursalId", "PolizaRender", "CuentaContableLineaImpresion", "ImporteCargo", "ImporteAbono" }
                    .Select(n => string.Format("{0:0.00}", r.GetType().GetProperty(n).GetValue(r, null))))).ToArray());
        }

        static void BancosPorEmpresaMovil()
        {
            // As the bank test shows, the rate 17.50 turns the USD deposit of 100 into 1750. The
            // date 31/03/2024 leaves out the April payment.
            Accion<TesoreriaController>(c => c.ObtenerBancosPorEmpresaMovil("17.50", "1", "", "31/03/2024"));
        }

        [Fact]
        public void FotografiaDeBancosDaElSaldoDeCadaCuentaPorMonedaConLaExtranjeraAlTipoDeCambio()
        {
            Ejecutar("insert into tblEmpresas (clave, nombre) values (1, 'EMPRESA PRUEBA')");
            Ejecutar("insert into tblSucursales (clave, nombre, idEmpresa) values (1, 'MATRIZ', 1)");
            Ejecutar("insert into tblMonedas (clave, nombre, tipoMoneda) values (1, 'PESOS', 1)");
            Ejecutar("insert into tblMonedas (clave, nombre, tipoMoneda) values (2, 'DOLARES', 2)");
            Ejecutar("insert into tblNiveles (clave, nombre, numeroNivel, lineaImpresion) values (1, 'BANAMEX 1234', 1, '1')");
            Ejecutar("insert into tblNiveles (clave, nombre, numeroNivel, lineaImpresion) values (2, 'BANAMEX USD', 1, '2')");
            Ejecutar("insert into tblCuentasTesoreriaNivel (idEmpresa, idSucursal, idNivel, idMoneda) values (1, 1, 1, 1)");
            Ejecutar("insert into tblCuentasTesoreriaNivel (idEmpresa, idSucursal, idNivel, idMoneda) values (1, 1, 2, 2)");
            // Deposits of March in both accounts and a payment of April, after the date asked for.
            Ejecutar("insert into tblMovimientosTesoreria (idEmpresa, idSucursal, clave, fecha) values (1, 1, 1, '2024-03-01')");
            Ejecutar("insert into tblMovimientosTesoreria (idEmpresa, idSucursal, clave, fecha) values (1, 1, 2, '2024-04-05')");
            Ejecutar("insert into tblMovimientosTesoreriaDetalle (idMovimientoTesoreria, idct, importeIngreso, importeEgreso) values (1, 1, 1000, 0)");
            Ejecutar("insert into tblMovimientosTesoreriaDetalle (idMovimientoTesoreria, idct, importeIngreso, importeEgreso) values (1, 2, 100, 0)");
            Ejecutar("insert into tblMovimientosTesoreriaDetalle (idMovimientoTesoreria, idct, importeIngreso, importeEgreso) values (2, 1, 0, 300)");

            // Pesos 1000 and dollars 100 × 17.50 = 1750 give the expected total 1750 + 1000 =
            // 2750. The April payment of 300 falls after the date, so the peso balance stays 1000.
            aplicacion.Ejecutar(BancosPorEmpresaMovil);

            string json = (string)aplicacion.Dato("json");
            Assert.Contains("\"NombreMoneda\":\"DOLARES\"", json);
            Assert.Contains("\"Nombre\":\"BANAMEX USD\",", json);
            Assert.Contains("\"Saldo\":1750", json);
            Assert.Contains("\"Saldo\":1000", json);
            Assert.Contains("\"Saldo\":2750", json);
        }

        [Fact]
        public void SaldosDeCuentasDeTesoreriaSonIngresosMenosEgresosSinLosCancelados()
        {
            Ejecutar("insert into tblEmpresas (clave, nombre) values (1, 'EMPRESA PRUEBA')");
            Ejecutar("insert into tblNiveles (clave, nombre, numeroNivel, lineaImpresion) values (10, 'BANCOS', 1, '10')");
            Ejecutar("insert into tblNiveles (clave, nombre, numeroNivel, lineaImpresion) values (1, 'BANAMEX 1234', 2, '10 1')");
            Ejecutar("insert into tblCuentasTesoreriaNivel (idEmpresa, idSucursal, idNivel, idPadreNivel) values (1, 1, 1, null)");
            Ejecutar("insert into tblCuentasTesoreriaNivel (idEmpresa, idSucursal, idNivel, idPadreNivel) values (1, 1, 2, 1)");
            // A deposit, a payment and a cancelled payment of the bank account.
            Ejecutar("insert into tblMovimientosTesoreria (idEmpresa, idSucursal, clave, fecha) values (1, 1, 1, '2024-03-01')");
            Ejecutar("insert into tblMovimientosTesoreria (idEmpresa, idSucursal, clave, fecha) values (1, 1, 2, '2024-03-05')");
            Ejecutar("insert into tblMovimientosTesoreria (idEmpresa, idSucursal, clave, fecha, fechaCancelacion) values (1, 1, 3, '2024-03-06', '2024-03-07')");
            Ejecutar("insert into tblMovimientosTesoreriaDetalle (idMovimientoTesoreria, idct, referencia, importeIngreso, importeEgreso) values (1, 2, 'DEPOSITO', 1000, 0)");
            Ejecutar("insert into tblMovimientosTesoreriaDetalle (idMovimientoTesoreria, idct, referencia, importeIngreso, importeEgreso) values (2, 2, 'PAGO LUZ', 0, 250)");
            Ejecutar("insert into tblMovimientosTesoreriaDetalle (idMovimientoTesoreria, idct, referencia, importeIngreso, importeEgreso) values (3, 2, 'CANCELADO', 0, 70)");

            aplicacion.Ejecutar(SaldosCuentasTesoreria);

            // json[0] is the balances answer and json[1] is the detail of account 2.
            string[] json = ((string)aplicacion.Dato("json")).Split('\n');
            Assert.Contains("\"CuentaId\":2", json[0]);
            Assert.Contains("\"Nombre\":\"BANAMEX 1234\"", json[0]);
            // 1000 deposited minus 250 paid; the 70 of the cancelled movement is not subtracted.
            Assert.Contains("\"Saldo\":750", json[0]);
            Assert.Contains("\"Nombre\":\"PAGO LUZ\"", json[1]);
            Assert.Contains("\"Egreso\":250", json[1]);
            Assert.Contains("\"Saldo\":750", json[1]);
            Assert.DoesNotContain("CANCELADO", json[1]);
        }

        [Fact]
        public void VerificadorDePolizasDaLasLineasDeLasPolizasDelPeriodoEnLasSucursalesDelUsuario()
        {
            Ejecutar("insert into tblEmpresas (clave, nombre) values (1, 'EMPRESA PRUEBA')");
            Ejecutar("insert into tblSucursales (clave, nombre, idEmpresa) values (1, 'MATRIZ', 1)");
            Ejecutar("insert into tblSucursales (clave, nombre, idEmpresa) values (2, 'NORTE', 1)");
            Ejecutar("insert into tblUsuarioSucursales (idUsuario, idSucursal) values (1, 1)");
            Ejecutar("insert into tblTiposPolizas (clave, nombre) values ('D', 'DIARIO')");
            Ejecutar("insert into tblNiveles (clave, nombre, numeroNivel, lineaImpresion) values (1100, 'CAJA', 1, '1100')");
            Ejecutar("insert into tblNiveles (clave, nombre, numeroNivel, lineaImpresion) values (1101, 'CAJA CHICA', 2, '1100-1101')");
            Ejecutar("insert into tblNiveles (clave, nombre, numeroNivel, lineaImpresion) values (2100, 'PROVEEDORES', 1, '2100')");
            Ejecutar("insert into tblCuentasContables (idEmpresa, idNivel, idPadreNivel, idNaturalezaSaldo, cuentaNivel1, cuentaNivel2) values (1, 1, null, 1, 1100, 0)");
            Ejecutar("insert into tblCuentasContables (idEmpresa, idNivel, idPadreNivel, idNaturalezaSaldo, cuentaNivel1, cuentaNivel2) values (1, 2, 1, 1, 1100, 1101)");
            Ejecutar("insert into tblCuentasContables (idEmpresa, idNivel, idPadreNivel, idNaturalezaSaldo, cuentaNivel1, cuentaNivel2) values (1, 3, null, 2, 2100, 0)");
            // March of the user's branch, April of it, and March of a branch the user may not see.
            Poliza(7, 1, "2024-03-10", 1, 3, 2, 3, 500m);
            // Entry 8 is in April and entry 9 is moved to branch 2 below, so only entry 7 is
            // expected.
            Poliza(8, 1, "2024-04-02", 1, 4, 2, 3, 60m);
            Poliza(9, 1, "2024-03-11", 1, 3, 2, 3, 40m);
            // Branch 2 has no tblUsuarioSucursales row for user 1, which is the user Accion puts
            // in the session.
            Ejecutar("update tblCapturasPoliza set idSucursal = 2 where clave = 9");

            aplicacion.Ejecutar(VerificadorPolizasDetalle);

            // Account id 2 prints as its level's line "1100-1101" and account 3 as "2100"; both
            // show 0 children.
            Assert.Equal(new[] { "D7|2024-03-10|1100-1101|0|500.00|0.00", "D7|2024-03-10|2100|0|0.00|500.00" }, (string[])aplicacion.Dato("renglones"));
        }

        [Fact]
        public void VerificadorDeErroresDaLasLineasDeLasPolizasDescuadradasPorEmpresaSucursalYPoliza()
        {
            Ejecutar("insert into tblEmpresas (clave, nombre) values (1, 'EMPRESA PRUEBA')");
            Ejecutar("insert into tblSucursales (clave, nombre, idEmpresa) values (1, 'MATRIZ', 1)");
            Ejecutar("insert into tblSucursales (clave, nombre, idEmpresa) values (2, 'NORTE', 1)");
            Ejecutar("insert into tblTiposPolizas (clave, nombre) values ('D', 'DIARIO')");
            Ejecutar("insert into tblNiveles (clave, nombre, numeroNivel, lineaImpresion) values (1100, 'CAJA', 1, '1100')");
            Ejecutar("insert into tblNiveles (clave, nombre, numeroNivel, lineaImpresion) values (2100, 'PROVEEDORES', 1, '2100')");
            // D7 and D9 (of the branch 2) don't balance; D8 does, and D6 is of April.
            Poliza(9, 1, "2024-03-11", 1, 3, 1, 2, 40m);
            Poliza(7, 1, "2024-03-10", 1, 3, 1, 2, 500m);
            Poliza(8, 1, "2024-03-12", 1, 3, 1, 2, 60m);
            Poliza(6, 1, "2024-04-02", 1, 4, 1, 2, 70m);
            // Taking 1 off the credit of entries 6, 7 and 9 unbalances them. For D7 that is 500
            // charged against 499 credited; entry 6 is still left out because it is in April.
            Ejecutar("update tblCapturasPolizaDetalle set importeAbono = importeAbono - 1 where importeAbono > 0 and idCapturaPoliza in (select id from tblCapturasPoliza where clave in (6, 7, 9))");
            Ejecutar("update tblCapturasPoliza set idSucursal = 2 where clave = 9");

            aplicacion.Ejecutar(VerificadorPolizasErrores);

            // Company and branch ids print with two decimals, for example "1.00|2.00" for D9 in
            // branch 2.
            Assert.Equal(new[] { "1.00|1.00|D7|1100|500.00|0.00", "1.00|1.00|D7|2100|0.00|499.00", "1.00|2.00|D9|1100|40.00|0.00", "1.00|2.00|D9|2100|0.00|39.00" },
                (string[])aplicacion.Dato("renglones"));
            // Two unbalanced entries of two lines each give 2 entries and 4 rows in the printed
            // totals.
            Assert.Contains("PÓLIZAS = 2     Renglones = 4", (string)aplicacion.Dato("textos"));
        }

        [Fact]
        public void FlujoDeEfectivoDaSaldoInicialOrigenAplicacionYSaldoFinalDeLasCuentasDeEfectivo()
        {
            Ejecutar("insert into tblEmpresas (clave, nombre) values (1, 'EMPRESA PRUEBA')");
            Ejecutar("insert into tblSucursales (clave, nombre, idEmpresa) values (1, 'MATRIZ', 1)");
            Ejecutar("insert into tblTiposPolizas (clave, nombre) values ('I', 'INGRESOS')");
            Ejecutar("insert into tblTiposPolizas (clave, nombre) values ('E', 'EGRESOS')");
            Ejecutar("insert into tblNiveles (clave, nombre, numeroNivel, lineaImpresion) values (1100, 'CAJA', 1, '1100')");
            Ejecutar("insert into tblNiveles (clave, nombre, numeroNivel, lineaImpresion) values (1101, 'CAJA CHICA', 2, '1100-1101')");
            Ejecutar("insert into tblNiveles (clave, nombre, numeroNivel, lineaImpresion) values (2100, 'PROVEEDORES', 1, '2100')");
            Ejecutar("insert into tblNiveles (clave, nombre, numeroNivel, lineaImpresion) values (4100, 'VENTAS', 1, '4100')");
            Ejecutar("insert into tblCuentasContables (idEmpresa, idNivel, idPadreNivel, idNaturalezaSaldo, cuentaNivel1, cuentaNivel2) values (1, 1, null, 1, 1100, 0)");
            Ejecutar("insert into tblCuentasContables (idEmpresa, idNivel, idPadreNivel, idNaturalezaSaldo, cuentaNivel1, cuentaNivel2) values (1, 2, 1, 1, 1100, 1101)");
            Ejecutar("insert into tblCuentasContables (idEmpresa, idNivel, idPadreNivel, idNaturalezaSaldo, cuentaNivel1, cuentaNivel2) values (1, 3, null, 2, 2100, 0)");
            Ejecutar("insert into tblCuentasContables (idEmpresa, idNivel, idPadreNivel, idNaturalezaSaldo, cuentaNivel1, cuentaNivel2) values (1, 4, null, 2, 4100, 0)");
            // The opening (cash 100 before March), a sale cashed in March (origin), a payment to a supplier in March
            // (application) and a template of March (state 3, not counted).
            Poliza(1, null, "2024-01-01", 4, 0, 2, 3, 100m);
            Poliza(2, 1, "2024-03-10", 1, 3, 2, 4, 500m);
            Poliza(3, 2, "2024-03-20", 1, 3, 3, 2, 80m);
            // State 3 keeps this 999 out of every total; tipo 2 here is the second type inserted.
            Poliza(4, 2, "2024-03-25", 3, 3, 3, 2, 999m);

            aplicacion.Ejecutar(ObtenerFlujoEfectivo);

            // Opening 100, origin 500 (VENTAS), application 80 (PROVEEDORES), closing 520.
            Assert.Equal(new[] { "1|100.00", "3|500.00", "4|500.00", "6|80.00", "7|80.00", "8|520.00" }, (string[])aplicacion.Dato("renglones"));
        }

        /// <summary>An entry that charges the amount to one account and credits it to another.</summary>
        void Poliza(int clave, int? tipo, string fecha, int estado, int mes, int cargo, int abono, decimal importe)
        {
            // A null tipo is written as SQL null. The date is inserted as a literal string, and
            // the entry always goes to company 1, branch 1.
            Ejecutar(string.Format("insert into tblCapturasPoliza (clave, idEmpresa, idSucursal, idTipoPoliza, fecha, estado, mes) values ({0}, 1, 1, {1}, '{2}', {3}, {4})", clave, tipo.HasValue ? tipo.ToString() : "null", fecha, estado, mes));
            // The detail rows find the header by clave, so a clave must not repeat within a test,
            // or every header with it gets the lines. The charge line takes orden 1 and the credit
            // line orden 2.
            Ejecutar(string.Format("insert into tblCapturasPolizaDetalle (idCapturaPoliza, idCuentaContable, importeCargo, importeAbono, orden) select id, {1}, {2}, 0, 1 from tblCapturasPoliza where clave = {0}", clave, cargo, importe));
            Ejecutar(string.Format("insert into tblCapturasPolizaDetalle (idCapturaPoliza, idCuentaContable, importeCargo, importeAbono, orden) select id, {1}, 0, {2}, 2 from tblCapturasPoliza where clave = {0}", clave, abono, importe));
        }

        public void Dispose()
        {
            // The finally still drops the database when disposing the application throws.
            try
            {
                aplicacion.Dispose();
            }
            finally
            {
                dao.EliminarBaseDatos(entidad);
            }
        }

        void Ejecutar(string sql)
        {
            // Each statement opens its own connection and runs without an explicit transaction, so
            // it is committed on its own before the next one runs.
            using (var c = new SqlConnection(conexion))
            {
                c.Open();
                new SqlCommand(sql, c).ExecuteNonQuery();
            }
        }
    }
}
