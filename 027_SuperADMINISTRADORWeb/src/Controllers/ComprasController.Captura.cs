using System;
using System.Collections.Generic;
using System.Web.Mvc;
using log4net;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Data;
using VelleLio.Base.Excepciones;
using VelleLio.Base.Security;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Controllers
{
    /// <summary>
    /// The purchase capture (015 Compras/EmitirComprobantesCompras): save, find, print and cancel a purchase document
    /// and the series the user's profile allows, as the screen calls them.
    /// </summary>
    public partial class ComprasController
    {
        private static IServiciosCompra ServiciosCompra()
        {
            return (IServiciosCompra)ContextRegistry.GetContext().GetObject("ServiciosCompra");
        }

        private JsonDataResult RespuestaError(Exception ex)
        {
            LogManager.GetLogger(GetType()).Error(ex);
            NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
            VelleLioException error = ex as VelleLioException;
            return new JsonDataResult("{success:false, message:'" + ex.Message.Replace("'", "") + "', NumError:" + (error == null ? 0 : error.NumeroError) + "}");
        }

        /// <summary>
        /// Saves the captured document (compraEnt, base64 JSON of the screen's Compra) as ServiciosCompra.ParametrizarCompra
        /// prepares it, dated strFechaEmision (dd/MM/yyyy) and the supplier's invoice strfechaFacturaProveedor
        /// (yyyy-MM-dd); answers its folio in message, which the screen then looks up.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarCompraSL(string strUsuarioElaboraContrasena = "", string strUsuarioAutorizaContrasena = "", string compraOriginal = "",
            string compraEnt = "", string strFechaEmision = "", string strfechaFacturaProveedor = "")
        {
            try
            {
                IServiciosCompra servicio = ServiciosCompra();
                Compra compra = servicio.ParametrizarCompra(strUsuarioElaboraContrasena, strUsuarioAutorizaContrasena, EncryptionHelper.Base64Decode(compraEnt));
                if (!string.IsNullOrEmpty(strFechaEmision))
                    compra.FechaEmision = Convert.ToDateTime(strFechaEmision);
                if (!string.IsNullOrEmpty(strfechaFacturaProveedor))
                    compra.FechaEmisionProveedor = DateTime.ParseExact(strfechaFacturaProveedor, "yyyy-MM-dd", null);
                compra = compra.Id > 0 ? servicio.Update(compra) : servicio.Save(compra);
                return new JsonDataResult("{success:true, message:'" + compra.Folio + "'}");
            }
            catch (Exception ex)
            {
                return RespuestaError(ex);
            }
        }

        /// <summary>
        /// A purchase document by its id, or by company, branch, kind, series and folio; the screen reads the bare JSON
        /// of the Compra, and an empty body as "not found".
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarCompraPorParametros(int empresa = 0, int sucursal = 0, int comprobante = 0, string serie = "", long folio = 0,
            bool consulta = true, bool obtenerPrecioListaAct = false, bool primero = false, bool ultimo = false, long idCompra = 0)
        {
            IServiciosCompra servicio = ServiciosCompra();
            Compra compra = idCompra > 0 ? servicio.FindById(idCompra) : servicio.BuscarCompraPorEmpresaSucursal(empresa, sucursal, comprobante, serie, folio);
            return new JsonDataResult(compra == null ? "" : JsonManager.ConvertObjectToJSON(compra, string.Empty));
        }

        /// <summary>
        /// Prints the purchase document as BuscarCompraPorEmpresaSucursalSQL reads it, with its lines' units and taxes
        /// (ServiciosCompra.ImprimirDocumentoCompra); message holds the file's path without
        /// its ".pdf", which the screen opens.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ImprimirCompra(long idCompra, bool esEnviarCorreo = false, string compraCadena = "", bool cargosExtrasSubtotales = false,
            string imprimirComoInventario = "true", bool noManejaCosto = false, int idEmpresa = 0, int idSucursal = 0, int idtipoComp = 0,
            string serieComp = "", long folioComp = 0, bool esAvisoPago = false, string fechaAviso = "", bool esVistaPrevia = false)
        {
            try
            {
                IServiciosCompra servicio = ServiciosCompra();
                Compra compra = servicio.BuscarCompraPorEmpresaSucursalSQL(idEmpresa, idSucursal, idtipoComp, serieComp, folioComp, idCompra, true);
                string ruta = servicio.ImprimirDocumentoCompra(compra, false, false, true, false, "", esEnviarCorreo, cargosExtrasSubtotales,
                    imprimirComoInventario == "true", noManejaCosto, esAvisoPago, fechaAviso);
                if (ruta.EndsWith(".pdf"))
                    ruta = ruta.Substring(0, ruta.Length - 4);
                return new JsonDataResult("{success:true, message:'" + ruta.Replace("'", "") + "'}");
            }
            catch (Exception ex)
            {
                return RespuestaError(ex);
            }
        }

        /// <summary>
        /// Cancels the purchase document on fechaCancelacion (ServiciosCompra.CancelarCompra: its reversal, payables and
        /// inventory).
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult CancelarCompra(long idCompra, string fechaCancelacion, bool esCancelarCero = false, int idUsuarioAutoriza = 0,
            string UsuarioAutorizaContrasena = "", int idEmpresa = 0, int idSucursal = 0, string compraOriginal = "",
            string strObservacionesCancelacion = "", int idProveedor = 0, string facturaProveedor = "")
        {
            try
            {
                ServiciosCompra().CancelarCompra(idCompra, fechaCancelacion, esCancelarCero, idUsuarioAutoriza, UsuarioAutorizaContrasena,
                    idEmpresa, idSucursal, EncryptionHelper.Base64Decode(compraOriginal), strObservacionesCancelacion ?? "");
                return new JsonDataResult("{success:true, message:''}");
            }
            catch (Exception ex)
            {
                return RespuestaError(ex);
            }
        }

        /// <summary>
        /// Deletes the purchase document lId (ServiciosCompra.Delete); a VelleLioException's number follows its message
        /// after "|", which the screen reads to ask for an authorizing user again.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult EliminarDocumentoCompraEmitido(long lId, int iUsuarioAutoriza = 0, string strContrasenaUsuarioAutoriza = "")
        {
            try
            {
                ServiciosCompra().Delete(new Compra { Id = lId }, iUsuarioAutoriza, strContrasenaUsuarioAutoriza ?? "");
                return new JsonDataResult("{success:true}");
            }
            catch (VelleLioException ex) when (ex.NumeroError > 0)
            {
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("{success:false, message:'" + ex.Message.Replace("'", "") + "|" + ex.NumeroError + "'}");
            }
            catch (Exception ex)
            {
                return RespuestaError(ex);
            }
        }

        /// <summary>Marks the purchase document as printed or not (the screen's printed indicator).</summary>
        [SessionPerRequestFilter]
        public ActionResult MarcarComprobanteComoImpreso(long idComprobante, bool esImpreso)
        {
            ServiciosCompra().MarcarComprobanteComoImpreso(idComprobante, esImpreso);
            return new JsonDataResult("{success:true}");
        }

        /// <summary>Marks an order as supplied, with the reason the user gives.</summary>
        [SessionPerRequestFilter]
        public ActionResult MarcarComprobanteComoSurtido(long idComprobante, string motivo = "")
        {
            ServiciosCompra().MarcarComprobanteComoSurtido(idComprobante, motivo ?? "");
            return new JsonDataResult("{success:true}");
        }

        /// <summary>How many documents of the kind and series the branch has; the screen shows the bare number.</summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerNumeroComprobantes(int idEmpresa, int idSucursal, int idTipoComprobante, string serie = "")
        {
            return new JsonDataResult(ServiciosCompra().ObtenerNumeroComprobantes(idEmpresa, idSucursal, idTipoComprobante, serie).ToString());
        }

        /// <summary>The days of each payment term (ids joined by ','), joined by '|' in the same order.</summary>
        [SessionPerRequestFilter]
        public ActionResult ObteneridCondiciones(string idsCondicion)
        {
            return new JsonDataResult(ServiciosCompra().ObteneridCondiciones(idsCondicion));
        }

        /// <summary>
        /// The purchase that a supplier's invoice was entered in (the payables capture checks the invoice a line names);
        /// message holds its JSON.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerCompraCXPDetalle(int idEmpresa, int idSucursal, int idProveedor, string facturaProveedor, int tipoComprobante = 0)
        {
            CompraCXPDetalle compra = ServiciosCompra().ObtenerCompraCXPDetalle(idEmpresa, idSucursal, idProveedor, facturaProveedor);
            return new JsonDataResult("{success:" + (compra != null ? "true" : "false") + ", message:'" + (compra == null ? "" : JsonManager.ConvertObjectToJSON(compra, string.Empty).Replace("'", "")) + "'}");
        }

        /// <summary>The purchases of an article (015 Compras/ConsultaPorArticulo); message holds their JSON in base64.</summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarComprasPorArticulo(long idArticulo, int idEmpresaSesion, int idSucursalSesion)
        {
            IList<CompraProveedor> compras = ServiciosCompra().BuscarComprasPorArticulo(idArticulo, idEmpresaSesion, idSucursalSesion);
            return new JsonDataResult("{success:true, message:'" + EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(compras, string.Empty)) + "'}");
        }

        /// <summary>
        /// The costs of an article's purchases between two dates (yyyy/MM/dd), in the order and number the screen asks
        /// (015 Compras/ConsultaCostosPorArticulo); message holds their JSON in base64.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarCostoComprasPorArticulo(long idArticulo, int idEmpresaSesion, int idSucursalSesion, string FechaInicio = "", string FechaFin = "", int Orden = 0, int registros = 5)
        {
            IList<CompraProveedor> compras = ServiciosCompra().BuscarCostoComprasPorArticulo(idArticulo, idEmpresaSesion, idSucursalSesion, FechaInicio, FechaFin, Orden, registros);
            return new JsonDataResult("{success:true, message:'" + EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(compras, string.Empty)) + "'}");
        }

        /// <summary>
        /// The series of a kind of purchase document that the user's profile allows in the company and branch
        /// (ServiciosSerieFolioComprobanteCompra.CargarSeriesPorPerfil), as the screen's series combo reads them.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult CargarSeriesPorPerfil(int idUsuario, int idEmpresa, int idSucursal, int idComprobante)
        {
            IServiciosSerieFolioComprobanteCompra servicio = (IServiciosSerieFolioComprobanteCompra)ContextRegistry.GetContext().GetObject("ServiciosSerieFolioComprobanteCompra");
            IList<SerieFolioComprobanteCompra> series = servicio.CargarSeriesPorPerfil(idUsuario, idEmpresa, idSucursal, idComprobante);
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(ConsultaSeries(series), string.Empty));
        }

        /// <summary>
        /// The series as the series combo lists them; Extra carries the department, tax rate, no-lines, assigned kinds,
        /// document filter and reasons settings, separated by spaces.
        /// </summary>
        private static IList<ConsultaGenerica> ConsultaSeries(IList<SerieFolioComprobanteCompra> lstSerieFolioComprobanteCompra)
        {
            IList<ConsultaGenerica> consultaGenerica = new List<ConsultaGenerica>();

            foreach (SerieFolioComprobanteCompra sfComprobanteCompra in lstSerieFolioComprobanteCompra)
            {
                ConsultaGenerica objConsultaGenerica = new ConsultaGenerica();

                objConsultaGenerica.Clave = (string)sfComprobanteCompra.Serie == null ? "" : sfComprobanteCompra.Serie;
                objConsultaGenerica.Nombre = sfComprobanteCompra.Nombre;
                objConsultaGenerica.ClaveNombre = sfComprobanteCompra.Serie + " " + sfComprobanteCompra.Nombre;
                objConsultaGenerica.Id = sfComprobanteCompra.Id;
                objConsultaGenerica.Extra = sfComprobanteCompra.SolicitarDepartamentoDetalle + " " + sfComprobanteCompra.Tasa.ToString() + " " + sfComprobanteCompra.NoPermitirCapturarRenglones + " " + sfComprobanteCompra.TiposAsignadosPorSerieCompra + " " + sfComprobanteCompra.FiltroTipoDoctos + " " + (sfComprobanteCompra.RazonarComprobantes ? "1" : "0");
                consultaGenerica.Add(objConsultaGenerica);
            }
            return consultaGenerica;
        }

        /// <summary>
        /// The kinds of purchase documents the user's profile may issue that have a series in the company and branch, as
        /// the capture's combo reads them: Extra holds the inventory account, the class's key, the counter inventory
        /// account and the switches origin/destination, only the maker modifies and copy the authorizing user; Extra2
        /// the price list switch, the vehicle data switch, the kinds it copies and the kinds assigned by exchange rate.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult CargarTiposComprobantesPorPerfil(int idUsuario, int idEmpresa, int idSucursal)
        {
            IServiciosTipoComprobanteCompra servicio = (IServiciosTipoComprobanteCompra)ContextRegistry.GetContext().GetObject("ServiciosTipoComprobanteCompra");
            var tipos = new List<ConsultaGenerica>();
            foreach (TipoComprobanteCompra c in servicio.CargarTiposComprobantesPorPerfil(idUsuario, idEmpresa, idSucursal))
            {
                tipos.Add(new ConsultaGenerica
                {
                    Id = c.Id,
                    Clave = c.Clave.ToString(),
                    Nombre = c.Nombre,
                    ClaveNombre = c.Clave.ToString("00") + " " + c.Nombre,
                    Extra = string.Format("{0} {1} {2} {3} {4} {5}", c.CuentaInventario == null ? 0 : c.CuentaInventario.Id, c.Tipo == null ? 0 : c.Tipo.Clave,
                        c.ContracuentaInventario == null ? 0 : c.ContracuentaInventario.Id, c.ManejaOrigenDestino, c.ModificaSoloUsuarioElabora, c.CopiarUsuarioFechaAutoriza),
                    Extra2 = string.Format("{0} {1} {2} {3}", c.AfectaListaDePrecio, c.DatosVehiculoObligatorio, (c.ComprobantesCopiar ?? "").Replace(" ", ""),
                        (c.TiposAsignadosPorTCCompra ?? "").Replace(" ", ""))
                });
            }
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(tipos, string.Empty));
        }

        /// <summary>
        /// Whether the supplier's invoice FolioProveedor is already in another purchase invoice of the company that is not
        /// cancelled: success false with that purchase's company and branch keys, folio, kind's name and key and series
        /// joined by ',' (the screen's warning), else success true.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarFolioFacturaProveedorSL(int claveProveedor, int idEmpresa, int idSucursal, string FolioProveedor, long idCompra = 0)
        {
            IServiciosProveedor proveedores = (IServiciosProveedor)ContextRegistry.GetContext().GetObject("ServiciosProveedor");
            Proveedor proveedor = proveedores.ObtenerProveedorPorClaveEmpresaSucursal(claveProveedor, idEmpresa, idSucursal, 0);
            System.Collections.IList compras = proveedor == null ? new List<object>() : ServiciosCompra().BuscarFolioFacturaProveedorSL(proveedor.Id, FolioProveedor, (int)idCompra, idEmpresa);
            if (compras.Count == 0)
                return new JsonDataResult("{success:true, message:''}");
            return new JsonDataResult("{success:false, message:'" + string.Join(",", System.Linq.Enumerable.Select(System.Linq.Enumerable.Cast<object>((object[])compras[0]), v => Convert.ToString(v).Replace("'", "").Replace(",", " "))) + "'}");
        }

        /// <summary>
        /// The purchase series of the company, branch and kind (by idSerie when the screen has one chosen): message
        /// "lastFolio|scheme|withholdsISR|withholdsIVA|cartaPorte|cfdiUsed|cfdiAvailable|cfdiContracted|printsPagare|
        /// printsObservations|asksPlatformDate" (the screen adds one to the first part); success false with the service's
        /// message when no series answers. No source counts CFDI for a purchase series (the screen keeps the three counts
        /// unread): they go as 0.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarSerieSL(int empresa, int sucursal, int documento, string serie, int idSerie = 0)
        {
            var servicios = (IServiciosSerieFolioComprobanteCompra)ContextRegistry.GetContext().GetObject("ServiciosSerieFolioComprobanteCompra");
            int esquema;
            bool retieneISR, retieneIVA, cartaPorte, imprimirPagare, imprimirObservaciones, solicitaFechaPlataforma;
            long folio;
            try
            {
                folio = servicios.ObtenerUltimoFolio(empresa, sucursal, documento, serie ?? "", out esquema, out retieneISR, out retieneIVA, out cartaPorte,
                    out imprimirPagare, out imprimirObservaciones, out solicitaFechaPlataforma, idSerie);
            }
            catch (VelleLioException ex)
            {
                return new JsonDataResult(JsonManager.CreateJSONMessage(false, ex.Message, ""));
            }
            return new JsonDataResult(JsonManager.CreateJSONMessage(true, string.Join("|", folio, esquema, retieneISR, retieneIVA, cartaPorte, 0, 0, 0,
                imprimirPagare, imprimirObservaciones, solicitaFechaPlataforma), ""));
        }

        /// <summary>
        /// The supplier's invoice of the purchase with that company, branch, kind, series and folio, as raw text ("" when
        /// there is none), which the credit note's popup writes into its line.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerFacturaProveedor(int idEmpresa, int idSucursal, int idComp, string serie, string folio)
        {
            return Content(ServiciosCompra().ObtenerFacturaProveedor(idEmpresa, idSucursal, idComp, serie, folio));
        }
    }
}
