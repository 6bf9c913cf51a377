/*
 * Exposes controller actions for an SDK-style client that sends a Base64-encoded JSON
 * TokenContabilidad with each request. CrearSession turns that token into state for the request:
 * it points the shared sm fields at the chosen database, checks the user and password, and begins
 * an NHibernate transaction bound to the current session context. GuardarPolizaSDK decodes a
 * journal entry that names its records by catalog keys, CambiarClavesPorIdSKD resolves those keys
 * to database ids, and the action saves and commits only when no error message was collected.
 * ImprimirPolizaSDK and ObtenerVerificadorPolizaDetalle reuse the same session setup, while the
 * SA* actions only point sm at a database chosen by id and forward to IServiciosBaseDatos. Every
 * query here reads sm.cadenaConexion, so that setup must run first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using System.Web.Mvc;


using Spring.Context;
using Spring.Context.Support;
using System.ServiceProcess;
using System.Web;

using VelleLio.Base.View;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using NHibernate.Context;
using VelleLio.Base.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class ContabilidadController : SuperAdminController
    {
        #region "Por SDK"

        /// <summary>
        /// Always returns the token as JSON. On success token.Id holds the saved entry id;
        /// otherwise it stays 0 and token.MensajeError holds the collected messages or the
        /// exception text. A failing decode, login or key lookup jumps to the catch, which rolls
        /// back the transaction that CrearSession opened.
        /// </summary>
        [VelleLio.Base.ActionFilters.SessionPerRequestFilter]
        public string GuardarPolizaSDK(string strObjeto, string strPoliza)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)contexto.GetObject(Nombres.ServiciosBaseDatos);

            TokenContabilidad token = new TokenContabilidad();
            try
            {
                token = (TokenContabilidad)JsonManager.ConvertJsonToObject(typeof(TokenContabilidad), VelleLio.Base.Security.EncryptionHelper.Base64Decode(strObjeto));
                // Clears any id the caller sent, so a response with Id 0 means nothing was saved;
                // the id is set again only after a successful commit.
                token.Id = 0;
                // Must run before CambiarClavesPorIdSKD, because that method queries through
                // sm.cadenaConexion, which this call fills. It throws on an unknown database or
                // bad credentials.
                CrearSession(token);

                SuperADMINISTRADOR.Core.CapturaPoliza poliza = (SuperADMINISTRADOR.Core.CapturaPoliza)JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.Core.CapturaPoliza), VelleLio.Base.Security.EncryptionHelper.Base64Decode(strPoliza));
                // A key that matches no row comes back as Id 0, and the checks below turn that
                // into a message. Cost-center, supplier and cartera-type problems throw inside the
                // call instead.
                poliza = CambiarClavesPorIdSKD(token, poliza);

                if (poliza.Empresa.Id == 0)
                {
                    // The first message is assigned rather than appended; the later checks append,
                    // so every missing key is reported in one response.
                    token.MensajeError = "No existe la Empresa con la clave: " + poliza.EmpresaClave.ToString() + ". ";
                }
                if (poliza.Sucursal.Id == 0)
                {
                    token.MensajeError = token.MensajeError + "No existe la Sucursal con la clave: " + poliza.SucursalClave.ToString() + ". ";
                }
                if (poliza.TipoPoliza.Id == 0)
                {
                    token.MensajeError = token.MensajeError + "No existe el Tipo de Póliza con la clave: " + poliza.TipoPolizaClave.ToString() + ". ";
                }

                // The totals are accumulated even when ids are missing, because the balance test
                // needs only the amounts. Example: a line with cargo 100 and a line with abono 100
                // give 100 and 100, which balance.
                decimal decSumaCargos = 0;
                decimal decSumaAbonos = 0;
                foreach (var item in poliza.CapturaPolizaDetalle)
                {
                    if (item.CuentaContable.Id == 0)
                    {
                        token.MensajeError = token.MensajeError + "No existe la Cuenta Contable con la clave: " + item.CuentaContableClave + " ó no es de último nivel.";
                    }

                    // A null CentroCosto skips the check. When CambiarClavesPorIdSKD handled a
                    // cost-center key, it either set a non-zero id or threw.
                    if (item.CentroCosto != null)
                    {
                        if (item.CentroCosto.Id == 0)
                        {
                            token.MensajeError = token.MensajeError + "No existe el Centro de Costo con la clave: " + item.CentroCostoClave + ". ";
                        }
                    }

                    //Sumas de Cargos y Abonos
                    decSumaCargos += item.ImporteCargo;
                    decSumaAbonos += item.ImporteAbono;
                }

                // Reads the flag from the current user's profile. The isnull wrapper makes a user
                // without a matching profile row read as 0 (false), so unbalanced entries are then
                // allowed.
                bool noGuardarDesc = System.Convert.ToBoolean(serviciosBaseDatos.ExecuteScalar(sm.cadenaConexion, "select isnull((select top 1 noGuardarPolizasDescuadradas from tblPerfiles p inner join tblUsuarios u on u.idPerfil = p.id where u.id = " + sm.idUsuario + "),0)"));
                //Verifica que venga cuadrada la poliza
                if (noGuardarDesc && decSumaCargos != decSumaAbonos)
                {
                    // This message is assigned, not appended, so for an unbalanced entry it
                    // replaces the missing-key messages gathered above. Either way MensajeError is
                    // non-empty and nothing is saved.
                    token.MensajeError = "La Póliza no esta Cuadrada, Favor de Revisar antes de Guardar!";
                }

                // The entry is saved only when no check above wrote a message.
                if (string.IsNullOrEmpty(token.MensajeError))
                {
                    IServiciosCapturaPoliza servicio = (IServiciosCapturaPoliza)contexto.GetObject(Nombres.ServiciosCapturaPoliza);
                    poliza = servicio.Save(poliza);
                    // Commits the transaction begun in CrearSession. The id is copied to the token
                    // only after the commit succeeds.
                    NHibernateHelper.Instance.CommitTransactionOn(sm.currentDataBase);
                    token.Id = poliza.Id;
                }
            }
            catch (Exception ex)
            {
                // Logs under a logger named after the request URL, and logs the raw Base64 payload
                // too so the failing request can be reproduced.
                log4net.LogManager.GetLogger(HttpContext.Request.Url.ToString()).Error(ex);
                log4net.LogManager.GetLogger(HttpContext.Request.Url.ToString()).Error("strPoliza: " + strPoliza);
                // Undoes any partial save on the database whose configuration key CrearSession
                // stored in sm.currentDataBase.
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                // Backslashes are removed from the exception text before it is returned inside the
                // JSON.
                token.MensajeError = ex.Message.Replace("\\", "");
            }

            return JsonManager.ConvertObjectToJSON(token, null);
        }

        /// <summary>
        /// Loads the entry whose id is token.Id, puts its company and branch into sm, asks the
        /// service for the printout, and then hands the request to ReportesController.Visualizador
        /// for display. On any failure it returns the token as JSON with the exception text instead
        /// of a view.
        /// </summary>
        [VelleLio.Base.ActionFilters.SessionPerRequestFilter]
        public ActionResult ImprimirPolizaSDK(string strObjeto)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)contexto.GetObject(Nombres.ServiciosBaseDatos);

            TokenContabilidad token = new TokenContabilidad();
            try
            {
                token = (TokenContabilidad)JsonManager.ConvertJsonToObject(typeof(TokenContabilidad), VelleLio.Base.Security.EncryptionHelper.Base64Decode(strObjeto));
                CrearSession(token);

                IServiciosCapturaPoliza servicio = (IServiciosCapturaPoliza)contexto.GetObject(Nombres.ServiciosCapturaPoliza);
                SuperADMINISTRADOR.Core.CapturaPoliza poliza = servicio.BuscarPoliza(new SuperADMINISTRADOR.Core.CapturaPoliza() { Id = token.Id }, 6);
                
                // The company and branch come from the entry itself and replace the defaults
                // CrearSession loaded from the first branch row; null names become empty strings.
                sm.idEmpresa = poliza.Empresa.Id.ToString();
                sm.nombreEmpresa = string.IsNullOrEmpty(poliza.Empresa.Nombre) ? "" : poliza.Empresa.Nombre;
                sm.idSucursal = poliza.Sucursal.Id.ToString();
                sm.nombreSucursal = string.IsNullOrEmpty(poliza.Sucursal.Nombre) ? "" : poliza.Sucursal.Nombre;

                // The print result is stored in token.Sesion, but the token is returned only on
                // the error path; on success the report is shown through the viewer call below.
                token.Sesion = servicio.ImprimirCapturaPoliza(poliza);

                ReportesController rep = new ReportesController();
                // Sharing this ControllerContext makes the new controller work against this
                // request's context and session.
                rep.ControllerContext = this.ControllerContext;
                return rep.Visualizador(null);
            }
            catch (Exception ex)
            {
                token.MensajeError = ex.Message.Replace("\\", "");
            }
            // Reached only on failure, because the try block returns the viewer result.
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(token, null));            
        }

        /// <summary>
        /// Returns a newly created TokenContabilidad serialized to JSON.
        /// </summary>
        [VelleLio.Base.ActionFilters.SessionPerRequestFilter]
        public string VisualizadorSDK(string strObjeto)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)contexto.GetObject(Nombres.ServiciosBaseDatos);

            TokenContabilidad token = new TokenContabilidad();

            return JsonManager.ConvertObjectToJSON(token, null);
        }
        #endregion

        #region "Metodos Auxiliares"

        /// <summary>
        /// Doubles each single quote so the value stays inside a single-quoted SQL literal; for
        /// example, O'Neil becomes O''Neil. Null is returned as null, which string concatenation
        /// renders as empty text.
        /// </summary>
        private static string EscaparComillas(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }

        /// <summary>
        /// Resolves token.BaseDatosId to a database record, points sm at it, checks the user
        /// against tblUsuarios, loads a default company and branch, and begins a transaction bound
        /// to the current session context. On success token.Sesion holds Base64 JSON of sm. It
        /// throws when the database id is unknown or when no active user matches.
        /// </summary>
        private void CrearSession(TokenContabilidad token)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)contexto.GetObject(Nombres.ServiciosBaseDatos);

            // Cleared first so that an empty Sesion after the user loop means no user matched; the
            // check below turns that into an exception.
            token.Sesion = "";

            BaseDatos baseDatos = serviciosBaseDatos.ObtenerBaseDatosXId(Convert.ToInt64(token.BaseDatosId), "");

            if (baseDatos != null)
            {
                // The configuration key is the server name without backslashes, an underscore, the
                // database name and ".config". For example, server SRV\SQL and database CONTA give
                // SRVSQL_CONTA.config. The transaction calls use this same key.
                sm.currentDataBase = baseDatos.Servidor.Replace("\\", "") + "_" + baseDatos.NombreBaseDatos + ".config";
                sm.cadenaConexion = serviciosBaseDatos.CrearCadenaConexion(baseDatos);
                sm.idBaseDatos = token.BaseDatosId;

                // Reads only rows with the given access key whose baja is null. The nolock hint
                // lets the read proceed without waiting on locks held by other transactions.
                DataTable dtUsuarios = serviciosBaseDatos.ObtenerDataTable(sm.cadenaConexion, "select id,clave,nombre,contrasena from tblUsuarios with(nolock) where claveAcceso = '" + EscaparComillas(token.Usuario) + "' and baja is null;");
                foreach (DataRow item in dtUsuarios.Rows)
                {
                    // Compares the MD5 of the supplied password with column 3 (contrasena). The
                    // first matching row sets the user and stops the loop.
                    if (VelleLio.Base.Security.EncryptionHelper.EncriptarMD5(token.Contrasena) == item[3].ToString())
                    {
                        sm.idUsuario = item[0].ToString();
                        sm.nombreUsuario = item[2].ToString();
                        // sm is serialized after the user fields are set but before idEmpresa and
                        // idSucursal are loaded below, so Sesion carries the earlier values of
                        // those two fields.
                        token.Sesion = VelleLio.Base.Security.EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(sm, null));
                        break;
                    }
                }

                //Carga la empresa y la sucursal en el Session

                DataTable dt = null;
                // Takes whichever branch row the server returns first as the default company and
                // branch. If the table has no rows, sm keeps its previous ids.
                dt = serviciosBaseDatos.ObtenerDataTable(sm.cadenaConexion,
                    "select top 1 idEmpresa,id from tblSucursales with(nolock);");


                if (dt.Rows.Count == 1)
                {
                    sm.idEmpresa = dt.Rows[0][0].ToString();
                    sm.idSucursal = dt.Rows[0][1].ToString();
                }

                // The branch lookup above runs even when the credentials failed; the exception is
                // raised only here.
                if (string.IsNullOrEmpty(token.Sesion))
                {
                    throw new Exception("Usuario No existente o Contraseña no Valida");
                }
                else
                {
                    // Begins the transaction and binds the session to the current context, so
                    // later data access runs inside it. Callers commit or roll back using
                    // sm.currentDataBase.
                    NHibernateHelper.Instance.BeginTransactionOn(sm.currentDataBase);
                    CurrentSessionContext.Bind(NHibernateHelper.Instance.GetSessionFrom(sm.currentDataBase));
                }


            }
            else
            {
                throw new Exception("No Existe información con los datos proporcionados");
            }
        }

        /// <summary>
        /// Replaces the catalog keys in the incoming entry with database ids and returns the same
        /// object, now modified. An unknown company, branch, type or account is left as Id 0 for
        /// the caller to report. Cost-center, supplier and cartera-type problems throw at once. The
        /// company is resolved first because the branch, account and cost-center lookups filter by
        /// its id.
        /// </summary>
        private CapturaPoliza CambiarClavesPorIdSKD(TokenContabilidad _t, SuperADMINISTRADOR.Core.CapturaPoliza _cp)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)contexto.GetObject(Nombres.ServiciosBaseDatos);

            IServiciosProveedor serviciosProveedor = (IServiciosProveedor)contexto.GetObject(Nombres.ServiciosProveedor);

            // Tells whether the current line's account requires a cost center; it selects which of
            // the cost-center outcomes below applies.
            bool blnRequiereCC = false;

            // EmpresaClave is concatenated without quotes, so it is compared as a number. isnull
            // turns a missing row into 0.
            _cp.Empresa = new EmpresaDTO() { Id = Convert.ToInt32(serviciosBaseDatos.ExecuteScalar(sm.cadenaConexion, "select isnull((select id from tblEmpresas where clave = " + _cp.EmpresaClave + "),0);")), Clave = _cp.EmpresaClave };
            // The branch is looked up within the company just resolved, so an unknown company also
            // yields branch 0.
            _cp.Sucursal = new SucursalDTO() { Id = Convert.ToInt32(serviciosBaseDatos.ExecuteScalar(sm.cadenaConexion, "select isnull((select id from tblSucursales where clave = " + _cp.SucursalClave + " and idEmpresa = " + _cp.Empresa.Id + "),0);")), Clave = _cp.SucursalClave };
            // The type key is quoted and escaped, so it is compared as text.
            _cp.TipoPoliza = new TipoPoliza() { Id = Convert.ToInt32(serviciosBaseDatos.ExecuteScalar(sm.cadenaConexion, "select isnull((select id from tblTiposPolizas where clave = '" + EscaparComillas(_cp.TipoPolizaClave) + "'),0);")), Clave = _cp.TipoPolizaClave };

            foreach (var _row in _cp.CapturaPolizaDetalle)
            {
                // The account resolves only when its printed code (lineaImpresion) matches within
                // the company and no account lists it as parent (idPadreNivel), which makes it a
                // last-level account. Otherwise its Id is 0.
                _row.CuentaContable = new CuentaContable()
                {
                    Id = Convert.ToInt32(serviciosBaseDatos.ExecuteScalar(sm.cadenaConexion, "select isnull((select n.id from tblNiveles n " +
                        " inner join tblCuentasContables cc on cc.idNivel = n.id " +
                        " where n.lineaImpresion = '" + EscaparComillas(_row.CuentaContableClave) + "' " +
                        " and cc.idEmpresa = " + _cp.Empresa.Id + " " +
                        " and (select count(idNivel) from tblCuentasContables where idPadreNivel=n.id) = 0 ),0);"))
                };
                if (_row.CuentaContable.Id > 0)
                {
                    // Finds the level-1 account in the same company that shares cuentaNivel1 and
                    // counts its cost-center class links. A non-zero count converts to true, so
                    // the top-level account decides the requirement for the whole branch of
                    // accounts.
                    blnRequiereCC = Convert.ToBoolean(serviciosBaseDatos.ExecuteScalar(sm.cadenaConexion,
                        " select isnull((select " +
                        " (select COUNT(id) from tblClaseCentroCostoCuentasContables where idCuentaContable=cc1.idNivel) " +
                        " from tblNiveles n " +
                        " inner join tblCuentasContables cc on cc.idNivel = n.id " +
                        " inner join tblCuentasContables cc1 on cc1.idEmpresa = cc.idEmpresa and cc1.cuentaNivel1 = cc.cuentaNivel1 " +
                        " inner join tblNiveles n1 on n1.id = cc1.idNivel and n1.numeroNivel = 1 " +
                        " where cc.idNivel = " + _row.CuentaContable.Id.ToString() + "),0);"));
                }

                // There are three outcomes. A key given for an account that needs a cost center
                // must resolve or the method throws. A key given for an account that needs none
                // throws. No key for an account that needs one throws. A whitespace-only key never
                // throws and sets no cost center.
                if (!string.IsNullOrEmpty(_row.CentroCostoClave))
                {
                    if (_row.CentroCostoClave.Trim() != "")
                    {
                        if (blnRequiereCC)
                        {
                            // The cost center is matched by its printed code within the resolved
                            // company.
                            int iCC = Convert.ToInt32(serviciosBaseDatos.ExecuteScalar(sm.cadenaConexion,
                                "select ISNULL((select n.id from tblNiveles n inner join tblCentrosCostos cc on cc.idNivel = n.id where n.lineaImpresion = '" + EscaparComillas(_row.CentroCostoClave) + "' and cc.idEmpresa = " + _cp.Empresa.Id + "),0) ;"));

                            if (iCC > 0)
                            {
                                _row.CentroCosto = new CentroCosto() { Id = iCC };
                            }
                            else
                            {
                                throw new Exception(string.Format("No existe el Centro de Costo con la Clave: {0}, del Catálogo de la Empresa: {1}", _row.CentroCostoClave, _cp.EmpresaClave));
                            }
                        }
                        else
                        {
                            throw new Exception(string.Format("La Cuenta Contable: {0} NO Requiere Centro de Costo y se indicó el Centro de Costo: {1}, del Catálogo de la Empresa: {2}", _row.CuentaContableClave, _row.CentroCostoClave, _cp.EmpresaClave));

                        }
                    }
                }
                else
                {
                    if (blnRequiereCC)
                    {
                        throw new Exception(string.Format("La Cuenta Contable: {0} Requiere Centro de Costo y no se indicó, del Catálogo de la Empresa: {1}", _row.CuentaContableClave, _cp.EmpresaClave));
                    }
                }


                // A payable line needs a supplier found by key within the resolved company and
                // branch. The supplier is replaced by a DTO carrying only its id, and the payable
                // is marked Automatica.
                if (_row.CarteraCXP != null)
                {
                    Proveedor pv = serviciosProveedor.ObtenerProveedorPorClaveEmpresaSucursal(_row.CarteraCXP.Proveedor.Clave, _cp.Empresa.Id, _cp.Sucursal.Id, 0);

                    if (pv == null)
                    {
                        throw new Exception(string.Format("No existe el Proveedor con la Clave: {0}, del Catálogo de la Empresa: {1} y Sucursal {2}", _row.CarteraCXP.Proveedor.Clave, _cp.EmpresaClave, _cp.SucursalClave));
                    }
                    else
                    {
                        _row.CarteraCXP.Proveedor = new ProveedorDTO() { Id = pv.Id };
                        _row.CarteraCXP.Automatica = true;
                        // The type object must be present, because its Clave is the fallback
                        // lookup below.
                        if (_row.CarteraCXP.CarteraContabilidadCXPTipo == null)
                            throw new Exception(string.Format("Debe de indicar el Tipo de Cartera [CarteraContabilidadCXPTipo]."));

                        int Ctipo = 0;
                        // Tries to take the cartera type from the account itself. Any failure
                        // here, including a null or missing value that breaks the cast, is caught
                        // and leaves Ctipo at 0.
                        try
                        {
                            string idNivelCC = serviciosBaseDatos.ExecuteScalar(sm.cadenaConexion, "select top 1 lineaImpresion from tblNiveles where id = " + _row.CuentaContable.Id).ToString();
                            // Keeps the text before the first space; for example, "1101 Caja"
                            // gives "1101", which is then matched as a printed code.
                            string numeroCC = idNivelCC.Split(' ')[0];
                            Ctipo = (int)serviciosBaseDatos.ExecuteScalar(sm.cadenaConexion, "select top 1 c.idCarteraContabilidadCXPTipo from tblCuentasContables c inner join tblNiveles n on n.id = c.idNivel where n.lineaImpresion = '" + EscaparComillas(numeroCC) + "' and c.idEmpresa = " + _cp.Empresa.Id + "");
                        }
                        catch { }

                        // When the account yields no type, the caller's Clave is looked up by
                        // value; otherwise the account's type takes precedence over what the
                        // caller sent.
                        _row.CarteraCXP.CarteraContabilidadCXPTipo = new CarteraContabilidadCXPTipo()
                        {
                            Id = Ctipo == 0 ? Convert.ToInt32(serviciosBaseDatos.ExecuteScalar(sm.cadenaConexion, "select ISNULL((select Id from tblCarteraContabilidadCXPTipo where clave=" + _row.CarteraCXP.CarteraContabilidadCXPTipo.Clave + "),0)")) : Ctipo
                        };


                        if (_row.CarteraCXP.CarteraContabilidadCXPTipo.Id == 0)
                        {
                            throw new Exception(string.Format("No existe el Tipo de Cartera de CXP con la Clave: {0}.", _row.CarteraCXP.CarteraContabilidadCXPTipo.Clave));
                        }
                    }
                }

                if (_row.RecuperacionIVA != null)
                {
                    // The VAT-recovery supplier uses the same company and branch lookup and is
                    // reduced to an id-only DTO.
                    Proveedor pv = serviciosProveedor.ObtenerProveedorPorClaveEmpresaSucursal(_row.RecuperacionIVA.Proveedor.Clave, _cp.Empresa.Id, _cp.Sucursal.Id, 0);
                    _row.RecuperacionIVA.Proveedor = new ProveedorDTO() { Id = pv.Id };
                }
            }
            return _cp;
        }
        #endregion
        /// <summary>
        /// Authenticates like GuardarPolizaSDK, fills defaults in the decoded report parameters,
        /// builds an extra SQL filter and runs the checker. The result list is read back from
        /// Session and returned as Base64 JSON in token.MensajeError, so that field carries data on
        /// success and the error text on failure.
        /// </summary>
        [VelleLio.Base.ActionFilters.SessionPerRequestFilter]
        public string ObtenerVerificadorPolizaDetalle(string strObjeto, string strParametros)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)contexto.GetObject(Nombres.ServiciosBaseDatos);

            TokenContabilidad token = new TokenContabilidad();
            try
            {
                token = (TokenContabilidad)JsonManager.ConvertJsonToObject(typeof(TokenContabilidad), VelleLio.Base.Security.EncryptionHelper.Base64Decode(strObjeto));
                // Clears any id the caller sent before the session is created.
                token.Id = 0;
                CrearSession(token);


                IServiciosCapturaPoliza servicio = (IServiciosCapturaPoliza)contexto.GetObject(Nombres.ServiciosCapturaPoliza);
                rptVerificadorPolizasUI parametros = (rptVerificadorPolizasUI)JsonManager.ConvertJsonToObject(typeof(rptVerificadorPolizasUI), VelleLio.Base.Security.EncryptionHelper.Base64Decode(strParametros));
                // A zero, the default for an int field missing from the JSON, becomes 1 for
                // Contenido, OrdenadoPor and Orden, and null strings become empty.
                parametros.Contenido = parametros.Contenido == 0 ? 1 : parametros.Contenido;
                parametros.OrdenadoPor = parametros.OrdenadoPor == 0 ? 1 : parametros.OrdenadoPor;
                parametros.Orden = parametros.Orden == 0 ? 1 : parametros.Orden;
                parametros.NombreReporte = string.IsNullOrEmpty(parametros.NombreReporte) ? "" : parametros.NombreReporte;
                parametros.RangoFechas = string.IsNullOrEmpty(parametros.RangoFechas) ? "" : parametros.RangoFechas;

                // Each non-empty filter appends " and " plus a condition, so StrWhere starts empty
                // and grows in this order: company, branch, type, number.
                parametros.StrWhere = "";

                if (!string.IsNullOrEmpty(parametros.Empresa))
                {
                    parametros.StrWhere = parametros.StrWhere + " and " + FiltroQuery("emp.clave", parametros.Empresa, "");
                }
                if (!string.IsNullOrEmpty(parametros.Sucursal))
                {
                    parametros.StrWhere = parametros.StrWhere + " and " + FiltroQuery("suc.clave", parametros.Sucursal, "");
                }
                if (!string.IsNullOrEmpty(parametros.TipoPoliza))
                {
                    // The type key is written directly as a quoted, escaped literal, while the
                    // other filters are built by FiltroQuery.
                    parametros.StrWhere = parametros.StrWhere + " and tp.clave='" + EscaparComillas(parametros.TipoPoliza) + "'";
                }
                if (!string.IsNullOrEmpty(parametros.NumeroPoliza))
                {
                    parametros.StrWhere = parametros.StrWhere + " and " + FiltroQuery("cp.clave", parametros.NumeroPoliza, "");
                }

                servicio.ObtenerVerificadorPolizas(parametros);


                // If the service left no list in Session under this key, MensajeError stays empty.
                if (Session["VerificadorPolizaDetalle"] != null)
                {
                    List<SuperADMINISTRADOR.Core.VerificadorPolizaDetalle> lista = (List<SuperADMINISTRADOR.Core.VerificadorPolizaDetalle>)Session["VerificadorPolizaDetalle"];
                    token.MensajeError = VelleLio.Base.Security.EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(lista, null));
                }

            }
            catch (Exception ex)
            {
                // Rolls back the transaction that CrearSession began, on the database selected in
                // sm.
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                token.MensajeError = ex.Message.Replace("\\", "");
            }

            return JsonManager.ConvertObjectToJSON(token, null);
        }

        /// <summary>
        /// Unlike the SDK actions, the SA* actions take the database id directly, check no user and
        /// open no transaction. They point sm at the database and forward the arguments to the
        /// service method of the same name. An unknown baseDatosID returns 0. The service takes
        /// sucursalClave before centros, the reverse of this signature.
        /// </summary>
        [VelleLio.Base.ActionFilters.SessionPerRequestFilter]
        public double SACargoAbono(int tipo, string cuentas, string mes, int anio, int empresaClave, long baseDatosID, string estado = "1,6", string centros = "", int sucursalClave = 0, string fechaInicio = "", string fechaFin = "")
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)contexto.GetObject(Nombres.ServiciosBaseDatos);

            VelleLio.Infraestructure.Core.BaseDatos baseDatos = serviciosBaseDatos.ObtenerBaseDatosXId(baseDatosID, "");
            decimal regreso = 0;
            if (baseDatos != null)
            {
                sm.currentDataBase = baseDatos.Servidor.Replace("\\", "") + "_" + baseDatos.NombreBaseDatos + ".config";
                sm.cadenaConexion = serviciosBaseDatos.CrearCadenaConexion(baseDatos);
                regreso = serviciosBaseDatos.SACargoAbono(tipo, cuentas, mes, anio, empresaClave, estado, sucursalClave, centros, fechaInicio, fechaFin);
            }
            // The decimal is converted to double through its string form, and both conversions use
            // the current culture.
            return Convert.ToDouble(regreso.ToString());
        }
        /// <summary>
        /// Uses the same setup as SACargoAbono but takes mes as an int. A result of 0 can also mean
        /// the database id was unknown.
        /// </summary>
        [VelleLio.Base.ActionFilters.SessionPerRequestFilter]
        public double SASaldoAcum(string cuentas, int mes, int anio, int empresaClave, long baseDatosID, string estado = "1,6", int sucursalClave = 0, string centros = "", string fechaInicio = "", string fechaFin = "")
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)contexto.GetObject(Nombres.ServiciosBaseDatos);

            VelleLio.Infraestructure.Core.BaseDatos baseDatos = serviciosBaseDatos.ObtenerBaseDatosXId(baseDatosID, "");
            decimal regreso = 0;
            if (baseDatos != null)
            {
                sm.currentDataBase = baseDatos.Servidor.Replace("\\", "") + "_" + baseDatos.NombreBaseDatos + ".config";
                sm.cadenaConexion = serviciosBaseDatos.CrearCadenaConexion(baseDatos);
                regreso = serviciosBaseDatos.SASaldoAcum(cuentas, mes, anio, empresaClave, estado, sucursalClave, centros, fechaInicio, fechaFin);
            }
            return Convert.ToDouble(regreso.ToString());
        }
        /// <summary>
        /// Uses the same setup and argument reordering as SASaldoAcum, forwarding to the service's
        /// monthly variant.
        /// </summary>
        [VelleLio.Base.ActionFilters.SessionPerRequestFilter]
        public double SASaldoMes(string cuentas, int mes, int anio, int empresaClave, long baseDatosID, string estado = "1,6", int sucursalClave = 0, string centros = "", string fechaInicio = "", string fechaFin = "")
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)contexto.GetObject(Nombres.ServiciosBaseDatos);

            VelleLio.Infraestructure.Core.BaseDatos baseDatos = serviciosBaseDatos.ObtenerBaseDatosXId(baseDatosID, "");
            decimal regreso = 0;
            if (baseDatos != null)
            {
                sm.currentDataBase = baseDatos.Servidor.Replace("\\", "") + "_" + baseDatos.NombreBaseDatos + ".config";
                sm.cadenaConexion = serviciosBaseDatos.CrearCadenaConexion(baseDatos);
                regreso = serviciosBaseDatos.SASaldoMes(cuentas, mes, anio, empresaClave, estado, sucursalClave, centros, fechaInicio, fechaFin);
            }
            return Convert.ToDouble(regreso.ToString());
        }
        /// <summary>
        /// Returns an empty string for an unknown database id; otherwise returns the service's name
        /// for the given accounts and company key.
        /// </summary>
        [VelleLio.Base.ActionFilters.SessionPerRequestFilter]
        public string SANombre(string cuentas, int empresaClave, long baseDatosID)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)contexto.GetObject(Nombres.ServiciosBaseDatos);

            VelleLio.Infraestructure.Core.BaseDatos baseDatos = serviciosBaseDatos.ObtenerBaseDatosXId(baseDatosID, "");
            string regreso = "";
            if (baseDatos != null)
            {
                sm.currentDataBase = baseDatos.Servidor.Replace("\\", "") + "_" + baseDatos.NombreBaseDatos + ".config";
                sm.cadenaConexion = serviciosBaseDatos.CrearCadenaConexion(baseDatos);
                regreso = serviciosBaseDatos.SANombre(cuentas, empresaClave);
            }
            return regreso;
        }
        /// <summary>
        /// Takes no estado or date range. The trailing false is passed to the service unchanged.
        /// </summary>
        [VelleLio.Base.ActionFilters.SessionPerRequestFilter]
        public double SASaldoAcumPresupuesto(string cuentas, int mes, int anio, int empresaClave, long baseDatosID, int sucursalClave = 0, string centros = "")
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)contexto.GetObject(Nombres.ServiciosBaseDatos);

            VelleLio.Infraestructure.Core.BaseDatos baseDatos = serviciosBaseDatos.ObtenerBaseDatosXId(baseDatosID, "");
            decimal regreso = 0;
            if (baseDatos != null)
            {
                sm.currentDataBase = baseDatos.Servidor.Replace("\\", "") + "_" + baseDatos.NombreBaseDatos + ".config";
                sm.cadenaConexion = serviciosBaseDatos.CrearCadenaConexion(baseDatos);
                regreso = serviciosBaseDatos.SASaldoAcumPresupuesto(cuentas, mes, anio, empresaClave, sucursalClave, centros, false);
            }
            return Convert.ToDouble(regreso.ToString());
        }
        /// <summary>
        /// Uses the same setup as SASaldoAcumPresupuesto, forwarding to the service's monthly
        /// budget variant with the same trailing false.
        /// </summary>
        [VelleLio.Base.ActionFilters.SessionPerRequestFilter]
        public double SASaldoMesPresupuesto(string cuentas, int mes, int anio, int empresaClave, long baseDatosID, int sucursalClave = 0, string centros = "")
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)contexto.GetObject(Nombres.ServiciosBaseDatos);

            VelleLio.Infraestructure.Core.BaseDatos baseDatos = serviciosBaseDatos.ObtenerBaseDatosXId(baseDatosID, "");
            decimal regreso = 0;
            if (baseDatos != null)
            {
                sm.currentDataBase = baseDatos.Servidor.Replace("\\", "") + "_" + baseDatos.NombreBaseDatos + ".config";
                sm.cadenaConexion = serviciosBaseDatos.CrearCadenaConexion(baseDatos);
                regreso = serviciosBaseDatos.SASaldoMesPresupuesto(cuentas, mes, anio, empresaClave, sucursalClave, centros, false);
            }
            return Convert.ToDouble(regreso.ToString());
        }
    }
}
