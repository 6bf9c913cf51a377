// Treasury jobs through the controller actions, with the services as the web application's Spring context builds
// them, on a company database created by the program's own code on the SQL Server stand-in. Jobs: the tree of the
// accounting-entry templates of the cheques (Control/ObtenerNivelesTree tipo 99, ServiciosPolizaGenerar), saving
// the rules of a template (Control/GuardarActualizarPolizas, ServiciosPolizaGenerar.EliminarPolizasDetalle) and the
// entry lines of a transfer between treasury accounts (Tesoreria/ObtenerRenglonesPolizaTransferencias).
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Tests.Base;
using SuperADMINISTRADOR.Tests.Infraestructure;
using SuperADMINISTRADOR.Tests.SqlServer;
using SuperADMINISTRADOR.Tests.Web;
using VelleLio.Base.Data;
using VelleLio.Base.Security;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Data;
using VelleLio.Infraestructure.Services;
using Xunit;

namespace SuperADMINISTRADOR.Tests.Tesoreria
{
    [Collection("Web")]
    public partial class TesoreriaTests : PruebasPorPeticion, IClassFixture<StandInServer>
    {
        /// <summary>
        /// Passes the shared server fixture and the name "PRUEBATESORERIA" to PruebasPorPeticion.
        /// Each test seeds rows with Ejecutar and reads the database back with Consultar, whose
        /// answer joins a row's columns with ":" and its rows with "|".
        /// </summary>
        public TesoreriaTests(StandInServer server) : base(server, "PRUEBATESORERIA") { }

        /// <summary>
        /// The static helpers take no arguments so that aplicacion.Ejecutar can run them. Each
        /// wraps controller calls in EnPeticion, whose answer the tests then read from the
        /// "respuesta" data slot.
        /// </summary>
        static void ArbolPolizasCheque()
        {
            // Kind 99 is the tree that the test below expects to hold the cheque templates; the
            // other three arguments are passed as 0, 0 and 1.
            EnPeticion(() => new SuperADMINISTRADOR.Web.Controllers.ControlController().ObtenerNivelesTree(99, 0, 0, 1));
        }

        static void GuardarPlantillaSinRenglones()
        {
            // Sends an empty JSON list for template 1. The screen sends every rule of a template
            // as new, so an empty list leaves that template with no rules.
            EnPeticion(() => new SuperADMINISTRADOR.Web.Controllers.ControlController().GuardarActualizarPolizas("AsientoContablePoliza", "ListaAsientoContablePoliza", 1, "[]", null));
        }

        static void RenglonesTransferencia()
        {
            // Asks for the entry lines of a 250 transfer from treasury account 10 (origin) to
            // account 11 (destination), for company 1 and branch 1.
            EnPeticion(() => new SuperADMINISTRADOR.Web.Controllers.TesoreriaController().ObtenerRenglonesPolizaTransferencias(1, 1, 10, 11, 250m));
        }

        static void GuardarMovimiento()
        {
            // The movement's JSON arrives through the "movimiento" slot because the helper takes
            // no arguments; the test sets the slot before each run.
            string json = (string)AppDomain.CurrentDomain.GetData("movimiento");
            // The action takes the JSON Base64-encoded, as the screen sends it; the second
            // argument is passed as false.
            EnPeticion(() => new SuperADMINISTRADOR.Web.Controllers.TesoreriaController().GuardarActualizarMovimientoTesoreria(EncryptionHelper.Base64Encode(json), false));
        }

        static void BuscarMovimiento()
        {
            // Searches by policy type 2, the date as yyyyMMdd and number 7, which are the values
            // the test saves the movement with.
            EnPeticion(() => new SuperADMINISTRADOR.Web.Controllers.TesoreriaController().BuscarMovimientoPorNumero(1, 1, 2, "20260310", 7));
        }

        static void SiguienteNumero()
        {
            // This action takes its date as dd/MM/yyyy, unlike BuscarMovimiento's yyyyMMdd; each
            // call passes the format its own action expects.
            EnPeticion(() => new SuperADMINISTRADOR.Web.Controllers.TesoreriaController().BuscarNumeroPorTipoPoliza(1, 1, 2, "10/03/2026"));
        }

        static void EstadoDeCuenta()
        {
            // Captured once so that both GetData and SetData act on the domain the helper runs in.
            var dominio = AppDomain.CurrentDomain;
            // Monthly totals of account 1 up to the month's end. The answer is copied to "meses"
            // before the second request overwrites "respuesta".
            EnPeticion(() => new SuperADMINISTRADOR.Web.Controllers.TesoreriaController().ObtenerTotalesMensuales(1, 1, 1, "31/03/2026"));
            dominio.SetData("meses", dominio.GetData("respuesta"));
            // The lines of account 1 for month 3 of the year; this answer stays in "respuesta" for
            // the test.
            EnPeticion(() => new SuperADMINISTRADOR.Web.Controllers.TesoreriaController().ObtenerMovimientosTesoreriaPorAnioMes(1, 1, 1, 2026, 3));
        }

        static void Indicadores()
        {
            // Reads the reconciliation settings of company 1, branch 1 and user 1, which the test
            // inserts just before the call.
            EnPeticion(() => new SuperADMINISTRADOR.Web.Controllers.TesoreriaController().ObtenerIndicadores(1, 1, 1));
        }

        static void EliminarMovimiento()
        {
            // The id comes from the movement the test found. Unboxing an unset slot to int throws,
            // so the test must call Dato("idMov", ...) before running this helper.
            EnPeticion(() => new SuperADMINISTRADOR.Web.Controllers.TesoreriaController().EliminarMovimientoTesoreria((int)AppDomain.CurrentDomain.GetData("idMov")));
        }

        static void PolizaCheque()
        {
            // Makes the accounting entry of cheque 1 from its template.
            EnPeticion(() => new SuperADMINISTRADOR.Web.Controllers.TesoreriaController().GrabarPolizaCheque(1, 1));
        }

        static void CombosCheque()
        {
            // Takes no arguments; the answer holds the cheque templates and the payment kinds with
            // their voucher type.
            EnPeticion(() => new SuperADMINISTRADOR.Web.Controllers.TesoreriaController().ObtenerCombosCheque());
        }

        static void BuscarCheque()
        {
            // Looks up the cheque with folio 15 under company, branch, payment kind and chequebook
            // 1.
            EnPeticion(() => new SuperADMINISTRADOR.Web.Controllers.TesoreriaController().BuscarChequePorEncabezado(1, 1, 1, 1, 15));
        }

        static void CambiarEncabezado()
        {
            // One controller serves both requests. Only the lookup's answer stays in "respuesta",
            // because it runs second.
            var controlador = new SuperADMINISTRADOR.Web.Controllers.TesoreriaController();
            // Moves cheque 15 to folio 16; the test then expects the entry's number to follow the
            // new folio.
            EnPeticion(() => controlador.CambiarChequeEncabezado(1, 1, 1, 1, 16, 1, false));
            // Folio 15 is searched again after the move, and the test expects an empty cheque with
            // Id 0.
            EnPeticion(() => controlador.BuscarChequePorEncabezado(1, 1, 1, 1, 15));
        }

        static void RegenerarPoliza()
        {
            // Regenerates the entry of the cheques listed in "1".
            EnPeticion(() => new SuperADMINISTRADOR.Web.Controllers.TesoreriaController().RegenerarChequesPoliza(1, "1"));
        }

        static void ImprimirCheque()
        {
            EnPeticion(() =>
            {
                // The action reads the request's session (the pages printed).
                var controlador = new SuperADMINISTRADOR.Web.Controllers.TesoreriaController();
                // The action reads the session of the current request, so the controller needs a
                // ControllerContext wrapping the HttpContext that EnPeticion provides.
                controlador.ControllerContext = new System.Web.Mvc.ControllerContext(new System.Web.HttpContextWrapper(System.Web.HttpContext.Current), new System.Web.Routing.RouteData(), controlador);
                // Prints cheque 1. The answer lists the written files as relative paths separated
                // by "|".
                return controlador.ImprimirCheque(1, null);
            });
            // Stores the base directory of the domain the helper ran in, so the test can join it
            // with the returned relative paths and open the files.
            AppDomain.CurrentDomain.SetData("carpeta", AppDomain.CurrentDomain.BaseDirectory);
        }

        [Fact]
        public void ArbolDePolizasDeChequeListaSoloLasPlantillasDeCheque()
        {
            // Three templates, one of them not a cheque template. Clave 3 is inserted before clave
            // 2; the assertions show the rows took ids 1, 2 and 3 in insertion order.
            Ejecutar("insert into tblPolizasGenerar (clave, nombre, esPolizaCheque) values (1, 'VENTAS DEL DIA', 0)");
            Ejecutar("insert into tblPolizasGenerar (clave, nombre, esPolizaCheque) values (3, 'CHEQUES PROVEEDORES', 1)");
            Ejecutar("insert into tblPolizasGenerar (clave, nombre, esPolizaCheque) values (2, 'CHEQUES NOMINA', 1)");

            aplicacion.Ejecutar(ArbolPolizasCheque);

            // Mensaje() gives the message part of the last answer, parsed here as the tree's list
            // of nodes.
            var arbol = (List<ItemNivel>)JsonManager.ConvertJsonToObject(typeof(List<ItemNivel>), Mensaje());
            // A single root node is expected, with the templates in its Detalle. Only the first
            // two entries are checked below.
            var plantillas = Assert.Single(arbol).Detalle;
            // The names carry their clave as a prefix and are ordered by it, so "2 CHEQUES NOMINA"
            // comes before "3 CHEQUES PROVEEDORES" even though clave 3 was inserted first.
            Assert.Equal(new[] { "2 CHEQUES NOMINA", "3 CHEQUES PROVEEDORES" }, new[] { plantillas[0].Nombre, plantillas[1].Nombre });
            // The Ids show that the order follows clave, not id: NOMINA was inserted third,
            // carries id 3, and still comes first.
            Assert.Equal(new[] { 3, 2 }, new[] { plantillas[0].Id, plantillas[1].Id });
            // The node kind marks the entries as templates to generate.
            Assert.Equal(enumTipoNivel.PolizaGenerar, plantillas[0].Tipo);
        }

        [Fact]
        public void GuardarLosRenglonesDeUnaPlantillaReemplazaSoloLosDeEsa()
        {
            // Two cheque templates: template 1 has the rules with codes "2100 P" and "1102",
            // template 2 has one rule with code 6100.
            Ejecutar("insert into tblPolizasGenerar (clave, nombre, esPolizaCheque) values (1, 'CHEQUES PROVEEDORES', 1)");
            Ejecutar("insert into tblPolizasGenerar (clave, nombre, esPolizaCheque) values (2, 'CHEQUES NOMINA', 1)");
            Ejecutar("insert into tblAsientosContablePoliza (clave, orden, idPolizaGenerar, codigoContable) values (1, 1, 1, '2100 P')");
            Ejecutar("insert into tblAsientosContablePoliza (clave, orden, idPolizaGenerar, codigoContable) values (2, 2, 1, '1102')");
            Ejecutar("insert into tblAsientosContablePoliza (clave, orden, idPolizaGenerar, codigoContable) values (1, 1, 2, '6100')");

            // The screen sends the whole list of the template's rules as new ones: here none.
            aplicacion.Ejecutar(GuardarPlantillaSinRenglones);

            // The save answers success with no message.
            Assert.Equal("{success:true}", (string)aplicacion.Dato("respuesta"));
            // Only template 2's rule is left. Saving the empty list for template 1 removed its two
            // rules and nothing else.
            Assert.Equal("2:6100", Consultar("select idPolizaGenerar, codigoContable from tblAsientosContablePoliza"));
        }

        [Fact]
        public void TransferenciaCargaLaCuentaDestinoYAbonaLaOrigen()
        {
            // The company the accounting catalogue belongs to.
            Ejecutar("insert into tblEmpresas (clave, nombre, rfc) values (1, 'EMPRESA PRUEBA', 'EPR010101AAA')");
            // Levels 1102 and 1103 take ids 1 and 2, which are the idNivel values the accounting
            // accounts below point at.
            Ejecutar("insert into tblNiveles (clave, nombre, numeroNivel, lineaImpresion) values (1102, 'BANCOS', 1, '1102')");
            Ejecutar("insert into tblNiveles (clave, nombre, numeroNivel, lineaImpresion) values (1103, 'INVERSIONES', 1, '1103')");
            // Each accounting account holds its first-level number. The test with no such rows
            // shows the transfer failing on code 1102, so the lookup depends on these rows.
            Ejecutar("insert into tblCuentasContables (idEmpresa, idNivel, idPadreNivel, idNaturalezaSaldo, cuentaNivel1) values (1, 1, null, 1, 1102)");
            Ejecutar("insert into tblCuentasContables (idEmpresa, idNivel, idPadreNivel, idNaturalezaSaldo, cuentaNivel1) values (1, 2, null, 1, 1103)");
            // Treasury accounts 10 (origin) and 11 (destination), each with its accounting account.
            Ejecutar("insert into tblCuentasTesoreriaNivel (idEmpresa, idSucursal, idNivel, codigoContable) values (1, 1, 10, '1102')");
            Ejecutar("insert into tblCuentasTesoreriaNivel (idEmpresa, idSucursal, idNivel, codigoContable) values (1, 1, 11, '1103')");

            // Runs the 250 transfer from account 10 to account 11.
            aplicacion.Ejecutar(RenglonesTransferencia);

            // A successful answer carries the lines after "{success:true,".
            Assert.StartsWith("{success:true,", (string)aplicacion.Dato("respuesta"));
            // The message part is the list of entry lines.
            var renglones = (List<CapturaPolizaDetalle>)JsonManager.ConvertJsonToObject(typeof(List<CapturaPolizaDetalle>), Mensaje());
            // Exactly one line per account.
            Assert.Equal(2, renglones.Count);
            // The destination's account 1103 (INVERSIONES) is charged 250 and credited nothing.
            Assert.Equal(new object[] { "1103", "INVERSIONES", 250m, 0m }, new object[] { renglones[0].CuentaContable.LineaImpresion, renglones[0].CuentaContable.Nombre, renglones[0].ImporteCargo, renglones[0].ImporteAbono });
            // The origin's account 1102 (BANCOS) is credited the same 250, so charges and credits
            // balance at 250 each.
            Assert.Equal(new object[] { "1102", "BANCOS", 0m, 250m }, new object[] { renglones[1].CuentaContable.LineaImpresion, renglones[1].CuentaContable.Nombre, renglones[1].ImporteCargo, renglones[1].ImporteAbono });
        }

        [Fact]
        public void TransferenciaSinCuentaEnElCatalogoLoDice()
        {
            // Same treasury accounts as the previous test, but tblCuentasContables stays empty, so
            // neither code 1102 nor 1103 is in the catalogue.
            Ejecutar("insert into tblCuentasTesoreriaNivel (idEmpresa, idSucursal, idNivel, codigoContable) values (1, 1, 10, '1102')");
            Ejecutar("insert into tblCuentasTesoreriaNivel (idEmpresa, idSucursal, idNivel, codigoContable) values (1, 1, 11, '1103')");

            aplicacion.Ejecutar(RenglonesTransferencia);

            // Both codes are missing, yet the expected message names only the origin's 1102. The
            // message text sits in single quotes inside the braces.
            Assert.Equal("{success:false,message:'La Cuenta de Tesoreria Origen, tiene una cuenta contable configurada: 1102, pero no existe en el catalogo.'}", (string)aplicacion.Dato("respuesta"));
        }

        [Fact]
        public void MovimientoBancarioSeGuardaSeEncuentraPorNumeroYSeElimina()
        {
            // Seeds the company, branch, account level, user, account kind, treasury account, two
            // concepts and two policy types that the movement refers to by id.
            Ejecutar("insert into tblEmpresas (clave, nombre, rfc) values (1, 'EMPRESA PRUEBA', 'EPR010101AAA')");
            Ejecutar("insert into tblSucursales (clave, nombre, idEmpresa) values (1, 'MATRIZ', 1)");
            Ejecutar("insert into tblNiveles (clave, nombre, numeroNivel, lineaImpresion) values (1, 'BANCO NORTE', 1, '1')");
            Ejecutar("insert into tblUsuarios (clave, nombre, claveAcceso, idEmpresa, idSucursal) values (1, 'ADMIN', 'admin', 1, 1)");
            Ejecutar("insert into tblTiposCuentasTesoreria (clave, nombre) values (2, 'BANCOS')");
            Ejecutar("insert into tblCuentasTesoreriaNivel (idEmpresa, idSucursal, idNivel, idTipoCuenta, codigoContable) values (1, 1, 1, 1, '1102')");
            Ejecutar("insert into tblConceptosIngresoEgresoTesoreria (clave, nombre) values (10, 'DEPOSITO')");
            Ejecutar("insert into tblConceptosIngresoEgresoTesoreria (clave, nombre) values (110, 'COMISION BANCARIA')");
            Ejecutar("insert into tblTiposPolizas (clave, nombre, iniciaNumeraciones) values ('I', 'INGRESOS', 1)");
            Ejecutar("insert into tblTiposPolizas (clave, nombre, iniciaNumeraciones) values ('E', 'EGRESOS', 1)");
            // A deposit and a bank charge on treasury account 1, as the screen sends them (dates as the client's JSON).
            var mov = new MovimientoTesoreria
            {
                Empresa = new EmpresaDTO { Id = 1 }, Sucursal = new SucursalDTO { Id = 1 }, TipoPoliza = new TipoPoliza { Id = 2 },
                Clave = 7, Fecha = new DateTime(2026, 3, 10), Hora = new DateTime(2026, 3, 10),
                MovimientosTesoreriaDetalles = new List<MovimientoTesoreriaDetalle>
                {
                    new MovimientoTesoreriaDetalle { CT = new CuentaTesoreriaNivel { Id = 1 }, ConceptoIngresoEgreso = new ConceptoIngresoEgresoTesoreria { Id = 1 }, IngresoEgreso = "I", ImporteIngreso = 1500m, Referencia = "DEPOSITO" },
                    new MovimientoTesoreriaDetalle { CT = new CuentaTesoreriaNivel { Id = 1 }, ConceptoIngresoEgreso = new ConceptoIngresoEgresoTesoreria { Id = 2 }, IngresoEgreso = "E", ImporteEgreso = 35.5m, Referencia = "COMISION" },
                }
            };
            // Serialised for the "movimiento" slot that GuardarMovimiento reads.
            aplicacion.Dato("movimiento", JsonManager.ConvertObjectToJSON(mov));
            // Saves the deposit and the bank charge as one movement with two lines.
            aplicacion.Ejecutar(GuardarMovimiento);
            // The answer starts with success and carries the saved movement in its message.
            Assert.StartsWith("{success:true", (string)aplicacion.Dato("respuesta"));
            // The saved movement comes back with the ids the database gave it.
            var guardado = (MovimientoTesoreria)JsonManager.ConvertJsonToObject(typeof(MovimientoTesoreria), Mensaje());
            // A nonzero Id shows the save inserted a row and returned it.
            Assert.NotEqual(0, guardado.Id);
            // Each line fills only one of its two amounts, so their sum is that amount: "I" 1500
            // and "E" 35.5, printed with six decimals and ordered by orden, as sent.
            Assert.Equal("I:1500.000000|E:35.500000", Consultar("select ingresoEgreso, importeIngreso + importeEgreso from tblMovimientosTesoreriaDetalle order by orden"));

            // Saved again in its place (the screen's save of a movement it found): still one movement with two lines.
            aplicacion.Dato("movimiento", JsonManager.ConvertObjectToJSON(guardado));
            aplicacion.Ejecutar(GuardarMovimiento);
            // One distinct movement with two detail rows ("1:2", not "2:4") shows the second save
            // replaced the movement instead of adding another.
            Assert.Equal("1:2", Consultar("select count(distinct mt.id), count(*) from tblMovimientosTesoreria mt join tblMovimientosTesoreriaDetalle d on d.idMovimientoTesoreria = mt.id"));

            // The account's statement shows both: March's income, expenses and closing balance, and its two lines.
            aplicacion.Ejecutar(EstadoDeCuenta);
            // The monthly list starts at January, so index 2 is March.
            var marzo = ((List<AcumuladoMensualTesoreria>)JsonManager.ConvertJsonToObject(typeof(List<AcumuladoMensualTesoreria>), (string)aplicacion.Dato("meses")))[2];
            // The deposit counts as a charge and the fee as a credit: 1500 charged, 35.5 credited,
            // and a balance of 1500 − 35.5 = 1464.5.
            Assert.Equal(new[] { 1500m, 35.5m, 1464.5m }, new[] { marzo.Cargos, marzo.Abonos, marzo.SaldoActual });
            // The lines of the month come back in the "respuesta" slot.
            var lineas = (List<Auxiliar>)JsonManager.ConvertJsonToObject(typeof(List<Auxiliar>), (string)aplicacion.Dato("respuesta"));
            // Line by line: the first charges 1500 and credits 0, the second charges 0 and credits
            // 35.5.
            Assert.Equal(new[] { 1500m, 0m, 0m, 35.5m }, new[] { lineas[0].ImporteCargo, lineas[0].ImporteAbono, lineas[1].ImporteCargo, lineas[1].ImporteAbono });

            // The user's reconciliation settings name the account and series to reconcile.
            Ejecutar("insert into tblIndicacionConciliacionSeries (clave, nombre, idEmpresa, idSucursal) values (1, 'GENERAL', 1, 1)");
            Ejecutar("insert into tblIndicacionConciliacion (clave, fechaInicio, fechaFin, idEmpresa, idSucursal, idCt, idSerie, bancariaDeudora, codigoUsuario, alta) values (1, '20260301', '20260331', 1, 1, 1, 1, 1, 1, '20260301')");
            // Reads the settings back through the controller.
            aplicacion.Ejecutar(Indicadores);
            var indicacion = (IndicacionConciliacion)JsonManager.ConvertJsonToObject(typeof(IndicacionConciliacion), (string)aplicacion.Dato("respuesta"));
            // The settings return the account's name from its level, the series' name, the flag
            // and the account's code 1102.
            Assert.Equal(new object[] { "BANCO NORTE", "GENERAL", true, "1102" }, new object[] { indicacion.Ct.Nombre, indicacion.Serie.Nombre, indicacion.BancariaDeudora, indicacion.Ct.CodigoContable });

            // Asks for the number of policy type 2 on the movement's day.
            aplicacion.Ejecutar(SiguienteNumero);
            // The test expects the answer's Clave to be 7, the number the saved movement holds.
            Assert.Equal(7, ((MovimientoTesoreria)JsonManager.ConvertJsonToObject(typeof(MovimientoTesoreria), Mensaje())).Clave);
            // Searches by type, day and number.
            aplicacion.Ejecutar(BuscarMovimiento);
            var encontrado = (MovimientoTesoreria)JsonManager.ConvertJsonToObject(typeof(MovimientoTesoreria), Mensaje());
            // The found movement has its lines in saved order.
            Assert.Equal(new[] { "DEPOSITO", "COMISION" }, new[] { encontrado.MovimientosTesoreriaDetalles[0].Referencia, encontrado.MovimientosTesoreriaDetalles[1].Referencia });

            // Stores the found movement's id for EliminarMovimiento, which unboxes it.
            aplicacion.Dato("idMov", encontrado.Id);
            aplicacion.Ejecutar(EliminarMovimiento);
            // Both counts are zero: deleting the movement also removed its lines.
            Assert.Equal("0:0", Consultar("select (select count(*) from tblMovimientosTesoreria), (select count(*) from tblMovimientosTesoreriaDetalle)"));
        }

        static void PagarPrestamo()
        {
            // Captured once so the copy between slots happens in the domain the helper runs in.
            var dominio = AppDomain.CurrentDomain;
            var controlador = new SuperADMINISTRADOR.Web.Controllers.TesoreriaController();
            // Loans of company 1, branch 1 that still owe money. The answer is copied to
            // "conSaldo" before the next request replaces "respuesta".
            EnPeticion(() => controlador.BuscarPrestamosConSaldo(1, 1));
            dominio.SetData("conSaldo", dominio.GetData("respuesta"));
            // Reads loan 1 with its schedule.
            EnPeticion(() => controlador.BuscarPrestamosPorId(1));
            string json = (string)dominio.GetData("respuesta");
            // The answer wraps Base64 text as {success:true, message:'...'}. The prefix up to and
            // including the quote is 24 characters and the closing quote and brace are 2, so
            // Substring(24, Length - 26) keeps only the encoded JSON.
            var prestamo = (Prestamo)JsonManager.ConvertJsonToObject(typeof(Prestamo), EncryptionHelper.Base64Decode(json.Substring(24, json.Length - 26)));
            // The first period is paid in full, as the screen's grid leaves it.
            prestamo.PrestamoDetalles[0].Abono = 5250m;
            prestamo.PrestamoDetalles[0].Saldo = 0m;
            // The loan goes back as plain JSON, not Base64, with the first period paid and the
            // second untouched.
            EnPeticion(() => controlador.GuardarPagosPrestamo(JsonManager.ConvertObjectToJSON(prestamo)));
        }

        static void MarcarProgramadosUsados()
        {
            // Marks the schedule's detail rows with ids 1 and 3 as used.
            EnPeticion(() => new SuperADMINISTRADOR.Web.Controllers.TesoreriaController().AplicarUsadosProgramacionPagos("1,3"));
        }

        [Fact]
        public void PagosProgramadosSeleccionadosQuedanUsados()
        {
            // One payment schedule with three invoices; the ordered result shows the detail rows
            // take ids 1, 2 and 3 in insertion order.
            Ejecutar("insert into tblProgramacionCheque (idEmpresa, idSucursal, folio) values (1, 1, 1)");
            Ejecutar("insert into tblProgramacionChequeDetalle (idProgramacionCheque, facturaProveedor, importe) values (1, 'A-1', 100)");
            Ejecutar("insert into tblProgramacionChequeDetalle (idProgramacionCheque, facturaProveedor, importe) values (1, 'A-2', 200)");
            Ejecutar("insert into tblProgramacionChequeDetalle (idProgramacionCheque, facturaProveedor, importe) values (1, 'A-3', 300)");

            aplicacion.Ejecutar(MarcarProgramadosUsados);

            // Rows 1 and 3 are flagged as used; row 2 keeps False.
            Assert.Equal("A-1:True|A-2:False|A-3:True", Consultar("select facturaProveedor, usado from tblProgramacionChequeDetalle order by id"));
        }

        [Fact]
        public void PrestamoConSaldoSeListaYSusPagosSeGuardan()
        {
            Ejecutar("insert into tblEmpresas (clave, nombre, rfc) values (1, 'EMPRESA PRUEBA', 'EPR010101AAA')");
            Ejecutar("insert into tblSucursales (clave, nombre, idEmpresa) values (1, 'MATRIZ', 1)");
            // A loan catalogued by the generic save (config/GrabarEntidad) with its two-period schedule.
            Ejecutar("insert into tblPrestamo (idEmpresa, idSucursal, clave, nombre, montoPrestamo, numeroPeriodos) values (1, 1, 3, 'CREDITO BANCO NORTE', 10000, 2)");
            Ejecutar("insert into tblPrestamoDetalles (idPrestamo, numero, fecha, importe, interes, total, saldo) values (1, 1, '20260401', 5000, 250, 5250, 5250)");
            Ejecutar("insert into tblPrestamoDetalles (idPrestamo, numero, fecha, importe, interes, total, saldo) values (1, 2, '20260501', 5000, 125, 5125, 5125)");

            // Lists the loans that owe money, reads loan 1, and saves the first period as paid.
            aplicacion.Ejecutar(PagarPrestamo);

            string conSaldo = (string)aplicacion.Dato("conSaldo");
            // The list answer has the same spaced prefix as the loan answer.
            Assert.StartsWith("{success:true, message:'[", conSaldo);
            // The same 24-character prefix and 2-character suffix cut applies, but this list is
            // plain JSON and needs no Base64 decoding.
            var lista = (List<SuperADMINISTRADOR.Core.ConsultaGenerica>)JsonManager.ConvertJsonToObject(typeof(List<SuperADMINISTRADOR.Core.ConsultaGenerica>), conSaldo.Substring(24, conSaldo.Length - 26));
            // One loan, with its id, its clave as text and its name.
            Assert.Equal(new object[] { 1, "3", "CREDITO BANCO NORTE" }, new object[] { Assert.Single(lista).Id, lista[0].Clave, lista[0].Nombre });
            // The payment save answers plain success.
            Assert.Equal("{success:true}", (string)aplicacion.Dato("respuesta"));
            // After the save, period 1 shows a payment of 5250 and a balance of 0; period 2 keeps
            // a payment of 0 and a balance of 5125.
            Assert.Equal("5250:0|0:5125", Consultar("select cast(abono as int), cast(saldo as int) from tblPrestamoDetalles order by numero"));
        }

        [Fact]
        public void ChequeHaceSuPolizaPorLaPlantillaYSeImprime()
        {
            Ejecutar("insert into tblEmpresas (clave, nombre, rfc) values (1, 'EMPRESA PRUEBA', 'EPR010101AAA')");
            Ejecutar("insert into tblSucursales (clave, nombre, idEmpresa) values (1, 'MATRIZ', 1)");
            Ejecutar("insert into tblUsuarios (clave, nombre, claveAcceso, idEmpresa, idSucursal) values (1, 'ADMIN', 'admin', 1, 1)");
            // Levels 1102 and 2100 become accounting accounts 1 and 2; the bank account takes
            // balance nature 1 and the suppliers' account nature 2.
            Ejecutar("insert into tblNiveles (clave, nombre, numeroNivel, lineaImpresion) values (1102, 'BANCOS', 1, '1102')");
            Ejecutar("insert into tblNiveles (clave, nombre, numeroNivel, lineaImpresion) values (2100, 'PROVEEDORES', 1, '2100')");
            Ejecutar("insert into tblCuentasContables (idEmpresa, idNivel, idPadreNivel, idNaturalezaSaldo, cuentaNivel1) values (1, 1, null, 1, 1102)");
            Ejecutar("insert into tblCuentasContables (idEmpresa, idNivel, idPadreNivel, idNaturalezaSaldo, cuentaNivel1) values (1, 2, null, 2, 2100)");
            Ejecutar("insert into tblTiposPolizas (clave, nombre, iniciaNumeraciones) values ('E', 'EGRESOS', 1)");
            // The amount kind that both template rules use through idTipoImporte 1.
            Ejecutar("insert into tblTiposImportes (clave, nombre) values (49, 'TOTAL')");
            // The template: the supplier's account charged and the bank credited with the total paid.
            Ejecutar("insert into tblPolizasGenerar (clave, nombre, esPolizaCheque) values (1, 'CHEQUES PROVEEDORES', 1)");
            // Rule 1 (idTipo 1) charges 2100 and rule 2 (idTipo 2) credits 1102, both with amount
            // kind 1.
            Ejecutar("insert into tblAsientosContablePoliza (clave, orden, idPolizaGenerar, idTipo, codigoContable, idTipoImporte) values (1, 1, 1, 1, '2100', 1)");
            Ejecutar("insert into tblAsientosContablePoliza (clave, orden, idPolizaGenerar, idTipo, codigoContable, idTipoImporte) values (2, 2, 1, 2, '1102', 1)");
            // The payment kind and the chequebook both use policy type 1, "E".
            Ejecutar("insert into tblTiposPagos (clave, nombre, idTipoPoliza) values (1, 'CHEQUE', 1)");
            Ejecutar("insert into tblChequerasTesoreria (clave, nombre, idTipoPoliza, activo) values (1, 'BANCO NORTE', 1, 1)");
            // Cheque folio 15 for 1160, with its beneficiary and concept.
            Ejecutar("insert into tblCheques (idEmpresa, idSucursal, idTipoPago, idChequera, folio, fechaEmision, beneficiario, abonar, conceptoGeneral) values (1, 1, 1, 1, 15, '20260310', 'PAPELERA DEL NORTE', 1160, 'PAGO FACTURA A-77')");
            // The two invoices add up to 1000 + 160 = 1160, the cheque's amount.
            Ejecutar("insert into tblChequeDetalle (idCheque, idEmpresa, idSucursal, facturaProveedor, abono) values (1, 1, 1, 'A-77', 1000)");
            Ejecutar("insert into tblChequeDetalle (idCheque, idEmpresa, idSucursal, facturaProveedor, abono) values (1, 1, 1, 'A-78', 160)");

            // The screen's combos: the cheque templates and the payment kinds with their voucher type.
            aplicacion.Ejecutar(CombosCheque);
            // The combos answer is plain JSON in "respuesta".
            var combos = (CombosCheques)JsonManager.ConvertJsonToObject(typeof(CombosCheques), (string)aplicacion.Dato("respuesta"));
            // A single template and a single payment kind, whose voucher type has clave "E".
            Assert.Equal(new object[] { "CHEQUES PROVEEDORES", "CHEQUE", "E" }, new object[] { Assert.Single(combos.Polizas).Nombre, Assert.Single(combos.TiposPagos).Nombre, combos.TiposPagos[0].TipoPoliza.Clave });

            // Makes cheque 1's entry from its template.
            aplicacion.Ejecutar(PolizaCheque);
            // Success with an empty message.
            Assert.Equal("{success:true,message:''}", (string)aplicacion.Dato("respuesta"));
            // The cheque now links an entry: its numeroPoliza and the entry's clave are both 1,
            // the first of type E.
            Assert.Equal("1:1", Consultar("select c.numeroPoliza, p.clave from tblCheques c join tblCapturasPoliza p on p.id = c.idPoliza"));
            // The entry lines total 1160 charged and 1160 credited, so the entry balances at the
            // cheque's amount.
            Assert.Equal("1160:1160", Consultar("select cast(sum(importeCargo) as int), cast(sum(importeAbono) as int) from tblCapturasPolizaDetalle"));

            // Prints the cheque and writes its entry file.
            aplicacion.Ejecutar(ImprimirCheque);
            string respuesta = (string)aplicacion.Dato("respuesta");
            Assert.StartsWith("{success:true, message:'", respuesta);
            // Skips the 24-character "{success:true, message:'" prefix and splits the file list on
            // "|".
            string[] archivos = respuesta.Substring(24).Split('|');
            // The cheque's PDF and the entry's text file, both as paths relative to the stored
            // base directory.
            Assert.Equal(new[] { "CFD/Temp/Cheque_1.pdf", "CFD/Temp/Poliza_E1.txt" }, new[] { archivos[0], archivos[1] });
            string carpeta = (string)aplicacion.Dato("carpeta");
            // Reads the printed PDF from the folder stored in "carpeta".
            var textos = TextoPdf.Textos(File.ReadAllBytes(Path.Combine(carpeta, archivos[0])));
            Assert.Contains("PAPELERA DEL NORTE", textos);
            // The amount prints with a currency sign and a thousands separator.
            Assert.Contains("$1,160.00", textos);
            // The entry file has a tab-separated line for account 2100 charging 1000.00, which is
            // the first invoice's amount rather than the whole 1160.
            Assert.Contains("M\t2100\t\t1000.00\t0.00", File.ReadAllText(Path.Combine(carpeta, archivos[1])));
            // The query adds a constant second column, and the split takes the first field: the
            // impreso flag, which printing has set to True.
            Assert.Equal("True", Consultar("select impreso, 0 from tblCheques").Split(':')[0]);

            aplicacion.Ejecutar(BuscarCheque);
            // The lookup by folio 15 answers plain JSON.
            var cheque = (Cheque)JsonManager.ConvertJsonToObject(typeof(Cheque), (string)aplicacion.Dato("respuesta"));
            // The cheque comes back with its beneficiary, its two invoice lines and entry number
            // 1.
            Assert.Equal(new object[] { "PAPELERA DEL NORTE", 2, 1 }, new object[] { cheque.Beneficiario, cheque.Detalle.Count, cheque.NumeroPoliza });

            // Made again by the template, the entry takes the former one's place and number.
            aplicacion.Ejecutar(RegenerarPoliza);
            Assert.Equal("{success:true}", (string)aplicacion.Dato("respuesta"));
            // One entry remains and the cheque still carries number 1, so regenerating replaced
            // the entry rather than adding a second one.
            Assert.Equal("1:1", Consultar("select (select count(*) from tblCapturasPoliza), c.numeroPoliza from tblCheques c join tblCapturasPoliza p on p.id = c.idPoliza"));

            // Moved to folio 16, its entry follows; folio 15 is then free (an empty cheque).
            aplicacion.Ejecutar(CambiarEncabezado);
            // The folio and the entry's clave both read 16.
            Assert.Equal("16:16", Consultar("select c.folio, p.clave from tblCheques c join tblCapturasPoliza p on p.id = c.idPoliza"));
            // The second lookup, for folio 15, returns a cheque with Id 0.
            Assert.Equal(0, ((Cheque)JsonManager.ConvertJsonToObject(typeof(Cheque), (string)aplicacion.Dato("respuesta"))).Id);
        }

        static void ComisionYOpciones()
        {
            // One controller serves all four requests. Each answer is appended to respuestas right
            // away, because the next request overwrites the slot.
            var c = new SuperADMINISTRADOR.Web.Controllers.TesoreriaController();
            // Commission clave 2 exists in the test's rows.
            EnPeticion(() => c.BuscarComision(1, 1, 2));
            string respuestas = (string)AppDomain.CurrentDomain.GetData("respuesta");
            // Commission clave 3 does not exist, and the test expects an empty object for it.
            EnPeticion(() => c.BuscarComision(1, 1, 3));
            respuestas += "\n" + (string)AppDomain.CurrentDomain.GetData("respuesta");
            // Commission settings of company 1, branch 1.
            EnPeticion(() => c.ObtenerConfiguracionesComisiones(1, 1));
            respuestas += "\n" + (string)AppDomain.CurrentDomain.GetData("respuesta");
            EnPeticion(() => c.ObtenerConfiguracionesCheque(1, 1));
            // Cheque settings of company 1, branch 1; the four answers are joined with "\n" in the
            // order the test splits them.
            AppDomain.CurrentDomain.SetData("respuesta", respuestas + "\n" + (string)AppDomain.CurrentDomain.GetData("respuesta"));
        }

        [Fact]
        public void LaComisionBancariaSeEncuentraPorClaveYLasPantallasLeenSusOpciones()
        {
            Ejecutar("insert into tblEmpresas (clave, nombre, rfc) values (1, 'EMPRESA PRUEBA', 'EPR010101AAA')");
            Ejecutar("insert into tblSucursales (clave, nombre, idEmpresa) values (1, 'MATRIZ', 1)");
            // Commission 2 with a subtotal of 100, VAT of 16 and a total of 116.
            Ejecutar("insert into tblComisionesBancarias (idEmpresa, idSucursal, clave, nombre, subtotal, iva, total) values (1, 1, 2, 'MANEJO DE CUENTA', 100, 16, 116)");
            // Two global settings of company 1, branch 1, one numeric and one boolean.
            Ejecutar("insert into tblConfiguracionGlobal (campo, valor, idEmpresa, idSucursal) values ('DiversosComisionesProveedor', '7', 1, 1)");
            Ejecutar("insert into tblConfiguracionGlobal (campo, valor, idEmpresa, idSucursal) values ('DiversosChequesConsecutivoMensual', 'true', 1, 1)");

            aplicacion.Ejecutar(ComisionYOpciones);

            string[] respuestas = ((string)aplicacion.Dato("respuesta")).Split('\n');
            // The first answer is the found commission as plain JSON.
            var comision = (ComisionBancaria)JsonManager.ConvertJsonToObject(typeof(ComisionBancaria), respuestas[0]);
            Assert.Equal(new object[] { "MANEJO DE CUENTA", 116m }, new object[] { comision.Nombre, comision.Total });
            // The missing clave yields an object with Id 0.
            Assert.Equal(0, ((ComisionBancaria)JsonManager.ConvertJsonToObject(typeof(ComisionBancaria), respuestas[1])).Id);
            // The commission settings answer "false|1|7|0"; its third field is the 7 stored in
            // DiversosComisionesProveedor.
            Assert.Equal("{success:true,message:'false|1|7|0'}", respuestas[2]);
            // The cheque settings have no space after the comma, so their prefix
            // "{success:true,message:'" is 23 characters. TrimEnd then drops the closing quote and
            // brace before the split.
            string[] cheque = respuestas[3].Substring(23).TrimEnd('}', '\'').Split('|');
            // The test expects 29 fields: 0 first, an empty third field, true at index 21 and
            // false at index 28.
            Assert.Equal(new[] { "29", "0", "", "true", "false" }, new[] { cheque.Length.ToString(), cheque[0], cheque[2], cheque[21], cheque[28] });
        }

        static void DatosBancariosProveedor()
        {
            // Bank 1 gets an account, branch office 704, a CLABE and a reference; bank 2 gets only
            // a CLABE.
            var proveedor = new Proveedor
            {
                Empresa = new EmpresaDTO { Id = 1 }, Sucursal = new SucursalDTO { Id = 1 }, Clave = 5, Nombre = "PAPELERA DEL NORTE", Rfc = "PNO010101AAA",
                Banco1 = new Banco { Id = 1 }, Cuenta1 = "0123456789", Sucursal1 = 704, ClaveBancaria1 = "012580001234567891", ReferenciaBancaria1 = "PAP-5",
                Banco2 = new Banco { Id = 2 }, ClaveBancaria2 = "072580009876543210",
            };
            // The supplier is saved through the generic entity save, like any catalogue screen.
            EnPeticion(() =>
            {
                var config = new SuperADMINISTRADOR.Web.Controllers.ConfigController();
                // This action also reads the request, so it is given a ControllerContext over the
                // current HttpContext.
                config.ControllerContext = new System.Web.Mvc.ControllerContext(new System.Web.HttpContextWrapper(System.Web.HttpContext.Current), new System.Web.Routing.RouteData(), config);
                // The supplier's JSON is sent Base64-encoded, with the entity name "Proveedor".
                return config.GrabarEntidad(EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(proveedor)), "Proveedor");
            });
            // Kept before the next request replaces "respuesta".
            string guardado = (string)AppDomain.CurrentDomain.GetData("respuesta");
            // Bank data of supplier 1, the one just saved.
            EnPeticion(() => new SuperADMINISTRADOR.Web.Controllers.TesoreriaController().ObtenerDatosBancariosProveedor(1));
            // The save answer's first five characters ("true|" on success) and the bank data are
            // joined with "\n".
            AppDomain.CurrentDomain.SetData("respuesta", guardado.Substring(0, 5) + "\n" + AppDomain.CurrentDomain.GetData("respuesta"));
        }

        [Fact]
        public void LasCuentasBancariasDelProveedorSeOfrecenParaLaTransferencia()
        {
            Ejecutar("insert into tblEmpresas (clave, nombre, rfc) values (1, 'EMPRESA PRUEBA', 'EPR010101AAA')");
            Ejecutar("insert into tblSucursales (clave, nombre, idEmpresa) values (1, 'MATRIZ', 1)");
            Ejecutar("insert into tblUsuarios (clave, nombre, claveAcceso, idEmpresa, idSucursal) values (1, 'ADMIN', 'admin', 1, 1)");
            // Banks with claves 2 and 72 take ids 1 and 2, the Banco ids the supplier refers to.
            Ejecutar("insert into tblBancos (clave, nombre) values (2, 'BANAMEX')");
            Ejecutar("insert into tblBancos (clave, nombre) values (72, 'BANORTE')");

            aplicacion.Ejecutar(DatosBancariosProveedor);

            string[] respuesta = ((string)aplicacion.Dato("respuesta")).Split('\n');
            // The generic save succeeded.
            Assert.Equal("true|", respuesta[0]);
            // The bank data come back as a list, one entry per bank slot of the supplier.
            var datos = (List<DatoBancario>)JsonManager.ConvertJsonToObject(typeof(List<DatoBancario>), respuesta[1]);
            // Three entries. Bank 1 shows all its data and id 1. Bank 2 shows "Sin Cuenta", branch
            // 0, its CLABE, an empty reference and id 2. A third entry with no bank shows "Sin
            // Cuenta", 0, "Sin CLABE" and id 0.
            Assert.Equal("2 BANAMEX 0123456789 704 012580001234567891 PAP-5 1|72 BANORTE Sin Cuenta 0 072580009876543210  2|0  Sin Cuenta 0 Sin CLABE  0",
                string.Join("|", datos.ConvertAll(d => string.Join(" ", d.BancoSAT, d.BancoSATNombre, d.Cuenta, d.Sucursal, d.CLABE, d.Referencia, d.BancoSATId))));
        }

        static void DiarioDeTesoreria()
        {
            // Captured once so that the report's results are stored in the domain the helper runs
            // in.
            var dominio = AppDomain.CurrentDomain;
            EnPeticion(() =>
            {
                // The screen's pipe-separated values: title, period, options, a filter for cheques
                // in estado 1, the period's caption and a final flag.
                string parametros = string.Join("|", new[] { "DIARIO DE TESORERIA", "2026/03/01", "2026/03/31", "1", "1", "2", "True", "True", " where c.estado = 1", "DEL 01/03/2026 AL 31/03/2026", "False" });
                // The action leaves a ParametrosReporteDTO in the session under
                // "ImpresionParametros".
                new SuperADMINISTRADOR.Web.Controllers.TesoreriaController().GuardarParametrosDiarioTesoreriaSL(parametros);
                // The report's row count is read from that DTO's ListObject before printing.
                dominio.SetData("filas", ((System.Collections.IList)((ParametrosReporteDTO)System.Web.HttpContext.Current.Session["ImpresionParametros"]).ListObject).Count);
                // The viewer's licence check refuses every company here: the print is read behind it.
                new SessionManager().idEmpresa = null;
                // The viewer builds the report from the same session's parameters.
                var reportes = new SuperADMINISTRADOR.Web.Controllers.ReportesController();
                reportes.ControllerContext = new System.Web.Mvc.ControllerContext(new System.Web.HttpContextWrapper(System.Web.HttpContext.Current), new System.Web.Routing.RouteData(), reportes);
                // Its ViewResult carries the ActiveReport in ViewData["Report"].
                var vista = (System.Web.Mvc.ViewResult)reportes.Visualizador();
                var pdf = new MemoryStream();
                // Renders the report's document into an in-memory PDF.
                new DataDynamics.ActiveReports.Export.Pdf.PdfExport().Export(((DataDynamics.ActiveReports.ActiveReport)vista.ViewData["Report"]).Document, pdf);
                // The PDF's texts are joined with "|", so a check for "|15|" matches a whole text
                // item rather than part of one.
                dominio.SetData("textos", string.Join("|", TextoPdf.Textos(pdf.ToArray())));
                return new System.Web.Mvc.EmptyResult();
            });
        }

        [Fact]
        public void ElDiarioDeTesoreriaImprimeLosChequesVigentesDelPeriodo()
        {
            Ejecutar("insert into tblEmpresas (clave, nombre, rfc) values (1, 'EMPRESA PRUEBA', 'EPR010101AAA')");
            Ejecutar("insert into tblSucursales (clave, nombre, idEmpresa) values (1, 'MATRIZ', 1)");
            Ejecutar("insert into tblProveedores (clave, nombre) values (5, 'PAPELERA DEL NORTE')");
            Ejecutar("insert into tblTiposPagos (clave, nombre) values (1, 'CHEQUE')");
            Ejecutar("insert into tblChequerasTesoreria (clave, nombre, idEmpresa, idSucursal, idTipoPago) values (1, 'BANCO NORTE', 1, 1, 1)");
            // Cheque 15 is in estado 1 and inside the period.
            Ejecutar("insert into tblCheques (idEmpresa, idSucursal, idTipoPago, idChequera, folio, fechaEmision, idProveedor, abonar, estado) values (1, 1, 1, 1, 15, '20260310', 1, 1160, 1)");
            // Cheque 16 is in the period but in estado 0.
            Ejecutar("insert into tblCheques (idEmpresa, idSucursal, idTipoPago, idChequera, folio, fechaEmision, idProveedor, abonar, estado) values (1, 1, 1, 1, 16, '20260311', 1, 777, 0)");
            // Cheque 17 is in estado 1 but dated in the following month.
            Ejecutar("insert into tblCheques (idEmpresa, idSucursal, idTipoPago, idChequera, folio, fechaEmision, idProveedor, abonar, estado) values (1, 1, 1, 1, 17, '20260401', 1, 999, 1)");

            aplicacion.Ejecutar(DiarioDeTesoreria);

            // Only cheque 15 passes both the period and the estado filter.
            Assert.Equal(1, (int)aplicacion.Dato("filas"));
            string textos = (string)aplicacion.Dato("textos");
            Assert.True(textos.Contains("PAPELERA DEL NORTE"), textos);
            Assert.Contains("|15|", textos);
            // Amounts print with six decimals, as in 1160.000000.
            Assert.Contains("|1160.000000|", textos);
            // Cheque 16's 777 must not appear anywhere in the print.
            Assert.DoesNotContain("777", textos);
        }

        static void VerificadorDeCheques()
        {
            var dominio = AppDomain.CurrentDomain;
            EnPeticion(() =>
            {
                // The parameters travel as an object: the month as the period, content 1, order 2,
                // and a filter for cheques in Estado 1 with tipoChequera 0.
                var parametros = new rptVerificadorComprobantesTesoreria
                {
                    NombreReporte = "VERIFICADOR DE CHEQUES", FechaInicio = new DateTime(2026, 3, 1), FechaFin = new DateTime(2026, 3, 31), Contenido = 1,
                    OrdenadoPor = 2, Orden = 1, RangoFechas = "MARZO 2026", StrWhere = " where  (c.Estado = 1)  and c.tipoChequera=0"
                };
                var tesoreria = new SuperADMINISTRADOR.Web.Controllers.TesoreriaController();
                // The object goes as Base64-encoded JSON.
                tesoreria.ObtenerVerificadorCheques(EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(parametros)));
                // The row count is read from the session's parameters, as in the daily report.
                dominio.SetData("filas", ((System.Collections.IList)((ParametrosReporteDTO)System.Web.HttpContext.Current.Session["ImpresionParametros"]).ListObject).Count);
                // The viewer's licence check refuses every company here: the print is read behind it.
                new SessionManager().idEmpresa = null;
                var reportes = new SuperADMINISTRADOR.Web.Controllers.ReportesController();
                reportes.ControllerContext = new System.Web.Mvc.ControllerContext(new System.Web.HttpContextWrapper(System.Web.HttpContext.Current), new System.Web.Routing.RouteData(), reportes);
                var pdf = new MemoryStream();
                new DataDynamics.ActiveReports.Export.Pdf.PdfExport().Export(((DataDynamics.ActiveReports.ActiveReport)((System.Web.Mvc.ViewResult)reportes.Visualizador()).ViewData["Report"]).Document, pdf);
                dominio.SetData("textos", string.Join("|", TextoPdf.Textos(pdf.ToArray())));
                return new System.Web.Mvc.EmptyResult();
            });
        }

        [Fact]
        public void ElVerificadorDeChequesImprimeLasFacturasQuePagaCadaCheque()
        {
            Ejecutar("insert into tblEmpresas (clave, nombre, rfc) values (1, 'EMPRESA PRUEBA', 'EPR010101AAA')");
            Ejecutar("insert into tblSucursales (clave, nombre, idEmpresa) values (1, 'MATRIZ', 1)");
            Ejecutar("insert into tblProveedores (clave, nombre) values (5, 'PAPELERA DEL NORTE')");
            Ejecutar("insert into tblTiposPagos (clave, nombre) values (1, 'CHEQUE')");
            Ejecutar("insert into tblChequerasTesoreria (clave, nombre, idEmpresa, idSucursal, idTipoPago) values (1, 'BANCO NORTE', 1, 1, 1)");
            // Cheque 15 is active; cheque 16 is in estado 0 and has no invoices.
            Ejecutar("insert into tblCheques (idEmpresa, idSucursal, idTipoPago, idChequera, folio, fechaEmision, idProveedor, abonar, estado) values (1, 1, 1, 1, 15, '20260310', 1, 1160, 1)");
            Ejecutar("insert into tblCheques (idEmpresa, idSucursal, idTipoPago, idChequera, folio, fechaEmision, idProveedor, abonar, estado) values (1, 1, 1, 1, 16, '20260311', 1, 777, 0)");
            // Cheque 15 pays two invoices.
            Ejecutar("insert into tblChequeDetalle (idCheque, idEmpresa, idSucursal, facturaProveedor, abono) values (1, 1, 1, 'A-77', 1000)");
            Ejecutar("insert into tblChequeDetalle (idCheque, idEmpresa, idSucursal, facturaProveedor, abono) values (1, 1, 1, 'A-78', 160)");

            aplicacion.Ejecutar(VerificadorDeCheques);

            // Two rows, one for each invoice that cheque 15 pays.
            Assert.Equal(2, (int)aplicacion.Dato("filas"));
            string textos = (string)aplicacion.Dato("textos");
            // Both invoices and the supplier print, and the inactive cheque's 777 does not.
            Assert.True(textos.Contains("A-77") && textos.Contains("A-78") && textos.Contains("PAPELERA DEL NORTE") && !textos.Contains("777"), textos);
        }

        static void AplicarCheque()
        {
            EnPeticion(() =>
            {
                var controlador = new SuperADMINISTRADOR.Web.Controllers.TesoreriaController();
                // The action reads the request, so it gets a ControllerContext.
                controlador.ControllerContext = new System.Web.Mvc.ControllerContext(new System.Web.HttpContextWrapper(System.Web.HttpContext.Current), new System.Web.Routing.RouteData(), controlador);
                // Applies cheque 1 to payables on the date given as dd/MM/yyyy.
                return controlador.AplicarMovimientosCXPTesoreria(1, "12/03/2026");
            });
        }

        [Fact]
        public void ElChequeSeAplicaALasFacturasDelProveedor()
        {
            Ejecutar("insert into tblEmpresas (clave, nombre, rfc) values (1, 'EMPRESA PRUEBA', 'EPR010101AAA')");
            Ejecutar("insert into tblSucursales (clave, nombre, idEmpresa) values (1, 'MATRIZ', 1)");
            Ejecutar("insert into tblUsuarios (clave, nombre, claveAcceso, idEmpresa, idSucursal) values (1, 'ADMIN', 'admin', 1, 1)");
            Ejecutar("insert into tblProveedores (clave, nombre) values (5, 'PAPELERA DEL NORTE')");
            Ejecutar("insert into tblCuentasDeCuentasPorPagar (clave, nombre) values (1, 'PROVEEDORES')");
            Ejecutar("insert into tblConceptosCargosAbonosCuentasPorPagar (clave, nombre) values (20, 'PAGO CON CHEQUE')");
            // The payment kind names the payables account and concept that its cheques are applied with.
            Ejecutar("insert into tblTiposPagos (clave, nombre, idCXP, idConceptoCXP) values (1, 'CHEQUE', 1, 1)");
            // Policy type 1, "E", which the chequebook uses.
            Ejecutar("insert into tblTiposPolizas (clave, nombre, iniciaNumeraciones) values ('E', 'EGRESOS', 1)");
            // The chequebook carries payment kind 1 and policy type 1.
            Ejecutar("insert into tblChequerasTesoreria (clave, nombre, idEmpresa, idSucursal, idTipoPago, idTipoPoliza, activo) values (1, 'BANCO NORTE', 1, 1, 1, 1, 1)");
            // Cheque 15 for 1160, active, made by user 1.
            Ejecutar("insert into tblCheques (idEmpresa, idSucursal, idTipoPago, idChequera, folio, fechaEmision, idProveedor, abonar, estado, idUsuarioElabora) values (1, 1, 1, 1, 15, '20260310', 1, 1160, 1, 1)");
            // The invoices of 1000 and 160 add up to the cheque's 1160.
            Ejecutar("insert into tblChequeDetalle (idCheque, idEmpresa, idSucursal, facturaProveedor, abono) values (1, 1, 1, 'A-77', 1000)");
            Ejecutar("insert into tblChequeDetalle (idCheque, idEmpresa, idSucursal, facturaProveedor, abono) values (1, 1, 1, 'A-78', 160)");

            aplicacion.Ejecutar(AplicarCheque);

            // The answer carries "True" in its message.
            Assert.Equal("{success:true, message:'True'}", (string)aplicacion.Dato("respuesta"));
            // A payables entry of the chequebook's voucher type on the applied date, charging each invoice paid.
            Assert.Equal("A-77:1000.000000|A-78:160.000000", Consultar("select facturaProveedor, importeCargo from tblMovimientosCXPDetalle where idCheque = 1 order by importeCargo desc"));
            // The payables movement is dated on the applied day (style 112 prints yyyyMMdd) and
            // numbered 1.
            Assert.Equal("20260312:1", Consultar("select convert(varchar(8), m.fecha, 112), m.clave from tblMovimientosCXP m"));
            // The cheque is marked applied, with one application.
            Assert.Equal("True:1", Consultar("select aplicado, numeroAplicaciones from tblCheques"));
            // count(column) skips nulls, so count(*) minus it counts the cheque lines with no
            // payables line: 0 of 2.
            Assert.Equal("0:2", Consultar("select count(*) - count(idMovimientoCXPDetalle), count(*) from tblChequeDetalle"));
        }

        [Fact]
        public void ElChequeDeUnaChequeraConCuentaBancariaLaAbonaConSuConcepto()
        {
            Ejecutar("insert into tblEmpresas (clave, nombre, rfc) values (1, 'EMPRESA PRUEBA', 'EPR010101AAA')");
            Ejecutar("insert into tblSucursales (clave, nombre, idEmpresa) values (1, 'MATRIZ', 1)");
            Ejecutar("insert into tblUsuarios (clave, nombre, claveAcceso, idEmpresa, idSucursal) values (1, 'ADMIN', 'admin', 1, 1)");
            Ejecutar("insert into tblProveedores (clave, nombre) values (5, 'PAPELERA DEL NORTE')");
            Ejecutar("insert into tblCuentasDeCuentasPorPagar (clave, nombre) values (1, 'PROVEEDORES')");
            Ejecutar("insert into tblConceptosCargosAbonosCuentasPorPagar (clave, nombre) values (20, 'PAGO CON CHEQUE')");
            Ejecutar("insert into tblTiposPagos (clave, nombre, idCXP, idConceptoCXP) values (1, 'CHEQUE', 1, 1)");
            Ejecutar("insert into tblTiposPolizas (clave, nombre, iniciaNumeraciones) values ('E', 'EGRESOS', 1)");
            Ejecutar("insert into tblConceptosIngresoEgresoTesoreria (clave, nombre) values (120, 'PAGO A PROVEEDORES')");
            // Level, account kind and treasury account 1, with code 1102.
            Ejecutar("insert into tblNiveles (clave, nombre, numeroNivel, lineaImpresion) values (1, 'BANCO NORTE', 1, '1')");
            Ejecutar("insert into tblTiposCuentasTesoreria (clave, nombre) values (1, 'BANCOS')");
            Ejecutar("insert into tblCuentasTesoreriaNivel (idEmpresa, idSucursal, idNivel, idTipoCuenta, codigoContable) values (1, 1, 1, 1, '1102')");
            // The chequebook draws on bank account 1; the cheque keeps the concept its screen chose.
            Ejecutar("insert into tblChequerasTesoreria (clave, nombre, idEmpresa, idSucursal, idTipoPago, idTipoPoliza, idCuentaTesoreriaNivel, activo) values (1, 'BANCO NORTE', 1, 1, 1, 1, 1, 1)");
            Ejecutar("insert into tblMonedas (clave, nombre) values (1, 'PESOS')");
            // The cheque is in currency 1 at exchange rate 1 and keeps treasury concept 1.
            Ejecutar("insert into tblCheques (idEmpresa, idSucursal, idTipoPago, idChequera, folio, fechaEmision, idProveedor, idMoneda, tipoCambio, abonar, estado, idUsuarioElabora, idConceptoTesoreria) values (1, 1, 1, 1, 15, '20260310', 1, 1, 1, 1160, 1, 1, 1)");
            // A single invoice paying the whole 1160.
            Ejecutar("insert into tblChequeDetalle (idCheque, idEmpresa, idSucursal, facturaProveedor, abono) values (1, 1, 1, 'A-77', 1160)");

            aplicacion.Ejecutar(AplicarCheque);

            Assert.Equal("{success:true, message:'True'}", (string)aplicacion.Dato("respuesta"));
            // The treasury line uses account 1 and concept 1.
            Assert.Equal("1:1", Consultar("select idct, idConceptoIngresoEgreso from tblMovimientosTesoreriaDetalle"));
            // The line tied to cheque 1, folio 15, is an expense of 1160.
            Assert.Equal("E:1160.000000", Consultar("select ingresoEgreso, importeEgreso from tblMovimientosTesoreriaDetalle where idCheque = 1 and folioCheque = 15"));
            // The treasury movement is dated on the applied day and numbered 1.
            Assert.Equal("20260312:1", Consultar("select convert(varchar(8), fecha, 112), clave from tblMovimientosTesoreria"));
        }

        static void VerificadorDeMovimientos()
        {
            var dominio = AppDomain.CurrentDomain;
            EnPeticion(() =>
            {
                // The verifier's values: title, period as dd/MM/yyyy, ordering by
                // mt.Fecha,mt.Clave, and a filter that leaves out cancelled movements.
                string parametros = string.Join("|", new[] { "VERIFICADOR DE MOVIMIENTOS", "01/03/2026", "31/03/2026", "1", "mt.Fecha,mt.Clave", "ninguno", "ninguno",
                    "False", "False", " where  ( mt.FechaCancelacion is null) ", "MARZO 2026", "", "false", "1", "", "", "", "", "True" });
                // Leaves the report parameters in the session for the viewer.
                new SuperADMINISTRADOR.Web.Controllers.TesoreriaController().GuardarParametrosVerificadorMovimientosTesoreria(parametros);
                // The viewer's licence check refuses every company here: the print is read behind it.
                new SessionManager().idEmpresa = null;
                var reportes = new SuperADMINISTRADOR.Web.Controllers.ReportesController();
                reportes.ControllerContext = new System.Web.Mvc.ControllerContext(new System.Web.HttpContextWrapper(System.Web.HttpContext.Current), new System.Web.Routing.RouteData(), reportes);
                var pdf = new MemoryStream();
                new DataDynamics.ActiveReports.Export.Pdf.PdfExport().Export(((DataDynamics.ActiveReports.ActiveReport)((System.Web.Mvc.ViewResult)reportes.Visualizador()).ViewData["Report"]).Document, pdf);
                dominio.SetData("textos", string.Join("|", TextoPdf.Textos(pdf.ToArray())));
                return new System.Web.Mvc.EmptyResult();
            });
        }

        [Fact]
        public void ElVerificadorDeMovimientosImprimeLasLineasVigentesDelPeriodo()
        {
            Ejecutar("insert into tblEmpresas (clave, nombre, rfc) values (1, 'EMPRESA PRUEBA', 'EPR010101AAA')");
            Ejecutar("insert into tblSucursales (clave, nombre, idEmpresa) values (1, 'MATRIZ', 1)");
            Ejecutar("insert into tblNiveles (clave, nombre, numeroNivel, lineaImpresion) values (1, 'BANCO NORTE', 1, '1')");
            Ejecutar("insert into tblCuentasTesoreriaNivel (idEmpresa, idSucursal, idNivel, codigoContable) values (1, 1, 1, '1102')");
            Ejecutar("insert into tblConceptosIngresoEgresoTesoreria (clave, nombre) values (10, 'DEPOSITO')");
            Ejecutar("insert into tblTiposPolizas (clave, nombre, iniciaNumeraciones) values ('I', 'INGRESOS', 1)");
            // Movement 7 is active in the month.
            Ejecutar("insert into tblMovimientosTesoreria (idEmpresa, idSucursal, idTipoPoliza, clave, fecha, anio, mes) values (1, 1, 1, 7, '20260310', 2026, 3)");
            // Movement 8 has a cancellation date.
            Ejecutar("insert into tblMovimientosTesoreria (idEmpresa, idSucursal, idTipoPoliza, clave, fecha, anio, mes, fechaCancelacion) values (1, 1, 1, 8, '20260311', 2026, 3, '20260312')");
            // Movement 7's deposit of 1500 on account 1.
            Ejecutar("insert into tblMovimientosTesoreriaDetalle (idMovimientoTesoreria, idct, idConceptoIngresoEgreso, ingresoEgreso, referencia, importeIngreso, importeEgreso, orden) values (1, 1, 1, 'I', 'DEPOSITO MARZO', 1500, 0, 0)");
            // Movement 8's line, which must not print.
            Ejecutar("insert into tblMovimientosTesoreriaDetalle (idMovimientoTesoreria, idct, idConceptoIngresoEgreso, ingresoEgreso, referencia, importeIngreso, importeEgreso, orden) values (2, 1, 1, 'I', 'CANCELADO', 999, 0, 0)");
            // The screen filters the accounts of level 1 key 1: BANCO NORTE's cheque account (level 2) is in, BANCO SUR is not.
            Ejecutar("insert into tblNiveles (clave, nombre, numeroNivel, lineaImpresion) values (2, 'BANCO SUR', 1, '1'), (5, 'CHEQUES NORTE', 2, '1')");
            // Treasury account 2 sits on level 2, a first-level level of its own.
            Ejecutar("insert into tblCuentasTesoreriaNivel (idEmpresa, idSucursal, idNivel, codigoContable) values (1, 1, 2, '1103')");
            // Treasury account 3 has idPadreNivel 1, which ties it to account 1's level, and the
            // test expects its line to print.
            Ejecutar("insert into tblCuentasTesoreriaNivel (idEmpresa, idSucursal, idNivel, idPadreNivel, codigoContable) values (1, 1, 3, 1, '1104')");
            // A line of movement 7 on account 2.
            Ejecutar("insert into tblMovimientosTesoreriaDetalle (idMovimientoTesoreria, idct, idConceptoIngresoEgreso, ingresoEgreso, referencia, importeIngreso, importeEgreso, orden) values (1, 2, 1, 'I', 'DEPOSITO SUR', 400, 0, 1)");
            // A line of movement 7 on account 3.
            Ejecutar("insert into tblMovimientosTesoreriaDetalle (idMovimientoTesoreria, idct, idConceptoIngresoEgreso, ingresoEgreso, referencia, importeIngreso, importeEgreso, orden) values (1, 3, 1, 'I', 'DEPOSITO CHEQUES', 300, 0, 2)");

            aplicacion.Ejecutar(VerificadorDeMovimientos);

            string textos = (string)aplicacion.Dato("textos");
            // "I 7" is the policy type's clave followed by the movement's number; the cancelled
            // line is absent.
            Assert.True(textos.Contains("DEPOSITO MARZO") && textos.Contains("BANCO NORTE") && textos.Contains("I 7") && !textos.Contains("CANCELADO"), textos);
            // The child account's line prints, the other bank's does not.
            Assert.True(textos.Contains("DEPOSITO CHEQUES") && !textos.Contains("DEPOSITO SUR"), textos);
        }

        static void Conciliados()
        {
            // The final argument is 2; the test below expects only the bank's lines (tipo 2) of
            // the month back.
            EnPeticion(() => new SuperADMINISTRADOR.Web.Controllers.TesoreriaController().ObtenerMovimientosDelPeriodoConciliados(1, 1, 1, 1, "20260301", "20260331", 2));
        }

        static void DesconciliarNuestraLinea()
        {
            // Id 2 is the second row the test inserts, our side's line of pair 1. It is sent back
            // with no reconciled flag set.
            var nuestra = new ConciliacionBancaria { Id = 2, Tipo = 1, Fecha = new DateTime(2026, 3, 10), Referencia = "NOS 1", Concepto = "DEPOSITO", Cargo = 1500 };
            // Period and totals go as strings; the list is Base64-encoded JSON.
            EnPeticion(() => new SuperADMINISTRADOR.Web.Controllers.TesoreriaController().GuardarMovimientosEstadoCuentaConciliacionNosotros(1, 1, 1, 1,
                EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(new List<ConciliacionBancaria> { nuestra })), "20260301", "20260331", "0", "1500", "0"));
        }

        [Fact]
        public void AlDesconciliarNuestraLineaLaDelBancoQuedaSinPareja()
        {
            Ejecutar("insert into tblEmpresas (clave, nombre, rfc) values (1, 'EMPRESA PRUEBA', 'EPR010101AAA')");
            Ejecutar("insert into tblSucursales (clave, nombre, idEmpresa) values (1, 'MATRIZ', 1)");
            // A pair (numRef 1): the bank's deposit and ours; another pair (numRef 2) of April stays.
            Ejecutar("insert into tblConciliacionesBancarias (idEmpresa, idSucursal, idSerie, idCT, tipo, fecha, fechaConciliado, referencia, cargo, abono, conciliado, numRef) values (1, 1, 1, 1, 2, '20260310', '20260310', 'DEP 1', 0, 1500, 1, 1)");
            Ejecutar("insert into tblConciliacionesBancarias (idEmpresa, idSucursal, idSerie, idCT, tipo, fecha, fechaConciliado, referencia, cargo, abono, conciliado, numRef) values (1, 1, 1, 1, 1, '20260310', '20260310', 'NOS 1', 1500, 0, 1, 1)");
            // The later month's bank line belongs to pair 2 and is outside the period.
            Ejecutar("insert into tblConciliacionesBancarias (idEmpresa, idSucursal, idSerie, idCT, tipo, fecha, fechaConciliado, referencia, cargo, abono, conciliado, numRef) values (1, 1, 1, 1, 2, '20260405', '20260405', 'DEP 2', 0, 99, 1, 2)");

            aplicacion.Ejecutar(DesconciliarNuestraLinea);

            Assert.StartsWith("{success:true", (string)aplicacion.Dato("respuesta"));
            // Both rows of pair 1 are no longer reconciled, while the later bank line keeps its
            // pair.
            Assert.Equal("DEP 1:False|NOS 1:False|DEP 2:True", Consultar("select referencia, conciliado from tblConciliacionesBancarias order by id"));
            // isnull prints 0 where numRef was cleared: pair 1's two rows lose their numRef, and
            // the other row keeps 2.
            Assert.Equal("DEP 1:0|NOS 1:0|DEP 2:2", Consultar("select referencia, isnull(numRef, 0) from tblConciliacionesBancarias order by id"));
        }

        static void GuardarNuestraHojaNueva()
        {
            // Id 0 marks a new line on our side.
            var deposito = new ConciliacionBancaria { Id = 0, Tipo = 1, Fecha = new DateTime(2026, 3, 10), Referencia = "DEP-MAR", Concepto = "DEPOSITO", Cargo = 5000 };
            EnPeticion(() => new SuperADMINISTRADOR.Web.Controllers.TesoreriaController().GuardarMovimientosEstadoCuentaConciliacionNosotros(1, 1, 1, 1,
                EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(new List<ConciliacionBancaria> { deposito })), "20260301", "20260331", "0", "5000", "0"));
        }

        [Fact]
        public void UnaLineaNuevaDeNuestraHojaSeQuedaGuardada()
        {
            Ejecutar("insert into tblEmpresas (clave, nombre, rfc) values (1, 'EMPRESA PRUEBA', 'EPR010101AAA')");
            Ejecutar("insert into tblSucursales (clave, nombre, idEmpresa) values (1, 'MATRIZ', 1)");

            aplicacion.Ejecutar(GuardarNuestraHojaNueva);

            // Success with an empty message.
            Assert.Equal("{success:true, message:''}", (string)aplicacion.Dato("respuesta"));
            // The new line is stored as tipo 1 with its charge of 5000.
            Assert.Equal("DEP-MAR:5000.000000", Consultar("select referencia, cargo from tblConciliacionesBancarias where tipo = 1"));
        }

        static void ConciliacionAutomatica()
        {
            // Automatic reconciliation of company 1, branch 1 and series 1 over the month; the
            // last two arguments are 1 and false.
            EnPeticion(() => new SuperADMINISTRADOR.Web.Controllers.TesoreriaController().GeneracionConciliacionAutomatica(1, 1, 1, "20260301", "20260331", 1, false));
        }

        [Fact]
        public void LaConciliacionAutomaticaEmparejaLasLineasDeIgualReferencia()
        {
            Ejecutar("insert into tblEmpresas (clave, nombre, rfc) values (1, 'EMPRESA PRUEBA', 'EPR010101AAA')");
            Ejecutar("insert into tblSucursales (clave, nombre, idEmpresa) values (1, 'MATRIZ', 1)");
            Ejecutar("insert into tblUsuarios (clave, nombre, claveAcceso, idEmpresa, idSucursal) values (1, 'ADMIN', 'admin', 1, 1)");
            Ejecutar("insert into tblNiveles (clave, nombre, numeroNivel, lineaImpresion) values (1, 'BANCO NORTE', 1, '1')");
            Ejecutar("insert into tblCuentasTesoreriaNivel (idEmpresa, idSucursal, idNivel, idTipoCuenta, codigoContable) values (1, 1, 1, 1, '1102')");
            Ejecutar("insert into tblIndicacionConciliacionSeries (clave, nombre, idEmpresa, idSucursal) values (1, 'GENERAL', 1, 1)");
            Ejecutar("insert into tblIndicacionConciliacion (clave, fechaInicio, fechaFin, idEmpresa, idSucursal, idCt, idSerie, bancariaDeudora, codigoUsuario, alta) values (1, '20260301', '20260331', 1, 1, 1, 1, 1, 1, '20260301')");
            // Our deposit and the bank's, under one reference, and a fee of the bank alone.
            Ejecutar("insert into tblConciliacionesBancarias (idEmpresa, idSucursal, idSerie, idCT, tipo, fecha, referencia, cargo, abono, conciliado) values (1, 1, 1, 1, 1, '20260310', 'DEP 1', 1500, 0, 0)");
            Ejecutar("insert into tblConciliacionesBancarias (idEmpresa, idSucursal, idSerie, idCT, tipo, fecha, referencia, cargo, abono, conciliado) values (1, 1, 1, 1, 2, '20260310', 'DEP 1', 0, 1500, 0)");
            // COM 1 exists only on the bank's side.
            Ejecutar("insert into tblConciliacionesBancarias (idEmpresa, idSucursal, idSerie, idCT, tipo, fecha, referencia, cargo, abono, conciliado) values (1, 1, 1, 1, 2, '20260315', 'COM 1', 35.5, 0, 0)");

            aplicacion.Ejecutar(ConciliacionAutomatica);

            Assert.Equal("{success:true}", (string)aplicacion.Dato("respuesta"));
            // Rows 1 and 2 are reconciled; row 3 is not.
            Assert.Equal("1:True|2:True|3:False", Consultar("select id, conciliado from tblConciliacionesBancarias order by id"));
            // Both rows carry numRef 1 and the match kind "Por Referencia".
            Assert.Equal("1:Por Referencia|2:Por Referencia", Consultar("select id, TipoConAut from tblConciliacionesBancarias where numRef = 1 order by id"));
        }

        [Fact]
        public void LaConciliacionMuestraLosMovimientosDelBancoDelPeriodo()
        {
            Ejecutar("insert into tblEmpresas (clave, nombre, rfc) values (1, 'EMPRESA PRUEBA', 'EPR010101AAA')");
            Ejecutar("insert into tblSucursales (clave, nombre, idEmpresa) values (1, 'MATRIZ', 1)");
            Ejecutar("insert into tblIndicacionConciliacionSeries (clave, nombre, idEmpresa, idSucursal) values (1, 'GENERAL', 1, 1)");
            // The bank's statement (tipo 2): a deposit and a fee in March, one line of April; our side (tipo 1) apart.
            Ejecutar("insert into tblConciliacionesBancarias (idEmpresa, idSucursal, idSerie, idCT, tipo, fecha, referencia, concepto, cargo, abono, conciliado, saldoAnterior) values (1, 1, 1, 1, 2, '20260310', 'DEP 1', 'DEPOSITO', 0, 1500, 0, 100)");
            Ejecutar("insert into tblConciliacionesBancarias (idEmpresa, idSucursal, idSerie, idCT, tipo, fecha, referencia, concepto, cargo, abono, conciliado) values (1, 1, 1, 1, 2, '20260315', 'COM 1', 'COMISION', 35.5, 0, 0)");
            Ejecutar("insert into tblConciliacionesBancarias (idEmpresa, idSucursal, idSerie, idCT, tipo, fecha, referencia, concepto, cargo, abono, conciliado) values (1, 1, 1, 1, 2, '20260402', 'DEP 2', 'DEPOSITO', 0, 99, 0)");
            Ejecutar("insert into tblConciliacionesBancarias (idEmpresa, idSucursal, idSerie, idCT, tipo, fecha, referencia, concepto, cargo, abono, conciliado) values (1, 1, 1, 1, 1, '20260310', 'NOS 1', 'DEPOSITO', 1500, 0, 0)");

            aplicacion.Ejecutar(Conciliados);

            // The month's bank lines come back in the message.
            var lineas = (List<ConciliacionBancaria>)JsonManager.ConvertJsonToObject(typeof(List<ConciliacionBancaria>), Mensaje());
            // The lines come in date order; the later month's line and our own line are left out.
            Assert.Equal(new[] { "DEP 1", "COM 1" }, new[] { lineas[0].Referencia, lineas[1].Referencia });
            // Two lines. The first brings its previous balance of 100, the series' name and branch
            // of origin 1; the second brings the fee's 35.5 charge.
            Assert.Equal(new object[] { 2, 100m, 35.5m, "GENERAL", 1 }, new object[] { lineas.Count, lineas[0].SaldoAnterior, lineas[1].Cargo, lineas[0].Serie.Nombre, lineas[0].SucursalOrigen });
        }

        static void ComisionesDelEstadoDeCuenta()
        {
            // Takes no arguments; the test's rows give it exactly one company, branch, user,
            // account and settings row.
            EnPeticion(() => new SuperADMINISTRADOR.Web.Controllers.TesoreriaController().BuscarComisionesBancarias());
        }

        [Fact]
        public void LasComisionesDelEstadoDeCuentaSeReconocenPorLasReglasDeLaCuenta()
        {
            Ejecutar("insert into tblEmpresas (clave, nombre, rfc) values (1, 'EMPRESA PRUEBA', 'EPR010101AAA')");
            Ejecutar("insert into tblSucursales (clave, nombre, idEmpresa) values (1, 'MATRIZ', 1)");
            Ejecutar("insert into tblUsuarios (clave, nombre, claveAcceso, idEmpresa, idSucursal) values (1, 'ADMIN', 'admin', 1, 1)");
            Ejecutar("insert into tblProveedores (clave, nombre) values (5, 'BANCO NORTE SA')");
            Ejecutar("insert into tblNiveles (clave, nombre, numeroNivel, lineaImpresion) values (1, 'BANCO NORTE', 1, '1')");
            Ejecutar("insert into tblTiposCuentasTesoreria (clave, nombre) values (2, 'BANCOS')");
            // The account names supplier 1 through proveedorDIOT and a commission VAT of 16.
            Ejecutar("insert into tblCuentasTesoreriaNivel (idEmpresa, idSucursal, idNivel, idTipoCuenta, codigoContable, proveedorDIOT, IVAComisiones) values (1, 1, 1, 1, '1102', 1, 16)");
            Ejecutar("insert into tblIndicacionConciliacionSeries (clave, nombre, idEmpresa, idSucursal) values (1, 'GENERAL', 1, 1)");
            Ejecutar("insert into tblIndicacionConciliacion (clave, fechaInicio, fechaFin, idEmpresa, idSucursal, idCt, idSerie, bancariaDeudora, codigoUsuario, alta) values (1, '20260301', '20260331', 1, 1, 1, 1, 1, 1, '20260301')");
            // The account's rule: any reference whose concept names COMISION is a fee of branch MATRIZ, to account 6100.
            Ejecutar("insert into tblReferenciasComisiones (idCt, idSucursal, comisionReferencia, comisionConcepto, comisionCodigoContable, ivaReferencia, ivaConcepto) values (1, 1, '', 'COMISION', '6100', '', 'IVA')");
            // R1's concept contains COMISION.
            Ejecutar("insert into tblConciliacionesBancarias (idEmpresa, idSucursal, idSerie, idCT, tipo, fecha, referencia, concepto, cargo, abono) values (1, 1, 1, 1, 2, '20260305', 'R1', 'COMISION MANEJO DE CUENTA', 116, 0)");
            // R2 is a deposit and matches no rule.
            Ejecutar("insert into tblConciliacionesBancarias (idEmpresa, idSucursal, idSerie, idCT, tipo, fecha, referencia, concepto, cargo, abono) values (1, 1, 1, 1, 2, '20260306', 'R2', 'DEPOSITO', 0, 1500)");
            // R3 also matches, but a commission for it already exists.
            Ejecutar("insert into tblConciliacionesBancarias (idEmpresa, idSucursal, idSerie, idCT, tipo, fecha, referencia, concepto, cargo, abono) values (1, 1, 1, 1, 2, '20260307', 'R3', 'COMISION SPEI', 5.8, 0)");
            // R3's fee was already made.
            Ejecutar("insert into tblComisionesBancarias (idEmpresa, idSucursal, clave, nombre, factura, idCT, fecha, total) values (1, 1, 1, 'COMISION SPEI', 'R3', 1, '20260307', 5.8)");

            aplicacion.Ejecutar(ComisionesDelEstadoDeCuenta);

            // The candidates come back as plain JSON.
            var lineas = (List<ConciliacionBancaria>)JsonManager.ConvertJsonToObject(typeof(List<ConciliacionBancaria>), (string)aplicacion.Dato("respuesta"));
            // Only one candidate remains: R1.
            var comision = Assert.Single(lineas);
            // It carries its 116 charge, the rule's expense account 6100, the account's VAT of 16,
            // supplier 1's name and branch 1's name.
            Assert.Equal(new object[] { "R1", 116m, "6100", 16m, "BANCO NORTE SA", "MATRIZ" },
                new object[] { comision.Referencia, comision.Cargo, comision.CuentaContableGasto, comision.IVAComisiones, comision.Proveedor.Nombre, comision.Sucursal.Nombre });
        }
        static void DepositarEfectivo()
        {
            // Captured once so the joined answers are stored in the domain the helper runs in.
            var dominio = AppDomain.CurrentDomain;
            var c = new SuperADMINISTRADOR.Web.Controllers.TesoreriaController();
            // Cash receipts of the month, up to the month's end, for treasury account 1.
            EnPeticion(() => c.ObtenerMovimientosEfectivo(1, 1, "2026/03/01", "2026/03/31", "2026/03/31", 1));
            string ofrecidos = (string)dominio.GetData("respuesta");
            // The message is Base64 JSON after "message:'", which is 9 characters long; TrimEnd
            // drops the closing quote and brace.
            var lista = (List<MovimientosEfectivoCliente>)JsonManager.ConvertJsonToObject(typeof(List<MovimientosEfectivoCliente>), EncryptionHelper.Base64Decode(ofrecidos.Substring(ofrecidos.IndexOf("message:'") + 9).TrimEnd('}', '\'')));
            // The screen sends the selected lines' total and ids.
            EnPeticion(() => c.GenerarMovimientoTesoreriaEfectivo(1, 1, "2026/03/01", "2026/03/31", "2026/03/31", 1, 800m, string.Join(",", lista.ConvertAll(m => m.IdCxcd))));
            string generado = (string)dominio.GetData("respuesta");
            // Asked again after the deposit, the list should be empty because the receipts are now
            // used.
            EnPeticion(() => c.ObtenerMovimientosEfectivo(1, 1, "2026/03/01", "2026/03/31", "2026/03/31", 1));
            string despues = (string)dominio.GetData("respuesta");
            // Lists the cash deposits of company 1, branch 1 and account 1.
            EnPeticion(() => c.ConsultarMovimientosEfectivos(1, 1, 1));
            // Four answers joined with "\n": the offered receipts as serie+folio:amount, the
            // generation's answer, the second list and the list of deposits.
            dominio.SetData("respuesta", string.Join("\n", string.Join("|", lista.ConvertAll(m => m.Serie + m.Folio + ":" + m.Importe.ToString("0"))), generado, despues, dominio.GetData("respuesta")));
        }

        static void EliminarEfectivo()
        {
            // Deletes cash deposit 1.
            EnPeticion(() => new SuperADMINISTRADOR.Web.Controllers.TesoreriaController().EliminarEfectivo(1));
        }

        [Fact]
        public void ElEfectivoCobradoDelPeriodoSeDepositaATesoreriaUnaSolaVez()
        {
            Ejecutar("insert into tblEmpresas (clave, nombre, rfc) values (1, 'EMPRESA PRUEBA', 'EPR010101AAA')");
            Ejecutar("insert into tblSucursales (clave, nombre, idEmpresa) values (1, 'MATRIZ', 1)");
            Ejecutar("insert into tblUsuarios (clave, nombre, claveAcceso, idEmpresa, idSucursal) values (1, 'ADMIN', 'admin', 1, 1)");
            Ejecutar("insert into tblNiveles (clave, nombre, numeroNivel, lineaImpresion) values (1, 'CAJA GENERAL', 1, '1')");
            Ejecutar("insert into tblCuentasTesoreriaNivel (idEmpresa, idSucursal, idNivel, codigoContable) values (1, 1, 1, '1101')");
            Ejecutar("insert into tblTiposPolizas (clave, nombre, iniciaNumeraciones) values ('I', 'INGRESOS', 1)");
            Ejecutar("insert into tblTiposPolizas (clave, nombre, iniciaNumeraciones) values ('E', 'EGRESOS', 1)");
            Ejecutar("insert into tblClientes (clave, nombre, rfc) values (1, 'ACME', 'ACM010101AAA')");
            Ejecutar("insert into tblTipoMetodos (clave, nombre) values (1, 'EFECTIVO')");
            Ejecutar("insert into tblTipoMetodos (clave, nombre) values (2, 'TRANSFERENCIA')");
            // Payment method 1 is cash; method 2 is a transfer.
            Ejecutar("insert into tblMetodosPagosIngresos (clave, nombre, idTipoMetodo) values (1, 'EFECTIVO', 1)");
            Ejecutar("insert into tblMetodosPagosIngresos (clave, nombre, idTipoMetodo) values (2, 'SPEI', 2)");
            // March's receipts: two in cash, one by transfer; April's cash receipt is out of the range.
            Ejecutar("insert into tblMovimientosCXC (idEmpresa, idSucursal, clave, fecha) values (1, 1, 1, '20260305')");
            Ejecutar("insert into tblMovimientosCXC (idEmpresa, idSucursal, clave, fecha) values (1, 1, 2, '20260402')");
            // Each entry is "header, method, serie, number, amount": A1 500 and A2 300 in cash, A3
            // 1000 by transfer, A4 50 in cash under the later header. The select sets client 1,
            // reuses serie and number as the affected document, and puts the amount in both
            // importeAbono and importePagar.
            foreach (string linea in new[] { "1, 1, 'A', 1, 500", "1, 1, 'A', 2, 300", "1, 2, 'A', 3, 1000", "2, 1, 'A', 4, 50" })
                Ejecutar("insert into tblMovimientosCXCDetalle (idMovimientoCXC, idCliente, idMetodo, docuSerie, docuNumero, docuAfectaSerie, docuAfectaNumero, importeAbono, importePagar, impMonedaExtranjera, cargoAbono) " +
                    "select " + linea.Split(',')[0] + ", 1," + linea.Split(',')[1] + "," + linea.Split(',')[2] + "," + linea.Split(',')[3] + "," + linea.Split(',')[2] + "," + linea.Split(',')[3] + "," + linea.Split(',')[4] + "," + linea.Split(',')[4] + ", 0, 'A'");

            aplicacion.Ejecutar(DepositarEfectivo);

            string[] respuesta = ((string)aplicacion.Dato("respuesta")).Split('\n');
            // Only the two cash receipts of the month are offered: 500 and 300.
            Assert.Equal("A1:500|A2:300", respuesta[0]);
            // The generation answers with its success message.
            Assert.Equal("{success:true, message:'Generado Exitosamente.'}", respuesta[1]);
            // The empty list comes as the Base64 of "[]".
            Assert.Equal("{success:true, message:'" + EncryptionHelper.Base64Encode("[]") + "'}", respuesta[2]);
            // Cuts the deposits list out of the fourth answer, as with the offered receipts.
            var depositos = (List<MovimientoEfectivoTesoreria>)JsonManager.ConvertJsonToObject(typeof(List<MovimientoEfectivoTesoreria>), EncryptionHelper.Base64Decode(respuesta[3].Substring(respuesta[3].IndexOf("message:'") + 9).TrimEnd('}', '\'')));
            // One deposit, number 1, for 800.
            Assert.Equal(new object[] { 1, 800m }, new object[] { Assert.Single(depositos).Clave, depositos[0].Total });
            // Its treasury line is an income of 800.
            Assert.Equal("800.000000:I", Consultar("select importeIngreso, ingresoEgreso from tblMovimientosTesoreriaDetalle where idMovimientoEfectivo = 1"));

            // Deleting the deposit frees its receipts for another one.
            aplicacion.Ejecutar(EliminarEfectivo);
            // The deposit and its treasury line are both gone.
            Assert.Equal("0:0", Consultar("select count(*), (select count(*) from tblMovimientosTesoreriaDetalle) from tblMovimientosEfectivoTesoreria"));
            // No row keeps usadoEfectivo = 1 and two rows are back at 0; the two receipts that
            // were never offered match neither filter.
            Assert.Equal("0:2", Consultar("select count(*), (select count(*) from tblMovimientosCXCDetalle where usadoEfectivo = 0) from tblMovimientosCXCDetalle where usadoEfectivo = 1"));
        }
        static void PresupuestoYTableroDeGastos()
        {
            // Captured once so the joined answers are stored in the domain the helper runs in.
            var dominio = AppDomain.CurrentDomain;
            var c = new SuperADMINISTRADOR.Web.Controllers.TesoreriaController();
            // Asked before any budget exists; the test expects month 1.
            EnPeticion(() => c.ObtenerUltimoMesAsignacionPresupuestoSucursal(1, 2026));
            string primerMes = (string)dominio.GetData("respuesta");
            // The budget screen saves March's budget of the two branches.
            var presupuesto = new AsignacionPresupuestoGastoSucursal
            {
                Anio = 2026, Clave = new Mes { Id = 3 }, Empresa = new EmpresaDTO { Id = 1 },
                AsignacionPresupuestoDetalles = new List<AsignacionPresupuestoGastoSucursalDetalle>
                {
                    new AsignacionPresupuestoGastoSucursalDetalle { Sucursal = new SucursalDTO { Id = 1 }, Presupuesto = 10000 },
                    new AsignacionPresupuestoGastoSucursalDetalle { Sucursal = new SucursalDTO { Id = 2 }, Presupuesto = 5000 },
                }
            };
            // Saves the budget of month 3 for branches 1 and 2: 10000 and 5000.
            EnPeticion(() => c.GuardarActualizarAsignacionPresupuestoGastoSucursal(JsonManager.ConvertObjectToJSON(presupuesto)));
            // After month 3 is saved, the test expects month 4.
            EnPeticion(() => c.ObtenerUltimoMesAsignacionPresupuestoSucursal(1, 2026));
            string siguienteMes = (string)dominio.GetData("respuesta");
            // Reads month 3's saved budget.
            EnPeticion(() => c.BuscarPresupuestoGastoSucursalAsignado(1, 2026, 3));
            string marzo = (string)dominio.GetData("respuesta");
            // Expense board of company 1 as of day 15 of the month, with the date as dd-MM-yyyy.
            EnPeticion(() => new SuperADMINISTRADOR.Web.Controllers.VentasController().ObtenerAcumuladoGastosTablero(1, "15-03-2026"));
            string gastos = (string)dominio.GetData("respuesta");
            // Once it answers, the home page asks the fuel board (no fuel kinds set in the panel's settings).
            EnPeticion(() => new SuperADMINISTRADOR.Web.Controllers.VehiculosController().ObtenerAcumuladoGastosCombustibleTablero(1, "15-03-2026", ""));
            // Five answers joined with "\n" in the order the test splits them.
            dominio.SetData("respuesta", string.Join("\n", primerMes, siguienteMes, marzo, gastos, dominio.GetData("respuesta")));
        }

        [Fact]
        public void ElTableroDeGastosComparaLoGastadoConElPresupuestoDelMesDeCadaSucursal()
        {
            Ejecutar("insert into tblEmpresas (clave, nombre, rfc) values (1, 'EMPRESA PRUEBA', 'EPR010101AAA')");
            Ejecutar("insert into tblSucursales (clave, nombre, idEmpresa) values (1, 'MATRIZ', 1)");
            Ejecutar("insert into tblSucursales (clave, nombre, idEmpresa) values (2, 'NORTE', 1)");
            // Month rows 1 to 4, which the budget's Mes refers to.
            Ejecutar("insert into tblMeses (clave, nombre) values (1, 'ENERO'), (2, 'FEBRERO'), (3, 'MARZO'), (4, 'ABRIL')");
            // Expenses (before VAT): March's of both branches, January's, last year's; a dropped one and one after the day.
            foreach (string gasto in new[] { "1, '20260305', 1000", "1, '20260310', 500", "2, '20260312', 2000", "1, '20260120', 300", "1, '20250301', 700", "1, '20251201', 200", "1, '20260320', 50" })
                Ejecutar("insert into tblGastos (idEmpresa, idProveedor, idSucursal, clave, fecha, subtotal) select 1, 1, " + gasto.Split(',')[0] + ", count(*) + 1," + gasto.Split(',')[1] + "," + gasto.Split(',')[2] + " from tblGastos");
            // Each insert in the loop takes clave count(*) + 1, one more than the rows already
            // stored, so the seven expenses get claves 1 to 7. This dropped expense takes clave
            // 99, and its baja date keeps it out of every total.
            Ejecutar("insert into tblGastos (idEmpresa, idProveedor, idSucursal, clave, fecha, subtotal, baja) values (1, 1, 1, 99, '20260306', 9999, '20260307')");
            // Fuel vouchers of both branches, a cancelled one and a purchase of another kind.
            Ejecutar("insert into tblDocumentosCompras (clave, nombre, seUsaraParaValeCombustible) values (5, 'VALE COMBUSTIBLE', 1)");
            // Document kind 2 is an ordinary purchase.
            Ejecutar("insert into tblDocumentosCompras (clave, nombre) values (1, 'COMPRA')");
            // Each entry is "branch, document kind, date, subtotal, cancellation": 400 for branch
            // 1 and 600 for branch 2 are fuel vouchers, the 50 one is cancelled, and the 9000 one
            // is a plain purchase.
            foreach (string compra in new[] { "1, 1, '20260302', 400, null", "2, 1, '20260314', 600, null", "1, 1, '20260304', 50, '20260305'", "1, 2, '20260303', 9000, null" })
                Ejecutar("insert into tblDocumentosComprasEmitidos (idEmpresa, folio, idSucursal, idDocumentoCompra, fechaEmision, subtotal, fechaCancelacion) values (1, 1, " + compra + ")");

            aplicacion.Ejecutar(PresupuestoYTableroDeGastos);

            string[] respuesta = ((string)aplicacion.Dato("respuesta")).Split('\n');
            // No budget gives month 1; with month 3 saved, the next month is 4.
            Assert.Equal(new[] { "1", "4" }, new[] { respuesta[0], respuesta[1] });
            var marzo = (AsignacionPresupuestoGastoSucursal)JsonManager.ConvertJsonToObject(typeof(AsignacionPresupuestoGastoSucursal), respuesta[2]);
            // The details are sorted because their order is not under test.
            Assert.Equal("1:10000|2:5000", string.Join("|", marzo.AsignacionPresupuestoDetalles.Select(d => d.Sucursal.Id + ":" + d.Presupuesto.ToString("0")).OrderBy(d => d)));
            var tablero = (TableroGastos)JsonManager.ConvertJsonToObject(typeof(TableroGastos), respuesta[3]);
            // Year to date is 1000 + 500 + 2000 + 300 = 3800; the 50 after day 15 and the dropped
            // 9999 are out. Last year to the same day is 700, and all of last year is 700 + 200 =
            // 900. This month is 3500, the budget 15000, 3500 / 15000 = 23.33%, and the forecast
            // 3500 / 15 × 31 = 7233.33.
            Assert.Equal(new object[] { 3800m, 700m, 900m, 3500m, 15000m, 23.33m, 7233.33m },
                new object[] { tablero.GastosAnioActual, tablero.GastosAnioAnterior, tablero.GastosAnioAnteriorCompleto, tablero.GastosMesActual, tablero.PresuPuestoAnual, tablero.PorcentajeCumplidoMensual, tablero.PronosticoMensual });
            // Per branch: MATRIZ spent 1500 of 10000, which is 15.00%, with a forecast of 1500 /
            // 15 × 31 = 3100.00. NORTE spent 2000 of 5000, which is 40.00%, with a forecast of
            // 2000 / 15 × 31 = 4133.33.
            Assert.Equal("MATRIZ:10000:1500:15.00:3100.00|NORTE:5000:2000:40.00:4133.33", string.Join("|", tablero.GastosSucursales.Select(g =>
                g.Sucursal + ":" + g.Presupuesto.ToString("0") + ":" + g.Gasto.ToString("0") + ":" + g.Cumplido.ToString("0.00") + ":" + g.Pronostico.ToString("0.00"))));
            var combustible = (TableroGastos)JsonManager.ConvertJsonToObject(typeof(TableroGastos), respuesta[4]);
            // Fuel is 400 + 600 = 1000 with no budget, and the test expects 100 as the percentage
            // in that case.
            Assert.Equal(new object[] { 1000m, 0m, 100m }, new object[] { combustible.GastosMesActual, combustible.PresuPuestoAnual, combustible.PorcentajeCumplidoMensual });
            // Only the two vouchers count: the cancelled one and the plain purchase are out.
            Assert.Equal("MATRIZ:400|NORTE:600", string.Join("|", combustible.GastosSucursales.Select(g => g.Sucursal + ":" + g.Gasto.ToString("0"))));
        }
        static void AnalisisDeBancos()
        {
            var dominio = AppDomain.CurrentDomain;
            // Five other movements with orden 1, 3, 4, 5 and 6.
            var otros = new List<BancoOtroMovimiento>();
            // Only orden 1 carries an amount, 50, and a concept.
            foreach (int orden in new[] { 1, 3, 4, 5, 6 })
                otros.Add(new BancoOtroMovimiento { Orden = orden, Fecha = new DateTime(2026, 3, 10), Importe = orden == 1 ? 50 : 0, Concepto = orden == 1 ? "TRASPASO" : "" });
            // The analysis' popup saves the day's other movements twice (the second replaces the first) and reads them back.
            EnPeticion(() => new SuperADMINISTRADOR.Web.Controllers.TesoreriaController().GuardarOtrosMovimientos(JsonManager.ConvertObjectToJSON(otros), "20260310"));
            // The same list saved a second time; the read must still give five entries.
            EnPeticion(() => new SuperADMINISTRADOR.Web.Controllers.TesoreriaController().GuardarOtrosMovimientos(JsonManager.ConvertObjectToJSON(otros), "20260310"));
            // Reads the day's entries back; the answer is kept in leidos.
            EnPeticion(() => new SuperADMINISTRADOR.Web.Controllers.TesoreriaController().ObtenerOtrosMovimientos("20260310"));
            string leidos = (string)dominio.GetData("respuesta");
            EnPeticion(() =>
            {
                var tesoreria = new SuperADMINISTRADOR.Web.Controllers.TesoreriaController();
                tesoreria.ControllerContext = new System.Web.Mvc.ControllerContext(new System.Web.HttpContextWrapper(System.Web.HttpContext.Current), new System.Web.Routing.RouteData(), tesoreria);
                // Prints the analysis of the day with its caption; the remaining options are false
                // and empty strings.
                tesoreria.ImprimirAnalisisBancos("20260310", " DEL 10 MAR 2026", false, "", "", "");
                // The viewer's licence check refuses every company here: the print is read behind it.
                new SessionManager().idEmpresa = null;
                var reportes = new SuperADMINISTRADOR.Web.Controllers.ReportesController();
                reportes.ControllerContext = new System.Web.Mvc.ControllerContext(new System.Web.HttpContextWrapper(System.Web.HttpContext.Current), new System.Web.Routing.RouteData(), reportes);
                // The viewer's ViewResult carries the report in ViewData["Report"].
                var vista = (System.Web.Mvc.ViewResult)reportes.Visualizador();
                var pdf = new MemoryStream();
                // Renders it to an in-memory PDF.
                new DataDynamics.ActiveReports.Export.Pdf.PdfExport().Export(((DataDynamics.ActiveReports.ActiveReport)vista.ViewData["Report"]).Document, pdf);
                // The texts are joined with "|", which lets the test match a whole report line of
                // cells in order.
                dominio.SetData("textos", string.Join("|", TextoPdf.Textos(pdf.ToArray())));
                return new System.Web.Mvc.EmptyResult();
            });
            // The print's request replaces "respuesta", so the read list is put back for the test.
            dominio.SetData("respuesta", leidos);
        }

        [Fact]
        public void ElAnalisisDeBancosDaLosSaldosYDepositosDelDiaDeCadaBanco()
        {
            Ejecutar("insert into tblEmpresas (clave, nombre, rfc) values (1, 'EMPRESA PRUEBA', 'EPR010101AAA')");
            // Two branches, which the printed deposits are grouped by.
            Ejecutar("insert into tblSucursales (clave, nombre, idEmpresa) values (1, 'MATRIZ', 1), (2, 'NORTE', 1)");
            // Three banks; the third has no treasury account.
            Ejecutar("insert into tblBancos (clave, nombre) values (1, 'BANAMEX'), (3, 'BANORTE'), (9, 'BANCO SIN CUENTA')");
            // Treasury account 1 belongs to branch 1 at bank id 1; account 2 belongs to branch 2
            // at bank id 2.
            Ejecutar("insert into tblCuentasTesoreriaNivel (idEmpresa, idSucursal, idNivel, idBanco, codigoContable) values (1, 1, 1, 1, '1102'), (1, 2, 2, 2, '1103')");
            Ejecutar("insert into tblConceptosIngresoEgresoTesoreria (clave, nombre) values (1, 'DEPOSITO EFECTIVO'), (2, 'TARJETA DEBITO'), (3, 'PAGO PROVEEDOR')");
            // BANAMEX: 1,000 the day before; the day: MATRIZ's cash deposit of 500 and a payment of 300. BANORTE: NORTE's
            // card deposit of 200. A cancelled deposit of the day and one of the next day are left out.
            foreach (string movimiento in new[] { "1, 1, '20260309', null, 1, 1, 1000, 0", "1, 2, '20260310', null, 1, 1, 500, 0", "2, 3, '20260310', null, 2, 2, 200, 0",
                "1, 4, '20260310', null, 1, 3, 0, 300", "1, 5, '20260310', '20260311', 1, 1, 999, 0", "1, 6, '20260311', null, 1, 1, 777, 0" })
            {
                // Each entry is "branch, number, date, cancellation, account, concept, income,
                // expense".
                string[] m = movimiento.Split(',');
                // The cancellation slot is written as-is, so "null" leaves the movement active.
                Ejecutar("insert into tblMovimientosTesoreria (idEmpresa, idSucursal, clave, fecha, fechaCancelacion) values (1," + m[0] + "," + m[1] + "," + m[2] + "," + m[3] + ")");
                // The number doubles as the movement's id in the detail row, so the ids must
                // follow insertion order 1 to 6.
                Ejecutar("insert into tblMovimientosTesoreriaDetalle (idMovimientoTesoreria, idct, idConceptoIngresoEgreso, importeIngreso, importeEgreso) values (" + m[1] + "," + m[4] + "," + m[5] + "," + m[6] + "," + m[7] + ")");
            }

            aplicacion.Ejecutar(AnalisisDeBancos);

            var otros = (List<BancoOtroMovimiento>)JsonManager.ConvertJsonToObject(typeof(List<BancoOtroMovimiento>), (string)aplicacion.Dato("respuesta"));
            // Five entries show that the second save replaced the first; orden 1 keeps TRASPASO
            // and 50.
            Assert.Equal(new object[] { 5, "TRASPASO", 50m }, new object[] { otros.Count, otros.Find(o => o.Orden == 1).Concepto, otros.Find(o => o.Orden == 1).Importe });
            string textos = (string)aplicacion.Dato("textos");
            // BANAMEX: previous 1,000, deposits 500, total 1,500, payments 300, balance 1,200, other 50, final 1,250.
            Assert.Contains("BANAMEX|1,000.00|500.00|1,500.00|300.00|1,200.00|50.00|1,250.00", textos);
            // The second bank: nothing before, 200 deposited, no payments and no other movements,
            // giving 200 throughout.
            Assert.Contains("BANORTE|0.00|200.00|200.00|0.00|200.00|0.00|200.00", textos);
            // A bank with no treasury account is left out of the print.
            Assert.DoesNotContain("BANCO SIN CUENTA", textos);
            // The branch and concept names of the day's deposits appear in the print.
            foreach (string texto in new[] { "MATRIZ", "DEPOSITO EFECTIVO", "NORTE", "TARJETA DEBITO" })
                Assert.Contains(texto, textos);
        }
    }
}
