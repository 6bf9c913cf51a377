/*
 * Controller actions for treasury cheques and scheduled payments. Each action resolves a business
 * service by name from the Spring application context, hands it the request values, and wraps the
 * result in a JsonDataResult, usually after JsonManager serializes it. The actions share no
 * fields; their common state is the HTTP session's "cadenaConexion" connection string and the
 * current database that the session manager reports, whose transaction is rolled back after some
 * lookups and after a failed apply. The helpers BuscarPagosActivos, asignarChequeaDetalle and
 * asignarProgramacionChequeaDetalle are public methods that other code of this controller calls
 * with an already built cheque.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;


namespace SuperADMINISTRADOR.Web.Controllers
{
	public partial class TesoreriaController : SuperAdminController
	{


		[VelleLio.Base.ActionFilters.SessionPerRequestFilter]
		public ActionResult ObtenerPolizaDetalle(string strJson, int idPolizaGenerar, string listaSel)
		{
			// strJson carries the cheque header and listaSel carries only the detail lines the
			// user picked. Both are deserialized here and passed together, so the service builds
			// the entries from the selected lines and not from every detail line the header may
			// hold.
			SuperADMINISTRADOR.Core.Cheque oCheque = (SuperADMINISTRADOR.Core.Cheque)VelleLio.Base.View.JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.Core.Cheque), strJson);
			List<SuperADMINISTRADOR.Core.ChequeDetalle> lista = (List<SuperADMINISTRADOR.Core.ChequeDetalle>)VelleLio.Base.View.JsonManager.ConvertJsonToObject(typeof(List<SuperADMINISTRADOR.Core.ChequeDetalle>), listaSel);
			// RenglonesPolizaCheque works out the journal lines for the poliza idPolizaGenerar.
			// The list goes back to the client as JSON and is not saved here.
			List<SuperADMINISTRADOR.Core.CapturaPolizaDetalle> catalogoAsientos = ((SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosCheque)Spring.Context.Support.ContextRegistry.GetContext().GetObject("ServiciosCheque")).RenglonesPolizaCheque(oCheque, idPolizaGenerar, lista);
			System.Web.Mvc.ActionResult result = new VelleLio.Base.View.JsonDataResult(VelleLio.Base.View.JsonManager.ConvertObjectToJSON(catalogoAsientos, string.Empty));

			return result;
		}


		[VelleLio.Base.ActionFilters.SessionPerRequestFilter]
		public ActionResult ObtenerPagosProgramados(string claveProveed, int empresa, int sucursal, string usuarioElabora)
		{
			// An empty or null supplier key becomes 0 and goes to the service as is. Non-numeric
			// text makes int.Parse throw a FormatException, which this action does not catch.
			int clave = String.IsNullOrEmpty(claveProveed) ? 0 : int.Parse(claveProveed);

			Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
			SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosProgramacionCheque serviciosProgramacionCheque =
				  (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosProgramacionCheque)ctx.GetObject("ServiciosProgramacionCheque");


			IList<SuperADMINISTRADOR.Core.ChequeDetalle> lista = serviciosProgramacionCheque.ObtenerPagosProgramados(clave, empresa, sucursal, usuarioElabora);

			// The client always gets a response. It receives the serialized list when there is one
			// and an empty string when the service returns null.
			if (lista != null)
			{
				System.Web.Mvc.ActionResult result = new VelleLio.Base.View.JsonDataResult(VelleLio.Base.View.JsonManager.ConvertObjectToJSON(lista, string.Empty));
				return result;
			}
			else//ewn caso de arrojar nulo debee de mostrar algo
			{
				System.Web.Mvc.ActionResult result = new VelleLio.Base.View.JsonDataResult("");
				return result;
			}
		}

		/// <summary>
		/// funcion para obtener el cheque que agrego cada folio
		/// </summary>
		/// <param name="idcheque"></param>
		/// <returns></returns>
		[VelleLio.Base.ActionFilters.SessionPerRequestFilter]
		public ActionResult ObtenerChequeUsado(int idcheque)
		{
			Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
			VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos serviciosBaseDatos =
					(VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

			// Uses the transaction already open for the database that sm.currentDataBase names, so
			// the query below runs inside the request's own unit of work.
			System.Data.SqlClient.SqlTransaction transaction =
				VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

			string chequeUsado = "";
			// idcheque is an int, so only a number is appended to the SQL. The join returns the
			// company, branch and chequebook keys plus the cheque folio, in that column order,
			// which the formatting below relies on.
			System.Data.DataTable datoCheque = serviciosBaseDatos.ObtenerDataTable(transaction, "select e.clave ,s.clave,cheq.clave,c.folio from tblCheques as c inner join tblEmpresas as e on e.id = c.idEmpresa inner join tblSucursales as s on s.id = c.idSucursal inner join tblChequeras as cheq on cheq.id = c.idChequera where c.id = " + idcheque);


			// With no matching cheque the response is the empty string. If several rows came back,
			// each pass overwrites chequeUsado and the last row is the one sent.
			if (datoCheque.Rows.Count > 0)
			{
				foreach (System.Data.DataRow datas in datoCheque.Rows)
				{
					// Each key is parsed as an int and zero padded. For keys 5, 12 and 3 with
					// folio 1024 the text is " Emp. = 005, Suc. = 012, Chequera = 03, Folio Cheque
					// = 1024". A key that is not numeric text throws.
					chequeUsado = " Emp. = " + int.Parse(datas[0].ToString()).ToString("000") + ", Suc. = " + int.Parse(datas[1].ToString()).ToString("000") + ", Chequera = " + int.Parse(datas[2].ToString()).ToString("00") + ", Folio Cheque = " + datas[3].ToString();
				}
			}

			return new VelleLio.Base.View.JsonDataResult(chequeUsado);

		}


		[VelleLio.Base.ActionFilters.SessionPerRequestFilter]
		public ActionResult ObtenerNumeroComprobantes(int idEmpresa, int idSucursal, int idTipoPago, int idChequera)
		{
			Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
			SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosCheque serviciosCheque =
				(SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosCheque)ctx.GetObject("ServiciosCheque");
			// The service's count is turned into text with ToString and sent as a bare value, not
			// as JSON.
			System.Web.Mvc.ActionResult result = new VelleLio.Base.View.JsonDataResult(serviciosCheque.ObtenerNumeroComprobantes(idEmpresa, idSucursal, idTipoPago, idChequera).ToString());
			return result;
		}

		[VelleLio.Base.ActionFilters.SessionPerRequestFilter]
		public System.Web.Mvc.ActionResult ObtenerNumeroCompProgramacionCheque(int idEmpresa, int idSucursal, int idTipoPago)
		{
			Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
			SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosProgramacionCheque serviciosProgramacionCheque =
			   (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosProgramacionCheque)ctx.GetObject("ServiciosProgramacionCheque");
			// Same shape as ObtenerNumeroComprobantes but for scheduled payments, which are looked
			// up without a chequebook.
			System.Web.Mvc.ActionResult result = new VelleLio.Base.View.JsonDataResult(serviciosProgramacionCheque.ObtenerNumeroComprobantes(idEmpresa, idSucursal, idTipoPago).ToString());
			return result;
		}

		[VelleLio.Base.ActionFilters.SessionPerRequestFilter]
		public ActionResult ObtenerSiguenteFolio(int idEmpresa, int idSucursal, int idTipoPago)
		{
			Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
			SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosProgramacionCheque serviciosProgramacionCheque =
				 (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosProgramacionCheque)ctx.GetObject("ServiciosProgramacionCheque");
			// The next folio for the company, branch and payment type is sent as plain text.
			// Nothing is reserved here, so the number only holds until something else uses it.
			System.Web.Mvc.ActionResult result = new VelleLio.Base.View.JsonDataResult(serviciosProgramacionCheque.ObtenerSiguenteFolio(idEmpresa, idSucursal, idTipoPago).ToString());
			return result;
		}


		/// <summary>
		/// Checks the cheque's detail lines against active payments through the session connection
		/// string. If "cadenaConexion" is not in the session, ToString throws before the service is
		/// called.
		/// </summary>
		public bool BuscarPagosActivos(SuperADMINISTRADOR.Core.Cheque c)
		{
			bool flag = true;
			Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
			SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosCheque serviciosCheque = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosCheque)ctx.GetObject("ServiciosCheque");

			flag = serviciosCheque.BuscarPagosActivos(c.Detalle, HttpContext.Session["cadenaConexion"].ToString());

			return flag;
		}

		/// <summary>
		/// solo coloca el cheque esta relacionado con el detalle del cheque
		/// </summary>
		/// <param name="c"></param>
		public void asignarChequeaDetalle(SuperADMINISTRADOR.Core.Cheque c)
		{
			// Points every detail line back at its parent cheque so both sides of the link agree.
			// Detalle must not be null, and on an empty list nothing changes.
			foreach (SuperADMINISTRADOR.Core.ChequeDetalle det in c.Detalle)
			{
				det.Cheque = c;
			}
		}
		/// <summary>
		/// Does the same for a payment schedule and its detail lines.
		/// </summary>
		public void asignarProgramacionChequeaDetalle(SuperADMINISTRADOR.Core.ProgramacionCheque c)
		{
			foreach (SuperADMINISTRADOR.Core.ProgramacionChequeDetalle det in c.Detalle)
			{
				det.ProgramacionCheque = c;
			}
		}


		/// <summary>
		/// funcion para buscar el cheque para ver la informacion de los movimientos solo esta buscando 
		/// pro la empresa, sucursal, tipo de pago, chequera y el folio del cheque
		/// </summary>
		/// <returns></returns>
		[VelleLio.Base.ActionFilters.SessionPerRequestFilter]
		public ActionResult BuscarChequePorParametros(int idEmpresa, int idSucursal, int idTipoPago, int idChequera, long folio)
		{
			Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
			VelleLio.Base.View.SessionManager sm = new VelleLio.Base.View.SessionManager();
			SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosCheque serviciosCheque = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosCheque)ctx.GetObject("ServiciosCheque");
			// The cheque is found by its full key, the folio together with company, branch,
			// payment type and chequebook. The folio alone does not pick it.
			SuperADMINISTRADOR.Core.Cheque cheq = serviciosCheque.BuscarChequePorEmpresaSucursal(idEmpresa, idSucursal, idTipoPago, idChequera, folio);

			string datos = string.Empty;
			if (cheq != null)
			{
				// Marks every detail line as selected so the client shows the whole cheque as
				// chosen when it opens it.
				foreach (SuperADMINISTRADOR.Core.ChequeDetalle det in cheq.Detalle)
				{
					det.Seleccionado = true;
				}
				// The JSON is Base64 encoded, so the client must decode it before parsing.
				// BuscarProgramacionChequePorParametros sends plain JSON instead.
				datos = VelleLio.Base.Security.EncryptionHelper.Base64Encode(VelleLio.Base.View.JsonManager.ConvertObjectToJSON(cheq, ""));
				// The rollback comes after serialization, so the detail lines are read while the
				// transaction is open. It then ends the transaction without committing the
				// Seleccionado changes made to the loaded entities.
				VelleLio.Base.Data.NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase.ToString());
				return new VelleLio.Base.View.JsonDataResult(datos);
			}
			else
			{
				// A missing cheque gives an empty string, and no rollback happens on this path.
				return new VelleLio.Base.View.JsonDataResult("");
			}
		}

		/// <summary>
		/// BUSQUEDA DEL CHEQUE POR LOS PARAMETROS EMPRESA, SUCURSAL, TIPO DE PAGO Y EL FOLIO DEL CHEQUE
		/// EN CASO DE NO EXISTIR REGRESARA UN VALOR VACIO
		/// </summary>
		/// <param name="idEmpresa"></param>
		/// <param name="idSucursal"></param>
		/// <param name="idTipoPago"></param>
		/// <param name="folio"></param>
		/// <returns></returns>
		[VelleLio.Base.ActionFilters.SessionPerRequestFilter]
		public ActionResult BuscarProgramacionChequePorParametros(int idEmpresa, int idSucursal, int idTipoPago,  long folio)
		{
			Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
			SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosProgramacionCheque serviciosProgramacionCheque =
				 (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosProgramacionCheque)ctx.GetObject("ServiciosProgramacionCheque");
			VelleLio.Base.View.SessionManager sm = new VelleLio.Base.View.SessionManager();
			SuperADMINISTRADOR.Core.ProgramacionCheque cheq = serviciosProgramacionCheque.BuscarProgramacionChequePorEmpresaSucursal(idEmpresa, idSucursal, idTipoPago, folio);

			string datos = string.Empty;
			

			// The transaction is rolled back only when a schedule was found. Otherwise datos stays
			// empty and the client gets an empty string.
			if (cheq != null)
			{
				datos = VelleLio.Base.View.JsonManager.ConvertObjectToJSON(cheq, "");
				VelleLio.Base.Data.NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase.ToString());
			}

			return new VelleLio.Base.View.JsonDataResult(datos);
		}



		[VelleLio.Base.ActionFilters.SessionPerRequestFilter]
		public ActionResult BuscarChequeId(int idCheque)
		{
			Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
			VelleLio.Base.View.SessionManager sm = new VelleLio.Base.View.SessionManager();
			SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosCheque serviciosCheque =
				(SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosCheque)ctx.GetObject("ServiciosCheque");

			// The entity is serialized as FindById returns it, with null passed as the second
			// argument to the converter.
			return new VelleLio.Base.View.JsonDataResult(VelleLio.Base.View.JsonManager.ConvertObjectToJSON(serviciosCheque.FindById(idCheque), null));
		}

		[VelleLio.Base.ActionFilters.SessionPerRequestFilter]
		public ActionResult AplicarTodosLosCheques()
		{
			bool aplicados;
			Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
			VelleLio.Base.View.SessionManager sm = new VelleLio.Base.View.SessionManager();
			SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosCheque serviciosCheque =
				(SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosCheque)ctx.GetObject("ServiciosCheque");
			VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos serviciosBaseDatos =
				(VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
			SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosSaldoMensualCapturaPoliza serviciosSaldoMensualCapturaPoliza =
				(SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosSaldoMensualCapturaPoliza)ctx.GetObject("ServiciosSaldoMensualCapturaPoliza");

			try
			{
				// Selects every cheque not cancelled and not yet applied. isnull makes a null
				// aplicado count as 0.
				System.Data.DataTable datos1 = serviciosBaseDatos.ObtenerDataTable(sm.cadenaConexion,
					"select id from tblCheques where fechaCancelacion is null and isnull(aplicado,0) = 0");
				foreach (System.Data.DataRow dr in datos1.Rows)
				{
					// The id column must come back as a 64-bit integer for the unboxing cast. Any
					// other type throws and is reported through the catch. The cheques are applied
					// one at a time in the order the rows arrive.
					aplicados = serviciosCheque.AplicarMovimientosCXPTesoreria((long)dr[0], sm.currentDataBase, "", "", 0, 0, "", false);
					// The first cheque that fails stops the loop. The message names its id, and
					// the catch rolls back the current database's transaction.
					if (!aplicados) { throw new Exception("No se pudo aplicar el cheque id: " + dr[0].ToString()); }
				}
				// Monthly balances are refreshed once, and only after every cheque applied without
				// error.
				serviciosSaldoMensualCapturaPoliza.ActualizarSaldos("");
				return new VelleLio.Base.View.JsonDataResult("{success:true}");
			}
			catch (Exception ex)
			{
				VelleLio.Base.Data.NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);				
				// The exception message goes between single quotes in the response as is, so the
				// client reads success:false with that text.
				return new VelleLio.Base.View.JsonDataResult("{success:false,message:'" + ex.Message + "'}");
			}
		}

		[VelleLio.Base.ActionFilters.SessionPerRequestFilter]
		public ActionResult AplicarCheques(string idCheques)
		{
			Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
			VelleLio.Base.View.SessionManager sm = new VelleLio.Base.View.SessionManager();
			SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosCheque serviciosCheque =
				(SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosCheque)ctx.GetObject("ServiciosCheque");
			try
			{
				// The ids come pipe separated; "12|15|20" gives three calls, for 12, 15 and 20. An
				// empty string yields one empty piece, and long.Parse throws on it, which lands in
				// the catch.
				string[] arregloIds = idCheques.Split('|');
				for (int i = 0; i < arregloIds.Count(); i++)
				{
					// Calls this controller's own AplicarMovimientosCXPTesoreria, not the one on
					// serviciosCheque. A failure shows up only as an exception, which rolls back
					// the current database's transaction.
					AplicarMovimientosCXPTesoreria(long.Parse(arregloIds[i]),  "", "", 0, 0, "", false);
				}
				// On success the client gets the string "true" serialized as JSON.
				return new VelleLio.Base.View.JsonDataResult(VelleLio.Base.View.JsonManager.ConvertObjectToJSON("true", string.Empty));
			}
			catch (Exception ex)
			{
				VelleLio.Base.Data.NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
				return new VelleLio.Base.View.JsonDataResult("{success:false,message:'" + ex.Message + "'}");
			}
		}

		[VelleLio.Base.ActionFilters.SessionPerRequestFilter]
		public ActionResult BuscarChequeSinAplicar(string where)
		{
			Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
			VelleLio.Base.View.SessionManager sm = new VelleLio.Base.View.SessionManager();
			SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosCheque serviciosCheque =
				(SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosCheque)ctx.GetObject("ServiciosCheque");
			// The where text is passed to the service unchanged. The Count check below needs the
			// service to return a list, even an empty one, and never null.
			List<SuperADMINISTRADOR.Core.ChequeSinAplicar> cheqs = serviciosCheque.BuscarChequeSinAplicar(where);

			string datos = string.Empty;
			// An empty result is sent as an empty string, not as an empty JSON array.
			if (cheqs.Count > 0)
			{
				return new VelleLio.Base.View.JsonDataResult(VelleLio.Base.View.JsonManager.ConvertObjectToJSON(cheqs, string.Empty));
			}
			else
			{
				return new VelleLio.Base.View.JsonDataResult("");
			}
		}


		/// <summary>
		/// funcion para obtener los comprobantes que estan pendientes de pagar
		/// </summary>
		/// <param name="idEmp">id de la empresa</param>
		/// <param name="idSuc">id de la sucursal</param>
		/// <param name="idCta">id de la cuenta contable en caso de querer buscar solo bajo una cuenta</param>
		/// <param name="idProveedor">id del proveedor</param>
		/// <returns></returns>
		[VelleLio.Base.ActionFilters.SessionPerRequestFilter]
		public ActionResult ObtenerComprobantesPendientes(int idEmp, int idSuc, int idCta, int idProveedor)
		{

			Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
			SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosMovimientoCXP serviciosMovCXP =
				(SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosMovimientoCXP)ctx.GetObject("ServiciosMovimientoCXP");
			// Pending vouchers are read through the session connection string. idCta narrows them
			// to one account, as the doc comment above says.
			IList<SuperADMINISTRADOR.Core.ChequeDetalle> pendientes = serviciosMovCXP.ObtenerComprobantesPendientesTesoreria(idEmp, idSuc, idCta, idProveedor,
				HttpContext.Session["cadenaConexion"].ToString());

			// Sorts by SerieFolio and then by FechaEmision. Two vouchers with the same SerieFolio
			// come out oldest first.
			pendientes = pendientes.OrderBy(p => p.SerieFolio).ThenBy(p => p.FechaEmision).ToList();
			return new VelleLio.Base.View.JsonDataResult(VelleLio.Base.View.JsonManager.ConvertObjectToJSON(pendientes, ""));
		}

		/// <summary>
		/// funcion para obtener los comprobantes que estan pendientes de pagar
		/// </summary>
		/// <param name="idEmp">id de la empresa</param>
		/// <param name="idSuc">id de la sucursal</param>
		/// <param name="idCta">id de la cuenta contable en caso de querer buscar solo bajo una cuenta</param>
		/// <param name="idProveedor">id del proveedor</param>
		/// <returns></returns>
		[VelleLio.Base.ActionFilters.SessionPerRequestFilter]
		public ActionResult ObtenerComprobantesPendientesTesoreria(int idEmp, int idSuc, int idCta, int idProveedor, string where)
		{

			Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
			SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosMovimientoCXP serviciosMovCXP =
				(SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosMovimientoCXP)ctx.GetObject("ServiciosMovimientoCXP");
			// Unlike ObtenerComprobantesPendientes, this returns schedule detail lines, passes the
			// caller's where text along, and keeps the service's order.
			IList<SuperADMINISTRADOR.Core.ProgramacionChequeDetalle> detalle = serviciosMovCXP.ObtenerComprobantesPendientesTesoreriaProg(idEmp, idSuc, idCta, idProveedor,
				HttpContext.Session["cadenaConexion"].ToString(), where);

			return new VelleLio.Base.View.JsonDataResult(VelleLio.Base.View.JsonManager.ConvertObjectToJSON(detalle, ""));
		}


		[VelleLio.Base.ActionFilters.SessionPerRequestFilter]
		public ActionResult ObtenerAnticiposConSaldo(int idEmp, int idSuc, int idProveedor)
		{
			Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
			SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosMovimientoCXP serviciosMovCXP =
				(SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosMovimientoCXP)ctx.GetObject("ServiciosMovimientoCXP");
			// The third argument is fixed at 1190 rather than taken from the request. The last
			// argument is an empty string.
			IList<SuperADMINISTRADOR.Core.ProgramacionChequeDetalle> pendientes =
				serviciosMovCXP.ObtenerAnticiposConSaldo(idEmp, idSuc, 1190, idProveedor, HttpContext.Session["cadenaConexion"].ToString(), "");

			return new VelleLio.Base.View.JsonDataResult(VelleLio.Base.View.JsonManager.ConvertObjectToJSON(pendientes, ""));
		}

		/// <summary>
		/// se utilizo en compras se obtendran los anticipon que se tengan de un proveedor
		/// en especifico 
		/// </summary>
		/// <param name="idEmp"></param>
		/// <param name="idProveedor"></param>
		/// <returns></returns>
		[VelleLio.Base.ActionFilters.SessionPerRequestFilter]
		public ActionResult ObtenerAnticiposConSaldoParaCompra(int idEmp, int idProveedor)
		{
			Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
			SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosMovimientoCXP serviciosMovCXP =
				(SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosMovimientoCXP)ctx.GetObject("ServiciosMovimientoCXP");
			// This overload takes no branch, so advances from every branch of the company for that
			// supplier are returned.
			IList<SuperADMINISTRADOR.Core.ProgramacionChequeDetalle> pendientes =
				serviciosMovCXP.ObtenerAnticiposConSaldo(idEmp, idProveedor, HttpContext.Session["cadenaConexion"].ToString(), "");
			IList<SuperADMINISTRADOR.Core.AnticiposConSaldoCXP> anticiposCXP = new List<SuperADMINISTRADOR.Core.AnticiposConSaldoCXP>();

			// Copies each schedule line into an AnticiposConSaldoCXP, one for one and in the same
			// order. An empty result gives an empty JSON array.
			for (int i = 0; i < pendientes.Count; i++)
			{
				SuperADMINISTRADOR.Core.AnticiposConSaldoCXP anticio = new SuperADMINISTRADOR.Core.AnticiposConSaldoCXP();
				anticio.Empresa = pendientes[i].Empresa;
				anticio.Sucursal = pendientes[i].Sucursal;
				anticio.Proveedor = pendientes[i].Proveedor;
				anticio.Serie = pendientes[i].Serie;
				anticio.Folio = pendientes[i].Folio;
				// The source field Cuenta is exposed to purchasing under the name Cxp.
				anticio.Cxp = pendientes[i].Cuenta;
				// Amounts are negated for purchasing. An Importe of -500 with a Saldo of -200
				// becomes a Total of 500 and a Saldo of 200.
				anticio.Total = pendientes[i].Importe * -1;
				anticio.Saldo = pendientes[i].Saldo * -1;
				anticio.Fecha = pendientes[i].FechaEmision;
				anticio.FormaPago = pendientes[i].FormaPago;
				anticio.Poliza = pendientes[i].Poliza;
				anticio.PolizaFecha = pendientes[i].PolizaFecha;
				anticiposCXP.Add(anticio);
            }

			// Only the mapped objects are serialized. The source lines are not sent to the client.
			return new VelleLio.Base.View.JsonDataResult(VelleLio.Base.View.JsonManager.ConvertObjectToJSON(anticiposCXP, ""));
		}

	}
}
