// Tests of the PAC client VelleLio.CFDI.PAC_SW (003) against the local stand-in of the remote services
// (stubs/PacServer): stamping a sealed CFDI 4.0, the tax authority's status of the stamped UUID, cancelling it,
// and a CFDI whose seal does not match. The PAC runs in its own AppDomain whose settings point the code's fixed
// addresses at the stand-in (as Web.config does in the web application).
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Xsl;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;
using VelleLio.CFDI.Core;
using Xunit;

namespace SuperADMINISTRADOR.Tests.PAC
{
    /// <summary>Starts stubs/PacServer/bin/Debug/PacServer.exe when nothing listens on its port.</summary>
    public sealed class PacServerFixture : IDisposable
    {
        // One stand-in for the test run: test classes running side by side share it, and the last one to finish stops it.
        static readonly object candado = new object();
        /// <summary>
        /// The process this test run launched, shared by every fixture instance. It stays null when
        /// something already listened on the port, and then Dispose has nothing to stop.
        /// </summary>
        static Process started;
        /// <summary>
        /// Count of live fixture instances, guarded by candado. Only the Dispose that brings it to
        /// zero stops the process.
        /// </summary>
        static int usos;
        /// <summary>
        /// 18089 is only the initial value; the constructor replaces it with the "Puerto" value
        /// from the server's own config.
        /// </summary>
        public int Port { get; } = 18089;

        public PacServerFixture()
        {
            string exe = FindExe();
            // Reads the port from PacServer.exe.config so the probe uses the port the server
            // itself opens. First throws if no "add" element has the key "Puerto".
            var port = XDocument.Load(exe + ".config").Descendants("add").First(e => (string)e.Attribute("key") == "Puerto");
            Port = int.Parse((string)port.Attribute("value"));
            // The count, the probe and the start happen under one lock, so two classes starting at
            // once launch at most one process.
            lock (candado)
            {
                // Counted before the probe, so a fixture that reuses a server already running
                // still takes part in deciding who stops it.
                usos++;
                if (Listening())
                    return;
                // Runs the exe under mono with its path quoted, and in its bin folder so paths
                // relative to the server resolve there.
                started = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\"")
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true,
                    WorkingDirectory = Path.GetDirectoryName(exe),
                });
                // Polls up to 300 times with 100 ms between tries, about 30 seconds, and stops as
                // soon as a connection succeeds.
                for (int i = 0; i < 300 && !Listening(); i++)
                {
                    // If the process ends before opening the port, its standard error becomes the
                    // exception message.
                    if (started.HasExited) throw new InvalidOperationException("The PAC stand-in stopped: " + started.StandardError.ReadToEnd());
                    Thread.Sleep(100);
                }
            }
        }

        /// <summary>
        /// Tries the base directory, the current directory and a fixed directory in turn. From each
        /// it climbs through every parent to the root and returns the first PacServer.exe found.
        /// </summary>
        static string FindExe()
        {
            foreach (var start in new[] { AppDomain.CurrentDomain.BaseDirectory, Environment.CurrentDirectory, "/work/main" })
                for (var dir = new DirectoryInfo(start); dir != null; dir = dir.Parent)
                {
                    var candidate = Path.Combine(dir.FullName, "stubs", "PacServer", "bin", "Debug", "PacServer.exe");
                    if (File.Exists(candidate)) return candidate;
                }
            throw new FileNotFoundException("stubs/PacServer/bin/Debug/PacServer.exe not built");
        }

        bool Listening()
        {
            try { using (var c = new TcpClient()) { c.Connect("127.0.0.1", Port); return true; } }
            catch (SocketException) { return false; }
        }

        /// <summary>
        /// Decrements the shared count and kills the process only when the count reaches zero, this
        /// run started it and it is still running. WaitForExit lets it end before the field is
        /// cleared.
        /// </summary>
        public void Dispose()
        {
            lock (candado)
                if (--usos == 0 && started != null && !started.HasExited) { started.Kill(); started.WaitForExit(); started = null; }
        }
    }

    /// <summary>What one call of the PAC gave, carried back across the AppDomain.</summary>
    [Serializable]
    public class Resultado
    {
        /// <summary>
        /// Set by Timbrar. Cfdi holds the stamped XML there and the cancellation message in
        /// Cancelar.
        /// </summary>
        public string Uuid;
        public string Cfdi;
        /// <summary>
        /// The status text VerificarEstadoSAT returned.
        /// </summary>
        public string Estado;
        /// <summary>
        /// Filled only when a CFDIException is caught. XmlGenerado is the XML that exception
        /// carried.
        /// </summary>
        public string Error;
        public string XmlGenerado;
    }

    /// <summary>Calls VelleLio.CFDI.PAC_SW.PAC inside the AppDomain whose settings point at the stand-in.</summary>
    public class PacEnDominio : MarshalByRefObject
    {
        /// <summary>
        /// Created when PacEnDominio itself is created inside the test's AppDomain, so the PAC
        /// reads that domain's configuration.
        /// </summary>
        readonly VelleLio.CFDI.PAC_SW.PAC pac = new VelleLio.CFDI.PAC_SW.PAC();

        /// <summary>CFDIException does not cross AppDomains: its message and XML come back in the result.</summary>
        static Resultado Llamar(Func<Resultado> llamada)
        {
            // Any other exception type propagates unchanged across the domain boundary.
            try
            {
                return llamada();
            }
            catch (CFDIException ex)
            {
                // Uuid and Cfdi stay null, which the rejection test checks.
                return new Resultado { Error = ex.Message, XmlGenerado = ex.XmlGenerado };
            }
        }

        public Resultado Timbrar(byte[] cfdi)
        {
            return Llamar(() =>
            {
                // The credentials are fixed test values; the second argument is passed as given.
                var r = pac.Timbrar(new CFDITimbrado { Usuario = "pruebas@vellelio.com.mx", Password = "pruebas", Cfdi = cfdi }, true);
                // The stamped CFDI bytes are decoded as UTF-8 so the test can parse them with
                // XDocument.
                return new Resultado { Uuid = r.Uuid, Cfdi = Encoding.UTF8.GetString(r.CfdiTimbrado) };
            });
        }

        public Resultado Cancelar(string uuid, string rfcEmisor, byte[] cer, byte[] key, string contrasena)
        {
            return Llamar(() =>
            {
                // Cancels exactly one UUID with the issuer's certificate, encrypted key and its
                // password. The reason code and the empty substitution folio are passed as given.
                var r = pac.Cancelar(new CFDITimbradoCancelar
                {
                    Usuario = "pruebas@vellelio.com.mx",
                    Password = "pruebas",
                    Uuids = new System.Collections.Generic.List<string> { uuid },
                    RfcEmisor = rfcEmisor,
                    DerCertCSD = cer,
                    DerKeyCSD = key,
                    ContrasenaCSD = contrasena,
                    MotivoCancelacion = "02",
                    FolioSustitucion = ""
                });
                // The acknowledgement message comes back in Cfdi; the cancellation test looks for
                // the UUID in it.
                return new Resultado { Cfdi = r.Mensaje };
            });
        }

        public Resultado Estado(string rfcEmisor, string rfcReceptor, decimal total, string uuid)
        {
            // Only Estado is returned. The "demo" and true arguments are passed as given.
            return Llamar(() => new Resultado { Estado = pac.VerificarEstadoSAT(rfcEmisor, rfcReceptor, total, uuid, "demo", true).Estado });
        }
    }

    public class PacSwTests : IClassFixture<PacServerFixture>, IDisposable
    {
        /// <summary>
        /// Used both in the certificate's unique identifier and as the Emisor Rfc, so the two must
        /// stay equal.
        /// </summary>
        const string RfcEmisor = "EKU9003173C9";
        const string RfcReceptor = "XAXX010101000";
        /// <summary>
        /// Encoded into the certificate serial and written as the NoCertificado attribute; both
        /// must come from this one constant.
        /// </summary>
        const string NoCertificado = "30001000000400002434";
        /// <summary>
        /// Password that encrypts the PKCS#8 key and that Cancelar needs to open it again.
        /// </summary>
        const string Contrasena = "12345678a";

        readonly AppDomain dominio;
        readonly PacEnDominio pac;
        /// <summary>
        /// xUnit builds a new class instance per test, so each test gets its own uniquely named
        /// config file; Dispose deletes it.
        /// </summary>
        readonly string config = Path.Combine(Path.GetTempPath(), "pac-sw-" + Guid.NewGuid().ToString("N") + ".config");
        readonly AsymmetricCipherKeyPair llaves;
        readonly byte[] cer;
        readonly byte[] key;

        public PacSwTests(PacServerFixture servidor)
        {
            string destino = "http://127.0.0.1:" + servidor.Port;
            // Each appSettings key is one of the PAC's service base addresses, and its value is
            // the local server's address on the fixture's port.
            File.WriteAllText(config, "<?xml version=\"1.0\" encoding=\"utf-8\"?><configuration><appSettings>"
                + "<add key=\"https://services.sw.com.mx\" value=\"" + destino + "\" />"
                + "<add key=\"http://consultaqrfacturaelectronicatest.sw.com.mx\" value=\"" + destino + "\" />"
                + "</appSettings></configuration>");
            // Keeps the test's base directory so the new domain loads the same assemblies, and
            // sets ConfigurationFile so that domain's appSettings come from the file just written.
            dominio = AppDomain.CreateDomain("PAC_SW", null, new AppDomainSetup
            {
                ApplicationBase = AppDomain.CurrentDomain.BaseDirectory,
                ConfigurationFile = config
            });
            // Returns a remoting proxy, so every call on pac runs inside the other domain and only
            // serializable values cross back.
            pac = (PacEnDominio)dominio.CreateInstanceAndUnwrap(typeof(PacEnDominio).Assembly.FullName, typeof(PacEnDominio).FullName);

            // The issuer's CSD: its number in the serial (as ASCII digits) and its RFC in x500UniqueIdentifier.
            var generador = new RsaKeyPairGenerator();
            // A new 2048-bit RSA pair for each test instance, used both for the certificate and
            // for signing the CFDI.
            generador.Init(new KeyGenerationParameters(new SecureRandom(), 2048));
            llaves = generador.GenerateKeyPair();
            // Subject and issuer use the same name, so the certificate is self-signed by the
            // pair's private key.
            var nombre = new X509Name(new System.Collections.ArrayList { X509Name.CN, X509Name.UniqueIdentifier },
                new System.Collections.ArrayList { "ESCUELA KEMPER URGATE", RfcEmisor });
            var cg = new X509V3CertificateGenerator();
            // Sign 1 makes BigInteger read the ASCII bytes as a positive magnitude.
            cg.SetSerialNumber(new BigInteger(1, Encoding.ASCII.GetBytes(NoCertificado)));
            cg.SetIssuerDN(nombre);
            cg.SetSubjectDN(nombre);
            // Valid from one day back to one year ahead, so the current time falls inside the
            // range even with clock or time-zone offsets.
            cg.SetNotBefore(DateTime.UtcNow.AddDays(-1));
            cg.SetNotAfter(DateTime.UtcNow.AddYears(1));
            cg.SetPublicKey(llaves.Public);
            // DER bytes of the certificate. They go into the Certificado attribute as Base64 and
            // to Cancelar as DerCertCSD.
            cer = cg.Generate(new Asn1SignatureFactory("SHA256WITHRSA", llaves.Private)).GetEncoded();
            // The private key as DER of an encrypted PKCS#8 structure, with a fixed eight-byte
            // salt and 2048 iterations, protected by Contrasena.
            key = EncryptedPrivateKeyInfoFactory.CreateEncryptedPrivateKeyInfo("PBEwithSHA-1and3-keyDESEDE-CBC", Contrasena.ToCharArray(),
                new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 }, 2048, PrivateKeyInfoFactory.CreatePrivateKeyInfo(llaves.Private)).GetEncoded();
        }

        public void Dispose()
        {
            // Unloads the domain before deleting the config file it was created with.
            AppDomain.Unload(dominio);
            File.Delete(config);
        }

        /// <summary>A CFDI 4.0 sealed with the issuer's key over the original string of 022's XSLT.</summary>
        string CfdiSellado(decimal total, bool alterarDespuesDeSellar = false)
        {
            // Invariant culture with two decimals, so 116m always becomes "116.00" with a dot,
            // whatever the machine's culture.
            string importe = total.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture);
            // The one amount fills SubTotal, Total, ValorUnitario and Importe. Sello starts empty
            // and is filled only after signing.
            var xml = "<?xml version=\"1.0\" encoding=\"utf-8\"?>"
                + "<cfdi:Comprobante xmlns:cfdi=\"http://www.sat.gob.mx/cfd/4\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\""
                + " xsi:schemaLocation=\"http://www.sat.gob.mx/cfd/4 http://www.sat.gob.mx/sitio_internet/cfd/4/cfdv40.xsd\""
                + " Version=\"4.0\" Serie=\"A\" Folio=\"1\" Fecha=\"" + DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss") + "\" FormaPago=\"01\""
                + " NoCertificado=\"" + NoCertificado + "\" Certificado=\"" + Convert.ToBase64String(cer) + "\" Sello=\"\""
                + " SubTotal=\"" + importe + "\" Moneda=\"MXN\" Total=\"" + importe + "\" TipoDeComprobante=\"I\" Exportacion=\"01\" MetodoPago=\"PUE\" LugarExpedicion=\"42501\">"
                + "<cfdi:Emisor Rfc=\"" + RfcEmisor + "\" Nombre=\"ESCUELA KEMPER URGATE\" RegimenFiscal=\"601\" />"
                + "<cfdi:Receptor Rfc=\"" + RfcReceptor + "\" Nombre=\"PUBLICO EN GENERAL\" DomicilioFiscalReceptor=\"42501\" RegimenFiscalReceptor=\"616\" UsoCFDI=\"S01\" />"
                + "<cfdi:Conceptos><cfdi:Concepto ClaveProdServ=\"01010101\" Cantidad=\"1\" ClaveUnidad=\"H87\" Descripcion=\"Venta\" ValorUnitario=\"" + importe
                + "\" Importe=\"" + importe + "\" ObjetoImp=\"01\" /></cfdi:Conceptos></cfdi:Comprobante>";
            var doc = new XmlDocument();
            doc.LoadXml(xml);

            var xslt = new XslCompiledTransform();
            // The XSLT is an embedded resource of the VelleLio.CFD assembly; applying it to the
            // document produces the original string that is signed.
            using (var s = Assembly.Load("VelleLio.CFD").GetManifestResourceStream("VelleLio.CFD.XSLTransform.cadenaoriginal_4_0.xslt"))
                xslt.Load(XmlReader.Create(s));
            var cadena = new StringWriter();
            xslt.Transform(new XmlNodeReader(doc), null, cadena);

            var firmador = SignerUtilities.GetSigner("SHA256WITHRSA");
            firmador.Init(true, llaves.Private);
            // Signs the UTF-8 bytes of the original string with SHA-256 and RSA using the issuer's
            // private key.
            var bytes = Encoding.UTF8.GetBytes(cadena.ToString());
            firmador.BlockUpdate(bytes, 0, bytes.Length);
            // The Base64 signature becomes the Sello attribute.
            doc.DocumentElement.SetAttribute("Sello", Convert.ToBase64String(firmador.GenerateSignature()));
            // Changing Folio from 1 to 2 after signing changes the original string, so the Sello
            // no longer matches the document.
            if (alterarDespuesDeSellar)
                doc.DocumentElement.SetAttribute("Folio", "2");
            // The exact text returned here is what the rejection test compares with the XML the
            // PAC reports.
            return doc.OuterXml;
        }

        [Fact]
        public void Timbrar_CfdiSellado_DevuelveTimbreQueElSatReportaVigente()
        {
            // A total of 116 becomes "116.00" in the CFDI, and the status query below sends the
            // same 116m.
            var xml = CfdiSellado(116m);

            var r = pac.Timbrar(Encoding.UTF8.GetBytes(xml));

            Assert.Null(r.Error);
            // Single fails unless exactly one TimbreFiscalDigital element appears in the stamped
            // CFDI.
            var tfd = XDocument.Parse(r.Cfdi).Descendants(XName.Get("TimbreFiscalDigital", "http://www.sat.gob.mx/TimbreFiscalDigital")).Single();
            Assert.Equal(r.Uuid, (string)tfd.Attribute("UUID"));
            // The stamp must carry the seal of the CFDI that was sent as its SelloCFD.
            Assert.Equal(XDocument.Parse(xml).Root.Attribute("Sello").Value, (string)tfd.Attribute("SelloCFD"));
            // Queries the status with the same RFCs, total and UUID that went into the CFDI.
            Assert.Equal("Vigente", pac.Estado(RfcEmisor, RfcReceptor, 116m, r.Uuid).Estado);
        }

        [Fact]
        public void Cancelar_CfdiTimbrado_ElSatLoReportaCancelado()
        {
            // A fresh CFDI is stamped first so there is a UUID to cancel.
            var timbrado = pac.Timbrar(Encoding.UTF8.GetBytes(CfdiSellado(58m)));

            var acuse = pac.Cancelar(timbrado.Uuid, RfcEmisor, cer, key, Contrasena);

            Assert.Null(acuse.Error);
            // The acknowledgement text must mention the cancelled UUID.
            Assert.Contains(timbrado.Uuid, acuse.Cfdi);
            // After cancelling, the status query for the same UUID must answer "Cancelado".
            Assert.Equal("Cancelado", pac.Estado(RfcEmisor, RfcReceptor, 58m, timbrado.Uuid).Estado);
        }

        [Fact]
        public void Timbrar_SelloQueNoCorresponde_ElPacLoRechazaConElXmlEnviado()
        {
            // Sealed correctly, then altered, so the seal no longer matches.
            var xml = CfdiSellado(10m, alterarDespuesDeSellar: true);

            var r = pac.Timbrar(Encoding.UTF8.GetBytes(xml));

            // A rejected stamp comes back through the CFDIException path, leaving Uuid null.
            Assert.Null(r.Uuid);
            Assert.StartsWith("CFDI40102", r.Error);
            // XmlGenerado must equal the exact string that was sent, byte for byte as text.
            Assert.Equal(xml, r.XmlGenerado);
        }
    }
}
