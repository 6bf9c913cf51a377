/*
 * Runs the sales verifier as one hand-written SQL query. The screen's where and order-by text
 * arrive written against VentaDetalle vd paths, and ColumnasVerificador rewrites them into the
 * query's table aliases. The date range and the optional flags are then appended as further
 * conditions, and the finished text goes to Consultar with the two dates. Each returned DataRow is
 * copied by column position into an RptVentaVerificadorEnt, so the select list and the r[...]
 * indexes must stay in step.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>The sales documents verifier (015 VerificadordeComprobantes) over SQL.</summary>
    public partial class ServiciosVenta
    {
        /// <summary>The screen's filter paths over VentaDetalle vd (HQL) and the SQL columns of the query below.</summary>
        private static readonly string[,] ColumnasVerificador =
        {
            { "vd.Venta.TipoComprobanteVenta.CuentaInventario.Clave", "ci.clave" }, { "vd.Venta.TipoComprobanteVenta.Clave", "tcv.clave" },
            { "vd.Venta.Empresa", "emp" }, { "vd.Venta.Sucursal", "suc" }, { "vd.Venta.Serie", "doc.serie" }, { "vd.Venta.Folio", "doc.folio" },
            { "vd.Venta.Estado", "doc.estado" }, { "vd.Venta.FechaEmision", "doc.fechaEmision" }, { "vd.Venta.Cliente", "cli" },
            { "vd.Venta.Moneda", "mon" }, { "vd.Venta.Vendedor", "ven" }, { "vd.Venta.Trabajador", "tra" }, { "vd.Venta.UsuarioElabora", "ela" },
            { "vd.Venta.CuentaVenta.PagoA", "cv.pagoA" }, { "vd.Venta.CuentaVenta", "cv" }, { "vd.Venta.CuentaInventario", "ci" },
            { "vd.Venta.OrdenCompraCliente", "doc.ordenCompraCliente" }, { "vd.Articulo", "art" }, { "vd.Subtotal", "det.subTotal" },
            { "linea.", "lin." },
        };

        /// <summary>
        /// The lines of the sales documents issued between the two days (yyyy/MM/dd), filtered by the screen's where and
        /// sorted by its order (both over VentaDetalle vd, translated to the query's columns), one RptVentaVerificadorEnt
        /// each with the columns rptVerificadorDocumentosVentas binds; amounts in pesos (times the exchange rate) when
        /// <paramref name="monedaNacional"/>; the line's own description as the article's name when
        /// <paramref name="descripcionCompleta"/>; only documents not copied into another when
        /// <paramref name="mostrarComprobantesSinRelacion"/>; only non-inventory articles (kind 2) when
        /// <paramref name="mostrarSoloNoInventariables"/>.
        /// </summary>
        public List<RptVentaVerificadorEnt> ObtenerVentasVerificadorSQL(string FechaInicio, string FechaFin, string where, string orderBy, bool isDetalle, bool monedaNacional = false, bool descripcionCompleta = false, bool mostrarComprobantesSinRelacion = false, bool mostrarSoloNoInventariables = false)
        {
            // Replaces each path with its alias by plain substring replacement, row by row in
            // array order, so where and orderBy must not be null. Order matters where one path is
            // a prefix of another: vd.Venta.CuentaVenta.PagoA is listed before
            // vd.Venta.CuentaVenta, because the shorter path first would turn it into cv.PagoA and
            // the longer entry would no longer match. For example, vd.Venta.Empresa.Clave = 3
            // becomes emp.Clave = 3.
            for (int i = 0; i < ColumnasVerificador.GetLength(0); i++)
            {
                where = where.Replace(ColumnasVerificador[i, 0], ColumnasVerificador[i, 1]);
                // The order text gets the same mapping, so a sort the screen builds on vd paths
                // sorts on the matching SQL columns.
                orderBy = orderBy.Replace(ColumnasVerificador[i, 0], ColumnasVerificador[i, 1]);
            }
            where = (string.IsNullOrWhiteSpace(where) ? " where " : where + " and ") + "doc.fechaEmision >= @p0 and doc.fechaEmision < @p1"
                + (mostrarComprobantesSinRelacion ? " and isnull(doc.estaCopiado,0) = 0" : "")
                + (mostrarSoloNoInventariables ? " and tart.clave = 2" : "");
            // When monedaNacional is set, this suffix multiplies the total, subtotal, base price
            // and unit discount columns by the document's exchange rate; for example, a subtotal
            // of 100 at tipoCambio 17.5 comes back as 1750. Otherwise it is empty and amounts stay
            // in the document's currency.
            string tc = monedaNacional ? " * doc.tipoCambio" : "";
            // The caller's where is pasted right after the last join, so a non-empty one must
            // already start with the where keyword, since only an empty one gets it added above; a
            // non-empty orderBy must likewise carry its own order by. det.id is always appended as
            // the last sort key, which gives lines with equal keys a fixed order. The isnull
            // wrappers supply 0 or an empty string for missing left-joined customers, accounts and
            // users, so the Convert calls below do not meet DBNull on those columns.
            string sql = @"select det.id, doc.id, emp.id, emp.clave, emp.nombre, suc.clave, suc.nombre, tcv.clave, tcv.nombre, isnull(doc.serie,''),
                doc.folio, doc.estado, doc.fechaEmision, doc.horaEmision, doc.fechaCancelacion, isnull(cli.clave,0), isnull(cli.nombre,''),
                mon.clave, mon.nombre, doc.tipoCambio, det.total" + tc + ", det.subTotal" + tc + @", det.unidadMedida1Nombre, art.clave, art.nombre, det.descripcion,
                det.cantidad1, det.precioBase" + tc + ", det.descuentoUnidadMedida1" + tc + @", isnull(ci.clave,0), isnull(ci.nombre,''), isnull(ven.clave,0), isnull(ven.nombre,''),
                isnull(tra.clave,0), isnull(tra.nombre,''), isnull(ela.clave,0), isnull(ela.nombre,''), isnull(cv.pagoA,0), doc.ordenCompraCliente,
                det.ordenCompraFecha, isnull(det.descuentoGlobalProrrateado,0), isnull(det.totalKilos,0), doc.numeroRequisicion,
                isnull((select sum(i.importe) from tblDocumentosVentasEmitidosDetalleImpuestos i where i.idDocumentoVentaEmitidoDetalle = det.id and i.tipo = 'G'),0),
                isnull((select max(i.tasa) from tblDocumentosVentasEmitidosDetalleImpuestos i where i.idDocumentoVentaEmitidoDetalle = det.id and i.tipo = 'G'),0),
                isnull((select sum(i.base) from tblDocumentosVentasEmitidosDetalleImpuestos i where i.idDocumentoVentaEmitidoDetalle = det.id and i.tipo = 'T'),0)
                from tblDocumentosVentasEmitidosDetalle det inner join tblDocumentosVentasEmitidos doc on doc.id = det.idDocumentoVentaEmitido
                inner join tblEmpresas emp on emp.id = doc.idEmpresa inner join tblSucursales suc on suc.id = doc.idSucursal
                inner join tblTiposComprobantesVentas tcv on tcv.id = doc.idDocumentoVenta left join tblClientes cli on cli.id = doc.idCliente
                left join tblMonedas mon on mon.id = doc.idMoneda inner join tblArticulos art on art.id = det.idArticulo
                left join tblTiposArticulo tart on tart.id = art.idTipo left join tblLineas lin on lin.idNivel = art.idLinea
                left join tblCuentasInventario ci on ci.id = doc.idCuentaInventario left join tblCuentasVentas cv on cv.id = doc.idCuentaVenta
                left join tblUsuarios ven on ven.id = doc.idVendedor left join tblUsuarios tra on tra.id = doc.idTrabajador
                left join tblUsuarios ela on ela.id = doc.idUsuarioElabora" + where
                + (string.IsNullOrWhiteSpace(orderBy) ? " order by emp.clave, suc.clave, tcv.clave, doc.serie, doc.folio" : orderBy) + ", det.id";
            // The dates must be exactly yyyy/MM/dd; any other form makes ParseExact throw a
            // FormatException.
            DateTime desde = DateTime.ParseExact(FechaInicio, "yyyy/MM/dd", CultureInfo.InvariantCulture);
            // An empty FechaFin queries the single day FechaInicio.
            DateTime hasta = string.IsNullOrEmpty(FechaFin) ? desde : DateTime.ParseExact(FechaFin, "yyyy/MM/dd", CultureInfo.InvariantCulture);
            // The end bound is midnight of the day after hasta and the condition is <, so
            // documents issued at any time on the last day are included: a range ending on day D
            // runs up to, but not including, D+1 at 00:00. In the mapping, VentaHora falls back to
            // the emission date when horaEmision is not a DateTime, and the currency key becomes 0
            // when the left-joined currency is missing. ArticuloNombre takes the line's own
            // description only when descripcionCompleta is set and that description is non-empty,
            // while ArticuloNombreSub always keeps the article name.
            return Consultar(sql, desde, hasta.AddDays(1)).Rows.Cast<DataRow>().Select(r => new RptVentaVerificadorEnt
            {
                IdDetalle = Convert.ToInt64(r[0]), IdVenta = Convert.ToInt64(r[1]), IdEmpresa = Convert.ToInt32(r[2]), EmpresaClave = Convert.ToInt32(r[3]),
                EmpresaNombre = r[4].ToString(), SucursalClave = Convert.ToInt32(r[5]), SucursalNombre = r[6].ToString(), DocumentoClave = Convert.ToInt32(r[7]),
                DocumentoNombre = r[8].ToString(), VentaSerie = r[9].ToString(), VentaFolio = r[10].ToString(), VentaEstado = Convert.ToBoolean(r[11]),
                VentaFecha = Convert.ToDateTime(r[12]), VentaHora = r[13] is DateTime ? (DateTime)r[13] : Convert.ToDateTime(r[12]),
                FechaCancelacion = r[14] as DateTime?, VentaClienteClave = Convert.ToInt32(r[15]), VentaClienteNombre = r[16].ToString(),
                VentaMonedaClave = r[17] is DBNull ? 0 : Convert.ToInt32(r[17]), VentaMonedaNombre = r[18].ToString(), VentaTipoCambio = Convert.ToDecimal(r[19]),
                TipoCambio = Convert.ToDecimal(r[19]), VentadetalleTotal = Convert.ToDecimal(r[20]), VentadetalleSubtotal = Convert.ToDecimal(r[21]),
                VenDetUnidadMedida1Nombre = r[22].ToString(), ArticuloClave = r[23].ToString(),
                ArticuloNombre = descripcionCompleta && !(r[25] is DBNull) && r[25].ToString() != "" ? r[25].ToString() : r[24].ToString(),
                ArticuloNombreSub = r[24].ToString(), VentaDetalleDescripcion = r[25] as string, VentaDetalleCantidad1 = Convert.ToDecimal(r[26]),
                VentaDetallePrecioBase = Convert.ToDecimal(r[27]), DetalleDescuentoUnidadMedida1 = Convert.ToDecimal(r[28]),
                CuentaInvenClave = Convert.ToInt32(r[29]), CuentaInvenNombre = r[30].ToString(), VentaVendedorClave = Convert.ToInt32(r[31]),
                VentaVendedorNombre = r[32].ToString(), VentaTrabajadorClave = Convert.ToInt32(r[33]), VentaTrabajadorNombre = r[34].ToString(),
                UsuarioElaboraClave = Convert.ToInt32(r[35]), UsuarioElaboraNombre = r[36].ToString(), PagoA = r[37].ToString(),
                OrdenCompraCliente = r[38] as string, OrdenCompraFecha = r[39] as DateTime?, DescuentoGlobal = Convert.ToDecimal(r[40]),
                TotalKilosDetalle = Convert.ToDecimal(r[41]), NumeroRequisicion = r[42] as string, IVATrasladado = Convert.ToDecimal(r[43]),
                IVATrasladadoTasa = Convert.ToDecimal(r[44]), IVATasa0 = Convert.ToDecimal(r[45]),
            }).ToList();
        }
    }
}
