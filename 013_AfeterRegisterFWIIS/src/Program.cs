using System;
using System.Diagnostics;
using System.IO;

namespace AfeterRegisterFWIIS
{

    /// <summary>
    /// If aspnet_regiis.exe is not found, nothing is printed and the program exits without error.
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            // Por defecto para 32 Bits
            var rutaAspnet = Environment.GetEnvironmentVariable("windir") + @"\Microsoft.NET\Framework\v4.0.30319\aspnet_regiis.exe";

            // Verifico si el SO es de 64 Bits y ajusto la ruta del ejecutable
            if (Environment.Is64BitOperatingSystem)
                rutaAspnet = Environment.GetEnvironmentVariable("windir") + @"\Microsoft.NET\Framework64\v4.0.30319\aspnet_regiis.exe";

            // Verifica que exista el ejecutable
            if (File.Exists(rutaAspnet))
            {
                var usuario = "";

                if (args.Length > 0)
                {
                    // Only the first argument is used. With no arguments the banner shows an empty
                    // name.
                    usuario = args.GetValue(0).ToString();
                }

                Console.WriteLine("*** SuperADMINISTRADOR " + usuario + " ***");
                Console.WriteLine("Intentando detener Registrar el framework en el IIS.");


                // The path goes to cmd unquoted, so this relies on windir containing no spaces.
                EjecutarComando(rutaAspnet + " -i");
            }

        }


        // Ejecuto un comando en DOS.
        private static void EjecutarComando(string comando)
        {
            //Uso el CMD
            var startInfo = new ProcessStartInfo("cmd", "/c " + comando);

            //Redirezione la salida
            startInfo.RedirectStandardOutput = true;

            //cambio el ShellExecute a false
            startInfo.UseShellExecute = false;

            //deshabilitar la creación de ventanas
            startInfo.CreateNoWindow = true;

            var process = new Process();

            //asigno el startInfo al proceso process  
            process.StartInfo = startInfo;
            process.Start();

            // ReadToEnd blocks until the tool closes its output, so the text is printed in one
            // piece only after the process finishes. Standard error is not redirected.
            var salida = process.StandardOutput.ReadToEnd();
            Console.WriteLine(salida);
        }

    }
}
