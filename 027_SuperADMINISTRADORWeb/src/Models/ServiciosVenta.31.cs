/*
 * Builds monthly sales summaries for reports. Each public method writes a SQL Server query over
 * sales document detail lines and runs it through the database service taken from the Spring
 * context. It then folds the returned rows into VentaVendedorAnual objects that hold one amount
 * per month. ObtenerVentasAnualesLineaMayor groups by article line (tblNiveles) and
 * ObtenerVentasAnualesCuentaVenta by sales account (tblCuentasVentas). Both group either per
 * branch or across all branches, depending on ordenado. Both take the same filter text, thousands
 * scaling and client exclusion, sort their entries the same way and drop those whose General is
 * zero.
 */
using NHibernate;
using NHibernate.Criterion;
using Spring.Context.Support;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Models{
  public partial class ServiciosVenta: ServiciosBarraBotones<Venta, System.Int64>, IServiciosVenta{
  
    #region "METODOS PUBLICOS"
    /// <summary>
    /// Returns one VentaVendedorAnual per article line, or per branch and line unless ordenado is
    /// 2, with the amounts added up by month. NombreVendedor holds the line key and the line name
    /// joined by a space. miles scales the sums to thousands. excluir is placed verbatim inside not
    /// in(...), so it must already be a SQL value list such as 'A1','B2'.
    /// </summary>
    public IList<VentaVendedorAnual> ObtenerVentasAnualesLineaMayor(string where, int ordenado, bool miles,string excluir) {
      IList<VentaVendedorAnual> listaVentas = new List<VentaVendedorAnual>();
      // The database service is looked up by name on every call. If the registered object does not
      // implement IServiciosBaseDatos, the as cast yields null and the query call below throws
      // NullReferenceException.
      Spring.Context.IApplicationContext contexto = ContextRegistry.GetContext();
      VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos servicioBaseDatos;
      servicioBaseDatos = contexto.GetObject("ServiciosBaseDatos") as VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos;
      // Every occurrence of the text where in the filter is turned into and. For example, 'where
      // emp.id = 3' becomes ' and  emp.id = 3', which can follow art.esAnticipo = 0 in the query.
      // A null filter throws on Replace, and an empty one adds no condition.
      string whereFrom = where;
      where = where.Replace("where", " and ");
      whereFrom = whereFrom.Replace("where", "")
        .Replace("emp.", "emp2.")
        .Replace("suc.", "suc2.")
        .Replace("dv.", "dv2.")
        .Replace("cv.", "cv2.")
        .Replace("cli.", "cli2.")
        .Replace("cat.", "cat2.")
        .Replace("ven.", "ven2.")
        .Replace("art.", "art2.");
      // Each detail line counts as its subtotal minus its prorated global discount plus its
      // credit-note subtotal, summed per branch, line, month and year, leaving out advance
      // articles. The rows are read by position below, so the select order must match indexes 0 to
      // 8 in the row loop.
      string consulta = @" 
                        select distinct suc.id, suc.clave, suc.nombre, niv.id, niv.clave, niv.nombre, doc.mes, doc.anio, (
                        sum((det.subtotal - det.descuentoGlobalProrrateado) + det.subtotalNotaCredito) {2}
                        ) as subotalVENTA
                         from tblDocumentosVentasEmitidosDetalle det with(nolock)
                        inner join tblDocumentosVentasEmitidos doc with(nolock) on doc.id = det.idDocumentoVentaEmitido
                        inner join tblClientes cli with(nolock) on cli.id = doc.idCliente
                        left join tblTiposClientes tcli with(nolock) on tcli.id = cli.idTipoCliente
                        inner join tblArticulos art with(nolock) on art.id = det.idarticulo
                        inner join tblNiveles niv with(nolock) on niv.id = art.idLinea
                        inner join tblCategoriasArticulos cat with(nolock) on cat.id = art.idcategoria
                        inner join tblEmpresas emp with(nolock) on emp.id = doc.idempresa
                        inner join tblsucursales suc with(nolock) on suc.id = doc.idsucursal
                        inner join tblTiposComprobantesVentas dv with(nolock) on dv.id = doc.idDocumentoVenta
                        inner join tblUsuarios ven with(nolock) on ven.id = doc.idVendedor
                        inner join tblCuentasVentas cv with(nolock) on cv.id = doc.idcuentaventa
                        where art.esAnticipo = 0 {0} {3}
                        group by suc.id, suc.clave, suc.nombre, niv.id, niv.clave, niv.nombre, doc.mes, doc.anio
	                      order by doc.mes, doc.anio, suc.clave, suc.nombre, niv.nombre asc";
      // The converted filter fills {0}, the optional division fills {2} and the client exclusion
      // fills {3}. With miles true each sum is divided by 1000 in SQL, so 125000 becomes 125.
      string sql = string.Format(consulta, where, string.IsNullOrEmpty(whereFrom) ? "" : "and " + whereFrom, (miles ? " /1000 " : ""), (string.IsNullOrEmpty(excluir) ? "" : " and cli.clave not in(" + excluir +")"));

      // ordenado 2 swaps in a query without the branch columns and grouping, so each line is
      // totalled across all branches and rows have six columns instead of nine.
      if (ordenado == 2) {
        string consulta2 = @" 
                        select distinct niv.id, niv.clave, niv.nombre, doc.mes, doc.anio, (
                               sum((det.subtotal- det.descuentoGlobalProrrateado) + det.subtotalNotaCredito) {2} 
                        ) as subotalVENTA
                         from tblDocumentosVentasEmitidosDetalle det with(nolock)
                        inner join tblDocumentosVentasEmitidos doc with(nolock) on doc.id = det.idDocumentoVentaEmitido
                        inner join tblClientes cli with(nolock) on cli.id = doc.idCliente
                        left join tblTiposClientes tcli with(nolock) on tcli.id = cli.idTipoCliente
                        inner join tblArticulos art with(nolock) on art.id = det.idarticulo
                        inner join tblNiveles niv with(nolock) on niv.id = art.idLinea
                        inner join tblCategoriasArticulos cat with(nolock) on cat.id = art.idcategoria
                        inner join tblEmpresas emp with(nolock) on emp.id = doc.idempresa
                        inner join tblsucursales suc with(nolock) on suc.id = doc.idsucursal
                        inner join tblTiposComprobantesVentas dv with(nolock) on dv.id = doc.idDocumentoVenta
                        inner join tblUsuarios ven with(nolock) on ven.id = doc.idVendedor
                        inner join tblCuentasVentas cv with(nolock) on cv.id = doc.idcuentaventa
                        where art.esAnticipo = 0 {0} {3}
                        group by niv.id, niv.clave, niv.nombre, doc.mes, doc.anio
	                      order by doc.mes, doc.anio, niv.nombre asc";
        sql = string.Format(consulta2, where, string.IsNullOrEmpty(whereFrom) ? "" : "and " + whereFrom, (miles ? " /1000 " : ""), (string.IsNullOrEmpty(excluir) ? "" : " and cli.clave not in(" + excluir + ")"));
      }

      // A null table skips the loop, so the method returns an empty list.
      var dt = servicioBaseDatos.ObtenerDataTable(sm.cadenaConexion, sql);
      if (dt != null) {
        int cveSucursal;
        string nombreVendedor;
        decimal total = 0;
        foreach (DataRow row in dt.Rows)
        {
          bool existe = false;
          if (ordenado == 2)
          {
            // Row layout for ordenado 2 is 0 line id, 1 key, 2 name, 3 month, 4 year, 5 sum. The
            // casts throw InvalidCastException if these columns do not come back as int and
            // decimal.
            var idVendedor = (int)row[0];
            nombreVendedor = row[1].ToString() + " " + row[2].ToString();
            var mes = (int)row[3];
            // The year is read but is not part of the key, so rows for the same month of different
            // years add into the same month field.
            var anio = (int)row[4];
            total = (decimal)row[5];
            // Entries are keyed by the joined key and name text only.
            existe = listaVentas.Where(p => p.NombreVendedor == nombreVendedor ).Count() != 0;
            if (!existe)
            {
              var venta = new VentaVendedorAnual() { NombreVendedor = nombreVendedor};
              // A new entry receives its first amount through AgregarImporteMes, and the object it
              // returns is the one added to the list.
              venta = AgregarImporteMes(venta, mes, total);
              listaVentas.Add(venta);
            }
            else
            {
              // The amount is added to the first entry with the same key; the break after the
              // switch ends the scan at that match.
              foreach (VentaVendedorAnual venta in listaVentas)
              {
                VentaVendedorAnual ventaAnual = venta;
                if (ventaAnual.NombreVendedor == nombreVendedor)
                {
                  // A month outside 1 to 12 matches no case, and that row's amount is not added
                  // anywhere.
                  switch (mes)
                  {
                    case 1:
                      ventaAnual.Enero += total;
                      break;
                    case 2:
                      ventaAnual.Febrero += total;
                      break;
                    case 3:
                      ventaAnual.Marzo += total;
                      break;
                    case 4:
                      ventaAnual.Abril += total;
                      break;
                    case 5:
                      ventaAnual.Mayo += total;
                      break;
                    case 6:
                      ventaAnual.Junio += total;
                      break;
                    case 7:
                      ventaAnual.Julio += total;
                      break;
                    case 8:
                      ventaAnual.Agosto += total;
                      break;
                    case 9:
                      ventaAnual.Septiembre += total;
                      break;
                    case 10:
                      ventaAnual.Octubre += total;
                      break;
                    case 11:
                      ventaAnual.Noviembre += total;
                      break;
                    case 12:
                      ventaAnual.Diciembre += total;
                      break;
                  }
                  break;
                }
              }
            }
          }
          else
          {
            // Row layout for the per-branch query is 0 branch id, 1 branch key, 2 branch name, 3
            // line id, 4 line key, 5 line name, 6 month, 7 year, 8 sum. idVendedor is overwritten
            // with the line id.
            var idVendedor = (int)row[0];
            // The branch key is cast to int, so that column must come back as an integer type.
            cveSucursal = (int)row[1];
            var nombreSucursal = row[2].ToString();
            idVendedor = (int)row[3];
            nombreVendedor = row[4].ToString() + " " + row[5].ToString();
            var mes = (int)row[6];
            var anio = (int)row[7];
            total = (decimal)row[8];
            // The key here is the line text plus the branch key as text, so the same line sold in
            // two branches yields two entries.
            existe = listaVentas.Where(p => p.NombreVendedor == nombreVendedor && p.SucursalClave == cveSucursal.ToString()).Count() != 0;
            if (!existe)
            {
              var venta = new VentaVendedorAnual() { NombreVendedor = nombreVendedor, SucursalClave = cveSucursal.ToString(), SucursalNombre = nombreSucursal };
              venta = AgregarImporteMes(venta, mes, total);
              listaVentas.Add(venta);
            }
            else
            {
              // Same accumulation as the ordenado 2 case, but a match must also agree on the
              // branch key.
              foreach (VentaVendedorAnual venta in listaVentas)
              {
                VentaVendedorAnual ventaAnual = venta;
                if (ventaAnual.NombreVendedor == nombreVendedor && ventaAnual.SucursalClave == cveSucursal.ToString())
                {
                  switch (mes)
                  {
                    case 1:
                      ventaAnual.Enero += total;
                      break;
                    case 2:
                      ventaAnual.Febrero += total;
                      break;
                    case 3:
                      ventaAnual.Marzo += total;
                      break;
                    case 4:
                      ventaAnual.Abril += total;
                      break;
                    case 5:
                      ventaAnual.Mayo += total;
                      break;
                    case 6:
                      ventaAnual.Junio += total;
                      break;
                    case 7:
                      ventaAnual.Julio += total;
                      break;
                    case 8:
                      ventaAnual.Agosto += total;
                      break;
                    case 9:
                      ventaAnual.Septiembre += total;
                      break;
                    case 10:
                      ventaAnual.Octubre += total;
                      break;
                    case 11:
                      ventaAnual.Noviembre += total;
                      break;
                    case 12:
                      ventaAnual.Diciembre += total;
                      break;
                  }
                  break;
                }
              }
            }
          }          
        }
      }
      // ordenado 1 orders by branch key and then by General descending; any other value orders by
      // General descending alone. SucursalClave is compared as a string, so key 10 sorts before
      // key 2.
      if (ordenado == 1)
      {
        listaVentas = listaVentas.OrderBy(P => P.SucursalClave).ThenByDescending(P => P.General).Cast<VentaVendedorAnual>().ToList();
      }
      else
      {
        listaVentas = listaVentas.OrderByDescending(P => P.General).Cast<VentaVendedorAnual>().ToList();
      }
      
      // Entries whose General is zero are removed after sorting, and Where keeps the order of the
      // rest.
      var ventasEncontradas = listaVentas.Where(P => P.General != 0).Cast<VentaVendedorAnual>().ToList();
      return ventasEncontradas;
    }

    /// <summary>
    /// Works like ObtenerVentasAnualesLineaMayor but groups by sales account instead of article
    /// line. Each entry also carries the account's ordenReporte in Orden, or 0 when it is null. The
    /// query has no tcli join, so the filter text must not refer to tcli here.
    /// </summary>
    public IList<VentaVendedorAnual> ObtenerVentasAnualesCuentaVenta(string where, int ordenado, bool miles, string excluir) {
      IList<VentaVendedorAnual> listaVentas = new List<VentaVendedorAnual>();
      Spring.Context.IApplicationContext contexto = ContextRegistry.GetContext();
      VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos servicioBaseDatos;
      servicioBaseDatos = contexto.GetObject("ServiciosBaseDatos") as VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos;
      string whereFrom = where;
      where = where.Replace("where", " and ");
      whereFrom = whereFrom.Replace("where", "")
              .Replace("emp.", "emp2.")
              .Replace("suc.", "suc2.")
              .Replace("dv.", "dv2.")
              .Replace("cv.", "cv2.")
              .Replace("cli.", "cli2.")
              .Replace("cat.", "cat2.")
              .Replace("ven.", "ven2.")
              .Replace("art.", "art2.")
              .Replace("cv.", "cv2.");
      // isnull(cv.ordenReporte,0) comes before the sum, which moves the sum to column 9.
      // ordenReporte is also in the group by, as SQL Server requires for a selected column that is
      // not aggregated.
      string consulta = @" 
                        select distinct suc.id, suc.clave, suc.nombre, cv.id, cv.clave, cv.nombre, doc.mes, doc.anio, isnull(cv.ordenReporte,0),(
                        sum((det.subtotal - det.descuentoGlobalProrrateado)+ det.subtotalNotaCredito) {2}
                        ) as subotalVENTA
                         from tblDocumentosVentasEmitidosDetalle det with(nolock)
                        inner join tblDocumentosVentasEmitidos doc with(nolock) on doc.id = det.idDocumentoVentaEmitido
                        inner join tblClientes cli with(nolock) on cli.id = doc.idCliente
                        inner join tblArticulos art with(nolock) on art.id = det.idarticulo
                        inner join tblCategoriasArticulos cat with(nolock) on cat.id = art.idcategoria
                        inner join tblEmpresas emp with(nolock) on emp.id = doc.idempresa
                        inner join tblsucursales suc with(nolock) on suc.id = doc.idsucursal
                        inner join tblTiposComprobantesVentas dv with(nolock) on dv.id = doc.idDocumentoVenta
                        inner join tblUsuarios ven with(nolock) on ven.id = doc.idVendedor
                        inner join tblCuentasVentas cv with(nolock) on cv.id = doc.idcuentaventa
                        where art.esAnticipo = 0 {0} {3}
                        group by suc.id, suc.clave, suc.nombre, cv.id, cv.clave, cv.nombre, doc.mes, doc.anio, cv.ordenReporte
	                      order by doc.mes, doc.anio, suc.clave, suc.nombre, cv.nombre asc";
      // The placeholders fill as in the line report. Here the division text is " / 1000".
      string sql = string.Format(
        consulta,
        where,
        string.IsNullOrEmpty(whereFrom) ? "" : "and " + whereFrom,
        (miles ? " / 1000": ""),
        (string.IsNullOrEmpty(excluir) ? "" : " and cli.clave not in(" + excluir + ")")
      );

      // ordenado 2 totals each account across all branches. Rows then have seven columns, with
      // ordenReporte at 5 and the sum at 6.
      if (ordenado == 2) {
        string consulta2 = @" 
                        select distinct cv.id, cv.clave, cv.nombre, doc.mes, doc.anio, isnull(cv.ordenReporte,0),(
                            sum((det.subtotal - det.descuentoGlobalProrrateado)+ det.subtotalNotaCredito) {2}
                        ) as subotalVENTA
                         from tblDocumentosVentasEmitidosDetalle det with(nolock)
                        inner join tblDocumentosVentasEmitidos doc with(nolock) on doc.id = det.idDocumentoVentaEmitido
                        inner join tblClientes cli with(nolock) on cli.id = doc.idCliente
                        inner join tblArticulos art with(nolock) on art.id = det.idarticulo
                        inner join tblCategoriasArticulos cat with(nolock) on cat.id = art.idcategoria
                        inner join tblEmpresas emp with(nolock) on emp.id = doc.idempresa
                        inner join tblsucursales suc with(nolock) on suc.id = doc.idsucursal
                        inner join tblTiposComprobantesVentas dv with(nolock) on dv.id = doc.idDocumentoVenta
                        inner join tblUsuarios ven with(nolock) on ven.id = doc.idVendedor
                        inner join tblCuentasVentas cv with(nolock) on cv.id = doc.idcuentaventa
                        where art.esAnticipo = 0 {0} {3}
                        group by cv.id, cv.clave, cv.nombre, doc.mes, doc.anio, cv.ordenReporte
	                      order by doc.mes, doc.anio, cv.nombre asc";
        sql = string.Format(
          consulta2,
          where,
          string.IsNullOrEmpty(whereFrom) ? "" : "and " + whereFrom,
          (miles ? " / 1000" : ""),
          (string.IsNullOrEmpty(excluir) ? "" : " and cli.clave not in(" + excluir + ")")
        );
      }

      var dt = servicioBaseDatos.ObtenerDataTable(sm.cadenaConexion, sql);
      if (dt != null) {
        int cveSucursal;
        string nombreVendedor;
        decimal total = 0;
        foreach (DataRow row in dt.Rows) {
          bool existe = false;
          if (ordenado == 2) {
            // Row layout for ordenado 2 is 0 account id, 1 key, 2 name, 3 month, 4 year, 5
            // ordenReporte, 6 sum. NombreVendedor receives the account key and name.
            var idVendedor = (int)row[0];
            nombreVendedor = row[1].ToString() + " " + row[2].ToString();
            var mes = (int)row[3];
            // As in the line report, the year does not separate entries, so equal months of
            // different years accumulate together.
            var anio = (int)row[4];
            total = (decimal)row[6];
            existe = listaVentas.Where(p => p.NombreVendedor == nombreVendedor).Count() != 0;
            if (!existe) {
              // Orden comes from the first row seen for an account and is not updated by later
              // rows.
              var venta = new VentaVendedorAnual() { NombreVendedor = nombreVendedor, Orden = ((int)row[5]) };
              venta = AgregarImporteMes(venta, mes, total);
              listaVentas.Add(venta);
            } else {
              // The amount is added to the first entry with the same account text, and a month
              // outside 1 to 12 adds nothing.
              foreach (VentaVendedorAnual venta in listaVentas) {
                VentaVendedorAnual ventaAnual = venta;
                if (ventaAnual.NombreVendedor == nombreVendedor) {
                  switch (mes) {
                    case 1:
                      ventaAnual.Enero += total;
                      break;
                    case 2:
                      ventaAnual.Febrero += total;
                      break;
                    case 3:
                      ventaAnual.Marzo += total;
                      break;
                    case 4:
                      ventaAnual.Abril += total;
                      break;
                    case 5:
                      ventaAnual.Mayo += total;
                      break;
                    case 6:
                      ventaAnual.Junio += total;
                      break;
                    case 7:
                      ventaAnual.Julio += total;
                      break;
                    case 8:
                      ventaAnual.Agosto += total;
                      break;
                    case 9:
                      ventaAnual.Septiembre += total;
                      break;
                    case 10:
                      ventaAnual.Octubre += total;
                      break;
                    case 11:
                      ventaAnual.Noviembre += total;
                      break;
                    case 12:
                      ventaAnual.Diciembre += total;
                      break;
                  }
                  break;
                }
              }
            }
          } else {
            // Row layout per branch is 0 branch id, 1 branch key (cast to int), 2 branch name, 3
            // account id, 4 account key, 5 account name, 6 month, 7 year, 8 ordenReporte, 9 sum.
            var idVendedor = (int)row[0];
            cveSucursal = (int)row[1];
            var nombreSucursal = row[2].ToString();
            idVendedor = (int)row[3];
            nombreVendedor = row[4].ToString() + " " + row[5].ToString();
            var mes = (int)row[6];
            var anio = (int)row[7];
            total = (decimal)row[9];
            // Entries are keyed by account text plus branch key, so one account yields one entry
            // per branch.
            existe = listaVentas.Where(p => p.NombreVendedor == nombreVendedor && p.SucursalClave == cveSucursal.ToString()).Count() != 0;
            if (!existe) {
              var venta = new VentaVendedorAnual() { NombreVendedor = nombreVendedor, SucursalClave = cveSucursal.ToString(), SucursalNombre = nombreSucursal, Orden = ((int)row[8]) };
              venta = AgregarImporteMes(venta, mes, total);
              listaVentas.Add(venta);
            } else {
              // A match must agree on both account text and branch key before the month amount is
              // added.
              foreach (VentaVendedorAnual venta in listaVentas) {
                VentaVendedorAnual ventaAnual = venta;
                if (ventaAnual.NombreVendedor == nombreVendedor && ventaAnual.SucursalClave == cveSucursal.ToString()) {
                  switch (mes) {
                    case 1:
                      ventaAnual.Enero += total;
                      break;
                    case 2:
                      ventaAnual.Febrero += total;
                      break;
                    case 3:
                      ventaAnual.Marzo += total;
                      break;
                    case 4:
                      ventaAnual.Abril += total;
                      break;
                    case 5:
                      ventaAnual.Mayo += total;
                      break;
                    case 6:
                      ventaAnual.Junio += total;
                      break;
                    case 7:
                      ventaAnual.Julio += total;
                      break;
                    case 8:
                      ventaAnual.Agosto += total;
                      break;
                    case 9:
                      ventaAnual.Septiembre += total;
                      break;
                    case 10:
                      ventaAnual.Octubre += total;
                      break;
                    case 11:
                      ventaAnual.Noviembre += total;
                      break;
                    case 12:
                      ventaAnual.Diciembre += total;
                      break;
                  }
                  break;
                }
              }
            }
          }
        }
      }
      // The sort matches the line report: by branch key as a string and then by General, or by
      // General alone. Orden plays no part in it.
      if (ordenado == 1) {
        listaVentas = listaVentas.OrderBy(P => P.SucursalClave).ThenByDescending(P => P.General).Cast<VentaVendedorAnual>().ToList();
      } else {
        listaVentas = listaVentas.OrderByDescending(P => P.General).Cast<VentaVendedorAnual>().ToList();
      }

      // Entries with General equal to zero are dropped, and the sorted order of the remaining
      // entries is kept.
      var ventasEncontradas = listaVentas.Where(P => P.General != 0).Cast<VentaVendedorAnual>().ToList();
      return ventasEncontradas;
    }
    #endregion
  }
}
