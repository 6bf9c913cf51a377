// CRM jobs through the controller actions: a prospect saved (Crm/GuardarProspecto, with its address) and found by
// its key (Crm/BuscarProspectoPorClave).
using System;
using System.Collections.Generic;
using System.Linq;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Tests.SqlServer;
using SuperADMINISTRADOR.Tests.Tesoreria;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Data;
using VelleLio.Infraestructure.Services;
using Xunit;

namespace SuperADMINISTRADOR.Tests.Crm
{
    /// <summary>
    /// Shares the "Web" collection with the report tests, so xUnit runs them one at a time. The
    /// class fixture server is built once for the class and handed to the base with this class's
    /// own string.
    /// </summary>
    [Collection("Web")]
    public class CrmTests : PruebasPorPeticion, IClassFixture<StandInServer>
    {
        public CrmTests(StandInServer server) : base(server, "PRUEBACRM") { }

        /// <summary>
        /// Static because it runs through aplicacion.Ejecutar, and everything the test checks is
        /// left in AppDomain data. Each EnPeticion overwrites "respuesta", so a response that must
        /// survive is first copied to its own slot ("primero", "encontrado").
        /// </summary>
        static void GuardarProspectos()
        {
            // The country and state the screen names come from the postal-code catalogue of the application.
            var codigos = new ServiciosCodigoPostal(new CodigoPostalDAO(), new PaisDAO(), new EstadoDAO(), new MunicipioDAO(), new CiudadDAO());
            // Country 1 is saved first because the state below hangs on the country's id, which is
            // looked up by the same name the prospect later passes.
            codigos.GuardarActualizarPaisesSL(new List<VelleLio.Infraestructure.Core.Pais> { new VelleLio.Infraestructure.Core.Pais { Clave = 1, Nombre = "MEXICO" } });
            // The state's clave "19" and its name match the 19 and the state name that the
            // prospect's address sends.
            codigos.GuardarActualizarEstadosSL(new List<EstadoPais> { new EstadoPais { Clave = "19", Nombre = "NUEVO LEON", Abreviacion = "NL" } }, codigos.ObtenerPaisPorNombre("MEXICO").Id);
            var crm = new SuperADMINISTRADOR.Web.Controllers.CrmController();
            // Id 0 saves a new prospect with no key passed, so the key is assigned on saving. The
            // response is copied to "primero" right after.
            EnPeticion(() => crm.GuardarProspecto(0, "ANA LOPEZ", "FERRETERA DEL NORTE", "VISITA", "FNO010101AAA", "COMPRAS", "8180000000", "ana@ferretera.mx", "COMPRAS", 1, "MEXICO", 19, "NUEVO LEON", "JUAREZ", "MONTERREY", "64000", "CENTRO", "", "MONTERREY", "", "100"));
            AppDomain.CurrentDomain.SetData("primero", AppDomain.CurrentDomain.GetData("respuesta"));
            // The second prospect is expected to get key 2, the next after the first.
            EnPeticion(() => crm.GuardarProspecto(0, "LUIS PEREZ", "ABARROTES PEREZ", "", "APE010101AAA", "DUEÑO", "8181111111", "luis@perez.mx", "", 1, "MEXICO", 19, "NUEVO LEON", "HIDALGO", "MONTERREY", "64000", "CENTRO", "", "MONTERREY", "", "5"));
            // Searches company 1, branch 1, key 2, which is the second prospect; the answer is
            // kept in "encontrado".
            EnPeticion(() => crm.BuscarProspectoPorClave(1, 1, 2));
            AppDomain.CurrentDomain.SetData("encontrado", AppDomain.CurrentDomain.GetData("respuesta"));
            // Key 3 was never saved. Its failure stays in "respuesta" and is the last thing
            // checked.
            EnPeticion(() => crm.BuscarProspectoPorClave(1, 1, 3));
        }

        [Fact]
        public void ProspectoSeGuardaConClaveSiguienteYSeEncuentra()
        {
            // Company 1, branch 1 and a user with key 1, to which the saved and searched prospects
            // point.
            Ejecutar("insert into tblEmpresas (clave, nombre, rfc) values (1, 'EMPRESA PRUEBA', 'EPR010101AAA')");
            Ejecutar("insert into tblSucursales (clave, nombre, idEmpresa) values (1, 'MATRIZ', 1)");
            Ejecutar("insert into tblUsuarios (clave, nombre, claveAcceso, idEmpresa, idSucursal) values (1, 'VENDEDOR', 'vendedor', 1, 1)");

            aplicacion.Ejecutar(GuardarProspectos);

            Assert.Equal("{success:true}", (string)aplicacion.Dato("primero"));
            string encontrado = (string)aplicacion.Dato("encontrado");
            Assert.StartsWith("{success:true, message:'", encontrado);
            // The found prospect's JSON sits inside the message. The prefix "{success:true,
            // message:'" is 24 characters and the closing "'}" is 2, so Substring(24, Length − 26)
            // keeps only the object.
            var prospecto = (Prospecto)JsonManager.ConvertJsonToObject(typeof(Prospecto), encontrado.Substring(24, encontrado.Length - 26));
            // Comparing arrays reports every mismatched field in one failure. Calle shows the
            // address was saved with the prospect, and Activo that a new prospect starts active.
            Assert.Equal(new object[] { 2, "LUIS PEREZ", "ABARROTES PEREZ", "HIDALGO", true }, new object[] { prospecto.Clave, prospecto.Nombre, prospecto.NombreEmpresa, prospecto.Direccion.Calle, prospecto.Activo });
            // The search for key 3 answers with the not-found message, not an empty success.
            Assert.Equal("{success:false, message:'El Prospecto indicado no existe.'}", (string)aplicacion.Dato("respuesta"));
        }
        static void MenuCrm()
        {
            // One request to the CRM menu action; its JSON-like text is left in "respuesta".
            EnPeticion(() => new SuperADMINISTRADOR.Web.Controllers.ConfiguracionController().CargarMenuCRM());
        }

        /// <summary>
        /// The CRM menu (015 IniciarMenuCRM: Configuracion/CargarMenuCRM): the groups of MenuCRM.xml with their screens,
        /// each screen the user's profile names (tblPerfilesMenusCRM) with its permissions.
        /// </summary>
        [Fact]
        public void ElMenuDelCrmLlevaLosPermisosDelPerfil()
        {
            // Profile 1 grants screen 11 consultation only, enabled and not hidden. No row exists
            // for screen 10.
            Ejecutar("insert into tblPerfiles (clave, nombre, accesoWeb, noUsarCosto) values (1, 'VENTAS', 0, 0)");
            Ejecutar("insert into tblPerfilesMenusCRM (idPerfil, idMenu, mantenimiento, consulta, habilitado, oculto) values (1, 11, 0, 1, 1, 0)");
            Ejecutar("insert into tblUsuarios (clave, nombre, claveAcceso, idPerfil) values (1, 'VENDEDOR', 'vendedor', 1)");

            aplicacion.Ejecutar(MenuCrm);

            string menu = (string)aplicacion.Dato("respuesta");
            // Screen 10 has no profile row, so it appears in its group with no permission fields.
            // The text is compared character for character, so spacing and quoting matter.
            Assert.StartsWith("[{idLink: 1,text:\"Actividades\",nivel:1, Ayuda:'',menu:[{idLink: 10,text:\"Reuniones\",nombreTab:'Reuniones'},", menu);
            // Screen 11 carries the profile row's values: consulta true, mantenimiento false,
            // oculto false, and activado true from habilitado 1.
            Assert.Contains("{idLink: 11,text:\"Llamadas\",consulta:true,mantenimiento:false,oculto:false,nombreTab:'Llamadas', Ayuda:'',activado:true}", menu);
        }

        /// <summary>
        /// Saves profile 1 twice through the generic save and then loads the menu. The two save
        /// results share the first line of "respuesta" and the menu follows on the next.
        /// </summary>
        static void GuardarPerfilConMenusCrm()
        {
            // The profiles' screen (015 Configuracion/PerfilesMenus) sends every CRM screen of its tree with the profile.
            var perfil = new Perfil
            {
                Clave = 1, Nombre = "VENTAS", Menus = new List<PerfilMenu>(),
                MenusCRM = new List<PerfilMenuCRM> { new PerfilMenuCRM(10, true, true, true, false), new PerfilMenuCRM(11, false, true, true, false) },
            };
            // Builds a fresh controller for each save when called, inside EnPeticion, so
            // HttpContext.Current is that request's context.
            Func<SuperADMINISTRADOR.Web.Controllers.ConfigController> config = () =>
            {
                // What the request filter does: the save's collections are written when its transaction commits.
                VelleLio.Base.Data.NHibernateHelper.Instance.BeginTransactionOn(new SessionManager().currentDataBase);
                var c = new SuperADMINISTRADOR.Web.Controllers.ConfigController();
                c.ControllerContext = new System.Web.Mvc.ControllerContext(new System.Web.HttpContextWrapper(System.Web.HttpContext.Current), new System.Web.Routing.RouteData(), c);
                return c;
            };
            // GrabarEntidad takes the entity's JSON encoded in Base64 together with the entity's
            // name.
            EnPeticion(() => config().GrabarEntidad(VelleLio.Base.Security.EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(perfil)), "Perfil"));
            // Keeps only the first five characters of each save's answer, "true|" on success.
            string guardado = ((string)AppDomain.CurrentDomain.GetData("respuesta")).Substring(0, 5);
            // Saved again with screen 11 taken away: the profile keeps one screen.
            perfil.Id = 1;
            // Screen 11 is sent again with every flag false. Because Id is now 1, the save updates
            // profile 1 rather than adding a second one.
            perfil.MenusCRM = new List<PerfilMenuCRM> { new PerfilMenuCRM(10, true, true, true, false), new PerfilMenuCRM(11, false, false, false, false) };
            EnPeticion(() => config().GrabarEntidad(VelleLio.Base.Security.EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(perfil)), "Perfil"));
            guardado += ((string)AppDomain.CurrentDomain.GetData("respuesta")).Substring(0, 5);
            EnPeticion(() => new SuperADMINISTRADOR.Web.Controllers.ConfiguracionController().CargarMenuCRM());
            // The save results come first and the menu on the next line; the test splits the text
            // on '\n'.
            AppDomain.CurrentDomain.SetData("respuesta", guardado + "\n" + AppDomain.CurrentDomain.GetData("respuesta"));
        }

        [Fact]
        public void LosPermisosDelCrmDeUnPerfilSeGuardanConElPerfil()
        {
            Ejecutar("insert into tblUsuarios (clave, nombre, claveAcceso, idPerfil) values (1, 'VENDEDOR', 'vendedor', 1)");

            aplicacion.Ejecutar(GuardarPerfilConMenusCrm);

            string[] respuesta = ((string)aplicacion.Dato("respuesta")).Split('\n');
            // Both saves answered success.
            Assert.Equal("true|true|", respuesta[0]);
            // Screen 10 keeps its permissions. Screen 11 is still listed, but with every flag
            // false and activado false, matching the habilitado False found in the table below.
            Assert.Contains("{idLink: 10,text:\"Reuniones\",consulta:true,mantenimiento:true,oculto:false,nombreTab:'Reuniones', Ayuda:'',activado:true}", respuesta[1]);
            Assert.Contains("{idLink: 11,text:\"Llamadas\",consulta:false,mantenimiento:false,oculto:false,nombreTab:'Llamadas', Ayuda:'',activado:false}", respuesta[1]);
            // One profile (the second save updated it; it made another before) with both screens.
            Assert.Equal("1:VENTAS", Consultar("select id, nombre from tblPerfiles"));
            Assert.Equal("10:True|11:False", Consultar("select idMenu, habilitado from tblPerfilesMenusCRM where idPerfil = 1 order by idMenu"));
        }

        /// <summary>
        /// Saves a meeting by user 1 that invites users 2 and 3. It then lists meetings for three
        /// users, deactivates the meeting and lists for an invitee again. Each response goes on its
        /// own line.
        /// </summary>
        static void GuardarYListarReuniones()
        {
            // The meetings' screen (015 CRM/PopupReuniones) saves through the generic save, with its invitees.
            var reunion = new Reunion
            {
                Empresa = new EmpresaDTO { Id = 1 }, Sucursal = new SucursalDTO { Id = 1 }, Usuario = new UsuarioDTO { Id = 1 }, Clave = 1, Nombre = "PRESENTACION DE CATALOGO",
                FechaHoraInicio = new DateTime(2026, 3, 12, 10, 0, 0), FechaHoraFinal = new DateTime(2026, 3, 12, 11, 0, 0), Lugar = "OFICINAS DEL CLIENTE",
                Observaciones = "LLEVAR MUESTRAS", RelacionadaA = new RelacionLlamada { Id = 1 }, Cliente = new ClienteDTO { Id = 1 },
                Invitados = new List<ReunionInvitado> { new ReunionInvitado { Usuario = new UsuarioDTO { Id = 2 } }, new ReunionInvitado { Usuario = new UsuarioDTO { Id = 3 } } },
            };
            var crm = new SuperADMINISTRADOR.Web.Controllers.CrmController();
            EnPeticion(() =>
            {
                // Begins the request's transaction, as the profile save does, so the meeting's
                // invitees are written when it commits.
                VelleLio.Base.Data.NHibernateHelper.Instance.BeginTransactionOn(new SessionManager().currentDataBase);
                var config = new SuperADMINISTRADOR.Web.Controllers.ConfigController();
                config.ControllerContext = new System.Web.Mvc.ControllerContext(new System.Web.HttpContextWrapper(System.Web.HttpContext.Current), new System.Web.Routing.RouteData(), config);
                return config.GrabarEntidad(VelleLio.Base.Security.EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(reunion)), "Reunion");
            });
            // Keeps "true|" from the save before the lists are appended.
            string respuestas = ((string)AppDomain.CurrentDomain.GetData("respuesta")).Substring(0, 5);
            // An invitee's list, the author's, and another user's.
            foreach (int usuario in new[] { 2, 1, 4 })
            {
                // Passes company 1, branch 1 and the loop's user. A foreach variable is a new
                // variable on each pass, so every lambda sees its own user.
                EnPeticion(() => crm.ObtenerReunionesPorUsuarioEmpresaSucursal(usuario, 1, 1));
                respuestas += "\n" + AppDomain.CurrentDomain.GetData("respuesta");
            }
            // Deactivating meeting 1, the only one saved, must drop it from the invitee's list.
            EnPeticion(() => crm.DesactivarReunion(1));
            EnPeticion(() => crm.ObtenerReunionesPorUsuarioEmpresaSucursal(2, 1, 1));
            AppDomain.CurrentDomain.SetData("respuesta", respuestas + "\n" + AppDomain.CurrentDomain.GetData("respuesta"));
        }

        [Fact]
        public void LaReunionSeGuardaConSusInvitadosYSeListaParaCadaUnoHastaQueSeDesactiva()
        {
            Ejecutar("insert into tblEmpresas (clave, nombre, rfc) values (1, 'EMPRESA PRUEBA', 'EPR010101AAA')");
            Ejecutar("insert into tblSucursales (clave, nombre, idEmpresa) values (1, 'MATRIZ', 1)");
            Ejecutar("insert into tblUsuarios (clave, nombre, claveAcceso) values (1, 'VENDEDOR', 'v'), (2, 'GERENTE', 'g'), (3, 'ASISTENTE', 'a'), (4, 'OTRO', 'o')");
            Ejecutar("insert into tblClientes (clave, nombre, idEmpresa, idSucursal) values (1, 'ABARROTES ACME', 1, 1)");
            Ejecutar("insert into tblRelacionesLlamadas (clave, nombre) values (1, 'CLIENTE')");

            aplicacion.Ejecutar(GuardarYListarReuniones);

            string[] respuesta = ((string)aplicacion.Dato("respuesta")).Split('\n');
            Assert.Equal("true|", respuesta[0]);
            var tipo = typeof(List<Reunion>);
            var invitado = (List<Reunion>)JsonManager.ConvertJsonToObject(tipo, respuesta[1]);
            // The listed meeting carries the relation's name and, as NombreRelacion, the client's
            // name, not just the ids that were sent.
            Assert.Equal(new object[] { "PRESENTACION DE CATALOGO", "CLIENTE", "ABARROTES ACME", new DateTime(2026, 3, 12, 10, 0, 0) },
                new object[] { Assert.Single(invitado).Nombre, invitado[0].RelacionadaA.Nombre, invitado[0].NombreRelacion, invitado[0].FechaHoraInicio });
            Assert.Single((List<Reunion>)JsonManager.ConvertJsonToObject(tipo, respuesta[2]));
            // User 4 is neither author nor invitee, so the list is empty.
            Assert.Empty((List<Reunion>)JsonManager.ConvertJsonToObject(tipo, respuesta[3]));
            // After deactivation the invitee's list is empty.
            Assert.Empty((List<Reunion>)JsonManager.ConvertJsonToObject(tipo, respuesta[4]));
            // One activity per invitee and one for the author.
            Assert.Equal("3:3", Consultar("select count(*), count(distinct idUsuario) from tblActividadesCRMUsuarios"));
        }

        /// <summary>
        /// The same flow as the meetings, with a task that has one invitee, user 2; the list is
        /// read before and after DesactivarTarea(1).
        /// </summary>
        static void GuardarYListarTareas()
        {
            // The tasks' screen (015 CRM/PopupTareas) saves through the generic save, with its invitees.
            var tarea = new Tarea
            {
                Empresa = new EmpresaDTO { Id = 1 }, Sucursal = new SucursalDTO { Id = 1 }, Usuario = new UsuarioDTO { Id = 1 }, Clave = 1, Nombre = "ENVIAR COTIZACION",
                Descripcion = "PRECIOS DE MAYOREO", FechaInicio = new DateTime(2026, 3, 13), FechaFin = new DateTime(2026, 3, 14), Prioridad = new PrioridadTarea { Id = 1 },
                RelacionadaA = new RelacionLlamada { Id = 1 }, Cliente = new ClienteDTO { Id = 1 },
                Invitados = new List<TareaInvitado> { new TareaInvitado { Invitado = new UsuarioDTO { Id = 2 } } },
            };
            var crm = new SuperADMINISTRADOR.Web.Controllers.CrmController();
            EnPeticion(() =>
            {
                // The request's transaction is begun inside the request, as for the other generic
                // saves, so the invitee row is written on commit.
                VelleLio.Base.Data.NHibernateHelper.Instance.BeginTransactionOn(new SessionManager().currentDataBase);
                var config = new SuperADMINISTRADOR.Web.Controllers.ConfigController();
                config.ControllerContext = new System.Web.Mvc.ControllerContext(new System.Web.HttpContextWrapper(System.Web.HttpContext.Current), new System.Web.Routing.RouteData(), config);
                return config.GrabarEntidad(VelleLio.Base.Security.EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(tarea)), "Tarea");
            });
            // Keeps "true|" from the save.
            string respuestas = ((string)AppDomain.CurrentDomain.GetData("respuesta")).Substring(0, 5);
            EnPeticion(() => crm.ObtenerTareasPorUsuarioEmpresaSucursal(2, 1, 1));
            respuestas += "\n" + AppDomain.CurrentDomain.GetData("respuesta");
            EnPeticion(() => crm.DesactivarTarea(1));
            EnPeticion(() => crm.ObtenerTareasPorUsuarioEmpresaSucursal(2, 1, 1));
            AppDomain.CurrentDomain.SetData("respuesta", respuestas + "\n" + AppDomain.CurrentDomain.GetData("respuesta"));
        }

        [Fact]
        public void LaTareaSeGuardaConSusInvitadosYSeListaHastaQueSeDesactiva()
        {
            Ejecutar("insert into tblEmpresas (clave, nombre, rfc) values (1, 'EMPRESA PRUEBA', 'EPR010101AAA')");
            Ejecutar("insert into tblSucursales (clave, nombre, idEmpresa) values (1, 'MATRIZ', 1)");
            Ejecutar("insert into tblUsuarios (clave, nombre, claveAcceso) values (1, 'VENDEDOR', 'v'), (2, 'GERENTE', 'g')");
            Ejecutar("insert into tblClientes (clave, nombre, idEmpresa, idSucursal) values (1, 'ABARROTES ACME', 1, 1)");
            Ejecutar("insert into tblRelacionesLlamadas (clave, nombre) values (1, 'CLIENTE')");
            Ejecutar("insert into tblPrioridadesTareas (clave, nombre) values (1, 'ALTA')");

            aplicacion.Ejecutar(GuardarYListarTareas);

            string[] respuesta = ((string)aplicacion.Dato("respuesta")).Split('\n');
            Assert.Equal("true|", respuesta[0]);
            // The task lists with its relation's name, the client's name as NombreRelacion and its
            // description.
            var tareas = (List<Tarea>)JsonManager.ConvertJsonToObject(typeof(List<Tarea>), respuesta[1]);
            Assert.Equal(new object[] { "ENVIAR COTIZACION", "CLIENTE", "ABARROTES ACME", "PRECIOS DE MAYOREO" },
                new object[] { Assert.Single(tareas).Nombre, tareas[0].RelacionadaA.Nombre, tareas[0].NombreRelacion, tareas[0].Descripcion });
            // After DesactivarTarea(1) the invitee no longer sees the task.
            Assert.Empty((List<Tarea>)JsonManager.ConvertJsonToObject(typeof(List<Tarea>), respuesta[2]));
            // Counting only rows with tipo 3 gives two rows for two distinct users: the author and
            // the one invitee.
            Assert.Equal("2:2", Consultar("select count(*), count(distinct idUsuario) from tblActividadesCRMUsuarios where tipo = 3"));
        }

        /// <summary>
        /// Saves an opportunity, then a task pointing at it, both through the generic save. It then
        /// searches the opportunity as two users, reads the stages chart and lists user 1's tasks,
        /// one response per line.
        /// </summary>
        static void GuardarOportunidadYTarea()
        {
            // The opportunities' screen (015 CRM/PopupOportunidades) saves through the generic save; a task then names it.
            var oportunidad = new Oportunidad
            {
                Empresa = new EmpresaDTO { Id = 1 }, Sucursal = new SucursalDTO { Id = 1 }, Usuario = new UsuarioDTO { Id = 1 }, Clave = 7, Nombre = "EQUIPAR SUCURSAL NORTE",
                Etapa = new EtapaVenta { Id = 1 }, EtapaPrimerNivel = new EtapaVentaPrimerNivel { Id = 1 }, Estado = new EstadoOportunidad { Id = 1 }, Tipo = new TipoOportunidad { Id = 1 }, Monto = 50000, Probabilidad = 60, Cliente = new ClienteDTO { Id = 1 }, AsignadoA = new UsuarioDTO { Id = 2 },
                FechaEstimadaCierre = new DateTime(2026, 4, 30), Invitados = new List<OportunidadInvitado> { new OportunidadInvitado { Invitado = new UsuarioDTO { Id = 3 } } },
            };
            // The task names the opportunity by Id 1, the id of the first opportunity saved. The
            // opportunity must therefore be saved first, and the array below keeps that order.
            var tarea = new Tarea
            {
                Empresa = new EmpresaDTO { Id = 1 }, Sucursal = new SucursalDTO { Id = 1 }, Usuario = new UsuarioDTO { Id = 1 }, Clave = 1, Nombre = "LLEVAR MUESTRAS",
                FechaInicio = new DateTime(2026, 3, 13), FechaFin = new DateTime(2026, 3, 14), Prioridad = new PrioridadTarea { Id = 1 },
                RelacionadaA = new RelacionLlamada { Id = 1 }, Oportunidad = new Oportunidad { Id = 1 },
            };
            var crm = new SuperADMINISTRADOR.Web.Controllers.CrmController();
            string respuestas = "";
            // Each pair holds the entity and its name for GrabarEntidad; both entities are cast to
            // object so the pairs share one Tuple type.
            foreach (var par in new[] { Tuple.Create((object)oportunidad, "Oportunidad"), Tuple.Create((object)tarea, "Tarea") })
            {
                EnPeticion(() =>
                {
                    // Each save begins its own request's transaction so that its collections are
                    // written on commit.
                    VelleLio.Base.Data.NHibernateHelper.Instance.BeginTransactionOn(new SessionManager().currentDataBase);
                    var config = new SuperADMINISTRADOR.Web.Controllers.ConfigController();
                    config.ControllerContext = new System.Web.Mvc.ControllerContext(new System.Web.HttpContextWrapper(System.Web.HttpContext.Current), new System.Web.Routing.RouteData(), config);
                    return config.GrabarEntidad(VelleLio.Base.Security.EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(par.Item1)), par.Item2);
                });
                // Five characters per save, each ending its own line.
                respuestas += ((string)AppDomain.CurrentDomain.GetData("respuesta")).Substring(0, 5) + "\n";
            }
            // User 3 is the opportunity's invitee and must find it. User 4 has no tie to it and
            // gets the not-found message.
            foreach (int usuario in new[] { 3, 4 })
            {
                // Passes company 1, branch 1, the user and the opportunity's clave 7, not its id.
                EnPeticion(() => crm.BuscarOportunidadPorUsuario(1, 1, usuario, 7));
                respuestas += AppDomain.CurrentDomain.GetData("respuesta") + "\n";
            }
            // The home page's chart: the stages of the first-level stage the user types, then the stage of each opportunity.
            EnPeticion(() => crm.ObtenerCiclosPorEtapa(5));
            respuestas += AppDomain.CurrentDomain.GetData("respuesta") + "\n";
            // A query string that selects the stage orden of each opportunity under first-level
            // clave 5; the one opportunity yields orden 2.
            EnPeticion(() => crm.ObtenerOportunidadesGrafica("select ent.Etapa.Orden from Oportunidad ent where ent.EtapaPrimerNivel.Clave = 5"));
            respuestas += AppDomain.CurrentDomain.GetData("respuesta") + "\n";
            // User 1 authored the task, so the list holds it with the opportunity's name as
            // NombreRelacion.
            EnPeticion(() => crm.ObtenerTareasPorUsuarioEmpresaSucursal(1, 1, 1));
            AppDomain.CurrentDomain.SetData("respuesta", respuestas + AppDomain.CurrentDomain.GetData("respuesta"));
        }

        /// <summary>
        /// An opportunity saved by its screen is kept with its stage, invitees and first version; it is found by its key for
        /// its invitee, not for another user; a task naming it keeps it, lists it and takes the stage's order.
        /// </summary>
        [Fact]
        public void LaOportunidadSeGuardaSeEncuentraYLaTareaLaConserva()
        {
            Ejecutar("insert into tblEmpresas (clave, nombre, rfc) values (1, 'EMPRESA PRUEBA', 'EPR010101AAA')");
            Ejecutar("insert into tblSucursales (clave, nombre, idEmpresa) values (1, 'MATRIZ', 1)");
            Ejecutar("insert into tblUsuarios (clave, nombre, claveAcceso) values (1, 'VENDEDOR', 'v'), (2, 'GERENTE', 'g'), (3, 'AUXILIAR', 'a'), (4, 'CAJERO', 'c')");
            Ejecutar("insert into tblClientes (clave, nombre, idEmpresa, idSucursal) values (1, 'ABARROTES ACME', 1, 1)");
            Ejecutar("insert into tblRelacionesLlamadas (clave, nombre) values (1, 'OPORTUNIDAD')");
            Ejecutar("insert into tblPrioridadesTareas (clave, nombre) values (1, 'ALTA')");
            // The first-level stage and the opportunity's state and kind (catalogues of the screen), by SQL.
            Ejecutar("insert into tblEtapasVentasPrimerNivel (clave, nombre) values (5, 'VENTA DIRECTA')");
            Ejecutar("insert into tblEstadosOportunidad (clave, nombre) values (1, 'ABIERTA')");
            Ejecutar("insert into tblTiposOportunidad (clave, nombre) values (1, 'NUEVO NEGOCIO')");
            // The stage's orden is 2, unlike its id 1, so the task's ordenOportunidad and the
            // chart prove the orden was used.
            Ejecutar("insert into tblEtapasVentas (clave, nombre, orden, puntaje, idEtapaPadre) values (1, 'PROSPECCION', 2, 15, 1)");

            aplicacion.Ejecutar(GuardarOportunidadYTarea);

            string[] respuesta = ((string)aplicacion.Dato("respuesta")).Split('\n');
            Assert.Equal(new[] { "true|", "true|" }, respuesta.Take(2));
            Assert.Contains("EQUIPAR SUCURSAL NORTE", respuesta[2]);
            Assert.StartsWith("{success:true", respuesta[2]);
            Assert.Equal("{success:false, message:'La Oportunidad indicada no existe.'}", respuesta[3]);
            Assert.Equal("PROSPECCION:2", string.Join("|", ((List<EtapaVenta>)JsonManager.ConvertJsonToObject(typeof(List<EtapaVenta>), respuesta[4])).Select(e => e.Nombre + ":" + e.Orden)));
            Assert.Equal(2, Assert.Single((List<Oportunidad>)JsonManager.ConvertJsonToObject(typeof(List<Oportunidad>), respuesta[5])).Etapa.Orden);
            // The state, kind and first-level ids are kept as sent, 1 each.
            Assert.Equal("1|1:1", Consultar("select cast(idEstado as varchar(5)) + '|' + cast(idTipo as varchar(5)), idEtapaPrimerNivel from tblOportunidades"));
            var tareas = (List<Tarea>)JsonManager.ConvertJsonToObject(typeof(List<Tarea>), respuesta[6]);
            Assert.Equal("EQUIPAR SUCURSAL NORTE", Assert.Single(tareas).NombreRelacion);
            // The task keeps the opportunity's id 1 and the stage's orden 2.
            Assert.Equal("1:2", Consultar("select idOportunidad, ordenOportunidad from tblTareas"));
            // The saved opportunity is at version 1, with invitee 3 in its own table.
            Assert.Equal("1:3", Consultar("select o.numeroVersion, i.idInvitado from tblOportunidades o join tblInvitadosOportunidades i on i.idOportunidad = o.id"));
            // A history row is written that points back to opportunity 1 and carries its name.
            Assert.Equal("1:EQUIPAR SUCURSAL NORTE", Consultar("select idOportunidadPadre, nombre from tblOportunidadesHistoricos"));
        }

        /// <summary>
        /// Saves a call that has no Usuario, lists user 2's calls, deactivates the saved call and
        /// lists again. The save result and both lists are joined by newlines.
        /// </summary>
        static void GuardarYListarLlamadas()
        {
            // A call to a customer by the session's user (1) inviting user 2, through the generic save as the meetings' screen saves.
            var llamada = new Llamada
            {
                Empresa = new EmpresaDTO { Id = 1 }, Sucursal = new SucursalDTO { Id = 1 }, Asunto = "SEGUIMIENTO", FechaHoraInicio = new DateTime(2026, 3, 12, 9, 0, 0),
                RelacionadaA = new RelacionLlamada { Id = 1 }, Cliente = new ClienteDTO { Id = 1 }, Estado = new EstadoLlamada { Id = 1 }, TelefonoSeleccionado = "8180000000",
                Invitados = new List<LlamadaInvitado> { new LlamadaInvitado { Usuario = new UsuarioDTO { Id = 2 } } },
            };
            EnPeticion(() =>
            {
                VelleLio.Base.Data.NHibernateHelper.Instance.BeginTransactionOn(new SessionManager().currentDataBase);
                var config = new SuperADMINISTRADOR.Web.Controllers.ConfigController();
                config.ControllerContext = new System.Web.Mvc.ControllerContext(new System.Web.HttpContextWrapper(System.Web.HttpContext.Current), new System.Web.Routing.RouteData(), config);
                return config.GrabarEntidad(VelleLio.Base.Security.EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(llamada)), "Llamada");
            });
            // Keeps "true|" from the save.
            string guardada = ((string)AppDomain.CurrentDomain.GetData("respuesta")).Substring(0, 5);
            var crm = new SuperADMINISTRADOR.Web.Controllers.CrmController();
            // User 2 sees the SQL call whose codigoUsuario is 2 and the saved call that invites
            // him, but not user 3's call.
            EnPeticion(() => crm.ObtenerLlamadasPorUsuarioEmpresaSucursal(2, 1, 1));
            string antes = (string)AppDomain.CurrentDomain.GetData("respuesta");
            // The two SQL calls are inserted first and take ids 1 and 2, so the saved call is id
            // 3.
            EnPeticion(() => crm.DesactivarLlamada(3));
            EnPeticion(() => crm.ObtenerLlamadasPorUsuarioEmpresaSucursal(2, 1, 1));
            AppDomain.CurrentDomain.SetData("respuesta", guardada + "\n" + antes + "\n" + AppDomain.CurrentDomain.GetData("respuesta"));
        }

        /// <summary>The home page's calls (Crm/ObtenerLlamadasPorUsuarioEmpresaSucursal): a call saved by config/GrabarEntidad, two by SQL (another user's).</summary>
        [Fact]
        public void LasLlamadasDelUsuarioSonLasSuyasYLasQueLoInvitanHastaQueSeDesactivan()
        {
            Ejecutar("insert into tblEmpresas (clave, nombre, rfc) values (1, 'EMPRESA PRUEBA', 'EPR010101AAA')");
            Ejecutar("insert into tblSucursales (clave, nombre, idEmpresa) values (1, 'MATRIZ', 1)");
            Ejecutar("insert into tblUsuarios (clave, nombre, claveAcceso) values (1, 'VENDEDOR', 'v'), (2, 'GERENTE', 'g'), (3, 'ASISTENTE', 'a')");
            Ejecutar("insert into tblClientes (clave, nombre) values (1, 'ABARROTES ACME')");
            Ejecutar("insert into tblRelacionesLlamadas (clave, nombre) values (1, 'CLIENTE')");
            Ejecutar("insert into tblEstadosLlamada (clave, nombre) values (1, 'PENDIENTE')");
            // The first SQL call belongs to user 2 and has no client, only otroNombre. The next
            // one belongs to user 3.
            Ejecutar("insert into tblLlamadas (idEmpresa, idSucursal, asunto, fechaHoraInicio, otroNombre, codigoUsuario) values (1, 1, 'PROPIA', '20260312 10:00', 'JUAN', 2)");
            Ejecutar("insert into tblLlamadas (idEmpresa, idSucursal, asunto, fechaHoraInicio, codigoUsuario) values (1, 1, 'AJENA', '20260312 11:00', 3)");

            aplicacion.Ejecutar(GuardarYListarLlamadas);

            string[] respuesta = ((string)aplicacion.Dato("respuesta")).Split('\n');
            Assert.Equal("true|", respuesta[0]);
            // The saved call took codigoUsuario 1 from the session's user and kept the state and
            // phone sent; its invitee row names user 2.
            Assert.Equal("1|1|8180000000:2", Consultar("select cast(l.codigoUsuario as varchar(5)) + '|' + cast(l.idEstado as varchar(5)) + '|' + l.telefonoSeleccionado, i.idUsuario from tblLlamadas l inner join tblLlamadasInvitados i on i.idLlamada = l.id"));
            var llamadas = (List<Llamada>)JsonManager.ConvertJsonToObject(typeof(List<Llamada>), respuesta[1]);
            // Sorted because the list's order is not checked. NombreRelacion is otroNombre for the
            // call without a client and the client's name for the saved call.
            Assert.Equal("PROPIA:JUAN|SEGUIMIENTO:ABARROTES ACME", string.Join("|", llamadas.Select(l => l.Asunto + ":" + l.NombreRelacion).OrderBy(l => l)));
            // After deactivating id 3, only user 2's own call is left.
            Assert.Equal("PROPIA", Assert.Single((List<Llamada>)JsonManager.ConvertJsonToObject(typeof(List<Llamada>), respuesta[2])).Asunto);
        }

        static void ConfigurarMejoresOportunidades()
        {
            // The best-opportunities settings popup (015 CRM/PopupConfigOportunidad) saves twice: the second replaces the first.
            var crm = new SuperADMINISTRADOR.Web.Controllers.CrmController();
            // Both saves are for user 2 and differ only in Etapa, so reading back the second stage
            // shows the first row was replaced.
            foreach (string etapa in new[] { "PROSPECCION", "NEGOCIACION" })
                EnPeticion(() => crm.GrabarConfiguracionPorUsuario(2, JsonManager.ConvertObjectToJSON(new ConfigOportunidadUsuario { Etapa = etapa, Probabilidad = 60, Mayor = true, FechaCierreInicio = new DateTime(2026, 4, 1) })));
            EnPeticion(() => crm.ObtenerConfiguracionPorUsuario(2));
        }

        [Fact]
        public void LaConfiguracionDeOportunidadesDelUsuarioSeGuardaYSeLee()
        {
            aplicacion.Ejecutar(ConfigurarMejoresOportunidades);

            var config = (ConfigOportunidadUsuario)JsonManager.ConvertJsonToObject(typeof(ConfigOportunidadUsuario), (string)aplicacion.Dato("respuesta"));
            // Menor was never set and reads false. IdUsuario comes from the save's first argument,
            // 2.
            Assert.Equal(new object[] { "NEGOCIACION", 60m, true, false, new DateTime(2026, 4, 1), 2 }, new object[] { config.Etapa, config.Probabilidad, config.Mayor, config.Menor, config.FechaCierreInicio, config.IdUsuario });
            // One row for user 2 after two saves.
            Assert.Equal("1:2", Consultar("select count(*), max(idUsuario) from tblConfigOportunidadesUsuarios"));
        }

        static void SubirArchivoOportunidad()
        {
            // The upload popup (015 CRM/PopupSubirArchivoOportunidad) sends the file first (kept in the session), then its stage and comments.
            var crm = new SuperADMINISTRADOR.Web.Controllers.CrmController();
            // The ControllerContext is set inside the request, so the action reads that request's
            // session, where the file is placed under "file".
            EnPeticion(() =>
            {
                crm.ControllerContext = new System.Web.Mvc.ControllerContext(new System.Web.HttpContextWrapper(System.Web.HttpContext.Current), new System.Web.Routing.RouteData(), crm);
                System.Web.HttpContext.Current.Session["file"] = new PostedFile { FileName = "PLANO.txt", FileFisic = new System.IO.MemoryStream(System.Text.Encoding.UTF8.GetBytes("PLANO DE LA SUCURSAL")) };
                // Passes opportunity 1, stage 2 and the comments. The file is written under the
                // application's base directory in Oportunidades/1/2.
                return crm.AgregarArchivoOportunidad(1, 2, "PLANO FINAL");
            });
            string respuestas = (string)AppDomain.CurrentDomain.GetData("respuesta");
            EnPeticion(() => crm.ObtenerArchivosPorEtapaOportunidad(1, 2));
            // The file's content, read from disk, follows the two responses, each on its own line.
            AppDomain.CurrentDomain.SetData("respuesta", respuestas + "\n" + AppDomain.CurrentDomain.GetData("respuesta") + "\n"
                + System.IO.File.ReadAllText(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Oportunidades", "1", "2", "PLANO.txt")));
        }

        [Fact]
        public void ElArchivoDeLaEtapaDeLaOportunidadSeGuardaYSeLista()
        {
            // User 1 is the session's user and is named as the uploader of the listed file.
            Ejecutar("insert into tblUsuarios (clave, nombre, claveAcceso) values (1, 'VENDEDOR', 'v')");

            aplicacion.Ejecutar(SubirArchivoOportunidad);

            string[] respuesta = ((string)aplicacion.Dato("respuesta")).Split('\n');
            // The add answers a bare "true".
            Assert.Equal("true", respuesta[0]);
            var archivo = Assert.Single((List<ArchivoOportunidad>)JsonManager.ConvertJsonToObject(typeof(List<ArchivoOportunidad>), respuesta[1]));
            // Name, comments and the uploading user's name, joined into one string.
            Assert.Equal("PLANO.txt:PLANO FINAL:VENDEDOR", archivo.Nombre + ":" + archivo.Comentarios + ":" + archivo.Usuario.Nombre);
            Assert.Equal("PLANO DE LA SUCURSAL", respuesta[2]);
        }

        static void ConfigurarLlamadasYCorreo()
        {
            // The calls' print layout popup saves twice (the row is updated), the activities' e-mail popup once; each is read back.
            var crm = new SuperADMINISTRADOR.Web.Controllers.CrmController();
            // The request's transaction (its filter's) is begun as the filter does, so that the update is flushed.
            foreach (string formato in new[] { "rptLlamadas", "rptLlamadasDetalle" })
                EnPeticion(() =>
                {
                    // Each save begins the transaction in its own request, so the second save's
                    // update is flushed as well.
                    VelleLio.Base.Data.NHibernateHelper.Instance.BeginTransactionOn(new SessionManager().currentDataBase);
                    // The second format replaces the first in the single row, as asserted below.
                    return crm.GuardarConfiguracionLlamada(formato);
                });
            EnPeticion(() => crm.ObtenerConfiguracionLlamadas());
            string respuestas = (string)AppDomain.CurrentDomain.GetData("respuesta");
            EnPeticion(() =>
            {
                // Passes the server, port, SSL flag, two encoded credentials, the sender and two
                // more addresses. The lambda returns an empty result rather than the save's own.
                crm.GuardarConfiguracionCorreoActividades("127.0.0.1", 2525, false, "Y3Jt", "c2VjcmV0bw==", "crm@empresa.mx", "ventas@empresa.mx", "gerencia@empresa.mx");
                return new System.Web.Mvc.EmptyResult();
            });
            EnPeticion(() => crm.ObtenerConfiguracionCorreoActividades());
            respuestas += "\n" + AppDomain.CurrentDomain.GetData("respuesta");
            // The SuperLEAD application's settings (015 CRM/SuperLEAD/PopupConfiguracionAplicacion), its page's '&' sent as _ampersam_.
            EnPeticion(() =>
            {
                // The page text carries _ampersam_ where the page had '&'; it is asserted below as
                // '&' in the Html read back.
                crm.GuardarConfiguracionAplicacionSuperLead("fondo.png", "logo.png", "<p>Ofertas _ampersam_ promociones</p>", "Bienvenido", "127.0.0.1", 2525, false, "lead", "clave", "lead@empresa.mx", "BIENVENIDO");
                return new System.Web.Mvc.EmptyResult();
            });
            // The settings are read with a null argument.
            EnPeticion(() => crm.ObtenerConfiguracionAplicacionSuperLead(null));
            AppDomain.CurrentDomain.SetData("respuesta", respuestas + "\n" + AppDomain.CurrentDomain.GetData("respuesta"));
        }

        [Fact]
        public void LasConfiguracionesDeLlamadasCorreoYAplicacionDelCrmSeGuardanYSeLeen()
        {
            aplicacion.Ejecutar(ConfigurarLlamadasYCorreo);

            string[] respuesta = ((string)aplicacion.Dato("respuesta")).Split('\n');
            Assert.Equal("rptLlamadasDetalle", ((ConfiguracionLlamadas)JsonManager.ConvertJsonToObject(typeof(ConfiguracionLlamadas), respuesta[0])).NombreFormato);
            // One row in the table after two saves.
            Assert.Equal("1:rptLlamadasDetalle", Consultar("select count(*), max(nombreFormato) from tblConfiguracionLlamadas"));
            var correo = (ConfiguracionCorreoActividadCRM)JsonManager.ConvertJsonToObject(typeof(ConfiguracionCorreoActividadCRM), respuesta[1]);
            // Server, port, sender and the address for unfinished tasks, compared as one string.
            Assert.Equal("127.0.0.1:2525:crm@empresa.mx:gerencia@empresa.mx", correo.ServidorSMTP + ":" + correo.PuertoSMTP + ":" + correo.Correo + ":" + correo.CorreoTareasSinRealizar);
            var aplicacionLead = (ConfiguracionAplicacionCRM)JsonManager.ConvertJsonToObject(typeof(ConfiguracionAplicacionCRM), respuesta[2]);
            // The saved Html reads back with '&' in place of _ampersam_.
            Assert.Equal("fondo.png:<p>Ofertas & promociones</p>:BIENVENIDO", aplicacionLead.FondoPantalla + ":" + aplicacionLead.Html + ":" + aplicacionLead.AsuntoCorreo);
        }

        static void GuardarYBuscarVisita()
        {
            // The visits' screen (015 CRM/PopupVisitas) saves through the generic save (with no e-mail chosen), then finds the
            // visit by its folio.
            var visita = new Visita
            {
                Empresa = new EmpresaDTO { Id = 1 }, Sucursal = new SucursalDTO { Id = 1 }, Usuario = new UsuarioDTO { Id = 1 }, Folio = 1, Nombre = "REVISION DE EXHIBIDOR",
                FechayHora = new DateTime(2026, 3, 12, 12, 0, 0), RelacionadaA = new RelacionLlamada { Id = 1 }, Cliente = new ClienteDTO { Id = 1 }, Contacto = "ANA", Telefono = "8180000000",
                MotivoVisita = new MotivoVisita { Id = 1 }, Latitud = "25.6866", Longitud = "-100.3161",
            };
            EnPeticion(() =>
            {
                // The transaction is begun inside the request so the save is written on commit.
                VelleLio.Base.Data.NHibernateHelper.Instance.BeginTransactionOn(new SessionManager().currentDataBase);
                var config = new SuperADMINISTRADOR.Web.Controllers.ConfigController();
                config.ControllerContext = new System.Web.Mvc.ControllerContext(new System.Web.HttpContextWrapper(System.Web.HttpContext.Current), new System.Web.Routing.RouteData(), config);
                return config.GrabarEntidad(VelleLio.Base.Security.EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(visita)), "Visita");
            });
            // Keeps "true|" from the save.
            string respuestas = ((string)AppDomain.CurrentDomain.GetData("respuesta")).Substring(0, 5);
            var crm = new SuperADMINISTRADOR.Web.Controllers.CrmController();
            // Passes company, branch, user and folio 1, the folio that was saved.
            EnPeticion(() => crm.ObtenerVisitaPorFolio(1, 1, 1, 1));
            respuestas += "\n" + AppDomain.CurrentDomain.GetData("respuesta");
            // The next folio for company 1, branch 1 and user 1 is "2", after folio 1.
            EnPeticion(() => crm.ObtenerSiguienteFolio(1, 1, 1));
            respuestas += "\n" + AppDomain.CurrentDomain.GetData("respuesta");
            // Its print (015 CRM/PopupImpresionVisitas: the period's filter, then Reportes/Visualizador).
            ImprimirEnPeticion(contexto =>
            {
                var impresion = new SuperADMINISTRADOR.Web.Controllers.CrmController();
                impresion.ControllerContext = new System.Web.Mvc.ControllerContext(contexto, new System.Web.Routing.RouteData(), impresion);
                // The filter is a SQL condition on the visit's date, formatted by convert style
                // 112 (yyyymmdd) and bounded by the month's first and last day; the title follows.
                return impresion.ImpresionVisitas(" (convert(varchar, v.fechayHora,112) between '20260301' and '20260331') ", "VISITAS DE MARZO");
            });
            AppDomain.CurrentDomain.SetData("respuesta", respuestas + "\n" + AppDomain.CurrentDomain.GetData("respuesta"));
        }

        [Fact]
        public void LaVisitaSeGuardaSeEncuentraPorFolioDaElSiguienteYSeImprime()
        {
            Ejecutar("insert into tblEmpresas (clave, nombre, rfc) values (1, 'EMPRESA PRUEBA', 'EPR010101AAA')");
            Ejecutar("insert into tblSucursales (clave, nombre, idEmpresa) values (1, 'MATRIZ', 1)");
            Ejecutar("insert into tblUsuarios (clave, nombre, claveAcceso) values (1, 'VENDEDOR', 'v')");
            Ejecutar("insert into tblClientes (clave, nombre) values (1, 'ABARROTES ACME')");
            Ejecutar("insert into tblRelacionesLlamadas (clave, nombre) values (1, 'CLIENTE')");
            Ejecutar("insert into tblMotivosVisitas (clave, nombre) values (1, 'SEGUIMIENTO')");

            aplicacion.Ejecutar(GuardarYBuscarVisita);

            string[] respuesta = ((string)aplicacion.Dato("respuesta")).Split('\n');
            Assert.Equal("true|", respuesta[0]);
            var visita = (Visita)JsonManager.ConvertJsonToObject(typeof(Visita), respuesta[1]);
            Assert.Equal("REVISION DE EXHIBIDOR:ANA:SEGUIMIENTO:25.6866", visita.Nombre + ":" + visita.Contacto + ":" + visita.MotivoVisita.Nombre + ":" + visita.Latitud);
            Assert.Equal("2", respuesta[2]);
            // The visit's phone is appended to the client's telefonosCRM after a comma. correosCRM
            // stays empty because no e-mail was chosen.
            Assert.Equal(",8180000000:", Consultar("select telefonosCRM, correosCRM from tblClientes"));
            Assert.Equal("{success:true}", respuesta[3]);
            string textos = (string)aplicacion.Dato("textos");
            Assert.Contains("VISITAS DE MARZO", textos);
            Assert.Contains("REVISION DE EXHIBIDOR", textos);
            Assert.Contains("ABARROTES ACME", textos);
            Assert.Contains("SEGUIMIENTO", textos);
        }

        /// <summary>
        /// Updates the lead that SQL inserted with Id 1, moving it to state 2 with new
        /// observations, then lists the period's leads and counts them.
        /// </summary>
        static void ModificarYListarLead()
        {
            // The leads' popup (015 CRM/PopupLeads) only modifies a lead, through the generic save; the search lists them by page and counts them.
            var lead = new ProspectoMovil
            {
                Id = 1, Clave = 1, Nombre = "LUIS", RazonSocial = "FERRETERA DEL NORTE", Contacto = "LUIS PEREZ", Telefono = "8181111111", CorreoElectronico = "luis@ferretera.mx",
                Observaciones = "LLAMAR EL LUNES", FechaAlta = new DateTime(2026, 3, 10), Estado = new EstadoProspectoMovil { Id = 2 }, UsuarioAlta = new UsuarioMovil { Id = 1 },
            };
            EnPeticion(() =>
            {
                VelleLio.Base.Data.NHibernateHelper.Instance.BeginTransactionOn(new SessionManager().currentDataBase);
                var config = new SuperADMINISTRADOR.Web.Controllers.ConfigController();
                config.ControllerContext = new System.Web.Mvc.ControllerContext(new System.Web.HttpContextWrapper(System.Web.HttpContext.Current), new System.Web.Routing.RouteData(), config);
                // The transaction is begun in the request so the update is written on commit.
                return config.GrabarEntidad(VelleLio.Base.Security.EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(lead)), "ProspectoMovil");
            });
            string respuestas = ((string)AppDomain.CurrentDomain.GetData("respuesta")).Substring(0, 5);
            var crm = new SuperADMINISTRADOR.Web.Controllers.CrmController();
            foreach (bool totales in new[] { false, true })
            {
                // Starts at row 0 with a page of 10. When totales is false the answer is the list;
                // when true it is the count.
                EnPeticion(() => crm.ObtenerProspectosMoviles("20260301", "20260331", " from ProspectoMovil p", 0, 10, totales));
                respuestas += "\n" + AppDomain.CurrentDomain.GetData("respuesta");
            }
            AppDomain.CurrentDomain.SetData("respuesta", respuestas);
        }

        /// <summary>A lead of the SuperLEAD application (registered by the mobile application, so by SQL here) modified and listed.</summary>
        [Fact]
        public void ElLeadMovilSeModificaYSeLista()
        {
            Ejecutar("insert into tblUsuariosMoviles (clave, nombre, correo, contrasena) values (1, 'PROMOTOR', 'promotor@empresa.mx', 'x')");
            Ejecutar("insert into tblEstadosProspectosMoviles (clave, nombre) values (1, 'NUEVO'), (2, 'CONTACTADO')");
            // The lead starts in state 1, and the save moves it to state 2.
            Ejecutar("insert into tblProspectosMoviles (clave, nombre, razonSocial, fechaAlta, idEstado, idUsuarioAlta) values (1, 'LUIS', 'FERRETERA DEL NORTE', '20260310', 1, 1)");

            aplicacion.Ejecutar(ModificarYListarLead);

            string[] respuesta = ((string)aplicacion.Dato("respuesta")).Split('\n');
            Assert.Equal("true|", respuesta[0]);
            var lead = Assert.Single((List<ProspectoMovil>)JsonManager.ConvertJsonToObject(typeof(List<ProspectoMovil>), respuesta[1]));
            // The listed lead shows the new state's name, the unchanged razón social, the new
            // observations and the name of the mobile user who registered it.
            Assert.Equal("CONTACTADO:FERRETERA DEL NORTE:LLAMAR EL LUNES:PROMOTOR", lead.Estado.Nombre + ":" + lead.RazonSocial + ":" + lead.Observaciones + ":" + lead.UsuarioAlta.Nombre);
            Assert.Equal("1", respuesta[2]);
        }

        /// <summary>
        /// Saves a quotation request for salesman 2 and then lists requests. The save also creates
        /// a task for the salesman, which the test checks.
        /// </summary>
        static void PedirYListarCotizacion()
        {
            // The quotation requests' popup (015 CRM/PopupPeticionesCotizaciones) saves through the generic save, without file or e-mail.
            var peticion = new PeticionCotizacion
            {
                Empresa = new EmpresaDTO { Id = 1 }, Sucursal = new SucursalDTO { Id = 1 }, Clave = 1, RelacionadaA = new RelacionLlamada { Id = 1 },
                Cliente = new ClienteDTO { Id = 1 }, Vendedor = new UsuarioDTO { Id = 2 }, Observaciones = "COTIZAR 10 ANAQUELES",
            };
            EnPeticion(() =>
            {
                VelleLio.Base.Data.NHibernateHelper.Instance.BeginTransactionOn(new SessionManager().currentDataBase);
                var config = new SuperADMINISTRADOR.Web.Controllers.ConfigController();
                config.ControllerContext = new System.Web.Mvc.ControllerContext(new System.Web.HttpContextWrapper(System.Web.HttpContext.Current), new System.Web.Routing.RouteData(), config);
                // Entity name "PeticionCotizacion" is passed with its Base64 JSON.
                return config.GrabarEntidad(VelleLio.Base.Security.EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(peticion)), "PeticionCotizacion");
            });
            string respuestas = ((string)AppDomain.CurrentDomain.GetData("respuesta")).Substring(0, 5);
            EnPeticion(() => new SuperADMINISTRADOR.Web.Controllers.CrmController().ObtenerPeticionesCotizaciones(1, 1, 2, 1, 0));
            AppDomain.CurrentDomain.SetData("respuesta", respuestas + "\n" + AppDomain.CurrentDomain.GetData("respuesta"));
        }

        [Fact]
        public void LaPeticionDeCotizacionSeGuardaConLaTareaDelVendedorYSeLista()
        {
            Ejecutar("insert into tblEmpresas (clave, nombre, rfc) values (1, 'EMPRESA PRUEBA', 'EPR010101AAA')");
            Ejecutar("insert into tblSucursales (clave, nombre, idEmpresa) values (1, 'MATRIZ', 1)");
            Ejecutar("insert into tblUsuarios (clave, nombre, claveAcceso) values (1, 'GERENTE', 'g'), (2, 'VENDEDOR', 'v')");
            Ejecutar("insert into tblClientes (clave, nombre) values (1, 'ABARROTES ACME')");

            aplicacion.Ejecutar(PedirYListarCotizacion);

            string[] respuesta = ((string)aplicacion.Dato("respuesta")).Split('\n');
            Assert.Equal("true|", respuesta[0]);
            Assert.Equal("COTIZAR 10 ANAQUELES", Assert.Single((List<PeticionCotizacion>)JsonManager.ConvertJsonToObject(typeof(List<PeticionCotizacion>), respuesta[1])).Observaciones);
            // The save added a task named "Generar Cotización", linked to request 1, with the
            // salesman (user 2) as its invitee.
            Assert.Equal("Generar Cotización:1", Consultar("select t.nombre, t.idPeticionCotizacion from tblTareas t join tblInvitadosTareas i on i.idTarea = t.id where i.idInvitado = 2"));
        }

        static void VentasPorSucursal()
        {
            // Sales by branch for the period, for user 1.
            EnPeticion(() => new SuperADMINISTRADOR.Web.Controllers.CrmController().ObtenerVentasPorSucursalCRM("20260301", "20260331", 1));
        }

        [Fact]
        public void ElMonitorDeVentasDaLasVentasMenosNotasDeCadaSucursalDelUsuario()
        {
            Ejecutar("insert into tblEmpresas (clave, nombre, rfc) values (1, 'EMPRESA PRUEBA', 'EPR010101AAA')");
            // Each insert takes key count + 1, so the branches get keys 1, 2 and 3 in this order.
            foreach (string sucursal in new[] { "MATRIZ", "NORTE", "SUR" })
                Ejecutar("insert into tblSucursales (clave, nombre, idEmpresa) select count(*) + 1, '" + sucursal + "', 1 from tblSucursales");
            // The user works in MATRIZ and NORTE.
            Ejecutar("insert into tblUsuarioSucursales (idUsuario, idSucursal) values (1, 1), (1, 2)");
            // Currency 2 is priced by each document's exchange rate.
            Ejecutar("insert into tblMonedas (clave, nombre, tipoMoneda) values (1, 'PESOS', 1), (2, 'DOLARES', 2)");
            Ejecutar("insert into tblTiposDocumentos (clave, nombre) values (30, 'FACTURA'), (50, 'NOTA DE CREDITO')");
            Ejecutar("insert into tblTiposComprobantesVentas (clave, nombre, idComprobanteTipo) values (1, 'FACTURA', 1), (2, 'NOTA DE CREDITO', 2)");
            // MATRIZ: an invoice of 1,000 and a credit note of 200; NORTE: an invoice of 100 dollars at 18; SUR's invoice
            // (not the user's branch) and April's invoice are left out.
            foreach (string documento in new[] { "1, 1, 1, 1, '20260305', 1, 1000", "2, 1, 2, 2, '20260310', 18, 100", "3, 2, 1, 1, '20260312', 1, 200", "4, 1, 3, 1, '20260306', 1, 5000", "5, 1, 1, 1, '20260402', 1, 700" })
            {
                // The fields are folio, document kind, branch, currency, date, exchange rate and
                // line total. Split leaves leading spaces, which the SQL values tolerate.
                string[] d = documento.Split(',');
                // The date string fills both fechaEmision and horaEmision.
                Ejecutar("insert into tblDocumentosVentasEmitidos (folio, idDocumentoVenta, idEmpresa, idSucursal, idMoneda, fechaEmision, horaEmision, tipoCambio) values (" + d[0] + "," + d[1] + ", 1," + d[2] + "," + d[3] + "," + d[4] + "," + d[4] + "," + d[5] + ")");
                // The detail's header id is the folio, so each header's id must equal its folio,
                // with the headers inserted in folio order into an empty table.
                Ejecutar("insert into tblDocumentosVentasEmitidosDetalle (idDocumentoVentaEmitido, total) values (" + d[0] + "," + d[6] + ")");
            }

            aplicacion.Ejecutar(VentasPorSucursal);

            var sucursales = (List<SucursalVenta>)JsonManager.ConvertJsonToObject(typeof(List<SucursalVenta>), (string)aplicacion.Dato("respuesta"));
            // Worked: branch 1 has 1000 invoiced less the 200 note, which is 800. Branch 2 has 100
            // dollars × 18 = 1800. Branch 3 is not the user's, and folio 5 falls in the next
            // month. Importe is shown with no decimals.
            Assert.Equal("NORTE:1800|MATRIZ:800", string.Join("|", sucursales.ConvertAll(v => v.Nombre + ":" + v.Importe.ToString("0"))));
        }
        /// <summary>
        /// Asks whether card T-100 exists, registers it, registers it again, asks again, then looks
        /// it up from the redemption side. The five responses are joined in order by newlines.
        /// </summary>
        static void RegistrarTarjetas()
        {
            var ventas = new SuperADMINISTRADOR.Web.Controllers.VentasController();
            var respuestas = new List<string>();
            // The sales screen asks whether the card exists, registers it, and a second registration is refused.
            foreach (Func<System.Web.Mvc.ActionResult> accion in new Func<System.Web.Mvc.ActionResult>[] {
                () => ventas.ExisteTarjetaPuntos("T-100", 1, 1), () => ventas.RegistrarTarjetaPuntosDesdeVentas("T-100", 1, 1),
                () => ventas.RegistrarTarjetaPuntosDesdeVentas("T-100", 1, 1), () => ventas.ExisteTarjetaPuntos("T-100", 1, 1),
                // The redemption screen finds the card by its code.
                () => new SuperADMINISTRADOR.Web.Controllers.CrmController().BuscarDatosTarjetaPuntos(1, 1, "T-100") })
            {
                // Each action runs in its own request, and its response is collected before the
                // next one overwrites it.
                EnPeticion(accion);
                respuestas.Add((string)AppDomain.CurrentDomain.GetData("respuesta"));
            }
            AppDomain.CurrentDomain.SetData("respuesta", string.Join("\n", respuestas));
        }

        [Fact]
        public void LaTarjetaDePuntosSeRegistraDesdeVentasUnaSolaVez()
        {
            Ejecutar("insert into tblEmpresas (clave, nombre, rfc) values (1, 'EMPRESA PRUEBA', 'EPR010101AAA')");
            Ejecutar("insert into tblSucursales (clave, nombre, idEmpresa) values (1, 'MATRIZ', 1)");
            // The card kind belongs to company 1 and branch 1.
            Ejecutar("insert into tblTipoTarjetaParaPuntos (idEmpresa, idSucursal, clave, nombre) values (1, 1, 1, 'CLIENTE FRECUENTE')");
            // This global setting names card kind 1 for cards registered from sales; the kind's
            // name is what the test reads back.
            Ejecutar("insert into tblConfiguracionGlobal (campo, valor, idEmpresa, idSucursal) values ('DiversosVentasTipoTarjeta', '1', 1, 1)");

            aplicacion.Ejecutar(RegistrarTarjetas);

            string[] respuesta = ((string)aplicacion.Dato("respuesta")).Split('\n');
            // The existence check answers the bool as "False" and then "True". The second
            // registration is refused with its message.
            Assert.Equal(new[] { "False", "{success:true}", "{success:false, message:'La tarjeta ya se encuentra registrada anteriormente, verifique.'}", "True" }, respuesta.Take(4));
            var tarjeta = (TarjetaDePuntos)JsonManager.ConvertJsonToObject(typeof(TarjetaDePuntos), respuesta[4]);
            // A card registered from sales gets the default holder name and the configured kind.
            Assert.Equal(new object[] { "T-100", "Sin Nombre (Registrado desde VENTAS)", "CLIENTE FRECUENTE" }, new object[] { tarjeta.CodigoTarjeta, tarjeta.NombrePersona, tarjeta.TipoTarjeta.Nombre });
            // The card also gets an address row whose country name is "Mexico".
            Assert.Equal("CLIENTE FRECUENTE:Mexico", Consultar("select tt.nombre, d.genePaisNombre from tblTarjetasDePuntos t inner join tblTipoTarjetaParaPuntos tt on tt.id = t.idTipoTarjeta inner join tblDirecciones d on d.id = t.idDireccion"));
        }

        static void BuscarYCancelarCanje()
        {
            // The redemption screen (015 CRM/ProgramaLealtad/CanjedePuntosPremios): the next folio, a movement found by its
            // folio, then cancelled.
            var crm = new SuperADMINISTRADOR.Web.Controllers.CrmController();
            var respuestas = new List<string>();
            // Runs three actions: the next folio, the movement found by company, branch, a date
            // and folio 1, and the cancel with the date and time it records.
            foreach (Func<System.Web.Mvc.ActionResult> accion in new Func<System.Web.Mvc.ActionResult>[] {
                () => crm.ObtenerSiguienteFolioMovimientoTarjetasSL(1, 1, ""), () => crm.ObtenerMovimientoTarjetaPorPropiedades(1, 1, "2026-03-01", 1),
                () =>
                {
                    // What the request filter does: the update is written when its transaction commits.
                    VelleLio.Base.Data.NHibernateHelper.Instance.BeginTransactionOn(new SessionManager().currentDataBase);
                    // Cancels movement 1 with the date and time given, which end up in
                    // fechaCancelado.
                    return crm.CancelMovimientoTarjetaSL(1, "2026-03-20", "10:30");
                } })
            {
                EnPeticion(accion);
                respuestas.Add((string)AppDomain.CurrentDomain.GetData("respuesta"));
            }
            // The cards' list (015 CRM/ProgramaLealtad/PopupImpresionTarjetas, with no filter), then Reportes/Visualizador.
            ImprimirEnPeticion(contexto =>
            {
                var impresion = new SuperADMINISTRADOR.Web.Controllers.CrmController();
                impresion.ControllerContext = new System.Web.Mvc.ControllerContext(contexto, new System.Web.Routing.RouteData(), impresion);
                // The title and two empty filters, so every card prints.
                return impresion.ImprimirRelacionTarjetas("RELACION DE TARJETAS", "", "");
            });
            AppDomain.CurrentDomain.SetData("respuesta", string.Join("\n", respuestas));
        }

        [Fact]
        public void ElCanjeDePuntosSeEncuentraPorFolioConSusRenglonesYSeCancelaYLasTarjetasSeImprimen()
        {
            Ejecutar("insert into tblEmpresas (clave, nombre, rfc) values (1, 'EMPRESA PRUEBA', 'EPR010101AAA')");
            Ejecutar("insert into tblSucursales (clave, nombre, idEmpresa) values (1, 'MATRIZ', 1)");
            Ejecutar("insert into tblArticulos (clave, nombre, idEmpresa, idSucursal) values ('A1', 'TERMO', 1, 1), ('A2', 'GORRA', 1, 1)");
            Ejecutar("insert into tblTipoTarjetaParaPuntos (idEmpresa, idSucursal, clave, nombre) values (1, 1, 1, 'CLIENTE FRECUENTE')");
            Ejecutar("insert into tblUsuarios (clave, nombre, claveAcceso) values (1, 'VENDEDOR', 'v')");
            // The card has a saldo of 500 and codigoUsuario 1.
            Ejecutar("insert into tblTarjetasDePuntos (idEmpresa, idSucursal, codigoTarjeta, nombrePersona, idTipoTarjeta, saldo, codigoUsuario) values (1, 1, 'T-100', 'ANA', 1, 500, 1)");
            // A redemption saved behind the licence check (Crm/SaveMovimientoTarjetaSL refuses every company here).
            Ejecutar("insert into tblMovimientoTarjeta (idEmpresa, idSucursal, idTarjeta, fecha, folio, cantidadTotalPuntos, observaciones) values (1, 1, 1, '20260305', 1, 300, 'CANJE')");
            // Two lines, 1 × 200 and 2 × 50 points, which total the header's 300.
            Ejecutar("insert into tblMovimientosTarjetaDetalle (idMovimientosTarjeta, fecha, idArticulo, cantidad, cantidadAbono, puntosUnitario, totalPuntos) values (1, '20260305', 1, 1, 1, 200, 200), (1, '20260305', 2, 2, 2, 50, 100)");

            aplicacion.Ejecutar(BuscarYCancelarCanje);

            string[] respuesta = ((string)aplicacion.Dato("respuesta")).Split('\n');
            // Folio 1 exists, so the next folio is "2".
            Assert.Equal("2", respuesta[0]);
            var movimiento = (MovimientoTarjeta)JsonManager.ConvertJsonToObject(typeof(MovimientoTarjeta), respuesta[1]);
            // The movement was read before the cancel, so FechaCancelado is null.
            // CantidadTotalPuntos is 300.
            Assert.Equal(new object[] { 1, "T-100", 300, null }, new object[] { movimiento.Folio, movimiento.Tarjeta.CodigoTarjeta, movimiento.CantidadTotalPuntos, movimiento.FechaCancelado });
            // The lines come with their article names, in insert order.
            Assert.Equal("TERMO:200|GORRA:100", string.Join("|", movimiento.MovimientosDetalle.Select(d => d.Articulo.Nombre + ":" + d.TotalPuntos.ToString("0"))));
            // The cancel stored the date and time passed and kept folio 1.
            Assert.Equal("2026-03-20 10:30:1", Consultar("select convert(varchar(16), fechaCancelado, 120), folio from tblMovimientoTarjeta"));
            string textos = (string)aplicacion.Dato("textos");
            Assert.Contains("RELACION DE TARJETAS", textos);
            Assert.Contains("T-100", textos);
            Assert.Contains("CLIENTE FRECUENTE", textos);
        }

        /// <summary>
        /// Saves user 2 with three contacts, the last with no fields set, then reads the salesman's
        /// e-mail for user 2.
        /// </summary>
        static void GuardarUsuarioConContactos()
        {
            // The users' screen (015 Configuracion/Usuarios) saves through the generic save with its three contacts; the
            // quotation requests' popup (015 CRM/PopupPeticionesCotizaciones) then asks for the salesman's e-mail.
            var usuario = new Usuario
            {
                Clave = 2, Nombre = "VENDEDOR NORTE", ClaveAcceso = "norte", Empresa = new EmpresaDTO { Id = 1 }, Sucursal = new SucursalDTO { Id = 1 },
                Contactos = new List<Contacto> { new Contacto { Orden = 0, Nombre = "ANA", Correo = "ana@norte.mx" }, new Contacto { Orden = 1, Nombre = "LUIS", Correo = "luis@norte.mx" }, new Contacto() },
            };
            EnPeticion(() =>
            {
                VelleLio.Base.Data.NHibernateHelper.Instance.BeginTransactionOn(new SessionManager().currentDataBase);
                var config = new SuperADMINISTRADOR.Web.Controllers.ConfigController();
                config.ControllerContext = new System.Web.Mvc.ControllerContext(new System.Web.HttpContextWrapper(System.Web.HttpContext.Current), new System.Web.Routing.RouteData(), config);
                // Entity name "Usuario" goes with the Base64 JSON; the contacts travel inside the
                // user.
                return config.GrabarEntidad(VelleLio.Base.Security.EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(usuario)), "Usuario");
            });
            // Keeps "true|" from the save.
            string guardado = ((string)AppDomain.CurrentDomain.GetData("respuesta")).Substring(0, 5);
            // The address returned is the one of the contact with Orden 0.
            EnPeticion(() => new SuperADMINISTRADOR.Web.Controllers.CrmController().ObtenerCorreoVendedor(2));
            AppDomain.CurrentDomain.SetData("respuesta", guardado + "\n" + AppDomain.CurrentDomain.GetData("respuesta"));
        }

        [Fact]
        public void LosContactosDelUsuarioSeGuardanConElYDanElCorreoDelVendedor()
        {
            Ejecutar("insert into tblEmpresas (clave, nombre, rfc) values (1, 'EMPRESA PRUEBA', 'EPR010101AAA')");
            Ejecutar("insert into tblSucursales (clave, nombre, idEmpresa) values (1, 'MATRIZ', 1)");
            Ejecutar("insert into tblUsuarios (clave, nombre, claveAcceso, idEmpresa, idSucursal) values (1, 'ADMINISTRADOR', 'admin', 1, 1)");

            aplicacion.Ejecutar(GuardarUsuarioConContactos);

            // The save result, then the first contact's e-mail.
            Assert.Equal("true|\nana@norte.mx", (string)aplicacion.Dato("respuesta"));
            // All three contacts are kept, the empty one too, under the new user's id 2, which
            // follows the administrator's id 1.
            Assert.Equal("3:2", Consultar("select count(*), max(idUsuario) from tblContactosUsuarios"));
        }

        static void VisitaEnEspera()
        {
            // The salesmen's app keeps the visit it started, reads it back, and drops it once the visit is saved.
            var crm = new SuperADMINISTRADOR.Web.Controllers.CrmController();
            var respuestas = new List<string>();
            // Saves for salesman 2, reads it back, reads for salesman 3 (who has none), deletes,
            // then reads again.
            foreach (Func<System.Web.Mvc.ActionResult> accion in new Func<System.Web.Mvc.ActionResult>[] {
                () => crm.GrabarVisitaEnEspera(2, "2026-03-12 10:15:00"), () => crm.ObtenerVisitaEnEspera(2), () => crm.ObtenerVisitaEnEspera(3),
                () => crm.EliminarVisitaEnEspera(2), () => crm.ObtenerVisitaEnEspera(2) })
            {
                EnPeticion(accion);
                respuestas.Add((string)AppDomain.CurrentDomain.GetData("respuesta"));
            }
            AppDomain.CurrentDomain.SetData("respuesta", string.Join("\n", respuestas));
        }

        [Fact]
        public void LaVisitaEnEsperaDelVendedorSeGuardaSeLeeYSeElimina()
        {
            aplicacion.Ejecutar(VisitaEnEspera);

            // The stored date and time comes back in ISO 8601 form with a 'T'. A salesman with no
            // waiting visit, or one whose visit was deleted, gets a bare failure.
            Assert.Equal(new[] { "{success:true}", "{success:true, message:'2026-03-12T10:15:00'}", "{success:false}", "{success:true}", "{success:false}" },
                ((string)aplicacion.Dato("respuesta")).Split('\n'));
        }
    }
}
