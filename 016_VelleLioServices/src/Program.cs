/*
 * Runs the process as a Windows service host for one RespaldosService; ServiceBase.Run blocks
 * until the service stops.
 */
using System.ServiceProcess;

namespace VelleLio.Services
{
    static class Program
    {
        /// <summary>Punto de entrada principal para la aplicación.</summary>
        static void Main()
        {
            ServiceBase[] ServicesToRun = new ServiceBase[] 
            { 
                new RespaldosService()
            };            
            ServiceBase.Run(ServicesToRun);
        }
    }
}
