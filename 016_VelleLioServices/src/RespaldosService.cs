/*
 * Runs as a Windows service whose timer drives one maintenance pass at a time over every database
 * listed in the Config folder's database files. VerificarProgramacion stops the timer and calls
 * ProgramarSistemaEmergente, which registers daily catalog-update Quartz jobs for backup-system
 * databases. It then calls ProgramarRespaldosAutomaticos, which registers or re-registers a backup
 * job per database and calls the kardex service. Next it loops over the databases itself, running
 * cash-cut locking, payment-complement generation, session cleanup, automatic cancellation, CRM
 * and stock e-mails and the global average-cost call, then restarts the timer. The per-database
 * connection data sits in instance fields that each loop overwrites. Most helpers read _strConn
 * instead of taking a connection, so they only work after it has been set for the database in
 * hand.
 */
using System;
using System.Collections;
using System.ServiceModel.Channels;
using System.ServiceProcess;
using System.Net.Mail;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.ServiceModel;
using System.Linq;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using System.Xml;
using System.IO;
using System.Configuration;
using VelleLio.Base.Security;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using Spring.Context;
using Spring.Context.Support;
using VelleLio.Base.Utils;
using VelleLio.Base;
using VelleLio.Services.Jobs;
using Quartz;
using Quartz.Impl;
using VelleLio.Services.Core;
using DataDynamics.ActiveReports.Export.Pdf;
using VelleLio.Services.Servicios;
using VelleLio.Services.WCF_Recibos;

namespace VelleLio.Services
{
    partial class RespaldosService : ServiceBase
    {
        /// <summary>
        /// Creates _sched in OnStart or IniciarServicio. The same scheduler instance lives across
        /// all timer ticks, which is what lets a later tick find a job registered by an earlier one
        /// through GetJobDetail and compare or replace its trigger instead of adding a duplicate.
        /// </summary>
        private ISchedulerFactory _sf;
        /// <summary>
        /// Shared by ProgramarRespaldosAutomaticos, which uses the field directly, and
        /// ProgramarSistemaEmergente, which receives it as a parameter. OnStop shuts it down only
        /// if it reports IsStarted.
        /// </summary>
        private IScheduler _sched;
        /// <summary>
        /// Drives VerificarProgramacion. That handler stops the timer on entry and starts it again
        /// on exit, so the interval counts from the end of one pass to the start of the next, not
        /// between pass starts.
        /// </summary>
        private System.Timers.Timer _timer;

        /// <summary>
        /// Holds the login exactly as read from the XML node, still Base64-encoded. It is decoded
        /// only when a BaseDatos object is built. This field and the connection fields below are
        /// overwritten for each node, so after any loop they keep the values of the last node
        /// visited.
        /// </summary>
        private string _strUsuario;
        /// <summary>
        /// Encoded password from the node's password element. It is not part of the required-field
        /// checks, so a node with an empty password element still goes on to have a connection
        /// built.
        /// </summary>
        private string _strContrasena;
        private string _strServidor;
        /// <summary>
        /// Set only in ProgramarRespaldosAutomaticos, from the node's factoryConfigPath element, or
        /// to empty when the element is absent. VerificarProgramacion later reads it for
        /// AplicaciondeCostoPromedioGlobal and for the receipts service call inside
        /// GenerarComplementosAutomaticos.
        /// </summary>
        private string _factoryConfigPath;
        private string _strBaseDatos;
        /// <summary>
        /// Connection string of the database currently being processed. BloquearCortesDeCaja,
        /// GenerarComplementosAutomaticos, the e-mail helpers, RegeneraKardex and
        /// AplicaciondeCostoPromedioGlobal all read it, so it must be assigned before any of them
        /// runs for a database.
        /// </summary>
        private string _strConn;
        /// <summary>
        /// Identifier returned by ObtenerBaseDatosId for the current connection. It is appended to
        /// the job, group and trigger names, which is how a database's backup job is looked up
        /// again on the next tick.
        /// </summary>
        private string _strIdBaseDatos;        
        /// <summary>
        /// Raw rutaBase element. When empty, only the BaseDatos object falls back to
        /// ObtenerDirectorioBase. The field itself stays empty, so the session-file cleanup is
        /// skipped and an empty string is what goes into the backup job's data map.
        /// </summary>
        private string _strRutaBase;

        /// <summary>
        /// Process-wide guard for GenerarComplementosAutomaticos. That method sets it to true
        /// before generating and skips all work while it is true. Each exit path inside it resets
        /// the flag, and the caller's catch resets it too, so an exception cannot leave generation
        /// blocked on later ticks.
        /// </summary>
        public static bool _generandoPagos = false;
        public static bool _verificandoCancelaciones = false;

        /// <summary>
        /// Disposed in Dispose when not null. InitializeComponent adds nothing to it, so it keeps
        /// its null value.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent runs first and sets a ServiceName. The assignment below then
        /// replaces that name, so the value set here is the one the instance ends up with.
        /// </summary>
        public RespaldosService()
        {
            InitializeComponent();
            ServiceName = "Respaldos automáticos SuperADMINISTRADOR";
            // These flags let the service control manager send power, session, pause/continue and
            // shutdown notifications. Only OnStart and OnStop are overridden here, so the other
            // notifications get ServiceBase's default handling.
            CanHandlePowerEvent = true;
            CanHandleSessionChangeEvent = true;
            CanPauseAndContinue = true;
            CanShutdown = true;
            CanStop = true;
        }

        /// <summary>
        /// The scheduler is created and started before the timer, because the first tick reads
        /// _sched. Any exception is written to the service's event log and OnStart returns
        /// normally, so the service reports as started even when no timer is running.
        /// </summary>
        protected override void OnStart(string[] args)
        {
            try
            {
                logUpdater.WriteLineLog("Inicia el Servicio");
                ServiciosBitacora.Agregar("OnStart", "Inicia el Servicio");

                // StdSchedulerFactory reads the Quartz settings from the application
                // configuration, or uses its defaults when none are given. GetScheduler returns
                // the scheduler instance that factory manages.
                _sf = new StdSchedulerFactory();
                _sched = _sf.GetScheduler();
                // Start lets the scheduler fire triggers. Jobs registered later by the timer
                // handler begin running at their own trigger start times, not at this point.
                _sched.Start();
                _timer = new System.Timers.Timer();
                // 60000 ms is one minute. A System.Timers.Timer first raises Elapsed one full
                // interval after Start, so the first maintenance pass begins about a minute after
                // the service starts.
                _timer.Interval = 60000;
                // Elapsed is raised on a thread-pool thread. VerificarProgramacion therefore runs
                // apart from the service control thread, and the stop-and-restart inside it is
                // what keeps passes from overlapping.
                _timer.Elapsed += new System.Timers.ElapsedEventHandler(VerificarProgramacion);

                _timer.Start();
            }
            catch (Exception exception)
            {
                // EventLog here is the ServiceBase log for this service, so start-up failures
                // appear there rather than in the ServiciosBitacora log used elsewhere.
                EventLog.WriteEntry(exception.Message, System.Diagnostics.EventLogEntryType.Error);
            }
        }

        /// <summary>
        /// Shuts the scheduler down before stopping the timer. Quartz's parameterless Shutdown does
        /// not wait for running jobs to finish, so a backup or catalog job in progress is not
        /// awaited.
        /// </summary>
        protected override void OnStop()
        {
            ServiciosBitacora.Agregar("OnStop", "Se detuvo el Servicio...");
            base.OnStop();

            // Checked first so that Shutdown is only called on a scheduler that reports it has
            // started.
            if (_sched.IsStarted)
            {
                _sched.Shutdown();
            }

            _timer.Stop();

            ServiciosBitacora.Agregar("OnStop", "Se detuvo el Timer...");
        }

        /// <summary>
        /// Repeats OnStart's setup with a 30-second interval and its own log label, so it can be
        /// called outside the service control manager. Each call builds a new factory, scheduler
        /// and timer and replaces the references in the fields.
        /// </summary>
        public void IniciarServicio()
        {
            try
            {
                logUpdater.WriteLineLog("Inicia el Servicio");
                ServiciosBitacora.Agregar("IniciarServicio", "Inicia el Servicio");

                _sf = new StdSchedulerFactory();
                _sched = _sf.GetScheduler();
                _sched.Start();
                _timer = new System.Timers.Timer();
                // 30000 ms, half of the interval OnStart uses, so passes started this way follow
                // each other more closely.
                _timer.Interval = 30000;
                _timer.Elapsed += new System.Timers.ElapsedEventHandler(VerificarProgramacion);
                _timer.Start();
            }
            catch (Exception exception)
            {
                EventLog.WriteEntry(exception.Message, System.Diagnostics.EventLogEntryType.Error);
            }
        }

        /// <summary>
        /// Performs one maintenance pass. It first schedules jobs, then for each database node in
        /// each config file it builds a connection and, unless the database is a backup system,
        /// runs the maintenance steps in a fixed order. Each step except the CXC backfill update
        /// has its own try block. The timer is restarted once everything has finished or failed.
        /// </summary>
        public void VerificarProgramacion(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Stopping first means Elapsed cannot fire again while this pass runs, however long it
            // takes. Only the Start at the end of the method re-arms it.
            _timer.Stop();

            ServiciosBitacora.Agregar("VerificarProgramacion", "Se detuvo el Timer...");


            try
            {
                ServiciosBitacora.Agregar("VerificarProgramacion", "Inicia ProgramarSistemaEmergente...");

                // Catalog-sync jobs are scheduled before backups. Both methods overwrite no shared
                // fields, but ProgramarRespaldosAutomaticos sets _strConn and _factoryConfigPath;
                // the per-database loop below then reads _factoryConfigPath.
                ProgramarSistemaEmergente(_sched);                

                ServiciosBitacora.Agregar("VerificarProgramacion", "Inicia ProgramarRespaldosAutomaticos...");
                

                // This call leaves _strConn, _strIdBaseDatos and _factoryConfigPath holding the
                // values of the last database node it visited. The loop below sets _strConn to
                // each database's own connection before that database's steps.
                ProgramarRespaldosAutomaticos();

                ServiciosBitacora.Agregar("VerificarProgramacion", "Inicia obtenerArchivosBaseDatosCreadas...");
                // The file list is read again here. ProgramarSistemaEmergente and
                // ProgramarRespaldosAutomaticos each read it separately, so a file added during
                // the pass may be seen by some of the three loops and not by others.
                List<string> archivos = obtenerArchivosBaseDatosCreadas();

                

                // Each file is handled in turn. If Directory.GetFiles or an XML load throws,
                // control goes to the outer catch, and the remaining files and databases are
                // skipped until the next tick.
                foreach (string archivo in archivos)
                {

                    ServiciosBitacora.Agregar(archivo, "Inicia...");

                    // The Spring context returns the object defined as ServiciosBaseDatos. All
                    // database operations in this loop go through that object, using either a
                    // BaseDatos description or a connection string.
                    IApplicationContext ctx = ContextRegistry.GetContext();
                    IServiciosBaseDatos servicios = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.Load(archivo);

                    // Each BdNueva element under a BdGrupo/BaseDatos path describes one database.
                    // A file with none of them adds only the start and end log lines.
                    XmlNodeList nodes = xmlDoc.SelectNodes("//BdGrupo/BaseDatos/BdNueva");

                    foreach (XmlNode node in nodes)
                    {

                        ServiciosBitacora.Agregar(archivo, "Se obtiene los datos de conexión...");

                        // A missing element becomes an empty string rather than null, so the check
                        // below treats an absent element and an empty one the same way.
                        _strUsuario = node.SelectSingleNode("login") != null ? node.SelectSingleNode("login").InnerText : string.Empty;
                        _strContrasena = node.SelectSingleNode("password") != null ? node.SelectSingleNode("password").InnerText : string.Empty;
                        _strServidor = node.SelectSingleNode("servidor") != null ? node.SelectSingleNode("servidor").InnerText : string.Empty;
                        _strBaseDatos = node.SelectSingleNode("nombre") != null ? node.SelectSingleNode("nombre").InnerText : string.Empty;
                        _strRutaBase = node.SelectSingleNode("rutaBase") != null ? node.SelectSingleNode("rutaBase").InnerText : string.Empty;
                        

                        ServiciosBitacora.Agregar(archivo, "Inicia Base Datos: " + _strBaseDatos);

                        // A node is processed only when login, server and database name are all
                        // non-empty. Otherwise only the start and end log lines are written for
                        // it.
                        if (!string.IsNullOrEmpty(_strUsuario) &&
                            !string.IsNullOrEmpty(_strServidor) &&
                            !string.IsNullOrEmpty(_strBaseDatos))
                        {

                            // Starts as false, so when the configuration query below fails the
                            // database is treated as a regular one and every maintenance step
                            // runs.
                            bool esSistemaRespaldo = false;

                            // Login and password are decoded from Base64 here. An empty rutaBase
                            // falls back to ObtenerDirectorioBase only for RutaBaseSA, not for the
                            // _strRutaBase field.
                            BaseDatos baseDatos = new BaseDatos
                            {
                                Login = EncryptionHelper.Base64Decode(_strUsuario),
                                Password = EncryptionHelper.Base64Decode(_strContrasena),
                                Servidor = _strServidor,
                                NombreBaseDatos = _strBaseDatos,
                                RutaBaseSA = _strRutaBase == string.Empty ? ObtenerDirectorioBase() : _strRutaBase
                            };
                            // From here on, every helper in this loop body reads _strConn. It
                            // therefore points at this node's database, whatever
                            // ProgramarRespaldosAutomaticos left in it.
                            _strConn = servicios.CrearCadenaConexion(baseDatos);


                            try
                            {
                                ServiciosBitacora.Agregar(archivo, string.Format("{0}: {1}", _strBaseDatos, "Inicia ObtenerConfiguracionSistemaRespaldo..."));
                                DataTable dataTable = servicios.ObtenerConfiguracionSistemaRespaldo(baseDatos);
                                // Any row in the backup-system configuration marks the database as
                                // a backup system. An empty table keeps it a regular database.
                                esSistemaRespaldo = dataTable.Rows.Count > 0;
                            }
                            catch (Exception exc2)
                            {
                                ServiciosBitacora.Agregar(archivo, string.Format("{0}: {1}", _strBaseDatos, exc2.Message, true));                                // Al parecer no existe la tabla que contiene dicha información o no es un sistema respaldo
                            }

                            ServiciosBitacora.Agregar(archivo, string.Format("{0}: {1}", _strBaseDatos, "esSistemaRespaldo", esSistemaRespaldo ? "Si" : "No"));
                            // Backup-system databases skip every step below. Their only scheduled
                            // work comes from the catalog-update job that
                            // ProgramarSistemaEmergente registers for them.
                            if (!esSistemaRespaldo)
                            {

                                try
                                {
                                    ServiciosBitacora.Agregar(archivo, string.Format("{0}: {1}", _strBaseDatos, "Inicia BloquearCortesDeCaja..."));
                                    // BloquearCortesDeCaja changes data only from 21:00 on. At
                                    // earlier hours the call returns without touching the
                                    // database.
                                    BloquearCortesDeCaja(baseDatos.NombreBaseDatos.ToLower());
                                }
                                catch (Exception ex)
                                {
                                    ServiciosBitacora.Agregar(archivo, string.Format("{0}: {1} - {2}", _strBaseDatos, "Error BloquearCortesDeCaja", ex.Message),true);
                                }

                                try
                                {
                                    ServiciosBitacora.Agregar(archivo, string.Format("{0}: {1}", _strBaseDatos, "Inicia GenerarComplementosAutomaticos..."));
                                    // GenerarComplementosAutomaticos acts only when the hour is 3,
                                    // 4 or 5 and _generandoPagos is false. At other hours it only
                                    // looks up the services object.
                                    GenerarComplementosAutomaticos();
                                }
                                catch (Exception ex)
                                {
                                    ServiciosBitacora.Agregar(archivo, string.Format("{0}: {1} - {2}", _strBaseDatos, "Error GenerarComplementosAutomaticos", ex.Message),true);
                                    // Resetting here covers an exception thrown after the method
                                    // set the flag but outside its own catch blocks. Without it,
                                    // generation would stay blocked until the process restarts.
                                    _generandoPagos = false;
                                }

                                try
                                {
                                    ServiciosBitacora.Agregar(archivo, string.Format("{0}: {1}", _strBaseDatos, "Inicia EliminarSesionesCaducas..."));

                                    //elimina las sesiones que esten muertas
                                    servicios.EliminarSesionesCaducas(_strConn);

                                    // File cleanup runs only when rutaBase is set explicitly on
                                    // the node, even though the BaseDatos object above has a
                                    // fallback directory.
                                    if (!string.IsNullOrEmpty(_strRutaBase))
                                    {
                                        // The folder name is appended directly, so rutaBase must
                                        // end with a path separator. Directory.GetFiles throws if
                                        // the folder is missing, and that error is caught by this
                                        // step's catch.
                                        string path = string.Format("{0}SesionesActivas\\", _strRutaBase);
                                        string[] files = System.IO.Directory.GetFiles(path);

                                        foreach (string file in files)
                                        {
                                            // The value compared is the file's creation time,
                                            // despite the variable's name. A file created at 23:59
                                            // on one day is deleted by the first pass that runs
                                            // after midnight.
                                            DateTime lastWriteTime = System.IO.File.GetCreationTime(file);
                                            // Comparing yyyyMMdd strings ignores the time of day,
                                            // so files created today survive no matter how old
                                            // they are in hours.
                                            if (lastWriteTime.ToString("yyyyMMdd") != DateTime.Now.ToString("yyyyMMdd"))
                                            {
                                                try
                                                {
                                                    // Each delete has its own empty catch, so a locked
                                                    // or already removed file does not stop deletion of
                                                    // the rest.
                                                    System.IO.File.Delete(file);
                                                }
                                                catch { }
                                            }
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    ServiciosBitacora.Agregar(archivo, string.Format("{0}: {1} - {2}", _strBaseDatos, "Error EliminarSesionesCaducas", ex.Message),true);
                                }

                                try
                                {
                                    ServiciosBitacora.Agregar(archivo, string.Format("{0}: {1}", _strBaseDatos, "Inicia CancelarFacturasEnAutomatico..."));

                                    // Works only from the connection string. Any failure is logged
                                    // under this step's label and the pass moves on to the
                                    // backfill update.
                                    servicios.CancelarFacturasEnAutomatico(_strConn);
                                }
                                catch (Exception ex)
                                {
                                    ServiciosBitacora.Agregar(archivo, string.Format("{0}: {1} - {2}", _strBaseDatos, "Error CancelarFacturasEnAutomatico", ex.Message),true);
                                }

                                // Copies company and branch from the parent CXC movement into
                                // detail rows whose company is null or zero. It runs on every pass
                                // for every regular database. It has no try block of its own, so
                                // an exception here goes to the outer catch and the remaining
                                // databases of this tick are skipped.
                                servicios.ExecuteNonQuery(_strConn,
                                    @"update det 
                      set det.idempresa = cxc.idEmpresa, det.idsucursal = cxc.idSucursal
                      from tblMovimientosCXCDetalle det with(rowlock)
                      inner join tblMovimientosCXC cxc with(rowlock) on cxc.id = det.idMovimientoCXC
                      where det.idEmpresa is null or det.idEmpresa = 0", null);



                                ServiciosBitacora.Agregar(archivo, string.Format("{0}: {1}", _strBaseDatos, "Inicia Envia el correo de recordatorio CRM..."));
                                //Enviar todos los recordatorios de actividades CRM
                                try
                                {
                                    // Meeting reminders are read before the SMTP configuration.
                                    // The call and task reminders are only read further down, once
                                    // the SMTP values have passed the checks.
                                    DataTable dtRecordatorios = servicios.ObtenerReunionesRecordarCorreo(_strConn);
                                    DataTable dtConfiguracion = servicios.ObtenerConfiguracionSMTPActividades(_strConn);
                                    if (dtConfiguracion != null)
                                    {
                                        if (dtConfiguracion.Rows.Count > 0)
                                        {
                                            // The configuration row is read by position: 1 server,
                                            // 2 port, 3 SSL flag, 4 and 5 the Base64 user and
                                            // password, 6 sender address, 7 repository name, 8
                                            // recipients of the daily vendor report. Column 0 is
                                            // not used.
                                            string servidorSMTP = dtConfiguracion.Rows[0][1].ToString();
                                            string puerto = dtConfiguracion.Rows[0][2].ToString();
                                            // A direct bool cast, so column 3 must be a non-null
                                            // bit. A null value throws and is logged by this
                                            // step's catch.
                                            bool ssl = (bool)dtConfiguracion.Rows[0][3];
                                            string usuarioSMTP = EncryptionHelper.Base64Decode(dtConfiguracion.Rows[0][4].ToString());
                                            string contrasenaSMTP = EncryptionHelper.Base64Decode(dtConfiguracion.Rows[0][5].ToString());
                                            string correoSMTP = dtConfiguracion.Rows[0][6].ToString(); 

                                            string nombreRepositorio = dtConfiguracion.Rows[0][7] != DBNull.Value ? dtConfiguracion.Rows[0][7].ToString() : string.Empty;
                                            string correoTareasVendedores = dtConfiguracion.Rows[0][8] == DBNull.Value ? "" : dtConfiguracion.Rows[0][8].ToString();

                                            // All five SMTP values must be non-empty after
                                            // decoding. If any is missing, no reminder or daily
                                            // report is sent on this pass.
                                            if (!string.IsNullOrEmpty(servidorSMTP) &&
                                                !string.IsNullOrEmpty(puerto) &&
                                                !string.IsNullOrEmpty(usuarioSMTP) &&
                                                !string.IsNullOrEmpty(contrasenaSMTP) &&
                                                !string.IsNullOrEmpty(correoSMTP))
                                            {

                                                // The first argument selects the kind of item: 1
                                                // meetings, 2 calls, 3 tasks. It decides which table
                                                // is marked as mailed and which header image the
                                                // message body uses.
                                                EnviarCorreoNotificacion(1, dtRecordatorios, servidorSMTP, puerto, ssl, usuarioSMTP, contrasenaSMTP, correoSMTP);
                                                dtRecordatorios = servicios.ObtenerLlamadasRecordarCorreo(_strConn);
                                                EnviarCorreoNotificacion(2, dtRecordatorios, servidorSMTP, puerto, ssl, usuarioSMTP, contrasenaSMTP, correoSMTP);
                                                dtRecordatorios = servicios.ObtenerTareasRecordarCorreo(_strConn);
                                                EnviarCorreoNotificacion(3, dtRecordatorios, servidorSMTP, puerto, ssl, usuarioSMTP, contrasenaSMTP, correoSMTP);

                                                // An empty correoTareasVendedores makes this call
                                                // return without doing anything. Otherwise it sends
                                                // at most once a day, from 23:00 on.
                                                EnviarCorreoTareasTareasDiarias(servidorSMTP, puerto, ssl, usuarioSMTP, contrasenaSMTP, correoSMTP, correoTareasVendedores);
                                            }
                                        }
                                    }

                                }
                                catch (Exception exc)
                                {
                                    ServiciosBitacora.Agregar(archivo, string.Format("{0}: {1} - {2}", _strBaseDatos, "Error Envia el correo de recordatorio", exc.Message),true);
                                }

                                ServiciosBitacora.Agregar(archivo, string.Format("{0}: {1}", _strBaseDatos, "Inicia Envíar correo de los Artículos con existencia CERO..."));
                                //Enviar Correo de Articulos de existencia cero (1 solo vez por artículo)
                                try
                                {
                                    // This configuration is separate from the CRM one. It has its
                                    // own SMTP values and, in column 7, the recipient list for the
                                    // zero-stock notice.
                                    DataTable dtConfiguracionNotificacionesInventarios = servicios.ObtenerConfiguracioNotificacionesInventario(_strConn);
                                    if (dtConfiguracionNotificacionesInventarios != null)
                                    {
                                        if (dtConfiguracionNotificacionesInventarios.Rows.Count > 0)
                                        {
                                            string servidorSMTP = dtConfiguracionNotificacionesInventarios.Rows[0][1].ToString();
                                            string puerto = dtConfiguracionNotificacionesInventarios.Rows[0][2].ToString();
                                            bool ssl = (bool)dtConfiguracionNotificacionesInventarios.Rows[0][3];
                                            string usuarioSMTP = EncryptionHelper.Base64Decode(dtConfiguracionNotificacionesInventarios.Rows[0][4].ToString());
                                            string contrasenaSMTP = EncryptionHelper.Base64Decode(dtConfiguracionNotificacionesInventarios.Rows[0][5].ToString());
                                            string correoSMTP = dtConfiguracionNotificacionesInventarios.Rows[0][6].ToString();
                                            // Column 7 may list several addresses separated by
                                            // commas. They are split when the message is sent.
                                            string correoEnviarNotificacion = dtConfiguracionNotificacionesInventarios.Rows[0][7].ToString();

                                            // A sixth required value is added here compared with
                                            // the CRM check: without recipients the zero-stock
                                            // query is not run at all.
                                            if (!string.IsNullOrEmpty(servidorSMTP) &&
                                                !string.IsNullOrEmpty(puerto) &&
                                                !string.IsNullOrEmpty(usuarioSMTP) &&
                                                !string.IsNullOrEmpty(contrasenaSMTP) &&
                                                !string.IsNullOrEmpty(correoSMTP) &&
                                                !string.IsNullOrEmpty(correoEnviarNotificacion))
                                            {
                                                // Each row gives warehouse, code and name in columns
                                                // 0 to 2 and the article id in column 3. The id is
                                                // what gets recorded as sent.
                                                DataTable dtArticulos = servicios.ObtenerArticulosDelDiaExistenciaCero(_strConn);
                                                if (dtArticulos != null)
                                                {
                                                    if (dtArticulos.Rows.Count > 0)
                                                    {
                                                        // The subject carries today's date as dd/MM/yyyy, so
                                                        // each day's notice is told apart by its subject.
                                                        string asunto = string.Format("Notificación Artículos sin existencia del día {0}", DateTime.Today.ToString("dd/MM/yyyy"));
                                                        // This intro text comes before the HTML document
                                                        // appended next, so in the final message it sits
                                                        // ahead of the doctype declaration.
                                                        string correoElectronico = "A continuación se listan los Artículos que tienen existencia en CERO: <br><br>";
                                                        string queryInsertsArticulosCerosEnviados = "";
                                                        bool hayError = false;

                                                        #region Armo el cuerpo del correo
                                                        correoElectronico += @"<!DOCTYPE html>
                                                <html>
                                                <head>
                                                <style>
                                                table, th, td {
                                                    border: 1px solid black;
                                                    border-collapse: collapse;
                                                }
                                                th, td {
                                                    padding: 5px;
                                                }
                                                </style>
                                                </head>
                                                <body>
                                        <table style='width:100%'>";
                                                        // Header row for the three columns filled in by the
                                                        // loop below. The tg-031e class has no matching rule
                                                        // in the style block above.
                                                        correoElectronico += "<tr><th>Almacen</th><th class='tg-031e'>Clave</th><th>Nombre</th></tr>";
                                                        foreach (DataRow dr in dtArticulos.Rows)
                                                        {
                                                            // Each article adds one table row and one INSERT
                                                            // line. For example, three articles give three rows
                                                            // in the message and a batch of three INSERT
                                                            // statements sent as a single command.
                                                            correoElectronico += string.Format("<tr><th>{0}</th><th>{1}</th><th>{2}</th></tr>", dr[0].ToString(), dr[1].ToString(), dr[2].ToString());
                                                            // Column 3 is inserted without quotes, so it must be
                                                            // a numeric id. getdate() stamps the server's
                                                            // current time on each record.
                                                            queryInsertsArticulosCerosEnviados += string.Format("INSERT INTO tblArticulosCerosEnviadosCorreo(idArticulo, fechaEnviado) VALUES({0},getdate())\r\n", dr[3].ToString());
                                                        }

                                                        #endregion

                                                        correoElectronico += " </table></body></html>";

                                                        try
                                                        {
                                                            // The port is parsed here, so a non-numeric port
                                                            // throws. That is caught just below and counts as a
                                                            // failed send.
                                                            CorreoElectronico.Enviar(correoSMTP, servidorSMTP, int.Parse(puerto), ssl, usuarioSMTP, contrasenaSMTP, correoEnviarNotificacion.Split(','), asunto, correoElectronico);
                                                        }
                                                        catch (Exception exc)
                                                        {
                                                            ServiciosBitacora.Agregar(archivo, string.Format("{0}: {1} - {2}", _strBaseDatos, "Error Envíar correo de los Artículos con existencia CERO", exc.Message),true);
                                                            // Marking the error stops the INSERT batch, so
                                                            // articles are recorded as sent only when the e-mail
                                                            // call returned without an exception.
                                                            hayError = true;
                                                        }

                                                        if (!hayError)
                                                        {
                                                            // The whole batch runs in one ExecuteNonQuery. An
                                                            // exception here reaches the step's outer catch and
                                                            // is logged under the same label as a send failure.
                                                            servicios.ExecuteNonQuery(_strConn, queryInsertsArticulosCerosEnviados, null);
                                                        }


                                                    }
                                                }

                                            }
                                        }
                                    }

                                }
                                catch (Exception exc)
                                {
                                    ServiciosBitacora.Agregar(archivo, string.Format("{0}: {1} - {2}", _strBaseDatos, "Error Envíar correo de los Artículos con existencia CERO", exc.Message),true);
                                }


                                ServiciosBitacora.Agregar(archivo, string.Format("{0}: {1}", _strBaseDatos, "Inicia Aplicacion de Costo Promedio Global..."));
                                try
                                {
                                    // AplicaciondeCostoPromedioGlobal reads _strConn, set to the
                                    // current database before its first step, to find the
                                    // service route and the per-company hours. The idEmpresa of 1 passed here is
                                    // replaced inside that method by each configured company id.
                                    AplicaciondeCostoPromedioGlobal(_factoryConfigPath, 1);
                                }
                                catch (Exception exc)
                                {
                                    ServiciosBitacora.Agregar(archivo, string.Format("{0}: {1} - {2}", _strBaseDatos, "Error Aplicacion de Costo Promedio Global", exc.Message),true);
                                }
                            }
                        }

                        // Written for every node, including those skipped for missing fields, so
                        // the log shows each database the file lists.
                        ServiciosBitacora.Agregar(archivo, "Termina Base Datos: " + _strBaseDatos);
                    }

                    ServiciosBitacora.Agregar(archivo, "Termina...");

                }
            }
            catch (Exception exception)
            {
                ServiciosBitacora.Agregar("VerificarProgramacion", "Error: " + exception.Message, true);
            }

            // Start is outside the try, so the timer is re-armed even when the pass ended in the
            // outer catch. Only an exception thrown by the logging calls themselves would keep it
            // stopped.
            _timer.Start();
            ServiciosBitacora.Agregar("VerificarProgramacion", "Se Inicio el Timer...");
        }



        /// <summary>
        /// For every database node it reads the backup settings and registers, or re-registers when
        /// the settings changed, a Quartz job that runs GenerarRespaldoJob on a repeating
        /// SimpleTrigger. Job names carry the database id. Along the way it clears expired
        /// sessions, clears all sessions just after midnight, and calls RegeneraKardex for each
        /// node.
        /// </summary>
        private void ProgramarRespaldosAutomaticos()
        {
            // Each file is handled in its own try, so one unreadable file does not stop the
            // others. Its error is swallowed without any log entry.
            List<string> archivos = obtenerArchivosBaseDatosCreadas();
            foreach (string archivo in archivos)
            {
                try
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.Load(archivo);

                    XmlNodeList nodes = xmlDoc.SelectNodes("//BdGrupo/BaseDatos/BdNueva");

                    // The services object is looked up once per file and shared by all the nodes
                    // in that file.
                    IApplicationContext ctx = ContextRegistry.GetContext();
                    IServiciosBaseDatos servicios = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

                    foreach (XmlNode node in nodes)
                    {
                        try
                        {
                            // Overwrites the same instance fields that VerificarProgramacion uses.
                            // When this method returns, the fields hold the last node's values,
                            // and VerificarProgramacion re-reads them for each node.
                            _strUsuario = node.SelectSingleNode("login") != null ? node.SelectSingleNode("login").InnerText : string.Empty;
                            _strContrasena = node.SelectSingleNode("password") != null ? node.SelectSingleNode("password").InnerText : string.Empty;
                            _strServidor = node.SelectSingleNode("servidor") != null ? node.SelectSingleNode("servidor").InnerText : string.Empty;
                            _strBaseDatos = node.SelectSingleNode("nombre") != null ? node.SelectSingleNode("nombre").InnerText : string.Empty;                            
                            _strRutaBase = node.SelectSingleNode("rutaBase") != null ? node.SelectSingleNode("rutaBase").InnerText : string.Empty;
                            // The only place _factoryConfigPath is set. A node without the element
                            // leaves it empty, and that empty value is what RegeneraKardex then
                            // receives.
                            _factoryConfigPath = node.SelectSingleNode("factoryConfigPath") != null ? node.SelectSingleNode("factoryConfigPath").InnerText : string.Empty;


                            if (!string.IsNullOrEmpty(_strUsuario) &&
                                !string.IsNullOrEmpty(_strServidor) &&
                                !string.IsNullOrEmpty(_strBaseDatos))
                            {
                                BaseDatos baseDatos = new BaseDatos
                                {
                                    Login = EncryptionHelper.Base64Decode(_strUsuario),
                                    Password = EncryptionHelper.Base64Decode(_strContrasena),
                                    Servidor = _strServidor,
                                    NombreBaseDatos = _strBaseDatos,
                                    RutaBaseSA = _strRutaBase == string.Empty ? ObtenerDirectorioBase() : _strRutaBase
                                };

                                // The log line uses _strRutaBase as its label. When rutaBase is
                                // empty the line starts with an empty label.
                                ServiciosBitacora.Agregar(archivo, string.Format("{0}: {1}", _strRutaBase, "Inicia ObtenerConfiguracionRespaldarInformacion..."));

                                // Keys missing from this dictionary keep the defaults declared
                                // below. An empty dictionary means no job is registered or updated
                                // for this database.
                                Dictionary<string, object> configuracionRespaldar = servicios.ObtenerConfiguracionRespaldarInformacion(baseDatos);

                                ServiciosBitacora.Agregar(archivo, string.Format("{0}: {1}", _strRutaBase, "Inicia ObtenerConfiguracionRutasRespaldarInformacion..."));

                                // Supplies the physical, logical and backup folder paths that are
                                // passed to the backup job.
                                Dictionary<string, object> configuracionRutas = servicios.ObtenerConfiguracionRutasRespaldarInformacion(baseDatos);

                                // Set here so that ObtenerBaseDatosId, the session cleanup and the
                                // job data map below all refer to this node's database.
                                _strConn = servicios.CrearCadenaConexion(baseDatos);

                                ServiciosBitacora.Agregar(archivo, string.Format("{0}: {1}", _strBaseDatos, _strServidor));

                                

                                // This id becomes the suffix of the names job<id>, group<id> and
                                // trigger<id>. If two databases returned the same id, they would
                                // share one job and one trigger.
                                _strIdBaseDatos = servicios.ObtenerBaseDatosId(_strConn);

                                ServiciosBitacora.Agregar(archivo, string.Format("{0}: {1}", _strBaseDatos, _strIdBaseDatos));

                                // Clears expired sessions on every tick. VerificarProgramacion
                                // makes the same call again later in the pass for regular
                                // databases.
                                servicios.EliminarSesionesCaducas(_strConn);

                                // Compares the 12-hour hour plus the culture's AM designator with
                                // a fixed literal. It therefore matches the midnight hour only
                                // under a culture whose designator is written that way.
                                if (DateTime.Now.ToString("hh tt") == "12 a. m.")
                                {
                                    // Together with the hour test this allows 00:00 to 00:10. With
                                    // one-minute ticks, the full session clearing can run on up to
                                    // about eleven passes inside that window.
                                    if (DateTime.Now.Minute <= 10)
                                    {
                                        try
                                        {
                                            // Passing 0 removes sessions through
                                            // EliminarSesionUSuario, and LimpiarArchivosSesiones
                                            // clears the session files. Failures are ignored so
                                            // the scheduling below still runs.
                                            servicios.EliminarSesionUSuario(0, _strConn);
                                            Tools.LimpiarArchivosSesiones();
                                        }
                                        catch (Exception)
                                        {

                                        }
                                    }
                                }

                              



                                // Without backup settings nothing is scheduled, and any job
                                // registered earlier for this id is left exactly as it was.
                                if (configuracionRespaldar.Count > 0)
                                {
                                    string carpetaRaizFisica = string.Empty, carpetaRaizLogica = string.Empty, carpetaRespaldo = string.Empty;
                                    int repite = 1;
                                    // Defaults: run at 12:00:00, start tomorrow, end 31 days from
                                    // today, no extra files. The dates are dd/MM/yyyy strings
                                    // because they are split by position below and compared as
                                    // strings with the values stored in the trigger.
                                    string suceedHoraHora = "12:00:00", respaldarAPartirde = DateTime.Today.AddDays(1).ToString("dd/MM/yyyy"), respaldarTerminar = DateTime.Today.AddDays(31).ToString("dd/MM/yyyy"), agregarArchivos = "false";
                                    int suceede = 1;
                                    int horaCompensada = 0;
                                    int minutoCompensada = 0;
                                    int segundoCompensada = 0;
                                    bool usarNombreBaseDatosRespaldo = false;

                                    // Each folder path is taken only when its key exists. A
                                    // missing key leaves an empty string, which is trimmed and
                                    // passed to the job as is.
                                    if (configuracionRutas.ContainsKey("DiversosRutaFisica"))
                                    {
                                        carpetaRaizFisica = configuracionRutas["DiversosRutaFisica"].ToString();
                                    }
                                    if (configuracionRutas.ContainsKey("DiversosRutaLogica"))
                                    {
                                        carpetaRaizLogica = configuracionRutas["DiversosRutaLogica"].ToString();
                                    }
                                    if (configuracionRutas.ContainsKey("DiversosRutaRespaldo"))
                                    {
                                        carpetaRespaldo = configuracionRutas["DiversosRutaRespaldo"].ToString();
                                    }

                                    // Convert.ToBoolean accepts a bool or the text True/False. The
                                    // result is stored in lowercase text so the comparison on the
                                    // next tick matches.
                                    if (configuracionRespaldar.ContainsKey("UsarNombreBaseDatosRespaldo"))
                                    {
                                        usarNombreBaseDatosRespaldo = Convert.ToBoolean(configuracionRespaldar["UsarNombreBaseDatosRespaldo"]);
                                    }

                                    // Kept as the text read from the settings, with no conversion.
                                    // The change check compares it as that same text.
                                    if (configuracionRespaldar.ContainsKey("DiversosRespaldoAgregarArchivos"))
                                    {
                                        agregarArchivos = configuracionRespaldar["DiversosRespaldoAgregarArchivos"].ToString();
                                    }

                                    if (configuracionRespaldar.ContainsKey("DiversosRespaldoSucedeHora"))
                                    {
                                        suceedHoraHora = configuracionRespaldar["DiversosRespaldoSucedeHora"].ToString();
                                    }

                                    if (configuracionRespaldar.ContainsKey("DiversosRespaldoFechaInicio"))
                                    {
                                        respaldarAPartirde = configuracionRespaldar["DiversosRespaldoFechaInicio"].ToString();
                                    }

                                    if (configuracionRespaldar.ContainsKey("DiversosRespaldoFechaFin"))
                                    {
                                        respaldarTerminar = configuracionRespaldar["DiversosRespaldoFechaFin"].ToString();
                                    }
                                    if (configuracionRespaldar.ContainsKey("DiversosRespaldoSucede"))
                                    {
                                        // int.Parse throws on non-numeric text. The node's catch
                                        // then skips scheduling for this database, and
                                        // RegeneraKardex still runs for it.
                                        suceede = int.Parse(configuracionRespaldar["DiversosRespaldoSucede"].ToString());
                                    }

                                    // The repeat count multiplies the day length chosen by the
                                    // frequency switch below.
                                    if (configuracionRespaldar.ContainsKey("DiversosRespaldoRepite"))
                                    {
                                        repite = int.Parse(configuracionRespaldar["DiversosRespaldoRepite"].ToString());
                                    }

                                    // The time is split on colons and must have three parts. For
                                    // example, "07:30:00" gives hour 7, minute 30, second 0. A
                                    // value like "07:30" throws at the seconds index and skips
                                    // scheduling for this node.
                                    horaCompensada = int.Parse(suceedHoraHora.Split(':')[0]);
                                    minutoCompensada = int.Parse(suceedHoraHora.Split(':')[1]);
                                    segundoCompensada = int.Parse(suceedHoraHora.Split(':')[2]);

                                    // The date string is split on slashes: index 2 is the year, 1
                                    // the month, 0 the day. The configured time is then added. The
                                    // result is local time and is converted to UTC when the
                                    // trigger is built.
                                    DateTime runDate = new DateTime(int.Parse(respaldarAPartirde.Split('/')[2]), int.Parse(respaldarAPartirde.Split('/')[1]), int.Parse(respaldarAPartirde.Split('/')[0]), horaCompensada, minutoCompensada, segundoCompensada);
                                    ServiciosBitacora.Agregar(archivo, string.Format("{0}: {1} {2}", _strBaseDatos, "runDate", runDate.ToString("dd/MM/yyyy")));

                                    // Stays null when the end date text is empty, and a
                                    // SimpleTrigger with no end time keeps repeating with no
                                    // limit.
                                    DateTime? EndTime = null;
                                    if (!string.IsNullOrEmpty(respaldarTerminar))
                                    {
                                        // The end is local midnight at the start of the end date,
                                        // converted to UTC. The trigger's last firing therefore
                                        // falls on the day before that date.
                                        EndTime =
                                            new DateTime(int.Parse(respaldarTerminar.Split('/')[2]), int.Parse(respaldarTerminar.Split('/')[1]), int.Parse(respaldarTerminar.Split('/')[0])).ToUniversalTime();
                                    }
                                    JobDetail jobCorreos;
                                    bool existeCorreoJob = false;
                                    bool bMismaConfiguracioncorreosJob = false;
                                    // An existing job means this database was scheduled on an
                                    // earlier tick. Its trigger is then compared with the current
                                    // settings instead of registering a second job with the same
                                    // name.
                                    if (_sched.GetJobDetail("job" + _strIdBaseDatos, "group" + _strIdBaseDatos) != null)
                                    {
                                        jobCorreos = _sched.GetJobDetail("job" + _strIdBaseDatos, "group" + _strIdBaseDatos);
                                        // The trigger's data map holds the settings it was built
                                        // with, so comparing its entries with the values just read
                                        // shows whether the settings changed since then.
                                        Trigger trigger2 = _sched.GetTrigger("trigger" + _strIdBaseDatos, "group1");
                                        JobDataMap j = trigger2.JobDataMap;

                                        string suceedHoraHoraRes = j.GetString("DiversosRespaldoSucedeHora");
                                        string respaldarAPartirdeRes = j.GetString("DiversosRespaldoFechaInicio");
                                        string respaldarTerminarRes = j.GetString("DiversosRespaldoFechaFin");
                                        string suceedeRes = j.GetString("DiversosRespaldoSucede");
                                        string repiteRes = j.GetString("DiversosRespaldoRepite");
                                        string agregarArchivosRes = j.GetString("DiversosRespaldoAgregarArchivos");
                                        string usarNombreBaseDatosRespaldoRes = j.GetString("UsarNombreBaseDatosRespaldo");

                       
                                        // All seven values are compared as text. The boolean is
                                        // compared in lowercase, matching how it was stored. A
                                        // difference in any single value, including a reformatted
                                        // date, counts as a change.
                                        if (
                                            suceedHoraHoraRes.Equals(suceedHoraHora) &&
                                            respaldarAPartirdeRes.Equals(respaldarAPartirde) &&
                                            respaldarTerminarRes.Equals(respaldarTerminar) &&
                                            suceedeRes.Equals(suceede.ToString()) &&
                                            repiteRes.Equals(repite.ToString()) &&
                                            agregarArchivosRes.Equals(agregarArchivos.ToString()) && 
                                            usarNombreBaseDatosRespaldoRes.Equals(usarNombreBaseDatosRespaldo.ToString().ToLower())
                                        )
                                        {
                                            bMismaConfiguracioncorreosJob = true;
                                        }
                                        else
                                        {
                                            bMismaConfiguracioncorreosJob = false;
                                        }

                                        ServiciosBitacora.Agregar(archivo, string.Format("{0}: {1} {2}", _strBaseDatos, "bMismaConfiguracion", bMismaConfiguracioncorreosJob ? "Si" : "No"));

                                        // Marks that the job exists whichever way the comparison
                                        // went. This selects the reschedule branch further down
                                        // rather than a fresh registration.
                                        existeCorreoJob = true;
                                    }
                                    else
                                    {
                                        bMismaConfiguracioncorreosJob = false;
                                        existeCorreoJob = false;
                                        ServiciosBitacora.Agregar(archivo, string.Format("{0}: {1} {2}", _strBaseDatos, "bMismaConfiguracion", bMismaConfiguracioncorreosJob ? "Si" : "No"));
                                        ServiciosBitacora.Agregar(archivo, string.Format("{0}: {1} {2}", _strBaseDatos, "bExisteJob", existeCorreoJob ? "Si" : "No"));
                                        // A new JobDetail is built only when none exists. Quartz
                                        // instantiates GenerarRespaldoJob each time the trigger
                                        // fires.
                                        jobCorreos = new JobDetail("job" + _strIdBaseDatos, "group" + _strIdBaseDatos, typeof(GenerarRespaldoJob));
                                    }



                                    // Days per unit: 1 gives 1, 2 gives 2, 3 gives 3, 4 gives 7, 5
                                    // gives 15, 6 gives 31, 7 gives 60. The result is then
                                    // multiplied by repite. For example, frequency 4 with repite 2
                                    // repeats every 14 days. A value outside 1 to 7 leaves the
                                    // interval at zero.
                                    TimeSpan ts = new TimeSpan();
                                    switch (suceede)
                                    {
                                        case 1:
                                            ts = TimeSpan.FromDays(repite);
                                            break;
                                        case 2:
                                            ts = TimeSpan.FromDays(repite * 2);
                                            break;
                                        case 3:
                                            ts = TimeSpan.FromDays(repite * 3);
                                            break;
                                        case 4:
                                            ts = TimeSpan.FromDays(repite * 7);
                                            break;
                                        case 5:
                                            ts = TimeSpan.FromDays(repite * 15);
                                            break;
                                        case 6:
                                            ts = TimeSpan.FromDays(repite * 31);
                                            break;
                                        case 7:
                                            ts = TimeSpan.FromDays(repite * 60);
                                            break;
                                    }
                                    // SimpleTrigger's arguments are name, group, job name, job
                                    // group, UTC start, optional UTC end, repeat count and
                                    // interval. A count of -1 repeats indefinitely, so only
                                    // EndTime limits the firings.
                                    Trigger triggerDiversos = new SimpleTrigger("trigger" + _strIdBaseDatos, "group1", "job" + _strIdBaseDatos, "group" + _strIdBaseDatos, runDate.ToUniversalTime(), EndTime, -1, ts);
                                    // A fresh map is built on every tick. It is only stored with
                                    // Quartz when the job is new or its settings changed.
                                    triggerDiversos.JobDataMap = new JobDataMap();
                                    // These seven entries are the ones read back by the comparison
                                    // above on later ticks, so their keys and text formats must
                                    // stay in step with it.
                                    triggerDiversos.JobDataMap.Put("DiversosRespaldoSucedeHora", suceedHoraHora);
                                    triggerDiversos.JobDataMap.Put("DiversosRespaldoFechaInicio", respaldarAPartirde);
                                    triggerDiversos.JobDataMap.Put("DiversosRespaldoFechaFin", respaldarTerminar);
                                    triggerDiversos.JobDataMap.Put("DiversosRespaldoSucede", suceede.ToString());
                                    triggerDiversos.JobDataMap.Put("DiversosRespaldoRepite", repite.ToString());
                                    triggerDiversos.JobDataMap.Put("DiversosRespaldoAgregarArchivos", agregarArchivos);
                                    triggerDiversos.JobDataMap.Put("UsarNombreBaseDatosRespaldo", usarNombreBaseDatosRespaldo.ToString().ToLower());


                                    ServiciosBitacora.Agregar(archivo, string.Format("{0}: {1} {2}", _strBaseDatos, "strFrecuenciaDiariaHora", suceedHoraHora));

                                    // The connection and folder values travel in the trigger's
                                    // data map. At run time, Quartz merges that map with the job's
                                    // map for GenerarRespaldoJob.
                                    triggerDiversos.JobDataMap.Put("cadena de conexión", _strConn.Trim());
                                    triggerDiversos.JobDataMap.Put("ruta física", carpetaRaizFisica.Trim());
                                    triggerDiversos.JobDataMap.Put("ruta lógica", carpetaRaizLogica.Trim());
                                    triggerDiversos.JobDataMap.Put("ruta respaldo", carpetaRespaldo.Trim());
                                    // When rutaBase is empty this stores an empty string, not the
                                    // fallback directory that RutaBaseSA received.
                                    triggerDiversos.JobDataMap.Put("ruta base sa", _strRutaBase.Trim());

                                    // The existence and same-settings entries are only written
                                    // into this local trigger. When the settings are unchanged,
                                    // the trigger is not stored, so those entries go nowhere.
                                    if (existeCorreoJob)
                                    {
                                        triggerDiversos.JobDataMap.Put("existe ", "si");
                                        if (bMismaConfiguracioncorreosJob)
                                        {
                                            triggerDiversos.JobDataMap.Put("misma configuracion", "si");
                                        }
                                        else
                                        {
                                            triggerDiversos.JobDataMap.Put("misma configuracion", "no");
                                            // RescheduleJob replaces the stored trigger with the
                                            // new one. The new start time and interval come from
                                            // the current settings, and the JobDetail is kept.
                                            _sched.RescheduleJob("trigger" + _strIdBaseDatos, "group1", triggerDiversos);
                                        }

                                    }
                                    else
                                    {
                                        triggerDiversos.JobDataMap.Put("existe ", "no");
                                        // The first registration stores the job and its trigger
                                        // together. If the start time is already past, Quartz
                                        // applies the trigger's misfire handling.
                                        _sched.ScheduleJob(jobCorreos, triggerDiversos);
                                    }

                                    ServiciosBitacora.Agregar(archivo, string.Format("{0}: {1} {2}", _strBaseDatos, "bExisteJob", existeCorreoJob ? "Si" : "No"));

                                }

                            }


                        }
                        catch (Exception errorProgramarRespaldos)
                        {
                        }


                        // This log line and the kardex call run for every node, even one skipped
                        // for missing fields or one whose scheduling failed.
                        ServiciosBitacora.Agregar(archivo, string.Format("{0}: {1}", _strBaseDatos, "Inicia Regeneracion de kardex..."));

                        try
                        {
                            // RegeneraKardex reads _strConn to find the service URL and passes
                            // _factoryConfigPath on. Its errors are swallowed inside the method,
                            // so the catch here rarely fires.
                            RegeneraKardex(_factoryConfigPath);
                        }
                        catch (Exception ex)
                        {
                            ServiciosBitacora.Agregar(archivo, string.Format("{0}: {1} - {2}", _strBaseDatos, "Error Regeneracion de kardex", ex.Message),true);
                        }


                    }

                }
                catch (Exception)
                {

                }
            }
        }



        /// <summary>
        /// Registers a daily ActualizacionCatalogosJob for each database that has backup-system
        /// configuration rows. The job runs at the configured hour and carries the remote URL, the
        /// database names and the connection string. It uses only local variables for node data, so
        /// the instance fields are left untouched.
        /// </summary>
        public void ProgramarSistemaEmergente(IScheduler sched)
        {

            try
            {
                // An exception anywhere outside the per-node configuration query, such as a
                // missing Config folder or a bad XML file, goes to the final catch. That ends the
                // method for all remaining files without logging.
                IList<string> archivos = obtenerArchivosBaseDatosCreadas();
                int numArchivos = archivos.Count;
                string strUsuario;
                string strContrasena;
                string strServidor;
                string strBaseDatos;
                string strRutaBase;
                foreach (string archivo in archivos)
                {
                    // Each file is loaded and queried with the same XPath as the other loops, so
                    // the nodes are seen in the same order.
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.Load(archivo);

                    XmlNodeList nodes = xmlDoc.SelectNodes("//BdGrupo/BaseDatos/BdNueva");
                    IApplicationContext ctx = ContextRegistry.GetContext();
                    IServiciosBaseDatos servicios = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

                    foreach (XmlNode node in nodes)
                    {
                        // Missing elements become empty strings, and the required-field check
                        // below then skips the node.
                        strUsuario = node.SelectSingleNode("login") != null ? node.SelectSingleNode("login").InnerText : string.Empty;
                        strContrasena = node.SelectSingleNode("password") != null ? node.SelectSingleNode("password").InnerText : string.Empty;
                        strServidor = node.SelectSingleNode("servidor") != null ? node.SelectSingleNode("servidor").InnerText : string.Empty;
                        strBaseDatos = node.SelectSingleNode("nombre") != null ? node.SelectSingleNode("nombre").InnerText : string.Empty;
                        strRutaBase = node.SelectSingleNode("rutaBase") != null ? node.SelectSingleNode("rutaBase").InnerText : string.Empty;

                        if (!string.IsNullOrEmpty(strUsuario) &&
                            !string.IsNullOrEmpty(strServidor) &&
                            !string.IsNullOrEmpty(strBaseDatos))
                        {
                            BaseDatos baseDatos = new BaseDatos
                            {
                                Login = EncryptionHelper.Base64Decode(strUsuario),
                                Password = EncryptionHelper.Base64Decode(strContrasena),
                                Servidor = strServidor,
                                NombreBaseDatos = strBaseDatos,
                                RutaBaseSA = strRutaBase == string.Empty ? ObtenerDirectorioBase() : strRutaBase
                            };

                            // A failing query is taken to mean the database has no backup-system
                            // configuration, and continue moves on to the next node without
                            // touching the scheduler.
                            DataTable dt = null;
                            try
                            {
                                dt = servicios.ObtenerConfiguracionSistemaRespaldo(baseDatos);
                            }
                            catch (Exception excDt)
                            {
                                // Al parecer no existe la tabla que contiene dicha información o no es un sistema respaldo
                                continue;
                            }
                            // Built before the row check, so a database with an empty
                            // configuration table still costs a connection build and an id query.
                            string connResp = servicios.CrearCadenaConexion(baseDatos);
                            string idResp = servicios.ObtenerBaseDatosId(connResp);

                            // Only databases with at least one configuration row get a catalog
                            // job. The first row supplies every value.
                            if (dt.Rows.Count > 0)
                            {
                                // Read by column name, so the query must return columns with
                                // exactly these names. A null value turns into an empty string.
                                string horaActualizarCatalogos = dt.Rows[0]["horaActualizarCatalogos"].ToString();
                                string urlres = dt.Rows[0]["urlServidor"].ToString();
                                string currentdatabaseres = dt.Rows[0]["currentDataBase"].ToString();
                                string NOMBRESUCURSAL = dt.Rows[0]["nombreSucursal"].ToString();




                                // The node must have a factoryConfigPath element. Without it,
                                // InnerText is read from null, and the exception ends the whole
                                // method through the outer catch.
                                string currentdatabaseorigen = node.SelectSingleNode("factoryConfigPath").InnerText;

                                int horaCompensada = 0;
                                int minutoCompensada = 0;
                                int segundoCompensada = 0;

                                // The hour must be in H:M:S form. For example, "22:15:00" gives
                                // 22, 15 and 0. Fewer parts throw and end the method through the
                                // outer catch.
                                horaCompensada = int.Parse(horaActualizarCatalogos.Split(':')[0]);
                                minutoCompensada = int.Parse(horaActualizarCatalogos.Split(':')[1]);
                                segundoCompensada = int.Parse(horaActualizarCatalogos.Split(':')[2]);


                                // Today's date at the configured hour, in local time. By the time
                                // of a later tick that moment is usually already past.
                                DateTime runDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, horaCompensada, minutoCompensada, segundoCompensada);
                                JobDetail jobCorreos;
                                bool existeCorreoJob = false;
                                bool bMismaConfiguracioncorreosJob = false;

                                // Job names use the prefix jobActualizaCatalogos and the same
                                // per-database group as the backup job. The two jobs share a group
                                // but have different names.
                                if (sched.GetJobDetail("jobActualizaCatalogos" + idResp, "group" + idResp) != null)
                                {



                                    jobCorreos = sched.GetJobDetail("jobActualizaCatalogos" + idResp, "group" + idResp);

                                    Trigger tr = sched.GetTrigger("triggerActualizaCatalogos" + idResp, "group1");

                                    JobDataMap j = tr.JobDataMap;

                                    // The stored hour is the only value compared here. The other
                                    // entries in the trigger are rebuilt on every tick anyway.
                                    string dba = j.GetString("DiversosRespaldoSucedeHorares");


                                    if (dba.Equals(horaActualizarCatalogos))
                                    {
                                        bMismaConfiguracioncorreosJob = true;
                                    }
                                    else
                                    {
                                        bMismaConfiguracioncorreosJob = false;
                                    }

                                    existeCorreoJob = true;
                                }
                                else
                                {
                                    bMismaConfiguracioncorreosJob = false;
                                    existeCorreoJob = false;
                                    // Only built when no job exists. Quartz creates an
                                    // ActualizacionCatalogosJob each time the trigger fires.
                                    jobCorreos = new JobDetail("jobActualizaCatalogos" + idResp, "group" + idResp, typeof(ActualizacionCatalogosJob));
                                }

                                // Repeats every day with no repeat limit, starting today at the
                                // configured hour and ending at a fixed date.
                                Trigger triggerDiversos = new SimpleTrigger("triggerActualizaCatalogos" + idResp, "group1", "jobActualizaCatalogos" + idResp, "group" + idResp, runDate.ToUniversalTime(), new DateTime(2030, 12, 31), -1, TimeSpan.FromDays(1));
                                triggerDiversos.JobDataMap = new JobDataMap();
                                triggerDiversos.JobDataMap.Put("DiversosRespaldoSucedeHorares", horaActualizarCatalogos);


                                triggerDiversos.JobDataMap.Put("urlres", urlres);
                                triggerDiversos.JobDataMap.Put("currentdatabaseres", currentdatabaseres);
                                triggerDiversos.JobDataMap.Put("NOMBRESUCURSAL", NOMBRESUCURSAL);
                                triggerDiversos.JobDataMap.Put("currentdatabaseorigen", currentdatabaseorigen);
                                // The job receives the connection string and base path through the
                                // trigger's map, not through shared fields.
                                triggerDiversos.JobDataMap.Put("cadenadeconexiónres", connResp.Trim());
                                triggerDiversos.JobDataMap.Put("rutabaseres", strRutaBase.Trim());

                                if (existeCorreoJob)
                                {
                                    triggerDiversos.JobDataMap.Put("existeres", "si");
                                    if (bMismaConfiguracioncorreosJob)
                                    {
                                        triggerDiversos.JobDataMap.Put("mismaconfiguracionres", "si");
                                    }
                                    else
                                    {
                                        triggerDiversos.JobDataMap.Put("mismaconfiguracionres", "no");
                                    }
                                    // Unlike the backup job, an existing catalog job is
                                    // rescheduled on every tick, whether or not the hour changed.
                                    // Each replacement starts from today at the configured hour.
                                    sched.RescheduleJob("triggerActualizaCatalogos" + idResp, "group1", triggerDiversos);
                                }
                                else
                                {
                                    triggerDiversos.JobDataMap.Put("existeres", "no");
                                    // First registration of this database's catalog job together
                                    // with its daily trigger.
                                    sched.ScheduleJob(jobCorreos, triggerDiversos);
                                }
                            }
                        }

                    }


                }
            }
            catch (Exception exc)
            {

            }
        }

        /// <summary>
        /// Reads the Windows-service route from the kardex configuration table, using the current
        /// _strConn. When one is set, it calls RegeneraKardexAutomatico on that SOAP endpoint,
        /// passing baseDatos and idEmpresa, which defaults to 1. Every error, including a missing
        /// table or an unreachable endpoint, is swallowed.
        /// </summary>
        private void RegeneraKardex(string baseDatos, int idEmpresa=1)
        {
            try
            {
                IApplicationContext ctx = ContextRegistry.GetContext();
                IServiciosBaseDatos servicios = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
                string WS_RP = "";
                // top 1 with a non-null filter, so only the first configured route is used, even
                // when several rows have one.
                string strSQL = "select top 1  rutaServicioWindows from tblConfiguracionRegeneraciondeKardexProgramada where rutaServicioWindows is not null";
                DataTable DT = servicios.ObtenerDataTable(_strConn, strSQL);
                if (DT != null)
                {
                    if (DT.Rows.Count > 0)
                    {
                        WS_RP = DT.Rows[0][0].ToString();
                    }
                }
                // An empty route means nothing is configured, and no remote call is made.
                if (WS_RP != null)
                {
                    if (WS_RP != "")
                    {
                        // The binding uses no message or transport security, so the configured
                        // route must be a plain http address. It has the one-hour default timeouts
                        // from obtenerBasicHttpBinding.
                        BasicHttpBinding bindingWCF = this.obtenerBasicHttpBinding("TimbradoHttpEndpoint", BasicHttpSecurityMode.None);
                        VelleLio.Services.WS_RP.DocumentoSoapClient servicioWCF = new VelleLio.Services.WS_RP.DocumentoSoapClient(bindingWCF, new EndpointAddress(WS_RP));
                        // The call blocks the timer thread until the remote service replies or the
                        // one-hour send timeout expires.
                        servicioWCF.RegeneraKardexAutomatico(baseDatos, idEmpresa);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Calls the remote AplicaciondeCostoPromedioGlobal once for each company whose configured
        /// hour has passed today and whose stored applied date is not today's. Company ids, hours
        /// and applied dates come from the global configuration table through _strConn. The
        /// incoming idEmpresa is overwritten for each company, and all errors are swallowed.
        /// </summary>
        private void AplicaciondeCostoPromedioGlobal(string baseDatos, int idEmpresa)
        {
            try
            {
                IApplicationContext ctx = ContextRegistry.GetContext();
                IServiciosBaseDatos servicios = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
                string WS_RP = "";
                // The same route query as RegeneraKardex. Both methods call the service at the
                // address stored in this one table.
                string strSQL = "select top 1  rutaServicioWindows from tblConfiguracionRegeneraciondeKardexProgramada where rutaServicioWindows is not null";
                DataTable DT = servicios.ObtenerDataTable(_strConn, strSQL);
                if (DT != null)
                {
                    if (DT.Rows.Count > 0)
                    {
                        WS_RP = DT.Rows[0][0].ToString();
                    }
                }
                string strHora = "";
                List<string> strHoras = new System.Collections.Generic.List<string>();
                List<string> strIdEmpresas = new System.Collections.Generic.List<string>();
                // Rows are ordered by idEmpresa, so position i in the hour list and in the
                // applied-date list refer to the same company when both lists cover the same
                // companies.
                string strSQLHora = "select idEmpresa,  valor from tblConfiguracionGlobal where campo = 'InventarioHoradeAplicacionCostoPromedioGlobal' and " +
                    "valor is not null order by idEmpresa ";
                // A company without an hour row is not visited by the loop below, whatever its
                // applied date is.
                DT = servicios.ObtenerDataTable(_strConn, strSQLHora);
                if (DT != null)
                {
                    if (DT.Rows.Count > 0)
                    {
                        foreach (DataRow r in DT.Rows)
                        {
                            strHora = r[1].ToString();
                            strIdEmpresas.Add(r[0].ToString());
                            strHoras.Add(r[1].ToString());
                        }
                    }
                }
                string strYaSeaplicoHoy = "";
                List<string> YaSeaplicoHoys = new System.Collections.Generic.List<string>();
                List<string> YaSeaplicoIdEmpresas = new System.Collections.Generic.List<string>();
                // The applied-date value is compared with today's date as dd/MM/yyyy text. This
                // method reads that value but does not write it.
                string strSQLYaSeaplicoHoy = "select idEmpresa, valor from tblConfiguracionGlobal where campo = 'InventarioYaSeAplicoHoyCostoPromedioGlobal' and " +
                    "valor is not null  order by idEmpresa  ";
                DT = servicios.ObtenerDataTable(_strConn, strSQLYaSeaplicoHoy);
                if (DT != null)
                {
                    if (DT.Rows.Count > 0)
                    {
                        foreach (DataRow r in DT.Rows)
                        {
                            strYaSeaplicoHoy = r[1].ToString();
                            YaSeaplicoIdEmpresas.Add(r[0].ToString());
                            YaSeaplicoHoys.Add(r[1].ToString());
                        }
                    }
                }
                if (WS_RP != null)
                {
                    if (WS_RP != "")
                    {
                        // One iteration per company with a configured hour, in idEmpresa order.
                        for (int i = 0; i < strHoras.Count; i++)
                        {
                            if (WS_RP != null)
                            {
                                if (WS_RP != "")
                                {
                                    strHora = strHoras[i].ToString();
                                    if (strHora != null)
                                    {
                                        if (strHora != "")
                                        {
                                            // Joins today's dd/MM/yyyy date with the stored hour
                                            // and parses the result with the current culture. For
                                            // example, a stored "18:00" makes the call eligible
                                            // from 18:00 onward. A parse failure ends the whole
                                            // method through its catch.
                                            DateTime Horario = System.Convert.ToDateTime(DateTime.Now.ToString("dd/MM/yyyy") + " " + strHora);
                                            // Before the hour nothing happens. From the hour on,
                                            // the call is repeated on every pass until the stored
                                            // date reads today.
                                            if (DateTime.Now >= Horario)
                                            {
                                                // The applied date is taken by position only when
                                                // both lists are the same length. Otherwise
                                                // strYaSeaplicoHoy keeps the last value read, which
                                                // is the one for the company with the highest id.
                                                if (strHoras.Count == YaSeaplicoHoys.Count)
                                                {
                                                    strYaSeaplicoHoy = YaSeaplicoHoys[i].ToString();
                                                }
                                                // With no applied-date rows the value stays empty.
                                                // It then never equals today's date, so the call is
                                                // made on every pass after the hour.
                                                if (strYaSeaplicoHoy != DateTime.Now.ToString("dd/MM/yyyy"))
                                                {
                                                    // A new binding and client are created for each
                                                    // company call, with the one-hour default timeouts.
                                                    BasicHttpBinding bindingWCF = this.obtenerBasicHttpBinding("TimbradoHttpEndpoint", BasicHttpSecurityMode.None);
                                                    VelleLio.Services.WS_RP.DocumentoSoapClient servicioWCF = new VelleLio.Services.WS_RP.DocumentoSoapClient(bindingWCF, new EndpointAddress(WS_RP));
                                                    // The company id comes from the same row position as
                                                    // the hour, so it belongs to the company whose hour
                                                    // just passed.
                                                    idEmpresa = int.Parse(strIdEmpresas[i].ToString());
                                                    servicioWCF.AplicaciondeCostoPromedioGlobal(baseDatos, idEmpresa);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch { }
        }


        /// <summary>
        /// Returns the payments still lacking a payment complement within a date range. The rows
        /// come from the CXC payment movements and, when the corte-caja flag is set, also from four
        /// cash-cut sources. Each query's rows are grouped into FacturaPagoParcialGlobal objects
        /// with one detail per row. Groups with no amount are dropped, and the rest are sorted by
        /// client name.
        /// </summary>
        public IList<FacturaPagoParcialGlobal> ObtenerPagosParcialidadesGlobal(int idempresa, int idSucursal, string fechaInicio, string fechaFin, string filtros, string cadenaConexion, bool tomarPagosDeCorteCajaGeneral, string cuentasCXC)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servicios = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            // Groups from all the queries are appended to this one list, in query order, before
            // the final filter and sort.
            IList<FacturaPagoParcialGlobal> pagos = new List<FacturaPagoParcialGlobal>();

            string query = "";
            bool tomarPagosDeCorteCaja = tomarPagosDeCorteCajaGeneral;

            // cuentasCXC is placed verbatim inside an SQL IN list, so it must already be a
            // comma-separated list of valid literals. Only the payment-movement query uses this
            // filter.
            if (!string.IsNullOrEmpty(cuentasCXC))
            {
                query = " and cuenta.clave in(" + cuentasCXC + ")";
            }

            string sucursalEmpresa = "";
            string busquedaSucursal = "";
            // Despite the variable names, busquedaSucursal holds the company filter and
            // sucursalEmpresa the branch filter. Both are appended side by side, so their order
            // does not matter. A value of zero or less means no filter.
            if (idempresa > 0)
            {
                busquedaSucursal = " and mov.idEmpresa = " + idempresa;
            }

            if (idSucursal > 0)
            {
                sucursalEmpresa = " and mov.idSucursal = " + idSucursal;
            }

            // Keeps payments whose method generates complements, with fixed document, concept and
            // type clave values, an uncomplemented CXC detail, a non-cancelled document and
            // tipoFormaPago 2. Dates are compared as yyyyMMdd text, with both ends inclusive. A
            // payment is also kept only while the non-cancelled complements for its UUID add up to
            // less than the document total.
            string pagosSql = string.Format(@"
                              select 
                                  mov.idempresa,
                                  suc.id,
                                  suc.clave,
                                  suc.nombre,
                                  fp.clave,
                                  (select top 1 p.idMetodoPago from tblDocumentosVentasEmitidosPagos p where p.idDocumentoVentaEmitido = doc.id),
                                  (select top 1 p.idCondicion from tblDocumentosVentasEmitidosPagos p where p.idDocumentoVentaEmitido = doc.id),
                                  mov.fecha,
                                  mov.abonado,
                                  isnull(mov.idMoneda,0),
                                  isnull(mov.tipoCambio,0),
                                  det.abono,--11
                                  doc.id,--12
                                  isnull(doc.idVendedor,0),
                                  isnull(doc.idCobrador,0),
                                  isnull(doc.idMoneda,0),--15
                                  isnull(doc.tipoCambio,0),
                                  doc.idDocumentoVenta,--17
                                  doc.serie,
                                  doc.folio,
                                  doc.uuid,
                                  (select top 1 ms.clave from tblMonedasSAT ms inner join tblMonedas m on m.idMonedaSAT = ms.id where m.id = doc.idMoneda),
                                  cli.id,
                                  cli.clave,
                                  cli.nombre,--24
                                  mov.folio,
                                  isnull(doc.idCuentaVenta,0),
                                  isnull(mov.observaciones,''),--27
                                  det.idSucursal, --28
                                  det.idMovimientoCXCDetalle,--29
                                  isnull(det.saldoAntesAbono,0)--30 the document's balance before this payment, as the web's own list reads it
                                  from tblMovimientosPagos mov with(nolock)
                                  inner join tblMovimientosPagosDetalle det with(nolock) on det.idMovimientoPago = mov.id
                                  inner join tblConceptosCargosAbonosCuentasPorCobrar concepto with(nolock) on concepto.id = mov.idConcepto
                                  inner join tblTiposConceptosCargosAbonosCuentasPorCobrar tipo with(nolock) on tipo.id = concepto.idTipo
                                  inner join tblMetodosPagosIngresos mpi with(nolock) on mpi.id = mov.idmetodo 
                                  inner join tblDocumentosVentasEmitidos doc with(nolock) on doc.id = det.idVenta
                                  inner join tblSucursales suc with(nolock) on suc.id = mov.idsucursal
                                  inner join tblMovimientosCXCDetalle cxc with(nolock) on cxc.id = det.idMovimientoCXCDetalle
                                  inner join tblCuentasDeCuentasPorCobrar cuenta with(nolock) on cuenta.id = cxc.idcxc
                                  inner join tblc_FormaPago fp with(nolock) on fp.id = mpi.idTipoSAT
                                  inner join tblClientes cli with(nolock) on cli.id = mov.idCliente
                                  inner join tblTiposComprobantesVentas tcv with(nolock) on tcv.id = doc.idDocumentoVenta
                                  inner join tblTiposDocumentos tdv with(nolock) on tdv.id = tcv.idComprobanteTipo
                                  where isnull(mpi.noGeneraComplemento,0) = 0 and tdv.clave in(30) and concepto.clave > 100 and tipo.clave != 140 and isnull(cxc.complementoPago,0) = 0 and doc.fechaCancelacion is null and isnull(doc.tipoFormaPago,0) = 2
                                  {0} {1} and (CONVERT(varchar,mov.fecha, 112) between '{2}' and '{3}') {4} {5}

                                    and (select isnull(sum(d.ImpPagado),0)
								                                                                   from 
								                                                                   tblDocumentosVentasEmitidosComplementosPagosDetalle d with(nolock) 
								                                                                   inner join tblDocumentosVentasEmitidos doc2 with(nolock) 
								                                                                   on doc2.idComplementoPago = d.idComplementoPago 
								                                                                   where doc2.fechaCancelacion is null and d.Uuid = doc.uuid ) < doc.totalComprobante


                            order by mov.folio asc "
            , busquedaSucursal, sucursalEmpresa, fechaInicio, fechaFin, query, filtros);

            // A null table skips the grouping below, and the corte-caja queries can still add
            // groups.
            DataTable data = servicios.ObtenerDataTable(cadenaConexion, pagosSql);

            if (data != null)
            {
                // The query is ordered by payment folio, so all rows of one payment are next to
                // each other. A new group starts whenever column 25 changes. For example, folios
                // 7, 7, 8 give two groups, the first with two details.
                string idUltimoPago = "";
                foreach (DataRow d in data.Rows)
                {
                    // Column 25 is the payment folio. It is compared as text with the previous
                    // row's folio.
                    string dIdPago = d[25].ToString();
                    if (dIdPago != idUltimoPago)
                    {
                        // The group header comes from the first row of the payment. ImporteAbonado
                        // starts at zero and sums the detail amounts, so the movement's own total
                        // in column 8 is not used.
                        FacturaPagoParcialGlobal facturaPago = new FacturaPagoParcialGlobal
                        {
                            IdEmpresa = (int)d[0],
                            IdSucursal = (int)d[1],
                            FormaPago = d[4].ToString(),
                            IdMetodo = (int)d[5],
                            IdCondicion = (int)d[6],
                            FechaAbono = (DateTime)d[7],
                            ImporteAbonado = 0,
                            IdMonedaPago = (int)d[9],
                            TipoCambioPago = (decimal)d[10],
                            IdCliente = (int)d[22],
                            NombreCliente = d[24].ToString(),
                            Observaciones = d[27].ToString()
                        };

                        // Every group starts with exactly one detail, taken from the same row as
                        // its header.
                        facturaPago.Detalle = new List<FacturaPagoParcialGlobalDetalle>();
                        facturaPago.Detalle.Add(new FacturaPagoParcialGlobalDetalle
                        {
                            Abonado = (decimal)d[11],
                            IdSucursal = (int)d[28],
                            IdMovimientoCxcDetalle = d[29].ToString(),
                            IdCliente = (int)d[22],
                            ClaveCliente = (int)d[23],
                            NombreClinte = d[24].ToString(),
                            IdCuentaVenta = (int)d[26],
                            IdCobrador = (int)d[14],
                            IdMoneda = (int)d[15],
                            IdVendedor = (int)d[13],
                            IdVenta = (long)d[12],
                            MonedaSATFactura = d[21].ToString(),
                            IdDocumentoVenta = (int)d[17],
                            Serie = d[18] == DBNull.Value ? null : d[18].ToString(),
                            Folio = (long)d[19],
                            TipoCambioFactura = (decimal)d[16],
                            Uuid = d[20].ToString(),
                            EsPPD = true, // the query keeps only documents paid in instalments (tipoFormaPago 2, PPD)
                            SaldoAnterior = (decimal)d[30]
                        });

                        // Adds this row's det.abono (column 11). For example, abonos of 100 and 50
                        // under one folio give an ImporteAbonado of 150.
                        facturaPago.ImporteAbonado += (decimal)d[11];


                        pagos.Add(facturaPago);
                    }
                    else
                    {
                        //Agregar la relacion con el pago.
                        pagos[pagos.Count - 1].Detalle.Add(new FacturaPagoParcialGlobalDetalle
                        {
                            Abonado = (decimal)d[11],
                            IdSucursal = (int)d[28],
                            IdMovimientoCxcDetalle = d[29].ToString(),
                            IdCliente = (int)d[22],
                            ClaveCliente = (int)d[23],
                            NombreClinte = d[24].ToString(),
                            IdCuentaVenta = (int)d[26],
                            IdCobrador = (int)d[14],
                            IdMoneda = (int)d[15],
                            IdVendedor = (int)d[13],
                            IdVenta = (long)d[12],
                            MonedaSATFactura = d[21].ToString(),
                            IdDocumentoVenta = (int)d[17],
                            Serie = d[18] == DBNull.Value ? null : d[18].ToString(),
                            Folio = (long)d[19],
                            TipoCambioFactura = (decimal)d[16],
                            Uuid = d[20].ToString(),
                            EsPPD = true, // the query keeps only documents paid in instalments (tipoFormaPago 2, PPD)
                            SaldoAnterior = (decimal)d[30]
                        });

                        // Each further row of the same folio adds its amount to the group created
                        // last, that is, the current payment.
                        pagos[pagos.Count - 1].ImporteAbonado += (decimal)d[11];
                    }

                    // Updated after each row so the next row's folio is compared with this one.
                    idUltimoPago = dIdPago;
                }
            }


        

            #region Cheques CorteCaja
            // These stay empty when the corte-caja flag is off. The four blocks below then skip
            // their queries, and only the payment-movement groups are returned.
            string strSql = "";
            string Depositosql = "";
            string depositosql = "";
            string tarjetasql = "";
            if (tomarPagosDeCorteCaja)
            {
                // Cheques from cash cuts. Each row returns a fixed form-of-payment code, currency
                // and rate set to 0, and "Cheque " plus the cheque number as observations. Column
                // 25 and column 29 are both the cheque id, so rows are grouped per cheque. The
                // document is matched by series, voucher type and folio.
                strSql =
                    string.Format(@"
                              select
                                  mov.idempresa,
                                  suc.id,
                                  suc.clave,
                                  suc.nombre,
                                  '02',
                                  (select top 1 p.idMetodoPago from tblDocumentosVentasEmitidosPagos p where p.idDocumentoVentaEmitido = doc.id),
                                  (select top 1 p.idCondicion from tblDocumentosVentasEmitidosPagos p where p.idDocumentoVentaEmitido = doc.id),
                                  mov.fecha,
                                  cheque.importe,
                                  0,
                                  0.00,
                                  cheque.importe,--11
                                  doc.id,--12
                                  isnull(doc.idVendedor,0),
                                  isnull(doc.idCobrador,0),
                                  isnull(doc.idMoneda,0),--15
                                  isnull(doc.tipoCambio,0),
                                  doc.idDocumentoVenta,--17
                                  doc.serie,
                                  doc.folio,
                                  doc.uuid,
                                  (select top 1 ms.clave from tblMonedasSAT ms inner join tblMonedas m on m.idMonedaSAT = ms.id where m.id = doc.idMoneda),
                                  cli.id,
                                  cli.clave,
                                  cli.nombre,--24
                                  cheque.id,
                                  isnull(doc.idCuentaVenta,0),
                                  'Cheque ' + cheque.numeroCheque,--27
                                  mov.idSucursal, --28
                                  cheque.id--29
                                      from tblChequesCajaGeneral cheque with(nolock)
                                      inner join tblCortesCajaGeneral mov with(nolock) on mov.id = cheque.idCorteCaja
                                      inner join tblSucursales suc with(nolock) on suc.id = mov.idSucursal
			                        inner join tblDocumentosVentasEmitidos doc on doc.idSerie = cheque.idSerie and cheque.idTipoComprobante = doc.idDocumentoVenta and cheque.folio = doc.folio 
			                        inner join tblClientes cli on cli.id = doc.idCliente
                                      inner join tblMonedas mon with(nolock) on mon.id = doc.idMoneda
                                      inner join tblMonedasSAT monsat with(nolock) on monsat.id = mon.idMonedaSAT
                                      where convert(varchar, mov.fecha,112) between '{2}' and '{3}' and doc.tipoFormaPago = 2
			                        and doc.fechaCancelacion is null and isnull(cheque.tieneComplemento,0) = 0 {0} {1}"
                    , busquedaSucursal, sucursalEmpresa, fechaInicio, fechaFin);


                // Cash amounts from cash cuts, shaped like the cheque query. Each row is
                // identified by the cash record id and carries a fixed "Efectivo" observation and
                // its own form code.
                Depositosql = string.Format(@"
                              select
                                  mov.idempresa,
                                  suc.id,
                                  suc.clave,
                                  suc.nombre,
                                  '01',
                                  (select top 1 p.idMetodoPago from tblDocumentosVentasEmitidosPagos p where p.idDocumentoVentaEmitido = doc.id),
                                  (select top 1 p.idCondicion from tblDocumentosVentasEmitidosPagos p where p.idDocumentoVentaEmitido = doc.id),
                                  mov.fecha,
                                  efectivo.importe,
                                  0,
                                  0.00,
                                  efectivo.importe,--11
                                  doc.id,--12
                                  isnull(doc.idVendedor,0),
                                  isnull(doc.idCobrador,0),
                                  isnull(doc.idMoneda,0),--15
                                  isnull(doc.tipoCambio,0),
                                  doc.idDocumentoVenta,--17
                                  doc.serie,
                                  doc.folio,
                                  doc.uuid,
                                  (select top 1 ms.clave from tblMonedasSAT ms inner join tblMonedas m on m.idMonedaSAT = ms.id where m.id = doc.idMoneda),
                                  cli.id,
                                  cli.clave,
                                  cli.nombre,--24
                                  efectivo.id,
                                  isnull(doc.idCuentaVenta,0),
                                  'Efectivo ',--27
                                  mov.idSucursal, --28
                                  efectivo.id--29
                              from tblCorteCajaEfectivoPPD efectivo with(nolock)
                              inner join tblCortesCajaGeneral mov with(nolock) on mov.id = efectivo.idCorteCaja
                              inner join tblSucursales suc with(nolock) on suc.id = mov.idSucursal
			                 inner join tblDocumentosVentasEmitidos doc on doc.idSerie = efectivo.idSerie and efectivo.idTipoComprobante = doc.idDocumentoVenta and efectivo.folio = doc.folio 
			                 inner join tblClientes cli on cli.id = doc.idCliente
                              inner join tblMonedas mon with(nolock) on mon.id = doc.idMoneda
                              inner join tblMonedasSAT monsat with(nolock) on monsat.id = mon.idMonedaSAT
                              where convert(varchar, mov.fecha,112) between '{2}' and '{3}' and doc.tipoFormaPago = 2
			                and doc.fechaCancelacion is null and isnull(efectivo.tieneComplemento,0) = 0 {0} {1}"
                , busquedaSucursal, sucursalEmpresa, fechaInicio, fechaFin);


                // Deposit slips from cash cuts. The form of payment is looked up through the
                // slip's income payment method, and each row is identified by the slip id.
                depositosql = string.Format(@"
                              

                              select
                                  mov.idempresa,
                                  suc.id,
                                  suc.clave,
                                  suc.nombre,
                                  (select sat.clave from tblMetodosPagosIngresos mpi inner join tblc_FormaPago sat on sat.id = mpi.idTipoSAT where mpi.id = deposito.idMetodoPagoIngreso),
                                  (select top 1 p.idMetodoPago from tblDocumentosVentasEmitidosPagos p where p.idDocumentoVentaEmitido = doc.id),
                                  (select top 1 p.idCondicion from tblDocumentosVentasEmitidosPagos p where p.idDocumentoVentaEmitido = doc.id),
                                  mov.fecha,
                                  deposito.importe,
                                  0,
                                  0.00,
                                  deposito.importe,--11
                                  doc.id,--12
                                  isnull(doc.idVendedor,0),
                                  isnull(doc.idCobrador,0),
                                  isnull(doc.idMoneda,0),--15
                                  isnull(doc.tipoCambio,0),
                                  doc.idDocumentoVenta,--17
                                  doc.serie,
                                  doc.folio,
                                  doc.uuid,
                                  (select top 1 ms.clave from tblMonedasSAT ms inner join tblMonedas m on m.idMonedaSAT = ms.id where m.id = doc.idMoneda),
                                  cli.id,
                                  cli.clave,
                                  cli.nombre,--24
                                  deposito.id,
                                  isnull(doc.idCuentaVenta,0),
                                  'Depósito ',--27
                                  mov.idSucursal, --28
                                  deposito.id--29
                                from tblFichasDepositoCajaGeneral deposito with(nolock)
                                inner join tblCortesCajaGeneral mov with(nolock) on mov.id = deposito.idCorteCaja
                                inner join tblSucursales suc with(nolock) on suc.id = mov.idSucursal
			                  inner join tblDocumentosVentasEmitidos doc on doc.idSerie = deposito.idSerie and deposito.idTipoComprobante = doc.idDocumentoVenta and deposito.folio = doc.folio 
			                  inner join tblClientes cli on cli.id = doc.idCliente
                                inner join tblMonedas mon with(nolock) on mon.id = doc.idMoneda
                                inner join tblMonedasSAT monsat with(nolock) on monsat.id = mon.idMonedaSAT
                                where convert(varchar, mov.fecha,112) between '{2}' and '{3}' and doc.tipoFormaPago = 2
			                  and doc.fechaCancelacion is null and isnull(deposito.tieneComplemento,0) = 0  {0} {1}"
                , busquedaSucursal, sucursalEmpresa, fechaInicio, fechaFin);


                // Terminal (card) movements from cash cuts. The form of payment is looked up
                // through the movement's payment method, and each row is identified by the
                // movement id.
                tarjetasql = string.Format(@"
                                select
                                  mov.idempresa,
                                  suc.id,
                                  suc.clave,
                                  suc.nombre,
                                  (select sat.clave from tblMetodosPagosIngresos mpi inner join tblc_FormaPago sat on sat.id = mpi.idTipoSAT where mpi.id = deposito.idMetodoPago),
                                  (select top 1 p.idMetodoPago from tblDocumentosVentasEmitidosPagos p where p.idDocumentoVentaEmitido = doc.id),
                                  (select top 1 p.idCondicion from tblDocumentosVentasEmitidosPagos p where p.idDocumentoVentaEmitido = doc.id),
                                  mov.fecha,
                                  deposito.importe,
                                  0,
                                  0.00,
                                  deposito.importe,--11
                                  doc.id,--12
                                  isnull(doc.idVendedor,0),
                                  isnull(doc.idCobrador,0),
                                  isnull(doc.idMoneda,0),--15
                                  isnull(doc.tipoCambio,0),
                                  doc.idDocumentoVenta,--17
                                  doc.serie,
                                  doc.folio,
                                  doc.uuid,
                                  (select top 1 ms.clave from tblMonedasSAT ms inner join tblMonedas m on m.idMonedaSAT = ms.id where m.id = doc.idMoneda),
                                  cli.id,
                                  cli.clave,
                                  cli.nombre,--24
                                  deposito.id,
                                  isnull(doc.idCuentaVenta,0),
                                  'Tarjeta ',--27
                                  mov.idSucursal, --28
                                  deposito.id--29
                              from tblMovimientosTerminalCorteCaja deposito with(nolock)
                              inner join tblCortesCajaGeneral mov with(nolock) on mov.id = deposito.idCorteCaja
                              inner join tblSucursales suc with(nolock) on suc.id = mov.idSucursal
			                inner join tblDocumentosVentasEmitidos doc on doc.idSerie = deposito.idSerie and deposito.idTipoComprobante = doc.idDocumentoVenta and deposito.folio = doc.folio 
			                inner join tblClientes cli on cli.id = doc.idCliente
                              inner join tblMonedas mon with(nolock) on mon.id = doc.idMoneda
                              inner join tblMonedasSAT monsat with(nolock) on monsat.id = mon.idMonedaSAT
                              where convert(varchar, mov.fecha,112) between '{2}' and '{3}' and doc.tipoFormaPago = 2
			                and doc.fechaCancelacion is null and isnull(deposito.tieneComplemento,0) = 0  {0} {1} "
                , busquedaSucursal, sucursalEmpresa, fechaInicio, fechaFin);
            }
            {
                // The return statement sits inside this block, so the method returns here whether
                // or not the corte-caja queries were built.
                if (!string.IsNullOrEmpty(strSql))
                {
                    data = servicios.ObtenerDataTable(cadenaConexion, strSql);

                    if (data != null)
                    {
                        // Reset for each query, so a group never merges rows from two different
                        // sources, even when their ids happen to match.
                        string idUltimoPago = "";
                        foreach (DataRow d in data.Rows)
                        {
                            string dIdPago = d[25].ToString();
                            if (dIdPago != idUltimoPago)
                            {
                                FacturaPagoParcialGlobal facturaPago = new FacturaPagoParcialGlobal
                                {
                                    IdEmpresa = (int)d[0],
                                    IdSucursal = (int)d[1],
                                    FormaPago = d[4].ToString(),
                                    IdMetodo = (int)d[5],
                                    IdCondicion = (int)d[6],
                                    FechaAbono = (DateTime)d[7],
                                    ImporteAbonado = 0,
                                    IdMonedaPago = (int)d[9],
                                    TipoCambioPago = (decimal)d[10],
                                    IdCliente = (int)d[22],
                                    NombreCliente = d[24].ToString(),
                                    Observaciones = d[27].ToString()
                                };

                                facturaPago.Detalle = new List<FacturaPagoParcialGlobalDetalle>();
                                // The cash-cut queries return columns 0 to 29 only. Their details
                                // therefore have no SaldoAnterior or EsPPD value and carry the
                                // flag for their source instead.
                                facturaPago.Detalle.Add(new FacturaPagoParcialGlobalDetalle
                                {
                                    Abonado = (decimal)d[11],
                                    IdSucursal = (int)d[28],
                                    IdMovimientoCxcDetalle = d[29].ToString(),
                                    IdCliente = (int)d[22],
                                    ClaveCliente = (int)d[23],
                                    NombreClinte = d[24].ToString(),
                                    IdCuentaVenta = (int)d[26],
                                    IdCobrador = (int)d[14],
                                    IdMoneda = (int)d[15],
                                    IdVendedor = (int)d[13],
                                    IdVenta = (long)d[12],
                                    EsChequeCorteCaja = true,
                                    MonedaSATFactura = d[21].ToString(),
                                    IdDocumentoVenta = (int)d[17],
                                    Serie = d[18] == DBNull.Value ? null : d[18].ToString(),
                                    Folio = (long)d[19],
                                    TipoCambioFactura = (decimal)d[16],
                                    Uuid = d[20].ToString()
                                });

                                facturaPago.ImporteAbonado += (decimal)d[11];

                                pagos.Add(facturaPago);
                            }
                            else
                            {
                                //Agregar la relacion con el pago.
                                pagos[pagos.Count - 1].Detalle.Add(new FacturaPagoParcialGlobalDetalle
                                {
                                    Abonado = (decimal)d[11],
                                    IdSucursal = (int)d[28],
                                    IdMovimientoCxcDetalle = d[29].ToString(),
                                    IdCliente = (int)d[22],
                                    ClaveCliente = (int)d[23],
                                    NombreClinte = d[24].ToString(),
                                    IdCuentaVenta = (int)d[26],
                                    IdCobrador = (int)d[14],
                                    IdMoneda = (int)d[15],
                                    EsChequeCorteCaja = true,
                                    IdVendedor = (int)d[13],
                                    IdVenta = (long)d[12],
                                    MonedaSATFactura = d[21].ToString(),
                                    IdDocumentoVenta = (int)d[17],
                                    Serie = d[18] == DBNull.Value ? null : d[18].ToString(),
                                    Folio = (long)d[19],
                                    TipoCambioFactura = (decimal)d[16],
                                    Uuid = d[20].ToString()
                                });

                                pagos[pagos.Count - 1].ImporteAbonado += (decimal)d[11];
                            }

                            idUltimoPago = dIdPago;
                        }
                    }

                }
                // The cash query is processed the same way, and its details are marked with
                // EsEfectivoCorteCaja.
                if (!string.IsNullOrEmpty(Depositosql))
                {
                    data = servicios.ObtenerDataTable(cadenaConexion, Depositosql);
                    if (data != null)
                    {
                        string idUltimoPago = "";
                        foreach (DataRow d in data.Rows)
                        {
                            string dIdPago = d[25].ToString();
                            if (dIdPago != idUltimoPago)
                            {
                                FacturaPagoParcialGlobal facturaPago = new FacturaPagoParcialGlobal
                                {
                                    IdEmpresa = (int)d[0],
                                    IdSucursal = (int)d[1],
                                    FormaPago = d[4].ToString(),
                                    IdMetodo = (int)d[5],
                                    IdCondicion = (int)d[6],
                                    FechaAbono = (DateTime)d[7],
                                    ImporteAbonado = 0,
                                    IdMonedaPago = (int)d[9],
                                    TipoCambioPago = (decimal)d[10],
                                    IdCliente = (int)d[22],
                                    NombreCliente = d[24].ToString(),
                                    Observaciones = d[27].ToString()
                                };

                                facturaPago.Detalle = new List<FacturaPagoParcialGlobalDetalle>();
                                // The marker on each detail records which cash-cut table the
                                // amount came from.
                                facturaPago.Detalle.Add(new FacturaPagoParcialGlobalDetalle
                                {
                                    Abonado = (decimal)d[11],
                                    IdSucursal = (int)d[28],
                                    IdMovimientoCxcDetalle = d[29].ToString(),
                                    IdCliente = (int)d[22],
                                    ClaveCliente = (int)d[23],
                                    NombreClinte = d[24].ToString(),
                                    IdCuentaVenta = (int)d[26],
                                    IdCobrador = (int)d[14],
                                    IdMoneda = (int)d[15],
                                    EsEfectivoCorteCaja = true,
                                    IdVendedor = (int)d[13],
                                    IdVenta = (long)d[12],
                                    MonedaSATFactura = d[21].ToString(),
                                    IdDocumentoVenta = (int)d[17],
                                    Serie = d[18] == DBNull.Value ? null : d[18].ToString(),
                                    Folio = (long)d[19],
                                    TipoCambioFactura = (decimal)d[16],
                                    Uuid = d[20].ToString()
                                });

                                facturaPago.ImporteAbonado += (decimal)d[11];

                                pagos.Add(facturaPago);
                            }
                            else
                            {
                                //Agregar la relacion con el pago.
                                pagos[pagos.Count - 1].Detalle.Add(new FacturaPagoParcialGlobalDetalle
                                {
                                    Abonado = (decimal)d[11],
                                    IdSucursal = (int)d[28],
                                    IdMovimientoCxcDetalle = d[29].ToString(),
                                    IdCliente = (int)d[22],
                                    ClaveCliente = (int)d[23],
                                    NombreClinte = d[24].ToString(),
                                    IdCuentaVenta = (int)d[26],
                                    IdCobrador = (int)d[14],
                                    IdMoneda = (int)d[15],
                                    IdVendedor = (int)d[13],
                                    EsEfectivoCorteCaja = true,
                                    IdVenta = (long)d[12],
                                    MonedaSATFactura = d[21].ToString(),
                                    IdDocumentoVenta = (int)d[17],
                                    Serie = d[18] == DBNull.Value ? null : d[18].ToString(),
                                    Folio = (long)d[19],
                                    TipoCambioFactura = (decimal)d[16],
                                    Uuid = d[20].ToString()
                                });

                                pagos[pagos.Count - 1].ImporteAbonado += (decimal)d[11];
                            }

                            idUltimoPago = dIdPago;
                        }
                    }
                }
                // Deposit-slip groups, handled with the same folding and marked with
                // EsDepositoCorteCaja.
                if (!string.IsNullOrEmpty(depositosql))
                {
                    data = servicios.ObtenerDataTable(cadenaConexion, depositosql);
                    if (data != null)
                    {
                        string idUltimoPago = "";
                        foreach (DataRow d in data.Rows)
                        {
                            string dIdPago = d[25].ToString();
                            if (dIdPago != idUltimoPago)
                            {
                                FacturaPagoParcialGlobal facturaPago = new FacturaPagoParcialGlobal
                                {
                                    IdEmpresa = (int)d[0],
                                    IdSucursal = (int)d[1],
                                    FormaPago = d[4].ToString(),
                                    IdMetodo = (int)d[5],
                                    IdCondicion = (int)d[6],
                                    FechaAbono = (DateTime)d[7],
                                    ImporteAbonado = 0,
                                    IdMonedaPago = (int)d[9],
                                    TipoCambioPago = (decimal)d[10],
                                    IdCliente = (int)d[22],
                                    NombreCliente = d[24].ToString(),
                                    Observaciones = d[27].ToString()
                                };

                                facturaPago.Detalle = new List<FacturaPagoParcialGlobalDetalle>();
                                // The detail is tagged as a deposit so that it can be told apart
                                // from cheque, cash and card entries.
                                facturaPago.Detalle.Add(new FacturaPagoParcialGlobalDetalle
                                {
                                    Abonado = (decimal)d[11],
                                    IdSucursal = (int)d[28],
                                    IdMovimientoCxcDetalle = d[29].ToString(),
                                    IdCliente = (int)d[22],
                                    ClaveCliente = (int)d[23],
                                    NombreClinte = d[24].ToString(),
                                    IdCuentaVenta = (int)d[26],
                                    IdCobrador = (int)d[14],
                                    IdMoneda = (int)d[15],
                                    EsDepositoCorteCaja = true,
                                    IdVendedor = (int)d[13],
                                    IdVenta = (long)d[12],
                                    MonedaSATFactura = d[21].ToString(),
                                    IdDocumentoVenta = (int)d[17],
                                    Serie = d[18] == DBNull.Value ? null : d[18].ToString(),
                                    Folio = (long)d[19],
                                    TipoCambioFactura = (decimal)d[16],
                                    Uuid = d[20].ToString()
                                });

                                facturaPago.ImporteAbonado += (decimal)d[11];

                                pagos.Add(facturaPago);
                            }
                            else
                            {
                                //Agregar la relacion con el pago.
                                pagos[pagos.Count - 1].Detalle.Add(new FacturaPagoParcialGlobalDetalle
                                {
                                    Abonado = (decimal)d[11],
                                    IdSucursal = (int)d[28],
                                    IdMovimientoCxcDetalle = d[29].ToString(),
                                    IdCliente = (int)d[22],
                                    ClaveCliente = (int)d[23],
                                    NombreClinte = d[24].ToString(),
                                    IdCuentaVenta = (int)d[26],
                                    IdCobrador = (int)d[14],
                                    IdMoneda = (int)d[15],
                                    EsDepositoCorteCaja = true,
                                    IdVendedor = (int)d[13],
                                    IdVenta = (long)d[12],
                                    MonedaSATFactura = d[21].ToString(),
                                    IdDocumentoVenta = (int)d[17],
                                    Serie = d[18] == DBNull.Value ? null : d[18].ToString(),
                                    Folio = (long)d[19],
                                    TipoCambioFactura = (decimal)d[16],
                                    Uuid = d[20].ToString()
                                });

                                pagos[pagos.Count - 1].ImporteAbonado += (decimal)d[11];
                            }

                            idUltimoPago = dIdPago;
                        }
                    }
                }
                // Card-terminal groups, handled with the same folding and marked with
                // EsTarjetaCorteCaja.
                if (!string.IsNullOrEmpty(tarjetasql))
                {
                    data = servicios.ObtenerDataTable(cadenaConexion, tarjetasql);
                    if (data != null)
                    {
                        string idUltimoPago = "";
                        foreach (DataRow d in data.Rows)
                        {
                            string dIdPago = d[25].ToString();
                            if (dIdPago != idUltimoPago)
                            {
                                FacturaPagoParcialGlobal facturaPago = new FacturaPagoParcialGlobal
                                {
                                    IdEmpresa = (int)d[0],
                                    IdSucursal = (int)d[1],
                                    FormaPago = d[4].ToString(),
                                    IdMetodo = (int)d[5],
                                    IdCondicion = (int)d[6],
                                    FechaAbono = (DateTime)d[7],
                                    ImporteAbonado = 0,
                                    IdMonedaPago = (int)d[9],
                                    TipoCambioPago = (decimal)d[10],
                                    IdCliente = (int)d[22],
                                    NombreCliente = d[24].ToString(),
                                    Observaciones = d[27].ToString()
                                };

                                facturaPago.Detalle = new List<FacturaPagoParcialGlobalDetalle>();
                                // The detail is tagged as a card movement, the last of the four
                                // cash-cut kinds.
                                facturaPago.Detalle.Add(new FacturaPagoParcialGlobalDetalle
                                {
                                    Abonado = (decimal)d[11],
                                    IdSucursal = (int)d[28],
                                    IdMovimientoCxcDetalle = d[29].ToString(),
                                    IdCliente = (int)d[22],
                                    ClaveCliente = (int)d[23],
                                    NombreClinte = d[24].ToString(),
                                    IdCuentaVenta = (int)d[26],
                                    IdCobrador = (int)d[14],
                                    IdMoneda = (int)d[15],
                                    EsTarjetaCorteCaja = true,
                                    IdVendedor = (int)d[13],
                                    IdVenta = (long)d[12],
                                    MonedaSATFactura = d[21].ToString(),
                                    IdDocumentoVenta = (int)d[17],
                                    Serie = d[18] == DBNull.Value ? null : d[18].ToString(),
                                    Folio = (long)d[19],
                                    TipoCambioFactura = (decimal)d[16],
                                    Uuid = d[20].ToString()
                                });

                                facturaPago.ImporteAbonado += (decimal)d[11];

                                pagos.Add(facturaPago);
                            }
                            else
                            {
                                //Agregar la relacion con el pago.
                                pagos[pagos.Count - 1].Detalle.Add(new FacturaPagoParcialGlobalDetalle
                                {
                                    Abonado = (decimal)d[11],
                                    IdSucursal = (int)d[28],
                                    IdMovimientoCxcDetalle = d[29].ToString(),
                                    IdCliente = (int)d[22],
                                    ClaveCliente = (int)d[23],
                                    NombreClinte = d[24].ToString(),
                                    IdCuentaVenta = (int)d[26],
                                    IdCobrador = (int)d[14],
                                    IdMoneda = (int)d[15],
                                    EsTarjetaCorteCaja = true,
                                    IdVendedor = (int)d[13],
                                    IdVenta = (long)d[12],
                                    MonedaSATFactura = d[21].ToString(),
                                    IdDocumentoVenta = (int)d[17],
                                    Serie = d[18] == DBNull.Value ? null : d[18].ToString(),
                                    Folio = (long)d[19],
                                    TipoCambioFactura = (decimal)d[16],
                                    Uuid = d[20].ToString()
                                });

                                pagos[pagos.Count - 1].ImporteAbonado += (decimal)d[11];
                            }

                            idUltimoPago = dIdPago;
                        }
                    }
                }

                //Quitar todos los que no tiene abonado
                pagos = pagos.Where(P => { return P.ImporteAbonado > 0; }).Cast<FacturaPagoParcialGlobal>().ToList();
                // The filter just above drops groups whose summed amount is zero or negative. This
                // line then sorts by client name. OrderBy is stable, so groups of the same client
                // keep the order in which the queries produced them.
                return pagos.OrderBy(P => { return P.NombreCliente; }).Cast<FacturaPagoParcialGlobal>().ToList();
            }
            #endregion
        }

        /// <summary>
        /// Between 03:00 and 05:59, and only if the payment-reception configuration table exists
        /// and enables automatic generation, it builds pending payment groups for each company over
        /// the configured number of days. It sends each group to the receipts WCF service and
        /// e-mails a once-a-day summary per company. Failures are written to the generation log
        /// table.
        /// </summary>
        private void GenerarComplementosAutomaticos()
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servicios = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            // The static flag stops a second tick from starting generation while one is already
            // running. In practice the timer stop prevents overlap within this instance.
            if (!_generandoPagos)
            {
                // Hours 3, 4 and 5 inclusive cover 03:00 to 05:59.
                if (DateTime.Now.Hour >= 3 && DateTime.Now.Hour <= 5)
                {
                    // Counts user tables with this exact name in sys.objects. The direct int cast
                    // relies on count returning an int.
                    bool existe = (int)servicios.ExecuteScalar(_strConn, "SELECT count(name) FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[tblConfiguracionRecepcionPagos]') AND type in (N'U')") != 0;

                    if (existe)
                    {
                        // A null or missing setting becomes the text False. A bit column turns
                        // into True or False text through ToString.
                        string strSql = (string)servicios.ExecuteScalar(_strConn, "select isnull((select isnull(generacionAutomatica,'False') from tblConfiguracionRecepcionPagos),'False')").ToString();
                        // Only "0" or "false" in any letter case disable generation. Every other
                        // value enables it, for example "1" or "True".
                        bool chkConfigDesde1 = (strSql == "0" || strSql.ToLower() == "false" ? false : true);

                        if (chkConfigDesde1)
                        {

                            // Set before the work starts so that the guard above sees it.
                            _generandoPagos = true;

                            try
                            {

                                DateTime fechaEmision = DateTime.Today;

                                // The first configuration row supplies all settings. An empty
                                // table makes Rows[0] throw, and the outer catch then only resets
                                // the flag.
                                DataTable dtenvio = servicios.ObtenerDataTable(_strConn,
                                    @"select top 1 tomarPagosDeCorteCajaGeneral, isnull(cuentaCXC,''), isnull(filtroconcepto,''), isnull(generacionAutomatica,0), isnull(dias ,0), isnull(rutaServicio,''), 
                isnull(servidor,''), isnull(puerto,''), isnull(ssl,0), isnull(usuario,''), isnull(contrasena,''), isnull(destinatario,'') from tblConfiguracionRecepcionPagos");
                                // Column 4 is the number of past days to include. The direct cast
                                // requires an int column.
                                int diasPagos = (int)dtenvio.Rows[0][4];
                                string rutaServicio = dtenvio.Rows[0][5].ToString();
                                string filtroConcepto = dtenvio.Rows[0][2].ToString();
                                // Column 0 has no isnull wrapper in the query, so it must be a
                                // non-null bit for this cast to succeed.
                                bool tomarPagosDeCorteCajaGeneral = (bool)dtenvio.Rows[0][0];
                                string cuentasCXC = dtenvio.Rows[0][1].ToString();

                                // Columns 6 to 11 are the summary e-mail's SMTP server, port, SSL
                                // flag, user, password and comma-separated recipients.
                                string smtpserver = dtenvio.Rows[0][6].ToString();
                                string puerto = dtenvio.Rows[0][7].ToString();
                                Boolean ssl = (Boolean)dtenvio.Rows[0][8];
                                string usuario = dtenvio.Rows[0][9].ToString();
                                string password = dtenvio.Rows[0][10].ToString();
                                string para = dtenvio.Rows[0][11].ToString();

                                // Every company row is processed in turn. A failure for one
                                // company is caught per company and does not stop the others.
                                DataTable empresas = servicios.ObtenerDataTable(_strConn, "select id, clave, nombre from tblempresas");
                                int idEmpresa = 0;
                                if (empresas != null)
                                {
                                    foreach (DataRow Drempresas in empresas.Rows)
                                    {

                                        try
                                        {

                                            // The counters are per company and only feed the
                                            // summary e-mail.
                                            int correctos = 0;
                                            int errores = 0;
                                            DateTime fechaHoraInicial = DateTime.Now;

                                            // The company id is read by a direct int cast from
                                            // column 0 and is then used in every query and in the
                                            // service call for this company.
                                            idEmpresa = (int)Drempresas[0];
                                            string empresa = Drempresas[1].ToString();
                                            string nombreEmpresa = Drempresas[2].ToString();
                                            // Any log row for this company dated today skips it.
                                            // This method inserts log rows only when a call
                                            // throws, so other rows counted here come from
                                            // elsewhere.
                                            string queryIniciados = "select count(id) from tblBitacoraGeneracionRecepcionPagosAutomatica where idEmpresa = " + idEmpresa + " and CONVERT(varchar, fechaEmision, 112) = '" + DateTime.Today.ToString("yyyyMMdd") + "'";
                                            bool yaSeEjecutosesteservicio = ((int)servicios.ExecuteScalar(_strConn, queryIniciados)) > 0;
                                            if (!yaSeEjecutosesteservicio)
                                            {

                                                // The concept filter only narrows the
                                                // payment-movement query. The cash-cut queries
                                                // ignore it.
                                                string filtros = "";
                                                if (!string.IsNullOrEmpty(filtroConcepto))
                                                {
                                                    // filtroConcepto is placed verbatim into an IN list,
                                                    // so it must be a comma-separated list of SQL
                                                    // literals.
                                                    filtros += " and concepto.clave in(" + filtroConcepto + ")";
                                                }


                                                string respuestaWS = "";
                                                // The range runs from diasPagos days before today up
                                                // to today, as yyyyMMdd text. For example, 7 covers
                                                // the last seven days plus today, and 0 covers today
                                                // only.
                                                IList<FacturaPagoParcialGlobal> pagos = ObtenerPagosParcialidadesGlobal(idEmpresa,
                                                    0,
                                                    fechaEmision.AddDays(diasPagos * -1).ToString("yyyyMMdd"),
                                                    fechaEmision.ToString("yyyyMMdd"),
                                                    filtros, _strConn, tomarPagosDeCorteCajaGeneral, cuentasCXC
                                                    );


                                                // One service call per payment group. Each call has
                                                // its own try, so a failed payment only increases
                                                // the error count.
                                                foreach (FacturaPagoParcialGlobal pago in pagos)
                                                {

                                                    respuestaWS = "";
                                                    try
                                                    {


                                                        // The client takes its binding settings from the
                                                        // named endpoint in the application configuration
                                                        // and its address from the stored route.
                                                        VelleLio.Services.WCF_Recibos.WCF_RecibosClient WCFRecibos = new VelleLio.Services.WCF_Recibos.WCF_RecibosClient("CustomBinding_WCF_Recibos", new EndpointAddress(rutaServicio));
                                                        // Passes the company, today's date as both date
                                                        // arguments, the payment group and
                                                        // _factoryConfigPath, which
                                                        // ProgramarRespaldosAutomaticos set for the last
                                                        // database node it visited.
                                                        VelleLio.Services.WCF_Recibos.RespuestaRecibo respuesta = WCFRecibos.GenerarFacturasParcialidadGlobal(0, "", idEmpresa, 0,
                                                              fechaEmision.ToString("yyyyMMdd"), fechaEmision.ToString("yyyyMMdd"), pago, _factoryConfigPath);

                                                        // Success and failure are both counted and keep the
                                                        // service's comment. Neither writes a log row here.
                                                        if (respuesta.Success)
                                                        {
                                                            // If the returned id does not parse, the exception
                                                            // skips the counter and is handled as a failed call
                                                            // in the catch below.
                                                            long idVenta = long.Parse(respuesta.IdVenta);
                                                            correctos += 1;
                                                            respuestaWS = respuesta.Comentario;
                                                        }
                                                        else
                                                        {
                                                            errores += 1;
                                                            respuestaWS = respuesta.Comentario;
                                                        }

                                                    }
                                                    catch (Exception exc)
                                                    {
                                                        // A thrown call counts as an error and is the only
                                                        // per-payment case written to the log table.
                                                        errores += 1;
                                                        respuestaWS = exc.Message;
                                                        // The payment date uses SQL style 103 (dd-MM-yyyy)
                                                        // and the emission time uses style 126. Single
                                                        // quotes in the message are doubled so the literal
                                                        // stays closed.
                                                        string queryInsert = string.Format("INSERT INTO tblBitacoraGeneracionRecepcionPagosAutomatica (idEmpresa, estado, fechaPago,fechaEmision, error, idVenta) VALUES({0},{1},convert(datetime, '{2}', 103),convert(datetime, '{5}', 126),'{3}',{4})", idEmpresa, "0", fechaEmision.ToString("dd-MM-yyyy"), respuestaWS.Replace("'", "''"), "null", DateTime.Now.ToString("yyyy-MM-ddThh:mm:ss"));
                                                        servicios.ExecuteNonQuery(_strConn, queryInsert, null);
                                                    }





                                                }

                                                // The summary e-mail goes out at most once per
                                                // company per day, tracked in its own log table.
                                                string queryEnviado = "select count(id) from tblBitacoraGRPEnvioCorreos where idEmpresa = " + idEmpresa + " and CONVERT(varchar, fecha, 112) = '" + DateTime.Today.ToString("yyyyMMdd") + "'";
                                                bool yaSeEjecutosesteservicioEmail = ((int)servicios.ExecuteScalar(_strConn, queryEnviado)) > 0;
                                                if (!yaSeEjecutosesteservicioEmail)
                                                {
                                                    // The summary is sent even when no payments were
                                                    // found, in which case both counts are zero.
                                                    int realCorrectos = correctos;
                                                    int realErrores = errores;
                                                    // Despite its name, asunto holds the HTML body built
                                                    // from the start and end times and the two counts.
                                                    // The subject is built separately below.
                                                    string asunto = ObtenerCuerpoCorreoRecibos(fechaHoraInicial,
                                                        DateTime.Now, realCorrectos, realErrores, fechaEmision);
                                                    // The SMTP user also serves as the sender address.
                                                    // The port is parsed here, and a failure is caught
                                                    // by the per-company catch.
                                                    CorreoElectronico.Enviar(usuario, smtpserver, int.Parse(puerto), ssl, usuario, password, para.Split(','),
                                                        "Generación Recibo de Pago Electrónico: " + nombreEmpresa, asunto, null);
                                                    // The insert happens only after a send that did not
                                                    // throw, so a failed e-mail is tried again on a
                                                    // later pass.
                                                    queryEnviado = "INSERT INTO tblBitacoraGRPEnvioCorreos(idempresa, fecha) VALUES(" + idEmpresa + ",convert(datetime, '" + DateTime.Today.ToString("dd-MM-yyyy") + "', 103));";
                                                    servicios.ExecuteNonQuery(_strConn, queryEnviado, null);
                                                }

                                            }
                                        }
                                        catch (Exception exc)
                                        {
                                            // A per-company failure is logged with the company id.
                                            // The loop then goes on with the next company.
                                            string queryInsert = string.Format("INSERT INTO tblBitacoraGeneracionRecepcionPagosAutomatica (idEmpresa, estado, fechaPago,fechaEmision, error, idVenta) VALUES({0},{1},convert(datetime, '{2}', 103),convert(datetime, '{5}', 126),'{3}',{4})", idEmpresa, "0", fechaEmision.ToString("dd-MM-yyyy"), exc.Message.Replace("'", "''"), "null", DateTime.Now.ToString("yyyy-MM-ddThh:mm:ss"));
                                            servicios.ExecuteNonQuery(_strConn, queryInsert, null);
                                            // The flag is reset here, but the loop keeps running,
                                            // because the guard is only read when the method
                                            // starts.
                                            _generandoPagos = false;
                                        }
                                    }
                                    // Reached after all companies are done. The line after the if
                                    // resets the flag also when the company table came back null.
                                    _generandoPagos = false;
                                }
                                _generandoPagos = false;
                            }
                            catch (Exception exc)
                            {
                                // Covers failures reading the configuration row or the company
                                // list, so a bad configuration does not keep generation blocked.
                                _generandoPagos = false;
                            }
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Fills an HTML summary with the start and end times in dd/MM/yyyy hh:mm form and the
        /// counts in #,##0 form. For example, 1234 shows with the current culture's thousands
        /// separator. The generation date uses a three-y year pattern, which prints a four-digit
        /// year unchanged.
        /// </summary>
        public string ObtenerCuerpoCorreoRecibos(DateTime fechaHoraInicio, DateTime fechaHoraFin, int correctos, int incorrectos, DateTime fechaGenerada)
        {
            string asunto =
                                string.Format(@"
                                  <table style=""height: 38px; background-color: #3b2ef2;"" width=""771"">
                                  <tbody>
                                  <tr>
                                  <td style=""width: 761.6px;""><span style=""color: #ffffff;"">Resultados de la generaci&oacute;n autom&aacute;tica de Recibos de Pagos Electr&oacute;nicos  del d&iacute;a {4}</span></td>
                                  </tr>
                                  </tbody>
                                  </table>
                                  <p>La generaci&oacute;n inici&oacute; el {0} y termin&oacute; el {1}</p>
                                  <p>Complementos correctos: {2}</p>
                                  <p>Complementos con errores: {3}</p>
                                  <p>&nbsp;</p>
                                  <p>Sistema Integral SuperADMINISTRADOR&nbsp;</p>", fechaHoraInicio.ToString("dd/MM/yyyy hh:mm"), fechaHoraFin.ToString("dd/MM/yyyy hh:mm"), correctos.ToString("#,##0"), incorrectos.ToString("#,##0"), fechaGenerada.ToString("dd/MM/yyy"));

            return asunto;
        }

        /// <summary>
        /// Builds a text, buffered BasicHttpBinding whose four timeouts all equal horas hours, one
        /// by default. All size and reader limits are raised to int.MaxValue, and the security mode
        /// is the one passed in. The nombre argument is not read.
        /// </summary>
        private BasicHttpBinding obtenerBasicHttpBinding(string nombre, BasicHttpSecurityMode typeSecurity, int horas = 1)
        {
            BasicHttpBinding basicHttp = new BasicHttpBinding();
            // The binding name is fixed, whatever the caller passes as nombre.
            basicHttp.Name = "TimbradoHttpsEndpoint";
            // One hour for each timeout, so a slow remote call can hold the timer thread for that
            // long before it fails.
            basicHttp.CloseTimeout = new TimeSpan(horas, 0, 0);
            basicHttp.OpenTimeout = new TimeSpan(horas, 0, 0);
            basicHttp.ReceiveTimeout = new TimeSpan(horas, 0, 0);
            basicHttp.SendTimeout = new TimeSpan(horas, 0, 0);
            basicHttp.AllowCookies = false;
            basicHttp.BypassProxyOnLocal = false;
            basicHttp.HostNameComparisonMode = System.ServiceModel.HostNameComparisonMode.StrongWildcard;
            // Raising these limits lets large SOAP replies through. The default limits would
            // reject them with a quota error.
            basicHttp.MaxBufferSize = int.MaxValue;
            basicHttp.MaxBufferPoolSize = int.MaxValue;
            basicHttp.MaxReceivedMessageSize = int.MaxValue;
            basicHttp.MessageEncoding = WSMessageEncoding.Text;
            basicHttp.TextEncoding = System.Text.Encoding.UTF8;
            basicHttp.TransferMode = TransferMode.Buffered;
            basicHttp.UseDefaultWebProxy = true;
            // The reader quotas are likewise raised to their maximum for deep or long XML content.
            basicHttp.ReaderQuotas = new System.Xml.XmlDictionaryReaderQuotas();
            basicHttp.ReaderQuotas.MaxDepth = int.MaxValue;
            basicHttp.ReaderQuotas.MaxStringContentLength = int.MaxValue;
            basicHttp.ReaderQuotas.MaxArrayLength = int.MaxValue;
            basicHttp.ReaderQuotas.MaxBytesPerRead = int.MaxValue;
            basicHttp.ReaderQuotas.MaxNameTableCharCount = int.MaxValue;
            basicHttp.Security = new BasicHttpSecurity();
            // With BasicHttpSecurityMode.None, WCF accepts only http addresses and rejects an
            // https endpoint.
            basicHttp.Security.Mode = typeSecurity;
            basicHttp.Security.Transport = new HttpTransportSecurity();
            // Neither client nor proxy authentication is sent at the transport level.
            basicHttp.Security.Transport.ClientCredentialType = HttpClientCredentialType.None;
            basicHttp.Security.Transport.ProxyCredentialType = HttpProxyCredentialType.None;
            // Mono's BasicHttpMessageSecurity has no public constructor: the one BasicHttpSecurity made is kept.
            basicHttp.Security.Message.ClientCredentialType = BasicHttpMessageCredentialType.UserName;

            return basicHttp;
        }

        /// <summary>
        /// From 21:00 onward, on every pass, it locks and closes all cash cuts and locks the global
        /// cuts. It then marks cashier payments and cashier sales of a fixed voucher type, aligns
        /// emission hours with emission dates, and fills missing year, month and day fields. Before
        /// 21:00 it changes nothing. The nombreBaseDatos argument is not read.
        /// </summary>
        private void BloquearCortesDeCaja(string nombreBaseDatos)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servicios = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            // Hours 21 to 23 inclusive, so with one-minute ticks these updates repeat on every
            // pass until midnight.
            if (DateTime.Now.Hour >= 21)
            {
                // There is no WHERE clause, so every cash-cut row is set as locked and closed.
                // That includes a cut opened after 21:00, which is closed on the next pass.
                servicios.ExecuteNonQuery(_strConn, "update corte set corte.establoqueado = 1, corte.estaCerrado = 1 from tblCortesCajaGeneral corte", null);
                // Only global cuts not yet locked are updated. These first two statements have no
                // try block, so their errors reach the caller's catch.
                servicios.ExecuteNonQuery(_strConn, "update corte set corte.establoqueado = 1 from tblCortesGlobales corte where isnull(corte.establoqueado,0) = 0", null);
                try
                {

                    // Three updates sent as one batch: payments entered by users who appear as
                    // cashiers in cash cuts, sales of a fixed voucher type by those cashiers, and
                    // documents of a fixed type whose hour field is on another day than the
                    // emission date.
                    string queryBuscarPagosDeCorteCaja = @"update pago
                               set pago.esPagoDeCorteCaja = 1
                            from  tblMovimientosPagos pago                        
                            inner join tblUsuarios usuario on usuario.id = pago.idUsuarioElabora
                            where usuario.id in(select idcajero from tblCortesCajaGeneral)

                        update venta
                        set venta.esVentaEnCorteCaja = 1
                        from  tblDocumentosVentasEmitidos venta
                        inner join tblTiposComprobantesVentas tcv on tcv.id = venta.idDocumentoVenta
                        inner join tblTiposDocumentos tdv on tdv.id = tcv.idComprobanteTipo
                        where 
                        tcv.clave = 50 and 
                        idTrabajador in(select idcajero from tblCortesCajaGeneral where id>0)

                        update doc
                          set horaEmision = fechaEmision
                        from tblDocumentosVentasEmitidos doc
                        inner join tblTiposComprobantesVentas tcv with(rowlock) on tcv.id = doc.idDocumentoVenta
                        inner join tblTiposDocumentos tdv with(rowlock) on tdv.id = tcv.idComprobanteTipo
                        where tdv.clave = 1 and convert(varchar, fechaemision,112) != convert(varchar, horaEmision,112)";


                    // A failure in this batch or the next one is swallowed, but the locking done
                    // above stays in place.
                    servicios.ExecuteNonQuery(_strConn, queryBuscarPagosDeCorteCaja, null);

                    // Derives year, month and day from the emission date wherever any of them is
                    // null or zero.
                    servicios.ExecuteNonQuery(_strConn, @"update tbldocumentosventasemitidos
          set anio = year(fechaemision), mes = month(fechaemision), dia = day(fechaemision)
          where fechaEmision is not null and (isnull(anio,0)=0 or isnull(mes,0)=0 or isnull(dia,0)=0)", null);
                }
                catch { }
            }

        }



        /// <summary>
        /// Once a day, from 23:00, it builds a PDF of today's tasks and visits per vendor and mails
        /// it to correoTareas. A row of type 2 in the CRM send log marks the day as done. No rows
        /// means no mail and no log row.
        /// </summary>
        private void EnviarCorreoTareasTareasDiarias(string servidorSMTP, string puerto, bool ssl, string usuarioSMTP, string contrasenaSMTP, string correoSMTP, string correoTareas)
        {


            // An empty recipient list disables the report completely, so not even the send-log
            // query runs.
            if (!string.IsNullOrEmpty(correoTareas))
            {
                // Only hour 23 qualifies, giving roughly the last hour of the day for a successful
                // send.
                if (DateTime.Now.Hour >= 23)
                {
                    IApplicationContext ctx = ContextRegistry.GetContext();
                    IServiciosBaseDatos servicios = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

                    // Counts today's type-2 send records. A single record is enough to stop any
                    // further mailing today.
                    int ejecutado = (int)servicios.ExecuteScalar(_strConn, "select count(id) from tblCrmEnviosCorreosAutomaticos with(nolock) where CONVERT(varchar, fechaEnvio, 112) = '" + DateTime.Today.ToString("yyyyMMdd") + "' and tipo = 2");

                    if (ejecutado > 0)
                    {
                        return;
                    }
                    // Today's tasks by creation date, listed once for each invited user who is not
                    // the creator and whose user record has no baja value.
                    DataTable dt = servicios.ObtenerDataTable(_strConn,
                        string.Format(@"
                                                                   select
                                                                      suc.nombre,
                                                                      ven.clave,
                                                                      ven.nombre,
                                                                      isnull(cli.id,0),
                                                                      cli.clave,
                                                                      cli.nombre,
                                                                      isnull(pos.id,0),
                                                                      pos.clave, 
                                                                      pos.nombre,
                                                                      pet.alta,
															                                      pet.descripcion,
                                                                      isnull(pet.activa,0),
                                                                      emp.clave,
                                                                      emp.nombre,
                                                                      suc.clave
                                                                      from tbltareas pet 
                                                                    inner join tblInvitadosTareas inv on inv.idTarea = pet.id
                                                                    inner join tblUsuarios ven on (ven.id = inv.idInvitado)
                                                                    inner join tblEmpresas emp on emp.id = pet.idEmpresa
                                                                    inner join tblSucursales suc on suc.id = pet.idSucursal
                                                                    left join tblClientes cli on cli.id = pet.idCliente
                                                                    left join tblProspectos pos on pos.id = pet.idProspecto
                                                                        where 1 = 1 and inv.idInvitado != pet.idUsuario  and  (convert(varchar, pet.alta,112) between '{0}' and '{0}')
															                                      and ven.baja is null
															                                      order by emp.nombre, suc.nombre, ven.nombre, pet.alta", DateTime.Today.ToString("yyyyMMdd")));

                    // Today's visits that are not tied to a collection or review task, made by
                    // users whose record has no baja value.
                    DataTable dt2 = servicios.ObtenerDataTable(_strConn, string.Format(@"
                                                                   select
                                                                    suc.nombre,
                                                                    ven.clave,
                                                                    ven.nombre,
                                                                    isnull(cli.id,0),
                                                                    cli.clave,
                                                                    cli.nombre,
                                                                    isnull(pos.id,0),
                                                                    pos.clave, 
                                                                    pos.nombre,
                                                                    vi.fechayHora,
                                                                    vi.nombre,
                                                                    0,
                                                                    emp.clave,
                                                                    emp.nombre,
                                                                    suc.clave,
                                                                    vi.horallegada,
                                                                    isnull(mv.nombre,''),
                                                                    vi.horaSalida
                                                                    from tblVisitas vi 
                                                                    inner join tblEmpresas emp on emp.id = vi.idEmpresa
                                                                    inner join tblSucursales suc on suc.id = vi.idSucursal
                                                                    inner join tblUsuarios ven on ven.id = vi.idUsuario
                                                                    left join tblMotivosVisitas mv on mv.id = vi.idMotivoVisita
                                                                    left join tblClientes cli on cli.id = vi.idCliente
                                                                    left join tblProspectos pos on pos.id = vi.idProspecto  
                                                                    where isnull(vi.idTareaCobranza,0) = 0 and isnull(vi.idTareaRevision,0) = 0  and  (convert(varchar, vi.alta,112) between '{0}' and '{0}')
                                                                    and ven.baja is null
                                                                    order by emp.nombre, suc.nombre, ven.nombre, vi.alta", DateTime.Today.ToString("yyyyMMdd")));

                    // With no tasks and no visits, nothing is recorded, so the check runs again on
                    // every pass until midnight.
                    if (dt.Rows.Count > 0 || dt2.Rows.Count > 0)
                    {

                        // Tasks and visits go into one list, tasks first, which becomes the
                        // report's data source.
                        IList<Tarea> tareas = new List<Tarea>();




                        // Columns 12 to 14 give company code, company name and branch code. Column
                        // 11 must be a non-null bit for the Activa cast to succeed.
                        foreach (DataRow r in dt.Rows)
                        {
                            tareas.Add(new Tarea
                            {
                                EmpresaClave = r[12].ToString(),
                                EmpresaNombre = r[13].ToString(),
                                SucursalClave = r[14].ToString(),
                                SucursalNombre = r[0].ToString(),
                                VendedorNombre = r[2].ToString(),
                                VendedorClave = r[1].ToString(),
                                ClienteNombre = r[5].ToString(),
                                Fecha = (DateTime)r[9],
                                Descripcion = r[10].ToString(),
                                Activa = (bool)r[11]
                            });
                        }


                        // Visits are always inactive and carry arrival time, departure time and
                        // visit reason. Null times stay null.
                        foreach (DataRow r in dt2.Rows)
                        {
                            tareas.Add(new Tarea
                            {
                                EmpresaClave = r[12].ToString(),
                                EmpresaNombre = r[13].ToString(),
                                SucursalClave = r[14].ToString(),
                                SucursalNombre = r[0].ToString(),
                                VendedorNombre = r[2].ToString(),
                                VendedorClave = r[1].ToString(),
                                ClienteNombre = r[5].ToString(),
                                Fecha = (DateTime)r[9],
                                Descripcion = r[10].ToString(),
                                Activa = false,
                                HoraLlegada = r[15] != DBNull.Value ? (DateTime?)(r[15]) : null,
                                TipoVisita = r[16].ToString(),
                                HoraSalida = r[17] != DBNull.Value ? (DateTime?)(r[17]) : null
                            });
                        }

                        // Run lays out the report pages before the export below writes them out.
                        VelleLio.Services.Reports.rptTareasAutomaticas rptClientesAutomatico = new VelleLio.Services.Reports.rptTareasAutomaticas();
                        rptClientesAutomatico.DataSource = tareas;
                        rptClientesAutomatico.Run();

                        #region Carpeta
                        // BaseDirectory ends with a separator, so Reportes is created under the
                        // service folder. Any earlier PDFs there are deleted together with the
                        // folder.
                        string root = AppDomain.CurrentDomain.BaseDirectory + "Reportes";
                        if (System.IO.Directory.Exists(root))
                        {
                            // The recursive delete removes the folder and everything in it.
                            System.IO.Directory.Delete(root, true);
                        }

                        System.IO.Directory.CreateDirectory(root);
                        #endregion

                        #region Imprimir PDF
                        // Exports the laid-out report document to PDF.
                        PdfExport pdfExportClientes = new PdfExport();
                        // The file name includes today's date as dd-MM-yyyy, so each day's report
                        // has its own name.
                        string rutaPdfClientes = root + "\\" + "Tareas-Visitas diarias de vendedores " + DateTime.Today.ToString("dd-MM-yyyy") + ".pdf";
                        pdfExportClientes.Export(rptClientesAutomatico.Document, rutaPdfClientes);
                        #endregion

                        // The PDF is attached by path, so the file must still exist when the
                        // message is sent.
                        IList<Attachment> us = new List<Attachment>();
                        us.Add(new Attachment(rutaPdfClientes));

                        // Recipients are split on commas. A send failure propagates to the
                        // caller's catch before the record below is written, so the next pass
                        // tries again.
                        CorreoElectronico.Enviar(correoSMTP, servidorSMTP, int.Parse(puerto), ssl, usuarioSMTP, contrasenaSMTP, correoTareas.Split(','), "Tareas/Visitas de Vendedores del día: " + DateTime.Today.ToString("dd/MM/yyyy"),
                                        "Tareas vendedores, reporte adjunto en el correo.", us);

                        // Recording type 2 with the server's time is what the count at the start
                        // of the method checks, limiting the report to one successful send per
                        // day.
                        servicios.ExecuteNonQuery(_strConn, "INSERT INTO tblCrmEnviosCorreosAutomaticos(fechaEnvio, tipo) VALUES(getDate(), 2)", null);


                    }
                }
            }

        }

        /// <summary>
        /// Sends one reminder e-mail per item id. Rows are grouped by column 0, and the recipients
        /// of an id are the non-empty addresses in column 7 across all its rows. After a send that
        /// does not throw, the item is marked mailed in the table chosen by tipo. A failed send is
        /// ignored, leaving the item for the next pass.
        /// </summary>
        private void EnviarCorreoNotificacion(int tipo, DataTable dtRecordatorios, string servidorSMTP, string puerto, bool ssl, string usuarioSMTP, string contrasenaSMTP, string correoSMTP)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servicios = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            // An empty table sends nothing and marks nothing.
            if (dtRecordatorios.Rows.Count > 0)
            {
                // Keeps the ids already handled, so an item spread over several rows, one per
                // recipient, is mailed once.
                IList<string> idRecordatoriosYaObtenidos = new List<string>();
                IList<string> DestinatariosCorreosNotificacion = new List<string>();
                foreach (DataRow r in dtRecordatorios.Rows)
                {
                    // Only the first row seen for an id triggers the send. Later rows with the
                    // same id are skipped.
                    if (!idRecordatoriosYaObtenidos.Contains(r[0].ToString()))
                    {

                        idRecordatoriosYaObtenidos.Add(r[0].ToString());
                        // DataTable.Select needs a column named id. The matching rows give that
                        // item's full recipient list, for example two rows with addresses a and b
                        // give one e-mail to both.
                        DataRow[] destinatarios = dtRecordatorios.Select("id = " + r[0].ToString());
                        DestinatariosCorreosNotificacion.Clear();
                        if (destinatarios != null)
                        {
                            foreach (DataRow drDestinatarios in destinatarios)
                            {
                                // Rows with an empty address are dropped, so an item whose rows
                                // have no address is not sent and not marked.
                                if (!string.IsNullOrEmpty(drDestinatarios[7].ToString()))
                                {
                                    DestinatariosCorreosNotificacion.Add(drDestinatarios[7].ToString());
                                }
                            }
                        }


                        // Mail is sent only when at least one address was found.
                        if (DestinatariosCorreosNotificacion.Count > 0)
                        {
                            // Column 2 is the date, shown as dd/MM/yyyy and as a 12-hour time.
                            // Columns 3, 4, 8 and 5 supply name, observations, company and place.
                            string cuerpo = ObtenerCuerpoCorreoNotificacion(tipo, r[3].ToString(), r[4].ToString(), ((DateTime)r[2]).ToString("dd/MM/yyyy"), ((DateTime)r[2]).ToString("hh:mm:ss"), r[8].ToString(), r[5].ToString());
                            // The subject holds the item name, its date and 12-hour time, and
                            // column 6 in upper case.
                            string asunto = string.Format("Notificación: {0} el {1} ({2})", r[3].ToString(), ((DateTime)r[2]).ToString("dd/MM/yyyy hh:mm"), r[6].ToString().ToUpper());

                            try
                            {
                                // The port is parsed for each send. A bad value throws and lands
                                // in the empty catch, so the item is not marked.
                                CorreoElectronico.Enviar(correoSMTP, servidorSMTP, int.Parse(puerto), ssl, usuarioSMTP, contrasenaSMTP, DestinatariosCorreosNotificacion.ToArray(), asunto, cuerpo);

                                // Each tipo marks its own table, and a tipo other than 1 to 3
                                // sends the e-mail but marks nothing.
                                switch (tipo)
                                {
                                    case 1:
                                        servicios.ExecuteNonQuery(_strConn, "update tblReuniones set correoEnviado = 1 where id = " + r[0].ToString(), null);
                                        break;
                                    case 2:
                                        servicios.ExecuteNonQuery(_strConn, "update tblLlamadas set correoEnviado = 1 where id = " + r[0].ToString(), null);
                                        break;
                                    case 3:
                                        servicios.ExecuteNonQuery(_strConn, "update tblTareas set correoEnviado = 1 where id = " + r[0].ToString(), null);
                                        break;
                                }
                            }
                            catch
                            {


                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Lists the files in the Config folder under the base directory whose lowercased full path
        /// contains both basedatoscreadas and .config. Every loop over database nodes in this
        /// service starts from this list.
        /// </summary>
        private List<string> obtenerArchivosBaseDatosCreadas()
        {
            List<string> archivosXmls = new List<string>();

            // The separator of the running system: Mono on Linux takes a backslash as part of a name.
            string path = ObtenerDirectorioBase() + "Config" + System.IO.Path.DirectorySeparatorChar;
            // Throws if the Config folder is missing. Callers let that reach their outer catch.
            // Directory.GetFiles does not guarantee any order of the returned names.
            string[] files = Directory.GetFiles(path);
            foreach (string file in files)
            {
                // The tests use the whole lowercased path, so the match ignores case and ignores
                // where in the name the text appears.
                if (file.ToLower().Contains("basedatoscreadas") && file.ToLower().Contains(".config"))
                {
                    archivosXmls.Add(file);
                }
            }

            // An empty list means no database is processed on this pass.
            return archivosXmls;
        }

        /// <summary>
        /// Returns the DirectorioBase setting when it is not empty. If the setting is empty, it
        /// returns the service folder's parent, rebuilt with backslashes. Callers append folder
        /// names directly, so the value must end with a separator.
        /// </summary>
        private string ObtenerDirectorioBase()
        {
            string Path = "";
            // Only an empty setting leads to the derived path. Any non-empty value is returned as
            // is.
            if (ConfigurationManager.AppSettings["DirectorioBase"] != "")
            {
                Path = ConfigurationManager.AppSettings["DirectorioBase"];
            }
            else
            {
                // Splits on backslashes. For example, a base directory of C:\App\Servicio\bin\
                // gives the pieces C:, App, Servicio, bin and an empty last piece.
                string[] cadena = AppDomain.CurrentDomain.BaseDirectory.Split('\\');
                // Dropping the last two pieces removes the empty tail and the innermost folder.
                // The example above becomes C:\App\Servicio\, ending in a backslash.
                for (int i = 0; i < cadena.Length - 2; i++)
                {
                    Path = Path + cadena[i].ToString() + "\\";
                }
            }
            return Path;
        }

        /// <summary>
        /// Fills an HTML template with the item name plus optional place, the observations, date,
        /// time and company. tipo selects the header image name. Any tipo other than 1 to 3 leaves
        /// that name empty.
        /// </summary>
        private string ObtenerCuerpoCorreoNotificacion(int tipo, string nombre, string observaciones, string fecha, string hora, string nombreEmpresa, string lugar)
        {
            string imagen = "";
            // 1, 2 and 3 match the meeting, call and task values that EnviarCorreoNotificacion
            // receives.
            switch (tipo)
            {
                case 1:
                    imagen = "headR";
                    break;
                case 2:
                    imagen = "headL";
                    break;
                case 3:
                    imagen = "headT";
                    break;
            }


            // Placeholders: 0 name, 1 observations, 2 date, 3 time, 4 company, 5 header image
            // name, 6 place text. An empty place adds nothing after the name.
            string cuerpo =
                string.Format(@"<div> <table cellspacing='0' cellpadding='0' border='0' width='600' align='center' bgcolor='#0086d5'>
                                                      <tbody>
                                                        <tr>
                                                          <td><table cellpadding='0' cellspacing='0' border='0' width='100%' bgcolor=''>
                                                            <tbody>
                                                              <tr>
                                                                <td><table width='100%' bgcolor='#ffffff' border='0' cellpadding='0' cellspacing='0'>
                                                                  <tbody>
                                                                    <tr>
                                                                      <td><p> </p></td>
                                                                    </tr>
                                                                  </tbody>
                                                                </table></td>
                                                              </tr>
                                                            </tbody>
                                                          </table></td>
                                                        </tr>
                                                        <tr>
                                                          <td><table border='0' cellpadding='0' cellspacing='0' width='100%'>
                                                            <tbody>
                                                              <tr>
                                                                <td width='10'></td>
                                                                <td><table border='0' cellpadding='0' cellspacing='0' width='100%'>
                                                                  <tbody>
                                                                    <tr>
                                                                      <td></td>
                                                                    </tr>
                                                                    <tr>
                                                                      <td align='left' valign='top'><table width='700' border='0' align='center' cellpadding='0' cellspacing='0'>
                                                                        <tbody>
                                                                          <tr>
                                                                            <td><img src='http://iconos.example/archivos/sadmin2020/iconos/{5}.png' width='700' height='200' alt=''></td>
                                                                          </tr>
                                                                          <tr>
                                                                            <td><table width='100%' border='0' cellspacing='0' cellpadding='0'>
                                                                              <tbody>
                                                                                <tr>
                                                                                  <td width='25' height='20'> </td>
                                                                                  <td align='center'><font face='Verdana, Geneva, sans-serif' color='#FFFFFF'><b>{0} {6}</b><br>{1}</font></td>
                                                                                  <td width='25' height='20'> </td>
                                                                                </tr>
                                                                                <tr>
                                                                                  <td width='25' height='20'> </td>
                                                                                  <td height='20'> </td>
                                                                                  <td width='25' height='20'> </td>
                                                                                </tr>
                                                                              </tbody>
                                                                            </table></td>
                                                                          </tr>
                                                                          <tr>
                                                                            <td><table width='100%' border='0' cellspacing='0' cellpadding='0'>
                                                                              <tbody>
                                                                                <tr>
                                                                                  <td width='25' height='20'> </td>
                                                                                  <td><table width='100%' border='0' cellspacing='0' cellpadding='0'>
                                                                                    <tbody>
                                                                                      <tr>
                                                                                        <td><table width='100%' border='0' cellspacing='0' cellpadding='0'>
                                                                                          <tbody>
                                                                                            <tr>
                                                                                              <td><table width='100%' border='0' cellspacing='0' cellpadding='0'>
                                                                                                <tbody>
                                                                                                  <tr>
                                                                                                    <td width='55'><img src='http://iconos.example/archivos/sadmin2020/iconos/fecha.png' width='48' height='41' alt=''></td>
                                                                                                    <td><font face='Verdana, Geneva, sans-serif' color='#FFFFFF'>Fecha:<br>
                                                                                                      {2}</font></td>
                                                                                                  </tr>
                                                                                                </tbody>
                                                                                              </table></td>
                                                                                            </tr>
                                                                                            <tr>
                                                                                              <td height='10'> </td>
                                                                                            </tr>
                                                                                            <tr>
                                                                                              <td><table width='100%' border='0' cellspacing='0' cellpadding='0'>
                                                                                                <tbody>
                                                                                                  <tr>
                                                                                                    <td width='55'><img src='http://iconos.example/archivos/sadmin2020/iconos/hora.png' width='48' height='44' alt=''></td>
                                                                                                    <td><font face='Verdana, Geneva, sans-serif' color='#FFFFFF'>Hora:<br>
                                                                                                      {3}</font></td>
                                                                                                  </tr>
                                                                                                </tbody>
                                                                                              </table></td>
                                                                                            </tr>
                                                                                          </tbody>
                                                                                        </table></td>
                                                                                        <td width='119' valign='top'><table width='100%' border='0' cellspacing='0' cellpadding='0'>
                                                                                          <tbody>
                                                                                            <tr>
                                                                                              <td width='119'> </td>
                                                                                            </tr>
                                                                                            <tr>
                                                                                              <td height='8'> </td>
                                                                                            </tr>
                                                                                            <tr>
                                                                                              <td align='center'> </td>
                                                                                            </tr>
                                                                                          </tbody>
                                                                                        </table></td>
                                                                                        <td> </td>
                                                                                        <td width='127' valign='top'><table width='100%' border='0' cellspacing='0' cellpadding='0'>
                                                                                          <tbody>
                                                                                            <tr>
                                                                                              <td width='127'> </td>
                                                                                            </tr>
                                                                                            <tr>
                                                                                              <td height='8'> </td>
                                                                                            </tr>
                                                                                            <tr>
                                                                                              <td align='center'> </td>
                                                                                            </tr>
                                                                                          </tbody>
                                                                                        </table></td>
                                                                                        <td> </td>
                                                                                        <td width='129' valign='top'><table width='100%' border='0' cellspacing='0' cellpadding='0'>
                                                                                          <tbody>
                                                                                            <tr>
                                                                                              <td width='129'> </td>
                                                                                            </tr>
                                                                                            <tr>
                                                                                              <td height='8'> </td>
                                                                                            </tr>
                                                                                            <tr>
                                                                                              <td align='center'> </td>
                                                                                            </tr>
                                                                                          </tbody>
                                                                                        </table></td>
                                                                                      </tr>
                                                                                    </tbody>
                                                                                  </table></td>
                                                                                  <td width='25' height='20'> </td>
                                                                                </tr>
                                                                                <tr>
                                                                                  <td width='25' height='20'> </td>
                                                                                  <td height='20'> </td>
                                                                                  <td width='25' height='20'> </td>
                                                                                </tr>
                                                                              </tbody>
                                                                            </table></td>
                                                                          </tr>
                                                                          <tr>
                                                                            <td height='64'><table width='100%' border='0' cellspacing='0' cellpadding='0'>
                                                                              <tbody>
                                                                                <tr>
                                                                                  <td>  <font face='Verdana, Geneva, sans-serif' color='#FFFFFF'>{4}</font></td>
                                                                                  </tr>
                                                                              </tbody>
                                                                            </table></td>
                                                                          </tr>
                                                                        </tbody>
                                                                      </table>
                                                                        </td>
                                                                    </tr>
                                                                    <tr>
                                                                      <td></td>
                                                                    </tr>
                                                                  </tbody>
                                                                </table></td>
                                                                <td width='10'></td>
                                                              </tr>
                                                            </tbody>
                                                          </table></td>
                                                        </tr>
                                                      </tbody>
                                                    </table>
                                                    <br>
            </div>", nombre, observaciones, fecha, hora, nombreEmpresa, imagen, string.IsNullOrEmpty(lugar) ? "" : "(Lugar: " + lugar + ")");

            // Returned as a single HTML string that the caller passes as the message body.
            return cuerpo;
        }

        /// <summary>
        /// Disposes the component container only when disposing explicitly, then lets ServiceBase
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets an initial ServiceName. The constructor replaces it right after this call returns.
        /// </summary>
        private void InitializeComponent()
        {
            ServiceName = "RespaldosService";
        }
    }
}
