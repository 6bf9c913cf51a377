/*
 * Builds the quantity-sold commission report for sale lines whose sales are fully paid. An HQL
 * query selects sale detail lines from sales that received an active payment in the report's date
 * range, whose article type has a commission configured for the sale's company and branch. Each
 * row is turned into a ComisionVenta by ObtenerComisionVenta. A second query loads every
 * receivable movement of those sales, and only sales whose non-cancelled movements net to zero are
 * returned. Those sales get a payment date and 100 percent rates.
 */
using System.Collections;
using System.Collections.Generic;
using System.Text;
using VelleLio.Base.Utils;
using VelleLio.Base.Data;
using VelleLio.Infraestructure.Data;
using VelleLio.Infraestructure.Core.DataInterfaces;
using NHibernate;
using System.Data;
using System.Collections.Generic;
using System.Collections;
using System.Linq;

using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using System;

namespace SuperADMINISTRADOR.Data {
    public partial class VentaDAO : GenericNHibernateDAO<Venta, long>, IVentaDAO {

        #region Comisiones

        // Obtiene las ventas activas por fecha, donde se tiene que tomar en cuenta el saldo de la venta y la fecha de pago
        public List<ComisionVenta> ObtenerComisionesCantidadVendida(rptComisionesVentas rptParametros) {
            List<ComisionVenta> listaComisiones = new List<ComisionVenta>();            
            var entityAlias = new VentaDetalle();
            var entityAliasCCVD = new ComisionCantidadVendidaDetalle();
            var cuentaVentaAlias = new CuentaVenta();

            StringBuilder sbX = new StringBuilder();
            string sqlSubconsulta = "";
            // Payments are receivable movement details with CargoAbono 'A' that are not cancelled
            // and are linked to a sale. Dates are compared as yyyyMMdd text through SQL convert
            // style 112, so both range ends are inclusive by whole day. For example, 20240105
            // falls inside 20240101 to 20240131.
            string strSqlSubconsulta = "from MovimientoCXCDetalle as movCXCDetalle where movCXCDetalle.FechaCancelacion is null and movCXCDetalle.CargoAbono = 'A' and movCXCDetalle.Venta is not null and ( convert(varchar,movCXCDetalle.MovimientoCXC.Fecha,112)>='{0}' and convert(varchar,movCXCDetalle.MovimientoCXC.Fecha,112)<='{1}' ) ";
            sqlSubconsulta = string.Format(strSqlSubconsulta,
                                rptParametros.FechaInicio.ToString("yyyyMMdd"),
                                rptParametros.FechaFin.ToString("yyyyMMdd"));
            
            sbX.Append(@"select distinct movCXCDetalle.Venta.Id " + sqlSubconsulta);
            // The subquery becomes an extra filter that limits sale lines to sales having at least
            // one such payment in the range.
            sqlSubconsulta = "and vd.Venta.Id in (" + sbX.ToString() + ") ";

            StringBuilder sbSelect = new StringBuilder();
            // Column order matters because ObtenerComisionVenta reads each row by position.
            // Missing optional values such as currency type, exchange rate, generated commission
            // id and sales account fall back to the coalesce defaults. The commission rate is the
            // last column.
            sbSelect.Append(@"Select 
                    vd.Venta.Id, 
                    vd.Id, 
                    vd.Venta.Vendedor.Id,
                    vd.Venta.Vendedor.Clave,
                    vd.Venta.Vendedor.Nombre,
                    (select tblU.Perfil.Id from Usuario as tblU where tblU.Id = vd.Venta.Vendedor.Id),
                    (select tblU.Perfil.Clave from Usuario as tblU where tblU.Id = vd.Venta.Vendedor.Id),
                    (select tblU.Perfil.Nombre from Usuario as tblU where tblU.Id = vd.Venta.Vendedor.Id),
                    vd.Articulo.TipoArticulo.Id,
                    vd.Articulo.TipoArticulo.Clave,
                    vd.Articulo.TipoArticulo.Nombre,
                    coalesce((select moneda.TipoMoneda.Clave from Moneda moneda where moneda.Id = vd.Venta.Moneda.Id),'N'),
                    coalesce(vd.Venta.TipoCambio,0),
                    coalesce((Select cvg.Id from ComisionVentaGenerada cvg where cvg.IdVenta=vd.Venta.Id),0),
                    vd.Venta.Empresa.Id,
                    vd.Venta.Empresa.Clave,
                    vd.Venta.Empresa.Nombre,
                    vd.Venta.Sucursal.Id,vd.Venta.Sucursal.Clave, 
                    vd.Venta.Sucursal.Nombre,
                    coalesce((select cv.id from CuentaVenta cv where cv.Id = vd.Venta.CuentaVenta.Id),0) ,
                    coalesce((select cv.Clave from CuentaVenta cv where cv.Id = vd.Venta.CuentaVenta.Id),0) ,
                    coalesce((select cv.Nombre from CuentaVenta cv where cv.Id = vd.Venta.CuentaVenta.Id),'Sin Cuenta Venta') ,
                    vd.Venta.FechaEmision,
                    coalesce(vd.Venta.Serie,''),
                    vd.Venta.Folio,
                    vd.Venta.Cliente.Clave,vd.Venta.Cliente.Nombre,
                    vd.Articulo.Id,vd.Articulo.Clave,vd.Articulo.Nombre,vd.Cantidad1,vd.PrecioBase,vd.Subtotal,
                    vd.Venta.FechaEmision,
                    0,
                    0.0,
                    0.0,
                    0.0,
                    coalesce((select ccvd.Comision from ComisionCantidadVendidaDetalle ccvd where ccvd.ComisionCantidadVendida.Empresa.Id = vd.Venta.Empresa.Id and ccvd.ComisionCantidadVendida.Sucursal.Id = vd.Venta.Sucursal.Id and ccvd.TipoArticulo.Id = vd.Articulo.TipoArticulo.Id ),0.0)
                FROM VentaDetalle as vd ");

            StringBuilder sbWhere = new StringBuilder();
            // When StrWhere is not blank it must already start with its own where clause, because
            // only " and " is appended after it.
            if (rptParametros.StrWhere.Trim() != "") {
                sbWhere.Append(rptParametros.StrWhere + " and ");
            } else {
                sbWhere.Append(" where ");
            }
            // Excludes cancelled sales. It also keeps only article types that have a commission
            // detail for the same company and branch as the sale.
            sbWhere.Append("vd.Venta.FechaCancelacion is null and (vd.Venta.Serie is not null or vd.Venta.Serie is null) and vd.Articulo.TipoArticulo.Id in (Select ccvd.TipoArticulo.Id from ComisionCantidadVendidaDetalle ccvd where ccvd.ComisionCantidadVendida.Empresa.Id = vd.Venta.Empresa.Id and ccvd.ComisionCantidadVendida.Sucursal.Id = vd.Venta.Sucursal.Id) " + sqlSubconsulta);

            StringBuilder sbOrden = new StringBuilder();
            string orden = "asc";
            sbOrden.Append(" order by ");
            sbOrden.Append(string.Format("{0} {1}, {2} {1}, ", "vd.Venta.Vendedor.Clave", orden, "vd.Articulo.TipoArticulo.Clave"));
            // When OrdenadoPor is 1, company and branch are inserted between article type and the
            // sales account in the sort order. Every key sorts ascending.
            if (rptParametros.OrdenadoPor == 1) {
                sbOrden.Append(string.Format("{0} {1}, {2} {1}, ", "vd.Venta.Empresa.Clave", orden, "vd.Venta.Sucursal.Clave"));
            }
            sbOrden.Append(string.Format("{0} {1}, {2} {1}, {3} {1}, {4} {1} ", "vd.Venta.CuentaVenta.Clave", orden, "vd.Venta.FechaEmision", "vd.Venta.Serie", "vd.Venta.Folio"));
            sbSelect.Append(sbWhere.ToString() + sbOrden.ToString());

            // Flushing the session first makes pending in-memory changes visible to the query.
            NHibernateHelper.Instance.GetSessionFrom(sm.currentDataBase.ToString()).Flush();
            ArrayList objectList = (ArrayList)FindObjectsByQuery(sbSelect.ToString(),
                 (int)CacheQueryType.ShortTerm);
            
            List<ComisionVenta> comisiones = new List<ComisionVenta>();

            // Each result row arrives as an object array and is mapped in query order.
            foreach (Object[] item in objectList) {
                comisiones.Add(ObtenerComisionVenta(item, rptParametros));
            }

            // Returning early also prevents the second query from being built with an empty IN
            // list.
            if (comisiones.Count == 0) {
                return listaComisiones;
            }

            #region Detalle de movimientos de cuentas por cobrar

            var entityAliasMovCXC = new MovimientoCXCDetalle();
            var entityAliasMovCXP = new MovimientoCXPDetalle();

            sbSelect = new StringBuilder();
            // This query loads all movement details of the selected sales, with no date filter.
            // That includes charges and cancelled rows, so the balance can be computed in memory.
            sbSelect.Append("select movCXCDetalle2.Id, movCXCDetalle2.MovimientoCXC.Fecha, movCXCDetalle2.FechaCancelacion, movCXCDetalle2.ImporteCargo, movCXCDetalle2.ImporteAbono, movCXCDetalle2.Diferencia, movCXCDetalle2.CargoAbono, movCXCDetalle2.Venta.Id, movCXCDetalle2.ImpMonedaExtranjera, coalesce((select moneda2.TipoMoneda.Clave from Moneda moneda2 where moneda2.Id = movCXCDetalle2.Moneda.Id),'N') from MovimientoCXCDetalle as movCXCDetalle2 where movCXCDetalle2.Venta.Id in (");
            // Sale ids are deduplicated because several detail lines can belong to the same sale.
            sbSelect.Append(string.Join(",", comisiones.Select(f => f.IdVenta).Distinct().ToArray()));
            sbSelect.Append(") ");
            NHibernateHelper.Instance.GetSessionFrom(sm.currentDataBase.ToString()).Flush();
           
            
            ArrayList objectListCXC = (ArrayList)FindObjectsByQuery(sbSelect.ToString(),
                 (int)CacheQueryType.ShortTerm);

            // The positional columns are given names so the filtering below can use them.
            // TipoCambio receives the foreign currency amount column.
            List<dynamic> listaMovCXC = ((List<dynamic>)Tools.GetDynamicObjects(objectListCXC,
                new string[] { "Id", "Fecha", "FechaCancelacion", "ImporteCargo", "ImporteAbono", "Diferencia", "CargoAbono", "VentaId", "TipoCambio","TipoMoneda" }
            , "listaMovCXC"));
            #endregion
            
            #region Calculos de acuerdo al detalle de los movimientos de cuenta por cobrar

            foreach (ComisionVenta _detalle in comisiones) {
                // Cancelled movements are ignored for both the balance and the payment date.
                var filtro = (listaMovCXC.Where(f => f.VentaId == _detalle.IdVenta && f.FechaCancelacion == null).ToList());

                if (filtro.Count > 0) {
                    // Payments are sorted by date, newest first, so the first element is the
                    // latest payment.
                    List<dynamic> filtroAux = filtro.Where(f => f.CargoAbono == "A").OrderByDescending(f => f.Fecha).Cast<dynamic>().ToList();
                    // The balance is charges minus payments plus differences. For example, a
                    // charge of 1000 with payments of 600 and 400 gives 0. With only the 600
                    // payment it gives 400.
                    dynamic data = new { sumCargos = filtro.Sum(f => (decimal)f.ImporteCargo) - filtro.Sum(f => (decimal)f.ImporteAbono) + filtro.Sum(f => (decimal)f.Diferencia), FechaPago = filtroAux[0].Fecha, Dias = 0 };
                    // Only sales with a zero balance are reported. Every detail line of such a
                    // sale takes the latest payment date and full base, days and applicable
                    // percentages.
                    if (data.sumCargos == 0 && (data.FechaPago != null)) {
                        _detalle.FechaPago = data.FechaPago;
                        _detalle.Dias = 0;
                        _detalle.PorcentajeBase = 100;
                        _detalle.PorcentajeDias = 100;
                        _detalle.PorcentajeAplicable = 100;
                        listaComisiones.Add(_detalle);
                    }
                }

            }
            #endregion

            // Detail lines of sales that are not fully paid, or that have no active movements, are
            // left out of the result.
            return listaComisiones;
        }
        #endregion
    }
}
