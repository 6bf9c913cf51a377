/*
 * Records inventory costing for one inventory movement detail line, either as a new movement or as
 * the reversal of a cancelled one. ReprocesarArticulosCosteo reads two settings, evens out the
 * line's quantities with VerificarCantidadCostoCero, and then picks one of two paths. On the
 * normal path it saves the costing records the costing service returns and links any identified
 * (serialized) articles to them. On the cancellation path it saves negated copies of the cancelled
 * line's costing records and then marks that line's costing as cancelled. The services come from
 * the Spring context, and the settings are read through the current database transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Web.Mvc;
using NHibernate;
using Spring.Context;
using Spring.Context.Support;
using Spring.Objects.Factory;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Base.View;
using VelleLio.Base.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using System.Xml.Serialization;
using System.Web;
using System.Web.SessionState;
using HtmlAgilityPack;
using VelleLio.Infraestructure.Core;
using System.Data.SqlClient;



namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosMovimientoInventario : ServiciosBarraBotones<MovimientoInventario, int>, IServiciosMovimientoInventario
    {
        /// <summary>
        /// When only one side of the line has a quantity, copies it to the other side that matches
        /// the line type. For example, an "A" line with CantidadCompra 3 and CantidadVenta 0 ends
        /// with CantidadVenta 3, and a "C" line does the reverse. Costs are not touched.
        /// </summary>
        private static void VerificarCantidadCostoCero(MovimientoInventarioDetalle _mid) 
        {
            if (_mid.CantidadCompra != 0 && _mid.CantidadVenta == 0 && _mid.CargoAbono == "A")
            {
                _mid.CantidadVenta = _mid.CantidadCompra;
            }
            if (_mid.CantidadVenta != 0 && _mid.CantidadCompra == 0 && _mid.CargoAbono == "C")
            {
                _mid.CantidadCompra = _mid.CantidadVenta;
            }
        }

        /// <summary>
        /// Saves costing for entidad. SlSession is passed on to the costing lookup, idMovtoCancelar
        /// is needed for the cancellation path, and afectarSalidas makes exit lines take their unit
        /// cost and amount from the saved costing records.
        /// </summary>
        private void ReprocesarArticulosCosteo(MovimientoInventarioDetalle entidad, IStatelessSession SlSession = null, MovimientoInventarioDetalle idMovtoCancelar = null, Boolean afectarSalidas = false)
        {
            // The services are looked up by object name in the Spring context on every call, so
            // renaming those objects in the configuration breaks this method.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosArticuloCosteo serviciosArticuloCosteo = (IServiciosArticuloCosteo)ctx.GetObject("ServiciosArticuloCosteo");
            IServiciosArticuloIdentificado serviciosArticuloIdentificado = (IServiciosArticuloIdentificado)ctx.GetObject("ServiciosArticuloIdentificado");
            IServiciosInformacionAduanera serviciosInformacionAduanera = (IServiciosInformacionAduanera)ctx.GetObject("ServiciosInformacionAduanera");
            IServiciosCuentaInventario serviciosCuentaInventario = (IServiciosCuentaInventario)ctx.GetObject("ServiciosCuentaInventario");
            IServiciosBaseDatos seviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            // Both settings reads share the transaction that is open on the current database, so
            // they see any uncommitted changes.
            SqlTransaction miTransaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            Boolean recosteoDesdeCancelacion = false;
            // When this setting is true, no branch below calls ActualizarExistenciasNegativas.
            // Boolean.Parse throws on any text other than true or false.
            object diversoNoRecostear = seviciosBaseDatos.ObtenerDiversos(0, 0, "DiversosInventariosNoRecostearAlhacerEntradasconExistenciasenNegativo", miTransaccion);
            if(diversoNoRecostear != null)
                recosteoDesdeCancelacion = Boolean.Parse(diversoNoRecostear.ToString());

            Boolean rc = false;
            
            // rc is passed unchanged to both calls to ObtenerListaArticuloCosteoPorMovInvDetalle.
            object diversoCosteoEntradasSinConsiderar0yNegativos = seviciosBaseDatos.ObtenerDiversos(0, 0, "DiversosInventariosCostearSinConsiderarCerosyNegativos", miTransaccion);
            if (diversoCosteoEntradasSinConsiderar0yNegativos != null)
                rc = Boolean.Parse(diversoCosteoEntradasSinConsiderar0yNegativos.ToString());    

            // This must run before the path test below, because the test sums the two quantities.
            VerificarCantidadCostoCero(entidad);
            List<ArticuloCosteo> listaArticuloCosteo;
            // A line that is not cancelled, or whose quantities sum to zero or more, takes the
            // normal path. For example, a cancelled line with CantidadCompra -5 and CantidadVenta
            // 0 sums to -5 and goes to the cancellation branch.
            if (entidad.FechaCancelado == null || (entidad.CantidadVenta + entidad.CantidadCompra) >= 0)
            {
                listaArticuloCosteo = serviciosArticuloCosteo.ObtenerListaArticuloCosteoPorMovInvDetalle(entidad, SlSession, false, rc, "");
                foreach (ArticuloCosteo item in listaArticuloCosteo)
                {
                    ArticuloCosteo artCos;
                    artCos = item;
                    // Each returned record is stamped with the movement's company, branch and
                    // inventory account before it is saved.
                    artCos.IdEmpresa = entidad.MovimientoInventario.Empresa;
                    artCos.IdSucursal = entidad.MovimientoInventario.Sucursal;
                    artCos.IdCuentaInventario = new CuentaInventarioDTO { Id = entidad.CuentaInventario.Id };

                    serviciosArticuloCosteo.Save(artCos);
                    if (afectarSalidas)
                    {
                        // Keys 101 to 200 are treated as exits here and in the cancellation
                        // branch. With several records, the last one saved sets the costs.
                        // Example: CantidadVenta 4 and Costo 12.50 give ImporteAbono 50.00 and
                        // ImporteCargo 0.
                        if (entidad.CargoAbono == "A" || (entidad.ConceptoEntradaSalida.Clave > 100 && entidad.ConceptoEntradaSalida.Clave <201))
                        {
                            entidad.CostoUnitarioCompra = artCos.Costo;
                            entidad.CostoUnitarioVenta = artCos.Costo;
                            entidad.ImporteAbono = entidad.CantidadVenta * artCos.Costo;
                            entidad.ImporteCargo = 0;
                        }
                    }
                    // Whichever costing type the account reports, negative stock is updated only
                    // for charge lines with a positive purchase quantity, and only when the first
                    // setting is off.
                    if (entidad.CargoAbono == "C" && entidad.CantidadCompra > 0)
                    {
                        enumTipoCosteoArticulo tipoCosteoCuenta = serviciosCuentaInventario.ObtenerCosteoCuentaInventario(entidad.CuentaInventario.Id);
                        if (tipoCosteoCuenta != enumTipoCosteoArticulo.UltimaCompra)
                        {
                            if(!recosteoDesdeCancelacion)
                                serviciosArticuloCosteo.ActualizarExistenciasNegativas(artCos);
                            
                        }
                        else
                        {
                            if (!recosteoDesdeCancelacion)
                                serviciosArticuloCosteo.ActualizarExistenciasNegativas(artCos);
                        }
                    }
                }

                // Customs data is saved only for charge lines.
                if (entidad.CargoAbono == "C" && entidad.InformacionAduanera != null)
                {
                    serviciosInformacionAduanera.Save(entidad.InformacionAduanera);
                }

                // A null list and an empty list both skip the identified-article work.
                if (entidad.ListaArticulosIdentificados != null)
                {
                    if (entidad.ListaArticulosIdentificados.Count > 0)
                    {
                        foreach (ArticuloIdentificado aid in entidad.ListaArticulosIdentificados)
                        {
                            if (entidad.CargoAbono == "C")
                            {
                                // Charge lines link each identified article to the first costing
                                // record, so an empty costing list throws here.
                                aid.IdArticuloCosteo = listaArticuloCosteo[0];
                                aid.FechaEntrada = entidad.Hora;
                                if (entidad.InformacionAduanera != null)
                                {
                                    aid.IdInformacionAduanera = entidad.InformacionAduanera;
                                }
                                ArticuloIdentificado articuloActual = aid;
                                ArticuloIdentificado prueba = new ArticuloIdentificado();
                                Boolean existeArticuloIdentificado = false;

                                // This checks whether the identified article already exists. For a
                                // fixed set of company names it uses ISession.Get, which returns
                                // null when the row is missing; otherwise it uses Load, which
                                // returns a proxy. Any exception is treated as "does not exist",
                                // so the article is then saved as new.
                                try
                                {
                                    if (sm.nombreEmpresa == "EMPRESA MUESTRA UNO, LTDA." || sm.nombreEmpresa == "EMPRESA MUESTRA DOS LTDA" || sm.nombreEmpresa == "EMPRESA MUESTRA UNO LTDA" || sm.nombreEmpresa == "EMPRESA MUESTRA TRES, LTDA.")
                                    {
                                        prueba = (ArticuloIdentificado)NHibernateHelper.Instance.GetSessionFrom(sm.currentDataBase.ToString()).Get("ArticuloIdentificado", articuloActual.Id);
                                    }
                                    else
                                    {
                                        prueba = NHibernateHelper.Instance.GetSessionFrom(sm.currentDataBase.ToString()).Load<ArticuloIdentificado>(articuloActual.Id);
                                    }
                                    if (prueba != null || prueba.Id != 0)
                                    {
                                        // Contains reports whether the fetched instance is tracked
                                        // by the current session, and only then is it updated in
                                        // place.
                                        existeArticuloIdentificado = NHibernateHelper.Instance.GetSessionFrom(sm.currentDataBase.ToString()).Contains(prueba);
                                    }
                                }
                                catch
                                {
                                    existeArticuloIdentificado = false;
                                }

                                // For an existing article, the session instance gets the same
                                // costing link, entry date and customs data as aid before Update;
                                // otherwise aid itself is saved.
                                if (existeArticuloIdentificado)
                                {
                                    if (entidad.CargoAbono == "C")
                                    {
                                        prueba.IdArticuloCosteo = listaArticuloCosteo[0];
                                        prueba.FechaEntrada = entidad.Hora;
                                        if (entidad.InformacionAduanera != null)
                                        {
                                            prueba.IdInformacionAduanera = entidad.InformacionAduanera;
                                        }
                                    }
                                    serviciosArticuloIdentificado.Update(prueba);
                                }
                                else
                                {
                                    serviciosArticuloIdentificado.Save(aid);
                                }
                            }
                            else
                            {

                                // Exit lines reload the article by Id and record which costing
                                // record consumed it.
                                ArticuloIdentificado aidSalida = new ArticuloIdentificado();
                                aidSalida = serviciosArticuloIdentificado.FindById(aid.Id);

                                // Prefers the first record that has a CosteoAfecta and matches the
                                // movement's company, branch, account and article. If none
                                // matches, the first record in the list is used.
                                if (listaArticuloCosteo.Where(ac => ac.CosteoAfecta != null).ToList().Where(ac => ac.IdEmpresa == entidad.MovimientoInventario.Empresa && ac.IdSucursal == entidad.MovimientoInventario.Sucursal && ac.IdCuentaInventario.Id == entidad.CuentaInventario.Id && ac.Articulo.Id == entidad.ArticuloServicio.Id).ToList().Count > 0)
                                {
                                    aidSalida.IdArticuloCosteoSalida = new ArticuloCosteoFit
                                    {
                                        Id = listaArticuloCosteo.Where(ac => ac.CosteoAfecta != null).ToList().Where(ac => ac.IdEmpresa == entidad.MovimientoInventario.Empresa && ac.IdSucursal == entidad.MovimientoInventario.Sucursal && ac.IdCuentaInventario.Id == entidad.CuentaInventario.Id && ac.Articulo.Id == entidad.ArticuloServicio.Id).ToList()[0].Id
                                    };
                                }
                                else
                                {
                                    aidSalida.IdArticuloCosteoSalida = new ArticuloCosteoFit { Id = listaArticuloCosteo[0].Id };
                                }
                                // Hora becomes the exit date, just as it is the entry date for
                                // charges.
                                aidSalida.FechaSalida = entidad.Hora;
                                serviciosArticuloIdentificado.Update(aidSalida);
                            }
                        }
                    }
                }
            }
            else
            {
                // The reversal happens only when the line to cancel is supplied and has the same
                // article and Orden as entidad; otherwise this branch saves nothing.
                if (idMovtoCancelar != null)
                {
                    MovimientoInventarioDetalle artic = idMovtoCancelar;
                    if (entidad.ArticuloServicio.Id == artic.ArticuloServicio.Id && entidad.Orden == artic.Orden)
                    {
                        // The cancelled line's quantities are made positive (-5 becomes 5) before
                        // its costing records are requested, and the call passes true where the
                        // normal path passes false.
                        artic.FechaCancelado = entidad.FechaCancelado;
                        artic.CantidadCompra = Math.Abs(artic.CantidadCompra);
                        artic.CantidadVenta = Math.Abs(artic.CantidadVenta);
                        listaArticuloCosteo = serviciosArticuloCosteo.ObtenerListaArticuloCosteoPorMovInvDetalle(artic, SlSession,true, rc,"");
                        foreach (ArticuloCosteo item in listaArticuloCosteo)
                        {
                            ArticuloCosteo artCosRest;
                            artCosRest = item;
                            decimal existencia = 0;
                            artCosRest.CantidadCargo = Math.Abs(artCosRest.CantidadCargo);
                            artCosRest.CantidadAbono = Math.Abs(artCosRest.CantidadAbono);
                            Int32 moviInventConcep = artCosRest.MovimientoInventarioDetalleAfecta.ConceptoEntradaSalida.Clave;
                            Boolean esEntradaInventario = false;
                            ArticuloCosteoDTO aCosteo = new ArticuloCosteoDTO();
                            // Keys 1–100 and 201–300 count as entries, and their existence is
                            // current stock minus the record's quantities. Keys 101–200 count as
                            // exits and add the quantities back. Example: stock 20 with cargo 5
                            // gives 15 for an entry and 25 for an exit. Any other key leaves
                            // existencia at 0 and aCosteo as a new empty DTO.
                            if ((moviInventConcep > 0 && moviInventConcep <= 100) || (moviInventConcep > 200 && moviInventConcep <= 300))
                            {
                                existencia = serviciosArticuloCosteo.ObtenerExistenciaArticulo(artCosRest.IdEmpresa.Id, artCosRest.IdSucursal.Id, artCosRest.IdCuentaInventario.Id, artCosRest.Articulo.Id, null
                                                            ,false,"","") - (artCosRest.CantidadCargo + artCosRest.CantidadAbono);
                                esEntradaInventario = true;
                                aCosteo = artCosRest.CosteoAfecta;
                            }
                            else if (moviInventConcep > 100 && moviInventConcep <= 200)
                            {
                                existencia = serviciosArticuloCosteo.ObtenerExistenciaArticulo(artCosRest.IdEmpresa.Id, artCosRest.IdSucursal.Id, artCosRest.IdCuentaInventario.Id, artCosRest.Articulo.Id, null
                                                                , false, "", "") + (artCosRest.CantidadCargo + artCosRest.CantidadAbono);
                                esEntradaInventario = false;
                                aCosteo = null;
                            }
                            // The reversal record negates both quantities and uses entidad's unit
                            // sale cost. The cast of FechaCancelado cannot fail here, because this
                            // branch is reached only when that date is set.
                            ArticuloCosteo artCos = new ArticuloCosteo {
                                    IdEmpresa = artCosRest.IdEmpresa,
                                    IdSucursal = artCosRest.IdSucursal,
                                    IdCuentaInventario = artCosRest.IdCuentaInventario,
                                    Articulo = artCosRest.Articulo,
                                    CantidadAbono = artCosRest.CantidadAbono * (-1),
                                    CantidadCargo = artCosRest.CantidadCargo * (-1),
                                    Costo = entidad.CostoUnitarioVenta,
                                    Fecha = (DateTime)entidad.FechaCancelado,
                                    Existencia = existencia,
                                    CostoFinal = entidad.CostoUnitarioVenta,
                                    CosteoAfecta = aCosteo,
                                    FechaCancelado = entidad.FechaCancelado,
                                    MovimientoInventarioDetalleAfecta = artic.toDTOLigero()
                            };
                            serviciosArticuloCosteo.Save(artCos);
                            // Only exit records rewrite entidad's costs and amount, using the same
                            // formula as the normal path.
                            if (afectarSalidas)
                            {
                                if (!esEntradaInventario)
                                {
                                    entidad.CostoUnitarioCompra = artCos.Costo;
                                    entidad.CostoUnitarioVenta = artCos.Costo;
                                    entidad.ImporteAbono = entidad.CantidadVenta * artCos.Costo;
                                    entidad.ImporteCargo = decimal.Zero;
                                }
                            }
                            // After the absolute value and the negation, any nonzero abono
                            // quantity is negative. So "A" lines qualify unless their abono is
                            // zero.
                            if ((artic.CargoAbono == "C" && artic.CantidadCompra > 0) || (artic.CargoAbono == "A" && artCos.CantidadAbono<0))
                            {
                                if (!recosteoDesdeCancelacion)
                                {
                                    serviciosArticuloCosteo.ActualizarExistenciasNegativas(artCos);
                                }
                            }
                        }
                        // Runs once after every reversal record is saved, and marks the cancelled
                        // line's costing as cancelled.
                        serviciosArticuloCosteo.CancelarArticuloCosteoXMovInvDet(artic);
                    }
                }
            }

        }
    }
}
