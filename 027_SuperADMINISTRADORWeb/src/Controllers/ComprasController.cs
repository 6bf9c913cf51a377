/*
 * Builds purchase-area and sales-profit endpoints that resolve their services from the Spring
 * application context on each call. The paid-invoice profit report runs one large T-SQL batch over
 * receivables movements and emitted sales documents, then a second query per invoice for its
 * lines. It computes per-line and per-invoice cost and profit in C# and leaves the filtered list
 * and print parameters in Session instead of returning them. The medical-information actions pass
 * Base64-encoded JSON in both directions, and several actions run raw SQL through
 * IServiciosBaseDatos using the shared `sm` connection string or the current NHibernate
 * transaction. The inventory export writes an .xls file under the application folder and returns
 * only its name.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Web.Mvc;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Data;
using VelleLio.Base.Security;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using Ionic.Zip;
using Bytescout.XLS;
using System.IO;
using Bytescout.XLS.Constants;
using Worksheet = Bytescout.XLS.Worksheet;
using Row = Bytescout.XLS.Row;
using Column = Bytescout.XLS.Column;
using Spring.Context;
using Spring.Context.Support;
using Spring.Objects.Factory;
using VelleLio.Base;
using System.Collections;

#endregion

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class ComprasController : SuperAdminController
    {
        #region Actions


        /// <summary>
        /// Runs the paid-invoice profit report. The batch yields one summary row per paid document,
        /// and a detail query then runs for each row to cost every line. Only invoices whose
        /// balance comes out exactly zero are kept. The response body is empty, and the results are
        /// stored in Session under ImpresionParametros and ImpresionListObject.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult ReporteUtilidadFacturasPagadas(string fechaInicio, string fechaFin, string sql, string rangoFecha,
                                                           string nombreReporte, bool separarSucursal, bool detalle, string serie,
                                                           string folio, bool UsarCostoReposicion)
        {
            var appContext = ContextRegistry.GetContext();
            var servicesBaseDatos = (IServiciosBaseDatos)appContext.GetObject("ServiciosBaseDatos");


            IList<AuditoriaFactura> listaAuditoriaFacturaPagada = new List<AuditoriaFactura>();

            // The batch fills a table variable with one row per abono detail line whose concept
            // key is above 100 and whose movement date falls in the range. The caller's sql text
            // is spliced in after that date condition to narrow the rows further. Correlated
            // subqueries then fill charges, payments, payments split by concept key 140, invoice
            // totals and costs, and the first charge date and last payment date. Dates are
            // compared as style-112 text, which is yyyymmdd, so fechaInicio and fechaFin must be
            // in that form for the string comparison to order correctly.
            var consultaAuditoria = string.Format(@"declare @tblPagos table(
	                                   id int identity(1,1),
	                                   empresaId int,empresaClave int, empresaNombre varchar(3000),
	                                   sucursalId int,sucursalClave int, sucursalNombre varchar(3000),
                                     clienteClave int, clienteNombre varchar(500),
	                                   serie varchar(10),	folio bigint,
	                                   fecha smalldatetime,fechaVencimiento smalldatetime, --25
	                                   Cargo decimal(18,6), Abono decimal(18,6), saldo decimal(18,6), --27
                                     idVenta bigint,utilidad decimal(18,6), totalFactura decimal(18,6),
									                   AbonoSinNC decimal(18,6),costoFactura decimal(18,6),abonoNC decimal(18,6),
									                   fechaPago smalldatetime,diasPago int, fechaEmision smalldatetime, subTotalFactura decimal(18,6),
                                     seriePago varchar(10), folioPago bigint,costoNC decimal(18,6)
                                      );
 
                                    delete @tblPagos

                                    insert @tblPagos(empresaId,empresaClave,empresaNombre, sucursalId, sucursalClave , sucursalNombre,clienteClave,clienteNombre,serie,folio,fecha,idVenta)
                                    select e.id,e.clave,e.nombre,
                                           s.id,s.clave,s.nombre, 
	                                         c.clave,c.nombre,
	                                         isnull(md.docuAfectaSerie,''),md.docuAfectaNumero,m.fecha,md.idVenta
	                                  from tblMovimientosCXCDetalle as md
                                    inner join tblMovimientosCXC as m on m.id = md.idMovimientoCXC
                                    inner join tblEmpresas as e on e.id = m.idEmpresa
                                    inner join tblSucursales as s on s.id = m.idSucursal
                                    inner join tblClientes as c on c.id  = md.idCliente
                                    inner join tblConceptosCargosAbonosCuentasPorCobrar as conc on md.idConceptoCargoAbonoCXC = conc.id
                                    where conc.clave > 100 and cargoAbono ='A'
                                    and convert(varchar,m.fecha,112) between '{0}' and '{1}' {2}
                                    order by md.docuAfectaSerie,md.docuAfectaNumero

                                    update  p set 
                                    cargo = (select sum(importeCargo) from tblMovimientosCXCDetalle as md
                                    inner join tblMovimientosCXC as m on m.id = md.idMovimientoCXC
                                    inner join tblConceptosCargosAbonosCuentasPorCobrar as conc on md.idConceptoCargoAbonoCXC = conc.id
                                    inner join tblEmpresas as e on e.id = m.idEmpresa
                                    inner join tblSucursales as s on s.id = m.idSucursal
                                    where docuSerie =p.serie and docuNumero =p.folio and cargoAbono ='C' ), 

                                    abono = (select  sum(importeAbono) from tblMovimientosCXCDetalle as md
                                    inner join tblMovimientosCXC as m on m.id = md.idMovimientoCXC
                                    inner join tblConceptosCargosAbonosCuentasPorCobrar as conc on md.idConceptoCargoAbonoCXC = conc.id
                                    inner join tblEmpresas as e on e.id = m.idEmpresa
                                    inner join tblSucursales as s on s.id = m.idSucursal
                                    where docuAfectaSerie =p.serie and docuAfectaNumero = p.folio and cargoAbono ='A' ),
									                  utilidad = (select top 1 v.utilidad from tblDocumentosVentasEmitidos as v where  v.serie = p.serie and v.folio=  p.folio ),

                                    totalFactura = (select top 1 v.totalComprobante from tblDocumentosVentasEmitidos as v where  serie = p.serie and folio=  p.folio ),

                                    subTotalFactura = (select top 1 v.totalSubtotalSinFormula from tblDocumentosVentasEmitidos as v where  serie = p.serie and folio=  p.folio),

                                    AbonoSinNC =  (select  sum(importeAbono) from tblMovimientosCXCDetalle as md
                                    inner join tblMovimientosCXC as m on m.id = md.idMovimientoCXC
                                    inner join tblConceptosCargosAbonosCuentasPorCobrar as conc on md.idConceptoCargoAbonoCXC = conc.id
                                    inner join tblEmpresas as e on e.id = m.idEmpresa
                                    inner join tblSucursales as s on s.id = m.idSucursal
                                    where docuAfectaSerie =p.serie and docuAfectaNumero = p.folio and cargoAbono ='A' and conc.clave !=140 ),
                                    fecha = (select top 1 v.fechaEmision from tblDocumentosVentasEmitidos as v where  v.id = p.idVenta),
                                    costoFactura = (select top 1 sum(vd.costoVenta)  from tblDocumentosVentasEmitidos as v inner join tblDocumentosVentasEmitidosDetalle as vd on vd.idDocumentoVentaEmitido = v.id
									                  where  serie = p.serie and folio=  p.folio   /*v.id = p.idVenta*/),
									                  
                                    abonoNC =  (select  sum(importeAbono) from tblMovimientosCXCDetalle as md
                                    inner join tblMovimientosCXC as m on m.id = md.idMovimientoCXC
                                    inner join tblConceptosCargosAbonosCuentasPorCobrar as conc on md.idConceptoCargoAbonoCXC = conc.id
                                    inner join tblEmpresas as e on e.id = m.idEmpresa
                                    inner join tblSucursales as s on s.id = m.idSucursal
                                    where docuAfectaSerie =p.serie and docuAfectaNumero = p.folio and cargoAbono ='A' and conc.clave =140 ),

                                    fechaPago =  (select top 1 m.fecha from tblMovimientosCXCDetalle as md
                                    inner join tblMovimientosCXC as m on m.id = md.idMovimientoCXC
                                    inner join tblConceptosCargosAbonosCuentasPorCobrar as conc on md.idConceptoCargoAbonoCXC = conc.id
                                    where docuAfectaSerie =p.serie and docuAfectaNumero = p.folio and cargoAbono ='A'  order by m.fecha desc),
								
									                  fechaEmision = (select top 1 m.fecha from tblMovimientosCXCDetalle as md
                                    inner join tblMovimientosCXC as m on m.id = md.idMovimientoCXC
                                    inner join tblConceptosCargosAbonosCuentasPorCobrar as conc on md.idConceptoCargoAbonoCXC = conc.id
                                    where docuSerie =p.serie and docuNumero =p.folio and cargoAbono ='C' order by m.fecha asc),
									
									                  seriePago =  (select Top 1 docuSerie  from tblMovimientosCXCDetalle as md
                                    inner join tblMovimientosCXC as m on m.id = md.idMovimientoCXC
                                    inner join tblConceptosCargosAbonosCuentasPorCobrar as conc on md.idConceptoCargoAbonoCXC = conc.id
                                    inner join tblEmpresas as e on e.id = m.idEmpresa
                                    inner join tblSucursales as s on s.id = m.idSucursal
                                    where docuAfectaSerie =p.serie and docuAfectaNumero = p.folio and cargoAbono ='A' order by m.fecha desc),

                                    folioPago =  (select Top 1 docuNumero from tblMovimientosCXCDetalle as md
                                    inner join tblMovimientosCXC as m on m.id = md.idMovimientoCXC
                                    inner join tblConceptosCargosAbonosCuentasPorCobrar as conc on md.idConceptoCargoAbonoCXC = conc.id
                                    inner join tblEmpresas as e on e.id = m.idEmpresa
                                    inner join tblSucursales as s on s.id = m.idSucursal
                                    where docuAfectaSerie =p.serie and docuAfectaNumero = p.folio and cargoAbono ='A' order by m.fecha desc)

                                    from @tblPagos as p 
                                    where  convert(varchar,p.fecha,112) between '{0}' and '{1}' 

                                    update p set  saldo = (cargo-Abono),diasPago = datediff(day, fechaEmision, fechaPago)
                                    
                                    from @tblPagos as p where convert(varchar,p.fechaPago,112) between '{0}' and '{1}'

                                    select empresaClave,empresaNombre, sucursalClave , sucursalNombre,clienteClave,clienteNombre,
                                           serie,folio,fecha,Cargo,Abono,saldo,utilidad ,totalFactura,AbonoSinNC,fecha,costoFactura,
                                           abonoNC,fechaEmision,fechaPago,diasPago,subTotalFactura,seriePago,folioPago,costoNC,empresaId,sucursalId
                                    from @tblPagos
                                    ", EscaparComillasSql(fechaInicio), EscaparComillasSql(fechaFin), sql);


            // The batch runs on the connection string held by `sm`, not inside an NHibernate
            // transaction. Result columns are read below by position, so the select list order in
            // the batch must not change.
            DataTable dtAuditoriaPagadas = servicesBaseDatos.ObtenerDataTable(sm.cadenaConexion,consultaAuditoria);


            int contadorConsultas = 0;

            foreach (DataRow row in dtAuditoriaPagadas.Rows)
            {
                var infoPago = new AuditoriaFactura();

                contadorConsultas++;
                // Positions 25 and 26 are the internal empresa and sucursal ids appended at the
                // end of the select. Positions 0 and 2 are their user-facing keys, which the
                // detail query matches on instead.
                infoPago.IdEmpresa = (int)row[25];
                infoPago.ClaveEmpresa = (int)row[0];
                infoPago.NombreEmpresa = row[1].ToString();
                infoPago.IdSucursal = (int)row[26];
                infoPago.ClaveSucursal = (int)row[2];
                infoPago.NombreSucursal = row[3].ToString();
                // For a SQL NULL the DataRow indexer yields DBNull.Value, not null. That value's
                // ToString() is empty, so the inner IsNullOrEmpty test is what actually skips NULL
                // columns before the unboxing casts.
                if (row[4] != null)
                    if (!string.IsNullOrEmpty(row[4].ToString()))
                    {
                        infoPago.ClaveCliente = (int)row[4];
                        infoPago.NombreCliente = row[5].ToString();
                    }
                infoPago.Serie = row[6].ToString();
                infoPago.Folio = (long)row[7];
                if (row[12] != null)
                    if (!string.IsNullOrEmpty(row[12].ToString()))
                        infoPago.UtilidadFact = (decimal)row[12];
                if (row[13] != null)
                    if (!string.IsNullOrEmpty(row[13].ToString()))
                        infoPago.Total = (decimal)row[13];
                if (row[14] != null)
                    if (!string.IsNullOrEmpty(row[14].ToString()))
                    {
                        infoPago.TotalPagosSinNC = (decimal)row[14];
                        // The payment total without the key-140 concept is divided by 1.16 to get
                        // its subtotal. For example, 116 paid gives 100.
                        infoPago.SubTotalPagosSinNC = infoPago.TotalPagosSinNC / decimal.Parse("1.16");
                    }
                if (row[18] != null)
                    if (!string.IsNullOrEmpty(row[18].ToString()))
                    {
                        infoPago.Emision = (DateTime)row[18];
                        // FechaFactura keeps the emission date as yyyyMMdd text for embedding in
                        // SQL, matching the style-112 comparisons.
                        infoPago.FechaFactura = infoPago.Emision.Value.ToString("yyyyMMdd");
                    }
                if (row[19] != null)
                    if (!string.IsNullOrEmpty(row[19].ToString()))
                    {
                        // FechaPago is the latest payment date as yyyyMMdd text. The cost
                        // fragments below embed it as their cutoff date, and FechaPagoRender holds
                        // the same date as dd/MM/yyyy.
                        infoPago.FechaPago = ((DateTime)row[19]).ToString("yyyyMMdd");
                        infoPago.FechaPagoRender = ((DateTime)row[19]).ToString("dd/MM/yyyy");
                    }
                if (row[20] != null)
                    if (!string.IsNullOrEmpty(row[20].ToString()))
                        infoPago.DiasPagar = (int)row[20];
                if (row[21] != null)
                    if (!string.IsNullOrEmpty(row[21].ToString()))
                        infoPago.SubTotal = (decimal)row[21];
                if (row[22] != null)
                    if (!string.IsNullOrEmpty(row[22].ToString()))
                        infoPago.SerieNota = row[22].ToString();
                if (row[23] != null)
                    if (!string.IsNullOrEmpty(row[23].ToString()))
                        infoPago.FolioNota = (long)row[23];
                // A NULL payment cost becomes 0 here. Both this value and the cost from position
                // 16 are later overwritten by sums over the detail lines.
                if (row[24] != null)
                    if (!string.IsNullOrEmpty(row[24].ToString()))
                    {
                        infoPago.CostoPago = (decimal)row[24];
                    }else
                    {
                        infoPago.CostoPago = 0;
                    }
                    

                if (row[16] != null)
                    if (!string.IsNullOrEmpty(row[16].ToString()))
                        infoPago.Costo = (decimal)row[16];
                if (row[17] != null)
                    if (!string.IsNullOrEmpty(row[17].ToString()))
                    {
                        infoPago.TotalPagosNC = (decimal)row[17];
                        // The key-140 payments are reduced by the same 1.16 divisor. The resulting
                        // SubTotalPagosNC is subtracted from the invoice subtotal in the profit
                        // formulas further down.
                        infoPago.SubTotalPagosNC = infoPago.TotalPagosNC / decimal.Parse("1.16");

                    }

                // These are the default cost columns, used when UsarCostoReposicion is true. Both
                // take the latest tblHistoricosPrecios cost for the article. The first is capped
                // at the document's emission date, the second at the payment date, and either
                // falls back to 0 when no history exists.
                string strAgregaCampoCostoFactura = string.Format(" isnull((select top 1 costo from tblHistoricosPrecios " +
                                                                   "                                                           where idArticulo = det.idArticulo and fechaModificacion <= doc.FechaEmision" +
                                                                   "                                                           order by fechaModificacion desc),0) CostoFactura,");

                string strCondicionFechaCostoFacturaCV = string.Format(" isnull((select top 1 costo from tblHistoricosPrecios " +
                                                                   "                                                           where idArticulo = det.idArticulo and fechaModificacion <= convert(varchar,'{0}',112)" +
                                                                   "                                                           order by fechaModificacion desc),0) CostoFactura ", infoPago.FechaPago);

                // Without replacement cost, the invoice-time cost comes from the costing record
                // tied to the inventory movement of that exact sale line. The payment-time cost is
                // the most recent costing for the same article in the same empresa and sucursal
                // dated on or before the payment date. The first fragment ends with a comma and
                // the second does not, so they sit as result columns 5 and 6 right before "from".
                if (!UsarCostoReposicion)
                {
                    strAgregaCampoCostoFactura = string.Format(" isnull(( select  top 1 isnull(costeo.costo,0)" +
                                               "                                                    from tblMovimientosInventariosDetalle invDet with(nolock)" +
                                               "                                                    inner join tblArticuloCosteo costeo with(nolock) on costeo.idMovimientoInventarioDetalle = invDet.id" +
                                               "                                                    where invDet.idComprobanteVentaDetalle = det.id   ),0)  CostoFactura," );

                    strCondicionFechaCostoFacturaCV = string.Format(" isnull(( select  top 1 isnull(costeo.costo,0)" +
                                               "                                                    from tblMovimientosInventariosDetalle invDet with(nolock)" +
                                               "                                                    inner join tblMovimientosInventarios as inv on inv.id = invDet.idMovimiento" +
                                               "                                                    inner join tblArticuloCosteo costeo with(nolock) on costeo.idMovimientoInventarioDetalle = invDet.id" +
                                               "                                                    where  inv.idEmpresa = {0} and inv.idSucursal = {1} and invDet.idArticuloServicio =det.idArticulo " +
                                               "                                                           and inv.fecha <= convert(varchar,'{2}',112) order by inv.fecha desc" +
                                               "                                                    ),0)  CostoPago ", infoPago.IdEmpresa,infoPago.IdSucursal,infoPago.FechaPago);
                }

                       



                // Fetches the invoice's lines by serie, folio and the empresa and sucursal keys.
                // The five fixed columns come back as positions 0 to 4, and placeholders {8} and
                // {9} add the two cost columns as positions 5 and 6. Serie is quote-escaped
                // because it is placed inside a string literal.
                var detalleFactura = string.Format(@"select 
                                                    isnull(det.codigoBarra,''),
                                                    isnull(det.descripcion,''), 
                                                    isnull(det.cantidad1,0),
                                                    isnull(det.precioBase,0), 
                                                    isnull(det.subtotal,0),

                                                    {8}

                                                    {9}

                                                    from tblDocumentosVentasEmitidosDetalle det with(nolock)
                                                    inner join tblDocumentosVentasEmitidos doc with(nolock) on doc.id = det.idDocumentoVentaEmitido
                                                    inner join tblEmpresas emp with(nolock) on emp.id = doc.idEmpresa
                                                    inner join tblSucursales suc with(nolock) on suc.id = doc.idSucursal
                                                    where doc.serie = '{0}' and folio = {1} and emp.clave = {2} and suc.clave= {3}", EscaparComillasSql(infoPago.Serie), infoPago.Folio, infoPago.ClaveEmpresa, infoPago.ClaveSucursal,
                                                                                            infoPago.FechaFactura, infoPago.FechaPago,infoPago.IdEmpresa,infoPago.IdSucursal,strAgregaCampoCostoFactura,strCondicionFechaCostoFacturaCV);


                DataTable dtDetalleFactura = servicesBaseDatos.ObtenerDataTable(sm.cadenaConexion, detalleFactura);

                infoPago.Detalle = new List<DetalleAuditoriaFactura>();



                foreach (DataRow rowDetalle in dtDetalleFactura.Rows)
                {
                    var renglonDetalle = new DetalleAuditoriaFactura();

                    renglonDetalle.Codigo = rowDetalle[0].ToString();
                    renglonDetalle.Descripcion = rowDetalle[1].ToString();
                    renglonDetalle.Cantidad = (decimal)rowDetalle[2];
                    renglonDetalle.Precio = (decimal)rowDetalle[3];
                    renglonDetalle.Importe = (decimal)rowDetalle[4];
                    renglonDetalle.Costo = (decimal)rowDetalle[5];
                    // Per-line profit works from quantity times unit cost. For example, quantity
                    // 2, cost 30 and Importe 100 give SubCosto 60, Utilidad 40 and 40 percent.
                    // Importe must be nonzero, since decimal division by zero throws.
                    renglonDetalle.SubCosto = (decimal)rowDetalle[2] * (decimal)rowDetalle[5];
                    renglonDetalle.Utilidad = renglonDetalle.Importe - renglonDetalle.SubCosto;
                    renglonDetalle.PorcentajeUtilidad = (renglonDetalle.Utilidad * 100) / renglonDetalle.Importe;

                    // The same calculation is repeated with the payment-date cost from position 6,
                    // so each line carries profit at both cost points.
                    renglonDetalle.CostoPago = (decimal)rowDetalle[6];
                    renglonDetalle.SubCostoPago = (decimal)rowDetalle[2] * (decimal)rowDetalle[6];
                    renglonDetalle.UtilidadPago = renglonDetalle.Importe - renglonDetalle.SubCostoPago;
                    renglonDetalle.PorcentajeUtilidadPago = (renglonDetalle.UtilidadPago * 100) / renglonDetalle.Importe;
                    renglonDetalle.UtilidadFact = renglonDetalle.Cantidad * renglonDetalle.Costo;
                    renglonDetalle.Bonificado = Math.Round(infoPago.SubTotalNotaCreditoDetalle * (decimal.Parse(row[4].ToString()) /(infoPago.Total / (Math.Round(decimal.Parse("1.16"), 2)))), 2);
           
                    infoPago.Detalle.Add(renglonDetalle);
                }

                // Summing the lines replaces the invoice-level Costo and CostoPago that were read
                // from the summary row. The per-invoice profit therefore always reflects the
                // costing chosen by UsarCostoReposicion.
                decimal subCosto = 0, SubCostoPago = 0;
                
                for (int i = 0; i < infoPago.Detalle.Count; i++)
                {
                    subCosto += infoPago.Detalle[i].SubCosto;
                    SubCostoPago += infoPago.Detalle[i].CostoPago * infoPago.Detalle[i].Cantidad;
                }

                infoPago.Costo = subCosto;
                infoPago.CostoPago = SubCostoPago;
                // Profit is the invoice subtotal less the key-140 payment subtotal, less cost. For
                // example, a subtotal of 1000, 116 in key-140 payments (100 after division) and a
                // cost of 600 give a base of 900, profit 300 and 33.33 percent. A base of zero
                // would make the percentage division throw.
                infoPago.UtilidadFact =(decimal) (infoPago.SubTotal - infoPago.SubTotalPagosNC) - infoPago.Costo;
                infoPago.UtilidadNC = (decimal)(infoPago.SubTotal - infoPago.SubTotalPagosNC) - infoPago.CostoPago;
                infoPago.PorcentajeUtilidad = ((decimal)(infoPago.UtilidadFact) * 100) / (infoPago.SubTotal - infoPago.SubTotalPagosNC);

                if(infoPago.UtilidadNC != null)
                    infoPago.PorcentajeUtilidadNC = ((decimal)(infoPago.UtilidadNC) * 100) / (infoPago.SubTotal - infoPago.SubTotalPagosNC);

                // Only rows with a saldo of exactly zero enter the list. Saldo is filled only when
                // the last payment date is in range, so other rows have NULL and are dropped. For
                // example, a charge of 1160 and payments of 1160 are kept, while payments of 1000
                // leave 160 and are dropped. The detail query above runs for every row before this
                // filter.
                if (row[11] != null)
                    if (!string.IsNullOrEmpty(row[11].ToString()))
                        if((decimal)row[11] == 0)
                            listaAuditoriaFacturaPagada.Add(infoPago);

            }

            var parametros = new ParametrosReporteDTO();
            parametros.Titulo = (nombreReporte + " " + rangoFecha);
            parametros.TipoReporte = "true";
            parametros.Entidad = "ReporteUtilidadFacturasPagadas";
            parametros.Hql = "";
            parametros.IsTotalesDetalles = "";
            // Booleans render as "True" or "False", so separarSucursal true and detalle false give
            // "1|True|False".
            parametros.ExtraParams = "1" + "|" + separarSucursal.ToString() + "|" + detalle.ToString();
            parametros.NombrePantalla = "";
            parametros.NumeroCeros = "";
            // Both session entries are overwritten on each run, so the stored list and parameters
            // always belong to the latest report request in this session.
            Session.Add("ImpresionParametros", parametros);
            Session.Add("ImpresionListObject", listaAuditoriaFacturaPagada);

            return new JsonDataResult("");

        }

        /// <summary>
        /// Doubles each single quote so a value stays inside its SQL string literal, turning
        /// O'Brien into O''Brien. A null input returns null, which string.Format renders as empty
        /// text.
        /// </summary>
        private static string EscaparComillasSql(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }


        /// <summary>
        /// Returns the provider's specialty id inside a hand-built object literal. The inner isnull
        /// makes the scalar 0 when the provider row is missing or has no specialty, so the int cast
        /// always has a value. The query runs on the current NHibernate transaction for the session
        /// database.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerEspecialidadProveedor(int idProveedor)
        {
            var appContext = ContextRegistry.GetContext();
            var servicesBaseDatos = (IServiciosBaseDatos)appContext.GetObject("ServiciosBaseDatos");
            var transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            var idEspecialidad = (int)servicesBaseDatos.ExecuteScalar(transaction, "select isnull((select  idEspecialidad from tblProveedores where id = " + idProveedor + "),0)");

            return new JsonDataResult("{success:true,message:'" + idEspecialidad + "'}");
        }

        /// <summary>
        /// The parameters arrive as Base64 text that decodes to JSON for
        /// rptInformacionMedicaCompraUI. FechaInicio is derived from FechaInicioRender before the
        /// service call. After the call, the action returns whatever file name is stored under the
        /// ArchivoExcelVerificadorInformacionMedicaCompra session key, or an empty string if that
        /// key is absent.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerInformacionMedicaCompras(string objParametros)
        {
            var appContext = ContextRegistry.GetContext();
            var servicesRep = (IServiciosInformacionMedicaCompra)appContext.GetObject("ServiciosInformacionMedicaCompra");

            var objUI = (rptInformacionMedicaCompraUI)JsonManager.ConvertJsonToObject(typeof(rptInformacionMedicaCompraUI), EncryptionHelper.Base64Decode(objParametros));
            objUI.FechaInicio = ObtenerFechaString(objUI.FechaInicioRender);

          
            servicesRep.ObtenerInformacionMedicaCompras(objUI);

            string archivo = "";
            if (Session["ArchivoExcelVerificadorInformacionMedicaCompra"] != null)
            {
                archivo = Session["ArchivoExcelVerificadorInformacionMedicaCompra"].ToString();
            }

            return new JsonDataResult("{success:true,message:'" + archivo + "'}");
        }

        /// <summary>
        /// Saves or updates one medical-information record, using the same Base64-wrapped JSON
        /// format on input and output.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ActualizarInformacionMedicaCompra(string strObject,long idCompra)
        {
            var appContext = ContextRegistry.GetContext();
            var service = (IServiciosInformacionMedicaCompra)appContext.GetObject("ServiciosInformacionMedicaCompra");
            var servicesBaseDatos = (IServiciosBaseDatos)appContext.GetObject("ServiciosBaseDatos");
            var transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            var Informacion = (InformacionMedicaCompra)JsonManager.ConvertJsonToObject(typeof(InformacionMedicaCompra), EncryptionHelper.Base64Decode(strObject));

            // An Id of 0 means a new record. After Save assigns an id, the purchase document
            // idCompra is pointed at it through the same transaction. Updates leave that link
            // untouched, so the link is written only once, at creation.
            if (Informacion.Id == 0)
            {
                Informacion = service.Save(Informacion);
                servicesBaseDatos.ExecuteNonQuery("update tblDocumentosComprasEmitidos set idInformacionMedica = " + Informacion.Id + " where id = " + idCompra + ";", transaction);
            }
            else
            {
                Informacion = service.Update(Informacion);
            }
          

           // The saved entity is serialized and Base64-encoded before being placed in the message.
           // This keeps quotes in the JSON from breaking the single-quoted literal.
           string strInformacion = JsonManager.ConvertObjectToJSON(Informacion, null);
           strInformacion = EncryptionHelper.Base64Encode(strInformacion);

            return new JsonDataResult("{success:true,message:'" + strInformacion + "'}");
        }

 

        /// <summary>
        /// Every filter defaults to 0 or an empty string and is passed unchanged to the service. On
        /// success the response is the bare serialized list, and on any exception it is a
        /// success:false object carrying the exception message.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult DiarioComprasMovil(int idUsuario =0, string fechaInicio = "", string fechaFin = "", string empresa = "",
                                                        string sucursal = "", string tipoComprobante = "", string proveedor = "", string comprador = "",
                                                        string serie = "", string folio = "")
        {
            var appContext = ContextRegistry.GetContext();
            var services = (IServiciosCompra)appContext.GetObject("ServiciosCompra");

            try
            {
                IList<DiarioCompraMovil> compras = services.ObtenerComprasDiariasMoviles(idUsuario,fechaInicio, fechaFin, empresa, sucursal, tipoComprobante, proveedor,
                                                                                         comprador, serie, folio);

                return new JsonDataResult(JsonManager.ConvertObjectToJSON(compras, ""));
            }
            catch (Exception ex)
            {
                return new JsonDataResult("{success:false, message:'" + ex.Message + "'}");
            }
        }

        /// <summary>
        /// Delegates the export to the service with the caller's where text, column list and
        /// currency flag. The response reports only success and carries no file name.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult ObtenerComprasEXCEL(string where, string columnas, bool monedaNacional)
        {
            var context = ContextRegistry.GetContext();
            var services = (IServiciosCompra) context.GetObject("ServiciosCompra");

            services.ObtenerComprasEXCEL(where, columnas, monedaNacional);
            return new JsonDataResult("{success:true}");
        }


        /// <summary>
        /// Writes an inventory-by-column workbook from JSON and returns the generated file name,
        /// which is relative to the ArchivosCompras folder.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ExportarVentaExcel(string json)
        {
            var context = ContextRegistry.GetContext();
            var service = (IServiciosVenta)context.GetObject("ServiciosVenta");

            string path = AppDomain.CurrentDomain.BaseDirectory + "ArchivosCompras";

            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            // Tick-based names keep each export distinct. The delete below handles the case where
            // a file with the same name already exists.
            string fileNameReturn = "Existencia_" + System.DateTime.Now.Ticks + ".xls";
            path = Path.Combine(path, fileNameReturn);


            if (System.IO.File.Exists(path))
            {
                System.IO.File.Delete(path);
            }

            IList<ExistenciaGlobal> listExistencia = (IList<ExistenciaGlobal>)JsonManager.ConvertJsonToObject(typeof(IList<ExistenciaGlobal>), json);

            Bytescout.XLS.XLSDocument xlsDoc = new Bytescout.XLS.XLSDocument();

            Bytescout.XLS.Worksheet ws = xlsDoc.WorkBook.Worksheets.Add("Existencias");

            // Row 0 is the header row. Columns 0 and 1 are fixed as Clave and Nombre, and column
            // widths are set in the library's width units.
            ws.Rows[0].Locked = true;

            AsignaFormatoCelda(ws, 0, 0);
            ws.Cell(0, 0).Value = "Clave";
            AsignaFormatoCelda(ws, 0, 1);
            ws.Cell(0, 1).Value = "Nombre";

            ws.Columns[0].Width = (uint)System.Math.Round(100.0);
            ws.Columns[1].Width = (uint)System.Math.Round(350.0);


            int contador = 1;

            // Each list element takes row contador, starting at 1, with its key and name in
            // columns 0 and 1. Property ExistenciaN maps to sheet column N+1, so Existencia1 lands
            // in column 2.
            foreach (var item in listExistencia)
            {

                ws.Cell(contador,0).Value = item.ClaveArticulo;
                ws.Cell(contador,1).Value = item.NombreArticulo;

                // Properties Existencia1 through Existencia25 are read by name through reflection,
                // and empty values leave their cell blank.
                for (int i = 1; i <= 25; i++)
                {
                    var columnaCD = (item.GetType().GetProperty("Existencia" + i)).GetValue(item, null);
                    string columnaC = columnaCD.ToString();

                    if (!string.IsNullOrEmpty(columnaC))
                    {
                        // The first element's ExistenciaN texts become the header captions in row
                        // 0, and those columns are set to wrap. Later elements must hold decimal
                        // text in those properties, since each value is parsed into a
                        // right-aligned numeric cell on that element's row. For example, a first
                        // element with Existencia1 set to "Centro" and a second with Existencia1
                        // set to "15" give a header Centro and 15 in row 2, column 2.
                        if (contador > 1)
                        {
                            
                            foreach (var item2 in listExistencia)
                            {
                                ws.Cell(contador, i + 1).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Right;
                                ws.Cell(contador, i + 1).Value = decimal.Parse(columnaC);
                            }
                        }
                        else
                        {
                            AsignaFormatoCelda(ws,0,i +1);
                            ws.Cell(0, i + 1).Value = columnaC;
                            ws.Columns[i + 1].Wrap = true;


                        }

                    }

                }

      
                contador++;

            }

            // The document is saved to the full path and then disposed. Only the bare file name is
            // returned, so the caller must already know the ArchivosCompras folder.
            xlsDoc.SaveAs(path);
            xlsDoc.Dispose();

            return new JsonDataResult(fileNameReturn);
        }

        #endregion
    }
}
