/*
 * Builds two purchase comparison reports for the web layer of the ServiciosCompra service.
 * ObtenerComprasComparativoAnualCategoria fetches yearly per-month totals for two years through
 * the ObtenerComprasAnuales* helpers and turns them into one row per name and month.
 * ObtenerComparativoComprasPorArticulo runs hand-built SQL against the purchase document tables
 * for two date ranges, inside the current NHibernate transaction. It then matches rows by id,
 * computes the difference and percentage change, and filters, sorts and trims the result.
 * AgregarImporteMes is a month-switch accumulator over VentaVendedorAnual and shares no state with
 * the two report methods.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;

using VelleLio.Base;
using VelleLio.Base.Data;
using VelleLio.Base.View;
using VelleLio.Infraestructure;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

using NHibernate.Criterion;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Web.Controllers;
using Spring.Context;
using Spring.Context.Support;
using Spring.Objects.Factory;
using System.Data.SqlClient;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosCompra : ServiciosBarraBotones<Compra, long>, IServiciosCompra
    {
        /// <summary>
        /// Returns month-by-name detail rows comparing purchases of anio1 and anio2. tipo picks the
        /// grouping helper: 1 Categoria, 2 Comprador, 3 Sucursal. Any other tipo leaves both source
        /// lists empty, so the result is empty. The where fragment is extended in place: the anio1
        /// clause is added first, then textually swapped for the anio2 clause before the second
        /// query.
        /// </summary>
        public IList<CompraAcumuladaMensualDetalle> ObtenerComprasComparativoAnualCategoria(string where, int anio1, int anio2, int tipo, string excluir)
        {

            // Both source lists start empty so that an unrecognised tipo still reaches the loops
            // below without a null reference.
            IList<CompraCompradorAnual> listaCompraMensual1 = new List<CompraCompradorAnual>();
            IList<CompraCompradorAnual> listaCompraMensual2 = new List<CompraCompradorAnual>(); 
            IList<CompraAcumuladaMensualDetalle> listaDetalles = new List<CompraAcumuladaMensualDetalle>();
            where = where + " and (doc.anio = " + anio1 + ")";
            // A filter that does not yet contain "where" gets the keyword prefixed. For example,
            // "x = 1" becomes " where x = 1 and (doc.anio = 2023)".
            if (where.IndexOf("where") == -1)
            {
                where = " where " + where;
            }
            // The same arguments (2, false, excluir) go to each helper. Only the grouping differs
            // between the three branches.
            if (tipo == 1)
            {
                listaCompraMensual1 = this.ObtenerComprasAnualesCategoria(where, 2, false, excluir);
            }
            else if (tipo == 2)
            {
                listaCompraMensual1 = this.ObtenerComprasAnualesComprador(where, 2, false, excluir);
            }
            else if (tipo == 3)
            {
                listaCompraMensual1 = this.ObtenerComprasAnualesSucursal(where, 2, false, excluir);
            } 
            where = where.Replace(" and (doc.anio = " + anio1 + ")", " and doc.anio = " + anio2);
            if (tipo == 1)
            {
                listaCompraMensual2 = this.ObtenerComprasAnualesCategoria(where, 2, false, excluir);
            }
            else if (tipo == 2)
            {
                listaCompraMensual2 = this.ObtenerComprasAnualesComprador(where, 2, false, excluir);
            }
            else if (tipo == 3)
            {
                listaCompraMensual2 = this.ObtenerComprasAnualesSucursal(where, 2, false, excluir);
            }
            //Unir Catalogo de Categorias Anterior
            foreach (CompraCompradorAnual categoria in listaCompraMensual1)
            {
                for (int i = 1; i <= 12; i++)
                {
                    // Each row is created inside the month loop, so the += below adds to the zero
                    // a fresh object starts with, not to a running total.
                    CompraAcumuladaMensualDetalle detalle = new CompraAcumuladaMensualDetalle() 
                    { Anio1 = anio1, Anio2 = anio2, NombreCategoria = categoria.NombreComprador };
                    switch (i)
                    {
                        case 1:
                            detalle.Mes = "ENERO";
                            detalle.ComprasAnio1 += categoria.Enero;
                            break;
                        case 2:
                            detalle.Mes = "FEBRERO";
                            detalle.ComprasAnio1 += categoria.Febrero;
                            break;
                        case 3:
                            detalle.Mes = "MARZO";
                            detalle.ComprasAnio1 += categoria.Marzo;
                            break;
                        case 4:
                            detalle.Mes = "ABRIL";
                            detalle.ComprasAnio1 += categoria.Abril;
                            break;
                        case 5:
                            detalle.Mes = "MAYO";
                            detalle.ComprasAnio1 += categoria.Mayo;
                            break;
                        case 6:
                            detalle.Mes = "JUNIO";
                            detalle.ComprasAnio1 += categoria.Junio;
                            break;
                        case 7:
                            detalle.Mes = "JULIO";
                            detalle.ComprasAnio1 += categoria.Julio;
                            break;
                        case 8:
                            detalle.Mes = "AGOSTO";
                            detalle.ComprasAnio1 += categoria.Agosto;
                            break;
                        case 9:
                            detalle.Mes = "SEPTIEMBRE";
                            detalle.ComprasAnio1 += categoria.Septiembre;
                            break;
                        case 10:
                            detalle.Mes = "OCTUBRE";
                            detalle.ComprasAnio1 += categoria.Octubre;
                            break;
                        case 11:
                            detalle.Mes = "NOVIEMBRE";
                            detalle.ComprasAnio1 += categoria.Noviembre;
                            break;
                        case 12:
                            detalle.Mes = "DICIEMBRE";
                            detalle.ComprasAnio1 += categoria.Diciembre;
                            break;
                    }
                    listaDetalles.Add(detalle);
                }
            }
            // Second-year entries are appended as their own twelve rows with only ComprasAnio2
            // set; they are not merged into the first-year rows. A name present in both years
            // therefore yields two rows per month, one per year.
            foreach (CompraCompradorAnual categoria in listaCompraMensual2)
            {
                bool existeCategoria = listaDetalles.Where(p => p.NombreCategoria == categoria.NombreComprador).Count() > 0;
                for (int i = 1; i <= 12; i++)
                {
                    CompraAcumuladaMensualDetalle detalle = new CompraAcumuladaMensualDetalle() 
                    { Anio1 = anio1, Anio2 = anio2, NombreCategoria = categoria.NombreComprador };
                    switch (i)
                    {
                        case 1:
                            detalle.Mes = "ENERO";
                            detalle.ComprasAnio2 += categoria.Enero;
                            break;
                        case 2:
                            detalle.Mes = "FEBRERO";
                            detalle.ComprasAnio2 += categoria.Febrero;
                            break;
                        case 3:
                            detalle.Mes = "MARZO";
                            detalle.ComprasAnio2 += categoria.Marzo;
                            break;
                        case 4:
                            detalle.Mes = "ABRIL";
                            detalle.ComprasAnio2 += categoria.Abril;
                            break;
                        case 5:
                            detalle.Mes = "MAYO";
                            detalle.ComprasAnio2 += categoria.Mayo;
                            break;
                        case 6:
                            detalle.Mes = "JUNIO";
                            detalle.ComprasAnio2 += categoria.Junio;
                            break;
                        case 7:
                            detalle.Mes = "JULIO";
                            detalle.ComprasAnio2 += categoria.Julio;
                            break;
                        case 8:
                            detalle.Mes = "AGOSTO";
                            detalle.ComprasAnio2 += categoria.Agosto;
                            break;
                        case 9:
                            detalle.Mes = "SEPTIEMBRE";
                            detalle.ComprasAnio2 += categoria.Septiembre;
                            break;
                        case 10:
                            detalle.Mes = "OCTUBRE";
                            detalle.ComprasAnio2 += categoria.Octubre;
                            break;
                        case 11:
                            detalle.Mes = "NOVIEMBRE";
                            detalle.ComprasAnio2 += categoria.Noviembre;
                            break;
                        case 12:
                            detalle.Mes = "DICIEMBRE";
                            detalle.ComprasAnio2 += categoria.Diciembre;
                            break;
                    }
                    listaDetalles.Add(detalle);
                }
            }

            // Both amounts are divided by 1000 after all rows exist. For example, a month total of
            // 25000 becomes 25.
            foreach (CompraAcumuladaMensualDetalle d in listaDetalles)
            {
                d.ComprasAnio1 = d.ComprasAnio1 / 1000;
                d.ComprasAnio2 = d.ComprasAnio2 / 1000;            
            }
            // Rows with neither year's amount are dropped. Since each row holds only one year,
            // this removes the months in which that name had no purchases in that year.
            listaDetalles = listaDetalles.Where(P => P.ComprasAnio1 != 0 || P.ComprasAnio2 != 0).ToList();
            // The final order is by NumeroMes, then by NombreCategoria. NumeroMes is not assigned
            // in this method, only Mes is.
            listaDetalles = listaDetalles.OrderBy(P => P.NumeroMes).ThenBy(P => P.NombreCategoria).ToList();
            return listaDetalles;
        }
        /// <summary>
        /// Adds importe to the month property of v selected by mes, where 1 is Enero and 12 is
        /// Diciembre, and returns the same v. A mes outside 1–12 matches no case and v comes back
        /// unchanged.
        /// </summary>
        private VentaVendedorAnual AgregarImporteMes(VentaVendedorAnual v, int mes, decimal importe)
        {
            switch (mes)
            {
                case 1:
                    v.Enero += importe;
                    break;
                case 2:
                    v.Febrero += importe;
                    break;
                case 3:
                    v.Marzo += importe;
                    break;
                case 4:
                    v.Abril += importe;
                    break;
                case 5:
                    v.Mayo += importe;
                    break;
                case 6:
                    v.Junio += importe;
                    break;
                case 7:
                    v.Julio += importe;
                    break;
                case 8:
                    v.Agosto += importe;
                    break;
                case 9:
                    v.Septiembre += importe;
                    break;
                case 10:
                    v.Octubre += importe;
                    break;
                case 11:
                    v.Noviembre += importe;
                    break;
                case 12:
                    v.Diciembre += importe;
                    break;
            }
            return v;
        }
        /// <summary>
        /// Compares per-article purchase totals of two date ranges: fechaDesde1–fechaHasta1 for the
        /// earlier period and fechaDesde2–fechaHasta2 for the later one. ordenPor selects what is
        /// summed and which direction is kept: "3"/"4" sum subtotal, "5"/"6" sum cantidad1 with the
        /// unit name, and the odd codes keep gains while the even ones keep drops. numRegistros
        /// caps the result count, and empty means no cap.
        /// </summary>
        public IList<ComparativoCompra> ObtenerComparativoComprasPorArticulo(string fechaDesde1, string fechaHasta1, string fechaDesde2, string fechaHasta2, string where, bool esDetallado, string ordenPor, string numRegistros, string excluir)
        {
            // The database service is resolved by name from the Spring application context on each
            // call, not injected.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos ServiciosBaseDatos = ctx.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;
            List<ComparativoCompra> listaVentasAnteriores = new List<ComparativoCompra>();
            List<ComparativoCompra> listaVentas = new List<ComparativoCompra>();
            List<ComparativoCompra> ventasConDiferencia = new List<ComparativoCompra>();
            List<ComparativoCompra> verDetalleComparativo = new List<ComparativoCompra>();

            // Both queries run on the transaction that NHibernateHelper currently holds for
            // sm.currentDataBase, so they read within that unit of work.
            SqlTransaction transaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            DataTable dataTable = new DataTable();
            DataTable dataTable2 = new DataTable();
            string query = string.Empty;
            string orderBy = string.Empty;
            string where1 = "";
            string where2 = "";
            string where3 = "";
            int numeroRegistro = 0;
            // int.Parse throws on a non-numeric numRegistros; an empty or null value keeps 0,
            // which later means "return every row".
            if (!string.IsNullOrEmpty(numRegistros))
            {
                numeroRegistro = int.Parse(numRegistros);
            }
            // The caller's filter is left open with " where " or " and " so the date-range clause
            // can be appended directly after it.
            if (string.IsNullOrEmpty(where))
            {
                where = where + " where ";
            }
            else
            {
                where = where + " and ";
            }
            where2 = where;
            where3 = where;
            // A copy of the open filter is kept before the first date range is added, so the
            // second period can get its own range on the same base.
            where1 = where; //where que utilizare mas adelante 
            where2 = where2.Replace(" e.C", " e2.C").Replace(" s.C", " s2.C").Replace(" tc.C", " tc2.C").Replace(" p.C", " p2.C").Replace(" cat.C", " cat2.C").Replace(" a.C", "a2.C").Replace(" uc.C ", " uc2.C");
            where3 = where3.Replace(" e.C", " e2.C").Replace(" s.C", " s2.C").Replace(" tc.C", " tc2.C").Replace(" p.C", " p2.C").Replace(" cat.C", " cat2.C").Replace(" a.C", "a2.C").Replace(" uc.C ", " uc2.C");
            where = string.Concat(where, " (( convert(varchar,c.fechaEmision,112) between ");
            where = string.Concat(where, string.Format("'{0}' and ", Convert.ToDateTime(fechaDesde1).ToString("yyyyMMdd")));
            where = string.Concat(where, string.Format("'{0}' )) ", Convert.ToDateTime(fechaHasta1).ToString("yyyyMMdd")));
            // Dates are parsed with Convert.ToDateTime and rewritten as yyyyMMdd to match SQL
            // Server style 112. For example, "2023-03-15" becomes '20230315'. Fixed-width digit
            // strings compare in date order inside BETWEEN.
            where2 = string.Concat(where2, " (( convert(varchar,c2.fechaEmision,112) between ");
            where2 = string.Concat(where2, string.Format("'{0}' and ", Convert.ToDateTime(fechaDesde1).ToString("yyyyMMdd")));
            where2 = string.Concat(where2, string.Format("'{0}' )) ", Convert.ToDateTime(fechaHasta1).ToString("yyyyMMdd")));
            // excluir is pasted into the IN list unchanged, so the caller must pass it already
            // formatted as a comma-separated SQL list.
            if (!string.IsNullOrEmpty(excluir))
            {
                where = where + " and p.clave not in(" + excluir + ")";
            }

            // For "3"/"4" the earlier-period query sums cd.subtotal per article and orders by
            // article name. "3" gives descending order and "4" ascending. The order here does not
            // matter, because the final list is re-sorted by Diferencia.
            if (ordenPor == "3" || ordenPor == "4")
            {
                query = orderBy = string.Format(" select  distinct(a.id), a.clave, a.nombre, (sum (cd.subtotal )) from tblDocumentosComprasEmitidos as c  with(nolock)" +
                " inner join tblEmpresas as e  with(nolock) on e.id  = c.idEmpresa  " +
                " inner join tblSucursales as s  with(nolock) on s.id  = c.idSucursal  " +
                " inner join tblDocumentosComprasEmitidosDetalle as cd  with(nolock) on cd.idDocumentoCompraEmitido = c.id  " +
                " inner join tblArticulos as a  with(nolock) on a.id = cd.idArticulo  " +
                " inner join tblCategoriasArticulos as cat  with(nolock) on cat.id  = a.idCategoria  " +
                " inner join tblTiposDocumentosCompras as tc  with(nolock) on tc.id  = c.idDocumentoCompra  " +
                " inner join tblUsuarios as uc  with(nolock) on uc.id = c.idVendedor " +
                " inner join tblProveedores  as p  with(nolock) on p.id  = c.idProveedor "
                );
                query = query + where + " group by a.id, a.clave, a.nombre order by a.nombre " + (ordenPor == "3" ? " desc " : " asc ");
            }
            else if (ordenPor == "5" || ordenPor == "6")
            {
                // For "5"/"6" the query groups by unit too and sums cd.cantidad1 as totalunidad.
                // Column 3 is then the unit name and column 4 the quantity.
                query = orderBy = string.Format(" select  distinct(a.id), a.clave, a.nombre, cd.unidadMedida1Nombre, (sum (cd.cantidad1 )) as totalunidad from tblDocumentosComprasEmitidos as c  with(nolock)" +
                " inner join tblEmpresas as e  with(nolock) on e.id  = c.idEmpresa  " +
                " inner join tblSucursales as s  with(nolock) on s.id  = c.idSucursal  " +
                " inner join tblDocumentosComprasEmitidosDetalle as cd  with(nolock) on cd.idDocumentoCompraEmitido = c.id " +
                " inner join tblArticulos as a  with(nolock) on a.id = cd.idArticulo " +
                " inner join tblCategoriasArticulos as cat  with(nolock) on cat.id  = a.idCategoria " +
                " inner join tblTiposDocumentosCompras as tc  with(nolock) on tc.id  = c.idDocumentoCompra " +
                " inner join tblUsuarios as uc  with(nolock) on uc.id = c.idVendedor " +
                " inner join tblProveedores  as p  with(nolock) on p.id  = c.idProveedor "
                );
                query = query + where + "  group by a.id, a.clave, a.nombre, cd.unidadMedida1Nombre  order by totalUnidad " + (ordenPor == "5" ? " desc " : " asc ");
            }
            else
            {
                // This query sums cd.subtotal grouped with the unit name. Since ordenPor is
                // neither "5" nor "6" here, the order is always ascending.
                query = orderBy = string.Format(" select  distinct(a.id), a.clave, a.nombre, cd.unidadMedida1Nombre, (sum (cd.subtotal )) as totalunidad from tblDocumentosComprasEmitidos as c  with(nolock)" +
                " inner join tblEmpresas as e  with(nolock) on e.id  = c.idEmpresa  " +
                " inner join tblSucursales as s  with(nolock) on s.id  = c.idSucursal  " +
                " inner join tblDocumentosComprasEmitidosDetalle as cd  with(nolock) on cd.idDocumentoCompraEmitido = c.id " +
                " inner join tblArticulos as a  with(nolock) on a.id = cd.idArticulo " +
                " inner join tblCategoriasArticulos as cat  with(nolock) on cat.id  = a.idCategoria " +
                " inner join tblTiposDocumentosCompras as tc  with(nolock) on tc.id  = c.idDocumentoCompra " +
                " inner join tblUsuarios as uc  with(nolock) on uc.id = c.idVendedor " +
                " inner join tblProveedores  as p  with(nolock) on p.id  = c.idProveedor "
                );
                query = query + where + "  group by a.id, a.clave, a.nombre, cd.unidadMedida1Nombre  order by totalUnidad " + (ordenPor == "5" ? " desc " : " asc ");
            }

            // Every row maps to one ComparativoCompra holding the earlier-period total in
            // SubtotalAnt. An empty table simply leaves listaVentasAnteriores empty.
            dataTable = ServiciosBaseDatos.ObtenerDataTable(transaccion, query);
            if (dataTable.Rows.Count > 0)
            {
                foreach (DataRow row in dataTable.Rows)
                {
                    ComparativoCompra item = new ComparativoCompra();
                    // The first selected column is a.id, and it is stored in IdProveedor. That
                    // property is the key the two periods are matched on below.
                    item.IdProveedor = int.Parse(row[0].ToString());
                    item.ArticuloClave = row[1].ToString();
                    item.ArticuloNombre = row[2].ToString();
                    if (ordenPor == "5" || ordenPor == "6")
                    {
                        item.UnidadNombre = row[3].ToString();
                        item.SubtotalAnt = decimal.Parse(row[4].ToString());
                    }
                    else
                    {
                        item.SubtotalAnt = decimal.Parse(row[3].ToString());
                    }
                    listaVentasAnteriores.Add(item);
                }
            }

            // The second period reuses the base filter saved in where1 with the
            // fechaDesde2–fechaHasta2 range. The extra outer parentheses do not change the
            // condition.
            where1 = where1 + (" ((( convert(varchar,c.fechaEmision,112) between ");
            where1 = where1 + string.Format("'{0}' and ", Convert.ToDateTime(fechaDesde2).ToString("yyyyMMdd"));
            where1 = where1 + string.Format("'{0}' ))) ", Convert.ToDateTime(fechaHasta2).ToString("yyyyMMdd"));
            if (!string.IsNullOrEmpty(excluir))
            {
                // The exclusion for this period is written against c.clave, while the earlier
                // period uses p.clave.
                where1 = where1 + " and c.clave not in(" + excluir + ")";
            }
            where3 = where3 + (" ((( convert(varchar,c2.fechaEmision,112) between ");
            where3 = where3 + string.Format("'{0}' and ", Convert.ToDateTime(fechaDesde2).ToString("yyyyMMdd"));
            where3 = where3 + string.Format("'{0}' ))) ", Convert.ToDateTime(fechaHasta2).ToString("yyyyMMdd"));
            // Later-period query for "3"/"4": total subtotal per article, aliased totalImporte,
            // ordered by that total.
            if (ordenPor == "3" || ordenPor == "4")
            {
                query = string.Format(" select  distinct(a.id), a.clave, a.nombre,  (sum (cd.subtotal ))  as totalImporte from tblDocumentosComprasEmitidos as c  " +
                    " inner join tblEmpresas as e on e.id  = c.idEmpresa  " +
                    " inner join tblSucursales as s on s.id  = c.idSucursal  " +
                    " inner join tblDocumentosComprasEmitidosDetalle as cd  with(nolock) on cd.idDocumentoCompraEmitido = c.id" +
                    " inner join tblArticulos as a on a.id = cd.idArticulo " +
                    " inner join tblCategoriasArticulos as cat  with(nolock) on cat.id  = a.idCategoria" +
                    " inner join tblUsuarios as uc  with(nolock) on uc.id = c.idVendedor" +
                    " inner join tblProveedores  as p  with(nolock) on p.id  = c.idProveedor " +
                    " inner join tblTiposDocumentosCompras as tc  with(nolock) on tc.id  = c.idDocumentoCompra ");
                query = query + where1 + "  group by a.id, a.clave, a.nombre order by totalImporte" + (ordenPor == "3" ? " desc " : " asc ");
            }
            else if (ordenPor == "5" || ordenPor == "6")
            {
                // Later-period query for "5"/"6": quantity per article and unit, so these results
                // line up with the quantity totals of the earlier period.
                query = string.Format(" select  distinct(a.id), a.clave, a.nombre, cd.unidadMedida1Nombre, (sum (cd.cantidad1)) as totalunidad from tblDocumentosComprasEmitidos as c  " +
                    " inner join tblEmpresas as e on e.id  = c.idEmpresa  " +
                    " inner join tblSucursales as s on s.id  = c.idSucursal  " +
                    " inner join tblDocumentosComprasEmitidosDetalle as cd  with(nolock) on cd.idDocumentoCompraEmitido = c.id" +
                    " inner join tblArticulos as a on a.id = cd.idArticulo" +
                    " inner join tblCategoriasArticulos as cat  with(nolock) on cat.id  = a.idCategoria" +
                    " inner join tblUsuarios as uc  with(nolock) on uc.id = c.idVendedor" +
                    " inner join tblProveedores  as p  with(nolock) on p.id  = c.idProveedor " +
                    " inner join tblTiposDocumentosCompras as tc  with(nolock) on tc.id  = c.idDocumentoCompra ");
                query = query + where1 + "  group by a.id, a.clave, a.nombre, cd.unidadMedida1Nombre order by totalUnidad " + (ordenPor == "5" ? " desc " : " asc ");
            }
            else
            {
                // For the remaining codes the later period sums cd.cantidad1 grouped with the unit
                // name.
                query = string.Format(" select  distinct(a.id), a.clave, a.nombre, cd.unidadMedida1Nombre, (sum (cd.cantidad1)) as totalunidad from tblDocumentosComprasEmitidos as c  " +
                    " inner join tblEmpresas as e on e.id  = c.idEmpresa  " +
                    " inner join tblSucursales as s on s.id  = c.idSucursal  " +
                    " inner join tblDocumentosComprasEmitidosDetalle as cd  with(nolock) on cd.idDocumentoCompraEmitido = c.id" +
                    " inner join tblArticulos as a on a.id = cd.idArticulo" +
                    " inner join tblCategoriasArticulos as cat  with(nolock) on cat.id  = a.idCategoria" +
                    " inner join tblUsuarios as uc  with(nolock) on uc.id = c.idVendedor" +
                    " inner join tblProveedores  as p  with(nolock) on p.id  = c.idProveedor" +
                     " inner join tblTiposDocumentosCompras as tc  with(nolock) on tc.id  = c.idDocumentoCompra ");

                query = query + where1 + "  group by a.id, a.clave, a.nombre, cd.unidadMedida1Nombre order by totalUnidad " + (ordenPor == "5" ? " desc " : " asc ");
            }
            // Later-period rows go into Subtotal, and SubtotalAnt stays at its default, which
            // matters when an article has no earlier match.
            dataTable2 = ServiciosBaseDatos.ObtenerDataTable(transaccion, query);
            if (dataTable2.Rows.Count > 0)
            {
                foreach (DataRow row in dataTable2.Rows)
                {
                    ComparativoCompra item = new ComparativoCompra();
                    item.IdProveedor = int.Parse(row[0].ToString());
                    item.ArticuloClave = row[1].ToString();
                    item.ArticuloNombre = row[2].ToString();
                    if (ordenPor == "5" || ordenPor == "6")
                    {
                        item.UnidadNombre = row[3].ToString();
                        item.Subtotal = decimal.Parse(row[4].ToString());
                    }
                    else
                    {
                        item.Subtotal = decimal.Parse(row[3].ToString());
                    }
                    listaVentas.Add(item);
                }
            }
            // ventasConDiferencia is the same list object as listaVentasAnteriores, not a copy.
            // The updates below change the earlier-period items in place, and appends grow that
            // same list.
            ventasConDiferencia = listaVentasAnteriores;
            // Each later-period row is looked up by IdProveedor in the earlier list with a linear
            // scan, so the cost grows as the product of the two row counts. The first match wins.
            for (int z = 0; z < listaVentas.Count; z++)
            {

                bool yaExiste = false;
                for (int j = 0; j < listaVentasAnteriores.Count; j++)
                {
                    if (listaVentas[z].IdProveedor == listaVentasAnteriores[j].IdProveedor)
                    {
                        // On a match the later total is copied in and the change is computed. For
                        // example, SubtotalAnt 200 and Subtotal 250 give Diferencia 50 and
                        // PorcentageDif 25.
                        ventasConDiferencia[j].Subtotal = listaVentas[z].Subtotal;
                        ventasConDiferencia[j].Diferencia = ventasConDiferencia[j].Subtotal - ventasConDiferencia[j].SubtotalAnt;
                        // A zero earlier total would divide by zero, so the percentage is fixed at
                        // 100 instead.
                        if (ventasConDiferencia[j].SubtotalAnt == 0)
                        {
                            ventasConDiferencia[j].PorcentageDif = 100;
                        }
                        else
                        {
                            ventasConDiferencia[j].PorcentageDif = (ventasConDiferencia[j].Diferencia / ventasConDiferencia[j].SubtotalAnt) * 100;
                        }
                        yaExiste = true;
                        break;
                    }
                }
                // An article bought only in the later period is appended as a new entry. Its
                // SubtotalAnt is never assigned, so Diferencia equals its Subtotal and the zero
                // check below gives 100 percent.
                if (!yaExiste)
                {
                    ventasConDiferencia.Add(listaVentas[z]);
                    int limite = ventasConDiferencia.Count - 1;
                    ventasConDiferencia[limite].Subtotal = listaVentas[z].Subtotal;
                    ventasConDiferencia[limite].Diferencia = ventasConDiferencia[limite].Subtotal - ventasConDiferencia[limite].SubtotalAnt;
                    if (ventasConDiferencia[limite].SubtotalAnt == 0)
                    {
                        ventasConDiferencia[limite].PorcentageDif = 100;
                    }
                    else
                    {
                        ventasConDiferencia[limite].PorcentageDif = (ventasConDiferencia[limite].Diferencia / ventasConDiferencia[limite].SubtotalAnt) * 100;
                    }
                }
            }
            // Earlier-period articles with no later match never get Diferencia assigned, so they
            // keep the value a new ComparativoCompra starts with.
            if (ordenPor == "4" || ordenPor == "6")
            {
                // For "4"/"6" only drops or no change are kept, largest drop first. For example,
                // differences {50, -30, 0, -10} become -30, -10, 0.
                ventasConDiferencia = ventasConDiferencia.Where(p => p.Diferencia <= 0).OrderBy(p => p.Diferencia).ToList();
            }
            else
            {
                // Every other code keeps gains or no change, largest first, so the same example
                // gives 50, 0. Rows with Diferencia exactly 0 pass both filters.
                ventasConDiferencia = ventasConDiferencia.Where(p => p.Diferencia >= 0).OrderByDescending(p => p.Diferencia).ToList();
            }
           
            // With no cap the filtered list is returned as is. Otherwise the loop copies the first
            // numeroRegistro items, so a cap of 2 over 5 rows yields the top 2. A cap larger than
            // the count returns them all.
            if (numeroRegistro == 0)
            {
                verDetalleComparativo = ventasConDiferencia;
            }
            else
            {
                for (int x = 0; x < ventasConDiferencia.Count; x++)
                {
                    if (x == numeroRegistro)
                    {
                        break;
                    }
                    verDetalleComparativo.Add(ventasConDiferencia[x]);
                }
            }
            return verDetalleComparativo;
        }      
    }
}
