/*
 * Builds and adjusts ArticuloCosteo rows, the cost layers of an inventory item for one company,
 * branch and inventory account. ObtenerlistaPEPSoUEPS turns one movement detail into new or reused
 * costeo rows. A charge becomes one layer, and a cancellation reuses or replaces the rows tied to
 * that detail. Any other abono consumes active charge layers in PEPS or UEPS order, with a
 * zero-cost row for any uncovered remainder. ActualizarExistenciasNegativas spends an incoming
 * row's quantity on rows listed by a DAO query: it prices them at the incoming cost, splits rows
 * it can only partly cover and, at the top level only, carries that cost through linked traspaso
 * entries. ObtenerCostoFinalPromedio computes a weighted average of a previous final cost and a
 * new charge.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using NHibernate.Criterion;
using System.Data.SqlClient;
using System.Data;
using VelleLio.Base.Data;
using NHibernate;
using System.Linq;
using System.Linq.Expressions;
using Spring.Context;
using Spring.Context.Support;
using VelleLio.Base.View;
using SuperADMINISTRADOR.Validation;
namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosArticuloCosteo : ServiciosBarraBotones<ArticuloCosteo, Int64>, IServiciosArticuloCosteo
    {
        /// <summary>
        /// Returns the costeo rows for one movement detail without saving them. existencia is the
        /// running stock before this detail; it is updated locally and stamped into each row's
        /// Existencia, so the caller's variable is untouched. PEPS, SlSession and
        /// datosTemporalSesion matter only in the consuming branch, where they are forwarded to
        /// pick and read the active charges.
        /// </summary>
        private List<ArticuloCosteo> ObtenerlistaPEPSoUEPS(MovimientoInventarioDetalle mid, decimal existencia,bool PEPS,IStatelessSession SlSession=null,bool esPorCancelacion=false,string datosTemporalSesion="")
        {
            List<ArticuloCosteo> lstAcs = new List<ArticuloCosteo>();
            // Quantity still to cover in the consuming branch; only that branch reads it after
            // this point.
            decimal cantidadUCPEPS = mid.CantidadVenta;
            // Charge: a single new layer priced at the detail's CostoUnitarioVenta that raises
            // existencia by CantidadVenta. For example, existencia 10 and CantidadVenta 4 give a
            // row with CantidadCargo 4 and Existencia 14.
            if (mid.CargoAbono == "C")
            {
                ArticuloCosteo costeo = new ArticuloCosteo();
                costeo.Articulo = mid.ArticuloServicio;
                costeo.IdEmpresa = mid.MovimientoInventario.Empresa;
                costeo.IdCuentaInventario = new CuentaInventarioDTO() { Id = mid.CuentaInventario.Id, Clave = mid.CuentaInventario.Clave };
                costeo.IdSucursal = mid.MovimientoInventario.Sucursal;
                costeo.Costo = mid.CostoUnitarioVenta;
                costeo.CantidadCargo = mid.CantidadVenta;
                existencia = existencia + mid.CantidadVenta;
                costeo.Existencia = existencia;
                // A new layer starts with CostoFinal equal to its own unit cost.
                costeo.CostoFinal = costeo.Costo;
                costeo.MovimientoInventarioDetalleAfecta = mid.toDTOLigero();
                // Origin, alternate origin and activity are copied together whenever any one of
                // them is set, so the unset ones are copied as null.
                if (mid.OrigenDestino != null || mid.OrigenDestinoAlterno != null || mid.Actividad != null)
                {
                    costeo.OrigenDestino = mid.OrigenDestino;
                    costeo.OrigenDestinoAlterno = mid.OrigenDestinoAlterno;
                    costeo.Actividad = mid.Actividad;
                }
                // A midnight Fecha gets the time of day from Hora. For example, Fecha at 00:00 and
                // Hora 14:30:05 give 14:30:05 on Fecha's date; any other hour keeps Fecha as it
                // is.
                if (mid.Fecha.Hour == 0)
                    costeo.Fecha = mid.Fecha.AddHours(mid.Hora.Hour).AddMinutes(mid.Hora.Minute).AddSeconds(mid.Hora.Second);
                else
                    costeo.Fecha = mid.Fecha;
                costeo.Moneda = mid.Moneda;
                costeo.TipodeCambio = mid.TipodeCambio;
                lstAcs.Add(costeo);
            }
            else if (mid.CargoAbono == "A" && esPorCancelacion && mid.FechaCancelado != null)
            {
                // Cancelled abono, reached only when esPorCancelacion is true and the detail has a
                // FechaCancelado: the costeo rows already tied to this detail are looked up so
                // they can be reused.
                List<ArticuloCosteo> aux = new List<ArticuloCosteo>();
                // Writes pending changes of the current database's NHibernate session before the
                // HQL lookup below.
                NHibernateHelper.Instance.GetSessionFrom(sm.currentDataBase.ToString()).Flush();
                // Finds every costeo row whose MovimientoInventarioDetalleAfecta is this detail,
                // with mid.Id appended to the query text.
                aux = _DAO.FindObjectsByQuery("From ArticuloCosteo where MovimientoInventarioDetalleAfecta.Id = " + mid.Id.ToString(), 1).Cast<ArticuloCosteo>().ToList();
                if (aux.Count > 0)
                {
                    // Sums cargo plus abono over the found rows. For example, rows of 3 and 2 sum
                    // to 5, which matches a detail quantity of 5.
                    decimal suma = aux.Sum<ArticuloCosteo>(p => (p.CantidadAbono + p.CantidadCargo));
                    // In this branch CargoAbono is "A", so this picks CantidadVenta.
                    decimal cantidadMid = mid.CargoAbono == "C" ? mid.CantidadCompra : mid.CantidadVenta;
                    // When the existing rows account for the whole quantity, they are returned
                    // again and no new row is built.
                    if (suma == cantidadMid)
                    {
                        foreach (ArticuloCosteo ac in aux)
                        {
                            // ac is the entity returned by the query, held by reference, so the
                            // changes below apply to that object.
                            ArticuloCosteo costeo = ac;
                            // Each reused row adds its own cargo and abono to the running
                            // existencia and is re-pointed at this detail. Its Fecha is set from
                            // Hora rather than from the combined date used in the other branches.
                            existencia = existencia + costeo.CantidadCargo + costeo.CantidadAbono;
                            costeo.Existencia = existencia;
                            costeo.MovimientoInventarioDetalleAfecta = mid.toDTOLigero();
                            costeo.Fecha = mid.Hora;
                            lstAcs.Add(costeo);
                        }
                    }
                    else
                    {
                        // Quantities don't match: one new abono row for the full CantidadVenta,
                        // raising existencia by that amount. This row leaves origin, alternate
                        // origin, activity, Moneda and TipodeCambio at their defaults.
                        ArticuloCosteo costeo = new ArticuloCosteo();
                        costeo.Articulo = mid.ArticuloServicio;
                        costeo.IdEmpresa = mid.MovimientoInventario.Empresa;
                        costeo.IdCuentaInventario = new CuentaInventarioDTO() { Id = mid.CuentaInventario.Id, Clave = mid.CuentaInventario.Clave };
                        costeo.IdSucursal = mid.MovimientoInventario.Sucursal;
                        costeo.Costo = mid.CostoUnitarioVenta;
                        costeo.CantidadAbono = mid.CantidadVenta;
                        existencia = existencia + mid.CantidadVenta;
                        costeo.Existencia = existencia;
                        costeo.CostoFinal = costeo.Costo;
                        costeo.MovimientoInventarioDetalleAfecta = mid.toDTOLigero();
                        if (mid.Fecha.Hour == 0)
                            costeo.Fecha = mid.Fecha.AddHours(mid.Hora.Hour).AddMinutes(mid.Hora.Minute).AddSeconds(mid.Hora.Second);
                        else
                            costeo.Fecha = mid.Fecha;
                        lstAcs.Add(costeo);
                    }
                }
                else
                {
                    // No rows are tied to this detail yet, so the same single abono row as in the
                    // mismatch case is built.
                    ArticuloCosteo costeo = new ArticuloCosteo();
                    costeo.Articulo = mid.ArticuloServicio;
                    costeo.IdEmpresa = mid.MovimientoInventario.Empresa;
                    costeo.IdCuentaInventario = new CuentaInventarioDTO() { Id = mid.CuentaInventario.Id, Clave = mid.CuentaInventario.Clave };
                    costeo.IdSucursal = mid.MovimientoInventario.Sucursal;
                    costeo.Costo = mid.CostoUnitarioVenta;
                    costeo.CantidadAbono = mid.CantidadVenta;
                    existencia = existencia + mid.CantidadVenta;
                    costeo.Existencia = existencia;
                    costeo.CostoFinal = costeo.Costo;
                    costeo.MovimientoInventarioDetalleAfecta = mid.toDTOLigero();
                    if (mid.Fecha.Hour == 0)
                        costeo.Fecha = mid.Fecha.AddHours(mid.Hora.Hour).AddMinutes(mid.Hora.Minute).AddSeconds(mid.Hora.Second);
                    else
                        costeo.Fecha = mid.Fecha;
                    lstAcs.Add(costeo);
                }
            }
            else
            {
                
                // Any other detail consumes stock. Active charge layers for the item's company,
                // branch and account are read in PEPS or UEPS order, and cantidadUCPEPS is spent
                // across them layer by layer.
                List<ArticuloCosteoFit> listaArticulosCargos = ObtenerListaComprasActivasSQL(mid.MovimientoInventario.Empresa.Id, mid.MovimientoInventario.Sucursal.Id, mid.CuentaInventario.Id, mid.ArticuloServicio.Id, PEPS,SlSession,true,datosTemporalSesion);
                // For example, 10 to cover with active layers of 4 and 8 gives abono rows of 4 and
                // 6, lowers existencia by 10 and leaves nothing over.
                foreach (ArticuloCosteoFit li in listaArticulosCargos)
                {
                    // Once the quantity is fully covered the loop stops. Layers with no active
                    // quantity are skipped without producing a row.
                    if (cantidadUCPEPS > 0)
                    {
                        if (li.CantidadCargoActivo > 0)
                        {
                            ArticuloCosteo costeo = new ArticuloCosteo();
                            costeo.Articulo = mid.ArticuloServicio;
                            // Consumed rows take cost, currency and exchange rate from the layer,
                            // not from the detail.
                            costeo.Costo = li.Costo;
                            costeo.Moneda = li.Moneda;
                            costeo.TipodeCambio = li.TipodeCambio;
                            costeo.CostoFinal = costeo.Costo;
                            costeo.IdEmpresa = new EmpresaDTO() { Id = li.IdEmpresa};
                            costeo.IdCuentaInventario = new CuentaInventarioDTO() { Id = li.IdCuentaInventario};
                            costeo.IdSucursal = new SucursalDTO() { Id = li.IdSucursal };
                            // CosteoAfecta ties this abono to the charge layer it consumes.
                            costeo.CosteoAfecta = li.toDTO();
                            costeo.MovimientoInventarioDetalleAfecta = mid.toDTOLigero();
                            // When the layer carries an origin, alternate origin or activity id,
                            // that id is written to the new row, to its detail DTO and to mid
                            // itself. The caller therefore sees the values of the last layer that
                            // had them.
                            if (li.IdOrigenDestino > 0)
                            {
                                costeo.MovimientoInventarioDetalleAfecta.OrigenDestino = new OrigenDestino() { Id = li.IdOrigenDestino };
                                costeo.OrigenDestino = new OrigenDestino() { Id = li.IdOrigenDestino };
                                mid.OrigenDestino = new OrigenDestino() { Id = li.IdOrigenDestino };
                            }
                            if (li.IdOrigenDestinoAlterno > 0)
                            {
                                costeo.MovimientoInventarioDetalleAfecta.OrigenDestinoAlterno = new OrigenDestino() { Id = li.IdOrigenDestinoAlterno };
                                costeo.OrigenDestinoAlterno = new OrigenDestino() { Id = li.IdOrigenDestinoAlterno };
                                mid.OrigenDestinoAlterno = new OrigenDestino() { Id = li.IdOrigenDestinoAlterno };
                            }
                            if (li.IdActividad > 0)
                            {
                                costeo.MovimientoInventarioDetalleAfecta.Actividad = new ActividadesPorMovimiento() { Id = li.IdActividad };
                                costeo.Actividad = new ActividadesPorMovimiento() { Id = li.IdActividad };
                                mid.Actividad = new ActividadesPorMovimiento() { Id = li.IdActividad };
                            }
                            
                            if (mid.Fecha.Hour == 0)
                                costeo.Fecha = mid.Fecha.AddHours(mid.Hora.Hour).AddMinutes(mid.Hora.Minute).AddSeconds(mid.Hora.Second);
                            else
                                costeo.Fecha = mid.Fecha;
                            // If the layer covers what remains, only the remainder is taken and
                            // the counter drops to zero. Otherwise the whole active quantity is
                            // taken and the difference carries on to the next layer.
                            if (li.CantidadCargoActivo >= cantidadUCPEPS)
                            {
                                costeo.CantidadAbono = cantidadUCPEPS;
                                existencia = existencia - cantidadUCPEPS;
                                costeo.Existencia = existencia;
                                cantidadUCPEPS = 0;
                            }
                            else if (li.CantidadCargoActivo < cantidadUCPEPS)
                            {
                                costeo.CantidadAbono = li.CantidadCargoActivo;
                                existencia = existencia - li.CantidadCargoActivo;
                                costeo.Existencia = existencia;
                                cantidadUCPEPS = cantidadUCPEPS - li.CantidadCargoActivo;
                            }
                            lstAcs.Add(costeo);
                        }
                    }
                    else
                        break;
                }
                // Active layers ran out, so the remainder becomes one abono row at cost 0 with no
                // CosteoAfecta. This can leave existencia negative; for example, needing 10 with
                // only 4 active leaves a zero-cost row of 6.
                if (cantidadUCPEPS > 0)
                {
                    ArticuloCosteo costeo = new ArticuloCosteo();
                    costeo.Articulo = mid.ArticuloServicio;
                    // Company and branch come from mid.toDTO() here, while the account id is taken
                    // straight from the entity.
                    costeo.IdEmpresa = mid.toDTO().MovimientoInventario.Empresa;
                    costeo.IdCuentaInventario = new CuentaInventarioDTO() { Id = mid.CuentaInventario.Id};
                    costeo.IdSucursal = mid.toDTO().MovimientoInventario.Sucursal;
                    costeo.Costo = 0;
                    costeo.CostoFinal = 0;
                    costeo.MovimientoInventarioDetalleAfecta = mid.toDTOLigero();
                    if (mid.Fecha.Hour == 0)
                        costeo.Fecha = mid.Fecha.AddHours(mid.Hora.Hour).AddMinutes(mid.Hora.Minute).AddSeconds(mid.Hora.Second);
                    else
                        costeo.Fecha = mid.Fecha;
                    costeo.CantidadAbono = cantidadUCPEPS;
                    existencia = existencia - cantidadUCPEPS;
                    costeo.Existencia = existencia;
                    cantidadUCPEPS = 0;
                    lstAcs.Add(costeo);
                }
            }
            return lstAcs;
        }
        /// <summary>
        /// Spends the quantity of the incoming row acEntrada on rows that a DAO-built query reports
        /// for the same company, branch, account and item, and gives those rows the incoming cost.
        /// esRecursivo marks the nested calls made for traspaso entries.
        /// </summary>
        public void ActualizarExistenciasNegativas(ArticuloCosteo acEntrada, MovimientoInventarioDetalle mida = null, bool esRecursivo = false)
        {
            // Collaborating services are looked up by name from the Spring application context on
            // every call.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosCuentaInventario _serviciosCuentas = (IServiciosCuentaInventario)ctx.GetObject("ServiciosCuentaInventario");
            IServiciosMovimientoInventario _serviciosMovInv = (IServiciosMovimientoInventario)ctx.GetObject("ServiciosMovimientoInventario");
            IServiciosConceptoEntradaSalida _serviciosConceptoEntSal = (IServiciosConceptoEntradaSalida)ctx.GetObject("ServiciosConceptoEntradaSalida");
            IServiciosBaseDatos _serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            // The current transaction of the active database is fetched so the id query below runs
            // inside it.
            SqlTransaction st = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            string query = string.Empty;
            // The costing method comes from the entrada's inventory account. Only UEPS sets PEPS
            // to false, so Promedio and every other value leave it true; both the flag and the
            // method go to the query builder.
            enumTipoCosteoArticulo tipoCosteoAplicado = _serviciosCuentas.ObtenerCosteoCuentaInventario(acEntrada.IdCuentaInventario.Id);
            bool PEPS = true;

            List<MovimientoInventarioDetalleDTO> salidas = new List<MovimientoInventarioDetalleDTO>();
            List<MovimientoInventarioDetalleDTO> entradas = new List<MovimientoInventarioDetalleDTO>();

            if (tipoCosteoAplicado == enumTipoCosteoArticulo.UEPS)
            {
                PEPS = false;
            }
            
            List<ArticuloCosteo> listaSalidasEnNegativo = new List<ArticuloCosteo>();
            List<int> listaIdsEnNegativos = new List<int>();
            // The DAO builds the SQL that lists the ids of the rows to settle. The order of its
            // rows decides which rows the entrada pays first.
            query = _DAO.ObtenerQueryParaIdsSalidasEnNegativo(acEntrada.IdEmpresa.Id, acEntrada.IdSucursal.Id, acEntrada.IdCuentaInventario.Id, acEntrada.Articulo.Id, PEPS, tipoCosteoAplicado);
            DataTable rs = _serviciosBaseDatos.ObtenerDataTable(st, query);
            if (rs.Rows.Count > 0)
            {
                foreach (DataRow row in rs.Rows)
                {
                    // Only the first column is read and parsed as an int. An empty result leaves
                    // both passes with nothing to do.
                    listaIdsEnNegativos.Add(int.Parse(row[0].ToString()));
                }
            }
            ArticuloCosteo ac = null;
            bool esProxyDeHibernate = false;
            // Two similar passes follow. The Promedio pass checks cancellation and the comprobante
            // parts separately and prices at CostoFinal. The other pass compares serie plus folio
            // as one string and prices at Costo.
            if (tipoCosteoAplicado != enumTipoCosteoArticulo.Promedio)
            {
                foreach (long idSalida in listaIdsEnNegativos)
                {

                    try
                    {
                        // Tries the current session first. If Load throws, or Contains says the
                        // object isn't associated with that session, the row is fetched through
                        // the DAO instead.
                        ac = NHibernateHelper.Instance.GetSessionFrom(sm.currentDataBase.ToString()).Load<ArticuloCosteo>(idSalida);
                        esProxyDeHibernate = NHibernateHelper.Instance.GetSessionFrom(sm.currentDataBase.ToString()).Contains(ac);

                    }
                    catch
                    {
                        esProxyDeHibernate = false;
                    }

                    if (!esProxyDeHibernate)
                        ac = _DAO.FindById(idSalida);
                    listaSalidasEnNegativo.Add(ac);

                    int tipoConceptoSalida = 0;
                    // The concept type key is read through a null check at each step and stays 0
                    // if any link is missing. Rows whose key is 170 are kept in salidas for the
                    // traspaso pass at the end.
                    if (ac.MovimientoInventarioDetalleAfecta != null)
                        if (ac.MovimientoInventarioDetalleAfecta.ConceptoEntradaSalida != null)
                            if (ac.MovimientoInventarioDetalleAfecta.ConceptoEntradaSalida.TipoConcepto != null)
                                tipoConceptoSalida = ac.MovimientoInventarioDetalleAfecta.ConceptoEntradaSalida.TipoConcepto.Clave;
                    if (tipoConceptoSalida == 170)
                        salidas.Add(ac.MovimientoInventarioDetalleAfecta);
                }
                // Quantity the entrada can hand out. A pure charge gives its CantidadCargo; a row
                // with no charge and a negative abono gives that abono negated, so CantidadAbono
                // -3 gives 3. Any other shape leaves 0, and then no row is changed.
                decimal cantidadEntradaANuevos = 0;
                if (acEntrada.CantidadCargo > 0 && acEntrada.CantidadAbono == 0)
                    cantidadEntradaANuevos = acEntrada.CantidadCargo;
                if (acEntrada.CantidadCargo == 0 && acEntrada.CantidadAbono < 0)
                    cantidadEntradaANuevos = acEntrada.CantidadAbono * -1;

                foreach (ArticuloCosteo acSalida in listaSalidasEnNegativo)
                {
                    ac = acSalida;
                    // Rows from the entrada's own detail, or with the same serie plus 11-digit
                    // zero-padded folio, are skipped. For example, serie "A" with folio 42
                    // compares as "A00000000042".
                    if (ac.MovimientoInventarioDetalleAfecta.Id != acEntrada.MovimientoInventarioDetalleAfecta.Id 
                        && ac.MovimientoInventarioDetalleAfecta.ComprobanteSerie + ac.MovimientoInventarioDetalleAfecta.ComprobanteFolio.ToString("00000000000") != (acEntrada.MovimientoInventarioDetalleAfecta.ComprobanteSerie + acEntrada.MovimientoInventarioDetalleAfecta.ComprobanteFolio.ToString("00000000000")))
                    {
                        if (cantidadEntradaANuevos > 0)
                        {
                            // Partial cover. A salida abono of 8 against 5 available keeps 5 on
                            // this row at the entrada's cost and raises its Existencia by the 3
                            // left. A new zero-cost row of 3 is then saved with the row's original
                            // Existencia, and the hand-out ends.
                            if (ac.CantidadAbono > cantidadEntradaANuevos)
                            {
                                decimal cantidadSaldo = ac.CantidadAbono - cantidadEntradaANuevos;
                                decimal existenciaOriginalSalida = ac.Existencia;
                                ac.CantidadAbono = cantidadEntradaANuevos;
                                ac.CosteoAfecta = acEntrada.toDTO();
                                //ya actualice la cantidadAbono, ahora la otra parte que se queda con existencias negativas se tiene que crear un nuevo registro y el saldo que se puso al costo promedio ponderado se debe respetar.
                                ac.Costo = acEntrada.Costo;
                                ac.CostoFinal = acEntrada.CostoFinal;
                                ac.Existencia = ac.Existencia + cantidadSaldo;
                                Update(ac);

                                // The DAO call gets the salida's detail id and new cost once the
                                // row itself has been updated.
                                _DAO.CostearSalidaEnNegativodesdeArticuloCosteo(ac.MovimientoInventarioDetalleAfecta.Id, ac.Costo);
                                
                                cantidadEntradaANuevos = 0;
                                ArticuloCosteo nuevoACSalida = new ArticuloCosteo();
                                nuevoACSalida.IdEmpresa = acEntrada.IdEmpresa;
                                nuevoACSalida.IdSucursal = acEntrada.IdSucursal;
                                nuevoACSalida.IdCuentaInventario = acEntrada.IdCuentaInventario;
                                nuevoACSalida.Articulo = ac.Articulo;
                                nuevoACSalida.Costo = 0;
                                nuevoACSalida.CostoFinal = 0;
                                // The split-off row has no CosteoAfecta and keeps the uncovered
                                // part of the salida at zero cost.
                                nuevoACSalida.CosteoAfecta = null;
                                
                                nuevoACSalida.MovimientoInventarioDetalleAfecta = ac.MovimientoInventarioDetalleAfecta;
                                nuevoACSalida.Fecha = ac.Fecha;
                                nuevoACSalida.CantidadAbono = cantidadSaldo;
                                nuevoACSalida.Existencia = existenciaOriginalSalida;
                                cantidadSaldo = 0;
                                Save(nuevoACSalida);
                            }
                            else if (ac.CantidadAbono <= cantidadEntradaANuevos)
                            {
                                // Full cover: the whole row takes the entrada's cost and link. Its
                                // abono is subtracted from what is left to hand out, which may
                                // reach 0 and stop any further changes.
                                ac.CosteoAfecta = acEntrada.toDTO();
                                ac.Costo = acEntrada.Costo;
                                ac.CostoFinal = acEntrada.CostoFinal;
                                Update(ac);
                                _DAO.CostearSalidaEnNegativodesdeArticuloCosteo(ac.MovimientoInventarioDetalleAfecta.Id, ac.Costo);
                                cantidadEntradaANuevos = cantidadEntradaANuevos - ac.CantidadAbono;
                            }
                        }
                    }
                }
            }
            else 
            {
                foreach (long idSalida in listaIdsEnNegativos)
                {
                    try
                    {
                        ac = NHibernateHelper.Instance.GetSessionFrom(sm.currentDataBase.ToString()).Load<ArticuloCosteo>(idSalida);
                        esProxyDeHibernate = NHibernateHelper.Instance.GetSessionFrom(sm.currentDataBase.ToString()).Contains(ac);

                    }
                    catch
                    {
                        esProxyDeHibernate = false;
                    }
                    if (!esProxyDeHibernate)
                        ac = _DAO.FindById(idSalida);
                    listaSalidasEnNegativo.Add(ac);
                    int tipoConceptoSalida = 0;
                    // The concept type key comes from the loaded TipoConcepto or, when that is
                    // null, from the concept fetched by id through the concept service.
                    if (ac.MovimientoInventarioDetalleAfecta.ConceptoEntradaSalida.TipoConcepto != null)
                        tipoConceptoSalida = ac.MovimientoInventarioDetalleAfecta.ConceptoEntradaSalida.TipoConcepto.Clave;
                    else
                        tipoConceptoSalida = _serviciosConceptoEntSal.FindById(ac.MovimientoInventarioDetalleAfecta.ConceptoEntradaSalida.Id).TipoConcepto.Clave;
                    if (tipoConceptoSalida == 170)
                        salidas.Add(ac.MovimientoInventarioDetalleAfecta);
                }
                decimal cantidadEntradaANuevos = 0;
                if (acEntrada.CantidadCargo > 0 && acEntrada.CantidadAbono == 0)
                    cantidadEntradaANuevos = acEntrada.CantidadCargo;
                if (acEntrada.CantidadCargo == 0 && acEntrada.CantidadAbono < 0)
                    cantidadEntradaANuevos = acEntrada.CantidadAbono * -1;

                foreach (ArticuloCosteo acSalida in listaSalidasEnNegativo)
                {
                    ac = acSalida;
                    // A row is settled only when it isn't cancelled (v4), belongs to another
                    // detail (v1) and differs in serie or folio (v2 or v3). An empty serie or a
                    // folio of 0 leaves that check true, so a salida with both reduces the test to
                    // v1 and v4.
                    bool v1 = true,v2=true,v3=true,v4=true;
                    v4 = (ac.FechaCancelado == null);
                    v1 = ac.MovimientoInventarioDetalleAfecta.Id != acEntrada.MovimientoInventarioDetalleAfecta.Id;
                    if (!string.IsNullOrEmpty(ac.MovimientoInventarioDetalleAfecta.ComprobanteSerie))
                    {
                        v2 = ac.MovimientoInventarioDetalleAfecta.ComprobanteSerie != acEntrada.MovimientoInventarioDetalleAfecta.ComprobanteSerie;
                    }
                    if (ac.MovimientoInventarioDetalleAfecta.ComprobanteFolio != 0)
                    {
                        v3 = ac.MovimientoInventarioDetalleAfecta.ComprobanteFolio != acEntrada.MovimientoInventarioDetalleAfecta.ComprobanteFolio;
                    }
                    
                    if (v1 && (v2 || v3) && v4)
                    {
                        if (cantidadEntradaANuevos > 0)
                        {
                            // Worked partial cover: original Existencia -8, abono 8 and 5
                            // available give a saldo of 3. This row keeps 5 at the entrada's
                            // CostoFinal with Existencia -5, and the new zero-cost row of 3 gets
                            // -5 - 3 = -8, the original value.
                            if (ac.CantidadAbono > cantidadEntradaANuevos)
                            {
                                decimal cantidadSaldo = ac.CantidadAbono - cantidadEntradaANuevos;
                                decimal existenciaOriginalSalida = ac.Existencia;
                                ac.CantidadAbono = cantidadEntradaANuevos;

                                    // Under Promedio, both Costo and CostoFinal take the entrada's
                                    // CostoFinal rather than its unit cost.
                                    ac.Costo = acEntrada.CostoFinal;
                                    ac.CostoFinal = acEntrada.CostoFinal;
                                //ya actualice la cantidadAbono, ahora la otra parte que se queda con existencias negativas se tiene que crear un nuevo registro y el saldo que se puso al costo promedio ponderado se debe respetar.
                                
                                ac.Existencia = ac.Existencia + cantidadSaldo;
                                Update(ac);
                                // The remainder row copies company, branch and account from the
                                // salida itself and is saved directly through the DAO.
                                ArticuloCosteo nuevoACSalida = new ArticuloCosteo();
                                nuevoACSalida.IdEmpresa = ac.IdEmpresa;
                                nuevoACSalida.IdSucursal = ac.IdSucursal;
                                nuevoACSalida.IdCuentaInventario = ac.IdCuentaInventario;
                                nuevoACSalida.Articulo = ac.Articulo;
                                nuevoACSalida.CantidadAbono = cantidadSaldo;
                                nuevoACSalida.CantidadCargo = 0;
                                nuevoACSalida.Costo = 0;
                                nuevoACSalida.CostoFinal = 0;
                                nuevoACSalida.Existencia = ac.Existencia - cantidadSaldo;
                                nuevoACSalida.MovimientoInventarioDetalleAfecta = ac.MovimientoInventarioDetalleAfecta;
                                nuevoACSalida.Fecha = ac.Fecha;
                                nuevoACSalida.FechaCancelado = ac.FechaCancelado;
                                _DAO.Save(nuevoACSalida);
                                if (ac.FechaCancelado != null)
                                {
                                    string[] alias = { "MID.Id", "FechaCancelado", "CantidadAbono" };
                                    object[] OrdenRelacion = { ac.MovimientoInventarioDetalleAfecta.Id, ac.FechaCancelado, ac.CantidadAbono };
                                    IList acs = _DAO.FindObjectsByQuery("Select AC From ArticuloCosteo AC inner join AC.MovimientoInventarioDetalleAfecta MID where MID.Id = " + ac.MovimientoInventarioDetalleAfecta.Id + " and AC.Costo = 0 and AC.CantidadAbono < 0 and AC.CantidadCargo = 0 ", 1);
                                    if (acs.Count > 0)
                                    {
                                        foreach (var item in acs)
                                        {
                                            ArticuloCosteo artCosteo = (ArticuloCosteo)item;
                                            if (artCosteo.Costo == 0)
                                            {
                                                artCosteo.Costo = ac.Costo;
                                                artCosteo.CostoFinal = ac.CostoFinal;
                                            }
                                        }
                                    }
                                        
                                }
                                _DAO.CostearSalidaEnNegativodesdeArticuloCosteo(ac.MovimientoInventarioDetalleAfecta.Id, ac.Costo);
                                // The entrada is exhausted after a partial cover.
                                cantidadEntradaANuevos = 0;
                            }
                            else if (ac.CantidadAbono <= cantidadEntradaANuevos)
                            {
                                    // Full cover at the entrada's CostoFinal; the remaining
                                    // hand-out shrinks by this row's abono.
                                    ac.Costo = acEntrada.CostoFinal;
                                    ac.CostoFinal = acEntrada.CostoFinal;
                                Update(ac);
                                if (ac.FechaCancelado != null)
                                {
                                    string[] alias = { "MID.Id", "FechaCancelado", "CantidadAbono" };
                                    object[] OrdenRelacion = { ac.MovimientoInventarioDetalleAfecta.Id, ac.FechaCancelado, ac.CantidadAbono };
                                    IList acs = _DAO.FindObjectsByQuery("Select AC From ArticuloCosteo AC inner join AC.MovimientoInventarioDetalleAfecta MID where MID.Id = " + ac.MovimientoInventarioDetalleAfecta.Id + " and AC.Costo = 0 and AC.CantidadAbono < 0 and AC.CantidadCargo = 0 ",1);
                                    if (acs.Count > 0)
                                    {
                                        foreach (var item in acs)
                                        {
                                            ArticuloCosteo artCosteo = (ArticuloCosteo)item;
                                            if(artCosteo.Costo == 0)
                                            {
                                                artCosteo.Costo = ac.Costo;
                                                artCosteo.CostoFinal = ac.CostoFinal;
                                            }
                                        }
                                    }
                                }

                                _DAO.CostearSalidaEnNegativodesdeArticuloCosteo(ac.MovimientoInventarioDetalleAfecta.Id, ac.Costo);
                                cantidadEntradaANuevos = cantidadEntradaANuevos - ac.CantidadAbono;
                            }
                        }
                    }
                }
            }

            // Traspaso propagation runs only on the top-level call. For every collected salida of
            // concept 170, the matching entradas get the entrada's Costo, and their costeo rows
            // are settled again with esRecursivo true, so the chain stops after one level.
            if (salidas.Count > 0 && !esRecursivo)
            {
                foreach (MovimientoInventarioDetalleDTO midSalida in salidas)
                {
                    // Entries linked to a traspaso salida; null items are skipped.
                    List<MovimientoInventarioDetalleDTO> entradasTraspaso = _serviciosMovInv.ObtenerEntradasPorTraspasoDesdeSalidasPorTraspaso(midSalida);
                    foreach (MovimientoInventarioDetalleDTO midEntrada in entradasTraspaso)
                    {
                        if (midEntrada != null)
                        {
                            // Both unit costs on the salida and entrada DTOs become
                            // acEntrada.Costo. Under Promedio this differs from the CostoFinal
                            // given to the rows above.
                            midSalida.CostoUnitarioCompra = acEntrada.Costo;
                            midSalida.CostoUnitarioVenta = acEntrada.Costo;
                            midEntrada.CostoUnitarioCompra = midSalida.CostoUnitarioCompra;
                            midEntrada.CostoUnitarioVenta = midSalida.CostoUnitarioVenta;
                            // Amounts use the salida's quantities; for example, a cost of 12 and
                            // CantidadCompra 4 give ImporteCargo 48.
                            midEntrada.ImporteCargo = midSalida.CostoUnitarioCompra * midSalida.CantidadCompra;
                            midEntrada.ImporteAbono = midSalida.CostoUnitarioVenta * midSalida.CantidadVenta;
                            entradas.Add(midEntrada);
                            // The entrada's own costeo rows are re-priced in memory to its new
                            // CostoUnitarioVenta before each one becomes the incoming row of a
                            // nested call.
                            List<ArticuloCosteo> lstArticulosCosteo = ObtenerListaArticuloCosteoPorIdMovInvDet(midEntrada.Id);
                            if (lstArticulosCosteo.Count > 0)
                            {
                                foreach (ArticuloCosteo acEntrada1 in lstArticulosCosteo)
                                {
                                    acEntrada1.Costo = midEntrada.CostoUnitarioVenta;
                                    acEntrada1.CostoFinal = midEntrada.CostoUnitarioVenta;
                                    ActualizarExistenciasNegativas(acEntrada1, null, true);
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Weighted average of the stock on hand at the last final cost and a new charge at
        /// ac.Costo, rounded to 10 decimals. Without a previous row, the new cost is returned as
        /// is.
        /// </summary>
        private decimal ObtenerCostoFinalPromedio(ArticuloCosteo ultimoRegistro, ArticuloCosteo ac, decimal existencia, decimal cantidadCargo)
        {
            decimal costoFinalPromedio = 0;
            if (ultimoRegistro == null)
            {
                costoFinalPromedio = ac.Costo;
            }
            else
            {
                decimal cantidadMultiplicador = 0;
                decimal costoMultiplicador = 0;
                // Only positive stock carries its previous cost into the average, and the absolute
                // value of that CostoFinal is used. For example, existencia 10 at CostoFinal 5
                // plus a charge of 20 at 8 gives (50 + 160) / 30 = 7.
                if (existencia > 0)
                {
                    cantidadMultiplicador = existencia;
                    costoMultiplicador = Math.Abs(ultimoRegistro.CostoFinal);
                }
                else
                {
                    if (existencia > 0 && ultimoRegistro.CostoFinal != 0)
                    {
                        costoMultiplicador = Math.Abs(ultimoRegistro.CostoFinal);
                        cantidadMultiplicador = Math.Abs(existencia);
                    }
                    else
                    {
                        // Reached for zero or negative stock. Both multipliers are 0 here, so the
                        // average reduces to ac.Costo whenever cantidadCargo isn't zero.
                        costoMultiplicador = 0;
                        cantidadMultiplicador = 0;
                    }
                }
                // A zero divisor, with no positive stock and no charge, makes the decimal division
                // throw DivideByZeroException. The catch then falls back to ac.Costo.
                try 
                {
                    costoFinalPromedio = Math.Round(((cantidadMultiplicador * costoMultiplicador) + (cantidadCargo * ac.Costo)) / (cantidadMultiplicador + cantidadCargo), 10);
                }
                catch
                {
                    costoFinalPromedio = ac.Costo;
                }
            }
            return costoFinalPromedio;
        }
    }
}
