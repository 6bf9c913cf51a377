/*
 * Controller actions for the sales cancellation workflow: rejecting a pending cancellation
 * request, recording a new request, releasing the stock tied to a sale, and cancelling a sale
 * document with an optional re-issue as a new document. Each action resolves its services from the
 * Spring application context on every call and runs its work against the session's connection
 * string (sm.cadenaConexion), mostly as SQL on tblDocumentosVentasEmitidos. Two actions share
 * state through the liberoInventario column: LiberarStock sets it, and
 * RechazarSolicitudCancelacionComprobante refuses to reject once it is set. Every action answers
 * with a JsonDataResult carrying a success field, and the two actions that catch failures roll
 * back the NHibernate transaction on the session's current database.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Data;
using VelleLio.Base.Security;
using VelleLio.Base.View;
using VelleLio.CFD;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using Spring.Context;
using Spring.Context.Support;
using VelleLio.Base.Excepciones;
using log4net;
using DateTime = System.DateTime;

namespace SuperADMINISTRADOR.Web.Controllers
{
	public partial class VentasController : SuperAdminController
	{
#pragma warning disable 612, 618
#pragma warning restore 612, 618
		/// <summary>
		/// Clears the cancellation-request columns of a document and marks it rejected with the
		/// given comment, unless its stock was already released.
		/// </summary>
		[SessionPerRequestFilter()]
		public ActionResult RechazarSolicitudCancelacionComprobante(long id, string comentario)
		{
			IApplicationContext ctx = ContextRegistry.GetContext();
			IServiciosBaseDatos _SbDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
			// isnull turns a NULL flag into 0, so documents never flagged are cast to false
			// instead of failing the bool cast.
			var consulta = "select isnull(liberoInventario,0) from tblDocumentosVentasEmitidos with(nolock) where id = " + id;
			var liberoInventario = (bool)_SbDatos.ExecuteScalar(sm.cadenaConexion, consulta);

			// After LiberarStock has run for this document, the inventory has already been
			// returned, so the request can no longer be rejected.
			if (liberoInventario)
			{
				return new JsonDataResult("{success:false, message:'No se puede rechazar la solicitud, se liberó stock previamente.'}");
			}
			else
			{
				// Single quotes in the comment are doubled so it stays inside the SQL literal, and
				// a null comment becomes empty. All request fields go back to null and
				// TieneSolicitudCancelacion to 0, so the document no longer shows a pending
				// request.
				var sql = "update tblDocumentosVentasEmitidos set fechaCancelacionSolicitud = null, " +
                   "fechaSolicitaCancelacionUsuario = null, idUsuarioSolicitaCancelacion = null , TieneSolicitudCancelacion=0, " +
                   "EsSolicitudCancelacionEnCeros = null, MotivoCancelacionSolicitud=null,cancelacionRechada =1, comentarioRechazoCancelacionFactura = '" + (comentario ?? "").Replace("'", "''") + "' where id = " + id;

				_SbDatos.ExecuteNonQuery(sm.cadenaConexion, sql);
				return new JsonDataResult("{success:true}");
			}
		}

#pragma warning disable 612, 618
#pragma warning restore 612, 618
		/// <summary>
		/// Records a cancellation request on the document. It only marks the request and does not
		/// cancel anything.
		/// </summary>
		[SessionPerRequestFilter()]
		public ActionResult EnviarSolicitudCancelacionComprobante(long id, string motivoCancelacion, bool esCancelacionCeros,
            string fechaCancelacion, int idMotivoSAt, string folioSustitucion = "") //Recibe como parámetro uuidSustitucion
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
			IServiciosBaseDatos _SbDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
			IServiciosVenta _servicioVenta = (IServiciosVenta)ctx.GetObject("ServiciosVenta");
			// The sale is loaded to read its company and document type for the month rule below.
			Venta venta = _servicioVenta.ObtenerVentaPorIdPantalla(id, sm.cadenaConexion, false);

			var empresaSalesforce = _SbDatos.ExecuteScalar(sm.cadenaConexion, $"select isnull(soloCancelarMesAnioActual,0) from tblEmpresas with(nolock) where id = {venta.Empresa.Id}");
			// When the company has soloCancelarMesAnioActual set, documents whose type Clave is 30
			// or 50 can only be requested in the month and year they were issued. For example, a
			// document issued in March compares "03" plus its year with today's "MMyyyy"; in April
			// the strings differ, and the request is refused with advice to issue a credit note.
			if ((bool)empresaSalesforce && (venta.TipoComprobanteVenta.Tipo.Clave == 30 || venta.TipoComprobanteVenta.Tipo.Clave == 50))
			{
				if (venta.FechaEmision.Value.ToString("MMyyyy") != DateTime.Today.ToString("MMyyyy"))
				{
					return new JsonDataResult("{success:false, message:'No se puede solicitar la cancelación del Comprobante ya que pertenece a otro Mes/año en que se emitió. Recomendación: Emitir una Nota de Crédito.'}");
				}
			}

			// fechaCancelacion is split on '/' as day, month and year, in positions 0, 1 and 2.
			// Input in any other shape throws here, before anything is written.
			var year = int.Parse(fechaCancelacion.Split('/')[2]);
			var month = int.Parse(fechaCancelacion.Split('/')[1]);
			var day = int.Parse(fechaCancelacion.Split('/')[0]);
			DateTime fechaCancelacionDate = new DateTime(year, month, day);

			// The date is written as dd-MM-yyyy and read back by SQL Server style 103, which keeps
			// the day before the month. The request time comes from the database clock through
			// getDate(). Text values are quote-doubled, while numeric values are concatenated as
			// they are.
			string sql = "update tblDocumentosVentasEmitidos set fechaCancelacionSolicitud = convert(datetime, '" + fechaCancelacionDate.ToString("dd-MM-yyyy") + "', 103), " +
				"fechaSolicitaCancelacionUsuario = getDate(), idUsuarioSolicitaCancelacion =" + sm.idUsuario + " , TieneSolicitudCancelacion=1, " +
                "EsSolicitudCancelacionEnCeros =" + (esCancelacionCeros ? "1" : "0") + ", MotivoCancelacionSolicitud='" + (motivoCancelacion ?? "").Replace("'", "''") + "', idMotivoCancelacionSAT = " + idMotivoSAt +
                ", uuidSustitucion='" + (folioSustitucion ?? "").Replace("'", "''") + "' where id = " + id;

			_SbDatos.ExecuteNonQuery(sm.cadenaConexion, sql);
			return new JsonDataResult("{success:true}");
		}

#pragma warning disable 612, 618
#pragma warning restore 612, 618
		/// <summary>
		/// Cancels the inventory movement of a sale and sets liberoInventario = 1, which later
		/// blocks rejecting that sale's cancellation request.
		/// </summary>
		[SessionPerRequestFilter()]
		public ActionResult LiberarStock(long idVenta)
		{
			IApplicationContext ctx = ContextRegistry.GetContext();
			IServiciosVenta _serviciosVenta = (IServiciosVenta)ctx.GetObject("ServiciosVenta");
			IServiciosBaseDatos _SbDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
			IServiciosMovimientoInventario _serviciosMovInventario = (IServiciosMovimientoInventario)ctx.GetObject("ServiciosMovimientoInventario");
			try
			{
				var movTemp = _serviciosMovInventario.ObtenerMovimientoInventarioPorComprobanteVenta(idVenta);
				// The movement is cancelled before the flag is written, so if the cancellation
				// throws, the flag stays unset.
				_serviciosVenta.CancelarMovimientoInventario(movTemp, DateTime.Now, false);
				_SbDatos.ExecuteNonQuery(sm.cadenaConexion, "update tbldocumentosventasemitidos set liberoInventario = 1 where id = " + idVenta);
			}
			catch (Exception ex)
			{
				// Any failure rolls back the NHibernate transaction on the session's database.
				// Quotes in the message become spaces so they don't break the quoted message text.
				NHibernateHelper.Instance.RollbackTransactionOn(this.sm.currentDataBase);
				return new JsonDataResult("{success: false, message:'" + ex.Message.Replace("'", " ") + "'}");
			}

			return new JsonDataResult("{success:true}");
		}
#pragma warning disable 612, 618
#pragma warning restore 612, 618
		/// <summary>
		/// Cancels a sale through the sales service. When reExpedir is true, it also saves a copy
		/// of the sale as a new document.
		/// </summary>
		[SessionPerRequestFilter()]
		public ActionResult CancelarComprobanteVenta(long id, string fechaCancelacion, string observaciones, int idUsuarioAutoriza,
			string contrasenaAutoriza, int estadoCancelacionSAT, bool verificarAbonosAlCancelar, bool cancelaCeros, bool validarCsd,  bool cancelarAlSustituir = false,
			bool esPedidoDividirConError = false, int idMotivoCancelacionSAt = 0,
			string uuidSustituye = "", bool reExpedir = false, bool esPantallaCancelar = false, bool esamsarentasalida = false
			, bool NoMoverInventario = false)
		{
			IApplicationContext ctx = ContextRegistry.GetContext();
			IServiciosVenta _servicioVenta = (IServiciosVenta)ctx.GetObject("ServiciosVenta");
			IServiciosSucursal _servicioSucursal = (IServiciosSucursal)ctx.GetObject("ServiciosSucursal");
			IServiciosSerieFolioDocumento _servSerieFolioDocumento = (IServiciosSerieFolioDocumento)ctx.GetObject("ServiciosSerieFolioDocumento");

			string strResult = "";
			bool error = false;
			// Start time passed to GrabarBitacoraTiempos once the cancellation succeeds.
			DateTime dInicio = DateTime.Now;
			Venta ventaReexpedir = null;
			if (reExpedir)
			{
				// The copy is taken before cancelling by converting the loaded sale to JSON and
				// back, which gives a separate object graph that can be altered and saved as new.
				ventaReexpedir = (Venta)JsonManager.ConvertJsonToObject(typeof(Venta), JsonManager.ConvertObjectToJSON(_servicioVenta.ObtenerVentaPorIdPantalla(id, sm.cadenaConexion, false), ""));
			}

			try
			{
                    var ventaCanceladaSat = _servicioVenta.CancelarComprobante(id, Convert.ToDateTime(fechaCancelacion), observaciones, idUsuarioAutoriza,
                        contrasenaAutoriza, estadoCancelacionSAT, verificarAbonosAlCancelar, cancelaCeros, validarCsd, cancelarAlSustituir, esPedidoDividirConError,
                        idMotivoCancelacionSAt, uuidSustituye, esPantallaCancelar, esamsarentasalida, NoMoverInventario);
					// Set on the returned object so that it appears in the serialized response.
					ventaCanceladaSat.CanceladoAlSustituir = cancelarAlSustituir;

					if (reExpedir && ventaReexpedir != null)
					{
						if (ventaReexpedir.Pagos != null)
						{
							foreach(var pago in ventaReexpedir.Pagos)
							{
								// Ids are reset to 0 throughout the copy so Save treats payments,
								// lines, taxes and other children as new rows rather than the
								// cancelled document's rows.
								pago.Id = 0; 
							}
							
						}
						foreach(var detalle in ventaReexpedir.Detalle)
						{
							detalle.Id = 0;
							if (detalle.Impuestos != null)
							{
								foreach (var imp in detalle.Impuestos)
								{
									imp.Id = 0;
									// Back-references are pointed at the copied objects so every
									// child belongs to the new document.
									imp.Detalle = detalle;
								}

							}
							detalle.Venta = ventaReexpedir;
						}

						if (ventaReexpedir.Otros != null)
						{
							foreach (var otro in ventaReexpedir.Otros)
							{
								otro.Id = 0;
								otro.Venta = ventaReexpedir;
							}
						}

						if (ventaReexpedir.ComplementoPago != null)
						{
							ventaReexpedir.ComplementoPago.Id = 0;
							foreach (var comp in ventaReexpedir.ComplementoPago.Detalle)
							{
								comp.Id = 0;
								comp.ComplementoPago = ventaReexpedir.ComplementoPago;
							}
						}

						ventaReexpedir.Id = 0;

						// Emission date and time both take the branch's time from its postal code,
						// and the folio is the next general folio for the company, branch, type
						// and series.
						ventaReexpedir.HoraEmision = ventaReexpedir.FechaEmision = _servicioSucursal.ObtenerHoraSegunCodigoPostal(ventaReexpedir.Sucursal.Id);
						ventaReexpedir.Folio = _servicioVenta.ObtenerFolioFacturaGeneral(ventaReexpedir.Empresa.Id, ventaReexpedir.Sucursal.Id, ventaReexpedir.TipoComprobanteVenta.Id, ventaReexpedir.Serie,false);


						ventaReexpedir.EsReexpedicionPorCambioRegimen = true;
						// Links the re-issued document to the folio of the one just cancelled.
						ventaReexpedir.FolioAntesReexpedicionPorCambioRegimen = ventaCanceladaSat.Folio;


						var serie = _servSerieFolioDocumento.ObtenerSerieFolioDocumentoImpresion(ventaReexpedir.Empresa.Id, ventaReexpedir.Sucursal.Id, ventaReexpedir.TipoComprobanteVenta.Id, ventaReexpedir.Serie);
						// Only when the series uses the company certificate and the company's
						// first PAC is selected does CfdiPrueba follow that PAC's test-data
						// setting.
						if (serie.UtilizaCertificadoEmpresa)
						{
							Empresa pac = _servSerieFolioDocumento.ObtenerPacEmpresa(ventaReexpedir.Empresa.Id);
							if (pac.PacUnoSeleccionado)
							{
								ventaReexpedir.CfdiPrueba = pac.UsarDatosPruebaPAC;
							}
						}
                        // The copy is saved only after the cancellation call has returned. An
                        // exception here is handled like a cancellation failure, rollback
                        // included.
                        ventaReexpedir = _servicioVenta.Save(ventaReexpedir, false, null, false, true, false, true);
					}

					// The cancelled sale is serialized and Base64-encoded, so no quote inside it
					// can break the reply text.
					strResult = "{success:true, message:'" + EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(ventaCanceladaSat, "")) + "'}";
					DateTime fInicio = DateTime.Now;
					// Timing is recorded only on success, from the start of the request to this
					// point.
					_servicioVenta.GrabarBitacoraTiempos(ventaCanceladaSat, dInicio, fInicio);
				}

			catch (VelleLio.CFD.CFDException ex)
			{
				error = true;
				// Error number 1 gets a fixed message saying the certificate used is the FIEL and
				// asking whether to continue. NumError is returned so the client can tell the
				// cases apart.
				if (ex.NumeroError.Equals(1))
					strResult = "{success:false, message:'El Certificado usado corresponde a la FIEL. ¿desea continuar?', NumError:1}";
				else
					strResult = "{success:false, message:'" + ex.Message.Replace("'", "") + "', NumError:" + ex.NumeroError + "}";

				// The logger is named after the request URL, and quotes are stripped from the
				// logged message.
				LogManager.GetLogger(HttpContext.Request.Url.ToString()).Error(ex.Message.Replace("'", " ").Replace("\"", " "));
			}
			catch (VelleLio.Base.Excepciones.VelleLioException ex)
			{
				error = true;
				strResult = "{success:false, message:'" + ex.Message.Replace("'", "") + "', NumError:" + ex.NumeroError + "}";
				try
				{
					// Logs the stack trace with file information. If building or logging it fails,
					// only the message is logged.
					System.Diagnostics.StackTrace st = new System.Diagnostics.StackTrace(ex, true);
					LogManager.GetLogger(HttpContext.Request.Url.ToString()).Error(st.ToString().Replace("'", " ").Replace("\"", " "));
					LogManager.GetLogger(HttpContext.Request.Url.ToString()).Error(ex.Message.Replace("'", " ").Replace("\"", " "));
				}
				catch
				{
					LogManager.GetLogger(HttpContext.Request.Url.ToString()).Error(ex.Message.Replace("'", " ").Replace("\"", " "));
				}
			}

			catch (NHibernate.HibernateException ex2)
			{
				error = true;
				// The inner exception's message is preferred when present, and quotes are blanked
				// so it fits inside the double-quoted message.
				string mensaje = ex2.Message.Replace("'", " ").Replace("\"", " ");
				if (ex2.InnerException != null)
				{
					if (ex2.InnerException.Message != null)
					{
						mensaje = ex2.InnerException.Message.Replace("'", " ").Replace("\"", " ");
					}
				}
				strResult = "{success:false, message:\"Ha ocurrido un error al cancelar el Comprobante de Venta, ERROR: " + mensaje + "\"}";
				try
				{
					System.Diagnostics.StackTrace st = new System.Diagnostics.StackTrace(ex2, true);
					LogManager.GetLogger(HttpContext.Request.Url.ToString()).Error(ex2);
				}
				catch
				{
					LogManager.GetLogger(HttpContext.Request.Url.ToString()).Error(ex2);
				}

			}
			catch (Exception ex)
			{
				error = true;
				strResult = "{success:false, message:\"Ha ocurrido un error al cancelar el Comprobante de Venta, ERROR: " + ex.Message.Replace("'", " ").Replace("\"", " ") + "\"}";
				try
				{
					LogManager.GetLogger(HttpContext.Request.Url.ToString()).Error(ex);
				}
				catch{
					LogManager.GetLogger(HttpContext.Request.Url.ToString()).Error(ex.Message.Replace("'", " ").Replace("\"", " "));
				}


			}
			finally
			{
				// Every catch sets error, so any failure rolls back the current transaction.
				// Rollback errors are ignored so the prepared response is still returned.
				if (error)
				{
					try
					{
						NHibernateHelper.Instance.RollbackTransactionOn(this.sm.currentDataBase);
					}
					catch
					{
					}
				}
			}

			// Returns the success or error text prepared by the try or catch blocks.
			return new JsonDataResult(strResult);
		}
	}
}
