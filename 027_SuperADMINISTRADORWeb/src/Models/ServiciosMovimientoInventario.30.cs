/*
 * Removes the inventory movement created from a set of purchase details so the purchase can be
 * modified, and creates the inventory movement for one sale. The first method runs all its SQL
 * batches on one transaction taken from NHibernateHelper, in a fixed order: it unlinks costing
 * rows, detaches or deletes customs and serial-number links, deletes the movement's costing,
 * details and header, and then repairs lot records from the movement still held in memory. It then
 * writes a log entry and evicts the loaded movement from the NHibernate session. The second method
 * looks up a sale by its voucher key and asks the sale service to save its inventory movement.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Web.Controllers;
using SuperADMINISTRADOR.Web.Models;
using VelleLio.Base.Data;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Data;
using Spring.Context;
using Spring.Context.Support;
using System.Data;
using System.Data.SqlClient;
using NHibernate;
using SuperADMINISTRADOR.Web.Reports;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Models
{
    //Implementación de los servicios <T,K>.
    public partial class ServiciosMovimientoInventario : ServiciosBarraBotones<MovimientoInventario, int>, IServiciosMovimientoInventario
    {
        /// <summary>
        /// idsDetalleCompra is passed unchanged to the lookup that finds the movement, and only the
        /// first movement found is processed. If none is found, the method does nothing. The
        /// batches depend on each other: each one works on rows that a later batch deletes, and the
        /// lot repair at the end relies on the details read into memory before the deletes.
        /// </summary>
        public void ModificarCompraconEliminaciondeMovimientoInventarioPorDetalles(string idsDetalleCompra)
        {
            // Services are taken from the Spring context by name on every call rather than
            // injected, so the object names here must match the Spring configuration.
            IApplicationContext contexto = ContextRegistry.GetContext();

            IArticuloCosteoDAO _DAOArtCosteo = (IArticuloCosteoDAO)contexto.GetObject("ArticuloCosteoDAO");
            IServiciosBitacora _serviciosBitacora = (IServiciosBitacora)contexto.GetObject("ServiciosBitacora");
            IServiciosConfiguracionGlobal _serviciosConfiguracionGLobal = contexto.GetObject("ServiciosConfiguracionGlobal") as IServiciosConfiguracionGlobal;
            IServiciosUsuario sm2 = contexto.GetObject("ServiciosUsuario") as IServiciosUsuario;
            IServiciosLotesMovimientosDetalle _serviciosLotesMovimientosDetalle = contexto.GetObject("ServiciosLotesMovimientosDetalle") as IServiciosLotesMovimientosDetalle;
            IServiciosBaseDatos servicioBaseDatos = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");

            // Every query below passes this transaction, so the deletes and updates commit or roll
            // back together with whatever else the caller does on it.
            SqlTransaction miTransaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            MovimientoInventario movimientoInventario = new MovimientoInventario();
            MovimientoInventario movimientoInventarioCompara = new MovimientoInventario();
            IList<MovimientoInventario> listaMovimientoInventario = new List<MovimientoInventario>();
            // The lookup loads the details with the movement, and the later loops over
            // MovimientosDetalle depend on that. They still work after the SQL deletes because
            // they read these in-memory objects, not the database.
            listaMovimientoInventario = ObtenerMovimientoInventarioConDetallePorComprobanteCompraDetalleSQL(idsDetalleCompra);
            StringBuilder query = new StringBuilder();
            if (listaMovimientoInventario.Count > 0)
            {
                // Only element 0 is used. If the ids match details of more than one movement, the
                // others are left untouched.
                movimientoInventarioCompara = listaMovimientoInventario[0];//sacamos el movimiento de inventario original con sus detalles
                // The Clone result picks the entry or cancellation branch and supplies the log
                // text. movimientoInventarioCompara supplies the ids used in every WHERE clause.
                movimientoInventario = (MovimientoInventario)movimientoInventarioCompara.Clone();//hacemos la copia del movimiento de inventario
                //obtengo los pedimentos asignados de este movimiento de inventario
                List<string> pedimentosaEliminar = new List<string>();
                string queryConsultaPedimentosAsignados = string.Format(" select ifa.numeroPedimento from " +
                        "  tblMovimientosInventariosDetalle mid with(nolock)  " +
                        " inner join tblInformacionAduanera ifa with(nolock) " +
                        " on ifa.idMovimientoInventarioDetalle = mid.id " +
                        " inner join tblMovimientosInventarios mii with(nolock) on mii.id = mid.idMovimiento " +
                        " where  mii.id  =  {0} ",
                        movimientoInventarioCompara.Id);

                System.Data.DataTable pedimentosConsultados = servicioBaseDatos.ObtenerDataTable(miTransaccion, queryConsultaPedimentosAsignados);
                if (pedimentosConsultados.Rows.Count > 0)
                {
                    foreach (DataRow rownumeroPedimento in pedimentosConsultados.Rows)
                    {
                        pedimentosaEliminar.Add(rownumeroPedimento[0].ToString());
                    }
                }

                //* obtengo los pedimentosdetalle asignados de este movimiento de inventario
                List<string> pedimentosDetalleaEliminar = new List<string>();
                // The left join with isnull returns one value per customs row on this movement's
                // details. It returns 0 when that row has no detail row for the same detail. The
                // list is used later to clear idMovimientoInventarioDetalle in
                // tblInformacionAduaneraDetalle.
                string queryConsultaPedimentosDetalleAsignados = string.Format(" select isnull(ifad.id,0) from " +
                        "  tblMovimientosInventariosDetalle mid with(nolock)  " +
                        " inner join tblInformacionAduanera ifa with(nolock) " +
                        " on ifa.idMovimientoInventarioDetalle = mid.id " +
                        "  left join tblInformacionAduaneraDetalle ifad with(nolock)  on ifad.idMovimientoInventarioDetalle = mid.id  and ifad.idInformacionAduanera = ifa.id " +
                        " inner join tblMovimientosInventarios mii with(nolock) on mii.id = mid.idMovimiento " +
                        " where  mii.id  =  {0} ",
                        movimientoInventarioCompara.Id);

                System.Data.DataTable pedimentosDetalleConsultados = servicioBaseDatos.ObtenerDataTable(miTransaccion, queryConsultaPedimentosDetalleAsignados);
                if (pedimentosDetalleConsultados.Rows.Count > 0)
                {
                    foreach (DataRow rownumeroPedimento in pedimentosDetalleConsultados.Rows)
                    {
                        pedimentosDetalleaEliminar.Add(rownumeroPedimento[0].ToString());
                    }
                }



                // This batch must run before the costing rows are deleted further down. It copies
                // the ids of this movement's costing rows into the global temp table ##tempAC. Any
                // costing row whose idAfecta points to one of them then has idAfecta cleared, and
                // the temp table is dropped at the end of the same batch.
                query.AppendFormat( " select ac.id as idArticuloCosteo into ##tempAC from tblMovimientosInventarios mi " +
                                    " inner join tblMovimientosInventariosDetalle mid on mid.idMovimiento = mi.id "+
                                    " inner join tblArticuloCosteo ac on ac.idMovimientoInventarioDetalle = mid.id "+
                                    " where mi.id = {0} and mi.idSucursal = {1}  ",  movimientoInventarioCompara.Id, movimientoInventarioCompara.Sucursal.Id );
                // The WHERE clause repeats the join condition, so only rows that reference a
                // costing row about to be deleted are changed. Other costing rows keep their
                // idAfecta.
                query.AppendFormat(" update ac set idAfecta = null from tblArticuloCosteo ac  " 
                                    + " inner join ##tempAC TAC on tac.idArticuloCosteo = ac.idAfecta where tac.idArticuloCosteo = ac.idAfecta ");
                query.Append("  drop table ##tempAC ");
                
                servicioBaseDatos.EjecutarAccionTablaPorQuery(miTransaccion, query.ToString());


                //queries para las evideencias , la informacion aduanera (pedimentos) de entrada y salida  
                //limpio todo de entrada/salida para cuando es cancelacion en los pedimentos
                query = new StringBuilder();

                bool BorrarEvidencias = false;
                
                // The flag is read straight from tblconfiguracionglobal inside the transaction. It
                // decides whether customs rows for entries are deleted or only detached.
                object valorBorrarEvidencias = servicioBaseDatos.ExecuteScalar(miTransaccion, "select top 1 valor from tblconfiguracionglobal where campo = 'DiversosInventariosLimpiarSeriesyPedimentosalModificarCompras'" );

                // A missing row gives null and counts as false. Otherwise the stored text must
                // read True or False, in any letter case, because Convert.ToBoolean throws
                // FormatException for any other string.
                BorrarEvidencias = ( valorBorrarEvidencias != null && Convert.ToBoolean(valorBorrarEvidencias.ToString()));

                if (BorrarEvidencias)
                {
                    // The branch depends only on the Clave of the first detail's concept, so the
                    // movement must have at least one detail. For example, Clave 50 or 201 takes
                    // this branch; Clave 150 takes the else branch.
                    if (movimientoInventario.MovimientosDetalle[0].ConceptoEntradaSalida.Clave <= 100 || movimientoInventario.MovimientosDetalle[0].ConceptoEntradaSalida.Clave == 201)//no es cancelacion
                    {
                        // Serial-numbered article rows linked to these details lose their customs,
                        // detail and costing links. They keep the detail's comprobanteSerie and
                        // comprobanteFolio, so they still record which voucher they came from.
                        query.AppendFormat(" update aif set idInformacionAduanera  = null, idMovimientoInventarioDetalle = null," +
                                            "idArticuloCosteo = null,comprobanteSerie = mid.comprobanteSerie, comprobanteFolio = mid.comprobanteFolio   " +
                                            "from tblMovimientosInventarios mi   " +
                                            "inner join tblMovimientosInventariosDetalle mid on mid.idMovimiento = mi.id " +
                                            "inner join tblArticuloIdentificado aif on aif.idMovimientoInventarioDetalle = mid.id " +
                                            "where mi.id = {0} and mi.idSucursal = {1}  ", movimientoInventarioCompara.Id, movimientoInventarioCompara.Sucursal.Id);
                        // With the flag on, the customs rows created by these entry details are
                        // deleted outright instead of being detached as in the flag-off branch.
                        query.AppendFormat(" delete ifa from tblMovimientosInventarios mi  " +
                                            " inner join tblMovimientosInventariosDetalle mid on mid.idMovimiento = mi.id " +
                                            " inner join tblInformacionAduanera ifa on ifa.idMovimientoInventarioDetalle = mid.id " +
                                            " where mi.id = {0} and mi.idSucursal = {1}  ", movimientoInventarioCompara.Id, movimientoInventarioCompara.Sucursal.Id);
                    }
                    else//es cancelacion por lo que debemos de actualizar las existencias y contar la columna de cantidadsalida antes de borrar , para que se pueda mantener la cantidad enalidas
                    {
                        query.AppendFormat(" update ifa set cantidadSalida = ifa.cantidadSalida - mid.cantidadVenta, existencia = ifa.existencia + mid.cantidadVenta  from tblMovimientosInventariosDetalle mid   "+
                            " inner join tblMovimientosInventarios mii on mii.id = mid.idMovimiento left join tblInformacionAduanera ifa on ifa.idMovimientoInventarioDetalleSalida = mid.id   "
                            + " where mii.id = {0} and mii.idSucursal = {1}  ", movimientoInventarioCompara.Id, movimientoInventarioCompara.Sucursal.Id);

                        // Serial-numbered articles taken out by these details lose their outgoing
                        // detail, costing and customs links, and the rows themselves are kept.
                        query.AppendFormat(" update aif set idInformacionAduanera  = null, idMovimientoInventarioDetalleSalida = null," +
                                            "idArticuloCosteoSalida = null   " +
                                            "from tblMovimientosInventarios mi   " +
                                            "inner join tblMovimientosInventariosDetalle mid on mid.idMovimiento = mi.id " +
                                            "inner join tblArticuloIdentificado aif on aif.idMovimientoInventarioDetalleSalida = mid.id " +
                                            "where mi.id = {0} and mi.idSucursal = {1}  ", movimientoInventarioCompara.Id, movimientoInventarioCompara.Sucursal.Id);
                        // This clears the outgoing links on the customs rows after their
                        // quantities were restored, so the rows survive the delete of the details.
                        query.AppendFormat(" update ifa set idMovimientoInventarioDetalleSalida = null, idArticuloCosteoSalida = null  from tblMovimientosInventarios mi  " 
                            + " inner join tblMovimientosInventariosDetalle mid on mid.idMovimiento = mi.id "
                            + " inner join tblInformacionAduanera ifa on ifa.idMovimientoInventarioDetalleSalida = mid.id "
                            + " where mi.id = {0} and mi.idSucursal = {1}  ", movimientoInventarioCompara.Id, movimientoInventarioCompara.Sucursal.Id);
                    }

                }
                else
                {
                    if (movimientoInventario.MovimientosDetalle[0].ConceptoEntradaSalida.Clave <= 100 || movimientoInventario.MovimientosDetalle[0].ConceptoEntradaSalida.Clave == 201)//no es cancelacion
                    {
                        // Customs rows stay in tblInformacionAduanera but no longer point to the
                        // detail or costing row that is about to be deleted.
                        query.AppendFormat(" update ifa set idMovimientoInventarioDetalle = null, idArticuloCosteo = null  from tblMovimientosInventarios mi  " 
                                            + " inner join tblMovimientosInventariosDetalle mid on mid.idMovimiento = mi.id "
                                            + " inner join tblInformacionAduanera ifa on ifa.idMovimientoInventarioDetalle = mid.id "
                                            + " where mi.id = {0} and mi.idSucursal = {1}  ", movimientoInventarioCompara.Id, movimientoInventarioCompara.Sucursal.Id);
                        query.AppendFormat(" update aif set idInformacionAduanera  = null, idMovimientoInventarioDetalle = null," +
                                            "idArticuloCosteo = null,comprobanteSerie = mid.comprobanteSerie, comprobanteFolio = mid.comprobanteFolio   " +
                                            "from tblMovimientosInventarios mi   " +
                                            "inner join tblMovimientosInventariosDetalle mid on mid.idMovimiento = mi.id " +
                                            "inner join tblArticuloIdentificado aif on aif.idMovimientoInventarioDetalle = mid.id " +
                                            "where mi.id = {0} and mi.idSucursal = {1}  ", movimientoInventarioCompara.Id, movimientoInventarioCompara.Sucursal.Id);
                    }
                    else//es cancelacion por lo que debemos de actualizar las existencias y contar la columna de cantidadsalida antes de borrar , para que se pueda mantener la cantidad enalidas
                    {
                        query.AppendFormat(" update ifa set cantidadSalida = ifa.cantidadSalida - mid.cantidadVenta, existencia = ifa.existencia + mid.cantidadVenta  from tblMovimientosInventariosDetalle mid   " +
                            " inner join tblMovimientosInventarios mii on mii.id = mid.idMovimiento left join tblInformacionAduanera ifa on ifa.idMovimientoInventarioDetalleSalida = mid.id   "
                            + " where mii.id = {0} and mii.idSucursal = {1}  ", movimientoInventarioCompara.Id, movimientoInventarioCompara.Sucursal.Id);

                        query.AppendFormat(" update aif set idInformacionAduanera  = null, idMovimientoInventarioDetalleSalida = null," +
                                            "idArticuloCosteoSalida = null   " +
                                            "from tblMovimientosInventarios mi   " +
                                            "inner join tblMovimientosInventariosDetalle mid on mid.idMovimiento = mi.id " +
                                            "inner join tblArticuloIdentificado aif on aif.idMovimientoInventarioDetalleSalida = mid.id " +
                                            "where mi.id = {0} and mi.idSucursal = {1}  ", movimientoInventarioCompara.Id, movimientoInventarioCompara.Sucursal.Id);
                        query.AppendFormat(" update ifa set idMovimientoInventarioDetalleSalida = null, idArticuloCosteoSalida = null  from tblMovimientosInventarios mi  " 
                            + " inner join tblMovimientosInventariosDetalle mid on mid.idMovimiento = mi.id "
                            + " inner join tblInformacionAduanera ifa on ifa.idMovimientoInventarioDetalleSalida = mid.id "
                            + " where mi.id = {0} and mi.idSucursal = {1}  ", movimientoInventarioCompara.Id, movimientoInventarioCompara.Sucursal.Id);
                    }                
                }

                // This runs as one batch, so every link into the rows below is cleared before they
                // are deleted.
                servicioBaseDatos.EjecutarAccionTablaPorQuery(miTransaccion, query.ToString());

                //fin los pedimentos

                query = new StringBuilder();
                // The deletes run child before parent (costing, then details, then header), all
                // limited to this movement and its branch.
                query.AppendFormat(" delete ac from tblMovimientosInventarios mi  " +
                                    " inner join tblMovimientosInventariosDetalle mid on mid.idMovimiento = mi.id " +
                                    " inner join tblArticuloCosteo ac on ac.idMovimientoInventarioDetalle = mid.id " +
                                    " where mi.id = {0} and mi.idSucursal = {1}  ", movimientoInventarioCompara.Id, movimientoInventarioCompara.Sucursal.Id);

                query.AppendFormat(" delete mid from tblMovimientosInventarios mi  " +
                                 " inner join tblMovimientosInventariosDetalle mid on mid.idMovimiento = mi.id " +
                                 " where mi.id = {0} and mi.idSucursal = {1}  ", movimientoInventarioCompara.Id, movimientoInventarioCompara.Sucursal.Id);

                query.AppendFormat(" delete mi from tblMovimientosInventarios mi   where mi.id = {0} and mi.idSucursal = {1}  ", movimientoInventarioCompara.Id, movimientoInventarioCompara.Sucursal.Id);

                servicioBaseDatos.EjecutarAccionTablaPorQuery(miTransaccion, query.ToString());

                query = new StringBuilder();

                if (movimientoInventarioCompara.MovimientosDetalle.Count > 0)
                {
                    // This builds a comma list of article ids, for example "12,15,12". Repeated
                    // ids do no harm inside IN, and DISTINCT keeps one row per id and flag.
                    string idsProductos = string.Join(",", movimientoInventarioCompara.MovimientosDetalle.Select(P=>P.ArticuloServicio.Id).ToArray());
                    //consultar los productosn con sus manejo de lotes para estos ariculos y ventas, todo junto que lea de la tabla  en lugar de venir a consultar aqui
                    DataTable tablaArticulosConLotes = servicioBaseDatos.ObtenerDataTable(miTransaccion, "select distinct id, isnull(manejoLotes,0) from tblArticulos with(nolock) where id in(" + idsProductos + ")");

                    foreach (MovimientoInventarioDetalle movimientoInventarioDetalle in movimientoInventarioCompara.MovimientosDetalle)
                    {

                        if (movimientoInventarioDetalle.ComprobanteCompraDetalle != null)
                        {
                            bool esManejoLotes = false;
                            // The DataTable filter finds the article's row, and the loop keeps the
                            // flag of the last match. An article without a row keeps false. The
                            // cast expects the second column to come back as a bit.
                            DataRow[] filasConIDArt = tablaArticulosConLotes.Select("id = " + movimientoInventarioDetalle.ArticuloServicio.Id);
                            foreach (DataRow row in filasConIDArt)
                            {
                                esManejoLotes = (bool)row[1];
                            }
                            if (esManejoLotes)
                            {
                                // Lots are looked up by the detail id even though the detail row
                                // was already deleted. This relies on the lot movement rows still
                                // carrying that id at this point.
                                ListaLotesdeInventario lotesDetalle = _serviciosLotesMovimientosDetalle.ObtenerLotesPorIdMovimientoInventarioDetalle(movimientoInventarioDetalle.Id);
                                if (lotesDetalle != null)
                                {
                                    if (lotesDetalle.Count > 0)
                                    {
                                        foreach (LotesdeInventario lotesDetalleObjeto in lotesDetalle)
                                        {
                                            // Each lot movement row of a purchase detail is
                                            // rewritten to hold the article, account, concept,
                                            // purchase detail id, serie and folio directly, and
                                            // its detail link is set to null. A null serie is
                                            // formatted by string.Format as empty text, giving ''.
                                            // Single quotes in the serie are doubled.
                                            query.AppendFormat(" update lod set idArticulo ={0}, idCuentaInventario = {1}, idConcepto ={2}," +
                                                "idComprobante = {3},comprobanteSerie = '{4}', comprobanteFolio = {5}, idMovimientoInventarioDetalle = null " +
                                                "from  tblLotesMovimientosDetalle lod where lod.idLote = {6} and lod.idMovimientoInventarioDetalle ={7} "
                                                , movimientoInventarioDetalle.ArticuloServicio.Id
                                                , movimientoInventarioDetalle.CuentaInventario.Id
                                                , movimientoInventarioDetalle.ConceptoEntradaSalida.Id
                                                , movimientoInventarioDetalle.ComprobanteCompraDetalle.Id
                                                , movimientoInventarioDetalle.ComprobanteSerie == null ? null : movimientoInventarioDetalle.ComprobanteSerie.Replace("'", "''")
                                                , movimientoInventarioDetalle.ComprobanteFolio
                                                , lotesDetalleObjeto.Id, movimientoInventarioDetalle.Id);
                                        }

                                        // This is appended once for every purchase detail that has
                                        // lots, so the same ids can appear more than once.
                                        // Repeating the update gives the same result.
                                        foreach (string numPedimentoIDs in pedimentosDetalleaEliminar)
                                        {
                                            query.Append("  update tblInformacionAduaneraDetalle set idMovimientoInventarioDetalle = null where id =  "+numPedimentoIDs);
                                        }
                                    }
                                }
                            }
                        }
                        else if (movimientoInventarioDetalle.ComprobanteVentaDetalle != null)
                        {
                            bool esManejoLotes = false;
                            DataRow[] filasConIDArt = tablaArticulosConLotes.Select("id = " + movimientoInventarioDetalle.ArticuloServicio.Id);
                            foreach (DataRow row in filasConIDArt)
                            {
                                esManejoLotes = (bool)row[1];
                            }
                            if (esManejoLotes)
                            {
                                ListaLotesdeInventario lotesDetalle = _serviciosLotesMovimientosDetalle.ObtenerLotesPorIdMovimientoInventarioDetalle(movimientoInventarioDetalle.Id);
                                if (lotesDetalle != null)
                                {
                                    if (lotesDetalle.Count > 0)
                                    {
                                        foreach (LotesdeInventario lotesDetalleObjeto in lotesDetalle)
                                        {
                                            // For a sale detail, the lot movement row is deleted.
                                            // The lot then gets the sold quantity back. Example:
                                            // saldo 4, cantidadEnSalidas 6 and CantidadVenta 2
                                            // become 6 and 4.
                                            query.AppendFormat(" delete lod from tblLotesMovimientosDetalle lod where lod.idLote = {0} and " +
                                                 " lod.idMovimientoInventarioDetalle = {1} ", lotesDetalleObjeto.Id, movimientoInventarioDetalle.Id);

                                            // CantidadVenta is put into the SQL text by string
                                            // concatenation, while the lot and account ids go
                                            // through the format placeholders.
                                            query.AppendFormat(" update lot set saldo = lot.saldo + " + movimientoInventarioDetalle.CantidadVenta + 
                                                " , lot.cantidadEnSalidas = lot.cantidadEnSalidas - " + movimientoInventarioDetalle.CantidadVenta + 
                                                " from tblLotesdeInventario lot where lot.id = {0}  and  lot.idCuentaInventario = {1} ",
                                                lotesDetalleObjeto.Id, movimientoInventarioDetalle.CuentaInventario.Id);

                                            // This deletes every lot movement row in the table
                                            // that has no matching detail or lot, including rows
                                            // whose detail link is null. It is not limited to this
                                            // movement.
                                            query.Append("  delete lod from tblLotesMovimientosDetalle lod left join tblMovimientosInventariosDetalle mid " +
                                                " on mid.id = lod.idMovimientoInventarioDetalle  left join tblLotesdeInventario lot on lot .id = lod.idLote " +
                                                "where (mid.id is null or lot.id is null)");
                                            // This deletes lots left with no movement rows at all.
                                            // Both cleanup statements are appended once per lot,
                                            // and running them again after the first time changes
                                            // nothing further.
                                            query.Append("  delete lot from tblLotesdeInventario lot left join tblLotesMovimientosDetalle lod on lod.idlote = lot.id " +
                                                "where lod.id is null  ");
     

                                        }
                                        
                                    }
                                }
                            }
                        }
                    }
                }
                // The execute is skipped when no detail produced a lot statement.
                if (query.Length > 0)
                {
                    servicioBaseDatos.EjecutarAccionTablaPorQuery(miTransaccion, query.ToString());
                }
                //AQUI VA LO DE BITACORA PARA REGISTRO DEL MOVIMIENTO DE INVENTARIO QUE ESTAMOS ANTES DE BORRAR
                string descripcionBitacora = string.Empty;

                // The description is built from the Clone result: the policy type clave, the
                // movement clave, and the date formatted dd/MMM/yyyy then upper-cased, so the
                // month abbreviation comes out in capitals in the current culture.
                if (movimientoInventario != null)
                {
                    descripcionBitacora = "Se Modifico una compra con registro nuevo del Movimiento de Inventario,Tipo Poliza: " + movimientoInventario.TipoPoliza.Clave +
                                          ", Folio :" + movimientoInventario.Clave + " con fecha :" +
                                          movimientoInventario.Fecha.ToString("dd/MMM/yyyy").ToUpper();

                    // The log records a change (EnumTipoMovimiento.Cambio) made now. Company,
                    // branch and user values are copied from the movement and from sm.
                    Bitacora bitacoraObjeto = new Bitacora
                     {
                         Catalogo = "MovimientoInventario",
                         Fecha = DateTime.Now,
                         Descripcion = descripcionBitacora,
                         IdEmpresa = movimientoInventario.Empresa.Id,
                         NombreEmpresa = movimientoInventario.Empresa.Nombre,
                         IdSucursal = movimientoInventario.Sucursal.Id,
                         NombreSucursal = movimientoInventario.Sucursal.Nombre,
                         IdUsuario = int.Parse(sm.idUsuario.ToString()),
                         NombreUsuario = sm.nombreUsuario.ToString(),
                         TipoMovimiento = VelleLio.Infraestructure.Core.EnumTipoMovimiento.Cambio,
                     };
                    // The log is written with the connection string from sm.cadenaConexion, not
                    // with miTransaccion.
                    _serviciosBitacora.GrabarBitacora(bitacoraObjeto, sm.cadenaConexion.ToString(), true);
                }

                //FIN DE BITACORA QUE ESTAMOS ANTES DE BORRAR
                NHibernateHelper.Instance.GetSessionFrom(sm.currentDataBase.ToString()).Evict(movimientoInventarioCompara);
                // Evict removes the loaded movement from the session cache, so a later flush does
                // not act on an entity whose rows were deleted by SQL.
                movimientoInventarioCompara = null;
                movimientoInventario = null;
            }
        }

        /// <summary>
        /// This finds one sale by company, branch, voucher type, serie, folio and fecha, and saves
        /// the inventory movement for it. If no sale matches, it does nothing. The fecha string is
        /// passed to the DAO unchanged.
        /// </summary>
        public void ObtenerVentasParaRegistrodeInventarioPorEmpresaSucursal(int idEmpresa, int idSucursal, int idTipoComprobante,
            string serie, long folio, string fecha)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();

            // The sale service comes from the same Spring context, and it is the service that
            // actually writes the inventory movement.
            IServiciosVenta _serviciosVenta = (IServiciosVenta)contexto.GetObject("ServiciosVenta");

            DateTime fechaInicio;
            DateTime fechaFinal;

            DateTime fechaFormatoNuevo = new DateTime(2016, 10, 3);

            fechaFormatoNuevo = fechaFormatoNuevo.AddHours(23);
            fechaFinal = fechaFormatoNuevo.AddMinutes(59);

            // The lookup goes through the inherited _DAO with the caller's values.
            SuperADMINISTRADOR.Core.Venta venta = _DAO.BuscarVentaPorEmpresaSucursalFolioTipoComprobante(idEmpresa, idSucursal, idTipoComprobante, serie, folio , fecha);

            if (venta != null)
            {
                // The sale's own TipoComprobanteVenta is passed back with it, and null is passed
                // for the third argument.
                _serviciosVenta.GuardarMovimientoInventario(venta,venta.TipoComprobanteVenta, null);    
            }            
        }

    }
}
