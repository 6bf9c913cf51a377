// The accounting SQL scripts that the web application reads at run time from its Scripts folder, run by the program's
// own services and actions as the web application's Spring context builds them, on a company database created by the
// program's own code on the SQL Server stand-in. Jobs: the balances repair (Contabilidad/ActualizarSaldos:
// SARepararSaldosContabilidad.sql), the trial balance (ObtenerSaldosAnuales.sql), the result of the year, the
// control report, the budgets, the month of an account statement (EstadoCuenta.sql, EstadoCuenta2.sql) and the tree
// repairs of fixed assets and of the chart of accounts.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Web;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Tests.Base;
using SuperADMINISTRADOR.Tests.Infraestructure;
using SuperADMINISTRADOR.Tests.SqlServer;
using SuperADMINISTRADOR.Tests.Web;
using VelleLio.Base.Data;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Data;
using VelleLio.Infraestructure.Services;
using Xunit;

namespace SuperADMINISTRADOR.Tests.Services
{
    [Collection("Web")]
    public class ScriptsContabilidadTests : IClassFixture<StandInServer>, IDisposable
    {
        readonly BaseDatosDAO dao = new BaseDatosDAO();
        readonly BaseDatos entidad;
        readonly string conexion;
        readonly BaseTemporal aplicacion;

        public ScriptsContabilidadTests(StandInServer server)
        {
            string servidor = "127.0.0.1," + server.Port;
            string nombre = "PRUEBASCRIPTS" + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpperInvariant();
            entidad = RegistroEnAplicacion.Entidad(servidor, nombre);
            string web = Aplicacion.Carpeta();
            dao.CrearBaseDatos(entidad);
            dao.CrearTablas(entidad, web);
            conexion = dao.CrearConexionBaseDatos(entidad);
            aplicacion = new BaseTemporal(
                "<configuration>\n" +
                "  <configSections><sectionGroup name=\"spring\"><section name=\"context\" type=\"Spring.Context.Support.ContextHandler, Spring.Core\" /></sectionGroup></configSections>\n" +
                "  <spring><context><resource uri=\"file://" + Path.Combine(web, "Config", "objects.xml") + "\" /></context></spring>\n" +
                "</configuration>\n");
            aplicacion.EnlazarCarpetaAplicacion("Scripts");
            File.Copy(Path.Combine(web, "Config", "BaseDatosCreadas.config"), aplicacion.RutaConfig("BaseDatosCreadas.config"));
            aplicacion.Dato("servidor", servidor);
            aplicacion.Dato("nombre", nombre);
            aplicacion.Dato("conexion", conexion);
            aplicacion.Ejecutar(Registrar);
        }

        static void Registrar()
        {
            AppDomain dominio = AppDomain.CurrentDomain;
            BaseDatos bd = RegistroEnAplicacion.Entidad((string)dominio.GetData("servidor"), (string)dominio.GetData("nombre"));
            new ServiciosBaseDatos(new BaseDatosDAO()).CrearBaseDatosXML(bd);
            dominio.SetData("baseDatos", bd.ServidorWithoutSlash + "_" + bd.NombreBaseDatos + ".config");
        }

        /// <summary>
        /// Runs trabajo in the application's domain as an action does: a request whose session names the company
        /// database, the services from the Spring context, the request's transaction committed at the end
        /// (SessionPerRequestFilter).
        /// </summary>
        static Peticion peticion;

        static void EnPeticion(Action<AppDomain> trabajo)
        {
            AppDomain dominio = AppDomain.CurrentDomain;
            string baseDatos = (string)dominio.GetData("baseDatos");
            try
            {
                // The context, NHibernate's and the serializer's settings are read before a request exists (once one
                // exists they are read through the web configuration, which this test's request cannot serve).
                ContextRegistry.GetContext();
                NHibernateHelper.Instance.GetCurrentTransaction(baseDatos);
                NHibernateHelper.Instance.CloseSessionOn(baseDatos);
                JsonManager.ConvertObjectToJSON(new SuperADMINISTRADOR.Core.rptBalanzaComprobacionUI());
                using (peticion = new Peticion())
                {
                    HttpContext.Current.Session["currentDataBase"] = baseDatos;
                    HttpContext.Current.Session["idUsuario"] = "1";
                    try
                    {
                        trabajo(dominio);
                        NHibernateHelper.Instance.CommitTransactionOn(baseDatos);
                    }
                    finally
                    {
                        NHibernateHelper.Instance.CloseSessionOn(baseDatos);
                    }
                }
            }
            catch (Exception e)
            {
                // The exceptions of the program's code do not all cross the domain boundary.
                throw new InvalidOperationException(e.ToString());
            }
        }

        static object Servicio(string nombre)
        {
            return ContextRegistry.GetContext().GetObject(nombre);
        }

        /// <summary>Contabilidad/ActualizarSaldos.</summary>
        static void ActualizarSaldos()
        {
            EnPeticion(dominio => ((IServiciosSaldoMensualCapturaPoliza)Servicio("ServiciosSaldoMensualCapturaPoliza")).ActualizarSaldos(""));
        }

        /// <summary>
        /// Contabilidad/ObtenerBalanzaComprobacion (the monthly trial balance of four columns, of March 2024): the
        /// report's rows come back as text.
        /// </summary>
        static void ObtenerBalanzaComprobacion()
        {
            EnPeticion(dominio =>
            {
                ((IServiciosSaldoMensualCapturaPoliza)Servicio("ServiciosSaldoMensualCapturaPoliza")).ObtenerBalanzaComprobacion(new SuperADMINISTRADOR.Core.rptBalanzaComprobacionUI
                {
                    NombreReporte = "Balanza de comprobación", Anio = 2024, FechaInicio = 3, FechaFin = 3, Contenido = 1, Orden = 0, StrWhere = "",
                });
                var reporte = (SuperADMINISTRADOR.Core.ParametrosReporteDTO)HttpContext.Current.Session["ImpresionParametros"];
                dominio.SetData("renglones", ((IEnumerable<SuperADMINISTRADOR.Core.BalanzaComprobacionReporte>)reporte.ListObject)
                    .Select(r => string.Join("|", r.CuentaContableClave, r.CuentaContableNombre, r.CuentaContableNaturaleza, r.SaldoAnterior, r.Debe, r.Haber, r.SaldoActual)).ToArray());
            });
        }

        /// <summary>
        /// The result of the year up to March that the balance sheet shows (ObtenerResultadoEjercicioSQL), of company 1.
        /// </summary>
        static void ObtenerResultadoEjercicio()
        {
            EnPeticion(dominio => dominio.SetData("resultado",
                ((IServiciosSaldoMensualCapturaPoliza)Servicio("ServiciosSaldoMensualCapturaPoliza")).ObtenerResultadoEjercicioSQL(2024, 3, false, "1", "")));
        }

        /// <summary>The accounting control report (ObtenerControlGlobal) of 2024: its detail and header rows as text.</summary>
        static void ObtenerControlGlobal()
        {
            EnPeticion(dominio =>
            {
                ((IServiciosSaldoMensualCapturaPoliza)Servicio("ServiciosSaldoMensualCapturaPoliza")).ObtenerControlGlobal(new SuperADMINISTRADOR.Core.rptControlGloablUI { Anio = "2024" });
                var reporte = (SuperADMINISTRADOR.Core.ParametrosReporteDTO)HttpContext.Current.Session["ImpresionParametros"];
                dominio.SetData("detalle", ((IEnumerable<SuperADMINISTRADOR.Core.rptControlGlobalContabilidad>)reporte.ListObject)
                    .Select(r => string.Join("|", r.EmpresaClave, r.Anio, r.MesNombre, r.TipoNombre, r.SaldoAnterior, r.Debe, r.Haber, r.SaldoActual)).ToArray());
                dominio.SetData("encabezado", ((IEnumerable<SuperADMINISTRADOR.Core.rptControlGlobalContabilidad>)reporte.ListObject2)
                    .Select(r => string.Join("|", r.EmpresaClave, r.Anio, r.MesNombre, r.Registros, r.Debe, r.Haber)).ToArray());
            });
        }

        /// <summary>The budgets of company 1 that the budget reports read (ObtenerPresupuestos), as text.</summary>
        static void ObtenerPresupuestos()
        {
            EnPeticion(dominio => dominio.SetData("presupuestos",
                ((IServiciosPresupuestoContabilidad)Servicio("ServiciosPresupuestoContabilidad")).ObtenerPresupuestos(" and emp.clave = 1")
                    .Select(p => string.Join("|", p.Anio, p.Empresa.Clave, p.Sucursal.Clave, p.CuentaContable.Id, p.CuentaContable.LineaImpresion,
                        p.CuentaContable.NaturalezaDelSaldo, p.CentroCosto == null ? "-" : p.CentroCosto.Nombre,
                        p.Importe01.ToString("0.00"), p.Importe02.ToString("0.00"), p.Importe03.ToString("0.00"), p.Importe12.ToString("0.00"))).ToArray()));
        }

        /// <summary>
        /// The March movements of account 1100 CAJA, which has sub-accounts, as the account statement screen asks for
        /// them (Contabilidad/ObtenerMovimientosMesEstadoCuenta): the action's JSON.
        /// </summary>
        static void ObtenerMovimientosMesEstadoCuenta()
        {
            EnPeticion(dominio =>
            {
                new SuperADMINISTRADOR.Web.Controllers.ContabilidadController().ObtenerMovimientosMesEstadoCuenta(1, 1, 2024, 3, 1).ExecuteResult(peticion.ControllerContext());
                peticion.Context.Response.Flush();
                dominio.SetData("json", peticion.Salida.ToString());
            });
        }

        /// <summary>The repair of the fixed-asset tree of the maintenance screen (ControlController: RepararActivosFijos).</summary>
        static void RepararActivosFijos()
        {
            EnPeticion(dominio => ((IServiciosActivoFijo)Servicio("ServiciosActivoFijo")).RepararActivosFijos(1, 1, 4));
        }

        /// <summary>The chart of accounts' repair of the database tools (ServiciosBaseDatos.RepararCuentasContables).</summary>
        static void RepararCuentasContables()
        {
            AppDomain dominio = AppDomain.CurrentDomain;
            new ServiciosBaseDatos(new BaseDatosDAO()).RepararCuentasContables((string)dominio.GetData("conexion"), 1);
        }

        /// <summary>
        /// The chart: 1100 CAJA with its sub-account 1100-1101 CAJA CHICA, and 2100 PROVEEDORES; an opening entry
        /// (state 4, month 0), an entry of March (state 1) and a template (state 3, which moves no balance).
        /// </summary>
        void CapturarPolizas()
        {
            Ejecutar("insert into tblEmpresas (clave, nombre, rfc) values (1, 'EMPRESA PRUEBA', 'EPR010101AAA')");
            Ejecutar("insert into tblSucursales (clave, nombre, idEmpresa) values (1, 'MATRIZ', 1)");
            Ejecutar("insert into tblNiveles (clave, nombre, numeroNivel, lineaImpresion) values (1100, 'CAJA', 1, '1100')");
            Ejecutar("insert into tblNiveles (clave, nombre, numeroNivel, lineaImpresion) values (1101, 'CAJA CHICA', 2, '1100-1101')");
            Ejecutar("insert into tblNiveles (clave, nombre, numeroNivel, lineaImpresion) values (2100, 'PROVEEDORES', 1, '2100')");
            Ejecutar("insert into tblCuentasContables (idEmpresa, idNivel, idPadreNivel, idNaturalezaSaldo, cuentaNivel1, cuentaNivel2) values (1, 1, null, 1, 1100, 0)");
            Ejecutar("insert into tblCuentasContables (idEmpresa, idNivel, idPadreNivel, idNaturalezaSaldo, cuentaNivel1, cuentaNivel2) values (1, 2, 1, 1, 1100, 1101)");
            Ejecutar("insert into tblCuentasContables (idEmpresa, idNivel, idPadreNivel, idNaturalezaSaldo, cuentaNivel1, cuentaNivel2) values (1, 3, null, 2, 2100, 0)");
            Poliza(1, "2024-01-01", 4, 0, 100m);
            Poliza(2, "2024-03-10", 1, 3, 500m);
            Poliza(3, "2024-03-15", 3, 3, 999m);
        }

        /// <summary>An entry that charges the amount to CAJA CHICA and credits it to PROVEEDORES.</summary>
        void Poliza(int clave, string fecha, int estado, int mes, decimal importe)
        {
            Ejecutar(string.Format("insert into tblCapturasPoliza (clave, idEmpresa, idSucursal, fecha, estado, mes) values ({0}, 1, 1, '{1}', {2}, {3})", clave, fecha, estado, mes));
            Ejecutar(string.Format("insert into tblCapturasPolizaDetalle (idCapturaPoliza, idCuentaContable, importeCargo, importeAbono, orden) select id, 2, {1}, 0, 1 from tblCapturasPoliza where clave = {0}", clave, importe));
            Ejecutar(string.Format("insert into tblCapturasPolizaDetalle (idCapturaPoliza, idCuentaContable, importeCargo, importeAbono, orden) select id, 3, 0, {1}, 2 from tblCapturasPoliza where clave = {0}", clave, importe));
        }

        [Fact]
        public void ActualizarSaldosRehaceLosSaldosMensualesDeCadaCuentaYDeSusCuentasPadreDesdeLasPolizas()
        {
            CapturarPolizas();
            // A balance left by an earlier run that no entry backs any more.
            Ejecutar("insert into tblSaldosMensualesCapturaPoliza (idEmpresa, idSucursal, idCuentaContable, anio, d05) values (1, 1, 2, 2023, 75)");

            aplicacion.Ejecutar(ActualizarSaldos);

            DataTable saldos = Consultar("select idCuentaContable, anio, d00, d03, h00, h03, d05, idEmpresa, idSucursal from tblSaldosMensualesCapturaPoliza order by idCuentaContable");
            Assert.Equal(3, saldos.Rows.Count);
            // CAJA carries its sub-account's movements; the template (state 3) moves nothing.
            Assert.Equal(new object[] { 1, 2024, 100m, 500m, 0m, 0m, 0m, 1, 1 }, saldos.Rows[0].ItemArray);
            Assert.Equal(new object[] { 2, 2024, 100m, 500m, 0m, 0m, 0m, 1, 1 }, saldos.Rows[1].ItemArray);
            Assert.Equal(new object[] { 3, 2024, 0m, 0m, 100m, 500m, 0m, 1, 1 }, saldos.Rows[2].ItemArray);
        }

        [Fact]
        public void BalanzaDeComprobacionDaLasCuentasMayoresConSaldoAnteriorMovimientosDelMesYSaldoActual()
        {
            CapturarPolizas();
            // The branches the user may see (the balance reads only those).
            Ejecutar("insert into tblUsuarioSucursales (idUsuario, idSucursal) values (1, 1)");

            aplicacion.Ejecutar(ObtenerBalanzaComprobacion);

            // The major accounts only; CAJA carries CAJA CHICA's opening (before March) and March's charge.
            Assert.Equal(new[] { "1100|CAJA|D|100.00|500.00|0.00|600.00", "2100|PROVEEDORES|A|100.00|0.00|500.00|600.00" },
                (string[])aplicacion.Dato("renglones"));
        }

        [Fact]
        public void ResultadoDelEjercicioSumaLasCuentasDeResultadosHastaElMes()
        {
            CapturarPolizas();
            // 4100 VENTAS, a major account of the income statement: a sale of March and one of May.
            Ejecutar("insert into tblNiveles (clave, nombre, numeroNivel, lineaImpresion) values (4100, 'VENTAS', 1, '4100')");
            Ejecutar("insert into tblCuentasContables (idEmpresa, idNivel, idPadreNivel, idNaturalezaSaldo, cuentaNivel1, balanceResultados) values (1, 4, null, 2, 4100, 2)");
            Ejecutar("update tblCuentasContables set balanceResultados = 1 where idNivel <> 4");
            Ejecutar("insert into tblCapturasPoliza (clave, idEmpresa, idSucursal, fecha, estado, mes) values (4, 1, 1, '2024-03-20', 1, 3)");
            Ejecutar("insert into tblCapturasPolizaDetalle (idCapturaPoliza, idCuentaContable, importeCargo, importeAbono, orden) select id, 2, 300, 0, 1 from tblCapturasPoliza where clave = 4");
            Ejecutar("insert into tblCapturasPolizaDetalle (idCapturaPoliza, idCuentaContable, importeCargo, importeAbono, orden) select id, 4, 0, 300, 2 from tblCapturasPoliza where clave = 4");
            Ejecutar("insert into tblCapturasPoliza (clave, idEmpresa, idSucursal, fecha, estado, mes) values (5, 1, 1, '2024-05-02', 1, 5)");
            Ejecutar("insert into tblCapturasPolizaDetalle (idCapturaPoliza, idCuentaContable, importeCargo, importeAbono, orden) select id, 2, 50, 0, 1 from tblCapturasPoliza where clave = 5");
            Ejecutar("insert into tblCapturasPolizaDetalle (idCapturaPoliza, idCuentaContable, importeCargo, importeAbono, orden) select id, 4, 0, 50, 2 from tblCapturasPoliza where clave = 5");

            aplicacion.Ejecutar(ObtenerResultadoEjercicio);

            Assert.Equal(300m, aplicacion.Dato("resultado"));
        }

        [Fact]
        public void ControlGlobalCuadraDeudorasYAcreedorasPorMes()
        {
            CapturarPolizas();

            aplicacion.Ejecutar(ObtenerControlGlobal);

            Assert.Equal(new[]
            {
                // The detail names no month 0 (the opening).
                "1|2024||DEUDORAS|0.00|100.00|0.00|100.00", "1|2024||ACREEDORAS|0.00|0.00|100.00|100.00",
                "1|2024|MARZO|DEUDORAS|100.00|500.00|0.00|600.00", "1|2024|MARZO|ACREEDORAS|100.00|0.00|500.00|600.00",
            }, (string[])aplicacion.Dato("detalle"));
            // The template of March (state 3) is not counted.
            Assert.Equal(new[] { "1|2024|APERTURA|1|100.00|100.00", "1|2024|MARZO|1|500.00|500.00" }, (string[])aplicacion.Dato("encabezado"));
        }

        [Fact]
        public void PresupuestosDanLosImportesPorMesDeCadaCuentaYCentro()
        {
            CapturarPolizas();
            Ejecutar("insert into tblNiveles (clave, nombre, numeroNivel, lineaImpresion) values (10, 'ADMINISTRACION', 1, '10')");
            Ejecutar("insert into tblCentrosCostos (idEmpresa, idNivel) values (1, 4)");
            Ejecutar("insert into tblPresupuestosContabilidad (idEmpresa, idSucursal, anio, idCuentaContable, idCentroCosto) values (1, 1, 2024, 2, null), (1, 1, 2024, 2, 4)");
            Ejecutar("insert into tblPresupuestosContabilidadDetalle (idPresupuestoContabilidad, mes, importe) values (1, 1, 100), (1, 3, 250), (2, 12, 40)");

            aplicacion.Ejecutar(ObtenerPresupuestos);

            Assert.Equal(new[] { "2024|1|1|2|1100-1101|1|-|100.00|0.00|250.00|0.00", "2024|1|1|2|1100-1101|1|ADMINISTRACION|0.00|0.00|0.00|40.00" },
                ((string[])aplicacion.Dato("presupuestos")).OrderBy(t => t).ToArray());
        }

        [Fact]
        public void EstadoDeCuentaDeUnaCuentaPadreDaSusSubcuentasDelMes()
        {
            CapturarPolizas();

            aplicacion.Ejecutar(ObtenerMovimientosMesEstadoCuenta);

            string json = (string)aplicacion.Dato("json");
            Assert.Contains("\"IdCuentaContable\":2", json);
            Assert.Contains("\"Poliza\":\"1100-1101\"", json);
            Assert.Contains("\"Concepto\":\"CAJA CHICA\"", json);
            Assert.Contains("\"SaldoAnterior\":100", json);
            Assert.Contains("\"Debe\":500", json);
            Assert.Contains("\"SaldoActual\":600", json);
        }

        [Fact]
        public void RepararActivosFijosRehaceNivelesYLineasDeImpresionDelArbol()
        {
            Ejecutar("insert into tblEmpresas (clave, nombre) values (1, 'EMPRESA PRUEBA')");
            // The asset structure of the company: two digits on level 1, three on level 2, none given on level 3.
            Ejecutar("insert into tblEstructurasNivel (tipo, estructura, idEmpresa) values (8, '99 999 9', 1)");
            Ejecutar("insert into tblEtiquetasNivel (idEstructuraNivel, nivel, nombreEtiqueta, numeroDigitos) values (1, 1, 'GRUPO', 2)");
            Ejecutar("insert into tblEtiquetasNivel (idEstructuraNivel, nivel, nombreEtiqueta, numeroDigitos) values (1, 2, 'SUBGRUPO', 3)");
            // EDIFICIOS > BODEGA NORTE > ANDEN and EDIFICIOS > BODEGA SUR, with stale levels and print lines.
            Ejecutar("insert into tblNiveles (clave, nombre, numeroNivel, lineaImpresion) values (3, 'EDIFICIOS', 5, '')");
            Ejecutar("insert into tblNiveles (clave, nombre, numeroNivel, lineaImpresion) values (15, 'BODEGA NORTE', 1, 'x')");
            Ejecutar("insert into tblNiveles (clave, nombre, numeroNivel, lineaImpresion) values (2, 'BODEGA SUR', 0, null)");
            Ejecutar("insert into tblNiveles (clave, nombre, numeroNivel, lineaImpresion) values (7, 'ANDEN', 1, '')");
            Ejecutar("insert into tblActivosFijos (idEmpresa, idSucursal, idNivel, idPadreNivel, nivelActivoFijo) values (1, 1, 1, null, 0)");
            Ejecutar("insert into tblActivosFijos (idEmpresa, idSucursal, idNivel, idPadreNivel, nivelActivoFijo) values (1, 1, 2, 1, 0)");
            Ejecutar("insert into tblActivosFijos (idEmpresa, idSucursal, idNivel, idPadreNivel, nivelActivoFijo) values (1, 1, 3, 1, 0)");
            Ejecutar("insert into tblActivosFijos (idEmpresa, idSucursal, idNivel, idPadreNivel, nivelActivoFijo) values (1, 1, 4, 2, 0)");

            aplicacion.Ejecutar(RepararActivosFijos);

            DataTable arbol = Consultar("select n.nombre, n.numeroNivel, n.lineaImpresion, af.nivelActivoFijo from tblNiveles n inner join tblActivosFijos af on af.idNivel = n.id order by n.id");
            Assert.Equal(new[] { "EDIFICIOS|1|03|1", "BODEGA NORTE|2|03 015|2", "BODEGA SUR|2|03 002|2", "ANDEN|3|03 015 7|3" },
                arbol.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)).ToArray());
        }

        [Fact]
        public void RepararCuentasContablesRehaceLasClavesPorNivelDeCadaCuenta()
        {
            Ejecutar("insert into tblEmpresas (clave, nombre) values (1, 'EMPRESA PRUEBA')");
            Ejecutar("insert into tblNiveles (clave, nombre, numeroNivel, lineaImpresion) values (1100, 'CAJA', 1, '1100')");
            Ejecutar("insert into tblNiveles (clave, nombre, numeroNivel, lineaImpresion) values (1, 'CAJA CHICA', 1, '')");
            Ejecutar("insert into tblNiveles (clave, nombre, numeroNivel, lineaImpresion) values (5, 'FONDO FIJO', 1, '')");
            // The sub-accounts lost their keys of the levels above.
            Ejecutar("insert into tblCuentasContables (idEmpresa, idNivel, idPadreNivel, idNaturalezaSaldo, cuentaNivel1) values (1, 1, null, 1, 1100)");
            Ejecutar("insert into tblCuentasContables (idEmpresa, idNivel, idPadreNivel, idNaturalezaSaldo, cuentaNivel1) values (1, 2, 1, 1, 1)");
            Ejecutar("insert into tblCuentasContables (idEmpresa, idNivel, idPadreNivel, idNaturalezaSaldo, cuentaNivel1) values (1, 3, 2, 1, 5)");

            aplicacion.Ejecutar(RepararCuentasContables);

            DataTable cuentas = Consultar("select n.nombre, n.numeroNivel, n.lineaImpresion, cc.cuentaNivel1, cc.cuentaNivel2, cc.cuentaNivel3, cc.cuentaNivel4 from tblNiveles n inner join tblCuentasContables cc on cc.idNivel = n.id order by n.id");
            Assert.Equal(new[] { "CAJA|1|1100|1100|0|0|0", "CAJA CHICA|2|1100 1|1100|1|0|0", "FONDO FIJO|3|1100 1 5|1100|1|5|0" },
                cuentas.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)).ToArray());
        }

        public void Dispose()
        {
            try
            {
                aplicacion.Dispose();
            }
            finally
            {
                dao.EliminarBaseDatos(entidad);
            }
        }

        void Ejecutar(string sql)
        {
            using (var c = new SqlConnection(conexion))
            {
                c.Open();
                new SqlCommand(sql, c).ExecuteNonQuery();
            }
        }

        DataTable Consultar(string sql)
        {
            using (var c = new SqlConnection(conexion))
            {
                c.Open();
                var tabla = new DataTable();
                new SqlDataAdapter(sql, c).Fill(tabla);
                return tabla;
            }
        }
    }
}
