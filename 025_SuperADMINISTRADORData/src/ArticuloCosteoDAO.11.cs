/*
 * Assembles, without running it, one SQL Server batch string for a costed-sales report. The batch
 * has three parts: a SELECT INTO that fills the global temp table ##tmpCostoUltimaCompra with
 * candidate purchase costs, one aggregated SELECT over tblArticuloCosteo joined to sales
 * documents, movements and catalogs, and a closing DROP of that table. The filter arguments become
 * a single WHERE text, partly through an NHibernate ICriteria rendered to text and partly by
 * concatenation, and three ordering codes become the ORDER BY. ordenadoDespuesPor2 picks the
 * SELECT shape, while esPorPantalla and a company-name test pick variants. ListaClavesNumericas
 * normalizes key lists spliced into the temp-table IN lists.
 */
using System;
using System.Linq;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Core.DataInterfaces;
using NHibernate.Criterion;
using NHibernate;
using VelleLio.Base;
using System.Data.SqlClient;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

namespace SuperADMINISTRADOR.Data
{
    public partial class ArticuloCosteoDAO : GenericNHibernateDAO<ArticuloCosteo, long>, IArticuloCosteoDAO
    {
        /// <summary>
        /// Normalizes a comma-separated key list for splicing into an SQL IN (...) list. Each item
        /// is trimmed, parsed as a long with the invariant culture and written back, so " 3, 007"
        /// becomes "3,7". A non-integer item, an empty item as in "1,,2", or a value beyond the
        /// long range throws FormatException or OverflowException, so any text returned from a
        /// non-empty input consists only of integers and commas. Null or empty input is returned
        /// unchanged.
        /// </summary>
        private static string ListaClavesNumericas(string claves)
        {
            if (string.IsNullOrEmpty(claves))
            {
                return claves;
            }
            // Split keeps empty entries, so a trailing comma also reaches long.Parse as an empty
            // string and makes it throw.
            return string.Join(",", claves.Split(',')
                .Select(s => long.Parse(s.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture))
                .ToArray());
        }
        /// <summary>
        /// Returns only the batch text; nothing is sent to the database here, and the ICriteria
        /// built below serves just for its text. Dates are parsed by Convert.ToDateTime under the
        /// current culture, so the caller's date strings must match that culture. A null
        /// conceptoVenta or nombreEmpresa throws NullReferenceException. When conceptoVenta holds a
        /// single item, that item must parse as an int, so an empty conceptoVenta throws
        /// FormatException further down.
        /// </summary>
        public string ObtenerQueryParaListadeVentasCosteadasPorLineaSubLinea(
           string fechaInicial, string fechaFinal,
           string idEmpresa, string idSucursal, string idCuentaInventario,
           string linea, string subLinea, string conceptoVenta,
           string idArticulo, bool asc = true, bool _unSoloTotal = false, string porcentaje = "", int ordenadoPrimeroPor = 0,
           int ordenadoDespuesPor1 = 0, int ordenadoDespuesPor2 = 0, string categoriaArticulo = "", bool soloFacturasCostoCero = false,
           bool fusionarDatosSucursales = false, string series = "", string folios = "", bool esPorPantalla = false, string nombreEmpresa = "",
           string grupoClientes = "", string vendedorTrabajador = ""
            )
        {

            List<ArticuloCostoVentaAcumulado> result = new List<ArticuloCostoVentaAcumulado>();
            List<object> listaRetorno = new List<object>();
            ArrayList lstParametrosExtras = new ArrayList();

            // Dates become yyyyMMdd text so they can be compared with convert(varchar, AC.Fecha,
            // 112), which SQL Server renders in the same eight-digit form. Fixed-width digit
            // strings sort in date order, so string comparison acts as date comparison, and the
            // time of day drops out.
            DateTime d_tmp = Convert.ToDateTime(fechaInicial);
            string fechaInicial2 = d_tmp.ToString("yyyyMMdd");
            d_tmp = Convert.ToDateTime(fechaFinal);
            // The end bound is the day after fechaFinal, used with a strict <, so every movement
            // on the final day passes whatever its time. A final date on the last day of a month
            // yields the first day of the next month as the exclusive bound.
            string fechaFinal2 = d_tmp.AddDays(1).ToString("yyyyMMdd");

            String whereMontoInicialFinal = String.Empty;

            // The criteria object is never listed or executed; restrictions are attached only so
            // that c.ToString() can later supply condition text. Property names such as "EM.Clave"
            // therefore act as raw SQL column references and must match aliases used in the SELECT
            // variants below.
            ICriteria c = base._sf.GetCurrentSession().CreateCriteria(typeof(ArticuloCosteo));

            // Each key filter is added only when its argument is non-empty; null or empty means no
            // restriction on that column. The helpers receive c together with the column
            // expression, and their effect reaches the SQL only through the text taken into
            // whereMontoInicialFinal.
            if (!string.IsNullOrEmpty(idEmpresa))
            {
                this.GenerarExpressionRangos("EM.Clave", idEmpresa, c);
            }

            if (!string.IsNullOrEmpty(idSucursal))
            {
                this.GenerarExpressionRangos("SU.Clave", idSucursal, c);
            }

            if (!string.IsNullOrEmpty(idCuentaInventario))
            {
                this.GenerarExpressionRangos("AC.IdCuentaInventario", idCuentaInventario, c);
            }
          
            if (!string.IsNullOrEmpty(categoriaArticulo))
            {
                this.GenerarExpressionRangos("CAT.Clave", categoriaArticulo, c);
            }

            if (!string.IsNullOrEmpty(conceptoVenta))
            {
                this.GenerarExpressionRangos("CES.Clave", conceptoVenta, c);
            }

            // The article key is one exact value, not a list or range. The value handed to Eq is
            // already a quoted SQL literal with inner quotes doubled, so AB'C becomes 'AB''C'.
            if (!string.IsNullOrEmpty(idArticulo))
            {
                c.Add(NHibernate.Criterion.Restrictions.Eq("AR.Clave", "'" + idArticulo.Replace("'", "''") + "'"));
            }

            // Folios, customer groups and vendors go through the Int64 form of the range helper.
            // Their aliases V, gpo and u must exist in whichever SELECT is chosen; gpo is defined
            // only where a variant left-joins tblClientes and tblGrupos.
            if (!string.IsNullOrEmpty(folios))
            {
                this.GenerarExpressionRangosInt64("V.folio", folios, c);
            }
            if (!string.IsNullOrEmpty(grupoClientes))
            {
                this.GenerarExpressionRangosInt64("gpo.Clave", grupoClientes, c);
            }

            if (!string.IsNullOrEmpty(vendedorTrabajador))
            {
                this.GenerarExpressionRangosInt64("u.Clave", vendedorTrabajador, c);
            }

            // Read after every restriction has been attached. This text is appended to the WHERE
            // clause as-is, and an empty result adds nothing.
            whereMontoInicialFinal = c.ToString();

            string sqlWhere = string.Empty;

            // When nombreEmpresa contains one specific text, the AR.esAnticipo <> 1 condition is
            // left out, so anticipo articles stay in the report; every other name excludes them.
            // IndexOf here is case-sensitive, so the name must match in case.
            if (nombreEmpresa.IndexOf("MAYORISTA DE PARTES") > -1)
            {
                sqlWhere = string.Format(" where convert(varchar,AC.Fecha,112) >= '{0}' and convert(varchar,AC.Fecha,112) < '{1}' ", fechaInicial2, fechaFinal2) + ((soloFacturasCostoCero) ? " and AC.Costo = 0 " : " ");
            }
            else
            {
                // soloFacturasCostoCero narrows either variant to costeo rows with AC.Costo = 0,
                // appended right after the date range.
                sqlWhere = string.Format(" where AR.esAnticipo <> 1 and convert(varchar,AC.Fecha,112) >= '{0}' and convert(varchar,AC.Fecha,112) < '{1}' ", fechaInicial2, fechaFinal2) + ((soloFacturasCostoCero) ? " and AC.Costo = 0 " : " ");
            }



            // series is one value compared with =, with quotes doubled. A comma-separated list is
            // matched as a single literal string, not as several series.
            if (!string.IsNullOrEmpty(series))
            {
                sqlWhere = sqlWhere + " and V.Serie ='" + series.Replace("'", "''") + "' ";
            }


            // The criteria text is joined with and. sqlWhere always starts with the where clause
            // built above, so the result stays one predicate chain.
            if (string.IsNullOrEmpty(whereMontoInicialFinal) == false)
            {
                sqlWhere = sqlWhere + " and " + whereMontoInicialFinal;
            }

            string ordenarPor = string.Empty;
            string categoriaSQ = string.Empty;

            // linea is a ready-made SQL condition appended without escaping, so the caller must
            // pass valid SQL written over the query's aliases. sqlWhere already contains where at
            // this point, so the and branch is the one taken.
            if (string.IsNullOrEmpty(linea) == false)
            {
                sqlWhere = sqlWhere + " " + ((sqlWhere.ToLower().Contains("where") == false) ? " where " : " and ") + linea;
            }



            // The ORDER BY is built from three pieces, one per ordering code, joined in order;
            // each leading piece ends in a comma so the next one can follow directly.
            string sqlOrderBy = string.Empty;
            string ordenadoPorcompleto = string.Empty;
            string sqlOrderBy1 = string.Empty;
            string sqlOrderBy2 = string.Empty;

            // First ordering level. With ordenadoPrimeroPor 1 and fusionarDatosSucursales, only
            // company columns lead and branch columns are left out of the sort; the rows
            // themselves still carry branch columns. Every other combination sorts by company and
            // then branch.
            if (ordenadoPrimeroPor == 1)
            {
                if (fusionarDatosSucursales)
                {
                    sqlOrderBy = " EM.Clave,EM.Nombre, "; 
                }
                else
                {
                    sqlOrderBy = " EM.Clave,EM.Nombre,SU.Clave,SU.Nombre,SU.Id, "; 
                }
            }
            else
            {
                sqlOrderBy = " EM.Clave,EM.Nombre,SU.Clave,SU.Nombre,SU.Id, ";
            }

            // Second ordering level: code 1 sorts by inventory account; any other value
            // contributes only a space.
            if (ordenadoDespuesPor1 == 1)
            {
                sqlOrderBy1 = " CU.Clave,CU.Nombre, ";
            }
            else { sqlOrderBy1 = " "; }

            // Third ordering level, keyed by ordenadoDespuesPor2, with separate lists for screen
            // and non-screen output. The codes pair with the SELECT shapes picked later (1–2, 3–4,
            // 5–6, 7–8, 9). Values outside 1–9 leave sqlOrderBy2 empty. The query aggregates, so
            // each column named here must appear in the chosen variant's GROUP BY.
            if (esPorPantalla)
            {
                switch (ordenadoDespuesPor2)
                {
                    case 1:
                        sqlOrderBy2 = " LI.LineaImpresion,AR.Clave,AR.Nombre,CES.Clave desc, CES.Id desc";
                        break;
                    case 2:
                        sqlOrderBy2 = " LI.Clave,AR.Clave,AR.Nombre,CES.Clave desc, CES.Id desc";
                        break;
                    case 3:
                        sqlOrderBy2 = " CAT.Clave,CAT.Nombre,LI.Clave,AR.Clave,AR.Nombre,CES.Clave desc, CES.Id desc,V.Serie,V.Folio,VD.Id ,MIDA.id  ";
                        break;
                    case 4:
                        sqlOrderBy2 = " CAT.Clave,CAT.Nombre, AR.Clave,AR.Nombre, CES.Clave desc, CES.Id desc,V.Serie,V.Folio,VD.Id,MIDA.id  ";
                        break;
                    case 5:
                        sqlOrderBy2 = "  U.clave, U.nombre,  LI.Clave,AR.Clave,AR.Nombre, CES.Clave desc, CES.Id desc,V.Serie,V.Folio,VD.Id ,MIDA.id ";
                        break;
                    case 6:
                        sqlOrderBy2 = "  U.clave, U.nombre, CAT.AgrupadorCategoria, CAT.Clave,CAT.Nombre, AR.Clave,AR.Nombre, CES.Clave desc, CES.Id desc,V.Serie,V.Folio,VD.Id,MIDA.id  ";
                        break;
                    case 7:
                    case 8:
                        // Codes 7 and 8 share one sort: concept first, then document serie and
                        // folio, then article and detail ids.
                        sqlOrderBy2 = "  CES.Clave desc, CES.Id desc,V.Serie,V.Folio,AR.Clave,AR.Nombre,VD.Id,MIDA.id  ";
                        break;
                    case 9:
                        sqlOrderBy2 = " LI.LineaImpresion,AR.Clave,AR.Nombre ,CES.Clave desc, CES.Id desc, v.idMoneda, v.tipoCambio";
                        break;
                }
            }
            else
            {
                // The non-screen lists differ in codes 1, 2, 5 and 6. Code 1 adds currency and
                // exchange rate, and code 2 puts the concept before line and article. Codes 5 and
                // 6 add the worker columns after the vendor; code 5 sorts on coalesce(T.clave,0)
                // and coalesce(T.nombre,''), which the 5–6 variant also groups by.
                switch (ordenadoDespuesPor2)
                {
                    case 1:
                        sqlOrderBy2 = " LI.LineaImpresion,AR.Clave,AR.Nombre ,CES.Clave desc, CES.Id desc, v.idMoneda, v.tipoCambio";
                        break;
                    case 2:
                        sqlOrderBy2 = " CES.Clave desc, CES.Id desc, LI.Clave,AR.Clave,AR.Nombre, v.idMoneda, v.tipoCambio";
                        break;
                    case 3:
                        sqlOrderBy2 = " CAT.Clave,CAT.Nombre,LI.Clave,AR.Clave,AR.Nombre,CES.Clave desc, CES.Id desc,V.Serie,V.Folio,VD.Id ,MIDA.id  ";
                        break;
                    case 4:
                        sqlOrderBy2 = " CAT.Clave,CAT.Nombre, AR.Clave,AR.Nombre, CES.Clave desc, CES.Id desc,V.Serie,V.Folio,VD.Id ,MIDA.id ";
                        break;
                    case 5:
                        sqlOrderBy2 = "  U.clave, U.nombre,coalesce(T.clave,0), coalesce(T.nombre ,'') ,  LI.Clave,AR.Clave,AR.Nombre, CES.Clave desc, CES.Id desc,V.Serie,V.Folio,VD.Id ,MIDA.id ";
                        break;
                    case 6:
                        sqlOrderBy2 = "  U.clave, U.nombre, T.clave, T.nombre, CAT.AgrupadorCategoria, CAT.Clave,CAT.Nombre, AR.Clave,AR.Nombre, CES.Clave desc, CES.Id desc,V.Serie,V.Folio,VD.Id ,MIDA.id ";
                        break;
                    case 7:
                    case 8:
                        sqlOrderBy2 = "  CES.Clave desc, CES.Id desc,V.Serie,V.Folio,AR.Clave,AR.Nombre,VD.Id ,MIDA.id ";
                        break;
                    case 9:
                        sqlOrderBy2 = " LI.LineaImpresion,AR.Clave,AR.Nombre ,CES.Clave desc, CES.Id desc, v.idMoneda, v.tipoCambio";
                        break;
                }
            }

            // sqlOrderBy is never empty, so the order by clause is always produced.
            if ((sqlOrderBy + sqlOrderBy1 + sqlOrderBy2).Length > 0)
            {
                ordenadoPorcompleto = "order by " + sqlOrderBy + sqlOrderBy1 + sqlOrderBy2;
            }


            string queryVentas = string.Empty;
            string sqlCostoUltimaCompra2 = string.Empty;

            string sqlCostoUltimaCompra = string.Empty;
            // Screen and non-screen output build the temp table and its lookup differently, but
            // both use the same name ##tmpCostoUltimaCompra. That is a global temporary table
            // shared across SQL Server sessions, and SELECT INTO fails if it already exists. One
            // batch must therefore reach its DROP before another batch creates the table again.
            if (esPorPantalla)
            {
                if (!string.IsNullOrEmpty(idSucursal))
                {
                    // With branch keys given, the temp table keeps concept 1, 101 and 201 rows
                    // from the listed branches. It also keeps concept-1 rows from any branch whose
                    // idTotalReporte equals that of a branch matching both the company and branch
                    // lists. Only positive costs dated before the exclusive end bound are kept.
                    // AC1.id is selected so DISTINCT does not merge different costeo rows with
                    // equal values.
                    sqlCostoUltimaCompra2 = "  Select distinct ac1.idEmpresa,ac1.idSucursal, ac1.idArticuloServicio, AC1.costo ,CES1.clave,AC1.fecha, AC1.id  idAC1  "
                        + "    into ##tmpCostoUltimaCompra  "
                        + "   from tblArticuloCosteo AC1  WITH(NOLOCK)  "
                        + "   inner join tblMovimientosInventariosDetalle MIDA1   WITH(NOLOCK) on MIDA1.id = AC1.idMovimientoInventarioDetalle  "
                        + "   inner join tblConceptoEntradaSalida CES1   WITH(NOLOCK) on CES1.id = MIDA1.idConceptoEntradaSalida "
                        + "   inner join tblSucursales SUC1   WITH(NOLOCK) on SUC1.id = ac1.idSucursal "
                        + "   inner join tblEmpresas EMP1  WITH(NOLOCK) on EMP1.id = ac1.idEmpresa "
                        + "  where  ((CES1.clave  IN (1,101,201)   AND SUC1.Clave in (" + ListaClavesNumericas(idSucursal) + "))  "
                        + " OR (CES1.Clave  in (1)   AND  SUC1.idTotalReporte = (select top 1 idTotalReporte  from tblSucursales sus with(nolock) "
                        + " inner join tblEmpresas emps with(nolock) on emps.id = sus.idEmpresa "
                        + " where emps.clave in (" + ListaClavesNumericas(idEmpresa) + ") and sus.clave in (" + ListaClavesNumericas(idSucursal) + "))))"
                        + "   and convert(varchar,ac1.fecha,112) < '" + fechaFinal2 + "'  and  AC1.costo > 0  "
                        + " order by ac1.idEmpresa,ac1.idSucursal, ac1.idArticuloServicio, AC1.fecha Desc,ac1.costo,ces1.clave     ";
                }
                else
                {
                    // Without branch keys, the first condition admits concepts 1, 101 and 201 from
                    // every branch. That already covers the concept-1 rows the idTotalReporte
                    // alternative would add, although the company list is still spliced into that
                    // subquery.
                    sqlCostoUltimaCompra2 = "  Select distinct ac1.idEmpresa,ac1.idSucursal, ac1.idArticuloServicio, AC1.costo ,CES1.clave,AC1.fecha, AC1.id  idAC1  "
                        + "    into ##tmpCostoUltimaCompra  "
                        + "   from tblArticuloCosteo AC1  WITH(NOLOCK)  "
                        + "   inner join tblMovimientosInventariosDetalle MIDA1   WITH(NOLOCK) on MIDA1.id = AC1.idMovimientoInventarioDetalle  "
                        + "   inner join tblConceptoEntradaSalida CES1   WITH(NOLOCK) on CES1.id = MIDA1.idConceptoEntradaSalida "
                        + "   inner join tblSucursales SUC1   WITH(NOLOCK) on SUC1.id = ac1.idSucursal "
                        + "   inner join tblEmpresas EMP1  WITH(NOLOCK) on EMP1.id = ac1.idEmpresa "
                        + "  where  ((CES1.clave  IN (1,101,201)   )  "
                        + " OR (CES1.Clave  in (1)   AND  SUC1.idTotalReporte = (select top 1 idTotalReporte  from tblSucursales sus with(nolock) "
                        + " inner join tblEmpresas emps with(nolock) on emps.id = sus.idEmpresa "
                        + " where emps.clave in (" + ListaClavesNumericas(idEmpresa) + ")  )))"
                        + "   and convert(varchar,ac1.fecha,112) < '" + fechaFinal2 + "'  and  AC1.costo > 0  "
                        + " order by ac1.idEmpresa,ac1.idSucursal, ac1.idArticuloServicio, AC1.fecha Desc,ac1.costo,ces1.clave     ";
                }

                // Screen lookup: for each report row, the cost of one temp row for the same
                // article, picked by priority. Concept 1 comes first, then 201, then 101. Within a
                // concept, the report row's own company wins, then its own branch, then the latest
                // date and the highest costeo id. A concept-101 row from the same branch last week
                // therefore loses to a concept-1 row from another company a year earlier.
                sqlCostoUltimaCompra = string.Format(@", (
                Select top 1 cuc.costo  from ##tmpCostoUltimaCompra cuc WITH(NOLOCK)
                 where  cuc.idArticuloServicio = ar.id
                 order by    cuc.idArticuloServicio,(CASE WHEN cuc.clave = 101 THEN '3' WHEN cuc.clave = 201 THEN '2' WHEN cuc.clave = 1 THEN '1' END),(CASE WHEN em.id = cuc.idEmpresa THEN '0' WHEN  em.id <> cuc.idEmpresa THEN '2'  END),(CASE WHEN su.id  = cuc.idSucursal THEN '0' WHEN  su.id  <> cuc.idSucursal THEN '1'  END) ,cuc.fecha desc, cuc.idAC1 desc 
                  )  as CostoUltimaCompra  ");
            }
            else
            {
                // Non-screen lookup: the latest-dated temp cost for the same company and article.
                // Only the company has to match, not the branch.
                sqlCostoUltimaCompra = string.Format(@", (Select top 1 cuc.costo  from ##tmpCostoUltimaCompra cuc WITH(NOLOCK)
                 where  cuc.idEmpresa = em.id and cuc.idArticuloServicio = ar.id
                 order by  cuc.fecha desc )  as CostoUltimaCompra ");

                // The non-screen temp table holds costeo rows of company id 1 with concepts 1 and
                // 201, with no date or cost bound. Because the lookup also matches on company,
                // report rows whose company id is not 1 get NULL as CostoUltimaCompra.
                sqlCostoUltimaCompra2 = string.Format(@" Select distinct ac1.idEmpresa,ac1.idSucursal, ac1.idArticuloServicio, AC1.costo ,CES1.clave,AC1.fecha
                 into ##tmpCostoUltimaCompra
                from tblArticuloCosteo AC1  WITH(NOLOCK)
                inner join tblMovimientosInventariosDetalle MIDA1 WITH(NOLOCK) on MIDA1.id = AC1.idMovimientoInventarioDetalle
                inner join tblConceptoEntradaSalida CES1   WITH(NOLOCK) on CES1.id = MIDA1.idConceptoEntradaSalida
               inner join tblSucursales SUC1   WITH(NOLOCK) on SUC1.id = ac1.idSucursal
              where AC1.idEmpresa = 1   and CES1.clave  IN (1,201) 
                order by  ac1.idEmpresa,ac1.idSucursal, ac1.idArticuloServicio,CES1.clave,AC1.fecha Desc, AC1.costo   ");
            }

            // The temp-table statement goes first so the report SELECT appended below can read the
            // table in its CostoUltimaCompra subquery.
            queryVentas += sqlCostoUltimaCompra2;

            bool esCostoVentaPorLinea = true;
            // The concept list is split without a null check. With more than one item the parse
            // below is short-circuited; with exactly one, that item must be an integer.
            string[] conceptosDeVenta = conceptoVenta.Split(',');

            // More than one concept, or a single concept below 100, moves the concept sort to just
            // after company and branch. For example "1,101" or "5" trigger it, while "150" does
            // not.
            if (conceptosDeVenta.Length > 1 || ((conceptosDeVenta.Length == 1) && int.Parse(conceptosDeVenta[0]) < 100))
            {
                // Removes the concept keys wherever they are followed by a comma; in the screen
                // lists for codes 1 and 2 they end the clause without a comma and stay put.
                ordenadoPorcompleto = ordenadoPorcompleto.Replace("CES.Clave desc, CES.Id desc,", "");
                // Re-inserts the concept keys after SU.Id. It only matches the exact double-spaced
                // prefix produced when branch columns lead, so with the fusion ordering the keys
                // are removed and not added back.
                ordenadoPorcompleto = ordenadoPorcompleto.Replace("order by  EM.Clave,EM.Nombre,SU.Clave,SU.Nombre,SU.Id,", " order by  EM.Clave,EM.Nombre,SU.Clave,SU.Nombre,SU.Id,CES.Clave desc, CES.Id desc,");
            }

            // Keeps a separator between the temp-table statement and the report SELECT.
            queryVentas = queryVentas + " ";

            #region v100
            // Codes 1 and 2 give one row per movement detail, summarised by line and article.
            // Clearing esCostoVentaPorLinea keeps the later shape blocks from adding a second
            // SELECT.
            if (((ordenadoDespuesPor2 == 1) || (ordenadoDespuesPor2 == 2)))
            {
                esCostoVentaPorLinea = false;
                // Within codes 1–2, the same multi-concept or under-100 test replaces the whole
                // sort with a fixed one, overriding all three ordering codes and
                // fusionarDatosSucursales. The fixed order is company, branch, concept, account,
                // print line, article, currency and exchange rate.
                if (conceptosDeVenta.Length > 1 || ((conceptosDeVenta.Length == 1) && int.Parse(conceptosDeVenta[0]) < 100))
                {
                    ordenadoPorcompleto = " order by  EM.Clave,EM.Nombre,SU.Clave,SU.Nombre,SU.Id,CES.Clave desc, CES.Id desc,  CU.Clave,CU.Nombre,  LI.LineaImpresion,AR.Clave,AR.Nombre , v.idMoneda, v.tipoCambio   ";
                    // Non-screen form: no customer or group joins and no conversion-id columns.
                    if (!esPorPantalla)
                    {
                        // Rows group by movement detail (MIDA.Id) and day, so the sums gather the
                        // costeo rows of one sales movement, counting CantidadAbono plus
                        // CantidadCargo. CostoAVG and CostoVenta are the same weighted sum, while
                        // CostoUnitario is a plain average. Rows with cost 10 and quantity 2 and
                        // with cost 20 and quantity 1 give Cantidad 3, CostoVenta 40 and
                        // CostoUnitario 15, not 40/3. Every column used by the SubTotalAntesIva
                        // expression and its subquery is listed in GROUP BY, as SQL Server
                        // requires for non-aggregated references.
                        queryVentas = queryVentas
                            + " select EM.Clave,EM.Nombre,EM.Id,SU.Clave,SU.Nombre,SU.Id,CU.Clave,CU.Nombre,CU.Id,0,'', "
                            + "LI.LineaImpresion, LI.Clave,LI.Nombre,AR.Clave,AR.Nombre,AR.Id,MIDA.Id,  sum(AC.CantidadAbono+AC.CantidadCargo) as Cantidad,"
                            + "sum(AC.Costo*(AC.CantidadAbono+AC.CantidadCargo)) as CostoAVG,  "
                            + "AVG(AC.Costo) as CostoUnitario, sum(AC.Costo*(AC.CantidadAbono+AC.CantidadCargo)) as CostoVenta, "
                            + "Convert(varchar,AC.Fecha,112), VD.Cantidad1,VD.UnidadMedida1Nombre, "
                            + " (case "
                            + " when V.idMoneda <> 1 and  v.tipoCambio > 0  then"
                            + " ( CASE WHEN MIDA.esVentaKit = 1 AND MIDA.proporcionPrecioKit   is not null THEN  (VD.SubTotalAntesIva * v.tipoCambio)*MIDA.proporcionPrecioKit "
                            + "ELSE  (VD.SubTotalAntesIva * v.tipoCambio) END ) "
                            + "else"
                            + " (CASE WHEN MIDA.esVentaKit = 1 AND MIDA.proporcionPrecioKit   is not null THEN  VD.SubTotalAntesIva * MIDA.proporcionPrecioKit "
                            + "ELSE  (CASE WHEN v.fechaCancelacion is not null and  sum(AC.CantidadAbono+AC.cantidadCargo)<0 " +
                            "  THEN " +
                            "(select sum (vd1.SubTotalAntesIva) " +
                                "   from tblDocumentosVentasEmitidos v1 with(nolock) " +
                                " inner join tblDocumentosVentasEmitidosDetalle vd1 with(nolock) on vd1.idDocumentoVentaEmitido = v1.id " +
                                " where v1.id = v.id and vd.idArticulo = vd1.idArticulo " +
                                " and vd.partida = vd1.partida)" +
                                " ELSE  vd.SubTotalAntesIva END) "
                                + "END ) "
                            + "end) "
                            + " AS SubTotalAntesIva   "
                            + sqlCostoUltimaCompra
                            + ", CES.Clave, CES.Id, CES.Nombre, CAT.Clave,CAT.Nombre,CAT.Id,AR.ValorConversion1,AR.ValorConversion2,AR.ValorConversion3,"
                                + "AR.ValorConversion4,AR.OpcionConversion1,AR.OpcionConversion2,0,0,'',AR.EsAnticipo, "
                            + " 0,'',0 "
                            + " from tblArticuloCosteo AC  with(nolock) "
                            + " inner join tblEmpresas EM with(nolock) on EM.id = AC.idEmpresa   "
                            + "  inner join tblSucursales SU with(nolock) on SU.id = AC.idSucursal "
                            + "inner join tblArticulos AR with(nolock) on AR.id = ac.idArticuloServicio "
                            + "inner join tblNiveles LI with(nolock) on LI.id = AR.idLinea "
                            + "inner join tblLineas  L with(nolock) on L.idNivel = AR.idLinea "
                            + " left join tblNiveles PA with(nolock) on PA.id = L.idPadreNivel "
                            + "inner join tblMovimientosInventariosDetalle MIDA with(nolock) on MIDA.id = AC.idMovimientoInventarioDetalle "
                            + "inner join tblCuentasInventario CU with(nolock) on CU.id = AC.idCuentaInventario "
                            + "inner join tblConceptoEntradaSalida CES with(nolock) on CES.id = MIDA.idConceptoEntradaSalida "
                            + "inner join tblDocumentosVentasEmitidosDetalle VD with(nolock) on VD.id = MIDA.idComprobanteVentaDetalle "
                            + "  left join tblCategoriasArticulos CAT with(nolock) on CAT.id = AR.idCategoria  "
                            + "  inner join tblDocumentosVentasEmitidos V with(nolock) on V.id =  vd.idDocumentoVentaEmitido "
                            + "  left join tblUsuarios U with(nolock) on u.id = V.idVendedor   "
                            + sqlWhere + " group by EM.Clave,EM.Nombre,EM.Id,SU.Clave,SU.Nombre,SU.Id,CU.Clave,CU.Nombre,CU.Id,PA.Clave,PA.Nombre,LI.Clave,LI.Nombre,  LI.LineaImpresion,"
                            + " AR.Clave,AR.Nombre,AR.Id ,MIDA.Id ,Convert(varchar,AC.Fecha,112), VD.Cantidad1,VD.UnidadMedida1Nombre, VD.SubTotalAntesIva,"
                            + "  CES.Clave, CES.Id,"
                            + " CES.Nombre, CAT.Clave,CAT.Nombre,CAT.Id,AR.ValorConversion1,AR.ValorConversion2,AR.ValorConversion3,"
                            + "AR.ValorConversion4,AR.OpcionConversion1,AR.OpcionConversion2,AR.EsAnticipo "
                            + ", v.idMoneda, v.tipoCambio "
                            + ",  MIDA.proporcionPrecioKit,mida.esVentaKit  "
                            + " , v.fechaCancelacion , v.id, vd.idArticulo,vd.partida   " + ordenadoPorcompleto;

                    }
                    else
                    {
                        // Screen form of the same select. It adds AR.idConversion1–4 and
                        // idUnidadMedidaUno and left-joins customers and groups, so a gpo filter
                        // can bind. For SubTotalAntesIva, an idMoneda other than 1 with a positive
                        // tipoCambio converts the amount, and a kit line with proporcionPrecioKit
                        // is also scaled by it: 1000 × 17.5 × 0.25 = 4375. Otherwise only kit
                        // scaling applies. For a cancelled document with negative net quantity,
                        // the value is the sum over that document's detail rows with the same
                        // article and partida.
                        queryVentas = queryVentas
                            + " select EM.Clave,EM.Nombre,EM.Id,SU.Clave,SU.Nombre,SU.Id,CU.Clave,CU.Nombre,CU.Id,0,'', "
                            + "LI.LineaImpresion, LI.Clave,LI.Nombre,AR.Clave,AR.Nombre,AR.Id,MIDA.Id,  sum(AC.CantidadAbono+AC.CantidadCargo) as Cantidad,"
                            + "sum(AC.Costo*(AC.CantidadAbono+AC.CantidadCargo)) as CostoAVG,  "
                            + "AVG(AC.Costo) as CostoUnitario, sum(AC.Costo*(AC.CantidadAbono+AC.CantidadCargo)) as CostoVenta, "
                            + "Convert(varchar,AC.Fecha,112), VD.Cantidad1,VD.UnidadMedida1Nombre, "
                            + " (case "
                            + " when V.idMoneda <> 1 and  v.tipoCambio > 0  then"
                            + " ( CASE WHEN MIDA.esVentaKit = 1 AND MIDA.proporcionPrecioKit   is not null THEN  (VD.SubTotalAntesIva * v.tipoCambio)*MIDA.proporcionPrecioKit "
                            + "ELSE  (VD.SubTotalAntesIva * v.tipoCambio) END ) "
                            + "else"
                            + " (CASE WHEN MIDA.esVentaKit = 1 AND MIDA.proporcionPrecioKit   is not null THEN  VD.SubTotalAntesIva * MIDA.proporcionPrecioKit "
                            + "ELSE  (CASE WHEN v.fechaCancelacion is not null and  sum(AC.CantidadAbono+AC.cantidadCargo)<0 " +
                            "  THEN " +
                            "(select sum (vd1.SubTotalAntesIva) " +
                                "   from tblDocumentosVentasEmitidos v1 with(nolock) " +
                                " inner join tblDocumentosVentasEmitidosDetalle vd1 with(nolock) on vd1.idDocumentoVentaEmitido = v1.id " +
                                " where v1.id = v.id and vd.idArticulo = vd1.idArticulo " +
                                " and vd.partida = vd1.partida)" +
                                " ELSE  vd.SubTotalAntesIva END) "
                                + "END ) "
                            + "end) "
                            + " AS SubTotalAntesIva   "
                            + sqlCostoUltimaCompra
                            + ", CES.Clave, CES.Id, CES.Nombre, CAT.Clave,CAT.Nombre,CAT.Id,AR.ValorConversion1,AR.ValorConversion2,AR.ValorConversion3,"
                                + "AR.ValorConversion4,AR.OpcionConversion1,AR.OpcionConversion2,0,0,'',AR.EsAnticipo, "
                            + " 0,'',0,AR.idConversion1,AR.idConversion2,AR.idConversion3,AR.idConversion4,AR.idUnidadMedidaUno   "
                            + " from tblArticuloCosteo AC  with(nolock) "
                            + " inner join tblEmpresas EM with(nolock) on EM.id = AC.idEmpresa   "
                            + "  inner join tblSucursales SU with(nolock) on SU.id = AC.idSucursal "
                            + "inner join tblArticulos AR with(nolock) on AR.id = ac.idArticuloServicio "
                            + "inner join tblNiveles LI with(nolock) on LI.id = AR.idLinea "
                            + "inner join tblLineas  L with(nolock) on L.idNivel = AR.idLinea "
                            + " left join tblNiveles PA with(nolock) on PA.id = L.idPadreNivel "
                            + "inner join tblMovimientosInventariosDetalle MIDA with(nolock) on MIDA.id = AC.idMovimientoInventarioDetalle "
                            + "inner join tblCuentasInventario CU with(nolock) on CU.id = AC.idCuentaInventario "
                            + "inner join tblConceptoEntradaSalida CES with(nolock) on CES.id = MIDA.idConceptoEntradaSalida "
                            + "inner join tblDocumentosVentasEmitidosDetalle VD with(nolock) on VD.id = MIDA.idComprobanteVentaDetalle "
                            + "  left join tblCategoriasArticulos CAT with(nolock) on CAT.id = AR.idCategoria  "
                            + "  inner join tblDocumentosVentasEmitidos V with(nolock) on V.id =  vd.idDocumentoVentaEmitido "
                            + "  left join tblUsuarios U with(nolock) on u.id = V.idVendedor   "
                            + " left join tblClientes cli with(nolock) on cli.id = v.idCliente   "
                            + " left join  tblGrupos gpo with(nolock) on gpo.id = cli.idGrupo  "
                            + sqlWhere + " group by EM.Clave,EM.Nombre,EM.Id,SU.Clave,SU.Nombre,SU.Id,CU.Clave,CU.Nombre,CU.Id,PA.Clave,PA.Nombre,LI.Clave,LI.Nombre,  LI.LineaImpresion,"
                            + " AR.Clave,AR.Nombre,AR.Id ,MIDA.Id ,Convert(varchar,AC.Fecha,112), VD.Cantidad1,VD.UnidadMedida1Nombre, VD.SubTotalAntesIva,"
                            + "  CES.Clave, CES.Id,"
                            + " CES.Nombre, CAT.Clave,CAT.Nombre,CAT.Id,AR.ValorConversion1,AR.ValorConversion2,AR.ValorConversion3,"
                            + "AR.ValorConversion4,AR.OpcionConversion1,AR.OpcionConversion2,AR.EsAnticipo"
                            + ",AR.idConversion1,AR.idConversion2,AR.idConversion3,AR.idConversion4,AR.idUnidadMedidaUno  "
                            + ",AR.EsAnticipo "
                            + ", v.idMoneda, v.tipoCambio ,  MIDA.proporcionPrecioKit,mida.esVentaKit  , v.fechaCancelacion , v.id, vd.idArticulo ,vd.partida   " + ordenadoPorcompleto;
                    }
                }
                else if (nombreEmpresa.IndexOf("ALVERIA") > -1)
                {
                    // Taken for codes 1–2 without the concept condition when nombreEmpresa
                    // contains a second specific text. Quantity and costs count CantidadAbono
                    // only, while the cancellation test still uses abono plus cargo. Extra columns
                    // give folio, serie, subtotal, precioBase, precioBase times Cantidad1, the
                    // discounts, and that product reduced by descuentoUnidadMedida1 percent: 10 ×
                    // 50 with 20 gives 400. Customer group key and name close the row and are
                    // grouped with it.
                    queryVentas = queryVentas
                        + "select EM.Clave,EM.Nombre,EM.Id,SU.Clave,SU.Nombre,SU.Id,CU.Clave,CU.Nombre,CU.Id,0,'', "
                        + "LI.LineaImpresion, LI.Clave,LI.Nombre,AR.Clave,AR.Nombre,AR.Id,MIDA.Id,  sum(AC.CantidadAbono) as Cantidad,"
                        + "sum(AC.Costo*(AC.CantidadAbono)) as CostoAVG,  "
                        + "AVG(AC.Costo) as CostoUnitario, sum(AC.Costo*(AC.CantidadAbono)) as CostoVenta, "
                        + "Convert(varchar,AC.Fecha,112), VD.Cantidad1,VD.UnidadMedida1Nombre, "
                        + " (case "
                        + " when V.idMoneda <> 1 and  v.tipoCambio > 0  then"
                        + " ( CASE WHEN MIDA.esVentaKit = 1 AND MIDA.proporcionPrecioKit   is not null THEN  (VD.SubTotalAntesIva * v.tipoCambio)*MIDA.proporcionPrecioKit "
                        + "ELSE  (VD.SubTotalAntesIva * v.tipoCambio) END ) "
                        + "else"
                        + " (CASE WHEN MIDA.esVentaKit = 1 AND MIDA.proporcionPrecioKit   is not null THEN  VD.SubTotalAntesIva * MIDA.proporcionPrecioKit "
                        + "ELSE  (CASE WHEN v.fechaCancelacion is not null and  sum(AC.CantidadAbono+AC.cantidadCargo)<0 " +
                        "  THEN " +
                        "(select sum (vd1.SubTotalAntesIva) " +
                            "   from tblDocumentosVentasEmitidos v1 with(nolock) " +
                            " inner join tblDocumentosVentasEmitidosDetalle vd1 with(nolock) on vd1.idDocumentoVentaEmitido = v1.id " +
                            " where v1.id = v.id and vd.idArticulo = vd1.idArticulo " +
                            " and vd.partida = vd1.partida)" +
                            " ELSE  vd.SubTotalAntesIva END) "
                            + "END ) "
                        + "end) "
                        + " AS SubTotalAntesIva   "
                        + sqlCostoUltimaCompra
                        + ", CES.Clave, CES.Id, CES.Nombre, CAT.Clave,CAT.Nombre,CAT.Id,AR.ValorConversion1,AR.ValorConversion2,AR.ValorConversion3,"
                        + "AR.ValorConversion4,AR.OpcionConversion1,AR.OpcionConversion2,0,0,'',AR.EsAnticipo, "
                        + "  v.Folio,v.Serie,0,0,0,0,0,0,VD.subtotal,VD.precioBase,(vd.cantidad1 * precioBase) SubtotalCalculado,"
                        + " vd.descuentoGlobalProrrateado, vd.descuentoUnidadMedida1,((vd.cantidad1 * precioBase)*(1-(vd.descuentoUnidadMedida1/100))) SubtotalConDescuento, "
                        + "gpo.clave, gpo.nombre "
                        + " from tblArticuloCosteo AC  with(nolock) "
                        + " inner join tblEmpresas EM with(nolock) on EM.id = AC.idEmpresa   "
                        + "  inner join tblSucursales SU with(nolock) on SU.id = AC.idSucursal "
                        + "inner join tblArticulos AR with(nolock) on AR.id = ac.idArticuloServicio "
                        + "inner join tblNiveles LI with(nolock) on LI.id = AR.idLinea "
                        + "inner join tblLineas  L with(nolock) on L.idNivel = AR.idLinea "
                        + " left join tblNiveles PA with(nolock) on PA.id = L.idPadreNivel "
                        + "inner join tblMovimientosInventariosDetalle MIDA with(nolock) on MIDA.id = AC.idMovimientoInventarioDetalle "
                        + "inner join tblCuentasInventario CU with(nolock) on CU.id = AC.idCuentaInventario "
                        + "inner join tblConceptoEntradaSalida CES with(nolock) on CES.id = MIDA.idConceptoEntradaSalida "
                        + "inner join tblDocumentosVentasEmitidosDetalle VD with(nolock) on VD.id = MIDA.idComprobanteVentaDetalle "
                        + "  left join tblCategoriasArticulos CAT with(nolock) on CAT.id = AR.idCategoria  "
                        + "  inner join tblDocumentosVentasEmitidos V with(nolock) on V.id =  vd.idDocumentoVentaEmitido "
                        + " left join tblClientes cli with(nolock) on cli.id = v.idCliente   "
                        + " left join  tblGrupos gpo with(nolock) on gpo.id = cli.idGrupo  "
                        + sqlWhere + " group by EM.Clave,EM.Nombre,EM.Id,SU.Clave,SU.Nombre,SU.Id,CU.Clave,CU.Nombre,CU.Id,PA.Clave,PA.Nombre,LI.Clave,LI.Nombre,  LI.LineaImpresion,"
                        + " AR.Clave,AR.Nombre,AR.Id ,MIDA.Id ,Convert(varchar,AC.Fecha,112), VD.Cantidad1,VD.UnidadMedida1Nombre, VD.SubTotalAntesIva ,"
                        + "  CES.Clave, CES.Id,"
                        + " CES.Nombre, CAT.Clave,CAT.Nombre,CAT.Id,AR.ValorConversion1,AR.ValorConversion2,AR.ValorConversion3,"
                        + "AR.ValorConversion4,AR.OpcionConversion1,AR.OpcionConversion2 ,AR.EsAnticipo"
                        + ",VD.subtotal,VD.precioBase, vd.descuentoGlobalProrrateado, vd.descuentoUnidadMedida1,gpo.clave, gpo.nombre, v.Folio,v.Serie "
                        + ", v.idMoneda, v.tipoCambio,MIDA.proporcionPrecioKit,mida.esVentaKit  , v.id, vd.idArticulo "
                        + " , v.fechaCancelacion ,vd.partida   " +ordenadoPorcompleto;

                }
                else
                {
                    // Default form for codes 1–2: quantity and cost count CantidadAbono only. The
                    // line hierarchy is walked up to three parent levels through LI2–LI4 with left
                    // joins, and a missing level shows as 0 and an empty name through coalesce.
                    // Those parent columns, l.lineaNivel1 and LI.numeroNivel are grouped so they
                    // can be selected.
                    queryVentas = queryVentas
                        + " select EM.Clave,EM.Nombre,EM.Id,SU.Clave,SU.Nombre,SU.Id,CU.Clave,CU.Nombre,CU.Id,0,'', "
                        + "LI.LineaImpresion, LI.Clave,LI.Nombre,AR.Clave,AR.Nombre,AR.Id,MIDA.Id,  sum(AC.CantidadAbono) as Cantidad,"
                        + "sum(AC.Costo*(AC.CantidadAbono)) as CostoAVG,  "
                        + "AVG(AC.Costo) as CostoUnitario, sum(AC.Costo*(AC.CantidadAbono)) as CostoVenta, "
                        + "Convert(varchar,AC.Fecha,112), VD.Cantidad1,VD.UnidadMedida1Nombre, "
                        + " (case "
                        + " when V.idMoneda <> 1 and  v.tipoCambio > 0  then"
                        + " ( CASE WHEN MIDA.esVentaKit = 1 AND MIDA.proporcionPrecioKit   is not null THEN  (VD.SubTotalAntesIva * v.tipoCambio)*MIDA.proporcionPrecioKit "
                        + "ELSE  (VD.SubTotalAntesIva * v.tipoCambio) END ) "
                        + "else"
                        + " (CASE WHEN MIDA.esVentaKit = 1 AND MIDA.proporcionPrecioKit   is not null THEN  VD.SubTotalAntesIva * MIDA.proporcionPrecioKit "
                        + "ELSE  (CASE WHEN v.fechaCancelacion is not null and  sum(AC.CantidadAbono+AC.cantidadCargo)<0 " +
                        "  THEN " +
                            "(select " +
                            " sum (vd1.SubTotalAntesIva) " +
                            "   from tblDocumentosVentasEmitidos v1 with(nolock) " +
                            " inner join tblDocumentosVentasEmitidosDetalle vd1 with(nolock) on vd1.idDocumentoVentaEmitido = v1.id " +
                            " where v1.id = v.id and vd.idArticulo = vd1.idArticulo " +
                            " and vd.partida = vd1.partida)" +
                            " ELSE  vd.SubTotalAntesIva END) "
                            + "END ) "
                        + "end) "
                        + " AS SubTotalAntesIva   "
                        + sqlCostoUltimaCompra
                        + ", CES.Clave, CES.Id, CES.Nombre, CAT.Clave,CAT.Nombre,CAT.Id,AR.ValorConversion1,AR.ValorConversion2,AR.ValorConversion3,"
                        + "AR.ValorConversion4,AR.OpcionConversion1,AR.OpcionConversion2, "
                        + " 0                    "
                        + ",0,'',AR.EsAnticipo, "
                        + " 0      "
                        + "       ,''     "
                        + ",0    "
                        + " ,l.lineaNivel1, coalesce(li2.clave,0), coalesce(li2.nombre,''), coalesce(li3.clave,0), coalesce(li3.nombre,''), coalesce(li4.clave,0), coalesce(li4.nombre,'')"
                        + " from tblArticuloCosteo AC  with(nolock) "
                        + " inner join tblEmpresas EM with(nolock) on EM.id = AC.idEmpresa   "
                        + "  inner join tblSucursales SU with(nolock) on SU.id = AC.idSucursal "
                        + "inner join tblArticulos AR on AR.id = ac.idArticuloServicio "
                        + "inner join tblNiveles LI with(nolock) on LI.id = AR.idLinea "
                        + "inner join tblLineas  L with(nolock) on L.idNivel = AR.idLinea "
                        + " left join tblNiveles LI2 with(nolock) on LI2.id = L.idPadreNivel "
                        + " left join tblLineas  L2 with(nolock) on L2.idNivel = LI2.id "
                        //NIVEL3
                        + " left join tblNiveles LI3 with(nolock) on LI3.id = L2.idPadreNivel "
                        + " left join tblLineas  L3 with(nolock) on L3.idNivel = LI3.id "
                        //NIVEL4
                        + " left join tblNiveles LI4 with(nolock) on LI4.id = L3.idPadreNivel "
                        + " left join tblLineas  L4 with(nolock) on L4.idNivel = LI4.id "
                        + "inner join tblMovimientosInventariosDetalle MIDA with(nolock) on MIDA.id = AC.idMovimientoInventarioDetalle "
                        + "inner join tblCuentasInventario CU with(nolock) on CU.id = AC.idCuentaInventario "
                        + "inner join tblConceptoEntradaSalida CES with(nolock) on CES.id = MIDA.idConceptoEntradaSalida "
                        + "inner join tblDocumentosVentasEmitidosDetalle VD with(nolock) on VD.id = MIDA.idComprobanteVentaDetalle "
                        + "  left join tblCategoriasArticulos CAT with(nolock) on CAT.id = AR.idCategoria  "
                        + "  inner join tblDocumentosVentasEmitidos V with(nolock) on V.id =  vd.idDocumentoVentaEmitido "
                        + "  left join tblUsuarios U with(nolock) on u.id = V.idVendedor   "
                        + " left join tblClientes cli with(nolock) on cli.id = v.idCliente   "
                        + " left join  tblGrupos gpo with(nolock) on gpo.id = cli.idGrupo  "
                        + sqlWhere + " group by EM.Clave,EM.Nombre,EM.Id,SU.Clave,SU.Nombre,SU.Id,CU.Clave,CU.Nombre,CU.Id,LI.Clave,LI.Nombre,  LI.LineaImpresion,"
                        + " AR.Clave,AR.Nombre,AR.Id ,MIDA.Id ,Convert(varchar,AC.Fecha,112), VD.Cantidad1,VD.UnidadMedida1Nombre,  VD.SubTotalAntesIva ,"
                        + "  CES.Clave, CES.Id,"
                        + " CES.Nombre, CAT.Clave,CAT.Nombre,CAT.Id,AR.ValorConversion1,AR.ValorConversion2,AR.ValorConversion3,"
                        + "AR.ValorConversion4,AR.OpcionConversion1,AR.OpcionConversion2 ,AR.EsAnticipo"
                        + ", v.idMoneda, v.tipoCambio,MIDA.proporcionPrecioKit,mida.esVentaKit "
                        + ",l.lineaNivel1 "
                        + " , v.id "
                        + ", vd.idArticulo "
                        + ", v.fechaCancelacion"
                        + ",  LI.numeroNivel, li2.clave, li2.nombre, li3.clave, li3.nombre, li4.clave, li4.nombre,vd.partida     " + ordenadoPorcompleto;
                }

            }
            #endregion

            // Reached only for codes other than 1 and 2. The blocks below test disjoint codes, so
            // at most one of them appends a SELECT. Codes outside 1–9 leave the batch with only
            // the temp-table statement and the DROP.
            if (esCostoVentaPorLinea)
            {

                #region v300
                // Codes 3–4 add category grouping (AgrupadorCategoria), folio, serie, detail id
                // and conversion ids.
                if (((ordenadoDespuesPor2 == 3) || (ordenadoDespuesPor2 == 4)))
                {

                    // Categories and vendors are inner-joined here, so articles without a category
                    // and documents without a vendor drop out. ac.costo is also grouped, so costeo
                    // rows of one movement with different costs become separate rows. Costs 10 and
                    // 20 give two rows, each with CostoUnitario equal to its own cost.
                    queryVentas = queryVentas
                        + " select EM.Clave,EM.Nombre,EM.Id,SU.Clave,SU.Nombre,SU.Id,CU.Clave,CU.Nombre,CU.Id,0,'', "
                        + "LI.LineaImpresion, LI.Clave,LI.Nombre,AR.Clave,AR.Nombre,AR.Id,MIDA.Id, sum(AC.CantidadAbono+AC.cantidadCargo) as Cantidad,"
                        + "sum(AC.Costo*(AC.CantidadAbono+AC.cantidadCargo)) as CostoAVG,  "
                        + "AVG(AC.Costo) as CostoUnitario, sum(AC.Costo*(AC.CantidadAbono+AC.cantidadCargo)) as CostoVenta,  "
                        + "Convert(varchar,AC.Fecha,112), VD.Cantidad1,VD.UnidadMedida1Nombre, "
                        + " (case "
                        + " when V.idMoneda <> 1 and  v.tipoCambio > 0  then"
                        + " ( CASE WHEN MIDA.esVentaKit = 1 AND MIDA.proporcionPrecioKit   is not null THEN  (VD.SubTotalAntesIva * v.tipoCambio)*MIDA.proporcionPrecioKit "
                        + "ELSE  (VD.SubTotalAntesIva * v.tipoCambio) END ) "
                        + "else"
                        + " (CASE WHEN MIDA.esVentaKit = 1 AND MIDA.proporcionPrecioKit   is not null THEN  VD.SubTotalAntesIva * MIDA.proporcionPrecioKit "
                        + "ELSE  (CASE WHEN v.fechaCancelacion is not null and  sum(AC.CantidadAbono+AC.cantidadCargo)<0 " +
                        "  THEN " +
                            "(select " +
                            " sum (vd1.SubTotalAntesIva) " +
                            "   from tblDocumentosVentasEmitidos v1 with(nolock) " +
                            " inner join tblDocumentosVentasEmitidosDetalle vd1 with(nolock) on vd1.idDocumentoVentaEmitido = v1.id " +
                            " where v1.id = v.id and vd.idArticulo = vd1.idArticulo " +
                            "  and vd.partida = vd1.partida)" +
                            " ELSE  vd.SubTotalAntesIva END) "
                            + "END ) "
                        + "end) "
                        + " AS SubTotalAntesIva   "
                        + sqlCostoUltimaCompra
                        + ", CES.Clave, CES.Id, CES.Nombre, CAT.Clave,CAT.Nombre,CAT.Id,AR.ValorConversion1,AR.ValorConversion2,AR.ValorConversion3,"
                        + "AR.ValorConversion4,AR.OpcionConversion1,AR.OpcionConversion2, CAT.AgrupadorCategoria,0,'',AR.EsAnticipo ,  V.Folio,V.Serie,VD.Id,AR.idConversion1,AR.idConversion2,AR.idConversion3,AR.idConversion4,AR.idUnidadMedidaUno "
                        + " from tblArticuloCosteo AC  with(nolock) "
                        + " inner join tblEmpresas EM with(nolock) on EM.id = AC.idEmpresa   "
                        + "  inner join tblSucursales SU with(nolock) on SU.id = AC.idSucursal "
                        + "inner join tblArticulos AR with(nolock) on AR.id = ac.idArticuloServicio "
                        + "inner join tblNiveles LI with(nolock) on LI.id = AR.idLinea "
                        + "inner join tblLineas  L with(nolock) on L.idNivel = AR.idLinea "
                        + " left join tblNiveles PA with(nolock) on PA.id = L.idPadreNivel "
                        + "inner join tblMovimientosInventariosDetalle MIDA with(nolock) on MIDA.id = AC.idMovimientoInventarioDetalle "
                        + "inner join tblCuentasInventario CU with(nolock) on CU.id = AC.idCuentaInventario "
                        + "inner join tblConceptoEntradaSalida CES with(nolock) on CES.id = MIDA.idConceptoEntradaSalida "
                        + "inner join tblDocumentosVentasEmitidosDetalle VD with(nolock) on VD.id = MIDA.idComprobanteVentaDetalle "
                        + "  inner join tblDocumentosVentasEmitidos V with(nolock) on V.id =  vd.idDocumentoVentaEmitido "
                        + "  inner join tblCategoriasArticulos CAT with(nolock) on CAT.id = AR.idCategoria  "
                        + "  inner join tblUsuarios U with(nolock) on u.id = V.idVendedor   "
                        + " left join tblClientes cli with(nolock) on cli.id = v.idCliente   "
                        + " left join  tblGrupos gpo with(nolock) on gpo.id = cli.idGrupo  "
                        + sqlWhere
                        + " group by EM.Clave,EM.Nombre,EM.Id,SU.Clave,SU.Nombre,SU.Id,CU.Clave,CU.Nombre,CU.Id, CAT.Clave,CAT.Nombre,CAT.Id,PA.Clave,PA.Nombre,LI.Clave,LI.Nombre,  LI.LineaImpresion,"
                        + " AR.Clave,AR.Nombre,AR.Id ,MIDA.Id ,Convert(varchar,AC.Fecha,112), VD.Cantidad1,VD.UnidadMedida1Nombre, VD.SubTotalAntesIva ,"
                        + "CES.Clave, CES.Id,"
                        + "CES.Nombre,AR.ValorConversion1,AR.ValorConversion2,AR.ValorConversion3,"
                        + "AR.ValorConversion4,AR.OpcionConversion1,AR.OpcionConversion2,AR.EsAnticipo"
                        + ", CAT.AgrupadorCategoria,  V.Folio,V.Serie,VD.Id,AR.idConversion1,AR.idConversion2,AR.idConversion3,AR.idConversion4,AR.idUnidadMedidaUno "
                        + ", v.idMoneda, v.tipoCambio,MIDA.proporcionPrecioKit,mida.esVentaKit, ac.costo "
                        + " , v.id, vd.idArticulo "
                        + ", v.fechaCancelacion"
                        + ",vd.partida      " + ordenadoPorcompleto;

                }
                #endregion

                #region v500
                // Codes 5–6 report vendor and worker side by side.
                if (((ordenadoDespuesPor2 == 5) || (ordenadoDespuesPor2 == 6)))
                {
                    // Vendor (U) and worker (T) are both left-joined to the document. A missing
                    // worker shows as 0 and an empty name via coalesce, and those coalesce
                    // expressions are grouped so they can be selected and sorted. Category stays
                    // an inner join, so uncategorised articles are excluded.
                    queryVentas = queryVentas
                        + "select EM.Clave,EM.Nombre,EM.Id,SU.Clave,SU.Nombre,SU.Id,CU.Clave,CU.Nombre,CU.Id,0,'', "
                        + "LI.LineaImpresion, LI.Clave,LI.Nombre,AR.Clave,AR.Nombre,AR.Id,MIDA.Id, sum(AC.CantidadAbono+AC.cantidadCargo) as Cantidad,"
                        + "sum(AC.Costo*(AC.CantidadAbono+AC.cantidadCargo)) as CostoAVG,  "
                        + "AVG(AC.Costo) as CostoUnitario, sum(AC.Costo*(AC.CantidadAbono+AC.cantidadCargo)) as CostoVenta,  "
                        + "Convert(varchar,AC.Fecha,112), VD.Cantidad1,VD.UnidadMedida1Nombre, "
                        + " (case "
                        + " when V.idMoneda <> 1 and  v.tipoCambio > 0  then"
                        + " ( CASE WHEN MIDA.esVentaKit = 1 AND MIDA.proporcionPrecioKit   is not null THEN  (VD.SubTotalAntesIva * v.tipoCambio)*MIDA.proporcionPrecioKit "
                        + "ELSE  (VD.SubTotalAntesIva * v.tipoCambio) END ) "
                        + "else"
                        + " (CASE WHEN MIDA.esVentaKit = 1 AND MIDA.proporcionPrecioKit   is not null THEN  VD.SubTotalAntesIva * MIDA.proporcionPrecioKit "
                        + "ELSE  (CASE WHEN v.fechaCancelacion is not null and  sum(AC.CantidadAbono+AC.cantidadCargo)<0 " +
                        "  THEN " +
                            "(select " +
                            " sum (vd1.SubTotalAntesIva) " +
                            "   from tblDocumentosVentasEmitidos v1 with(nolock) " +
                            " inner join tblDocumentosVentasEmitidosDetalle vd1 with(nolock) on vd1.idDocumentoVentaEmitido = v1.id " +
                            " where v1.id = v.id and vd.idArticulo = vd1.idArticulo " +
                            "  and vd.partida = vd1.partida)" +
                            " ELSE  vd.SubTotalAntesIva END) "
                            + "END ) "
                        + "end) "
                        + " AS SubTotalAntesIva   "
                        + sqlCostoUltimaCompra
                        + ", CES.Clave, CES.Id, CES.Nombre, CAT.Clave,CAT.Nombre,CAT.Id,AR.ValorConversion1,AR.ValorConversion2,AR.ValorConversion3,"
                        + "AR.ValorConversion4,AR.OpcionConversion1,AR.OpcionConversion2, CAT.AgrupadorCategoria, U.Clave, U.Nombre,AR.EsAnticipo,  V.Folio,V.Serie,VD.Id,AR.idConversion1,AR.idConversion2,AR.idConversion3,AR.idConversion4,AR.idUnidadMedidaUno"
                        + ",coalesce(T.clave,0), coalesce(T.nombre ,'') "
                        + " from tblArticuloCosteo AC  with(nolock) "
                        + " inner join tblEmpresas EM with(nolock) on EM.id = AC.idEmpresa   "
                        + "  inner join tblSucursales SU with(nolock) on SU.id = AC.idSucursal "
                        + "inner join tblArticulos AR with(nolock) on AR.id = ac.idArticuloServicio "
                        + "inner join tblNiveles LI with(nolock) on LI.id = AR.idLinea "
                        + "inner join tblLineas  L with(nolock) on L.idNivel = AR.idLinea "
                        + " left join tblNiveles PA with(nolock) on PA.id = L.idPadreNivel "
                        + "inner join tblMovimientosInventariosDetalle MIDA with(nolock) on MIDA.id = AC.idMovimientoInventarioDetalle "
                        + "inner join tblCuentasInventario CU with(nolock) on CU.id = AC.idCuentaInventario "
                        + "inner join tblConceptoEntradaSalida CES with(nolock) on CES.id = MIDA.idConceptoEntradaSalida "
                        + "inner join tblDocumentosVentasEmitidosDetalle VD with(nolock) on VD.id = MIDA.idComprobanteVentaDetalle "
                        + "  inner join tblDocumentosVentasEmitidos V with(nolock) on V.id =  vd.idDocumentoVentaEmitido "
                        + "  inner join tblCategoriasArticulos CAT with(nolock) on CAT.id = AR.idCategoria"
                        + "  left join tblUsuarios U with(nolock) on U.id = V.idVendedor  "
                        + "  left join tblUsuarios T with(nolock) on T.id = V.idTrabajador  "
                        + " left join tblClientes cli with(nolock) on cli.id = v.idCliente   "
                        + " left join  tblGrupos gpo with(nolock) on gpo.id = cli.idGrupo  "
                        + sqlWhere + " group by EM.Clave,EM.Nombre,EM.Id,SU.Clave,SU.Nombre,SU.Id,U.clave,   U.clave, U.nombre, T.clave, T.nombre,CU.clave,CU.Nombre,CU.Id,"
                        + " CAT.Clave,CAT.Nombre,CAT.Id,PA.Clave,PA.Nombre,LI.Clave,LI.Nombre,  LI.LineaImpresion,"
                        + " AR.Clave,AR.Nombre,AR.Id ,MIDA.Id ,Convert(varchar,AC.Fecha,112), VD.Cantidad1,VD.UnidadMedida1Nombre, VD.SubTotalAntesIva ,"
                        + "CES.Clave, CES.Id, CES.Nombre,AR.ValorConversion1,AR.ValorConversion2,AR.ValorConversion3,"
                        + "AR.ValorConversion4,AR.OpcionConversion1,AR.OpcionConversion2,U.Clave, U.Nombre,AR.EsAnticipo"
                        + ", CAT.AgrupadorCategoria,  V.Folio,V.Serie,VD.Id,AR.idConversion1,AR.idConversion2,AR.idConversion3,AR.idConversion4,AR.idUnidadMedidaUno "
                        + ", v.idMoneda, v.tipoCambio,MIDA.proporcionPrecioKit,mida.esVentaKit "
                        + ",coalesce(T.clave,0), coalesce(T.nombre ,'') "
                        + " , v.id, vd.idArticulo "
                        + ", v.fechaCancelacion"
                        + ",vd.partida   " + ordenadoPorcompleto;
                }
                #endregion

                #region v700

                // Codes 7–8 share one shape: vendor columns without the worker join, document
                // folio and serie, and the detail id.
                if (((ordenadoDespuesPor2 == 7) || (ordenadoDespuesPor2 == 8)))
                {
                    // Same totals as the 3–6 shapes, with categories inner-joined and the vendor
                    // left-joined, so documents without a vendor still appear with null vendor
                    // columns.
                    queryVentas = queryVentas
                        + "select EM.Clave,EM.Nombre,EM.Id,SU.Clave,SU.Nombre,SU.Id,CU.Clave,CU.Nombre,CU.Id,0,'', "
                        + "LI.LineaImpresion, LI.Clave,LI.Nombre,AR.Clave,AR.Nombre,AR.Id,MIDA.Id, sum(AC.CantidadAbono+AC.cantidadCargo) as Cantidad,"
                        + "sum(AC.Costo*(AC.CantidadAbono+AC.cantidadCargo)) as CostoAVG,  "
                        + "AVG(AC.Costo) as CostoUnitario, sum(AC.Costo*(AC.CantidadAbono+AC.cantidadCargo)) as CostoVenta,  "
                        + "Convert(varchar,AC.Fecha,112), VD.Cantidad1,VD.UnidadMedida1Nombre, "
                        + " (case "
                        + " when V.idMoneda <> 1 and  v.tipoCambio > 0  then"
                        + " ( CASE WHEN MIDA.esVentaKit = 1 AND MIDA.proporcionPrecioKit   is not null THEN  (VD.SubTotalAntesIva * v.tipoCambio)*MIDA.proporcionPrecioKit "
                        + "ELSE  (VD.SubTotalAntesIva * v.tipoCambio) END ) "
                        + "else"
                        + " (CASE WHEN MIDA.esVentaKit = 1 AND MIDA.proporcionPrecioKit   is not null THEN  VD.SubTotalAntesIva * MIDA.proporcionPrecioKit "
                        + "ELSE  (CASE WHEN v.fechaCancelacion is not null and  sum(AC.CantidadAbono+AC.cantidadCargo)<0 " +
                        "  THEN " +
                            "(select " +
                            " sum (vd1.SubTotalAntesIva) " +
                            "   from tblDocumentosVentasEmitidos v1 with(nolock) " +
                            " inner join tblDocumentosVentasEmitidosDetalle vd1 with(nolock) on vd1.idDocumentoVentaEmitido = v1.id " +
                            " where v1.id = v.id and vd.idArticulo = vd1.idArticulo " +
                            "  and vd.partida = vd1.partida )" +
                            " ELSE  vd.SubTotalAntesIva END) "
                            + "END ) "
                        + "end) "
                        + " AS SubTotalAntesIva   "
                        + sqlCostoUltimaCompra
                        + ", CES.Clave, CES.Id, CES.Nombre, CAT.Clave,CAT.Nombre,CAT.Id,AR.ValorConversion1,AR.ValorConversion2,AR.ValorConversion3,"
                        + "AR.ValorConversion4,AR.OpcionConversion1,AR.OpcionConversion2, CAT.AgrupadorCategoria, U.Clave, U.Nombre,AR.EsAnticipo,  V.Folio,V.Serie,VD.Id,AR.idConversion1,AR.idConversion2,AR.idConversion3,AR.idConversion4 ,AR.idUnidadMedidaUno"
                        + " from tblArticuloCosteo AC  with(nolock) "
                        + " inner join tblEmpresas EM with(nolock) on EM.id = AC.idEmpresa   "
                        + "  inner join tblSucursales SU with(nolock) on SU.id = AC.idSucursal "
                        + "inner join tblArticulos AR with(nolock) on AR.id = ac.idArticuloServicio "
                        + "inner join tblNiveles LI with(nolock) on LI.id = AR.idLinea "
                        + "inner join tblLineas  L with(nolock) on L.idNivel = AR.idLinea "
                        + " left join tblNiveles PA with(nolock) on PA.id = L.idPadreNivel "
                        + "inner join tblMovimientosInventariosDetalle MIDA with(nolock) on MIDA.id = AC.idMovimientoInventarioDetalle "
                        + "inner join tblCuentasInventario CU with(nolock) on CU.id = AC.idCuentaInventario "
                        + "inner join tblConceptoEntradaSalida CES with(nolock) on CES.id = MIDA.idConceptoEntradaSalida "
                        + "inner join tblDocumentosVentasEmitidosDetalle VD with(nolock) on VD.id = MIDA.idComprobanteVentaDetalle "
                        + "  inner join tblDocumentosVentasEmitidos V with(nolock) on V.id =  vd.idDocumentoVentaEmitido "
                        + "  inner join tblCategoriasArticulos CAT with(nolock) on CAT.id = AR.idCategoria  "
                        + "  left join tblUsuarios U with(nolock) on u.id = V.idVendedor  "
                        + " left join tblClientes cli with(nolock) on cli.id = v.idCliente   "
                        + " left join tblGrupos gpo with(nolock) on gpo.id = cli.idGrupo  "
                        + sqlWhere + " group by EM.Clave,EM.Nombre,EM.Id,SU.Clave,SU.Nombre,SU.Id,CU.Clave,CU.Nombre,CU.Id,"
                        + " CAT.Clave,CAT.Nombre,CAT.Id,PA.Clave,PA.Nombre,LI.Clave,LI.Nombre,  LI.LineaImpresion,"
                        + " AR.Clave,AR.Nombre,AR.Id ,MIDA.Id ,Convert(varchar,AC.Fecha,112), VD.Cantidad1,VD.UnidadMedida1Nombre, VD.SubTotalAntesIva ,"
                        + "CES.Clave, CES.Id, CES.Nombre,AR.ValorConversion1,AR.ValorConversion2,AR.ValorConversion3,"
                        + "AR.ValorConversion4,AR.OpcionConversion1,AR.OpcionConversion2,U.Clave, U.Nombre,AR.EsAnticipo"
                        + ", CAT.AgrupadorCategoria,  V.Folio,V.Serie,VD.Id,AR.idConversion1,AR.idConversion2,AR.idConversion3,AR.idConversion4,AR.idUnidadMedidaUno "
                        + ", v.idMoneda, v.tipoCambio,MIDA.proporcionPrecioKit,mida.esVentaKit "
                        + " , v.id, vd.idArticulo "
                        + ", v.fechaCancelacion"
                        + ",vd.partida   " + ordenadoPorcompleto;

                }

                #endregion

                #region v900
                // Code 9 mirrors the default 1–2 form, with CantidadAbono-only totals and the
                // three-level line hierarchy.
                if (((ordenadoDespuesPor2 == 9)))
                {
                    // Its cancellation subquery matches only document and article, not partida.
                    // When a cancelled document has the article on two partidas, each row
                    // therefore receives the sum of both lines' SubTotalAntesIva.
                    queryVentas = queryVentas
                        + " select EM.Clave,EM.Nombre,EM.Id,SU.Clave,SU.Nombre,SU.Id,CU.Clave,CU.Nombre,CU.Id,0,'', "
                        + "LI.LineaImpresion, LI.Clave,LI.Nombre,AR.Clave,AR.Nombre,AR.Id,MIDA.Id,  sum(AC.CantidadAbono) as Cantidad,"
                        + "sum(AC.Costo*(AC.CantidadAbono)) as CostoAVG,  "
                        + "AVG(AC.Costo) as CostoUnitario, sum(AC.Costo*(AC.CantidadAbono)) as CostoVenta, "
                        + "Convert(varchar,AC.Fecha,112), VD.Cantidad1,VD.UnidadMedida1Nombre, "
                        + " (case "
                        + " when V.idMoneda <> 1 and  v.tipoCambio > 0  then"
                        + " ( CASE WHEN MIDA.esVentaKit = 1 AND MIDA.proporcionPrecioKit   is not null THEN  (VD.SubTotalAntesIva * v.tipoCambio)*MIDA.proporcionPrecioKit "
                        + "ELSE  (VD.SubTotalAntesIva * v.tipoCambio) END ) "
                        + "else"
                        + " (CASE WHEN MIDA.esVentaKit = 1 AND MIDA.proporcionPrecioKit   is not null THEN  VD.SubTotalAntesIva * MIDA.proporcionPrecioKit "
                        + "ELSE  (CASE WHEN v.fechaCancelacion is not null and  sum(AC.CantidadAbono+AC.cantidadCargo)<0 " +
                        "  THEN " +
                            "(select " +
                            "   sum (vd1.SubTotalAntesIva) " +
                            "   from tblDocumentosVentasEmitidos v1 with(nolock) " +
                            " inner join tblDocumentosVentasEmitidosDetalle vd1 with(nolock) on vd1.idDocumentoVentaEmitido = v1.id " +
                            " where v1.id = v.id and vd.idArticulo = vd1.idArticulo)" +
                            " ELSE  vd.SubTotalAntesIva END) "
                            + "END ) "
                        + "end) "
                        + " AS SubTotalAntesIva   "
                        + sqlCostoUltimaCompra
                        + " , CES.Clave, CES.Id, CES.Nombre, CAT.Clave,CAT.Nombre,CAT.Id,AR.ValorConversion1,AR.ValorConversion2,AR.ValorConversion3,"
                        + "AR.ValorConversion4,AR.OpcionConversion1,AR.OpcionConversion2,0,0,'',AR.EsAnticipo,  0,'',0 "
                        + " ,l.lineaNivel1, coalesce(li2.clave,0), coalesce(li2.nombre,''), coalesce(li3.clave,0), coalesce(li3.nombre,''), coalesce(li4.clave,0), coalesce(li4.nombre,'') "
                        + " from tblArticuloCosteo AC  with(nolock) "
                        + " inner join tblEmpresas EM with(nolock) on EM.id = AC.idEmpresa   "
                        + "  inner join tblSucursales SU with(nolock) on SU.id = AC.idSucursal "
                        + "inner join tblArticulos AR with(nolock) on AR.id = ac.idArticuloServicio "
                        + "inner join tblNiveles LI with(nolock) on LI.id = AR.idLinea "
                        + "inner join tblLineas  L with(nolock) on L.idNivel = AR.idLinea "
                        + " left join tblNiveles LI2 with(nolock) on LI2.id = L.idPadreNivel "
                        + " left join tblLineas  L2 with(nolock) on L2.idNivel = LI2.id "
                        + " left join tblNiveles LI3 with(nolock) on LI3.id = L2.idPadreNivel "
                        + " left join tblLineas  L3 with(nolock) on L3.idNivel = LI3.id "
                        + " left join tblNiveles LI4 with(nolock) on LI4.id = L3.idPadreNivel "
                        + " left join tblLineas  L4 with(nolock) on L4.idNivel = LI4.id "
                        + "inner join tblMovimientosInventariosDetalle MIDA with(nolock) on MIDA.id = AC.idMovimientoInventarioDetalle "
                        + "inner join tblCuentasInventario CU with(nolock) on CU.id = AC.idCuentaInventario "
                        + "inner join tblConceptoEntradaSalida CES with(nolock) on CES.id = MIDA.idConceptoEntradaSalida "
                        + "inner join tblDocumentosVentasEmitidosDetalle VD with(nolock) on VD.id = MIDA.idComprobanteVentaDetalle "
                        + "  left join tblCategoriasArticulos CAT with(nolock) on CAT.id = AR.idCategoria  "
                        + "  inner join tblDocumentosVentasEmitidos V with(nolock) on V.id =  vd.idDocumentoVentaEmitido "
                        + "  left join tblUsuarios U with(nolock) on u.id = V.idVendedor  "
                        + " left join tblClientes cli with(nolock) on cli.id = v.idCliente   "
                        + " left join tblGrupos gpo with(nolock) on gpo.id = cli.idGrupo  "
                        + sqlWhere + " group by EM.Clave,EM.Nombre,EM.Id,SU.Clave,SU.Nombre,SU.Id,CU.Clave,CU.Nombre,CU.Id,LI.Clave,LI.Nombre,  LI.LineaImpresion,"
                        + " AR.Clave,AR.Nombre,AR.Id ,MIDA.Id ,Convert(varchar,AC.Fecha,112), VD.Cantidad1,VD.UnidadMedida1Nombre,  VD.SubTotalAntesIva ,"
                        + "  CES.Clave, CES.Id,"
                        + " CES.Nombre, CAT.Clave,CAT.Nombre,CAT.Id,AR.ValorConversion1,AR.ValorConversion2,AR.ValorConversion3,"
                        + "AR.ValorConversion4,AR.OpcionConversion1,AR.OpcionConversion2 ,AR.EsAnticipo"
                        + ", v.idMoneda, v.tipoCambio,MIDA.proporcionPrecioKit,mida.esVentaKit "
                        + ",l.lineaNivel1 "
                        + " , v.id "
                        + ", vd.idArticulo "
                        + ", v.fechaCancelacion"
                        + ",  LI.numeroNivel, li2.clave, li2.nombre, li3.clave, li3.nombre, li4.clave, li4.nombre,vd.partida     " + ordenadoPorcompleto;

                }
                #endregion
            }

            // The DROP comes after the report SELECT because that SELECT's CostoUltimaCompra
            // subquery reads the table.
            queryVentas += "  DROP  table ##tmpCostoUltimaCompra  ";

            // The string must run as one batch, in order. The report rows come from the single
            // SELECT in the middle, while the first and last statements only create and remove the
            // temp table.
            return queryVentas;
        }

    }
}
