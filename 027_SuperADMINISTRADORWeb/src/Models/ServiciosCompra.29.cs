/*
 * Holds purchase-side service routines for a purchase document: a report of purchase-order lines
 * still pending delivery, a passthrough that builds an accounting voucher through the DAO, helpers
 * that rebuild a purchase's child collections, and a parser for inventory lot strings. The report
 * runs hand-built SQL on the SQL transaction bound to the session database in sm. It maps each row
 * by column position and issues one more query per row to find the documents derived from that
 * order. The child-collection helpers set back-references from payments, affected documents,
 * detail lines, pedimento series and taxes to their parent Compra. They also merge payment data
 * from posted arrays and can purge the inventory traces of a purchase cancelled on the day it was
 * issued.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;

using System.Data;
using System.Linq;


using System.Text;



using ClosedXML.Excel;
using VelleLio.Base.Data;
using VelleLio.Base.View;

using VelleLio.CFDI.Core;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;

#endregion

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosCompra : ServiciosBarraBotones<Core.Compra, long>, IServiciosCompra
    {
        /// <summary>
        /// Gets its result in four steps: it appends the caller's filter and fixed conditions to a
        /// base query and runs it on the current transaction. It then maps every row to an
        /// OrdenCompraPendienteSurtir and fills AplicadaEnEC from a second query per row. Last, it
        /// re-sorts the list in memory, returned as object. FechaInicio and FechaFin go through
        /// Convert.ToDateTime, so text that cannot be parsed throws before any SQL runs.
        /// </summary>
        public object ObtenerOrdenCompraPendDeSurtirSL(string FechaInicio, string FechaFin, string where, string orderBy, bool isDetalle)
        {
            // Services are looked up by name in the Spring context on every call rather than
            // injected.
            Spring.Context.IApplicationContext applicationContext = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos bd = (IServiciosBaseDatos)applicationContext.GetObject("ServiciosBaseDatos");

            // Both the main query and the per-row lookup run on this transaction, so they read
            // within the same unit of work as the rest of the session's database calls.
            System.Data.SqlClient.SqlTransaction sqlTransaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            DataTable dt;
            // ScriptPermisoNuevoSql is pasted inside "s.id in(...)", so it must expand to a SQL
            // list or subquery of branch ids the user may see.
            Core.PermisoEmpresa PermisoEmpresa = new Core.PermisoEmpresa();

            // The mapping below reads columns by ordinal (0 to 31), not by name, and several
            // columns share names such as clave and nombre. Inserting or reordering a column here
            // shifts every index used later.
            string consulta = @" select e.clave, e.nombre, s.clave, s.nombre, tc.clave,tc.nombre,c.serie,c.folio,c.fechaEmision,c.horaEmision,  a.clave,a.nombre,c.estado,p.clave,p.nombre,cd.cantidad1,cd.unidadMedida1Nombre,cd.cantidadPendiente,cd.precioBase,c.id, estc.nombre,cd.id,cd.subtotal,cd.total,cd.descripcion,e.id,s.id,c.serieDocumentoCopia,c.folioDocumentoCopia,ctacom.clave,ctacom.nombre,c.referencia from tblDocumentosComprasEmitidosDetalle as cd  inner join tblDocumentosComprasEmitidos as c  on c.id = cd.idDocumentoCompraEmitido  inner join tblEmpresas as e on e.id = c.idEmpresa  inner join tblSucursales as s on s.id = c.idSucursal  inner join tblDocumentosCompras as tc on tc.id  = c.idDocumentoCompra  inner join tblTiposDocumentosCompras as ttc on ttc.id = tc.idComprobanteTipo  inner join tblArticulos as a on a.id = cd.idArticulo  left join tblProveedores as p on p.id = c.idProveedor  left join tblEstatusCompra as estc on estc.id = c.idEstatusCompra  left join tblCuentaCompra as ctacom on ctacom.id = c.idCuentaCompra  left join tblUsuarios as comprador on comprador.id = c.idVendedor ";

            where = where + (where != "" ? " and " : " where") + " s.id in(" + PermisoEmpresa.ScriptPermisoNuevoSql + ")  and (estc.Id = 3 or estc.Id = 2) and (ttc.Clave = 1 or ttc.Clave = 2 or ttc.Clave = 10 or ttc.Clave = 12 or ttc.Clave = 15) and cd.cantidadPendiente > 0  and c.fechaCancelacion is null  and ((convert(varchar,c.FechaEmision,112)>='" + Convert.ToDateTime(FechaInicio).ToString("yyyyMMdd") + "' and convert(varchar,c.FechaEmision,112)<='" + Convert.ToDateTime(FechaFin).ToString("yyyyMMdd") + "') or  (convert(varchar,c.FechaCancelacion,112)>='" + Convert.ToDateTime(FechaInicio).ToString("yyyyMMdd") + "' and convert(varchar,c.FechaCancelacion,112)<='" + Convert.ToDateTime(FechaFin).ToString("yyyyMMdd") + "')) ";


            // A non-empty caller filter gets " and " before the fixed conditions, and an empty one
            // gets " where". The dates are compared as yyyyMMdd text (style 112), so time of day
            // is ignored and both ends are inclusive. With isDetalle the caller's orderBy is
            // appended verbatim and must be empty or a full "order by" clause.
            if (isDetalle)
            {
                consulta = consulta + where + orderBy;
            }
            else
            {
                consulta = consulta + where + "  order by e.Clave asc, s.Clave asc, tc.Clave asc, c.Serie asc, c.Folio asc, c.Estado asc, c.FechaEmision asc";
            }

            // The whole result is loaded into memory at once; the list is built from it row by
            // row.
            dt = bd.ObtenerDataTable(sqlTransaction, consulta);

            IList<Core.OrdenCompraPendienteSurtir> lista = new List<Core.OrdenCompraPendienteSurtir>();
            if (dt.Rows.Count > 0)
            {
                Core.OrdenCompraPendienteSurtir ordCompra;
                foreach (DataRow dr in dt.Rows)
                {
                    ordCompra = new Core.OrdenCompraPendienteSurtir();
                    // Collects the serie and folio of documents generated from this order, reset
                    // for every row.
                    string aplicadaenEC = "";

                    // Empresa, sucursal and document type come from inner joins, but Int32.Parse
                    // still throws FormatException if a clave column is NULL, because DBNull turns
                    // into "".
                    ordCompra.EmpresaClave = Int32.Parse(dr[0].ToString());
                    ordCompra.EmpresaNombre = dr[1].ToString();
                    ordCompra.SucursalClave = Int32.Parse(dr[2].ToString());
                    ordCompra.SucursalNombre = dr[3].ToString();
                    ordCompra.TipoComprobanteClave = Int32.Parse(dr[4].ToString());
                    ordCompra.TipoComprobanteNombre = dr[5].ToString();

                    // An empty serie leaves Serie null; the per-row lookup later turns null into
                    // an empty literal with ?? "".
                    if (!string.IsNullOrEmpty(dr[6].ToString()))
                    {
                        ordCompra.Serie = dr[6].ToString();
                    }
                    ordCompra.Folio = Int32.Parse(dr[7].ToString());

                    // Fecha and hora are rebuilt from the value's string form with the current
                    // culture, so both rely on that culture parsing its own output.
                    ordCompra.FechaEmision = DateTime.Parse(dr[8].ToString());

                    ordCompra.HoraEmision = DateTime.Parse(dr[9].ToString());

                    ordCompra.ArticuloClave = dr[10].ToString();
                    ordCompra.ArticuloNombre = dr[11].ToString();

                    // The estado bit column's string form is "True" or "False", which
                    // Boolean.Parse accepts.
                    ordCompra.Estado = Boolean.Parse(dr[12].ToString());

                    // Proveedor comes from a left join; a missing supplier gives DBNull, whose
                    // ToString is "", so the inner guard skips it and ProveedorClave keeps its
                    // default.
                    if (dr[13] != null)
                    {
                        if (!string.IsNullOrEmpty(dr[13].ToString()))
                        {
                            ordCompra.ProveedorClave = Int32.Parse(dr[13].ToString());
                            ordCompra.ProveedorNombre = dr[14].ToString();
                        }
                    }

                    ordCompra.Cantidad = Decimal.Parse(dr[15].ToString());
                    ordCompra.UnidadMedida = dr[16].ToString();
                    ordCompra.CantidadPendiente = Decimal.Parse(dr[17].ToString());
                    ordCompra.Precio = Decimal.Parse(dr[18].ToString());
                    ordCompra.IdCompra = Int64.Parse(dr[19].ToString());
                    ordCompra.EstadoCompraNombre = dr[20].ToString();
                    ordCompra.IdDetalle = Int64.Parse(dr[21].ToString());
                    ordCompra.SubTotal = decimal.Parse(dr[22].ToString());
                    ordCompra.Total = decimal.Parse(dr[23].ToString());
                    // ArticuloNombre is overwritten here with the line description from column 24,
                    // replacing the article name read from column 11.
                    ordCompra.ArticuloNombre = dr[24].ToString();
                    ordCompra.SerieFolioOrigen = "";
                    // Serie and folio of the copied document are joined with no separator, e.g.
                    // serie "A" and folio 15 give "A15"; an empty copy serie leaves "".
                    if (!string.IsNullOrEmpty(dr[27].ToString()))
                        ordCompra.SerieFolioOrigen = dr[27] + dr[28].ToString();

                    // Cuenta de compra is also a left join, so DBNull is checked before parsing
                    // its clave.
                    if (dr[29] != System.DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(dr[29].ToString()))
                        {
                            ordCompra.CtaComClave = Int32.Parse(dr[29].ToString());
                            ordCompra.CtaComNombre = dr[30].ToString();
                        }
                    }
                    ordCompra.Referencia = dr[31].ToString();

                    // Only the status names "Ninguno" and "Parcial" get a display text; any other
                    // status leaves EstatusNombre unset.
                    if (ordCompra.EstadoCompraNombre == "Ninguno")
                        ordCompra.EstatusNombre = "Sin Surtir.";
                    if (ordCompra.EstadoCompraNombre == "Parcial")
                        ordCompra.EstatusNombre = "Surtida Parcial.";

                    // Makes one extra round trip per detail row. It finds live documents of
                    // comprobante types 7, 17 or 19 in the same empresa and sucursal (columns 25
                    // and 26) whose copy-origin fields point at this order. Apostrophes in the
                    // serie are doubled to keep the SQL literal intact.
                    DataTable dtOrigen = bd.ObtenerDataTable(sqlTransaction, "select c.serie,c.folio from tblDocumentosComprasEmitidos as c inner join tblDocumentosCompras as tc on tc.id = c.idDocumentoCompra where c.fechacancelacion is null and (tc.idComprobanteTipo =7 or tc.idComprobanteTipo = 17 or tc.idComprobanteTipo = 19)  and idEmpresa = " + dr[25] + " and idSucursal = " + dr[26] + " and c.idTipoComprobanteCopia = 3 and serieDocumentoCopia ='" + (ordCompra.Serie ?? "").Replace("'", "''") + "' and folioDocumentoCopia =" + ordCompra.Folio + "");
                    if (dtOrigen.Rows.Count > 0)
                    {
                        foreach (DataRow row in dtOrigen.Rows)
                        {
                            // A comma goes before every entry but the first; each entry is serie,
                            // a space and the folio. Rows ("B", 7) and ("B", 9) give "B 7,B 9".
                            aplicadaenEC += String.IsNullOrEmpty(aplicadaenEC) ? "" : ",";

                            aplicadaenEC += row[0] + " ";
                            // Parsing the folio through Int32 drops any leading zeros from its
                            // text.
                            aplicadaenEC += Int32.Parse(row[1].ToString());
                        }
                    }

                    ordCompra.AplicadaEnEC = aplicadaenEC;
                    lista.Add(ordCompra);
                }

            }

            // The final order is set here in memory, whatever the SQL sorted by. The trimmed
            // orderBy must match one of the two literals character for character, including the
            // inner spacing. Any other text falls to the default order of empresa, sucursal, serie
            // and folio.
            switch (orderBy.Trim())
            {

                case "order by e.Clave asc, s.Clave asc,   p.Clave  asc":
                    return lista.OrderBy(p => p.EmpresaClave).ThenBy(p => p.SucursalClave).ThenBy(p => p.ProveedorClave).ThenBy(p => p.Serie).ThenBy(p => p.Folio).ToList();

                case "order by e.Clave asc, s.Clave asc,  5 asc , ctaCom.Clave asc, c.FechaEmision asc":
                    return lista.OrderBy(p => p.EmpresaClave).ThenBy(p => p.SucursalClave).ThenBy(p => p.CtaComClave).ThenBy(p => p.FechaEmision).ToList();

                default:
                    return lista.OrderBy(p => p.EmpresaClave).ThenBy(p => p.SucursalClave).ThenBy(p => p.Serie).ThenBy(p => p.Folio).ToList();

            }

        }



        /// <summary>
        /// Hands every argument, including the caller's StringBuilder, straight to
        /// _DAO.ObtenerGeneralPoliza and returns its result unchanged.
        /// </summary>
        public object ObtenerGenerarPoliza(string Fecha, string where, bool isDetalle, StringBuilder consultaGeneral, string nombreArchivo, string numero, bool tipoArchivo)
        {
            return _DAO.ObtenerGeneralPoliza(Fecha, where, isDetalle,consultaGeneral,nombreArchivo,numero,tipoArchivo);
        }


        /// <summary>
        /// Sets each CompraAfecta's back-reference to this compra; a null collection is skipped
        /// without error.
        /// </summary>
        private void ObtenerCompraAfectaPorArray(Core.Compra compra)
        {
            if (compra.CompraAfecta != null)
            {
                foreach (Core.CompraAfecta ca in compra.CompraAfecta)
                {
                    ca.Compra = compra;
                }
            }
        }
        
        /// <summary>
        /// Merges posted payments into compra.Pagos. Each item is an array in the order id, forma
        /// de pago id, método id, vencimiento, importe. An id above 0 that matches an existing
        /// payment updates it in place; anything else becomes a new payment that is appended.
        /// Afterwards, stored payments whose ids were not posted are removed.
        /// </summary>
        private void ObtenerFormaDePagoPorArray(Array formasDePago, Core.Compra compra)
        {
            if (compra.Pagos == null)
            {
                compra.Pagos = new List<Core.CompraPago>();
            }

            ArrayList idsAlterados = new ArrayList();

            foreach (Array item in formasDePago)
            {
                // Temporaries are re-declared per item, so a failed parse never carries a value
                // over from the previous item.
                long tempLong = 0;
                int tempInt = 0;
                decimal tempDecimal = 0;
                DateTime tempDateTime = DateTime.MinValue;
                bool resultado = false;

                bool esAlterado = false;
                // An id that fails to parse leaves 0, so that item is handled as a new payment. A
                // null element would throw on ToString.
                long.TryParse(item.GetValue(0).ToString(), out tempLong);
                Core.CompraPago pago = new Core.CompraPago();
                if (tempLong > 0)
                {
                    // A posted id that is not among the current payments falls back to a fresh
                    // CompraPago, which is appended rather than marked altered.
                    pago = compra.Pagos.Where(x => (x.Id == tempLong)).ToList().FirstOrDefault();
                    if (pago == null)
                        pago = new Core.CompraPago();
                    else
                        esAlterado = true;
                }

                // A zero or unparsable forma de pago id leaves Condicion unchanged; the same rule
                // applies to Metodo below.
                resultado = Int32.TryParse(item.GetValue(1).ToString(), out tempInt);
                if (resultado && tempInt != 0)
                {
                    pago.Condicion = new Core.FormaPago() { Id = tempInt };
                }

                resultado = Int32.TryParse(item.GetValue(2).ToString(), out tempInt);
                if(resultado && tempInt != 0)
                {
                    pago.Metodo = new Core.MetodoPago() { Id = tempInt };
                }               

                // An unparsable vencimiento or importe leaves the existing value on an altered
                // payment, or the default on a new one.
                resultado = DateTime.TryParse(item.GetValue(3).ToString(), out tempDateTime);
                if (resultado)
                    pago.Vencimiento = tempDateTime;

                resultado = Decimal.TryParse(item.GetValue(4).ToString(), out tempDecimal);
                if (resultado)
                    pago.Importe = tempDecimal;

                
                pago.Compra = compra;
                // Altered payments are already in the collection, so only their id is recorded,
                // for the removal pass below.
                if (esAlterado)
                    idsAlterados.Add(pago.Id);
                else
                    compra.Pagos.Add(pago);


            }

            int i;

            int cantidadPagos = compra.Pagos.Count;
            // Walks backwards so that Remove does not shift items not yet visited. For stored ids
            // 5 and 8 plus a new payment with id 0, posting only 8 removes 5 and keeps 8 and the
            // new one; payments with Id 0 are never removed here.
            for (i = cantidadPagos; i > 0; i--)
            {
                Core.CompraPago pago = compra.Pagos[i - 1];
                if (!pago.Id.Equals(0))
                {
                    bool eliminar = true;
                    if (idsAlterados.Contains(pago.Id))
                    {
                        eliminar = false;
                    }

                    // Eliminarlos
                    if (eliminar)
                    {
                        compra.Pagos.Remove(pago);
                    }
                }
            }

        }
        

       

        /// <summary>
        /// Prepares a Compra's detail lines before saving. If the purchase was cancelled on its
        /// issue date, it first runs a SQL batch that removes the inventory traces of that
        /// purchase. Then it sets every line's parent, currency and exchange rate from the header
        /// and normalizes its text and child links.
        /// </summary>
        private void ObtenerCompraDetallePorArray(Core.Compra compra)
        {

            Spring.Context.IApplicationContext applicationContext = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosUnidadMedida serviciosUM = (IServiciosUnidadMedida)applicationContext.GetObject("ServiciosUnidadMedida");
            IServiciosArticuloProveedor servicioArtProveedor = (IServiciosArticuloProveedor)applicationContext.GetObject("ServiciosArticuloProveedor");
            IServiciosBaseDatos bd = (IServiciosBaseDatos)applicationContext.GetObject("ServiciosBaseDatos");
            IServiciosTipoComprobanteCompra servTipoComprobanteCompra = (IServiciosTipoComprobanteCompra)applicationContext.GetObject("ServiciosTipoComprobanteCompra");
            IServiciosMovimientoInventario servMovInv = (IServiciosMovimientoInventario)applicationContext.GetObject("ServiciosMovimientoInventario");

            // The purge batch runs on the same session transaction as the other queries, so it
            // commits or rolls back with them.
            System.Data.SqlClient.SqlTransaction sqlTransaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            
            //Eliminar conceptos movimientos
            string elimConceptosTran="";
            if (compra.FechaCancelacion != null)
            {
                // The dates are compared as yyyyMMdd text, so only a cancellation on the same
                // calendar day as the issue date builds the purge. FechaEmision.Value throws if
                // the issue date is null.
                if (compra.FechaCancelacion.Value.ToString("yyyyMMdd") == compra.FechaEmision.Value.ToString("yyyyMMdd"))
                {
                    // The batch order matters. Costing ids are first saved in the global temp
                    // table ##tmpAco, because later steps delete those rows but still need the ids
                    // to clear customs and idAfecta references. Lot links go before orphan lots,
                    // and references are nulled before the rows they point to are deleted.
                    // Movement headers left without detail are removed twice, and the temp table
                    // is dropped at the end.
                    elimConceptosTran = string.Format(@"declare   @idCompra  int
                                        set @idCompra = {0}

                                        select aco.id into ##tmpAco
                                        from tblMovimientosInventarios mii
                                        inner join tblMovimientosInventariosDetalle mid on mid.idMovimiento = mii.id
                                        inner join tblArticuloCosteo aco on aco.idMovimientoInventarioDetalle = mid.id
                                        inner join tblDocumentosComprasEmitidosDetalle cod on cod.id = mid.idComprobanteCompraDetalle
                                        inner join tblDocumentosComprasEmitidos com on com.id = cod.idDocumentoCompraEmitido
                                        where com.id  = @idCompra

                                        delete lod
                                        from tblMovimientosInventarios mii
                                        inner join tblMovimientosInventariosDetalle mid on mid.idMovimiento = mii.id
                                        inner join tblArticuloCosteo aco on aco.idMovimientoInventarioDetalle = mid.id
                                        inner join tblLotesMovimientosDetalle lod on lod.idMovimientoInventarioDetalle = mid.id
                                        inner join tblLotesdeInventario lot on lot.id = lod.idLote
                                        inner join tblDocumentosComprasEmitidosDetalle cod on cod.id = mid.idComprobanteCompraDetalle
                                        inner join tblDocumentosComprasEmitidos com on com.id = cod.idDocumentoCompraEmitido
                                        where com.id  = @idCompra

                                        delete tblLotesdeInventario where id not in (select idlote from tblLotesMovimientosDetalle)

                                        update ifa set idMovimientoInventarioDetalle  = null , idArticuloCosteo = null
                                        from tblInformacionAduanera ifa inner join ##tmpAco tmp on tmp.id = ifa.idArticuloCosteo

                                        update ifa set idMovimientoInventarioDetalle = null
                                        from tblMovimientosInventarios mii
                                        inner join tblMovimientosInventariosDetalle mid on mid.idMovimiento = mii.id
                                        inner join tblInformacionAduanera ifa on ifa.idMovimientoInventarioDetalle = mid.id
                                        inner join tblDocumentosComprasEmitidosDetalle cod on cod.id = mid.idComprobanteCompraDetalle
                                        inner join tblDocumentosComprasEmitidos com on com.id = cod.idDocumentoCompraEmitido
                                        where com.id  = @idCompra

                                        update aif set idMovimientoInventarioDetalle = null
                                        from tblMovimientosInventarios mii
                                        inner join tblMovimientosInventariosDetalle mid on mid.idMovimiento = mii.id
                                        inner join tblArticuloIdentificado aif on aif.idMovimientoInventarioDetalle = mid.id
                                        inner join tblDocumentosComprasEmitidosDetalle cod on cod.id = mid.idComprobanteCompraDetalle
                                        inner join tblDocumentosComprasEmitidos com on com.id = cod.idDocumentoCompraEmitido
                                        where com.id  = @idCompra

                                        update aco set idAfecta = null from tblArticuloCosteo aco
                                        inner join ##tmpAco tmp on tmp.id = aco.idAfecta

                                        delete aco
                                        from tblMovimientosInventarios mii
                                        inner join tblMovimientosInventariosDetalle mid on mid.idMovimiento = mii.id
                                        inner join tblArticuloCosteo aco on aco.idMovimientoInventarioDetalle = mid.id 

                                        inner join tblDocumentosComprasEmitidosDetalle cod on cod.id = mid.idComprobanteCompraDetalle
                                        inner join tblDocumentosComprasEmitidos com on com.id = cod.idDocumentoCompraEmitido
                                        where com.id  = @idCompra

                                        delete tblMovimientosInventarios where id not in (select idmovimiento from tblMovimientosInventariosDetalle)

                                        delete mid
                                        from tblMovimientosInventarios mii
                                        inner join tblMovimientosInventariosDetalle mid on mid.idMovimiento = mii.id
                                        inner join tblDocumentosComprasEmitidosDetalle cod on cod.id = mid.idComprobanteCompraDetalle
                                        inner join tblDocumentosComprasEmitidos com on com.id = cod.idDocumentoCompraEmitido
                                        where com.id  = @idCompra

                                        delete tblMovimientosInventarios where id not in (select idmovimiento from tblMovimientosInventariosDetalle)

                                        drop table ##tmpAco ", compra.Id);

                }
            }

            // The purge only runs for a purchase already stored (Id above 0) and only when the
            // same-day cancellation case built it.
            if (compra.Id > 0 && !string.IsNullOrEmpty(elimConceptosTran))
            {
              bd.ExecuteNonQuery(elimConceptosTran, sqlTransaction);
            }
            

            // Every line gets Id 0 regardless of its previous id, together with the parent,
            // currency and exchange rate from the header. The currency is rebuilt from the
            // header's Moneda.Id.
            for (int i = 0; i < compra.Detalle.Count; i++)
            {                
                compra.Detalle[i].Id = 0;
                compra.Detalle[i].Compra = compra;
                compra.Detalle[i].Moneda = new Core.Moneda(compra.Moneda.Id);
                compra.Detalle[i].TipoCambio = compra.TipoCambio;
                // The text fields turn the placeholder "_apostrofe" back into an apostrophe, and a
                // null field becomes "".
                compra.Detalle[i].Descripcion = compra.Detalle[i].Descripcion == null ? "" : compra.Detalle[i].Descripcion.Replace("_apostrofe", "'");
                compra.Detalle[i].Articulo.NombreCorto = compra.Detalle[i].Articulo.NombreCorto == null ? "" : compra.Detalle[i].Articulo.NombreCorto.Replace("_apostrofe", "'");
                compra.Detalle[i].DescripcionConvercion = compra.Detalle[i].DescripcionConvercion == null ? "" : compra.Detalle[i].DescripcionConvercion.Replace("_apostrofe", "'");
                compra.Detalle[i].DescripcionOrden = compra.Detalle[i].DescripcionOrden == null ? "" : compra.Detalle[i].DescripcionOrden.Replace("_apostrofe", "'");

                // A non-empty header cuenta contable overrides each line's account; an empty one
                // leaves the lines' own accounts.
                if (!string.IsNullOrEmpty(compra.CuentaContable))
                {
                    compra.Detalle[i].CuentaContable = compra.CuentaContable;
                }

                //OrigenDestino
                if (compra.OrigenDestino != null)
                {
                    // A header OrigenDestino is copied to every line. Without one, a line's
                    // OrigenDestino with Id 0 is cleared to null, so an empty placeholder is not
                    // kept as a reference.
                    compra.Detalle[i].OrigenDestino = compra.OrigenDestino;
                }
                else
                {
                    if (compra.Detalle[i].OrigenDestino != null)
                    {
                        if (compra.Detalle[i].OrigenDestino.Id == 0)
                        {
                            compra.Detalle[i].OrigenDestino = null;
                        }
                    }
                }

                //Partida de series de pedimento
                if (compra.Detalle[i].SeriePedimento != null)
                {
                    // Pedimento series with no parent line get this line as parent; those that
                    // already have one are left as they are.
                    for (int j = 0; j < compra.Detalle[i].SeriePedimento.Count(); j++)
                    {
                        if (compra.Detalle[i].SeriePedimento[j].Detalle == null)
                            compra.Detalle[i].SeriePedimento[j].Detalle = compra.Detalle[i];
                    }
                }
                
                if (compra.Detalle[i].Impuestos != null)
                {
                    for (int j = 0; j < compra.Detalle[i].Impuestos.Count(); j++)
                    {
                        // A tax with no parent line gets this line and Id 0; taxes that already
                        // have a parent keep their Id.
                        if (compra.Detalle[i].Impuestos[j].Detalle == null)
                        {
                            compra.Detalle[i].Impuestos[j].Detalle = compra.Detalle[i];
                            compra.Detalle[i].Impuestos[j].Id = 0;
                        }
                    }
                }




            }
        }

        /// <summary>
        /// Parses cadena into lots: records are split on '~' and fields on '¬', and each record
        /// needs at least 15 fields (indexes 0 to 14). The fields used are 0 id, 1 número, 2
        /// identificador, 3 to 5 dates (registro, último movimiento, caducidad), 6 cantidad
        /// original, 10 último movimiento, 11 and 12 descriptions, 13 estatus id and 14 internal
        /// production flag. An empty cadena still splits into one empty record, and int.Parse of
        /// its id throws FormatException.
        /// </summary>
        public Core.ListaLotesdeInventario LlenadodeListaLotesdeInventario(string cadena, Core.ConceptoEntradaSalida ConceptoInventario)
        {
            Core.ListaLotesdeInventario ListadeLotes = new Core.ListaLotesdeInventario();
            Core.LotesdeInventario Lote;
            Array Arreglo;
            string[] ArregloDetalle;
            DateTime? FechaRegistro;
            DateTime? FechaUltimoMovimiento;
            DateTime? FechaCaducidad;

            Arreglo = cadena.Split('~');
            if (Arreglo.LongLength > 0)
            {
                foreach (string Cadenas in Arreglo)
                {
                    Lote = new Core.LotesdeInventario();
                    ArregloDetalle = Cadenas.Split('¬');
                    Lote.Id = int.Parse(ArregloDetalle[0]);
                    // Field 10 is read first and also serves as the quantity when field 6 is
                    // empty. When field 6 is present, a new lot (Id 0) takes its original quantity
                    // instead, and a stored lot keeps field 10.
                    Lote.CantidadUltimoMovimiento = decimal.Parse(ArregloDetalle[10].ToString());

                    if (!string.IsNullOrEmpty(ArregloDetalle[1]))
                    { Lote.Numero = int.Parse(ArregloDetalle[1]); }

                    if (!string.IsNullOrEmpty(ArregloDetalle[2]))
                    { Lote.Identificador = ArregloDetalle[2].ToString(); }

                    // Each nullable date is reset per record, and an empty field leaves the lot's
                    // date property untouched.
                    FechaRegistro = null;
                    if (!string.IsNullOrEmpty(ArregloDetalle[3]))
                    {
                        FechaRegistro = DateTime.Parse(ArregloDetalle[3]);
                        Lote.FechaRegistro = FechaRegistro.Value;
                    }
                    FechaUltimoMovimiento = null;
                    if (!string.IsNullOrEmpty(ArregloDetalle[4]))
                    {
                        FechaUltimoMovimiento = DateTime.Parse(ArregloDetalle[4]);
                        Lote.FechaUltimoMovimiento = FechaUltimoMovimiento.Value;
                    }

                    FechaCaducidad = null;
                    if (!string.IsNullOrEmpty(ArregloDetalle[5]))
                    {
                        FechaCaducidad = DateTime.Parse(ArregloDetalle[5]);
                        Lote.FechaCaducidad = FechaCaducidad.Value;
                    }

                    if (!string.IsNullOrEmpty(ArregloDetalle[6]))
                    {
                        Lote.CantidadOriginal = decimal.Parse(ArregloDetalle[6].ToString());
                        if (Lote.Id == 0)
                        {
                            Lote.CantidadUltimoMovimiento = decimal.Parse(ArregloDetalle[6].ToString());
                        }
                        else
                        {
                            Lote.CantidadUltimoMovimiento = decimal.Parse(ArregloDetalle[10].ToString());
                        }
                        // Saldo uses CantidadEnSalidas and CantidadEnEntradas as they stand on the
                        // new object, since the string does not supply them. If both are 0, a
                        // CantidadOriginal of 50 gives a Saldo of 50.
                        Lote.Saldo = Lote.CantidadOriginal - Lote.CantidadEnSalidas + Lote.CantidadEnEntradas;                      
                    }

                    // The one passed concepto becomes both the lot's concepto and its
                    // last-movement concepto.
                    Lote.ConceptoES = ConceptoInventario;
                    Lote.ConceptoESUltimoMovimiento = ConceptoInventario;
                    Lote.Descripcion = ArregloDetalle[11].ToString();
                    Lote.DescripcionAdicional = ArregloDetalle[12].ToString();
                    // Only the estatus Id is set, from field 13. Field 14 must read "True" or
                    // "False" (any case) for Convert.ToBoolean, and NombreEstatus is always the
                    // fixed text "Estatus".
                    Lote.Estatus = new Core.TiposdeEstatusdeLotes { Id = int.Parse(ArregloDetalle[13].ToString()) };
                    Lote.EsProduccionInterna = Convert.ToBoolean(ArregloDetalle[14].ToString());
                    Lote.NombreEstatus = "Estatus";
                    ListadeLotes.Add(Lote);
                }
            }
            return ListadeLotes; ;
        }
    }
}
