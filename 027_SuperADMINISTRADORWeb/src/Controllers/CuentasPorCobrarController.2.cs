/*
 * Finds dispersion-of-payments-by-destination records for one sales document, identified by
 * document type, series and folio, and returns them as a JSON list. The action first queries the
 * stored dispersion table. Only when that returns no rows does it rebuild equivalent records from
 * issued, uncancelled sales documents, reached through inventory movements and their costing rows.
 * Both branches build a SQL string from the request parameters and run it through a database
 * service taken from the Spring.NET container. Each result row is then mapped into a
 * DispersiondePagosPorDestino by column position, so every select list and its index reads must
 * change together.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Base.View;
using Spring.Context;
using Spring.Context.Support;
using Spring.Objects.Factory;
using System.Web.Hosting;
using VelleLio.CFD;
using System.Data;

namespace SuperADMINISTRADOR.Web.Controllers
{
   public partial class CuentasPorCobrarController: SuperAdminController
    {
       #region Importacion

       /// <summary>
       /// Action called with the document's identifying values. idMoneda and idCuentaTesoreria
       /// default to 0, which the fallback branch treats as no extra join for currency or treasury
       /// account.
       /// </summary>
       [VelleLio.Base.ActionFilters.TransaccionSinBloqueos]
       public System.Web.Mvc.ActionResult BuscarDocumentoPorParametros(int idEmpresa, int idSucursal, 
                        int idTipoComprobante,  string serie, long folio, int idMoneda=0, int idCuentaTesoreria=0)
       {
           // The database service is looked up by object name in the Spring.NET application
           // context on every call. The cast fails if that name is bound to an object of another
           // type.
           IApplicationContext ctx = ContextRegistry.GetContext();
           IServiciosBaseDatos servicios = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
           // Collects the mapped records from whichever branch runs. This list is what gets
           // serialized, and it stays empty when neither query finds rows.
           IList<DispersiondePagosPorDestino> lista = new List<DispersiondePagosPorDestino>();
           IList<DispersiondePagosPorDestino> listaResultado = new List<DispersiondePagosPorDestino>();
           // Filters are appended as SQL fragments that each begin with "and", which works because
           // the where clause starts with "1 = 1". With every parameter empty or zero, the query
           // returns all rows of the table.
           string filtros = "";
           // The document-type filter depends on a non-zero folio, not on idTipoComprobante
           // itself. Example: folio 120, serie "A" and idTipoComprobante 3 give " and (tdv.clave =
           // 3) and (dppd.serieDocumento = 'A') and (dppd.folioDocumento = 120)". Folio 0 with
           // serie "A" leaves only the series filter and ignores the type.
           if (folio != 0) filtros = filtros + " and (tdv.clave = " + idTipoComprobante + ")";
           // Single quotes in the series are doubled so the value stays inside the SQL string
           // literal; for example, A'B becomes 'A''B'.
           if (!string.IsNullOrEmpty(serie)) filtros = filtros + " and (dppd.serieDocumento = '" + serie.Replace("'", "''") + "')";
           if (folio != 0) filtros = filtros + " and (dppd.folioDocumento = " + folio + ")";

           // The with(nolock) hints let SQL Server read without taking shared locks, so rows still
           // being written by another transaction can appear. Inner joins drop any dispersion row
           // whose document type, article, category or client is missing; the other lookups are
           // left joins. Columns 0 to 33 line up with the fallback query, while 34 to 57 hold
           // dispersion-only amounts and policy, currency, treasury, exchange-rate and
           // sales-account fields.
           string consulta = string.Format(@"
                                  select tdv.clave, 
                                       tdv.nombre, 
	                                     dppd.fechaemision, 
	                                     dppd.serieDocumento, 
	                                     dppd.folioDocumento, 
	                                     cli.clave, 
	                                     cli.nombre, 
	                                     dppd.clave, 
	                                     art.clave, 
	                                     art.nombre, 
	                                     dppd.importeOriginal,
	                                     od1.clave, 
	                                     od1.nombre,
	                                     od2.clave, 
	                                     od2.nombre, 
	                                     od2.centrodeCosto,  
	                                     act.clave, 
	                                     act.nombre, 
	                                     cat.clave, 
	                                     cat.nombre ,
	                                     cat.codigoContable,
	                                     cat.centroCostos, 
	                                     cli.codigoContable, 
	                                     cli.centroCosto,
                                       cli.id,
                                       art.id,
                                       od1.id,
                                       od2.id,
                                       act.id,
                                       cat.id,
                                       dppd.id,
                                       tdv.id,
                                       dppd.idEmpresa,   
                                       dppd.idSucursal,
									                     dppd.importeVenta,
									                     dppd.cargoPorVenta1,
									                     dppd.cargoPorVenta2,
									                     dppd.cargoPorVenta3,
									                     dppd.cargoPorVenta4,
									                     dppd.cargoPorVenta5,
									                     dppd.importePagado,
									                     dppd.importeDiferencia,
									                     dppd.sobrePrecioNotaCredito,
                                       dppd.polizaGenerada,
                                       dppd.idPolizaGenerada,
                                       dppd.idMovimientoDetalleCxC,
                                       mon.id,
                                       mon.clave,
                                       mon.Nombre,
                                       tes.id,
                                       tes.clave,
                                       tes.Nombre,
                                      dppd.tipodeCambio,
                                      dppd.cuentaBancosTesoreria, 
									                    cvt.id,
									                    cvt.clave,
									                    cvt.nombre,
                                     dppd.tipodeCambioDocumento
                                  from tblDispersiondePagosPorDestino dppd with(nolock)
                                       inner join tblTiposDocumentos tdv with(nolock) on tdv.id = dppd.idTipoDocumento
                                       inner join tblArticulos art with(nolock) on art.id = dppd.idArticulo
                                       inner join tblCategoriasArticulos cat with(nolock) on cat.id = art.idCategoria
                                       inner join tblClientes cli with(nolock) on cli.id = dppd.idCliente
                                       left join tblOrigenesyDestinos od1 with(nolock) on od1.id = dppd.idOrigenDestino
                                       left join tblOrigenesyDestinos od2 with(nolock) on od2.id = dppd.idOrigenDestinoAlterno
                                       left join tblActividadesPorMovimiento act with(nolock) on act.id = dppd.idActividad
                                       left join tblMonedas mon with(nolock) on mon.id = dppd.idMoneda
                                       left join tblCuentasTesoreria tes with(nolock) on tes.id = dppd.idCuentaTesoreria
                                       left join tblCuentasVentas cvt with(nolock) on cvt.id = dppd.idCuentaVenta
                                       where   1 = 1  {0} ", filtros);

           // Runs the assembled text as one query and holds the whole result in memory. Its row
           // count decides which branch fills the list.
           System.Data.DataTable resultado = servicios.ObtenerDataTable(sm.cadenaConexion, consulta);
           // Any matching stored dispersion row takes precedence; the sales-document
           // reconstruction runs only when this query returns nothing.
           if (resultado.Rows.Count > 0)
           {
               foreach (DataRow linea in resultado.Rows)
               {
                   DispersiondePagosPorDestino documento = new DispersiondePagosPorDestino();
                   // Columns 32 and 33 are dppd.idEmpresa and dppd.idSucursal, and only the Id is
                   // filled on these objects.
                   documento.Empresa = new EmpresaDTO() { Id = (int)linea[32] };
                   documento.Sucursal = new SucursalDTO() { Id = (int)linea[33] };
                   documento.TipoDocumento = new TipoDocumento() { Clave = (int)linea[0], Nombre = linea[1].ToString(), Id=(int)linea[31] };
                   documento.FechaEmision = (System.DateTime)linea[2];
                   documento.SerieDocumento = linea[3].ToString();
                   // The folio goes through its text form, so any numeric column type parses. The
                   // fallback branch instead casts the value directly to long.
                   documento.FolioDocumento = long.Parse(linea[4].ToString());
                   // The client's accounting code and cost center (columns 22 and 23) are copied
                   // both into the client object and onto flat fields of the record.
                   documento.Cliente = new ClienteDTO() { Clave = (int)linea[5], Nombre = linea[6].ToString(), Id=(int)linea[24], CodigoContable = linea[22].ToString(), CentroCosto = linea[23].ToString() };
                   documento.CuentaContableCliente = linea[22].ToString();
                   documento.CentroCostosCliente = linea[23].ToString();
                   documento.Articulo = new ArticuloDTO() { Clave = linea[8].ToString(), Nombre = linea[9].ToString(), Id=(long)linea[25] };
                   documento.ClaveArticulo = linea[8].ToString();
                   documento.NombreArticulo = linea[9].ToString();
                   documento.ImporteOriginal = (decimal)linea[10];
                   // Origin, alternate origin and activity are read here without a DBNull test, so
                   // each stored dispersion row is expected to reference all three. The fallback
                   // branch treats them as optional.
                   documento.OrigenDestino = new OrigenDestino() { Clave = (int)linea[11], Nombre = linea[12].ToString(), Id = (int)linea[26]};
                   documento.OrigenDestinoAlterno = new OrigenDestino() { Clave = (int)linea[13], Nombre = linea[14].ToString(), CentrodeCosto = linea[15].ToString(), Id = (int)linea[27] };
                   documento.CentroCostosODA = linea[15].ToString();
                   documento.Actividad = new ActividadesPorMovimiento() { Clave = (int)linea[16], Nombre = linea[17].ToString(), Id = (int)linea[28] };
                   documento.Categoria = new CategoriaArticulo() { Clave = (int)linea[18], Nombre = linea[19].ToString(), CodigoContable = linea[20].ToString(), CentroCostos = linea[21].ToString(), Id = (int)linea[29] };
                   documento.CuentaContableCategoria = linea[20].ToString();
                   documento.CentroCostosCategoria = linea[21].ToString();
                   // DBNull.Value.ToString() returns an empty string. Each nullable column from 34
                   // to 53 is therefore tested this way, and its property keeps its default when
                   // the column is null.
                   if(!string.IsNullOrEmpty(linea[34].ToString())) documento.ImporteVenta = decimal.Parse(linea[34].ToString());
                   if (!string.IsNullOrEmpty(linea[35].ToString())) documento.CargoPorVenta1 = decimal.Parse(linea[35].ToString());
                   if (!string.IsNullOrEmpty(linea[36].ToString())) documento.CargoPorVenta2 = decimal.Parse(linea[36].ToString());
                   if (!string.IsNullOrEmpty(linea[37].ToString())) documento.CargoPorVenta3 = decimal.Parse(linea[37].ToString());
                   if (!string.IsNullOrEmpty(linea[38].ToString())) documento.CargoPorVenta4 = decimal.Parse(linea[38].ToString());
                   if (!string.IsNullOrEmpty(linea[39].ToString())) documento.CargoPorVenta5 = decimal.Parse(linea[39].ToString());
                   if (!string.IsNullOrEmpty(linea[40].ToString())) documento.ImportePagado = decimal.Parse(linea[40].ToString());
                   if (!string.IsNullOrEmpty(linea[41].ToString())) documento.ImporteDiferencia = decimal.Parse(linea[41].ToString());
                   if (!string.IsNullOrEmpty(linea[42].ToString())) documento.SobrePrecioNotaCredito = decimal.Parse(linea[42].ToString());
                   // Column 7 is dppd.clave and column 30 is dppd.id; both are converted through
                   // text with int.Parse.
                   documento.Clave = int.Parse(linea[7].ToString());
                   documento.Id = int.Parse(linea[30].ToString());
                   // A bit column's text is "True" or "False", which Convert.ToBoolean accepts.
                   if (!string.IsNullOrEmpty(linea[43].ToString())) documento.PolizaGenerada = Convert.ToBoolean(linea[43].ToString());
                     if (!string.IsNullOrEmpty(linea[44].ToString())) documento.IdPolizaGenerada = long.Parse(linea[44].ToString());
                   if (!string.IsNullOrEmpty(linea[45].ToString())) documento.IdMovimientoDetalleCxC = long.Parse(linea[45].ToString());
                   // Currency and treasury-account objects are created only when their left-joined
                   // id is present. The clave and nombre beside that id are read without their own
                   // test.
                   if (!string.IsNullOrEmpty(linea[46].ToString())) documento.Moneda = new Moneda() { Id = int.Parse(linea[46].ToString()), Clave = int.Parse(linea[47].ToString()), Nombre = linea[48].ToString() };
                   if (!string.IsNullOrEmpty(linea[49].ToString())) documento.CuentaTesoreria = new CuentaTesoreria() { Id = int.Parse(linea[49].ToString()), Clave = int.Parse(linea[50].ToString()), Nombre = linea[51].ToString() };
                   if (!string.IsNullOrEmpty(linea[52].ToString())) documento.TipodeCambio = decimal.Parse(linea[52].ToString());
                   // Column 57, the document exchange rate, is last in the select list even though
                   // it is read here before column 53.
                   if (!string.IsNullOrEmpty(linea[57].ToString())) documento.TipodeCambioDocumento = decimal.Parse(linea[57].ToString());
                   if (!string.IsNullOrEmpty(linea[53].ToString())) documento.CuentaBancosTesoreria = linea[53].ToString();
                   // The sales-account object is built only when cvt.id (column 54) is non-null,
                   // with clave at 55 and nombre at 56.
                   if (!string.IsNullOrEmpty(linea[54].ToString())) documento.CuentaVenta = new CuentaVenta() { Clave = (int)linea[55], Nombre = linea[56].ToString(), Id = (int)linea[54] };
                   lista.Add(documento);
               }
           }
           else
           {
               // The fallback query needs its own filter text because series and folio live in
               // different columns of the sales tables. It also has a second fragment for extra
               // joins.
               string filtrovdv = "";
               string filtrolj = "";

               // The same rule as the first query applies: the type filter is added only when
               // folio is non-zero, and the series is quote-escaped the same way.
               if (folio != 0) filtrovdv = filtrovdv + " and (tdv.clave = " + idTipoComprobante + ")";
               if (!string.IsNullOrEmpty(serie)) filtrovdv = filtrovdv + " and (ven.serie = '" + serie.Replace("'", "''") + "')";
               if (folio != 0) filtrovdv = filtrovdv + " and (ven.folio = " + folio + ")";

               // A non-zero currency or treasury-account id adds a left join to that single row by
               // the given id, while zero leaves just a space. Both fragments fill slot {1}, after
               // the other joins and before the where clause.
               if (idMoneda != 0) filtrolj = filtrolj + " left join tblMonedas mon on mon.id =  " + idMoneda + " "; else filtrolj = filtrolj + " ";
               if (idCuentaTesoreria != 0) filtrolj = filtrolj + " left join tblCuentasTesoreria tes with(nolock) on tes.id = " + idCuentaTesoreria + " "; else filtrolj = filtrolj + " ";

               // Rebuilds dispersion-like rows from issued sales. Each inventory movement detail
               // is linked to its costing row and to the sales-document line it came from. That
               // line supplies the sale header, article, category and client, while the costing
               // row supplies origin, alternate origin and activity. Requiring fechaCancelacion to
               // be null excludes cancelled documents. Slots 7, 10 and 30 hold ved.partida,
               // ved.total and ven.id; 34 to 36 are the sales account and 37 is the document
               // exchange rate.
               string consultavdv = string.Format(@"
                                  select tdv.clave, 
                                       tdv.nombre, 
	                                     ven.fechaemision, 
	                                     ven.serie, 
	                                     ven.folio, 
	                                     cli.clave, 
	                                     cli.nombre, 
	                                     ved.partida, 
	                                     art.clave, 
	                                     art.nombre, 
	                                     ved.total,
	                                     od1.clave, 
	                                     od1.nombre,
	                                     od2.clave, 
	                                     od2.nombre, 
	                                     od2.centrodeCosto,  
	                                     act.clave, 
	                                     act.nombre, 
	                                     cat.clave, 
	                                     cat.nombre ,
	                                     cat.codigoContable,
	                                     cat.centroCostos, 
	                                     cli.codigoContable, 
	                                     cli.centroCosto,
                                       cli.id,
                                       art.id,
                                       od1.id,
                                       od2.id,
                                       act.id,
                                       cat.id,
                                       ven.id,
                                       tdv.id,
                                       ven.idEmpresa,   
                                       ven.idSucursal,
									                     cvt.id,
									                     cvt.clave,
									                     cvt.nombre,
                                       ven.tipoCambio
                                  from tblMovimientosInventarios mii with(nolock)
                                       inner join tblMovimientosInventariosDetalle mid with(nolock) on mid.idMovimiento = mii.id
                                       inner join tblArticuloCosteo aco with(nolock) on aco.idMovimientoInventarioDetalle = mid.id
                                       inner join tblDocumentosVentasEmitidosDetalle ved with(nolock) on ved.id = mid.idComprobanteVentaDetalle
                                       inner join tblDocumentosVentasEmitidos ven with(nolock) on ven.id = ved.idDocumentoVentaEmitido
                                       inner join tblTiposDocumentos tdv with(nolock) on tdv.id = ven.idDocumentoVenta
                                       inner join tblArticulos art with(nolock) on art.id = ved.idArticulo
                                       inner join tblCategoriasArticulos cat with(nolock) on cat.id = art.idCategoria
                                       inner join tblClientes cli with(nolock) on cli.id = ven.idCliente
                                       left join tblOrigenesyDestinos od1 with(nolock) on od1.id = aco.idOrigenDestino
                                       left join tblOrigenesyDestinos od2 with(nolock) on od2.id = aco.idOrigenDestinoAlterno
                                       left join tblActividadesPorMovimiento act with(nolock) on act.id = aco.idActividad
                                       left join tblCuentasVentas cvt with(nolock) on cvt.id = ven.idCuentaVenta
                                       {1}

                                       where  ven.fechaCancelacion is null {0} ",
                                       filtrovdv, filtrolj);  

               // Runs the fallback query; an empty result leaves the list empty.
               System.Data.DataTable resultado2 = servicios.ObtenerDataTable(sm.cadenaConexion, consultavdv);

               // No row-count test is needed here, since the loop does nothing over an empty
               // table.
               foreach (DataRow linea in resultado2.Rows)
               {
                   DispersiondePagosPorDestino documento = new DispersiondePagosPorDestino();
                   documento.Empresa = new EmpresaDTO() { Id = (int)linea[32] };
                   documento.Sucursal = new SucursalDTO() { Id = (int)linea[33] };
                   documento.TipoDocumento = new TipoDocumento() { Clave = (int)linea[0], Nombre = linea[1].ToString(), Id=(int)linea[31] };
                   documento.FechaEmision = (System.DateTime)linea[2];
                   documento.SerieDocumento = linea[3].ToString();
                   // This is a direct cast from the boxed value, so ven.folio must come back as a
                   // 64-bit integer for it to succeed.
                   documento.FolioDocumento = (long)linea[4];
                   documento.Cliente = new ClienteDTO() { Clave = (int)linea[5], Nombre = linea[6].ToString(), Id=(int)linea[24], CodigoContable = linea[22].ToString(), CentroCosto = linea[23].ToString() };
                   documento.CuentaContableCliente = linea[22].ToString();
                   documento.CentroCostosCliente = linea[23].ToString();
                   documento.Articulo = new ArticuloDTO() { Clave = linea[8].ToString(), Nombre = linea[9].ToString(), Id=(long)linea[25]};
                   documento.ClaveArticulo = linea[8].ToString();
                   documento.NombreArticulo = linea[9].ToString();
                   // In this branch the original amount is the sales line's total (ved.total).
                   documento.ImporteOriginal = (decimal)linea[10];
                   // Origin, alternate origin and activity come from left joins on the costing
                   // row. Each object is created only when its clave is neither DBNull nor empty
                   // text; otherwise the property keeps its default.
                   if (linea[11] != System.DBNull.Value) { 
                       if (!string.IsNullOrEmpty(linea[11].ToString()))
                       {
                            documento.OrigenDestino = new OrigenDestino() { Clave = (int)linea[11], Nombre = linea[12].ToString(), Id = (int)linea[26] };
                        }
                   }
                   if (linea[13] != System.DBNull.Value) { 
	                   if (!string.IsNullOrEmpty(linea[13].ToString()))
	                   {
                            documento.OrigenDestinoAlterno = new OrigenDestino() { Clave = (int)linea[13], Nombre = linea[14].ToString(), CentrodeCosto = linea[15].ToString(), Id = (int)linea[27] };
                            documento.CentroCostosODA = linea[15].ToString();
                        }
                   }
                   if (linea[16] != System.DBNull.Value) { 
                       if (!string.IsNullOrEmpty(linea[16].ToString()))
                       {
                            documento.Actividad = new ActividadesPorMovimiento() { Clave = (int)linea[16], Nombre = linea[17].ToString(), Id = (int)linea[28] };
                        }
                   }
                        // The category comes through inner joins on the article, so its columns
                        // are always part of a returned row.
                        documento.Categoria = new CategoriaArticulo() { Clave = (int)linea[18], Nombre = linea[19].ToString(), CodigoContable = linea[20].ToString(), CentroCostos = linea[21].ToString(), Id = (int)linea[29] };
                        documento.CuentaContableCategoria = linea[20].ToString();
                        documento.CentroCostosCategoria = linea[21].ToString();
                        // The sales account takes its Id from column 34, Clave from 35 and Nombre
                        // from 36, matching the cvt columns listed after ven.idSucursal.
                        documento.CuentaVenta = new CuentaVenta() { Clave = (int)linea[35], Nombre = linea[36].ToString(), Id = (int)linea[34] };
                        // ven.tipoCambio (column 37) is parsed from text into the document
                        // exchange rate. This branch leaves TipodeCambio, the policy fields and
                        // the payment amounts at their defaults.
                        documento.TipodeCambioDocumento = decimal.Parse(linea[37].ToString());
                   lista.Add(documento);
               }
           }
           // Serializes the list, which may be empty, with JsonManager and wraps the text in a
           // JsonDataResult for the response.
           return new JsonDataResult(JsonManager.ConvertObjectToJSON(lista));
       }
    }
    #endregion
}
