using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>The sales by article and invoice for a distributor (015 Ventas/VentasNetas with its "reporte especial" box,
    /// Ventas/GuardarParametrosVentasNetasSL, key VENTAS ARTICULO FACTURA, printed by rptVentasArticuloFactura).</summary>
    public partial class ServiciosVenta
    {
        /// <summary>
        /// One row per document line issued from <paramref name="fechaInicio"/> to <paramref name="fechaFin"/> (yyyy-MM-dd;
        /// the start alone when the end is empty) that passes <paramref name="whereFiltros"/> (the screen's filter over
        /// VentaDetalle vDetalle, as ObtenerVentasNetas takes it): the distributor's code (<paramref name="dam"/>, the screen's
        /// DAM) and branch code (<paramref name="idSuc"/>), the document, its line, customer, article, unit, quantity, unit
        /// price and cost. A single document is chosen by company, branch, kind keys, series and folio only when
        /// <paramref name="folio"/> is above 0 (the action sends 0: all of the dates). The rows are also written as a CSV file
        /// (a header and one line per row, in the class's order) under RespaldoBD, or at <paramref name="rutaArchivo"/> when
        /// given; each row's FileNameFull is its path relative to the site, which the action answers and the screen opens.
        /// </summary>
        public IList<VentaDetalleArticulosFactura> ObtenerVentasPorArticuloFactura(int empresa, int sucursal, int comprobante, string serie, long folio, string fechaInicio, string fechaFin, string whereFiltros, string rutaArchivo, string dam, string idSuc)
        {
            DateTime desde = DateTime.Parse(fechaInicio).Date;
            DateTime hasta = string.IsNullOrEmpty(fechaFin) ? desde : DateTime.Parse(fechaFin).Date;
            string hql = "select vDetalle.Id, venta.Serie, venta.Folio, vDetalle.Partida, venta.FechaEmision, tcv.Nombre, cli.Clave, cli.Nombre, cli.Rfc,"
                + " dir.Calle, dir.NumeroExterior, dir.Colonia, dir.Ciudad, dir.EstadoNombre, art.Clave, vDetalle.Descripcion, um.Nombre,"
                + " vDetalle.Cantidad1, vDetalle.PrecioBase, vDetalle.Costo"
                + " from VentaDetalle vDetalle join vDetalle.Venta venta join venta.Empresa Emp join venta.Sucursal Suc join venta.Cliente cli"
                + " left join venta.TipoComprobanteVenta tcv left join cli.Direccion dir join vDetalle.Articulo art left join vDetalle.UnidadMedida1 um "
                + (string.IsNullOrWhiteSpace(whereFiltros) ? " where " : whereFiltros + " and ")
                + string.Format("venta.FechaEmision >= '{0:yyyy-MM-dd}' and venta.FechaEmision < '{1:yyyy-MM-dd}'", desde, hasta.AddDays(1))
                + (folio > 0 ? string.Format(" and Emp.Clave = {0} and Suc.Clave = {1} and tcv.Clave = {2} and venta.Serie = '{3}' and venta.Folio = {4}",
                    empresa, sucursal, comprobante, (serie ?? "").Replace("'", "''"), folio) : "")
                + " order by venta.Serie, venta.Folio, vDetalle.Partida";
            var resultado = new List<VentaDetalleArticulosFactura>();
            foreach (object[] r in (ArrayList)_DAO.FindObjectsByQuery(hql, 1))
            {
                var direccion = new[] { r[9], r[10], r[11] }.Where(x => x != null && x.ToString().Trim() != "").Select(x => x.ToString().Trim());
                var ciudad = new[] { r[12], r[13] }.Where(x => x != null && x.ToString().Trim() != "").Select(x => x.ToString().Trim());
                DateTime fecha = Convert.ToDateTime(r[4]);
                decimal cantidad = Convert.ToDecimal(r[17] ?? 0m), costo = Convert.ToDecimal(r[19] ?? 0m);
                resultado.Add(new VentaDetalleArticulosFactura
                {
                    Id = Convert.ToInt64(r[0]), IdDistribuidor = dam ?? "", CodigoSucursal = idSuc ?? "", SerieDocumento = (r[1] ?? "").ToString(),
                    FolioDocumento = Convert.ToInt64(r[2]), Partida = Convert.ToInt32(r[3] ?? 0), FechaDocumento = fecha, TipoVenta = (r[5] ?? "").ToString(),
                    ClaveCliente = Convert.ToInt64(r[6] ?? 0), NombreCliente = (r[7] ?? "").ToString(), RfcCliente = (r[8] ?? "").ToString(),
                    DireccionCliente = string.Join(" ", direccion), CiudadEstadoCliente = string.Join(", ", ciudad), ClaveProducto = (r[14] ?? "").ToString(),
                    DescripcionProducto = (r[15] ?? "").ToString(), UnidadVentaNombre = (r[16] ?? "").ToString(), Cantidad = cantidad,
                    PrecioUnitario = Convert.ToDecimal(r[18] ?? 0m), FechaVencimiento = fecha, PrecioPromedio = costo, ImportePrecioPromedio = Math.Round(costo * cantidad, 2),
                });
            }
            if (resultado.Count == 0)
                return resultado;

            string nombre = string.Format("VentasArticuloFactura_{0}_{1}_{2:yyyyMMddHHmmss}.csv", dam, idSuc, DateTime.Now);
            string archivo = string.IsNullOrEmpty(rutaArchivo) ? Path.Combine(Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RespaldoBD")).FullName, nombre) : rutaArchivo;
            string relativa = string.IsNullOrEmpty(rutaArchivo) ? "RespaldoBD/" + nombre : rutaArchivo;
            var csv = new StringBuilder("IdDistribuidor,CodigoSucursal,Serie,Folio,Partida,Fecha,TipoVenta,ClaveCliente,NombreCliente,RFC,Direccion,CiudadEstado,ClaveProducto,Descripcion,Unidad,Cantidad,PrecioUnitario,FechaVencimiento,PrecioPromedio,ImportePrecioPromedio\r\n");
            Func<object, string> campo = v => "\"" + Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture).Replace("\"", "\"\"") + "\"";
            foreach (var v in resultado)
            {
                v.FileNameFull = relativa;
                csv.Append(string.Join(",", new object[] { v.IdDistribuidor, v.CodigoSucursal, v.SerieDocumento, v.FolioDocumento, v.Partida, v.FechaDocumento.ToString("yyyy-MM-dd"),
                    v.TipoVenta, v.ClaveCliente, v.NombreCliente, v.RfcCliente, v.DireccionCliente, v.CiudadEstadoCliente, v.ClaveProducto, v.DescripcionProducto,
                    v.UnidadVentaNombre, v.Cantidad, v.PrecioUnitario, v.FechaVencimiento.ToString("yyyy-MM-dd"), v.PrecioPromedio, v.ImportePrecioPromedio }.Select(campo))).Append("\r\n");
            }
            File.WriteAllText(archivo, csv.ToString(), Encoding.UTF8);
            return resultado;
        }
    }
}
