/*
 * Supplies business operations for physical inventory count movements: stamping a movement and its
 * detail lines with the server clock, building a report that compares counts with earlier
 * adjustments, and passing basic persistence to _DAO. The report method reads one pipe-separated
 * parameter string and builds a SQL query from it, with date, filter, product-line and ordering
 * clauses. It runs that query through the ServiciosBaseDatos object taken from the Spring context
 * and maps each returned row into a CapturasMovimientosInventariosFisicoConAjustes. For every row
 * it then runs a second query on the same SqlTransaction to collect earlier applied adjustments
 * for that article, fills up to twenty adjustment slots and derives totals from them.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Collections.Generic;
using System.Data;
using System.Text;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using VelleLio.Base.Data;
using VelleLio.Base.Utils;
using VelleLio.Base.View;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using Spring.Context;
using System.Data.SqlClient;
using System.Collections;

namespace SuperADMINISTRADOR.Web.Models
{   
    /// <summary>
    /// Proporciona la lógica de negocios de la clase Captura de Movimientos de Inventario Físico 
    /// </summary>    
    public partial class ServiciosMovimientosInventarioFisico : ServiciosBarraBotones<MovimientosInventarioFisico, long>, IServiciosMovimientosInventarioFisico, IGenericServices<MovimientosInventarioFisico, long>
    {
        #region operacion

        /// <summary>
        /// Replaces the time part of the movement's date with the current server clock. The
        /// resulting value is copied into Fecha and Hora of the header and of every detail line, so
        /// all of them carry one identical timestamp. The instance is changed in place and also
        /// returned. The detail collection is enumerated, so it must not be null.
        /// </summary>
        public MovimientosInventarioFisico PonerHoraServidor(MovimientosInventarioFisico mit)
        {
            string horaactual = string.Empty;
            DateTime fechadocumento = DateTime.Now;
            DateTime fechacompleta = DateTime.Now;

            // The "0#" format pads each component to two digits, e.g. 7 hours gives "07", so the
            // joined text reads like "07:05:09" (hours, minutes, seconds).
            var horas = fechadocumento.TimeOfDay.Hours.ToString("0#");
            var minutos = fechadocumento.TimeOfDay.Minutes.ToString("0#");
            var segundos = fechadocumento.TimeOfDay.Seconds.ToString("0#");
            
            horaactual = horas + ":" + minutos + ":" + segundos;

            // Joins the short date string of Tools.ConvertirFechaSinHora(mit.Fecha) with the time
            // text and parses the result back. ToShortDateString and DateTime.Parse both use the
            // current culture, so the date text written here is read back with the same pattern.
            fechadocumento = DateTime.Parse(Tools.ConvertirFechaSinHora(mit.Fecha).ToShortDateString() + " " + horaactual);

            mit.Hora = fechadocumento;
            mit.Fecha = fechadocumento;

            // Detail lines receive exactly the same value as the header, keeping header and lines
            // in step.
            foreach (MovimientosInventarioFisicoDetalle mitd in mit.MovimientosInventarioFisicoDetalle)
            {
                mitd.Hora = fechadocumento;
                mitd.Fecha = fechadocumento;

            }

            return mit;
        }

        /// <summary>
        /// Builds the capture-versus-adjustments report. parametros is split on '|' and read by
        /// position, so it needs at least 21 fields (indices 0 to 20) or GetValue throws. This
        /// method uses indices 1 and 2 for the date range, 4 to 6 for ordering, 17 for product-line
        /// levels, 19 for filter lists and 20 as an optional start date for adjustments.
        /// </summary>
        public IList<CapturasMovimientosInventariosFisicoConAjustes> ObtenerListaCapturasyAjustesdeInventarioFisico(string parametros)
        {
            #region declaraciones

            // Resolves ServiciosBaseDatos from the Spring registry. That object executes both the
            // main query and the per-row adjustment query below.
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos srvBase = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            // The transaction obtained here is passed to every ObtenerDataTable call, so the main
            // query and all adjustment queries run on the same SqlTransaction.
            SqlTransaction scope = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            IList<CapturasMovimientosInventariosFisicoConAjustes> ListaRegresar = new List<CapturasMovimientosInventariosFisicoConAjustes>();
            string[] arreglop = parametros.Split('|');
            string parametroEmp = arreglop.GetValue(0).ToString();
            string parametroFD = arreglop.GetValue(1).ToString();
            string parametroFH = arreglop.GetValue(2).ToString();
            string parametroag1 = arreglop.GetValue(3).ToString();
            string parametroag2 = arreglop.GetValue(4).ToString();
            string parametroag3 = arreglop.GetValue(5).ToString();
            string parametroag4 = arreglop.GetValue(6).ToString();
            string parametroag5 = arreglop.GetValue(7).ToString();
            string parametroDbo = arreglop.GetValue(8).ToString();
            string parametroCons = arreglop.GetValue(9).ToString();
            string parametroImp = arreglop.GetValue(10).ToString();
            string parametroCla = arreglop.GetValue(11).ToString();
            string parametroMar = arreglop.GetValue(12).ToString();
            string parametroPro = arreglop.GetValue(13).ToString();
            string parametroCate = arreglop.GetValue(14).ToString();
            string parametroAs = arreglop.GetValue(15).ToString();
            string parametrzEmp = arreglop.GetValue(16).ToString();
            string parametroLineas = arreglop.GetValue(17).ToString();
            string parametroFila = arreglop.GetValue(18).ToString();
            string parametroFFila = arreglop.GetValue(19).ToString();
            string parametroAjus = arreglop.GetValue(20).ToString();


            string parame = string.Empty;

            // Builds the product-line conditions from field 17. Its '~'-separated segments map by
            // position to levels 1 to 5.
            if (!string.IsNullOrEmpty(parametroLineas))
            {
                string[] parameLin = parametroLineas.Split('~');
                if (parameLin.Length > 0)
                {
                    int para = 0;
                    for (int i = 0; i < parameLin.Length; i++)
                    {
                        // para is incremented before the empty check, so an empty segment still
                        // takes up its level. For example, "~3,4" skips level 1 and yields "and
                        // lin.lineaNivel2 in (3,4)". Segments past the fifth match no case and are
                        // ignored.
                        para = para + 1;
                        if (!string.IsNullOrEmpty(parameLin[i]))
                        {
                            switch (para)
                            {
                                case 1:
                                    // The segment is placed as-is inside IN (...), so it must
                                    // already be a comma-separated list that is valid SQL.
                                    parame = parame + "  and lin.lineaNivel1 in  (" + parameLin[i] + ") ";
                                    break;
                                case 2:
                                    parame = parame + "  and lin.lineaNivel2 in  (" + parameLin[i] + ") ";
                                    break;
                                case 3:
                                    parame = parame + "  and lin.lineaNivel3 in  (" + parameLin[i] + ") ";
                                    break;
                                case 4:
                                    parame = parame + "  and lin.lineaNivel4 in  (" + parameLin[i] + ") ";
                                    break;
                                case 5:
                                    parame = parame + "  and lin.lineaNivel5 in  (" + parameLin[i] + ") ";
                                    break;
                            }
                        }
                    }

                }

            }
            // Both bounds are parsed with the current culture and rewritten as yyyyMMdd. This
            // matches style 112 of the SQL CONVERT used in the WHERE clause.
            string desde = Convert.ToDateTime(parametroFD).ToString("yyyyMMdd");
            string hasta = Convert.ToDateTime(parametroFH).ToString("yyyyMMdd");
            // The default is a one-element array holding an empty string, so the normal[0] test
            // below works when field 19 is empty.
            string[] normal = { "" };

            if (!string.IsNullOrEmpty(parametroFFila))
            {
                // Positions in the '~' list are: 0 empresa claves, 1 sucursales, 2 cuentas de
                // inventario, 3 article clave, 4 folios, 7 proveedores and 8 categorías. Positions
                // 5 and 6 are not read. Each later position has a length check, so a shorter list
                // simply leaves out those filters.
                string[] as1 = parametroFFila.Split('~');
                normal = as1;

            }
            StringBuilder hql = new StringBuilder();
            hql.Append("  ");
            // The order of the SELECT columns fixes the indexes read in the mapping loop. Columns
            // 0–17 hold identifiers, claves and names, 18–23 quantities and amounts, and 24–36
            // header and detail extras. Adding or moving a column shifts every index after it.
            hql.Append("  select e.Id, e.Clave, e.Nombre, s.Id, s.Clave, s.Nombre, ci.id, ci.Clave, ci.Nombre, mi.Fecha, ces.Clave, ces.Nombre, ni.Clave, ni.Nombre,ni.LineaImpresion, aso.id,aso.Clave, aso.Nombre ,   ");
            // The products ConteoFisico*Costo and Diferencia*Costo are computed in SQL and arrive
            // as columns 21 and 23. ImporteDiferencia later comes from column 23.
            hql.Append("  mid.ExistenciaSistema, mid.Costo, mid.ConteoFisico, (mid.ConteoFisico * mid.Costo), mid.Diferencia, (mid.Diferencia * mid.Costo),   ");
            hql.Append("  mi.Folio, mi.Aplicado,mi.FechaAplicado, mi.HoraAplicado, mi.Observaciones, mi.FechaCancelado, ca.Clave, ca.Nombre,  mid.Conversion,aso.CodigoEspecialProveedor,  mid.PendienteporSurtir,  mid.Id ,mid.observacionesRenglon    ");
            // The query starts from the detail table, so each result row is one detail line. Every
            // other table is attached with a left join.
            hql.Append("  from tblMovimientosInventarioFisicoDetalle as mid   ");
            hql.Append("  left join tblMovimientosInventarioFisico as mi on mi.id = mid.idMovimientoFisico  ");
            hql.Append("  left join tblEmpresas as e on e.id = mi.idEmpresa  ");
            hql.Append("  left join tblSucursales as s  on s.id = mi.idSucursal   ");
            hql.Append("  left join tblCuentasInventario as ci on ci.id = mi.idCuentaInventario  ");
            hql.Append("  left join tblArticulos as aso on aso.id = mid.idArticuloServicio  ");
            hql.Append("  left join tblConceptoEntradaSalida as ces on ces.id = mid.idConceptoEntradaSalida  ");
            hql.Append("  left join tblLineas as li on li.idNivel = aso.idLinea  ");
            hql.Append("  left join tblNiveles as ni on ni.id = aso.idLinea  ");
            hql.Append("  left join tblCategoriasArticulos as ca on ca.id = aso.idCategoria  ");
            hql.Append("  left join tblProveedores as pro  on pro.id = aso.proveedorAsignado   ");
            hql.Append("  ");
            hql.Append(" where ");
            // Style 112 renders the date as yyyyMMdd text. Strings of equal length in that format
            // sort the same way as the dates, so both days are included whatever the time of day.
            hql.Append("  convert(varchar,mi.fecha,112) >='" + desde + "' ");
            hql.Append("  and  convert(varchar,mi.fecha,112) <='" + hasta + "' ");
            //Parametro Empresa
            if (!string.IsNullOrEmpty(normal[0].ToString()))
            {
                // Each list from field 19 is inserted unquoted into IN (...), so it must already
                // be in valid SQL list form, e.g. "1,2".
                hql.Append("  AND e.clave in (" + normal[0].ToString() + ") ");
            }


            //Parametro Sucursales
            if (normal.Length >= 2 && !string.IsNullOrEmpty(normal[1].ToString()))
            {
                hql.Append("  AND s.clave  in (" + normal[1].ToString() + ") ");
            }
            //Parametro Couentas de Inventario
            if (normal.Length >= 3 && !string.IsNullOrEmpty(normal[2].ToString()))
            {
                hql.Append("  AND ci.clave  in (" + normal[2].ToString() + ") ");
            }

            //Parametros de Articulos
            if (normal.Length >= 4)
            {
                if (!string.IsNullOrEmpty(normal[3].ToString()))
                {
                    // Unlike the other filters, the article value is wrapped in single quotes, so
                    // this position holds a single clave rather than a list.
                    hql.Append("  AND aso.clave in ('" + normal[3].ToString() + "') ");
                }
            }
            //Parametros de Folio
            if (normal.Length >= 5)
            {
                if (!string.IsNullOrEmpty(normal[4].ToString()))
                {
                    hql.Append("  AND mi.folio in (" + normal[4].ToString() + ") ");
                }
            }

            //Proveedores
            if (normal.Length >= 8)
            {
                if (!string.IsNullOrEmpty(normal[7].ToString()))
                {
                    hql.Append("  AND pro.clave in (" + normal[7].ToString() + ") ");
                }
            }

            //Categorias
            if (normal.Length >= 9)
            {
                if (!string.IsNullOrEmpty(normal[8].ToString()))
                {
                    hql.Append("  AND ca.clave in (" + normal[8].ToString() + ") ");
                }

            }

            //Parametro Lineas Arbol
            if (!string.IsNullOrEmpty(parame))
            {
                // Appends the product-line conditions built from field 17.
                hql.Append(( parame));
            }

            string parametroA = parametroag2;

            if (!string.IsNullOrEmpty(parametroA))
            {
                parametroA = ", " + parametroA;
            }

            string parametroB = parametroag3;

            if (!string.IsNullOrEmpty(parametroB))
            {
                parametroB = ", " + parametroB;
            }

            string parametroC = parametroag4;
            // The sort keys are joined in the order ag4, ag3, ag2 (fields 6, 5, 4), and ag3 and
            // ag2 get a ", " prefix when they are non-empty. For example, ag4 "", ag3 "e.Clave"
            // and ag2 "s.Clave" give ", e.Clave, s.Clave". TrimStart then removes the leading
            // comma. At least one of the three must be non-empty for ORDER BY to name a column.
            string parametroTotal = parametroC + parametroB + parametroA;

            parametroTotal = parametroTotal.TrimStart(',');
            hql.Append("  order by  " + parametroTotal);

            // Keeps a running maximum of adjustment counts over the rows processed so far. Each
            // row receives the value reached at its own turn, so an earlier row can hold a smaller
            // number than a later one.
            int numeroMaximoAjustes = 0;

            #endregion

            #region operaciones

            System.Data.DataTable dtConsulta = new System.Data.DataTable();
            dtConsulta = srvBase.ObtenerDataTable(scope, hql.ToString());
            
            if (dtConsulta.Rows.Count > 0)
            {   
                // Each detail row becomes one report item, followed by its own adjustment lookup.
                foreach (System.Data.DataRow drProveedor in dtConsulta.Rows)
                {
                    CapturasMovimientosInventariosFisicoConAjustes reportes = new CapturasMovimientosInventariosFisicoConAjustes();

                    #region Datos De Captura
                    
                    // Columns 0 to 17 are parsed with no checks. A NULL from a left join becomes
                    // an empty string and int.Parse throws, so every row must have values in those
                    // columns.
                    reportes.IdEmpresa = int.Parse(drProveedor[0].ToString());
                    reportes.EmpresaClave = int.Parse(drProveedor[1].ToString());
                    reportes.EmpresaNombre = drProveedor[2].ToString();
                    reportes.IdSucursal = int.Parse(drProveedor[3].ToString());
                    reportes.SucursalClave = int.Parse(drProveedor[4].ToString());
                    reportes.SucursalNombre = drProveedor[5].ToString();
                    reportes.IdCuentaInventario = int.Parse(drProveedor[6].ToString());
                    reportes.CuentaInventarioClave = int.Parse(drProveedor[7].ToString());
                    reportes.CuentaInventarioNombre = drProveedor[8].ToString();
                    reportes.Fecha = Convert.ToDateTime(drProveedor[9].ToString());
                    reportes.ConceptoESClave = int.Parse(drProveedor[10].ToString());
                    reportes.ConceptoESNombre = drProveedor[11].ToString();
                    reportes.LineaClave = int.Parse(drProveedor[12].ToString());
                    reportes.LineaNombre = drProveedor[13].ToString();
                    reportes.LineaImpresion = drProveedor[14].ToString();
                    reportes.IdArticulo = int.Parse(drProveedor[15].ToString());
                    reportes.ArticuloClave = drProveedor[16].ToString();
                    reportes.ArticuloNombre = drProveedor[17].ToString();
                    
                    // From column 18 onward, a database NULL arrives as DBNull, whose ToString is
                    // empty. The IsNullOrEmpty test then leaves the property at its default.
                    if (drProveedor[18] != null)
                    {
                        if (!string.IsNullOrEmpty(drProveedor[18].ToString()))
                        {
                            reportes.ExistenciaSistema = decimal.Parse(drProveedor[18].ToString());
                        }
                    }
                    if (drProveedor[19] != null)
                    {
                        if (!string.IsNullOrEmpty(drProveedor[19].ToString()))
                        {
                            reportes.Costo = decimal.Parse(drProveedor[19].ToString());
                        }
                    }
                    if (drProveedor[20] != null)
                    {
                        if (!string.IsNullOrEmpty(drProveedor[20].ToString()))
                        {
                            reportes.ConteoFisico = decimal.Parse(drProveedor[20].ToString());
                        }
                    }
                    if (drProveedor[21] != null)
                    {
                        if (!string.IsNullOrEmpty(drProveedor[21].ToString()))
                        {
                            reportes.ImporteCostoConteoFisico = decimal.Parse(drProveedor[21].ToString());
                        }
                    }
                    if (drProveedor[22] != null)
                    {
                        if (!string.IsNullOrEmpty(drProveedor[22].ToString()))
                        {
                            reportes.Diferencia = decimal.Parse(drProveedor[22].ToString());
                        }
                    }
                    if (drProveedor[23] != null)
                    {
                        if (!string.IsNullOrEmpty(drProveedor[23].ToString()))
                        {
                            reportes.ImporteDiferencia = decimal.Parse(drProveedor[23].ToString());
                        }
                    }
                    if (drProveedor[24] != null)
                    {
                        if (!string.IsNullOrEmpty(drProveedor[24].ToString()))
                        {
                            reportes.FolioCaptura = int.Parse(drProveedor[24].ToString());
                        }
                    }
                    if (drProveedor[25] != null)
                    {
                        if (!string.IsNullOrEmpty(drProveedor[25].ToString()))
                        {
                            // Convert.ToBoolean accepts the "True"/"False" text produced by
                            // calling ToString on a boolean column value.
                            reportes.Aplicado = Convert.ToBoolean(drProveedor[25].ToString());
                        }
                    }
                    if (drProveedor[26] != null)
                    {
                        if (!string.IsNullOrEmpty(drProveedor[26].ToString()))
                        {
                            reportes.FechaAplicado = Convert.ToDateTime(drProveedor[26].ToString());
                        }
                    }
                    if (drProveedor[27] != null)
                    {
                        if (!string.IsNullOrEmpty(drProveedor[27].ToString()))
                        {
                            reportes.HoraAplicado = Convert.ToDateTime(drProveedor[27].ToString());
                        }
                    }
                    if (drProveedor[28] != null)
                    {
                        if (!string.IsNullOrEmpty(drProveedor[28].ToString()))
                        {
                            reportes.Observaciones = drProveedor[28].ToString();
                        }
                    }
                    if (drProveedor[29] != null)
                    {
                        if (!string.IsNullOrEmpty(drProveedor[29].ToString()))
                        {
                            reportes.FechaCancelado = Convert.ToDateTime(drProveedor[29].ToString());
                        }
                    }
                    if (drProveedor[30] != null)
                    {
                        if (!string.IsNullOrEmpty(drProveedor[30].ToString()))
                        {
                            reportes.CategoriaClave = int.Parse(drProveedor[30].ToString());
                        }
                    }
                    if (drProveedor[31] != null)
                    {
                        if (!string.IsNullOrEmpty(drProveedor[31].ToString()))
                        {
                            reportes.CategoriaNombre = drProveedor[31].ToString();
                        }
                    }
                    if (drProveedor[32] != null)
                    {
                        if (!string.IsNullOrEmpty(drProveedor[32].ToString()))
                        {
                            reportes.TextoConversion = drProveedor[32].ToString();
                        }
                    }
                    if (drProveedor[33] != null)
                    {
                        if (!string.IsNullOrEmpty(drProveedor[33].ToString()))
                        {
                            reportes.CodigodeBarras = drProveedor[33].ToString();
                        }
                    }
                    if (drProveedor[34] != null)
                    {
                        if (!string.IsNullOrEmpty(drProveedor[34].ToString()))
                        {
                            reportes.PendientePorSurtir = decimal.Parse(drProveedor[34].ToString());
                        }
                    }
                    if (drProveedor[35] != null)
                    {
                        if (!string.IsNullOrEmpty(drProveedor[35].ToString()))
                        {
                            reportes.IdDetalleCaptura = long.Parse(drProveedor[35].ToString());
                        }
                    }
                    if (drProveedor[36] != null)
                    {
                        if (!string.IsNullOrEmpty(drProveedor[36].ToString()))
                        {
                            reportes.ObservacionesRenglon = drProveedor[36].ToString();
                        }
                    }
                    
                    #endregion
                    #region Datos de Ajustes

                    // This variable is not read again below.
                    string parametrosq = string.Empty;

                    // Parametro opcional: solo los ajustes desde esa fecha en adelante
                    
                    string parametroajus1 = string.Empty;

                    // When field 20 is non-empty, a lower bound on the adjustment date is appended
                    // using the {5} placeholder. Otherwise {5} does not appear in the format
                    // string and the extra argument is ignored.
                    if (!string.IsNullOrEmpty(parametroAjus))
                    {
                        parametroajus1 = "  and convert(varchar,mif.fecha,112) >= '{5}'";
                    }
                    var modelquery = new System.Text.StringBuilder();
                    modelquery.Append("  select mif.folio, mif.fechaAplicado,mifd.diferencia   from tblMovimientosInventarioFisico mif  ");
                    modelquery.Append("  inner join tblMovimientosInventarioFisicoDetalle mifd on mifd.idMovimientoFisico = mif.id  ");
                    // Selects adjustments with the same empresa, sucursal, cuenta de inventario
                    // and article as this row. They must be applied, not marked for global
                    // application, have a non-zero difference and be dated strictly before this
                    // capture's day. Single quotes in field 20 are doubled before formatting.
                    modelquery.AppendFormat("  where mifd.diferencia <> 0 and  mif.esParaAplicacionGlobal = 0 and  mif.aplicado = 1 and mif.idEmpresa = {0} and mif.idSucursal = {1} and mif.idCuentaInventario = {2} and mifd.idArticuloServicio = {3} and convert(varchar,mif.fecha,112) < '{4}'" + parametroajus1, reportes.IdEmpresa, reportes.IdSucursal, reportes.IdCuentaInventario, reportes.IdArticulo, reportes.Fecha.ToString("yyyyMMdd"), parametroAjus.Replace("'", "''"));
                    modelquery.Append(" order by mif.fechaAplicado  ");

                    // dtConsulta is reassigned while the outer foreach is still running. That loop
                    // keeps the enumerator of the original Rows collection, so it continues over
                    // the main result.
                    dtConsulta = srvBase.ObtenerDataTable(scope, modelquery.ToString());
                    List<string> listaResultadosAjustes = new List<string>();
                    // Index of the next slot to fill, counting from 1.
                    int ajusteBuscador = 1;
                    
                    if (dtConsulta.Rows.Count > 0)
                    {
                        if (dtConsulta.Rows.Count > numeroMaximoAjustes)
                        {
                            numeroMaximoAjustes = dtConsulta.Rows.Count;
                        }

                        // This is also set again after the loop, which covers rows that have no
                        // adjustments.
                        reportes.NumeroMaximodeAjustes = numeroMaximoAjustes;

                        foreach (DataRow drProveedor2 in dtConsulta.Rows)
                        {
                            // Each adjustment is also kept as "folio|fechaAplicado|diferencia"
                            // text, including any beyond the twentieth.
                            listaResultadosAjustes.Add( drProveedor2[0].ToString() + "|"
                                                      + drProveedor2[1].ToString() + "|"
                                                      + drProveedor2[2].ToString());


                            // Adjustments fill the FechaAjusteN and CantidadAjusteN slots 1 to 20
                            // in fechaAplicado order. From the 21st on, no slot is filled, but the
                            // amount still counts toward TotalAjustes and the text list.
                            switch (ajusteBuscador)
                            {
                                case 1:
                                    reportes.FechaAjuste1 = Convert.ToDateTime(drProveedor2[1].ToString());
                                    reportes.CantidadAjuste1 = decimal.Parse(drProveedor2[2].ToString());
                                    break;
                                case 2:
                                    reportes.FechaAjuste2 = Convert.ToDateTime(drProveedor2[1].ToString());
                                    reportes.CantidadAjuste2 = decimal.Parse(drProveedor2[2].ToString());
                                    break;
                                case 3:
                                    reportes.FechaAjuste3 = Convert.ToDateTime(drProveedor2[1].ToString());
                                    reportes.CantidadAjuste3 = decimal.Parse(drProveedor2[2].ToString());
                                    break;
                                case 4:
                                    reportes.FechaAjuste4 = Convert.ToDateTime(drProveedor2[1].ToString());
                                    reportes.CantidadAjuste4 = decimal.Parse(drProveedor2[2].ToString());
                                    break;
                                case 5:
                                    reportes.FechaAjuste5 = Convert.ToDateTime(drProveedor2[1].ToString());
                                    reportes.CantidadAjuste5 = decimal.Parse(drProveedor2[2].ToString());
                                    break;
                                case 6:
                                    reportes.FechaAjuste6 = Convert.ToDateTime(drProveedor2[1].ToString());
                                    reportes.CantidadAjuste6 = decimal.Parse(drProveedor2[2].ToString());
                                    break;
                                case 7:
                                    reportes.FechaAjuste7 = Convert.ToDateTime(drProveedor2[1].ToString());
                                    reportes.CantidadAjuste7 = decimal.Parse(drProveedor2[2].ToString());
                                    break;
                                case 8:
                                    reportes.FechaAjuste8 = Convert.ToDateTime(drProveedor2[1].ToString());
                                    reportes.CantidadAjuste8 = decimal.Parse(drProveedor2[2].ToString());
                                    break;
                                case 9:
                                    reportes.FechaAjuste9 = Convert.ToDateTime(drProveedor2[1].ToString());
                                    reportes.CantidadAjuste9 = decimal.Parse(drProveedor2[2].ToString());
                                    break;
                                case 10:
                                    reportes.FechaAjuste10 = Convert.ToDateTime(drProveedor2[1].ToString());
                                    reportes.CantidadAjuste10 = decimal.Parse(drProveedor2[2].ToString());
                                    break;
                                case 11:
                                    reportes.FechaAjuste11 = Convert.ToDateTime(drProveedor2[1].ToString());
                                    reportes.CantidadAjuste11 = decimal.Parse(drProveedor2[2].ToString());
                                    break;
                                case 12:
                                    reportes.FechaAjuste12 = Convert.ToDateTime(drProveedor2[1].ToString());
                                    reportes.CantidadAjuste12 = decimal.Parse(drProveedor2[2].ToString());
                                    break;
                                case 13:
                                    reportes.FechaAjuste13 = Convert.ToDateTime(drProveedor2[1].ToString());
                                    reportes.CantidadAjuste13 = decimal.Parse(drProveedor2[2].ToString());
                                    break;
                                case 14:
                                    reportes.FechaAjuste14 = Convert.ToDateTime(drProveedor2[1].ToString());
                                    reportes.CantidadAjuste14 = decimal.Parse(drProveedor2[2].ToString());
                                    break;
                                case 15:
                                    reportes.FechaAjuste15 = Convert.ToDateTime(drProveedor2[1].ToString());
                                    reportes.CantidadAjuste15 = decimal.Parse(drProveedor2[2].ToString());
                                    break;
                                case 16:
                                    reportes.FechaAjuste16 = Convert.ToDateTime(drProveedor2[1].ToString());
                                    reportes.CantidadAjuste16 = decimal.Parse(drProveedor2[2].ToString());
                                    break;
                                case 17:
                                    reportes.FechaAjuste17 = Convert.ToDateTime(drProveedor2[1].ToString());
                                    reportes.CantidadAjuste17 = decimal.Parse(drProveedor2[2].ToString());
                                    break;
                                case 18:
                                    reportes.FechaAjuste18 = Convert.ToDateTime(drProveedor2[1].ToString());
                                    reportes.CantidadAjuste18 = decimal.Parse(drProveedor2[2].ToString());
                                    break;
                                case 19:
                                    reportes.FechaAjuste19 = Convert.ToDateTime(drProveedor2[1].ToString());
                                    reportes.CantidadAjuste19 = decimal.Parse(drProveedor2[2].ToString());
                                    break;
                                case 20:
                                    reportes.FechaAjuste20 = Convert.ToDateTime(drProveedor2[1].ToString());
                                    reportes.CantidadAjuste20 = decimal.Parse(drProveedor2[2].ToString());
                                    break;
                            }
                            // Sums the diferencia of every adjustment found for this article.
                            reportes.TotalAjustes += decimal.Parse(drProveedor2[2].ToString());
                            ajusteBuscador++;
                        }
                    }
                    //Calculo y aignacion de los ajustes
                    reportes.ImporteTotalAjustes = reportes.TotalAjustes * reportes.Costo;
                    // For example, take Diferencia -3, Costo 10 and adjustments 2 and -1. That
                    // gives TotalAjustes 1, ImporteTotalAjustes 10, TotalAjustesIncluido -2 and
                    // ImporteTotalAjustesIncluido -20. With ImporteDiferencia -30 from SQL,
                    // ImporteDiferenciaReal is -30 - 10 = -40.
                    reportes.TotalAjustesIncluido = reportes.Diferencia + reportes.TotalAjustes;
                    reportes.ImporteTotalAjustesIncluido = reportes.TotalAjustesIncluido * reportes.Costo;
                    reportes.ImporteDiferenciaReal = reportes.ImporteDiferencia - reportes.ImporteTotalAjustes;
                    // Stores the running maximum as it stands after this row.
                    reportes.NumeroMaximodeAjustes = numeroMaximoAjustes;
                    // The list holds one text entry per adjustment found, or none.
                    reportes.ListadeAjustes = listaResultadosAjustes;
                    
                    #endregion
                    ListaRegresar.Add(reportes);
                }

            }
            #endregion

            // Returns an empty list when the main query finds no rows.
            return ListaRegresar;
        }

        #endregion

        #region Metodos de Interface / Propios / VelleLio

        ///<summary>
        ///Obtiene un(a) MovimientosInventarioFisico mediante su identificador único
        ///</summary>
        ///<param name="idMovimiento">Identificador de la entidad</param>
        ///<returns>Instancia de la entidad</returns>
        public MovimientosInventarioFisico FindById(long idMovimiento)
        {
            // Delegates to _DAO with no checks in this class.
            return _DAO.FindById(idMovimiento);
        }

        /// <summary>
        /// Obtiene todas los(as) MovimientosInventarioFisico existentes
        /// </summary>
        /// <returns>Listado con todas los(as) MovimientosInventarioFisico existentes</returns>
        public IList<MovimientosInventarioFisico> FindAll()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// Actualiza la información de la entidad MovimientosInventarioFisico
        /// </summary>
        /// <param name="entity">Entidad a actualizar</param>
        /// <returns>Entidad actualizada</returns>
        public MovimientosInventarioFisico Update(MovimientosInventarioFisico entity)
        {
            // Both Update and UpdateSL call _DAO.Update directly. Neither adds validation in this
            // class.
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Método para la actualización del(a) MovimientosInventarioFisico ignorando las validaciones de la capa de servicios
        /// </summary>
        /// <param name="entidad">Entidad a actualizar</param>
        /// <returns>Entidad actualizada</returns>
        public MovimientosInventarioFisico UpdateSL(MovimientosInventarioFisico entidad)
        {
            return _DAO.Update(entidad);
        }

        /// <summary>
        /// Elimina la entidad de la base de datos
        /// </summary>
        /// <param name="entity">Entidad a eliminar</param>
        public void Delete(MovimientosInventarioFisico entity)
        {
            // Removal is delegated to _DAO.MakeTransient.
            _DAO.MakeTransient(entity);
        }
        #endregion
    }

}
