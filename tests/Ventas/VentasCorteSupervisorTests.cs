// The supervisor's and the global cash closes of a company's day through VentasController as the client's screens call
// them (issue 25, 015 PantallaCorteCajaGeneralSupervisor and CorteCajaGlobal), on the company database of
// VentasDocumentosTests with its two invoices of 348.00 saved by Ventas/GuardarVentaMovil and, for the global close, the
// cashier's close of that day saved by Ventas/GuardarCorte.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Tests.SqlServer;
using VelleLio.Base.View;
using Xunit;

namespace SuperADMINISTRADOR.Tests.Ventas
{
    /// <summary>
    /// Drives VentasController through a VentasDocumentosTests helper that runs SQL on the company
    /// database, reads single values and calls the controller's actions by name. The actions
    /// covered are the supervisor's close, the global close, a change of sale account, an
    /// authorised former-day close and several printed reports. xUnit builds a new instance for
    /// each test, so every test starts from the constructor's state: user 1 linked to branch 1, two
    /// close settings off there, and invoices A1 and A2 of 348.00 each. Replies are read as JSON
    /// into the core DTOs through JsonManager, or checked as pipe-separated or printed text, and
    /// table rows are checked with count queries.
    /// </summary>
    [Collection("Web")]
    public class VentasCorteSupervisorTests : IClassFixture<StandInServer>, IDisposable
    {
        /// <summary>
        /// Each test's own helper. Ejecutar runs a statement and Escalar returns one value. Llamar
        /// posts to an action; the calls passed true are the ones whose replies are checked as
        /// printed report text.
        /// </summary>
        readonly VentasDocumentosTests ventas;
        /// <summary>
        /// Today as dd-MM-yyyy, the format the close screens send. Other actions here take yyyyMMdd
        /// or dd/MM/yyyy, so each call keeps the format it is given.
        /// </summary>
        readonly string hoy = DateTime.Today.ToString("dd-MM-yyyy");

        /// <summary>
        /// Runs before every test, so each test sees the same branch link, settings and two saved
        /// invoices.
        /// </summary>
        public VentasCorteSupervisorTests(StandInServer server)
        {
            ventas = new VentasDocumentosTests(server);
            // User 1 works at branch 1 (the users' screen saves it in tblUsuarioSucursales).
            ventas.Ejecutar("insert into tblUsuarioSucursales (idUsuario, idSucursal) values (1, 1)");
            // Both settings are saved as False for company 1, branch 1. The last test sets
            // DiversosCorteCerrarDiario to True at branch 2, and there a former day's close is
            // refused without a key; here branch 1's closes go through without one.
            foreach (string campo in new[] { "DiversosCorteCerrarDiario", "DiversosCorteValidarReferencias" })
                ventas.Ejecutar("insert into tblConfiguracionGlobal (campo, valor, idEmpresa, idSucursal) values ('" + campo + "', 'False', 1, 1)");
            // Saves folios 1 and 2, which are the invoices A1 and A2 that the later tests change,
            // pay and print.
            for (int folio = 1; folio <= 2; folio++)
            {
                var factura = VentasDocumentosTests.Factura(1, folio);
                // Worker 1 is user 1, whose name SUPERVISOR is what the close detail and reports
                // show.
                factura["trabajador"] = 1;
                // Folio 1 is issued at 10:00:00 and folio 2 at 11:00:00.
                factura["strHoraEmision"] = (9 + folio) + ":00:00";
                // The setup stops at the first invoice that is not saved, so no test runs on a
                // partial day.
                Assert.StartsWith("{success:true", ventas.Llamar("GuardarVentaMovil", factura));
            }
        }

        /// <summary>
        /// Builds the parameters of the day-based actions. The caller's fecha is passed unchanged,
        /// whether it is hoy, the next day or a yyyyMMdd string.
        /// </summary>
        Dictionary<string, object> Dia(string fecha)
        {
            return new Dictionary<string, object> { { "idEmp", 1 }, { "fecha", fecha } };
        }

        [Fact]
        public void ElCorteDelSupervisorSeGuardaSeLeeSeReemplazaYSeImprime()
        {
            // The screen's search: no close yet, then the branches' cash sales, the partial deliveries and the day's amounts.
            var corte = (CorteCajaGeneralSupervisor)JsonManager.ConvertJsonToObject(typeof(CorteCajaGeneralSupervisor), ventas.Llamar("BuscarCorteCajaSupervisorPorParametros", Dia(hoy)));
            // An Id of 0 is how the search reports that no close has been saved for the day yet.
            Assert.Equal(0L, corte.Id);
            var contado = (List<CorteCajaSupervisorVentaContado>)JsonManager.ConvertJsonToObject(typeof(List<CorteCajaSupervisorVentaContado>), ventas.Llamar("ObtenerVentasContadoTodasSucursales", Dia(hoy)));
            Assert.Equal("MATRIZ", contado.Single().Sucursal.Nombre);
            // The one branch's cash sales are the two invoices: 2 × 348 = 696.
            Assert.Equal(696m, contado.Single().ImporteContado);
            Assert.Equal("[]", ventas.Llamar("ObtenerEntregasParcialesAgrupadas", Dia(hoy)));
            // Four pipe-separated amounts. The third becomes 348.00 once a sale moves to credit,
            // and the last becomes 96.00 once the previous day's close has a TotalSaldoDebe of 96.
            Assert.Equal("0.00|0.00|0.00|0.00", ventas.Llamar("ObtenerImportesCorteCajaSupervisor", Dia(hoy)));

            // Saved with one other pending amount and a deposit in each of its three lists.
            corte.Empresa = new EmpresaDTO { Id = 1 };
            // The server receives the date inside the JSON; the date parameter is used only by the
            // searches.
            corte.Fecha = DateTime.Today;
            corte.VentasContado = contado;
            corte.TotalSaldoDebe = 96m;
            corte.OtrosPendientes = new List<CorteCajaOtroPendienteSupervisor> { new CorteCajaOtroPendienteSupervisor { Sucursal = new SucursalDTO { Id = 1 }, Importe = 50m } };
            // Builds one deposit for branch 1 with amount 100 × i and note "FICHA i", so each list
            // can be told apart after reading: i = 3 gives 300 and FICHA 3.
            Func<int, List<CorteCajaDepositoDiaAnterior>> deposito = i => new List<CorteCajaDepositoDiaAnterior> { new CorteCajaDepositoDiaAnterior { Sucursal = new SucursalDTO { Id = 1 }, Fecha = DateTime.Today, Importe = 100m * i, Observaciones = "FICHA " + i } };
            corte.DepositosDiasAnteriores = deposito(1);
            corte.DepositosPorDepositarDelDia = deposito(2);
            corte.DepositosExtras = deposito(3);
            var guardar = new Dictionary<string, object> { { "strJson", JsonManager.ConvertObjectToJSON(corte) } };
            // A new close is saved because corte still carries the Id 0 that the search returned.
            Assert.StartsWith("{success:true", ventas.Llamar("GuardarCorteSupervisor", guardar));

            var leido = (CorteCajaGeneralSupervisor)JsonManager.ConvertJsonToObject(typeof(CorteCajaGeneralSupervisor), ventas.Llamar("BuscarCorteCajaSupervisorPorParametros", Dia(hoy)));
            Assert.True(leido.Id > 0);
            Assert.Equal(696m, leido.VentasContado.Single().ImporteContado);
            Assert.Equal(50m, leido.OtrosPendientes.Single().Importe);
            Assert.Equal("FICHA 2", leido.DepositosPorDepositarDelDia.Single().Observaciones);
            // 300 = 100 × 3 shows the extras list came back with its own deposit.
            Assert.Equal(300m, leido.DepositosExtras.Single().Importe);

            // Saved again: the day keeps one close with its lists once; the next day's screen reads its balance owed.
            guardar["strJson"] = JsonManager.ConvertObjectToJSON(leido);
            Assert.StartsWith("{success:true", ventas.Llamar("GuardarCorteSupervisor", guardar));
            // One close row remains after the two saves.
            Assert.Equal(1L, Convert.ToInt64(ventas.Escalar("select count(*) from tblCortesCajaSupervisor")));
            // Three deposit rows, one for each list, so the second save did not keep the first
            // save's rows as well.
            Assert.Equal(3L, Convert.ToInt64(ventas.Escalar("select count(*) from tblCortesCajaSupervisorDepositos where idCorteCajaSupervisor is not null")));
            // Tomorrow's amounts end with the 96.00 owed from today's close.
            Assert.EndsWith("|96.00", ventas.Llamar("ObtenerImportesCorteCajaSupervisor", Dia(DateTime.Today.AddDays(1).ToString("dd-MM-yyyy"))));

            leido = (CorteCajaGeneralSupervisor)JsonManager.ConvertJsonToObject(typeof(CorteCajaGeneralSupervisor), ventas.Llamar("BuscarCorteCajaSupervisorPorParametros", Dia(hoy)));
            // Prints the saved close by Id, with rangoFecha passed as the text of the date range.
            string impresion = ventas.Llamar("GuardarParametrosCorteCajaSupervisor", new Dictionary<string, object> { { "idCorte", leido.Id }, { "rangoFecha", "DEL " + hoy } }, true);
            Assert.Contains("CORTE DE CAJA EMPRESARIAL", impresion);
            Assert.Contains("MATRIZ", impresion);
            Assert.Contains("696.00", impresion);
            // The extra deposits' window prints its list.
            impresion = ventas.Llamar("GuardarParametrosCorteGeneralDepositosDiasAnteriores", new Dictionary<string, object> { { "idCorteCajaGeneral", leido.Id }, { "fecha", "DEL " + hoy }, { "tipo", 3 }, { "fechaPendiente", hoy } }, true);
            Assert.Contains("DEPÓSITOS EXTRAS", impresion);
            Assert.Contains("FICHA 3", impresion);
            Assert.DoesNotContain("FICHA 2", impresion);

            // The screen's delete (Control/EliminarEntidad names the class CorteCajaSupervisor): the close goes with its lists.
            var eliminar = new Dictionary<string, object> { { "entidad", "CorteCajaSupervisor" }, { "id", leido.Id.ToString() } };
            // The reply is checked in full, including its empty message.
            Assert.Equal("{success:true,message:''}", ventas.Llamar("Control/EliminarEntidad", eliminar));
            Assert.Equal(0L, Convert.ToInt64(ventas.Escalar("select count(*) from tblCortesCajaSupervisor")));
            // The deposit table is empty with no filter on the close's Id, so every list row went
            // with the close.
            Assert.Equal(0L, Convert.ToInt64(ventas.Escalar("select count(*) from tblCortesCajaSupervisorDepositos")));
        }

        /// <summary>
        /// Builds a cashier's close for the day, derives the global close from it, saves it, prints
        /// and exports it, then shows that the next day's close locks it.
        /// </summary>
        [Fact]
        public void ElCorteGlobalSeArmaDeLosCortesDelDiaSeGuardaSeImprimeYSeBloquea()
        {
            // The cashier's close of the day (015 CorteCajaGeneral), with a partial delivery to the general cash (its kind from
            // the kinds' catalogue, here by SQL).
            ventas.Ejecutar("insert into tblTiposEntregasParciales (clave, nombre) values (1, 'EFECTIVO A CAJA GENERAL')");
            // The counted bills come to 500 + 3 × 50 = 650. The single partial delivery of 200
            // points to the kind with clave 1 that was just inserted.
            var cajero = new CorteCajaGeneral
            {
                Empresa = new EmpresaDTO { Id = 1 }, Sucursal = new SucursalDTO { Id = 1 }, Cajero = new UsuarioDTO { Id = 1 }, Fecha = DateTime.Today,
                VentasContado = 696m, SaldoFinal = 46m, CapturoEfectivo = true, CantidadBillete500 = 1, CantidadBillete50 = 3,
                DesgloseEntregaParcial = new List<CorteCajaDesgloseEntregaParcial> { new CorteCajaDesgloseEntregaParcial { Importe = 200m, Referencia = "ENT-1", Tipo = new TipoEntregaParcial { Id = 1 } } },
                Historico = new List<CorteGlobalModificacion> { new CorteGlobalModificacion { FechaModificacion = DateTime.Now, Usuario = new UsuarioDTO { Id = 1 }, TipoModificacion = "Alta" } }
            };
            // GuardarCorte takes the day as dd/MM/yyyy in strFecha, as well as inside the JSON.
            Assert.StartsWith("{success:true", ventas.Llamar("GuardarCorte", new Dictionary<string, object> { { "strJson", JsonManager.ConvertObjectToJSON(cajero) }, { "strFecha", DateTime.Today.ToString("dd/MM/yyyy") } }));

            // The detail of the global close is asked for with a yyyyMMdd date.
            string detalle = ventas.Llamar("ObtenerDetalleCorteGlobal", Dia(DateTime.Today.ToString("yyyyMMdd")));
            Assert.StartsWith("false|", detalle);
            // The reply is "false|" followed by JSON; Substring(6) drops those six characters
            // before parsing.
            var lineas = (List<CorteGlobalDetalle>)JsonManager.ConvertJsonToObject(typeof(List<CorteGlobalDetalle>), detalle.Substring(6));
            Assert.Equal("SUPERVISOR", lineas.Single().Cajero.Nombre);
            // Each figure is traced to the cashier's close: VentaNeta from VentasContado 696,
            // AcumuladoSucursal from SaldoFinal 46, and CajaGeneral from the 200 delivery.
            Assert.Equal(696m, lineas.Single().VentaNeta);
            Assert.Equal(46m, lineas.Single().AcumuladoSucursal);
            Assert.Equal(200m, lineas.Single().CajaGeneral);
            var entregas = (List<DetalleEntregasParcialesaCajaGeneral>)JsonManager.ConvertJsonToObject(typeof(List<DetalleEntregasParcialesaCajaGeneral>),
                ventas.Llamar("ObtenerDepositosAgrupados", new Dictionary<string, object> { { "idEmpresa", 1 }, { "fecha", hoy } }));
            Assert.Equal(200m, entregas.Single().Importe);

            // An Id of 0 here means no global close exists for the day.
            var corte = (CorteGlobal)JsonManager.ConvertJsonToObject(typeof(CorteGlobal), ventas.Llamar("BuscarCorteCajaGlobal", Dia(hoy)));
            Assert.Equal(0, corte.Id);
            corte.Empresa = new EmpresaDTO { Id = 1 };
            corte.Fecha = DateTime.Today;
            // The global close is saved with the day's detail and deliveries exactly as the two
            // reads returned them.
            corte.Detalle = lineas;
            corte.ListadoEntregasParcialesaCajaGeneral = entregas;
            // What the general cash keeps of the branch (the next close's former balance).
            corte.ListaSaldoActualcajera = new List<DetalleSaldoActualCajera> { new DetalleSaldoActualCajera { Sucursal = new SucursalDTO { Id = 1 }, Tipo = new TipoEntregaParcial { Id = 1 }, Fecha = DateTime.Today, Importe = 120m, Concepto = "SALDO CAJERA" } };
            corte.Historico = new List<CorteGlobalModificacion> { new CorteGlobalModificacion { FechaModificacion = DateTime.Now, Usuario = new UsuarioDTO { Id = 1 }, TipoModificacion = "Alta" } };
            // Saves the global close, including the branch balance and its first history entry.
            Assert.StartsWith("{success:true", ventas.Llamar("GuardarCorteGlobal", new Dictionary<string, object> { { "strJson", JsonManager.ConvertObjectToJSON(corte) } }));

            var leido = (CorteGlobal)JsonManager.ConvertJsonToObject(typeof(CorteGlobal), ventas.Llamar("BuscarCorteCajaGlobal", Dia(hoy)));
            Assert.True(leido.Id > 0);
            Assert.False(leido.EstaBloqueado);
            // VentaBruta is also 696, since the day has no returns or discounts.
            Assert.Equal(696m, leido.Detalle.Single().VentaBruta);
            Assert.Equal(200m, leido.ListadoEntregasParcialesaCajaGeneral.Single().Importe);
            // Tomorrow's former balance is read from today's ListaSaldoActualcajera: one line of
            // 120 named SALDO CAJERA.
            var saldo = (List<SaldoAnteriorCorteGlobal>)JsonManager.ConvertJsonToObject(typeof(List<SaldoAnteriorCorteGlobal>),
                ventas.Llamar("ObtenerSaldoAnteriorCorteGlobal", new Dictionary<string, object> { { "idEmpresa", 1 }, { "fecha", DateTime.Today.AddDays(1).ToString("yyyyMMdd") } }));
            Assert.Equal("SALDO CAJERA", saldo.Single().Concepto);
            Assert.Equal(120m, saldo.Single().Importe);
            string impresion = ventas.Llamar("ImprimirCorteGlobal", new Dictionary<string, object> { { "idCorte", leido.Id } }, true);
            Assert.Contains("CORTE DE CAJA GLOBAL", impresion);
            Assert.Contains("SUPERVISOR", impresion);
            Assert.Contains("696.00", impresion);
            // The reply is the name of the exported workbook.
            string archivo = ventas.Llamar("ExportarCorteCajadetalle", new Dictionary<string, object> { { "idCorte", leido.Id } });
            Assert.EndsWith(".xlsx", archivo);

            // The next day's close locks this one: saved again it is marked locked, and then refused.
            corte.Id = 0;
            corte.Fecha = DateTime.Today.AddDays(1);
            corte.Detalle = new List<CorteGlobalDetalle>();
            Assert.StartsWith("{success:true", ventas.Llamar("GuardarCorteGlobal", new Dictionary<string, object> { { "strJson", JsonManager.ConvertObjectToJSON(corte) } }));
            // Copies the history and adds an "Actualización" entry, so the read entry stays and
            // the count becomes 2.
            leido.Historico = new List<CorteGlobalModificacion>(leido.Historico) { new CorteGlobalModificacion { FechaModificacion = DateTime.Now, Usuario = new UsuarioDTO { Id = 1 }, TipoModificacion = "Actualización" } };
            // This save still succeeds, and leaves today's close marked as locked.
            Assert.StartsWith("{success:true", ventas.Llamar("GuardarCorteGlobal", new Dictionary<string, object> { { "strJson", JsonManager.ConvertObjectToJSON(leido) } }));
            leido = (CorteGlobal)JsonManager.ConvertJsonToObject(typeof(CorteGlobal), ventas.Llamar("BuscarCorteCajaGlobal", Dia(hoy)));
            Assert.True(leido.EstaBloqueado);
            Assert.Equal(2, leido.Historico.Count);
            // Today's close and tomorrow's: the updates added no rows.
            Assert.Equal(2L, Convert.ToInt64(ventas.Escalar("select count(*) from tblCortesGlobales")));
            // Once locked, the close is refused with a message that contains "bloqueado".
            Assert.Contains("bloqueado", ventas.Llamar("GuardarCorteGlobal", new Dictionary<string, object> { { "strJson", JsonManager.ConvertObjectToJSON(leido) } }));
        }

        /// <summary>
        /// Moves invoice A2 to a credit account, checks the sale, the receivables charge and the
        /// supervisor's amounts, prints the change, and then tries an invoice that does not exist.
        /// </summary>
        [Fact]
        public void UnaFacturaPasaAUnaCuentaDeCreditoYElCambioSeImprime()
        {
            // The credit sale account (the sale accounts' catalogue, here by SQL).
            ventas.Ejecutar("insert into tblCuentasVentas (clave, nombre, pagoA) values (2, 'CREDITO', 2)");
            // Moves A2 from account 1 to account 2. The amounts are A2's own: subtotal 300 + IVA
            // 48 = 348, due 30 days from today.
            var cambio = new Dictionary<string, object>
            {
                { "idEmp", 1 }, { "idSuc", 1 }, { "idTipo", 1 }, { "serie", "A" }, { "folio", 2 }, { "idCtaAnt", 1 }, { "idCtaNueva", 2 }, { "comentario", "A CREDITO" },
                { "subtotal", 300m }, { "iva", 48m }, { "total", 348m }, { "fechaEmision", hoy }, { "fechaCartera", hoy }, { "idCliente", 1 },
                { "fechaVencimiento", DateTime.Today.AddDays(30).ToString("dd/MM/yyyy") }
            };
            Assert.StartsWith("{success:true", ventas.Llamar("GuardarCambioCuentaVenta", cambio));
            // The invoice now carries the new account.
            Assert.Equal(2, Convert.ToInt32(ventas.Escalar("select idCuentaVenta from tblDocumentosVentasEmitidos where folio = 2")));
            // The receivables charge row ('C') of document 2 takes the due date that was sent.
            Assert.Equal(DateTime.Today.AddDays(30), Convert.ToDateTime(ventas.Escalar("select fechaVencimiento from tblMovimientosCXCDetalle where cargoAbono = 'C' and docuNumero = 2")));
            // The supervisor's close counts the sale moved to credit; its link prints the change.
            Assert.Equal("0.00|0.00|348.00|0.00", ventas.Llamar("ObtenerImportesCorteCajaSupervisor", Dia(hoy)));
            string dia = DateTime.Today.ToString("yyyyMMdd");
            // Pipe-separated parameters in this order: an HQL filter on the new account's PagoA,
            // the from and to dates as yyyyMMdd, company 1, branch 1, and the title.
            string impresion = ventas.Llamar("GuardarParametrosCambioCuentaVenta", new Dictionary<string, object> { { "parametros", string.Join("|", " where c.CuentaNueva.PagoA = 2 ", dia, dia, "1", "1", "CAMBIOS DE CUENTA DE VENTA") } }, true);
            Assert.Contains("CAMBIOS DE CUENTA DE VENTA", impresion);
            Assert.Contains("CREDITO", impresion);
            Assert.Contains("348.00", impresion);

            cambio["folio"] = 9;
            // Folio 9 was never saved, and the message names the voucher as serie plus folio: A9.
            Assert.Contains("No existe el comprobante A9", ventas.Llamar("GuardarCambioCuentaVenta", cambio));
        }

        /// <summary>
        /// Prints the daily cash report for today and checks that it lists the invoices.
        /// </summary>
        [Fact]
        public void ElInformeDiarioDeCajaImprimeLosDocumentosDelDia()
        {
            // The screen's values: company, branch, voucher type, name, from and to (its dates' text in its culture), no
            // filter, date range text.
            string dia = DateTime.Today.ToString(new System.Globalization.CultureInfo("es-MX"));
            // The sales' inventory account, that of their invoice type (the mobile save leaves it empty).
            ventas.Ejecutar("update tblDocumentosVentasEmitidos set idCuentaInventario = 1");
            // Eight parts in the order the comment above gives; the empty seventh part means no
            // extra filter.
            string parametros = string.Join("|", "1", "1", "1", "informe diario de caja", dia, dia, "", "DEL " + hoy);
            // Without the third argument the action only stores the parameters and replies
            // {success:true}. The next call, with the same parameters, returns the printout.
            Assert.Equal("{success:true}", ventas.Llamar("GuardarParametrosInformeDiarioCajaSL", new Dictionary<string, object> { { "parametrosSL", parametros } }));
            string impresion = ventas.Llamar("GuardarParametrosInformeDiarioCajaSL", new Dictionary<string, object> { { "parametrosSL", parametros } }, true);
            Assert.Contains("INFORME DIARIO DE CAJA", impresion);
            Assert.Contains("CLIENTE PRUEBA", impresion);
            Assert.Contains("348.00", impresion);
        }

        /// <summary>
        /// Prints the credit-note authorisations for a date range, then a post-dated cheque with
        /// its invoices.
        /// </summary>
        [Fact]
        public void LasAutorizacionesDeNotasDeCreditoYUnChequePosfechadoSeImprimen()
        {
            // An authorised early-payment bonus of invoice A1 (saved by the receivables' authorisation screen, here by SQL).
            ventas.Ejecutar("insert into tblAutorizacionesNotasCredito (idVenta, idEmpresa, idSucursal, serie, folio, fechaEmisionFactura, fechaAutorizacion, claveCliente, nombreCliente, subtotal, iva, total, tipo, idUsuarioAutoriza) "
                + "values (1, 1, 1, 'A', 1, getdate(), getdate(), 1, 'CLIENTE PRUEBA', 50, 8, 58, 1, 1)");
            string dia = DateTime.Today.ToString("yyyyMMdd");
            var autorizaciones = new Dictionary<string, object>
            {
                { "titulo", "AUTORIZACIONES DE NOTAS DE CREDITO" }, { "fechaDesde", dia }, { "fechaHasta", dia }, { "ordenado", 2 },
                { "hql", "from AutorizacionNotaCredito where (Empresa.Clave between '1' and '1')" }, { "rangoFecha", "DEL " + hoy }
            };
            string impresion = ventas.Llamar("GuardarParametrosAutorizacionNotaCredito", autorizaciones, true);
            Assert.Contains("AUTORIZACIONES DE NOTAS DE CREDITO", impresion);
            Assert.Contains("CLIENTE PRUEBA", impresion);
            // SUPERVISOR comes from idUsuarioAutoriza 1.
            Assert.Contains("SUPERVISOR", impresion);
            Assert.Contains("58.00", impresion);
            // Moving both dates to tomorrow leaves today's authorisation outside the range, so the
            // client no longer appears.
            autorizaciones["fechaDesde"] = autorizaciones["fechaHasta"] = DateTime.Today.AddDays(1).ToString("yyyyMMdd");
            Assert.DoesNotContain("CLIENTE PRUEBA", ventas.Llamar("GuardarParametrosAutorizacionNotaCredito", autorizaciones, true));

            // A post-dated cheque paying both invoices (saved by its catalogue screen, here by SQL).
            ventas.Ejecutar("insert into tblBancos (clave, nombre) values (1, 'BANCO DEL NORTE')");
            // Cheque folio 7 for 500, to be applied today, for client 1.
            ventas.Ejecutar("insert into tblChequesPosfechados (idEmpresa, idSucursal, folio, idBanco, numeroCheque, fechaAplicaCheque, idCliente, importeCheque) values (1, 1, 7, 1, 'CH-55', getdate(), 1, 500)");
            // A1 is paid in full: 348 credited, balance 0.
            ventas.Ejecutar("insert into tblChequesPosfechadosDetalle (idChequePosfechado, idVenta, serie, folio, fechaEmision, importeOriginalFactura, abonar, saldoFactura) values (1, 1, 'A', 1, getdate(), 348, 348, 0)");
            // A2 gets the rest of the cheque, 500 − 348 = 152, which leaves 348 − 152 = 196 owing;
            // the report prints both figures.
            ventas.Ejecutar("insert into tblChequesPosfechadosDetalle (idChequePosfechado, idVenta, serie, folio, fechaEmision, importeOriginalFactura, abonar, saldoFactura) values (1, 2, 'A', 2, getdate(), 348, 152, 196)");
            impresion = ventas.Llamar("GuardarParametrosChequePosfechado", new Dictionary<string, object> { { "idChequePosfechado", 1 } }, true);
            // The heading joins the folio, the bank's name and the cheque number.
            Assert.Contains("CHEQUE POSFECHADO 7 BANCO DEL NORTE CH-55", impresion);
            Assert.Contains("CLIENTE PRUEBA", impresion);
            Assert.Contains("152.00", impresion);
            Assert.Contains("196.00", impresion);
        }

        /// <summary>
        /// Attaches cheque data to each invoice's payment and checks which cheques each report type
        /// lists.
        /// </summary>
        [Fact]
        public void ElVerificadorDeChequesProtegidosSeparaLosChequesConAutorizacion()
        {
            // The cheque data of each invoice's payment (the sales' payment capture does not save them yet: by SQL), A1's
            // protected with an authorisation and account, A2's not.
            ventas.Ejecutar("insert into tblBancos (clave, nombre) values (1, 'BANCO DEL NORTE')");
            // CH-1 has an authorisation and a protection account; CH-2, inserted next, has
            // neither.
            ventas.Ejecutar("insert into tblDocumentosVentasEmitidosDatosCheques (idBanco, numerocheque, numeroAutorizacion, numeroCuentaProteccion, importe, fecha) values (1, 'CH-1', 'AUT-77', 'CTA-9', 348, getdate())");
            ventas.Ejecutar("insert into tblDocumentosVentasEmitidosDatosCheques (idBanco, numerocheque, importe, fecha) values (1, 'CH-2', 348, getdate())");
            // Links each payment to the cheque named "CH-" plus its document's Id. Document 1 (A1)
            // gets CH-1 and document 2 (A2) gets CH-2.
            ventas.Ejecutar("update tblDocumentosVentasEmitidosPagos set idDatosCheque = (select d.id from tblDocumentosVentasEmitidosDatosCheques d where d.numerocheque = 'CH-' + cast(idDocumentoVentaEmitido as varchar))");
            string dia = DateTime.Today.ToString("yyyyMMdd");
            // where limits the banks to clave 1, and where2 adds nothing. Dates are yyyyMMdd.
            var verificador = new Dictionary<string, object>
            {
                { "where", " and (Banco.clave between 1 and 1)" }, { "where2", "" }, { "titulo", "VERIFICADOR DE CHEQUES PROTEGIDOS" },
                { "fechaInicio", dia }, { "fechaFin", dia }, { "idTipo", 1 }
            };
            // With idTipo 1 only the authorised cheque is listed: AUT-77 on invoice A1, and no
            // CH-2.
            string impresion = ventas.Llamar("GuardarParametrosVerificadorChequesProtegidos", verificador, true);
            Assert.Contains("VERIFICADOR DE CHEQUES PROTEGIDOS", impresion);
            Assert.Contains("AUT-77", impresion);
            Assert.Contains("A1 CLIENTE PRUEBA", impresion);
            Assert.DoesNotContain("CH-2", impresion);
            // With idTipo 3 both cheques are listed, each with the cashier's name.
            verificador["idTipo"] = 3;
            impresion = ventas.Llamar("GuardarParametrosVerificadorChequesProtegidos", verificador, true);
            Assert.Contains("CH-1", impresion);
            Assert.Contains("CH-2", impresion);
            Assert.Contains("SUPERVISOR", impresion);
        }

        /// <summary>
        /// A former day's close at a branch that needs a key is refused, the key is issued and
        /// reissued unchanged, a wrong key fails, and the right key saves the close and is then no
        /// longer current.
        /// </summary>
        [Fact]
        public void UnCorteDeUnDiaAnteriorPideSuClaveDeAutorizacionYLaGasta()
        {
            // At branch 2 the close of former days needs a key (its settings: DiversosCorteCerrarDiario on; the settings of a
            // branch are read once, so a branch with no sale yet).
            ventas.Ejecutar("insert into tblSucursales (clave, nombre, idEmpresa) values (2, 'NORTE', 1)");
            // Each entry is "campo|valor", split into its two columns for company 1, branch 2.
            foreach (string campo in new[] { "DiversosCorteCerrarDiario|True", "DiversosCorteValidarReferencias|False" })
                ventas.Ejecutar("insert into tblConfiguracionGlobal (campo, valor, idEmpresa, idSucursal) values ('" + campo.Split('|')[0] + "', '" + campo.Split('|')[1] + "', 1, 2)");
            DateTime ayer = DateTime.Today.AddDays(-1);
            var corte = new CorteCajaGeneral
            {
                Empresa = new EmpresaDTO { Id = 1 }, Sucursal = new SucursalDTO { Id = 2 }, Cajero = new UsuarioDTO { Id = 1 }, Fecha = ayer,
                Historico = new List<CorteGlobalModificacion> { new CorteGlobalModificacion { FechaModificacion = DateTime.Now, Usuario = new UsuarioDTO { Id = 1 }, TipoModificacion = "Alta" } }
            };
            var guardar = new Dictionary<string, object> { { "strJson", JsonManager.ConvertObjectToJSON(corte) }, { "strFecha", ayer.ToString("dd/MM/yyyy") } };
            // Saved without a key, yesterday's close is refused with NumError:55.
            Assert.EndsWith("NumError:55}", ventas.Llamar("GuardarCorte", guardar));

            // The supervisor's key for that cashier and day; asked again, the same key.
            var autorizar = new Dictionary<string, object> { { "idEmpresa", 1 }, { "idSucursal", 2 }, { "idCajero", 1 }, { "fecha", ayer.ToString("dd/MM/yyyy") } };
            string respuesta = ventas.Llamar("GenerarAutorizacionCorteCaja", autorizar);
            Assert.StartsWith("{success:true", respuesta);
            // The key is the text between the reply's first two single quotes.
            string clave = respuesta.Split('\'')[1];
            Assert.Equal(6, clave.Length);
            // Asking again for the same company, branch, cashier and day returns the identical
            // reply, key included.
            Assert.Equal(respuesta, ventas.Llamar("GenerarAutorizacionCorteCaja", autorizar));
            autorizar["fecha"] = DateTime.Today.ToString("dd/MM/yyyy");
            // A key is refused for today's date.
            Assert.Contains("la fecha debe de ser anterior", ventas.Llamar("GenerarAutorizacionCorteCaja", autorizar));

            corte.NumeroAutorizacion = "XXXXXX";
            guardar["strJson"] = JsonManager.ConvertObjectToJSON(corte);
            // A key that does not match is rejected by name.
            Assert.Contains("La clave de autorización no es correcta", ventas.Llamar("GuardarCorte", guardar));
            corte.NumeroAutorizacion = clave;
            guardar["strJson"] = JsonManager.ConvertObjectToJSON(corte);
            Assert.StartsWith("{success:true", ventas.Llamar("GuardarCorte", guardar));
            // After the close is saved, no authorisation row is left with vigente = 1, so the key
            // has been used up.
            Assert.Equal(0, Convert.ToInt32(ventas.Escalar("select count(*) from tblAutorizacionesCorteCaja where vigente = 1")));
        }

        /// <summary>
        /// Releases the test's helper once its test ends.
        /// </summary>
        public void Dispose()
        {
            ventas.Dispose();
        }
    }
}
