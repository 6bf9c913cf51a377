/*
 * Server actions for the treasury screens. Each action looks up its services by name from the
 * Spring application context on every call. Database work runs inside the current transaction that
 * NHibernateHelper keeps for the session's database, sm.currentDataBase. Replies are
 * JsonDataResult strings. Several replies put a Base64-encoded JSON payload inside the
 * single-quoted message, and list or entity payloads sent by the client arrive the same way and
 * are decoded before deserializing. The actions cover deposit-confirmation images, justifications,
 * transfer journal lines, commission references, bank commissions, the DIOT provider and treasury
 * poliza headers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web.Mvc;
using Spring.Context.Support;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Data;
using VelleLio.Base.Security;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core;

namespace SuperADMINISTRADOR.Web.Controllers {
	public partial class TesoreriaController : SuperAdminController {

		[SessionPerRequestFilter]
		public ActionResult GuaradarImagenConfirmacionDepositoConfiguracion(int idEmpresa, int tipo) {
			global::Spring.Context.IApplicationContext ctx = ContextRegistry.GetContext();
			global::SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosConfirmacionDepositoConfiguracion servicio = ctx.GetObject("ServiciosConfirmacionDepositoConfiguracion") as global::SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosConfirmacionDepositoConfiguracion;

			// The upload is read from session key "file", so an earlier request in the same
			// session must have stored it there. If that key is absent, the cast yields null and
			// null goes to the service.
			PostedFile file = (PostedFile)this.Session["file"];
			servicio.GuaradarImagenConfirmacionDepositoConfiguracion(idEmpresa, tipo, file);

			// The reply text is fixed. A failure in the service surfaces as an exception, not as
			// success:false.
			return new JsonDataResult(" { success:true, message: '' } ");
		}

		[SessionPerRequestFilter]
		public ActionResult EliminarImagenConfirmacionDepositoConfiguracion(int idEmpresa, int tipo) {
			global::Spring.Context.IApplicationContext ctx = ContextRegistry.GetContext();
			global::SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosConfirmacionDepositoConfiguracion servicio = ctx.GetObject("ServiciosConfirmacionDepositoConfiguracion") as global::SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosConfirmacionDepositoConfiguracion;

			servicio.EliminarImagenConfirmacionDepositoConfiguracion(idEmpresa, tipo);

			return new JsonDataResult(" { success:true, message: 'Se eliminó la imagen' } ");
		}

		/// <summary>
		/// Lists each distinct Justificacion in tblConfirmacionDeposito as a ConsultaGenerica,
		/// putting the same text in Clave, Nombre and ClaveNombre.
		/// </summary>
		[SessionPerRequestFilter]
		public ActionResult ObtenerJustificaciones() {
			global::Spring.Context.IApplicationContext ctx = ContextRegistry.GetContext();
			global::VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos servicioBD = (ctx.GetObject("ServiciosBaseDatos") as global::VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos);
			SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString() );
			List<SuperADMINISTRADOR.Core.ConsultaGenerica > justificaciones = new List< SuperADMINISTRADOR.Core.ConsultaGenerica >();
			int contador = 1;

			SuperADMINISTRADOR.Core.ConsultaGenerica obj = new SuperADMINISTRADOR.Core.ConsultaGenerica();
			String strSQL = "select distinct Justificacion from tblConfirmacionDeposito";
			DataTable dt = servicioBD.ObtenerDataTable(transaction, strSQL);
			// contador rises only for kept rows, so numbering stays gapless. For example, rows "",
			// "A", "B" give A Id 1 and B Id 2. A NULL column becomes DBNull, whose ToString is
			// empty, so it is skipped like "".
			foreach (DataRow row in dt.Rows) {
				if (!string.IsNullOrEmpty(row[0].ToString())) {
					obj = new SuperADMINISTRADOR.Core.ConsultaGenerica();
					obj.Id = contador;
					obj.Clave = row[0].ToString();
					obj.Nombre = row[0].ToString();
					obj.ClaveNombre = row[0].ToString();
					obj.ClaveNumero = contador;

					justificaciones.Add(obj);
					contador++;
				}
			}

			string strObj = JsonManager.ConvertObjectToJSON(justificaciones);
			// The Base64 alphabet contains no apostrophe, so the encoded list can sit inside the
			// single-quoted message without breaking the reply.
			strObj = EncryptionHelper.Base64Encode(strObj);

			return new JsonDataResult(" { success:true, message:'" + strObj + "'} ");
		}

		[SessionPerRequestFilter]
		public ActionResult ReactivarConfirmacionDeposito(int id, string justificacion) {
			global::Spring.Context.IApplicationContext ctx = ContextRegistry.GetContext();
			global::SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosConfirmacionDeposito servicio = ctx.GetObject("ServiciosConfirmacionDeposito") as global::SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosConfirmacionDeposito;

			servicio.Reactivar(id, justificacion);

			return new JsonDataResult(" { success:true, message: 'Se eliminó la imagen' } ");
		}

		[SessionPerRequestFilter]
		public ActionResult ObtenerRenglonesPolizaTransferencias(int idEmpresa, int idSucursal, int idCtOrigen, int idCtDestino, decimal importe) {
			global::Spring.Context.IApplicationContext ctx = ContextRegistry.GetContext();
			global::VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos servicioBD = (global::VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
			global::SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosCuentaContable servicioCuentaContable = (global::SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosCuentaContable)ctx.GetObject("ServiciosCuentaContable");
			global::SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosReferenciaComision servicioRef = (global::SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosReferenciaComision)ctx.GetObject("ServiciosReferenciaComision");

			SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString() );

			string status = "true";
			string response = "";

			// isnull(...,'') turns both a missing idNivel row and a NULL codigoContable into an
			// empty string, so ExecuteScalar never returns null and ToString is safe.
			string strSQLCtOrigen = "select isnull((select codigoContable from tblCuentasTesoreriaNivel where idNivel = {0}),'')";
			string LineaImpresionCtOrigen = servicioBD.ExecuteScalar(transaction, String.Format(strSQLCtOrigen, idCtOrigen)).ToString();

			string strSQLCtDestino = "select isnull((select codigoContable from tblCuentasTesoreriaNivel where idNivel = {0}),'')";
			string LineaImpresionCtDestino = servicioBD.ExecuteScalar(transaction, String.Format(strSQLCtDestino, idCtDestino)).ToString();


			// Only an empty code stops here. A code made only of spaces passes this check and is
			// caught later by the catalog lookup.
			if (String.IsNullOrEmpty(LineaImpresionCtOrigen)) {
				return new JsonDataResult("{success:false,message:'La Cuenta de Tesoreria Origen, no tiene una cuenta contable configurada.'}");
			}

			if (String.IsNullOrEmpty(LineaImpresionCtDestino)) {
				return new JsonDataResult("{success:false,message:'La Cuenta de Tesoreria Destino, no tiene una cuenta contable configurada.'}");
			}

			/* Origen */
			int idCuentaCtOrigen = Convert.ToInt32(servicioBD.ExecuteScalar(transaction, ObtenerSQLIdCuentaContable(idEmpresa, LineaImpresionCtOrigen)));
			// A zero comes from the isnull default when no catalog row matches, or from "select 0"
			// when the code has no segments.
			if (idCuentaCtOrigen == 0) {
				return new JsonDataResult("{success:false,message:'La Cuenta de Tesoreria Origen, tiene una cuenta contable configurada: " + LineaImpresionCtOrigen + ", pero no existe en el catalogo.'}");
			}
			/* Destino */
			int idCuentaCtDestino = Convert.ToInt32(servicioBD.ExecuteScalar(transaction, ObtenerSQLIdCuentaContable(idEmpresa, LineaImpresionCtDestino)));
			if (idCuentaCtDestino == 0) {
				return new JsonDataResult("{success:false,message:'La Cuenta de Tesoreria Destino, tiene una cuenta contable configurada: " + LineaImpresionCtDestino + ", pero no existe en el catalogo.'}");
			}
			// Both combos are fetched only after both ids are known to be nonzero.
			SuperADMINISTRADOR.Core.CuentaContableCombo ccCtOrigen = servicioCuentaContable.ObtenerCuentaContableComboPorId(idCuentaCtOrigen);
			SuperADMINISTRADOR.Core.CuentaContableCombo ccCtDestino = servicioCuentaContable.ObtenerCuentaContableComboPorId(idCuentaCtDestino);

			List<SuperADMINISTRADOR.Core.CapturaPolizaDetalle> listCapturaPolizaDetalle = new List<SuperADMINISTRADOR.Core.CapturaPolizaDetalle>();

			// The destination account takes the charge (ImporteCargo) and the origin takes the
			// credit (ImporteAbono) for the same importe, so the entry balances. For example,
			// importe 1500 gives destination cargo 1500 and origin abono 1500.
			listCapturaPolizaDetalle.Add(new SuperADMINISTRADOR.Core.CapturaPolizaDetalle() {
				CuentaContable = new SuperADMINISTRADOR.Core.CuentaContable() {
					Id = ccCtDestino.Id,
					LineaImpresion = ccCtDestino.LineaImpresion,
					Nombre = ccCtDestino.Nombre
				},
				ImporteCargo = importe
			});
			listCapturaPolizaDetalle.Add(new SuperADMINISTRADOR.Core.CapturaPolizaDetalle() {
				CuentaContable = new SuperADMINISTRADOR.Core.CuentaContable() {
					Id = ccCtOrigen.Id,
					LineaImpresion = ccCtOrigen.LineaImpresion,
					Nombre = ccCtOrigen.Nombre
				},
				ImporteAbono = importe
			});

			response = JsonManager.ConvertObjectToJSON(listCapturaPolizaDetalle);
			response = EncryptionHelper.Base64Encode(response);

			return new JsonDataResult("{success:" + status + ",message:'" + response + "'}");
		}

		/// <summary>
		/// Turns a space-separated account code into a query for the catalog account id. Runs of
		/// spaces leave empty pieces, which are dropped first. Each remaining segment, by position,
		/// must equal cuentaNivel1, cuentaNivel2 and so on. For example, "1102 01 003" yields
		/// "cc.cuentaNivel1 = 1102 and cc.cuentaNivel2 = 1 and cc.cuentaNivel3 = 3".
		/// Convert.ToInt32 drops leading zeros and throws FormatException on a non-numeric segment.
		/// Levels beyond the segment count are not constrained, and top 1 takes the first match.
		/// </summary>
		private string ObtenerSQLIdCuentaContable(int idEmpresa, string LineaImpresion) {
			string[] strSplit = LineaImpresion.Trim().Split(' ');
			List<string> strSplitOrdenado = new List<string>();
			foreach (string str in strSplit) {
				if (!string.IsNullOrEmpty(str)) {
					strSplitOrdenado.Add(str);
				}
			}
			strSplit = strSplitOrdenado.ToArray();
			string strCondicion = "";
			for (int i = 0; i < strSplit.Length; i++) {
				if (!string.IsNullOrEmpty(strSplit[i]))
					strCondicion += string.Format("{0} cc.cuentaNivel{1} = {2} ", i > 0 ? "and" : "", (i + 1), Convert.ToInt32(strSplit[i]));
			}


			// An empty or blank code leaves strCondicion empty. "select 0" then returns the same
			// zero the callers treat as not found.
			if (strCondicion.Length > 0) {
				// The format arguments are swapped on purpose: {1} is the company filter and {0}
				// is the level condition.
				return string.Format("select isnull((select top 1 cc.idNivel from tblCuentasContables cc where cc.idEmpresa = {1} and {0}),0)", strCondicion, idEmpresa);
			}
			else {
				return "select 0";
			}
		}

		[SessionPerRequestFilter]
		public ActionResult ObtenerReferenciasComisiones(int idCT) {
			global::Spring.Context.IApplicationContext ctx = ContextRegistry.GetContext();
			global::SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosReferenciaComision servicioRC = (global::SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosReferenciaComision)ctx.GetObject("ServiciosReferenciaComision");

			List<SuperADMINISTRADOR.Core.ReferenciaComision> list = new List<SuperADMINISTRADOR.Core.ReferenciaComision>();
			list = servicioRC.ObtenerReferenciasComisiones(idCT);

			return new JsonDataResult(JsonManager.ConvertObjectToJSON(list));
		}

		[SessionPerRequestFilter]
		public ActionResult GuardarReferenciasComisiones(int idCT, String strObj, int idProveedor = 0, decimal ivaDIOT = 0) {
			global::Spring.Context.IApplicationContext ctx = ContextRegistry.GetContext();
			global::VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos servicioBD = (global::VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
			global::SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosReferenciaComision servicioRC = (global::SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosReferenciaComision)ctx.GetObject("ServiciosReferenciaComision");

			SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString() );

			List<SuperADMINISTRADOR.Core.ReferenciaComision> list = (List<SuperADMINISTRADOR.Core.ReferenciaComision>)JsonManager.ConvertJsonToObject(typeof(List<SuperADMINISTRADOR.Core.ReferenciaComision>), EncryptionHelper.Base64Decode(strObj));
			List<int> listIds = list.Select(f => f.Id).ToList();

			// The delete runs before saving, so rows created below, whose new ids are not in
			// listIds, are not removed. New items carry Id 0, which matches no stored row. If the
			// list is empty, the delete is skipped and existing references for the account are
			// kept.
			if (listIds.Count > 0)
				servicioBD.ExecuteNonQuery(String.Format("delete rc from tblReferenciasComisiones rc where rc.idCt={0} and rc.id not in ({1});", idCT, String.Join(",", listIds.ToArray())), transaction);

			foreach (SuperADMINISTRADOR.Core.ReferenciaComision ref1 in list) {
				// Every item is tied to idCT whatever Ct it arrived with. Id 0 means insert; any
				// other id means update.
				ref1.Ct = new SuperADMINISTRADOR.Core.CuentaTesoreriaNivel() { Id = idCT };
				if (ref1.Id == 0)
					servicioRC.Save(ref1);
				else
					servicioRC.Update(ref1);
			}

			// An idProveedor of zero or less clears proveedorDIOT to NULL. ivaDIOT is written as
			// given.
			string strActualizarProveedorIva = "update tblCuentasTesoreriaNivel set proveedorDIOT=" + (idProveedor > 0 ? idProveedor.ToString() : "null") + ", IVAComisiones = " + ivaDIOT + "  where idNivel = " + idCT;
			servicioBD.ExecuteNonQuery(strActualizarProveedorIva, transaction);

			ActionResult result = new JsonDataResult("{success:true}");
			return result;
		}

		[SessionPerRequestFilter]
		public ActionResult GuardarComisionBancaria(string strEntidad) {
			global::Spring.Context.IApplicationContext ctx = ContextRegistry.GetContext();
			global::VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos servicioBD = (global::VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
			global::SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosComisionBancaria servicio = (global::SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosComisionBancaria)ctx.GetObject("ServiciosComisionBancaria");

			SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString() );

			SuperADMINISTRADOR.Core.ComisionBancaria comisionBancaria = (SuperADMINISTRADOR.Core.ComisionBancaria)JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.Core.ComisionBancaria), EncryptionHelper.Base64Decode(strEntidad));

			if (comisionBancaria.Id == 0)
				comisionBancaria = servicio.Save(comisionBancaria);
			else
				comisionBancaria = servicio.Update(comisionBancaria);

			return new JsonDataResult("{success:true}");
		}

		[SessionPerRequestFilter]
		public ActionResult GenerarComisionBancaria(string strLista) {
			global::Spring.Context.IApplicationContext ctx = ContextRegistry.GetContext();
			global::VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos servicioBD = (global::VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
			global::SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosComisionBancaria servicio = (global::SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosComisionBancaria)ctx.GetObject("ServiciosComisionBancaria");


			SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString() );

			List<SuperADMINISTRADOR.Core.ConciliacionBancaria> list = (List<SuperADMINISTRADOR.Core.ConciliacionBancaria>)JsonManager.ConvertJsonToObject(typeof(List<SuperADMINISTRADOR.Core.ConciliacionBancaria>), EncryptionHelper.Base64Decode(strLista));

			servicio.GenerarComisionBancaria(list);

			return new JsonDataResult("{success:true}");
		}

		[SessionPerRequestFilter]
		public ActionResult EliminarComisionesBancarias(int idCT, string fechaInicio, string fechaFin) {
			global::Spring.Context.IApplicationContext ctx = ContextRegistry.GetContext();
			global::VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos servicioBD = (global::VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
			global::SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosComisionBancaria servicio = (global::SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosComisionBancaria)ctx.GetObject("ServiciosComisionBancaria");

			servicio.EliminarComisionesBancarias(idCT, fechaInicio, fechaFin);

			return new JsonDataResult("{success:true}");
		}

		[SessionPerRequestFilter]
		public ActionResult BuscarComisionesBancarias() {
			global::Spring.Context.IApplicationContext ctx = ContextRegistry.GetContext();
			global::SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosReferenciaComision servicio = (global::SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosReferenciaComision)ctx.GetObject("ServiciosReferenciaComision");

			List<SuperADMINISTRADOR.Core.ConciliacionBancaria> list = new List<SuperADMINISTRADOR.Core.ConciliacionBancaria>();
			list = servicio.BuscarComisionesBancarias();

			return new JsonDataResult(JsonManager.ConvertObjectToJSON(list));
		}

		[SessionPerRequestFilter]
		public ActionResult ObtenerProveedorDIOT(int idCT) {
			global::Spring.Context.IApplicationContext ctx = ContextRegistry.GetContext();
			global::VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos baseDatosServicios = (global::VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
			global::SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosProveedor servicioProveedor = (global::SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosProveedor)ctx.GetObject("ServiciosProveedor");

			SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString() );

			string objProveedor = "null";

			int idProveedor = Convert.ToInt32(baseDatosServicios.ExecuteScalar(transaction, String.Format("select isnull((select proveedorDIOT from tblCuentasTesoreriaNivel where idNivel = {0}),0);", idCT)));

			if (idProveedor > 0) {
				SuperADMINISTRADOR.Core.ProveedorDTO pro = servicioProveedor.FindByIdDTO(idProveedor);

				objProveedor = JsonManager.ConvertObjectToJSON(pro);
			}

			decimal ivaDIOT = Convert.ToDecimal(baseDatosServicios.ExecuteScalar(transaction, String.Format("select isnull((select IVAComisiones from tblCuentasTesoreriaNivel where idNivel = {0}),0);", idCT)));

			return new JsonDataResult("{proveedor:" + objProveedor + ",ivaDIOT:" + ivaDIOT.ToString() + "}");
		}

		[SessionPerRequestFilter]
		public ActionResult BuscarPolizaTesoreria(int idEmpresa, int idSucursal, int idTipoPoliza, int numero, string fecha) {
			global::Spring.Context.IApplicationContext ctx = ContextRegistry.GetContext();
			global::VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos servicioBD = (global::VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
			global::SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosMovimientoTesoreria servicio = (global::SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosMovimientoTesoreria)ctx.GetObject("ServiciosMovimientoTesoreria");

			SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString() );

			DateTime _fecha = this.ObtenerFechaString(fecha);
			string strSQL = String.Format("select isnull(( select top 1 id "
			+ " from tblMovimientosTesoreria "
			+ " where 1=1 "
			+ " and idEmpresa={0} "
			+ " and idSucursal={1} "
			+ " and idTipoPoliza={2} "
			+ " and clave={3} "
			+ " and YEAR(fecha) = {4} "
			+ " and MONTH(fecha) = {5} "
			+ "),0)", idEmpresa, idSucursal, idTipoPoliza, numero, _fecha.Year, _fecha.Month);
			int idMovimientoTesoreria = Convert.ToInt32(servicioBD.ExecuteScalar(transaction, strSQL));
			SuperADMINISTRADOR.Core.MovimientoTesoreria obj = new SuperADMINISTRADOR.Core.MovimientoTesoreria();

			if (idMovimientoTesoreria > 0) {
				obj = servicio.ObtenerRegistroMovimientoTesoreriaPorId(idMovimientoTesoreria);
				int numDetalles = 0;
				if (obj.MovimientosTesoreriaDetalles != null) {
					numDetalles = obj.MovimientosTesoreriaDetalles.Count;
				}
				// A header with no detail rows is deleted inside the current transaction and
				// treated as not found. The caller then gets a fresh object instead of an empty
				// stored one.
				if (numDetalles == 0) {
					servicioBD.ExecuteNonQuery("delete tblMovimientosTesoreria where id = " + idMovimientoTesoreria, transaction);
					idMovimientoTesoreria = 0;
				}
			}

			if (idMovimientoTesoreria == 0) {
				obj = new SuperADMINISTRADOR.Core.MovimientoTesoreria() {
					Empresa = new SuperADMINISTRADOR.Core.EmpresaDTO() { Id = idEmpresa },
					Sucursal = new SuperADMINISTRADOR.Core.SucursalDTO() { Id = idSucursal },
					TipoPoliza = new SuperADMINISTRADOR.Core.TipoPoliza() { Id = idTipoPoliza },
					Clave = numero,
					Fecha = _fecha
				};
			}

			return new JsonDataResult(JsonManager.ConvertObjectToJSON(obj));
		}

		[SessionPerRequestFilter]
		public ActionResult CambiarEncabezadoPolizaTesoreria(int idPoliza, int idEmpresa, int idSucursal, int idTipoPoliza, int numeroPoliza, string fechaPoliza) {
			global::Spring.Context.IApplicationContext ctx = ContextRegistry.GetContext();
			global::VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos servicioBD = (global::VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
			global::VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBitacora servicioBitacora = (global::VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBitacora)ctx.GetObject("ServiciosBitacora");
			global::SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosMovimientoTesoreria servicio = (global::SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosMovimientoTesoreria)ctx.GetObject("ServiciosMovimientoTesoreria");

			SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString() );

			// A null date becomes an empty string, and each apostrophe is doubled so the value
			// stays inside the quoted SQL literal.
			string fechaPolizaSegura = (fechaPoliza ?? "").Replace("'", "''");
			servicioBD.ExecuteNonQuery(String.Format("update tblMovimientosTesoreria "
			+ "set "
			+ " idEmpresa ={0}"
			+ " , idSucursal={1}"
			+ " , idTipoPoliza={2}"
			+ " , clave={3}"
			+ " , fecha='{4}' "
			+ " where id={5}", idEmpresa, idSucursal, idTipoPoliza, numeroPoliza, fechaPolizaSegura, idPoliza), transaction);

			// The reload happens after the UPDATE, so the audit text reflects the new header
			// values.
			SuperADMINISTRADOR.Core.MovimientoTesoreria movTesoreria = servicio.ObtenerRegistroMovimientoTesoreriaPorId(idPoliza);
			try {
				global::SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosSucursal servicioSucursal = (global::SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosSucursal)ctx.GetObject("ServiciosSucursal");
				// The company id comes from the stored movement, while the company name, branch
				// and user come from the session manager sm.
				int idEmpresaBitacora = movTesoreria.Empresa.Id;
				string nombreEmpresaBitacora = sm.nombreEmpresa;
				int idSucursalBitacora = Convert.ToInt32(sm.idSucursal);
				string nombreSucursalBitacora = servicioSucursal.ObtenerSucursalDTOById(Convert.ToInt32(sm.idSucursal)).Nombre;
				int idUsuarioBitacora = int.Parse(sm.idUsuario.ToString());
				string nombreUsuarioBitacora = sm.nombreUsuario.ToString();
				string nombreTablaBitacora = "MovimientoTesoreria";
				VelleLio.Infraestructure.Core.EnumTipoMovimiento tipoMovimiento = VelleLio.Infraestructure.Core.EnumTipoMovimiento.Cambio;
				string descripcionBitacora = String.Format("Editar Encabezado: Id({0}) {1}{2} {3}."
					, movTesoreria.Id
					, movTesoreria.TipoPoliza.Clave
					, movTesoreria.Clave
					, movTesoreria.Fecha.ToString("dd/MM/yyyy"));

				VelleLio.Infraestructure.Core.Bitacora objBitacora = new VelleLio.Infraestructure.Core.Bitacora(
					idEmpresaBitacora
					, nombreEmpresaBitacora
					, idSucursalBitacora
					, nombreSucursalBitacora
					, idUsuarioBitacora
					, nombreUsuarioBitacora
					, nombreTablaBitacora
					, tipoMovimiento
					, descripcionBitacora
				);

				servicioBitacora.GrabarBitacora(objBitacora, sm.cadenaConexion.ToString(), true);
			}
			catch (Exception ex) {
				// Any error while building or writing the audit entry is logged under a logger
				// named by the request URL and then swallowed. The header update stands and the
				// reply is still success:true.
				log4net.ILog log = log4net.LogManager.GetLogger(Request.Url.ToString());
				log.Error(ex);
			}

			return new JsonDataResult("{success:true}");
		}

		/// <summary>
		/// Returns a newly constructed Gasto with its default property values.
		/// </summary>
		public global::SuperADMINISTRADOR.Core.Gasto obtenerGastosSQL(int idmpresa, int idSucursal, int clave) {
			global::SuperADMINISTRADOR.Core.Gasto obj = new global::SuperADMINISTRADOR.Core.Gasto();
			return obj;
		}

	}
}
