using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web.Mvc;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.ActionFilters;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core;

namespace SuperADMINISTRADOR.Web.Controllers
{
    /// <summary>
    /// #27 (n27): the price change screen (015 Compras/CambioDePrecios), the purchase's "price for the list" popup and
    /// the supplier's cost list maintenance (015 Compras/ListasCostos/MantenimientoListaDeCostoProveedor).
    /// </summary>
    public partial class ComprasController
    {
        private static IServiciosMantenimientoDetalleDeListaDePrecio ServiciosDetalleListaPrecio()
        {
            return (IServiciosMantenimientoDetalleDeListaDePrecio)ContextRegistry.GetContext().GetObject("ServiciosMantenimientoDetalleDeListaDePrecio");
        }

        private static IServiciosMantenimientoDetalleDeListaDeCosto ServiciosDetalleListaCosto()
        {
            return (IServiciosMantenimientoDetalleDeListaDeCosto)ContextRegistry.GetContext().GetObject("ServiciosMantenimientoDetalleDeListaDeCosto");
        }

        private static T DesdeJsonPantalla<T>(string json)
        {
            return (T)JsonManager.ConvertJsonToObject(typeof(T), json.Replace("_Ampersam", "&").Replace("_Porcent_", "%"));
        }

        /// <summary>
        /// Every price list by key; the screen makes a check box for each and numbers the grid's slots by this order
        /// (bare JSON of the lists).
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerListaDePrecio()
        {
            IServiciosListaDePrecio servicio = (IServiciosListaDePrecio)ContextRegistry.GetContext().GetObject("ServiciosListaDePrecio");
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(servicio.FindAll().OrderBy(l => l.Clave).ToList()));
        }

        /// <summary>
        /// The articles of the selected lists with their cost, divisor and lock in the slot of each list (Listas: the
        /// screen's lists, JSON), filtered by the screen's where and the description's like / not like (bare JSON).
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerListaArticulosPrecios(string where, string descripcionLike, int tabActivo, string listasSeleccionadas, string Listas, string descripcionNotLike)
        {
            try
            {
                where = string.IsNullOrWhiteSpace(where) ? " where 1 = 1 " : where;
                if (!string.IsNullOrEmpty(descripcionLike))
                    where += " and a.nombre like '%" + descripcionLike.Replace("'", "''") + "%' ";
                if (!string.IsNullOrEmpty(descripcionNotLike))
                    where += " and a.nombre not like '%" + descripcionNotLike.Replace("'", "''") + "%' ";
                IServiciosArticuloServicio servicio = (IServiciosArticuloServicio)ContextRegistry.GetContext().GetObject("ServiciosArticuloServicio");
                List<CambioDePrecio> articulos = servicio.ObtenerListaArticulosPrecios(where, DesdeJsonPantalla<ListaDeListaDePrecio>(Listas), listasSeleccionadas);
                return new JsonDataResult(JsonManager.ConvertObjectToJSON(articulos));
            }
            catch (Exception ex)
            {
                return RespuestaError(ex);
            }
        }

        /// <summary>
        /// Saves the price change grid (Detalles) into the selected lists, or into idListaCopia when the screen copies
        /// its one selected list.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarCambioDePrecio(string Detalles, string Listas, string ListasSeleccionadas, int idListaCopia = 0)
        {
            try
            {
                ServiciosDetalleListaPrecio().GuardarCambioDePrecio(DesdeJsonPantalla<List<CambioDePrecio>>(Detalles), DesdeJsonPantalla<List<ListaDePrecio>>(Listas),
                                                                   ListasSeleccionadas, idListaCopia);
                return new JsonDataResult("{success:true, message:''}");
            }
            catch (Exception ex)
            {
                return RespuestaError(ex);
            }
        }

        /// <summary>
        /// Removes the article from the selected price lists (the grid's delete icon).
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult EliminarDetalleCambioDePrecioSL(long idArticulo, string listasSeleccionadas)
        {
            try
            {
                ServiciosDetalleListaPrecio().EliminarDetalleCambioDePrecioSL(idArticulo, listasSeleccionadas);
                return new JsonDataResult("{success:true, message:''}");
            }
            catch (Exception ex)
            {
                return RespuestaError(ex);
            }
        }

        /// <summary>
        /// The purchase capture's popup when a cost went up: the article's replacement cost and its new price in the
        /// list the purchase settings name (listaPrecio, the list's id).
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult CambioPrecioListaDirectoEnCompra(decimal CostoRep, decimal PrecioLista, int listaPrecio, long idArticulo)
        {
            try
            {
                ServiciosDetalleListaPrecio().CambioPrecioListaDirectoEnCompra(CostoRep, PrecioLista, listaPrecio, idArticulo);
                return new JsonDataResult("{success:true, message:''}");
            }
            catch (Exception ex)
            {
                return RespuestaError(ex);
            }
        }

        /// <summary>
        /// Loads the uploaded cost file (Session["file"], comma separated with a heading line) through the cost lists'
        /// load; message holds the "supplier,article|" pairs not found, which the screen offers to add.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult CargarListasDeCosto()
        {
            PostedFile archivo = (PostedFile)Session["file"];
            if (archivo == null)
                return new JsonDataResult("{success:false,message:'No selecciono Archivo' }");
            try
            {
                string mensaje;
                using (StreamReader lector = new StreamReader(((FileStream)archivo.FileFisic).Name))
                    mensaje = ServiciosDetalleListaCosto().CargarListasDePrecio(lector);
                return new JsonDataResult("{success:true,message:'" + mensaje.Replace("'", "") + "' }");
            }
            catch (Exception ex)
            {
                return RespuestaError(ex);
            }
            finally
            {
                archivo.Dispose();
            }
        }

        /// <summary>
        /// Deletes all the supplier's costs in its cost list (the screen's "delete all").
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult EliminarDetallesListaCostoProveedor(int idEmpresa, int idSucursal, int claveProveedor, int claveListaDeCosto)
        {
            try
            {
                int borrados = ServiciosDetalleListaCosto().EliminarDetallesListaCostoProveedor(idEmpresa, idSucursal, claveProveedor, claveListaDeCosto);
                return new JsonDataResult("{success:true, message:'" + borrados + "'}");
            }
            catch (Exception ex)
            {
                return RespuestaError(ex);
            }
        }

        /// <summary>
        /// Deletes the articles shown (ids) from the cost list idListaDeCosto (the list's key, as the screen's box holds it).
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult EliminarlosDetallesMantenimientoListaCostoSL(string ids, int idListaDeCosto)
        {
            try
            {
                int borrados = ServiciosDetalleListaCosto().EliminarlosDetallesMantenimientoListaCostoSL(ids, idListaDeCosto);
                return new JsonDataResult("{success:true, message:'" + borrados + "'}");
            }
            catch (Exception ex)
            {
                return RespuestaError(ex);
            }
        }

        /// <summary>
        /// The articles' level structure (tipo 1) for the net purchases report's line filters (015 Ventas/VentasNetas
        /// with Tipo 2), as Ventas/CargarLineasSL answers it.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult CargarLineasSL(int tipo = 1)
        {
            IServiciosEstructuraNivel servicio = (IServiciosEstructuraNivel)ContextRegistry.GetContext().GetObject("ServiciosEstructuraNivel");
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(servicio.BuscarEstructuraPorTipo(tipo), string.Empty));
        }

        /// <summary>
        /// The purchases with lines of the article (identified cost) not yet used, for the sale's identified cost popup
        /// (bare JSON of ListaCompraArticuloCostoIdentificado).
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerComprasConArticulosCostoIdentificado(int idEmpresa, int idSucursal, int idArticulo)
        {
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(ServiciosCompra().ObtenerComprasConArticulosCostoIdentificado(idEmpresa, idSucursal, idArticulo), ""));
        }

        /// <summary>
        /// The supplier's invoice by folio (015 PopupBuscarFacturaProveedor): "UUID|date|total|series", empty UUID when
        /// no received CFDI of that issuer and receiver has the folio.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerDatosFacturaProveedor(string folio, string rfcEmisor, string rfcReceptor, int tipo = 1)
        {
            return Content(ServiciosCompra().ObtenerDatosFacturaProveedor(folio, rfcEmisor, rfcReceptor));
        }

        /// <summary>
        /// The supplier's invoice by UUID: "UUID|date|total|series|folio|purchases other than idCompra that have it".
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerDatosFacturaProveedorPorUUID(string Uuid, string rfcEmisor, string rfcReceptor, long idCompra = 0)
        {
            return Content(ServiciosCompra().ObtenerDatosFacturaProveedorPorUUID(Uuid, rfcEmisor, rfcReceptor, idCompra));
        }

        /// <summary>
        /// The received CFDI assigned to the purchase (bare JSON of the vouchers).
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerXMLsCompra(long idCompra, int tipo = 1)
        {
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(ServiciosCompra().ObtenerXMLsCompra(idCompra, tipo)));
        }

        /// <summary>
        /// The supplier's CFDI XML uploaded by the purchase capture (Session["file"]) as the purchase it gives (bare JSON
        /// of ResultadoObtenerComprobante: Correcto, Mensaje, Comprobante).
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult CargarXMLCompra(int idProveedor, int idEmpresa, int idSucursal, decimal porcPrecioVenta = 0, bool xMLPrecioSugeridoLista = false,
                                            string claveProveedor = "", string claveEmpresa = "", string claveSucursal = "")
        {
            PostedFile archivo = (PostedFile)Session["file"];
            ResultadoObtenerComprobante resultado;
            if (archivo == null)
                resultado = new ResultadoObtenerComprobante { Mensaje = "No selecciono Archivo" };
            else
            {
                try
                {
                    archivo.FileFisic.Position = 0;
                    resultado = ServiciosCompra().CargarXMLCompra(archivo.FileFisic, idProveedor, idEmpresa, idSucursal, porcPrecioVenta, xMLPrecioSugeridoLista);
                }
                catch (Exception ex)
                {
                    return RespuestaError(ex);
                }
                finally
                {
                    archivo.Dispose();
                }
            }
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(resultado));
        }

        private static IServiciosSerieFolioComprobanteCompra ServiciosSeriesCompra()
        {
            return (IServiciosSerieFolioComprobanteCompra)ContextRegistry.GetContext().GetObject("ServiciosSerieFolioComprobanteCompra");
        }

        /// <summary>
        /// The purchase series' print "Serie y Nombre" (parametrosSL: title, kind of print, order, second order 1
        /// company-branch / 2 none, filter), which the screen opens in the report viewer (rptSeriesFolioCompra).
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarParametrosSeriesFoliosComprasSL(string[] parametrosSL)
        {
            return ParametrosHistorico("rptSeriesFolioCompra", parametrosSL[0],
                                       ServiciosSeriesCompra().ObtenerSeriesParaImprimir(parametrosSL[4], int.Parse(parametrosSL[3])));
        }

        /// <summary>
        /// The purchase series' complete print (rptSeriesFoliosCompraCompleto), with the same parameters.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarParametrosSeriesFoliosComprasCompletoSL(string[] parametrosSL)
        {
            return ParametrosHistorico("rptSeriesFoliosCompraCompleto", parametrosSL[0],
                                       ServiciosSeriesCompra().ObtenerSeriesParaImprimirCompleto(parametrosSL[4], int.Parse(parametrosSL[3])).DefaultView);
        }

        /// <summary>
        /// The article query's switches, "|" separated, from the company and branch's settings (ObtenerDiversos): price
        /// with discount columns, last purchase cost prorated, replacement cost from the price list
        /// (DiversosUsarCostoReposicionListaPrecio), the stock account (DiversosCuentaInventarioExistenciaConsultaporArticulos),
        /// the widths of the stock grid's columns 1, 2 and 0, and the global cost; absent ones are false / 0.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerConfiguracionesConsultaArticuloSL(int iEmpresa, int iSucursal)
        {
            System.Collections.Hashtable conf = ((IServiciosBaseDatos)ContextRegistry.GetContext().GetObject("ServiciosBaseDatos")).ObtenerDiversos(iEmpresa, iSucursal);
            Func<string, string, string> valor = (nombre, omision) => conf[nombre] == null || conf[nombre].ToString() == "" ? omision : conf[nombre].ToString();
            string[] valores =
            {
                valor("DiversosConsultaArticuloMostrarPrecioConDescuento", "False"), valor("DiversosConsultaArticuloCostoUltCompProrrateado", "False"),
                valor("DiversosUsarCostoReposicionListaPrecio", "False"), valor("DiversosCuentaInventarioExistenciaConsultaporArticulos", "0"),
                valor("DiversosConsultaArticuloAnchoColumnaAlmacen", "0"), valor("DiversosConsultaArticuloAnchoColumnaExistencia", "0"),
                valor("DiversosConsultaArticuloAnchoColumnaEmpresa", "0"), valor("DiversosConsultaArticuloCostoGlobal", "False")
            };
            return new JsonDataResult("{success:true, message:'" + string.Join("|", valores).Replace("'", "") + "'}");
        }

        /// <summary>
        /// The article query's costs (base64 JSON of CompraCosto in message).
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerCostosCompra(int idEmpresa, int idSucursal, long idArticulo, string claveArticulo, int idCuentaInv, int idEmpresaSesion, int idSucursalSesion, bool consultaPorArticulo = false)
        {
            try
            {
                CompraCosto costos = ServiciosCompra().ObtenerCostosCompra(idEmpresa, idSucursal, idArticulo, idCuentaInv, idEmpresaSesion, idSucursalSesion, consultaPorArticulo);
                return new JsonDataResult("{success:true, message:'" + VelleLio.Base.Security.EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(costos)) + "'}");
            }
            catch (Exception ex)
            {
                return RespuestaError(ex);
            }
        }

        /// <summary>
        /// The price policies' verifier (015 VerificadorPoliticasPrecio; parametrosSL: title, order, filter, content 1
        /// detail / 2 offered and costs, the five line filters and their count, price list keys, companies, branches,
        /// inventory account, policy state and period state: 1 active, 2 not active, 3 all), which the screen opens in
        /// the report viewer (rptProductosDeOferta, rptProductosDeOfertaCosto).
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerArticulosOfertados(string[] parametrosSL)
        {
            string where = parametrosSL[2];
            string[] estados = { "", " and pd.activo = 1 ", " and pd.activo = 0 ", "" };
            where += estados[int.Parse(parametrosSL[14])] + estados[int.Parse(parametrosSL[15])].Replace("pd.", "pdd.");
            IServiciosMantenimientoDetalleDeListaDePrecio servicio = ServiciosDetalleListaPrecio();
            if (parametrosSL[3] == "2")
                return ParametrosHistorico("rptProductosDeOfertaCosto", parametrosSL[0],
                                           servicio.ObtenerArticulosOfertadosCosto(where, parametrosSL[1], parametrosSL[10], parametrosSL[11], parametrosSL[12], parametrosSL[13]));
            return ParametrosHistorico("rptProductosDeOferta", parametrosSL[0], servicio.ObtenerArticulosOfertados(where, parametrosSL[1], parametrosSL[10]));
        }
    }
}
