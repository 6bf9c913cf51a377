// Report keys of the sales cash screens that no class answered (q31, issue 25): the day's advances received and applied
// (015 CorteCajaGlobal, PantallaCorteCajaGeneralSupervisor: Ventas/GuardarParametrosAnticiposRecibidosAplicados, keys
// AnticiposEntregados and AnticiposAplicados) and the relation of a close's credit invoices (015
// PopupCorteCajaDetalleFacturasCredito: Ventas/ObtenerRelacionesFacturasCredito, key RelacionFacturasCredito) and the average ticket (015 ComprobantesPromedio:
// Ventas/ImprimirComprobantesPromedio, key TicketsPromedio) and the preprinted remissions' journal (015
// DiarioRemisionesPreimpresas: Ventas/ImprimirDiarioRemisionesPreimpresas, key DiarioRemisionesPreimpresas) and the daily sales report (015
// InformeDiariodeVenta: Ventas/GuardarParametrosInformeDiarioVentasSL, key rptInformeDiarioVenta), each printed
// through Reportes/Visualizador on the company database of VentasDocumentosTests with its two invoices of 348.00 saved by
// Ventas/GuardarVentaMovil.
using System;
using System.Collections.Generic;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Tests.SqlServer;
using VelleLio.Base.View;
using Xunit;

namespace SuperADMINISTRADOR.Tests.Ventas
{
    [Collection("Web")]
    public partial class VentasClavesReportesTests : IClassFixture<StandInServer>, IDisposable
    {
        readonly VentasDocumentosTests ventas;
        readonly string hoy = DateTime.Today.ToString("dd-MM-yyyy");

        public VentasClavesReportesTests(StandInServer server)
        {
            ventas = new VentasDocumentosTests(server);
            for (int folio = 1; folio <= 2; folio++)
            {
                var factura = VentasDocumentosTests.Factura(1, folio);
                factura["trabajador"] = 1;
                factura["strHoraEmision"] = (9 + folio) + ":00:00";
                Assert.StartsWith("{success:true", ventas.Llamar("GuardarVentaMovil", factura));
            }
        }

        [Fact]
        public void LosAnticiposEntregadosYAplicadosDelDiaSeImprimen()
        {
            // Invoice A1 is an advance and A2 applied 100.00 of one (the capture screen's advance and its application, here by SQL).
            ventas.Ejecutar("update tblDocumentosVentasEmitidos set esAnticipo = 1 where folio = 1");
            ventas.Ejecutar("update tblDocumentosVentasEmitidos set aplicadoAnticipo = 100 where folio = 2");
            var dia = new Dictionary<string, object> { { "idEmpresa", 1 }, { "idSucursal", 0 }, { "esRecibido", true }, { "tipo", 1 }, { "fecha", hoy } };

            string entregados = ventas.Llamar("GuardarParametrosAnticiposRecibidosAplicados", dia, true);
            Assert.Contains("ANTICIPOS ENTREGADOS", entregados);
            Assert.Contains("CLIENTE PRUEBA", entregados);
            Assert.Contains("348.00", entregados);

            dia["esRecibido"] = false;
            string aplicados = ventas.Llamar("GuardarParametrosAnticiposRecibidosAplicados", dia, true);
            Assert.Contains("ANTICIPOS APLICADOS", aplicados);
            Assert.Contains("100.00", aplicados);
            Assert.DoesNotContain("348.00", aplicados);
        }

        [Fact]
        public void LaRelacionDeFacturasDeCreditoDelCorteSeImprime()
        {
            // The screen sends the close's credit invoices it lists: here the two saved ones, read back from the database.
            var facturas = new List<CorteCajaDetalleCredito>();
            for (int folio = 1; folio <= 2; folio++)
                facturas.Add(new CorteCajaDetalleCredito
                {
                    IdVenta = Convert.ToInt64(ventas.Escalar("select id from tblDocumentosVentasEmitidos where folio = " + folio)),
                    SerieFolio = "A" + folio, NombreCliente = "CLIENTE PRUEBA", Enviada = folio == 1, Observaciones = "ENTREGA " + folio,
                    Importe = Convert.ToDecimal(ventas.Escalar("select totalComprobante from tblDocumentosVentasEmitidos where folio = " + folio)),
                });
            var parametros = new Dictionary<string, object>
            {
                { "titulo", "RELACION DE FACTURAS DE CREDITO" }, { "idCajero", 1 }, { "tipo", 1 }, { "jsonComprobantes", JsonManager.ConvertObjectToJSON(facturas) }
            };

            string impresion = ventas.Llamar("ObtenerRelacionesFacturasCredito", parametros, true);

            Assert.Contains("RELACION DE FACTURAS DE CREDITO", impresion);
            Assert.Contains("A1", impresion);
            Assert.Contains("ENTREGA 2", impresion);
            Assert.Contains("696.00", impresion);
        }

        [Fact]
        public void ElTicketPromedioDelMesImprimeLasDosFacturas()
        {
            // The screen's values (ComprobantesPromedio): this year against the last, every month, no filter.
            int anio = DateTime.Today.Year;
            var parametros = new Dictionary<string, object>
            {
                { "nombreReporte", "TICKET PROMEDIO" }, { "anio", anio }, { "anio2", anio - 1 }, { "filtro", "" }, { "rangoFecha", anio + " CONTRA " + (anio - 1) }, { "meses", "" }
            };

            string impresion = ventas.Llamar("ImprimirComprobantesPromedio", parametros, true);

            Assert.Contains("TICKET PROMEDIO", impresion);
            Assert.Contains("Promedio " + anio, impresion);
            Assert.Contains("696.00", impresion);
            Assert.Contains("348.00", impresion);
        }

        [Fact]
        public void ElDiarioDeRemisionesPreimpresasImprimeLaRemisionDelDia()
        {
            // A remission kind (the documents' screen saves it; here by SQL, as VentasDocumentosTests does). A remission of
            // its own does not save through Ventas/GuardarVentaMovil here ("Ha ocurrido un error al emitir/actualizar el
            // Comprobante de Venta.", the sales documents' issue), so invoice A1 saved by it is made of that kind by SQL.
            ventas.Ejecutar("insert into tblDocumentosVentas (clave, nombre, idComprobanteTipo, idEfecto) values (21, 'REMISION', (select id from tblTiposDocumentos where clave = 21), (select id from tblEfectosCFD where clave = 'I'))");
            ventas.Ejecutar("update tblDocumentosVentasEmitidos set idDocumentoVenta = (select max(id) from tblDocumentosVentas), foliopreimpreso = '5001' where folio = 1");
            string dia = DateTime.Today.ToString("yyyyMMdd");
            var parametros = new Dictionary<string, object>
            {
                { "where", "" }, { "fechaInicio", dia }, { "fechaFin", dia }, { "titulo", "DIARIO DE REMISIONES PREIMPRESAS" }, { "serie", "" }, { "folio", "" }, { "esDetalle", false }
            };

            string impresion = ventas.Llamar("ImprimirDiarioRemisionesPreimpresas", parametros, true);

            Assert.Contains("DIARIO DE REMISIONES PREIMPRESAS", impresion);
            Assert.Contains("A1", impresion);
            Assert.Contains("5001", impresion);
            Assert.DoesNotContain("A2", impresion);
            Assert.Contains("348.00", impresion);
        }

        [Fact]
        public void ElInformeDiarioDeVentasImprimeLasDosFacturas()
        {
            // The screen's values: company, branch, voucher type, name, from and to (its dates' text in its culture), no
            // filter, date range text, as VentasCorteSupervisorTests sends them for the daily cash report.
            string dia = DateTime.Today.ToString(new System.Globalization.CultureInfo("es-MX"));
            ventas.Ejecutar("update tblDocumentosVentasEmitidos set idCuentaInventario = 1");
            // User 1 works at branch 1 (the users' screen saves it in tblUsuarioSucursales): the report keeps the user's companies.
            ventas.Ejecutar("insert into tblUsuarioSucursales (idUsuario, idSucursal) values (1, 1)");
            string parametros = string.Join("|", "1", "1", "1", "informe diario de ventas", dia, dia, "", "DEL " + hoy);

            string impresion = ventas.Llamar("GuardarParametrosInformeDiarioVentasSL", new Dictionary<string, object> { { "parametrosSL", parametros } }, true);

            Assert.True(impresion.ToUpperInvariant().Contains("INFORME DIARIO DE VENTAS") && impresion.Contains("CLIENTE PRUEBA") && impresion.Contains("348.00")
                && impresion.Contains("696.00"), impresion);
        }

        [Fact]
        public void LaAuditoriaDeFacturasImprimeLasFacturasDelDiaConSuFormaDePago()
        {
            // q31b (issue 24): 015 AuditoriaFacturas sends the dates, its filters, the range, the title and 0 (all, stamped or not).
            string dia = DateTime.Today.ToString("yyyyMMdd");
            string[] parametros = { dia, dia, " and 1=1 ", "DEL " + hoy, "AUDITORIA DE FACTURAS", "0" };

            string impresion = ventas.Llamar("AuditoriaFacturas", new Dictionary<string, object> { { "parametros", string.Join("|", parametros) } }, true);

            Assert.Contains("AUDITORIA DE FACTURAS", impresion);
            Assert.Contains("CLIENTE PRUEBA", impresion);
            Assert.Contains("01 Efectivo", impresion);
            Assert.Contains("696.00", impresion);
        }

        [Fact]
        public void LaAuditoriaDeAnticiposImprimeCadaAnticipoAplicadoPorCliente()
        {
            // q34: the advances applied to invoices (no screen of the program saves them: by SQL), one of another day.
            ventas.Ejecutar("if not exists (select 1 from tblMonedas) insert into tblMonedas (clave, nombre) values (1, 'PESOS')");
            string fila = "insert into tblAnticiposUtilizadosFacturas (idEmpresa, idSucursal, idMoneda, idUsuarioElabora, idCuentaVenta, tipoCambio, tipo, fechaAplicacion, serie, folio, importeAplicado, saldoAnterior, saldoActual, idCliente) " +
                "values (1, 1, (select min(id) from tblMonedas), 1, 1, 1, 1, {0}, 'A', {1}, {2}, {3}, {4}, 1)";
            ventas.Ejecutar(string.Format(fila, "getdate()", 1, 100, 348, 248));
            ventas.Ejecutar(string.Format(fila, "getdate()", 2, 48.5, 248, 199.5));
            ventas.Ejecutar(string.Format(fila, "dateadd(day, -40, getdate())", 3, 77, 277, 200));
            // 015 AuditoriaAnticiposFacturas: title, filters, range, dates as yyyyMMdd, "después por" 1 (customer).
            string dia = DateTime.Today.ToString("yyyyMMdd");
            string[] parametros = { "AUDITORIA DE ANTICIPOS", " ", "DEL " + hoy, dia, dia, "1" };

            string impresion = ventas.Llamar("GuardarParametrosAuditoriaAnticipos", new Dictionary<string, object> { { "parametros", string.Join("|", parametros) } }, true);

            Assert.Contains("AUDITORIA DE ANTICIPOS", impresion);
            Assert.Contains("CLIENTE PRUEBA", impresion);
            Assert.Contains("248.00", impresion);
            Assert.Contains("199.50", impresion);
            Assert.Contains("148.50", impresion);
            Assert.DoesNotContain("77.00", impresion);
        }

        [Fact]
        public void LaAuditoriaDeNotasDeCreditoSeImprimeDesdeSuConsulta()
        {
            // q34: the action's own query, whose isnull((select top 1 fechaEmision ...), 0) is 1900-01-01 under SQL Server.
            Assert.StartsWith("{success:true", ventas.GuardarNotaDeCredito());
            string dia = DateTime.Today.ToString("yyyyMMdd");
            var parametros = new Dictionary<string, object>
            {
                { "hql", "" }, { "nombreReporte", "AUDITORIA DE NOTAS DE CREDITO" }, { "fechaInicio", dia }, { "fechaFin", dia }, { "rangoFechas", "DEL " + hoy },
                { "soloInconsistencias", false }, { "contenido", 1 }, { "estado", 0 }, { "tipo", 0 }
            };

            string impresion = ventas.Llamar("ImprimirAuditoriaNotasCredito", parametros, true);

            Assert.Contains("AUDITORIA DE NOTAS DE CREDITO", impresion);
            Assert.Contains("NC1", impresion);
            Assert.Contains("116.00", impresion);
        }

        [Fact]
        public void LasCotizacionesDelPeriodoSeImprimenConSusUsuariosYTotal()
        {
            // q34: two quotes to a prospect, their lines by SQL (the quoting screens' save stops at the licence check), one of another month.
            ventas.Ejecutar("insert into tblProspectos (idEmpresa, idSucursal, clave, nombre) values (1, 1, 7, 'PROSPECTO SIETE')");
            string cotizacion = "insert into tblCotizaciones (clave, nombre, idEmpresa, idSucursal, idProspecto, alta, codigoUsuario) values ({0}, '{1}', 1, 1, (select max(id) from tblProspectos), {2}, 1)";
            string renglon = "insert into tblCotizacionesDetalle (orden, idCotizacion, nombre, cantidad, importe, total) values ({0}, (select id from tblCotizaciones where clave = {1}), 'MODULO', {2}, {3}, {3})";
            ventas.Ejecutar(string.Format(cotizacion, 1, "SISTEMA ADMINISTRATIVO", "getdate()"));
            ventas.Ejecutar(string.Format(renglon, 1, 1, 5, 1000) + "; " + string.Format(renglon, 2, 1, 1, 250.5));
            ventas.Ejecutar(string.Format(cotizacion, 2, "NOMINA", "getdate()"));
            ventas.Ejecutar(string.Format(renglon, 1, 2, 3, 600));
            ventas.Ejecutar(string.Format(cotizacion, 3, "CONTABILIDAD", "dateadd(day, -40, getdate())"));
            ventas.Ejecutar(string.Format(renglon, 1, 3, 2, 900));
            // 015 CotizadorPopupImpresion: its data context with the filters it built (none) and the range.
            string obj = JsonManager.ConvertObjectToJSON(new rptCotizacionesUI
            {
                NombreReporte = "COTIZACIONES", FechaInicio = DateTime.Today, FechaFin = DateTime.Today, Contenido = 1, Orden = 1, StrWhere = "", RangoFechas = "DEL " + hoy
            });

            string impresion = ventas.Llamar("GuardarParametrosCotizaciones", new Dictionary<string, object> { { "obj", VelleLio.Base.Security.EncryptionHelper.Base64Encode(obj) } }, true);

            Assert.Contains("COTIZACIONES", impresion);
            Assert.Contains("PROSPECTO SIETE", impresion);
            Assert.Contains("SISTEMA ADMINISTRATIVO", impresion);
            Assert.Contains("1,250.50", impresion);
            Assert.Contains("1,850.50", impresion);
            Assert.DoesNotContain("CONTABILIDAD", impresion);
        }

        public void Dispose()
        {
            ventas.Dispose();
        }
    }
}
