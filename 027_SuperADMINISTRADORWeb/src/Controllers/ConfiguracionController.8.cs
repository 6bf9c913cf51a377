/*
 * Exposes controller actions that read and save global configuration field/value pairs, which are
 * stored per company and branch in tblConfiguracionGlobal, and that send email. Every action
 * resolves its services by name from the Spring application context on each call instead of
 * keeping them in fields. Reads either go through the configuration service or run SQL directly
 * with the database service and the session connection string, and they return the value as a JSON
 * result, or an empty string when nothing is found. The save actions look up each field and then
 * update or insert it. The email actions build SMTP settings and attachments, and on failure they
 * roll back the current NHibernate transaction of the session's database.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Net.Mail;
using VelleLio.Base;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Data;
using VelleLio.Base.Handlers;
using VelleLio.Base.Security;
using VelleLio.Base.Utils;
using VelleLio.Base.View;
using log4net;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core; 
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using Spring.Context;
using Spring.Context.Support;
using System.Web.Mvc;
using System.IO;



namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class ConfiguracionController : SuperAdminController
    {

        #region Transacciones

        /// <summary>
        /// Esta rutina se utilizara para obtener configuraciones clave y valor por empresa y sucursal
        /// </summary>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult ObtenerCampoValorByCampo2(int idEmpresa, int idSucursal, string campo)
        {
            ConfiguracionGlobal config = null;
            try
            {
                // The services come from the shared Spring context by object name, so a missing or
                // renamed object definition fails here, inside the try, and the action returns an
                // empty string.
                IApplicationContext ctx = ContextRegistry.GetContext();

                IServiciosConfiguracionGlobal servConf = (IServiciosConfiguracionGlobal)ctx["ServiciosConfiguracionGlobal"];
                IServiciosSucursal servSuc = (IServiciosSucursal)ctx["ServiciosSucursal"];

                // A null result means there is no entry for this company, branch and field.
                config = servConf.ObtenerCampoValorByCampo(idEmpresa, idSucursal, campo);

                if (config != null)
                {
                    return new JsonDataResult(config.Valor);
                }

                return new JsonDataResult("");
            }
            catch
            {             
                // Any exception gives the same empty string as a missing entry, so the caller
                // cannot tell an error from an absent value.
                return new JsonDataResult("");
            }
        }

        /// <summary>
        /// Esta rutina se utilizara para obtener configuraciones clave y valor por empresa y sucursal
        /// </summary>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult ObtenerCampoValorByCampo(int idEmpresa, int idSucursal, string campo, bool esParametrosCIF = false)
        {


            // This action has no try/catch, so service or lookup exceptions reach the MVC pipeline
            // instead of becoming an empty result.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosConfiguracionGlobal servConf = (IServiciosConfiguracionGlobal)ctx["ServiciosConfiguracionGlobal"];
            IServiciosSucursal servSuc = (IServiciosSucursal)ctx["ServiciosSucursal"];

            Sucursal suc;

            // Unless the caller asks for the parameters of the given ids, the branch's catalog
            // company and catalog branch replace the passed ids. For example, if branch 5 points
            // to catalog company 1 and catalog branch 2, the lookup uses (1, 2) instead of
            // (idEmpresa, 5).
            if (!esParametrosCIF)
            {
                suc = servSuc.ObtenerSucursalCatalogos(idSucursal);

                // The substitution happens only when both catalog references are set; if either
                // one is missing, the original ids are kept.
                if (suc.CodigoCatalogoEmpresa != null && suc.CodigoCatalogoSucursal != null)
                {
                    idEmpresa = suc.CodigoCatalogoEmpresa.Id;
                    idSucursal = suc.CodigoCatalogoSucursal.Id;
                }
            }
            
            ConfiguracionGlobal config = servConf.ObtenerCampoValorByCampo(idEmpresa, idSucursal, campo);

            if (config != null)
            {
                return new JsonDataResult(config.Valor);
            }

            return new JsonDataResult(""); 
        }

        /// <summary>
        /// Verifica si existe la configuración de DiversosInventariosNoValidarSemejantesenCapturadeInventarioFisico
        /// </summary>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult ObtenerNoValidarSemejantes()
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servBD = (IServiciosBaseDatos)ctx["ServiciosBaseDatos"];
            string resultado = "";
            try
            {
                // The inner isnull turns a null valor into an empty string, and the outer isnull
                // covers the case where no row exists, so the scalar is always text. The query
                // does not filter by company or branch, and because top 1 has no order by, which
                // row is chosen among several matches is not fixed.
                resultado = servBD.ExecuteScalar(sm.cadenaConexion, "select isnull((select top 1 isnull(valor,'') from tblConfiguracionGlobal where campo = 'DiversosInventariosNoValidarSemejantesenCapturadeInventarioFisico'),'')").ToString();
            }
            catch
            {
                return new JsonDataResult("");
            }
            return new JsonDataResult(resultado); 
        }

        /// <summary>
        /// Verifica si la configuración de DiversosInventariosCapturarCantidadPendienteEnInventarioFisico
        /// </summary>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult ObtenerCapturarCantidadPendiente()
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servBD = (IServiciosBaseDatos)ctx["ServiciosBaseDatos"];
            string resultado = "";
            try
            {
                // This uses the same query shape as the previous action but reads a different
                // field. Like that one, it ignores company and branch and returns an empty string
                // on failure.
                resultado = servBD.ExecuteScalar(sm.cadenaConexion, "select isnull((select top 1 isnull(valor,'') from tblConfiguracionGlobal where campo = 'DiversosInventariosCapturarCantidadPendienteEnInventarioFisico'),'')").ToString();
            }
            catch
            {
                return new JsonDataResult("");
            }
            return new JsonDataResult(resultado); 
        }

        /// <summary>
        /// Verifica si la configuración de DiversosInventariosSucursalesAplicaPendientesPorSurtir
        /// </summary>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult ObtenerSucursalesqueAplicaExistenciaPendientePorSurtir()
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servBD = (IServiciosBaseDatos)ctx["ServiciosBaseDatos"];
            string resultado = "";
            try
            {
                // This uses the same pattern again, for the field listing the branches where
                // pending-to-supply stock applies. The value is returned as stored, with no
                // parsing.
                resultado = servBD.ExecuteScalar(sm.cadenaConexion, "select isnull((select top 1 isnull(valor,'') from tblConfiguracionGlobal where campo = 'DiversosInventariosSucursalesAplicaPendientesPorSurtir'),'')").ToString();
            }
            catch
            {
                return new JsonDataResult("");
            }
            return new JsonDataResult(resultado);
        }

        /// <summary>
        /// Verifica si la configuración de DiversosInventariosExistenciaEnBaseFechaCapturaInfisico
        /// </summary>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult ObtenerUsarExistenciadeFechaCaptura()
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servBD = (IServiciosBaseDatos)ctx["ServiciosBaseDatos"];
            string resultado = "";
            try
            {
                // This uses the same pattern for the field that decides whether stock is taken as
                // of the capture date. An empty string means either that the field is unset or
                // that an error occurred.
                resultado = servBD.ExecuteScalar(sm.cadenaConexion, "select isnull((select top 1 isnull(valor,'') from tblConfiguracionGlobal where campo = 'DiversosInventariosExistenciaEnBaseFechaCapturaInfisico'),'')").ToString();
            }
            catch
            {
                return new JsonDataResult("");
            }
            return new JsonDataResult(resultado);
        }

        /// <summary>
        /// Obtiene la configuración de DiversosArticuloMascaraCaptura por empresa y sucursal
        /// </summary>
        /// <returns></returns>
        [TransaccionSinBloqueos]
        public ActionResult ObtenerMascaraArticulos(int idEmpresa=0, int idSucursal=0)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servBD = (IServiciosBaseDatos)ctx["ServiciosBaseDatos"];
            // A zero argument means the company comes from the session. The session value is
            // parsed with int.Parse outside the try, so a non-numeric value throws instead of
            // returning an empty string.
            if(idEmpresa==0)
                idEmpresa = int.Parse(sm.idEmpresa.ToString());
            // The same zero-means-session rule applies to the branch.
            if (idSucursal == 0)
                idSucursal = int.Parse(sm.idSucursal.ToString());
            string resultado = "";
            try
            {
                // Unlike the earlier queries, this one filters by company and branch, whose
                // integers are concatenated into the SQL. WITH(NOLOCK) reads without taking shared
                // locks, so it can see uncommitted values.
                resultado = servBD.ExecuteScalar(sm.cadenaConexion, "select isnull((select top 1 isnull(valor,'') from tblConfiguracionGlobal WITH(NOLOCK) where idEmpresa = " + idEmpresa + " and idSucursal = " + idSucursal + "   and   campo = 'DiversosArticuloMascaraCaptura'),'')").ToString();
            }
            catch
            {
                return new JsonDataResult("");
            }
            return new JsonDataResult(resultado);
        }

        /// <summary>
        /// Obtiene los valores de los campos indicados (separados por coma) por empresa y sucursal
        /// </summary>
        /// <returns></returns>
        [TransaccionSinBloqueos]
        public ActionResult ObtenerValorPorCampos(int idEmpresa = 0, int idSucursal = 0, string campos = "")
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servBD = (IServiciosBaseDatos)ctx["ServiciosBaseDatos"];
            // Zero ids fall back to the session company and branch, exactly as in
            // ObtenerMascaraArticulos.
            if (idEmpresa == 0)
                idEmpresa = int.Parse(sm.idEmpresa.ToString());
            if (idSucursal == 0)
                idSucursal = int.Parse(sm.idSucursal.ToString());

           
            try
            {
                // This turns a comma list into an SQL IN list. Single quotes are doubled first,
                // and then each comma becomes a quote-comma-quote. For example, a,b'c becomes
                // 'a','b''c'. Spaces are kept, so "a, b" looks up the field " b".
                campos = "'" + campos.Replace("'", "''").Replace(",", "','") + "'";
                // Only rows for this exact company and branch are returned, and fields without a
                // row simply do not appear in the result.
                string sql = "select campo, valor from tblConfiguracionGlobal config where config.idEmpresa = " + idEmpresa + " and config.idSucursal = " + idSucursal + " and campo in (" + campos + ")";
                DataTable dt = servBD.ObtenerDataTable(sm.cadenaConexion, sql);

                // The text is assembled by hand with single quotes and values inserted as-is, and
                // it keeps a trailing separator. For example, rows (x,1) and (y,2) give {'x': '1',
                // 'y': '2', }.
                string resultados = "{";
                foreach(DataRow dr in dt.Rows)
                {
                    resultados += "'" + dr[0] + "': '" + dr[1]+ "', ";
                }
                resultados += "}";

                return new JsonDataResult(resultados);
            }
            catch
            {
                return new JsonDataResult("");
            }
        }


        /// <summary>
        /// This returns the value of the first configuration with this field in whatever order the
        /// service gives, with no company or branch filter. There is no try/catch, so service
        /// errors propagate.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerValorByCampo(string campo)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosConfiguracionGlobal servConf = (IServiciosConfiguracionGlobal)ctx["ServiciosConfiguracionGlobal"];
            IList<ConfiguracionGlobal> lstConfs = servConf.ObtenerConfiguracionGlobalporCampoValor(campo);

            if (lstConfs.Count > 0)
            {
                return new JsonDataResult(lstConfs[0].Valor);
            }
            return new JsonDataResult("");
        }


        /// <summary>
        /// Each element of diversos is a "campo&amp;valor" string split on '&amp;'. Index 0 is the
        /// field and index 1 is the value, so "X&amp;1&amp;2" stores value 1 for field X, and an
        /// element with no '&amp;' fails at index 1.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarDiversos(System.Array diversos, bool bGuardarEmpresaSucursal, int idEmp, int idSuc)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosConfiguracionGlobal servSDCocumento = (IServiciosConfiguracionGlobal)ctx["ServiciosConfiguracionGlobal"];
            ConfiguracionGlobal conf;
            ConfiguracionGlobal confNew;
            // Iterating System.Array as string casts each element, so a non-string element throws
            // InvalidCastException.
            foreach (string diversosString in diversos)
            {
                // With the flag set, the lookup matches field, company and branch; without it, the
                // lookup filters on the field alone.
                if (bGuardarEmpresaSucursal)
                {
                    conf = servSDCocumento.ObtenerDiversos(new string[] { "Campo", "Empresa.Id", "Sucursal.Id" }, new object[] { diversosString.Split('&')[0], idEmp, idSuc });
                }
                else
                {
                    conf = servSDCocumento.ObtenerDiversos(new string[] { "Campo" }, new object[] { diversosString.Split('&')[0] });
                }

                if (conf == null)
                {
                    confNew = new ConfiguracionGlobal();
                    confNew.Campo = diversosString.Split('&')[0];
                    confNew.Valor = diversosString.Split('&')[1];

                    // New entries get company and branch only when the flag is set; otherwise they
                    // are saved without them.
                    if (bGuardarEmpresaSucursal)
                    {
                        confNew.Empresa = new EmpresaDTO();
                        confNew.Empresa.Id = idEmp;
                        confNew.Sucursal = new SucursalDTO();
                        confNew.Sucursal.Id = idSuc;
                    }
                    servSDCocumento.Save(confNew);
                }
                else
                {
                    conf.Valor = diversosString.Split('&')[1];
                    servSDCocumento.Update(conf);
                }
            }
            // Nothing is caught inside the loop, so if one item throws, the items before it have
            // already been passed to Save or Update.
            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// Metodo Guardar Diversos con Silverlight
        /// </summary>
        /// <param name="diversos"></param>
        /// <param name="bGuardarEmpresaSucursal"></param>
        /// <param name="idEmp"></param>
        /// <param name="idSuc"></param>
        /// <param name="antes"></param>
        /// <param name="despues"></param>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult GuardarDiversosSL(string diversos, bool bGuardarEmpresaSucursal, int idEmp, int idSuc, string antes = "", string despues = "")
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosConfiguracionGlobal servSDCocumento = (IServiciosConfiguracionGlobal)ctx["ServiciosConfiguracionGlobal"];
            IServiciosBitacoraConfiguracionVenta servBCV = (IServiciosBitacoraConfiguracionVenta)ctx["ServiciosBitacoraConfiguracionVenta"];
            IServiciosVenta servVentas = (IServiciosVenta)ctx["ServiciosVenta"];
            //reemplazar antes de la conversion
            diversos = diversos.Replace("¬amp¬", "&");


            // Before deserializing, the "¬amp¬" token has already been turned back into '&', and
            // the whole text passes through Tools.ReemplazarCaracteres.
            List < ConfiguracionGlobal > configuraciones = (List<ConfiguracionGlobal>)JsonManager.ConvertJsonToObject(typeof(List <ConfiguracionGlobal>), Tools.ReemplazarCaracteres(diversos));
            // This collects a " Campo Valor :v," fragment for every inserted field and every
            // changed field, and the audit entry uses it at the end.
            string cambios = "";
            ConfiguracionGlobal conf;
            ConfiguracionGlobal confNew;
            foreach (ConfiguracionGlobal item in configuraciones)
            {
                // The lookup scope follows the same flag rule as GuardarDiversos.
                if (bGuardarEmpresaSucursal)
                {
                    conf = servSDCocumento.ObtenerDiversos(new string[] { "Campo", "Empresa.Id", "Sucursal.Id" }, new object[] { item.Campo, idEmp, idSuc });
                }
                else
                {
                    conf = servSDCocumento.ObtenerDiversos(new string[] { "Campo" }, new object[] { item.Campo });
                }

                if (conf == null)
                {
                    confNew = new ConfiguracionGlobal();
                    confNew.Campo = item.Campo;
                    // Inserted values go through Tools.ReemplazarCaracteres once more, while the
                    // update path stores item.Valor exactly as it was deserialized.
                    confNew.Valor = Tools.ReemplazarCaracteres(item.Valor);

                    if (bGuardarEmpresaSucursal)
                    {
                        confNew.Empresa = new EmpresaDTO();
                        confNew.Empresa.Id = idEmp;
                        confNew.Sucursal = new SucursalDTO();
                        confNew.Sucursal.Id = idSuc;
                    }
                    servSDCocumento.Save(confNew);
                    cambios += " " + item.Campo + " Valor :" + item.Valor + ","   ;
                }
                else
                {
                    // Update runs even when the value is unchanged; only real changes are added to
                    // cambios. For example, an existing "1" with an incoming "1" is updated but
                    // not listed.
                    if (conf.Valor != item.Valor)
                    {
                        cambios += " " + item.Campo + " Valor :" + item.Valor + ",";
                    }
                    conf.Valor = item.Valor;
                    servSDCocumento.Update(conf);
                }
            }

            // The sales configuration for the branch is recorded only when both ids are positive,
            // and it is recorded inside the current NHibernate transaction of the session's
            // database.
            if (idEmp > 0 && idSuc > 0)
            {
                servVentas.GrabarAplicacionConfiguracionVentaPorSucursal(idEmp, idSuc, NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
            }


            // The before/after snapshot goes into the sales configuration log only when both
            // strings are non-empty. The user id comes from the session and is parsed with
            // int.Parse.
            if (!string.IsNullOrEmpty(antes) && !string.IsNullOrEmpty(despues))
            {
                servBCV.Save(new BitacoraConfiguracionVenta(){Usuario = new Usuario(){Id = int.Parse(sm.idUsuario)},Fecha = DateTime.Now, Antes = antes, Despues = despues, IdEmpresa = idEmp, IdSucursal = idSuc});
            }

            // BITACORA
            IServiciosBitacora servicioBitacora = (IServiciosBitacora)ctx["ServiciosBitacora"];

            // The audit entry takes company, branch and user from the session, not from idEmp and
            // idSuc. TrimEnd drops the final comma of cambios, and when nothing changed, the text
            // ends right after the colon.
            Bitacora bitacora = new Bitacora(
                int.Parse(sm.idEmpresa), sm.nombreEmpresa
                , int.Parse(sm.idSucursal), sm.nombreSucursal
                , int.Parse(sm.idUsuario), sm.nombreUsuario, "Diversos", EnumTipoMovimiento.Cambio, "Se modifico la configuracion de Diversos(Otras Opciones). Se Agrego o Modifico : " + cambios.TrimEnd(','));

            // The audit entry is written only when the session has a connection string.
            if (!string.IsNullOrEmpty(sm.cadenaConexion))
                servicioBitacora.GrabarBitacora(bitacora, sm.cadenaConexion.ToString(), true);
            // FIN Bitacora

            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// This sends a test message with SMTP parameters supplied by the caller instead of the
        /// stored ones. The user name and password arrive Base64-encoded and are decoded before
        /// use.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult EnviarCorreodePrueba(string servidorSMTP, int puertoSMTP, bool utilizaSSL, string usuario, string contrasena, string correo, string destinatario, int idEmp, int idSuc)
        {
            try
            {
                IApplicationContext ctx = ContextRegistry.GetContext();
                IServiciosEmpresa servEmp = (IServiciosEmpresa)ctx["ServiciosEmpresa"];
                IServiciosSucursal servSuc = (IServiciosSucursal)ctx["ServiciosSucursal"];

                // Recipients are split on commas without trimming, so "a@x, b@y" passes " b@y"
                // with its leading space.
                string[] para = destinatario.Split(',');
                IServiciosConfiguracionGlobal servSMTP = ctx.GetObject("ServiciosConfiguracionGlobal") as IServiciosConfiguracionGlobal;

                // The company and branch names for the message come from a new SessionManager
                // instance and are sent together as "empresa/sucursal".
                SessionManager sesionManager = new SessionManager();
                string nombreEmpresa = sesionManager.nombreEmpresa;
                string nombreSucursal = sesionManager.nombreSucursal;

                string url=  new ConfigController().obtenerUrl();
                servSMTP.EnviarCorreodePrueba(correo, servidorSMTP, puertoSMTP, utilizaSSL, EncryptionHelper.Base64Decode(usuario), EncryptionHelper.Base64Decode(contrasena), para, nombreEmpresa + "/" + nombreSucursal, url);

                return new JsonDataResult("{success:true}");
            }
            catch (Exception ex)
            {
                // The logger is named after the request URL. After logging, the transaction is
                // rolled back, and the exception message is embedded in the returned text.
                ILog logger = log4net.LogManager.GetLogger(HttpContext.Request.Url.ToString());
                logger.Error(ex);

                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("{success:false, message:'" + ex.Message + "'}");
            }
        }

        /// <summary>
        /// This sends mail through the stored SMTP settings of the company and branch. The boolean
        /// flags choose the SMTP configuration, how attachments are resolved, and whether a ZIP of
        /// sales receipts is added.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult EnviarCorreo(string para, string asunto, string cuerpo, string archivos, int idEmpresa, int idSucursal, string nombreRemitente, bool tipo, bool esEstadoCuenta = false, int idCorreoSaliente = 0, int empresaSession = 0, int sucursalSession = 0 ,bool esCircularAuditoriaSaldo=false, bool esVentas = false, string copia="", string idVentasEnviar= "", int oculta=0)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosConfiguracionGlobal servSMTP = ctx.GetObject("ServiciosConfiguracionGlobal") as IServiciosConfiguracionGlobal;
            IServiciosCFD servCFD = ctx.GetObject("ServiciosCFD") as IServiciosCFD;
             
            try
            {
                // Statement PDFs are looked for in the Reports\Correo\ folder under the configured
                // SystemUrl.
                PathSettings settings = (PathSettings)ConfigurationManager.GetSection("pathSettings");
                String rutaRepPDF = settings.SystemUrl +"Reports\\Correo\\";

                // The "_amp_" token in the body is turned back into '&' before sending.
                cuerpo = cuerpo.Replace("_amp_", "&");

                if (empresaSession != 0)
                {
                    idEmpresa = empresaSession;
                }

                // Non-zero session ids override the passed ones, and the resulting pair selects
                // the SMTP settings. The third argument to ObtenerSMTPSettings is true only when
                // the mail is not for sales, circular audit or account statement.
                if (sucursalSession != 0)
                {
                    idSucursal = sucursalSession;
                }

                //Aqui se pone el SMTPSetting de cada sucursal
                ConfiguracionSMTP smtpSetting = servSMTP.ObtenerSMTPSettings(idEmpresa, idSucursal, !esVentas && !esCircularAuditoriaSaldo && !esEstadoCuenta, idCorreoSaliente);
                string[] destinatarios = para.Split(',');

                String ruta = "";

                IList<System.Net.Mail.Attachment> adjuntos = new List<System.Net.Mail.Attachment>();

                // Attachment paths are separated by ';', and empty entries are skipped, so a
                // trailing ';' is harmless.
                string[] adjun = archivos.Split(';');
                foreach (string adjunto in adjun)
                {
                    if (!string.IsNullOrEmpty(adjunto))
                    {

                        // Ordinary mail attaches each given path. For an account statement that is
                        // not a circular audit, each non-empty entry is replaced by the first
                        // ".pdf" file found in the report folder, so "a;b" attaches that same PDF
                        // twice.
                        if (!esEstadoCuenta || esCircularAuditoriaSaldo )
                        {
                            adjuntos.Add(new System.Net.Mail.Attachment(adjunto));
                        }
                        else
                        {


                            // If no PDF is found, ruta keeps its previous value, which is empty on
                            // the first entry, and the attachment is then built from that value.
                            foreach (String rutaArchivo in System.IO.Directory.EnumerateFiles(rutaRepPDF))
                            {

                                if (System.IO.File.Exists(rutaArchivo))
                                {
                                    // EndsWith here is case-sensitive, so a file ending in ".PDF"
                                    // is not picked.
                                    if (rutaArchivo.EndsWith(".pdf"))
                                    {
                                        ruta = rutaArchivo;
                                        break;

                                    }

                                }


                            }


                            adjuntos.Add(new System.Net.Mail.Attachment(ruta));

                        }

                    }
                }

                for (int i = 0; i < adjuntos.Count; i++)
                {
                    // Each attachment name is cut to the text after its last '/'. For example,
                    // "docs/2/fact.pdf" becomes "fact.pdf".
                    adjuntos[i].Name = adjuntos[i].Name.Split('/')[adjuntos[i].Name.Split('/').Length - 1];
                }

                // This check runs after the attachments are built. It fails only when both the
                // configured sender address and the name are empty.
                if (string.IsNullOrEmpty(smtpSetting.Correo) && string.IsNullOrEmpty(smtpSetting.Nombre))
                {
                    return new JsonDataResult("{success:false, message:'No se pudo enviar el correo al destinatario. Probablemente el servidor de correo no este disponible o no se ha configurado.'}");
                }
                //Aqui hago mi verificacion si es para ventas , lo que hago es agregar como ultimo, el zip de todos los cfd a enviar
                if (esVentas)
                {
                    // The ZIP is written under the application base directory in CFD\Temp\ and is
                    // added as the last attachment.
                    string rutaTemp = AppDomain.CurrentDomain.BaseDirectory.ToString() + "CFD\\Temp\\";
                    string rutaCFD = ObtenerRutaFisicaCFD();


                    // Sale ids are separated by '|'. The service returns the paths of their XML
                    // receipts under the configured CFD path, reading within the current
                    // transaction.
                    IList<string> rutas = servCFD.ObtenerRutaZipComprobantesFisicos(idVentasEnviar.Split('|'), EnumTipoBusquedaComprobante.VentasMasivas, EnumTipoArchivo.XML, rutaCFD, NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), true, false, null);
                    string nombreArchivo = Tools.ObtenerNombreArchivoHoy();
                    // The file name combines a fixed prefix with Tools.ObtenerNombreArchivoHoy, so
                    // calls that get the same name write to the same ZIP path.
                    string extensionZIPFacturasEnviadas = "Comprobantes_Emitidos_" + nombreArchivo + ".zip";
                    Tools.EmpaquetarZIP(rutas.ToList(), rutaTemp, extensionZIPFacturasEnviadas);
                    string rutaZIP = rutaTemp + extensionZIPFacturasEnviadas;

                    adjuntos.Add(new System.Net.Mail.Attachment(rutaZIP));
                }


                // CC addresses are split on commas in the same way as the recipients, and oculta
                // equal to 1 is passed to the sender as a flag.
                CorreoElectronico.Enviar(smtpSetting.Correo, smtpSetting.Nombre, smtpSetting.Puerto, smtpSetting.SSL, smtpSetting.Usuario, smtpSetting.Contrasena, destinatarios, asunto, cuerpo, adjuntos, nombreRemitente, copia.Split(','), oculta == 1);
                GC.Collect();
                return new JsonDataResult("{success:true}");
            }
            catch (Exception ex)
            {
                // Any failure, including attachment, ZIP or send errors, rolls back the session
                // database's current transaction and returns the exception message in the failure
                // text.
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("{success:false, message:'" + ex.Message + "'}");
            }
        }

        /// <summary>
        /// This reads the DiversosRutaCFD value with the same null-to-empty query as the earlier
        /// reads, without a company or branch filter. It has no try/catch, so in EnviarCorreo its
        /// errors reach that method's catch.
        /// </summary>
        private string ObtenerRutaFisicaCFD()
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servBD = (IServiciosBaseDatos)ctx["ServiciosBaseDatos"];
            return servBD.ExecuteScalar(sm.cadenaConexion, "select isnull((select top 1 isnull(valor,'') from tblConfiguracionGlobal where campo = 'DiversosRutaCFD'),'')").ToString();
        }

        #endregion
    }
}
