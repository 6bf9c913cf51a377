using System.IO;
using System.Text;
using Ionic.Zip;
using Xunit;

namespace SuperADMINISTRADOR.Tests.ConsoleTools
{
    public class UtileriasReactTests
    {
        [Fact]
        public void RemovesTheOldFilesAndFoldersAndExtractsTheArchive()
        {
            using (var run = new ConsoleProgramRunner("UtileriasREACT.exe", "DotNetZip.dll"))
            {
                File.WriteAllText(Path.Combine(run.Folder, "viejo.txt"), "x");
                var sub = Directory.CreateDirectory(Path.Combine(run.Folder, "Reportes", "Viejos"));
                File.WriteAllText(Path.Combine(sub.FullName, "solo-lectura.txt"), "x");
                File.SetAttributes(Path.Combine(sub.FullName, "solo-lectura.txt"), FileAttributes.ReadOnly);
                using (var zip = new ZipFile())
                {
                    zip.AddEntry("index.html", "<html>nuevo</html>", Encoding.UTF8);
                    zip.AddEntry("static/app.js", "var v = 2;", Encoding.UTF8);
                    zip.Save(Path.Combine(run.Folder, "react.zip"));
                }

                var result = run.Run("UtileriasREACT.exe");

                Assert.Equal(0, result.ExitCode);
                Assert.False(File.Exists(Path.Combine(run.Folder, "viejo.txt")));
                Assert.False(Directory.Exists(Path.Combine(run.Folder, "Reportes")));
                Assert.Equal("<html>nuevo</html>", File.ReadAllText(Path.Combine(run.Folder, "index.html")));
                Assert.Equal("var v = 2;", File.ReadAllText(Path.Combine(run.Folder, "static", "app.js")));
                Assert.True(File.Exists(Path.Combine(run.Folder, "react.zip")));
            }
        }

        [Fact]
        public void WithoutAnArchiveItDeletesFirstAndThenFails()
        {
            using (var run = new ConsoleProgramRunner("UtileriasREACT.exe", "DotNetZip.dll"))
            {
                File.WriteAllText(Path.Combine(run.Folder, "viejo.txt"), "x");

                var result = run.Run("UtileriasREACT.exe");

                Assert.NotEqual(0, result.ExitCode);
                Assert.Contains("ArgumentOutOfRangeException", result.Error);
                Assert.False(File.Exists(Path.Combine(run.Folder, "viejo.txt")));
            }
        }
    }

    public class InstallCertificateTests
    {
        [Fact]
        public void WithoutTheCertificateFileItDoesNothing()
        {
            using (var run = new ConsoleProgramRunner("InstallCertificate.exe"))
            {
                var result = run.Run("InstallCertificate.exe");

                Assert.Equal(0, result.ExitCode);
                Assert.Equal("", result.Output + result.Error);
            }
        }

        [Fact]
        public void AGarbageCertificateFailsWithACryptographicException()
        {
            using (var run = new ConsoleProgramRunner("InstallCertificate.exe"))
            {
                File.WriteAllText(Path.Combine(run.Folder, "FD_ws_https.cer"), "esto no es un certificado");

                var result = run.Run("InstallCertificate.exe");

                Assert.NotEqual(0, result.ExitCode);
                Assert.Contains("CryptographicException", result.Error);
            }
        }
    }

    public class AfeterRegisterFwiisTests
    {
        [Fact]
        public void WithoutWindirItPrintsNothingAndSucceeds()
        {
            using (var run = new ConsoleProgramRunner("AfeterRegisterFWIIS.exe"))
            {
                var result = run.Run("AfeterRegisterFWIIS.exe", "usuario", psi => psi.EnvironmentVariables.Remove("windir"));

                Assert.Equal(0, result.ExitCode);
                Assert.Equal("", result.Output);
            }
        }
    }
}
