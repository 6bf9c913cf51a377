/*
 * Builds yearly purchase summaries from purchase-document detail rows. Each method turns a
 * caller-supplied filter fragment and an optional supplier-key exclusion list into a grouped T-SQL
 * query, runs it through the "ServiciosBaseDatos" object taken from the Spring context, and folds
 * the returned DataTable rows into CompraCompradorAnual records. The supplier report keys records
 * by supplier name, plus branch key unless ordenado is 2, and spreads amounts over the twelve
 * month properties by each row's month. The buyer report keys records by buyer, branch and account
 * name, and uses Enero, Febrero and Marzo as three running totals rather than months. Both methods
 * sort the list by ordenado and then drop records whose General is zero.
 */
using VelleLio.Base.View;
using VelleLio.Infraestructure;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Impl;
using System.Collections.Generic;
using System.Linq;
using Spring.Context;
using Spring.Context.Support;
using System.Data;

using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using System;
using System.Web;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosCompra : ServiciosBarraBotones<Compra, long>, IServiciosCompra
    {
        /// <summary>
        /// Returns one record per supplier name, or per supplier name and branch key unless
        /// ordenado is 2, with net purchase amounts added into the month property that matches each
        /// row's month; where must not be null, because Replace is called on it, while an empty
        /// where adds no condition.
        /// </summary>
        public IList<CompraCompradorAnual> ObtenerComprasAnualesProveedor(string where, int ordenado, bool miles, string excluir)
        {
            IList<CompraCompradorAnual> datos = new List<CompraCompradorAnual>();

            // where2 keeps the filter as received before the next line rewrites where; that
            // rewrite turns every occurrence of "where" into " and " so the text can follow the
            // fixed art.esAnticipo = 0 condition, e.g. "where emp.id = 5" becomes "  and  emp.id =
            // 5".
            string where2 = where;
            where = where.Replace("where", " and ");
            // where2 drops the keyword and adds a 2 to each listed alias, e.g. "emp.id = 5"
            // becomes " emp2.id = 5"; it is passed to string.Format as argument {1}.
            where2 = where2.Replace("where", "").Replace("emp.", "emp2.").Replace("suc.", "suc2.").Replace("dv.", "dv2.").Replace("cv.", "cv2.").Replace("cli.", "cli2.").Replace("cat.", "cat2.").Replace("ven.", "ven2.").Replace("art.", "art2.");
            string saldoComp;
            // Sums detail subtotal minus its prorated global discount per branch, supplier, month
            // and year, for articles with esAnticipo = 0; the inner join on tblUsuarios through
            // doc.idVendedor means documents without a matching user row are left out.
            saldoComp = @" 
                        select distinct suc.id, suc.clave, suc.nombre, prov.id, prov.clave, prov.nombre, doc.mes, doc.anio, (
                            sum(det.subtotal - det.descuentoGlobalProrrateado)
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
                        group by suc.id, suc.clave, suc.nombre, prov.id, prov.clave, prov.nombre, doc.mes, doc.anio
	                      order by doc.mes, doc.anio, suc.clave, suc.nombre, prov.nombre asc";
            // {0} receives the rewritten filter and {3} becomes " and prov.clave not in(...)"
            // built from excluir, inserted verbatim, so excluir must already be a comma-separated
            // list of SQL literals such as 'P01','P07'; a null or empty excluir adds nothing.
            saldoComp = string.Format(saldoComp, where, string.IsNullOrEmpty(where2) ? "" : "and " + where2, (miles) ? " /1000 " : "", (string.IsNullOrEmpty(excluir)) ? "" : " and prov.clave not in(" + excluir + ")");

            // ordenado 2 swaps in a supplier-only select list, but the branch columns stay in the
            // group by, so a supplier still comes back as one row per branch and month, and the
            // loop below merges those rows by supplier name.
            if (ordenado == 2)
            {
                saldoComp = @" 
                        select distinct prov.id, prov.clave, prov.nombre, doc.mes, doc.anio, (
                        sum(det.subtotal - det.descuentoGlobalProrrateado)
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
                        group by suc.id, suc.clave, suc.nombre, prov.id, prov.clave, prov.nombre, doc.mes, doc.anio
	                      order by doc.mes, doc.anio, prov.nombre asc";
                // Same arguments as the first query, so filter and exclusion apply the same way in
                // both layouts.
                saldoComp = string.Format(saldoComp, where, string.IsNullOrEmpty(where2) ? "" : "and " + where2, (miles) ? " /1000 " : "", (string.IsNullOrEmpty(excluir)) ? "" : " and prov.clave not in(" + excluir + ")");
            }            
            // The database service is looked up by object name on every call; if the object cannot
            // be cast to IServiciosBaseDatos, the as cast yields null and the ObtenerDataTable
            // call throws.
            IApplicationContext Ctx = ContextRegistry.GetContext();
            var ServiciosBaseDatos = Ctx.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;           
            DataTable resultadoBaseDatos = ServiciosBaseDatos.ObtenerDataTable(sm.cadenaConexion, saldoComp);
            string nombreComprador;
            int claveSucursal;
            string nombreSucursal = "";
            decimal General = 0;
            // A null table skips the loop, so the method returns an empty list.
            if (resultadoBaseDatos != null)
            {
                foreach (DataRow dRow in resultadoBaseDatos.Rows)
                {
                    // Column positions must match the query chosen above: ordenado 2 gives six
                    // columns (supplier id, key, name, month, year, amount), any other value nine,
                    // with branch id, key and name in front; the unboxing casts need exactly int
                    // and decimal values, and a NULL or other numeric type throws
                    // InvalidCastException.
                    bool agregado = false;
                    if (ordenado == 2)
                    {
                        //idproveedor
                        int idProveedor = (int)dRow[0];
                        //Proveedor
                        nombreComprador = dRow[1].ToString() + " " + dRow[2].ToString();
                        //Mes
                        int mes = (int)dRow[3];
                        //Anio
                        int anio = (int)dRow[4];
                        //Importe
                        General = (decimal)dRow[5];
                        //Buscamos en la lista
                        agregado = datos.Where(P => P.NombreComprador == nombreComprador).Count() != 0;
                        //Si no existe
                        if (!agregado)
                        {
                            // First row for this supplier name: the record is built and then
                            // passed with mes and General to AgregarImporteMes, whose returned
                            // record is the one added to datos.
                            var CompraCompradorAnual = new CompraCompradorAnual()
                            {
                                NombreComprador = nombreComprador,
                            };
                            CompraCompradorAnual = AgregarImporteMes(CompraCompradorAnual, mes, General);
                            datos.Add(CompraCompradorAnual);
                        }
                        else
                        {
                            // Later rows find the first record with the same name and add the
                            // amount to the month picked by mes; for example, mes 3 with 150.00
                            // adds 150.00 to Marzo, and a mes outside 1 to 12 matches no case and
                            // adds nothing.
                            foreach (var CompraCompradorAnual in datos)
                            {
                                if (CompraCompradorAnual.NombreComprador == nombreComprador)
                                {
                                    switch (mes)
                                    {
                                        case 1:
                                            {
                                                CompraCompradorAnual.Enero += General;
                                                break;
                                            }
                                        case 2:
                                            {
                                                CompraCompradorAnual.Febrero += General;
                                                break;
                                            }
                                        case 3:
                                            {
                                                CompraCompradorAnual.Marzo += General;
                                                break;
                                            }
                                        case 4:
                                            {
                                                CompraCompradorAnual.Abril += General;
                                                break;
                                            }
                                        case 5:
                                            {
                                                CompraCompradorAnual.Mayo += General;
                                                break;
                                            }
                                        case 6:
                                            {
                                                CompraCompradorAnual.Junio += General;
                                                break;
                                            }
                                        case 7:
                                            {
                                                CompraCompradorAnual.Julio += General;
                                                break;
                                            }
                                        case 8:
                                            {
                                                CompraCompradorAnual.Agosto += General;
                                                break;
                                            }
                                        case 9:
                                            {
                                                CompraCompradorAnual.Septiembre += General;
                                                break;
                                            }
                                        case 10:
                                            {
                                                CompraCompradorAnual.Octubre += General;
                                                break;
                                            }
                                        case 11:
                                            {
                                                CompraCompradorAnual.Noviembre += General;
                                                break;
                                            }
                                        case 12:
                                            {
                                                CompraCompradorAnual.Diciembre += General;
                                                break;
                                            }
                                    }
                                    // Leaves the foreach once the matching record is updated, so
                                    // only one record receives the amount.
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        //Sucursal
                        int idSucursal = (int)dRow[0];
                        // The branch key is read as int but compared and stored in its string form
                        // through SucursalClave.
                        claveSucursal = (int)dRow[1];
                        nombreSucursal = dRow[2].ToString();
                        //idproveedor
                        int idProveedor = (int)dRow[3];
                        //Proveedor
                        nombreComprador = dRow[4].ToString() + " " + dRow[5].ToString();
                        //Mes
                        int mes = (int)dRow[6];
                        //Anio
                        int anio = (int)dRow[7];
                        //Importe
                        General = (decimal)dRow[8];
                        //Buscamos en la lista
                        agregado = datos.Where(P => P.NombreComprador == nombreComprador && P.SucursalClave == claveSucursal.ToString()).Count() != 0;
                        //Si no existe
                        if (!agregado)
                        {
                            // The key here is supplier name together with branch key, so one
                            // supplier bought from in two branches becomes two records.
                            var CompraCompradorAnual = new CompraCompradorAnual()
                            {
                                NombreComprador = nombreComprador,
                                SucursalClave = claveSucursal.ToString(),
                                SucursalNombre = nombreSucursal,
                            };
                            CompraCompradorAnual = AgregarImporteMes(CompraCompradorAnual, mes, General);
                            datos.Add(CompraCompradorAnual);
                        }
                        else
                        {
                            // Same month switch as in the supplier-only branch, matching on both
                            // name and branch key.
                            foreach (var CompraCompradorAnual in datos)
                            {
                                if (CompraCompradorAnual.NombreComprador == nombreComprador
                                    && CompraCompradorAnual.SucursalClave == claveSucursal.ToString())
                                {
                                    switch (mes)
                                    {
                                        case 1:
                                            {
                                                CompraCompradorAnual.Enero += General;
                                                break;
                                            }
                                        case 2:
                                            {
                                                CompraCompradorAnual.Febrero += General;
                                                break;
                                            }
                                        case 3:
                                            {
                                                CompraCompradorAnual.Marzo += General;
                                                break;
                                            }
                                        case 4:
                                            {
                                                CompraCompradorAnual.Abril += General;
                                                break;
                                            }
                                        case 5:
                                            {
                                                CompraCompradorAnual.Mayo += General;
                                                break;
                                            }
                                        case 6:
                                            {
                                                CompraCompradorAnual.Junio += General;
                                                break;
                                            }
                                        case 7:
                                            {
                                                CompraCompradorAnual.Julio += General;
                                                break;
                                            }
                                        case 8:
                                            {
                                                CompraCompradorAnual.Agosto += General;
                                                break;
                                            }
                                        case 9:
                                            {
                                                CompraCompradorAnual.Septiembre += General;
                                                break;
                                            }
                                        case 10:
                                            {
                                                CompraCompradorAnual.Octubre += General;
                                                break;
                                            }
                                        case 11:
                                            {
                                                CompraCompradorAnual.Noviembre += General;
                                                break;
                                            }
                                        case 12:
                                            {
                                                CompraCompradorAnual.Diciembre += General;
                                                break;
                                            }
                                    }
                                    // Stops at the first matching record so the amount is added
                                    // only once.
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            // ordenado 1 groups records by branch key, compared as strings so "10" sorts before
            // "2", and orders each branch by General descending; any other value sorts the whole
            // list by General descending.
            if (ordenado == 1)
            {
                datos = datos.OrderBy(P => P.SucursalClave).ThenByDescending(P => P.General).Cast<CompraCompradorAnual>().ToList();
            }
            else
                datos = datos.OrderByDescending(P => P.General).Cast<CompraCompradorAnual>().ToList();
            // Filtering after sorting keeps the order; records whose General is zero are removed,
            // so the list can come back empty even when the query returned rows.
            datos = datos.Where(P => P.General != 0).Cast<CompraCompradorAnual>().ToList();
            return datos;
        }
        /// <summary>
        /// Returns one record per buyer name, branch key and purchase-account name, holding the net
        /// subtotal, ivaProrra and total sums over every month and year the filter admits, ranked
        /// by buyer within or across branches; where must not be null.
        /// </summary>
        public IList<CompraCompradorAnual> ObtenerComprasAnualesCompradorSucursalCategoria(string where, int ordenado, bool miles, string excluir)
        {
            IList<CompraCompradorAnual> datos = new List<CompraCompradorAnual>();

            // Same filter rewrite as in ObtenerComprasAnualesProveedor, but where2 renames the dc,
            // cc, prov and com aliases instead of dv, cv, cli and ven.
            string where2 = where;
            where = where.Replace("where", " and ");
            where2 = where2.Replace("where", "").Replace("emp.", "emp2.").Replace("suc.", "suc2.").Replace("dc.", "dc2.").Replace("cc.", "cc2.").Replace("prov.", "prov2.").Replace("cat.", "cat2.").Replace("com.", "com2.").Replace("art.", "art2.");
            string saldoComp;
            // Groups by the user joined through doc.idVendedor, the branch, and cc.nombre from the
            // left-joined tblCuentaCompra, so documents without an account still appear with a
            // NULL account name; each of the three sums is followed by {2}, and both later amount
            // columns share the alias TotalCOMPRA, which is harmless because the code reads
            // columns by position.
            saldoComp = @" select distinct com.id, com.clave, com.nombre, suc.id, suc.clave, suc.nombre, cc.nombre, doc.mes, doc.anio, (
                                   sum((det.subtotal  - det.descuentoGlobalProrrateado) ) {2}
                                  ) as subTotalCOMPRA
                                , (
                                  sum(det.ivaProrra) {2}
                                  ) as TotalCOMPRA
                                , (
                                  sum(det.total ) {2}
                                  ) as TotalCOMPRA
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
                                  where art.esAnticipo = 0
                                  {0} {3}
                                     group by com.id, com.clave, com.nombre, suc.id, suc.clave, suc.nombre,  cc.nombre, doc.mes, doc.anio
	                                   order by doc.mes, doc.anio, com.id, com.clave, com.nombre,suc.clave, cc.nombre asc";
            // Here {2} appears in the template, so miles true appends " /1000 " to every sum, e.g.
            // a subtotal sum of 25000.00 comes back as 25; excluir is inserted verbatim as in the
            // supplier report.
            saldoComp = string.Format(saldoComp, where, string.IsNullOrEmpty(where2) ? "" : "and " + where2, (miles) ? " /1000 " : "", (string.IsNullOrEmpty(excluir)) ? "" : " and prov.clave not in("+ excluir +")");

            // Same Spring lookup and query call as in the supplier report, with the same failure
            // if the object is not an IServiciosBaseDatos.
            IApplicationContext Ctx = ContextRegistry.GetContext();
            var ServiciosBaseDatos = Ctx.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;
          
            DataTable resultadoBaseDatos = ServiciosBaseDatos.ObtenerDataTable(sm.cadenaConexion, saldoComp);
            string nombreComprador;
            int claveSucursal;
            string nombreSucursal = "";
            string nombreCategoria = "";
            decimal General = 0;
            // A null table skips the loop and the method returns an empty list.
            if (resultadoBaseDatos != null)
            {
                foreach (DataRow dRow in resultadoBaseDatos.Rows)
                {
                    // Twelve columns are read by position: buyer id, key, name, branch id, key,
                    // name, account name, month, year, then the three sums; the int and decimal
                    // unboxing casts throw on NULL or a different numeric type.
                    bool agregado = false;
                    //idComprador
                    int idComprador = (int)dRow[0];
                    //Comprador
                    nombreComprador = dRow[1].ToString() + " " + dRow[2].ToString();
                    //Sucursal
                    int idSucursal = (int)dRow[3];
                    claveSucursal = (int)dRow[4];
                    // A NULL account name from the left join arrives as DBNull, whose ToString
                    // gives the same text for every such row, so a buyer's account-less rows in
                    // one branch share one record.
                    nombreSucursal = dRow[5].ToString();
                    //Categoria
                    nombreCategoria = dRow[6].ToString();                    
                    //Mes
                    int mes = (int)dRow[7];
                    //Anio
                    int anio = (int)dRow[8];
                    //Importe
                    General = (decimal)dRow[9];
                    // dRow[10] is the ivaProrra sum and dRow[11] the total sum, both divided by
                    // 1000 when miles is true.
                    decimal TotalCOMPRA = (decimal)dRow[10];
                    decimal TOTAL11 = (decimal)dRow[11];
                    //Buscamos en la lista
                    agregado = datos.Where(P => P.NombreComprador == nombreComprador && P.SucursalClave == claveSucursal.ToString() && P.NombreCategoria == nombreCategoria).Count() != 0;
                    //Si no existe
                    if (!agregado)
                    {
                        // Month and year are read but are not part of the key, so amounts from
                        // every month and year of the filter fold into the same record.
                        var CompraCompradorAnual = new CompraCompradorAnual()
                        {
                            NombreComprador = nombreComprador,
                            SucursalClave = claveSucursal.ToString(),
                            SucursalNombre = nombreSucursal,
                            NombreCategoria = nombreCategoria
                        };
                        // Enero, Febrero and Marzo are used as three totals: Enero the net
                        // subtotal, Febrero the ivaProrra sum, Marzo the total; rows (100, 16,
                        // 116) and (50, 8, 58) for one key end as Enero 150, Febrero 24, Marzo
                        // 174.
                        CompraCompradorAnual.Enero += General;
                        CompraCompradorAnual.Febrero += TotalCOMPRA;
                        CompraCompradorAnual.Marzo += TOTAL11;
                        datos.Add(CompraCompradorAnual);
                    }
                    else
                    {
                        // Adds the three amounts to the first record matching buyer, branch key
                        // and account name, then stops.
                        foreach (var CompraCompradorAnual in datos)
                        {
                            if (CompraCompradorAnual.NombreComprador == nombreComprador 
                                && CompraCompradorAnual.SucursalClave == claveSucursal.ToString()
                                && CompraCompradorAnual.NombreCategoria == nombreCategoria)
                            {
                                CompraCompradorAnual.Enero += General;
                                CompraCompradorAnual.Febrero += TotalCOMPRA;
                                CompraCompradorAnual.Marzo += TOTAL11;
                                break;
                            }
                        }
                    }

                }
            }
            // Both orderings first set TotalComprador on every record to the sum of General over
            // all records with the same buyer name and branch key, so a buyer is ranked by its
            // whole branch total; this scan is quadratic in the number of records.
            if (ordenado == 1)
            {
                foreach (var CompraCompradorAnual in datos)
                {
                    CompraCompradorAnual.TotalComprador = datos.Where(p => p.NombreComprador == CompraCompradorAnual.NombreComprador
                    && p.SucursalClave == CompraCompradorAnual.SucursalClave).Sum(p => p.General);
                }
                // Branch key as string first, then buyer total descending, then General
                // descending, which keeps one buyer's account rows together within a branch unless
                // two buyers share the same total.
                datos = datos.OrderBy(P => P.SucursalClave).ThenByDescending(P => P.TotalComprador).ThenByDescending(P => P.General).Cast<CompraCompradorAnual>().ToList();
            }
            else
            {
                foreach (var CompraCompradorAnual in datos)
                {
                    CompraCompradorAnual.TotalComprador = datos.Where(p => p.NombreComprador == CompraCompradorAnual.NombreComprador
                    && p.SucursalClave == CompraCompradorAnual.SucursalClave).Sum(p => p.General);
                }
                // Without the branch key first, buyers from all branches are ranked together by
                // their per-branch total, then by General.
                datos = datos.OrderByDescending(P => P.TotalComprador).ThenByDescending(P => P.General).Cast<CompraCompradorAnual>().ToList();
            }
            // Zero-General records are dropped only after TotalComprador is set; they added
            // nothing to that sum, so the totals left on the remaining records are unchanged.
            datos = datos.Where(P => P.General != 0).Cast<CompraCompradorAnual>().ToList();
            return datos;
        }

    }
}
