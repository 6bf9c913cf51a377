/*
 * Builds, but never runs, the text of a SQL Server query that reports inventory stock
 * (existencias) at a cut-off day, per empresa, sucursal, inventory account and article. The single
 * method first turns its filter arguments into three parallel forms. One is an NHibernate criteria
 * whose string form becomes the WHERE of the grouped queries. Another is the queryA fragment used
 * inside the average-cost batch, and the last is the queryC marker tested by the zero-stock
 * listing. tipoExistencias then chooses between the stock report (all, positive or negative rows)
 * and, for 3, a listing of articles whose stock is zero. In the stock report, the multi-level line
 * filter and contenido pick the query family, _orderBy picks grouping and sort, and the cost flags
 * pick how the CostoFinal column is computed.
 */
#region
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using VelleLio.Infraestructure.Data;
using NHibernate;
using NHibernate.Criterion;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
#endregion

namespace SuperADMINISTRADOR.Data
{
    public partial class ArticuloCosteoDAO : GenericNHibernateDAO<ArticuloCosteo, long>, IArticuloCosteoDAO
    {
        /// <summary>
        /// Returns SQL text only; fechaInicial is the cut-off day, and the empresa, sucursal,
        /// cuenta, tipoArticulo, categoría and proveedor arguments are comma-separated clave lists
        /// spliced as given into IN (...) clauses. tipoExistencias 1 keeps positive stock, 2
        /// negative stock, 3 switches to the zero-stock listing, and any other value keeps every
        /// row. _orderByy 1 to 4 selects grouping by print line, line, category, or provider plus
        /// category. A value outside 1 to 4 leaves query2 empty in the grouped and per-serie
        /// families and drops the ORDER BY in the average-cost one.
        /// </summary>
        public string ObtenerQueryParaListadeExistenciasPorParametrosSQL( string fechaInicial ,int tipoExistencias, string idEmpresa, string idSucursal, string idCuentaInventario, string linea, string subLinea, string idArticulo, bool asc = true, string idCategoria = "", int _orderByy = 1, string proveedorAsignado = "", string nombreArticulo ="",bool obtenerCosto = false, bool sqlCalculo = false,string todasLasLineas ="" ,  string tipoArticulo = "", bool usarCostosdeReposicion = false,int contenido = 1,bool usarCostosdeUltimaCompra = false,string nombreEmpresa = "")
        {
            var existencias = new List<ArticuloExistencia>();
            var parametros = new List<object>();
            int _orderBy = _orderByy;
            var TraerBlanco = false;
            var arlF = new ArrayList();
            // Cut-off bound in the yyyyMMdd form that SQL Server style 112 produces. Every date
            // test below is convert(varchar,Fecha,112) < fechaM, a string comparison that orders
            // like dates because the digits run year, month, day. Adding one day makes the bound
            // the start of the next day, so movements at any hour on fechaInicial itself still
            // count. Convert.ToDateTime uses the current culture, so an unparsable string throws
            // FormatException before any SQL is built.
            var fechaM = Convert.ToDateTime(fechaInicial).AddDays(1).ToString("yyyyMMdd");

            string query = string.Empty;
            // queryA and queryC are built by plain concatenation, each piece opening with ' and ',
            // so either can follow an existing WHERE clause without further glue.
            string queryA = string.Empty;
            string queryC = string.Empty;

            // Criteria over ArticuloCosteo from the current NHibernate session; it is not executed
            // in this method. The restrictions added to it are read back only through
            // criteria.ToString() further down, where they become extra WHERE text for the grouped
            // and per-serie queries. The property paths given to it (EM.Clave, SU.Clave, AR.Nombre
            // and so on) use the same aliases those SQL strings define.
            var criteria = _sf.GetCurrentSession().CreateCriteria(typeof(ArticuloCosteo));

            #region FiltrosdeCriteria

            // Each filter is recorded up to three times. It goes into the criteria for the grouped
            // queries and into queryA, which uses the empe/suce/cuie/arte aliases of the
            // @tblExistencias insert in the average-cost batch. Empresa and sucursal also go into
            // queryC, which uses the artEmp/artSuc aliases. The text of queryC is never spliced
            // anywhere; the zero-stock branch only tests whether it is non-empty, which happens
            // exactly when idEmpresa or idSucursal was given.
            if (! String.IsNullOrEmpty(idEmpresa))
            {
                GenerarExpressionRangos("EM.Clave", idEmpresa, criteria, false);
                queryA = queryA + " and empe.clave in (" + idEmpresa + ") ";
                queryC = queryC + " and artEmp.clave in (" + idEmpresa + ") ";
            }
            if (! String.IsNullOrEmpty(idSucursal))
            {
                GenerarExpressionRangos("SU.Clave", idSucursal, criteria, false);
                queryA = queryA + " and suce.clave in (" + idSucursal + ") ";
                queryC = queryC + " and artSuc.clave in (" + idSucursal + ") ";
            }
            // The inventory account and, next, the article type feed only the criteria and queryA.
            // queryC stays empty for them, so they do not switch on the branch-relation condition
            // of the zero-stock listing.
            if (!String.IsNullOrEmpty(idCuentaInventario))
            {
                GenerarExpressionRangos("CU.Clave", idCuentaInventario, criteria, false);
                queryA = queryA + " and cuie.clave in (" + idCuentaInventario + ") ";
            }
            if (! String.IsNullOrEmpty(tipoArticulo))
            {
                GenerarExpressionRangos("TA.Clave", tipoArticulo, criteria, false);
                queryA = queryA + " and TA.Clave in (" + tipoArticulo + ") ";
            }
            // queryFiltroporTodasLasLineas collects one condition per level of a multi-level line
            // selection. esqueryLinea records whether the simpler linea/subLinea filtering is used
            // instead, and later decides whether the standard grouped family or the contenido 5/6
            // and average-cost families are built.
            string queryFiltroporTodasLasLineas = string.Empty;
            bool esqueryLinea = true;

            if (!String.IsNullOrEmpty(todasLasLineas))
            {
                // Levels are separated by '~' and numbered from 1 by their position, each mapped
                // through FiltroQuery to column lin.lineaNivelN. Split yields at least one piece
                // for a non-empty string, so the loop always runs and esqueryLinea ends false
                // whenever todasLasLineas is non-empty.
                var listaLineas = todasLasLineas.Split('~');
                if (listaLineas.Length > 0)
                {
                    var contador = 0;
                    foreach (string lin in listaLineas)
                    {
                        esqueryLinea = false;
                        // The counter advances before the emptiness check, so blank levels keep
                        // their position. For example, '~5~' splits into '', '5' and '' and yields
                        // only a condition on lin.lineaNivel2, leaving levels 1 and 3 unfiltered.
                        // Each condition starts with ' and ', so the fragment can be appended
                        // after a WHERE or a join condition.
                        contador++;
                        if (!String.IsNullOrEmpty(lin))
                        {
                            queryFiltroporTodasLasLineas = queryFiltroporTodasLasLineas + " and " + this.FiltroQuery("lin.lineaNivel" + contador, lin, "");
                        }
                    }
                }
            }
            else
            {
                esqueryLinea = true;
                // Without a multi-level selection, linea and subLinea reach only the criteria:
                // PA.Clave for the parent level and LI.Clave for the article's own line. queryA
                // receives neither, and the average-cost batch that reads queryA is built only
                // when esqueryLinea is false.
                if (! String.IsNullOrEmpty(linea))
                {
                    GenerarExpressionRangos("PA.Clave", linea, criteria, false);
                }
                if (! String.IsNullOrEmpty(subLinea))
                {
                    GenerarExpressionRangos("LI.Clave", subLinea, criteria, false);
                }
            }

            // A value with no comma is treated as one article clave: an equality in the criteria
            // plus a clave match in queryA with single quotes doubled. A comma-separated value is
            // instead treated as a list of article ids, so '10,11' filters arte.id in (10,11), not
            // claves. Callers therefore pass a clave singly and ids as a list.
            if (! String.IsNullOrEmpty(idArticulo))
            {
                var articulos = idArticulo.Split(',');
                if (articulos.Length <= 1)
                {
                    criteria.Add(Restrictions.Eq("AR.Clave", "'" + idArticulo + "'"));
                    queryA = queryA + " and arte.clave = '" + idArticulo.Replace("'", "''") + "' ";
                }else {
                    criteria.Add(Restrictions.In("AR.Id", idArticulo.Split(',')));
                    queryA = queryA + " and arte.id in (" + idArticulo + ") ";
                }
            }
            // Provider claves go through the Int64 variant of the range helper, unlike the other
            // filters, which call GenerarExpressionRangos with a final false argument.
            if (! String.IsNullOrEmpty(proveedorAsignado))
            {
                GenerarExpressionRangosInt64("PRO.Clave", proveedorAsignado, criteria);
                queryA = queryA + " and pro.clave in (" + proveedorAsignado + ") ";
            }

            if (! String.IsNullOrEmpty(idCategoria))
            {
                GenerarExpressionRangos("CA.Clave", idCategoria, criteria, false);
                queryA = queryA + " and CA.Clave in (" + idCategoria + ") ";
            }
            // Every space-separated word becomes its own LIKE restriction, so all words must occur
            // somewhere in the name, in any order. Consecutive spaces produce empty words, whose
            // pattern has nothing between the wildcards.
            if (! String.IsNullOrEmpty(nombreArticulo))
            {
                var listaNombre = nombreArticulo.Split(' ');
                if (listaNombre.Length > 0)
                {
                    var contador = 0;
                    foreach (string nom in listaNombre)
                    {
                        criteria.Add(Restrictions.Like("AR.Nombre", "'%" + nom + "%'"));
                        contador++;
                      }
                }
            }
            // The same words go into queryA as one parenthesised group. 'tornillo acero' becomes:
            // and ( arte.Nombre like '%tornillo%'  and arte.Nombre like '%acero%' ). The first
            // word opens the group, later words add ' and ', and the closing parenthesis is
            // appended after the loop. Single quotes in each word are doubled so they stay inside
            // the literal.
            if (! String.IsNullOrEmpty(nombreArticulo))
            {
                var listaNombre1 = nombreArticulo.Split(' ');
                if (listaNombre1.Length > 0)
                {
                    var contador2 = 0;
                    foreach (string nom in listaNombre1)
                    {
                        if(contador2 == 0){
                            queryA = queryA + "and ( arte.Nombre like '%"+ nom.Replace("'", "''")  +"%' ";
                        }else {
                            queryA = queryA + " and arte.Nombre like '%" + nom.Replace("'", "''") + "%' ";
                        }contador2++;
                      }
                      queryA += " ) ";
                }
            }
            #endregion

            // The criteria's string form is taken as the filter text. When it is empty, the WHERE
            // keeps only the class condition; otherwise the two are joined with ' and '.
            query = criteria.ToString();
            // Rows whose article class has clave 2 are left out of the grouped queries, which
            // relies on every one of them joining tblClasesArticulo as CLA. The average-cost batch
            // repeats the same condition inside its @tblExistencias insert.
            string queryWhere = "where  CLA.Clave != 2  ";
            if (! String.IsNullOrEmpty(query))
                queryWhere = queryWhere + " and " + query;
            var arrQuerysRangos = new ArrayList();

            string strCostoReposicion = string.Empty;

            // Stock report. The method picks a cost expression, then one SELECT/GROUP BY/ORDER BY
            // set for the chosen family and _orderBy, then appends the existence filter for
            // tipoExistencias 1 or 2.
            if(tipoExistencias != 3){
                string queryOrderBy = string.Empty;
                string queryHaving = string.Empty;
                string orderSalida = string.Empty;
                // query2 receives the SELECT...FROM text of whichever family is chosen.
                // queryPrimerData is used only by the average-cost batch and is then assigned to
                // query2, so the final concatenation reads query2 for every family.
                StringBuilder query2 = new StringBuilder();
		        StringBuilder queryPrimerData = new StringBuilder();
                string queryAdd = string.Empty;

                #region costoFinal
                                                    // Each cost mode yields one SELECT column aliased
                                                    // CostoFinal: a correlated subquery on the outer
                                                    // aliases EM, SU, CU and AR, which every family
                                                    // inserting it must expose. Last-purchase cost wins
                                                    // when both flags are set. It is the newest movement
                                                    // cost before fechaM for the same empresa, account
                                                    // and article (any sucursal), limited to a fixed
                                                    // list of concept claves. Concept 1 ranks first, 70
                                                    // second, 92 third and the rest tie; within a rank,
                                                    // the later date and then the higher id win. No
                                                    // match yields 0.
                                                    if(usarCostosdeUltimaCompra){
                                                        strCostoReposicion = " isnull(( Select top 1 acc.Costo " + 
                                                                                " From tblArticuloCosteo acc with(nolock) "+ 
                                                                                " inner join tblMovimientosInventariosDetalle mid with(nolock) on mid.id = acc.idMovimientoInventarioDetalle " +
                                                                                " inner join tblConceptoEntradaSalida ces with(nolock) on ces.id = mid.idConceptoEntradaSalida " +
                                                                                " where ces.clave in (1,70,92,50,201) and acc.IdEmpresa = EM.Id and acc.IdCuentaInventario = CU.Id and acc.idArticuloServicio = AR.Id " +
                                                                                " and convert(varchar,acc.Fecha,112) < '" + fechaM + "' " +
                                                                                "   order by (case ces.clave when 1 then 1 else (case ces.clave when 70 then 2 else (case ces.clave when 92 then 3 else 4 end) end ) end ), acc.Fecha DESC, acc.Id DESC " +
                                                                                " ),0) as CostoFinal ";
                                                    }else if(usarCostosdeReposicion){
                                                        // Replacement cost is the cost recorded for the
                                                        // article and empresa in the price list assigned to
                                                        // the row's sucursal. It falls back to 0 when the
                                                        // sucursal has no list or the list has no line for
                                                        // the article. No date bound applies, so it does not
                                                        // depend on fechaInicial.
                                                        strCostoReposicion = " isnull((select top 1  lid.costo " +
                                                                                " from tblListaDePrecios lis with(nolock) " +
                                                                                " inner join tblMantenimientoDetalleDeListaDePrecio lid with(nolock) on lid.idListaDePrecio = lis.id " +
                                                                                " inner join tblSucursales suc with(nolock) on suc.idListaDePrecio = lis.id " +
                                                                                " where lid.idEmpresa = em.id and suc.id= su.id and lid.idArticulo = ar.id ),0) as CostoFinal ";
                                                    }else {
                                                        // Default cost is the CostoFinal of the newest
                                                        // costeo row for the same empresa, sucursal, account
                                                        // and article before fechaM, with ties broken by the
                                                        // higher id. There is no isnull here, so an article
                                                        // with no earlier row gets NULL rather than 0.
                                                        strCostoReposicion = " ( Select top 1 acc.CostoFinal " +
                                                                                " From tblArticuloCosteo acc with(nolock) " +
                                                                                " where acc.IdEmpresa = EM.Id and acc.IdSucursal =SU.Id and acc.IdCuentaInventario = CU.Id and acc.idArticuloServicio = AR.Id " +
                                                                                " and convert(varchar,acc.Fecha,112) < '" + fechaM + "' " +
                                                                                "   order by acc.Fecha DESC, acc.Id DESC )" +
                                                                                " as CostoFinal";
                                                    }
                                                    #endregion
                #region estatus
                // Standard grouped family, used when no multi-level line selection was given. Each
                // case rebuilds query2 from scratch and sets a matching GROUP BY and ORDER BY. The
                // GROUP BY lists each plain column of the SELECT, including the ids the cost
                // subquery correlates on, as SQL Server requires. The four cases emit the same
                // columns in the same order, filling absent data with literal 0 or ''.
                if (esqueryLinea)
                {
                    switch (_orderBy)
                    {
                        // Case 1 groups per print line (LI.LineaImpresion) and sorts by it before
                        // the line name; the parent-level columns are placeholders.
                        case 1:
                            queryAdd = "  group by EM.Clave,EM.Nombre,SU.Clave,SU.Nombre,CU.Clave,CU.Nombre,LI.Id, LI.LineaImpresion,LI.Clave,LI.Nombre,AR.Clave,AR.Nombre, UMU.Abreviacion, UMC1.Abreviacion, UMC2.Abreviacion, UMC3.Abreviacion, UMC4.Abreviacion ,AR.ValorConversion1 ,AR.ValorConversion2 ,AR.ValorConversion3 ,AR.ValorConversion4, AR.OpcionConversion1, AR.OpcionConversion2,AR.Minimo, AR.Maximo, AR.Reorden , AR.Id , EM.Id, SU.Id,CU.Id        ";
                            queryOrderBy = " order by EM.Clave,EM.Nombre,SU.Clave,SU.Nombre,CU.Clave,CU.Nombre, LI.LineaImpresion,LI.Nombre,AR.Clave,AR.Nombre ";
                            query2 = new StringBuilder();
                            query2.Append(" select EM.Clave empClave,EM.Nombre emNombre,SU.Clave suclave,SU.Nombre suNombre,CU.Clave cuClave,CU.Nombre cuNombre,");
                            query2.Append("       0 paClave,''        paNombre, ");
                            query2.Append(" LI.LineaImpresion, LI.Clave liClave,LI.Nombre liNombre,AR.Clave arClave,AR.Nombre arNombre,");
                            // Existence is total charges minus total credits over the costeo rows
                            // of the group. Importe sums each row's net quantity times that row's
                            // own CostoFinal. The unaliased AVG is a plain mean of CostoFinal, not
                            // weighted by quantity. Example: a charge of 10 at 5 and a credit of 4
                            // at 6 give existencia 6, AVG 5.5 and Importe 10*5 - 4*6 = 26.
                            query2.Append("(sum(AC.CantidadCargo)-sum(AC.CantidadAbono)) as existencia, AVG(AC.CostoFinal), sum((AC.CantidadCargo-AC.CantidadAbono)*AC.CostoFinal) as Importe,");
                            query2.Append(" LI.Id as idLinea , UMU.Abreviacion, UMC1.Abreviacion, UMC2.Abreviacion, UMC3.Abreviacion, UMC4.Abreviacion");
                            query2.Append(" ,AR.ValorConversion1 ,AR.ValorConversion2 ,AR.ValorConversion3 ,AR.ValorConversion4, AR.OpcionConversion1,");
                            query2.Append(" AR.OpcionConversion2,0        caClave,''        caNombre,AR.Minimo, AR.Maximo, AR.Reorden , AR.Id, EM.Id, SU.Id,CU.Id,");
                            query2.Append(strCostoReposicion);
                            // The tail after the cost column keeps the column list fixed: maximo
                            // twice, reOrden, the empresa id, 0 and two provider placeholders.
                            // Case 4 puts PRO.Clave and PRO.Nombre in the last two positions.
                            query2.Append("   ,AR.Maximo maximo,AR.Maximo maximo,AR.reOrden reOrden ,em.id,0,0,''");
                            // Every grouped family starts from the costeo rows themselves. Inner
                            // joins to article, category, empresa, sucursal, account, main unit
                            // and class drop any costeo row whose reference is missing. Line,
                            // conversion units, provider and type are optional left joins.
                            query2.Append(" from  tblArticuloCosteo  AC ");
                            query2.Append(" inner join tblArticulos  AR on AR.id = AC.idArticuloServicio");
                            query2.Append(" left join tblNiveles LI on LI.id = AR.idLinea");
                            query2.Append(" left join tblLineas lin on lin.idNivel = LI.id");
                            query2.Append(" inner join tblCategoriasArticulos CA on CA.id = AR.idCategoria");
                            query2.Append(" inner join tblEmpresas  EM on EM.id = AC.idEmpresa");
                            query2.Append(" inner join tblSucursales  SU  on SU.id = AC.idSucursal");
                            query2.Append(" inner join tblCuentasInventario AS CU  on CU.id = AC.idCuentaInventario");
                            query2.Append(" inner join tblUnidadesMedida UMU   on UMU.id = AR.idUnidadMedidaUno");
                            query2.Append(" left join  tblUnidadesMedida UMC1  on UMC1.id = AR.idConversion1");
                            query2.Append(" left join  tblUnidadesMedida UMC2  on UMC1.id = AR.idConversion2");
                            query2.Append(" left join  tblUnidadesMedida UMC3  on UMC1.id = AR.idConversion3");
                            query2.Append(" left join  tblUnidadesMedida UMC4  on UMC1.id = AR.idConversion4");
                            query2.Append(" left join  tblProveedores PRO on PRO.id = AR.proveedorAsignado");
                            // This join must stay an inner join under the alias CLA, because the
                            // base WHERE filters on CLA.Clave.
                            query2.Append(" inner join tblClasesArticulo CLA on CLA.id = AR.idClase  "); //solo las que no son clase (servicio)
                            query2.Append(" left join tblTiposArticulo TA on TA.id = AR.idTipo  ");
                            query2.Append(queryFiltroporTodasLasLineas);
                            break;
                        // Case 2 walks the line hierarchy upward. tblNiveles LI is the article's
                        // line, and each tblLineas row links a level to its parent through
                        // idPadreNivel. pa is the first parent; its clave and name fill
                        // paClave/paNombre and join the GROUP BY. pa1 and pa2 reach two further
                        // levels up.
                        case 2:
                            queryAdd = "  group by EM.Clave,EM.Nombre,SU.Clave,SU.Nombre,CU.Clave,CU.Nombre,LI.Id, PA.Clave,PA.Nombre, LI.LineaImpresion,LI.Clave,LI.Nombre,AR.Clave,AR.Nombre, UMU.Abreviacion, UMC1.Abreviacion, UMC2.Abreviacion, UMC3.Abreviacion, UMC4.Abreviacion ,AR.ValorConversion1 ,AR.ValorConversion2 ,AR.ValorConversion3 ,AR.ValorConversion4, AR.OpcionConversion1, AR.OpcionConversion2 ,AR.Minimo, AR.Maximo, AR.Reorden  , AR.Id , EM.Id, SU.Id,CU.Id  ";
                            // Case 2 sorts by line clave, where case 1 sorts by print line.
                            queryOrderBy = " order by EM.Clave,EM.Nombre,SU.Clave,SU.Nombre,CU.Clave,CU.Nombre, LI.Clave,LI.Nombre,AR.Clave,AR.Nombre ";
                            query2 = new StringBuilder();
                            query2.Append(" select EM.Clave empClave,EM.Nombre emNombre,SU.Clave suclave,SU.Nombre suNombre,CU.Clave cuClave,CU.Nombre cuNombre,PA.Clave paClave,PA.Nombre paNombre, ");
                            query2.Append(" LI.LineaImpresion, LI.Clave liClave,LI.Nombre liNombre,AR.Clave arClave,AR.Nombre arNombre,");
                            query2.Append("(sum(AC.CantidadCargo)-sum(AC.CantidadAbono)) as existencia, AVG(AC.CostoFinal), sum((AC.CantidadCargo-AC.CantidadAbono)*AC.CostoFinal) as Importe,");
                            query2.Append(" LI.Id as idLinea , UMU.Abreviacion, UMC1.Abreviacion, UMC2.Abreviacion, UMC3.Abreviacion, UMC4.Abreviacion");
                            query2.Append(" ,AR.ValorConversion1 ,AR.ValorConversion2 ,AR.ValorConversion3 ,AR.ValorConversion4, AR.OpcionConversion1,");
                            query2.Append(" AR.OpcionConversion2,0        caClave,''        caNombre,AR.Minimo, AR.Maximo, AR.Reorden , AR.Id, EM.Id, SU.Id,CU.Id,  ");
                            query2.Append(strCostoReposicion);
                            query2.Append(" ,AR.Maximo maximo,AR.Maximo maximo,AR.reOrden reOrden ,em.id,0,0,'' ");
                            query2.Append(" from  tblArticuloCosteo  AC ");
                            query2.Append(" inner join tblArticulos  AR on AR.id = AC.idArticuloServicio");
                            query2.Append(" left join tblNiveles LI on LI.id = AR.idLinea");
                            query2.Append(" left join tblLineas li1 on li1.idNivel = LI.id");
                            query2.Append(" left join tblNiveles pa on pa.id = li1.idPadreNivel");
                            query2.Append(" left join tblLineas lipa on lipa.idNivel = pa.id");
                            query2.Append(" left join tblNiveles pa1 on pa1.id = lipa.idPadreNivel");
                            query2.Append(" left join tblLineas lipa1 on lipa1.idNivel = pa1.id");
                            query2.Append(" left join tblNiveles pa2 on pa2.id = lipa1.idPadreNivel");
                            query2.Append(" left join tblLineas lipa2 on lipa2.idNivel = pa2.id");
                            query2.Append(" inner join tblCategoriasArticulos CA on CA.id = AR.idCategoria");
                            query2.Append(" inner join tblEmpresas  EM on EM.id = AC.idEmpresa");
                            query2.Append(" inner join tblSucursales  SU  on SU.id = AC.idSucursal");
                            query2.Append(" inner join tblCuentasInventario AS CU  on CU.id = AC.idCuentaInventario");
                            query2.Append(" inner join tblUnidadesMedida UMU   on UMU.id = AR.idUnidadMedidaUno");
                            query2.Append(" left join  tblUnidadesMedida UMC1  on UMC1.id = AR.idConversion1");
                            query2.Append(" left join  tblUnidadesMedida UMC2  on UMC1.id = AR.idConversion2");
                            query2.Append(" left join  tblUnidadesMedida UMC3  on UMC1.id = AR.idConversion3");
                            query2.Append(" left join  tblUnidadesMedida UMC4  on UMC1.id = AR.idConversion4");
                            query2.Append(" left join  tblProveedores PRO on PRO.id = AR.proveedorAsignado");
                            query2.Append(" inner join tblClasesArticulo CLA on CLA.id = AR.idClase   "); //solo las que no son clase (servicio)
                            query2.Append(" left join tblTiposArticulo TA on TA.id = AR.idTipo   ");
                            break;
                        // Case 3 groups by article category instead of line. The line columns
                        // become literals and idLinea is 0 in every row, while the category clave
                        // and name fill caClave/caNombre.
                        case 3:
                            queryAdd = "  group by EM.Clave,EM.Nombre,SU.Clave,SU.Nombre,CU.Clave,CU.Nombre,CA.Clave,CA.Nombre,AR.Clave,AR.Nombre, UMU.Abreviacion, UMC1.Abreviacion, UMC2.Abreviacion, UMC3.Abreviacion, UMC4.Abreviacion ,AR.ValorConversion1 ,AR.ValorConversion2 ,AR.ValorConversion3 ,AR.ValorConversion4, AR.OpcionConversion1, AR.OpcionConversion2,AR.Minimo, AR.Maximo, AR.Reorden  , AR.Id  , EM.Id, SU.Id,CU.Id  ";
                            queryOrderBy = " order by EM.Clave,EM.Nombre,SU.Clave,SU.Nombre,CU.Clave,CU.Nombre,CA.Clave,CA.Nombre,AR.Clave,AR.Nombre ";
                            query2 = new StringBuilder();
                            query2.Append(" select EM.Clave empClave,EM.Nombre emNombre,SU.Clave suclave,SU.Nombre suNombre,CU.Clave cuClave,CU.Nombre cuNombre,");
                            query2.Append("       0 paClave,''        paNombre,                 '',       0  liClave,      ''  liNombre,AR.Clave arClave,AR.Nombre arNombre,");
                            query2.Append("(sum(AC.CantidadCargo)-sum(AC.CantidadAbono)) as existencia, AVG(AC.CostoFinal), sum((AC.CantidadCargo-AC.CantidadAbono)*AC.CostoFinal) as Importe,");
                            query2.Append("     0 as idLinea , UMU.Abreviacion, UMC1.Abreviacion, UMC2.Abreviacion, UMC3.Abreviacion, UMC4.Abreviacion");
                            query2.Append(" ,AR.ValorConversion1 ,AR.ValorConversion2 ,AR.ValorConversion3 ,AR.ValorConversion4, AR.OpcionConversion1,");
                            query2.Append(" AR.OpcionConversion2,CA.Clave caClave,CA.Nombre caNombre,AR.Minimo, AR.Maximo, AR.Reorden , AR.Id, EM.Id, SU.Id,CU.Id,  ");
                            query2.Append(strCostoReposicion);
                            query2.Append(" ,AR.Maximo maximo,AR.Maximo maximo,AR.reOrden reOrden ,em.id,0,0,'' ");
                            query2.Append(" from  tblArticuloCosteo  AC ");
                            query2.Append(" inner join tblArticulos  AR on AR.id = AC.idArticuloServicio");
                            query2.Append(" left join tblNiveles LI on LI.id = AR.idLinea");
                            query2.Append(" left join tblLineas li1 on li1.idNivel = LI.id");
                            query2.Append(" left join tblNiveles pa on pa.id = li1.idPadreNivel");
                            query2.Append(" left join tblLineas lipa on lipa.idNivel = pa.id");
                            query2.Append(" left join tblNiveles pa1 on pa1.id = lipa.idPadreNivel");
                            query2.Append(" left join tblLineas lipa1 on lipa1.idNivel = pa1.id");
                            query2.Append(" left join tblNiveles pa2 on pa2.id = lipa1.idPadreNivel");
                            query2.Append(" left join tblLineas lipa2 on lipa2.idNivel = pa2.id");
                            query2.Append(" inner join tblCategoriasArticulos CA on CA.id = AR.idCategoria");
                            query2.Append(" inner join tblEmpresas  EM on EM.id = AC.idEmpresa");
                            query2.Append(" inner join tblSucursales  SU  on SU.id = AC.idSucursal");
                            query2.Append(" inner join tblCuentasInventario AS CU  on CU.id = AC.idCuentaInventario");
                            query2.Append(" inner join tblUnidadesMedida UMU   on UMU.id = AR.idUnidadMedidaUno");
                            query2.Append(" left join  tblUnidadesMedida UMC1  on UMC1.id = AR.idConversion1");
                            query2.Append(" left join  tblUnidadesMedida UMC2  on UMC1.id = AR.idConversion2");
                            query2.Append(" left join  tblUnidadesMedida UMC3  on UMC1.id = AR.idConversion3");
                            query2.Append(" left join  tblUnidadesMedida UMC4  on UMC1.id = AR.idConversion4");
                            query2.Append(" left join  tblProveedores PRO on PRO.id = AR.proveedorAsignado");
                            query2.Append(" inner join tblClasesArticulo CLA on CLA.id = AR.idClase   "); //solo las que no son clase (servicio)
                            query2.Append(" left join tblTiposArticulo TA on TA.id = AR.idTipo  ");
                            break;
                        // Case 4 adds the assigned provider to the grouping and sorts by provider
                        // right after sucursal, before account and category. Because PRO is a left
                        // join, articles with no provider group under NULL provider values.
                        case 4:
                            queryAdd = "  group by EM.Clave,EM.Nombre,SU.Clave,SU.Nombre,CU.Clave,CU.Nombre,CA.Clave,CA.Nombre,AR.Clave,AR.Nombre, UMU.Abreviacion, UMC1.Abreviacion, UMC2.Abreviacion, UMC3.Abreviacion, UMC4.Abreviacion ,AR.ValorConversion1 ,AR.ValorConversion2 ,AR.ValorConversion3 ,AR.ValorConversion4, AR.OpcionConversion1, AR.OpcionConversion2, PRO.Clave,PRO.Nombre,AR.Minimo, AR.Maximo, AR.Reorden , AR.Id , EM.Id, SU.Id,CU.Id  ";
                            queryOrderBy = " order by EM.Clave,EM.Nombre,SU.Clave,SU.Nombre,PRO.Clave,PRO.Nombre,CU.Clave,CU.Nombre,CA.Clave,CA.Nombre,AR.Clave,AR.Nombre ";
                            query2 = new StringBuilder();
                            query2.Append(" select EM.Clave empClave,EM.Nombre emNombre,SU.Clave suclave,SU.Nombre suNombre,CU.Clave cuClave,CU.Nombre cuNombre,");
                            query2.Append("       0 paClave,''        paNombre,                 '',       0  liClave,      ''  liNombre,AR.Clave arClave,AR.Nombre arNombre,");
                            query2.Append("(sum(AC.CantidadCargo)-sum(AC.CantidadAbono)) as existencia, AVG(AC.CostoFinal), sum((AC.CantidadCargo-AC.CantidadAbono)*AC.CostoFinal) as Importe,");
                            query2.Append("     0 as idLinea , UMU.Abreviacion, UMC1.Abreviacion, UMC2.Abreviacion, UMC3.Abreviacion, UMC4.Abreviacion");
                            query2.Append(" ,AR.ValorConversion1 ,AR.ValorConversion2 ,AR.ValorConversion3 ,AR.ValorConversion4, AR.OpcionConversion1,");
                            query2.Append(" AR.OpcionConversion2,CA.Clave caClave,CA.Nombre caNombre,AR.Minimo, AR.Maximo, AR.Reorden , AR.Id, EM.Id, SU.Id,CU.Id,  ");
                            query2.Append(strCostoReposicion);
                            query2.Append(" ,AR.Maximo maximo,AR.Maximo maximo,AR.reOrden reOrden ,em.id,0,PRO.Clave,PRO.Nombre ");
                            query2.Append(" from  tblArticuloCosteo  AC ");
                            query2.Append(" inner join tblArticulos  AR on AR.id = AC.idArticuloServicio");
                            query2.Append(" left join tblNiveles LI on LI.id = AR.idLinea");
                            query2.Append(" left join tblLineas li1 on li1.idNivel = LI.id");
                            query2.Append(" left join tblNiveles pa on pa.id = li1.idPadreNivel");
                            query2.Append(" left join tblLineas lipa on lipa.idNivel = pa.id");
                            query2.Append(" left join tblNiveles pa1 on pa1.id = lipa.idPadreNivel");
                            query2.Append(" left join tblLineas lipa1 on lipa1.idNivel = pa1.id");
                            query2.Append(" left join tblNiveles pa2 on pa2.id = lipa1.idPadreNivel");
                            query2.Append(" left join tblLineas lipa2 on lipa2.idNivel = pa2.id");
                            query2.Append(" inner join tblCategoriasArticulos CA on CA.id = AR.idCategoria");
                            query2.Append(" inner join tblEmpresas  EM on EM.id = AC.idEmpresa");
                            query2.Append(" inner join tblSucursales  SU  on SU.id = AC.idSucursal");
                            query2.Append(" inner join tblCuentasInventario AS CU  on CU.id = AC.idCuentaInventario");
                            query2.Append(" inner join tblUnidadesMedida UMU   on UMU.id = AR.idUnidadMedidaUno");
                            query2.Append(" left join  tblUnidadesMedida UMC1  on UMC1.id = AR.idConversion1");
                            query2.Append(" left join  tblUnidadesMedida UMC2  on UMC1.id = AR.idConversion2");
                            query2.Append(" left join  tblUnidadesMedida UMC3  on UMC1.id = AR.idConversion3");
                            query2.Append(" left join  tblUnidadesMedida UMC4  on UMC1.id = AR.idConversion4");
                            query2.Append(" left join  tblProveedores PRO on PRO.id = AR.proveedorAsignado");
                            query2.Append(" inner join tblClasesArticulo CLA on CLA.id = AR.idClase   "); //solo las que no son clase (servicio)
                            query2.Append(" left join tblTiposArticulo TA on TA.id = AR.idTipo  ");
                            break;
                    }
                }
                #endregion
                #region otrostipos

                else if (contenido == 6)
                {
                    // Per-serie family for contenido 6, reached only with a multi-level line
                    // selection. It left joins the tblArticuloIdentificado rows still in stock
                    // (fechaSalida null) for the same article, empresa, sucursal and account. It
                    // groups by aid.id and aid.serie, giving one row per identified unit; an
                    // article with no such unit gives one row with a NULL serie.
                    switch (_orderBy)
                    {
                        case 1:
                            // Case 1 here takes the parent level from niv1, the parent of the
                            // article's line via lin.idPadreNivel, rather than pa, and groups by
                            // it. The identified-unit join pairs each costeo row with each open
                            // unit, so the sums on a serie row cover all costeo rows of its
                            // article, empresa, sucursal and account.
                            queryAdd = "  group by EM.Clave,EM.Nombre,SU.Clave,SU.Nombre,CU.Clave,CU.Nombre,LI.Id,  niv1.clave  , niv1.nombre,LI.LineaImpresion,LI.Clave,LI.Nombre,AR.Clave,AR.Nombre, UMU.Abreviacion, UMC1.Abreviacion, UMC2.Abreviacion, UMC3.Abreviacion, UMC4.Abreviacion ,AR.ValorConversion1 ,AR.ValorConversion2 ,AR.ValorConversion3 ,AR.ValorConversion4, AR.OpcionConversion1, AR.OpcionConversion2,AR.Minimo, AR.Maximo, AR.Reorden , AR.Id , EM.Id, SU.Id,CU.Id, aid.serie,ar.margenUtilidad, aid.id ,AR.NombreCorto           ";

                            queryOrderBy = " order by EM.Clave,EM.Nombre,SU.Clave,SU.Nombre,CU.Clave,CU.Nombre, LI.LineaImpresion,LI.Nombre,AR.Clave,AR.Nombre  ";
                            query2 = new StringBuilder();
                            query2.Append(" select EM.Clave empClave,EM.Nombre emNombre,SU.Clave suclave,SU.Nombre suNombre,CU.Clave cuClave,CU.Nombre cuNombre,");
                            query2.Append("           niv1.clave  paClave, niv1.nombre        paNombre, ");
                            query2.Append(" LI.LineaImpresion, LI.Clave liClave,LI.Nombre liNombre,AR.Clave arClave,AR.Nombre arNombre,");
                            query2.Append("(sum(AC.CantidadCargo)-sum(AC.CantidadAbono)) as existencia, AVG(AC.CostoFinal), sum((AC.CantidadCargo-AC.CantidadAbono)*AC.CostoFinal) as Importe,");
                            query2.Append(" LI.Id as idLinea , UMU.Abreviacion, UMC1.Abreviacion, UMC2.Abreviacion, UMC3.Abreviacion, UMC4.Abreviacion");
                            query2.Append(" ,AR.ValorConversion1 ,AR.ValorConversion2 ,AR.ValorConversion3 ,AR.ValorConversion4, AR.OpcionConversion1,");
                            query2.Append(" AR.OpcionConversion2,0        caClave,''        caNombre,AR.Minimo, AR.Maximo, AR.Reorden , AR.Id, EM.Id, SU.Id,CU.Id,");
                            query2.Append(strCostoReposicion);
                            query2.Append("   ,AR.Maximo maximo,AR.Maximo maximo,AR.reOrden reOrden ,em.id,0,0,'', ");
                            // After the shared columns, this family appends, in order: three
                            // zeros, the serie, the article's margin, the unit's purchase cost and
                            // exchange rate, and the short name.
                            query2.Append(" 0,0,0, aid.serie ,ar.margenUtilidad  ");
                            // CostoCompra is the Costo of the newest costeo row before fechaM that
                            // is linked to this very unit (aid1.idArticuloCosteo = acc1.id with
                            // aid1.id = aid.id). It also requires the same empresa, sucursal,
                            // account and article. The isnull only covers a NULL Costo on a found
                            // row; when the unit has no linked row, the subquery itself returns
                            // NULL.
                            query2.Append(" ,( Select top 1 isnull(  acc1.Costo,0 )   From tblArticuloCosteo acc1 with(nolock) ");
                            query2.Append(" inner join tblArticuloIdentificado aid1 with(nolock) on aid1.idArticuloCosteo = acc1.id ");
                            query2.Append(" where acc1.IdEmpresa = EM.Id and acc1.IdSucursal =SU.Id and acc1.IdCuentaInventario = CU.Id and acc1.idArticuloServicio = AR.Id  and convert(varchar,acc1.Fecha,112) < '" + fechaM + "' ");
                            query2.Append("  and aid1.id = aid.id   ");
                            query2.Append("  order by acc1.Fecha DESC, acc1.Id DESC \t  ) as CostoCompra   ");
                            // The exchange-rate lookup uses filters and ordering identical to
                            // CostoCompra, and ids are unique, so it reads the same costeo row the
                            // cost came from.
                            query2.Append(" ,( Select top 1 isnull(acc1.tipodeCambio,0)  From tblArticuloCosteo acc1 with(nolock) ");
                            query2.Append(" inner join tblArticuloIdentificado aid1 with(nolock) on aid1.idArticuloCosteo = acc1.id ");
                            query2.Append(" where acc1.IdEmpresa = EM.Id and acc1.IdSucursal =SU.Id and acc1.IdCuentaInventario = CU.Id and acc1.idArticuloServicio = AR.Id  and convert(varchar,acc1.Fecha,112) < '" + fechaM + "' ");
                            query2.Append("   and aid1.id = aid.id  ");
                            query2.Append("  order by acc1.Fecha DESC, acc1.Id DESC  ) as TipodeCambioCompra  ");
                            query2.Append(" ,AR.NombreCorto  ");
                            query2.Append(" from  tblArticuloCosteo  AC with(nolock) ");
                            query2.Append(" inner join tblArticulos  AR with(nolock) on AR.id = AC.idArticuloServicio ");
                            query2.Append(" left join tblNiveles LI with(nolock) on LI.id = AR.idLinea ");
                            query2.Append(" left join tblLineas lin with(nolock) on lin.idNivel = LI.id ");
                            query2.Append(" left join tblniveles niv1 with(nolock) on niv1.id = lin.idPadreNivel ");
                            query2.Append(" inner join tblCategoriasArticulos CA with(nolock) on CA.id = AR.idCategoria ");
                            query2.Append(" inner join tblEmpresas  EM with(nolock) on EM.id = AC.idEmpresa ");
                            query2.Append(" inner join tblSucursales  SU  with(nolock) on SU.id = AC.idSucursal ");
                            query2.Append(" inner join tblCuentasInventario AS CU  with(nolock) on CU.id = AC.idCuentaInventario ");
                            query2.Append(" inner join tblUnidadesMedida UMU   with(nolock) on UMU.id = AR.idUnidadMedidaUno ");
                            query2.Append(" left join  tblUnidadesMedida UMC1  with(nolock) on UMC1.id = AR.idConversion1 ");
                            query2.Append(" left join  tblUnidadesMedida UMC2  with(nolock) on UMC1.id = AR.idConversion2 ");
                            query2.Append(" left join  tblUnidadesMedida UMC3  with(nolock) on UMC1.id = AR.idConversion3 ");
                            query2.Append(" left join  tblUnidadesMedida UMC4  with(nolock) on UMC1.id = AR.idConversion4 ");
                            query2.Append(" left join  tblProveedores PRO with(nolock) on PRO.id = AR.proveedorAsignado ");
                            query2.Append(" inner join tblClasesArticulo CLA with(nolock) on CLA.id = AR.idClase   "); //solo las que no son clase (servicio)
                            query2.Append(" left join tblTiposArticulo TA with(nolock) on TA.id = AR.idTipo  ");
                            // The join condition carries both the empresa/sucursal/account match
                            // and the open-unit test, so units with a fechaSalida never appear.
                            // The with(nolock) hints used throughout case 1 read without shared
                            // locks, which lets the query see uncommitted rows.
                            query2.Append(" left join tblArticuloIdentificado aid with(nolock) on aid.idArticulo = ac.idArticuloServicio "); 
                            query2.Append(" and aid.idEmpresa = ac.idEmpresa  and aid.idSucursal = ac.idSucursal  and aid.idCuentaInventario = ac.idCuentaInventario  and aid.fechaSalida is null   ");
                            query2.Append(queryFiltroporTodasLasLineas);
                            break;
                        case 2:
                            // Cases 2 to 4 of this family mirror cases 2 to 4 of the standard
                            // family (parent line, category, provider). They add the same
                            // identified-unit join, extra GROUP BY columns and purchase-cost
                            // subqueries as case 1.
                            queryAdd = "  group by EM.Clave,EM.Nombre,SU.Clave,SU.Nombre,CU.Clave,CU.Nombre,LI.Id, PA.Clave,PA.Nombre, LI.LineaImpresion,LI.Clave,LI.Nombre,AR.Clave,AR.Nombre, UMU.Abreviacion, UMC1.Abreviacion, UMC2.Abreviacion, UMC3.Abreviacion, UMC4.Abreviacion ,AR.ValorConversion1 ,AR.ValorConversion2 ,AR.ValorConversion3 ,AR.ValorConversion4, AR.OpcionConversion1, AR.OpcionConversion2 ,AR.Minimo, AR.Maximo, AR.Reorden  , AR.Id , EM.Id, SU.Id,CU.Id  , aid.serie,ar.margenUtilidad  , aid.id ,AR.NombreCorto   ";
                            queryOrderBy = " order by EM.Clave,EM.Nombre,SU.Clave,SU.Nombre,CU.Clave,CU.Nombre, LI.Clave,LI.Nombre,AR.Clave,AR.Nombre ";
                            query2 = new StringBuilder();
                            query2.Append(" select EM.Clave empClave,EM.Nombre emNombre,SU.Clave suclave,SU.Nombre suNombre,CU.Clave cuClave,CU.Nombre cuNombre,PA.Clave paClave,PA.Nombre paNombre, ");
                            query2.Append(" LI.LineaImpresion, LI.Clave liClave,LI.Nombre liNombre,AR.Clave arClave,AR.Nombre arNombre,");
                            query2.Append("(sum(AC.CantidadCargo)-sum(AC.CantidadAbono)) as existencia, AVG(AC.CostoFinal), sum((AC.CantidadCargo-AC.CantidadAbono)*AC.CostoFinal) as Importe,");
                            query2.Append(" LI.Id as idLinea , UMU.Abreviacion, UMC1.Abreviacion, UMC2.Abreviacion, UMC3.Abreviacion, UMC4.Abreviacion");
                            query2.Append(" ,AR.ValorConversion1 ,AR.ValorConversion2 ,AR.ValorConversion3 ,AR.ValorConversion4, AR.OpcionConversion1,");
                            query2.Append(" AR.OpcionConversion2,0        caClave,''        caNombre,AR.Minimo, AR.Maximo, AR.Reorden , AR.Id, EM.Id, SU.Id,CU.Id,  ");
                            query2.Append(strCostoReposicion);
                            query2.Append(" ,AR.Maximo maximo,AR.Maximo maximo,AR.reOrden reOrden ,em.id,0,0,'',  ");
                            query2.Append(" 0, 0,0, aid.serie,ar.margenUtilidad  ");
                            query2.Append(" ,( Select top 1 isnull(  acc1.Costo,0 )   From tblArticuloCosteo acc1 with(nolock) ");
                            query2.Append(" inner join tblArticuloIdentificado aid1 with(nolock) on aid1.idArticuloCosteo = acc1.id ");
                            query2.Append(" where acc1.IdEmpresa = EM.Id and acc1.IdSucursal =SU.Id and acc1.IdCuentaInventario = CU.Id  and acc1.idArticuloServicio = AR.Id  and convert(varchar,acc1.Fecha,112) < '" + fechaM + "' ");
                            query2.Append("   and aid1.id = aid.id   ");
                            query2.Append("   order by acc1.Fecha DESC, acc1.Id DESC \t  ) as CostoCompra   ");
                            query2.Append(" ,( Select top 1 isnull(acc1.tipodeCambio,0)  From tblArticuloCosteo acc1  with(nolock)  ");
                            query2.Append(" inner join tblArticuloIdentificado aid1 with(nolock) on aid1.idArticuloCosteo = acc1.id\t  ");
                            query2.Append(" where acc1.IdEmpresa = EM.Id and acc1.IdSucursal =SU.Id  and acc1.IdCuentaInventario = CU.Id and acc1.idArticuloServicio = AR.Id  and convert(varchar,acc1.Fecha,112) < '" + fechaM + "' ");
                            query2.Append("   and aid1.id = aid.id  ");
                            query2.Append("  order by acc1.Fecha DESC, acc1.Id DESC  ) as TipodeCambioCompra  ");
                            query2.Append(" ,AR.NombreCorto  ");
                            query2.Append(" from  tblArticuloCosteo  AC ");
                            query2.Append(" inner join tblArticulos  AR on AR.id = AC.idArticuloServicio");
                            query2.Append(" left join tblNiveles LI on LI.id = AR.idLinea");
                            query2.Append(" left join tblLineas li1 on li1.idNivel = LI.id");
                            query2.Append(" left join tblNiveles pa on pa.id = li1.idPadreNivel");
                            query2.Append(" left join tblLineas lipa on lipa.idNivel = pa.id");
                            query2.Append(" left join tblNiveles pa1 on pa1.id = lipa.idPadreNivel");
                            query2.Append(" left join tblLineas lipa1 on lipa1.idNivel = pa1.id");
                            query2.Append(" left join tblNiveles pa2 on pa2.id = lipa1.idPadreNivel");
                            query2.Append(" left join tblLineas lipa2 on lipa2.idNivel = pa2.id");
                            query2.Append(" inner join tblCategoriasArticulos CA on CA.id = AR.idCategoria");
                            query2.Append(" inner join tblEmpresas  EM on EM.id = AC.idEmpresa");
                            query2.Append(" inner join tblSucursales  SU  on SU.id = AC.idSucursal");
                            query2.Append(" inner join tblCuentasInventario AS CU  on CU.id = AC.idCuentaInventario");
                            query2.Append(" inner join tblUnidadesMedida UMU   on UMU.id = AR.idUnidadMedidaUno");
                            query2.Append(" left join  tblUnidadesMedida UMC1  on UMC1.id = AR.idConversion1");
                            query2.Append(" left join  tblUnidadesMedida UMC2  on UMC1.id = AR.idConversion2");
                            query2.Append(" left join  tblUnidadesMedida UMC3  on UMC1.id = AR.idConversion3");
                            query2.Append(" left join  tblUnidadesMedida UMC4  on UMC1.id = AR.idConversion4");
                            query2.Append(" left join  tblProveedores PRO on PRO.id = AR.proveedorAsignado");
                            query2.Append(" inner join tblClasesArticulo CLA on CLA.id = AR.idClase   "); //solo las que no son clase (servicio)
                            query2.Append(" left join tblTiposArticulo TA on TA.id = AR.idTipo   ");
                            query2.Append(" left join tblArticuloIdentificado aid on aid.idArticulo = ac.idArticuloServicio"); 
                            query2.Append(" and aid.idEmpresa = ac.idEmpresa and aid.idSucursal = ac.idSucursal and aid.idCuentaInventario = ac.idCuentaInventario and aid.fechaSalida is null   ");
                            break;
                        // Category grouping with the per-serie columns; the line columns are
                        // literals, as in the standard case 3.
                        case 3:
                            queryAdd = "  group by EM.Clave,EM.Nombre,SU.Clave,SU.Nombre,CU.Clave,CU.Nombre,CA.Clave,CA.Nombre,AR.Clave,AR.Nombre, UMU.Abreviacion, UMC1.Abreviacion, UMC2.Abreviacion, UMC3.Abreviacion, UMC4.Abreviacion ,AR.ValorConversion1 ,AR.ValorConversion2 ,AR.ValorConversion3 ,AR.ValorConversion4, AR.OpcionConversion1, AR.OpcionConversion2,AR.Minimo, AR.Maximo, AR.Reorden  , AR.Id  , EM.Id, SU.Id,CU.Id  , aid.serie,ar.margenUtilidad , aid.id ,AR.NombreCorto    ";
                            queryOrderBy = " order by EM.Clave,EM.Nombre,SU.Clave,SU.Nombre,CU.Clave,CU.Nombre,CA.Clave,CA.Nombre,AR.Clave,AR.Nombre ";
                            query2 = new StringBuilder();
                            query2.Append("  select EM.Clave empClave,EM.Nombre emNombre,SU.Clave suclave,SU.Nombre suNombre,CU.Clave cuClave,CU.Nombre cuNombre,");
                            query2.Append("       0 paClave,''        paNombre,                 '',       0  liClave,      ''  liNombre,AR.Clave arClave,AR.Nombre arNombre,");
                            query2.Append("(sum(AC.CantidadCargo)-sum(AC.CantidadAbono)) as existencia, AVG(AC.CostoFinal), sum((AC.CantidadCargo-AC.CantidadAbono)*AC.CostoFinal) as Importe,");
                            query2.Append("     0 as idLinea , UMU.Abreviacion, UMC1.Abreviacion, UMC2.Abreviacion, UMC3.Abreviacion, UMC4.Abreviacion");
                            query2.Append(" ,AR.ValorConversion1 ,AR.ValorConversion2 ,AR.ValorConversion3 ,AR.ValorConversion4, AR.OpcionConversion1,");
                            query2.Append(" AR.OpcionConversion2,CA.Clave caClave,CA.Nombre caNombre,AR.Minimo, AR.Maximo, AR.Reorden , AR.Id, EM.Id, SU.Id,CU.Id,  ");
                            query2.Append(strCostoReposicion);
                            query2.Append(" ,AR.Maximo maximo,AR.Maximo maximo,AR.reOrden reOrden ,em.id,0,0,'', ");
                            query2.Append("  0, 0,0, aid.serie,ar.margenUtilidad  ");
                            query2.Append(" ,( Select top 1 isnull(  acc1.Costo,0 )   From tblArticuloCosteo acc1   with(nolock) ");
                            query2.Append(" inner join tblArticuloIdentificado aid1 with(nolock) on aid1.idArticuloCosteo = acc1.id \t  ");
                            query2.Append(" where acc1.IdEmpresa = EM.Id and acc1.IdSucursal =SU.Id  and acc1.IdCuentaInventario = CU.Id and acc1.idArticuloServicio = AR.Id  and convert(varchar,acc1.Fecha,112) < '" + fechaM + "' ");
                            query2.Append("   and aid1.id = aid.id   ");
                            query2.Append("   order by acc1.Fecha DESC, acc1.Id DESC \t  ) as CostoCompra   ");
                            query2.Append(" ,( Select top 1 isnull(acc1.tipodeCambio,0)  From tblArticuloCosteo acc1  with(nolock) ");
                            query2.Append(" inner join tblArticuloIdentificado aid1 with(nolock) on aid1.idArticuloCosteo = acc1.id\t  ");
                            query2.Append(" where acc1.IdEmpresa = EM.Id and acc1.IdSucursal =SU.Id  and acc1.IdCuentaInventario = CU.Id and acc1.idArticuloServicio = AR.Id  and convert(varchar,acc1.Fecha,112) < '" + fechaM + "' ");
                            query2.Append("   and aid1.id = aid.id  ");
                            query2.Append("  order by acc1.Fecha DESC, acc1.Id DESC  ) as TipodeCambioCompra  ");
                            query2.Append(" ,AR.NombreCorto  ");
                            query2.Append("  from  tblArticuloCosteo  AC ");
                            query2.Append(" inner join tblArticulos  AR on AR.id = AC.idArticuloServicio");
                            query2.Append(" left join tblNiveles LI on LI.id = AR.idLinea");
                            query2.Append(" left join tblLineas li1 on li1.idNivel = LI.id");
                            query2.Append(" left join tblNiveles pa on pa.id = li1.idPadreNivel");
                            query2.Append(" left join tblLineas lipa on lipa.idNivel = pa.id");
                            query2.Append(" left join tblNiveles pa1 on pa1.id = lipa.idPadreNivel");
                            query2.Append(" left join tblLineas lipa1 on lipa1.idNivel = pa1.id");
                            query2.Append(" left join tblNiveles pa2 on pa2.id = lipa1.idPadreNivel");
                            query2.Append(" left join tblLineas lipa2 on lipa2.idNivel = pa2.id");
                            query2.Append(" inner join tblCategoriasArticulos CA on CA.id = AR.idCategoria");
                            query2.Append(" inner join tblEmpresas  EM on EM.id = AC.idEmpresa");
                            query2.Append(" inner join tblSucursales  SU  on SU.id = AC.idSucursal");
                            query2.Append(" inner join tblCuentasInventario AS CU  on CU.id = AC.idCuentaInventario");
                            query2.Append(" inner join tblUnidadesMedida UMU   on UMU.id = AR.idUnidadMedidaUno");
                            query2.Append(" left join  tblUnidadesMedida UMC1  on UMC1.id = AR.idConversion1");
                            query2.Append(" left join  tblUnidadesMedida UMC2  on UMC1.id = AR.idConversion2");
                            query2.Append(" left join  tblUnidadesMedida UMC3  on UMC1.id = AR.idConversion3");
                            query2.Append(" left join  tblUnidadesMedida UMC4  on UMC1.id = AR.idConversion4");
                            query2.Append(" left join  tblProveedores PRO on PRO.id = AR.proveedorAsignado");
                            query2.Append(" inner join tblClasesArticulo CLA on CLA.id = AR.idClase  "); //solo las que no son clase (servicio)
                            query2.Append(" left join tblTiposArticulo TA on TA.id = AR.idTipo   ");
                            query2.Append(" left join tblArticuloIdentificado aid on aid.idArticulo = ac.idArticuloServicio"); 
                            query2.Append(" and aid.idEmpresa = ac.idEmpresa and aid.idSucursal = ac.idSucursal and aid.idCuentaInventario = ac.idCuentaInventario and aid.fechaSalida is null   ");
                            break;
                        // Provider grouping with the per-serie columns; PRO.Clave and PRO.Nombre
                        // replace the two trailing placeholders ahead of the per-serie block.
                        case 4:
                            queryAdd = "  group by EM.Clave,EM.Nombre,SU.Clave,SU.Nombre,CU.Clave,CU.Nombre,CA.Clave,CA.Nombre,AR.Clave,AR.Nombre, UMU.Abreviacion, UMC1.Abreviacion, UMC2.Abreviacion, UMC3.Abreviacion, UMC4.Abreviacion ,AR.ValorConversion1 ,AR.ValorConversion2 ,AR.ValorConversion3 ,AR.ValorConversion4, AR.OpcionConversion1, AR.OpcionConversion2, PRO.Clave,PRO.Nombre,AR.Minimo, AR.Maximo, AR.Reorden , AR.Id , EM.Id, SU.Id,CU.Id , aid.serie  ,ar.margenUtilidad , aid.id,AR.NombreCorto    ";
                            queryOrderBy = " order by EM.Clave,EM.Nombre,SU.Clave,SU.Nombre,PRO.Clave,PRO.Nombre,CU.Clave,CU.Nombre,CA.Clave,CA.Nombre,AR.Clave,AR.Nombre ";
                            query2 = new StringBuilder();
                            query2.Append("  select EM.Clave empClave,EM.Nombre emNombre,SU.Clave suclave,SU.Nombre suNombre,CU.Clave cuClave,CU.Nombre cuNombre,");
                            query2.Append("       0 paClave,''        paNombre,                 '',       0  liClave,      ''  liNombre,AR.Clave arClave,AR.Nombre arNombre,");
                            query2.Append("(sum(AC.CantidadCargo)-sum(AC.CantidadAbono)) as existencia, AVG(AC.CostoFinal), sum((AC.CantidadCargo-AC.CantidadAbono)*AC.CostoFinal) as Importe,");
                            query2.Append("     0 as idLinea , UMU.Abreviacion, UMC1.Abreviacion, UMC2.Abreviacion, UMC3.Abreviacion, UMC4.Abreviacion");
                            query2.Append(" ,AR.ValorConversion1 ,AR.ValorConversion2 ,AR.ValorConversion3 ,AR.ValorConversion4, AR.OpcionConversion1,");
                            query2.Append(" AR.OpcionConversion2,CA.Clave caClave,CA.Nombre caNombre,AR.Minimo, AR.Maximo, AR.Reorden , AR.Id, EM.Id, SU.Id,CU.Id,  ");
                            query2.Append(strCostoReposicion);
                            query2.Append(" ,AR.Maximo maximo,AR.Maximo maximo,AR.reOrden reOrden ,em.id,0,PRO.Clave,PRO.Nombre, ");
                            query2.Append(" 0,0,0, aid.serie ,ar.margenUtilidad ");
                            query2.Append(" ,( Select top 1 isnull(  acc1.Costo,0 )   From tblArticuloCosteo acc1   with(nolock) ");
                            query2.Append(" inner join tblArticuloIdentificado aid1 with(nolock) on aid1.idArticuloCosteo = acc1.id \t  ");
                            query2.Append(" where acc1.IdEmpresa = EM.Id and acc1.IdSucursal =SU.Id  and acc1.IdCuentaInventario = CU.Id and acc1.idArticuloServicio = AR.Id  and convert(varchar,acc1.Fecha,112) < '" + fechaM + "' ");
                            query2.Append("   and aid1.id = aid.id  ");
                            query2.Append("  order by acc1.Fecha DESC, acc1.Id DESC \t  ) as CostoCompra   ");
                            query2.Append(" ,( Select top 1 isnull(acc1.tipodeCambio,0)  From tblArticuloCosteo acc1  with(nolock) ");
                            query2.Append(" inner join tblArticuloIdentificado aid1 with(nolock) on aid1.idArticuloCosteo = acc1.id\t  ");
                            query2.Append(" where acc1.IdEmpresa = EM.Id and acc1.IdSucursal =SU.Id  and acc1.IdCuentaInventario = CU.Id and acc1.idArticuloServicio = AR.Id  and convert(varchar,acc1.Fecha,112) < '" + fechaM + "' ");
                            query2.Append("   and aid1.id = aid.id  ");
                            query2.Append("  order by acc1.Fecha DESC, acc1.Id DESC  ) as TipodeCambioCompra  ");
                            query2.Append(" ,AR.NombreCorto  ");
                            query2.Append(" from  tblArticuloCosteo  AC ");
                            query2.Append(" inner join tblArticulos  AR on AR.id = AC.idArticuloServicio");
                            query2.Append(" left join tblNiveles LI on LI.id = AR.idLinea");
                            query2.Append(" left join tblLineas li1 on li1.idNivel = LI.id");
                            query2.Append(" left join tblNiveles pa on pa.id = li1.idPadreNivel");
                            query2.Append(" left join tblLineas lipa on lipa.idNivel = pa.id");
                            query2.Append(" left join tblNiveles pa1 on pa1.id = lipa.idPadreNivel");
                            query2.Append(" left join tblLineas lipa1 on lipa1.idNivel = pa1.id");
                            query2.Append(" left join tblNiveles pa2 on pa2.id = lipa1.idPadreNivel");
                            query2.Append(" left join tblLineas lipa2 on lipa2.idNivel = pa2.id");
                            query2.Append(" inner join tblCategoriasArticulos CA on CA.id = AR.idCategoria");
                            query2.Append(" inner join tblEmpresas  EM on EM.id = AC.idEmpresa");
                            query2.Append(" inner join tblSucursales  SU  on SU.id = AC.idSucursal");
                            query2.Append(" inner join tblCuentasInventario AS CU  on CU.id = AC.idCuentaInventario");
                            query2.Append(" inner join tblUnidadesMedida UMU   on UMU.id = AR.idUnidadMedidaUno");
                            query2.Append(" left join  tblUnidadesMedida UMC1  on UMC1.id = AR.idConversion1");
                            query2.Append(" left join  tblUnidadesMedida UMC2  on UMC1.id = AR.idConversion2");
                            query2.Append(" left join  tblUnidadesMedida UMC3  on UMC1.id = AR.idConversion3");
                            query2.Append(" left join  tblUnidadesMedida UMC4  on UMC1.id = AR.idConversion4");
                            query2.Append(" left join  tblProveedores PRO on PRO.id = AR.proveedorAsignado");
                            query2.Append(" inner join tblClasesArticulo CLA on CLA.id = AR.idClase  "); //solo las que no son clase (servicio)
                            query2.Append(" left join tblTiposArticulo TA on TA.id = AR.idTipo   ");
                            query2.Append(" left join tblArticuloIdentificado aid on aid.idArticulo = ac.idArticuloServicio"); 
                            query2.Append(" and aid.idEmpresa = ac.idEmpresa and aid.idSucursal = ac.idSucursal and aid.idCuentaInventario = ac.idCuentaInventario and aid.fechaSalida is null   ");
                            break;
                    }
                }
                else if (contenido == 5)
                {
                    // contenido 5 repeats the contenido 6 family with the same grouping, joins and
                    // column order. Only its case 1 differs, by appending two more columns after
                    // NombreCorto.
                    switch (_orderBy)
                    {
                        case 1:
                            queryAdd = "  group by EM.Clave,EM.Nombre,SU.Clave,SU.Nombre,CU.Clave,CU.Nombre,LI.Id,  niv1.clave  , niv1.nombre,LI.LineaImpresion,LI.Clave,LI.Nombre,AR.Clave,AR.Nombre, UMU.Abreviacion, UMC1.Abreviacion, UMC2.Abreviacion, UMC3.Abreviacion, UMC4.Abreviacion ,AR.ValorConversion1 ,AR.ValorConversion2 ,AR.ValorConversion3 ,AR.ValorConversion4, AR.OpcionConversion1, AR.OpcionConversion2,AR.Minimo, AR.Maximo, AR.Reorden , AR.Id , EM.Id, SU.Id,CU.Id, aid.serie,ar.margenUtilidad, aid.id ,AR.NombreCorto           ";
                            queryOrderBy = " order by EM.Clave,EM.Nombre,SU.Clave,SU.Nombre,CU.Clave,CU.Nombre, LI.LineaImpresion,LI.Nombre,AR.Clave,AR.Nombre  ";
                            query2 = new StringBuilder();
                            query2.Append(" select EM.Clave empClave,EM.Nombre emNombre,SU.Clave suclave,SU.Nombre suNombre,CU.Clave cuClave,CU.Nombre cuNombre,");
                            query2.Append("           niv1.clave  paClave, niv1.nombre        paNombre, ");
                            query2.Append(" LI.LineaImpresion, LI.Clave liClave,LI.Nombre liNombre,AR.Clave arClave,AR.Nombre arNombre,");
                            query2.Append("(sum(AC.CantidadCargo)-sum(AC.CantidadAbono)) as existencia, AVG(AC.CostoFinal), sum((AC.CantidadCargo-AC.CantidadAbono)*AC.CostoFinal) as Importe,");
                            query2.Append(" LI.Id as idLinea , UMU.Abreviacion, UMC1.Abreviacion, UMC2.Abreviacion, UMC3.Abreviacion, UMC4.Abreviacion");
                            query2.Append(" ,AR.ValorConversion1 ,AR.ValorConversion2 ,AR.ValorConversion3 ,AR.ValorConversion4, AR.OpcionConversion1,");
                            query2.Append(" AR.OpcionConversion2,0        caClave,''        caNombre,AR.Minimo, AR.Maximo, AR.Reorden , AR.Id, EM.Id, SU.Id,CU.Id,");
                            query2.Append(strCostoReposicion);
                            query2.Append("   ,AR.Maximo maximo,AR.Maximo maximo,AR.reOrden reOrden ,em.id,0,0,'', ");
                            query2.Append(" 0,0,0, aid.serie ,ar.margenUtilidad  ");
                            query2.Append(" ,( Select top 1 isnull(  acc1.Costo,0 )   From tblArticuloCosteo acc1   with(nolock) ");
                            query2.Append(" inner join tblArticuloIdentificado aid1 with(nolock) on aid1.idArticuloCosteo = acc1.id \t  ");
                            query2.Append(" where acc1.IdEmpresa = EM.Id and acc1.IdSucursal =SU.Id  and acc1.IdCuentaInventario = CU.Id and acc1.idArticuloServicio = AR.Id  and convert(varchar,acc1.Fecha,112) < '" + fechaM + "' ");
                            query2.Append("  and aid1.id = aid.id   ");
                            query2.Append("  order by acc1.Fecha DESC, acc1.Id DESC \t  ) as CostoCompra   ");
                            query2.Append(" ,( Select top 1 isnull(acc1.tipodeCambio,0)  From tblArticuloCosteo acc1  with(nolock) ");
                            query2.Append(" inner join tblArticuloIdentificado aid1 with(nolock) on aid1.idArticuloCosteo = acc1.id\t  ");
                            query2.Append(" where acc1.IdEmpresa = EM.Id and acc1.IdSucursal =SU.Id  and acc1.IdCuentaInventario = CU.Id and acc1.idArticuloServicio = AR.Id   and convert(varchar,acc1.Fecha,112) < '" + fechaM + "' ");
                            query2.Append("   and aid1.id = aid.id  ");
                            query2.Append("  order by acc1.Fecha DESC, acc1.Id DESC  ) as TipodeCambioCompra  ");
                            query2.Append(" ,AR.NombreCorto  ");
                            // CostoCompraSS is the newest Costo before fechaM for the article in
                            // this empresa, sucursal and account, whatever the identified unit.
                            // aid1 is left joined and not tied to aid.id, so a row from a movement
                            // with no units also qualifies.
                            query2.Append(" ,( Select top 1 isnull(  acc1.Costo,0 )   From tblArticuloCosteo acc1   with(nolock) ");
                            query2.Append(" left join tblArticuloIdentificado aid1 with(nolock) on aid1.idArticuloCosteo = acc1.id \t  ");
                            query2.Append(" where acc1.IdEmpresa = EM.Id and acc1.IdSucursal =SU.Id  and acc1.IdCuentaInventario = CU.Id and acc1.idArticuloServicio = AR.Id   and convert(varchar,acc1.Fecha,112) < '" + fechaM + "' ");
                            query2.Append("    order by acc1.Fecha DESC, acc1.Id DESC \t  ) as CostoCompraSS   ");
                            // TipodeCambioCompraSS reads the exchange rate of that same newest
                            // row, since it uses identical filters and ordering.
                            query2.Append(" ,( Select top 1 isnull(acc1.tipodeCambio,0)  From tblArticuloCosteo acc1  with(nolock) ");
                            query2.Append(" left join tblArticuloIdentificado aid1 with(nolock) on aid1.idArticuloCosteo = acc1.id\t ");
                            query2.Append(" where acc1.IdEmpresa = EM.Id and acc1.IdSucursal =SU.Id and acc1.IdCuentaInventario = CU.Id and acc1.idArticuloServicio = AR.Id  and convert(varchar,acc1.Fecha,112) < '" + fechaM + "' ");
                            query2.Append("    order by acc1.Fecha DESC, acc1.Id DESC  ) as TipodeCambioCompraSS  ");
                            query2.Append("    from  tblArticuloCosteo  AC ");
                            query2.Append(" inner join tblArticulos  AR on AR.id = AC.idArticuloServicio");
                            query2.Append(" left join tblNiveles LI on LI.id = AR.idLinea");
                            query2.Append(" left join tblLineas lin on lin.idNivel = LI.id  ");
                            query2.Append(" left join tblniveles niv1 on niv1.id = lin.idPadreNivel");
                            query2.Append(" inner join tblCategoriasArticulos CA on CA.id = AR.idCategoria");
                            query2.Append(" inner join tblEmpresas  EM on EM.id = AC.idEmpresa");
                            query2.Append(" inner join tblSucursales  SU  on SU.id = AC.idSucursal");
                            query2.Append(" inner join tblCuentasInventario AS CU  on CU.id = AC.idCuentaInventario");
                            query2.Append(" inner join tblUnidadesMedida UMU   on UMU.id = AR.idUnidadMedidaUno");
                            query2.Append(" left join  tblUnidadesMedida UMC1  on UMC1.id = AR.idConversion1");
                            query2.Append(" left join  tblUnidadesMedida UMC2  on UMC1.id = AR.idConversion2");
                            query2.Append(" left join  tblUnidadesMedida UMC3  on UMC1.id = AR.idConversion3");
                            query2.Append(" left join  tblUnidadesMedida UMC4  on UMC1.id = AR.idConversion4");
                            query2.Append(" left join  tblProveedores PRO on PRO.id = AR.proveedorAsignado");
                            query2.Append(" inner join tblClasesArticulo CLA on CLA.id = AR.idClase  "); //solo las que no son clase (servicio)
                            query2.Append(" left join tblTiposArticulo TA on TA.id = AR.idTipo ");
                            query2.Append(" left join tblArticuloIdentificado aid on aid.idArticulo = ac.idArticuloServicio");
                            query2.Append(" and aid.idEmpresa = ac.idEmpresa and aid.idSucursal = ac.idSucursal and aid.idCuentaInventario = ac.idCuentaInventario and aid.fechaSalida is null   ");
                            query2.Append(queryFiltroporTodasLasLineas);
                            break;
                        // Parent-line grouping with the per-serie columns. Unlike case 1 of this
                        // family, it ends at NombreCorto, so its rows carry two fewer columns.
                        case 2:
                            queryAdd = "  group by EM.Clave,EM.Nombre,SU.Clave,SU.Nombre,CU.Clave,CU.Nombre,LI.Id, PA.Clave,PA.Nombre, LI.LineaImpresion,LI.Clave,LI.Nombre,AR.Clave,AR.Nombre, UMU.Abreviacion, UMC1.Abreviacion, UMC2.Abreviacion, UMC3.Abreviacion, UMC4.Abreviacion ,AR.ValorConversion1 ,AR.ValorConversion2 ,AR.ValorConversion3 ,AR.ValorConversion4, AR.OpcionConversion1, AR.OpcionConversion2 ,AR.Minimo, AR.Maximo, AR.Reorden  , AR.Id , EM.Id, SU.Id,CU.Id  , aid.serie,ar.margenUtilidad  , aid.id ,AR.NombreCorto   ";
                            queryOrderBy = " order by EM.Clave,EM.Nombre,SU.Clave,SU.Nombre,CU.Clave,CU.Nombre, LI.Clave,LI.Nombre,AR.Clave,AR.Nombre ";
                            query2 = new StringBuilder();
                            query2.Append(" select EM.Clave empClave,EM.Nombre emNombre,SU.Clave suclave,SU.Nombre suNombre,CU.Clave cuClave,CU.Nombre cuNombre,PA.Clave paClave,PA.Nombre paNombre, ");
                            query2.Append(" LI.LineaImpresion, LI.Clave liClave,LI.Nombre liNombre,AR.Clave arClave,AR.Nombre arNombre,");
                            query2.Append("(sum(AC.CantidadCargo)-sum(AC.CantidadAbono)) as existencia, AVG(AC.CostoFinal), sum((AC.CantidadCargo-AC.CantidadAbono)*AC.CostoFinal) as Importe,");
                            query2.Append(" LI.Id as idLinea , UMU.Abreviacion, UMC1.Abreviacion, UMC2.Abreviacion, UMC3.Abreviacion, UMC4.Abreviacion");
                            query2.Append(" ,AR.ValorConversion1 ,AR.ValorConversion2 ,AR.ValorConversion3 ,AR.ValorConversion4, AR.OpcionConversion1,");
                            query2.Append(" AR.OpcionConversion2,0        caClave,''        caNombre,AR.Minimo, AR.Maximo, AR.Reorden , AR.Id, EM.Id, SU.Id,CU.Id,  ");
                            query2.Append(strCostoReposicion);
                            query2.Append(" ,AR.Maximo maximo,AR.Maximo maximo,AR.reOrden reOrden ,em.id,0,0,'',  ");
                            query2.Append(" 0, 0,0, aid.serie,ar.margenUtilidad  ");
                            query2.Append(" ,( Select top 1 isnull(  acc1.Costo,0 )   From tblArticuloCosteo acc1   with(nolock) ");
                            query2.Append(" inner join tblArticuloIdentificado aid1 with(nolock) on aid1.idArticuloCosteo = acc1.id \t  ");
                            query2.Append(" where acc1.IdEmpresa = EM.Id and acc1.IdSucursal =SU.Id and acc1.IdCuentaInventario = CU.Id and acc1.idArticuloServicio = AR.Id  and convert(varchar,acc1.Fecha,112) < '" + fechaM + "' ");
                            query2.Append("   and aid1.id = aid.id   ");
                            query2.Append("   order by acc1.Fecha DESC, acc1.Id DESC \t  ) as CostoCompra   ");
                            query2.Append(" ,( Select top 1 isnull(acc1.tipodeCambio,0)  From tblArticuloCosteo acc1  with(nolock) ");
                            query2.Append(" inner join tblArticuloIdentificado aid1 with(nolock) on aid1.idArticuloCosteo = acc1.id\t  ");
                            query2.Append(" where acc1.IdEmpresa = EM.Id and acc1.IdSucursal =SU.Id and acc1.IdCuentaInventario = CU.Id and acc1.idArticuloServicio = AR.Id  and convert(varchar,acc1.Fecha,112) < '" + fechaM + "' ");
                            query2.Append("   and aid1.id = aid.id  ");
                            query2.Append("  order by acc1.Fecha DESC, acc1.Id DESC  ) as TipodeCambioCompra  ");
                            query2.Append(" ,AR.NombreCorto  ");
                            query2.Append(" from  tblArticuloCosteo  AC ");
                            query2.Append(" inner join tblArticulos  AR on AR.id = AC.idArticuloServicio");
                            query2.Append(" left join tblNiveles LI on LI.id = AR.idLinea");
                            query2.Append(" left join tblLineas li1 on li1.idNivel = LI.id");
                            query2.Append(" left join tblNiveles pa on pa.id = li1.idPadreNivel");
                            query2.Append(" left join tblLineas lipa on lipa.idNivel = pa.id");
                            query2.Append(" left join tblNiveles pa1 on pa1.id = lipa.idPadreNivel");
                            query2.Append(" left join tblLineas lipa1 on lipa1.idNivel = pa1.id");
                            query2.Append(" left join tblNiveles pa2 on pa2.id = lipa1.idPadreNivel");
                            query2.Append(" left join tblLineas lipa2 on lipa2.idNivel = pa2.id");
                            query2.Append(" inner join tblCategoriasArticulos CA on CA.id = AR.idCategoria");
                            query2.Append(" inner join tblEmpresas  EM on EM.id = AC.idEmpresa");
                            query2.Append(" inner join tblSucursales  SU  on SU.id = AC.idSucursal");
                            query2.Append(" inner join tblCuentasInventario AS CU  on CU.id = AC.idCuentaInventario");
                            query2.Append(" inner join tblUnidadesMedida UMU   on UMU.id = AR.idUnidadMedidaUno");
                            query2.Append(" left join  tblUnidadesMedida UMC1  on UMC1.id = AR.idConversion1");
                            query2.Append(" left join  tblUnidadesMedida UMC2  on UMC1.id = AR.idConversion2");
                            query2.Append(" left join  tblUnidadesMedida UMC3  on UMC1.id = AR.idConversion3");
                            query2.Append(" left join  tblUnidadesMedida UMC4  on UMC1.id = AR.idConversion4");
                            query2.Append(" left join  tblProveedores PRO on PRO.id = AR.proveedorAsignado");
                            query2.Append(" inner join tblClasesArticulo CLA on CLA.id = AR.idClase   "); //solo las que no son clase (servicio)
                            query2.Append(" left join tblTiposArticulo TA on TA.id = AR.idTipo   ");
                            query2.Append(" left join tblArticuloIdentificado aid on aid.idArticulo = ac.idArticuloServicio");
                            query2.Append(" and aid.idEmpresa = ac.idEmpresa and aid.idSucursal = ac.idSucursal and aid.idCuentaInventario = ac.idCuentaInventario and aid.fechaSalida is null   ");
                            break;
                        // Category grouping; same column list as case 2 of this family.
                        case 3:
                            queryAdd = "  group by EM.Clave,EM.Nombre,SU.Clave,SU.Nombre,CU.Clave,CU.Nombre,CA.Clave,CA.Nombre,AR.Clave,AR.Nombre, UMU.Abreviacion, UMC1.Abreviacion, UMC2.Abreviacion, UMC3.Abreviacion, UMC4.Abreviacion ,AR.ValorConversion1 ,AR.ValorConversion2 ,AR.ValorConversion3 ,AR.ValorConversion4, AR.OpcionConversion1, AR.OpcionConversion2,AR.Minimo, AR.Maximo, AR.Reorden  , AR.Id  , EM.Id, SU.Id,CU.Id  , aid.serie,ar.margenUtilidad , aid.id ,AR.NombreCorto    ";
                            queryOrderBy = " order by EM.Clave,EM.Nombre,SU.Clave,SU.Nombre,CU.Clave,CU.Nombre,CA.Clave,CA.Nombre,AR.Clave,AR.Nombre ";
                            query2 = new StringBuilder();
                            query2.Append("  select EM.Clave empClave,EM.Nombre emNombre,SU.Clave suclave,SU.Nombre suNombre,CU.Clave cuClave,CU.Nombre cuNombre,");
                            query2.Append("       0 paClave,''        paNombre,                 '',       0  liClave,      ''  liNombre,AR.Clave arClave,AR.Nombre arNombre,");
                            query2.Append("(sum(AC.CantidadCargo)-sum(AC.CantidadAbono)) as existencia, AVG(AC.CostoFinal), sum((AC.CantidadCargo-AC.CantidadAbono)*AC.CostoFinal) as Importe,");
                            query2.Append("     0 as idLinea , UMU.Abreviacion, UMC1.Abreviacion, UMC2.Abreviacion, UMC3.Abreviacion, UMC4.Abreviacion");
                            query2.Append(" ,AR.ValorConversion1 ,AR.ValorConversion2 ,AR.ValorConversion3 ,AR.ValorConversion4, AR.OpcionConversion1,");
                            query2.Append(" AR.OpcionConversion2,CA.Clave caClave,CA.Nombre caNombre,AR.Minimo, AR.Maximo, AR.Reorden , AR.Id, EM.Id, SU.Id,CU.Id,  ");
                            query2.Append(strCostoReposicion);
                            query2.Append(" ,AR.Maximo maximo,AR.Maximo maximo,AR.reOrden reOrden ,em.id,0,0,'', ");
                            query2.Append("  0, 0,0, aid.serie,ar.margenUtilidad  ");
                            query2.Append(" ,( Select top 1 isnull(  acc1.Costo,0 )   From tblArticuloCosteo acc1   with(nolock) ");
                            query2.Append(" inner join tblArticuloIdentificado aid1 with(nolock) on aid1.idArticuloCosteo = acc1.id \t  ");
                            query2.Append(" where acc1.IdEmpresa = EM.Id and acc1.IdSucursal =SU.Id and acc1.IdCuentaInventario = CU.Id and acc1.idArticuloServicio = AR.Id  and convert(varchar,acc1.Fecha,112) < '" + fechaM + "' ");
                            query2.Append("   and aid1.id = aid.id   ");
                            query2.Append("   order by acc1.Fecha DESC, acc1.Id DESC \t  ) as CostoCompra   ");
                            query2.Append(" ,( Select top 1 isnull(acc1.tipodeCambio,0)  From tblArticuloCosteo acc1  with(nolock) ");
                            query2.Append(" inner join tblArticuloIdentificado aid1 with(nolock) on aid1.idArticuloCosteo = acc1.id\t  ");
                            query2.Append(" where acc1.IdEmpresa = EM.Id and acc1.IdSucursal =SU.Id and acc1.IdCuentaInventario = CU.Id and acc1.idArticuloServicio = AR.Id  and convert(varchar,acc1.Fecha,112) < '" + fechaM + "' ");
                            query2.Append("   and aid1.id = aid.id  ");
                            query2.Append("  order by acc1.Fecha DESC, acc1.Id DESC  ) as TipodeCambioCompra  ");
                            query2.Append(" ,AR.NombreCorto  ");
                            query2.Append("  from  tblArticuloCosteo  AC ");
                            query2.Append(" inner join tblArticulos  AR on AR.id = AC.idArticuloServicio");
                            query2.Append(" left join tblNiveles LI on LI.id = AR.idLinea");
                            query2.Append(" left join tblLineas li1 on li1.idNivel = LI.id");
                            query2.Append(" left join tblNiveles pa on pa.id = li1.idPadreNivel");
                            query2.Append(" left join tblLineas lipa on lipa.idNivel = pa.id");
                            query2.Append(" left join tblNiveles pa1 on pa1.id = lipa.idPadreNivel");
                            query2.Append(" left join tblLineas lipa1 on lipa1.idNivel = pa1.id");
                            query2.Append(" left join tblNiveles pa2 on pa2.id = lipa1.idPadreNivel");
                            query2.Append(" left join tblLineas lipa2 on lipa2.idNivel = pa2.id");
                            query2.Append(" inner join tblCategoriasArticulos CA on CA.id = AR.idCategoria");
                            query2.Append(" inner join tblEmpresas  EM on EM.id = AC.idEmpresa");
                            query2.Append(" inner join tblSucursales  SU  on SU.id = AC.idSucursal");
                            query2.Append(" inner join tblCuentasInventario AS CU  on CU.id = AC.idCuentaInventario");
                            query2.Append(" inner join tblUnidadesMedida UMU   on UMU.id = AR.idUnidadMedidaUno");
                            query2.Append(" left join  tblUnidadesMedida UMC1  on UMC1.id = AR.idConversion1");
                            query2.Append(" left join  tblUnidadesMedida UMC2  on UMC1.id = AR.idConversion2");
                            query2.Append(" left join  tblUnidadesMedida UMC3  on UMC1.id = AR.idConversion3");
                            query2.Append(" left join  tblUnidadesMedida UMC4  on UMC1.id = AR.idConversion4");
                            query2.Append(" left join  tblProveedores PRO on PRO.id = AR.proveedorAsignado");
                            query2.Append(" inner join tblClasesArticulo CLA on CLA.id = AR.idClase  "); //solo las que no son clase (servicio)
                            query2.Append(" left join tblTiposArticulo TA on TA.id = AR.idTipo   ");
                            query2.Append(" left join tblArticuloIdentificado aid on aid.idArticulo = ac.idArticuloServicio");
                            query2.Append(" and aid.idEmpresa = ac.idEmpresa and aid.idSucursal = ac.idSucursal and aid.idCuentaInventario = ac.idCuentaInventario and aid.fechaSalida is null   ");
                            break;
                        // Provider grouping; the provider columns replace the trailing
                        // placeholders ahead of the per-serie block.
                        case 4:
                            queryAdd = "  group by EM.Clave,EM.Nombre,SU.Clave,SU.Nombre,CU.Clave,CU.Nombre,CA.Clave,CA.Nombre,AR.Clave,AR.Nombre, UMU.Abreviacion, UMC1.Abreviacion, UMC2.Abreviacion, UMC3.Abreviacion, UMC4.Abreviacion ,AR.ValorConversion1 ,AR.ValorConversion2 ,AR.ValorConversion3 ,AR.ValorConversion4, AR.OpcionConversion1, AR.OpcionConversion2, PRO.Clave,PRO.Nombre,AR.Minimo, AR.Maximo, AR.Reorden , AR.Id , EM.Id, SU.Id,CU.Id , aid.serie  ,ar.margenUtilidad , aid.id,AR.NombreCorto    ";
                            queryOrderBy = " order by EM.Clave,EM.Nombre,SU.Clave,SU.Nombre,PRO.Clave,PRO.Nombre,CU.Clave,CU.Nombre,CA.Clave,CA.Nombre,AR.Clave,AR.Nombre ";
                            query2 = new StringBuilder();
                            query2.Append("  select EM.Clave empClave,EM.Nombre emNombre,SU.Clave suclave,SU.Nombre suNombre,CU.Clave cuClave,CU.Nombre cuNombre,");
                            query2.Append("       0 paClave,''        paNombre,                 '',       0  liClave,      ''  liNombre,AR.Clave arClave,AR.Nombre arNombre,");
                            query2.Append("(sum(AC.CantidadCargo)-sum(AC.CantidadAbono)) as existencia, AVG(AC.CostoFinal), sum((AC.CantidadCargo-AC.CantidadAbono)*AC.CostoFinal) as Importe,");
                            query2.Append("     0 as idLinea , UMU.Abreviacion, UMC1.Abreviacion, UMC2.Abreviacion, UMC3.Abreviacion, UMC4.Abreviacion");
                            query2.Append(" ,AR.ValorConversion1 ,AR.ValorConversion2 ,AR.ValorConversion3 ,AR.ValorConversion4, AR.OpcionConversion1,");
                            query2.Append(" AR.OpcionConversion2,CA.Clave caClave,CA.Nombre caNombre,AR.Minimo, AR.Maximo, AR.Reorden , AR.Id, EM.Id, SU.Id,CU.Id,  ");
                            query2.Append(strCostoReposicion);
                            query2.Append(" ,AR.Maximo maximo,AR.Maximo maximo,AR.reOrden reOrden ,em.id,0,PRO.Clave,PRO.Nombre, ");
                            query2.Append(" 0,0,0, aid.serie ,ar.margenUtilidad ");
                            query2.Append(" ,( Select top 1 isnull(  acc1.Costo,0 )   From tblArticuloCosteo acc1   with(nolock) ");
                            query2.Append(" inner join tblArticuloIdentificado aid1 with(nolock) on aid1.idArticuloCosteo = acc1.id \t  ");
                            query2.Append(" where acc1.IdEmpresa = EM.Id and acc1.IdSucursal =SU.Id and acc1.IdCuentaInventario = CU.Id and acc1.idArticuloServicio = AR.Id  and convert(varchar,acc1.Fecha,112) < '" + fechaM + "' ");
                            query2.Append("   and aid1.id = aid.id  ");
                            query2.Append("  order by acc1.Fecha DESC, acc1.Id DESC \t  ) as CostoCompra   ");
                            query2.Append(" ,( Select top 1 isnull(acc1.tipodeCambio,0)  From tblArticuloCosteo acc1  with(nolock) ");
                            query2.Append(" inner join tblArticuloIdentificado aid1 with(nolock) on aid1.idArticuloCosteo = acc1.id\t  ");
                            query2.Append(" where acc1.IdEmpresa = EM.Id and acc1.IdSucursal =SU.Id and acc1.IdCuentaInventario = CU.Id and acc1.idArticuloServicio = AR.Id  and convert(varchar,acc1.Fecha,112) < '" + fechaM + "' ");
                            query2.Append("   and aid1.id = aid.id  ");
                            query2.Append("  order by acc1.Fecha DESC, acc1.Id DESC  ) as TipodeCambioCompra  ");
                            query2.Append(" ,AR.NombreCorto  ");
                            query2.Append(" from  tblArticuloCosteo  AC ");
                            query2.Append(" inner join tblArticulos  AR on AR.id = AC.idArticuloServicio");
                            query2.Append(" left join tblNiveles LI on LI.id = AR.idLinea");
                            query2.Append(" left join tblLineas li1 on li1.idNivel = LI.id");
                            query2.Append(" left join tblNiveles pa on pa.id = li1.idPadreNivel");
                            query2.Append(" left join tblLineas lipa on lipa.idNivel = pa.id");
                            query2.Append(" left join tblNiveles pa1 on pa1.id = lipa.idPadreNivel");
                            query2.Append(" left join tblLineas lipa1 on lipa1.idNivel = pa1.id");
                            query2.Append(" left join tblNiveles pa2 on pa2.id = lipa1.idPadreNivel");
                            query2.Append(" left join tblLineas lipa2 on lipa2.idNivel = pa2.id");
                            query2.Append(" inner join tblCategoriasArticulos CA on CA.id = AR.idCategoria");
                            query2.Append(" inner join tblEmpresas  EM on EM.id = AC.idEmpresa");
                            query2.Append(" inner join tblSucursales  SU  on SU.id = AC.idSucursal");
                            query2.Append(" inner join tblCuentasInventario AS CU  on CU.id = AC.idCuentaInventario");
                            query2.Append(" inner join tblUnidadesMedida UMU   on UMU.id = AR.idUnidadMedidaUno");
                            query2.Append(" left join  tblUnidadesMedida UMC1  on UMC1.id = AR.idConversion1");
                            query2.Append(" left join  tblUnidadesMedida UMC2  on UMC1.id = AR.idConversion2");
                            query2.Append(" left join  tblUnidadesMedida UMC3  on UMC1.id = AR.idConversion3");
                            query2.Append(" left join  tblUnidadesMedida UMC4  on UMC1.id = AR.idConversion4");
                            query2.Append(" left join  tblProveedores PRO on PRO.id = AR.proveedorAsignado");
                            query2.Append(" inner join tblClasesArticulo CLA on CLA.id = AR.idClase  "); //solo las que no son clase (servicio)
                            query2.Append(" left join tblTiposArticulo TA on TA.id = AR.idTipo   ");
                            query2.Append(" left join tblArticuloIdentificado aid on aid.idArticulo = ac.idArticuloServicio");
                            query2.Append(" and aid.idEmpresa = ac.idEmpresa and aid.idSucursal = ac.idSucursal and aid.idCuentaInventario = ac.idCuentaInventario and aid.fechaSalida is null   ");
                            break;
                    }
                }
                #endregion
                #region PROMEDIO
                else
                {
                    // Average-cost family, used when a multi-level line selection is given and
                    // contenido is neither 5 nor 6. It builds a multi-statement T-SQL batch.
                    // query5 fills a table variable with stock per key, query3 fills a second one
                    // with a cost per key, and queryPrimerData ends with the reporting SELECT over
                    // both. The batch aggregates up front, so no GROUP BY is added later, and the
                    // existence filters test EXI.existencia instead of a HAVING.
                    StringBuilder query3 = new StringBuilder();
                    StringBuilder query5 = new StringBuilder();
                    // @fechaFin holds the cut-off as a yyyyMMdd literal that SQL Server converts
                    // to datetime; each date test in the batch compares style-112 strings against
                    // it.
                    query5.Append("   declare @fechaFin datetime; set @fechaFin = '" + fechaM + "'   ");
                    // @tblExistencias keeps one row per empresa, sucursal, account and article,
                    // holding its net quantity before the cut-off with six decimal places. The
                    // nested isnull turns a side whose charges or credits are all NULL into 0.
                    query5.Append("  declare @tblExistencias table(id int identity(1,1),idEmpresa int,idSucursal int,idCuentaInventario int,idArticuloServicio bigint,existencia decimal(18,6));  ");
                    query5.Append("  insert @tblExistencias(idEmpresa,idSucursal,idCuentaInventario,idArticuloServicio,existencia)  ");
                    query5.Append("  select ac.idEmpresa,ac.idSucursal,ac.idCuentaInventario,ac.idArticuloServicio  ");
                    query5.Append("  ,isnull(isnull(sum(ac.cantidadCargo),0)-isnull(sum(ac.cantidadAbono),0),0)  ");
                    query5.Append("  from tblArticuloCosteo ac WITH (NOLOCK)  ");
                    query5.Append("  inner join tblEmpresas empe WITH (NOLOCK) on empe.id = ac.idEmpresa   ");
                    query5.Append("  inner join tblSucursales suce WITH (NOLOCK) on suce.id = ac.idSucursal  ");
                    query5.Append("  inner join tblCuentasInventario cuie   WITH (NOLOCK) on cuie.id = ac.idCuentaInventario      ");
                    query5.Append("  inner join tblArticulos arte WITH (NOLOCK)  on arte.id = ac.idArticuloServicio  ");
                    query5.Append("  left join tblCategoriasArticulos CA WITH (NOLOCK)  on arte.idCategoria = CA.id  ");
                    query5.Append("  left join tblProveedores pro WITH (NOLOCK)  on arte.proveedorAsignado = pro.id  ");
                    query5.Append("  left join tblTiposArticulo ta WITH (NOLOCK)  on arte.idTipo = ta.id  ");
                    query5.Append("  left join tblClasesArticulo cla WITH (NOLOCK)  on arte.idclase = cla.id  ");
                    // The cut-off and the class exclusion are both applied here, before any
                    // grouping, so excluded rows never enter the stock totals.
                    query5.Append("  where CONVERT(varchar,ac.fecha,112)< CONVERT(varchar,@fechaFin,112)\tand  CLA.Clave != 2  ");
                    // queryA adds the empresa, sucursal, account, type, article, provider,
                    // category and name filters built earlier. Each piece opens with ' and ' (or
                    // 'and (' for the first name word), so it must follow this WHERE. Its aliases
                    // empe, suce, cuie, arte, pro, CA and TA exist only in this insert.
                    query5.Append(queryA);
                    query5.Append("  group by ac.idEmpresa,ac.idSucursal,ac.idCuentaInventario,ac.idArticuloServicio   ");
                    // @tblCostoFinal receives one cost per @tblExistencias row; which cost depends
                    // on nombreEmpresa.
                    query3.Append("   declare @tblCostoFinal table(id int identity(1,1),idEmpresa int,idSucursal int,idCuentaInventario int,idArticuloServicio bigint,costoFinal decimal(18,6));  ");
                    // When nombreEmpresa contains a specific company name, the cost is an average
                    // of purchase costs over entries that still hold stock. The work goes through
                    // the global temporary tables ##entradas, ##promedios and ##costoFinal, each
                    // dropped once read, so the batch expects none of them to exist when it
                    // starts. IndexOf here is case- and culture-sensitive, and nombreEmpresa must
                    // not be null.
                    if (nombreEmpresa.IndexOf("GARVEREX NUTRITION") > -1){
                        // ##entradas lists every costeo row, with no date or filter restriction,
                        // together with its entry quantity. That quantity is the charge when
                        // non-zero; otherwise it is the absolute credit when the credit is
                        // negative and the charge zero; otherwise NULL. A row with charge 0 and
                        // credit -3 counts as an entry of 3.
                        query3.Append("   select aco.id, aco.idEmpresa, aco.idSucursal, aco.idCuentaInventario, aco.idArticuloServicio,  (case when aco.cantidadCargo <>  0 then aco.cantidadCargo else (case when (aco.cantidadAbono<0 and aco.cantidadCargo = 0) then abs(aco.cantidadAbono) end ) end) as cantidadCargo, aco.costo,   ");
                        // salidas sums the credits of the rows whose idAfecta points at this entry
                        // and whose date is before the cut-off, i.e. how much of the entry had
                        // been consumed by then.
                        query3.Append("  (select isnull(sum(acosal.cantidadAbono),0)  from tblArticuloCosteo acosal with(nolock)  where idAfecta = aco.id   and CONVERT(varchar,acosal.fecha,112)< CONVERT(varchar,@fechaFin,112)) salidas    ");
                        query3.Append("   into ##entradas from tblArticuloCosteo aco with(nolock) ");
                        query3.Append("   order by aco.idEmpresa, aco.idSucursal, aco.idCuentaInventario, aco.idArticuloServicio, aco.fecha   ");
                        query3.Append("      ");
                        // Totals per key the full quantity of the surviving entries and quantity
                        // times cost; what is summed is the whole entry, not the part left after
                        // salidas.
                        query3.Append("   select ent.idEmpresa, ent.idSucursal , ent.idCuentaInventario, ent.idArticuloServicio, sum(ent.cantidadCargo) cantidad, sum(ent.cantidadCargo*ent.costo) importe    ");
                        query3.Append("   into ##promedios from ##entradas as ent    ");
                        // An entry survives when its quantity exceeds its salidas and its cost is
                        // above 0.01; a NULL quantity fails the test. Example: entries of 10 at 5
                        // with 4 consumed and 6 at 7 with none consumed both survive, giving
                        // cantidad 16 and importe 50 + 42 = 92.
                        query3.Append("   where ( ent.cantidadCargo - ent.salidas ) > 0 and ent.costo > 0.01   ");
                        query3.Append("  group by ent.idEmpresa, ent.idSucursal , ent.idCuentaInventario, ent.idArticuloServicio    ");
                        query3.Append("      ");
                        // The average is importe / cantidad, 92 / 16 = 5.75 in the example. Keys
                        // with non-positive quantity or importe are left out, so the division
                        // never meets zero, and those keys end up with a NULL cost in the insert
                        // below. The join to tblArticulos keeps only keys whose article row
                        // exists.
                        query3.Append("  select prom.idEmpresa, prom.idSucursal , prom.idCuentaInventario, prom.idArticuloServicio, prom.cantidad, prom.importe,isnull(( prom.importe/prom.cantidad),0) costoFinal    ");
                        query3.Append("   into ##costoFinal   ");
                        query3.Append("   from ##promedios as prom inner join tblArticulos art on art.id = prom.idArticuloServicio   ");
                        query3.Append("   where prom.cantidad > 0 and prom.importe > 0    ");
                        query3.Append("      ");
                        // Each temporary table is dropped as soon as the next one has been built
                        // from it; ##costoFinal survives until the insert below has read it.
                        query3.Append("  drop table ##entradas    ");
                        query3.Append("  drop table ##promedios    ");
                        query3.Append("      ");
                        query3.Append("      ");
                        // Fills @tblCostoFinal for every @tblExistencias row, taking the average
                        // computed for the same key, or NULL when the key had no surviving
                        // entries.
                        query3.Append("    insert @tblCostoFinal(idEmpresa,idSucursal,idCuentaInventario,idArticuloServicio,costoFinal)      ");
                        query3.Append("   select exis.idEmpresa, exis.idSucursal, exis.idCuentaInventario, exis.idArticuloServicio,      ");
                        query3.Append("      ");
                        query3.Append("   (select top 1 costoFinal  from ##costoFinal cosf     ");
                        query3.Append("   where cosf.idEmpresa = exis.idEmpresa    ");
                        query3.Append("   and cosf.idSucursal = exis.idSucursal    ");
                        query3.Append("   and cosf.idCuentaInventario = exis.idCuentaInventario    ");
                        query3.Append("   and cosf.idArticuloServicio = exis.idArticuloServicio )   ");
                        query3.Append("   from @tblExistencias exis    ");
                        query3.Append("      ");
                        query3.Append("   drop table ##costoFinal   ");
                    } else {
                        // Otherwise the cost is the CostoFinal of the newest costeo row before the
                        // cut-off for the same key, with ties on date broken by the higher id; a
                        // key with no such row gets NULL.
                        query3.Append("   insert @tblCostoFinal(idEmpresa,idSucursal,idCuentaInventario,idArticuloServicio,costoFinal)  ");
                        query3.Append("   select exis.idEmpresa, exis.idSucursal, exis.idCuentaInventario, exis.idArticuloServicio,  ");
                        query3.Append("   (select top 1 costoFinal  from tblArticuloCosteo aco1  with(nolock)  where aco1.idEmpresa = exis.idEmpresa and aco1.idSucursal = exis.idSucursal and aco1.idCuentaInventario = exis.idCuentaInventario and aco1.idArticuloServicio = exis.idArticuloServicio and (convert(varchar, aco1.fecha,112) <  convert(varchar, @fechaFin,112) )    ");
                        if (nombreEmpresa.IndexOf("FIERRO Y LAMINA") > -1){
                        query3.Append("   order by aco1.fecha desc,  aco1.id desc   )  ");
                    }else {
                        query3.Append("   order by aco1.fecha desc,  aco1.id desc   )  ");
                    }query3.Append("   from @tblExistencias exis  ");
                    }
                    // The batch has already aggregated into the table variables, so no GROUP BY
                    // text follows the final SELECT.
                    queryAdd = "  ";
                    queryPrimerData.Append(query5.ToString());
                    queryPrimerData.Append(query3.ToString());
                    // The reporting SELECT reads from the two table variables, not from
                    // tblArticuloCosteo, and its column order differs from the other families.
                    // After the shared columns come the cost column, provider clave and name, the
                    // provider's special code, the grandparent level (niv2), type clave and name,
                    // and weight in kilos. paClave/paNombre come from niv1, the parent of the
                    // article's line.
                    queryPrimerData.Append(" select EM.Clave empClave,EM.Nombre emNombre,SU.Clave suclave,SU.Nombre suNombre,CU.Clave cuClave,CU.Nombre cuNombre, niv1.clave  paClave, niv1.nombre paNombre,  LI.LineaImpresion, LI.Clave liClave,LI.Nombre liNombre, AR.Clave arClave,AR.Nombre arNombre, ");
                    queryPrimerData.Append(" (EXI.existencia) as existencia,   ");
                    queryPrimerData.Append(" (COO.costoFinal) costoPromedio, ");
                    // Importe is existence times the key's cost, so a NULL cost gives a NULL
                    // Importe; 6 in stock at 5.75 gives 34.5.
                    queryPrimerData.Append(" (EXI.existencia)*COO.CostoFinal as Importe,   ");
                    queryPrimerData.Append(" LI.Id as idLinea , UMU.Abreviacion, UMC1.Abreviacion, UMC2.Abreviacion, UMC3.Abreviacion, UMC4.Abreviacion");
                    queryPrimerData.Append(" ,AR.ValorConversion1 ,AR.ValorConversion2 ,AR.ValorConversion3 ,AR.ValorConversion4, AR.OpcionConversion1,");
                    queryPrimerData.Append(" AR.OpcionConversion2,");
                    queryPrimerData.Append(" ca.clave  caClave,ca.nombre  caNombre,  ");
                    queryPrimerData.Append(" AR.Minimo, AR.Maximo, AR.Reorden , AR.Id, EM.Id, SU.Id,CU.Id,");
                    // With either override flag, the CostoFinal column is the subquery built
                    // earlier, which correlates on EM, SU, CU and AR, aliases this SELECT also
                    // defines. Without a flag, it repeats the table-variable cost.
                    if(usarCostosdeReposicion){
                        queryPrimerData.Append( strCostoReposicion   + ",");
                    }else if(usarCostosdeUltimaCompra){
                        queryPrimerData.Append( strCostoReposicion + ",");

                    }else {
                        queryPrimerData.Append(" (COO.costoFinal) as CostoFinal, ");
                    }
                    queryPrimerData.Append(" PRO.Clave,PRO.Nombre, AR.codigoEspecialProveedor,  ");
                    queryPrimerData.Append(" niv2.clave  paClave2, niv2.nombre paNombre2, ");
                    queryPrimerData.Append(" TA.Clave,TA.Nombre, ");
                    queryPrimerData.Append(" AR.pesoEnKilos    ");
                    // Rows come from @tblExistencias, so each key with any costeo row before the
                    // cut-off appears, including keys whose net stock is 0, unless tipoExistencias
                    // 1 or 2 filters them later.
                    queryPrimerData.Append(" from   @tblExistencias EXI  ");
                    queryPrimerData.Append(" inner join tblArticulos  AR on AR.id = EXI.idArticuloServicio ");
                    // niv1 and niv2 climb two levels above the article's line through
                    // tblLineas.idPadreNivel. lin is the alias that the multi-level conditions in
                    // queryFiltroporTodasLasLineas refer to.
                    queryPrimerData.Append(" left join tblNiveles LI on LI.id = AR.idLinea left join tblLineas lin on lin.idNivel = LI.id   left join tblniveles niv1 on niv1.id = lin.idPadreNivel  ");
                    queryPrimerData.Append(" left join tblLineas lin1 on lin1.idNivel = niv1.id    left join tblniveles niv2 on niv2.id = lin1.idPadreNivel      left join tblLineas lin2 on lin2.idNivel = niv2.id      ");
                    queryPrimerData.Append(" inner join tblCategoriasArticulos CA on CA.id = AR.idCategoria   ");
                    queryPrimerData.Append(" inner join tblEmpresas  EM on EM.id = EXI.idEmpresa ");
                    queryPrimerData.Append(" inner join tblSucursales  SU  on SU.id = EXI.idSucursal  ");
                    queryPrimerData.Append(" inner join tblCuentasInventario AS CU  on CU.id = EXI.idCuentaInventario ");
                    queryPrimerData.Append(" inner join tblUnidadesMedida UMU   on UMU.id = AR.idUnidadMedidaUno left join  tblUnidadesMedida UMC1  on UMC1.id = AR.idConversion1 left join  tblUnidadesMedida UMC2  on UMC1.id = AR.idConversion2 left join  tblUnidadesMedida UMC3  on UMC1.id = AR.idConversion3 left join  tblUnidadesMedida UMC4  on UMC1.id = AR.idConversion4  ");
                    queryPrimerData.Append(" left join  tblProveedores PRO on PRO.id = AR.proveedorAsignado "); 
                    queryPrimerData.Append(" inner join tblClasesArticulo CLA on CLA.id = AR.idClase    "); //solo las que no son clase (servicio)
                    queryPrimerData.Append(" left join tblTiposArticulo TA on TA.id = AR.idTipo   ");
                    queryPrimerData.Append(" inner join @tblCostoFinal COO on EXI.idEmpresa = EXI.idEmpresa and COO.idSucursal = EXI.idSucursal and COO.idCuentaInventario = EXI.idCuentaInventario and COO.idArticuloServicio = EXI.idArticuloServicio   ");
                    // The multi-level line conditions begin with ' and ' and are appended right
                    // after the last join, so here they extend that join's ON clause.
                    queryPrimerData.Append(queryFiltroporTodasLasLineas);
                    // From here on, the average-cost batch goes through the same concatenation as
                    // every other family, via query2.
                    query2 = queryPrimerData;
                    // Only the ORDER BY varies with _orderBy here; the SELECT is the same for all
                    // four values, and a value outside 1 to 4 leaves no ORDER BY.
                    switch (_orderBy)
                    {
                        case 1:
                            queryOrderBy = " order by EM.Clave,EM.Nombre,SU.Clave,SU.Nombre,CU.Clave,CU.Nombre, LI.LineaImpresion,LI.Nombre,AR.Clave,AR.Nombre  ";
                            break;
                        case 2:
                            queryOrderBy = " order by EM.Clave,EM.Nombre,SU.Clave,SU.Nombre,CU.Clave,CU.Nombre, LI.Clave,LI.Nombre,AR.Clave,AR.Nombre ";
                            break;
                        case 3:
                            queryOrderBy = " order by EM.Clave,EM.Nombre,SU.Clave,SU.Nombre,CU.Clave,CU.Nombre,CA.Clave,CA.Nombre,AR.Clave,AR.Nombre ";
                            break;
                        case 4:
                            queryOrderBy = " order by EM.Clave,EM.Nombre,SU.Clave,SU.Nombre,PRO.Clave,PRO.Nombre,CU.Clave,CU.Nombre,CA.Clave,CA.Nombre,AR.Clave,AR.Nombre ";
                            break;
                    }
                    // TraerBlanco marks that query2 is the average-cost batch, so the existence
                    // filters below use a plain condition on EXI.existencia instead of a HAVING on
                    // the sums.
                    TraerBlanco = true;
                }

                #endregion
                // The multi-level line conditions are also appended to the WHERE text; they are
                // always empty when the standard family was built.
                if (! String.IsNullOrEmpty(queryFiltroporTodasLasLineas))
                {
                    queryWhere = queryWhere + queryFiltroporTodasLasLineas;
                }
                // Default result, kept when tipoExistencias is neither 1 nor 2. Its parts follow
                // the order SQL requires: SELECT...FROM, WHERE, GROUP BY, HAVING (still empty
                // here) and ORDER BY.
                string[] arregloLetrass = { query2.ToString(), queryWhere, queryAdd, queryHaving, queryOrderBy };
                orderSalida = string.Concat(arregloLetrass);

                #region tipo1
                // Positive stock only. For the grouped families, a HAVING on the net sum goes
                // between GROUP BY and ORDER BY and the WHERE is kept. For the average-cost batch,
                // the WHERE text is replaced by a bare ' and ' condition on EXI.existencia, since
                // that batch already applied its filters through queryA.
                if (tipoExistencias == 1) {
                    if (TraerBlanco) {
                        queryWhere = " and (EXI.existencia) > 0 ";
                    }else {
                        queryHaving = " having (sum(AC.CantidadCargo)-sum(AC.CantidadAbono)) > 0 ";
                    }
                    orderSalida = query2.ToString() + queryWhere + queryAdd + queryHaving + queryOrderBy;
                }
                #endregion
                #region tipo2
                // Negative stock only, built the same way with the comparison reversed; stock of
                // exactly 0 is excluded by both 1 and 2.
                if (tipoExistencias == 2) {
                    if (TraerBlanco) {
                        queryWhere = " and (EXI.existencia) < 0 ";
                    }else {
                        queryHaving = " having (sum(AC.CantidadCargo)-sum(AC.CantidadAbono)) < 0 ";
                    }
                    orderSalida = query2.ToString() + queryWhere + queryAdd + queryHaving + queryOrderBy;
                }
                #endregion
                // The string goes back to the caller to run; nothing in this method opens a query.
                return orderSalida;
            }
            else {

                // tipoExistencias 3 lists articles whose idClase is 1 and whose net stock in the
                // chosen empresa, sucursal and account is exactly 0. Articles with no costeo rows
                // at all qualify too, because ISNULL turns an empty stock subquery into 0. It
                // reads tblArticulos directly and does not use the criteria, queryA, the cost
                // flags or contenido; queryC serves only as a presence test.
                StringBuilder query2 = new StringBuilder();

                // idSucursal must be non-null here because it is split before any check. With more
                // than one comma-separated clave, the result is a UNION ALL of one SELECT per
                // sucursal, so each sucursal is reported with its own stock rather than a combined
                // total.
                if(idSucursal.Split(',').Length >1)  {
                    string[] arr = idSucursal.Split(',');

                    StringBuilder queryUnion = new StringBuilder();
                    if (arr.Length >1)
                    {
                        for (int i = 0; i < arr.Length; i++)
                        {
                            string x = arr[i];

                            if (i > 0) {
                                queryUnion.Append("   ");
                                queryUnion.Append(" UNION ALL   ");
                                queryUnion.Append("   ");
                            }
                            // Each member is parenthesised and joined by UNION ALL, so rows
                            // repeated across sucursales are all kept; the ORDER BY appended after
                            // the loop applies to the whole union.
                            queryUnion.Append(@"( select  ");                           
                            // Empresa, Sucursal and CuentaInventario are display labels, clave
                            // followed by name, produced by scalar subqueries. Each must match a
                            // single row, so idEmpresa and idCuentaInventario are expected to hold
                            // one clave each.
                            queryUnion.Append(@" (select convert(varchar(3),em.clave)+ ' ' + em.nombre from tblEmpresas em with(nolock) where em.clave in ( " + idEmpresa + @") ) Empresa, ");
                            queryUnion.Append(@" (select convert(varchar(3),su.clave)+ ' ' + su.nombre from tblSucursales su with(nolock) inner join tblEmpresas empsuc with(nolock) on empsuc.id = su.idEmpresa where su.clave in ("+x+@") and empsuc.clave in ( " + idEmpresa + @")  ) Sucursal, ");
                            queryUnion.Append(@" (select convert(varchar(4),ci.clave)+ ' ' + ci.nombre from tblCuentasInventario ci with(nolock) where ci.clave  in ( " + idCuentaInventario + @")  ) CuentaInventario, ");
                            queryUnion.Append(@" lin.lineaImpresion linimp,lin.nombre linnombre,art.clave Artclave, art.nombre artNombre ,art.minimo, art.maximo,art.reOrden, ca.clave caClave, ca.nombre caNombre, prv.clave proClave, prv.nombre proNombre,");
                            // Stock for one article at the current sucursal x: charges minus
                            // credits over its costeo rows for the given empresa, sucursal and
                            // account claves. ISNULL turns no rows into 0.
                            queryUnion.Append(@" ISNULL((select (ISNULL(sum(ac.cantidadCargo),0)-ISNULL(sum(cantidadAbono),0)) from tblArticuloCosteo ac  with(nolock) inner join tblEmpresas emp1 with(nolock) on emp1.id = ac.idEmpresa ");
                            queryUnion.Append(@" inner join tblSucursales suc1 with(nolock) on suc1.id = ac.idSucursal ");
                            queryUnion.Append(@" inner join tblCuentasInventario cui1 with(nolock) on cui1.id = ac.idCuentaInventario ");
                            queryUnion.Append(@" where ac.idArticuloServicio = art.id");
                            queryUnion.Append(@" and emp1.clave  in (" + idEmpresa + @") and suc1.clave  in (" + x + @")  and cui1.clave  in (" + idCuentaInventario + @") ");
                            queryUnion.Append(@"  group by ac.idEmpresa, ac.idSucursal,ac.idCuentaInventario ),0) as existencia  ");
                            queryUnion.Append(@" ,art.codigoEspecialProveedor  ");
                            // Articles are the driving table. Line, parent line (lin1, only when a
                            // parent exists), category, provider, type and the article's own
                            // empresa and sucursal are all optional left joins.
                            queryUnion.Append(@" from tblArticulos art with(nolock)  left join tblNiveles lin  with(nolock) on lin.id = art.idLinea   left join tblLineas lna1 with(nolock) on lna1.idNivel = lin.id   left join tblNiveles lin1 with(nolock) on lin1.id = lna1.idPadreNivel and lna1.idPadreNivel is not null ");
                            queryUnion.Append(@" left join tblCategoriasArticulos ca with(nolock) on ca.id = art.idCategoria ");
                            queryUnion.Append(@" left join tblProveedores prv with(nolock) on prv.id = art.proveedorAsignado  ");
                            queryUnion.Append(@"  left join tblTiposArticulo TA with(nolock) on TA.id = ART.idTipo   ");
                            queryUnion.Append(@" left join tblEmpresas artEmp with(nolock) on artEmp.id = art.idEmpresa  ");
                            queryUnion.Append(@" left join tblSucursales artSuc with(nolock) on artSuc.id = art.idSucursal ");
                            // When an empresa or sucursal filter was given, only articles
                            // registered to the selected sucursal, or to the sucursal it is
                            // related to, are listed. Both sides map a sucursal to its
                            // idRelacionSucursal when that is set and non-zero, and to its own id
                            // otherwise. The empresa lookup uses clave = idEmpresa, so a single
                            // empresa clave is expected.
                            if (! string.IsNullOrEmpty(queryC)) {
                                queryUnion.Append(@" where " +
                               " (case when isnull(artSuc.idRelacionSucursal,0) = 0  then  artSuc.id else artSuc.idRelacionSucursal  end) = (select " +
                               " (case when isnull(sucSeleccion.idRelacionSucursal,0) = 0  then  sucSeleccion.id else sucSeleccion.idRelacionSucursal  end)" +
                               " from tblSucursales sucSeleccion with(nolock)" +
                              " where sucSeleccion.Clave IN ( " + x + @" ) and " +
                               " sucSeleccion.idEmpresa = (select id from tblEmpresas with(nolock) where clave = " + idEmpresa + @" ))" +
                               " and art.idClase = 1    ");
                            }else {
                                 // With neither filter, articles with idClase 1 from any sucursal
                                 // qualify.
                                 queryUnion.Append(@" where art.idClase = 1    ");
                            }
                            // Provider, category and type claves are spliced as IN lists, in the
                            // same form the stock report uses.
                            if (!string.IsNullOrEmpty(proveedorAsignado))
                            {
                                queryUnion.Append(@" and prv.Clave in ("+ proveedorAsignado + ") ");
                            }
                            if (!String.IsNullOrEmpty(idCategoria))
                            {
                                queryUnion.Append(@" and ca.Clave in ( " + idCategoria + @")");
                            }
                             if (!string.IsNullOrEmpty(tipoArticulo))
                            {
                                queryUnion.Append(@" and TA.Clave in ( " + tipoArticulo + @")");
                            }
                            // The name is matched as one substring, with quotes doubled, not word
                            // by word as in queryA, so 'tornillo acero' needs those two words
                            // adjacent and in that order.
                            if (!string.IsNullOrEmpty(nombreArticulo))
                            {
                                queryUnion.Append(@" and art.Nombre like ('%" + nombreArticulo.Replace("'", "''") + @"%')");
                            }
                             // The article clave is an exact match on the whole argument, even
                             // when idArticulo holds a comma list that the stock report would read
                             // as ids.
                             if (!string.IsNullOrEmpty(idArticulo))
                            {
                                queryUnion.Append(@" and art.Clave = ('" + idArticulo.Replace("'", "''") + @"')");
                            }
                             if (! string.IsNullOrEmpty(linea))
                            {
                                 // linea filters on lin1, the parent of the article's line, and
                                 // subLinea on lin, the article's line itself.
                                 queryUnion.Append(@" and  lin1.Clave in (" + linea + @")");
                            }
                             if (! string.IsNullOrEmpty(subLinea))
                            {
                                  queryUnion.Append(@" and  lin.Clave in (" + subLinea+ @")");
                            }
                            // Repeats the stock computation of the existencia column inside the
                            // WHERE so that only zero-stock articles remain; articles with
                            // positive or negative stock are dropped.
                            queryUnion.Append(@" and ISNULL((select (ISNULL(sum(ac.cantidadCargo),0)-ISNULL(sum(cantidadAbono),0))");
                            queryUnion.Append(@"   from tblArticuloCosteo ac with(nolock) ");
                            queryUnion.Append(@" inner join tblEmpresas emp2 with(nolock) on emp2.id = ac.idEmpresa  ");
                            queryUnion.Append(@" inner join tblSucursales suc2 with(nolock) on suc2.id = ac.idSucursal  ");
                            queryUnion.Append(@" inner join tblCuentasInventario cui2 with(nolock) on cui2.id = ac.idCuentaInventario   ");
                              queryUnion.Append(@" where ac.idArticuloServicio = art.id");
                            queryUnion.Append(@" and emp2.clave in (" + idEmpresa + @") and suc2.clave in (" + x + @")  and cui2.clave  in (" + idCuentaInventario + @")   ");
                            queryUnion.Append(@" group by ac.idEmpresa, ac.idSucursal,ac.idCuentaInventario ),0) = 0 ");
                            queryUnion.Append(@" ) ");
                            
                        }
                        // The union is sorted by the Empresa and Sucursal labels first, then by
                        // the grouping chosen by _orderBy; a value outside 1 to 4 appends no ORDER
                        // BY.
                        switch (_orderBy)
                        {
		                    case 1:
                               queryUnion.Append(@" order by empresa,sucursal, lin.lineaImpresion,art.Clave,art.Nombre ");
			                            break;
	                            case 2:
                                    queryUnion.Append(@" order by  empresa,sucursal,lin.Clave,art.Clave,art.Nombre ");
    	                            break;
		                    case 3:
                                queryUnion.Append(@" order by empresa,sucursal, ca.Clave,art.Clave,art.Nombre ");
			                            break;
	                            case 4:
                                   queryUnion.Append(@" order by  empresa,sucursal, prv.Clave,ca.Clave,art.Clave,art.Nombre ");
    	                            break;          
                            }
                        // Returns the union text; the inner length test above always holds here,
                        // since the outer condition already required more than one clave.
                        return queryUnion.ToString();
                    }
                }else {
                    // Single sucursal, i.e. a value without commas: the same query as one union
                    // member, with idSucursal spliced whole into each IN clause.
                    query2.Append(@" select  ");
                    query2.Append(@" (select convert(varchar(3),em.clave)+ ' ' + em.nombre from tblEmpresas em with(nolock) where em.clave in ( " + idEmpresa + @") ) Empresa, ");
                    query2.Append(@" (select convert(varchar(3),su.clave)+ ' ' + su.nombre from tblSucursales su with(nolock) inner join tblEmpresas empsuc with(nolock) on empsuc.id = su.idEmpresa where su.clave in (" + idSucursal + @") and empsuc.clave in ( " + idEmpresa + @")  ) Sucursal, ");
                    query2.Append(@" (select convert(varchar(4),ci.clave)+ ' ' + ci.nombre from tblCuentasInventario ci with(nolock) where ci.clave  in ( " + idCuentaInventario + @")  ) CuentaInventario, ");
                    query2.Append(@" lin.lineaImpresion linimp,lin.nombre linnombre,art.clave Artclave, art.nombre artNombre ,art.minimo, art.maximo,art.reOrden, ca.clave caClave, ca.nombre caNombre, prv.clave proClave, prv.nombre proNombre,");
                    query2.Append(@" ISNULL((select (ISNULL(sum(ac.cantidadCargo),0)-ISNULL(sum(cantidadAbono),0)) from tblArticuloCosteo ac  with(nolock) inner join tblEmpresas emp1 with(nolock) on emp1.id = ac.idEmpresa  ");
                    query2.Append(@" inner join tblSucursales suc1 with(nolock) on suc1.id = ac.idSucursal  ");
                    query2.Append(@" inner join tblCuentasInventario cui1 with(nolock) on cui1.id = ac.idCuentaInventario  ");
                    query2.Append(@" where ac.idArticuloServicio = art.id");
                    query2.Append(@" and emp1.clave  in (" + idEmpresa + @") and suc1.clave  in (" + idSucursal + @")  and cui1.clave  in (" + idCuentaInventario + @") ");
                    query2.Append(@"  group by ac.idEmpresa, ac.idSucursal,ac.idCuentaInventario ),0) as existencia  ");
                    query2.Append(@" ,art.codigoEspecialProveedor  ");
                    query2.Append(@" from tblArticulos art with(nolock)  left join tblNiveles lin with(nolock) on lin.id = art.idLinea   left join tblLineas lna1 with(nolock) on lna1.idNivel = lin.id   left join tblNiveles lin1  with(nolock) on lin1.id = lna1.idPadreNivel and lna1.idPadreNivel is not null ");
                    query2.Append(@" left join tblCategoriasArticulos ca with(nolock) on ca.id = art.idCategoria ");
                    query2.Append(@" left join tblProveedores prv with(nolock) on prv.id = art.proveedorAsignado  ");
                    query2.Append(@"  left join tblTiposArticulo TA with(nolock) on TA.id = ART.idTipo   ");
                    query2.Append(@" left join tblEmpresas artEmp with(nolock) on artEmp.id = art.idEmpresa  ");
                    query2.Append(@" left join tblSucursales artSuc with(nolock) on artSuc.id = art.idSucursal ");
                    // Same branch-relation rule as in the union, except that TOP 1 takes the first
                    // mapping should the sucursal subquery match several rows.
                    if (! string.IsNullOrEmpty(queryC)) {
                        query2.Append(@" where " +
                       " (case when isnull(artSuc.idRelacionSucursal,0) = 0  then  artSuc.id else artSuc.idRelacionSucursal  end) = (select TOP 1" +
                       " (case when isnull(sucSeleccion.idRelacionSucursal,0) = 0  then  sucSeleccion.id else sucSeleccion.idRelacionSucursal  end) " +
                       " from tblSucursales sucSeleccion with(nolock)" +
                      " where sucSeleccion.Clave IN ( " + idSucursal + @" ) and " +
                       " sucSeleccion.idEmpresa = (select id " +
                       " from tblEmpresas with(nolock) where clave = " + idEmpresa + @" ))" +
                       " and art.idClase = 1    ");
                    }else {
                         query2.Append(@" where art.idClase = 1    ");
                    }
                            if (!string.IsNullOrEmpty(proveedorAsignado))
                            {
                                query2.Append(@" and prv.Clave in ("+ proveedorAsignado + ") ");
                            }
                            if (!String.IsNullOrEmpty(idCategoria))
                            {
                                query2.Append(@" and ca.Clave in ( " + idCategoria + @")");
                            }
                             if (!string.IsNullOrEmpty(tipoArticulo))
                            {
                                query2.Append(@" and TA.Clave in ( " + tipoArticulo + @")");
                            }
                            if (!string.IsNullOrEmpty(nombreArticulo))
                            {
                                query2.Append(@" and art.Nombre like ('%" + nombreArticulo.Replace("'", "''") + @"%')");
                            }
                             if (!string.IsNullOrEmpty(idArticulo))
                            {
                                query2.Append(@" and art.Clave = ('" + idArticulo.Replace("'", "''") + @"')");
                            }
                             if (! string.IsNullOrEmpty(linea))
                            {
                                query2.Append(@" and  lin1.Clave in (" + linea+ @")");
                            }
                              if (! string.IsNullOrEmpty(subLinea))
                            {
                                  query2.Append(@" and  lin.Clave in (" + subLinea+ @")");
                            }
                    // Zero-stock condition, computed exactly as the existencia column above.
                    query2.Append(@" and ISNULL((select (ISNULL(sum(ac.cantidadCargo),0)-ISNULL(sum(cantidadAbono),0))");
                    query2.Append(@"  from tblArticuloCosteo ac with(nolock) ");
                       query2.Append(@" inner join tblEmpresas emp2 with(nolock) on emp2.id = ac.idEmpresa  ");
                              query2.Append(@" inner join tblSucursales suc2 with(nolock) on suc2.id = ac.idSucursal  ");
                                    query2.Append(@" inner join tblCuentasInventario cui2 with(nolock) on cui2.id = ac.idCuentaInventario   ");
                    query2.Append(@" where ac.idArticuloServicio = art.id");
                          query2.Append(@" and emp2.clave in (" + idEmpresa + @") and suc2.clave in (" + idSucursal + @")  and cui2.clave  in (" + idCuentaInventario + @")   ");
                                query2.Append(@" group by ac.idEmpresa, ac.idSucursal,ac.idCuentaInventario ),0) = 0 ");
                
                    // Without the union, the ORDER BY omits the empresa and sucursal labels, since
                    // only one sucursal is listed.
                    switch (_orderBy)
                    {
		                    case 1:
                               query2.Append(@" order by lin.lineaImpresion,art.Clave,art.Nombre ");
			                            break;
	                            case 2:
                                    query2.Append(@" order by lin.Clave,art.Clave,art.Nombre ");
    	                            break;
		                    case 3:
                                query2.Append(@" order by ca.Clave,art.Clave,art.Nombre ");
			                            break;
	                            case 4:
                                   query2.Append(@" order by prv.Clave,ca.Clave,art.Clave,art.Nombre ");
    	                            break;          
                    }
                    // Returns the single-sucursal zero-stock query.
                    return query2.ToString();
    
                }
                
            }
            // Satisfies the compiler's rule that every path returns a value; the branches above
            // return before reaching this line.
            return "";
        }
    }
}
