/*
 * Builds purchase reports and cost lookups by running raw SQL through the ServiciosBaseDatos
 * object taken from the Spring context, inside the current transaction from NHibernateHelper. The
 * raw-material reception report runs the same joined query twice, once for the requested date
 * range and once from January 1 of the start year to the end date. It folds repeated detail rows
 * in each result, then sums quantities per provider for both ranges and attaches those totals to
 * the first row of the range list. The last-purchase cost lookup picks the price of the newest
 * non-cancelled purchase of an article, and the verifier listing hands its arguments straight to
 * the DAO.
 */
using log4net;
using Spring.Context;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

using System.Web;
using VelleLio.Base.Data;
using System.Data.SqlTypes;
using VelleLio.Base.View;
using NHibernate;
using NHibernate.Linq;
using VelleLio.Base;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosCompra : ServiciosBarraBotones<Compra, long>, IServiciosCompra
    {
        /// <summary>
        /// Returns one item per purchase detail issued between FechaInicio and FechaFin. The where
        /// and orderBy texts are written against cd.* object paths and translated here into the SQL
        /// table aliases. If the list has any items, its first item carries the per-provider month
        /// and year totals in Acumulado.
        /// </summary>
        public IList<RecepcionMateriaPrima> ObtenerRecepcionMateriaPrima(string FechaInicio, string FechaFin, string where, string orderBy, bool isDetalle, string contenido)
        {

            // The database service is resolved by name from the Spring application context on each
            // call.
            IApplicationContext ctx = ContextRegistry.GetContext();
            // Both dates are split on '/' and the pieces are joined without separators, and piece
            // 2 is taken as the year. For "01/02/2024" this gives "01022024" and year "2024", so
            // the year query starts at "20240101". A date with fewer than three '/'-separated
            // parts makes the indexing throw.
            string year = FechaInicio.Split('/')[2];
            FechaInicio = FechaInicio.Split('/')[0] + FechaInicio.Split('/')[1] + FechaInicio.Split('/')[2];
            FechaFin = FechaFin.Split('/')[0] + FechaFin.Split('/')[1] + FechaFin.Split('/')[2];
            var _ServiciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction Transaction;
            // Both queries below run in this same transaction.
            Transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            // listaReporte collects rows for the requested range. listaReporte2 collects rows for
            // the year-to-date range and feeds the totals.
            ListaRecepcionMateriaPrima listaReporte = new ListaRecepcionMateriaPrima();
            ListaRecepcionMateriaPrima listaReporte2 = new ListaRecepcionMateriaPrima();

            where = where.Replace("where", " and ");
            where = where.Replace("cd.Categoria.Clave", "cat.Clave");
            where = where.Replace("cd.Compra.Proveedor.Clave", "p.Clave");
            where = where.Replace("cd.Compra.Empresa.Clave", "e.clave");
            where = where.Replace("cd.Compra.Sucursal.Clave", "s.clave");
            where = where.Replace("cd.Compra.TipoComprobanteCompra.Clave", "tc.clave");
            where = where.Replace("cd.Compra.Serie", "c.serie");
            where = where.Replace("cd.Compra.Folio", "c.folio");
            where = where.Replace("cd.Compra.Estado", "c.estado");
            where = where.Replace("cd.Articulo.Clave", "a.clave");
            where = where.Replace("cd.Compra.FacturaProveedor", "c.facturaProveedor");
            where = where.Replace("cd.TipoArticulo.Clave", "ta.Clave");
            // The order-by text gets the same path-to-alias mapping as the filter above, plus the
            // emission date. The filter had "where" replaced by " and " so it can follow the fixed
            // date conditions. Because ",cd.id" is appended after orderBy in both queries, orderBy
            // must already hold an order-by clause. Keeping cd.id as the last sort key keeps the
            // rows of one detail adjacent for the folding below.
            orderBy = orderBy.Replace("cd.Compra.Empresa.Clave", "e.clave");
            orderBy = orderBy.Replace("cd.Compra.Sucursal.Clave", "s.clave");
            orderBy = orderBy.Replace("cd.Compra.TipoComprobanteCompra.Clave", "tc.clave");
            orderBy = orderBy.Replace("cd.Compra.Serie", "c.serie");
            orderBy = orderBy.Replace("cd.Compra.Folio", "c.folio");
            orderBy = orderBy.Replace("cd.Compra.Estado", "c.estado");
            orderBy = orderBy.Replace("cd.Compra.FechaEmision", "C.fechaEmision");
            orderBy = orderBy.Replace("cd.Compra.Proveedor.Clave", "p.Clave");

            string query = string.Empty;
            string queryAnio = string.Empty;


            // The range query can return several rows per detail, one for each matching row of
            // tblDocumentosComprasEmitidosOtros reached through the left join. Articles without a
            // category still appear because categories are also left-joined. Only purchases with
            // no cancellation date are kept, and dates are compared as the joined strings built
            // above, with quotes doubled.
            query = "select cd.id, c.id, e.clave, e.nombre, s.clave, s.nombre, tc.clave, tc.Nombre, c.serie, c.folio, c.fechaEmision, " +
                       " ot.etiqueta, ot.valor, a.clave, a.nombre, p.clave, p.nombre, ep.clave, ep.nombre, ta.clave, ta.nombre, c.estado, cd.cantidad1,p.id, cat.clave,p.nombreCorto " +
                       "from tblDocumentosComprasEmitidosDetalle as cd " +
                       " inner join tblDocumentosComprasEmitidos as c on c.id  = cd.idDocumentoCompraEmitido " +
                       " inner join tblEmpresas as e on e.id = c.idEmpresa " +
                       " inner join tblSucursales as s on s.id = c.idSucursal " +
                       " inner join tblDocumentosCompras as tc on tc.id =c.idDocumentoCompra " +
                       " left join tblDocumentosComprasEmitidosOtros as ot on ot.idDocumentoCompraEmitido= c.id " +
                       " inner join tblArticulos as a on a.id = cd.idArticulo " +
                       " left join tblCategoriasArticulos as cat on cat.id = a.idCategoria " +
                       " inner join tblProveedores as p on p.id = c.idProveedor " +
                       " inner join tblEmpresas as ep on ep.id = p.idEmpresa " +
                       " inner join tblTiposArticulo as ta on ta.id = a.idTipo " +
                       " where c.fechaEmision >= '" + FechaInicio.Replace("'", "''") + "' and c.fechaEmision <= '" + FechaFin.Replace("'", "''") + "' and fechaCancelacion is null " + where + orderBy + ",cd.id";

            // The year-to-date query has the same columns and joins, runs from year + "0101" to
            // FechaFin, and has no fechaCancelacion condition.
            queryAnio = "select cd.id, c.id, e.clave, e.nombre, s.clave, s.nombre, tc.clave, tc.Nombre, c.serie, c.folio, c.fechaEmision, " +
                      " ot.etiqueta, ot.valor, a.clave, a.nombre, p.clave, p.nombre, ep.clave, ep.nombre, ta.clave, ta.nombre, c.estado, cd.cantidad1, p.id, cat.clave,p.nombreCorto " +
                      "from tblDocumentosComprasEmitidosDetalle as cd " +
                      " inner join tblDocumentosComprasEmitidos as c on c.id  = cd.idDocumentoCompraEmitido" +
                      " inner join tblEmpresas as e on e.id = c.idEmpresa" +
                      " inner join tblSucursales as s on s.id = c.idSucursal " +
                      " inner join tblDocumentosCompras as tc on tc.id = c.idDocumentoCompra " +
                      " left join tblDocumentosComprasEmitidosOtros as ot on ot.idDocumentoCompraEmitido= c.id" +
                      " inner join tblArticulos as a on a.id = cd.idArticulo " +
                      " left join tblCategoriasArticulos as cat on cat.id = a.idCategoria " +
                      " inner join tblProveedores as p on p.id = c.idProveedor " +
                      " inner join tblEmpresas as ep on ep.id = p.idEmpresa " +
                      " inner join tblTiposArticulo as ta on ta.id = a.idTipo " +
                      " where c.fechaEmision >= '" + year.Replace("'", "''") + "0101' and c.fechaEmision <= '" + FechaFin.Replace("'", "''") + "' " + where + orderBy + ",cd.id";


            // Columns are read by position, so their order must match the select list above.
            DataTable dtRes = _ServiciosBaseDatos.ObtenerDataTable(Transaction, query);
            if (dtRes.Rows.Count > 0)
            {
                foreach (DataRow dr in dtRes.Rows)
                {
                    RecepcionMateriaPrima item = new RecepcionMateriaPrima();
                    // Numeric columns are parsed from their text, so a null in any of them makes
                    // int.Parse throw. Null text columns such as ot.etiqueta become empty strings
                    // through DBNull.ToString.
                    item.IdDetalle = int.Parse(dr[0].ToString());
                    item.IdCompra = int.Parse(dr[1].ToString());
                    item.EmpresaClave = int.Parse(dr[2].ToString());
                    item.EmpresaNombre = dr[3].ToString();
                    item.SucursalClave = int.Parse(dr[4].ToString());
                    item.SucursalNombre = dr[5].ToString();
                    item.DocumentoClave = int.Parse(dr[6].ToString());
                    item.DocumentoNombre = dr[7].ToString();
                    item.Serie = dr[8].ToString();
                    item.Folio = int.Parse(dr[9].ToString());
                    item.Fecha = DateTime.Parse(dr[10].ToString());
                    item.ReciboNombre = dr[11].ToString();
                    item.ReciboValor = dr[12].ToString();
                    item.ArticuloClave = dr[13].ToString();
                    item.ArticuloNombre = dr[14].ToString();
                    item.ProveedorClave = int.Parse(dr[15].ToString());
                    item.ProveedorNombre = dr[16].ToString();
                    item.EmpresaProvClave = int.Parse(dr[17].ToString());
                    // Column 25 is p.nombreCorto.
                    item.EmpresaProvNombre = dr[25].ToString();
                    item.TipoArticuloClave = int.Parse(dr[19].ToString());
                    item.TipoArticuloNombre = dr[20].ToString();
                    // cantidad1 is the quantity that is later summed into the provider totals.
                    item.Cantidad = decimal.Parse(dr[22].ToString());
                    item.IdProveedor = int.Parse(dr[23].ToString());

                    // Type key 2 copies the quantity into CantidadCorte and key 3 copies it into
                    // CantidadRed, each with a fixed Cliente label. Other types set neither field,
                    // so they count only toward the plain tonnage totals.
                    if (item.TipoArticuloClave == 2)
                    {
                        item.CantidadCorte = item.Cantidad;
                        item.Cliente = "Del Centro";
                    }
                    else if (item.TipoArticuloClave == 3)
                    {
                        item.CantidadRed = item.Cantidad;
                        item.Cliente = "Pisa";
                    }

                    // The first row of a detail becomes the item. Each later adjacent row with the
                    // same IdDetalle writes its label and value into Otro2Etiqueta and Otro2Valor
                    // of that item, so with three or more rows only the last one survives.
                    // Example: rows for detail 7 with labels A then B give one item with
                    // ReciboNombre A and Otro2Etiqueta B.
                    if (listaReporte.Count > 0)
                    {
                        if (listaReporte[listaReporte.Count - 1].IdDetalle == item.IdDetalle)
                        {
                            listaReporte[listaReporte.Count - 1].Otro2Etiqueta = item.ReciboNombre;
                            listaReporte[listaReporte.Count - 1].Otro2Valor = item.ReciboValor;
                        }
                        else
                            listaReporte.Add(item);
                    }
                    else
                        listaReporte.Add(item);
                }

            }

            // The year-to-date rows are built the same way, with column 18 as the provider's
            // company name, and folded into listaReporte2.
            DataTable dtResAnio = _ServiciosBaseDatos.ObtenerDataTable(Transaction, queryAnio);

            if (dtResAnio.Rows.Count > 0)
            {
                foreach (DataRow dr in dtResAnio.Rows)
                {
                    RecepcionMateriaPrima item = new RecepcionMateriaPrima();
                    item.IdDetalle = int.Parse(dr[0].ToString());
                    item.IdCompra = int.Parse(dr[1].ToString());
                    item.EmpresaClave = int.Parse(dr[2].ToString());
                    item.EmpresaNombre = dr[3].ToString();
                    item.SucursalClave = int.Parse(dr[4].ToString());
                    item.SucursalNombre = dr[5].ToString();
                    item.DocumentoClave = int.Parse(dr[6].ToString());
                    item.DocumentoNombre = dr[7].ToString();
                    item.Serie = dr[8].ToString();
                    item.Folio = int.Parse(dr[9].ToString());
                    item.Fecha = DateTime.Parse(dr[10].ToString());
                    item.ReciboNombre = dr[11].ToString();
                    item.ReciboValor = dr[12].ToString();
                    item.ArticuloClave = dr[13].ToString();
                    item.ArticuloNombre = dr[14].ToString();
                    item.ProveedorClave = int.Parse(dr[15].ToString());
                    item.ProveedorNombre = dr[16].ToString();
                    item.EmpresaProvClave = int.Parse(dr[17].ToString());
                    item.EmpresaProvNombre = dr[18].ToString();
                    item.TipoArticuloClave = int.Parse(dr[19].ToString());
                    item.TipoArticuloNombre = dr[20].ToString();
                    item.Cantidad = decimal.Parse(dr[22].ToString());
                    item.IdProveedor = int.Parse(dr[23].ToString());

                    if (item.TipoArticuloClave == 2)
                    {
                        item.CantidadCorte = item.Cantidad;
                        item.Cliente = "Del Centro";
                    }
                    else if (item.TipoArticuloClave == 3)
                    {
                        item.CantidadRed = item.Cantidad;
                        item.Cliente = "Pisa";
                    }

                    // This uses the same adjacent-row folding as the range list.
                    if (listaReporte2.Count > 0)
                    {
                        if (listaReporte2[listaReporte2.Count - 1].IdDetalle == item.IdDetalle)
                        {
                            listaReporte2[listaReporte2.Count - 1].Otro2Etiqueta = item.ReciboNombre;
                            listaReporte2[listaReporte2.Count - 1].Otro2Valor = item.ReciboValor;
                        }
                        else
                            listaReporte2.Add(item);
                    }
                    else
                        listaReporte2.Add(item);
                }
            }

            // One item per IdProveedor, taken from the year list, decides which providers get
            // totals. A provider with rows only in the range list gets no entry.
            var distinctBarcos = listaReporte2.GroupBy(p => p.IdProveedor).Select(g => g.First()).ToList();

            List<RecepcionMateriaPrimaAcum> Acumulados = new List<RecepcionMateriaPrimaAcum>();

            // For each provider, plain tonnage, CantidadRed and CantidadCorte are summed over the
            // year list and over the range list. Example: year rows of 10 and 5 and a range row of
            // 5 for one provider give TonAnio 15 and TonMes 5.
            for (int xx = 0; xx < distinctBarcos.Count; xx++)
            {
                RecepcionMateriaPrimaAcum Acumulado = new RecepcionMateriaPrimaAcum();
                Acumulado.Barco = distinctBarcos[xx].ProveedorNombre;
                Acumulado.TonAnio = listaReporte2.Where(p => p.IdProveedor == distinctBarcos[xx].IdProveedor).Sum(p => p.Cantidad);
                Acumulado.TonMes = listaReporte.Where(p => p.IdProveedor == distinctBarcos[xx].IdProveedor).Sum(p => p.Cantidad);
                Acumulado.TonAnioReduc = listaReporte2.Where(p => p.IdProveedor == distinctBarcos[xx].IdProveedor).Sum(p => p.CantidadRed);
                Acumulado.TonMesReduc = listaReporte.Where(p => p.IdProveedor == distinctBarcos[xx].IdProveedor).Sum(p => p.CantidadRed);
                Acumulado.TonAnioCorte = listaReporte2.Where(p => p.IdProveedor == distinctBarcos[xx].IdProveedor).Sum(p => p.CantidadCorte);
                Acumulado.TonMesCorte = listaReporte.Where(p => p.IdProveedor == distinctBarcos[xx].IdProveedor).Sum(p => p.CantidadCorte);
                Acumulados.Add(Acumulado);
            }


            // The totals are attached only to the first range item. If the range query returned no
            // rows, they are computed but not returned.
            if (listaReporte.Count > 0)
                listaReporte[0].Acumulado = Acumulados;


            IList<RecepcionMateriaPrima> reporte = listaReporte;
            return reporte;



        }

        /// <summary>
        /// Obtiene costo de ultima compra sin cargos
        /// </summary>
        public decimal ObtenerCostoUltimaCompraSinCargos(int idEmpresa, int idSucursal, long idArticulo)
        {

            IApplicationContext ctx = ContextRegistry.GetContext();
            var _ServiciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction Transaction;
            Transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            string query = string.Empty;
            decimal costoArticulo = 0;

            // A branch id of 0 drops the branch filter, so the price comes from the latest
            // purchase in any branch of the company.
            if (idSucursal!= 0)
            {
                // Takes precioBase of the newest non-cancelled purchase detail for the article,
                // ordered by emission date and then time. with(nolock) reads without waiting on
                // row locks. The ids are formatted into the text as numbers, and the placeholder
                // indexes differ between the two branches because of the argument count.
                query = string.Format(" select top 1 " +
                    " precioBase" +
                    " from tblDocumentosComprasEmitidosDetalle as cd with(nolock)" +
                    " inner join tblDocumentosComprasEmitidos as c with(nolock) on c.id = cd.idDocumentoCompraEmitido " +
                    " where idArticulo = {2}" +
                    " and c.idEmpresa ={0}" +
                    " and c.idSucursal ={1}" +
                    " and c.fechaCancelacion is null " +
                    " order by c.fechaEmision desc, c.horaEmision desc", idEmpresa, idSucursal, idArticulo);
            }
            else
            {
                query = string.Format(" select top 1 " +
                    " precioBase" +
                    " from tblDocumentosComprasEmitidosDetalle as cd with(nolock)" +
                    " inner join tblDocumentosComprasEmitidos as c with(nolock) on c.id = cd.idDocumentoCompraEmitido " +
                    " where idArticulo = {1}" +
                    " and c.idEmpresa ={0}" +
                    " and c.fechaCancelacion is null " +
                    " order by c.fechaEmision desc, c.horaEmision desc", idEmpresa, idArticulo);
            }

            // Reading the single value, including the case where no purchase matches, is left to
            // ObtenerFieldArticuloCosteo.
            costoArticulo = _ServiciosBaseDatos.ObtenerFieldArticuloCosteo(Transaction, query);

            return costoArticulo;
        }


        /// <summary>
        /// Obtiene un listado de las compras para su verificación
        /// </summary>
        public IList<object> ObtenerComprasVerificador(string FechaInicio, string FechaFin, string where, string orderBy, bool isDetalle, string contenido, bool ImporteCartera = false, bool monedaNacional = false)
        {
            // Filtering, ordering and the ImporteCartera and monedaNacional flags are all handled
            // in the DAO's ObtenerCompraVerificador, and this method only passes the arguments
            // through.
            return _DAO.ObtenerCompraVerificador(FechaInicio, FechaFin, where, orderBy, isDetalle, contenido, ImporteCartera, monedaNacional);
        }

    }
}
