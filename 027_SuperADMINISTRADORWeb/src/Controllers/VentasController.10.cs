/*
 * Builds sales reports by running SQL text through the database service taken from the Spring
 * context, copying each row into report objects by column position. Each report stores its list
 * and a ParametrosReporteDTO in Session under "ImpresionParametros" and "ImpresionListObject",
 * then returns only a short JSON acknowledgement. The credit-note report runs one extra detail
 * query and one scalar query per row and uses them to derive costs, credited amounts and margin
 * percentages. The other actions run single delete, insert or update statements on CSD and
 * cash-cut tables, or pass the sales-board total from the sales service back as JSON.
 */
#region Referencias

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web.Mvc;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Data;
using VelleLio.Base.View;
using VelleLio.CFD;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using Spring.Context.Support;

using System.Linq;
using System.ServiceModel;
using VelleLio.Base;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using System.Web;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Security.Cryptography;


#endregion

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class VentasController : SuperAdminController
    {
        /// <summary>
        /// Builds the automatic credit note report for an emission date range in yyyyMMdd form. The
        /// caller's sql fragment goes straight into the WHERE clause, and optional serie and folio
        /// add exact-match conditions on the related record. The finished list replaces whatever a
        /// previous report left under the two Session keys.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult ReporteNotasCreditoAutomaticas(string fechaInicio, string fechaFin, string sql, string rangoFecha,
          string nombreReporte, bool separarSucursal, bool detalle, string serie, string folio) 
        {
            var context = Spring.Context.Support.ContextRegistry.GetContext();
            // The object is looked up by name in the Spring registry, and the cast throws
            // InvalidCastException if that object does not implement IServiciosBaseDatos.
            var servicioSave = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");
            IList<AuditoriaFactura> result = new List<AuditoriaFactura>();


            // Extra conditions for the related record's serie and folio are collected here, and an
            // empty string adds no filter.
            string sqlFolioSerie = "";
            if (!string.IsNullOrEmpty(folio))
            {
                // Single quotes are doubled so the folio stays inside its SQL string literal, for
                // example O'1 becomes 'O''1'.
                sqlFolioSerie = " and (rel.folio = '" + folio.Replace("'", "''") + "')";
                // A folio search ignores the dates the user picked and spans 19950101 through
                // today, so a folio is found whatever its date.
                fechaInicio = "19950101";
                fechaFin = DateTime.Today.ToString("yyyyMMdd");
            }
            // Serie is added on its own terms, so a serie with no folio still keeps the user's
            // date range.
            if (!string.IsNullOrEmpty(serie))
            {
                sqlFolioSerie = sqlFolioSerie + " and (rel.serie = '" + serie.Replace("'", "''") + "')";
            }
                                

            #region información
            // Each row is a document of type clave 50 marked esNotaCreditoAutomatica, joined to
            // its rows in tblVentsaNotasCreditosRelacionadas through rel.idVenta. Column order
            // matters because the loop below reads by index 0 to 21. The two subqueries add up the
            // abonos posted against rel.serie and rel.folio, one for concepts other than clave 140
            // and one for clave 140 alone. Dates are compared as style-112 strings, so the
            // inclusive BETWEEN needs yyyyMMdd input.
            var _sql = string.Format(@"select emp.clave, emp.nombre,
                                        suc.clave, suc.nombre,
                                        cli.clave, cli.nombre,
                                        isnull(rel.serie,''),
                                        rel.folio,
                                        rel.fechaEmision,
                                        isnull(rel.total,0),
                                        isnull(rel.porcentajedescuento,0),
                                        isnull(rel.importeDescuento,0),
				                                    isnull(rel.diasEnPagar,0),
                                        isnull(doc.serie,''),
				                                    doc.folio,
                                        isnull(doc.totalSubtotalSinFormula,0),
                                        isnull((select porcentajeUtilidad from tblDocumentosVentasEmitidos with(nolock) where id  = rel.idVenta),0),

	              				isnull((select sum( md.importeAbono) from tblMovimientosCXCDetalle as md with(nolock) inner join tblConceptosCargosAbonosCuentasPorCobrar as conc with(nolock) on conc.id = md.idConceptoCargoAbonoCXC 
                                        where md.docuAfectaSerie = rel.serie and docuAfectaNumero = rel.folio and conc.clave !=140),0),

                                        isnull((select sum( md.importeAbono) from tblMovimientosCXCDetalle as md with(nolock) inner join tblConceptosCargosAbonosCuentasPorCobrar as conc with(nolock) on conc.id = md.idConceptoCargoAbonoCXC 
                                        where md.docuAfectaSerie = rel.serie and docuAfectaNumero = rel.folio and conc.clave =140),0),
                                        rel.id,doc.id,doc.fechaEmision
                                        
                                        from tblDocumentosVentasEmitidos doc with(nolock)
                                        inner join tblTiposComprobantesVentas tcv with(nolock) on tcv.id = doc.idDocumentoVenta
                                        inner join tblTiposDocumentos tdv with(nolock) on tdv.id = tcv.idComprobanteTipo
                                        inner join tblEmpresas emp with(nolock) on emp.id = doc.idEmpresa
                                        inner join tblSucursales suc with(nolock) on suc.id = doc.idSucursal
                                        inner join tblClientes cli with(nolock) on cli.id = doc.idCliente
					                    inner join tblVentsaNotasCreditosRelacionadas rel with(nolock) on rel.idVenta = doc.id
                                        where tdv.clave = 50 and isnull(doc.esNotaCreditoAutomatica,0) = 1 and (convert(varchar, doc.fechaEmision, 112) between '{0}' and '{1}') {2} {3}
                                        order by emp.clave, suc.clave, cli.clave, rel.serie, rel.folio",
                (fechaInicio ?? "").Replace("'", "''"), (fechaFin ?? "").Replace("'", "''"), sql, sqlFolioSerie); 
            // The whole result set is loaded into one DataTable before any mapping starts.
            var data = servicioSave.ObtenerDataTable(sm.cadenaConexion, _sql);
            foreach (DataRow row in data.Rows)
            {
                var item = new AuditoriaFactura();
                // Direct unboxing casts need the exact SQL types: int for the claves, bigint for
                // the folios and decimal for the amounts. Columns that have no isnull, such as the
                // claves and folios, throw on DBNull.
                item.ClaveEmpresa = (int)row[0];
                item.NombreEmpresa = row[1].ToString();
                item.ClaveSucursal = (int)row[2];
                item.NombreSucursal = row[3].ToString();
                item.ClaveCliente = (int)row[4];
                item.NombreCliente = row[5].ToString();

                // Serie and folio come from the rel row, while SerieNota and FolioNota further
                // down come from the document row.
                item.Serie = row[6].ToString();
                item.Folio = (long)row[7];
                item.Emision = (DateTime)row[8];
                item.Total = (decimal)row[9];

                item.PorcentajeDescuento = (decimal)row[10];
                item.ImporteDescuento = (decimal)row[11];
                item.DiasPagar = (int)row[12];

                item.SerieNota = row[13].ToString();
                item.FolioNota = (long)row[14];
                item.SubTotalNotaCredito = (decimal)row[15];
                item.PorcentajeUtilidad = (decimal)row[16];

                item.TotalPagosSinNC = (decimal)row[17];
                // Rounding 1.16 to two places leaves it as 1.16, so abonos of 116.00 give a
                // subtotal of 100.00.
                item.SubTotalPagosSinNC = item.TotalPagosSinNC / Math.Round(decimal.Parse("1.16"),2);

                item.TotalPagosNC = (decimal)row[18];
                // The ids go through ToString and long.Parse, so any integer column type is
                // accepted here, unlike the direct casts above.
                item.idFactura = long.Parse(row[19].ToString());
                item.idPago = long.Parse(row[20].ToString());
                // FechaFactura comes from rel.fechaEmision and FechaPago from doc.fechaEmision.
                // Both are yyyyMMdd strings, and the detail query uses them as cost cutoff dates.
                item.FechaFactura = ((DateTime)row[8]).ToString("yyyyMMdd");
                item.FechaPago = ((DateTime)row[21]).ToString("yyyyMMdd");
                item.EmisionNC = (DateTime)row[21];

                result.Add(item);
            }

            // This second pass sends two more queries per report row, one for the detail lines and
            // one scalar, so N rows cost 2N+1 database round trips.
            foreach (var item in result)
            {
                #region Detalle

                // Loads the lines of the document that matches the rel serie and folio within the
                // same empresa and sucursal claves. CostoFactura is the article's most recent
                // costing on or before FechaFactura, and CostoPago is the most recent costing tied
                // to this exact detail line on or before FechaPago. Both are multiplied by
                // cantidad1, and both fall back to 0 when no costing row matches.
                var _sql2 = string.Format(@"select 
                                                    isnull(det.codigoBarra,''),
                                                    isnull(det.descripcion,''), 
                                                    isnull(det.cantidad1,0),
                                                    isnull(det.precioBase,0), 
                                                    isnull(det.subtotal,0),



                                               		  isnull(( select  top 1 isnull(costeo.costo,0)
                                                    from tblMovimientosInventariosDetalle invDet with(nolock)
					                                              inner join tblMovimientosInventarios as inv with(nolock) on inv.id = invDet.idMovimiento
                                                    inner join tblArticuloCosteo costeo with(nolock) on costeo.idMovimientoInventarioDetalle = invDet.id
                                                    where det.idArticulo = invDet.idArticuloServicio and inv.fecha <= convert(varchar,'{4}',112) order by inv.fecha desc
                                                    ),0) * det.cantidad1 CostoFactura,



                                                    isnull(( select  top 1 isnull(costeo.costo,0)
                                                    from tblMovimientosInventariosDetalle invDet with(nolock)
                                                    inner join tblMovimientosInventarios as inv with(nolock) on inv.id = invDet.idMovimiento
                                                    inner join tblArticuloCosteo costeo with(nolock) on costeo.idMovimientoInventarioDetalle = invDet.id
                                                     where invDet.idComprobanteVentaDetalle =det.id and inv.fecha <= convert(varchar,'{5}',112) order by inv.fecha desc
                                                    ),0) * det.cantidad1 CostoPago


                                                    from tblDocumentosVentasEmitidosDetalle det with(nolock)
                                                    inner join tblDocumentosVentasEmitidos doc with(nolock) on doc.id = det.idDocumentoVentaEmitido
                                                    inner join tblEmpresas emp with(nolock) on emp.id = doc.idEmpresa
                                                    inner join tblSucursales suc with(nolock) on suc.id = doc.idSucursal
                                                    where doc.serie = '{0}' and folio = {1} and emp.clave = {2} and suc.clave= {3}",
                    item.Serie.Replace("'", "''"), item.Folio, item.ClaveEmpresa, item.ClaveSucursal,item.FechaFactura, item.FechaPago);
                var data2 = servicioSave.ObtenerDataTable(sm.cadenaConexion, _sql2);

                item.Detalle = new List<DetalleAuditoriaFactura>();

                // The credited subtotal is importeDescuento divided by 1.16 and rounded to two
                // places, so 58.00 gives 50.00. The lookup matches on serie and folio only, not on
                // empresa or sucursal.
                item.SubTotalNotaCreditoDetalle = (decimal)servicioSave.ExecuteScalar(sm.cadenaConexion,
                    "select ROUND(importeDescuento/1.16,2) from tblVentsaNotasCreditosRelacionadas with(nolock) where serie = '" + item.Serie.Replace("'", "''") + "' and folio = " + item.Folio + "");


                foreach (DataRow row2 in data2.Rows)
                {
                    var renglonDetalle = new DetalleAuditoriaFactura();
                    renglonDetalle.Codigo = row2[0].ToString();
                    renglonDetalle.Descripcion = row2[1].ToString();
                    // Costo takes CostoFactura as it comes from SQL, which already includes the
                    // quantity.
                    renglonDetalle.Cantidad = (decimal)row2[2];
                    renglonDetalle.Precio = (decimal)row2[3];
                    renglonDetalle.Importe = (decimal)row2[4];
                    renglonDetalle.Costo = (decimal)row2[5];
                    // SubCosto multiplies that already-extended cost by the quantity again. With
                    // quantity 2 and a unit cost of 10, Costo is 20 and SubCosto is 40.
                    renglonDetalle.SubCosto = (decimal)row2[2] * (decimal)row2[5];
                    renglonDetalle.CostoPago = (decimal)row2[6];

                    // Line UtilidadFact is the same product as SubCosto.
                    renglonDetalle.UtilidadFact = renglonDetalle.Cantidad * renglonDetalle.Costo;
                    // UtilidadNC takes CostoPago and subtracts the credited subtotal times a share
                    // rounded to two places. The share is CostoPago times quantity, divided by
                    // Total/1.16. Example: CostoPago 20, quantity 2, Total 116 and
                    // SubTotalNotaCreditoDetalle 50 give a share of 0.40 and a result of 20 -
                    // 20.00 = 0.00. A Total of 0 throws DivideByZeroException.
                    renglonDetalle.UtilidadNC = renglonDetalle.CostoPago - Math.Round(item.SubTotalNotaCreditoDetalle * Math.Round((renglonDetalle.CostoPago * renglonDetalle.Cantidad) / (item.Total / Math.Round(decimal.Parse("1.16"),2)) ,2),2);

                    // The credited subtotal is spread across lines by each line's share of
                    // Total/1.16. Importe 40, Total 116 and a credited subtotal of 50 give 0.40 ×
                    // 50 = 20.00.
                    renglonDetalle.Bonificado = Math.Round(item.SubTotalNotaCreditoDetalle *
                        (renglonDetalle.Importe / (item.Total / Math.Round(decimal.Parse("1.16"),2))),2);

                    item.Detalle.Add(renglonDetalle);
                }

                // The header costs are the sums of the line costs, and they are 0 when the
                // document has no detail lines.
                item.Costo = item.Detalle.Sum(P => P.Costo);
                item.CostoPago = item.Detalle.Sum(P => P.CostoPago);

                // Both header margins start from SubTotalPagosSinNC, the non-140 abonos divided by
                // 1.16, rather than from the invoice total.
                item.UtilidadFact = item.SubTotalPagosSinNC - item.Costo;  //utilidad real
                item.UtilidadNC = item.SubTotalPagosSinNC - item.CostoPago; //utilidad real

                // This replaces the PorcentajeUtilidad read from SQL at column 16. UtilidadFact 30
                // against Total 116 gives 30 × 100 / 100 = 30%.
                item.PorcentajeUtilidad = item.UtilidadFact*100 / (item.Total/Math.Round(decimal.Parse("1.16"),2));
                // UtilidadNC is nullable, so the NC percentage is computed only when it holds a
                // value.
                if (item.UtilidadNC != null)
                    item.PorcentajeUtilidadNC = item.UtilidadNC.Value * 100 / (item.Total / Math.Round(decimal.Parse("1.16"), 2));
                #endregion
            }
            #endregion

            var parametrosImp = new ParametrosReporteDTO();

            parametrosImp.Titulo = nombreReporte + " " + rangoFecha;
            parametrosImp.TipoReporte = "true";
            parametrosImp.Entidad = "ReporteNotasAutomaticas";
            parametrosImp.Hql = "";
            parametrosImp.IsTotalesDetalles = "";
            // ExtraParams packs a fixed 1 with the two flags, and bool.ToString gives strings such
            // as "1|True|False".
            parametrosImp.ExtraParams = ("1" + "|" + separarSucursal.ToString() + "|" + detalle.ToString());
            parametrosImp.NombrePantalla = "";
            parametrosImp.NumeroCeros = "";

            // Session.Add replaces an item that already uses the same key, so the two keys always
            // hold the most recently built report.
            Session.Add("ImpresionParametros", parametrosImp);
            Session.Add("ImpresionListObject", result);

            return new JsonDataResult("");
        }

        /// <summary>
        /// Audits invoices with their payments. parametros must contain at least six pipe-separated
        /// parts: start date, end date, SQL fragment, range label, report name and stamp type.
        /// Fewer parts throw IndexOutOfRangeException, and a stamp type that is not a number throws
        /// FormatException. Because the string is split on '|', the SQL fragment cannot itself
        /// contain a pipe.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult AuditoriaFacturas(string parametros) 
        {
            var context = Spring.Context.Support.ContextRegistry.GetContext();
            var servicioSave = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");
            IList<AuditoriaFactura> result = new List<AuditoriaFactura>();

            var param = parametros.Split('|');

            var finicioDB = param[0];
            var ffinDB = param[1];
            var sql = param[2];
            var rangoFecha = param[3];
            var nombreReporte = param[4];
            var _tipoTimbre = int.Parse(param[5]); //0 = TODOS, 1 = CON COMPLEMENTO, 2 = SIN COMPLEMENTO



            // The stamp filter applies to the final SELECT over the table variable, after the
            // complement counts are filled in. Any value other than 1 or 2 leaves the rows
            // unfiltered.
            string sqlTimbre = "";
            if (_tipoTimbre == 1)
            {
                sqlTimbre = " where tieneComplemento > 0 ";
            }
            else if (_tipoTimbre == 2)
            {
                sqlTimbre = " where tieneComplemento = 0 ";
            }

            #region información
            // The batch inserts one table-variable row per payment of each document of type clave
            // 30. An invoice with three payments therefore appears three times, and an invoice
            // without payments is left out by the inner join. The placeholders 0 and '' are filled
            // next: tieneComplemento counts the payment-complement details that share the document
            // uuid, and formaPago takes the clave and name of that payment's form. {3} follows
            // FROM @TABLA directly, so it must be empty or start with WHERE.
            var _sql = string.Format(@"
                           DECLARE @TABLA as TABLE(
                                  id int identity,
                                  claveEmpresa int, 
                                  nombreEmpresa varchar(300),
                                  claveSucursal int, 
                                  nombreSucursal varchar(300),
                                  claveCliente int, 
                                  nombreCliente varchar(300),
                                  claveCajero int, 
                                  nombreCajero varchar(300),
                                  claveCuenta int, 
                                  nombreCuenta varchar(300),
                                  serie varchar(10),
                                  folio bigint,
                                  emision smalldatetime,
                                  total decimal(18,6),
                                  uuid varchar(36),
                                  tieneComplemento int,
                                  formaPago varchar(200),
                                  idVenta bigint,
                                  tipoFormaPago int,
                                  esAnticipo bit,
                                  idPago bigint,
                                  fechaCancelacion smalldatetime null,
                                  totalFactura decimal(18,6)
                                  );

                                  INSERT INTO @TABLA
                                  select 
                                  emp.clave,
                                  emp.nombre, 
                                  suc.clave,
                                  suc.nombre,
                                  cli.clave,
                                  cli.nombre,
                                  cajero.clave,
                                  cajero.nombre,
                                  cv.clave, 
                                  cv.nombre,
                                  doc.serie,
                                  doc.folio,
                                  doc.fechaEmision,
                                  isnull(pago.importe,0),
                                  doc.uuid,
                                  0,'',
                                  doc.id,
                                  doc.tipoFormaPago,
                                  isnull(doc.esAnticipo,0),
                                  pago.id,
                                  doc.fechaCancelacion,
                                  doc.totalComprobante
                                   from
                                  tblDocumentosVentasEmitidos doc with(nolock)
                                  inner join tblEmpresas emp with(nolock) on emp.id = doc.idEmpresa
                                  inner join tblSucursales suc with(nolock) on suc.id = doc.idSucursal
                                  inner join tblClientes cli with(nolock) on cli.id = doc.idCliente
                                  inner join tblCuentasVentas cv with(nolock) on cv.id = doc.idCuentaVenta
                                  inner join tblTiposComprobantesVentas tcv with(nolock) on tcv.id = doc.idDocumentoVenta
                                  inner join tblTiposDocumentos tdv with(nolock) on tdv.id = tcv.idComprobanteTipo
                                  inner join tblUsuarios cajero  with(nolock) on cajero.id = doc.idTrabajador
                                  inner join tblDocumentosVentasEmitidosPagos pago  with(nolock) on doc.id = pago.idDocumentoVentaEmitido
                                  inner join tblMetodosPago mp  with(nolock) on mp.id = pago.idMetodoPago
                                  inner join tblc_FormaPago fp with(nolock) on fp.id = mp.idMetodoPagoSAT33
                                  where tdv.clave = 30 and CONVERT(varchar, doc.fechaEmision, 112) between '{0}' and '{1}' {2}


                                  update t
                                  set tieneComplemento = (select count(com.id) from tblDocumentosVentasEmitidosComplementosPagosDetalle com with(nolock) where com.uuid = t.uuid)
                                  from @TABLA t

                                  update t
                                  set formaPago = (
					                                  select 
					                                  top 1 fp.clave +' ' + fp.nombre
					                                  from tblDocumentosVentasEmitidosPagos pago with(nolock) 
					                                  inner join tblMetodosPago mp with(nolock) on mp.id = pago.idMetodoPago
					                                  inner join tblc_FormaPago fp with(nolock) on fp.id = mp.idMetodoPagoSAT33
					                                  where pago.id = t.idPago
                                  )
                                  from @TABLA t

                                  select 
                                  claveEmpresa, 
                                  nombreEmpresa ,
                                  claveSucursal, 
                                  nombreSucursal,
                                  claveCliente,
                                  nombreCliente,
                                  claveCajero,
                                  nombreCajero,
                                  claveCuenta,
                                  nombreCuenta,
                                  serie, 
                                  folio,
                                  emision,
                                  total,
                                  tieneComplemento,
                                  formaPago,
                                  tipoFormaPago,
                                  esAnticipo,
                                  fechaCancelacion,
                                  totalFactura
                                  from @TABLA {3} order by claveEmpresa, claveSucursal, claveCajero, claveCuenta, formaPago, emision ",
                finicioDB.Replace("'", "''"), ffinDB.Replace("'", "''"), sql, sqlTimbre);

            var data = servicioSave.ObtenerDataTable(sm.cadenaConexion, _sql);
            foreach (DataRow row in data.Rows)
            {
                var item = new AuditoriaFactura();
                item.ClaveEmpresa = (int)row[0];
                item.NombreEmpresa = row[1].ToString();
                item.ClaveSucursal = (int)row[2];
                item.NombreSucursal = row[3].ToString();
                item.ClaveCliente = (int)row[4];
                item.NombreCliente = row[5].ToString();
                item.ClaveCajero = (int)row[6];
                item.NombreCajero = row[7].ToString();
                item.ClaveCuenta = (int)row[8];
                item.NombreCuenta = row[9].ToString();
                item.Serie = row[10].ToString();
                item.Folio = (long)row[11];
                item.Emision = (DateTime)row[12];
                // A payment amount of 0, which includes a null importe through isnull, falls back
                // to the document's totalComprobante. For example, importe null and
                // totalComprobante 500 give 500.
                item.Total = ((decimal)row[13] == 0 ? (decimal)row[19] : (decimal)row[13]);
                item.NumeroComplementos = (int)row[14];
                item.FormaPago = row[15].ToString();
                // IdMetodoPago takes doc.tipoFormaPago from column 16, and a NULL there throws on
                // the int cast.
                item.IdMetodoPago = (int)row[16];
                item.EsAnticipo = (bool)row[17];
                // A DBNull cancellation date becomes null, and any other value is unboxed as
                // DateTime.
                item.FechaCancelacion = (row[18] != System.DBNull.Value ? (DateTime?)row[18] : null);

                result.Add(item);
            }
            #endregion

            var parametrosImp = new ParametrosReporteDTO();

            parametrosImp.Titulo = nombreReporte + " " + rangoFecha;
            parametrosImp.TipoReporte = "true";
            parametrosImp.Entidad = "AuditoriaFacturas";
            parametrosImp.Hql = "";
            parametrosImp.IsTotalesDetalles = "";
            parametrosImp.ExtraParams = "";
            parametrosImp.NombrePantalla = "";
            parametrosImp.NumeroCeros = "";

            Session.Add("ImpresionParametros", parametrosImp);
            Session.Add("ImpresionListObject", result);

            return new JsonDataResult("{success: true}");

        }

        /// <summary>
        /// Lists documents that have rows in tblFacturasEntregadas, filtered by the delivery date
        /// instead of the emission date. parametros needs at least five pipe-separated parts, in
        /// the same order as the audit report's first five. The left join on tblUsuarios turns a
        /// missing user into clave 0 and an empty name.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult VerificadorFacturasClienteLleva(string parametros)
        {
            var context = Spring.Context.Support.ContextRegistry.GetContext();
            var servicioSave = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");
            IList<FacturaClienteLleva> result = new List<FacturaClienteLleva>();

            var param = parametros.Split('|');

            var finicioDB = param[0];
            var ffinDB = param[1];
            var sql = param[2];
            var rangoFecha = param[3];
            var nombreReporte = param[4];

            #region información
            var _sql = string.Format(@"
                                     select
                                        emp.clave,
                                        emp.nombre,
                                        suc.clave,
                                        suc.nombre,
                                        tcv.clave,
                                        tcv.nombre,
                                        cli.clave,
                                        cli.nombre,
                                        isnull(doc.serie,''),
                                        doc.folio,
                                        doc.fechaEmision,
                                        factEnt.fecha,
                                        doc.totalComprobante,
                                        isnull(usuario.clave,0),
                                        isnull(usuario.nombre,''),
                                        isnull(factEnt.porNuestraCuenta,0)
                                        from tblDocumentosVentasEmitidos doc  with(nolock)
                                        inner join tblEmpresas emp with(nolock) on emp.id= doc.idEmpresa
                                        inner join tblSucursales suc with(nolock) on suc.id = doc.idSucursal
                                        inner join tblClientes cli with(nolock) on cli.id = doc.idCliente
                                        inner join tblTiposComprobantesVentas tcv with(nolock) on tcv.id = doc.idDocumentoVenta
                                        inner join tblCuentasVentas cuenta with(nolock) on cuenta.id = doc.idCuentaVenta
                                        inner join tblFacturasEntregadas factEnt with(nolock) on factEnt.idcomprobante = doc.id
                                        left join tblUsuarios usuario with(nolock) on usuario.id = factEnt.idusuario
                                        where (CONVERT(varchar, factEnt.fecha, 112) between '{0}' and '{1}') {2}
                                        order by emp.clave, suc.clave, factEnt.porNuestraCuenta, tcv.clave, doc.serie, doc.folio",
                finicioDB.Replace("'", "''"), ffinDB.Replace("'", "''"), sql);

            var data = servicioSave.ObtenerDataTable(sm.cadenaConexion, _sql);
            foreach (DataRow row in data.Rows)
            {
                var item = new FacturaClienteLleva();

                item.ClaveEmpresa = (int)row[0];
                item.NombreEmpresa = row[1].ToString();
                item.ClaveSucursal = (int)row[2];
                item.NombreSucursal = row[3].ToString();
                item.ClaveTipoComprobante = (int)row[4];
                item.NombreTipoComprobante = row[5].ToString();
                item.ClaveCliente = (int)row[6];
                item.NombreCliente = row[7].ToString();
                item.Serie = row[8].ToString();
                item.Folio = (long)row[9];
                item.Emision = (DateTime)row[10];
                // A null delivery date maps to a null FechaEntrega.
                item.FechaEntrega = (row[11] != System.DBNull.Value ? (DateTime?)row[11] : null);
                item.Total = (decimal)row[12];

                // The isnull in the query keeps this cast working when the delivery row has no
                // matching user.
                item.ClaveUsuario = (int)row[13];
                item.NombreUsuario = row[14].ToString();

                // Entregado and NoEntregado are mirror 0/1 flags based on whether the delivery
                // date is null, so exactly one of them is 1 on each row.
                item.Entregado = (row[11] == System.DBNull.Value ? 0 : 1);
                item.NoEntregado = (row[11] == System.DBNull.Value ? 1 : 0);

                // The cast needs porNuestraCuenta to be a bit column, and isnull keeps the bit
                // type, so a missing value reads as false.
                item.EsPorNuestraCuenta = (bool)row[15];

                result.Add(item);
            }
            #endregion

            var parametrosImp = new ParametrosReporteDTO();

            parametrosImp.Titulo = nombreReporte + " " + rangoFecha;
            parametrosImp.TipoReporte = "true";
            parametrosImp.Entidad = "VerificadorFacturasClienteLleva";
            parametrosImp.Hql = "";
            parametrosImp.IsTotalesDetalles = "";
            parametrosImp.ExtraParams = "";
            parametrosImp.NombrePantalla = "";
            parametrosImp.NumeroCeros = "";

            Session.Add("ImpresionParametros", parametrosImp);
            Session.Add("ImpresionListObject", result);

            return new JsonDataResult("{success: true}");

        }

        /// <summary>
        /// Deletes the tblCSDs row with the given id. Because idCsd is an int, the id goes into the
        /// statement as a bare number, and an id with no matching row deletes nothing and raises no
        /// error.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult LimpiarCsd(int idCsd)
        {

            var context = Spring.Context.Support.ContextRegistry.GetContext();
            var servicioVenta = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");
            servicioVenta.ExecuteNonQuery(sm.cadenaConexion, "delete tblCSDs where id = " + idCsd, null);
            return new JsonDataResult("");
        }

        /// <summary>
        /// Writes a row to the tblCorteGlobalModificaciones log first, then reopens the cash cut:
        /// establoqueado 0, bloquearAlGrabar 1 and estaCerrado 0. Any exception, including a JSON
        /// that does not map or a null Usuario, is caught. The catch calls the NHibernateHelper
        /// rollback and returns {success:false}.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult DesbloquearCorte(long idCorte, string json)
        { 
            try
            {
                var context = Spring.Context.Support.ContextRegistry.GetContext();
                var servicioVenta = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");

                var obj = (CorteGlobalModificacion)JsonManager.ConvertJsonToObject(typeof(CorteGlobalModificacion), json);

                // The timestamp comes from the web server clock, written as day-month-year to
                // match style 103. TipoModificacion is quoted with its single quotes doubled,
                // while the user id and cut id go in as bare numbers.
                servicioVenta.ExecuteNonQuery(sm.cadenaConexion, "insert into tblCorteGlobalModificaciones(fechaModificacion,tipoModificacion,idUsuario,idCorteCajaGeneral) VALUES(convert(datetime, '" + DateTime.Now.ToString("dd-MM-yyyy HH:mm:ss") + "',103), " +
             "'" + Convert.ToString(obj.TipoModificacion).Replace("'", "''") + "'," + obj.Usuario.Id + "," + idCorte + ")", null);

                servicioVenta.ExecuteNonQuery(sm.cadenaConexion, "update tblCortesCajaGeneral set establoqueado = 0, bloquearAlGrabar = 1,estaCerrado = 0 where id = " + idCorte, null);

            }
            catch (Exception e)
            {
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("{success:false}");
            }
            
            return new JsonDataResult("{success:true}");
        }


        /// <summary>
        /// Clears only establoqueado on tblCortesGlobales. It has no try/catch, so a database
        /// exception reaches the caller instead of being turned into a success flag.
        /// </summary>
        public ActionResult DesbloquearCorteGlobal(int idCorte)
        {


            var context = Spring.Context.Support.ContextRegistry.GetContext();
            var servicioVenta = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");

            servicioVenta.ExecuteNonQuery(sm.cadenaConexion, "update tblCortesGlobales set establoqueado = 0 where id = " + idCorte, null);

            return new JsonDataResult("");
        
        }

        /// <summary>
        /// Passes the empresa id, the date string and the excluded-sellers string unchanged to
        /// IServiciosVenta, which defaults to an empty exclusion list. The returned object is
        /// serialized with JsonManager.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult ObtenerAcumuladoVentasTablero(int idEmpresa, string fecha, string vendedoresExcluir = "")
        {
            var context = Spring.Context.Support.ContextRegistry.GetContext();
            var servicioVenta = (IServiciosVenta)context.GetObject("ServiciosVenta");

            var acumulado =
                 servicioVenta.ObtenerAcumuladoVentasTablero(idEmpresa, fecha,vendedoresExcluir);

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(acumulado, ""));
        }
    }
}
