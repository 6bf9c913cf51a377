/*
 * Writes log entries newest-first into two text files, one for errors and one for the rest, in the
 * folder above the application's. Each Agregar builds the new line and reads back at most 500
 * existing lines of the chosen file. It then deletes that file and writes everything again with
 * the new line on top, all in code page 1252.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace VelleLio.Services.Servicios
{
    public static class ServiciosBitacora
    {
        /// <summary>
        /// Both paths are fixed once from GetPath, when the class is first used.
        /// </summary>
        static string _archivoBitacora = String.Format("{0}Bitacora_Servicio_Windows.txt", GetPath());
        static string _archivoBitacoraError = String.Format("{0}Bitacora_Error_Servicio_Windows.txt", GetPath());

        static private String GetPath()
        {
            //Determina Directorio
            string nombre_app = System.AppDomain.CurrentDomain.BaseDirectory;
            // The folder above the application's: its closing separator is dropped first (mono-service gives
            // none, and Mono's GetParent does not stop at it).
            string path = System.IO.Directory.GetParent(nombre_app.TrimEnd(Path.DirectorySeparatorChar)).FullName + Path.DirectorySeparatorChar;
            return path;
        }

        public static void Agregar(String sitio, String mensaje, bool esError = false)
        {
            Agregar(new Core.Bitacora() { Sitio = sitio, Mensaje = mensaje, EsError = esError });
        }

        public static void Agregar(Core.Bitacora bitacora)
        {
            List<String> lineas = new List<String>();
            lineas.Add(bitacora.Linea);
            // The new line goes before the old ones, which keeps the newest entry at the top of
            // the file.
            lineas.AddRange(LeerArchivo(bitacora.EsError));
            GuardarArchivo(lineas, bitacora.EsError);
        }

        static List<String> LeerArchivo(bool esError = false)
        {
            List<String> lineas = new List<String>();
            String archivo = esError ? _archivoBitacoraError : _archivoBitacora;
            if (File.Exists(archivo))
            {
                StreamReader sr = new StreamReader(archivo, Encoding.GetEncoding(1252));
                String linea = "";
                int contador = 1;
                while ((linea = sr.ReadLine()) != null)
                {
                    // Caps what is kept: a file of 500 lines plus one new entry gives 501, and on
                    // the next call only the first 500 are read, so the oldest line drops out.
                    if (contador > 500)
                    {
                        break;
                    }
                    lineas.Add(linea);
                    contador++;
                }
                sr.Close();
                sr.Dispose();
            }

            return lineas;
        }

        static void GuardarArchivo(List<String> lineas, bool esError = false)
        {
            String archivo = esError ? _archivoBitacoraError : _archivoBitacora;
            if (File.Exists(archivo))
            {
                // Deleting first makes the append-mode writer below start from an empty file.
                File.Delete(archivo);
            }

            using (StreamWriter sw = new StreamWriter(archivo, true, Encoding.GetEncoding(1252)))
            {
                foreach (String linea in lineas)
                {
                    sw.WriteLine(linea);
                }

                sw.Close();
                sw.Dispose();
            }
        }
    }
}
