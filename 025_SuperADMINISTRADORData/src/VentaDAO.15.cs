/*
 * Adds up the sales or return amounts for one report row from a list of day-analysis records that
 * is already loaded. The caller passes the list, a base item that identifies the row, and a
 * document type key. Every record must match the base item on payment, company, branch and
 * currency, and must have the given document type. The report type adds at most one more key to
 * that filter, and the report parameters decide whether Subtotal or Total is summed. No query or
 * shared state is used, so the result depends only on the arguments.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Data;
using VelleLio.Infraestructure.Core;
using NHibernate.Criterion;
using VelleLio.Base;

namespace SuperADMINISTRADOR.Data
{
  public partial class VentaDAO : GenericNHibernateDAO<Venta, System.Int64>, IVentaDAO
  {
    /// <summary>
    /// Returns 0 when the list is null or when the report type has no case below. For example, two
    /// matching records with Total 100 and 50, with EsSubtotales false, give 150.
    /// </summary>
    private decimal obtenerVentasDevolucionesAnalisisDia(rptAnalisisVentaDiaUI rptParametros, List<AnalisisVentaDia> _lista, AnalisisVentaDiaBase _itemBase, int tipoDocumento)
		{
			decimal _subtotal = 0;
      if (_lista != null)
      {
        // Each case uses the same five base conditions. The report type only decides whether
        // GrupoId with GrupoTipoId, LineaId or VendedorId must also match the base item.
        switch (rptParametros.TipoReporte)
        {
          case enumTipoReporteAnalisisVentaDia.Vendedor:
            if (rptParametros.EsSubtotales)
            {
              // A Vendedor report filters on the five base conditions only, with no extra key. The
              // amount is converted to decimal before it is summed.
              _subtotal = _lista
                  .Where(v => v.PagoA == _itemBase.PagoA
                      && v.EmpresaId == _itemBase.EmpresaId
                      && v.SucursalId == _itemBase.SucursalId
                      && v.MonedaClave == _itemBase.MonedaClave
                      && v.TipoDocumentoClave == tipoDocumento)
                  .Select(v => new { Subtotal = Convert.ToDecimal(v.Subtotal) }).Sum(v => v.Subtotal);
            }
            else
            {
              _subtotal = _lista
                  .Where(v => v.PagoA == _itemBase.PagoA
                      && v.EmpresaId == _itemBase.EmpresaId
                      && v.SucursalId == _itemBase.SucursalId
                      && v.MonedaClave == _itemBase.MonedaClave
                      && v.TipoDocumentoClave == tipoDocumento)
                  .Select(v => new { Total = Convert.ToDecimal(v.Total) }).Sum(v => v.Total);
            }
            break;
          case enumTipoReporteAnalisisVentaDia.Grupo:
          case enumTipoReporteAnalisisVentaDia.Departamento:
            // Grupo and Departamento share one filter that also requires both GrupoId and
            // GrupoTipoId to match. The matching records are copied into a list before the sum.
            List<AnalisisVentaDia> _importes = _lista.Where(v => v.PagoA == _itemBase.PagoA
                && v.EmpresaId == _itemBase.EmpresaId
                && v.SucursalId == _itemBase.SucursalId
                && v.MonedaClave == _itemBase.MonedaClave
                && v.TipoDocumentoClave == tipoDocumento
                && v.GrupoId == _itemBase.GrupoId
                && v.GrupoTipoId == _itemBase.GrupoTipoId).ToList();
            // Here the flag picks the field inside one projection instead of using two branches,
            // and no Convert.ToDecimal is applied.
            _subtotal = _importes.Select(f => (rptParametros.EsSubtotales ? f.Subtotal : f.Total)).Sum();
            break;
          case enumTipoReporteAnalisisVentaDia.Linea:
            if (rptParametros.EsSubtotales)
            {
              // A Linea report also requires the record's LineaId to equal the base item's.
              _subtotal = _lista
                  .Where(v => v.PagoA == _itemBase.PagoA
                      && v.EmpresaId == _itemBase.EmpresaId
                      && v.SucursalId == _itemBase.SucursalId
                      && v.MonedaClave == _itemBase.MonedaClave
                      && v.TipoDocumentoClave == tipoDocumento
                      && v.LineaId == _itemBase.LineaId)
                  .Select(v => new { Subtotal = Convert.ToDecimal(v.Subtotal) }).Sum(v => v.Subtotal);
            }
            else
            {
              _subtotal = _lista
                  .Where(v => v.PagoA == _itemBase.PagoA
                      && v.EmpresaId == _itemBase.EmpresaId
                      && v.SucursalId == _itemBase.SucursalId
                      && v.MonedaClave == _itemBase.MonedaClave
                      && v.TipoDocumentoClave == tipoDocumento
                      && v.LineaId == _itemBase.LineaId)
                  .Select(v => new { Total = Convert.ToDecimal(v.Total) }).Sum(v => v.Total);
            }
            break;
          case enumTipoReporteAnalisisVentaDia.Agente:
            if (rptParametros.EsSubtotales)
            {
              // An Agente report also requires the record's VendedorId to equal the base item's.
              _subtotal = _lista
                  .Where(v => v.PagoA == _itemBase.PagoA
                      && v.EmpresaId == _itemBase.EmpresaId
                      && v.SucursalId == _itemBase.SucursalId
                      && v.MonedaClave == _itemBase.MonedaClave
                      && v.TipoDocumentoClave == tipoDocumento
                      && v.VendedorId == _itemBase.VendedorId)
                  .Select(v => new { Subtotal = Convert.ToDecimal(v.Subtotal) }).Sum(v => v.Subtotal);
            }
            else
            {
              _subtotal = _lista
                  .Where(v => v.PagoA == _itemBase.PagoA
                      && v.EmpresaId == _itemBase.EmpresaId
                      && v.SucursalId == _itemBase.SucursalId
                      && v.MonedaClave == _itemBase.MonedaClave
                      && v.TipoDocumentoClave == tipoDocumento
                      && v.VendedorId == _itemBase.VendedorId)
                  .Select(v => new { Total = Convert.ToDecimal(v.Total) }).Sum(v => v.Total);
            }
            break;
        }
      }
      // Sum over an empty selection is 0, so a row with no matching records reports zero rather
      // than failing.
      return _subtotal;
		}
  }
}
