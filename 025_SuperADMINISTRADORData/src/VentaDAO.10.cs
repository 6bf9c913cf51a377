/*
 * Builds and runs NHibernate HQL text for a product sales report, then reworks the rows in memory
 * into a list of VentaProducto. ObtenerVentasProducto runs two queries with the same select,
 * filters and ordering. The first returns one total per report group and article. The second also
 * groups by sale detail line, and its rows are matched back to each total to recompute Importe and
 * CantidadVendida with the prorated global discount applied. Depending on rptParametros.Orden and
 * ArticulosIncluir, the list may then be replaced by unsold articles that still have stock, sorted
 * in memory, and cut to the first N articles per group.
 */
namespace SuperADMINISTRADOR.Data
{
    #region using

    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;

    using VelleLio.Base.Data;
    using VelleLio.Infraestructure.Core;
    using VelleLio.Infraestructure.Core.DataInterfaces;
    using VelleLio.Infraestructure.Data;

    using NHibernate;
    using NHibernate.Criterion;

    using SuperADMINISTRADOR.Core;
    using SuperADMINISTRADOR.Core.DataInterfaces;

    #endregion

    public partial class VentaDAO : GenericNHibernateDAO<Venta, long>, IVentaDAO
    {
        /// <summary>
        /// OrdenadoPor picks the report grouping (1 empresa/sucursal through 9 client group, 10
        /// article only). Orden picks the measure and direction (1–4 quantity, 5–8 net amount, 9
        /// unsold articles). The same grouping and order columns are built as HQL text and again as
        /// property names for the in-memory sort.
        /// </summary>
        public IList<VentaProducto> ObtenerVentasProducto(rptVentasProductoUI rptParametros)
        {
            #region Variables
            var sb = new StringBuilder();
            var sbwhere = new StringBuilder();
            var sborderby = new StringBuilder();
            var orderby = "asc";
            var groupField = new StringBuilder();
            var groupField2 = new StringBuilder();
            var groupby = new StringBuilder();
            var groupby2 = new StringBuilder();

            // The inventory account filter goes into the stock subquery only when the caller's
            // where text mentions vd.CuentaInventario.Clave. The filter is built by FiltroQuery
            // with the column renamed to the ArticuloCosteo alias.
            var cuentaInventario = rptParametros.StrWhere.Contains("vd.CuentaInventario.Clave") ? " and " + FiltroQuery("ac.IdCuentaInventario.Clave", rptParametros.CuentaInventario) : "";
            // This is a correlated subquery that gives stock for the row's empresa, sucursal and
            // article: cargo quantity minus abono quantity, with each coalesced per row and the
            // whole result coalesced to 0 when nothing matches. Convert style 112 yields yyyyMMdd
            // text, which sorts like the date, so the comparison includes the whole FechaFin day.
            // Cancelled costing rows are excluded.
            var existenciaCalculada = "coalesce((select sum(coalesce(ac.CantidadCargo,0)) - sum(coalesce(ac.CantidadAbono,0)) from ArticuloCosteo as ac where ac.IdEmpresa.Id = vd.Venta.Empresa.Id and ac.IdSucursal.Id = vd.Venta.Sucursal.Id and ac.Articulo.Id = vd.Articulo.Id and convert(varchar, ac.Fecha,112)<='" + rptParametros.FechaFin.ToString("yyyyMMdd") + "' and ac.FechaCancelado is null " + cuentaInventario + "),0)";
            #endregion

            // Empresa and sucursal columns lead every grouping, so the totals are split per branch
            // whatever OrdenadoPor is.
            groupField.Append("vd.Venta.Empresa.Id, vd.Venta.Empresa.Clave, vd.Venta.Empresa.Nombre, vd.Venta.Sucursal.Id, vd.Venta.Sucursal.Clave, vd.Venta.Sucursal.Nombre, ");

            #region se agregan campos agrupados para la consulta

            // Each case adds the Id, Clave and Nombre of the grouping key. Case 1 needs nothing
            // beyond the leading empresa/sucursal columns, and case 10 adds nothing.
            switch (rptParametros.OrdenadoPor)
            {
                case 2:
                    groupField.Append("vd.Venta.TipoComprobanteVenta.Id, vd.Venta.TipoComprobanteVenta.Clave, vd.Venta.TipoComprobanteVenta.Nombre, ");
                    break;
                case 3:
                    groupField.Append("coalesce(vd.Venta.Serie,''), ");
                    break;
                case 4:
                    groupField.Append("tblA.Categoria.Id, tblA.Categoria.Clave, tblA.Categoria.Nombre, ");
                    break;
                case 5:
                    groupField.Append("vd.Venta.CuentaVenta.Id, vd.Venta.CuentaVenta.Clave, vd.Venta.CuentaVenta.Nombre, ");
                    break;
                case 6:
                    groupField.Append("vd.Venta.Cliente.Id, vd.Venta.Cliente.Clave, vd.Venta.Cliente.Nombre, ");
                    break;
                case 7:
                    groupField.Append("vd.Venta.Vendedor.Id, vd.Venta.Vendedor.Clave, vd.Venta.Vendedor.Nombre, ");
                    break;
                case 8:
                    // For product line, the select columns come from
                    // ObtenerSelectLineaMayoAnalisisDia and are kept out of groupField. The group
                    // by uses vd.Articulo.Linea.Id through groupby2 instead.
                    groupField2.Append(ObtenerSelectLineaMayoAnalisisDia("Id") + ", " + ObtenerSelectLineaMayoAnalisisDia("Clave") + ", " + ObtenerSelectLineaMayoAnalisisDia("Nombre") + ", ");
                    groupby2.Append(", vd.Articulo.Linea.Id ");
                    break;
                case 9:
                    groupField.Append("vd.Venta.Cliente.Grupo.GrupoTipo.Id, vd.Venta.Cliente.Grupo.GrupoTipo.Clave, vd.Venta.Cliente.Grupo.GrupoTipo.Nombre, vd.Venta.Cliente.Grupo.Id, vd.Venta.Cliente.Grupo.Clave, vd.Venta.Cliente.Grupo.Nombre, ");
                    break;
            }
            // The article and its inventory account close the list, so each result row is one
            // article within the chosen group.
            groupField.Append("vd.Articulo.CuentaSAInventario.Id, vd.Articulo.CuentaSAInventario.Clave, vd.Articulo.CuentaSAInventario.Nombre, vd.Articulo.Id, vd.Articulo.Clave, vd.Articulo.Nombre ");
            #endregion

            // The column order is group fields, line fields, stock, quantity sum, pre-discount
            // subtotal sum, prorated discount sum, total sum and four constant zeros. Each row is
            // passed as an object array to ObtenerVentaProducto.
            sb.Append("SELECT " + groupField.ToString() + ", " + groupField2.ToString() + existenciaCalculada + ", SUM(vd.Cantidad1) as CantidadVendida, SUM(vd.Subtotal) as SubtotalAntesDescuento, SUM(vd.DescuentoGlobalProrrateado) as DescuentoGlobalProrrateado, SUM(vd.Total) as Total, 0, 0, 0, 0 FROM VentaDetalle as vd, ArticuloServicio as tblA ");

            #region Where

            // A non-blank StrWhere is appended as it is and followed by and, so it has to carry
            // its own where keyword. Otherwise the clause is opened here.
            if (rptParametros.StrWhere.Trim() != "")
            {
                sbwhere.Append(rptParametros.StrWhere + " and ");
            }
            else
            {
                sbwhere.Append(" where ");
            }

            // This joins the detail to its article and drops tickets whose TiquetFacturado flag is
            // true.
            sbwhere.Append("vd.Articulo.Id = tblA.Id and (vd.Venta.Serie is not null or vd.Venta.Serie is null) and (vd.Venta.TiquetFacturado is null or vd.Venta.TiquetFacturado = false) ");
            // The sale emission date range is compared as yyyyMMdd text, so both FechaInicio and
            // FechaFin days are included whatever their time part.
            sbwhere.Append(string.Format(" and ( convert(varchar,vd.Venta.HoraEmision,112)>='{0}' ", rptParametros.FechaInicio.ToString("yyyyMMdd")));
            sbwhere.Append(string.Format(" and convert(varchar,vd.Venta.HoraEmision,112)<='{0}' ) ", rptParametros.FechaFin.ToString("yyyyMMdd")));
            #endregion

            // The group by repeats groupField exactly, so every non-aggregate select column except
            // the line columns is grouped.
            groupby.Append("Group by " + groupField.ToString() + groupby2.ToString());
            // The group key columns are written while orderby still holds asc. The switch to desc
            // below affects only the measure and the article tie-breakers.
            sborderby.Append(" order by ");

            switch (rptParametros.OrdenadoPor)
            {
                case 1:
                    sborderby.Append(string.Format("{0} {1}, {2} {1}, ", "vd.Venta.Empresa.Clave", orderby, "vd.Venta.Sucursal.Clave"));
                    break;
                case 2:
                    sborderby.Append(string.Format("{0} {1}, ", "vd.Venta.TipoComprobanteVenta.Clave", orderby));
                    break;
                case 3:
                    sborderby.Append(string.Format("{0} {1}, ", "coalesce(vd.Venta.Serie,'')", orderby));
                    break;
                case 4:
                    sborderby.Append(string.Format("{0} {1}, ", "tblA.Categoria.Clave", orderby));
                    break;
                case 5:
                    sborderby.Append(string.Format("{0} {1}, ", "vd.Venta.CuentaVenta.Clave", orderby));
                    break;
                case 6:
                    sborderby.Append(string.Format("{0} {1}, ", "vd.Venta.Cliente.Clave", orderby));
                    break;
                case 7:
                    sborderby.Append(string.Format("{0} {1}, ", "vd.Venta.Vendedor.Clave", orderby));
                    break;
                case 8:
                    sborderby.Append(string.Format("{0} {1}, ", this.ObtenerSelectLineaMayoAnalisisDia("Clave"), orderby));
                    break;
                case 9:
                    sborderby.Append(string.Format("{0} {1}, {2} {1}, ", "vd.Venta.Cliente.Grupo.GrupoTipo.Clave", orderby, "vd.Venta.Cliente.Grupo.Clave"));
                    break;
            }
            // Only Orden 2 and 6 sort descending.
            if (rptParametros.Orden == 2 || rptParametros.Orden == 6)
            {
                orderby = "desc";
            }

            // Orden 1–4 sort by quantity sold. Higher values, including 9, sort by subtotal minus
            // prorated discount.
            var camposOrden = "SUM(vd.Cantidad1)";

            if (rptParametros.Orden > 4)
            {
                camposOrden = "SUM(vd.Subtotal-vd.DescuentoGlobalProrrateado)";
            }

            sborderby.Append(string.Format("{0} {1} ", camposOrden, orderby));

            // Orden 3 and 7 break ties by article key, and 4 and 8 by article name.
            if (rptParametros.Orden == 3 || rptParametros.Orden == 7)
            {
                sborderby.Append(string.Format(", {0} {1} ", "vd.Articulo.Clave", orderby));
            }
            if (rptParametros.Orden == 4 || rptParametros.Orden == 8)
            {
                sborderby.Append(string.Format(", {0} {1} ", "vd.Articulo.Nombre", orderby));
            }
            // The first query returns one aggregated row per group and article.
            var regresa = (ArrayList)FindObjectsByQuery(sb.ToString() + sbwhere.ToString() + groupby.ToString() + sborderby.ToString(), 1);
            var ventaProductoList = new List<VentaProducto>();
            foreach (object[] obj in regresa)
            {
                ventaProductoList.Add(ObtenerVentaProducto(obj, rptParametros));
            }

            // The second query inserts vd.Id into the group by ahead of the order by, so each sale
            // detail line becomes its own row. Its sums are therefore per-line values that are
            // matched back below.
            var regresa2 = (ArrayList)FindObjectsByQuery(sb.ToString() + sbwhere.ToString() + groupby.ToString() + ", vd.Id " + sborderby.ToString(), 1);
            var ventaProductoList2 = new List<VentaProducto>();
            foreach (object[] obj in regresa2)
            {
                ventaProductoList2.Add(ObtenerVentaProducto(obj, rptParametros));
            }

            // This flushes the NHibernate session for the database named by sm.currentDataBase
            // after both queries.
            NHibernateHelper.Instance.GetSessionFrom(sm.currentDataBase.ToString()).Flush();

            // Each aggregated row collects the detail rows with the same article and the same
            // grouping key. Only case 1 compares EmpresaId and SucursalId. The other cases compare
            // the article and the case's own key.
            foreach (var _item in ventaProductoList)
            {
                var importe = new List<VentaProducto>();
                switch (rptParametros.OrdenadoPor)
                {
                    case 1:
                        importe = ventaProductoList2.Where(f => f.ArticuloId == _item.ArticuloId && f.EmpresaId == _item.EmpresaId && f.SucursalId == _item.SucursalId).ToList();
                        break;
                    case 2:
                        importe = ventaProductoList2.Where(f => f.ArticuloId == _item.ArticuloId && f.TipoComprobanteId == _item.TipoComprobanteId).ToList();
                        break;
                    case 3:
                        importe = ventaProductoList2.Where(f => f.ArticuloId == _item.ArticuloId && f.Serie == _item.Serie).ToList();
                        break;
                    case 4:
                        importe = ventaProductoList2.Where(f => f.ArticuloId == _item.ArticuloId && f.CategoriaId == _item.CategoriaId).ToList();
                        break;
                    case 5:
                        importe = ventaProductoList2.Where(f => f.ArticuloId == _item.ArticuloId && f.CuentaVentaId == _item.CuentaVentaId).ToList();
                        break;
                    case 6:
                        importe = ventaProductoList2.Where(f => f.ArticuloId == _item.ArticuloId && f.ClienteId == _item.ClienteId).ToList();
                        break;
                    case 7:
                        importe = ventaProductoList2.Where(f => f.ArticuloId == _item.ArticuloId && f.VendedorId == _item.VendedorId).ToList();
                        break;
                    case 8:
                        importe = ventaProductoList2.Where(f => f.ArticuloId == _item.ArticuloId && f.LineaId == _item.LineaId).ToList();
                        break;
                    case 9:
                        importe = ventaProductoList2.Where(f => f.ArticuloId == _item.ArticuloId && f.GrupoTipoClienteId == _item.GrupoTipoClienteId && f.GrupoClienteId == _item.GrupoClienteId).ToList();
                        break;
                    case 10:
                        importe = ventaProductoList2.Where(f => f.ArticuloId == _item.ArticuloId).ToList();
                        break;
                }
                // If no detail row matches, which includes any OrdenadoPor outside 1–10, the
                // aggregated quantity and subtotal are kept. Otherwise both start at zero and are
                // rebuilt from the lines.
                decimal subtotal = importe.Count == 0 ? _item.SubtotalAntesDescuento : 0;
                decimal cantidad = importe.Count == 0 ? _item.CantidadVendida : 0;
                foreach (VentaProducto importeItem in importe)
                {
                    cantidad = cantidad + importeItem.CantidadVendida;
                    // A non-zero discount moves the line subtotal toward zero by the discount's
                    // absolute value. For example, 100 with 10 or -10 gives 90, and -100 with 10
                    // or -10 gives -90. A zero subtotal goes to the non-negative branch and
                    // becomes minus the absolute discount.
                    if (importeItem.DescuentoGlobalProrrateado != 0)
                    {
                        if (importeItem.SubtotalAntesDescuento < 0)
                        {
                            subtotal = subtotal + (importeItem.DescuentoGlobalProrrateado < 0 ? importeItem.SubtotalAntesDescuento - importeItem.DescuentoGlobalProrrateado : importeItem.SubtotalAntesDescuento + importeItem.DescuentoGlobalProrrateado);
                        }
                        else
                        {
                            subtotal = subtotal + (importeItem.DescuentoGlobalProrrateado > 0 ? importeItem.SubtotalAntesDescuento - importeItem.DescuentoGlobalProrrateado : importeItem.SubtotalAntesDescuento + importeItem.DescuentoGlobalProrrateado);
                        }
                    }
                    else
                    {
                        subtotal = subtotal + importeItem.SubtotalAntesDescuento;
                    }
                }
                // Importe becomes the net amount, and CantidadVendida is overwritten with the
                // summed line quantities.
                _item.Importe = subtotal;
                _item.CantidadVendida = cantidad;
            }
            var result = new List<VentaProducto>();
            // Orden 9 swaps the sold list for articles with no matching sale. This runs only when
            // the first query returned at least one row.
            if (rptParametros.Orden == 9 && ventaProductoList.Count > 0)
            {
                // The subquery reuses the full where clause, so an article counts as sold only if
                // it has a detail line matching the same filters and date range.
                var subquery = new StringBuilder(@"Select vd.Articulo.Id FROM VentaDetalle as vd, ArticuloServicio as tblA " + sbwhere.ToString());
                var sEmpresa = "";
                var sSucursal = "";
                var sCategoriaArticulo = "";
                var sTipoArticulo = "";
                // Empresa, Sucursal, CategoriaArticulo and TipoArticulo are placed verbatim inside
                // in (...), so they must already be comma-separated clave lists in HQL syntax. A
                // null or empty value skips its filter.
                if (!string.IsNullOrEmpty(rptParametros.Empresa))
                {
                    sEmpresa = " and ac.IdEmpresa in ( select emp.Id from Empresa as emp where emp.Clave in (" + rptParametros.Empresa + ") ) ";
                }
                if (!string.IsNullOrEmpty(rptParametros.Sucursal))
                {
                    sSucursal = " and ac.IdSucursal in (select suc.Id from Sucursal as suc where suc.Clave in (" + rptParametros.Sucursal + ") ) ";
                }
                if (!string.IsNullOrEmpty(rptParametros.CategoriaArticulo))
                {
                    sCategoriaArticulo = " and tblA.Categoria.Clave in (" + rptParametros.CategoriaArticulo + ") ";
                }
                if (!string.IsNullOrEmpty(rptParametros.TipoArticulo))
                {
                    sTipoArticulo = " and tblA.TipoArticulo.Clave in (" + rptParametros.TipoArticulo + ") ";
                }
                // Stock here is cargo minus abono for the article across ArticuloCosteo, limited
                // only by the empresa and sucursal filters. It has no date or cancellation
                // condition, and it is coalesced to 0. Empresa and sucursal come from the article
                // itself.
                sb = new StringBuilder(@"Select tblA.Empresa.Id, tblA.Empresa.Clave, tblA.Empresa.Nombre, tblA.Sucursal.Id, tblA.Sucursal.Clave, tblA.Sucursal.Nombre, tblA.CuentaSAInventario.Id, tblA.CuentaSAInventario.Clave, tblA.CuentaSAInventario.Nombre, tblA.Categoria.Id, tblA.Categoria.Clave, tblA.Categoria.Nombre, tblA.Id, tblA.Clave, tblA.Nombre, (select coalesce((sum(ac.CantidadCargo)-sum(ac.CantidadAbono)),0) from ArticuloCosteo as ac where ac.Articulo.Id = tblA.Id " + sEmpresa + sSucursal + ") as existencia FROM ArticuloServicio as tblA where tblA.Id not in (" + subquery.ToString() + ") " + sCategoriaArticulo + sTipoArticulo);

                // Each unsold row is mapped by ObtenerVentaProductoNoVendido.
                regresa = (ArrayList)FindObjectsByQuery(sb.ToString(), 1);
                var ventaProductoListNo = new List<VentaProducto>();
                foreach (object[] obj in regresa)
                {
                    ventaProductoListNo.Add(ObtenerVentaProductoNoVendido(obj));
                }

                // Only unsold articles with positive stock are kept, ordered by category key.
                ventaProductoList = ventaProductoListNo.Where(f => f.Existencia > 0).OrderBy(f => f.CategoriaClave).ToList();
            }
            // The in-memory sort mirrors the HQL order: the grouping key ascending first, then the
            // measure chosen by Orden.
            var orderByFields = new List<string>();
            switch (rptParametros.OrdenadoPor)
            {
                case 1:
                    orderByFields.Add("EmpresaClave asc");
                    orderByFields.Add("SucursalClave asc" + orderby);
                    break;
                case 2:
                    orderByFields.Add("TipoComprobanteClave asc");
                    break;
                case 3:
                    orderByFields.Add("Serie asc");
                    break;
                case 4:
                    orderByFields.Add("CategoriaClave asc");
                    break;
                case 5:
                    orderByFields.Add("CuentaVentaClave asc");
                    break;
                case 6:
                    orderByFields.Add("ClienteClave asc");
                    break;
                case 7:
                    orderByFields.Add("VendedorClave asc");
                    break;
                case 8:
                    orderByFields.Add("LineaClave asc");
                    break;
                case 9:
                    orderByFields.Add("GrupoTipoClienteClave asc");
                    orderByFields.Add("GrupoClienteClave asc");
                    break;
            }
            // Orden 1/2 and 5/6 sort by the measure ascending or descending. Orden 3/4 and 7/8
            // sort the measure ascending and then article key or name ascending. Orden 9 adds no
            // field.
            switch (rptParametros.Orden)
            {
                case 1:
                case 2:
                    orderByFields.Add("CantidadVendida " + (rptParametros.Orden == 1 ? "asc" : "desc"));
                    break;
                case 3:
                case 4:
                    orderByFields.Add("CantidadVendida asc");
                    orderByFields.Add((rptParametros.Orden == 3 ? "ArticuloClave" : "ArticuloNombre") + " asc");
                    break;
                case 5:
                case 6:
                    orderByFields.Add("Importe " + (rptParametros.Orden == 5 ? "asc" : "desc"));
                    break;
                case 7:
                case 8:
                    orderByFields.Add("Importe asc");
                    orderByFields.Add((rptParametros.Orden == 7 ? "ArticuloClave" : "ArticuloNombre") + " asc");
                    break;
            }
            // The fields are joined into text such as "VendedorClave asc,Importe desc" and passed
            // to a string-based OrderBy overload. This re-sorts on the recomputed Importe and
            // CantidadVendida, which the SQL order did not use.
            ventaProductoList = ventaProductoList.OrderBy(string.Join(",", orderByFields.ToArray())).ToList();

            // A positive ArticulosIncluir limits the rows per group, except for Orden 9. Rows
            // whose recomputed quantity is zero or negative are dropped first.
            if (rptParametros.ArticulosIncluir > 0 && rptParametros.Orden != 9)
            {
                ventaProductoList = ventaProductoList.Where(f => f.CantidadVendida > 0).ToList();

                // Groups follow the order in which their key first appears in the sorted list.
                // Each group is re-sorted with the same fields and cut to ArticulosIncluir rows.
                // With 5 and three vendors, up to 15 rows come back, 5 per vendor. An OrdenadoPor
                // outside 1–10 leaves result empty.
                switch (rptParametros.OrdenadoPor)
                {
                    // This case groups by SucursalId alone, so branches from different empresas
                    // that share an Id fall into one group.
                    case 1:
                        {
                            var sucursales = ventaProductoList.Select(s => s.SucursalId).Distinct().ToList();
                            foreach (var suc in sucursales)
                            {
                                var lst = ventaProductoList.Where(f => f.SucursalId == suc).OrderBy(string.Join(",", orderByFields.ToArray())).Take(rptParametros.ArticulosIncluir).ToList();
                                result.AddRange(lst);
                            }
                        }
                        break;
                    case 2:
                        {
                            var sucursales = ventaProductoList.Select(s => s.TipoComprobanteId).Distinct().ToList();
                            foreach (var tc in sucursales)
                            {
                                var lst = ventaProductoList.Where(f => f.TipoComprobanteId == tc).OrderBy(string.Join(",", orderByFields.ToArray())).Take(rptParametros.ArticulosIncluir).ToList();
                                result.AddRange(lst);
                            }
                        }
                        break;
                    case 3:
                        {
                            var sucursales = ventaProductoList.Select(s => s.Serie).Distinct().ToList();
                            foreach (var ser in sucursales)
                            {
                                var lst = ventaProductoList.Where(f => f.Serie == ser).OrderBy(string.Join(",", orderByFields.ToArray())).Take(rptParametros.ArticulosIncluir).ToList();
                                result.AddRange(lst);
                            }
                        }
                        break;
                    case 4:
                        {
                            var sucursales = ventaProductoList.Select(s => s.CategoriaId).Distinct().ToList();
                            foreach (var c in sucursales)
                            {
                                var lst = ventaProductoList.Where(f => f.CategoriaId == c).OrderBy(string.Join(",", orderByFields.ToArray())).Take(rptParametros.ArticulosIncluir).ToList();
                                result.AddRange(lst);
                            }
                        }
                        break;
                    case 5:
                        {
                            var sucursales = ventaProductoList.Select(s => s.CuentaVentaId).Distinct().ToList();
                            foreach (var cv in sucursales)
                            {
                                var lst = ventaProductoList.Where(f => f.CuentaVentaId == cv).OrderBy(string.Join(",", orderByFields.ToArray())).Take(rptParametros.ArticulosIncluir).ToList();
                                result.AddRange(lst);
                            }
                        }
                        break;
                    case 6:
                        {
                            var sucursales = ventaProductoList.Select(s => s.ClienteId).Distinct().ToList();
                            foreach (var c in sucursales)
                            {
                                var lst = ventaProductoList.Where(f => f.ClienteId == c).OrderBy(string.Join(",", orderByFields.ToArray())).Take(rptParametros.ArticulosIncluir).ToList();
                                result.AddRange(lst);
                            }
                        }
                        break;
                    case 7:
                        {
                            var sucursales = ventaProductoList.Select(s => s.VendedorId).Distinct().ToList();
                            foreach (var v in sucursales)
                            {
                                var lst = ventaProductoList.Where(f => f.VendedorId == v).OrderBy(string.Join(",", orderByFields.ToArray())).Take(rptParametros.ArticulosIncluir).ToList();
                                result.AddRange(lst);
                            }
                        }
                        break;
                    case 8:
                        {
                            var sucursales = ventaProductoList.Select(s => s.LineaId).Distinct().ToList();
                            foreach (var l in sucursales)
                            {
                                var lst = ventaProductoList.Where(f => f.LineaId == l).OrderBy(string.Join(",", orderByFields.ToArray())).Take(rptParametros.ArticulosIncluir).ToList();
                                result.AddRange(lst);
                            }
                        }
                        break;
                    // This case groups by GrupoClienteId alone, without GrupoTipoClienteId.
                    case 9:
                        {
                            var sucursales = ventaProductoList.Select(s => s.GrupoClienteId).Distinct().ToList();
                            foreach (var c in sucursales)
                            {
                                var lst = ventaProductoList.Where(f => f.GrupoClienteId == c).OrderBy(string.Join(",", orderByFields.ToArray())).Take(rptParametros.ArticulosIncluir).ToList();
                                result.AddRange(lst);
                            }
                        }
                        break;
                    // With no grouping, the first ArticulosIncluir rows of the whole sorted list
                    // are kept.
                    case 10:
                        result = ventaProductoList.Take(rptParametros.ArticulosIncluir).ToList();
                        break;
                }


            }
            else
            {
                // With no limit, or for Orden 9, the whole sorted list is returned. For Orden 9
                // that is the unsold articles with stock.
                result = ventaProductoList;
            }

            return result;
        }
    }
}
