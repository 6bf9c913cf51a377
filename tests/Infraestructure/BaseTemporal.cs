using System;
using System.Collections.Generic;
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

        private static bool Enlazar(string destino, string enlace)
        {
            try
            {
                return symlink(destino, enlace) == 0;
            }
            catch (DllNotFoundException)
            {
                return false;
            }
            catch (EntryPointNotFoundException)
            {
                return false;
            }
        }

        public AppDomain Dominio { get; private set; }

        /// <param name="configuracion">The text of the domain's configuration file (web.config), if it needs one.</param>
        public BaseTemporal(string configuracion = null)
        {
            Directorio = Path.Combine(Path.GetTempPath(), "sa-base-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(Path.Combine(Directorio, "Config"));
            string origen = AppDomain.CurrentDomain.BaseDirectory;
            foreach (string archivo in Directory.GetFiles(origen))
            {
                string enlace = Path.Combine(Directorio, Path.GetFileName(archivo));
                if (!Enlazar(archivo, enlace))
                {
                    File.Copy(archivo, enlace);
                }
            }
            AppDomainSetup setup = new AppDomainSetup { ApplicationBase = Directorio };
            if (configuracion != null)
            {
                File.WriteAllText(Path.Combine(Directorio, "web.config"), configuracion);
                setup.ConfigurationFile = Path.Combine(Directorio, "web.config");
            }
            Dominio = AppDomain.CreateDomain("BaseTemporal", null, setup);
        }

        /// <summary>
        /// Links a folder of the web app (027_SuperADMINISTRADORWeb/&lt;carpeta&gt;, e.g. Scripts) into the
        /// temporary application folder.
        /// </summary>
        public void EnlazarCarpetaAplicacion(string carpeta)
        {
            List<string> raices = new List<string>();
            for (DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); dir != null; dir = dir.Parent)
            {
                raices.Add(dir.FullName);
            }
            raices.Add(Environment.CurrentDirectory);
            raices.Add("/work/main");
            foreach (string raiz in raices)
            {
                string origen = Path.Combine(raiz, "027_SuperADMINISTRADORWeb", carpeta);
                if (Directory.Exists(origen))
                {
                    if (!Enlazar(origen, Path.Combine(Directorio, carpeta)))
                    {
                        foreach (string archivo in Directory.GetFiles(origen, "*", SearchOption.AllDirectories))
                        {
                            string copia = Path.Combine(Directorio, carpeta, archivo.Substring(origen.Length).TrimStart(Path.DirectorySeparatorChar));
                            Directory.CreateDirectory(Path.GetDirectoryName(copia));
                            File.Copy(archivo, copia);
                        }
                    }
                    return;
                }
            }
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
