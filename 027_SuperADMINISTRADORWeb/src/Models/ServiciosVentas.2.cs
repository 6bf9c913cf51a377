/*
 * Builds two monthly sales reports from the lines of issued sales documents, and both methods
 * follow the same path. Each fills a SQL template, runs it through the IServiciosBaseDatos object
 * taken from the Spring context, and gets back one summed amount per group, month and year. It
 * then folds those rows into VentaVendedorAnual entries, one per group or per group and branch,
 * adding each amount to the month field that matches. Last, it sorts the entries and drops any
 * whose General is zero. The first method groups by customer type and the second by sales account.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using Spring.Objects.Factory;
using Spring.Context;
using Spring.Context.Support;
using VelleLio.Base.View;
using System.Transactions;
using System.Web.Mvc;
using Ionic.Zip;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosVenta : ServiciosBarraBotones<Venta, long>, IServiciosVenta
    {
        /// <summary>
        /// Returns per-customer-type monthly sales. When ordenado is 2, all branches are pooled
        /// into one entry per customer type. Any other value of ordenado gives one entry per
        /// customer type and branch. The where argument is an SQL fragment that starts with the
        /// word "where", and excluir is a ready-made list of customer claves. Setting miles divides
        /// every amount by 1000.
        /// </summary>
        public IList<VentaVendedorAnual> ObtenerVentasAnualesTipoCliente(string where, int ordenado, bool miles, string excluir)
        {
            // Collects at most one entry per key: the key is the name alone in pooled mode, and
            // the name plus the branch clave in branch mode.
            IList<VentaVendedorAnual> tsReporte = new List<VentaVendedorAnual>();
            IApplicationContext ctx = ContextRegistry.GetContext();
            // The "as" cast gives null if the registered object does not implement
            // IServiciosBaseDatos, and the ObtenerDataTable call then throws
            // NullReferenceException.
            IServiciosBaseDatos servicios = ctx.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;

            //preparar el query where
            string wheredoc = where;
            where = where.Replace("where", " and ");
            // Every "where" is stripped, and each listed alias prefix gets a "2" added. Because
            // "cli." is also found inside "tcli.", a "tcli.x" reference becomes "tcli2.x".
            wheredoc = wheredoc.Replace("where", "").Replace("emp.", "emp2.").Replace("suc.", "suc2.").Replace("dv.", "dv2.").Replace("cv.", "cv2.").Replace("cli.", "cli2.").Replace("cat.", "cat2.").Replace("ven.", "ven2.").Replace("art.", "art2.");

            // Placeholders: {0} gets the caller's filter with each lowercase "where" turned into "
            // and ", so "where emp.id = 1" lands after "art.esAnticipo = 0" as an extra condition.
            // {2} is the optional " /1000 " divisor and {3} is the exclusion clause. Every line's
            // amount is subtotal minus descuentoGlobalProrrateado plus subtotalNotaCredito, e.g.
            // 100 - 10 + 5 = 95. The with(nolock) hints tell SQL Server to read without taking
            // shared locks. This branch-mode template returns nine columns.
            string windows = @" 
                        select distinct suc.id, suc.clave, suc.nombre, tcli.id, tcli.clave, tcli.nombre, doc.mes, doc.anio, (
                        sum((det.subtotal - det.descuentoGlobalProrrateado) + det.subtotalNotaCredito) {2}
                        ) as subotalVENTA
                         from tblDocumentosVentasEmitidosDetalle det with(nolock)
                        inner join tblDocumentosVentasEmitidos doc with(nolock) on doc.id = det.idDocumentoVentaEmitido
                        inner join tblClientes cli with(nolock) on cli.id = doc.idCliente
                        inner join tblTiposClientes tcli with(nolock) on tcli.id = cli.idTipoCliente
                        inner join tblArticulos art with(nolock) on art.id = det.idarticulo
                        inner join tblCategoriasArticulos cat with(nolock) on cat.id = art.idcategoria
                        inner join tblEmpresas emp with(nolock) on emp.id = doc.idempresa
                        inner join tblsucursales suc with(nolock) on suc.id = doc.idsucursal
                        inner join tblTiposComprobantesVentas dv with(nolock) on dv.id = doc.idDocumentoVenta
                        inner join tblUsuarios ven with(nolock) on ven.id = doc.idVendedor
                        inner join tblCuentasVentas cv with(nolock) on cv.id = doc.idcuentaventa
                        where art.esAnticipo = 0 {0} {3}
                        group by suc.id, suc.clave, suc.nombre, tcli.id, tcli.clave, tcli.nombre, doc.mes, doc.anio
	                      order by doc.mes, doc.anio, suc.clave, suc.nombre, tcli.nombre asc";
            // Passing excluir "101,102" produces " and cli.clave not in(101,102)", with the text
            // pasted in exactly as given. With miles set, a sum of 2500000 comes back as 2500. A
            // null where throws at the Replace calls above.
            string query = String.Format(windows, where, string.IsNullOrEmpty(wheredoc) ? "" : "and " + wheredoc, miles ? " /1000 " : "", string.IsNullOrEmpty(excluir) ? "" : " and cli.clave not in(" + excluir + ")");
            // The row loop below depends on this choice: the pooled template returns six columns
            // instead of nine, so the column indexes read later shift.
            if (ordenado == 2)
            {
                // Pooled template: it groups only by customer type, month and year, so the amounts
                // of every branch are added together.
                windows = @" 
                        select distinct tcli.id, tcli.clave, tcli.nombre, doc.mes, doc.anio, (
                               sum((det.subtotal- det.descuentoGlobalProrrateado) + det.subtotalNotaCredito) {2} 
                        ) as subotalVENTA
                         from tblDocumentosVentasEmitidosDetalle det with(nolock)
                        inner join tblDocumentosVentasEmitidos doc with(nolock) on doc.id = det.idDocumentoVentaEmitido
                        inner join tblClientes cli with(nolock) on cli.id = doc.idCliente
                        inner join tblTiposClientes tcli with(nolock) on tcli.id = cli.idTipoCliente
                        inner join tblArticulos art with(nolock) on art.id = det.idarticulo
                        inner join tblCategoriasArticulos cat with(nolock) on cat.id = art.idcategoria
                        inner join tblEmpresas emp with(nolock) on emp.id = doc.idempresa
                        inner join tblsucursales suc with(nolock) on suc.id = doc.idsucursal
                        inner join tblTiposComprobantesVentas dv with(nolock) on dv.id = doc.idDocumentoVenta
                        inner join tblUsuarios ven with(nolock) on ven.id = doc.idVendedor
                        inner join tblCuentasVentas cv with(nolock) on cv.id = doc.idcuentaventa
                        where art.esAnticipo = 0 {0} {3}
                        group by tcli.id, tcli.clave, tcli.nombre, doc.mes, doc.anio
	                      order by doc.mes, doc.anio, tcli.nombre asc";

                // Rebuilds the query with the same arguments, replacing the branch-mode text built
                // earlier.
                query = String.Format(windows, where, string.IsNullOrEmpty(wheredoc) ? "" : "and " + wheredoc, miles ? " /1000 " : "", string.IsNullOrEmpty(excluir) ? "" : " and cli.clave not in(" + excluir + ")");
            }

            // A null result skips the loop, and the method then returns an empty list.
            DataTable result = servicios.ObtenerDataTable(sm.cadenaConexion, query);

            if (result != null)
            {
                // Both values are declared outside the loop and overwritten on every row.
                decimal subtotalventa = decimal.Zero;
                string nombreVendedor = "";
                // Each row is one group's total for one month of one year. The year is read but
                // never used as part of a key, so if the filter covers several years, March rows
                // from different years are added into the same Marzo field.
                foreach (DataRow row in result.Rows)
                {
                    //validar si no hay usuario ya registrado
                    bool userexists = false;

                    // claveSucursal is assigned only in the branch-mode path.
                    int claveSucursal, idcli, anio, mes;

                    if (ordenado == 2)
                    {
                        // Unboxing with (int) works only if the column really holds an int. A
                        // DBNull or any other numeric type throws InvalidCastException.
                        idcli = (int)row[0];
                        // The key text is the customer type's clave and name joined by a space,
                        // e.g. clave 7 and name "Norte" give "7 Norte". NombreVendedor holds this
                        // text.
                        nombreVendedor = row[1].ToString() + " " + row[2].ToString();
                        mes = (int)row[3];
                        anio = (int)row[4];
                        // This cast also needs a non-null decimal. A group whose summed value is
                        // NULL would throw here.
                        subtotalventa = (decimal)row[5];
                        // Scans the whole list for every row, so the cost grows with the number of
                        // entries.
                        userexists = tsReporte.Where(p => (p.NombreVendedor == nombreVendedor)).Count() != 0;
                        if (!userexists)
                        {
                            // The first row seen for a key creates its entry, and
                            // AgregarImporteMes receives the month and amount. The object it
                            // returns is the one that gets stored.
                            VentaVendedorAnual author = new VentaVendedorAnual { NombreVendedor = nombreVendedor };
                            author = AgregarImporteMes(author, mes, subtotalventa);
                            tsReporte.Add(author);
                        }
                        else
                        {
                            // Entries are added only when no match exists, so at most one matches.
                            // The break after the switch stops the scan at that match.
                            foreach (var item in tsReporte)
                            {
                                VentaVendedorAnual author2 = item;
                                if (author2.NombreVendedor == nombreVendedor)
                                {
                                    // Months 1 to 12 each map to one field. Any other value leaves
                                    // the entry unchanged, so that amount is lost.
                                    switch (mes)
                                    {
                                        case 1:
                                            author2.Enero += subtotalventa;
                                            break;
                                        case 2:
                                            author2.Febrero += subtotalventa;
                                            break;
                                        case 3:
                                            author2.Marzo += subtotalventa;
                                            break;
                                        case 4:
                                            author2.Abril += subtotalventa;
                                            break;
                                        case 5:
                                            author2.Mayo += subtotalventa;
                                            break;
                                        case 6:
                                            author2.Junio += subtotalventa;
                                            break;
                                        case 7:
                                            author2.Julio += subtotalventa;
                                            break;
                                        case 8:
                                            author2.Agosto += subtotalventa;
                                            break;
                                        case 9:
                                            author2.Septiembre += subtotalventa;
                                            break;
                                        case 10:
                                            author2.Octubre += subtotalventa;
                                            break;
                                        case 11:
                                            author2.Noviembre += subtotalventa;
                                            break;
                                        case 12:
                                            author2.Diciembre += subtotalventa;
                                            break;
                                    }
                                    // Leaves the foreach and goes on to the next data row.
                                    break;
                                }

                            }
                        }
                    }
                    else
                    {
                        //ordenado por sucursal
                        int idsucursal = (int)row[0];
                        // suc.clave must come back as an int. It is stored as text in
                        // SucursalClave, and that text is what the sort at the end uses.
                        claveSucursal = (int)row[1];
                        string nombresucursal = row[2].ToString();
                        idcli = (int)row[3];
                        // In this layout, columns 3 to 5 are the customer type's id, clave and
                        // name, and columns 6 to 8 are month, year and amount.
                        nombreVendedor = row[4].ToString() + " " + row[5].ToString();
                        mes = (int)row[6];
                        anio = (int)row[7];
                        subtotalventa = (decimal)row[8];

                        // The same customer type in two branches makes two separate entries,
                        // because the branch clave is part of the key.
                        userexists = tsReporte.Where(p => (p.NombreVendedor == nombreVendedor) && (p.SucursalClave == claveSucursal.ToString())).Count() != 0;

                        if (!userexists)
                        {
                            // The new entry also records the branch clave and name, so the report
                            // can be grouped by branch.
                            VentaVendedorAnual author = new VentaVendedorAnual { NombreVendedor = nombreVendedor, SucursalClave = claveSucursal.ToString(), SucursalNombre = nombresucursal };
                            author = AgregarImporteMes(author, mes, subtotalventa);
                            tsReporte.Add(author);
                        }
                        else
                        {
                            // Same update as in pooled mode, except that a match must also have
                            // the same branch clave.
                            foreach (var item in tsReporte)
                            {
                                VentaVendedorAnual author2 = item;
                                if (author2.NombreVendedor == nombreVendedor && author2.SucursalClave == claveSucursal.ToString())
                                {
                                    // Month numbers outside 1 to 12 fall through without changing
                                    // anything.
                                    switch (mes)
                                    {
                                        case 1:
                                            author2.Enero += subtotalventa;
                                            break;
                                        case 2:
                                            author2.Febrero += subtotalventa;
                                            break;
                                        case 3:
                                            author2.Marzo += subtotalventa;
                                            break;
                                        case 4:
                                            author2.Abril += subtotalventa;
                                            break;
                                        case 5:
                                            author2.Mayo += subtotalventa;
                                            break;
                                        case 6:
                                            author2.Junio += subtotalventa;
                                            break;
                                        case 7:
                                            author2.Julio += subtotalventa;
                                            break;
                                        case 8:
                                            author2.Agosto += subtotalventa;
                                            break;
                                        case 9:
                                            author2.Septiembre += subtotalventa;
                                            break;
                                        case 10:
                                            author2.Octubre += subtotalventa;
                                            break;
                                        case 11:
                                            author2.Noviembre += subtotalventa;
                                            break;
                                        case 12:
                                            author2.Diciembre += subtotalventa;
                                            break;
                                    }
                                    // Stops at the single matching entry.
                                    break;
                                }

                            }
                        }
                    }
                }
            }
            //ordenar 
            if (ordenado == 1)
                tsReporte = tsReporte.OrderBy(p => p.SucursalClave).ThenByDescending(P => P.General).ToList();
            else
                tsReporte = tsReporte.OrderByDescending(P => P.General).ToList();

            // Before this step, ordenado 1 sorts by SucursalClave and then by General from highest
            // to lowest. Any other value sorts by General alone, even when the entries were built
            // per branch. SucursalClave is compared as text, so "10" sorts before "9". This filter
            // then drops entries whose General is zero and keeps the sorted order.
            var tsreporteconinfo = tsReporte.Where(P => P.General != 0).ToList();
            // Returns a new List, separate from tsReporte.
            return tsreporteconinfo;
        }

        /// <summary>
        /// Works like ObtenerVentasAnualesTipoCliente, but the groups are sales accounts (cv)
        /// instead of customer types. The parameters, the two modes, the sorting and the zero
        /// filter all behave the same way.
        /// </summary>
        public IList<VentaVendedorAnual> ObtenerVentasAnualesCuentaDeVenta(string where, int ordenado, bool miles, string excluir)
        {
            // Holds one entry per sales account, or per sales account and branch.
            IList<VentaVendedorAnual> tsReporte = new List<VentaVendedorAnual>();
            IApplicationContext ctx = ContextRegistry.GetContext();
            // A null here, from the "as" cast, makes the ObtenerDataTable call throw.
            IServiciosBaseDatos servicios = ctx.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;

            //preparar el query where
            string wheredoc = where;
            where = where.Replace("where", " and ");
            // Same alias renaming and "where" stripping as in the first method.
            wheredoc = wheredoc.Replace("where", "").Replace("emp.", "emp2.").Replace("suc.", "suc2.").Replace("dv.", "dv2.").Replace("cv.", "cv2.").Replace("cli.", "cli2.").Replace("cat.", "cat2.").Replace("ven.", "ven2.").Replace("art.", "art2.");

            // Branch-mode template grouped by branch, sales account, month and year. It returns
            // nine columns in the order that the loop's else path reads. The placeholders are
            // filled the same way as in the first method.
            string windows = @" 
                        select distinct suc.id, suc.clave, suc.nombre, cv.id, cv.clave, cv.nombre, doc.mes, doc.anio, (
                        sum((det.subtotal - det.descuentoGlobalProrrateado) + det.subtotalNotaCredito) {2}
                        ) as subotalVENTA
                         from tblDocumentosVentasEmitidosDetalle det with(nolock)
                        inner join tblDocumentosVentasEmitidos doc with(nolock) on doc.id = det.idDocumentoVentaEmitido
                        inner join tblClientes cli with(nolock) on cli.id = doc.idCliente
                        inner join tblTiposClientes tcli with(nolock) on tcli.id = cli.idTipoCliente
                        inner join tblArticulos art with(nolock) on art.id = det.idarticulo
                        inner join tblCategoriasArticulos cat with(nolock) on cat.id = art.idcategoria
                        inner join tblEmpresas emp with(nolock) on emp.id = doc.idempresa
                        inner join tblsucursales suc with(nolock) on suc.id = doc.idsucursal
                        inner join tblTiposComprobantesVentas dv with(nolock) on dv.id = doc.idDocumentoVenta
                        inner join tblUsuarios ven with(nolock) on ven.id = doc.idVendedor
                        inner join tblCuentasVentas cv with(nolock) on cv.id = doc.idcuentaventa
                        where art.esAnticipo = 0 {0} {3}
                        group by suc.id, suc.clave, suc.nombre, cv.id, cv.clave, cv.nombre, doc.mes, doc.anio
	                      order by doc.mes, doc.anio, suc.clave, suc.nombre, tcli.nombre asc";
            // Filter, divisor and exclusion text are inserted exactly as in the first method.
            string query = String.Format(windows, where, string.IsNullOrEmpty(wheredoc) ? "" : "and " + wheredoc, miles ? " /1000 " : "", string.IsNullOrEmpty(excluir) ? "" : " and cli.clave not in(" + excluir + ")");
            // Pooled mode switches to a six-column layout with no branch columns.
            if (ordenado == 2)
            {
                // Pooled template: it groups by sales account, month and year across all branches.
                windows = @" 
                        select distinct cv.id, cv.clave, cv.nombre, doc.mes, doc.anio, (
                               sum((det.subtotal- det.descuentoGlobalProrrateado) + det.subtotalNotaCredito) {2} 
                        ) as subotalVENTA
                         from tblDocumentosVentasEmitidosDetalle det with(nolock)
                        inner join tblDocumentosVentasEmitidos doc with(nolock) on doc.id = det.idDocumentoVentaEmitido
                        inner join tblClientes cli with(nolock) on cli.id = doc.idCliente
                        inner join tblTiposClientes tcli with(nolock) on tcli.id = cli.idTipoCliente
                        inner join tblArticulos art with(nolock) on art.id = det.idarticulo
                        inner join tblCategoriasArticulos cat with(nolock) on cat.id = art.idcategoria
                        inner join tblEmpresas emp with(nolock) on emp.id = doc.idempresa
                        inner join tblsucursales suc with(nolock) on suc.id = doc.idsucursal
                        inner join tblTiposComprobantesVentas dv with(nolock) on dv.id = doc.idDocumentoVenta
                        inner join tblUsuarios ven with(nolock) on ven.id = doc.idVendedor
                        inner join tblCuentasVentas cv with(nolock) on cv.id = doc.idcuentaventa
                        where art.esAnticipo = 0 {0} {3}
                        group by cv.id, cv.clave, cv.nombre, doc.mes, doc.anio
	                      order by doc.mes, doc.anio, cv.nombre asc";

                // Replaces the branch-mode query text.
                query = String.Format(windows, where, string.IsNullOrEmpty(wheredoc) ? "" : "and " + wheredoc, miles ? " /1000 " : "", string.IsNullOrEmpty(excluir) ? "" : " and cli.clave not in(" + excluir + ")");
            }

            // A null table leaves the list empty.
            DataTable result = servicios.ObtenerDataTable(sm.cadenaConexion, query);

            if (result != null)
            {
                decimal subtotalventa = decimal.Zero;
                string nombreVendedor = "";
                // One row per sales account (and branch, in branch mode), month and year. Rows
                // that share a month number but come from different years add into the same month
                // field.
                foreach (DataRow row in result.Rows)
                {
                    //validar si no hay usuario ya registrado
                    bool userexists = false;

                    int claveSucursal, idcli, anio, mes;

                    // Must test the same condition that chose the template, or the column indexes
                    // below would not match the result.
                    if (ordenado == 2)
                    {
                        // Column 0 is cv.id here. It goes into idcli and is not used again.
                        idcli = (int)row[0];
                        // The key is the sales account's clave and name joined by a space. It is
                        // stored in NombreVendedor.
                        nombreVendedor = row[1].ToString() + " " + row[2].ToString();
                        mes = (int)row[3];
                        anio = (int)row[4];
                        subtotalventa = (decimal)row[5];
                        // Matching is by name alone, so two accounts that produce identical
                        // clave-plus-name text would share one entry.
                        userexists = tsReporte.Where(p => (p.NombreVendedor == nombreVendedor)).Count() != 0;
                        if (!userexists)
                        {
                            // The first row for an account creates its entry through
                            // AgregarImporteMes.
                            VentaVendedorAnual author = new VentaVendedorAnual { NombreVendedor = nombreVendedor };
                            author = AgregarImporteMes(author, mes, subtotalventa);
                            tsReporte.Add(author);
                        }
                        else
                        {
                            // Updates the single entry that matches. The break after the switch
                            // ends the scan.
                            foreach (var item in tsReporte)
                            {
                                VentaVendedorAnual author2 = item;
                                if (author2.NombreVendedor == nombreVendedor)
                                {
                                    // Adds the amount into the month field. Months outside 1 to 12
                                    // are ignored.
                                    switch (mes)
                                    {
                                        case 1:
                                            author2.Enero += subtotalventa;
                                            break;
                                        case 2:
                                            author2.Febrero += subtotalventa;
                                            break;
                                        case 3:
                                            author2.Marzo += subtotalventa;
                                            break;
                                        case 4:
                                            author2.Abril += subtotalventa;
                                            break;
                                        case 5:
                                            author2.Mayo += subtotalventa;
                                            break;
                                        case 6:
                                            author2.Junio += subtotalventa;
                                            break;
                                        case 7:
                                            author2.Julio += subtotalventa;
                                            break;
                                        case 8:
                                            author2.Agosto += subtotalventa;
                                            break;
                                        case 9:
                                            author2.Septiembre += subtotalventa;
                                            break;
                                        case 10:
                                            author2.Octubre += subtotalventa;
                                            break;
                                        case 11:
                                            author2.Noviembre += subtotalventa;
                                            break;
                                        case 12:
                                            author2.Diciembre += subtotalventa;
                                            break;
                                    }
                                    // Exits the scan after the first match.
                                    break;
                                }

                            }
                        }
                    }
                    else
                    {
                        //ordenado por sucursal
                        int idsucursal = (int)row[0];
                        // suc.clave must be an int column, or the unboxing cast throws.
                        claveSucursal = (int)row[1];
                        string nombresucursal = row[2].ToString();
                        idcli = (int)row[3];
                        // Columns 4 and 5 are the sales account's clave and name.
                        nombreVendedor = row[4].ToString() + " " + row[5].ToString();
                        mes = (int)row[6];
                        anio = (int)row[7];
                        subtotalventa = (decimal)row[8];

                        // The key combines the account text with the branch clave as a string.
                        userexists = tsReporte.Where(p => (p.NombreVendedor == nombreVendedor) && (p.SucursalClave == claveSucursal.ToString())).Count() != 0;

                        if (!userexists)
                        {
                            // Stores the branch clave and name so that ordenado 1 can sort by
                            // SucursalClave.
                            VentaVendedorAnual author = new VentaVendedorAnual { NombreVendedor = nombreVendedor, SucursalClave = claveSucursal.ToString(), SucursalNombre = nombresucursal };
                            author = AgregarImporteMes(author, mes, subtotalventa);
                            tsReporte.Add(author);
                        }
                        else
                        {
                            // Finds the entry with the same account text and branch clave.
                            foreach (var item in tsReporte)
                            {
                                VentaVendedorAnual author2 = item;
                                if (author2.NombreVendedor == nombreVendedor && author2.SucursalClave == claveSucursal.ToString())
                                {
                                    // Same month mapping as above. Unknown months leave the entry
                                    // unchanged.
                                    switch (mes)
                                    {
                                        case 1:
                                            author2.Enero += subtotalventa;
                                            break;
                                        case 2:
                                            author2.Febrero += subtotalventa;
                                            break;
                                        case 3:
                                            author2.Marzo += subtotalventa;
                                            break;
                                        case 4:
                                            author2.Abril += subtotalventa;
                                            break;
                                        case 5:
                                            author2.Mayo += subtotalventa;
                                            break;
                                        case 6:
                                            author2.Junio += subtotalventa;
                                            break;
                                        case 7:
                                            author2.Julio += subtotalventa;
                                            break;
                                        case 8:
                                            author2.Agosto += subtotalventa;
                                            break;
                                        case 9:
                                            author2.Septiembre += subtotalventa;
                                            break;
                                        case 10:
                                            author2.Octubre += subtotalventa;
                                            break;
                                        case 11:
                                            author2.Noviembre += subtotalventa;
                                            break;
                                        case 12:
                                            author2.Diciembre += subtotalventa;
                                            break;
                                    }
                                    // Ends the scan at the matching entry.
                                    break;
                                }

                            }
                        }
                    }
                }
            }
            //ordenar 
            if (ordenado == 1)
                tsReporte = tsReporte.OrderBy(p => p.SucursalClave).ThenByDescending(P => P.General).ToList();
            else
                tsReporte = tsReporte.OrderByDescending(P => P.General).ToList();

            // Entries were sorted just before this line: by SucursalClave text and then General
            // descending when ordenado is 1, otherwise by General descending only. Entries whose
            // General equals zero are dropped here, and the order is kept.
            var tsreporteconinfo = tsReporte.Where(P => P.General != 0).ToList();
            // Returns a new List, separate from tsReporte.
            return tsreporteconinfo;
        }
    }
}
