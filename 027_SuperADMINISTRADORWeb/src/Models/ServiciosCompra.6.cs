/*
 * Builds yearly, month-by-month purchase reports. Each method composes a SQL Server aggregate over
 * emitted purchase document details and runs it through the ServiciosBaseDatos object from the
 * Spring context, passing sm.cadenaConexion. It then folds the returned rows into
 * CompraCompradorAnual records, one per grouping key, with one property per calendar month. The
 * caller's filter text, a provider exclusion list and a thousands flag shape the SQL. The ordenado
 * value picks the sort order and, in the account report, the grouping as well.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Collections;
using VelleLio.Base.View;
using System.Web.Security;
using SuperADMINISTRADOR.Validation;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using Spring.Context;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using NHibernate.Type;
using System.Data.SqlClient;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosCompra : ServiciosBarraBotones<SuperADMINISTRADOR.Core.Compra, long>, SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosCompra, VelleLio.Infraestructure.Core.BusinessInterfaces.IGenericServices<SuperADMINISTRADOR.Core.Compra, long>
    {
        /// <summary>
        /// Totals net purchases per branch and month. The where argument must not be null, because
        /// Replace on null throws. When not empty, it is expected to start with "where". The
        /// excluir text is spliced verbatim into a not in(...) list of provider claves, so it must
        /// already be comma-separated SQL literals; empty means no exclusion.
        /// </summary>
        public IList<CompraCompradorAnual> ObtenerComprasAnualesSucursal(string where, int ordenado, bool miles, string excluir)
        {
            IList<CompraCompradorAnual> data = new List<CompraCompradorAnual>();

            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos servicios = ctx.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;

            // Every occurrence of "where" becomes "and", so "where suc.id = 3" turns into "and
            // suc.id = 3" and chains onto art.esAnticipo = 0. The word is replaced even inside a
            // value or column name.
            string whereSinAnd = where;
            where = where.Replace("where", "and");
            whereSinAnd = whereSinAnd.Replace("where", "")
                                    .Replace("emp.", "emp2.")
                                    .Replace("suc.", "suc2.")
                                    .Replace("dc.", "dc2.")
                                    .Replace("cc.", "cc2.")
                                    .Replace("prov.", "prov2.")
                                    .Replace("cat.", "cat2.")
                                    .Replace("com.", "com2.")
                                    .Replace("art.", "art2.");

            // Placeholder {0} takes the rewritten filter, {2} divides each sum by 1000 when miles
            // is set, and {3} adds the provider exclusion. Anticipo articles are always left out.
            // The net amount is subtotal minus the prorated global discount, summed per branch,
            // month and year. Rows come back month first. The with(nolock) hints read without
            // shared locks, so totals can include uncommitted rows.
            string queryTotales = string.Format(@"select distinct suc.id, suc.clave, suc.nombre, doc.mes, doc.anio, (
                                sum((det.subtotal - det.descuentoGlobalProrrateado)) {2}
                                ) as subotalCOMPRA
                                 from tblDocumentosComprasEmitidosDetalle det with(nolock)
                                inner join tblDocumentosComprasEmitidos doc with(nolock) on doc.id = det.idDocumentoCompraEmitido
                                inner join tblProveedores Prov with(nolock) on Prov.id = doc.idProveedor
                                inner join tblArticulos art with(nolock) on art.id = det.idarticulo
                                inner join tblCategoriasArticulos cat  with(nolock) on cat.id = art.idcategoria
                                inner join tblEmpresas emp with(nolock) on emp.id = doc.idempresa
                                inner join tblsucursales suc with(nolock) on suc.id = doc.idsucursal
                                inner join tblTiposDocumentosCompras dc with(nolock) on dc.id = doc.idDocumentoCompra
                                inner join tblUsuarios com with(nolock) on com.id = doc.idVendedor
                                left join tblCuentaCompra cc with(nolock) on cc.id = doc.idcuentaCompra
                                where art.esAnticipo = 0 {0} {3}
                                   group by suc.id, suc.clave, suc.nombre, doc.mes, doc.anio
	                                 order by doc.mes, doc.anio, suc.clave, suc.nombre asc", where,
                                                                           string.IsNullOrEmpty(whereSinAnd) ? "" : "and " + whereSinAnd,
                                                                           miles ? " /1000 " : "",
                                                                           string.IsNullOrEmpty(excluir) ? "" : " and Prov.clave not in(" + excluir + ")");
            // A null table is treated as no data, and the method then returns an empty list.
            DataTable dtableTotalesCompras = servicios.ObtenerDataTable(sm.cadenaConexion, queryTotales);
            if (dtableTotalesCompras != null)
            {
                string nombreSucursal = "";
                CompraCompradorAnual cc;
                int mes, anio;
                int idSucursal;
                decimal total = 0;
                foreach (DataRow r in dtableTotalesCompras.Rows)
                {
                    bool ban = false;
                    // Unboxing casts need these columns to arrive exactly as int and decimal; any
                    // other SQL type throws InvalidCastException.
                    idSucursal = (int)r[0];
                    // Records are keyed by this "clave nombre" text, not by id. The year is read
                    // but is not part of the key, so the same month from different years
                    // accumulates into one bucket.
                    nombreSucursal = r[1].ToString() + " " + r[2].ToString();
                    mes = (int)r[3];
                    anio = (int)r[4];
                    total = (decimal)r[5];

                    // True when no record carries this branch name yet; each check scans the whole
                    // list.
                    ban = data.Where(D => D.NombreComprador == nombreSucursal).Count() == 0 ? true : false;
                    if (ban)
                    {
                        cc = new CompraCompradorAnual()
                                    {
                                        NombreComprador = nombreSucursal
                                    };

                        // The first row for a branch is handed to AgregarImporteMes with its month
                        // and total, and the record it returns is the one stored.
                        cc = AgregarImporteMes(cc, mes, total);
                        data.Add(cc);
                    }
                    else
                    {
                        // Later rows for the same branch add into the matching month property.
                        // Because of the break, only the first record with that name is updated.
                        foreach (CompraCompradorAnual d in data)
                        {
                            if (d.NombreComprador == nombreSucursal)
                            {
                                // A mes outside 1 to 12 matches no case, and its total is dropped.
                                // Example: rows (Centro, 1, 100), (Centro, 2, 50), (Centro, 1, 20)
                                // create one record, then its Febrero grows by 50 and its Enero by
                                // 20.
                                switch (mes)
                                {
                                    case 1: d.Enero += total; break;
                                    case 2: d.Febrero += total; break;
                                    case 3: d.Marzo += total; break;
                                    case 4: d.Abril += total; break;
                                    case 5: d.Mayo += total; break;
                                    case 6: d.Junio += total; break;
                                    case 7: d.Julio += total; break;
                                    case 8: d.Agosto += total; break;
                                    case 9: d.Septiembre += total; break;
                                    case 10: d.Octubre += total; break;
                                    case 11: d.Noviembre += total; break;
                                    case 12: d.Diciembre += total; break;
                                }
                                break;
                            }
                        }
                    }
                }
            }

            // With ordenado 1 the list is ordered by SucursalClave, then by General descending;
            // any other value orders by General descending only.
            if(ordenado == 1)
                data = data.OrderBy(P => P.SucursalClave).ThenByDescending(P => P.General).Cast<CompraCompradorAnual>().ToList();
            else
                data = data.OrderByDescending(P => P.General).Cast<CompraCompradorAnual>().ToList();
            // Records whose General is zero are filtered out after sorting, so the surviving order
            // is kept.
            IList<CompraCompradorAnual> temp = data.Where(P => P.General != 0).Cast<CompraCompradorAnual>().ToList();
            return temp;
        }

        /// <summary>
        /// Same monthly aggregation, but keyed by purchase account. With ordenado 2 the totals are
        /// per account across all branches; otherwise they are per account within each branch. The
        /// same preconditions on where and excluir apply as in ObtenerComprasAnualesSucursal.
        /// </summary>
        public IList<CompraCompradorAnual> ObtenerComprasAnualesCuentaCompra(string where, int ordenado, bool miles, string excluir)
        {
            IList<CompraCompradorAnual> data = new List<CompraCompradorAnual>();

            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos servicios = ctx.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;

            // Here "where" becomes " and " with spaces around it, so the filter chains onto
            // art.esAnticipo = 0 even without surrounding whitespace.
            string whereSinAnd = where;
            where = where.Replace("where", " and ");
            whereSinAnd = whereSinAnd.Replace("where", "")
                                    .Replace("emp.", "emp2.")
                                    .Replace("suc.", "suc2.")
                                    .Replace("dv.", "dv2.")
                                    .Replace("cv.", "cv2.")
                                    .Replace("cli.", "cli2.")
                                    .Replace("cat.", "cat2.")
                                    .Replace("ven.", "ven2.")
                                    .Replace("art.", "art2.")
                                    .Replace("cv.", "cv2.");

            // The default query groups by branch and account. The account comes from a left join,
            // so documents without one still count, with null account columns. The isnull call
            // turns a missing ordenReporte into 0, which keeps the later int cast from failing.
            string queryTotales = string.Format(@" 
                        select distinct suc.id, suc.clave, suc.nombre, cc.id, cc.clave, cc.nombre, doc.mes, doc.anio, isnull(cc.ordenReporte,0),(
                        sum((det.subtotal - det.descuentoGlobalProrrateado)) {2}
                        ) as subotalCOMPRA
                        from tblDocumentosComprasEmitidosDetalle det with(nolock)
                        inner join tblDocumentosComprasEmitidos doc with(nolock) on doc.id = det.idDocumentoCompraEmitido
                        inner join tblProveedores prov with(nolock) on prov.id = doc.idProveedor
                        inner join tblArticulos art with(nolock) on art.id = det.idarticulo
                        inner join tblCategoriasArticulos cat on cat.id = art.idcategoria
                        inner join tblEmpresas emp with(nolock) on emp.id = doc.idempresa
                        inner join tblsucursales suc with(nolock) on suc.id = doc.idsucursal
                        inner join tblTiposDocumentosCompras dc with(nolock) on dc.id = doc.idDocumentoCompra
                        inner join tblUsuarios com with(nolock) on com.id = doc.idVendedor
                        left join tblCuentaCompra cc with(nolock) on cc.id = doc.idcuentaCompra
                        where art.esAnticipo = 0 {0} {3}
                        group by suc.id, suc.clave, suc.nombre, cc.id, cc.clave, cc.nombre, doc.mes, doc.anio, cc.ordenReporte
	                      order by doc.mes, doc.anio, suc.clave, suc.nombre, cc.nombre asc", 
                where,
                string.IsNullOrEmpty(whereSinAnd) ? "" : "and " + whereSinAnd,
                miles ? " / 1000" : "",
                string.IsNullOrEmpty(excluir) ? "" : " and prov.clave not in(" + excluir + ")");

            // With ordenado 2 the query is replaced by one that drops the branch columns from
            // select and group by. This shifts every column index the loop reads.
            if (ordenado == 2)
            {
                queryTotales = string.Format(@" 
                        select distinct cc.id, cc.clave, cc.nombre, doc.mes, doc.anio, isnull(cc.ordenReporte,0),(
                            sum((det.subtotal - det.descuentoGlobalProrrateado)) {2}
                        ) as subotalCOMPRA
                        from tblDocumentosComprasEmitidosDetalle det with(nolock)
                        inner join tblDocumentosComprasEmitidos doc with(nolock) on doc.id = det.idDocumentoCompraEmitido
                        inner join tblProveedores Prov with(nolock) on Prov.id = doc.idProveedor
                        inner join tblArticulos art with(nolock) on art.id = det.idarticulo
                        inner join tblCategoriasArticulos cat on cat.id = art.idcategoria
                        inner join tblEmpresas emp with(nolock) on emp.id = doc.idempresa
                        inner join tblsucursales suc with(nolock) on suc.id = doc.idsucursal
                        inner join tblTiposDocumentosCompras dc with(nolock) on dc.id = doc.idDocumentoCompra
                        inner join tblUsuarios com with(nolock) on com.id = doc.idVendedor
                        left join tblCuentaCompra cc with(nolock) on cc.id = doc.idcuentaCompra
                        where art.esAnticipo = 0 {0} {3}
                        group by cc.id, cc.clave, cc.nombre, doc.mes, doc.anio, cc.ordenReporte
	                      order by doc.mes, doc.anio, cc.nombre asc",
                where,
                string.IsNullOrEmpty(whereSinAnd) ? "" : "and " + whereSinAnd,
                miles ? " / 1000" : "",
                string.IsNullOrEmpty(excluir) ? "" : " and prov.clave not in(" + excluir + ")");
            }

            // A null table yields an empty result.
            DataTable dtableTotalesCompras = servicios.ObtenerDataTable(sm.cadenaConexion, queryTotales);
            if (dtableTotalesCompras != null)
            {
                int cveSucursal, mes, anio, idcuenta, idsucursal;
                decimal total = 0;
                string nombreCuentaCompra = "";
                string nombreSucursal = "";
                CompraCompradorAnual cc;
                foreach (DataRow r in dtableTotalesCompras.Rows)
                {
                    bool ban = false;
                    // In this query shape, account id, clave and nombre sit at indexes 0 to 2,
                    // followed by mes, anio, orden and total at 3 to 6.
                    if (ordenado == 2)
                    {
                        // A null account id arrives as DBNull, whose ToString is empty, so the int
                        // cast is skipped.
                        if (!string.IsNullOrEmpty(r[0].ToString()))
                            idsucursal = (int)r[0];
                        // Although the variable is named for a branch, this holds the account's
                        // clave and nombre. All documents without an account share the key " ",
                        // built from two empty strings and a space.
                        nombreSucursal = r[1].ToString() + " " + r[2].ToString();
                        mes = (int)r[3];
                        anio = (int)r[4];
                        total = (decimal)r[6];

                        // In this mode the key is the account text alone, so one account's totals
                        // from every branch merge into one record.
                        ban = data.Where(D => D.NombreComprador == nombreSucursal).Count() == 0 ? true : false;
                        if (ban)
                        {
                            // Orden takes the isnull'd ordenReporte, which is 0 for documents
                            // without an account.
                            cc = new CompraCompradorAnual()
                                {
                                    NombreComprador = nombreSucursal,
                                    Orden = (int)r[5]
                                };

                            cc = AgregarImporteMes(cc, mes, total);
                            data.Add(cc);
                        }
                        else
                        {
                            // Adds into the first record with this account text. A mes outside 1
                            // to 12 is ignored.
                            foreach (CompraCompradorAnual d in data)
                            {
                                CompraCompradorAnual dd = d as CompraCompradorAnual;
                                if (dd.NombreComprador == nombreSucursal)
                                {
                                    switch (mes)
                                    {
                                        case 1: dd.Enero += total; break;
                                        case 2: dd.Febrero += total; break;
                                        case 3: dd.Marzo += total; break;
                                        case 4: dd.Abril += total; break;
                                        case 5: dd.Mayo += total; break;
                                        case 6: dd.Junio += total; break;
                                        case 7: dd.Julio += total; break;
                                        case 8: dd.Agosto += total; break;
                                        case 9: dd.Septiembre += total; break;
                                        case 10: dd.Octubre += total; break;
                                        case 11: dd.Noviembre += total; break;
                                        case 12: dd.Diciembre += total; break;
                                    }
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        // The wider query returns branch id, clave and nombre, then account id,
                        // clave and nombre, then mes, anio, orden and total at indexes 0 to 9. The
                        // suc.clave column must be an int for the cast at index 1.
                        idsucursal = (int)r[0];
                        cveSucursal = (int)r[1];
                        nombreSucursal = r[2].ToString();
                        // A null account id from the left join gives empty text, so its cast is
                        // skipped.
                        if (!string.IsNullOrEmpty(r[3].ToString()))
                            idcuenta = (int)r[3];
                        nombreCuentaCompra = r[4].ToString() + " " + r[5].ToString();
                        mes = (int)r[6];
                        anio = (int)r[7];
                        total = (decimal)r[9];

                        // The key is the account text plus the branch clave, so one account used
                        // in two branches gives two records. Example: account "A1 Papel" in
                        // branches 5 and 7 yields records with SucursalClave "5" and "7".
                        ban = data.Where(D => D.NombreComprador == nombreCuentaCompra && D.SucursalClave == cveSucursal.ToString()).Count() == 0 ? true : false;
                        if (ban)
                        {
                            // The record stores the branch clave and name alongside the account
                            // name, so ordenado 1 can group the output by branch.
                            cc = new CompraCompradorAnual()
                            {
                                NombreComprador = nombreCuentaCompra,
                                SucursalClave = cveSucursal.ToString(),
                                SucursalNombre = nombreSucursal,
                                Orden = (int)r[8]
                            };

                            cc = AgregarImporteMes(cc, mes, total);
                            data.Add(cc);
                        }
                        else
                        {
                            // Adds into the first record matching both account and branch. A mes
                            // outside 1 to 12 is ignored.
                            foreach (CompraCompradorAnual d in data)
                            {
                                CompraCompradorAnual dd = d as CompraCompradorAnual;
                                if (dd.NombreComprador == nombreCuentaCompra && dd.SucursalClave == cveSucursal.ToString())
                                {
                                    switch (mes)
                                    {
                                        case 1: dd.Enero += total; break;
                                        case 2: dd.Febrero += total; break;
                                        case 3: dd.Marzo += total; break;
                                        case 4: dd.Abril += total; break;
                                        case 5: dd.Mayo += total; break;
                                        case 6: dd.Junio += total; break;
                                        case 7: dd.Julio += total; break;
                                        case 8: dd.Agosto += total; break;
                                        case 9: dd.Septiembre += total; break;
                                        case 10: dd.Octubre += total; break;
                                        case 11: dd.Noviembre += total; break;
                                        case 12: dd.Diciembre += total; break;
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            // With ordenado 1 the list is ordered by SucursalClave as text, so "10" sorts before
            // "9", then by General descending. With ordenado 2 or any other value it is ordered by
            // General descending only.
            if(ordenado == 1)
                data = data.OrderBy(P => P.SucursalClave).ThenByDescending(P => P.General).Cast<CompraCompradorAnual>().ToList();
            else
                data = data.OrderByDescending(P => P.General).Cast<CompraCompradorAnual>().ToList();
            // Records with a zero General are removed after sorting, leaving the order intact.
            IList<CompraCompradorAnual> temp = data.Where(P => P.General != 0).Cast<CompraCompradorAnual>().ToList();
            return temp;
        }
    }
}
