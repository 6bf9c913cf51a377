// Sales reports of issue 25 whose actions had no controller or whose service members threw: the documents pending to
// supply (015 PedidosRemisionesPorSurtir) and the others below; on the company database of VentasDocumentosTests with its
// invoices A1/A2 (T1 2 x 100.00, T2 1 x 100.00) saved by Ventas/GuardarVentaMovil; prints through Reportes/Visualizador.
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace SuperADMINISTRADOR.Tests.Ventas
{
    [Collection("Web")]
    public class VentasReportes2Tests : IClassFixture<SuperADMINISTRADOR.Tests.SqlServer.StandInServer>, IDisposable
    {
        readonly VentasDocumentosTests ventas;

        public VentasReportes2Tests(SuperADMINISTRADOR.Tests.SqlServer.StandInServer server)
        {
            ventas = new VentasDocumentosTests(server);
        }

        void DosFacturas()
        {
            for (int folio = 1; folio <= 2; folio++)
            {
                var factura = VentasDocumentosTests.Factura(1, folio);
                factura["vendedor"] = 1;
                factura["strHoraEmision"] = (9 + folio) + ":00:00";
                Assert.StartsWith("{success:true", ventas.Llamar("GuardarVentaMovil", factura));
            }
        }

        /// <summary>
        /// The screen's 22 parameters (filter on the series, today, content 1, state 2 pending): both invoices' lines print
        /// as pending; once A1 is marked supplied only A2's lines print.
        /// </summary>
        [Fact]
        public void LosComprobantesPendientesDeSurtirSeImprimen()
        {
            DosFacturas();
            // The user's branches (the users' screen): a user who may not see every branch's pending lines sees his own.
            ventas.Ejecutar("insert into tblUsuarioSucursales (idUsuario, idSucursal) values (1, 1)");
            string hoy = DateTime.Today.ToString("yyyyMMdd");
            Func<Dictionary<string, object>> llamada = () => new Dictionary<string, object> { { "parametros", string.Join("|", new[]
            {
                " where venta.serie in ('A') ",
                hoy, hoy, "1", "PENDIENTES POR SURTIR", "false", "1", "2", "false", "false", "3", "", "", "", "", "", "", "false", "false", "~~~~~", "", "0"
            }) } };
            Assert.Equal("{success:true}", ventas.Llamar("GuardarParametrosComprobantesPendientesSurtir", llamada()));
            string impresion = ventas.Llamar("GuardarParametrosComprobantesPendientesSurtir", llamada(), true);
            Assert.Contains("A1", impresion);
            Assert.Contains("A2", impresion);
            Assert.Contains("TORNILLO", impresion);
            Assert.Contains("CLIENTE PRUEBA", impresion);

            ventas.Ejecutar("update tblDocumentosVentasEmitidos set idUsuarioMarcoSurtido = 1 where folio = 1");
            impresion = ventas.Llamar("GuardarParametrosComprobantesPendientesSurtir", llamada(), true);
            Assert.DoesNotContain("A1", impresion);
            Assert.Contains("A2", impresion);
        }

        /// <summary>
        /// The sales documents verifier (015 VerificadordeComprobantes, content 1 with articles, by company and branch, then
        /// kind-series-folio; the screen's 21 values, its filter on folio 2): A2's lines print with the document's header,
        /// A1's do not.
        /// </summary>
        [Fact]
        public void ElVerificadorDeComprobantesDeVentasSeImprime()
        {
            DosFacturas();
            string hoy = DateTime.Today.ToString("yyyy/MM/dd");
            var llamada = new Dictionary<string, object> { { "parametrosSL", string.Join("|", new[]
            {
                "VERIFICADOR COMPROBANTES VENTAS", hoy, hoy, "1", "vd.Venta.Empresa.Clave*vd.Venta.Sucursal.Clave", "1", "False", "False",
                " where ( vd.Venta.Folio = 2 ) ", "", "HOY", "", "false", "False", "False", "False", "False", "false", "False", "False", "False"
            }) } };
            string impresion = ventas.Llamar("GuardarParametrosVerificadorDocumentosVentasSL", llamada, true);
            Assert.Contains("VERIFICADOR COMPROBANTES VENTAS", impresion);
            Assert.Contains("TORNILLO", impresion);
            Assert.Contains("Folio: 2", impresion);
            Assert.DoesNotContain("Folio: 1", impresion);
        }

        /// <summary>
        /// The sales comparison by customer (015 ComparativoDeVentas: its 13 values, yesterday against today, order 1): the
        /// customer's subtotals 0.00 and 600.00 and their difference print.
        /// </summary>
        [Fact]
        public void ElComparativoDeVentasPorClienteSeImprime()
        {
            DosFacturas();
            string hoy = DateTime.Today.ToString("dd/MM/yyyy"), ayer = DateTime.Today.AddDays(-1).ToString("dd/MM/yyyy");
            var llamada = new Dictionary<string, object> { { "parametrosSL", string.Join("|", new[]
            {
                "COMPARATIVO DE VENTAS", ayer, ayer, hoy, hoy, "", "1", "", "", "", "Periodo Anterior: AYER", "Periodo Actual: HOY", ""
            }) } };
            string impresion = ventas.Llamar("GuardarParametrosComparativoVentas", llamada, true);
            Assert.Contains("Periodo Actual: HOY", impresion);
            Assert.Contains("CLIENTE PRUEBA", impresion);
            Assert.Contains("600.00", impresion);
        }

        /// <summary>
        /// The sales spreadsheet of the series A (as CSV): one row per invoice line with its document and customer; by
        /// article, one row per article with the quantities of both invoices added.
        /// </summary>
        [Fact]
        public void LasVentasSeExportanAUnaHojaDeCalculo()
        {
            DosFacturas();
            Func<bool, Dictionary<string, object>> llamada = porArticulo => new Dictionary<string, object> { { "strObj", VelleLio.Base.Security.EncryptionHelper.Base64Encode(
                VelleLio.Base.View.JsonManager.ConvertObjectToJSON(new SuperADMINISTRADOR.Core.VentasExcelUI { Where = " and doc.serie = 'A'", EsParaCSV = true, AgruparPorArticulo = porArticulo })) } };
            Func<string, string[]> leer = respuesta => System.IO.File.ReadAllLines(System.IO.Path.Combine(ventas.Carpeta, "RespaldoBD",
                respuesta.Split('\'')[1] + ".csv"));
            string[] filas = leer(ventas.Llamar("ObtenerVentasEXCEL2", llamada(false)));
            Assert.Equal(5, filas.Length);
            Assert.Contains(filas, f => f.StartsWith("\"1\",\"1\"") && f.Contains("\"A\",\"2\"") && f.Contains("CLIENTE PRUEBA") && f.Contains("TORNILLO"));
            filas = leer(ventas.Llamar("ObtenerVentasEXCEL2", llamada(true)));
            Assert.Equal(3, filas.Length);
            Assert.StartsWith("\"T1\",\"TORNILLO\",\"4", filas[1]);
        }

        /// <summary>The Rallanix layout of today's sales of company 1: a zip whose ventas.txt holds the four invoice lines; tomorrow's is empty.</summary>
        [Fact]
        public void ElLayoutDeRallanixLlevaLasLineasDeLasVentas()
        {
            DosFacturas();
            Func<DateTime, string[]> layout = dia =>
            {
                var llamada = new Dictionary<string, object> { { "nombre", "VENTAS" + dia.Day }, { "fechaInicio", dia.ToString("yyyyMMdd") }, { "fechaFin", dia.ToString("yyyyMMdd") }, { "hql", "from rptRallanix where (Empresa.Clave = 1)" } };
                Assert.Equal("{success:true,message:'VENTAS" + dia.Day + "'}", ventas.Llamar("ObtenerArchivoRallanix", llamada));
                using (var zip = Ionic.Zip.ZipFile.Read(System.IO.Path.Combine(ventas.Carpeta, "LayoutRallanix", "VENTAS" + dia.Day + ".zip")))
                using (var texto = new System.IO.StreamReader(zip["ventas.txt"].OpenReader()))
                    return texto.ReadToEnd().Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            };
            string[] lineas = layout(DateTime.Today);
            Assert.Equal(4, lineas.Length);
            Assert.StartsWith("1|1|1|A|1|" + DateTime.Today.ToString("yyyyMMdd") + "|1|CLIENTE PRUEBA|T1|TORNILLO|2", lineas[0]);
            Assert.Empty(layout(DateTime.Today.AddDays(1)));
        }

        /// <summary>The month's analysis by seller, as its pop-up sends it (no title, company 0): the seller's invoices of the day.</summary>
        [Fact]
        public void ElAnalisisDeVentasPorVendedorImprimeLasVentasDelVendedor()
        {
            DosFacturas();
            var parametros = new SuperADMINISTRADOR.Core.rptAnalisisVentaDiaUI
            {
                FechaInicio = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1), FechaFin = DateTime.Today, StrWhere = "", NombreReporte = "", RangoFechas = "",
                FechaInicioString = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).ToString("yyyyMMdd"), FechaFinString = DateTime.Today.ToString("yyyyMMdd")
            };
            string impresion = ventas.Llamar("GuardarParametrosAnalisisVentaDiaVendedor", new Dictionary<string, object> { { "objParametros", VelleLio.Base.View.JsonManager.ConvertObjectToJSON(parametros) } }, true);
            Assert.Contains("ANALISIS DE VENTAS POR VENDEDOR", impresion);
            Assert.Contains("SUPERVISOR", impresion);
            Assert.Contains("696.00", impresion);
        }

        /// <summary>
        /// The daily analysis sent by mail: with no mail settings the code's own message; with the information panel's
        /// settings (its screen saves them; by SQL) at the SMTP stand-in, the message reaches the predefined addresses
        /// with the analysis's PDF attached.
        /// </summary>
        [Fact]
        public void ElAnalisisDeVentasSeEnviaALasCuentasDelPanel()
        {
            DosFacturas();
            var parametros = new SuperADMINISTRADOR.Core.rptAnalisisVentaDiaUI
            {
                NombreReporte = "ANALISIS DE VENTAS", FechaInicio = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1), FechaFin = DateTime.Today, StrWhere = "", RangoFechas = "",
                ExcluirClientes = "", ExcluirArticulos = "", TipoReporte = SuperADMINISTRADOR.Core.enumTipoReporteAnalisisVentaDia.Vendedor
            };
            var llamada = new Dictionary<string, object> { { "objParametros", VelleLio.Base.View.JsonManager.ConvertObjectToJSON(parametros) } };
            Assert.Contains("no se ha configurado", ventas.Llamar("EnviarAnalisisVentasPorCorreo", llamada));

            int puerto = new Random().Next(20000, 30000);
            ventas.Ejecutar("insert into tblConfiguracionPanelInformacionGlobal (servidor, puerto, utilizaSSL, usuario, contrasena, correo, correosPredefinidos) " +
                            "values ('127.0.0.1', '" + puerto + "', 0, 'ventas', 'secreto', 'ventas@empresa.mx', 'director@empresa.mx,gerente@empresa.mx')");
            string exe = SuperADMINISTRADOR.Tests.Web.BaseDatosUtileriasTests.ExeSmtp();
            using (var smtp = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("mono", "\"" + exe + "\" " + puerto) { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                try
                {
                    smtp.StandardOutput.ReadLine();
                    Assert.Equal("{success:true,message:''}", ventas.Llamar("EnviarAnalisisVentasPorCorreo", llamada));
                    string correo = System.Linq.Enumerable.Last(System.Linq.Enumerable.Select(System.IO.Directory.GetFiles(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(exe), "Buzon"), "*.eml"), System.IO.File.ReadAllText),
                        t => t.Contains("ventas@empresa.mx") && t.Contains("director@empresa.mx"));
                    Assert.Contains("X-Envelope-To: director@empresa.mx, gerente@empresa.mx", correo);
                    Assert.Contains("ANALISIS DE VENTAS", correo);
                    Assert.Contains("application/pdf", correo);
                }
                finally
                {
                    smtp.Kill();
                }
            }
        }

        /// <summary>
        /// The branch's cash close of the day (015 PupupContenidoCorteCajaSucursal): the two cash invoices make the amount to
        /// pay in cash; nothing handed over yet.
        /// </summary>
        [Fact]
        public void ElCorteDeCajaPorSucursalImprimeLasVentasDeContadoDelDia()
        {
            DosFacturas();
            var llamada = new Dictionary<string, object> { { "idEmpresa", 1 }, { "idSucursal", 1 }, { "fecha", DateTime.Today.ToString("dd-MM-yyyy") }, { "detalleTotales", 1 }, { "rangoFecha", "HOY" } };
            string impresion = ventas.Llamar("GuardarParametrosCorteCajaGeneralPorSucursal", llamada, true);
            Assert.Contains("CORTE DE CAJA POR SUCURSAL HOY", impresion);
            Assert.Contains("MATRIZ", impresion);
            Assert.Contains("696.00", impresion);
        }

        /// <summary>
        /// The cash close's payment forms (015 PopupCorteCajaFormasPago): each invoice's cash payment, their sum by form, and
        /// the print; another day has none.
        /// </summary>
        [Fact]
        public void LasFormasDePagoDelCorteListanLosPagosDeLasFacturas()
        {
            DosFacturas();
            Func<bool, bool, DateTime, Dictionary<string, object>> llamada = (esTotales, reporte, dia) => new Dictionary<string, object>
            {
                { "idEmpresa", 1 }, { "idSucursal", 1 }, { "fecha", dia.ToString("yyyyMMdd") }, { "idCajero", 0 }, { "esTotales", esTotales }, { "esReporte", reporte }
            };
            var detalle = (List<SuperADMINISTRADOR.Core.VentaAgrupada>)VelleLio.Base.View.JsonManager.ConvertJsonToObject(typeof(List<SuperADMINISTRADOR.Core.VentaAgrupada>), ventas.Llamar("ObtenerVentasFormasPago", llamada(false, false, DateTime.Today)));
            Assert.Equal(new long[] { 1, 2 }, detalle.Select(d => d.Folio));
            Assert.All(detalle, d => { Assert.Equal("EFECTIVO", d.FormaPago); Assert.Equal(348m, d.Total); });
            var totales = (List<SuperADMINISTRADOR.Core.VentaAgrupada>)VelleLio.Base.View.JsonManager.ConvertJsonToObject(typeof(List<SuperADMINISTRADOR.Core.VentaAgrupada>), ventas.Llamar("ObtenerVentasFormasPago", llamada(true, false, DateTime.Today)));
            Assert.Equal(696m, Assert.Single(totales).Total);
            string impresion = ventas.Llamar("ObtenerVentasFormasPago", llamada(false, true, DateTime.Today), true);
            Assert.Contains("FACTURAS POR FORMAS DE PAGO", impresion);
            Assert.Contains("EFECTIVO", impresion);
            Assert.Contains("348.00", impresion);
            Assert.Equal("[]", ventas.Llamar("ObtenerVentasFormasPago", llamada(false, false, DateTime.Today.AddDays(1))));
        }

        /// <summary>
        /// The home page's sales board: this month's 600.00 before VAT against MATRIZ's budget of 1200 (50 %), by branch and
        /// by seller; the seller excluded by key leaves nothing.
        /// </summary>
        [Fact]
        public void ElTableroDeVentasAcumulaLasVentasContraElPresupuesto()
        {
            DosFacturas();
            // The month's budget of MATRIZ (the budgets' screen; by SQL), on the predefined months.
            ventas.Ejecutar("insert into tblAsignacionesPresupuestosSucursales (anio, idMes) select " + DateTime.Today.Year + ", id from tblMeses where clave = " + DateTime.Today.Month);
            ventas.Ejecutar("insert into tblAsignacionesPresupuestosSucursalesDetalle (idAsignacionPresupuesto, idSucursal, presupuesto) select id, 1, 1200 from tblAsignacionesPresupuestosSucursales");
            Func<string, SuperADMINISTRADOR.Core.TableroVentas> tablero = excluir => (SuperADMINISTRADOR.Core.TableroVentas)VelleLio.Base.View.JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.Core.TableroVentas),
                ventas.Llamar("ObtenerAcumuladoVentasTablero", new Dictionary<string, object> { { "idEmpresa", 1 }, { "fecha", DateTime.Today.ToString("dd-MM-yyyy") }, { "vendedoresExcluir", excluir } }));
            var leido = tablero("");
            Assert.Equal(600m, leido.VentasMesActual);
            Assert.Equal(600m, leido.VentasAnioActual);
            Assert.Equal(0m, leido.VentasMesAnterior);
            Assert.Equal(50m, leido.PorcentajeCumplidoMensual);
            var sucursal = Assert.Single(leido.VentasSucursales);
            Assert.Equal("MATRIZ", sucursal.Sucursal);
            Assert.Equal(1200m, sucursal.Presupuesto);
            Assert.Equal("SUPERVISOR", Assert.Single(leido.VentasVendedores).Vendedor);
            Assert.Equal(0m, tablero("1").VentasMesActual);
        }

        /// <summary>The sales chart by line (lines set on the articles by SQL, as the articles' screen keeps them): screws 400.00 (66.67 %), nuts 200.00.</summary>
        [Fact]
        public void LaGraficaDeVentasSumaLasVentasPorLinea()
        {
            DosFacturas();
            ventas.Ejecutar("insert into tblNiveles (clave, nombre, numeroNivel) values (10, 'TORNILLERIA', 1); insert into tblNiveles (clave, nombre, numeroNivel) values (20, 'TUERCAS', 1)");
            ventas.Ejecutar("update tblArticulos set idLinea = (select id from tblNiveles where clave = 10) where clave = 'T1'; update tblArticulos set idLinea = (select id from tblNiveles where clave = 20) where clave = 'T2'");
            string hoy = DateTime.Today.ToString("yyyyMMdd");
            var llamada = new Dictionary<string, object> { { "sql", " and (emp.clave = 1)" }, { "agrupado", 2 }, { "tipoGrafica", 2 }, { "rangoFecha", "HOY" }, { "titulo", "VENTAS" }, { "fechaInicio", hoy }, { "fechaFin", hoy } };
            string impresion = ventas.Llamar("GuardarParametrosGraficaVentas", llamada, true);
            Assert.Contains("VENTAS POR LÍNEA HOY", impresion);
            Assert.Contains("TORNILLERIA\n400.00\n66.67", impresion);
            Assert.Contains("TUERCAS\n200.00\n33.33", impresion);
        }

        /// <summary>
        /// The monthly vouchers' report printed: the month's vouchers of the issuer as Ventas/CFDGenerarDatosReporteSL stores
        /// them in tblCFDReporteMensual (by SQL), one cancelled; another month's voucher is left out.
        /// </summary>
        [Fact]
        public void ElReporteMensualDeComprobantesImprimeLosDelMes()
        {
            ventas.Ejecutar("insert into tblCFDReporteMensual (emisorRFC, receptorRFC, serie, folio, fechaExpedicion, montoTotal, montoIva, estatus, anioGenerado, mesGenerado, esquema) values " +
                            "('EMP010101AAA', 'CLI010101BBB', 'A', '15', '20260305', 1160, 160, 3, 2026, 3, 1), ('EMP010101AAA', 'CLI010101BBB', 'A', '16', '20260306', 580, 80, 2, 2026, 3, 1), " +
                            "('EMP010101AAA', 'CLI010101BBB', 'A', '99', '20260405', 999, 0, 3, 2026, 4, 1)");
            var llamada = new Dictionary<string, object> { { "anio", 2026 }, { "mes", 3 }, { "rfcEmpresa", "EMP010101AAA" }, { "idEmpresa", 1 }, { "esquema", 1 },
                { "incluyoArchivo", false }, { "importeArchivoAntesIVA", 0m }, { "totalGeneral", 1740m } };
            string impresion = ventas.Llamar("GuardarParametrosReporteMensualCFD", llamada, true);
            Assert.Contains("REPORTE MENSUAL DE COMPROBANTES EMP010101AAA", impresion);
            Assert.Contains("CLI010101BBB", impresion);
            Assert.Contains("16", impresion);
            Assert.Contains("CANCELADO", impresion);
            Assert.Contains("VIGENTE", impresion);
            Assert.DoesNotContain("999", impresion);
        }

        /// <summary>
        /// Net sales by line (015 VentasNetas: its 28 values, today, by company and branch, two line levels, level 1 filtered
        /// on key 10): the screws' subline (T1, 2 x 100.00 in each invoice) prints under its line with A1 and A2; the nuts' line
        /// (T2, key 20) is filtered out.
        /// </summary>
        [Fact]
        public void LasVentasNetasSeImprimenPorLinea()
        {
            DosFacturas();
            ventas.Ejecutar("insert into tblNiveles (clave, nombre, numeroNivel, lineaImpresion) values (10, 'TORNILLERIA', 1, '10'); insert into tblNiveles (clave, nombre, numeroNivel, lineaImpresion) values (1, 'TORNILLOS', 2, '10 01'); insert into tblNiveles (clave, nombre, numeroNivel, lineaImpresion) values (20, 'TUERCAS', 1, '20')");
            ventas.Ejecutar("insert into tblLineas (idNivel, idPadreNivel, lineaNivel1, lineaNivel2) select id, null, clave, 0 from tblNiveles where numeroNivel = 1; " +
                            "insert into tblLineas (idNivel, idPadreNivel, lineaNivel1, lineaNivel2) select id, (select id from tblNiveles where clave = 10), 10, 1 from tblNiveles where nombre = 'TORNILLOS'");
            ventas.Ejecutar("update tblArticulos set idLinea = (select id from tblNiveles where nombre = 'TORNILLOS') where clave = 'T1'; update tblArticulos set idLinea = (select id from tblNiveles where clave = 20) where clave = 'T2'");
            string hoy = DateTime.Today.ToString("yyyy-MM-dd");
            var llamada = new Dictionary<string, object> { { "parametrosSL", string.Join("|", new[]
            {
                "VENTAS NETAS", hoy, hoy, "3", hoy, hoy, "1", "vd.Empresa.Clave*vd.Sucursal.Clave", "1", "False", "False", "1", "", "2",
                "10", "", "", "", "", "2", "", "", " HOY", "", "false", "False", "", ""
            }) } };
            string impresion = ventas.Llamar("GuardarParametrosVentasNetasSL", llamada, true);
            Assert.Contains("VENTAS NETAS HOY", impresion);
            Assert.Contains("TORNILLOS", impresion);
            Assert.Contains("400.00", impresion);
            Assert.DoesNotContain("TUERCAS", impresion);
        }

        /// <summary>
        /// The projections' table (015 TabladeProyeccionesVentas): the article's movements of the projection's days at the
        /// company and branch keys; A1's exit of two T1 is listed, the record of a month earlier is not.
        /// </summary>
        [Fact]
        public void LosAcumuladosDeLaProyeccionListanLosMovimientosDelArticulo()
        {
            DosFacturas();
            string hoy = DateTime.Today.ToString("yyyy-MM-dd");
            ventas.Ejecutar("insert into tblProyeccionesParaPronosticos (clave, numero, fechaInicial, fechaFinal, nombre) values (1, 1, '" + hoy + "', '" + hoy + "', 'HOY')");
            ventas.Ejecutar("insert into tblNiveles (clave, nombre, numeroNivel, lineaImpresion) values (10, 'TORNILLERIA', 1, '10'); insert into tblNiveles (clave, nombre, numeroNivel, lineaImpresion) values (1, 'TORNILLOS', 2, '10 01'); "
                + "insert into tblLineas (idNivel, lineaNivel1) values (1, 10); insert into tblLineas (idNivel, idPadreNivel, lineaNivel1, lineaNivel2) values (2, 1, 10, 1); "
                + "insert into tblClasesArticulo (clave, nombre) values (1, 'INVENTARIABLE'); update tblArticulos set idLinea = 2, idClase = 1");
            // The costing run's records of the sales' exits (a process of its own), one of them a month earlier.
            ventas.Ejecutar("insert into tblArticuloCosteo (idEmpresa, idSucursal, idCuentaInventario, idArticuloServicio, fecha, cantidadCargo, cantidadAbono, costo, costoFinal, idMovimientoInventarioDetalle) "
                + "select 1, 1, 1, mid.idArticuloServicio, case when mid.id = 1 then mid.fecha else mid.fecha - 30 end, 0, mid.cantidadVenta, 5, 5, mid.id from tblMovimientosInventariosDetalle mid");
            Func<int, Dictionary<string, object>> llamada = id => new Dictionary<string, object>
                { { "claveEmpresa", "1" }, { "claveSucursal", "1" }, { "idProyeccion", id }, { "claveArticulo", "T1" } };
            string lista = ventas.Llamar("ObtenerAcumuladosSucursalProducto", llamada(1));
            // One record, its exit of two; the month-earlier one is outside the dates.
            Assert.Single(System.Text.RegularExpressions.Regex.Matches(lista, "\"CantidadAbono\":2\\.0"));
            Assert.Single(System.Text.RegularExpressions.Regex.Matches(lista, "\"CantidadAbono\""));
            Assert.Equal("[]", ventas.Llamar("ObtenerAcumuladosSucursalProducto", llamada(2)));
        }

        /// <summary>
        /// The special sales entry by production proportion (015 PolizaEspecialVentaDispersionPorProduccion): with no proportions
        /// calculated for the dates it says so; with T1's line split 75/25 between two destinations (the calculation's rows, whose
        /// save is behind the licence check) the split of A1 and A2 reaches the licence check, and nothing is kept.
        /// </summary>
        [Fact]
        public void LaPolizaEspecialPorProduccionRepartePorLasProporcionesTrasLaClave()
        {
            DosFacturas();
            string hoy = DateTime.Today.ToString("yyyyMMdd");
            Func<Dictionary<string, object>> llamada = () => new Dictionary<string, object> { { "empresa", "1" }, { "sucursal", "1" }, { "concepto", "" },
                { "fechaInico", hoy }, { "fechaFin", hoy }, { "idUsuario", 1 }, { "serie", "A" }, { "folio", "" }, { "tipoComprobantesVentas", "1" } };
            Assert.Equal("false|No hay proporciones de producción calculadas para las fechas, imprima primero el cálculo de porcentajes.",
                ventas.Llamar("GenerarPolizaEspecialVentasPorProporciondeProduccion", llamada()));

            ventas.Ejecutar("insert into tblNiveles (clave, nombre, numeroNivel, lineaImpresion) values (10, 'TORNILLERIA', 1, '10'); insert into tblLineas (idNivel, lineaNivel1) values (1, 10); update tblArticulos set idLinea = 1");
            ventas.Ejecutar("update tblClientes set codigoContable = '1105'; insert into tblTiposPolizas (clave, nombre, iniciaNumeraciones) values ('D', 'DIARIO', 1)");
            ventas.Ejecutar("insert into tblOrigenesyDestinos (clave, nombre, codigoContable) values (1, 'NORTE', '4101'), (2, 'SUR', '4102')");
            ventas.Ejecutar("insert into tblDispersiondeProduccionPorDestinoProporcion (idEmpresa, idSucursal, fechaProduccion, fechaProduccionHasta, fechaGenera, idLinea, claveLinea, idOrigenDestinoAlterno, claveODA, idArticulo, proporcionProduccionDestino) "
                + "values (1, 1, '" + hoy + "', '" + hoy + "', '" + hoy + "', 1, 10, 1, 1, 1, 0.75), (1, 1, '" + hoy + "', '" + hoy + "', '" + hoy + "', 1, 10, 2, 2, 1, 0.25)");
            // The customer's and the destinations' accounts are not in the catalogue yet: each of the 8 parts (2 invoices x 2
            // lines x 2 destinations) names them.
            string respuesta = ventas.Llamar("GenerarPolizaEspecialVentasPorProporciondeProduccion", llamada());
            Assert.StartsWith("false|La(s) siguiente(s) Cuenta(s) Contable(s): 1105", respuesta);
            Assert.Equal(4, System.Text.RegularExpressions.Regex.Matches(respuesta, "4102Cuenta").Count);
            foreach (int cuenta in new[] { 1105, 4101, 4102 })
                ventas.Ejecutar("insert into tblNiveles (clave, nombre, numeroNivel, lineaImpresion) values (" + cuenta + ", 'CUENTA', 1, '" + cuenta + "'); "
                    + "insert into tblCuentasContables (idEmpresa, idNivel, idNaturalezaSaldo, cuentaNivel1) values (1, (select max(id) from tblNiveles), 1, " + cuenta + ")");
            Assert.StartsWith("false|La empresa no cuenta con una clave", ventas.Llamar("GenerarPolizaEspecialVentasPorProporciondeProduccion", llamada()));
            Assert.Equal(0L, Convert.ToInt64(ventas.Escalar("select count(*) from tblCapturasPoliza")));
            Assert.Equal(0L, Convert.ToInt64(ventas.Escalar("select count(*) from tblDispersiondeVentasPorDestino")));
        }

        /// <summary>
        /// The sales report designer (015 Ventas/Reportes/Reporteador): a report is read with its contents and filters, in their
        /// order; its print keeps the layout of Reports\\Especiales\\Ventas with the screen's filter for the RPX viewer.
        /// </summary>
        [Fact]
        public void ElReporteadorDeVentasLeeSuReporteYGuardaSuImpresion()
        {
            ventas.Ejecutar("insert into tblReportesVentas (clave, nombre, reporte, tieneRangoFechas) values (1, 'VENTAS POR CLIENTE', 'VENTAS POR CLIENTE', 1)");
            ventas.Ejecutar("insert into tblContenidosDetalleVenta (clave, nombre, idReporteVenta) values (2, 'A Detalle', 1), (1, 'A Totales', 1); "
                + "insert into tblFiltrosDetalleVenta (clave, nombre, idReporteVenta) values (1, 'Cliente', 1)");
            string reporte = ventas.Llamar("ObtenerReporteVenta", new Dictionary<string, object> { { "idReporteVenta", 1 } });
            Assert.Contains("\"ContenidoDetalle\":[{\"Clave\":1,\"Id\":2,\"Nombre\":\"A Totales\"},{\"Clave\":2,\"Id\":1,\"Nombre\":\"A Detalle\"}]", reporte);
            Assert.Contains("\"FiltrosDetalle\":[{\"Clave\":1,\"Id\":1,\"Nombre\":\"Cliente\"}]", reporte);
            Assert.Contains("\"Reporte\":\"VENTAS POR CLIENTE\",\"TieneRangoFechas\":true", reporte);
            string parametros = VelleLio.Base.Security.EncryptionHelper.Base64Encode("{\"NombreReporte\":\"VENTAS POR CLIENTE\",\"NombreRPX\":\"VENTAS POR CLIENTE.rpx\",\"StrWhere\":\" where (RV.clave = 1)\"}");
            Assert.Equal("{success:true,message:''}", ventas.Llamar("GuardarParametroReporteVenta", new Dictionary<string, object> { { "objParametros", parametros } }));
        }

        /// <summary>
        /// A sale's route (015 ServiciosVehiculo, CargaEntrega): the directions service of the settings (the stand-in) gives the
        /// leg between two points, about 111 km for one degree of latitude; a text address it cannot locate gives no route.
        /// </summary>
        [Fact]
        public void LaRutaDeUnaVentaDaLaDistanciaYDuracionEntreDosPuntos()
        {
            string exe = System.IO.Path.Combine(SuperADMINISTRADOR.Tests.Web.WebHost.FindRoot(), "stubs", "Rutas", "bin", "Debug", "RutasServer.exe");
            using (var rutas = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("mono", "\"" + exe + "\"") { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                try
                {
                    rutas.StandardOutput.ReadLine();
                    string ruta = ventas.Llamar("ObtenerRutaVenta", new Dictionary<string, object> { { "origen", "19.0,-99.0" }, { "destino", "20.0,-99.0" }, { "key", "CLAVE" } });
                    Assert.Contains("\"distance\":{\"text\":\"111.2 km\",\"value\":111195}", ruta);
                    Assert.Contains("\"end_location\":{\"lat\":20,\"lng\":-99}", ruta);
                    Assert.Contains("\"status\":\"OK\"", ruta);
                    Assert.Equal("{\"routes\":[],\"status\":\"NOT_FOUND\"}", ventas.Llamar("ObtenerRutaVenta",
                        new Dictionary<string, object> { { "origen", "AV JUAREZ 10 CENTRO" }, { "destino", "19.0,-99.0" }, { "key", "CLAVE" } }));
                }
                finally
                {
                    rutas.Kill();
                }
            }
        }

        /// <summary>
        /// The sellers' bonuses (015 MantenimientoBonosVendedores): a seller's goals of March 2026 with a line's budget (saved by
        /// GuardarBonoVendedor behind the licence check) are listed by year and month, authorized, and read back authorized;
        /// the bonus weights are read with their line's weight.
        /// </summary>
        [Fact]
        public void ElBonoDelVendedorSeLeeYSeAutoriza()
        {
            ventas.Ejecutar("insert into tblNiveles (clave, nombre, numeroNivel, lineaImpresion) values (10, 'TORNILLERIA', 1, '10'); insert into tblBonoVendedorUnidad (clave, nombre) values (1, 'PIEZAS')");
            ventas.Ejecutar("insert into tblBonoVendedor (anio, mes, idUsuario, carteraCredito, clientesActivos, clientesNuevos, margenUtilidad) values (2026, 3, 1, 5000, 20, 3, 15); "
                + "insert into tblBonoVendedorDetalle (idBonoVendedor, idLinea, presupuesto, idUnidad) values (1, 1, 1200, 1)");
            ventas.Ejecutar("insert into tblBonoVendedorConfiguracion (clientesActivos, clientesNuevos, carteraCredito, margenUtilidad, alta, idPersona) values (25, 25, 30, 20, '20260301', 1); "
                + "insert into tblBonoVendedorConfiguracionDetalle (idBonoVendedorConfiguracion, idLinea, ponderacion) values (1, 1, 100)");
            Assert.Equal("{success:true,message:'[2026]'}", ventas.Llamar("BonoVendedorObtenerAnios", new Dictionary<string, object> { { "idUsuario", 1 } }));
            Func<string> bono = () => VelleLio.Base.Security.EncryptionHelper.Base64Decode(ventas.Llamar("ObtenerBonoVendedor",
                new Dictionary<string, object> { { "anio", 2026 }, { "mes", 3 }, { "idUsuario", 1 } }).Split('\'')[1]);
            string leido = bono();
            Assert.Contains("\"CarteraCredito\":5000", leido);
            Assert.Contains("\"Autorizado\":false", leido);
            Assert.Contains("\"Presupuesto\":1200", leido);
            Assert.Contains("\"Nombre\":\"PIEZAS\"", leido);
            Assert.Equal("{ success:true, message: '' }", ventas.Llamar("AutorizarBonoVendedor", new Dictionary<string, object> { { "idBono", 1 } }));
            leido = bono();
            Assert.Contains("\"Autorizado\":true", leido);
            Assert.Contains("\"AutorizoUsuario\":{", leido);
            string configuracion = ventas.Llamar("ObtenerConfiguracionBonoVendedor", new Dictionary<string, object>());
            Assert.Contains("\"CarteraCredito\":30", configuracion);
            Assert.Contains("\"Ponderacion\":100", configuracion);
        }

        /// <summary>
        /// The sellers' commission percentages by line (015 CapturaPorcentajesPorVendedorLinea): the seller's sub-lines are listed
        /// with their percentages (0 where none is kept); the global change of the lines under "10" changes the kept ones.
        /// </summary>
        [Fact]
        public void LosPorcentajesDeComisionPorLineaDelVendedorSeListanYSeCambian()
        {
            ventas.Ejecutar("insert into tblNiveles (clave, nombre, numeroNivel, lineaImpresion) values (10, 'TORNILLERIA', 1, '10'), (1, 'TORNILLOS', 2, '10 01'), (2, 'TUERCAS', 2, '10 02'); "
                + "insert into tblLineas (idNivel, lineaNivel1) values (1, 10); insert into tblLineas (idNivel, idPadreNivel, lineaNivel1, lineaNivel2) values (2, 1, 10, 1), (3, 1, 10, 2)");
            // TORNILLOS' 3 % as the screen saves it (GuardarActualizarPorcentajePorLinea, behind the licence check).
            ventas.Ejecutar("insert into tblPorcentajesComisionPorLineaVendedor (clave, nombre, idVendedor, idLinea, porcentaje) values (0, '10 01', 1, 2, 3)");
            Func<string> lista = () => ventas.Llamar("ObtenerComisionPorLineaVendedor", new Dictionary<string, object> { { "idVendedor", 1 } });
            string leida = lista();
            Assert.Matches("\"LineaImpresion\":\"10 01\",\"Nombre\":\"10 01\",\"NombreLinea\":\"TORNILLOS\",\"Porcentaje\":3\\.0*\\}", leida);
            Assert.Matches("\"NombreLinea\":\"TUERCAS\",\"Porcentaje\":0\\.?0*\\}", leida);
            Assert.DoesNotContain("TORNILLERIA", leida);
            Assert.Equal("\"0\"", ventas.Llamar("AplicarCambioComisionPorLineaVendedor", new Dictionary<string, object> { { "lineaImpresaion", "10" }, { "porcentaje", "5" } }));
            leida = lista();
            Assert.Matches("\"NombreLinea\":\"TORNILLOS\",\"Porcentaje\":5\\.0*\\}", leida);
            Assert.Matches("\"NombreLinea\":\"TUERCAS\",\"Porcentaje\":0\\.?0*\\}", leida);
        }

        /// <summary>
        /// The drivers' skills print (015 PopupImpresionPersonal, content 3): each driver with the vehicles he drives and the
        /// level, one without skills alone.
        /// </summary>
        [Fact]
        public void LasHabilidadesDelPersonalSeImprimenConSusVehiculos()
        {
            ventas.Ejecutar("insert into tblChoferes (idEmpresa, idSucursal, clave, nombre) values (1, 1, 1, 'JUAN CHOFER'), (1, 1, 2, 'PEDRO AYUDANTE'); "
                + "insert into tblVehiculos (clave, nombre) values (7, 'CAMIONETA REPARTO'); insert into tblNivelHabilidadesChofer (clave, nombre) values (3, 'EXPERTO'); "
                + "insert into tblHabilidadesChofer (idChofer, idVehiculo, idNivelHabilidadChofer, observaciones) values (1, 1, 1, 'RUTA NORTE')");
            string impresion = ventas.Llamar("ImprimirPersonalHabilidades", new Dictionary<string, object> { { "parametrosSL", "||HABILIDADES DEL PERSONAL|3" } }, true, null, "VehiculosController");
            Assert.Contains("HABILIDADES DEL PERSONAL", impresion);
            Assert.Contains("CAMIONETA REPARTO", impresion);
            Assert.Contains("EXPERTO", impresion);
            Assert.Contains("RUTA NORTE", impresion);
            Assert.Contains("PEDRO AYUDANTE", impresion);
        }

        /// <summary>
        /// The material returned from the delivery loads (015 VerificadorDevolucionesCargaEntrega): a return of A1 delivered in
        /// remission A2 by a load prints with its reason, vehicle and driver.
        /// </summary>
        [Fact]
        public void LasDevolucionesDeLasCargasSeImprimenConSuMotivo()
        {
            DosFacturas();
            string hoy = DateTime.Today.ToString("yyyyMMdd");
            // The return (a kind-92 document that the returns' screen saves) and the load that delivered A2 (the loads' screen).
            ventas.Ejecutar("if not exists (select 1 from tblTiposDocumentos where clave = 92) insert into tblTiposDocumentos (clave, nombre) values (92, 'DEVOLUCION'); "
                + "insert into tblDocumentosVentas (clave, nombre, idComprobanteTipo) select 3, 'DEVOLUCION', id from tblTiposDocumentos where clave = 92; "
                + "insert into tblMotivoRegresoMaterial (clave, nombre) values (5, 'CLIENTE CERRADO')");
            ventas.Ejecutar("insert into tblDocumentosVentasEmitidos (idEmpresa, idSucursal, idDocumentoVenta, serie, folio, idCliente, fechaEmision, idFacturaRemisionada, idDocumentoRemision, idMotivoDevolucion) "
                + "select 1, 1, id, 'D', 1, 1, '" + hoy + "', 1, 2, 1 from tblDocumentosVentas where clave = 3");
            ventas.Ejecutar("insert into tblDocumentosVentasEmitidosDetalle (idDocumentoVentaEmitido, idArticulo, cantidad1, descripcion) select id, 1, 2, 'TORNILLO' from tblDocumentosVentasEmitidos where serie = 'D'");
            ventas.Ejecutar("insert into tblVehiculos (clave, nombre) values (7, 'CAMIONETA REPARTO'); insert into tblChoferes (idEmpresa, idSucursal, clave, nombre) values (1, 1, 1, 'JUAN CHOFER'); "
                + "insert into tblCargaVehiculo (idEmpresa, idSucursal, idVehiculo, idChofer, idAyudante) values (1, 1, 1, 1, 0); insert into tblCargaEntrega (idCargaVehiculo, remisionId) values (1, 2)");
            var llamada = new Dictionary<string, object> { { "parametrosSL", hoy + "|" + hoy + "|DEVOLUCIONES||  where v.serie = 'D'|DEL DIA" }, { "vehiculo", "" }, { "chofer", "" } };
            string impresion = ventas.Llamar("GuardarParametrosDevolucionCargaEntrega", llamada, true);
            Assert.Contains("DEVOLUCIONES DEL DIA", impresion);
            Assert.Contains("D1", impresion);
            Assert.Contains("A1", impresion);
            Assert.Contains("CLIENTE CERRADO", impresion);
            Assert.Contains("CAMIONETA REPARTO", impresion);
            Assert.Contains("JUAN CHOFER", impresion);
        }

        /// <summary>
        /// The verifier of the invoices delivered by the loads (015 VerificadorFacturasEntregadasCargaEntrega, content 1): A2 loaded
        /// on a vehicle with two TORNILLO of two prints with its vehicle, driver and article.
        /// </summary>
        [Fact]
        public void ElVerificadorDeFacturasEntregadasImprimeLaCargaConSusArticulos()
        {
            DosFacturas();
            string hoy = DateTime.Today.ToString("yyyyMMdd");
            // The load of A2 as the loads' screen saves it (Ventas/CargarVehiculo).
            ventas.Ejecutar("insert into tblVehiculos (clave, nombre, capacidad) values (7, 'CAMIONETA REPARTO', 1500); insert into tblChoferes (idEmpresa, idSucursal, clave, nombre) values (1, 1, 1, 'JUAN CHOFER'); "
                + "insert into tblCargaVehiculo (idEmpresa, idSucursal, idVehiculo, idChofer) values (1, 1, 1, 1); insert into tblCargaEntrega (idCargaVehiculo, remisionId, serieFolio, volumen) values (1, 2, 'A2', 2); "
                + "insert into tblCargaEntregaDetalle (idCargaEntrega, idArticulo, cantidad, cantidadOriginal) values (1, 1, 2, 2)");
            var llamada = new Dictionary<string, object> { { "parametrosSL", hoy + "|FACTURAS ENTREGADAS|1| where 1 = 1 |DEL DIA|" + hoy + "| 0 |1|0|0" } };
            string impresion = ventas.Llamar("VerificadorFacturasEntregadasCargaEntrega", llamada, true, null, "VehiculosController");
            Assert.Contains("FACTURAS ENTREGADAS DEL DIA", impresion);
            Assert.Contains("CAMIONETA REPARTO", impresion);
            Assert.Contains("TORNILLO", impresion);
            Assert.Contains("JUAN CHOFER", impresion);
            Assert.DoesNotContain("A1", impresion);
        }

        /// <summary>
        /// A load's vehicle coming back (015 PopupCargaEntregaRegresoVehiculo): its open exit (no entry odometer yet) is found by
        /// the vehicle's key with the articles that left and came back.
        /// </summary>
        [Fact]
        public void LaSalidaAbiertaDelVehiculoSeEncuentraConSusArticulos()
        {
            // The exit as the exits' screen saves it.
            ventas.Ejecutar("insert into tblVehiculos (clave, nombre) values (7, 'CAMIONETA REPARTO'); insert into tblChoferes (idEmpresa, idSucursal, clave, nombre) values (1, 1, 1, 'JUAN CHOFER'); "
                + "insert into tblSalidaEntradaVehiculoCargaEntrega (idEmpresa, idSucursal, folio, idVehiculo, idChofer, capacidad, odometroSalida, odometroEntrada) values (1, 1, 3, 1, 1, 1500, 1000, 0); "
                + "insert into tblSalidaEntradaVehiculoCargaEntregaDetalle (idSalidaEntradaVehiculoCargaEntrega, idArticulo, cantidadSalida, cantidadEntrada, comentario) values (1, 1, 10, 2, 'CLIENTE CERRADO'), (1, 2, 4, 0, '')");
            string salida = ventas.Llamar("BuscarSalidaEntradaVehiculoPorFolio", new Dictionary<string, object>
                { { "idEmpresa", 1 }, { "idSucursal", 1 }, { "folio", 0L }, { "claveVehiculo", 7 }, { "idEntradaSalida", 0 } });
            Assert.Contains("\"Folio\":3", salida);
            Assert.Contains("\"Nombre\":\"JUAN CHOFER\"", salida);
            Assert.Matches("\"CantidadEntrada\":2\\.0*,\"CantidadSalida\":10\\.0*,\"Comentario\":\"CLIENTE CERRADO\"", salida);
            Assert.Contains("\"Nombre\":\"TUERCA\"", salida);
        }

        /// <summary>
        /// The vehicle loads being loaded (015 CargaEntrega, Ventas/ObtenerCargasVehiculo): a load of A2 with two TORNILLO is
        /// listed with its vehicle, driver, delivery and article; a load of the other kind is not.
        /// </summary>
        [Fact]
        public void LasCargasDeVehiculoSeListanConSusEntregasYArticulos()
        {
            DosFacturas();
            // The preloads as Ventas/CargarVehiculo saves them (state 1 loading; kind 1 delivered by us, 0 picked up).
            ventas.Ejecutar("insert into tblVehiculos (clave, nombre) values (7, 'CAMIONETA REPARTO'); insert into tblChoferes (idEmpresa, idSucursal, clave, nombre) values (1, 1, 1, 'JUAN CHOFER'); "
                + "insert into tblCargaVehiculo (idEmpresa, idSucursal, idVehiculo, idChofer, fecha, estado, tipo) values (1, 1, 1, 1, getdate(), 1, 1), (1, 1, 1, 1, getdate(), 1, 0); "
                + "insert into tblCargaEntrega (idCargaVehiculo, remisionId, serieFolio, clienteClave, clienteNombre, volumen) values (1, 2, 'A2', 1, 'CLIENTE PRUEBA', 2), (2, 1, 'A1', 1, 'CLIENTE PRUEBA', 1); "
                + "insert into tblCargaEntregaDetalle (idCargaEntrega, comprobanteDetalleId, orden, idArticulo, cantidad, cantidadOriginal) values (1, 3, 1, 1, 2, 2)");
            string cargas = ventas.Llamar("ObtenerCargasVehiculo", new Dictionary<string, object> { { "idEmpresa", 1 }, { "idSucursal", 1 }, { "entregarPorNuestraCuenta", 1 } });
            Assert.Contains("\"Nombre\":\"CAMIONETA REPARTO\"", cargas);
            Assert.Contains("\"Nombre\":\"JUAN CHOFER\"", cargas);
            Assert.Contains("\"SerieFolio\":\"A2\"", cargas);
            Assert.Contains("\"Nombre\":\"TORNILLO\"", cargas);
            Assert.DoesNotContain("\"SerieFolio\":\"A1\"", cargas);
        }

        /// <summary>
        /// The articles of a document still to deliver (015 CargaEntregaSurtirComprobanteArticulos, with the loads' unit set in
        /// the loads' settings): A2's two lines with what is left of each, read with the articles' conversion units.
        /// </summary>
        [Fact]
        public void LosArticulosSinSurtirDeUnComprobanteSeLeenConSusConversiones()
        {
            DosFacturas();
            // The customer's address (the customers' screen saves it) and the loads' unit (the loads' settings).
            ventas.Ejecutar("insert into tblDirecciones (nombre, geneCalle) values ('CLIENTE PRUEBA', 'JUAREZ 10'); update tblClientes set idDireccion = 1; "
                + "insert into tblUnidadesMedida (clave, nombre, abreviacion, unidades) values (1, 'PIEZA', 'PZA', 1); insert into tblConfiguracionCargaEntrega (idEmpresa, idSucursal, idUnidadMedida) values (1, 1, 1)");
            string carga = ventas.Llamar("ObtenerCargaEntregaSinSurtir", new Dictionary<string, object> { { "idVenta", 2L } });
            Assert.Contains("\"SerieFolio\":\"A2\"", carga);
            Assert.Contains("\"Nombre\":\"TORNILLO\"", carga);
            Assert.Contains("\"Nombre\":\"TUERCA\"", carga);
        }

        /// <summary>
        /// The exits and entries of the load vehicles for the documents printed from the loads' screen (015 CargaEntrega: today,
        /// the documents' ids, by exit date): A2's exit prints with its vehicle, driver and article.
        /// </summary>
        [Fact]
        public void LasSalidasYEntradasDeLosVehiculosDeLasCargasSeImprimen()
        {
            DosFacturas();
            string hoy = DateTime.Today.ToString("yyyyMMdd");
            // The load of A2 and its vehicle's exit, as the loads' and exits' screens save them.
            ventas.Ejecutar("insert into tblVehiculos (clave, nombre) values (7, 'CAMIONETA REPARTO'); insert into tblChoferes (idEmpresa, idSucursal, clave, nombre) values (1, 1, 1, 'JUAN CHOFER'); "
                + "insert into tblCargaVehiculo (idEmpresa, idSucursal, idVehiculo, idChofer) values (1, 1, 1, 1); insert into tblCargaEntrega (idCargaVehiculo, remisionId, serieFolio, clienteClave, clienteNombre) values (1, 2, 'A2', 1, 'CLIENTE PRUEBA'); "
                + "insert into tblCargaEntregaDetalle (idCargaEntrega, comprobanteDetalleId, idArticulo, cantidad, cantidadOriginal) values (1, 3, 1, 2, 2); "
                + "insert into tblSalidaEntradaVehiculoCargaEntrega (idEmpresa, idSucursal, idCargaVehiculo, folio, idVehiculo, idChofer, capacidad, odometroSalida, odometroEntrada, fechaSalida) values (1, 1, 1, 3, 1, 1, 1500, 1000, 0, getdate())");
            var llamada = new Dictionary<string, object> { { "parametrosSL", hoy + "|SALIDAS Y ENTRADAS|1| where venta.id in (2)|DEL DIA|" + hoy + "|1|3|0" } };
            string impresion = ventas.Llamar("GuardarParametrosSalidayEntradaVehiculoCEFacturas", llamada, true);
            Assert.Contains("SALIDAS Y ENTRADAS DEL DIA", impresion);
            Assert.Contains("CAMIONETA REPARTO", impresion);
            Assert.Contains("JUAN CHOFER", impresion);
            Assert.Contains("TORNILLO", impresion);
        }

        /// <summary>
        /// A delivery load as 015 CargaEntrega sends it (Ventas/CargarVehiculo: vehicle, driver, odometer, document A2 with its
        /// TORNILLO line and a requisition it serves): its save is behind the licence check and nothing is kept; the load as it
        /// would be kept is read back through its mappings for its loading order (Ventas/ObtenerReporteCargarVehiculo), which prints.
        /// </summary>
        [Fact]
        public void LaCargaDeVehiculoNoSeGuardaSinClaveYSeLeePorSusMapeos()
        {
            DosFacturas();
            ventas.Ejecutar("insert into tblVehiculos (clave, nombre) values (7, 'CAMIONETA REPARTO'); insert into tblChoferes (idEmpresa, idSucursal, clave, nombre) values (1, 1, 1, 'JUAN CHOFER')");
            string carga = "{\"Id\":0,\"Empresa\":{\"Id\":1},\"Sucursal\":{\"Id\":1},\"Vehiculo\":{\"Id\":1},\"Chofer\":{\"Id\":1},\"Estado\":1,\"Tipo\":1,\"Odometro\":\"1000\","
                + "\"Detalle\":[{\"Id\":0,\"ComprobanteId\":2,\"RemisionId\":2,\"SerieFolio\":\"A2\",\"ClienteId\":1,\"ClienteClave\":1,\"ClienteNombre\":\"CLIENTE PRUEBA\",\"Volumen\":2,\"Region\":\"NORTE\",\"CargaTotal\":true,"
                + "\"Detalle\":[{\"Id\":0,\"ComprobanteDetalleId\":3,\"Orden\":1,\"Articulo\":{\"Id\":1},\"Cantidad\":2,\"CantidadOriginal\":2,"
                + "\"DetalleRequisiciones\":[{\"Id\":0,\"IdRequisicion\":5,\"SucursalRequisicion\":{\"Id\":1},\"CantidadRequisicion\":2,\"SerieRequisicion\":\"R\",\"FolioRequisicion\":5}]}]}]}";
            Assert.StartsWith("{success:false,message:'La empresa no cuenta con una clave", ventas.Llamar("CargarVehiculo", new Dictionary<string, object> { { "strObj", VelleLio.Base.Security.EncryptionHelper.Base64Encode(carga) } }));
            Assert.Equal(0L, Convert.ToInt64(ventas.Escalar("select count(*) from tblCargaVehiculo")));
            ventas.Ejecutar("insert into tblCargaVehiculo (idEmpresa, idSucursal, idVehiculo, idChofer, fecha, estado, tipo, odometro) values (1, 1, 1, 1, getdate(), 1, 1, 1000); "
                + "insert into tblCargaEntrega (idCargaVehiculo, comprobanteId, remisionId, serieFolio, fechaHora, clienteId, clienteClave, clienteNombre, volumen, region, cargaTotal) values (1, 2, 2, 'A2', getdate(), 1, 1, 'CLIENTE PRUEBA', 2, 'NORTE', 1); "
                + "insert into tblUnidadesMedida (clave, nombre, abreviacion, unidades) values (1, 'PIEZA', 'PZA', 1); "
                + "insert into tblCargaEntregaDetalle (idCargaEntrega, comprobanteDetalleId, orden, idArticulo, cantidad, cantidadOriginal, idUnidadMedida) values (1, 3, 1, 1, 2, 2, (select max(id) from tblUnidadesMedida)); "
                + "insert into tblCargaEntregaDetalleRequisicion (cargaEntregaDetalleId, idRequisicion, idSucursalRequisicion, cantidadRequisicion, serieRequisicion, folioRequisicion) values (1, 5, 1, 2, 'R', 5)");
            ventas.aplicacion.Dato("idBaseDatos", "7");
            Assert.Equal("{success:true,message:'1'}", ventas.Llamar("ObtenerReporteCargarVehiculo", new Dictionary<string, object> { { "id", 1L }, { "entregarPorNuestraCuenta", 1 } }));
            // The loading order the screen then opens (Reportes/Visualizador, key rptOrdenCarga).
            string orden = ventas.Llamar("ObtenerReporteCargarVehiculo", new Dictionary<string, object> { { "id", 1L }, { "entregarPorNuestraCuenta", 1 } }, true);
            Assert.Contains("ORDEN DE CARGA", orden);
            Assert.Contains("CAMIONETA REPARTO", orden);
            Assert.Contains("JUAN CHOFER", orden);
            Assert.Contains("CLIENTE PRUEBA", orden);
            Assert.Contains("TORNILLO", orden);
            Assert.Contains("R5 Cant: 2", orden);
        }

        /// <summary>
        /// The articles returned from the mobile deliveries (015 ConsultaFirmasdeRecibidoPorDocumento,
        /// Ventas/GenerarImpresiondeVerificadordeDevoluciones: today, by document, filtered on folio 2): A2's returned TORNILLO
        /// prints with the quantity delivered and returned, the driver who loaded it, where it was handed over and the reason;
        /// A1's return does not. The places are a generic catalogue (Control/BusquedaGenericaSL lists them).
        /// </summary>
        [Fact]
        public void LasDevolucionesPorMovilSeImprimen()
        {
            DosFacturas();
            // The place and reason catalogues (their saves stop at the licence check), the sale's delivery as the mobile writes it.
            ventas.Ejecutar("insert into tblUbicacionEntregadoPor (clave, nombre) values (3, 'RECEPCION'); insert into tblMotivoRegresoMaterial (clave, nombre) values (4, 'DANADO'); "
                + "update tblDocumentosVentasEmitidos set idUbicacionEntregadoPor = 1, idMotivoDevolucion = 1, motivodelaDevolucion = 'CAJA ROTA', nombreDevuelveMercancia = 'PEDRO', CalificacionServicio = 5; "
                + "insert into tblCargaVehiculo (idEmpresa, idSucursal, idVehiculo, idChofer) values (1, 1, 1, 1); insert into tblCargaEntrega (idCargaVehiculo, remisionId, idUsuarioAlta) values (1, 2, 1), (1, 1, 1); "
                + "insert into tblArticulosDevolucionMovil (idEmpresa, idSucursal, idDocumento, serie, folio, idArticulo, cantidadDevuelta, fechaDevolucion) values (1, 1, 1, 'A', 2, 1, 1.5, getdate()), (1, 1, 1, 'A', 1, 2, 1, getdate())");
            string lugares = ventas.Llamar("Control/BusquedaGenericaSL", new Dictionary<string, object> { { "empresa", 0 }, { "sucursal", 0 }, { "start", 0 }, { "limit", 50 }, { "query", "" }, { "fields", "" }, { "entidad", "UbicacionEntregadoPor" }, { "orden", "Clave" }, { "dirSort", "ASC" }, { "filtro", "" } });
            Assert.Contains("\"Nombre\":\"RECEPCION\"", VelleLio.Base.Security.EncryptionHelper.Base64Decode(lugares.Split('\'')[1]));
            string hoy = DateTime.Today.ToString("yyyyMMdd");
            var llamada = new Dictionary<string, object> { { "parametrosSL", "DEVOLUCIONES POR MOVIL|" + hoy + "|" + hoy + "|1|||0||||2||0" } };
            Assert.Equal("{success:true}", ventas.Llamar("GenerarImpresiondeVerificadordeDevoluciones", llamada));
            string impresion = ventas.Llamar("GenerarImpresiondeVerificadordeDevoluciones", llamada, true);
            Assert.Contains("DEVOLUCIONES POR MOVIL", impresion);
            Assert.Contains("TORNILLO", impresion);
            Assert.Contains("1.50", impresion);
            Assert.Contains("SUPERVISOR", impresion);
            Assert.Contains("RECEPCION", impresion);
            Assert.Contains("DANADO", impresion);
            Assert.DoesNotContain("TUERCA", impresion);
        }

        /// <summary>
        /// The evaluation of customers and sales (015 EvaluacionClienteyVentas: today, kinds 1 and 3, by customer, series and
        /// folio): A1, a kind 1 document copied from P7 with its request's remarks, prints with the credit note A2 made from it
        /// (applies to A1, its total, a bonus); A2 is no document 1; the spreadsheet is written under RespaldoBD/.
        /// </summary>
        [Fact]
        public void LaEvaluacionDeClientesYVentasSeImprime()
        {
            DosFacturas();
            ventas.Ejecutar("if not exists (select 1 from tblDocumentosVentas where clave = 3) insert into tblDocumentosVentas (clave, nombre) values (3, 'NOTA DE CREDITO'); "
                + "update tblDocumentosVentasEmitidos set serieDocumentoCopia = 'P', folioDocumentoCopia = 7, observacionesSolicitudNotaCredito = 'PRECIO MAL CAPTURADO' where folio = 1; "
                + "update tblDocumentosVentasEmitidos set idDocumentoVenta = (select id from tblDocumentosVentas where clave = 3), idVentaCopiada = (select id from tblDocumentosVentasEmitidos where folio = 1), "
                + "afectaSerie = 'A', afectaFolio = 1, tipoNotaCredito = 1 where folio = 2");
            string hoy = DateTime.Today.ToString("dd/MM/yyyy");
            var llamada = new Dictionary<string, object> { { "parametrosSL", "EVALUACION DE CLIENTES Y VENTAS|" + hoy + "|" + hoy + "|1|1||DEL DIA||1|3|" } };
            string respuesta = ventas.Llamar("GuardarParametrosEvaluaciondeClientesyVentas", llamada);
            Assert.StartsWith("{success:true, message: 'RespaldoBD/", respuesta);
            Assert.True(System.IO.File.Exists(System.IO.Path.Combine(ventas.Carpeta, respuesta.Split('\'')[1])));
            string impresion = ventas.Llamar("GuardarParametrosEvaluaciondeClientesyVentas", llamada, true);
            Assert.Contains("CLIENTE PRUEBA", impresion);
            Assert.Contains("A1", impresion);
            Assert.Contains("PRECIO MAL", impresion);
            Assert.Contains("NOTA DE", impresion);
            Assert.Contains("A2", impresion);
            Assert.Contains("348.00", impresion);
            Assert.Equal(1, System.Text.RegularExpressions.Regex.Matches(impresion, "PRECIO MAL").Count);
        }

        public void Dispose()
        {
            ventas.Dispose();
        }
    }
}
