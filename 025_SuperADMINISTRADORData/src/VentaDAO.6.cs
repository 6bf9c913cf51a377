/*
 * Builds a sales commission report from accounts-receivable payments. Each Comision scheme whose
 * validity covers the whole report range gets its own pass, and all passes add to one result list.
 * A pass selects the detail lines of sales that received payments (abonos) in the range, loads
 * their receivable movements, and loads costs and credit notes when the scheme needs them. It then
 * prices each line whose receivable balance nets to zero, using a base percentage, a
 * days-to-payment percentage and an optional profit basis. When national currency is requested,
 * each line is split across its payments, and the combined list is re-sorted before being
 * returned.
 */
using System;
using NHibernate;
using NHibernate.Type;
using NHibernate.Cfg;
using NHibernate.Dialect;
using NHibernate.Criterion;
using System.Collections;
using NHibernate.Transform;
using System.Collections.Generic;
using System.Linq;

using System.Data;
using System.Text;
using System.Data.SqlClient;

using System.Xml.Serialization;

using VelleLio.Base.Utils;
using VelleLio.Base.View;
using VelleLio.Base.Data;

using VelleLio.Infraestructure;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Data;

using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data 
{
	public partial class VentaDAO : GenericNHibernateDAO<Venta, long>,
				    IVentaDAO
	{
        /// <summary>
        /// Returns one ComisionVenta per priced sale line with a non-zero commission, or one per
        /// payment when MonedaNacional is set; if no scheme covers the range the list comes back
        /// empty.
        /// </summary>
        public List<ComisionVenta> ObtenerComisionesVentas(rptComisionesVentas rptParametros)
        {
            // ComisionVentas collects rows from every matching scheme, while ComisionVentasF holds
            // one scheme's per-payment splits and is reset at the start of each pass.
            List<ComisionVenta> ComisionVentas = new List<ComisionVenta>();
            List<ComisionVenta> ComisionVentasF = new List<ComisionVenta>();
            List<object> ListaDevoluciones = new List<object>();
            string strOrdenar = "asc";
            // Orden 2 makes the sale's Trabajador drive the user columns, joins and sort; any
            // other value uses Vendedor. strOrdenar is always "asc".
            string strOrdenarU = "Vendedor";
            if (rptParametros.Orden == 2)
                strOrdenarU = "Trabajador";

            ArrayList arCargosGen;

            StringBuilder sbCad = new StringBuilder();
            StringBuilder sbWhere = new StringBuilder();
            StringBuilder sbCadIDs = new StringBuilder();
            StringBuilder sbCadOrderBy = new StringBuilder();

            // Obtiene la comision base

            Comision comisionBase = null;
            // Every Comision is loaded unfiltered and checked for validity in memory below.
            IList<Comision> lstComisionBases = FindObjectsByQuery("from Comision c", 1).Cast<Comision>().ToList();
            foreach (Comision comisionItem in lstComisionBases)
            {
                // A scheme must span the full report range, so one valid all year covers a
                // one-month report but one ending mid-month does not; overlapping schemes each
                // produce their own rows for the same sale line.
                if (comisionItem.FechaVigenciaInicio <= rptParametros.FechaInicio && comisionItem.FechaVigenciaFin >= rptParametros.FechaFin)
                {
                    // Every builder is recreated per scheme, otherwise the previous scheme's where
                    // clause, id subquery and ordering would be concatenated onto this one.
                    sbCad = new StringBuilder(); sbWhere = new StringBuilder(); sbCadIDs = new StringBuilder(); sbCadOrderBy = new StringBuilder(); ListaDevoluciones = new List<object>();
                    ComisionVentasF = new List<ComisionVenta>();

                    comisionBase = comisionItem;
                    if (comisionBase != null)
                    {
                        // Shared filter for payment lines: uncancelled abonos tied to a sale, from
                        // the scheme's company and, unless AplicaTodasSucursales, its branch. The
                        // seller or worker, by user or by profile, must appear in the scheme's
                        // ComisionDetalle. Style 112 renders the movement date as yyyyMMdd, so
                        // string comparison with the formatted bounds follows date order.
                        String hQlQuery = "from MovimientoCXCDetalle as movCXCDetalle, Usuario as usrVendedor, Usuario as usrTrabajador where movCXCDetalle.FechaCancelacion is null " +
                            "and usrVendedor.Id = movCXCDetalle.Venta.Vendedor.Id and usrTrabajador.Id = movCXCDetalle.Venta.Trabajador.Id " +
                            String.Format("and movCXCDetalle.MovimientoCXC.Empresa.Id = {0} ", comisionBase.Empresa.Id) +
                        ((comisionBase.AplicaTodasSucursales == false) ? String.Format("and movCXCDetalle.MovimientoCXC.Sucursal.Id = {0} ", comisionBase.Sucursal.Id) : "") +
                            "and movCXCDetalle.CargoAbono = 'A' and movCXCDetalle.Venta is not null and ( convert(varchar,movCXCDetalle.MovimientoCXC.Fecha,112)>='" + rptParametros.FechaInicio.ToString("yyyyMMdd") + "' " +
                        "and convert(varchar,movCXCDetalle.MovimientoCXC.Fecha,112)<='" + rptParametros.FechaFin.ToString("yyyyMMdd") + "' ) " +
                        "and ( (usrVendedor.Id in (select cd.Usuario.Id from ComisionDetalle as cd where cd.Comision.Id = " + comisionBase.Id + ")) " +
                            "or (usrTrabajador.Id in (select cd.Usuario.Id from ComisionDetalle as cd where cd.Comision.Id = " + comisionBase.Id + ")) " +
                            "or (usrVendedor.Perfil.Id in (select cd.Perfil.Id from ComisionDetalle as cd where cd.Comision.Id = " + comisionBase.Id + ")) " +
                            "or (usrTrabajador.Perfil.Id in (select cd.Perfil.Id from ComisionDetalle as cd where cd.Comision.Id = " + comisionBase.Id + ")) ) ";

                        // Obtiene los ids de Ventas generados por Cobros en el Rango de Fechas del Reporte
                        sbCadIDs.Append("select distinct movCXCDetalle.Venta.Id " + hQlQuery);

                        // Obtiene la lista de ventas dentro del rango de Fechas

                        sbCad.Append("Select vd.Venta.Id, vd.Id, vd.Venta." + strOrdenarU + ".Id, vd.Venta." + strOrdenarU + ".Clave, vd.Venta." + strOrdenarU + ".Nombre, " +
                          "(select tblU.Perfil.Id from Usuario as tblU where tblU.Id = vd.Venta." + strOrdenarU + ".Id), " +
                          "(select tblU.Perfil.Clave from Usuario as tblU where tblU.Id = vd.Venta." + strOrdenarU + ".Id), " +
                          "(select tblU.Perfil.Nombre from Usuario as tblU where tblU.Id = vd.Venta." + strOrdenarU + ".Id), " +
                          "vd.Articulo.TipoArticulo.Id, vd.Articulo.TipoArticulo.Clave, vd.Articulo.TipoArticulo.Nombre, " +
                          "coalesce((select moneda.TipoMoneda.Clave from Moneda moneda where moneda.Id = vd.Venta.Moneda.Id),'N'), " +
                          "coalesce(vd.Venta.TipoCambio,0), " +
                          "coalesce((Select cvg.Id from ComisionVentaGenerada cvg where cvg.IdVenta=vd.Venta.Id),0), ");

                        // OrdenadoPor2 1 inserts four supervisor columns before the company
                        // columns, shifting their positions, and also adds SupervisorClave to the
                        // final sort.
                        if (rptParametros.OrdenadoPor2 == 1)
                        {

                            sbCad.Append(
                                "(select coalesce(tblU2.SupervisorVenta.Id,0) from Usuario as tblU2 where tblU2.Id = vd.Venta." + strOrdenarU + ".Id), " +
                                "(select coalesce(tblU2.SupervisorVenta.Clave,0) from Usuario as tblU2 where tblU2.Id = vd.Venta." + strOrdenarU + ".Id), " +
                                "(select coalesce(tblU2.SupervisorVenta.Nombre,'') from Usuario as tblU2 where tblU2.Id = vd.Venta." + strOrdenarU + ".Id), " +
                                "(select coalesce(tblU2.PorcentajeComisionSupervisor,0.0) from Usuario as tblU2 where tblU2.Id = vd.Venta." + strOrdenarU + ".Id), "
                                );
                        }

                        sbCad.Append("vd.Venta.Empresa.Id, vd.Venta.Empresa.Clave, vd.Venta.Empresa.Nombre, vd.Venta.Sucursal.Id," +
                            "vd.Venta.Sucursal.Clave, vd.Venta.Sucursal.Nombre, vd.Venta.CuentaVenta.Id, vd.Venta.CuentaVenta.Clave, " +
                            "vd.Venta.CuentaVenta.Nombre, vd.Venta.FechaEmision, coalesce(vd.Venta.Serie,''), vd.Venta.Folio, vd.Venta.Cliente.Clave, " +
                            "vd.Venta.Cliente.Nombre, vd.Articulo.Id, vd.Articulo.Clave, vd.Articulo.Nombre, " +
                            "vd.Cantidad1, vd.PrecioBase, ");
                        // The row ends with five literal zero columns after Subtotal and a
                        // repeated FechaEmision.
                        sbCad.Append(
                               "vd.Subtotal, vd.Venta.FechaEmision, " +
                               "0, 0.0, 0.0, 0.0, 0.0 ");
                        sbCad.Append("FROM VentaDetalle as vd ");
                        // A non-empty StrWhere is used as given with only " and " appended, so it
                        // must already start with "where".
                        if (rptParametros.StrWhere.Trim() != "")
                        {
                            sbWhere.Append(rptParametros.StrWhere + " and ");
                        }
                        else
                        {
                            sbWhere.Append(" where ");
                        }
                        sbWhere.Append("vd.Venta.FechaCancelacion is null and (vd.Venta.Serie is not null or vd.Venta.Serie is null) and vd.Venta.Id in (" + sbCadIDs.ToString() + ") " +
                        String.Format("and vd.Venta.Empresa.Id = {0} ", comisionBase.Empresa.Id) +
        ((comisionBase.AplicaTodasSucursales == false) ? String.Format("and vd.Venta.Sucursal.Id = {0} ", comisionBase.Sucursal.Id) : ""));

                        // Database order is user key, article type key, then optionally company
                        // and branch, then account, emission date, series and folio.
                        sbCadOrderBy.Append(" order by ");

                        sbCadOrderBy.Append(String.Format("{0} {1}, {2} {1}, ", "vd.Venta." + strOrdenarU + ".Clave", strOrdenar, "vd.Articulo.TipoArticulo.Clave"));

                        if (rptParametros.OrdenadoPor == 1)
                        {
                            sbCadOrderBy.Append(String.Format("{0} {1}, {2} {1}, ", "vd.Venta.Empresa.Clave", strOrdenar, "vd.Venta.Sucursal.Clave"));
                        }

                        sbCadOrderBy.Append(String.Format("{0} {1}, {2} {1}, {3} {1}, {4} {1} ", "vd.Venta.CuentaVenta.Clave", strOrdenar, "vd.Venta.FechaEmision", "vd.Venta.Serie", "vd.Venta.Folio"));

                        sbCad.Append(sbWhere.ToString() + sbCadOrderBy.ToString());
                        // Flushing writes the session's pending changes so the query below reads
                        // current data.
                        VelleLio.Base.Data.NHibernateHelper.Instance.GetSessionFrom(sm.currentDataBase.ToString()).Flush();
                        ArrayList arrayList = (ArrayList)FindObjectsByQuery(sbCad.ToString(), 1);
                        List<object> listPorcentajes = new List<object>();
                        foreach (Object[] objectItem in arrayList)
                        {
                            // listPorcentajes holds one ComisionVenta per sale detail row, in
                            // query order.
                            listPorcentajes.Add(ObtenerComisionVenta(objectItem, rptParametros));

                        }
                        #region Busqueda de movimiento de cxc

                        //Busqueda de cargos y abonos siempre va
                        string strCargos = "select movCXCDetalle2.Id, movCXCDetalle2.MovimientoCXC.Fecha, movCXCDetalle2.FechaCancelacion, " +
                        "movCXCDetalle2.ImporteCargo, movCXCDetalle2.ImporteAbono, movCXCDetalle2.Diferencia, movCXCDetalle2.CargoAbono, " +
                        "movCXCDetalle2.Venta.Id, movCXCDetalle2.ImpMonedaExtranjera, coalesce((select moneda2.TipoMoneda.Clave from Moneda moneda2 where moneda2.Id = movCXCDetalle2.Moneda.Id),'N') " +
                        "from MovimientoCXCDetalle as movCXCDetalle2 where movCXCDetalle2.Venta.Id in (" + sbCadIDs.ToString() + ") ";
                        VelleLio.Base.Data.NHibernateHelper.Instance.GetSessionFrom(sm.currentDataBase.ToString()).Flush();
                        arCargosGen = (ArrayList)FindObjectsByQuery(strCargos, 1);
                        ArrayList arGeneral = arCargosGen;

                        // Names map positionally onto the selected columns, so the ninth column,
                        // ImpMonedaExtranjera, is exposed as TipoCambio.
                        String[] cadenas = ("Id|Fecha|FechaCancelacion|ImporteCargo|ImporteAbono|Diferencia|CargoAbono|VentaId|TipoCambio|TipoMoneda").Split('|');
                        List<object> listCargosCXC = (List<object>)Tools.GetDynamicObjects(arGeneral, cadenas, "listaMovCXC");
                        #endregion

                        //Busqueda de costos solamente si se requiere

                        var listaMovCostos = new List<object>();
                        // Costs are loaded only when the scheme pays on profit rather than on sale
                        // amount.
                        if (comisionBase.ComisionPorUtilidad == true)
                        {
                            // Obtiene los Costos de Articulos en las Ventas

                            string strCostos = "select ac.Id " +
                            ",ac.MovimientoInventarioDetalleAfecta.ComprobanteVentaDetalle.Venta.Id " +
                            ",ac.MovimientoInventarioDetalleAfecta.ComprobanteVentaDetalle.Id " +
                            ",coalesce(ac.Costo,0) " +
                            ",coalesce((select moneda3.TipoMoneda.Clave from Moneda moneda3 where moneda3.Id = ac.Moneda.Id),'N') " +
                            ",coalesce(ac.TipodeCambio,1) " +
                            "from ArticuloCosteo ac " +
                            "where ac.MovimientoInventarioDetalleAfecta.ComprobanteVentaDetalle.Venta.Id in (" + sbCadIDs.ToString() + ") ";

                            ArrayList arCostoGen = (ArrayList)FindObjectsByQuery(strCostos, 1);
                            ArrayList aCostosDescargo = arCostoGen;

                            String[] t = ("Id|VentaId|VentaDetalleId|Costo|TipoMoneda|TipoCambio").Split('|');
                            listaMovCostos = (List<object>)Tools.GetDynamicObjects(aCostosDescargo, t, "listaMovCostos");
                        }

                        //Busqueda de dev de ventas de ser necesario

                        if (comisionBase.DescuentaNotaCredito == true)
                        {
                            // Credit notes are sale rows whose AfectaSerie and AfectaFolio point
                            // at another sale in the same company and branch. The query is not
                            // limited to the report's sales; matching by sale and article happens
                            // per line later.
                            String strDevoluciones = "SELECT v.Id, ncd.Articulo.Id, ncd.Subtotal " +
                            "FROM VentaDetalle as ncd, Venta as v " +
                            "where ncd.Venta.Empresa.Id = v.Empresa.Id and ncd.Venta.Sucursal.Id = v.Sucursal.Id and ncd.Venta.AfectaSerie = v.Serie and ncd.Venta.AfectaFolio = v.Folio and " +
                            "ncd.Venta.FechaCancelacion is null ";

                            ArrayList arDev = (ArrayList)FindObjectsByQuery(strDevoluciones, 1);
                            foreach (Object[] artDevol in arDev)
                            {
                                ListaDevoluciones.Add(new
                                {
                                    VentaId = artDevol[0],
                                    ArticuloId = artDevol[1],
                                    Subtotal = artDevol[2]
                                });
                            }

                        }
                        // creamos el diccionario de cargos unico
                        Dictionary<long, object> dicCargosUnicos = new Dictionary<long, object>();

                        foreach (ComisionVenta comisionVenta in listPorcentajes)
                        {
                            object sumaCargos = null;

                            // si esta ya en el diccionario, usamos el valor de la suma encontrado, si no, Obtenemos la información de los cargos para la venta actual y guardamos en el diccionario
                            if (!dicCargosUnicos.ContainsKey(comisionVenta.IdVenta))
                            {
                                // Only uncancelled movements count toward the balance.
                                List<object> lstCargosFiltrado = listCargosCXC.Where(f => ((dynamic)f).VentaId == comisionVenta.IdVenta && ((dynamic)f).FechaCancelacion == null).ToList();
                                // Balance is charges minus abonos plus differences; a charge of
                                // 1000 with abonos of 600 and 400 and no difference gives 0,
                                // meaning fully paid.
                                decimal sumCargos = lstCargosFiltrado.Sum(f => (decimal)((dynamic)f).ImporteCargo) - lstCargosFiltrado.Sum(f => (decimal)((dynamic)f).ImporteAbono) + lstCargosFiltrado.Sum(f => (decimal)((dynamic)f).Diferencia);
                                // Busco los que son abono por cxc y los ordeno, ya que buscamos el abono mas reciente de esa venta

                                List<object> lstCargos = lstCargosFiltrado.Where(f => ((dynamic)f).CargoAbono == "A").OrderByDescending(f => ((dynamic)f).Fecha).Cast<object>().ToList();

                                DateTime? dtFechaPago = null;
                                int intDias = 0;
                                if (lstCargos.Count > 0)
                                {
                                    dtFechaPago = ((dynamic)lstCargos[0]).Fecha;
                                    // The sale date is cut to midnight, so Days counts whole days
                                    // up to the payment; a sale paid 45 days and a few hours later
                                    // gives 45.
                                    DateTime dtFechaVenta = new DateTime(comisionVenta.FechaEmision.Year, comisionVenta.FechaEmision.Month, comisionVenta.FechaEmision.Day);
                                    TimeSpan tsDia = dtFechaPago.Value - dtFechaVenta;
                                    intDias = tsDia.Days;
                                }
                                sumaCargos = new { SumaCargos = sumCargos, FechaPago = dtFechaPago, Dias = intDias };

                                dicCargosUnicos.Add(comisionVenta.IdVenta, sumaCargos);
                            }
                            else
                            {
                                // Si ya hizo la consulta de los cargos de la venta, mejor muestro el valor guardado para no estar consultando cada renglon de detalle de venta
                                sumaCargos = dicCargosUnicos[comisionVenta.IdVenta];
                            }

                            // Commission applies only when the balance is exactly zero and at
                            // least one abono exists; partially paid sales or sales with no abonos
                            // are skipped.
                            if (((dynamic)sumaCargos).SumaCargos == 0 && ((dynamic)sumaCargos).FechaPago != null)
                            {
                                comisionVenta.FechaPago = ((dynamic)sumaCargos).FechaPago;
                                comisionVenta.Dias = ((dynamic)sumaCargos).Dias;
                                // The first matching detail wins, so Detalle order decides ties. A
                                // row with a Usuario is compared only by user, and a row without
                                // one is compared by profile; the article type must match in both
                                // cases.
                                if (comisionBase != null && comisionBase.Detalle.Count > 0)
                                {
                                    foreach (ComisionDetalle detalleComisionBase in comisionBase.Detalle)
                                    {
                                        if (detalleComisionBase.Usuario != null)
                                        {
                                            if (detalleComisionBase.Usuario.Id == comisionVenta.UsuarioId && detalleComisionBase.TipoArticulo.Id == comisionVenta.TipoArticuloId)
                                            {
                                                comisionVenta.PorcentajeBase = detalleComisionBase.PorcentajeComision;
                                                break;
                                            }
                                        }
                                        else
                                        {
                                            if (detalleComisionBase.Perfil != null)
                                            {
                                                if (detalleComisionBase.Perfil.Id == comisionVenta.PerfilId && detalleComisionBase.TipoArticulo.Id == comisionVenta.TipoArticuloId)
                                                {
                                                    comisionVenta.PorcentajeBase = detalleComisionBase.PorcentajeComision;
                                                    break;
                                                }
                                            }
                                        }

                                    }
                                    // With no matching detail PorcentajeBase stays at its initial
                                    // value and, if not positive, the line gets no commission.
                                    if (comisionVenta.PorcentajeBase > 0)
                                    {
                                        foreach (ComisionRegla ElementoreglaComision in comisionBase.Reglas)
                                        {
                                            if (ElementoreglaComision.TipoArticulo.Id == comisionVenta.TipoArticuloId)
                                            {
                                                // Periodo is read as an inclusive "min-max" day
                                                // range, so "0-30" accepts 30 days but not 31. A
                                                // value without a '-' or with non-numeric parts
                                                // throws here. The first matching rule for the
                                                // article type wins.
                                                if (Convert.ToInt32(ElementoreglaComision.Periodo.Split('-')[0]) <= comisionVenta.Dias)
                                                {
                                                    if (Convert.ToInt32(ElementoreglaComision.Periodo.Split('-')[1]) >= comisionVenta.Dias)
                                                    {
                                                        comisionVenta.PorcentajeDias = ElementoreglaComision.PorcentajeAplicar;
                                                        break;
                                                    }
                                                }
                                            }


                                        }
                                        // Lines whose days fall in no rule keep PorcentajeDias
                                        // unset and earn nothing.
                                        if (comisionVenta.PorcentajeDias > 0)
                                        {
                                            if (comisionBase.DescuentaNotaCredito == true)
                                            {
                                                // Credit-note subtotals for the same sale and
                                                // article are summed and taken off this line's
                                                // subtotal.
                                                decimal dblDev = ListaDevoluciones.Where(f => ((dynamic)f).VentaId == comisionVenta.IdVenta && ((dynamic)f).ArticuloId == comisionVenta.ArticuloId).Cast<object>().ToList().Sum(f => (decimal)((dynamic)f).Subtotal);
                                                //Descontar la devolución en el caso de existir de la factura seleccionada
                                                comisionVenta.SubTotal = comisionVenta.SubTotal - dblDev;
                                            }
                                            // The effective rate scales the base by the days rule,
                                            // so a base of 5 with a days rule of 80 gives 4.
                                            comisionVenta.PorcentajeAplicable = (Convert.ToDecimal(comisionVenta.PorcentajeBase) * (Convert.ToDecimal(comisionVenta.PorcentajeDias) / Convert.ToDecimal("100")));
                                            if (comisionBase.ComisionPorUtilidad == true)
                                            {
                                                List<object> listaCostos = listaMovCostos.Where(f => ((dynamic)f).VentaDetalleId == comisionVenta.IdVentaDetalle).Cast<object>().ToList();
                                                // The per-unit sale price is turned into national
                                                // currency only when the report asks for it and the
                                                // sale is foreign.
                                                decimal dblMontoVenta = comisionVenta.PrecioBase;
                                                if (rptParametros.MonedaNacional && comisionVenta.TipoMoneda == "E")
                                                    dblMontoVenta = comisionVenta.PrecioBase * comisionVenta.TipoCambio;

                                                decimal dblTotCosto = 0;
                                                foreach (dynamic costos in listaCostos)
                                                {
                                                    decimal dblCostoDet = costos.Costo;
                                                    // Foreign sale, national cost, foreign report: the
                                                    // cost is divided by its own rate, falling back to
                                                    // the sale's rate and then to 1 when either is zero.
                                                    if (comisionVenta.TipoMoneda == "E" && costos.TipoMoneda == "N" && !rptParametros.MonedaNacional)
                                                    {
                                                        dblCostoDet = costos.Costo / (costos.TipoCambio == 0 ? (comisionVenta.TipoCambio == 0 ? 1 : comisionVenta.TipoCambio) : costos.TipoCambio);
                                                    }
                                                    // National sale with a foreign cost divides the cost
                                                    // by the cost's rate.
                                                    if (comisionVenta.TipoMoneda == "N" && costos.TipoMoneda == "E")
                                                    {
                                                        dblCostoDet = costos.Costo / costos.TipoCambio;
                                                    }
                                                    // National report with foreign sale and foreign cost
                                                    // multiplies the cost by its rate.
                                                    if (rptParametros.MonedaNacional && comisionVenta.TipoMoneda == "E" && costos.TipoMoneda == "E")
                                                    {
                                                        dblCostoDet = costos.Costo * costos.TipoCambio;
                                                    }
                                                    dblTotCosto += dblCostoDet;
                                                }
                                                comisionVenta.Costo = dblTotCosto;
                                                // Price and subtotal become profit; a price of 100,
                                                // costs of 60 and quantity 3 give PrecioBase 40 and
                                                // SubTotal 120. SubTotal is replaced here, so with
                                                // profit-based schemes the credit-note-adjusted
                                                // value above is not used.
                                                decimal dblGananciaUnidad = (dblMontoVenta - dblTotCosto);
                                                decimal dblGanancia = comisionVenta.Cantidad * dblGananciaUnidad;
                                                comisionVenta.PrecioBase = dblGananciaUnidad;
                                                comisionVenta.SubTotal = dblGanancia;
                                            }
                                            if (rptParametros.MonedaNacional)
                                            {
                                                // Only uncancelled abonos of this sale, from any
                                                // date, are split over.
                                                List<object> listAbonosCXC = listCargosCXC.Where(f => ((dynamic)f).VentaId == comisionVenta.IdVenta && ((dynamic)f).FechaCancelacion == null && ((dynamic)f).CargoAbono == "A").ToList();

                                                // The split denominator is the sum of uncancelled
                                                // charges; a sale with none makes the decimal
                                                // division below throw.
                                                decimal dblTotalCargos = listCargosCXC.Where(f => ((dynamic)f).VentaId == comisionVenta.IdVenta && ((dynamic)f).FechaCancelacion == null && ((dynamic)f).CargoAbono == "C").Select(f => (decimal)((dynamic)f).ImporteCargo).Sum();

                                                // Reparte el subtotal de la venta en proporcion a cada abono
                                                foreach (dynamic abono in listAbonosCXC)
                                                {
                                                    // A JSON round trip gives each payment its own
                                                    // ComisionVenta copy, so changes to one split leave
                                                    // the source line and other splits untouched.
                                                    var cvTot = (ComisionVenta)((object)JsonManager.ConvertJsonToObject(typeof(ComisionVenta), JsonManager.ConvertObjectToJSON(comisionVenta)));
                                                    // A zero or negative foreign-currency amount is
                                                    // treated as 1.
                                                    abono.TipoCambio = abono.TipoCambio > 0 ? abono.TipoCambio : 1;
                                                    // Each abono gets its share of the line: an abono of
                                                    // 250 against charges of 1000 gives 0.25, so a
                                                    // subtotal of 400 becomes 100 before the multiplier.
                                                    decimal dblProporcion = Convert.ToDecimal(abono.ImporteAbono) / Convert.ToDecimal(dblTotalCargos);
                                                    decimal dblSubTotalAbono = comisionVenta.SubTotal * dblProporcion;
                                                    // Profit-based subtotals are already converted
                                                    // above, so the payment's TipoCambio multiplier is
                                                    // skipped for them.
                                                    cvTot.SubTotal = dblSubTotalAbono * (comisionBase.ComisionPorUtilidad ? 1 : abono.TipoCambio);

                                                    // Unit price is rederived from the split subtotal; a
                                                    // zero Cantidad throws here.
                                                    cvTot.PrecioBase = cvTot.SubTotal / cvTot.Cantidad;
                                                    cvTot.Comision = Convert.ToDecimal(cvTot.SubTotal) * (Convert.ToDecimal(cvTot.PorcentajeAplicable) / 100);
                                                    // Split rows are kept even when their commission is
                                                    // zero.
                                                    ComisionVentasF.Add(cvTot);
                                                }
                                                // Zeroing the source line's subtotal makes its
                                                // commission zero, so in national mode only the
                                                // splits reach the result.
                                                comisionVenta.SubTotal = 0;
                                            }
                                            // Commission is subtotal times rate over 100; a
                                            // subtotal of 120 at 4 gives 4.8.
                                            comisionVenta.Comision = Convert.ToDecimal(comisionVenta.SubTotal) * (Convert.ToDecimal(comisionVenta.PorcentajeAplicable) / 100);
                                            if (comisionVenta.Comision != 0)
                                            {
                                                ComisionVentas.Add(comisionVenta);
                                            }
                                        }
                                    }

                                }
                            }
                        }
                        // Splits follow this scheme's unsplit rows; both are re-sorted together at
                        // the end.
                        ComisionVentas.AddRange(ComisionVentasF);
                    }
                }
            }
            // The sort list is joined with commas, e.g. "UsuarioClave asc,CuentaVentaClave
            // asc,TipoArticuloClave asc", and replaces the database order across all schemes.
            List<string> list = new List<string>();
            if (rptParametros.OrdenadoPor2 == 1)
            {
                list.Add("SupervisorClave " + strOrdenar);
            }

            list.Add("UsuarioClave " + strOrdenar);

            if (rptParametros.OrdenadoPor == 1)
            {
                list.Add("EmpresaClave " + strOrdenar);
                list.Add("SucursalClave " + strOrdenar);
            }
            list.Add("CuentaVentaClave " + strOrdenar);

            // Orden 1 to 3 add the article type key, and 4 adds emission date and series-folio;
            // any other value adds neither.
            switch (rptParametros.Orden)
            {
                case 1:
                case 2:
                case 3: list.Add("TipoArticuloClave " + strOrdenar);
                    break;
                case 4:
                    list.Add("FechaEmision " + strOrdenar);
                    list.Add("SerieFolio " + strOrdenar);
                    break;
            }


            // The sorted result is materialized into a new list, which is the one returned.
            ComisionVentas = OrderByHelper.OrderBy(ComisionVentas, string.Join(",", list.ToArray())).ToList();
            return ComisionVentas;
        }

    }
}
