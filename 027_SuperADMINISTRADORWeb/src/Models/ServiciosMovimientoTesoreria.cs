/*
 * Serves bank-reconciliation listings for treasury by running raw SQL against
 * tblConciliacionesBancarias and mapping each result row, by column position, into view objects.
 * Both query methods get the ServiciosBaseDatos service from the Spring context. Both reuse the
 * current transaction that NHibernateHelper holds for the session's database, so they must run
 * where such a transaction exists. ObtenerTotalesMensualesEllos lists nonzero abonos of tipo 2 and
 * labels each date with help from DiaDeLaSemana. ObtenerMovimientosDelPeriodoConciliados picks a
 * period's movements by a tipo-driven rule, then overwrites the first movement's opening balance
 * with a value from a second query.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NHibernate;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Base.Data;
using VelleLio.Base.View;
using System.Data;
using Spring.Context;
using Spring.Context.Support;
using System.Data.SqlClient;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosMovimientoTesoreria : ServiciosBarraBotones<MovimientoTesoreria, int>, IServiciosMovimientoTesoreria
    {
        #region Constructor

        /// <summary>
        /// The same DAO instance that is handed to the base constructor, kept here with its
        /// treasury-movement interface type.
        /// </summary>
        private readonly IMovimientoTesoreriaDAO _DAO;

        public ServiciosMovimientoTesoreria(IMovimientoTesoreriaDAO dao) : base(dao)
        {
            this._DAO = dao;
        }
        #endregion
        protected IList<string> _movimientoSinModificar = new List<string>();
        /// <summary>
        /// Supplies currentDataBase, whose string form selects which database's current transaction
        /// the queries join.
        /// </summary>
        private SessionManager sm = new SessionManager();
        private PermisoEmpresa PermisoEmpresa = new PermisoEmpresa();
        #region Listas
        /// <summary>
        /// The caller's where text is pasted right after the fixed "where tipo = 2 and cb.abono !=
        /// 0" clause and before the ORDER BY, so it must be empty or begin with "and". It is
        /// concatenated as given, with no escaping. Rows come back sorted by empresa clave,
        /// sucursal clave, date and bank name.
        /// </summary>
        public IList<TotalesMensualesEllos> ObtenerTotalesMensualesEllos(string where, string fechaInicio)
        {
            IApplicationContext appContext = ContextRegistry.GetContext();
            IServiciosBaseDatos _servBase = (IServiciosBaseDatos)appContext.GetObject("ServiciosBaseDatos");
            DataTable dtMovimientos;
            SqlTransaction trans = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            string order = " order by e.clave asc, s.clave asc, fecha asc, n.nombre asc"; 
            string select = @" select e.clave,e.nombre,s.clave,s.nombre,  fecha, n.nombre, cb.abono, cb.referencia, cb.concepto
                      from tblConciliacionesBancarias as cb 
                      inner join tblNiveles as n on n.id = cb.idCT 
                      inner join tblEmpresas as e on e.id = cb.idEmpresa
                      inner join tblSucursales as s on s.id  = cb.idSucursal
where  tipo = 2 and cb.abono != 0 ";
            dtMovimientos = _servBase.ObtenerDataTable(trans, select + where + order);
            List<TotalesMensualesEllos> listaTotales = new List<TotalesMensualesEllos>();
            if (dtMovimientos.Rows.Count > 0)
            {
                TotalesMensualesEllos totalesEllos;
                foreach (DataRow dRow in dtMovimientos.Rows)
                {
                    totalesEllos = new TotalesMensualesEllos();
                    // Columns are read by position in the select list: 0-1 empresa, 2-3 sucursal,
                    // 4 fecha, 5 level name, 6 abono, 7 referencia, 8 concepto. A null column
                    // becomes an empty string through DBNull.ToString(), so these int, DateTime
                    // and decimal parses throw on it.
                    totalesEllos.EmpresaClave = int.Parse(dRow[0].ToString());
                    totalesEllos.EmpresaNombre = dRow[1].ToString();
                    totalesEllos.SucursalClave = int.Parse(dRow[2].ToString());
                    totalesEllos.SucursalNombre = dRow[3].ToString();
                    totalesEllos.Fecha = DateTime.Parse(dRow[4].ToString());
                    totalesEllos.BancoNombre = dRow[5].ToString();
                    totalesEllos.Importe = decimal.Parse(dRow[6].ToString());
                    totalesEllos.Referencia = dRow[7].ToString();
                    totalesEllos.Concepto = dRow[8].ToString();
                    totalesEllos.MesNombre = obtenerNombreMes(totalesEllos.Fecha.Month);
                    totalesEllos.Mes = totalesEllos.Fecha.Month;
                    totalesEllos.Anio = totalesEllos.Fecha.Year;
                    totalesEllos.Dia = totalesEllos.Fecha.Day;
                    // Builds a display label from the weekday name, the day padded to two digits
                    // (5 becomes "05"), then " de " plus the month name and " del " plus the year.
                    totalesEllos.DiaNombre = DiaDeLaSemana(totalesEllos.Fecha) + " " + totalesEllos.Fecha.Day.ToString().PadLeft(2, '0') + " de " + obtenerNombreMes(totalesEllos.Fecha.Month) + " del " + totalesEllos.Fecha.Year.ToString();
                    
                    listaTotales.Add(totalesEllos);
                }
            }
            return listaTotales;
        }

        /// <summary>
        /// Maps DayOfWeek to its Spanish name. The empty-string default is reached only for values
        /// outside the seven defined days, such as an out-of-range cast.
        /// </summary>
        public string DiaDeLaSemana(DateTime fecha)
        {
            switch (fecha.DayOfWeek)
            {
                case DayOfWeek.Sunday:
                    return "Domingo";
                case DayOfWeek.Monday:
                    return "Lunes";
                case DayOfWeek.Tuesday:
                    return "Martes";
                case DayOfWeek.Wednesday:
                    return "Miercoles";
                case DayOfWeek.Thursday:
                    return "Jueves";
                case DayOfWeek.Friday:
                    return "Viernes";
                case DayOfWeek.Saturday:
                    return "Sábado";
                default:
                    return string.Empty;
            }
        }
        
        /// <summary>
        /// tipo chooses the date rule. With 1 or 2, rows of that tipo dated inside the period are
        /// kept. With 15 or 25, rows of tipo 1 or 2 respectively are kept if they are dated inside
        /// the period, or dated earlier and either still unreconciled or reconciled inside it. With
        /// any other value there is no tipo filter, and only those earlier
        /// pending-or-reconciled-in-period rows are kept.
        /// </summary>
        public IList<ConciliacionBancaria> ObtenerMovimientosDelPeriodoConciliados(int idEmp, int idSuc, int idCuenTeso, int idSerie, string fechaInicio, string fechaFin, int tipo, bool NoMostrarTooltip)
        {
            IApplicationContext appContext = ContextRegistry.GetContext();
            IServiciosBaseDatos _servBase = (IServiciosBaseDatos)appContext.GetObject("ServiciosBaseDatos");
            DataTable dtMovimientos;
            SqlTransaction trans = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            // Dates are compared as text against CONVERT(varchar, ..., 112), which yields
            // yyyymmdd, so fechaInicio and fechaFin need that same format for BETWEEN and < to
            // order correctly.
            string fechaInicioSql = EscaparTextoSql(fechaInicio);
            string fechaFinSql = EscaparTextoSql(fechaFin);

            string where = "";
            
            where = " where 1=1 ";
            if (tipo == 2 || tipo == 1)
            {
                where += string.Format(" and tipo = {0} and convert(varchar,cb.fecha,112) between '{1}' and '{2}' ", tipo, fechaInicioSql, fechaFinSql);
            }
            else if (tipo == 15 || tipo == 25)
            {
                where += string.Format(" and cb.tipo = {2}  and ( CONVERT(varchar,cb.fecha,112) between '{0}' and '{1}' or (CONVERT(varchar,cb.fecha,112) < '{0}' and (cb.conciliado = 0 or CONVERT(varchar,cb.fechaConciliado,112) between '{0}' and '{1}')))", fechaInicioSql, fechaFinSql, tipo == 15 ? "1" : "2");
            }
            else 
            {
                where += string.Format(" and convert(varchar,cb.fecha,112) < '{0}'  and (conciliado = 0 or convert(varchar,cb.fechaConciliado,112) between '{0}' and '{1}' )", fechaInicioSql, fechaFinSql);
            }
            where += string.Format(" and cb.idEmpresa={0} and cb.idCT={1} and cb.idSerie={2} ", idEmp, idCuenTeso, idSerie);

            string order = " order by cb.fecha ";
            // The select returns 33 columns, indexed 0 to 32, and the mapping below depends on
            // this exact order. The series join is inner, so rows without a matching series are
            // dropped; the other joins are left joins and can yield nulls. ISNULL turns a missing
            // automatica and idCapturaPolizaDetalle into 0, and a missing sucursalOrigen into the
            // sucursal clave.
            string select = @" select cb.id,e.id, e.clave, e.nombre,s.id,s.clave,s.nombre,cb.fecha,cb.referencia,cb.saldoAnterior,cb.cargo,cb.abono,cb.conciliado,cb.movimientoTesDetalle,cb.tipo,cb.idCT,cb.numeroCheque,cb.concepto,numRef,tipo,orden,poliza,totalCargoNosotros,totalAbonoNosotros,totalCargoEllos,totalAbonoEllos ,cb.fechaConciliado ,se.Id ,se.Clave ,se.Nombre ,isnull(cb.automatica,0) ,isnull(cb.sucursalOrigen,s.clave) ,isnull(cb.idCapturaPolizaDetalle,0)  from tblConciliacionesBancarias as cb  inner join tblIndicacionConciliacionSeries se on se.id = cb.idSerie  left join tblMovimientosTesoreria as mt on mt.id = cb.movimientoTesDetalle  left join tblEmpresas as e on cb.idEmpresa = e.id  left join tblSucursales as s on s.id = cb.idSucursal  left join tblNiveles as n on n.id = cb.idct ";

            string sql = select + where + order;

            dtMovimientos = _servBase.ObtenerDataTable(trans, sql);
            List<ConciliacionBancaria> lstMovimientos = new List<ConciliacionBancaria>();
            if (dtMovimientos.Rows.Count > 0)
            {
                foreach (DataRow row in dtMovimientos.Rows)
                {
                    ConciliacionBancaria conciliacionBancaria = new ConciliacionBancaria();

                    conciliacionBancaria.Id = int.Parse(row[0].ToString());
                    // Each IsNullOrEmpty guard skips a null column, which arrives as an empty
                    // string, and leaves that property at its default instead of failing the
                    // parse. The empresa and sucursal objects are created only when their id
                    // column is present.
                    if (!string.IsNullOrEmpty(row[1].ToString())) conciliacionBancaria.Empresa = new EmpresaDTO() { Id = int.Parse(row[1].ToString()), Clave = int.Parse(row[2].ToString()), Nombre = row[3].ToString() };
                    if (!string.IsNullOrEmpty(row[4].ToString())) conciliacionBancaria.Sucursal = new SucursalDTO() { Id = int.Parse(row[4].ToString()), Clave = int.Parse(row[5].ToString()), Nombre = row[6].ToString() };

                    conciliacionBancaria.Fecha = DateTime.Parse(row[7].ToString());
                    conciliacionBancaria.Referencia = row[8].ToString();
                    if (!string.IsNullOrEmpty(row[9].ToString())) conciliacionBancaria.SaldoAnterior = decimal.Parse(row[9].ToString());
                    if (!string.IsNullOrEmpty(row[10].ToString())) conciliacionBancaria.Cargo = decimal.Parse(row[10].ToString());
                    if (!string.IsNullOrEmpty(row[11].ToString())) conciliacionBancaria.Abono = decimal.Parse(row[11].ToString());
                    if (!string.IsNullOrEmpty(row[12].ToString())) conciliacionBancaria.Conciliado = bool.Parse(row[12].ToString());

                    if (!string.IsNullOrEmpty(row[15].ToString())) conciliacionBancaria.Ct = new CuentaTesoreriaNivel()
                    {
                        Id = int.Parse(row[15].ToString())
                    };
                    if (!string.IsNullOrEmpty(row[16].ToString())) conciliacionBancaria.NumeroCheque = int.Parse(row[16].ToString());
                    conciliacionBancaria.Concepto = row[17].ToString();

                    if (!string.IsNullOrEmpty(row[18].ToString())) conciliacionBancaria.NumRef = int.Parse(row[18].ToString());
                    // Column 19 is the unqualified tipo; columns 13 and 14 are not mapped.
                    if (!string.IsNullOrEmpty(row[19].ToString())) conciliacionBancaria.Tipo = int.Parse(row[19].ToString());

                    if (!string.IsNullOrEmpty(row[20].ToString())) conciliacionBancaria.Orden = int.Parse(row[20].ToString());
                    if (!string.IsNullOrEmpty(row[21].ToString())) conciliacionBancaria.Poliza = row[21].ToString();
                    if (!string.IsNullOrEmpty(row[22].ToString())) conciliacionBancaria.TotalCargoNosotros = decimal.Parse(row[22].ToString());
                    if (!string.IsNullOrEmpty(row[23].ToString())) conciliacionBancaria.TotalAbonoNosotros = decimal.Parse(row[23].ToString());
                    if (!string.IsNullOrEmpty(row[24].ToString())) conciliacionBancaria.TotalCargoEllos = decimal.Parse(row[24].ToString());
                    if (!string.IsNullOrEmpty(row[25].ToString())) conciliacionBancaria.TotalAbonoEllos = decimal.Parse(row[25].ToString());

                    // fechaConciliado is tested against DBNull directly and stays unset when null.
                    if (row[26].GetType() != typeof(System.DBNull))
                    {
                        conciliacionBancaria.FechaConciliacion = Convert.ToDateTime(row[26]);
                    }
                    // Columns 27 to 32 are converted without guards. The series values come from
                    // the inner join, and the ISNULL wrappers supply defaults for the rest.
                    conciliacionBancaria.Serie = new IndicacionConciliacionSerie() { Id = Convert.ToInt32(row[27]), Clave = Convert.ToInt32(row[28]), Nombre = row[29].ToString() };
                    conciliacionBancaria.Automatica = Convert.ToBoolean(row[30]);
                    conciliacionBancaria.SucursalOrigen = Convert.ToInt32(row[31]);

                    // The caller's tooltip flag is copied onto every row.
                    conciliacionBancaria.NoMostrarTooltip = NoMostrarTooltip;

                    conciliacionBancaria.IdCapturaPolizaDetalle = Convert.ToInt64(row[32]);

                    lstMovimientos.Add(conciliacionBancaria);
                }

                // Runs only when the main query returned rows, so lstMovimientos[0] exists. It
                // fetches one saldoAnterior above zero for the same empresa, CT, serie and period,
                // and writes it over the first movement's SaldoAnterior. TOP 1 means the loop sees
                // at most one row. This query compares tipo with the argument exactly as passed.
                sql = "select top 1 saldoAnterior from tblConciliacionesBancarias where  saldoAnterior > 0 and tipo = " + tipo + " and  idEmpresa =  " + idEmp + "  and idCT  = " + idCuenTeso + " and idSerie="+idSerie+" and (convert(varchar,fecha,112) between '"+fechaInicioSql+"' and '"+fechaFinSql+"') ";
                dtMovimientos = _servBase.ObtenerDataTable(trans, sql);
                if (dtMovimientos.Rows.Count > 0)
                {
                    foreach (DataRow row in dtMovimientos.Rows)
                    {
                        if (!string.IsNullOrEmpty(row[0].ToString())) lstMovimientos[0].SaldoAnterior = decimal.Parse(row[0].ToString());
                    }
                }
            }
            // Empty when the main query found no rows; in that case the balance query never runs.
            return lstMovimientos;
        }
        #endregion
    }
}
