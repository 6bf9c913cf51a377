/*
 * Builds a report of sales lines still pending to be supplied, writes it to an Excel file, and
 * also offers two small JSON actions for documents that can be copied. The Excel action passes the
 * '|'-separated screen parameters to ConsultaPendientesSurtir. That method returns one SQL batch,
 * along with the sumarEntregas flag, the report type and a report-parameter object. The sales
 * service runs the batch, and ExcelPendientesSurtir writes the returned rows to a new .xls file
 * and stores the parameters and rows in the session. The select-column order in the query builder
 * and the row indexes in the Excel writer must stay in step, because optional columns shift the
 * positions of later ones.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web.Mvc;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using Spring.Context;
using Spring.Context.Support;
using log4net;
using HtmlAgilityPack;
using log4net.Appender;
using System.Text;
using System.Data.SqlClient;


namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class VentasController : SuperAdminController
    {
        /// <summary>
        /// Runs three steps in a fixed order. The query builder must come first, because it fills
        /// sumarEntregas and idTipoReporte through out parameters, and both the service call and
        /// the Excel writer need those values to know which optional columns the result holds. The
        /// response is JSON carrying the relative link to the generated file.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarParametrosComprobantesPendientesSurtirExcel(string parametros)
        {
            IServiciosVenta servicios = (IServiciosVenta)ContextRegistry.GetContext().GetObject("ServiciosVenta");
            bool sumarEntregas;
            int idTipoReporte;
            ParametrosReporteDTO parametro;
            string consulta = ConsultaPendientesSurtir(parametros, out sumarEntregas, out idTipoReporte, out parametro);
            DataTable dtRes = servicios.GuardarParametrosComprobantesPendientesSurtirExcel(sm.cadenaConexion.ToString(), consulta, sumarEntregas, idTipoReporte);
            return ExcelPendientesSurtir(parametro, dtRes, sumarEntregas, idTipoReporte);
        }

        /// <summary>The pending-to-supply documents' SQL of the screen's '|' parameters (015 PedidosRemisionesPorSurtir), and the report's parameters.</summary>
        private string ConsultaPendientesSurtir(string parametros, out bool sumarEntregas, out int idTipoReporte, out ParametrosReporteDTO parametro)
        {
            // Services are fetched from the Spring context on each call. The database service
            // reads the current user's branch permission further down. The global configuration
            // service can supply document key lists that replace the defaults set below.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IServiciosConfiguracionGlobal serviciosConfiguracionGlobal = ctx.GetObject("ServiciosConfiguracionGlobal") as IServiciosConfiguracionGlobal;

            // Positions in the '|' list are fixed: 0 a where clause, 1 and 2 the start and end
            // dates as integers, 3 the report type, 4 the title, 5 the show-period-amount flag, 6
            // tipoAfectacion, 7 tipoCalculo, 8 the detail-totals flag, 9 the filter-by-delivered
            // flag, 10 the emitted-document type, 11 an extra condition and 12 a cutoff date.
            // Later positions are optional. A missing required position, or text that is not a
            // number or boolean where one is parsed, throws.
            string[] list = parametros.Split('|');
            string where = list[0];
            string fechaRangoEntero = list[1];
            string fechaRangoEnteroFin = list[2];
            idTipoReporte = int.Parse(list[3]);
            string titulo = list[4];
            bool mostrarcImporteDelPeriodo = bool.Parse(list[5]);
            // These are the default key lists placed inside SQL IN (...) clauses. The
            // configuration loop below replaces each one when its entry has a non-empty value.
            string clavesDocCantidades = "30,21";//empezar por esta entrega preventa
            string clavesGeneradores = "21,22,23,24,50";
            string clavesDocDevolucion = "92";
            // These two stay empty unless tipoCalculo is 2, a cutoff date is given and
            // sumarEntregas is set.
            string entregadosPeriodo = "";
            string devueltosPeriodo = "";
            int tipoAfectacion = int.Parse(list[6]);

            int tipoCalculo = int.Parse(list[7]);
            bool mostrarTotalesDetalles = bool.Parse(list[8]);
            bool filtrarPorCantidadEntregada = bool.Parse(list[9]);
            int tipoComprobanteEmitido = int.Parse(list[10]);
            string liwhere = list[11];

            string fechaRangoenteroHasta = list[12];

            // Position 21 adds a filter on entregarPorNuestraCuenta: '1' keeps rows where it is 1,
            // '2' keeps rows where it is 0, and any other value adds nothing. When where is empty,
            // the added text starts with ' where ', and the Replace further down strips that word
            // before the clause is joined with ' and '.
            string esMN = "";
            if (list.Length > 20)
                esMN = list[21];
            /**************/
            if (esMN == "1")
            {
                where += ((string.IsNullOrEmpty(where) ? " where " : " and "));
                where += " venta.entregarPorNuestraCuenta = 1 ";
            }
            else if (esMN == "2")
            {
                where += ((string.IsNullOrEmpty(where) ? " where " : " and "));
                where += " venta.entregarPorNuestraCuenta = 0 ";
            }
            /**************/

            string extraWhere = "";
            if (list.Count() >= 20)
                extraWhere = list[19];

            string filtrosSecciones1 = "";
            string filtrosSecciones2 = "";
            string filtrosSecciones3 = "";
            string filtrosSecciones4 = "";
            if (!string.IsNullOrEmpty(extraWhere))
            {
                // Only the first four pieces count, and each is matched by position. j counts
                // every piece, including empty ones, so 'a~~c' fills filters 1 and 3 and leaves 2
                // empty. In this method only whether a filter is non-empty matters, because it
                // decides whether the matching line-level column is selected.
                var extrasWheres = extraWhere.Split('~');
                if (extrasWheres.Length > 0)
                {
                    int j = 0;
                    foreach (var item in extrasWheres)
                    {
                        j++;
                        if (!string.IsNullOrEmpty(item))
                        {
                            switch (j)
                            {
                                case 1:
                                    filtrosSecciones1 = item;
                                    break;

                                case 2:
                                    filtrosSecciones2 = item;
                                    break;

                                case 3:
                                    filtrosSecciones3 = item;
                                    break;

                                case 4:
                                    filtrosSecciones4 = item;
                                    break;
                            }
                        }
                    }
                }
            }

            // Both flags default to false. They are read from positions 17 and 18 only when the
            // list has more than 16 entries.
            sumarEntregas = false;
            bool sumarDevoluciones = false;
            if (list.Length > 16)
            {
                sumarEntregas = bool.Parse(list[17]);
                sumarDevoluciones = bool.Parse(list[18]);
            }

            // Looks up three configuration entries by field name in a fixed order. Index i ties
            // each name to the list it replaces: 0 the quantity-document keys, 1 the generating
            // keys, 2 the return keys. A null result or an empty value keeps the default.
            var nombresMaximos = "DiversosVentaPendientesPorSurtirGenera,DiversosVentaPendientesPorSurtirSurte,DiversosVentaPendientesPorSurtirRegresaDevol";
            for (int i = 0; i < nombresMaximos.Split(',').Count(); i++)
            {
                var res = serviciosConfiguracionGlobal.ObtenerDiversos(new[] { "Campo" }, new object[] { nombresMaximos.Split(',')[i].ToString() });
                if (res != null)
                {
                    if (!string.IsNullOrEmpty(res.Valor))
                    {
                        switch (i)
                        {
                            case 0:
                                clavesDocCantidades = res.Valor;
                                break;

                            case 1:
                                clavesGeneradores = res.Valor;
                                break;

                            case 2:
                                clavesDocDevolucion = res.Valor;
                                break;
                        }
                    }
                }
            }

            // This is a correlated subquery. It sums the quantity of the same article across
            // documents copied from this sale (idventacopiada = venta.id) whose type key is in
            // clavesGeneradores and whose integer emission date is between the start and end
            // dates. A document cancelled after the end date still counts, because style 112 turns
            // the cancellation date into yyyymmdd text that is compared with the end date. isnull
            // turns no rows into 0, so the arithmetic that combines these sums never yields NULL.
            string generados = @" isnull((select sum(detE.cantidad1) from tblDocumentosVentasEmitidosDetalle detE WITH(NOLOCK) inner join tblDocumentosVentasEmitidos docE WITH(NOLOCK) on docE.id = detE.idDocumentoVentaEmitido inner join tblTiposComprobantesVentas tcvE WITH(NOLOCK)  on tcvE.id = docE.idDocumentoVenta inner join tblTiposDocumentos tdvE WITH(NOLOCK)  on tdvE.id = tcvE.idComprobanteTipo where tdvE.clave in (" + clavesGeneradores + ") and docE.fechaEmisionEntero /*convert(varchar,docE.fechaEmision,112)*/ between  " + fechaRangoEntero + " and " + fechaRangoEnteroFin + " and (docE.fechaCancelacion is null  or convert(varchar,docE.fechaCancelacion,112) > '" + fechaRangoEnteroFin + "') and detE.idArticulo = detalle.idArticulo and docE.idventacopiada = venta.id),0)";
            // Uses the same shape as generados but over the keys in clavesDocDevolucion. It is
            // subtracted in the delivered column and added back in the pending column.
            string generadosR = @" isnull((select sum(detE.cantidad1) from tblDocumentosVentasEmitidosDetalle detE WITH(NOLOCK) inner join tblDocumentosVentasEmitidos docE WITH(NOLOCK) on docE.id = detE.idDocumentoVentaEmitido inner join tblTiposComprobantesVentas tcvE WITH(NOLOCK)  on tcvE.id = docE.idDocumentoVenta inner join tblTiposDocumentos tdvE WITH(NOLOCK)  on tdvE.id = tcvE.idComprobanteTipo where tdvE.clave in (" + clavesDocDevolucion + ") and docE.fechaEmisionEntero /*convert(varchar,docE.fechaEmision,112)*/ between  " + fechaRangoEntero + " and " + fechaRangoEnteroFin + " and  (docE.fechaCancelacion is null  or convert(varchar,docE.fechaCancelacion,112) > '" + fechaRangoEnteroFin + "')  and detE.idArticulo = detalle.idArticulo and docE.idventacopiada = venta.id),0)";


            // Sums quantities of the same article from non-cancelled 'EDM' documents whose
            // copied-from document is an 'EPM' document copied from this sale's folio and series,
            // with a NULL series matched as ''. The inner conditions on tipoDocumento.clave and
            // venta.esResguardo refer to the outer row, so for other sales the subquery finds
            // nothing and isnull gives 0.
            string devoluciones = " isnull(( select sum(cantidad1) from tblDocumentosVentasEmitidos as v WITH(NOLOCK) inner join tblDocumentosVentasEmitidosDetalle as vd WITH(NOLOCK) on vd.idDocumentoVentaEmitido = v.id where v.fechaCancelacion is null and v.serie = 'EDM' and vd.idArticulo = detalle.idArticulo and v.idVentaCopiada in(select id from tblDocumentosVentasEmitidos as c WITH(NOLOCK) where c.serie = 'EPM' and c.folioDocumentoCopia = venta.folio and tipoDocumento.clave = 30 and venta.esResguardo =0 and c.serieDocumentoCopia = isnull(venta.serie,''))),0)";

            // With tipoCalculo 2 and a cutoff date, all three sums switch from the start-to-end
            // range to everything emitted up to the cutoff. Documents cancelled after the cutoff
            // still count.
            if (tipoCalculo == 2 && !string.IsNullOrEmpty(fechaRangoenteroHasta))
            {
                //formato solo antes de una fecha
                generados = " isnull((select sum(detE.cantidad1) from tblDocumentosVentasEmitidosDetalle detE WITH(NOLOCK) inner join tblDocumentosVentasEmitidos docE WITH(NOLOCK) on docE.id = detE.idDocumentoVentaEmitido inner join tblTiposComprobantesVentas tcvE WITH(NOLOCK)  on tcvE.id = docE.idDocumentoVenta inner join tblTiposDocumentos tdvE WITH(NOLOCK)  on tdvE.id = tcvE.idComprobanteTipo where tdvE.clave in (" + clavesGeneradores + ") and docE.fechaEmisionEntero /*convert(varchar,docE.fechaEmision,112)*/ <= " + fechaRangoenteroHasta + " and (docE.fechaCancelacion is null  or convert(varchar,docE.fechaCancelacion,112) > '" + fechaRangoenteroHasta + "') and detE.idArticulo = detalle.idArticulo and docE.idventacopiada = venta.id),0)";
                generadosR = " isnull((select sum(detE.cantidad1) from tblDocumentosVentasEmitidosDetalle detE WITH(NOLOCK) inner join tblDocumentosVentasEmitidos docE WITH(NOLOCK) on docE.id = detE.idDocumentoVentaEmitido inner join tblTiposComprobantesVentas tcvE WITH(NOLOCK)  on tcvE.id = docE.idDocumentoVenta inner join tblTiposDocumentos tdvE WITH(NOLOCK)  on tdvE.id = tcvE.idComprobanteTipo where tdvE.clave in (" + clavesDocDevolucion + ") and docE.fechaEmisionEntero /*convert(varchar,docE.fechaEmision,112)*/ <= " + fechaRangoenteroHasta + " and  (docE.fechaCancelacion is null  or convert(varchar,docE.fechaCancelacion,112) > '" + fechaRangoenteroHasta + "')  and detE.idArticulo = detalle.idArticulo and docE.idventacopiada = venta.id),0)";
                // This version matches the 'EDM' documents by series and folio separately, through
                // two IN lists, instead of through idVentaCopiada.
                devoluciones = " isnull(( select sum(cantidad1) from tblDocumentosVentasEmitidos as v WITH(NOLOCK) inner join tblDocumentosVentasEmitidosDetalle as vd WITH(NOLOCK) on vd.idDocumentoVentaEmitido = v.id where v.fechaCancelacion is null and v.serie = 'EDM' and vd.idArticulo = detalle.idArticulo  and v.serieDocumentoCopia in(select serie from tblDocumentosVentasEmitidos as c WITH(NOLOCK) where c.serie = 'EPM' and c.folioDocumentoCopia = venta.folio and c.serieDocumentoCopia = isnull(venta.serie,'')) and v.folioDocumentoCopia in(select folio from tblDocumentosVentasEmitidos as c WITH(NOLOCK) where c.serie = 'EPM' and tipoDocumento.clave = 30 and venta.esResguardo =0 and c.folioDocumentoCopia = venta.folio and c.serieDocumentoCopia = isnull(venta.serie,''))),0)";

                if (sumarEntregas)
                {
                    // These are the period sums for the extra delivered-in-period column. They use
                    // the same keys as generados and generadosR and are bounded by the start and
                    // end dates, while cancellations are compared with the cutoff date.
                    entregadosPeriodo = " isnull((select sum(detE.cantidad1) from tblDocumentosVentasEmitidosDetalle detE WITH(NOLOCK) inner join tblDocumentosVentasEmitidos docE WITH(NOLOCK) on docE.id = detE.idDocumentoVentaEmitido inner join tblTiposComprobantesVentas tcvE WITH(NOLOCK)  on tcvE.id = docE.idDocumentoVenta inner join tblTiposDocumentos tdvE WITH(NOLOCK)  on tdvE.id = tcvE.idComprobanteTipo where tdvE.clave in (" + clavesGeneradores + ") and docE.fechaEmisionEntero /*convert(varchar,docE.fechaEmision,112)*/ between  " + fechaRangoEntero + " and " + fechaRangoEnteroFin + " and  (docE.fechaCancelacion is null  or convert(varchar,docE.fechaCancelacion,112) > '" + fechaRangoenteroHasta + "')   and detE.idArticulo = detalle.idArticulo and docE.idventacopiada = venta.id),0)";
                    devueltosPeriodo = " isnull((select sum(detE.cantidad1) from tblDocumentosVentasEmitidosDetalle detE WITH(NOLOCK) inner join tblDocumentosVentasEmitidos docE WITH(NOLOCK) on docE.id = detE.idDocumentoVentaEmitido inner join tblTiposComprobantesVentas tcvE WITH(NOLOCK)  on tcvE.id = docE.idDocumentoVenta inner join tblTiposDocumentos tdvE WITH(NOLOCK)  on tdvE.id = tcvE.idComprobanteTipo where tdvE.clave in (" + clavesDocDevolucion + ") and docE.fechaEmisionEntero /*convert(varchar,docE.fechaEmision,112)*/ between  " + fechaRangoEntero + " and " + fechaRangoEnteroFin + " and  (docE.fechaCancelacion is null  or convert(varchar,docE.fechaCancelacion,112) > '" + fechaRangoenteroHasta + "')  and detE.idArticulo = detalle.idArticulo and docE.idventacopiada = venta.id),0)";
                }
            }

            string resguardo = "";
            // tipoComprobanteEmitido 1 keeps only sales with esResguardo = 1, 2 keeps only those
            // with 0, and any other value adds no condition.
            if (tipoComprobanteEmitido == 1)
            {
                resguardo = " and (venta.esResguardo = 1)";
            }
            else if (tipoComprobanteEmitido == 2)
            {
                resguardo = " and (venta.esResguardo = 0)";
            }

            System.Text.StringBuilder query = new System.Text.StringBuilder();
            parametro = new ParametrosReporteDTO();
            // Report type 2 needs the latest cost for each company, branch, inventory account and
            // article, so the batch first fills global temporary tables. The first holds the
            // non-cancelled, non-zero costing rows, the second their distinct keys, and the third
            // the top cost for each key, ordered by fecha desc and then id desc. The first two
            // tables are dropped right away. ##artCosto stays until the drop appended at the end
            // of the batch.
            if (idTipoReporte == 2)
            {
                query.Append(" select aco.id,aco.idempresa,aco.idSucursal,aco.idCuentaInventario,aco.idArticuloServicio,aco.costoFinal, aco.fecha  into ##temcosto from tblArticuloCosteo aco  where  fechaCancelado is null  and costoFinal <> 0  ");
                query.Append(" select distinct idempresa,idSucursal,idCuentaInventario,idArticuloServicio into ##temArt from ##temcosto  ");
                query.Append(" select tar.idempresa,tar.idSucursal,tar.idCuentaInventario,tar.idArticuloServicio, (select  top 1 costofinal from ##temcosto tco where tco.idempresa  = tar.idempresa and  tco.idSucursal = tar.idsucursal and tco.idCuentaInventario = tar.idCuentaInventario and  tco.idArticuloServicio  = tar.idArticuloServicio order by tco.idempresa,tco.idSucursal,tco.idCuentaInventario,tco.idArticuloServicio, tco.fecha desc , tco.id desc ) as CostoFinal into ##artCosto from ##temArt tar  order by idempresa,idSucursal,idCuentaInventario,idArticuloServicio ");
                query.Append(" drop table ##temcosto drop table ##temArt  ");
            }

            // The column order from here on is what ExcelPendientesSurtir reads by index. The
            // first column is the tipoAfectacion number written as a literal.
            query.Append("select ");
            query.Append(string.Format("{0},", tipoAfectacion));
            query.Append("empresa.Id,");
            query.Append("empresa.clave,");
            query.Append("empresa.nombre,");
            query.Append("sucursal.clave,");
            query.Append("sucursal.nombre,");
            query.Append("isnull(vendedor.clave,0),");
            query.Append("isnull(vendedor.nombre,''),");
            query.Append("elabora.clave,");
            query.Append("elabora.nombre,");
            query.Append("cliente.clave,");
            query.Append("cliente.nombre,");
            query.Append("venta.serie,");
            query.Append("venta.folio,");
            query.Append("venta.fechaEmision,");
            query.Append("articulo.clave,");
            query.Append("detalle.descripcion,");
            query.Append("detalle.cantidad1,");
            // This is the delivered quantity: generados minus generadosR minus devoluciones. For
            // example, ordered 10, generados 6, generadosR 1 and devoluciones 0 give 5.
            query.Append(generados + (string.IsNullOrEmpty(generadosR) ? "" : " - " + generadosR) + (string.IsNullOrEmpty(devoluciones) ? "" : " - " + devoluciones) + ",");
            query.Append("detalle.precioBase,");
            query.Append("detalle.otrasConversiones, ");
            query.Append("detalle.unidadMedida1Nombre, ");
            query.Append("detalle.subtotal, ");
            query.Append("detalle.total, ");
            query.Append("venta.ordenCompraCliente, ");
            // The pending quantity mirrors the delivered column: cantidad1 - generados +
            // generadosR + devoluciones. With the numbers above, 10 - 6 + 1 + 0 = 5, so delivered
            // plus pending equals the ordered 10.
            query.Append("detalle.cantidad1 - " + generados + (string.IsNullOrEmpty(generadosR) ? "" : " + " + generadosR) + (string.IsNullOrEmpty(devoluciones) ? "" : " + " + devoluciones));
            // Takes the first label-and-value pair with a non-empty value from the document's
            // extra data, or '' when there is none.
            query.Append(", isnull((select top 1 etiqueta + ' ' + valor from tblDocumentosVentasEmitidosOtros  WITH(NOLOCK)  where idDocumentoVentaEmitido = venta.id and valor != ''),'')");
            // Each of the line levels 1 to 4 is looked up through the article's line only when the
            // matching section filter was given. Otherwise the literal 0 keeps the column in
            // place, so later positions do not move.
            query.Append(!string.IsNullOrEmpty(filtrosSecciones1) ? ",(select l.lineaNivel1 from tblniveles n with(nolock) inner join tblLineas l with(nolock) on l.idNivel = n.id where n.id = articulo.idLinea) " : ",0");
            query.Append(!string.IsNullOrEmpty(filtrosSecciones2) ? ",(select l.lineaNivel2 from tblniveles n with(nolock) inner join tblLineas l with(nolock) on l.idNivel = n.id where n.id = articulo.idLinea) " : ",0");
            query.Append(!string.IsNullOrEmpty(filtrosSecciones3) ? ",(select l.lineaNivel3 from tblniveles n with(nolock) inner join tblLineas l with(nolock) on l.idNivel = n.id where n.id = articulo.idLinea) " : ",0");
            query.Append(!string.IsNullOrEmpty(filtrosSecciones4) ? ",(select l.lineaNivel4 from tblniveles n with(nolock) inner join tblLineas l with(nolock) on l.idNivel = n.id where n.id = articulo.idLinea) " : ",0");
            // This column is present only when sumarEntregas is set. Together with the cost column
            // below, it shifts the position of numeroRequisicion, which is why the Excel writer
            // computes that index.
            query.Append(sumarEntregas ? " , " + entregadosPeriodo + (string.IsNullOrEmpty(devueltosPeriodo) ? "" : " + " + devueltosPeriodo) : "");
            // Looks up the cost in ##artCosto by company, branch, article and inventory account,
            // giving 0 when no cost row matches.
            query.Append(idTipoReporte == 2 ? " , isnull((select ac.CostoFinal from ##artCosto ac  where  ac.IdEmpresa = empresa.id and ac.IdSucursal = sucursal.id  and ac.idArticuloServicio = detalle.idArticulo  and ac.idCuentaInventario = detalle.idCuentaInventario),0)" : "");//Costo
            query.Append(",isnull(venta.numeroRequisicion,'') ");
            query.Append(" from tblDocumentosVentasEmitidosDetalle detalle WITH(NOLOCK) ");
            query.Append("inner join tblDocumentosVentasEmitidos venta WITH(NOLOCK) on venta.id = detalle.idDocumentoVentaEmitido ");
            query.Append("inner join tblEmpresas empresa WITH(NOLOCK) on empresa.id = venta.idEmpresa ");
            query.Append("inner join tblSucursales sucursal WITH(NOLOCK) on sucursal.id = venta.idSucursal ");
            query.Append("left join tblUsuarios vendedor WITH(NOLOCK) on vendedor.id = venta.idVendedor ");
            query.Append("inner join tblUsuarios elabora WITH(NOLOCK) on elabora.id = venta.idUsuarioElabora ");
            query.Append("inner join tblArticulos articulo WITH(NOLOCK) on articulo.id = detalle.idArticulo ");
            query.Append("left join tblClientes cliente WITH(NOLOCK) on cliente.id = venta.idCliente ");
            query.Append("inner join tblTiposComprobantesVentas tipocomprobante WITH(NOLOCK) on tipocomprobante.id = venta.idDocumentoVenta ");
            query.Append("inner join tblTiposDocumentos tipoDocumento WITH(NOLOCK) on tipoDocumento.id = tipocomprobante.idComprobanteTipo ");
            // Without a cutoff date, the sale must be emitted between the start and end dates and
            // not be cancelled by the end date. With a cutoff date, any sale emitted up to the
            // cutoff and not cancelled by it qualifies.
            if (string.IsNullOrEmpty(fechaRangoenteroHasta))
            {
                query.Append(" where venta.esVentaGlobal = 0 and venta.idUsuarioMarcoSurtido is null and (venta.fechaCancelacion is null  or convert(varchar,venta.fechaCancelacion,112) > '" + fechaRangoEnteroFin + "')  ");
                query.Append(string.Format(" and venta.fechaEmisionEntero /*convert(varchar,venta.fechaEmision,112)*/ between {0} and {1} ", fechaRangoEntero, fechaRangoEnteroFin));//globales
            }
            else
            {
                query.Append(" where venta.esVentaGlobal = 0 and venta.idUsuarioMarcoSurtido is null and (venta.fechaCancelacion is null  or convert(varchar,venta.fechaCancelacion,112) > '" + fechaRangoenteroHasta + "')  ");
                query.Append(string.Format(" and venta.fechaEmisionEntero /*convert(varchar,venta.fechaEmision,112)*/ <=  {0} ", fechaRangoenteroHasta));//globales
            }
            // Together with the esVentaGlobal and idUsuarioMarcoSurtido tests, these conditions
            // exclude global sales, sales already marked as supplied, ticket copies, and sales
            // marked as supplied by credit note or by load delivery. isnull lets NULL flags pass
            // as 0. noPermiteProducir has no isnull, so rows where it is NULL fail the = 0 test.
            query.Append(" and isnull(venta.CopioTicket,0) = 0");
            query.Append(" and venta.noPermiteProducir = 0 ");
            query.Append(" and isnull(venta.marcadoSurtidoPorNotaCredito,0) = 0 ");
            query.Append(" and isnull(venta.surtidaPorCargaEntrega,0) = 0 ");
            query.Append(resguardo);
            // With filtrarPorCantidadEntregada set, the stored cantidadEntregada decides.
            // tipoCalculo 1 keeps lines delivered in full, 2 keeps lines with less delivered than
            // ordered, and other values add nothing.
            if (filtrarPorCantidadEntregada)
            {
                if (tipoCalculo == 1)//surtidos
                {
                    query.Append(" and detalle.cantidadEntregada >= detalle.cantidad1 ");
                }
                else if (tipoCalculo == 2)//pendientes
                {
                    query.Append(" and detalle.cantidadEntregada < detalle.cantidad1 ");
                }
            }
            else
            {
                //Diferencia Fecha
                if (tipoCalculo == 2 && !string.IsNullOrEmpty(fechaRangoenteroHasta))
                {
                    // Keeps lines whose remaining quantity, computed as in the pending column, is
                    // positive. tipoCalculo is 2 here, so the comparison is always '> 0'. For
                    // example, 10 + 0 + 1 - 6 = 5 keeps the line, and 10 + 0 + 0 - 10 = 0 drops
                    // it.
                    query.Append(" and ( detalle.cantidad1 +" + devoluciones + " + " + generadosR + " - " + generados + (tipoCalculo == 1 ? ") <= 0 " : ") > 0 "));
                }
                else if (tipoCalculo == 2 && string.IsNullOrEmpty(fechaRangoenteroHasta))
                {
                    // Applies the same test without a cutoff date, using the range-based sums.
                    // Otherwise, when tipoCalculo is not 3 and sumarDevoluciones is off, a
                    // document-level test compares the total ordered on the whole document minus
                    // this line's cantidadEntregada: <= 0 for tipoCalculo 1, > 0 for the rest.
                    query.Append(" and ( detalle.cantidad1 + " + devoluciones + " + " + generadosR + " - " + generados + (tipoCalculo == 1 ? ") <= 0 " : ") > 0 "));
                }
                else if (tipoCalculo != 3 && !sumarDevoluciones)
                    query.Append(" and (select  sum(det.cantidad1) - detalle.cantidadEntregada from tblDocumentosVentasEmitidosDetalle det WITH(NOLOCK) where det.idDocumentoVentaEmitido = detalle.idDocumentoVentaEmitido)" + (tipoCalculo == 1 ? " <= 0 " : " > 0 "));//surtidos entregados
            }

            // Reads the current user's PuedeVerPendientesSurtirSucursales flag, with NULL turned
            // into 0. When the flag is off, rows are limited to the branches listed for the user
            // in tblUsuarioSucursales.
            bool puedeVerPendientesSucursales = (bool)serviciosBaseDatos.ExecuteScalar(sm.cadenaConexion, "SELECT isnull(u.PuedeVerPendientesSurtirSucursales,0) from tblusuarios u with(nolock) where u.id = " + sm.idUsuario);
            if (!puedeVerPendientesSucursales)
            {
                query.Append(" and (sucursal.id in (select idSucursal from tblUsuarioSucursales WITH(NOLOCK) where idUsuario = " + sm.idUsuario + ")) ");
            }
            if (!string.IsNullOrEmpty(where.Trim()))
            {
                // Replace removes every occurrence of 'where', including the ' where ' prefix
                // added for position 21, so the caller's clause is joined with ' and ' like the
                // others.
                query.Append(" and " + where.Replace("where", ""));
            }
            if (!string.IsNullOrEmpty(liwhere))
            {
                query.Append(" and " + liwhere);
            }
            // Report type 4 is ordered by article key. All other types are ordered by company,
            // branch, seller, customer, series and folio.
            if (idTipoReporte == 4)
            {
                query.Append(" order by  articulo.clave asc");
            }
            else
            {
                query.Append(" order by empresa.clave, sucursal.clave, vendedor.clave, cliente.clave, venta.Serie, venta.Folio asc");
            }

            // ##artCosto is dropped after the select in the same batch, so it exists only while
            // the batch runs.
            query.Append(idTipoReporte == 2 ? " drop table ##artCosto  " : " ");
            //guardar en sesión los datos y parámetros

            parametro.Titulo = titulo;
            parametro.TipoReporte = "true";
            parametro.Entidad = "PedidosRemisionesPorSurtir";
            parametro.Reporte = "PedidosRemisionesPorSurtir";
            parametro.Hql = "";
            parametro.IsTotalesDetalles = "";
            parametro.NombrePantalla = "";
            parametro.NumeroCeros = "";
            // ExtraParams packs four values as lowercase text joined by '|'. For example,
            // 'true|false|true|2' means the period amount is shown, detail totals are off, period
            // sums are on, and the report type is 2.
            parametro.ExtraParams = string.Format("{0}|{1}|{2}|{3}", mostrarcImporteDelPeriodo.ToString().ToLower(), mostrarTotalesDetalles.ToString().ToLower(), sumarEntregas.ToString().ToLower(), idTipoReporte);
            parametro.Seleccion = "";
            parametro.OcultarEncabezados = false;
            return query.ToString();
        }

        /// <summary>
        /// Writes every result row to a new .xls file, named with a GUID, in ArchivosExcelVentas
        /// under the application folder, so each request gets its own file. It then stores the
        /// parameters and rows in the session and returns the relative path as JSON.
        /// </summary>
        private ActionResult ExcelPendientesSurtir(ParametrosReporteDTO parametro, DataTable dtRes, bool sumarEntregas, int idTipoReporte)
        {

            // Defines 35 headers. Each header's index is the sheet column that the row loop
            // writes.
            string[] encabezados = new[]{
            "Tipo", "EmpresaId", "EmpresaClave", "EmpresaNombre",
            "SucursalClave", "SucursalNombre", "VendedorClave", "VendedorNombre",
            "ElaboraClave", "Elaboranombre","ClienteClave", "ClienteNombre",
            "Serie","Folio","FechaEmision","ClaveArticulo","Descripcion",
            "Solicitado","Entregado","PrecioBase","SerieFolio","OrdenCompraCliente", 
            "Pendiente", "Total", "Otro1", "Nivel1", "Nivel2", "Nivel3", "Nivel4","EntregadoPeriodo","ImporteEntregadoPer","Costo","TotalCosto","Diferencia","NumRequisicion"
            };

            string archivo = Guid.NewGuid().ToString();
            string rutaGeneracion = AppDomain.CurrentDomain.BaseDirectory.ToString() + "ArchivosExcelVentas\\" + archivo + ".xls";
            string rutaParaLink = "ArchivosExcelVentas/" + archivo + ".xls";
            var excel = new Bytescout.XLS.XLSDocument();
            Bytescout.XLS.Worksheet workSheet = excel.WorkBook.Worksheets.Add("VendedoresBaja");
            for (int c = 0; c < encabezados.Length; c++)
            {
                workSheet.Cell(0, c).Type = Bytescout.XLS.Constants.CellType.Text;
                workSheet.Cell(0, c).FontColor = System.Drawing.Color.DarkBlue;
                workSheet.Cell(0, c).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
                workSheet.Cell(0, c).FillPattern = Bytescout.XLS.Constants.PatternStyle.Solid;
                workSheet.Cell(0, c).FillPatternForeColor = System.Drawing.Color.LightGray;
                workSheet.Cell(0, c).RightBorderStyle = Bytescout.XLS.Constants.LineStyle.Thick;
                workSheet.Cell(0, c).LeftBorderStyle = Bytescout.XLS.Constants.LineStyle.Thick;
                workSheet.Cell(0, c).TopBorderStyle = Bytescout.XLS.Constants.LineStyle.Thick;
                workSheet.Cell(0, c).BottomBorderStyle = Bytescout.XLS.Constants.LineStyle.Thick;
                workSheet.Cell(0, c).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Center;
                workSheet.Cell(0, c).Value = encabezados[c];
            }
            workSheet.DefaultColumnWidth = 5000;
            // Row 0 holds the headers, so data starts at row 1.
            int line = 1;

            foreach (DataRow item in dtRes.Rows)
            {
                // Cell indexes follow the header order, and item indexes follow the query's select
                // order. They match one to one up to 19. After that they diverge: query columns 20
                // to 22 (otrasConversiones, unit name, subtotal) are not written, and total, order
                // number, pending, extra data and levels are moved into the header positions.
                workSheet.Cell(line, 0).Value = item[0];
                workSheet.Cell(line, 1).Value = item[1];
                workSheet.Cell(line, 2).Value = item[2];
                workSheet.Cell(line, 3).Value = item[3];
                workSheet.Cell(line, 4).Value = item[4];
                workSheet.Cell(line, 5).Value = item[5];
                workSheet.Cell(line, 6).Value = item[6];
                workSheet.Cell(line, 7).Value = item[7];
                workSheet.Cell(line, 8).Value = item[8];
                workSheet.Cell(line, 9).Value = item[9];
                workSheet.Cell(line, 10).Value = item[10];
                workSheet.Cell(line, 11).Value = item[11];
                workSheet.Cell(line, 12).Value = item[12];
                workSheet.Cell(line, 13).Value = item[13];
                workSheet.Cell(line, 14).Value = item[14];
                workSheet.Cell(line, 15).Value = item[15];
                workSheet.Cell(line, 16).Value = item[16];
                workSheet.Cell(line, 17).Value = item[17];
                workSheet.Cell(line, 18).Value = item[18];
                workSheet.Cell(line, 19).Value = item[19];
                // Concatenates series and folio, so series 'A' and folio 15 give 'A15'. A NULL
                // series arrives as DBNull, whose text is empty, which leaves only the folio.
                workSheet.Cell(line, 20).Value = (item[12] == null ? "" : item[12].ToString()) + item[13].ToString();
                // Writes the customer's purchase order number, with DBNull written as an empty
                // cell.
                workSheet.Cell(line, 21).Value = item[24] == DBNull.Value ? "" : item[24];
                workSheet.Cell(line, 22).Value = item[25];
                workSheet.Cell(line, 23).Value = item[23];
                workSheet.Cell(line, 24).Value = item[26];
                workSheet.Cell(line, 25).Value = item[27];
                workSheet.Cell(line, 26).Value = item[28];
                workSheet.Cell(line, 27).Value = item[29];
                workSheet.Cell(line, 28).Value = item[30];
                // Query column 31 exists only when sumarEntregas is set. Otherwise the cell gets
                // the text "9".
                workSheet.Cell(line, 29).Value = sumarEntregas ? item[31].ToString() : "9";
                workSheet.Cell(line, 30).Value = "";
                // The cost column comes after the optional period column, so it sits at index 32
                // when sumarEntregas is set and at 31 when it is not.
                workSheet.Cell(line, 31).Value = idTipoReporte == 2 ? item[sumarEntregas ? 32 : 31].ToString() : "0";//Costo
                workSheet.Cell(line, 32).Value = "0";
                workSheet.Cell(line, 33).Value = "0";
                // numeroRequisicion is the last query column. Its index starts at 31 and gains one
                // for the period column and one for the cost column. For example, sumarEntregas on
                // with report type 2 reads index 33, and both off read 31.
                workSheet.Cell(line, 34).Value = idTipoReporte == 2 ? item[sumarEntregas ? 33 : 32].ToString() : item[sumarEntregas ? 32 : 31].ToString();
                line++;
            }

            // The file is saved before the session is written, so an exception while saving leaves
            // the session as it was.
            excel.SaveAs(rutaGeneracion);
            excel.Dispose();

            // Each call replaces the previous report's values under these two session keys.
            Session.Add("ImpresionParametros", parametro);
            Session.Add("ImpresionListObject", dtRes.Rows);

            // The JSON is built by hand, with the message holding the relative path used as the
            // download link.
            return new JsonDataResult("{success:true,message:'" + rutaParaLink + "'}");
        }

        /// <summary>
        /// Asks the sales service for sales pending to be copied for the given company, branch,
        /// document type and customer, and returns them serialized to JSON.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerComprobantesPendientesPorCopiar(int idEmpresa, int idSucursal, int idTipoComprobante, int idCliente)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosVenta servicios = (IServiciosVenta)ctx.GetObject("ServiciosVenta");
            IList<Venta> d = servicios.ObtenerComprobantesPendientesPorCopiar(idEmpresa, idSucursal, idTipoComprobante, idCliente);
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(d, ""));
        }

        /// <summary>
        /// Passes the id to the sales service and answers success. No return value is checked, so
        /// the response is the same whenever the call does not throw.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult MarcarComprobanteComoCopiado(long idComprobante)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosVenta servicios = (IServiciosVenta)ctx.GetObject("ServiciosVenta");
            servicios.MarcarComprobanteComoCopiado(idComprobante);
            return new JsonDataResult("{success:true}");
        }
    }
}
