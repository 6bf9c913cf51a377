/*
 * Exposes the CRM actions for the mobile prospect app, its screen and mail configuration, mobile
 * users and their points, and the points-card lookups, each answering with text wrapped in
 * JsonDataResult. Every action resolves its service from the Spring application context by object
 * name and casts it to the matching interface. Actions that take nhConfig store it in Session
 * under "currentDataBase", begin a transaction on that configuration, bind that configuration's
 * NHibernate session as the current session, and then commit on success or roll back on any
 * exception. The configuration save actions treat the first stored row as the single configuration
 * record, updating it when present and creating it otherwise.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using SuperADMINISTRADOR.Core;
using VelleLio.Base.Data;
using Spring.Context;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.View;
using SuperADMINISTRADOR.Web.Models;
using System.Net.Mail;
using VelleLio.Base.Security;
using VelleLio.Base.ActionFilters;
using VelleLio.Infraestructure.Core;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class CrmController : SuperAdminController
    {

        [SessionPerRequestFilter]
        public ActionResult ObtenerProspectosMoviles(String fechaInicio, String fechaFin, String where, int start, int limit, bool esTotales)
        {
            // Services are looked up by their Spring object name on every call, so the name string
            // and the cast interface must match the object definitions.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosProspectoMovil servicios = (IServiciosProspectoMovil)ctx.GetObject("ServiciosProspectoMovil");

            int total = 0;
            IList<ProspectoMovil> prospectos = null;
            // The same date range and where text drive both branches, so a paging client can ask
            // once for the page (start, limit) and once with esTotales set for the matching row
            // count.
            if (!esTotales)
            {
                prospectos = servicios.ObtenerProspectosMoviles(fechaInicio, fechaFin, where, start, limit);
                return new JsonDataResult(JsonManager.ConvertObjectToJSON(prospectos, ""));
            }
            else
            {
                total = servicios.ObtenerNumeroProspectosMoviles(fechaInicio, fechaFin, where);

                // The count goes back as a bare number in text form, for example a total of 42
                // becomes the body "42", not an object.
                return new JsonDataResult(total.ToString());
            }                                    
        }

        [SessionPerRequestFilter]
        public ActionResult ObtenerUsuariosAcreditarPuntos(String fechaInicio, String fechaFin, String where)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosProspectoMovil servicios = (IServiciosProspectoMovil)ctx.GetObject("ServiciosProspectoMovil");
            IList<ProspectoMovil> prospectos = null;
            // Unlike ObtenerProspectosMoviles there is no paging or count here; every matching
            // prospect is serialized in one reply.
            prospectos = servicios.ObtenerUsuariosAcreditarPuntos(fechaInicio, fechaFin, where);
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(prospectos, ""));
        }

        [SessionPerRequestFilter]
        public ActionResult ObtenerConfiguracionAplicacionSuperLead(String nhConfig)
        {
            // nhConfig is optional here: when it is null or empty, no session key is written and
            // no transaction is started, and the later commit and rollback calls use the same
            // check so they only run after a transaction was begun.
            if (!string.IsNullOrEmpty(nhConfig))
            {
                base.Session.Add("currentDataBase", nhConfig);
                NHibernateHelper.Instance.BeginTransactionOn(nhConfig);
            }
            try
            {
                IApplicationContext ctx = ContextRegistry.GetContext();
                IServiciosConfiguracionAplicacionCRM servicios = (IServiciosConfiguracionAplicacionCRM)ctx.GetObject("ServiciosConfiguracionAplicacionCRM");
                // Only the first configuration row is returned. An empty table yields an empty
                // body instead of an object.
                IList<ConfiguracionAplicacionCRM> confAplicacion = servicios.FindAll();
                if(confAplicacion.Count>0){
                    if (!string.IsNullOrEmpty(nhConfig))
                    {
                       NHibernateHelper.Instance.CommitTransactionOn(nhConfig);
                    }
                    return new JsonDataResult(JsonManager.ConvertObjectToJSON(confAplicacion[0], ""));
                }
                else {
                    if (!string.IsNullOrEmpty(nhConfig))
                    {
                        NHibernateHelper.Instance.CommitTransactionOn(nhConfig);
                    }
                   return new JsonDataResult("");   
                }
            }
            catch
            {
                // Any exception is swallowed after the rollback, and the client receives the same
                // empty body as when no configuration row exists.
                if (!string.IsNullOrEmpty(nhConfig))
                {
                    NHibernateHelper.Instance.RollbackTransactionOn(nhConfig);
                }
                return new JsonDataResult("");
            }
        }
        /// <summary>
        /// Returns nothing to the client. Every field is overwritten with the incoming values,
        /// including null or empty ones, so callers must send the full configuration each time.
        /// </summary>
        [SessionPerRequestFilter]
        public void GuardarConfiguracionCorreoActividades(String servidorSMTP, int puertoSMTP, bool utilizaSSL, String usuario, String contrasena, String correo, String correoCotizaciones, String correoTareas)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosConfiguracionCorreoActividadCRM servicios = (IServiciosConfiguracionCorreoActividadCRM)ctx.GetObject("ServiciosConfiguracionCorreoActividadCRM");
            // Only the first row is edited. When the table is empty, a new row is created in the
            // else branch, so repeated saves keep a single record.
            IList<ConfiguracionCorreoActividadCRM> confAplicacion = servicios.FindAll();
            if (confAplicacion.Count > 0)
            {
                confAplicacion[0].ServidorSMTP = servidorSMTP;
                confAplicacion[0].PuertoSMTP = puertoSMTP;
                confAplicacion[0].UtilizaSSL = utilizaSSL;
                confAplicacion[0].Usuario = usuario;
                confAplicacion[0].Contrasena = contrasena;
                confAplicacion[0].Correo = correo;
                confAplicacion[0].CorreoCotizacionesSinRealizar = correoCotizaciones;
                confAplicacion[0].CorreoTareasSinRealizar = correoTareas;
                servicios.Update(confAplicacion[0]);
            }
            else { 
                   servicios.Save(new ConfiguracionCorreoActividadCRM(){ServidorSMTP = servidorSMTP, PuertoSMTP = puertoSMTP,
                                   UtilizaSSL = utilizaSSL, Usuario = usuario, Contrasena = contrasena, Correo = correo,
                                   CorreoCotizacionesSinRealizar = correoCotizaciones, CorreoTareasSinRealizar = correoTareas});
            }
        }

        [SessionPerRequestFilter]
        public void GuardarConfiguracionAplicacionSuperLead(String nombreFondo, String nombreLogo, String html, String correoBienvenida,
            String servidorSMTP, int puertoSMTP, bool utilizaSSL, String usuario, String contrasena, String correo, String asunto)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosConfiguracionAplicacionCRM servicios = (IServiciosConfiguracionAplicacionCRM)ctx.GetObject("ServiciosConfiguracionAplicacionCRM");
            // The html text arrives with placeholder tokens for characters that would be lost in
            // transport; they are turned back here, & first and then +. For example
            // "a_ampersam_b_mas_c" becomes "a&b+c". The empty check keeps Replace from running on
            // null.
            if (!string.IsNullOrEmpty(html))
            {
                html = html.Replace("_ampersam_", "&").Replace("_mas_", "+");
            }
            if (!string.IsNullOrEmpty(correoBienvenida))
            {
                correoBienvenida = correoBienvenida.Replace("_ampersam_", "&").Replace("_mas_", "+");
            }
            // Same first-row rule as the mail configuration: update the existing record or save a
            // new one, with AsuntoCorreo set in both branches.
            IList<ConfiguracionAplicacionCRM> confAplicacion = servicios.FindAll();
            if (confAplicacion.Count > 0)
            {
                confAplicacion[0].FondoPantalla = nombreFondo;
                confAplicacion[0].Logotipo = nombreLogo;
                confAplicacion[0].Html = html;
                confAplicacion[0].CorreoBienvenida = correoBienvenida;
                confAplicacion[0].AsuntoCorreo = asunto;
                confAplicacion[0].ServidorSMTP = servidorSMTP;
                confAplicacion[0].PuertoSMTP = puertoSMTP;
                confAplicacion[0].UtilizaSSL = utilizaSSL;
                confAplicacion[0].Usuario = usuario;
                confAplicacion[0].Contrasena = contrasena;
                confAplicacion[0].Correo = correo;
                servicios.Update(confAplicacion[0]);
            }
            else
            {
                servicios.Save(new ConfiguracionAplicacionCRM()
                {
                    FondoPantalla = nombreFondo,
                    Logotipo = nombreLogo,
                    Html = html,
                    CorreoBienvenida = correoBienvenida,
                    ServidorSMTP = servidorSMTP,
                    PuertoSMTP = puertoSMTP,
                    UtilizaSSL = utilizaSSL,
                    Usuario = usuario,
                    Contrasena = contrasena,
                    Correo = correo,
                    AsuntoCorreo = asunto
                });
            }
        }

        /// <summary>
        /// Reads the uploaded file that an earlier request must have placed in Session under
        /// "file"; when nothing is there the call does nothing and reports nothing.
        /// </summary>
        public void AgregarImagenAplicacionSuperLead(int tipo)
        {
            PostedFile archivo = (PostedFile)Session["file"];
            if (archivo != null)
            {
                // tipo 1 selects the backgrounds folder and any other value selects the logos
                // folder; the trailing separator matters for the prefix check further down.
                String rutaCarpetaMobile = AppDomain.CurrentDomain.BaseDirectory + (tipo == 1 ? "Mobile\\Fondos\\" : "Mobile\\Logos\\");
                // GetFileName drops any directory part sent by the client, so
                // "C:\\fotos\\fondo.png" becomes "fondo.png"; a name that is only a path yields
                // empty and the upload is ignored.
                String nombreArchivo = System.IO.Path.GetFileName(archivo.FileName);
                if (String.IsNullOrEmpty(nombreArchivo))
                {
                    return;
                }
                // Both paths are normalized with GetFullPath before comparing, so relative
                // segments are resolved first. A target that lands outside the folder, or on the
                // folder itself, is silently skipped.
                String rutaCarpeta = System.IO.Path.GetFullPath(rutaCarpetaMobile);
                String rutaArchivo = System.IO.Path.GetFullPath(System.IO.Path.Combine(rutaCarpeta, nombreArchivo));
                if (!rutaArchivo.StartsWith(rutaCarpeta, StringComparison.OrdinalIgnoreCase)
                    || String.Equals(rutaArchivo, rutaCarpeta, StringComparison.OrdinalIgnoreCase))
                {
                    return;
                }
                // A file with the same name is deleted first, so a new upload replaces the old
                // image of that name.
                if (System.IO.File.Exists(rutaArchivo))
                {
                    System.IO.File.Delete(rutaArchivo);
                }
                archivo.SaveAs(rutaArchivo);
            }
        }

        public ActionResult ObtenerImagenesFondo(int tipo)
        {
            // Same tipo mapping as AgregarImagenAplicacionSuperLead, without the trailing
            // separator. Directory.GetFiles throws if the folder does not exist, and it returns
            // full server paths.
            String rutaCarpetaMobile = AppDomain.CurrentDomain.BaseDirectory + (tipo == 1 ? "Mobile\\Fondos" : "Mobile\\Logos");
            String[] archivos = System.IO.Directory.GetFiles(rutaCarpetaMobile);
            IList<FondoPantalla> lista = new List<FondoPantalla>();
            if (archivos != null)
            {
                foreach (String archivo in archivos)
                {
                    // Nombre is the last segment after splitting on backslashes, so
                    // "...\\Mobile\\Fondos\\fondo.png" gives "fondo.png", while Ruta keeps the
                    // full server path.
                    lista.Add(new FondoPantalla() { Nombre = archivo.Split('\\')[archivo.Split('\\').Length - 1], Ruta = archivo });
                }
            }
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(lista, ""));
        }

        [HttpPost]
        public ActionResult AltaUsuarioMovil(String nhConfig, String nombre, String ciudad, String estado, String correo, String contrasena)
        {
            // Unlike ObtenerConfiguracionAplicacionSuperLead, nhConfig is used without an empty
            // check, so it must name a valid configuration for the transaction and session binding
            // to work.
            base.Session.Add("currentDataBase", nhConfig);
            NHibernateHelper.Instance.BeginTransactionOn(nhConfig);
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosUsuarioMovil servicios = (IServiciosUsuarioMovil)ctx.GetObject("ServiciosUsuarioMovil");
            IServiciosConfiguracionAplicacionCRM servicosConfAplicacion = (IServiciosConfiguracionAplicacionCRM)ctx.GetObject("ServiciosConfiguracionAplicacionCRM");
            SessionManager current = new SessionManager();
            // Binding the session opened for nhConfig as the NHibernate current session lets the
            // services below run against that database inside the transaction begun above.
            NHibernate.Context.CurrentSessionContext.Bind(NHibernateHelper.Instance.GetSessionFrom(nhConfig));

            try
            {
                // A repeated e-mail address raises an exception, which the catch below turns into
                // a rollback and a success:false reply carrying this message.
                if (servicios.EsCorreoExistente(correo))
                {
                    throw new Exception("El correo indicado ya esta dado de alta anteriormente.");
                }
                // New users get the next key from the service, zero points, the active flag and
                // the server's local time. The password is stored only in its EncriptarMD5 form,
                // which VerificarUsuarioMovil relies on when it checks logins.
                servicios.Save(new UsuarioMovil()
                             {
                                 Clave = servicios.ObtenerSiguienteClave()
                                 ,
                                 PuntosAcumulados = 0
                                 ,
                                 Activo = true
                                 ,
                                 Ciudad = ciudad
                                 ,
                                 Contrasena = EncryptionHelper.EncriptarMD5(contrasena)
                                 ,
                                 Correo = correo
                                 ,
                                 Estado = estado
                                 ,
                                 FechaAlta = DateTime.Now
                                 ,
                                 Nombre = nombre
                             });
                // A failure in the welcome mail is swallowed, so the user is still committed. The
                // mail is attempted before the commit runs.
                try
                {
                    servicosConfAplicacion.EnviarCorreoBienvenida(correo, nombre);

                }
                catch { }
                
                NHibernateHelper.Instance.CommitTransactionOn(nhConfig);
                // Replies use an object literal with unquoted keys and a single-quoted message,
                // not strict JSON, so the client must parse that form.
                return new JsonDataResult("{success:true}");
            }
            catch (Exception ex)
            {
                NHibernateHelper.Instance.RollbackTransactionOn(nhConfig);
                // The exception text is pasted into the message as it is, so the client sees the
                // service's own wording, such as the duplicate e-mail message above.
                return new JsonDataResult("{success:false, message:'" + ex.Message + "'}");
            }
           
        }

        public ActionResult VerificarUsuarioMovil(String nhConfig, String nombre, String contrasena)
        {
            base.Session.Add("currentDataBase", nhConfig);
            // The password is hashed before the lookup so it compares against the stored hash from
            // AltaUsuarioMovil; the nombre argument is passed through unchanged as the first
            // value.
            contrasena = EncryptionHelper.EncriptarMD5(contrasena);
            NHibernateHelper.Instance.BeginTransactionOn(nhConfig);
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosUsuarioMovil servicios = (IServiciosUsuarioMovil)ctx.GetObject("ServiciosUsuarioMovil");
            NHibernate.Context.CurrentSessionContext.Bind(NHibernateHelper.Instance.GetSessionFrom(nhConfig));

            try
            {
                // A false result is turned into an exception so that the rollback and
                // success:false reply share one catch path.
                if (servicios.EsUsuarioValido(nombre, contrasena) == false)
                {
                    throw new Exception("Usuario incorrecto.");
                }
                NHibernateHelper.Instance.CommitTransactionOn(nhConfig);
                return new JsonDataResult("{success:true}");
            }
            catch (Exception ex)
            {
                NHibernateHelper.Instance.RollbackTransactionOn(nhConfig);
                return new JsonDataResult("{success:false, message:'" + ex.Message + "'}");
            }
        }

        public ActionResult ConectarUsuarioMovil(String nhConfig, String correo)
        {
            base.Session.Add("currentDataBase", nhConfig);
            NHibernateHelper.Instance.BeginTransactionOn(nhConfig);
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosUsuarioMovil servicios = (IServiciosUsuarioMovil)ctx.GetObject("ServiciosUsuarioMovil");
            NHibernate.Context.CurrentSessionContext.Bind(NHibernateHelper.Instance.GetSessionFrom(nhConfig));

            try
            {
                // Whatever the service throws for this e-mail becomes the message of a
                // success:false reply after rollback.
                servicios.ConectarUsuarioSistema(correo);
                NHibernateHelper.Instance.CommitTransactionOn(nhConfig);
                return new JsonDataResult("{success:true}");
            }
            catch (Exception ex)
            {
                NHibernateHelper.Instance.RollbackTransactionOn(nhConfig);
                return new JsonDataResult("{success:false, message:'" + ex.Message + "'}");
            }
        }

        public ActionResult SalirUsuarioSistema(String nhConfig, String correo)
        {
            base.Session.Add("currentDataBase", nhConfig);
            NHibernateHelper.Instance.BeginTransactionOn(nhConfig);
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosUsuarioMovil servicios = (IServiciosUsuarioMovil)ctx.GetObject("ServiciosUsuarioMovil");
            NHibernate.Context.CurrentSessionContext.Bind(NHibernateHelper.Instance.GetSessionFrom(nhConfig));

            try
            {
                // Same transaction wrapper as ConectarUsuarioMovil, calling the exit operation for
                // the given e-mail.
                servicios.SalirUsuarioSistema(correo);
                NHibernateHelper.Instance.CommitTransactionOn(nhConfig);
                return new JsonDataResult("{success:true}");
            }
            catch (Exception ex)
            {
                NHibernateHelper.Instance.RollbackTransactionOn(nhConfig);
                return new JsonDataResult("{success:false, message:'" + ex.Message + "'}");
            }
        }

        public ActionResult ObtenerPuntosAcumulados(String nhConfig, String correo)
        {
            base.Session.Add("currentDataBase", nhConfig);
            NHibernateHelper.Instance.BeginTransactionOn(nhConfig);
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosUsuarioMovil servicios = (IServiciosUsuarioMovil)ctx.GetObject("ServiciosUsuarioMovil");
            NHibernate.Context.CurrentSessionContext.Bind(NHibernateHelper.Instance.GetSessionFrom(nhConfig));

            try
            {
                // Both counts are read inside the one transaction. For example, 120 accumulated
                // and 30 pending produce "{success:true, Acumulados: 120, PorAcumular:30}".
                int puntosAcumulados = servicios.ObtenerPuntosAcumulados(correo);
                int puntosPorAcumular = servicios.ObtenerPuntosPorAcumular(correo);
                NHibernateHelper.Instance.CommitTransactionOn(nhConfig);
                return new JsonDataResult("{success:true, Acumulados: " + puntosAcumulados + ", PorAcumular:" + puntosPorAcumular + "}");
            }
            catch (Exception ex)
            {
                NHibernateHelper.Instance.RollbackTransactionOn(nhConfig);
                return new JsonDataResult("{success:false, message:'" + ex.Message + "'}");
            }
        }

        public ActionResult ObtenerNivelesPuntos(String nhConfig)
        {
            base.Session.Add("currentDataBase", nhConfig);
            NHibernateHelper.Instance.BeginTransactionOn(nhConfig);
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosNivelPuntos servicios = (IServiciosNivelPuntos)ctx.GetObject("ServiciosNivelPuntos");
            NHibernate.Context.CurrentSessionContext.Bind(NHibernateHelper.Instance.GetSessionFrom(nhConfig));

            try
            {
                IList<NivelPuntos> lista = servicios.FindAll();
                NHibernateHelper.Instance.CommitTransactionOn(nhConfig);
                // The list is serialized first and then placed inside the single-quoted message
                // field, so the client has to parse the message text a second time to get the
                // levels.
                return new JsonDataResult("{success:true, message:'" + JsonManager.ConvertObjectToJSON(lista, "") + "'}");
            }
            catch (Exception ex)
            {
                NHibernateHelper.Instance.RollbackTransactionOn(nhConfig);
                return new JsonDataResult("{success:false, message:'" + ex.Message + "'}");
            }
        }

        public ActionResult AltaProspectoMovil(String nhConfig, String correoUSuario, String razonSocial, String contacto, 
                                                        String telefono, String correo, String observaciones, int idNivelPuntos,
                                                        String cp, String calle, String numeroInterior, String colonia, String ciudad,
                                                        String municipio, int idEstado, String estadoNombre)
        {
            base.Session.Add("currentDataBase", nhConfig);
            NHibernateHelper.Instance.BeginTransactionOn(nhConfig);
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosProspectoMovil servicios = (IServiciosProspectoMovil)ctx.GetObject("ServiciosProspectoMovil");
            IServiciosUsuarioMovil servicisoUsuario = (IServiciosUsuarioMovil)ctx.GetObject("ServiciosUsuarioMovil");
            IServiciosNivelPuntos servicioNivelPuntos = (IServiciosNivelPuntos)ctx.GetObject("ServiciosNivelPuntos");
            NHibernate.Context.CurrentSessionContext.Bind(NHibernateHelper.Instance.GetSessionFrom(nhConfig));

            try
            {
                // The user is found by the e-mail of the mobile account, and the level's point
                // value is read before the prospect is built.
                int idUsuarioMovil = servicisoUsuario.ObtenerIdUSuarioMovilPorCorreo(correoUSuario);
                int puntosPorNivel = servicioNivelPuntos.ObtenerPuntosPorNivel(idNivelPuntos);
                // New prospects start with state Id 1. Nivel and UsuarioAlta are given as objects
                // holding only their ids, so they point to existing rows instead of carrying full
                // data.
                ProspectoMovil prospecto = new ProspectoMovil()
                {
                    Contacto = contacto,
                    CorreoElectronico = correo,
                    Direccion = new Direccion()
                    {
                        CodigoPostal = cp,
                        Calle = calle,
                        NumeroInterior = numeroInterior,
                        Colonia = colonia,
                        Ciudad = ciudad,
                        Municipio = municipio,
                        Estado = idEstado,
                        EstadoNombre = estadoNombre
                    },
                    Clave = servicios.ObtenerSiguienteClave(),
                    Estado = new EstadoProspectoMovil() { Id = 1 },
                    FechaAlta = DateTime.Now,
                    Nivel = new NivelPuntos() {Id = idNivelPuntos},
                    Observaciones = observaciones,
                    Puntos = puntosPorNivel,
                    RazonSocial = razonSocial,
                    Telefono = telefono,
                    UsuarioAlta = new UsuarioMovil() {Id = idUsuarioMovil}
                };
                // The level's points are added to the user's pending points before the prospect is
                // saved. Both steps share the transaction, so a failed Save rolls back the points
                // too. For a level worth 50, the prospect stores Puntos 50 and the user's pending
                // points rise by 50.
                servicisoUsuario.SumarPuntosPorAcumularUsuario(puntosPorNivel, idUsuarioMovil);
                servicios.Save(prospecto);

                NHibernateHelper.Instance.CommitTransactionOn(nhConfig);
                return new JsonDataResult("{success:true}");
            }
            catch (Exception ex)
            {
                NHibernateHelper.Instance.RollbackTransactionOn(nhConfig);
                return new JsonDataResult("{success:false, message:'" + ex.Message + "'}");
            }
        }

        [SessionPerRequestFilterNoLock]
        public ActionResult ObtenerMovimientoTarjetaPorPropiedades(int IdEmpresa, int idSucursal, String fecha, int folio)
        {
            // An empty fecha falls back to the current date. Otherwise Convert.ToDateTime parses
            // the text with the current culture and throws on text it cannot read.
            DateTime fechaMovimiento = DateTime.Now;
            if (!String.IsNullOrEmpty(fecha))
            {
                fechaMovimiento = Convert.ToDateTime(fecha);
            }
           SessionManager current = new SessionManager();

            IApplicationContext ctx = ContextRegistry.GetContext();

            IServiciosMovimientoTarjeta servicios = (IServiciosMovimientoTarjeta)ctx.GetObject("ServiciosMovimientoTarjeta");

            // The movement is searched by company, branch, date and folio; a miss is answered with
            // success:false and a fixed message instead of an object.
            MovimientoTarjeta movimiento = servicios.BuscarMovimientoTarjetaPorEmpresaSucursal(IdEmpresa, idSucursal, fechaMovimiento, folio);

            if (movimiento != null)
            {
                return new JsonDataResult(JsonManager.ConvertObjectToJSON(movimiento, string.Empty));
            }
            else
            {
                return new JsonDataResult(@"{success:false,message:'Movimiento no encontrado'}");
            }
        }

        [SessionPerRequestFilterNoLock]
        public ActionResult ObtenerSiguienteFolioMovimientoTarjetasSL(int IdEmpresa, int idSucursal, string fecha)
        {
            DateTime fechaMovimientoTarjeta = DateTime.Now;
            if (!String.IsNullOrEmpty(fecha))
            {
                fechaMovimientoTarjeta = Convert.ToDateTime(fecha);
            }

            IApplicationContext ctx = ContextRegistry.GetContext();
            SessionManager current = new SessionManager();
            IServiciosMovimientoTarjeta servicios = (IServiciosMovimientoTarjeta)ctx.GetObject("ServiciosMovimientoTarjeta");

            // The folio is asked for by company and branch only. A result of 0 is answered with
            // {success:false}, and any other value with the bare number.
            int siguienteFolio = servicios.ObtenerSiguienteFolioMovimientoTarjetasSL(IdEmpresa, idSucursal);

            if (siguienteFolio != 0)
            {
                return new JsonDataResult(JsonManager.ConvertObjectToJSON(siguienteFolio, string.Empty));
            }
            else
            {
                return new JsonDataResult(@"{success:false}");
            }
        }

        [SessionPerRequestFilterNoLock]
        public ActionResult ObtenerPuntosPorArticulo(int IdEmpresa, int idSucursal, long idArticulo)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            SessionManager current = new SessionManager();
            IServiciosMovimientoTarjeta servicios = (IServiciosMovimientoTarjeta)ctx.GetObject("ServiciosMovimientoTarjeta");

            // A result of 0 points is answered with the plain text Error rather than a number, so
            // the client cannot tell zero points from a failed lookup.
            int puntos = servicios.ObtenerPuntosPorArticulo(IdEmpresa, idSucursal, idArticulo);

            if (puntos != 0)
            {
                return new JsonDataResult(JsonManager.ConvertObjectToJSON(puntos, string.Empty));
            }
            else
            {
                return new JsonDataResult(@"Error");
            }
        }

        [SessionPerRequestFilterNoLock]
        public ActionResult BuscarDatosTarjetaPuntos(int IdEmpresa = 0, int idSucursal = 0, string codigoTarjeta = "", string nombreTarjeta = "", string telefonoTarjeta = "", string correoTarjeta = "")
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            SessionManager current = new SessionManager();
            IServiciosMovimientoTarjeta servicios = (IServiciosMovimientoTarjeta)ctx.GetObject("ServiciosMovimientoTarjeta");

            TarjetaDePuntos tarjeta = servicios.BuscarDatosTarjetaPuntos(IdEmpresa, idSucursal, codigoTarjeta, nombreTarjeta, telefonoTarjeta, correoTarjeta);

            // A card that is not found gives the literal body null, which a JSON parser reads as a
            // null value.
            if (tarjeta != null)
            {
                return new JsonDataResult(JsonManager.ConvertObjectToJSON(tarjeta, string.Empty));
            }
            else
            {
                return new JsonDataResult("null");
            }
        }

        [SessionPerRequestFilterNoLock]
        public ActionResult BuscarTipoTarjetaParaPuntos(string clave)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            SessionManager current = new SessionManager();
            IServiciosTipoTarjetaParaPuntos servicios = (IServiciosTipoTarjetaParaPuntos)ctx.GetObject("ServiciosTipoTarjetaParaPuntos");

            // The card type is searched by clave alone. As in BuscarDatosTarjetaPuntos, a miss is
            // answered with the literal null.
            TipoTarjetaParaPuntos tipoTarjeta = servicios.BuscarTipoTarjetaParaPuntos(clave);

            if (tipoTarjeta != null)
            {
                return new JsonDataResult(JsonManager.ConvertObjectToJSON(tipoTarjeta, string.Empty));
            }
            else
            {
                return new JsonDataResult("null");
            }
        }
    }
}
