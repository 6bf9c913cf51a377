/*
 * Produces yearly sales reports from the sales detail tables, returned as month-by-month figures.
 * ObtenerVentasAnualesCategoria runs one grouped SQL query and folds its rows into one record per
 * category, or per branch and category, with a field per month.
 * ObtenerVentasComparativoAnualCategoria runs a chosen annual report once per year and turns both
 * results into one row per name and month. ObtenerVentasAnualesAcumuladas runs the same query
 * template for each of two years and merges the monthly totals by month number. All three build
 * SQL by splicing caller-supplied filter text into format templates and read the results as
 * DataTables.
 */
#region Librerías
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using VelleLio.Base.Utils;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Type;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using System.Data;
using HtmlAgilityPack;
using System.Xml.Serialization;
using System.Xml.Schema;
using VelleLio.Base.View;
#endregion
namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosVenta : ServiciosBarraBotones<Venta, long>, IServiciosVenta
    {
        #region VENTAS POR CATEGORIA ANUAL

        /// <summary>
        /// Ventas de Anual Categorias
        /// </summary>
        /// <param name="where">Filtro</param>
        /// <param name="ordenado">Tipo de odenado. 1:SUCURSAL - CATEGORIA  2:CATEGORIA</param>
        /// <returns>IList<VentaVendedorAnual></returns>
        public IList<VentaVendedorAnual> ObtenerVentasAnualesCategoria(string where, int ordenado, Boolean miles, string excluir)
        {
            // Builds the category report: each result row's amount goes into the month field of a
            // VentaVendedorAnual record, and the list stays empty when the query yields no
            // DataTable.
            IList<VentaVendedorAnual> ventas = new List<VentaVendedorAnual>();
            // Resolves the database service from the Spring context; the "as" cast gives null if
            // the object is of another type, and the query call below would then throw.
            var ctx = Spring.Context.Support.ContextRegistry.GetContext();
            var servicios = ctx.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;
            string where2 = where;
            where = where.Replace("where", " and ");
            // Copies the filter and gives each known alias a "2" suffix, so "where suc.id = 3"
            // becomes " suc2.id = 3".
            where2 = where2.Replace("where", "").Replace("emp.", "emp2.").Replace("suc.", "suc2.").Replace("dv.", "dv2.").Replace("cv.", "cv2.").Replace("cli.", "cli2.").Replace("cat.", "cat2.").Replace("ven.", "ven2.").Replace("art.", "art2.");
            // Branch-and-category template. Result columns by position: 0 suc.id, 1 suc.clave, 2
            // suc.nombre, 3 cat.id, 4 cat.nombre, 5 mes, 6 anio, 7 amount. The amount is subtotal
            // minus prorated global discount plus credit-note subtotal.
            string sql = @"select distinct suc.id, suc.clave, suc.nombre, cat.id, cat.nombre, doc.mes, doc.anio, sum((det.subtotal - det.descuentoGlobalProrrateado) + det.subtotalNotaCredito) {2} as subotalVENTA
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
                                      where art.esAnticipo = 0
                                      {0} {3}
	                                    group by suc.id, suc.clave, suc.nombre, cat.id, cat.nombre, doc.mes, doc.anio  order by doc.mes, doc.anio, suc.clave, suc.nombre, cat.nombre asc";
            // Slot {0} takes the converted filter, {2} takes " / 1000 " when miles is true, and
            // {3} takes the exclusion list verbatim inside "not in(...)". With excluir "10,20" the
            // query gains " and cli.clave not in(10,20)".
            sql = string.Format(sql, where, string.IsNullOrEmpty(where2) ? "" : "and " + where2, miles ? " / 1000 " : "", string.IsNullOrEmpty(excluir) ? "" : " and cli.clave not in(" + excluir + ")");
            // Ordering 2 swaps in a category-only template whose columns are 0 cat.id, 1
            // cat.nombre, 2 mes, 3 anio, 4 amount. The row reading below switches on the same
            // value to match these positions.
            if (ordenado == 2)
                sql = @"select distinct cat.id, cat.nombre, doc.mes, doc.anio, sum((det.subtotal - det.descuentoGlobalProrrateado) + det.subtotalNotaCredito) {2} as subotalVENTA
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
                                      where art.esAnticipo = 0
                                      {0} {3}
	                                    group by cat.id, cat.nombre, doc.mes, doc.anio  order by doc.mes, doc.anio, cat.nombre asc";
            // Fills the template that is now current, so for ordering 2 the earlier formatting is
            // simply overwritten.
            sql = string.Format(sql, where, string.IsNullOrEmpty(where2) ? "" : "and " + where2, miles ? " / 1000 " : "", string.IsNullOrEmpty(excluir) ? "" : " and cli.clave not in(" + excluir + ")");
            DataTable dt = servicios.ObtenerDataTable(sm.cadenaConexion, sql);

            // A null table skips all the folding, and the empty list is returned at the end.
            if (dt != null)
            {
                int idSucursal;
                int claveSucursal;
                string nombreCategoria = "";
                string nombreSucursal = "";
                int mes;
                int anio;
                decimal importe = 0;
                bool encontrado = false;
                foreach (DataRow r in dt.Rows)
                {
                    // Reset for each row; tells whether a record for this row's key already
                    // exists.
                    encontrado = false;
                    // Ordering 2 keys records by category name alone. Every other value uses the
                    // branch-and-category layout.
                    if (ordenado == 2)
                    {
                        // Reads by position using the category-only layout, so r[0] here is
                        // cat.id.
                        idSucursal = (int)r[0];
                        nombreCategoria = r[1].ToString();
                        mes = (int)r[2];
                        // The year is read but plays no part in the key, so rows for the same
                        // month in different years add into one field.
                        anio = (int)r[3];
                        // These casts unbox, so the columns must be exactly int and decimal. A
                        // DBNull value throws InvalidCastException.
                        importe = (decimal)r[4];
                        // Matches on the name only, so two categories with the same name share one
                        // record.
                        encontrado = ventas.Where(P => P.NombreVendedor == nombreCategoria).Count() == 0 ? false : true;
                        if (!encontrado)
                        {
                            // NombreVendedor carries the category name, so the record type built
                            // for seller reports can hold category rows.
                            VentaVendedorAnual ventacategoria = new VentaVendedorAnual() { NombreVendedor = nombreCategoria };
                            // The first row for a key goes through AgregarImporteMes, and the
                            // record it returns is the one stored.
                            ventacategoria = AgregarImporteMes(ventacategoria, mes, importe);
                            ventas.Add(ventacategoria);
                        }
                        else
                        {
                            // Later rows for a known key are added onto the existing record's
                            // month field.
                            foreach (VentaVendedorAnual vca in ventas)
                            {
                                if (vca.NombreVendedor == nombreCategoria)
                                {
                                    // Months 1 to 12 pick a field. Any other value matches no
                                    // case, and the amount is dropped.
                                    switch (mes)
                                    {
                                        case 1:
                                            vca.Enero += importe;
                                            break;
                                        case 2:
                                            vca.Febrero += importe;
                                            break;
                                        case 3:
                                            vca.Marzo += importe;
                                            break;
                                        case 4:
                                            vca.Abril += importe;
                                            break;
                                        case 5:
                                            vca.Mayo += importe;
                                            break;
                                        case 6:
                                            vca.Junio += importe;
                                            break;
                                        case 7:
                                            vca.Julio += importe;
                                            break;
                                        case 8:
                                            vca.Agosto += importe;
                                            break;
                                        case 9:
                                            vca.Septiembre += importe;
                                            break;
                                        case 10:
                                            vca.Octubre += importe;
                                            break;
                                        case 11:
                                            vca.Noviembre += importe;
                                            break;
                                        case 12:
                                            vca.Diciembre += importe;
                                            break;
                                    }
                                    // Stops at the first matching record; without it the loop
                                    // would keep scanning, though the key check above allows only
                                    // one match.
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Default layout: the columns are read at positions 0 to 7 of the
                        // branch-and-category query.
                        idSucursal = (int)r[0];
                        // suc.clave must be an int column for this unboxing. It is compared and
                        // stored below as a string.
                        claveSucursal = (int)r[1];
                        nombreSucursal = r[2].ToString();
                        idSucursal = (int)r[3];
                        nombreCategoria = r[4].ToString();
                        mes = (int)r[5];
                        anio = (int)r[6];
                        importe = (decimal)r[7];
                        // Key is category name plus branch key, so category "A" in branch 1 and in
                        // branch 2 become separate records.
                        encontrado = ventas.Where(P => P.NombreVendedor == nombreCategoria && P.SucursalClave == claveSucursal.ToString()).Count() == 0 ? false : true;
                        if (!encontrado)
                        {
                            // A new record also keeps the branch key and name, which drive the
                            // ordering-1 sort below.
                            VentaVendedorAnual ventacategoria = new VentaVendedorAnual() { NombreVendedor = nombreCategoria, SucursalClave = claveSucursal.ToString(), SucursalNombre = nombreSucursal };
                            ventacategoria = AgregarImporteMes(ventacategoria, mes, importe);
                            ventas.Add(ventacategoria);
                        }
                        else
                        {
                            foreach (VentaVendedorAnual vca in ventas)
                            {
                                // Same composite key as the existence check, so the update lands
                                // on the record that check found.
                                if (vca.NombreVendedor == nombreCategoria && vca.SucursalClave == claveSucursal.ToString())
                                {
                                    switch (mes)
                                    {
                                        case 1:
                                            vca.Enero += importe;
                                            break;
                                        case 2:
                                            vca.Febrero += importe;
                                            break;
                                        case 3:
                                            vca.Marzo += importe;
                                            break;
                                        case 4:
                                            vca.Abril += importe;
                                            break;
                                        case 5:
                                            vca.Mayo += importe;
                                            break;
                                        case 6:
                                            vca.Junio += importe;
                                            break;
                                        case 7:
                                            vca.Julio += importe;
                                            break;
                                        case 8:
                                            vca.Agosto += importe;
                                            break;
                                        case 9:
                                            vca.Septiembre += importe;
                                            break;
                                        case 10:
                                            vca.Octubre += importe;
                                            break;
                                        case 11:
                                            vca.Noviembre += importe;
                                            break;
                                        case 12:
                                            vca.Diciembre += importe;
                                            break;
                                    }
                                    // Leaves the scan once the matching record has been updated.
                                    break;
                                }
                            }
                        }
                    }
                }

                // Ordering 1 groups records by branch key (string order, so "10" sorts before "2")
                // and puts the largest General first within each branch. Other orderings sort only
                // by General, descending.
                if (ordenado == 1)
                    ventas = ventas.OrderBy(P => P.SucursalClave).ThenByDescending(P => P.General).Cast<VentaVendedorAnual>().ToList();
                else
                    ventas = ventas.OrderByDescending(P => P.General).Cast<VentaVendedorAnual>().ToList();

                // Records whose General is zero are dropped. This happens only on the path where a
                // table came back.
                IList<VentaVendedorAnual> ventassinceros = ventas.Where(P => P.General != 0).Cast<VentaVendedorAnual>().ToList();
                return ventassinceros;
            }
            return ventas;
        }
        #endregion

        #region Ventas anuales acumuladas x categorias
        /// <summary>
        /// Obtener ventas acumuladas en comparativo mensual 
        /// </summary>
        /// <param name="where">Filtro</param>
        /// <param name="anio1">Primer año</param>
        /// <param name="anio2">Segundo año</param>
        /// <param name="tipo">Tipo</param>
        /// <returns></returns>
        public IList<VentaAcumuladaMensualDetalle> ObtenerVentasComparativoAnualCategoria(string where, int anio1, int anio2, int tipo, string excluir)
        {
            // Runs the annual report picked by tipo once for each year and spreads every record
            // over twelve monthly rows. The rows come back in thousands, with months that have no
            // sales left out.
            IList<VentaVendedorAnual> ventasAnio1 = new List<VentaVendedorAnual>();
            IList<VentaVendedorAnual> ventasAnio2 = new List<VentaVendedorAnual>();
            where = where + " and (doc.anio = " + anio1 + ")";
            // The annual methods expect the filter to start with "where", so a filter without it
            // gets one.
            if (where.IndexOf("where") == -1)
            {
                where = " where " + where;
            }

            // tipo selects the report: 1 category, 2 seller, 3 branch, 5 customer type, 6 sales
            // account, 7 major line. Any other value leaves both lists empty, and the result is
            // empty.
            if (tipo == 1)
            {
                // Always asks for ordering 2 and full units (miles false); the division by 1000
                // happens once, further down.
                ventasAnio1 = this.ObtenerVentasAnualesCategoria(where, 2, false, excluir);
            }
            else if (tipo == 2)
            {
                ventasAnio1 = this.ObtenerVentasAnualesVendedor(where, 2, false, excluir);
            }
            else if (tipo == 3)
            {
                ventasAnio1 = this.ObtenerVentasAnualesSucursal(where, 2, false, excluir);
            }
            else if (tipo == 5)
            {
                ventasAnio1 = this.ObtenerVentasAnualesTipoCliente(where, 2, false, excluir);
            }
            else if (tipo == 6)
            {
                ventasAnio1 = this.ObtenerVentasAnualesCuentaDeVenta(where, 2, false, excluir);
            }
            else if (tipo == 7)
            {
                ventasAnio1 = this.ObtenerVentasAnualesLineaMayor(where, 2, false, excluir);
            }

            where = where.Replace(" and (doc.anio = " + anio1 + ")", " and doc.anio = " + anio2);

            // The year clause was just rewritten in place, so "... and (doc.anio = 2023)" now
            // reads "... and doc.anio = 2024" and the same report runs for the second year.
            if (tipo == 1)
            {
                ventasAnio2 = this.ObtenerVentasAnualesCategoria(where, 2, false, excluir);
            }
            else if (tipo == 2)
            {
                ventasAnio2 = this.ObtenerVentasAnualesVendedor(where, 2, false, excluir);
            }
            else if (tipo == 3)
            {
                ventasAnio2 = this.ObtenerVentasAnualesSucursal(where, 2, false, excluir);
            }
            else if (tipo == 5)
            {
                ventasAnio2 = this.ObtenerVentasAnualesTipoCliente(where, 2, false, excluir);
            }
            else if (tipo == 6)
            {
                ventasAnio2 = this.ObtenerVentasAnualesCuentaDeVenta(where, 2, false, excluir);
            }
            else if (tipo == 7)
            {
                ventasAnio2 = this.ObtenerVentasAnualesLineaMayor(where, 2, false, excluir);
            }

            // Flat result: one row per record and month, holding a figure for only one of the two
            // years.
            IList<VentaAcumuladaMensualDetalle> ventas = new List<VentaAcumuladaMensualDetalle>();
            // Every first-year record yields twelve rows, one per month, with VentasAnio1 set from
            // the matching month field.
            foreach (VentaVendedorAnual vva in ventasAnio1)
            {
                for (int i = 1; i <= 12; i++)
                {
                    // NombreCategoria takes NombreVendedor, which holds whichever name the chosen
                    // report put there: category, seller, branch and so on.
                    VentaAcumuladaMensualDetalle vam = new VentaAcumuladaMensualDetalle() { Anio1 = anio1, Anio2 = anio2, NombreCategoria = vva.NombreVendedor };
                    switch (i)
                    {
                        case 1:
                            vam.Mes = "ENERO";
                            vam.VentasAnio1 += vva.Enero;
                            break;
                        case 2:
                            vam.Mes = "FEBRERO";
                            vam.VentasAnio1 += vva.Febrero;
                            break;
                        case 3:
                            vam.Mes = "MARZO";
                            vam.VentasAnio1 += vva.Marzo;
                            break;
                        case 4:
                            vam.Mes = "ABRIL";
                            vam.VentasAnio1 += vva.Abril;
                            break;
                        case 5:
                            vam.Mes = "MAYO";
                            vam.VentasAnio1 += vva.Mayo;
                            break;
                        case 6:
                            vam.Mes = "JUNIO";
                            vam.VentasAnio1 += vva.Junio;
                            break;
                        case 7:
                            vam.Mes = "JULIO";
                            vam.VentasAnio1 += vva.Julio;
                            break;
                        case 8:
                            vam.Mes = "AGOSTO";
                            vam.VentasAnio1 += vva.Agosto;
                            break;
                        case 9:
                            vam.Mes = "SEPTIEMBRE";
                            vam.VentasAnio1 += vva.Septiembre;
                            break;
                        case 10:
                            vam.Mes = "OCTUBRE";
                            vam.VentasAnio1 += vva.Octubre;
                            break;
                        case 11:
                            vam.Mes = "NOVIEMBRE";
                            vam.VentasAnio1 += vva.Noviembre;
                            break;
                        case 12:
                            vam.Mes = "DICIEMBRE";
                            vam.VentasAnio1 += vva.Diciembre;
                            break;
                    }
                    // All twelve rows are added, even zero months; the filter further down removes
                    // rows with nothing in either year.
                    ventas.Add(vam);
                }
            }

            bool encontrado = false;
            // Second-year records get their own twelve rows with VentasAnio2 set. A name and month
            // with sales in both years therefore shows up as two rows, one per year.
            foreach (VentaVendedorAnual vva in ventasAnio2)
            {
                encontrado = ventas.Where(P => P.NombreCategoria == vva.NombreVendedor).Count() > 0;
                for (int i = 1; i <= 12; i++)
                {
                    VentaAcumuladaMensualDetalle vam = new VentaAcumuladaMensualDetalle() { Anio1 = anio1, Anio2 = anio2, NombreCategoria = vva.NombreVendedor };
                    switch (i)
                    {
                        case 1:
                            vam.Mes = "ENERO";
                            vam.VentasAnio2 += vva.Enero;
                            break;
                        case 2:
                            vam.Mes = "FEBRERO";
                            vam.VentasAnio2 += vva.Febrero;
                            break;
                        case 3:
                            vam.Mes = "MARZO";
                            vam.VentasAnio2 += vva.Marzo;
                            break;
                        case 4:
                            vam.Mes = "ABRIL";
                            vam.VentasAnio2 += vva.Abril;
                            break;
                        case 5:
                            vam.Mes = "MAYO";
                            vam.VentasAnio2 += vva.Mayo;
                            break;
                        case 6:
                            vam.Mes = "JUNIO";
                            vam.VentasAnio2 += vva.Junio;
                            break;
                        case 7:
                            vam.Mes = "JULIO";
                            vam.VentasAnio2 += vva.Julio;
                            break;
                        case 8:
                            vam.Mes = "AGOSTO";
                            vam.VentasAnio2 += vva.Agosto;
                            break;
                        case 9:
                            vam.Mes = "SEPTIEMBRE";
                            vam.VentasAnio2 += vva.Septiembre;
                            break;
                        case 10:
                            vam.Mes = "OCTUBRE";
                            vam.VentasAnio2 += vva.Octubre;
                            break;
                        case 11:
                            vam.Mes = "NOVIEMBRE";
                            vam.VentasAnio2 += vva.Noviembre;
                            break;
                        case 12:
                            vam.Mes = "DICIEMBRE";
                            vam.VentasAnio2 += vva.Diciembre;
                            break;
                    }
                    ventas.Add(vam);
                }
            }

            // Converts both figures to thousands: 1,500,000 becomes 1,500.
            foreach (VentaAcumuladaMensualDetalle vam in ventas)
            {
                vam.VentasAnio1 = vam.VentasAnio1 / 1000;
                vam.VentasAnio2 = vam.VentasAnio2 / 1000;
            }

            // Keeps only rows with a nonzero figure in at least one year.
            ventas = ventas.Where(P => P.VentasAnio1 != 0 || P.VentasAnio2 != 0).Cast<VentaAcumuladaMensualDetalle>().ToList();
            // Sorts by NumeroMes and then name. This method sets only Mes, so the month order
            // depends on how VentaAcumuladaMensualDetalle supplies NumeroMes.
            ventas = ventas.OrderBy(P => P.NumeroMes).ThenBy(P => P.NombreCategoria).Cast<VentaAcumuladaMensualDetalle>().ToList();
            return ventas;
        }
        #endregion
        #region VENTAS ACUMULADAS ANUALES
        /// <summary>
        /// Obtiene las ventas mensuales de dos años
        /// </summary>
        /// <param name="where">Filtro</param>
        /// <param name="anio1">Año anterior a consultar.</param>
        /// <param name="anio2">Año actual a consultar.</param>
        /// <param name="excluir">Claves de clientes a excluir.</param>
        /// <returns></returns>
        public IList<VentaAcumuladaMensual> ObtenerVentasAnualesAcumuladas(string where, int anio1, int anio2, string excluir)
        {
            // Returns at most one row per month number, with the first year's total in Anio1, the
            // second year's in Anio2, and their difference in money and percent.
            IList<VentaAcumuladaMensual> ventas = new List<VentaAcumuladaMensual>();
            // Resolves the database service the same way as the category report.
            var ctx = Spring.Context.Support.ContextRegistry.GetContext();
            var servicios = ctx.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;
            string where2 = where;
            // Alias-suffixed copy of the filter, built in the same way as in the category report.
            where2 = where2.Replace("where", "").Replace("emp.", "emp2.").Replace("suc.", "suc2.").Replace("dv.", "dv2.").Replace("cv.", "cv2.").Replace("cli.", "cli2.").Replace("cat.", "cat2.").Replace("ven.", "ven2.").Replace("art.", "art2.");
            // One row per month of one year. The amount is subtotal plus credit-note subtotal,
            // without the prorated discount the category report subtracts. It is divided by 1000
            // and rounded to 2 decimals, so a sum of 1,234,567.89 comes back as 1234.57.
            string sql = @"  select doc.anio, doc.mes, ROUND(sum(det.subtotal + det.subtotalNotaCredito)/1000,2)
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
                                                                           where art.esAnticipo = 0 and doc.anio = {2} {0} {3}
                                                                          group by doc.anio, doc.mes";
            // string.Format returns a new string, so the untouched template is kept to be filled
            // again for the second year.
            string sqlOriginal = sql;
            // The filter goes in after " and " with no "where" removed, so it must be a bare
            // condition such as "suc.id = 3". Slot {2} takes the year and {3} the client exclusion
            // list.
            sql = string.Format(sql, string.IsNullOrEmpty(where) ? "" : " and " + where, string.IsNullOrEmpty(where2) ? "" : "and " + where2, anio1, string.IsNullOrEmpty(excluir) ? "" : " and cli.clave not in(" + excluir + ")", string.IsNullOrEmpty(excluir) ? "" : " and cli2.clave not in(" + excluir + ")");
            //Año anterior
            DataTable dt = servicios.ObtenerDataTable(sm.cadenaConexion, sql);
            // No table for the first year just leaves the list empty, and the second year is still
            // queried.
            if (dt != null)
            {
                // The query groups by year and month for one fixed year, so each month appears at
                // most once and gets its own entry.
                foreach (DataRow r in dt.Rows)
                {
                    ventas.Add(new VentaAcumuladaMensual() { NumeroMes = (int)r[1], Mes = VelleLio.Base.Utils.Tools.ObtenerMesNombre((int)r[1], true), Anio1 = (decimal)r[2] });
                }
            }
            // Refills the saved template with the second year, keeping every other argument the
            // same.
            sql = sqlOriginal;
            sql = string.Format(sql, string.IsNullOrEmpty(where) ? "" : " and " + where, string.IsNullOrEmpty(where2) ? "" : "and " + where2, anio2, string.IsNullOrEmpty(excluir) ? "" : " and cli.clave not in(" + excluir + ")", string.IsNullOrEmpty(excluir) ? "" : " and cli2.clave not in(" + excluir + ")");
            //Actual
            dt = servicios.ObtenerDataTable(sm.cadenaConexion, sql);
            if (dt != null)
            {
                foreach (DataRow r in dt.Rows)
                {
                    int numeroMes = (int)r[1];
                    // Merges by month number. A month with sales only in the second year gets a
                    // new entry, and its Anio1 keeps the class default.
                    VentaAcumuladaMensual venta = ventas.FirstOrDefault(v => v.NumeroMes == numeroMes);
                    if (venta == null)
                    {
                        venta = new VentaAcumuladaMensual() { NumeroMes = numeroMes, Mes = VelleLio.Base.Utils.Tools.ObtenerMesNombre(numeroMes, true) };
                        ventas.Add(venta);
                    }
                    // Sets, rather than adds, the second-year total, since each month appears once
                    // in this result.
                    venta.Anio2 = (decimal)r[2];
                }
            }
            //Calcula porcentaje y diferencia
            foreach (VentaAcumuladaMensual vm in ventas)
            {
                // Difference in thousands: Anio1 200 and Anio2 250 give 50.
                vm.DiferenciaPesos = vm.Anio2 - vm.Anio1;
                if (vm.Anio1 != 0)
                {
                    // Math.Ceiling rounds toward positive infinity. 50 over 200 gives 25, while
                    // -50 over 300 gives -16.67, which becomes -16.
                    vm.DiferenciaPorcentaje = Math.Ceiling((vm.DiferenciaPesos / vm.Anio1) * 100);
                }
                else
                {
                    // With no first-year figure to divide by, the change is reported as a flat
                    // 100.
                    vm.DiferenciaPorcentaje = 100;
                }
            }

            // Entries added for second-year-only months sit at the end of the list, so sorting
            // restores calendar order.
            ventas = ventas.OrderBy(f => f.NumeroMes).ToList();
            return ventas;
        }
        #endregion
    }
}
