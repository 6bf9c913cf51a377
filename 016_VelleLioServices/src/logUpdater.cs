/*
 * Appends a line stamped with the local short date and time to VelleLio.Services.Log.txt in the
 * application folder, but only when the GenerarLOG app setting converts to true; a missing key
 * throws before anything is written.
 */
using System;
using System.IO;

namespace VelleLio.Services
{
    public static class logUpdater
    {
        public static void WriteLineLog(string message)
        {
            var generarLog = Convert.ToBoolean(System.Configuration.ConfigurationManager.AppSettings["GenerarLOG"].ToString());
            if (generarLog)
            {
                // mono-service gives the application folder without its closing separator.
                var rutaApp = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
                var nombreArchivo = "VelleLio.Services.Log.txt";
                // Append mode creates the file when it is absent and otherwise adds at its end.
                var writer = new StreamWriter(File.Exists((rutaApp + nombreArchivo)) ? (rutaApp + nombreArchivo) : (rutaApp + nombreArchivo), true);

                var fecha = DateTime.Now;
                writer.WriteLine(fecha.ToShortDateString() + " " + fecha.ToShortTimeString() + " " + message);

                writer.Close();
                writer.Dispose();
            }
        }
    }
}
