/*
 * Builds the monthly sales-bonus list for the month of the report date, as VentaBono rows. It
 * composes an HQL query over VentaDetalle and Venta from the caller's where text plus either an
 * emission-date window or a subquery of credit movements dated in the month. Each result row goes
 * through ObtenerBonoVenta. When EstadoLiquidacion is 2, a second query loads the matching
 * receivable movements, so that only sales whose balance nets to zero keep their subtotal and get
 * a payment date.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using VelleLio.Infraestructure.Data;

using NHibernate;
using NHibernate.Criterion;

using VelleLio.Base.Utils;
using SuperADMINISTRADOR.Core;
using System.Dynamic;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public partial class VentaDAO : GenericNHibernateDAO<Venta, Int64>, IVentaDAO
    {
        
        /// <summary>
        /// Returns sales with a positive subtotal, sorted as the outer query orders them.
        /// </summary>
        public List<VentaBono> ObtenerVentasBonos(rptVentasBonosUI rptParametros)
        {
            List<object> objectsListStr = new List<object>();

            
            StringBuilder strVentasD = new StringBuilder("");
            StringBuilder strWhere = new StringBuilder("");
            StringBuilder strOrderBy = new StringBuilder("");
            StringBuilder strVentasMovCXC = new StringBuilder("");

            string and = "and";
            string orden = "asc";

            var comisionVentasV = new List<ComisionVenta>();


            #region PERIODO
            // Fecha must not be null or the cast throws; a February date in a leap year gives a
            // window from day 1 to day 29.
            DateTime fInicio = new DateTime(((DateTime)rptParametros.Fecha).Year, ((DateTime)rptParametros.Fecha).Month, 1);
            DateTime fFin = new DateTime(((DateTime)rptParametros.Fecha).Year, ((DateTime)rptParametros.Fecha).Month, DateTime.DaysInMonth(((DateTime)rptParametros.Fecha).Year, ((DateTime)rptParametros.Fecha).Month));
            #endregion PERIODO
            string fechas = "";
            string bonos = "";

            var dVenta = new VentaDetalle();
            
            //Si el estado de liquidacion es igual a pendiente, las fechas se comparan con los folios de ventas
            if (rptParametros.EstadoLiquidacion == 1)
            {
                // Style 112 renders yyyymmdd, so comparing strings matches comparing calendar days
                // and ignores time of day, which keeps sales from the whole last day.
                fechas = @"and (convert(varchar,vd.Venta.FechaEmision,112)>='" + fInicio.ToString("yyyyMMdd") + @"' and convert(varchar,vd.Venta.FechaEmision,112)<='" + fFin.ToString("yyyyMMdd") + @"') ";
            }
            else
            {
                // Any value other than 1 takes this path: sales with at least one live credit
                // ('A') movement dated in the month.
                string sLiquidada = @"from MovimientoCXCDetalle as movCXCDetalle where movCXCDetalle.FechaCancelacion is null and movCXCDetalle.CargoAbono = 'A' and movCXCDetalle.Venta is not null and ( convert(varchar,movCXCDetalle.MovimientoCXC.Fecha,112)>='" + fInicio.ToString("yyyyMMdd") + @"' and convert(varchar,movCXCDetalle.MovimientoCXC.Fecha,112)<='" + fFin.ToString("yyyyMMdd") + @"' ) ";
                strVentasD.Append("select distinct movCXCDetalle.Venta.Id " + sLiquidada);
                bonos = @"and vd.Venta.Id in (" + strVentasD.ToString() + @") ";
            }
            // strVentasD is reused for the main query because its subquery text was already copied
            // into bonos.
            strVentasD = new StringBuilder("");
            strWhere = new StringBuilder("");
            strOrderBy = new StringBuilder("");
            strVentasMovCXC = new StringBuilder("");
            strVentasD.Append("Select v.Id, coalesce(v.Vendedor.Id,0), coalesce(v.Vendedor.Clave,0), coalesce(v.Vendedor.Nombre,'Sin Vendedor'), v.Empresa.Id, v.Empresa.Clave, v.Empresa.Nombre, v.Sucursal.Id,v.Sucursal.Clave, v.Sucursal.Nombre, v.FechaEmision, coalesce(v.Serie,''), v.Folio, coalesce(v.Cliente.Id,0), coalesce(v.Cliente.Clave,0), coalesce(v.Cliente.Nombre,'Sin Cliente'), v.TotalSubtotal FROM Venta as v where v.Id in (Select distinct vd.Venta.Id FROM VentaDetalle as vd inner join vd.Venta.Empresa emp inner join vd.Venta.Sucursal suc inner join vd.Venta.TipoComprobanteVenta.Tipo td inner join vd.Venta.UsuarioElabora usuarioElabora left outer join vd.Venta.Cliente cliente left outer join vd.Venta.Vendedor vendedor left outer join vd.Venta.Moneda moneda ");

                // A non-blank StrWhere opens the subquery's where clause, so it must carry its own
                // "where"; the fixed conditions are joined to it with "and".
                if (rptParametros.StrWhere.Trim() != "")
                {
                    strWhere.Append(rptParametros.StrWhere + @" " + and + @" ");
                }
                else
                {
                    strWhere.Append(@" where ");
                }
                // The closing parenthesis ends the "v.Id in (" subquery opened in strVentasD, so
                // the order by that follows applies to the outer Venta query.
                strWhere.Append(@"vd.Venta.FechaCancelacion is null and (vd.Venta.Serie is not null or vd.Venta.Serie is null) " + fechas + bonos + @") ");
                strOrderBy.Append(@" order by ");
                if (rptParametros.Orden == 1)//Por Empresa
                {
                    // Ordering by company first is optional; seller, date, series and folio always
                    // follow, all ascending.
                    strOrderBy.Append(String.Format("{0} {1}, {2} {1}, ", "v.Empresa.Clave", orden, "v.Sucursal.Clave"));
                }

            strOrderBy.Append(String.Format("{0} {1}, ", "v.Vendedor.Clave", orden));
            strOrderBy.Append(String.Format("{0} {1}, {2} {1}, {3} {1} ", "v.FechaEmision", orden, "v.Serie", "v.Folio"));
            strVentasD.Append(strWhere.ToString() + strOrderBy.ToString());
            // Each row is an object array in the select's column order, with nulls replaced by the
            // coalesce defaults.
            var objectsList = (ArrayList)base.FindObjectsByQuery(strVentasD.ToString(), 1);
             
            var listaVentas = new List<VentaBono>();

            #region LISTADO Y FORMATO

            foreach (var item in objectsList)
            {
                listaVentas.Add(ObtenerBonoVenta((object[])item, rptParametros));
            }

            if ((rptParametros.EstadoLiquidacion == 2) && (listaVentas.Count > 0))
            {
                var mcd = new MovimientoCXCDetalle();
                // The Empresa, Sucursal and folio IN lists are built separately, so they can match
                // extra movements; the exact pairing is done in memory below. Both empty lists are
                // ruled out by the Count check above.
                string movsLiquidados = "select movCXCDetalle2.Id, movCXCDetalle2.MovimientoCXC.Empresa.Id, movCXCDetalle2.MovimientoCXC.Sucursal.Id, coalesce(movCXCDetalle2.DocuSerie,''), movCXCDetalle2.DocuNumero, movCXCDetalle2.MovimientoCXC.Fecha, movCXCDetalle2.FechaCancelacion, movCXCDetalle2.ImporteCargo, movCXCDetalle2.ImporteAbono, movCXCDetalle2.Diferencia, movCXCDetalle2.CargoAbono, movCXCDetalle2.Venta.Id, movCXCDetalle2.ImpMonedaExtranjera";
                movsLiquidados += " from MovimientoCXCDetalle as movCXCDetalle2";
                movsLiquidados += " where 1=1";
                movsLiquidados += " and movCXCDetalle2.MovimientoCXC.Empresa.Id in (" + String.Join(",", listaVentas.Select(f => f.EmpresaId).ToArray().Distinct().ToArray()) + ")";
                movsLiquidados += " and movCXCDetalle2.MovimientoCXC.Sucursal.Id in (" + String.Join(",", listaVentas.Select(f => f.SucursalId).ToArray().Distinct().ToArray()) + ")";
                movsLiquidados += " and movCXCDetalle2.DocuNumero in (" + String.Join(",", listaVentas.Select(f => f.Folio).ToArray().Distinct().ToArray()) + ")";    
                movsLiquidados += " order by movCXCDetalle2.MovimientoCXC.Fecha desc";
                var listadoVentasMovCXC = (ArrayList)base.FindObjectsByQuery(movsLiquidados, 1);
                // The thirteen names line up with the thirteen selected columns in order, so
                // changing the select means changing this list too.
                var listaLiquidacionesVentas = Tools.GetDynamicObjects(listadoVentasMovCXC, string.Format("Id|EmpresaId|SucursalId|Serie|Folio|Fecha|FechaCancelacion|ImporteCargo|ImporteAbono|Diferencia|CargoAbono|VentaId|TipoCambio", new object[0]).Split(new char[] { '|' }), "listaMovCXC");

                foreach (var v in listaVentas)
                {
                    // A sale's movements are those with the same company, branch, series and
                    // folio.
                    var movCXCs = ((List<dynamic>)listaLiquidacionesVentas).Where(f => (f.EmpresaId == v.EmpresaId && f.SucursalId == v.SucursalId && f.Serie == v.Serie && f.Folio == v.Folio)).ToList(); 

                    // Example: a charge of 1000 and credits of 600 and 400 with no difference give
                    // 0, so the sale counts as settled. With only the 600 credit the result is
                    // 400, and the sale is left unpaid.
                    decimal sumaMovCXCs = movCXCs.Sum(f => (decimal)f.ImporteCargo) - movCXCs.Sum(f => (decimal)f.ImporteAbono) + movCXCs.Sum(f => (decimal)f.Diferencia);

                    // The newest credit movement supplies the payment date.
                    var listaMov = movCXCs.Where(f => f.CargoAbono == "A").OrderByDescending(f => f.Fecha);
                    var listadoMovs = listaMov.Cast<dynamic>().ToList();
                    var movMax = listadoMovs.Count > 0 ? listadoMovs[0] : null;
                    DateTime? fechaDOF = null;
                    if (movMax != null)
                    {
                        fechaDOF = movMax.Fecha;
                    }

                    // A zero balance with no credit movement at all also leaves the sale unpaid.
                    if ((sumaMovCXCs == 0) && (fechaDOF != null))
                    {
                        v.FechaPago = (DateTime)fechaDOF;
                    }
                    else//Si la suma de los abonos y cargos da diferente a 0, es porque la venta NO ha sido liquidada.
                    {
                        // A zeroed subtotal marks the sale for removal by the final filter.
                        v.Subtotal = 0;
                    }
                }


            }

            #endregion

            // Drops every sale whose subtotal is zero or negative, which includes the ones marked
            // unpaid above.
            return listaVentas.Where(f => f.Subtotal > 0).ToList(); //Cacha las liquidadas
        }

    }
}
