/*
 * Exposes sales-related web actions that the browser calls by name and that always answer with a
 * JsonDataResult. Each action looks up a service object by name in the Spring.NET application
 * context, passes it request parameters or an entity deserialized from a string argument, and
 * returns the serialized result or a fixed success/message literal. Save actions pick Save or
 * Update by whether the incoming Id is zero, and most of them expect their JSON Base64-encoded.
 * Every save, delete, reprocess and sync action carries SessionPerRequestFilter, while most plain
 * lookups carry TransaccionSinBloqueos instead.
 */
#region USE
using System.Web.Mvc;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using Ionic.Zip;

using VelleLio.Base;
using VelleLio.Base.ActionFilters;

using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Web.Controllers;
using Spring.Context;
using Spring.Context.Support;
using VelleLio.Base.Data;
using VelleLio.Base.View;

using ClosedXML.Excel;
using System.Web.Services;
using System.Web.UI;




using VelleLio.Base.Security;
using NHibernate.Linq;
using System.Data.SqlClient;
using NHibernate.Criterion;
using NHibernate;
using SuperADMINISTRADOR.Core.BusinessInterfaces;

#endregion

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class VentasController : SuperAdminController
    {
        
        #region Asignacion Presupuesto Vendedor
        [SessionPerRequestFilter]
        public ActionResult BuscarPresupuestoVendedorAsignado(int anio, int mes, int idEmpresa)
        {
            // Every action repeats this lookup: the context is fetched on each request and the
            // service is found by its object name. The cast uses "as", so an object of another
            // type yields null and the next service call throws a NullReferenceException.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosAsignacionPresupuestoVendedor ObjService = ctx.GetObject("ServiciosAsignacionPresupuestoVendedor") as IServiciosAsignacionPresupuestoVendedor;

            // The service result is serialized as returned, with no null check or reshaping.
            return new JsonDataResult(VelleLio.Base.View.JsonManager.ConvertObjectToJSON(ObjService.BuscarPresupuestoVendedorAsignado(anio, mes,idEmpresa),null));
        }      
        
        [SessionPerRequestFilter]
        public ActionResult GuardarActualizarAsignacionPresupuestoVendedor(string obj)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosAsignacionPresupuestoVendedor Objservice = ctx.GetObject("ServiciosAsignacionPresupuestoVendedor") as IServiciosAsignacionPresupuestoVendedor;

            // Unlike the other save actions below, this one reads obj as plain JSON with no Base64
            // decoding, so callers must not encode it.
            var Obj = (AsignacionPresupuestoVendedor)VelleLio.Base.View.JsonManager.ConvertJsonToObject(typeof(AsignacionPresupuestoVendedor), obj); 

            // Each deserialized detail is given a reference back to its parent before saving, so
            // the whole graph handed to Save or Update carries the link. A null
            // AsignacionPresupuestoDetalles collection would make this loop throw.
            foreach (AsignacionPresupuestoVendedorDetalle det in Obj.AsignacionPresupuestoDetalles)
            {
                det.AsignacionPresupuesto = Obj;
            }

            // Id 0 marks a new record and goes to Save; any other Id, such as 15, goes to Update.
            if (Obj.Id == 0)
                Objservice.Save(Obj); 
            else
                Objservice.Update(Obj);

            // The return values of Save and Update are not used, so the response shows the
            // deserialized instance with only the changes the service made to that same object.
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(Obj, null));
        }
        #endregion
        #region Pagos de Facturas Empleados
        [SessionPerRequestFilter]
        public ActionResult ReprocesarFacturasTrabajadores(string fechaInicio, string fechaFin)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosVenta ObjService = ctx.GetObject("ServiciosVenta") as IServiciosVenta;

            // Only the date conversion and the service call are inside the try block. A failure in
            // the context lookup above is not caught here.
            try
            {
                // Convert.ToDateTime parses with the current culture, so a text that culture
                // cannot read throws and leads to the failure reply. A null string becomes
                // DateTime.MinValue and does not throw.
                ObjService.ReprocesarFacturasTrabajadores(Convert.ToDateTime(fechaInicio), Convert.ToDateTime(fechaFin), sm.cadenaConexion.ToString());
            }
            catch
            {
                // The transaction on sm.currentDataBase is rolled back before the failure reply is
                // built, so partial work from the service is not committed.
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult(@"{success:false, message:'Los pagos de facturas de empleados no se procesaron correctamente.'}");
            }

            return new JsonDataResult(@"{success:true, message:'Los pagos de facturas de empleados han sido procesados correctamente.'}");
        }
        #endregion

        #region Cancelados no sincronizados
        [SessionPerRequestFilter]
        public ActionResult SincronizarCFDICancelado(int idSerie)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosVenta ObjService = ctx.GetObject("ServiciosVenta") as IServiciosVenta;

            // The same sm.cadenaConexion text is passed for both connection arguments.
            ObjService.SincronizarCFDICancelado(idSerie, sm.cadenaConexion.ToString(), sm.cadenaConexion.ToString());

            // The reply is success:true whenever the service returns without throwing. No result
            // from the service is reported.
            return new JsonDataResult(@"{success:true}");
        }
        #endregion

        #region Notas de venta
        [TransaccionSinBloqueos]
        public ActionResult ObtenerArticuloCartaPorte(int idEmp, int idSuc, string clave)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosArticuloCartaPorte ObjService = ctx.GetObject("ServiciosArticuloCartaPorte") as IServiciosArticuloCartaPorte;

            ArticuloCartaPorte Obj = ObjService.ObtenerArticuloCartaPorte(idEmp, idSuc, clave);

            // When no article matches, the body is an empty string instead of serialized JSON, so
            // the client has to test for an empty response.
            return new JsonDataResult(Obj == null ? "" : JsonManager.ConvertObjectToJSON(Obj, ""));
        }
        #endregion

        #region Comision de entrega
        [TransaccionSinBloqueos]
        public ActionResult BuscarUltimaComisionEntrega()
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosComisionEntrega ObjService = ctx.GetObject("ServiciosComisionEntrega") as IServiciosComisionEntrega;

            ComisionEntrega Obj = ObjService.BuscarUltimaComisionEntrega();

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(Obj, null));
        }
        #endregion
        #region Comision cantidad vendida
        [TransaccionSinBloqueos]
        public ActionResult BuscarComisionCantidadVendida(int idEmpresa,int idSucursal)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosComisionCantidadVendida ObjService = ctx.GetObject("ServiciosComisionCantidadVendida") as IServiciosComisionCantidadVendida;

            ComisionCantidadVendida Obj = ObjService.BuscarComisionCantidadVendida(idEmpresa, idSucursal);

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(Obj, null));
        }

        [TransaccionSinBloqueos]
        public ActionResult BuscarUltimaComisionCantidadVendida()
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosComisionCantidadVendida ObjService = ctx.GetObject("ServiciosComisionCantidadVendida") as IServiciosComisionCantidadVendida;

            ComisionCantidadVendida Obj = ObjService.BuscarUltimaComisionCantidadVendida();

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(Obj, null));
        }

        [SessionPerRequestFilter]
        public ActionResult GuardarActualizarComisionCantidadVendida(string obj)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosComisionCantidadVendida ObjService = ctx.GetObject("ServiciosComisionCantidadVendida") as IServiciosComisionCantidadVendida;

            var Obj = (ComisionCantidadVendida)JsonManager.ConvertJsonToObject(typeof(ComisionCantidadVendida), EncryptionHelper.Base64Decode(obj));

            // Same rule as above: Id 0 is saved and any other Id is updated. Here the object
            // returned by the service replaces Obj, so the response shows what the service handed
            // back.
            if (Obj.Id == 0)
                Obj = ObjService.Save(Obj);
            else
                Obj = ObjService.Update(Obj);

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(Obj, null));
        }

        [SessionPerRequestFilter]
        public ActionResult EliminarComisionCantidadVendida(int id)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosComisionCantidadVendida Objservice = ctx.GetObject("ServiciosComisionCantidadVendida") as IServiciosComisionCantidadVendida;
            // The record is loaded by id and then passed to Delete. The reply is success:true
            // whenever neither call throws.
            Objservice.Delete(Objservice.FindById(id));

            return new JsonDataResult(@"{success:true}");
        }
        #endregion 

        #region Comision Entrega
        [TransaccionSinBloqueos]     
        public ActionResult BuscarComisionEntrega(int idEmpresa, int idSucursal)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosComisionEntrega ObjService = ctx.GetObject("ServiciosComisionEntrega") as IServiciosComisionEntrega;

            ComisionEntrega Obj = ObjService.BuscarComisionEntrega(idEmpresa, idSucursal);

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(Obj, null));
        }
        [SessionPerRequestFilter]
        public ActionResult GuardarActualizarComisionEntrega(string obj)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosComisionEntrega ObjService = ctx.GetObject("ServiciosComisionEntrega") as IServiciosComisionEntrega;

            // The argument is Base64-decoded first and then read as JSON for ComisionEntrega.
            var Obj = (ComisionEntrega)JsonManager.ConvertJsonToObject(typeof(ComisionEntrega), EncryptionHelper.Base64Decode(obj));

            if (Obj.Id == 0)
                Obj = ObjService.Save(Obj);
            else
                Obj = ObjService.Update(Obj);

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(Obj, null));
        }

        [SessionPerRequestFilter]
        public ActionResult EliminarComisionEntrega(int id)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosComisionEntrega Objservice = ctx.GetObject("ServiciosComisionEntrega") as IServiciosComisionEntrega;
            // Deletion follows the same load-then-delete order as EliminarComisionCantidadVendida.
            Objservice.Delete(Objservice.FindById(id));

            return new JsonDataResult(@"{success:true}");
        }

        #endregion

        #region Lista de precios
        [TransaccionSinBloqueos]
        public ActionResult ObtenerListaPrecioActual(int idEmpresa, int idSucursal, int idCliente)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosListaDePrecio ObjService = ctx.GetObject("ServiciosListaDePrecio") as IServiciosListaDePrecio;

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(ObjService.ObtenerListaPrecioActual(idEmpresa, idSucursal, idCliente),null));
        }
     
        [TransaccionSinBloqueos]
        public ActionResult ObtenerManejoListaPrecio(int idEmpresa, int idSucursal)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosListaDePrecio ObjService = ctx.GetObject("ServiciosListaDePrecio") as IServiciosListaDePrecio;

            bool result= ObjService.ObtenerManejoListaPrecio(idEmpresa, idSucursal);

            // The boolean goes into the message field through ToString, which gives "True" or
            // "False" with a capital letter. The client must read message, not success, because
            // success is always true.
            return new JsonDataResult(@"{success:true,message:'"+ result.ToString() + "'}");
        }
        
        [TransaccionSinBloqueos]
        public ActionResult ObtenerManejoListaPrecioPorUtilidad(int idEmpresa, int idSucursal)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosListaDePrecio ObjService = ctx.GetObject("ServiciosListaDePrecio") as IServiciosListaDePrecio;

            bool result = ObjService.ObtenerManejoListaPrecioPorUtilidad(idEmpresa, idSucursal);

            // Same reply shape as ObtenerManejoListaPrecio: a false result still comes back with
            // success:true and message 'False'.
            return new JsonDataResult(@"{success:true,message:'" + result.ToString() + "'}");
        }
        
        #endregion

        #region  Destino Foraneo
        [SessionPerRequestFilter]
        public ActionResult BuscarDestinoForaneo(int idEmpresa, int idSucursal)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosDestinoForaneo ObjService = ctx.GetObject("ServiciosDestinoForaneo") as IServiciosDestinoForaneo;

            DestinoForaneo Obj= ObjService.BuscarDestinoForaneo(idEmpresa, idSucursal);

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(Obj, null));
        }

        [SessionPerRequestFilter]
        public ActionResult GuardarActualizarDestinoForaneo(string obj)
        {
            // Unlike the other save actions, the whole body is wrapped in a try block. Any
            // exception, including a failed Base64 or JSON decode, rolls back the transaction and
            // is reported as success:false.
            try
            {
                IApplicationContext ctx = ContextRegistry.GetContext();
                IServiciosDestinoForaneo ObjService = ctx.GetObject("ServiciosDestinoForaneo") as IServiciosDestinoForaneo;
    
                var Obj = (DestinoForaneo)JsonManager.ConvertJsonToObject(typeof(DestinoForaneo), EncryptionHelper.Base64Decode(obj));

                if (Obj.Id == 0)
                    Obj = ObjService.Save(Obj);
                else
                    Obj = ObjService.Update(Obj);

                return new JsonDataResult(JsonManager.ConvertObjectToJSON(Obj, null));
            }
            catch (Exception ex)
            {
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                // The exception's Message text is placed directly in the message field of the
                // reply.
                return new JsonDataResult(@"{success:false,message:'" + ex.Message + "'}");
            }
        }

        #endregion

        #region Cotizador Otras Opciones
        [SessionPerRequestFilter]
        public ActionResult ObtenerCotizadorOtrasOpciones()
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosCotizadorOtrasOpciones ObjService = ctx.GetObject("ServiciosCotizadorOtrasOpciones") as IServiciosCotizadorOtrasOpciones;

            // Only the first record from FindAll is returned, so the table is read as holding a
            // single row of settings. An empty result makes the index throw.
            var Obj = ObjService.FindAll()[0]; 

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(Obj, null));
        }

        [SessionPerRequestFilter]
        public ActionResult ObtenerCotizadorSNOtrasOpciones()
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosCotizadorSNOtrasOpciones ObjService = ctx.GetObject("ServiciosCotizadorSNOtrasOpciones") as IServiciosCotizadorSNOtrasOpciones;

            // The same single-row rule applies to the SN variant, which has its own service and
            // entity.
            var Obj = ObjService.FindAll()[0];

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(Obj, null));
        }

        [SessionPerRequestFilter]
        public ActionResult GuardarActualizarCotizadorOtrasOpciones(string obj)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosCotizadorOtrasOpciones ObjService = ctx.GetObject("ServiciosCotizadorOtrasOpciones") as IServiciosCotizadorOtrasOpciones;

            var Obj = (CotizadorOtrasOpciones)JsonManager.ConvertJsonToObject(typeof(CotizadorOtrasOpciones), EncryptionHelper.Base64Decode(obj));

            // The Save or Update result is ignored, as in
            // GuardarActualizarAsignacionPresupuestoVendedor. The reply serializes the decoded
            // instance.
            if (Obj.Id == 0)
                ObjService.Save(Obj);
            else
                ObjService.Update(Obj);
            
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(Obj,null));
        }

        [SessionPerRequestFilter]
        public ActionResult GuardarActualizarCotizadorSNOtrasOpciones(string obj)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosCotizadorSNOtrasOpciones ObjService = ctx.GetObject("ServiciosCotizadorSNOtrasOpciones") as IServiciosCotizadorSNOtrasOpciones;

            var Obj = (CotizadorSNOtrasOpciones)JsonManager.ConvertJsonToObject(typeof(CotizadorSNOtrasOpciones), EncryptionHelper.Base64Decode(obj));

            // The SN variant follows the same rule: Id 0 is saved, any other Id is updated, and
            // the decoded instance is returned.
            if (Obj.Id == 0)
                ObjService.Save(Obj);
            else
                ObjService.Update(Obj);

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(Obj, null));
        }
        #endregion

        #region Cotizacion
        [SessionPerRequestFilter]
        public ActionResult GuardarParametrosCotizacion(string obj)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosCotizacion ObjService = ctx.GetObject("ServiciosCotizacion") as IServiciosCotizacion;

            var Obj = (Cotizacion)JsonManager.ConvertJsonToObject(typeof(Cotizacion), EncryptionHelper.Base64Decode(obj));

            // No Id check happens here. The whole decoded Cotizacion is handed to a single service
            // method, and the reply only confirms that it returned.
            ObjService.GuardarParametrosCotizacion(Obj);

            return new JsonDataResult(@"{success:true}");
        }
        [SessionPerRequestFilter]
        public ActionResult GuardarParametrosCotizacionSN(string obj)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosCotizacionSN ObjService = ctx.GetObject("ServiciosCotizacionSN") as IServiciosCotizacionSN;

            var Obj = (CotizacionSN)JsonManager.ConvertJsonToObject(typeof(CotizacionSN), EncryptionHelper.Base64Decode(obj));

            // The method name matches the one in GuardarParametrosCotizacion, but it runs on the
            // separate CotizacionSN service with a CotizacionSN entity.
            ObjService.GuardarParametrosCotizacion(Obj);

            return new JsonDataResult(@"{success:true}");
        }
        #endregion

        #region Cotizaciones
        [SessionPerRequestFilter]
        public ActionResult GuardarParametrosCotizaciones(string obj)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosCotizacion ObjService = ctx.GetObject("ServiciosCotizacion") as IServiciosCotizacion;

            // The payload is read as an rptCotizacionesUI object rather than an entity, then
            // passed to the same quotation service.
            var Obj = (rptCotizacionesUI)JsonManager.ConvertJsonToObject(typeof(rptCotizacionesUI), EncryptionHelper.Base64Decode(obj));

            ObjService.GuardarParametrosCotizaciones(Obj);

            return new JsonDataResult(@"{success:true}");
        }
        #endregion

        #region Carga entrega facturas/notas
        [TransaccionSinBloqueos]
        public ActionResult ObtenerFacturasCargaEntrega(string ids, int idEmpresa, int idSucursal, int entregarPorNuestraCuenta,string filtro="")
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosCargaEntrega ObjService = ctx.GetObject("ServiciosCargaEntrega") as IServiciosCargaEntrega;

            // When the request leaves out filtro, the default empty string is passed to the
            // service.
            List<CargaEntrega> lstFacturas = ObjService.ObtenerFacturas(ids, idEmpresa, idSucursal, entregarPorNuestraCuenta,filtro);
            // OrderBy on the boolean puts false before true, so ordinary sales come first and
            // e-commerce sales last, each group from oldest to newest by FechaHora. For example,
            // rows (true, 9:00), (false, 11:00) and (false, 8:00) come out as 8:00, 11:00, then
            // the e-commerce row at 9:00.
            lstFacturas = lstFacturas.OrderBy(P => P.EsVentaComercioElectronico).ThenBy(P => P.FechaHora).Cast<CargaEntrega>().ToList();
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(lstFacturas, null));
        }
        #endregion

        #region Solicitudes de pedido

        [TransaccionSinBloqueos]
        public ActionResult ObtenerSolicitudPedidoCargaEntrega(string ids, int idEmpresa, int idSucursal, int entregarPorNuestraCuenta)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosCargaEntrega ObjService = ctx.GetObject("ServiciosCargaEntrega") as IServiciosCargaEntrega;

            // No sort is applied here, so order requests come back in the order the service
            // returns them.
            List<CargaEntrega> lstSolicitudPedido = ObjService.ObtenerSolicitudesDePedido(ids, idEmpresa, idSucursal, entregarPorNuestraCuenta);

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(lstSolicitudPedido, null));
        }
        #endregion
    }
}
