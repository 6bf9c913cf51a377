/*
 * Builds inventory movements from an existing movement and keeps a running stock snapshot per
 * article. RegistrarExistenciaPuntual goes through the movement's details. For each one it finds
 * or creates the stock record for company, branch, inventory account and article, adds or
 * subtracts the detail quantity, and saves the record. The other two private methods fetch their
 * collaborators from the Spring application context. They build a new MovimientoInventario that
 * copies the source header with Clave raised by one, fill its details from cost layers or kit
 * components, and pass it to SaveSL. ObtenerComponentesKIT is the shared lookup that expands a kit
 * article into its component rows.
 */
using System;
using System.Collections.Generic;
using VelleLio.Base.Data;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using Spring.Context;
using Spring.Context.Support;


namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Implementación de los servicios para la entidad de negocio: MovimientoInventario
    /// </summary>
    public partial class ServiciosMovimientoInventario : ServiciosBarraBotones<MovimientoInventario, int>, IServiciosMovimientoInventario
    {
        /// <summary>
        /// Registrana la existencia puntual para los artículos del movimiento
        /// </summary>
        /// <param name="entidad"></param>
        private static void RegistrarExistenciaPuntual(MovimientoInventario entidad, IServiciosExistenciaRegistroPuntual SERP)
        {
            // Each detail is handled on its own, and each one ends in exactly one Save call on the
            // stock service.
            foreach (var item in entidad.MovimientosDetalle)
            {
                // Three separate instances per detail: the record that was found, the raw result
                // of Load, and the object finally saved. Creating them inside the loop means
                // nothing from one detail carries into the next.
                var existenciaRegistroPunual = new ExistenciaRegistroPuntual();
                var existenciaRegistroPuntualTemp = new ExistenciaRegistroPuntual();
                var existenciaRegistroPuntualGuardar = new ExistenciaRegistroPuntual();
                // currentDataBase from this manager selects which NHibernate session the lookup
                // below uses.
                var SessionManager = new SessionManager();

                // The id is resolved from the four keys first, so the record can then be fetched
                // through the session.
                var id = SERP.ObtenerIdExistenciaRegistroPuntualPorParametros(entidad.Empresa.Id, entidad.Sucursal.Id, item.CuentaInventario.Id, item.ArticuloServicio.Id);
                bool existePorId = false;
                try
                {
                    // NHibernate Load can return a proxy without querying. Contains then reports
                    // whether that instance belongs to the session. Any exception from either call
                    // is treated as "not found" and falls back to the query below.
                    existenciaRegistroPuntualTemp = NHibernateHelper.Instance.GetSessionFrom(SessionManager.currentDataBase.ToString()).Load<ExistenciaRegistroPuntual>(id);
                    existePorId = NHibernateHelper.Instance.GetSessionFrom(SessionManager.currentDataBase.ToString()).Contains(existenciaRegistroPuntualTemp);
                }
                catch
                {
                    existePorId = false;
                }
                // A session-tracked record is reused. Otherwise the record is queried by the same
                // four keys, and that query may return null when no snapshot exists yet.
                if (existePorId)
                {
                    existenciaRegistroPunual = existenciaRegistroPuntualTemp;
                }
                else
                {
                    existenciaRegistroPunual = SERP.ObtenerExistenciaRegistroPuntualPorParametros(entidad.Empresa.Id, entidad.Sucursal.Id, item.CuentaInventario.Id, item.ArticuloServicio.Id);
                }
                // Starting from 0 means a brand-new snapshot begins at zero stock. For example,
                // with no record and an entry of 5 units, the saved stock is 5.
                decimal existenciaAnterior = 0;
                if (existenciaRegistroPunual != null)
                {
                    existenciaAnterior = existenciaRegistroPunual.ExistenciaPuntual;
                }
                // When no record exists, the fresh object gets its keys copied from the movement
                // and detail. The account is a new DTO carrying only its Id.
                if (existenciaRegistroPunual == null)
                {
                    existenciaRegistroPuntualGuardar.Empresa = entidad.Empresa;
                    existenciaRegistroPuntualGuardar.Sucursal = entidad.Sucursal;
                    existenciaRegistroPuntualGuardar.CuentaInventario = new CuentaInventarioDTO() { Id = item.CuentaInventario.Id };
                    existenciaRegistroPuntualGuardar.ArticuloServicio = item.ArticuloServicio;
                }
                else
                {
                    // An existing record is changed in place and saved again, not replaced.
                    existenciaRegistroPuntualGuardar = existenciaRegistroPunual;
                }
                // The change time is set to local server time on every update, for both new and
                // existing records.
                existenciaRegistroPuntualGuardar.FechaUltimoCambio = DateTime.Now;
                // Details whose concept Clave is 100 or lower, or exactly 201, add CantidadVenta.
                // For example, previous stock 10 and quantity 3 give 13. The cost is overwritten
                // with the detail's unit cost, not averaged.
                if (item.ConceptoEntradaSalida.Clave <= 100 || item.ConceptoEntradaSalida.Clave == 201)
                {
                    existenciaRegistroPuntualGuardar.ExistenciaPuntual = existenciaAnterior + item.CantidadVenta;
                    existenciaRegistroPuntualGuardar.CostoPuntual = item.CostoUnitarioVenta;
                }
                else if (item.ConceptoEntradaSalida.Clave >= 101 || item.ConceptoEntradaSalida.Clave <= 200)
                {
                    // In this branch the stock is reduced by CantidadVenta. For example, previous
                    // 10 and quantity 3 give 7. Nothing here stops the result from going below
                    // zero, and the cost is again overwritten with the detail's unit cost.
                    existenciaRegistroPuntualGuardar.CostoPuntual = item.CostoUnitarioVenta;
                    existenciaRegistroPuntualGuardar.ExistenciaPuntual = existenciaAnterior - item.CantidadVenta;
                }
                // Save receives either the newly built record or the reused one.
                SERP.Save(existenciaRegistroPuntualGuardar);
            }
        }

        /// <summary>
        /// Metodo para generar un nuevo movimiento a partir de un movimiento ya generado externamente
        /// generado por factura o ventaPOS
        /// </summary>
        /// <param name="entidad"></param>
        /// <param name="datosDestino"></param>
        /// <param name="idsComprobanteVentaDetalle"></param>
        /// <param name="esCancelacion"></param>
        private void ObtenerDetalledeMovimientodesdeArticuloCosteoTR(MovimientoInventario entidad, List<int> datosDestino = null, List<long> idsComprobanteVentaDetalle = null, bool esCancelacion = false)
        {
            // Services are looked up by name in the Spring context on each call. The casts throw
            // at runtime if the registered object does not implement the expected interface.
            IApplicationContext contextSpring = ContextRegistry.GetContext();

            IServiciosArticuloCosteo servicioArticuloCosteo = (IServiciosArticuloCosteo)contextSpring["ServiciosArticuloCosteo"];
            IServiciosArticuloIdentificado servicioArticuloIdentificado = (IServiciosArticuloIdentificado)contextSpring["ServiciosArticuloIdentificado"];
            IServiciosInformacionAduanera servicioInformacionAduanera = (IServiciosInformacionAduanera)contextSpring["ServiciosInformacionAduanera"];
            // Holds the inventory account chosen for the current source detail, as decided below.
            int cuentaInventario = 0;
            // When datosDestino is null the method builds and saves nothing.
            if (datosDestino != null)
            {
                // datosDestino is positional: index 0 is the company, 1 the branch, 2 the
                // inventory account, 3 the concept. It needs at least four elements or the indexer
                // throws.
                int idEmpresa = datosDestino[0];
                int idSucursal = datosDestino[1];
                int idCuentaInventario = datosDestino[2];
                int idConcepto = datosDestino[3];
                // The header is copied from the source movement, except company and branch, which
                // come from datosDestino. Clave is the source Clave plus one, so a source Clave of
                // 40 gives 41.
                var mvNuevo = new MovimientoInventario
                {
                    Empresa = new EmpresaDTO { Id = idEmpresa },
                    Sucursal = new SucursalDTO { Id = idSucursal },
                    TipoPoliza = entidad.TipoPoliza,
                    Fecha = entidad.Fecha,
                    FechaCancelado = entidad.FechaCancelado,
                    Hora = entidad.Hora,
                    Clave = entidad.Clave + 1,
                    Anio = entidad.Anio,
                    Mes = entidad.Mes,
                    Observaciones = entidad.Observaciones
                };

                var movimientosDetalle = new List<MovimientoInventarioDetalle>();
                int i = 0;
                // Every generated row for a source detail is stamped with the sale-detail id read
                // from idsComprobanteVentaDetalle. That list must not be null and must have an
                // element at index i.
                foreach (MovimientoInventarioDetalle item in entidad.MovimientosDetalle)
                {
                    long idv = idsComprobanteVentaDetalle[i];
                    // The cost layers recorded for the source detail drive the output. One new row
                    // is produced per layer, so a detail drawn from two cost layers yields two
                    // rows, and a detail with no layers yields none.
                    var listaOrigen = servicioArticuloCosteo.ObtenerListaArticuloCosteoPorIdMovInvDet(item.Id);
                    int orden = 0;
                    // An account id of 0 in datosDestino keeps the source detail's account; any
                    // other value overrides it. For example, with datosDestino[2] = 0 and a source
                    // account of 7, the rows use 7.
                    if (idCuentaInventario == 0)
                    {
                        cuentaInventario = item.CuentaInventario.Id;
                    }
                    else
                    {
                        cuentaInventario = idCuentaInventario;
                    }
                    foreach (var item2 in listaOrigen)
                    {
                        // Each layer row takes both quantities from the layer's CantidadAbono and
                        // both unit costs from its Costo. It is booked as a charge "C" with
                        // ImporteCargo = quantity × cost; for example, 4 units at 12.5 give 50,
                        // while ImporteAbono stays 0.
                        var movimientoInventariodetalle = new MovimientoInventarioDetalle
                        {
                            MovimientoInventario = mvNuevo,
                            CuentaInventario = new CuentaInventario { Id = cuentaInventario },
                            ArticuloServicio = item.ArticuloServicio,
                            ConceptoEntradaSalida = new ConceptoEntradaSalida { Id = idConcepto },
                            Orden = orden,
                            ComprobanteSerie = item.ComprobanteSerie,
                            ComprobanteFolio = item.ComprobanteFolio,
                            MovimientoAutomatico = item.MovimientoAutomatico,
                            CantidadCompra = item2.CantidadAbono,
                            CantidadVenta = item2.CantidadAbono,
                            FactorConversion = item.FactorConversion,
                            CostoUnitarioCompra = item2.Costo,
                            CostoUnitarioVenta = item2.Costo,
                            ImporteCargo = item2.CantidadAbono * item2.Costo,
                            ImporteAbono = 0,
                            CargoAbono = "C",
                            CantidadDos = item.CantidadDos,
                            Usuario = item.Usuario,
                            Fecha = item.Fecha,
                            Hora = item.Hora,
                            ComprobanteVentaDetalle = new VentaDetalleMovimientoInventario { Id = idv },
                            ListaArticulosIdentificados = item.ListaArticulosIdentificados
                        };
                        // orden numbers the layer rows of one source detail and restarts at 0 for
                        // the next detail.
                        orden++;
                        movimientosDetalle.Add(movimientoInventariodetalle);
                    }
                }
                // The gathered rows are attached to the new header, and the whole movement is
                // saved through SaveSL with its default options.
                mvNuevo.MovimientosDetalle = movimientosDetalle;
                SaveSL(mvNuevo);
            }
        }
        /// <summary>
        /// Método usado para generar un movimient|o de salida desde un movimiento constituido por un articulo kit.
        /// esita es la función que se usa para generar los movimientos cuando se esecunta ejecuta la salida de un articulo Kit
        /// </summary>
        /// <param name="entidad"></param>
        /// <param name="esCancelacion"></param>
        /// <param name="esVentaPaquete"></param>
        /// <param name="esTraspaso"></param>
        private void ObtenerDetalleMovimientosParaSalidaKit(MovimientoInventario entidad, bool esCancelacion = false, bool esVentaPaquete = false, bool esTraspaso = false, List<int> traspasoDestino = null, List<long> idsComprobanteVentaDetalle = null, bool esProcesoProduccion = true, bool esProduccionApartadoMateriasPrimas = false)
        {
            // The services needed by all three branches below are fetched from the Spring context
            // at once.
            IApplicationContext contextSpring = ContextRegistry.GetContext();
            IServiciosArticuloCosteo servicioArticuloCosteo = (IServiciosArticuloCosteo)contextSpring["ServiciosArticuloCosteo"];
            IServiciosArticuloIdentificado servicioArticuloIdentificado = (IServiciosArticuloIdentificado)contextSpring["ServiciosArticuloIdentificado"];
            IServiciosInformacionAduanera servicioInformacionAduanera = (IServiciosInformacionAduanera)contextSpring["ServiciosInformacionAduanera"];
            IServiciosArticuloServicio servicioArticulo = (IServiciosArticuloServicio)contextSpring["ServiciosArticuloServicio"];
            IServiciosCuentaInventario servicioCuentaInventario = (IServiciosCuentaInventario)contextSpring["ServiciosCuentaInventario"];
            IServiciosConceptoEntradaSalida servicioConceptoEntradaSalida = (IServiciosConceptoEntradaSalida)contextSpring["ServiciosConceptoEntradaSalida"];
            // The production flag takes precedence. Only when it is false does esVentaPaquete
            // choose between the "expand every detail" branch and the sale-package branch.
            if (esProduccionApartadoMateriasPrimas)
            {
                #region Generación desde producción

                // Same header copy as the other branches: company and branch ids from the source,
                // Clave plus one.
                var mvNuevo = new MovimientoInventario
                {
                    Empresa = new EmpresaDTO { Id = entidad.Empresa.Id },
                    Sucursal = new SucursalDTO { Id = entidad.Sucursal.Id },
                    TipoPoliza = entidad.TipoPoliza,
                    Fecha = entidad.Fecha,
                    FechaCancelado = entidad.FechaCancelado,
                    Hora = entidad.Hora,
                    Clave = entidad.Clave + 1,
                    Anio = entidad.Anio,
                    Mes = entidad.Mes,
                    Observaciones = entidad.Observaciones
                };

                var movimientosDetalle = new List<MovimientoInventarioDetalle>();
                foreach (MovimientoInventarioDetalle item in entidad.MovimientosDetalle)
                {
                    // precioVentaBase is captured before the detail is altered, because it is
                    // later split across the kit components.
                    var item1 = item;
                    var precioVentaBase = item1.PrecioVentaBase;
                    var art = servicioArticulo.ObtenerArticuloParaMovimientoInventario(item1.ArticuloServicio.Id);
                    // The source detail's article is replaced with a DTO carrying only the Id and
                    // the EsProductoKit flag just loaded. This changes the object inside entidad
                    // too.
                    item1.ArticuloServicio = new ArticuloDTO { Id = item1.ArticuloServicio.Id, EsProductoKit = art.EsProductoKit };
                    var cuenta = servicioCuentaInventario.FindById(item1.CuentaInventario.Id);
                    var conceptoEntradaSalida = servicioConceptoEntradaSalida.FindById(item1.ConceptoEntradaSalida.Id);
                    // A non-kit detail is not copied. The same object is moved to the new movement
                    // by reassigning MovimientoInventario, so the source detail now points at
                    // mvNuevo.
                    if (!item1.ArticuloServicio.EsProductoKit)
                    {
                        item1.MovimientoInventario = mvNuevo;
                        movimientosDetalle.Add(item1);
                    }
                    else
                    {
                        // A kit detail is replaced by one row per component returned by the
                        // article service.
                        List<ArticuloKIT> Componentes = ObtenerComponentesKIT(item1.ArticuloServicio.Id);
                        int cuentaInventarioId = 0;
                        int conceptoid = 0;
                        decimal totalPrecioVentaBase = 0;
                        string cargoAbono = "A";
                        bool BooleanInter = false;
                        foreach (ArticuloKIT item2 in Componentes)
                        {
                            // In this branch every component inherits the kit detail's account,
                            // concept and CargoAbono.
                            cuentaInventarioId = item1.CuentaInventario.Id;
                            conceptoid = item1.ConceptoEntradaSalida.Id;
                            cargoAbono = item1.CargoAbono;
                            // The component's unit cost is looked up for its own article, but
                            // under the kit detail's account.
                            var costoUnitarioActual = servicioArticuloCosteo.ObtenerCostoFinal(entidad.Empresa.Id, entidad.Sucursal.Id, cuentaInventarioId, item2.Articulo.Id);
                            int ordenAux = 0;
                            // Quantities scale by the component's kit quantity. For example, a kit
                            // quantity of 2 with a component quantity of 3 gives 6 units, and at a
                            // cost of 10 ImporteAbono is 60. Only the first component gets the
                            // identified-article list; BooleanInter makes later ones null.
                            var mvDetalle = new MovimientoInventarioDetalle
                             {
                                 MovimientoInventario = mvNuevo,
                                 CuentaInventario = new CuentaInventario { Id = cuentaInventarioId },
                                 ArticuloServicio = new ArticuloDTO { Id = item2.Articulo.Id },
                                 ConceptoEntradaSalida = new ConceptoEntradaSalida { Id = conceptoid },
                                 Orden = ordenAux,
                                 ListaArticulosIdentificados = BooleanInter ? null : item1.ListaArticulosIdentificados,//se valida que la bandera sea false para poder sobreescribir la lista de equipos con el identificador del componente del kit
                                 ComprobanteSerie = item1.ComprobanteSerie,
                                 ComprobanteFolio = item1.ComprobanteFolio,
                                 MovimientoAutomatico = item1.MovimientoAutomatico,
                                 CantidadCompra = item1.CantidadCompra * item2.Cantidad,
                                 CantidadVenta = item1.CantidadVenta * item2.Cantidad,
                                 FactorConversion = item1.FactorConversion,
                                 CostoUnitarioCompra = costoUnitarioActual,
                                 CostoUnitarioVenta = costoUnitarioActual,
                                 ImporteCargo = 0,
                                 ImporteAbono = item1.CantidadVenta * item2.Cantidad * costoUnitarioActual,
                                 CantidadEnKit = item2.Cantidad,
                                 EsVentaKit = true,
                                 IdArticuloKit = item2.Id,
                                 CargoAbono = cargoAbono,
                                 CantidadDos = item1.CantidadDos,
                                 Usuario = item1.Usuario,
                                 Fecha = item1.Fecha,
                                 Hora = item1.Hora,
                                 ComprobanteVentaDetalle = new VentaDetalleMovimientoInventario { Id = item1.ComprobanteVentaDetalle.Id }
                             };
                             
                            // The cost-based ImporteAbono values are summed here and used as the
                            // weights for splitting the kit's sale price.
                            totalPrecioVentaBase += mvDetalle.ImporteAbono;
                            BooleanInter = true;
                            ordenAux++;
                            movimientosDetalle.Add(mvDetalle);
                        }
                        //Sacar ahora el porcentaje de precio de venta de los componentes del kit. No se permitirá que la suma de los precios de venta de los componentes sea mayor que el precio de venta del detalle del kit
                        foreach (MovimientoInventarioDetalle item2 in movimientosDetalle)
                        {
                            var mvDetalle = item2;
                            if (mvDetalle.ImporteAbono > 0 && totalPrecioVentaBase != 0)
                            {
                                mvDetalle.ProporcionPrecioKit = mvDetalle.ImporteAbono / totalPrecioVentaBase;
                            }
                            mvDetalle.PrecioVentaBase = ( mvDetalle.ProporcionPrecioKit * precioVentaBase );
                        }
                    }
                }
                mvNuevo.MovimientosDetalle = movimientosDetalle;
                // The transfer destination and sale-detail ids are passed unchanged to SaveSL,
                // together with the esTraspaso flag.
                var tNuevo = traspasoDestino;
                var ivdsCvD = idsComprobanteVentaDetalle;
                SaveSL(mvNuevo, esTraspaso: esTraspaso, traspasoDestino: tNuevo, idsComprobanteVentaDetalle: ivdsCvD);
                #endregion
            }
            else if (!esVentaPaquete)
            {
                #region Generación de un nuevo movimiento desde movimientos generados por venta
                // Used when neither production nor package sale is requested. Every source detail
                // is expanded through its kit components, and the source details themselves are
                // not added to the new movement.
                var mvNuevo = new MovimientoInventario
                {
                    Empresa = new EmpresaDTO { Id = entidad.Empresa.Id },
                    Sucursal = new SucursalDTO { Id = entidad.Sucursal.Id },
                    TipoPoliza = entidad.TipoPoliza,
                    Fecha = entidad.Fecha,
                    FechaCancelado = entidad.FechaCancelado,
                    Hora = entidad.Hora,
                    Clave = entidad.Clave + 1,
                    Anio = entidad.Anio,
                    Mes = entidad.Mes,
                    Observaciones = entidad.Observaciones
                };

                var movimientosDetalle = new List<MovimientoInventarioDetalle>();
                foreach (MovimientoInventarioDetalle item in entidad.MovimientosDetalle)
                {
                    var item1 = item;
                    // Components come from the article service for the detail's article. The rows
                    // and the kit cost are built only from what it returns.
                    List<ArticuloKIT> Componentes = ObtenerComponentesKIT(item1.ArticuloServicio.Id);
                    int CuentaIn = 0;
                    int ConceptoId = 0;
                    decimal costoTotalKit = 0;
                    foreach (ArticuloKIT item2 in Componentes)
                    {
                        // Unlike the other branches, account and concept come from the component
                        // definition, not from the kit detail.
                        CuentaIn = item2.CuentaInventario.Id;
                        ConceptoId = item2.ConceptoES.Id;
                        var costoUnitarioActual = servicioArticuloCosteo.ObtenerCostoFinal(entidad.Empresa.Id, entidad.Sucursal.Id, CuentaIn, item2.Articulo.Id);
                        int orden = 0;
                        var listaInformacionAduanera = new ListaInformacionAduanera();
                        //Información de Infoaduanera y series
                        if (item2.Articulo.ManejoInfoAduanera == true)
                        {
                            int tipoOperacion = 2;
                            var pedimentosEncontrados = servicioInformacionAduanera.ObtenerPedimentosDisponiblesPorEmpresaSucursalCuentaArticulo(entidad.Empresa.Id, entidad.Sucursal.Id, CuentaIn, item2.Articulo.Clave, tipoOperacion);
                            // The quantity to allocate is based on the kit's CantidadCompra times
                            // the component quantity, not on CantidadVenta.
                            decimal cantidadRemanente = item1.CantidadCompra * item2.Cantidad;
                            foreach (var infoaduanera in pedimentosEncontrados)
                            {
                                if (infoaduanera.Existencia >= cantidadRemanente)
                                {
                                    listaInformacionAduanera.Add(new InformacionAduanera { Id = infoaduanera.Id, CantidadMovimientoActual = cantidadRemanente });
                                    break;
                                }
                                listaInformacionAduanera.Add(new InformacionAduanera { Id = infoaduanera.Id, CantidadMovimientoActual = infoaduanera.Existencia });
                                cantidadRemanente = cantidadRemanente - infoaduanera.Existencia;
                            }
                        }
                        // Component rows here are always credits, "A", with ImporteCargo 0 and
                        // ImporteAbono = sold units × current cost.
                        var movimientoInventariodetalle = new MovimientoInventarioDetalle
                        {
                            MovimientoInventario = mvNuevo,
                            ListaInformacionAduanera = listaInformacionAduanera,
                            CuentaInventario = new CuentaInventario { Id = CuentaIn },
                            ArticuloServicio = new ArticuloDTO { Id = item2.Articulo.Id },
                            ConceptoEntradaSalida = new ConceptoEntradaSalida { Id = ConceptoId },
                            Orden = orden,
                            ComprobanteSerie = item1.ComprobanteSerie,
                            ComprobanteFolio = item1.ComprobanteFolio,
                            MovimientoAutomatico = item1.MovimientoAutomatico,
                            CantidadCompra = item1.CantidadCompra * item2.Cantidad,
                            CantidadVenta = item1.CantidadVenta * item2.Cantidad,
                            FactorConversion = item1.FactorConversion,
                            CostoUnitarioCompra = costoUnitarioActual,
                            CostoUnitarioVenta = costoUnitarioActual,
                            ImporteCargo = 0,
                            ImporteAbono = item1.CantidadVenta * item2.Cantidad * costoUnitarioActual,
                            CargoAbono = "A",
                            CantidadDos = item1.CantidadDos,
                            Usuario = item1.Usuario,
                            Fecha = item1.Fecha,
                            Hora = item1.Hora,
                            ComprobanteVentaDetalle = new VentaDetalleMovimientoInventario { Id = item1.ComprobanteVentaDetalle.Id }
                        };
                        orden++;
                        movimientosDetalle.Add(movimientoInventariodetalle);
                        // Accumulates the cost of one kit. For example, 3 units at 10 plus 1 unit
                        // at 5 gives 35.
                        costoTotalKit = costoTotalKit + (costoUnitarioActual * item2.Cantidad);
                    }
                    // The source kit detail in entidad is rewritten with the summed kit cost. For
                    // example, 35 per kit with CantidadCompra 2 gives ImporteCargo and Importe of
                    // 70, and its ImporteAbono is cleared.
                    item1.CostoUnitarioCompra = costoTotalKit;
                    item1.CostoUnitarioVenta = costoTotalKit;
                    item1.ImporteCargo = costoTotalKit * item1.CantidadCompra;
                    item1.Importe = costoTotalKit * item1.CantidadCompra;
                    item1.ImporteAbono = 0;
                }
                mvNuevo.MovimientosDetalle = movimientosDetalle;
                // Saved without transfer data, unlike the other two branches.
                SaveSL(mvNuevo);
                #endregion
            }
            else
            {//este proceso es para la generacion de articulos kit para venta
                #region Generación desde Venta
                // Sale-package branch. It mirrors the production branch, except the account for
                // each component is chosen through EsKN().
                var mvNuevo = new MovimientoInventario
                {
                    Empresa = new EmpresaDTO { Id = entidad.Empresa.Id },
                    Sucursal = new SucursalDTO { Id = entidad.Sucursal.Id },
                    TipoPoliza = entidad.TipoPoliza,
                    Fecha = entidad.Fecha,
                    FechaCancelado = entidad.FechaCancelado,
                    Hora = entidad.Hora,
                    Clave = entidad.Clave + 1,
                    Anio = entidad.Anio,
                    Mes = entidad.Mes,
                    Observaciones = entidad.Observaciones
                };

                var movimientosDetalle = new List<MovimientoInventarioDetalle>();
                foreach (MovimientoInventarioDetalle item in entidad.MovimientosDetalle)
                {
                    var item1 = item;
                    // The kit's sale price is saved before the article DTO is swapped, so it can
                    // be split across components below.
                    var precioVentaBase = item1.PrecioVentaBase;
                    var art = servicioArticulo.ObtenerArticuloParaMovimientoInventario(item1.ArticuloServicio.Id);
                    item1.ArticuloServicio = new ArticuloDTO { Id = item1.ArticuloServicio.Id, EsProductoKit = art.EsProductoKit };
                    var cuenta = servicioCuentaInventario.FindById(item1.CuentaInventario.Id);
                    var conceptoEntradaSalida = servicioConceptoEntradaSalida.FindById(item1.ConceptoEntradaSalida.Id);
                    // Non-kit details are moved into the new movement as the same objects,
                    // re-pointed at mvNuevo.
                    if (!item1.ArticuloServicio.EsProductoKit)
                    {
                        item1.MovimientoInventario = mvNuevo;
                        movimientosDetalle.Add(item1);
                    }
                    else
                    {
                        List<ArticuloKIT> Componentes = ObtenerComponentesKIT(item1.ArticuloServicio.Id);
                        int cuentaInventarioId = 0;
                        int conceptoid = 0;
                        decimal totalPrecioVentaBase = 0;
                        string cargoAbono = "A";
                        bool BooleanInter = false;
                        foreach (ArticuloKIT item2 in Componentes)
                        {
                            if (conceptoEntradaSalida.Clave < 100)
                            {
                                // When EsKN() is true the component uses the kit detail's account;
                                // otherwise it uses the account from the component definition.
                                if (EsKN())
                                {
                                    cuentaInventarioId = item1.CuentaInventario.Id;
                                }
                                else
                                {
                                    cuentaInventarioId = item2.CuentaInventario.Id;
                                }
                            }
                            else
                            {
                                if (EsKN())
                                {
                                    cuentaInventarioId = item1.CuentaInventario.Id;
                                }
                                else
                                {
                                    cuentaInventarioId = item2.CuentaInventario.Id;
                                }
                            }
                            // Concept and CargoAbono are always taken from the kit detail,
                            // whatever account was chosen.
                            conceptoid = item1.ConceptoEntradaSalida.Id;
                            cargoAbono = item1.CargoAbono;
                            // The unit cost is looked up under the account chosen above, so the
                            // choice made by EsKN() also changes the cost used.
                            var costoUnitarioActual = servicioArticuloCosteo.ObtenerCostoFinal(entidad.Empresa.Id, entidad.Sucursal.Id, cuentaInventarioId, item2.Articulo.Id);
                            int ordenAux = 0;
                            // Quantities and ImporteAbono scale with the component's kit quantity,
                            // as in the production branch. Identified articles go only to the
                            // first component of each kit.
                            var mvDetalle = new MovimientoInventarioDetalle
                            {
                                MovimientoInventario = mvNuevo,
                                CuentaInventario = new CuentaInventario { Id = cuentaInventarioId },
                                ArticuloServicio = new ArticuloDTO { Id = item2.Articulo.Id },
                                ConceptoEntradaSalida = new ConceptoEntradaSalida { Id = conceptoid },
                                Orden = ordenAux,
                                ListaArticulosIdentificados = BooleanInter ? null : item1.ListaArticulosIdentificados,//se valida que la bandera sea false para poder sobreescribir la lista de equipos con el identificador del componente del kit
                                ComprobanteSerie = item1.ComprobanteSerie,
                                ComprobanteFolio = item1.ComprobanteFolio,
                                MovimientoAutomatico = item1.MovimientoAutomatico,
                                CantidadCompra = item1.CantidadCompra * item2.Cantidad,
                                CantidadVenta = item1.CantidadVenta * item2.Cantidad,
                                FactorConversion = item1.FactorConversion,
                                CostoUnitarioCompra = costoUnitarioActual,
                                CostoUnitarioVenta = costoUnitarioActual,
                                ImporteCargo = 0,
                                ImporteAbono = item1.CantidadVenta * item2.Cantidad * costoUnitarioActual,
                                CantidadEnKit = item2.Cantidad,
                                EsVentaKit = true,
                                IdArticuloKit = item2.Id,
                                CargoAbono = cargoAbono,
                                CantidadDos = item1.CantidadDos,
                                Usuario = item1.Usuario,
                                Fecha = item1.Fecha,
                                Hora = item1.Hora,
                                ComprobanteVentaDetalle = new VentaDetalleMovimientoInventario { Id = item1.ComprobanteVentaDetalle.Id }
                            };
                             
                            // The running total of component amounts is the base for the price
                            // proportions computed next.
                            totalPrecioVentaBase += mvDetalle.ImporteAbono;
                            BooleanInter = true;
                            ordenAux++;
                            movimientosDetalle.Add(mvDetalle);
                        }
                        //Sacar ahora el porcentaje de precio de venta de los componentes del kit. No se permitirá que la suma de los precios de venta de los componentes sea mayor que el precio de venta del detalle del kit
                        foreach (MovimientoInventarioDetalle item2 in movimientosDetalle)
                        {
                            var mvDetalle = item2;
                            if (mvDetalle.ImporteAbono > 0 && totalPrecioVentaBase != 0)
                            {
                                mvDetalle.ProporcionPrecioKit = mvDetalle.ImporteAbono / totalPrecioVentaBase;
                            }
                            mvDetalle.PrecioVentaBase = (mvDetalle.ProporcionPrecioKit * precioVentaBase);
                        }
                    }
                }
                // The expanded rows are attached, and the transfer options are forwarded to SaveSL
                // unchanged.
                mvNuevo.MovimientosDetalle = movimientosDetalle;
                var tNuevo = traspasoDestino;
                var ivdsCvD = idsComprobanteVentaDetalle;
                SaveSL( mvNuevo, esTraspaso: esTraspaso, traspasoDestino: tNuevo, idsComprobanteVentaDetalle: ivdsCvD );
                #endregion
            }
        }

        /// <summary>
        /// Obtiene los componentes involucrados en un kit
        /// </summary>
        /// <param name="idArticulo"></param>
        /// <returns></returns>
        public List<ArticuloKIT> ObtenerComponentesKIT(long idArticulo)
        {
            // The context is looked up again on each call. The result is whatever the article
            // service returns for this article id.
            IApplicationContext contextSpring = ContextRegistry.GetContext();
            IServiciosArticuloServicio servicioArticulo = (IServiciosArticuloServicio)contextSpring["ServiciosArticuloServicio"];
            return servicioArticulo.ObtenerComponentesKIT(idArticulo);
        }
    }
}
