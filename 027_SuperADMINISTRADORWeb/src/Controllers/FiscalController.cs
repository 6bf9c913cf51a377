/*
 * Exposes fiscal operations as MVC actions that take their services from the Spring application
 * context and answer with hand-built JSON strings holding success and message. REPs for a policy
 * are handled in two calls: ObtenerREPsEnPoliza looks them up and keeps the list in session, and
 * AplicarREPsEnPoliza applies that stored list, so it only works after a lookup in the same
 * session. The other two actions stage a cancellation-log report in session or forward a date
 * range for reprocessing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using System.Xml.Serialization;
using System.Xml.Schema;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Security;
using VelleLio.Base.View;
using VelleLio.CFD.Core;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Retenciones;
using VelleLio.Infraestructure.MetaData;
using SuperADMINISTRADOR.Contabilidad;
using Spring.Context.Support;
using Bytescout.XLS;
using ExcelDataReader;

namespace SuperADMINISTRADOR.Web.Controllers
{
	public partial class FiscalController : Controller
    {	
								
		[SessionPerRequestFilter]
		public ActionResult ObtenerREPsEnPoliza(string objEntity) {
			var appCtx = ContextRegistry.GetContext();
			var foServicesBaseDatos = (IServiciosBaseDatos)appCtx.GetObject("ServiciosBaseDatos");
			var foServicesCFD = (IServiciosCFD)appCtx.GetObject("ServiciosCFD");
			string success = "true";
			string message = "";
			var cfd = new VelleLio.Infraestructure.Core.ComprobanteFiscal();
			// The payload arrives as Base64 text, which is decoded and then deserialized from JSON
			// into the policy filter object.
			var poliza = (rptREPsEnPolizaUI)VelleLio.Base.View.JsonManager.ConvertJsonToObject(typeof(VelleLio.Infraestructure.Core.rptREPsEnPolizaUI), EncryptionHelper.Base64Decode(objEntity));
			var liReporte = foServicesCFD.ObtenerREPsEnPoliza(poliza);
			message = VelleLio.Base.View.JsonManager.ConvertObjectToJSON(liReporte, null);
			// Base64 output contains no quotes, so the JSON can sit inside the single-quoted
			// message of the hand-built response without escaping.
			message = EncryptionHelper.Base64Encode(message);
			// AplicarREPsEnPoliza reads the list back from this key, so the client never sends it
			// back.
			Session["ObtenerREPsEnPoliza"] = liReporte;
			return new JsonDataResult("{success:" + success + ",message:'" + message + "'}");
		}

		[SessionPerRequestFilter]
		public ActionResult AplicarREPsEnPoliza() {
			var appCtx = ContextRegistry.GetContext();
			var foServicesBaseDatos = (IServiciosBaseDatos)appCtx.GetObject("ServiciosBaseDatos");
			var foServicesCFD = (IServiciosCFD)appCtx.GetObject("ServiciosCFD");
			string success = "true";
			string message = "";
			if (Session["ObtenerREPsEnPoliza"] != null) {
				// A wrong type in session and an error raised while applying both end in this
				// catch and get the same lost-session message.
				try {
					var liReporte = (List<VelleLio.Infraestructure.Core.ComprobanteFiscal>)Session["ObtenerREPsEnPoliza"];
					foServicesCFD.AplicarREPsEnPoliza(liReporte);
				} catch (Exception) {
					success = "false";
					message = "Se perdio la sesión. favor de consultar de nuevo.";
				}
			} else {
				success = "false";
				message = "Se perdio la sesión. favor de consultar de nuevo.";
			}
			return new JsonDataResult("{success:" + success + ",message:'" + message + "'}");
		}


        [SessionPerRequestFilter]
		public ActionResult ImprimirBitacoraCancelaciones(string nombreReporte, string query, int tipo) {
			var appCtx = ContextRegistry.GetContext();
			var foServices = (IServiciosBitacoraCancelacion)appCtx.GetObject("ServiciosBitacoraCancelacion");
			query = EncryptionHelper.Base64Decode(query);
			IList<BitacoraCancelacion> liReporte = foServices.ObtenerReporte(query, tipo);
			ParametrosReporteDTO objREselect = new ParametrosReporteDTO();
			objREselect.Titulo = nombreReporte;
			objREselect.TipoReporte = "true";
			objREselect.Entidad = "BitacoraCancelacion";
			objREselect.Hql = "";
			objREselect.IsTotalesDetalles = "";
			objREselect.NombrePantalla = "";
			objREselect.NumeroCeros = "";
			objREselect.ExtraParams = tipo.ToString();
			objREselect.Seleccion = "";
			objREselect.OcultarEncabezados = false;
			// The fetched rows go into session beside these parameters rather than into the
			// response, which is empty.
			Session.Add("ImpresionParametros", objREselect);
			Session.Add("ImpresionListObject", liReporte);
			return new JsonDataResult("");
		}
		
		[SessionPerRequestFilter]
		public ActionResult ReprocesarCFDIDetalle(string fechaInicio, string fechaFin) {
			var success = "true";
            var message = "";
			var appCtx = ContextRegistry.GetContext();
			var srvCFD = appCtx.GetObject("ServiciosCFD") as IServiciosCFD;
			// The date strings are passed on unparsed. Success is reported as true whenever this
			// call returns, and no exception from it is caught here.
			srvCFD.ReprocesarCFDIDetalle(fechaInicio, fechaFin);
            return new JsonDataResult("{success:" + success + ",message:'" + message + "'}");
		}

    }
}
