/*
 * Builds and stores the records named CarteraContabilidadCXP and prepares three balance-aging
 * reports from them. Write and lookup calls pass through the injected DAO. Other services are
 * fetched from the Spring context on each call, and raw SQL runs inside the NHibernate transaction
 * for the database named by the session manager. The report methods read detail and monthly
 * balances, sort them into aging buckets, order the rows, and leave a ParametrosReporteDTO in the
 * HTTP session under "ImpresionParametros". Each report call replaces what an earlier one stored
 * there.
 */
namespace SuperADMINISTRADOR.Web.Models
{
    #region [ Application ]
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.Linq;
    using System.Web;

    using VelleLio.Base.Data;
    using VelleLio.Base.Utils;
    using VelleLio.Base.View;
    using VelleLio.Infraestructure.Core.BusinessInterfaces;
    using VelleLio.Base.Excepciones;

    using SuperADMINISTRADOR.Core.DataInterfaces;
    using SuperADMINISTRADOR.Core;
    using SuperADMINISTRADOR.Core.BusinessInterfaces;

    using Spring.Context;
    using Spring.Context.Support;
    using Spring.Objects.Factory;
    #endregion

    /// <summary>
    /// Service layer over one DAO. CRUD goes through the base class and this class. Reports and
    /// table locking rely on the current web request, the HTTP session and the Spring application
    /// context being available.
    /// </summary>
    public class ServiciosCarteraContabilidadCXP :
        ServiciosBarraBotones<CarteraContabilidadCXP, long>,
        IServiciosCarteraContabilidadCXP
    {
        #region [ Global Variables ]
        /// <summary>
        /// Same DAO instance handed to the base class. It is kept here so the SL methods can call
        /// Save, FindById, FindAll and MakeTransient directly.
        /// </summary>
        private readonly ICarteraContabilidadCXPDAO _DAO;
        /// <summary>
        /// Supplies currentDataBase, which selects the SqlTransaction that every raw SQL statement
        /// in this class joins.
        /// </summary>
        SessionManager sm = new SessionManager();
        #endregion

        #region [ Constructor ]
        /// <summary>
        /// The DAO serves both the base class and the direct calls below, so the two always work
        /// against the same data access object.
        /// </summary>
        public ServiciosCarteraContabilidadCXP(ICarteraContabilidadCXPDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }
        #endregion

        #region [ Business ]

        #region [ Operaciones Compartidas ]
        /// <summary>
        /// Runs five updates that set a column to its own value on the lowest-id row of each table.
        /// No data changes, but SQL Server takes a write lock on each touched row and holds it
        /// until the transaction ends. If a table is empty, min(id) is null, nothing is updated and
        /// that table gets no lock.
        /// </summary>
        public void BloquearTablas()
        {
            IApplicationContext appContext = ContextRegistry.GetContext();
            IServiciosBaseDatos bdService = (IServiciosBaseDatos)appContext.GetObject("ServiciosBaseDatos");
            // The statements must join the current transaction. Outside it, each update would
            // commit at once and its lock would be released immediately.
            SqlTransaction tran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            string strSQL = "update tblCapturasPoliza set clave = clave where id = (select min(t.id) from tblCapturasPoliza t); " +
                            "update tblCarteraContabilidadCXP set concepto = concepto where id = (select min(t.id) from tblCarteraContabilidadCXP t); " +
                            "update tblCapturasPolizaDetalle set orden = orden where id = (select min(t.id) from tblCapturasPolizaDetalle t); " +
                            "update tblCarteraContabilidadCXPSaldos set factura = factura where id = (select min(t.id) from tblCarteraContabilidadCXPSaldos t); " +
                            "update tblCarteraContabilidadCXPSaldosMensuales set anio = anio where id = (select min(t.id) from tblCarteraContabilidadCXPSaldosMensuales t); ";
            bdService.ExecuteNonQuery(strSQL, tran);
        }

        /// <summary>
        /// Reads a SQL script from disk and runs its whole text as one non-query in the current
        /// transaction. The script's contents decide what is changed.
        /// </summary>
        public void EliminarCarteraAutomaticaSinPoliza()
        {
            IApplicationContext appContext = ContextRegistry.GetContext();
            IServiciosBaseDatos bdService = (IServiciosBaseDatos)appContext.GetObject("ServiciosBaseDatos");
            SqlTransaction tran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            // The path is relative to the application's base directory and uses Windows
            // separators, so the file must be deployed under Scripts\Contabilidad there.
            string sScript = System.AppDomain.CurrentDomain.BaseDirectory.ToString() + "Scripts\\Contabilidad\\CarteraCXPEliminarAutomaticasSinPoliza.sql";
            string strSQL = Tools.LeerArchivo(sScript);
            bdService.ExecuteNonQuery(strSQL, tran);
        }

        /// <summary>
        /// Summary aging report, one row per monthly-balance record. It derives the prior, movement
        /// and current balances from that record's month columns. It then spreads the matching
        /// detail balances into an overdue bucket and four month buckets relative to FechaAl.
        /// </summary>
        public void ObtenerAntiguedadSaldos(rptContabilidadAntiguedadSaldosUI parametros)
        {
            IApplicationContext appContext = ContextRegistry.GetContext();
            IServiciosCarteraContabilidadCXPSaldo serviceCxPSaldo = (IServiciosCarteraContabilidadCXPSaldo)appContext.GetObject("ServiciosCarteraContabilidadCXPSaldo");
            IServiciosCarteraContabilidadCXPSaldoMensual serviceCxPSaldoMensual = (IServiciosCarteraContabilidadCXPSaldoMensual)appContext.GetObject("ServiciosCarteraContabilidadCXPSaldoMensual");
            ParametrosReporteDTO paramsRpt = new ParametrosReporteDTO();
            List<AntiguedadSaldoCXPContabilidad> listRpt = new List<AntiguedadSaldoCXPContabilidad>();

            string strSQLWhere = parametros.StrWhere;
            // convert(varchar, date, 112) yields yyyymmdd text, so comparing it as a string with
            // FechaAl in yyyyMMdd gives chronological order. StrWhere must already start a valid
            // condition that can accept this " and ..." suffix and use the cxp alias.
            strSQLWhere = strSQLWhere + " and convert(varchar, cxp.fecha, 112) <= '" + parametros.FechaAl.ToString("yyyyMMdd") + "' ";
            List<CarteraContabilidadCXPSaldo> listSaldos = serviceCxPSaldo.ObtenerSaldos(strSQLWhere, false);
            // The monthly query receives the plain StrWhere without the date condition added
            // above, and gets the date limit through FechaAnio and FechaAl instead.
            List<CarteraContabilidadCXPSaldoMensual> list = serviceCxPSaldoMensual.ObtenerSaldosMensuales(parametros.StrWhere, parametros.FechaAnio, 0, 0, parametros.FechaAl);

            paramsRpt.Titulo = parametros.NombreReporte.ToUpper();//Nombre del reporte
            paramsRpt.TipoReporte = "true";//true : reporte, false : lista de despliegue
            paramsRpt.Entidad = "rptContabilidadAntiguedadSaldosCXP";//Nombre del repor a utilizar
            paramsRpt.Hql = "";
            paramsRpt.OcultarEncabezados = false;
            paramsRpt.IsTotalesDetalles = "1";
            paramsRpt.NombrePantalla = "";
            paramsRpt.NumeroCeros = "";
            paramsRpt.Seleccion = JsonManager.ConvertObjectToJSON(parametros);
            paramsRpt.Rango = "";

            //INI: Calculo de la fecha para saber cual es el saldo a la fecha
            int fechaSaldosMensuales = Convert.ToInt32(string.Format("{0}{1}{2}", parametros.FechaAnio, parametros.FechaMes.ToString("0#"), parametros.FechaDia.ToString("0#")));
            //FIN: Calculo de la fecha para saber cual es el saldo a la fecha

            foreach (CarteraContabilidadCXPSaldoMensual ccsm in list)
            {
                //INI: Obtengo todos los saldos anteriores al mes de busqueda
                decimal dclSaldoAnterior = new decimal(0);
                decimal dclCargos = new decimal(0);
                decimal dclAbonos = new decimal(0);
                decimal dclSaldoActual = new decimal(0);
                // Sums H minus D for months 00 up to FechaAl.Month minus one. For a March cutoff,
                // i runs 0, 1 and 2, reading H00-D00, H01-D01 and H02-D02. The record type must
                // expose properties H00–H12 and D00–D12, or GetProperty returns null and GetValue
                // throws.
                for (int i = 0; i < parametros.FechaAl.Month; i++)
                {
                    dclSaldoAnterior += Convert.ToDecimal(ccsm.GetType().GetProperty(string.Format("H{0}", i.ToString("0#"))).GetValue(ccsm, null)) - Convert.ToDecimal(ccsm.GetType().GetProperty(string.Format("D{0}", i.ToString("0#"))).GetValue(ccsm, null));
                }
                // The cutoff month's own D and H values become Cargos and Abonos. For March that
                // is D03 and H03, and SaldoActual = prior + H03 − D03.
                dclCargos = Convert.ToDecimal(ccsm.GetType().GetProperty(string.Format("D{0}", parametros.FechaAl.Month.ToString("0#"))).GetValue(ccsm, null));
                dclAbonos = Convert.ToDecimal(ccsm.GetType().GetProperty(string.Format("H{0}", parametros.FechaAl.Month.ToString("0#"))).GetValue(ccsm, null));
                dclSaldoActual = dclSaldoAnterior + (dclAbonos - dclCargos);
                //FIN: Obtengo todos los saldos anteriores al mes de busqueda

                // INI: Obtengo los saldos para el mes actual
                decimal dclVencido = new decimal(0);
                decimal dclPorVencerMes = new decimal(0);
                decimal dclMes1 = new decimal(0);
                decimal dclMes2 = new decimal(0);
                decimal dclMes3 = new decimal(0);
                // Picks the detail balances whose Proveedor.Id equals the monthly record's. This
                // scans the full list once per monthly record.
                List<CarteraContabilidadCXPSaldo> saldos = listSaldos.Where(f=>f.Proveedor.Id == ccsm.Proveedor.Id).ToList();
                foreach (CarteraContabilidadCXPSaldo ccs in saldos)
                {
                    int fechaSaldo = Convert.ToInt32(ccs.Fecha.Value.ToString("yyyyMMdd"));
                    // These offsets compare by Month only, with the year ignored. A balance later
                    // than the cutoff whose month is none of the four checked below is added to no
                    // bucket.
                    DateTime dtMes1 = parametros.FechaAl.AddMonths(1);
                    DateTime dtMes2 = parametros.FechaAl.AddMonths(2);
                    DateTime dtMes3 = parametros.FechaAl.AddMonths(3);
                    // A balance dated on or before the cutoff counts as overdue in full. Later
                    // balances are sorted by month: the cutoff month goes to PorVencerMes, then
                    // the next three months go to Mes01 to Mes03.
                    if (fechaSaldo <= fechaSaldosMensuales)
                    {
                        dclVencido += ccs.Saldo;
                    }
                    else
                    {
                        if (ccs.Fecha.Value.Month == parametros.FechaAl.Month)
                        {
                            dclPorVencerMes += ccs.Saldo;
                        }
                        else if (ccs.Fecha.Value.Month == dtMes1.Month)
                        {
                            dclMes1 += ccs.Saldo;
                        }
                        else if (ccs.Fecha.Value.Month == dtMes2.Month)
                        {
                            dclMes2 += ccs.Saldo;
                        }
                        else if (ccs.Fecha.Value.Month == dtMes3.Month)
                        {
                            dclMes3 += ccs.Saldo;
                        }
                    }
                }

                // Agrego los saldos al reporte
                listRpt.Add(new AntiguedadSaldoCXPContabilidad()
                {
                    EmpresaId = ccsm.Empresa.Id,
                    EmpresaClave = ccsm.Empresa.Clave,
                    EmpresaNombre = ccsm.Empresa.Nombre,
                    SucursalId = ccsm.Sucursal.Id,
                    SucursalClave = ccsm.Sucursal.Clave,
                    SucursalNombre = ccsm.Sucursal.Nombre,
                    ProveedorId = ccsm.Proveedor.Id,
                    ProveedorClave = ccsm.Proveedor.Clave,
                    ProveedorNombre = ccsm.Proveedor.Nombre,
                    SaldoAnterior = dclSaldoAnterior,
                    Cargos = dclCargos,
                    Abonos = dclAbonos,
                    SaldoActual = dclSaldoActual,
                    Vencido = dclVencido,
                    PorVencerMes = dclPorVencerMes,
                    Mes01 = dclMes1,
                    Mes02 = dclMes2,
                    Mes03 = dclMes3,
                });
                // FIN: Obtengo los saldos para el mes actual
            }


            // Default order is by the Clave codes. Orden 2 re-sorts by supplier name within
            // company and branch, and any other value keeps the code order.
            listRpt = listRpt.OrderBy(f => f.EmpresaClave).ThenBy(f => f.SucursalClave).ThenBy(f => f.ProveedorClave).ToList();
            switch (parametros.Orden)
            {
                // Orden Nombre Proveedor
                case 2:
                    listRpt = listRpt.OrderBy(f => f.EmpresaClave).ThenBy(f => f.SucursalClave).ThenBy(f => f.ProveedorNombre).ToList();
                    break;


            }


            paramsRpt.ListObject = listRpt;
            paramsRpt.ListObject2 = null;
            paramsRpt.ListObject3 = null;
            // Hands the report to the printing step through the session. This overwrites any
            // parameters a previous report call left under the same key.
            HttpContext.Current.Session["ImpresionParametros"] = paramsRpt;
        }

        /// <summary>
        /// Detail aging report, one row per detail balance. Rows not yet due by six or more days
        /// are merged into one row per company and supplier.
        /// </summary>
        public void ObtenerAntiguedadSaldosDetalle(rptContabilidadAntiguedadSaldosUI parametros)
        {
            IApplicationContext appContext = ContextRegistry.GetContext();
            IServiciosCarteraContabilidadCXPSaldo serviceCxPSaldo = (IServiciosCarteraContabilidadCXPSaldo)appContext.GetObject("ServiciosCarteraContabilidadCXPSaldo");
            IServiciosCarteraContabilidadCXPSaldoMensual serviceCxPSaldoMensual = (IServiciosCarteraContabilidadCXPSaldoMensual)appContext.GetObject("ServiciosCarteraContabilidadCXPSaldoMensual");
            ParametrosReporteDTO paramsRpt = new ParametrosReporteDTO();
            List<AntiguedadSaldoCXPContabilidad> listRpt = new List<AntiguedadSaldoCXPContabilidad>();            
            List<AntiguedadSaldoCXPContabilidad> listAntiguedadSaldos = new List<AntiguedadSaldoCXPContabilidad>();

            string strSQLWhere = parametros.StrWhere
                                    + " and convert(varchar,cxp.fecha,112) <= '" + parametros.FechaAl.ToString("yyyyMMdd") + "' ";
            // The second argument is true only when StrWhere has no "suc." text in it.
            List<CarteraContabilidadCXPSaldo> listSaldos = serviceCxPSaldo.ObtenerSaldos(strSQLWhere, !parametros.StrWhere.Contains("suc."));
            if (listSaldos.Count > 0)
            {
                // Sorts by company, branch, supplier and then date as a yyyyMMdd integer. This
                // date order carries through the stable sorts further down.
                listSaldos = listSaldos
                    .OrderBy(f => f.Empresa.Clave)
                    .ThenBy(f => f.Sucursal.Clave)
                    .ThenBy(f => f.Proveedor.Clave)
                    .ThenBy(f => Convert.ToInt32(f.Fecha.Value.ToString("yyyyMMdd")))
                    .ToList();
            }

            

            paramsRpt.Titulo = parametros.NombreReporte.ToUpper();//Nombre del reporte
            paramsRpt.TipoReporte = "true";//true : reporte, false : lista de despliegue
            paramsRpt.Entidad = "rptContabilidadAntiguedadSaldosCXPDetalle";//Nombre del repor a utilizar
            paramsRpt.Hql = "";
            paramsRpt.OcultarEncabezados = false;
            paramsRpt.IsTotalesDetalles = "1";
            paramsRpt.NombrePantalla = "";
            paramsRpt.NumeroCeros = "";
            paramsRpt.Seleccion = JsonManager.ConvertObjectToJSON(parametros);
            paramsRpt.Rango = "";

            //INI: Calculo de la fecha para saber cual es el saldo a la fecha
            int fechaSaldosMensuales = Convert.ToInt32(string.Format("{0}{1}{2}", parametros.FechaAnio, parametros.FechaMes.ToString("0#"), parametros.FechaDia.ToString("0#")));
            //FIN: Calculo de la fecha para saber cual es el saldo a la fecha

            // Calculo aging de vencimiento
            foreach (CarteraContabilidadCXPSaldo ccs in listSaldos)
            {
                decimal dclVencido = new decimal(0);
                decimal dclXVencer1 = new decimal(0);
                decimal dclXVencer5 = new decimal(0);
                decimal dclXVencerMas5 = new decimal(0);
                int dclDiasVencimiento = 0;

                
                int fechaSaldo = Convert.ToInt32(ccs.Fecha.Value.ToString("yyyyMMdd"));
                // Overdue rows keep their age in days (FechaAl minus Fecha) and the whole balance
                // as ImporteVencido.
                if (fechaSaldo <= fechaSaldosMensuales)
                {
                    dclDiasVencimiento = (parametros.FechaAl - ccs.Fecha.Value).Days;
                    dclVencido = ccs.Saldo;
                }
                else
                {
                    // For rows not yet due, the day gap picks a bucket: 1 goes to XVencer1, 2 to 5
                    // goes to XVencer5, and 6 or more goes to XVencerMas5. For example, a cutoff
                    // on day 10 and a due day of 13 gives 3, which lands in ImporteXVencer25. A
                    // gap of 0 or less fills no bucket. DiasVencimiento is then reset to 0 for all
                    // these rows.
                    dclDiasVencimiento = (ccs.Fecha.Value - parametros.FechaAl).Days;
                    if (dclDiasVencimiento == 1)
                    {
                        dclXVencer1 = ccs.Saldo;
                    }
                    else if (dclDiasVencimiento > 1 && dclDiasVencimiento < 6)
                    {
                        dclXVencer5 = ccs.Saldo;
                    }
                    else if (!(dclDiasVencimiento < 6))
                    {
                        dclXVencerMas5 = ccs.Saldo;
                    }
                    dclDiasVencimiento = 0;
                }

                AntiguedadSaldoCXPContabilidad antiguedad = new AntiguedadSaldoCXPContabilidad()
                {
                    EmpresaId = ccs.Empresa.Id,
                    EmpresaClave = ccs.Empresa.Clave,
                    EmpresaNombre = ccs.Empresa.Nombre,
                    SucursalId = ccs.Sucursal.Id,
                    SucursalClave = ccs.Sucursal.Clave,
                    SucursalNombre = ccs.Sucursal.Nombre,
                    ProveedorId = ccs.Proveedor.Id,
                    ProveedorClave = ccs.Proveedor.Clave,
                    ProveedorNombre = ccs.Proveedor.Nombre,
                    FechaVencimiento = ccs.Fecha.Value,
                    Factura = ccs.Factura,
                    DiasVencimiento = dclDiasVencimiento,                    
                    ImporteVencido = dclVencido,
                    ImporteXVencer1 = dclXVencer1,
                    ImporteXVencer25 = dclXVencer5,
                    ImporteXVencerMas6 = dclXVencerMas5,
                    SaldoActual = ccs.Saldo,
                };
                listAntiguedadSaldos.Add(antiguedad);
            }

            // Agrego los saldos al reporte
            listRpt = listAntiguedadSaldos.Where(f => f.ImporteXVencerMas6 == 0).ToList();
            // Every row here has DiasVencimiento 0, so the last key ties. The stable sort
            // therefore keeps the earlier date order inside each EmpresaId and ProveedorId group.
            List<AntiguedadSaldoCXPContabilidad> listXVencerMas6 = listAntiguedadSaldos
                .Where(f => f.ImporteXVencerMas6 != 0)
                .OrderBy(f => f.EmpresaId)
                .ThenBy(f => f.ProveedorId)
                .ThenBy(f => f.DiasVencimiento)
                .ToList();

            // Collapses consecutive rows that share EmpresaId and ProveedorId into the first row
            // of the run. Amounts are added, and the last row's due date and days are kept.
            // Factura is cleared because the row now covers several invoices. For example, rows of
            // 100 and 50 become one row of 150.
            AntiguedadSaldoCXPContabilidad antiguedadAnterior = null;
            foreach (AntiguedadSaldoCXPContabilidad antiguedadActual in listXVencerMas6)
            {
                if (antiguedadAnterior == null)
                {
                    antiguedadAnterior = antiguedadActual;
                }
                else
                {
                    if (antiguedadAnterior.EmpresaId == antiguedadActual.EmpresaId
                        && antiguedadAnterior.ProveedorId == antiguedadActual.ProveedorId
                        )
                    {
                        antiguedadAnterior.ImporteXVencerMas6 = antiguedadAnterior.ImporteXVencerMas6 + antiguedadActual.ImporteXVencerMas6;
                        // These rows hold nothing in the other buckets, so the merged SaldoActual
                        // equals the summed six-or-more amount.
                        antiguedadAnterior.SaldoActual = antiguedadAnterior.ImporteXVencerMas6;
                        antiguedadAnterior.FechaVencimiento = antiguedadActual.FechaVencimiento;
                        antiguedadAnterior.Factura = "";
                        antiguedadAnterior.DiasVencimiento = antiguedadActual.DiasVencimiento;
                    }
                    else
                    {
                        listRpt.Add(antiguedadAnterior);
                        antiguedadAnterior = antiguedadActual;
                    }
                }
            }
            // Emits the last open group, which the loop never flushes. The variable stays null
            // when no row fell into the six-or-more bucket.
            if (antiguedadAnterior != null)
            {
                listRpt.Add(antiguedadAnterior);
            }

            
            // Same ordering rule as the summary report: Clave codes by default, supplier name for
            // Orden 2.
            listRpt = listRpt.OrderBy(f => f.EmpresaClave).ThenBy(f => f.SucursalClave).ThenBy(f => f.ProveedorClave).ToList();
            switch (parametros.Orden)
            {
                // Orden Nombre Proveedor
                case 2:
                    listRpt = listRpt.OrderBy(f => f.EmpresaClave).ThenBy(f => f.SucursalClave).ThenBy(f => f.ProveedorNombre).ToList();
                    break;


            }
            paramsRpt.ListObject = listRpt;
            paramsRpt.ListObject2 = null;
            paramsRpt.ListObject3 = null;
            HttpContext.Current.Session["ImpresionParametros"] = paramsRpt;
        }


        /// <summary>
        /// Lists every detail balance with a non-zero PorcentajeProntoPago as its own report row.
        /// No date cutoff is applied here.
        /// </summary>
        public void ObtenerAntiguedadSaldosProntoPago(rptContabilidadAntiguedadSaldosUI parametros)
        {
            IApplicationContext appContext = ContextRegistry.GetContext();
            IServiciosCarteraContabilidadCXPSaldo serviceCxPSaldo = (IServiciosCarteraContabilidadCXPSaldo)appContext.GetObject("ServiciosCarteraContabilidadCXPSaldo");
            IServiciosCarteraContabilidadCXPSaldoMensual serviceCxPSaldoMensual = (IServiciosCarteraContabilidadCXPSaldoMensual)appContext.GetObject("ServiciosCarteraContabilidadCXPSaldoMensual");
            ParametrosReporteDTO paramsRpt = new ParametrosReporteDTO();
            List<AntiguedadSaldoCXPContabilidad> listRpt = new List<AntiguedadSaldoCXPContabilidad>();

            string strSQLWhere = parametros.StrWhere;
            List<CarteraContabilidadCXPSaldo> listSaldos = serviceCxPSaldo.ObtenerSaldos(strSQLWhere, false);
            // The yyyyMMdd text sorts chronologically. The code sort below is stable, so this date
            // order survives within each company, branch and supplier.
            listSaldos = listSaldos.Where(f => f.PorcentajeProntoPago != 0).OrderBy(f => f.Fecha.Value.ToString("yyyyMMdd")).ToList();
            paramsRpt.Titulo = parametros.NombreReporte.ToUpper();//Nombre del reporte
            paramsRpt.TipoReporte = "true";//true : reporte, false : lista de despliegue
            paramsRpt.Entidad = "rptContabilidadAntiguedadSaldosCXPProntoPago";//Nombre del repor a utilizar
            paramsRpt.Hql = "";
            paramsRpt.OcultarEncabezados = false;
            paramsRpt.IsTotalesDetalles = "1";
            paramsRpt.NombrePantalla = "";
            paramsRpt.NumeroCeros = "";
            paramsRpt.Seleccion = JsonManager.ConvertObjectToJSON(parametros);
            paramsRpt.Rango = "";

            foreach (CarteraContabilidadCXPSaldo ccs in listSaldos)
            {

                // Agrego los saldos al reporte
                listRpt.Add(new AntiguedadSaldoCXPContabilidad()
                {
                    EmpresaId = ccs.Empresa.Id,
                    EmpresaClave = ccs.Empresa.Clave,
                    EmpresaNombre = ccs.Empresa.Nombre,
                    SucursalId = ccs.Sucursal.Id,
                    SucursalClave = ccs.Sucursal.Clave,
                    SucursalNombre = ccs.Sucursal.Nombre,
                    ProveedorId = ccs.Proveedor.Id,
                    ProveedorClave = ccs.Proveedor.Clave,
                    ProveedorNombre = ccs.Proveedor.Nombre,
                    Factura = ccs.Factura,
                    FechaVencimiento = ccs.Fecha.Value,
                    PorcentajeProntoPago = ccs.PorcentajeProntoPago,
                    SaldoActual = ccs.Saldo,
                });
            }


            listRpt = listRpt.OrderBy(f => f.EmpresaClave).ThenBy(f => f.SucursalClave).ThenBy(f => f.ProveedorClave).ToList();
            switch (parametros.Orden)
            {
                // Orden Nombre Proveedor
                case 2:
                    listRpt = listRpt.OrderBy(f => f.EmpresaClave).ThenBy(f => f.SucursalClave).ThenBy(f => f.ProveedorNombre).ToList();
                    break;
                // Orden 99 discards the grouping and lists rows purely by due date.
                case 99:
                    listRpt = listRpt.OrderBy(f => f.FechaVencimiento).ToList();
                    break;

            }


            paramsRpt.ListObject = listRpt;
            paramsRpt.ListObject2 = null;
            paramsRpt.ListObject3 = null;
            HttpContext.Current.Session["ImpresionParametros"] = paramsRpt;
        }

        #endregion

        /// <summary>
        /// Each public method delegates to its SL counterpart, where the rule or DAO call lives.
        /// </summary>
        public CarteraContabilidadCXP Save(CarteraContabilidadCXP entity)
        {
            return SaveSL(entity);
        }
        /// <summary>
        /// Returns null without writing anything when NoGeneraCarteraContabilidad reports true for
        /// the entity's Proveedor.Id. Callers must handle a null result.
        /// </summary>
        public CarteraContabilidadCXP SaveSL(CarteraContabilidadCXP entity)
        {
            IApplicationContext appContext = ContextRegistry.GetContext();
            IServiciosEmpresa servicesEmpresa = (IServiciosEmpresa)appContext.GetObject("ServiciosEmpresa");
            IServiciosProveedor serviceProveedor = (IServiciosProveedor)appContext.GetObject("ServiciosProveedor");

            CarteraContabilidadCXP item = null;
            if (!serviceProveedor.NoGeneraCarteraContabilidad(entity.Proveedor.Id))
            {
                item = _DAO.Save(entity);
            }

            return item;
        }

        public CarteraContabilidadCXP Update(CarteraContabilidadCXP entity)
        {
            return UpdateSL(entity);
        }
        public CarteraContabilidadCXP UpdateSL(CarteraContabilidadCXP entity)
        {
            IApplicationContext appContext = ContextRegistry.GetContext();
            IServiciosEmpresa servicesEmpresa = (IServiciosEmpresa)appContext.GetObject("ServiciosEmpresa");
            IServiciosProveedor serviceProveedor = (IServiciosProveedor)appContext.GetObject("ServiciosProveedor");
            // Requires "idEmpresa" in the session. A missing key makes ToString throw, and a
            // denied check throws VelleLioException with ERROR0001 before anything is written.
            bool esMiEmpresa = servicesEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!esMiEmpresa)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }

            CarteraContabilidadCXP item = null;
            // Applies the same supplier rule as SaveSL and persists through the DAO's Save,
            // returning null when the write is skipped.
            if (!serviceProveedor.NoGeneraCarteraContabilidad(entity.Proveedor.Id))
            {
                item = _DAO.Save(entity);
            }

            return item;
        }

        public CarteraContabilidadCXP FindById(long id)
        {
            return FindByIdSL(id);
        }
        public CarteraContabilidadCXP FindByIdSL(long id)
        {
            return _DAO.FindById(id);
        }

        public IList<CarteraContabilidadCXP> FindAll()
        {
            return FindAllSL();
        }
        public IList<CarteraContabilidadCXP> FindAllSL()
        {
            return _DAO.FindAll();
        }

        public void Delete(CarteraContabilidadCXP entity)
        {
            DeleteSL(entity);
        }
        public void DeleteSL(CarteraContabilidadCXP entity)
        {
            // Removal goes through the DAO's MakeTransient, with no access or supplier check on
            // this path.
            _DAO.MakeTransient(entity);
        }


        /// <summary>
        /// Totals importeabono for one invoice of a given company, branch and supplier, inside the
        /// current transaction.
        /// </summary>
        public decimal ObtenerImportePagadoFactura(int idEmpresa, int idSucusal, int idProveedor, string factura)
        {
            IApplicationContext appContext = ContextRegistry.GetContext();
            IServiciosBaseDatos basedatos = (IServiciosBaseDatos)appContext.GetObject("ServiciosBaseDatos");
            decimal dclRetorno = new decimal(0);
            // isnull turns the no-rows case into 0. Quotes in the invoice are doubled before it is
            // embedded in the SQL, and a null invoice is searched as an empty string. The unboxing
            // cast needs the scalar to come back as a decimal.
            dclRetorno = (decimal)basedatos.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase)
                            , "select isnull((select sum(importeabono) from tblCarteraContabilidadCXP where factura = '" + (factura ?? "").Replace("'", "''") + "' and idempresa = " + idEmpresa
                            + " and idSucursal = " + idSucusal + " and idProveedor = " + idProveedor + "),0)");
            return dclRetorno;
        }
        #endregion
    }
}
