/*
 * Builds raw SQL text for inventory costing reports and for clearing costing rows before a kardex
 * is regenerated; each method returns a SQL string rather than results. Filter values arrive as
 * text and become SQL conditions in two ways. Some are added as restrictions to an NHibernate
 * criteria through the GenerarExpressionRangos helpers, and the criteria's text is then pasted
 * into hand-written SQL. Others are written straight into the SQL. For the pasted conditions to
 * work, the aliases named in those restrictions must match the table aliases of the SQL around
 * them. FiltroQuery, ObtenerFiltrosIN and ObtenerFiltrosBetween split a comma list such as
 * "1,3,5-9" into an IN list and between ranges.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using NHibernate;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using VelleLio.Infraestructure.Data;
using NHibernate.Criterion;

using SuperADMINISTRADOR.Core;


namespace SuperADMINISTRADOR.Data
{
    public partial class ArticuloCosteoDAO : GenericNHibernateDAO<ArticuloCosteo, long>, IArticuloCosteoDAO
    {
        #region Reportes

        #region Cve Control 20140227 : Reporte de Kadex

        /// <summary>
        /// Método donde se generarán las consultas para el reporte de kadex por línea
        /// </summary>
        /// <param name="fechaInicial"></param>
        /// <param name="fechaFinal"></param>
        /// <param name="idEmpresa"></param>
        /// <param name="idSucursal"></param>
        /// <param name="idCuentaInventario"></param>
        /// <param name="linea"></param>
        /// <param name="subLinea"></param>
        /// <param name="idConceptoES"></param>
        /// <param name="idArticulo"></param>
        /// <param name="cantidad"></param>
        /// <param name="costoUnitario"></param>
        /// <param name="asc"></param>
        /// <returns></returns>
        public string ObtenerQueryParaKardexPorParametros(string fechaInicial, string fechaFinal, string idEmpresa, string idSucursal, string idCuentaInventario, string linea, string subLinea, string idConceptoES, string idArticulo, decimal cantidad, decimal costoUnitario, bool asc = true, int anio = 0, bool incluirCancelados = false, bool _validarCantidad = false, bool _validarCosto = false, string origenDestino = "", int orderByy = 1, string ssubLinea = "", string ssSubLinea = "", string sssSubLinea = "", string ssssSubLinea = "", string proveedorAsignado = "", string idCategoria = "", int linasPorEmpresa = 1)
        {
            int orderBy = orderByy;
            // expExist will hold the criteria's text, the optional part of the where clause that
            // is appended after the fixed date condition.
            string fechaI, fechaF, expExist;
            #region Fechas
            // Both dates become yyyyMMdd text so they can be compared against convert(varchar,
            // date, 112), SQL Server's yyyymmdd form, and plain string comparison then orders them
            // as dates. The start date is moved one day forward and the end date is not. With
            // "2014-02-01" and "2014-02-28" the range is '20140202' to '20140228', both ends
            // inclusive under between. A value Convert.ToDateTime cannot parse throws here.
            fechaI = Convert.ToDateTime(fechaInicial).AddDays(1).ToString("yyyyMMdd");
            fechaF = Convert.ToDateTime(fechaFinal).ToString("yyyyMMdd");
            #endregion
            #region Where Criteria
            expExist = string.Empty;
            // The criteria is never listed here; it only gathers restrictions, and its text is
            // read at the end of this region. Each block below adds a restriction only when its
            // filter text is non-empty, so empty filters leave the where clause untouched.
            ICriteria criteri = this._sf.GetCurrentSession().CreateCriteria(typeof(ArticuloCosteo));

            // Company, branch and inventory account filters target the Clave columns of the emp,
            // suc and cui aliases; the helper receives the raw filter text and the criteria to add
            // to.
            if (!string.IsNullOrEmpty(idEmpresa))
                GenerarExpressionRangos("EMP.Clave", idEmpresa, criteri);

            if (!string.IsNullOrEmpty(idSucursal))
                GenerarExpressionRangos("SUC.Clave", idSucursal, criteri);

            if (!string.IsNullOrEmpty(idCuentaInventario))
                GenerarExpressionRangos("CUI.Clave", idCuentaInventario, criteri);

            // The six line levels filter lin.lineaNivel1 through lin.lineaNivel6 on the lin alias,
            // the article's own line row; each level is optional and independent of the others.
            if (!string.IsNullOrEmpty(linea))
                GenerarExpressionRangos("lin.lineaNivel1", linea, criteri);
            if (!string.IsNullOrEmpty(subLinea))
                GenerarExpressionRangos("lin.lineaNivel2", subLinea, criteri);
            if (!string.IsNullOrEmpty(ssubLinea))
                GenerarExpressionRangos("lin.lineaNivel3", ssubLinea, criteri);
            if (!string.IsNullOrEmpty(ssSubLinea))
                GenerarExpressionRangos("lin.lineaNivel4", ssSubLinea, criteri);
            if (!string.IsNullOrEmpty(sssSubLinea))
                GenerarExpressionRangos("lin.lineaNivel5", sssSubLinea, criteri);
            if (!string.IsNullOrEmpty(ssssSubLinea))
                GenerarExpressionRangos("lin.lineaNivel6", ssssSubLinea, criteri);


            // Unlike the other filters, the article is a single exact match. Quotes inside the key
            // are doubled and the whole key is wrapped in single quotes before it goes into the
            // restriction.
            if (!string.IsNullOrEmpty(idArticulo))
                criteri.Add(Restrictions.Eq("ART.clave", "'" + idArticulo.Replace("'", "''") + "'"));

            if (!string.IsNullOrEmpty(proveedorAsignado))
                GenerarExpressionRangosInt64("PRO.Clave", proveedorAsignado, criteri);

            if (!string.IsNullOrEmpty(idCategoria))
                GenerarExpressionRangos("CAT.Clave", idCategoria, criteri);

            if (!string.IsNullOrEmpty(idConceptoES))
                GenerarExpressionRangos("CES.Clave", idConceptoES, criteri);

            // Reading the criteria as text turns the restrictions added above into a condition
            // string; the check below joins it with 'and' only when that text is not empty.
            expExist = criteri.ToString();
            #endregion
            // Class key 2 is always excluded. Because cla is a left join, an article with no class
            // has a null CLA.Clave, the comparison is not true, and its rows are dropped as well.
            string qry = "where  CLA.Clave != 2 and  convert(varchar,ACO.Fecha,112)  between '" + fechaI + "' and '" + fechaF + "' ";

            if (!string.IsNullOrEmpty(expExist))
            {
                qry = qry + " and " + expExist;
            }

            #region Query
            // Columns are selected without aliases in a fixed order; adding, removing or moving
            // one shifts the position of every later value in each result row.
            StringBuilder sbArticulo = new StringBuilder();
            string ordenamiento = string.Empty;
            string qa = string.Empty;
            sbArticulo.Append(" select emp.id, emp.clave, emp.nombre, ");
            sbArticulo.Append(" suc.id, suc.clave, suc.nombre,  ");
            sbArticulo.Append(" cui.id, cui.clave, cui.nombre,  ");
            sbArticulo.Append(" art.id, art.clave, art.nombre, ");
            // Six groups of line columns walk the line hierarchy upward: niv/lin is the article's
            // own level, nivP/linP its parent, and so on up to nivPPPPP/linPPPPP, five levels
            // above.
            sbArticulo.Append(" lin.id, lin.idPadreNivel, niv.id,niv.clave, niv.nombre,niv.lineaImpresion, ");
            sbArticulo.Append(" linP.id, linP.idPadreNivel, nivP.id,nivP.clave, nivP.nombre,nivP.lineaImpresion, ");
            sbArticulo.Append(" linPP.id, linPP.idPadreNivel, nivPP.id,nivPP.clave, nivPP.nombre,nivPP.lineaImpresion, ");
            sbArticulo.Append(" linPPP.id, linPPP.idPadreNivel, nivPPP.id,nivPPP.clave, nivPPP.nombre,nivPPP.lineaImpresion, ");
            sbArticulo.Append(" linPPPP.id, linPPPP.idPadreNivel, nivPPPP.id,nivPPPP.clave, nivPPPP.nombre,nivPPPP.lineaImpresion, ");
            sbArticulo.Append(" linPPPPP.id, linPPPPP.idPadreNivel, nivPPPPP.id,nivPPPPP.clave, nivPPPPP.nombre,nivPPPPP.lineaImpresion, ");
            //--aco
            sbArticulo.Append(" aco.cantidadCargo, aco.cantidadAbono,aco.costo, aco.fecha, aco.existencia, aco.costoFinal,aco.idafecta, ");
            // mid
            sbArticulo.Append(" mid.id, ces.id, ces.clave, ces.nombre,mid.comprobanteSerie, mid.comprobanteFolio,mid.idComprobanteVentaDetalle,mid.idComprobanteCompraDetalle, ");
            // mii
            sbArticulo.Append(" mii.id, mii.clave,mid.precioVentaBase, mid.precioVentaReal, mid.proporcionPrecioKit, ");
            sbArticulo.Append(" oyd.id,oyd.clave, oyd.nombre, oda.id,oda.clave, oda.nombre, mid.observacionesOrigenDestino, mid.observacionesOrigenDestinoAlterno, mid.referencia, ");
            sbArticulo.Append(" aco.fechaCancelado, aco.id ");
            // Every table is read with(nolock), SQL Server's hint to read without taking shared
            // locks, so the report may include rows from uncommitted transactions.
            sbArticulo.Append(" from tblArticuloCosteo aco with(nolock) ");
            sbArticulo.Append(" inner join tblEmpresas emp with(nolock) on emp.id = aco.idEmpresa ");
            sbArticulo.Append(" inner join tblSucursales suc with(nolock) on suc.id = aco.idSucursal ");
            sbArticulo.Append(" inner join tblCuentasInventario cui with(nolock) on cui.id = aco.idCuentaInventario ");
            sbArticulo.Append(" inner join tblArticulos art with(nolock) on art.id = aco.idArticuloServicio ");
            sbArticulo.Append(" inner join tblNiveles niv with(nolock) on niv.id = art.idLinea ");
            // Inner joins to the article, its level and its line row drop costing rows whose
            // article has no line.
            sbArticulo.Append(" inner join tblLineas lin with(nolock) on lin.idNivel = niv.id ");
            // Each parent level is joined by lin.idPadreNivel, and its line row then by idNivel.
            // These are left joins, so an article whose hierarchy is shallower than six levels
            // keeps its rows, with nulls in the missing groups.
            sbArticulo.Append(" left join tblNiveles nivP with(nolock) on nivP.id = lin.idPadreNivel ");
            sbArticulo.Append(" left join tblLineas linP with(nolock) on linP.idNivel = nivP.id ");
            sbArticulo.Append(" left join tblNiveles nivPP with(nolock) on nivPP.id = linP.idPadreNivel ");
            sbArticulo.Append(" left join tblLineas linPP with(nolock) on linPP.idNivel = nivPP.id ");
            sbArticulo.Append(" left join tblNiveles nivPPP with(nolock) on nivPPP.id = linPP.idPadreNivel ");
            sbArticulo.Append(" left join tblLineas linPPP with(nolock) on linPPP.idNivel = nivPPP.id ");
            sbArticulo.Append(" left join tblNiveles nivPPPP with(nolock) on nivPPPP.id = linPPP.idPadreNivel ");
            sbArticulo.Append(" left join tblLineas linPPPP with(nolock) on linPPPP.idNivel = nivPPPP.id ");
            sbArticulo.Append(" left join tblNiveles nivPPPPP with(nolock) on nivPPPPP.id = linPPPP.idPadreNivel ");
            sbArticulo.Append(" left join tblLineas linPPPPP with(nolock) on linPPPPP.idNivel = nivPPPPP.id ");
            sbArticulo.Append(" left join tblArticuloCosteo aca with(nolock) on aca.id = aco.idAfecta ");
            // Movement detail, concept and movement header are inner joins, so a costing row
            // appears only when it has a movement detail with a concept and a movement.
            sbArticulo.Append(" inner join tblMovimientosInventariosDetalle mid with(nolock) on mid.id = aco.idMovimientoInventarioDetalle ");
            sbArticulo.Append(" inner join tblConceptoEntradaSalida ces with(nolock) on ces.id = mid.idConceptoEntradaSalida ");
            sbArticulo.Append(" inner join tblMovimientosInventarios mii with(nolock) on mii.id = mid.idMovimiento ");
            // Origin/destination is joined twice under different aliases, once for the main id and
            // once for the alternate id on the detail; both are left joins and may be null.
            sbArticulo.Append(" left join tblOrigenesyDestinos oyd with(nolock) on oyd.id = mid.idOrigenDestino ");
            sbArticulo.Append(" left join tblOrigenesyDestinos oda with(nolock) on oda.id = mid.idOrigenDestinoAlterno");
            // Category and class are joined because the where and order by clauses refer to CAT
            // and CLA.
            sbArticulo.Append(" left join tblCategoriasArticulos cat with(nolock) on cat.id = art.idCategoria ");
            sbArticulo.Append(" left join tblClasesArticulo cla with(nolock) on cla.id = art.idClase ");

            // Order 2 groups articles by category within each company, branch and inventory
            // account; 1 and any other value group them by line print order and line name. Within
            // an article, rows go by date and then by costing id, so same-day movements keep a
            // stable order.
            switch (orderBy)
            {
                case 1:
                    ordenamiento = " order by EMP.Clave,EMP.Nombre,SUC.Clave,SUC.Nombre,CUI.Clave,CUI.Nombre, niv.LineaImpresion,niv.Nombre,ART.Clave,ART.Nombre,aco.fecha,aco.id ";
                    break;
                case 2:
                    ordenamiento = " order by EMP.Clave,EMP.Nombre,SUC.Clave,SUC.Nombre,CUI.Clave,CUI.Nombre, CAT.Clave,CAT.Nombre,ART.Clave,ART.Nombre,aco.fecha,aco.id ";
                    break;
                default:
                    ordenamiento = " order by EMP.Clave,EMP.Nombre,SUC.Clave,SUC.Nombre,CUI.Clave,CUI.Nombre, niv.LineaImpresion,niv.Nombre,ART.Clave,ART.Nombre,aco.fecha,aco.id ";
                    break;
            }
            // The result is the select and joins, then the date and filter where clause, then the
            // order; the method returns this text and does not run it.
            qa = sbArticulo.ToString() + qry + ordenamiento;
            #endregion
            return qa;
        }

        /// <summary>
        /// Este método se realiza para eliminar en base a filtrados de lista de articulos registros de costeos
        /// </summary>
        /// <param name="fechaInicial"></param>
        /// <param name="fechaFinal"></param>
        /// <param name="idEmpresa"></param>
        /// <param name="idSucursal"></param>
        /// <param name="idCuentaInventario"></param>
        /// <param name="idArticulo"></param>
        /// <param name="linea"></param>
        /// <param name="subLinea"></param>
        /// <param name="categorias"></param>
        /// <returns></returns>
        public string QueryEliminarListaArticuloCosteoARegenerarKardex(string fechaInicial, string fechaFinal, string idEmpresa, string idSucursal, string idCuentaInventario, string idArticulo, string linea, string subLinea, string categorias)
        {
            // Filters here go through GenerarExpressionRangosType with an explicit type per
            // column. Their property names use the aliases of the statements built below, where
            // the criteria's text is pasted.
            ICriteria criteri = this._sf.GetCurrentSession().CreateCriteria(typeof(ArticuloCosteo));
            if (!string.IsNullOrEmpty(idEmpresa))
                GenerarExpressionRangosType("AC.IdEmpresa", idEmpresa, criteri, typeof(int));
            if (!string.IsNullOrEmpty(idSucursal))
                GenerarExpressionRangosType("AC.IdSucursal", idSucursal, criteri, typeof(int));
            if (!string.IsNullOrEmpty(idCuentaInventario))
                GenerarExpressionRangosType("cui.clave", idCuentaInventario, criteri, typeof(int));

            if (!string.IsNullOrEmpty(idArticulo))
            {
                // An article list counts as keys only when it contains both '~' and ','. In that
                // case trailing '~' are trimmed and the list filters art.Clave as text, so
                // "A1,A2~" becomes "A1,A2". Any other value is treated as numeric ids for
                // AC.IdArticuloServicio.
                bool contieneSeries = idArticulo.IndexOf('~') >= 0 && idArticulo.IndexOf(',') >= 0;
                if (contieneSeries)
                {
                    idArticulo = idArticulo.TrimEnd('~');

                    GenerarExpressionRangosType("art.Clave", idArticulo, criteri, typeof(string));
                }
                else
                    GenerarExpressionRangosType("AC.IdArticuloServicio", idArticulo, criteri, typeof(long));
            }

            if (!string.IsNullOrEmpty(linea))
                GenerarExpressionRangosType("LI.Clave", linea, criteri, typeof(int));

            if (!string.IsNullOrEmpty(subLinea))
                GenerarExpressionRangosType("LI.Clave", subLinea, criteri, typeof(int));

            if (!string.IsNullOrEmpty(categorias))
                GenerarExpressionRangosType("cat.clave", categorias, criteri, typeof(int));

            #region Fechas
            string where = string.Empty;
            string wherenoSubEnt = string.Empty;
            string wherenoSubEntrada = string.Empty;
            // With any filter, both dates are parsed and formatted as yyyyMMdd and the end date
            // moves one day forward. An end of "2014-02-27" becomes '20140228', and with <= that
            // next day is included. Without filters the dates are used as given, with only their
            // quotes doubled, so they compare correctly with style 112 only if already in yyyyMMdd
            // form.
            if (!string.IsNullOrEmpty(criteri.ToString()))
            {
                fechaInicial = Convert.ToDateTime(fechaInicial).ToString("yyyyMMdd");
                fechaFinal = Convert.ToDateTime(fechaFinal).AddDays(1).ToString("yyyyMMdd");
                where = " where convert(varchar,ac.Fecha,112) >= '" + fechaInicial + "' and  convert(varchar,ac.Fecha,112) <= '" + fechaFinal + "'  and " + criteri.ToString();
            }
            else
            {
                where = " where convert(varchar,ac.Fecha,112) >= '" + fechaInicial.Replace("'", "''") + "' and  convert(varchar,ac.Fecha,112) <= '" + fechaFinal.Replace("'", "''") + "' ";
            }
            // Two subqueries split the rows by concept key 201. wherenoSubEnt keeps rows whose
            // movement concept is not 201, and wherenoSubEntrada keeps only those with 201. The
            // first is appended to where and the second to wherefin, each after the date and
            // filter condition.
            wherenoSubEnt = " and AC.Id in (select AC1.Id " +
            " FROM tblArticuloCosteo AC1  with(nolock) " +
            " inner join" +
            "  tblMovimientosInventariosDetalle MIDA with(nolock) on MIDA.id = AC1.idMovimientoInventarioDetalle" +
            "  inner join tblConceptoEntradaSalida CES with(nolock) on CES.id = MIDA.idConceptoEntradaSalida" +
            "  where CES.Clave != 201) ";

            wherenoSubEntrada = " and AC.Id in (select AC1.Id " +
                " FROM tblArticuloCosteo AC1  with(nolock) " +
            " inner join" +
            "  tblMovimientosInventariosDetalle MIDA with(nolock) on MIDA.id = AC1.idMovimientoInventarioDetalle" +
            "  inner join tblConceptoEntradaSalida CES with(nolock) on CES.id = MIDA.idConceptoEntradaSalida" +
            "  where CES.Clave = 201)";

            string wherefin = where + wherenoSubEntrada;
            where = where + wherenoSubEnt;

            string qry = string.Empty;
            #endregion
            // The statements are concatenated into one batch in this order. First idAfecta is
            // cleared for concept 201 rows and for the rest. Next, references to the selected
            // costing ids are cleared in tblArticuloIdentificado and tblInformacionAduanera. Only
            // then are the rows deleted, so rows referencing the ids being deleted no longer hold
            // them.
            try
            {
                // Concept 201 rows only have idAfecta cleared; every later statement uses where,
                // which excludes them, so they are neither unlinked elsewhere nor deleted.
                qry += string.Format("update AC set AC.idAfecta = null " +
                " FROM tblArticuloCosteo AC with(nolock) " +
                "  inner join tblCuentasInventario cui with(nolock) on cui.id = ac.idCuentaInventario " +
                "    inner join tblArticulos art with(nolock) on art.id = AC.idArticuloServicio" +
                "  inner join tblCategoriasArticulos cat with(nolock) on  cat.id = art.idCategoria" +
                "     {0}", wherefin);

                qry += string.Format("update AC set AC.idAfecta = null " +
                " FROM tblArticuloCosteo AC with(nolock) " +
                "  inner join tblCuentasInventario cui with(nolock) on cui.id = ac.idCuentaInventario " +
                "     inner join tblArticulos art with(nolock) on art.id = AC.idArticuloServicio" +
                "  inner join tblCategoriasArticulos cat with(nolock) on  cat.id = art.idCategoria" +
                "    {0}", where);

                // Each reference-clearing statement picks the ids to unlink with the same joins
                // and where as the final delete, so it reaches the rows about to be deleted.
                qry += string.Format(" update AI set AI.IdArticuloCosteoSalida = null" +
                " FROM  tblArticuloIdentificado AI " +
                " where  AI.IdArticuloCosteoSalida in (select  ac.id " +
                " from  tblArticuloCosteo AC  " +
                " inner join tblCuentasInventario cui on cui.id = ac.idCuentaInventario " +
                "   inner join tblArticulos art on art.id = AC.idArticuloServicio" +
                " inner join tblCategoriasArticulos cat on  cat.id = art.idCategoria" +
                "    {0})", where);

                qry += string.Format(" update AI set AI.IdArticuloCosteo = null" +
                " FROM  tblArticuloIdentificado AI " +
                " where  AI.IdArticuloCosteo in (select  ac.id " +
                " from  tblArticuloCosteo AC  " +
                " inner join tblCuentasInventario cui on cui.id = ac.idCuentaInventario " +
                "   inner join tblArticulos art on art.id = AC.idArticuloServicio" +
                " inner join tblCategoriasArticulos cat on  cat.id = art.idCategoria" +
                "    {0})", where);

                qry += string.Format(" update AI  set AI.IdArticuloCosteoSalida = null" +
                " FROM  tblInformacionAduanera AI  " +
                " where  AI.IdArticuloCosteoSalida in (select  ac.id " +
                " from  tblArticuloCosteo AC  " +
                " inner join tblCuentasInventario cui on cui.id = ac.idCuentaInventario " +
                "   inner join tblArticulos art on art.id = AC.idArticuloServicio" +
                " inner join tblCategoriasArticulos cat on  cat.id = art.idCategoria" +
                "    {0})", where);

                qry += string.Format(" update AI set AI.IdArticuloCosteo = null" +
                " FROM  tblInformacionAduanera AI " +
                "   where  AI.IdArticuloCosteo in (select ac.id" +
                "  from  tblArticuloCosteo AC  " +
                " inner join tblCuentasInventario cui on cui.id = ac.idCuentaInventario " +
                "   inner join tblArticulos art on art.id = AC.idArticuloServicio" +
                " inner join tblCategoriasArticulos cat on  cat.id = art.idCategoria" +
                "     {0})", where);

                // The delete uses inner joins to account, article and category, so a costing row
                // whose article has no category is not deleted.
                qry += string.Format("delete AC" +
                "  from tblArticuloCosteo AC   with(nolock) " +
                " inner join tblCuentasInventario cui with(nolock) on cui.id = ac.idCuentaInventario" +
                "     inner join tblArticulos art with(nolock) on art.id = AC.idArticuloServicio" +
                "  inner join tblCategoriasArticulos cat with(nolock) on  cat.id = art.idCategoria" +
                "     {0}", where);
                return qry;
            }
            catch
            {
                // Any exception while building the text yields an empty string instead of a
                // partial batch.
                return "";
            }
        }
        public string ObtenerBitacoraCostoPromedioGloal(int idEmpresa, int idCuentaInventario, string claveArticulo, string categoria, string fechaInicial, string fechaFinal,string idUsuario = "0")
        {
            string where = string.Empty;
            string qry = string.Empty;
            string whereGeneralCategoria = string.Empty;
            // The where clause starts with the date range compared as text against
            // convert(varchar, fechaAfectada, 112), so dates are expected as yyyyMMdd strings. A
            // null date becomes an empty string, quotes are doubled, and both ends are inclusive.
            string qryFinal = string.Empty;

            where = " where  (convert(varchar,peg.fechaAfectada,112) between '" + (fechaInicial ?? string.Empty).Replace("'", "''") + "' and  '" + (fechaFinal ?? string.Empty).Replace("'", "''") + "') ";
            // A zero company or account id means no filter; nonzero ids are concatenated as
            // numbers.
            if (idEmpresa != 0)
            {
                where += " and   emp.id = " + idEmpresa;
                whereGeneralCategoria += " and   emp.id = " + idEmpresa;
            }

            if (idCuentaInventario != 0)
            {
                where += " and   cui.id = " + idCuentaInventario;
            }

            // The article key is an exact match, with any quotes doubled.
            if (!string.IsNullOrEmpty(claveArticulo))
            {
                where += " and   art.clave = '" + claveArticulo.Replace("'", "''") + "' ";
                whereGeneralCategoria += " and   art.clave = '" + claveArticulo.Replace("'", "''") + "' ";
            }

            // existenciaSucursal is returned as 0 when it is null.
            qry += "  select  emp.id, emp.clave, emp.nombre," +
                   "cui.id, cui.clave, cui.nombre," +
                   "usu.id, usu.clave, usu.nombre," +
                   "fechaAfectada,categorias,sucursalesaExcluir,art.clave, art.nombre, promedioGlobalGenerado, fechadeAplicacion," +
                   "suc.id, suc.clave, suc.nombre , costoPromedioActual,isnull(existenciaSucursal,0) as existenciaSucursal ";
            qry += "  from tblBitacoraPromedioGlobalPorEmpresa peg with(nolock)   ";
            qry += "  inner join tblEmpresas emp with(nolock) on emp.id = peg.idEmpresa   ";
            qry += "  inner join tblSucursales suc with(nolock) on suc.id = peg.idSucursal   ";
            qry += "  inner join tblCuentasInventario cui with(nolock) on cui.id = peg.idCuentaInventario   ";
            qry += "  inner join tblUsuarios usu with(nolock) on usu.id = peg.idUsuario   ";
            // The article is left joined by key rather than id, so log rows whose articulo matches
            // no article still appear with null article columns. The exception is when an article
            // key filter is set, since that filter rejects nulls.
            qry += "  left join tblArticulos art with(nolock) on art.clave = peg.articulo   ";
            qry += where;

            // Rows come grouped by company, account and article, with the oldest affected date
            // first within each group.
            qry += "  order by  emp.clave, emp.nombre,  cui.clave, cui.nombre, art.clave, art.nombre, peg.fechaAfectada  ";
                    
            qryFinal = qry;

            return qryFinal;

        }
        #endregion Cve Control 20140227

        #region Filtros
        /// <summary>
        /// Este metodo sera utilizado para generar consultas con filtros independopendientes donde se le solicite sea con rangos con cosas especiales o con
        /// filtros simples.
        /// </summary>
        /// <param name="propiedad">Indica la propiedad a la cual se le filtrará</param>
        /// <param name="filtro">Indica los valores que tendra el filtro</param>
        /// <param name="notIn">Con esta propiedad la consulta será del tipo IN o NOT IN</param>
        /// <returns>Regresa un grupo de where condition especifico para ser usado desde otras consultas</returns>
        private string FiltroQuery(string propiedad, string filtro, string notIn = "")
        {
            // Returns an empty string when the property or filter is empty. Otherwise the whole
            // condition is wrapped in parentheses so it can be joined to others with 'and'.
            // Example: propiedad "art.clave" and filtro "1,3,5-9" give "( art.clave in (1,3) or
            // art.clave between 5 and 9 ) " apart from spacing.
            StringBuilder filtroQry = new StringBuilder();
            //Si la propiedad o el filtro son vacios se obviará el filtro para la consulta
            if (!string.IsNullOrEmpty(propiedad) && !string.IsNullOrEmpty(filtro))
            {

                string filtrosIn = ObtenerFiltrosIN(filtro);
                List<string> filtrosBetween = ObtenerFiltrosBetween(filtro);
                bool ligarCondiciones = false;

                filtroQry.Append("( ");
                //Se creará un filtro normal para las consultas largas
                if (!string.IsNullOrEmpty(filtrosIn))
                {
                    // notIn is placed between the property and in, so passing "not" gives NOT IN;
                    // the between ranges below are not affected by it.
                    string filtroIn = string.Format(" {0} {2} in ({1}) ", propiedad, filtrosIn, notIn);
                    filtroQry.Append(filtroIn);

                    ligarCondiciones = true;
                }
                //Se creará un filtro con rangos para las consultas largas
                foreach (var rango in filtrosBetween)
                {
                    // ligarCondiciones puts ' or ' before every part except the first, whether the
                    // first part was the IN list or a range.
                    if (ligarCondiciones)
                    {
                        filtroQry.Append(" or ");
                    }
                    string filtroBetween = string.Format(" {0} between {1} ", propiedad, rango);
                    filtroQry.Append(filtroBetween);

                    ligarCondiciones = true;
                }
                filtroQry.Append(") ");
            }
            return filtroQry.ToString();
        }

        /// <summary>
        /// Este método validará si el filtro tiene rangos en si, o solo son valores simples, manda a llamar otro método con el codigo
        /// necesario para generar unicamente los valores del filtro que no tengan rangos de por medio
        /// </summary>
        /// <param name="filtro"></param>
        /// <returns></returns>
        private string ObtenerFiltrosIN(string filtro)
        {
            // A filter with no '-' has no ranges and is returned unchanged, commas included.
            // Otherwise the parts without '-' are kept and rejoined: "1,3,5-9" gives "1,3," and
            // the trailing comma is removed, leaving "1,3". A filter made only of ranges gives an
            // empty string, which FiltroQuery treats as no IN list.
            StringBuilder filtrosIn = new StringBuilder();
            //Se realiza el envio diferido debido a que el criteria no puede tener filtros "in" mezclados con "beetween"
            if (filtro.IndexOf('-') < 0)
            {
                filtrosIn.Append(filtro);
            }
            else
            {
                foreach (string f in filtro.Split(','))
                {
                    if (!f.Contains('-'))
                    {
                        filtrosIn.Append(f + ",");
                    }
                }
                if (filtrosIn.Length > 1)
                {
                    filtrosIn.Remove(filtrosIn.Length - 1, 1);
                }
            }
            return filtrosIn.ToString();
        }

        /// <summary>
        /// Este método se encarga de segregar los grupos de Rangos de los filtros que se usan en 
        /// las consultas de reportes
        /// </summary>
        /// <param name="filtro"></param>
        /// <returns></returns>
        private List<string> ObtenerFiltrosBetween(string filtro)
        {
            // Each comma part containing '-' becomes "low and high" from the text before and after
            // its first hyphen, so "1,5-9,20-30" gives "5 and 9" and "20 and 30". Any hyphen is
            // read as a range separator, so a key that itself contains one is split as a range,
            // and only the first two pieces are used.
            List<string> filtrosBetweenLst = new List<string>();

            //Si el filtro contiene alguna comba quiere decir que filtra por rangos
            if (filtro.Contains('-'))
            {
                foreach (string f in filtro.Split(','))
                {
                    if (f.Contains('-'))
                    {
                        var rango = f.Split('-');

                        filtrosBetweenLst.Add(
                            string.Format("{0} and {1}", rango[0], rango[1]));
                    }
                }
            }
            return filtrosBetweenLst;
        }
        #endregion
        
        #endregion Reportes
    }
}
