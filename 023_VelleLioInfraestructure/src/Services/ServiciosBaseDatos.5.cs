/*
 * Partial class of database service methods that build SQL text and run it with SqlClient, plus
 * one ODBC call, either on a connection string or inside a SqlTransaction supplied by the caller.
 * The largest piece cancels sales documents whose validity hours have run out.
 * ObtenerComprobantesCancelarPorFinDeVigencia picks those documents, and
 * CancelarFacturasEnAutomatico runs one batch per document that marks it cancelled, optionally
 * zeroes its amounts, and removes its inventory movement and costing rows. The other methods read
 * rows into DataTables or scalars, or write through the ExecuteNonQuery overloads or the _DAO
 * member. Methods given a SqlTransaction leave commit to the caller, while those that open their
 * own connection commit before closing it.
 */
using System;
using VelleLio.Base.Data;
using System.Linq;
using System.Data;
using System.Data.Odbc;
using VelleLio.Base.Security;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using VelleLio.Base.View;
using System.ServiceModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using NHibernate.Util;
using System.Web;
using log4net;
using Spring.Context;
using log4net.Config;

namespace VelleLio.Infraestructure.Services
{
    public partial class ServiciosBaseDatos : IServiciosBaseDatos
    {
        /// <summary>
        /// Runs unattended. It takes the expired documents as (id, flag) rows and sends one SQL
        /// batch per document through _DAO.ExecuteNonQuery on the same connection string. The flag
        /// picks between zeroing all amounts and keeping them.
        /// </summary>
        public void CancelarFacturasEnAutomatico(string cadenaConexion)
        {
            try
            {
                DataTable dtComprobantes = ObtenerComprobantesCancelarPorFinDeVigencia(cadenaConexion);
                // A null table means the validity column is missing from the schema, and an empty
                // table means nothing has expired. In both cases no batch runs.
                if (dtComprobantes != null && dtComprobantes.Rows.Count > 0)
                {
                    foreach (DataRow row in dtComprobantes.Rows)
                    {
                        // This is an unboxing cast, so it succeeds only when the id column arrives
                        // as Int64. An Int32 value would throw InvalidCastException.
                        long id = (long)row[0];
                        // Comes from isnull(tcv.alCancelarDejarCantidades,0), so a null flag reads
                        // as false. That takes the branch that zeroes everything.
                        bool alCancelarDejarCantidades = (bool)(row[1]);
                        if (alCancelarDejarCantidades == false)
                        {
                            // The order of the batch matters. It first stamps the header as
                            // cancelled and zeroes header totals, detail quantities and amounts,
                            // tax amounts and payments. Only then does it find the inventory
                            // movement through the detail join, while those rows still exist. The
                            // ids of that movement's costing rows are copied into ##tempAC before
                            // deletion, so that identified articles pointing at them and other
                            // costing rows whose idAfecta refers to them can be cleared. After
                            // that it deletes from child to parent: costing, movement detail,
                            // movement. If no movement is found, @idMovimientoInventario is null
                            // and every mi.id filter matches nothing.
                            string query = string.Format(
                                           @"
                                               declare @idMovimientoInventario as bigint;
                                               update doc
                                               set doc.SubtotalAntesDesglose = 0,
	                                                 doc.TotalIvaAntesDesglose = 0,
                                                   doc.totalcomprobante = 0,
	                                                 doc.fechaCancelacion = GETDATE(),
	                                                 doc.horaCancelacion = GETDATE(),
                                                   doc.estado = 0,
                                                   doc.observacionesCancelacion = 'Cancelado Fin Vigencia'
                                               from tblDocumentosVentasEmitidos doc
                                               where doc.id = {0}

                                               update det
                                               set det.cantidad1 = 0,
	                                               det.cantidad2 = 0,
	                                               det.descuentoGlobalProrrateado = 0,
	                                               det.descuentoUnidadMedidaTotal = 0,
	                                               det.subtotal = 0,
	                                               det.precioBaseantesIva = 0,
	                                               det.subTotalAntesIva = 0,
	                                               det.total = 0
                                               from tblDocumentosVentasEmitidosDetalle det
                                               where det.idDocumentoVentaEmitido = {0}
 
                                               update imp 
                                               set imp.importe = 0
                                               from tblDocumentosVentasEmitidosDetalleImpuestos imp
                                               inner join tblDocumentosVentasEmitidosDetalle det
                                               on det.id = imp.idDocumentoVentaEmitidoDetalle
                                               inner join tblDocumentosVentasEmitidos doc
                                               on doc.id = det.idDocumentoVentaEmitido
                                               where doc.id = {0}

                                               update pago
                                               set importe = 0
                                               from tblDocumentosVentasEmitidosPagos pago
                                               inner join tblDocumentosVentasEmitidos doc
                                               on doc.id = pago.idDocumentoVentaEmitido
                                               where doc.id = {0}

                                               set @idMovimientoInventario = (Select top 1 mii.id from tblMovimientosInventarios mii with(nolock) inner join tblMovimientosInventariosDetalle midd with(nolock) on midd.idMovimiento = mii.id inner join tblDocumentosVentasEmitidosDetalle ved with(nolock) on ved.id = midd.idComprobanteVentaDetalle inner join tblDocumentosVentasEmitidos vta with(nolock) on vta.id = ved.idDocumentoVentaEmitido where vta.id = {0})

                                               select ac.id as idArticuloCosteo into ##tempAC from tblMovimientosInventarios mi with(nolock) 
                                               inner join tblMovimientosInventariosDetalle mid with(nolock) on mid.idMovimiento = mi.id
                                               inner join tblArticuloCosteo ac with(nolock) on ac.idMovimientoInventarioDetalle = mid.id
                                               where mi.id = @idMovimientoInventario

                                               update aid  set fechaSalida = null, idArticuloCosteoSalida = null, idMovimientoInventarioDetalleSalida = null
		                                                                   from tblArticuloCosteo ac with(nolock)
                                               inner join tblMovimientosInventariosDetalle mid with(nolock) on mid.id = ac.idMovimientoInventarioDetalle
	                                                                               inner join tblMovimientosInventarios mi with(nolock) on mi.id = mid.idMovimiento
		                                                                           inner join tblArticuloIdentificado aid with(nolock) on aid.idArticuloCosteoSalida = ac.id
                                               where mi.id = @idMovimientoInventario

                                               update ac set idAfecta = null from tblArticuloCosteo ac
                                               inner join ##tempAC TAC on tac.idArticuloCosteo = ac.idAfecta
                                               where tac.idArticuloCosteo = ac.idAfecta

                                               drop table ##tempAC

                                               delete ac from tblMovimientosInventarios mi
                                               inner join tblMovimientosInventariosDetalle mid on mid.idMovimiento = mi.id
                                               inner join tblArticuloCosteo ac on ac.idMovimientoInventarioDetalle = mid.id
                                               where mi.id = @idMovimientoInventario

                                               delete mid from tblMovimientosInventarios mi
                                               inner join tblMovimientosInventariosDetalle mid on mid.idMovimiento = mi.id
                                               where mi.id = @idMovimientoInventario

                                               delete mi from tblMovimientosInventarios mi
                                               where mi.id = @idMovimientoInventario ", id);
                            // The id is formatted into the SQL as a number. An exception on one
                            // document leaves the remaining rows of the table unprocessed.
                            this._DAO.ExecuteNonQuery(cadenaConexion, query);
                        }
                        else
                        {
                            // Keeps quantities and amounts on the document and only stamps the
                            // cancellation fields and the 'Cancelado Fin Vigencia' note. The
                            // inventory undo runs in the same order as the other branch.
                            string query = string.Format(
                                           @"
                                               declare @idMovimientoInventario as bigint;
                                               update doc
                                               set doc.fechaCancelacion = GETDATE(),
	                                                 doc.horaCancelacion = GETDATE(),
                                                   doc.estado = 0,
                                                   doc.observacionesCancelacion = 'Cancelado Fin Vigencia'
                                               from tblDocumentosVentasEmitidos doc
                                               where doc.id = {0}

                                               set @idMovimientoInventario = (Select top 1 mii.id from tblMovimientosInventarios mii inner join tblMovimientosInventariosDetalle midd on midd.idMovimiento = mii.id inner join tblDocumentosVentasEmitidosDetalle ved on ved.id = midd.idComprobanteVentaDetalle inner join tblDocumentosVentasEmitidos vta on vta.id = ved.idDocumentoVentaEmitido where vta.id = {0})

                                               select ac.id as idArticuloCosteo into ##tempAC from tblMovimientosInventarios mi with(nolock) 
                                               inner join tblMovimientosInventariosDetalle mid with(nolock)  on mid.idMovimiento = mi.id
                                               inner join tblArticuloCosteo ac with(nolock) on ac.idMovimientoInventarioDetalle = mid.id
                                               where mi.id = @idMovimientoInventario

                                               update aid  set fechaSalida = null, idArticuloCosteoSalida = null, idMovimientoInventarioDetalleSalida = null
		                                                                   from tblArticuloCosteo ac with(nolock)
                                               inner join tblMovimientosInventariosDetalle mid with(nolock) on mid.id = ac.idMovimientoInventarioDetalle
	                                                                               inner join tblMovimientosInventarios mi with(nolock) on mi.id = mid.idMovimiento
		                                                                           inner join tblArticuloIdentificado aid with(nolock) on aid.idArticuloCosteoSalida = ac.id
                                               where mi.id = @idMovimientoInventario

                                               update ac set idAfecta = null from tblArticuloCosteo ac
                                               inner join ##tempAC TAC on tac.idArticuloCosteo = ac.idAfecta
                                               where tac.idArticuloCosteo = ac.idAfecta

                                               drop table ##tempAC

                                               delete ac from tblMovimientosInventarios mi with(nolock) 
                                               inner join tblMovimientosInventariosDetalle mid with(nolock) on mid.idMovimiento = mi.id
                                               inner join tblArticuloCosteo ac with(nolock) on ac.idMovimientoInventarioDetalle = mid.id
                                               where mi.id = @idMovimientoInventario

                                               delete mid from tblMovimientosInventarios mi with(nolock) 
                                               inner join tblMovimientosInventariosDetalle mid with(nolock) on mid.idMovimiento = mi.id
                                               where mi.id = @idMovimientoInventario

                                               delete mi from tblMovimientosInventarios mi
                                               where mi.id = @idMovimientoInventario ", id);
                            this._DAO.ExecuteNonQuery(cadenaConexion, query);
                        }
                    }

                }
            }
            catch (Exception err)
            {
                // Rethrows to the caller, so the loop stops at the first failing document.
                throw err;
            }
        }

        /// <summary>
        /// Returns open quotation or order style documents (idComprobanteTipo 2 or 3) that are not
        /// cancelled, for one company and branch. Columns are unnamed and must be read by position.
        /// The fifth column (zero-based) is the hours left, the last is the total delivered
        /// quantity (0 when there are no details), and cliente Clave and Nombre come before it.
        /// </summary>
        public DataTable ObtenerPedidosCotizacionesVigentes(int idEmpresa, int idSucursal, string cadenaConexion, int tipo)
        {
            string query = "";
            // With tipo 1, a document qualifies while its validity has not run out and no other
            // document in the same company and branch was copied from it by type, serie and folio.
            // Example: horasVigencia 48 and 30 hours elapsed gives 48 - 30 = 18, which is above 0,
            // so the row is kept with 18 as its hours-left value.
            if (tipo == 1)
            {
                query = string.Format(
                        @" select
                                        doc.id,
                                        doc.fechaEmision,
                                        doc.idDocumentoVenta,
                                        isnull(doc.serie,''),
                                        doc.folio,
                                        (tcv.horasVigencia - cast(DATEDIFF(hour, doc.fechaemision, getdate()) as int)),
                                        tcv.nombre,
                                        doc.totalComprobante,
                                        doc.idCliente,
                                        doc.solicitarAutorizacionFacturar,
                                        cli.Clave,
                                        cli.Nombre,
                                        ISNULL((select sum(det2.cantidadEntregada) from tblDocumentosVentasEmitidosDetalle det2 with(nolock) where det2.idDocumentoVentaEmitido = doc.id),0)
                                        from tblDocumentosVentasEmitidos doc  with(nolock) 
                                        inner join tblTiposComprobantesVentas tcv with(nolock) 
                                        on tcv.id = doc.idDocumentoVenta
                                        inner join tblclientes cli with(nolock) on cli.id = doc.idcliente
                                        where (tcv.horasVigencia - cast(DATEDIFF(hour, doc.fechaemision, getdate()) as int))  > 0
                                        and doc.idEmpresa = {0}
                                        and doc.idSucursal = {1}
                                        and doc.fechaCancelacion is null
                                        and isnull(tcv.horasVigencia,0) >0
                                        and (tcv.idComprobanteTipo = 2 or tcv.idComprobanteTipo = 3)
                                        and not exists(select id from tblDocumentosVentasEmitidos e with(nolock) where e.idEmpresa= doc.idEmpresa and e.idSucursal = doc.idSucursal and e.idTipoComprobanteCopia = doc.idDocumentoVenta and e.serieDocumentoCopia = doc.serie and e.folioDocumentoCopia = doc.folio) order by doc.serie desc, doc.folio desc", idEmpresa, idSucursal);
            }
            else
            {
                query = string.Format(@"  select
                                        doc.id,
                                        doc.fechaEmision,
                                        doc.idDocumentoVenta,
                                        isnull(doc.serie,''),
                                        doc.folio,
                                        (tcv.horasVigencia - cast(DATEDIFF(hour, doc.fechaemision, getdate()) as int)),
                                        tcv.nombre,
                                        doc.totalComprobante,
                                        doc.idCliente,
                                        doc.solicitarAutorizacionFacturar,
                                        cli.Clave,
                                        cli.Nombre,
                                        ISNULL((select sum(det2.cantidadEntregada) from tblDocumentosVentasEmitidosDetalle det2 with(nolock) where det2.idDocumentoVentaEmitido = doc.id),0)
                                        from tblDocumentosVentasEmitidos doc with(nolock) 
                                        inner join tblTiposComprobantesVentas tcv with(nolock) 
                                        on tcv.id = doc.idDocumentoVenta
                                        inner join tblclientes cli with(nolock) on cli.id = doc.idcliente
                                        where doc.idEmpresa = {0}
                                        and doc.idSucursal = {1}
                                        and doc.fechaCancelacion is null  
                                        and (tcv.idComprobanteTipo = 2 or tcv.idComprobanteTipo = 3)
                                        and (select sum(det.cantidad1- det.cantidadEntregada) from tblDocumentosVentasEmitidosDetalle det with(nolock) where det.idDocumentoVentaEmitido = doc.id) >0"
                                        , idEmpresa, idSucursal);
            }
            DataTable dtComprobantes = new DataTable("tabla");
            // Load reads the whole reader into the table before the connection is closed, so the
            // returned DataTable does not depend on the connection.
            SqlConnection con = new SqlConnection(cadenaConexion);
            SqlCommand cmd = new SqlCommand(query, con);
            cmd.CommandTimeout = 900000;
            con.Open();
            dtComprobantes.Load(cmd.ExecuteReader());
            cmd.Dispose();
            con.Close();
            return dtComprobantes;
        }

        /// <summary>
        /// Returns the (id, alCancelarDejarCantidades) rows that CancelarFacturasEnAutomatico
        /// expects, or null when the horasVigencia column does not exist. Unlike the tipo 1 query
        /// above, this one is not limited to a company or branch, and neither is its copy check.
        /// </summary>
        public DataTable ObtenerComprobantesCancelarPorFinDeVigencia(string cadenaConexion)
        {
            try
            {
                //verificar si la base tiene la tabla del campo para que no truene
                SqlConnection con = new SqlConnection(cadenaConexion);
                // INFORMATION_SCHEMA.COLUMNS has one row per matching column, so the scalar is
                // non-null only when the column exists.
                SqlCommand cmd = new SqlCommand("select * FROM INFORMATION_SCHEMA.COLUMNS AS c1 where c1.column_name = 'horasVigencia' and c1.table_name = 'tblTiposComprobantesVentas'", con);
                cmd.CommandTimeout = 900000;
                con.Open();
                // ExecuteScalar returns null when the query yields no rows, and that null is what
                // the check below tests.
                object columnaVigencia = cmd.ExecuteScalar();
                cmd.Dispose();
                con.Close();
                if (columnaVigencia != null)
                {
                    // A document expires once elapsed hours reach horasVigencia. Example:
                    // horasVigencia 24 and DATEDIFF 24 gives 24 >= 24, so it is selected.
                    // DATEDIFF(hour, ...) counts hour boundaries crossed, not full hours, so 10:59
                    // to 11:01 already counts as 1. Types with null or 0 hours never expire, and
                    // documents already copied into another are skipped.
                    string query = @"select
                         doc.id, isnull(tcv.alCancelarDejarCantidades,0)
                      from tblDocumentosVentasEmitidos doc WITH(NOLOCK)
                      inner join tblTiposComprobantesVentas tcv WITH(NOLOCK)
                      on tcv.id = doc.idDocumentoVenta
                      where cast(DATEDIFF(hour, doc.fechaemision, getdate()) as int) >= tcv.horasVigencia
                      and doc.fechaCancelacion is null
                      and isnull(tcv.horasVigencia,0) >0
                      and (tcv.idComprobanteTipo = 2 or tcv.idComprobanteTipo = 3)
                      and not exists(select id from tblDocumentosVentasEmitidos e  WITH(NOLOCK) where e.idTipoComprobanteCopia = doc.idDocumentoVenta and e.serieDocumentoCopia = doc.serie and e.folioDocumentoCopia = doc.folio)";
                    DataTable dtComprobantes = new DataTable("tabla");
                    SqlConnection con1 = new SqlConnection(cadenaConexion);
                    SqlCommand cmd1 = new SqlCommand(query, con1);
                    cmd1.CommandTimeout = 900000;
                    con1.Open();
                    dtComprobantes.Load(cmd1.ExecuteReader());
                    cmd1.Dispose();
                    con1.Close();
                    return dtComprobantes;
                }
                else
                {
                    // Null here tells the caller the schema lacks the column. It is not the same
                    // as an empty result.
                    return null;
                }
                
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        /// <summary>
        /// Looks up an article id inside the caller's transaction by matching the text against
        /// clave, codigosExtras or codigoEspecialProveedor. It returns 0 when nothing matches or
        /// anything fails.
        /// </summary>
        public long BuscarIdArticulo(int idEmpresa, int idSucursal, string clave, SqlTransaction sqlTrans)
        {
            try
            {
                SqlCommand cmd = sqlTrans.Connection.CreateCommand();
                cmd.Transaction = sqlTrans;
                // Company and branch are formatted in as numbers, and the text code goes in as a
                // parameter. TOP 1 without ORDER BY leaves the choice open when several articles
                // share the code.
                cmd.CommandText = string.Format("select top 1 isnull(id,0) from tblarticulos with(nolock) where idEmpresa = {0} and idsucursal = {1} and (clave = @clave or codigosExtras = @clave or codigoEspecialProveedor = @clave)",idEmpresa, idSucursal);
                cmd.Parameters.AddWithValue("@clave", clave ?? string.Empty);
                object scalar = cmd.ExecuteScalar();           
                // With no matching row, ExecuteScalar returns null and this cast throws. The catch
                // below turns that into 0, and it does the same for a non-Int64 id.
                return ((Int64)(scalar));
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Returns sales documents with an authorised credit note not yet generated, of document
        /// type clave 30 or 31, for one company and branch within a date range. Both ends of the
        /// range are inclusive and time of day is ignored. idVenta above 0 narrows the result to
        /// that one document.
        /// </summary>
        public DataTable ObtenerNotasCreditoAutorizadas(int idEmpresa, int idSucursal, DateTime fechaInicio, DateTime fechaFin, string conn, Int64 idVenta = 0)
        {
            // The CXC subqueries match movement lines, excluding cancelled ones, to the document
            // by serie and folio, either as the affected document or as the line's own document.
            // The saldo column is cargos minus abonos. Example: cargos 1000 and abonos 400 give
            // saldo 600, which passes the > 0 test. A document also needs abonos above 0. DISTINCT
            // collapses the one-row-per-detail produced by the join with details and articles.
            string queryBase = @"select 
                       distinct ven.id, 
                       ven.Serie, 
                       ven.Folio, 
                       ven.FechaEmision, 
                       cliente.Clave,
                       cliente.nombre,
                       isnull((select sum(isnull(mcdet.importeCargo,0)) from tblMovimientosCXC mcxc with(nolock) inner join tblMovimientosCXCDetalle mcdet with(nolock) on mcdet.idMovimientoCXC = mcxc.id where mcdet.fechaCancelacion is null  and (mcdet.docuAfectaSerie = ven.Serie and mcdet.docuAfectaNumero = ven.Folio or mcdet.docuSerie = ven.Serie and mcdet.docuNumero = ven.Folio )),0) as cargo,
                       isnull((select sum(isnull(mcdet.importeCargo,0)) - sum(isnull(mcdet.importeAbono,0)) from tblMovimientosCXC mcxc  with(nolock) inner join tblMovimientosCXCDetalle mcdet with(nolock) on mcdet.idMovimientoCXC = mcxc.id where mcdet.fechaCancelacion is null  and (mcdet.docuAfectaSerie = ven.Serie and mcdet.docuAfectaNumero = ven.Folio or mcdet.docuSerie = ven.Serie and mcdet.docuNumero = ven.Folio )),0) as saldo
                       from tblDocumentosVentasEmitidosDetalle det with(nolock) inner join tblDocumentosVentasEmitidos ven with(nolock)  
                       on ven.id = det.idDocumentoVentaEmitido inner join tblTiposComprobantesVentas tdv with(nolock)  
	                     on tdv.id = ven.idDocumentoVenta inner join tblTiposDocumentos td with(nolock)  
	                     on td.id = tdv.idComprobanteTipo inner join tblClientes cliente with(nolock) 
	                     on cliente.id = ven.idCliente inner join tblarticulos articulo  with(nolock) 
	                     on articulo.id = det.idArticulo
	                     where 
                       --det.porcentajeDescuentoPrometio > 0 and det.porcentajeDescuentoPrometio > det.descuentoUnidadMedida1
                       ven.notaCreditoAutorizada = 1 and ven.notaCreditoAutorizadaGenerada = 0
	                     and (td.clave = 30 or td.clave = 31)
	                     and  isnull((select sum(isnull(mcdet.importeCargo,0)) - sum(isnull(mcdet.importeAbono,0)) from tblMovimientosCXC mcxc with(nolock) inner join tblMovimientosCXCDetalle mcdet with(nolock) on mcdet.idMovimientoCXC = mcxc.id where mcdet.fechaCancelacion is null  and (mcdet.docuAfectaSerie = ven.Serie and mcdet.docuAfectaNumero = ven.Folio or mcdet.docuSerie = ven.Serie and mcdet.docuNumero = ven.Folio )),0) > 0 
	                     and  isnull((select sum(isnull(mcdet.importeAbono,0)) from tblMovimientosCXC mcxc with(nolock) inner join tblMovimientosCXCDetalle mcdet with(nolock) on mcdet.idMovimientoCXC = mcxc.id where mcdet.fechaCancelacion is null  and (mcdet.docuAfectaSerie = ven.Serie and mcdet.docuAfectaNumero = ven.Folio or mcdet.docuSerie = ven.Serie and mcdet.docuNumero = ven.Folio )),0) > 0
	                     and ven.idEmpresa = " + idEmpresa + " and ven.idSucursal = " + idSucursal +
	                       "  and CONVERT(varchar,ven.fechaEmision,112) between '" + fechaInicio.ToString("yyyyMMdd") +
	                       "' and '" + fechaFin.ToString("yyyyMMdd") + "' " + (idVenta > 0 ? " and ven.id = " + idVenta : " ") + " order by ven.id asc ";
            DataTable dtComprobantes = new DataTable("tabla");
            SqlConnection con = new SqlConnection(conn);
            SqlCommand cmd = new SqlCommand(queryBase, con);
            cmd.CommandTimeout = 900000;
            con.Open();
            dtComprobantes.Load(cmd.ExecuteReader());
            cmd.Dispose();
            con.Close();
            return dtComprobantes;
        }

        /// <summary>
        /// Reads one currency row inside the caller's transaction. The table is empty when the id
        /// does not exist. No CommandTimeout is set, so the provider default applies.
        /// </summary>
        public DataTable ObtenerMonedaParaFactura(int idMoneda, SqlTransaction sqlTrans)
        {
            SqlCommand cmd = sqlTrans.Connection.CreateCommand();
            cmd.Transaction = sqlTrans;
            cmd.CommandText = string.Format("select Id,TipoMoneda,LeyendaCentavos,NombrePlural,Idioma,ClaveEstandarMoneda,Nombre,Nombresingular from tblmonedas with(nolock) where id = {0}", idMoneda);
            DataTable dtComprobantes = new DataTable("tabla");
            dtComprobantes.Load(cmd.ExecuteReader());
            cmd.Dispose();
            return dtComprobantes;
        }

        /// <summary>
        /// Reads esRetencionDevolucionGobierno for one article inside the caller's transaction. A
        /// database null gives false.
        /// </summary>
        public bool EsArticuloRetencion(long idArticulo, SqlTransaction sqlTrans)
        {
            try
            {
                bool retencion = false;
                SqlCommand cmd = sqlTrans.Connection.CreateCommand();
                cmd.Transaction = sqlTrans;
                cmd.CommandText = string.Format("select esRetencionDevolucionGobierno from tblArticulos with(nolock) where id = {0}", idArticulo);
                object scalar = cmd.ExecuteScalar();
                // When the article does not exist, scalar is null rather than DBNull, so the cast
                // throws and the catch returns false. Any other failure also reads as false.
                retencion = scalar != DBNull.Value ? (bool)(scalar) : false;
                return retencion;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Same pattern as EsArticuloRetencion, but it reads apareceEnTotales. A missing row, a
        /// null or an error all return false.
        /// </summary>
        public bool MostrarArticuloRetencion(long idArticulo, SqlTransaction sqlTrans)
        {
            try
            {
                bool retencion = false;
                SqlCommand cmd = sqlTrans.Connection.CreateCommand();
                cmd.Transaction = sqlTrans;
                cmd.CommandText = string.Format("select apareceEnTotales from tblArticulos with(nolock) where id = {0}", idArticulo);
                object scalar = cmd.ExecuteScalar();
                retencion = scalar != DBNull.Value ? (bool)(scalar) : false;
                return retencion;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Clears mostrarConsejoDiario for one user in its own connection and transaction,
        /// committed before the using block disposes the connection.
        /// </summary>
        public void NoMostrarConsejoUsuario(string conn, int idUsuario)
        {
            using (SqlConnection conexion = new SqlConnection(conn))
            {
                conexion.Open();
                SqlTransaction tran = conexion.BeginTransaction();
                SqlCommand cmd = conexion.CreateCommand();
                cmd.Connection = conexion;
                cmd.CommandType = CommandType.Text;
                cmd.CommandTimeout = 900000;
                cmd.CommandText = string.Format("update tblUsuarios set mostrarConsejoDiario = 0 where id = {0}", idUsuario);
                cmd.Transaction = tran;
                cmd.ExecuteNonQuery();
                cmd.Transaction.Commit();
            }
        }

        /// <summary>
        /// Returns the newest GPS row (by fechaHora) whose nombre equals the given text, with at
        /// most one row. A null argument is searched as an empty string, and the table is empty
        /// when nothing matches.
        /// </summary>
        public DataTable ObtenerUltimaUbicacion(string conn, string numCel)
        {
            DataTable dt = new DataTable("tabla");
            SqlConnection con = new SqlConnection(conn);
            SqlCommand cmd = new SqlCommand("select top 1 nombre, latitud, longitud, velocidad, fechaHora from tblDispositivosGPS with(nolock) where nombre = @nombre order by fechaHora desc", con);
            cmd.Parameters.AddWithValue("@nombre", numCel ?? string.Empty);
            cmd.CommandTimeout = 900000;
            con.Open();
            dt.Load(cmd.ExecuteReader());
            cmd.Dispose();
            con.Close();
            return dt;
        }

        /// <summary>
        /// Joins the first column of every row from _DAO.ObtenerIdsEmpresas with commas. Example:
        /// rows 1, 3 and 7 build "1,3,7," and the trailing comma is then cut, giving "1,3,7". No
        /// rows gives an empty string.
        /// </summary>
        public string ObtenerIdsEmpresas(string conn)
        {
            DataTable ids = _DAO.ObtenerIdsEmpresas(conn);
            string idsConsulta = string.Empty;
            foreach (DataRow idEmpresa in ids.Rows)
            {
                idsConsulta += idEmpresa[0].ToString() + ",";
            }
            if (!string.IsNullOrEmpty(idsConsulta))
                idsConsulta = idsConsulta.Substring(0, idsConsulta.Length - 1);

            return idsConsulta;
        }

        /// <summary>
        /// Returns the saved login for an ip as a four-element array in the order usuario,
        /// contrasena, idEmpresa, idSucursal, taken from the first row. contrasena is returned as
        /// stored, after EncryptionHelper.Base64Encode was applied when it was saved. A null table
        /// or no rows gives an empty array.
        /// </summary>
        public string[] ObtenerUltimoUsuarioLogin(string conn, string ip)
        {
            DataTable dt = _DAO.ObtenerUltimoUsuarioLogin(conn, ip);
            if (dt == null) return new string[] { };
            if (dt.Rows.Count == 0) return new string[] { };
            if (dt.Rows.Count > 0)
            {
                return new string[] { dt.Rows[0]["usuario"].ToString(), dt.Rows[0]["contrasena"].ToString(), dt.Rows[0]["idEmpresa"].ToString(), dt.Rows[0]["idSucursal"].ToString() };
            }
            return new string[] { };
        }

        /// <summary>
        /// True when _DAO returns at least one saved row for the ip. GrabarUltimoUsuarioLogin uses
        /// this to decide whether to insert.
        /// </summary>
        public bool ExisteUltimoUsuarioLogin(string conn, string ip)
        {
            DataTable dt = _DAO.ObtenerUltimoUsuarioLogin(conn, ip);
            if (dt.Rows.Count == 0) return false;
            return true;
        }

        /// <summary>
        /// Returns a one-element array holding the branch's baja value as text. No row gives an
        /// empty string, and so does a database null, since DBNull.ToString() is empty. The
        /// transaction is never committed, and disposing the connection ends it, which leaves this
        /// read-only query unaffected.
        /// </summary>
        public string[] ObtenerSucursalSQL(int idSucursal, string conn)
        {
            string sucursalBaja = string.Empty;
            using (SqlConnection conexion = new SqlConnection(conn))
            {
                conexion.Open();
                SqlTransaction tran = conexion.BeginTransaction();
                SqlCommand cmd = conexion.CreateCommand();
                cmd.Connection = conexion;
                cmd.CommandType = CommandType.Text;
                cmd.CommandTimeout = 900000;
                cmd.CommandText = string.Format("select baja from tblSucursales with(nolock) where id = {0}", idSucursal);
                cmd.Transaction = tran;
                object scalar = cmd.ExecuteScalar();
                if (scalar != null)
                    sucursalBaja = (scalar.ToString());
            }
            return new string[] { sucursalBaja};
        }

        /// <summary>
        /// Saves a login for an ip only the first time. If a row already exists for that ip,
        /// nothing is updated, so later logins keep the first saved values.
        /// </summary>
        public void GrabarUltimoUsuarioLogin(string conn, string ip, string usuario, string contrasena, int empresa, int sucursal)
        {
            if (!ExisteUltimoUsuarioLogin(conn, ip))
            {
                //se guarda el usuario
                contrasena = EncryptionHelper.Base64Encode(contrasena);

                // Creates tblUsuariosIp when it does not exist, so the insert below has a table to
                // write to.
                string queryCreate = "IF NOT EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[tblUsuariosIp]') AND type in (N'U')) BEGIN EXEC dbo.sp_executesql @statement = N' CREATE TABLE [dbo].[tblUsuariosIp]( [ip] [varchar](50) NULL, [usuario] [varchar](100) NULL, [contrasena] [varchar](100) NULL, [idEmpresa] [int] NULL, [idSucursal] [int] NULL )' END;";
                _DAO.ExecuteNonQuery(conn, queryCreate);

                // Text values are quote-escaped by EscaparTexto and wrapped in quotes. Company and
                // branch ids are formatted as numbers.
                string query = string.Format("INSERT INTO tblUsuariosIp WITH (ROWLOCK) (ip,usuario,contrasena,idEmpresa,idSucursal)" +
                        "VALUES('{0}','{1}','{2}',{3},{4})",
                        EscaparTexto(ip), EscaparTexto(usuario), EscaparTexto(contrasena), empresa,sucursal);
                try
                {
                    _DAO.GrabarUltimoUsuarioLogin(conn, query);
                }
                catch (Exception err)
                {
                    // Insert errors are logged and not rethrown. The logger name comes from
                    // HttpContext.Current, so this path needs to run inside an HTTP request.
                    ILog log = LogManager.GetLogger(HttpContext.Current.Request.Url.ToString());
                    log.Error(err);
                }
            }
        }


        /// <summary>
        /// Reads EliminaRelacionesAnormales.sql from the application's base directory with
        /// LeerArchivo and runs it through EjecutarConsultaSql on sm.cadenaConexion.
        /// </summary>
        public void RepararRelacionesBaseDatos()
        {
            string mensajeError = "";

            /// 1. ELIMINAR REFERENCIAS A OTROS REGISTROS INEXISTENTES
            string sql = LeerArchivo(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "EliminaRelacionesAnormales.sql"));
            EjecutarConsultaSql(sm.cadenaConexion.ToString(), sql, out mensajeError);
        }

        /// <summary>
        /// True when the count returned by _DAO.ExisteRegistroTabla for the given SQL is above
        /// zero.
        /// </summary>
        public bool ExisteRegistroTabla(string sql, string cadenaConexion)
        {
            if (_DAO.ExisteRegistroTabla(sql, cadenaConexion) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Deletes a poliza's asientos inside the current NHibernateHelper transaction for
        /// currentDB, so the deletion commits or rolls back with the caller's unit of work.
        /// </summary>
        public void EliminarPolizaDetalle(int idPoliza, string currentDB)
        {
            SqlTransaction sqlTrans = NHibernateHelper.Instance.GetCurrentTransaction(currentDB);
            SqlCommand cmd = sqlTrans.Connection.CreateCommand();
            cmd.Transaction = sqlTrans;
            cmd.CommandText = "delete tblAsientosContablePoliza where idPolizaGenerar = " + idPoliza;
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Deletes the CXP detail lines of one purchase inside the current transaction.
        /// tipoComprobanteTipo 50 removes the 'C' (cargo) lines, and any other value, including the
        /// default 0, removes the 'A' lines.
        /// </summary>
        public void EliminarMovCXPDetalle(long idCompra, string currentDB, Int32 tipoComprobanteTipo = 0)
        {
            SqlTransaction sqlTrans = NHibernateHelper.Instance.GetCurrentTransaction(currentDB);
            SqlCommand cmd = sqlTrans.Connection.CreateCommand();
            cmd.Transaction = sqlTrans;
            cmd.CommandText = "delete tblMovimientosCXPDetalle where cargoAbono = " + (tipoComprobanteTipo == 50 ? "'C' " : "'A' ") + "and idCompra = " + idCompra;
            cmd.ExecuteNonQuery();
            cmd.Dispose();
        }

        /// <summary>
        /// Lists sessions with their company and branch. id and nombre each appear twice, so
        /// columns have to be read by position. Inner joins drop sessions whose company or branch
        /// row is missing.
        /// </summary>
        public DataTable ObtenerTodasSesiones(string conn)
        {
            return ObtenerDataTable(conn,
                " select sesion.id, sesion.idUsuario, sesion.nombreUsuario, sesion.ip, sesion.appComputerId, sesion.claveAcceso, emp.id, emp.nombre, sucursal.id, sucursal.nombre,sesion.horainiciosesion " +
                " from tblSesionesUsuarios sesion with(nolock) " +
                " inner join tblEmpresas emp with(nolock) on emp.id = sesion.idEmpresa " +
                " inner join tblSucursales sucursal with(nolock) on sucursal.id = sesion.idSucursal");
        }

        public void EnviarMensajeTodasSesiones(string mensaje, string conn)
        {
            // With no WHERE clause, every session row gets the same message, replacing any earlier
            // one. Quotes are doubled by EscaparTexto so the text fits inside the literal.
            ExecuteNonQuery(conn, string.Format("update tblSesionesUsuarios set mensaje = '{0}'",EscaparTexto(mensaje)), null);
        }

        /// <summary>
        /// A positive idUsuario removes that user's sessions. 0 or any negative value removes all
        /// sessions.
        /// </summary>
        public void EliminarSesionUSuario(int idUsuario, string conn)
        {
            if (idUsuario > 0)
            {
                ExecuteNonQuery(conn, "delete tblSesionesUsuarios where idUsuario = " + idUsuario, null);
            }
            else
            {
                ExecuteNonQuery(conn, "delete tblSesionesUsuarios", null);
            }
        }       

        /// <summary>
        /// Runs a statement on the caller's transaction and connection. It does not commit, roll
        /// back or dispose anything, so the caller owns the transaction's outcome.
        /// </summary>
        public void ExecuteNonQuery(string query, SqlTransaction sqlTrans)
        {
            SqlCommand cmd = sqlTrans.Connection.CreateCommand();
            cmd.Transaction = sqlTrans;
            cmd.CommandText = query;
            cmd.CommandTimeout = 900000;
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Opens a fresh connection for each call. When sqlTrans is null, as in every call in this
        /// class, it begins its own transaction and commits it after the statement. An exception
        /// before the commit leaves the transaction uncommitted when the using block disposes the
        /// connection.
        /// </summary>
        public void ExecuteNonQuery(string conn, string query, SqlTransaction sqlTrans = null)
        {
            using (SqlConnection conexion = new SqlConnection(conn))
            {
                conexion.Open();
                
                SqlTransaction tran = sqlTrans != null ? sqlTrans : conexion.BeginTransaction();
                SqlCommand cmd = conexion.CreateCommand();
                cmd.Connection = conexion;
                cmd.CommandType = CommandType.Text;
                cmd.CommandTimeout = 900000;
                cmd.CommandText = query;
                cmd.Transaction = tran;
                cmd.ExecuteNonQuery();

                if (sqlTrans == null)
                {
                    cmd.Transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Runs a statement against an Access .mdb file at rutaBD through the ODBC Access driver,
        /// with user Admin and an empty password. There is no transaction, so the statement takes
        /// effect when it runs.
        /// </summary>
        public void ExecuteNonQueryAccess(string rutaBD, string query)
        {
            using (OdbcConnection conexion = new OdbcConnection("Driver={Microsoft Access Driver (*.mdb)};Dbq=" + rutaBD + ";Uid=Admin;Pwd=;"))
            {
                conexion.Open();
                OdbcCommand cmd = conexion.CreateCommand();
                cmd.Connection = conexion;
                cmd.CommandType = CommandType.Text;
                cmd.CommandTimeout = 900000;
                cmd.CommandText = query;
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a '...' SQL literal, for example it's
        /// becomes it''s. A null value gives an empty string.
        /// </summary>
        private static string EscaparTexto(string valor)
        {
            return valor == null ? string.Empty : valor.Replace("'", "''");
        }
    }
}
