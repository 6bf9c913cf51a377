// Accounting jobs of the Silverlight client run through ContabilidadController's actions, in an application domain
// whose Spring context is the web application's (Config/objects.xml), on a company database created by the
// program's own code on the SQL Server stand-in: the years of the entries (Contabilidad/ObtenerAniosContabilidad),
// the entry types of the entry screen's combo (Contabilidad/TipoPolizaLetraSL), an entry found by its number
// (Contabilidad/BuscarPolizaPorNumero), an account's balances month by month (Contabilidad/ObtenerEstadoCuentaAcumulado)
// and the users allowed to post to an account (Contabilidad/GuardarPermisosUsuariosCuenta, PermisosUsuariosCuenta); a new
// company's account structure and its account tree, entries saved, printed and deleted, the monthly balances rebuilt
// and the trial balance printed through Reportes/Visualizador, a supplier's invoice in the payables portfolio, the chart
// of accounts printed, the balance sheet printed, the year closed, the electronic accounting files of a month, and the
// DIOT made from the entries' VAT, printed by its verifier, its rows of a month listed and left out and its form A29
// (Tesoreria/...Diot...), a row applied in another month and rows put under the global supplier; the price index
// (Contabilidad/BuscarINPC, GuardarParametrosINPC, ObtenerListaINPC); a withholding receipt (Fiscal/...Retencion...); the
// pending requests of the tax authority's mass download (Fiscal/ObtenerSolicitudes); the stored-CFDI search's settings; the automatic downloads' log; a report of the
// accounting report designer (Contabilidad/ObtenerReporteContabilidad); the sales entry of the sales screen
// (Ventas/GuardarParametrosGenerarPolizasSL); the SAT's customs offices and patents (Control/ObtenerAduanasSAT, ...PatentesSAT).
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Web;
using Spring.Context.Support;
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

namespace SuperADMINISTRADOR.Tests.Contabilidad
{
    [Collection("Web")]
    public partial class ContabilidadControllerTests : IClassFixture<StandInServer>, IDisposable
    {
        readonly BaseDatosDAO dao = new BaseDatosDAO();
        readonly BaseDatos entidad;
        readonly string conexion;
        readonly BaseTemporal aplicacion;
        readonly int puertoInpc;

        public ContabilidadControllerTests(StandInServer server)
        {
            string servidor = "127.0.0.1," + server.Port;
            string nombre = "PRUEBACONTAB" + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpperInvariant();
            entidad = RegistroEnAplicacion.Entidad(servidor, nombre);
            string web = Aplicacion.Carpeta();
            dao.CrearBaseDatos(entidad);
            dao.CrearTablas(entidad, web);
            conexion = dao.CrearConexionBaseDatos(entidad);
            var libre = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            libre.Start();
            puertoInpc = ((System.Net.IPEndPoint)libre.LocalEndpoint).Port;
            libre.Stop();
            aplicacion = new BaseTemporal(
                "<configuration>\n" +
                "  <configSections><sectionGroup name=\"spring\"><section name=\"context\" type=\"Spring.Context.Support.ContextHandler, Spring.Core\" /></sectionGroup></configSections>\n" +
                "  <spring><context><resource uri=\"file://" + Path.Combine(web, "Config", "objects.xml") + "\" /></context></spring>\n" +
                "  <appSettings><add key=\"UrlINPC\" value=\"http://127.0.0.1:" + puertoInpc + "/SP1/datos\" />" +
                "<add key=\"ServicioDescargaSAT\" value=\"http://127.0.0.1:" + puertoInpc + "/sat/descarga\" /></appSettings>\n" +
                "</configuration>\n");
            aplicacion.EnlazarCarpetaAplicacion("Scripts");
            File.Copy(Path.Combine(web, "Config", "BaseDatosCreadas.config"), aplicacion.RutaConfig("BaseDatosCreadas.config"));
            aplicacion.Dato("servidor", servidor);
            aplicacion.Dato("nombre", nombre);
            aplicacion.Dato("conexion", conexion);
            aplicacion.Ejecutar(Registrar);
        }

        static void Registrar()
        {
            AppDomain dominio = AppDomain.CurrentDomain;
            BaseDatos bd = RegistroEnAplicacion.Entidad((string)dominio.GetData("servidor"), (string)dominio.GetData("nombre"));
            new ServiciosBaseDatos(new BaseDatosDAO()).CrearBaseDatosXML(bd);
            dominio.SetData("baseDatos", bd.ServidorWithoutSlash + "_" + bd.NombreBaseDatos + ".config");
        }

        /// <summary>
        /// Runs an action in the application's domain as a request does (SessionPerRequestFilter): the session names
        /// the company database, the request's transaction is committed at the end; the action's answer goes to "json".
        /// </summary>
        static void Accion(Func<ContabilidadController, System.Web.Mvc.ActionResult> accion)
        {
            Acciones(c => accion(new ContabilidadController()));
        }

        /// <summary>
        /// Runs actions of any controller one after another in one user session (company 1, branch 1), each as its own
        /// request; their answers, joined by new lines, go to "json". A report left for Reportes/Visualizador is printed
        /// as it prints it, its PDF's text to "pdf".
        /// </summary>
        static void Acciones(params Func<System.Web.Mvc.ControllerContext, System.Web.Mvc.ActionResult>[] acciones)
        {
            AppDomain dominio = AppDomain.CurrentDomain;
            string baseDatos = (string)dominio.GetData("baseDatos");
            try
            {
                ContextRegistry.GetContext();
                NHibernateHelper.Instance.GetCurrentTransaction(baseDatos);
                NHibernateHelper.Instance.CloseSessionOn(baseDatos);
                JsonManager.ConvertObjectToJSON(new SuperADMINISTRADOR.Core.TipoPoliza());
                var respuestas = new System.Collections.Generic.List<string>();
                using (var peticion = new Peticion())
                {
                    HttpContext.Current.Session["currentDataBase"] = baseDatos;
                    HttpContext.Current.Session["idUsuario"] = "1";
                    HttpContext.Current.Session["nombreUsuario"] = "SUPERVISOR";
                    HttpContext.Current.Session["idEmpresa"] = "1";
                    HttpContext.Current.Session["idSucursal"] = "1";
                    HttpContext.Current.Session["cadenaConexion"] = dominio.GetData("conexion");
                    foreach (var accion in acciones)
                    {
                        int inicio = peticion.Salida.GetStringBuilder().Length;
                        try
                        {
                            accion(peticion.ControllerContext()).ExecuteResult(peticion.ControllerContext());
                            NHibernateHelper.Instance.CommitTransactionOn(baseDatos);
                        }
                        finally
                        {
                            NHibernateHelper.Instance.CloseSessionOn(baseDatos);
                        }
                        peticion.Context.Response.Flush();
                        respuestas.Add(peticion.Salida.ToString().Substring(inicio));
                    }
                }
                dominio.SetData("json", string.Join("\n", respuestas));
            }
            catch (Exception e)
            {
                // The exceptions of the program's code do not all cross the domain boundary.
                throw new InvalidOperationException(e.ToString());
            }
        }

        /// <summary>The accounting controller of the request (its Session is the request's).</summary>
        static ContabilidadController Contabilidad(System.Web.Mvc.ControllerContext contexto)
        {
            var controlador = new ContabilidadController();
            controlador.ControllerContext = new System.Web.Mvc.ControllerContext(contexto.HttpContext, contexto.RouteData, controlador);
            return controlador;
        }

        /// <summary>Reportes/Visualizador: the report the session names, its PDF's text to "pdf" (an empty answer).</summary>
        static System.Web.Mvc.ActionResult Visualizador(System.Web.Mvc.ControllerContext contexto)
        {
            var reportes = new ReportesController();
            reportes.ControllerContext = new System.Web.Mvc.ControllerContext(contexto.HttpContext, contexto.RouteData, reportes);
            var vista = (System.Web.Mvc.ViewResult)reportes.Visualizador();
            var pdf = new MemoryStream();
            if (vista.ViewData["Report"] != null)
                new DataDynamics.ActiveReports.Export.Pdf.PdfExport().Export(((DataDynamics.ActiveReports.ActiveReport)vista.ViewData["Report"]).Document, pdf);
            AppDomain.CurrentDomain.SetData("pdf", vista.ViewData["Error"] + string.Join("\n", TextoPdf.Textos(pdf.ToArray())));
            return new System.Web.Mvc.EmptyResult();
        }

        static void ObtenerAniosContabilidad()
        {
            Accion(c => c.ObtenerAniosContabilidad());
        }

        static void TipoPolizaLetraSL()
        {
            Accion(c => c.TipoPolizaLetraSL());
        }

        static void BuscarPolizaPorNumero()
        {
            Accion(c => c.BuscarPolizaPorNumero(1, 1, 2, "2024-03-10", 7));
        }

        static void ObtenerEstadoCuentaAcumulado()
        {
            Accion(c => c.ObtenerEstadoCuentaAcumulado(1, 1, 2024, 1));
        }

        static void PermisosUsuariosCuenta()
        {
            Accion(c => c.GuardarPermisosUsuariosCuenta(2, "1,3,x"));
            Accion(c => c.PermisosUsuariosCuenta(2));
        }

        [Fact]
        public void LosAniosDeContabilidadSonLosDeLasPolizasDeMenorAMayor()
        {
            Ejecutar("insert into tblEmpresas (clave, nombre) values (1, 'EMPRESA PRUEBA')");
            Ejecutar("insert into tblCapturasPoliza (clave, idEmpresa, fecha) values (1, 1, '2024-05-01')");
            Ejecutar("insert into tblCapturasPoliza (clave, idEmpresa, fecha) values (2, 1, '2023-11-30')");
            Ejecutar("insert into tblCapturasPoliza (clave, idEmpresa, fecha) values (3, 1, '2024-01-15')");

            aplicacion.Ejecutar(ObtenerAniosContabilidad);

            string json = (string)aplicacion.Dato("json");
            Assert.Contains("\"Id\":2023", json);
            Assert.Contains("\"Clave\":\"2024\"", json);
            Assert.Contains("\"ClaveNumero\":2024", json);
            Assert.True(json.IndexOf("\"Id\":2023") < json.IndexOf("\"Id\":2024"), json);
            Assert.DoesNotContain("\"Id\":" + DateTime.Now.Year, json.Replace("\"Id\":2023", "").Replace("\"Id\":2024", ""));
        }

        [Fact]
        public void LosTiposDePolizaDelComboLlevanClaveYNombre()
        {
            Ejecutar("insert into tblTiposPolizas (clave, nombre) values ('D', 'DIARIO')");
            Ejecutar("insert into tblTiposPolizas (clave, nombre) values ('I', 'INGRESOS')");

            aplicacion.Ejecutar(TipoPolizaLetraSL);

            string json = (string)aplicacion.Dato("json");
            Assert.Contains("\"Clave\":\"D\"", json);
            Assert.Contains("\"ClaveNombre\":\"I INGRESOS\"", json);
            Assert.Contains("\"Nombre\":\"DIARIO\"", json);
        }

        [Fact]
        public void UnaPolizaSeEncuentraPorEmpresaSucursalTipoYNumero()
        {
            Ejecutar("insert into tblEmpresas (clave, nombre) values (1, 'EMPRESA PRUEBA')");
            Ejecutar("insert into tblSucursales (clave, nombre, idEmpresa) values (1, 'MATRIZ', 1)");
            Ejecutar("insert into tblTiposPolizas (clave, nombre) values ('D', 'DIARIO')");
            Ejecutar("insert into tblTiposPolizas (clave, nombre) values ('I', 'INGRESOS')");
            Ejecutar("insert into tblNiveles (clave, nombre, numeroNivel, lineaImpresion) values (1100, 'CAJA', 1, '1100')");
            Ejecutar("insert into tblCuentasContables (idEmpresa, idNivel, idNaturalezaSaldo, cuentaNivel1) values (1, 1, 1, 1100)");
            // Number 7 of the daily type and number 7 of the income type; the income one is sought.
            Ejecutar("insert into tblCapturasPoliza (clave, idEmpresa, idSucursal, idTipoPoliza, fecha, estado, mes, concepto) values (7, 1, 1, 1, '2024-03-05', 1, 3, 'GASTOS DE MARZO')");
            Ejecutar("insert into tblCapturasPoliza (clave, idEmpresa, idSucursal, idTipoPoliza, fecha, estado, mes, concepto) values (7, 1, 1, 2, '2024-03-10', 1, 3, 'COBRO FACTURA A-15')");
            Ejecutar("insert into tblCapturasPolizaDetalle (idCapturaPoliza, idCuentaContable, importeCargo, importeAbono, orden) values (2, 1, 250.50, 0, 1)");

            aplicacion.Ejecutar(BuscarPolizaPorNumero);

            string json = (string)aplicacion.Dato("json");
            Assert.StartsWith("{success:true, message:'", json);
            Assert.Contains("\"Concepto\":\"COBRO FACTURA A-15\"", json);
            Assert.Contains("\"ImporteCargo\":250.5", json);
            Assert.DoesNotContain("GASTOS DE MARZO", json);
        }

        [Fact]
        public void ElEstadoDeCuentaAcumuladoDaLosSaldosDeCadaMesConLosDeSusSubcuentas()
        {
            Ejecutar("insert into tblNiveles (clave, nombre, numeroNivel, lineaImpresion) values (1100, 'CAJA', 1, '1100')");
            Ejecutar("insert into tblNiveles (clave, nombre, numeroNivel, lineaImpresion) values (1101, 'CAJA CHICA', 2, '1100-1101')");
            Ejecutar("insert into tblNiveles (clave, nombre, numeroNivel, lineaImpresion) values (2100, 'PROVEEDORES', 1, '2100')");
            Ejecutar("insert into tblCuentasContables (idEmpresa, idNivel, idPadreNivel, idNaturalezaSaldo, cuentaNivel1, cuentaNivel2) values (1, 1, null, 1, 1100, 0)");
            Ejecutar("insert into tblCuentasContables (idEmpresa, idNivel, idPadreNivel, idNaturalezaSaldo, cuentaNivel1, cuentaNivel2) values (1, 2, 1, 1, 1100, 1101)");
            Ejecutar("insert into tblCuentasContables (idEmpresa, idNivel, idPadreNivel, idNaturalezaSaldo, cuentaNivel1, cuentaNivel2) values (1, 3, null, 2, 2100, 0)");
            // The opening entry (state 4, month 0), an entry of March and a template of March (state 3, not counted),
            // each charging CAJA CHICA and crediting PROVEEDORES.
            int id = 1;
            foreach (var poliza in new[] { new { Fecha = "2024-01-01", Estado = 4, Mes = 0, Importe = 100m }, new { Fecha = "2024-03-10", Estado = 1, Mes = 3, Importe = 500m }, new { Fecha = "2024-03-15", Estado = 3, Mes = 3, Importe = 999m } })
            {
                Ejecutar(string.Format("insert into tblCapturasPoliza (clave, idEmpresa, idSucursal, fecha, estado, mes) values ({0}, 1, 1, '{1}', {2}, {3})", id, poliza.Fecha, poliza.Estado, poliza.Mes));
                Ejecutar(string.Format("insert into tblCapturasPolizaDetalle (idCapturaPoliza, idCuentaContable, importeCargo, importeAbono, orden) values ({0}, 2, {1}, 0, 1)", id, poliza.Importe));
                Ejecutar(string.Format("insert into tblCapturasPolizaDetalle (idCapturaPoliza, idCuentaContable, importeCargo, importeAbono, orden) values ({0}, 3, 0, {1}, 2)", id, poliza.Importe));
                id++;
            }

            aplicacion.Ejecutar(ObtenerEstadoCuentaAcumulado);

            string json = (string)aplicacion.Dato("json");
            Assert.Contains("{\"Abonos\":0.00,\"Cargos\":0.00,\"Mes\":1,\"NombreMes\":\"ENERO\",\"SaldoActual\":100.00,\"SaldoAnterior\":100.00}", json);
            Assert.Contains("{\"Abonos\":0.00,\"Cargos\":500.00,\"Mes\":3,\"NombreMes\":\"MARZO\",\"SaldoActual\":600.00,\"SaldoAnterior\":100.00}", json);
            Assert.Contains("{\"Abonos\":0.00,\"Cargos\":0.00,\"Mes\":12,\"NombreMes\":\"DICIEMBRE\",\"SaldoActual\":600.00,\"SaldoAnterior\":600.00}", json);
            Assert.DoesNotContain("999", json);
        }

        [Fact]
        public void LosPermisosDeUnaCuentaSonLosUsuariosQueSeLeAsignaron()
        {
            Ejecutar("insert into tblUsuarios (clave, nombre, claveAcceso, cuentasContables) values (1, 'UNO', 'uno', '5')");
            Ejecutar("insert into tblUsuarios (clave, nombre, claveAcceso, cuentasContables) values (2, 'DOS', 'dos', '12')");
            Ejecutar("insert into tblUsuarios (clave, nombre, claveAcceso) values (3, 'TRES', 'tres')");

            aplicacion.Ejecutar(PermisosUsuariosCuenta);

            Assert.Equal("{success:true,message:'1,3'}", (string)aplicacion.Dato("json"));
            Assert.Equal(new object[] { "5,2", "12", ",2" }, Consultar("select cuentasContables from tblUsuarios order by id").Rows.Cast<DataRow>().Select(r => r[0]).ToArray());
        }

        static string B64(string json)
        {
            return EncryptionHelper.Base64Encode(json);
        }

        /// <summary>An entry of the entry screen (015 CapturadePolizas): branch 1, kind 1, a charge to account 1 and a credit
        /// to account 2 of the amounts given, dated in the given month of 2024 (the client's /Date(ms)/).</summary>
        static string Poliza(int id, int clave, int mes, decimal cargo, decimal abono, string concepto)
        {
            long fecha = (long)(new DateTime(2024, mes, 10) - new DateTime(1970, 1, 1)).TotalMilliseconds;
            return B64(string.Format(System.Globalization.CultureInfo.InvariantCulture,
                "{{\"Id\":{0},\"Clave\":{1},\"Fecha\":\"\\/Date({2})\\/\",\"Concepto\":\"{5}\",\"Estado\":1,\"Empresa\":{{\"Id\":1}},\"Sucursal\":{{\"Id\":1}},\"TipoPoliza\":{{\"Id\":1}}," +
                "\"CapturaPolizaDetalle\":[{{\"Orden\":1,\"Concepto\":\"{5}\",\"ImporteCargo\":{3},\"ImporteAbono\":0,\"CuentaContable\":{{\"Id\":1}}}},{{\"Orden\":2,\"Concepto\":\"{5}\",\"ImporteCargo\":0,\"ImporteAbono\":{4},\"CuentaContable\":{{\"Id\":2}}}}]}}",
                id, clave, fecha, cargo, abono, concepto));
        }

        /// <summary>A company, its branch (the user's), the daily entry kind and two accounts: 1101 BANCOS (debtor) and 4100 VENTAS (creditor).</summary>
        void EmpresaConCuentas()
        {
            Ejecutar("insert into tblEmpresas (clave, nombre, idClaseEmpresa, claveAcceso, numeroEstaciones, numeroUsuariosCorporativos) values (1, 'EMPRESA PRUEBA', 1, '', 1, 0)");
            Ejecutar("insert into tblSucursales (clave, nombre, idEmpresa) values (1, 'MATRIZ', 1)");
            Ejecutar("insert into tblUsuarios (clave, nombre, claveAcceso) values (1, 'SUPERVISOR', 'Supervisor')");
            Ejecutar("insert into tblUsuarioSucursales (idUsuario, idSucursal) values (1, 1)");
            Ejecutar("insert into tblTiposPolizas (clave, nombre, iniciaNumeraciones) values ('D', 'DIARIO', 1)");
            Ejecutar("insert into tblNiveles (clave, nombre, numeroNivel, lineaImpresion) values (1101, 'BANCOS', 1, '1101')");
            Ejecutar("insert into tblNiveles (clave, nombre, numeroNivel, lineaImpresion) values (4100, 'VENTAS', 1, '4100')");
            Ejecutar("insert into tblCuentasContables (idEmpresa, idNivel, idNaturalezaSaldo, cuentaNivel1) values (1, 1, 1, 1101)");
            Ejecutar("insert into tblCuentasContables (idEmpresa, idNivel, idNaturalezaSaldo, cuentaNivel1) values (1, 2, 2, 4100)");
        }

        static void EstructuraYCuentas()
        {
            Acciones(c => new ControlController().BuscarEstructuraCuentaContable(4, 1),
                c => Contabilidad(c).AltaCuentaContableTree(B64("{\"Id\":0,\"Clave\":1101,\"Nombre\":\"BANCOS\",\"IdEmpresa\":1,\"IdPadre\":0,\"NumeroNivel\":1}")),
                c => Contabilidad(c).AltaCuentaContableTree(B64("{\"Id\":0,\"Clave\":1,\"Nombre\":\"BANCOMER\",\"IdEmpresa\":1,\"IdPadre\":1,\"NumeroNivel\":2}")),
                c => new ControlController().ObtenerMaximoNivelesCuentasContables());
        }

        [Fact]
        public void UnaEmpresaNuevaRecibeSuEstructuraDeCuentasYSusSubcuentasSuLineaDeImpresion()
        {
            Ejecutar("insert into tblEmpresas (clave, nombre) values (1, 'EMPRESA PRUEBA')");

            aplicacion.Ejecutar(EstructuraYCuentas);

            string json = (string)aplicacion.Dato("json");
            Assert.Contains("\"Estructura\":\"9999 9999 9999 9999\"", json);
            Assert.Contains("\"LineaImpresion\":\"1101 0001\",\"Nombre\":\"BANCOMER\"", json);
            Assert.EndsWith("{success:true,message:'2'}", json);
        }

        static void GuardarImprimirYEliminarPolizas()
        {
            Acciones(c => Contabilidad(c).GuardarActualizarCapturaPoliza(Poliza(0, 1, 3, 1160m, 1160m, "VENTA DE CONTADO")),
                c => Contabilidad(c).GuardarActualizarCapturaPoliza(Poliza(0, 2, 3, 500m, 500m, "COBRO")),
                c => Contabilidad(c).GuardarActualizarCapturaPoliza(Poliza(0, 0, 3, 80m, 80m, "SIN NUMERO")),
                c => Contabilidad(c).ImprimirCapturaPolizaLigero(1, 0, 0),
                Visualizador,
                c => Contabilidad(c).EliminarCapturaPoliza(Poliza(2, 2, 3, 500m, 500m, "COBRO")));
        }

        [Fact]
        public void DosPolizasSeGuardanUnaSinNumeroNoSeImprimeLaPrimeraYSeEliminaLaSegunda()
        {
            EmpresaConCuentas();

            aplicacion.Ejecutar(GuardarImprimirYEliminarPolizas);

            string[] respuestas = ((string)aplicacion.Dato("json")).Split('\n');
            Assert.StartsWith("{success:true,message:'", respuestas[0]);
            Assert.StartsWith("{success:true,message:'", respuestas[1]);
            Assert.Equal("{success:false,message:'No se puede guardar una póliza con la Clave: 0'}", respuestas[2]);
            string pdf = (string)aplicacion.Dato("pdf");
            Assert.Contains("VENTA DE CONTADO", pdf);
            Assert.Contains("BANCOS", pdf);
            Assert.Contains(1160m.ToString("#,##0.00"), pdf);
            Assert.Equal("{success:true}", respuestas[5]);
            Assert.Equal(new object[] { "VENTA DE CONTADO" }, Consultar("select concepto from tblCapturasPoliza").Rows.Cast<DataRow>().Select(r => r[0]).ToArray());
        }

        static void SaldosYBalanza()
        {
            Acciones(c => Contabilidad(c).GuardarActualizarCapturaPoliza(Poliza(0, 1, 3, 1160m, 1160m, "VENTA DE CONTADO")),
                c => Contabilidad(c).GuardarActualizarCapturaPoliza(Poliza(0, 1, 4, 500m, 500m, "COBRO")),
                c => Contabilidad(c).ReprocesarSaldos(1, 2024),
                c => Contabilidad(c).ObtenerBalanzaComprobacion(B64("{\"NombreReporte\":\"Balanza de Comprobacion\",\"FechaInicio\":4,\"FechaFin\":12,\"Anio\":2024,\"Contenido\":1,\"Orden\":0,\"StrWhere\":\"\",\"RangoFechas\":\"ABRIL A DICIEMBRE 2024\"}")),
                Visualizador);
        }

        [Fact]
        public void LosSaldosMensualesSeRehacenDeLasPolizasYLaBalanzaLosImprime()
        {
            EmpresaConCuentas();

            aplicacion.Ejecutar(SaldosYBalanza);

            Assert.Equal(new object[] { 1160m, 500m, 0m, 0m }, Consultar("select d03, d04, h03, h04 from tblSaldosMensualesCapturaPoliza where idCuentaContable = 1").Rows[0].ItemArray);
            string pdf = (string)aplicacion.Dato("pdf");
            Assert.Contains("BALANZA DE COMPROBACION", pdf);
            // BANCOS: 1,160.00 before April, 500.00 charged, 1,660.00 after; VENTAS the same as credits.
            Assert.Contains(string.Join("\n", "1101", "BANCOS", "D", 1160m.ToString("#,##0.00"), 500m.ToString("#,##0.00"), 0m.ToString("#,##0.00"), 1660m.ToString("#,##0.00")), pdf);
            Assert.Contains(string.Join("\n", "4100", "VENTAS", "A", 1160m.ToString("#,##0.00"), 0m.ToString("#,##0.00"), 500m.ToString("#,##0.00"), 1660m.ToString("#,##0.00")), pdf);
        }

        static void PolizaConCarteraYCatalogo()
        {
            long fecha = (long)(new DateTime(2024, 3, 12) - new DateTime(1970, 1, 1)).TotalMilliseconds;
            Acciones(c => Contabilidad(c).GuardarActualizarCapturaPoliza(B64("{\"Id\":0,\"Clave\":1,\"Fecha\":\"\\/Date(" + fecha + ")\\/\",\"Concepto\":\"COMPRA A CREDITO\",\"Estado\":1," +
                    "\"Empresa\":{\"Id\":1},\"Sucursal\":{\"Id\":1},\"TipoPoliza\":{\"Id\":1},\"CapturaPolizaDetalle\":[{\"Orden\":1,\"Concepto\":\"COMPRA\",\"ImporteCargo\":800,\"ImporteAbono\":0,\"CuentaContable\":{\"Id\":1}}," +
                    "{\"Orden\":2,\"Concepto\":\"FACTURA F-10\",\"ImporteCargo\":0,\"ImporteAbono\":800,\"CuentaContable\":{\"Id\":2},\"CarteraCXP\":{\"Id\":0,\"Factura\":\"F-10\",\"Proveedor\":{\"Id\":1},\"ImporteCargo\":0,\"ImporteAbono\":800}}]}")),
                c => Contabilidad(c).ReprocesarSaldos(1, 2024),
                c => Contabilidad(c).GuardarParametrosCuentasContables(B64("{\"NombreReporte\":\"Catalogo de Cuentas Contables\",\"Contenido\":1,\"Orden\":1,\"StrWhere\":\"\"}")),
                Visualizador);
        }

        /// <summary>A line that credits a supplier's invoice keeps the payables movement it made, whose balance the rebuild
        /// gives; the chart of accounts prints its accounts.</summary>
        [Fact]
        public void LaFacturaDeProveedorDeUnaPolizaQuedaEnLaCarteraYElCatalogoSeImprime()
        {
            EmpresaConCuentas();
            // The supplier's flag that the entry's save reads comes with the purchases' schema (#27) where it has landed.
            try { Ejecutar("alter table tblProveedores add noGeneraMovimientoCXP bit null"); } catch (SqlException) { }
            Ejecutar("insert into tblProveedores (clave, nombre, rfc) values (7, 'PROVEEDOR SIETE', 'PSI010101AAA')");

            aplicacion.Ejecutar(PolizaConCarteraYCatalogo);

            Assert.Equal(new object[] { "F-10", 800m, true }, Consultar("select factura, importeAbono, automatica from tblCarteraContabilidadCXP c where exists (select 1 from tblCapturasPolizaDetalle d where d.idCarteraContabilidadCXP = c.id)").Rows[0].ItemArray);
            Assert.Equal(800m, Consultar("select saldo from tblCarteraContabilidadCXPSaldos where factura = 'F-10'").Rows[0][0]);
            string pdf = (string)aplicacion.Dato("pdf");
            Assert.Contains("CATALOGO DE CUENTAS CONTABLES", pdf);
            Assert.Contains("BANCOS", pdf);
            Assert.Contains("VENTAS", pdf);
        }

        static void CierreDelEjercicio()
        {
            Acciones(c => Contabilidad(c).GuardarActualizarCapturaPoliza(Poliza(0, 1, 3, 1160m, 1160m, "VENTA DE CONTADO")),
                c => Contabilidad(c).GenerarPolizaCierre(B64("{\"IdEmpresa\":1,\"IdSucursal\":1,\"TipoPolizaCierre\":1,\"NumeroPolizaCierre\":1,\"ConceptoPolizaCierre\":\"CIERRE 2024\"," +
                    "\"IdCuentaResultadoEjercicio\":3,\"GenerarMovimientosContrariosCierre\":true,\"FechaPolizaCierreRender\":\"20241231\",\"FechaPolizaAperturaRender\":\"20250101\"}")));
        }

        /// <summary>The year closes: the closing entry (state 5, month 13) cancels the results account's balance against the
        /// account of the year's result.</summary>
        [Fact]
        public void ElCierreDelEjercicioCancelaLasCuentasDeResultadosContraLaDelResultado()
        {
            EmpresaConCuentas();
            Ejecutar("insert into tblRubrosTotales (clave, nombre, balanceResultados) values (1, 'INGRESOS', 2)");
            Ejecutar("update tblCuentasContables set balanceResultados = 2, idRubro = 1 where idNivel = 2");
            Ejecutar("insert into tblNiveles (clave, nombre, numeroNivel, lineaImpresion) values (3100, 'RESULTADO DEL EJERCICIO', 1, '3100')");
            Ejecutar("insert into tblCuentasContables (idEmpresa, idNivel, idNaturalezaSaldo, cuentaNivel1) values (1, 3, 2, 3100)");

            aplicacion.Ejecutar(CierreDelEjercicio);

            Assert.Equal("{success:true}", ((string)aplicacion.Dato("json")).Split('\n')[1]);
            var cierre = Consultar("select d.idCuentaContable, d.importeCargo, d.importeAbono from tblCapturasPoliza cp inner join tblCapturasPolizaDetalle d on d.idCapturaPoliza = cp.id where cp.estado = 5 and cp.mes = 13 order by d.idCuentaContable");
            Assert.Equal(new object[] { 2, 1160m, 0m }, cierre.Rows[0].ItemArray);
            Assert.Equal(new object[] { 3, 0m, 1160m }, cierre.Rows[1].ItemArray);
        }

        static void BalanceGeneral()
        {
            Acciones(c => Contabilidad(c).GuardarActualizarCapturaPoliza(Poliza(0, 1, 3, 1160m, 1160m, "VENTA DE CONTADO")),
                c => Contabilidad(c).ReprocesarSaldos(1, 2024),
                c => Contabilidad(c).ObtenerBalanceEstadoResultado(B64("{\"NombreReporte\":\"Balance General\",\"FechaInicio\":3,\"FechaFin\":3,\"Anio\":2024,\"Contenido\":1," +
                    "\"EsBalance\":true,\"StrWhere\":\"\",\"RangoFechas\":\"MARZO 2024\"}")),
                Visualizador);
        }

        /// <summary>The balance sheet prints the balances of the accounts under its headings (assets first).</summary>
        [Fact]
        public void ElBalanceGeneralImprimeLasCuentasBajoSusRubros()
        {
            EmpresaConCuentas();
            Ejecutar("insert into tblRubrosTotales (clave, nombre, balanceResultados) values (1, 'ACTIVO', 1)");
            Ejecutar("insert into tblRubrosTotales (clave, nombre, balanceResultados) values (2, 'PASIVO', 1)");
            Ejecutar("update tblCuentasContables set balanceResultados = 1, idRubro = 1 where idNivel = 1");

            aplicacion.Ejecutar(BalanceGeneral);

            string pdf = (string)aplicacion.Dato("pdf");
            Assert.Contains("BALANCE GENERAL", pdf);
            Assert.Contains("ACTIVO", pdf);
            Assert.Contains("BANCOS", pdf);
            Assert.True(pdf.Contains("BANCOS\n" + 1160m.ToString("0.00")), pdf);
        }

        static void ContabilidadElectronica()
        {
            // The XML serializer reads its settings from the web configuration, which a hand-made request lacks: the
            // serializers of the three files are made here, outside one, and kept for the requests.
            foreach (Type tipo in new[] { typeof(SuperADMINISTRADOR.Contabilidad.Core.Catalogo), typeof(SuperADMINISTRADOR.Contabilidad.Core.Balanza), typeof(SuperADMINISTRADOR.Contabilidad.Core.Polizas) })
                new System.Xml.Serialization.XmlSerializer(tipo);
            Acciones(c => Contabilidad(c).GuardarActualizarCapturaPoliza(Poliza(0, 1, 3, 1160m, 1160m, "VENTA DE CONTADO")),
                c => Contabilidad(c).GenerarXMLCuentasContables(B64("{\"Empresa\":1,\"Anio\":2024,\"Mes\":3,\"Niveles\":2}")),
                c => Contabilidad(c).GenerarXMLBalanzaMensual(B64("{\"Empresa\":1,\"Anio\":2024,\"Mes\":3,\"TipoEnvio\":\"N\",\"Niveles\":2}")),
                c => Contabilidad(c).GenerarXMLPolizas(B64("{\"Empresa\":1,\"Sucursal\":1,\"Anio\":2024,\"Mes\":3,\"TipoSolicitud\":\"AF\",\"NumOrden\":\"ABC6912345/12\"}")));
            string carpeta = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RespaldoBD");
            AppDomain.CurrentDomain.SetData("xml", string.Join("\n", new[] { "CT", "BN", "PL" }.Select(f => Path.Combine(carpeta, "AAA010101AAA202403" + f + ".xml")).Where(File.Exists).Select(File.ReadAllText)));
        }

        /// <summary>The three electronic accounting files of a month (chart of accounts, trial balance, entries) are written
        /// with the accounts' grouping codes, their balances and the month's entries, unsealed without a certificate.</summary>
        [Fact]
        public void LaContabilidadElectronicaEscribeCatalogoBalanzaYPolizasDelMes()
        {
            EmpresaConCuentas();
            Ejecutar("update tblEmpresas set rfc = 'AAA010101AAA'");
            Ejecutar("update tblCuentasContables set codigoAgrupadorSAT = case idNivel when 1 then '102' else '401' end");

            aplicacion.Ejecutar(ContabilidadElectronica);

            string[] respuestas = ((string)aplicacion.Dato("json")).Split('\n');
            Assert.Equal("{success:true,fileToDownload:'RespaldoBD/AAA010101AAA202403CT.zip'}", respuestas[1]);
            Assert.Equal("{success:true,fileToDownload:'RespaldoBD/AAA010101AAA202403BN.zip|1160.00|1160.00'}", respuestas[2]);
            Assert.Equal("{success:true,fileToDownload:'RespaldoBD/AAA010101AAA202403PL.zip'}", respuestas[3]);
            string xml = (string)aplicacion.Dato("xml");
            Assert.Contains("CodAgrup=\"102\" NumCta=\"1101\" Desc=\"BANCOS\" Nivel=\"1\" Natur=\"D\"", xml);
            Assert.Contains("<Ctas NumCta=\"4100\" SaldoIni=\"0.00\" Debe=\"0.00\" Haber=\"1160.00\" SaldoFin=\"1160.00\" />", xml);
            Assert.Contains("<Transaccion NumCta=\"1101\" DesCta=\"BANCOS\" Concepto=\"VENTA DE CONTADO\" Debe=\"1160.00\" Haber=\"0.00\" />", xml);
        }

        /// <summary>An entry that pays a rent: the rent (1000.00), its VAT (160.00) on the VAT account with the landlord's invoice
        /// R-7 as its VAT recovery, and the bank.</summary>
        static System.Web.Mvc.ActionResult PolizaConIva(System.Web.Mvc.ControllerContext c)
        {
            long fecha = (long)(new DateTime(2024, 3, 15) - new DateTime(1970, 1, 1)).TotalMilliseconds;
            return Contabilidad(c).GuardarActualizarCapturaPoliza(B64("{\"Id\":0,\"Clave\":1,\"Fecha\":\"\\/Date(" + fecha + ")\\/\",\"Concepto\":\"PAGO DE RENTA\",\"Estado\":1," +
                "\"Empresa\":{\"Id\":1},\"Sucursal\":{\"Id\":1},\"TipoPoliza\":{\"Id\":1},\"CapturaPolizaDetalle\":[{\"Orden\":1,\"Concepto\":\"RENTA MARZO\",\"ImporteCargo\":1000,\"ImporteAbono\":0,\"CuentaContable\":{\"Id\":2}}," +
                "{\"Orden\":2,\"Concepto\":\"IVA RENTA MARZO\",\"ImporteCargo\":160,\"ImporteAbono\":0,\"CuentaContable\":{\"Id\":3},\"RecuperacionIVA\":{\"Proveedor\":{\"Id\":1},\"Factura\":\"R-7\",\"SubTotalGravado\":1000,\"IVAGravado\":160}}," +
                "{\"Orden\":3,\"Concepto\":\"PAGO\",\"ImporteCargo\":0,\"ImporteAbono\":1160,\"CuentaContable\":{\"Id\":1}}]}"));
        }

        /// <summary>The VAT account (additional operation 3) and the landlord with its DIOT kinds.</summary>
        void CuentaDeIvaYProveedor()
        {
            EmpresaConCuentas();
            Ejecutar("insert into tblCuentasContablesOperacionesAdicionales (clave, nombre) values (3, 'RECUPERACION DE IVA')");
            Ejecutar("insert into tblNiveles (clave, nombre, numeroNivel, lineaImpresion) values (1190, 'IVA ACREDITABLE', 1, '1190')");
            Ejecutar("insert into tblCuentasContables (idEmpresa, idNivel, idNaturalezaSaldo, cuentaNivel1, idOperacionAdicional) values (1, 3, 1, 1190, 1)");
            Ejecutar("insert into tblTiposOpTerceros (clave, nombre) values (4, 'PROVEEDOR NACIONAL')");
            Ejecutar("insert into tblDiotOperacion (clave, nombre) values (6, 'ARRENDAMIENTO DE INMUEBLES')");
            Ejecutar("insert into tblProveedores (clave, nombre, rfc, idProveedorTiposOpTerceros, idOperacion) values (7, 'INMOBILIARIA SIETE', 'ISI010101AAA', 1, 1)");
        }

        static void Diot()
        {
            Acciones(PolizaConIva,
                c => Contabilidad(c).GenerarDIOT("20240301", "20240331", 1),
                c => new TesoreriaController().GuardarParametrosDeclaracion("VERIFICADOR DE LA DECLARACION MARZO 2024,01/03/2024,31/03/2024,0,d.proveedorRFC,ninguno,False,,MARZO 2024"),
                Visualizador);
        }

        /// <summary>The DIOT of a month is made from the VAT recovery of the lines of its entries (accounts with additional
        /// operation 3): the supplier's taxed subtotal and VAT, by rate; its verifier prints them.</summary>
        [Fact]
        public void LaDiotSeHaceDelIvaDeLasPolizasDelMesYSeImprime()
        {
            CuentaDeIvaYProveedor();

            aplicacion.Ejecutar(Diot);

            string[] respuestas = ((string)aplicacion.Dato("json")).Split('\n');
            Assert.StartsWith("{success:true,message:'", respuestas[0]);
            Assert.StartsWith("{success:true,message:'1000.00|0.00|0.00',Lista:'", respuestas[1]);
            // The totals by rate: 16 % 1000.00, then 0 %, exempt and the total.
            Assert.Contains("{\"Importe\":1000.00,\"Nombre\":\"16 %\"", EncryptionHelper.Base64Decode(respuestas[1].Split('\'')[3]));
            Assert.Equal(new object[] { 7, "ISI010101AAA", "R-7", 1000m, 160m, "16 %", 1, 1 },
                Consultar("select proveedorClave, proveedorRFC, factura, subtotalGrabado, ivaGrabado, tipoImpuesto, idTiposOpTerceros, idOperacion from tblDiot").Rows[0].ItemArray);
            string pdf = (string)aplicacion.Dato("pdf");
            Assert.Contains("INMOBILIARIA SIETE", pdf);
            Assert.Contains("R-7", pdf);
            Assert.Contains(1000m.ToString("#,##0.00"), pdf);
            Assert.Contains(160m.ToString("#,##0.00"), pdf);
        }

        static void GuardarPolizaConIva()
        {
            Acciones(PolizaConIva);
        }

        static void DiotCorregida()
        {
            Acciones(c => Contabilidad(c).GenerarDIOT("20240301", "20240331", 1, 16));
        }

        /// <summary>With the correction's percentage, a VAT recovery whose taxed subtotal does not agree with its VAT gets the one
        /// its VAT gives (script CorregirDIOT.sql), and the DIOT takes it.</summary>
        [Fact]
        public void LaDiotCorregidaTomaElSubtotalQueDaElIva()
        {
            CuentaDeIvaYProveedor();
            aplicacion.Ejecutar(GuardarPolizaConIva);
            Ejecutar("update tblCapturasPolizaDetalle set subTotalGravado = 900 where ivaGravado = 160");

            aplicacion.Ejecutar(DiotCorregida);

            Assert.StartsWith("{success:true,message:'", (string)aplicacion.Dato("json"));
            Assert.Equal(new object[] { 1000m, 160m }, Consultar("select subtotalGrabado, ivaGrabado from tblDiot").Rows[0].ItemArray);
            Assert.Equal(1000m, Consultar("select subTotalGravado from tblCapturasPolizaDetalle where ivaGravado = 160").Rows[0][0]);
        }

        static void VerificadorRecuperacionIva()
        {
            Acciones(PolizaConIva,
                c => Contabilidad(c).GuardarParametrosVerificadorRecuperacionIva("{\"FechaInicioRender\":\"20240301\",\"FechaFinRender\":\"20240331\",\"Ordenado\":1," +
                    "\"Empresa\":\"1\",\"Proveedor\":\"7\",\"CargosAbonos\":1,\"NombreReporte\":\"VERIFICADOR DE RECUPERACION DE IVA\"}"),
                Visualizador);
        }

        /// <summary>The verifier of the VAT recovery prints the supplier's invoice of the VAT line of the month's entry with its subtotal, VAT, rate and total.</summary>
        [Fact]
        public void ElVerificadorDeRecuperacionDeIvaImprimeLaFacturaDelProveedor()
        {
            CuentaDeIvaYProveedor();

            aplicacion.Ejecutar(VerificadorRecuperacionIva);

            Assert.Equal("{success:true}", ((string)aplicacion.Dato("json")).Split('\n')[1]);
            string pdf = (string)aplicacion.Dato("pdf");
            Assert.Contains("VERIFICADOR DE RECUPERACION DE IVA DEL 01/03/2024 AL 31/03/2024", pdf);
            Assert.Contains("INMOBILIARIA SIETE\nR-7\n1000.00\n160.00\n16\n1160.00", pdf);
        }

        static void ActualizarSaldosDePolizas()
        {
            long inicio = (long)(new DateTime(2024, 3, 1) - new DateTime(1970, 1, 1)).TotalMilliseconds, fin = (long)(new DateTime(2024, 3, 31) - new DateTime(1970, 1, 1)).TotalMilliseconds;
            string filtro = B64("{\"FechaInicio\":\"\\/Date(" + inicio + ")\\/\",\"FechaFin\":\"\\/Date(" + fin + ")\\/\",\"Empresa\":\"1\",\"TipoPoliza\":\"D\"}");
            Acciones(c => Contabilidad(c).ActualizarSaldosContabilidad(filtro, 1), c => Contabilidad(c).ActualizarSaldosContabilidad(filtro, 2));
        }

        /// <summary>The repair of the monthly balances lists the entries of the filter whose month is not their date's, then sets it.</summary>
        [Fact]
        public void LasPolizasConMesDistintoAlDeSuFechaSeListanYSeCorrigen()
        {
            EmpresaConCuentas();
            Ejecutar("insert into tblCapturasPoliza (clave, idEmpresa, idSucursal, idTipoPoliza, fecha, estado, mes) values (1, 1, 1, 1, '2024-03-15', 1, 2), (2, 1, 1, 1, '2024-03-20', 1, 3), (3, 1, 1, 1, '2024-04-02', 1, 3)");

            aplicacion.Ejecutar(ActualizarSaldosDePolizas);

            string[] respuestas = ((string)aplicacion.Dato("json")).Split('\n');
            string lista = EncryptionHelper.Base64Decode(respuestas[0].Split('\'')[1]);
            Assert.Contains("\"Clave\":1,", lista);
            Assert.DoesNotContain("\"Clave\":2,", lista);
            Assert.DoesNotContain("\"Clave\":3,", lista);
            Assert.Equal("{success:true,Lista:'' }", respuestas[1]);
            Assert.Equal(new object[] { "1|3", "2|3", "3|3" }, Consultar("select clave, mes from tblCapturasPoliza order by clave").Rows.Cast<DataRow>().Select(r => r[0] + "|" + r[1]).ToArray());
        }

        static void AsignarCuentaAlRubro()
        {
            Accion(c => c.AsignarCuentaRubroSubRubro(2, 1, 3, false));
        }

        /// <summary>An account put in a heading goes after the others, whose order is first numbered again without gaps.</summary>
        [Fact]
        public void UnaCuentaAsignadaAlRubroVaDespuesDeLasDemasYaOrdenadas()
        {
            EmpresaConCuentas();
            Ejecutar("insert into tblNiveles (clave, nombre, numeroNivel, lineaImpresion) values (1105, 'CLIENTES', 1, '1105')");
            Ejecutar("insert into tblCuentasContables (idEmpresa, idNivel, idNaturalezaSaldo, cuentaNivel1) values (1, 3, 1, 1105)");
            Ejecutar("insert into tblRubrosTotales (clave, nombre, balanceResultados) values (1, 'ACTIVO', 1)");
            Ejecutar("update tblCuentasContables set idRubro = 1, ordenRubro = case idNivel when 1 then 4 else 9 end where idNivel in (1, 2)");

            aplicacion.Ejecutar(AsignarCuentaAlRubro);

            Assert.StartsWith("{success:true,", (string)aplicacion.Dato("json"));
            Assert.Equal(new object[] { "1|1", "2|2", "3|3" }, Consultar("select idNivel, ordenRubro from tblCuentasContables order by idNivel").Rows.Cast<DataRow>().Select(r => r[0] + "|" + r[1]).ToArray());
        }

        static void BalanceComparativoAnual()
        {
            Acciones(c => Contabilidad(c).ImprimirBalanceComparativoAnual(B64("{\"NombreReporte\":\"POSICION FINANCIERA COMPARATIVA\",\"MesInicio\":3,\"Columna1\":1,\"Columna2\":2," +
                "\"Empresa\":1,\"Anio\":2024,\"ActivoCirculante\":[{\"Nombre\":\"EFECTIVO EN BANCOS\",\"Cuentas\":\"1101\"}],\"ActivoFijo\":[],\"ActivoDiferido\":[],\"PasivoCortoPlazo\":[]," +
                "\"PasivoLargoPlazo\":[],\"Capital\":[],\"Ingresos\":[],\"Egresos\":[],\"Ventas\":[],\"Devoluciones\":[],\"Gastos\":[]}")), Visualizador);
        }

        /// <summary>The annual comparative balance gives a group its balance at the year before's end and at each month's end of the year.</summary>
        [Fact]
        public void ElBalanceComparativoAnualDaLosSaldosDelGrupoPorAnioYMes()
        {
            EmpresaConCuentas();
            Ejecutar("insert into tblCapturasPoliza (clave, idEmpresa, idSucursal, idTipoPoliza, fecha, estado, mes) values (1, 1, 1, 1, '2023-06-10', 1, 6), (2, 1, 1, 1, '2024-03-15', 1, 3)");
            Ejecutar("insert into tblCapturasPolizaDetalle (idCapturaPoliza, idCuentaContable, importeCargo, importeAbono, orden) values (1, 1, 500, 0, 1), (1, 2, 0, 500, 2), (2, 1, 1160, 0, 1), (2, 2, 0, 1160, 2)");

            aplicacion.Ejecutar(BalanceComparativoAnual);

            Assert.Equal("{success:true}", ((string)aplicacion.Dato("json")).Split('\n')[0]);
            string pdf = (string)aplicacion.Dato("pdf");
            Assert.Contains("EFECTIVO EN BANCOS", pdf);
            Assert.Contains("500.00", pdf);
            Assert.Contains("1160.00", pdf);
            Assert.DoesNotContain("1660.00", pdf);
        }

        static void PolizaExtraLibroAcumulada()
        {
            long fecha = (long)(new DateTime(2024, 3, 31) - new DateTime(1970, 1, 1)).TotalMilliseconds;
            Accion(c => c.GenerarPolizaExtraLibro(B64("{\"Id\":0,\"Clave\":5,\"Fecha\":\"\\/Date(" + fecha + ")\\/\",\"Empresa\":{\"Id\":1},\"Sucursal\":{\"Id\":1}," +
                "\"TipoPoliza\":{\"Id\":1,\"Clave\":\"D\"}}")));
        }

        /// <summary>The accumulated off-book entry carries the balance of each account of the year's off-book entries up to its date; the entries of the books are left out.</summary>
        [Fact]
        public void LaPolizaExtraLibroAcumuladaLlevaElSaldoDeLasPolizasExtraLibro()
        {
            EmpresaConCuentas();
            Ejecutar("insert into tblCapturasPoliza (clave, idEmpresa, idSucursal, idTipoPoliza, fecha, estado, mes) values (1, 1, 1, 1, '2024-02-10', 6, 2), (2, 1, 1, 1, '2024-03-10', 6, 3), " +
                "(3, 1, 1, 1, '2024-03-12', 1, 3), (4, 1, 1, 1, '2023-12-12', 6, 12)");
            Ejecutar("insert into tblCapturasPolizaDetalle (idCapturaPoliza, idCuentaContable, importeCargo, importeAbono, orden) values (1, 1, 200, 0, 1), (1, 2, 0, 200, 2), " +
                "(2, 1, 300, 0, 1), (2, 2, 0, 300, 2), (3, 1, 1000, 0, 1), (3, 2, 0, 1000, 2), (4, 1, 50, 0, 1), (4, 2, 0, 50, 2)");

            aplicacion.Ejecutar(PolizaExtraLibroAcumulada);

            Assert.StartsWith("{success:true,message:'", (string)aplicacion.Dato("json"));
            Assert.Equal(new object[] { "1|500.00|0.00", "2|0.00|500.00" }, Consultar("select d.idCuentaContable, d.importeCargo, d.importeAbono from tblCapturasPolizaDetalle d " +
                "inner join tblCapturasPoliza p on p.id = d.idCapturaPoliza where p.clave = 5 and p.estado = 1 order by d.idCuentaContable").Rows.Cast<DataRow>()
                .Select(r => string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}|{1:0.00}|{2:0.00}", r[0], r[1], r[2])).ToArray());
        }

        static void SaldosCarteraCXP()
        {
            Accion(c => c.BuscarCarteraContabilidadCXPSaldos(1, 1, 0, 0));
        }

        /// <summary>The payables portfolio of an entry's supplier lists the invoices with a balance (credits less charges); a paid one is left out.</summary>
        [Fact]
        public void LaCarteraDeProveedoresListaLasFacturasConSaldo()
        {
            EmpresaConCuentas();
            Ejecutar("insert into tblProveedores (clave, nombre, rfc) values (7, 'ACEROS DEL NORTE', 'ADN010101AAA')");
            Ejecutar("insert into tblCarteraContabilidadCXP (idEmpresa, idSucursal, idProveedor, factura, fecha, importeCargo, importeAbono) values " +
                "(1, 1, 1, 'F-1', '2024-03-01', 0, 1160), (1, 1, 1, 'F-1', '2024-03-20', 160, 0), (1, 1, 1, 'F-2', '2024-03-02', 0, 500), (1, 1, 1, 'F-2', '2024-03-05', 500, 0)");

            aplicacion.Ejecutar(SaldosCarteraCXP);

            string respuesta = (string)aplicacion.Dato("json");
            Assert.StartsWith("{success:true,message:'", respuesta);
            string saldos = EncryptionHelper.Base64Decode(respuesta.Split('\'')[1]);
            Assert.Contains("\"Factura\":\"F-1\"", saldos);
            Assert.Contains("\"Saldo\":1000", saldos);
            Assert.Contains("ACEROS DEL NORTE", saldos);
            Assert.DoesNotContain("F-2", saldos);
        }

        static void CentrosDeCostos()
        {
            Acciones(c => Contabilidad(c).ObtenerCentrosCostosItem(), c => Contabilidad(c).ObtenerClaveSiguienteCentroCosto(1, 3), c => Contabilidad(c).BuscarNombreCentroPorClave(1, 0, 10));
        }

        /// <summary>The cost centres' tree hangs each centre under its parent; the next key under a centre and a centre's name by its key.</summary>
        [Fact]
        public void ElArbolDeCentrosDeCostosLaClaveSiguienteYElNombrePorClave()
        {
            EmpresaConCuentas();
            Ejecutar("insert into tblClasesEmpresa (clave, nombre) values (1, 'COMERCIAL')");
            Ejecutar("insert into tblNiveles (clave, nombre, numeroNivel, lineaImpresion) values (10, 'ADMINISTRACION', 1, '10'), (1, 'NOMINAS', 2, '10 1')");
            Ejecutar("insert into tblCentrosCostos (idEmpresa, idNivel, idPadreNivel, centroNivel1, centroNivel2) values (1, 3, null, 10, 0), (1, 4, 3, 10, 1)");

            aplicacion.Ejecutar(CentrosDeCostos);

            string[] respuestas = ((string)aplicacion.Dato("json")).Split('\n');
            // The company, its centre 10 and, in that centre's detail, centre 1.
            Assert.Contains("\"Detalle\":[{\"Clave\":10,\"Detalle\":[{\"Clave\":1,", respuestas[0]);
            Assert.Contains("\"Nombre\":\"10 1 NOMINAS\"", respuestas[0]);
            Assert.Equal("{success:true,message:'2'}", respuestas[1]);
            Assert.Equal("{success:true,message:'10 ADMINISTRACION'}", respuestas[2]);
        }

        static void AntiguedadSaldosCXP()
        {
            Acciones(c => Contabilidad(c).ObtenerContabilidadAntiguedadSaldosCXP(B64("{\"NombreReporte\":\"ANTIGUEDAD DE SALDOS\",\"FechaAnio\":2024,\"FechaMes\":3,\"FechaDia\":31," +
                "\"Contenido\":1,\"Orden\":1,\"StrWhere\":\"\"}")), Visualizador);
        }

        /// <summary>The aging of the payables portfolio at 31/03/2024: a supplier's balance before March (the year before's
        /// included), March's charge, the balance left and all of it due; an invoice after the cut-off is left out.</summary>
        [Fact]
        public void LaAntiguedadDeSaldosDeLaCarteraDeProveedores()
        {
            EmpresaConCuentas();
            Ejecutar("insert into tblProveedores (clave, nombre, rfc) values (7, 'ACEROS DEL NORTE', 'ADN010101AAA')");
            Ejecutar("insert into tblCarteraContabilidadCXP (idEmpresa, idSucursal, idProveedor, factura, fecha, importeCargo, importeAbono) values " +
                "(1, 1, 1, 'F-0', '2023-12-01', 0, 50), (1, 1, 1, 'F-1', '2024-02-10', 0, 1160), (1, 1, 1, 'F-1', '2024-03-20', 160, 0), (1, 1, 1, 'F-3', '2024-04-15', 0, 300)");

            aplicacion.Ejecutar(AntiguedadSaldosCXP);

            Assert.Equal("{success:true,message:''}", ((string)aplicacion.Dato("json")).Split('\n')[0]);
            Assert.Contains("ACEROS DEL NORTE\n1210.00\n160.00\n0.00\n1050.00\n1050.00", (string)aplicacion.Dato("pdf"));
        }

        static void BalanceComparativo()
        {
            Acciones(c => Contabilidad(c).ObtenerBalanceComparativo(B64("{\"NombreReporte\":\"BALANCE COMPARATIVO\",\"Balance1\":3,\"Balance1Anio\":2024,\"Balance2\":12," +
                "\"Balance2Anio\":2023,\"Contenido\":3,\"StrWhere\":\" where smcp.Empresa.clave = 1\"}")), Visualizador);
        }

        /// <summary>The comparative balance sheet gives each heading's account its balance (its sub-account's lines included) at
        /// both dates and the origin or application between them.</summary>
        [Fact]
        public void ElBalanceComparativoDaLosSaldosDeLasCuentasDelRubroEnAmbasFechas()
        {
            EmpresaConCuentas();
            Ejecutar("insert into tblNiveles (clave, nombre, numeroNivel, lineaImpresion) values (1, 'BANCO DEL NORTE', 2, '1101-1')");
            Ejecutar("insert into tblCuentasContables (idEmpresa, idNivel, idPadreNivel, idNaturalezaSaldo, cuentaNivel1, cuentaNivel2) values (1, 3, 1, 1, 1101, 1)");
            Ejecutar("update tblCuentasContables set cuentaNivel2 = 0 where idNivel in (1, 2)");
            Ejecutar("insert into tblRubrosTotales (clave, nombre, balanceResultados, aplicaResultadoEjercicio) values (1, 'ACTIVO', 1, 0)");
            Ejecutar("update tblCuentasContables set idRubro = 1, ordenRubro = 1 where idNivel = 1");
            Ejecutar("insert into tblCapturasPoliza (clave, idEmpresa, idSucursal, idTipoPoliza, fecha, estado, mes) values (1, 1, 1, 1, '2023-06-10', 1, 6), (2, 1, 1, 1, '2024-03-15', 1, 3)");
            Ejecutar("insert into tblCapturasPolizaDetalle (idCapturaPoliza, idCuentaContable, importeCargo, importeAbono, orden) values (1, 3, 500, 0, 1), (1, 2, 0, 500, 2), (2, 3, 1160, 0, 1), (2, 2, 0, 1160, 2)");

            aplicacion.Ejecutar(BalanceComparativo);

            Assert.Equal("{success:true}", ((string)aplicacion.Dato("json")).Split('\n')[0]);
            // BANCOS with its sub-account's lines: March 2024 1160.00, December 2023 500.00, origin 660.00.
            Assert.Contains("BANCOS\n1160.00\n500.00\n660.00", (string)aplicacion.Dato("pdf"));
        }

        static void MantenimientoDiot()
        {
            Acciones(PolizaConIva,
                c => Contabilidad(c).GenerarDIOT("20240301", "20240331", 1),
                c => new TesoreriaController().CargarMovimientosDiotMes(1, 3, 2024, " and isnull(d.ivaRetenido,0)=0 "),
                c => new TesoreriaController().CambiarEstadoMovimientoDiot(1, 3, 2024, false),
                c => new TesoreriaController().CargarMovimientosDiotMes(1, 3, 2024, ""));
        }

        /// <summary>The rows of the month are listed; one left out of the month stays listed as not applied.</summary>
        [Fact]
        public void LosRenglonesDeLaDiotDelMesSeListanYUnoSeDejaFuera()
        {
            CuentaDeIvaYProveedor();

            aplicacion.Ejecutar(MantenimientoDiot);

            string[] respuestas = ((string)aplicacion.Dato("json")).Split('\n');
            string antes = EncryptionHelper.Base64Decode(respuestas[2].Split('\'')[1]);
            Assert.Contains("\"ProveedorRFC\":\"ISI010101AAA\"", antes);
            Assert.Contains("\"IvaGrabado\":160", antes);
            Assert.Contains("\"NoAplicado\":false", antes);
            Assert.Equal("{success:true}", respuestas[3]);
            Assert.Contains("\"NoAplicado\":true", EncryptionHelper.Base64Decode(respuestas[4].Split('\'')[1]));
            Assert.True((bool)Consultar("select noAplicado from tblDiot").Rows[0][0]);
        }

        static void FechaDeAplicacionDiot()
        {
            Acciones(PolizaConIva,
                c => Contabilidad(c).GenerarDIOT("20240301", "20240331", 1),
                c => new TesoreriaController().ActualizarFechaAplicacionDiot(1, "20240430"),
                c => new TesoreriaController().CargarMovimientosDiotMes(1, 4, 2024, ""));
        }

        /// <summary>A row given a date of application in April is listed among April's.</summary>
        [Fact]
        public void UnRenglonDeLaDiotSeAplicaEnElMesDeSuFecha()
        {
            CuentaDeIvaYProveedor();

            aplicacion.Ejecutar(FechaDeAplicacionDiot);

            string[] respuestas = ((string)aplicacion.Dato("json")).Split('\n');
            Assert.Equal("{success:true}", respuestas[2]);
            Assert.Contains("\"Factura\":\"R-7\"", EncryptionHelper.Base64Decode(respuestas[3].Split('\'')[1]));
        }

        static void ProveedorGlobalDiot()
        {
            Acciones(PolizaConIva,
                c => Contabilidad(c).GenerarDIOT("20240301", "20240331", 1),
                c => new TesoreriaController().CambiarProveedorGlobalDIOT(2, "1"));
        }

        /// <summary>The rows chosen are declared under the global supplier: its key, name, RFC and kinds.</summary>
        [Fact]
        public void LosRenglonesDeLaDiotSeDeclaranBajoElProveedorGlobal()
        {
            CuentaDeIvaYProveedor();
            Ejecutar("insert into tblProveedores (clave, nombre, rfc, idProveedorTiposOpTerceros, idOperacion) values (99, 'PROVEEDOR GLOBAL', 'XAXX010101000', 1, 1)");

            aplicacion.Ejecutar(ProveedorGlobalDiot);

            Assert.Equal("{success:true}", ((string)aplicacion.Dato("json")).Split('\n')[2]);
            Assert.Equal(new object[] { 2, 99, "PROVEEDOR GLOBAL", "XAXX010101000", 160m }, Consultar("select idProveedor, proveedorClave, proveedorNombre, proveedorRFC, ivaGrabado from tblDiot").Rows[0].ItemArray);
        }

        static void FormaA29()
        {
            Acciones(PolizaConIva,
                c => Contabilidad(c).GenerarDIOT("20240301", "20240331", 1),
                c => new TesoreriaController().GenerarFormaA29(1, "20240301", "20240331"),
                Visualizador);
            var texto = new MemoryStream();
            using (var zip = Ionic.Zip.ZipFile.Read(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Diot", "DEC_A29.zip")))
                zip["DEC_A29.txt"].Extract(texto);
            AppDomain.CurrentDomain.SetData("a29", System.Text.Encoding.UTF8.GetString(texto.ToArray()));
        }

        /// <summary>The form A29 of the period has a line per supplier with its kinds, RFC and the whole pesos paid at 16 %.</summary>
        [Fact]
        public void LaFormaA29LlevaUnRenglonPorProveedorConLoPagadoPorTasa()
        {
            CuentaDeIvaYProveedor();

            aplicacion.Ejecutar(FormaA29);

            Assert.Equal("{success:true}", ((string)aplicacion.Dato("json")).Split('\n')[2]);
            Assert.Equal("04|06|ISI010101AAA|||||1000|||||||||||||||\r\n", (string)aplicacion.Dato("a29"));
            Assert.Contains("INMOBILIARIA SIETE", (string)aplicacion.Dato("pdf"));
        }

        /// <summary>The generation screen's parameters (015 GeneracionPoliza): sales of March 2024 by template 1, entry D 9 of
        /// 31/03/2024, with the layout (format 2).</summary>
        const string GenerarVentas = "{\"FechaInicioRender\":\"20240301\",\"FechaFinRender\":\"20240331\",\"Contenido\":1,\"idModuloGenerar\":1,\"TipoPoliza\":\"D\"," +
            "\"NumeroPoliza\":9,\"FechaPolizaRender\":\"20240331\",\"ConceptoGeneral\":\"VENTAS DE MARZO\",\"ConceptoRenglon\":\"VENTA\",\"idFormato\":2,\"IdPolizaGenerar\":1," +
            "\"Where\":\" where (v.Empresa.Clave = 1)\",\"ConsolidarCuentas\":true}";

        static void GenerarPolizaDeVentas()
        {
            long fecha = (long)(new DateTime(2024, 3, 31) - new DateTime(1970, 1, 1)).TotalMilliseconds;
            Acciones(c => Contabilidad(c).BuscarPolizaGenerar(1),
                c => Contabilidad(c).GenerarPoliza(B64(GenerarVentas)),
                Visualizador,
                c => Contabilidad(c).GenerarPolizaSA(B64(GenerarVentas), B64("{\"IdEmpresa\":1,\"IdSucursal\":1,\"TipoPolizaId\":1,\"NumeroPoliza\":9,\"Concepto\":\"VENTAS DE MARZO\"," +
                    "\"Mes\":3,\"Anio\":2024,\"FechaPoliza\":\"\\/Date(" + fecha + ")\\/\",\"PolizaEjercicio\":true,\"GrabarPoliza\":true}")));
        }

        [Fact]
        public void LaPolizaDeLasVentasDelMesSeGeneraPorLasReglasDeSuPlantillaSeImprimeYSeGuarda()
        {
            EmpresaConCuentas();
            Ejecutar("insert into tblNiveles (clave, nombre, numeroNivel, lineaImpresion) values (2108, 'IVA TRASLADADO', 1, '2108')");
            Ejecutar("insert into tblCuentasContables (idEmpresa, idNivel, idNaturalezaSaldo, cuentaNivel1) values (1, 3, 2, 2108)");
            Ejecutar("insert into tblDocumentosVentas (clave, nombre) values (1, 'FACTURA')");
            Ejecutar("insert into tblDocumentosVentasEmitidos (idEmpresa, idSucursal, idDocumentoVenta, serie, folio, estado, fechaEmision, totalSubtotalSinFormula, totalIvaTrasladadoSinFormula, totalComprobante) " +
                "values (1, 1, 1, 'A', 15, 1, '2024-03-05', 1000, 160, 1160), (1, 1, 1, 'A', 16, 1, '2024-03-20', 500, 80, 580), (1, 1, 1, 'A', 17, 1, '2024-04-02', 100, 16, 116)");
            Ejecutar("insert into tblTiposImportes (clave, nombre) values (1, 'SUBTOTAL'), (45, 'IVA'), (49, 'TOTAL')");
            Ejecutar("insert into tblPolizasGenerar (clave, nombre, idModulo, idTipoPoliza) values (1, 'VENTAS', 1, 1)");
            Ejecutar("insert into tblAsientosContablePoliza (clave, orden, idTipo, idPolizaGenerar, codigoContable, idTipoImporte) values (1, 1, 1, 1, '1101', 3), (2, 2, 2, 1, '4100', 1), (3, 3, 2, 1, '2108', 2)");

            aplicacion.Ejecutar(GenerarPolizaDeVentas);

            string[] respuestas = ((string)aplicacion.Dato("json")).Split('\n');
            Assert.StartsWith("{success:true,message:", respuestas[0]);
            Assert.Contains("VENTAS", respuestas[0]);
            Assert.Equal("{success:true,message:\"\",Lista:''}", respuestas[1]);
            string pdf = (string)aplicacion.Dato("pdf");
            Assert.Contains("PÓLIZA D 9 VENTAS", pdf);
            Assert.Contains("1740.00\n1\n1\n1\nVENTA", pdf);
            Assert.Contains("4100\n1\n1500.00", pdf);
            Assert.Contains("2108\n1\n240.00", pdf);
            Assert.Equal("{success:true,message:\"\"}", respuestas[3]);
            Assert.Equal(new object[] { "1740.00|0.00", "0.00|1500.00", "0.00|240.00" }, Consultar("select d.importeCargo, d.importeAbono from tblCapturasPolizaDetalle d inner join tblCapturasPoliza p on p.id = d.idCapturaPoliza where p.clave = 9 order by d.orden")
                .Rows.Cast<DataRow>().Select(r => string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0.00}|{1:0.00}", r[0], r[1])).ToArray());
        }

        /// <summary>015 PolizadeVentas: sales of March 2024 of company 1 in force, entry D 9 of 31/03/2024 "A Totales", SuperCONTABILIDAD
        /// format, the account corrections applied.</summary>
        static System.Web.Mvc.ActionResult PolizaDeVentas(System.Web.Mvc.ControllerContext c, int empresa)
        {
            var ventas = new SuperADMINISTRADOR.Web.Controllers.VentasController();
            ventas.ControllerContext = new System.Web.Mvc.ControllerContext(c.HttpContext, c.RouteData, ventas);
            return ventas.GuardarParametrosGenerarPolizasSL(string.Join("|", new[] { "PÓLIZA DE VENTAS", "01/03/2024", "31/03/2024", "2", "v.Empresa.Clave*v.Sucursal.Clave", "",
                "False", "False", "", "", "1", "9", "31/03/2024", "VENTAS DE MARZO", "2", " where ( v.Empresa.Clave = " + empresa + ") and ( v.Estado = True)", "", "", "", "false", "true" }));
        }

        static void PolizaDeVentasDelReporte()
        {
            Acciones(c => PolizaDeVentas(c, 1), Visualizador, c => PolizaDeVentas(c, 2));
            var texto = new MemoryStream();
            using (var zip = Ionic.Zip.ZipFile.Read(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Poliza", "2POLIZA DE VENTAS 2024-3-31 D9.zip")))
                zip["2POLIZA DE VENTAS 2024-3-31 D9.txt"].Extract(texto);
            AppDomain.CurrentDomain.SetData("layout", System.Text.Encoding.UTF8.GetString(texto.ToArray()));
        }

        /// <summary>The sales entry of the sales screen: the sales templates' rules over the sales left by its filters (the
        /// cancelled one and April's out), the corrected account, printed and its layout zipped under the name the screen opens;
        /// a company without sales gets the code's own answer.</summary>
        [Fact]
        public void LaPolizaDeVentasSeGeneraConLasPlantillasDeVentasYSusCorrecciones()
        {
            EmpresaConCuentas();
            Ejecutar("insert into tblDocumentosVentas (clave, nombre) values (1, 'FACTURA')");
            Ejecutar("insert into tblDocumentosVentasEmitidos (idEmpresa, idSucursal, idDocumentoVenta, serie, folio, estado, fechaEmision, totalSubtotalSinFormula, totalIvaTrasladadoSinFormula, totalComprobante) " +
                "values (1, 1, 1, 'A', 15, 1, '2024-03-05', 1000, 160, 1160), (1, 1, 1, 'A', 16, 0, '2024-03-20', 500, 80, 580), (1, 1, 1, 'A', 17, 1, '2024-04-02', 100, 16, 116)");
            Ejecutar("insert into tblTiposImportes (clave, nombre) values (1, 'SUBTOTAL'), (45, 'IVA'), (49, 'TOTAL')");
            Ejecutar("insert into tblPolizasGenerar (clave, nombre, idModulo, idTipoPoliza, conceptoRenglon) values (1, 'VENTAS', 1, 1, 'VENTA'), (2, 'COMPRAS', 4, 1, 'COMPRA')");
            Ejecutar("insert into tblAsientosContablePoliza (clave, orden, idTipo, idPolizaGenerar, codigoContable, idTipoImporte) values (1, 1, 1, 1, '1101', 3), (2, 2, 2, 1, '4100', 1), (3, 1, 1, 2, '5100', 1)");
            Ejecutar("insert into tblCorreccionesPoliza (codigoContableEntrada, empresaEntrada, sucursalEntrada, codigoContableSalida, empresaSalida, sucursalSalida) values ('4100', '0', '0', '4101', '0', '0')");

            aplicacion.Ejecutar(PolizaDeVentasDelReporte);

            string[] respuestas = ((string)aplicacion.Dato("json")).Split('\n');
            Assert.Equal("{success:true,message:\"\",Lista:''}", respuestas[0]);
            Assert.Equal("{success:false,message:'Sin Registros para generar póliza, favor de revisar la configuración de la póliza.'}", respuestas[2]);
            string pdf = (string)aplicacion.Dato("pdf");
            Assert.Contains("PÓLIZA DE VENTAS", pdf);
            Assert.Contains("1160.00", pdf);
            Assert.Contains("1000.00\n0\n4101", pdf);
            Assert.DoesNotContain("1740.00", pdf);
            Assert.DoesNotContain("5100", pdf);
            Assert.Contains("4101", (string)aplicacion.Dato("layout"));
        }

        static void PolizaDeDispersion()
        {
            Acciones(c => new CuentasPorCobrarController().ObtenerRegistrosParaPoliza(1, 1, 0, "", 0, 1),
                c => new CuentasPorCobrarController().ObtenerRegistrosParaPoliza(1, 1, 0, "", 0, 2));
        }

        /// <summary>The receivables movement's dispersion entry (015 MovimientoCXC): its pending dispersion rows give an entry
        /// of the movement's kind, whose rows are marked through the service's update, behind the licence check (nothing kept);
        /// a movement whose only row is already in an entry finds nothing pending.</summary>
        [Fact]
        public void LaPolizaDeDispersionDePagosDeUnMovimientoCxcMarcaSusRegistrosTrasLaClave()
        {
            EmpresaConCuentas();
            foreach (int cuenta in new[] { 1105, 4200, 6100, 7100, 7200 })
            {
                Ejecutar("insert into tblNiveles (clave, nombre, numeroNivel, lineaImpresion) values (" + cuenta + ", 'CUENTA " + cuenta + "', 1, '" + cuenta + "')");
                Ejecutar("insert into tblCuentasContables (idEmpresa, idNivel, idNaturalezaSaldo, cuentaNivel1) values (1, (select max(id) from tblNiveles), 1, " + cuenta + ")");
            }
            Ejecutar("insert into tblMovimientosCXC (idEmpresa, idSucursal, idTipoPoliza, clave, fecha, anio, mes, hora, alta, cambio) values (1, 1, 1, 7, '2024-03-15', 2024, 3, '2024-03-15 10:00', '2024-03-15', '2024-03-15')");
            Ejecutar("insert into tblMovimientosCXC (idEmpresa, idSucursal, idTipoPoliza, clave, fecha, anio, mes, hora, alta, cambio) values (1, 1, 1, 8, '2024-03-10', 2024, 3, '2024-03-10 10:00', '2024-03-10', '2024-03-10')");
            Ejecutar("insert into tblMovimientosCXCDetalle (idMovimientoCXC) values (1), (2)");
            Ejecutar("insert into tblDispersiondePagosPorDestino (clave, idEmpresa, idSucursal, idMovimientoDetalleCxC, serieDocumento, folioDocumento, importeOriginal, importeVenta, cargoPorVenta1, importePagado, importeDiferencia, " +
                "cuentaBancosTesoreria, cuentaContableCliente, cuentaContableGastoVta1, cuentaContableVentas, cuentaContableDescuentos, cuentaContableDeOrdenParaVentas, cuentaContableContraCuentaVentas, polizaGenerada, fechaEmision, fechaMovimiento) values " +
                "(1, 1, 1, 1, 'A', 15, 1000, 1100, 50, 1050, 100, '1101', '1105', '6100', '4100', '4200', '7100', '7200', 0, '2024-03-01', '2024-03-15'), " +
                "(2, 1, 1, 1, 'A', 16, 500, 480, 0, 480, -20, '1101', '1105', '6100', '4100', '4200', null, null, 0, '2024-03-02', '2024-03-15'), " +
                "(3, 1, 1, 2, 'A', 17, 999, 999, 0, 999, 0, '1101', '1105', null, null, null, null, null, 1, '2024-03-03', '2024-03-10')");

            aplicacion.Ejecutar(PolizaDeDispersion);

            string[] respuestas = ((string)aplicacion.Dato("json")).Split('\n');
            Assert.StartsWith("false|La empresa no cuenta con una clave", respuestas[0]);
            Assert.Equal("false|No hay registros de dispersión de pagos pendientes de póliza en el movimiento.", respuestas[1]);
            Assert.Equal(0, Consultar("select id from tblCapturasPoliza").Rows.Count);
            Assert.Equal(2, Consultar("select id from tblDispersiondePagosPorDestino where polizaGenerada = 0").Rows.Count);
        }

        static void AduanasYPatentes()
        {
            Acciones(c => new SuperADMINISTRADOR.Web.Controllers.ControlController().ObtenerAduanasSAT(),
                c => new SuperADMINISTRADOR.Web.Controllers.ControlController().ObtenerPatentesSAT("07"),
                c => new SuperADMINISTRADOR.Web.Controllers.ControlController().ObtenerEjerciciosPatenteSAT("07", "3420"));
        }

        /// <summary>The SAT's customs offices, the patents of one office (as four digits, once each) and a patent's years.</summary>
        [Fact]
        public void LasAduanasDelSatDanSusPatentesYEjercicios()
        {
            Ejecutar("insert into tblc_Aduana (clave, nombre) values ('07', 'CIUDAD JUAREZ'), ('24', 'NUEVO LAREDO')");
            Ejecutar("insert into tblc_NumPedimentoAduana (aduana, patente, ejercicio, cantidad, fechaInicioVigencia) values (7, '3420', 2023, '999999', '20230101'), (7, '3420', 2024, '999999', '20240101'), (7, '112', 2024, '500000', '20240101'), (24, '1600', 2024, '999999', '20240101')");

            aplicacion.Ejecutar(AduanasYPatentes);

            string[] respuestas = ((string)aplicacion.Dato("json")).Split('\n');
            Assert.Contains("\"ClaveNombre\":\"07 CIUDAD JUAREZ\"", respuestas[0]);
            Assert.Contains("24 NUEVO LAREDO", respuestas[0]);
            Assert.Matches("\"Clave\":\"112\".*\"Nombre\":\"0112\".*\"Clave\":\"3420\"", respuestas[1]);
            Assert.DoesNotContain("1600", respuestas[1]);
            Assert.Matches("\"ClaveNombre\":\"2023 999999\".*\"ClaveNombre\":\"2024 999999\"", respuestas[2]);
        }

        static void GenerarPolizaDeCompras()
        {
            Acciones(c => Contabilidad(c).GenerarPoliza(B64(GenerarVentas.Replace("\"idModuloGenerar\":1", "\"idModuloGenerar\":4").Replace("\"ConsolidarCuentas\":true", "\"ConsolidarCuentas\":false")
                .Replace("v.Empresa.Clave = 1", "emp.Clave = 1 and proveedor.Clave = 7"))),
                Visualizador);
        }

        /// <summary>Purchases (module 4): a line per purchase and rule, its subtotal the sum of its lines' and its VAT the rest of its total.</summary>
        [Fact]
        public void LaPolizaDeLasComprasDelMesLlevaUnRenglonPorCompraYRegla()
        {
            EmpresaConCuentas();
            Ejecutar("insert into tblProveedores (clave, nombre, rfc) values (7, 'ACEROS DEL NORTE', 'ADN010101AAA')");
            Ejecutar("insert into tblDocumentosCompras (clave, nombre) values (1, 'FACTURA DE COMPRA')");
            Ejecutar("insert into tblDocumentosComprasEmitidos (idEmpresa, idSucursal, idDocumentoCompra, serie, folio, estado, fechaEmision, idProveedor, total) " +
                "values (1, 1, 1, 'C', 31, 1, '2024-03-08', 1, 696), (1, 1, 1, 'C', 32, 1, '2024-04-08', 1, 116)");
            Ejecutar("insert into tblDocumentosComprasEmitidosDetalle (idDocumentoCompraEmitido, partida, subtotal, total) values (1, 1, 400, 464), (1, 2, 200, 232), (2, 1, 100, 116)");
            Ejecutar("insert into tblTiposImportes (clave, nombre) values (1, 'SUBTOTAL'), (45, 'IVA'), (49, 'TOTAL')");
            Ejecutar("insert into tblPolizasGenerar (clave, nombre, idModulo, idTipoPoliza) values (1, 'COMPRAS', 4, 1)");
            Ejecutar("insert into tblAsientosContablePoliza (clave, orden, idTipo, idPolizaGenerar, codigoContable, idTipoImporte) values (1, 1, 1, 1, '5100', 1), (2, 2, 1, 1, '1108', 2), (3, 3, 2, 1, '2100', 3)");

            aplicacion.Ejecutar(GenerarPolizaDeCompras);

            Assert.Equal("{success:true,message:\"\",Lista:''}", ((string)aplicacion.Dato("json")).Split('\n')[0]);
            string pdf = (string)aplicacion.Dato("pdf");
            Assert.Contains("VENTA C31 ACEROS DEL NORTE", pdf);
            Assert.Contains("600.00", pdf);
            Assert.Contains("96.00", pdf);
            Assert.Contains("696.00", pdf);
            Assert.DoesNotContain("C32", pdf);
        }

        /// <summary>The generation of module 2 (receivables payments) or 5 (payables payments), not consolidated, with the screen's filter given.</summary>
        static void GenerarPolizaDePagos()
        {
            AppDomain dominio = AppDomain.CurrentDomain;
            Acciones(c => Contabilidad(c).GenerarPoliza(B64(GenerarVentas.Replace("\"idModuloGenerar\":1", "\"idModuloGenerar\":" + dominio.GetData("modulo"))
                .Replace("\"ConsolidarCuentas\":true", "\"ConsolidarCuentas\":false").Replace("v.Empresa.Clave = 1", (string)dominio.GetData("filtro")))),
                Visualizador);
        }

        /// <summary>A template of the module given whose rules charge the total and the VAT and credit the subtotal and the total.</summary>
        void PlantillaDePagos(int modulo)
        {
            EmpresaConCuentas();
            Ejecutar("insert into tblTiposImportes (clave, nombre) values (1, 'SUBTOTAL'), (45, 'IVA'), (49, 'TOTAL')");
            Ejecutar("insert into tblPolizasGenerar (clave, nombre, idModulo, idTipoPoliza) values (1, 'PAGOS', " + modulo + ", 1)");
            Ejecutar("insert into tblAsientosContablePoliza (clave, orden, idTipo, idPolizaGenerar, codigoContable, idTipoImporte) values (1, 1, 1, 1, '1101', 3), (2, 2, 2, 1, '1105', 3), " +
                "(3, 3, 1, 1, '2109', 2), (4, 4, 2, 1, '2108', 1)");
        }

        /// <summary>Receivables payments (module 2): a line per payment of the period and rule, its VAT as recorded and its subtotal the rest.</summary>
        [Fact]
        public void LaPolizaDeLosCobrosDelMesLlevaUnRenglonPorCobroYRegla()
        {
            PlantillaDePagos(2);
            Ejecutar("insert into tblConceptosCargosAbonosCuentasPorCobrar (clave, nombre) values (10, 'COBRO')");
            Ejecutar("insert into tblMovimientosCXC (idEmpresa, idSucursal, clave, fecha) values (1, 1, 1, '2024-03-10'), (1, 1, 2, '2024-04-10')");
            Ejecutar("insert into tblMovimientosCXCDetalle (idMovimientoCXC, cargoAbono, docuSerie, docuNumero, importeCargo, importeAbono, iva, idConceptoCargoAbonoCXC) values " +
                "(1, 'A', 'A', 15, 0, 1160, 160, 1), (1, 'C', 'A', 17, 900, 0, 0, 1), (2, 'A', 'A', 16, 0, 580, 80, 1)");
            aplicacion.Dato("modulo", "2");
            aplicacion.Dato("filtro", "emp.Clave = 1 and sucursal.Clave = 1");

            aplicacion.Ejecutar(GenerarPolizaDePagos);

            Assert.Equal("{success:true,message:\"\",Lista:''}", ((string)aplicacion.Dato("json")).Split('\n')[0]);
            string pdf = (string)aplicacion.Dato("pdf");
            Assert.Contains("VENTA A15", pdf);
            Assert.Contains("1160.00", pdf);
            Assert.Contains("1000.00", pdf);
            Assert.Contains("2109\n1\n0\n160.00", pdf);
            Assert.DoesNotContain("A16", pdf);
            Assert.DoesNotContain("A17", pdf);
        }

        /// <summary>Payables payments (module 5): the same, by the supplier's filter.</summary>
        [Fact]
        public void LaPolizaDeLosPagosAProveedoresLlevaUnRenglonPorPagoYRegla()
        {
            PlantillaDePagos(5);
            Ejecutar("insert into tblProveedores (clave, nombre, rfc) values (7, 'ACEROS DEL NORTE', 'ADN010101AAA'), (8, 'OTRO', 'OTR010101AAA')");
            Ejecutar("insert into tblMovimientosCXP (idEmpresa, idSucursal, clave, fecha) values (1, 1, 1, '2024-03-12')");
            Ejecutar("insert into tblMovimientosCXPDetalle (idMovimientoCXP, idProveedor, cargoAbono, docuSerie, docuNumero, importeAbono, iva) values " +
                "(1, 1, 'A', 'C', 31, 696, 96), (1, 2, 'A', 'C', 32, 116, 16)");
            aplicacion.Dato("modulo", "5");
            aplicacion.Dato("filtro", "emp.Clave = 1 and proveedor.Clave = 7 and movPagCXP.Folio = 1");

            aplicacion.Ejecutar(GenerarPolizaDePagos);

            Assert.Equal("{success:true,message:\"\",Lista:''}", ((string)aplicacion.Dato("json")).Split('\n')[0]);
            string pdf = (string)aplicacion.Dato("pdf");
            Assert.Contains("VENTA C31", pdf);
            Assert.Contains("696.00", pdf);
            Assert.Contains("2108\n1\n600.00", pdf);
            Assert.Contains("2109\n1\n0\n96.00", pdf);
            Assert.DoesNotContain("C32", pdf);
        }

        /// <summary>Inventory movements (module 12): a line per movement line of the period and rule, its cost as subtotal and total.</summary>
        [Fact]
        public void LaPolizaDeLosMovimientosDeInventarioLlevaElCostoDeCadaRenglon()
        {
            PlantillaDePagos(12);
            Ejecutar("insert into tblArticulos (clave, nombre) values ('T-1', 'TORNILLO')");
            Ejecutar("insert into tblConceptoEntradaSalida (clave, nombre) values (70, 'SALIDA POR CONSUMO')");
            Ejecutar("insert into tblMovimientosInventarios (idEmpresa, idSucursal, clave, fecha) values (1, 1, 5, '2024-03-15'), (1, 1, 6, '2024-04-15')");
            Ejecutar("insert into tblMovimientosInventariosDetalle (idMovimiento, idArticuloServicio, idConceptoEntradaSalida, comprobanteSerie, comprobanteFolio, cantidadCompra, importeAbono) " +
                "values (1, 1, 1, 'S', 41, 3, 345.5), (2, 1, 1, 'S', 42, 1, 99)");
            aplicacion.Dato("modulo", "12");
            aplicacion.Dato("filtro", "emp.Clave = 1");

            aplicacion.Ejecutar(GenerarPolizaDePagos);

            Assert.Equal("{success:true,message:\"\",Lista:''}", ((string)aplicacion.Dato("json")).Split('\n')[0]);
            string pdf = (string)aplicacion.Dato("pdf");
            Assert.Contains("VENTA S41", pdf);
            Assert.Contains("1105\n1\n345.50", pdf);
            Assert.DoesNotContain("S42", pdf);
        }

        static void ConfiguracionesFotografia()
        {
            Acciones(c => Contabilidad(c).ObtenerConfiguracionesFotografia(),
                c => Contabilidad(c).GuardarConfiguracionesFotografia("{\"Id\":0,\"IncluirBancos\":true,\"CuentasCxC\":\"1105\",\"NumeroPlazo\":3,\"Plazo\":{\"Id\":2},\"ArticulosCalidad\":null}"),
                c => Contabilidad(c).ObtenerConfiguracionesFotografia(),
                c => Contabilidad(c).GuardarConfiguracionesFotografia("{\"Id\":1,\"IncluirBancos\":false,\"IncluirProveedores\":true,\"CuentasCxC\":\"1105,1106\",\"NumeroPlazo\":3,\"ArticulosCalidad\":null}"),
                c => Contabilidad(c).ObtenerConfiguracionesFotografia());
        }

        [Fact]
        public void LaConfiguracionDeLaFotografiaSeGuardaSeLeeYSeCambia()
        {
            aplicacion.Ejecutar(ConfiguracionesFotografia);

            string[] respuestas = ((string)aplicacion.Dato("json")).Split('\n');
            Assert.Equal("", respuestas[0]);
            Assert.Equal("{success:true}", respuestas[1]);
            Assert.Contains("\"CuentasCxC\":\"1105\",", respuestas[2]);
            Assert.Contains("\"IncluirBancos\":true,", respuestas[2]);
            Assert.Contains("\"Plazo\":{\"Clave\":0,\"Id\":2", respuestas[2]);
            Assert.Contains("\"CuentasCxC\":\"1105,1106\",", respuestas[4]);
            Assert.Contains("\"IncluirProveedores\":true,", respuestas[4]);
            Assert.Equal(1, Consultar("select count(*) from tblConfiguracionesFotografia").Rows[0][0]);
        }

        static void INPC()
        {
            Acciones(c => Contabilidad(c).BuscarINPC(2024),
                c => Contabilidad(c).GuardarParametrosINPC(B64("{\"NombreReporte\":\"INPC\",\"Contenido\":1,\"Orden\":2,\"StrWhere\":\" where inpc.Clave >= 2023\"}")),
                Visualizador);
        }

        /// <summary>The price index of a year is found by its year, and the print gives the years of the filter, the last first.</summary>
        [Fact]
        public void ElInpcSeBuscaPorAnioYSeImprimenLosAniosDelFiltro()
        {
            Ejecutar("insert into tblINPC (clave, nombre, enero, marzo) values (2022, '2022', 120.1, 121.5), (2023, '2023', 127.3, 128.4), (2024, '2024', 133.5, 134.1)");

            aplicacion.Ejecutar(INPC);

            string[] json = ((string)aplicacion.Dato("json")).Split('\n');
            Assert.Contains("\"Clave\":2024", json[0]);
            Assert.Contains("\"Marzo\":134.1", json[0]);
            Assert.Equal("{success:true}", json[1]);
            string pdf = (string)aplicacion.Dato("pdf");
            Assert.Contains("133.5", pdf);
            Assert.True(pdf.IndexOf("2024") < pdf.IndexOf("2023"));
            Assert.DoesNotContain("2022", pdf);
        }

        /// <summary>A withholding receipt of the retention screen (015 ConstanciaPagoRetencion) as it sends it: company 1, branch 1,
        /// document kind 1, series 1, folio 1, dividends withheld (kind 14) to the national recipient of constancy 1, March 2024.</summary>
        const string Retencion = "{\"Id\":0,\"Clave\":1,\"FolioInt\":\"1\",\"Serie\":\"R\",\"FechaExp\":\"\\/Date(1710259200000)\\/\",\"CveRetenc\":\"14\"," +
            "\"Empresa\":{\"Id\":1},\"Sucursal\":{\"Id\":1},\"TipoComprobanteVenta\":{\"Id\":1},\"SerieFolio\":{\"Id\":1},\"TipoRetencion\":{\"Id\":1}," +
            "\"Emisor\":{\"RFCEmisor\":\"EKU9003173C9\",\"NomDenRazSocE\":\"EMPRESA PRUEBA\"},\"Receptor\":{\"Nacionalidad\":\"Nacional\",\"Nacional\":{\"RFCRecep\":\"URE180429TM6\",\"NomDenRazSocR\":\"SOCIO UNO\"}}," +
            "\"Periodo\":{\"MesIni\":3,\"MesFin\":3,\"Ejerc\":2024},\"Totales\":{\"montoTotOperacion\":10000,\"montoTotGrav\":10000,\"montoTotExent\":0,\"montoTotRet\":1000," +
            "\"ImpRetenidos\":{\"BaseRet\":10000,\"Impuesto\":\"001\",\"montoRet\":1000,\"TipoPagoRet\":\"Pago definitivo\"}}," +
            "\"Complemento\":{\"Dividendos\":{\"Version\":\"1.0\",\"DividOUtil\":{\"TipoDividendo\":{\"Id\":1},\"CveTipDivOUtil\":\"01\",\"MontISRAcredRetMexico\":1000,\"TipoSocDistrDiv\":\"Sociedad Nacional\"}}}}";

        /// <summary>
        /// What the retention's save (ServiciosRetenciones.SaveSL) does once past its licence check, which refuses every
        /// company here: the receipt as the action reads it, its parts saved first, each through its own DAO, then the receipt.
        /// </summary>
        static System.Web.Mvc.ActionResult GuardarRetencionDetrasDeLaLicencia(System.Web.Mvc.ControllerContext contexto)
        {
            var r = (SuperADMINISTRADOR.Core.Retenciones)JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.Core.Retenciones), Retencion);
            r.Emisor = Guardar("RetencionEmisorDAO", r.Emisor);
            r.Receptor.Nacional = Guardar("RetencionNacionalDAO", r.Receptor.Nacional);
            r.Receptor = Guardar("RetencionReceptorDAO", r.Receptor);
            r.Periodo = Guardar("RetencionPeriodoDAO", r.Periodo);
            r.Totales.ImpRetenidos = Guardar("RetencionImpRetenidosDAO", r.Totales.ImpRetenidos);
            r.Totales = Guardar("RetencionTotalesDAO", r.Totales);
            r.Complemento.Dividendos.DividOUtil = Guardar("RetencionDividOUtilDAO", r.Complemento.Dividendos.DividOUtil);
            r.Complemento.Dividendos = Guardar("RetencionDividendosDAO", r.Complemento.Dividendos);
            r.Complemento = Guardar("RetencionComplementoDAO", r.Complemento);
            r.InformacionGenerica = new SuperADMINISTRADOR.Core.InformacionGenerica { Alta = DateTime.Now, CodigoPersona = new SuperADMINISTRADOR.Core.UsuarioDTO { Id = 1 }, Comentario = "" };
            Guardar("RetencionesDAO", r);
            return new System.Web.Mvc.EmptyResult();
        }

        static T Guardar<T>(string dao, T entidad)
        {
            return ((VelleLio.Infraestructure.Core.DataInterfaces.IGenericDAO<T, int>)ContextRegistry.GetContext().GetObject(dao)).Save(entidad);
        }

        static FiscalController Fiscal(System.Web.Mvc.ControllerContext contexto)
        {
            var controlador = new FiscalController();
            controlador.ControllerContext = new System.Web.Mvc.ControllerContext(contexto.HttpContext, contexto.RouteData, controlador);
            return controlador;
        }

        static void Retenciones()
        {
            Acciones(c => Fiscal(c).ObtenerSiguienteFolioRetencion(1, 1, 1, 1),
                c => Fiscal(c).ObtenerReceptor(1),
                c => Fiscal(c).GuardarActualizarRetencion(B64(Retencion)),
                GuardarRetencionDetrasDeLaLicencia,
                c => Fiscal(c).BuscarRetencion(1, 1, 1, 1, 1),
                c => Fiscal(c).ObtenerSiguienteFolioRetencion(1, 1, 1, 1),
                c => Fiscal(c).BuscarRetencion(1, 1, 1, 1, 2),
                c => Fiscal(c).CancelarRetencion(1, "20240315", 2, "02"));
        }

        /// <summary>
        /// A withholding receipt: its first folio, its recipient's data, the save refused by the licence check (nothing
        /// kept), then, saved behind it, found again by its folio with its parts, the next folio 2, folio 2 a new one, and its
        /// cancellation refused by the same check (the receipt stays in force).
        /// </summary>
        [Fact]
        public void UnaConstanciaDeRetencionesSeGuardaConSusPartesYSeEncuentraPorSuFolio()
        {
            Ejecutar("insert into tblEmpresas (clave, nombre, rfc, nombreTimbrar, idClaseEmpresa, claveAcceso, numeroEstaciones, numeroUsuariosCorporativos) values (1, 'EMPRESA PRUEBA', 'EKU9003173C9', 'EMPRESA PRUEBA', 1, '', 1, 0)");
            Ejecutar("insert into tblDirecciones (geneCP) values ('42501')");
            Ejecutar("insert into tblSucursales (clave, nombre, idEmpresa, idDireccion) values (1, 'MATRIZ', 1, 1)");
            Ejecutar("insert into tblUsuarios (clave, nombre, claveAcceso) values (1, 'SUPERVISOR', 'Supervisor')");
            Ejecutar("insert into tblDocumentosVentas (clave, nombre) values (1, 'RETENCIONES')");
            Ejecutar("insert into tblTiposRetenciones (clave, nombre) values ('14', 'Dividendos o utilidades distribuidas')");
            Ejecutar("insert into tblTiposDividendos (clave, nombre) values ('01', 'Proviene de CUFIN')");
            Ejecutar("insert into tblConstanciasReceptores (clave, nombre, rfc, tipo, domicilioFiscalR) values (1, 'SOCIO UNO', 'URE180429TM6', 1, '42501')");

            aplicacion.Ejecutar(Retenciones);

            string[] json = ((string)aplicacion.Dato("json")).Split('\n');
            Assert.Equal("{success:true,message:'1'}", json[0]);
            Assert.Contains("\"Rfc\":\"URE180429TM6\"", json[1]);
            Assert.Contains("\"Tipo\":1", json[1]);
            Assert.StartsWith("{success:false, message:'La empresa no cuenta con una clave de acceso", json[2]);
            Assert.Contains("\"Id\":1,", json[4]);
            Assert.Contains("\"RFCEmisor\":\"EKU9003173C9\"", json[4]);
            Assert.Contains("\"RFCRecep\":\"URE180429TM6\"", json[4]);
            Assert.Contains("\"montoTotRet\":1000", json[4]);
            Assert.Contains("\"montoRet\":1000", json[4]);
            Assert.Contains("\"CveTipDivOUtil\":\"01\"", json[4]);
            Assert.Contains("\"Ejerc\":2024", json[4]);
            Assert.Contains("\"Nombre\":\"RETENCIONES\"", json[4]);
            Assert.Equal("{success:true,message:'2'}", json[5]);
            Assert.Contains("\"Id\":0,", json[6]);
            Assert.Contains("\"FolioInt\":\"2\"", json[6]);
            Assert.StartsWith("{success:true,message:'La empresa no cuenta con una clave de acceso", json[7]);
            Assert.Equal(DBNull.Value, Consultar("select fechaCancelacion from tblRetenciones").Rows[0][0]);
        }

        /// <summary>
        /// The fixed-asset screens' index list (Contabilidad/ObtenerListaINPC) first updates the index from the service of
        /// the setting UrlINPC (here a listener that answers as the Banco de México's SIE does): January 2025 makes the
        /// year 2025, February 2024 changes the stored year, a month without number ("N/E") keeps its value.
        /// </summary>
        [Fact]
        public void LaListaDelInpcTraeLosIndicesQueDaElServicioDelAjuste()
        {
            Ejecutar("insert into tblINPC (clave, nombre, enero, febrero, marzo) values (2024, '2024', 133.5, 133.0, 134.1)");
            using (var servicio = new System.Net.HttpListener())
            {
                servicio.Prefixes.Add("http://127.0.0.1:" + puertoInpc + "/");
                servicio.Start();
                servicio.BeginGetContext(r =>
                {
                    var contexto = servicio.EndGetContext(r);
                    byte[] cuerpo = System.Text.Encoding.UTF8.GetBytes("{\"bmx\":{\"series\":[{\"idSerie\":\"SP1\",\"datos\":[{\"fecha\":\"01/02/2024\",\"dato\":\"133.681\"}," +
                        "{\"fecha\":\"01/03/2024\",\"dato\":\"N/E\"},{\"fecha\":\"01/01/2025\",\"dato\":\"137.949\"}]}]}}");
                    contexto.Response.OutputStream.Write(cuerpo, 0, cuerpo.Length);
                    contexto.Response.Close();
                }, null);

                aplicacion.Ejecutar(ListaINPC);
            }

            string json = (string)aplicacion.Dato("json");
            Assert.Contains("\"Febrero\":133.681", json);
            Assert.Contains("\"Marzo\":134.1", json);
            Assert.Contains("\"Clave\":2025", json);
            Assert.Contains("\"Enero\":137.949", json);
            Assert.Equal(2, Consultar("select count(*) from tblINPC").Rows[0][0]);
        }

        static void ListaINPC()
        {
            Acciones(LeerAjustesDelDominio, c => Contabilidad(c).ObtenerListaINPC());
        }

        /// <summary>Outside a web host Mono's web configuration cannot open a file: the request reads the domain's own
        /// configuration (its appSettings), as the hosted application reads Web.config's.</summary>
        static System.Web.Mvc.ActionResult LeerAjustesDelDominio(System.Web.Mvc.ControllerContext contexto)
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(System.Web.Configuration.WebConfigurationManager).TypeHandle);
            var configuracion = typeof(System.Configuration.ConfigurationManager);
            configuracion.GetMethod("ChangeConfigurationSystem", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).Invoke(null,
                new[] { Activator.CreateInstance(configuracion.Assembly.GetType("System.Configuration.ClientConfigurationSystem"), true) });
            return new System.Web.Mvc.EmptyResult();
        }

        static void SolicitudesDescargaSat()
        {
            Acciones(c => Fiscal(c).ObtenerSolicitudes());
        }

        /// <summary>The mass-download screen (015 ctrlDescargaSatNuevo) lists the requests still accepted or in process,
        /// by RFC and date of request; a finished one is left out.</summary>
        [Fact]
        public void LasSolicitudesDeDescargaPendientesSeListan()
        {
            Ejecutar("insert into tblSolicitudesDescargaXML (rfcSolicita, nombreSolicita, fechaInicio, fechaFin, fechaSolicita, estadoSolicitud, descripcionEstado, uuidSolicitud, tipoDescarga) values " +
                "('EKU9003173C9', 'EMPRESA PRUEBA', '20240301', '20240331', '20240402', 2, 'En proceso', 'S-2', 1), ('EKU9003173C9', 'EMPRESA PRUEBA', '20240201', '20240229', '20240401', 1, 'Aceptada', 'S-1', 2), " +
                "('EKU9003173C9', 'EMPRESA PRUEBA', '20240101', '20240131', '20240201', 3, 'Terminada', 'S-0', 1)");

            aplicacion.Ejecutar(SolicitudesDescargaSat);

            string json = (string)aplicacion.Dato("json");
            Assert.Contains("\"UuidSolicitud\":\"S-1\"", json);
            Assert.True(json.IndexOf("\"UuidSolicitud\":\"S-1\"") < json.IndexOf("\"UuidSolicitud\":\"S-2\""), json);
            Assert.Contains("\"TipoDescarga\":2", json);
            Assert.DoesNotContain("S-0", json);
        }

        static void GuardarRenglonDePoliza()
        {
            Acciones(c => Contabilidad(c).GuardarActualizarCapturaPolizaDetalle(B64("{\"Id\":0,\"IdCapturaPoliza\":1,\"Orden\":3,\"Concepto\":\"AJUSTE\",\"ImporteCargo\":50,\"ImporteAbono\":0,\"CuentaContable\":{\"Id\":1}}")));
        }

        /// <summary>A line added to a saved entry (the entry screen's line save) takes its locks on the entry's tables, the
        /// electronic accounting's documents of a line among them, and then gets the licence check's answer; nothing is kept.</summary>
        [Fact]
        public void UnRenglonNuevoDePolizaLlegaALaRevisionDeLaLicencia()
        {
            aplicacion.Ejecutar(GuardarRenglonDePoliza);

            Assert.StartsWith("{success:false,message:'La empresa no cuenta con una clave de acceso", (string)aplicacion.Dato("json"));
            Assert.Equal(0, Consultar("select count(*) from tblCapturasPolizaDetalle").Rows[0][0]);
        }

        static void ConfiguracionBusquedaComprobantes()
        {
            Acciones(c => Fiscal(c).ObtenerBusquedaComprobantesConfiguracion());
        }

        /// <summary>The stored-CFDI search (015 ctrlBusquedaComprobantes) opens with the settings that a new database's
        /// predefined rows give: everything allowed, the shipped print format.</summary>
        [Fact]
        public void LaBusquedaDeComprobantesLeeSuConfiguracionPredefinida()
        {
            Ejecutar(File.ReadAllText(Path.Combine(Aplicacion.Carpeta(), "Scripts", "BaseDatos", "Predefinidos.sql")));

            aplicacion.Ejecutar(ConfiguracionBusquedaComprobantes);

            string json = (string)aplicacion.Dato("json");
            Assert.Contains("\"FormatoCFDI\":\"Factura\"", json);
            Assert.Contains("\"PermiteImprimir\":true", json);
            Assert.Contains("\"NumeroRegistros\":0", json);
        }

        static void BitacoraDescargas()
        {
            Acciones(c => Fiscal(c).ObtenerBitacoraDescargas("20240305"));
        }

        /// <summary>The automatic downloads' log of a day (015 PopupBitacoraDescargasAutomaticas; the rows the automatic
        /// download leaves, by SQL): per RFC the CFDI at the tax authority, those already here and those downloaded.</summary>
        [Fact]
        public void LaBitacoraDeDescargasDaLosTotalesDeCadaRfcDelDia()
        {
            Ejecutar("insert into tblDescargasAutomaticasXml (rfc, fechaDescarga, descargados, existentesSA, existentesSAT) values ('EKU9003173C9', '20240305 02:00', 3, 1250, 1253), ('URE180429TM6', '20240306 02:00', 9, 9, 9)");

            aplicacion.Ejecutar(BitacoraDescargas);

            string json = (string)aplicacion.Dato("json");
            Assert.Contains("\"Texto\":\"RFC: EKU9003173C9\"", json);
            Assert.Contains("\"Numero\":\"1,253\"", json);
            Assert.Contains("\"Numero\":\"1,250\"", json);
            Assert.True(json.IndexOf("1,253") < json.IndexOf("1,250") && json.IndexOf("1,250") < json.IndexOf("\"Numero\":\"3\""), json);
            Assert.DoesNotContain("URE180429TM6", json);
        }

        static void ReporteDelReporteador()
        {
            Acciones(c => Contabilidad(c).ObtenerReporteContabilidad(1));
        }

        /// <summary>A report of the accounting report designer (015 Reporteador) is read with its own content, ordering
        /// and filter options, each list by key; another report's options are left out.</summary>
        [Fact]
        public void UnReporteDelReporteadorSeLeeConSusOpciones()
        {
            Ejecutar("insert into tblReportesContabilidad (clave, nombre, reporte, tieneRangoFechas) values (1, 'GASTOS POR CENTRO', 'GastosCentro', 1), (2, 'OTRO', 'Otro', 0)");
            Ejecutar("insert into tblContenidosDetalleContabilidad (clave, nombre, idReporteContabilidad) values (2, 'DETALLADO', 1), (1, 'CONCENTRADO', 1), (1, 'AJENO', 2)");
            Ejecutar("insert into tblOrdenadosPrimeroDetalleContabilidad (clave, nombre, idReporteContabilidad) values (1, 'CUENTA', 1)");
            Ejecutar("insert into tblDespuesPorDetalleContabilidad (clave, nombre, idReporteContabilidad) values (1, 'FECHA', 1)");
            Ejecutar("insert into tblFiltrosDetalleContabilidad (clave, nombre, idReporteContabilidad) values (1, 'CENTRO DE COSTO', 1)");

            aplicacion.Ejecutar(ReporteDelReporteador);

            string json = (string)aplicacion.Dato("json");
            Assert.Contains("\"Reporte\":\"GastosCentro\"", json);
            Assert.Contains("\"TieneRangoFechas\":true", json);
            Assert.True(json.IndexOf("CONCENTRADO") > 0 && json.IndexOf("CONCENTRADO") < json.IndexOf("DETALLADO"), json);
            Assert.Contains("\"Nombre\":\"CUENTA\"", json);
            Assert.Contains("\"Nombre\":\"FECHA\"", json);
            Assert.Contains("\"Nombre\":\"CENTRO DE COSTO\"", json);
            Assert.DoesNotContain("AJENO", json);
        }

        static void ConfiguracionRecuperacionIva()
        {
            Acciones(c => Contabilidad(c).ObtenerCapturaPolizaRecuperacionIVACompNacConfiguracion(1),
                c => Contabilidad(c).ObtenerCapturaPolizaRecuperacionIVACompNacConfiguracion(2));
        }

        /// <summary>The entry screen reads its company's setting of the VAT recovery of national vouchers (its save is
        /// behind the licence check: by SQL); a company without one gets a new one of its own.</summary>
        [Fact]
        public void LaConfiguracionDeRecuperacionDeIvaEsLaDeLaEmpresa()
        {
            Ejecutar("insert into tblEmpresas (clave, nombre, idClaseEmpresa, claveAcceso, numeroEstaciones, numeroUsuariosCorporativos) values (1, 'EMPRESA UNO', 1, '', 1, 0), (2, 'EMPRESA DOS', 1, '', 1, 0)");
            Ejecutar("insert into tblCapturasPolizaRecuperacionIVACompNacConfiguracion (usarSoloFolio, idEmpresa) values (1, 1)");

            aplicacion.Ejecutar(ConfiguracionRecuperacionIva);

            string[] json = ((string)aplicacion.Dato("json")).Split('\n');
            Assert.Contains("\"UsarSoloFolio\":true", json[0]);
            Assert.Contains("\"Id\":1,", json[0]);
            Assert.Contains("\"UsarSoloFolio\":false", json[1]);
            Assert.StartsWith("{\"Empresa\":{", json[1]);
            Assert.Contains("\"Id\":0", json[1]);
        }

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

        void Ejecutar(string sql)
        {
            using (var c = new SqlConnection(conexion))
            {
                c.Open();
                new SqlCommand(sql, c).ExecuteNonQuery();
            }
        }

        DataTable Consultar(string sql)
        {
            using (var c = new SqlConnection(conexion))
            {
                c.Open();
                var tabla = new DataTable();
                new SqlDataAdapter(sql, c).Fill(tabla);
                return tabla;
            }
        }
    }
}
