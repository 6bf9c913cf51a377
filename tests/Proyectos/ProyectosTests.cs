// Projects (015 Proyectos/Proyectos) through the controller actions: the save (Proyectos/GuardarActualizarProyecto)
// stops at the licence check; behind it the project is kept with its phases and users, found by its key
// (Proyectos/BuscarProyecto) and listed for its user (Proyectos/ObtenerProyectosUsuario); a project account kept and listed
// (Proyectos/ObtenerCuentasProyecto); a phase's budget per account kept and found (Proyectos/BuscarAsignacionPresupuestoProyecto).
using System;
using System.Collections.Generic;
using System.Linq;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Tests.SqlServer;
using SuperADMINISTRADOR.Tests.Tesoreria;
using Spring.Context.Support;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core;
using Xunit;

namespace SuperADMINISTRADOR.Tests.Proyectos
{
    /// <summary>
    /// Puts the class in xUnit's "Web" collection, so it does not run in parallel with the other
    /// classes in that collection.
    /// </summary>
    [Collection("Web")]
    public class ProyectosTests : PruebasPorPeticion, IClassFixture<StandInServer>
    {
        public ProyectosTests(StandInServer server) : base(server, "PRUEBAPROY") { }

        /// <summary>
        /// Runs inside the application through aplicacion.Ejecutar. It is static, and its results
        /// reach the test only through the domain's "respuesta" data. The four answers are the
        /// save, the search by key, and the lists for users 2 and 1, joined with newlines in that
        /// order.
        /// </summary>
        static void GuardarYListarProyecto()
        {
            var proyecto = new Proyecto
            {
                Clave = "P-01", Nombre = "REMODELACION DE TIENDA", Empresa = new EmpresaDTO { Id = 1 }, Sucursal = new SucursalDTO { Id = 1 },
                Cliente = new ClienteDTO { Id = 1 }, FechaInicio = new DateTime(2026, 3, 2), FechaFin = new DateTime(2026, 4, 30), Ubicacion = "MONTERREY",
                Fases = new List<FaseProyecto> { new FaseProyecto { Nombre = "DISEÑO" }, new FaseProyecto { Nombre = "OBRA" } },
                Usuarios = new List<ProyectoUsuario> { new ProyectoUsuario { Usuario = new UsuarioDTO { Id = 2 }, Comentarios = "RESIDENTE" } },
                Contactos = new List<Contacto>(),
            };
            // One controller instance serves the save and the later searches.
            var c = new SuperADMINISTRADOR.Web.Controllers.ProyectosController();
            EnPeticion(() =>
            {
                // Each request that writes opens a transaction on the session's current database
                // before the action runs.
                VelleLio.Base.Data.NHibernateHelper.Instance.BeginTransactionOn(new SessionManager().currentDataBase);
                // Gives the controller a context built on the current request's HttpContext, which
                // the action reads through ControllerContext.
                c.ControllerContext = new System.Web.Mvc.ControllerContext(new System.Web.HttpContextWrapper(System.Web.HttpContext.Current), new System.Web.Routing.RouteData(), c);
                // The action takes the project as Base64-encoded JSON.
                return c.GuardarActualizarProyecto(VelleLio.Base.Security.EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(proyecto)));
            });
            // Read right after the call, because the next request's answer is read from the same
            // slot.
            string respuestas = (string)AppDomain.CurrentDomain.GetData("respuesta");
            // Behind the licence check: what ServiciosProyecto.SaveSL does after it (phases numbered, links to the project).
            EnPeticion(() =>
            {
                VelleLio.Base.Data.NHibernateHelper.Instance.BeginTransactionOn(new SessionManager().currentDataBase);
                // Phases are numbered from 1 in list order, which gives the "1 DISEÑO" and "2
                // OBRA" the test expects.
                int clave = 1;
                foreach (FaseProyecto f in proyecto.Fases) { f.Proyecto = proyecto; f.Clave = clave++; }
                // Each phase and user points back to the project so they are kept with it.
                foreach (ProyectoUsuario u in proyecto.Usuarios) u.Proyecto = proyecto;
                // Marks the record as added today by user 1.
                proyecto.InformacionGenerica = new InformacionGenerica { Alta = DateTime.Today, CodigoPersona = new UsuarioDTO { Id = 1 } };
                ((IProyectoDAO)ContextRegistry.GetContext().GetObject("ProyectoDAO")).Save(proyecto);
                return new System.Web.Mvc.EmptyResult();
            });
            // Searches by key "P-01" with company 1 and branch 1.
            EnPeticion(() => c.BuscarProyecto("P-01", 1, 1));
            respuestas += "\n" + AppDomain.CurrentDomain.GetData("respuesta");
            // User 2 is the only user linked to the project, so this list should hold P-01.
            EnPeticion(() => c.ObtenerProyectosUsuario(2));
            respuestas += "\n" + AppDomain.CurrentDomain.GetData("respuesta");
            // User 1 is not linked, so this list should be empty.
            EnPeticion(() => c.ObtenerProyectosUsuario(1));
            // The answers are joined with "\n", so none of them may contain a newline or the
            // test's indexes would shift.
            AppDomain.CurrentDomain.SetData("respuesta", respuestas + "\n" + AppDomain.CurrentDomain.GetData("respuesta"));
        }

        [Fact]
        public void ElProyectoSeGuardaConSusFasesYUsuariosSeEncuentraPorClaveYSeListaParaSuUsuario()
        {
            // The rows below must exist before the save, because the project refers to company,
            // branch, client and users by ids 1 and 2. The test relies on the rows getting those
            // ids in insert order.
            Ejecutar("insert into tblEmpresas (clave, nombre, rfc) values (1, 'EMPRESA PRUEBA', 'EPR010101AAA')");
            Ejecutar("insert into tblSucursales (clave, nombre, idEmpresa) values (1, 'MATRIZ', 1)");
            Ejecutar("insert into tblUsuarios (clave, nombre, claveAcceso) values (1, 'ADMIN', 'a'), (2, 'RESIDENTE', 'r')");
            Ejecutar("insert into tblClientes (clave, nombre, idEmpresa, idSucursal) values (1, 'ABARROTES ACME', 1, 1)");

            aplicacion.Ejecutar(GuardarYListarProyecto);

            string[] respuesta = ((string)aplicacion.Dato("respuesta")).Split('\n');
            // The first answer is the save's licence-check failure, in the "false|message" form
            // this action uses.
            Assert.StartsWith("false|La empresa no cuenta con una clave", respuesta[0]);
            var encontrado = (Proyecto)JsonManager.ConvertJsonToObject(typeof(Proyecto), respuesta[1]);
            // The client id, location and end date must come back as they were saved.
            Assert.Equal(new object[] { "REMODELACION DE TIENDA", 1, "MONTERREY", new DateTime(2026, 4, 30) },
                new object[] { encontrado.Nombre, encontrado.Cliente.Id, encontrado.Ubicacion, encontrado.FechaFin });
            Assert.Equal(new[] { "1 DISEÑO", "2 OBRA" }, new[] { encontrado.Fases[0].Clave + " " + encontrado.Fases[0].Nombre, encontrado.Fases[1].Clave + " " + encontrado.Fases[1].Nombre });
            Assert.Equal("RESIDENTE", Assert.Single(encontrado.Usuarios).Comentarios);
            // Assert.Single requires exactly one project in user 2's list.
            Assert.Equal("P-01", Assert.Single((List<Proyecto>)JsonManager.ConvertJsonToObject(typeof(List<Proyecto>), respuesta[2])).Clave);
            Assert.Empty((List<Proyecto>)JsonManager.ConvertJsonToObject(typeof(List<Proyecto>), respuesta[3]));
        }

        /// <summary>
        /// Static for the same reason as GuardarYListarProyecto. It leaves two answers: the
        /// licence-check failure of the generic save, then the list of accounts.
        /// </summary>
        static void GuardarYListarCuentas()
        {
            // The accounts' screen (015 Proyectos/CuentasProyectos) saves through the generic catalogue save.
            var cuenta = new CuentaProyecto { Clave = 1, Nombre = "MATERIALES ELECTRICOS", CuentaTipo = new CuentaProyectoTipo { Id = 2 }, InformacionGenerica = new InformacionGenerica() };
            // Account type 2 is referred to by id only; its name comes from the row the test
            // inserts.
            EnPeticion(() =>
            {
                VelleLio.Base.Data.NHibernateHelper.Instance.BeginTransactionOn(new SessionManager().currentDataBase);
                var config = new SuperADMINISTRADOR.Web.Controllers.ConfigController();
                config.ControllerContext = new System.Web.Mvc.ControllerContext(new System.Web.HttpContextWrapper(System.Web.HttpContext.Current), new System.Web.Routing.RouteData(), config);
                // The generic save takes the entity as Base64 JSON together with the entity's
                // name.
                return config.GrabarEntidad(VelleLio.Base.Security.EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(cuenta)), "CuentaProyecto");
            });
            string respuestas = (string)AppDomain.CurrentDomain.GetData("respuesta");
            // Behind the licence check: the account kept as ServiciosCuentaProyecto.SaveSL keeps it after the check.
            EnPeticion(() =>
            {
                VelleLio.Base.Data.NHibernateHelper.Instance.BeginTransactionOn(new SessionManager().currentDataBase);
                // Alta is set on the InformacionGenerica created above so the kept account carries
                // today's date.
                cuenta.InformacionGenerica.Alta = DateTime.Today;
                ((ICuentaProyectoDAO)ContextRegistry.GetContext().GetObject("CuentaProyectoDAO")).Save(cuenta);
                return new System.Web.Mvc.EmptyResult();
            });
            // A new controller is enough for the list because it writes nothing.
            EnPeticion(() => new SuperADMINISTRADOR.Web.Controllers.ProyectosController().ObtenerCuentasProyecto());
            AppDomain.CurrentDomain.SetData("respuesta", respuestas + "\n" + AppDomain.CurrentDomain.GetData("respuesta"));
        }

        [Fact]
        public void LaCuentaDeProyectoSeGuardaConSuTipoYSeLista()
        {
            // The kinds the analysis screen groups by; no screen saves them.
            Ejecutar("insert into tblCuentasProyectosTipos (clave, nombre) values (1, 'Ingresos'), (2, 'Costo de Materiales')");
            Ejecutar("insert into tblEmpresas (clave, nombre, rfc) values (1, 'EMPRESA PRUEBA', 'EPR010101AAA')");
            Ejecutar("insert into tblSucursales (clave, nombre, idEmpresa) values (1, 'MATRIZ', 1)");
            Ejecutar("insert into tblUsuarios (clave, nombre, claveAcceso) values (1, 'ADMIN', 'a')");

            aplicacion.Ejecutar(GuardarYListarCuentas);

            string[] respuesta = ((string)aplicacion.Dato("respuesta")).Split('\n');
            Assert.StartsWith("false|La empresa no cuenta con una clave", respuesta[0]);
            var cuenta = Assert.Single((List<CuentaProyecto>)JsonManager.ConvertJsonToObject(typeof(List<CuentaProyecto>), respuesta[1]));
            // The type's name is read back through the relation, so the list answer includes the
            // linked type.
            Assert.Equal(new object[] { 1, "MATERIALES ELECTRICOS", "Costo de Materiales" }, new object[] { cuenta.Clave, cuenta.Nombre, cuenta.CuentaTipo.Nombre });
        }

        /// <summary>
        /// Static step that saves and then searches the budget of phase 2. The answers are the
        /// save's failure and then the budget found, joined with a newline.
        /// </summary>
        static void GuardarYBuscarPresupuesto()
        {
            // Company, branch, project and phase are given by id only; the single line references
            // account 1 with an amount of 15000.
            var asignacion = new AsignacionPresupuestoProyecto
            {
                Empresa = new EmpresaDTO { Id = 1 }, Sucursal = new SucursalDTO { Id = 1 }, Proyecto = new Proyecto { Id = 1 }, Fase = new FaseProyecto { Id = 2 },
                Detalle = new List<AsignacionPresupuestoProyectoDetalle> { new AsignacionPresupuestoProyectoDetalle { CuentaProyecto = new CuentaProyecto { Id = 1 }, Concepto = "CABLEADO", Importe = 15000m } },
            };
            var c = new SuperADMINISTRADOR.Web.Controllers.ProyectosController();
            EnPeticion(() =>
            {
                VelleLio.Base.Data.NHibernateHelper.Instance.BeginTransactionOn(new SessionManager().currentDataBase);
                c.ControllerContext = new System.Web.Mvc.ControllerContext(new System.Web.HttpContextWrapper(System.Web.HttpContext.Current), new System.Web.Routing.RouteData(), c);
                return c.GuardarActualizarAsignacionPresupuestoProyecto(VelleLio.Base.Security.EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(asignacion)));
            });
            string respuestas = (string)AppDomain.CurrentDomain.GetData("respuesta");
            // Behind the licence check: the lines numbered and linked as ServiciosAsignacionPresupuestoProyecto.SaveSL does.
            EnPeticion(() =>
            {
                VelleLio.Base.Data.NHibernateHelper.Instance.BeginTransactionOn(new SessionManager().currentDataBase);
                // Each line points back to its budget and gets Orden 1, since there is only one
                // line.
                foreach (AsignacionPresupuestoProyectoDetalle d in asignacion.Detalle) { d.AsignacionPresupuesto = asignacion; d.Orden = 1; }
                ((IAsignacionPresupuestoProyectoDAO)ContextRegistry.GetContext().GetObject("AsignacionPresupuestoProyectoDAO")).Save(asignacion);
                return new System.Web.Mvc.EmptyResult();
            });
            // The search key is company, branch, project and phase, with no lines given.
            var buscada = new AsignacionPresupuestoProyecto { Empresa = new EmpresaDTO { Id = 1 }, Sucursal = new SucursalDTO { Id = 1 }, Proyecto = new Proyecto { Id = 1 }, Fase = new FaseProyecto { Id = 2 } };
            // The found budget must come back with its lines loaded, because the test reads its
            // single line.
            EnPeticion(() => c.BuscarAsignacionPresupuestoProyecto(VelleLio.Base.Security.EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(buscada))));
            AppDomain.CurrentDomain.SetData("respuesta", respuestas + "\n" + AppDomain.CurrentDomain.GetData("respuesta"));
        }

        [Fact]
        public void ElPresupuestoDeLaFaseSeGuardaPorCuentaYSeEncuentra()
        {
            Ejecutar("insert into tblEmpresas (clave, nombre, rfc) values (1, 'EMPRESA PRUEBA', 'EPR010101AAA')");
            Ejecutar("insert into tblSucursales (clave, nombre, idEmpresa) values (1, 'MATRIZ', 1)");
            Ejecutar("insert into tblUsuarios (clave, nombre, claveAcceso) values (1, 'ADMIN', 'a')");
            Ejecutar("insert into tblClientes (clave, nombre, idEmpresa, idSucursal) values (1, 'ABARROTES ACME', 1, 1)");
            // The project, its phases and the account as the saves above keep them.
            Ejecutar("insert into tblProyectos (clave, nombre, idEmpresa, idSucursal, idCliente) values ('P-01', 'REMODELACION DE TIENDA', 1, 1, 1)");
            Ejecutar("insert into tblFasesProyectos (idProyecto, clave, nombre) values (1, 1, 'DISEÑO'), (1, 2, 'OBRA')");
            Ejecutar("insert into tblCuentasProyectosTipos (clave, nombre) values (2, 'Costo de Materiales')");
            Ejecutar("insert into tblCuentasProyectos (clave, nombre, idCuentaTipo) values (1, 'MATERIALES ELECTRICOS', 1)");

            aplicacion.Ejecutar(GuardarYBuscarPresupuesto);

            string[] respuesta = ((string)aplicacion.Dato("respuesta")).Split('\n');
            // This action answers in a JSON-like success/message form, unlike the "false|" prefix
            // of the other saves.
            Assert.StartsWith("{success:false,message:'La empresa no cuenta con una clave", respuesta[0]);
            var asignacion = (AsignacionPresupuestoProyecto)JsonManager.ConvertJsonToObject(typeof(AsignacionPresupuestoProyecto), respuesta[1]);
            // The phase and project come back with their names and keys, not just their ids.
            Assert.Equal(new object[] { "OBRA", "P-01" }, new object[] { asignacion.Fase.Nombre, asignacion.Proyecto.Clave });
            var linea = Assert.Single(asignacion.Detalle);
            Assert.Equal(new object[] { "MATERIALES ELECTRICOS", "CABLEADO", 15000m }, new object[] { linea.CuentaProyecto.Nombre, linea.Concepto, linea.Importe });
        }

        /// <summary>A project P-01 with phases DISEÑO and OBRA, accounts of two kinds and OBRA's budget, as the saves above keep them.</summary>
        void PresupuestoDeLaObra()
        {
            Ejecutar("insert into tblEmpresas (clave, nombre, rfc) values (1, 'EMPRESA PRUEBA', 'EPR010101AAA')");
            Ejecutar("insert into tblSucursales (clave, nombre, idEmpresa) values (1, 'MATRIZ', 1)");
            Ejecutar("insert into tblUsuarios (clave, nombre, claveAcceso, costoHora) values (1, 'ADMIN', 'a', 0), (2, 'RESIDENTE', 'r', 250)");
            Ejecutar("insert into tblClientes (clave, nombre, idEmpresa, idSucursal) values (1, 'ABARROTES ACME', 1, 1)");
            Ejecutar("insert into tblProyectos (clave, nombre, idEmpresa, idSucursal, idCliente, fechaInicio, fechaFin) values ('P-01', 'REMODELACION DE TIENDA', 1, 1, 1, '20260302', '20260430')");
            Ejecutar("insert into tblFasesProyectos (idProyecto, clave, nombre, fechaInicio, fechaFin) values (1, 1, 'DISEÑO', '20260302', '20260306'), (1, 2, 'OBRA', '20260309', '20260430')");
            // All five account types are inserted, so the analysis lists all five even when some
            // have no accounts.
            Ejecutar("insert into tblCuentasProyectosTipos (clave, nombre) values (1, 'Ingresos'), (2, 'Costo de Materiales'), (3, 'Costo de Salarios'), (4, 'Viajes'), (5, 'Otros Gastos')");
            Ejecutar("insert into tblCuentasProyectos (clave, nombre, idCuentaTipo) values (1, 'MATERIALES ELECTRICOS', 2), (2, 'MANO DE OBRA', 3)");
            Ejecutar("insert into tblAsignacionesPresupuestoProyectos (idEmpresa, idSucursal, idProyecto, idFaseProyecto) values (1, 1, 1, 2)");
            Ejecutar("insert into tblAsignacionesPresupuestoProyectosDetalle (idAsignacionPresupuestoProyecto, orden, idCuentaProyecto, concepto, importe) values (1, 1, 1, 'CABLEADO', 15000), (1, 2, 2, 'INSTALACION', 8000)");
        }

        /// <summary>
        /// Helper for a save request: opens a transaction, gives a new controller the current
        /// HttpContext, and passes the JSON to the action Base64-encoded.
        /// </summary>
        static System.Web.Mvc.ActionResult Guardar(Func<SuperADMINISTRADOR.Web.Controllers.ProyectosController, string, System.Web.Mvc.ActionResult> accion, string json)
        {
            VelleLio.Base.Data.NHibernateHelper.Instance.BeginTransactionOn(new SessionManager().currentDataBase);
            var c = new SuperADMINISTRADOR.Web.Controllers.ProyectosController();
            c.ControllerContext = new System.Web.Mvc.ControllerContext(new System.Web.HttpContextWrapper(System.Web.HttpContext.Current), new System.Web.Routing.RouteData(), c);
            return accion(c, VelleLio.Base.Security.EncryptionHelper.Base64Encode(json));
        }

        /// <summary>
        /// Loads the kept budget line by id through the services object, so the saved time or
        /// expense refers to the stored line and its Concepto comes back in searches.
        /// </summary>
        static AsignacionPresupuestoProyectoDetalle LineaDelPresupuesto(long id)
        {
            return (AsignacionPresupuestoProyectoDetalle)((SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosAsignacionPresupuestoProyectoDetalle)ContextRegistry.GetContext().GetObject("ServiciosAsignacionPresupuestoProyectoDetalle")).FindById(id);
        }

        /// <summary>
        /// Static step. It records three answers in order: user 2's cost per hour, the save's
        /// licence failure, and the time record found by project, phase and user.
        /// </summary>
        static void GuardarYBuscarTiempos()
        {
            // 015 Proyectos/CapturaTiempos: the user's cost per hour, then the save with the hours × that cost per activity.
            EnPeticion(() => new SuperADMINISTRADOR.Web.Controllers.ProyectosController().ObtenerCostoHoraUsuario(2));
            string respuestas = (string)AppDomain.CurrentDomain.GetData("respuesta");
            var tiempo = new ProyectoTiempo
            {
                Proyecto = new Proyecto { Id = 1 }, Fase = new FaseProyecto { Id = 2 }, Usuario = new UsuarioDTO { Id = 2 },
                Actividades = new List<ProyectoTiempoDetalle>
                {
                    new ProyectoTiempoDetalle { Fecha = new DateTime(2026, 3, 9), Actividad = "TRAZO", Cantidad = 4, Costo = 250, Importe = 1000, PresupuestoDetalle = new AsignacionPresupuestoProyectoDetalle { Id = 2 } },
                    new ProyectoTiempoDetalle { Fecha = new DateTime(2026, 3, 10), Actividad = "TENDIDO", Cantidad = 2, Costo = 250, Importe = 500, PresupuestoDetalle = new AsignacionPresupuestoProyectoDetalle { Id = 2 } },
                },
            };
            EnPeticion(() => Guardar((c, e) => c.GuardarActualizarProyectoTiempo(e), JsonManager.ConvertObjectToJSON(tiempo)));
            respuestas += "\n" + AppDomain.CurrentDomain.GetData("respuesta");
            // Behind the licence check: what ServiciosProyectoTiempo.SaveSL does after it.
            EnPeticion(() =>
            {
                VelleLio.Base.Data.NHibernateHelper.Instance.BeginTransactionOn(new SessionManager().currentDataBase);
                // Replaces each line's id-only budget reference with the loaded line and links it
                // back to the time record.
                foreach (ProyectoTiempoDetalle d in tiempo.Actividades) { d.ProyectoTiempo = tiempo; d.PresupuestoDetalle = LineaDelPresupuesto(d.PresupuestoDetalle.Id); }
                ((IProyectoTiempoDAO)ContextRegistry.GetContext().GetObject("ProyectoTiempoDAO")).Save(tiempo);
                return new System.Web.Mvc.EmptyResult();
            });
            // The search key is project 1, phase 2 and user 2.
            var buscado = new ProyectoTiempo { Proyecto = new Proyecto { Id = 1 }, Fase = new FaseProyecto { Id = 2 }, Usuario = new UsuarioDTO { Id = 2 } };
            EnPeticion(() => new SuperADMINISTRADOR.Web.Controllers.ProyectosController().BuscarProyectoTiempo(VelleLio.Base.Security.EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(buscado))));
            AppDomain.CurrentDomain.SetData("respuesta", respuestas + "\n" + AppDomain.CurrentDomain.GetData("respuesta"));
        }

        [Fact]
        public void LosTiemposDelUsuarioSeGuardanPorActividadYSeEncuentranPorProyectoFaseYUsuario()
        {
            PresupuestoDeLaObra();

            aplicacion.Ejecutar(GuardarYBuscarTiempos);

            string[] respuesta = ((string)aplicacion.Dato("respuesta")).Split('\n');
            // The cost per hour comes from user 2's costoHora of 250, formatted with two decimals
            // in the success message.
            Assert.Equal("{success:'true', message:250.00 }", respuesta[0]);
            Assert.StartsWith("false|La empresa no cuenta con una clave", respuesta[1]);
            var tiempo = (ProyectoTiempo)JsonManager.ConvertJsonToObject(typeof(ProyectoTiempo), respuesta[2]);
            // The phase and user names come back through the relations, not as saved ids.
            Assert.Equal(new object[] { "OBRA", "RESIDENTE" }, new object[] { tiempo.Fase.Nombre, tiempo.Usuario.Nombre });
            // Each activity keeps its hours and amount, and reaches the budget line's concept: 4
            // hours give 1000 and 2 hours give 500, both INSTALACION.
            Assert.Equal(new[] { "TRAZO 4 1000 INSTALACION", "TENDIDO 2 500 INSTALACION" },
                tiempo.Actividades.Select(a => a.Actividad + " " + a.Cantidad.ToString("0") + " " + a.Importe.ToString("0") + " " + a.PresupuestoDetalle.Concepto));
        }

        /// <summary>
        /// Static step. It records two answers, the save's failure and the expenses found for
        /// project 1 and phase 2, and writes the report's PDF text to "textos".
        /// </summary>
        static void GuardarYBuscarGastos()
        {
            var gasto = new ProyectoGasto
            {
                Proyecto = new Proyecto { Id = 1 }, Fase = new FaseProyecto { Id = 2 },
                Detalle = new List<ProyectoGastoDetalle>
                {
                    new ProyectoGastoDetalle { Fecha = new DateTime(2026, 3, 9), Concepto = "CABLE CALIBRE 12", Costo = 3000, PresupuestoDetalle = new AsignacionPresupuestoProyectoDetalle { Id = 1 } },
                    new ProyectoGastoDetalle { Fecha = new DateTime(2026, 3, 11), Concepto = "CONTACTOS", Costo = 500, PresupuestoDetalle = new AsignacionPresupuestoProyectoDetalle { Id = 1 } },
                },
            };
            EnPeticion(() => Guardar((c, e) => c.GuardarActualizarProyectoGasto(e), JsonManager.ConvertObjectToJSON(gasto)));
            string respuestas = (string)AppDomain.CurrentDomain.GetData("respuesta");
            // Behind the licence check: what ServiciosProyectoGasto.SaveSL does after it.
            EnPeticion(() =>
            {
                VelleLio.Base.Data.NHibernateHelper.Instance.BeginTransactionOn(new SessionManager().currentDataBase);
                // Same linking as for the time records: each line points back to its expense and
                // to the loaded budget line.
                foreach (ProyectoGastoDetalle d in gasto.Detalle) { d.ProyectoGasto = gasto; d.PresupuestoDetalle = LineaDelPresupuesto(d.PresupuestoDetalle.Id); }
                ((IProyectoGastoDAO)ContextRegistry.GetContext().GetObject("ProyectoGastoDAO")).Save(gasto);
                return new System.Web.Mvc.EmptyResult();
            });
            var buscado = new ProyectoGasto { Proyecto = new Proyecto { Id = 1 }, Fase = new FaseProyecto { Id = 2 } };
            EnPeticion(() => new SuperADMINISTRADOR.Web.Controllers.ProyectosController().BuscarProyectoGasto(VelleLio.Base.Security.EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(buscado))));
            respuestas += "\n" + AppDomain.CurrentDomain.GetData("respuesta");
            // The expenses' print (015 Proyectos/PopupImpresionCapturaGastos: Reportes/GrabarParametrosReporte, then VisualizadorSL).
            EnPeticion(() =>
            {
                var reportes = new SuperADMINISTRADOR.Web.Controllers.ReportesController();
                reportes.ControllerContext = new System.Web.Mvc.ControllerContext(new System.Web.HttpContextWrapper(System.Web.HttpContext.Current), new System.Web.Routing.RouteData(), reportes);
                Func<string, string> b64 = VelleLio.Base.Security.EncryptionHelper.Base64Encode;
                // A session object carrying the company and branch names; its use in the report is
                // not shown here.
                var sm = new SessionManager { nombreEmpresa = "EMPRESA PRUEBA", nombreSucursal = "MATRIZ" };
                // Passes the report's entity, HQL query and titles Base64-encoded as the popup
                // sends them. The remaining arguments are passed as given.
                reportes.GrabarParametrosReporte(1, b64("ProyectoGastoDetalle"), b64("from ProyectoGastoDetalle pgd where 1=1  order by pgd.ProyectoGasto.Proyecto.Empresa.Clave asc, pgd.ProyectoGasto.Proyecto.Sucursal.Clave asc, pgd.ProyectoGasto.Proyecto.Clave asc, pgd.ProyectoGasto.Fase.Id asc "),
                    b64("ADMINISTRACIÓN DE PROYECTOS - CAPTURA DE GASTOS"), "true", b64("nombre de la pantalla"), 3, b64("total"), "", "", "", b64(""), b64("Costo"), b64("Costos"), "", false);
                // VisualizadorSL builds the report from the parameters just recorded, so it must
                // run after GrabarParametrosReporte in the same request.
                var vista = (System.Web.Mvc.ViewResult)reportes.VisualizadorSL();
                var pdf = new System.IO.MemoryStream();
                // Exports the report document to PDF in memory, then the PDF's texts are kept, one
                // per line, in "textos".
                new DataDynamics.ActiveReports.Export.Pdf.PdfExport().Export(((DataDynamics.ActiveReports.ActiveReport)vista.ViewData["Report"]).Document, pdf);
                AppDomain.CurrentDomain.SetData("textos", string.Join("\n", SuperADMINISTRADOR.Tests.Base.TextoPdf.Textos(pdf.ToArray())));
                return new System.Web.Mvc.EmptyResult();
            });
            // Only the save and search answers go into "respuesta"; the print's result is read
            // through "textos".
            AppDomain.CurrentDomain.SetData("respuesta", respuestas);
        }

        [Fact]
        public void LosGastosDeLaFaseSeGuardanPorLineaDelPresupuestoYSeEncuentranPorProyectoYFase()
        {
            PresupuestoDeLaObra();

            aplicacion.Ejecutar(GuardarYBuscarGastos);

            string[] respuesta = ((string)aplicacion.Dato("respuesta")).Split('\n');
            Assert.StartsWith("false|La empresa no cuenta con una clave", respuesta[0]);
            var gasto = (ProyectoGasto)JsonManager.ConvertJsonToObject(typeof(ProyectoGasto), respuesta[1]);
            // Each line's date is compared through FechaRender, and each line must reach the
            // CABLEADO budget line.
            Assert.Equal(new[] { "09/03/2026 CABLE CALIBRE 12 3000 CABLEADO", "11/03/2026 CONTACTOS 500 CABLEADO" },
                gasto.Detalle.Select(d => d.FechaRender + " " + d.Concepto + " " + d.Costo.ToString("0") + " " + d.PresupuestoDetalle.Concepto));
            string textos = (string)aplicacion.Dato("textos");
            Assert.Contains("CABLE CALIBRE 12", textos);
            // The 3000 cost appears in the PDF with a thousands separator and two decimals.
            Assert.Contains("3,000.00", textos);
            Assert.Contains("MATERIALES ELECTRICOS", textos);
        }

        /// <summary>
        /// Static step. It fetches the analysis of project 1, sends that same JSON back as the
        /// print's parameters, and renders the report to PDF text. "respuesta" holds the analysis
        /// followed by the save's answer.
        /// </summary>
        static void AnalizarEImprimir()
        {
            EnPeticion(() => new SuperADMINISTRADOR.Web.Controllers.ProyectosController().ObtenerAnalisisProyecto(1));
            string analisis = (string)AppDomain.CurrentDomain.GetData("respuesta");
            // The print button sends the analysis shown back (Base64 JSON), then opens the viewer.
            EnPeticion(() =>
            {
                // The save runs inside the same request as the viewer, so the viewer can build the
                // report from the parameters just saved.
                var r = Guardar((c, e) => c.GuardarParametrosAnalisisProyecto(e), analisis);
                var reportes = new SuperADMINISTRADOR.Web.Controllers.ReportesController();
                reportes.ControllerContext = new System.Web.Mvc.ControllerContext(new System.Web.HttpContextWrapper(System.Web.HttpContext.Current), new System.Web.Routing.RouteData(), reportes);
                var vista = (System.Web.Mvc.ViewResult)reportes.Visualizador();
                // If the viewer reports an error, the test fails with the viewer's own message
                // instead of a cast or null error further on.
                if ((bool)vista.ViewData["HasError"]) throw new InvalidOperationException((string)vista.ViewData["Error"]);
                var pdf = new System.IO.MemoryStream();
                new DataDynamics.ActiveReports.Export.Pdf.PdfExport().Export(((DataDynamics.ActiveReports.ActiveReport)vista.ViewData["Report"]).Document, pdf);
                AppDomain.CurrentDomain.SetData("textos", string.Join("\n", SuperADMINISTRADOR.Tests.Base.TextoPdf.Textos(pdf.ToArray())));
                // Returns the parameters save's result, which becomes the second answer.
                return r;
            });
            AppDomain.CurrentDomain.SetData("respuesta", analisis + "\n" + AppDomain.CurrentDomain.GetData("respuesta"));
        }

        [Fact]
        public void ElAnalisisDelProyectoComparaElPresupuestoConLosGastosYTiemposPorFaseTipoYCuenta()
        {
            PresupuestoDeLaObra();
            Ejecutar("insert into tblProyectosGastos (idProyecto, idFaseProyecto) values (1, 2)");
            Ejecutar("insert into tblProyectosGastosDetalle (idProyectoGasto, idAsignacionPresupuestoProyectoDetalle, fecha, concepto, costo) values (1, 1, '20260309', 'CABLE', 3000), (1, 1, '20260311', 'CONTACTOS', 500)");
            Ejecutar("insert into tblProyectosTiempos (idProyecto, idFaseProyecto, idUsuario) values (1, 2, 2)");
            Ejecutar("insert into tblProyectosTiemposDetalle (idProyectoTiempo, idAsignacionPresupuestoProyectoDetalle, fecha, actividad, cantidad, costo, importe) values (1, 2, '20260309', 'TRAZO', 4, 250, 1000)");

            aplicacion.Ejecutar(AnalizarEImprimir);

            string[] respuesta = ((string)aplicacion.Dato("respuesta")).Split('\n');
            var analisis = (AnalisisProyecto)JsonManager.ConvertJsonToObject(typeof(AnalisisProyecto), respuesta[0]);
            // Budget is 15000 + 8000 = 23000. Real is 3000 + 500 in expenses plus 1000 in time,
            // which gives 4500.
            Assert.Equal(new object[] { "P-01", 23000m, 4500m }, new object[] { analisis.Proyecto.Clave, analisis.Presupuesto, analisis.Real });
            // DISEÑO has no budget, expenses or time, so both of its totals are 0.
            Assert.Equal(new[] { "DISEÑO 0 0", "OBRA 23000 4500" }, analisis.Detalle.Select(f => f.ProyectoFase.Nombre + " " + f.Presupuesto.ToString("0") + " " + f.Real.ToString("0")));
            var obra = analisis.Detalle[1].Detalle;
            // OBRA lists every account type in the order of their ids, including the three without
            // accounts.
            Assert.Equal(new[] { "Ingresos", "Costo de Materiales", "Costo de Salarios", "Viajes", "Otros Gastos" }, obra.Select(t => t.CuentaTipo.Nombre));
            Assert.Equal(new[] { "MATERIALES ELECTRICOS CABLEADO 15000 3500", "MANO DE OBRA INSTALACION 8000 1000" },
                obra.SelectMany(t => t.Detalle).Select(c => c.Cuenta.Nombre + " " + c.Concepto + " " + c.Presupuesto.ToString("0") + " " + c.Real.ToString("0")));
            // The parameters save answers a bare success.
            Assert.Equal("{success:true}", respuesta[1]);
            string textos = (string)aplicacion.Dato("textos");
            Assert.Contains("Reporte de Análisis de Proyecto", textos);
            Assert.Contains("MATERIALES ELECTRICOS", textos);
            // These equal each account's budget minus its real amount: 15000 − 3500 = 11500 and
            // 8000 − 1000 = 7000.
            Assert.Contains("11,500.00", textos);
            Assert.Contains("7,000.00", textos);
        }
    }
}
