/*
 * Builds the data for a bank reconciliation verification report. A Base64 JSON parameter string is
 * decoded into a filter object, which shapes a SQL query over reconciliation records joined with
 * series, levels, companies and branches. The query runs through the database service inside the
 * current transaction. Each returned row becomes a report line whose print line is split into a
 * major line and sublines, and the major line's name is looked up when it differs from the
 * previous row's. The lines are then re-sorted in memory and stored in the web session under two
 * keys, together with the report parameters.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;


using SuperADMINISTRADOR.Validation;
using Spring.Context;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;

using VelleLio.Base.Data;
using VelleLio.Base;
using VelleLio.Base.View;
using VelleLio.Base.Security;
using Spring.Context.Support;
using NHibernate;
using System.Web.UI.WebControls;


#endregion
namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosMovimientoTesoreria : ServiciosBarraBotones<SuperADMINISTRADOR.Core.MovimientoTesoreria, Int32>, IServiciosMovimientoTesoreria
    {
        #region Reporte VerificadorEstadoCuentaConciliacion

        /// <summary>
        /// Returns nothing: the results exist only in the session entries written at the end.
        /// parametrosSL is used twice, decoded to build the filters and kept raw inside the report
        /// parameters.
        /// </summary>
        public void ObtenerVerifConciliacionBancaria(string parametrosSL)
        {
            // The database service is resolved by the object name "ServiciosBaseDatos" from the
            // Spring context, before any parameter is parsed.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");


            SuperADMINISTRADOR.Core.rptVerificadorEstadoCuentaConciliacionUI entity = (SuperADMINISTRADOR.Core.rptVerificadorEstadoCuentaConciliacionUI)JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.Core.rptVerificadorEstadoCuentaConciliacionUI),
            EncryptionHelper.Base64Decode(parametrosSL));

            System.Data.DataTable conciliacionTable, dtlineaMayor;

            string filtro = "";
            string filtroConsolidado = "";
            string filtroSelecSucu = "";
            int itemRepetido = 0;
            int porcentajeCount = 0;
            int numeroSucursales = 0;

            // This one transaction is passed to the main query and to every major-line name
            // lookup, so all reads share it.
            System.Data.SqlClient.SqlTransaction trans = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            string consulta = string.Empty;
            string consultaLineaMayor = string.Empty;
            string consultaSaldo = string.Empty;
            string groupDet = string.Empty;
            System.Text.StringBuilder orderBySql = new System.Text.StringBuilder();

            IList<SuperADMINISTRADOR.Core.DiarioTotalPorDia> listaTotalesPorDia = new List<SuperADMINISTRADOR.Core.DiarioTotalPorDia>();

            #region filtros

            // Each non-empty level from 1 to 5 adds a FiltroQuery condition on its ctn column.
            // Level 1 is prefixed with a space and the others with " and ", so levels 1 and 3 give
            // " <level1> and <level3>".
            string filtroNiveles = "";

            /******** NIVEL 1 ********/
            if (!string.IsNullOrEmpty(entity.CuentaNivel1))
                filtroNiveles = filtroNiveles + " " + FiltroQuery("ctn.cuentaNivel1", entity.CuentaNivel1);
            /******** NIVEL 2 ********/
            if (!string.IsNullOrEmpty(entity.CuentaNivel2))
                filtroNiveles = filtroNiveles + " and " + FiltroQuery("ctn.cuentaNivel2", entity.CuentaNivel2);
            /******** NIVEL 3 ********/
            if (!string.IsNullOrEmpty(entity.CuentaNivel3))
                filtroNiveles = filtroNiveles + " and " + FiltroQuery("ctn.cuentaNivel3", entity.CuentaNivel3);
            /******** NIVEL 4 ********/
            if (!string.IsNullOrEmpty(entity.CuentaNivel4))
                filtroNiveles = filtroNiveles + " and " + FiltroQuery("ctn.cuentaNivel4", entity.CuentaNivel4);
            /******** NIVEL 5 ********/
            if (!string.IsNullOrEmpty(entity.CuentaNivel5))
                filtroNiveles = filtroNiveles + " and " + FiltroQuery("ctn.cuentaNivel5", entity.CuentaNivel5);

            #endregion
            #region Orden

            string ordenadoPrimeroPor = entity.OrdenadoPrimeroPor.ToString();

            string Filtro = entity.HQL;

            //0 Sin Movimientos y 1 con Movimiento
            int contenido = entity.Contenido;

            // The direction is fixed, so the SQL order becomes "e.Clave asc,s.Clave
            // asc,n.lineaImpresion asc,c.fecha asc".
            string direccion = "asc";

            int anio = DateTime.Now.Year;

            #endregion
            #region parametros

            SuperADMINISTRADOR.Core.ParametrosReporteDTO parametrosReporteDTO = new SuperADMINISTRADOR.Core.ParametrosReporteDTO();
            parametrosReporteDTO.Titulo = entity.Titulo + " " + entity.RangoFecha;
            parametrosReporteDTO.TipoReporte = "true";
            // Tipo 1 marks the report as the earlier-pending variant; any other value gives the
            // plain reconciliation entity.
            parametrosReporteDTO.Entidad = entity.Tipo == 1 ? "ConciliacionBancariaAnteriores" : "ConciliacionBancaria";
            parametrosReporteDTO.Hql = "";
            parametrosReporteDTO.OcultarEncabezados = false;
            parametrosReporteDTO.IsTotalesDetalles = entity.Contenido.ToString();
            parametrosReporteDTO.NombrePantalla = "";
            parametrosReporteDTO.NumeroCeros = "";
            parametrosReporteDTO.ExtraParams = parametrosSL;

            parametrosReporteDTO.Seleccion = parametrosSL;
            parametrosReporteDTO.Rango = "";
            #endregion
            orderBySql.Append(" order by ");
            orderBySql.Append(string.Format("{0} {1},{2} {1},{3} {1},{4} {1}", "e.Clave", direccion, "s.Clave", "n.lineaImpresion","c.fecha"));
            
            // entity.HQL starts the where clause as given. When it is empty, " where " is added;
            // otherwise " and " is added, so a non-empty value must already include its own where
            // keyword.
            Filtro += string.IsNullOrEmpty(Filtro) ? " where " : " and ";

            if (!string.IsNullOrEmpty(filtroNiveles))
                Filtro += filtroNiveles + " and ";

            // Tipo 1 keeps records dated before the start that are either unreconciled or were
            // reconciled inside the range. Style 112 renders dates as 8-digit year-month-day text,
            // so comparing them as strings follows calendar order.
            if (entity.Tipo == 1)
            {
                Filtro += string.Format(" (  convert(varchar,c.fecha,112)<'{0}'  and (conciliado = 0 or Convert(varchar,c.fechaConciliado,112) between '{0}' and '{1}') ) ",
                                                                                    entity.FechaInicio.ToString("yyyyMMdd"), entity.FechaFin.ToString("yyyyMMdd"));
            }
            else
            {
                // Any other Tipo keeps records whose date falls inside the range, with both ends
                // inclusive.
                Filtro += string.Format(" convert(varchar,c.fecha,112) between '{0}' and '{1}' ",
                                     entity.FechaInicio.ToString("yyyyMMdd"), entity.FechaFin.ToString("yyyyMMdd"));
            }

            // The loop below reads these columns by position from 0 to 24, so adding or moving a
            // column shifts every index it uses. The isnull defaults keep level columns from
            // coming back null when the left joins find no level.
            consulta = string.Format("select c.id,e.clave,e.nombre,s.clave,s.nombre,isnull(n.clave,0),isnull(n.nombre,''),isnull(n.lineaImpresion,''),isnull(n.numeroNivel,0),c.fecha,c.referencia,c.saldoAnterior," +
                "c.cargo,c.abono,c.conciliado,c.tipo,c.numeroCheque,c.concepto,c.orden "+
                " ,se.id ,se.clave ,se.nombre ,isnull(numRef,0) ,isnull(c.automatica,0) ,isnull(c.poliza,'') "+
                " from tblConciliacionesBancarias as c " +
                " inner join tblIndicacionConciliacionSeries se on se.id = c.idSerie "+
                " left join tblCuentasTesoreriaNivel as ctn on ctn.idNivel = c.idct " +
                "    left join tblNiveles as n on n.id = c.idct " +
                "  inner join tblEmpresas as e on e.id = c.idEmpresa  " +
                "  inner join tblSucursales as s on s.id = c.idSucursal ");
            consulta += Filtro;
            consulta += orderBySql;

            conciliacionTable = serviciosBaseDatos.ObtenerDataTable(trans, consulta);

            List<rptConciliacionBancariaEnt> listaLineas = new List<rptConciliacionBancariaEnt>();

            // An empty result leaves listaLineas empty, and that empty list is still written to
            // the session.
            if (conciliacionTable.Rows.Count > 0)
            {
                int index = 0;
                foreach (DataRow dr in conciliacionTable.Rows)
                {
                    var linea = new rptConciliacionBancariaEnt();
                    // Columns read without a check (0–10 and 19–24) must hold values that parse.
                    // The numeric and date parses use the current culture.
                    linea.Id = long.Parse(dr[0].ToString());
                    linea.EmpresaClave = int.Parse(dr[1].ToString());
                    linea.EmpresaNombre = dr[2].ToString();
                    linea.SucursalClave = int.Parse(dr[3].ToString());
                    linea.SucursalNombre = dr[4].ToString();
                    linea.CuentaTesoreriaClave = Convert.ToInt32(dr[5]);
                    linea.CuentaTesoreriaNombre = dr[6].ToString();
                    linea.LineaImpresion = dr[7].ToString();
                    linea.NumeroNivel = Convert.ToInt32(dr[8]);
                    linea.Fecha = DateTime.Parse(dr[9].ToString());
                    linea.Referencias = dr[10].ToString();
                    // Columns 11–18 are checked first because a DBNull converts to an empty
                    // string; an empty column leaves the property at its default.
                    if (!string.IsNullOrEmpty(dr[11].ToString())) linea.SaldoAnterior = decimal.Parse(dr[11].ToString());
                    // Column 13 (abono) fills ImporteEgreso and column 12 (cargo) fills
                    // ImporteIngreso.
                    if (!string.IsNullOrEmpty(dr[13].ToString())) linea.ImporteEgreso = decimal.Parse(dr[13].ToString());
                    if (!string.IsNullOrEmpty(dr[12].ToString())) linea.ImporteIngreso = decimal.Parse(dr[12].ToString());
                    // The bit column converts to "True" or "False", which is the text bool.Parse
                    // accepts.
                    if (!string.IsNullOrEmpty(dr[14].ToString())) linea.Conciliado = bool.Parse(dr[14].ToString());
                    if (!string.IsNullOrEmpty(dr[15].ToString())) linea.Tipo = int.Parse(dr[15].ToString());
                    if (!string.IsNullOrEmpty(dr[16].ToString())) linea.NumeroCheque = int.Parse(dr[16].ToString());
                    if (!string.IsNullOrEmpty(dr[17].ToString())) linea.Concepto = dr[17].ToString();
                    if (!string.IsNullOrEmpty(dr[18].ToString())) linea.Orden = int.Parse(dr[18].ToString());
                    linea.Automatica = Convert.ToBoolean(dr[23]);
                    linea.Poliza = dr[24].ToString();
                    if (linea.LineaImpresion != null)
                    {
                        // The print line is split on single spaces: the first piece is the major
                        // line and the rest are joined as sublines. For example, "1102 03 07"
                        // gives LineaMayor "1102" and SubLineas "03 07 ", and the trailing space
                        // is trimmed further down.
                        linea.LineaMayor = linea.LineaImpresion.Split(' ')[0];
                        for (int i = 1; i < linea.LineaImpresion.Split(' ').Count(); i++)
                        {
                            linea.SubLineas = linea.SubLineas + linea.LineaImpresion.Split(' ')[i] + " ";
                        }
                        // The first row always looks up its major-line name. Later rows look it up
                        // only when their major line differs from the previous row's, so the name
                        // is set only on the first row of each run of equal major lines.
                        if (listaLineas.Count() == 0)
                        {
                            // Apostrophes are doubled to keep the SQL literal valid. If several
                            // rows match, the last one's name wins; if none match, the name stays
                            // unset.
                            dtlineaMayor = serviciosBaseDatos.ObtenerDataTable(trans, "select nombre from tblCuentasTesoreriaNivel as ctn inner join tblNiveles as n on n.id =  ctn.idNivel where clave ='" + linea.LineaMayor.Replace("'", "''") + "'");
                            foreach (DataRow dr2 in dtlineaMayor.Rows)
                            {
                                linea.LineaMayorNombre = dr2[0].ToString();
                            }
                        }
                        if (listaLineas.Count() >= 1)
                        {
                            // index grows with each added line, so index - 1 is always the line
                            // added just before this one.
                            if (listaLineas[index - 1].LineaMayor != linea.LineaMayor)
                            {
                                dtlineaMayor = serviciosBaseDatos.ObtenerDataTable(trans, "select nombre from tblCuentasTesoreriaNivel as ctn inner join tblNiveles as n on n.id =  ctn.idNivel where clave ='" + linea.LineaMayor.Replace("'", "''") + "'");
                                foreach (DataRow dr2 in dtlineaMayor.Rows)
                                {
                                    linea.LineaMayorNombre = dr2[0].ToString();
                                }
                            }
                        }
                        linea.SubLineas = linea.SubLineas.TrimEnd();
                    }
                    // When the reference is empty, the concept serves as the description.
                    linea.Descripcion = string.IsNullOrEmpty(linea.Referencias) ? linea.Concepto : linea.Referencias;
                    linea.SerieId = Convert.ToInt32(dr[19]);
                    linea.SerieClave = Convert.ToInt32(dr[20]);
                    linea.SerieNombre = dr[21].ToString();
                    linea.numRef = Convert.ToInt32(dr[22]);
                    listaLineas.Add(linea);
                    index++;
                }
            }

            /*FILTROS QUE NECESITAN TODA  LA INFORMACIÓN*/
            if (entity.Tipo == 1) listaLineas = listaLineas.OrderBy(P => P.EmpresaClave).ThenBy(P => P.SucursalClave).ThenBy(P => P.LineaMayor).ThenBy(P => P.Orden).ToList();
            else listaLineas = listaLineas.OrderBy(P => P.EmpresaClave).ThenBy(P => P.SucursalClave).ThenBy(P=>P.LineaMayor).ThenBy(P => P.SubLineas).ThenBy(P => P.Fecha).ToList();

            // Both session keys are overwritten on every call, replacing whatever an earlier
            // report stored for this session.
            System.Web.HttpContext.Current.Session["ImpresionListObject"] = listaLineas;
            System.Web.HttpContext.Current.Session["ImpresionParametros"] = parametrosReporteDTO;
        }
        #endregion
    }
}
