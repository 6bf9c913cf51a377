/*
 * Turns raw report rows into AnalisisVentaDiaBase items and computes a net amount for each item
 * from a list of AnalisisVentaDia detail rows. ObtenerListaAnalisisVentaDiaBase reads each row of
 * an untyped query result by fixed column position, with the extra columns depending on
 * rptParametros.TipoReporte. obtenerVentasSIAnalisisDia then matches detail rows to one base item
 * on PagoA, EmpresaId, SucursalId and MonedaClave, plus the grouping key for that report type. It
 * returns the sum of rows with TipoDocumentoClave 30 or 1, minus the sum of rows with key 50. Both
 * methods must be given the same rptParametros, so the grouping fields they compare are the ones
 * that were filled in.
 */
using VelleLio.Infraestructure.Data;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Transform;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace SuperADMINISTRADOR.Data
{
    public partial class VentaDAO : GenericNHibernateDAO<Venta, long>, IVentaDAO
    {
        /// <summary>
        /// Returns TotalVentas minus TotalDevoluciones for the base item, or 0 when _lista is null.
        /// Example: matching rows with key 30 worth 100 and key 1 worth 50, plus a key 50 row worth
        /// 20, give 150 - 20 = 130.
        /// </summary>
        private decimal obtenerVentasSIAnalisisDia(rptAnalisisVentaDiaUI rptParametros, List<AnalisisVentaDia> _lista, AnalisisVentaDiaBase _itemBase)
        {
            decimal resultado = 0;

            // With a null list both totals stay unset and the method returns 0 rather than
            // throwing. An empty list also gives 0, since Sum over no elements is 0.
            if (_lista != null)
            {
                decimal TotalVentas = 0;
                decimal TotalDevoluciones = 0;

                // A TipoReporte not listed below falls through the switch, so both totals remain 0
                // and the result is 0.
                switch (rptParametros.TipoReporte)
                {
                    // porTotal matches only on the four shared keys, so it adds up every detail
                    // row for that payment, company, branch and currency.
                    case enumTipoReporteAnalisisVentaDia.porTotal:
                        // When EsSubtotales is true, the Total field is summed; when false, the
                        // Subtotal field is summed. The same choice is made in every branch of
                        // this switch.
                        if (rptParametros.EsSubtotales)
                        {
                            TotalVentas = _lista.Where(v => v.PagoA == _itemBase.PagoA && v.EmpresaId == _itemBase.EmpresaId && v.SucursalId == _itemBase.SucursalId && v.MonedaClave == _itemBase.MonedaClave && (v.TipoDocumentoClave == Convert.ToInt32("30") || v.TipoDocumentoClave == Convert.ToInt32("1"))).Select(v => new { Total = Convert.ToDecimal(v.Total) }).Sum(v => v.Total);
                            TotalDevoluciones = _lista.Where(v => v.PagoA == _itemBase.PagoA && v.EmpresaId == _itemBase.EmpresaId && v.SucursalId == _itemBase.SucursalId && v.MonedaClave == _itemBase.MonedaClave && v.TipoDocumentoClave == Convert.ToInt32("50")).Select(v => new { Total = Convert.ToDecimal(v.Total) }).Sum(v => v.Total);
                        }
                        else
                        {
                            TotalVentas = _lista.Where(v => v.PagoA == _itemBase.PagoA && v.EmpresaId == _itemBase.EmpresaId && v.SucursalId == _itemBase.SucursalId && v.MonedaClave == _itemBase.MonedaClave && (v.TipoDocumentoClave == Convert.ToInt32("30") || v.TipoDocumentoClave == Convert.ToInt32("1"))).Select(v => new { Subtotal = Convert.ToDecimal(v.Subtotal) }).Sum(v => v.Subtotal);
                            TotalDevoluciones = _lista.Where(v => v.PagoA == _itemBase.PagoA && v.EmpresaId == _itemBase.EmpresaId && v.SucursalId == _itemBase.SucursalId && v.MonedaClave == _itemBase.MonedaClave && v.TipoDocumentoClave == Convert.ToInt32("50")).Select(v => new { Subtotal = Convert.ToDecimal(v.Subtotal) }).Sum(v => v.Subtotal);
                        }
                        break;
                    // porGrupo and porGrupoTipo share this branch. Both compare GrupoId and
                    // GrupoTipoId, so for either type the base item must have both values filled
                    // in by ObtenerListaAnalisisVentaDiaBase.
                    case enumTipoReporteAnalisisVentaDia.porGrupo:
                    case enumTipoReporteAnalisisVentaDia.porGrupoTipo:
                        // The shared-key filter is run once and materialized. The sales and
                        // returns subsets below then filter this smaller list instead of scanning
                        // _lista twice.
                        var vv = _lista.Where(v => v.PagoA == _itemBase.PagoA && v.EmpresaId == _itemBase.EmpresaId && v.SucursalId == _itemBase.SucursalId && v.MonedaClave == _itemBase.MonedaClave && v.GrupoId == _itemBase.GrupoId && v.GrupoTipoId == _itemBase.GrupoTipoId).ToList();
                        var vv2 = vv.Where(v => v.TipoDocumentoClave == Convert.ToInt32("30") || v.TipoDocumentoClave == Convert.ToInt32("1")).ToList();
                        var vvdev = vv.Where(v => v.TipoDocumentoClave == Convert.ToInt32("50")).ToList();

                        // Sums the values directly without Convert.ToDecimal, using the same
                        // EsSubtotales rule: Total when true, Subtotal when false.
                        TotalVentas = vv2.Select(f => rptParametros.EsSubtotales ? f.Total : f.Subtotal).Sum();
                        TotalDevoluciones = vvdev.Select(f => rptParametros.EsSubtotales ? f.Total : f.Subtotal).Sum();

                        break;
                    // porLinea adds LineaId to the shared keys. Rows from another line under the
                    // same company, branch and currency are therefore excluded.
                    case enumTipoReporteAnalisisVentaDia.porLinea:
                        if (rptParametros.EsSubtotales)
                        {
                            TotalVentas = _lista.Where(v => v.PagoA == _itemBase.PagoA && v.EmpresaId == _itemBase.EmpresaId && v.SucursalId == _itemBase.SucursalId && v.MonedaClave == _itemBase.MonedaClave && (v.TipoDocumentoClave == Convert.ToInt32("30") || v.TipoDocumentoClave == Convert.ToInt32("1")) && v.LineaId == _itemBase.LineaId).Select(v => new { Total = Convert.ToDecimal(v.Total) }).Sum(v => v.Total);
                            TotalDevoluciones = _lista.Where(v => v.PagoA == _itemBase.PagoA && v.EmpresaId == _itemBase.EmpresaId && v.SucursalId == _itemBase.SucursalId && v.MonedaClave == _itemBase.MonedaClave && v.TipoDocumentoClave == Convert.ToInt32("50") && v.LineaId == _itemBase.LineaId).Select(v => new { Total = Convert.ToDecimal(v.Total) }).Sum(v => v.Total);
                        }
                        else
                        {
                            TotalVentas = _lista.Where(v => v.PagoA == _itemBase.PagoA && v.EmpresaId == _itemBase.EmpresaId && v.SucursalId == _itemBase.SucursalId && v.MonedaClave == _itemBase.MonedaClave && (v.TipoDocumentoClave == Convert.ToInt32("30") || v.TipoDocumentoClave == Convert.ToInt32("1")) && v.LineaId == _itemBase.LineaId).Select(v => new { Subtotal = Convert.ToDecimal(v.Subtotal) }).Sum(v => v.Subtotal);
                            TotalDevoluciones = _lista.Where(v => v.PagoA == _itemBase.PagoA && v.EmpresaId == _itemBase.EmpresaId && v.SucursalId == _itemBase.SucursalId && v.MonedaClave == _itemBase.MonedaClave && v.TipoDocumentoClave == Convert.ToInt32("50") && v.LineaId == _itemBase.LineaId).Select(v => new { Subtotal = Convert.ToDecimal(v.Subtotal) }).Sum(v => v.Subtotal);
                        }
                        break;

                    // porVendedor adds VendedorId to the shared keys, so each seller's base item
                    // gets only that seller's rows.
                    case enumTipoReporteAnalisisVentaDia.porVendedor:
                        if (rptParametros.EsSubtotales)
                        {
                            TotalVentas = _lista.Where(v => v.PagoA == _itemBase.PagoA && v.EmpresaId == _itemBase.EmpresaId && v.SucursalId == _itemBase.SucursalId && v.MonedaClave == _itemBase.MonedaClave && (v.TipoDocumentoClave == Convert.ToInt32("30") || v.TipoDocumentoClave == Convert.ToInt32("1")) && v.VendedorId == _itemBase.VendedorId).Select(v => new { Total = Convert.ToDecimal(v.Total) }).Sum(v => v.Total);
                            TotalDevoluciones = _lista.Where(v => v.PagoA == _itemBase.PagoA && v.EmpresaId == _itemBase.EmpresaId && v.SucursalId == _itemBase.SucursalId && v.MonedaClave == _itemBase.MonedaClave && v.TipoDocumentoClave == Convert.ToInt32("50") && v.VendedorId == _itemBase.VendedorId).Select(v => new { Total = Convert.ToDecimal(v.Total) }).Sum(v => v.Total);
                        }
                        else
                        {
                            TotalVentas = _lista.Where(v => v.PagoA == _itemBase.PagoA && v.EmpresaId == _itemBase.EmpresaId && v.SucursalId == _itemBase.SucursalId && v.MonedaClave == _itemBase.MonedaClave && (v.TipoDocumentoClave == Convert.ToInt32("30") || v.TipoDocumentoClave == Convert.ToInt32("1")) && v.VendedorId == _itemBase.VendedorId).Select(v => new { Subtotal = Convert.ToDecimal(v.Subtotal) }).Sum(v => v.Subtotal);
                            TotalDevoluciones = _lista.Where(v => v.PagoA == _itemBase.PagoA && v.EmpresaId == _itemBase.EmpresaId && v.SucursalId == _itemBase.SucursalId && v.MonedaClave == _itemBase.MonedaClave && v.TipoDocumentoClave == Convert.ToInt32("50") && v.VendedorId == _itemBase.VendedorId).Select(v => new { Subtotal = Convert.ToDecimal(v.Subtotal) }).Sum(v => v.Subtotal);
                        }
                        break;

                }
                // Returns are subtracted from sales, so the result can be negative when the key 50
                // rows outweigh the key 30 and 1 rows.
                resultado = TotalVentas - TotalDevoluciones;
            }
            return resultado;
        }

        /// <summary>
        /// Builds one AnalisisVentaDiaBase per row of resultadoBase, keeping the input order. Each
        /// element is cast to Object[] by the foreach, so an element of another type throws
        /// InvalidCastException.
        /// </summary>
        public List<AnalisisVentaDiaBase> ObtenerListaAnalisisVentaDiaBase(ArrayList resultadoBase, rptAnalisisVentaDiaUI rptParametros)
        {
            List<AnalisisVentaDiaBase> _lista = new List<AnalisisVentaDiaBase>();

            int _columnaDatos;

            // Every value is read through ToString and then Convert. A null cell throws
            // NullReferenceException, and non-numeric text in an integer column throws
            // FormatException.
            foreach (Object[] item in resultadoBase)
            {
                _columnaDatos = 0;

                // Columns 0 to 10 are the same for every report type: payment, company, branch and
                // currency, each with its id, key and name, and the currency also with its type.
                AnalisisVentaDiaBase _itemBase = new AnalisisVentaDiaBase()
                {
                    PagoA = Convert.ToInt32(item[0].ToString()),
                    EmpresaId = Convert.ToInt32(item[1].ToString()),
                    EmpresaClave = Convert.ToInt32(item[2].ToString()),
                    EmpresaNombre = item[3].ToString(),
                    SucursalId = Convert.ToInt32(item[4].ToString()),
                    SucursalClave = Convert.ToInt32(item[5].ToString()),
                    SucursalNombre = item[6].ToString(),
                    MonedaId = Convert.ToInt32(item[7].ToString()),
                    MonedaClave = Convert.ToInt32(item[8].ToString()),
                    MonedaNombre = item[9].ToString(),
                    MonedaTipo = item[10].ToString()
                };

                // The report-specific columns are addressed relative to this offset, so they begin
                // at index 11, right after the general block.
                _columnaDatos = 10;     //Columna con datos generales

                // For group reports the row must hold at least 19 cells, indexes 11 to 18. Index
                // 18 goes through Convert.ToBoolean, which accepts only the text True or False,
                // ignoring case.
                if (rptParametros.TipoReporte == enumTipoReporteAnalisisVentaDia.porGrupo || rptParametros.TipoReporte == enumTipoReporteAnalisisVentaDia.porGrupoTipo)
                {
                    _itemBase.GrupoId = Convert.ToInt32(item[_columnaDatos + 1].ToString());
                    _itemBase.GrupoClave = Convert.ToInt32(item[_columnaDatos + 2].ToString());
                    _itemBase.GrupoNombre = item[_columnaDatos + 3].ToString();
                    _itemBase.GrupoTipoId = Convert.ToInt32(item[_columnaDatos + 4].ToString());
                    _itemBase.GrupoTipoClave = Convert.ToInt32(item[_columnaDatos + 5].ToString());
                    _itemBase.GrupoTipoNombre = item[_columnaDatos + 6].ToString();
                    _itemBase.GrupoTipoOrden = Convert.ToInt32(item[_columnaDatos + 7].ToString());
                    _itemBase.GrupoMostrarDetalle = Convert.ToBoolean(item[_columnaDatos + 8].ToString());
                }

                // For line reports, indexes 11 to 13 hold the line id, key and name. The group and
                // seller fields are left at their defaults.
                if (rptParametros.TipoReporte == enumTipoReporteAnalisisVentaDia.porLinea)
                {
                    _itemBase.LineaId = Convert.ToInt32(item[_columnaDatos + 1].ToString());
                    _itemBase.LineaClave = Convert.ToInt32(item[_columnaDatos + 2].ToString());
                    _itemBase.LineaNombre = item[_columnaDatos + 3].ToString();
                }

                // For seller reports, indexes 11 to 13 hold the seller id, key and name. These are
                // the same positions the line columns use, since only one block applies per report
                // type.
                if (rptParametros.TipoReporte == enumTipoReporteAnalisisVentaDia.porVendedor)
                {
                    _itemBase.VendedorId = Convert.ToInt32(item[_columnaDatos + 1].ToString());
                    _itemBase.VendedorClave = Convert.ToInt32(item[_columnaDatos + 2].ToString());
                    _itemBase.VendedorNombre = item[_columnaDatos + 3].ToString();
                }

                // porTotal rows carry only the general block. Their grouping fields stay at
                // default values, which obtenerVentasSIAnalisisDia does not compare for that type.
                _lista.Add(_itemBase);
            }
            return _lista;
        }
    }
}
