/*
 * Produces costed-sales summaries from ArticuloCosteo records over a date range, in two groupings:
 * one entry per article within a sub-line, or one entry per sub-line within a branch. Both public
 * methods follow the same path. They turn the optional range filters into a where fragment through
 * an NHibernate criteria and run one grouped HQL query through FindObjectsByQuery. They then walk
 * the ordered rows with a control-break loop that sums quantities, costs and sale amounts into an
 * ArticuloCostoVentaAcumulado. Each finished accumulator goes to AgregaAcumulados, which computes
 * average cost, gross profit and margin and adds the entry only if it passes the optional margin
 * filter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Data;
using NHibernate;
using NHibernate.Criterion;
using System.Collections;
using System.Text.RegularExpressions;

namespace SuperADMINISTRADOR.Data
{
    public partial class ArticuloCosteoDAO : GenericNHibernateDAO<ArticuloCosteo, long>, IArticuloCosteoDAO
    {
        /// <summary>
        /// Returns one accumulated entry per distinct combination of the six key columns checked in
        /// the loop, for sales dated from fechaInicial through fechaFinal inclusive. Each filter
        /// string is applied only when non-empty. porcentaje is an optional margin condition that
        /// AgregaAcumulados interprets. _unSoloTotal changes only the order by clause.
        /// </summary>
        public List<ArticuloCostoVentaAcumulado> ObtenerListadeVentasCosteadasPorLineaSubLinea(string fechaInicial, string fechaFinal, string idEmpresa,
            string idSucursal, string idCuentaInventario,
             string linea, string subLinea, string conceptoVenta, string idArticulo, bool asc = true, bool _unSoloTotal = false, string porcentaje = "")
        {
            List<ArticuloCostoVentaAcumulado> costodeVentasAC = new List<ArticuloCostoVentaAcumulado>();
            List<Object[]> consulta = new List<object[]>();
            ArrayList array = new ArrayList();

            // Both bounds are compared as yyyyMMdd text against the database date, so only the day
            // part of each input counts.
            string _fechaIni = Convert.ToDateTime(fechaInicial).ToString("yyyyMMdd");
            // The end bound is moved one day forward and compared with a strict less-than. This
            // keeps every record on the final day whatever its time of day; for example, a final
            // date of the 31st gives an exclusive bound of the 1st of the next month.
            string _fechaFin = Convert.ToDateTime(fechaFinal).AddDays(1).ToString("yyyyMMdd");

            string _where = string.Empty;
            // The criteria is never executed; it only collects restrictions from
            // GenerarExpressionRangos so that its text can be spliced into the hand-written query
            // below.
            ICriteria criteria = _sf.GetCurrentSession().CreateCriteria(typeof(ArticuloCosteo));

            if (!string.IsNullOrEmpty(idEmpresa))
            {
                GenerarExpressionRangos("AC.IdEmpresa", idEmpresa, criteria, false);
            }
            if (!string.IsNullOrEmpty(idSucursal))
            {
                GenerarExpressionRangos("AC.IdSucursal", idSucursal, criteria, false);
            }
            if (!string.IsNullOrEmpty(idCuentaInventario))
            {
                GenerarExpressionRangos("AC.IdCuentaInventario", idCuentaInventario, criteria, false);
            }
            if (!string.IsNullOrEmpty(linea))
            {
                GenerarExpressionRangos("PA.Clave", linea, criteria, false);
            }
            if (!string.IsNullOrEmpty(subLinea))
            {
                GenerarExpressionRangos("LI.Clave", subLinea, criteria, false);
            }
            if (!string.IsNullOrEmpty(conceptoVenta))
            {
                GenerarExpressionRangos("CES.Clave", conceptoVenta, criteria, false);
            }
            if (!string.IsNullOrEmpty(idArticulo))
            {
                // The article filter goes through the Int64 variant, while every other filter uses
                // GenerarExpressionRangos against aliased properties of the query below.
                GenerarExpressionRangosInt64("AC.idArticuloServicio", idArticulo, criteria);
            }

            // The criteria's string form is appended to the where clause verbatim, so the property
            // paths passed above must match aliases that exist in the HQL (AC, PA, LI, CES).
            string _parametrosWhere = criteria.ToString();
            string _where2 = "where convert(varchar,AC.Fecha,112) >= '" + _fechaIni + "' and convert(varchar,AC.Fecha,112) < '" + _fechaFin + "'";
            if (!string.IsNullOrEmpty(_parametrosWhere))
                _where2 = _where2 + " and " + _parametrosWhere;

            string _groupby = string.Empty;
            string _orderby = string.Empty;
            // The order by clause keeps rows of the same company and branch adjacent, which the
            // control-break loop below relies on; rows for one key set that arrive
            // non-contiguously produce separate entries.
            if (!_unSoloTotal)
                _orderby = "  order by EM.Clave,EM.Nombre,SU.Clave,SU.Nombre,SU.Id,CU.Clave,CU.Nombre,LI.Clave, LI.LineaImpresion,LI.Nombre,AR.Clave,AR.Nombre";
            else
                _orderby = "  order by EM.Clave,EM.Nombre,SU.Clave,SU.Nombre,SU.Id,LI.Clave,AR.Clave,AR.Nombre";

            string consultaBase = string.Empty;
            // A comma-separated concept list, or a single concept below 100, counts quantity as
            // CantidadAbono plus CantidadCargo. Any other single concept counts only
            // CantidadAbono. For example, "5,7" and "12" take the first branch and "150" the
            // second. Either way the select list has 26 columns in the same positions, which the
            // loop reads by index.
            if (conceptoVenta.Split(',').Length > 1 || conceptoVenta.Split(',').Length == 1 && int.Parse(conceptoVenta) < 100)
                consultaBase = "select EM.Clave,EM.Nombre,EM.Id,SU.Clave,SU.Nombre,SU.Id,CU.Clave,CU.Nombre,CU.Id,PA.Clave,PA.Nombre, LI.LineaImpresion, LI.Clave,LI.Nombre,AR.Clave,AR.Nombre,AR.Id,MIDA.Id, sum(AC.CantidadAbono+AC.CantidadCargo) as Cantidad,sum(AC.Costo*(AC.CantidadAbono+AC.CantidadCargo)) as CostoAVG, max(AC.Costo) as CostoUnitario, sum(AC.Costo*(AC.CantidadAbono+AC.CantidadCargo)) as CostoVenta,AC.Fecha, VD.Cantidad1,VD.UnidadMedida1Nombre, VD.SubTotalAntesIva from  ArticuloCosteo AS AC  inner join AC.Articulo AS AR inner join AR.Linea AS LI  inner join LI.Padre PA inner join AC.IdEmpresa AS EM  inner join AC.IdSucursal AS SU inner join AC.IdCuentaInventario AS CU inner join AC.MovimientoInventarioDetalleAfecta MIDA inner join MIDA.ConceptoEntradaSalida CES  inner join MIDA.ComprobanteVentaDetalle VD " +
                    _where2 +
                    "  group by EM.Clave,EM.Nombre,EM.Id,SU.Clave,SU.Nombre,SU.Id,CU.Clave,CU.Nombre,CU.Id,PA.Clave,PA.Nombre,LI.Clave,LI.Nombre,  LI.LineaImpresion, AR.Clave,AR.Nombre,AR.Id ,MIDA.Id ,AC.Fecha, VD.Cantidad1,VD.UnidadMedida1Nombre, VD.SubTotalAntesIva  " + _groupby + _orderby;
            else
                consultaBase = "select EM.Clave,EM.Nombre,EM.Id,SU.Clave,SU.Nombre,SU.Id,CU.Clave,CU.Nombre,CU.Id,PA.Clave,PA.Nombre, LI.LineaImpresion, LI.Clave,LI.Nombre,AR.Clave,AR.Nombre,AR.Id,MIDA.Id, sum(AC.CantidadAbono) as Cantidad,sum(AC.Costo*AC.CantidadAbono) as CostoAVG, max(AC.Costo) as CostoUnitario, sum(AC.Costo*AC.CantidadAbono) as CostoVenta,AC.Fecha, VD.Cantidad1,VD.UnidadMedida1Nombre, VD.SubTotalAntesIva   from  ArticuloCosteo AS AC  inner join AC.Articulo AS AR inner join AR.Linea AS LI  inner join LI.Padre PA inner join AC.IdEmpresa AS EM  inner join AC.IdSucursal AS SU inner join AC.IdCuentaInventario AS CU inner join AC.MovimientoInventarioDetalleAfecta MIDA inner join MIDA.ConceptoEntradaSalida CES  inner join MIDA.ComprobanteVentaDetalle VD " +
                    _where2 +
                    "  group by EM.Clave,EM.Nombre,EM.Id,SU.Clave,SU.Nombre,SU.Id,CU.Clave,CU.Nombre,CU.Id,PA.Clave,PA.Nombre,LI.Clave,LI.Nombre,  LI.LineaImpresion, AR.Clave,AR.Nombre,AR.Id ,MIDA.Id ,AC.Fecha, VD.Cantidad1,VD.UnidadMedida1Nombre, VD.SubTotalAntesIva  " + _groupby + _orderby;

            // Each element of the result is an object array in select-list order: 0 to 16 are
            // company, branch, account, parent line, sub-line and article data, 17 is the movement
            // id, 18 the quantity, 19 the cost times quantity, 20 the maximum unit cost, 21 the
            // cost of sale, 22 the date, and 23 to 25 the sale detail's quantity, unit name and
            // subtotal.
            array = (ArrayList)FindObjectsByQuery(consultaBase, 1);
            if (array != null)
            {
                int _vEmpresa, _vSucursal, _vConcepto, _vLinea, _vArticulo, _vLineaImp;

                _vEmpresa = 0;
                _vSucursal = 0;
                _vConcepto = 0;
                _vLinea = 0;
                _vArticulo = 0;
                _vLineaImp = 0;

                // _vPrimeraVez stops the first key change from flushing an accumulator that has
                // received no rows. The key trackers start at zero, so the first row always counts
                // as a change.
                bool _vPrimeraVez = true;
                decimal _vCantidad = 0;
                decimal _vcostoPromedio = 0;
                decimal _vUltimoCostoCompra = 0;
                decimal _vCostoVenta = 0;
                decimal _vcantidadTotal = 0;

                decimal _vImporteVenta = 0;
                string _unidadMedida1Nombre = string.Empty;
                ArticuloCostoVentaAcumulado acva = new ArticuloCostoVentaAcumulado();
                foreach (Object costos in array)
                {
                    object[] _fila = (Object[])costos;
                    // A change in any of columns 2, 5, 8, 9, 12 or 16 closes the current group.
                    // The tracker variables hold those columns in that order regardless of their
                    // names.
                    if (int.Parse(_fila.GetValue(2).ToString()) != _vEmpresa ||
                        int.Parse(_fila.GetValue(5).ToString()) != _vSucursal ||
                        int.Parse(_fila.GetValue(8).ToString()) != _vConcepto ||
                        int.Parse(_fila.GetValue(9).ToString()) != _vLinea ||
                        int.Parse(_fila.GetValue(12).ToString()) != _vArticulo ||
                        int.Parse(_fila.GetValue(16).ToString()) != _vLineaImp)
                    {
                        // The previous group is complete only once a row with different keys
                        // appears, so it is flushed here before the new accumulator replaces it.
                        if (!_vPrimeraVez)
                        {
                            AgregaAcumulados(acva, costodeVentasAC, _vCantidad, _unidadMedida1Nombre, _vImporteVenta, _vUltimoCostoCompra, _vcostoPromedio, _vCostoVenta, porcentaje);
                        }
                        // Descriptive fields are copied from the first row of the group; later
                        // rows with the same keys only add to the running totals.
                        acva = new ArticuloCostoVentaAcumulado();
                        acva.IdEmpresaClave = int.Parse(_fila.GetValue(0).ToString());
                        acva.IdEmpresaNombre = _fila.GetValue(1).ToString();
                        acva.IdEmpresa = int.Parse(_fila.GetValue(2).ToString());
                        acva.IdSucursalClave = int.Parse(_fila.GetValue(3).ToString());
                        acva.IdSucursalNombre = _fila.GetValue(4).ToString();
                        acva.IdSucursal = int.Parse(_fila.GetValue(5).ToString());
                        acva.IdCuentaInventarioClave = int.Parse(_fila.GetValue(6).ToString());
                        acva.IdCuentaInventarioNombre = _fila.GetValue(7).ToString();
                        acva.IdCuentaInventario = int.Parse(_fila.GetValue(8).ToString());
                        acva.LineaClave = int.Parse(_fila.GetValue(9).ToString());
                        acva.LineaNombre = _fila.GetValue(10).ToString();
                        acva.LineaImpresion = _fila.GetValue(11).ToString();
                        acva.NivelClave = int.Parse(_fila.GetValue(12).ToString());
                        acva.LineaImpresionNombre = _fila.GetValue(13).ToString();
                        acva.ArticuloClave = _fila.GetValue(14).ToString();
                        acva.ArticuloNombre = _fila.GetValue(15).ToString();
                        acva.Articulo = int.Parse(_fila.GetValue(16).ToString());

                        // These assignments must match the columns compared above, otherwise every
                        // row would look like a new group.
                        _vEmpresa = int.Parse(_fila.GetValue(2).ToString());
                        _vSucursal = int.Parse(_fila.GetValue(5).ToString());
                        _vConcepto = int.Parse(_fila.GetValue(8).ToString());
                        _vLinea = int.Parse(_fila.GetValue(9).ToString());
                        _vArticulo = int.Parse(_fila.GetValue(12).ToString());
                        _vLineaImp = int.Parse(_fila.GetValue(16).ToString());
                        _vPrimeraVez = false;
                        // The money and quantity totals restart for each group, but
                        // _unidadMedida1Nombre and _vcantidadTotal keep their values across
                        // groups.
                        _vCantidad = 0;
                        _vUltimoCostoCompra = 0;
                        _vcostoPromedio = 0;
                        _vImporteVenta = 0;
                        _vCostoVenta = 0;

                    }
                    long _conceptoId = long.Parse(_fila.GetValue(17).ToString());
                    // Null aggregates are skipped rather than parsed, so a null quantity or cost
                    // adds nothing to the totals.
                    if (_fila.GetValue(18) != null)
                        _vCantidad += decimal.Parse(_fila.GetValue(18).ToString());
                    if (_fila.GetValue(19) != null)
                        _vcostoPromedio += decimal.Parse(_fila.GetValue(19).ToString());
                    // The last purchase cost is recalculated for every row that has a maximum
                    // cost, so the value passed on for a group is the one from its last such row.
                    // The row date is used when present, and otherwise the report's final date.
                    if (_fila.GetValue(20) != null)
                    {
                        string fecha = string.Empty;
                        if (_fila.GetValue(22) != null)
                            fecha = _fila.GetValue(22).ToString();
                        else
                            fecha = fechaFinal;

                        _vUltimoCostoCompra = ObtenerUltimoCostoCompra(int.Parse(_fila.GetValue(2).ToString()), 0, int.Parse(_fila.GetValue(8).ToString()), long.Parse(_fila.GetValue(16).ToString()), Convert.ToDateTime(fecha));

                        // When no purchase cost is found and the row's quantity is positive, the
                        // row's maximum unit cost is used instead.
                        if (_vUltimoCostoCompra == 0 && decimal.Parse(_fila.GetValue(18).ToString()) > 0)
                            _vUltimoCostoCompra = decimal.Parse(_fila.GetValue(20).ToString());
                    }
                    if (_fila.GetValue(21) != null)
                        _vCostoVenta += decimal.Parse(_fila.GetValue(21).ToString());

                    // Rows with sale detail data add their subtotal to the sale amount. Rows
                    // without it take back the quantity, cost of sale and cost-times-quantity they
                    // added above, so they end up contributing nothing.
                    if (_fila.GetValue(23) != null)
                    {
                        decimal _cantidad1 = decimal.Parse(_fila.GetValue(23).ToString());
                        string _unidadMedida1Nombre1 = _fila.GetValue(24).ToString();
                        decimal _subTtoal = decimal.Parse(_fila.GetValue(25).ToString());
                        // A negative quantity flips the sign of the subtotal and detail quantity.
                        // For example, quantity -2 with a subtotal of 100 subtracts 100 from the
                        // sale amount.
                        if (decimal.Parse(_fila.GetValue(18).ToString()) < 0)
                        {
                            _subTtoal = _subTtoal * -1;
                            _cantidad1 = _cantidad1 * -1;
                        }
                        _vcantidadTotal = _vcantidadTotal + _cantidad1;
                        _unidadMedida1Nombre = _unidadMedida1Nombre1;
                        _vImporteVenta += _subTtoal;
                    }
                    else
                    {
                        _vCantidad -= decimal.Parse(_fila.GetValue(18).ToString());
                        _vCostoVenta -= decimal.Parse(_fila.GetValue(21).ToString());
                        _vcostoPromedio -= decimal.Parse(_fila.GetValue(19).ToString());
                    }

                }
                // Flushes the last group, which no key change follows. When the query returns no
                // rows, the fresh accumulator with zero totals is rejected by the quantity check
                // in AgregaAcumulados, so nothing is added.
                AgregaAcumulados(acva, costodeVentasAC, _vCantidad, _unidadMedida1Nombre, _vImporteVenta, _vUltimoCostoCompra, _vcostoPromedio, _vCostoVenta, porcentaje);
            }
            return costodeVentasAC;
        }

        /// <summary>
        /// Finishes one group's derived figures and appends it to costodeVentasAC only if it has
        /// non-zero quantity or sale amount and meets the porcentaje condition. _vCostoUnitario is
        /// stored as the unit cost as given.
        /// </summary>
        private static void AgregaAcumulados(ArticuloCostoVentaAcumulado acva, List<ArticuloCostoVentaAcumulado> costodeVentasAC, decimal _vCantidad, string unidad1Nombre, decimal _vImporteVenta, decimal _vCostoUnitario, decimal _vcostoPromedio, decimal _vCostoVenta, string porcentaje = "")
        {
            string _relacion = "";
            decimal _cantidad = 0;
            
            ///Si el valor es mayor que cero hacemos el filtro de compararacion
            try
            {
                //Arreglo con las relaciones
                if (!string.IsNullOrEmpty(porcentaje))
                {
                    // The pattern matches any single "=", ">" or "<" character. The number of
                    // matches is taken as the length of a leading operator, so ">=15" yields
                    // relation ">=" and amount 15, and "=20" yields "=" and 20.
                    string relaciones = "=|>|<";
                    MatchCollection finds = Regex.Matches(porcentaje, relaciones, RegexOptions.IgnoreCase);

                    if (finds.Count > 0)
                    {
                        char _relacionFind = porcentaje.Substring(finds.Count, 1).ToCharArray()[0];
                        if (finds.Count >= 1)
                        {
                            // This relies on the operator characters coming first. With trailing
                            // operator characters, the number conversion fails and the catch below
                            // removes the filter.
                            _relacion = porcentaje.Substring(0, finds.Count);
                            _cantidad = Convert.ToDecimal(porcentaje.Substring(finds.Count, porcentaje.Length - finds.Count));
                        }
                    }
                    else
                    {
                        // A plain number with no operator sets only the amount; the empty relation
                        // is later treated as equality.
                        _cantidad = Convert.ToDecimal(porcentaje);
                    }
                }
                
            }
            catch
            {
                // Any parse failure disables filtering instead of propagating, and the entry is
                // still judged only by the quantity check.
                _relacion = "";
                _cantidad = 0;
            }
            //Filtramos para que cantidades en 0 no salgan
            if (_vCantidad != 0 || (_vCantidad == 0 && _vImporteVenta != 0))
            {
                //Metemos los valores acumulados
                acva.Cantidad = _vCantidad;
                // Reached when the quantity is non-zero, or when the quantity is zero but there is
                // a sale amount; groups where both are zero are dropped.
                acva.UnidadNombre = unidad1Nombre;
                acva.CostoUnitario = _vCostoUnitario;
                // Average cost is the summed cost times quantity divided by quantity; for example,
                // 300 over 30 units gives 10. Zero or negative quantities give 0.
                if (_vCantidad > 0)
                    acva.CostoPromedio = _vcostoPromedio / (_vCantidad);
                else
                    acva.CostoPromedio = 0;
                acva.CostoVenta = _vCostoVenta;

                acva.ImporteVenta = _vImporteVenta;
                // Gross profit is the sale amount minus the cost of sale; for example, 500 minus
                // 400 gives 100.
                acva.UtilidadBruta = acva.ImporteVenta - acva.CostoVenta;

                // Margin is set only for a positive sale amount; 100 profit on 500 gives 20.
                // Otherwise Porcentaje keeps the value the new accumulator started with.
                if (acva.ImporteVenta > 0)
                {
                    acva.Porcentaje = ((acva.UtilidadBruta / acva.ImporteVenta) * 100);
                }

                // Every case with an operator or amount requires a non-zero amount before it can
                // reject, so "0", ">0" or "<0" leave every entry in.
                bool _encontrado2 = true;

                ///Precedimos a mostrar solo los articulos que cumplan el parametro de las relaciones solicitada
                switch (_relacion)
                {
                    // An empty relation with an amount, as produced by a plain number, keeps only
                    // entries whose margin equals it exactly.
                    case "":
                        if (_cantidad != 0 && acva.Porcentaje != _cantidad)
                            _encontrado2 = false;
                        break;
                    case "=":
                        if (_cantidad != 0 && acva.Porcentaje != _cantidad)
                            _encontrado2 = false;
                        break;
                    case ">":
                        if (_cantidad != 0 && acva.Porcentaje <= _cantidad)
                            _encontrado2 = false;
                        break;
                    case "<":
                        if (_cantidad != 0 && acva.Porcentaje >= _cantidad)
                            _encontrado2 = false;
                        break;
                    case ">=":
                        if (_cantidad != 0 && acva.Porcentaje < _cantidad)
                            _encontrado2 = false;
                        break;
                    case "<=":
                        if (_cantidad != 0 && acva.Porcentaje > _cantidad)
                            _encontrado2 = false;
                        break;
                    // Any other operator string, such as "=>" or "<>", rejects every entry while
                    // porcentaje is non-empty.
                    default:
                        if (!string.IsNullOrEmpty(porcentaje))
                            _encontrado2 = false;
                        break;
                }
                if (_encontrado2)
                    costodeVentasAC.Add(acva);
            }

        }

        /// <summary>
        /// Gives the same kind of summary as the per-article method, but one entry per sub-line
        /// within each company and branch. The id filters here point at the related entities' Id
        /// properties, and column 19 holds the average unit cost instead of the cost-times-quantity
        /// sum.
        /// </summary>
        public List<ArticuloCostoVentaAcumulado> ObtenerListadeVentasCosteadasTotales(string fechaInicial, string fechaFinal, string idEmpresa,
            string idSucursal, string idCuentaInventario,
            string linea, string subLinea, string conceptoVenta, string idArticulo, bool asc = true, string porcentaje = "")
        {
            List<ArticuloCostoVentaAcumulado> costodeVentasAC = new List<ArticuloCostoVentaAcumulado>();
            List<Object[]> consulta = new List<object[]>();
            ArrayList array = new ArrayList();

            string _fechaIni = Convert.ToDateTime(fechaInicial).ToString("yyyyMMdd");
            string _fechaFin = Convert.ToDateTime(fechaFinal).AddDays(1).ToString("yyyyMMdd");

            string _where = string.Empty;
            ICriteria criteria = _sf.GetCurrentSession().CreateCriteria(typeof(ArticuloCosteo));

            if (!string.IsNullOrEmpty(idEmpresa))
            {
                // These paths add .Id to the relation, unlike the per-article method, which passes
                // the relation alias itself.
                GenerarExpressionRangos("AC.IdEmpresa.Id", idEmpresa, criteria, false);
            }
            if (!string.IsNullOrEmpty(idSucursal))
            {
                GenerarExpressionRangos("AC.IdSucursal.Id", idSucursal, criteria, false);
            }
            if (!string.IsNullOrEmpty(idCuentaInventario))
            {
                GenerarExpressionRangos("AC.IdCuentaInventario.Id", idCuentaInventario, criteria, false);
            }
            if (!string.IsNullOrEmpty(linea))
            {
                GenerarExpressionRangos("PA.Clave", linea, criteria, false);
            }
            if (!string.IsNullOrEmpty(subLinea))
            {
                GenerarExpressionRangos("LI.Clave", subLinea, criteria, false);
            }
            if (!string.IsNullOrEmpty(conceptoVenta))
            {
                GenerarExpressionRangos("CES.Clave", conceptoVenta, criteria, false);
            }
            if (!string.IsNullOrEmpty(idArticulo))
            {
                GenerarExpressionRangosInt64("AC.Articulo.Id", idArticulo, criteria);
            }

            string _parametrosWhere = criteria.ToString();
            string _where2 = "where convert(varchar,AC.Fecha,112) >= '" + _fechaIni + "' and convert(varchar,AC.Fecha,112) < '" + _fechaFin + "'";
            if (!string.IsNullOrEmpty(_parametrosWhere))
                _where2 = _where2 + " and " + _parametrosWhere;

            string _groupby = string.Empty;
            string consultaBase = string.Empty;
            // Uses the same concept rule as the per-article method: a comma list, or a single
            // concept below 100, sums abono plus cargo, and any other single concept sums only
            // abono. Column 19 is avg(AC.Costo), so AgregaAcumulados divides a sum of per-row
            // averages by the total quantity.
            if (conceptoVenta.Split(',').Length > 1 || conceptoVenta.Split(',').Length == 1 && int.Parse(conceptoVenta) < 100)
                consultaBase = "select EM.Clave,EM.Nombre,EM.Id,SU.Clave,SU.Nombre,SU.Id,CU.Clave,CU.Nombre,CU.Id,PA.Clave,PA.Nombre, LI.LineaImpresion, LI.Clave,LI.Nombre,AR.Clave,AR.Nombre,AR.Id,MIDA.Id, sum(AC.CantidadAbono+AC.CantidadCargo) as Cantidad,avg(AC.Costo) as CostoAVG, max(AC.Costo) as CostoUnitario, sum(AC.Costo*(AC.CantidadAbono+AC.CantidadCargo)) as CostoVenta,AC.Fecha, VD.Cantidad1,VD.UnidadMedida1Nombre, VD.SubTotalAntesIva   from  ArticuloCosteo AS AC  inner join AC.Articulo AS AR inner join AR.Linea AS LI  inner join LI.Padre PA inner join AC.IdEmpresa AS EM  inner join AC.IdSucursal AS SU inner join AC.IdCuentaInventario AS CU inner join AC.MovimientoInventarioDetalleAfecta MIDA inner join MIDA.ConceptoEntradaSalida CES   inner join MIDA.ComprobanteVentaDetalle VD  " +
                    _where2 +
                    "  group by EM.Clave,EM.Nombre,EM.Id,SU.Clave,SU.Nombre,SU.Id,CU.Clave,CU.Nombre,CU.Id,PA.Clave,PA.Nombre,LI.Clave,LI.Nombre,  LI.LineaImpresion, AR.Clave,AR.Nombre,AR.Id ,MIDA.Id ,AC.Fecha , VD.Cantidad1,VD.UnidadMedida1Nombre, VD.SubTotalAntesIva    " + _groupby + "  order by EM.Clave,EM.Nombre,SU.Clave,SU.Nombre,SU.Id,LI.Clave, LI.LineaImpresion,LI.Nombre,AR.Clave,AR.Nombre";
            else
                consultaBase = "select EM.Clave,EM.Nombre,EM.Id,SU.Clave,SU.Nombre,SU.Id,CU.Clave,CU.Nombre,CU.Id,PA.Clave,PA.Nombre, LI.LineaImpresion, LI.Clave,LI.Nombre,AR.Clave,AR.Nombre,AR.Id,MIDA.Id, sum(AC.CantidadAbono) as Cantidad,avg(AC.Costo) as CostoAVG, max(AC.Costo) as CostoUnitario, sum(AC.Costo*AC.CantidadAbono) as CostoVenta,AC.Fecha, VD.Cantidad1,VD.UnidadMedida1Nombre, VD.SubTotalAntesIva   from  ArticuloCosteo AS AC  inner join AC.Articulo AS AR inner join AR.Linea AS LI  inner join LI.Padre PA inner join AC.IdEmpresa AS EM  inner join AC.IdSucursal AS SU inner join AC.IdCuentaInventario AS CU inner join AC.MovimientoInventarioDetalleAfecta MIDA inner join MIDA.ConceptoEntradaSalida CES   inner join MIDA.ComprobanteVentaDetalle VD " +
                    _where2 +
                    "  group by EM.Clave,EM.Nombre,EM.Id,SU.Clave,SU.Nombre,SU.Id,CU.Clave,CU.Nombre,CU.Id,PA.Clave,PA.Nombre,LI.Clave,LI.Nombre,  LI.LineaImpresion, AR.Clave,AR.Nombre,AR.Id ,MIDA.Id ,AC.Fecha  , VD.Cantidad1,VD.UnidadMedida1Nombre, VD.SubTotalAntesIva  " + _groupby + "  order by EM.Clave,EM.Nombre,SU.Clave,SU.Nombre,SU.Id,LI.Clave, LI.LineaImpresion,LI.Nombre,AR.Clave,AR.Nombre";

            array = (ArrayList)FindObjectsByQuery(consultaBase, 1);
            if (array != null)
            {
                int _vEmpresa, _vSucursal, _vLineaImp;

                _vEmpresa = 0;
                _vSucursal = 0;
                _vLineaImp = 0;

                bool _vPrimeraVez = true;
                decimal _vCantidad = 0;
                decimal _vcostoPromedio = 0;
                decimal _vUltimoCostoCompra = 0;
                decimal _vCostoVenta = 0;
                decimal _vcantidadTotal = 0;
                string _unidad1Nombre = string.Empty;

                decimal _vImporteVenta = 0;
                ArticuloCostoVentaAcumulado acva = new ArticuloCostoVentaAcumulado();
                foreach (Object costos in array)
                {
                    object[] _fila = (Object[])costos;
                    // Only company id, branch id and sub-line key (column 12) start a new group,
                    // so rows for different articles and inventory accounts within a sub-line are
                    // combined. The account and article fields of the entry come from the group's
                    // first row.
                    if (int.Parse(_fila.GetValue(2).ToString()) != _vEmpresa ||
                        int.Parse(_fila.GetValue(5).ToString()) != _vSucursal ||
                        int.Parse(_fila.GetValue(12).ToString()) != _vLineaImp)
                    {
                        if (!_vPrimeraVez)
                        {
                            AgregaAcumulados(acva, costodeVentasAC, _vCantidad, _unidad1Nombre, _vImporteVenta, _vUltimoCostoCompra, _vcostoPromedio, _vCostoVenta, porcentaje);
                        }
                        acva = new ArticuloCostoVentaAcumulado();
                        acva.IdEmpresaClave = int.Parse(_fila.GetValue(0).ToString());
                        acva.IdEmpresaNombre = _fila.GetValue(1).ToString();
                        acva.IdEmpresa = int.Parse(_fila.GetValue(2).ToString());
                        acva.IdSucursalClave = int.Parse(_fila.GetValue(3).ToString());
                        acva.IdSucursalNombre = _fila.GetValue(4).ToString();
                        acva.IdSucursal = int.Parse(_fila.GetValue(5).ToString());
                        acva.IdCuentaInventarioClave = int.Parse(_fila.GetValue(6).ToString());
                        acva.IdCuentaInventarioNombre = _fila.GetValue(7).ToString();
                        acva.IdCuentaInventario = int.Parse(_fila.GetValue(8).ToString());
                        acva.LineaClave = int.Parse(_fila.GetValue(9).ToString());
                        acva.LineaNombre = _fila.GetValue(10).ToString();
                        acva.LineaImpresion = _fila.GetValue(11).ToString();
                        acva.NivelClave = int.Parse(_fila.GetValue(12).ToString());
                        acva.LineaImpresionNombre = _fila.GetValue(13).ToString();
                        acva.ArticuloClave = _fila.GetValue(14).ToString();
                        acva.ArticuloNombre = _fila.GetValue(15).ToString();
                        acva.Articulo = int.Parse(_fila.GetValue(16).ToString());

                        // _vLineaImp tracks column 12 here, the sub-line key, not column 16 as in
                        // the per-article method.
                        _vEmpresa = int.Parse(_fila.GetValue(2).ToString());
                        _vSucursal = int.Parse(_fila.GetValue(5).ToString());
                        int _vCuentaInv = int.Parse(_fila.GetValue(8).ToString());
                        int _vLin = int.Parse(_fila.GetValue(9).ToString());
                        _vLineaImp = int.Parse(_fila.GetValue(12).ToString());
                        int _artId = int.Parse(_fila.GetValue(16).ToString());
                        _vPrimeraVez = false;
                        _vCantidad = 0;
                        _vUltimoCostoCompra = 0;
                        _vcostoPromedio = 0;
                        _vCostoVenta = 0;
                        _vImporteVenta = 0;
                    }

                    long _conceptoId = long.Parse(_fila.GetValue(17).ToString());
                    if (_fila.GetValue(18) != null)
                        _vCantidad += decimal.Parse(_fila.GetValue(18).ToString());
                    if (_fila.GetValue(19) != null)
                        _vcostoPromedio += decimal.Parse(_fila.GetValue(19).ToString());
                    // Purchase cost lookup works as in the per-article method. The row date is
                    // used, or the report's final date when the row has none.
                    if (_fila.GetValue(20) != null)
                    {
                        string fecha = string.Empty;
                        if (_fila.GetValue(22) != null)
                            fecha = _fila.GetValue(22).ToString();
                        else
                            fecha = fechaFinal;
                        _vUltimoCostoCompra = ObtenerUltimoCostoCompra(int.Parse(_fila.GetValue(2).ToString()), 0, int.Parse(_fila.GetValue(8).ToString()), long.Parse(_fila.GetValue(16).ToString()), Convert.ToDateTime(fecha));

                        // The fallback to the row's maximum unit cost depends on that cost being
                        // positive, not on the quantity as in the per-article method.
                        if (_vUltimoCostoCompra == 0 && decimal.Parse(_fila.GetValue(20).ToString()) > 0)
                            _vUltimoCostoCompra = decimal.Parse(_fila.GetValue(20).ToString());
                    }
                    if (_fila.GetValue(21) != null)
                        _vCostoVenta += decimal.Parse(_fila.GetValue(21).ToString());

                    //Comprobante vta
                    if (_fila.GetValue(23) != null)
                    {
                        decimal _cantidad1 = decimal.Parse(_fila.GetValue(23).ToString());
                        string _unidadMedida1Nombre1 = _fila.GetValue(24).ToString();
                        decimal _subTtoal = decimal.Parse(_fila.GetValue(25).ToString());
                        // A negative quantity flips the sign of the subtotal and detail quantity
                        // before they are added, as in the per-article method.
                        if (decimal.Parse(_fila.GetValue(18).ToString()) < 0)
                        {
                            _subTtoal = _subTtoal * -1;
                            _cantidad1 = _cantidad1 * -1;
                        }
                        _vcantidadTotal = _vcantidadTotal + _cantidad1;
                        _unidad1Nombre = _unidadMedida1Nombre1;
                        _vImporteVenta += _subTtoal;
                    }
                    else
                    {
                        // Rows without sale detail take back their quantity and cost of sale.
                        // Unlike the per-article method, the column 19 value they added stays in
                        // the running total.
                        _vCantidad -= decimal.Parse(_fila.GetValue(18).ToString());
                        _vCostoVenta -= decimal.Parse(_fila.GetValue(21).ToString());
                    }
                }

                // Flushes the final sub-line group. An empty result adds nothing because both the
                // quantity and the sale amount are zero.
                AgregaAcumulados(acva, costodeVentasAC, _vCantidad, _unidad1Nombre, _vImporteVenta, _vUltimoCostoCompra, _vcostoPromedio, _vCostoVenta, porcentaje);
            }
            return costodeVentasAC;
        }
    }
}
