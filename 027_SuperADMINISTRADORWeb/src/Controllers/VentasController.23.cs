/*
 * Serves the sales screens with JSON for vehicle entries and exits, vehicle entry and exit orders,
 * post-dated cheques, shipping guides and sale lookups. Each action fetches its services by name
 * from the Spring context. Lookup actions pass folio, company and branch to one service call and
 * return the object as JSON. Save actions parse the posted JSON, point child lines back to their
 * parent, delete the stored record when an Id is present, zero the Ids, stamp creation data, swap
 * a folio that is already taken and save. Actions with a try block answer with a {success,
 * message} envelope, and their catch calls RollbackTransactionOn for sm.currentDataBase before
 * returning the exception text with success:false.
 */
using System;
using System.Web.Mvc;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Base.View;
using VelleLio.Base.ActionFilters;
using Spring.Context;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.Data;
using VelleLio.Base.Security;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class VentasController : SuperAdminController
    {
        /// <summary>
        /// Returns the folio from ObtenerFolioEntrada as text; there is no try block, so a failed
        /// lookup or a null service propagates as an exception instead of the success:false
        /// envelope.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerFolioEntrada(int idEmpresa, int idSucursal)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            // The `as` cast yields null when the named object does not implement the interface,
            // and the next line would then throw.
            IServiciosEntradaVehiculo serviciosEntrada = ctx.GetObject("ServiciosEntradaVehiculo") as IServiciosEntradaVehiculo;
            return new JsonDataResult(serviciosEntrada.ObtenerFolioEntrada(idEmpresa, idSucursal).ToString());
        }

        [SessionPerRequestFilter]
        public ActionResult BuscarEntradaVehiculoPorFolio(long folio, int idEmpresa, int idSucursal)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEntradaVehiculo serviciosEntrada = ctx.GetObject("ServiciosEntradaVehiculo") as IServiciosEntradaVehiculo;
            EntradaVehiculo entrada = serviciosEntrada.BuscarEntradaPorFolio(folio, idEmpresa, idSucursal);
            // A missing entry comes back as an empty response body rather than JSON, so the client
            // tells "not found" apart by checking for an empty string.
            return new JsonDataResult(entrada == null ? "" : JsonManager.ConvertObjectToJSON(entrada, ""));
        }

        [SessionPerRequestFilter]
        public ActionResult BuscarChequePosfechadoPorFolio(long folio, int idEmpresa, int idSucursal)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosChequePosfechado serviciosChequePosfechado = ctx.GetObject("ServiciosChequePosfechado") as IServiciosChequePosfechado;
            // The variable is named entrada but holds the cheque; a null result becomes an empty
            // body, as in the other folio lookups.
            ChequePosfechado entrada = serviciosChequePosfechado.BuscarChequePosfechadoPorFolio(folio, idEmpresa, idSucursal);
            return new JsonDataResult(entrada == null ? "" : JsonManager.ConvertObjectToJSON(entrada, ""));
        }

        [SessionPerRequestFilter]
        public ActionResult BuscarOrdenSalidaVehiculo(long folio, int idEmpresa, int idSucursal)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosOrdenSalidaVehiculo serviciosOrdenSalidaVehiculo = ctx.GetObject("ServiciosOrdenSalidaVehiculo") as IServiciosOrdenSalidaVehiculo;
            OrdenSalidaVehiculo orden = serviciosOrdenSalidaVehiculo.BuscarOrdenSalidaVehiculo(folio, idEmpresa, idSucursal);
            return new JsonDataResult(orden == null ? "" : JsonManager.ConvertObjectToJSON(orden, ""));
        }

        /// <summary>
        /// Same shape as BuscarOrdenSalidaVehiculo but calls the service's Copia method; the two
        /// results are not interchangeable as far as this controller can tell.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarOrdenSalidaVehiculoCopia(long folio, int idEmpresa, int idSucursal)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosOrdenSalidaVehiculo serviciosOrdenSalidaVehiculo = ctx.GetObject("ServiciosOrdenSalidaVehiculo") as IServiciosOrdenSalidaVehiculo;
            OrdenSalidaVehiculo orden = serviciosOrdenSalidaVehiculo.BuscarOrdenSalidaVehiculoCopia(folio, idEmpresa, idSucursal);
            return new JsonDataResult(orden == null ? "" : JsonManager.ConvertObjectToJSON(orden, ""));
        }
        [SessionPerRequestFilter]
        public ActionResult BuscarOrdenEntradaVehiculo(long folio, int idEmpresa, int idSucursal)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosOrdenEntradaVehiculo serviciosOrdenEntradaVehiculo = ctx.GetObject("ServiciosOrdenEntradaVehiculo") as IServiciosOrdenEntradaVehiculo;
            OrdenEntradaVehiculo orden = serviciosOrdenEntradaVehiculo.BuscarOrdenEntradaVehiculo(folio, idEmpresa, idSucursal);
            return new JsonDataResult(orden == null ? "" : JsonManager.ConvertObjectToJSON(orden, ""));
        }

        [SessionPerRequestFilter]
        public ActionResult BuscarGuiaPorFolio(long folio, int idEmpresa, int idSucursal)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosGuia serviciosGuia = ctx.GetObject("ServiciosGuia") as IServiciosGuia;
            Guia guia = serviciosGuia.BuscarGuiaPorFolio(folio, idEmpresa, idSucursal);
            return new JsonDataResult(guia == null ? "" : JsonManager.ConvertObjectToJSON(guia, ""));
        }

        [SessionPerRequestFilter]
        public ActionResult BuscarSalidaVehiculoPorFolio(long folio, int idEmpresa, int idSucursal)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosSalidaVehiculo serviciosSalidaVehiculo = ctx.GetObject("ServiciosSalidaVehiculo") as IServiciosSalidaVehiculo;
            SalidaVehiculo salidaVehiculo = serviciosSalidaVehiculo.BuscarSalidaPorFolio(folio, idEmpresa, idSucursal);
            return new JsonDataResult(salidaVehiculo == null ? "" : JsonManager.ConvertObjectToJSON(salidaVehiculo, ""));
        }

        /// <summary>
        /// Loads an exit by folio for use on the entry screen and rejects exits whose Estado is 2.
        /// A found exit is serialized, passed through EncryptionHelper.Base64Encode and placed in
        /// the message field, so the client must reverse that encoding before parsing it.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarSalidaVehiculoPorFolioParaEntrada(long folio, int idEmpresa, int idSucursal)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosSalidaVehiculo serviciosSalidaVehiculo = ctx.GetObject("ServiciosSalidaVehiculo") as IServiciosSalidaVehiculo;
            try
            {
                // If this lookup returned null, reading Estado below would throw and the catch
                // would report that exception's text.
                SalidaVehiculo salidaVehiculo = serviciosSalidaVehiculo.BuscarSalidaVehiculoPorFolioParaEntrada(folio, idEmpresa, idSucursal);

                // Throwing here sends control to the catch, so the client receives success:false
                // with this sentence as its message.
                if (salidaVehiculo.Estado == 2)
                {
                    throw new Exception("El Folio de la salida ya había sido previamente utilizado.");
                }

                // Base64 text holds only letters, digits, '+', '/' and '=', so the serialized
                // object cannot close the single quotes around the message.
                return new JsonDataResult("{success:true, message:'" + EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(salidaVehiculo, "")) + "'}");
            }
            catch (Exception ex)
            {
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("{success:false, message:'" + ex.Message + "'}");
            }
        }

        /// <summary>
        /// Saves a vehicle entry by replacing rather than updating. An entry with an Id is deleted,
        /// then saved again with every Id zeroed. Along the way it updates the state of the linked
        /// exit and of each linked sale line. It answers with the folio that was saved.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GrabarEntradaVehiculo(string strJson)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosSalidaVehiculo serviciosSalida = ctx.GetObject("ServiciosSalidaVehiculo") as IServiciosSalidaVehiculo;
            IServiciosEntradaVehiculo serviciosEntrada = ctx.GetObject("ServiciosEntradaVehiculo") as IServiciosEntradaVehiculo;
            IServiciosUsuario serviciosUsuario = ctx.GetObject("ServiciosUsuario") as IServiciosUsuario;

            try
            {
                // The client sends '&' as _amp_ and '+' as _mas_, characters that carry meaning in
                // form-encoded bodies. For example, "A_amp_B_mas_1" becomes "A&B+1" before
                // parsing.
                strJson = strJson.Replace("_amp_", "&").Replace("_mas_", "+");
                EntradaVehiculo objEntradaVehiculo = JsonManager.ConvertJsonToObject(typeof(EntradaVehiculo), strJson) as EntradaVehiculo;

                // Detalle has no null guard, unlike Gastos and Cargas below, so the JSON must
                // carry it; a null list throws and ends in the catch.
                foreach (DetalleEntradaVehiculo objDetalleEntradaVehiculo in objEntradaVehiculo.Detalle)
                {
                    var detalle = objDetalleEntradaVehiculo;
                    detalle.EntradaVehiculo = objEntradaVehiculo;
                }

                // Missing expense and extra-load lists become empty lists, so the loops below and
                // the save never see null.
                if (objEntradaVehiculo.Gastos == null)
                {
                    objEntradaVehiculo.Gastos = new List<EntradaVehiculoGasto>();
                }
                foreach (EntradaVehiculoGasto objGasto in objEntradaVehiculo.Gastos)
                {
                    var gasto = objGasto;
                    gasto.IdEntradaVehiculo = objEntradaVehiculo;
                }

                if (objEntradaVehiculo.Cargas == null)
                {
                    objEntradaVehiculo.Cargas = new List<EntradaVehiculoCargaAdicional>();
                }
                foreach (EntradaVehiculoCargaAdicional objCarga in objEntradaVehiculo.Cargas)
                {
                    var carga = objCarga;
                    carga.IdEntradaVehiculo = objEntradaVehiculo;
                }

                // When Id is above zero, the stored entry is deleted and Id is reset to 0.
                // Together with the child Id resets below, this makes Save write the entry as a
                // new record. For example, editing entry 57 removes 57 and saves the data with Id
                // 0.
                if (objEntradaVehiculo.Id > 0)
                {
                    serviciosEntrada.Delete(objEntradaVehiculo);
                    objEntradaVehiculo.Id = 0;
                }

                // For each line, the exit line matching the sale line gets the line's state,
                // stamped with DateTime.Now. The exit header is then updated with this entry's
                // folio, kilometraje and the line's state. The header call repeats for every line,
                // so the final call carries the last line's Estado.Id. These calls run before the
                // folio check below, so they pass the folio as received.
                foreach (DetalleEntradaVehiculo objDetalleEntradaVehiculo in objEntradaVehiculo.Detalle)
                {
                    var detalle = objDetalleEntradaVehiculo;
                    detalle.Id = 0;
                    detalle.EntradaVehiculo = objEntradaVehiculo;

                    serviciosSalida.CambiarEstadoSalidaDetalle(objEntradaVehiculo.SalidaVehiculo.Id, detalle.VentaDetalle.Id, detalle.Estado.Id, DateTime.Now);
                    serviciosSalida.CambiarEstadoSalida(objEntradaVehiculo.SalidaVehiculo.Id, objEntradaVehiculo.Folio, objEntradaVehiculo.Kilometraje, detalle.Estado.Id);
                }

                // Expense rows get Id 0 so they are inserted along with the recreated entry.
                foreach (EntradaVehiculoGasto objGasto in objEntradaVehiculo.Gastos)
                {
                    var gasto = objGasto;
                    gasto.Id = 0;
                    gasto.IdEntradaVehiculo = objEntradaVehiculo;
                }

                // Extra-load rows are reset the same way for insertion.
                foreach (EntradaVehiculoCargaAdicional objCarga in objEntradaVehiculo.Cargas)
                {
                    var carga = objCarga;
                    carga.Id = 0;
                    carga.IdEntradaVehiculo = objEntradaVehiculo;
                }

                // InformacionGenerica is created when absent. Alta is set to DateTime.Today, a
                // date with midnight time, on every save, because an edited entry is recreated.
                if (objEntradaVehiculo.InformacionGenerica == null)
                {
                    objEntradaVehiculo.InformacionGenerica = new InformacionGenerica();
                }
                objEntradaVehiculo.InformacionGenerica.Alta = DateTime.Today;
                // sm.idUsuario is turned into text and parsed as int; text that is not an integer
                // throws FormatException, which the catch reports.
                objEntradaVehiculo.InformacionGenerica.CodigoPersona = serviciosUsuario.obtenerUsuarioClaveNombrePorId(int.Parse(sm.idUsuario.ToString()));

                var idEmpresa = objEntradaVehiculo.Empresa.Id;
                var idSucursal = objEntradaVehiculo.Sucursal.Id;

                // If another record already uses this folio for the same company and branch, a
                // folio from ObtenerFolioEntrada replaces it. For example, a client that sent 120
                // after 120 was saved elsewhere receives the replacement number in the response,
                // not 120.
                bool existe = serviciosEntrada.ExisteEntradaPorFolio(objEntradaVehiculo.Folio, idEmpresa, idSucursal);

                if (existe)
                {
                    objEntradaVehiculo.Folio = serviciosEntrada.ObtenerFolioEntrada(idEmpresa, idSucursal);
                }

                serviciosEntrada.Save(objEntradaVehiculo);

                // The message holds the folio actually saved, which may differ from the one the
                // client sent.
                return new JsonDataResult("{success:true, message:'" + objEntradaVehiculo.Folio + "'}");
            }
            catch (Exception ex)
            {
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("{success:false, message:'" + ex.Message + "'}");
            }
        }

        /// <summary>
        /// Saves a post-dated cheque with the same delete-and-reinsert steps as the vehicle saves.
        /// The variable serviciosEntrada holds the cheque service, and a taken folio is replaced
        /// from ObtenerChequePosfechado.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GrabarChequePosfechado(string strJson)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosChequePosfechado serviciosEntrada = ctx.GetObject("ServiciosChequePosfechado") as IServiciosChequePosfechado;
            IServiciosUsuario serviciosUsuario = ctx.GetObject("ServiciosUsuario") as IServiciosUsuario;

            try
            {
                // Unlike the vehicle saves, no _amp_ or _mas_ tokens are restored here, so the
                // JSON is parsed exactly as posted.
                ChequePosfechado objChequePosfechado = JsonManager.ConvertJsonToObject(typeof(ChequePosfechado), strJson) as ChequePosfechado;

                foreach (ChequePosfechadoDetalle objDetalleChequePosfechado in objChequePosfechado.Detalle)
                {
                    var detalle = objDetalleChequePosfechado;
                    detalle.ChequePosfechado = objChequePosfechado;
                }

                // An existing cheque is deleted and its Id zeroed, so Save inserts it as new
                // together with its zeroed lines.
                if (objChequePosfechado.Id > 0)
                {
                    serviciosEntrada.Delete(objChequePosfechado);
                    objChequePosfechado.Id = 0;
                }

                foreach (ChequePosfechadoDetalle objDetalleChequePosfechado in objChequePosfechado.Detalle)
                {
                    var detalle = objDetalleChequePosfechado;
                    detalle.Id = 0;
                    detalle.ChequePosfechado = objChequePosfechado;
                }

                if (objChequePosfechado.InformacionGenerica == null)
                {
                    objChequePosfechado.InformacionGenerica = new InformacionGenerica();
                }
                objChequePosfechado.InformacionGenerica.Alta = DateTime.Today;
                // Stamps the user the same way as the entry save; a non-integer sm.idUsuario ends
                // in the catch.
                objChequePosfechado.InformacionGenerica.CodigoPersona = serviciosUsuario.obtenerUsuarioClaveNombrePorId(int.Parse(sm.idUsuario.ToString()));

                var idEmpresa = objChequePosfechado.Empresa.Id;
                var idSucursal = objChequePosfechado.Sucursal.Id;

                // Folio collision check scoped to company and branch, followed by replacement when
                // taken.
                bool existe = serviciosEntrada.ExisteChequePosfechadoPorFolio(objChequePosfechado.Folio, idEmpresa, idSucursal);

                if (existe)
                {
                    objChequePosfechado.Folio = serviciosEntrada.ObtenerChequePosfechado(idEmpresa, idSucursal);
                }

                serviciosEntrada.Save(objChequePosfechado);

                return new JsonDataResult("{success:true, message:'" + objChequePosfechado.Folio + "'}");
            }
            catch (Exception ex)
            {
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("{success:false, message:'" + ex.Message + "'}");
            }
        }

        /// <summary>
        /// Saves a vehicle exit with the delete-and-reinsert pattern. Each line's TotalComprobante
        /// is copied from its sale line. The folio is replaced from ObtenerFolioSalida when already
        /// used.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GrabarSalidaVehiculo(string strJson)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosSalidaVehiculo serviciosSalida = ctx.GetObject("ServiciosSalidaVehiculo") as IServiciosSalidaVehiculo;
            IServiciosUsuario serviciosUsuario = ctx.GetObject("ServiciosUsuario") as IServiciosUsuario;

            try
            {
                // Restores the _amp_ and _mas_ tokens to '&' and '+' before parsing, as in
                // GrabarEntradaVehiculo.
                strJson = strJson.Replace("_amp_", "&").Replace("_mas_", "+");
                SalidaVehiculo objSalidaVehiculo = JsonManager.ConvertJsonToObject(typeof(SalidaVehiculo), strJson) as SalidaVehiculo;

                foreach (DetalleSalidaVehiculo objDetalleSalidaVehiculo in objSalidaVehiculo.Detalle)
                {
                    var detalle = objDetalleSalidaVehiculo;
                    detalle.SalidaVehiculo = objSalidaVehiculo;
                }

                if (objSalidaVehiculo.Id > 0)
                {
                    serviciosSalida.Delete(objSalidaVehiculo);
                    objSalidaVehiculo.Id = 0;
                }

                foreach (DetalleSalidaVehiculo objDetalleSalidaVehiculo in objSalidaVehiculo.Detalle)
                {
                    var detalle = objDetalleSalidaVehiculo;
                    detalle.Id = 0;
                    detalle.SalidaVehiculo = objSalidaVehiculo;
                    // Copies the sale line's Total onto the exit line, so each line needs a
                    // VentaDetalle; a null one throws and ends in the catch.
                    detalle.TotalComprobante = detalle.VentaDetalle.Total;
                }

                if (objSalidaVehiculo.InformacionGenerica == null)
                {
                    objSalidaVehiculo.InformacionGenerica = new InformacionGenerica();
                }
                objSalidaVehiculo.InformacionGenerica.Alta = DateTime.Today;
                objSalidaVehiculo.InformacionGenerica.CodigoPersona = serviciosUsuario.obtenerUsuarioClaveNombrePorId(int.Parse(sm.idUsuario.ToString()));

                var idEmpresa = objSalidaVehiculo.Empresa.Id;
                var idSucursal = objSalidaVehiculo.Sucursal.Id;

                // An already used folio for this company and branch is swapped for one from
                // ObtenerFolioSalida before saving.
                bool existe = serviciosSalida.ExisteSalidaPorFolio(objSalidaVehiculo.Folio, idEmpresa, idSucursal);

                if (existe)
                {
                    objSalidaVehiculo.Folio = serviciosSalida.ObtenerFolioSalida(idEmpresa, idSucursal);
                }

                serviciosSalida.Save(objSalidaVehiculo);

                return new JsonDataResult("{success:true, message:'" + objSalidaVehiculo.Folio + "'}");
            }
            catch (Exception ex)
            {
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("{success:false, message:'" + ex.Message + "'}");
            }
        }

        /// <summary>
        /// Saves a shipping guide. The previous row is removed by the id argument rather than by an
        /// Id inside the JSON. The delete runs through ExecuteNonQuery on the current transaction
        /// before the JSON is even parsed.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GrabarGuia(string strJson, int id)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosGuia serviciosGuia = ctx.GetObject("ServiciosGuia") as IServiciosGuia;
            IServiciosUsuario serviciosUsuario = ctx.GetObject("ServiciosUsuario") as IServiciosUsuario;
            IServiciosBaseDatos serviciosBaseDatos = ctx.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;

            try
            {
                if (id > 0)
                {
                    // This SQL delete joins the same transaction that the catch rolls back on
                    // failure.
                    serviciosBaseDatos.ExecuteNonQuery("delete tblguias where id = " + id, NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
                }
                Guia objGuia = JsonManager.ConvertJsonToObject(typeof(Guia), strJson) as Guia;

                // Reads the DiversosEnviarNumeroGuia setting for the guide's company and branch. A
                // null or empty value leaves sending off. Other text goes through bool.Parse,
                // which takes "True" or "false" in any case, and anything else throws
                // FormatException, aborting the save.
                var idEnvioNumeroGuia = serviciosBaseDatos.ObtenerDiversos(objGuia.Empresa.Id, objGuia.Sucursal.Id, "DiversosEnviarNumeroGuia", NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
                bool enviarncc = false;
                if (idEnvioNumeroGuia != null)
                {
                    if (!string.IsNullOrEmpty(idEnvioNumeroGuia.ToString()))
                    {
                        enviarncc = bool.Parse(idEnvioNumeroGuia.ToString());
                    }
                }

                foreach (GuiaDetalle objDetalleGuia in objGuia.Detalle)
                {
                    var detalle = objDetalleGuia;
                    detalle.Guia = objGuia;

                    // When the setting is on, each sale line is given the text carrier name, " -
                    // ", then guide number. For example, Nombre "Norte" and NumeroGuia "123" give
                    // "Norte - 123". This call passes sm.cadenaConexion, not the current
                    // transaction handle used by the other serviciosBaseDatos calls.
                    if (enviarncc)
                    {
                        serviciosBaseDatos.ActualizarNumeroGuia(objDetalleGuia.VentaDetalle.Id, objGuia.Paqueteria.Nombre + " - " + objGuia.NumeroGuia, sm.cadenaConexion);
                    }
                }

                // The second pass zeroes detail Ids so Save inserts them, and copies each sale
                // line's Total as on exits.
                foreach (GuiaDetalle objDetalleGuia in objGuia.Detalle)
                {
                    var detalle = objDetalleGuia;
                    detalle.Id = 0;
                    detalle.Guia = objGuia;
                    detalle.TotalComprobante = detalle.VentaDetalle.Total;
                }

                if (objGuia.InformacionGenerica == null)
                {
                    objGuia.InformacionGenerica = new InformacionGenerica();
                }
                objGuia.InformacionGenerica.Alta = DateTime.Today;
                // Creation date and user are stamped as in the other saves.
                objGuia.InformacionGenerica.CodigoPersona = serviciosUsuario.obtenerUsuarioClaveNombrePorId(int.Parse(sm.idUsuario.ToString()));

                var idEmpresa = objGuia.Empresa.Id;
                var idSucursal = objGuia.Sucursal.Id;

                // A guide folio already used for the company and branch is replaced with one from
                // ObtenerFolioGuia.
                bool existe = serviciosGuia.ExisteGuiaPorFolio(objGuia.Folio, idEmpresa, idSucursal);

                if (existe)
                {
                    objGuia.Folio = serviciosGuia.ObtenerFolioGuia(idEmpresa, idSucursal);
                }

                serviciosGuia.Save(objGuia);

                return new JsonDataResult("{success:true, message:'" + objGuia.Folio + "'}");
            }
            catch (Exception ex)
            {
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("{success:false, message:'" + ex.Message + "'}");
            }
        }

        /// <summary>
        /// Finds a sale by company, branch, voucher type, serie and folio, then returns its guide
        /// view Base64-wrapped in the message field. An id of 0 from the lookup is treated as "not
        /// found". It is turned into success:false with the text "El Comprobante indicado no
        /// existe."
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerVentaGuiaPorParametros(int idEmpresa, int idSucursal, int idTipoComp, string serie, long folio)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosVentaBusqueda serviciosVentaBusqueda = ctx.GetObject("ServiciosVentaBusqueda") as IServiciosVentaBusqueda;
            IServiciosVenta serviciosVenta = ctx.GetObject("ServiciosVenta") as IServiciosVenta;

            try
            {
                // The final false argument is passed through to BuscarIdVentaPorEmpresaSucursal
                // unchanged.
                long id = serviciosVenta.BuscarIdVentaPorEmpresaSucursal(idEmpresa, idSucursal, idTipoComp, serie, folio, false);

                if (id == 0)
                {
                    throw new Exception("El Comprobante indicado no existe.");
                }

                VentaBusqueda venta = serviciosVentaBusqueda.ObtenerVentaGuia(id);

                return new JsonDataResult("{success:true, message:'" + EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(venta, "")) + "'}");
            }
            catch (Exception ex)
            {
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("{success:false, message:'" + ex.Message + "'}");
            }
        }

        /// <summary>
        /// Same lookup as ObtenerVentaGuiaPorParametros, but the found id is loaded through
        /// ObtenerVentaRastreo instead of ObtenerVentaGuia.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerVentaRastreoPorParametros(int idEmpresa, int idSucursal, int idTipoComp, string serie, long folio)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosVentaBusqueda serviciosVentaBusqueda = ctx.GetObject("ServiciosVentaBusqueda") as IServiciosVentaBusqueda;
            IServiciosVenta serviciosVenta = ctx.GetObject("ServiciosVenta") as IServiciosVenta;

            try
            {
                long id = serviciosVenta.BuscarIdVentaPorEmpresaSucursal(idEmpresa, idSucursal, idTipoComp, serie, folio, false);

                if (id == 0)
                {
                    throw new Exception("El Comprobante indicado no existe.");
                }

                VentaBusqueda venta = serviciosVentaBusqueda.ObtenerVentaRastreo(id);

                return new JsonDataResult("{success:true, message:'" + EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(venta, "")) + "'}");
            }
            catch (Exception ex)
            {
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("{success:false, message:'" + ex.Message + "'}");
            }
        }

        /// <summary>
        /// Loads the guide view directly by sale id. Only 0 is rejected up front; any other value,
        /// including a negative one, goes to the service.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerVentaGuia(long idVenta)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosVentaBusqueda serviciosVentaBusqueda = ctx.GetObject("ServiciosVentaBusqueda") as IServiciosVentaBusqueda;
            IServiciosVenta serviciosVenta = ctx.GetObject("ServiciosVenta") as IServiciosVenta;

            try
            {
                if (idVenta == 0)
                {
                    throw new Exception("El Comprobante indicado no existe.");
                }

                VentaBusqueda venta = serviciosVentaBusqueda.ObtenerVentaGuia(idVenta);

                return new JsonDataResult("{success:true, message:'" + EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(venta, "")) + "'}");
            }
            catch (Exception ex)
            {
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("{success:false, message:'" + ex.Message + "'}");
            }
        }

        /// <summary>
        /// Loads the tracking view by id with no check on the id first; any failure, including a
        /// missing sale, surfaces through the catch.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerVentaRastreo(long id)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosVentaBusqueda serviciosVenta = ctx.GetObject("ServiciosVentaBusqueda") as IServiciosVentaBusqueda;

            try
            {
                VentaBusqueda venta = serviciosVenta.ObtenerVentaRastreo(id);

                return new JsonDataResult("{success:true, message:'" + EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(venta, "")) + "'}");
            }
            catch (Exception ex)
            {
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("{success:false, message:'" + ex.Message + "'}");
            }
        }

        /// <summary>
        /// Returns a plain string, which MVC writes as the response body. Without a try block,
        /// exceptions propagate instead of producing the success envelope. A sale with no date
        /// gives an empty string.
        /// </summary>
        [SessionPerRequestFilter]
        public string BuscarFechaEmisionVentaPorEmpresaSucursal(int idEmp, int idSuc, int idTipoComp, string serie, long folio)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = ctx.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;

            DateTime? fecha = serviciosBaseDatos.BuscarFechaEmisionVentaPorEmpresaSucursal(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), idEmp, idSuc, idTipoComp, serie, folio);

            // In a .NET custom format, '/' is the current culture's date separator, so the output
            // is two-digit day, two-digit month and four-digit year joined by that separator.
            return fecha.HasValue ? fecha.Value.ToString("dd/MM/yyyy") : "";
        }
    }
}
