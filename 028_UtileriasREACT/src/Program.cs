/*
 * Empties the program's base directory except for files whose paths contain .exe, .zip or .dll,
 * then unpacks the first such .zip there, overwriting existing files.
 */
using Ionic.Zip;
using System;
using System.IO;
using System.Linq;

namespace UtileriasREACT
{
    class Program
    {
        static void Main(string[] args)
        {
            var appPath = AppDomain.CurrentDomain.BaseDirectory;
            string[] files = Directory.GetFiles(appPath);
            foreach (string deleteFile in files)
            {
                // Matches anywhere in the full path, not only the extension.
                if (!deleteFile.Contains(".exe") && !deleteFile.Contains(".zip") && !deleteFile.Contains(".dll"))
                {
                    try
                    {
                        // Failures such as locked files are ignored, leaving that file in place.
                        File.Delete(deleteFile);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            string[] folders = Directory.GetDirectories(appPath);
            foreach (string folder in folders)
            {
                try
                {
                    string[] paths = Directory.GetFiles(folder, "*", SearchOption.AllDirectories);
                    foreach (string path in paths)
                    {
                        // Clearing read-only attributes lets the recursive delete succeed.
                        File.SetAttributes(path, FileAttributes.Normal);
                    }
                    Directory.Delete(folder, true);
                }
                catch (Exception)
                {
                }
            }
            // Uses the listing taken before deletion; with no zip, indexing the empty list throws.
            var zipFile = files.Where(f => f.Contains(".zip")).ToList()[0];
            var zip = new ZipFile(zipFile);
            zip.ExtractAll(appPath, ExtractExistingFileAction.OverwriteSilently);
        }
    }
}
