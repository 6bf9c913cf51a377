/*
 * Adds two helpers for a daily sales analysis report to the partial VentaDAO. One builds an HQL
 * text fragment that climbs the Linea parent chain of a detail row's article and returns a chosen
 * field from the nearest of up to five ancestors that has NumeroNivel 1 and a non-null value. The
 * other works on rows already loaded in memory. For one base item, it adds up the amounts of rows
 * with document key 30 or 1 and subtracts the rows with key 50, narrowing the match by the report
 * type chosen in the parameters. The two share no state, and each returns a value computed only
 * from its arguments.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NHibernate;
using SuperADMINISTRADOR;
using SuperADMINISTRADOR.Core;
using VelleLio.Base;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public partial class VentaDAO : GenericNHibernateDAO<Venta, long>, IVentaDAO
    {
        #region Miembros de IVentaDAO

         /// <summary>
         /// Returns an HQL expression, not a value. It refers to the alias vd, so it only works
         /// inside a query that binds its detail entity to that alias and reaches an Articulo with
         /// a Linea. The field name is pasted into every subquery as given, so it must name a
         /// property of Linea.
         /// </summary>
         private string ObtenerSelectLineaMayoAnalisisDia(string field)
       {
           // The five nested COALESCE levels try, in order, the line's parent, grandparent and so
           // on up to the fifth ancestor, each through a deeper chain of Padre subqueries. A
           // subquery yields null when that ancestor is not level 1 or does not exist, so COALESCE
           // moves on to the next level. Example: line under A (level 3), A under B (level 2), B
           // under C (level 1); the first two levels give null and the third returns C's field.
           // The article's own Linea is never tested, and an ancestor more than five steps up is
           // never reached.
           return "COALESCE((select ln."+field+" from Linea as ln where ln.NumeroNivel = 1 and ln.Id = vd.Articulo.Linea.Padre.Id),"
            + "COALESCE((select ln2."+field+" from Linea as ln2 where ln2.NumeroNivel = 1 and ln2.Id = (select ln.Padre.Id from Linea as ln where ln.Id = vd.Articulo.Linea.Padre.Id)),"
            + "COALESCE((select ln3."+field+" from Linea as ln3 where ln3.NumeroNivel = 1 and ln3.Id = (select ln2.Padre.Id from Linea as ln2 where ln2.Id = (select ln.Padre.Id from Linea as ln where ln.Id = vd.Articulo.Linea.Padre.Id))),"
            + "COALESCE((select ln4."+field+" from Linea as ln4 where ln4.NumeroNivel = 1 and ln4.Id = (select ln3.Padre.Id from Linea as ln3 where ln3.Id = (select ln2.Padre.Id from Linea as ln2 where ln2.Id = (select ln.Padre.Id from Linea as ln where ln.Id = vd.Articulo.Linea.Padre.Id)))),"
            + "(select ln5."+field+" from Linea as ln5 where ln5.NumeroNivel = 1 and ln5.Id = (select ln4.Padre.Id from Linea as ln4 where ln4.Id = (select ln3.Padre.Id from Linea as ln3 where ln3.Id = (select ln2.Padre.Id from Linea as ln2 where ln2.Id = (select ln.Padre.Id from Linea as ln where ln.Id = vd.Articulo.Linea.Padre.Id)))))))))";
       }
      /// <summary>
      /// Computes the opening balance for one group of the report from rows in _lista. It takes the
      /// sum of rows with document key 30 or 1 and subtracts the sum of rows with key 50. Rows must
      /// match _itemBase on PagoA, EmpresaId, SucursalId and MonedaClave, plus a key that depends
      /// on TipoReporte. EsSubtotales picks whether Subtotal or Total is summed.
      /// </summary>
      private decimal obtenerSaldoAnteriorAnalisisDia(rptAnalisisVentaDiaUI rptParametros, List<AnalisisVentaDia> _lista, AnalisisVentaDiaBase _itemBase)
       {
           // Both accumulators start at zero, so a null list or a report type with no case below
           // returns 0.
           decimal _saldoAnterior = 0;
           decimal _cobroAnterior = 0; 
    
           if (_lista != null)
           {
               // Each case adds its own filter to the four shared keys: none for Predeterminado,
               // GrupoId and GrupoTipoId for ClienteCredito and Grupo, LineaId for Linea, and
               // VendedorId for Vendedor.
               switch (rptParametros.TipoReporte)
               {
                   case enumTipoReporteAnalisisVentaDia.Predeterminado:
                       // When EsSubtotales is set, both sums in this case use Subtotal; otherwise
                       // the else branch sums Total.
                       if (rptParametros.EsSubtotales)
                       {
                           // Convert.ToInt32 of these literals gives the plain numbers 30 and 1,
                           // and a row of either type counts toward the balance. A filter that
                           // matches no rows sums to 0.
                           _saldoAnterior = _lista.Where(v =>
                                   v.PagoA == _itemBase.PagoA &&
                                   v.EmpresaId == _itemBase.EmpresaId &&
                                   v.SucursalId == _itemBase.SucursalId &&
                                   v.MonedaClave == _itemBase.MonedaClave &&
                                   (v.TipoDocumentoClave == Convert.ToInt32("30") ||
                                   v.TipoDocumentoClave == Convert.ToInt32("1"))
                               ).Select(v => new
                               {
                                   Subtotal = Convert.ToDecimal(v.Subtotal)
                               }).Sum(v => v.Subtotal);

                           // Rows with key 50 are summed on their own and subtracted from the
                           // balance at the end.
                           _cobroAnterior = _lista.Where(v =>
                                   v.PagoA == _itemBase.PagoA &&
                                   v.EmpresaId == _itemBase.EmpresaId &&
                                   v.SucursalId == _itemBase.SucursalId &&
                                   v.MonedaClave == _itemBase.MonedaClave &&
                                   v.TipoDocumentoClave == Convert.ToInt32("50")
                               ).Select(v => new
                               {
                                   Subtotal = Convert.ToDecimal(v.Subtotal)
                               }).Sum(v => v.Subtotal);
                       }
                       else
                       {
                           // Same filters as the subtotal branch, but summing Total instead of
                           // Subtotal.
                           _saldoAnterior = _lista.Where(v =>
                                   v.PagoA == _itemBase.PagoA &&
                                   v.EmpresaId == _itemBase.EmpresaId &&
                                   v.SucursalId == _itemBase.SucursalId &&
                                   v.MonedaClave == _itemBase.MonedaClave &&
                                   (v.TipoDocumentoClave == Convert.ToInt32("30") ||
                                   v.TipoDocumentoClave == Convert.ToInt32("1"))
                               ).Select(v => new
                               {
                                   Total = Convert.ToDecimal(v.Total)  
                               }).Sum(v => v.Total);

                           _cobroAnterior = _lista.Where(v =>
                                   v.PagoA == _itemBase.PagoA &&
                                   v.EmpresaId == _itemBase.EmpresaId &&
                                   v.SucursalId == _itemBase.SucursalId &&
                                   v.MonedaClave == _itemBase.MonedaClave &&
                                   v.TipoDocumentoClave == Convert.ToInt32("50")
                               ).Select(v => new
                               {
                                   Total = Convert.ToDecimal(v.Total)
                               }).Sum(v => v.Total);
                       }
                    break;
                    // ClienteCredito falls through to Grupo, so both report types match rows on
                    // GrupoId and GrupoTipoId.
                    case enumTipoReporteAnalisisVentaDia.ClienteCredito:
                    case enumTipoReporteAnalisisVentaDia.Grupo:
               
                    // Filters _lista once on the shared keys plus the group pair. The later splits
                    // by document key then work on this smaller list rather than rescanning
                    // _lista.
                    List<AnalisisVentaDia> _ventasTmp1 = (_lista.Where(v =>
                                            v.PagoA == _itemBase.PagoA &&
                                            v.EmpresaId == _itemBase.EmpresaId &&
                                            v.SucursalId == _itemBase.SucursalId &&
                                            v.MonedaClave == _itemBase.MonedaClave &&
                                            v.GrupoId == _itemBase.GrupoId &&
                                            v.GrupoTipoId == _itemBase.GrupoTipoId
                                        ).ToList());

                    // Keeps the rows with key 30 or 1 from the group subset.
                    List<AnalisisVentaDia> _ventaTmp = (_ventasTmp1.Where(v =>
                                        v.TipoDocumentoClave == Convert.ToInt32("30") ||
                                        v.TipoDocumentoClave == Convert.ToInt32("1")
                                    ).ToList());

                    List<AnalisisVentaDia> _cobrosTmp = (_ventasTmp1.Where(v =>
                                        v.TipoDocumentoClave == Convert.ToInt32("50")
                                    ).ToList());

                    // EsSubtotales chooses whether the kept rows contribute Subtotal or Total.
                    _saldoAnterior = rptParametros.EsSubtotales ?
                                        _ventaTmp.Select(f => f.Subtotal).Sum() :
                                        _ventaTmp.Select(f => f.Total).Sum();
                    break;
                   // Linea narrows every sum to rows whose LineaId equals the base item's, so each
                   // line gets its own balance.
                   case enumTipoReporteAnalisisVentaDia.Linea:
                       if (rptParametros.EsSubtotales)
                       {
                           // Rows with key 30 or 1 on the same line, summed by Subtotal.
                           _saldoAnterior = _lista.Where(v =>
                                           v.PagoA == _itemBase.PagoA &&
                                           v.EmpresaId == _itemBase.EmpresaId &&
                                           v.SucursalId == _itemBase.SucursalId &&
                                           v.MonedaClave == _itemBase.MonedaClave &&
                                           (v.TipoDocumentoClave == Convert.ToInt32("30") ||
                                           v.TipoDocumentoClave == Convert.ToInt32("1")) &&
                                           v.LineaId == _itemBase.LineaId
                                       ).Select(v => new
                                       {
                                           Subtotal = Convert.ToDecimal(v.Subtotal) 
                                       }).Sum(v => v.Subtotal);

                           // Rows with key 50 on the same line, summed by Subtotal.
                           _cobroAnterior = _lista.Where(v =>
                                           v.PagoA == _itemBase.PagoA &&
                                           v.EmpresaId == _itemBase.EmpresaId &&
                                           v.SucursalId == _itemBase.SucursalId &&
                                           v.MonedaClave == _itemBase.MonedaClave &&
                                           v.TipoDocumentoClave == Convert.ToInt32("50") &&
                                           v.LineaId == _itemBase.LineaId
                                       ).Select(v => new
                                       {
                                           Subtotal = Convert.ToDecimal(v.Subtotal)
                                       }).Sum(v => v.Subtotal);
                       }
                       else
                       {
                           // Same LineaId filters as above, but summing Total.
                           _saldoAnterior = _lista.Where(v =>
                                           v.PagoA == _itemBase.PagoA &&
                                           v.EmpresaId == _itemBase.EmpresaId &&
                                           v.SucursalId == _itemBase.SucursalId &&
                                           v.MonedaClave == _itemBase.MonedaClave &&
                                           (v.TipoDocumentoClave == Convert.ToInt32("30") ||
                                           v.TipoDocumentoClave == Convert.ToInt32("1")) &&
                                           v.LineaId == _itemBase.LineaId
                                       ).Select(v => new
                                       {
                                           Total = Convert.ToDecimal(v.Total)
                                       }).Sum(v => v.Total);

                           _cobroAnterior = _lista.Where(v =>
                                           v.PagoA == _itemBase.PagoA &&
                                           v.EmpresaId == _itemBase.EmpresaId &&
                                           v.SucursalId == _itemBase.SucursalId &&
                                           v.MonedaClave == _itemBase.MonedaClave &&
                                           v.TipoDocumentoClave == Convert.ToInt32("50") &&
                                           v.LineaId == _itemBase.LineaId
                                       ).Select(v => new
                                       {
                                           Total = Convert.ToDecimal(v.Total)
                                       }).Sum(v => v.Total);
                       }
                       break;
                   // Vendedor works like Linea, but the extra key is VendedorId.
                   case enumTipoReporteAnalisisVentaDia.Vendedor:
                       if (rptParametros.EsSubtotales)
                       {
                           // Rows with key 30 or 1 for the same seller, summed by Subtotal.
                           _saldoAnterior = _lista.Where(v =>
                                           v.PagoA == _itemBase.PagoA &&
                                           v.EmpresaId == _itemBase.EmpresaId &&
                                           v.SucursalId == _itemBase.SucursalId &&
                                           v.MonedaClave == _itemBase.MonedaClave &&
                                           (v.TipoDocumentoClave == Convert.ToInt32("30") ||
                                           v.TipoDocumentoClave == Convert.ToInt32("1")) &&
                                           v.VendedorId == _itemBase.VendedorId
                                       ).Select(v => new
                                       {
                                           Subtotal = Convert.ToDecimal(v.Subtotal)
                                       }).Sum(v => v.Subtotal);

                           _cobroAnterior = _lista.Where(v =>
                                           v.PagoA == _itemBase.PagoA &&
                                           v.EmpresaId == _itemBase.EmpresaId &&
                                           v.SucursalId == _itemBase.SucursalId &&
                                           v.MonedaClave == _itemBase.MonedaClave &&
                                           v.TipoDocumentoClave == Convert.ToInt32("50") &&
                                           v.VendedorId == _itemBase.VendedorId
                                       ).Select(v => new
                                       {
                                           Subtotal = Convert.ToDecimal(v.Subtotal)
                                       }).Sum(v => v.Subtotal);
                       }
                       else
                       {
                           // Same VendedorId filters as above, but summing Total.
                           _saldoAnterior = _lista.Where(v =>
                                           v.PagoA == _itemBase.PagoA &&
                                           v.EmpresaId == _itemBase.EmpresaId &&
                                           v.SucursalId == _itemBase.SucursalId &&
                                           v.MonedaClave == _itemBase.MonedaClave &&
                                           (v.TipoDocumentoClave == Convert.ToInt32("30") ||
                                           v.TipoDocumentoClave == Convert.ToInt32("1")) &&
                                           v.VendedorId == _itemBase.VendedorId
                                       ).Select(v => new
                                       {
                                           Total = Convert.ToDecimal(v.Total)
                                       }).Sum(v => v.Total);

                           _cobroAnterior = _lista.Where(v =>
                                           v.PagoA == _itemBase.PagoA &&
                                           v.EmpresaId == _itemBase.EmpresaId &&
                                           v.SucursalId == _itemBase.SucursalId &&
                                           v.MonedaClave == _itemBase.MonedaClave &&
                                           v.TipoDocumentoClave == Convert.ToInt32("50") &&
                                           v.VendedorId == _itemBase.VendedorId
                                       ).Select(v => new
                                       {
                                           Total = Convert.ToDecimal(v.Total)
                                       }).Sum(v => v.Total);
                       }
                       break;
               }

               // Worked example: matching rows with key 30 or 1 summing 1500 and rows with key 50
               // summing 400 give 1100. If the key-50 rows outweigh the others, the result is
               // negative.
               _saldoAnterior = _saldoAnterior - _cobroAnterior;
           }
           // When _lista is null, the block above is skipped and the initial 0 is returned.
           return _saldoAnterior;
       }
        #endregion
    }
}
