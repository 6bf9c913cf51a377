/*
 * Builds and runs reports over inventory costing and sales movements, and computes
 * pending-to-deliver balances for articles on a sales document. Each method gets the
 * "ServiciosBaseDatos" object from the Spring context and the current NHibernate transaction for
 * sm.currentDataBase. It runs a SQL string through ObtenerDataTable and maps DataTable columns by
 * position into result objects. The two list reports build their SQL from a positional string
 * array. The three balance methods take their SQL from _DAO and combine columns 11, 13 and 14 of
 * the rows it returns. Nothing is kept between calls. The ## temporary tables exist only from
 * their creation to the drops at the end of the same SQL batch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NHibernate;
using VelleLio.Infraestructure.Services;
using System.Text;
using VelleLio.Base.View;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System.Data;
using System.Data.SqlClient;
using VelleLio.Base.Data;
using SuperADMINISTRADOR.Core;
using Spring.Context;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosMovimientoInventario : ServiciosBarraBotones<MovimientoInventario, int>, IServiciosMovimientoInventario
    {

        #region Consultas

        /// <summary>
        /// Returns cost statistics (count, sum, minimum, maximum, average and standard deviation of
        /// costoFinal) per company, branch, inventory account and article over a date range. Each
        /// row also carries three looked-up costs: last purchase preferring the same branch, last
        /// purchase preferring other branches, and the latest kardex cost at the branch. Rows then
        /// pass through optional percentage filters in C#. A row whose conversion throws is dropped
        /// silently, so the list can be shorter than the result set.
        /// </summary>
        public List<ArticuloCosteoEstadisticos> ObtenerListadeEstadisticosdeCostosPorArticulos(string[] pParametros)
        {
            // Services are resolved by name from the Spring application context on every call, so
            // the "ServiciosBaseDatos" object definition must exist in the configuration or the
            // cast fails.
            var context = ContextRegistry.GetContext();
            var servBD = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");
            // The query runs inside whatever transaction NHibernateHelper reports as current for
            // sm.currentDataBase, so it reads through the same connection as the caller's unit of
            // work.
            var tr = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            var servConceptoEntradaSalida = (IServiciosConceptoEntradaSalida)context.GetObject("ServiciosConceptoEntradaSalida");

            // The array is read by position. Entries 0 to 6 and 9 to 15 are read, so it needs at
            // least 16 elements or GetValue throws. Entries 3 to 6 must be integer text or
            // int.Parse throws before any SQL runs.
            var parametros = pParametros;
            var txtideEmpresa = parametros.GetValue(0).ToString();
            // Single quotes are doubled because the dates are placed inside quoted SQL literals.
            // They are compared as text against CONVERT(varchar, fecha, 112), so they must be
            // eight-digit year-month-day strings for the range to order correctly.
            var txtFechaInicial = parametros.GetValue(1).ToString().Replace("'", "''");
            var txtFechaFinal = parametros.GetValue(2).ToString().Replace("'", "''");
            var opcionordenpor = int.Parse(parametros.GetValue(3).ToString());
            var OrdenadorPorEmpresa = int.Parse(parametros.GetValue(4).ToString());
            var OrdenadorPorCuentaInventario = int.Parse(parametros.GetValue(5).ToString());
            var OrdenadorPorArticulo = int.Parse(parametros.GetValue(6).ToString());
            // This text is placed directly after the last JOIN and is followed by " and ( ...
            // between ... )". It therefore has to supply the WHERE keyword and at least one
            // condition itself.
            var txtClaveEmpresa = parametros.GetValue(9).ToString();
            var txtClaveSucursal = parametros.GetValue(10).ToString();
            // An empty percentage disables its filter. A non-empty value is parsed with
            // decimal.Parse inside the per-row try, so bad text makes every row fail and be
            // dropped rather than throwing to the caller.
            var txtPorcentajeMenor = parametros.GetValue(11).ToString();
            var txtPorcentajeMayor = parametros.GetValue(12).ToString();
            // When non-empty, this text becomes the HAVING threshold on STDEV of costoFinal.
            // Groups whose deviation is below it are removed in SQL before any C# filtering.
            var txtFiltroDesviacionEstandar = parametros.GetValue(13).ToString();
            // Both principal lists are placed inside IN ( ... ), so each must be a comma-separated
            // list of claves valid in SQL.
            var txtClaveEmpresaPrincipal = parametros.GetValue(14).ToString();
            var txtClaveSucursalPrincipal   = parametros.GetValue(15).ToString();


            var listaResultados = new List<ArticuloCosteoEstadisticos>();
            var filtrodetalle = new StringBuilder();
            string queryMaestro = string.Empty;
            // Grouping is effectively per company, branch, inventory account and article. The
            // category and line columns depend on the article. Every non-aggregate column in the
            // select list must appear here or SQL Server rejects the query.
            var GroupbyComun = " group by  emp.id ,emp.clave , suc.id , suc.clave , cui.id , cui.clave ,cat.clave,cat.nombre,niv.lineaImpresion, niv.nombre, art.id ,art.clave , art.nombre , emp.Nombre ,  suc.Nombre , cui.nombre    ";
            // The clause is assembled left to right: company and branch claves if entry 4 is 1,
            // then the inventory account clave if entry 5 is 1, then the article columns. The
            // first two pieces end with a comma, so the switch below must add the closing columns;
            // entry 6 needs a value from 1 to 7.
            var ordenPor = " Order By ";
            if (OrdenadorPorEmpresa == 1) { ordenPor = ordenPor + " emp.clave,suc.clave, "; }
            if (OrdenadorPorCuentaInventario == 1) { ordenPor = ordenPor + "  cui.clave, "; }
            // Value 1 orders by print line before the article, value 2 by category clave before
            // the article, and values 3 through 7 by article id, clave and name only.
            switch (OrdenadorPorArticulo)
            {
                case 1:
                    ordenPor = ordenPor + "  niv.lineaImpresion, art.id,art.clave, art.nombre";
                    break;
                case 2:
                    ordenPor = ordenPor + " cat.clave,  art.id,art.clave, art.nombre ";
                    break;
                case 3:
                    ordenPor = ordenPor + "    art.id,art.clave, art.nombre";
                    break;
                case 4:
                    ordenPor = ordenPor + "   art.id,art.clave, art.nombre ";
                    break;
                case 5:
                    ordenPor = ordenPor + "   art.id,art.clave, art.nombre ";
                    break;
                case 6:
                    ordenPor = ordenPor + "   art.id,art.clave, art.nombre ";
                    break;
                case 7:
                    ordenPor = ordenPor + "   art.id,art.clave, art.nombre ";
                    break;
            }
            var filtrodeDesviacionEstandar = "";

            // The HAVING text is appended after the GROUP BY and before the ORDER BY. SQL Server
            // requires exactly that order.
            if (!string.IsNullOrEmpty(txtFiltroDesviacionEstandar))
            {
                filtrodeDesviacionEstandar = " having  STDEV(aco.costoFinal) >=   " + txtFiltroDesviacionEstandar;
            }

            // BETWEEN includes both ends, so movements on the initial and final dates are counted
            // in the statistics.
            txtClaveEmpresa = txtClaveEmpresa + " and ( CONVERT(varchar,aco.fecha,112) between  '" + txtFechaInicial + "' and '" + txtFechaFinal + "' ) ";
            switch (opcionordenpor)
            {
                case 1:

                    txtClaveEmpresa = txtClaveEmpresa + "  ";
                    break;
                case 2:

                    txtClaveEmpresa = txtClaveEmpresa + "   ";
                    break;
                case 3:

                    txtClaveEmpresa = txtClaveEmpresa + "  ";
                    break;
                case 4:

                    txtClaveEmpresa = txtClaveEmpresa + "   ";
                    break;
            }
            var filtrodetallemaestro = txtClaveEmpresa;

            var strQueryFinal = new StringBuilder();
            // SELECT INTO creates global temporary table ##tmpCostoUltimaCompraSuc. It holds
            // positive-cost costing rows with concept clave 1, 101 or 201 at the principal
            // branches. It also holds rows with concept clave 1 at branches sharing idTotalReporte
            // with the first branch found for the principal company and branch lists. The date
            // test is strictly before the final date, so purchases on the final date are not
            // considered here.
            var tablaCostoultimaCompraSuc = "  Select distinct ac1.idEmpresa,ac1.idSucursal, ac1.idArticuloServicio, AC1.costo ,CES1.clave,AC1.fecha, AC1.id  idAC1      into ##tmpCostoUltimaCompraSuc    from tblArticuloCosteo AC1  WITH(NOLOCK)" +
                                   "    inner join tblMovimientosInventariosDetalle MIDA1   WITH(NOLOCK) on MIDA1.id = AC1.idMovimientoInventarioDetalle    inner join tblConceptoEntradaSalida CES1   WITH(NOLOCK) on CES1.id = MIDA1.idConceptoEntradaSalida" + 
                                   "   inner join tblSucursales SUC1   WITH(NOLOCK) on SUC1.id = ac1.idSucursal   inner join tblEmpresas EMP1  WITH(NOLOCK) on EMP1.id = ac1.idEmpresa  where  ((CES1.clave  IN (1,101,201) " +
                                   "  AND SUC1.Clave in (" + txtClaveSucursalPrincipal + "))   OR (CES1.Clave  in (1)   AND  SUC1.idTotalReporte = (select top 1 idTotalReporte from tblSucursales sus inner join tblEmpresas emps on emps.id = sus.idEmpresa where emps.clave in (" + txtClaveEmpresaPrincipal + ")" + 
                                   " and sus.clave in (" + txtClaveSucursalPrincipal + "))))   and convert(varchar,ac1.fecha,112) < '" + txtFechaFinal+ "'  and  AC1.costo > 0   order by ac1.idEmpresa,ac1.idSucursal, ac1.idArticuloServicio, AC1.fecha Desc,ac1.costo,ces1.clave     ";

            // This builds a second table with exactly the same row selection as the one above. The
            // two only differ in how the subqueries below rank their rows.
            var tablaCostoultimaCompraGlob = "  Select distinct ac1.idEmpresa,ac1.idSucursal, ac1.idArticuloServicio, AC1.costo ,CES1.clave,AC1.fecha, AC1.id  idAC1      into ##tmpCostoUltimaCompraGlob    from tblArticuloCosteo AC1  WITH(NOLOCK)" +
                                   "    inner join tblMovimientosInventariosDetalle MIDA1   WITH(NOLOCK) on MIDA1.id = AC1.idMovimientoInventarioDetalle    inner join tblConceptoEntradaSalida CES1   WITH(NOLOCK) on CES1.id = MIDA1.idConceptoEntradaSalida" +
                                   "   inner join tblSucursales SUC1   WITH(NOLOCK) on SUC1.id = ac1.idSucursal   inner join tblEmpresas EMP1  WITH(NOLOCK) on EMP1.id = ac1.idEmpresa  where  ((CES1.clave  IN (1,101,201) " +
                                   "  AND SUC1.Clave in (" + txtClaveSucursalPrincipal + "))   OR (CES1.Clave  in (1)   AND  SUC1.idTotalReporte = (select top 1 idTotalReporte from tblSucursales sus inner join tblEmpresas emps on emps.id = sus.idEmpresa where emps.clave in (" + txtClaveEmpresaPrincipal + ")" +
                                   " and sus.clave in (" + txtClaveSucursalPrincipal + "))))   and convert(varchar,ac1.fecha,112) < '" + txtFechaFinal + "'  and  AC1.costo > 0   order by ac1.idEmpresa,ac1.idSucursal, ac1.idArticuloServicio, AC1.fecha Desc,ac1.costo,ces1.clave     ";


            // This collects every positive-cost costing row before the final date at the principal
            // branches, keeping company, branch, article, date and costoFinal for the kardex
            // lookup.
            var tablaUltimoconstoenKardexSuc = "  Select distinct ac1.idEmpresa,ac1.idSucursal, ac1.idArticuloServicio, AC1.fecha,AC1.costoFinal   into ##tmpUltimoCostoKardexSuc    from tblArticuloCosteo AC1  WITH(NOLOCK) " +
                                   "    inner join tblSucursales SUC1   WITH(NOLOCK) on SUC1.id = ac1.idSucursal    inner join tblEmpresas EMP1  WITH(NOLOCK) on EMP1.id = ac1.idEmpresa   where  " +
                                   "SUC1.Clave in (" + txtClaveSucursalPrincipal + ")   and convert(varchar,ac1.fecha,112) < '" + txtFechaFinal + "'   and  AC1.costo > 0    order by ac1.idEmpresa,ac1.idSucursal, ac1.idArticuloServicio, AC1.fecha Desc,ac1.costoFinal    ";

            // For each output row, this picks one purchase cost for the article. Ranking is by
            // concept clave (1 first, then 201, then 101), then same company before others, then
            // same branch before others, then newest date and highest id. The result is NULL when
            // the article has no rows in the temporary table.
            var Select1CostoUltimaCompraSuc = ", (    Select top 1 cuc.costo  from ##tmpCostoUltimaCompraSuc cuc WITH(NOLOCK) where  cuc.idArticuloServicio = art.id  order by    cuc.idArticuloServicio,(CASE WHEN cuc.clave = 101 THEN '3' WHEN cuc.clave = 201 THEN '2' WHEN cuc.clave = 1 THEN '1' END),(CASE WHEN emp.id = cuc.idEmpresa THEN '0' WHEN  emp.id <> cuc.idEmpresa THEN '2'  END),(CASE WHEN suc.id  = cuc.idSucursal THEN '0' WHEN  suc.id  <> cuc.idSucursal THEN '1'  END) ,cuc.fecha desc, cuc.idAC1 desc   )  as CostoUltimaCompraSuc  ";
            // Same ranking as the branch lookup, except the branch test is inverted: rows from
            // other branches rank '0' and the row's own branch ranks '1'. A purchase elsewhere
            // wins over one at the same branch when concept and company rank tie.
            var Select1CostoUltimaCompraGlob = ", (   Select top 1 cuc.costo  from ##tmpCostoUltimaCompraGlob cuc WITH(NOLOCK) where  cuc.idArticuloServicio = art.id  order by    cuc.idArticuloServicio,(CASE WHEN cuc.clave = 101 THEN '3' WHEN cuc.clave = 201 THEN '2' WHEN cuc.clave = 1 THEN '1' END),(CASE WHEN emp.id = cuc.idEmpresa THEN '0' WHEN  emp.id <> cuc.idEmpresa THEN '2'  END),(CASE WHEN suc.id  = cuc.idSucursal THEN '1' WHEN  suc.id  <> cuc.idSucursal THEN '0'  END) ,cuc.fecha desc, cuc.idAC1 desc   )  as CostoUltimaCompraGlob  ";
            // This matches on company, branch and article together and takes costoFinal from the
            // newest date. The result is NULL when that branch never had a positive cost before
            // the final date.
            var Select2UltimoconstoenKardexSuc = ", (   Select top 1 cuc.costoFinal  from ##tmpUltimoCostoKardexSuc cuc WITH(NOLOCK)  where cuc.idEmpresa = emp.id and cuc.idSucursal = suc.id and cuc.idArticuloServicio = art.id    order by cuc.idEmpresa,cuc.idSucursal, cuc.idArticuloServicio,  cuc.fecha desc     )  as UltimoCostoenKardexSuc  ";

            // The three temporary tables are created first in the same batch, so they exist when
            // the main select's subqueries read them.
            strQueryFinal.Append(tablaCostoultimaCompraSuc);
            strQueryFinal.Append(tablaCostoultimaCompraGlob);
            strQueryFinal.Append(tablaUltimoconstoenKardexSuc);
            // Column order here fixes the positions read later. 0 to 8 are ids, claves and the
            // article name. 9 to 14 are count, sum, minimum, maximum, average and rounded
            // deviation. 15 to 17 are names. 18 and 19 are the purchase lookups. 20 to 23 are
            // category and line. 24 is the kardex cost.
            strQueryFinal.Append(" select emp.id empid,emp.clave empclave, suc.id sucid, suc.clave suclave, cui.id cuiid, cui.clave cuilave, art.id artid,art.clave artclave, art.nombre artnombre, ");
            strQueryFinal.Append(" COUNT(aco.costoFinal) CUENTA, SUM(aco.costoFinal) SUMA,  MIN(aco.costoFinal) Minimo ,MAX(aco.costoFinal) Maximo , AVG(aco.costoFinal) Promedio, ROUND(ISNULL( STDEV(aco.costoFinal),0),4) DEVSTD ,  ");
            strQueryFinal.Append("   emp.Nombre empNombre,  suc.Nombre sucNombre, cui.nombre  cuiNombre ");
            strQueryFinal.Append(Select1CostoUltimaCompraSuc);
            strQueryFinal.Append(Select1CostoUltimaCompraGlob);
            strQueryFinal.Append(",cat.clave,cat.nombre,niv.lineaImpresion, niv.nombre ");
            strQueryFinal.Append(Select2UltimoconstoenKardexSuc);
            strQueryFinal.Append(" from tblArticuloCosteo aco ");
            strQueryFinal.Append("  inner join tblMovimientosInventariosDetalle mid on mid.id = aco.idMovimientoInventarioDetalle ");
            strQueryFinal.Append("  inner join tblArticulos art on art.id = aco.idArticuloServicio  ");
            strQueryFinal.Append("  inner join tblNiveles niv on niv.id = art.idLinea ");
            strQueryFinal.Append("  inner join tblCategoriasArticulos cat on cat.id = art.idCategoria ");
            strQueryFinal.Append("  inner join tblSucursales suc on suc.id = aco.idSucursal ");
            strQueryFinal.Append("  inner join tblEmpresas emp on emp.id = aco.idEmpresa ");
            strQueryFinal.Append("  inner join tblConceptoEntradaSalida ces on ces.id = mid.idConceptoEntradaSalida ");
            strQueryFinal.Append("  inner join tblCuentasInventario cui on cui.id = aco.idCuentaInventario ");
            // The caller's WHERE text and date range come right after the joins, followed by GROUP
            // BY, optional HAVING and ORDER BY. Changing this order produces invalid SQL.
            strQueryFinal.Append(filtrodetallemaestro);
            strQueryFinal.Append(GroupbyComun);
            strQueryFinal.Append(filtrodeDesviacionEstandar);
            strQueryFinal.Append(ordenPor);
            strQueryFinal.Append(" ");
            // The drops end the batch so the next call can create the same ## table names again
            // with SELECT INTO, which fails if a table of that name already exists.
            strQueryFinal.Append("   drop table ##tmpCostoUltimaCompraSuc ");
            strQueryFinal.Append("   drop table ##tmpCostoUltimaCompraGlob ");
            strQueryFinal.Append("   drop table ##tmpUltimoCostoKardexSuc  ");


                 queryMaestro =  strQueryFinal.ToString();



            // The whole batch runs as one command. Only the main select returns rows, so the
            // DataTable holds just the grouped statistics.
            var tdtable = servBD.ObtenerDataTable(tr, queryMaestro);
            if (tdtable.Rows.Count > 0)
            {
                var drow = tdtable.Rows[0];
                Decimal totalRegistros = tdtable.Rows.Count;
                foreach (DataRow item in tdtable.Rows)
                {
                    // Each row is converted inside its own try, so one row with unparsable data is
                    // skipped without stopping the rest.
                    var nuevo_resumen = new ArticuloCosteoEstadisticos();
                    try
                    {
                        // Positions follow the select list: 1 company clave, 3 branch clave, 5
                        // inventory account clave, 6 article id. These and category clave at 20
                        // are parsed as integers, so non-numeric claves make the row fail.
                        nuevo_resumen.EmpresaClave = int.Parse(item[1].ToString());
                        nuevo_resumen.EmpresaNombre = item[15].ToString();
                        nuevo_resumen.SucursalClave =int.Parse( item[3].ToString());
                        nuevo_resumen.SucursalNombre =item[16].ToString();

                        nuevo_resumen.CuentaInventarioClave =int.Parse( item[5].ToString());
                        nuevo_resumen.CuentaInventarioNombre = item[17].ToString();

                        nuevo_resumen.Articulo = int.Parse(item[6].ToString());
                        nuevo_resumen.ArticuloClave = item[7].ToString();
                        nuevo_resumen.ArticuloNombre = item[8].ToString();
                        nuevo_resumen.CategoriaClave =int.Parse( item[20].ToString());
                        nuevo_resumen.CategoriaNombre = item[21].ToString();
                        nuevo_resumen.LineaImpresion = item[22].ToString();
                        nuevo_resumen.LineaImpresionNombre = item[23].ToString();

                        // Every numeric column uses the same guard: DBNull or empty text leaves
                        // the property at its default. A lookup with no match therefore keeps the
                        // default instead of failing the row.
                        if (item[9]!=DBNull.Value)
                        {
                            if (!string.IsNullOrEmpty(item[9].ToString()))
                            {
                                nuevo_resumen.Cantidad = decimal.Parse(item[9].ToString());
                            }
                        }
                        if (item[10] != DBNull.Value)
                        {
                            if (!string.IsNullOrEmpty(item[10].ToString()))
                            {
                                nuevo_resumen.CostoUnitario = decimal.Parse(item[10].ToString());
                            }
                        }
                        if (item[11] != DBNull.Value)
                        {
                            if (!string.IsNullOrEmpty(item[11].ToString()))
                            {
                                nuevo_resumen.Minimo = decimal.Parse(item[11].ToString());
                            }
                        }
                        if (item[12] != DBNull.Value)
                        {
                            if (!string.IsNullOrEmpty(item[12].ToString()))
                            {
                                nuevo_resumen.Maximo = decimal.Parse(item[12].ToString());
                            }
                        }
                        if (item[13] != DBNull.Value)
                        {
                            if (!string.IsNullOrEmpty(item[13].ToString()))
                            {
                                nuevo_resumen.Promedio = decimal.Parse(item[13].ToString());
                            }
                        }
                        if (item[14] != DBNull.Value)
                        {
                            if (!string.IsNullOrEmpty(item[14].ToString()))
                            {
                                nuevo_resumen.DesviacionEstandar = decimal.Parse(item[14].ToString());
                            }
                        }
                        if (item[18] != DBNull.Value)
                        {
                            if (!string.IsNullOrEmpty(item[18].ToString()))
                            {
                                nuevo_resumen.CostoUltimaCompraSucursal = decimal.Parse(item[18].ToString());
                            }
                        }
                        if (item[19] != DBNull.Value)
                        {
                            if (!string.IsNullOrEmpty(item[19].ToString()))
                            {
                                nuevo_resumen.CostoUltimaCompraGlobal = decimal.Parse(item[19].ToString());
                            }
                        }
                        if (item[24] != DBNull.Value)
                        {
                            if (!string.IsNullOrEmpty(item[24].ToString()))
                            {
                                nuevo_resumen.UltimoCostoEnKardex = decimal.Parse(item[24].ToString());
                            }
                        }
                        // Media is the midpoint of the range rounded to four decimals. For
                        // example, minimum 10 and maximum 15 give 10 + Math.Round(5 / 2, 4) =
                        // 12.5.
                        nuevo_resumen.Media = nuevo_resumen.Minimo + Math.Round((nuevo_resumen.Maximo - nuevo_resumen.Minimo) / 2, 4);
                         var CheckPorcentajeMenor = false;
                        var CheckPorcentajeMayor = false;
                        var checkincluir = true;
                        var decPorcentajeMenor = new decimal(0);
                        var decPorcentajeMayor = new decimal(0);
                        // The thresholds are parsed again for every row. A value of zero or below
                        // counts as no filter, because the checks below also require it to be
                        // greater than zero.
                        if (!string.IsNullOrEmpty(txtPorcentajeMenor)) 
                        { 
                            CheckPorcentajeMenor = true;
                            decPorcentajeMenor = decimal.Parse(txtPorcentajeMenor);
                        }
                        if (!string.IsNullOrEmpty(txtPorcentajeMayor)) 
                        { 
                            CheckPorcentajeMayor = true;
                            decPorcentajeMayor = decimal.Parse(txtPorcentajeMayor);
                        }
                        // Lower spread is how far the minimum sits below the average, as a
                        // percentage of the average. For example, average 20 and minimum 15 give
                        // 25; with threshold 30 the row is excluded. An average of zero throws
                        // DivideByZeroException, which drops the row.
                        if (CheckPorcentajeMenor && decPorcentajeMenor > 0)
                        {
                            var variacion = ((nuevo_resumen.Promedio - nuevo_resumen.Minimo) / nuevo_resumen.Promedio) * 100 ;
                             
                                if (variacion < decimal.Parse(txtPorcentajeMenor))
                                {
                                    checkincluir = false;
                                }
                        }
                        // Upper spread is how far the maximum sits above the average, as a
                        // percentage of the average. For example, maximum 26 and average 20 give
                        // 30, which passes a threshold of 30. A row must pass both active filters
                        // to be kept.
                        if (CheckPorcentajeMayor && decPorcentajeMayor > 0)
                        {
                            var variacion = ((nuevo_resumen.Maximo - nuevo_resumen.Promedio) / nuevo_resumen.Promedio) * 100 ;

                            if (variacion < decimal.Parse(txtPorcentajeMayor))
                            {
                                checkincluir = false;
                            }
                        }
                        if (checkincluir) { listaResultados.Add(nuevo_resumen); }
                    }
                    catch
                    {
                        //Algo no paso 
                    }
                }
            }
            return listaResultados;
        }
        /// <summary>
        /// Lists sales document lines that have inventory movements, with company, branch, document
        /// type, inventory account, article and sold quantity. Each row pairs the copy-document
        /// serie and folio with the document's own serie and folio. Rows whose conversion throws
        /// are skipped.
        /// </summary>
        public List<ArticuloDocumentoOrigenFuenteSubSecuente> ObtenerListaMovimientosOrigenFuenteSubSecuentePorArticulos(string[] pParametros)
        {
            var context = ContextRegistry.GetContext();
            var servBD = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");
            var tr = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            var servConceptoEntradaSalida = (IServiciosConceptoEntradaSalida)context.GetObject("ServiciosConceptoEntradaSalida");

            var parametros = pParametros;
            // Same positional layout as the statistics report for entries 0 to 6, 9 and 10. The
            // array needs at least 11 elements, and entries 3 to 6 must be integer text.
            var txtideEmpresa = parametros.GetValue(0).ToString();
            var txtFechaInicial = parametros.GetValue(1).ToString().Replace("'", "''");
            var txtFechaFinal = parametros.GetValue(2).ToString().Replace("'", "''");
            var opcionordenpor = int.Parse(parametros.GetValue(3).ToString());
            var OrdenadorPorEmpresa = int.Parse(parametros.GetValue(4).ToString());
            var OrdenadorPorCuentaInventario = int.Parse(parametros.GetValue(5).ToString());
            var OrdenadorPorArticulo = int.Parse(parametros.GetValue(6).ToString());

            var txtClaveEmpresa = parametros.GetValue(9).ToString();
            var txtClaveSucursal = parametros.GetValue(10).ToString();

            var listaResultados = new List<ArticuloDocumentoOrigenFuenteSubSecuente>();
            var filtrodetalle = new StringBuilder();
            string queryMaestro = string.Empty;

            var ordenPor = " Order By ";
            if (OrdenadorPorEmpresa == 1) { ordenPor = ordenPor + " emp.clave,suc.clave, "; }
            if (OrdenadorPorCuentaInventario == 1) { ordenPor = ordenPor + "  cui.clave, "; }

            // Only value 1 completes the clause. It orders by branch, account, article, emission
            // day and then a document key: the document's own serie and folio when
            // folioDocumentoCopia is 0, otherwise the copy serie and folio followed by the own
            // ones. With any other value the clause has no closing columns.
            switch (OrdenadorPorArticulo)
            {
                case 1:
                    ordenPor = ordenPor + "   suc.clave, suc.nombre, cui.clave, cui.nombre, art.clave, art.nombre,convert(varchar,ven.fechaEmision,112), (case ven.folioDocumentoCopia when 0 then (ven.serie + CONVERT(varchar(10), ven.folio)) else ((ven.serieDocumentoCopia + CONVERT(varchar(10), ven.folioDocumentoCopia) + ven.serie + CONVERT(varchar(10), ven.folio)) ) end )";

                    break;
            }
            // The date range applies to the sales document's emission date. Parameter 9 must again
            // begin the WHERE clause.
            txtClaveEmpresa = txtClaveEmpresa + " and ( CONVERT(varchar,ven.fechaEmision,112) between  '" + txtFechaInicial + "' and '" + txtFechaFinal + "' ) ";
            var filtrodetallemaestro = txtClaveEmpresa;




            var strQueryFinal = new StringBuilder();


            // Positions read below: 1 and 2 company, 3 and 4 branch, 5 emission date, 6 and 7
            // serie and folio, 8 and 9 copy serie and folio, 10 and 11 document type, 12 and 13
            // account, 14 and 15 article, 16 sold quantity. Columns 0, 17 and 18 are not read.
            strQueryFinal.Append(" select emp.id, emp.clave, emp.nombre, suc.clave, suc.nombre,ven.fechaEmision, ven.serie, ven.folio,ven.serieDocumentoCopia , ven.folioDocumentoCopia, tcv.clave, tcv.nombre, cui.clave, cui.nombre, art.clave, art.nombre, mid.cantidadVenta ,(ven.serie + CONVERT(varchar(10), ven.folio)),((ven.serieDocumentoCopia + CONVERT(varchar(10), ven.folioDocumentoCopia) + ven.serie + CONVERT(varchar(10), ven.folio)))  ");
            strQueryFinal.Append(" from tblDocumentosVentasEmitidos ven ");
            strQueryFinal.Append("  inner join tblDocumentosVentasEmitidosDetalle ved on ved.idDocumentoVentaEmitido = ven.id ");
            strQueryFinal.Append("  inner join tblTiposComprobantesVentas tcv on tcv.id = ven.idDocumentoVenta  ");
            strQueryFinal.Append("  inner join tblArticulos art on art.id = ved.idArticulo ");
            // These are inner joins, so a sales line only appears if at least one inventory
            // movement detail points to it. A line with several movements yields one row per
            // movement.
            strQueryFinal.Append("  inner join tblMovimientosInventariosDetalle mid on mid.idComprobanteVentaDetalle = ved.id ");
            strQueryFinal.Append("  inner join tblConceptoEntradaSalida ces on ces.id = mid.idConceptoEntradaSalida ");
            strQueryFinal.Append("  inner join tblCuentasInventario cui on cui.id = mid.idCuentaInventario ");
            strQueryFinal.Append("  inner join tblSucursales suc on suc.id = ven.idSucursal ");
            strQueryFinal.Append("  inner join tblEmpresas emp on emp.id = ven.idEmpresa ");
            strQueryFinal.Append(filtrodetallemaestro);
            strQueryFinal.Append(ordenPor);
            strQueryFinal.Append(" ");

            queryMaestro = strQueryFinal.ToString();

            // No temporary tables are involved here; the single select returns the rows mapped
            // below.
            var tdtable = servBD.ObtenerDataTable(tr, queryMaestro);

            if (tdtable.Rows.Count > 0)
            {
                var drow = tdtable.Rows[0];
                Decimal totalRegistros = tdtable.Rows.Count;
                foreach (DataRow item in tdtable.Rows)
                {
                    var nuevo_resumen = new ArticuloDocumentoOrigenFuenteSubSecuente();
                    try
                    {
                        // Company, branch and account claves must parse as integers or the whole
                        // row is skipped by the catch below.
                        nuevo_resumen.EmpresaClave = int.Parse(item[1].ToString());
                        nuevo_resumen.EmpresaNombre = item[2].ToString();
                        nuevo_resumen.SucursalClave = int.Parse(item[3].ToString());
                        nuevo_resumen.SucursalNombre = item[4].ToString();

                        nuevo_resumen.CuentaInventarioClave = int.Parse(item[12].ToString());
                        nuevo_resumen.CuentaInventarioNombre = item[13].ToString();

                        nuevo_resumen.ArticuloClave = item[14].ToString();
                        nuevo_resumen.ArticuloNombre = item[15].ToString();
                        // Both quantities come from column 16, mid.cantidadVenta, so each result
                        // row has equal origin and subsequent quantities.
                        if (item[16] != DBNull.Value)
                        {
                            if (!string.IsNullOrEmpty(item[16].ToString()))
                            {
                                nuevo_resumen.CantidadOrigen = decimal.Parse(item[16].ToString());
                            }
                        }
                        if (item[16] != DBNull.Value)
                        {
                            if (!string.IsNullOrEmpty(item[16].ToString()))
                            {
                                nuevo_resumen.CantidadSubSecuente = decimal.Parse(item[16].ToString());
                            }
                        }
                        // The emission date goes through its string form and Convert.ToDateTime,
                        // so parsing follows the current thread culture.
                        if (item[5] != DBNull.Value)
                        {
                            if (!string.IsNullOrEmpty(item[5].ToString()))
                            {
                                nuevo_resumen.FechaEmision = Convert.ToDateTime(item[5].ToString());
                            }
                        }
                        if (item[10] != DBNull.Value)
                        {
                            if (!string.IsNullOrEmpty(item[10].ToString()))
                            {
                                nuevo_resumen.TipoComprobanteClave = int.Parse(item[10].ToString());
                            }
                        }
                        if (item[11] != DBNull.Value)
                        {
                            if (!string.IsNullOrEmpty(item[11].ToString()))
                            {
                                nuevo_resumen.TipoComprobanteNombre = item[11].ToString();
                            }
                        }
                        // The origin document fields come from the copy serie and folio (8 and 9).
                        // The subsequent document fields take the row's own serie and folio (6 and
                        // 7).
                        if (item[8] != DBNull.Value)
                        {
                            if (!string.IsNullOrEmpty(item[8].ToString()))
                            {
                                nuevo_resumen.SerieDocumentoOrigen = item[8].ToString();
                            }
                        }
                         if (item[9] != DBNull.Value)
                        {
                            if (!string.IsNullOrEmpty(item[9].ToString()))
                            {
                                nuevo_resumen.FolioDocumentoOrigen = long.Parse(item[9].ToString());
                            }
                        }
                          if (item[6] != DBNull.Value)
                        {
                            if (!string.IsNullOrEmpty(item[6].ToString()))
                            {
                                nuevo_resumen.SerieDocumentoSubSecuente = item[6].ToString();
                            }
                        }
                         if (item[7] != DBNull.Value)
                        {
                            if (!string.IsNullOrEmpty(item[7].ToString()))
                            {
                                nuevo_resumen.FolioDocumentoSubSecuente = long.Parse(item[7].ToString());
                            }
                        }

                        listaResultados.Add(nuevo_resumen);
                    }
                    catch (Exception ex)
                    {
                        // The exception message is only stored in a local variable. The row is
                        // left out and the loop continues with the next one.
                        var mensaje = ex.Message;
                           
                    }
                }
            }
            return listaResultados;
        }
        /// <summary>
        /// Returns the pending-to-deliver balance of one article on a sales document identified by
        /// ids, as of aLaFecha. The balance uses only the first row of the query that _DAO builds.
        /// It is 0 when the query returns nothing.
        /// </summary>
        public decimal ObtenerSaldoPorSurtirArticuloPorSeriefolioFactura(int idEmpresa, int idSucursal, int idCuentaInventario, long idComprobanteVenta, long idArticulo, string aLaFecha)
        {
            var saldoporsurtir = new decimal(0);
            var context = ContextRegistry.GetContext();
            var servBD =(IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");
            var tr = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            // The SQL text comes from _DAO and is executed here within the current transaction.
            // Columns 11, 13 and 14 of its rows feed the calculation.
            var queryMaestro =  _DAO.ObtenerQueryParaSaldoPorSurtirArticuloPorSeriefolioFactura(idEmpresa, idSucursal, idCuentaInventario, idComprobanteVenta, idArticulo, aLaFecha);
            var tdtable = servBD.ObtenerDataTable(tr, queryMaestro);
            if (tdtable.Rows.Count > 0)
            {
               
                foreach (DataRow item in tdtable.Rows)
                {
                    var cantidadrequerida = new decimal(0);
                    var cantidadcompraofacturadaensalida = new decimal(0);
                    var cantidadcompraofacturadaenentrada = new decimal(0);

                    // DBNull or empty columns count as 0. A non-numeric value makes decimal.Parse
                    // throw out of the method, since there is no catch here.
                    if (item[11]!=DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(item[11].ToString()))
                        {
                            cantidadrequerida = decimal.Parse(item[11].ToString());
                        }
                    }
                    if (item[13] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(item[13].ToString()))
                        {
                            cantidadcompraofacturadaensalida = decimal.Parse(item[13].ToString());
                        }
                    }
                    if (item[14] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(item[14].ToString()))
                        {
                            cantidadcompraofacturadaenentrada = decimal.Parse(item[14].ToString());
                        }
                    }
                    
                    // Balance is required quantity plus column 14 minus column 13. For example,
                    // required 10, column 14 at 2 and column 13 at 5 give 10 + 2 - 5 = 7.
                    saldoporsurtir = cantidadrequerida + cantidadcompraofacturadaenentrada - cantidadcompraofacturadaensalida;

                    // The loop stops after the first row, so any further rows returned by the
                    // query do not affect the result.
                    break;
                }
            }
            return saldoporsurtir;
        }
        /// <summary>
        /// Same calculation as the id-based overload, but the document and article are identified
        /// by company, branch and account claves, serie, folio and article clave. The SQL comes
        /// from the matching _DAO method.
        /// </summary>
        public decimal ObtenerSaldoPorSurtirArticuloPorSeriefolioFacturaS(int claveEmpresa, int claveSucursal, int claveCuentaInventario, string serie, long folio, string claveArticulo, string aLaFecha)
        {
            var saldoporsurtir = new decimal(0);
            var context = ContextRegistry.GetContext();
            var servBD = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");
            var tr = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            // Only the first returned row is used. Columns 11, 13 and 14 carry the same meaning as
            // in the id-based version.
            var queryMaestro = _DAO.ObtenerQueryParaSaldoPorSurtirArticuloPorSeriefolioFacturaS(claveEmpresa, claveSucursal, claveCuentaInventario,serie,folio, claveArticulo, aLaFecha);
            var tdtable = servBD.ObtenerDataTable(tr, queryMaestro);
            if (tdtable.Rows.Count > 0)
            {

                foreach (DataRow item in tdtable.Rows)
                {
                    var cantidadrequerida = new decimal(0);
                    var cantidadcompraofacturadaensalida = new decimal(0);
                    var cantidadcompraofacturadaenentrada = new decimal(0);

                    if (item[11] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(item[11].ToString()))
                        {
                            cantidadrequerida = decimal.Parse(item[11].ToString());
                        }
                    }
                    if (item[13] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(item[13].ToString()))
                        {
                            cantidadcompraofacturadaensalida = decimal.Parse(item[13].ToString());
                        }
                    }
                    if (item[14] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(item[14].ToString()))
                        {
                            cantidadcompraofacturadaenentrada = decimal.Parse(item[14].ToString());
                        }
                    }

                    // For example, required 4, column 14 at 0 and column 13 at 4 give a balance of
                    // 0.
                    saldoporsurtir = cantidadrequerida + cantidadcompraofacturadaenentrada - cantidadcompraofacturadaensalida;

                    break;
                }
            }
            return saldoporsurtir;
        }
        /// <summary>
        /// Returns one entry per row of the _DAO query whose balance is not zero, for every article
        /// on the sales document as of aLaFecha. Unlike the single-article methods, all rows are
        /// processed.
        /// </summary>
        public List<string> ObtenerListadeArticulosconSaldoPorSurtirPorSeriefolioFactura(int idEmpresa, int idSucursal, int idCuentaInventario, long idComprobanteVenta,  string aLaFecha)
        {
            var saldoporsurtir = new decimal(0);
            var context = ContextRegistry.GetContext();
            var servBD = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");
            var tr = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            // This query takes no article argument, so each returned row is expected to describe
            // one article of the document.
            var queryMaestro = _DAO.ObtenerQueryParaSaldoPorSurtirPorSeriefolioFactura(idEmpresa, idSucursal, idCuentaInventario, idComprobanteVenta, aLaFecha);
            var list = new List<string>();
            var tdtable = servBD.ObtenerDataTable(tr, queryMaestro);
            if (tdtable.Rows.Count > 0)
            {

                foreach (DataRow item in tdtable.Rows)
                {
                    var cantidadrequerida = new decimal(0);
                    var cantidadcompraofacturadaensalida = new decimal(0);
                    var cantidadcompraofacturadaenentrada = new decimal(0);

                    if (item[11] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(item[11].ToString()))
                        {
                            cantidadrequerida = decimal.Parse(item[11].ToString());
                        }
                    }
                    if (item[13] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(item[13].ToString()))
                        {
                            cantidadcompraofacturadaensalida = decimal.Parse(item[13].ToString());
                        }
                    }
                    if (item[14] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(item[14].ToString()))
                        {
                            cantidadcompraofacturadaenentrada = decimal.Parse(item[14].ToString());
                        }
                    }

                    // The balance is recomputed from scratch on every row. The outer variable does
                    // not carry a value between rows.
                    saldoporsurtir = cantidadrequerida + cantidadcompraofacturadaenentrada - cantidadcompraofacturadaensalida;
                    // Only exact zero is skipped; a negative balance, where column 13 exceeds
                    // required plus column 14, is still listed.
                    if (saldoporsurtir != 0)
                    {
                        // Each entry is column 15 text, a vertical bar, then the balance in the
                        // current culture's decimal format. For example, a balance of 7 gives
                        // "<column 15>|7". Callers split on "|" to recover the two parts.
                        list.Add(item[15].ToString() + "|" + saldoporsurtir.ToString());
                    }
                }
            }
            // An empty list means the query returned no rows or every row balanced to zero.
            return list;
        }
        #endregion
    }
}
