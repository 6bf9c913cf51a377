using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using SuperADMINISTRADOR.Core;
using VelleLio.Base.Data;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>Members of IServiciosCompra written from the purchase screens' calls (issue #27, second half).</summary>
    public partial class ServiciosCompra
    {
        /// <summary>The supplier's contacts (tblContactos through tblContactosProveedores, in their order), none selected.</summary>
        public ListaContactoOrdenCompra ObtenerContactosOrdenCompra(int idProveedor)
        {
            var lista = new ListaContactoOrdenCompra();
            foreach (DataRow dr in Consultar("select cont.id, cont.nombre, cont.correo from tblContactos as cont inner join tblContactosProveedores as conprov on conprov.idContacto = cont.id"
                + " where conprov.idProveedor = @p0 order by cont.orden, cont.id", idProveedor).Rows)
                lista.Add(new ContactoOrdenCompra { Id = (int)dr[0], Nombre = dr[1].ToString(), Correo = dr[2].ToString(), Comentario = "" });
            return lista;
        }

        /// <summary>The vehicle's odometer set back (after its fuel purchase is cancelled).</summary>
        public void CambiarOdometroVehiculo(int idVehiculo, int odometro)
        {
            Consultar("update tblVehiculos set odometro = @p0 where id = @p1", odometro, idVehiculo);
        }

        /// <summary>
        /// The ids of the users with a right to a branch among the companies and branches by key; each filter as typed on
        /// the screens (keys and ranges "a-b" separated by commas; empty for all).
        /// </summary>
        public IList<int> ObtenerIdUsuariosSucursales(string empresas, string sucursales)
        {
            var valores = new List<object>();
            string sql = "select distinct us.idUsuario from tblUsuarioSucursales us inner join tblSucursales s on s.id = us.idSucursal inner join tblEmpresas e on e.id = s.idEmpresa where 1 = 1"
                + FiltroClaves("e.clave", empresas, valores) + FiltroClaves("s.clave", sucursales, valores) + " order by us.idUsuario";
            return Consultar(sql, valores.ToArray()).Rows.Cast<DataRow>().Select(r => (int)r[0]).ToList();
        }

        /// <summary>" and (column between @a and @b or column = @c ...)" of a filter's keys and ranges, their values added; empty when none.</summary>
        static string FiltroClaves(string columna, string filtro, List<object> valores)
        {
            var partes = new List<string>();
            foreach (string parte in (filtro ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] rango = parte.Split('-');
                partes.Add(rango.Length > 1 ? columna + " between @p" + valores.Count + " and @p" + (valores.Count + 1) : columna + " = @p" + valores.Count);
                valores.AddRange(rango.Take(2).Select(c => (object)int.Parse(c.Trim())));
            }
            return partes.Count == 0 ? "" : " and (" + string.Join(" or ", partes) + ")";
        }

        /// <summary>
        /// The documents pending to supply that a capture may copy: not cancelled, with lines still to supply (estatus 2
        /// partial or 3 none; only 3 when soloNoSurtidos), of the company, branch and kind by key, series and supplier's key
        /// (each when given) and issued from/to (yyyy/MM/dd, when given); by branch, kind, series and folio.
        /// </summary>
        public IList<CopiarComprobantePendientePorSurtirCompra> ObtenerFoliosComprobantePendientePorSurtir(string empresa, string sucursal, string tipoComprobante,
            string serie, string proveedor, string fechaInicio, string fechaFin, bool soloNoSurtidos)
        {
            var valores = new List<object>();
            Func<string, object, string> condicion = (texto, valor) => { valores.Add(valor); return " and " + texto + " @p" + (valores.Count - 1); };
            string sql = "select s.clave, tc.clave, c.serie, c.folio, c.total from tblDocumentosComprasEmitidos c inner join tblEmpresas e on e.id = c.idEmpresa"
                + " inner join tblSucursales s on s.id = c.idSucursal inner join tblDocumentosCompras tc on tc.id = c.idDocumentoCompra left join tblProveedores p on p.id = c.idProveedor"
                + " where c.fechaCancelacion is null and c.idEstatusCompra " + (soloNoSurtidos ? "= 3" : "in (2, 3)")
                + (string.IsNullOrEmpty(empresa) ? "" : condicion("e.clave =", int.Parse(empresa)))
                + (string.IsNullOrEmpty(sucursal) ? "" : condicion("s.clave =", int.Parse(sucursal)))
                + (string.IsNullOrEmpty(tipoComprobante) ? "" : condicion("tc.clave =", int.Parse(tipoComprobante)))
                + (string.IsNullOrEmpty(serie) ? "" : condicion("c.serie =", serie))
                + (string.IsNullOrEmpty(proveedor) ? "" : condicion("p.clave =", int.Parse(proveedor)))
                + (string.IsNullOrEmpty(fechaInicio) ? "" : condicion("c.fechaEmision >=", DateTime.ParseExact(fechaInicio, "yyyy/MM/dd", null)))
                + (string.IsNullOrEmpty(fechaFin) ? "" : condicion("c.fechaEmision <", DateTime.ParseExact(fechaFin, "yyyy/MM/dd", null).AddDays(1)))
                + " order by s.clave, tc.clave, c.serie, c.folio";
            return Consultar(sql, valores.ToArray()).Rows.Cast<DataRow>().Select(r => new CopiarComprobantePendientePorSurtirCompra
            {
                Sucursal = (int)r[0], TipoComprobante = (int)r[1], Serie = r[2].ToString(), Folio = (long)r[3], Total = (decimal)r[4]
            }).ToList();
        }

        /// <summary>A query (or a change) in the request's transaction, its values as the parameters @p0, @p1, ...</summary>
        DataTable Consultar(string sql, params object[] valores)
        {
            SqlTransaction transaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            using (var comando = new SqlCommand(sql, transaccion.Connection, transaccion))
            {
                for (int i = 0; i < valores.Length; i++)
                    comando.Parameters.AddWithValue("@p" + i, valores[i] ?? DBNull.Value);
                var tabla = new DataTable("tabla");
                using (SqlDataReader lector = comando.ExecuteReader())
                    tabla.Load(lector);
                return tabla;
            }
        }

        /// <summary>
        /// The purchases by product (015 ComprasProducto, printed by rptComprasProducto): each article's quantity, amount
        /// (subtotal less the prorated discount) and total over the purchases of the dates that are not cancelled, one row an
        /// article under the grouping chosen (OrdenadoPor 1 branch, 2 kind, 3 series, 6 supplier; else by article alone).
        /// The screen's StrWhere is written for the sales' HQL aliases and is not applied here.
        /// </summary>
        public void ObtenerComprasProducto(rptVentasProductoUI rptParametros, string fechaInicio, string fechaFin)
        {
            DateTime inicio = DateTime.ParseExact(fechaInicio, "yyyy/MM/dd", null), fin = DateTime.ParseExact(fechaFin, "yyyy/MM/dd", null);
            var filas = Consultar("select e.id, e.clave, e.nombre, s.id, s.clave, s.nombre, tc.id, tc.clave, tc.nombre, isnull(c.serie,''), p.id, p.clave, p.nombre, a.id, a.clave, a.nombre,"
                + " sum(d.cantidad1), sum(d.subtotal - isnull(d.descuentoGlobalProrrateado,0)), sum(d.total)"
                + " from tblDocumentosComprasEmitidosDetalle d inner join tblDocumentosComprasEmitidos c on c.id = d.idDocumentoCompraEmitido"
                + " inner join tblArticulos a on a.id = d.idArticulo inner join tblEmpresas e on e.id = c.idEmpresa inner join tblSucursales s on s.id = c.idSucursal"
                + " left join tblDocumentosCompras tc on tc.id = c.idDocumentoCompra left join tblProveedores p on p.id = c.idProveedor"
                + " where c.fechaCancelacion is null and c.fechaEmision >= @p0 and c.fechaEmision < @p1"
                + " group by e.id, e.clave, e.nombre, s.id, s.clave, s.nombre, tc.id, tc.clave, tc.nombre, isnull(c.serie,''), p.id, p.clave, p.nombre, a.id, a.clave, a.nombre",
                inicio.Date, fin.Date.AddDays(1)).Rows.Cast<DataRow>().Select(r => new VentaProducto
                {
                    EmpresaId = Convert.ToInt32(r[0]), EmpresaClave = Convert.ToInt32(r[1]), EmpresaNombre = r[2].ToString(),
                    SucursalId = Convert.ToInt32(r[3]), SucursalClave = Convert.ToInt32(r[4]), SucursalNombre = r[5].ToString(),
                    TipoComprobanteId = r[6] is DBNull ? 0 : Convert.ToInt32(r[6]), TipoComprobanteClave = r[7] is DBNull ? 0 : Convert.ToInt32(r[7]), TipoComprobanteNombre = r[8].ToString(),
                    Serie = r[9].ToString(), ClienteId = r[10] is DBNull ? 0 : Convert.ToInt32(r[10]), ClienteClave = r[11] is DBNull ? 0 : Convert.ToInt32(r[11]), ClienteNombre = r[12].ToString(),
                    ArticuloId = Convert.ToInt32(r[13]), ArticuloClave = r[14].ToString(), ArticuloNombre = r[15].ToString(),
                    CantidadVendida = Convert.ToDecimal(r[16]), Importe = Convert.ToDecimal(r[17]), SubtotalAntesDescuento = Convert.ToDecimal(r[17]), Total = Convert.ToDecimal(r[18])
                }).ToList();
            Func<VentaProducto, string> grupo = f => rptParametros.OrdenadoPor == 1 ? f.EmpresaId + "-" + f.SucursalId : rptParametros.OrdenadoPor == 2 ? f.TipoComprobanteId.ToString()
                : rptParametros.OrdenadoPor == 3 ? f.Serie : rptParametros.OrdenadoPor == 6 ? f.ClienteId.ToString() : "";
            var lista = filas.GroupBy(f => grupo(f) + "|" + f.ArticuloId).Select(g =>
            {
                VentaProducto v = g.First();
                v.CantidadVendida = g.Sum(f => f.CantidadVendida);
                v.Importe = v.SubtotalAntesDescuento = g.Sum(f => f.Importe);
                v.Total = g.Sum(f => f.Total);
                return v;
            }).OrderBy(v => grupo(v)).ThenBy(v => rptParametros.Orden > 4 ? -v.Importe : -v.CantidadVendida).ToList();
            System.Web.HttpContext.Current.Session["ImpresionParametros"] = new ParametrosReporteDTO
            {
                Titulo = (rptParametros.NombreReporte ?? "").ToUpper(), TipoReporte = "true", Entidad = "rptComprasProducto", Hql = "",
                IsTotalesDetalles = rptParametros.Contenido.ToString(), NombrePantalla = "", NumeroCeros = "", Rango = rptParametros.RangoFechas,
                Seleccion = VelleLio.Base.View.JsonManager.ConvertObjectToJSON(rptParametros), ExtraParams = rptParametros.OrdenadoPor.ToString(), ListObject = lista
            };
        }

        /// <summary>
        /// The purchases spreadsheet (015 Compras/PopupComprasExcel), written as ArchivosExcelCompras/ComprasEXCEL.xls where the
        /// screen opens it: the lines of the purchases in force that the screen's filter keeps ("and ..." over the aliases of
        /// the sales spreadsheet's filters, which the screen reuses: doc the purchase, det its line, emp, suc, cli the supplier,
        /// tcv the kind of document, mon, art, cat), the columns whose flag of columnas ("1,0,...", Col1..Col22) is 1; amounts
        /// in pesos (by the exchange rate) when monedaNacional.
        /// </summary>
        public void ObtenerComprasEXCEL(string where, string columnas, bool monedaNacional)
        {
            string tc = monedaNacional ? " * isnull(doc.tipoCambio,1)" : "";
            string[] encabezados = { "Empresa", "Sucursal", "Comprobante", "Serie", "Folio", "Fecha", "Proveedor", "Nombre", "RFC", "Factura proveedor", "Moneda",
                "Tipo de cambio", "Articulo", "Descripcion", "Categoria", "Cantidad", "Unidad", "Costo", "Descuento", "Subtotal", "IVA", "Total" };
            string[] campos = { "emp.clave", "suc.clave", "tcv.nombre", "isnull(doc.serie,'')", "doc.folio", "doc.fechaEmision", "cli.clave", "cli.nombre", "cli.rfc",
                "doc.facturaProveedor", "mon.nombre", "doc.tipoCambio", "art.clave", "det.descripcion", "cat.nombre", "det.cantidad1", "det.unidadMedida1Nombre",
                "det.precioBase" + tc, "isnull(det.descuentoGlobalProrrateado,0)" + tc, "det.subtotal" + tc, "isnull(det.ivaProrra,0)" + tc, "det.total" + tc };
            string[] marcas = (columnas ?? "").Split(',');
            int[] elegidas = Enumerable.Range(0, campos.Length).Where(i => i < marcas.Length && marcas[i].Trim() == "1").ToArray();
            if (elegidas.Length == 0) elegidas = Enumerable.Range(0, campos.Length).ToArray();
            DataTable tabla = Consultar("select " + string.Join(", ", elegidas.Select(i => campos[i]))
                + " from tblDocumentosComprasEmitidosDetalle det inner join tblDocumentosComprasEmitidos doc on doc.id = det.idDocumentoCompraEmitido"
                + " inner join tblEmpresas emp on emp.id = doc.idEmpresa inner join tblSucursales suc on suc.id = doc.idSucursal"
                + " left join tblDocumentosCompras tcv on tcv.id = doc.idDocumentoCompra left join tblProveedores cli on cli.id = doc.idProveedor"
                + " left join tblMonedas mon on mon.id = doc.idMoneda left join tblArticulos art on art.id = det.idArticulo left join tblCategoriasArticulos cat on cat.id = art.idCategoria"
                + " where doc.fechaCancelacion is null " + (where ?? "") + " order by emp.clave, suc.clave, doc.serie, doc.folio, det.id");
            string carpeta = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ArchivosExcelCompras");
            System.IO.Directory.CreateDirectory(carpeta);
            using (var excel = new Bytescout.XLS.XLSDocument())
            {
                Bytescout.XLS.Worksheet hoja = excel.WorkBook.Worksheets.Add("Compras");
                for (int c = 0; c < elegidas.Length; c++)
                    hoja.Cell(0, c).Value = encabezados[elegidas[c]];
                for (int f = 0; f < tabla.Rows.Count; f++)
                    for (int c = 0; c < elegidas.Length; c++)
                        hoja.Cell(f + 1, c).Value = tabla.Rows[f][c] is DateTime ? ((DateTime)tabla.Rows[f][c]).ToString("dd/MM/yyyy")
                            : tabla.Rows[f][c] is decimal ? (object)Convert.ToDouble(tabla.Rows[f][c]) : tabla.Rows[f][c];
                string archivo = System.IO.Path.Combine(carpeta, "ComprasEXCEL.xls");
                if (System.IO.File.Exists(archivo)) System.IO.File.Delete(archivo);
                excel.SaveAs(archivo);
            }
        }
    }
}
