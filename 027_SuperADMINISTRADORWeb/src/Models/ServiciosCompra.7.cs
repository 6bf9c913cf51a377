/*
 * Builds reporting data for purchases by running raw SQL against the purchase document tables and
 * folding the rows into view objects. ObtenerComprasAnualesCompradorCategoria sums purchase detail
 * amounts per buyer and article category, optionally per branch as well, into one object per group
 * with a field for each month, then ranks and filters them. ObtenerComparativoCompras totals
 * purchases per supplier for two date ranges, matches the two result sets by supplier id, and
 * computes the change and its percentage. Both methods fetch IServiciosBaseDatos from the Spring
 * context on each call, and AgregarImporteMes is the shared helper that adds an amount to a month
 * field.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Base.View;
using Spring.Context;
using Spring.Context.Support;
using VelleLio.Base.Data;
using NHibernate;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;

using System.Data;
using System.Data.SqlClient;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosCompra : ServiciosBarraBotones<Compra, long>, IServiciosCompra
    {
        /// <summary>
        /// Returns one CompraCompradorAnual per buyer and category (ordenado 2) or per branch,
        /// buyer and category (any other value), with each month's net amount added into the
        /// matching month field. The where text is expected to start with the SQL keyword where.
        /// miles divides every sum by 1000. excluir is a comma-separated list of supplier keys
        /// spliced into a not in clause.
        /// </summary>
        public IList<CompraCompradorAnual> ObtenerComprasAnualesCompradorCategoria(string @where, int ordenado,bool miles, string excluir)
        {
            IList<CompraCompradorAnual> listaComp = new List<CompraCompradorAnual>();

            // The database service is resolved by name from the Spring context; the as cast gives
            // null if the object has another type.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos sBD = ctx.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;
            string where2 = @where;
            // The caller's leading where keyword becomes and, so its conditions can follow the
            // fixed art.esAnticipo = 0 filter in slot {0}. Replace is case-sensitive and hits
            // every occurrence of the text.
            @where = @where.Replace("where", " and ");
            where2 = where2.Replace("where", "").Replace("emp.", "emp2.").Replace("suc.", "suc2.").Replace("dv.", "dv2.").Replace("cv.", "cv2.").Replace("cli.", "cli2.").Replace("cat.", "cat2.").Replace("ven.", "ven2.").Replace("art.", "art2.");


            // The amount per row is the detail subtotal minus the prorated global discount, summed
            // per branch, buyer (the user on idVendedor), category, month and year; rows for
            // advance-payment articles are left out.
            string query = @" select distinct suc.id, suc.clave, suc.nombre, com.id, com.clave, com.nombre, cat.nombre, doc.mes, doc.anio, (
                                  sum((det.subtotal  - det.descuentoGlobalProrrateado) ) {2}
                                  ) as subotalCOMPRA
                                   from tblDocumentosComprasEmitidosDetalle det with(nolock)
                                  inner join tblDocumentosComprasEmitidos doc with(nolock) on doc.id = det.idDocumentoCompraEmitido
                                  inner join tblProveedores p with(nolock) on p.id = doc.idProveedor
                                  inner join tblArticulos art with(nolock) on art.id = det.idarticulo
                                  inner join tblCategoriasArticulos cat on cat.id = art.idcategoria
                                  inner join tblEmpresas emp with(nolock) on emp.id = doc.idempresa
                                  inner join tblsucursales suc with(nolock) on suc.id = doc.idsucursal
                                  inner join tblTiposDocumentosCompras dv with(nolock) on dv.id = doc.idDocumentoCompra
                                  inner join tblUsuarios com with(nolock) on com.id = doc.idVendedor
                                  left join tblCuentaCompra cc with(nolock) on cc.id = doc.idCuentaCompra
                                  where art.esAnticipo = 0 
                                  {0} {3}
                                     group by suc.id, suc.clave, suc.nombre, com.id, com.clave, com.nombre, cat.nombre, doc.mes, doc.anio
	                                   order by doc.mes, doc.anio, suc.clave, com.id, com.clave, com.nombre, cat.nombre asc";


            // Slots filled: {0} is the rewritten filter, {2} is the optional /1000 divisor, and
            // {3} is the supplier exclusion. The template has no {1}, so the second argument is
            // not placed in the SQL.
            query = string.Format(query, @where,string.IsNullOrEmpty(where2) ? "" : "and " + where2, miles ? " /1000 " : "",
                string.IsNullOrEmpty(excluir) ? "" : " and p.clave not in(" + excluir + ")");
            // With ordenado 2 the branch columns are dropped from the select and the grouping, so
            // sums cover all branches and column positions shift. The parsing loop below depends
            // on that layout.
            if (ordenado == 2)
            {
                string query2 = @" select distinct com.id, com.clave, com.nombre, cat.nombre, doc.mes, doc.anio, (
                                  sum((det.subtotal - det.descuentoGlobalProrrateado)) {2}
                                  ) as subotalCOMPRA
                                     from tblDocumentosComprasEmitidosDetalle det with(nolock)
                                  inner join tblDocumentosComprasEmitidos doc with(nolock) on doc.id = det.idDocumentoCompraEmitido
                                  inner join tblProveedores p with(nolock) on p.id = doc.idProveedor
                                  inner join tblArticulos art with(nolock) on art.id = det.idarticulo
                                  inner join tblCategoriasArticulos cat on cat.id = art.idcategoria
                                  inner join tblEmpresas emp with(nolock) on emp.id = doc.idempresa
                                  inner join tblsucursales suc with(nolock) on suc.id = doc.idsucursal
                                  inner join tblTiposDocumentosCompras dc with(nolock) on dc.id = doc.idDocumentoCompra
                                  inner join tblUsuarios com with(nolock) on com.id = doc.idVendedor
                                  left join tblCuentaCompra cc with(nolock) on cc.id = doc.idCuentaCompra
                                  where art.esAnticipo = 0
                                  {0} {3}
                                     group by com.id, com.clave, com.nombre, cat.nombre, doc.mes, doc.anio
	                                   order by doc.mes, doc.anio, com.id, com.clave, com.nombre, cat.nombre asc";


                query = string.Format(query2, @where, string.IsNullOrEmpty(where2) ? "" : "and " + where2, miles ? " /1000 " : "",
                    string.IsNullOrEmpty(excluir) ? "" : " and p.clave not in(" + excluir + ")");
            }
            // The query runs on the connection string held in sm.cadenaConexion, not on a
            // transaction, unlike the comparison method below.
            DataTable dat = sBD.ObtenerDataTable(sm.cadenaConexion, query);

            if (dat != null)
            {
                int idsucursal;
                int idcomprador;
                int mes;
                int año;
                decimal subTotal = 0;
                string nombreComprador = "";
                string claveSucursalActual=""; 
                string nombreSucursalActual = "";
                string nombreCategoria = "";

                // Year is read but not part of any key. A month from two different years adds into
                // one field. For example, March rows of 100 and 50 in two years give Marzo = 150
                // for that group.
                foreach (DataRow row in dat.Rows)
                {   
                    bool bool_issue = false;

                    if (ordenado == 2)
                    {
                        // These unboxing casts need the SQL column types to be exactly int and
                        // decimal. Any other type, or a DBNull, throws InvalidCastException.
                        idcomprador = (int)row[0];
                        nombreComprador = row[1].ToString() + " " + row[2].ToString();
                        nombreCategoria = row[3].ToString();
                        mes = (int)row[4];
                        año = (int)row[5];
                        subTotal = (decimal)row[6];
                        //Verificamos si existe ya esta información, podria ser por el año
                        bool_issue = listaComp.Where(p => p.NombreComprador == nombreComprador && p.NombreCategoria == nombreCategoria).Count() > 0;
                        if (!bool_issue)
                        {
                            CompraCompradorAnual obj1 = new CompraCompradorAnual()
                            {
                                ClaveComprador = row[1].ToString(),
                                NombreComprador = nombreComprador,
                                NombreCategoria = nombreCategoria
                            };
                            // A new group gets its first month amount through the shared helper
                            // before it is added to the list.
                            obj1 = AgregarImporteMes(obj1, mes, subTotal);
                            listaComp.Add(obj1);
                        }
                        else
                        {
                            // A match is known to exist here, so the loop finds it, adds the
                            // amount to its month, and leaves at the first hit. Month values
                            // outside 1 to 12 fall through the switch and are dropped.
                            foreach (CompraCompradorAnual iv in listaComp)
                            {
                                var tmpOBJ = iv;
                                if (tmpOBJ.NombreComprador == nombreComprador && tmpOBJ.NombreCategoria == nombreCategoria)
                                {
                                    switch (mes)
                                    {
                                        case 1:
                                            tmpOBJ.Enero += subTotal;
                                            break;
                                        case 2:
                                            tmpOBJ.Febrero += subTotal;
                                            break;
                                        case 3:
                                            tmpOBJ.Marzo += subTotal;
                                            break;
                                        case 4:
                                            tmpOBJ.Abril += subTotal;
                                            break;
                                        case 5:
                                            tmpOBJ.Mayo += subTotal;
                                            break;
                                        case 6:
                                            tmpOBJ.Junio += subTotal;
                                            break;
                                        case 7:
                                            tmpOBJ.Julio += subTotal;
                                            break;
                                        case 8:
                                            tmpOBJ.Agosto += subTotal;
                                            break;
                                        case 9:
                                            tmpOBJ.Septiembre += subTotal;
                                            break;
                                        case 10:
                                            tmpOBJ.Octubre += subTotal;
                                            break;
                                        case 11:
                                            tmpOBJ.Noviembre += subTotal;
                                            break;
                                        case 12:
                                            tmpOBJ.Diciembre += subTotal;
                                            break;
                                    }
                                    // Only one entry can match, because new entries are created
                                    // only when no match exists, so stopping here loses nothing.
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Branch layout: id, key, name, buyer id, buyer key, buyer name, category,
                        // month, year, amount. The branch key column is read as int and turned
                        // into text for matching.
                        idsucursal = (int)row[0];
                        claveSucursalActual = ((int)row[1]).ToString();
                        nombreSucursalActual = row[2].ToString();
                        idcomprador = (int)row[3];
                        nombreComprador = row[4].ToString() + " " + row[5].ToString();
                        nombreCategoria = row[6].ToString();
                        mes = (int)row[7];
                        año = (int)row[8];
                        subTotal = (decimal)row[9];
                        //Verificamos si existe ya esta información, podria ser por el año
                        bool_issue = listaComp.Where(p => p.NombreComprador == nombreComprador && p.SucursalClave == claveSucursalActual && p.NombreCategoria == nombreCategoria).Count() > 0;
                        if (!bool_issue)
                        {
                            CompraCompradorAnual obj1 = new CompraCompradorAnual()
                            {
                                NombreComprador = nombreComprador,
                                SucursalClave = claveSucursalActual,
                                SucursalNombre = nombreSucursalActual,
                                NombreCategoria = nombreCategoria
                            };
                            obj1 = AgregarImporteMes(obj1, mes, subTotal);
                            listaComp.Add(obj1);
                        }
                        else
                        {
                            // Finds the single matching branch, buyer and category entry and adds
                            // the amount to its month. An unknown month number is ignored.
                            foreach (CompraCompradorAnual iv in listaComp)
                            {
                                var tmpOBJ = iv;
                                if (tmpOBJ.NombreComprador == nombreComprador && tmpOBJ.SucursalClave == claveSucursalActual && tmpOBJ.NombreCategoria == nombreCategoria)
                                {
                                    switch (mes)
                                    {
                                        case 1:
                                            tmpOBJ.Enero += subTotal;
                                            break;
                                        case 2:
                                            tmpOBJ.Febrero += subTotal;
                                            break;
                                        case 3:
                                            tmpOBJ.Marzo += subTotal;
                                            break;
                                        case 4:
                                            tmpOBJ.Abril += subTotal;
                                            break;
                                        case 5:
                                            tmpOBJ.Mayo += subTotal;
                                            break;
                                        case 6:
                                            tmpOBJ.Junio += subTotal;
                                            break;
                                        case 7:
                                            tmpOBJ.Julio += subTotal;
                                            break;
                                        case 8:
                                            tmpOBJ.Agosto += subTotal;
                                            break;
                                        case 9:
                                            tmpOBJ.Septiembre += subTotal;
                                            break;
                                        case 10:
                                            tmpOBJ.Octubre += subTotal;
                                            break;
                                        case 11:
                                            tmpOBJ.Noviembre += subTotal;
                                            break;
                                        case 12:
                                            tmpOBJ.Diciembre += subTotal;
                                            break;
                                    }
                                    break;
                                }
                            }
                        }
                    }
                    

                }

            }
            // With ordenado 1, TotalComprador holds the sum of General over every entry with the
            // same branch key. It is a branch total despite its name. For example, entries with
            // General 30 and 70 in one branch both get 100. The sort is by branch key, then that
            // total, then each entry's own General.
            if (ordenado == 1)
            {
                foreach (CompraCompradorAnual ca in listaComp)
                {
                    // Recomputes the group sum for every entry, so the cost grows with the square
                    // of the list size.
                    ca.TotalComprador = listaComp.Where(p => p.SucursalClave == ca.SucursalClave).Sum(p => p.General);
                }
                listaComp = listaComp.OrderBy(P => P.SucursalClave).ThenByDescending(P => P.TotalComprador).ThenByDescending(P => P.General).Cast<CompraCompradorAnual>().ToList();
            }
            else
            {
                // Covers ordenado 2 and every other value. TotalComprador becomes the sum of
                // General over entries with the same buyer name. When ordenado is neither 1 nor 2,
                // rows were parsed by branch but are ranked here by buyer total across branches.
                foreach (CompraCompradorAnual ca in listaComp)
                {
                    ca.TotalComprador = listaComp.Where(p => p.NombreComprador == ca.NombreComprador).Sum(p => p.General);
                }
                listaComp = listaComp.OrderByDescending(P => P.TotalComprador).ThenByDescending(P => P.General).Cast<CompraCompradorAnual>().ToList();
            }
            // Entries whose General is exactly zero are removed after ranking. Negative totals
            // stay.
            IList<CompraCompradorAnual> listarmostrar = listaComp.Where(P => P.General != 0).Cast<CompraCompradorAnual>().ToList();
            return listarmostrar;
        }

        /// <summary>
        /// Adds importe to the month field picked by mes (1 is Enero, 12 is Diciembre) and returns
        /// the same instance it received. Any other mes leaves the object unchanged.
        /// </summary>
        private CompraCompradorAnual AgregarImporteMes(CompraCompradorAnual c, int mes, decimal importe)
        {
            switch (mes)
            {
                case 1:
                    c.Enero += importe;
                    break;
                case 2:
                    c.Febrero += importe;
                    break;
                case 3:
                    c.Marzo += importe;
                    break;
                case 4:
                    c.Abril += importe;
                    break;
                case 5:
                    c.Mayo += importe;
                    break;
                case 6:
                    c.Junio += importe;
                    break;
                case 7:
                    c.Julio += importe;
                    break;
                case 8:
                    c.Agosto += importe;
                    break;
                case 9:
                    c.Septiembre += importe;
                    break;
                case 10:
                    c.Octubre += importe;
                    break;
                case 11:
                    c.Noviembre += importe;
                    break;
                case 12:
                    c.Diciembre += importe;
                    break;
            }
            return c;
        }

        //Metodo para obtener un Comparativo de compras
        public IList<ComparativoCompra> ObtenerComparativoCompras(string fechaDesde1, string fechaHasta1, string fechaDesde2, string fechaHasta2,
            string where, bool esDetallado, string ordenPor, string numRegistros, string excluir)
        {
            // Compares supplier purchase totals between two date ranges. Range 1 fills SubtotalAnt
            // and range 2 fills Subtotal. ordenPor "2" keeps decreases and any other value keeps
            // increases. numRegistros limits the count when it is a non-zero number.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos sBD = ctx.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;

            List<ComparativoCompra> Compras = new List<ComparativoCompra>();
            List<ComparativoCompra> ComprasAnt = new List<ComparativoCompra>();
            List<ComparativoCompra> ComparativoFinal = new List<ComparativoCompra>();
            List<ComparativoCompra> Comparativo = new List<ComparativoCompra>();
            // Both queries run on the NHibernate transaction that is current for the database
            // named by sm.currentDataBase, so they see that transaction's uncommitted work.
            SqlTransaction MiTransaction = NHibernateHelper.Instance.
                GetCurrentTransaction(sm.currentDataBase.ToString());

            DataTable DatosCompra;
            DataTable DatosCompraAnt;
            string queryCompra = string.Empty;
            string queryCompraAnt = string.Empty;
            string whereAnt = "";
            string whereAnt2 = "";
            string whereAnt3 = "";
            int numRegistrosV = 0;
            //sacamos los registros
            if (!string.IsNullOrEmpty(numRegistros))
            {
                // A non-numeric value throws FormatException here, before any query runs.
                numRegistrosV = int.Parse(numRegistros);
            }

            //primera fecha
            if (string.IsNullOrEmpty(where))
            {
                where += " where ";
            }
            else
            {
                where += " and ";
            }

            // whereAnt takes the caller's filter plus the trailing where or and, before the range
            // 1 dates are added, so range 2 can start from the same base.
            whereAnt = where;
            whereAnt2 = whereAnt;
            whereAnt3 = whereAnt;

            whereAnt2 = whereAnt2.Replace(" e.C", " e2.C").Replace(" s.C", " s2.C").
                Replace(" tc.C", " tc2.C").Replace(" c.C", " c2.C").
                Replace(" cat.C", " cat2.C").Replace(" a.C", " a2.C").Replace(" uv.C ", " uv2.C");

            whereAnt3 = whereAnt3.Replace(" e.C", " e2.C").Replace(" s.C", " s2.C").
          Replace(" tc.C", " tc2.C").Replace(" c.C", " c2.C").
          Replace(" cat.C", " cat2.C").Replace(" a.C", "a2.C").Replace(" uv.C ", " uv2.C");

            //inicio fechas
            where += " (( convert(varchar,c.fechaEmision,112) between ";
            where += string.Format("'{0}' and ", Convert.ToDateTime(fechaDesde1).ToString("yyyyMMdd"));
            where += string.Format("'{0}' )) ", Convert.ToDateTime(fechaHasta1).ToString("yyyyMMdd"));

            whereAnt2 += " (( convert(varchar,c2.fechaEmision,112) between ";
            whereAnt2 += string.Format("'{0}' and ", Convert.ToDateTime(fechaDesde1).ToString("yyyyMMdd"));
            whereAnt2 += string.Format("'{0}' )) ", Convert.ToDateTime(fechaHasta1).ToString("yyyyMMdd"));

            // The supplier exclusion is added after the dates, so it needs the date clause in
            // front of it to join with and.
            if (!string.IsNullOrEmpty(excluir))
            {
                where += " and p.clave not in(" + excluir + ")";
            }

            // The format call has no placeholders, so the text is used as is. Totals are the plain
            // sum of detail subtotals per supplier, with no discount deducted, unlike the yearly
            // report.
            queryCompraAnt = string.Format(@"select distinct(p.id) , p.clave, p.nombre, (sum (cd.subtotal)) 
                                       from tblDocumentosComprasEmitidos as c with(NOLOCK) 
                                      inner join tblEmpresas as e with(NOLOCK) on e.id  = c.idEmpresa  
                                      inner join tblSucursales as s with(NOLOCK) on s.id  = c.idSucursal  
                                      inner join tblDocumentosComprasEmitidosDetalle as cd with(NOLOCK) on cd.idDocumentoCompraEmitido = c.id  
                                      inner join tblArticulos as a with(NOLOCK) on a.id = cd.idArticulo  
                                      inner join tblCategoriasArticulos as cat with(NOLOCK) on cat.id  = a.idCategoria  
                                      inner join tblTiposDocumentosCompras as tc with(NOLOCK) on tc.id  = c.idDocumentoCompra   
                                      inner join tblUsuarios as uv with(NOLOCK) on uv.id = c.idVendedor  
                                      inner join tblProveedores  as p with(NOLOCK) on p.id  = c.idProveedor ");
            // The filter text is appended right after the joins, which is why it had to start with
            // where or and.
            queryCompraAnt += where;
            queryCompraAnt += " group by p.id, p.clave, p.nombre order by p.id ";

            // The range 1 result becomes the baseline list. Each supplier appears once because of
            // the group by p.id.
            DatosCompraAnt = sBD.ObtenerDataTable(MiTransaction, queryCompraAnt);

            if (DatosCompraAnt.Rows.Count > 0)
            {
                foreach (DataRow row in DatosCompraAnt.Rows)
                {
                    ComparativoCompra compra = new ComparativoCompra();
                    // Values are parsed from their text form, so any integer column type works.
                    // decimal.Parse uses the current culture, and a DBNull sum (empty text) throws
                    // FormatException.
                    compra.IdProveedor = int.Parse(row[0].ToString());
                    compra.ProveedorClave = int.Parse(row[1].ToString());
                    compra.ProveedorNombre = row[2].ToString();
                    compra.SubtotalAnt = decimal.Parse(row[3].ToString());
                    ComprasAnt.Add(compra);

                }
            }
            //Segunda fecha


            whereAnt += " ((( convert(varchar,c.fechaEmision,112) between ";
            // Range 2 is built on the saved base filter with the second pair of dates, then gets
            // its own copy of the supplier exclusion.
            whereAnt += string.Format("'{0}' and ", Convert.ToDateTime(fechaDesde2).ToString("yyyyMMdd"));
            whereAnt += string.Format("'{0}' ))) ", Convert.ToDateTime(fechaHasta2).ToString("yyyyMMdd"));
            if (!string.IsNullOrEmpty(excluir))
            {
                whereAnt += " and p.clave not in(" + excluir + ")";
            }

            whereAnt3 += " ((( convert(varchar,c2.fechaEmision,112) between ";
            whereAnt3 += string.Format("'{0}' and ", Convert.ToDateTime(fechaDesde2).ToString("yyyyMMdd"));
            whereAnt3 += string.Format("'{0}' ))) ", Convert.ToDateTime(fechaHasta2).ToString("yyyyMMdd"));

            // Same supplier totals as the range 1 query, run on whereAnt. The aliases td and uc
            // differ from the first query, so the caller's filter must not refer to tc or uv
            // columns.
            queryCompra = string.Format(@"select distinct(p.id) , p.clave, p.nombre, (sum(cd.subtotal)) 
                                       from tblDocumentosComprasEmitidos as c  
                                      inner join tblEmpresas as e with(NOLOCK) on e.id  = c.idEmpresa  
                                      inner join tblSucursales as s with(NOLOCK) on s.id  = c.idSucursal  
                                      inner join tblDocumentosComprasEmitidosDetalle as cd with(NOLOCK) on cd.idDocumentoCompraEmitido = c.id  
                                      inner join tblArticulos as a with(NOLOCK) on a.id = cd.idArticulo  
                                      inner join tblCategoriasArticulos as cat with(NOLOCK) on cat.id  = a.idCategoria  
                                      inner join tblTiposDocumentosCompras as td with(NOLOCK) on td.id  = c.idDocumentoCompra  
                                      inner join tblUsuarios as uc with(NOLOCK) on uc.id = c.idVendedor  
                                      inner join tblProveedores  as p with(NOLOCK) on p.id  = c.idProveedor ");

            queryCompra += whereAnt;
            queryCompra += "  group by p.id, p.clave, p.nombre order by p.id ";
            // Range 2 results go into Subtotal. SubtotalAnt is left as ComparativoCompra
            // initialises it.
            DatosCompra = sBD.ObtenerDataTable(MiTransaction, queryCompra);

            if (DatosCompra.Rows.Count > 0)
            {
                foreach (DataRow row in DatosCompra.Rows)
                {
                    ComparativoCompra compra = new ComparativoCompra();
                    compra.IdProveedor = int.Parse(row[0].ToString());
                    compra.ProveedorClave = int.Parse(row[1].ToString());
                    compra.ProveedorNombre = row[2].ToString();
                    compra.Subtotal = decimal.Parse(row[3].ToString());
                    Compras.Add(compra);
                }
            }

            // ComparativoFinal and ComprasAnt are the same list object. Entries appended later
            // also lengthen ComprasAnt, so the inner loop bound grows. The newly appended ids
            // never equal a later supplier id, because ids are unique per result.
            ComparativoFinal = ComprasAnt;

            for (int i = 0; i < Compras.Count; i++)
            {
                bool nuevo = false;

                for (int j = 0; j < ComprasAnt.Count; j++)
                {
                    // A supplier found in both ranges gets the range 2 subtotal merged into its
                    // baseline entry. For example, SubtotalAnt 200 and Subtotal 250 give
                    // Diferencia 50 and PorcentageDif 50 / 200 * 100 = 25.
                    if (Compras[i].IdProveedor == ComprasAnt[j].IdProveedor)
                    {
                        ComparativoFinal[j].Subtotal = Compras[i].Subtotal;
                        ComparativoFinal[j].Diferencia = ComparativoFinal[j].Subtotal - ComparativoFinal[j].SubtotalAnt;

                        // A zero baseline would divide by zero, so the percentage is set to 100
                        // instead.
                        if (ComparativoFinal[j].SubtotalAnt == 0)
                        {
                            ComparativoFinal[j].PorcentageDif = 100;
                        }
                        else
                        {
                            ComparativoFinal[j].PorcentageDif = (ComparativoFinal[j].Diferencia / ComparativoFinal[j].SubtotalAnt) * 100;
                        }

                        nuevo = true;
                        break;
                    }
                }
                // A supplier with purchases only in range 2 is appended as its own entry. Its
                // SubtotalAnt keeps its initial value, so if that is 0 the difference equals the
                // subtotal and the percentage is 100. Suppliers found only in range 1 are never
                // revisited, so their Subtotal and Diferencia keep their initial values.
                if (!nuevo)
                {
                    ComparativoFinal.Add(Compras[i]);

                    int indice = ComparativoFinal.Count - 1;

                    ComparativoFinal[indice].Subtotal = Compras[i].Subtotal;
                    ComparativoFinal[indice].Diferencia = ComparativoFinal[indice].Subtotal - ComparativoFinal[indice].SubtotalAnt;

                    if (ComparativoFinal[indice].SubtotalAnt == 0)
                    {
                        ComparativoFinal[indice].PorcentageDif = 100;
                    }
                    else
                    {
                        ComparativoFinal[indice].PorcentageDif = (ComparativoFinal[indice].Diferencia / ComparativoFinal[indice].SubtotalAnt) * 100;
                    }

                }
            }

            // "2" keeps suppliers whose purchases fell or stayed equal, largest drop first. Any
            // other value keeps rises or no change, largest rise first. Zero-difference entries
            // pass either filter.
            if (ordenPor == "2")
            {
                ComparativoFinal = ComparativoFinal.Where(p => p.Diferencia <= 0).OrderBy(p => p.Diferencia).ToList();
            }

            else
            {
                ComparativoFinal = ComparativoFinal.Where(p => p.Diferencia >= 0).OrderByDescending(p => p.Diferencia).ToList();
            }

            // Zero, the value when numRegistros is empty, returns the whole sorted list.
            if (numRegistrosV == 0)
            {
                Comparativo = ComparativoFinal;
            }
            else
            {
                // Copies entries until the index reaches numRegistrosV, which keeps the first
                // numRegistrosV entries. For example, 10 of 25 entries are kept when it is 10. A
                // negative count never equals the index, so every entry is copied.
                for (int j = 0; j < ComparativoFinal.Count; j++)
                {
                    if (j != numRegistrosV)
                    {
                        Comparativo.Add(ComparativoFinal[j]);
                    }
                    else
                        break;
                }
            }

            // The result is a new list in the truncating case, but the sorted ComparativoFinal
            // list itself when no limit applies.
            return Comparativo;
        }
    }
}
