/*
 * Reads inventory costing rows from tblarticuloCosteo with hand-built SQL and maps them into
 * ArticuloCosteo objects. Each method gets the database service and the inventory account service
 * from the Spring application context. It builds the query with String.Format and runs it through
 * ObtenerDataTable inside the transaction NHibernateHelper holds for sm.currentDataBase. It then
 * reads the columns by their position. Three methods return the single newest row for one company,
 * branch, inventory account and article, and two return lists. ListaIdsNumericos cleans the
 * comma-separated id text that the date-range list method puts into its IN clauses.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using VelleLio.Base.View;
using VelleLio.Base.Data;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using Spring.Context;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosArticuloCosteo : ServiciosBarraBotones<ArticuloCosteo, long>, IServiciosArticuloCosteo
    {
        /// <summary>
        /// Returns just the costoFinal of the newest row whose costoFinal is positive, where newest
        /// means latest fecha and, on equal fecha, the higher id. When no such row exists the
        /// result stays 0, so 0 here means the article has no positive final cost recorded for that
        /// company, branch and account.
        /// </summary>
        public Decimal ObtenerUltimoCostoRegistroSQL(Int32 idEmpresa, Int32 idSucursal, Int32 idCuentaInventario, Int64 idArticulo,
            NHibernate.IStatelessSession SlSession = null, Boolean noTraerCostoCero = false)
        {
            // The services are looked up by name in the Spring context on every call instead of
            // being kept in fields, so the names must match the context configuration.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos serbd = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IServiciosCuentaInventario serviciosCI = (IServiciosCuentaInventario)ctx.GetObject("ServiciosCuentaInventario");

            enumTipoCosteoArticulo costeo = serviciosCI.ObtenerCosteoCuentaInventario(idCuentaInventario);

            // Running the query on the transaction already open for the current database lets it
            // see rows written earlier in that same unit of work.
            System.Data.SqlClient.SqlTransaction transacion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            String sql = String.Empty;
            ArticuloCosteo result = new ArticuloCosteo();
            // WITH(NOLOCK) reads without taking shared locks, so the query does not wait on
            // writers but can see rows other transactions have not committed.
            sql = String.Format(" select top 1 costoFinal from tblarticuloCosteo aco WITH(NOLOCK) where " +
                 "  costoFinal > 0 and  idEmpresa = {0} and idSucursal = {1} and idCuentaInventario =  {2}  and idArticuloServicio = {3} " +
                 " order by fecha desc, id desc"
                                , idEmpresa, idSucursal, idCuentaInventario, idArticulo);
            Decimal ultimoCostoRegistro = 0;
            if (!String.IsNullOrEmpty(sql))
            {
                DataTable dt = serbd.ObtenerDataTable(transacion, sql);

                if (dt.Rows.Count > 0)
                {
                    DataRow dr = dt.Rows[0];
                    // The single selected column is costoFinal, read as text and parsed back to a
                    // decimal.
                    ultimoCostoRegistro = Decimal.Parse(dr[0].ToString());
                }
            }
            return ultimoCostoRegistro;
        }
        /// <summary>
        /// Returns the newest costing row for the company, branch, account and article as an
        /// ArticuloCosteo. When noTraerCostoCero is true, rows with costoFinal of zero or less are
        /// skipped. If nothing matches, a new ArticuloCosteo with default values is returned rather
        /// than null, so callers must inspect its fields, such as Id, to detect that case.
        /// </summary>
        public ArticuloCosteo ObtenerUltimoRegistroSQL(Int32 idEmpresa, Int32 idSucursal, Int32 idCuentaInventario, Int64 idArticulo
            , NHibernate.IStatelessSession SlSession = null, Boolean noTraerCostoCero = false)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos serbd = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IServiciosCuentaInventario serviciosCI = (IServiciosCuentaInventario)ctx.GetObject("ServiciosCuentaInventario");

            // The account's costing method decides which query branch below is taken.
            enumTipoCosteoArticulo costeo = serviciosCI.ObtenerCosteoCuentaInventario(idCuentaInventario);

            System.Data.SqlClient.SqlTransaction transacion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            String sql = String.Empty;
            ArticuloCosteo result = new ArticuloCosteo();
            // noTraerCostoCero only adds the costoFinal > 0 condition. Both branches order by
            // fecha then id descending, so the top row is the latest entry.
            if (noTraerCostoCero)
            {
                if (costeo == enumTipoCosteoArticulo.PEPS || costeo == enumTipoCosteoArticulo.EPS)
                {
                    sql = String.Format(" select top 1 * from tblarticuloCosteo aco  with(NoLock) where " +
                        "  costoFinal > 0 and  idEmpresa = {0} and idSucursal = {1} and idCuentaInventario =  {2}  and idArticuloServicio = {3} " +
                        " order by fecha desc, id desc"
                                     , idEmpresa, idSucursal, idCuentaInventario, idArticulo);
                }
                else
                {
                    sql = String.Format(" select top 1 * from tblarticuloCosteo aco  with(NoLock) where " +
                        "  costoFinal > 0 and  idEmpresa = {0} and idSucursal = {1} and idCuentaInventario =  {2}  and idArticuloServicio = {3} " +
                        " order by fecha desc, id desc"
                                     , idEmpresa, idSucursal, idCuentaInventario, idArticulo);
                }
            }
            else
            {
                if (costeo == enumTipoCosteoArticulo.PEPS || costeo == enumTipoCosteoArticulo.EPS)
                {
                    sql = String.Format(" select top 1 * from tblarticuloCosteo aco with(NoLock)  where " +
                        " idEmpresa = {0} and idSucursal = {1} and idCuentaInventario =  {2}  and idArticuloServicio = {3} " +
                        " order by fecha desc, id desc"
                                     , idEmpresa, idSucursal, idCuentaInventario, idArticulo);
                }
                else
                {
                    sql = String.Format(" select top 1 * from tblarticuloCosteo aco with(NoLock)  where " +
                    " idEmpresa = {0} and idSucursal = {1} and idCuentaInventario =  {2}  and idArticuloServicio = {3} " +
                    " order by fecha desc, id desc"
                                 , idEmpresa, idSucursal, idCuentaInventario, idArticulo);
                }
            }
            if (!String.IsNullOrEmpty(sql))
            {

                // The query runs only on the open transaction; the SlSession argument takes no
                // part in it.
                DataTable dt = serbd.ObtenerDataTable(transacion, sql);

                if (dt.Rows.Count > 0)
                {
                    // select * ties these positions to the table's column order: 0 id, 1 company,
                    // 2 branch, 3 account, 4 article, 5 cargo, 6 abono, 7 costo, 9 existencia, 10
                    // costoFinal, with 8 being fecha. Reordering or inserting table columns shifts
                    // every position here.
                    DataRow dr = dt.Rows[0];
                    result.Id = Int64.Parse(dr[0].ToString());
                    result.IdEmpresa = new EmpresaDTO { Id = Int32.Parse(dr[1].ToString()) };
                    result.IdSucursal = new SucursalDTO { Id = Int32.Parse(dr[2].ToString()) };
                    result.IdCuentaInventario = new CuentaInventarioDTO { Id = Int32.Parse(dr[3].ToString()) };
                    result.Articulo = new ArticuloDTO { Id = Int32.Parse(dr[4].ToString()) };
                    result.CantidadCargo = Decimal.Parse(dr[5].ToString());
                    result.CantidadAbono = Decimal.Parse(dr[6].ToString());
                    result.Costo = Decimal.Parse(dr[7].ToString());
                    result.Existencia = Decimal.Parse(dr[9].ToString());
                    result.CostoFinal = Decimal.Parse(dr[10].ToString());
                }
            }
            return result;
        }
        /// <summary>
        /// Returns the newest costing row dated on or before a given day, optionally skipping rows
        /// whose costoFinal is not positive. The fecha argument must be text in yyyyMMdd form.
        /// convert(varchar,fecha,112) turns each stored date into that same eight-digit text, and
        /// fixed-width digit strings sort like dates. Because the time of day is dropped, every row
        /// on the given day counts, whatever its hour.
        /// </summary>
        public ArticuloCosteo ObtenerUltimoRegistroFechaSQL(Int32 idEmpresa, Int32 idSucursal, Int32 idCuentaInventario, Int64 idArticulo, String fecha
            , NHibernate.IStatelessSession SlSession = null, Boolean noTraerCostoCero = false)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos serbd = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IServiciosCuentaInventario serviciosCI = (IServiciosCuentaInventario)ctx.GetObject("ServiciosCuentaInventario");

            enumTipoCosteoArticulo costeo = serviciosCI.ObtenerCosteoCuentaInventario(idCuentaInventario);

            System.Data.SqlClient.SqlTransaction transacion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            String sql = String.Empty;
            ArticuloCosteo result = new ArticuloCosteo();

            // Doubling single quotes keeps the value inside the quoted SQL literal. A null fecha
            // becomes an empty string, and since every eight-digit date text compares greater than
            // '', no row matches and the default ArticuloCosteo is returned.
            String fechaSegura = (fecha ?? String.Empty).Replace("'", "''");

            // This query lists its columns explicitly, so the positions differ from the select *
            // methods: here existencia is 8 and costoFinal is 9. There is no NOLOCK hint, so it
            // reads under the connection's normal locking.
            sql = String.Format(" select top 1 id ,idEmpresa,idSucursal,idCuentaInventario,idArticuloServicio,cantidadCargo,cantidadAbono,costo," +
            "existencia,costoFinal from tblarticuloCosteo aco where " +
            " idEmpresa = {0} and idSucursal = {1} and idCuentaInventario =  {2} and idArticuloServicio = {3} and " +
            "convert(varchar,fecha,112) <= '{4}' " + (noTraerCostoCero ? " and costoFinal > 0 " : "") + "order by fecha desc, id desc"
              , idEmpresa, idSucursal, idCuentaInventario, idArticulo, fechaSegura);

            // Unlike the other single-row methods, there is no empty-SQL check, since the string
            // is always assigned just above.
            DataTable dt = serbd.ObtenerDataTable(transacion, sql);

            if (dt.Rows.Count > 0)
            {
                DataRow dr = dt.Rows[0];
                // Convert.ToInt64 and Convert.ToDecimal work on the typed column values directly
                // instead of round-tripping through text.
                result.Id = Convert.ToInt64(dr[0]);
                result.IdEmpresa = new EmpresaDTO { Id = Convert.ToInt32(dr[1]) };
                result.IdSucursal = new SucursalDTO { Id = Convert.ToInt32(dr[2]) };
                result.IdCuentaInventario = new CuentaInventarioDTO { Id = Convert.ToInt32(dr[3]) };
                result.Articulo = new ArticuloDTO { Id = Convert.ToInt32(dr[4]) };
                result.CantidadCargo = Convert.ToDecimal(dr[5]);
                result.CantidadAbono = Convert.ToDecimal(dr[6]);
                result.Costo = Convert.ToDecimal(dr[7]);
                result.Existencia = Convert.ToDecimal(dr[8]);
                result.CostoFinal = Convert.ToDecimal(dr[9]);
            }

            return result;
        }

        /// <summary>
        /// Returns every costing row linked to one inventory movement detail, mapped with all
        /// optional fields. The query has no ORDER BY, so the list comes back in whatever order the
        /// server returns. The result is an empty list, never null, when no row is linked.
        /// </summary>
        public List<ArticuloCosteo> ObtenerListaArticuloCosteoPorMovInvDetSQL(Int64 idMovimientoInventarioDetalle,
            NHibernate.IStatelessSession SlSession = null)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos serbd = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IServiciosCuentaInventario serviciosCI = (IServiciosCuentaInventario)ctx.GetObject("ServiciosCuentaInventario");

            System.Data.SqlClient.SqlTransaction transacion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            String sql = String.Empty;
            List<ArticuloCosteo> result = new List<ArticuloCosteo>();
            // The movement detail id is an Int64 formatted into the text, so only digits and an
            // optional minus sign reach the query.
            sql = String.Format(" select  * from tblarticuloCosteo aco where aco.idMovimientoInventarioDetalle = {0} ", idMovimientoInventarioDetalle);
            if (!String.IsNullOrEmpty(sql))
            {
                DataTable dt = serbd.ObtenerDataTable(transacion, sql);

                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        ArticuloCosteo item = new ArticuloCosteo();
                        item.Id = Int64.Parse(dr[0].ToString());
                        item.IdEmpresa = new EmpresaDTO { Id = Int32.Parse(dr[1].ToString()) };
                        item.IdSucursal = new SucursalDTO { Id = Int32.Parse(dr[2].ToString()) };
                        item.IdCuentaInventario = new CuentaInventarioDTO { Id = Int32.Parse(dr[3].ToString()) };
                        item.Articulo = new ArticuloDTO { Id = Int32.Parse(dr[4].ToString()) };
                        // Column 13 is the movement detail column. Int64.Parse throws on the empty
                        // text a DBNull gives, so this column must be filled in every returned
                        // row.
                        item.MovimientoInventarioDetalleAfecta = new MovimientoInventarioDetalleDTO { Id = Int64.Parse(dr[13].ToString()) };
                        // Column 8 is fecha; it is read as text and converted back with
                        // Convert.ToDateTime, which uses the current culture for both steps.
                        item.Fecha = Convert.ToDateTime(dr[8].ToString());
                        item.CantidadCargo = Decimal.Parse(dr[5].ToString());
                        item.CantidadAbono = Decimal.Parse(dr[6].ToString());
                        item.Costo = Decimal.Parse(dr[7].ToString());
                        item.Existencia = Decimal.Parse(dr[9].ToString());
                        item.CostoFinal = Decimal.Parse(dr[10].ToString());
                        // Columns 11 to 18 are optional. A DBNull, the text "0" or an empty string
                        // leaves the matching property at its default instead of setting it.
                        if (dr[11] != DBNull.Value)
                        {
                            if (dr[11].ToString() != "0" && dr[11].ToString() != "")
                            {
                                item.CostoPromedioPonderado = Decimal.Parse(dr[11].ToString());
                            }
                        }
                        if (dr[12] != DBNull.Value)
                        {
                            if (dr[12].ToString() != "0" && dr[12].ToString() != "")
                            {
                                // A nonzero column 12 links this row to another costing row by id.
                                // Only the id is filled in, not the rest of that row.
                                item.CosteoAfecta = new ArticuloCosteoDTO { Id = long.Parse(dr[12].ToString()) };
                            }                           
                        }

                        if (dr[14] != DBNull.Value)
                        {
                            // A cancellation date whose text is "01/01/01" or empty is taken as
                            // not cancelled, and FechaCancelado keeps its default.
                            if (dr[14].ToString() != "01/01/01" && dr[14].ToString() != "")
                            {
                                item.FechaCancelado = Convert.ToDateTime( dr[14].ToString());
                            }
                        }
                        if (dr[15] != DBNull.Value)
                        {
                            if (dr[15].ToString() != "0" && dr[15].ToString() != "")
                            {
                                // Columns 15 to 18 carry the currency, exchange rate and the two
                                // costs in that other currency. Each is set on its own, so a row
                                // can have some of them and not others.
                                item.Moneda = new Moneda { Id = Int32.Parse(dr[15].ToString()) };
                            }
                        }
                        if (dr[16] != DBNull.Value)
                        {
                            if (dr[16].ToString() != "0" && dr[16].ToString() != "")
                            {
                                item.TipodeCambio = Decimal.Parse(dr[16].ToString());
                            }
                        }
                        if (dr[17] != DBNull.Value)
                        {
                            if (dr[17].ToString() != "0" && dr[17].ToString() != "")
                            {
                                item.CostoOtraMoneda = Decimal.Parse(dr[17].ToString());
                            }
                        }
                        if (dr[18] != DBNull.Value)
                        {
                            if (dr[18].ToString() != "0" && dr[18].ToString() != "")
                            {
                                item.CostoFinalOtraMoneda = Decimal.Parse(dr[18].ToString());
                            }
                        }
                        result.Add(item);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns costing rows for an inclusive day range, optionally narrowed by comma-separated
        /// lists of company, branch, account and article ids, each mapped with its article's clave
        /// and nombre. Both dates are parsed with Convert.ToDateTime under the current culture and
        /// rewritten as yyyyMMdd. The range is then compared day by day against the stored fecha.
        /// The result is ordered by company, branch, account and article, then chronologically with
        /// id breaking ties, so a caller can walk each article's history in order.
        /// </summary>
        public List<ArticuloCosteo> ObtenerListaArticuloCosteoPorMovInvDetSQLParaRegeneracionAutomatica(String fechaInicial,String fechaFinal, String  idEmpresa, String idSucursal, String idCuentaInventario, String idArticulo,
            NHibernate.IStatelessSession SlSession = null)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos serbd = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IServiciosCuentaInventario serviciosCI = (IServiciosCuentaInventario)ctx.GetObject("ServiciosCuentaInventario");

            System.Data.SqlClient.SqlTransaction transacion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            String sql = String.Empty;
            List<ArticuloCosteo> result = new List<ArticuloCosteo>();
            String fI = Convert.ToDateTime(fechaInicial).ToString("yyyyMMdd");
            String fF = Convert.ToDateTime(fechaFinal).ToString("yyyyMMdd");
            String filtros = "";
            // Each filter is added only when its text is non-empty, so a null or empty argument
            // means no restriction on that column.
            if (!String.IsNullOrEmpty(idEmpresa)){
                // The id text passes through ListaIdsNumericos, so only entries that parse as
                // integers reach the IN list.
                filtros += " and aco.idEmpresa in ("+ListaIdsNumericos(idEmpresa)+") "; 
            }

            if (!String.IsNullOrEmpty(idSucursal))
            {
                filtros += " and aco.idSucursal in (" + ListaIdsNumericos(idSucursal) + ") ";
            }

            if (!String.IsNullOrEmpty(idCuentaInventario))
            {
                filtros += " and aco.idCuentaInventario in (" + ListaIdsNumericos(idCuentaInventario) + ") ";
            }

            if (!String.IsNullOrEmpty(idArticulo))
            {
                filtros += " and aco.idArticuloServicio in (" + ListaIdsNumericos(idArticulo) + ") ";
            }

            // aco.* keeps the table's own column positions 0 to 18, and the joined clave and
            // nombre follow as columns 19 and 20. The inner join leaves out costing rows whose
            // article has no row in tblArticulos.
            sql = String.Format(" select aco.*, art.clave,art.nombre from tblarticuloCosteo aco inner join tblArticulos art on art.id = aco.idArticuloServicio " +
            " where " +
            " convert(varchar,aco.fecha,112) >= '{0}' and convert(varchar,aco.fecha,112) <= '{1}' "+filtros +
            "  order by" +
            "  aco.idEmpresa, aco.idSucursal,aco.idCuentaInventario, aco.idArticuloServicio, aco.fecha , aco.id ",
              fI, fF);
            if (!String.IsNullOrEmpty(sql))
            {
                DataTable dt = serbd.ObtenerDataTable(transacion, sql);

                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        ArticuloCosteo item = new ArticuloCosteo();
                        item.Id = Int64.Parse(dr[0].ToString());
                        item.IdEmpresa = new EmpresaDTO { Id = Int32.Parse(dr[1].ToString()) };
                        item.IdSucursal = new SucursalDTO { Id = Int32.Parse(dr[2].ToString()) };
                        item.IdCuentaInventario = new CuentaInventarioDTO { Id = Int32.Parse(dr[3].ToString()) };
                        // The article's clave and nombre come from the join columns 19 and 20,
                        // placed after every tblarticuloCosteo column.
                        item.Articulo = new ArticuloDTO { Id = Int32.Parse(dr[4].ToString()), Clave = dr[19].ToString(), Nombre = dr[20].ToString() };
                        // As in the movement-detail list, column 13 must not be null for
                        // Int64.Parse to succeed.
                        item.MovimientoInventarioDetalleAfecta = new MovimientoInventarioDetalleDTO { Id = Int64.Parse(dr[13].ToString()) };
                        item.Fecha = Convert.ToDateTime(dr[8].ToString());
                        item.CantidadCargo = Decimal.Parse(dr[5].ToString());
                        item.CantidadAbono = Decimal.Parse(dr[6].ToString());
                        item.Costo = Decimal.Parse(dr[7].ToString());
                        item.Existencia = Decimal.Parse(dr[9].ToString());
                        item.CostoFinal = Decimal.Parse(dr[10].ToString());
                        // The optional columns 11 to 18 follow the same rule as the other list
                        // method: DBNull, "0" or empty text leaves the property unset.
                        if (dr[11] != DBNull.Value)
                        {
                            if (dr[11].ToString() != "0" && dr[11].ToString() != "")
                            {
                                item.CostoPromedioPonderado = Decimal.Parse(dr[11].ToString());
                            }
                        }
                        if (dr[12] != DBNull.Value)
                        {
                            if (dr[12].ToString() != "0" && dr[12].ToString() != "")
                            {
                                item.CosteoAfecta = new ArticuloCosteoDTO {Id = long.Parse(dr[12].ToString())};
                            }
                        }

                        // A cancellation text of "01/01/01" or empty counts as not cancelled.
                        if (dr[14] != DBNull.Value)
                        {
                            if (dr[14].ToString() != "01/01/01" && dr[14].ToString() != "")
                            {
                                item.FechaCancelado = Convert.ToDateTime(dr[14].ToString());
                            }
                        }
                        if (dr[15] != DBNull.Value)
                        {
                            if (dr[15].ToString() != "0" && dr[15].ToString() != "")
                            {
                                item.Moneda = new Moneda { Id = Int32.Parse(dr[15].ToString()) };
                            }
                        }
                        if (dr[16] != DBNull.Value)
                        {
                            if (dr[16].ToString() != "0" && dr[16].ToString() != "")
                            {
                                item.TipodeCambio = Decimal.Parse(dr[16].ToString());
                            }
                        }
                        if (dr[17] != DBNull.Value)
                        {
                            if (dr[17].ToString() != "0" && dr[17].ToString() != "")
                            {
                                item.CostoOtraMoneda = Decimal.Parse(dr[17].ToString());
                            }
                        }
                        if (dr[18] != DBNull.Value)
                        {
                            if (dr[18].ToString() != "0" && dr[18].ToString() != "")
                            {
                                item.CostoFinalOtraMoneda = Decimal.Parse(dr[18].ToString());
                            }
                        }
                        // Rows are added in the query's sort order, so the list keeps each
                        // article's history together and chronological.
                        result.Add(item);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Turns comma-separated text into a comma-separated list of integers. It splits on commas,
        /// trims each piece, and keeps only the pieces that parse as Int64, rewritten in plain
        /// form. For example, " 3, x,07" becomes "3,7". The ids argument must not be null, since
        /// Split is called on it directly; the caller checks for empty text first.
        /// </summary>
        private static String ListaIdsNumericos(String ids)
        {
            List<String> valores = new List<String>();
            foreach (String valor in ids.Split(','))
            {
                Int64 id;
                if (Int64.TryParse(valor.Trim(), out id))
                {
                    valores.Add(id.ToString());
                }
            }
            // Dropped entries leave no gap, because only the parsed values are joined.
            return String.Join(",", valores.ToArray());
        }
    }

}
