/*
 * Builds T-SQL text for two sales-delivery reports and returns it as a string without executing
 * it. The first query lists sale document lines still waiting for delivery, or flagged
 * esResguardo. For each line it adds the quantity already delivered by documents that reference
 * it, and a last purchase cost that a batch resolves through two global temporary tables. The
 * second query pairs each original document line with the referencing documents of type clave 21
 * and their costing rows. Both methods record the user's filter strings as restrictions on an
 * NHibernate criteria from the current session, then paste the criteria's text into the WHERE
 * clause. Date bounds sit beside it as yyyyMMdd literals, with the final date moved one day
 * forward.
 */
using System;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using System.Text;
using System.Collections.Generic;
using System.Collections;
using SuperADMINISTRADOR.Core.DataInterfaces;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Util;
using VelleLio.Base;

namespace SuperADMINISTRADOR.Data
{
	public partial class ArticuloCosteoDAO: GenericNHibernateDAO<ArticuloCosteo, Int64>, IArticuloCosteoDAO
	{

        /// <summary>
        /// Returns a whole batch: it creates ##costoFinal and ##costoUltimo, selects one row per
        /// matching sale detail line, then drops both tables. The bool and int switches choose
        /// between the pending and esResguardo sets, between a closed date range and everything up
        /// to the final date, and among fixed ORDER BY lists.
        /// </summary>
        public string ObtenerQueryParaListadePendientesPorEntregar(string fechaInicial, string fechaFinal, string idEmpresa, string idSucursal, string idCuentaInventario, string linea, string subLinea, string conceptoVenta, string categoriaArticulo, string claveCliente, string claveTipoComprobante, string serieComprobantes, string folioComprobantes, string idArticulo, bool asc = true, bool _unSoloTotal = false, string porcentaje = "", bool unSoloRango = false, int ordenadoPrimeroPor = 0, int ordenadoDespuesPor1 = 0, int ordenadoDespuesPor2 = 0, bool esResguardo = false, string claveTipoComprobanteSalida = "21")
        {
            List<ArticuloCostoVentaAcumulado> listArticuloCostoVentaAcumulado = new List<ArticuloCostoVentaAcumulado>();
            List<object> paramList = new List<object>();
            ArrayList listaDeCostos = new ArrayList();

            // Convert.ToDateTime parses with the current culture and throws FormatException on
            // text it cannot read, so a bad date fails before any SQL is built.
            DateTime fechaInicialAux = Convert.ToDateTime(fechaInicial);
            // yyyyMMdd is the same shape SQL Server style 112 produces in convert(varchar, ...,
            // 112) below, so the text comparisons order chronologically.
            string fechaInicialFormato = fechaInicialAux.ToString("yyyyMMdd");

            DateTime fechaFinalAux = Convert.ToDateTime(fechaFinal);
            // One day is added because every test below uses strict less-than: for a final date D
            // the bound is D+1, so a document emitted at any hour of D passes and one from D+1
            // does not.
            string fechaFinalFormato = fechaFinalAux.AddDays(1).ToString("yyyyMMdd");

            string criterioFormato = string.Empty;

            // The criteria only collects restrictions; it is never listed, and its text is what
            // later reaches the SQL.
            ICriteria criteria = _sf.GetCurrentSession().CreateCriteria(typeof(ArticuloCosteo));            

            // Extra AND clauses for the ##costoFinal extraction only. It starts as a space so it
            // can follow 'CostoFinal <> 0' directly, and only the company, branch, inventory
            // account and article filters feed it.
            var selecionar = " ";

            if (!string.IsNullOrEmpty(idEmpresa))
            {
                // Each of these filters goes to two places: to the criteria under the alias of the
                // main select (V) and to selecionar under the ac1 alias of the cost extraction.
                // This keeps both parts of the batch on the same set of companies.
                GenerarExpressionRangos("V.IdEmpresa", idEmpresa, criteria, false);
                selecionar += " and ac1.idempresa in (" + FiltrarListaNumerica(idEmpresa) + ")  ";
            }

            if (!string.IsNullOrEmpty(idSucursal))
            {
                GenerarExpressionRangos("V.IdSucursal", idSucursal, criteria, false);
                selecionar += " and ac1.idSucursal in (" + FiltrarListaNumerica(idSucursal) + ")  ";
            }

            if (!string.IsNullOrEmpty(idCuentaInventario))
            {
                GenerarExpressionRangos("V.IdCuentaInventario", idCuentaInventario, criteria, false);
                selecionar += " and ac1.idCuentaInventario in (" + FiltrarListaNumerica(idCuentaInventario) + ")  ";
            }

            // Line, sub-line and concept filters go to the criteria only. PA and CES are
            // left-joined in the main select, so a filter on them in WHERE also drops rows where
            // they are NULL.
            if (!string.IsNullOrEmpty(linea))  {
                GenerarExpressionRangos("PA.Clave", linea, criteria, false);
            }

            if (!string.IsNullOrEmpty(subLinea))  {
                GenerarExpressionRangos("LI.Clave", subLinea, criteria, false);
            }

            if (!string.IsNullOrEmpty(conceptoVenta))  {
                GenerarExpressionRangos("CES.Clave", conceptoVenta, criteria, false);
            }

            // The same article ids are tested against AR.id in the main select and against
            // ac1.idArticuloServicio in the cost extraction.
            if (!string.IsNullOrEmpty(idArticulo))  {
                GenerarExpressionRangosInt64("AR.id", idArticulo, criteria);
                selecionar += " and ac1.idArticuloServicio in (" + FiltrarListaNumerica(idArticulo) + ")  ";
            }
            // Category, client, document type and folio use the Int64 variant of the range helper;
            // serie is handled separately after the criteria text is taken.
            if (!string.IsNullOrEmpty(categoriaArticulo))
            {
                GenerarExpressionRangosInt64("CAT.clave", categoriaArticulo.ToString(), criteria);
            }
            if (!string.IsNullOrEmpty(claveCliente))
            {
                GenerarExpressionRangosInt64("CL.clave", claveCliente, criteria);
            }
            if (!string.IsNullOrEmpty(claveTipoComprobante)) {
                GenerarExpressionRangosInt64("TCV.clave", claveTipoComprobante, criteria);
            }

            if (!string.IsNullOrEmpty(folioComprobantes)) {
                GenerarExpressionRangosInt64("V.Folio", folioComprobantes, criteria);
            }

            // The restrictions are turned into text and later placed after WHERE. Every property
            // path passed above must therefore be a valid alias.column of the SQL built below.
            criterioFormato = criteria.ToString();
            // The serie is added as a quoted literal with each single quote doubled, so A'B
            // becomes 'A''B'. The leading 'and' is written only when the criteria already produced
            // text.
            if (!string.IsNullOrEmpty(serieComprobantes)) {
                if (!string.IsNullOrEmpty(criterioFormato))
                    criterioFormato += " and V.Serie = '" + serieComprobantes.Replace("'", "''") + "'  ";
                else
                    criterioFormato += "  V.Serie = '" + serieComprobantes.Replace("'", "''") + "'  ";
            }            

            string queryOptimoCosto = string.Empty;
            string queryOptimoCostoPartes = "";

            // Both variants require AR.idClase = 1 and no cancellation date. esResguardo keeps
            // documents flagged esResguardo; otherwise documents whose seEntregoMercancia is 0 are
            // kept, with ISNULL reading a null flag as 0.
            if (esResguardo)
                queryOptimoCostoPartes = " where  AR.idClase = 1 AND ISNULL(V.esResguardo,0) = 1  and V.fechaCancelacion is null ";
            else
                queryOptimoCostoPartes = " where  AR.idClase = 1 AND ISNULL(V.seEntregoMercancia,0) = 0  and V.fechaCancelacion is null ";

            // An explicit null or empty argument falls back to the same "21" as the parameter
            // default. The value is the list of document type claves counted as deliveries in
            // Entregada.
            if (string.IsNullOrEmpty(claveTipoComprobanteSalida))
                claveTipoComprobanteSalida = "21";

            // With unSoloRango, both the listed documents and the deliveries summed in Entregada
            // must fall in [start, final+1). Without it only the upper bound applies, so
            // everything emitted up to the final date is included.
            if (unSoloRango)
            {
                queryOptimoCostoPartes += " and  convert(varchar,V.fechaEmision,112) >= '" + fechaInicialFormato + "' and convert(varchar,V.fechaEmision,112) < '" + fechaFinalFormato + "'";
                // Entregada sums cantidad1 over non-cancelled documents of the listed type claves
                // whose serieDocumentoCopia and folioDocumentoCopia point at the outer V, for the
                // same article. With no such rows SUM yields NULL, not 0.
                queryOptimoCosto = "  (select SUM(cantidad1)  from tblDocumentosVentasEmitidosDetalle vdr  with(nolock)  inner join tblDocumentosVentasEmitidos vr with(nolock) on vr.id = vdr.idDocumentoVentaEmitido  inner join tblTiposComprobantesVentas tcvr with(nolock) on  tcvr.id = vr.idDocumentoVenta       where convert(varchar,vr.fechaEmision,112) >= '" + fechaInicialFormato + "' and convert(varchar,vr.fechaEmision,112) < '" + fechaFinalFormato + "' and vr.serieDocumentoCopia = v.serie and vr.folioDocumentoCopia = v.folio and   vdr.idArticulo = vd.idArticulo and   tcvr.clave in (" + FiltrarListaNumerica(claveTipoComprobanteSalida) + ")    and vr.fechaCancelacion is null ) as Entregada  ";
            }                
            else
            {
                queryOptimoCostoPartes += "  and convert(varchar,V.fechaEmision,112) < '" + fechaFinalFormato + "'";
                queryOptimoCosto = "  (select SUM(cantidad1)  from tblDocumentosVentasEmitidosDetalle vdr  with(nolock)  inner join tblDocumentosVentasEmitidos vr with(nolock) on vr.id = vdr.idDocumentoVentaEmitido    inner join tblTiposComprobantesVentas tcvr with(nolock) on  tcvr.id = vr.idDocumentoVenta   where convert(varchar,vr.fechaEmision,112) < '" + fechaFinalFormato + "' and vr.serieDocumentoCopia = v.serie and vr.folioDocumentoCopia = v.folio and   vdr.idArticulo = vd.idArticulo and  tcvr.clave in (" + FiltrarListaNumerica(claveTipoComprobanteSalida) + ")   and vr.fechaCancelacion is null ) as Entregada  ";
            }
                
            // criterioFormato already contains the serie clause when one was given, so a single '
            // and ' joins all user filters to the base conditions.
            if (!string.IsNullOrEmpty(criterioFormato))
                queryOptimoCostoPartes += " and " + criterioFormato;

            var queryParaOrdenar = string.Empty;            
            var queryParaAgruparForAvg = string.Empty;
            var queryParaAgruparForOrder1 = string.Empty;
            var queryParaAgruparForOrder2 = string.Empty;
            var queryParaAgruparForOrder3 = string.Empty;

            // Value 1 sorts by company and branch first; ordenadoDespuesPor1 = 1 adds the
            // inventory account; any other value adds nothing. These lists end with a comma, so a
            // valid ORDER BY needs one of the ordenadoDespuesPor2 lists after them.
            if (ordenadoPrimeroPor == 1)
                queryParaOrdenar = " EM.Clave,EM.Nombre,SU.Clave,SU.Nombre,SU.Id, ";

            if (ordenadoDespuesPor1 == 1)
                queryParaOrdenar += " CU.Clave,CU.Nombre, ";

            // ordenadoDespuesPor2 values 1 to 6 pick the tail: print line, line clave, category,
            // client then print line, client then category, or client alone. Each ends with date,
            // serie, folio, article and detail id, so the lines of one document stay together.
            if (ordenadoDespuesPor2 == 1)
                queryParaOrdenar += " LI.LineaImpresion,V.fechaEmision, V.Serie,V.Folio ,VD.IdArticulo, VD.Id ";
            if (ordenadoDespuesPor2 == 2)
                queryParaOrdenar += "  LI.Clave, V.fechaEmision, V.Serie,V.Folio ,VD.IdArticulo,  VD.Id ";
            if (ordenadoDespuesPor2 == 3)
                queryParaOrdenar += " CAT.clave,V.fechaEmision, V.Serie,V.Folio ,VD.IdArticulo,  VD.Id  ";
            if (ordenadoDespuesPor2 == 4)
                queryParaOrdenar += " CL.Clave,LI.LineaImpresion,V.fechaEmision, V.Serie,V.Folio ,VD.IdArticulo,  VD.Id ";
            if (ordenadoDespuesPor2 == 5)
                queryParaOrdenar += " CL.Clave, CAT.clave,V.fechaEmision, V.Serie,V.Folio ,VD.IdArticulo,  VD.Id  ";
            if (ordenadoDespuesPor2 == 6)
                queryParaOrdenar += " CL.Clave,V.fechaEmision, V.Serie,V.Folio,VD.IdArticulo,  VD.Id ";

            // The queryParaAgruparFor* strings stay empty in this method, so only queryParaOrdenar
            // decides whether 'order by' is emitted. For example, ordenadoDespuesPor2 = 3 alone
            // gives 'order by  CAT.clave,V.fechaEmision, ...'.
            if ((queryParaOrdenar + queryParaAgruparForAvg + queryParaAgruparForOrder1 + queryParaAgruparForOrder2 + queryParaAgruparForOrder3).Length > 0)
                queryParaOrdenar = "order by " + queryParaOrdenar + queryParaAgruparForAvg + queryParaAgruparForOrder1 + queryParaAgruparForOrder2 + queryParaAgruparForOrder3;

            var VerQueryOptimoSoloPrimeraConsulta = true;

            var queryOptimoStringBuilder = string.Empty;
            var queryOptimo = new StringBuilder();
            if (!VerQueryOptimoSoloPrimeraConsulta)
            {
                var queryParaAgruparForCostoFinal = " (Select top 1 costoFinal  from tblArticuloCosteo AC1 with(nolock)  inner join tblMovimientosInventariosDetalle MIDA1 with(nolock) on MIDA1.id = AC1.idMovimientoInventarioDetalle   inner join tblConceptoEntradaSalida CES1 with(nolock) on CES1.id = MIDA1.idConceptoEntradaSalida   where AC1.CostoFinal <> 0 and  AC1.idEmpresa = EM.id  and AC1.idArticuloServicio = AR.id and AC1.idCuentaInventario = AR.idCuentaSAInventario    order by (case when ac1.idSucursal = SU.id then 0 else (case when AC1.idSucursal <> su.id Then 1 else (case when ac1.idEmpresa <> EM.id then 3 end ) end ) end ) , AC1.fecha Desc  )  as CostoUltimaCompra ";
                var queryParaGroupBy = " ";
                queryOptimoStringBuilder = " select EM.Clave,EM.Nombre,EM.Id,SU.Clave,SU.Nombre,SU.Id,CU.Clave,CU.Nombre,CU.Id,PA.Clave,PA.Nombre, LI.LineaImpresion, LI.Clave,LI.Nombre, AR.Clave,AR.Nombre,AR.Id,MIDA.Id,  (AC.CantidadAbono+AC.cantidadCargo) as Cantidad, (AC.Costo*(AC.CantidadAbono+AC.cantidadCargo)) as CostoAVG, (AC.Costo) as CostoUnitario, (AC.Costo*(AC.CantidadAbono+AC.cantidadCargo)) as CostoVenta, V.fechaEmision, VD.Cantidad1,VD.UnidadMedida1Nombre, VD.SubTotalAntesIva, CES.Clave, CES.Id, CES.Nombre, V.fechaEmision, V.serie, V.Folio, " + queryOptimoCosto + ",  VD.PrecioBase ,0, CAT.clave, CAT.nombre,VD.descripcion ,CL.clave, CL.nombre, TCV.clave, TCV.nombre,VD.ImporteRestanteEntregar  , " + queryParaAgruparForCostoFinal + " from tblDocumentosVentasEmitidosDetalle VD   with(nolock)  inner join tblDocumentosVentasEmitidos V with(nolock) on V.id = VD.idDocumentoVentaEmitido    inner join tblClientes CL with(nolock) on CL.id = V.idCliente    inner join tblTiposComprobantesVentas TCV with(nolock) on TCV.id = V.idDocumentoVenta     inner join tblEmpresas EM with(nolock) on EM.id = V.idEmpresa      inner join tblSucursales SU with(nolock) on SU.id = V.idSucursal    inner join tblArticulos AR with(nolock) on AR.id = VD.idArticulo   inner join tblNiveles LI with(nolock) on LI.id = AR.idLinea    inner join tblLineas   L with(nolock) on L.idNivel = AR.idLinea    left join tblNiveles PA with(nolock) on PA.id = L.idPadreNivel    left join tblMovimientosInventariosDetalle MIDA with(nolock) on MIDA.idComprobanteVentaDetalle = VD.id    left join tblArticuloCosteo AC  with(nolock) on AC.idMovimientoInventarioDetalle = MIDA.id   left join tblCuentasInventario CU with(nolock) on CU.id = AC.idCuentaInventario    left join tblConceptoEntradaSalida CES with(nolock) on CES.id = MIDA.idConceptoEntradaSalida    left join tblCategoriasArticulos CAT with(nolock) on CAT.id = AR.idCategoria  " + queryOptimoCostoPartes + queryParaGroupBy + queryParaAgruparForAvg + queryParaOrdenar;
            }
            else
            {                
                // @tblCostoFinal receives one resolved cost per row of ##costoFinal; the identity
                // column only numbers the rows.
                queryOptimo.Append(" declare @tblCostoFinal table(id int identity(1,1),idEmpresa int,idSucursal int,idCuentaInventario int,idArticuloServicio bigint,costoFinal decimal(18,6));    ");
                queryOptimo.Append(" declare  @fechaFin datetime  ");
                // @fechaFin is the day after the final date, the same exclusive bound as the main
                // filter, so costs dated after the report period are not picked.
                queryOptimo.Append(" set @fechaFin = '" + fechaFinalFormato + "'  ");

                // SELECT INTO creates ##costoFinal from every non-zero costing row of the filtered
                // companies, branches, accounts and articles. SELECT INTO fails if the table
                // already exists, and ## tables are visible to all sessions, so the drops at the
                // end of the batch must have run before this text is executed again.
                queryOptimo.Append(" Select AC1.idEmpresa, AC1.idSucursal, ac1.idCuentaInventario,AC1.idArticuloServicio, ac1.costoFinal into ##costoFinal   ");
                // The inner joins to tblEmpresas and tblSucursales keep only costing rows whose
                // company and branch rows exist.
                queryOptimo.Append("  from  tblArticuloCosteo AC1  inner join tblEmpresas empi on empi.id = AC1.idEmpresa inner join tblSucursales suci on suci.id = ac1.idSucursal  ");
                queryOptimo.Append("   where AC1.CostoFinal <> 0  " + selecionar);
                queryOptimo.Append("   order by AC1.idEmpresa, AC1.idSucursal, ac1.idCuentaInventario,AC1.idArticuloServicio , AC1.fecha Desc   ");
                queryOptimo.Append("   ");

                // For every row of ##costoFinal, the nested select picks one cost: same company,
                // inventory account and article, dated before @fechaFin. This lookup has no
                // CostoFinal <> 0 test of its own.
                queryOptimo.Append("     insert @tblCostoFinal(idEmpresa,idSucursal,idCuentaInventario,idArticuloServicio,costoFinal)  ");
                queryOptimo.Append("     select exis.idEmpresa, exis.idSucursal, exis.idCuentaInventario, exis.idArticuloServicio,   ");
                queryOptimo.Append("  ( select top 1 costoFinal  from tblArticuloCosteo aco1  with(nolock)  where aco1.idEmpresa = exis.idEmpresa and aco1.idCuentaInventario = exis.idCuentaInventario   and aco1.idArticuloServicio = exis.idArticuloServicio   and (convert(varchar, aco1.fecha,112) <  convert(varchar, @fechaFin,112) )   ");
                // Rows of the same branch sort as 0 and other branches as 1, then the latest
                // fecha, then the highest id. If branch 2 has a cost on an early day and branch 3
                // a newer one, rows of branch 2 still take branch 2's cost.
                queryOptimo.Append("  order by (case when aco1.idSucursal = exis.idSucursal then 0 else (case when aco1.idSucursal <> exis.idSucursal Then 1 else (case when aco1.idEmpresa <> exis.idEmpresa then 3 end ) end ) end ) , aco1.fecha Desc ,  aco1.id desc ) ");
                queryOptimo.Append(" from ##costoFinal as exis  ");
                queryOptimo.Append("   ");

                // ##costoFinal has one row per costing row, so keys repeat. The lookup depends
                // only on the key and ends its ORDER BY on id, so repeated keys give the same
                // cost, and DISTINCT leaves one row per key in ##costoUltimo.
                queryOptimo.Append("  select DISTINCT idEmpresa,idSucursal,idCuentaInventario,idArticuloServicio,costoFinal into ##costoUltimo  from @tblCostoFinal order by idEmpresa,idSucursal,idCuentaInventario,idArticuloServicio ");

                // Clave, Nombre and Id repeat for several tables without aliases, so the result
                // columns can be told apart only by position; inserting a column shifts every
                // later one.
                queryOptimo.Append(" select EM.Clave,EM.Nombre,EM.Id,SU.Clave,SU.Nombre,SU.Id,CU.clave,cu.nombre,cu.id,PA.Clave,PA.Nombre, LI.LineaImpresion, LI.Clave,LI.Nombre, AR.Clave,AR.Nombre,AR.Id, ");
                // Cantidad is CantidadAbono plus cantidadCargo of the costing row, and CostoAVG
                // and CostoVenta are both that quantity times AC.Costo. Lines without a movement
                // or costing row get NULL here through the left joins.
                queryOptimo.Append(" MIDA.Id,  (AC.CantidadAbono+AC.cantidadCargo) as Cantidad,  (AC.Costo*(AC.CantidadAbono+AC.cantidadCargo)) as CostoAVG,  (AC.Costo) as CostoUnitario,   ");
                queryOptimo.Append(" (AC.Costo*(AC.CantidadAbono+AC.cantidadCargo)) as CostoVenta,  V.fechaEmision, VD.Cantidad1,VD.UnidadMedida1Nombre, VD.SubTotalAntesIva, CES.Clave, CES.Id, CES.Nombre,  ");
                queryOptimo.Append(" V.fechaEmision, V.serie, V.Folio,    " + queryOptimoCosto + ",  VD.PrecioBase ,0, CAT.clave, CAT.nombre,VD.descripcion ,CL.clave, CL.nombre, TCV.clave, TCV.nombre,VD.ImporteRestanteEntregar,  ");
                // The lookup matches company, branch and article but not the inventory account.
                // When an article has costs under several accounts, top 1 with this ORDER BY takes
                // the lowest account id; with no match the column is NULL.
                queryOptimo.Append("  (  select top 1  costoFinal from ##costoUltimo cus where  cus.idEmpresa = EM.id and cus.idSucursal = SU.id and cus.idArticuloServicio = AR.id order by cus.idEmpresa,cus.idSucursal,cus.idCuentaInventario,cus.idArticuloServicio   )  as CostoUltimaCompra    ");
                // with(nolock) reads without shared locks, so rows of uncommitted transactions can
                // appear in the result.
                queryOptimo.Append("  from tblDocumentosVentasEmitidosDetalle VD  with(nolock)    ");
                queryOptimo.Append("  inner join tblDocumentosVentasEmitidos V with(nolock) on V.id = VD.idDocumentoVentaEmitido      ");
                // These inner joins drop detail lines whose document has no client, type, company
                // or branch row, or whose article has no line row in tblNiveles and tblLineas.
                queryOptimo.Append("  inner join tblClientes CL with(nolock) on CL.id = V.idCliente      ");
                queryOptimo.Append("  inner join tblTiposComprobantesVentas TCV with(nolock) on TCV.id = V.idDocumentoVenta       ");
                queryOptimo.Append("  inner join tblEmpresas EM with(nolock) on EM.id = V.idEmpresa        ");
                queryOptimo.Append("  inner join tblSucursales SU with(nolock) on SU.id = V.idSucursal     ");
                queryOptimo.Append("  inner join tblArticulos AR with(nolock) on AR.id = VD.idArticulo    ");
                queryOptimo.Append("  inner join tblNiveles LI with(nolock) on LI.id = AR.idLinea      ");
                queryOptimo.Append("  inner join tblLineas   L with(nolock) on L.idNivel = AR.idLinea      ");
                queryOptimo.Append("  left join tblNiveles PA with(nolock) on PA.id = L.idPadreNivel      ");
                // From here on, left joins keep sale lines that have no inventory movement; such
                // lines carry NULL account, concept, cost and category columns.
                queryOptimo.Append("  left join tblMovimientosInventariosDetalle MIDA with(nolock) on MIDA.idComprobanteVentaDetalle = VD.id      ");
                queryOptimo.Append("  left join tblArticuloCosteo AC  with(nolock) on AC.idMovimientoInventarioDetalle = MIDA.id     ");
                queryOptimo.Append("  left join tblCuentasInventario CU with(nolock) on CU.id = AC.idCuentaInventario   ");
                queryOptimo.Append("  left join tblConceptoEntradaSalida CES with(nolock) on CES.id = MIDA.idConceptoEntradaSalida     ");
                queryOptimo.Append("  left join tblCategoriasArticulos CAT with(nolock) on CAT.id = AR.idCategoria     ");
                // Appends the WHERE built above: article class, pending or esResguardo flag,
                // cancellation, dates and user filters, followed by the optional ORDER BY.
                queryOptimo.Append(queryOptimoCostoPartes);
                queryOptimo.Append("   ");
                queryOptimo.Append(queryParaAgruparForAvg);
                queryOptimo.Append("   ");
                queryOptimo.Append(queryParaOrdenar);
                queryOptimo.Append("   ");
                // Dropping both global tables at the end is what lets the same batch run again in
                // any session.
                queryOptimo.Append("  drop table ##costoFinal ");
                queryOptimo.Append("  drop table ##costoUltimo ");

                queryOptimoStringBuilder = queryOptimo.ToString();
            }

            // Nothing is executed here; the caller receives only the batch text.
            return queryOptimoStringBuilder;
        }
        /// <summary>
        /// Returns one SELECT with no temporary tables. For each original sale line it lists the
        /// referencing documents of type clave 21 in the same branch, with the costing quantity and
        /// cost of each delivery line. Filter aliases must match queryBasico.
        /// </summary>
        public string ObtenerQueryParaListadePendientesPorEntregarDetalleEntregas(string fechaInicial, string fechaFinal, string idEmpresa, string idSucursal, string idCuentaInventario, string linea, string subLinea, string conceptoVenta, string categoriaArticulo, string claveCliente, string claveTipoComprobante, string serieComprobantes, string folioComprobantes, string idArticulo, bool asc = true, bool _unSoloTotal = false, string porcentaje = "", bool unSoloRango = false, int _ordenadoPrimeroPor = 0, int _ordenadoDespuesPor1 = 0, int _ordenadoDespuesPor2 = 0, bool esResguardo = false)
        {
            List<ArticuloCostoVentaAcumulado> listArticuloCostoVentaAcumulado = new List<ArticuloCostoVentaAcumulado>();
            List<object> paramList = new List<object>();
            ArrayList listaDeCostos = new ArrayList();

            DateTime fechaInicialAux = Convert.ToDateTime(fechaInicial);
            string fechaInicialFormato = fechaInicialAux.ToString("yyyyMMdd");

            DateTime fechaFinalAux = Convert.ToDateTime(fechaFinal);
            // Same exclusive upper bound as the other method: the final date plus one day,
            // compared with strict less-than.
            string fechaFinalFormato = fechaFinalAux.AddDays(1).ToString("yyyyMMdd");

            string criterioFormato = string.Empty;

            ICriteria criteria = _sf.GetCurrentSession().CreateCriteria(typeof(ArticuloCosteo));            
            if (!string.IsNullOrEmpty(idEmpresa))
            {
                GenerarExpressionRangos("V.IdEmpresa", idEmpresa, criteria, false);
            }

            if (!string.IsNullOrEmpty(idSucursal))
            {
                GenerarExpressionRangos("V.IdSucursal", idSucursal, criteria, false);
            }

            if (!string.IsNullOrEmpty(idCuentaInventario))
            {
                // The inventory account is tested on the detail line (VD) here, and the article on
                // VD.idArticulo, matching the aliases of queryBasico.
                GenerarExpressionRangos("VD.IdCuentaInventario", idCuentaInventario, criteria, false);
            }

            if (!string.IsNullOrEmpty(linea))
            {
                GenerarExpressionRangos("PA.Clave", linea, criteria, false);
            }

            if (!string.IsNullOrEmpty(subLinea))
            {
                GenerarExpressionRangos("LI.Clave", subLinea, criteria, false);
            }

            if (!string.IsNullOrEmpty(conceptoVenta))
            {
                GenerarExpressionRangos("CES.Clave", conceptoVenta, criteria, false);
            }

            if (!string.IsNullOrEmpty(idArticulo))
            {
                GenerarExpressionRangosInt64("VD.idArticulo", idArticulo, criteria);
            }

            if (!string.IsNullOrEmpty(categoriaArticulo))
            {
                GenerarExpressionRangosInt64("CAT.clave", categoriaArticulo, criteria);
            }
            if (!string.IsNullOrEmpty(claveCliente))
            {
                GenerarExpressionRangosInt64("CL.clave", claveCliente, criteria);
            }
            if (!string.IsNullOrEmpty(claveTipoComprobante))
            {
                GenerarExpressionRangosInt64("TCV.clave", claveTipoComprobante, criteria);
            }
            if (!string.IsNullOrEmpty(serieComprobantes))
            {
                // The serie goes through the criteria as a string-typed range rather than a quoted
                // literal, while folio uses the Int64 variant.
                GenerarExpressionRangosType("V.Serie", serieComprobantes, criteria, typeof(string));
            }
            if (!string.IsNullOrEmpty(folioComprobantes))
            {
                GenerarExpressionRangosInt64("V.Folio", folioComprobantes, criteria);
            }

            criterioFormato = criteria.ToString();

            string queryOptimoCostoPartes;

            // TDDD is the type of the referencing document VV: its clave must be 21 and it must
            // differ from the original's type TDD. The pending variant compares
            // V.seEntregoMercancia = 0 without ISNULL, so a null flag does not match; esResguardo
            // reads null as 0.
            if (esResguardo)
               queryOptimoCostoPartes = " where ISNULL(TDDD.clave,0) = 21 and  ISNULL(V.esResguardo,0) = 1   and   TDD.id <> TDDD.id ";
            else
               queryOptimoCostoPartes = " where ISNULL(TDDD.clave,0) = 21 and V.seEntregoMercancia = 0  and   TDD.id <> TDDD.id ";

            // With unSoloRango, the original and any delivery must be emitted in [start, final+1),
            // and cancelled ones stay only if cancelled on or after final+1. Otherwise all dates
            // up to final+1 count, so the list shows the state at the end of the final day. An
            // original cancelled the day after the final date is listed; one cancelled on the
            // final date is not.
            if (unSoloRango)
                queryOptimoCostoPartes += "  and convert(varchar,V.fechaEmision,112) >= '" + fechaInicialFormato + "'  and  convert(varchar,V.fechaEmision,112) < '" + fechaFinalFormato + "'  and (VV.fechaEmision is null or (convert(varchar,VV.fechaEmision,112) >= '" + fechaInicialFormato + "'  and  convert(varchar,VV.fechaEmision,112) < '" + fechaFinalFormato + "' )) and (V.fechaCancelacion is null or (convert(varchar,V.fechaCancelacion,112) >= '" + fechaInicialFormato + "'  and  convert(varchar,V.fechaCancelacion,112) >= '" + fechaFinalFormato + "'))  and (vv.fechaCancelacion is null or (convert(varchar,VV.fechaCancelacion,112) >= '" + fechaInicialFormato + "'  and  convert(varchar,VV.fechaCancelacion,112) >=  '" + fechaFinalFormato + "'))  ";
            else
                queryOptimoCostoPartes += "  and convert(varchar,V.fechaEmision,112) < '" + fechaFinalFormato + "'  and (VV.fechaEmision is null or convert(varchar,VV.fechaEmision,112) < '" + fechaFinalFormato + "')  and (V.fechaCancelacion is null or convert(varchar,V.fechaCancelacion,112) >= '" + fechaFinalFormato + "')  and (vv.fechaCancelacion is null or convert(varchar,VV.fechaCancelacion,112) >=  '" + fechaFinalFormato + "')  ";

            if (!string.IsNullOrEmpty(criterioFormato))
                queryOptimoCostoPartes += " and " + criterioFormato;

            var queryParaOrdenar = string.Empty;
            var queryParaGroupBy = string.Empty;
            // ordenamiento is set to 2, so rows sort by company, branch, category, the original's
            // folio, detail line id and delivery folio.
            var ordenamiento = 2;
            switch (ordenamiento)
            {
                case 1:
                    queryParaOrdenar = "  order by EM.Clave,SU.Clave, CU.Clave, LI.LineaImpresion,(case VV.folio when 0 then V.folio else VV.folioDocumentoCopia end), VD.Id, VV.folio ";
                    break;
                case 2:
                    queryParaOrdenar = " order by EM.Clave,SU.Clave, CAT.clave, (case VV.folio when 0 then V.folio else VV.folioDocumentoCopia end), VD.Id, VV.folio";                
                    break;
            }

            var queryParaAgruparForAvg = string.Empty;
            var queryParaAgruparForOrder1 = string.Empty;
            var queryParaAgruparForOrder2 = string.Empty;
            var queryParaAgruparForOrder3 = string.Empty;

            StringBuilder queryBasico = new StringBuilder();
            // Columns come in pairs: V and VD describe the original, VV and VVD the referencing
            // document. Several columns share names, so position identifies them.
            queryBasico.Append("   select  V.serie, V.folio,V.fechaEmision,V.seEntregoMercancia ,VV.serie, VV.folio, VV.serieDocumentoCopia, VV.folioDocumentoCopia, VV.fechaEmision,  VV.seEntregoMercancia,AR.clave,  ");
            queryBasico.Append(" AR.nombre, VD.cantidad1,VD.cantidadEntregada,   (ACC.cantidadAbono+ACC.cantidadCargo) CantidadCosteo ,ACC.costo,  VVD.cantidad1,VVD.cantidadEntregada,   (ACC.cantidadAbono+ACC.cantidadCargo)   CantidadCosteoEntrega,");
            queryBasico.Append(" ACC.costo,TCV.clave,TCV.nombre, \t CL.clave,CL.nombre,   EM.clave,EM.nombre,SU.clave,SU.nombre,CES.clave,CES.clave,CAT.clave,CAT.nombre,CUI.clave,CUI.nombre,\t  ");
            queryBasico.Append(" VD.unidadMedida1Nombre,  PA.clave,PA.nombre,LI.clave,LI.lineaImpresion,LI.nombre,VD.precioBase,VD.subtotal,VD.importeRestanteEntregar, \t VVD.precioBase,VVD.subtotal,VVD.importeRestanteEntregar,  ");
            queryBasico.Append(" VD.Id,MIDD.orden,VVD.partida  ,VD.partida   ");
            queryBasico.Append(" from tblDocumentosVentasEmitidos V  with(nolock)  ");
            queryBasico.Append(" inner join tblTiposComprobantesVentas TCV  with(nolock) on TCV.id = V.idDocumentoVenta    ");
            queryBasico.Append(" inner join tblTiposDocumentos TDD  with(nolock) on TDD.id = TCV.idComprobanteTipo   \t   ");
            queryBasico.Append(" inner join tblDocumentosVentasEmitidosDetalle VD  with(nolock) on VD.idDocumentoVentaEmitido = V.id  \t   ");
            queryBasico.Append(" inner join tblClientes CL  with(nolock)  on CL.id = V.idCliente      ");
            queryBasico.Append(" inner join tblArticulos AR  with(nolock)  on AR.id = VD.idArticulo      ");
            queryBasico.Append(" inner join tblEmpresas EM  with(nolock) on EM.id = V.idEmpresa      ");
            queryBasico.Append(" inner join tblSucursales SU  with(nolock) on SU.id = V.idSucursal       ");
            queryBasico.Append(" inner join tblCategoriasArticulos CAT  with(nolock) on CAT.id = AR.idCategoria       ");
            queryBasico.Append(" left join tblNiveles LI  with(nolock) on LI.id = AR.idLinea         ");
            queryBasico.Append(" left join tblLineas   L  with(nolock) on L.idNivel = AR.idLinea         ");
            queryBasico.Append(" left join tblNiveles PA  with(nolock) on PA.id = L.idPadreNivel    ");
            // MIDA and AC match the original line's movement on detail id, article and inventory
            // account; as left joins they never remove rows.
            queryBasico.Append(" left join tblMovimientosInventariosDetalle MIDA  with(nolock) on MIDA.idComprobanteVentaDetalle = VD.id   and MIDA.idArticuloServicio = VD.idArticulo  and MIDA.idCuentaInventario = vd.idCuentaInventario    ");
            queryBasico.Append(" left join tblArticuloCosteo AC  with(nolock)  on AC.idMovimientoInventarioDetalle = MIDA.id  and MIDA.idArticuloServicio = AC.idArticuloServicio  and ac.idCuentaInventario = MIDA.idCuentaInventario   ");
            // VV is any document whose serieDocumentoCopia and folioDocumentoCopia equal the
            // original's serie and folio in the same branch. The inner joins on TCVD, TDDD and VVD
            // that follow require such a document, so originals without one are not listed.
            queryBasico.Append(" left join tblDocumentosVentasEmitidos VV  with(nolock) on VV.folioDocumentoCopia = V.folio and VV.serieDocumentoCopia = V.serie   and VV.idSucursal = V.idSucursal      ");
            queryBasico.Append(" inner join tblTiposComprobantesVentas TCVD  with(nolock) on TCVD.id = VV.idDocumentoVenta    ");
            queryBasico.Append(" inner join tblTiposDocumentos TDDD  with(nolock) on TDDD.id = TCVD.idComprobanteTipo     ");
            // VVD pairs with VD by article, so an article on 2 lines of the original and 3 lines
            // of one delivery yields 6 rows.
            queryBasico.Append(" inner join tblDocumentosVentasEmitidosDetalle VVD  with(nolock) on VVD.idDocumentoVentaEmitido = VV.id and VVD.idArticulo = VD.idArticulo    ");
            queryBasico.Append(" left join tblMovimientosInventariosDetalle MIDD  with(nolock) on MIDD.idComprobanteVentaDetalle = VVD.id  and MIDD.idArticuloServicio = VD.idArticulo and MIDD.idCuentaInventario = VD.idCuentaInventario     ");
            // ACC is an inner join on the delivery line's movement MIDD, so only delivery lines
            // that produced a costing row appear. CES and CUI come from that same movement.
            queryBasico.Append(" inner join tblArticuloCosteo ACC  with(nolock) on ACC.idMovimientoInventarioDetalle = MIDD.id  and MIDD.idArticuloServicio = ACC.idArticuloServicio  AND MIDD.idCuentaInventario = ACC.idCuentaInventario     ");
            queryBasico.Append(" inner join tblConceptoEntradaSalida CES  with(nolock)  on CES.id = MIDD.idConceptoEntradaSalida   inner join tblCuentasInventario CUI on CUI.id  = MIDD.idCuentaInventario  ");
            // The grouping strings are empty here, so the WHERE from queryOptimoCostoPartes is
            // followed directly by the ORDER BY.
            queryBasico.Append(queryOptimoCostoPartes + queryParaAgruparForAvg + queryParaGroupBy + queryParaAgruparForOrder1 + queryParaAgruparForOrder2 + queryParaAgruparForOrder3 + queryParaOrdenar);
            return queryBasico.ToString();
        }
    }
}
