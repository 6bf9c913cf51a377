/*
 * Deletes or cancels one inventory movement. When eliminarRegistros is false, the work is handed
 * to CancelarMovimientoInventarioNueva. Otherwise the method may first check delete approval
 * against the approvers of the user who recorded the movement. It then reloads and snapshots the
 * movement and builds one SQL batch that unlinks or deletes the related cost, customs,
 * identified-article and lot rows before removing the detail and header rows. The batch runs on
 * the current transaction, an audit entry is written, and the entity is evicted from the
 * NHibernate session. Kardex regeneration follows only for back-dated cancellations whose branch
 * settings, read by VerificaRegenerarAutomatico, ask for it.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using VelleLio.Base.View;
using VelleLio.Base.Excepciones;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;

#endregion

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Clase que implementa la interfaz de servicios de MovimientoInventario.
    /// </summary>
    public partial class ServiciosMovimientoInventario : ServiciosBarraBotones<MovimientoInventario, int>, IServiciosMovimientoInventario
    {
        /// <summary>
        /// Rejections are raised as VelleLioException with these codes: 4 for an approver who is
        /// not on the list, 2 when approval is needed but none was given, 3 for a wrong password,
        /// and 0 for lots with later movements or an automatic movement deleted from the capture
        /// screen. Any of these throws happens before the batch executes, so nothing is deleted. An
        /// iUsuarioAutoriza of 0 means no approver was supplied.
        /// </summary>
        public void CancelarMovimientoInventario(MovimientoInventario mi,DateTime fechaCancelado , bool eliminarRegistros = false,bool regeneracionAutomaticaKardex = false,int iUsuarioAutoriza = 0, string strContrasenaUsuarioAutoriza = "",bool solicitarAutorizacionEliminar = true , bool esTraspaso = false, List<int> datosDestino = null, List<long> idsVentaComprobante = null, bool esDesdeCapturaMovimientosInventarios = false, bool esDesdeEliminarDocumentoCompra = false)
        {
            #region Services
            // Every collaborator is looked up by name in the Spring context on each call. The
            // lookups written with "as" give null for an object of the wrong type, and the direct
            // casts throw instead.
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IArticuloCosteoDAO articulocosteo = (IArticuloCosteoDAO)ctx.GetObject("ArticuloCosteoDAO");
            IServiciosBitacora serviciosBitacora = (IServiciosBitacora)ctx["ServiciosBitacora"];
            IServiciosConfiguracionGlobal serviciosConfiguracionGlobal = ctx.GetObject("ServiciosConfiguracionGlobal") as IServiciosConfiguracionGlobal;
            IServiciosUsuario serviciosUsuario = ctx.GetObject("ServiciosUsuario") as IServiciosUsuario;
            IServiciosLotesMovimientosDetalle serviciosLotesMovimientosDetalle = ctx.GetObject("ServiciosLotesMovimientosDetalle") as IServiciosLotesMovimientosDetalle;
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx["ServiciosBaseDatos"];
            // Every query below and the final batch receive this transaction, so all reads and
            // deletes happen inside the current database transaction.
            SqlTransaction st = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            #endregion

            if (eliminarRegistros)
            {
                #region ValidaUsuaro
                // Only the first detail line decides whether the movement was captured by hand, so
                // at least one detail line is assumed. The result controls both the approval
                // checks and which branch executes the batch further down.
                bool esMovimientoHechoDesdeLaCapturaDeMovimientos = !mi.MovimientosDetalle[0].MovimientoAutomatico;

                if (esMovimientoHechoDesdeLaCapturaDeMovimientos)
                {
                    if (solicitarAutorizacionEliminar)
                    {
                        bool MostrarSolicitudAAutorizaEliminacion = false;
                        // If the branch has no such setting, no approval is asked for. If it
                        // exists, Boolean.Parse accepts only "true" or "false" in any letter case
                        // and throws FormatException for any other text.
                        ConfiguracionGlobal configuracionGlobal = serviciosConfiguracionGlobal.ObtenerDiversos(new string[] { "Campo", "Empresa.Id", "Sucursal.Id" }, new object[] { "DiversosInventariosSolicitarAutorizacionCancelar", mi.Empresa.Id, mi.Sucursal.Id });
                        if (configuracionGlobal == null)
                        {
                            MostrarSolicitudAAutorizaEliminacion = false;
                        }
                        else
                        {
                            MostrarSolicitudAAutorizaEliminacion = Boolean.Parse(configuracionGlobal.Valor);
                        }

                        int IdUsuarioAlmacenar = int.Parse(sm.idUsuario.ToString());
                        // The approvers belong to the user who recorded the first detail line, not
                        // to the current user. Up to three approver slots are read, and empty
                        // slots are skipped.
                        Usuario usuarioDelMovimiento = serviciosUsuario.ObtenerUsuariosEliminan(mi.MovimientosDetalle[0].Usuario.Id);
                        IList<UsuarioDTO> Aprobadores = new List<UsuarioDTO>();
                        if (usuarioDelMovimiento.UsuarioAutorizaEliminarUno != null) { Aprobadores.Add(usuarioDelMovimiento.UsuarioAutorizaEliminarUno); }
                        if (usuarioDelMovimiento.UsuarioAutorizaEliminarDos != null) { Aprobadores.Add(usuarioDelMovimiento.UsuarioAutorizaEliminarDos); }
                        if (usuarioDelMovimiento.UsuarioAutorizaEliminarTres != null) { Aprobadores.Add(usuarioDelMovimiento.UsuarioAutorizaEliminarTres); }
                        bool esAuthAprobador = false;
                        if (MostrarSolicitudAAutorizaEliminacion)
                        {
                            // When an approver is named, that approver must appear in the list, or
                            // code 4 is thrown. Because the request flag stays true on this path,
                            // the password check below still runs for an approver who was found.
                            if (iUsuarioAutoriza > 0)
                            {
                                foreach (UsuarioDTO x in Aprobadores)
                                {
                                    UsuarioDTO u = x;
                                    if (u.Id == iUsuarioAutoriza)
                                    {
                                        esAuthAprobador = true;
                                        break;
                                    }
                                }
                                if (!esAuthAprobador)
                                {
                                    throw new VelleLioException("El Usuario no esta autorizado para eliminar el Movimiento, favor de seleccionar otro.",
                                    4);
                                }
                            }
                            else
                            {
                                // When no approver is named, a current user who is one of the
                                // approvers waives the request. For example, with approvers 5 and
                                // 9, current user 9 clears the flag, while current user 7 leaves
                                // it set and reaches the code 2 throw below.
                                foreach (UsuarioDTO add in Aprobadores)
                                {
                                    UsuarioDTO u = add;
                                    if (u.Id == IdUsuarioAlmacenar)
                                    {
                                        MostrarSolicitudAAutorizaEliminacion = false;
                                        esAuthAprobador = true;
                                        break;
                                    }
                                }
                            }
                            if (MostrarSolicitudAAutorizaEliminacion)
                            {
                                // This is reached with the flag still set only when an approver
                                // was accepted above or the current user is not an approver. A
                                // zero id gives code 2, and a password rejected by
                                // ValidarContrasenaUsuario gives code 3.
                                if (iUsuarioAutoriza.Equals(0)) throw new VelleLioException("Se requiere Autorización para eliminar el Movimiento.", 2);
                                if (!serviciosUsuario.ValidarContrasenaUsuario(iUsuarioAutoriza, strContrasenaUsuarioAutoriza))
                                {
                                    throw new VelleLioException("Contraseña incorrecta del Usuario que autoriza, verifique.",
                                    3);
                                }
                            }
                        }
                    }
                }
                #endregion

                #region Sentencia
                MovimientoInventario miBeforeDelete = new MovimientoInventario();
                // The movement is reloaded by id with its full detail, and the clone keeps a copy
                // for the audit entry and the kardex step. Those steps run after the rows are gone
                // and after mi has been evicted and cleared.
                mi = ObtenerMovimientoInventarioConDetallePorIdSQL(mi.Id)[0];
                miBeforeDelete = (MovimientoInventario)mi.Clone();

                StringBuilder cadSQL = new StringBuilder();
                List<string> notasVentaDetalleAliminar = new List<string>();
                string sqlNV = @"select ifa.numeroPedimento from   tblMovimientosInventariosDetalle mid with(nolock)  inner join tblInformacionAduanera ifa with(nolock) on ifa.idMovimientoInventarioDetalle = mid.id inner join tblMovimientosInventarios mii with(nolock) on mii.id = mid.idMovimiento  where  mii.id  =  {0}";
                sqlNV = string.Format(sqlNV, mi.Id);
                DataTable dtbl = serviciosBaseDatos.ObtenerDataTable(st, sqlNV);
                if (dtbl.Rows.Count > 0)
                {
                    foreach (DataRow rw in dtbl.Rows)
                    {
                        notasVentaDetalleAliminar.Add(rw[0].ToString());
                    }
                }
                List<string> CNDAagregadosLote = new List<string>();
                // This collects the customs detail ids tied to this movement's detail lines.
                // Because of the left join with isnull, a customs row with no matching detail row
                // adds "0". These ids are unlinked later for lot-managed purchase lines.
                string sqlCNDA = @"select isnull(ifad.id,0) from   tblMovimientosInventariosDetalle mid with(nolock)  inner join tblInformacionAduanera ifa with(nolock) on ifa.idMovimientoInventarioDetalle = mid.id  left join tblInformacionAduaneraDetalle ifad with(nolock) on ifad.idMovimientoInventarioDetalle = mid.id  and ifad.idInformacionAduanera = ifa.id inner join tblMovimientosInventarios mii with(nolock) on mii.id = mid.idMovimiento  where  mii.id  =  {0}";
                sqlCNDA = string.Format(sqlCNDA, mi.Id);
                DataTable dtblCnda = serviciosBaseDatos.ObtenerDataTable(st, sqlCNDA);
                if (dtblCnda.Rows.Count > 0)
                {
                    foreach (DataRow rw in dtblCnda.Rows)
                    {
                        CNDAagregadosLote.Add(rw[0].ToString());
                    }
                }

                // The batch opens by gathering this movement's cost row ids into a global
                // temporary table. It then clears idAfecta on any cost row that points at one of
                // them and drops the table. As a result, no remaining cost row still points
                // through idAfecta at a cost row deleted later in the batch.
                cadSQL.AppendFormat(" select ac.id as idArticuloCosteo into ##tempAC from tblMovimientosInventarios mi  inner join tblMovimientosInventariosDetalle mid on mid.idMovimiento = mi.id inner join tblArticuloCosteo ac on ac.idMovimientoInventarioDetalle = mid.id where mi.id = {0} and mi.idSucursal = {1}  ", mi.Id, mi.Sucursal.Id);
                cadSQL.AppendFormat(" update ac set idAfecta = null from tblArticuloCosteo ac  inner join ##tempAC TAC on tac.idArticuloCosteo = ac.idAfecta where tac.idArticuloCosteo = ac.idAfecta ");
                cadSQL.Append("  drop table ##tempAC ");

                if (miBeforeDelete.MovimientosDetalle[0].ConceptoEntradaSalida != null)
                {
                    // A key of 0 means the concept's key was not loaded, so it is read from
                    // tblConceptoEntradaSalida. The value is formatted with the "####" pattern and
                    // parsed back to int before the key comparison below.
                    if (miBeforeDelete.MovimientosDetalle[0].ConceptoEntradaSalida.Clave == 0)
                    {
                        miBeforeDelete.MovimientosDetalle[0].ConceptoEntradaSalida.Clave = int.Parse(serviciosBaseDatos.ObtenerFieldArticuloCosteo(st, "select clave from tblConceptoEntradaSalida where id = " + miBeforeDelete.MovimientosDetalle[0].ConceptoEntradaSalida.Id.ToString()).ToString("####"));
                    }
                }

                // Keys up to 100, and key 201, follow the path where customs and
                // identified-article rows are linked through idMovimientoInventarioDetalle. Every
                // other key follows the path that uses the ...Salida columns.
                if (miBeforeDelete.MovimientosDetalle[0].ConceptoEntradaSalida.Clave <= 100 || miBeforeDelete.MovimientosDetalle[0].ConceptoEntradaSalida.Clave == 201) // Declaracion de Importacion
                {
                    // Only a deletion coming from a purchase document removes the
                    // identified-article and customs rows outright. In that case the unlinking
                    // updates that follow match no rows. In every other case those rows survive
                    // with their links cleared.
                    if (esDesdeEliminarDocumentoCompra)
                    {
                        cadSQL.AppendFormat(" delete aif    from tblMovimientosInventarios mi    inner join tblMovimientosInventariosDetalle mid on mid.idMovimiento = mi.id     inner join tblArticuloIdentificado aif on aif.idMovimientoInventarioDetalle = mid.id   where mi.id = {0} and mi.idSucursal = {1}  ", mi.Id, mi.Sucursal.Id);
                        cadSQL.AppendFormat(" delete ifa   from tblMovimientosInventarios mi   inner join tblMovimientosInventariosDetalle mid on mid.idMovimiento = mi.id  inner join tblInformacionAduanera ifa on ifa.idMovimientoInventarioDetalle = mid.id  where mi.id = {0} and mi.idSucursal = {1}  ", mi.Id, mi.Sucursal.Id);
                    }
                    cadSQL.AppendFormat(" update aif set idInformacionAduanera  = null, idMovimientoInventarioDetalle = null,idArticuloCosteo = null   from tblMovimientosInventarios mi    inner join tblMovimientosInventariosDetalle mid on mid.idMovimiento = mi.id     inner join tblArticuloIdentificado aif on aif.idMovimientoInventarioDetalle = mid.id   where mi.id = {0} and mi.idSucursal = {1}  ", mi.Id, mi.Sucursal.Id);
                    cadSQL.AppendFormat(" update ifa set idMovimientoInventarioDetalle = null, idArticuloCosteo = null  from tblMovimientosInventarios mi   inner join tblMovimientosInventariosDetalle mid on mid.idMovimiento = mi.id  inner join tblInformacionAduanera ifa on ifa.idMovimientoInventarioDetalle = mid.id  where mi.id = {0} and mi.idSucursal = {1}  ", mi.Id, mi.Sucursal.Id);
                }
                else
                {
                    // The sold quantity is returned to the customs record. For example,
                    // cantidadSalida 10, existencia 5 and cantidadVenta 3 become 7 and 8.
                    cadSQL.AppendFormat(" update ifa set cantidadSalida = ifa.cantidadSalida - mid.cantidadVenta, existencia = ifa.existencia + mid.cantidadVenta  from tblMovimientosInventariosDetalle mid   inner join tblMovimientosInventarios mii on mii.id = mid.idMovimiento left join tblInformacionAduanera ifa on ifa.idMovimientoInventarioDetalleSalida = mid.id   where mii.id = {0} and mii.idSucursal = {1}  ", mi.Id, mi.Sucursal.Id);
                    cadSQL.AppendFormat(" update aif set idInformacionAduanera  = null, idMovimientoInventarioDetalleSalida = null,idArticuloCosteoSalida = null   from tblMovimientosInventarios mi    inner join tblMovimientosInventariosDetalle mid on mid.idMovimiento = mi.id     inner join tblArticuloIdentificado aif on aif.idMovimientoInventarioDetalleSalida = mid.id    where mi.id = {0} and mi.idSucursal = {1}  ", mi.Id, mi.Sucursal.Id);
                    cadSQL.AppendFormat(" update ifa set idMovimientoInventarioDetalleSalida = null, idArticuloCosteoSalida = null  from tblMovimientosInventarios mi   inner join tblMovimientosInventariosDetalle mid on mid.idMovimiento = mi.id  inner join tblInformacionAduanera ifa on ifa.idMovimientoInventarioDetalleSalida = mid.id  where mi.id = {0} and mi.idSucursal = {1}  ", mi.Id, mi.Sucursal.Id);
                }
                // Cost rows, then detail rows, then the header are deleted in this order. The
                // first two deletes find their rows by joining through the header, so they must
                // run before the header is removed.
                cadSQL.AppendFormat(" delete ac from tblMovimientosInventarios mi  inner join tblMovimientosInventariosDetalle mid on mid.idMovimiento = mi.id inner join tblArticuloCosteo ac on ac.idMovimientoInventarioDetalle = mid.id where mi.id = {0} and mi.idSucursal = {1}  ", mi.Id, mi.Sucursal.Id);
                cadSQL.AppendFormat(" delete mid from tblMovimientosInventarios mi  inner join tblMovimientosInventariosDetalle mid on mid.idMovimiento = mi.id  where mi.id = {0} and mi.idSucursal = {1}  ", mi.Id, mi.Sucursal.Id);
                cadSQL.AppendFormat(" delete mi from tblMovimientosInventarios mi   where mi.id = {0} and mi.idSucursal = {1}  ", mi.Id, mi.Sucursal.Id);

                bool  seCrearonLoteporOrden = false;
              
                if (mi.MovimientosDetalle.Count > 0)
                {
                    // This builds a comma-separated list of article ids for the IN clause. The
                    // Count check above prevents an empty IN (), which would be invalid SQL.
                    string articulosids = string.Join(",", mi.MovimientosDetalle.Select(P => P.ArticuloServicio.Id).ToArray());
                    DataTable dtblMANEJPLOTES = serviciosBaseDatos.ObtenerDataTable(st, "select distinct id, isnull(manejoLotes,0) from tblArticulos with(nolock) where id in(" + articulosids + ")");

                    foreach (MovimientoInventarioDetalle mID in mi.MovimientosDetalle)
                    {
                        #region Compra
                        if (mID.ComprobanteCompraDetalle != null)
                        {
                            bool articuloConManejaLote = false;
                            // If several rows match the article, the last one wins. If none match,
                            // the article counts as not managing lots.
                            DataRow[] rows = dtblMANEJPLOTES.Select("id = " + mID.ArticuloServicio.Id);
                            foreach (DataRow rw in rows)
                            {
                                articuloConManejaLote = (bool)rw[1];
                            }
                            if (articuloConManejaLote)
                            {
                                //Actualizar Lote
                                ListaLotesdeInventario lotesporMovimientoInventarioDetalle = serviciosLotesMovimientosDetalle.ObtenerLotesPorIdMovimientoInventarioDetalle(mID.Id);
                                // A null or empty lot list adds nothing to the batch for this
                                // line.
                                if (lotesporMovimientoInventarioDetalle != null)
                                {
                                    if (lotesporMovimientoInventarioDetalle.Count > 0)
                                    {
                                        foreach (LotesdeInventario lote in lotesporMovimientoInventarioDetalle)
                                        {
                                            LotesdeInventario loteUpdate = lote;

                                            // Only in a purchase document deletion is the lot
                                            // deleted entirely, and only if it has no later
                                            // movements. Otherwise code 0 is thrown, and because
                                            // the batch has not run yet, nothing is changed.
                                            if (esDesdeEliminarDocumentoCompra)
                                            {
                                                seCrearonLoteporOrden = serviciosLotesMovimientosDetalle.DeterminarLoteTieneMovimientos(loteUpdate.Id);
                                                if (seCrearonLoteporOrden)
                                                {
                                                    throw new VelleLioException("Se intento Eliminar/Modificar un registro de Articulo que maneja lotes y el Lote ya tiene movimientos posteriores a la compra", 0);
                                                }

                                                cadSQL.AppendFormat(" delete lod from tblLotesMovimientosDetalle lod where lod.idLote = {0}", loteUpdate.Id);
                                                cadSQL.AppendFormat(" delete lot from tblLotesdeInventario lot where lot.id = {0}", loteUpdate.Id);

                                            }

                                            // Otherwise the lot movement row is kept but pointed
                                            // at the purchase data, and its detail link is cleared
                                            // so that deleting the detail rows does not leave it
                                            // referring to a removed line. Single quotes in the
                                            // series are doubled.
                                            cadSQL.AppendFormat(" update lod set idArticulo ={0}, idCuentaInventario = {1}, idConcepto ={2},idComprobante = {3},comprobanteSerie = '{4}', comprobanteFolio = {5}, idMovimientoInventarioDetalle = null from  tblLotesMovimientosDetalle lod where lod.idLote = {6} and lod.idMovimientoInventarioDetalle ={7} ", mID.ArticuloServicio.Id, mID.CuentaInventario.Id, mID.ConceptoEntradaSalida.Id, mID.ComprobanteCompraDetalle.Id, (mID.ComprobanteSerie ?? string.Empty).Replace("'", "''"), mID.ComprobanteFolio, loteUpdate.Id, mID.Id);
                                        }
                                        // Each lot-managed purchase line with lots appends an
                                        // unlink for every customs detail id of the whole
                                        // movement. Repeats set the same column to null again, so
                                        // they change nothing further.
                                        foreach (string idCNDAlote in CNDAagregadosLote)
                                        {
                                            cadSQL.Append("  update tblInformacionAduaneraDetalle set idMovimientoInventarioDetalle = null where id =  " + idCNDAlote);
                                        }
                                    }
                                }
                            }
                        }
                        #endregion
                        #region Venta
                        else if (mID.ComprobanteVentaDetalle != null)
                        {
                            //Valida Lote
                            bool articuloConManejaLote = false;
                            // The lot flag lookup is the same as in the purchase branch.
                            DataRow[] rows = dtblMANEJPLOTES.Select("id = " + mID.ArticuloServicio.Id);
                            foreach (DataRow rw in rows)
                            {
                                articuloConManejaLote = (bool)rw[1];
                            }
                            if (articuloConManejaLote)
                            {
                                //Actualizar Lote
                                ListaLotesdeInventario lotesporMovimientoInventarioDetalle = serviciosLotesMovimientosDetalle.ObtenerLotesPorIdMovimientoInventarioDetalle(mID.Id);
                                if (lotesporMovimientoInventarioDetalle != null)
                                {
                                    if (lotesporMovimientoInventarioDetalle.Count > 0)
                                    {
                                        foreach (LotesdeInventario lote in lotesporMovimientoInventarioDetalle)
                                        {
                                            
                                            LotesdeInventario loteUpdate = lote;

                                            // The sale's lot movement row is removed, and the sold
                                            // quantity goes back to the lot. For example, saldo 4
                                            // and cantidadEnSalidas 6 with CantidadVenta 2 become
                                            // 6 and 4.
                                            cadSQL.AppendFormat(" delete lod from tblLotesMovimientosDetalle lod where lod.idLote = {0} and  lod.idMovimientoInventarioDetalle = {1} ", loteUpdate.Id, mID.Id);
                                            cadSQL.AppendFormat(" update lot set saldo = lot.saldo + " + mID.CantidadVenta + " , lot.cantidadEnSalidas = lot.cantidadEnSalidas - " + mID.CantidadVenta + " from tblLotesdeInventario lot where lot.id = {0}  and  lot.idCuentaInventario = {1} ", loteUpdate.Id,mID.CuentaInventario.Id);
                                            // These two cleanups cover the whole table, not just
                                            // this movement. They are appended after the detail
                                            // delete, so when the batch runs, any lot movement row
                                            // still pointing at this movement's deleted detail
                                            // lines counts as orphaned and is removed. Then every
                                            // lot left with no movement rows is deleted.
                                            cadSQL.Append("  delete lod from tblLotesMovimientosDetalle lod left join tblMovimientosInventariosDetalle mid on mid.id = lod.idMovimientoInventarioDetalle  left join tblLotesdeInventario lot on lot .id = lod.idLote where (mid.id is null or lot.id is null)");
                                            cadSQL.Append("  delete lot from tblLotesdeInventario lot left join tblLotesMovimientosDetalle lod on lod.idlote = lot.id where lod.id is null  ");
                                        }
                                    }
                                }
                            }
                        }
                        #endregion
                    }
                }

                #region Ejecuta
               
                // A movement captured by hand always runs the batch. An automatic movement is
                // refused with code 0 when the call comes from the capture screen and otherwise
                // runs the same batch.
                if (esMovimientoHechoDesdeLaCapturaDeMovimientos)
                {
                    serviciosBaseDatos.EjecutarAccionTablaPorQuery(st, cadSQL.ToString());
                }
                else
                {
                    if (esDesdeCapturaMovimientosInventarios)
                    {
                        throw new VelleLioException("No se pueden eliminar movimientos Automaticos, si requiere eliminarlo, eliminelo desde el Documento Origen.", 0);
                    }
                    serviciosBaseDatos.EjecutarAccionTablaPorQuery(st, cadSQL.ToString());
                }
                #endregion

                #region Grabar Bitacora
                if (miBeforeDelete != null)
                {
                    // The audit text combines the policy type key, the folio and the movement
                    // date. The month is written with the current culture's abbreviation in upper
                    // case.
                    string descripcion = "Se eliminó el Movimiento de Inventario,Tipo Poliza: " + miBeforeDelete.TipoPoliza.Clave + ", Folio :" + miBeforeDelete.Clave + " con fecha :" + miBeforeDelete.Fecha.ToString("dd/MMM/yyyy").ToUpper();
                    Bitacora bitacora = new Bitacora
                    {
                        Catalogo = "MovimientoInventario",
                        Fecha = DateTime.Now,
                        Descripcion = descripcion,
                        IdEmpresa = miBeforeDelete.Empresa.Id,
                        NombreEmpresa = miBeforeDelete.Empresa.Nombre,
                        IdSucursal = miBeforeDelete.Sucursal.Id,
                        NombreSucursal = miBeforeDelete.Sucursal.Nombre,
                        IdUsuario = int.Parse(sm.idUsuario.ToString()),
                        NombreUsuario = sm.nombreUsuario.ToString(),
                        TipoMovimiento = EnumTipoMovimiento.Baja
                    };
                    serviciosBitacora.GrabarBitacora(bitacora, sm.cadenaConexion.ToString(), true);
                }
                #endregion
                #endregion

                #region Regeneracion Automatica KArdex
                // Evicting the reloaded entity detaches it from the session, so a later flush does
                // not try to write back a movement whose rows the batch removed.
                NHibernate.ISession session = VelleLio.Base.Data.NHibernateHelper.Instance.GetSessionFrom(sm.currentDataBase.ToString());
                session.Evict(mi);
                mi = null;
                // The dates are compared to the minute, and at least one full day must have
                // passed. For example, a cancellation date 30 hours back gives Days 1 and
                // continues, while one 10 hours back gives Days 0 and skips. The snapshot must
                // also have no earlier cancellation date.
                if (fechaCancelado.ToString("dd/MM/yyyy HH:mm") != DateTime.Now.ToString("dd/MM/yyyy HH:mm"))
                {
                    TimeSpan diffResult = DateTime.Now - fechaCancelado;
                    if (diffResult.Days > 0)
                    {
                        if (miBeforeDelete.FechaCancelado == null)
                        {
                            if (VerificaRegenerarAutomatico(miBeforeDelete))
                            {
                                // The snapshot is passed here because mi has already been cleared.
                                RegeneracionAutomaticadeKardex(miBeforeDelete, true);
                            }
                        }
                    }
                }
            
                miBeforeDelete = null;
                #endregion
            }
            else
            {
                // Without record deletion, only the movement and the cancellation date are
                // forwarded. All the approval and source flags are ignored on this path.
                CancelarMovimientoInventarioNueva(mi, fechaCancelado);
            }

        }
        /// <summary>
        /// Returns true when the first detail line is linked to a sale and RegenerarAutKardexVenta
        /// is true, or is linked to a purchase and RegenerarAutKardexCompra is true. Both settings
        /// are read every time.
        /// </summary>
        private bool VerificaRegenerarAutomatico(MovimientoInventario miObject)
        {
           IServiciosConfiguracionGlobal serviciosConfiguracionGlobal;
            bool CancelarMovimiento = false;
            bool esInventarioDeVentas = false;
            bool esInventarioDeCompras = false;
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();

            serviciosConfiguracionGlobal = ctx.GetObject("ServiciosConfiguracionGlobal") as IServiciosConfiguracionGlobal;

           

            // A movement with no detail lines counts as neither sale nor purchase, so the result
            // is false.
            if (miObject.MovimientosDetalle.Count > 0)
            {
                esInventarioDeVentas = !(miObject.MovimientosDetalle[0].ComprobanteVentaDetalle == null);
                esInventarioDeCompras = !(miObject.MovimientosDetalle[0].ComprobanteCompraDetalle == null);
            }

            ConfiguracionGlobal ConfigAutoKardexVenta = serviciosConfiguracionGlobal.ObtenerCampoValorByCampo(miObject.Empresa.Id, miObject.Sucursal.Id, "RegenerarAutKardexVenta");
            // Convert.ToBoolean treats a null string as false, accepts "true" or "false" in any
            // letter case, and throws FormatException for any other text.
            if (Convert.ToBoolean(ConfigAutoKardexVenta.Valor) && esInventarioDeVentas)
            {
                CancelarMovimiento = true;
            }
            ConfiguracionGlobal ConfigAutoKardexCompra = serviciosConfiguracionGlobal.ObtenerCampoValorByCampo(miObject.Empresa.Id, miObject.Sucursal.Id, "RegenerarAutKardexCompra");
            if (Convert.ToBoolean(ConfigAutoKardexCompra.Valor) && esInventarioDeCompras)
            {
                CancelarMovimiento = true;
            }

            return CancelarMovimiento;
        }
    }
}
