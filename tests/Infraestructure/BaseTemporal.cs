using System;
using System.IO;
using System.Runtime.InteropServices;

namespace SuperADMINISTRADOR.Tests.Infraestructure
{
    /// <summary>
    /// A temporary application folder for code that finds its files beside the application
    /// (AppDomain.CurrentDomain.BaseDirectory + @"Config\..."): a new folder holding the test program's
    /// assemblies (linked) and a Config folder, and an application domain whose base is that folder.
    /// Work runs in the domain through static methods (Ejecutar); values go in and out with Dato.
    /// </summary>
    internal sealed class BaseTemporal : IDisposable
    {
        [DllImport("libc", SetLastError = true)]
        private static extern int symlink(string destino, string enlace);

        public string Directorio { get; private set; }

        public AppDomain Dominio { get; private set; }

        public BaseTemporal()
        {
            Directorio = Path.Combine(Path.GetTempPath(), "sa-base-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(Path.Combine(Directorio, "Config"));
            string origen = AppDomain.CurrentDomain.BaseDirectory;
            foreach (string archivo in Directory.GetFiles(origen))
            {
                string enlace = Path.Combine(Directorio, Path.GetFileName(archivo));
                if (symlink(archivo, enlace) != 0)
                {
                    File.Copy(archivo, enlace);
                }
            }
            AppDomainSetup setup = new AppDomainSetup { ApplicationBase = Directorio };
            Dominio = AppDomain.CreateDomain("BaseTemporal", null, setup);
        }

        public string RutaConfig(string archivo)
        {
            return Path.Combine(Directorio, "Config", archivo);
        }

        public void Dato(string nombre, object valor)
        {
            Dominio.SetData(nombre, valor);
        }

        public object Dato(string nombre)
        {
            return Dominio.GetData(nombre);
        }

        /// <summary>
        /// Runs a static method in the domain.
        /// </summary>
        public void Ejecutar(CrossAppDomainDelegate trabajo)
        {
            Dominio.DoCallBack(trabajo);
        }

        public void Dispose()
        {
            AppDomain.Unload(Dominio);
            try
            {
                Directory.Delete(Directorio, true);
            }
            catch (IOException)
            {
            }
        }
    }
}
