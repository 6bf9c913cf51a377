// Helpers shared by the tests of several areas: the web application's folder and the text runs of a PDF.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace SuperADMINISTRADOR.Tests.Base
{
    public static class Aplicacion
    {
        /// <summary>The folder 027_SuperADMINISTRADORWeb (found by its Scripts/BaseDatos/CrearTablas.sql).</summary>
        public static string Carpeta()
        {
            foreach (var start in new[] { AppDomain.CurrentDomain.BaseDirectory, Environment.CurrentDirectory, "/work/main" })
                for (var dir = new DirectoryInfo(start); dir != null; dir = dir.Parent)
                {
                    string candidato = Path.Combine(dir.FullName, "027_SuperADMINISTRADORWeb");
                    if (File.Exists(Path.Combine(candidato, "Scripts", "BaseDatos", "CrearTablas.sql")))
                        return candidato;
                }
            throw new DirectoryNotFoundException("027_SuperADMINISTRADORWeb not found");
        }
    }

    public static class TextoPdf
    {
        /// <summary>The strings that the PDF's pages show (the writer leaves its content streams uncompressed).</summary>
        public static List<string> Textos(byte[] pdf)
        {
            var raw = Encoding.GetEncoding("ISO-8859-1").GetString(pdf);
            var textos = new List<string>();
            foreach (Match m in Regex.Matches(raw, @"\(((?:\\.|[^\\)])*)\) Tj"))
            {
                textos.Add(Regex.Replace(m.Groups[1].Value, @"\\([0-7]{3}|.)",
                    e => e.Groups[1].Value.Length == 3 ? ((char)Convert.ToInt32(e.Groups[1].Value, 8)).ToString() : e.Groups[1].Value));
            }
            return textos;
        }
    }
}
