/*
 * Provides inventory-costing services for the web layer: stock listings, kardex and
 * accumulated-sale reports, exchange-rate adjustments to sale cost, sale-cost recalculation, the
 * reality-profit (UCR) report, profit charts and suggested-purchase data. Many methods hand their
 * arguments straight to the typed DAO kept in _DAO. The rest post-process its results in memory:
 * they group stock rows, split movements by cost incidences, total profit, or pad and interleave
 * chart series. Writes go through _base. The two manual sale-cost update methods open a
 * transaction on _session only when none is active, and commit only the one they opened. Several
 * methods change objects passed in, such as the query's Anio or the totals in the filter object.
 */
using System;
using System.Linq;
using Spring.Transaction.Interceptor;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosArticuloCosteo : ServiciosBarraBotones<ArticuloCosteo, System.Int64>, IServiciosArticuloCosteo
    {
        /// <summary>
        /// Hands the DAO to the base class and also keeps it as the typed IArticuloCosteoDAO in
        /// _DAO, which the methods here use for their specific queries.
        /// </summary>
        public ServiciosArticuloCosteo(IArticuloCosteoDAO dao) : base(dao)
        {
            _DAO = dao;
        }



        #region ARTICULOS EXISTENCIAS

        /// <summary>
        /// Merges raw stock rows in the DAO's order. A row whose article, warehouse group and
        /// warehouse match a row already kept is dropped, and its amounts are not added anywhere. A
        /// new row is kept; if an earlier kept row has the same article and warehouse, in any
        /// group, the new row's amounts are also added onto that earlier row. Example: rows A
        /// (article 1, warehouse 5, group 2) then B (article 1, warehouse 5, group 3) give two
        /// results: A holding A+B amounts, and B unchanged.
        /// </summary>
        public IList<ArticuloExistencia> GetExistenciaGeneral(AlmacenGrupo grupoAlmacen, ArticuloClasificacion clasificacionArticulo)
        {
            IList<ArticuloExistencia> model = new List<ArticuloExistencia>();
            IList<ArticuloExistencia> secundaria = new List<ArticuloExistencia>();
            ArticuloExistencia nuevaExistencia = null;

            foreach (var articuloExistencia in _DAO.ListarExistenciaGeneral(grupoAlmacen, clasificacionArticulo))
            {
                // An exact match on article, group and warehouse marks the row as repeated, so it
                // is ignored.
                nuevaExistencia = model.Where(x => x.Articulo.IdArticulo == articuloExistencia.Articulo.IdArticulo &&
                                                   x.Almacen.AlmacenGrupo.IdAlmacenGrupo == articuloExistencia.Almacen.AlmacenGrupo.IdAlmacenGrupo &&
                                                   x.Almacen.IdAlmacen == articuloExistencia.Almacen.IdAlmacen)
                                      .FirstOrDefault();
                if (nuevaExistencia == null)
                {
                    model.Add(articuloExistencia);

                    // secundaria holds the same instances as model, so summing into a match here
                    // changes the row already in the returned list.
                    nuevaExistencia = secundaria.Where(x => x.Articulo.IdArticulo == articuloExistencia.Articulo.IdArticulo &&
                                                            x.Almacen.IdAlmacen == articuloExistencia.Almacen.IdAlmacen)
                                                .FirstOrDefault();

                    // The first row seen for this article and warehouse becomes the accumulator
                    // for later rows from other groups.
                    if (nuevaExistencia == null)
                    {
                        secundaria.Add(articuloExistencia);
                    }
                    else
                    {
                        // Seven quantity/subtotal pairs are summed: actual, initial, entries,
                        // exits and the three virtual ones. Any other field keeps the earlier
                        // row's value.
                        nuevaExistencia.CantidadActual += articuloExistencia.CantidadActual;
                        nuevaExistencia.SubTotalActual += articuloExistencia.SubTotalActual;

                        nuevaExistencia.CantidadInicial += articuloExistencia.CantidadInicial;
                        nuevaExistencia.SubTotalInicial += articuloExistencia.SubTotalInicial;

                        nuevaExistencia.CantidadEntradas += articuloExistencia.CantidadEntradas;
                        nuevaExistencia.SubTotalEntradas += articuloExistencia.SubTotalEntradas;
                        
                        nuevaExistencia.CantidadSalidas += articuloExistencia.CantidadSalidas;
                        nuevaExistencia.SubTotalSalidas += articuloExistencia.SubTotalSalidas;

                        nuevaExistencia.CantidadVirtual1 += articuloExistencia.CantidadVirtual1;
                        nuevaExistencia.SubTotalVirtual1 += articuloExistencia.SubTotalVirtual1;

                        nuevaExistencia.CantidadVirtual2 += articuloExistencia.CantidadVirtual2;
                        nuevaExistencia.SubTotalVirtual2 += articuloExistencia.SubTotalVirtual2;

                        nuevaExistencia.CantidadVirtual3 += articuloExistencia.CantidadVirtual3;
                        nuevaExistencia.SubTotalVirtual3 += articuloExistencia.SubTotalVirtual3;
                    }
                }
            }

            return model;
        }

        /// <summary>
        /// Returns the DAO result unchanged; unlike GetExistenciaGeneral, no merging is done here.
        /// </summary>
        public IList<ArticuloExistencia> GetExistenciaGeneralConSaldosEnColumna(AlmacenGrupo grupoAlmacen, ArticuloClasificacion clasificacionArticulo)
        {
            return _DAO.ListarExistenciaGeneralConSaldosEnColumna(grupoAlmacen, clasificacionArticulo);
        }

        /// <summary>
        /// Builds one column-style row per article, whatever the warehouse or group. The first raw
        /// row for an article seeds the new row. AgregarExistencia is then called for every raw
        /// row, the first included, so how amounts combine is decided there.
        /// </summary>
        public IList<ArticuloExistenciaPorColumna> GetExistenciaPorColumnaGeneral(AlmacenGrupo grupoAlmacen, ArticuloClasificacion clasificacionArticulo)
        {
            IList<ArticuloExistenciaPorColumna> model = new List<ArticuloExistenciaPorColumna>();
            ArticuloExistenciaPorColumna nuevaExistencia = null;

            foreach (var articuloExistencia in _DAO.ListarExistenciaGeneral(grupoAlmacen, clasificacionArticulo))
            {
                // Searches linearly over the rows built so far, matching on the article id alone.
                nuevaExistencia = model.Where(x => x.Articulo.IdArticulo == articuloExistencia.Articulo.IdArticulo).FirstOrDefault();
                if (nuevaExistencia == null)
                {
                    nuevaExistencia = new ArticuloExistenciaPorColumna(articuloExistencia);
                    
                    model.Add(nuevaExistencia);
                }

                nuevaExistencia.AgregarExistencia(articuloExistencia);
            }

            return model;
        }

        /// <summary>
        /// Looks up a single stock record; the any-location flag is passed to the DAO as received.
        /// </summary>
        public ArticuloExistencia GetExistencia(ArticuloIdentificado articuloIdentificado, Almacen almacen, Marca marca, ArticuloPresentacion presentacion, bool articuloExistenteEnCualquierLocalidad)
        {
            return _DAO.ListarExistencia(articuloIdentificado, almacen, marca, presentacion, articuloExistenteEnCualquierLocalidad);
        }

        /// <summary>
        /// Returns true when the DAO reports a pending transfer for this article and warehouse.
        /// </summary>
        public bool GetTraspasoPendienteDeAplicacion(Articulo articulo, Almacen almacen)
        {
            return _DAO.ExisteTraspasoPendienteDeAplicacionPorArticuloAlmacen(articulo, almacen);
        }

        #endregion

        #region Reportes de ventas en kardex o acumulados por producto


        /// <summary>
        /// Returns kardex rows for one article within the group, starting at periodoInicial, with
        /// no further processing.
        /// </summary>
        public IList<EntradasySalidasConSaldosEnColumna> ReporteKardexArticulo(Articulo articulo, AlmacenGrupo grupoAlmacen, DateTime periodoInicial)
        {
            return _DAO.ListarReporteKardexArticulo(articulo, grupoAlmacen, periodoInicial);
        }

        public ArticuloCostoVentaAcumulado GetPromedioVentaAcumuladoPorProducto(Articulo articulo, AlmacenGrupo grupoAlmacen, DateTime periodoInicial, DateTime periodoFinal)
        {
            return _DAO.GetPromedioVentaAcumuladoPorProducto(articulo, grupoAlmacen, periodoInicial, periodoFinal);
        }

        #endregion

        #region OPERACIONES CON COSTOS DE ARTICULO

        /// <summary>
        /// Returns the latest costing for the identified article, currency rate and branch, as the
        /// DAO returns it.
        /// </summary>
        public ArticuloCosteo GetUltimoArticuloCosteo(ArticuloIdentificado articuloIdentificado, MonedaTipoCambio monedaTipoCambio, Sucursal sucursal)
        {
            return _DAO.GetUltimoArticuloCosteo(articuloIdentificado, monedaTipoCambio, sucursal);
        }

        public IList<ArticuloCosteo> ListarCostoPorArticulo(ArticuloCosteo query)
        {
            return _DAO.ListarCostoPorArticulo(query);
        }

        /// <summary>
        /// Runs inside a Spring-managed transaction. Totals the exchange-rate sale cost over every
        /// costing row the DAO returns for the group and inventory classification, in
        /// CostoVentaTipoCambio and in the EUR column. It then saves the movement with those
        /// totals.
        /// </summary>
        [Transaction]
        public void AplicarAumentoTipoCambioAventa(Movimiento aumentoCambiaro, AlmacenGrupo almacenGrupo, ArticuloClasificacion grupoInventario)
        {
            IList<ArticuloCosteo> articulosAActualizar = _DAO.ListarArticulosActualizacionTipoCambio(almacenGrupo, grupoInventario);

            // With no rows there is nothing to value, so the movement is not saved and
            // AplicacionException reaches the caller.
            if (articulosAActualizar.Count == 0)
                throw new AplicacionException("No existen existencias.");

            // Example: two rows with CostoVentaTipoCambio 100 and 50 give TotalCostoMNTC 150.
            aumentoCambiaro.TotalCostoMNTC = articulosAActualizar.Sum(x => x.CostoVentaTipoCambio);
            aumentoCambiaro.TotalCostoMETC = articulosAActualizar.Sum(x => x.CostoVentaTipoCambioEUR);

            // Both TotdorleFen fields are set to 1 before saving, whatever they held before.
            aumentoCambiaro.TotdorleFenMN = aumentoCambiaro.TotdorleFenME = 1;

            _base.Guardar(aumentoCambiaro);
        }

        /// <summary>
        /// Also transactional. The movement named by IdMovimientoOriginal takes the rate and
        /// currency of the decrease movement and is updated. The decrease movement itself is then
        /// saved as closed.
        /// </summary>
        [Transaction]
        public void AplicarDisminucionTipoCambioAventa(Movimiento disminucionCambiaro)
        {
            // The original movement's rate fields are overwritten with the decrease's values, not
            // recalculated.
            var movimientoOriginal = _base.GetPorID<Movimiento>(disminucionCambiaro.IdMovimientoOriginal);

            movimientoOriginal.TipoCambioMoneda = disminucionCambiaro.TipoCambioMoneda;
            movimientoOriginal.MonedaTipoCambio = disminucionCambiaro.MonedaTipoCambio;

            _base.Modificar(movimientoOriginal);

            disminucionCambiaro.Estatus = Enumerados.EstatusMovimiento.Cerrado;

            _base.Guardar(disminucionCambiaro);
        }

        #endregion

        #region COSTO VENTA

        /// <summary>
        /// Actualiza solo los movimientos con costo en 0 dejando historial de la solicitud (reporte - costo venta)
        /// </summary>
        /// <param name="movimiento">Valor de costo venta nuevo solicitado.</param>
        /// <returns>Lista de movimientos actualizados.</returns>
        public IList<Movimiento> ActualizarCostoVentaDeReporteVentaCosteo(Movimiento movimiento)
        {
            IList<Movimiento> movimientosActualizados = new List<Movimiento>();
            Movimiento movimientoDB, movimientoActualizado;
            // Records whether a transaction was already open, so that only a transaction begun
            // here is committed at the end; an outer caller keeps control of its own.
            bool transaccionActiva = false;

            if (!_session.Transaction.IsActive)
                _session.BeginTransaction();
            else
                transaccionActiva = true;
         
            // Only details with zero sale cost and a positive pre-tax price are candidates;
            // details that already carry a cost are left alone.
            var detallesActualizar = movimiento.Detalles.Where(x => x.CostoVenta == 0 && x.PrecioSinImpuestos > 0).ToList();

            // Builds a comma-separated id list with a trailing comma. Example: details of
            // movements 10, 10 and 12 give "10,10,12,", so a movement with several candidate
            // details appears once per detail.
            string idsMovimientos = "";
            foreach (var item in detallesActualizar) {
                idsMovimientos += item.Movimiento.IdMovimiento + ",";
            }

            // Loads the affected movements in one DAO call rather than one query per detail.
            IList<Movimiento> movimientosAll = _DAO.GetMovimientosPorID(idsMovimientos);

            foreach (var detalle in detallesActualizar)
            {
                // Attaches each candidate detail to its loaded movement's DetallesActualizados.
                // The lookup expects every id sent to come back from GetMovimientosPorID.
                movimientoDB = movimientosAll.Where(x => x.IdMovimiento == detalle.Movimiento.IdMovimiento).FirstOrDefault();
                movimientoDB.DetallesActualizados.Add(detalle);
            }

            foreach(var mov in movimientosAll)
            {
                // Movements rejected by EvaluaParaActualizacionCostoVenta are skipped, and a null
                // from ActualizarCostoVentaMovimiento adds nothing, so the returned list can be
                // shorter than movimientosAll.
                if(mov.EvaluaParaActualizacionCostoVenta())
                {
                    movimientoActualizado = _ventasControlador.ActualizarCostoVentaMovimiento(mov);
                    if(movimientoActualizado != null)
                        movimientosActualizados.Add(movimientoActualizado);
                }
            }
            
            // Saves all updated movements in one call inside the transaction.
            _base.Guardar(movimientosActualizados);

            // Commits only when this method began the transaction and it is still active.
            if (!transaccionActiva && _session.Transaction.IsActive)
                _session.Transaction.Commit();

            return movimientosActualizados;
        }
        /// <summary>
        /// Actualiza solo los movimientos con el costo recibido.
        /// </summary>
        /// <param name="movimiento">Valor de costo a actualizar en los detalles</param>
        public void ActualizarCostoVentaManual(Movimiento movimiento)
        {
            IList<Movimiento> movimientosActualizados = new List<Movimiento>();
            bool transaccionActiva = false;

            if (!_session.Transaction.IsActive)
                _session.BeginTransaction();
            else
                transaccionActiva = true;
            
            // movimientosActualizados was just created and is empty, so this lookup finds nothing
            // and the movement is always loaded through GetPorIdConCalculos.
            var movimientoDB = movimientosActualizados.Where(x => x.IdMovimiento == movimiento.IdMovimiento).FirstOrDefault();
            if (movimientoDB == null)
            {
                movimientoDB = _ventasControlador.GetPorIdConCalculos(movimiento.IdMovimiento);
                movimientosActualizados.Add(movimientoDB);
            }
            // Only the first detail of the received movement is attached, so any further details
            // are not applied.
            movimientoDB.DetallesActualizados.Add(movimiento.Detalles.FirstOrDefault());

            // Saves the single loaded movement, then commits under the same rule as
            // ActualizarCostoVentaDeReporteVentaCosteo.
            _base.Guardar(movimientosActualizados);

            if (!transaccionActiva && _session.Transaction.IsActive)
                _session.Transaction.Commit();
        }

        /// <summary>
        /// Recupera los movimientos con costo 0 o con porcentaje de desviacion arriba del del porcentaje permitido
        /// </summary>
        /// <param name="query"></param>
        /// <param name="movimientosConIncidencia">Los movimientos que no se actualizaron porque el porcentaje de desviacion estaba arriba del porcentaje maximo</param>
        /// <returns></returns>
        public IList<Movimiento> ListarMovimientosActualizarCostoVenta(Movimiento query, out IList<Movimiento> movimientosConIncidencia)
        {
            bool actualizarConPorcentajeDesviacion;
            IList<Movimiento> movimientos = _DAO.ListarMovimientosActualizarCostoVenta(query);
            bool existeIncidencia = false;
            movimientosConIncidencia = new List<Movimiento>();

            foreach (var movimiento in movimientos)
            {
                // The movement's own flag, given the requested status, decides which side is
                // returned. When false, the result keeps movements without an incidence; when
                // true, it keeps only movements with one. The other side goes to
                // movimientosConIncidencia.
                actualizarConPorcentajeDesviacion = movimiento.MostrarMovimientosConActualizacionPorDesviacion(query.EstatusActualizarCostoVenta);
                existeIncidencia = false;

                // Scanning stops at the first detail with an incidence, since one is enough to
                // classify the movement.
                foreach (var detalleMovimiento in movimiento.Detalles)
                {
                    //Si en el detalle tiene todos los costos en 0, deberia de actualizarse el costo
                    if (detalleMovimiento.CostoPromedio == 0 && detalleMovimiento.CostoUltimoPromedio == 0 && detalleMovimiento.CostoPromedioGeneral == 0 && detalleMovimiento.CostoUltimo == 0)
                    {
                        //Si el item no tiene costo de ultima compra, no contarlo como movimiento con incidencia
                        if (detalleMovimiento.ArticuloExistencia.ArticuloCompra.Count == 0)
                            continue;

                        // Reached only when the item has purchase history, so all four costs at
                        // zero count as an incidence.
                        existeIncidencia = true;

                        if (!actualizarConPorcentajeDesviacion)
                            movimientosConIncidencia.Add(movimiento);

                        break;
                    }
                    //Si en el detalle tiene alguno de los costos promedios por encima del sugerido mostrar para actualizar
                    else if ((detalleMovimiento.CostoPromedio > detalleMovimiento.CostoPromedioSugerido && detalleMovimiento.CostoPromedioSugerido > 0)
                        || (detalleMovimiento.CostoUltimoPromedio > detalleMovimiento.CostoPromedioSugerido && detalleMovimiento.CostoPromedioSugerido > 0)
                        || (detalleMovimiento.CostoPromedioGeneral > detalleMovimiento.CostoPromedioSugerido && detalleMovimiento.CostoPromedioSugerido > 0))
                    {
                        // Example: CostoPromedioSugerido 10 with CostoPromedio 12 is an incidence.
                        // A suggested value of 0 never enters this branch.
                        existeIncidencia = true;
                        if (!actualizarConPorcentajeDesviacion)
                            movimientosConIncidencia.Add(movimiento);
                        break;
                    }
                }

                // With the flag on, movements without an incidence go to the out list instead,
                // which inverts the selection.
                if (!existeIncidencia && actualizarConPorcentajeDesviacion)
                    movimientosConIncidencia.Add(movimiento);
            }
            //Remover los movimientos con incidencia de movimientos para mostrar
            foreach (var movimientoIncidencia in movimientosConIncidencia)
            {
                // Removes from the list the DAO returned. A movement is added to
                // movimientosConIncidencia at most once, because each branch that adds breaks out
                // of the detail loop, and the final add runs only when neither did.
                movimientos.Remove(movimientoIncidencia);
            }

            return movimientos;
        }

        #endregion

        #region Utilidad con realidad ( UCR )

        /// <summary>
        /// Builds the reality-profit report. It loads costing rows for the query and group, narrows
        /// them in memory by the classification chosen in indicesFiltros, and keeps rows with a
        /// positive CostoGeneral. Each kept row's Codigo is set to the article's non-additional
        /// code, and the totals are accumulated into indicesFiltros.
        /// </summary>
        public IList<VentaDetalleMonitor> GetUtilidadConRealidad(VentaDetalleMonitor query, AlmacenGrupo almacenGrupo, IndicesFiltrosUtilidadConRealidadG indicesFiltros)
        {
            IList<ArticuloCosteo> todosGenerados = _DAO.ListarVentaDetalleMonitorUCR(query, almacenGrupo);
            IList<ArticuloIdentificado> articuloIdentificadoLinq;

            VentaDetalleMonitor vDetalle;

            IList<VentaDetalleMonitor> retorno = new List<VentaDetalleMonitor>();

            //Se aplica los filtros de clasificaciones porque es mas rapido hacerlo en memoria que en bd
            switch(indicesFiltros.IdClasificacionUtilidadConRealidad)
            {
                // Any index outside 1 to 6 leaves the list unfiltered; cases 1 to 5 compare ids
                // exactly.
                case 1: //Unidad de medida
                    todosGenerados = todosGenerados.Where(x => x.Articulo.UnidadMedida.IdUnidadMedida == indicesFiltros.IdValorClasificacionUtilidadConRealidad)
                                                   .ToList();
                    break;
                case 2: //Clasificacion 1
                    todosGenerados = todosGenerados.Where(x => x.Articulo.Clase1.IdClase == indicesFiltros.IdValorClasificacionUtilidadConRealidad)
                                                   .ToList();
                    break;
                case 3: //Clasificacion 2
                    todosGenerados = todosGenerados.Where(x => x.Articulo.Clase2.IdClase == indicesFiltros.IdValorClasificacionUtilidadConRealidad)
                                                   .ToList();
                    break;
                case 4: //Clasificacion 3
                    todosGenerados = todosGenerados.Where(x => x.Articulo.Clase3.IdClase == indicesFiltros.IdValorClasificacionUtilidadConRealidad)
                                                   .ToList();
                    break;
                case 5: //Ruta
                    todosGenerados = todosGenerados.Where(x => x.ArticuloExistencia.Ruta.IdRuta == indicesFiltros.IdValorClasificacionUtilidadConRealidad)
                                                   .ToList();
                    break;
                case 6: //Articulo
                    // Case 6 is a case-insensitive substring match on the code, e.g. "ab" matches
                    // "XAB-1".
                    todosGenerados = todosGenerados.Where(x => x.ArticuloIdentificado.Codigo.ToUpper().Contains(indicesFiltros.CodigoValorClasificacionUtilidadConRealidad.ToUpper()))
                                                   .ToList();
                    break;
            }
            
            string codigoABuscar;
            // Rows without a positive general UCR cost are left out of both the result and the
            // totals.
            foreach (var articuloEncontrado in todosGenerados.Where(x => x.ArticuloCostoUCR.CostoGeneral > 0))
            {
                //Si no tiene un codigo identificado de venta, se busca en el mismo articulo el codigo identificado
                if (articuloEncontrado.ArticuloIdentificado.IdArticulo < 0)
                {
                    //Primero se buscan articulos identificados que sean manuales para venta
                    articuloIdentificadoLinq = articuloEncontrado.Articulo.Identificados.Where(x => x.ManualVenta == true)
                                                                                        .OrderBy(x => x.EsCodigoAdicional).ToList();

                    // Ordering by EsCodigoAdicional puts non-additional codes (false) first, so a
                    // main manual-sale code wins over an additional one.
                    if (articuloIdentificadoLinq.Count > 0)
                    {
                        articuloEncontrado.ArticuloIdentificado = articuloIdentificadoLinq.First();
                    }
                }

                // Whatever identified code was chosen above, the code written to the result comes
                // from this lookup of the article's non-additional identifiers.
                articuloIdentificadoLinq = _base.GetPorAlterno<ArticuloIdentificado>(new ArticuloIdentificado { Articulo = articuloEncontrado.Articulo, 
                                                                                                                EsCodigoAdicional = false });

                // One article without such an identifier aborts the whole report with
                // SIAException.
                if (articuloIdentificadoLinq.Count == 0)
                    throw new SIAException("Error el artículo " + articuloEncontrado.Articulo.Descripcion + " no cuenta con código de barras adecuado.");

                codigoABuscar = articuloIdentificadoLinq.First().Codigo;

                // The costing row is taken as the result item and receives the looked-up code in
                // Codigo.
                vDetalle = articuloEncontrado;
                vDetalle.Codigo = codigoABuscar;

                //Se inserta el item con el costo activo correspondiete a la sucursal
                retorno.Add(vDetalle);
            }

            foreach (var header in retorno)
            {
                if (header == null)
                    continue;

                // Totals add to whatever indicesFiltros already holds; nothing resets them here.
                // Example: CantidadUCR 2, CostoGeneral 10 and PrecioUCR 15 add 20 to
                // FotoRealidadTotal and 30 to VentaRealidadTotal. The profit is recomputed after
                // each row, so it ends as the sale total minus the cost total.
                indicesFiltros.FotoRealidadTotal += header.CantidadUCR * header.ArticuloCostoUCR.CostoGeneral;
                indicesFiltros.VentaRealidadTotal += header.CantidadUCR * header.PrecioUCR;

                // La utilidad d eventa con realidad se obtiene multiplicando 
                // la cantidad en el detalle por precio uccr a la que se le suma - 
                // la cantidad en el detalle por costo uccr

                indicesFiltros.UtilidadVentaRealidadTotal = indicesFiltros.VentaRealidadTotal - indicesFiltros.FotoRealidadTotal;
            }

            return retorno;
        }

        #endregion

        #region Utilidad grafica

        /// <summary>
        /// Obtener los datos para mostrar en la utilidad grafica
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public IList<UtilidadGrafica> ListarUtilidadGrafica(UtilidadGrafica query)
        {
            IList<UtilidadGrafica> lista = new List<UtilidadGrafica>();

            // When the requested year equals anioActual, pairs each month up to mesActual of that
            // year with the same month of the previous year, alternating previous then current.
            if (query.Anio == anioActual)
            {
                // Months after mesActual are dropped from the current series.
                var graficaAnioActual = _DAO.ListarUtilidadGrafica(query).Where(x => x.Mes <= mesActual).ToList();
                // The caller's query object is changed to the previous year and is not restored.
                query.Anio = anioActual - 1;
                var graficaAnioAnterior = _DAO.ListarUtilidadGrafica(query);

                // libres starts with one empty entry per month from 1 to mesActual and loses every
                // month the data already has; what remains fills the gaps. Example: mesActual 3
                // and data for months 1 and 3 leave only month 2 to add.
                var libres = new List<UtilidadGrafica>();
                for (var i = 1; i <= mesActual; i++)
                    libres.Add(new UtilidadGrafica { Mes = i });

                for (int i = 1; i <= mesActual; i++)
                {
                    var pj = graficaAnioActual.Where(x => x.Mes == i).FirstOrDefault();
                    if(pj != null)
                        libres.RemoveAll(x => x.Mes == i);
                }

                graficaAnioActual.AddRange(libres);
                // After sorting by month, index i holds month i+1 when the DAO returns at most one
                // row per month.
                graficaAnioActual.Sort((p1, p2) => p1.Mes.CompareTo(p2.Mes));

                // Indexes the previous year directly, so it needs at least mesActual rows in month
                // order; otherwise ArgumentOutOfRangeException is thrown.
                for (int i = 0; i <= mesActual - 1; i++)
                {
                    lista.Add(graficaAnioAnterior[i]);
                    lista.Add(graficaAnioActual[i]);
                }

            }
            else
            {
                // For any other year, the requested year is read, padded with empty months up to
                // mesActual and sorted; months past mesActual are kept.
                var graficaAnioActual = _DAO.ListarUtilidadGrafica(query).ToList();
                var libres = new List<UtilidadGrafica>();
                for (var i = 1; i <= mesActual; i++)
                    libres.Add(new UtilidadGrafica { Mes = i });
                for (int i = 1; i <= mesActual; i++)
                {
                    var pj = graficaAnioActual.Where(x => x.Mes == i).FirstOrDefault();
                    if (pj != null)
                        libres.RemoveAll(x => x.Mes == i);
                }

                graficaAnioActual.AddRange(libres);
                graficaAnioActual.Sort((p1, p2) => p1.Mes.CompareTo(p2.Mes));
                // This second read uses the same query. The list therefore first gets the
                // requested year's rows as the DAO returns them, then the padded series of that
                // same year.
                foreach (var grafica in _DAO.ListarUtilidadGrafica(query))
                    lista.Add(grafica);
                // Anio is set to anioActual only after both reads, so it changes the caller's
                // object but not this result.
                query.Anio = anioActual;
                foreach (var grafica in graficaAnioActual)
                    lista.Add(grafica);
            }

            return lista;
        }

        /// <summary>
        /// Obtener los datos para mostrar en la utilidad grafica
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public IList<UtilidadGrafica> ListarUtilidadGraficaDetalle(UtilidadGrafica query)
        {
            IList<UtilidadGrafica> lista = new List<UtilidadGrafica>();
            // Pairs days up to diaActual in the same way, with the previous year taken as
            // query.Anio - 1 rather than from anioActual.
            var graficaAnioActual = _DAO.ListarUtilidadGraficaDetalle(query).Where(x => x.Dia <= diaActual).ToList();
            // The query is left one year back after the call.
            query.Anio = query.Anio - 1;
            var graficaAnioAnterior = _DAO.ListarUtilidadGraficaDetalle(query);

            var libres = new List<UtilidadGrafica>();

            // Missing days from 1 to diaActual are filled with empty entries and then sorted, so
            // index i holds day i+1 when each day appears at most once.
            for (var i = 1; i <= diaActual; i++)
                libres.Add(new UtilidadGrafica { Dia = i });

            for (int i = 1; i <= diaActual; i++)
            {
                var pj = graficaAnioActual.Where(x => x.Dia == i).FirstOrDefault();
                if (pj != null)
                    libres.RemoveAll(x => x.Dia == i);
            }

            graficaAnioActual.AddRange(libres);
            graficaAnioActual.Sort((p1, p2) => p1.Dia.CompareTo(p2.Dia));

            // graficaAnioAnterior must have at least diaActual rows in day order for this
            // interleaving.
            for (int i = 0; i <= diaActual - 1; i++)
            {
                lista.Add(graficaAnioAnterior[i]);
                lista.Add(graficaAnioActual[i]);
            }

            return lista;
        }

        #endregion

        #region Compra sugerida

        /// <summary>
        /// Suggested-purchase data for sales, purchases and stock per period; each of the three
        /// methods returns exactly what the DAO builds from the query.
        /// </summary>
        public IList<CompraSugeridaVentasPeriodo> ListarCompraSugeridaVentasPeriodo(CompraSugeridaVentasPeriodo query)
        {
            return _DAO.ListarCompraSugeridaVentasPeriodo(query);
        }


        public IList<CompraSugeridaComprasPeriodo> ListarCompraSugeridaComprasPeriodo(CompraSugeridaComprasPeriodo query)
        {
            return _DAO.ListarCompraSugeridaComprasPeriodo(query);
        }

        public IList<CompraSugeridaExistenciasPeriodo> ListarCompraSugeridaExistenciasPeriodo(CompraSugeridaExistenciasPeriodo query)
        {
            return _DAO.ListarCompraSugeridaExistenciasPeriodo(query);
        }
        #endregion
    }
}
