/*
 * Builds sales commission report rows. It first picks the commission schemes that apply to the
 * requested company and branch. For each scheme whose validity period covers the report dates, it
 * runs one SQL script with different @@TipoReporte values to fetch accrued sale details, charge
 * and credit movements, costs and credit-note amounts. A detail is kept only when its sale's
 * movements net to zero and a latest credit date exists. It then gets a base percentage, a
 * days-based percentage, optional credit-note and profit adjustments, and, when MonedaNacional is
 * set, is split per movement. Rows from every scheme go into one list, which is then sorted.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using SuperADMINISTRADOR.Core;
using System.Xml.Serialization;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using NHibernate;
using VelleLio.Base.Data;
using VelleLio.Base.Utils;
using VelleLio.Base.View;
using System.Web;
using Spring.Context;
using Spring.Context.Support;
using System.Data.SqlClient;
using NHibernate.Criterion;

namespace SuperADMINISTRADOR.Web.Models
{
 public partial class ServiciosVenta : ServiciosBarraBotones<Venta, long>, IServiciosVenta {
        /// <summary>
        /// Returns the commission rows for the company, branch, dates, filter, currency flag and
        /// ordering carried in rptParametros, reusing ObtenerComisionVenta to map each accrued
        /// detail row.
        /// </summary>
        private List<ComisionVenta> ObtenerComisionesVentasDAO(rptComisionesVentas rptParametros) {
            IApplicationContext context = ContextRegistry.GetContext();
            // Both services are resolved by name from the Spring context on every call.
            IServiciosComision IServiciosComision = (IServiciosComision)context.GetObject("ServiciosComision");
            IServiciosBaseDatos IServiciosBaseDatos = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");
            // The same direction is applied to every sort key built at the end.
            var sort = "asc";
            var vlista = new List<ComisionVenta>();
            // Holds per-movement copies created when MonedaNacional is set; it is recreated for
            // each scheme and appended after that scheme's details.
            var vlistaRestore = new List<ComisionVenta>();

            // One script file serves all four queries; only the placeholder values differ between
            // them.
            var rutaProcedimiento = AppDomain.CurrentDomain.BaseDirectory.ToString() + "Scripts\\Ventas\\ComisionesVentaDevengada.sql"; ;
            var scriptProcedimiento = Tools.LeerArchivo(rutaProcedimiento);
            // Every query below runs inside the current transaction of currentDataBase.
            SqlTransaction tx = (SqlTransaction)NHibernateHelper.Instance.GetCurrentTransaction(currentDataBase.ToString());
            Comision comision = null;
            var todasComisiones = IServiciosComision.FindAll();
            // The first scheme matching both the company and the branch wins.
            var comisionEmpleado = todasComisiones.Where(c => c.Empresa.Id == rptParametros.EmpresaId && c.Sucursal.Id == rptParametros.SucursalId).FirstOrDefault();
            // The fallback to a company scheme marked for all branches is tried only when a branch
            // name was supplied.
            if (comisionEmpleado == null && !string.IsNullOrEmpty(rptParametros.Sucursal)) {
                comisionEmpleado = todasComisiones.Where(c => c.Empresa.Id == rptParametros.EmpresaId && c.AplicaTodasSucursales).FirstOrDefault();
            }
            IList<Comision> comisiones = new List<Comision>();
            // With a matched scheme only that one is processed; with none, every scheme returned
            // by FindAll is processed, whatever its company.
            if (comisionEmpleado != null) {
                comisiones.Add(comisionEmpleado);
            }
            else {
                comisiones = todasComisiones;
            }
            foreach (var item in comisiones) {
                // A scheme counts only if its validity fully covers the report range: validity Jan
                // 1–Dec 31 with a report of Mar 1–Mar 31 passes, but a report of Dec 15–Jan 15
                // does not.
                if (item.FechaVigenciaInicio <= rptParametros.FechaInicio && item.FechaVigenciaFin >= rptParametros.FechaFin) {
                    var vlistaDevengada = new List<ComisionVenta>();
                    List<dynamic> listaMediaPortable = new List<dynamic>();
                    List<dynamic> listaUtilidad = new List<dynamic>();
                    List<dynamic> listanotaCredito = new List<dynamic>();
                    vlistaRestore = new List<ComisionVenta>();
                    comision = item;
                    // Translates the report filter from entity paths to the script's SQL aliases,
                    // and turns "where" into "and" so the filter extends the script's own
                    // condition.
                    var where = rptParametros.StrWhere.Replace("where", "and")
                        .Replace("vd.Venta.Empresa.Clave", "emp.clave")
                        .Replace("vd.Venta.Sucursal.Clave", "suc.clave")
                        .Replace("vd.Venta.TipoComprobanteVenta.Clave", "tc.clave")
                        .Replace("vd.Venta.Serie", "v.serie")
                         .Replace("vd.Venta.Folio", "v.folio")
                        .Replace("vd.Venta.Cliente.Clave", "cliente.clave")
                        .Replace("vd.Venta.Cliente.NivelSocioEconomico.Clave", "nse.clave")
                        .Replace("vd.Venta.Moneda.Clave", "moneda.clave")
                        .Replace("vd.Venta.Vendedor.Clave", "vendedor.clave")
                        .Replace("vd.Venta.Trabajador.Clave", "trabajador.clave")
                        .Replace("vd.Articulo.Categoria.Clave", "cat.clave")
                        .Replace("vd.Articulo.TipoArticulo.Clave", "ta.clave")
                        .Replace("vd.Venta.UsuarioElabora.Clave", "ue.clave");

                    // Query type 1 returns the accrued detail rows. Dates go in as yyyyMMdd, and
                    // @@FiltrarSucursal is empty for all-branch schemes; otherwise it limits rows
                    // to the scheme's branch id.
                    var strScriptDevengada = scriptProcedimiento
                          .Replace("@@FechaInicio", rptParametros.FechaInicio.ToString("yyyyMMdd"))
                          .Replace("@@FechaFin", rptParametros.FechaFin.ToString("yyyyMMdd"))
                          .Replace("@@TipoReporte", "1")
                          .Replace("@@IdComision", item.Id.ToString())
                          .Replace("@@IdEmpresa", item.Empresa.Id.ToString())
                          .Replace("@@Where", where)
                          .Replace("@@FiltrarSucursal", item.AplicaTodasSucursales ? "" : $"and suc.Id = {item.Sucursal.Id} ");

                    // Each row becomes a ComisionVenta through ObtenerComisionVenta, which also
                    // receives the report parameters.
                    var ventasDetalles = IServiciosBaseDatos.ObtenerDataTable(tx,strScriptDevengada);
                    foreach (DataRow row in ventasDetalles.Rows) {
                        vlistaDevengada.Add(ObtenerComisionVenta(row, rptParametros));
                    }

                    // Query type 2 returns the charge and credit movements, read by column
                    // position from 0 to 9 in the order of the anonymous object below.
                    var strScriptMediaPortable = scriptProcedimiento
                          .Replace("@@FechaInicio", rptParametros.FechaInicio.ToString("yyyyMMdd"))
                          .Replace("@@FechaFin", rptParametros.FechaFin.ToString("yyyyMMdd"))
                          .Replace("@@TipoReporte", "2")
                          .Replace("@@IdComision", item.Id.ToString())
                          .Replace("@@IdEmpresa", item.Empresa.Id.ToString())
                          .Replace("@@Where", where)
                          .Replace("@@FiltrarSucursal", item.AplicaTodasSucursales ? "" : $"and suc.Id = {item.Sucursal.Id} ");

                    var cargosAbonos = IServiciosBaseDatos.ObtenerDataTable(tx, strScriptMediaPortable);
                    foreach (DataRow row in cargosAbonos.Rows) {
                        DateTime? FechaPago = null;
                        // The payment date stays null when the column is DBNull; null charge,
                        // credit and exchange-rate columns become 0 instead.
                        if (row[2].GetType() != typeof(System.DBNull)) {
                            FechaPago= Convert.ToDateTime(row[2]);
                        }
                        listaMediaPortable.Add(new {
                            ClaveVenta = Convert.ToInt64(row[0]),
                            Fecha = Convert.ToDateTime(row[1]),
                            FechaPago = FechaPago,
                            Diferencia = Convert.ToDecimal(row[3]),
                            ImporteCargo = row[4] ==  DBNull.Value ? 0 : Convert.ToDecimal(row[4]),
                            ImporteAbono = row[5] == DBNull.Value ? 0 : Convert.ToDecimal(row[5]),
                            CargoAbono = row[6].ToString(),
                            VentaId = Convert.ToInt64(row[7]),
                            TipoCambio = row[8] == DBNull.Value ? 0 : Convert.ToDecimal(row[8]),
                            TipoMoneda = row[9].ToString(),
                        });
                    }

                    // Cost rows are fetched only for schemes that pay on profit.
                    if (comision.ComisionPorUtilidad) {

                        var strScriptUtilidad = scriptProcedimiento
                        .Replace("@@FechaInicio", rptParametros.FechaInicio.ToString("yyyyMMdd"))
                        .Replace("@@FechaFin", rptParametros.FechaFin.ToString("yyyyMMdd"))
                        .Replace("@@TipoReporte", "3")
                        .Replace("@@IdComision", item.Id.ToString())
                        .Replace("@@IdEmpresa", item.Empresa.Id.ToString())
                        .Replace("@@Where", where)
                        .Replace("@@FiltrarSucursal", item.AplicaTodasSucursales ? "" : $"and suc.Id = {item.Sucursal.Id} ");

                        var utilidadReporteEmpleado = IServiciosBaseDatos.ObtenerDataTable(tx, strScriptUtilidad);
                        foreach (DataRow row in utilidadReporteEmpleado.Rows) {
                            listaUtilidad.Add(new {
                                VentaDetalleId = Convert.ToInt64(row[0]),
                                VentaId = Convert.ToInt64(row[1]),
                                ArticuloId = Convert.ToInt64(row[2]),
                                Costo = Convert.ToDecimal(row[3]),
                                TipoMoneda = row[4].ToString(),
                                TipoCambio = Convert.ToDecimal(row[5]),
                            });
                        }
                    }

                    // Credit-note subtotals are fetched only for schemes that deduct them.
                    if (comision.DescuentaNotaCredito) {
                        var strScriptNotaCredito = scriptProcedimiento
                        .Replace("@@FechaInicio", rptParametros.FechaInicio.ToString("yyyyMMdd"))
                        .Replace("@@FechaFin", rptParametros.FechaFin.ToString("yyyyMMdd"))
                        .Replace("@@TipoReporte", "4")
                        .Replace("@@IdComision", item.Id.ToString())
                        .Replace("@@IdEmpresa", item.Empresa.Id.ToString())
                        .Replace("@@Where", where)
                        .Replace("@@FiltrarSucursal", item.AplicaTodasSucursales ? "" : $"and suc.Id = {item.Sucursal.Id} ");

                        var devolucion = IServiciosBaseDatos.ObtenerDataTable(tx, strScriptNotaCredito);
                        foreach (DataRow row in devolucion.Rows) {
                            listanotaCredito.Add(new {
                                VentaDetalleId = Convert.ToInt64(row[0]),
                                VentaId = Convert.ToInt64(row[1]),
                                Subtotal = Convert.ToDecimal(row[2]),
                            });
                        }
                    }

                    // Caches the movement summary per sale id, so a sale with several detail rows
                    // is summarised once.
                    var fechasPagoPromociones = new Dictionary<long, dynamic>();
                    
                    foreach (var detalle in vlistaDevengada) {

                        dynamic fechaPagoDetalle = null;

                        if (!fechasPagoPromociones.ContainsKey(detalle.IdVenta)) {
                            var fechasPagoVenta = listaMediaPortable.Where(f => f.ClaveVenta == detalle.IdVenta).ToList();
                            // Net balance is charges minus credits plus differences; a charge of
                            // 1000 with credits of 600 and 400 and no difference nets to 0.
                            var ImporteTotalCargos = fechasPagoVenta.Sum(f => (decimal)f.ImporteCargo) - fechasPagoVenta.Sum(f => (decimal)f.ImporteAbono) + fechasPagoVenta.Sum(f => (decimal)f.Diferencia);
                            // Only movements marked "A" are kept, newest first, so element 0 holds
                            // the latest credit date.
                            var fechasPagoVentaOrden = fechasPagoVenta.Where(f => f.CargoAbono == "A").OrderByDescending((f) => f.Fecha).Cast<dynamic>().ToList();


                            DateTime? fechaPago = null;
                            var diasTranscurridos = 0;
                            if (fechasPagoVentaOrden.Count > 0) {
                                fechaPago = fechasPagoVentaOrden[0].Fecha;
                                // The time of day is dropped from the emission date before
                                // subtracting. An emission on 10 Mar at 15:00 and a credit dated
                                // 25 Mar at 00:00 give 15 days.
                                var fecha = new DateTime(detalle.FechaEmision.Year, detalle.FechaEmision.Month, detalle.FechaEmision.Day);
                                var diffDias = (DateTime)fechaPago - fecha;
                                diasTranscurridos = diffDias.Days;
                            }
                            fechaPagoDetalle = new { sumCargos = ImporteTotalCargos, FechaPago = fechaPago, Dias = diasTranscurridos };
                            fechasPagoPromociones.Add(detalle.IdVenta, fechaPagoDetalle);
                        }
                        else {
                            fechaPagoDetalle = fechasPagoPromociones[detalle.IdVenta];
                        }

                        // Details whose sale has a non-zero balance or no credit date are skipped
                        // and never reach the result.
                        if (fechaPagoDetalle.sumCargos == 0 && fechaPagoDetalle.FechaPago != null) {
                            detalle.FechaPago = fechaPagoDetalle.FechaPago;
                            detalle.Dias = fechaPagoDetalle.Dias;
                            if (comision != null) {
                                if (comision.Detalle.Count > 0) {
                                    // Lines are checked in order and the first match wins. A line
                                    // with a user matches on user and article type; a line without
                                    // a user but with a profile matches on profile and article
                                    // type.
                                    foreach (var item2 in comision.Detalle) {
                                        if (item2.Usuario != null) {
                                            if (item2.Usuario.Id == detalle.UsuarioId && item2.TipoArticulo.Id == detalle.TipoArticuloId) {
                                                detalle.PorcentajeBase = item2.PorcentajeComision;
                                                break;
                                            }
                                        }
                                        else if (item2.Perfil != null) {
                                            if (item2.Perfil.Id == detalle.PerfilId && item2.TipoArticulo.Id == detalle.TipoArticuloId) {
                                                detalle.PorcentajeBase = item2.PorcentajeComision;
                                                break;
                                            }
                                        }
                                    }
                                    // A base percentage of 0, meaning no matching line, leaves the
                                    // detail without commission and out of the result.
                                    if (detalle.PorcentajeBase > 0) {
                                        foreach (var regla in comision.Reglas) {
                                            // Periodo is read as "min-max" days, inclusive at both
                                            // ends, so "0-30" matches Dias from 0 through 30. The
                                            // first matching rule for the article type wins.
                                            if (regla.TipoArticulo.Id == detalle.TipoArticuloId && Convert.ToInt32(regla.Periodo.Split('-')[0]) <= detalle.Dias && Convert.ToInt32(regla.Periodo.Split('-')[1]) >= detalle.Dias) {
                                                detalle.PorcentajeDias = regla.PorcentajeAplicar;
                                                break;
                                            }
                                        }

                                        if (detalle.PorcentajeDias > 0) {
                                            //DESCUENTA NOTAS DE CREDITO
                                            if (comision.DescuentaNotaCredito) {
                                                // Credit-note subtotals for the same detail and sale
                                                // are subtracted before any percentage is applied.
                                                var ImporteDivolucion = listanotaCredito.Where(f => f.VentaDetalleId == detalle.IdDetalle && f.VentaId == detalle.IdVenta).ToList().Sum(f => (decimal)f.Subtotal);
                                                detalle.SubTotal = detalle.SubTotal - ImporteDivolucion;
                                            }

                                            // The days percentage scales the base percentage: a
                                            // base of 5 with a days percentage of 80 gives 5 × 0.8
                                            // = 4.
                                            detalle.PorcentajeAplicable = Convert.ToDecimal(detalle.PorcentajeBase) * (Convert.ToDecimal(detalle.PorcentajeDias) / 100);
                                            if (comision.ComisionPorUtilidad) {
                                                var utilidadReporte = listaUtilidad.Where(f => f.VentaDetalleId == detalle.IdDetalle && f.VentaId == detalle.IdVenta).ToList();
                                                var PrecioBase = detalle.PrecioBase;
                                                // When MonedaNacional is set and the detail is in
                                                // currency "E", the price is multiplied by the
                                                // detail's exchange rate.
                                                if (rptParametros.MonedaNacional && detalle.TipoMoneda == "E") {
                                                    PrecioBase = detalle.PrecioBase * detalle.TipoCambio;
                                                }
                                                var Costo = 0.0m;
                                                foreach (var item2 in utilidadReporte) {
                                                    decimal CostoDetalle = item2.Costo;
                                                    // An "N" cost against an "E" detail is divided only
                                                    // when MonedaNacional is off.
                                                    if (detalle.TipoMoneda == "E" && item2.TipoMoneda == "N") {
                                                        if (!rptParametros.MonedaNacional) {
                                                            // The divisor is the cost row's rate, else the
                                                            // detail's rate, else 1.
                                                            CostoDetalle = item2.Costo / (item2.TipoCambio == 0 ? (detalle.TipoCambio == 0 ? 1 : detalle.TipoCambio) : item2.TipoCambio);
                                                        }
                                                    }
                                                    // An "E" cost against an "N" detail is always
                                                    // divided by the cost row's rate.
                                                    if (detalle.TipoMoneda == "N" && item2.TipoMoneda == "E") {
                                                        CostoDetalle = item2.Costo / item2.TipoCambio;
                                                    }
                                                    // With MonedaNacional set and both in "E", the cost
                                                    // is multiplied by the cost row's rate.
                                                    if (rptParametros.MonedaNacional && detalle.TipoMoneda == "E" && item2.TipoMoneda == "E") {
                                                        CostoDetalle = item2.Costo * item2.TipoCambio;
                                                    }
                                                    Costo += CostoDetalle;
                                                }
                                                detalle.Costo = Costo;
                                                // PrecioBase and SubTotal are replaced by unit
                                                // profit and line profit. A price of 150, a cost of
                                                // 100 and a quantity of 3 give 50 and 150.
                                                var utilidad = PrecioBase - Costo;
                                                var importeUtilidad = detalle.Cantidad * utilidad;
                                                detalle.PrecioBase = utilidad;
                                                detalle.SubTotal = importeUtilidad;
                                            }
                                            // When MonedaNacional is set, the detail is split into
                                            // one copy per movement of the sale. Each copy gets
                                            // the share of SubTotal given by that movement's
                                            // credit over the total charges. SubTotal 1000,
                                            // charges 1000 and credits of 600 and 400 give copies
                                            // of 600 and 400.
                                            if (rptParametros.MonedaNacional) {
                                                var devolucionesfechapago = listaMediaPortable.Where(f => f.ClaveVenta == detalle.VentaId).ToList();
                                                var devoluciones = listaMediaPortable.Where(f => f.ClaveVenta == detalle.VentaId).Select(f => (decimal)f.ImporteCargo);
                                                var total = Convert.ToDecimal(devoluciones.Sum());
                                                foreach (var devolucion in devolucionesfechapago) {
                                                    // The JSON round trip yields a separate
                                                    // ComisionVenta, so changing the copy leaves detalle
                                                    // untouched.
                                                    var objeto = (ComisionVenta)JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.Core.ComisionVenta), JsonManager.ConvertObjectToJSON(detalle));
                                                    decimal tipoCambio = devolucion.TipoCambio > 0 ? devolucion.TipoCambio : 1;
                                                    decimal ImporteAbono = Convert.ToDecimal(devolucion.ImporteAbono);
                                                    var calculo = ImporteAbono / total;
                                                    var subTotalPromocion = detalle.SubTotal * calculo;
                                                    // Copies of profit-based schemes keep the share as
                                                    // is; others multiply it by the movement's rate, or
                                                    // by 1 when the rate is not positive.
                                                    objeto.SubTotal = subTotalPromocion * (comision.ComisionPorUtilidad ? 1 : tipoCambio);
                                                    objeto.PrecioBase = objeto.SubTotal / objeto.Cantidad;
                                                    objeto.Comision = Convert.ToDecimal(objeto.SubTotal) * (Convert.ToDecimal(objeto.PorcentajeAplicable) / 100);
                                                    vlistaRestore.Add(objeto);
                                                }
                                                // Zeroing the original makes its commission 0, so
                                                // the check below drops it and only its copies reach
                                                // the result.
                                                detalle.SubTotal = 0;
                                            }
                                            // Commission is SubTotal times the percentage over
                                            // 100, so 1000 at 4 gives 40.
                                            detalle.Comision = Convert.ToDecimal(detalle.SubTotal) * (Convert.ToDecimal(detalle.PorcentajeAplicable) / 100);
                                            if (detalle.Comision != 0) {
                                                vlista.Add(detalle);
                                            }
                                        }
                                    }
                                }
                            }
                        }

                    }

                    // Copies are added even when their commission is 0, unlike the original
                    // details.
                    vlista.AddRange(vlistaRestore);

                }
            }
            // Sort keys are "field direction" pairs joined by commas. OrdenadoPor 1 inserts
            // company and branch after user and article type, before account, date, series and
            // folio.
            var sorting = string.Format("{0} {1}, {2} {1}, ", "UsuarioClave", sort, "TipoArticuloClave");
            if (rptParametros.OrdenadoPor == 1) {
                sorting += string.Format("{0} {1}, {2} {1}, ", "EmpresaClave", sort, "SucursalClave");
            }
            sorting += string.Format("{0} {1}, {2} {1}, {3} {1}, {4} {1} ", "CuentaVentaClave", sort, "FechaEmision", "Serie", "Folio");

            // The key string is handed to OrderByHelper, and its result replaces the list that is
            // returned.
            vlista = OrderByHelper.OrderBy(vlista, sorting).ToList();

            return vlista;
        }
    }

}
