/*
 * Builds report data from rows returned by the data-access object given to the constructor. Rows
 * are split by the sign of Cantidad and folded through LINQ groupings into summary rows tagged
 * with Orden and Encabezado values. The mobile daily report and the panel daily report each pair
 * per-article detail with two-stage sums, and the panel report puts an annual block of sales
 * netted against returns ahead of its per-day blocks. Two helpers walk a list of days in place,
 * filling payments, pending balances and tax amounts from the first detail row of each day. The
 * accumulated-purchase methods build period-by-buyer grids and compare each period with the one
 * before it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Base;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{

    /// <summary>
    /// Implementación de servicios del negocio
    /// </summary>
    public partial class ServiciosCompra : ServiciosBarraBotones<Compra, Int64>, IServiciosCompra
    {
        /// <summary>
        /// The same DAO goes to the base class and to _DAO, so the report methods below query the
        /// same data-access object the base class uses.
        /// </summary>
        public ServiciosCompra(ICompraDAO dao) : base(dao)
        {
            // Every report method reads through _DAO, so it must be set here before any of them is
            // called.
            _DAO = dao;
        }



        /// <summary>
        /// Objeto de tipo ICompraDAO que permite operar con Compra
        /// dentro de motor de base de datos
        /// </summary>


        /// <summary>
        /// Objeto de tipo ICompraPagoDAO que permite operar con CompraPago
        /// dentro de motor de base de datos
        /// </summary>
        private readonly ICompraPagoDAO _VPDAO;

        #region Repote de Movil

        /// <summary>
        /// Returns one consolidated object for one date. Non-negative rows become articles and
        /// negative rows become purchases, and each set also gets a two-stage sum. The verifier
        /// rows from a second query are split into sales and returns in the same way. Any of these
        /// lists may be empty, and Sucursal is null when no article rows come back.
        /// </summary>
        public DiarioCompraConsolidado GetConsolidadoComprasDiarioMovil(int idEmpresa, DateTime fecha)
        {
            #region Componentes de REPORTES

            // This single query feeds both the articulos and the compras lists. The sign of
            // Cantidad is the only thing that decides which list a row lands in.
            List<DiarioCompraMovil> detalle = _DAO.DiarioComprasDetalleMovil(idEmpresa, fecha);

            // Rows with Cantidad of zero count as articles here, because the test is >= 0. The
            // sort matters later: GroupBy keeps groups in first-appearance order, and First() in
            // the second stage picks the earliest row of this ordering.
            List<DiarioCompraMovil> articulos = detalle.Where(x => x.Cantidad >= 0).OrderBy(x => x.Id_Sucursal)
                .ThenBy(x => x.Id_TipoArticulo).ThenBy(x => x.TipoArticulo).ThenBy(x => x.Id_Articulo).ToList();

            // Stage one keeps TipoArticulo and ExistenciaInicial in the key. Stage two drops them,
            // so rows that differ only in those fields merge. For example, two rows of the same
            // article with ExistenciaInicial 10 and 12 and Cantidad 3 and 4 become one row with
            // Cantidad 7 and ExistenciaInicial 10, taken from the first group. TipoArticulo is not
            // copied into the stage-two rows.
            List<DiarioCompraMovil> sumaArticulos =
                articulos.GroupBy(x => new { x.Id_Sucursal, x.Id_TipoArticulo, x.TipoArticulo, x.Id_Articulo, x.Descripcion, x.ExistenciaInicial, x.Precio })
                    .Select(x => new DiarioCompraMovil()
                    {
                        Id_Sucursal = x.Key.Id_Sucursal,
                        Id_TipoArticulo = x.Key.Id_TipoArticulo,
                        TipoArticulo = x.Key.TipoArticulo,
                        Id_Articulo = x.Key.Id_Articulo,
                        Descripcion = x.Key.Descripcion,
                        ExistenciaInicial = x.Key.ExistenciaInicial,
                        Precio = x.Key.Precio,
                        Cantidad = x.Sum(y => y.Cantidad),
                        Importe = x.Sum(y => y.Importe),
                        Orden = 1
                    })
                    .GroupBy(x => new { x.Id_Sucursal, x.Id_TipoArticulo, x.Id_Articulo, x.Descripcion, x.Precio })
                    .Select(x => new DiarioCompraMovil()
                    {
                        Id_Sucursal = x.Key.Id_Sucursal,
                        Id_TipoArticulo = x.Key.Id_TipoArticulo,
                        Id_Articulo = x.Key.Id_Articulo,
                        Descripcion = x.Key.Descripcion,
                        Precio = x.Key.Precio,
                        ExistenciaInicial = x.First().ExistenciaInicial,
                        Cantidad = x.Sum(y => y.Cantidad),
                        Importe = x.Sum(y => y.Importe),
                        Orden = 2,
                        Encabezado = "Compras anteriores"
                    }).ToList();

            // This is the complement of the articulos filter (Cantidad < 0), so no row from
            // detalle appears in both lists. Quantities here stay negative, and so do their sums.
            List<DiarioCompraMovil> compras = detalle.Where(x => x.Cantidad < 0).OrderBy(x => x.Id_Sucursal)
                .ThenBy(x => x.Id_TipoArticulo).ThenBy(x => x.TipoArticulo).ThenBy(x => x.Id_Articulo).ToList();

            // Same two-stage fold as sumaArticulos, applied to the negative rows. A maintainer
            // changing one fold should keep the other in step, because the report presents both
            // with Orden 2.
            List<DiarioCompraMovil> sumaCompras =
                compras.GroupBy(x => new { x.Id_Sucursal, x.Id_TipoArticulo, x.TipoArticulo, x.Id_Articulo, x.Descripcion, x.ExistenciaInicial, x.Precio })
                    .Select(x => new DiarioCompraMovil()
                    {
                        Id_Sucursal = x.Key.Id_Sucursal,
                        Id_TipoArticulo = x.Key.Id_TipoArticulo,
                        TipoArticulo = x.Key.TipoArticulo,
                        Id_Articulo = x.Key.Id_Articulo,
                        Descripcion = x.Key.Descripcion,
                        ExistenciaInicial = x.Key.ExistenciaInicial,
                        Precio = x.Key.Precio,
                        Cantidad = x.Sum(y => y.Cantidad),
                        Importe = x.Sum(y => y.Importe),
                        Orden = 1
                    })
                    .GroupBy(x => new { x.Id_Sucursal, x.Id_TipoArticulo, x.Id_Articulo, x.Descripcion, x.Precio })
                    .Select(x => new DiarioCompraMovil()
                    {
                        Id_Sucursal = x.Key.Id_Sucursal,
                        Id_TipoArticulo = x.Key.Id_TipoArticulo,
                        Id_Articulo = x.Key.Id_Articulo,
                        Descripcion = x.Key.Descripcion,
                        Precio = x.Key.Precio,
                        ExistenciaInicial = x.First().ExistenciaInicial,
                        Cantidad = x.Sum(y => y.Cantidad),
                        Importe = x.Sum(y => y.Importe),
                        Orden = 2,
                        Encabezado = "Ventas y devoluciones anteriores"
                    }).ToList();

            // A separate query whose rows are split below into positive (sales) and negative
            // (returns). Rows with Cantidad of zero fall into neither list.
            List<DiarioCompraMovil> verificadorVentas = _DAO.VerificadorVentaMovil(idEmpresa, fecha);

            // Strictly positive rows only, sorted the same way as the other lists, so First() in
            // the grouping below picks a predictable row.
            List<DiarioCompraMovil> verificadorVentasConVentas = verificadorVentas.Where(x => x.Cantidad > 0).OrderBy(x => x.Id_Sucursal)
                .ThenBy(x => x.Id_TipoArticulo).ThenBy(x => x.TipoArticulo).ThenBy(x => x.Id_Articulo).ToList();

            // Stage one has no ExistenciaInicial in its key, so it takes the value from the first
            // row of each group. Stage two collapses groups that differ only in TipoArticulo.
            List<DiarioCompraMovil> sumaVerificadorVentasConVentas =
                verificadorVentasConVentas.GroupBy(x => new { x.Id_Sucursal, x.Id_TipoArticulo, x.TipoArticulo, x.Id_Articulo, x.Descripcion, x.Precio })
                    .Select(x => new DiarioCompraMovil()
                    {
                        Id_Sucursal = x.Key.Id_Sucursal,
                        Id_TipoArticulo = x.Key.Id_TipoArticulo,
                        TipoArticulo = x.Key.TipoArticulo,
                        Id_Articulo = x.Key.Id_Articulo,
                        Descripcion = x.Key.Descripcion,
                        Precio = x.Key.Precio,
                        ExistenciaInicial = x.First().ExistenciaInicial,
                        Cantidad = x.Sum(y => y.Cantidad),
                        Importe = x.Sum(y => y.Importe),
                        Orden = 1
                    })
                    .GroupBy(x => new { x.Id_Sucursal, x.Id_TipoArticulo, x.Id_Articulo, x.Descripcion, x.Precio })
                    .Select(x => new DiarioCompraMovil()
                    {
                        Id_Sucursal = x.Key.Id_Sucursal,
                        Id_TipoArticulo = x.Key.Id_TipoArticulo,
                        Id_Articulo = x.Key.Id_Articulo,
                        Descripcion = x.Key.Descripcion,
                        Precio = x.Key.Precio,
                        ExistenciaInicial = x.First().ExistenciaInicial,
                        Cantidad = x.Sum(y => y.Cantidad),
                        Importe = x.Sum(y => y.Importe),
                        Orden = 2,
                        Encabezado = "Ventas y devoluciones anteriores"
                    }).ToList();

            // Strictly negative verifier rows. Their summed Cantidad and Importe stay negative.
            List<DiarioCompraMovil> verificadorVentasConDevoluciones = verificadorVentas.Where(x => x.Cantidad < 0).OrderBy(x => x.Id_Sucursal)
                .ThenBy(x => x.Id_TipoArticulo).ThenBy(x => x.TipoArticulo).ThenBy(x => x.Id_Articulo).ToList();

            // Identical fold to the sales sum, but stage two tags rows with Orden 4 rather than 2,
            // which keeps returns apart from sales when rows are ordered by Orden.
            List<DiarioCompraMovil> sumaVerificadorVentasConDevoluciones =
                verificadorVentasConDevoluciones.GroupBy(x => new { x.Id_Sucursal, x.Id_TipoArticulo, x.TipoArticulo, x.Id_Articulo, x.Descripcion, x.Precio })
                    .Select(x => new DiarioCompraMovil()
                    {
                        Id_Sucursal = x.Key.Id_Sucursal,
                        Id_TipoArticulo = x.Key.Id_TipoArticulo,
                        TipoArticulo = x.Key.TipoArticulo,
                        Id_Articulo = x.Key.Id_Articulo,
                        Descripcion = x.Key.Descripcion,
                        Precio = x.Key.Precio,
                        ExistenciaInicial = x.First().ExistenciaInicial,
                        Cantidad = x.Sum(y => y.Cantidad),
                        Importe = x.Sum(y => y.Importe),
                        Orden = 1
                    })
                    .GroupBy(x => new { x.Id_Sucursal, x.Id_TipoArticulo, x.Id_Articulo, x.Descripcion, x.Precio })
                    .Select(x => new DiarioCompraMovil()
                    {
                        Id_Sucursal = x.Key.Id_Sucursal,
                        Id_TipoArticulo = x.Key.Id_TipoArticulo,
                        Id_Articulo = x.Key.Id_Articulo,
                        Descripcion = x.Key.Descripcion,
                        Precio = x.Key.Precio,
                        ExistenciaInicial = x.First().ExistenciaInicial,
                        Cantidad = x.Sum(y => y.Cantidad),
                        Importe = x.Sum(y => y.Importe),
                        Orden = 4,
                        Encabezado = "Ventas y devoluciones anteriores"
                    }).ToList();

            // The branch is taken from the first article row. FirstOrDefault yields null when
            // articulos is empty, for example when every row of the day is negative, so callers
            // must allow a null Sucursal.
            SucursalDTO sucursal = articulos.Select(x =>
                new SucursalDTO()
                {
                    Id_Sucursal = x.Id_Sucursal,
                    desSucursal = x.Sucursal
                }).Distinct().FirstOrDefault();

            // Detail lists and their sums travel together, so a consumer can show each block with
            // its totals without grouping again.
            DiarioCompraConsolidado diario = new DiarioCompraConsolidado()
            {
                Sucursal = sucursal,
                Fecha = fecha,

                Compras = compras,
                SumaCompras = sumaCompras,

                VerificadorVentas = verificadorVentasConVentas,
                VerificadorDevoluciones = verificadorVentasConDevoluciones,
                SumaVerificadorVentas = sumaVerificadorVentasConVentas,
                SumaVerificadorDevoluciones = sumaVerificadorVentasConDevoluciones,

                Articulos = articulos,
                SumaArticulos = sumaArticulos
            };
            #endregion

            return diario;
        }

        #endregion

        #region Reporte Panel

        /// <summary>
        /// Builds the panel report as a list of days. The annual block, with sales netted against
        /// returns for today, comes first, followed by one entry per date that has sales in the
        /// range. Dates with only returns in the range produce no entry, because the join below is
        /// driven from the sales side.
        /// </summary>
        public List<DiarioCompraDia> DiarioCompra(int idEmpresa, int idAlmacen, DateTime fechaInicio, DateTime fechaFin)
        {
            // Materialised once so the two filters below do not query the DAO twice.
            IEnumerable<VentaProducto> ventas =
                _DAO.DiarioVentas(idEmpresa, idAlmacen, fechaInicio, fechaFin).ToList();

            // Sums positive rows per date and article. Fecha is part of the key, so the same
            // article sold on two dates gives two rows.
            List<VentaProducto> verificadorVentas = ventas.Where(x => x.Cantidad > 0)
                .GroupBy(x => new { Fecha = x.Fecha, Id_Articulo = x.Id_Articulo, Descripcion = x.Descripcion, Precio = x.Precio, Id_TipoArticulo = x.Id_TipoArticulo, TipoArticulo = x.TipoArticulo })
                .Select(x => new VentaProducto()
                {
                    Fecha = x.Key.Fecha,
                    Id_TipoArticulo = x.Key.Id_TipoArticulo,
                    TipoArticulo = x.Key.TipoArticulo,
                    Id_Articulo = x.Key.Id_Articulo,
                    Descripcion = x.Key.Descripcion,
                    Precio = x.Key.Precio,
                    Cantidad = x.Sum(y => y.Cantidad),
                    Importe = x.Sum(y => y.Importe),
                    Orden = 1,
                    Anterior = 1
                }).ToList();

            // The same grouping over negative rows. Every row here carries Orden 1 and Anterior 1,
            // just like the sales rows.
            List<VentaProducto> verificadorCompras = ventas.Where(x => x.Cantidad < 0)
                .GroupBy(x => new { Fecha = x.Fecha, Id_Articulo = x.Id_Articulo, Descripcion = x.Descripcion, Precio = x.Precio, Id_TipoArticulo = x.Id_TipoArticulo, TipoArticulo = x.TipoArticulo })
                .Select(x => new VentaProducto()
                {
                    Fecha = x.Key.Fecha,
                    Id_TipoArticulo = x.Key.Id_TipoArticulo,
                    TipoArticulo = x.Key.TipoArticulo,
                    Id_Articulo = x.Key.Id_Articulo,
                    Descripcion = x.Key.Descripcion,
                    Precio = x.Key.Precio,
                    Cantidad = x.Sum(y => y.Cantidad),
                    Importe = x.Sum(y => y.Importe),
                    Orden = 1,
                    Anterior = 1
                }).ToList();

            #region Diario

            // Fecha is nullable; x.Key.Value throws if any sales row came back without a date.
            List<DiarioCompraDia> verificadorVentasDiarios = verificadorVentas
                .GroupBy(x => x.Fecha)
                .Select(x => new DiarioCompraDia()
                {
                    Fecha = x.Key.Value,
                    Detalle = x.ToList()
                }).ToList();

            List<DiarioCompraDia> verificadorComprasDiarios = verificadorCompras
                .GroupBy(x => x.Fecha)
                .Select(x => new DiarioCompraDia()
                {
                    Fecha = x.Key.Value,
                    Detalle = x.ToList()
                }).ToList();

            // A left join on date: each sales day picks up that day's negative rows as
            // Devoluciones, or an empty list when there are none. Negative rows whose date has no
            // sales never reach the result.
            List<DiarioCompraDia> sucursalesDiarias = verificadorVentasDiarios.GroupJoin(verificadorComprasDiarios,
                x => x.Fecha,
                y => y.Fecha,
                (x, y) => new { ventasDiarias = x, comprasDiarias = y })
                .SelectMany(x => x.comprasDiarias.DefaultIfEmpty(),
                (x, y) => new DiarioCompraDia()
                {
                    Fecha = x.ventasDiarias.Fecha,
                    Detalle = x.ventasDiarias.Detalle,
                    Devoluciones = y == null ? new List<VentaProducto>() : y.Detalle
                }).ToList();
            #endregion

            #region Anual

            List<VentaProducto> compras = _DAO.DiarioComprasAnual(idEmpresa, DateTime.Today);
            List<VentaProducto> sumaCompras = compras.GroupBy(x => new { x.Id_Articulo, x.Descripcion, x.Precio, x.Id_TipoArticulo, x.TipoArticulo, x.ExistenciaInicial })
                                                     .Select(x => new VentaProducto()
                                                     {
                                                         Fecha = DateTime.Today,
                                                         Id_TipoArticulo = x.Key.Id_TipoArticulo,
                                                         TipoArticulo = x.Key.TipoArticulo,
                                                         Id_Articulo = x.Key.Id_Articulo,
                                                         Descripcion = x.Key.Descripcion,
                                                         Precio = x.Key.Precio,
                                                         ExistenciaInicial = x.Key.ExistenciaInicial,
                                                         Cantidad = x.Sum(y => y.Cantidad),
                                                         Importe = x.Sum(y => y.Importe),
                                                         Orden = 1
                                                     })
                                                     .GroupBy(x => new { x.Id_Articulo, x.Descripcion, x.Precio })
                                                     .Select(x => new VentaProducto()
                                                     {
                                                         Fecha = DateTime.Today,
                                                         Id_TipoArticulo = x.First().Id_TipoArticulo,
                                                         TipoArticulo = x.First().TipoArticulo,
                                                         Id_Articulo = x.Key.Id_Articulo,
                                                         Descripcion = x.Key.Descripcion,
                                                         Precio = x.Key.Precio,
                                                         ExistenciaInicial = x.First().ExistenciaInicial,
                                                         Cantidad = x.Sum(y => y.Cantidad),
                                                         Importe = x.Sum(y => y.Importe),
                                                         Orden = 2,
                                                         Encabezado = "Compras anteriores"
                                                     }).ToList();


            // Both bounds are today's date, so the annual block reflects whatever the DAO returns
            // for that single-day window.
            List<VentaProducto> verificadorVentasAnual = _DAO.VerificadorVentaAnual(idEmpresa, DateTime.Today, DateTime.Today);

            // Strictly positive rows feed the sales sum; zero rows are dropped from both sides.
            List<VentaProducto> verificadorVentasAnualConVentas = verificadorVentasAnual.Where(x => x.Cantidad > 0).ToList();
            // Two-stage fold. Stage one keeps ExistenciaInicial and TipoArticulo in the key; stage
            // two merges on article, description and price, taking TipoArticulo and
            // ExistenciaInicial from the first group.
            List<VentaProducto> sumaVerificadorVentasAnualConVentas =
                verificadorVentasAnualConVentas.GroupBy(x => new { x.Id_Articulo, x.Descripcion, x.Precio, x.Id_TipoArticulo, x.TipoArticulo, x.ExistenciaInicial })
                                          .Select(x => new VentaProducto()
                                          {
                                              Fecha = DateTime.Today,
                                              Id_TipoArticulo = x.Key.Id_TipoArticulo,
                                              TipoArticulo = x.Key.TipoArticulo,
                                              Id_Articulo = x.Key.Id_Articulo,
                                              Descripcion = x.Key.Descripcion,
                                              Precio = x.Key.Precio,
                                              ExistenciaInicial = x.Key.ExistenciaInicial,
                                              Cantidad = x.Sum(y => y.Cantidad),
                                              Importe = x.Sum(y => y.Importe),
                                              Orden = 1
                                          })
                                          .GroupBy(x => new { x.Id_Articulo, x.Descripcion, x.Precio })
                                          .Select(x => new VentaProducto()
                                          {
                                              Fecha = DateTime.Today,
                                              Id_TipoArticulo = x.First().Id_TipoArticulo,
                                              TipoArticulo = x.First().TipoArticulo,
                                              Id_Articulo = x.Key.Id_Articulo,
                                              Descripcion = x.Key.Descripcion,
                                              Precio = x.Key.Precio,
                                              ExistenciaInicial = x.First().ExistenciaInicial,
                                              Cantidad = x.Sum(y => y.Cantidad),
                                              Importe = x.Sum(y => y.Importe),
                                              Orden = 2,
                                              Encabezado = "Ventas y devoluciones anteriores"
                                          }).ToList();

            // Strictly negative rows, netted against sales further down.
            List<VentaProducto> verificadorVentasAnualConDevoluciones = verificadorVentasAnual.Where(x => x.Cantidad < 0).ToList();
            // Same fold as the sales sum, tagged Orden 3 so these rows can be told apart from the
            // Orden 2 sales sums if they are ever shown on their own.
            List<VentaProducto> sumaVerificadorVentasAnualConDevoluciones =
                verificadorVentasAnualConDevoluciones.GroupBy(x => new { x.Id_Articulo, x.Descripcion, x.Precio, x.Id_TipoArticulo, x.TipoArticulo, x.ExistenciaInicial })
                                          .Select(x => new VentaProducto()
                                          {
                                              Fecha = DateTime.Today,
                                              Id_TipoArticulo = x.Key.Id_TipoArticulo,
                                              TipoArticulo = x.Key.TipoArticulo,
                                              Id_Articulo = x.Key.Id_Articulo,
                                              Descripcion = x.Key.Descripcion,
                                              Precio = x.Key.Precio,
                                              ExistenciaInicial = x.Key.ExistenciaInicial,
                                              Cantidad = x.Sum(y => y.Cantidad),
                                              Importe = x.Sum(y => y.Importe),
                                              Orden = 1
                                          })
                                          .GroupBy(x => new { x.Id_Articulo, x.Descripcion, x.Precio })
                                          .Select(x => new VentaProducto()
                                          {
                                              Fecha = DateTime.Today,
                                              Id_TipoArticulo = x.First().Id_TipoArticulo,
                                              TipoArticulo = x.First().TipoArticulo,
                                              Id_Articulo = x.Key.Id_Articulo,
                                              Descripcion = x.Key.Descripcion,
                                              Precio = x.Key.Precio,
                                              ExistenciaInicial = x.First().ExistenciaInicial,
                                              Cantidad = x.Sum(y => y.Cantidad),
                                              Importe = x.Sum(y => y.Importe),
                                              Orden = 3,
                                              Encabezado = "Ventas y devoluciones anteriores"
                                          }).ToList();

            // Taken from the first verifier row, including almacen data. It is null when the query
            // returns nothing, but the block below then has no rows, so sucursal.desSucursal is
            // never read in that case.
            SucursalDTO sucursal = verificadorVentasAnual.Select(x =>
                new SucursalDTO()
                {
                    Id_Sucursal = x.Id_Sucursal,
                    desSucursal = x.Sucursal,
                    Id_Almacen = x.Id_Almacen,
                    desAlmacen = x.Almacen
                }).Distinct().FirstOrDefault();

            // Left join of sales sums to return sums, then nets them. For example, sales of 10
            // units worth 500 and returns of -3 worth -150 give Cantidad 7 and Importe 350.
            // Id_Sucursal is not set by either fold, so both sides carry the same default value
            // and matching rests on article, description and price.
            List<DiarioCompraDia> acumuladoVentasAnual = sumaVerificadorVentasAnualConVentas.GroupJoin(sumaVerificadorVentasAnualConDevoluciones,
                x => new { x.Id_Sucursal, x.Id_Articulo, x.Descripcion, x.Precio },
                y => new { y.Id_Sucursal, y.Id_Articulo, y.Descripcion, y.Precio },
                (x, y) => new { ventas = x, devoluciones = y })
                .SelectMany(x => x.devoluciones.DefaultIfEmpty(),
                (a, b) => new
                {
                    sucursal = sucursal,
                    Fecha = a.ventas.Fecha,
                    Id_TipoArticulo = a.ventas.Id_TipoArticulo,
                    TipoArticulo = a.ventas.TipoArticulo,
                    Id_Articulo = a.ventas.Id_Articulo,
                    Descripcion = a.ventas.Descripcion,
                    Precio = a.ventas.Precio,
                    ExistenciaInicial = a.ventas.ExistenciaInicial,
                    Cantidad = a.ventas.Cantidad + (b == null ? 0 : b.Cantidad),
                    Importe = a.ventas.Importe + (b == null ? 0 : b.Importe),
                    Orden = 2,
                    Encabezado = "Ventas y devoluciones anteriores",
                    Anterior = 1
                }).GroupBy(x => x.Fecha)
                .Select(x => new DiarioCompraDia()
                {
                    Fecha = x.Key.Value,
                    Detalle = x.Select(y =>
                    {
                        // The anonymous rows are turned back into VentaProducto with the branch
                        // name copied in. All of them share today's Fecha, so this block is
                        // normally a single DiarioCompraDia.
                        return new VentaProducto()
                        {
                            Sucursal = sucursal.desSucursal,
                            Id_TipoArticulo = y.Id_TipoArticulo,
                            TipoArticulo = y.TipoArticulo,
                            Id_Articulo = y.Id_Articulo,
                            Descripcion = y.Descripcion,
                            Precio = y.Precio,
                            ExistenciaInicial = y.ExistenciaInicial,
                            Cantidad = y.Cantidad,
                            Importe = y.Importe,
                            Orden = 2,
                            Encabezado = "Ventas y devoluciones anteriores",
                            Anterior = 1
                        };
                    }).ToList()
                }).ToList();

            // Concat keeps the annual block ahead of the daily blocks, and the daily blocks keep
            // the date order in which the sales groups first appeared.
            List<DiarioCompraDia> diarios = acumuladoVentasAnual.Concat(sucursalesDiarias).ToList();

            #endregion




            return diarios;
        }

        /// <summary>
        /// Fills Pagos and PendientePagar on each day in place and returns the same list. Every day
        /// needs at least one Detalle row, because index 0 is read without a check.
        /// </summary>
        private List<DiarioCompraDia> DiarioCompraPagos(List<DiarioCompraDia> diarios, int idEmpresa)
        {
            DiarioCompraDia[] diariosCompra = diarios.ToArray();

            int i = 0;

            while (i < diarios.Count())
            {

                // A date whose year is 1 selects "Acumulado"; any other date selects "Empleado".
                string responsable = diariosCompra[i].Fecha.Year.ToString() == "1" ? "Acumulado" : "Empleado";
                // For "Acumulado" the id comes from the first detail row. Otherwise the date is
                // written as yyyyMMdd and parsed as an integer: eight digits, the year followed by
                // a two-digit month and a two-digit day.
                int id_Responsable = diariosCompra[i].Fecha.Year.ToString() == "1" ? diariosCompra[i].Detalle[0].Id_Responsable : Convert.ToInt32(diariosCompra[i].Fecha.ToString("yyyyMMdd"));

                // Payment rows for this responsable. Their Total values are summed and subtracted
                // from the day's amount below.
                List<ResponsablePago> pagos = _VPDAO.AcumuladoCompraPago(idEmpresa, responsable, id_Responsable);
                decimal totalPagos = pagos.Sum(x => x.Total);

                List<CompraPago> cpagos = pagos.Select(x => new CompraPago()
                {
                    Id = x.Id,
                    FechaPago = x.FechaPago,
                    TipoPago = x.TipoPago,
                    Uuid = x.Uuid,
                    Folio = x.Folio,
                    Total = x.Total
                }).ToList();

                // diarios and diariosCompra hold the same DiarioCompraDia objects, so setting
                // Pagos through either one updates the same day.
                diarios[i].Pagos = cpagos;

                decimal totalxviajes = diarios[i].Detalle[0].TotalxViajes;
                decimal descuento = diarios[i].Detalle[0].Descuento;

                // Both the amount and the discount are scaled by 1.16 before subtracting. For
                // example, TotalxViajes 1000, payments 500 and Descuento 100 give 1160 - 500 - 116
                // = 544. The result goes negative when payments exceed the scaled balance.
                diarios[i].Detalle[0].PendientePagar =
                    (totalxviajes * 1.16m) - ((decimal)totalPagos) - (descuento * 1.16m);

                i = i + 1;
            }

            return diarios;
        }


        /// <summary>
        /// Mutates the first detail row of each day in place and returns the same list. A day with
        /// an empty Detalle throws on index 0.
        /// </summary>
        public List<DiarioCompraDia> DiarioCompraImpuestos(List<DiarioCompraDia> diarios, int idEmpresa)
        {
            int i = 0;

            while (i < diarios.Count())
            {

                decimal totalxkilo = diarios[i].Detalle[0].TotalxViajes;
                decimal descuento = diarios[i].Detalle[0].Descuento;

                // Worked example: TotalxViajes 1000 gives Iva 160, and Descuento 200 gives
                // Retenciones 32 on the next line.
                diarios[i].Detalle[0].Iva = (totalxkilo * 16) / 100;
                diarios[i].Detalle[0].Retenciones = (descuento * 16) / 100;
                // The same Descuento of 200 gives ImpuestoLocalRetenciones 200 * 3.95 / 100 = 7.9.
                diarios[i].Detalle[0].ImpuestoLocalRetenciones = (descuento * (3.95m)) / 100;

                i = i + 1;
            }

            return diarios;
        }


        /// <summary>
        /// Generar Compras
        /// </summary>
        /// <returns></returns>
        public void SugerirCompraCedis(int idEmpresa)
        {
            // Rows sold over the DAO's recent window. Only those with Id_TipoArticulo 1 are linked
            // below.
            List<VentaProducto> ventas = _DAO.VendidoUltimos15Dias(idEmpresa).ToList();

            // Newest first. A row looking for the day before therefore usually finds a row that is
            // still ahead of it in this loop.
            List<VentaProducto> ventasUltmos15dias = ventas.Where(x => x.Id_TipoArticulo == 1)
                .OrderByDescending(x => x.Fecha).ToList();

            List<VentaProducto> ventasSeguidas = new List<VentaProducto>();

            // Links each row to a row dated exactly one day earlier, building chains of
            // consecutive selling days through Id_Padre and Nivel.
            foreach (VentaProducto venta in ventasUltmos15dias)
            {
                // Searches the whole filtered list first and falls back to rows already processed.
                // Fecha.Value throws if a row has no date. Comparing DateTimes is exact, so a
                // different time of day breaks the chain.
                VentaProducto data = ventasUltmos15dias.Where(x => x.Fecha == venta.Fecha.Value.AddDays(-1)).FirstOrDefault();

                if (data == null)
                    data = ventasSeguidas.Where(x => x.Fecha == venta.Fecha.Value.AddDays(-1)).FirstOrDefault();

                // A row with a match gets the match's Id as parent and one level deeper. A row
                // without one gets Id_Padre 0 and keeps whatever Nivel it already had.
                if (data != null)
                {
                    venta.Id_Padre = data.Id;
                    venta.Nivel = data.Nivel + 1;
                }
                else
                    venta.Id_Padre = 0;

                ventasSeguidas.Add(venta);
            }
        }

        /// <summary>
        /// Obtener consolidado de Compras por Sucursal (Panel QAR)
        /// </summary>
        /// <returns></returns>
        public List<VentaProducto> ObtenerCompraVenta(int idEmpresa)
        {
            // Uses the current time as the reference date and sorts by almacen and then by article
            // type for display.
            return _DAO.VendidoSucursal(idEmpresa, DateTime.Now).OrderBy(x => x.Id_Almacen).ThenBy(x => x.Id_TipoArticulo).ToList();
        }

        /// <summary>
        /// Ver detalle de Ventas por Sucursal (Panel QAR)
        /// </summary>
        /// <returns></returns>
        public List<VentaProducto> ObtenerVentaDetalle(int idAlmacen)
        {
            // Sorted by Orden first, so rows keep the block order the DAO assigned, then by type
            // name within each block.
            return _DAO.VendidoSucursalDetalle(idAlmacen, DateTime.Now).OrderBy(x => x.Orden).ThenBy(x => x.TipoArticulo).ToList();
        }
        #endregion

        #region Acumulado de Compras

        /// <summary>
        /// Builds a period-by-buyer grid with a running Importe total per buyer in Diferencia,
        /// sorts it by Ganancia, and hands it to OrderPeriodos for the final period-major layout.
        /// </summary>
        public List<CompraCompradorAnual> ObtenerAcumuladoCompras(int idEmpresa, DateTime fechaInicio, DateTime fechaFinal, int periodosAcumulados, int comparativo)
        {
            // Fixed mode arguments are passed here, so the comparativo parameter only affects how
            // periods are sorted.
            List<CompraCompradorAnual> compras = _DAO.ObtenerAcumuladoCompras(idEmpresa, fechaInicio, fechaFinal, 1, 1, 0, -1);

            // Rows with Id_Comprador 0 are left out. Cantidad is part of the key, so rows for the
            // same buyer and period with different Cantidad values stay separate, and Cantidad in
            // each group equals the shared value times the number of rows.
            List<CompraCompradorAnual> compraPeriodoActual = compras.Where(x => x.Id_Comprador != 0).GroupBy(x => new { x.Orden, x.Periodo, x.PeriodoDescripcion,
                                                                                                                        x.PeriodoCorto,
                                                                                                                        x.Id_Comprador,
                                                                                                                        x.Comprador, 
                                                                                                                        x.Cantidad})
                                                                .Select(x => new CompraCompradorAnual()
                                                                {
                                                                    Orden = x.Key.Orden,
                                                                    Periodo = x.Key.Periodo,
                                                                    PeriodoDescripcion = x.Key.PeriodoDescripcion,
                                                                    PeriodoCorto = x.Key.PeriodoCorto,
                                                                    Id_Comprador = x.Key.Id_Comprador,
                                                                    Comprador = x.Key.Comprador,
                                                                    Cantidad = x.Sum(y => y.Cantidad),
                                                                    Toneladas = x.Sum(y => y.Toneladas),
                                                                    Importe = x.Sum(y => y.Importe),
                                                                    Ganancia = x.Sum(y => y.Ganancia),
                                                                    Diferencia = 1
                                                                }).ToList();

            // Ascending by full date. When comparativo is 2 they are reordered by month alone;
            // OrderBy is stable, so equal months keep this ascending order.
            List<DateTime> periodos = compraPeriodoActual.Select(x => x.Periodo).Distinct().OrderBy(x => x).ToList();
            if (comparativo == 2)
            {
                // With month-only ordering, periods from different years that share a month sit
                // next to each other.
                periodos = compraPeriodoActual.Select(x => x.Periodo).Distinct().OrderBy(x => x.Month).ToList();
            }

            // Buyer names in first-appearance order set the inner order of the grid.
            List<string> secciones = compraPeriodoActual.Select(x => x.Comprador).Distinct().ToList();           

            List<CompraCompradorAnual> total = new List<CompraCompradorAnual>();

            foreach (DateTime periodo in periodos)
            {
                foreach (string comprador in secciones)
                {
                    // FirstOrDefault takes only one row when the grouping left several for the
                    // same period and buyer.
                    CompraCompradorAnual acumulado = compraPeriodoActual.Where(x => x.Periodo == periodo && x.Comprador == comprador).FirstOrDefault();
                    // A missing period/buyer pair becomes a zero row that borrows its period
                    // labels from the first row of that period, so every period lists every buyer.
                    if (acumulado == null)
                    {
                        CompraCompradorAnual delPeriodo = compraPeriodoActual.First(x => x.Periodo == periodo);
                        acumulado = new CompraCompradorAnual() { Periodo = periodo, PeriodoDescripcion = delPeriodo.PeriodoDescripcion, PeriodoCorto = delPeriodo.PeriodoCorto, Comprador = comprador,  Cantidad = 0, Importe = 0, Toneladas = 0,  Ganancia = 0 };
                    }
                    try
                    {
                        decimal dif = 0;
                        // The running total is used only when the buyer has more than one row. For
                        // example, Importe 100 in the first period and 50 in the second gives
                        // Diferencia 100 and then 150; a buyer with a single row gets 0.
                        if (compraPeriodoActual.Where(x => x.Comprador == comprador).Count() > 1)
                            dif = compraPeriodoActual.Where(x => x.Comprador == comprador && x.Periodo <= periodo).Sum(x => x.Importe);

                        total.Add(new CompraCompradorAnual()
                        {
                            Periodo = periodo,
                            PeriodoDescripcion = acumulado.PeriodoDescripcion,
                            PeriodoCorto = acumulado.PeriodoCorto,
                            Comprador = comprador,
                            Importe = acumulado.Importe,
                            Diferencia = dif,
                            Cantidad = acumulado.Cantidad,
                            Ganancia = acumulado.Ganancia,
                            Metros = acumulado.Toneladas
                        });
                    }
                    catch (Exception)
                    {

                    }
                }
            }

            // Sorting by Ganancia before OrderPeriodos decides the buyer order there, because
            // OrderPeriodos lists buyers in first-appearance order.
            List<CompraCompradorAnual> comparativoCompra = total.OrderByDescending(x => x.Ganancia).ToList();

            // periodosAcumulados is passed on, but the grid is rebuilt from the sorted rows.
            return OrderPeriodos(comparativoCompra, periodosAcumulados, comparativo);
        }


        /// <summary>
        /// Re-emits rows period by period, with buyers inside each period in the order they first
        /// appear in the input. Pairs with no row get zero rows. Only the fields copied below
        /// survive, so Diferencia and Metros from the input are not carried over.
        /// </summary>
        public List<CompraCompradorAnual> OrderPeriodos(List<CompraCompradorAnual> compraPeriodoActual, int periodosAcumulados, int comparativo)
        {
            List<DateTime> periodos = compraPeriodoActual.Select(x => x.Periodo).Distinct().OrderBy(x => x).ToList();
            if (comparativo == 2)
            {
                periodos = compraPeriodoActual.Select(x => x.Periodo).Distinct().OrderBy(x => x.Month).ToList();
            }

            // Because the input is sorted by descending Ganancia, this list orders buyers by the
            // highest Ganancia each of them reaches in any period.
            List<string> secciones = compraPeriodoActual.Select(x => x.Comprador).Distinct().ToList();

            List<CompraCompradorAnual> total = new List<CompraCompradorAnual>();

            // Periods are outer and buyers inner, so the output length is the number of periods
            // times the number of buyers.
            foreach (DateTime periodo in periodos)
            {
                foreach (string seccion in secciones)
                {
                    // Matching is by buyer name, not Id_Comprador, so two buyers with the same
                    // name are treated as one.
                    CompraCompradorAnual acumulado = compraPeriodoActual.Where(x => x.Periodo == periodo && x.Comprador == seccion).FirstOrDefault();
                    if (acumulado == null)
                    {
                        // First is safe here because each period in periodos came from at least
                        // one input row.
                        CompraCompradorAnual delPeriodo = compraPeriodoActual.First(x => x.Periodo == periodo);
                        acumulado = new CompraCompradorAnual() { Periodo = periodo, PeriodoDescripcion = delPeriodo.PeriodoDescripcion, PeriodoCorto = delPeriodo.PeriodoCorto,Comprador = seccion, Cantidad = 0, Importe = 0, Toneladas = 0, Ganancia = 0 };
                    }
                    try
                    {

                        total.Add(new CompraCompradorAnual()
                        {
                            Periodo = periodo,
                            PeriodoDescripcion = acumulado.PeriodoDescripcion,
                            PeriodoCorto = acumulado.PeriodoCorto,
                            Id_Comprador = acumulado.Id_Comprador,
                            Comprador = seccion,
                            Importe = acumulado.Importe,
                            Cantidad = acumulado.Cantidad,
                            Ganancia = acumulado.Ganancia,
                            Toneladas = acumulado.Toneladas
                        });
                    }
                    catch (Exception)
                    {

                    }
                }
            }


            return total;
        }


        /// <summary>
        /// Totals movements per line, sublinea and SAT key, sorted by summed quantity. Only
        /// idEmpresa, fechaInicio and fecha reach the query.
        /// </summary>
        public List<CompraAcumuladaMensualDetalle> ObtenerAcumuladoMensualDetalle(int idEmpresa, DateTime fechaInicio, DateTime fecha, DateTime fechaFinal, int sucursal)
        {
            // SUCURSAL =1, FORMA_PAGO=2, ARTICULO=3, FECHA=4, REPARTIDOR=5, VOLUMEN=6
            List<CompraAcumuladaMensualDetalle> movimientos = _DAO.ObtenerAcumuladoMensualDetalle(idEmpresa, fechaInicio, fecha);

            // Rows whose Articulo equals "Total" are left out, so they are not counted twice.
            // Id_ClaveSAT is in the key but is not copied to the output rows.
            List<CompraAcumuladaMensualDetalle> acumulado = movimientos.Where(x => x.Articulo != "Total").GroupBy(x => new
            {
                x.Id_Linea,
                x.Linea,
                x.Id_Sublinea,
                x.Sublinea,
                x.Id_ClaveSAT,
                x.ClaveSAT
            }).Select(x => new CompraAcumuladaMensualDetalle
            {
                Id_Linea = x.Key.Id_Linea,
                Linea = x.Key.Linea,
                Id_Sublinea = x.Key.Id_Sublinea,
                Sublinea = x.Key.Sublinea,
                ClaveSAT = x.Key.ClaveSAT,
                Cantidad = x.Sum(y => y.Cantidad),
                Importe = x.Sum(y => y.Importe),
                Ganancia = x.Sum(y => y.Ganancia),
                Consecutivo = x.Sum(y => y.Cantidad)
            }).ToList();

            // Consecutivo holds the same sum as Cantidad, so this is a sort by total quantity,
            // largest first.
            return acumulado.OrderByDescending(x => x.Consecutivo).ToList();
        }





        /// <summary>
        /// Reuses the buyer-accumulation query with a branch argument and a different mode, and
        /// relabels the buyer fields as branch fields: Id_Comprador becomes Id_Sucursal and
        /// Comprador becomes Sucursal.
        /// </summary>
        public List<CompraAcumuladaPorAporte> ObtenerAcumuladoAporte(int idEmpresa, int idSucursal, DateTime fechaInicio, DateTime fechaFinal, int periodosAcumulados, int comparativo)
        {
            // comparativo is passed straight through as the query mode, unlike
            // ObtenerAcumuladoCompras, which fixes it.
            List<CompraAcumuladaPorAporte> movimientos = _DAO.ObtenerAcumuladoCompras(idEmpresa, fechaInicio, fechaFinal, comparativo, 1, idSucursal, 2)
                .Select(x => new CompraAcumuladaPorAporte()
                {
                    Periodo = x.Periodo,
                    PeriodoDescripcion = x.PeriodoDescripcion,
                    PeriodoCorto = x.PeriodoCorto,
                    Id_Sucursal = x.Id_Comprador,
                    Sucursal = x.Comprador,
                    Cantidad = x.Cantidad,
                    Importe = x.Importe,
                    Porcentaje = x.Porcentaje
                }).ToList();




            return movimientos;
        }

        /// <summary>
        /// One total row per period across all buyers, sorted by period ascending.
        /// </summary>
        public List<CompraCompradorAnual> ObtenerTotalAcumuladoCompras(int idEmpresa, DateTime fechaInicio, DateTime fechaFinal, int comparativo)
        {
            List<CompraCompradorAnual> compras = _DAO.ObtenerAcumuladoCompras(idEmpresa, fechaInicio, fechaFinal, comparativo, 1, 0, -1);

            // Rows with Id_Comprador 0 are excluded before summing, so they do not count toward
            // the period totals.
            List<CompraCompradorAnual> compraPeriodoActual = compras.Where(x => x.Id_Comprador != 0).GroupBy(x => new { x.Periodo })
                                                                .Select(x => new CompraCompradorAnual()
                                                                {
                                                                    Periodo = x.Key.Periodo,
                                                                    Importe = x.Sum(y => y.Importe),
                                                                    Ganancia = x.Sum(y => y.Ganancia),
                                                                    Cantidad = x.Sum(y => y.Cantidad),
                                                                }).ToList();

            // A plain copy of the per-period totals. Only the order changes.
            List<CompraCompradorAnual> comparativoCompra = compraPeriodoActual.Select(x => new CompraCompradorAnual()
            {
                Periodo = x.Periodo,
                Importe = x.Importe,
                Ganancia = x.Ganancia,
                Cantidad = x.Cantidad,
            }).OrderBy(x => x.Periodo).ToList();

            return comparativoCompra;
        }

        #endregion

        /// <summary>
        /// Enviar Compra Cliente
        /// </summary>
        /// <returns></returns>
        public ComparativoCompra ObtenerComparativoCompra(DateTime fechaInicio, DateTime fechaFinal, int comparativos, int acumulado, int idSucursal)
        {
            // comparativos 0 selects mode 1 and any other value selects mode 2. The company comes
            // from VariablesGlobales rather than a parameter, so callers must set it first.
            List<CompraCompradorAnual> compras = _DAO.ObtenerAcumuladoCompras(VariablesGlobales.IdEmpresa, fechaInicio, fechaFinal, comparativos == 0 ? 1 : 2, 0, 0, -1);

            // Rows with Id_Comprador 0 are excluded. Toneladas is summed into both Metros and
            // Toneladas.
            List<CompraCompradorAnual> compraPeriodoActual = compras.Where(x => x.Id_Comprador != 0).GroupBy(x => new { x.Orden, x.Periodo, x.Id_Comprador, x.Comprador, x.PeriodoDescripcion })
                                                                .Select(x => new CompraCompradorAnual()
                                                                {
                                                                    Orden = x.Key.Orden,
                                                                    Periodo = x.Key.Periodo,
                                                                    Id_Comprador = x.Key.Id_Comprador,
                                                                    Comprador = x.Key.Comprador,
                                                                    Cantidad = x.Sum(y => y.Cantidad),
                                                                    Importe = x.Sum(y => y.Importe),
                                                                    Ganancia = x.Sum(y => y.Ganancia),
                                                                    PeriodoDescripcion = x.Key.PeriodoDescripcion,
                                                                    Metros = x.Sum(y => y.Toneladas),
                                                                    Toneladas = x.Sum(y => y.Toneladas)
                                                                }).ToList();

            // Normalises each period to the first day of its month (comparativos 0) or to the
            // first of January. This runs after grouping, so two groups that land on the same
            // normalised period remain two rows.
            compraPeriodoActual.ForEach(x =>
            x.Periodo = comparativos == 0 ?
                new DateTime(x.Periodo.Year, x.Periodo.Month, 1) :
                new DateTime(x.Periodo.Year, 1, 1));

            // A copy carrying only the join keys and Cantidad, which will stand in for the
            // previous period.
            List<CompraCompradorAnual> compraPeriodoAnterior = compraPeriodoActual.Select(x => new CompraCompradorAnual()
            {
                Orden = x.Orden,
                Periodo = x.Periodo,
                Id_Comprador = x.Id_Comprador,
                Comprador = x.Comprador,
                Cantidad = x.Cantidad
            }).ToList();

            // Moving each copy one period forward lets the row for month m-1 meet the real row for
            // month m in the join below.
            compraPeriodoAnterior.ForEach(x =>
            x.Periodo = comparativos == 0 ?
                x.Periodo.AddMonths(1) :
                x.Periodo.AddYears(1));

            // Inner join, so a row appears only when the same buyer and Orden also exist in the
            // preceding period. For example, 40 units in month m-1 and 55 in month m give a row
            // for m with Diferencia 15. The earliest period, and any buyer absent the period
            // before, produce no row.
            List<CompraCompradorAnual> comparativoCompra = compraPeriodoActual.Join(compraPeriodoAnterior,
                x => new { x.Orden, x.Periodo, x.Id_Comprador, x.Comprador },
                y => new { y.Orden, y.Periodo, y.Id_Comprador, y.Comprador },
                (x, y) => new { actual = x, anterior = y })
                .Select(x => new CompraCompradorAnual()
                {
                    Orden = x.actual.Orden,
                    Periodo = x.actual.Periodo,
                    Id_Comprador = x.actual.Id_Comprador,
                    Comprador = x.actual.Comprador,
                    Cantidad = x.actual.Cantidad,
                    Importe = x.actual.Importe,
                    Ganancia = x.actual.Ganancia,
                    Metros = x.actual.Metros,
                    Toneladas = x.actual.Toneladas,
                    Diferencia = x.actual.Cantidad - x.anterior.Cantidad,
                    PeriodoDescripcion = x.actual.PeriodoDescripcion
                }).ToList();



            // Totals each buyer over the whole range, ignoring period. The label is fechaInicio
            // formatted in es-MX: upper-cased month and year, or just the year when comparativos
            // is not 0.
            List<CompraCompradorAnual> compraPeriodoAcumulado = compras.Where(x => x.Id_Comprador != 0).GroupBy(x => new { x.Orden, x.Id_Comprador, x.Comprador })
                                                                .Select(x => new CompraCompradorAnual()
                                                                {
                                                                    Orden = x.Key.Orden,
                                                                    Id_Comprador = x.Key.Id_Comprador,
                                                                    Comprador = x.Key.Comprador,
                                                                    Cantidad = x.Sum(y => y.Cantidad),
                                                                    Importe = x.Sum(y => y.Importe),
                                                                    Ganancia = x.Sum(y => y.Ganancia),
                                                                    Metros = x.Sum(y => y.Toneladas),
                                                                    PeriodoDescripcion = comparativos == 0 ? fechaInicio.ToString("MMMM yyyy", new System.Globalization.CultureInfo("es-MX")).ToUpper() : fechaInicio.ToString("yyyy", new System.Globalization.CultureInfo("es-MX")),
                                                                    Toneladas = x.Sum(y => y.Toneladas)
                                                                }).ToList();

            // ToList copies the list but not the rows, so the assignments below also change the
            // objects in compraPeriodoAcumulado.
            List<CompraCompradorAnual> acumuladaCompraPeriodoAcumulado = compraPeriodoAcumulado.ToList();
            acumuladaCompraPeriodoAcumulado.ForEach(x =>
            {
                x.Periodo = fechaInicio;
                x.Diferencia = 0;
            });

            // Both sequences are sorted lazily over the finished lists. Per-period rows go by
            // period and then by Importe descending; totals go by Importe descending.
            ComparativoCompra comparativoCompras = new ComparativoCompra()
            {
                comparativoCompras =
                    comparativoCompra.OrderBy(x => x.Periodo).ThenByDescending(x => x.Importe),
                comparativoComprasAcumulado =
                    acumuladaCompraPeriodoAcumulado.OrderByDescending(x => x.Importe)
            };

            return comparativoCompras;
        }

        /// <summary>
        /// Enviar ventas de Compra Cliente
        /// </summary>
        /// <returns></returns>
        public ComparativoCompra ObtenerComparativoVenta(DateTime fechaInicio, DateTime fechaFinal, int comparativos, int periodosAcumulados, int idSucursal)
        {
            // Same query and mode choice as ObtenerComparativoCompra, with the company taken from
            // VariablesGlobales.
            List<CompraCompradorAnual> compras = _DAO.ObtenerAcumuladoCompras(VariablesGlobales.IdEmpresa, fechaInicio, fechaFinal, comparativos == 0 ? 1 : 2, 0, 0, -1);

            // Unlike the purchase comparison, rows with Id_Comprador 0 are kept and
            // PeriodoDescripcion is not set.
            List<CompraCompradorAnual> compraPeriodoActual = compras.GroupBy(x => new { x.Orden, x.Periodo, x.Id_Comprador, x.Comprador })
                                                                .Select(x => new CompraCompradorAnual()
                                                                {
                                                                    Orden = x.Key.Orden,
                                                                    Periodo = x.Key.Periodo,
                                                                    Id_Comprador = x.Key.Id_Comprador,
                                                                    Comprador = x.Key.Comprador,
                                                                    Cantidad = x.Sum(y => y.Cantidad),
                                                                    Importe = x.Sum(y => y.Importe),
                                                                    Ganancia = x.Sum(y => y.Ganancia),
                                                                    Toneladas = x.Sum(y => y.Toneladas)
                                                                }).ToList();

            // The same period normalisation as in ObtenerComparativoCompra. Groups that collapse
            // onto one period stay as separate rows.
            compraPeriodoActual.ForEach(x =>
            x.Periodo = comparativos == 0 ?
                new DateTime(x.Periodo.Year, x.Periodo.Month, 1) :
                new DateTime(x.Periodo.Year, 1, 1));

            // No period-to-period comparison is made here. The accumulated list is always empty,
            // so consumers get the per-period rows only.
            ComparativoCompra comparativoCompras = new ComparativoCompra()
            {
                comparativoCompras = compraPeriodoActual.OrderBy(x => x.Periodo).ThenByDescending(x => x.Importe),
                comparativoComprasAcumulado = new List<CompraCompradorAnual>()
            };

            return comparativoCompras;
        }

    }
}
