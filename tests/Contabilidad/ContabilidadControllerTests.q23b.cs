// More accounting prints (#23, q23b): the change of chart's accounts left without relation
// (Contabilidad/MetodoVerificarCatalogo, key rptCuentasSinRelacion) and the year's averages for budgets
// (Contabilidad/ObtenerPromediosPresupuestos, key rptPromediosPresupuestos), printed through Reportes/Visualizador; a budget of
// the budget screen (015 Presupuestos: config/GrabarEntidad, Control/BuscarEntidadPorCriterio2) and its verifier
// (Contabilidad/ObtenerVerificadorPresupuestos, key rptPresupuestoContabilidad); the income statement, general ledger and
// account statement printed from the entries (ObtenerBalanceEstadoResultado, ObtenerMayorGeneral, ObtenerEstadoCuentaContable)
// and the trial balance exported to XLS (Reportes/ExportarReporte); the depreciation schedule's monthly and deduction contents
// (Contabilidad/ObtenerCedulaDepreciacion); the chart's tree (Control/ObtenerNivelesTree).
using SuperADMINISTRADOR.Web.Controllers;
using Xunit;

namespace SuperADMINISTRADOR.Tests.Contabilidad
{
    public partial class ContabilidadControllerTests
    {
        static void CambioDeCatalogo()
        {
            Acciones(c => Contabilidad(c).GuardarActualizarCapturaPoliza(Poliza(0, 1, 3, 1160m, 1160m, "VENTA DE CONTADO")),
                c => Contabilidad(c).MetodoVerificarCatalogo(1), Visualizador);
        }

        /// <summary>With no new chart, the old chart's accounts that entries use block the change and print with their count.</summary>
        [Fact]
        public void ElCambioDeCatalogoImprimeLasCuentasConPolizasSinRelacion()
        {
            EmpresaConCuentas();

            aplicacion.Ejecutar(CambioDeCatalogo);

            string[] r = ((string)aplicacion.Dato("json")).Split('\n');
            Assert.StartsWith("{success:false,message:'Algunas Cuentas", r[1]);
            string pdf = (string)aplicacion.Dato("pdf");
            Assert.Contains("BANCOS, 1 Pólizas.", pdf);
            Assert.Contains("VENTAS, 1 Pólizas.", pdf);
        }

        static void PromediosPresupuestos()
        {
            Acciones(c => Contabilidad(c).GuardarActualizarCapturaPoliza(Poliza(0, 1, 3, 1200m, 1200m, "VENTA DE CONTADO")),
                c => Contabilidad(c).ReprocesarSaldos(1, 2024),
                c => Contabilidad(c).ObtenerPromediosPresupuestos(B64("{\"NombreReporte\":\"Promedios del ejercicio para presupuestos\",\"Mes\":4,\"Anio\":2024,\"Contenido\":1,\"Orden\":0,\"StrWhere\":\"\",\"RangoFechas\":\"ABRIL 2024\"}")),
                Visualizador);
        }

        /// <summary>A balance of 1,200.00 at April averages 300.00 a month, 3,600.00 a year.</summary>
        [Fact]
        public void LosPromediosParaPresupuestosSonElSaldoEntreLosMeses()
        {
            EmpresaConCuentas();

            aplicacion.Ejecutar(PromediosPresupuestos);

            Assert.Equal("{success:true}", ((string)aplicacion.Dato("json")).Split('\n')[2]);
            string pdf = (string)aplicacion.Dato("pdf");
            Assert.Contains(string.Join("\n", "1101", "BANCOS", "1", "1", 300m.ToString("#,##0.00"), 3600m.ToString("#,##0.00")), pdf);
        }
    
        // The budget screen's save: company, branch, year and account on the budget, the months' amounts on its lines.
        const string Presupuesto = "{\"Id\":0,\"Empresa\":{\"Id\":1},\"Sucursal\":{\"Id\":1},\"Anio\":2024,\"CuentaContable\":{\"Id\":1},\"Detalle\":[" +
            "{\"Id\":0,\"Mes\":1,\"ImportePresupuesto\":1000,\"ImporteReclasificado\":0},{\"Id\":0,\"Mes\":2,\"ImportePresupuesto\":1500,\"ImporteReclasificado\":-200}]}";

        static System.Web.Mvc.ActionResult GuardarPresupuestoDetrasDeLaLicencia(System.Web.Mvc.ControllerContext contexto)
        {
            var p = (SuperADMINISTRADOR.Core.PresupuestoContabilidad)VelleLio.Base.View.JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.Core.PresupuestoContabilidad), Presupuesto);
            foreach (var d in p.Detalle)
                d.PresupuestoContabilidad = p;
            Guardar("PresupuestoContabilidadDAO", p);
            return new System.Web.Mvc.EmptyResult();
        }

        static void Presupuestos()
        {
            Acciones(c => Config(c).GrabarEntidad(B64(Presupuesto), "PresupuestoContabilidad"),
                GuardarPresupuestoDetrasDeLaLicencia,
                c => new ControlController().BuscarEntidadPorCriterio2(0, "", "PresupuestoContabilidad", 0, "Anio", "Empresa.Id=1|Sucursal.Id=1|Anio=2024|CuentaContable.Id=1", 0, 0, 0),
                c => Contabilidad(c).ObtenerVerificadorPresupuestos(B64("{\"NombreReporte\":\"Verificador de presupuestos\",\"Anio\":2024,\"Contenido\":3,\"Orden\":0,\"StrWhere\":\"\",\"RangoFechas\":\"2024\"}")),
                Visualizador);
        }

        /// <summary>The save is refused by the licence check; saved behind it, the screen finds the budget by its company, branch,
        /// year and account with its months, and the verifier prints the account's months (budgeted plus reclassified) and total.</summary>
        [Fact]
        public void UnPresupuestoSeGuardaPorCuentaSeEncuentraYSeImprime()
        {
            EmpresaConCuentas();

            aplicacion.Ejecutar(Presupuestos);

            string[] r = ((string)aplicacion.Dato("json")).Split('\n');
            Assert.StartsWith("false|", r[0]);
            Assert.Contains("\"Anio\":2024", r[2]);
            Assert.Contains("\"LineaImpresion\":\"1101\"", r[2]);
            Assert.Contains("\"Mes\":2,", r[2]);
            Assert.Contains("\"ImporteReclasificado\":-200", r[2]);
            Assert.Equal("{success:true}", r[3]);
            string pdf = (string)aplicacion.Dato("pdf");
            Assert.Contains(string.Join("\n", "1101 BANCOS", "2024", "1000.00", "1300.00", "0"), pdf);
            Assert.Contains("0\n2300.00", pdf);
        }
    
        /// <summary>Reportes/Visualizador as Visualizador does, its PDF's text kept under the name given as well.</summary>
        static System.Func<System.Web.Mvc.ControllerContext, System.Web.Mvc.ActionResult> Impreso(string nombre)
        {
            return c =>
            {
                var r = Visualizador(c);
                System.AppDomain.CurrentDomain.SetData(nombre, System.AppDomain.CurrentDomain.GetData("pdf"));
                return r;
            };
        }

        /// <summary>Reportes/ExportarReporte XLS as the viewer's download asks for it: a request of its own in the same session
        /// (its answer's text to "xls").</summary>
        static System.Web.Mvc.ActionResult ExportarXls(System.Web.Mvc.ControllerContext contexto)
        {
            var anterior = System.Web.HttpContext.Current;
            object reporte = anterior.Session["LastReport"];
            using (var descarga = new SuperADMINISTRADOR.Tests.Base.Peticion())
            {
                descarga.Context.Session["LastReport"] = reporte;
                var xls = new System.IO.MemoryStream();
                descarga.Context.Response.Filter = xls;
                var reportes = new ReportesController();
                reportes.ControllerContext = new System.Web.Mvc.ControllerContext(descarga.ControllerContext().RequestContext, reportes);
                reportes.ExportarReporte("XLS").ExecuteResult(reportes.ControllerContext);
                descarga.Context.Response.Flush();
                System.AppDomain.CurrentDomain.SetData("xls", descarga.Context.Response.ContentType + "\n" + System.Text.Encoding.UTF8.GetString(xls.ToArray()));
            }
            System.Web.HttpContext.Current = anterior;
            return new System.Web.Mvc.EmptyResult();
        }

        static void EstadosDeLasPolizas()
        {
            Acciones(c => Contabilidad(c).GuardarActualizarCapturaPoliza(Poliza(0, 1, 3, 1160m, 1160m, "VENTA DE CONTADO")),
                c => Contabilidad(c).GuardarActualizarCapturaPoliza(Poliza(0, 2, 3, 500m, 400m, "DESCUADRADA")),
                c => Contabilidad(c).ReprocesarSaldos(1, 2024),
                c => Contabilidad(c).ObtenerBalanceEstadoResultado(B64("{\"NombreReporte\":\"Estado de Resultados\",\"FechaInicio\":3,\"FechaFin\":3,\"Anio\":2024,\"Contenido\":1," +
                    "\"EsBalance\":false,\"StrWhere\":\"\",\"RangoFechas\":\"MARZO 2024\"}")),
                Impreso("resultados"),
                c => Contabilidad(c).ObtenerMayorGeneral(B64("{\"NombreReporte\":\"Mayor General\",\"FechaInicio\":3,\"FechaFin\":3,\"Anio\":2024,\"Contenido\":1,\"Orden\":0," +
                    "\"Empresa\":\"\",\"Sucursal\":\"\",\"Estado\":1,\"TipoMovimiento\":3,\"StrWhere\":\"\",\"RangoFechas\":\"MARZO 2024\"}")),
                Impreso("mayor"),
                c => Contabilidad(c).ObtenerEstadoCuentaContable(B64("{\"NombreReporte\":\"Estado de Cuenta\",\"FechaInicio\":3,\"FechaFin\":3,\"Anio\":2024,\"CuentaContable\":1," +
                    "\"Empresa\":1,\"Sucursal\":1,\"TodasSucursales\":true,\"StrWhere\":\"\",\"RangoFechas\":\"MARZO 2024\"}")),
                Impreso("estadoCuenta"),
                c => Contabilidad(c).ObtenerBalanzaComprobacion(B64("{\"NombreReporte\":\"Balanza de Comprobacion\",\"FechaInicio\":3,\"FechaFin\":3,\"Anio\":2024,\"Contenido\":1,\"Orden\":0,\"StrWhere\":\"\",\"RangoFechas\":\"MARZO 2024\"}")),
                Visualizador, ExportarXls);
        }

        /// <summary>The entries' amounts (an unbalanced one is kept: the server does not check it) print in the income statement,
        /// the general ledger and the account statement (its accounts, months and movements), and the trial balance printed
        /// exports to XLS.</summary>
        [Fact]
        public void LosEstadosImprimenLasPolizasYLaBalanzaSeExportaAXls()
        {
            EmpresaConCuentas();
            Ejecutar("insert into tblRubrosTotales (clave, nombre, balanceResultados) values (1, 'INGRESOS', 2)");
            Ejecutar("update tblCuentasContables set balanceResultados = 2, idRubro = 1 where idNivel = 2");

            aplicacion.Ejecutar(EstadosDeLasPolizas);

            string[] r = ((string)aplicacion.Dato("json")).Split('\n');
            Assert.StartsWith("{success:true", r[0]);
            // The server keeps an unbalanced entry (the screen refuses it where its settings say so).
            Assert.StartsWith("{success:true", r[1]);
            Assert.Contains("VENTAS\n" + 1560m.ToString("#,##0.00"), (string)aplicacion.Dato("resultados"));
            Assert.Contains("1101\nBANCOS", (string)aplicacion.Dato("mayor"));
            Assert.Contains("1660.00\n0.00\n1660.00", (string)aplicacion.Dato("mayor"));
            string estado = (string)aplicacion.Dato("estadoCuenta");
            Assert.Contains("D1\nVENTA DE CONTADO\n" + 1160m.ToString("#,##0.00"), estado);
            Assert.Contains(string.Join("\n", "Marzo", 0m.ToString("#,##0.00"), 1660m.ToString("#,##0.00"), 0m.ToString("#,##0.00"), 1660m.ToString("#,##0.00")), estado);
            string xls = (string)aplicacion.Dato("xls");
            Assert.StartsWith("application/octet-stream\n<?xml", xls);
            Assert.Contains("<Cell><Data ss:Type=\"String\">BANCOS</Data></Cell><Cell><Data ss:Type=\"String\">D</Data></Cell>", xls);
            Assert.Contains("<Data ss:Type=\"Number\">1660.00</Data>", xls);
        }
    
        static void CedulaDepreciacion(int contenido)
        {
            Acciones(c => Contabilidad(c).ObtenerCedulaDepreciacion(B64("{\"NombreReporte\":\"Cedula de depreciacion\",\"FechaInicio\":3,\"Anio\":2024,\"Contenido\":" + contenido +
                ",\"Orden\":0,\"TipoMovimiento\":3,\"Estado\":1,\"StrWhere\":\"\",\"RangoFechas\":\"MARZO 2024\",\"ActualizarINPC\":false}")), Visualizador);
        }

        static void CedulaDepreciacionMensual() { CedulaDepreciacion(1); }

        static void CedulaDepreciacionDeduccion() { CedulaDepreciacion(3); }

        /// <summary>An asset of 12,000.00 at 10 % a year bought in June 2023 (saved by SQL: its screen's save stops at the licence
        /// check) depreciates 100.00 a month from July: in March 2024 the monthly schedule gives 800.00 before, 100.00 in the month
        /// (101.50 restated by the index factor 1.0150) and 900.00 accumulated; the deduction schedule 3 months, 300.00, and
        /// 11,100.00 left to deduct; its account's row carries the same sums.</summary>
        [Fact]
        public void LaCedulaDeDepreciacionMensualYDeDeduccionImprimenElActivo()
        {
            EmpresaConCuentas();
            Ejecutar("insert into tblNiveles (clave, nombre, numeroNivel, lineaImpresion) values (1, 'EDIFICIOS', 1, '01'), (1, 'BODEGA NORTE', 2, '01 001')");
            Ejecutar("insert into tblActivosFijos (idEmpresa, idSucursal, idNivel, idPadreNivel, nivelActivoFijo) values (1, 1, 3, null, 1)");
            Ejecutar("insert into tblActivosFijos (idEmpresa, idSucursal, idNivel, idPadreNivel, nivelActivoFijo, fechaAdquisicion, importeDeducible, depreciacionAnual) " +
                "values (1, 1, 4, 3, 2, '2023-06-15', 12000, 10)");
            Ejecutar("insert into tblINPC (clave, nombre, junio, diciembre) values (2023, '2023', 100, 101)");
            Ejecutar("insert into tblINPC (clave, nombre, enero, febrero, marzo) values (2024, '2024', 101.5, 102, 102.5)");

            aplicacion.Ejecutar(CedulaDepreciacionMensual);
            string mensual = (string)aplicacion.Dato("pdf");
            aplicacion.Ejecutar(CedulaDepreciacionDeduccion);
            string deduccion = (string)aplicacion.Dato("pdf");

            Assert.Contains(string.Join("\n", "01 001", "BODEGA NORTE", "12,000.00", "800.00", "100.00", "101.50", "900.00", "1.50"), mensual);
            Assert.Contains(string.Join("\n", "01 001", "BODEGA NORTE", "12,000.00", "3", "300.00", "304.50", "900.00", "11,100.00", "11,266.50"), deduccion);
        }
    
        static void ArbolDeCuentas()
        {
            Acciones(c => new ControlController().BuscarEstructuraCuentaContable(4, 1),
                c => Contabilidad(c).AltaCuentaContableTree(B64("{\"Id\":0,\"Clave\":1101,\"Nombre\":\"BANCOS\",\"IdEmpresa\":1,\"IdPadre\":0,\"NumeroNivel\":1}")),
                c => Contabilidad(c).AltaCuentaContableTree(B64("{\"Id\":0,\"Clave\":1,\"Nombre\":\"BANCOMER\",\"IdEmpresa\":1,\"IdPadre\":1,\"NumeroNivel\":2}")),
                c => new ControlController().ObtenerNivelesTree(4, 1));
        }

        /// <summary>The chart's tree (Control/ObtenerNivelesTree 4, as the catalogue screen reads it) shows the sub-account under its account.</summary>
        [Fact]
        public void ElArbolDeCuentasMuestraLaSubcuentaBajoSuCuenta()
        {
            Ejecutar("insert into tblEmpresas (clave, nombre) values (1, 'EMPRESA PRUEBA')");

            aplicacion.Ejecutar(ArbolDeCuentas);

            string arbol = ((string)aplicacion.Dato("json")).Split('\n')[3];
            Assert.StartsWith("{success:true", arbol);
            string json = VelleLio.Base.Security.EncryptionHelper.Base64Decode(arbol.Split('\'')[1]);
            Assert.Contains("\"Clave\":1101,\"Detalle\":[{\"Clave\":1,\"Detalle\":[],\"Id\":2,", json);
            Assert.Contains("\"LineaImpresion\":\"1101 0001\",\"Nombre\":\"BANCOMER\"", json);
            Assert.Contains("\"LineaImpresion\":\"1101\",\"Nombre\":\"BANCOS\",\"NumeroHijos\":1", json);
        }
    }
}
