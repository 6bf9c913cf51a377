/*
 * Inventory movement maintenance, run on the SQL transaction that NHibernateHelper holds for the
 * database named in sm.currentDataBase. Every method resolves its services from the Spring context
 * on each call and sends raw SQL through IServiciosBaseDatos. TrasferirMovimientos re-points the
 * inventory movement details of one sales document to the matching lines of another.
 * RegenerarSaldosdeLotes recalculates lot balances only when a global configuration flag is on.
 * ModificarompraconEliminaciondeMovimientoInventario removes the inventory movement behind a
 * purchase: it appends every statement to one StringBuilder, executes the batch once, writes an
 * audit entry and then evicts the loaded entity from the NHibernate session.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Linq.Expressions;
using System.Web;
using VelleLio.Base.Utils;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Base.Excepciones;
using log4net;
using NHibernate;
using NHibernate.Type;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using Spring.Context;
using Spring.Context.Support;
using VelleLio.Base.Data;
using System.Linq;

#endregion

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Clase empresarial simple
    /// </summary>
    public partial class ServiciosMovimientoInventario : ServiciosBarraBotones<MovimientoInventario, int>, IServiciosMovimientoInventario
    {
        /// <summary>
        /// Moves inventory movement links from the old sales document to the new one by pairing
        /// their detail rows by position. A pair is updated only when article and partida agree. A
        /// row-count mismatch returns an error text without changing anything, and any exception is
        /// logged and wrapped.
        /// </summary>
        public string TrasferirMovimientos(long idDocumentoVentaAnterior, long idDocumentoVentaNuevo)
        {
            List<ArticuloExistencia> listaArticuloExistencia = new List<ArticuloExistencia>();

            IApplicationContext factory = ContextRegistry.GetContext();

            IServiciosBaseDatos servicioBD = (IServiciosBaseDatos)factory.GetObject("ServiciosBaseDatos");

            // Every read and update below runs on this transaction, so the changes join whatever
            // unit of work the current NHibernate session already has open.
            SqlTransaction sqlTran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            try
            {
                // The column order matters because the loop reads by index: 0 is the movement
                // detail id, 8 is ved.idArticulo and 9 is ved.partida. The inner join to
                // tblMovimientosInventariosDetalle keeps only sale lines that have an inventory
                // movement.
                string queryBD1 = string.Format("  select mid.id,mid.idCuentaInventario,mid.idArticuloServicio, mid.orden,mid.comprobanteSerie, mid.comprobanteFolio, mid.idComprobanteVentaDetalle,ved.id, ved.idArticulo, ved.partida, ven.serie, ven.folio from tblDocumentosVentasEmitidos ven inner join tblDocumentosVentasEmitidosDetalle ved on ved.idDocumentoVentaEmitido = ven.id inner join tblMovimientosInventariosDetalle mid on mid.idComprobanteVentaDetalle = ved.id where ven.id = {0}", idDocumentoVentaAnterior);

                DataTable dt1 = servicioBD.ObtenerDataTable(sqlTran, queryBD1);

                // Columns are 0 ved.id, 1 idArticulo, 2 partida, 3 serie and 4 folio. Row i of
                // this table is paired with row i of dt1, so both queries must return lines in
                // corresponding order.
                string queryBD2 = string.Format("  select ved.id, ved.idArticulo, ved.partida, ven.serie, ven.folio from tblDocumentosVentasEmitidos ven   inner join tblDocumentosVentasEmitidosDetalle ved on ved.idDocumentoVentaEmitido = ven.id where ven.id = {0}", idDocumentoVentaNuevo);

                DataTable dt2 = servicioBD.ObtenerDataTable(sqlTran, queryBD2);

                // dt1 holds only old lines that have a movement and dt2 holds all new lines. An
                // old document with 3 lines, 2 of them with movements, against a new one with 3
                // lines gives 2 vs 3 and takes the error branch.
                if (dt1.Rows.Count == dt2.Rows.Count)
                {
                    // Two empty documents update nothing and still fall through to the success
                    // message.
                    if (dt1.Rows.Count > 0)
                    {
                        // Position in dt2 that corresponds to the current dt1 row.
                        int indcador = 0;

                        foreach (DataRow dr in dt1.Rows)
                        {
                            // The tblMovimientosInventariosDetalle id, which becomes the target of
                            // the update.
                            long id = long.Parse(dr[0].ToString());

                            DataRow dr2 = dt2.Rows[indcador];

                            long idComprobanteVentaDetalle = long.Parse(dr2[0].ToString());

                            // Serie and folio come from the new document header, so every
                            // re-pointed detail gets the same pair.
                            string comprobanteSerie = dr2[3].ToString();

                            long comprobanteFolio = long.Parse(dr2[4].ToString());

                            //verificar los articulos de cada documento

                            long IdArticulo1 = long.Parse(dr[8].ToString());

                            // Column 9 is the sale line's partida, not mid.orden, so both sides
                            // compare partida against partida.
                            int orden1 = int.Parse(dr[9].ToString());

                            long idArticulo2 = long.Parse(dr2[1].ToString());

                            int orden2 = int.Parse(dr2[2].ToString());

                            // A non-matching pair is skipped silently, but the index still
                            // advances. If row 2 differs, row 3 of dt1 is still paired with row 3
                            // of dt2.
                            if (IdArticulo1 == idArticulo2 && orden1 == orden2)
                            {
                                // {0} is the movement detail to change and {1} the new sale detail
                                // id. Single quotes in the serie are doubled so the value stays
                                // inside its SQL literal.
                                string queryBDUpdate = string.Format(" update MID set idComprobanteVentaDetalle ={1} ,comprobanteSerie = '{2}', comprobanteFolio = {3} from tblMovimientosInventariosDetalle MID where mid.id = {0}  ", id, idComprobanteVentaDetalle, comprobanteSerie.Replace("'", "''"), comprobanteFolio);

                                servicioBD.ExecuteNonQuery(queryBDUpdate, sqlTran);
                            }

                            indcador++;
                        }
                    }
                }
                else
                {
                    // The mismatch is reported as a return value rather than an exception, so
                    // callers must inspect the text.
                    return "Los registros de los documentos Anterior y nuevo no corresponden";
                }
            }
            catch (Exception ex)
            {
                // The logger is named after the current request URL, so this path expects to run
                // inside an HTTP request.
                ILog logger = LogManager.GetLogger(HttpContext.Current.Request.Url.ToString());

                logger.Error(ex);

                // Any failure is logged and rethrown as VelleLioException, keeping the original
                // message.
                throw new VelleLioException("Error al trasferir Movimientos de Inventarios de un documento a otro, no se pudo realizar la operación.  Datos Técnicos:[" + ex.Message + "]", 0, "");
            }

            // Returned whenever no exception occurred and counts matched, even if no pair
            // qualified for an update.
            return "Trasferencia de Movimientos de Inventario realizada correctamente";
        }

        /// <summary>
        /// Loads purchases twice with the same fixed arguments. Each purchase whose
        /// ProcesoInventario is false gets an inventory movement saved with concept 1 and inventory
        /// account 1.
        /// </summary>
        public string GenerarMovimientoInventarioDesdeLaComprayLaVentaPorParametrodeRetraso(string[] parametros)
        {
            IApplicationContext factory = ContextRegistry.GetContext();

            IServiciosVenta servicioVenta = (IServiciosVenta)factory.GetObject("ServiciosVenta");

            IServiciosCompra serviciocompra = (IServiciosCompra)factory.GetObject("ServiciosCompra");

            int[] idsAlmacen = new int[] { 1 };

            IList<Compra> listaCompra;

            // The selection arguments are literals, so every call works on the same set of
            // purchases regardless of parametros.
            listaCompra = serviciocompra.ObtenerCompras(1, 1, "20190602", "20190603");

            Compra compra;

            foreach (Compra compraProc in listaCompra)
            {
                compra = compraProc;

                {
                    // Purchases already marked as processed are skipped. The remaining flags and
                    // the null argument are passed to GuardarMovimientoInventario as they stand.
                    if (!compra.ProcesoInventario)
                        serviciocompra.GuardarMovimientoInventario(compra, new ConceptoEntradaSalida { Id = 1 }, new CuentaInventario { Id = 1 }, false, null, false, false, false);
                }            
            }

            idsAlmacen = new int[] { 24 };

            IList<Compra> listaCompra1;

            // The second pass repeats the same query and re-checks ProcesoInventario on whatever
            // objects ObtenerCompras returns this time.
            listaCompra1 = serviciocompra.ObtenerCompras(1, 1, "20190602", "20190603");

            foreach (Compra compraProc in listaCompra1)
            {
                compra = compraProc;

                {
                    if (!compra.ProcesoInventario)
                        serviciocompra.GuardarMovimientoInventario(compra, new ConceptoEntradaSalida { Id = 1 }, new CuentaInventario { Id = 1 }, false, null, false, false, false);
                }
            }

            // The result carries no status; failures surface only as exceptions from the purchase
            // service.
            return "";
        }

        /// <summary>
        /// Resolves the purchase, sale, configuration and database services and the current
        /// transaction, then returns an empty string.
        /// </summary>
        public string ObtenerComprasyVentasNoProcesadas(string[] parametros)
        {
            IApplicationContext factory = ContextRegistry.GetContext();

            IServiciosCompra servicioCompra = (IServiciosCompra)factory.GetObject("ServiciosCompra");

            IServiciosVenta serviciosVenta = (IServiciosVenta)factory.GetObject("ServiciosVenta");

            IServiciosConfiguracionGlobal serviciosConfiguracionGlobal = (IServiciosConfiguracionGlobal)factory.GetObject("ServiciosConfiguracionGlobal");

            IServiciosBaseDatos servicioBD = (IServiciosBaseDatos)factory.GetObject("ServiciosBaseDatos");

            SqlTransaction sqlTran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            return "";
        }

        /// <summary>
        /// Regenerates lot balances for one lot, inventory account and article, but only when the
        /// global setting DiversosInventariosRegenerarSaldosEnLotesAlGrabar is true.
        /// </summary>
        public void RegenerarSaldosdeLotes(int idEmpresa,int idSucursal,int idCuentaInventario,long idArticulo,string lote, long Id,string claveArticulo)
        {
            IApplicationContext factory = ContextRegistry.GetContext();

            IServiciosConfiguracionGlobal serviciosConfiguracionGlobal = (IServiciosConfiguracionGlobal)factory.GetObject("ServiciosConfiguracionGlobal");

            IServiciosLotesdeInventario serviciosLotesdeInventario = (IServiciosLotesdeInventario)factory.GetObject("ServiciosLotesdeInventario");

            IServiciosBaseDatos servicioBD = (IServiciosBaseDatos)factory.GetObject("ServiciosBaseDatos");

            SqlTransaction sqlTran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            bool sRegenerarExistencias = false;

            // The setting is read inside the current transaction. With no matching row the scalar
            // is null, which is treated as false.
            object sRegenerarExistencia = servicioBD.ExecuteScalar(sqlTran, "select top 1 valor from tblconfiguracionglobal where campo = 'DiversosInventariosRegenerarSaldosEnLotesAlGrabar'");

            // Convert.ToBoolean accepts "True" or "False" in any letter case. Other text, such as
            // "1", throws FormatException.
            sRegenerarExistencias = sRegenerarExistencia == null ? false : Convert.ToBoolean(sRegenerarExistencia.ToString());
            
            // Zero and an empty string are passed for the third and fourth arguments and zero for
            // the last. Only company, branch, lot, account and article come from the caller.
            if (sRegenerarExistencias)
                serviciosLotesdeInventario.RegenerarSaldoslotes(idEmpresa, idSucursal, 0, "", lote, idCuentaInventario, idArticulo, 0);
        }

        /// <summary>
        /// Removes the inventory movement recorded for a purchase so the purchase can be regrabbed.
        /// It unlinks or deletes customs, identified-article, costing, supplier kardex and lot
        /// rows, deletes the movement, deletes the purchase detail lines and records an audit
        /// entry. Without a movement it only deletes the purchase detail lines.
        /// </summary>
        public void ModificarompraconEliminaciondeMovimientoInventario(long idCompra)
        {
            IApplicationContext factory = ContextRegistry.GetContext();

            IArticuloCosteoDAO articuloCosteoDAO = (IArticuloCosteoDAO)factory.GetObject("ArticuloCosteoDAO");

            IServiciosBitacora servicioBitacora = (IServiciosBitacora)factory.GetObject("ServiciosBitacora");

            IServiciosConfiguracionGlobal servicioconfiguracion = factory.GetObject("ServiciosConfiguracionGlobal") as IServiciosConfiguracionGlobal;

            IServiciosUsuario servicioUsuario = factory.GetObject("ServiciosUsuario") as IServiciosUsuario;

            IServiciosLotesMovimientosDetalle serviciosLotesdeInventario = factory.GetObject("ServiciosLotesMovimientosDetalle") as IServiciosLotesMovimientosDetalle;

            IServiciosBaseDatos servicioBD = (IServiciosBaseDatos)factory.GetObject("ServiciosBaseDatos");

            SqlTransaction sqlTran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            // Placeholder instances, replaced once a movement is found.
            MovimientoInventario movimientoInventariodetalle = new MovimientoInventario();

            MovimientoInventario movimientoInventarioAnterior = new MovimientoInventario();

            IList<MovimientoInventario> mimovimientoInventario = new List<MovimientoInventario>();

            // Only the first returned movement is handled. Any further movements for the same
            // purchase are left untouched.
            mimovimientoInventario = ObtenerMovimientoInventarioConDetallePorComprobanteCompraSQL(idCompra);

            StringBuilder queryBD = new StringBuilder();

            if (mimovimientoInventario.Count > 0)
            {
                movimientoInventarioAnterior = mimovimientoInventario[0];

                // The clone keeps the concept key and header data (poliza type, folio, date,
                // company, branch) available for the branch choice and the audit text after the
                // rows are deleted.
                movimientoInventariodetalle = (MovimientoInventario)movimientoInventarioAnterior.Clone();

                List<string> listaPedimentosdelMovimiento = new List<string>();

                // Collects the pedimento numbers of the customs records attached to this
                // movement's detail lines.
                string queryPedimentosMovinvDetalle = string.Format("select ifa.numeroPedimento from " +
                                                                       "  tblMovimientosInventariosDetalle mid " +
                                                                       "  inner join tblInformacionAduanera ifa on ifa.idMovimientoInventarioDetalle = mid.id" +
                                                                       " inner join tblMovimientosInventarios mii on mii.id = mid.idMovimiento " +
                                                                       " where  mii.id  =  {0}",
                                                                           movimientoInventarioAnterior.Id);

                DataTable dtPedimentos = servicioBD.ObtenerDataTable(sqlTran, queryPedimentosMovinvDetalle);

                if (dtPedimentos.Rows.Count > 0)
                {
                    foreach (DataRow drpedimentos in dtPedimentos.Rows)
                    {
                        listaPedimentosdelMovimiento.Add(drpedimentos[0].ToString());                        
                    }
                }

                List<string> listaPedimentosDetalledelMovimiento = new List<string>();

                // Left join: a detail with customs information but no customs-detail row
                // contributes 0. Each id is later unlinked from its movement detail.
                string queryPedimentosDetalleMovinvDetalle = string.Format("select isnull(ifad.id,0) from " +
                                                                      "  tblMovimientosInventariosDetalle mid " +
                                                                      "  inner join tblInformacionAduanera ifa on ifa.idMovimientoInventarioDetalle = mid.id " +
                                                                      "  left join tblInformacionAduaneraDetalle ifad on ifad.idMovimientoInventarioDetalle = mid.id " +
                                                                      " and ifad.idInformacionAduanera = ifa.id " +
                                                                      " inner join tblMovimientosInventarios mii on mii.id = mid.idMovimiento " +
                                                                      " where  mii.id  =  {0}",
                                                                          movimientoInventarioAnterior.Id);

                // The query runs now, before the batch, so the ids are known even though the
                // detail rows are deleted later in the same batch.
                DataTable dtPedimentosDetalle = servicioBD.ObtenerDataTable(sqlTran, queryPedimentosDetalleMovinvDetalle);

                    if (dtPedimentosDetalle.Rows.Count > 0)
                    {
                        foreach (DataRow drpedimentos in dtPedimentosDetalle.Rows)
                        {
                            listaPedimentosDetalledelMovimiento.Add(drpedimentos[0].ToString());
                        }
                    }

                   

                    // The global temporary table captures the costing ids of this movement. The
                    // next statement can then clear idAfecta on every costing row pointing at them
                    // before those rows are deleted, and the table is dropped in the same batch.
                    queryBD.AppendFormat(" select ac.id as idArticuloCosteo into ##tempAC from tblMovimientosInventarios mi  inner join tblMovimientosInventariosDetalle mid on mid.idMovimiento = mi.id inner join tblArticuloCosteo ac on ac.idMovimientoInventarioDetalle = mid.id where mi.id = {0} and mi.idSucursal = {1}  ", movimientoInventarioAnterior.Id, movimientoInventarioAnterior.Sucursal.Id);

                    queryBD.AppendFormat(" update ac set idAfecta = null from tblArticuloCosteo ac  inner join ##tempAC TAC on tac.idArticuloCosteo = ac.idAfecta where tac.idArticuloCosteo = ac.idAfecta ");

                    queryBD.Append("  drop table ##tempAC ");

                    bool rModificarCompras = false;

                    // When DiversosInventariosLimpiarSeriesyPedimentosalModificarCompras is true,
                    // entry-side customs records are deleted outright. Otherwise they are only
                    // unlinked. A missing row counts as false.
                    object sModificarCompra = servicioBD.ExecuteScalar(sqlTran, "select top 1 valor from tblconfiguracionglobal where campo = 'DiversosInventariosLimpiarSeriesyPedimentosalModificarCompras'");

                    rModificarCompras = sModificarCompra == null ? false : Convert.ToBoolean(sModificarCompra.ToString());

                    if (rModificarCompras)
                    {
                        // The first detail's concept key picks the side: keys up to 100, and 201,
                        // use the entry columns (idMovimientoInventarioDetalle, idArticuloCosteo).
                        // Any other key, e.g. 150, uses the ...Salida columns. This needs at least
                        // one detail in the clone.
                        if (movimientoInventariodetalle.MovimientosDetalle[0].ConceptoEntradaSalida.Clave <= 100 || movimientoInventariodetalle.MovimientosDetalle[0].ConceptoEntradaSalida.Clave == 201)
                        {
                            // Identified articles are released from customs, movement and costing,
                            // and keep the serie and folio of the detail they came from.
                            queryBD.AppendFormat(" update aif set idInformacionAduanera  = null, idMovimientoInventarioDetalle = null," +
                                                 "idArticuloCosteo = null," +
                                                 "comprobanteSerie = mid.comprobanteSerie, comprobanteFolio = mid.comprobanteFolio" +
                                                 "  from tblMovimientosInventarios mi " +
                                                 "   inner join tblMovimientosInventariosDetalle mid on mid.idMovimiento = mi.id " +
                                                 "    inner join tblArticuloIdentificado aif on aif.idMovimientoInventarioDetalle = mid.id " +
                                                 "    where mi.id = {0} and mi.idSucursal = {1}  ", movimientoInventarioAnterior.Id, movimientoInventarioAnterior.Sucursal.Id);

                            // With the flag on, the customs records created by this entry are
                            // removed entirely.
                            queryBD.AppendFormat(" delete ifa from tblMovimientosInventarios mi  " +
                                                 "  inner join tblMovimientosInventariosDetalle mid on mid.idMovimiento = mi.id " +
                                                 "  inner join tblInformacionAduanera ifa on ifa.idMovimientoInventarioDetalle = mid.id " +
                                                 " where mi.id = {0} and mi.idSucursal = {1}  ", movimientoInventarioAnterior.Id, movimientoInventarioAnterior.Sucursal.Id);
                        }
                        else
                        {
                            // Returns exit quantities to their customs records. With
                            // cantidadSalida 10, existencia 5 and cantidadVenta 3, the record ends
                            // at 7 and 8. This must precede the unlinking below, which nulls the
                            // column this join uses.
                            queryBD.AppendFormat(" update ifa set cantidadSalida = ifa.cantidadSalida - mid.cantidadVenta, existencia = ifa.existencia + mid.cantidadVenta " +
                                                 " from tblMovimientosInventariosDetalle mid  " +
                                                 "  inner join tblMovimientosInventarios mii on mii.id = mid.idMovimiento" +
                                                 " left join tblInformacionAduanera ifa on ifa.idMovimientoInventarioDetalleSalida = mid.id  " +
                                                 "  where mii.id = {0} and mii.idSucursal = {1}  ", movimientoInventarioAnterior.Id, movimientoInventarioAnterior.Sucursal.Id);

                            // Clears the exit links on identified articles so they count as
                            // available again.
                            queryBD.AppendFormat(" update aif set idInformacionAduanera  = null, idMovimientoInventarioDetalleSalida = null," +
                                                 "idArticuloCosteoSalida = null  " +
                                                 "  from tblMovimientosInventarios mi " +
                                                 "   inner join tblMovimientosInventariosDetalle mid on mid.idMovimiento = mi.id " +
                                                 "    inner join tblArticuloIdentificado aif on aif.idMovimientoInventarioDetalleSalida = mid.id" +
                                                 "   where mi.id = {0} and mi.idSucursal = {1}  ", movimientoInventarioAnterior.Id, movimientoInventarioAnterior.Sucursal.Id);

                            // Unlinks the customs records from the exit detail and costing once
                            // their quantities have been restored.
                            queryBD.AppendFormat(" update ifa set idMovimientoInventarioDetalleSalida = null, idArticuloCosteoSalida = null" +
                                                 " from tblMovimientosInventarios mi " +
                                                 "  inner join tblMovimientosInventariosDetalle mid on mid.idMovimiento = mi.id " +
                                                 " inner join tblInformacionAduanera ifa on ifa.idMovimientoInventarioDetalleSalida = mid.id " +
                                                 " where mi.id = {0} and mi.idSucursal = {1}  ", movimientoInventarioAnterior.Id, movimientoInventarioAnterior.Sucursal.Id);
                        }
                        
                    }
                    else
                    {
                        // With the flag off, entry-side customs records survive and only lose
                        // their links to the movement detail and costing row.
                        if (movimientoInventariodetalle.MovimientosDetalle[0].ConceptoEntradaSalida.Clave <= 100 || movimientoInventariodetalle.MovimientosDetalle[0].ConceptoEntradaSalida.Clave == 201)
                        {
                            queryBD.AppendFormat(" update ifa set idMovimientoInventarioDetalle = null, idArticuloCosteo = null" +
                                                 " from tblMovimientosInventarios mi " +
                                                 "  inner join tblMovimientosInventariosDetalle mid on mid.idMovimiento = mi.id " +
                                                 " inner join tblInformacionAduanera ifa on ifa.idMovimientoInventarioDetalle = mid.id " +
                                                 " where mi.id = {0} and mi.idSucursal = {1}  ", movimientoInventarioAnterior.Id, movimientoInventarioAnterior.Sucursal.Id);

                            queryBD.AppendFormat(" update aif set idInformacionAduanera  = null, idMovimientoInventarioDetalle = null," +
                                                 "idArticuloCosteo = null," +
                                                 "comprobanteSerie = mid.comprobanteSerie, comprobanteFolio = mid.comprobanteFolio" +
                                                 "  from tblMovimientosInventarios mi " +
                                                 "   inner join tblMovimientosInventariosDetalle mid on mid.idMovimiento = mi.id " +
                                                 "    inner join tblArticuloIdentificado aif on aif.idMovimientoInventarioDetalle = mid.id " +
                                                 "    where mi.id = {0} and mi.idSucursal = {1}  ", movimientoInventarioAnterior.Id, movimientoInventarioAnterior.Sucursal.Id);
                        }
                        else
                        {
                            // The same three exit-side statements as in the flag-on branch. The
                            // flag changes only the entry-side handling.
                            queryBD.AppendFormat(" update ifa set cantidadSalida = ifa.cantidadSalida - mid.cantidadVenta, existencia = ifa.existencia + mid.cantidadVenta " +
                                                 " from tblMovimientosInventariosDetalle mid  " +
                                                 "  inner join tblMovimientosInventarios mii on mii.id = mid.idMovimiento" +
                                                 " left join tblInformacionAduanera ifa on ifa.idMovimientoInventarioDetalleSalida = mid.id  " +
                                                 "  where mii.id = {0} and mii.idSucursal = {1}  ", movimientoInventarioAnterior.Id, movimientoInventarioAnterior.Sucursal.Id);

                            queryBD.AppendFormat(" update aif set idInformacionAduanera  = null, idMovimientoInventarioDetalleSalida = null," +
                                                 "idArticuloCosteoSalida = null  " +
                                                 "  from tblMovimientosInventarios mi " +
                                                 "   inner join tblMovimientosInventariosDetalle mid on mid.idMovimiento = mi.id " +
                                                 "    inner join tblArticuloIdentificado aif on aif.idMovimientoInventarioDetalleSalida = mid.id" +
                                                 "   where mi.id = {0} and mi.idSucursal = {1}  ", movimientoInventarioAnterior.Id, movimientoInventarioAnterior.Sucursal.Id);

                            queryBD.AppendFormat(" update ifa set idMovimientoInventarioDetalleSalida = null, idArticuloCosteoSalida = null" +
                                                 " from tblMovimientosInventarios mi " +
                                                 "  inner join tblMovimientosInventariosDetalle mid on mid.idMovimiento = mi.id " +
                                                 " inner join tblInformacionAduanera ifa on ifa.idMovimientoInventarioDetalleSalida = mid.id " +
                                                 " where mi.id = {0} and mi.idSucursal = {1}  ", movimientoInventarioAnterior.Id, movimientoInventarioAnterior.Sucursal.Id);

                        }
                    }


                    // Deletes run child-first: costing, then details, then the header. References
                    // to them were cleared by the earlier statements in the batch.
                    queryBD.AppendFormat(" delete ac from tblMovimientosInventarios mi  inner join tblMovimientosInventariosDetalle mid on mid.idMovimiento = mi.id inner join tblArticuloCosteo ac on ac.idMovimientoInventarioDetalle = mid.id where mi.id = {0} and mi.idSucursal = {1}  ", movimientoInventarioAnterior.Id, movimientoInventarioAnterior.Sucursal.Id);

                    queryBD.AppendFormat(" delete mid from tblMovimientosInventarios mi  inner join tblMovimientosInventariosDetalle mid on mid.idMovimiento = mi.id  where mi.id = {0} and mi.idSucursal = {1}  ", movimientoInventarioAnterior.Id, movimientoInventarioAnterior.Sucursal.Id);

                    queryBD.AppendFormat(" delete mi from tblMovimientosInventarios mi   where mi.id = {0} and mi.idSucursal = {1}  ", movimientoInventarioAnterior.Id, movimientoInventarioAnterior.Sucursal.Id);

                



                // Detail-level statements use ids from the in-memory movement, so they can follow
                // the deletes in the batch. The guard also keeps the IN list below from being
                // empty.
                if (movimientoInventarioAnterior.MovimientosDetalle.Count>0)
                {                
                    // Comma-separated article ids, e.g. "12,15,12"; the query's distinct removes
                    // the repeat.
                    string ids = string.Join(",", movimientoInventarioAnterior.MovimientosDetalle.Select(P => P.ArticuloServicio.Id).ToArray());

                    // Returns one row per article with its lot flag, defaulting to 0. It is read
                    // without locks.
                    DataTable dtArticulosManejaLotes = servicioBD.ObtenerDataTable(sqlTran, "select distinct id, isnull(manejoLotes,0) from tblArticulos with(nolock) where id in(" + ids + ")");

                    // Every detail gets supplier kardex cleanup. Lot statements are added only for
                    // lot-managed articles, depending on whether the detail came from a purchase
                    // or a sale.
                    foreach (MovimientoInventarioDetalle movimientoInventarioDetalle in movimientoInventarioAnterior.MovimientosDetalle)
                    {
                        //Para regenerar kardex de proveedor

                        queryBD.AppendFormat(" update kp set idEntradaAfecta = null from tblKardexProveedor kp where " +
                                                            " idEntradaAfecta in ( select id from tblKardexProveedor kpe where idMovimientoInventarioDetalle = {0} ) " +


                                                            " delete kp from tblKardexProveedor kp where kp.idMovimientoInventarioDetalle = {0}", movimientoInventarioDetalle.Id);

                        // Purchase-side detail: its lot movement rows are kept but detached. They
                        // take the detail's article, account, concept, purchase line, serie and
                        // folio, and lose idMovimientoInventarioDetalle, so the lot history
                        // survives the detail's deletion.
                        if (movimientoInventarioDetalle.ComprobanteCompraDetalle != null)
                        {
                            bool manejoLotes = false;

                            // Without a matching article row manejoLotes stays false and no lot
                            // statement is added.
                            DataRow[] drArticulosManejoLotes = dtArticulosManejaLotes.Select("id = " + movimientoInventarioDetalle.ArticuloServicio.Id);
                            foreach (DataRow drManejoLote in drArticulosManejoLotes)
                            {
                                DataRow dr = (DataRow)drManejoLote;

                                // The cast expects the lot column to arrive as a bit value.
                                manejoLotes = (bool)dr[1];
                            }

                            if (manejoLotes)
                            {
                                // A null or empty lot list adds nothing for this detail.
                                ListaLotesdeInventario listaLotesdeInventario = serviciosLotesdeInventario.ObtenerLotesPorIdMovimientoInventarioDetalle(movimientoInventarioDetalle.Id);

                                if (listaLotesdeInventario != null)
                                {
                                    if (listaLotesdeInventario.Count > 0)
                                    {
                                        foreach (LotesdeInventario lotesdeInventario in listaLotesdeInventario)
                                        {
                                            LotesdeInventario lotesdeInventarioView = lotesdeInventario;

                                            // A null serie becomes empty and quotes are doubled.
                                            // {6} and {7} limit the update to this lot's rows for
                                            // this detail.
                                            queryBD.AppendFormat(" update lod set idArticulo ={0}, idCuentaInventario = {1}, idConcepto ={2},idComprobante = {3},comprobanteSerie = '{4}', comprobanteFolio = {5}, idMovimientoInventarioDetalle = null from  tblLotesMovimientosDetalle lod where lod.idLote = {6} and lod.idMovimientoInventarioDetalle ={7} ",
                                                               movimientoInventarioDetalle.ArticuloServicio.Id, movimientoInventarioDetalle.CuentaInventario.Id, movimientoInventarioDetalle.ConceptoEntradaSalida.Id, movimientoInventarioDetalle.ComprobanteCompraDetalle.Id, (movimientoInventarioDetalle.ComprobanteSerie ?? string.Empty).Replace("'", "''"), movimientoInventarioDetalle.ComprobanteFolio, lotesdeInventarioView.Id, movimientoInventarioDetalle.Id);

                                        }

                                        //regenerar tabla de pedimentos detalle

                                        foreach (string pedimentoDetalleActual in listaPedimentosDetalledelMovimiento)
                                        {
                                            // Appended again for every lot-managed purchase detail
                                            // with lots, so the same customs-detail ids may be
                                            // unlinked more than once.
                                            queryBD.Append("  update tblInformacionAduaneraDetalle set idMovimientoInventarioDetalle = null where id =  " + pedimentoDetalleActual);

                                        }
                                    }
                                }
                            }
                        }
                        else if (movimientoInventarioDetalle.ComprobanteVentaDetalle != null)
                        {
                            // Sale-side detail: its lot movement rows are deleted and the sold
                            // quantity is returned to each lot.
                            bool manejoLotes = false;

                            DataRow[] drArticulosManejoLotes = dtArticulosManejaLotes.Select("id = " + movimientoInventarioDetalle.ArticuloServicio.Id);
                            foreach (DataRow drManejoLote in drArticulosManejoLotes)
                            {
                                DataRow dr = (DataRow)drManejoLote;

                                manejoLotes = (bool)dr[1];
                            }

                            if (manejoLotes)
                            {
                                ListaLotesdeInventario listaLotesdeInventario = serviciosLotesdeInventario.ObtenerLotesPorIdMovimientoInventarioDetalle(movimientoInventarioDetalle.Id);

                                if (listaLotesdeInventario != null)
                                {
                                    if (listaLotesdeInventario.Count > 0)
                                    {
                                        foreach (LotesdeInventario lotesdeInventario in listaLotesdeInventario)
                                        {
                                            LotesdeInventario lotesdeInventarioView = lotesdeInventario;

                                            // Removes only this lot's movement rows for this
                                            // detail.
                                            queryBD.AppendFormat(" delete lod from tblLotesMovimientosDetalle lod where lod.idLote = {0} and  lod.idMovimientoInventarioDetalle = {1} ", lotesdeInventarioView.Id, movimientoInventarioDetalle.Id);

                                            // With saldo 20, cantidadEnSalidas 5 and CantidadVenta
                                            // 2, the lot ends at 22 and 3. The filter on
                                            // idCuentaInventario restricts the change to the
                                            // detail's account.
                                            queryBD.AppendFormat(" update lot set saldo = lot.saldo + " + movimientoInventarioDetalle.CantidadVenta +
                                                                 " , lot.cantidadEnSalidas = lot.cantidadEnSalidas - " + movimientoInventarioDetalle.CantidadVenta +
                                                                 " from tblLotesdeInventario lot where lot.id = {0}  and  lot.idCuentaInventario = {1} ",
                                                                lotesdeInventarioView.Id, movimientoInventarioDetalle.CuentaInventario.Id);

                                            // Removes lot movement rows whose detail or lot no
                                            // longer exists. Because the details were deleted
                                            // earlier in the batch, this also clears rows left by
                                            // this movement.
                                            queryBD.Append("  delete lod from tblLotesMovimientosDetalle lod left join tblMovimientosInventariosDetalle mid on mid.id = lod.idMovimientoInventarioDetalle " +
                                                            " left join tblLotesdeInventario lot on lot .id = lod.idLote where (mid.id is null or lot.id is null)");

                                            // Lots left without any movement row are deleted.
                                            queryBD.Append("  delete lot from tblLotesdeInventario lot left join tblLotesMovimientosDetalle lod on lod.idlote = lot.id where lod.id is null  ");
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // Purchase detail lines go last, after every statement that reads movement data.
                queryBD.AppendFormat("  delete tblDocumentosComprasEmitidosDetalle where idDocumentoCompraEmitido = {0} ", idCompra);

                // Nothing is written before this call. The whole batch is sent once on the current
                // transaction.
                servicioBD.EjecutarAccionTablaPorQuery(sqlTran, queryBD.ToString());

                string msgbitacora = string.Empty;

                if (movimientoInventariodetalle != null)
                {
                    // The date uses the dd/MMM/yyyy pattern with the current culture's month
                    // abbreviation, upper-cased.
                    msgbitacora = "Se Modifico una compra con registro nuevo del Movimiento de Inventario,Tipo Poliza: " + movimientoInventariodetalle.TipoPoliza.Clave + ", Folio :" + movimientoInventariodetalle.Clave + " con fecha :" + movimientoInventariodetalle.Fecha.ToString("dd/MMM/yyyy").ToUpper() + "";

                    VelleLio.Infraestructure.Core.Bitacora bitacora = new VelleLio.Infraestructure.Core.Bitacora
                    {
                        Catalogo = "MovimientoInventario",
                        Fecha = DateTime.Now,
                        Descripcion = msgbitacora,
                        IdEmpresa = movimientoInventariodetalle.Empresa.Id,
                        NombreEmpresa = movimientoInventariodetalle.Empresa.Nombre,
                        IdSucursal = movimientoInventariodetalle.Sucursal.Id,
                        NombreSucursal = movimientoInventariodetalle.Sucursal.Nombre,
                        IdUsuario = int.Parse(sm.idUsuario.ToString()),
                        NombreUsuario = sm.nombreUsuario.ToString(),
                        TipoMovimiento = EnumTipoMovimiento.Cambio
                    };

                    // The audit entry is written through the session's connection string with its
                    // own call, separate from the batch.
                    servicioBitacora.GrabarBitacora(bitacora, sm.cadenaConexion.ToString(), true);
                }
                // Evict drops the entity from the NHibernate session cache, so the session no
                // longer tracks an object whose rows were deleted by raw SQL.
                NHibernateHelper.Instance.GetSessionFrom(sm.currentDataBase.ToString()).Evict(movimientoInventarioAnterior);

                movimientoInventarioAnterior = null; movimientoInventariodetalle = null;
            }
            else
            {
                // No movement exists for the purchase, so the builder is still empty and only the
                // purchase detail lines are deleted.
                queryBD.AppendFormat("  delete tblDocumentosComprasEmitidosDetalle where idDocumentoCompraEmitido = {0} ", idCompra);


                servicioBD.EjecutarAccionTablaPorQuery(sqlTran, queryBD.ToString());
            }
        }
    }
}
