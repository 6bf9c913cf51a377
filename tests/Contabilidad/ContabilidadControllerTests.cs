// Accounting jobs of the Silverlight client run through ContabilidadController's actions, in an application domain
// whose Spring context is the web application's (Config/objects.xml), on a company database created by the
// program's own code on the SQL Server stand-in: the years of the entries (Contabilidad/ObtenerAniosContabilidad),
// the entry types of the entry screen's combo (Contabilidad/TipoPolizaLetraSL), an entry found by its number
// (Contabilidad/BuscarPolizaPorNumero), an account's balances month by month (Contabilidad/ObtenerEstadoCuentaAcumulado)
// and the users allowed to post to an account (Contabilidad/GuardarPermisosUsuariosCuenta, PermisosUsuariosCuenta); a new
// company's account structure and its account tree, entries saved, printed and deleted, the monthly balances rebuilt
// and the trial balance printed through Reportes/Visualizador.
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
    public class ContabilidadControllerTests : IClassFixture<StandInServer>, IDisposable
    {
        readonly BaseDatosDAO dao = new BaseDatosDAO();
        readonly BaseDatos entidad;
        readonly string conexion;
        readonly BaseTemporal aplicacion;

        public ContabilidadControllerTests(StandInServer server)
        {
            string servidor = "127.0.0.1," + server.Port;
            string nombre = "PRUEBACONTAB" + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpperInvariant();
            entidad = RegistroEnAplicacion.Entidad(servidor, nombre);
            string web = Aplicacion.Carpeta();
            dao.CrearBaseDatos(entidad);
            dao.CrearTablas(entidad, web);
            conexion = dao.CrearConexionBaseDatos(entidad);
            aplicacion = new BaseTemporal(
                "<configuration>\n" +
                "  <configSections><sectionGroup name=\"spring\"><section name=\"context\" type=\"Spring.Context.Support.ContextHandler, Spring.Core\" /></sectionGroup></configSections>\n" +
                "  <spring><context><resource uri=\"file://" + Path.Combine(web, "Config", "objects.xml") + "\" /></context></spring>\n" +
                "</configuration>\n");
            aplicacion.EnlazarCarpetaAplicacion("Scripts");
            File.Copy(Path.Combine(web, "Config", "BaseDatosCreadas.config"), aplicacion.RutaConfig("BaseDatosCreadas.config"));
            aplicacion.Dato("servidor", servidor);
            aplicacion.Dato("nombre", nombre);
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
