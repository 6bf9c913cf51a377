/*
 * Exercises the sealing of Mexican tax documents with a certificate and key generated for each
 * test. The constructor creates a 2048-bit RSA pair, then writes a DER certificate signed with its
 * own key and carrying NoCertificado in its serial, plus a PKCS#8 key encrypted with Contrasena,
 * into a temporary folder that Dispose deletes. GenerarXml40 builds a CFDI 4.0 income voucher, and
 * the tests derive its original chain, seal that chain with the key and verify the seal against
 * the certificate. The withholding test does the same through ServiciosRetenciones, and changing
 * one amount in a chain must make verification fail.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;
using SuperADMINISTRADOR.Retenciones.Core;
using SuperADMINISTRADOR.Retenciones.Services;
using VelleLio.CFD;
using VelleLio.CFD.Core;
using VelleLio.CFD.Documentos;
using VelleLio.CFD.Generadores;
using Xunit;

namespace SuperADMINISTRADOR.Tests.CFD
{
    /// <summary>
    /// Sellado de comprobantes con un CSD de prueba que genera la prueba (certificado .cer DER y llave .key
    /// PKCS#8 cifrada, como los que entrega el SAT).
    /// </summary>
    public class CfdSelladoTests : IDisposable
    {
        /// <summary>
        /// NoCertificado is written into both the voucher and the certificate serial. The
        /// withholding test reads the number back from the certificate file, so the two must match.
        /// </summary>
        const string NoCertificado = "30001000000500003416";
        const string Contrasena = "12345678a";

        readonly string _dir;
        readonly string _rutaCer;
        readonly string _rutaKey;

        public CfdSelladoTests()
        {
            // A GUID-named folder per instance keeps each test's .cer and .key apart, and Dispose
            // removes the folder together with its contents.
            _dir = Path.Combine(Path.GetTempPath(), "cfd-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_dir);
            _rutaCer = Path.Combine(_dir, "csd.cer");
            _rutaKey = Path.Combine(_dir, "csd.key");

            var generador = new RsaKeyPairGenerator();
            generador.Init(new KeyGenerationParameters(new SecureRandom(), 2048));
            AsymmetricCipherKeyPair llaves = generador.GenerateKeyPair();

            var cert = new X509V3CertificateGenerator();
            // Como en los CSD del SAT, el número de serie son los dígitos ASCII del número de certificado.
            cert.SetSerialNumber(new BigInteger(1, Encoding.ASCII.GetBytes(NoCertificado)));
            cert.SetIssuerDN(new X509Name("CN=AC DE PRUEBAS"));
            cert.SetSubjectDN(new X509Name("CN=ESCUELA KEMPER URGATE,O=ESCUELA KEMPER URGATE"));
            cert.SetNotBefore(DateTime.UtcNow.AddDays(-1));
            cert.SetNotAfter(DateTime.UtcNow.AddYears(4));
            cert.SetPublicKey(llaves.Public);
            cert.AddExtension(X509Extensions.KeyUsage, true, new KeyUsage(KeyUsage.DigitalSignature | KeyUsage.NonRepudiation));
            // GetEncoded yields the certificate's DER bytes, the binary .cer form that the sealing
            // code reads.
            File.WriteAllBytes(_rutaCer, cert.Generate(new Asn1SignatureFactory("SHA256WITHRSA", llaves.Private)).GetEncoded());

            byte[] sal = new byte[8];
            new SecureRandom().NextBytes(sal);
            // The key is encrypted by password-based triple-DES with SHA-1, using the random
            // 8-byte salt and 2048 iterations. Reading it back needs Contrasena.
            File.WriteAllBytes(_rutaKey, EncryptedPrivateKeyInfoFactory.CreateEncryptedPrivateKeyInfo(
                "PBEwithSHA-1and3-keyTripleDES-CBC", Contrasena.ToCharArray(), sal, 2048, llaves.Private).GetEncoded());
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        /// <summary>
        /// Comprobante de ingreso CFDI 4.0 escrito por GeneradorXML, como lo hace Firmar antes de sellar.
        /// </summary>
        static string GenerarXml40()
        {
            // The date 2024-05-10 10:20:30 returns both inside the chain and as the fecha output
            // of GenerarCadenaOriginal, and the amounts of 100 appear as 100.00.
            var comprobante = new Comprobante("17", new DateTime(2024, 5, 10, 10, 20, 30), "PUE", 100m, 100m, TipoComprobante.ingreso,
                0, "A", "", 0m, "", "03", 0, "", "MXN", "", "", 0, 0, true);
            comprobante.NoCertificado = NoCertificado;
            comprobante.AgregarEmisor("EKU9003173C9", "ESCUELA KEMPER URGATE", "Av. Juárez", "Monterrey", "Nuevo León", "México", "64000",
                strRegimenFiscalClave: "601");
            comprobante.AgregarReceptor("XAXX010101000", "México", "Público en general", strUsoCFDI: "S01");
            comprobante.AgregarConcepto(1m, "Servicio   de  prueba", 100m, 100m, "Servicio",
                strClaveProdServicio: "01010101", strClaveUnidadSAT: "E48");

            // The "usaCFDI40" entry in DatosExternos asks the generator for version 4.0 output,
            // which is written into the MemoryStream.
            var oDe = new DatosExternos { { "usaCFDI40", true } };
            var salida = new MemoryStream();
            object documento;
            new GeneradorXML().Generar(out documento, comprobante, salida, oDe, false, new DatosDocumento(comprobante), "", true);
            // The UTF-8 text can begin with a byte-order mark. That mark and any spaces are
            // trimmed so the string starts at the XML declaration.
            return Encoding.UTF8.GetString(salida.ToArray()).TrimStart('\uFEFF', ' ');
        }

        [Fact]
        public void CadenaOriginalDeUnCfdi40SigueLasReglasDelSat()
        {
            string cadena = "";
            DateTime? fecha = null;

            // GenerarCadenaOriginal returns its results through the ref arguments, filling cadena
            // with the chain and fecha with the voucher date.
            ComprobanteFiscalBase.GenerarCadenaOriginal(GenerarXml40(), ref cadena, ref fecha, EnumTipoComprobanteEmitir.CFDI33, false, true);

            // Atributos en el orden del anexo 20 (los opcionales vacíos no aparecen), espacios normalizados.
            Assert.Equal("||4.0|A|17|2024-05-10T10:20:30|03|30001000000500003416|100.00|MXN|100.00|I|01|PUE|64000" +
                "|EKU9003173C9|ESCUELA KEMPER URGATE|601" +
                "|XAXX010101000|PÚBLICO EN GENERAL|64000|616|S01" +
                "|01010101|1|E48|Servicio|Servicio de prueba|100.00|100.00|01||", cadena);
            Assert.Equal(new DateTime(2024, 5, 10, 10, 20, 30), fecha);
        }

        [Fact]
        public void ElSelloVerificaConElCertificadoYFallaSiCambiaElComprobante()
        {
            string cadena = "";
            DateTime? fecha = null;
            ComprobanteFiscalBase.GenerarCadenaOriginal(GenerarXml40(), ref cadena, ref fecha, EnumTipoComprobanteEmitir.CFDI33, false, true);

            // CalculaFirma signs the chain with the encrypted key and its password, and
            // CalculaFirmaBase64 turns the signature into the Base64 text used as the seal.
            string sello = ComprobanteFiscalBase.CalculaFirmaBase64(ComprobanteFiscalBase.CalculaFirma(cadena, _rutaKey, Contrasena));
            var documento = new Ingreso();

            Assert.True(documento.ValidaFirma(sello, _rutaCer, cadena, fecha, true));
            // Changing the total from 100.00 to 101.00 in the chain must make the same seal fail
            // verification.
            Assert.False(documento.ValidaFirma(sello, _rutaCer, cadena.Replace("|100.00|MXN|100.00|", "|100.00|MXN|101.00|"), fecha, true));
        }

        [Fact]
        public void LaConstanciaDeRetencionesLlevaElSelloDeSuCadenaOriginal()
        {
            // RutaFisica ends with the directory separator and RutaCer and RutaKey are bare file
            // names in that folder. The password is passed as Base64 of its UTF-8 bytes.
            var csd = new CSDRetencion
            {
                RutaFisica = _dir + Path.DirectorySeparatorChar,
                RutaCer = "csd.cer",
                RutaKey = "csd.key",
                Contrasena = Convert.ToBase64String(Encoding.UTF8.GetBytes(Contrasena))
            };
            var retencion = new SuperADMINISTRADOR.Retenciones.Core.Retenciones
            {
                FolioInt = "R-1",
                FechaExp = new DateTime(2024, 5, 10, 10, 20, 30),
                LugarExpRetenc = "64000",
                CveRetenc = "14",
                Emisor = new SuperADMINISTRADOR.Retenciones.Core.Emisor { RFCEmisor = "eku9003173c9", NomDenRazSocE = "ESCUELA KEMPER URGATE", RegimenFiscalE = "601" },
                Receptor = new SuperADMINISTRADOR.Retenciones.Core.Receptor
                {
                    Nacionalidad = "Nacional",
                    Nacional = new Nacional { RFCRecep = "xoji740919u48", NomDenRazSocR = "INGRID XODAR JIMENEZ", DomicilioFiscalR = "76028" }
                },
                Periodo = new Periodo { MesIni = 1, MesFin = 12, Ejerc = 2023 },
                Totales = new Totales
                {
                    montoTotOperacion = 1000m,
                    montoTotGrav = 1000m,
                    montoTotExent = 0m,
                    montoTotRet = 100m,
                    ImpRetenidos = new ImpRetenidos { BaseRet = 1000m, Impuesto = "001", montoRet = 100m, TipoPagoRet = "01" }
                },
                Complemento = new SuperADMINISTRADOR.Retenciones.Core.Complemento()
            };
            // NumCert is read from the certificate file rather than copied from the constant. The
            // NoCertificado attribute is then checked against the constant, which ties it to the
            // serial set in the constructor.
            retencion.NumCert = new ServiciosCSD().ObtenerNumeroCertificado(csd);
            var servicio = new ServiciosRetenciones();

            XmlDocument xml = servicio.GenerarXMLRetenciones(retencion, csd);

            // In the expected chain the lowercase RFCs given above come out uppercased and every
            // amount has two decimals. The fields run from the header through the issuer, the
            // recipient, the period and the totals, down to the withheld tax.
            Assert.Equal("||2.0|30001000000500003416|R-1|2024-05-10T10:20:30|64000|14|EKU9003173C9|ESCUELA KEMPER URGATE|601" +
                "|Nacional|XOJI740919U48|INGRID XODAR JIMENEZ|76028|01|12|2023|1000.00|1000.00|0.00|100.00|1000.00|001|100.00|01||",
                servicio.CadenaOriginal);
            XmlElement raiz = xml.DocumentElement;
            Assert.Equal("http://www.sat.gob.mx/esquemas/retencionpago/2", raiz.NamespaceURI);
            Assert.Equal(NoCertificado, raiz.GetAttribute("NoCertificado"));
            Assert.True(ServiciosCSD.ValidaFirma(raiz.GetAttribute("Sello"), _rutaCer, servicio.CadenaOriginal));
            // Lowering the withheld amount from 100.00 to 90.00 in the chain must make the stored
            // seal fail verification.
            Assert.False(ServiciosCSD.ValidaFirma(raiz.GetAttribute("Sello"), _rutaCer, servicio.CadenaOriginal.Replace("|100.00|01||", "|90.00|01||")));
        }
    }
}
