/*
 * Reads four values from the merged job data, returns silently when the URL, the server database
 * or the connection string is missing, and otherwise resolves the database service from the Spring
 * context. It then logs the start, the end or the error of the synchronization.
 */
using System;
using Quartz;
using Spring.Context;
using Spring.Context.Support;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Services.Servicios;

namespace VelleLio.Services.Jobs
{
    /// <summary>
    /// Daily job of a backup-system replica (scheduled by RespaldosService.ProgramarSistemaEmergente): brings
    /// the catalogues of the main server's database into the replica through the synchronization service
    /// (WS_SINCRO) at the replica's configured URL, via IServiciosBaseDatos.SincronizarCatalogos.
    /// </summary>
    public class ActualizacionCatalogosJob : IJob
    {
        /// <summary>
        /// Keys under which the scheduler must store the values in the job data. They are matched
        /// exactly, accent included.
        /// </summary>
        public const string URL = "urlres";
        public const string BASE_DATOS_SERVIDOR = "currentdatabaseres";
        public const string NOMBRE_SUCURSAL = "NOMBRESUCURSAL";
        public const string CADENA_CONEXION = "cadenadeconexiónres";

        public void Execute(JobExecutionContext context)
        {
            // The merged map joins the job's data with the trigger's, the trigger's values taking
            // precedence.
            JobDataMap parameters = context.MergedJobDataMap;
            string url = parameters.GetString(URL);
            string baseDatosServidor = parameters.GetString(BASE_DATOS_SERVIDOR);
            // The branch name is not checked. It is used in the log lines and passed on, and
            // string.Format prints a null as empty.
            string nombreSucursal = parameters.GetString(NOMBRE_SUCURSAL);
            string cadena = parameters.GetString(CADENA_CONEXION);

            if (string.IsNullOrEmpty(url) || string.IsNullOrEmpty(baseDatosServidor) || string.IsNullOrEmpty(cadena))
            {
                return;
            }

            try
            {
                IApplicationContext ctx = ContextRegistry.GetContext();
                // A missing definition or a failed cast throws inside the try, so it is logged
                // like any sync error.
                IServiciosBaseDatos servicios = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
                ServiciosBitacora.Agregar("ActualizacionCatalogosJob", string.Format("{0}: {1}", nombreSucursal, "Inicia SincronizarCatalogos..."));
                servicios.SincronizarCatalogos(url, baseDatosServidor, cadena, nombreSucursal);
                ServiciosBitacora.Agregar("ActualizacionCatalogosJob", string.Format("{0}: {1}", nombreSucursal, "Termina SincronizarCatalogos"));
            }
            catch (Exception ex)
            {
                // Only the message is logged, with the error flag. The exception is swallowed, so
                // Quartz sees the run as successful.
                ServiciosBitacora.Agregar("ActualizacionCatalogosJob", string.Format("{0}: {1} - {2}", nombreSucursal, "Error SincronizarCatalogos", ex.Message), true);
            }
        }
    }
}
