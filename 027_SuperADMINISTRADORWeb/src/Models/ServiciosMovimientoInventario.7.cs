/*
 * Applies special costing to an inventory movement. If the movement has no cancel date, each
 * detail line gets its costing records saved, its customs (pedimento) data stored or drawn down,
 * and its identified (serial) articles entered or marked as exited. If the movement has a cancel
 * date, the details of the movement being cancelled are reversed instead: each costing record gets
 * a mirror record with negated quantities and a recomputed existence, and then the line's costing
 * is cancelled. All collaborating services come from the Spring context, and two boolean settings
 * are read through the current SQL transaction before any line is touched.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Spring;
using Spring.Context;
using VelleLio.Base.Data;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using System.Data;
using NHibernate;
using NHibernate.Linq;
using System.Data.SqlClient;
using System.Xml.Schema;
using Spring.Context.Support;
using Spring.Objects.Factory;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosMovimientoInventario : ServiciosBarraBotones<MovimientoInventario, int>,
    IServiciosMovimientoInventario
    {
        #region Método para procesar los articulos tipo costeo Especial

        /// <summary>
        /// Branches on entidad.FechaCancelado. With no value, entidad's own details are processed.
        /// With a value, the details of idMovtoCancelar are reversed, and nothing happens when
        /// idMovtoCancelar is null. SlSession is only passed on to
        /// ObtenerListaArticuloCosteoPorMovInvDetalle. Saves and updates go through the resolved
        /// services.
        /// </summary>
        private void ProcesarArticulosCosteoEspecial(MovimientoInventario entidad, IStatelessSession SlSession = null,
            MovimientoInventario idMovtoCancelar = null)
        {
            // Every collaborator is resolved by object name from the Spring application context on
            // each call. The explicit casts throw if the registered object does not implement the
            // expected interface.
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosArticuloCosteo serviciosArticuloCosteo =
                      (IServiciosArticuloCosteo)context.GetObject("ServiciosArticuloCosteo");
            IServiciosArticuloIdentificado serviciosArticuloIdentificado =
                    (IServiciosArticuloIdentificado)context.GetObject("ServiciosArticuloIdentificado");
            IServiciosInformacionAduanera serviciosInformacionAduanera =
               (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosInformacionAduanera)
               context.GetObject("ServiciosInformacionAduanera");

            IServiciosCuentaInventario serviciosCuentaInventario =
            (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosCuentaInventario)
                   context.GetObject("ServiciosCuentaInventario");

            IServiciosInformacionAduaneraDetalle serviciosInformacionAduaneraDetalle =
                 (IServiciosInformacionAduaneraDetalle)context.GetObject("ServiciosInformacionAduaneraDetalle");

            // The active SQL transaction for the current database is fetched so that both
            // ObtenerDiversos reads below run inside it.
            SqlTransaction trxObtenerCuenta = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            

            IServiciosBaseDatos servicioDatosBase = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");

            // Stays false when the setting is absent. When true, ActualizarExistenciasNegativas is
            // skipped in both the entry path and the cancellation path.
            bool calculaInventarioSinAltaHistorica = false;

            // Reads the setting keyed
            // DiversosInventariosNoRecostearAlhacerEntradasconExistenciasenNegativo for company 0
            // and branch 0. A non-null value must read as True or False (case-insensitive),
            // otherwise bool.Parse throws FormatException.
            object vMostrarInventariosCalculoPorHora = servicioDatosBase.ObtenerDiversos
                                (
                                        0, 0, "DiversosInventariosNoRecostearAlhacerEntradasconExistenciasenNegativo", trxObtenerCuenta
                                );

            if (vMostrarInventariosCalculoPorHora != null)
                calculaInventarioSinAltaHistorica = bool.Parse(vMostrarInventariosCalculoPorHora.ToString());

            // Passed as the fourth argument to every ObtenerListaArticuloCosteoPorMovInvDetalle
            // call below. It stays false when the setting is missing.
            bool costeoExitencia = false;

            object vAplicaDiferenciaPorc = servicioDatosBase.ObtenerDiversos
                        (
                                0, 0, "DiversosInventariosCostearSinConsiderarCerosyNegativos", trxObtenerCuenta
                        );
            if (vAplicaDiferenciaPorc != null)
                costeoExitencia = bool.Parse(vAplicaDiferenciaPorc.ToString());

            if (!entidad.FechaCancelado.HasValue) //En las entradas no hay cancelación
            {
                // Despite its name, dCosto receives the article's existence from
                // ObtenerExistenciaArticulo for each line, and that sign picks the branch below.
                decimal dCosto = 0; //Siempre en caso de ser entrada sera 0 ListaMovimientoInventario
                // Reassigned for every line. It is read again in the same iteration by the customs
                // and identified-article steps, which use its first element.
                List<ArticuloCosteo> lListaCosteo = new List<ArticuloCosteo>();
                int cont = 0;
                foreach (MovimientoInventarioDetalle linvd in entidad.MovimientosDetalle)
                {
                    cont++;
                    if (cont > 100)
                    {
                        // entidad is evicted, then the whole session for the current database is
                        // cleared. After this, no entity loaded earlier in that session is tracked
                        // by it any more, including entidad.
                        NHibernateHelper.Instance.GetSessionFrom(sm.currentDataBase.ToString())
                              .Evict(entidad);
                        NHibernateHelper.Instance.GetSessionFrom(sm.currentDataBase.ToString())
                              .Clear();
                        cont = 1;
                    }

                    // Applied to each line before its existence and costing records are read, so
                    // those reads see the line as this call leaves it.
                    VerificarCantidadCostoCero(linvd);

                    //Antes de Obtener Los ArticulosCosteo Se Verifica Que Exista Existencia Para Que Se Puedan Aplicar Esos Costeos 
                    //Sino No Se Deben Afectar Costos, Sino Existencia Para Ver El Unico Movimiento Mal
                    dCosto = serviciosArticuloCosteo.ObtenerExistenciaArticulo(entidad.Empresa.Id, entidad.Sucursal.Id,
                        linvd.CuentaInventario.Id, linvd.ArticuloServicio.Id, null, false, "", "");

                    // Both branches fetch and save the line's costing records the same way. Only
                    // the negative-existence branch may also call ActualizarExistenciasNegativas.
                    if (dCosto < 0) //Como no hay existencia no se puede ocupara de algún costeo
                    {
                        lListaCosteo = serviciosArticuloCosteo.ObtenerListaArticuloCosteoPorMovInvDetalle(linvd, SlSession,
                            false, costeoExitencia, "");
                        foreach (ArticuloCosteo lac in lListaCosteo)
                        {
                            // ac is the same object as lac. Company, branch and account are
                            // stamped on it before it is saved.
                            ArticuloCosteo ac = lac;
                            ac.IdEmpresa = entidad.Empresa;
                            ac.IdSucursal = entidad.Sucursal;
                            // The account is referenced through a new DTO that carries only the
                            // line's account Id.
                            ac.IdCuentaInventario = new CuentaInventarioDTO
                            {
                                Id = linvd.CuentaInventario.Id
                            };

                            // One Save per costing record. If the list is empty nothing is saved,
                            // and lListaCosteo stays empty for the steps below.
                            serviciosArticuloCosteo.Save(ac);

                            // Because && binds tighter than ||, this matches a charge (C) with
                            // positive CantidadCompra, or a credit (A) with negative
                            // CantidadVenta.
                            if (linvd.CargoAbono == "C" && linvd.CantidadCompra > 0 || 
                                linvd.CargoAbono == "A" && linvd.CantidadVenta < 0)
                            {
                                if (!calculaInventarioSinAltaHistorica)
                                {
                                    serviciosArticuloCosteo.ActualizarExistenciasNegativas(ac, null);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Same fetch as the negative branch, with no negative-existence update
                        // afterwards.
                        lListaCosteo = serviciosArticuloCosteo.ObtenerListaArticuloCosteoPorMovInvDetalle(linvd, SlSession,
                            false, costeoExitencia, "");
                        foreach (ArticuloCosteo ac in lListaCosteo)
                        {

                            ac.IdEmpresa = entidad.Empresa;
                            ac.IdSucursal = entidad.Sucursal;
                            ac.IdCuentaInventario = new CuentaInventarioDTO
                            {
                                Id = linvd.CuentaInventario.Id
                            };

                            serviciosArticuloCosteo.Save(ac);
                        }
                    }

                    //Aqui se captura la información aduanera de los articulos de tipo Especial Entrada de Tipo Compra
                    if (linvd.InformacionAduanera != null)
                    {
                        // Customs data is stored only for charge lines. For credit lines the block
                        // below does nothing.
                        if (linvd.CargoAbono == "C")
                        {
                            // The customs record is tied to this detail by Id only, through a new
                            // DTO.
                            linvd.InformacionAduanera.MovimientoInventarioDetalle = new MovimientoInventarioDetalleDTO
                            {
                                Id = linvd.Id
                            };
                            // The purchase detail Id is copied only when the line comes from a
                            // purchase voucher.
                            if (linvd.ComprobanteCompraDetalle != null)
                            {
                                linvd.InformacionAduanera.IdCompraDetalle = linvd.ComprobanteCompraDetalle.Id;
                            }

                            if (lListaCosteo.Count > 0)
                            {
                                // Links the first costing record of this line, if there is one.
                                linvd.InformacionAduanera.IdArticuloCosteo = lListaCosteo[0];
                            }

                            linvd.InformacionAduanera.ComprobanteSerie = linvd.ComprobanteSerie;
                            linvd.InformacionAduanera.ComprobanteFolio = linvd.ComprobanteFolio;
                            // Entry quantities start fresh. For example, CantidadCompra 10 saves
                            // CantidadEntrada 10, CantidadSalida 0 and Existencia 10.
                            linvd.InformacionAduanera.CantidadEntrada = linvd.CantidadCompra;
                            linvd.InformacionAduanera.CantidadSalida = 0;
                            linvd.InformacionAduanera.Existencia = linvd.CantidadCompra;
                            
                            serviciosInformacionAduanera.Save(linvd.InformacionAduanera);
                        }
                        else if (linvd.CargoAbono == "A")
                        {
                            //Por el momento la Información Aduanera es solo para entradas, en ventas no.
                        }
                    }

                    //Se tiene que Hacer otro Peos para Aplicar Información Aduanera, en la Salida
                    //o sea en Ventas y enteriores Consumos Materia Prima etc.
                    
                    bool b = false;
                    // The outbound customs step runs only when the line carries a non-empty list
                    // of customs records to draw from.
                    if(linvd.ListaInformacionAduanera != null)
                    if (linvd.ListaInformacionAduanera.Count > 0)
                    {
                        // Entries with neither NumeroPedimento nor FechaPedimento are treated as
                        // bare references. Each is reloaded by Id, given the quantity moved now,
                        // and collected in liat.
                        InformacionAduanera iaEncontrada = null;
                        ListaInformacionAduanera lia = new ListaInformacionAduanera();
                        ListaInformacionAduanera liat = new ListaInformacionAduanera();
                        // The list is read through an as-cast to the concrete
                        // ListaInformacionAduanera type.
                        lia = linvd.ListaInformacionAduanera as ListaInformacionAduanera;
                        foreach (InformacionAduanera iaa in lia)
                        {
                            if (iaa != null)
                            {
                                if (iaa.NumeroPedimento == null && iaa.FechaPedimento == null)
                                {
                                    iaEncontrada = serviciosInformacionAduanera.FindById(iaa.Id);
                                    if (iaEncontrada != null)
                                    {
                                        iaEncontrada.CantidadMovimientoActual = iaa.CantidadMovimientoActual;
                                        liat.Add(iaEncontrada);
                                        b = true;
                                    }
                                }
                            }
                        }
                        // When at least one entry was reloaded, liat replaces the line's list.
                        // Entries that were null or already had a pedimento number or date are
                        // then dropped. When none was reloaded, the original list is processed as
                        // it came.
                        if(b)
                        linvd.ListaInformacionAduanera = liat;
                        foreach (InformacionAduanera ia in linvd.ListaInformacionAduanera)
                        {
                            if (ia != null)
                            {
                                // Each customs record is tied to this detail as its exit detail,
                                // by Id only.
                                ia.MovimientoInventarioDetalleSalida = new MovimientoInventarioDetalleDTO
                                {
                                    Id = linvd.Id
                                };
                                if (linvd.ComprobanteVentaDetalle != null)
                                {
                                    ia.IdVentaDetalle = linvd.ComprobanteVentaDetalle.Id;
                                }

                                if (lListaCosteo.Count > 0)
                                {
                                    ia.IdArticuloCosteoSalida = lListaCosteo[0];
                                }

                                // The previous outbound total is kept so both new figures come
                                // from the same base. With CantidadEntrada 10, a previous
                                // CantidadSalida of 3 and CantidadMovimientoActual 4, the result
                                // is CantidadSalida 7 and Existencia 3.
                                decimal valPrueba = ia.CantidadSalida;

                                ia.ComprobanteSerieSalida = linvd.ComprobanteSerie;
                                ia.ComprobanteFolioSalida = linvd.ComprobanteFolio;
                                ia.CantidadSalida = valPrueba + ia.CantidadMovimientoActual;
                                ia.Existencia = ia.CantidadEntrada - (valPrueba + ia.CantidadMovimientoActual);
                                
                                // The updated totals are persisted on the customs record itself.
                                serviciosInformacionAduanera.Update(ia);

                                // A detail row records just this movement's share (4 in the
                                // example above) against the customs record and this detail's Id.
                                InformacionAduaneraDetalle iad = new InformacionAduaneraDetalle();
                                iad.CantidadSalida = ia.CantidadMovimientoActual;
                                iad.InformacionAduaneraPertenece = ia;
                                iad.MovimientoInventarioDetalle = new MovimientoInventarioDetalleDTO
                                {
                                    Id = linvd.Id
                                };
                                serviciosInformacionAduaneraDetalle.Save(iad);
                            }
                        }

                    }

                    //Aqui Se Hace Lo De ArticuloIdentificado Y ArticuloIdentificadoTipoSerie
                    if (linvd.ListaArticulosIdentificados != null)
                    {
                        // Charge lines create or refresh an identified article's entry data. Any
                        // other line marks a stored identified article as exited.
                        if (linvd.ListaArticulosIdentificados.Count > 0)
                        {
                            foreach (ArticuloIdentificado ai in linvd.ListaArticulosIdentificados)
                            {
                                if (linvd.CargoAbono == "C")
                                {
                                    // 0 is used when the line has no purchase detail.
                                    long idCompraDetalle = 0;
                                    if (linvd.ComprobanteCompraDetalle != null)
                                    {
                                        idCompraDetalle = linvd.ComprobanteCompraDetalle.Id;
                                    }

                                    // Searches by purchase detail Id, voucher series and folio,
                                    // and the article's Serie. A match is reused so the Save below
                                    // writes over it, otherwise a new instance is filled.
                                    ArticuloIdentificado a = serviciosArticuloIdentificado.ObtenerArticuloIdentificadoXIdCompraSerieyFolioCompraySerie(
                                        idCompraDetalle, linvd.ComprobanteSerie, linvd.ComprobanteFolio, ai.Serie, 0, 0);

                                    ArticuloIdentificado saveai = new ArticuloIdentificado();
                                    if (a != null)
                                    {
                                        saveai = a;
                                    }

                                    saveai.IdArticuloCosteoId = ai.IdArticuloCosteoId;
                                    saveai.IdArticuloCosteo = ai.IdArticuloCosteo;
                                    saveai.Serie = ai.Serie;
                                    // The costing reference that ends up saved is the line's first
                                    // costing record, replacing the one copied from ai just above.
                                    saveai.IdArticuloCosteo = lListaCosteo[0];
                                    saveai.MovimientoInventarioDetalle = new MovimientoInventarioDetalleIdentificado { Id = linvd.Id };
                                    saveai.FechaEntrada = linvd.Hora;

                                    // The line's own customs record wins. Otherwise the one
                                    // already on ai is kept. In either case it is re-linked to
                                    // this detail's Id.
                                    if (linvd.InformacionAduanera != null)
                                    {
                                        linvd.InformacionAduanera.MovimientoInventarioDetalle = new MovimientoInventarioDetalleDTO
                                        {
                                            Id = linvd.Id
                                        };

                                        saveai.IdInformacionAduanera = linvd.InformacionAduanera;
                                    }
                                    else if (ai.IdInformacionAduanera != null)
                                    {
                                        saveai.IdInformacionAduanera = ai.IdInformacionAduanera;
                                        saveai.IdInformacionAduanera.MovimientoInventarioDetalle = new MovimientoInventarioDetalleDTO
                                        {
                                            Id = linvd.Id
                                        };
                                    }

                                    saveai.ComprobanteSerie = linvd.ComprobanteSerie;
                                    saveai.ComprobanteFolio = linvd.ComprobanteFolio;
                                    saveai.FechaEntrada = linvd.Hora;
                                    // The account is set as a new CuentaInventario carrying only
                                    // the line's account Id, and the company, branch and article
                                    // come from the movement and the line.
                                    saveai.CuentaInventario = new CuentaInventario { Id = linvd.CuentaInventario.Id };
                                    saveai.Empresa = entidad.Empresa;
                                    saveai.Sucursal = entidad.Sucursal;
                                    saveai.ArticuloServicio = linvd.ArticuloServicio;
                                    if (linvd.ComprobanteCompraDetalle != null)
                                    {
                                        saveai.IdCompraDetalle = linvd.ComprobanteCompraDetalle.Id;
                                    }
                                    serviciosArticuloIdentificado.Save(saveai);
                                }
                                else
                                {
                                    // The stored identified article is loaded by ai.Id, replacing
                                    // the empty instance created just before.
                                    ArticuloIdentificado aid = new ArticuloIdentificado();
                                    aid = serviciosArticuloIdentificado.FindById(ai.Id);

                                    // Both lists apply the same CosteoAfecta filter. If any
                                    // costing record of the line has CosteoAfecta set, the first
                                    // such record's Id becomes the exit costing. For example, with
                                    // [A without CosteoAfecta, B with it], B's Id is used.
                                    IList<ArticuloCosteo> lCostoArti = lListaCosteo.Where(ac => ac.CosteoAfecta != null).ToList();
                                    List<ArticuloCosteo> lCostoArtiPadre = lCostoArti.ToList().Where(ac => ac.CosteoAfecta != null).ToList();

                                    if (lCostoArtiPadre.Count > 0)
                                    {
                                        aid.IdArticuloCosteoSalida = new ArticuloCosteoFit
                                        {
                                            Id =
                                                lCostoArti.ToList().Where(ac => ac.CosteoAfecta != null).ToList()[0]
                                                    .Id
                                        };
                                    }
                                    else
                                    {
                                        //En caso de que no tenga un costeo padre se tratara de recuperar por propiedad CosteoAfecta, sino tiene
                                        //no encuentra pues no se que id se supone debe encontrar, entonces mejor busco por Propiedad IdCosteo
                                        if (aid != null)
                                            aid.IdArticuloCosteoSalida = new ArticuloCosteoFit { Id = lListaCosteo[0].Id };
                                    }

                                    // The exit date and exit detail are recorded and persisted
                                    // only when the identified article was found.
                                    if (aid != null)
                                    {
                                        aid.FechaSalida = linvd.Hora;

                                        if (linvd != null)
                                        {
                                            aid.MovimientoInventarioDetalleSalida =
                                                new MovimientoInventarioDetalleIdentificado { Id = linvd.Id };
                                        }
                                        
                                        serviciosArticuloIdentificado.Update(aid);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                //Buscar la cancelación para costeos promedios y, o ultimo costo u ultima entrada.

                if (idMovtoCancelar != null)
                {
                    if (idMovtoCancelar != null)
                    {
                        if (idMovtoCancelar.MovimientosDetalle != null)
                        {
                            // Each detail of the movement being cancelled is stamped with
                            // entidad's cancel date. Its costing records are then fetched with
                            // true as the third argument.
                            foreach (MovimientoInventarioDetalle linvd in idMovtoCancelar.MovimientosDetalle)
                            {
                                VerificarCantidadCostoCero(linvd);
                                linvd.FechaCancelado = entidad.FechaCancelado;
                                List<ArticuloCosteo> lListaCosteo = serviciosArticuloCosteo.ObtenerListaArticuloCosteoPorMovInvDetalle(linvd, SlSession, true,
                                    costeoExitencia, "");
                                foreach (ArticuloCosteo lac in lListaCosteo)
                                {
                                    MovimientoInventarioDetalle mid = null;
                                    // mid is the first detail of the cancelling movement with a
                                    // nonzero Id. It is recomputed for every costing record with
                                    // the same result, and its account and CostoUnitarioVenta
                                    // drive every reversal.
                                    List<MovimientoInventarioDetalle> lMovtoDetalleCancelado =
                                        entidad.MovimientosDetalle.Select(md => md).ToList();
                                    foreach (MovimientoInventarioDetalle movDet in lMovtoDetalleCancelado)
                                    {
                                        if (movDet.Id != 0)
                                        {
                                            mid = movDet;
                                            break;
                                        }
                                    }
                                    decimal dCosto = 0;
                                    // The concept key picks the existence formula. Keys 1–100 and
                                    // 201–300 count as entries: existence minus (cargo + abono),
                                    // keeping CosteoAfecta. Keys 101–200 count as exits: existence
                                    // plus the quantities, with CosteoAfecta cleared. With
                                    // existence 50 and cargo 5, an entry gives 45 and an exit
                                    // gives 55. Any other key leaves dCosto at 0 and an empty DTO.
                                    int cveConceptoEntradaSalida =
                                        lac.MovimientoInventarioDetalleAfecta.ConceptoEntradaSalida.Clave;
                                    ArticuloCosteoDTO costeoAfecta = new ArticuloCosteoDTO();
                                    if ((cveConceptoEntradaSalida > 0 && cveConceptoEntradaSalida <= 100) ||
                                        (cveConceptoEntradaSalida > 200 && cveConceptoEntradaSalida <= 300))
                                    //Representantes De Entrada
                                    {
                                        dCosto = serviciosArticuloCosteo.ObtenerExistenciaArticulo(lac.IdEmpresa.Id,
                                            lac.IdSucursal.Id, lac.IdCuentaInventario.Id, lac.Articulo.Id, null, false, "", "") -
                                                 (lac.CantidadCargo + lac.CantidadAbono);
                                        costeoAfecta = lac.CosteoAfecta;
                                    }
                                    else if (cveConceptoEntradaSalida > 100 && cveConceptoEntradaSalida <= 200)
                                        //Representantes de Salida
                                    {
                                        dCosto = serviciosArticuloCosteo.ObtenerExistenciaArticulo(lac.IdEmpresa.Id,
                                            lac.IdSucursal.Id, lac.IdCuentaInventario.Id, lac.Articulo.Id, null, false, "", "") +
                                                 (lac.CantidadCargo + lac.CantidadAbono);
                                        costeoAfecta = null;
                                    }

                                    // Non-average accounts copy the original cost and final cost.
                                    // For average accounts, a zero Costo is replaced by
                                    // mid.CostoUnitarioVenta in both fields, so a Costo of 0 with
                                    // CostoUnitarioVenta 12.5 yields 12.5 and 12.5.
                                    enumTipoCosteoArticulo vValCostoPromedio =
                                        serviciosCuentaInventario.ObtenerCosteoCuentaInventario(
                                            mid.CuentaInventario.Id);

                                    decimal costo;
                                    decimal costoFinal;
                                    if (vValCostoPromedio != enumTipoCosteoArticulo.Promedio)
                                    {
                                        costo = lac.Costo;
                                        costoFinal = lac.CostoFinal;
                                    }
                                    else
                                    {
                                        if (lac.Costo == 0)
                                        {
                                            costo = mid.CostoUnitarioVenta;
                                            costoFinal = mid.CostoUnitarioVenta;
                                        }
                                        else
                                        {
                                            costo = lac.Costo;
                                            costoFinal = lac.CostoFinal;
                                        }
                                    }

                                    //Para la cancelación el metodo ArticuloCosteoMovtoDetalle, se retrasmina el valor
                                    // como siempre debe de ser negativo lo multiplico por signos negativos ya que siempre
                                    //estoy invirtiendolo

                                    ArticuloCosteo lacn = new ArticuloCosteo
                                    {
                                        IdEmpresa = lac.IdEmpresa,
                                        IdSucursal = lac.IdSucursal,
                                        IdCuentaInventario = lac.IdCuentaInventario,
                                        Articulo =  lac.Articulo,
                                        CantidadAbono = lac.CantidadAbono * -1,
                                        CantidadCargo = lac.CantidadCargo * -1,
                                        Costo = costo,
                                        Fecha = entidad.Fecha,
                                        Existencia = dCosto,
                                        CostoFinal = costoFinal,
                                        CosteoAfecta = costeoAfecta,
                                        FechaCancelado = entidad.FechaCancelado,
                                        MovimientoInventarioDetalleAfecta = mid.toDTOLigero()
                                    };
                                    // Saves the reversal record. It mirrors lac with both
                                    // quantities negated (cargo 5 becomes -5), carries entidad's
                                    // Fecha and FechaCancelado, uses dCosto as its existence, and
                                    // links to mid through toDTOLigero.
                                    serviciosArticuloCosteo.Save(lacn);


                                    // The costing method is read again after the save. Only for
                                    // non-average accounts are quantities aligned and negative
                                    // existences updated.
                                    vValCostoPromedio =
                                        serviciosCuentaInventario.ObtenerCosteoCuentaInventario(
                                            mid.CuentaInventario.Id);

                                    
                                    if (vValCostoPromedio != enumTipoCosteoArticulo.Promedio)
                                    {
                                        // Aligns the cancelled line's quantities. A credit with
                                        // CantidadCompra 3 gets CantidadVenta 3, and a charge with
                                        // CantidadVenta 2 gets CantidadCompra 2.
                                        if ((linvd.CantidadCompra != 0 || linvd.CantidadVenta == 0) &&
                                            linvd.CargoAbono == "A")
                                            linvd.CantidadVenta = linvd.CantidadCompra;
                                        if ((linvd.CantidadVenta != 0 || linvd.CantidadCompra == 0) &&
                                            linvd.CargoAbono == "C")
                                            linvd.CantidadCompra = linvd.CantidadVenta;

                                        // Matches a charge with positive CantidadCompra, or a
                                        // credit whose reversal abono is negative, which means the
                                        // original abono was positive. The update is skipped when
                                        // the setting read at the start is true.
                                        if (linvd.CargoAbono == "C" && linvd.CantidadCompra > 0 ||
                                            linvd.CargoAbono == "A" && lacn.CantidadAbono < 0)
                                        {
                                            if (!calculaInventarioSinAltaHistorica)
                                            {
                                                serviciosArticuloCosteo.ActualizarExistenciasNegativas(lacn, null);
                                            }
                                        }
                                    }
                                }
                                // Runs once per cancelled line, after all its reversal records are
                                // saved. The line passed in already carries the cancel date set
                                // above.
                                serviciosArticuloCosteo.CancelarArticuloCosteoXMovInvDet(linvd);


                            }
                        }
                    }
                }
            }
        }

        #endregion
    }
}
