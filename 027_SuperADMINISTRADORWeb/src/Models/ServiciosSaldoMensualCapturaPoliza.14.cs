/*
 * Service layer for monthly balances. Most lookups and create, read, update and delete calls are
 * handed to two data-access objects, `_DAO` and `_DAO_SQL`; some of these calls pass the current
 * `SqlTransaction` for `sm.currentDataBase` and others pass null. Two report builders compute rows
 * in memory and return nothing: the budget-average report and the global control report. Each
 * stores a `ParametrosReporteDTO` in the web session under "ImpresionParametros" for a later print
 * step to read. Account hierarchies are walked recursively through `CuentaContable.Padre`, and SQL
 * filter text is built by `FiltroQuery` and spliced into script templates read from disk.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using VelleLio.Base.Data;
using VelleLio.Base.Utils;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using Spring.Context;
using Spring.Context.Support;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosSaldoMensualCapturaPoliza : 
        ServiciosBarraBotones<SaldoMensualCapturaPoliza, int>, 
        IServiciosSaldoMensualCapturaPoliza
    {
        /// <summary>
        /// Obtiene los Saldos Mensuales Padre de las Relaciones Analiticas
        /// </summary>
        private void ObtenerSaldosMensualesPadresRelacionesAnaliticas(List<SaldoMensualCapturaPoliza> listaActual, SaldoMensualCapturaPoliza item, bool extraLibro = false)
        {
            // The recursion ends at an account with no parent. Each call climbs exactly one level,
            // so a leaf four levels deep causes at most three more calls.
            if (item.CuentaContable.Padre != null)
            {
                #region Antes del Cambio
                // Without a cost center, an entry for the parent account counts as present whether
                // or not it has a cost center. With a cost center, only entries that have one are
                // considered. Both branches match on the account Id alone.
                if (item.CentroCosto == null)
                {
                    if (listaActual.Where(f => 
                        f.CuentaContable.Id == item.CuentaContable.Padre.Id).ToList().Count == 0)
                    {
                        // The parent balance is built by the DAO from the child. It is added to
                        // the caller's list before recursing, so siblings processed later find it
                        // and do not fetch it again. The list is mutated in place.
                        var padre = _DAO.ObtenerSaldoPadre(item,extraLibro);
                        listaActual.Add(padre);
                        ObtenerSaldosMensualesPadresRelacionesAnaliticas(listaActual, padre,extraLibro);
                    }
                    else
                    {
                        // Even when the parent already exists, the walk continues from it so that
                        // every ancestor is guaranteed to be in the list. Nothing is summed here.
                        // If there are several matches, the first one is used.
                        var padre = listaActual.Where(f => 
                            f.CuentaContable.Id == item.CuentaContable.Padre.Id).ToList()[0];
                        ObtenerSaldosMensualesPadresRelacionesAnaliticas(listaActual, padre,extraLibro);
                    }
                }
                else
                {
                    // This is the cost-center branch. Existence is checked only among entries
                    // whose `CentroCosto` is not null. A parent entry without a cost center does
                    // not satisfy it, so the DAO is asked again.
                    if (listaActual.Where(f => f.CentroCosto != null).Where(f => 
                        f.CuentaContable.Id == item.CuentaContable.Padre.Id).ToList().Count == 0)
                    {
                        var padre = _DAO.ObtenerSaldoPadre(item,extraLibro);
                        listaActual.Add(padre);
                        ObtenerSaldosMensualesPadresRelacionesAnaliticas(listaActual, padre,extraLibro);
                    }
                    else
                    {
                        // The first entry with a cost center for the parent account is taken, and
                        // its ancestors are then ensured by the recursive call.
                        var padre = listaActual.Where(f => f.CentroCosto != null).Where(f => 
                            f.CuentaContable.Id == item.CuentaContable.Padre.Id).ToList()[0];
                        ObtenerSaldosMensualesPadresRelacionesAnaliticas(listaActual, padre,extraLibro);
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// Obtiene los Saldos Mensuales que se mostraran en el reportes Mayor General
        /// </summary>
        public List<SaldoMensualCapturaPoliza> ObtenerSaldosMayorGeneral(rptMayorGeneralUI _parametros,bool CuentaMayor=true)
        {
            List<SaldoMensualCapturaPoliza> listSaldosMensual = new List<SaldoMensualCapturaPoliza>();

            // The empty list created above is replaced by the DAO result. The `CuentaMayor` flag,
            // which defaults to true, is passed through unchanged.
            listSaldosMensual = _DAO.ObtenerMayorGeneral(_parametros, CuentaMayor);

            return listSaldosMensual;
        }

        /// <summary>
        /// Obtiene el SaldosMensual por Cuenta Contable y Año
        /// </summary>
        public SaldoMensualCapturaPoliza ObtenerPorCuenta(int idCuentaContable, int anio, int idEmpresa, int idSucursal, int idCentroCosto)
        {
            SaldoMensualCapturaPoliza smcp = _DAO.ObtenerPorCuenta(idCuentaContable, anio, idEmpresa, idSucursal, idCentroCosto);
            return smcp;
        }

        /// <summary>
        /// Three classification levels are checked in a fixed order: `RubroTotal`,
        /// `Subrubrosubtotal`, `Subsubrubro`. Null levels are skipped. Once any level yields true,
        /// later levels are not read. If all levels are null or false, the result is false.
        /// </summary>
        private bool AplicaResultadoEjercicio(CuentaContable _cuenta)
        {
            bool aplicaResultadoEjercicio = false;

            if (_cuenta.RubroTotal != null)
            {
                if (!aplicaResultadoEjercicio)
                {
                    aplicaResultadoEjercicio = _cuenta.RubroTotal.AplicaResultadoEjercicio;
                }
            }

            if (_cuenta.Subrubrosubtotal != null)
            {
                if (!aplicaResultadoEjercicio)
                {
                    aplicaResultadoEjercicio = _cuenta.Subrubrosubtotal.AplicaResultadoEjercicio;
                }
            }

            if (_cuenta.Subsubrubro != null)
            {
                if (!aplicaResultadoEjercicio)
                {
                    aplicaResultadoEjercicio = _cuenta.Subsubrubro.AplicaResultadoEjercicio;
                }
            }

            return aplicaResultadoEjercicio;
        }

        /// <summary>
        /// Obtiene los Saldos de cuentas contables y Centros de Costos
        /// </summary>
        public SaldoMensualCapturaPoliza ObtenerSaldosCuentaContable(int idEmpresa, int idSucursal, int anio, int cuentaContable, int centroCosto)
        {
            // A null transaction is passed here. The SQL-based calls further down pass the current
            // NHibernate transaction instead.
            SaldoMensualCapturaPoliza sInicial = _DAO_SQL.ObtenerSaldosCuentaContable(idEmpresa, idSucursal, anio, cuentaContable, centroCosto,null);
            return sInicial;
        }

        public SaldoMensualCapturaPoliza ObtenerSaldosCentroCosto(int idEmpresa, int idSucursal, int anio, int cuentaContable, int centroCosto)
        {
            SaldoMensualCapturaPoliza sInicial = _DAO_SQL.ObtenerSaldosCentroCosto(idEmpresa, idSucursal, anio, cuentaContable, centroCosto, null);
            return sInicial;
        }

        public List<SaldoMensualCapturaPoliza> ObtenerSaldosAnuales(string Anio,bool _esEmpresaSucursal,string where,bool CuentaMayor)
        {
            // The trailing arguments are fixed defaults: null, two empty strings and three false
            // flags. Only year, grouping flag, filter and `CuentaMayor` vary.
            List<SaldoMensualCapturaPoliza> lista = _DAO.ObtenerSaldosAnuales(Anio, _esEmpresaSucursal, where, CuentaMayor, null, "", "", false, false, false);
            return lista;
        }

        public List<SaldoMensualCapturaPoliza> ObtenerSaldosAnualesSQL(int Anio,string where = "")
        {
            // With the default empty `where`, the DAO receives no extra filter text. The query
            // runs inside the current transaction.
            return _DAO_SQL.ObtenerSaldosSQL(Anio, where, NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
        }

        public List<SaldoMensualCapturaPoliza> ObtenerListaSaldosCuentaContable(int idEmpresa, int idSucursal, int anio, int cuentaContable, int centroCosto)
        {
            // The transaction is fetched once and handed to the DAO, so the read sees uncommitted
            // work in the same unit of work.
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            return _DAO_SQL.ObtenerListaSaldosCuentaContable(idEmpresa, idSucursal, anio, cuentaContable, centroCosto,transaction);
        }


        public List<SaldoMensualCapturaPoliza> ObtenerSaldosMensualesPorCuentaPadre(int idCuentaContablePadre)
        {
            return _DAO.ObtenerSaldosMensualesPorCuentaPadre(idCuentaContablePadre);
        }

        /// <summary>
        /// Obtiene los Saldos de las cuentas padres para la generacion del estado de cuenta
        /// </summary>
        public List<EstadoCuentaContableMovimiento> ObtenerSaldosMensualesPorCuentaPadreEstadoCuenta(int anio, int mes, int mesFin, int idCuentaContablePadre, int idEmpresa, int idSucursal)
        {
            // `mes` and `mesFin` bound the month range. A null transaction is passed.
            return _DAO_SQL.ObtenerSaldosMensualesPorCuentaPadreEstadoCuenta(anio, mes, mesFin,idCuentaContablePadre, idEmpresa,idSucursal,null);
        }

        /// <summary>
        /// Obtiene el Saldo de una cuenta contable
        /// </summary>
        public decimal ObtenerSaldoCuentaContable(int idCuentaContable)
        {
            // The scalar balance is read inside the current transaction for `sm.currentDataBase`.
            return _DAO_SQL.ObtenerSaldoCuentaContable(idCuentaContable, NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
        }

        /// <summary>
        /// Obtiene los Datos para el reporte de Promedios de Presupuesto
        /// </summary>
        public void ObtenerPromediosPresupuestos(rptPromediosPresupuestosUI rptParametros)
        {
            // Services are resolved by name from the Spring application context on each call
            // rather than injected.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa servicioEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");

            List<PromedioPresupuesto> lista = new List<PromedioPresupuesto>();
            ParametrosReporteDTO p = new ParametrosReporteDTO();
            // `ToUpper` is called directly on `NombreReporte`, so a null report name throws here.
            p.Titulo = rptParametros.NombreReporte.ToUpper();
            p.TipoReporte = "true";
            p.Entidad = "rptPromediosPresupuestos";
            p.Hql = "";
            p.OcultarEncabezados = false;
            p.IsTotalesDetalles =rptParametros.Contenido.ToString();
            p.NombrePantalla = ""; 
            p.NumeroCeros = ""; 
            // The full parameter object is serialized to JSON and stored so the printed report can
            // show the selection used.
            p.Seleccion = JsonManager.ConvertObjectToJSON(rptParametros, null);
            p.Rango = rptParametros.RangoFechas;

            // `Orden == 1` is passed as the company/branch flag. The same value later decides
            // whether company and branch keys lead the sort order.
            List<SaldoMensualCapturaPoliza> finalList = _DAO.ObtenerSaldosAnuales(rptParametros.Anio.ToString(), (rptParametros.Orden==1), rptParametros.StrWhere, false, null, "", "", false, false, false);

            // Only leaf accounts (`NumeroHijos == 0`) are averaged directly, in print-line order.
            // Parent accounts get their figures only by accumulation through
            // `AgregarCuentasPadresPromedios`.
            List<SaldoMensualCapturaPoliza> filteredLineaImpresionList = finalList.Where(f => f.CuentaContable.NumeroHijos == 0).OrderBy(f => f.CuentaContable.LineaImpresion).ToList();
            decimal promedioMensual;
            decimal promedioAnual;

            foreach (SaldoMensualCapturaPoliza item in filteredLineaImpresionList)
            {
                // The cumulative balance is read by property name "S" plus the month as two
                // digits, for example Mes 3 gives "S03". It is then divided by the number of
                // months. Example: S03 = 900 with Mes 3 gives a monthly average of 300 and an
                // annual figure of 3600. Mes 0 makes the decimal division throw.
                promedioMensual = Convert.ToDecimal(Tools.ObtenerValorPropiedad("S" + rptParametros.Mes.ToString("0#"), item, false)) / rptParametros.Mes;
                promedioAnual = promedioMensual * 12;
                // The leaf row is added first. Then every ancestor of the leaf receives the same
                // averages, so each parent ends up with the sum over its leaves.
                lista.Add(ObtenerPromedioPresupuesto(item.Empresa, item.Sucursal, item.CuentaContable, promedioMensual, promedioAnual, item));
                lista = AgregarCuentasPadresPromedios(item.CuentaContable.Padre, lista, item, promedioMensual, promedioAnual);
            }

            List<string> lstOrden = new List<string>();
            string orden = "asc";
            if (rptParametros.Orden == 1)
            {
                lstOrden.Add(string.Format("{0} {1}", "EmpresaClave", orden));
                lstOrden.Add(string.Format("{0} {1}", "SucursalClave", orden));
            }
            lstOrden.Add(string.Format("{0} {1}", "CuentaContableClave", orden));
            // Builds an ordering string such as "EmpresaClave asc,SucursalClave
            // asc,CuentaContableClave asc" for the string-based `OrderBy`. `CuentaContableClave`
            // holds the print line, so rows sort by the account's print position.
            lista = lista.OrderBy(string.Join(",", lstOrden.ToArray())).ToList();
                       
            p.ListObject = lista;
            // Nothing is returned. The caller must read the result from the session key, and a
            // later call overwrites it.
            System.Web.HttpContext.Current.Session["ImpresionParametros"] = p;
        }

        /// <summary>
        /// Agrega Cuentas Padres para Promedios de Presupuestos
        /// </summary>
        private List<PromedioPresupuesto> AgregarCuentasPadresPromedios(CuentaContable cuenta, List<PromedioPresupuesto> lista, SaldoMensualCapturaPoliza smcp,decimal promedioMensual, decimal promedioAnual)
        {
            // The walk goes up the `Padre` chain until it reaches null. It returns the same list
            // instance it received.
            if (cuenta != null)
            {
                // Rows are matched only by `CuentaContableId`. A parent shared by leaves of
                // different companies or branches therefore gets a single row, created with the
                // company, branch and monthly `Importe` values of the first leaf that reaches it.
                if (lista.Where(f => f.CuentaContableId == cuenta.Id).ToList().Count == 0)
                {
                    lista.Add(ObtenerPromedioPresupuesto(smcp.Empresa, smcp.Sucursal, cuenta, promedioMensual, promedioAnual, smcp));
                }
                else
                {
                    // Later leaves only add their averages. Example: two leaves averaging 300 and
                    // 200 under one parent give that parent a `PromedioMensual` of 500. The
                    // parent's `Importe01` to `Importe12` keep the first leaf's values.
                    lista.Where(f => f.CuentaContableId == cuenta.Id).ToList()[0].PromedioMensual += promedioMensual;
                    lista.Where(f => f.CuentaContableId == cuenta.Id).ToList()[0].PromedioAnual += promedioAnual;
                }
                lista=AgregarCuentasPadresPromedios(cuenta.Padre, lista, smcp, promedioMensual, promedioAnual);
            }

            return lista;
        }

        /// <summary>
        /// Obtenemos Promedio de Presupuesto
        /// </summary>
        private PromedioPresupuesto ObtenerPromedioPresupuesto(EmpresaDTO empresa, SucursalDTO sucursal, CuentaContable cuenta, decimal promedioMensual, decimal promedioAnual, SaldoMensualCapturaPoliza smcp)
        {
            PromedioPresupuesto pp;
            // Monthly amounts are signed by the account's nature. When `NaturalezaDelSaldo` is 1
            // the amount is debit minus credit; otherwise it is credit minus debit. Example: D01 =
            // 100, H01 = 40 gives 60 or -60. `.Value` throws if the nature is null. The nature is
            // always taken from `smcp`'s own account, not from `cuenta`.
            pp = new PromedioPresupuesto
            {
                EmpresaId = empresa.Id,
                EmpresaClave = empresa.Clave,
                EmpresaNombre = empresa.Nombre,
                SucursalId = sucursal.Id,
                SucursalClave = sucursal.Clave,
                SucursalNombre = sucursal.Nombre,
                CuentaContableId = cuenta.Id,
                CuentaContableClave = cuenta.LineaImpresion,
                CuentaContableNombre = cuenta.Nombre,
                CuentaContableNivel = cuenta.NumeroNivel,
                Importe01 = smcp.CuentaContable.NaturalezaDelSaldo.Value == 1 ? (smcp.D01 - smcp.H01) : (smcp.H01 - smcp.D01),
                Importe02 = smcp.CuentaContable.NaturalezaDelSaldo.Value == 1 ? (smcp.D02 - smcp.H02) : (smcp.H02 - smcp.D02),
                Importe03 = smcp.CuentaContable.NaturalezaDelSaldo.Value == 1 ? (smcp.D03 - smcp.H03) : (smcp.H03 - smcp.D03),
                Importe04 = smcp.CuentaContable.NaturalezaDelSaldo.Value == 1 ? (smcp.D04 - smcp.H04) : (smcp.H04 - smcp.D04),
                Importe05 = smcp.CuentaContable.NaturalezaDelSaldo.Value == 1 ? (smcp.D05 - smcp.H05) : (smcp.H05 - smcp.D05),
                Importe06 = smcp.CuentaContable.NaturalezaDelSaldo.Value == 1 ? (smcp.D06 - smcp.H06) : (smcp.H06 - smcp.D06),
                Importe07 = smcp.CuentaContable.NaturalezaDelSaldo.Value == 1 ? (smcp.D07 - smcp.H07) : (smcp.H07 - smcp.D07),
                Importe08 = smcp.CuentaContable.NaturalezaDelSaldo.Value == 1 ? (smcp.D08 - smcp.H08) : (smcp.H08 - smcp.D08),
                Importe09 = smcp.CuentaContable.NaturalezaDelSaldo.Value == 1 ? (smcp.D09 - smcp.H09) : (smcp.H09 - smcp.D09),
                Importe10 = smcp.CuentaContable.NaturalezaDelSaldo.Value == 1 ? (smcp.D10 - smcp.H10) : (smcp.H10 - smcp.D10),
                Importe11 = smcp.CuentaContable.NaturalezaDelSaldo.Value == 1 ? (smcp.D11 - smcp.H11) : (smcp.H11 - smcp.D11),
                Importe12 = smcp.CuentaContable.NaturalezaDelSaldo.Value == 1 ? (smcp.D12 - smcp.H12) : (smcp.H12 - smcp.D12),
                CentroCosto = smcp.CentroCosto != null ? smcp.CentroCosto.LineaImpresion : ""
            };

            // The averages are set after construction. They overwrite nothing in the initializer.
            pp.PromedioMensual = promedioMensual;
            pp.PromedioAnual = promedioAnual;
            return pp;
        }

        public void ObtenerControlGlobal(rptControlGloablUI rpt)
        {
            // The SQL comes from the script Scripts\Contabilidad\ControlGlobal.sql under the
            // application base directory. The same template runs twice, once per report type.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servicioBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            ParametrosReporteDTO p = new ParametrosReporteDTO();
            List<rptControlGlobalContabilidad> listaDetalle = new List<rptControlGlobalContabilidad>();
            List<rptControlGlobalContabilidad> listaEncabezado = new List<rptControlGlobalContabilidad>();
            string rutaQuery = System.AppDomain.CurrentDomain.BaseDirectory.ToString() + "Scripts\\Contabilidad\\ControlGlobal.sql";
            string queryCommand = Tools.LeerArchivo(rutaQuery);

            // Every filter is prefixed with " and ", so the script must already have a condition
            // in front of @@Where. With no company or year, @@Where becomes empty.
            string where = "";
            if(!string.IsNullOrEmpty(rpt.Empresa))
            {
                where = where + " and " + FiltroQuery("emp.clave", rpt.Empresa);
            }

            if (!string.IsNullOrEmpty(rpt.Anio))
            {
                where = where + " and " + FiltroQuery("YEAR(cp.fecha)", rpt.Anio);
            }

            // Report type 1 produces the detail rows and is the only pass that applies the company
            // and year filters.
            string sqlQuery = queryCommand.Replace(@"@@tipoReporte", "1").Replace(@"@@Where", where);
            DataTable dt = servicioBaseDatos.ObtenerDataTable(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), sqlQuery);
            foreach (DataRow dr in dt.Rows)
            {
                // Columns are read by position 0 to 10, so their order must match the script's
                // output. A DBNull in any numeric column makes `Convert` throw.
                rptControlGlobalContabilidad rptControl = new rptControlGlobalContabilidad
                {
                    EmpresaId = Convert.ToInt32(dr[0]),
                    EmpresaClave = Convert.ToInt32(dr[1]),
                    EmpresaNombre = dr[2].ToString(),
                    Anio = Convert.ToInt32(dr[3]),
                    Mes = Convert.ToInt32(dr[4]),
                    Tipo = Convert.ToInt32(dr[5]),
                    TipoNombre = dr[6].ToString(),
                    SaldoAnterior = Convert.ToDecimal(dr[7]),
                    Debe = Convert.ToDecimal(dr[8]),
                    Haber = Convert.ToDecimal(dr[9]),
                    SaldoActual = Convert.ToDecimal(dr[10])
                };

                rptControl.MesNombre = Tools.ObtenerMesNombre(rptControl.Mes, true);

                listaDetalle.Add(rptControl);
            }

            // Report type 2 fills the header rows with an empty filter, so it is not restricted by
            // the selected company or year.
            string sqlQuery2 = queryCommand.Replace(@"@@tipoReporte", "2").Replace(@"@@Where", "");
            DataTable dt2 = servicioBaseDatos.ObtenerDataTable(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), sqlQuery2);
            foreach (DataRow dr in dt2.Rows)
            {
                rptControlGlobalContabilidad rptControl = new rptControlGlobalContabilidad
                {
                    EmpresaId = Convert.ToInt32(dr[0]),
                    EmpresaClave = Convert.ToInt32(dr[1]),
                    EmpresaNombre = dr[2].ToString(),
                    Anio = Convert.ToInt32(dr[3]),
                    Mes = Convert.ToInt32(dr[4]),
                    Registros = Convert.ToInt32(dr[5]),
                    Debe = Convert.ToDecimal(dr[6]),
                    Haber = Convert.ToDecimal(dr[7])
                };

                // Month 0 is labelled "APERTURA". Every other month number is turned into a name
                // by `Tools.ObtenerMesNombre`.
                if (rptControl.Mes == 0)
                {
                    rptControl.MesNombre = "APERTURA";
                }
                else
                {
                    rptControl.MesNombre = Tools.ObtenerMesNombre(rptControl.Mes, true);
                }


                listaEncabezado.Add(rptControl);
            }

            p.Titulo = "CONTROL GLOBAL";
            p.TipoReporte = "true";
            p.Entidad = "rptControlGlobalContabilidad";
            p.Hql = "";
            p.OcultarEncabezados = false;
            p.IsTotalesDetalles = ""; 
            p.NombrePantalla = ""; 
            p.NumeroCeros = ""; 
            p.Seleccion = "";
            p.Rango = "";
            // The detail rows go in `ListObject` and the header rows in `ListObject2`, so the
            // report layout reads two lists from the same parameter object.
            p.ListObject = listaDetalle;
            p.ListObject2 = listaEncabezado;

            System.Web.HttpContext.Current.Session["ImpresionParametros"] = p;
        }

        /// <summary>
        /// Obtiene el Resultado del Ejercicio
        /// </summary>
        public decimal ObtenerResultadoEjercicioSQL(int anio, int mes, bool extraLibro, string filtroEmpresa, string filtroSucursal)
        {
            // The company and branch filters are optional. Each one adds an " and (...)" clause
            // built by `FiltroQuery` on the `clave` column.
            decimal resultadoEjercicio = 0;
            string where = "";
            if (!string.IsNullOrEmpty(filtroEmpresa))
            {
                where = where + " and " + FiltroQuery("emp.clave", filtroEmpresa); 
            }

            if (!string.IsNullOrEmpty(filtroSucursal))
            {
                where = where + " and " + FiltroQuery("suc.clave", filtroSucursal); 
            }

            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servicioBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);

            string rutaQuery = System.AppDomain.CurrentDomain.BaseDirectory.ToString() + "Scripts\\Contabilidad\\ResultadoDelEjercicio.sql";
            string queryCommand = Tools.LeerArchivo(rutaQuery);

            // The placeholders are replaced as text. When `extraLibro` is true, @@PolizaExtraLibro
            // becomes ",6"; otherwise it becomes an empty string.
            queryCommand = queryCommand
                .Replace(@"@@Anio", anio.ToString())
                .Replace(@"@@Mes", mes.ToString())
                .Replace(@"@@PolizaExtraLibro", (extraLibro == true ? @",6" : ""))
                .Replace(@"@@Where", where);


            // The single scalar is converted to decimal. If the command returns no row (null),
            // `Convert.ToDecimal` yields 0.
            resultadoEjercicio= Convert.ToDecimal(servicioBaseDatos.ExecuteScalar(transaction, queryCommand));            
            return resultadoEjercicio;
        }

        /// <summary>
        /// Each public operation delegates to its "SL" counterpart, which calls the DAO. Deletion
        /// uses `MakeTransient` on the entity.
        /// </summary>
        public SaldoMensualCapturaPoliza Save(SaldoMensualCapturaPoliza entity)
        {
            return this.SaveSL(entity);
        }

        public SaldoMensualCapturaPoliza SaveSL(SaldoMensualCapturaPoliza entity)
        {
            return _DAO.Save(entity);
        }

        public SaldoMensualCapturaPoliza FindById(int id)
        {
            return this.FindByIdSL(id);
        }

        public SaldoMensualCapturaPoliza FindByIdSL(int id)
        {
            SaldoMensualCapturaPoliza entity = _DAO.FindById(id);
            return entity;
        }

        public IList<SaldoMensualCapturaPoliza> FindAll()
        {
            return this.FindAllSL();
        }

        public IList<SaldoMensualCapturaPoliza> FindAllSL()
        {
            return _DAO.FindAll();
        }

        public SaldoMensualCapturaPoliza Update(SaldoMensualCapturaPoliza entity)
        {
            return this.UpdateSL(entity);
        }

        public SaldoMensualCapturaPoliza UpdateSL(SaldoMensualCapturaPoliza entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(SaldoMensualCapturaPoliza entity)
        {
            this.DeleteSL(entity);
        }

        public void DeleteSL(SaldoMensualCapturaPoliza entity)
        {
            _DAO.MakeTransient(entity);
        }

        /// <summary>
        /// Agrega los Espacios numero de espacios
        /// </summary>
        private string AgregarEspaciosDobles(string texto, int espacios)
        {
            // Two spaces are added per level. Example: espacios 3 puts six spaces before the text.
            // Zero or a negative count returns the text unchanged.
            string espaciosReales = "";
            for (int i = 0; i < espacios; i++)
            {
                espaciosReales = espaciosReales + "  ";
            }

            return espaciosReales + texto;
        }

        /// <summary>
        /// Obtiene los filtros de Query para Sql
        /// </summary>
        private string FiltroQuery(string propiedad, string filtro)
        {
            StringBuilder sb = new StringBuilder();

            // When `propiedad` is null or empty, no clause is built and an empty string is
            // returned.
            if (!string.IsNullOrEmpty(propiedad) || !string.IsNullOrEmpty(propiedad))
            {
                // The filter text is split into an IN list and a set of between ranges by two
                // helper methods. Both results are combined inside one pair of parentheses.
                string valoresFiltroIN = ObtenerFiltrosIN(filtro);
                List<string> valoresFiltroBetween = this.ObtenerFiltrosBetween(filtro);
                bool tieneFiltro = false;
                sb.Append(@"( ");
                // The IN part is written first, only if it is non-empty, and it marks that a
                // condition already exists.
                if (!string.IsNullOrEmpty(valoresFiltroIN))
                {
                    sb.Append(string.Format(@" {0} in ({1}) ", propiedad, valoresFiltroIN));
                    tieneFiltro = true;
                }

                foreach (var item in valoresFiltroBetween)
                {
                    // Each range is joined to the previous condition with " or ", so the result
                    // reads as the IN list or range one or range two, all within the parentheses.
                    if (tieneFiltro)
                    {
                        sb.Append(@" or ");
                    }

                    sb.Append(string.Format(@" {0} between {1} ", propiedad, item));
                    tieneFiltro = true;
                }

                sb.Append(@") ");
            }

            return sb.ToString();
        }
    }
}
