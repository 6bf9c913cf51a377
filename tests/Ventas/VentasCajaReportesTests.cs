// The cashier's cash close and the sales reports through VentasController as the client's screens call them (issue
// 25), on the company database of VentasDocumentosTests with its invoices saved by Ventas/GuardarVentaMovil: the
// cashiers, the day's amounts, the close saved, read back, saved again for the same day and printed; the daily sales
// journal printed; the commission lines' catalogue and the generated commissions' settings.
using System;
using System.Collections.Generic;
using System.Linq;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Tests.SqlServer;
using VelleLio.Base.View;
using Xunit;

namespace SuperADMINISTRADOR.Tests.Ventas
{
    [Collection("Web")]
    public class VentasCajaReportesTests : IClassFixture<StandInServer>, IDisposable
    {
        readonly VentasDocumentosTests ventas;

        public VentasCajaReportesTests(StandInServer server)
        {
            ventas = new VentasDocumentosTests(server);
            // User 1 works at branch 1 (the users' screen saves it in tblUsuarioSucursales).
            ventas.Ejecutar("insert into tblUsuarioSucursales (idUsuario, idSucursal) values (1, 1)");
            foreach (string campo in new[] { "DiversosCorteCerrarDiario", "DiversosCorteValidarReferencias" })
                ventas.Ejecutar("insert into tblConfiguracionGlobal (campo, valor, idEmpresa, idSucursal) values ('" + campo + "', 'False', 1, 1)");
        }

        static Dictionary<string, object> Dia(string fecha)
        {
            return new Dictionary<string, object> { { "idEmpresa", 1 }, { "idSucursal", 1 }, { "idCajero", 1 }, { "fecha", fecha } };
        }

        /// <summary>
        /// Two invoices of 348.00 issued by cashier 1 an hour apart (the capture screen sends its user as "trabajador"; the
        /// same total within minutes is refused as a repeat).
        /// </summary>
        void DosFacturas()
        {
            for (int folio = 1; folio <= 2; folio++)
            {
                var factura = VentasDocumentosTests.Factura(1, folio);
                factura["trabajador"] = 1;
                factura["vendedor"] = 1;
                factura["strHoraEmision"] = (9 + folio) + ":00:00";
                Assert.StartsWith("{success:true", ventas.Llamar("GuardarVentaMovil", factura));
            }
        }

        [Fact]
        public void ElDiarioDeVentasImprimeLasFacturasDelPeriodo()
        {
            DosFacturas();
            // The screen's options (DiariodeVentas): title, dates, content 1, ordered by company and branch, no filter.
            string hoy = DateTime.Today.ToString("yyyy/MM/dd");
            var parametros = Enumerable.Repeat("False", 39).ToArray();
            parametros[0] = "DIARIO DE VENTAS"; parametros[1] = hoy; parametros[2] = hoy; parametros[3] = "1"; parametros[4] = "1";
            parametros[5] = "1"; parametros[8] = ""; parametros[9] = ""; parametros[10] = "DEL " + hoy; parametros[11] = "";
            parametros[14] = ""; parametros[20] = "0"; parametros[32] = "0"; parametros[35] = "0"; parametros[36] = "";
            string impresion = ventas.Llamar("GuardarParametrosDiarioVentasSL", new Dictionary<string, object> { { "parametrosSL", string.Join("|", parametros) } }, true);
            Assert.Contains("CLIENTE PRUEBA", impresion);
            Assert.Contains("A1", impresion);
            Assert.Contains("A2", impresion);
            Assert.Contains("696.00", impresion);
        }

        [Fact]
        public void LasVentasPorProductoImprimenLosArticulosVendidos()
        {
            // The articles' inventory account (the articles' screen), by which the report groups them.
            ventas.Ejecutar("update tblArticulos set idCuentaSAInventario = 1");
            DosFacturas();
            var parametros = new rptVentasProductoUI { NombreReporte = "VENTAS POR PRODUCTO", FechaInicio = DateTime.Today, FechaFin = DateTime.Today, Contenido = 1, OrdenadoPor = 1, StrWhere = "", RangoFechas = "" };
            string impresion = ventas.Llamar("GuardarParametroVentasProducto", new Dictionary<string, object> { { "objParametros", JsonManager.ConvertObjectToJSON(parametros) } }, true);
            Assert.Contains("TORNILLO", impresion);
            Assert.Contains("TUERCA", impresion);
            Assert.Contains("400.00", impresion);
        }

        [Fact]
        public void ElCorteDeUnDiaConDosFacturasSeGuardaSeLeeSeReemplazaYSeImprime()
        {
            DosFacturas();
            string hoy = DateTime.Today.ToString("dd-MM-yyyy");

            Assert.Contains("SUPERVISOR", ventas.Llamar("ObtenerCajeros", new Dictionary<string, object> { { "idsucursal", 1 } }));
            string[] importes = ventas.Llamar("ObtenerImportesCorteCaja", new Dictionary<string, object> { { "idEmp", 1 }, { "idSuc", 1 }, { "idTrabajador", 1 }, { "fecha", hoy } }).Split('|');
            Assert.Equal(15, importes.Length);
            Assert.Equal(696m, decimal.Parse(importes[0]));
            Assert.Equal("A1, A2", importes[8]);

            // A new close (Id 0) filled as the screen fills it, with the cash counted, saved with its history line.
            var corte = (CorteCajaGeneral)JsonManager.ConvertJsonToObject(typeof(CorteCajaGeneral), ventas.Llamar("BuscarCorteCajaPorParametros", Dia(hoy)));
            Assert.Equal(0L, corte.Id);
            corte.Empresa = new EmpresaDTO { Id = 1 };
            corte.Sucursal = new SucursalDTO { Id = 1 };
            corte.Cajero = new UsuarioDTO { Id = 1 };
            corte.Fecha = DateTime.Today;
            corte.VentasContado = 696m;
            corte.CantidadBillete500 = 1;
            corte.CantidadBillete100 = 2;
            corte.SaldoFinal = 4m;
            corte.CapturoEfectivo = true;
            // The deposit account (the close's settings catalogue, here by SQL): one of branch 1, one of branch 2.
            ventas.Ejecutar("insert into tblCuentasDepositoCorteCaja (idSucursal, nombreBanco, numeroCuenta) values (1, 'BANCO UNO', '0012345')");
            ventas.Ejecutar("insert into tblSucursales (clave, nombre, idEmpresa) values (2, 'NORTE', 1)");
            ventas.Ejecutar("insert into tblCuentasDepositoCorteCaja (idSucursal, nombreBanco, numeroCuenta) values (2, 'BANCO DOS', '999')");
            var cuentas = (List<ConsultaGenerica>)JsonManager.ConvertJsonToObject(typeof(List<ConsultaGenerica>), ventas.Llamar("ObtenerCuentasDeposito", new Dictionary<string, object> { { "idSucursal", 1 } }));
            Assert.Equal("BANCO UNO 0012345", cuentas.Single().Nombre);
            corte.CuentaDeposito = new CuentaDepositoCorteCaja { Id = cuentas.Single().Id };
            // Two cheques captured in the close's cheques grid (by hand: no sale's cheque data), on a bank of the catalogue.
            ventas.Ejecutar("insert into tblBancos (clave, nombre) values (1, 'BANCO DEL NORTE')");
            corte.Cheques = new List<ChequeCajaGeneral>();
            foreach (var cheque in new[] { "1001|1|150", "1002|2|46.5" })
                corte.Cheques.Add(new ChequeCajaGeneral
                {
                    NumeroCheque = cheque.Split('|')[0], Folio = long.Parse(cheque.Split('|')[1]), Importe = decimal.Parse(cheque.Split('|')[2], System.Globalization.CultureInfo.InvariantCulture),
                    Banco = new Banco { Id = 1 }, Serie = new SerieFolioDocumentoDTO { Id = 1, Serie = "A" }, TipoComprobante = new TipoComprobanteVentaDTO { Id = 1, Clave = 1, Nombre = "FACTURA" },
                    Nombre = "CLIENTE PRUEBA", Fecha = DateTime.Today
                });
            // The two invoices left to settle (its pending invoices' grid), partly paid.
            corte.FacturasPorLiquidar = new List<ComprobantePendienteLiquidar>
            {
                new ComprobantePendienteLiquidar { Folio = 1, Serie = new SerieFolioDocumentoDTO { Id = 1, Serie = "A" }, TipoComprobante = new TipoComprobanteVentaDTO { Id = 1 }, Cliente = new ClienteDTO { Id = 1 }, Fecha = DateTime.Today, Importe = 348m, Abono = 100m, Saldo = 248m },
                new ComprobantePendienteLiquidar { Folio = 2, Serie = new SerieFolioDocumentoDTO { Id = 1, Serie = "A" }, TipoComprobante = new TipoComprobanteVentaDTO { Id = 1 }, Cliente = new ClienteDTO { Id = 1 }, Fecha = DateTime.Today, Importe = 348m, Abono = 0m, Saldo = 348m }
            };
            // Two card movements of its terminals' grid and two deposit slips of its deposits' grid, by hand as well.
            corte.Terminales = new List<CorteCajaMovimientoTerminal>
            {
                new CorteCajaMovimientoTerminal { Banco = new Banco { Id = 1 }, NumeroLote = "55", Referencia = "TRJ-1", Importe = 80m, Folio = 1, Serie = new SerieFolioDocumentoDTO { Id = 1, Serie = "A" }, TipoComprobante = new TipoComprobanteVentaDTO { Id = 1 } },
                new CorteCajaMovimientoTerminal { Banco = new Banco { Id = 1 }, NumeroLote = "56", Referencia = "TRJ-2", Importe = 33.75m, Folio = 2, Serie = new SerieFolioDocumentoDTO { Id = 1, Serie = "A" }, TipoComprobante = new TipoComprobanteVentaDTO { Id = 1 } }
            };
            corte.FichasDeposito = new List<FichaDepositoCajaGeneral>
            {
                new FichaDepositoCajaGeneral { Banco = new Banco { Id = 1 }, Referencia = "REF-77", Importe = 200m, Fecha = DateTime.Today, Folio = 1, Serie = new SerieFolioDocumentoDTO { Id = 1, Serie = "A" }, TipoComprobante = new TipoComprobanteVentaDTO { Id = 1 } },
                new FichaDepositoCajaGeneral { Banco = new Banco { Id = 1 }, Referencia = "REF-78", Importe = 12.25m, Fecha = DateTime.Today, Folio = 2, Serie = new SerieFolioDocumentoDTO { Id = 1, Serie = "A" }, TipoComprobante = new TipoComprobanteVentaDTO { Id = 1 } }
            };
            corte.Historico = new List<CorteGlobalModificacion> { new CorteGlobalModificacion { FechaModificacion = DateTime.Now, Usuario = new UsuarioDTO { Id = 1 }, TipoModificacion = "Alta" } };
            var guardar = new Dictionary<string, object> { { "strJson", JsonManager.ConvertObjectToJSON(corte).Replace("&", ";amp_") }, { "strFecha", DateTime.Today.ToString("dd/MM/yyyy") } };
            Assert.StartsWith("{success:true", ventas.Llamar("GuardarCorte", guardar));

            var leido = (CorteCajaGeneral)JsonManager.ConvertJsonToObject(typeof(CorteCajaGeneral), ventas.Llamar("BuscarCorteCajaPorParametros", Dia(hoy)));
            Assert.True(leido.Id > 0);
            Assert.Equal(696m, leido.VentasContado);
            Assert.Equal(700m, leido.TotalConteoEfectivo);
            Assert.Single(leido.Historico);
            Assert.Equal("0012345", leido.CuentaDeposito.NumeroCuenta);

            // The same day saved again replaces its close: one close of the day, with both history lines.
            leido.Historico = new List<CorteGlobalModificacion>(leido.Historico) { new CorteGlobalModificacion { FechaModificacion = DateTime.Now, Usuario = new UsuarioDTO { Id = 1 }, TipoModificacion = "Actualización" } };
            leido.CantidadBillete100 = 1;
            guardar["strJson"] = JsonManager.ConvertObjectToJSON(leido);
            Assert.StartsWith("{success:true", ventas.Llamar("GuardarCorte", guardar));
            Assert.Equal(1L, Convert.ToInt64(ventas.Escalar("select count(*) from tblCortesCajaGeneral")));
            leido = (CorteCajaGeneral)JsonManager.ConvertJsonToObject(typeof(CorteCajaGeneral), ventas.Llamar("BuscarCorteCajaPorParametros", Dia(hoy)));
            Assert.Equal(2, leido.Historico.Count);
            Assert.Equal(600m, leido.TotalConteoEfectivo);

            // The screen's "last" button finds the day of the close.
            var ultimo = new Dictionary<string, object> { { "idEmpresa", 1 }, { "idSucursal", 1 }, { "idCajero", 1 }, { "esprimero", false } };
            Assert.Equal(DateTime.Today.ToString("dd/MM/yyyy"), ventas.Llamar("ObtenerPrimerUltimoCorte", ultimo));

            string impresion = ventas.Llamar("GuardarParametrosCorteCajaPorCajero", new Dictionary<string, object> { { "idCorte", leido.Id }, { "tienePPDs", false } }, true);
            Assert.Contains("CORTE DE CAJA", impresion);
            Assert.Contains("696.00", impresion);
            Assert.Contains("600.00", impresion);

            // The close's cheques print (its cheques' grid button), after the close was saved twice: each cheque once.
            impresion = ventas.Llamar("GuardarParametrosCorteCajaCheques", new Dictionary<string, object> { { "idCorte", leido.Id } }, true);
            Assert.Contains("CHEQUES DEL CORTE DE CAJA", impresion);
            Assert.Contains("BANCO DEL NORTE", impresion);
            Assert.Contains("A1", impresion);
            Assert.Contains("1002", impresion);
            Assert.Contains("46.50", impresion);
            Assert.Equal(2L, Convert.ToInt64(ventas.Escalar("select count(*) from tblCortesCajaGeneralCheques where idCorteCajaGeneral = " + leido.Id)));
            impresion = ventas.Llamar("GuardarParametrosCorteCajaDepositos", new Dictionary<string, object> { { "idCorte", leido.Id } }, true);
            Assert.Contains("DEPÓSITOS DEL CORTE DE CAJA", impresion);
            Assert.Contains("REF-78", impresion);
            Assert.Contains("12.25", impresion);
            Assert.Equal(2L, Convert.ToInt64(ventas.Escalar("select count(*) from tblFichasDepositoCajaGeneral")));
            // The batch number is kept with six digits, as the save pads it.
            impresion = ventas.Llamar("GuardarParametrosCorteCajaTerminales", new Dictionary<string, object> { { "idCorte", leido.Id } }, true);
            Assert.Contains("TERMINALES DEL CORTE DE CAJA", impresion);
            Assert.Contains("000056", impresion);
            Assert.Contains("TRJ-2", impresion);
            Assert.Contains("33.75", impresion);
            Assert.Equal(2L, Convert.ToInt64(ventas.Escalar("select count(*) from tblMovimientosTerminalCorteCaja")));
            impresion = ventas.Llamar("GuardarParametrosCorteCajaFacturasPendientes", new Dictionary<string, object> { { "idCorte", leido.Id } }, true);
            Assert.Contains("FACTURAS PENDIENTES DEL CORTE DE CAJA", impresion);
            Assert.Contains("CLIENTE PRUEBA", impresion);
            Assert.Contains("248.00", impresion);
            Assert.Equal(2L, Convert.ToInt64(ventas.Escalar("select count(*) from tblComprobantesPendientesLiquidar where idCorteCaja = " + leido.Id)));
            // The branch's pending documents of the day (the supervisor's close) and the cashier's of the close before
            // tomorrow (the global close).
            impresion = ventas.Llamar("GuardarParametrosCorteCajaFacturasPendientesSucursal", new Dictionary<string, object> { { "idSucursal", 1 }, { "fecha", hoy }, { "delDia", true } }, true);
            Assert.Contains("FACTURAS PENDIENTES DE LIQUIDAR", impresion);
            Assert.Contains("MATRIZ", impresion);
            Assert.Contains("248.00", impresion);
            var cajero = new Dictionary<string, object> { { "idEmpresa", 1 }, { "idSucursal", 1 }, { "fecha", DateTime.Today.AddDays(1).ToString("dd-MM-yyyy") }, { "delDia", false }, { "idCajero", 1 } };
            impresion = ventas.Llamar("GuardarParametrosCorteCajaFacturasPendientesSucursalPorCajero", cajero, true);
            Assert.Contains("SUPERVISOR", impresion);
            Assert.Contains("A2", impresion);
            cajero["idCajero"] = 2;
            Assert.DoesNotContain("A2", ventas.Llamar("GuardarParametrosCorteCajaFacturasPendientesSucursalPorCajero", cajero, true));
        }

        /// <summary>
        /// A cheque the close took from a sale's payment (IdDatosCheque) whose invoice was cancelled by the close's day is
        /// kept with no amount and marked; that of an invoice in force keeps its amount.
        /// </summary>
        [Fact]
        public void UnChequeDeUnaFacturaCanceladaQuedaEnCeroEnElCorte()
        {
            DosFacturas();
            // The sales' cheque data 1 and 2 paid invoices A1 and A2 (the capture's payment grid); A2 is then cancelled.
            ventas.Ejecutar("insert into tblDocumentosVentasEmitidosDatosCheques (idBanco, numerocheque, importe) values (1, 'CH1', 348)");
            ventas.Ejecutar("insert into tblDocumentosVentasEmitidosDatosCheques (idBanco, numerocheque, importe) values (1, 'CH2', 348)");
            ventas.Ejecutar("update tblDocumentosVentasEmitidosPagos set idDatosCheque = (select folio from tblDocumentosVentasEmitidos d where d.id = idDocumentoVentaEmitido)");
            ventas.Ejecutar("update tblDocumentosVentasEmitidos set fechaCancelacion = getdate() where folio = 2");
            ventas.Ejecutar("insert into tblBancos (clave, nombre) values (1, 'BANCO DEL NORTE')");
            var corte = new CorteCajaGeneral { Empresa = new EmpresaDTO { Id = 1 }, Sucursal = new SucursalDTO { Id = 1 }, Cajero = new UsuarioDTO { Id = 1 }, Fecha = DateTime.Today };
            corte.Historico = new List<CorteGlobalModificacion> { new CorteGlobalModificacion { FechaModificacion = DateTime.Now, Usuario = new UsuarioDTO { Id = 1 }, TipoModificacion = "Alta" } };
            corte.Cheques = new List<ChequeCajaGeneral>();
            foreach (long datos in new long[] { 1, 2 })
                corte.Cheques.Add(new ChequeCajaGeneral
                {
                    IdDatosCheque = datos, Automatico = true, NumeroCheque = "CH" + datos, Importe = 348m, Observaciones = "FACTURA A" + datos, Fecha = DateTime.Today, Folio = datos,
                    Banco = new Banco { Id = 1 }, Serie = new SerieFolioDocumentoDTO { Id = 1, Serie = "A" }, TipoComprobante = new TipoComprobanteVentaDTO { Id = 1 }
                });
            Assert.StartsWith("{success:true", ventas.Llamar("GuardarCorte", new Dictionary<string, object> { { "strJson", JsonManager.ConvertObjectToJSON(corte) }, { "strFecha", DateTime.Today.ToString("dd/MM/yyyy") } }));

            var leido = (CorteCajaGeneral)JsonManager.ConvertJsonToObject(typeof(CorteCajaGeneral), ventas.Llamar("BuscarCorteCajaPorParametros", Dia(DateTime.Today.ToString("dd-MM-yyyy"))));
            var cancelado = leido.Cheques.Single(c => c.IdDatosCheque == 2);
            Assert.Equal(0m, cancelado.Importe);
            Assert.Contains("[Cancelada]", cancelado.Observaciones);
            Assert.Equal(348m, leido.Cheques.Single(c => c.IdDatosCheque == 1).Importe);
            // Both sales' cheques are marked as taken into the close.
            Assert.Equal(2, Convert.ToInt32(ventas.Escalar("select count(*) from tblDocumentosVentasEmitidosDatosCheques where conciliado = 1")));
        }

        /// <summary>
        /// With the setting that sends the payment forms to the close, A1 paid by card (the sale's terminal data) and A2 by
        /// deposit come into the day's close by themselves; the saved close keeps them and marks both sales' data as taken.
        /// </summary>
        /// <summary>
        /// The setting that sends the payment forms to the close on, and A1 paid by card (the sale's terminal data) and A2
        /// by deposit (its deposit data), as the capture's payment grid leaves them (no screen saves them here: by SQL).
        /// </summary>
        void FacturasConTarjetaYDeposito()
        {
            // Before the first call: the settings are read once per company and branch.
            ventas.Ejecutar("update tblConfiguracionGlobal set valor = 'True' where campo = 'DiversosVentasEnviarFormaPagoCorteCaja'");
            DosFacturas();
            ventas.Ejecutar("insert into tblBancos (clave, nombre) values (1, 'BANCO DEL NORTE')");
            ventas.Ejecutar("insert into tblCuentasBancarias (idEmpresa, idBanco, clave, nombre) values (1, 1, 1, 'CHEQUES NORTE')");
            ventas.Ejecutar("insert into tblTerminalesBancarias (clave, idEmpresa, idSucursal, idBanco, nombre, numero) values (1, 1, 1, 1, 'TERMINAL CAJA', 'T-900')");
            ventas.Ejecutar("insert into tblMetodosPagosIngresos (clave, nombre, abreviacion) values (4, 'TARJETA DE CREDITO', 'TC')");
            ventas.Ejecutar("insert into tblDocumentosVentasEmitidosDatosTerminales (idBanco, idCuentaBancaria, idTerminal, idMetodo, numeroLote, importe) values (1, 1, 1, (select max(id) from tblMetodosPagosIngresos), '000077', 348)");
            ventas.Ejecutar("insert into tblDocumentosVentasEmitidosDatosDepositos (idBanco, idCuentaBancaria, referencia, importe) values (1, 1, 'DEP-9', 348)");
            ventas.Ejecutar("update tblDocumentosVentasEmitidosPagos set idDatosTerminal = 1 where idDocumentoVentaEmitido = (select id from tblDocumentosVentasEmitidos where folio = 1)");
            ventas.Ejecutar("update tblDocumentosVentasEmitidosPagos set idDatosDeposito = 1 where idDocumentoVentaEmitido = (select id from tblDocumentosVentasEmitidos where folio = 2)");
        }

        [Fact]
        public void LosPagosConTarjetaYDepositoDeLasVentasEntranAlCorte()
        {
            FacturasConTarjetaYDeposito();

            var corte = (CorteCajaGeneral)JsonManager.ConvertJsonToObject(typeof(CorteCajaGeneral), ventas.Llamar("BuscarCorteCajaPorParametros", Dia(DateTime.Today.ToString("dd-MM-yyyy"))));
            var terminal = corte.Terminales.Single();
            Assert.Equal(348m, terminal.Importe);
            Assert.Equal("T-900", terminal.Terminal.Numero);
            Assert.Equal(1L, terminal.Folio);
            var deposito = corte.FichasDeposito.Single();
            Assert.Equal(348m, deposito.Importe);
            Assert.Equal("DEP-9", deposito.Referencia);
            Assert.Equal(2L, deposito.Folio);

            corte.Empresa = new EmpresaDTO { Id = 1 };
            corte.Sucursal = new SucursalDTO { Id = 1 };
            corte.Cajero = new UsuarioDTO { Id = 1 };
            corte.Fecha = DateTime.Today;
            corte.Historico = new List<CorteGlobalModificacion> { new CorteGlobalModificacion { FechaModificacion = DateTime.Now, Usuario = new UsuarioDTO { Id = 1 }, TipoModificacion = "Alta" } };
            Assert.StartsWith("{success:true", ventas.Llamar("GuardarCorte", new Dictionary<string, object> { { "strJson", JsonManager.ConvertObjectToJSON(corte) }, { "strFecha", DateTime.Today.ToString("dd/MM/yyyy") } }));
            Assert.Equal(1, Convert.ToInt32(ventas.Escalar("select count(*) from tblDocumentosVentasEmitidosDatosTerminales where conciliado = 1")));
            Assert.Equal(1, Convert.ToInt32(ventas.Escalar("select count(*) from tblDocumentosVentasEmitidosDatosDepositos where conciliado = 1")));
            var leido = (CorteCajaGeneral)JsonManager.ConvertJsonToObject(typeof(CorteCajaGeneral), ventas.Llamar("BuscarCorteCajaPorParametros", Dia(DateTime.Today.ToString("dd-MM-yyyy"))));
            Assert.Equal("T-900", leido.Terminales.Single().Terminal.Numero);
            Assert.Equal(1L, leido.FichasDeposito.Single().IdDatosDeposito);
        }

        /// <summary>
        /// A document of kind 30 cancelled "at zeros" with the setting that sends the payment forms to the close leaves the
        /// close: A1's card row is gone, A2's deposit slip and the close stay.
        /// </summary>
        [Fact]
        public void UnComprobanteCanceladoEnCerosSaleDelCorte()
        {
            FacturasConTarjetaYDeposito();
            var corte = (CorteCajaGeneral)JsonManager.ConvertJsonToObject(typeof(CorteCajaGeneral), ventas.Llamar("BuscarCorteCajaPorParametros", Dia(DateTime.Today.ToString("dd-MM-yyyy"))));
            corte.Empresa = new EmpresaDTO { Id = 1 };
            corte.Sucursal = new SucursalDTO { Id = 1 };
            corte.Cajero = new UsuarioDTO { Id = 1 };
            corte.Fecha = DateTime.Today;
            corte.Historico = new List<CorteGlobalModificacion> { new CorteGlobalModificacion { FechaModificacion = DateTime.Now, Usuario = new UsuarioDTO { Id = 1 }, TipoModificacion = "Alta" } };
            Assert.StartsWith("{success:true", ventas.Llamar("GuardarCorte", new Dictionary<string, object> { { "strJson", JsonManager.ConvertObjectToJSON(corte) }, { "strFecha", DateTime.Today.ToString("dd/MM/yyyy") } }));
            Assert.Equal(1L, Convert.ToInt64(ventas.Escalar("select count(*) from tblMovimientosTerminalCorteCaja where folio = 1")));

            var cancelar = new Dictionary<string, object>
            {
                { "id", Convert.ToInt64(ventas.Escalar("select id from tblDocumentosVentasEmitidos where folio = 1")) }, { "fechaCancelacion", DateTime.Today.ToString("dd/MM/yyyy") },
                { "observaciones", "ERROR DE CAPTURA" }, { "idUsuarioAutoriza", 0 }, { "contrasenaAutoriza", "" }, { "estadoCancelacionSAT", 0 },
                { "verificarAbonosAlCancelar", false }, { "cancelaCeros", true }, { "validarCsd", false }, { "idMotivoCancelacionSAt", 2 }, { "uuidSustituye", "" },
            };
            Assert.StartsWith("{success:true", ventas.Llamar("CancelarComprobanteVenta", cancelar));

            Assert.Equal(0L, Convert.ToInt64(ventas.Escalar("select count(*) from tblMovimientosTerminalCorteCaja")));
            Assert.Equal("DEP-9", ventas.Escalar("select referencia from tblFichasDepositoCajaGeneral where folio = 2"));
            Assert.Equal(1L, Convert.ToInt64(ventas.Escalar("select count(*) from tblCortesCajaGeneral")));
        }

        /// <summary>
        /// A scheme of 10 % for seller 1 on the articles' kind, all of it when paid within 30 days, is saved as the schemes'
        /// screen saves it; the commissions of the two cash invoices (paid the same day, 300.00 before VAT each) are then
        /// listed for the generation popup and printed.
        /// </summary>
        [Fact]
        public void UnEsquemaDeComisionesSeGuardaYLasComisionesDeLasVentasPagadasSeImprimen()
        {
            // The articles' kind (the articles' screen sets it).
            ventas.Ejecutar("insert into tblTiposArticulo (clave, nombre) values (1, 'PRODUCTO')");
            ventas.Ejecutar("update tblArticulos set idTipo = 1");
            DosFacturas();
            var esquema = new Comision
            {
                Clave = 1, Nombre = "VENDEDORES", Empresa = new EmpresaDTO { Id = 1 }, Sucursal = new SucursalDTO { Id = 1 },
                FechaVigenciaInicio = DateTime.Today.AddDays(-30), FechaVigenciaFin = DateTime.Today.AddDays(30),
                Detalle = new List<ComisionDetalle> { new ComisionDetalle { Usuario = new UsuarioDTO { Id = 1 }, TipoArticulo = new TipoArticulo { Id = 1 }, PorcentajeComision = 10m } },
                Reglas = new List<ComisionRegla> { new ComisionRegla { TipoArticulo = new TipoArticulo { Id = 1 }, Periodo = "0-30", PorcentajeAplicar = 100m } }
            };
            string respuesta = ventas.Llamar("GuardarActualizarComision", new Dictionary<string, object> { { "jsonComision", JsonManager.ConvertObjectToJSON(esquema) } });
            Assert.StartsWith("{success:true, message:'", respuesta);
            // Saved again (its id), its percentages and rules are replaced, not added.
            esquema.Id = int.Parse(respuesta.Split('\'')[1]);
            Assert.StartsWith("{success:true", ventas.Llamar("GuardarActualizarComision", new Dictionary<string, object> { { "jsonComision", JsonManager.ConvertObjectToJSON(esquema) } }));
            Assert.Equal(1L, Convert.ToInt64(ventas.Escalar("select count(*) from tblComisionesDetalle")));
            Assert.Equal(1L, Convert.ToInt64(ventas.Escalar("select count(*) from tblComisionesReglas")));

            // Each invoice's payment in receivables, on its charge's movement (the receivables' payment screen; the cash
            // sale's save keeps only the charge).
            ventas.Ejecutar("insert into tblMovimientosCXCDetalle (idMovimientoCXC, idCliente, idVenta, idMoneda, cargoAbono, docuSerie, docuNumero, importeCargo, importeAbono, diferencia) " +
                            "select idMovimientoCXC, idCliente, idVenta, idMoneda, 'A', docuSerie, docuNumero, 0, importeCargo, 0 from tblMovimientosCXCDetalle where cargoAbono = 'C'");
            var parametros = new rptComisionesVentas { NombreReporte = "COMISIONES DE VENTAS", FechaInicio = DateTime.Today, FechaFin = DateTime.Today, Contenido = 2, Orden = 1, OrdenadoPor = 2, OrdenadoPor2 = 2, StrWhere = "", RangoFechas = "" };
            var llamada = new Dictionary<string, object> { { "objParametros", JsonManager.ConvertObjectToJSON(parametros) } };
            respuesta = ventas.Llamar("GuardarParametrosComisionesVentas", llamada);
            Assert.StartsWith("{success:true", respuesta);
            var comisiones = (List<ComisionVenta>)JsonManager.ConvertJsonToObject(typeof(List<ComisionVenta>), VelleLio.Base.Security.EncryptionHelper.Base64Decode(respuesta.Split('\'')[1]));
            Assert.Equal(4, comisiones.Count);
            Assert.Equal(60m, comisiones.Sum(c => c.Comision));
            Assert.All(comisiones, c => Assert.Equal(10m, c.PorcentajeAplicable));
            string impresion = ventas.Llamar("GuardarParametrosComisionesVentas", llamada, true);
            Assert.Contains("COMISIONES DE VENTAS", impresion);
            Assert.Contains("SUPERVISOR", impresion);
            Assert.Contains("A2", impresion);

            // The popup generates them: the seller is paid as supplier 1 on the payables account and concept of the
            // generated commissions' settings (their save is behind the licence check: by SQL).
            ventas.Ejecutar("insert into tblProveedores (clave, nombre) values (1, 'AGENTE SUPERVISOR')");
            ventas.Ejecutar("update tblUsuarios set idProveedor = 1 where id = 1");
            ventas.Ejecutar("insert into tblCuentasDeCuentasPorPagar (clave, nombre) values (1, 'COMISIONES')");
            ventas.Ejecutar("insert into tblConceptosCargosAbonosCuentasPorPagar (clave, nombre) values (1, 'COMISION')");
            ventas.Ejecutar("insert into tblComisionesVentasGeneradasConfiguracion (generarComisiones, idTipoPoliza, idCuentaCXP, idConceptoCXP) values (1, 1, 1, 1)");
            respuesta = ventas.Llamar("GenerarComisionesVentas", new Dictionary<string, object> { { "comisiones", VelleLio.Base.Security.EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(comisiones.Select(c => { c.ImportePagar = c.Comision; return c; }).ToList())) } });
            Assert.StartsWith("{success:true", respuesta);
            Assert.Equal(2L, Convert.ToInt64(ventas.Escalar("select count(*) from tblComisionesVentasGeneradas where idProveedor = 1")));
            Assert.Equal(60m, Convert.ToDecimal(ventas.Escalar("select sum(importeAbono) from tblMovimientosCXPDetalle where cargoAbono = 'A' and idComisionVentaGenerada > 0")));
            // Listed again, each commission names the one generated for its sale.
            respuesta = ventas.Llamar("GuardarParametrosComisionesVentas", llamada);
            comisiones = (List<ComisionVenta>)JsonManager.ConvertJsonToObject(typeof(List<ComisionVenta>), VelleLio.Base.Security.EncryptionHelper.Base64Decode(respuesta.Split('\'')[1]));
            Assert.All(comisiones, c => Assert.True(c.IdComisionVentaGenerada > 0));
        }

        /// <summary>
        /// The invoices paid through the receivables' payment capture (each line names its sale, as the screen sends it):
        /// the payment's credits keep the sale, so the seller's commissions of both invoices (10 % of 600.00) are listed.
        /// </summary>
        [Fact]
        public void LasComisionesSeCalculanDeLosPagosCapturadosEnCuentasPorCobrar()
        {
            ventas.Ejecutar("insert into tblTiposArticulo (clave, nombre) values (1, 'PRODUCTO')");
            ventas.Ejecutar("update tblArticulos set idTipo = 1");
            ventas.Ejecutar("insert into tblConceptosCargosAbonosCuentasPorCobrar (clave, nombre) values (2, 'PAGO')");
            ventas.Ejecutar("insert into tblMetodosPagosIngresos (clave, nombre, abreviacion) values (1, 'EFECTIVO', 'EF')");
            DosFacturas();
            var esquema = new Comision
            {
                Clave = 1, Nombre = "VENDEDORES", Empresa = new EmpresaDTO { Id = 1 }, Sucursal = new SucursalDTO { Id = 1 },
                FechaVigenciaInicio = DateTime.Today.AddDays(-30), FechaVigenciaFin = DateTime.Today.AddDays(30),
                Detalle = new List<ComisionDetalle> { new ComisionDetalle { Usuario = new UsuarioDTO { Id = 1 }, TipoArticulo = new TipoArticulo { Id = 1 }, PorcentajeComision = 10m } },
                Reglas = new List<ComisionRegla> { new ComisionRegla { TipoArticulo = new TipoArticulo { Id = 1 }, Periodo = "0-30", PorcentajeAplicar = 100m } }
            };
            Assert.StartsWith("{success:true", ventas.Llamar("GuardarActualizarComision", new Dictionary<string, object> { { "jsonComision", JsonManager.ConvertObjectToJSON(esquema) } }));
            string hoy = JsonManager.ConvertObjectToJSON(DateTime.Today);
            Func<int, string> linea = folio => "{\"Empresa\":{\"Id\":1},\"Sucursal\":{\"Id\":1},\"Cuenta\":{\"Id\":1},\"IdVenta\":" + folio + ",\"Serie\":\"A\",\"Folio\":" + folio
                + ",\"FechaEmision\":" + hoy + ",\"FechaVence\":" + hoy + ",\"Importe\":348,\"SaldoAntesAbono\":348,\"Abono\":348,\"Saldo\":0,\"TipoCambio\":1}";
            string pago = "{\"Id\":0,\"Empresa\":{\"Id\":1},\"Sucursal\":{\"Id\":1},\"Cuenta\":{\"Id\":1},\"Concepto\":{\"Id\":2},\"Cliente\":{\"Id\":1},\"Metodo\":{\"Id\":1},\"UsuarioElabora\":{\"Id\":1},\"Fecha\":" + hoy
                + ",\"FechaCadena\":\"" + DateTime.Today.ToString("dd/MM/yyyy") + "\",\"FechaElabora\":" + hoy + ",\"Abonar\":696,\"Abonado\":696,\"Detalle\":[" + linea(1) + "," + linea(2) + "]}";
            Assert.StartsWith("{success:true", ventas.Llamar("CuentasPorCobrar/GuardarMovimientoPago", new Dictionary<string, object> { { "strJson", VelleLio.Base.Security.EncryptionHelper.Base64Encode(pago) }, { "tipoMetodo", "1" } }));
            var parametros = new rptComisionesVentas { NombreReporte = "COMISIONES DE VENTAS", FechaInicio = DateTime.Today, FechaFin = DateTime.Today, Contenido = 2, Orden = 1, OrdenadoPor = 2, OrdenadoPor2 = 2, StrWhere = "", RangoFechas = "" };
            string respuesta = ventas.Llamar("GuardarParametrosComisionesVentas", new Dictionary<string, object> { { "objParametros", JsonManager.ConvertObjectToJSON(parametros) } });
            var comisiones = (List<ComisionVenta>)JsonManager.ConvertJsonToObject(typeof(List<ComisionVenta>), VelleLio.Base.Security.EncryptionHelper.Base64Decode(respuesta.Split('\'')[1]));
            Assert.Equal(4, comisiones.Count);
            Assert.Equal(60m, comisiones.Sum(c => c.Comision));
        }

        /// <summary>
        /// The close's popup of credit sales replaces the saved close's list each time it is accepted.
        /// </summary>
        [Fact]
        public void LasVentasACreditoDelCorteSeReemplazanDesdeSuVentana()
        {
            var corte = new CorteCajaGeneral { Empresa = new EmpresaDTO { Id = 1 }, Sucursal = new SucursalDTO { Id = 1 }, Cajero = new UsuarioDTO { Id = 1 }, Fecha = DateTime.Today };
            corte.Historico = new List<CorteGlobalModificacion> { new CorteGlobalModificacion { FechaModificacion = DateTime.Now, Usuario = new UsuarioDTO { Id = 1 }, TipoModificacion = "Alta" } };
            string respuesta = ventas.Llamar("GuardarCorte", new Dictionary<string, object> { { "strJson", JsonManager.ConvertObjectToJSON(corte) }, { "strFecha", DateTime.Today.ToString("dd/MM/yyyy") } });
            long idCorte = long.Parse(respuesta.Split(':')[2].TrimEnd('}'));
            var creditos = new List<CorteCajaDetalleCredito>
            {
                new CorteCajaDetalleCredito { IdVenta = 1, SerieFolio = "A1", Importe = 348m, NombreCliente = "CLIENTE PRUEBA", Enviada = true },
                new CorteCajaDetalleCredito { IdVenta = 2, SerieFolio = "A2", Importe = 120m, NombreCliente = "CLIENTE PRUEBA", Observaciones = "PENDIENTE" }
            };
            var llamada = new Dictionary<string, object> { { "json", JsonManager.ConvertObjectToJSON(creditos) }, { "idCorte", idCorte } };
            Assert.Equal("{success:true, message:''}", ventas.Llamar("ActualizarCreditosCorte", llamada));
            var leido = (CorteCajaGeneral)JsonManager.ConvertJsonToObject(typeof(CorteCajaGeneral), ventas.Llamar("BuscarCorteCajaPorParametros", Dia(DateTime.Today.ToString("dd-MM-yyyy"))));
            Assert.Equal(468m, leido.DetalleCredito.Sum(d => d.Importe));
            Assert.True(leido.DetalleCredito.Single(d => d.SerieFolio == "A1").Enviada);

            // Accepted again with one of them (as read back, with its id): the close keeps only that one.
            llamada["json"] = JsonManager.ConvertObjectToJSON(leido.DetalleCredito.Where(d => d.SerieFolio == "A2").ToList());
            Assert.Equal("{success:true, message:''}", ventas.Llamar("ActualizarCreditosCorte", llamada));
            Assert.Equal("A2", Convert.ToString(ventas.Escalar("select max(serieFolio) from tblCortesCajaDetallesCreditos where idCorteCaja = " + idCorte + " having count(*) = 1")));
        }

        /// <summary>
        /// A loyalty card is registered, found by its code in its company and branch, and a second card with its code is
        /// refused.
        /// </summary>
        [Fact]
        public void UnaTarjetaDePuntosSeRegistraSeBuscaPorCodigoYNoSeRepite()
        {
            var buscar = new Dictionary<string, object> { { "codigo", "T-0001" }, { "idempresa", 1 }, { "idsucursal", 1 } };
            Assert.Equal("", ventas.Llamar("ObtenerTarjetaPorCodigo", buscar));
            var tarjeta = new TarjetaDePuntos { CodigoTarjeta = "T-0001", NombrePersona = "JUAN PEREZ", Telefono = "8180000000", Empresa = new EmpresaDTO { Id = 1 }, Sucursal = new SucursalDTO { Id = 1 }, Cliente = new ClienteDTO { Id = 1 } };
            string respuesta = ventas.Llamar("GuardarTarjetaPuntos", new Dictionary<string, object> { { "objTarjeta", JsonManager.ConvertObjectToJSON(tarjeta) } });
            Assert.StartsWith("true|", respuesta);

            var leida = (TarjetaDePuntos)JsonManager.ConvertJsonToObject(typeof(TarjetaDePuntos), ventas.Llamar("ObtenerTarjetaPorCodigo", buscar));
            Assert.True(leida.Id > 0);
            Assert.Equal("JUAN PEREZ", leida.NombrePersona);
            buscar["idsucursal"] = 2;
            Assert.Equal("", ventas.Llamar("ObtenerTarjetaPorCodigo", buscar));

            respuesta = ventas.Llamar("GuardarTarjetaPuntos", new Dictionary<string, object> { { "objTarjeta", JsonManager.ConvertObjectToJSON(tarjeta) } });
            Assert.Equal("false|La tarjeta T-0001 ya fue registrada previamente, verifique.", respuesta);
        }

        [Fact]
        public void UnCorteConFechaFuturaSeRechaza()
        {
            var corte = new CorteCajaGeneral { Empresa = new EmpresaDTO { Id = 1 }, Sucursal = new SucursalDTO { Id = 1 }, Cajero = new UsuarioDTO { Id = 1 }, Fecha = DateTime.Today };
            corte.Historico = new List<CorteGlobalModificacion> { new CorteGlobalModificacion { Usuario = new UsuarioDTO { Id = 1 }, TipoModificacion = "Alta" } };
            string respuesta = ventas.Llamar("GuardarCorte", new Dictionary<string, object> { { "strJson", JsonManager.ConvertObjectToJSON(corte) }, { "strFecha", DateTime.Today.AddDays(1).ToString("dd/MM/yyyy") } });
            Assert.Equal("{success:false, message:'La fecha no puede ser mayor a la actual , verifique.', NumError:0}", respuesta);
            Assert.Equal(0L, Convert.ToInt64(ventas.Escalar("select count(*) from tblCortesCajaGeneral")));
            // With no close, the screen's "first" button finds no day.
            Assert.Equal("", ventas.Llamar("ObtenerPrimerUltimoCorte", new Dictionary<string, object> { { "idEmpresa", 1 }, { "idSucursal", 1 }, { "idCajero", 1 }, { "esprimero", true } }));
        }

        [Fact]
        public void ElComparativoAnualImprimeLasVentasDelMesEnMiles()
        {
            // The comparison reads the articles' category and their advance flag (the articles' screen sets both).
            ventas.Ejecutar("insert into tblCategoriasArticulos (clave, nombre) values (1, 'GENERAL')");
            ventas.Ejecutar("update tblArticulos set idCategoria = 1, esAnticipo = 0");
            DosFacturas();
            int anio = DateTime.Today.Year;
            var parametros = new Dictionary<string, object> { { "where", "" }, { "titulo", "COMPARATIVO DE VENTAS" }, { "anio1", anio - 1 }, { "anio2", anio }, { "ordenado", 1 }, { "filtros", "" }, { "excluir", "" } };
            string impresion = ventas.Llamar("GuardarParametrosVentasAnualesAcumuladas", parametros, true);
            Assert.Contains("COMPARATIVO DE VENTAS DEL " + (anio - 1) + " Y " + anio, impresion);
            // The two invoices' subtotals (300.00 each) in thousands, in the current year's column and as the difference.
            Assert.Contains("0.60", impresion);
            Assert.Contains("100", impresion);
        }

        [Fact]
        public void ElHistoricoDelClienteImprimeLosArticulosDeSusFacturas()
        {
            DosFacturas();
            var parametros = new Dictionary<string, object> { { "fechaDesde", "" }, { "fechaHasta", DateTime.Today.ToString("yyyyMMdd") }, { "where", "( cli.Clave = 1 )" }, { "titulo", "HISTÓRICO POR CLIENTE" } };
            string impresion = ventas.Llamar("GuardarParametrosHistoricoCliente", parametros, true);
            Assert.Contains("CLIENTE PRUEBA", impresion);
            Assert.Contains("TORNILLO", impresion);
            Assert.Contains("A2", impresion);
            // Another customer's history is empty.
            parametros["where"] = "( cli.Clave = 99 )";
            Assert.DoesNotContain("TORNILLO", ventas.Llamar("GuardarParametrosHistoricoCliente", parametros, true));
        }

        [Fact]
        public void ElAnalisisDeVentasDelDiaImprimeLasVentasDeLaSucursal()
        {
            DosFacturas();
            // As the screen sends it: company and branch 0, the month's first day to today, no company filter, by seller.
            var parametros = new rptAnalisisVentaDiaUI
            {
                NombreReporte = "ANALISIS DE VENTAS", FechaInicio = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1), FechaFin = DateTime.Today,
                StrWhere = "", RangoFechas = "", ExcluirClientes = "", ExcluirArticulos = "", TipoReporte = enumTipoReporteAnalisisVentaDia.Vendedor
            };
            string impresion = ventas.Llamar("GuardarParametrosAnalisisVentaDia", new Dictionary<string, object> { { "objParametros", JsonManager.ConvertObjectToJSON(parametros) } }, true);
            Assert.Contains("ANALISIS DE VENTAS", impresion);
            Assert.Contains("MATRIZ", impresion);
            // The seller's day: the two invoices' totals as sales, their subtotals before VAT.
            Assert.Contains("SUPERVISOR", impresion);
            Assert.Contains("696.00", impresion);
            Assert.Contains("600.00", impresion);
        }

        [Fact]
        public void LosMovimientosPorSucursalImprimenLasFacturasDelDia()
        {
            DosFacturas();
            // The screen's keys: invoices (document class 30) at the point of sale, any sale account, receivables concepts 1 and 2.
            var parametros = new rptMovimientosSucursalUI
            {
                NombreReporte = "MOVIMIENTOS POR SUCURSAL", FechaInicio = DateTime.Today, FechaFin = DateTime.Today, Contenido = 2, StrWhere = "", RangoFechas = "",
                TipoComprobanteFacturacion = "30", CuentaVentaFacturacion = "", ConceptoAbono = "1", ConceptoAbonoDiverso = "2"
            };
            string impresion = ventas.Llamar("GuardarParametrosMovimientosSucursal", new Dictionary<string, object> { { "objParametros", JsonManager.ConvertObjectToJSON(parametros) } }, true);
            Assert.Contains("MOVIMIENTOS POR SUCURSAL", impresion);
            // Each invoice as billed and as paid (the cash sale's payment), and the branch's total.
            Assert.Contains("Facturación A 1", impresion.Replace("\n", " "));
            Assert.Contains("Total Abono 696.00", impresion.Replace("\n", " "));
        }

        [Fact]
        public void ElHistorialDelClienteSeLeePorPaginasConSuTotal()
        {
            DosFacturas();
            var pagina = new Dictionary<string, object> { { "idCliente", 1 }, { "start", 0 }, { "esTotales", false }, { "limit", 1 }, { "idTipoComp", 1 } };
            // The latest first, one a page: the second invoice, then the first.
            var primera = (List<Venta>)JsonManager.ConvertJsonToObject(typeof(List<Venta>), ventas.Llamar("ObtenerHistoricoVentasPorCliente", pagina));
            Assert.Equal(2L, primera.Single().Folio);
            pagina["start"] = 1;
            Assert.Equal(1L, ((List<Venta>)JsonManager.ConvertJsonToObject(typeof(List<Venta>), ventas.Llamar("ObtenerHistoricoVentasPorCliente", pagina))).Single().Folio);
            pagina["esTotales"] = true;
            Assert.Equal("2", ventas.Llamar("ObtenerHistoricoVentasPorCliente", pagina));
        }

        [Fact]
        public void ElDiarioDeTiquesImprimeLosTiquesDelDiaPorUsuario()
        {
            DosFacturas();
            // The kind of the two documents is then made a ticket (class 1, as the kinds' screen sets it): the journal reads
            // the documents by their kind's class.
            ventas.Ejecutar("update tblDocumentosVentas set idComprobanteTipo = (select id from tblTiposDocumentos where clave = 1) where id = 1");
            var parametros = new rptDiarioTiqueUI
            {
                NombreReporte = "DIARIO DE TIQUES", FechaInicio = DateTime.Today, FechaFin = DateTime.Today, Contenido = 1, Orden = 1, OrdenadoPor = 1,
                StrWhere = "", RangoFechas = ""
            };
            string impresion = ventas.Llamar("GuardarParametroDiarioTiques", new Dictionary<string, object> { { "objParametros", JsonManager.ConvertObjectToJSON(parametros) } }, true);
            Assert.Contains("DIARIO DE TIQUES", impresion);
            // By the user who made them: both tickets, their subtotals and totals added.
            Assert.Contains("SUPERVISOR", impresion);
            Assert.Contains("A2", impresion);
            Assert.Contains("600.00", impresion);
            Assert.Contains("696.00", impresion);
        }

        /// <summary>
        /// The commission lines' catalogue as its tree screen reads it: the next key of a level, a key's name, the combo's
        /// records and a line by id; then the catalogue deleted. Two roots and a child, put in by SQL (the catalogue saves
        /// through the generic save of 004, which this class does not call).
        /// </summary>
        [Fact]
        public void ElCatalogoDeLineasDeComisionSeLeeYSeElimina()
        {
            foreach (var linea in new[] { "1, 'PRODUCTOS', 1, '1'", "2, 'SERVICIOS', 1, '2'", "1, 'REFACCIONES', 2, '1 1'" })
                ventas.Ejecutar("insert into tblNiveles (clave, nombre, numeroNivel, lineaImpresion) values (" + linea + ")");
            ventas.Ejecutar("insert into tblLineaComision (idNivel) select id from tblNiveles where numeroNivel = 1");
            ventas.Ejecutar("insert into tblLineaComision (idNivel, idPadreNivel) select n.id, p.id from tblNiveles n, tblNiveles p where n.nombre = 'REFACCIONES' and p.nombre = 'PRODUCTOS'");
            int productos = Convert.ToInt32(ventas.Escalar("select id from tblNiveles where nombre = 'PRODUCTOS'"));
            Func<string, Dictionary<string, object>, string> mensaje = (accion, p) => System.Text.RegularExpressions.Regex.Match(ventas.Llamar(accion, p), "message:'(.*)'}$").Groups[1].Value;

            Assert.Equal("3", mensaje("ObtenerClaveSiguienteLineaComision", new Dictionary<string, object> { { "idPadre", 0 } }));
            Assert.Equal("2", mensaje("ObtenerClaveSiguienteLineaComision", new Dictionary<string, object> { { "idPadre", productos } }));
            Assert.Equal("2 SERVICIOS", mensaje("BuscarNombreLineaPorClave", new Dictionary<string, object> { { "idPadre", 0 }, { "clave", 2 } }));
            Assert.Equal("", mensaje("BuscarNombreLineaPorClave", new Dictionary<string, object> { { "idPadre", productos }, { "clave", 2 } }));
            string combo = System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(mensaje("ObtenerLineasComisionCombo", new Dictionary<string, object>())));
            Assert.Equal(new[] { productos + "¬1¬PRODUCTOS¬1¬1¬0¬0¬1¬1¬False", "REFACCIONES¬1 1¬2¬0¬" + productos }, combo.Split('|').Take(2).Select((r, i) => i == 0 ? r : string.Join("¬", r.Split('¬').Skip(2).Take(5))).ToArray());
            Assert.Contains("\"Nombre\":\"SERVICIOS\"", ventas.Llamar("ObtenerLineaComisionPorId", new Dictionary<string, object> { { "idLinea", productos + 1 } }));

            Assert.StartsWith("{success:true", ventas.Llamar("EliminarCatalogoLineasComision", new Dictionary<string, object>()));
            Assert.Equal(0, Convert.ToInt32(ventas.Escalar("select count(*) from tblNiveles where nombre in ('PRODUCTOS', 'SERVICIOS', 'REFACCIONES')")));
            Assert.Equal("", mensaje("ObtenerLineasComisionCombo", new Dictionary<string, object>()));
        }

        /// <summary>
        /// The generated commissions' settings: the defaults while none are stored; their save stops at the licence check
        /// (ValidarAcceso refuses every company here), so the settings are then put in by SQL and read back.
        /// </summary>
        [Fact]
        public void LaConfiguracionDeComisionesGeneradasSeLee()
        {
            var configuracion = (ComisionVentaGeneradaConfiguracion)JsonManager.ConvertJsonToObject(typeof(ComisionVentaGeneradaConfiguracion), ventas.Llamar("ObtenerComisionVentaGeneradaConfiguracion", new Dictionary<string, object>()));
            Assert.Equal(0, configuracion.Id);
            Assert.False(configuracion.GenerarComisiones);
            configuracion.GenerarComisiones = true;
            string obj = VelleLio.Base.Security.EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(configuracion));
            Assert.Contains("clave de acceso", Assert.Throws<InvalidOperationException>(() => ventas.Llamar("GuardarComisionVentaGeneradaConfiguracion", new Dictionary<string, object> { { "obj", obj } })).Message);

            ventas.Ejecutar("insert into tblComisionesVentasGeneradasConfiguracion (generarComisiones, mostrarComisionesNoPagadas, estatus, agruparComprobante) values (1, 0, '1,99', 1)");
            configuracion = (ComisionVentaGeneradaConfiguracion)JsonManager.ConvertJsonToObject(typeof(ComisionVentaGeneradaConfiguracion), ventas.Llamar("ObtenerComisionVentaGeneradaConfiguracion", new Dictionary<string, object>()));
            Assert.True(configuracion.Id > 0 && configuracion.GenerarComisiones && configuracion.AgruparComprobante);
            Assert.Equal("1,99", configuracion.Estatus);
        }

        public void Dispose()
        {
            ventas.Dispose();
        }
    }
}
