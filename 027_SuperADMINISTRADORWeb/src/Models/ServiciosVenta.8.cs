/*
 * Runs raw SQL against the sales-document tables for ServiciosVenta. It logs timing rows,
 * recomputes stored totals and tax subtotals from each document's detail and tax lines, and
 * re-links documents to the documents they affect or were copied from. Each public method resolves
 * the ServiciosBaseDatos service from the Spring context on every call. It runs its SQL through
 * that service, passing the transaction NHibernateHelper reports as current for
 * sm.currentDataBase. The same pair of link updates appears three times, filtered by an id list,
 * by serie and folio, or by a single id. Exceptions inside each try block are discarded or logged,
 * not rethrown.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;

using VelleLio.Infraestructure.Core.BusinessInterfaces;
using NHibernate.Proxy;
using Spring.Context;
using Spring.Context.Support;
using NHibernate;
using NHibernate.Linq;
using NHibernate.Criterion;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosVenta : ServiciosBarraBotones<Venta, long>, IServiciosVenta
    {

        /// <summary>
        /// Inserts one row into tblBitacoraTiemposVentas recording when a sale's processing started
        /// and ended, how long it took, its comprobante type and serie+folio, and whether it was an
        /// emission or a cancellation.
        /// </summary>
        public void GrabarBitacoraTiempos(Venta v, DateTime inicio, DateTime fin)
        {
            // ContextRegistry returns the Spring application context registered for the process;
            // the service is looked up by name on each call rather than kept in a field.
            IApplicationContext context = ContextRegistry.GetContext();
            // The cast requires the object registered as ServiciosBaseDatos to implement
            // IServiciosBaseDatos; otherwise an InvalidCastException is thrown here, outside the
            // try block.
            IServiciosBaseDatos servicios = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");

            // The empty catch discards any exception from building or running the insert, so a
            // failed log row never interrupts the sale being timed.
            try
            {
                // Subtracting the two DateTimes gives the elapsed TimeSpan, e.g. inicio 10:00:00
                // and fin 10:00:02.5 give 00:00:02.5000000, which is what TimeSpan.ToString writes
                // into duracion.
                TimeSpan t = fin - inicio;
                // The column list fixes the order of the seven values formatted below; the
                // with(rowlock) hint asks SQL Server to lock at row level for this insert.
                string commandText = "INSERT INTO tblBitacoraTiemposVentas with(rowlock)(horainicio, horafin, duracion, comprobante, seriefolio, esemision, escancelacion)";
                // Serie and Folio are concatenated and apostrophes doubled so the text stays
                // inside its quotes. The two flags are complementary: a sale with FechaCancelacion
                // set writes esemision 0 and escancelacion 1, any other writes 1 and 0.
                commandText += string.Format("VALUES ('{0}','{1}','{2}','{3}','{4}',{5},{6})",
                    inicio.ToString("hh:mm:ss"),
                    fin.ToString("hh:mm:ss"),
                    t.ToString(),
                    v.TipoComprobanteVenta.Id,
                    (v.Serie + v.Folio).Replace("'", "''"),
                    v.FechaCancelacion.HasValue ? "0" : "1",
                    v.FechaCancelacion.HasValue ? "1" : "0"
                    );
                // Runs the insert inside the current transaction, so the log row is committed or
                // rolled back together with that transaction's other work.
                servicios.ExecuteNonQuery(commandText, VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
            }
            catch { }
        }

        /// <summary>
        /// Recomputes the stored totals, anticipo subtotals, IVA amounts and tax-base subtotals of
        /// the given documents from their detail and tax lines, then re-resolves each document's
        /// affected and copied document ids. ids is a comma-separated list of document ids.
        /// </summary>
        public void ActualizarImportesPorIds(string ids)
        {
         
            // The Spring lookup runs before the try block, so a failure here reaches the caller
            // instead of being logged.
            IApplicationContext context = ContextRegistry.GetContext();
            // Same named-service resolution as in the other methods of this class.
            IServiciosBaseDatos servicios = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");
            // Any exception from filtering, building or executing the batch is caught below and
            // logged, so the caller gets no signal that totals were not updated.
            try
            {
                // Keeps only entries that parse as long after trimming, e.g. " 5, 7,abc," becomes
                // "5,7". A null ids becomes a single empty entry, which is dropped. If nothing
                // survives, the IN () list is empty, SQL Server rejects the batch, and the catch
                // logs the error.
                string idsValidos = string.Join(",", (ids ?? string.Empty).Split(',')
                    .Select(x => x.Trim())
                    .Where(x => { long n; return long.TryParse(x, out n); }));

                // One batch of updates, each restricted to doc.id in the filtered list. The first
                // statement recomputes totalComprobante from detail totals. The later statements
                // that split on totalcomprobante < 0, > 0 or = 0 read that new value, so the first
                // statement must stay ahead of them. Anticipo columns sum only lines whose article
                // has esAnticipo = 1, and some also require a document type whose clave is 50 or
                // 30. Tax columns use tax lines of tipo 'G' or 'T'. ISNULL turns a document with
                // no matching lines into 0. Subqueries without ISNULL leave null.
                string q = string.Format(@"

                                       update doc
                                        set totalComprobante = (select sum(total) from tblDocumentosVentasEmitidosDetalle with(nolock) where idDocumentoVentaEmitido = doc.id)
                                        from tbldocumentosventasemitidos doc with(rowlock) where doc.id in({0})

                                      update doc 
	                                        set doc.subtotalAnticipoComprobanteSinFormula = isnull((
	                                          select sum(det.subtotal) from  tblDocumentosVentasEmitidosDetalle det  with(nolock)
		                                        inner join tblArticulos art with(nolock) on art.id = det.idArticulo 
		                                        where art.esAnticipo = 1 and det.idDocumentoVentaEmitido = doc.id
	                                        ),0)
                                        from tblDocumentosVentasEmitidos doc with(rowlock) where doc.id in({0})


                                        update doc
	                                        set doc.totalIvaTrasladadoAnticipoSinFormula = isnull((	
	                                        select 	sum(i.importe) from tblDocumentosVentasEmitidosDetalle as d with(nolock)
				                                        inner join tblDocumentosVentasEmitidosDetalleImpuestos as i with(nolock) on d.id = i.idDocumentoVentaEmitidoDetalle 
				                                        inner join tblArticulos art with(nolock) on art.id = d.idArticulo 
				                                        where art.esAnticipo = 1 and d.id=i.idDocumentoVentaEmitidoDetalle and i.tipo='G' and d.idDocumentoVentaEmitido = doc.id	
	                                         ),0)
                                        from tblDocumentosVentasEmitidos doc with(rowlock)  where doc.id in({0})

                                        update doc
                                         set doc.totalSinAnticipoSinFormula = isnull(( 
	                                        select sum(d.total) from   tblDocumentosVentasEmitidosDetalle as d  with(nolock)
			                                          inner join tblArticulos art with(nolock) on art.id = d.idArticulo 
			                                          where art.esAnticipo = 0  and d.idDocumentoVentaEmitido = doc.id
                                         ),0)
                                         from tblDocumentosVentasEmitidos doc with(rowlock) where doc.id in({0})

                                         update doc
                                        set doc.subtotalAnticipoAplicadoSinFormula = isnull((
		                                        select sum(d.subtotal) from tblDocumentosVentasEmitidosDetalle as d with(nolock)
		                                        inner join tblArticulos art with(nolock) on art.id = d.idArticulo 
		                                        inner join tblTiposComprobantesVentas tcv  with(nolock)on tcv.id = doc.idDocumentoVenta 
		                                        inner join tblTiposDocumentos tdv with(nolock) on tdv.id = tcv.idComprobanteTipo 
		                                        where tdv.clave = 50 and art.esAnticipo = 1 and d.idDocumentoVentaEmitido = doc.id
                                        ),0)
                                        from tblDocumentosVentasEmitidos doc with(rowlock) where doc.id in({0})

                                        update doc
	                                        set doc.totalIvaTrasladadoAnticipoAplicadoSinFormula = isnull((	
	                                        select sum(i.importe)  from tblDocumentosVentasEmitidosDetalle as d with(nolock)
			                                        inner join tblDocumentosVentasEmitidosDetalleImpuestos as i with(nolock) on d.id = i.idDocumentoVentaEmitidoDetalle  
			                                        inner join tblArticulos art with(nolock) on art.id = d.idArticulo  
			                                        inner join tblTiposComprobantesVentas tcv with(nolock) on tcv.id = doc.idDocumentoVenta 
			                                        inner join tblTiposDocumentos tdv with(nolock) on tdv.id = tcv.idComprobanteTipo 
		                                        where tdv.clave = 50 and art.esAnticipo = 1 and d.id=i.idDocumentoVentaEmitidoDetalle and i.tipo='G' and d.idDocumentoVentaEmitido = doc.id
	
	                                        ),0)
                                        from tblDocumentosVentasEmitidos doc with(rowlock) where doc.id in({0})


                                        update doc
	                                        set doc.totalIvaTrasladadoAnticipoFacturadoSinFormula = isnull((
	                                        select sum(i.importe) from tblDocumentosVentasEmitidosDetalle as d with(nolock)
						                                        inner join tblDocumentosVentasEmitidosDetalleImpuestos as i with(nolock) on d.id = i.idDocumentoVentaEmitidoDetalle  
						                                        inner join tblArticulos art with(nolock) on art.id = d.idArticulo  
						                                        inner join tblTiposComprobantesVentas tcv with(nolock) on tcv.id = doc.idDocumentoVenta 
						                                        inner join tblTiposDocumentos tdv with(nolock) on tdv.id = tcv.idComprobanteTipo  
						                                        where tdv.clave = 30 and art.esAnticipo = 1  and d.id=i.idDocumentoVentaEmitidoDetalle and i.tipo='G' and doc.id = d.idDocumentoVentaEmitido
	                                        ),0)
                                        from tblDocumentosVentasEmitidos doc with(rowlock) where doc.id in({0})


                                        update doc
                                            set doc.subtotalAnticipoFacturadoSinFormula =  isnull((
	                                        select sum(d.subtotal) from tblDocumentosVentasEmitidosDetalle as d with(nolock)
				                                        inner join tblArticulos art with(nolock) on art.id = d.idArticulo 
				                                        inner join tblTiposComprobantesVentas tcv with(nolock) on tcv.id = doc.idDocumentoVenta 
				                                        inner join tblTiposDocumentos tdv with(nolock) on tdv.id = tcv.idComprobanteTipo where tdv.clave = 30 and art.esAnticipo = 1 and doc.id = d.idDocumentoVentaEmitido
	                                        ),0)
                                        from tblDocumentosVentasEmitidos doc with(rowlock) where doc.id in({0})

                                        update doc
                                        set TotalSubtotalParaIVASinFormula = (select sum(i.base * -1) from tblDocumentosVentasEmitidosDetalle as d with(nolock), tblDocumentosVentasEmitidosDetalleImpuestos as i with(nolock) where d.idDocumentoVentaEmitido=doc.id and d.id=i.idDocumentoVentaEmitidoDetalle and i.tipo='G')
                                        from tbldocumentosventasemitidos doc with(rowlock) where doc.fechaCancelacion is not null and doc.totalcomprobante < 0 and doc.id in({0})

                                        update doc
                                        set TotalSubtotalParaTasaCeroSinFormula = (select sum(i.base *- 1) from tblDocumentosVentasEmitidosDetalle as d with(nolock), tblDocumentosVentasEmitidosDetalleImpuestos as i with(nolock) where d.idDocumentoVentaEmitido=doc.id and d.id=i.idDocumentoVentaEmitidoDetalle and i.tipo='T')
                                        from tbldocumentosventasemitidos doc with(rowlock) where doc.fechaCancelacion is not null and doc.totalcomprobante < 0 and doc.id in({0})

                                        update doc
                                        set TotalSubtotalParaIVASinFormula = (select sum(i.base) from tblDocumentosVentasEmitidosDetalle as d with(nolock), tblDocumentosVentasEmitidosDetalleImpuestos as i with(nolock) where d.idDocumentoVentaEmitido=doc.id and d.id=i.idDocumentoVentaEmitidoDetalle and i.tipo='G')
                                        from tbldocumentosventasemitidos doc with(rowlock) where doc.fechaCancelacion is not null and doc.totalcomprobante > 0 and doc.id in({0})

                                        update doc
                                        set TotalSubtotalParaTasaCeroSinFormula = (select sum(i.base) from tblDocumentosVentasEmitidosDetalle as d with(nolock), tblDocumentosVentasEmitidosDetalleImpuestos as i with(nolock) where d.idDocumentoVentaEmitido=doc.id and d.id=i.idDocumentoVentaEmitidoDetalle and i.tipo='T')
                                        from tbldocumentosventasemitidos doc with(rowlock) where doc.fechaCancelacion is not null and doc.totalcomprobante > 0 and doc.id in({0})


                                        update doc
                                        set TotalSubtotalParaIVASinFormula = (select sum(i.importe) from tblDocumentosVentasEmitidosDetalle as d with(nolock), tblDocumentosVentasEmitidosDetalleImpuestos as i with(nolock) where d.idDocumentoVentaEmitido=doc.id and d.id=i.idDocumentoVentaEmitidoDetalle and i.tipo='G')
                                        from tbldocumentosventasemitidos doc with(rowlock) where doc.fechaCancelacion is not null and doc.totalcomprobante = 0 and doc.id in({0})

                                        update doc
                                        set TotalSubtotalParaTasaCeroSinFormula = (select sum(i.importe) from tblDocumentosVentasEmitidosDetalle as d with(nolock), tblDocumentosVentasEmitidosDetalleImpuestos as i with(nolock) where d.idDocumentoVentaEmitido=doc.id and d.id=i.idDocumentoVentaEmitidoDetalle and i.tipo='T')
                                        from tbldocumentosventasemitidos doc with(rowlock) where fechaCancelacion is not null and doc.totalcomprobante = 0 and doc.id in({0})

                                        update doc
                                        set TotalSubtotalParaIVASinFormula = (select sum(i.base) from tblDocumentosVentasEmitidosDetalle as d with(nolock), tblDocumentosVentasEmitidosDetalleImpuestos as i with(nolock) where d.idDocumentoVentaEmitido=doc.id and d.id=i.idDocumentoVentaEmitidoDetalle and i.tipo='G')
                                        from tbldocumentosventasemitidos doc with(rowlock) where doc.fechaCancelacion is null and doc.id in({0})


                                        update doc
                                        set TotalSubtotalParaTasaCeroSinFormula = (select sum(i.base) from tblDocumentosVentasEmitidosDetalle as d with(nolock), tblDocumentosVentasEmitidosDetalleImpuestos as i with(nolock) where d.idDocumentoVentaEmitido=doc.id and d.id=i.idDocumentoVentaEmitidoDetalle and i.tipo='T')
                                        from tbldocumentosventasemitidos doc with(rowlock) where  fechaCancelacion is  null and doc.id in({0})

                                        update doc
                                        set totalIvaTrasladadoSinFormula = (select sum(i.importe) from tblDocumentosVentasEmitidosDetalle as d with(nolock), tblDocumentosVentasEmitidosDetalleImpuestos as i with(nolock) where d.idDocumentoVentaEmitido=doc.id and d.id=i.idDocumentoVentaEmitidoDetalle and i.tipo='G')
                                        from tbldocumentosventasemitidos doc with(rowlock) where doc.id in({0})

                                        update doc
                                        set TotalSubtotalSinFormula = (select sum(d.subtotal) from tblDocumentosVentasEmitidosDetalle as d with(nolock) where d.idDocumentoVentaEmitido=doc.id)
                                        from tbldocumentosventasemitidos doc with(rowlock) where doc.id in({0})

                                        update doc
                                        set TotalSubtotalParaIVASinFormula = (select sum(d.subtotal) from tblDocumentosVentasEmitidosDetalle as d with(nolock), tblDocumentosVentasEmitidosDetalleImpuestos as i with(nolock) where d.idDocumentoVentaEmitido=doc.id and d.id=i.idDocumentoVentaEmitidoDetalle and i.tipo='G')
                                        from tbldocumentosventasemitidos doc with(rowlock) where doc.id in({0})

                                        update doc
                                        set TotalSubtotalParaTasaCeroSinFormula = (select sum(d.subtotal) from tblDocumentosVentasEmitidosDetalle as d with(nolock), tblDocumentosVentasEmitidosDetalleImpuestos as i with(nolock) where d.idDocumentoVentaEmitido=doc.id and d.id=i.idDocumentoVentaEmitidoDetalle and i.tipo='T')
                                        from tbldocumentosventasemitidos doc with(rowlock) where doc.id in({0})
                                      
                                        update venta
                                        set venta.idventacopiadaafecta = 
                                        (select top 1 id from tblDocumentosVentasEmitidos doc  with(nolock)
                                        where doc.idEmpresa = venta.idEmpresa 
                                        and doc.idSucursal = venta.idSucursal
                                        and doc.idDocumentoVenta = venta.idTipoComprobanteAfecta 
                                        and doc.serie = venta.afectaSerie 
                                        and doc.folio = venta.afectaFolio)
                                        from tblDocumentosVentasEmitidos venta with(rowlock) 
                                        where isnull(venta.afectaFolio,0) > 0 
                                        and isnull(venta.idTipoComprobanteAfecta,0) > 0 
                                        and venta.id in({0})

                                       update venta
                                        set venta.idventacopiada = 
                                        (select top 1 id from tblDocumentosVentasEmitidos doc  with(nolock)
                                        where doc.idEmpresa = venta.idEmpresa 
                                        and doc.idSucursal = venta.idSucursalCopia 
                                        and doc.idDocumentoVenta = venta.idTipoComprobanteCopia 
                                        and isnull(doc.serie,'') = isnull(venta.serieDocumentoCopia,'')
                                        and doc.folio = venta.folioDocumentoCopia)
                                        from tblDocumentosVentasEmitidos venta with(rowlock) where isnull(venta.idSucursalCopia,0) > 0 and isnull(venta.idTipoComprobanteCopia,0) > 0 and isnull(venta.folioDocumentoCopia,0) > 0 and venta.id in({0}) ", idsValidos);

                // The batch runs only when EsTALLANEX() returns false. Otherwise no stored total
                // is touched and no error is raised.
                if (!EsTALLANEX())
                {
                    // All statements go to the server as one command in the current transaction
                    // and run in the order written. The last two reset idventacopiadaafecta and
                    // idventacopiada to the first match found, or to null when no document
                    // matches.
                    servicios.ExecuteNonQuery(q, VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
                }
              

            }
            catch (Exception ex)
            {
                // The logger is named after the current request URL, and the exception is recorded
                // at error level instead of being rethrown.
                log4net.LogManager.GetLogger(System.Web.HttpContext.Current.Request.Url.ToString()).Error(ex);
            }

         
        }

        /// <summary>
        /// Runs the ActualizaPropiedadesVenta.sql script for one sale. Then, when a folio is given
        /// and that sale is not cancelled, it re-resolves the affected and copied document links
        /// for every document with the given serie and folio, not only idVenta.
        /// </summary>
        public void ActualizaPropiedadesVenta(long idVenta, string serie = "", long folio = 0)
        {
            // The service and transaction are resolved before the try block, so failures there
            // propagate to the caller.
            IApplicationContext context = ContextRegistry.GetContext();
            // Same named lookup of the database service as elsewhere in this class.
            IServiciosBaseDatos servicios = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");
            // The transaction is captured once for the script. Later calls fetch the current
            // transaction again from NHibernateHelper.
            SqlTransaction tran = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            // Exceptions from reading the script file or running any of the statements are logged
            // below and not rethrown.
            try
            {
                // The script path is relative to the application's base directory, e.g. a base of
                // C:\app\ gives C:\app\Scripts\Ventas\ActualizaPropiedadesVenta.sql.
                string ruta = AppDomain.CurrentDomain.BaseDirectory.ToString() + "Scripts\\Ventas\\ActualizaPropiedadesVenta.sql";
                // The whole file is read as text each call, so edits to the script take effect
                // without recompiling.
                string script_creacion = VelleLio.Base.Utils.Tools.LeerArchivo(ruta);
                // Every occurrence of the token @@IdVenta in the script becomes the numeric id,
                // e.g. 1234. The script must use that exact token for the sale id.
                string q = script_creacion.Replace("@@IdVenta", idVenta.ToString());

                // The substituted script runs as a single command inside the captured transaction.
                servicios.ExecuteNonQuery(q, tran);
                // A folio of 0, the default, skips the relinking entirely.
                if (folio > 0)
                {
                    // Reads the sale's cancellation date through ExecuteScalar. A null column
                    // comes back as DBNull.Value.
                    object obj = servicios.ExecuteScalar(VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), "select doc.fechacancelacion from tblDocumentosVentasEmitidos doc with(nolock) where doc.id = " + idVenta);
                    // Maps DBNull to a null DateTime? and any other value to its DateTime.
                    DateTime? fechaCancelacion = obj == DBNull.Value ? (DateTime?)null : (DateTime)obj;
                    // Only a sale without a cancellation date is relinked. A cancelled sale keeps
                    // its existing idventacopiadaafecta and idventacopiada values.
                    if (!fechaCancelacion.HasValue)
                    {
                        // Both updates match documents by serie and folio. An empty or null serie
                        // becomes "is null", and any other value becomes a quoted equality with
                        // doubled apostrophes. For example, serie A and folio 15 give venta.serie
                        // = 'A' and venta.folio = 15. The affected-document match compares serie
                        // with plain equality, so a null afectaSerie never matches. The copy match
                        // wraps both sides in ISNULL, so null and empty series are treated as
                        // equal.
                        servicios.ExecuteNonQuery(String.Format(@"
                                        --comentario para generar
                                        update venta
                                        set venta.idventacopiadaafecta = 
                                          (select top 1 id from tblDocumentosVentasEmitidos doc  with(nolock)
                                          where doc.idEmpresa = venta.idEmpresa 
                                          and doc.idSucursal = venta.idSucursal
                                          and doc.idDocumentoVenta = venta.idTipoComprobanteAfecta 
                                          and doc.serie = venta.afectaSerie 
                                          and doc.folio = venta.afectaFolio)
                                        from tblDocumentosVentasEmitidos venta with(rowlock) 
                                        where isnull(venta.afectaFolio,0) > 0 
                                        and isnull(venta.idTipoComprobanteAfecta,0) > 0 
                                        and venta.serie {0} and venta.folio = {1}

                                        update venta
                                        set venta.idventacopiada = 
                                        (select top 1 id from tblDocumentosVentasEmitidos doc with(nolock)
                                        where doc.idEmpresa = venta.idEmpresa 
                                        and doc.idSucursal = venta.idSucursalCopia 
                                        and doc.idDocumentoVenta = venta.idTipoComprobanteCopia 
                                        and isnull(doc.serie,'') = isnull(venta.serieDocumentoCopia,'')
                                        and doc.folio = venta.folioDocumentoCopia)
                                        from tblDocumentosVentasEmitidos venta with(rowlock) where isnull(idSucursalCopia,0) > 0 and isnull(idTipoComprobanteCopia,0) > 0 and isnull(folioDocumentoCopia,0) > 0 and venta.serie {0} and venta.folio = {1}",
                            String.IsNullOrEmpty(serie) ? " is null " : " = '" + serie.Replace("'", "''") + "'", folio), VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
                    }
                }
            }
            catch (Exception ex)
            {
                // Same URL-named error logging as the other methods. The exception stops here and
                // is not rethrown.
                log4net.LogManager.GetLogger(System.Web.HttpContext.Current.Request.Url.ToString()).Error(ex);
            }

        }

        /// <summary>
        /// Re-resolves idventacopiadaafecta and idventacopiada for the single document
        /// idComprobante. It runs the same two link statements used by the other methods.
        /// </summary>
        public void AsignacionIdCopiado(long idComprobante)
        {
            
            
            // The Spring context lookup happens outside the try block.
            IApplicationContext context = ContextRegistry.GetContext();
            // Resolves the database service by name for this call.
            IServiciosBaseDatos servicios = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");
            // Exceptions from the update are logged below and not rethrown.
            try
            {
               
                // The id is formatted as a long, so only digits and a sign reach the SQL text.
                // Each column is set only when its source fields (affected type and folio, or copy
                // branch, type and folio) are greater than zero. A matching row is then set to the
                // first found document's id, or to null when none matches.
                servicios.ExecuteNonQuery(String.Format(@"

                                        update venta
                                        set venta.idventacopiadaafecta = 
                                          (select top 1 id from tblDocumentosVentasEmitidos doc  with(nolock)
                                          where doc.idEmpresa = venta.idEmpresa 
                                          and doc.idSucursal = venta.idSucursal
                                          and doc.idDocumentoVenta = venta.idTipoComprobanteAfecta 
                                          and doc.serie = venta.afectaSerie 
                                          and doc.folio = venta.afectaFolio)
                                        from tblDocumentosVentasEmitidos venta with(rowlock) 
                                        where isnull(venta.afectaFolio,0) > 0 
                                        and isnull(venta.idTipoComprobanteAfecta,0) > 0 
                                        and venta.id ={0}

                                        update venta
                                        set venta.idventacopiada = 
                                        (select top 1 id from tblDocumentosVentasEmitidos doc with(nolock)
                                        where doc.idEmpresa = venta.idEmpresa 
                                        and doc.idSucursal = venta.idSucursalCopia 
                                        and doc.idDocumentoVenta = venta.idTipoComprobanteCopia 
                                        and isnull(doc.serie,'') = isnull(venta.serieDocumentoCopia,'')
                                        and doc.folio = venta.folioDocumentoCopia)
                                        from tblDocumentosVentasEmitidos venta with(rowlock) where isnull(idSucursalCopia,0) > 0 and isnull(idTipoComprobanteCopia,0) > 0 and isnull(folioDocumentoCopia,0) > 0 and venta.id ={0}",
                    idComprobante), VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
          
            }
            catch (Exception ex)
            {
                // Logs the failure under the request URL's logger. The caller continues as if the
                // link update succeeded.
                log4net.LogManager.GetLogger(System.Web.HttpContext.Current.Request.Url.ToString()).Error(ex);
            }
           
        }
    }
}
