// Report keys of the receivables screens that no class answered (q31b, issue 26): the customers of each salesman (015
// PopupImprimirClientesVendedores: Ventas/GuardarParametrosClientesVendedores, key ClientesVendedores) and the post-dated
// cheques' verifier (015 VerificadorChequesPosfechados: Ventas/GuardarParametrosChequesPosfechados, key VerificadorChequePosfechado).
using System;
using System.IO;
using SuperADMINISTRADOR.Web.Controllers;
using VelleLio.Base.View;
using Xunit;

namespace SuperADMINISTRADOR.Tests.CuentasPorCobrar
{
    public partial class CuentasPorCobrarTests
    {
        [Fact]
        public void LosClientesDeCadaVendedorSeImprimen()
        {
            Ejecutar("insert into tblRutas (clave, nombre) values (1, 'NTE1')");
            Ejecutar("update tblUsuarios set idRuta = 1");
            aplicacion.Ejecutar(ClientesConVendedor);
            aplicacion.Ejecutar(ImprimirClientesVendedores);

            string[] r = (string[])aplicacion.Dato("respuestas");
            Assert.Equal("{success:true}", r[0]);
            Assert.Contains("CLIENTES POR VENDEDOR", r[1]);
            Assert.Contains("SUPERVISOR", r[1]);
            Assert.Contains("CLIENTE UNO SA", r[1]);
            Assert.Contains("CLIENTE DOS SA", r[1]);
        }

        [Fact]
        public void LaAntiguedadDeSaldosSeImprimeEnSusCuatroVariantes()
        {
            MovimientosMesAnterior();
            // The balances read the customer's address and report-totals group (the customers' screen gives them).
            Ejecutar("insert into tblTotalesReportes (clave, nombre) values (1, 'GENERAL')");
            Ejecutar("insert into tblDirecciones (geneCalle) values ('JUAREZ')");
            Ejecutar("update tblClientes set idTotalReporte = 1, idDireccion = 1");
            aplicacion.Ejecutar(ImprimirSaldosVariantes);

            // SALDOS, SALDOS_IVA (the screen's VAT box), SALDOSConColumnas (maturity columns) and SALDOSRelacionAnaliticas (the
            // special analytic box): each prints invoice A1 of customer one with its 760.00 owed, none "No existe el reporte".
            string[] r = (string[])aplicacion.Dato("respuestas");
            for (int i = 0; i < 4; i++)
            {
                Assert.StartsWith("[", r[2 * i]);
                Assert.True(r[2 * i + 1].Contains("SALDOS DE CLIENTES") && r[2 * i + 1].Contains("CLIENTE UNO SA") && r[2 * i + 1].Contains("760.00"), i + ": " + r[2 * i] + r[2 * i + 1]);
                // Payment P1 (series P, applied to A1) is in A1's 760 only, not listed again as -400 (the customer owed 360).
                Assert.DoesNotContain("-400", r[2 * i] + r[2 * i + 1]);
            }
            // The screen's "send to Excel" downloads AntiguedadSaldosCxC/<name>.xls, which each print writes.
            Assert.True(System.IO.File.Exists(System.IO.Path.Combine(aplicacion.Directorio, "AntiguedadSaldosCxC", "Analisis de Antiguedad de Saldos CxC " + DateTime.Now.ToString("ddMMyyyy") + ".xls")));
        }

        [Fact]
        public void LaAntiguedadDeSaldosHistoricaAUnaFechaDejaPendienteElPagoPosterior()
        {
            MovimientosMesAnterior();
            Ejecutar("insert into tblTotalesReportes (clave, nombre) values (1, 'GENERAL')");
            Ejecutar("insert into tblDirecciones (geneCalle) values ('JUAREZ')");
            Ejecutar("update tblClientes set idTotalReporte = 1, idDireccion = 1");
            aplicacion.Ejecutar(ImprimirSaldosHistoricos);

            // At 30/11/2025 invoice A1 (15/11, 1,160) was owed whole: payment P1 of 400 is of 17/12/2025.
            string[] r = (string[])aplicacion.Dato("respuestas");
            Assert.True(r[0].Contains("1160.00") && !r[0].Contains("760.00") && !r[0].Contains("-400"), r[0]);
            Assert.True(r[1].Contains("CLIENTE UNO SA") && r[1].Contains("1160.00") && !r[1].Contains("760.00"), r[1]);
            // At 31/12/2025 the history lists the charge and the payment against it: 760 owed.
            Assert.True(r[2].Contains("-400.00") && r[3].Contains("-400.00") && r[3].Contains("760.00"), r[2] + r[3]);
        }

        /// <summary>The aged balances' screen with its historic box (value 17) at 30/11/2025 and at 31/12/2025, each then printed.</summary>
        static void ImprimirSaldosHistoricos()
        {
            AppDomain.CurrentDomain.SetData("respuestas", null);
            string[] parametros = { "30/11/2025", "False", "False", "SALDOS DE CLIENTES", "1", "det.Cliente.Clave", "ninguno", "ninguno", "False", "False",
                "False", "", "Al 30/11/2025", "false", "false", "", "", "true", "false", "3", "false", "", "", "1", "False", "False", "False", "0", "0",
                "False", "False", "False", "False", "False", "False", "False", "", "1", "", "" };
            foreach (var fecha in new[] { "30/11/2025", "31/12/2025" })
            {
                parametros[0] = fecha;
                parametros[12] = "Al " + fecha;
                EnPeticion(llamar =>
                {
                    var c = new CuentasPorCobrarController();
                    Guardar(llamar(c, () => c.GuardarParametrosSaldosCXCSL(string.Join("|", parametros))));
                    new SessionManager().idEmpresa = null;
                    var reportes = new ReportesController();
                    Guardar(llamar(reportes, () => reportes.Visualizador()));
                });
            }
        }

        /// <summary>The aged balances' screen at 31/12/2025 (its 40 values, 015 SaldosCuentasPorCobrar.ImprimirSaldos), plain, with
        /// VAT, with maturity columns and the special analytic report, each followed by its print.</summary>
        static void ImprimirSaldosVariantes()
        {
            AppDomain.CurrentDomain.SetData("respuestas", null);
            foreach (var variante in new[] { new[] { "0", "False", "False" }, new[] { "1", "False", "False" }, new[] { "0", "True", "False" }, new[] { "0", "False", "True" } })
            {
                string[] parametros = { "31/12/2025", "False", "False", "SALDOS DE CLIENTES", "1", "det.Cliente.Clave", "ninguno", "ninguno", "False", "False",
                    "False", "", "Al 31/12/2025", "false", "false", "", "", "false", "false", "3", "false", "", "", "1", "False", "False", "False", "0", variante[0],
                    "False", "False", variante[1], variante[2], "False", "False", "False", "", "1", "", "" };
                EnPeticion(llamar =>
                {
                    var c = new CuentasPorCobrarController();
                    Guardar(llamar(c, () => c.GuardarParametrosSaldosCXCSL(string.Join("|", parametros))));
                    new SessionManager().idEmpresa = null;
                    var reportes = new ReportesController();
                    Guardar(llamar(reportes, () => reportes.Visualizador()));
                });
            }
        }

        /// <summary>The popup with no salesman filter, ordered by key, then its print.</summary>
        static void ImprimirClientesVendedores()
        {
            AppDomain.CurrentDomain.SetData("respuestas", null);
            EnPeticion(llamar =>
            {
                var v = new VentasController();
                Guardar(llamar(v, () => v.GuardarParametrosClientesVendedores("CLIENTES POR VENDEDOR||1")));
                new SessionManager().idEmpresa = null;
                var reportes = new ReportesController();
                Guardar(llamar(reportes, () => reportes.Visualizador()));
            });
        }

        [Fact]
        public void ElVerificadorDeChequesPosfechadosImprimeLasFacturasQuePagaCadaCheque()
        {
            Ejecutar("insert into tblRutas (clave, nombre) values (1, 'NTE1')");
            Ejecutar("update tblUsuarios set idRuta = 1");
            aplicacion.Ejecutar(ClientesConVendedor);
            // The catalogues of the cheque screen's combos (bank, kind of cheque).
            Ejecutar("insert into tblBancos (clave, nombre) values (1, 'BANCO DEL NORTE')");
            Ejecutar("insert into tblTiposChequePagare (clave, nombre) values (1, 'CHEQUE')");
            aplicacion.Ejecutar(ChequePosfechadoEImpresion);

            string[] r = (string[])aplicacion.Dato("respuestas");
            Assert.StartsWith("{success:true", r[0]);
            Assert.Equal("{success:true}", r[1]);
            Assert.Contains("CHEQUES POSFECHADOS", r[2]);
            Assert.Contains("BANCO DEL NORTE", r[2]);
            Assert.Contains("CH-55", r[2]);
            Assert.Contains("CLIENTE UNO SA", r[2]);
            Assert.Contains("152.00", r[2]);
            Assert.Contains("500.00", r[2]);
        }

        /// <summary>A cheque of customer one applying on 15/12/2025 to invoices A-1 (348 paid) and A-2 (152 of 348), saved from
        /// the cheque screen; then the verifier of that day, by customer, of any kind and state, and its print.</summary>
        static void ChequePosfechadoEImpresion()
        {
            AppDomain.CurrentDomain.SetData("respuestas", null);
            EnPeticion(llamar =>
            {
                var v = new VentasController();
                Guardar(llamar(v, () => v.GrabarChequePosfechado("{\"Id\":0,\"Empresa\":{\"Id\":1},\"Sucursal\":{\"Id\":1},\"Tipo\":{\"Id\":1},\"Folio\":7,\"Banco\":{\"Id\":1},"
                    + "\"NumeroCheque\":\"CH-55\",\"FechaAplicaCheque\":\"" + Diciembre15 + "\",\"Cliente\":{\"Id\":1},\"ImporteCheque\":500,\"Detalle\":["
                    + "{\"IdVenta\":1,\"Serie\":\"A\",\"Folio\":1,\"FechaEmision\":\"" + Diciembre15 + "\",\"ImporteOriginalFactura\":348,\"Abonar\":348,\"SaldoFactura\":0},"
                    + "{\"IdVenta\":2,\"Serie\":\"A\",\"Folio\":2,\"FechaEmision\":\"" + Diciembre15 + "\",\"ImporteOriginalFactura\":348,\"Abonar\":152,\"SaldoFactura\":196}]}")));
            });
            EnPeticion(llamar =>
            {
                var v = new VentasController();
                Guardar(llamar(v, () => v.GuardarParametrosChequesPosfechados("CHEQUES POSFECHADOS|20251215|20251215|1||0|DEL 15/12/2025|1|0")));
                new SessionManager().idEmpresa = null;
                var reportes = new ReportesController();
                Guardar(llamar(reportes, () => reportes.Visualizador()));
            });
        }
    }
}
