/*
 * Handles quote requests. Saving or updating one stores any uploaded file held in the web session
 * and persists the record through the injected data-access object. It also creates a follow-up
 * task for the assigned salesperson and emails a notice when the request names recipients.
 * UpdateSL compares the stored row with the incoming entity; when the observations, client
 * presence or salesperson differ, it replaces the linked task and emails a correction notice.
 * ActualizarPeticionCotizacion sets or clears the attention date and deactivates or reactivates
 * the linked task to match. Every service other than the data-access object is looked up by name
 * from the Spring context on each call.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Net.Mail;
using VelleLio.Base.Data;
using VelleLio.Base.Security;
using VelleLio.Base.Utils;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using Spring.Context;
using Spring.Context.Support;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// The plain Save, Update, FindById, FindAll and Delete at the end go straight to _DAO, without
    /// the file, audit, task and email steps that SaveSL and UpdateSL add.
    /// </summary>
    public class ServiciosPeticionCotizacion:ServiciosBarraBotones<PeticionCotizacion,int>,IServiciosPeticionCotizacion
    {
        private readonly IPeticionCotizacionDAO _DAO;
        /// <summary>
        /// Supplies the current user id, read with int.Parse so a non-numeric value throws, and the
        /// name of the current database used to find the open transaction.
        /// </summary>
        private SessionManager sm = new SessionManager();
        public ServiciosPeticionCotizacion(IPeticionCotizacionDAO dao) : base(dao)
        {
            _DAO = dao;
        }

        /// <summary>
        /// Returns the entity unchanged when the session holds no "file". Otherwise it saves the
        /// file to BaseDirectory\ArchivosCotizaciones\&lt;entity.Id&gt;\&lt;name&gt;, creating both
        /// folders as needed. For example, Id 15 and an upload named "C:\docs\plan.pdf" give
        /// ...\ArchivosCotizaciones\15\plan.pdf. In SaveSL this runs before _DAO.Save, so the
        /// folder uses whatever Id the entity holds at that moment.
        /// </summary>
        private PeticionCotizacion GrabarArchivo(PeticionCotizacion entity)
        {
            var file = (PostedFile)System.Web.HttpContext.Current.Session["file"];
            if (file != null)
            {
                var folder = System.AppDomain.CurrentDomain.BaseDirectory + "\\ArchivosCotizaciones";
                if (!System.IO.Directory.Exists(folder))
                {
                    System.IO.Directory.CreateDirectory(folder);
                }
                folder = folder + "\\" + entity.Id;
                if (!System.IO.Directory.Exists(folder))
                {
                    System.IO.Directory.CreateDirectory(folder);
                }
                // Path.GetFileName drops any directory part sent with the upload, and the next
                // check rejects empty, "." or ".." names before anything is written to disk.
                var nombreArchivo = Path.GetFileName(file.FileName);
                if (string.IsNullOrEmpty(nombreArchivo) || nombreArchivo == "." || nombreArchivo == "..")
                {
                    throw new ArgumentException("Nombre de archivo no válido.");
                }
                file.SaveAs(folder + "\\" + nombreArchivo);
                entity.NombreArchivo = nombreArchivo;
                entity.RutaArchivo = folder + "\\" + nombreArchivo;
            }
            return entity;
        }

        /// <summary>
        /// Stamps the creation time and session user, stores the file, and then saves the record.
        /// The task and email come after the save because the task links to the saved entity's Id.
        /// An exception from EnviarCorreo reaches the caller after the record and task saves have
        /// already been called.
        /// </summary>
        public PeticionCotizacion SaveSL(PeticionCotizacion entity)
        {
            if (entity.FechasyComentarios == null)
            {
                entity.FechasyComentarios = new InformacionGenerica();
            }
            entity.FechasyComentarios.Alta = DateTime.Now;
            entity.FechasyComentarios.CodigoPersona = new UsuarioDTO(){Id=int.Parse(sm.idUsuario)};

            entity = GrabarArchivo(entity);
            entity = _DAO.Save(entity);            

            Tarea tarea = AgregarTareaParaCotizacion(entity);
            EnviarCorreo(entity, tarea,"");
            return entity;
        }



        /// <summary>
        /// Builds an active task named "Generar Cotización" in the request's company and branch,
        /// owned by the salesperson, who is also its only invitee. Empresa, Sucursal, Vendedor and
        /// RelacionadaA must be non-null, and FechasyComentarios.Alta must have a value.
        /// </summary>
        private Tarea AgregarTareaParaCotizacion(PeticionCotizacion peticion)
        {
            var ctx = ContextRegistry.GetContext();
            IServiciosTarea _serTarea = (IServiciosTarea)ctx.GetObject("ServiciosTarea");
            Tarea tarea = new Tarea();
            tarea.Empresa = new EmpresaDTO() { Id = peticion.Empresa.Id };
            tarea.Sucursal = new SucursalDTO() { Id = peticion.Sucursal.Id };
            tarea.Usuario = new UsuarioDTO() { Id = peticion.Vendedor.Id };
            tarea.Activa = true;
            // The key comes from the task service for the company, branch and salesperson of the
            // request, so numbering follows that combination.
            tarea.Clave = _serTarea.ObtenerSiguienteClave(peticion.Empresa.Id, peticion.Sucursal.Id, peticion.Vendedor.Id);
            tarea.Cliente = peticion.Cliente;
            tarea.Prospecto = peticion.Prospecto;
            tarea.Descripcion = peticion.Observaciones;
            tarea.CorreoEnviado = true;
            tarea.Pantalla = true;
            tarea.NombreRelacion = "";
            tarea.Estado = new EstadoTarea(){Id=1};
            // Starts one hour after the request's creation time and ends one day after that, so
            // Alta 10:00 gives 11:00 to 11:00 the next day. UpdateSL sets only Cambio, so a
            // regenerated task uses the Alta the entity already carries.
            tarea.FechaInicio = peticion.FechasyComentarios.Alta.Value.AddHours(1);
            tarea.FechaFin = tarea.FechaInicio.Value.AddDays(1);
            // ActualizacionTarea finds the tasks to delete through this request id.
            tarea.IdPeticionCotizacion = peticion.Id;

            tarea.Invitados =
                new List<TareaInvitado>()
                    {new TareaInvitado() {Tarea = tarea, Invitado = new UsuarioDTO() {Id = peticion.Vendedor.Id}}};
            tarea.Nombre = "Generar Cotización";
            tarea.RelacionadaA = new RelacionLlamada(){Id=peticion.RelacionadaA.Id};
            tarea.TiempoRecordar = new TiempoRecordatorio() { Id = 1 };
            tarea.Prioridad = new PrioridadTarea() { Id = 3 };
            tarea.FechasyComentarios = new InformacionGenerica();
            tarea.FechasyComentarios.Alta = DateTime.Now;
            tarea.FechasyComentarios.CodigoPersona = new UsuarioDTO() { Id = int.Parse(sm.idUsuario) };

            return _serTarea.Save(tarea);
        }

        /// <summary>
        /// Sends nothing when EnviarA is empty or no mail configuration exists, and uses the first
        /// configuration FindAll returns. When correos is non-empty it replaces EnviarA as the
        /// recipient list. esCorreccion prefixes the heading with a quoted "Corrección de:".
        /// </summary>
        public void EnviarCorreo(PeticionCotizacion peticion,Tarea tarea,string correos,bool esCorreccion=false)
        {
            var ctx = ContextRegistry.GetContext();
            IServiciosConfiguracionCorreoActividadCRM _serConfigCorreo = (IServiciosConfiguracionCorreoActividadCRM)ctx.GetObject("ServiciosConfiguracionCorreoActividadCRM");
            IServiciosBaseDatos _sbd = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IServiciosCliente _serCliente = (IServiciosCliente)ctx.GetObject("ServiciosCliente");
            IServiciosProspecto _serProspecto = (IServiciosProspecto)ctx.GetObject("ServiciosProspecto");
            if (!string.IsNullOrEmpty(peticion.EnviarA))
            {
                var configCorreo = _serConfigCorreo.FindAll().FirstOrDefault();
                if (configCorreo != null)
                {
                    //Envio de correo electronico con archivos adjuntos
                    string mail_header = "<h1 style=\"color: #5e9ca0;\"><span style=\"color: #000000;\"><strong>" +(esCorreccion==true?"\"Corrección de:\"":"")+ tarea.Nombre + "</strong></span></h1>";
                    mail_header += "<p>&nbsp;</p>";
                    // A client takes precedence over a prospect. Only the prospect branch adds a
                    // line with the prospect's own email address.
                    if (peticion.Cliente != null)
                    {
                        mail_header += "<p><span style=\"color: #000000;\"><strong>Cliente: </strong>" + _serCliente.ObtenerNombreCliente(peticion.Cliente.Id) + "</span></p>";
                    }
                    else if (peticion.Prospecto != null)
                    {
                        mail_header += "<p><span style=\"color: #000000;\"><strong>Prospecto: </strong>" + _serProspecto.ObtenerNombreProspecto(peticion.Prospecto.Id) + "</span></p>";
                        mail_header += "<p><span style=\"color: #000000;\"><strong>Enviar a: </strong>" + _serProspecto.ObtenerCorreoProspecto(peticion.Prospecto.Id) + "</span></p>";
                    }
                    mail_header += "<p>&nbsp;</p>";
                    mail_header += "<h1>Observaciones:</h1>";

                    // Observaciones must not be null here. Splitting on '\r' alone keeps any '\n'
                    // at the start of the next piece, so "a\r\nb" yields "a" and "\nb", each in
                    // its own paragraph.
                    string[] listaDescripcion = peticion.Observaciones.Split('\r');
                    foreach (var val in listaDescripcion)
                    {
                        mail_header += "<p><span style=\"color: #000000;\"><strong>" + val + "</strong></span></p>";
                    }

                    try
                    {
                        // The file is attached only when a path is set and the file still exists
                        // on disk; otherwise null goes to the mailer.
                        IList<Attachment> listaAdjuntos = null;
                        if (!string.IsNullOrEmpty(peticion.RutaArchivo))
                        {
                            if (File.Exists(peticion.RutaArchivo))
                            {
                                listaAdjuntos = new List<Attachment>() { new Attachment(peticion.RutaArchivo) };
                            }
                        }
                        mail_header += "<p>&nbsp;</p><p><span style=\"color: #ff0000;\">Correo generado autom&aacute;ticamente al generar una solicitud de cotizaci&oacute;n NO RESPONDER.</span></p>";
                        string usuarioCorreo = configCorreo.Correo;
                        string host = configCorreo.ServidorSMTP;
                        int port = configCorreo.PuertoSMTP;
                        bool UtilizaSSL = configCorreo.UtilizaSSL;
                        // The stored SMTP user name and password are Base64-encoded and are
                        // decoded just before sending.
                        string userName = EncryptionHelper.Base64Decode(configCorreo.Usuario);
                        string password = EncryptionHelper.Base64Decode(configCorreo.Contrasena);
                        string[] para;
                        if (!string.IsNullOrEmpty(correos))
                        {
                            para = correos.Split(',');
                        }
                        else
                        {
                            para = peticion.EnviarA.Split(',');
                        }
                        CorreoElectronico.Enviar(usuarioCorreo, host,
                            port, UtilizaSSL, userName, password, para,
                            tarea.Nombre, mail_header, listaAdjuntos, "", null, false);
                    }
                    catch
                    {
                        // Any failure while building the attachment or sending replaces the
                        // original exception with this message, so the underlying cause does not
                        // reach the caller.
                        throw new Exception("No se pudo enviar por correo, no se guardó la Asignación de Cotización, intente mas tarde.");
                    }
                }
            }
        }

        /// <summary>
        /// Stamps only the date (DateTime.Today) and the user as the change. It stores a new file
        /// if one is in the session, then reads the stored row inside the session database's
        /// current transaction. The linked task is regenerated at most once before the DAO update.
        /// </summary>
        public PeticionCotizacion UpdateSL(PeticionCotizacion entity)
        {
            var ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos _sbd = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            if (entity.FechasyComentarios == null)
            {
                entity.FechasyComentarios = new InformacionGenerica();
            }
            entity.FechasyComentarios.Cambio = DateTime.Today;
            entity.FechasyComentarios.CodigoPersona = new UsuarioDTO() { Id = int.Parse(sm.idUsuario) };

            entity = GrabarArchivo(entity);

            // isnull turns missing values into '' and 0, so the int casts below succeed and "no
            // client" reads as 0.
            string sqlPeticionCotizacion = "select isnull(observaciones,''), isnull(idCliente,0), isnull(idVendedor,0) from tblPeticionCotizacion with(nolock) where id = " + entity.Id;
            SqlTransaction sqlT = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            var dt = _sbd.ObtenerDataTable(sqlT, sqlPeticionCotizacion);
            if (dt != null)
            {
                if (dt.Rows.Count > 0)
                {
                    string Observaciones = dt.Rows[0][0].ToString();
                    int idCliente = (int)dt.Rows[0][1];
                    int idVendedor = (int)dt.Rows[0][2];

                    // huboCambio allows one regeneration at most. If both the observations and the
                    // salesperson changed, only the first branch runs.
                    bool huboCambio = false;
                    if (entity.Observaciones != Observaciones)
                    {
                        ActualizacionTarea(entity, _sbd, sqlT);
                        huboCambio = true;
                    }
                    // Only whether a client is present is compared, not which client, so changing
                    // client 5 to client 8 triggers nothing here.
                    if (entity.Cliente == null && idCliente > 0 && huboCambio==false)
                    {
                        ActualizacionTarea(entity, _sbd, sqlT);
                        huboCambio = true;
                    }
                    if (entity.Cliente != null && idCliente == 0 && huboCambio == false)
                    {
                        ActualizacionTarea(entity, _sbd, sqlT);
                        huboCambio = true;
                    }
                    // entity.Vendedor must be non-null.
                    if (entity.Vendedor.Id != idVendedor && huboCambio == false)
                    {
                        ActualizacionTarea(entity, _sbd, sqlT);
                    }
                }
            }

            return _DAO.Update(entity);
        }

        /// <summary>
        /// Deletes every task tied to this request in the same transaction, then builds a fresh
        /// task and sends a correction email to EnviarA.
        /// </summary>
        private void ActualizacionTarea(PeticionCotizacion entity, IServiciosBaseDatos _sbd, SqlTransaction sqlT)
        {
            _sbd.ExecuteNonQuery("delete tblTareas where idPeticionCotizacion = " + entity.Id, sqlT);
            Tarea tareaCotizacion = AgregarTareaParaCotizacion(entity);
            EnviarCorreo(entity, tareaCotizacion, "", true);
        }

        /// <summary>
        /// An unknown id does nothing. Passing true stamps today as the attention date and
        /// deactivates the linked task; false clears the date and reactivates it. this.Update is
        /// the plain DAO update, so no file, audit or task-regeneration steps run.
        /// </summary>
        public void ActualizarPeticionCotizacion(int id,bool desactivar)
        {
            var ctx = ContextRegistry.GetContext();
            IServiciosTarea _serTarea = (IServiciosTarea)ctx.GetObject("ServiciosTarea");

            PeticionCotizacion peticion = FindById(id);
            if(peticion!=null)
            {
                if (desactivar)
                {
                    peticion.FechaAtencion = DateTime.Today;
                    this.Update(peticion);
                    Tarea tarea = _serTarea.ObtenerTareaRelacionadaAsignacionCotizacion(id);
                    if (tarea != null)
                    {
                        _serTarea.DesactivarTarea(tarea.Id);
                    }
                }
                else
                {
                    peticion.FechaAtencion = null;
                    this.Update(peticion);
                    Tarea tarea = _serTarea.ObtenerTareaRelacionadaAsignacionCotizacion(id);
                    if (tarea != null)
                    {
                        _serTarea.ActivarTarea(tarea.Id);
                    }
                }
            }

        }

        public PeticionCotizacion Save(PeticionCotizacion entity)
        {
            return _DAO.Save(entity);
        }

        public PeticionCotizacion Update(PeticionCotizacion entity)
        {
            return _DAO.Update(entity);
        }

        public PeticionCotizacion FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<PeticionCotizacion> FindAll()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// Removal goes through MakeTransient on the data-access object.
        /// </summary>
        public void Delete(PeticionCotizacion entity)
        {
            _DAO.MakeTransient(entity);
        }
    }
}
