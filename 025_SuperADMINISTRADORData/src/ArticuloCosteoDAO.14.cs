/*
 * Builds, but does not run, a SQL Server query text for a costed-sales report. Each row joins
 * costing records to their inventory movement, sale line, article, line hierarchy and category,
 * and adds the last purchase cost. Most string filters become restrictions on an NHibernate
 * criteria, and the criteria's text form is spliced into the WHERE clause after a fixed date
 * window; a non-numeric line value is appended as raw SQL instead. The ORDER BY column list is
 * built first. The SELECT is then chosen by the sale concept and the company name, and later
 * blocks may replace it entirely, depending on ordenadoDespuesPor2 and esPorPantalla.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NHibernate;
using NHibernate.Transform;
using NHibernate.Criterion;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System.Collections;

namespace SuperADMINISTRADOR.Data
{
    public partial class ArticuloCosteoDAO : GenericNHibernateDAO<ArticuloCosteo, long>, IArticuloCosteoDAO
    {
        /// <summary>
        /// Preconditions: linea and conceptoVenta must not be null, because both are used without a
        /// null check. conceptoVenta must also be a valid integer whenever it holds a single value,
        /// so an empty string throws. fechaInicial and fechaFinal must be text that
        /// Convert.ToDateTime can read under the current culture. The returned string is the last
        /// query assigned, so a caller gets one of several differently shaped result sets depending
        /// on the ordering and screen flags.
        /// </summary>
        public string ObtenerQueryToListadeVentasCosteadasTotales(
            string fechaInicial,
            string fechaFinal,
            string idEmpresa,
            string idSucursal,
            string idCuentaInventario,
            string linea,
            string subLinea,
            string conceptoVenta,
            string idArticulo,
            bool asc = true,
            string porcentaje = "",
            int ordenadoPrimeroPor = 0,
            int ordenadoDespuesPor1 = 0,
            int ordenadoDespuesPor2 = 0,
            string categoriaArticulo = "",
            bool soloFacturasCostoCero = false,
            bool fusionarDatosSucursales = false,
            string series = "",
            string folios = "",
            bool esPorPantalla = false,
            string nombreEmpresa = "",
            string grupoClientes = "",
            string vendedorTrabajador = ""
        )
        {
            IList<ArticuloCostoVentaAcumulado> articulosCosteados = new List<ArticuloCostoVentaAcumulado>();

            IList<object> articulos = new List<object>();
            ArrayList listaConsulta = new ArrayList();
            // Dates are reduced to yyyyMMdd text, the same form SQL Server's convert style 112
            // yields. The query therefore compares them as strings, and their string order matches
            // date order because the digits run from year down to day.
            string fechaInicialFormtadd = Convert.ToDateTime(fechaInicial).ToString("yyyyMMdd");
            // Adding a day turns the end bound into an exclusive one while still covering the
            // whole final day. For an end date on day 15, the bound is day 16's text, and the
            // later test is strictly less than it. Every row stamped on day 15, at any hour,
            // therefore passes.
            string fechaFinalFormtadd = Convert.ToDateTime(fechaFinal).AddDays(1).ToString("yyyyMMdd");

            // whereRestriccion collects any raw SQL taken from linea. It is appended after the
            // criteria text, never before it.
            string where = string.Empty;
            string whereRestriccion = string.Empty;

            #region Criteria
            // The criteria is only a collector of filters: it is never listed or executed in this
            // method, and only its ToString text becomes the WHERE fragment. Each helper call
            // passes the SQL alias of a column in the hand-written queries (EM, SU, AC, CAT, CES,
            // gpo, u, PA, LI). Those aliases must therefore stay in step with the FROM clauses
            // below.
            ICriteria criteria = this._sf.GetCurrentSession().CreateCriteria(typeof(ArticuloCosteo));

            // An empty or null filter string adds nothing. Company, branch, inventory account,
            // category and concept go through GenerarExpressionRangos with false as the last
            // argument. Article, client group and seller go through GenerarExpressionRangosInt64,
            // which takes no flag.
            if (!string.IsNullOrEmpty(idEmpresa))
            {
                GenerarExpressionRangos("EM.Clave", idEmpresa, criteria, false);
            }

            if (!string.IsNullOrEmpty(idSucursal))
            {
                GenerarExpressionRangos("SU.Clave", idSucursal, criteria, false);
            }

            if (!string.IsNullOrEmpty(idCuentaInventario))
            {
                GenerarExpressionRangos("AC.IdCuentaInventario", idCuentaInventario, criteria, false);
            }

            if (!string.IsNullOrEmpty(categoriaArticulo))
            {
                GenerarExpressionRangos("CAT.Clave", categoriaArticulo, criteria, false);
            }

            if (!string.IsNullOrEmpty(conceptoVenta))
            {
                GenerarExpressionRangos("CES.Clave", conceptoVenta, criteria, false);
            }

            if (!string.IsNullOrEmpty(idArticulo))
            {
                GenerarExpressionRangosInt64("AC.idArticuloServicio", idArticulo, criteria);
            }

            // The group filter names gpo and the seller filter names u. They only resolve in
            // queries that left-join tblGrupos through the sale's client and inner-join
            // tblUsuarios through V.idVendedor.
            if (!string.IsNullOrEmpty(grupoClientes))
            {
                GenerarExpressionRangosInt64("gpo.Clave", grupoClientes, criteria);
            }

            if (!string.IsNullOrEmpty(vendedorTrabajador))
            {
                GenerarExpressionRangosInt64("u.Clave", vendedorTrabajador, criteria);
            }

            // A non-empty line value without a '~' is either a list of codes or raw SQL, and the
            // test below decides which. Values containing '~' skip this branch and are appended as
            // raw SQL by the else-if. linea.Trim() runs before any null test, so a null linea
            // throws here.
            if (linea.Trim().IndexOf('~') == -1 && linea.Trim().Length > 0)
            {
                // The test checks the third character of the trimmed value, that is, index 1 of
                // the substring starting at index 1. For example, "1,2" has '2' there and is read
                // as codes for PA.Clave. "and LI.Clave = 5" has 'd' there and becomes raw SQL. The
                // trimmed value needs at least three characters, or char.IsNumber throws
                // ArgumentOutOfRangeException.
                if (char.IsNumber(linea.Trim().Substring(1), 1).Equals(true))
                {
                    if (!string.IsNullOrEmpty(linea))
                    {
                        GenerarExpressionRangosInt64("PA.Clave", linea, criteria);
                    }
                    // subLinea is only read here, when linea was taken as codes. With an empty
                    // linea, or one treated as raw SQL, subLinea has no effect on the query.
                    if (!string.IsNullOrEmpty(subLinea))
                    {
                        GenerarExpressionRangosInt64("LI.Clave", subLinea, criteria);
                    }
                }
                else
                    whereRestriccion = whereRestriccion + " " + ((!linea.ToLower().Contains("and") == true) ? " And " : " ") + linea;
            }
            else if (!string.IsNullOrEmpty(linea))
            {
                // Raw SQL gets a leading And only when its text does not already contain "and" in
                // any letter case. For example, "LI.Clave in (3,4)" becomes " And LI.Clave in
                // (3,4)", while "and LI.Clave = 3" is appended unchanged. Either way, the text
                // reaches the query exactly as received.
                whereRestriccion = whereRestriccion + " " + ((linea.ToLower().Contains("and") == true) ? " " : "  And ") + linea;

            }

            where = (string)criteria.ToString();

            where = where + " " + whereRestriccion + " ";

            #endregion

            var articulo = new ArticuloServicio();

            // whereBase is the fixed part of every query variant. It excludes articles flagged
            // AR.esAnticipo = 1 and applies the half-open date window to AC.Fecha converted with
            // style 112. When soloFacturasCostoCero is set, it also keeps only costing rows whose
            // AC.Costo is 0. The criteria text and any raw line SQL are then joined to it with
            // and.
            var whereBase = "where   AR.esAnticipo <> 1 and convert(varchar,AC.Fecha,112) >= '" + fechaInicialFormtadd +
                            "' and convert(varchar,AC.Fecha,112) < '" + fechaFinalFormtadd + "' "+ (soloFacturasCostoCero ? " and AC.Costo = 0 ":" ");

            if (!string.IsNullOrEmpty(where))
            {
                whereBase = whereBase + " and " + where;
            }

            // groupByString is never assigned after this line, so it adds nothing. It is still
            // concatenated both after each GROUP BY column list and inside the ORDER BY, so any
            // future value would land in both places.
            var groupByString = string.Empty;

            var orderByString = string.Empty;
            // selectString first accumulates the ORDER BY column list. Once orderByString has been
            // built from it, the same variable is overwritten with the full query text.
            // orderByString must therefore be computed before any query text is assigned.
            var selectString = string.Empty;
            var orderByFusionAndGroup = string.Empty;

            #region Orden

            if (ordenadoPrimeroPor == 1)//sucursal y orden de venta
            {
                // With ordenadoPrimeroPor 1, ordering starts with the company and then the branch
                // code, name and Id. fusionarDatosSucursales drops the branch columns, so branches
                // of one company are no longer sorted into separate runs; grouping still keeps
                // their rows apart. The prefix ends in a comma, so it depends on the switch below
                // adding at least one more column.
                orderByFusionAndGroup = (fusionarDatosSucursales) ? " EM.Clave,EM.Nombre, " : " EM.Clave,EM.Nombre,SU.Clave,SU.Nombre,SU.Id, ";
            }

            // The on-screen switch mirrors the other one with two differences: cases 1 and 2 do
            // not lead with CES.Clave desc, CES.Id desc, and there is no case 9. Any value outside
            // the handled cases adds no columns.
            if (esPorPantalla)
            {
                #region orden Interno
                switch (ordenadoDespuesPor2)
                {
                    case 1: //linea orden
                        selectString += " PA.Clave,PA.Nombre,LI.Clave, LI.LineaImpresion,LI.Nombre,AR.Clave,AR.Nombre";
                        break;
                    case 2: //categoria orden
                        selectString += " LI.Clave,AR.Clave,AR.Nombre";
                        break;
                    case 3: //categoria semana
                        selectString += " CAT.Clave,CAT.Nombre,LI.Clave,AR.Clave,AR.Nombre ,V.Serie,V.Folio,VD.Id ";
                        break;
                    case 4: //agrupador orden
                        selectString += " CAT.AgrupadorCategoria,  CAT.Clave,CAT.Nombre, AR.Clave,AR.Nombre, CES.Clave desc, CES.Id desc,V.Serie,V.Folio,VD.Id ";
                        break;
                    case 5: //vendedor
                        selectString += " U.clave, U.nombre, LI.Clave,AR.Clave,AR.Nombre,CES.Clave desc, CES.Id desc,V.Serie,V.Folio,VD.Id ";
                        break;
                    case 6: //vendedor
                        selectString += " U.clave, U.nombre, CAT.AgrupadorCategoria, CAT.Clave,CAT.Nombre, AR.Clave,AR.Nombre, CES.Clave desc, CES.Id desc,V.Serie,V.Folio,VD.Id ";
                        break;
                    case 7:
                    case 8:
                        // Cases 7 and 8 share one list: concept descending first, then the
                        // category grouping value, category code and category name.
                        selectString += " CES.Clave desc, CES.Id desc," + "CAT.AgrupadorCategoria, CAT.Clave,CAT.Nombre ";
                        break;
                        
                }
                #endregion
            }
            else
            {
                switch (ordenadoDespuesPor2)
                {
                    case 1: //linea orden
                        // The descending CES.Clave, CES.Id pair places rows with higher concept
                        // codes first within each company or branch block. Line, printing line and
                        // article follow.
                        selectString += " CES.Clave desc, CES.Id desc,PA.Clave,PA.Nombre,LI.Clave, LI.LineaImpresion,LI.Nombre,AR.Clave,AR.Nombre";
                        break;
                    case 2: //categoria orden
                        selectString += " CES.Clave desc, CES.Id desc, LI.Clave,AR.Clave,AR.Nombre";
                        break;
                    case 3: //categoria semana
                        selectString += " CAT.Clave,CAT.Nombre,LI.Clave,AR.Clave,AR.Nombre ,V.Serie,V.Folio,VD.Id ";
                        break;
                    case 4: //agrupador orden
                        selectString += " CAT.AgrupadorCategoria,  CAT.Clave,CAT.Nombre, AR.Clave,AR.Nombre, CES.Clave desc, CES.Id desc,V.Serie,V.Folio,VD.Id ";
                        break;
                    case 5: //vendedor
                        selectString += " U.clave, U.nombre, LI.Clave,AR.Clave,AR.Nombre,CES.Clave desc, CES.Id desc,V.Serie,V.Folio,VD.Id ";
                        break;
                    case 6: //vendedor
                        selectString += " U.clave, U.nombre, CAT.AgrupadorCategoria, CAT.Clave,CAT.Nombre, AR.Clave,AR.Nombre, CES.Clave desc, CES.Id desc,V.Serie,V.Folio,VD.Id ";
                        break;
                    case 7:
                    case 8:
                        selectString += " CES.Clave desc, CES.Id desc," + "CAT.AgrupadorCategoria, CAT.Clave,CAT.Nombre ";
                        break;
                    case 9: // linea, Moneda , TC
                        // Case 9 finishes the ordering with the sale's currency id and exchange
                        // rate, so lines of one printing line and article are also sorted by
                        // currency. It exists only on the non-screen path.
                        selectString += " LI.LineaImpresion,AR.Clave,AR.Nombre ,CES.Clave desc, CES.Id desc, v.idMoneda, v.tipoCambio";
                        break;

                }
            }
            if ((orderByFusionAndGroup + groupByString + selectString).Length > 0)
            {
                // ORDER BY is emitted only when some column was chosen. For example,
                // ordenadoPrimeroPor 0 together with an unhandled ordenadoDespuesPor2 such as 0
                // leaves orderByString empty, and the query then has no ORDER BY at all.
                orderByString = "order by " + orderByFusionAndGroup + groupByString + selectString;
            }

            #endregion
            var subQueryUltimaCompra = string.Empty;

            // This correlated subquery returns the cost of the most recent costing row (top 1 by
            // AC1.fecha descending) for the same company and article whose movement concept has
            // Clave 1 or 201. It ignores the report's date window and branch filter. Its leading
            // comma lets it be pasted straight after the previous select column. EM.id and AR.id
            // appear in every GROUP BY, which keeps the outer references valid.
            subQueryUltimaCompra =
                   @",(Select top 1 costo 
			            from tblArticuloCosteo AC1 with(nolock) 
		                inner join tblMovimientosInventariosDetalle MIDA1 with(nolock) on MIDA1.id = AC1.idMovimientoInventarioDetalle  
		                inner join tblConceptoEntradaSalida CES1 with(nolock) on CES1.id = MIDA1.idConceptoEntradaSalida
		                where AC1.idEmpresa = EM.id 
			                and AC1.idArticuloServicio = AR.id
			                and CES1.Clave  in (1,201)
		                order by AC1.fecha Desc)  as CostoUltimaCompra ";

            // The concept filter decides how quantity is counted. Several comma-separated
            // concepts, or one concept below 100, count CantidadAbono plus CantidadCargo; a single
            // concept of 100 or more counts CantidadAbono alone. For example, "5" and "150,160"
            // take this branch, while "150" takes the else. A single value that is not an integer,
            // including the empty string, makes int.Parse throw.
            if (conceptoVenta.Split(',').Length > 1 || (conceptoVenta.Split(',').Length == 1 && int.Parse(conceptoVenta) < 100))
            {
                // Para mayoristas.
                if (nombreEmpresa.IndexOf("MAYORISTA DE PARTES") > -1)
                {
                    // NO RESTAN LOS CANCELADOS
                    selectString = "select EM.Clave,EM.Nombre,EM.Id,SU.Clave,SU.Nombre,SU.Id,CU.Clave,CU.Nombre,CU.Id,PA.Clave,PA.Nombre, LI.LineaImpresion, LI.Clave,LI.Nombre,AR.Clave,AR.Nombre,AR.Id,MIDA.Id, "
                      + " sum(AC.CantidadAbono+AC.CantidadCargo) as Cantidad,avg(AC.Costo) as CostoAVG, AVG(AC.Costo) as CostoUnitario, sum(AC.Costo*(AC.CantidadAbono+AC.CantidadCargo)) as CostoVenta,Convert(varchar,AC.Fecha,112), VD.Cantidad1,VD.UnidadMedida1Nombre, "
                      + @" (case 
                                when V.idMoneda <> 1 and  v.tipoCambio > 0  
                                then ( CASE WHEN MIDA.esVentaKit = 1 AND MIDA.proporcionPrecioKit   is not null THEN  (VD.SubTotalAntesIva * v.tipoCambio)*MIDA.proporcionPrecioKit  ELSE  (VD.SubTotalAntesIva * v.tipoCambio) END )  else (CASE WHEN MIDA.esVentaKit = 1 AND MIDA.proporcionPrecioKit   is not null THEN  VD.SubTotalAntesIva * MIDA.proporcionPrecioKit ELSE  VD.SubTotalAntesIva END ) end) AS SubTotalAntesIva  "
                      + subQueryUltimaCompra + ", CES.Clave, CES.Id, CES.Nombre, CAT.Clave,CAT.Nombre,CAT.Id,AR.ValorConversion1,AR.ValorConversion2,AR.ValorConversion3,AR.ValorConversion4,AR.OpcionConversion1,AR.OpcionConversion2 "
                    + @"    from  tblArticuloCosteo AC  
                            inner join tblEmpresas EM on EM.id = AC.idEmpresa  
                            inner join tblSucursales SU on SU.id = AC.idSucursal
                            inner join tblArticulos AR on AR.id = ac.idArticuloServicio
                            inner join tblNiveles  LI on LI.id = AR.idLinea
                            inner join tblLineas  L on L.idNivel = AR.idLinea 
                            left join tblNiveles PA on PA.id = L.idPadreNivel 
                            inner join tblMovimientosInventariosDetalle MIDA on MIDA.id = AC.idMovimientoInventarioDetalle
                            inner join tblCuentasInventario CU on CU.id = AC.idCuentaInventario
                            inner join tblConceptoEntradaSalida CES on CES.id = MIDA.idConceptoEntradaSalida  
                            inner join tblDocumentosVentasEmitidosDetalle VD on VD.id = MIDA.idComprobanteVentaDetalle  
                            left join tblCategoriasArticulos CAT on CAT.id = AR.idCategoria 
                       " + whereBase +
                      " group by EM.Clave,EM.Nombre,EM.Id,SU.Clave,SU.Nombre,SU.Id,CU.Clave,CU.Nombre,CU.Id,PA.Clave,PA.Nombre,LI.Clave,LI.Nombre," 
                      + "LI.LineaImpresion, AR.Clave,AR.Nombre,AR.Id ,MIDA.Id ,Convert(varchar,AC.Fecha,112) , VD.Cantidad1,VD.UnidadMedida1Nombre, VD.SubTotalAntesIva, CES.Clave , CES.Id, CES.Nombre, CAT.AgrupadorCategoria, CAT.Clave,CAT.Nombre,CAT.Id,AR.ValorConversion1,AR.ValorConversion2,AR.ValorConversion3,AR.ValorConversion4,AR.OpcionConversion1,AR.OpcionConversion2  "
                      + groupByString + orderByString;
                }
                else
                {
                    // Here nombreEmpresa does not contain "MAYORISTA DE PARTES". That match is a
                    // case-sensitive substring test on the name as passed. This query joins the
                    // sale header V, the seller U, the client and the client group, which the
                    // subtotal CASE, the gpo and u filters and the GROUP BY refer to. The
                    // name-match query above builds its subtotal without the cancellation case.
                    selectString = "select EM.Clave,EM.Nombre,EM.Id,SU.Clave,SU.Nombre,SU.Id,CU.Clave,CU.Nombre,CU.Id,PA.Clave,PA.Nombre, LI.LineaImpresion, LI.Clave,LI.Nombre,AR.Clave,AR.Nombre,AR.Id,MIDA.Id, "
                      + " sum(AC.CantidadAbono+AC.CantidadCargo) as Cantidad,avg(AC.Costo) as CostoAVG, AVG(AC.Costo) as CostoUnitario, sum(AC.Costo*(AC.CantidadAbono+AC.CantidadCargo)) as CostoVenta,Convert(varchar,AC.Fecha,112), VD.Cantidad1,VD.UnidadMedida1Nombre,";

                    // The subtotal before tax is resolved in order. When idMoneda is anything but
                    // 1 and tipoCambio is positive, the line subtotal is multiplied by tipoCambio.
                    // A kit line with a non-null proporcionPrecioKit then takes only its share:
                    // subtotal 100, rate 17 and share 0.25 give 100*17*0.25 = 425. Only for an
                    // unconverted, non-kit line on a cancelled sale with negative summed quantity
                    // does it take the summed subtotal of that document's detail lines with the
                    // same article and partida.
                    selectString += @"  (case 
                                when V.idMoneda <> 1 and  v.tipoCambio > 0  
                                then ( CASE WHEN MIDA.esVentaKit = 1 AND MIDA.proporcionPrecioKit   is not null THEN  (VD.SubTotalAntesIva * v.tipoCambio)*MIDA.proporcionPrecioKit  ELSE  (VD.SubTotalAntesIva * v.tipoCambio) END )  
                                else (CASE WHEN MIDA.esVentaKit = 1 AND MIDA.proporcionPrecioKit   is not null THEN  VD.SubTotalAntesIva * MIDA.proporcionPrecioKit ELSE  (CASE WHEN v.fechaCancelacion is not null and  sum(AC.CantidadAbono+AC.cantidadCargo)<0   THEN  (select sum(vd1.SubTotalAntesIva)  from tblDocumentosVentasEmitidos v1 with(nolock) inner join tblDocumentosVentasEmitidosDetalle vd1 with(nolock) on vd1.idDocumentoVentaEmitido = v1.id where v1.id = v.id and vd.idArticulo = vd1.idArticulo  and VD.partida = vd1.partida)  ELSE  vd.SubTotalAntesIva END) END ) end)  AS SubTotalAntesIva   ";
                    // Every column the CASE reads outside an aggregate (v.idMoneda, v.tipoCambio,
                    // proporcionPrecioKit, esVentaKit, v.id, vd.idArticulo, v.fechaCancelacion,
                    // vd.partida) is repeated in the GROUP BY. SQL Server rejects the query if one
                    // is removed there but kept in the CASE. Grouping reaches down to one movement
                    // detail (MIDA.Id) and one day, so the sums add the costing rows of a single
                    // movement line on a single date.
                    selectString += subQueryUltimaCompra + ", CES.Clave, CES.Id, CES.Nombre, CAT.Clave,CAT.Nombre,CAT.Id,AR.ValorConversion1,AR.ValorConversion2,AR.ValorConversion3,AR.ValorConversion4,AR.OpcionConversion1,AR.OpcionConversion2 "
                    + @"    from  tblArticuloCosteo AC  
                            inner join tblEmpresas EM on EM.id = AC.idEmpresa  
                            inner join tblSucursales SU on SU.id = AC.idSucursal
                            inner join tblArticulos AR on AR.id = ac.idArticuloServicio
                            inner join tblNiveles  LI on LI.id = AR.idLinea
                            inner join tblLineas  L on L.idNivel = AR.idLinea 
                            left join tblNiveles PA on PA.id = L.idPadreNivel 
                            inner join tblMovimientosInventariosDetalle MIDA on MIDA.id = AC.idMovimientoInventarioDetalle
                            inner join tblCuentasInventario CU on CU.id = AC.idCuentaInventario
                            inner join tblConceptoEntradaSalida CES on CES.id = MIDA.idConceptoEntradaSalida  
                            inner join tblDocumentosVentasEmitidosDetalle VD on VD.id = MIDA.idComprobanteVentaDetalle  
                            inner join tblDocumentosVentasEmitidos V on V.id =  vd.idDocumentoVentaEmitido
                            left join tblCategoriasArticulos CAT on CAT.id = AR.idCategoria 
                            inner join tblUsuarios U on u.id = V.idVendedor
                            left join tblClientes cli on cli.id = v.idCliente 
                            left join  tblGrupos gpo on gpo.id = cli.idGrupo 
                       " + whereBase + 
                      " group by EM.Clave,EM.Nombre,EM.Id,SU.Clave,SU.Nombre,SU.Id,CU.Clave,CU.Nombre,CU.Id,PA.Clave,PA.Nombre,LI.Clave,LI.Nombre," 
                      + "LI.LineaImpresion, AR.Clave,AR.Nombre,AR.Id ,MIDA.Id ,Convert(varchar,AC.Fecha,112) , VD.Cantidad1,VD.UnidadMedida1Nombre, VD.SubTotalAntesIva,  CES.Clave , CES.Id, CES.Nombre ,CAT.AgrupadorCategoria, CAT.Clave,CAT.Nombre,CAT.Id,AR.ValorConversion1,AR.ValorConversion2,AR.ValorConversion3,AR.ValorConversion4,AR.OpcionConversion1,AR.OpcionConversion2 , v.idMoneda, v.tipoCambio,MIDA.proporcionPrecioKit,mida.esVentaKit  , v.id , vd.idArticulo  , v.fechaCancelacion, vd.partida  "
                      + groupByString + orderByString;
                }
            }
            else
            {
                // Only CantidadAbono is counted here, both for Cantidad and in CostoVenta = Costo
                // × CantidadAbono. For example, two costing rows with abono 3 and 2 at cost 10
                // give Cantidad 5 and CostoVenta 50, and any CantidadCargo is left out. The
                // cancellation test inside the subtotal still sums abono plus cargo.
                selectString = "select EM.Clave,EM.Nombre,EM.Id,SU.Clave,SU.Nombre,SU.Id,CU.Clave,CU.Nombre,CU.Id,PA.Clave,PA.Nombre, LI.LineaImpresion, LI.Clave,LI.Nombre,AR.Clave,AR.Nombre,AR.Id,MIDA.Id, "
                    + " sum(AC.CantidadAbono) as Cantidad,avg(AC.Costo) as CostoAVG, AVG(AC.Costo) as CostoUnitario, sum(AC.Costo*(AC.CantidadAbono)) as CostoVenta,Convert(varchar,AC.Fecha,112), VD.Cantidad1,VD.UnidadMedida1Nombre,";

                selectString += @"  (case 
                                when V.idMoneda <> 1 and  v.tipoCambio > 0  
                                then ( CASE WHEN MIDA.esVentaKit = 1 AND MIDA.proporcionPrecioKit   is not null THEN  (VD.SubTotalAntesIva * v.tipoCambio)*MIDA.proporcionPrecioKit  ELSE  (VD.SubTotalAntesIva * v.tipoCambio) END )  
                                else (CASE WHEN MIDA.esVentaKit = 1 AND MIDA.proporcionPrecioKit   is not null THEN  VD.SubTotalAntesIva * MIDA.proporcionPrecioKit ELSE  (CASE WHEN v.fechaCancelacion is not null and  sum(AC.CantidadAbono+AC.cantidadCargo)<0   THEN  (select sum(vd1.SubTotalAntesIva)  from tblDocumentosVentasEmitidos v1 with(nolock) inner join tblDocumentosVentasEmitidosDetalle vd1 with(nolock) on vd1.idDocumentoVentaEmitido = v1.id where v1.id = v.id and vd.idArticulo = vd1.idArticulo  and VD.partida = vd1.partida)  ELSE  vd.SubTotalAntesIva END) END ) end)  AS SubTotalAntesIva   ";
                // The joins and GROUP BY here repeat those of the non-name-match query above. The
                // quantity and cost aggregates are the only difference between the two.
                selectString += subQueryUltimaCompra + ", CES.Clave, CES.Id, CES.Nombre, CAT.Clave,CAT.Nombre,CAT.Id,AR.ValorConversion1,AR.ValorConversion2,AR.ValorConversion3,AR.ValorConversion4,AR.OpcionConversion1,AR.OpcionConversion2 "
                + @"    from  tblArticuloCosteo AC  
                        inner join tblEmpresas EM on EM.id = AC.idEmpresa  
                        inner join tblSucursales SU on SU.id = AC.idSucursal
                        inner join tblArticulos AR on AR.id = ac.idArticuloServicio
                        inner join tblNiveles  LI on LI.id = AR.idLinea
                        inner join tblLineas  L on L.idNivel = AR.idLinea 
                        left join tblNiveles PA on PA.id = L.idPadreNivel 
                        inner join tblMovimientosInventariosDetalle MIDA on MIDA.id = AC.idMovimientoInventarioDetalle
                        inner join tblCuentasInventario CU on CU.id = AC.idCuentaInventario
                        inner join tblConceptoEntradaSalida CES on CES.id = MIDA.idConceptoEntradaSalida  
                        inner join tblDocumentosVentasEmitidosDetalle VD on VD.id = MIDA.idComprobanteVentaDetalle  
                        inner join tblDocumentosVentasEmitidos V on V.id =  vd.idDocumentoVentaEmitido
                        left join tblCategoriasArticulos CAT on CAT.id = AR.idCategoria 
                        inner join tblUsuarios U on u.id = V.idVendedor
                        left join tblClientes cli on cli.id = v.idCliente 
                        left join  tblGrupos gpo on gpo.id = cli.idGrupo 
                   " + whereBase + 
                  " group by EM.Clave,EM.Nombre,EM.Id,SU.Clave,SU.Nombre,SU.Id,CU.Clave,CU.Nombre,CU.Id,PA.Clave,PA.Nombre,LI.Clave,LI.Nombre,"
                  + "LI.LineaImpresion, AR.Clave,AR.Nombre,AR.Id ,MIDA.Id ,Convert(varchar,AC.Fecha,112) , VD.Cantidad1,VD.UnidadMedida1Nombre, VD.SubTotalAntesIva,  CES.Clave , CES.Id, CES.Nombre ,CAT.AgrupadorCategoria, CAT.Clave,CAT.Nombre,CAT.Id,AR.ValorConversion1,AR.ValorConversion2,AR.ValorConversion3,AR.ValorConversion4,AR.OpcionConversion1,AR.OpcionConversion2 , v.idMoneda, v.tipoCambio,MIDA.proporcionPrecioKit,mida.esVentaKit  , v.id , vd.idArticulo  , v.fechaCancelacion, vd.partida  "
                  + groupByString + orderByString;
            }



            if (esPorPantalla)
            {
                // On screen, with line or category ordering (1 or 2), the query built above is
                // discarded and replaced by a wider one, whatever concept branch was taken. Every
                // replacement query counts abono plus cargo. The values 1–2, 3–4 and 5–6 do not
                // overlap, so at most one replacement block applies.
                if (ordenadoDespuesPor2 == 1 || ordenadoDespuesPor2 == 2) //orden linea o categoria
                {
                    // Para mayoristas.
                    if (nombreEmpresa.IndexOf("MAYORISTA DE PARTES") > -1)
                    {
                        // In these replacement shapes, CostoAVG becomes sum(Costo × quantity), the
                        // same figure as CostoVenta, and AC.Costo joins the GROUP BY. One movement
                        // line costed at two different prices therefore yields two rows. CAT is an
                        // inner join here, so articles without a category are dropped, and every
                        // table is read with nolock.
                        selectString = "select EM.Clave,EM.Nombre,EM.Id,SU.Clave,SU.Nombre,SU.Id,CU.Clave,CU.Nombre,CU.Id,PA.Clave,PA.Nombre, LI.LineaImpresion, LI.Clave,LI.Nombre,AR.Clave,AR.Nombre,AR.Id,MIDA.Id, "
                            + "sum(AC.CantidadAbono+AC.cantidadCargo) as Cantidad,sum(AC.Costo*(AC.CantidadAbono+AC.cantidadCargo)) as CostoAVG,  AVG(AC.Costo) as CostoUnitario, sum(AC.Costo*(AC.CantidadAbono+AC.cantidadCargo)) as CostoVenta, Convert(varchar,AC.Fecha,112), VD.Cantidad1,VD.UnidadMedida1Nombre, ";

                        // Unlike the other on-screen shape, this name-match variant keeps the
                        // currency conversion, the kit share and the cancellation case for
                        // SubTotalAntesIva. The column stays in the same position the plain
                        // variant uses.
                        selectString += @"  (case when 
                                    V.idMoneda <> 1 and  v.tipoCambio > 0  then ( CASE WHEN MIDA.esVentaKit = 1 AND MIDA.proporcionPrecioKit   is not null THEN  (VD.SubTotalAntesIva * v.tipoCambio)*MIDA.proporcionPrecioKit  ELSE  (VD.SubTotalAntesIva * v.tipoCambio) END )  else (CASE WHEN MIDA.esVentaKit = 1 AND MIDA.proporcionPrecioKit   is not null THEN  VD.SubTotalAntesIva * MIDA.proporcionPrecioKit ELSE  (CASE WHEN v.fechaCancelacion is not null and  sum(AC.CantidadAbono+AC.cantidadCargo)<0   THEN  (select sum(vd1.SubTotalAntesIva)  from tblDocumentosVentasEmitidos v1 with(nolock) inner join tblDocumentosVentasEmitidosDetalle vd1 with(nolock) on vd1.idDocumentoVentaEmitido = v1.id where v1.id = v.id and vd.idArticulo = vd1.idArticulo   and VD.partida = vd1.partida)  ELSE  vd.SubTotalAntesIva END)  END ) end)  AS SubTotalAntesIva   ";

                        // After the shared columns come CAT.AgrupadorCategoria, the constants 0
                        // and '', AR.EsAnticipo, folio, serie, VD.Id and the conversion and unit
                        // ids. The two constants sit where the seller variant returns U.Clave and
                        // U.Nombre. That keeps every replacement query at the same column count
                        // and order.
                        selectString += subQueryUltimaCompra + ", CES.Clave, CES.Id, CES.Nombre, "
                            + " CAT.Clave,CAT.Nombre,CAT.Id,AR.ValorConversion1,AR.ValorConversion2,AR.ValorConversion3,AR.ValorConversion4,AR.OpcionConversion1,AR.OpcionConversion2, CAT.AgrupadorCategoria,0,'',AR.EsAnticipo,  V.Folio,V.Serie,VD.Id,"
                        + @" AR.idConversion1,AR.idConversion2,AR.idConversion3,AR.idConversion4,AR.idUnidadMedidaUno
                        from tblArticuloCosteo AC  with(nolock) 
                          inner join tblEmpresas EM with(nolock) on EM.id = AC.idEmpresa  
                          inner join tblSucursales SU with(nolock) on SU.id = AC.idSucursal
                          inner join tblArticulos AR with(nolock) on AR.id = ac.idArticuloServicio
                          inner join tblNiveles LI with(nolock) on LI.id = AR.idLinea
                          inner join tblLineas  L with(nolock) on L.idNivel = AR.idLinea 
                          left join tblNiveles PA with(nolock) on PA.id = L.idPadreNivel 
                          inner join tblMovimientosInventariosDetalle MIDA with(nolock) on MIDA.id = AC.idMovimientoInventarioDetalle
                          inner join tblCuentasInventario CU with(nolock) on CU.id = AC.idCuentaInventario
                          inner join tblConceptoEntradaSalida CES with(nolock) on CES.id = MIDA.idConceptoEntradaSalida  
                          inner join tblDocumentosVentasEmitidosDetalle VD with(nolock) on VD.id = MIDA.idComprobanteVentaDetalle  
                          inner join tblDocumentosVentasEmitidos V with(nolock) on V.id =  vd.idDocumentoVentaEmitido
                          inner join tblCategoriasArticulos CAT with(nolock) on CAT.id = AR.idCategoria 
                          inner join tblUsuarios U with(nolock) on u.id = V.idVendedor
                          left join tblClientes cli with(nolock) on cli.id = v.idCliente 
                          left join tblGrupos gpo with(nolock) on gpo.id = cli.idGrupo 
                        " + whereBase + @"
                        group by EM.Clave,EM.Nombre,EM.Id,SU.Clave,SU.Nombre,SU.Id,CU.Clave,CU.Nombre,CU.Id, CAT.AgrupadorCategoria, CAT.Clave,CAT.Nombre,CAT.Id," 
                        + "PA.Clave,PA.Nombre,LI.Clave,LI.Nombre,"
                        + "LI.LineaImpresion, AR.Clave,AR.Nombre,AR.Id ,MIDA.Id ,Convert(varchar,AC.Fecha,112), "
                        + "VD.Cantidad1,VD.UnidadMedida1Nombre, VD.SubTotalAntesIva , CES.Clave, CES.Id, CES.Nombre,AR.ValorConversion1,AR.ValorConversion2,AR.ValorConversion3,AR.ValorConversion4,AR.OpcionConversion1,AR.OpcionConversion2,AR.EsAnticipo, AC.Costo," 
                            + " V.Folio,V.Serie,VD.Id,AR.idConversion1,AR.idConversion2,AR.idConversion3,AR.idConversion4,AR.idUnidadMedidaUno, v.idMoneda, v.tipoCambio,MIDA.proporcionPrecioKit,mida.esVentaKit, vd.partida      " + groupByString + orderByString;
                    }
                    else
                    {
                        // Without the name match, the on-screen query returns VD.SubTotalAntesIva
                        // as stored: no currency conversion, no kit share and no cancellation
                        // handling. Its GROUP BY therefore needs none of the sale-header currency
                        // or kit columns.
                        selectString = "select EM.Clave,EM.Nombre,EM.Id,SU.Clave,SU.Nombre,SU.Id,CU.Clave,CU.Nombre,CU.Id,PA.Clave,PA.Nombre, LI.LineaImpresion, "
                            + "LI.Clave,LI.Nombre,AR.Clave,AR.Nombre,AR.Id,MIDA.Id, "
                            + "sum(AC.CantidadAbono+AC.cantidadCargo) as Cantidad,sum(AC.Costo*(AC.CantidadAbono+AC.cantidadCargo)) as CostoAVG,  AVG(AC.Costo) as CostoUnitario, sum(AC.Costo*(AC.CantidadAbono+AC.cantidadCargo)) as CostoVenta, Convert(varchar,AC.Fecha,112), "
                            + " VD.Cantidad1,VD.UnidadMedida1Nombre, VD.SubTotalAntesIva  " + subQueryUltimaCompra + ", CES.Clave, CES.Id, CES.Nombre, "
                            + " CAT.Clave,CAT.Nombre,CAT.Id,AR.ValorConversion1,AR.ValorConversion2,AR.ValorConversion3,AR.ValorConversion4,AR.OpcionConversion1,AR.OpcionConversion2, CAT.AgrupadorCategoria,0,'',AR.EsAnticipo,  V.Folio,V.Serie,VD.Id,"
                            + @" AR.idConversion1,AR.idConversion2,AR.idConversion3,AR.idConversion4,AR.idUnidadMedidaUno
                          from tblArticuloCosteo AC  with(nolock) 
                          inner join tblEmpresas EM with(nolock) on EM.id = AC.idEmpresa  
                          inner join tblSucursales SU with(nolock) on SU.id = AC.idSucursal
                          inner join tblArticulos AR with(nolock) on AR.id = ac.idArticuloServicio
                          inner join tblNiveles LI with(nolock) on LI.id = AR.idLinea
                          inner join tblLineas  L with(nolock) on L.idNivel = AR.idLinea 
                          left join tblNiveles PA with(nolock) on PA.id = L.idPadreNivel 
                          inner join tblMovimientosInventariosDetalle MIDA with(nolock) on MIDA.id = AC.idMovimientoInventarioDetalle
                          inner join tblCuentasInventario CU with(nolock) on CU.id = AC.idCuentaInventario
                          inner join tblConceptoEntradaSalida CES with(nolock) on CES.id = MIDA.idConceptoEntradaSalida  
                          inner join tblDocumentosVentasEmitidosDetalle VD with(nolock) on VD.id = MIDA.idComprobanteVentaDetalle  
                          inner join tblDocumentosVentasEmitidos V with(nolock) on V.id =  " + "vd.idDocumentoVentaEmitido" + @" 
                          inner join tblCategoriasArticulos CAT with(nolock) on CAT.id = AR.idCategoria 
                          inner join tblUsuarios U with(nolock) on u.id = V.idVendedor
                          left join tblClientes cli with(nolock) on cli.id = v.idCliente 
                          left join tblGrupos gpo with(nolock) on gpo.id = cli.idGrupo 
                        " + whereBase + @"
                        group by EM.Clave,EM.Nombre,EM.Id,SU.Clave,SU.Nombre,SU.Id,CU.Clave,CU.Nombre,CU.Id, CAT.AgrupadorCategoria, CAT.Clave,CAT.Nombre,CAT.Id," 
                        + "PA.Clave,PA.Nombre,LI.Clave,LI.Nombre,"
                        + "LI.LineaImpresion, AR.Clave,AR.Nombre,AR.Id ,MIDA.Id ,Convert(varchar,AC.Fecha,112), "
                        + "VD.Cantidad1,VD.UnidadMedida1Nombre, VD.SubTotalAntesIva , CES.Clave, CES.Id, CES.Nombre,AR.ValorConversion1,AR.ValorConversion2,AR.ValorConversion3,AR.ValorConversion4,AR.OpcionConversion1,AR.OpcionConversion2,AR.EsAnticipo, AC.Costo," 
                            + " V.Folio,V.Serie,VD.Id,AR.idConversion1,AR.idConversion2,AR.idConversion3,AR.idConversion4,AR.idUnidadMedidaUno " +
                            groupByString + orderByString;
                    }
                }
            }


            if (ordenadoDespuesPor2 == 3 || ordenadoDespuesPor2 == 4)
            {
                // Orderings 3 and 4 replace the query on any path, screen or not, and regardless
                // of company name. The replacement has the same columns, joins and grouping as the
                // plain on-screen query. V.Serie, V.Folio and VD.Id, which those orderings sort
                // by, are selected and grouped here.
                selectString = "select EM.Clave,EM.Nombre,EM.Id,SU.Clave,SU.Nombre,SU.Id,CU.Clave,CU.Nombre,CU.Id,PA.Clave,PA.Nombre, LI.LineaImpresion, "
                            + "LI.Clave,LI.Nombre,AR.Clave,AR.Nombre,AR.Id,MIDA.Id, "
                            + "sum(AC.CantidadAbono+AC.cantidadCargo) as Cantidad,sum(AC.Costo*(AC.CantidadAbono+AC.cantidadCargo)) as CostoAVG,  AVG(AC.Costo) as CostoUnitario, sum(AC.Costo*(AC.CantidadAbono+AC.cantidadCargo)) as CostoVenta, Convert(varchar,AC.Fecha,112), "
                            + " VD.Cantidad1,VD.UnidadMedida1Nombre, VD.SubTotalAntesIva  " + subQueryUltimaCompra + ", CES.Clave, CES.Id, CES.Nombre, "
                            + " CAT.Clave,CAT.Nombre,CAT.Id,AR.ValorConversion1,AR.ValorConversion2,AR.ValorConversion3,AR.ValorConversion4,AR.OpcionConversion1,AR.OpcionConversion2, CAT.AgrupadorCategoria,0,'',AR.EsAnticipo,  V.Folio,V.Serie,VD.Id,"
                            + @" AR.idConversion1,AR.idConversion2,AR.idConversion3,AR.idConversion4,AR.idUnidadMedidaUno
                          from tblArticuloCosteo AC  with(nolock) 
                          inner join tblEmpresas EM with(nolock) on EM.id = AC.idEmpresa  
                          inner join tblSucursales SU with(nolock) on SU.id = AC.idSucursal
                          inner join tblArticulos AR with(nolock) on AR.id = ac.idArticuloServicio
                          inner join tblNiveles LI with(nolock) on LI.id = AR.idLinea
                          inner join tblLineas  L with(nolock) on L.idNivel = AR.idLinea 
                          left join tblNiveles PA with(nolock) on PA.id = L.idPadreNivel 
                          inner join tblMovimientosInventariosDetalle MIDA with(nolock) on MIDA.id = AC.idMovimientoInventarioDetalle
                          inner join tblCuentasInventario CU with(nolock) on CU.id = AC.idCuentaInventario
                          inner join tblConceptoEntradaSalida CES with(nolock) on CES.id = MIDA.idConceptoEntradaSalida  
                          inner join tblDocumentosVentasEmitidosDetalle VD with(nolock) on VD.id = MIDA.idComprobanteVentaDetalle  
                          inner join tblDocumentosVentasEmitidos V with(nolock) on V.id =  " + "vd.idDocumentoVentaEmitido" + @" 
                          inner join tblCategoriasArticulos CAT with(nolock) on CAT.id = AR.idCategoria 
                          inner join tblUsuarios U with(nolock) on u.id = V.idVendedor
                          left join tblClientes cli with(nolock) on cli.id = v.idCliente 
                          left join tblGrupos gpo with(nolock) on gpo.id = cli.idGrupo 
                        " + whereBase + @"
                        group by EM.Clave,EM.Nombre,EM.Id,SU.Clave,SU.Nombre,SU.Id,CU.Clave,CU.Nombre,CU.Id, CAT.AgrupadorCategoria, CAT.Clave,CAT.Nombre,CAT.Id,"
                        + "PA.Clave,PA.Nombre,LI.Clave,LI.Nombre,"
                        + "LI.LineaImpresion, AR.Clave,AR.Nombre,AR.Id ,MIDA.Id ,Convert(varchar,AC.Fecha,112), "
                        + "VD.Cantidad1,VD.UnidadMedida1Nombre, VD.SubTotalAntesIva , CES.Clave, CES.Id, CES.Nombre,AR.ValorConversion1,AR.ValorConversion2,AR.ValorConversion3,AR.ValorConversion4,AR.OpcionConversion1,AR.OpcionConversion2,AR.EsAnticipo, AC.Costo," 
                            + " V.Folio,V.Serie,VD.Id,AR.idConversion1,AR.idConversion2,AR.idConversion3,AR.idConversion4,AR.idUnidadMedidaUno,AC.Costo " + groupByString + orderByString;

            }
            //ordenados por vendedor y agrupador de categoria"
            if (ordenadoDespuesPor2 == 5 || ordenadoDespuesPor2 == 6)
            {
                // Orderings 5 and 6 sort by seller first. This replacement therefore returns
                // U.Clave and U.Nombre, and groups by them, in the positions where the other
                // replacements return 0 and ''. Otherwise it matches the 3/4 query. U is joined
                // through V.idVendedor, so the u.Clave seller filter resolves here.
                selectString = "select EM.Clave,EM.Nombre,EM.Id,SU.Clave,SU.Nombre,SU.Id,CU.Clave,CU.Nombre,CU.Id,PA.Clave,PA.Nombre, LI.LineaImpresion, "
                            + "LI.Clave,LI.Nombre,AR.Clave,AR.Nombre,AR.Id,MIDA.Id, "
                            + "sum(AC.CantidadAbono+AC.cantidadCargo) as Cantidad,sum(AC.Costo*(AC.CantidadAbono+AC.cantidadCargo)) as CostoAVG,  AVG(AC.Costo) as CostoUnitario, sum(AC.Costo*(AC.CantidadAbono+AC.cantidadCargo)) as CostoVenta, Convert(varchar,AC.Fecha,112), "
                            + " VD.Cantidad1,VD.UnidadMedida1Nombre, VD.SubTotalAntesIva  " + subQueryUltimaCompra + ", CES.Clave, CES.Id, CES.Nombre, "
                            + " CAT.Clave,CAT.Nombre,CAT.Id,AR.ValorConversion1,AR.ValorConversion2,AR.ValorConversion3,AR.ValorConversion4,AR.OpcionConversion1,AR.OpcionConversion2, CAT.AgrupadorCategoria,U.Clave, U.Nombre,AR.EsAnticipo,  V.Folio,V.Serie,VD.Id ,"
                            + @" AR.idConversion1,AR.idConversion2,AR.idConversion3,AR.idConversion4,AR.idUnidadMedidaUno
                          from tblArticuloCosteo AC  with(nolock) 
                          inner join tblEmpresas EM with(nolock) on EM.id = AC.idEmpresa  
                          inner join tblSucursales SU with(nolock) on SU.id = AC.idSucursal
                          inner join tblArticulos AR with(nolock) on AR.id = ac.idArticuloServicio
                          inner join tblNiveles LI with(nolock) on LI.id = AR.idLinea
                          inner join tblLineas  L with(nolock) on L.idNivel = AR.idLinea 
                          left join tblNiveles PA with(nolock) on PA.id = L.idPadreNivel 
                          inner join tblMovimientosInventariosDetalle MIDA with(nolock) on MIDA.id = AC.idMovimientoInventarioDetalle
                          inner join tblCuentasInventario CU with(nolock) on CU.id = AC.idCuentaInventario
                          inner join tblConceptoEntradaSalida CES with(nolock) on CES.id = MIDA.idConceptoEntradaSalida  
                          inner join tblDocumentosVentasEmitidosDetalle VD with(nolock) on VD.id = MIDA.idComprobanteVentaDetalle  
                          inner join tblDocumentosVentasEmitidos V with(nolock) on V.id =  " + "vd.idDocumentoVentaEmitido" + @" 
                          inner join tblCategoriasArticulos CAT with(nolock) on CAT.id = AR.idCategoria 
                          inner join tblUsuarios U with(nolock) on u.id = V.idVendedor
                          left join tblClientes cli with(nolock) on cli.id = v.idCliente 
                          left join tblGrupos gpo with(nolock) on gpo.id = cli.idGrupo 
                        " + whereBase + @"
                        group by EM.Clave,EM.Nombre,EM.Id,SU.Clave,SU.Nombre,SU.Id,CU.Clave,CU.Nombre,CU.Id, CAT.AgrupadorCategoria, CAT.Clave,CAT.Nombre,CAT.Id,"
                        + "PA.Clave,PA.Nombre,LI.Clave,LI.Nombre,"
                        + "LI.LineaImpresion, AR.Clave,AR.Nombre,AR.Id ,MIDA.Id, Convert(varchar,AC.Fecha,112), "
                        + "VD.Cantidad1,VD.UnidadMedida1Nombre, VD.SubTotalAntesIva , CES.Clave, CES.Id, CES.Nombre,AR.ValorConversion1,AR.ValorConversion2,AR.ValorConversion3,AR.ValorConversion4,AR.OpcionConversion1,AR.OpcionConversion2,U.Clave, U.Nombre,AR.EsAnticipo, AC.Costo," 
                        + " V.Folio,V.Serie,VD.Id ,AR.idConversion1,AR.idConversion2,AR.idConversion3,AR.idConversion4,AR.idUnidadMedidaUno " + groupByString + orderByString;
            }

            // The returned text is whichever assignment ran last: the concept-based query, unless
            // one of the replacement blocks matched. Nothing is executed in this method. The
            // string still carries the criteria-derived filter text and any raw line SQL exactly
            // as received.
            return selectString;
        }
    }
}
