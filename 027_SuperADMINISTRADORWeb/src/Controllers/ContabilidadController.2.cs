/*
 * Accounting actions for the admin web app: each one resolves its services by name from the Spring
 * application context and either calls them or runs SQL through the current NHibernate transaction
 * of the session's current database (sm.currentDataBase). Most answers are hand-built JSON strings
 * with a success flag and a message. Lists exchanged with the client travel Base64-encoded, with
 * rows split by '|' and fields by '¬' or '-'. The report actions fill a ParametrosReporteDTO and
 * put it, with its row list, in the HTTP session under "ImpresionParametros" and
 * "ImpresionListObject", so the print request that reads them must come afterwards in the same
 * session.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using VelleLio.Base.Data;
using VelleLio.Base.Utils;
using Spring.Context.Support;
using VelleLio.Base.View;
using VelleLio.Base.ActionFilters;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.Excepciones;
using VelleLio.Base.Security;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class ContabilidadController : SuperAdminController
    {
        /// <summary>
        /// Returns the next folio for a poliza type. tipoMov 1 is answered by the CXC movement
        /// service and every other value by the inventory movement service, both with the same
        /// arguments.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerNuevoFolioPolizaSL(int idTipoPoliza, int tipoMov, int idEmpresa,
                                                      int idSucursal, string fecha)
        {
            try
            {
                var serviciosContext = ContextRegistry.GetContext();
                // A null or empty fecha means now. Any other text is parsed with the current
                // culture, and text that does not parse throws into the catch below.
                DateTime pFecha = DateTime.Now;
                if (!string.IsNullOrEmpty(fecha))
                {
                    pFecha = Convert.ToDateTime(fecha);
                }
                int nuevoFolio = 0;
                if (tipoMov == 1)
                {
                    var serviciosMovimientoCuentaContable = (IServiciosMovimientoCXC)serviciosContext.GetObject("ServiciosMovimientoCXC");
                    nuevoFolio = serviciosMovimientoCuentaContable.ObtenerNuevoFolioTipoPoliza(idTipoPoliza, tipoMov, idEmpresa, idSucursal, pFecha);
                }
                else
                {
                    var serviciosVentaInventario = (IServiciosMovimientoInventario)serviciosContext.GetObject("ServiciosMovimientoInventario");
                    nuevoFolio = serviciosVentaInventario.ObtenerNuevoFolioTipoPoliza(idTipoPoliza, tipoMov, idEmpresa, idSucursal, pFecha);
                }
                // The folio goes in unquoted, so the message is a bare number, e.g.
                // {success:true,message:57}.
                return new JsonDataResult("{success:true,message:" + nuevoFolio + "}");
            }
            catch
            {
                // Every exception, a bad date included, rolls back the current transaction and
                // answers success false with an empty message, so the caller never sees the cause.
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("{success:false,message:''}");
            }
        }

        /// <summary>
        /// Only VelleLioException is caught, and success stays true even then, so callers must
        /// treat a non-empty message as the failure signal. Any other exception leaves the action
        /// uncaught.
        /// </summary>
        [SessionPerRequestFilter]
		/// <summary>
		/// Borra todas las cuentas de una empresa
		/// </summary>
		/// <param name="idEmpresa">Identificador de la empresa</param>
		/// <returns>Mensaje vacio si todo salio bien</returns>
		public ActionResult EliminarCuentas(int idEmpresa)
		{
            var serviciosContext = ContextRegistry.GetContext();
            IServiciosCuentaContable serviciosCuentaContable = (IServiciosCuentaContable)serviciosContext.GetObject("ServiciosCuentaContable");
			string mensaje = "";
			try
			{
				// Borrar
				serviciosCuentaContable.EliminarCuentas(idEmpresa);
			}
			catch (VelleLioException exc)
			{
				mensaje = exc.Message;
			}
			return new JsonDataResult("{success:true, message:'" + mensaje + "'}");
		}

        /// <summary>
        /// Counts the company's accounts with one scalar query in the current transaction and
        /// returns the number as a quoted string, e.g. message:'12'.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult CuentasContablesCount(int idEmpresa)
        {
            var serviciosContext = ContextRegistry.GetContext();
            var serviciosBaseDatos = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)serviciosContext.GetObject("ServiciosBaseDatos");
            var transact = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            int result = Convert.ToInt32((serviciosBaseDatos.ExecuteScalar(transact,
                "select isnull((select count(id) from tblCuentasContables where idEmpresa = " + idEmpresa + "),0)")));

            return new JsonDataResult("{success:true, message:'" + result + "'}");
        }

        /// <summary>
        /// Counts the poliza detail rows that point at the company's accounts. The join matches
        /// cpd.idCuentaContable against cc.idNivel, not cc.id, and a detail row counts once for
        /// each account row it joins.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult CapturaPolizaDetallePorCuentasContablesCount(int idEmpresa)
        {
            var serviciosContext = ContextRegistry.GetContext();
            var serviciosBaseDatos = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)serviciosContext.GetObject("ServiciosBaseDatos");
            var transact = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            int result = Convert.ToInt32((serviciosBaseDatos.ExecuteScalar(transact,
                "select isnull((select count(cpd.id) from tblCapturasPolizaDetalle cpd inner join tblCuentasContables cc on cc.idNivel = cpd.idCuentaContable where cc.idEmpresa = " + idEmpresa + "),0)")));

            return new JsonDataResult("{success:true, message:'" + result + "'}");
        }

        #region ctrlNivelCuentaContable

        /// <summary>
        /// Only companies with the Consolidaciones module get accounts. Any other company gets
        /// success true with an empty message, the same answer as a company that has no accounts.
        /// </summary>
        [SessionPerRequestFilter]
		public ActionResult ObtenerCuentasContablesCombo(int idEmpresa)
		{
			var serviciosContext = ContextRegistry.GetContext();
            var servicioCuenta = (IServiciosCuentaContable)serviciosContext.GetObject("ServiciosCuentaContable");

            var servicioEmpresa = (IServiciosEmpresa)serviciosContext.GetObject("ServiciosEmpresa");
            bool EsHoldingAdmin = servicioEmpresa.VerificarModuloEmpresa(idEmpresa, SuperADMINISTRADOR.Core.Enumeraciones.enumModulosEmpresa.Consolidaciones);
            if (!EsHoldingAdmin)
            {
                return new JsonDataResult("{success:true,message:''}");
            }

			string result = "";
			List<CuentaContableCombo> nivelCuenta = null;
            nivelCuenta = servicioCuenta.ObtenerCuentasContablesCombo(idEmpresa, "");

			List<string> valores = new List<string>();

			if (nivelCuenta.Count > 0)
			{
				foreach (CuentaContableCombo p in nivelCuenta)
				{
					// Thirteen fields per account, in a fixed order the client splits by position.
					// Null IdPadre, IdBanco and IdMoneda become "0", and EsDeudora becomes
					// lower-case "true" or "false". For example, a root account with id 5 gives
					// "5¬...¬0¬..." in the parent slot.
					valores.Add(string.Format("{0}¬{1}¬{2}¬{3}¬{4}¬{5}¬{6}¬{7}¬{8}¬{9}¬{10}¬{11}¬{12}", p.Id, p.Clave, p.Nombre, p.LineaImpresion, p.NumeroNivel, p.IdEmpresa, (p.IdPadre == null ? "0" : p.IdPadre.Value.ToString()), p.IdNivel, p.NumeroHijos, p.EsDeudora.ToString().ToLower(), (p.IdBanco == null ? "0" : p.IdBanco.Value.ToString()), (p.IdMoneda == null ? "0" : p.IdMoneda.Value.ToString()), p.CuentaOrigen));
				}
				// Rows are joined by '|' and the whole text is Base64-encoded, so the separators
				// and any quotes in names reach the client inside the single-quoted message. An
				// empty list leaves the message "".
				result = string.Join("|", valores.ToArray());
				result = VelleLio.Base.Security.EncryptionHelper.Base64Encode(result);
			}
			return new JsonDataResult("{success:true,message:'" + result + "'}");
		}

        /// <summary>
        /// Unlike its neighbours, this action returns the service result serialized as is, with no
        /// success wrapper.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerCuentasContablesMayor(int idEmpresa)
        {
            var serviciosContext = ContextRegistry.GetContext();
            var servicioCuenta = (IServiciosCuentaContable)serviciosContext.GetObject("ServiciosCuentaContable");
            var result = servicioCuenta.ObtenerCuentasContablesMayor(idEmpresa);
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(result));
        }
        #endregion

        /// <summary>
        /// Builds the print data for one PromedioInteres. Each detail line becomes a flat row whose
        /// company and promedio fields come through the line's back-reference. A missing type,
        /// option type or account gives "" instead of failing.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarParametrosPromedioInteres(int id)
        {
            var serviciosContext = ContextRegistry.GetContext();            
            var servicioPromedioInteres = (IServiciosPromedioInteres)serviciosContext.GetObject("ServiciosPromedioInteres");
            var promedioInteres = servicioPromedioInteres.FindById(id);
            var listado = new List<dynamic>();
            foreach (var pid in promedioInteres.Detalle)
            {
              listado.Add(new
                {
                  EmpresaId = pid.PromedioInteres.Empresa.Id,
                  EmpresaClave = pid.PromedioInteres.Empresa.Clave,
                  EmpresaNombre = pid.PromedioInteres.Empresa.Nombre,
                  PromedioId = pid.PromedioInteres.Id,
                  PromedioNombre = pid.PromedioInteres.Nombre,
                  TipoNombre = pid.TipoPromedioInteres != null ? pid.TipoPromedioInteres.Nombre : "",
                  DetallePromedio = pid.Descripcion,
                  TipoOpcionNombre = pid.TipoOpcionPromedioInteres != null ? pid.TipoOpcionPromedioInteres.Nombre : "",
                  CuentaDescripcion = pid.CuentaContable != null ? pid.CuentaContable.LineaImpresion : ""
              });
            }

            var parametros = new ParametrosReporteDTO();
            parametros.Titulo = promedioInteres.Nombre;
            parametros.TipoReporte = "true";
            parametros.Entidad = "rptPromedioInteres";
            parametros.Hql = "";
            parametros.IsTotalesDetalles = "";
            parametros.NombrePantalla = "";
            parametros.NumeroCeros = "";
            parametros.ListObject = listado;
            // Session.Add overwrites an existing key. Each call therefore replaces the previous
            // report, and only the most recent one is printed.
            this.Session.Add("ImpresionParametros", parametros);
            this.Session.Add("ImpresionListObject", listado);

            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// Returns the inflation factor: the INPC of the requested year and month divided by the
        /// December INPC of the previous year, minus one.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerAjusteInflacionario(int anio, int mes)
        {
            var serviciosContext = ContextRegistry.GetContext();
            var servicioInpc = (IServiciosINPC)serviciosContext.GetObject("ServiciosINPC");
            var inpcActual = servicioInpc.FindAll();
            // Both names refer to the same list. Each year lookup filters the full INPC list by
            // Clave.
            var inpcAnterior = inpcActual;

            var resultado = new AjusteInflacionario();

            decimal _inpcActual = 0;
            decimal _inpcAnterior = 0;
            // A year missing from the list leaves its INPC at 0.
            if (inpcActual.Where(i => i.Clave == anio).ToList().Count > 0)
            {
              _inpcActual = inpcActual.Where(i => i.Clave == anio).ToList()[0].ObtenerPorMes(mes);
            }
            if (inpcActual.Where(i => i.Clave == (anio - 1)).ToList().Count > 0)
            {
              _inpcAnterior = inpcAnterior.Where(i => i.Clave == (anio - 1)).ToList()[0].ObtenerPorMes(12);
            }
            resultado.INPC = _inpcActual;
            resultado.INPCAnterior = _inpcAnterior;
            try
            {
                // Example: 130.5 / 125.0 - 1 = 0.044. A previous INPC of 0 makes the decimal
                // division throw, and the catch then sets the factor to 1.
                resultado.Factor = (_inpcActual / _inpcAnterior - 1);
                // Cuts the factor to four decimals by splitting its text, without rounding:
                // 0.04412345 becomes 0.0441. This relies on '.' being the culture's decimal
                // separator. A value printed without a point makes index [1] throw, and that also
                // ends in the catch.
                if (resultado.Factor.ToString().Split('.')[1].Length > 4)
                {
                    resultado.Factor = Convert.ToDecimal(resultado.Factor.ToString().Split('.')[0] + "." + resultado.Factor.ToString().Split('.')[1].Substring(0, 4));
                }
            }
            catch
            {
              resultado.Factor = 1;
            }
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(resultado));
        }

        /// <summary>
        /// strAsientos is Base64 of "id-orden" pairs joined by '|'. For example, "15-1|16-2" sets
        /// orden 1 on entry 15 and orden 2 on entry 16. All updates run as one batch in the current
        /// transaction.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult OrdenarAsientosContables(string strAsientos)
        {
            var serviciosContext = ContextRegistry.GetContext();
            var sp = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)serviciosContext.GetObject("ServiciosBaseDatos");
            var transact = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            string q = "";
            foreach (var orden in EncryptionHelper.Base64Decode(strAsientos).Split('|'))
            {
              // Both parts go through Convert.ToInt32. A malformed pair throws while the batch is
              // still being built, before anything is executed.
              q += string.Format("update tblAsientosContablePoliza set orden={0} where id={1};",
                                 Convert.ToInt32(orden.Split('-')[1]),
                                 Convert.ToInt32(orden.Split('-')[0]));
            }
            if (q.Length > 1)
            {
              sp.ExecuteNonQuery(q,transact);
            }

            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// Same "key-orden" format as OrdenarAsientosContables. Here the key is idNivel, so every
        /// account row sharing that idNivel gets the same ordenRubro.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult OrdenarCuentasContablesRubros(string strCuentas)
        {
            var serviciosContext = ContextRegistry.GetContext();
            var sp = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)serviciosContext.GetObject("ServiciosBaseDatos");
            var transact = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            string q = "";
            foreach (var orden in EncryptionHelper.Base64Decode(strCuentas).Split('|'))
            {
              q += string.Format("update tblCuentasContables set ordenRubro={0} where idNivel={1};",
                                 Convert.ToInt32(orden.Split('-')[1]),
                                 Convert.ToInt32(orden.Split('-')[0]));
            }
            if (q.Length > 1)
            {
              sp.ExecuteNonQuery(q, transact);
            }

            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// strEntidad is Base64 JSON of an AjusteInflacionario. Its PromedioId, Anio and Mes drive
        /// a yearly report with one row per matched promedio line.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ImprimirAjusteInflacionario(string strEntidad)
        {
            var serviciosContext = ContextRegistry.GetContext();
            var serviciosSaldoMensualCapturaPoliza = (IServiciosSaldoMensualCapturaPoliza)serviciosContext.GetObject("ServiciosSaldoMensualCapturaPoliza");
            var servicioPromedioInteres = (IServiciosPromedioInteres)serviciosContext.GetObject("ServiciosPromedioInteres");

            var reporte = new List<AjusteInflacionarioReporte>();

            var ajuste = (AjusteInflacionario)JsonManager.ConvertJsonToObject(typeof(AjusteInflacionario), EncryptionHelper.Base64Decode(strEntidad));
            var promedio = servicioPromedioInteres.FindById(ajuste.PromedioId);
            // The WHERE text limits the analytic balances to the promedio's company.
            string strConsultaDbf = string.Format(" where emp.id={0} ", promedio.Empresa.Id);

            // The period runs from January 1 to the last day of the chosen month. DaysInMonth
            // handles leap years, so month 2 of a leap year ends on day 29.
            rptRelacionesAnaliticasUI parametrosReporte = new rptRelacionesAnaliticasUI { Contenido = 1, Orden = 99, FechaInicio = new DateTime(ajuste.Anio, 1, 1), FechaFin = new DateTime(ajuste.Anio, ajuste.Mes, DateTime.DaysInMonth(ajuste.Anio, ajuste.Mes)), Empresa = promedio.Empresa.Clave.ToString(), StrWhere = strConsultaDbf };
            var analiticas = serviciosSaldoMensualCapturaPoliza.ObtenerRelacionesAnaliticas(parametrosReporte, "", "");
            // Holds the last row added. Type 4 lines copy their grouping from it.
            AjusteInflacionarioReporte recordAnterior = null;
            foreach (var pid in promedio.Detalle)
            {
                // A line with no account kinds (no screen sends them, no column keeps them) takes the account the line is saved with.
                var l_analiticas = analiticas.Where(a=> pid.TipoCuenta == null ? pid.CuentaContable != null && a.CuentaContable.Id == pid.CuentaContable.Id : a.CuentaContable.Tipo.Clave == pid.TipoCuenta.Clave && pid.IdTiposCuentasMultiples.Contains(a.CuentaContable.Tipo.Id)).ToList();
                // A promedio line with no matching balances produces no row.
                if (l_analiticas.Count > 0)
                {
                    var r = new AjusteInflacionarioReporte();
                    r.Descripcion = pid.Descripcion;
                    // Clave 1 gives CREDITOS and 2 gives DEUDAS. Clave 4 takes the type and name
                    // of the previous row, so it is summed under that group. A type 4 line with no
                    // previous row, or any other Clave, leaves TipoNombre unset.
                    r.Tipo = pid.TipoPromedioInteres.Clave;
                    r.Mes = ajuste.Mes;
                    switch (r.Tipo)
                    {
                        case 1:
                            r.TipoNombre = "CREDITOS";
                            break;
                        case 2:
                            r.TipoNombre = "DEUDAS";
                            break;
                        case 4:
                            if (recordAnterior != null)
                            {
                                r.Tipo = recordAnterior.Tipo;
                                r.TipoNombre = recordAnterior.TipoNombre;
                            }
                            break;
                    }
                    // All matched accounts add into one row. Description and company are
                    // overwritten on each pass, so the row shows the last account's values instead
                    // of the line's description.
                    foreach (var analitica in l_analiticas)
                    {
                        r.Descripcion = analitica.CuentaContable.Nombre;
                        r.Nat = analitica.CuentaContable.NaturalezaDelSaldo.Value;
                        // A balance is negated when the row type differs from the account's
                        // nature, e.g. Tipo 1 on a nature-2 account. S01 always reads
                        // SaldoAnterior(2). Sn reads SaldoAnterior(n+1) only when Mes is at least
                        // n, and SaldoAnterior(0) otherwise. For Mes 3, S01 to S03 read 2, 3 and
                        // 4, and S04 to S12 read 0.
                        r.S01 += analitica.SaldoAnterior(2) * (r.Tipo != r.Nat ? -1 : 1);
                        r.S02 += analitica.SaldoAnterior(ajuste.Mes>=2 ?3:0) * (r.Tipo != r.Nat ? -1 : 1);
                        r.S03 += analitica.SaldoAnterior(ajuste.Mes>=3 ?4:0) * (r.Tipo != r.Nat ? -1 : 1);
                        r.S04 += analitica.SaldoAnterior(ajuste.Mes>=4 ?5:0) * (r.Tipo != r.Nat ? -1 : 1);
                        r.S05 += analitica.SaldoAnterior(ajuste.Mes>=5 ?6:0) * (r.Tipo != r.Nat ? -1 : 1);
                        r.S06 += analitica.SaldoAnterior(ajuste.Mes>=6 ?7:0) * (r.Tipo != r.Nat ? -1 : 1);
                        r.S07 += analitica.SaldoAnterior(ajuste.Mes>=7 ?8:0) * (r.Tipo != r.Nat ? -1 : 1);
                        r.S08 += analitica.SaldoAnterior(ajuste.Mes>=8 ?9:0) * (r.Tipo != r.Nat ? -1 : 1);
                        r.S09 += analitica.SaldoAnterior(ajuste.Mes>=9 ?10:0) * (r.Tipo != r.Nat ? -1 : 1);
                        r.S10 += analitica.SaldoAnterior(ajuste.Mes>=10 ?11:0) * (r.Tipo != r.Nat ? -1 : 1);
                        r.S11 += analitica.SaldoAnterior(ajuste.Mes>=11 ?12:0) * (r.Tipo != r.Nat ? -1 : 1);
                        r.S12 += analitica.SaldoAnterior(ajuste.Mes>=12 ?13:0) * (r.Tipo != r.Nat ? -1 : 1);
                        r.EmpresaId = analitica.Empresa.Id;
                        r.EmpresaClave = analitica.Empresa.Clave;
                        r.EmpresaNombre = analitica.Empresa.Nombre;
                    }
                    // The average divides the row's Total by the number of months covered. For Mes
                    // 3, a Total of 300 gives 100.
                    r.Promedio = r.Total / r.Mes;
                    reporte.Add(r);
                    recordAnterior = r;
                }
            }

            ParametrosReporteDTO parametros = new ParametrosReporteDTO();
            // The title carries the month name and year. Seleccion passes the whole ajuste as JSON
            // to the report.
            parametros.Titulo = string.Format("AJUSTE INFLACIONARIO ANUAL DEL MES DE {0} {1}", Tools.ObtenerMesNombre(ajuste.Mes, true), ajuste.Anio.ToString());
            parametros.TipoReporte = "true";
            parametros.Entidad = "rptAjusteInflacionario";
            parametros.Hql = "";
            parametros.IsTotalesDetalles = "";
            parametros.NombrePantalla = "";
            parametros.NumeroCeros = "";
            parametros.Seleccion = JsonManager.ConvertObjectToJSON(ajuste);
            parametros.ListObject = reporte;
            this.Session.Add("ImpresionParametros", parametros);
            this.Session.Add("ImpresionListObject", reporte);

            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// strObj arrives as plain JSON, not Base64. The start and end dates are rebuilt from their
        /// render strings before the query runs.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarParametrosVerificadorRecuperacionIva(string strObj)
        {
            var serviciosContext = ContextRegistry.GetContext();
            var servicioCapturaPoliza = (IServiciosCapturaPoliza)serviciosContext.GetObject("ServiciosCapturaPoliza");
            var obj = (objParametrosRecuperacionIva) JsonManager.ConvertJsonToObject(typeof(objParametrosRecuperacionIva), strObj);
            
            obj.FechaInicio = ObtenerFechaString(obj.FechaInicioRender);
            obj.FechaFin = ObtenerFechaString(obj.FechaFinRender);
            var repRecuperacion = servicioCapturaPoliza.ObtenerVerificadorRecuperacionIva(obj);
            var parametros = new ParametrosReporteDTO();
            // The title appends the period as dd/MM/yyyy, e.g. "NAME DEL 01/01/... AL 31/01/...".
            parametros.Titulo = string.Format(obj.NombreReporte + " DEL {0} AL {1}", obj.FechaInicio.ToString("dd/MM/yyyy"), obj.FechaFin.ToString("dd/MM/yyyy"));
            parametros.TipoReporte = "true";
            parametros.Entidad = "RecuperacionIVAConta";
            parametros.Hql = "";
            parametros.IsTotalesDetalles = "";
            parametros.NombrePantalla = "";
            parametros.NumeroCeros = "";
            parametros.ListObject = repRecuperacion;
            this.Session.Add("ImpresionParametros", parametros);
            this.Session.Add("ImpresionListObject", repRecuperacion);

            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// Climbs the Padre chain to the root account and answers only with the root's
        /// EsActivoFijo. Flags on the account itself or on intermediate parents are not consulted.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult VerificaCuentaContableActivoFijo(int idCuenta)
        {
            var serviciosContext = ContextRegistry.GetContext();
            var servicioCuenta = (IServiciosCuentaContable)serviciosContext.GetObject("ServiciosCuentaContable");
            var sel = servicioCuenta.FindById(idCuenta);
            CuentaContable padre = sel;
            for (; padre.Padre != null; padre = padre.Padre) ;
            return new JsonDataResult("{success:" + (padre.EsActivoFijo ? "true" : "false") + "}");
        }

        /// <summary>
        /// Id 0 means a new account, which is saved. Any other Id is updated. The stored entity
        /// returns as Base64 JSON.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarActualizarCuentaContable(string obj)
        {
            var serviciosContext = ContextRegistry.GetContext();

            var servicioCuenta = (IServiciosCuentaContable)serviciosContext.GetObject("ServiciosCuentaContable");
            // Decoding happens outside the try, so malformed input escapes the action without the
            // rollback below.
            var cuenta = (CuentaContable)JsonManager.ConvertJsonToObject(typeof(CuentaContable), EncryptionHelper.Base64Decode(obj));

            string success = "true";
            string result = "";
            try
            {
                if (cuenta.Id == 0)
                {
                    cuenta = servicioCuenta.Save(cuenta);
                }
                else
                {
                    cuenta = servicioCuenta.Update(cuenta);
                }
                result = EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(cuenta));
            }
            catch (Exception exc)
            {
                // On failure, the raw exception text is placed inside the single-quoted message
                // and the current transaction is rolled back.
                success = "false";
                result = exc.Message;
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
            }
            return new JsonDataResult("{success:" + success + ",message:'" + result + "'}");
        }
    }
}
