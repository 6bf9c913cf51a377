/*
 * Creates a temporary CSD for each test instance (a self-signed RSA-2048 certificate and its
 * PKCS#8 key encrypted with a password) and feeds built accounts and balances to the
 * chart-of-accounts and trial-balance services. Each test checks the returned XML through its
 * namespace and XPath, and reads it back with XmlSerializer into the schema classes. A test then
 * verifies the seal by checking a SHA1-RSA signature over the expected original string against the
 * certificate's public key. The constructor writes csd.cer and csd.key, Csd() points the services
 * at that folder, and Dispose deletes it; xUnit builds a new instance for each test, so no test
 * shares keys or files with another.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Org.BouncyCastle.Asn1.Pkcs;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;
using SuperADMINISTRADOR.Contabilidad.Core;
using SuperADMINISTRADOR.Contabilidad.Services;
using SuperADMINISTRADOR.Core;
using Xunit;

namespace SuperADMINISTRADOR.Tests.Contabilidad
{
    /// <summary>
    /// The electronic-accounting documents (chart of accounts, trial balance) as 027 has them built:
    /// the schema's structure and a seal made with the company's CSD (a certificate and an encrypted
    /// PKCS#8 key that the test makes).
    /// </summary>
    public class ElectronicAccountingTests : IDisposable
    {
        /// <summary>
        /// The certificate number the services must report as noCertificado.
        /// </summary>
        private const string Serie = "30001000000400002434";
        /// <summary>
        /// The key file is encrypted with this password, and Csd() sends it by default.
        /// </summary>
        private const string Password = "12345678a";
        /// <summary>
        /// A new GUID for each instance keeps every test's folder apart.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "contab-" + Guid.NewGuid().ToString("N"));
        private readonly X509Certificate _cert;

        public ElectronicAccountingTests()
        {
            Directory.CreateDirectory(_dir);
            var gen = new RsaKeyPairGenerator();
            gen.Init(new KeyGenerationParameters(new SecureRandom(), 2048));
            AsymmetricCipherKeyPair keys = gen.GenerateKeyPair();

            var certGen = new X509V3CertificateGenerator();
            // The tax authority's certificate numbers are the ASCII digits of the serial number's bytes.
            certGen.SetSerialNumber(new BigInteger(1, Encoding.ASCII.GetBytes(Serie)));
            certGen.SetIssuerDN(new X509Name("CN=AC de prueba"));
            certGen.SetSubjectDN(new X509Name("CN=EMPRESA DE PRUEBA SA DE CV"));
            certGen.SetNotBefore(DateTime.UtcNow.AddDays(-1));
            certGen.SetNotAfter(DateTime.UtcNow.AddYears(1));
            certGen.SetPublicKey(keys.Public);
            // The certificate is signed with its own private key: issuer and subject share one key
            // pair.
            _cert = certGen.Generate(new Asn1SignatureFactory("SHA256WITHRSA", keys.Private));
            // csd.cer holds the DER encoding that AssertSealVerifies compares in Base64.
            File.WriteAllBytes(Path.Combine(_dir, "csd.cer"), _cert.GetEncoded());

            // An 8-byte random salt and 2048 iterations of triple-DES password encryption protect
            // the private key in csd.key.
            var salt = new byte[8];
            new SecureRandom().NextBytes(salt);
            EncryptedPrivateKeyInfo encrypted = EncryptedPrivateKeyInfoFactory.CreateEncryptedPrivateKeyInfo(
                "PBEwithSHA-1and3-keyTripleDES-CBC", Password.ToCharArray(), salt, 2048, PrivateKeyInfoFactory.CreatePrivateKeyInfo(keys.Private));
            File.WriteAllBytes(Path.Combine(_dir, "csd.key"), encrypted.GetEncoded());
        }

        public void Dispose()
        {
            // The recursive delete removes the folder with both files.
            Directory.Delete(_dir, true);
        }

        /// <summary>
        /// Relative file names under a folder path that ends with the separator; the password goes
        /// as Base64 of its UTF-8 bytes, and the wrong-password test passes a different one.
        /// </summary>
        private CSDContabilidad Csd(string password = Password)
        {
            return new CSDContabilidad
            {
                RutaFisica = _dir + Path.DirectorySeparatorChar,
                RutaCer = "csd.cer",
                RutaKey = "csd.key",
                Contrasena = Convert.ToBase64String(Encoding.UTF8.GetBytes(password))
            };
        }

        /// <summary>
        /// A null code leaves CodigoAgrupadorSAT null; naturaleza 1 and 2 show up in the XML as D
        /// and A.
        /// </summary>
        private static CuentaContable Cuenta(int id, string linea, string nombre, int nivel, int naturaleza, string codigo, CuentaContable padre = null)
        {
            return new CuentaContable
            {
                Id = id, LineaImpresion = linea, Nombre = nombre, NumeroNivel = nivel, NaturalezaDelSaldo = naturaleza, Padre = padre,
                CodigoAgrupadorSAT = codigo == null ? null : new CodigoAgrupadorSATCuentaContable { Clave = codigo }
            };
        }

        /// <summary>
        /// Maps the generated document onto the schema class so the tests can check typed values.
        /// </summary>
        private static T Read<T>(XmlDocument doc)
        {
            using (var reader = new XmlNodeReader(doc))
                return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
        }

        /// <summary>
        /// The document must carry our certificate (Base64 DER) and its number, and the seal must
        /// be a valid SHA1-RSA signature of the UTF-8 original string.
        /// </summary>
        private void AssertSealVerifies(string cadenaOriginal, string sello, string certificado, string noCertificado)
        {
            Assert.Equal(Convert.ToBase64String(_cert.GetEncoded()), certificado);
            Assert.Equal(Serie, noCertificado);
            ISigner verifier = SignerUtilities.GetSigner("SHA1WithRSAEncryption");
            verifier.Init(false, _cert.GetPublicKey());
            byte[] data = Encoding.UTF8.GetBytes(cadenaOriginal);
            verifier.BlockUpdate(data, 0, data.Length);
            Assert.True(verifier.VerifySignature(Convert.FromBase64String(sello)));
        }

        [Fact]
        public void ChartOfAccountsXmlHasTheSchemaStructureAndASealThatVerifies()
        {
            // Bancos is the parent of Banco Nacional; the list is given out of order to check the
            // service's ordering.
            var bancos = Cuenta(1, "1000", "Bancos", 1, 1, "102.01");
            var cuentas = new List<CuentaContable>
            {
                Cuenta(3, "2000", "Proveedores", 1, 2, "201.01"),
                Cuenta(2, "1000-001", "Banco Nacional", 2, 1, "102.01", bancos),
                bancos
            };
            var parametros = new GenerarXMLCuentaContableUI { EmpresaRFC = "AAA010101AAA", Anio = 2024, Mes = 3 };

            XmlDocument doc = new ServiciosCatalogo().GenerarXMLCuentasContables(cuentas, parametros, Csd());

            Assert.Equal("Catalogo", doc.DocumentElement.LocalName);
            Assert.Equal("http://www.sat.gob.mx/esquemas/ContabilidadE/1_3/CatalogoCuentas", doc.DocumentElement.NamespaceURI);
            // The month is written with two digits.
            Assert.Equal("03", doc.DocumentElement.GetAttribute("Mes"));
            var ns = new XmlNamespaceManager(doc.NameTable);
            ns.AddNamespace("c", "http://www.sat.gob.mx/esquemas/ContabilidadE/1_3/CatalogoCuentas");
            Assert.Equal(3, doc.SelectNodes("/c:Catalogo/c:Ctas", ns).Count);
            Assert.Equal("102.01", ((XmlElement)doc.SelectSingleNode("/c:Catalogo/c:Ctas[@NumCta='1000-001']", ns)).GetAttribute("CodAgrup"));

            Catalogo catalogo = Read<Catalogo>(doc);
            Assert.Equal("1.3", catalogo.Version);
            // The accounts come out ordered by print line: 1000, 1000-001, 2000.
            Assert.Equal(new[] { "1000", "1000-001", "2000" }, catalogo.Ctas.Select(c => c.NumCta));
            // SubCtaDe is the parent's print line, and it is empty for first-level accounts.
            Assert.Equal(new[] { null, "1000", null }, catalogo.Ctas.Select(c => c.SubCtaDe));
            // Nature 1 maps to D and nature 2 maps to A.
            Assert.Equal(new[] { "D", "D", "A" }, catalogo.Ctas.Select(c => c.Natur));
            // The grouping code 201.01 becomes the enum member Item20101.
            Assert.Equal(c_CodAgrup.Item20101, catalogo.Ctas[2].CodAgrup);
            // The sealed values, in the order the service lists them (enum values by their member names).
            AssertSealVerifies("||1.3|AAA010101AAA|Item03|2024|Item10201|1000|Bancos|1|D|Item10201|1000-001|Banco Nacional|1000|2|D|Item20101|2000|Proveedores|1|A||",
                catalogo.Sello, catalogo.Certificado, catalogo.noCertificado);
        }

        [Fact]
        public void ChartOfAccountsWarnsOfGroupingCodesTheAuthorityRejects()
        {
            // Activo has code 102, but its child Caja has 101.01, and Acreedores, of the other
            // nature, has 101.01 too.
            var activo = Cuenta(1, "1000", "Activo", 1, 1, "102");
            var cuentas = new List<CuentaContable>
            {
                activo,
                Cuenta(2, "1000-001", "Caja", 2, 1, "101.01", activo),
                Cuenta(3, "2000", "Acreedores", 1, 2, "101.01")
            };

            List<CatalogoCtas> ctas = new ServiciosCatalogo().ObtenerCatalogoCtas(cuentas);

            // The parent's warning: its sub-accounts use other grouping codes.
            Assert.Equal("El Codigo SAT no es Ultimo nivel. Contiene Subcuentas con diferentes Código Agrupador.", ctas[0].Advertencia);
            // Caja's code differs from its parent's 102, and 101.01 is shared by a debit account
            // and a credit account.
            Assert.Equal("Código diferente a su Padre 102. Contiene Ambas Naturalezas.", ctas[1].Advertencia);
            // Acreedores gets only the mixed-nature warning, since it has no parent.
            Assert.Equal("Contiene Ambas Naturalezas.", ctas[2].Advertencia);
        }

        private static SaldoMensualCapturaPoliza Saldo(CuentaContable cuenta, decimal d00, decimal h00, decimal d02, decimal h02, decimal d03, decimal h03)
        {
            // Debits and credits of periods 00, 02 and 03 only; every other period stays at zero.
            return new SaldoMensualCapturaPoliza { CuentaContable = cuenta, D00 = d00, H00 = h00, D02 = d02, H02 = h02, D03 = d03, H03 = h03 };
        }

        [Fact]
        public void TrialBalanceXmlHasTheSchemaStructureTotalsAndASealThatVerifies()
        {
            var bancos = Cuenta(1, "1000", "Bancos", 1, 1, "102.01");
            var banco = Cuenta(2, "1000-001", "Banco Nacional", 2, 1, "102.01", bancos);
            var proveedores = Cuenta(3, "2000", "Proveedores", 1, 2, "201.01");
            var saldos = new List<SaldoMensualCapturaPoliza>
            {
                Saldo(proveedores, 0m, 500m, 100m, 0m, 200m, 50m),
                Saldo(bancos, 1000m, 0m, 0m, 100m, 50m, 200m),
                Saldo(banco, 1000m, 0m, 0m, 100m, 50m, 200m)
            };
            var parametros = new GenerarXMLBalanzaMensual { EmpresaRFC = "AAA010101AAA", Anio = 2024, Mes = 3, TipoEnvio = "N" };
            decimal cargos = 0, abonos = 0;

            // The totals come back through the ref arguments.
            XmlDocument doc = new ServiciosBalanza().GenerarXMLBalanzaMensual(saldos, parametros, ref cargos, ref abonos, Csd());

            Assert.Equal("http://www.sat.gob.mx/esquemas/ContabilidadE/1_3/BalanzaComprobacion", doc.DocumentElement.NamespaceURI);
            Balanza balanza = Read<Balanza>(doc);
            Assert.Equal(BalanzaMes.Item03, balanza.Mes);
            Assert.False(balanza.FechaModBalSpecified);
            Assert.Equal(new[] { "1000", "1000-001", "2000" }, balanza.Ctas.Select(c => c.NumCta));
            // Bancos (debit nature): opening 1000 - 100 = 900, month +50 -200, closing 750.
            Assert.Equal(new[] { 900m, 50m, 200m, 750m }, new[] { balanza.Ctas[0].SaldoIni, balanza.Ctas[0].Debe, balanza.Ctas[0].Haber, balanza.Ctas[0].SaldoFin });
            // Proveedores (credit nature): opening 500 - 100 = 400, month +50 -200, closing 250.
            Assert.Equal(new[] { 400m, 200m, 50m, 250m }, new[] { balanza.Ctas[2].SaldoIni, balanza.Ctas[2].Debe, balanza.Ctas[2].Haber, balanza.Ctas[2].SaldoFin });
            // Only the first-level accounts count in the totals: the sub-account is held in Bancos.
            Assert.Equal(250m, cargos);
            Assert.Equal(250m, abonos);
            AssertSealVerifies("||1.3|AAA010101AAA|Item03|2024|N|1000|900.00|50.00|200.00|750.00|1000-001|900.00|50.00|200.00|750.00|2000|400.00|200.00|50.00|250.00||",
                balanza.Sello, balanza.Certificado, balanza.noCertificado);
        }

        [Fact]
        public void AnnualTrialBalanceIsPeriodThirteenWithTheYearAsOpeningBalance()
        {
            var caja = Cuenta(1, "1000", "Caja", 1, 1, "101.01");
            // Periods 00 to 12 give the opening balance, 100 + 40 − 10 = 130; period 13 gives the
            // movement, D13 = 5, so the closing balance is 135.
            var saldo = new SaldoMensualCapturaPoliza { CuentaContable = caja, D00 = 100m, D05 = 40m, H12 = 10m, D13 = 5m };

            List<BalanzaCtas> ctas = new ServiciosBalanza().ObtenerBalanza(new List<SaldoMensualCapturaPoliza> { saldo },
                new GenerarXMLBalanzaMensual { Anio = 2024, Mes = 12, Anual = true });

            Assert.Equal(130m, ctas[0].SaldoIni);
            Assert.Equal(5m, ctas[0].Debe);
            Assert.Equal(135m, ctas[0].SaldoFin);
        }

        [Fact]
        public void SealingWithAWrongKeyPasswordFailsWithTheCsdMessage()
        {
            // Sealing with the password "otra" fails while opening csd.key.
            var ex = Assert.Throws<Exception>(() => ServiciosCSD.SellarXML(new List<string> { "1.3", "AAA010101AAA" }, Csd("otra")));
            Assert.Equal("La contraseña para abrir la llave privada de Certificado de Sello Digital no es válida.", ex.Message);
        }
    }
}
