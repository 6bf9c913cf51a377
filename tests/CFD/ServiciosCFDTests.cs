// Tests of the electronic-invoicing service (023 VelleLio.Infraestructure.Services.ServiciosCFD, the "ServiciosCFD" object
// of the web app) on a company database of the SQL Server stand-in and the PAC stand-in (stubs/PacServer): issuing a
// CFDI 4.0 (sealed with a test CSD, stamped by the PAC, stored in tblCFD/tblCFD_XML), cancelling it, storing a received
// XML, listing the stored vouchers and downloading them as a ZIP. The service runs in its own AppDomain whose settings
// point the PAC client's fixed addresses at the stand-in (as Web.config does in the web application), on the request
// database that NHibernateHelper opens from the Config folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Ionic.Zip;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;
using SuperADMINISTRADOR.Tests.PAC;
using SuperADMINISTRADOR.Tests.SqlServer;
using VelleLio.Base.Data;
using VelleLio.CFD.Core;
using VelleLio.CFD.Documentos;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Data;
using VelleLio.Infraestructure.Services;
using Xunit;

namespace SuperADMINISTRADOR.Tests.CFD
{
    /// <summary>Runs ServiciosCFD in the AppDomain whose settings point at the PAC stand-in, in the database's transaction.</summary>
    public class ServiciosCFDEnDominio : MarshalByRefObject
    {
        /// <summary>
        /// Key of the request database's file under Config; Peticion hands it to NHibernateHelper
        /// to open, commit, roll back and close that database's session, so Preparar must set it
        /// before any other call.
        /// </summary>
        string clave;
        /// <summary>
        /// Connection string given to the CFDDAO that each request builds for its own ServiciosCFD.
        /// </summary>
        string conexion;

        /// <summary>
        /// Must run once, right after the instance is created in the other domain and before any
        /// request method, because both fields start null.
        /// </summary>
        public void Preparar(string claveBaseDatos, string cadenaConexion)
        {
            clave = claveBaseDatos;
            conexion = cadenaConexion;
        }

        /// <summary>One request: the service on the request's database, committed at the end (as the web app's filter does).</summary>
        T Peticion<T>(Func<ServiciosCFD, T> trabajo)
        {
            // Order matters: the session opens before the service is built, and the commit runs
            // only after the work returns, so a failing step commits nothing. Any exception is
            // rethrown as an InvalidOperationException whose message is the inner exception's full
            // ToString(). That lets the test domain match the service's own text on error.Message.
            try
            {
                NHibernateHelper.Instance.GetSessionFrom(clave);
                T resultado = trabajo(new ServiciosCFD(new CFDDAO(conexion)));
                NHibernateHelper.Instance.CommitTransactionOn(clave);
                return resultado;
            }
            catch (Exception ex)
            {
                // A failed rollback is swallowed so that it can't replace the exception being
                // reported.
                try { NHibernateHelper.Instance.RollbackTransactionOn(clave); } catch (Exception) { }
                throw new InvalidOperationException(ex.ToString());
            }
            finally
            {
                // Runs on success and failure alike, so each request opens a fresh session.
                NHibernateHelper.Instance.CloseSessionOn(clave);
            }
        }

        /// <summary>Issues invoice A-&lt;folio&gt; of one line (100 + 16% VAT) as the sales service does; returns its UUID.</summary>
        public string Facturar(string folio, string rfcEmisor, string rfcReceptor, string rutaCer, string rutaKey, string contrasena, string almacen)
        {
            return Peticion(s =>
            {
                // One positional concept row in the order Guardar reads it: quantity 1 at 100.00,
                // with 116.00 as the line total including tax.
                var conceptos = new List<string[]> { new[] { "1", "Servicio de prueba", "100.00", "100.00", "Servicio", "SERV-1", "1", "", null, "", "", "", "", "", "", "", "", "116.00", "100.00", "100.00", "01010101", "E48", "" } };
                var traslados = new List<string[]> { new[] { "IVA", "16.00", "16.00", "100.00", "" } };
                // Tax detail on base 100.00 at rate 0.160000, so 100 × 0.16 = 16.00, matching the
                // 16.00 transfer above and the 116 total.
                var trasladosDetalle = new List<string[]> { new[] { "IVA", "16.00", "0.160000", "", "0", "002", "", "100.00" } };
                // Subtotal 100m and total 116m must agree with the rows above. The PAC password
                // travels base64-encoded. The named arguments select CFDI 4.0, series A and skip
                // the PDF. The last assertions of the tests expect exactly these amounts.
                s.Guardar(folio, DateTime.Now.AddMinutes(-5), 0, 0, "01", 100m, 116m, (int)TipoComprobante.ingreso, 0, "A", "", 0m, "", "PUE",
                    rfcEmisor, "ESCUELA KEMPER URGATE", "Av. Juárez", "Monterrey", "Nuevo León", "México", "42501", "", "", "", "", "", true,
                    "", "", "", "", "", "", "", "", "", "",
                    rfcReceptor, "México", "PUBLICO EN GENERAL", "", "", "", "", "42501", "", "", "", "",
                    rutaCer, rutaKey, contrasena, traslados, new List<string[]>(), conceptos, "", almacen, "", "", true,
                    "VelleLio.CFDI.PAC_SW", "pruebas@vellelio.com.mx", Convert.ToBase64String(Encoding.UTF8.GetBytes("pruebas")),
                    Moneda: "MXN", idEmpresa: 1, noGenerarPDF: true, usoCFDIClave: "S01", htImpTraslDetalle: trasladosDetalle,
                    regimenFiscalClave: "601", codigoPostalEmision: "42501", strRegimenFiscalReceptor: "616", usaCFDI40: true);
                // Single throws if the save stored no voucher, or more than one, with this folio.
                // Each test therefore issues its own folio on its own fresh database.
                Comprobante guardado = s.ObtenerComprobantes(folio: folio, emitidos: true).Single();
                return guardado.UUID;
            });
        }

        public string[] Consultar(string rfcEmisor, string folio)
        {
            return Peticion(s =>
            {
                // Looks up series A of the issuer. The returned array is read by position in the
                // tests: 0 id, 1 UUID, 2 status, 3 stored XML.
                Comprobante c = s.ConsultarCFD(rfcEmisor, folio, 0, "A", 0, EstatusDoc.NoAplica);
                return new[] { c.Id.ToString(), c.UUID, c.Estatus.ToString(), c.ArchivoXML };
            });
        }

        public string EstadoEnElSat(string rfcEmisor, string rfcReceptor, decimal total, string uuid)
        {
            // Returns only the state text of the status query; the tests expect "Vigente" after
            // issuing and "Cancelado" after cancelling.
            return Peticion(s => s.VerificarEstadoCfdiPAC(rfcEmisor, rfcReceptor, total, uuid, "demo", true).Estado);
        }

        public bool Cancelar(string rfcEmisor, string folio, string rutaCer, string rutaKey, string contrasena)
        {
            return Peticion(s =>
            {
                // Returns true only to fit Peticion<T>; a failed cancellation reaches the caller
                // as the InvalidOperationException of Peticion.
                s.Cancelar(rfcEmisor, folio, 0, "A", 0, "Cancelada en la prueba", "", "", "", rutaCer, rutaKey, contrasena, "VelleLio.CFDI.PAC_SW",
                    "pruebas@vellelio.com.mx", Convert.ToBase64String(Encoding.UTF8.GetBytes("pruebas")), motivoCancelacionSAT: "02");
                return true;
            });
        }

        public long[] AlmacenarRecibido(string xml)
        {
            // One stored id comes back per XML passed; callers pass one and take Single.
            return Peticion(s => s.AlmacenarCFDRecibidos(new[] { xml }).ToArray());
        }

        /// <summary>The tax authority's download of the CFDI of an RFC of the last two days (tipo 1 issued, 2 received), one UUID: UUID|already stored.</summary>
        public string[] DescargarDelSat(string rfc, int tipo, string uuid)
        {
            // tipo is cast straight to enumTipoComprobante, with 2 used for received vouchers.
            // Each result is "UUID|ExistenteSASAT", so a voucher already stored shows as "|1" and
            // a new one as "|0".
            return Peticion(s => s.DescargaMasivaSAT(new Parametros { Rfc = rfc, Contrasena = "ciec", Tipo = (enumTipoComprobante)tipo, Uuid = uuid,
                FechaInicial = DateTime.Today.AddDays(-1), FechaFinal = DateTime.Today }).Select(c => c.UUID + "|" + c.ExistenteSASAT).ToArray());
        }

        /// <summary>The stored issued CFDI of the RFC of the last two days against the tax authority's: ingresos agree, their UUIDs that differ, and the number in force at the authority.</summary>
        public string[] Conciliar(string rfc)
        {
            return Peticion(s =>
            {
                // Only the first entry of each result list is read, so an empty ComprobantesSA or
                // ComprobantesSAT throws here.
                var r = s.ConciliarSASAT(DateTime.Today.AddDays(-1), DateTime.Today, rfc, "ciec", "", "", "", new string[0]);
                return new[] { r.ComprobantesSA[0].Cuadra.ToString(), string.Join(",", r.ComprobantesSA[0].IngresosErrores.Select(c => c.UUID)), r.ComprobantesSAT[0].NumeroRegistrosVigentes.ToString() };
            });
        }

        public bool Eliminar(long id)
        {
            // Returns true only to fit Peticion<T>.
            return Peticion(s => { s.Eliminar(id); return true; });
        }

        public string[] Recibidos()
        {
            // Each entry is "id|UUID|issuer RFC|total", with the total at two decimals; for
            // example, 580 becomes "580.00".
            return Peticion(s => s.ObtenerComprobantes(emitidos: false).Select(c => c.Id + "|" + c.UUID + "|" + c.Emisor.Rfc + "|" + c.Total.ToString("0.00")).ToArray());
        }

        public bool Enviar(long id, string fisicPath, int puertoSmtp)
        {
            return Peticion(s =>
            {
                // The server is loopback on the port the test listens on, with SSL off; the id
                // string is the only voucher sent.
                s.EnviarComprobantes(id.ToString(), "Recibido", "facturas@ejemplo.mx", new[] { "cliente@ejemplo.mx" }, "ESCUELA KEMPER URGATE", fisicPath,
                    "127.0.0.1", puertoSmtp, false, "facturas", "secreto");
                return true;
            });
        }

        /// <summary>Stored received vouchers counted with the interface's default filters, and only the cancelled ones.</summary>
        public long[] TotalesRecibidos()
        {
            // Element 0 uses only the default filters, and element 1 adds the Cancelado status.
            return Peticion(s => new[] { s.ObtenerTotalComprobantes(emitidos: false), s.ObtenerTotalComprobantes(emitidos: false, estatusDocumento: EstatusDoc.Cancelado) });
        }

        public string Descargar(long id, string fisicPath)
        {
            // The voucher is looked up as received and zipped as XML; Single requires exactly one
            // ZIP path back.
            return Peticion(s => s.ObtenerRutaZipComprobantesFisicos(new[] { id.ToString() }, EnumTipoBusquedaComprobante.Recibido, EnumTipoArchivo.XML, fisicPath).Single());
        }
    }

    /// <summary>
    /// xUnit runs tests that share this collection one at a time, not in parallel with each other.
    /// </summary>
    [Collection(SuperADMINISTRADOR.Tests.Infraestructure.ColeccionSqlServer.Nombre)]
    public class ServiciosCFDTests : IClassFixture<PacServerFixture>, IDisposable
    {
        const string RfcEmisor = "EKU9003173C9";
        const string RfcReceptor = "XAXX010101000";
        /// <summary>
        /// CrearCsd writes this text, as ASCII bytes, into the certificate's serial number.
        /// </summary>
        const string NoCertificado = "30001000000400002434";
        /// <summary>
        /// Encrypts the generated .key file and is passed to Guardar and Cancelar so they can open
        /// it.
        /// </summary>
        const string Contrasena = "12345678a";

        /// <summary>
        /// A stamped 3.3 voucher received by RfcEmisor: 5 × 100.00 = 500.00 subtotal, 500 × 0.16 =
        /// 80.00 tax, 580.00 total. The tests check its UUID, issuer RFC and 580.00.
        /// </summary>
        const string XmlRecibido =
            "<?xml version=\"1.0\" encoding=\"utf-8\"?>" +
            "<cfdi:Comprobante xmlns:cfdi=\"http://www.sat.gob.mx/cfd/3\" Version=\"3.3\" Serie=\"B\" Folio=\"77\" Fecha=\"2024-02-10T09:00:00\" " +
            "SubTotal=\"500.00\" Total=\"580.00\" Moneda=\"MXN\" TipoDeComprobante=\"I\" MetodoPago=\"PUE\" LugarExpedicion=\"64000\">" +
            "<cfdi:Emisor Rfc=\"PRO010101AAA\" Nombre=\"Proveedor SA\" RegimenFiscal=\"601\" />" +
            "<cfdi:Receptor Rfc=\"EKU9003173C9\" Nombre=\"ESCUELA KEMPER URGATE\" UsoCFDI=\"G03\" />" +
            "<cfdi:Conceptos><cfdi:Concepto ClaveProdServ=\"01010101\" NoIdentificacion=\"INS-9\" Cantidad=\"5\" ClaveUnidad=\"H87\" Unidad=\"PZA\" " +
            "Descripcion=\"Insumo\" ValorUnitario=\"100.00\" Importe=\"500.00\" /></cfdi:Conceptos>" +
            "<cfdi:Impuestos TotalImpuestosTrasladados=\"80.00\"><cfdi:Traslados><cfdi:Traslado Impuesto=\"002\" TipoFactor=\"Tasa\" TasaOCuota=\"0.160000\" Importe=\"80.00\" /></cfdi:Traslados></cfdi:Impuestos>" +
            "<cfdi:Complemento><tfd:TimbreFiscalDigital xmlns:tfd=\"http://www.sat.gob.mx/TimbreFiscalDigital\" Version=\"1.1\" " +
            "UUID=\"1A2B3C4D-0B1A-4C5E-9E57-3A2B1C0D9E8F\" FechaTimbrado=\"2024-02-10T10:00:00\" /></cfdi:Complemento>" +
            "</cfdi:Comprobante>";

        /// <summary>
        /// What the code of these jobs reads and writes and the web app's schema script (Scripts/BaseDatos/CrearTablas.sql)
        /// does not create yet: two columns that 022's AlmacenaXML writes, tblCFD.existenteSASAT as the int that
        /// CFDDAO.FindAllByProperties reads (the script makes it bit) and the tables that query joins. Asked of the script's
        /// owner; until the script has them the test adds them to its database.
        /// </summary>
        const string EsquemaPendiente =
            "ALTER TABLE tblCFD ADD fechaRecepcion datetime NULL;\n" +
            "ALTER TABLE tblCFD ADD segundosTardoTimbrar int NULL;\n" +
            "ALTER TABLE tblCFD ALTER COLUMN existenteSASAT int NULL;\n" +
            "IF OBJECT_ID('tblUsuariosCajas') IS NULL CREATE TABLE tblUsuariosCajas (id int IDENTITY(1,1) NOT NULL PRIMARY KEY, nombre varchar(100) NULL);\n" +
            "IF OBJECT_ID('tblTiposReposicionesXml') IS NULL CREATE TABLE tblTiposReposicionesXml (id int IDENTITY(1,1) NOT NULL PRIMARY KEY, nombre varchar(100) NULL);\n" +
            "IF OBJECT_ID('tblConceptosPagoXml') IS NULL CREATE TABLE tblConceptosPagoXml (id int IDENTITY(1,1) NOT NULL PRIMARY KEY, nombre varchar(100) NULL, codigoContableCargo varchar(50) NULL);\n" +
            "IF OBJECT_ID('tblClientes') IS NULL CREATE TABLE tblClientes (id int IDENTITY(1,1) NOT NULL PRIMARY KEY, clave int NULL, nombre varchar(250) NULL, rfc varchar(20) NULL);\n" +
            "IF OBJECT_ID('tblDocumentosVentasEmitidos') IS NULL CREATE TABLE tblDocumentosVentasEmitidos (id bigint IDENTITY(1,1) NOT NULL PRIMARY KEY, idCliente int NULL, fechaCancelacion datetime NULL, tipoCambio decimal(18,6) NULL);";

        readonly BaseDatosDAO dao = new BaseDatosDAO();
        readonly BaseDatos entidad;
        readonly BaseDatos entidadXML;
        /// <summary>
        /// Unique per instance; it holds the CSD files, the domain's config and the stored or
        /// zipped vouchers, and Dispose deletes it.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "servicioscfd-" + Guid.NewGuid().ToString("N"));
        readonly string rutaCer;
        readonly string rutaKey;
        readonly string config;
        readonly string configBaseDatos;
        readonly AppDomain dominio;
        readonly ServiciosCFDEnDominio servicio;

        /// <summary>
        /// xUnit builds one instance per test, so every test gets its own pair of databases, CSD
        /// and AppDomain.
        /// </summary>
        public ServiciosCFDTests(PacServerFixture pac)
        {
            var server = new StandInServer();
            // An eight-character random suffix keeps database names apart between tests and runs.
            string nombre = "PRUEBASCFD" + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpperInvariant();
            entidad = new BaseDatos { Servidor = "127.0.0.1," + server.Port, Login = "sa", Password = "sa", NombreBaseDatos = nombre };
            entidadXML = new BaseDatos { Servidor = "127.0.0.1," + server.Port, Login = "sa", Password = "sa", NombreBaseDatos = nombre + "_XML" };
            // Used only if no ancestor of the base directory has the web project's Scripts folder;
            // the loop below walks up to the root looking for one.
            string web = "/work/main/027_SuperADMINISTRADORWeb";
            for (var d = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); d != null; d = d.Parent)
                if (Directory.Exists(Path.Combine(d.FullName, "027_SuperADMINISTRADORWeb", "Scripts"))) { web = Path.Combine(d.FullName, "027_SuperADMINISTRADORWeb"); break; }
            dao.CrearBaseDatos(entidad);
            dao.CrearTablas(entidad, web);
            dao.CrearBaseDatos(entidadXML);
            dao.CrearTablas(entidadXML, web);
            string conexion = dao.CrearConexionBaseDatos(entidad);
            // Each statement runs on its own connection and only against the main database. An
            // ALTER that fails is ignored, while any other SQL error fails the constructor. The
            // CREATE statements guard themselves with OBJECT_ID.
            foreach (string sql in EsquemaPendiente.Split('\n'))
                using (var c = new System.Data.SqlClient.SqlConnection(conexion))
                {
                    c.Open();
                    try { new System.Data.SqlClient.SqlCommand(sql, c).ExecuteNonQuery(); }
                    catch (System.Data.SqlClient.SqlException) when (sql.StartsWith("ALTER")) { } // the script has the column by now
                }

            // The request database, registered as the web app does: Config/<key> holds its NHibernate configuration in base64.
            string clave = "SQLSTANDIN_" + nombre + ".config";
            string nh = "<?xml version=\"1.0\" encoding=\"utf-8\"?><hibernate-configuration xmlns=\"urn:nhibernate-configuration-2.2\">"
                + "<session-factory name=\"SQLSTANDIN_" + nombre + "\">"
                + "<property name=\"connection.provider\">NHibernate.Connection.DriverConnectionProvider</property>"
                + "<property name=\"connection.driver_class\">NHibernate.Driver.SqlClientDriver</property>"
                + "<property name=\"connection.connection_string\">" + conexion + "</property>"
                + "<property name=\"dialect\">NHibernate.Dialect.MsSql2008Dialect</property>"
                + "</session-factory></hibernate-configuration>";
            Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config"));
            configBaseDatos = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config", clave);
            // Base64 of the UTF-8 XML, the form that comment says the web app uses; Dispose
            // deletes this file.
            File.WriteAllText(configBaseDatos, Convert.ToBase64String(Encoding.UTF8.GetBytes(nh)));

            // The issuer's CSD (.cer DER, .key PKCS#8 encrypted): its number in the serial, its RFC in x500UniqueIdentifier.
            Directory.CreateDirectory(dir);
            rutaCer = Path.Combine(dir, "csd.cer");
            rutaKey = Path.Combine(dir, "csd.key");
            CrearCsd(rutaCer, rutaKey, RfcEmisor, NoCertificado, Contrasena);

            // Every fixed PAC and status-query address, plus the download service, is mapped to
            // the local PAC server's port.
            string destino = "http://127.0.0.1:" + pac.Port;
            config = Path.Combine(dir, "web.config");
            File.WriteAllText(config, "<?xml version=\"1.0\" encoding=\"utf-8\"?><configuration><appSettings>"
                + "<add key=\"https://services.sw.com.mx\" value=\"" + destino + "\" />"
                + "<add key=\"https://services.test.sw.com.mx\" value=\"" + destino + "\" />"
                + "<add key=\"http://services.test.sw.com.mx\" value=\"" + destino + "\" />"
                + "<add key=\"http://consultaqrfacturaelectronicatest.sw.com.mx\" value=\"" + destino + "\" />"
                + "<add key=\"https://consultaqr.facturaelectronica.sat.gob.mx\" value=\"" + destino + "\" />"
                + "<add key=\"ServicioDescargaSAT\" value=\"" + destino + "/sat/descarga\" />"
                + "</appSettings></configuration>");
            // The same ApplicationBase lets the domain load this assembly, and ConfigurationFile
            // makes these appSettings its configuration. That is why the service can't run in the
            // test's own domain.
            dominio = AppDomain.CreateDomain("ServiciosCFD", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = config });
            // The result is a proxy, so every call runs in the new domain and its arguments and
            // results cross as copies; Preparar must come next.
            servicio = (ServiciosCFDEnDominio)dominio.CreateInstanceAndUnwrap(typeof(ServiciosCFDEnDominio).Assembly.FullName, typeof(ServiciosCFDEnDominio).FullName);
            servicio.Preparar(clave, conexion);
        }

        /// <summary>A test CSD of the issuer (.cer DER, .key PKCS#8 encrypted): its number in the serial, its RFC in x500UniqueIdentifier.</summary>
        internal static void CrearCsd(string rutaCer, string rutaKey, string RfcEmisor, string NoCertificado, string Contrasena)
        {
            // A 2048-bit RSA pair; the same name is used as subject and issuer, so the certificate
            // is self-signed with its own private key.
            var generador = new RsaKeyPairGenerator();
            generador.Init(new KeyGenerationParameters(new SecureRandom(), 2048));
            AsymmetricCipherKeyPair llaves = generador.GenerateKeyPair();
            var nombreCsd = new X509Name(new System.Collections.ArrayList { X509Name.CN, X509Name.UniqueIdentifier },
                new System.Collections.ArrayList { "ESCUELA KEMPER URGATE", RfcEmisor });
            var cg = new X509V3CertificateGenerator();
            // Sign 1 reads the ASCII bytes as a positive magnitude, so the serial's bytes spell
            // the certificate number.
            cg.SetSerialNumber(new BigInteger(1, Encoding.ASCII.GetBytes(NoCertificado)));
            cg.SetIssuerDN(nombreCsd);
            cg.SetSubjectDN(nombreCsd);
            // Valid from a day back to a year ahead, so a voucher dated a few minutes in the past
            // falls inside the validity.
            cg.SetNotBefore(DateTime.UtcNow.AddDays(-1));
            cg.SetNotAfter(DateTime.UtcNow.AddYears(1));
            cg.SetPublicKey(llaves.Public);
            cg.AddExtension(X509Extensions.KeyUsage, true, new KeyUsage(KeyUsage.DigitalSignature | KeyUsage.NonRepudiation));
            File.WriteAllBytes(rutaCer, cg.Generate(new Asn1SignatureFactory("SHA256WITHRSA", llaves.Private)).GetEncoded());
            // PKCS#8 encrypted with the password, a fixed salt and 2048 iterations, as written to
            // disk in DER form.
            File.WriteAllBytes(rutaKey, EncryptedPrivateKeyInfoFactory.CreateEncryptedPrivateKeyInfo("PBEwithSHA-1and3-keyDESEDE-CBC", Contrasena.ToCharArray(),
                new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 }, 2048, PrivateKeyInfoFactory.CreatePrivateKeyInfo(llaves.Private)).GetEncoded());
        }

        public void Dispose()
        {
            // The domain is unloaded before the databases are dropped, ending its work on them.
            // Directory removal ignores IOException so a locked file can't fail the test.
            AppDomain.Unload(dominio);
            File.Delete(configBaseDatos);
            dao.EliminarBaseDatos(entidadXML);
            dao.EliminarBaseDatos(entidad);
            try { Directory.Delete(dir, true); } catch (IOException) { }
        }

        [Fact]
        public void Guardar_SellaTimbraConElPacYGuardaElCfdi()
        {
            // The storage folder is passed with a trailing separator.
            string uuid = servicio.Facturar("101", RfcEmisor, RfcReceptor, rutaCer, rutaKey, Contrasena, dir + Path.DirectorySeparatorChar);

            Assert.False(string.IsNullOrEmpty(uuid));
            string[] guardado = servicio.Consultar(RfcEmisor, "101");
            Assert.Equal(uuid, guardado[1]);
            Assert.Equal(EstatusDoc.Vigente.ToString(), guardado[2]);
            Assert.Contains("TimbreFiscalDigital", guardado[3]);
            Assert.Contains("Version=\"4.0\"", guardado[3]);
            // The total 116m must equal the issued total for the status query to match.
            Assert.Equal("Vigente", servicio.EstadoEnElSat(RfcEmisor, RfcReceptor, 116m, uuid));
        }

        [Fact]
        public void Cancelar_CancelaEnElPacYMarcaElCfdiCancelado()
        {
            string uuid = servicio.Facturar("102", RfcEmisor, RfcReceptor, rutaCer, rutaKey, Contrasena, dir + Path.DirectorySeparatorChar);

            servicio.Cancelar(RfcEmisor, "102", rutaCer, rutaKey, Contrasena);

            Assert.Equal(EstatusDoc.Cancelado.ToString(), servicio.Consultar(RfcEmisor, "102")[2]);
            Assert.Equal("Cancelado", servicio.EstadoEnElSat(RfcEmisor, RfcReceptor, 116m, uuid));
        }

        [Fact]
        public void Cancelar_ComprobanteQueNoExiste_LoDiceSinLlamarAlPac()
        {
            // Folio 999 was never issued. Peticion's wrapping puts the service's message, series A
            // plus folio, into error.Message.
            var error = Assert.Throws<InvalidOperationException>(() => servicio.Cancelar(RfcEmisor, "999", rutaCer, rutaKey, Contrasena));

            Assert.Contains("No se encontró el comprobante A999 de " + RfcEmisor, error.Message);
        }

        [Fact]
        public void AlmacenarCFDRecibidos_LeeElXmlYLoListaEntreLosRecibidos()
        {
            // A single voucher stored, so a single id.
            long id = servicio.AlmacenarRecibido(XmlRecibido).Single();

            string recibido = Assert.Single(servicio.Recibidos());
            Assert.Equal(id + "|1A2B3C4D-0B1A-4C5E-9E57-3A2B1C0D9E8F|PRO010101AAA|580.00", recibido);
        }

        [Fact]
        public void DescargaMasivaSAT_GuardaLosRecibidosDelSatUnaSolaVez()
        {
            string uuid = servicio.Facturar("104", RfcEmisor, RfcReceptor, rutaCer, rutaKey, Contrasena, dir + Path.DirectorySeparatorChar);

            // The invoice just issued to RfcReceptor is downloaded as that RFC's received voucher.
            // First the result is "|0" and the voucher is stored; on the second download it is
            // "|1", and Recibidos stays at one row, with no duplicate.
            Assert.Equal(new[] { uuid + "|0" }, servicio.DescargarDelSat(RfcReceptor, 2, uuid));
            Assert.Contains(servicio.Recibidos(), r => r.Contains("|" + uuid + "|" + RfcEmisor + "|116.00"));
            Assert.Equal(new[] { uuid + "|1" }, servicio.DescargarDelSat(RfcReceptor, 2, uuid));
            Assert.Single(servicio.Recibidos());
        }

        [Fact]
        public void ConciliarSASAT_SenalaElEmitidoQueNoEstaGuardado()
        {
            string guardado = servicio.Facturar("105", RfcEmisor, RfcReceptor, rutaCer, rutaKey, Contrasena, dir + Path.DirectorySeparatorChar);
            string borrado = servicio.Facturar("106", RfcEmisor, RfcReceptor, rutaCer, rutaKey, Contrasena, dir + Path.DirectorySeparatorChar);
            // Deletes the stored row of folio 106 by the id at index 0 of Consultar, while its
            // stamp stays in force at the PAC.
            servicio.Eliminar(long.Parse(servicio.Consultar(RfcEmisor, "106")[0]));

            string[] conciliacion = servicio.Conciliar(RfcEmisor);

            // Cuadra is False because one stamped voucher is missing; only the deleted one's UUID
            // is listed, and both count as in force.
            Assert.Equal("False", conciliacion[0]);
            Assert.Contains(borrado, conciliacion[1].Split(','));
            Assert.DoesNotContain(guardado, conciliacion[1].Split(','));
            Assert.True(int.Parse(conciliacion[2]) >= 2);
        }

        /// <summary>The receiving end of one SMTP conversation (RFC 5321, no extensions): the recipients and the message.</summary>
        static string RecibirCorreo(System.Net.Sockets.TcpListener smtp)
        {
            // Greets with 220 and answers each command by its first four letters, uppercased, or
            // the whole line if shorter. DATA collects lines up to the lone "." and RCPT lines are
            // recorded, while every other command gets 250. QUIT ends the conversation, and the
            // recipients plus the message text are returned.
            using (var cliente = smtp.AcceptTcpClient())
            using (var red = cliente.GetStream())
            {
                var lector = new StreamReader(red, Encoding.ASCII);
                var escritor = new StreamWriter(red, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true };
                var correo = new StringBuilder();
                escritor.WriteLine("220 127.0.0.1");
                for (string linea = lector.ReadLine(); linea != null; linea = lector.ReadLine())
                {
                    string orden = linea.Length >= 4 ? linea.Substring(0, 4).ToUpperInvariant() : linea.ToUpperInvariant();
                    if (orden == "QUIT") { escritor.WriteLine("221 adios"); break; }
                    if (orden == "DATA")
                    {
                        escritor.WriteLine("354 fin con <CRLF>.<CRLF>");
                        for (string l = lector.ReadLine(); l != null && l != "."; l = lector.ReadLine())
                            correo.AppendLine(l);
                        escritor.WriteLine("250 recibido");
                        continue;
                    }
                    if (orden == "RCPT") correo.AppendLine(linea);
                    escritor.WriteLine("250 OK");
                }
                return correo.ToString();
            }
        }

        [Fact]
        public void EnviarComprobantes_MandaElZipDeLosComprobantesAlCliente()
        {
            long id = servicio.AlmacenarRecibido(XmlRecibido).Single();
            // Port 0 lets the system pick a free port, read back from LocalEndpoint.
            var smtp = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            smtp.Start();
            // The accept runs on a worker task before Enviar so the service's connection is taken
            // while Enviar blocks; Result then waits for QUIT.
            var recibido = System.Threading.Tasks.Task.Run(() => RecibirCorreo(smtp));

            servicio.Enviar(id, dir, ((System.Net.IPEndPoint)smtp.LocalEndpoint).Port);

            string correo = recibido.Result;
            smtp.Stop();
            Assert.Contains("cliente@ejemplo.mx", correo);
            Assert.Contains("ESCUELA KEMPER URGATE", correo);
            // The attachment name must carry 32 lowercase hex digits, with or without quotes.
            Assert.Matches("filename=\"?Comprobantes_[0-9a-f]{32}\\.zip", correo);
        }

        [Fact]
        public void CalcularNomina_LeeLosImportesDelComplementoDeNomina()
        {
            var recibo = new Comprobante
            {
                ArchivoXML = "<cfdi:Comprobante xmlns:cfdi=\"http://www.sat.gob.mx/cfd/4\" xmlns:nomina12=\"http://www.sat.gob.mx/nomina12\" Version=\"4.0\" TipoDeComprobante=\"N\">" +
                    "<cfdi:Complemento><nomina12:Nomina Version=\"1.2\" FechaPago=\"2024-03-15\" FechaInicialPago=\"2024-03-01\" FechaFinalPago=\"2024-03-15\" " +
                    "TotalPercepciones=\"8000.00\" TotalDeducciones=\"1250.50\" TotalOtrosPagos=\"107.38\">" +
                    "<nomina12:Deducciones TotalOtrasDeducciones=\"200.00\" TotalImpuestosRetenidos=\"1050.50\" />" +
                    "<nomina12:OtrosPagos><nomina12:OtroPago TipoOtroPago=\"002\" Importe=\"107.38\" /><nomina12:OtroPago TipoOtroPago=\"999\" Importe=\"5.00\" /></nomina12:OtrosPagos>" +
                    "</nomina12:Nomina></cfdi:Complemento></cfdi:Comprobante>"
            };

            // A null DAO suffices because only the receipt's own XML is read.
            new ServiciosCFD(null).CalcularNomina(recibo);

            Assert.Equal(8000m, recibo.Percepciones);
            // 1250.50 is TotalDeducciones itself, equal to 200.00 + 1050.50, and ISR is the
            // TotalImpuestosRetenidos of 1050.50.
            Assert.Equal(1250.50m, recibo.Deducciones);
            Assert.Equal(1050.50m, recibo.ISRNomina);
            // Only the 002 entry's 107.38 is expected, not the 999 entry's 5.00 or their sum of
            // 112.38.
            Assert.Equal(107.38m, recibo.SubsidioEmpleo);
            Assert.Equal(new DateTime(2024, 3, 1), recibo.FechaInicialPagoNomina);
        }

        [Fact]
        public void ObtenerTotalComprobantes_LosFiltrosPorOmisionNoFiltran()
        {
            servicio.AlmacenarRecibido(XmlRecibido);

            // One stored voucher in all, none of them cancelled.
            Assert.Equal(new long[] { 1, 0 }, servicio.TotalesRecibidos());
        }

        [Fact]
        public void ObtenerRutaZipComprobantesFisicos_DescargaElXmlGuardado()
        {
            long id = servicio.AlmacenarRecibido(XmlRecibido).Single();

            string zip = servicio.Descargar(id, dir);

            using (ZipFile archivo = ZipFile.Read(zip))
            {
                // One voucher id requested, so one entry, whose text must hold the stored UUID.
                ZipEntry xml = Assert.Single(archivo.Entries);
                using (var ms = new MemoryStream())
                {
                    xml.Extract(ms);
                    Assert.Contains("UUID=\"1A2B3C4D-0B1A-4C5E-9E57-3A2B1C0D9E8F\"", Encoding.UTF8.GetString(ms.ToArray()));
                }
            }
        }
    }
}
