/*
 * Quartz job that runs a database backup when its job data asks for one. It reads settings from
 * the merged job data map and gets the `ServiciosBaseDatos` service from the Spring application
 * context. The `existe ` and `misma configuracion` flags decide whether the backup runs. If it
 * does, the job resets the three error fields and passes them by reference into
 * `RespaldarInformacion`, along with the paths and flags taken from the job data.
 */
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using Quartz;
using Spring.Context;
using Spring.Context.Support;
using Spring.Objects.Factory;
using System;
using System.Configuration;

namespace VelleLio.Services.Jobs
{
    public class GenerarRespaldoJob : IJob
    {
        public const string CADENA_CONEXION = "cadena de conexión";
        public const string RUTA_FISICA = "ruta física";
        public const string RUTA_LOGICA = "ruta lógica";
        public const string RUTA_RESPALDO = "ruta respaldo";
        public const string RUTA_BASE_SA = "ruta base sa";
        public const string DIVERSOS_RESPALDO_SUCEDE_HORA = "DiversosRespaldoSucedeHora";
        public const string DIVERSOS_RESPALDO_FECHA_INICIO = "DiversosRespaldoFechaInicio";
        public const string DIVERSOS_RESPALDO_FECHA_FIN = "DiversosRespaldoFechaFin";
        public const string DIVERSOS_RESPALDO_SUCEDE = "DiversosRespaldoSucede";
        public const string DIVERSOS_RESPALDO_REPITE = "DiversosRespaldoRepite";
        public const string DIVERSOS_RESPALDO_ARCHIVOS = "DiversosRespaldoAgregarArchivos";
        public const string DIVERSOS_RESPALDO_USARNOMBRE = "UsarNombreBaseDatosRespaldo";
        public const string EXISTE = "existe ";
        public const string MISMA_CONFIGURACION = "misma configuracion";
        
        #region Variable Locales
        
        /// <summary>
        /// Error number, error text and active-process name; each run that backs up resets them,
        /// and `RespaldarInformacion` fills them through its ref parameters.
        /// </summary>
        private int iNumError;
        private string strError;
        private string strProcesoActivo;
        
        #endregion

        #region Métodos Locales
        
        /// <summary>
        /// Returns the `DirectorioBase` app setting when it is not empty. Otherwise it drops the
        /// last two backslash-separated pieces of the application base directory, e.g.
        /// `C:\App\bin\` splits into `C:`, `App`, `bin` and an empty piece, and the result is
        /// `C:\App\`.
        /// </summary>
        private string ObtenerDirectorioBase()
        {
            string strCarpeta = "";
            // Obtenemos el directrio base del sistema
            if (ConfigurationManager.AppSettings["DirectorioBase"] != "") 
                 strCarpeta = ConfigurationManager.AppSettings["DirectorioBase"];
            else
            {
                string[] arrPath = System.AppDomain.CurrentDomain.BaseDirectory.Split('\\');
                for (int i = 0; i < arrPath.Length - 2; i++)
                {
                    strCarpeta += arrPath[i] + "\\";
                }
            }
            return strCarpeta;
        }

        #endregion

        public void Execute(JobExecutionContext context)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();

            IServiciosBaseDatos servicios = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            bool borrar = false;
            JobDataMap parameters = context.MergedJobDataMap; // merges Trigger and JobDetail data
            string existe = parameters.GetString(EXISTE);
            bool bRespArchivos = false;
            // An absent or empty value leaves file backup off, and a value that `Boolean.Parse`
            // rejects also falls back to false.
            if (!string.IsNullOrEmpty(parameters.GetString(DIVERSOS_RESPALDO_ARCHIVOS)))
            {
                try
                {
                    bRespArchivos = Boolean.Parse(parameters.GetString(DIVERSOS_RESPALDO_ARCHIVOS));
                }
                catch
                {
                    bRespArchivos = false;
                }
            }

            // The backup runs when `existe` is `no`, or when it is `si` and `misma configuracion`
            // is `no`. Any other combination leaves `borrar` false, so the job does nothing.
            if (existe.Equals("no"))
            {
                borrar = true;
            }
            else if (existe.Equals("si"))
            {
                string config = parameters.GetString(MISMA_CONFIGURACION);
                if (config.Equals("si"))
                {
                    borrar = false;
                }else if(config.Equals("no")){
                    borrar = true;
                }
            }

            if (borrar)
            {
                
                #region Variables locales
                
                // Cleared before the call so values from an earlier execution of this instance are
                // not carried into the ref arguments.
                iNumError = 0;
                strError = string.Empty;
                strProcesoActivo = string.Empty;

                #endregion

                #region Información del Job
                string cadena = parameters.GetString(CADENA_CONEXION);
                // The database id and file name are obtained from the service using the connection
                // string, not from the job data.
                string database_id = servicios.ObtenerBaseDatosId(cadena);
                string archivo = servicios.ObtenerNombreBaseDatos(cadena);
                string rutaf = parameters.GetString(RUTA_FISICA);
                string rutal = parameters.GetString(RUTA_LOGICA);
                string rutar = parameters.GetString(RUTA_RESPALDO);
                string rutas = parameters.GetString(RUTA_BASE_SA);
                bool bUsarNombreBase = false;
                if (!string.IsNullOrEmpty(parameters.GetString(DIVERSOS_RESPALDO_USARNOMBRE)))
                {
                    // Only the exact lowercase string `true` turns this on; `True` or `1` leave it
                    // false.
                    bUsarNombreBase = (parameters.GetString(DIVERSOS_RESPALDO_USARNOMBRE) == "true") ? true : false;
                }
                #endregion

                // All four paths must be non-empty; if any is missing, the backup is skipped
                // without any error being recorded.
                if (!(string.IsNullOrEmpty(rutaf) || string.IsNullOrEmpty(rutal) || string.IsNullOrEmpty(rutar) || string.IsNullOrEmpty(rutas)))
                {
                    try
                    {
                        // Any exception from the backup is caught here, so it never reaches the
                        // scheduler.
                        servicios.RespaldarInformacion(rutaf, rutal, archivo, cadena, 0, 0, rutar, bRespArchivos, rutas, database_id
                        , ref iNumError, ref strError, ref strProcesoActivo, false, bUsarNombreBase);
                    }
                    catch (Exception ex) { }
                }

            }

        }

    }

}
