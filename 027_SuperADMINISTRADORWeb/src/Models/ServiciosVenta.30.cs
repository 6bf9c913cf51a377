/*
 * Builds and saves an automatic credit note against an existing sale, as one method of the partial
 * sales-services class. It resolves its collaborating services from the Spring application
 * context, reads the company and branch credit-note configuration and the original sale, and takes
 * the note amount from the authorized credit-note query for that sale. That amount is split into
 * base and VAT using the credit-note article's tax setup, then one detail line, one payment and
 * one affected-sale reference are assembled through ParametrizarVenta. The note is saved, and the
 * original sale is flagged so a later call returns null instead of producing a second note.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using VelleLio.Base.View;
using VelleLio.Base.Excepciones;
using VelleLio.Base.Data;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using Spring.Context;
using Spring.Context.Support;
using Spring.Objects.Factory;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosVenta : ServiciosBarraBotones<Venta, long>, IServiciosVenta, IGenericServices<Venta, long>
    {
        /// <summary>
        /// Returns null when the sale is already flagged, when no authorized credit-note row
        /// exists, or when no credit-note article key is configured. It throws when the
        /// configuration or the series and folio data is missing. idUsoCfdi and idTipoRelacionSat
        /// are catalog ids whose SAT clave is looked up before saving.
        /// </summary>
        public Venta GenerarNotaCreditoAutomatica(int idEmpresa, int idSucursal, long idVenta, string comentarioGlobal = "", int idUsoCfdi = 0, int idTipoRelacionSat = 0)
        {
            // Services are fetched by object name on every call, so each name must match a
            // configured object, and the cast throws InvalidCastException if that object does not
            // implement the interface.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosCliente clientesServices = (IServiciosCliente)ctx.GetObject("ServiciosCliente");
            IServiciosConfiguracionNotaCreditoAutomatica configuracionNotaCreditoServices = (IServiciosConfiguracionNotaCreditoAutomatica)ctx.GetObject("ServiciosConfiguracionNotaCreditoAutomatica");
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IServiciosTipoComprobanteVenta serviciosTipoCompVenta = (IServiciosTipoComprobanteVenta)ctx.GetObject("ServiciosTipoComprobanteVenta");
            IServiciosSerieFolioDocumento serviciosSerieFolio = (IServiciosSerieFolioDocumento)ctx.GetObject("ServiciosSerieFolioDocumento");
            IServiciosArticuloServicio serviciosArts = (IServiciosArticuloServicio)ctx.GetObject("ServiciosArticuloServicio");
            IServiciosArticuloImpuestoAplicable serviciosArtImp = (IServiciosArticuloImpuestoAplicable)ctx.GetObject("ServiciosArticuloImpuestoAplicable");
            IServiciosImpuestoVentaCompra serviciosImpuestos = (IServiciosImpuestoVentaCompra)ctx.GetObject("ServiciosImpuestoVentaCompra");
            // The configuration supplies IdTipoComprobante, Serie and IdCuentaCXC used further
            // down, so a missing configuration aborts before anything is read or written.
            var configNota = configuracionNotaCreditoServices.ObtenerConfiguracion(idEmpresa, idSucursal);
            if (configNota == null) { throw new Exception("No se ha definido la configuración de la Serie de Notas de Crédito"); }
            var venta = ObtenerVentaPorId(idVenta, sm.cadenaConexion);
            // The final UPDATE of this method sets this flag, so once a note has been saved for a
            // sale, later calls for the same sale stop here.
            if (venta.NotaCreditoAutorizadaGenerada) { return null; }
            // Both date bounds are the sale's emission date and the sale id is passed too,
            // narrowing the result to this sale. FechaEmision.Value throws if the sale has no
            // emission date.
            var dtRes = serviciosBaseDatos.ObtenerNotasCreditoAutorizadas(venta.Empresa.Id, venta.Sucursal.Id, venta.FechaEmision.Value, venta.FechaEmision.Value, sm.cadenaConexion, venta.Id);
            if (dtRes == null) { return null; }
            if (dtRes.Rows.Count == 0) { return null; }
            // Only the first row is used, and the amount is taken from column index 7. The
            // unboxing cast requires that column to hold a decimal.
            decimal Importe = (decimal)dtRes.Rows[0][7];
            // This transaction is reused for the settings reads below and for the final flag
            // update.
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            var nvaVenta = new Venta();
            var rsDiversos = serviciosBaseDatos.ObtenerDiversos(idEmpresa, idSucursal, "UtilizaListadePrecio", transaction);
            bool utilizaListaprecio = false;
            // The setting is parsed with Convert.ToBoolean, so it must read "True" or "False" in
            // any letter case. Other text throws FormatException.
            if (rsDiversos != null) { if (Convert.ToBoolean(rsDiversos.ToString())) { utilizaListaprecio = true; } }

            var objVentaNotaCredito = serviciosBaseDatos.ObtenerDiversos(venta.Empresa.Id, venta.Sucursal.Id, "DiversosVentasNoNotasCreditoArticulo", transaction);
            string claveArt = "";
            if (objVentaNotaCredito != null) { claveArt = objVentaNotaCredito.ToString(); }
            // Without a configured credit-note article there is nothing to bill, so no note is
            // created.
            if (string.IsNullOrEmpty(claveArt)) { return null; }
            var artNC = serviciosArts.BuscarArticuloPorEmpresaSucursal(claveArt, venta.Empresa.Id, venta.Sucursal.Id, false, false, "");
            // Two blank "Otro" entries are sent to ParametrizarVenta through
            // ConvertirVentaOtroEnArray.
            nvaVenta.Otros = new List<VentaOtro>(){
                new VentaOtro(){ Etiqueta = "Otro 1", Tipo = 1, Valor = ""},
                new VentaOtro(){ Etiqueta = "Otro 2", Tipo = 1, Valor = ""}
            };
            ArticuloImpuestoAplicable artImpAp = null;
            decimal vsubtotal = 0, vIVA = 0;
            // The price-list tax is used only when price lists are enabled and the article has a
            // price-list tax id. Otherwise the article's tax in effect right now is loaded.
            if (utilizaListaprecio && artNC.ImpuestoLista.Id > 0)
            {
                artImpAp = serviciosArtImp.FindById(artNC.ImpuestoLista.Id);
            }
            else
            {
                artImpAp = serviciosArts.ObtenerArticuloImpuestoAplicable(artNC.Id, DateTime.Now);
            }
            if (artImpAp != null)
            {
                // VAT is split out only when it is included in the price. Example: Importe 116 at
                // Tasa 16 gives 116 / 1.16 = 100.00 as the base and 116 − 100 = 16.00 as VAT. In
                // every other case both values stay 0.
                if (artImpAp.IVATrasladado != null && artImpAp.IVATrasladadoIncluidoPrecio)
                {
                    vsubtotal = (Math.Round((Importe / (1 + ((artImpAp.IVATrasladado.Tasa) / 100))), 2));
                    vIVA = (Math.Round((Importe - vsubtotal), 2));
                }
            }
            var nvoDetalle = new VentaDetalle();
            
            nvoDetalle.Id = 0;
            nvoDetalle.Venta = null;
            // The detail carries a DTO that copies only these article fields, not the full article
            // entity.
            nvoDetalle.Articulo = new ArticuloDTO()
            {
                Id = artNC.Id,
                Categoria = artNC.Categoria,
                ClaseArticulo = artNC.ClaseArticulo,
                Clave = artNC.Clave,
                CuentaSAInventario = artNC.CuentaSAInventario,
                CuentaVenta = artNC.CuentaVenta,
                Empresa = artNC.Empresa,
                Sucursal = artNC.Sucursal,
                TipoArticulo = artNC.TipoArticulo,
                UnidadMedidaUno = artNC.UnidadMedidaUno,
                Nombre = artNC.Nombre,
                NombreCorto = artNC.NombreCorto
            };
            nvoDetalle.Descripcion = artNC.Nombre;
            nvoDetalle.CodigoBarra = artNC.Clave;
            nvoDetalle.UnidadMedida1 = new UnidadMedida() { Id = artNC.UnidadMedidaUno.Id };
            nvoDetalle.UnidadMedida1Nombre = artNC.UnidadMedidaUno.Nombre;
                        
            nvoDetalle.SubTotalCompleto = Math.Round(vsubtotal, 2);
            nvoDetalle.PrecioBase = Math.Round(vsubtotal, 2);
            nvoDetalle.Total = vsubtotal + vIVA;

            nvoDetalle.DescuentoUnidadMedida1 = 0;
            nvoDetalle.DescuentoGlobalProrrateado = 0;
            nvoDetalle.Subtotal = vsubtotal;

            nvoDetalle.Impuestos = new List<VentaImpuesto>();
            // The line always gets exactly one tax entry with IdImpuesto 1. When the article has
            // no VAT, it falls back to ImpuestoTipo Id 1, ImpuestoId 0 and an empty name.
            nvoDetalle.Impuestos.Add(new VentaImpuesto()
            {
                Base = nvoDetalle.Subtotal,
                IdImpuesto = 1,
                Importe = vIVA,
                Impuesto = artImpAp.IVATrasladado != null ? serviciosImpuestos.FindById(artImpAp.IVATrasladado.Id).ImpuestoTipo : new ImpuestoTipo() { Id = 1 },
                ImpuestoId = (artImpAp.IVATrasladado != null ? artImpAp.IVATrasladado.Id : 0),
                IncluidoEnPrecio = false,
                NombreImpuesto = artImpAp.IVATrasladado != null ? artImpAp.IVATrasladado.Nombre : "",
                Tasa = nvoDetalle.TipoIvaTrasladado == "T" ? 0 : artImpAp.IVATrasladado.Tasa,
                Tipo = "G",
                Detalle = nvoDetalle
            });
            nvoDetalle.Cantidad1 = Convert.ToDecimal(1);
            nvoDetalle.DescuentoUnidadMedida1 = Convert.ToDecimal(0);
            // Total is overwritten with the authorized amount. When the split ran and Importe has
            // two decimals, this equals base plus VAT. When the split did not run, the base and
            // VAT stay 0 while Total still carries the full amount.
            nvoDetalle.Total = Importe;

            nvaVenta.Detalle = new List<VentaDetalle>() { nvoDetalle };

            var ventaPagos = new List<VentaPago>();

            IList<VentaAfecta> pVentasAfectadas = new List<VentaAfecta>();
            // The original sale is referenced by series and folio for the full amount. It is
            // converted to the array form ParametrizarVenta expects.
            pVentasAfectadas.Add(new VentaAfecta { Serie = venta.Serie, Folio = venta.Folio, Importe = Importe });

            // A single payment for the full amount uses the customer's payment form and method and
            // is due today.
            ventaPagos.Add(new VentaPago() { Condicion = new FormaPago() { Id = venta.Cliente.FormaPago.Id }, Importe = Importe, Metodo = new MetodoPago() { Id = venta.Cliente.MetodoPago.Id }, Vencimiento = DateTime.Today });

            // The series and folio record is looked up with the configured comprobante type and
            // series. Its ImprimirPagare and ImprimirObservaciones flags are passed on to the new
            // document.
            var serieFolioAsignar = serviciosSerieFolio.ObtenerSerieFolioDocumentoImpresion(idEmpresa, idSucursal, configNota.IdTipoComprobante, configNota.Serie);
            if (serieFolioAsignar == null)
            {
                throw new VelleLioException("No se encontró información de Series y Folios.");
            }

            string cadenaIds = "";
            int idAuxiliar1 = 0;
            int idAuxiliar2 = 0;
            int idAuxiliar3 = 0;
            // The note reuses the original sale's sales account, while the receivables account
            // comes from the configuration.
            int idCuentaVenta = venta.CuentaVenta.Id;
            Array[] ventasAfectadas = ConvertirVentaAfectaEnArray(pVentasAfectadas);
            int idCuentaCxc = configNota.IdCuentaCXC;

            // ParametrizarVenta takes its arguments by position, so inserting, removing or
            // reordering any value silently shifts the meaning of every value after it. The folio
            // comes from ObtenerFolioFacturaGeneral for the configured type and series. The date
            // is today's short date and the time is formatted as 12-hour "hh:mm:ss".
            nvaVenta = ParametrizarVenta(0L, venta.Cliente.Id, venta.ConductoEntrega != null ? venta.ConductoEntrega.Id : 0, 0, 0m, 0L, "",
                configNota.IdTipoComprobante,
                idEmpresa, null, ObtenerFolioFacturaGeneral(idEmpresa, idSucursal, configNota.IdTipoComprobante, configNota.Serie, false),
                venta.Moneda.Id,
                configNota.Serie,
                idSucursal, "", 0m,
                venta.TipoEntrega != null ? venta.TipoEntrega.Id : 0,
                Convert.ToInt32(sm.idUsuario), null, DateTime.Now.ToShortDateString(), DateTime.Now.ToString("hh:mm:ss"),
                ConvertirVentaPagoEnArray(ventaPagos),
                ConvertirVentaDetalleEnArray(nvaVenta.Detalle),
                ConvertirVentaOtroEnArray(nvaVenta.Otros),
                serieFolioAsignar.ImprimirPagare,
                serieFolioAsignar.ImprimirObservaciones, false, "", null, "", null, "", 0, "", null,
                null,
                venta.TipoPago,
                0m,
                new Array[10],
                0,
                venta.Vendedor != null ? venta.Vendedor.Id : 0,
                venta.Trabajador != null ? venta.Trabajador.Id : 0,
                0, 1, 0, "",
                null, 0, null, "", "", 0, 0, 0, "", "", "",
                0m, 0m, 0m, 0m, 0m,
                "", 0L,
                cadenaIds, idAuxiliar1, false, true, false, 0, 0, 0m, "", false, idAuxiliar2, idAuxiliar3, 0m, 0m, idCuentaVenta, "", "", 0L, idCuentaCxc,
                0, 0, "",
                ventasAfectadas,
                true, "", 0, "", "", true, "", "", false, "", 0m, 0m, 0, false, false, 0, 0,
                "", "", "", "", "", 0, "", null, "", "", "", 0, "", 1, 0, 0, 0, "", 0L,
                false, false, false, false, "", true, 0, 0, 0, true, 0, 0, "", "", 0, 0, true, "", 0, 0, false, 0L, "",
                false, 0, false, 0, false, 0, 0m, 0, 0, false, false, "", 0L, 0, "", "", "", "", 0, 0, 0, "",
                0, 0, 0, "", false, false, "", false, "", "", 0, null, false, "", 0m, 0m, 0, "", "", null, 0,
                false, "", false, 0m, "", "", false, false, false, "", "", "", "", 0L, false, "", 1, 0, "", 0, "", "",
                false, false, 0m, 0, "");

            var nuevaVenta = nvaVenta;
            // Each SAT clave is read by id from its catalog table, and ToString is called on the
            // result. The id passed in, including the default 0, must therefore match a catalog
            // row.
            nuevaVenta.UsoCfdi = new c_UsoCFDI { Id = idUsoCfdi, Clave = serviciosBaseDatos.ExecuteScalar(sm.cadenaConexion, "select clave from tblc_UsoCFDI with(nolock) where id = " + idUsoCfdi).ToString() };
            nvaVenta.TipoRelacionSAT = new c_TipoRelacion { Id = idTipoRelacionSat, Clave = serviciosBaseDatos.ExecuteScalar(sm.cadenaConexion, "select clave from tblc_TipoRelacion with(nolock) where id = " + idTipoRelacionSat).ToString() };
            // Series and folio of the original sale are recorded as the document this note
            // affects.
            nvaVenta.AfectaSerie = venta.Serie;
            nvaVenta.AfectaFolio = venta.Folio;
            foreach (var det in nvaVenta.Detalle)
            {
                // Lines without a pre-discount price take the base price, so that field is never
                // left at zero.
                if (det.PrecioBaseAntesDescuento == 0)
                {
                    det.PrecioBaseAntesDescuento = det.PrecioBase;
                }
            }
            // The caller's comment is appended to whatever text ParametrizarVenta already set.
            nvaVenta.TextoComentario += comentarioGlobal;
            nvaVenta.EsVistaPrevia = false;
            nvaVenta.EsVentaGlobal = false;
            nvaVenta.TipoNotaCredito = 1;
            // Save receives positional flags whose meaning is defined by Save itself. They must
            // stay in this order.
            var ventaResultado = Save(nvaVenta, false, null, false, true, true, false);
            // The flag update runs only after Save returns, on the transaction obtained earlier. A
            // Save that throws therefore leaves the original sale unflagged, and it can be
            // retried.
            string sqlU = "UPDATE tblDocumentosVentasEmitidos with(rowlock) SET NotaCreditoAutorizadaGenerada = 1 WHERE Id = " + venta.Id;
            serviciosBaseDatos.ExecuteNonQuery(sqlU, transaction);
            return ventaResultado;
        }
    }
}
