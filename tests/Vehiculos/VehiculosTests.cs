// Vehicle jobs through the controller actions: an exit order saved as its screen saves it (Vehiculos/OrdenSalidaActual),
// the next folio (Vehiculos/ObtenerFolioOrdenSalida) and its print (Ventas/ImprimirOrdenSalidaVehiculo, then
// Reportes/Visualizador).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web.Mvc;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Export.Pdf;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Tests.Base;
using SuperADMINISTRADOR.Tests.SqlServer;
using SuperADMINISTRADOR.Tests.Tesoreria;
using VelleLio.Base.Data;
using VelleLio.Base.View;
using Xunit;

namespace SuperADMINISTRADOR.Tests.Vehiculos
{
    [Collection("Web")]
    public partial class VehiculosTests : PruebasPorPeticion, IClassFixture<StandInServer>
    {
        public VehiculosTests(StandInServer server) : base(server, "PRUEBAVEHICULOS") { }

        /// <summary>
        /// Binds the controller to the current HTTP context with empty route data and returns the
        /// same instance so a call can follow in one expression; the print actions and the report
        /// viewer are only called on controllers bound this way, while the list and save actions
        /// are called on bare instances.
        /// </summary>
        static T ConContexto<T>(T controlador) where T : Controller
        {
            controlador.ControllerContext = new ControllerContext(new System.Web.HttpContextWrapper(System.Web.HttpContext.Current), new System.Web.Routing.RouteData(), controlador);
            return controlador;
        }

        /// <summary>
        /// Runs three requests in a row: save the exit order, ask for the next folio, then print
        /// folio 1 and read the PDF. Each request leaves its answer under "respuesta", so every
        /// answer is copied to its own key before the next request overwrites it.
        /// </summary>
        static void GuardarEImprimir()
        {
            var dominio = AppDomain.CurrentDomain;
            // Clave 1 is the folio the test expects back in the save message ('1') and the reason
            // the next folio is "2".
            var orden = new OrdenSalidaVehiculo
            {
                Empresa = new EmpresaDTO { Id = 1 }, Sucursal = new SucursalDTO { Id = 1 }, Clave = 1,
                Fecha = new DateTime(2026, 3, 10), FechaSalida = new DateTime(2026, 3, 10), FechaEntrega = new DateTime(2026, 3, 12),
                Contacto = "TALLER RAMIREZ", Telefono = "8182222222", ActividadEquipo = "AFINACION", EstadoVehiculo = "BUENO",
            };
            // The order travels as a JSON string built from the entity, the form the action takes
            // as its argument.
            EnPeticion(() => new SuperADMINISTRADOR.Web.Controllers.VehiculosController().OrdenSalidaActual(JsonManager.ConvertObjectToJSON(orden)));
            // Copied at once because the folio request below replaces "respuesta".
            dominio.SetData("guardada", dominio.GetData("respuesta"));
            EnPeticion(() => new SuperADMINISTRADOR.Web.Controllers.VehiculosController().ObtenerFolioOrdenSalida(1, 1));
            dominio.SetData("folio", dominio.GetData("respuesta"));
            EnPeticion(() =>
            {
                // The print action and the viewer run inside one request, the viewer straight
                // after the print.
                ConContexto(new SuperADMINISTRADOR.Web.Controllers.VentasController()).ImprimirOrdenSalidaVehiculo("1");
                // The viewer's licence check refuses every company here: the print is read behind it.
                new VelleLio.Base.View.SessionManager().idEmpresa = null;
                // The viewer returns a ViewResult whose ViewData["Report"] holds the ActiveReport;
                // its document is exported to an in-memory PDF and the PDF's texts are joined with
                // "|" under "textos".
                var vista = (ViewResult)ConContexto(new SuperADMINISTRADOR.Web.Controllers.ReportesController()).Visualizador();
                var pdf = new MemoryStream();
                new PdfExport().Export(((ActiveReport)vista.ViewData["Report"]).Document, pdf);
                dominio.SetData("textos", string.Join("|", TextoPdf.Textos(pdf.ToArray())));
                // The lambda has to yield an action result, so an empty one is returned; the texts
                // travel through "textos" instead.
                return new EmptyResult();
            });
        }

        /// <summary>
        /// Saves one driver and three vehicles through the generic entity save, then asks for the
        /// full vehicle list and the load list. "respuesta" ends up holding three lines: the save
        /// flags, the full list's JSON and the load list's JSON.
        /// </summary>
        static void GuardarYListar()
        {
            // Collects the first five characters of each save answer; each successful save adds
            // "true|", so four saves give "true|true|true|true|".
            string respuestas = "";
            // The drivers' catalogue saves the driver the vehicle names.
            var chofer = new Chofer { Empresa = new EmpresaDTO { Id = 1 }, Sucursal = new SucursalDTO { Id = 1 }, Clave = 7, Nombre = "JUAN PEREZ", NumLicenciaConductor = "LIC-7", Rfc = "PEJJ800101AAA" };
            // The driver goes in as Base64-encoded JSON with the entity name "Chofer", after the
            // session names are set within the same request.
            EnPeticion(() =>
            {
                // The login leaves the company's and branch's names in the session (the catalogue's log reads them).
                var sesion = new VelleLio.Base.View.SessionManager();
                sesion.nombreEmpresa = "EMPRESA PRUEBA";
                sesion.nombreSucursal = "MATRIZ";
                return ConContexto(new SuperADMINISTRADOR.Web.Controllers.ConfigController())
                    .GrabarEntidad(VelleLio.Base.Security.EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(chofer)), "Chofer");
            });
            // Substring(0, 5) throws if an answer is shorter than five characters, so a blank
            // answer fails here rather than at the assertion.
            respuestas += ((string)AppDomain.CurrentDomain.GetData("respuesta")).Substring(0, 5);
            // Vehicle 1 points to driver row 1 and vehicle type 1, vehicle 2 is out of service,
            // and vehicle 3 is of type 2. These three cases feed the exclusions checked in the
            // test.
            foreach (var vehiculo in new[]
            {
                new Vehiculo { Empresa = new EmpresaDTO { Id = 1 }, Sucursal = new SucursalDTO { Id = 1 }, Clave = 1, Nombre = "CAMIONETA REPARTO", Placas = "SMX-1234", Odometro = 15000, Capacidad = 3.5m, Chofer = new Chofer { Id = 1 }, Tipo = new TipoVehiculo { Id = 1 } },
                new Vehiculo { Empresa = new EmpresaDTO { Id = 1 }, Sucursal = new SucursalDTO { Id = 1 }, Clave = 2, Nombre = "TORTON VIEJO", FueraDeServicio = true },
                new Vehiculo { Empresa = new EmpresaDTO { Id = 1 }, Sucursal = new SucursalDTO { Id = 1 }, Clave = 3, Nombre = "MONTACARGAS", Tipo = new TipoVehiculo { Id = 2 } },
            })
            {
                // Each vehicle is saved in a request of its own, and its flag is read before the
                // next save overwrites "respuesta".
                EnPeticion(() => ConContexto(new SuperADMINISTRADOR.Web.Controllers.ConfigController())
                    .GrabarEntidad(VelleLio.Base.Security.EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(vehiculo)), "Vehiculo"));
                respuestas += ((string)AppDomain.CurrentDomain.GetData("respuesta")).Substring(0, 5);
            }
            // Company 1 and branch 1, the ids the seeded rows get.
            EnPeticion(() => new SuperADMINISTRADOR.Web.Controllers.VentasController().ObtenerListaVehiculos(1, 1));
            // Kept aside because the load-list request below replaces "respuesta".
            string lista = (string)AppDomain.CurrentDomain.GetData("respuesta");
            // The load screen lists the vehicles for loads (the kind of kind 18 left out).
            EnPeticion(() => new SuperADMINISTRADOR.Web.Controllers.VentasController().ObtenerListaVehiculosCargaEntrega(1, 1));
            // The three parts are joined with "\n" and the test splits on it, so neither JSON
            // answer may contain a line break.
            AppDomain.CurrentDomain.SetData("respuesta", respuestas + "\n" + lista + "\n" + AppDomain.CurrentDomain.GetData("respuesta"));
        }

        [Fact]
        public void LosVehiculosSeGuardanYLaListaDejaFueraLosQueEstanFueraDeServicio()
        {
            // A company, a user and a branch are seeded before the saves. The vehicles' Empresa
            // and Sucursal ids of 1 point to these rows.
            Ejecutar("insert into tblEmpresas (clave, nombre, rfc) values (1, 'EMPRESA PRUEBA', 'EPR010101AAA')");
            Ejecutar("insert into tblUsuarios (clave, nombre, claveAcceso, idEmpresa, idSucursal) values (1, 'ADMIN', 'admin', 1, 1)");
            // With row ids given in insert order, the kind with clave 18 gets id 2, so the type
            // MONTACARGAS (idTipo 2) is of that kind.
            Ejecutar("insert into tblTipoVehiculoTipo (clave, nombre) values (1, 'REPARTO'), (18, 'MANIOBRAS')");
            Ejecutar("insert into tblTiposVehiculos (clave, nombre, idTipo) values (1, 'CAMIONETA', 1), (2, 'MONTACARGAS', 2)");
            Ejecutar("insert into tblSucursales (clave, nombre, idEmpresa) values (1, 'MATRIZ', 1)");

            // The static method runs through aplicacion and hands back only a string, which
            // aplicacion.Dato reads here.
            aplicacion.Ejecutar(GuardarYListar);

            string[] respuesta = ((string)aplicacion.Dato("respuesta")).Split('\n');
            // One "true|" for the driver and one for each of the three vehicles.
            Assert.Equal("true|true|true|true|", respuesta[0]);
            var lista = (System.Collections.Generic.List<Vehiculo>)JsonManager.ConvertJsonToObject(typeof(System.Collections.Generic.List<Vehiculo>), respuesta[1]);
            var camioneta = lista.Find(v => v.Clave == 1);
            // The names are sorted so the list's order does not matter. TORTON VIEJO is missing
            // because it is out of service, and the truck's driver and type come back filled in
            // from the rows its ids point to.
            Assert.Equal(new object[] { "CAMIONETA REPARTO|MONTACARGAS", "SMX-1234", 15000, 3.5m, "JUAN PEREZ", "LIC-7", "CAMIONETA" },
                new object[] { string.Join("|", lista.ConvertAll(v => v.Nombre).OrderBy(n => n)), camioneta.Placas, camioneta.Odometro, camioneta.Capacidad, camioneta.Chofer.Nombre, camioneta.Chofer.NumLicenciaConductor, camioneta.Tipo.Nombre });
            var carga = (System.Collections.Generic.List<Vehiculo>)JsonManager.ConvertJsonToObject(typeof(System.Collections.Generic.List<Vehiculo>), respuesta[2]);
            // Only the truck remains: TORTON VIEJO is out of service, and MONTACARGAS is of the
            // kind with clave 18.
            Assert.Equal("CAMIONETA REPARTO", Assert.Single(carga).Nombre);
        }

        /// <summary>
        /// Asks for the licence alerts and the plate alerts, renews the plates of vehicle 3, then
        /// asks for the plate alerts again. The three answers are joined with "\n" in that order.
        /// </summary>
        static void AlertasDePlacas()
        {
            var c = new SuperADMINISTRADOR.Web.Controllers.ConfiguracionController();
            // The home page asks the licences first, and the plates once they answer.
            EnPeticion(() => c.ObtenerAlertasMantenimientoVehiculosLicencia(1, 1));
            string licencias = (string)AppDomain.CurrentDomain.GetData("respuesta");
            EnPeticion(() => c.ObtenerAlertasMantenimientoPlacaVehiculos(1, 1));
            string antes = licencias + "\n" + AppDomain.CurrentDomain.GetData("respuesta");
            // The home page's date popup renews the plates of the overdue vehicle.
            EnPeticion(() => c.CambiarFechaPlaca(DateTime.Today.AddYears(1).ToString("yyyyMMdd"), 3));
            EnPeticion(() => c.ObtenerAlertasMantenimientoPlacaVehiculos(1, 1));
            AppDomain.CurrentDomain.SetData("respuesta", antes + "\n" + AppDomain.CurrentDomain.GetData("respuesta"));
        }

        /// <summary>
        /// Seeds four vehicles and two drivers around today so that each alert case shows up once,
        /// then checks the alert lists before and after the renewal.
        /// </summary>
        [Fact]
        public void LasLicenciasYPlacasPorVencerDentroDelRecordatorioAparecenEnLasAlertas()
        {
            Ejecutar("insert into tblEmpresas (clave, nombre, rfc) values (1, 'EMPRESA PRUEBA', 'EPR010101AAA')");
            Ejecutar("insert into tblSucursales (clave, nombre, idEmpresa) values (1, 'MATRIZ', 1)");
            // This is the only period row, so its id of 1 is what idFrecuenciaRecordarPlacas = 1
            // and idPeriodoAviso = 1 point to.
            Ejecutar("insert into tblPeriodosRepiteServicioVehiculo (clave, nombre) values (3, 'MESES')");
            // Today as a quoted yyyyMMdd literal, so the SQL dateadd calls below count days from
            // the date the test runs.
            string hoy = "'" + DateTime.Today.ToString("yyyyMMdd") + "'";
            // Due in 10 days with a month's reminder; due in 60 days with a month's reminder; overdue; out of service.
            Ejecutar("insert into tblVehiculos (clave, nombre, idEmpresa, idSucursal, placas, renovarPlacas, unidadesRecordarRenovarPlacas, idFrecuenciaRecordarPlacas) values (1, 'CAMIONETA', 1, 1, 'SMX-1', dateadd(day, 10, " + hoy + "), 1, 1)");
            // Sixty days away with a month's reminder, so this vehicle is left out of the plate
            // alerts.
            Ejecutar("insert into tblVehiculos (clave, nombre, idEmpresa, idSucursal, placas, renovarPlacas, unidadesRecordarRenovarPlacas, idFrecuenciaRecordarPlacas) values (2, 'TORTON', 1, 1, 'SMX-2', dateadd(day, 60, " + hoy + "), 1, 1)");
            // Overdue and with no reminder fields, yet it is expected in the alerts with Estado
            // True.
            Ejecutar("insert into tblVehiculos (clave, nombre, idEmpresa, idSucursal, placas, renovarPlacas) values (3, 'PICKUP', 1, 1, 'SMX-3', dateadd(day, -5, " + hoy + "))");
            // Overdue like vehicle 3, but fueraDeServicio = 1 keeps it out of the alerts.
            Ejecutar("insert into tblVehiculos (clave, nombre, idEmpresa, idSucursal, placas, renovarPlacas, fueraDeServicio) values (4, 'VIEJO', 1, 1, 'SMX-4', dateadd(day, -5, " + hoy + "), 1)");
            // Expires in 20 days with a one-month notice, so this driver is the single licence
            // alert. Driver 8 below has no notice fields and is left out.
            Ejecutar("insert into tblChoferes (clave, nombre, idEmpresa, idSucursal, numLicenciaConductor, fechaExpira, numAviso, idPeriodoAviso) values (7, 'JUAN PEREZ', 1, 1, 'LIC-7', dateadd(day, 20, " + hoy + "), 1, 1)");
            Ejecutar("insert into tblChoferes (clave, nombre, idEmpresa, idSucursal, numLicenciaConductor, fechaExpira) values (8, 'LUIS DIAZ', 1, 1, 'LIC-8', dateadd(day, 20, " + hoy + "))");

            aplicacion.Ejecutar(AlertasDePlacas);

            string[] respuesta = ((string)aplicacion.Dato("respuesta")).Split('\n');
            var tipo = typeof(System.Collections.Generic.List<AlertasMantenimientoVehiculos>);
            var licencias = (System.Collections.Generic.List<AlertasMantenimientoVehiculos>)JsonManager.ConvertJsonToObject(tipo, respuesta[0]);
            // Id 1 is the row id of the first driver inserted, JUAN PEREZ.
            Assert.Equal(new object[] { 1, "JUAN PEREZ", "LIC-7" }, new object[] { Assert.Single(licencias).Id, licencias[0].PersonalVehiculoNombre, licencias[0].Licencia });
            var antes = (System.Collections.Generic.List<AlertasMantenimientoVehiculos>)JsonManager.ConvertJsonToObject(tipo, respuesta[1]);
            // The overdue vehicle comes first, with Estado True; vehicle 1, inside its reminder
            // window, follows with False.
            Assert.Equal("3:SMX-3:True|1:SMX-1:False", string.Join("|", antes.ConvertAll(a => a.Id + ":" + a.Placa + ":" + a.Estado)));
            var despues = (System.Collections.Generic.List<AlertasMantenimientoVehiculos>)JsonManager.ConvertJsonToObject(tipo, respuesta[2]);
            // After vehicle 3's renewal only the vehicle inside its reminder window is left.
            Assert.Equal("SMX-1", Assert.Single(despues).Placa);
        }

        [Fact]
        public void OrdenDeSalidaSeGuardaDaElFolioSiguienteYSeImprime()
        {
            Ejecutar("insert into tblEmpresas (clave, nombre, rfc) values (1, 'EMPRESA PRUEBA', 'EPR010101AAA')");
            Ejecutar("insert into tblSucursales (clave, nombre, idEmpresa) values (1, 'MATRIZ', 1)");

            // Only the company and branch are seeded, so the saved order is the first one and its
            // folio 1 makes the next folio 2.
            aplicacion.Ejecutar(GuardarEImprimir);

            // The save answer is this literal text, with the saved folio as its message.
            Assert.Equal("{success:true,message:'1'}", (string)aplicacion.Dato("guardada"));
            Assert.Equal("2", (string)aplicacion.Dato("folio"));
            string textos = (string)aplicacion.Dato("textos");
            Assert.Contains("TALLER RAMIREZ", textos);
            Assert.Contains("AFINACION", textos);
        }

        /// <summary>
        /// Asks for the phone list, then for the last location of vehicle 1. The two answers are
        /// joined with "\n".
        /// </summary>
        static void ListarCelulares()
        {
            EnPeticion(() => new SuperADMINISTRADOR.Web.Controllers.VentasController().ObtenerListaCelulares());
            string lista = (string)AppDomain.CurrentDomain.GetData("respuesta");
            EnPeticion(() => new SuperADMINISTRADOR.Web.Controllers.VentasController().ObtenerUltimaUbicacion(1));
            AppDomain.CurrentDomain.SetData("respuesta", lista + "\n" + AppDomain.CurrentDomain.GetData("respuesta"));
        }

        [Fact]
        public void LaListaDeCelularesDaCadaTelefonoUnaVezYElVehiculoSuUltimaUbicacion()
        {
            Ejecutar("insert into tblEmpresas (clave, nombre, rfc) values (1, 'EMPRESA PRUEBA', 'EPR010101AAA')");
            Ejecutar("insert into tblSucursales (clave, nombre, idEmpresa) values (1, 'MATRIZ', 1)");
            // Vehicle 1 carries phone 8181111111, which matches two of the GPS rows below by name.
            Ejecutar("insert into tblVehiculos (clave, nombre, idEmpresa, idSucursal, celularGPS) values (1, 'CAMIONETA', 1, 1, '8181111111')");
            Ejecutar("insert into tblDispositivosGPS (nombre, latitud, longitud, velocidad, fechaHora) values ('8181111111', '25.67', '-100.31', '40', '20260310 10:00')");
            Ejecutar("insert into tblDispositivosGPS (nombre, latitud, longitud, velocidad, fechaHora) values ('8181111111', '25.68', '-100.32', '35', '20260310 10:05')");
            // A second phone with no vehicle, which still has to appear once in the phone list.
            Ejecutar("insert into tblDispositivosGPS (nombre, latitud, longitud, velocidad, fechaHora) values ('8182222222', '25.70', '-100.30', '0', '20260310 10:06')");

            aplicacion.Ejecutar(ListarCelulares);

            string[] respuesta = ((string)aplicacion.Dato("respuesta")).Split('\n');
            var lista = (System.Collections.Generic.List<ConsultaGenerica>)JsonManager.ConvertJsonToObject(typeof(System.Collections.Generic.List<ConsultaGenerica>), respuesta[0]);
            // Three GPS rows hold two distinct phone names, and each is expected once.
            Assert.Equal("8181111111|8182222222", string.Join("|", lista.ConvertAll(c => c.Nombre).OrderBy(n => n)));
            var ultima = (DispositivoGPS)JsonManager.ConvertJsonToObject(typeof(DispositivoGPS), respuesta[1]);
            // The 10:05 row is the later of the two for phone 8181111111, so its values are the
            // last location.
            Assert.Equal(new object[] { "25.68", "-100.32", "35", new DateTime(2026, 3, 10, 10, 5, 0) }, new object[] { ultima.Latitud, ultima.Longitud, ultima.Velocidad, ultima.FechaHora });
        }
        /// <summary>
        /// Saves two tyres through the generic catalogue, mounts and then changes a tyre on vehicle
        /// 1, asks where tyre 2 is mounted, and changes the battery. It then prints the tyre
        /// history and the battery history. "respuesta" ends up holding the assignment answer
        /// followed by one "\n"-led block per print.
        /// </summary>
        static void CambiarLlantasYBateriaEImprimir()
        {
            var dominio = AppDomain.CurrentDomain;
            // The tyres' catalogue (the vehicle screen's generic catalogue) saves two tyres.
            var catalogo = new List<Llanta> { new Llanta { Clave = 1, Nombre = "MICHELIN 7.50", Rendimiento = 60000 }, new Llanta { Clave = 2, Nombre = "FIRESTONE 7.50", Rendimiento = 50000 } };
            // The catalogue takes the entity name, a list name and the Base64-encoded JSON list,
            // plus an empty last argument.
            EnPeticion(() => new SuperADMINISTRADOR.Web.Controllers.ControlController().GuardarActualizarCatalogoSL("Llanta", "ListaLlanta",
                VelleLio.Base.Security.EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(catalogo)), ""));
            var c = new SuperADMINISTRADOR.Web.Controllers.VehiculosController();
            // The vehicle screen's tyre popup: T-1 mounted on the front left, then changed for T-2; the battery popup.
            EnPeticion(() => c.GuardarHistoricoLlanta(1, 0, 1, "MONTAJE", "idLlanta1", 20000));
            // The second call names tyre 1 as the one taken off and tyre 2 as the one put on, in
            // the same "idLlanta1" column. The test reads this change back with posicion E1I2 and
            // the vehicle's idLlanta1 set to 2.
            EnPeticion(() => c.GuardarHistoricoLlanta(1, 1, 2, "PONCHADURA", "idLlanta1", 35000));
            // Its answer is expected to name vehicle 1, CAMIONETA REPARTO, where tyre 2 was just
            // mounted.
            EnPeticion(() => c.BuscarLLantaAsignada(2, 2));
            string asignada = (string)dominio.GetData("respuesta");
            // After this, vehicle 1's serieBateria reads LTH-2 and the battery history keeps LTH-1
            // as the previous one.
            EnPeticion(() => c.GuardarHistoricoBateria(1, "LTH-1", "LTH-2", "DESCARGADA"));
            // The print filter takes dates as yyyy/MM/dd; textos gathers the texts of both prints.
            string hoy = DateTime.Today.ToString("yyyy/MM/dd"), textos = "";
            // The first pass prints tyres and the second prints batteries, each in a request of
            // its own. Both lambdas append to the same captured textos, which is read after the
            // loop.
            foreach (bool llantas in new[] { true, false })
                EnPeticion(() =>
                {
                    // The screen sends its values joined in one string; its filter names the vehicle's key.
                    var v = ConContexto(new SuperADMINISTRADOR.Web.Controllers.VehiculosController());
                    // Both actions share one signature, and the cast on the first branch gives the
                    // conditional expression its Func type.
                    Func<string[], System.Web.Mvc.ActionResult> imprimir = llantas ? (Func<string[], System.Web.Mvc.ActionResult>)v.GuardarParametrosHistoricoLLantas : v.GuardarParametrosHistoricoBaterias;
                    // The where clause limits the print to vehicle key 1, which keeps vehicle 2's
                    // change ("OTRO VEHICULO") out of the tyre print.
                    imprimir(new[] { "HISTORICO|" + hoy + "|" + hoy + "|1|1|1|False|False| where ( v.clave = 1 ) |DEL DIA" });
                    new VelleLio.Base.View.SessionManager().idEmpresa = null;
                    var vista = (ViewResult)ConContexto(new SuperADMINISTRADOR.Web.Controllers.ReportesController()).Visualizador();
                    var pdf = new MemoryStream();
                    new PdfExport().Export(((ActiveReport)vista.ViewData["Report"]).Document, pdf);
                    textos += "\n" + string.Join("|", TextoPdf.Textos(pdf.ToArray()));
                    return new EmptyResult();
                });
            // Splitting on "\n" later gives the assignment answer, the tyre print's texts and the
            // battery print's texts, in that order.
            dominio.SetData("respuesta", asignada + textos);
        }

        [Fact]
        public void LosCambiosDeLlantasYBateriaQuedanEnSuHistoricoYSeImprimen()
        {
            Ejecutar("insert into tblEmpresas (clave, nombre, rfc) values (1, 'EMPRESA PRUEBA', 'EPR010101AAA')");
            Ejecutar("insert into tblSucursales (clave, nombre, idEmpresa) values (1, 'MATRIZ', 1)");
            Ejecutar("insert into tblVehiculos (clave, nombre, idEmpresa, idSucursal, odometro, serieBateria) values (1, 'CAMIONETA REPARTO', 1, 1, 20000, 'LTH-1')");
            Ejecutar("insert into tblVehiculos (clave, nombre, idEmpresa, idSucursal) values (2, 'TORTON', 1, 1)");
            // A change of the other vehicle, which the filter leaves out.
            Ejecutar("insert into tblHistoricoLLantas (idVehiculo, idLlantaAnt, idLlantaAct, fechaCambio, motivo, posicion) values (2, 4, 3, getdate(), 'OTRO VEHICULO', 'E2I1')");

            aplicacion.Ejecutar(CambiarLlantasYBateriaEImprimir);

            string[] respuesta = ((string)aplicacion.Dato("respuesta")).Split('\n');
            Assert.Contains("Vehículo: 1 CAMIONETA REPARTO", respuesta[0]);
            // The row whose current tyre is 2 keeps position E1I2, and the vehicle it joins to now
            // has idLlanta1 = 2.
            Assert.Equal("E1I2:2", Consultar("select posicion, idLlanta1 from tblHistoricoLLantas h inner join tblVehiculos v on v.id = h.idVehiculo where h.idLlantaAct = 2"));
            Assert.Equal("LTH-2:LTH-1", Consultar("select serieBateria, (select bateriaAnt from tblHistoricoBaterias) from tblVehiculos where id = 1"));
            foreach (string texto in new[] { "MONTAJE", "PONCHADURA", "MICHELIN 7.50", "FIRESTONE 7.50", "E1I2", "CAMIONETA REPARTO", "HISTORICO" })
                Assert.Contains(texto, respuesta[1]);
            Assert.DoesNotContain("OTRO VEHICULO", respuesta[1]);
            foreach (string texto in new[] { "LTH-1", "LTH-2", "DESCARGADA" })
                Assert.Contains(texto, respuesta[2]);
        }
        /// <summary>
        /// Saves a vehicle with three scheduled services, reads the due alerts, records the tune-up
        /// as done, and reads the alerts again. It then prints the dashboard, the verifier and the
        /// 90-day schedule. The seven answers are joined with "\n" in that order.
        /// </summary>
        static void ServiciosProgramados()
        {
            var dominio = AppDomain.CurrentDomain;
            // The seeded periods DIAS and MESES get row ids 1 and 2 in insert order, whatever
            // their claves.
            var periodoDias = new PeriodoRepiteServicioVehiculo { Id = 1 };
            var periodoMeses = new PeriodoRepiteServicioVehiculo { Id = 2 };
            // The vehicle screen saves its scheduled services with it: a tune-up in 5 days (reminded 10 days before,
            // repeated every 6 months), an oil change at 20,000 km (reminded 1,000 km before; the odometer is at
            // 19,500) and a rotation in 60 days (reminded a month before).
            var vehiculo = new Vehiculo
            {
                Empresa = new EmpresaDTO { Id = 1 }, Sucursal = new SucursalDTO { Id = 1 }, Clave = 1, Nombre = "CAMIONETA REPARTO", Odometro = 19500,
                ServiciosProgramados = new List<ServicioProgramadoDetalle>
                {
                    new ServicioProgramadoDetalle { TipoServicio = new ServicioVehiculo { Id = 1 }, FechaSiguienteServicio = DateTime.Today.AddDays(5), UnidadRecordar = 10, FrecuenciaRecordar = periodoDias, Repetir = true, UnidadRepetir = 6, Frecuencia = periodoMeses, Costo = 850 },
                    new ServicioProgramadoDetalle { TipoServicio = new ServicioVehiculo { Id = 2 }, OdometroServicio = 20000, NumeroOdometroRecordar = 1000, RepetirPorOdometro = 10000, Frecuencia = periodoDias },
                    new ServicioProgramadoDetalle { TipoServicio = new ServicioVehiculo { Id = 3 }, FechaSiguienteServicio = DateTime.Today.AddDays(60), UnidadRecordar = 1, FrecuenciaRecordar = periodoMeses, Frecuencia = periodoDias },
                }
            };
            // The services go inside the vehicle's JSON, so a single save stores them all; its
            // first five characters are expected to be "true|".
            EnPeticion(() => ConContexto(new SuperADMINISTRADOR.Web.Controllers.ConfigController())
                .GrabarEntidad(VelleLio.Base.Security.EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(vehiculo)), "Vehiculo"));
            string guardado = ((string)dominio.GetData("respuesta")).Substring(0, 5);
            var c = new SuperADMINISTRADOR.Web.Controllers.ConfiguracionController();
            // Expected here: the oil change (alert odometer 20000 − 1000 = 19000) and the tune-up
            // (due in 5 days, reminded 10 days before). The rotation is left out because it is due
            // in 60 days against a one-month reminder.
            EnPeticion(() => c.ObtenerAlertasMantenimientoServiciosVehiculos(1, 1));
            string antes = (string)dominio.GetData("respuesta");
            // The tune-up alert is sent back to the action exactly as it was listed, found by its
            // service name.
            var afinacion = ((List<AlertasMantenimientoVehiculos>)JsonManager.ConvertJsonToObject(typeof(List<AlertasMantenimientoVehiculos>), antes)).Find(a => a.ServicioNombre == "AFINACION");
            // The home page's popup records the tune-up as done today.
            var hecho = new ServicioVehiculoRealizado { Fecha = DateTime.Today, TipoServicioVehiculo = new ServicioVehiculo { Id = 1 }, Odometro = 19500, Costo = 850, Observaciones = "TALLER" };
            EnPeticion(() =>
            {
                // The request filter begins the session's transaction, whose commit saves the vehicle.
                NHibernateHelper.Instance.BeginTransactionOn(new VelleLio.Base.View.SessionManager().currentDataBase);
                // Both arguments are Base64-encoded JSON: the alert being closed and the service
                // done. The answer is expected to be "{success:true}".
                return c.ActualizarAlertaMantenimientoServiciosVehiculos(VelleLio.Base.Security.EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(afinacion)),
                    VelleLio.Base.Security.EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(hecho)));
            });
            string actualizado = (string)dominio.GetData("respuesta");
            // Afterwards only the oil change is due, since the tune-up's next date has moved six
            // months ahead.
            EnPeticion(() => c.ObtenerAlertasMantenimientoServiciosVehiculos(1, 1));
            string despues = (string)dominio.GetData("respuesta");
            // The home page prints the services due.
            EnPeticion(() =>
            {
                // ImprimirServicios follows the same print-then-viewer steps that ImprimirPdf
                // wraps, but inline.
                ConContexto(new SuperADMINISTRADOR.Web.Controllers.VehiculosController()).ImprimirServicios();
                new VelleLio.Base.View.SessionManager().idEmpresa = null;
                var vista = (ViewResult)ConContexto(new SuperADMINISTRADOR.Web.Controllers.ReportesController()).Visualizador();
                var pdf = new MemoryStream();
                new PdfExport().Export(((ActiveReport)vista.ViewData["Report"]).Document, pdf);
                dominio.SetData("textos", string.Join("|", TextoPdf.Textos(pdf.ToArray())));
                return new EmptyResult();
            });
            string tablero = (string)dominio.GetData("textos");
            // The maintenance verifier prints the services due on today's date.
            string verificador = ImprimirPdf(() => ConContexto(new SuperADMINISTRADOR.Web.Controllers.VehiculosController()).VerificadorServiciosMantenimiento(
                new[] { "VERIFICADOR DE SERVICIOS|" + DateTime.Today.ToString("yyyy/MM/dd") + "|1|1|1|False|False| | AL DIA" }));
            // The vehicle's schedule print of the next 90 days: the rotation (in 60 days), not the tune-up done (in 6 months).
            string programa = ImprimirPdf(() => ConContexto(new SuperADMINISTRADOR.Web.Controllers.VentasController()).ImprimirProgramaServiciosVehiculo(
                1, DateTime.Today.ToString("yyyyMMdd"), DateTime.Today.AddDays(90).ToString("yyyyMMdd"), "PROGRAMA DE SERVICIOS", " PROXIMOS 90 DIAS"));
            // The parts land at indexes 0 to 6 of the test's split, so this order must match the
            // assertions.
            dominio.SetData("respuesta", string.Join("\n", guardado, antes, actualizado, despues, tablero, verificador, programa));
        }

        /// <summary>A print action then Reportes/Visualizador, as the client opens the viewer: the PDF's texts.</summary>
        static string ImprimirPdf(Action imprimir)
        {
            // The print action and the viewer run inside one request. The texts go out under
            // "textos" because the lambda itself must return an action result.
            EnPeticion(() =>
            {
                imprimir();
                new VelleLio.Base.View.SessionManager().idEmpresa = null;
                var vista = (ViewResult)ConContexto(new SuperADMINISTRADOR.Web.Controllers.ReportesController()).Visualizador();
                var pdf = new MemoryStream();
                new PdfExport().Export(((ActiveReport)vista.ViewData["Report"]).Document, pdf);
                AppDomain.CurrentDomain.SetData("textos", string.Join("|", TextoPdf.Textos(pdf.ToArray())));
                return new EmptyResult();
            });
            // Read after the request ends; a later call to ImprimirPdf overwrites this key.
            return (string)AppDomain.CurrentDomain.GetData("textos");
        }

        [Fact]
        public void LosServiciosProgramadosPorVencerAparecenHastaQueSeRealizan()
        {
            Ejecutar("insert into tblEmpresas (clave, nombre, rfc) values (1, 'EMPRESA PRUEBA', 'EPR010101AAA')");
            Ejecutar("insert into tblSucursales (clave, nombre, idEmpresa) values (1, 'MATRIZ', 1)");
            // The periods get claves 1 and 3, but the entities above refer to them by row ids 1
            // and 2.
            Ejecutar("insert into tblPeriodosRepiteServicioVehiculo (clave, nombre) values (1, 'DIAS')");
            Ejecutar("insert into tblPeriodosRepiteServicioVehiculo (clave, nombre) values (3, 'MESES')");
            // count(*) + 1 numbers the services 1, 2 and 3 in this order, the ids that
            // TipoServicio uses in the schedule.
            foreach (string servicio in new[] { "AFINACION", "CAMBIO DE ACEITE", "ROTACION" })
                Ejecutar("insert into tblServiciosVehiculos (clave, nombre) select count(*) + 1, '" + servicio + "' from tblServiciosVehiculos");

            aplicacion.Ejecutar(ServiciosProgramados);

            string[] respuesta = ((string)aplicacion.Dato("respuesta")).Split('\n');
            Assert.Equal("true|", respuesta[0]);
            var tipo = typeof(List<AlertasMantenimientoVehiculos>);
            var antes = (List<AlertasMantenimientoVehiculos>)JsonManager.ConvertJsonToObject(tipo, respuesta[1]);
            // The oil change comes first with its 19000 alert odometer; the date-based tune-up
            // carries 0 as its alert odometer.
            Assert.Equal("CAMBIO DE ACEITE:19000:False|AFINACION:0:False", string.Join("|", antes.ConvertAll(a => a.ServicioNombre + ":" + a.OdometroAlerta + ":" + a.Estado)));
            Assert.Equal("{success:true}", respuesta[2]);
            var despues = (List<AlertasMantenimientoVehiculos>)JsonManager.ConvertJsonToObject(tipo, respuesta[3]);
            Assert.Equal("CAMBIO DE ACEITE", Assert.Single(despues).ServicioNombre);
            Assert.True(respuesta[4].Contains("CAMBIO DE ACEITE") && !respuesta[4].Contains("AFINACION"), respuesta[4]);
            Assert.True(respuesta[5].Contains("VERIFICADOR DE SERVICIOS") && respuesta[5].Contains("CAMBIO DE ACEITE") && respuesta[5].Contains("19000"), respuesta[5]);
            Assert.True(respuesta[6].Contains("PROGRAMA DE SERVICIOS") && respuesta[6].Contains("ROTACION") && !respuesta[6].Contains("AFINACION"), respuesta[6]);
            // Each table holds one matching row, so the cross join yields one pair: the next
            // tune-up date six months from today, and the cost recorded as done, which reads back
            // as 850.000000.
            Assert.Equal(DateTime.Today.AddMonths(6).ToString("yyyyMMdd") + ":850.000000", Consultar(
                "select convert(varchar, sp.fechaSiguienteServicio, 112), r.costo from tblServiciosProgramadosDetalle sp, tblServiciosVehiculosRealizados r where sp.idServicioVehiculo = 1 and r.idVehiculo = 1"));
        }
        static void ComparativoAnual()
        {
            // The filter limits the comparison to vehicle key 1, for 2025 against 2026; the
            // print's texts become "respuesta".
            AppDomain.CurrentDomain.SetData("respuesta", ImprimirPdf(() => ConContexto(new SuperADMINISTRADOR.Web.Controllers.VehiculosController())
                .VehiculoAnualizado(" where v.clave = 1 ", "COMPARATIVO DE VEHICULOS", 1, 1, "2025", "2026", "False")));
        }

        [Fact]
        public void ElComparativoAnualDaLasComprasDeCombustibleDelVehiculoPorMesDeAmbosAnios()
        {
            Ejecutar("insert into tblEmpresas (clave, nombre, rfc) values (1, 'EMPRESA PRUEBA', 'EPR010101AAA')");
            Ejecutar("insert into tblSucursales (clave, nombre, idEmpresa) values (1, 'MATRIZ', 1)");
            Ejecutar("insert into tblVehiculos (clave, nombre, idEmpresa, idSucursal) values (1, 'CAMIONETA REPARTO', 1, 1)");
            Ejecutar("insert into tblVehiculos (clave, nombre, idEmpresa, idSucursal) values (2, 'TORTON', 1, 1)");
            // Only document kind 1 is marked as a fuel voucher; FACTURA is the other kind, whose
            // purchase must be left out.
            Ejecutar("insert into tblDocumentosCompras (clave, nombre, seUsaraParaValeCombustible) values (1, 'VALE COMBUSTIBLE', 1)");
            Ejecutar("insert into tblDocumentosCompras (clave, nombre) values (2, 'FACTURA')");
            // March of both years; a cancelled voucher, a purchase of another kind and the other vehicle's are left out.
            foreach (string compra in new[] { "1, '20250310', 1000, null, 1", "1, '20260312', 1250, null, 1", "1, '20260315', 700, '20260316', 1", "2, '20260315', 900, null, 1", "1, '20260315', 600, null, 2" })
                Ejecutar("insert into tblDocumentosComprasEmitidos (idDocumentoCompra, fechaEmision, subtotal, fechaCancelacion, idVehiculo, idEmpresa, idSucursal, serie, folio) values (" + compra + ", 1, 1, 'A', 1)");

            aplicacion.Ejecutar(ComparativoAnual);

            string pdf = (string)aplicacion.Dato("respuesta");
            Assert.True(pdf.Contains("COMPARATIVO DE VEHICULOS DEL 2025 Y 2026") && pdf.Contains("CAMIONETA REPARTO") && pdf.Contains("MARZO"), pdf);
            // 250 is 1250 minus 1000, the change from one March to the next.
            Assert.True(pdf.Contains("1000") && pdf.Contains("1250") && pdf.Contains("250") && pdf.Contains("25"), pdf);
            // 1950 would mean the cancelled 700 was added to 1250, and 1850 would mean vehicle 2's
            // 600 was added.
            Assert.False(pdf.Contains("TORTON") || pdf.Contains("1950") || pdf.Contains("1850"), pdf);
        }

        static void RutaDeEntrega()
        {
            // Asks for the route of load 1; the answer stays under "respuesta" for the test.
            EnPeticion(() => new SuperADMINISTRADOR.Web.Controllers.VehiculosController().ObtenerRutasEntregar(1));
        }

        [Fact]
        public void LaRutaDeUnaCargaSaleDeLaSucursalYPasaPorLosDomiciliosDeSusFacturas()
        {
            // The five addresses get ids 1 to 5: company, branch, ACME, BETA and BETA's consignee,
            // as the inserts below point to them.
            Ejecutar("insert into tblDirecciones (geneCalle, geneNumeroExterior, geneCiudad, geneEstadoNombre, genePaisNombre) values ('AV CONSTITUCION', '1', 'MONTERREY', 'NUEVO LEON', 'MEXICO'), " +
                "('CALLE MATRIZ', '100', 'MONTERREY', 'NUEVO LEON', 'MEXICO'), ('JUAREZ', '10', 'MONTERREY', 'NUEVO LEON', 'MEXICO'), ('HIDALGO', '20', 'APODACA', 'NUEVO LEON', 'MEXICO'), ('MORELOS', '5', 'SANTA CATARINA', 'NUEVO LEON', 'MEXICO')");
            Ejecutar("insert into tblEmpresas (clave, nombre, rfc, idDireccion) values (1, 'EMPRESA PRUEBA', 'EPR010101AAA', 1)");
            Ejecutar("insert into tblSucursales (clave, nombre, idEmpresa, idDireccion) values (1, 'MATRIZ', 1, 2)");
            Ejecutar("insert into tblClientes (clave, nombre, idDireccion) values (1, 'ACME', 3), (2, 'BETA', 4)");
            Ejecutar("insert into tblConsignadosA (clave, nombre, idDireccion) values (1, 'BODEGA BETA', 5)");
            Ejecutar("insert into tblVehiculos (clave, nombre, idEmpresa, idSucursal) values (1, 'CAMIONETA REPARTO', 1, 1)");
            Ejecutar("insert into tblChoferes (clave, nombre, idEmpresa, idSucursal) values (7, 'JUAN PEREZ', 1, 1)");
            // ACME's invoice goes to its address; BETA's to its consignee's. Another load's invoice is left out.
            Ejecutar("insert into tblDocumentosVentasEmitidos (folio, serie, idDocumentoVenta, idEmpresa, idSucursal, idCliente, idConsignadoA) values (1, 'A', 1, 1, 1, 1, null), (2, 'A', 1, 1, 1, 2, 1), (3, 'A', 1, 1, 1, 1, null)");
            Ejecutar("insert into tblCargaVehiculo (idEmpresa, idSucursal, idVehiculo, idChofer, fecha) values (1, 1, 1, 1, '20260310'), (1, 1, 1, 1, '20260311')");
            // Load 1 delivers A1 and A2; A3 belongs to load 2 and is expected to stay out of the
            // route.
            Ejecutar("insert into tblCargaEntrega (idCargaVehiculo, comprobanteId, serieFolio, clienteClave, clienteNombre) values (1, 1, 'A1', 1, 'ACME'), (1, 2, 'A2', 2, 'BETA'), (2, 3, 'A3', 1, 'ACME')");

            aplicacion.Ejecutar(RutaDeEntrega);

            var paradas = (ListaFacturasDireccionRutas)JsonManager.ConvertJsonToObject(typeof(ListaFacturasDireccionRutas), (string)aplicacion.Dato("respuesta"));
            // The first stop is the branch's address with no folio. A1 stops at ACME's address,
            // and A2 stops at the consignee's address rather than BETA's own HIDALGO 20.
            Assert.Equal(":CALLE MATRIZ 100|A1:JUAREZ 10|A2:MORELOS 5", string.Join("|", paradas.Select(p => p.SerieFolio + ":" + p.Calle + " " + p.Numero)));
            // The stop at index 2 carries the load's vehicle and driver names along with the
            // consignee's city.
            Assert.Equal(new object[] { "CAMIONETA REPARTO", "JUAN PEREZ", "SANTA CATARINA" }, new object[] { paradas[2].VehiculoNombre, paradas[2].ChoferNombre, paradas[2].Ciudad });
        }
    }
}
