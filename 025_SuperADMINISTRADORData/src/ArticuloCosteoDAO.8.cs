/*
 * Builds inventory cost and stock listings for articles. Two methods run NHibernate HQL queries
 * and map the result rows into ArticuloExistencia objects; the other two assemble native SQL text
 * and return it without running it. Each public method adds its optional string filters to a
 * throwaway ICriteria through GenerarExpressionRangos or GenerarExpressionRangosInt64, reads that
 * criteria back as text with ToString, and splices the text into a WHERE clause. The two query
 * builders can also take the line filter as up to five '~'-separated comma lists, one for each
 * line level, and each list is cleaned by FiltrarListaNumerica before it goes into an IN list. All
 * work goes through the current session of the shared _sf factory.
 */
namespace SuperADMINISTRADOR.Data
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Web;
    using System.Text;
    using VelleLio.Base;
    using VelleLio.Infraestructure.Data;
    using NHibernate;
    using SuperADMINISTRADOR.Core;
    using SuperADMINISTRADOR.Core.DataInterfaces;

    /// <summary>
    /// Definicion: <see cref="IArticuloCosteoDAO"/>.
    /// </summary>
    public partial class ArticuloCosteoDAO : GenericNHibernateDAO<ArticuloCosteo, long>, IArticuloCosteoDAO
    {
        /// <summary>
        /// Regresa un listado de existencia de articulos por ultima compra por parametros
        /// </summary>
        /// <param name="fechaInicial">
        /// fecha inicial
        /// </param>
        /// <param name="idEmpresa">
        /// idEmpresa
        /// </param>
        /// <param name="idSucursal">
        /// idSucursal
        /// </param>
        /// <param name="idCuentaInventario">
        /// idCuentaInventario
        /// </param>
        /// <param name="linea">
        /// linea
        /// </param>
        /// <param name="subLinea">
        /// subLinea
        /// </param>
        /// <param name="idArticulo">
        /// idarticulo
        /// </param>
        /// <returns>
        /// regresa un listado de existencia de articulos por ultima compra
        /// </returns>
        public List<ArticuloExistencia> ObtenerListadeCostosUltimaCompraPorParametros(string fechaInicial, string idEmpresa, string idSucursal, string idCuentaInventario, string linea, string subLinea, string idArticulo)
        {
            List<ArticuloExistencia> lista = new List<ArticuloExistencia>();
            List<object> listaAux = new List<object>();
            ArrayList arregloAux = new ArrayList();

            string fecha1;
            // Convert.ToDateTime parses with the current culture, so a string that cannot be read
            // as a date throws FormatException before any query is built.
            DateTime fechaInicio = Convert.ToDateTime(fechaInicial);
            // The cutoff is the day after fechaInicial, written as yyyyMMdd. The per-article query
            // compares it with a strict less-than against the movement date converted with style
            // 112, which is also yyyyMMdd. Movements dated on fechaInicial itself therefore still
            // count, and the time part of fechaInicial plays no role.
            fecha1 = fechaInicio.AddDays(1).ToString("yyyyMMdd");

            string condicionWhere = string.Empty;
            // This criteria is never listed. It only collects restrictions so they can be turned
            // into text at the ToString call below.
            ICriteria criteria = _sf.GetCurrentSession().CreateCriteria(typeof(ArticuloServicio));

            // Each filter is added only when its string is non-empty. The property paths use the
            // aliases declared in the HQL FROM clause below (AR, LI, PA), so those aliases and
            // these paths have to be changed together.
            if (!string.IsNullOrEmpty(idEmpresa))
            {
                this.GenerarExpressionRangos("AR.Empresa.Id", idEmpresa, criteria, false);
            }

            if (!string.IsNullOrEmpty(idSucursal))
            {
                this.GenerarExpressionRangos("AR.Sucursal.Id", idSucursal, criteria, false);
            }

            if (!string.IsNullOrEmpty(idCuentaInventario))
            {
                this.GenerarExpressionRangos("AR.CuentaSAInventario.Id", idCuentaInventario, criteria, false);
            }

            if (!string.IsNullOrEmpty(linea))
            {
                // linea filters on the Clave of the parent level joined as PA, while subLinea
                // filters on the Clave of the line itself (LI).
                this.GenerarExpressionRangos("PA.Clave", linea, criteria, false);
            }

            if (!string.IsNullOrEmpty(subLinea))
            {
                this.GenerarExpressionRangos("LI.Clave", subLinea, criteria, false);
            }

            if (!string.IsNullOrEmpty(idArticulo))
            {
                // The article filter uses the Int64 variant because it is applied to the id of
                // ArticuloServicio.
                this.GenerarExpressionRangosInt64("AR.Id", idArticulo, criteria);
            }

            // The rendered criteria text becomes the condition. The check below adds " where "
            // only when that text is non-empty.
            condicionWhere = criteria.ToString();


            string condicionGeneral = string.Empty;

            // condicionGeneral is still empty at this point, so the inner " and " branch cannot be
            // taken and any condition is prefixed with " where ".
            if (!string.IsNullOrEmpty(condicionWhere))
            {
                if (!string.IsNullOrEmpty(condicionGeneral))
                {
                    condicionGeneral = condicionGeneral + " and " + condicionWhere;
                }
                else
                {
                    condicionGeneral = " where " + condicionWhere;
                }
            }

            // The HQL selects fourteen columns, and the mapping loop reads them by position: 0-1
            // EM Clave/Nombre, 2-3 SU, 4-5 CU, 6-7 PA, 8-10 LI LineaImpresion/Clave/Nombre, 11-13
            // AR Clave/Nombre/Id. The inner joins leave out articles that lack any of those
            // associations. The ORDER BY fixes the order of the returned list.
            string query = "select EM.Clave,EM.Nombre,SU.Clave,SU.Nombre,CU.Clave,CU.Nombre,PA.Clave,PA.Nombre,  LI.LineaImpresion, LI.Clave,LI.Nombre,AR.Clave,AR.Nombre,AR.Id " +
                         "from  ArticuloServicio AS AR  inner join AR.Linea AS LI  inner join LI.Padre PA " +
                         "inner join AR.Empresa AS EM inner join AR.Sucursal AS SU inner join AR.CuentaSAInventario AS CU " + condicionGeneral + " order by LI.LineaImpresion,LI.Nombre,AR.Clave,AR.Nombre";

            // A null result leaves the list empty. Otherwise every row is an object array in
            // select order.
            ArrayList listaTem = (ArrayList)this.FindObjectsByQuery(query, 1);

            if (listaTem != null)
            {
                // A second query runs once per row inside this loop, so the number of database
                // round trips grows with the number of matched articles.
                foreach (object item in listaTem)
                {
                    object[] lobj = (object[])item;
                    ArticuloExistencia ae = new ArticuloExistencia();
                    // Each key is parsed with int.Parse on its ToString text. A null key or a
                    // value that is not an integer throws and aborts the whole listing.
                    ae.IdEmpresaClave = int.Parse(lobj.GetValue(0).ToString());
                    ae.IdEmpresaNombre = lobj.GetValue(1).ToString();
                    ae.IdSucursalClave = int.Parse(lobj.GetValue(2).ToString());
                    ae.IdSucursalNombre = lobj.GetValue(3).ToString();
                    ae.IdCuentaInventarioClave = int.Parse(lobj.GetValue(4).ToString());
                    ae.IdCuentaInventarioNombre = lobj.GetValue(5).ToString();
                    ae.LineaClave = int.Parse(lobj.GetValue(6).ToString());
                    ae.LineaNombre = lobj.GetValue(7).ToString();
                    ae.LineaImpresion = lobj.GetValue(8).ToString();
                    // Index 9 (LI.Clave) is selected but not read. LineaImpresionNombre takes
                    // LI.Nombre from index 10.
                    ae.LineaImpresionNombre = lobj.GetValue(10).ToString();
                    // The article id is read from index 13. The per-article query below needs it
                    // to find that article's movements.
                    ae.Articulo = int.Parse(lobj.GetValue(13).ToString());
                    ae.ArticuloClave = lobj.GetValue(11).ToString();
                    ae.ArticuloNombre = lobj.GetValue(12).ToString();


                    // Picks the detail rows of this article whose ConceptoEntradaSalida.Clave is 1
                    // or 201, whose FechaCancelado is null, and whose date is before the cutoff.
                    // ae.Articulo is an int, so concatenating it yields a bare number in the HQL.
                    string condicionWhere2 = "where ( MID.ConceptoEntradaSalida.Clave = 1 OR MID.ConceptoEntradaSalida.Clave = 201 ) and MID.FechaCancelado is Null and  convert(varchar,MID.Fecha,112) < '" + fecha1 + "'" + " and MID.ArticuloServicio.Id = " + ae.Articulo;

                    // Sorting by MID.Fecha descending makes the first row the most recent
                    // qualifying movement. The query also brings back the Empresa and Sucursal of
                    // that movement's header.
                    string query2 = "select MID.ComprobanteSerie,MID.ComprobanteFolio, MID.CantidadCompra,  MID.CostoUnitarioCompra, MID.Fecha, MID.MovimientoInventario.Empresa.Clave,MID.MovimientoInventario.Empresa.Nombre,MID.MovimientoInventario.Sucursal.Clave,MID.MovimientoInventario.Sucursal.Nombre from MovimientoInventarioDetalle MID " + condicionWhere2 + " order by MID.Fecha desc";

                    object resultadoQuery = null;

                    // SetMaxResults(1) limits the result to that single latest row.
                    resultadoQuery = _sf.GetCurrentSession().CreateQuery(query2).SetMaxResults(1).List();

                    ArrayList resultado = (ArrayList)resultadoQuery;


                    // Articles with no qualifying movement get no second-query data and are never
                    // added, so they are absent from the result.
                    if (resultado.Count > 0)
                    {

                        object[] lobj2 = (object[])resultado[0];

                        // A folio is kept only when the series is not null and the folio text is
                        // not "0". In that case Serie holds the series and folio joined together;
                        // for example, series "A" with folio 15 gives Serie "A15" and Folio 15. In
                        // every other case Folio is 0 and Serie is empty.
                        if (lobj2[0] != null && lobj2[1].ToString() != "0")
                        {
                            ae.Folio = long.Parse(lobj2[1].ToString());
                            ae.Serie = lobj2[0].ToString() + lobj2[1].ToString();
                        }
                        else
                        {
                            ae.Folio = 0;
                            ae.Serie = "";
                        }
                        // Existencia here holds the quantity of that one purchase
                        // (CantidadCompra), not a running stock. Importe is that quantity times
                        // the unit cost; for example, 4 × 12.50 gives 50.00.
                        ae.Existencia = decimal.Parse(lobj2[2].ToString());
                        ae.CostoUltimaCompra = decimal.Parse(lobj2[3].ToString());
                        ae.Importe = ae.Existencia * ae.CostoUltimaCompra;
                        // The date goes through its string form and back, so parsing depends on
                        // the current culture.
                        ae.FechaOperacion = Convert.ToDateTime(lobj2[4].ToString());

                        // The empresa and sucursal values read from the article row are replaced
                        // by those of the movement's header.
                        ae.IdEmpresaClave = int.Parse(lobj2[5].ToString());
                        ae.IdEmpresaNombre = lobj2[6].ToString();
                        ae.IdSucursalClave = int.Parse(lobj2[7].ToString());
                        ae.IdSucursalNombre = lobj2[8].ToString();


                        // Articles whose latest purchase before the cutoff has a zero unit cost
                        // are left out, so every returned item has a non-zero CostoUltimaCompra.
                        if (ae.CostoUltimaCompra != 0)
                        {
                            lista.Add(ae);
                        }
                    }
                }
            }

            return lista;
        }

        /// <summary>
        /// Regresa el query para el listado de costos de articulos por ultima compra por parametros
        /// </summary>
        /// <param name="fechaInicial">
        /// fecha inicial
        /// </param>
        /// <param name="idEmpresa">
        /// idEmpresa
        /// </param>
        /// <param name="idSucursal">
        /// idSucursal
        /// </param>
        /// <param name="idCuentaInventario">
        /// idCuentaInventario
        /// </param>
        /// <param name="linea">
        /// linea
        /// </param>
        /// <param name="subLinea">
        /// subLinea
        /// </param>
        /// <param name="idArticulo">
        /// idarticulo
        /// </param>
        /// <returns>
        /// regresa el query del listado de costos por ultima compra
        /// </returns>
        public string ObtenerQueryParaListadeCostosUltimaCompraPorParametros(string fechaInicial,
                                                                                    string idEmpresa,
                                                                                    string idSucursal,
                                                                                    string idCuentaInventario,
                                                                                    string linea,
                                                                                    string subLinea,
                                                                                    string idArticulo,
                                                                                    bool asc = true,
                                                                                    string _categoriaArticulo = "",
                                                                                    int orderByy = 1,
                                                                                    string proveedorAsignado = "",
                                                                                    string nombreArticulo = "")
        {
            List<ArticuloExistencia> lista = new List<ArticuloExistencia>();
            List<object> listaAux = new List<object>();
            ArrayList arregloAux = new ArrayList();

            string fecha1;
            // fechaInicial must still parse as a date, otherwise this line throws before any SQL
            // is built.
            DateTime fechaInicio = Convert.ToDateTime(fechaInicial);
            fecha1 = fechaInicio.AddDays(1).ToString("yyyyMMdd");

            string condicionWhere = string.Empty;
            // Two criteria hold separate filter sets. criteria carries conditions for the outer
            // article query. criteria2 carries conditions that are inserted into every correlated
            // subquery on movement details, which use the mi and cui aliases.
            ICriteria criteria = _sf.GetCurrentSession().CreateCriteria(typeof(ArticuloServicio));

            ICriteria criteria2 = _sf.GetCurrentSession().CreateCriteria(typeof(ArticuloServicio));



            if (!string.IsNullOrEmpty(idEmpresa))
            {
                // Empresa and sucursal filters go into both sets. Inside the subqueries they limit
                // the movement headers (mi); in the outer query they limit the articles (ar).
                this.GenerarExpressionRangos("mi.idEmpresa", idEmpresa, criteria2, false);
                this.GenerarExpressionRangos("ar.idEmpresa", idEmpresa, criteria, false);
            }

            if (!string.IsNullOrEmpty(idSucursal))
            {
                this.GenerarExpressionRangos("mi.idSucursal", idSucursal, criteria2, false);
                this.GenerarExpressionRangos("ar.idSucursal", idSucursal, criteria, false);
            }

            if (!string.IsNullOrEmpty(idCuentaInventario))
            {
                // The inventory account filters only the subqueries, on cui.clave. The outer
                // article list is not limited by account.
                this.GenerarExpressionRangos("cui.clave", idCuentaInventario, criteria2, false);
            }

            // In this method linea carries the level filter: up to five '~'-separated groups, each
            // a comma list of values for LN.lineaNivel1 to lineaNivel5.
            string filtroPor25Niveles = linea;
            string filtro_PorLinea25Niveles = string.Empty;
            if (!string.IsNullOrEmpty(linea))
            {
                // Example: "3,7~~12" splits into "3,7", "" and "12". Index 1 adds "and
                // LN.lineaNivel1 in (3,7)", index 2 is empty and skipped, and index 3 adds "and
                // LN.lineaNivel3 in (12)". Groups past the fifth hit the default case and are
                // ignored.
                var arrayPor5Grupos = filtroPor25Niveles.Split('~');
                if (arrayPor5Grupos.Length > 0)
                {
                    int indice = 0;
                    foreach (string item in arrayPor5Grupos)
                    {
                        // The index is increased before the empty check, so an empty group still
                        // uses up its level position.
                        indice += 1;
                        if (!string.IsNullOrEmpty(item))
                        {
                            switch (indice)
                            {
                                case 1:
                                    // FiltrarListaNumerica keeps only the values that parse as
                                    // long. A group with no numeric value therefore yields an
                                    // empty list inside the parentheses.
                                    filtro_PorLinea25Niveles += "  and LN.lineaNivel1 in  (" + FiltrarListaNumerica(item) + ") ";
                                    break;

                                case 2:
                                    filtro_PorLinea25Niveles += "  and LN.lineaNivel2 in  (" + FiltrarListaNumerica(item) + ") ";
                                    break;

                                case 3:
                                    filtro_PorLinea25Niveles += "  and LN.lineaNivel3 in  (" + FiltrarListaNumerica(item) + ") ";
                                    break;

                                case 4:
                                    filtro_PorLinea25Niveles += "  and LN.lineaNivel4 in  (" + FiltrarListaNumerica(item) + ") ";
                                    break;

                                case 5:
                                    filtro_PorLinea25Niveles += "  and LN.lineaNivel5 in  (" + FiltrarListaNumerica(item) + ") ";
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                }
            }
            else
            {
                // This branch runs only when linea is empty, so only the subLinea check can add a
                // condition here, on LI.Clave.
                if (!string.IsNullOrEmpty(linea))
                {
                    this.GenerarExpressionRangos("PA.Clave", linea, criteria, false);
                }
                if (!string.IsNullOrEmpty(subLinea))
                {
                    this.GenerarExpressionRangos("LI.Clave", subLinea, criteria, false);
                }
            }

            if (!string.IsNullOrEmpty(idArticulo))
            {
                // Article id and category key use the Int64 variant. Their uppercase paths sit in
                // the same criteria as the lowercase column names added above.
                this.GenerarExpressionRangosInt64("AR.Id", idArticulo, criteria);
            }


            if (!string.IsNullOrEmpty(_categoriaArticulo))
            {
                this.GenerarExpressionRangosInt64("CA.Clave", _categoriaArticulo, criteria);
            }

            // The outer condition is the criteria text followed by the level fragment. Because the
            // fragment starts with "and", an empty criteria is replaced by a "1 =1" predicate. For
            // example, with no criteria and linea "4", the condition becomes " 1 =1   and
            // LN.lineaNivel1 in (4) ".
            condicionWhere = criteria.ToString();

            if (!string.IsNullOrEmpty(condicionWhere))
            {
                // When the criteria text is non-empty, the leading "and" of the fragment joins the
                // fragment to it.
                condicionWhere += filtro_PorLinea25Niveles;
            }
            else
            {
                condicionWhere = "  1 =1 " + filtro_PorLinea25Niveles;
            }

            string condicionWhere2 = criteria2.ToString();


            string condicionGeneral = string.Empty;

            // After the previous step condicionWhere is never empty, so every generated query gets
            // a " where " clause.
            if (!string.IsNullOrEmpty(condicionWhere))
            {
                if (!string.IsNullOrEmpty(condicionGeneral))
                {
                    condicionGeneral = condicionGeneral + " and " + condicionWhere;
                }
                else
                {
                    condicionGeneral = " where " + condicionWhere;
                }
            }



            // Subquery filters end with " and " so they chain onto the CES.clave test that
            // follows. With no filters, each subquery's WHERE starts directly with that test.
            string condicionWhereEmpSu = "";
            if (!string.IsNullOrEmpty(condicionWhere2))
            {
                condicionWhereEmpSu = condicionWhere2 + " and ";
            }





            string ordenadoPor = "";

            // orderByy values 1 and 2 give the same ordering, 3 orders by category, and any other
            // value leaves the query without an ORDER BY.
            if (orderByy == 1)
            {
                ordenadoPor = " order by LI.LineaImpresion,LI.Nombre,AR.Clave,AR.Nombre";
            }
            else if (orderByy == 2)
            {
                ordenadoPor = " order by LI.LineaImpresion,LI.Nombre,AR.Clave,AR.Nombre";
            }
            else if (orderByy == 3)
            {
                ordenadoPor = " order by CA.Clave,CA.Nombre,AR.Clave,AR.Nombre";
            }


            // Every selected column before the final block is a correlated subquery tied to the
            // outer article by MID.idArticuloServicio = AR.id. Each is limited to concept keys 1
            // or 201 plus the criteria2 filters.
            StringBuilder QUERY = new StringBuilder();

            // The four subqueries for EM and SU Clave and Nombre take TOP 1 with no ORDER BY. The
            // later subqueries sort by MID.fecha DESC.
            QUERY.Append(" select (Select TOP 1 EM.Clave "
                                    + " from tblMovimientosInventariosDetalle MID  with(nolock) "
                                    + " inner join tblCuentasInventario cui with(nolock) on cui.id = mid.idCuentaInventario  "
                                    + " inner join tblMovimientosInventarios MI with(nolock) on MI.id = MID.idMovimiento "
                                    + " inner join tblEmpresas EM with(nolock) on EM.id = MI.idEmpresa "
                                    + " inner join tblConceptoEntradaSalida CES with(nolock) on CES.id = MID.idConceptoEntradaSalida  "
                                    + " where " + condicionWhereEmpSu + " CES.clave in (1,201  ) AND  MID.idArticuloServicio = AR.id  ) as ClaveEmpresa, ");

            QUERY.Append(" (Select TOP 1 EM.nombre "
                             + " from tblMovimientosInventariosDetalle MID  with(nolock) "
                             + " inner join tblCuentasInventario cui with(nolock) on cui.id = mid.idCuentaInventario  "
                             + " inner join tblMovimientosInventarios MI with(nolock) on MI.id = MID.idMovimiento "
                             + " inner join tblEmpresas EM with(nolock) on EM.id = MI.idEmpresa "
                             + " inner join tblConceptoEntradaSalida CES with(nolock) on CES.id = MID.idConceptoEntradaSalida  "
                             + " where " + condicionWhereEmpSu + "  CES.clave in (1,201  ) AND  MID.idArticuloServicio = AR.id  ) as NombreEmpresa, ");


            QUERY.Append(" (Select TOP 1 SU.Clave "
                             + " from tblMovimientosInventariosDetalle MID  with(nolock) "
                             + " inner join tblCuentasInventario cui with(nolock) on cui.id = mid.idCuentaInventario  "
                             + " inner join tblMovimientosInventarios MI with(nolock) on MI.id = MID.idMovimiento "
                             + " inner join tblSucursales SU with(nolock) on SU.id = MI.idSucursal "
                             + " inner join tblConceptoEntradaSalida CES with(nolock) on CES.id = MID.idConceptoEntradaSalida  "
                             + " where " + condicionWhereEmpSu + "  CES.clave in (1,201  ) AND  MID.idArticuloServicio = AR.id  ) as ClaveSucursal, ");


            QUERY.Append(" (Select TOP 1 SU.nombre "
                             + " from tblMovimientosInventariosDetalle MID  with(nolock) "
                             + " inner join tblCuentasInventario cui with(nolock) on cui.id = mid.idCuentaInventario  "
                             + " inner join tblMovimientosInventarios MI with(nolock) on MI.id = MID.idMovimiento "
                             + " inner join tblSucursales SU with(nolock) on SU.id = MI.idSucursal "
                             + " inner join tblConceptoEntradaSalida CES with(nolock) on CES.id = MID.idConceptoEntradaSalida  "
                             + " where " + condicionWhereEmpSu + "  CES.clave in (1,201  ) AND  MID.idArticuloServicio = AR.id ) as NombreSucursal, ");


            // From here on each subquery orders by MID.fecha DESC, so TOP 1 takes the latest
            // matching detail. Quantity, unit cost, series-folio and date are chosen by that same
            // ordering.
            QUERY.Append(" (Select TOP 1 MID.cantidadCompra "
                             + " from tblMovimientosInventariosDetalle MID  with(nolock) "
                             + " inner join tblCuentasInventario cui with(nolock) on cui.id = mid.idCuentaInventario   "
                             + " inner join tblMovimientosInventarios MI with(nolock) on MI.id = MID.idMovimiento "
                             + " inner join tblConceptoEntradaSalida CES with(nolock) on CES.id = MID.idConceptoEntradaSalida "
                             + " where " + condicionWhereEmpSu + "  CES.clave in (1,201  ) AND  idArticuloServicio = AR.id ORDER BY MID.fecha DESC ) as CantidadComprada, ");

            QUERY.Append(" (Select TOP 1 MID.costoUnitarioCompra "
                             + " from tblMovimientosInventariosDetalle MID  with(nolock) "
                             + " inner join tblCuentasInventario cui with(nolock) on cui.id = mid.idCuentaInventario  "
                             + " inner join tblMovimientosInventarios MI with(nolock) on MI.id = MID.idMovimiento "
                             + " inner join tblConceptoEntradaSalida CES with(nolock) on CES.id = MID.idConceptoEntradaSalida "
                             + " where " + condicionWhereEmpSu + "  CES.clave in (1,201  ) AND  idArticuloServicio = AR.id ORDER BY MID.fecha DESC ) as CostoUltimaCompra, ");

            // The series and the folio are joined in SQL, with the folio converted to varchar
            // first.
            QUERY.Append(" (Select TOP 1 MID.comprobanteSerie + CONVERT(varchar,MID.comprobanteFolio)  "
                             + " from tblMovimientosInventariosDetalle MID  with(nolock) "
                             + " inner join tblCuentasInventario cui with(nolock) on cui.id = mid.idCuentaInventario  "
                             + " inner join tblMovimientosInventarios MI with(nolock) on MI.id = MID.idMovimiento  "
                             + " inner join tblConceptoEntradaSalida CES with(nolock) on CES.id = MID.idConceptoEntradaSalida "
                             + " where " + condicionWhereEmpSu + "   CES.clave in (1,201  ) AND  idArticuloServicio = AR.id ORDER BY MID.fecha DESC ) as SerieFolio, ");

            QUERY.Append(" (Select TOP 1 MID.fecha  "
                             + " from tblMovimientosInventariosDetalle MID  with(nolock) "
                             + " inner join tblCuentasInventario cui with(nolock) on cui.id = mid.idCuentaInventario  "
                             + " inner join tblMovimientosInventarios MI with(nolock) on MI.id = MID.idMovimiento "
                             + " inner join tblConceptoEntradaSalida CES with(nolock) on CES.id = MID.idConceptoEntradaSalida "
                             + " where " + condicionWhereEmpSu + "  CES.clave in (1,201  ) AND  idArticuloServicio = AR.id ORDER BY MID.fecha DESC) as FechaOperacion, ");


            // The outer FROM inner-joins articles to their level (LI), line (LN, which the level
            // fragment filters), category (CA) and inventory account (CU), so articles missing any
            // of these are left out. The literal 0 and '' fill two column positions between
            // FechaOperacion and LineaImpresion. The WHERE and ORDER BY are appended last.
            QUERY.Append(" 0,'', LI.LineaImpresion, LI.Clave,LI.Nombre,AR.Clave,AR.Nombre,AR.Id , CA.clave, CA.nombre from  tblArticulos AS AR "
                         + " inner join tblNiveles AS LI on LI.id = AR.idLinea"
                         + "   inner join tblLineas AS LN on LN.idNivel = LI.id"
                         + " inner join tblCategoriasArticulos as CA on CA.id = AR.idCategoria"
                         + " inner join tblCuentasInventario AS CU  on CU.id = AR.idCuentaSAInventario  " + condicionGeneral + ordenadoPor);

            // The text is only returned here; running it and reading its columns is left to the
            // caller.
            string query = QUERY.ToString();

            return query;
        }

        /// <summary>
        /// Regresa un listado para toma de inventario fisico con existencia y costo por parametros
        /// </summary>
        /// <param name="tipoExistencias">
        /// tipo de existencias
        /// </param>
        /// <param name="idEmpresa">
        /// idEmpresa
        /// </param>
        /// <param name="idSucursal">
        /// idSucursal
        /// </param>
        /// <param name="idCuentaInventario">
        /// idCuentaInventario
        /// </param>
        /// <param name="linea">
        /// linea
        /// </param>
        /// <param name="subLinea">
        /// subLinea
        /// </param>
        /// <param name="idArticulo">
        /// idarticulo
        /// </param>
        /// <returns>
        /// regresa un listado de existencia y costo de articulos
        /// </returns>
        public List<ArticuloExistencia> ObtenerListadoParaTomadeInventarioFisicoConExistenciayCostoPorParametros(int tipoExistencias,
                                                                                                                  string idEmpresa,
                                                                                                                  string idSucursal,
                                                                                                                  string idCuentaInventario,
                                                                                                                  string linea,
                                                                                                                  string subLinea,
                                                                                                                  string idArticulo)
        {
            List<ArticuloExistencia> lista = new List<ArticuloExistencia>();
            List<object> listaAux = new List<object>();
            ArrayList arregloAux = new ArrayList();
            string condicionWhere = string.Empty;
            // This criteria over ArticuloCosteo only gathers restriction text. Its paths follow
            // the AC, PA and LI aliases of the HQL below.
            ICriteria criteria = _sf.GetCurrentSession().CreateCriteria(typeof(ArticuloCosteo));

            if (!string.IsNullOrEmpty(idEmpresa))
            {
                // The filters go through the AC associations IdEmpresa, IdSucursal and
                // IdCuentaInventario, so they restrict costing rows, not the articles' own empresa
                // or sucursal.
                this.GenerarExpressionRangos("AC.IdEmpresa.Id", idEmpresa, criteria, false);
            }

            if (!string.IsNullOrEmpty(idSucursal))
            {
                this.GenerarExpressionRangos("AC.IdSucursal.Id", idSucursal, criteria, false);
            }

            if (!string.IsNullOrEmpty(idCuentaInventario))
            {
                this.GenerarExpressionRangos("AC.IdCuentaInventario.Id", idCuentaInventario, criteria, false);
            }

            if (!string.IsNullOrEmpty(linea))
            {
                this.GenerarExpressionRangos("PA.Clave", linea, criteria, false);
            }

            if (!string.IsNullOrEmpty(subLinea))
            {
                this.GenerarExpressionRangos("LI.Clave", subLinea, criteria, false);
            }

            if (!string.IsNullOrEmpty(idArticulo))
            {
                this.GenerarExpressionRangosInt64("AC.Articulo.Id", idArticulo, criteria);
            }

            condicionWhere = criteria.ToString();
            // condicionGeneral starts as a single space, so the text between the joins and GROUP
            // BY stays separated when no filter is present.
            string condicionGeneral = " ";

            if (!string.IsNullOrEmpty(condicionWhere))
            {
                condicionGeneral = " where " + condicionWhere;
            }

            string conceptosiguran = string.Empty;

            // Costing rows are grouped by EM, SU, CU, line, article and unit abbreviation.
            // Existencia is the sum of CantidadCargo minus the sum of CantidadAbono; for example,
            // charges 10 and 3 with a credit of 4 give 9. Cost is the plain average of CostoFinal,
            // and Importe sums (cargo − abono) × Costo for each row. The loop reads the eighteen
            // columns by index.
            string query = "select EM.Clave,EM.Nombre,SU.Clave,SU.Nombre,CU.Clave,CU.Nombre,PA.Clave,PA.Nombre, LI.LineaImpresion, LI.Clave,LI.Nombre,AR.Clave,AR.Nombre,(sum(AC.CantidadCargo)-sum(AC.CantidadAbono)) as existencia, AVG(AC.CostoFinal), sum((AC.CantidadCargo-AC.CantidadAbono)*AC.Costo) as Importe, LI.Id as idLinea, UM.Abreviacion " +
                         "from ArticuloCosteo AS AC inner join  AC.Articulo AS AR  inner join AR.Linea AS LI  inner join LI.Padre PA " + " inner join AR.UnidadMedidaUno UM " +
                         "inner join AC.IdEmpresa AS EM inner join AC.IdSucursal AS SU inner join AC.IdCuentaInventario AS CU " + condicionGeneral +
                         "  group by EM.Clave,EM.Nombre,SU.Clave,SU.Nombre,CU.Clave,CU.Nombre,LI.Id,PA.Clave,PA.Nombre, LI.LineaImpresion,LI.Clave,LI.Nombre,AR.Clave,AR.Nombre, UM.Abreviacion  " + conceptosiguran +
                         " order by EM.Clave,EM.Nombre,SU.Clave,SU.Nombre,CU.Clave,CU.Nombre, LI.LineaImpresion,LI.Nombre,AR.Clave,AR.Nombre";
            ArrayList listaTem = (ArrayList)this.FindObjectsByQuery(query, 1);

            if (listaTem != null)
            {
                foreach (object item in listaTem)
                {
                    object[] lobj = (object[])item;
                    ArticuloExistencia ae = new ArticuloExistencia();
                    ae.IdEmpresaClave = int.Parse(lobj.GetValue(0).ToString());
                    ae.IdEmpresaNombre = lobj.GetValue(1).ToString();
                    ae.IdSucursalClave = int.Parse(lobj.GetValue(2).ToString());
                    ae.IdSucursalNombre = lobj.GetValue(3).ToString();
                    ae.IdCuentaInventarioClave = int.Parse(lobj.GetValue(4).ToString());
                    ae.IdCuentaInventarioNombre = lobj.GetValue(5).ToString();
                    // idLinea comes from index 16 and the unit abbreviation from index 17. Index 9
                    // (LI.Clave) is not read.
                    ae.idLinea = int.Parse(lobj.GetValue(16).ToString());
                    ae.LineaClave = int.Parse(lobj.GetValue(6).ToString());
                    ae.LineaNombre = lobj.GetValue(7).ToString();
                    ae.LineaImpresion = lobj.GetValue(8).ToString();
                    ae.LineaImpresionNombre = lobj.GetValue(10).ToString();
                    ae.ArticuloClave = lobj.GetValue(11).ToString();
                    ae.ArticuloNombre = lobj.GetValue(12).ToString();
                    ae.UnidadMedidaAbreviada = lobj.GetValue(17).ToString();


                    // A negative stock forces Costo and Importe to zero but keeps the negative
                    // Existencia; for example, -2 stays -2 with 0 cost. Every grouped row is
                    // added, including rows with zero stock.
                    ae.Existencia = decimal.Parse(lobj.GetValue(13).ToString());
                    if (ae.Existencia < 0)
                    {
                        ae.Costo = 0;
                        ae.Importe = 0;
                    }
                    else
                    {
                        ae.Costo = decimal.Parse(lobj.GetValue(14).ToString());
                        ae.Importe = decimal.Parse(lobj.GetValue(15).ToString());
                    }



                    lista.Add(ae);
                }
            }

            return lista;
        }

        /// <summary>
        /// Regresa el query para el listado de toma de inventario fisico con existencia y costo por parametros
        /// </summary>
        /// <param name="tipoExistencias">
        /// tipo de existencias
        /// </param>
        /// <param name="idEmpresa">
        /// idEmpresa
        /// </param>
        /// <param name="idSucursal">
        /// idSucursal
        /// </param>
        /// <param name="idCuentaInventario">
        /// idCuentaInventario
        /// </param>
        /// <param name="linea">
        /// linea
        /// </param>
        /// <param name="subLinea">
        /// subLinea
        /// </param>
        /// <param name="idArticulo">
        /// idarticulo
        /// </param>
        /// <returns>
        /// regresa el query del listado de existencia y costo de articulos
        /// </returns>
        public string ObtenerQueryParaListadoParaTomadeInventarioFisicoConExistenciayCostoPorParametros(int tipoExistencias,
                                                                                                        string idEmpresa,
                                                                                                        string idSucursal,
                                                                                                        string idCuentaInventario,
                                                                                                        string linea,
                                                                                                        string subLinea,
                                                                                                        string idArticulo,
                                                                                                        string categoriaArticulo,
                                                                                                        int ordenadoPrimeroPor,
                                                                                                        int ordenadoDespuesPor1,
                                                                                                        int ordenadoDespuesPor2,
                                                                                                        string proveedorArticulo,
                                                                                                        bool soloArticulosenlaSucursal = false,
                                                                                                        int idEmpresaHereda = 0,
                                                                                                        int idSucursalHereda = 0
)
        {
            // Builds native SQL that returns one row per article, multiplied by any listed
            // branches and accounts. Stock, average cost and amount come from correlated
            // subqueries on tblArticuloCosteo.
            string condicionWhere = string.Empty;
            string condicionWhere2 = string.Empty;

            // criteria collects conditions on costing rows, which are inserted into each subquery.
            // criteriaA collects conditions on the article table, which go into the outer WHERE.
            ICriteria criteria = _sf.GetCurrentSession().CreateCriteria(typeof(ArticuloCosteo));

            ICriteria criteriaA = _sf.GetCurrentSession().CreateCriteria(typeof(ArticuloServicio));

            if (!string.IsNullOrEmpty(idEmpresa))
            {
                // The AC paths here name columns of tblArticuloCosteo directly, unlike the
                // association paths used in the HQL listing.
                this.GenerarExpressionRangos("AC.IdEmpresa", idEmpresa, criteria, false);
            }

            if (!string.IsNullOrEmpty(idSucursal))
            {
                this.GenerarExpressionRangos("AC.IdSucursal", idSucursal, criteria, false);
            }

            if (!string.IsNullOrEmpty(idCuentaInventario))
            {
                this.GenerarExpressionRangos("AC.IdCuentaInventario", idCuentaInventario, criteria, false);
            }



            // The account filter narrows the article list only when soloArticulosenlaSucursal is
            // true. Otherwise it affects only the costing subqueries and the CUA join.
            if (!string.IsNullOrEmpty(idCuentaInventario))
            {
                if (soloArticulosenlaSucursal == true)
                {
                    this.GenerarExpressionRangos("AR.idCuentaSAInventario", idCuentaInventario, criteriaA, false);
                }
            }

            // When both inherited ids are non-zero and the flag is set, articles are filtered by
            // those ids instead of idEmpresa and idSucursal. For example, 3 and 5 restrict
            // AR.idEmpresa to 3 and AR.idSucursal to 5, whatever idSucursal says. If only one
            // inherited id is non-zero, the else branch runs.
            if (idEmpresaHereda != 0 && idSucursalHereda != 0 && soloArticulosenlaSucursal != false)
            {
                this.GenerarExpressionRangos("AR.idEmpresa", idEmpresaHereda.ToString(), criteriaA, false);
                this.GenerarExpressionRangos("AR.idSucursal", idSucursalHereda.ToString(), criteriaA, false);
            }
            else
            {
                if (soloArticulosenlaSucursal == true && !string.IsNullOrEmpty(idEmpresa))
                {
                    this.GenerarExpressionRangos("AR.idEmpresa", idEmpresa, criteriaA, false);
                }

                if (soloArticulosenlaSucursal == true && !string.IsNullOrEmpty(idSucursal))
                {
                    this.GenerarExpressionRangos("AR.idSucursal", idSucursal, criteriaA, false);
                }
            }

            // The '~' level groups are parsed as in the last-purchase query, but the fragment
            // targets alias L and is appended after the outer article conditions.
            string filtroPor5Grupos = linea;
            string cadena = string.Empty;

            if (!string.IsNullOrEmpty(filtroPor5Grupos))
            {
                var arrayPor5Grupos = filtroPor5Grupos.Split('~');
                if (arrayPor5Grupos.Length > 0)
                {
                    int indice = 0;
                    foreach (string item in arrayPor5Grupos)
                    {
                        indice += 1;
                        if (!string.IsNullOrEmpty(item))
                        {
                            switch (indice)
                            {
                                case 1:
                                    cadena += "  and L.lineaNivel1 in  (" + FiltrarListaNumerica(item) + ") ";
                                    break;

                                case 2:
                                    cadena += "  and L.lineaNivel2 in  (" + FiltrarListaNumerica(item) + ") ";
                                    break;

                                case 3:
                                    cadena += "  and L.lineaNivel3 in  (" + FiltrarListaNumerica(item) + ") ";
                                    break;

                                case 4:
                                    cadena += "  and L.lineaNivel4 in  (" + FiltrarListaNumerica(item) + ") ";
                                    break;

                                case 5:
                                    cadena += "  and L.lineaNivel5 in  (" + FiltrarListaNumerica(item) + ") ";
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                }
            }
            else
            {
                // This branch runs only when linea is empty. subLinea then goes into the costing
                // criteria, which is inserted into the tblArticuloCosteo subqueries rather than
                // the outer WHERE.
                if (!string.IsNullOrEmpty(linea))
                {
                    this.GenerarExpressionRangos("PA.Clave", linea, criteria, false);
                }

                if (!string.IsNullOrEmpty(subLinea))
                {
                    this.GenerarExpressionRangos("LI.Clave", subLinea, criteria, false);
                }
            }

            if (!string.IsNullOrEmpty(idArticulo))
            {
                // Article, category and supplier filters go to criteriaA. The PRO alias is joined
                // further down under the same non-empty proveedorArticulo check, so the two stay
                // paired.
                this.GenerarExpressionRangosInt64("AR.Id", idArticulo, criteriaA);
            }

            if (!string.IsNullOrEmpty(categoriaArticulo))
            {
                this.GenerarExpressionRangosInt64("CAT.Clave", categoriaArticulo, criteriaA);
            }

            if (!string.IsNullOrEmpty(proveedorArticulo))
            {
                this.GenerarExpressionRangosInt64("PRO.Clave", proveedorArticulo, criteriaA);
            }

            condicionWhere = criteria.ToString();
            condicionWhere2 = criteriaA.ToString();


            string condicionGeneral = string.Empty;
            string condicionGeneral2 = string.Empty;




            // Costing filters get a leading " and " so they follow AC.idArticuloServicio = AR.id
            // inside each subquery.
            if (!string.IsNullOrEmpty(condicionWhere))
            {
                condicionGeneral = " and " + condicionWhere;
            }

            // The outer WHERE always requires AR.baja to be null and AR.idClase to differ from 2.
            // It then adds any article filters and finally the level fragment, each of which
            // starts with "and".
            if (!string.IsNullOrEmpty(condicionWhere2))
            {
                condicionGeneral2 = " where  AR.baja is null and   AR.idClase <> 2 and " + condicionWhere2 + cadena;
            }
            else
            {
                condicionGeneral2 = " where   AR.baja is null and   AR.idClase <> 2 " + cadena;
            }

            string TIPOSDECONCEPTOS = string.Empty;


            string ordenadoPor = string.Empty;


            string query = @"select EMA.Clave,EMA.Nombre, SUA.Clave,SUA.Nombre, CUA.Clave,CUA.Nombre, PA.Clave,PA.Nombre, LI.LineaImpresion, LI.Clave,LI.Nombre,AR.Clave,AR.Nombre, ";



            // With no costing filters, the three columns are literal zeros instead of subqueries,
            // so stock, cost and amount come out as 0 for every article.
            if (!string.IsNullOrEmpty(condicionGeneral))
            {
                // isnull turns an article with no matching costing rows into 0. For example,
                // charges of 10 and credits of 4 give 6.
                query = query + "(SELECT  (isnull(sum(AC.CantidadCargo)-sum(AC.CantidadAbono),0))  FROM tblArticuloCosteo  AC  with(nolock)  where AC.idArticuloServicio = AR.id  " + condicionGeneral + " ) as existencia, ";
            }
            else
            {
                query = query + " 0 as Exisetncia,";
            }

            if (!string.IsNullOrEmpty(condicionGeneral))
            {
                // CostoFinal is averaged over the matching rows without weighting by quantity, so
                // costs 10 and 20 give 15 whatever the quantities.
                query = query + " (SELECT  (isnull(AVG(AC.CostoFinal),0))  FROM tblArticuloCosteo AC  with(nolock)  where AC.idArticuloServicio = AR.id  " + condicionGeneral + " ) as CostoPromedio, ";
            }
            else
            {
                query = query + " 0 as CostoPromedio,";
            }

            if (!string.IsNullOrEmpty(condicionGeneral))
            {
                query = query + " (SELECT  (isnull(sum((AC.CantidadCargo-AC.CantidadAbono)*AC.Costo),0))  from tblArticuloCosteo AC  with(nolock)  where  AC.idArticuloServicio = AR.id  " + condicionGeneral + " ) as Importe, ";
            }
            else
            {
                query = query + " 0 as Importe,";
            }

            // isnull defaults keep category, extra codes and both localization columns from coming
            // back null. An article without a category yields key 0 and an empty name, through the
            // left join.
            query += "  LI.Id as idLinea, UM.Abreviacion, isnull(CAT.clave,0), isnull(CAt.nombre,''), ";
            
            query += "   isnull(AR.CodigosExtras,''),isnull(LOC.localizacion,''),isnull(AR.localizacion,'') ";

            query += " from tblArticulos  AR  WITH(NOLOCK)  " +
                     " inner join tblEmpresas EMA  WITH(NOLOCK)  on  EMA.id = AR.idEmpresa ";

            // With idSucursal given, SUA joins every listed branch instead of the article's own
            // branch, so each article appears once per listed branch; "2,4" gives two rows per
            // article.
            if (!string.IsNullOrEmpty(idSucursal))
            {
                query = query + " inner join tblSucursales SUA   WITH(NOLOCK) on SUA.id  in (" + FiltrarListaNumerica(idSucursal) + ")  ";
            }
            else
            {
                query += " inner join tblSucursales SUA  WITH(NOLOCK)  on SUA.id = AR.idSucursal ";
            }

            if (!string.IsNullOrEmpty(idCuentaInventario))
            {
                // A listed account set multiplies rows the same way, pairing each article with
                // every listed CUA.
                query = query + " inner join tblCuentasInventario CUA   WITH(NOLOCK) on  CUA.id in (" + FiltrarListaNumerica(idCuentaInventario) + ")  ";
            }
            else
            {
                query += " inner join tblCuentasInventario CUA   WITH(NOLOCK) on  CUA.id =  AR.idCuentaSAInventario ";
            }


            // LI and L are inner-joined, so articles without a line are left out. PA and CAT are
            // left-joined and may be null.
            query += " inner join tblNiveles LI on LI.id = AR.idLinea  inner join tblLineas   L  WITH(NOLOCK)  on L.idNivel = LI.id left join tblNiveles PA   WITH(NOLOCK) on PA.id = L.idPadreNivel " +
                     "  left join tblCategoriasArticulos CAT  WITH(NOLOCK)  on CAT.id = AR.idCategoria " +
                     " inner join tblUnidadesMedida UM   WITH(NOLOCK) on UM.id = AR.idUnidadMedidaUno  ";
         

            if (!string.IsNullOrEmpty(proveedorArticulo))
            {
                query += " left join tblProveedores PRO   WITH(NOLOCK) on  PRO.id = AR.ProveedorAsignado ";
            }

            if (!string.IsNullOrEmpty(idSucursal))
            {
                // With a branch list, the localization row is matched to each SUA row. Without
                // one, every localization row of the article joins, which can repeat the article.
                query += " left join tblLocalizacionesArticulos LOC   WITH(NOLOCK) on  LOC.idArticulo = AR.Id  and  LOC.idSucursal = SUA.id  ";
            }
            else
            {
                query += " left join tblLocalizacionesArticulos LOC   WITH(NOLOCK) on  LOC.idArticulo = AR.Id  ";
            }




            // ORDER BY is assembled from three flags. The first two each add a list ending in a
            // comma, so the resulting text needs ordenadoDespuesPor2 to be 1, 2 or 3 to close the
            // list.
            ordenadoPor = " order by ";

            if (ordenadoPrimeroPor == 1)
            {
                ordenadoPor += " EMA.Clave,EMA.Nombre,SUA.Clave,SUA.Nombre, ";
            }

            if (ordenadoDespuesPor1 == 1)
            {
                ordenadoPor += " CUA.Clave,CUA.Nombre, ";
            }

            if (ordenadoDespuesPor2 == 1)
            {
                ordenadoPor += " LI.LineaImpresion,LI.Nombre,AR.Clave,AR.Nombre";
            }
            else if (ordenadoDespuesPor2 == 2)
            {
                ordenadoPor += " CAT.Clave,CAT.Nombre,AR.Clave,AR.Nombre";
            }
            else if (ordenadoDespuesPor2 == 3)
            {
                // Option 3 sorts by the branch localization when it is non-empty and falls back to
                // the article's own localization.
                ordenadoPor += " ( case when isnull(LOC.localizacion,'') <> '' then  LOC.localizacion else AR.localizacion end),AR.Clave,AR.Nombre";
            }

            // The WHERE goes after all joins because it references aliases declared there, such as
            // PRO, CAT and L. ORDER BY follows it.
            query += condicionGeneral2 + TIPOSDECONCEPTOS + ordenadoPor;

            return query;
        }

        /// <summary>
        /// Deja solo los valores numericos de una lista separada por comas.
        /// </summary>
        /// <param name="valores">
        /// lista de valores separada por comas
        /// </param>
        /// <returns>
        /// lista de valores numericos separada por comas
        /// </returns>
        private static string FiltrarListaNumerica(string valores)
        {
            // Splits on commas, trims each part, and keeps only the parts that parse as long,
            // written back in canonical form. For example, " 5, x ,007,-2" gives "5,7,-2". A null
            // input is treated as empty and returns "", and values outside the long range are
            // dropped.
            List<string> numeros = new List<string>();
            foreach (string valor in (valores ?? string.Empty).Split(','))
            {
                long numero;
                if (long.TryParse(valor.Trim(), out numero))
                {
                    numeros.Add(numero.ToString());
                }
            }

            return string.Join(",", numeros);
        }
    }
}
