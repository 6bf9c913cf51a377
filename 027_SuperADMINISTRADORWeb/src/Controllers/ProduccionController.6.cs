/*
 * Builds a year-long, month-by-month table of production cost and sales profitability for one
 * branch and returns it as JSON. The action first turns a tilde-separated line filter into extra
 * SQL conditions. It then fills base rows from raw SQL queries over inventory costing, issued
 * sales documents and unit production, plus a monthly ledger amount for the GIF account. Every
 * later row is derived from earlier rows, which it finds by Clave while walking the list in
 * insertion order, so row order and Clave numbers form a chain that all the calculations depend
 * on. All queries run on the one transaction bound to the session's current database.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using VelleLio.Base.View;
using Spring.Context.Support;
using System.Linq;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Data;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System.Web.Script.Serialization;
using System.Text; 
using System.Text.RegularExpressions;
using System.Data;
using System.Data.SqlClient;
using System.Xml.Xsl;
using ClosedXML.Excel;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class ProduccionController : SuperAdminController
    {
        /// <summary>
        /// Returns 21 rows, Id and Clave 1 through 21, each with twelve monthly amounts
        /// (Mes1..Mes12) and a TotalAnual. Rows 1, 2, 5, 7 and 8 come from the database; rows 4, 6,
        /// 9, 14, 17 and 20 are blank spacers; the rest are computed from those. IdEmpresa narrows
        /// only the raw-material query and the GIF ledger call. The sales and production queries
        /// are filtered by branch, year and the optional line filter instead.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerAnualizadodeCostosProduccion(Int32 IdEmpresa, Int32 idSucursal, Int32 idcuentaInventario, Int32 anio, String cuentaContableGIF, String lineas)
        {
            DateTime fechaInicial = DateTime.Now;
            // The session manager supplies currentDataBase, which selects the transaction that
            // every query below runs on.
            SessionManager sessionVariables = new SessionManager();
            // Services are resolved by name from the Spring application context, so these names
            // must match object definitions in that context, or the casts below receive nothing
            // usable.
            var contexto = ContextRegistry.GetContext();

            IServiciosCompra servicioCompra = (IServiciosCompra)contexto.GetObject("ServiciosCompra");
            IServiciosCuentaContable servicioCuentaContable = ((IServiciosCuentaContable)contexto.GetObject("ServiciosCuentaContable"));
            // This service runs every SQL query below through ObtenerDataTable and returns the
            // monthly GIF amounts through SACargoAbono.
            IServiciosBaseDatos servicioBaseDatos = ((IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos"));
            IServiciosVenta servicioVenta = ((IServiciosVenta)contexto.GetObject("ServiciosVenta"));
            IServiciosProduccionUnitaria servicioProduccionUnitaria = ((IServiciosProduccionUnitaria)contexto.GetObject("ServiciosProduccionUnitaria"));

            // The transaction is looked up by the session's database name and passed to every
            // ObtenerDataTable call, so all five queries read within the same transaction.
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(sessionVariables.currentDataBase.ToString());

            List<CostodeProduccionPorMesAnualizado> CostodeProduccionPorMesAnualizados = new List<CostodeProduccionPorMesAnualizado>();

            // One working row variable is reused for the whole report. Each section assigns it a
            // fresh instance before filling it, except rows 5 and 8, which keep the same instance
            // across two queries so that the second query can subtract from the first.
            CostodeProduccionPorMesAnualizado CostodeProduccionPorMesAnualizado = new CostodeProduccionPorMesAnualizado();
            // Holds the rows in the order they are added. Derived sections loop over this list and
            // pick inputs by Clave, so an input row must be added before the row that reads it.
            ListaCostodeProduccionPorMesAnualizado listarCostodeProduccionPorMesAnualizado = new ListaCostodeProduccionPorMesAnualizado();

            // Starts as a single space, so when no filter applies, appending it to a where clause
            // leaves the SQL unchanged. Each accepted level adds one more ANDed condition on the
            // lin alias. Only the sales and production queries, which join tblLineas as lin,
            // append it.
            string filtroLineas = " ";

            // A null or empty lineas value skips the whole filter block, so the sales and
            // production queries then cover every line of the branch.
            if (!string.IsNullOrEmpty(lineas))
            {
                // Each tilde-separated segment holds the list for one line level, by position. For
                // example, "10,11~5" yields segment 1 "10,11" for level 1 and segment 2 "5" for
                // level 2.
                var lineasArray2 = lineas.Split('~');

                if (lineasArray2.Length > 0)
                {
                    // Counts segments from 1 to pick the level column. It is incremented before
                    // the segment is validated, so an empty or rejected segment still uses up its
                    // level: "~5" filters only LineaNivel2.
                    int numeroLineas = 0;
                    foreach (var item in lineasArray2)
                    {
                        numeroLineas++;

                        // Accepts only a comma-separated list whose items are optionally negative
                        // integers or single-quoted texts without inner quotes, with spaces
                        // allowed around commas. So "1, 2, -3" and "'A','B'" pass, while "1;2",
                        // "abc" or "1," are skipped without any error.
                        if (!string.IsNullOrEmpty(item) && Regex.IsMatch(item, @"^\s*(-?\d+|'[^']*')(\s*,\s*(-?\d+|'[^']*'))*\s*$"))
                        {
                            // Segment positions 1 to 5 map to LineaNivel1 to LineaNivel5. A sixth
                            // or later segment matches no case and is ignored even when it is
                            // valid.
                            switch (numeroLineas)
                            {
                                case 1:
                                    // With lineas "10,11~5" the filter becomes " and
                                    // lin.LineaNivel1 in (10,11) and lin.LineaNivel2 in (5)", so a
                                    // row must match every supplied level at once.
                                    filtroLineas = filtroLineas + " and lin.LineaNivel1 in  (" + item + ")  ";
                                    break;

                                case 2:
                                    filtroLineas = filtroLineas + " and lin.LineaNivel2 in  (" + item + ")  ";
                                    break;

                                case 3:
                                    filtroLineas = filtroLineas + " and lin.LineaNivel3 in  (" + item + ")  ";
                                    break;

                                case 4:
                                    filtroLineas = filtroLineas + " and lin.LineaNivel4 in  (" + item + ")  ";
                                    break;

                                case 5:
                                    filtroLineas = filtroLineas + " and lin.LineaNivel5 in  (" + item + ")  ";
                                    break;
                            }
                        }
                    }
                }
            }

            //*********************************************************************************************************************************************************
            // Consumos de mat prim
            //*********************************************************************************************************************************************************           
            CostodeProduccionPorMesAnualizado = new CostodeProduccionPorMesAnualizado();
            // Row 1 holds the monthly raw-material consumption amounts. Rows 3 and 18 read it back
            // later by Clave 1.
            CostodeProduccionPorMesAnualizado.Id = 1;
            CostodeProduccionPorMesAnualizado.Clave = 1;
            CostodeProduccionPorMesAnualizado.Concepto = "CONSUMOS DE MAT. PRIMA DEL PERIODO";

            // This builder name is reused for every later query. Each section assigns a new
            // StringBuilder first, so no SQL text carries over from the previous query.
            StringBuilder sqlConsumosMatPrim = new StringBuilder();

            // Selected columns are read back by position: index 2 is the month (1 to 12) and index
            // 3 is the summed quantity times cost. Reordering the select list would break the
            // parsing loop below.
            sqlConsumosMatPrim.Append(" select emp.clave, suc.clave, month(aco.fecha), SUM(aco.cantidadAbono*aco.costo) as Importe  ");
            sqlConsumosMatPrim.Append(" from tblArticuloCosteo aco ");
            sqlConsumosMatPrim.Append(" inner join tblMovimientosInventariosDetalle mid on mid.id = aco.idMovimientoInventarioDetalle ");
            sqlConsumosMatPrim.Append(" inner join tblCuentasInventario cui on cui.id = mid.idCuentaInventario ");
            // The join to the entry/exit concept table lets the where clause keep only inventory
            // movements whose concept clave is 165.
            sqlConsumosMatPrim.Append(" inner join tblConceptoEntradaSalida ces on ces.id = mid.idConceptoEntradaSalida ");
            sqlConsumosMatPrim.Append("  inner join tblEmpresas emp on emp.id = aco.idEmpresa  ");
            sqlConsumosMatPrim.Append(" inner join tblSucursales suc on suc.id = aco.idSucursal ");
            // This is the only query that is filtered by both company and branch, and it does not
            // append filtroLineas, so the line filter never narrows raw-material consumption. The
            // integer parameters are formatted straight into the SQL text.
            sqlConsumosMatPrim.AppendFormat(" where ces.clave = 165 and aco.idEmpresa = {0} and aco.idSucursal = {1} and year(aco.fecha)={2} ", IdEmpresa, idSucursal, anio);
            // Because company and branch are both fixed by the where clause, grouping by their
            // claves and the month returns at most one row per month of the year.
            sqlConsumosMatPrim.Append(" group by  emp.clave, suc.clave, month(aco.fecha) ");

            // Returns the grouped rows as a DataTable. The same variable name is reused for each
            // later query result.
            DataTable dtConsumosMatPrim = servicioBaseDatos.ObtenerDataTable(transaction, sqlConsumosMatPrim.ToString());

            // When nothing matches, every month and the total stay at their default of zero, and
            // the row is still added to the report.
            if (dtConsumosMatPrim.Rows.Count > 0)
            {
                foreach (DataRow row in dtConsumosMatPrim.Rows)
                {
                    // Defaults used when a column is null or empty. A month left at 0 matches no
                    // case in the switch.
                    var Mes = 0;
                    decimal Importe = 0;

                    // The DBNull check and the empty-text check both guard the parse. A null month
                    // leaves Mes at 0.
                    if (row[2] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[2].ToString()))
                        {
                            // MONTH() yields an integer from 1 to 12, so its text parses back to
                            // the same number.
                            Mes = int.Parse(row[2].ToString());
                        }
                    }

                    if (row[3] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[3].ToString()))
                        {
                            // The decimal's text is produced and parsed with the same current
                            // culture, so it returns to the same value.
                            Importe = decimal.Parse(row[3].ToString());
                        }
                    }

                    // Each month is assigned, not added. If two result rows had the same month,
                    // the later one would overwrite that month, while TotalAnual would still
                    // include both amounts.
                    switch (Mes)
                    {
                        case 1:
                            CostodeProduccionPorMesAnualizado.Mes1 = Importe;
                            break;

                        case 2:
                            CostodeProduccionPorMesAnualizado.Mes2 = Importe;
                            break;

                        case 3:
                            CostodeProduccionPorMesAnualizado.Mes3 = Importe;
                            break;

                        case 4:
                            CostodeProduccionPorMesAnualizado.Mes4 = Importe;
                            break;

                        case 5:
                            CostodeProduccionPorMesAnualizado.Mes5 = Importe;
                            break;

                        case 6:
                            CostodeProduccionPorMesAnualizado.Mes6 = Importe;
                            break;

                        case 7:
                            CostodeProduccionPorMesAnualizado.Mes7 = Importe;
                            break;

                        case 8:
                            CostodeProduccionPorMesAnualizado.Mes8 = Importe;
                            break;

                        case 9:
                            CostodeProduccionPorMesAnualizado.Mes9 = Importe;
                            break;

                        case 10:
                            CostodeProduccionPorMesAnualizado.Mes10 = Importe;
                            break;

                        case 11:
                            CostodeProduccionPorMesAnualizado.Mes11 = Importe;
                            break;

                        case 12:
                            CostodeProduccionPorMesAnualizado.Mes12 = Importe;
                            break;

                        // A row whose month is null lands here and fills no month, but its amount
                        // is still added to TotalAnual below, so the total can exceed the sum of
                        // the twelve months.
                        default:
                            break;
                    }

                    // Running annual sum of every parsed amount. With March 12000 and April 8000
                    // as the only rows, TotalAnual ends at 20000.
                    CostodeProduccionPorMesAnualizado.TotalAnual = CostodeProduccionPorMesAnualizado.TotalAnual + Importe;
                }
            }

            // Row 1 enters the list at position one. Row 3 below sums everything that precedes it,
            // which relies on this position.
            listarCostodeProduccionPorMesAnualizado.Add(CostodeProduccionPorMesAnualizado);
            //*********************************************************************************************************************************************************
            //*********************************************************************************************************************************************************

            //*********************************************************************************************************************************************************
            // GIF
            //*********************************************************************************************************************************************************           
            CostodeProduccionPorMesAnualizado = new CostodeProduccionPorMesAnualizado();
            // Row 2 holds the monthly GIF amounts from the ledger. Rows 3 and 19 read it by Clave
            // 2.
            CostodeProduccionPorMesAnualizado.Id = 2;
            CostodeProduccionPorMesAnualizado.Clave = 2;
            CostodeProduccionPorMesAnualizado.Concepto = "GIF (INCLUYE DEP.)";

            // Runs exactly twelve ledger calls, one per month, instead of a grouped query, so
            // every month is filled with whatever the service returns, including zero.
            for (int Mes = 1; Mes <= 12; Mes++)
            {
                // Asks the database service for the amount of the account given in
                // cuentaContableGIF, for this month (passed as text), the report year and the
                // company. The other arguments are fixed, and the result is stored unchanged.
                decimal importeGIF = servicioBaseDatos.SACargoAbono(1, cuentaContableGIF, Mes.ToString(), anio, IdEmpresa, "1", 0, "", "", "");

                switch (Mes)
                {
                    case 1:
                        CostodeProduccionPorMesAnualizado.Mes1 = importeGIF;
                        break;

                    case 2:
                        CostodeProduccionPorMesAnualizado.Mes2 = importeGIF;
                        break;

                    case 3:
                        CostodeProduccionPorMesAnualizado.Mes3 = importeGIF;
                        break;

                    case 4:
                        CostodeProduccionPorMesAnualizado.Mes4 = importeGIF;
                        break;

                    case 5:
                        CostodeProduccionPorMesAnualizado.Mes5 = importeGIF;
                        break;

                    case 6:
                        CostodeProduccionPorMesAnualizado.Mes6 = importeGIF;
                        break;

                    case 7:
                        CostodeProduccionPorMesAnualizado.Mes7 = importeGIF;
                        break;

                    case 8:
                        CostodeProduccionPorMesAnualizado.Mes8 = importeGIF;
                        break;

                    case 9:
                        CostodeProduccionPorMesAnualizado.Mes9 = importeGIF;
                        break;

                    case 10:
                        CostodeProduccionPorMesAnualizado.Mes10 = importeGIF;
                        break;

                    case 11:
                        CostodeProduccionPorMesAnualizado.Mes11 = importeGIF;
                        break;

                    case 12:
                        CostodeProduccionPorMesAnualizado.Mes12 = importeGIF;
                        break;

                    default:
                        break;
                }

                // The annual GIF total is the plain sum of the twelve monthly results.
                CostodeProduccionPorMesAnualizado.TotalAnual = CostodeProduccionPorMesAnualizado.TotalAnual + importeGIF;
            }

            listarCostodeProduccionPorMesAnualizado.Add(CostodeProduccionPorMesAnualizado);
            //*********************************************************************************************************************************************************
            //*********************************************************************************************************************************************************

            //*********************************************************************************************************************************************************
            // Costos de producccion
            //*********************************************************************************************************************************************************           
            CostodeProduccionPorMesAnualizado = new CostodeProduccionPorMesAnualizado();
            // Row 3 is the monthly production cost: raw materials plus GIF.
            CostodeProduccionPorMesAnualizado.Id = 3;
            CostodeProduccionPorMesAnualizado.Clave = 3;
            CostodeProduccionPorMesAnualizado.Concepto = "COSTOS DE PRODUCCION";

            // Sums every row already in the list. At this point that means only rows 1 and 2. For
            // example, January with 30000 consumption and 20000 GIF gives 50000. Adding any row
            // before this section would change the result.
            foreach (var item in listarCostodeProduccionPorMesAnualizado)
            {
                CostodeProduccionPorMesAnualizado datos = item;

                CostodeProduccionPorMesAnualizado.Mes1 = CostodeProduccionPorMesAnualizado.Mes1 + datos.Mes1;
                CostodeProduccionPorMesAnualizado.Mes2 = CostodeProduccionPorMesAnualizado.Mes2 + datos.Mes2;
                CostodeProduccionPorMesAnualizado.Mes3 = CostodeProduccionPorMesAnualizado.Mes3 + datos.Mes3;
                CostodeProduccionPorMesAnualizado.Mes4 = CostodeProduccionPorMesAnualizado.Mes4 + datos.Mes4;
                CostodeProduccionPorMesAnualizado.Mes5 = CostodeProduccionPorMesAnualizado.Mes5 + datos.Mes5;
                CostodeProduccionPorMesAnualizado.Mes6 = CostodeProduccionPorMesAnualizado.Mes6 + datos.Mes6;
                CostodeProduccionPorMesAnualizado.Mes7 = CostodeProduccionPorMesAnualizado.Mes7 + datos.Mes7;
                CostodeProduccionPorMesAnualizado.Mes8 = CostodeProduccionPorMesAnualizado.Mes8 + datos.Mes8;
                CostodeProduccionPorMesAnualizado.Mes9 = CostodeProduccionPorMesAnualizado.Mes9 + datos.Mes9;
                CostodeProduccionPorMesAnualizado.Mes10 = CostodeProduccionPorMesAnualizado.Mes10 + datos.Mes10;
                CostodeProduccionPorMesAnualizado.Mes11 = CostodeProduccionPorMesAnualizado.Mes11 + datos.Mes11;
                CostodeProduccionPorMesAnualizado.Mes12 = CostodeProduccionPorMesAnualizado.Mes12 + datos.Mes12;

                CostodeProduccionPorMesAnualizado.TotalAnual = CostodeProduccionPorMesAnualizado.TotalAnual + datos.TotalAnual;
            }

            // Row 3 is the numerator for cost per metre in row 10.
            listarCostodeProduccionPorMesAnualizado.Add(CostodeProduccionPorMesAnualizado);
            //*********************************************************************************************************************************************************
            //*********************************************************************************************************************************************************

            //*********************************************************************************************************************************************************
            // Linea 4 en blanco
            //*********************************************************************************************************************************************************           
            CostodeProduccionPorMesAnualizado = new CostodeProduccionPorMesAnualizado();
            // Spacer row: all amounts stay zero and the Concepto is blank spaces, so it shows as
            // an empty line in the table.
            CostodeProduccionPorMesAnualizado.Id = 4;
            CostodeProduccionPorMesAnualizado.Clave = 4;
            CostodeProduccionPorMesAnualizado.Concepto = "     ";

            listarCostodeProduccionPorMesAnualizado.Add(CostodeProduccionPorMesAnualizado);
            //*********************************************************************************************************************************************************
            //*********************************************************************************************************************************************************

            //*********************************************************************************************************************************************************
            // Total ventas concreto
            //*********************************************************************************************************************************************************           
            CostodeProduccionPorMesAnualizado = new CostodeProduccionPorMesAnualizado();
            // Row 5 ends up holding net sales: subtotals of sales documents whose type clave is
            // 30, minus those whose type clave is 51. Row 11 reads it by Clave 5.
            CostodeProduccionPorMesAnualizado.Id = 5;
            CostodeProduccionPorMesAnualizado.Clave = 5;
            CostodeProduccionPorMesAnualizado.Concepto = "TOTAL VENTAS CONCRETO";

            sqlConsumosMatPrim = new StringBuilder();

            // Sums detail-line subtotals per month, with the same column positions as before:
            // index 2 is the month and index 3 is the amount.
            sqlConsumosMatPrim.Append(" select emp.clave, suc.clave,MONTH(com.fechaEmision), sum(cod.SubTotal) as SubTotalMes   ");
            sqlConsumosMatPrim.Append(" from tblDocumentosVentasEmitidos com   ");
            // The document-type join allows the where clause to select documents by the type's
            // clave rather than its id.
            sqlConsumosMatPrim.Append(" inner join tblDocumentosVentasEmitidosDetalle cod on cod.idDocumentoVentaEmitido = com.id    inner join tblTiposComprobantesVentas tdc on tdc.id = com.idDocumentoVenta ");
            sqlConsumosMatPrim.Append(" inner join tblSucursales suc on suc.id = com.idSucursal    inner join tblEmpresas emp on emp.id = com.idEmpresa   ");
            sqlConsumosMatPrim.Append(" inner join tblArticulos art on art.id = cod.idArticulo  ");
            sqlConsumosMatPrim.Append(" inner join tblNiveles niv on niv.id = art.idLinea ");
            // Article, then level, then line joins bring in the lin alias that the filtroLineas
            // conditions refer to. Without them, the appended filter would name an unknown alias.
            sqlConsumosMatPrim.Append(" inner join tblLineas lin on lin.idNivel = niv.id ");
            // filtroLineas is concatenated into the format string itself, after the year
            // condition. This query filters by branch id and year but not by company.
            sqlConsumosMatPrim.AppendFormat("  where tdc.clave = 30 and suc.id = {0} and year(com.fechaEmision) = {1}    " + filtroLineas, idSucursal, anio);
            sqlConsumosMatPrim.Append("  group by emp.clave, suc.clave,MONTH(com.fechaEmision)   ");

            dtConsumosMatPrim = servicioBaseDatos.ObtenerDataTable(transaction, sqlConsumosMatPrim.ToString());

            // With no sales of type 30, months stay zero and the subtraction below can leave them
            // negative.
            if (dtConsumosMatPrim.Rows.Count > 0)
            {
                foreach (DataRow row in dtConsumosMatPrim.Rows)
                {
                    var Mes = 0;
                    decimal Importe = 0;

                    if (row[2] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[2].ToString()))
                        {
                            Mes = int.Parse(row[2].ToString());
                        }
                    }

                    if (row[3] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[3].ToString()))
                        {
                            Importe = decimal.Parse(row[3].ToString());
                        }
                    }

                    // The months are first set to the type 30 subtotals; the second query below
                    // subtracts from these values.
                    switch (Mes)
                    {
                        case 1:
                            CostodeProduccionPorMesAnualizado.Mes1 = Importe;
                            break;

                        case 2:
                            CostodeProduccionPorMesAnualizado.Mes2 = Importe;
                            break;

                        case 3:
                            CostodeProduccionPorMesAnualizado.Mes3 = Importe;
                            break;

                        case 4:
                            CostodeProduccionPorMesAnualizado.Mes4 = Importe;
                            break;

                        case 5:
                            CostodeProduccionPorMesAnualizado.Mes5 = Importe;
                            break;

                        case 6:
                            CostodeProduccionPorMesAnualizado.Mes6 = Importe;
                            break;

                        case 7:
                            CostodeProduccionPorMesAnualizado.Mes7 = Importe;
                            break;

                        case 8:
                            CostodeProduccionPorMesAnualizado.Mes8 = Importe;
                            break;

                        case 9:
                            CostodeProduccionPorMesAnualizado.Mes9 = Importe;
                            break;

                        case 10:
                            CostodeProduccionPorMesAnualizado.Mes10 = Importe;
                            break;

                        case 11:
                            CostodeProduccionPorMesAnualizado.Mes11 = Importe;
                            break;

                        case 12:
                            CostodeProduccionPorMesAnualizado.Mes12 = Importe;
                            break;

                        default:
                            break;
                    }

                    // The annual figure starts as the sum of the type 30 subtotals and is reduced
                    // by the second query.
                    CostodeProduccionPorMesAnualizado.TotalAnual = CostodeProduccionPorMesAnualizado.TotalAnual + Importe;
                }
            }

            //*********************************************************************************************************************************************************
            // Total ventas
            //*********************************************************************************************************************************************************           
            CostodeProduccionPorMesAnualizado.Concepto = "TOTAL VENTAS";

            // Row 5 is not replaced here. The same object, now titled TOTAL VENTAS and already
            // holding the type 30 subtotals, receives the results of the next query, which are
            // subtracted.
            sqlConsumosMatPrim = new StringBuilder();

            sqlConsumosMatPrim.Append(" select emp.clave, suc.clave,MONTH(com.fechaEmision), sum(cod.SubTotal) as ImporteMes   ");
            sqlConsumosMatPrim.Append(" from tblDocumentosVentasEmitidos com   ");
            sqlConsumosMatPrim.Append(" inner join tblDocumentosVentasEmitidosDetalle cod on cod.idDocumentoVentaEmitido = com.id    inner join tblTiposComprobantesVentas tdc on tdc.id = com.idDocumentoVenta ");
            sqlConsumosMatPrim.Append(" inner join tblSucursales suc on suc.id = com.idSucursal    inner join tblEmpresas emp on emp.id = com.idEmpresa   ");
            sqlConsumosMatPrim.Append(" inner join tblArticulos art on art.id = cod.idArticulo  ");
            sqlConsumosMatPrim.Append(" inner join tblNiveles niv on niv.id = art.idLinea ");
            sqlConsumosMatPrim.Append(" inner join tblLineas lin on lin.idNivel = niv.id ");
            // Same query shape as the one above, but it selects documents whose type clave is 51,
            // with the same branch, year and line filters.
            sqlConsumosMatPrim.AppendFormat("  where tdc.clave = 51 and suc.id = {0} and year(com.fechaEmision) = {1}  " + filtroLineas, idSucursal, anio);
            sqlConsumosMatPrim.Append("  group by emp.clave, suc.clave,MONTH(com.fechaEmision)   ");

            dtConsumosMatPrim = servicioBaseDatos.ObtenerDataTable(transaction, sqlConsumosMatPrim.ToString());

            if (dtConsumosMatPrim.Rows.Count > 0)
            {
                foreach (DataRow row in dtConsumosMatPrim.Rows)
                {
                    var Mes = 0;
                    decimal Importe = 0;

                    if (row[2] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[2].ToString()))
                        {
                            Mes = int.Parse(row[2].ToString());
                        }
                    }

                    if (row[3] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[3].ToString()))
                        {
                            Importe = decimal.Parse(row[3].ToString());
                        }
                    }

                    // Subtracts month by month. For example, March with 100000 in type 30
                    // subtotals and 5000 in type 51 subtotals ends at 95000. A month with only
                    // type 51 documents becomes negative.
                    switch (Mes)
                    {
                        case 1:
                            CostodeProduccionPorMesAnualizado.Mes1 = CostodeProduccionPorMesAnualizado.Mes1 - Importe;
                            break;

                        case 2:
                            CostodeProduccionPorMesAnualizado.Mes2 = CostodeProduccionPorMesAnualizado.Mes2 - Importe;
                            break;

                        case 3:
                            CostodeProduccionPorMesAnualizado.Mes3 = CostodeProduccionPorMesAnualizado.Mes3 - Importe;
                            break;

                        case 4:
                            CostodeProduccionPorMesAnualizado.Mes4 = CostodeProduccionPorMesAnualizado.Mes4 - Importe;
                            break;

                        case 5:
                            CostodeProduccionPorMesAnualizado.Mes5 = CostodeProduccionPorMesAnualizado.Mes5 - Importe;
                            break;

                        case 6:
                            CostodeProduccionPorMesAnualizado.Mes6 = CostodeProduccionPorMesAnualizado.Mes6 - Importe;
                            break;

                        case 7:
                            CostodeProduccionPorMesAnualizado.Mes7 = CostodeProduccionPorMesAnualizado.Mes7 - Importe;
                            break;

                        case 8:
                            CostodeProduccionPorMesAnualizado.Mes8 = CostodeProduccionPorMesAnualizado.Mes8 - Importe;
                            break;

                        case 9:
                            CostodeProduccionPorMesAnualizado.Mes9 = CostodeProduccionPorMesAnualizado.Mes9 - Importe;
                            break;

                        case 10:
                            CostodeProduccionPorMesAnualizado.Mes10 = CostodeProduccionPorMesAnualizado.Mes10 - Importe;
                            break;

                        case 11:
                            CostodeProduccionPorMesAnualizado.Mes11 = CostodeProduccionPorMesAnualizado.Mes11 - Importe;
                            break;

                        case 12:
                            CostodeProduccionPorMesAnualizado.Mes12 = CostodeProduccionPorMesAnualizado.Mes12 - Importe;
                            break;

                        default:
                            break;
                    }

                    // The annual total is reduced by the same amounts, so it stays equal to type
                    // 30 subtotals minus type 51 subtotals, counting rows with a null month as
                    // well.
                    CostodeProduccionPorMesAnualizado.TotalAnual = CostodeProduccionPorMesAnualizado.TotalAnual - Importe;
                }
            }

            // Row 5 is added only after both queries, so it holds the net figure.
            listarCostodeProduccionPorMesAnualizado.Add(CostodeProduccionPorMesAnualizado);
            //*********************************************************************************************************************************************************
            //*********************************************************************************************************************************************************

            //*********************************************************************************************************************************************************
            // Linea 6 en blanco
            //*********************************************************************************************************************************************************           
            CostodeProduccionPorMesAnualizado = new CostodeProduccionPorMesAnualizado();
            // Blank spacer row between the sales block and the metres block.
            CostodeProduccionPorMesAnualizado.Id = 6;
            CostodeProduccionPorMesAnualizado.Clave = 6;
            CostodeProduccionPorMesAnualizado.Concepto = "     ";

            listarCostodeProduccionPorMesAnualizado.Add(CostodeProduccionPorMesAnualizado);
            //*********************************************************************************************************************************************************
            //*********************************************************************************************************************************************************

            //*********************************************************************************************************************************************************
            // Metros producidos
            //*********************************************************************************************************************************************************           
            CostodeProduccionPorMesAnualizado = new CostodeProduccionPorMesAnualizado();
            // Row 7 holds metres produced per month. Rows 10, 18 and 19 divide by it, and row 21
            // starts from it.
            CostodeProduccionPorMesAnualizado.Id = 7;
            CostodeProduccionPorMesAnualizado.Clave = 7;
            CostodeProduccionPorMesAnualizado.Concepto = "METROS PRODUCIDOS";

            sqlConsumosMatPrim = new StringBuilder();

            // Sums the produced quantity of unit production records per month. Index 2 is the
            // month and index 3 is the quantity.
            sqlConsumosMatPrim.Append(" select emp.clave, suc.clave,MONTH(pru.fecha), sum(pru.cantidad) as CantidadMes ");
            sqlConsumosMatPrim.Append("  from tblProduccionUnitaria pru ");
            sqlConsumosMatPrim.Append(" inner join tblSucursales suc on suc.id = pru.idSucursal ");
            sqlConsumosMatPrim.Append("  inner join tblEmpresas emp on emp.id = pru.idEmpresa ");
            sqlConsumosMatPrim.Append(" inner join tblArticulos art on art.id = pru.idArticulo  ");
            sqlConsumosMatPrim.Append(" inner join tblNiveles niv on niv.id = art.idLinea ");
            sqlConsumosMatPrim.Append(" inner join tblLineas lin on lin.idNivel = niv.id ");
            // Keeps only records that are finished and not cancelled, dated in the report year,
            // for the branch and the selected lines. Company is not part of the filter.
            sqlConsumosMatPrim.AppendFormat("  where  pru.fechaCancelada is null and pru.fechaTerminada is not null and suc.id = {0} and year(pru.fecha) = {1} " + filtroLineas, idSucursal, anio);
            sqlConsumosMatPrim.Append("  group by emp.clave, suc.clave,MONTH(pru.fecha)  ");

            dtConsumosMatPrim = servicioBaseDatos.ObtenerDataTable(transaction, sqlConsumosMatPrim.ToString());

            if (dtConsumosMatPrim.Rows.Count > 0)
            {
                foreach (DataRow row in dtConsumosMatPrim.Rows)
                {
                    var Mes = 0;
                    decimal Cantidad = 0;

                    if (row[2] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[2].ToString()))
                        {
                            Mes = int.Parse(row[2].ToString());
                        }
                    }

                    if (row[3] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[3].ToString()))
                        {
                            Cantidad = decimal.Parse(row[3].ToString());
                        }
                    }

                    // Months are assigned, as in the other base rows. A month without finished
                    // production stays zero, which later makes the divisions for that month skip.
                    switch (Mes)
                    {
                        case 1:
                            CostodeProduccionPorMesAnualizado.Mes1 = Cantidad;
                            break;

                        case 2:
                            CostodeProduccionPorMesAnualizado.Mes2 = Cantidad;
                            break;

                        case 3:
                            CostodeProduccionPorMesAnualizado.Mes3 = Cantidad;
                            break;

                        case 4:
                            CostodeProduccionPorMesAnualizado.Mes4 = Cantidad;
                            break;

                        case 5:
                            CostodeProduccionPorMesAnualizado.Mes5 = Cantidad;
                            break;

                        case 6:
                            CostodeProduccionPorMesAnualizado.Mes6 = Cantidad;
                            break;

                        case 7:
                            CostodeProduccionPorMesAnualizado.Mes7 = Cantidad;
                            break;

                        case 8:
                            CostodeProduccionPorMesAnualizado.Mes8 = Cantidad;
                            break;

                        case 9:
                            CostodeProduccionPorMesAnualizado.Mes9 = Cantidad;
                            break;

                        case 10:
                            CostodeProduccionPorMesAnualizado.Mes10 = Cantidad;
                            break;

                        case 11:
                            CostodeProduccionPorMesAnualizado.Mes11 = Cantidad;
                            break;

                        case 12:
                            CostodeProduccionPorMesAnualizado.Mes12 = Cantidad;
                            break;

                        default:
                            break;
                    }

                    // The annual total of metres produced is the divisor for the yearly cost per
                    // metre in row 10.
                    CostodeProduccionPorMesAnualizado.TotalAnual = CostodeProduccionPorMesAnualizado.TotalAnual + Cantidad;
                }
            }

            // Row 7 has to be in the list before rows 10, 18, 19 and 21 are computed.
            listarCostodeProduccionPorMesAnualizado.Add(CostodeProduccionPorMesAnualizado);
            //*********************************************************************************************************************************************************
            //*********************************************************************************************************************************************************

            //*********************************************************************************************************************************************************
            // Metros vendidos
            //*********************************************************************************************************************************************************           
            CostodeProduccionPorMesAnualizado = new CostodeProduccionPorMesAnualizado();
            // Row 8 holds net metres sold: quantities on type 30 documents minus quantities on
            // type 51 documents. Row 11 divides by it.
            CostodeProduccionPorMesAnualizado.Id = 8;
            CostodeProduccionPorMesAnualizado.Clave = 8;
            CostodeProduccionPorMesAnualizado.Concepto = "METROS VENDIDOS";

            sqlConsumosMatPrim = new StringBuilder();

            // Sums the detail quantity column cantidad1, not the subtotal, with the same joins and
            // filters as the row 5 queries.
            sqlConsumosMatPrim.Append(" select emp.clave, suc.clave,MONTH(com.fechaEmision), sum(cod.cantidad1) as CantidadMes   ");
            sqlConsumosMatPrim.Append(" from tblDocumentosVentasEmitidos com   ");
            sqlConsumosMatPrim.Append(" inner join tblDocumentosVentasEmitidosDetalle cod on cod.idDocumentoVentaEmitido = com.id    inner join tblTiposComprobantesVentas tdc on tdc.id = com.idDocumentoVenta ");
            sqlConsumosMatPrim.Append(" inner join tblSucursales suc on suc.id = com.idSucursal    inner join tblEmpresas emp on emp.id = com.idEmpresa   ");
            sqlConsumosMatPrim.Append(" inner join tblArticulos art on art.id = cod.idArticulo  ");
            sqlConsumosMatPrim.Append(" inner join tblNiveles niv on niv.id = art.idLinea ");
            sqlConsumosMatPrim.Append(" inner join tblLineas lin on lin.idNivel = niv.id ");
            // Same document type, branch, year and line filter as the first row 5 query, so the
            // metres and the amounts in rows 5 and 8 cover the same documents.
            sqlConsumosMatPrim.AppendFormat("  where tdc.clave = 30 and suc.id = {0} and year(com.fechaEmision) = {1}  " + filtroLineas, idSucursal, anio);
            sqlConsumosMatPrim.Append("  group by emp.clave, suc.clave,MONTH(com.fechaEmision)   ");

            dtConsumosMatPrim = servicioBaseDatos.ObtenerDataTable(transaction, sqlConsumosMatPrim.ToString());

            if (dtConsumosMatPrim.Rows.Count > 0)
            {
                foreach (DataRow row in dtConsumosMatPrim.Rows)
                {
                    var Mes = 0;
                    decimal Cantidad = 0;

                    if (row[2] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[2].ToString()))
                        {
                            Mes = int.Parse(row[2].ToString());
                        }
                    }

                    if (row[3] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[3].ToString()))
                        {
                            Cantidad = decimal.Parse(row[3].ToString());
                        }
                    }

                    switch (Mes)
                    {
                        case 1:
                            CostodeProduccionPorMesAnualizado.Mes1 = Cantidad;
                            break;

                        case 2:
                            CostodeProduccionPorMesAnualizado.Mes2 = Cantidad;
                            break;

                        case 3:
                            CostodeProduccionPorMesAnualizado.Mes3 = Cantidad;
                            break;

                        case 4:
                            CostodeProduccionPorMesAnualizado.Mes4 = Cantidad;
                            break;

                        case 5:
                            CostodeProduccionPorMesAnualizado.Mes5 = Cantidad;
                            break;

                        case 6:
                            CostodeProduccionPorMesAnualizado.Mes6 = Cantidad;
                            break;

                        case 7:
                            CostodeProduccionPorMesAnualizado.Mes7 = Cantidad;
                            break;

                        case 8:
                            CostodeProduccionPorMesAnualizado.Mes8 = Cantidad;
                            break;

                        case 9:
                            CostodeProduccionPorMesAnualizado.Mes9 = Cantidad;
                            break;

                        case 10:
                            CostodeProduccionPorMesAnualizado.Mes10 = Cantidad;
                            break;

                        case 11:
                            CostodeProduccionPorMesAnualizado.Mes11 = Cantidad;
                            break;

                        case 12:
                            CostodeProduccionPorMesAnualizado.Mes12 = Cantidad;
                            break;

                        default:
                            break;
                    }

                    CostodeProduccionPorMesAnualizado.TotalAnual = CostodeProduccionPorMesAnualizado.TotalAnual + Cantidad;
                }
            }

            // Row 8 keeps its object. The type 51 quantities queried next are subtracted from the
            // type 30 quantities already stored.
            CostodeProduccionPorMesAnualizado.Concepto = "METROS VENDIDOS";

            sqlConsumosMatPrim = new StringBuilder();

            sqlConsumosMatPrim.Append(" select emp.clave, suc.clave,MONTH(com.fechaEmision), sum(cod.cantidad1) as CantidadMes   ");
            sqlConsumosMatPrim.Append(" from tblDocumentosVentasEmitidos com   ");
            sqlConsumosMatPrim.Append(" inner join tblDocumentosVentasEmitidosDetalle cod on cod.idDocumentoVentaEmitido = com.id    inner join tblTiposComprobantesVentas tdc on tdc.id = com.idDocumentoVenta ");
            sqlConsumosMatPrim.Append(" inner join tblSucursales suc on suc.id = com.idSucursal    inner join tblEmpresas emp on emp.id = com.idEmpresa   ");
            sqlConsumosMatPrim.Append(" inner join tblArticulos art on art.id = cod.idArticulo  ");
            sqlConsumosMatPrim.Append(" inner join tblNiveles niv on niv.id = art.idLinea ");
            sqlConsumosMatPrim.Append(" inner join tblLineas lin on lin.idNivel = niv.id ");
            // Selects type 51 documents, matching the second row 5 query.
            sqlConsumosMatPrim.AppendFormat("  where tdc.clave = 51 and suc.id = {0} and year(com.fechaEmision) = {1}  " + filtroLineas, idSucursal, anio);
            sqlConsumosMatPrim.Append("  group by emp.clave, suc.clave,MONTH(com.fechaEmision)   ");

            dtConsumosMatPrim = servicioBaseDatos.ObtenerDataTable(transaction, sqlConsumosMatPrim.ToString());

            if (dtConsumosMatPrim.Rows.Count > 0)
            {
                foreach (DataRow row in dtConsumosMatPrim.Rows)
                {
                    var Mes = 0;
                    decimal Cantidad = 0;

                    if (row[2] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[2].ToString()))
                        {
                            Mes = int.Parse(row[2].ToString());
                        }
                    }

                    if (row[3] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[3].ToString()))
                        {
                            Cantidad = decimal.Parse(row[3].ToString());
                        }
                    }

                    // Subtracts per month. For example, 320 metres on type 30 documents and 20 on
                    // type 51 documents leave 300 in that month.
                    switch (Mes)
                    {
                        case 1:
                            CostodeProduccionPorMesAnualizado.Mes1 = CostodeProduccionPorMesAnualizado.Mes1 - Cantidad;
                            break;

                        case 2:
                            CostodeProduccionPorMesAnualizado.Mes2 = CostodeProduccionPorMesAnualizado.Mes2 - Cantidad;
                            break;

                        case 3:
                            CostodeProduccionPorMesAnualizado.Mes3 = CostodeProduccionPorMesAnualizado.Mes3 - Cantidad;
                            break;

                        case 4:
                            CostodeProduccionPorMesAnualizado.Mes4 = CostodeProduccionPorMesAnualizado.Mes4 - Cantidad;
                            break;

                        case 5:
                            CostodeProduccionPorMesAnualizado.Mes5 = CostodeProduccionPorMesAnualizado.Mes5 - Cantidad;
                            break;

                        case 6:
                            CostodeProduccionPorMesAnualizado.Mes6 = CostodeProduccionPorMesAnualizado.Mes6 - Cantidad;
                            break;

                        case 7:
                            CostodeProduccionPorMesAnualizado.Mes7 = CostodeProduccionPorMesAnualizado.Mes7 - Cantidad;
                            break;

                        case 8:
                            CostodeProduccionPorMesAnualizado.Mes8 = CostodeProduccionPorMesAnualizado.Mes8 - Cantidad;
                            break;

                        case 9:
                            CostodeProduccionPorMesAnualizado.Mes9 = CostodeProduccionPorMesAnualizado.Mes9 - Cantidad;
                            break;

                        case 10:
                            CostodeProduccionPorMesAnualizado.Mes10 = CostodeProduccionPorMesAnualizado.Mes10 - Cantidad;
                            break;

                        case 11:
                            CostodeProduccionPorMesAnualizado.Mes11 = CostodeProduccionPorMesAnualizado.Mes11 - Cantidad;
                            break;

                        case 12:
                            CostodeProduccionPorMesAnualizado.Mes12 = CostodeProduccionPorMesAnualizado.Mes12 - Cantidad;
                            break;

                        default:
                            break;
                    }

                    // The annual net metres sold is the divisor of the annual price per metre in
                    // row 11.
                    CostodeProduccionPorMesAnualizado.TotalAnual = CostodeProduccionPorMesAnualizado.TotalAnual - Cantidad;
                }
            }

            // Row 8 is added only after both quantity queries have been applied.
            listarCostodeProduccionPorMesAnualizado.Add(CostodeProduccionPorMesAnualizado);
            //*********************************************************************************************************************************************************
            //*********************************************************************************************************************************************************


            //*********************************************************************************************************************************************************
            // Linea 9 en blanco
            //*********************************************************************************************************************************************************           
            CostodeProduccionPorMesAnualizado = new CostodeProduccionPorMesAnualizado();
            // Blank spacer row before the per-metre ratios.
            CostodeProduccionPorMesAnualizado.Id = 9;
            CostodeProduccionPorMesAnualizado.Clave = 9;
            CostodeProduccionPorMesAnualizado.Concepto = "     ";

            listarCostodeProduccionPorMesAnualizado.Add(CostodeProduccionPorMesAnualizado);
            //*********************************************************************************************************************************************************
            //*********************************************************************************************************************************************************

            //*********************************************************************************************************************************************************
            // Costo por metro/producción
            //*********************************************************************************************************************************************************           
            CostodeProduccionPorMesAnualizado = new CostodeProduccionPorMesAnualizado();
            // Row 10 is cost per metre produced: row 3 divided by row 7, month by month and for
            // the year.
            CostodeProduccionPorMesAnualizado.Id = 10;
            CostodeProduccionPorMesAnualizado.Clave = 10;
            CostodeProduccionPorMesAnualizado.Concepto = "COSTO POR METRO/PRODUCCION";

            // Walks the whole list in order. Clave 3 is met before Clave 7, so the row first
            // receives the cost and is then divided. Reversing the order of those rows would
            // divide zero and then add the cost undivided.
            foreach (var item in listarCostodeProduccionPorMesAnualizado)
            {
                CostodeProduccionPorMesAnualizado datos = item;

                // Adding onto a freshly created row of zeros simply copies the production cost.
                if (datos.Clave == 3)
                {
                    CostodeProduccionPorMesAnualizado.Mes1 = CostodeProduccionPorMesAnualizado.Mes1 + datos.Mes1;
                    CostodeProduccionPorMesAnualizado.Mes2 = CostodeProduccionPorMesAnualizado.Mes2 + datos.Mes2;
                    CostodeProduccionPorMesAnualizado.Mes3 = CostodeProduccionPorMesAnualizado.Mes3 + datos.Mes3;
                    CostodeProduccionPorMesAnualizado.Mes4 = CostodeProduccionPorMesAnualizado.Mes4 + datos.Mes4;
                    CostodeProduccionPorMesAnualizado.Mes5 = CostodeProduccionPorMesAnualizado.Mes5 + datos.Mes5;
                    CostodeProduccionPorMesAnualizado.Mes6 = CostodeProduccionPorMesAnualizado.Mes6 + datos.Mes6;
                    CostodeProduccionPorMesAnualizado.Mes7 = CostodeProduccionPorMesAnualizado.Mes7 + datos.Mes7;
                    CostodeProduccionPorMesAnualizado.Mes8 = CostodeProduccionPorMesAnualizado.Mes8 + datos.Mes8;
                    CostodeProduccionPorMesAnualizado.Mes9 = CostodeProduccionPorMesAnualizado.Mes9 + datos.Mes9;
                    CostodeProduccionPorMesAnualizado.Mes10 = CostodeProduccionPorMesAnualizado.Mes10 + datos.Mes10;
                    CostodeProduccionPorMesAnualizado.Mes11 = CostodeProduccionPorMesAnualizado.Mes11 + datos.Mes11;
                    CostodeProduccionPorMesAnualizado.Mes12 = CostodeProduccionPorMesAnualizado.Mes12 + datos.Mes12;

                    CostodeProduccionPorMesAnualizado.TotalAnual = CostodeProduccionPorMesAnualizado.TotalAnual + datos.TotalAnual;
                }

                // Divides each month by the metres produced in that month.
                if (datos.Clave == 7)
                {
                    // A month with zero metres keeps the undivided cost. For example, 50000 cost
                    // with 0 metres shows 50000, while 50000 with 250 metres shows 200.
                    if (datos.Mes1 != 0)
                    {
                        CostodeProduccionPorMesAnualizado.Mes1 = CostodeProduccionPorMesAnualizado.Mes1 / datos.Mes1;
                    }

                    if (datos.Mes2 != 0)
                    {
                        CostodeProduccionPorMesAnualizado.Mes2 = CostodeProduccionPorMesAnualizado.Mes2 / datos.Mes2;
                    }

                    if (datos.Mes3 != 0)
                    {
                        CostodeProduccionPorMesAnualizado.Mes3 = CostodeProduccionPorMesAnualizado.Mes3 / datos.Mes3;
                    }

                    if (datos.Mes4 != 0)
                    {
                        CostodeProduccionPorMesAnualizado.Mes4 = CostodeProduccionPorMesAnualizado.Mes4 / datos.Mes4;
                    }

                    if (datos.Mes5 != 0)
                    {
                        CostodeProduccionPorMesAnualizado.Mes5 = CostodeProduccionPorMesAnualizado.Mes5 / datos.Mes5;
                    }

                    if (datos.Mes6 != 0)
                    {
                        CostodeProduccionPorMesAnualizado.Mes6 = CostodeProduccionPorMesAnualizado.Mes6 / datos.Mes6;
                    }

                    if (datos.Mes7 != 0)
                    {
                        CostodeProduccionPorMesAnualizado.Mes7 = CostodeProduccionPorMesAnualizado.Mes7 / datos.Mes7;
                    }

                    if (datos.Mes8 != 0)
                    {
                        CostodeProduccionPorMesAnualizado.Mes8 = CostodeProduccionPorMesAnualizado.Mes8 / datos.Mes8;
                    }

                    if (datos.Mes9 != 0)
                    {
                        CostodeProduccionPorMesAnualizado.Mes9 = CostodeProduccionPorMesAnualizado.Mes9 / datos.Mes9;
                    }

                    if (datos.Mes10 != 0)
                    {
                        CostodeProduccionPorMesAnualizado.Mes10 = CostodeProduccionPorMesAnualizado.Mes10 / datos.Mes10;
                    }

                    if (datos.Mes11 != 0)
                    {
                        CostodeProduccionPorMesAnualizado.Mes11 = CostodeProduccionPorMesAnualizado.Mes11 / datos.Mes11;
                    }

                    if (datos.Mes12 != 0)
                    {
                        CostodeProduccionPorMesAnualizado.Mes12 = CostodeProduccionPorMesAnualizado.Mes12 / datos.Mes12;
                    }

                    // The annual figure is annual cost divided by annual metres, a volume-weighted
                    // value rather than the mean of the monthly ratios. For example, 600000 / 2500
                    // gives 240.
                    if (datos.TotalAnual != 0)
                    {
                        CostodeProduccionPorMesAnualizado.TotalAnual = CostodeProduccionPorMesAnualizado.TotalAnual / datos.TotalAnual;
                    }
                }
            }

            // Rows 12, 15 and 18 onward read this row by Clave 10.
            listarCostodeProduccionPorMesAnualizado.Add(CostodeProduccionPorMesAnualizado);
            //*********************************************************************************************************************************************************
            //*********************************************************************************************************************************************************

            //*********************************************************************************************************************************************************
            // Precio por metro/ventas
            //*********************************************************************************************************************************************************           
            CostodeProduccionPorMesAnualizado = new CostodeProduccionPorMesAnualizado();
            // Row 11 is the sales price per metre: row 5 divided by row 8.
            CostodeProduccionPorMesAnualizado.Id = 11;
            CostodeProduccionPorMesAnualizado.Clave = 11;
            CostodeProduccionPorMesAnualizado.Concepto = "PRECIO POR METRO/VENTAS";

            // As in row 10, the list order puts Clave 5 before Clave 8, which makes the copy
            // happen before the division.
            foreach (var item in listarCostodeProduccionPorMesAnualizado)
            {
                CostodeProduccionPorMesAnualizado datos = item;

                // Copies net sales into the zeroed row.
                if (datos.Clave == 5)
                {
                    CostodeProduccionPorMesAnualizado.Mes1 = CostodeProduccionPorMesAnualizado.Mes1 + datos.Mes1;
                    CostodeProduccionPorMesAnualizado.Mes2 = CostodeProduccionPorMesAnualizado.Mes2 + datos.Mes2;
                    CostodeProduccionPorMesAnualizado.Mes3 = CostodeProduccionPorMesAnualizado.Mes3 + datos.Mes3;
                    CostodeProduccionPorMesAnualizado.Mes4 = CostodeProduccionPorMesAnualizado.Mes4 + datos.Mes4;
                    CostodeProduccionPorMesAnualizado.Mes5 = CostodeProduccionPorMesAnualizado.Mes5 + datos.Mes5;
                    CostodeProduccionPorMesAnualizado.Mes6 = CostodeProduccionPorMesAnualizado.Mes6 + datos.Mes6;
                    CostodeProduccionPorMesAnualizado.Mes7 = CostodeProduccionPorMesAnualizado.Mes7 + datos.Mes7;
                    CostodeProduccionPorMesAnualizado.Mes8 = CostodeProduccionPorMesAnualizado.Mes8 + datos.Mes8;
                    CostodeProduccionPorMesAnualizado.Mes9 = CostodeProduccionPorMesAnualizado.Mes9 + datos.Mes9;
                    CostodeProduccionPorMesAnualizado.Mes10 = CostodeProduccionPorMesAnualizado.Mes10 + datos.Mes10;
                    CostodeProduccionPorMesAnualizado.Mes11 = CostodeProduccionPorMesAnualizado.Mes11 + datos.Mes11;
                    CostodeProduccionPorMesAnualizado.Mes12 = CostodeProduccionPorMesAnualizado.Mes12 + datos.Mes12;

                    CostodeProduccionPorMesAnualizado.TotalAnual = CostodeProduccionPorMesAnualizado.TotalAnual + datos.TotalAnual;
                }

                // Divides by net metres sold for each month.
                if (datos.Clave == 8)
                {
                    // With zero metres sold, the month keeps the net sales amount. For example,
                    // 80000 and 320 metres gives 250, while 80000 and 0 metres stays 80000.
                    if (datos.Mes1 != 0)
                    {
                        CostodeProduccionPorMesAnualizado.Mes1 = CostodeProduccionPorMesAnualizado.Mes1 / datos.Mes1;
                    }

                    if (datos.Mes2 != 0)
                    {
                        CostodeProduccionPorMesAnualizado.Mes2 = CostodeProduccionPorMesAnualizado.Mes2 / datos.Mes2;
                    }

                    if (datos.Mes3 != 0)
                    {
                        CostodeProduccionPorMesAnualizado.Mes3 = CostodeProduccionPorMesAnualizado.Mes3 / datos.Mes3;
                    }

                    if (datos.Mes4 != 0)
                    {
                        CostodeProduccionPorMesAnualizado.Mes4 = CostodeProduccionPorMesAnualizado.Mes4 / datos.Mes4;
                    }

                    if (datos.Mes5 != 0)
                    {
                        CostodeProduccionPorMesAnualizado.Mes5 = CostodeProduccionPorMesAnualizado.Mes5 / datos.Mes5;
                    }

                    if (datos.Mes6 != 0)
                    {
                        CostodeProduccionPorMesAnualizado.Mes6 = CostodeProduccionPorMesAnualizado.Mes6 / datos.Mes6;
                    }

                    if (datos.Mes7 != 0)
                    {
                        CostodeProduccionPorMesAnualizado.Mes7 = CostodeProduccionPorMesAnualizado.Mes7 / datos.Mes7;
                    }

                    if (datos.Mes8 != 0)
                    {
                        CostodeProduccionPorMesAnualizado.Mes8 = CostodeProduccionPorMesAnualizado.Mes8 / datos.Mes8;
                    }

                    if (datos.Mes9 != 0)
                    {
                        CostodeProduccionPorMesAnualizado.Mes9 = CostodeProduccionPorMesAnualizado.Mes9 / datos.Mes9;
                    }

                    if (datos.Mes10 != 0)
                    {
                        CostodeProduccionPorMesAnualizado.Mes10 = CostodeProduccionPorMesAnualizado.Mes10 / datos.Mes10;
                    }

                    if (datos.Mes11 != 0)
                    {
                        CostodeProduccionPorMesAnualizado.Mes11 = CostodeProduccionPorMesAnualizado.Mes11 / datos.Mes11;
                    }

                    if (datos.Mes12 != 0)
                    {
                        CostodeProduccionPorMesAnualizado.Mes12 = CostodeProduccionPorMesAnualizado.Mes12 / datos.Mes12;
                    }

                    // Annual net sales divided by annual net metres sold, for example 900000 /
                    // 3600 = 250.
                    if (datos.TotalAnual != 0)
                    {
                        CostodeProduccionPorMesAnualizado.TotalAnual = CostodeProduccionPorMesAnualizado.TotalAnual / datos.TotalAnual;
                    }
                }
            }

            // Rows 12, 13, 16 and 21 read this row by Clave 11.
            listarCostodeProduccionPorMesAnualizado.Add(CostodeProduccionPorMesAnualizado);
            //*********************************************************************************************************************************************************
            //*********************************************************************************************************************************************************

            //*********************************************************************************************************************************************************
            // Utilidad Promedio Mensual/Metro
            //*********************************************************************************************************************************************************           
            CostodeProduccionPorMesAnualizado = new CostodeProduccionPorMesAnualizado();
            // Row 12 is profit per metre: price per metre (row 11) minus cost per metre (row 10).
            CostodeProduccionPorMesAnualizado.Id = 12;
            CostodeProduccionPorMesAnualizado.Clave = 12;
            CostodeProduccionPorMesAnualizado.Concepto = "UTILIDAD PROMEDIO MENSUAL/METRO";

            // Clave 10 appears before Clave 11 in the list, so the cost is copied in first and
            // then replaced by price minus that cost.
            foreach (var item in listarCostodeProduccionPorMesAnualizado)
            {
                CostodeProduccionPorMesAnualizado datos = item;

                // Copies cost per metre into the zeroed row.
                if (datos.Clave == 10)
                {
                    CostodeProduccionPorMesAnualizado.Mes1 = CostodeProduccionPorMesAnualizado.Mes1 + datos.Mes1;
                    CostodeProduccionPorMesAnualizado.Mes2 = CostodeProduccionPorMesAnualizado.Mes2 + datos.Mes2;
                    CostodeProduccionPorMesAnualizado.Mes3 = CostodeProduccionPorMesAnualizado.Mes3 + datos.Mes3;
                    CostodeProduccionPorMesAnualizado.Mes4 = CostodeProduccionPorMesAnualizado.Mes4 + datos.Mes4;
                    CostodeProduccionPorMesAnualizado.Mes5 = CostodeProduccionPorMesAnualizado.Mes5 + datos.Mes5;
                    CostodeProduccionPorMesAnualizado.Mes6 = CostodeProduccionPorMesAnualizado.Mes6 + datos.Mes6;
                    CostodeProduccionPorMesAnualizado.Mes7 = CostodeProduccionPorMesAnualizado.Mes7 + datos.Mes7;
                    CostodeProduccionPorMesAnualizado.Mes8 = CostodeProduccionPorMesAnualizado.Mes8 + datos.Mes8;
                    CostodeProduccionPorMesAnualizado.Mes9 = CostodeProduccionPorMesAnualizado.Mes9 + datos.Mes9;
                    CostodeProduccionPorMesAnualizado.Mes10 = CostodeProduccionPorMesAnualizado.Mes10 + datos.Mes10;
                    CostodeProduccionPorMesAnualizado.Mes11 = CostodeProduccionPorMesAnualizado.Mes11 + datos.Mes11;
                    CostodeProduccionPorMesAnualizado.Mes12 = CostodeProduccionPorMesAnualizado.Mes12 + datos.Mes12;

                    CostodeProduccionPorMesAnualizado.TotalAnual = CostodeProduccionPorMesAnualizado.TotalAnual + datos.TotalAnual;
                }

                // Replaces each value with price per metre minus the stored cost per metre. For
                // example, price 250 and cost 200 give 50, and a cost above the price gives a
                // negative value.
                if (datos.Clave == 11)
                {
                    CostodeProduccionPorMesAnualizado.Mes1 = datos.Mes1 - CostodeProduccionPorMesAnualizado.Mes1;
                    CostodeProduccionPorMesAnualizado.Mes2 = datos.Mes2 - CostodeProduccionPorMesAnualizado.Mes2;
                    CostodeProduccionPorMesAnualizado.Mes3 = datos.Mes3 - CostodeProduccionPorMesAnualizado.Mes3;
                    CostodeProduccionPorMesAnualizado.Mes4 = datos.Mes4 - CostodeProduccionPorMesAnualizado.Mes4;
                    CostodeProduccionPorMesAnualizado.Mes5 = datos.Mes5 - CostodeProduccionPorMesAnualizado.Mes5;
                    CostodeProduccionPorMesAnualizado.Mes6 = datos.Mes6 - CostodeProduccionPorMesAnualizado.Mes6;
                    CostodeProduccionPorMesAnualizado.Mes7 = datos.Mes7 - CostodeProduccionPorMesAnualizado.Mes7;
                    CostodeProduccionPorMesAnualizado.Mes8 = datos.Mes8 - CostodeProduccionPorMesAnualizado.Mes8;
                    CostodeProduccionPorMesAnualizado.Mes9 = datos.Mes9 - CostodeProduccionPorMesAnualizado.Mes9;
                    CostodeProduccionPorMesAnualizado.Mes10 = datos.Mes10 - CostodeProduccionPorMesAnualizado.Mes10;
                    CostodeProduccionPorMesAnualizado.Mes11 = datos.Mes11 - CostodeProduccionPorMesAnualizado.Mes11;
                    CostodeProduccionPorMesAnualizado.Mes12 = datos.Mes12 - CostodeProduccionPorMesAnualizado.Mes12;

                    // The annual value uses the two annual ratios, for example 250 - 240 = 10, not
                    // the sum of the monthly differences.
                    CostodeProduccionPorMesAnualizado.TotalAnual = datos.TotalAnual - CostodeProduccionPorMesAnualizado.TotalAnual;

                }
            }

            // Row 13 divides by row 11 using this row's values as numerators.
            listarCostodeProduccionPorMesAnualizado.Add(CostodeProduccionPorMesAnualizado);
            //*********************************************************************************************************************************************************
            //*********************************************************************************************************************************************************

            //*********************************************************************************************************************************************************
            // Porcentaje de utilidad
            //*********************************************************************************************************************************************************           
            CostodeProduccionPorMesAnualizado = new CostodeProduccionPorMesAnualizado();
            // Row 13 is the profit margin over price: row 12 divided by row 11, times 100.
            CostodeProduccionPorMesAnualizado.Id = 13;
            CostodeProduccionPorMesAnualizado.Clave = 13;
            CostodeProduccionPorMesAnualizado.Concepto = "PORCENTAJE DE UTILIDAD(%)";

            foreach (var item in listarCostodeProduccionPorMesAnualizado)
            {
                CostodeProduccionPorMesAnualizado datos = item;

                // Stores price per metre first. This is why the zero checks below test this row
                // rather than the incoming one.
                if (datos.Clave == 11)
                {
                    CostodeProduccionPorMesAnualizado.Mes1 = datos.Mes1;
                    CostodeProduccionPorMesAnualizado.Mes2 = datos.Mes2;
                    CostodeProduccionPorMesAnualizado.Mes3 = datos.Mes3;
                    CostodeProduccionPorMesAnualizado.Mes4 = datos.Mes4;
                    CostodeProduccionPorMesAnualizado.Mes5 = datos.Mes5;
                    CostodeProduccionPorMesAnualizado.Mes6 = datos.Mes6;
                    CostodeProduccionPorMesAnualizado.Mes7 = datos.Mes7;
                    CostodeProduccionPorMesAnualizado.Mes8 = datos.Mes8;
                    CostodeProduccionPorMesAnualizado.Mes9 = datos.Mes9;
                    CostodeProduccionPorMesAnualizado.Mes10 = datos.Mes10;
                    CostodeProduccionPorMesAnualizado.Mes11 = datos.Mes11;
                    CostodeProduccionPorMesAnualizado.Mes12 = datos.Mes12;

                    CostodeProduccionPorMesAnualizado.TotalAnual = datos.TotalAnual;
                }

                // Turns the stored price into the margin. For example, profit 50 and price 250
                // give 50 / 250 * 100 = 20.00. Math.Round on decimal uses banker's rounding to two
                // places.
                if (datos.Clave == 12)
                {
                    // When the price for a month is zero, the month stays zero instead of dividing
                    // by it.
                    if (CostodeProduccionPorMesAnualizado.Mes1 != 0)
                    {
                        CostodeProduccionPorMesAnualizado.Mes1 = Math.Round(datos.Mes1 / CostodeProduccionPorMesAnualizado.Mes1 * 100, 2);
                    }

                    if (CostodeProduccionPorMesAnualizado.Mes2 != 0)
                    {
                        CostodeProduccionPorMesAnualizado.Mes2 = Math.Round(datos.Mes2 / CostodeProduccionPorMesAnualizado.Mes2 * 100, 2);
                    }

                    if (CostodeProduccionPorMesAnualizado.Mes3 != 0)
                    {
                        CostodeProduccionPorMesAnualizado.Mes3 = Math.Round(datos.Mes3 / CostodeProduccionPorMesAnualizado.Mes3 * 100, 2);
                    }

                    if (CostodeProduccionPorMesAnualizado.Mes4 != 0)
                    {
                        CostodeProduccionPorMesAnualizado.Mes4 = Math.Round(datos.Mes4 / CostodeProduccionPorMesAnualizado.Mes4 * 100, 2);
                    }

                    if (CostodeProduccionPorMesAnualizado.Mes5 != 0)
                    {
                        CostodeProduccionPorMesAnualizado.Mes5 = Math.Round(datos.Mes5 / CostodeProduccionPorMesAnualizado.Mes5 * 100, 2);
                    }

                    if (CostodeProduccionPorMesAnualizado.Mes6 != 0)
                    {
                        CostodeProduccionPorMesAnualizado.Mes6 = Math.Round(datos.Mes6 / CostodeProduccionPorMesAnualizado.Mes6 * 100, 2);
                    }

                    if (CostodeProduccionPorMesAnualizado.Mes7 != 0)
                    {
                        CostodeProduccionPorMesAnualizado.Mes7 = Math.Round(datos.Mes7 / CostodeProduccionPorMesAnualizado.Mes7 * 100, 2);
                    }

                    if (CostodeProduccionPorMesAnualizado.Mes8 != 0)
                    {
                        CostodeProduccionPorMesAnualizado.Mes8 = Math.Round(datos.Mes8 / CostodeProduccionPorMesAnualizado.Mes8 * 100, 2);
                    }

                    if (CostodeProduccionPorMesAnualizado.Mes9 != 0)
                    {
                        CostodeProduccionPorMesAnualizado.Mes9 = Math.Round(datos.Mes9 / CostodeProduccionPorMesAnualizado.Mes9*100,2);
                    }

                    if (CostodeProduccionPorMesAnualizado.Mes10 != 0)
                    {
                        CostodeProduccionPorMesAnualizado.Mes10 = Math.Round(datos.Mes10 / CostodeProduccionPorMesAnualizado.Mes10 * 100, 2);
                    }

                    if (CostodeProduccionPorMesAnualizado.Mes11 != 0)
                    {
                        CostodeProduccionPorMesAnualizado.Mes11 = Math.Round(datos.Mes11 / CostodeProduccionPorMesAnualizado.Mes11 * 100, 2);
                    }

                    if (CostodeProduccionPorMesAnualizado.Mes12 != 0)
                    {
                        CostodeProduccionPorMesAnualizado.Mes12 = Math.Round(datos.Mes12 / CostodeProduccionPorMesAnualizado.Mes12 * 100, 2);
                    }

                    // Annual margin from the annual values, for example 10 / 250 * 100 = 4.00.
                    if (CostodeProduccionPorMesAnualizado.TotalAnual != 0)
                    {
                        CostodeProduccionPorMesAnualizado.TotalAnual = Math.Round(datos.TotalAnual / CostodeProduccionPorMesAnualizado.TotalAnual * 100, 2);
                    }
                }
            }

            // Completes the ratio block before another spacer.
            listarCostodeProduccionPorMesAnualizado.Add(CostodeProduccionPorMesAnualizado);
            //*********************************************************************************************************************************************************
            //*********************************************************************************************************************************************************

            //*********************************************************************************************************************************************************
            // Linea 14
            //*********************************************************************************************************************************************************           
            CostodeProduccionPorMesAnualizado = new CostodeProduccionPorMesAnualizado();
            // Blank spacer row before the annual-average block.
            CostodeProduccionPorMesAnualizado.Id = 14;
            CostodeProduccionPorMesAnualizado.Clave = 14;
            CostodeProduccionPorMesAnualizado.Concepto = "     ";

            listarCostodeProduccionPorMesAnualizado.Add(CostodeProduccionPorMesAnualizado);
            //*********************************************************************************************************************************************************
            //*********************************************************************************************************************************************************

            //*********************************************************************************************************************************************************
            // Costo promedio fijo del ejercicio
            //*********************************************************************************************************************************************************           
            CostodeProduccionPorMesAnualizado = new CostodeProduccionPorMesAnualizado();
            // Row 15 spreads the annual cost per metre (row 10's TotalAnual) over the months that
            // had a cost per metre.
            CostodeProduccionPorMesAnualizado.Id = 15;
            CostodeProduccionPorMesAnualizado.Clave = 15;
            CostodeProduccionPorMesAnualizado.Concepto = "COSTO PROMEDIO FIJO DEL EJERCICIO";

            // Only Clave 10 affects this row; the other rows pass through the loop unused.
            foreach (var item in listarCostodeProduccionPorMesAnualizado)
            {
                CostodeProduccionPorMesAnualizado datos = item;

                if (datos.Clave == 10)
                {
                    // A month receives the annual figure only when its own cost per metre is
                    // non-zero. With annual 240 and a February of 0, every active month shows 240
                    // and February shows 0.
                    if (datos.Mes1 != 0)
                    {
                        CostodeProduccionPorMesAnualizado.Mes1 = datos.TotalAnual;
                    }

                    if (datos.Mes2 != 0)
                    {
                        CostodeProduccionPorMesAnualizado.Mes2 = datos.TotalAnual;
                    }

                    if (datos.Mes3 != 0)
                    {
                        CostodeProduccionPorMesAnualizado.Mes3 = datos.TotalAnual;
                    }

                    if (datos.Mes4 != 0)
                    {
                        CostodeProduccionPorMesAnualizado.Mes4 = datos.TotalAnual;
                    }

                    if (datos.Mes5 != 0)
                    {
                        CostodeProduccionPorMesAnualizado.Mes5 = datos.TotalAnual;
                    }

                    if (datos.Mes6 != 0)
                    {
                        CostodeProduccionPorMesAnualizado.Mes6 = datos.TotalAnual;
                    }

                    if (datos.Mes7 != 0)
                    {
                        CostodeProduccionPorMesAnualizado.Mes7 = datos.TotalAnual;
                    }

                    if (datos.Mes8 != 0)
                    {
                        CostodeProduccionPorMesAnualizado.Mes8 = datos.TotalAnual;
                    }

                    if (datos.Mes9 != 0)
                    {
                        CostodeProduccionPorMesAnualizado.Mes9 = datos.TotalAnual;
                    }

                    if (datos.Mes10 != 0)
                    {
                        CostodeProduccionPorMesAnualizado.Mes10 = datos.TotalAnual;
                    }

                    if (datos.Mes11 != 0)
                    {
                        CostodeProduccionPorMesAnualizado.Mes11 = datos.TotalAnual;
                    }

                    if (datos.Mes12 != 0)
                    {
                        CostodeProduccionPorMesAnualizado.Mes12 = datos.TotalAnual;
                    }

                    // Copies the annual cost per metre itself when it is non-zero; otherwise the
                    // total stays zero.
                    if (datos.TotalAnual != 0)
                    {
                        CostodeProduccionPorMesAnualizado.TotalAnual = datos.TotalAnual;
                    }
                }
            }

            // Row 16 reads this row by Clave 15.
            listarCostodeProduccionPorMesAnualizado.Add(CostodeProduccionPorMesAnualizado);
            //*********************************************************************************************************************************************************
            //*********************************************************************************************************************************************************

            //*********************************************************************************************************************************************************
            // Utilidad promedio del ejercicio/metro
            //*********************************************************************************************************************************************************           
            CostodeProduccionPorMesAnualizado = new CostodeProduccionPorMesAnualizado();
            // Row 16 is the absolute gap between the annual cost per metre (row 15) and each
            // month's price per metre (row 11).
            CostodeProduccionPorMesAnualizado.Id = 16;
            CostodeProduccionPorMesAnualizado.Clave = 16;
            CostodeProduccionPorMesAnualizado.Concepto = "UTILIDAD PROMEDIO DEL EJERCICIO/METRO";

            // Clave 11 precedes Clave 15 in the list, so the price is stored before the gap is
            // taken.
            foreach (var item in listarCostodeProduccionPorMesAnualizado)
            {
                CostodeProduccionPorMesAnualizado datos = item;

                // Copies price per metre into the zeroed row.
                if (datos.Clave == 11)
                {
                    CostodeProduccionPorMesAnualizado.Mes1 = CostodeProduccionPorMesAnualizado.Mes1 + datos.Mes1;
                    CostodeProduccionPorMesAnualizado.Mes2 = CostodeProduccionPorMesAnualizado.Mes2 + datos.Mes2;
                    CostodeProduccionPorMesAnualizado.Mes3 = CostodeProduccionPorMesAnualizado.Mes3 + datos.Mes3;
                    CostodeProduccionPorMesAnualizado.Mes4 = CostodeProduccionPorMesAnualizado.Mes4 + datos.Mes4;
                    CostodeProduccionPorMesAnualizado.Mes5 = CostodeProduccionPorMesAnualizado.Mes5 + datos.Mes5;
                    CostodeProduccionPorMesAnualizado.Mes6 = CostodeProduccionPorMesAnualizado.Mes6 + datos.Mes6;
                    CostodeProduccionPorMesAnualizado.Mes7 = CostodeProduccionPorMesAnualizado.Mes7 + datos.Mes7;
                    CostodeProduccionPorMesAnualizado.Mes8 = CostodeProduccionPorMesAnualizado.Mes8 + datos.Mes8;
                    CostodeProduccionPorMesAnualizado.Mes9 = CostodeProduccionPorMesAnualizado.Mes9 + datos.Mes9;
                    CostodeProduccionPorMesAnualizado.Mes10 = CostodeProduccionPorMesAnualizado.Mes10 + datos.Mes10;
                    CostodeProduccionPorMesAnualizado.Mes11 = CostodeProduccionPorMesAnualizado.Mes11 + datos.Mes11;
                    CostodeProduccionPorMesAnualizado.Mes12 = CostodeProduccionPorMesAnualizado.Mes12 + datos.Mes12;

                    CostodeProduccionPorMesAnualizado.TotalAnual = CostodeProduccionPorMesAnualizado.TotalAnual + datos.TotalAnual;
                }

                // Math.Abs drops the sign, so a price 40 above or 40 below the cost both show 40.
                // For example, cost 240 and price 250 give 10. A month where row 15 is zero shows
                // the price itself.
                if (datos.Clave == 15)
                {
                    CostodeProduccionPorMesAnualizado.Mes1 = Math.Abs(datos.Mes1 - CostodeProduccionPorMesAnualizado.Mes1);
                    CostodeProduccionPorMesAnualizado.Mes2 = Math.Abs(datos.Mes2 - CostodeProduccionPorMesAnualizado.Mes2);
                    CostodeProduccionPorMesAnualizado.Mes3 = Math.Abs(datos.Mes3 - CostodeProduccionPorMesAnualizado.Mes3);
                    CostodeProduccionPorMesAnualizado.Mes4 = Math.Abs(datos.Mes4 - CostodeProduccionPorMesAnualizado.Mes4);
                    CostodeProduccionPorMesAnualizado.Mes5 = Math.Abs(datos.Mes5 - CostodeProduccionPorMesAnualizado.Mes5);
                    CostodeProduccionPorMesAnualizado.Mes6 = Math.Abs(datos.Mes6 - CostodeProduccionPorMesAnualizado.Mes6);
                    CostodeProduccionPorMesAnualizado.Mes7 = Math.Abs(datos.Mes7 - CostodeProduccionPorMesAnualizado.Mes7);
                    CostodeProduccionPorMesAnualizado.Mes8 = Math.Abs(datos.Mes8 - CostodeProduccionPorMesAnualizado.Mes8);
                    CostodeProduccionPorMesAnualizado.Mes9 = Math.Abs(datos.Mes9 - CostodeProduccionPorMesAnualizado.Mes9);
                    CostodeProduccionPorMesAnualizado.Mes10 = Math.Abs(datos.Mes10 - CostodeProduccionPorMesAnualizado.Mes10);
                    CostodeProduccionPorMesAnualizado.Mes11 = Math.Abs(datos.Mes11 - CostodeProduccionPorMesAnualizado.Mes11);
                    CostodeProduccionPorMesAnualizado.Mes12 = Math.Abs(datos.Mes12 - CostodeProduccionPorMesAnualizado.Mes12);

                    // Annual gap from the two annual values, for example |240 - 250| = 10.
                    CostodeProduccionPorMesAnualizado.TotalAnual = Math.Abs(datos.TotalAnual - CostodeProduccionPorMesAnualizado.TotalAnual);
                    
                }
            }

            // Ends the annual-average block.
            listarCostodeProduccionPorMesAnualizado.Add(CostodeProduccionPorMesAnualizado);
            //*********************************************************************************************************************************************************
            //*********************************************************************************************************************************************************

            //*********************************************************************************************************************************************************
            // Linea 17
            //*********************************************************************************************************************************************************           
            CostodeProduccionPorMesAnualizado = new CostodeProduccionPorMesAnualizado();
            // Blank spacer row before the cost breakdown per metre.
            CostodeProduccionPorMesAnualizado.Id = 17;
            CostodeProduccionPorMesAnualizado.Clave = 17;
            CostodeProduccionPorMesAnualizado.Concepto = "     ";

            listarCostodeProduccionPorMesAnualizado.Add(CostodeProduccionPorMesAnualizado);
            //*********************************************************************************************************************************************************
            //*********************************************************************************************************************************************************

            //*********************************************************************************************************************************************************
            // COSTO MAT PRIM X MT/PRODUCIDO
            //*********************************************************************************************************************************************************           
            CostodeProduccionPorMesAnualizado = new CostodeProduccionPorMesAnualizado();
            // Row 18 is raw-material cost per metre produced: row 1 divided by row 7.
            CostodeProduccionPorMesAnualizado.Id = 18;
            CostodeProduccionPorMesAnualizado.Clave = 18;
            CostodeProduccionPorMesAnualizado.Concepto = "COSTO MAT PRIM X MT/PRODUCIDO";

            foreach (var item in listarCostodeProduccionPorMesAnualizado)
            {
                CostodeProduccionPorMesAnualizado datos = item;

                // Copies the consumption amounts. Because Clave 1 is the first row in the list,
                // this always runs before the Clave 7 division.
                if (datos.Clave == 1)
                {
                    CostodeProduccionPorMesAnualizado.Mes1 = datos.Mes1;
                    CostodeProduccionPorMesAnualizado.Mes2 = datos.Mes2;
                    CostodeProduccionPorMesAnualizado.Mes3 = datos.Mes3;
                    CostodeProduccionPorMesAnualizado.Mes4 = datos.Mes4;
                    CostodeProduccionPorMesAnualizado.Mes5 = datos.Mes5;
                    CostodeProduccionPorMesAnualizado.Mes6 = datos.Mes6;
                    CostodeProduccionPorMesAnualizado.Mes7 = datos.Mes7;
                    CostodeProduccionPorMesAnualizado.Mes8 = datos.Mes8;
                    CostodeProduccionPorMesAnualizado.Mes9 = datos.Mes9;
                    CostodeProduccionPorMesAnualizado.Mes10 = datos.Mes10;
                    CostodeProduccionPorMesAnualizado.Mes11 = datos.Mes11;
                    CostodeProduccionPorMesAnualizado.Mes12 = datos.Mes12;

                    CostodeProduccionPorMesAnualizado.TotalAnual = datos.TotalAnual;
                }

                // Divides by metres produced, month by month.
                if (datos.Clave == 7)
                {
                    // A month with zero metres keeps its full consumption amount. For example,
                    // 30000 over 250 metres gives 120, while 30000 over 0 metres stays 30000.
                    if (datos.Mes1 != 0)
                    {
                        CostodeProduccionPorMesAnualizado.Mes1 = CostodeProduccionPorMesAnualizado.Mes1 / datos.Mes1;
                    }

                    if (datos.Mes2 != 0)
                    {
                        CostodeProduccionPorMesAnualizado.Mes2 = CostodeProduccionPorMesAnualizado.Mes2 / datos.Mes2;
                    }

                    if (datos.Mes3 != 0)
                    {
                        CostodeProduccionPorMesAnualizado.Mes3 = CostodeProduccionPorMesAnualizado.Mes3 / datos.Mes3;
                    }

                    if (datos.Mes4 != 0)
                    {
                        CostodeProduccionPorMesAnualizado.Mes4 = CostodeProduccionPorMesAnualizado.Mes4 / datos.Mes4;
                    }

                    if (datos.Mes5 != 0)
                    {
                        CostodeProduccionPorMesAnualizado.Mes5 = CostodeProduccionPorMesAnualizado.Mes5 / datos.Mes5;
                    }

                    if (datos.Mes6 != 0)
                    {
                        CostodeProduccionPorMesAnualizado.Mes6 = CostodeProduccionPorMesAnualizado.Mes6 / datos.Mes6;
                    }

                    if (datos.Mes7 != 0)
                    {
                        CostodeProduccionPorMesAnualizado.Mes7 = CostodeProduccionPorMesAnualizado.Mes7 / datos.Mes7;
                    }

                    if (datos.Mes8 != 0)
                    {
                        CostodeProduccionPorMesAnualizado.Mes8 = CostodeProduccionPorMesAnualizado.Mes8 / datos.Mes8;
                    }

                    if (datos.Mes9 != 0)
                    {
                        CostodeProduccionPorMesAnualizado.Mes9 = CostodeProduccionPorMesAnualizado.Mes9 / datos.Mes9;
                    }

                    if (datos.Mes10 != 0)
                    {
                        CostodeProduccionPorMesAnualizado.Mes10 = CostodeProduccionPorMesAnualizado.Mes10 / datos.Mes10;
                    }

                    if (datos.Mes11 != 0)
                    {
                        CostodeProduccionPorMesAnualizado.Mes11 = CostodeProduccionPorMesAnualizado.Mes11 / datos.Mes11;
                    }

                    if (datos.Mes12 != 0)
                    {
                        CostodeProduccionPorMesAnualizado.Mes12 = CostodeProduccionPorMesAnualizado.Mes12 / datos.Mes12;
                    }

                    // Annual consumption divided by annual metres produced.
                    if (datos.TotalAnual != 0)
                    {
                        CostodeProduccionPorMesAnualizado.TotalAnual = CostodeProduccionPorMesAnualizado.TotalAnual / datos.TotalAnual;
                    }
                }
            }

            // Added after row 18, row 19 completes the cost breakdown, and for months with
            // production the two together equal row 10.
            listarCostodeProduccionPorMesAnualizado.Add(CostodeProduccionPorMesAnualizado);
            //*********************************************************************************************************************************************************
            //*********************************************************************************************************************************************************

            //*********************************************************************************************************************************************************
            // COSTO GIF X MT/PRODUCIDO
            //*********************************************************************************************************************************************************           
            CostodeProduccionPorMesAnualizado = new CostodeProduccionPorMesAnualizado();
            // Row 19 is GIF per metre produced: row 2 divided by row 7.
            CostodeProduccionPorMesAnualizado.Id = 19;
            CostodeProduccionPorMesAnualizado.Clave = 19;
            CostodeProduccionPorMesAnualizado.Concepto = "COSTO GIF X MT/PRODUCIDO";

            foreach (var item in listarCostodeProduccionPorMesAnualizado)
            {
                CostodeProduccionPorMesAnualizado datos = item;

                // Copies the GIF amounts. Clave 2 precedes Clave 7 in the list.
                if (datos.Clave == 2)
                {
                    CostodeProduccionPorMesAnualizado.Mes1 = datos.Mes1;
                    CostodeProduccionPorMesAnualizado.Mes2 = datos.Mes2;
                    CostodeProduccionPorMesAnualizado.Mes3 = datos.Mes3;
                    CostodeProduccionPorMesAnualizado.Mes4 = datos.Mes4;
                    CostodeProduccionPorMesAnualizado.Mes5 = datos.Mes5;
                    CostodeProduccionPorMesAnualizado.Mes6 = datos.Mes6;
                    CostodeProduccionPorMesAnualizado.Mes7 = datos.Mes7;
                    CostodeProduccionPorMesAnualizado.Mes8 = datos.Mes8;
                    CostodeProduccionPorMesAnualizado.Mes9 = datos.Mes9;
                    CostodeProduccionPorMesAnualizado.Mes10 = datos.Mes10;
                    CostodeProduccionPorMesAnualizado.Mes11 = datos.Mes11;
                    CostodeProduccionPorMesAnualizado.Mes12 = datos.Mes12;

                    CostodeProduccionPorMesAnualizado.TotalAnual = datos.TotalAnual;
                }

                // Divides by metres produced for each month.
                if (datos.Clave == 7)
                {
                    // A month with zero metres keeps the whole GIF amount. For example, 20000 over
                    // 250 metres gives 80, so row 18 plus row 19 (120 + 80) matches row 10's 200.
                    if (datos.Mes1 != 0)
                    {
                        CostodeProduccionPorMesAnualizado.Mes1 = CostodeProduccionPorMesAnualizado.Mes1 / datos.Mes1;
                    }

                    if (datos.Mes2 != 0)
                    {
                        CostodeProduccionPorMesAnualizado.Mes2 = CostodeProduccionPorMesAnualizado.Mes2 / datos.Mes2;
                    }

                    if (datos.Mes3 != 0)
                    {
                        CostodeProduccionPorMesAnualizado.Mes3 = CostodeProduccionPorMesAnualizado.Mes3 / datos.Mes3;
                    }

                    if (datos.Mes4 != 0)
                    {
                        CostodeProduccionPorMesAnualizado.Mes4 = CostodeProduccionPorMesAnualizado.Mes4 / datos.Mes4;
                    }

                    if (datos.Mes5 != 0)
                    {
                        CostodeProduccionPorMesAnualizado.Mes5 = CostodeProduccionPorMesAnualizado.Mes5 / datos.Mes5;
                    }

                    if (datos.Mes6 != 0)
                    {
                        CostodeProduccionPorMesAnualizado.Mes6 = CostodeProduccionPorMesAnualizado.Mes6 / datos.Mes6;
                    }

                    if (datos.Mes7 != 0)
                    {
                        CostodeProduccionPorMesAnualizado.Mes7 = CostodeProduccionPorMesAnualizado.Mes7 / datos.Mes7;
                    }

                    if (datos.Mes8 != 0)
                    {
                        CostodeProduccionPorMesAnualizado.Mes8 = CostodeProduccionPorMesAnualizado.Mes8 / datos.Mes8;
                    }

                    if (datos.Mes9 != 0)
                    {
                        CostodeProduccionPorMesAnualizado.Mes9 = CostodeProduccionPorMesAnualizado.Mes9 / datos.Mes9;
                    }

                    if (datos.Mes10 != 0)
                    {
                        CostodeProduccionPorMesAnualizado.Mes10 = CostodeProduccionPorMesAnualizado.Mes10 / datos.Mes10;
                    }

                    if (datos.Mes11 != 0)
                    {
                        CostodeProduccionPorMesAnualizado.Mes11 = CostodeProduccionPorMesAnualizado.Mes11 / datos.Mes11;
                    }

                    if (datos.Mes12 != 0)
                    {
                        CostodeProduccionPorMesAnualizado.Mes12 = CostodeProduccionPorMesAnualizado.Mes12 / datos.Mes12;
                    }

                    if (datos.TotalAnual != 0)
                    {
                        // Annual GIF divided by annual metres produced.
                        CostodeProduccionPorMesAnualizado.TotalAnual = CostodeProduccionPorMesAnualizado.TotalAnual / datos.TotalAnual;
                    }
                }
            }

            // Ends the per-metre cost block.
            listarCostodeProduccionPorMesAnualizado.Add(CostodeProduccionPorMesAnualizado);
            //*********************************************************************************************************************************************************
            //*********************************************************************************************************************************************************

            //*********************************************************************************************************************************************************
            // Linea 20
            //*********************************************************************************************************************************************************           
            CostodeProduccionPorMesAnualizado = new CostodeProduccionPorMesAnualizado();
            // Blank spacer row before the final valuation row.
            CostodeProduccionPorMesAnualizado.Id = 20;
            CostodeProduccionPorMesAnualizado.Clave = 20;
            CostodeProduccionPorMesAnualizado.Concepto = "     ";

            listarCostodeProduccionPorMesAnualizado.Add(CostodeProduccionPorMesAnualizado);
            //*********************************************************************************************************************************************************
            //*********************************************************************************************************************************************************

            //*********************************************************************************************************************************************************
            // IMPORTE MTS PROD X PRECIO DE VENTA
            //*********************************************************************************************************************************************************           
            CostodeProduccionPorMesAnualizado = new CostodeProduccionPorMesAnualizado();
            // Row 21 values the metres produced at the sales price per metre: row 7 times row 11.
            CostodeProduccionPorMesAnualizado.Id = 21;
            CostodeProduccionPorMesAnualizado.Clave = 21;
            CostodeProduccionPorMesAnualizado.Concepto = "IMPORTE MTS PROD X PRECIO DE VENTA";

            foreach (var item in listarCostodeProduccionPorMesAnualizado)
            {
                CostodeProduccionPorMesAnualizado datos = item;

                // Copies metres produced first. Clave 7 is met before Clave 11 in the list.
                if (datos.Clave == 7)
                {
                    CostodeProduccionPorMesAnualizado.Mes1 = datos.Mes1;
                    CostodeProduccionPorMesAnualizado.Mes2 = datos.Mes2;
                    CostodeProduccionPorMesAnualizado.Mes3 = datos.Mes3;
                    CostodeProduccionPorMesAnualizado.Mes4 = datos.Mes4;
                    CostodeProduccionPorMesAnualizado.Mes5 = datos.Mes5;
                    CostodeProduccionPorMesAnualizado.Mes6 = datos.Mes6;
                    CostodeProduccionPorMesAnualizado.Mes7 = datos.Mes7;
                    CostodeProduccionPorMesAnualizado.Mes8 = datos.Mes8;
                    CostodeProduccionPorMesAnualizado.Mes9 = datos.Mes9;
                    CostodeProduccionPorMesAnualizado.Mes10 = datos.Mes10;
                    CostodeProduccionPorMesAnualizado.Mes11 = datos.Mes11;
                    CostodeProduccionPorMesAnualizado.Mes12 = datos.Mes12;

                    CostodeProduccionPorMesAnualizado.TotalAnual = datos.TotalAnual;
                }

                // Multiplies only where the price is non-zero. A month with price 0 keeps the bare
                // metres figure instead of becoming zero.
                if (datos.Clave == 11)
                {
                    if (datos.Mes1 != 0)
                    {
                        // Both factors are rounded to two decimals before multiplying. For
                        // example, 250.004 metres at 249.996 becomes 250.00 × 250.00 = 62500.
                        CostodeProduccionPorMesAnualizado.Mes1 = Math.Round(CostodeProduccionPorMesAnualizado.Mes1,2) * Math.Round(datos.Mes1,2);
                    }

                    if (datos.Mes2 != 0)
                    {
                        CostodeProduccionPorMesAnualizado.Mes2 = Math.Round(CostodeProduccionPorMesAnualizado.Mes2, 2) * Math.Round(datos.Mes2, 2);
                    }

                    if (datos.Mes3 != 0)
                    {
                        CostodeProduccionPorMesAnualizado.Mes3 = Math.Round(CostodeProduccionPorMesAnualizado.Mes3, 2) * Math.Round(datos.Mes3, 2);
                    }

                    if (datos.Mes4 != 0)
                    {
                        CostodeProduccionPorMesAnualizado.Mes4 = Math.Round(CostodeProduccionPorMesAnualizado.Mes4, 2) * Math.Round(datos.Mes4, 2);
                    }

                    if (datos.Mes5 != 0)
                    {
                        CostodeProduccionPorMesAnualizado.Mes5 = Math.Round(CostodeProduccionPorMesAnualizado.Mes5, 2) * Math.Round(datos.Mes5, 2);
                    }

                    if (datos.Mes6 != 0)
                    {
                        CostodeProduccionPorMesAnualizado.Mes6 = Math.Round(CostodeProduccionPorMesAnualizado.Mes6, 2) * Math.Round(datos.Mes6, 2);
                    }

                    if (datos.Mes7 != 0)
                    {
                        CostodeProduccionPorMesAnualizado.Mes7 = Math.Round(CostodeProduccionPorMesAnualizado.Mes7, 2) * Math.Round(datos.Mes7, 2);
                    }

                    if (datos.Mes8 != 0)
                    {
                        CostodeProduccionPorMesAnualizado.Mes8 = Math.Round(CostodeProduccionPorMesAnualizado.Mes8, 2) * Math.Round(datos.Mes8, 2);
                    }

                    if (datos.Mes9 != 0)
                    {
                        CostodeProduccionPorMesAnualizado.Mes9 = Math.Round(CostodeProduccionPorMesAnualizado.Mes9, 2) * Math.Round(datos.Mes9, 2);
                    }

                    if (datos.Mes10 != 0)
                    {
                        CostodeProduccionPorMesAnualizado.Mes10 = Math.Round(CostodeProduccionPorMesAnualizado.Mes10, 2) * Math.Round(datos.Mes10, 2);
                    }

                    if (datos.Mes11 != 0)
                    {
                        CostodeProduccionPorMesAnualizado.Mes11 = Math.Round(CostodeProduccionPorMesAnualizado.Mes11, 2) * Math.Round(datos.Mes11, 2);
                    }

                    if (datos.Mes12 != 0)
                    {
                        CostodeProduccionPorMesAnualizado.Mes12 = Math.Round(CostodeProduccionPorMesAnualizado.Mes12, 2) * Math.Round(datos.Mes12, 2);
                    }

                    // Annual metres produced times the annual price per metre, each rounded first,
                    // for example 2500 × 250 = 625000.
                    if (datos.TotalAnual != 0)
                    {
                        CostodeProduccionPorMesAnualizado.TotalAnual = Math.Round(CostodeProduccionPorMesAnualizado.TotalAnual, 2) * Math.Round(datos.TotalAnual,2);
                    }
                }
            }

            // Final row: the list now holds all 21 rows in Clave order.
            listarCostodeProduccionPorMesAnualizado.Add(CostodeProduccionPorMesAnualizado);
            //*********************************************************************************************************************************************************
            //*********************************************************************************************************************************************************

            if (listarCostodeProduccionPorMesAnualizado != null)
            {

                // Serializes the whole ordered list, spacer rows included, into JSON and wraps it
                // in the JSON result the client receives.
                return new JsonDataResult(JsonManager.ConvertObjectToJSON(listarCostodeProduccionPorMesAnualizado, string.Empty));
            }
            return new JsonDataResult("No se encontraron registros que reportar");
        }
    }
}
