using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// #27 (p27): the stock by branch of a purchase's articles and the base cost of an article for a purchase line.
    /// </summary>
    public partial class ServiciosCompra
    {
        /// <summary>
        /// The stock matrix of a purchase's articles (015 Compras/PopupExistenciaComprobante): a heading row with the names of
        /// the company's branches (by key, at most 25) in Existencia1.., then one row an article of the document, in the order
        /// of its lines, with its stock in the inventory account idCuenta in each branch (entries less exits of its costing
        /// rows, as ExistenciaSucursales sums them). Columns past the branches are "" (Compras/ExportarVentaExcel reads all 25).
        /// </summary>
        public IList<ExistenciaGlobal> ObtenerExistenciasPorComprobante(long idComprobante, int idCuenta, string tipo, int idEmpresa)
        {
            DataTable sucursales = ConsultaCompras("select top 25 id, nombre from tblSucursales where idEmpresa = @p0 order by clave", idEmpresa);
            DataTable articulos = ConsultaCompras("select a.id, a.clave, a.nombre from tblArticulos a where a.id in (select d.idArticulo from tblDocumentosComprasEmitidosDetalle d " +
                                                  "where d.idDocumentoCompraEmitido = @p0) order by (select min(d.id) from tblDocumentosComprasEmitidosDetalle d where d.idDocumentoCompraEmitido = @p0 and d.idArticulo = a.id)", idComprobante);
            DataTable existencias = ConsultaCompras("select aco.idArticuloServicio, aco.idSucursal, sum(aco.cantidadCargo - aco.cantidadAbono) from tblArticuloCosteo aco " +
                                                    "where aco.idEmpresa = @p0 and aco.idCuentaInventario = @p1 and aco.idArticuloServicio in (select d.idArticulo from tblDocumentosComprasEmitidosDetalle d " +
                                                    "where d.idDocumentoCompraEmitido = @p2) group by aco.idArticuloServicio, aco.idSucursal", idEmpresa, idCuenta, idComprobante);
            var lista = new List<ExistenciaGlobal> { FilaExistencias("", "", sucursales.Rows.Cast<DataRow>().Select(s => Convert.ToString(s["nombre"])).ToList()) };
            foreach (DataRow articulo in articulos.Rows)
            {
                var columnas = new List<string>();
                foreach (DataRow sucursal in sucursales.Rows)
                {
                    DataRow existencia = existencias.Rows.Cast<DataRow>().FirstOrDefault(e => Convert.ToInt64(e[0]) == Convert.ToInt64(articulo["id"]) && Convert.ToInt32(e[1]) == Convert.ToInt32(sucursal["id"]));
                    columnas.Add((existencia == null || existencia[2] is DBNull ? 0m : Convert.ToDecimal(existencia[2])).ToString("0.00####", CultureInfo.InvariantCulture));
                }
                lista.Add(FilaExistencias(Convert.ToString(articulo["clave"]), Convert.ToString(articulo["nombre"]), columnas));
            }
            return lista;
        }

        private static ExistenciaGlobal FilaExistencias(string clave, string nombre, IList<string> columnas)
        {
            var fila = new ExistenciaGlobal { ClaveArticulo = clave, NombreArticulo = nombre };
            for (int i = 1; i <= 25; i++)
                typeof(ExistenciaGlobal).GetProperty("Existencia" + i).SetValue(fila, i <= columnas.Count ? columnas[i - 1] : "", null);
            return fila;
        }

        /// <summary>
        /// The base cost of an article for a purchase line (Compras/ObtenerCostoBaseSL): its key and name, the cost of its last
        /// purchase not cancelled in the branch (in the company's branches when costs are shared between branches), its sale
        /// price at the date fecha (dd/MM/yyyy) for that quantity, and the taxes of the line: its VAT (G with its rate, E exempt,
        /// T at 0 without one) and its local tax, as the purchases made from sales take them (ServiciosCompra.5). An article
        /// that does not exist gives an empty list.
        /// </summary>
        public IList<ArticuloCostoBase> ObtenerCostoBase(int idEmpresa, int idSucursal, string claveArticulo, string fecha, decimal cantidad, bool costosEntreSucursales)
        {
            var ctx = ContextRegistry.GetContext();
            var articulos = (IServiciosArticuloServicio)ctx.GetObject("ServiciosArticuloServicio");
            DataTable articulo = ConsultaCompras("select id, clave, nombre, isnull(idImpuestoLista, 0) from tblArticulos where clave = @p0", claveArticulo ?? "");
            if (articulo.Rows.Count == 0) return new List<ArticuloCostoBase>();
            long idArticulo = Convert.ToInt64(articulo.Rows[0][0]);
            DateTime dia = DateTime.ParseExact(fecha, "dd/MM/yyyy", CultureInfo.InvariantCulture);
            ArticuloImpuestoAplicable impuestos = articulos.ObtenerArticuloImpuestoAplicable(idArticulo, dia);
            int idImpuesto = Convert.ToInt32(articulo.Rows[0][3]);
            if (impuestos == null && idImpuesto > 0)
                impuestos = ((IServiciosArticuloImpuestoAplicable)ctx.GetObject("ServiciosArticuloImpuestoAplicable")).FindById(idImpuesto);
            return new List<ArticuloCostoBase>
            {
                new ArticuloCostoBase
                {
                    Clave = Convert.ToString(articulo.Rows[0][1]),
                    Descripcion = Convert.ToString(articulo.Rows[0][2]),
                    CostoUltimaCompra = ObtenerCostoUltimaCompraSinCargos(idEmpresa, costosEntreSucursales ? 0 : idSucursal, idArticulo),
                    PrecioVentaActual = articulos.ObtenerPrecioBase(idArticulo, dia, cantidad),
                    Impuestos = ImpuestosDeCompra(impuestos)
                }
            };
        }

        private static IList<CompraImpuesto> ImpuestosDeCompra(ArticuloImpuestoAplicable impuestos)
        {
            var lista = new List<CompraImpuesto>();
            if (impuestos == null) return lista;
            if (impuestos.ImpLocalTrasladado != null)
                lista.Add(new CompraImpuesto { Tipo = "ILT", Tasa = impuestos.ImpLocalTrasladado.Tasa, IdImpuesto = 3, ImpuestoId = impuestos.ImpLocalTrasladado.Id, NombreImpuesto = impuestos.ImpLocalTrasladado.Nombre });
            var iva = new CompraImpuesto { IdImpuesto = 1, IncluidoEnPrecio = impuestos.IVATrasladadoIncluidoPrecio, Impuesto = new ImpuestoTipo { Id = 1 }, NombreImpuesto = "" };
            iva.Tipo = impuestos.IVATrasladadoExcento ? "E" : impuestos.IVATrasladado == null ? "T" : "G";
            if (impuestos.IVATrasladado != null)
            {
                iva.Tasa = impuestos.IVATrasladado.Tasa;
                iva.Impuesto = new ImpuestoTipo { Id = impuestos.IVATrasladado.ImpuestoTipo.Id };
                iva.ImpuestoId = impuestos.IVATrasladado.Id;
                iva.NombreImpuesto = impuestos.IVATrasladado.Nombre;
            }
            lista.Add(iva);
            return lista;
        }
    }
}
