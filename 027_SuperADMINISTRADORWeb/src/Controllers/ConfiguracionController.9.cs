/*
 * Controller actions that each resolve a service from the Spring application context by name, call
 * it, and answer with a JsonDataResult whose body is built by JsonManager or by string
 * concatenation. The actions cover several areas: mailing audit and statement messages with
 * attachments through a stored SMTP configuration, and deleting global configuration entries by
 * field name. They also read backup schedules, do create, read, update and delete work on
 * predefined SMTP settings, save annual and regular budgets, and check branch counts. Others list
 * companies and branches, and create or update a demonstration company from fixed values. The
 * actions share no fields with each other. Several write actions roll back the NHibernate
 * transaction on the current database when they catch an exception, and then return the exception
 * message to the client.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Web.Mvc;
using Spring.Context;
using Spring.Context.Support;
using VelleLio.Base.ActionFilters;
using VelleLio.Base;
using VelleLio.Base.Handlers;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.Security;
using VelleLio.Base.View;
using VelleLio.Base.Utils;
using VelleLio.Base.Excepciones;
using VelleLio.Base.Data;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class ConfiguracionController : SuperAdminController
    {

        /// <summary>
        /// Envía por correo electrónico la auditoría
        /// </summary>
        /// <returns></returns>
        /// 
        [SessionPerRequestFilter]
        public ActionResult EnviarCorreoAuditoria(String para, String asunto, String cuerpo, String archivos, int idEmpresa, int idSucursal, string nombreRemitente, Boolean tipo, Boolean esEstadoCuenta = false, int idCorreoSaliente = 0, int empresaSession = 0, int sucursalSession = 0, Boolean esCircularAuditoriaSaldo = false)
        {
            // The service is resolved before the try block, so a failure here propagates without
            // the rollback done in the catch below.
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosConfiguracionGlobal serviciosConfiguracionGlobal = 
                (IServiciosConfiguracionGlobal) contexto.GetObject("ServiciosConfiguracionGlobal");
            try
            {
                // SystemUrl is joined to the folder name by plain concatenation, so it must end
                // with a path separator; for example "C:\app\" gives "C:\app\Reports\Correo\". The
                // folder is only scanned in the account-statement branch below.
                PathSettings j = (PathSettings)System.Configuration.ConfigurationManager.GetSection("pathSettings");
                string reportsPath = j.SystemUrl + "Reports\\Correo\\";
                // The client sends "_amp_" in place of each ampersand and single-quoted 'red'
                // values; both are restored before sending, e.g. "a_amp_b" becomes "a&b".
                cuerpo = cuerpo.Replace("_amp_", "&").Replace("'red'", "\"red\"");
                //Para poder mandar el XML de los Cfdi's, es necesario cambiar los id por los de la session, dado a que la bd marca la Excepcion.
                if (empresaSession != 0)
                {
                    // A nonzero session company replaces the argument; zero, the default, keeps
                    // idEmpresa as received.
                    idEmpresa = empresaSession;
                }
                // Same rule for the branch: only a nonzero sucursalSession replaces idSucursal.
                if (sucursalSession != 0)
                {
                    idSucursal = sucursalSession;
                }
                // The third argument is true only for ordinary audit mail; setting either
                // esCircularAuditoriaSaldo or esEstadoCuenta makes it false. idCorreoSaliente is
                // forwarded unchanged and defaults to 0.
                ConfiguracionSMTP configuracionSMTP = serviciosConfiguracionGlobal.ObtenerSMTPSettings(idEmpresa, idSucursal, !esCircularAuditoriaSaldo && !esEstadoCuenta, idCorreoSaliente);
                // Recipients are split on commas with no trimming, so "a, b" yields "a" and " b"
                // with its leading space, both passed on as given.
                String[] arrpara = para.Split(',');
                String pathPdf = "";
                IList<Attachment> adjuntos = new List<Attachment>();
                // archivos is a semicolon-separated list; empty segments, such as the one after a
                // trailing ";", are skipped, and each non-empty segment adds exactly one
                // attachment.
                foreach (String url in archivos.Split(';'))
                {
                    if (!String.IsNullOrEmpty(url))
                    {
                        // Ordinary mail and circular audit mail attach each segment as a file
                        // path. Only the pure account-statement case, with esEstadoCuenta true and
                        // esCircularAuditoriaSaldo false, ignores the segment's text and attaches
                        // a PDF taken from reportsPath instead.
                        if (esEstadoCuenta == false || esCircularAuditoriaSaldo == true)
                        {
                            adjuntos.Add(new Attachment(url));
                        }
                        else
                        {

                            // The first enumerated file ending in ".pdf" (case-sensitive) wins,
                            // and the order is whatever the file system returns. Each non-empty
                            // segment repeats this scan, and pathPdf is not reset between
                            // segments.
                            foreach (var file in Directory.EnumerateFiles(reportsPath))
                            {
                                if (System.IO.File.Exists(file))
                                {

                                    if (file.EndsWith(".pdf"))
                                    {
                                        pathPdf = file;
                                        break;
                                    }
                                }
                            }
                                // If no PDF was found on any scan, pathPdf is still empty, the
                                // Attachment constructor rejects it, and the exception reaches the
                                // catch below.
                                adjuntos.Add(new Attachment(pathPdf));
                        }

                    }
                }
                //Sólo tomar en cuenta la parte del nombre original del archivo
                for (int i = 0; i < adjuntos.Count; i++)
                {
                    // Keeps the text after the last '/', so "dir/sub/report.pdf" becomes
                    // "report.pdf"; a name with no '/' is left unchanged.
                    adjuntos[i].Name = adjuntos[i].Name.Split('/')[adjuntos[i].Name.Split('/').Length - 1];
                }
                // Sending is refused only when both Correo and Nombre are empty; one of them
                // present is enough to attempt delivery.
                if (string.IsNullOrEmpty(configuracionSMTP.Correo) && string.IsNullOrEmpty(configuracionSMTP.Nombre))
                {
                    return new JsonDataResult("{success:false, message:'No se pudo enviar el correo al destinatario. Probablemente el servidor de correo no este disponible o no se ha configurado.'}");
                }
                else
                {
                    // The server settings come from configuracionSMTP and the message data from
                    // the request: recipients, subject, the restored body, the attachments and the
                    // sender display name.
                    CorreoElectronico.Enviar(configuracionSMTP.Correo, configuracionSMTP.Nombre, configuracionSMTP.Puerto, configuracionSMTP.SSL, configuracionSMTP.Usuario, configuracionSMTP.Contrasena, arrpara, asunto, cuerpo, adjuntos, nombreRemitente);
                    GC.Collect();
                    return new JsonDataResult("{success:true}");
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a rejected attachment path or a send error, rolls back on
                // the current database and returns the exception message to the client.
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("{success:false, message:'" + ex.Message + "'}");
            }
        }

        /// <summary>
        /// Metodo para recalcular los totales
        /// </summary>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult RecalcularTotales()
        {
            // Both services are taken from the same context, and their refresh calls below run in
            // a fixed order with no try/catch. If the receivables step throws, the inventory step
            // never runs and the exception propagates.
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosAcumuladoCXC AcuCXC = (IServiciosAcumuladoCXC)contexto.GetObject("ServiciosAcumuladoCXC");
            IServiciosAcumuladoInventario AcuInv = (IServiciosAcumuladoInventario)contexto.GetObject("ServiciosAcumuladoInventario");
            AcuCXC.GuardaAcumuladoRefacturacionInfo();
            AcuInv.GuardaAcumuladoRefacturacionInfoInv();
            // Success carries an empty registro value, because the refresh calls return nothing to
            // report.
            return new JsonDataResult(JsonManager.CreateJSONMessage(true, "", "registro:''"));
        }

        /// <summary>
        /// Métodod de borrado qeu soporta varios conjuntos de entidades
        /// </summary>
        /// <param name="diversos"></param>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult EliminarDiversos(
            Array diversos,
            Boolean bGuardarEmpresaSucursal
        )
        {
            // bErrores is set only in the catch blocks, and the finally block reads it to decide
            // whether to roll back.
            Boolean bErrores = false;
            String strMensaje = String.Empty;
            // Supplies the session company and branch ids used to narrow the lookup when
            // bGuardarEmpresaSucursal is true.
            SessionManager sessionMgr = new SessionManager();
            try
            {
                IApplicationContext contexto = ContextRegistry.GetContext();                

                IServiciosConfiguracionGlobal servicio =
                    (IServiciosConfiguracionGlobal)contexto.GetObject("ServiciosConfiguracionGlobal");

                ConfiguracionGlobal configuracion;
                // foreach casts each array element to String, so a non-string element throws
                // InvalidCastException, which the general catch handles.
                foreach (String sCampo in diversos)
                {
                    // With the flag set, the lookup matches field, session company and session
                    // branch. Otherwise it matches the field alone, so the entry found may belong
                    // to any company.
                    if (bGuardarEmpresaSucursal == true)
                    {
                        // Only the text before the first '&' is used as the field name, e.g.
                        // "Color&1" gives "Color"; a value with no '&' is used whole.
                        configuracion =
                        servicio.ObtenerDiversos(
                            new String[]{
                                "Campo",
                                "Empresa.Id",
                                "Sucursal.Id"
                            },
                            new object[]{
                                sCampo.Split('&')[0],
                                Convert.ToInt32(sessionMgr.idEmpresa.ToString()),
                                Convert.ToInt32(sessionMgr.idSucursal.ToString())
                            });
                    }
                    else
                    {
                        configuracion =
                        servicio.ObtenerDiversos(
                            new String[]{
                                "Campo"
                            },
                            new object[]{
                                sCampo.Split('&')[0]
                            });
                    }
                    // Names with no matching entry are skipped silently, so unknown names still
                    // end in success.
                    if (configuracion != null)
                       servicio.Delete(configuracion);
                }

                // Success is set only after every element is processed; an exception part-way
                // leaves the earlier deletions to the rollback in finally.
                strMensaje = "{success:true}";

            }
            catch (VelleLioException f)
            {
                bErrores = true;
                // Messages from VelleLioException are returned without logging; only the general
                // catch below also writes to the log.
                strMensaje = "{success:false,message:\"" + f.Message + "\"}";
            }
            catch (Exception f)
            {
                bErrores = true;
                strMensaje = "{success:false,message:\"" + f.Message + "\"}";
                // The logger is named after the request URL, so log entries can be grouped by
                // action.
                log4net.LogManager.GetLogger(this.HttpContext.Request.Url.ToString()).Error(f);
            }
            finally
            {
                // The rollback runs only when one of the catch blocks set bErrores.
                if (bErrores == true) NHibernateHelper.Instance.RollbackTransactionOn(sessionMgr.currentDataBase);
            }

            return new JsonDataResult(strMensaje);
        }

        /// <summary>
        /// Metodo para obtener la configuracion respaldo
        /// </summary>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult ConfiguracionGlobalRespaldo()
        {
            IApplicationContext contexto = ContextRegistry.GetContext();

            IServiciosConfiguracionGlobal servicio =
                (IServiciosConfiguracionGlobal)contexto.GetObject("ServiciosConfiguracionGlobal");

            // Starts as an empty list, so a missing service leads to the "0" reply below rather
            // than a null reference.
            IList<object> obj = new List<object>();

            string strRegistro = "";

            if (servicio != null)
            {
                // The schedules are copied into a list of object because the known-types
                // serializer below takes that form, with "ConfiguracionGlobal" as the type to
                // expect.
                obj = servicio.ObtenerProgramacionRespaldo().ToList<object>();
            }

            if (obj.Count > 0)
            {
                strRegistro = JsonManager.ConvertObjectToJSONByKnowTypes(obj, String.Empty, "ConfiguracionGlobal");
            }
            else
            {
                // With no schedules, registro is the literal 0 instead of an empty array, so
                // clients must test for that value.
                strRegistro = "0";
            }

            return new JsonDataResult(
                JsonManager.CreateJSONMessage(true, "", "registro:" + strRegistro));

        }


        /// <summary>
        /// Metodo para obtener la configuracion respaldo
        /// </summary>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult ConfiguracionGlobalRespaldoSL()
        {
            IApplicationContext contexto = ContextRegistry.GetContext();

            IServiciosConfiguracionGlobal servicio =
                (IServiciosConfiguracionGlobal)contexto.GetObject("ServiciosConfiguracionGlobal");

            // This variant returns the plain serialized list: an empty list when the service is
            // missing or finds nothing, never the "0" marker used above.
            IList<ConfiguracionGlobal> obj = new List<ConfiguracionGlobal>();

            if (servicio != null)
            {
                obj = servicio.ObtenerProgramacionRespaldo();
            }

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(obj));

        }


        /// <summary>
        /// Metodo para obtener un SMTP predefinido
        /// </summary>
        /// <param name="idPredefinido"></param>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult ObtenerPredefinidoSMTP(int idPredefinido)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();

            IServiciosConfiguracionSMTP servicio =
                (IServiciosConfiguracionSMTP)contexto.GetObject("ServiciosConfiguracionSMTP");

            ConfiguracionSMTP obj;

            // The result of FindById is serialized as returned, with no check for a missing
            // record.
            obj = servicio.FindById(idPredefinido);

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(obj));

        }

        /// <summary>
        /// Metodo para guardar actualizar los SMTP predefinidos
        /// </summary>
        /// <param name="strEntity"></param>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult GuardarActualizarPredefinidoSMTP(string strEntity)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();

            IServiciosConfiguracionSMTP servicio =
                (IServiciosConfiguracionSMTP)contexto.GetObject("ServiciosConfiguracionSMTP");

            string strRegistro = "";

            // strEntity is Base64 text of a JSON object, decoded and then deserialized into the
            // SMTP entity. An Id of 0 means a new record to save; any other Id updates the
            // existing one.
            ConfiguracionSMTP cConfiguracionGlobalSMTP =
                (ConfiguracionSMTP)JsonManager.ConvertJsonToObject(typeof(ConfiguracionSMTP)
                                                             , EncryptionHelper.Base64Decode(strEntity));
            if (cConfiguracionGlobalSMTP.Id == 0)
            {
                servicio.Save(cConfiguracionGlobalSMTP);
            }
            else
            {
                servicio.Update(cConfiguracionGlobalSMTP);
            }

            // Serialized after Save or Update, so the reply reflects any changes those calls make
            // to the object.
            strRegistro = JsonManager.ConvertObjectToJSON(cConfiguracionGlobalSMTP);

            return new JsonDataResult(strRegistro);

        }

        /// <summary>
        /// Metodo para borrar un SMPT predefinido
        /// </summary>
        /// <param name="idPredefinido"></param>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult EliminarPredefinidoSMTP(int idPredefinido)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();

            IServiciosConfiguracionSMTP servicio =
                (IServiciosConfiguracionSMTP)contexto.GetObject("ServiciosConfiguracionSMTP");

            // Deletion uses a new entity with only Id set instead of a loaded record. There is no
            // existence check or try/catch, so the reply is success whenever Delete does not
            // throw.
            ConfiguracionSMTP obj = new ConfiguracionSMTP();

            obj.Id = idPredefinido;

            servicio.Delete(obj);

            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// Metodo para guardar un presupuesto anual
        /// </summary>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult GuardarTablaPresupuestoAnual(
            int clave, string nombre, Decimal? enero, Decimal? febrero, Decimal? marzo, Decimal? abril, Decimal? mayo, Decimal? junio, 
            Decimal? julio, Decimal? agosto, Decimal? septiembre, Decimal? octubre, Decimal? noviembre, Decimal? diciembre,
            int Id, string fechaBaja, string comentario)
        {   
            
            try
            {
                TablaPresupuestoAnual presupuestoAnual = new TablaPresupuestoAnual();
                IApplicationContext contexto = ContextRegistry.GetContext();

                IServiciosTablaPresupuestoAnual servicio =
                    (IServiciosTablaPresupuestoAnual)contexto.GetObject("ServiciosTablaPresupuestoAnual");


                // Each nullable month goes through Convert.ToDecimal(object), which turns null
                // into 0, so a month the client left empty is stored as 0. For example, enero null
                // and febrero 1500 give 0 and 1500.
                presupuestoAnual = servicio.ObtenerPresupuesto(clave, nombre, Convert.ToDecimal(enero), Convert.ToDecimal(febrero), Convert.ToDecimal(marzo),
                    Convert.ToDecimal(abril), Convert.ToDecimal(mayo), Convert.ToDecimal(junio), Convert.ToDecimal(julio), Convert.ToDecimal(agosto), Convert.ToDecimal(septiembre), Convert.ToDecimal(octubre), Convert.ToDecimal(noviembre), Convert.ToDecimal(diciembre), Id, fechaBaja, comentario);

                // The save-or-update choice uses the Id argument, not any Id on the object that
                // ObtenerPresupuesto returned.
                if (Id == 0)
                {
                    servicio.Save(presupuestoAnual);
                }
                else
                {
                    servicio.Update(presupuestoAnual);
                }

                return new JsonDataResult("{success:true}");
            }
            catch (Exception e)
            {
                log4net.LogManager.GetLogger(this.HttpContext.Request.Url.ToString()).Error(e);
                // On failure the error is logged under the request URL, the transaction is rolled
                // back, and the message is returned.
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("{success:false,message:'" + e.Message + "'}");
            }
        }

        /// <summary>
        /// Metodo para guardar el presupuesto
        /// </summary>
        /// <param name="Presu2"></param>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult GuardarPresupuestoSL(string Presu2)
        {
            try
            {
                IApplicationContext contexto = ContextRegistry.GetContext();

                IServiciosPresupuesto servicio =
                    (IServiciosPresupuesto)contexto.GetObject("ServiciosPresupuesto");

                // Unlike the SMTP action, the budget arrives as plain JSON, not Base64.
                Presupuesto cPresupuesto = (Presupuesto)JsonManager.ConvertJsonToObject(typeof(Presupuesto), Presu2);

                if (cPresupuesto.Id.Equals(0))
                {
                    // SaveSL and UpdateSL return an entity, and that return value replaces
                    // cPresupuesto, so the reply serializes what the service handed back.
                    cPresupuesto = servicio.SaveSL(cPresupuesto);
                }
                else
                {
                    cPresupuesto = servicio.UpdateSL(cPresupuesto);
                }
                var cJsonData = JsonManager.ConvertObjectToJSON(cPresupuesto, String.Empty);
                return new JsonDataResult(cJsonData);
            }
            catch (Exception e)
            {
                log4net.LogManager.GetLogger(this.HttpContext.Request.Url.ToString()).Error(e);
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("{success:false,message:'" + e.Message + "'}");
            }
        }        

        /// <summary>
        /// Metodo para eliminar un presupuesto
        /// </summary>
        /// <param name="presupuestos"></param>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult EliminarPresupuesto(Array presupuestos)
        {

            IApplicationContext contexto = ContextRegistry.GetContext();

            IServiciosConfiguracionGlobal servicio =
                (IServiciosConfiguracionGlobal)contexto.GetObject("ServiciosConfiguracionGlobal");

            SessionManager sessionMgr = new SessionManager();

            ConfiguracionGlobal configuracion;

            foreach (string sCampo in presupuestos)
            {

                configuracion = new ConfiguracionGlobal();

                // Same lookup as the company-and-branch path of EliminarDiversos: the text before
                // the first '&' plus the session company and branch. Here it runs outside any
                // try/catch, so a failure propagates without a rollback.
                configuracion =
                    servicio.ObtenerDiversos(
                        new string[]{
                            "Campo",
                            "Empresa.Id",
                            "Sucursal.Id"
                        },
                        new object[]{
                            sCampo.Split('&')[0],
                            Convert.ToInt32(sessionMgr.idEmpresa.ToString()),
                            Convert.ToInt32(sessionMgr.idSucursal.ToString())
                        });

                // Entries that are not found are skipped, and the action still answers with
                // success.
                if (configuracion != null)

                    servicio.Delete(configuracion);

            }
            return new JsonDataResult("{success:true}");

        }


        /// <summary>
        /// Método para verificar si el número de sucursales permite timbrar
        /// </summary>
        /// <param name="idEmpresa"></param>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult VerificarNumeroSucursales(int idEmpresa)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();

            IServiciosSucursal servicioSucursal =
                (IServiciosSucursal)contexto.GetObject("ServiciosSucursal");
            int numeroSucursales = 0;
            // The service reports validity as its return value and the branch count through the
            // out parameter.
            bool esValido = servicioSucursal.NumeroSucursalesValido(idEmpresa, out numeroSucursales);
            // bool.ToString gives "True" or "False", so ToLower is needed for JSON. A valid
            // company with 3 branches replies {success:true, message:'3'}.
            return new JsonDataResult("{success:" + esValido.ToString().ToLower() + ", message:'" + numeroSucursales.ToString() + "'}");
        }

        /// <summary>
        /// Metodo para obtener las empresas con Sucursales
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerEmpresasConSucursalesSL()
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosEmpresa sEmpresa = (IServiciosEmpresa)contexto.GetObject("ServiciosEmpresa");

            IList<EmpresaDTO> Empresa = sEmpresa.ObtenerEmpresasConSucursalesSL();

            // Serializes the EmpresaDTO list with an empty second argument, the same form used by
            // the branch list below.
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(Empresa, ""));
        }


        /// <summary>
        /// Metodo para obtener las sucursales
        /// </summary>
        /// <param name="idEmpresa"></param>
        [SessionPerRequestFilter]
        public ActionResult ObtenerSucursales(int idEmpresa = 0)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosSucursal sSucursal = (IServiciosSucursal)contexto.GetObject("ServiciosSucursal");

            // Replies with the full list returned by FindAll.
            IList<Sucursal> cSucursal = sSucursal.FindAll();

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(cSucursal, ""));
        }


        /// <summary>
        /// Metodo para guardar la empresa demostración
        /// </summary>
        /// <param name="idEmpresa"></param>
        /// <param name="claveEmpresa"></param>
        /// <param name="modulosCkecked"></param>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult GuardarEmpresaPredefinida(int idEmpresa, int claveEmpresa, string[] modulosCkecked)
        {
            // The flag is false when idEmpresa is 0 and true for any nonzero id, and it is passed
            // unchanged to ObtenerEmpresaDemostracion.
            bool esEmpresaNueva = true;
            if (idEmpresa == 0)
            {
                esEmpresaNueva = false;
            }

            // From here on every company field is a fixed value. Only idEmpresa, claveEmpresa and
            // modulosCkecked come from the request, and the user id comes from the session.
            bool esSAT = true;
            int iTipoDeComprobanteId = 1;
            int iTipoRegimenFiscalId = 1;
            string strRFC = "UKNTBXP";
            string strCURP = "XAXX010101000";
            string strNombreConflictos = "";
            string strRazonSocialArchivosPatrimonio = "";
            string strRFCArchivosPatrimonio = "";
            string strTelefonoF1 = "";
            string strTelefonoF2 = "";
            string strTelefonoF3 = "";
            string strTelefonoEmpleado = "";
            string strCURPArchivosPatrimonio = "";
            string strRegistroPatronalIMSS = "";
            string strCedulaCuentaCredito = "";
            string strCuentaContable = "";
            string strPatronaHonorarios = "";
            string strCedulaCorrespondencia = "";
            string strSocioIngenieriaII = "";
            string strNivelesSanitarios = "";
            int? iIdMoneda = 1;
            bool bManejaPolizaRetencion = true;
            bool bSucursalPrincipal = false;
            int iPorcentajeMaximoEstimacion = 0;
            // Direccion
            int? iIdPais_Direccion = 1; //MEXICO
            string strPais = "MÉXICO";
            string strNoInterior = "";
            string strNoExterior = "100";
            string strCodigoPostal = "85110";
            string strColonia = "Centro";
            string strCalle = "Av. Principal";
            string strLocalidad = "Cd. Obregón";
            string strMunicipioDelegacion = "Cajeme";
            int? iIdEstado = 26; //SONORA
            string strEstado = "SONORA";
            string strNoCuenta = "";
            string strTelefono = "Tel/Fax. (555) 010-0100";
            string strCorreoElectronico = "contacto@empresa-demo.example";
            string strModulos = "";
            string strClave = "";
            // This name is both the one saved and the one checked for duplicates below.
            string strRazonSocial = "DEMOSTRACION VELLELIO PROHIBIDO SU USO COMERCIAL, S.A. DE C.V.";

            try
            {
                IApplicationContext contexto =
                    ContextRegistry.GetContext();               

                IServiciosEmpresa iServiciosEmpresa
                    = (IServiciosEmpresa)contexto.GetObject("ServiciosEmpresa");

                SessionManager sessionMgr = new SessionManager();

                bool bErrorRepetido = false;

                Empresa oEmpresa = new Empresa();
            
                // Saving goes ahead when no company has this name, or whenever idEmpresa is
                // nonzero, which skips the name check. With idEmpresa 0 and the name taken, the
                // reply is the duplicate message; with idEmpresa 5, saving proceeds.
                if ((!iServiciosEmpresa.ExisteEmpresaNombre(strRazonSocial)) || (idEmpresa != 0))
                {
                    Array arrModulosMerge = JScript.ConvertirEnArreglo(strModulos);

                    // int.Parse throws FormatException if the session user id is not numeric, and
                    // the catch below handles it.
                    oEmpresa = 
                        iServiciosEmpresa.ObtenerEmpresaDemostracion(
                            esEmpresaNueva, idEmpresa, claveEmpresa, esSAT, strRazonSocial, modulosCkecked, iTipoDeComprobanteId,
                            iTipoRegimenFiscalId, strRFC, strCURP, strNombreConflictos, strRazonSocialArchivosPatrimonio, strRFCArchivosPatrimonio,
                            strTelefonoF1, strTelefonoF2, strTelefonoF3, strTelefonoEmpleado, strCURPArchivosPatrimonio, strRegistroPatronalIMSS,
                            strCedulaCuentaCredito, strCuentaContable, strPatronaHonorarios, strCedulaCorrespondencia, strSocioIngenieriaII, strNivelesSanitarios,
                            iIdMoneda, int.Parse(sessionMgr.idUsuario), bManejaPolizaRetencion, bSucursalPrincipal, iPorcentajeMaximoEstimacion, 
                            iIdPais_Direccion, strPais, strCodigoPostal, strColonia, strCalle, strLocalidad, strMunicipioDelegacion, 
                            iIdEstado, strEstado, strNoCuenta, strTelefono, strCorreoElectronico, strNoInterior, strNoExterior, 
                            arrModulosMerge, strClave);

                    iServiciosEmpresa.Save(oEmpresa);

                    // A company with no address reports idDireccion 0.
                    int idDireccion = oEmpresa.Direccion != null ? oEmpresa.Direccion.Id : 0;

                    // id, clavePersona and nombrePersona are quoted strings while idDireccion is
                    // an unquoted number, e.g.
                    // {success:true,id:'7',clavePersona:'...',nombrePersona:'...',idDireccion:12}.
                    return new JsonDataResult("{success:true,id:'" + oEmpresa.Id
                                            + "',clavePersona:'" + oEmpresa.InformacionGenerica.CodigoPersona.Clave
                                            + "',nombrePersona:'" + oEmpresa.InformacionGenerica.CodigoPersona.Nombre
                                            + "',idDireccion:" + idDireccion + "}");

                }
                else
                {
                    return new JsonDataResult(
                        JsonManager.CreateJSONMessage(
                            false, "No se puede guardar, ya existe una Empresa con el mismo nombre.", String.Empty));
                }
            }
            catch (Exception e)
            {
                log4net.LogManager.GetLogger(this.HttpContext.Request.Url.ToString()).Error(e);
                // Logs the error, rolls back on the current database, and returns the message.
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("{success:false,message:'" + e.Message + "'}");
            }
        }



        /// <summary>
        /// Metodo para guardar la empresa predefinida
        /// </summary>
        /// <param name="idEmpresa"></param>
        /// <param name="claveEmpresa"></param>
        /// <param name="modulos"></param>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult GuardarEmpresaPredefinidaSL(int idEmpresa, int claveEmpresa, string modulos)
        {
            // The modules arrive as one pipe-separated string, so "A|B|C" becomes ["A","B","C"]. A
            // null modulos throws here, before the try, so no JSON error reply is produced.
            string[] modulosCkecked = modulos.Split('|');
            bool esEmpresaNueva = true;
            if (idEmpresa == 0)
            {
                esEmpresaNueva = false;
            }

            // These fixed values repeat those in GuardarEmpresaPredefinida, so a change to the
            // demo company's defaults must be made in both actions.
            bool esSAT = true;
            int iTipoDeComprobanteId = 1;
            int iTipoRegimenFiscalId = 1;
            string strRFC = "UKNTBXP";
            string strCURP = "XAXX010101000";
            string strNombreConflictos = "";
            string strRazonSocialArchivosPatrimonio = "";
            string strRFCArchivosPatrimonio = "";
            string strTelefonoF1 = "";
            string strTelefonoF2 = "";
            string strTelefonoF3 = "";
            string strTelefonoEmpleado = "";
            string strCURPArchivosPatrimonio = "";
            string strRegistroPatronalIMSS = "";
            string strCedulaCuentaCredito = "";
            string strCuentaContable = "";
            string strPatronaHonorarios = "";
            string strCedulaCorrespondencia = "";
            string strSocioIngenieriaII = "";
            string strNivelesSanitarios = "";
            int? iIdMoneda = 1;
            bool bManejaPolizaRetencion = true;
            bool bSucursalPrincipal = false;
            int iPorcentajeMaximoEstimacion = 0;
            // Direccion
            int? iIdPais_Direccion = 1; //MEXICO
            string strPais = "MÉXICO";
            string strNoInterior = "";
            string strNoExterior = "100";
            string strCodigoPostal = "85110";
            string strColonia = "Centro";
            string strCalle = "Av. Principal";
            string strLocalidad = "Cd. Obregón";
            string strMunicipioDelegacion = "Cajeme";
            int? iIdEstado = 26; //SONORA
            string strEstado = "SONORA";
            string strNoCuenta = "";
            string strTelefono = "Tel/Fax. (555) 010-0100";
            string strCorreoElectronico = "contacto@empresa-demo.example";
            string strModulos = "";
            string strClave = "";
            string strRazonSocial = "DEMOSTRACION VELLELIO PROHIBIDO SU USO COMERCIAL, S.A. DE C.V.";

            try
            {
                IApplicationContext contexto =
                    ContextRegistry.GetContext();

                IServiciosEmpresa iServiciosEmpresa
                    = (IServiciosEmpresa)contexto.GetObject("ServiciosEmpresa");

                SessionManager sessionMgr = new SessionManager();
                bool bErrorRepetido = false;

                Empresa oEmpresa = new Empresa();
                // Same duplicate-name rule as the other action: a nonzero idEmpresa skips the name
                // check.
                if ((!iServiciosEmpresa.ExisteEmpresaNombre(strRazonSocial)) || (idEmpresa != 0))
                {
                    Array arrModulosMerge = JScript.ConvertirEnArreglo(strModulos);
                    oEmpresa =
                        iServiciosEmpresa.ObtenerEmpresaDemostracion(
                            esEmpresaNueva, idEmpresa, claveEmpresa, esSAT, strRazonSocial, modulosCkecked, iTipoDeComprobanteId,
                            iTipoRegimenFiscalId, strRFC, strCURP, strNombreConflictos, strRazonSocialArchivosPatrimonio, strRFCArchivosPatrimonio,
                            strTelefonoF1, strTelefonoF2, strTelefonoF3, strTelefonoEmpleado, strCURPArchivosPatrimonio, strRegistroPatronalIMSS,
                            strCedulaCuentaCredito, strCuentaContable, strPatronaHonorarios, strCedulaCorrespondencia, strSocioIngenieriaII, strNivelesSanitarios,
                            iIdMoneda, int.Parse(sessionMgr.idUsuario), bManejaPolizaRetencion, bSucursalPrincipal, iPorcentajeMaximoEstimacion,
                            iIdPais_Direccion, strPais, strCodigoPostal, strColonia, strCalle, strLocalidad, strMunicipioDelegacion,
                            iIdEstado, strEstado, strNoCuenta, strTelefono, strCorreoElectronico, strNoInterior, strNoExterior,
                            arrModulosMerge, strClave);

                    iServiciosEmpresa.Save(oEmpresa);

                    // As in the other action, a missing address is reported as idDireccion 0.
                    int idDireccion = oEmpresa.Direccion != null ? oEmpresa.Direccion.Id : 0;

                    return new JsonDataResult("{success:true,id:'" + oEmpresa.Id
                                            + "',clavePersona:'" + oEmpresa.InformacionGenerica.CodigoPersona.Clave
                                            + "',nombrePersona:'" + oEmpresa.InformacionGenerica.CodigoPersona.Nombre
                                            + "',idDireccion:" + idDireccion + "}");

                }
                else
                {
                    return new JsonDataResult(
                        JsonManager.CreateJSONMessage(
                            false, "No se puede guardar, ya existe una Empresa con el mismo nombre.", String.Empty));
                }
            }
            catch (Exception e)
            {
                log4net.LogManager.GetLogger(this.HttpContext.Request.Url.ToString()).Error(e);
                // Logs the error, rolls back on the current database, and returns the message.
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("{success:false,message:'" + e.Message + "'}");
            }
        }


        /// <summary>
        /// Metodo para validar si se muestra el
        /// asistente de modulos y favoritos
        /// </summary>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult ValidarMostrarAsistente()
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosEmpresa iServiciosEmpresa
                = (IServiciosEmpresa)contexto.GetObject("ServiciosEmpresa");

            // The reply body is a bare "true" or "false", not a JSON object with a success field.
            bool existe = iServiciosEmpresa.ExisteEmpresaDemo();
            return new JsonDataResult(existe.ToString().ToLower());
        }

        /// <summary>
        /// Metodo para obtener la empresa demostracion
        /// </summary>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult ObtenerEmpresaDemo()
        {
            IApplicationContext contexto =
                    ContextRegistry.GetContext();
            IServiciosEmpresa iServiciosEmpresa
                    = (IServiciosEmpresa)contexto.GetObject("ServiciosEmpresa");

            Empresa empresaDemo = iServiciosEmpresa.ObtenerEmpresaDemo();
            // When no demo company exists, the reply is an empty body rather than null or an error
            // object.
            if (empresaDemo != null)
            {
                return new JsonDataResult(JsonManager.ConvertObjectToJSON(empresaDemo, ""));
            }
            else
            {
                return new JsonDataResult("");
            }
        }
    }
}
