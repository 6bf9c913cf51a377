using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using VelleLio.Base.Data;
using VelleLio.CFD.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// #27 (n27): the supplier's invoice (a received CFDI, tblCFD) looked up for a purchase, the CFDI assigned to a
    /// purchase, and a supplier's CFDI XML loaded into the purchase capture.
    /// </summary>
    public partial class ServiciosCompra
    {
        private DataTable ConsultaCompras(string sql, params object[] valores)
        {
            SqlTransaction transaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            using (SqlCommand cmd = new SqlCommand(sql, transaccion.Connection, transaccion))
            {
                for (int i = 0; i < valores.Length; i++) cmd.Parameters.AddWithValue("@p" + i, valores[i]);
                DataTable tabla = new DataTable();
                using (SqlDataReader lector = cmd.ExecuteReader()) tabla.Load(lector);
                return tabla;
            }
        }

        private static string DatosFactura(DataRow r)
        {
            return r["UUID"] + "|" + (r["fecha"] is DateTime ? ((DateTime)r["fecha"]).ToString("dd/MM/yyyy") : "") + "|" +
                   (r["totalImporte"] is decimal ? ((decimal)r["totalImporte"]).ToString("#,##0.00", CultureInfo.InvariantCulture) : "") + "|" + r["serie"];
        }

        /// <summary>
        /// The supplier's invoice by its folio, issuer and receiver RFC: "UUID|date|total|series", or "|||" when no
        /// received CFDI matches (015 PopupBuscarFacturaProveedor).
        /// </summary>
        public string ObtenerDatosFacturaProveedor(string folio, string rfcEmisor, string rfcReceptor)
        {
            DataTable t = ConsultaCompras("select top 1 UUID, fecha, totalImporte, serie from tblCFD where folio = @p0 and emisorRFC = @p1 and receptorRFC = @p2 and UUID is not null order by id desc",
                                          folio, rfcEmisor, rfcReceptor);
            return t.Rows.Count == 0 ? "|||" : DatosFactura(t.Rows[0]);
        }

        /// <summary>
        /// The supplier's invoice by its UUID: "UUID|date|total|series|folio|documents", documents being the purchases
        /// other than idCompra that already have the CFDI assigned ("series-folio" of each, comma separated); "|||||"
        /// when no received CFDI matches.
        /// </summary>
        public string ObtenerDatosFacturaProveedorPorUUID(string uuid, string rfcEmisor, string rfcReceptor, long idCompra)
        {
            DataTable t = ConsultaCompras("select top 1 UUID, fecha, totalImporte, serie, folio from tblCFD where UUID = @p0 and emisorRFC = @p1 and receptorRFC = @p2 order by id desc",
                                          uuid, rfcEmisor, rfcReceptor);
            if (t.Rows.Count == 0)
                return "|||||";
            DataTable compras = ConsultaCompras("select distinct c.serie, c.folio from tblDocumentosComprasXmls x inner join tblDocumentosComprasEmitidos c on c.id = x.idCompra " +
                                                "where x.uUID = @p0 and x.idCompra <> @p1 order by c.serie, c.folio", uuid, idCompra);
            return DatosFactura(t.Rows[0]) + "|" + t.Rows[0]["folio"] + "|" +
                   string.Join(", ", compras.Rows.Cast<DataRow>().Select(r => r["serie"] + "-" + r["folio"]));
        }

        /// <summary>
        /// The received CFDI assigned to the purchase (tblDocumentosComprasXmls of that kind), as the CFDI service reads
        /// them by their ids.
        /// </summary>
        public IList<Comprobante> ObtenerXMLsCompra(long idCompra, int tipo)
        {
            DataTable t = ConsultaCompras("select distinct c.id from tblDocumentosComprasXmls x inner join tblCFD c on c.UUID = x.uUID where x.idCompra = @p0 and x.tipo = @p1",
                                          idCompra, tipo);
            if (t.Rows.Count == 0)
                return new List<Comprobante>();
            IServiciosCFD cfd = (IServiciosCFD)ContextRegistry.GetContext().GetObject("ServiciosCFD");
            return cfd.ObtenerComprobantes(ids: string.Join(",", t.Rows.Cast<DataRow>().Select(r => r[0].ToString())));
        }

        private static string Atributo(XmlNode nodo, string nombre)
        {
            if (nodo == null) return "";
            XmlAttribute a = nodo.Attributes[nombre] ?? nodo.Attributes[nombre.ToLowerInvariant()]
                             ?? nodo.Attributes[char.ToLowerInvariant(nombre[0]) + nombre.Substring(1)];
            return a == null ? "" : a.Value;
        }

        private static decimal Importe(XmlNode nodo, string nombre)
        {
            string valor = Atributo(nodo, nombre);
            return valor == "" ? 0 : decimal.Parse(valor, CultureInfo.InvariantCulture);
        }

        private static decimal Impuestos(XmlNode concepto, string clase)
        {
            return concepto.SelectNodes("*[local-name()='Impuestos']/*/*[local-name()='" + clase + "']").Cast<XmlNode>().Sum(n => Importe(n, "Importe"));
        }

        /// <summary>
        /// The supplier's CFDI (xml, the uploaded file) as a purchase of the capture (Compras/CargarXMLCompra): its issuer
        /// must be the supplier (same RFC); the invoice is series+folio, with its date, UUID, currency and exchange
        /// rate; each concept is a line of the article the supplier's key (tblArticulosProveedor) or the article's own
        /// key names (NoIdentificacion), with its quantity, unit cost, discount, amount and the amount with its taxes, and the suggested sale price
        /// the cost plus porcPrecioVenta percent, or, with xMLPrecioSugeridoLista, the article's price in the first
        /// price list (by key) that has it. The concepts with no article are named in Mensaje and left out.
        /// </summary>
        public ResultadoObtenerComprobante CargarXMLCompra(Stream xml, int idProveedor, int idEmpresa, int idSucursal, decimal porcPrecioVenta, bool xMLPrecioSugeridoLista)
        {
            XmlDocument documento = new XmlDocument();
            try
            {
                documento.Load(xml);
            }
            catch (XmlException ex)
            {
                return new ResultadoObtenerComprobante { Mensaje = "El archivo no es un XML valido: " + ex.Message };
            }
            XmlNode comprobante = documento.SelectSingleNode("/*[local-name()='Comprobante']");
            if (comprobante == null)
                return new ResultadoObtenerComprobante { Mensaje = "El archivo no es un CFDI." };

            DataTable proveedor = ConsultaCompras("select id, clave, nombre, rfc from tblProveedores where id = @p0", idProveedor);
            string rfcEmisor = Atributo(comprobante.SelectSingleNode("*[local-name()='Emisor']"), "Rfc");
            if (proveedor.Rows.Count == 0 || !string.Equals(proveedor.Rows[0]["rfc"].ToString().Trim(), rfcEmisor, StringComparison.OrdinalIgnoreCase))
                return new ResultadoObtenerComprobante { Mensaje = "El RFC del emisor " + rfcEmisor + " no corresponde al proveedor." };

            Compra compra = new Compra
            {
                Proveedor = new ProveedorDTO { Id = idProveedor, Clave = (int)proveedor.Rows[0]["clave"], Nombre = proveedor.Rows[0]["nombre"].ToString() },
                FacturaProveedor = Atributo(comprobante, "Serie") + Atributo(comprobante, "Folio"),
                UUIDs = Atributo(comprobante.SelectSingleNode("*[local-name()='Complemento']/*[local-name()='TimbreFiscalDigital']"), "UUID"),
                TieneXML = true,
                TipoCambio = Importe(comprobante, "TipoCambio") == 0 ? 1 : Importe(comprobante, "TipoCambio"),
                Detalle = new List<CompraDetalle>()
            };
            DateTime fecha;
            if (DateTime.TryParse(Atributo(comprobante, "Fecha"), CultureInfo.InvariantCulture, DateTimeStyles.None, out fecha))
                compra.FechaEmisionProveedor = fecha;

            List<string> faltantes = new List<string>();
            int partida = 0;
            foreach (XmlNode concepto in comprobante.SelectNodes("*[local-name()='Conceptos']/*[local-name()='Concepto']"))
            {
                string clave = Atributo(concepto, "NoIdentificacion");
                DataTable articulo = ConsultaCompras("select top 1 a.id, a.clave, a.nombre from tblArticulosProveedor ap inner join tblArticulos a on a.id = ap.idArticulo where ap.idProveedor = @p0 and ap.clave = @p1", idProveedor, clave);
                if (articulo.Rows.Count == 0)
                    articulo = ConsultaCompras("select top 1 a.id, a.clave, a.nombre from tblArticulos a where a.clave = @p0 and a.baja is null order by case when a.idEmpresa = @p1 and a.idSucursal = @p2 then 0 else 1 end, a.id", clave, idEmpresa, idSucursal);
                if (articulo.Rows.Count == 0)
                {
                    faltantes.Add(clave == "" ? Atributo(concepto, "Descripcion") : clave);
                    continue;
                }
                long idArticulo = Convert.ToInt64(articulo.Rows[0]["id"]);
                decimal costo = Importe(concepto, "ValorUnitario"), importe = Importe(concepto, "Importe"), descuento = Importe(concepto, "Descuento");
                decimal sugerido = costo * (1 + porcPrecioVenta / 100);
                if (xMLPrecioSugeridoLista)
                {
                    DataTable precio = ConsultaCompras("select top 1 m.precio from tblMantenimientoDetalleDeListaDePrecio m inner join tblListaDePrecios l on l.id = m.idListaDePrecio where m.idArticulo = @p0 order by l.clave", idArticulo);
                    if (precio.Rows.Count > 0) sugerido = (decimal)precio.Rows[0][0];
                }
                compra.Detalle.Add(new CompraDetalle
                {
                    Partida = ++partida,
                    Articulo = new ArticuloDTO { Id = idArticulo, Clave = articulo.Rows[0]["clave"].ToString(), Nombre = articulo.Rows[0]["nombre"].ToString() },
                    Descripcion = Atributo(concepto, "Descripcion"),
                    Cantidad1 = Importe(concepto, "Cantidad"),
                    PrecioBase = costo,
                    Costo = costo,
                    ImporteDescuento = descuento,
                    Subtotal = importe - descuento,
                    Total = importe - descuento + Impuestos(concepto, "Traslado") - Impuestos(concepto, "Retencion"),
                    PrecioVentaSugerido = sugerido,
                    FacturaProveedor = compra.FacturaProveedor
                });
            }
            return new ResultadoObtenerComprobante
            {
                Correcto = true,
                Mensaje = faltantes.Count == 0 ? "" : "No se encontraron los articulos: " + string.Join(", ", faltantes),
                Comprobante = compra
            };
        }

        /// <summary>
        /// The costs of the article query screen (Compras/ObtenerCostosCompra): the last purchase's as
        /// ObtenerUltimaCompraPorArticulos reads them, the stock of the inventory account in every company and branch and
        /// the average cost in the one asked (the latest costing row of each, tblArticuloCosteo), and the price of the
        /// first price list (by key) with its date of change.
        /// </summary>
        public CompraCosto ObtenerCostosCompra(int idEmpresa, int idSucursal, long idArticulo, int idCuentaInv, int idEmpresaSesion, int idSucursalSesion, bool consultaPorArticulo)
        {
            CompraCosto costos = ObtenerUltimaCompraPorArticulos(idEmpresaSesion, idSucursalSesion, idArticulo, idEmpresa, idSucursal, consultaPorArticulo);
            DataTable ultimos = ConsultaCompras("select c.idEmpresa, c.idSucursal, c.existencia, c.costoPromedioPonderado from tblArticuloCosteo c where c.idArticuloServicio = @p0 and c.idCuentaInventario = @p1 " +
                                                "and c.fechaCancelado is null and c.id = (select max(u.id) from tblArticuloCosteo u where u.idArticuloServicio = c.idArticuloServicio " +
                                                "and u.idCuentaInventario = c.idCuentaInventario and u.idEmpresa = c.idEmpresa and u.idSucursal = c.idSucursal and u.fechaCancelado is null)", idArticulo, idCuentaInv);
            foreach (DataRow r in ultimos.Rows)
            {
                costos.ExistenciaGlobal += (decimal)r["existencia"];
                if (Convert.ToInt32(r["idEmpresa"]) == idEmpresa && Convert.ToInt32(r["idSucursal"]) == idSucursal)
                    costos.CostoPromedio = (decimal)r["costoPromedioPonderado"];
            }
            DataTable precio = ConsultaCompras("select top 1 m.precio, m.fechaModificacion from tblMantenimientoDetalleDeListaDePrecio m inner join tblListaDePrecios l on l.id = m.idListaDePrecio where m.idArticulo = @p0 order by l.clave", idArticulo);
            if (precio.Rows.Count > 0)
            {
                costos.PrecioPublico = (decimal)precio.Rows[0][0];
                if (precio.Rows[0][1] is DateTime) costos.FechaCambio = (DateTime)precio.Rows[0][1];
            }
            return costos;
        }
    }
}
