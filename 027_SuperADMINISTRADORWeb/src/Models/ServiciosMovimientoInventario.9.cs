/*
 * Rebuilds the costing records (ArticuloCosteo) of one inventory movement detail when it is
 * reprocessed. A detail that is not cancelled, or whose summed quantities are not negative, has
 * its costing rows fetched and saved. That path can also rewrite its outgoing costs, refresh
 * negative stock and link customs and identified-article data. A cancelled detail with a negative
 * summed quantity is instead matched against a second detail record. That record's costing rows
 * are reversed with negated entries and then cancelled. Services come from the Spring context, and
 * two configuration flags read in the current SqlTransaction decide whether negative stock is
 * recalculated and how cancelled rows are fetched.
 */
namespace SuperADMINISTRADOR.Web.Models
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Data;
    using System.Data.SqlClient;
    using System.Xml.XPath;
    using System.Web.Configuration;
    using log4net;
    using Spring.Transaction;
    using Spring.Context;
    using Spring.Context.Support;
    
    using NHibernate;
    
    using SuperADMINISTRADOR.Core;
    using SuperADMINISTRADOR.Core.BusinessInterfaces;
    
    using VelleLio.Infraestructure.Core.BusinessInterfaces;
    using VelleLio.Base.Data;
    using SuperADMINISTRADOR.Contabilidad;

    /// <summary>
    ///   Servicios para el mantenimiento de la capa lógica de la entidad MovimientoInventario
    /// </summary>
    public partial class ServiciosMovimientoInventario : ServiciosBarraBotones<MovimientoInventario, int>, IServiciosMovimientoInventario
    {
        /// <summary>
        /// entidadReg is the detail being reprocessed. idMovtoCancelarReg is only used when
        /// entidadReg is cancelled with a negative quantity sum. SlSession is passed through to the
        /// costing lookups. When afectarSalidas is true, the detail's unit cost and credit amount
        /// are replaced with the cost taken from its costing rows.
        /// </summary>
        private void ReprocesarArticulosCosteoNuevo(MovimientoInventarioDetalleRegenerar entidadReg, IStatelessSession SlSession = null,
                                                    MovimientoInventarioDetalleRegenerar idMovtoCancelarReg = null, bool afectarSalidas = false)
        {
            //Reprocesar Costeo
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosArticuloCosteo svcArtCosteo = (IServiciosArticuloCosteo)ctx.GetObject("ServiciosArticuloCosteo");
            IServiciosArticuloIdentificado svcArtIdentificado = (IServiciosArticuloIdentificado)ctx.GetObject("ServiciosArticuloIdentificado");
            IServiciosInformacionAduanera svcInfoAduanera = (IServiciosInformacionAduanera)ctx.GetObject("ServiciosInformacionAduanera");
            IServiciosCuentaInventario svcCuentaInv = (IServiciosCuentaInventario)ctx.GetObject("ServiciosCuentaInventario");
            IServiciosBaseDatos svcBD = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            // A null FechaCancelado means the detail is active and skips the adjustment below.
            if (entidadReg.FechaCancelado.HasValue)
            {
                // The day, month and year are compared field by field, not as one date. A
                // cancellation on day 28 of month 2 fails against a movement dated day 3 of month
                // 3 because 28 > 3. When all four tests pass, the cancellation timestamp is
                // replaced by the movement's own HoraFecha.
                if (entidadReg.FechaCancelado <= entidadReg.HoraFecha && entidadReg.FechaCancelado.Value.Day <= entidadReg.Fecha.Day
                    && entidadReg.FechaCancelado.Value.Month <= entidadReg.Fecha.Month && entidadReg.FechaCancelado.Value.Year <= entidadReg.Fecha.Year)
                    entidadReg.FechaCancelado = entidadReg.HoraFecha;
            }

            // The Diversos reads below and the raw update in the outgoing-cost branch run inside
            // this transaction.
            SqlTransaction qryTrans =  NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            
            // Stays false when the setting is absent. Boolean.Parse throws on any stored text
            // other than true or false, ignoring case.
            var idDiversoNoCosteo = false;
            // When this setting is true, ActualizarExistenciasNegativas is never called in either
            // branch below.
            var noCostearDiverso = svcBD.ObtenerDiversos(0, 0, "DiversosInventariosNoRecostearAlhacerEntradasconExistenciasenNegativo", qryTrans);
            if (noCostearDiverso != null)
                idDiversoNoCosteo = (noCostearDiverso == null ? false : Boolean.Parse(noCostearDiverso.ToString()));


            // This flag is passed to both ObtenerListaArticuloCosteoPorMovInvDetalle calls and is
            // not read anywhere else here.
            bool idDiversoNoCosteoAlCancelar = false;
            //Verificar si sera requerido Cancelar Motivos negativos " Contador ".
            var noCostearAlCancelar = svcBD.ObtenerDiversos(0, 0, "DiversosInventariosCostearSinConsiderarCerosyNegativos", qryTrans);
            if (noCostearAlCancelar != null)
                idDiversoNoCosteoAlCancelar = (noCostearAlCancelar == null ? false : Boolean.Parse(noCostearAlCancelar.ToString()));


            // Flattens the regeneration record into a detail entity with only the ids of company,
            // branch and policy type set. The costing lookup and the raw update work from this
            // object, not from entidadReg.
            var movInv = new MovimientoInventarioDetalle
            {
                Id = entidadReg.Id,
                MovimientoInventario = new MovimientoInventario
                {
                    Empresa = new EmpresaDTO() { Id = entidadReg.MiEmpresaId },
                    Clave = entidadReg.MiClave,
                    Sucursal = new SucursalDTO() { Id = entidadReg.MiSucursalId },
                    TipoPoliza = new TipoPoliza() { Id = entidadReg.MiTipoPolizaId }
                },
                CuentaInventario = entidadReg.CuentaInventario,
                ArticuloServicio = new ArticuloDTO() { Id = entidadReg.ArticuloServicio.Id, Clave = entidadReg.ArticuloServicio.Clave, Nombre = entidadReg.ArticuloServicio.Nombre },
                ConceptoEntradaSalida = entidadReg.ConceptoEntradaSalida,
                Orden = entidadReg.Orden,
                CantidadCompra = entidadReg.CantidadCompra,
                CantidadVenta = entidadReg.CantidadVenta,
                FactorConversion = entidadReg.FactorConversion,
                CostoUnitarioCompra = entidadReg.CostoUnitarioCompra,
                CostoUnitarioVenta = entidadReg.CostoUnitarioVenta,
                ComprobanteSerie = entidadReg.ComprobanteSerie,
                ComprobanteFolio = entidadReg.ComprobanteFolio,
                ImporteCargo = entidadReg.ImporteCargo,
                ImporteAbono = entidadReg.ImporteAbono,
                CargoAbono = entidadReg.CargoAbono,
                Fecha = entidadReg.Fecha,
                Hora = entidadReg.HoraFecha,
                FechaCancelado = entidadReg.FechaCancelado,
                InformacionAduanera = entidadReg.InformacionAduanera,
                ListaArticulosIdentificados = entidadReg.ListaArticulosIdentificados,
                OrigenDestino = entidadReg.OrigenDestino,
                OrigenDestinoAlterno = entidadReg.OrigenDestinoAlterno,
                Actividad = entidadReg.Actividad,
                ObservacionOrigenDestino = entidadReg.ObservacionOrigenDestino,
                ObservacionOrigenDestinoAlterno = entidadReg.ObservacionOrigenDestinoAlterno
            };


            // Stays null unless a second record is supplied. When it is null, a cancelled detail
            // with a negative quantity sum does nothing in the else branch.
            MovimientoInventarioDetalle movInvAfecta = null;
            if (idMovtoCancelarReg != null)
            {
                // Applies the same cancellation-timestamp adjustment as entidadReg received above.
                if (idMovtoCancelarReg.FechaCancelado.HasValue)
                {
                    if (idMovtoCancelarReg.FechaCancelado <= idMovtoCancelarReg.HoraFecha && idMovtoCancelarReg.FechaCancelado.Value.Day <= idMovtoCancelarReg.Fecha.Day
                        && idMovtoCancelarReg.FechaCancelado.Value.Month <= idMovtoCancelarReg.Fecha.Month && idMovtoCancelarReg.FechaCancelado.Value.Year <= idMovtoCancelarReg.Fecha.Year)
                        idMovtoCancelarReg.FechaCancelado = idMovtoCancelarReg.HoraFecha;
                }

                // Detail, article, quantities and amounts come from idMovtoCancelarReg.
                // OrigenDestino, OrigenDestinoAlterno, Actividad and both observations are taken
                // from entidadReg.
                movInvAfecta = new MovimientoInventarioDetalle
                {
                    Id = idMovtoCancelarReg.Id,
                    MovimientoInventario = new MovimientoInventario
                    {
                        Empresa = new EmpresaDTO() { Id = idMovtoCancelarReg.MiEmpresaId },
                        Clave = idMovtoCancelarReg.MiClave,
                        Sucursal = new SucursalDTO() { Id = idMovtoCancelarReg.MiSucursalId },
                        TipoPoliza = new TipoPoliza() { Id = idMovtoCancelarReg.MiTipoPolizaId }
                    },
                    CuentaInventario = idMovtoCancelarReg.CuentaInventario,
                    ArticuloServicio = new ArticuloDTO() { Id = idMovtoCancelarReg.ArticuloServicio.Id, Clave = idMovtoCancelarReg.ArticuloServicio.Clave, Nombre = idMovtoCancelarReg.ArticuloServicio.Nombre },
                    ConceptoEntradaSalida = idMovtoCancelarReg.ConceptoEntradaSalida,
                    Orden = idMovtoCancelarReg.Orden,
                    CantidadCompra = idMovtoCancelarReg.CantidadCompra,
                    CantidadVenta = idMovtoCancelarReg.CantidadVenta,
                    FactorConversion = idMovtoCancelarReg.FactorConversion,
                    CostoUnitarioCompra = idMovtoCancelarReg.CostoUnitarioCompra,
                    CostoUnitarioVenta = idMovtoCancelarReg.CostoUnitarioVenta,
                    ImporteCargo = idMovtoCancelarReg.ImporteCargo,
                    ImporteAbono = idMovtoCancelarReg.ImporteAbono,
                    ComprobanteSerie = idMovtoCancelarReg.ComprobanteSerie,
                    ComprobanteFolio = idMovtoCancelarReg.ComprobanteFolio,
                    CargoAbono = idMovtoCancelarReg.CargoAbono,
                    Fecha = idMovtoCancelarReg.Fecha,
                    Hora = idMovtoCancelarReg.HoraFecha,
                    FechaCancelado = idMovtoCancelarReg.FechaCancelado,
                    InformacionAduanera = idMovtoCancelarReg.InformacionAduanera,
                    ListaArticulosIdentificados = idMovtoCancelarReg.ListaArticulosIdentificados,
                    OrigenDestino = entidadReg.OrigenDestino,
                    OrigenDestinoAlterno = entidadReg.OrigenDestinoAlterno,
                    Actividad = entidadReg.Actividad,
                    ObservacionOrigenDestino = entidadReg.ObservacionOrigenDestino,
                    ObservacionOrigenDestinoAlterno = entidadReg.ObservacionOrigenDestinoAlterno
                };
            }

            // Runs on movInv before the branch test below reads CantidadVenta and CantidadCompra.
            VerificarCantidadCostoCero(movInv);

            //Insertar los datos correspondientes en la tabla de Articulos Costeo
            if (movInv.FechaCancelado == null || (movInv.CantidadVenta + movInv.CantidadCompra) >= 0)
            {
                // The false argument selects the non-cancellation lookup. The cancellation branch
                // passes true for the same method.
                IList<ArticuloCosteo> artCosteoMovimiento = svcArtCosteo.ObtenerListaArticuloCosteoPorMovInvDetalle(movInv, SlSession, false, idDiversoNoCosteoAlCancelar);
                foreach( ArticuloCosteo ArtCosteo in artCosteoMovimiento)
                {
                    // This is the same object held in the list, not a copy, so the ids set here
                    // are also seen by the identified-article code after the loop.
                    ArticuloCosteo artCosteoNuevo = ArtCosteo;
                    artCosteoNuevo.IdEmpresa = movInv.MovimientoInventario.Empresa;
                    artCosteoNuevo.IdSucursal = movInv.MovimientoInventario.Sucursal;
                    artCosteoNuevo.IdCuentaInventario = new CuentaInventarioDTO() { Id = movInv.CuentaInventario.Id };
                    svcArtCosteo.Save(artCosteoNuevo);
                    // Outgoing costs are only rewritten on request and only for credits ("A") or
                    // for concept keys 101 to 200. For example, key 150 qualifies even on a
                    // charge, while key 100 or 201 does not.
                    if (afectarSalidas)
                    {
                        // With several costing rows, each iteration overwrites movInv, so the
                        // values from the last qualifying row are the ones that remain.
                        if (movInv.CargoAbono == "A" || (movInv.ConceptoEntradaSalida.Clave > 100 && movInv.ConceptoEntradaSalida.Clave < 201))
                        {
                            movInv.CostoUnitarioCompra = artCosteoNuevo.Costo;
                            movInv.CostoUnitarioVenta = artCosteoNuevo.Costo;
                            movInv.ImporteAbono = movInv.CantidadVenta * artCosteoNuevo.Costo;
                            movInv.ImporteCargo = 0;
                            if (artCosteoNuevo.OrigenDestino != null || artCosteoNuevo.OrigenDestinoAlterno != null || artCosteoNuevo.Actividad != null)
                            {
                                movInv.OrigenDestino = artCosteoNuevo.OrigenDestino;
                                movInv.OrigenDestinoAlterno = artCosteoNuevo.OrigenDestinoAlterno;
                                movInv.Actividad = artCosteoNuevo.Actividad;
                            }
                            // Writes cost into both unit-cost columns, sets the credit amount to
                            // cost times the stored cantidadVenta and zeroes the charge. Cost 12.5
                            // with cantidadVenta 4 stores an importeAbono of 50. The numbers are
                            // formatted into the SQL text.
                            svcBD.EjecutarAccionTablaPorQuery(qryTrans, string.Format("update tblMovimientosInventariosDetalle set costoUnitarioCompra = {0}, costoUnitarioVenta = {0} , importeAbono = {0}*cantidadVenta, importeCargo = 0  where id = {1} ", movInv.CostoUnitarioVenta, movInv.Id));
                        }

                    }
                    //Creación de costo automatica.                    
                    if (movInv.CargoAbono == "C" && movInv.CantidadCompra > 0)
                    {
                        // Both the Promedio branch and the else branch make the same call under
                        // the same flag. The costing method read here therefore does not change
                        // the result.
                        var enumCosteo = svcCuentaInv.ObtenerCosteoCuentaInventario(movInv.CuentaInventario.Id);
                        
                        if(enumCosteo == enumTipoCosteoArticulo.Promedio)
                        {
                            if (!idDiversoNoCosteo)
                            {
                                svcArtCosteo.ActualizarExistenciasNegativas(artCosteoNuevo);                                
                            }
                        }
                        else
                        {
                            if (!idDiversoNoCosteo)
                            {
                                svcArtCosteo.ActualizarExistenciasNegativas(artCosteoNuevo);
                            }
                        }
                    }

                    // A credit with a negative sale quantity gets the same negative-stock refresh
                    // as a positive purchase.
                    if (movInv.CargoAbono == "A" && movInv.CantidadVenta < 0)
                    {
                        var enumCosteo = svcCuentaInv.ObtenerCosteoCuentaInventario(movInv.CuentaInventario.Id);
                        
                        if (enumCosteo == enumTipoCosteoArticulo.Promedio)
                        {
                            if (!idDiversoNoCosteo)
                            {
                                svcArtCosteo.ActualizarExistenciasNegativas(artCosteoNuevo);
                            }
                        }
                        else
                        {
                            if (!idDiversoNoCosteo)
                            {
                                svcArtCosteo.ActualizarExistenciasNegativas(artCosteoNuevo);
                            }
                        }
                    }


                }
                // Customs information is saved only for charges ("C"), and only once per detail,
                // outside the costing loop.
                if (movInv.CargoAbono == "C" && movInv.InformacionAduanera != null)
                {
                    svcInfoAduanera.Save(movInv.InformacionAduanera);
                }
                // An empty identified-article list is treated like null and skips the block.
                if (movInv.ListaArticulosIdentificados != null)
                {
                    if(movInv.ListaArticulosIdentificados.Count() > 0)
                    {
                        //Insertar los articulos identificados en la entidad de entrada
                        foreach (ArticuloIdentificado aid in movInv.ListaArticulosIdentificados)
                        {
                            // On a charge, each identified article is stamped as an entry.
                            // Otherwise the stored article is loaded and stamped as an exit.
                            if (movInv.CargoAbono == "C")
                            {
                                // Always links to the first costing row. If the lookup returned no
                                // rows, this index throws.
                                aid.IdArticuloCosteo = artCosteoMovimiento[0];
                                aid.FechaEntrada = movInv.Hora;
                                if (movInv.InformacionAduanera != null)
                                {
                                    aid.IdInformacionAduanera = movInv.InformacionAduanera;
                                }
                                svcArtIdentificado.Save(aid);
                            }
                            else
                            {
                                // The persisted article is reloaded by id and updated. The
                                // incoming aid is not saved on this path.
                                var aidTemp = svcArtIdentificado.FindById(aid.Id);
                                // Prefers the first costing row that has a CosteoAfecta and whose
                                // cargo plus abono sums to zero. For example, rows with sums 3 and
                                // 0 select the second.
                                if(artCosteoMovimiento.Where(ac => ac.CosteoAfecta != null).ToList().Where(art2=>(art2.CantidadCargo + art2.CantidadAbono)==0).ToList().Count()> 0)
                                {
                                    aidTemp.IdArticuloCosteoSalida = new ArticuloCosteoFit() {
                                        Id = artCosteoMovimiento.Where(ac => ac.CosteoAfecta != null).ToList().Where(art2 => (art2.CantidadCargo + art2.CantidadAbono) == 0).ToList().First().Id
                                    }; ;
                                }
                                else
                                {
                                    // With no such row, falls back to the first costing row, which
                                    // throws when the list is empty.
                                    aidTemp.IdArticuloCosteoSalida = new ArticuloCosteoFit() { Id = artCosteoMovimiento[0].Id };
                                }
                                aidTemp.FechaSalida = movInv.Hora;                                
                
                                svcArtIdentificado.Update(aidTemp);
                            }
                        }
                    }
                }
            }

            else
            {
                // This branch is reached only when movInv is cancelled and CantidadVenta plus
                // CantidadCompra is below zero.
                if (movInvAfecta != null)
                {
                    //eliminar registro de articulosCosteo
                    MovimientoInventarioDetalle movinv = movInvAfecta;
                    // The reversal runs only when the second record has the same article and the
                    // same Orden. On a mismatch nothing is written, including the final
                    // CancelarArticuloCosteoXMovInvDet call.
                    if (movInv.ArticuloServicio.Id == movinv.ArticuloServicio.Id && movInv.Orden == movinv.Orden)
                    {
                        movinv.FechaCancelado = movInv.FechaCancelado;
                        // Quantities are made positive before the cancellation lookup. For
                        // example, -8 becomes 8.
                        movinv.CantidadCompra  = Math.Abs(movinv.CantidadCompra);
                        movinv.CantidadVenta  = Math.Abs(movinv.CantidadVenta);

                        // The true argument selects the cancellation variant of the costing
                        // lookup.
                        IList<ArticuloCosteo> artCosteoMovimiento = svcArtCosteo.ObtenerListaArticuloCosteoPorMovInvDetalle(movinv, SlSession, true, idDiversoNoCosteoAlCancelar);
                        foreach( ArticuloCosteo artc in artCosteoMovimiento)
                        {
                            //Obtiene el existencial antes de la cancelacion
                            ArticuloCosteo artAct = artc;
                            decimal existenciaAnterior = 0;


                            //Hacemos un valor absoluto de los registros en negativos para que se pase a positivo y los siguientes registros se le resten el valor de articulos costeo
                            // y no se les sume.
                            artAct.CantidadCargo = Math.Abs(artAct.CantidadCargo);
                            // Taking absolute values lets the later negation always produce
                            // negative quantities in the reversing row. Cargo -5 or 5 both become
                            // -5.
                            artAct.CantidadAbono = Math.Abs(artAct.CantidadAbono);                           

                            // The concept key of the detail each costing row affects decides
                            // whether the reversal subtracts or adds to stock. Keys 1 to 100 and
                            // 201 to 300 subtract, and keys 101 to 200 add.
                            int cveConcepto = artAct.MovimientoInventarioDetalleAfecta.ConceptoEntradaSalida.Clave;
                            bool abonoEnMenos = false;
                            ArticuloCosteoDTO articuloCosteoAntecesor = new ArticuloCosteoDTO();
                            // Subtracting branch. With current stock 50 and a row of cargo 10,
                            // existenciaAnterior is 40. The reversing row keeps the original row's
                            // CosteoAfecta as its predecessor.
                            if((cveConcepto >0 && cveConcepto <= 100) || (cveConcepto >200 && cveConcepto <= 300))
                            {
                                existenciaAnterior = svcArtCosteo.ObtenerExistenciaArticulo(artAct.IdEmpresa.Id, artAct.IdSucursal.Id, artAct.IdCuentaInventario.Id, artAct.Articulo.Id, null) - (artAct.CantidadCargo + artAct.CantidadAbono);
                                abonoEnMenos = true;
                                articuloCosteoAntecesor = artAct.CosteoAfecta;
                            }
                            else if (cveConcepto >100 && cveConcepto <= 200)
                            {
                                // Adding branch. With stock 50 and a row of abono 10,
                                // existenciaAnterior is 60, with no predecessor. A key outside
                                // every range leaves existenciaAnterior at 0, abonoEnMenos false
                                // and an empty predecessor DTO.
                                existenciaAnterior = svcArtCosteo.ObtenerExistenciaArticulo(artAct.IdEmpresa.Id, artAct.IdSucursal.Id, artAct.IdCuentaInventario.Id, artAct.Articulo.Id, null) + (artAct.CantidadCargo + artAct.CantidadAbono);
                                abonoEnMenos = false;
                                articuloCosteoAntecesor = null;
                            }

                            enumTipoCosteoArticulo enumCosteo = svcCuentaInv.ObtenerCosteoCuentaInventario(movInv.CuentaInventario.Id);
                            decimal costo =artAct.Costo;
                            decimal costoFinal = artAct.CostoFinal;
                            //Insertar el registro con cantidad de cargo y abono
                            ArticuloCosteo artCosteoNuevo = new ArticuloCosteo();
                            // The reversing row copies company, branch, account, article, cost and
                            // final cost from the original. Only quantities, date, existence,
                            // predecessor and cancellation data differ.
                            artCosteoNuevo.IdEmpresa = artAct.IdEmpresa;
                            artCosteoNuevo.IdSucursal = artAct.IdSucursal;
                            artCosteoNuevo.IdCuentaInventario = artAct.IdCuentaInventario;
                            artCosteoNuevo.Articulo = artAct.Articulo;
                            // Negating the positive quantities gives the reversal. Abono 10 is
                            // stored as -10 and cargo 0 stays 0.
                            artCosteoNuevo.CantidadAbono = artAct.CantidadAbono * -1;
                            artCosteoNuevo.CantidadCargo = artAct.CantidadCargo * -1;
                            artCosteoNuevo.Costo = costo;
                            // Both the row date and its cancellation date take the adjusted
                            // cancellation timestamp of movInv, which is non-null in this branch.
                            artCosteoNuevo.Fecha = movInv.FechaCancelado.Value;
                            artCosteoNuevo.Existencia = existenciaAnterior;
                            artCosteoNuevo.CostoFinal = costoFinal;
                            // Null for concept keys 101 to 200, the original row's CosteoAfecta
                            // for keys 1 to 100 and 201 to 300, and an empty DTO for any other
                            // key.
                            artCosteoNuevo.CosteoAfecta = articuloCosteoAntecesor;
                            artCosteoNuevo.FechaCancelado = movInv.FechaCancelado.Value;
                            artCosteoNuevo.MovimientoInventarioDetalleAfecta = movinv.toDTOLigero();
                            ArticuloCosteo artCosteo = artCosteoNuevo;
                            // artCosteo and artCosteoNuevo refer to the same object. The later
                            // checks read the saved values.
                            svcArtCosteo.Save(artCosteo);
                            // Flushes the NHibernate session so the new row reaches the database
                            // before the negative-stock refresh and the next iteration's stock
                            // query.
                            NHibernateHelper.Instance.GetSessionFrom(sm.currentDataBase.ToString()).Flush();
                            if (afectarSalidas)
                            {
                                // Only rows from concept keys 101 to 200, or keys outside the
                                // three ranges, update the in-memory costs of movInv. No update
                                // statement is issued in this branch.
                                if (!abonoEnMenos)
                                {
                                    movInv.CostoUnitarioCompra = artCosteo.Costo;
                                    movInv.CostoUnitarioVenta = artCosteo.Costo;
                                    movInv.ImporteAbono = movInv.CantidadVenta * artCosteo.Costo;
                                    movInv.ImporteCargo = 0;
                                }
                            }
                            // Because artCosteo.CantidadAbono is the negated absolute value, any
                            // nonzero credit passes this test on a credit detail. Credit 7 is
                            // stored as -7, which is below 0. Afterwards
                            // CancelarArticuloCosteoXMovInvDet marks the existing costing rows of
                            // movinv as cancelled.
                            if((movinv.CargoAbono == "C" && movinv.CantidadCompra > 0 ) || (movinv.CargoAbono == "A" && artCosteo.CantidadAbono < 0))
                            {
                                if (!idDiversoNoCosteo)
                                {
                                    svcArtCosteo.ActualizarExistenciasNegativas(artCosteo);
                                }
                            }
                        }
                        
                        //Cancela los articulos costeo Existentes.
                        svcArtCosteo.CancelarArticuloCosteoXMovInvDet(movinv);

                    }
                }
            }
        }

    }
}
