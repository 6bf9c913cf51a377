/*
 * Schedules, and keeps up to date, one recurring database backup per configured database through
 * the Quartz scheduler that runs this job. Each run scans the Config folder for files whose path
 * contains BaseDatosCreadas and .config, and reads every BdNueva node in them. For each node it
 * uses the IServiciosBaseDatos service from the Spring context to read that database's backup
 * settings and paths. It then builds a SimpleTrigger for a GenerarRespaldoJob, keyed by the
 * database id. The trigger is swapped in when a job for that id is already registered and
 * scheduled fresh otherwise. The instance fields are scratch space that each node overwrites in
 * turn.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Quartz;
using Quartz.Impl;
using System.Xml;
using Spring.Context.Support;
using System.Configuration;
using System.IO;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Base.Security;
using Spring.Context;
using System.Data.OleDb;
using System.Data.SqlClient;
namespace VelleLio.Services.Jobs
{
    /// <summary>
    /// Job que se ejecuta para que el programa realice la copia de la base de datos seleccionada a la ruta indicada
    /// </summary>
    public class ProgramarRespaldoJob : IJob
    {
        /// <summary>
        /// Holds values for the BdNueva node being processed. Each iteration of the inner loop
        /// overwrites these fields, so they only mean something inside that iteration.
        /// </summary>
        string strUsuario;
        string strContrasena;
        string strServidor;
        string strBaseDatos;
        string strConn;
        string strIdBaseDatos;
        string strRutaBase;

        /// <summary>
        /// Funcion principal que se ejecuta desde un job
        /// </summary>
        public void Execute(JobExecutionContext context)
        {
            // Passes the scheduler that fired this job, so the backup jobs are registered in that
            // same scheduler.
            ProgramarRespaldo(context.Scheduler);
        }

        /// <summary>
        /// Programar respaldo Base de datos
        /// </summary>
        public void ProgramarRespaldo(IScheduler sched)
        {
            // Every matching config file is loaded and scanned in turn. A file that is not valid
            // XML throws out of Load and stops the run for all remaining files.
            foreach (string pathBasesCreadas in obtenerArchivosBaseDatosCreadas())
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(pathBasesCreadas);
                // Selects every BdNueva element under BdGrupo/BaseDatos, wherever BdGrupo sits in
                // the document.
                XmlNodeList xmlNodeList = xmlDoc.SelectNodes("//BdGrupo/BaseDatos/BdNueva");
                // instanciando interfaces buscadas
                IApplicationContext ctx = ContextRegistry.GetContext();
                // Resolves the service by its Spring object name. If the object is not of this
                // interface type, the cast throws InvalidCastException.
                IServiciosBaseDatos servBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
                foreach (XmlNode xn in xmlNodeList)
                {
                    // A missing child element yields an empty string rather than null, so the
                    // emptiness check below covers both cases.
                    strUsuario = xn.SelectSingleNode("login") != null ? xn.SelectSingleNode("login").InnerText : string.Empty;
                    strContrasena = xn.SelectSingleNode("password") != null ? xn.SelectSingleNode("password").InnerText : string.Empty;
                    strServidor = xn.SelectSingleNode("servidor") != null ? xn.SelectSingleNode("servidor").InnerText : string.Empty;
                    strBaseDatos = xn.SelectSingleNode("nombre") != null ? xn.SelectSingleNode("nombre").InnerText : string.Empty;
                    strRutaBase = xn.SelectSingleNode("rutaBase") != null ? xn.SelectSingleNode("rutaBase").InnerText : string.Empty;
                    // Only login, servidor and nombre are required. An empty password or rutaBase
                    // still goes on to scheduling.
                    if (!string.IsNullOrEmpty(strUsuario) && !string.IsNullOrEmpty(strServidor) && !string.IsNullOrEmpty(strBaseDatos))
                    {
                        // Login and password are stored in the XML in the form
                        // EncryptionHelper.Base64Decode expects and are decoded only here. When
                        // rutaBase is empty, the folder from ObtenerDirectorioBase is used
                        // instead.
                        BaseDatos baseDatos = new BaseDatos()
                        {
                            Login = EncryptionHelper.Base64Decode(strUsuario),
                            Password = EncryptionHelper.Base64Decode(strContrasena),
                            Servidor = strServidor,
                            NombreBaseDatos = strBaseDatos,
                            RutaBaseSA = strRutaBase == string.Empty ? ObtenerDirectorioBase() : strRutaBase
                        };

                        // Two dictionaries drive the rest: dicConfigRespaldo holds the timing and
                        // flag settings, and dicRutaInformacionRespaldada holds the folder paths.
                        // The id from the connection string names the job, its group and its
                        // trigger, giving one schedule per database.
                        Dictionary<string, object> dicConfigRespaldo = servBaseDatos.ObtenerConfiguracionRespaldarInformacion(baseDatos);
                        Dictionary<string, object> dicRutaInformacionRespaldada = servBaseDatos.ObtenerConfiguracionRutasRespaldarInformacion(baseDatos);
                        strConn = servBaseDatos.CrearCadenaConexion(baseDatos);
                        strIdBaseDatos = servBaseDatos.ObtenerBaseDatosId(strConn);

                        // With no backup settings returned, the node is skipped. Any trigger
                        // already registered for this id is left untouched.
                        if (dicConfigRespaldo.Count > 0)
                        {
                            string rutaFisica;
                            string rutaLogica;
                            string rutaRespaldo;
                            bool usar_nombreDB_respaldo = false;
                            bool agregar_archivos_vellelio;

                            // Each missing path key becomes an empty string, which is still
                            // written into the trigger's data map further down.
                            if (dicRutaInformacionRespaldada.ContainsKey("DiversosRutaFisica"))
                            {
                                rutaFisica = dicRutaInformacionRespaldada["DiversosRutaFisica"].ToString();
                            }
                            else
                            {
                                rutaFisica = string.Empty;
                            }
                            if (dicRutaInformacionRespaldada.ContainsKey("DiversosRutaLogica"))
                            {
                                rutaLogica = dicRutaInformacionRespaldada["DiversosRutaLogica"].ToString();
                            }
                            else
                            {
                                rutaLogica = string.Empty;
                            }
                            if (dicRutaInformacionRespaldada.ContainsKey("DiversosRutaRespaldo"))
                            {
                                rutaRespaldo = dicRutaInformacionRespaldada["DiversosRutaRespaldo"].ToString();
                            }
                            else
                            {
                                rutaRespaldo = string.Empty;
                            }
                            if (dicConfigRespaldo.ContainsKey("UsarNombreBaseDatosRespaldo"))
                            {
                                // Convert.ToBoolean accepts a bool or a "True"/"False" string.
                                // bool.Parse further down requires a string that reads true or
                                // false in any case, and throws FormatException otherwise.
                                usar_nombreDB_respaldo = Convert.ToBoolean(dicConfigRespaldo["UsarNombreBaseDatosRespaldo"]);
                            }

                            agregar_archivos_vellelio = false;
                            if (dicConfigRespaldo.ContainsKey("DiversosRespaldoAgregarArchivos"))
                            {
                                agregar_archivos_vellelio = bool.Parse(dicConfigRespaldo["DiversosRespaldoAgregarArchivos"].ToString());
                            }

                            string diversosRespaldoSucedeHora;
                            string diversosRespaldoFechaInicio;
                            string diversosRespaldoFechaFin;
                            int diversosRespaldoSucede;
                            int diversosRespaldoRepite;
                            if (dicConfigRespaldo.ContainsKey("DiversosRespaldoSucedeHora"))
                            {
                                diversosRespaldoSucedeHora = dicConfigRespaldo["DiversosRespaldoSucedeHora"].ToString();
                            }
                            else
                            {
                                // Without settings, the defaults describe a daily backup at
                                // 12:00:00. It starts tomorrow and runs until 31 days from today,
                                // since Sucede 1 and Repite 1 give a one-day interval.
                                diversosRespaldoSucedeHora = "12:00:00";
                            }
                            if (dicConfigRespaldo.ContainsKey("DiversosRespaldoFechaInicio"))
                            {
                                diversosRespaldoFechaInicio = dicConfigRespaldo["DiversosRespaldoFechaInicio"].ToString();
                            }
                            else
                            {
                                // The default dates are written in the same day/month/year form
                                // that the Split('/') parsing below expects.
                                diversosRespaldoFechaInicio = DateTime.Today.AddDays(1).ToString("dd/MM/yyyy");
                            }
                            if (dicConfigRespaldo.ContainsKey("DiversosRespaldoFechaFin"))
                            {
                                diversosRespaldoFechaFin = dicConfigRespaldo["DiversosRespaldoFechaFin"].ToString();
                            }
                            else
                            {
                                diversosRespaldoFechaFin = DateTime.Today.AddDays(31).ToString("dd/MM/yyyy");
                            }
                            if (dicConfigRespaldo.ContainsKey("DiversosRespaldoSucede"))
                            {
                                diversosRespaldoSucede = int.Parse(dicConfigRespaldo["DiversosRespaldoSucede"].ToString());
                            }
                            else
                            {
                                diversosRespaldoSucede = 1;
                            }
                            if (dicConfigRespaldo.ContainsKey("DiversosRespaldoRepite"))
                            {
                                diversosRespaldoRepite = int.Parse(dicConfigRespaldo["DiversosRespaldoRepite"].ToString());
                            }
                            else
                            {
                                diversosRespaldoRepite = 1;
                            }

                            int hora = 0;
                            int minuto = 0;
                            int segundo = 0;
                            // The time must have three colon-separated parts. For example,
                            // "08:30:00" gives hora 8, minuto 30 and segundo 0, while a value
                            // without seconds throws IndexOutOfRangeException on index 2.
                            hora = int.Parse(diversosRespaldoSucedeHora.Split(':')[0]);
                            minuto = int.Parse(diversosRespaldoSucedeHora.Split(':')[1]);
                            segundo = int.Parse(diversosRespaldoSucedeHora.Split(':')[2]);

                            // After splitting on '/', index 2 is the year, index 1 the month and
                            // index 0 the day. The value is built as local time and converted to
                            // UTC only when it is handed to the trigger.
                            DateTime startTime = new DateTime(
                                    int.Parse(diversosRespaldoFechaInicio.Split('/')[2]),
                                    int.Parse(diversosRespaldoFechaInicio.Split('/')[1]),
                                    int.Parse(diversosRespaldoFechaInicio.Split('/')[0]),
                                    hora,
                                    minuto,
                                    segundo
                                );
                            DateTime? endTime = null;
                            // Only an empty end date leaves endTime null, which lets the trigger
                            // repeat with no end. The default above always supplies a value.
                            if (!string.IsNullOrEmpty(diversosRespaldoFechaFin))
                            {
                                // The end is midnight at the start of the end day, converted to
                                // UTC, so no firing happens later on that day.
                                endTime = new DateTime(
                                        int.Parse(diversosRespaldoFechaFin.Split('/')[2]),
                                        int.Parse(diversosRespaldoFechaFin.Split('/')[1]),
                                        int.Parse(diversosRespaldoFechaFin.Split('/')[0])
                                    ).ToUniversalTime();
                            }

                            bool porConfiguracion;
                            bool originalmenteSiHabia;
                            JobDetail job;
                            // A job registered under "job"+id in "group"+id marks the database as
                            // already scheduled on an earlier run.
                            if (sched.GetJobDetail("job" + strIdBaseDatos, "group" + strIdBaseDatos) != null)
                            {
                                job = sched.GetJobDetail("job" + strIdBaseDatos, "group" + strIdBaseDatos);
                                // The trigger is looked up in "group1", the same group the
                                // replacement trigger is created in, so the names stay aligned.
                                Trigger _trigger = sched.GetTrigger("trigger" + strIdBaseDatos, "group1");
                                JobDataMap jobDataMapTemp = _trigger.JobDataMap;

                                // Reads back the values stored in the old trigger's data map. They
                                // are in the same string form written further down: numbers via
                                // ToString and booleans lowercased.
                                string tempDiversosRespaldoSucedeHora = jobDataMapTemp.GetString("DiversosRespaldoSucedeHora");
                                string tempDiversosRespaldoFechaInicio = jobDataMapTemp.GetString("DiversosRespaldoFechaInicio");
                                string tempDiversosRespaldoFechaFin = jobDataMapTemp.GetString("DiversosRespaldoFechaFin");
                                string tempDiversosRespaldoSucede = jobDataMapTemp.GetString("DiversosRespaldoSucede");
                                string tempDiversosRespaldoRepite = jobDataMapTemp.GetString("DiversosRespaldoRepite");
                                string tempAgregarArchivosVelleLio = jobDataMapTemp.GetString("DiversosRespaldoAgregarArchivos");
                                string tempUsarNombreDBRespaldo = jobDataMapTemp.GetString("UsarNombreBaseDatosRespaldo");

                                // Compares the stored strings with the freshly read settings.
                                // Because the flags are compared lowercased, "true" in the map
                                // matches a true flag.
                                if (tempDiversosRespaldoSucedeHora.Equals(diversosRespaldoSucedeHora) &&
                                        tempDiversosRespaldoFechaInicio.Equals(diversosRespaldoFechaInicio) &&
                                        tempDiversosRespaldoFechaFin.Equals(diversosRespaldoFechaFin) &&
                                        tempDiversosRespaldoSucede.Equals(diversosRespaldoSucede.ToString()) &&
                                        tempDiversosRespaldoRepite.Equals(diversosRespaldoRepite.ToString()) &&
                                        tempAgregarArchivosVelleLio.Equals(agregar_archivos_vellelio.ToString().ToLower()) &&
                                        tempUsarNombreDBRespaldo.Equals(usar_nombreDB_respaldo.ToString().ToLower()))
                                {
                                    // The result is only recorded in the new trigger's data map as
                                    // "misma configuracion". The trigger is replaced whether or
                                    // not the settings changed.
                                    porConfiguracion = true;
                                }
                                else
                                {
                                    porConfiguracion = false;
                                }
                                originalmenteSiHabia = true;
                            }
                            else
                            {
                                porConfiguracion = false;
                                originalmenteSiHabia = false;
                                // A new job detail bound to the GenerarRespaldoJob type, which the
                                // scheduler instantiates on each firing.
                                job = new JobDetail("job" + strIdBaseDatos, "group" + strIdBaseDatos, typeof(GenerarRespaldoJob));
                            }

                            // The interval in days is Repite multiplied by the factor chosen by
                            // Sucede (1, 2, 3, 7, 15, 31 or 60). For example, Sucede 4 with Repite
                            // 2 gives 14 days. Any other Sucede value leaves the interval at zero.
                            TimeSpan espera = new TimeSpan();
                            switch (diversosRespaldoSucede)
                            {
                                case 1: espera = TimeSpan.FromDays(diversosRespaldoRepite); break;
                                case 2: espera = TimeSpan.FromDays(diversosRespaldoRepite * 2); break;
                                case 3: espera = TimeSpan.FromDays(diversosRespaldoRepite * 3); break;
                                case 4: espera = TimeSpan.FromDays(diversosRespaldoRepite * 7); break;
                                case 5: espera = TimeSpan.FromDays(diversosRespaldoRepite * 15); break;
                                case 6: espera = TimeSpan.FromDays(diversosRespaldoRepite * 31); break;
                                case 7: espera = TimeSpan.FromDays(diversosRespaldoRepite * 60); break;
                            }

                            // A repeat count of -1 makes the SimpleTrigger repeat indefinitely. It
                            // fires from the UTC start time every espera until endTime.
                            Trigger tempTrigger = new SimpleTrigger("trigger" + strIdBaseDatos, "group1", "job" + strIdBaseDatos, "group" + strIdBaseDatos,
                                                                                       startTime.ToUniversalTime(), endTime, -1, espera);
                            // A fresh map carries both the settings compared on the next run and
                            // the connection string and folders for the backup. The first keys
                            // must keep the names and string forms read back above, or every later
                            // comparison reports a change.
                            tempTrigger.JobDataMap = new JobDataMap();
                            tempTrigger.JobDataMap.Put("DiversosRespaldoSucedeHora", diversosRespaldoSucedeHora);
                            tempTrigger.JobDataMap.Put("DiversosRespaldoFechaInicio", diversosRespaldoFechaInicio);
                            tempTrigger.JobDataMap.Put("DiversosRespaldoFechaFin", diversosRespaldoFechaFin);
                            tempTrigger.JobDataMap.Put("DiversosRespaldoSucede", diversosRespaldoSucede.ToString());
                            tempTrigger.JobDataMap.Put("DiversosRespaldoRepite", diversosRespaldoRepite.ToString());
                            tempTrigger.JobDataMap.Put("UsarNombreBaseDatosRespaldo", usar_nombreDB_respaldo.ToString().ToLower());
                            tempTrigger.JobDataMap.Put("cadena de conexión", strConn.Trim());
                            tempTrigger.JobDataMap.Put("ruta física", rutaFisica.Trim());
                            tempTrigger.JobDataMap.Put("ruta lógica", rutaLogica.Trim());
                            tempTrigger.JobDataMap.Put("ruta respaldo", rutaRespaldo.Trim());
                            // Stores rutaBase exactly as read from the XML, which may be empty.
                            // The fallback directory used for RutaBaseSA is not stored here.
                            tempTrigger.JobDataMap.Put("ruta base sa", strRutaBase.Trim());

                            if (originalmenteSiHabia)
                            {
                                // The key "existe " ends in a space, and anything reading it must
                                // use that exact name.
                                tempTrigger.JobDataMap.Put("existe ", "si");
                                if (porConfiguracion == true)
                                {
                                    tempTrigger.JobDataMap.Put("misma configuracion", "si");
                                }
                                else
                                {
                                    tempTrigger.JobDataMap.Put("misma configuracion", "no");
                                }

                                // Replaces the trigger with the same name and group, and the
                                // scheduler keeps the already registered job detail.
                                sched.RescheduleJob("trigger" + strIdBaseDatos, "group1", tempTrigger);
                            }
                            else
                            {
                                tempTrigger.JobDataMap.Put("existe ", "no");
                                // Registers the new job detail and its trigger together in one
                                // call.
                                sched.ScheduleJob(job, tempTrigger);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Collects the full paths of the database list files in the Config folder under the base
        /// directory.
        /// </summary>
        private List<string> obtenerArchivosBaseDatosCreadas()
        {
            List<string> listPathBaseDatosCreadas = new List<string>();

            // The base directory already ends with a separator, so the folder name can be appended
            // directly, with the separator of the running system (Mono on Linux takes a backslash as
            // part of a name).
            string rootPath = ObtenerDirectorioBase() + "Config" + Path.DirectorySeparatorChar;

            foreach (var pathFile in Directory.GetFiles(rootPath))
            {
                // The match is a case-sensitive substring test on the whole path, so a folder name
                // containing these texts also counts.
                if (pathFile.Contains("BaseDatosCreadas") && pathFile.Contains(".config"))
                {
                    listPathBaseDatosCreadas.Add(pathFile);
                }
            }

            return listPathBaseDatosCreadas;
        }


        /// <summary>
        /// Returns the base directory with a trailing backslash. A non-empty DirectorioBase app
        /// setting wins and is returned exactly as configured.
        /// </summary>
        private string ObtenerDirectorioBase()
        {
            string strPath = "";
            if (!string.IsNullOrEmpty(ConfigurationManager.AppSettings["DirectorioBase"]))
            {
                strPath = ConfigurationManager.AppSettings["DirectorioBase"];
            }
            else
            {
                // Without the setting, the path is split on backslashes and the last two segments
                // are dropped. For example, "C:\App\bin\" splits into "C:", "App", "bin" and "",
                // and the loop keeps only "C:\App\". A path with no backslash yields an empty
                // string.
                string[] baseDirectory = AppDomain.CurrentDomain.BaseDirectory.Split('\\');

                for (int i = 0; i < baseDirectory.Length - 2; i++)
                {
                    strPath = strPath + baseDirectory[i].ToString() + "\\";
                }
            }

            return strPath;
        }
    }
}
