// The jobs of the login screen's company databases, the series and folios, the settings, exchange rates and e-mail, and
// the utilities (users in session, backup and restore), made as the client makes them: HTTP calls to the running
// application (build/web/start.sh) against the SQL Server stand-in.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using SuperADMINISTRADOR.Tests.Base;
using SuperADMINISTRADOR.Tests.SqlServer;
using VelleLio.Base.Security;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Data;
using VelleLio.Infraestructure.Services;
using Xunit;

namespace SuperADMINISTRADOR.Tests.Web
{
    /// <summary>
    /// Each test method gets a fresh instance of this class, and so a fresh cookie jar and a fresh
    /// session. The WebHost and StandInServer fixtures are created once and shared by every test
    /// here. The "Web" collection keeps these tests from running in parallel with the other classes
    /// in that collection, which use the same application.
    /// </summary>
    [Collection("Web")]
    public class BaseDatosUtileriasTests : IClassFixture<WebHost>, IClassFixture<StandInServer>
    {
        /// <summary>
        /// The running web application. Its Port gives the base address for every HTTP call this
        /// class makes.
        /// </summary>
        readonly WebHost host;
        readonly string servidor;
        /// <summary>
        /// One container is shared by every Llamar call of a test, so the session cookie that the
        /// login sets is sent with each later call. The WebClient uploads copy its header by hand,
        /// because WebClient has no container of its own.
        /// </summary>
        readonly CookieContainer galletas = new CookieContainer();
        /// <summary>
        /// Builds the connection strings that the test's own SQL uses. It is kept apart from the
        /// one inside sql, which only executes.
        /// </summary>
        readonly BaseDatosDAO dao = new BaseDatosDAO();
        /// <summary>
        /// Runs the test's direct SQL: rows inserted as a screen would save them, and the checks
        /// read back through Valor. Valor's parameter has the same name, which is why Valor reaches
        /// this field through this.sql.
        /// </summary>
        readonly ServiciosBaseDatos sql = new ServiciosBaseDatos(new BaseDatosDAO());

        /// <summary>
        /// xUnit passes in the two class fixtures. Only the port of the database fixture is kept,
        /// folded into servidor.
        /// </summary>
        public BaseDatosUtileriasTests(WebHost host, StandInServer server)
        {
            this.host = host;
            servidor = "127.0.0.1," + server.Port;
        }

        /// <summary>
        /// Posts a form to an action of the application and returns the response body as text. An
        /// error status that carries a body becomes an InvalidOperationException whose message is
        /// the action name plus that body. Tests such as the licence-check ones assert on that
        /// message. A failure with no response, such as a timeout or a refused connection, still
        /// surfaces as the WebException.
        /// </summary>
        string Llamar(string accion, params string[] parametros)
        {
            // Every call is a POST to the loopback address on the host's port, in the same
            // "Controller/Action" form the client screens use.
            var peticion = (HttpWebRequest)WebRequest.Create("http://127.0.0.1:" + host.Port + "/" + accion);
            peticion.Method = "POST";
            peticion.Timeout = 600000; // the repair takes minutes on a busy stand-in (nginx waits up to 10)
            peticion.CookieContainer = galletas;
            peticion.ContentType = "application/x-www-form-urlencoded";
            // Each parameter is split at its first '=': the name part is sent as written and only
            // the value is URL-escaped. For example, "usuario=c2E=" becomes "usuario=c2E%3D",
            // because the '=' inside the value is escaped. A parameter with no '=' gets an empty
            // name part and is escaped whole.
            byte[] cuerpo = Encoding.UTF8.GetBytes(string.Join("&", parametros.Select(p => p.Substring(0, p.IndexOf('=') + 1) + Uri.EscapeDataString(p.Substring(p.IndexOf('=') + 1)))));
            // The body has to be written before GetResponse, which sends the request and waits for
            // the answer.
            using (var s = peticion.GetRequestStream())
                s.Write(cuerpo, 0, cuerpo.Length);
            try
            {
                // Success bodies are read to the end and returned unchanged. Callers compare them
                // as exact strings, prefixes or substrings.
                using (var respuesta = (HttpWebResponse)peticion.GetResponse())
                using (var lector = new StreamReader(respuesta.GetResponseStream()))
                    return lector.ReadToEnd();
            }
            catch (WebException e) when (e.Response != null)
            {
                // The exception filter limits this to failures that produced a response. The error
                // page's text is kept so that assertions can look for the application's own
                // message inside it.
                using (var lector = new StreamReader(e.Response.GetResponseStream()))
                    throw new InvalidOperationException(accion + ": " + lector.ReadToEnd());
            }
        }

        /// <summary>
        /// Describes a database on the fixture server with the sa login. Both Valor and the direct
        /// SQL turn it into a connection string through dao.
        /// </summary>
        BaseDatos Entidad(string nombre)
        {
            return new BaseDatos { Servidor = servidor, NombreBaseDatos = nombre, Login = "sa", Password = "sa" };
        }

        /// <summary>
        /// Returns the first column of the first row as a raw object, which callers convert. A SQL
        /// null comes back as DBNull.Value, as the orphaned-profile check relies on. A new
        /// connection string is built on each call, so it can be used on any of the test's
        /// databases.
        /// </summary>
        object Valor(string nombre, string sql)
        {
            return this.sql.ExecuteScalar(dao.CrearConexionBaseDatos(Entidad(nombre)), sql);
        }

        /// <summary>
        /// Creates a company database as the login screen does (Config/CrearBaseDatos), runs cuerpo with its name and,
        /// whatever happens, deletes it as the screen does (Config/EliminarBaseDatosSL).
        /// </summary>
        void ConBaseDatos(Action<string> cuerpo)
        {
            // The host answers (it starts on the first request).
            host.Get("Home/ErrorSL");
            // The prefix plus the first eight hex digits of a new GUID, in upper case, for example
            // "PRUEBAI22" followed by "3F2A9C1B". Every call gets its own name, so nested calls
            // and earlier runs on the same server do not collide.
            string nombre = "PRUEBAI22" + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpperInvariant();
            // Creation must answer exactly {success:true,message:''} before the body runs. If it
            // does not, the assertion throws before the try block, and the deletion in finally
            // does not run for a database that was never made. The credentials go in the encoded
            // form this action takes, while the deletion below sends them plain.
            Assert.Equal("{success:true,message:''}", Llamar("Config/CrearBaseDatos", "grupo=Pruebas I22", "empresa=Empresa Uno", "usuario=c2E=", "contrasena=c2E=", "servidor=" + servidor, "baseDatos=" + nombre));
            try
            {
                // Runs inside try, so the database is deleted even when an assertion in the body
                // fails. The deletion waits at most five minutes; a deletion that faults within
                // that time surfaces as an AggregateException from Wait.
                cuerpo(nombre);
            }
            finally
            {
                // Bounded: a lock left by a request would make the deletion wait for ever.
                Task.Run(() => Llamar("Config/EliminarBaseDatosSL", "usuario=sa", "contrasena=sa", "servidor=" + servidor, "baseDatos=" + nombre, "grupo=Pruebas I22", "claveAcceso=")).Wait(TimeSpan.FromMinutes(5));
            }
        }

        /// <summary>
        /// The company, branch and user that their screens save (rows by SQL), and the login into them.
        /// </summary>
        void Entrar(string nombre)
        {
            // A direct connection to the new company database, used to insert the rows that the
            // company, branch and user screens would save.
            string conn = dao.CrearConexionBaseDatos(Entidad(nombre));
            // The rows are inserted in this order because the branch names company id 1, the id
            // the first company row gets in the new database. The user's password is stored as the
            // MD5 that EncriptarMD5 gives for "clave1", which the login then compares. Profile 1
            // is one of the predefined rows that the creation test checks.
            foreach (string fila in new[]
            {
                "insert into tblEmpresas (clave, nombre, rfc, idClaseEmpresa) values (1, 'EMPRESA UNO', 'AAA010101AAA', 1)",
                "insert into tblSucursales (clave, nombre, idEmpresa) values (1, 'MATRIZ', 1)",
                "insert into tblUsuarios (clave, nombre, claveAcceso, contrasena, idPerfil) values (1, 'SUPERVISOR', 'Supervisor', '" + EncryptionHelper.EncriptarMD5("clave1") + "', 1)",
                "insert into tblImpuestosVentasCompras (clave, nombre) values (2, 'IVA')",
            })
                sql.ExecuteNonQuery(conn, fila);
            // The session takes the database, company and branch (the seat count that follows is the login's).
            Llamar("Configuracion/VerificarUsuarioSL", "grabarUsuarioCookie=false", "baseDatos=" + nombre, "usuarioSA=Supervisor", "contrasenaSA=clave1", "servidor=" + servidor,
                "usuarioBD=", "contrasenaBD=", "idEmpresa=1", "idSucursal=1", "contrasenaEncrypt=", "AppComputerID=PC1");
        }

        /// <summary>
        /// Walks the login screen's life cycle for a database: created, found by both existence
        /// checks, listed under its group, filled with the predefined rows, refused a second time,
        /// regrouped and renamed, and finally deleted. The last two checks run after ConBaseDatos
        /// has returned, so they see the state after the deletion.
        /// </summary>
        [Fact]
        public void LaBaseDeDatosSeCreaConSusPredefinidosSeListaSeCambiaDeGrupoYSeElimina()
        {
            // Captured outside the lambda so that the checks after ConBaseDatos can still name the
            // database once it is gone.
            string nombre = null;
            ConBaseDatos(n =>
            {
                nombre = n;
                // Asks with encoded credentials, server and name. The same call with the same
                // arguments must answer success:false once the database has been deleted.
                Assert.StartsWith("{success:true", Llamar("Config/ExisteBaseDatos", "usuario=c2E=", "contrasena=c2E=", "servidor=" + servidor, "baseDatos=" + n));
                // This existence check takes only the server and the name, with no credentials.
                Assert.StartsWith("{success:true", Llamar("Config/ExisteBaseDatosXML", "servidor=" + servidor, "baseDatos=" + n));
                // The group list is JSON in which each entry carries the database under "nombre".
                // The new name appears there right after creation.
                Assert.Contains("\"nombre\":\"" + n + "\"", Llamar("Config/ObtenerListaGruposSL"));
                // The predefined rows: the four company classes, the kinds of sales document, peso and dollar, profile 1.
                Assert.Equal(4, Convert.ToInt32(Valor(n, "select count(*) from tblClasesEmpresa")));
                // Document type 1 is the invoice. The series test later saves series A with
                // iTipoDocto=1, so it is a series of this document.
                Assert.Equal("FACTURA", Valor(n, "select nombre from tblDocumentosVentas where clave = 1"));
                // Currency clave 2 is the dollar. The exchange-rate test saves and reads its rates
                // with idMoneda=2.
                Assert.Equal("USD", Valor(n, "select claveEstandarMoneda from tblMonedas where clave = 2"));
                // Profile 1 is the one Entrar gives its user through idPerfil = 1.
                Assert.Equal("SUPERVISOR", Valor(n, "select nombre from tblPerfiles where clave = 1"));
                // A second creation with the same name is refused.
                Assert.Contains("ya existe", Llamar("Config/CrearBaseDatos", "grupo=Otro", "empresa=Otra", "usuario=c2E=", "contrasena=c2E=", "servidor=" + servidor, "baseDatos=" + n));

                // Changes the group and the company name. It is identified by the old group and
                // the old company name as well as the database itself.
                Assert.StartsWith("{success:true", Llamar("Config/ModificarBaseDatos", "usuario=c2E=", "contrasena=c2E=", "servidor=" + servidor, "baseDatos=" + n,
                    "grupo=Pruebas I22", "nuevoGrupo=Pruebas I22 Norte", "nuevaEmpresa=Empresa Norte", "empresa=Empresa Uno"));
                // The list is read again to see the stored result of the change, not the change
                // call's own answer.
                string grupos = Llamar("Config/ObtenerListaGruposSL");
                // The entry is matched as one exact substring, with its keys in the order the list
                // writes them: grupo, imagen, login, nombre, nombreEmpresa. The login stays in the
                // encoded form it was sent in.
                Assert.Contains("\"grupo\":\"Pruebas I22 Norte\",\"imagen\":\"SuperADMINISTRADOR_logo.png\",\"login\":\"c2E=\",\"nombre\":\"" + n + "\",\"nombreEmpresa\":\"Empresa Norte\"", grupos);
            });
            // By now ConBaseDatos's finally block has deleted the database, so the existence check
            // that succeeded before must now fail.
            Assert.StartsWith("{success:false", Llamar("Config/ExisteBaseDatos", "usuario=c2E=", "contrasena=c2E=", "servidor=" + servidor, "baseDatos=" + nombre));
            // The deleted database also leaves the group list, so its name appears nowhere in the
            // text.
            Assert.DoesNotContain(nombre, Llamar("Config/ObtenerListaGruposSL"));
        }

        /// <summary>
        /// Saves a sales series with two folio ranges and follows its last folio from 0 to 7 once a
        /// sale uses it. Unknown series are refused. The test then checks the series' audit of
        /// cancelled CFDIs, its print formats, the upload and checks of its own certificate and
        /// key, and its promissory-note template.
        /// </summary>
        [Fact]
        public void UnaSerieSeGuardaConSusFoliosYDaElUltimoFolioUsado()
        {
            // Every step runs in the logged-in session of a fresh database, because the series
            // actions take company and branch from the session.
            ConBaseDatos(n =>
            {
                // The series save needs the session's company and branch, which Entrar puts in
                // place.
                Entrar(n);
                // iId=0 asks for a new series. arrayHistFolios carries two range rows, one
                // containing 1 and 1000 and one containing 1001 and 2000, which the count below
                // expects as two tblFolios rows. The other parameters are the screen's remaining
                // fields, sent empty or false.
                string guardada = Llamar("Ventas/GuardarSeriesFoliosDocumentosSL", "iId=0", "iClave=0", "iEmpresa=1", "iSucursal=1", "iTipoDocto=1", "strSerie=A", "strDescripcion=SERIE A", "iEsquema=1",
                    "arrayHistFolios=[['2026/01/01','2030/12/31','','','1','1000',0,1,''],['2026/01/01','2030/12/31','','','1001','2000',0,2,'']]", "iUltimoFolio=0", "arrayHistCSD=[]",
                    "usarDatosPruebaPAC=false", "iPac=0", "strUsuarioPac=", "strUsuarioPassPac=", "iNumeroRegistrosPagina=0", "strFormatoImpresion=Factura", "strSegundoFormatoImpresion=",
                    "strFiltroSucursales=", "strFiltroTipoDoctos=", "retenerIVA=false", "retenerISR=false", "bCartaPorte=false", "imprimirPagare=false", "pagare=", "imprimirObservaciones=false",
                    "imprimirImpresoraPredeterminada=false", "observaciones=", "seleccionarFormato=false", "razonarComprobantes=false", "razonCliente=", "razonCancelacion=", "razonesComprobantes=",
                    "idImpuesto=1", "noPermitirActualizar=false", "nombreLogotipo=", "nombreLogotipoTiquetera=", "nombreCedula=", "lema=", "idRegimen=0", "cuentaVentasNormales=",
                    "strNumeroAutorizacion=", "dateFechaAutorizacion=", "strComentarioIG=", "dateAltaIG=", "dateBajaIG=", "nombreImpresora=", "imprimirTiquetera=false", "nombreTiquetera=",
                    "tipoTiquetera=0", "noPermitirEliminarComprobante=false", "observacionesComoAddenda=false", "clienteParaTicket=0");
                // Only the "true|" prefix is fixed; whatever follows the bar is not checked.
                Assert.StartsWith("true|", guardada);
                // Both range rows are stored against series A, joined through the series id.
                Assert.Equal(2, Convert.ToInt32(Valor(n, "select count(*) from tblFolios f inner join tblSeriesFoliosDocumentos s on s.id = f.idSerieFolioDocumento where s.serie = 'A'")));
                // The message starts with the last folio used, followed by a bar. A new series
                // with no sale has 0. nolock=true is passed on every lookup here.
                Assert.StartsWith("{success:true,message:'0|", Llamar("Ventas/BuscarSerieSL", "empresa=1", "sucursal=1", "documento=1", "serie=A", "nolock=true"));
                // The answer is the bare text "False" rather than JSON. No issued sale carries
                // series A yet.
                Assert.Equal("False", Llamar("Ventas/VerificarSerieUsadaenComprobantesSL", "idEmpresa=1", "idSucursal=1", "idTipoComprobante=1", "Serie=A"));

                // A sale issued with folio 7 of the series (its save leaves the series' last folio at 7): the screens
                // take folio 8 next.
                sql.ExecuteNonQuery(dao.CrearConexionBaseDatos(Entidad(n)), "insert into tblDocumentosVentasEmitidos (idEmpresa, idSucursal, idDocumentoVenta, serie, folio) values (1, 1, 1, 'A', 7)");
                // The sale inserted just above does not move the series' counter by itself. The
                // counter is set to the value the sale's save would leave, so the lookup can see
                // it.
                sql.ExecuteNonQuery(dao.CrearConexionBaseDatos(Entidad(n)), "update tblSeriesFoliosDocumentos set ultimoFolio = 7 where serie = 'A'");
                // The last folio is now 7, as the set counter gives, and the screens number the
                // next sale from it.
                Assert.StartsWith("{success:true,message:'7|", Llamar("Ventas/BuscarSerieSL", "empresa=1", "sucursal=1", "documento=1", "serie=A", "nolock=true"));
                // The sale row with series A makes the series count as used, so the answer turns
                // to "True".
                Assert.Equal("True", Llamar("Ventas/VerificarSerieUsadaenComprobantesSL", "idEmpresa=1", "idSucursal=1", "idTipoComprobante=1", "Serie=A"));
                // A series that was never saved for this company, branch and document answers
                // success:false with its message, instead of a folio.
                Assert.StartsWith("{success:false,message:'No existen datos de Series", Llamar("Ventas/BuscarSerieSL", "empresa=1", "sucursal=1", "documento=1", "serie=Z", "nolock=true"));

                // Folios 8 and 9 cancelled here, 7 and 8 stamped: the series' audit of cancelled CFDIs lists 8 (the SAT has
                // not recorded its cancellation); the series' print formats are the invoices' layouts.
                foreach (string fila in new[]
                {
                    "update tblDocumentosVentasEmitidos set estado = 1 where folio = 7",
                    "insert into tblDocumentosVentasEmitidos (idEmpresa, idSucursal, idDocumentoVenta, serie, folio, estado) values (1, 1, 1, 'A', 8, 0)",
                    "insert into tblDocumentosVentasEmitidos (idEmpresa, idSucursal, idDocumentoVenta, serie, folio, estado) values (1, 1, 1, 'A', 9, 0)",
                    "insert into tblCFD (idDocumento, cfdEnviado) select id, 1 from tblDocumentosVentasEmitidos where folio in (7, 8)",
                })
                    sql.ExecuteNonQuery(dao.CrearConexionBaseDatos(Entidad(n)), fila);
                // The series is found by its row id. Folio 7 has estado 1, and folios 8 and 9 have
                // estado 0. Only 7 and 8 have a tblCFD row with cfdEnviado = 1. The one folio that
                // is both estado 0 and sent is 8, which is the whole expected array.
                Assert.Equal("[{\"Folio\":8,\"Serie\":\"A\"}]", Llamar("Fiscal/ObtenerCFDISCancelados", "idSerie=" + Valor(n, "select id from tblSeriesFoliosDocumentos where serie = 'A'")));
                // Print formats for document type 1 include one named "Factura".
                Assert.Contains("\"Nombre\":\"Factura\"", Llamar("Ventas/ObtenerFormatoImpresionSL", "Tipo=1"));
                // The series' own certificate and key (a self-signed pair, key password 12345678a) as the screen uploads them
                // (the file as the body) and checks them.
                string nombre = "csd" + n;
                // WebClient keeps no cookies, so the session cookie is copied by hand from the
                // shared container. Without it the uploads would not belong to the logged-in
                // session.
                using (var cliente = new WebClient())
                {
                    // GetCookieHeader gives the cookies that apply to the application's root, in
                    // the form of a Cookie request header.
                    cliente.Headers[HttpRequestHeader.Cookie] = galletas.GetCookieHeader(new Uri("http://127.0.0.1:" + host.Port + "/"));
                    // The certificate's bytes are the raw request body and its file name goes in
                    // the query string, the way the screen uploads it. A WebClient upload throws a
                    // WebException on an error status.
                    cliente.UploadData("http://127.0.0.1:" + host.Port + "/Configuracion/SubirCertificado?nombreArchivo=" + nombre + ".cer", Convert.FromBase64String(
                        "MIICADCCAWmgAwIBAgIUNN62FmRUx0NZspP/JihwxvlMRNIwDQYJKoZIhvcNAQELBQAwETEPMA0GA1UEAwwGUFJVRUJBMCAXDTI2MTIxNTA1MDUyMFoYDzIxMjYxMTIxMDUwNTIwWjARMQ8wDQYDVQQDDAZQUlVFQkEwgZ8wDQYJKoZIhvcNAQEBBQADgY0AMIGJAoGBAMhqxxO1TXxzkLyHJYzU6pA6xMJNAFbki+GNxqkexZCErUXqWgybt37/CBfbob+ddBmtroLjt5eIgpLXOzE6fRg5it4hstSiCcLC7xSRaQBIH4gwo0wjSkx81tgvCII3AENb/3pFoVWU6CCC1iQPOvs8j60LU1Ag18RdeJKxyCV9AgMBAAGjUzBRMB0GA1UdDgQWBBQ2rpdmZOpzGbyyexqWdEd1W2UKzjAfBgNVHSMEGDAWgBQ2rpdmZOpzGbyyexqWdEd1W2UKzjAPBgNVHRMBAf8EBTADAQH/MA0GCSqGSIb3DQEBCwUAA4GBAJJcPWMsOkgMPB/Y+pUPznG+Y+zj0XAn1KR/6wghp46bCjsPvuYVl/EQp2QYRSU8VF9eZg6lFCNjkQoJThfYR0qQFksh6MOoT/NCEBORi9zjoPUxcoLZOhHl0ViXtBhB+L1RmUOCPFk39Hd+PpUFkqRgMElqdirUHytiJPJ0kPHO"));
                    // The key is uploaded the same way, under the same base name with a ".key"
                    // ending. The checks that follow find both files by that base name alone.
                    cliente.UploadData("http://127.0.0.1:" + host.Port + "/Configuracion/SubirKey?nombreArchivo=" + nombre + ".key", Convert.FromBase64String(
                        "MIIC1DBOBgkqhkiG9w0BBQ0wQTApBgkqhkiG9w0BBQwwHAQIWxO/mMVk+C4CAggAMAwGCCqGSIb3DQIJBQAwFAYIKoZIhvcNAwcECJguw3wjUeISBIICgCDio5lq9IX7VailjVSC3gmjMdvqfG+Zhv2fC26C6ZIL+f5AZl9AG/hG84C5lpU5TRWj/xapjxpoXTcr3lwgIBMVRXpSLiLMCix4XMTlGjGI6FWy1mkVJVbWv8Mns51sKgdh/0m7fzO+aUez6Ktu6qpEnNU0k91S5FDwFhZqThyZaWv99enJwehK4t3A1Vq6j7rudjmnPgz3gK9OwXHZyevL3wdH1ExDaYDeMFjUX+A1KeCIP8MspyQ6TyO10sQAIj2aH2Dbx1SXXti4suKYulj2jc5MO6tCntQZIIUtsImJ10tAlsxU985wnj7Yg6+xOkisjjo6kdlNVPPwJre3jIqe5Hi43ZIdzt8xbdVrcrNWUArHlFxdtpb7qEV/ORxrqEUNzB3J9zlXN6NEmnW9iStLzex+zfDhG8gU9ViJcKgDfEJJ9nPNyCS57bCEfzLRYimNFNz9fZHU/CFDpCT4dGaHDSzDO7keSUg3t2QSB7iMYCqv2TyueHzW3BXxCRevS/xl0sCHEstJHklok96UJgriGPD1+s2SJWZXGkoHBg7coPnTJQ0fg4p/YwvNmZEr5dEgKdRYHIRLiucD/jAVeusMie0qYTxlNvwZqGmIcudFxTQBWonsYABQP9ACZcY5B9qGXUrGqhWGqopwZufYbR57563RZMau6Cg3+t1ob64V/oReP5/oIv52OpqTftOFsmxkyJHfCQ8A6e2NUBLQudsGaeDxlBq6y4WqbUK4bZ6tzutaSwhUoQY+h7iyO2Q9fUX09PqXAKdUNXCGgz80uK0VbidnGrRcZPiRB0lMA751GZnPVWI8pOq3iAp/6lVnvQmCjhJ28zbPdAqJ3ATJkdw="));
                }
                // The certificate's data comes back as two dd/MM/yyyy dates, each followed by a
                // bar. The reply has a space after the comma that the other replies lack, which
                // the anchored pattern takes into account.
                Assert.Matches(@"^\{success:true, message:'\d\d/\d\d/\d{4}\|\d\d/\d\d/\d{4}\|'\}$", Llamar("Configuracion/ObtenerDatosCertificado", "nombreArchivo=" + nombre));
                // The key's password travels Base64-encoded. The right one answers exactly
                // {success:true}.
                Assert.Equal("{success:true}", Llamar("Configuracion/ValidarPasswordKey", "nombreArchivo=" + nombre, "pass=" + EncryptionHelper.Base64Encode("12345678a")));
                // A wrong password for the same key must answer success:false.
                Assert.StartsWith("{success:false", Llamar("Configuracion/ValidarPasswordKey", "nombreArchivo=" + nombre, "pass=" + EncryptionHelper.Base64Encode("otra")));
                // The promissory note the series' screen loads as its template.
                Assert.Contains("pagaré(mos) incondicionalmente", Llamar("Ventas/ObtenerPagareVelleLioSL"));
            });
        }

        /// <summary>
        /// Saves two days of dollar rates and reads them as a list, by date, and as the next date
        /// to fill in. It then sends the settings screen's test e-mail to a local SMTP server
        /// process and checks the message that lands in that server's mailbox folder.
        /// </summary>
        [Fact]
        public void LosTiposDeCambioSeGuardanYSeLeenYElCorreoDePruebaLlegaAlServidorSmtp()
        {
            // The rates are stored in the test's own database, so nothing is left behind between
            // runs.
            ConBaseDatos(n =>
            {
                Entrar(n);
                // Dates travel as yyyyMMdd. The save answers with the stored rate as JSON, in
                // which the sale rate 17.25 appears as a number.
                Assert.Contains("\"Venta\":17.25", Llamar("Configuracion/GuardarTipoCambioSL", "idMoneda=2", "fecha=20261214", "venta=17.25", "compra=17.05"));
                // A second date for the same currency, so the list below has two rows and the next
                // free date follows the latest one.
                Llamar("Configuracion/GuardarTipoCambioSL", "idMoneda=2", "fecha=20261215", "venta=17.30", "compra=17.10");
                // The list is filtered by currency and reports its size as numeroRegistros.
                Assert.Contains("numeroRegistros:2", Llamar("Configuracion/ObtenerListaTiposCambio", "claveMoneda=2"));
                // Reading by currency and date returns that day's row: the purchase rate 17.05
                // belongs to the first of the two days.
                Assert.Contains("\"Compra\":17.05", Llamar("Configuracion/ObtenerTipoCambio", "idMoneda=2", "fecha=20261214"));
                // The day after the last rate, as the application's culture (es-MX) writes it.
                Assert.Equal("16/12/2026", Llamar("Configuracion/BuscarSiguienteClaveTipoCambio", "claveMoneda=2"));

                // The port is chosen here because the SMTP server takes it on its command line and
                // the e-mail call names it.
                int puerto = PuertoLibre();
                // The test reads the received messages from this folder beside the SMTP server's
                // executable, as .eml files. It can hold messages from earlier runs and tests.
                string buzon = Path.Combine(Path.GetDirectoryName(ExeSmtp()), "Buzon");
                // Started under mono with the port as its one argument. Standard output is
                // redirected so the test can wait for the process to write.
                using (Process smtp = Process.Start(new ProcessStartInfo("mono", "\"" + ExeSmtp() + "\" " + puerto) { UseShellExecute = false, RedirectStandardOutput = true }))
                {
                    try
                    {
                        // Blocks until the server writes its first line, so the send below does
                        // not start before the server is up.
                        smtp.StandardOutput.ReadLine();
                        // The user name and password go Base64-encoded, and SSL is off for the
                        // local server. Two recipients are sent as one comma-separated value,
                        // which the check below expects as two envelope recipients.
                        Assert.Equal("{success:true}", Llamar("Configuracion/EnviarCorreodePrueba", "servidorSMTP=127.0.0.1", "puertoSMTP=" + puerto, "utilizaSSL=false",
                            "usuario=" + EncryptionHelper.Base64Encode("ventas"), "contrasena=" + EncryptionHelper.Base64Encode("clave"), "correo=ventas@empresa.mx",
                            "destinatario=cliente@correo.mx,otro@correo.mx", "idEmp=1", "idSuc=1"));
                        // Messages are taken oldest first by write time, and the last one
                        // containing the sender address is kept: the newest message from this
                        // send. Last throws if no message contains the address.
                        string correo = Directory.GetFiles(buzon, "*.eml").OrderBy(f => File.GetLastWriteTimeUtc(f)).Select(File.ReadAllText).Last(t => t.Contains("ventas@empresa.mx"));
                        // The recipients as the envelope carried them, joined with a comma and a
                        // space in the order given.
                        Assert.Contains("X-Envelope-To: cliente@correo.mx, otro@correo.mx", correo);
                        // The subject is RFC 2047 encoded as UTF-8 quoted-printable, which is why
                        // its space shows as =20.
                        Assert.Contains("Subject: =?utf-8?Q?Correcta=20configuraci", correo);
                    }
                    finally
                    {
                        // Killed in finally, so the SMTP process does not outlive a failed
                        // assertion.
                        smtp.Kill();
                    }
                }
            });
        }

        /// <summary>
        /// A paid cheque's notice goes by e-mail to the supplier's two addresses, through the SMTP
        /// settings stored for company 1 and branch 1. The check reads the decoded body for the
        /// accounts, the amount and the supplier's invoice.
        /// </summary>
        [Fact]
        public void ElAvisoDeUnaTransferenciaLlegaALosCorreosDelProveedor()
        {
            ConBaseDatos(n =>
            {
                Entrar(n);
                // The free port goes both into the stored settings and onto the SMTP server's
                // command line, so the application reaches that server.
                int puerto = PuertoLibre();
                // One connection string for all the setup rows below.
                string conn = dao.CrearConexionBaseDatos(Entidad(n));
                // Banks, cheque book, supplier and cheque refer to each other by row id, not by
                // clave. The cheque book's idBanco 2 is the second bank inserted, the one with
                // clave 72. The supplier's idBanco2 1 is the first bank, the one with clave 2. The
                // expected text shows this: the money goes from the clave-72 bank's account
                // 7001234 to the clave-2 bank's account 072580009876543210.
                foreach (string fila in new[]
                {
                    "insert into tblBancos (clave, nombre) values (2, 'BANAMEX')",
                    "insert into tblBancos (clave, nombre) values (72, 'BANORTE')",
                    "insert into tblChequerasTesoreria (clave, nombre, idEmpresa, idSucursal, idBanco, cuentaBanco) values (1, 'TRANSFERENCIAS', 1, 1, 2, '7001234')",
                    "insert into tblProveedores (clave, nombre, idBanco1, cuenta1, idBanco2, claveBancaria2, correo1, correo2) values (5, 'PAPELERA DEL NORTE', 2, '0123456789', 1, '072580009876543210', 'pagos@papelera.mx', 'cobranza@papelera.mx')",
                    // Paid to the supplier's second account (the cheque screen's choice 2).
                    "insert into tblCheques (idEmpresa, idSucursal, idTipoPago, idChequera, folio, fechaEmision, idProveedor, abonar, estado, datosBancariosClave) values (1, 1, 1, 1, 15, '20260310', 1, 1160, 1, 2)",
                    "insert into tblChequeDetalle (idCheque, importe, abono, saldo, facturaProveedor) values (1, 1160, 1160, 0, 'A-77')",
                    "insert into tblConfiguracionGlobal (campo, valor, idEmpresa, idSucursal) values ('TTServidorSMTP', '127.0.0.1', 1, 1)",
                    "insert into tblConfiguracionGlobal (campo, valor, idEmpresa, idSucursal) values ('TTPuertoSMTP', '" + puerto + "', 1, 1)",
                    "insert into tblConfiguracionGlobal (campo, valor, idEmpresa, idSucursal) values ('TTSSL', 'False', 1, 1)",
                    "insert into tblConfiguracionGlobal (campo, valor, idEmpresa, idSucursal) values ('TTCorreoElectronico', 'tesoreria@empresa.mx', 1, 1)",
                })
                    sql.ExecuteNonQuery(conn, fila);
                // The same mailbox folder as the test-mail test, beside the SMTP server's
                // executable.
                string buzon = Path.Combine(Path.GetDirectoryName(ExeSmtp()), "Buzon");
                // A separate server process on this test's own port.
                using (Process smtp = Process.Start(new ProcessStartInfo("mono", "\"" + ExeSmtp() + "\" " + puerto) { UseShellExecute = false, RedirectStandardOutput = true }))
                {
                    try
                    {
                        // Waits for the server's first output line before the application sends.
                        smtp.StandardOutput.ReadLine();
                        // The cheque is identified by its row id. The supplier, accounts and
                        // settings all come from the rows above, not from the request.
                        Assert.Equal("{success:true}", Llamar("Tesoreria/EnviarCorreo", "idCheque=1", "comentarioGlobal="));
                        // The newest message whose text contains the settings' sender address.
                        string correo = Directory.GetFiles(buzon, "*.eml").OrderBy(f => File.GetLastWriteTimeUtc(f)).Select(File.ReadAllText).Last(t => t.Contains("tesoreria@empresa.mx"));
                        // Both of the supplier's addresses, correo1 then correo2, are envelope
                        // recipients.
                        Assert.Contains("X-Envelope-To: pagos@papelera.mx, cobranza@papelera.mx", correo);
                        // The body starts after the first blank line, the end of the headers. Here
                        // it is one Base64 block, decoded as UTF-8 for the text checks.
                        string cuerpo = Encoding.UTF8.GetString(Convert.FromBase64String(correo.Substring(correo.IndexOf("\r\n\r\n")).Trim()));
                        // The amount 1160 is written as "$ 1,160.00", with a thousands separator
                        // and two decimals.
                        Assert.Contains("desde la cuenta BANORTE 7001234, a BANAMEX a la cuenta 072580009876543210, por un importe de $ 1,160.00", cuerpo);
                        // The cheque detail's supplier invoice is named in the body.
                        Assert.Contains("A-77", cuerpo);
                    }
                    finally
                    {
                        // Stops this test's SMTP server whatever the outcome of the checks.
                        smtp.Kill();
                    }
                }
            });
        }

        /// <summary>
        /// Lists the sessions of logged-in users, closes one, and saves and reads the session
        /// minutes. It then sets the backup paths, backs up the whole database, deletes the
        /// currencies, restores the backup and checks that they are back.
        /// </summary>
        [Fact]
        public void LosUsuariosEnSesionSeListanYSeCierraUnaYUnRespaldoSeRecupera()
        {
            ConBaseDatos(n =>
            {
                // The utilities read the session's database, so the login must come first.
                Entrar(n);
                string conn = dao.CrearConexionBaseDatos(Entidad(n));
                // Another user's session row, for user id 7 at computer PC7, inserted as a login
                // would record it, so there is a session to close.
                sql.ExecuteNonQuery(conn, "insert into tblSesionesUsuarios (idUsuario, idEmpresa, idSucursal, appComputerId, ip, horaInicioSesion, nombreUsuario, claveAcceso) values (7, 1, 1, 'PC7', '10.0.0.7', getdate(), 'VENDEDOR', 'Vendedor')");
                // The connected-users list shows the session under NombreUsuario.
                Assert.Contains("\"NombreUsuario\":\"VENDEDOR\"", Llamar("Utilerias/ObtenerUsuariosConectadosSL"));
                // Closing is by user id, and it answers with a success prefix.
                Assert.StartsWith("{success:true", Llamar("Utilerias/EliminarSession", "idUsuario=7"));
                // After the close, the user's name is gone from the whole list.
                Assert.DoesNotContain("VENDEDOR", Llamar("Utilerias/ObtenerUsuariosConectadosSL"));
                // baseDatos is empty, as the screen sends it. The read below, with the same empty
                // value, gets the 45 minutes back.
                Llamar("Utilerias/GuardarActualizarMinutosSesionUsuario", "baseDatos=", "minutos=45");
                // The minutes come back as text inside the message.
                Assert.Equal("{success:true,message:'45'}", Llamar("Utilerias/ObtenerMinutosSesion", "baseDatos="));

                // Without the backup paths of the settings the screen sends the user to them.
                Assert.StartsWith("{success:false", Llamar("Utilerias/VerificarRutaFisicaLogica"));
                // A unique temporary folder serves as both backup paths, so runs do not share
                // files.
                string rutas = Path.Combine(Path.GetTempPath(), "sa-respaldo-" + Guid.NewGuid().ToString("N"));
                // Created beforehand, so the path check finds an existing folder.
                Directory.CreateDirectory(rutas);
                try
                {
                    // Both settings point at the same folder. bGuardarEmpresaSucursal=false is
                    // sent for the company and branch that the settings screen names.
                    Assert.StartsWith("{success:true", Llamar("Configuracion/GuardarDiversosSL", "diversos=[{\"Campo\":\"DiversosRutaFisica\",\"Valor\":\"" + rutas + "\"},{\"Campo\":\"DiversosRutaLogica\",\"Valor\":\"" + rutas + "\"}]",
                        "bGuardarEmpresaSucursal=false", "idEmp=1", "idSuc=1"));
                    // With the paths stored, the same check that failed above now succeeds.
                    Assert.StartsWith("{success:true", Llamar("Utilerias/VerificarRutaFisicaLogica"));
                    // empresa=0 and sucursal=0 back up the whole database. Compare the one-company
                    // backup test, which sends empresa=1.
                    string respaldo = Llamar("Utilerias/RespaldarInformacionSL", "respaldarArchivos=false", "empresa=0", "sucursal=0", "sinXML=false");
                    // The message is the backup file's path relative to the application, starting
                    // "RespaldoBD/" and the database name with an underscore.
                    Assert.StartsWith("{success:true,message:'RespaldoBD/" + n + "_", respaldo);
                    // Splitting on single quotes gives the message's text at index 1. For
                    // {success:true,message:'RespaldoBD/X_...'} the pieces are
                    // "{success:true,message:", then "RespaldoBD/X_...", then "}". The path is
                    // joined to the application folder to reach the file on disk.
                    string zip = Path.Combine(Aplicacion.Carpeta(), respaldo.Split('\'')[1]);

                    // Deleting the currencies gives the restore something visible to put back: the
                    // peso and the dollar rows.
                    sql.ExecuteNonQuery(conn, "delete from tblMonedas");
                    // The restore takes the file uploaded in this session, so the upload must come
                    // first and carry the session cookie.
                    using (var cliente = new WebClient())
                    {
                        cliente.Headers[HttpRequestHeader.Cookie] = galletas.GetCookieHeader(new Uri("http://127.0.0.1:" + host.Port + "/"));
                        // UploadFile sends the backup as a multipart form, the way the screen's
                        // file field does.
                        cliente.UploadFile("http://127.0.0.1:" + host.Port + "/Control/UploadFile", zip);
                    }
                    // CerrarConexiones=1 closes the database's other connections before the
                    // restore. Files are neither restored nor replaced.
                    string recuperado = Llamar("Utilerias/RecuperarInformacion", "CerrarConexiones=1", "recuperarArchivos=false", "reemplazarArchivos=false");
                    Assert.StartsWith("{success:true", recuperado);
                    // The restore also reports the companion database, the name with "_XML", as
                    // recovered.
                    Assert.Contains("Base de datos " + n + "_XML recuperada", recuperado);
                    // Both predefined currencies are back, which shows the database came from the
                    // backup.
                    Assert.Equal(2, Convert.ToInt32(Valor(n, "select count(*) from tblMonedas")));
                    // Only reached when every check passes, so a failed run leaves the backup file
                    // where it is.
                    File.Delete(zip);
                }
                finally
                {
                    // Removes the temporary paths and everything written to them.
                    Directory.Delete(rutas, true);
                }
            });
        }

        /// <summary>
        /// A chart of accounts uploaded as the screens upload a file (Config/FileUploadMethod, the file as the body) is
        /// imported by Utilerias/ImportarCatalogoNuevo; a catalogue that the import service does not take answers its message.
        /// </summary>
        [Fact]
        public void ElCatalogoDeCuentasSubidoSeImporta()
        {
            ConBaseDatos(n =>
            {
                // The import reads the file uploaded in this session, so the login comes first.
                Entrar(n);
                using (var cliente = new WebClient())
                {
                    cliente.Headers[HttpRequestHeader.Cookie] = galletas.GetCookieHeader(new Uri("http://127.0.0.1:" + host.Port + "/"));
                    // The CSV has a header row and two accounts: 1000, and 1000 0001 under it at
                    // level 2. Its SAT grouping codes are 100 and 101.01. sessionId=file and
                    // Filename are passed in the query, and the CSV is the raw body.
                    cliente.UploadString("http://127.0.0.1:" + host.Port + "/Config/FileUploadMethod?sessionId=file&Filename=catalogo.csv",
                        "Empresa,CuentaContable,Nombre,NIVEL,Naturaleza,CodigoAgrupadorSAT,BalanceResultados,Rubro,Subrubro,Subsubrubro,CuentaContableAnterior\n" +
                        "1,1000,ACTIVO,1,D,100,B,,,,\n1,1000 0001,CAJA,2,D,101.01,B,,,,\n");
                }
                // {0} is a placeholder replaced with Replace, not string.Format. Format would take
                // the JSON's own braces as format items and throw.
                string opciones = "{\"IdAccion\":0,\"ImportarCatalogo\":true,\"TipoCatalogo\":{0},\"FileString\":\"\",\"NoEliminarRegistros\":false,\"SoloEliminarRegistros\":false,\"ActualizarRegistroExistente\":false}";
                // Catalogue type 8 imports both rows, and the message gives their number.
                Assert.Equal("{success:true,message:'2 registros importados.'}", Llamar("Utilerias/ImportarCatalogoNuevo", "strEntity=" + EncryptionHelper.Base64Encode(opciones.Replace("{0}", "8"))));
                // The second account's grouping code is stored as the text "101.01".
                Assert.Equal("101.01", Valor(n, "select codigoAgrupadorSAT from tblCuentasContables where codigoAgrupadorSAT = '101.01'"));
                // The same options with catalogue type 18, through ImportDataFromFile, answer
                // success:false.
                Assert.StartsWith("{success:false", Llamar("Utilerias/ImportDataFromFile", "strEntity=" + EncryptionHelper.Base64Encode(opciones.Replace("{0}", "18"))));
            });
        }

        /// <summary>
        /// The login screen's repair (Config/RepararBaseDatos) rebuilds the receivables' balances from their movements:
        /// a charge of 1000 with a credit of 400 (and a cancelled one) ends with 400 paid and 600 left.
        /// </summary>
        [Fact]
        public void LaReparacionReconstruyeElSaldoDeCuentasPorCobrar()
        {
            ConBaseDatos(n =>
            {
                // The repair opens its own connection. This one serves the setup rows.
                string conn = dao.CrearConexionBaseDatos(Entidad(n));
                // The customer payments that the repair's step 14.4 reads are #26's tables (branch i26b): made here while that branch is not in main.
                if (!dao.ExisteTabla(conn, "tblMovimientosPagosDetalle"))
                    sql.ExecuteNonQuery(conn, "create table tblMovimientosPagos (id bigint identity(1,1) primary key, idCuentaBancaria int null, idChequera int null); " +
                        "create table tblMovimientosPagosDetalle (id bigint identity(1,1) primary key, idMovimientoPago bigint not null, idMovimientoCXCDetalle bigint null)");
                // A CFD that holds its currency: step 26 fills the currencies from the _XML companion with SQL Server's XML
                // methods (WITH XMLNAMESPACES, nodes/value), which the stand-in does not translate, only while none holds one.
                sql.ExecuteNonQuery(conn, "insert into tblCFD (moneda) values ('MXN')");
                // The header of one receivables movement, which the three detail rows below belong
                // to as idMovimientoCXC 1.
                sql.ExecuteNonQuery(conn, "insert into tblMovimientosCXC (idEmpresa, idSucursal, clave, fecha) values (1, 1, 1, '20261201')");
                // A charge 'C' of 1000 on document A 5. A credit 'A' of 400 against A 5. A credit
                // of 300 against A 5 that carries a cancellation date. Traced: the paid amount is
                // 400, because the cancelled 300 is left out, and the balance is 1000 − 400 = 600.
                foreach (string fila in new[] { "'C', 'A', 5, null, null, 1000, 0, null", "'A', 'R', 1, 'A', 5, 0, 400, null", "'A', 'R', 2, 'A', 5, 0, 300, '20261202'" })
                    sql.ExecuteNonQuery(conn, "insert into tblMovimientosCXCDetalle (idMovimientoCXC, idEmpresa, cargoAbono, docuSerie, docuNumero, docuAfectaSerie, docuAfectaNumero, " +
                        "importeCargo, importeAbono, fechaCancelacion) values (1, 1, " + fila + ")");
                // validarEspacio=false is passed as the screen sends it. The exact reply is
                // {success:true,message:''}.
                Assert.Equal("{success:true,message:''}", Llamar("Config/RepararBaseDatos", "usuario=c2E=", "contrasena=c2E=", "servidor=" + servidor, "baseDatos=" + n, "validarEspacio=false"));
                // The charge's rebuilt balance is 1000 − 400.
                Assert.Equal(600m, Convert.ToDecimal(Valor(n, "select diferencia from tblMovimientosCXCDetalle where cargoAbono = 'C'")));
                // Only the live credit counts as paid; the cancelled 300 is not added.
                Assert.Equal(400m, Convert.ToDecimal(Valor(n, "select importeAbonado from tblMovimientosCXCDetalle where cargoAbono = 'C'")));
            });
        }

        /// <summary>
        /// Walks up from the parent of the application folder to the first ancestor that holds the
        /// SMTP server's Debug build, and returns its full path. It throws FileNotFoundException
        /// once the walk passes the file-system root. It is internal and static, so other test
        /// classes can start the same server.
        /// </summary>
        internal static string ExeSmtp()
        {
            for (var dir = new DirectoryInfo(Aplicacion.Carpeta()).Parent; dir != null; dir = dir.Parent)
            {
                string exe = Path.Combine(dir.FullName, "stubs", "Smtp", "bin", "Debug", "SmtpServer.exe");
                if (File.Exists(exe))
                    return exe;
            }
            throw new FileNotFoundException("stubs/Smtp/bin/Debug/SmtpServer.exe");
        }

        /// <summary>
        /// Binding to port 0 lets the operating system pick a free loopback port. The port is read
        /// from the bound endpoint and the listener is stopped, so the port can be handed to the
        /// SMTP server and the settings.
        /// </summary>
        internal static int PuertoLibre()
        {
            var escucha = new TcpListener(IPAddress.Loopback, 0);
            escucha.Start();
            int puerto = ((IPEndPoint)escucha.LocalEndpoint).Port;
            escucha.Stop();
            return puerto;
        }

        /// <summary>
        /// Two branches ask for support (Utilerias/GuardarSolicitudSoporteTecnico), the new requests are listed, one is
        /// solved (ActualizarSoporte) and leaves the list, and the print of the day shows both with the solution.
        /// </summary>
        [Fact]
        public void LasSolicitudesDeSoporteSeGuardanSeAtiendenYSeImprimen()
        {
            // Only the first report is resolved. The second stays open, so the day's print shows
            // both the solution and the pending report.
            ConBaseDatos(n =>
            {
                // The support actions take the user and database from the session.
                Entrar(n);
                // A second branch, clave 2, so the second request comes from a branch whose name
                // can be seen in the list.
                sql.ExecuteNonQuery(dao.CrearConexionBaseDatos(Entidad(n)), "insert into tblSucursales (clave, nombre, idEmpresa) values (2, 'NORTE', 1)");
                // Each entry is "branch|report". Split on '|', "1|No imprime la factura" gives
                // idSuc=1 and the report text. The same branch number also goes into the JSON's
                // Sucursal.
                foreach (var solicitud in new[] { "1|No imprime la factura", "2|Falta el logotipo" })
                    Assert.Equal("{success:true,message:''}", Llamar("Utilerias/GuardarSolicitudSoporteTecnico", "idEmp=1", "idSuc=" + solicitud.Split('|')[0],
                        "jsonSolicitud={\"Empresa\":{\"Id\":1},\"Sucursal\":{\"Id\":" + solicitud.Split('|')[0] + "},\"UsuarioSolicita\":{\"Id\":1},\"Reporte\":\"" + solicitud.Split('|')[1] + "\",\"Estado\":{\"Id\":1}}"));
                // An empty fecha is sent as the screen's first load sends it, and both requests
                // are listed.
                string nuevos = Llamar("Utilerias/ObtenerSoportesNuevos", "fecha=");
                Assert.Contains("\"Reporte\":\"No imprime la factura\"", nuevos);
                Assert.Contains("\"Nombre\":\"NORTE\"", nuevos);
                // The regular expression takes the number in the Id field written immediately
                // before the first report's text. That is the id the update must send.
                string id = System.Text.RegularExpressions.Regex.Match(nuevos, "\"Id\":(\\d+),\"Reporte\":\"No imprime").Groups[1].Value;
                // State 2 with a solution text, after which the request no longer appears as new.
                Assert.Equal("{success:true,message:''}", Llamar("Utilerias/ActualizarSoporte", "idSoporte=" + id, "idEstado=2", "solucion=Se configuro la impresora"));
                // This time the list is asked for today's date in dd/MM/yyyy, and the solved
                // report is absent.
                Assert.DoesNotContain("No imprime la factura", Llamar("Utilerias/ObtenerSoportesNuevos", "fecha=" + DateTime.Today.ToString("dd/MM/yyyy")));
                // An id that no request has answers success:false.
                Assert.StartsWith("{success:false", Llamar("Utilerias/ActualizarSoporte", "idSoporte=999", "idEstado=2", "solucion=x"));

                // The print's range is given as today to today, in yyyyMMdd.
                string hoy = DateTime.Today.ToString("yyyyMMdd");
                // The parameters are one bar-separated string that starts with an empty field,
                // followed by the start date, the end date and the title.
                Assert.Equal("{success:true,message:''}", Llamar("Utilerias/GuardarParametrosSoporteTecnico", "parametros=|" + hoy + "|" + hoy + "|SOLICITUDES DE SOPORTE"));
                // The viewer's answer embeds the PDF as a base64 data URI.
                string impresion = Llamar("Reportes/VisualizadorSL");
                // The base64 is taken up to the closing double quote and decoded. TextoPdf.Textos
                // gives the PDF's texts, which are joined with newlines for the substring checks.
                string textos = string.Join("\n", TextoPdf.Textos(Convert.FromBase64String(System.Text.RegularExpressions.Regex.Match(impresion, "application/pdf;base64,([^\"]+)").Groups[1].Value)));
                Assert.Contains("Se configuro la impresora", textos);
                Assert.Contains("Falta el logotipo", textos);
            });
        }

        /// <summary>
        /// The company's own certificates (Config/VerificaCertificadosEmpresa) count once it names them and their files
        /// are in CertificadosEmpresas_SAT; the temporary password (Configuracion/EstablecerContrasenaTemporal) asks for
        /// the user's own password, then stops at the licence check.
        /// </summary>
        [Fact]
        public void LosCertificadosDeLaEmpresaSeVerificanYLaContrasenaTemporalPideLaDelUsuario()
        {
            // Covers the certificate check of one company, the list of companies lacking
            // certificate or PAC user, and the list of companies with their FIEL data. It ends
            // with the temporary password's check of the user's own password.
            ConBaseDatos(n =>
            {
                Entrar(n);
                // A company with no certificate files named answers success:false.
                Assert.StartsWith("{success:false", Llamar("Config/VerificaCertificadosEmpresa", "idEmpresa=1"));
                // The tax mailbox lists the user's companies that lack their certificate or PAC user until all are given.
                sql.ExecuteNonQuery(dao.CrearConexionBaseDatos(Entidad(n)), "insert into tblUsuarioSucursales (idUsuario, idSucursal) values (1, 1)");
                // The company with clave 1 is listed while it still lacks its certificate and PAC
                // user. This needs the user's branch access inserted just above.
                Assert.Contains("\"Clave\":1,", Llamar("Configuracion/VerificarEmpresasCertificados"));
                // The folder the check reads, under the web project found by WebHost.FindRoot.
                string carpeta = Path.Combine(WebHost.FindRoot(), "027_SuperADMINISTRADORWeb", "CertificadosEmpresas_SAT");
                Directory.CreateDirectory(carpeta);
                try
                {
                    // The files hold only the words "cer" and "key", and the check below succeeds
                    // with them.
                    File.WriteAllText(Path.Combine(carpeta, n + ".cer"), "cer");
                    File.WriteAllText(Path.Combine(carpeta, n + ".key"), "key");
                    // The company names the two files by the database's name, so two runs never
                    // share a file.
                    sql.ExecuteNonQuery(dao.CrearConexionBaseDatos(Entidad(n)), "update tblEmpresas set certificado = '" + n + ".cer', clavePrivada = '" + n + ".key' where id = 1");
                    // With the files named and present, the check answers exactly
                    // {success:true,message:''}.
                    Assert.Equal("{success:true,message:''}", Llamar("Config/VerificaCertificadosEmpresa", "idEmpresa=1"));
                    // With both the certificate and the PAC user now given, the company leaves the
                    // list.
                    sql.ExecuteNonQuery(dao.CrearConexionBaseDatos(Entidad(n)), "update tblEmpresas set usuarioPac = 'pac', usuarioPassPac = 'clave' where id = 1");
                    // The list is an empty JSON array once no company lacks anything.
                    Assert.Equal("[]", Llamar("Configuracion/VerificarEmpresasCertificados"));
                    // The SAT downloads list the companies with their e.firma (FIEL) files and password.
                    Assert.Equal("[]", Llamar("Configuracion/ObtenerListaEmpresas"));
                    // The FIEL files and password, the three fields after which the company
                    // appears in the list.
                    sql.ExecuteNonQuery(dao.CrearConexionBaseDatos(Entidad(n)), "update tblEmpresas set nombreFielCer = 'fiel.cer', nombreFielKey = 'fiel.key', contrasenaFiel = 'x' where id = 1");
                    // Each entry's ClaveNombre is the clave and the name joined with a space.
                    Assert.Contains("\"ClaveNombre\":\"1 EMPRESA UNO\"", Llamar("Configuracion/ObtenerListaEmpresas"));
                }
                finally
                {
                    // Removes the folder recursively, files included, whatever the checks did.
                    Directory.Delete(carpeta, true);
                }

                // The request is a Base64-encoded JSON holding a token and the current password
                // that the user types. Only the password changes between the two calls.
                Func<string, string> contrasena = actual => Llamar("Configuracion/EstablecerContrasenaTemporal", "objEntity=" +
                    EncryptionHelper.Base64Encode("{\"Token\":\"482913\",\"ContrasenaActual\":\"" + actual + "\",\"Clave\":482913,\"Nombre\":\"482913\"}"));
                // A wrong current password is refused with this exact message.
                Assert.Equal("{success:false,message:'La contraseña actual es incorrecta, verifique.'}", contrasena("otra"));
                // The right password gets past the password check; the answer then names the clave
                // de acceso of the licence check.
                Assert.Contains("clave de acceso", contrasena("clave1"));
            });
        }

        /// <summary>
        /// Posts a raw string body to a route with the session cookie, for the upload actions that
        /// read the body itself. Unlike Llamar, an error status surfaces as a WebException from
        /// WebClient, with no reply text in the message.
        /// </summary>
        string Subir(string ruta, string cuerpo)
        {
            using (var cliente = new WebClient())
            {
                cliente.Headers[HttpRequestHeader.Cookie] = galletas.GetCookieHeader(new Uri("http://127.0.0.1:" + host.Port + "/"));
                return cliente.UploadString("http://127.0.0.1:" + host.Port + "/" + ruta, cuerpo);
            }
        }

        /// <summary>
        /// The offline branch's catalogue download (015 ConfigurarSistemaDeRespaldo's Actualizar: Configuracion/SincronizarCatalogos
        /// with the central's address as the screen's txtUrl holds it): the central's articles and customers replace the branch's,
        /// and the central notes the branch's update; a database the central does not have is refused. The branch's log has each try.
        /// </summary>
        [Fact]
        public void LaSucursalSinConexionDescargaLosCatalogosDelServidorCentral()
        {
            // Two databases, one inside the other: the inner one, the branch, is deleted first,
            // then the central. The same application serves both sides, with the central reached
            // at its own address.
            ConBaseDatos(central => ConBaseDatos(sucursal =>
            {
                // The central's session is used only to give it a company, branch and user before
                // its customer and article rows go in.
                Entrar(central);
                // The one customer that the branch should receive.
                sql.ExecuteNonQuery(dao.CrearConexionBaseDatos(Entidad(central)), "insert into tblClientes (clave, nombre, idEmpresa, idSucursal) values (1, 'ABARROTES ACME', 1, 1)");
                // The one article, T1, that the branch should receive.
                sql.ExecuteNonQuery(dao.CrearConexionBaseDatos(Entidad(central)), "insert into tblArticulos (clave, nombre) values ('T1', 'TORNILLO')");
                // The second login makes the branch the session's database, so the synchronisation
                // and its log below are the branch's.
                Entrar(sucursal);
                // The branch's own article X9, which the download must replace: afterwards it
                // holds only T1.
                sql.ExecuteNonQuery(dao.CrearConexionBaseDatos(Entidad(sucursal)), "insert into tblArticulos (clave, nombre) values ('X9', 'VIEJO')");
                // The central's address is this same application's root, as the screen's field
                // holds it.
                string url = "url=http://127.0.0.1:" + host.Port + "/";
                // A central database that does not exist is refused with a message that names it.
                Assert.Contains("No existe la base de datos NOEXISTE.config", Llamar("Configuracion/SincronizarCatalogos", url, "currentDataBase=NOEXISTE.config", "nombreSucursal=NORTE"));
                // The branch's log now records that try as failed, so the last update shows
                // Estatus false.
                Assert.StartsWith("{\"Estatus\":false", Llamar("Configuracion/ObtenerUltimaActualizacionCatalogos"));

                Assert.Equal("{success:true}", Llamar("Configuracion/SincronizarCatalogos", url, "currentDataBase=" + servidor + "_" + central + ".config", "nombreSucursal=NORTE"));

                // Four values are joined with bars and compared at once. The only article is "T1
                // TORNILLO", so the count is 1 and X9 is gone. The customer comes from the
                // central, and the user is SUPERVISOR.
                Assert.Equal("T1 TORNILLO|1|ABARROTES ACME|SUPERVISOR", string.Join("|", Valor(sucursal, "select clave + ' ' + nombre from tblArticulos"),
                    Valor(sucursal, "select count(*) from tblArticulos"), Valor(sucursal, "select nombre from tblClientes"), Valor(sucursal, "select nombre from tblUsuarios")));
                // The central records which branch took the update, under the name the request
                // sent.
                Assert.Equal("NORTE", Valor(central, "select nombreSucursal from tblUltimaActualizacionSucursal"));
                // The branch's latest log entry is now a success with its date.
                Assert.Contains("\"Estatus\":true,\"FechaActualizacion\":", Llamar("Configuracion/ObtenerUltimaActualizacionCatalogos"));
            }));
        }

        /// <summary>
        /// The scheduler's programmed kardex regeneration (016 RespaldosService.RegeneraKardex: CFD/Api/Documento.asmx's
        /// RegeneraKardexAutomatico with the database's .config name) reads that company's config from the web app's Config
        /// folder and runs today's programmed regeneration: its row is marked done today.
        /// </summary>
        [Fact]
        public void LaRegeneracionProgramadaDelKardexSeHaceEnLaBaseDeDatosNombrada()
        {
            // The web service finds the company by its ".config" name and runs today's programmed
            // regeneration. The row's date and observations show that it ran.
            ConBaseDatos(n =>
            {
                // Entrar gives the database its company, branch and user rows. The web service
                // call itself carries no session.
                Entrar(n);
                // A programmed regeneration for today at midnight, inserted as the scheduler's
                // screen would save it. The later check reads this one row.
                sql.ExecuteNonQuery(dao.CrearConexionBaseDatos(Entidad(n)), "insert into tblConfiguracionRegeneraciondeKardexProgramada (fechaEspecifica, horaInicioProceso, diasARegenerar, soloCalculodeExistencias, articulo) values ('"
                    + DateTime.Today.ToString("yyyyMMdd") + "', '00:00:00', '1', 1, '')");
                // A SOAP client over BasicHttpBinding aimed at the application's own asmx
                // endpoint, in place of the scheduler.
                var servicio = new VelleLio.Services.WS_RP.DocumentoSoapClient(new System.ServiceModel.BasicHttpBinding(), new System.ServiceModel.EndpointAddress("http://127.0.0.1:" + host.Port + "/CFD/Api/Documento.asmx"));
                // The database is named as "<server>_<database>.config", the same form the
                // offline-branch tests use.
                servicio.RegeneraKardexAutomatico(servidor + "_" + n + ".config", 1);
                // fechaProcesoRealizado is converted with style 112, which is yyyymmdd. It is
                // joined to the observations with a bar and must match today's date and the "En
                // Proceso" text.
                Assert.Equal(DateTime.Today.ToString("yyyyMMdd") + "|Resultados : En Proceso", Valor(n, "select convert(varchar, fechaProcesoRealizado, 112) + '|' + observacionesyErrores from tblConfiguracionRegeneraciondeKardexProgramada"));
            });
        }

        /// <summary>
        /// The offline branch's upload (015 ConfigurarSistemaDeRespaldo's Sincronizar: Configuracion/ActualizarClientesComprobantesOffline)
        /// sends the customer changed offline and the sale made offline to the central company named in its settings, through
        /// the central's Api/SincronizarService.asmx on this same application: the central then has them, and the branch's
        /// customer is no longer marked changed and its sale is marked sent with the central's folio.
        /// </summary>
        [Fact]
        public void LaSucursalSinConexionEnviaSusClientesYVentasAlServidorCentral()
        {
            // The central database is the outer one and the branch the inner one. Every change on
            // the central is read back by direct SQL, through Valor.
            ConBaseDatos(central => ConBaseDatos(sucursal =>
            {
                // The branch's catalogues are the central's (its catalogue download keeps their ids).
                Entrar(central);
                // The central's customer clave 1, whose name the upload must change.
                sql.ExecuteNonQuery(dao.CrearConexionBaseDatos(Entidad(central)), "insert into tblClientes (clave, nombre, idEmpresa, idSucursal) values (1, 'ABARROTES ACME', 1, 1)");
                // The central has article T1, the same article the branch's sale names.
                sql.ExecuteNonQuery(dao.CrearConexionBaseDatos(Entidad(central)), "insert into tblArticulos (clave, nombre) values ('T1', 'TORNILLO')");
                // From here on the session is the branch's, the side whose settings and upload are
                // tested.
                Entrar(sucursal);
                // The customer screen marks what it saves on a backup system (ModificadoOffline); the sale, as ParametrizarVenta does.
                string conn = dao.CrearConexionBaseDatos(Entidad(sucursal));
                // The branch's copy of the same article, so its sale line has an article to name.
                sql.ExecuteNonQuery(conn, "insert into tblArticulos (clave, nombre) values ('T1', 'TORNILLO')");
                // The branch's customer has the same clave as the central's, a new name, and
                // modificadoOffline set, which marks it to be sent.
                sql.ExecuteNonQuery(conn, "insert into tblClientes (clave, nombre, idEmpresa, idSucursal, modificadoOffline) values (1, 'ABARROTES ACME NORTE', 1, 1, 1)");
                // Document type 1 for the sale below.
                sql.ExecuteNonQuery(conn, "insert into tblDocumentosVentas (clave, nombre) values (1, 'NOTA DE VENTA')");
                // A sale N 15 with subtotal 100 and tax 16, totalling 116, marked as made offline.
                // It names customer 1 and worker 1.
                sql.ExecuteNonQuery(conn, "insert into tblDocumentosVentasEmitidos (idEmpresa, idSucursal, idDocumentoVenta, serie, folio, idCliente, idTrabajador, fechaEmision, totalSubtotalParaIVASinFormula, totalIvaTrasladadoSinFormula, totalComprobante, modificadoOffline) values (1, 1, 1, 'N', 15, 1, 1, '20261215', 100, 16, 116, 1)");
                // The sale's one line. It takes the sale's id from the one row in the table.
                sql.ExecuteNonQuery(conn, "insert into tblDocumentosVentasEmitidosDetalle (idDocumentoVentaEmitido, idArticulo, cantidad1, descripcion, total) select id, 1, 2, 'TORNILLO', 116 from tblDocumentosVentasEmitidos");
                // A database the server does not have is refused, and nothing is marked sent.
                Llamar("Configuracion/GuardarConfiguracionSistemaDeRespaldo", "urlServidor=http://127.0.0.1:" + host.Port + "/", "hora=02:00", "descargoConfiguroPrimeraVez=true",
                    "currentDatabase=NOEXISTE.config", "nombresucursal=NORTE");
                // The upload with an unknown central database is refused and names that database.
                Assert.Contains("No existe la base de datos NOEXISTE.config", Llamar("Configuracion/ActualizarClientesComprobantesOffline"));
                // The bit column comes back as a boxed true, so the customer is still marked to be
                // sent.
                Assert.Equal(true, Valor(sucursal, "select modificadoOffline from tblClientes"));
                // The settings now point at the real central. The earlier settings are overwritten
                // by this save.
                Llamar("Configuracion/GuardarConfiguracionSistemaDeRespaldo", "urlServidor=http://127.0.0.1:" + host.Port + "/", "hora=02:00", "descargoConfiguroPrimeraVez=true",
                    "currentDatabase=" + servidor + "_" + central + ".config", "nombresucursal=NORTE");

                // The upload answers exactly {success:true}.
                Assert.Equal("{success:true}", Llamar("Configuracion/ActualizarClientesComprobantesOffline"));

                // The central's one customer has the branch's name and is marked
                // actualizadoOffline. The count of 1 shows it was updated in place, not added.
                Assert.Equal("ABARROTES ACME NORTE|True|1", string.Join("|", Valor(central, "select nombre from tblClientes"), Valor(central, "select actualizadoOffline from tblClientes"), Valor(central, "select count(*) from tblClientes")));
                // The central holds the sale with series N and folio 15, with folioRecibido 15,
                // marked as sent from offline, and with its line's description.
                Assert.Equal("N|15|15|True|TORNILLO", string.Join("|", Valor(central, "select serie from tblDocumentosVentasEmitidos"), Valor(central, "select folio from tblDocumentosVentasEmitidos"),
                    Valor(central, "select folioRecibido from tblDocumentosVentasEmitidos"), Valor(central, "select actualizadoOffline from tblDocumentosVentasEmitidos"),
                    Valor(central, "select d.descripcion from tblDocumentosVentasEmitidosDetalle d inner join tblDocumentosVentasEmitidos v on v.id = d.idDocumentoVentaEmitido")));
                // Back on the branch, the customer is no longer marked, the sale is marked sent,
                // and folioGenerado holds the central's folio, 15.
                Assert.Equal("False|True|15", string.Join("|", Valor(sucursal, "select modificadoOffline from tblClientes"), Valor(sucursal, "select actualizadoOffline from tblDocumentosVentasEmitidos"),
                    Valor(sucursal, "select folioGenerado from tblDocumentosVentasEmitidos")));
                // Sent once: a second upload has nothing more to send.
                Assert.Equal("{success:true}", Llamar("Configuracion/ActualizarClientesComprobantesOffline"));
                // After a second upload the central still has one sale, not two.
                Assert.Equal(1, Convert.ToInt32(Valor(central, "select count(*) from tblDocumentosVentasEmitidos")));

                // The branch's journal of sales without internet (015 DiarioVentasSinInternet, the synchronised ones) prints
                // the sale (its PDF is locked here: the licence check refuses printing).
                Assert.Equal("{success:true}", Llamar("Configuracion/ImprimirDiarioVentasSinInternet", "where=", "fechaInicio=20261201", "fechaFin=20261231",
                    "titulo=DIARIO DE VENTAS SIN INTERNET (EMITIDOS)", "contenido=1", "esSistemaRespaldo=True"));
                // The report viewer embeds a PDF as a base64 data URI and does not show the "No
                // existen registros" text.
                string diario = Llamar("Reportes/Visualizador");
                Assert.Contains("src=\"data:application/pdf;base64,", diario);
                Assert.DoesNotContain("No existen registros", diario);
            }));
        }

        /// <summary>
        /// The audit of cancelled CFDI (015 PopupAuditoriaCfdisCancelados, "Cancelar en el SAT": Fiscal/AuditoriaReCancelarCFDI) asks the
        /// tax authority's status service (its setting points at the PAC stand-in) about each CFDI of the grid: one it does not report
        /// cancelled is left unflagged.
        /// </summary>
        [Fact]
        public void LaAuditoriaDeCancelacionesPreguntaAlSatPorCadaCfdi()
        {
            // The PAC server fixture is disposed after the database's own deletion, because its
            // using block encloses the whole ConBaseDatos call.
            using (new SuperADMINISTRADOR.Tests.PAC.PacServerFixture())
                ConBaseDatos(n =>
                {
                    // The audit action reads the session's database.
                    Entrar(n);
                    // A fresh upper-case UUID for the one stamped CFD that the audit asks about.
                    string uuid = Guid.NewGuid().ToString().ToUpperInvariant();
                    // The CFD as stamped and sent, with the issuer and receiver RFCs and the
                    // series and folio that the grid repeats.
                    sql.ExecuteNonQuery(dao.CrearConexionBaseDatos(Entidad(n)), "insert into tblCFD (emisorRFC, receptorRFC, serie, folio, UUID, cfdEnviado) values ('AAA010101AAA', 'XAXX010101000', 'A', 1, '" + uuid + "', 1)");
                    // The grid row refers to the CFD by its row id and carries the UUID, total,
                    // series, folio and both RFCs the screen sends.
                    string grid = "[{\"Id\":" + Valor(n, "select id from tblCFD") + ",\"UUID\":\"" + uuid + "\",\"Total\":116,\"Serie\":\"A\",\"Folio\":\"1\","
                        + "\"Emisor\":{\"Rfc\":\"AAA010101AAA\"},\"Receptor\":{\"Rfc\":\"XAXX010101000\"}}]";
                    // The grid goes Base64-encoded with the date range. The call answers exactly
                    // {success:true}.
                    Assert.Equal("{success:true}", Llamar("Fiscal/AuditoriaReCancelarCFDI", "fechaInicio=20261201", "fechaFin=20261231", "json=" + EncryptionHelper.Base64Encode(grid)));
                    // No CFD is marked cancelled in the SAT after the audit.
                    Assert.Equal(0, Convert.ToInt32(Valor(n, "select count(*) from tblCFD where cfdiCanceladoEnSat = 1")));
                });
        }

        /// <summary>
        /// The installation wizard (015 ctrlWizard): its key check (Configuracion/ValidarAccesso) refuses here; behind it,
        /// the logo uploaded and moved to CFD/CsdTemporal (Configuracion/MoverCsdTemporal) is copied by
        /// Configuracion/RegistrarEmpresa under the web application's Archivos/<db>/1/1/<series>/Logotipos.
        /// </summary>
        [Fact]
        public void ElAsistenteCopiaElLogotipoDeLaSerieBajoLaAplicacion()
        {
            // The wizard's steps run against the session's database: key check, logo upload, move
            // to the temporary folder, then registration.
            ConBaseDatos(n =>
            {
                // The wizard's actions read the logged-in session.
                Entrar(n);
                // One batch of two statements: an address row, and the company pointed at the
                // newest address.
                sql.ExecuteNonQuery(dao.CrearConexionBaseDatos(Entidad(n)), "insert into tblDirecciones (nombre, geneCalle) values ('EMPRESA UNO', 'CALLE UNO') update tblEmpresas set idDireccion = (select max(id) from tblDirecciones)");
                // The key check with password ABC answers exactly {success:false}. The
                // registration is then called regardless.
                Assert.Equal("{success:false}", Llamar("Configuracion/ValidarAccesso", "nombreEmpresa=EMPRESA UNO", "modulos=SSSSSSSSSSSSSS", "password=ABC", "tipoEmpresa=N", "numeroUsuarios=1"));
                // The logo's name includes the database name, so the search below finds only this
                // run's copy.
                string logo = "logo" + n + ".png";
                // The upload body is the three letters "png". Only the file's name and its copy
                // are checked.
                Subir("Config/FileUploadMethod?sessionId=file&Filename=" + logo, "png");
                // Moves the uploaded files to CFD/CsdTemporal, where the registration copies the
                // logo from.
                Llamar("Configuracion/MoverCsdTemporal");
                // The registration's settings as JSON: series A, the logo's name, PAC 4, an SMTP
                // server, and the user's access key and password.
                string registro = "{\"IdEmpresa\":1,\"IdClaseEmpresa\":1,\"RfcEmpresa\":\"AAA010101AAA\",\"DireccionEmpresa\":{\"Calle\":\"CALLE DOS\",\"PaisNombre\":\"México\",\"Pais\":1},"
                    + "\"NumeroEstaciones\":1,\"ListaModulos\":[],\"Serie\":\"A\",\"NombreLogo\":\"" + logo + "\",\"Pac\":4,\"NombreKey\":\"\",\"NombreCer\":\"\",\"ContrasenaCSD\":\"\",\"PassPAC\":\"\",\"IdRegimen\":1,"
                    + "\"ServidorSMTP\":\"127.0.0.1\",\"Puerto\":\"2525\",\"Correo\":\"a@b.mx\",\"ContrasenaCorreo\":\"\",\"ClaveAccesoUsuario\":\"Supervisor\",\"ContrasenaUsuario\":\"clave1\"}";
                // The registration answers exactly {success:true}.
                Assert.Equal("{success:true}", Llamar("Configuracion/RegistrarEmpresa", "empresa=EMPRESA UNO", "modulos=SSSSSSSSSSSSSS", "claveAcceso=ABC",
                    "version=01/01/2024", "correo=a@b.mx", "tipo=3", "idEmpresa=1", "esDemo=false", "configuracion=" + registro));
                // The web application's files folder under the web project.
                string archivos = Path.Combine(WebHost.FindRoot(), "027_SuperADMINISTRADORWeb", "Archivos");
                // Single requires exactly one file with the logo's name anywhere under the folder,
                // and throws on none or on more than one.
                string copia = Directory.GetFiles(archivos, logo, SearchOption.AllDirectories).Single();
                // The copy sits at Archivos/<number>/1/1/<number>/Logotipos/<logo>, with forward
                // slashes as the path separator.
                Assert.Matches("^" + archivos + "/[0-9]+/1/1/[0-9]+/Logotipos/" + logo + "$", copia);
                // The first folder under Archivos that holds the copy is removed whole. For
                // ".../Archivos/12/1/1/3/Logotipos/logo..." that folder is "12".
                Directory.Delete(Path.Combine(archivos, copia.Substring(archivos.Length + 1).Split('/')[0]), true);
            });
        }

        /// <summary>
        /// An uploaded policies file is shown before its import (Utilerias/ImportDataFromFilePreview: the policy with its
        /// two lines), and the accounting entries of a policy to generate are exported as their layout (ObtenerArchivoTabla).
        /// </summary>
        [Fact]
        public void LasPolizasSubidasSeVenAntesDeImportarseYLosAsientosSeExportan()
        {
            // The policy preview reads a file uploaded in this session. The export reads rows
            // inserted directly into the session's database.
            ConBaseDatos(n =>
            {
                // Entrar first, because the upload and the preview are tied to the session.
                Entrar(n);
                // Two CSV lines of one policy, number 7 of type D in month 12: a C movement of
                // 1000 on account 1105001 and an A movement of 1000 on 4101001. Lines end in CRLF.
                Subir("Config/FileUploadMethod?sessionId=file&Filename=polizas.csv", "Empresa,Sucursal,Cuenta,Mes,Tipo,Numero,Fecha,Concepto,Detalle,Movimiento,Importe,Orden\r\n" +
                    "1,1,1105001,12,D,7,15/12/2026,VENTAS DEL DIA,COBRO,C,1000,1\r\n1,1,4101001,12,D,7,15/12/2026,VENTAS DEL DIA,VENTA,A,1000,2\r\n");
                // Catalogue type 10 with NoEliminarRegistros asks for the preview, without
                // importing.
                string vista = Llamar("Utilerias/ImportDataFromFilePreview", "strEntity=" + EncryptionHelper.Base64Encode("{\"IdAccion\":0,\"ImportarCatalogo\":true,\"TipoCatalogo\":10,\"FileString\":\"\",\"NoEliminarRegistros\":true}"));
                // The preview's message between the first pair of single quotes is Base64-encoded
                // JSON.
                string polizas = EncryptionHelper.Base64Decode(vista.Split('\'')[1]);
                // The first line's detail text appears as ConceptoPolizaDetalle.
                Assert.Contains("\"ConceptoPolizaDetalle\":\"COBRO\"", polizas);
                // The second line's account keeps its text form.
                Assert.Contains("\"CuentaContable\":\"4101001\"", polizas);
                // The fields that close policy 7, followed by the closing bracket, occur once, so
                // the two lines come back inside one policy.
                Assert.Equal(1, System.Text.RegularExpressions.Regex.Matches(polizas, "\"NumeroPoliza\":7,\"SucursalClave\":1,\"TipoPoliza\":\"D\"}\\]").Count);

                // A direct connection for the policy-to-generate rows that the export reads.
                string conn = dao.CrearConexionBaseDatos(Entidad(n));
                // The policy to generate, clave 1.
                sql.ExecuteNonQuery(conn, "insert into tblPolizasGenerar (clave, nombre) values (1, 'VENTAS DEL DIA')");
                // An entry of that policy with its accounting code written with a hyphen and
                // idTipoImporte 2.
                sql.ExecuteNonQuery(conn, "insert into tblAsientosContablePoliza (clave, orden, idTipo, idPolizaGenerar, codigoContable, idTipoImporte) values (1, 1, 1, 1, '1105-001', 2)");
                // nombreTabla=1 with catalogue 16 as a catalogue export.
                string archivo = Llamar("Utilerias/ObtenerArchivoTabla", "nombreTabla=1", "esCatalogo=True", "catalogo=16");
                // The reply names the exported table and a download path under RespaldoBD/.
                Assert.StartsWith("{success:true,tablas:'AsientosContables',fileToDownload:'RespaldoBD/", archivo);
                // Splitting on single quotes puts the path at index 3. For
                // {success:true,tablas:'AsientosContables',fileToDownload:'RespaldoBD/...'} the
                // pieces are the prefix, the table, ",fileToDownload:", then the path. The
                // download is read into memory and opened with Ionic.Zip.
                using (var zip = Ionic.Zip.ZipFile.Read(new MemoryStream(new WebClient().DownloadData("http://127.0.0.1:" + host.Port + "/" + archivo.Split('\'')[3]))))
                using (var lector = new StreamReader(zip["AsientosContables.csv"].OpenReader()))
                    Assert.EndsWith("\n1,1105-001,2", lector.ReadToEnd().TrimEnd());
            });
        }

        /// <summary>
        /// Another registered company database is merged into the session's (Utilerias/UnirBaseDatos from a database):
        /// its rows are added and it is gone.
        /// </summary>
        [Fact]
        public void OtraBaseDeDatosSeUneALaDeLaSesion()
        {
            // The session's database is the outer one. The copy is the inner one and must be gone
            // once the merge has run.
            ConBaseDatos(n =>
            {
                // Kept outside the inner lambda, so the check after it can ask for the copy by
                // name.
                string copia = null;
                ConBaseDatos(c =>
                {
                    copia = c;
                    // A support state with clave 9, added to the copy only, so its arrival in the
                    // session's database shows the merge.
                    sql.ExecuteNonQuery(dao.CrearConexionBaseDatos(Entidad(c)), "insert into tblEstadosSoporteTecnico (clave, nombre) values (9, 'DE LA COPIA')");
                    // The login comes inside the inner lambda, so both databases exist while the
                    // merge runs.
                    Entrar(n);
                    // unirDesde=1 merges from a database, and reemplezarArchivos=0 replaces no
                    // files. The other database is given as Base64-encoded JSON with its server,
                    // name and login.
                    Assert.Equal("{success:true,message:''}", Llamar("Utilerias/UnirBaseDatos", "unirDesde=1", "reemplezarArchivos=0",
                        "strBaseDatos=" + EncryptionHelper.Base64Encode("{\"Login\":\"sa\",\"NombreBaseDatos\":\"" + c + "\",\"Password\":\"sa\",\"Servidor\":\"" + servidor + "\"}")));
                });
                // The copy's row is now in the session's database.
                Assert.Equal("DE LA COPIA", Valor(n, "select nombre from tblEstadosSoporteTecnico where clave = 9"));
                // The identities move on past the rows taken in: a new row gets a number of its own.
                sql.ExecuteNonQuery(dao.CrearConexionBaseDatos(Entidad(n)), "insert into tblEstadosSoporteTecnico (clave, nombre) values (10, 'NUEVO ESTADO')");
                // A new row inserted by SQL after the merge is stored, and exactly one row has
                // clave 10.
                Assert.Equal(1, Convert.ToInt32(Valor(n, "select count(*) from tblEstadosSoporteTecnico where clave = 10")));
                // The copy's existence check fails once the merge has run.
                Assert.StartsWith("{success:false", Llamar("Config/ExisteBaseDatos", "usuario=c2E=", "contrasena=c2E=", "servidor=" + servidor, "baseDatos=" + copia));
            });
        }

        /// <summary>
        /// The utilities' report screen: its report is read (Utilerias/ObtenerReporteUtileria), its layout uploaded
        /// (RecuperarRPXSL) is a print format (ObtenerFormatoImpresion) and prints with the screen's filter
        /// (GuardarParametroReporteUtilerias, Reportes/VisualizadorSL); a balance-audit layout of the circular-report
        /// screen is listed and downloaded (DescargarReporteCircularSL).
        /// </summary>
        [Fact]
        public void ElReporteDeUtileriasSeLeeYSeImprimeConSuFiltroYUnFormatoCircularSeDescarga()
        {
            // The report's definition is read back as JSON. A layout uploaded for it is offered as
            // a print format and prints with the screen's name filter. The same layout uploaded
            // for the balance audit is listed and downloaded as a zip.
            ConBaseDatos(n =>
            {
                // The report actions read the session's database and user.
                Entrar(n);
                string conn = dao.CrearConexionBaseDatos(Entidad(n));
                // A second user, VENDEDOR, so the filter has something to exclude, plus a report
                // with one content and one filter row.
                foreach (string fila in new[]
                {
                    "insert into tblUsuarios (clave, nombre, claveAcceso, idPerfil) values (2, 'VENDEDOR', 'Vendedor', 1)",
                    "insert into tblReportesUtilerias (clave, nombre, horizontal) values (1, 'USUARIOS', 1)",
                    "insert into tblReportesUtileriasContenidos (clave, nombre, idReporteUtileria) values (1, 'A Totales', 1)",
                    "insert into tblReportesUtileriasFiltros (clave, nombre, idReporteUtileria) values (1, 'Usuario', 1)",
                })
                    sql.ExecuteNonQuery(conn, fila);
                // The whole definition is compared as one string, with the keys in alphabetical
                // order and the empty lists as [].
                Assert.Equal("{\"Clave\":1,\"ContenidoDetalle\":[{\"Clave\":1,\"Id\":1,\"Nombre\":\"A Totales\"}],\"DespuesPorDetalle\":[],\"FiltrosDetalle\":[{\"Clave\":1,\"Id\":1,\"Nombre\":\"Usuario\"}]," +
                    "\"Horizontal\":true,\"Id\":1,\"Nombre\":\"USUARIOS\",\"OrdenadoPrimeroDetalle\":[],\"TieneRangoFechas\":false,\"TieneSaltoEmpresaSucursal\":false}", Llamar("Utilerias/ObtenerReporteUtileria", "idReporteUtileria=1"));

                // A layout whose data source selects clave and nombre of every user ordered by
                // clave, with one detail field for Nombre. The filter below adds its where clause
                // on the RU alias.
                string layout = "<ActiveReportsLayout Version=\"3.1\" PrintWidth=\"10800\" DocumentName=\"USUARIOS\" ScriptLang=\"C#\" MasterReport=\"0\">" +
                    "<DataSources><SqlDBDataSource SQL=\"select RU.clave as Clave, RU.nombre as Nombre from tblUsuarios RU order by RU.clave\" ConnectionString=\"\" /></DataSources>" +
                    "<Sections><Section Type=\"Detail\" Name=\"Detalle\" Height=\"300\"><Control Type=\"AR.Field\" Name=\"txtNombre\" DataField=\"Nombre\" Left=\"0\" Top=\"0\" Width=\"4000\" Height=\"300\" Text=\"\" />" +
                    "</Section></Sections></ActiveReportsLayout>";
                // The layout's name includes the database name, so the file cleanup matches only
                // this run.
                string nombre = "USUARIOS" + n;
                // The folder that both uploads write under, and that the finally block cleans.
                string especiales = Path.Combine(WebHost.FindRoot(), "027_SuperADMINISTRADORWeb", "Reports", "Especiales");
                try
                {
                    // The layout is the raw body, with origen=Utilerias placing it among this
                    // screen's formats.
                    Subir("Utilerias/RecuperarRPXSL?nombre=" + nombre + "&origen=Utilerias", layout);
                    // The print formats come Base64-encoded inside the message's single quotes,
                    // and include the uploaded name.
                    Assert.Contains("\"Nombre\":\"" + nombre + "\"", EncryptionHelper.Base64Decode(Llamar("Utilerias/ObtenerFormatoImpresion").Split('\'')[1]));
                    // StrWhere keeps names containing VEND, so the print below shows only the
                    // second user.
                    Assert.Equal("{success:true,message:''}", Llamar("Utilerias/GuardarParametroReporteUtilerias", "objParametros=" + EncryptionHelper.Base64Encode(
                        "{\"NombreReporte\":\"USUARIOS\",\"NombreRPX\":\"" + nombre + ".rpx\",\"Contenido\":1,\"Orden\":1,\"DespuesPor\":1,\"StrWhere\":\" where (RU.nombre like '%VEND%')\",\"Horizontal\":true,\"Filtros\":\"VEND\"}")));
                    // The printed report is a PDF embedded in the viewer's answer.
                    string impresion = Llamar("Reportes/VisualizadorSL");
                    // The texts of the decoded PDF are joined for the checks.
                    string textos = string.Join("\n", TextoPdf.Textos(Convert.FromBase64String(System.Text.RegularExpressions.Regex.Match(impresion, "application/pdf;base64,([^\"]+)").Groups[1].Value)));
                    // The filtered user is printed.
                    Assert.Contains("VENDEDOR", textos);
                    // The first user is left out by the filter.
                    Assert.DoesNotContain("SUPERVISOR", textos);

                    // The same layout uploaded again for the payables balance audit, neither as a
                    // label nor as CSV.
                    Subir("Utilerias/RecuperarRPXSL?nombre=" + nombre + "&origen=AuditoriaSaldoCXP&esEtiqueta=False&esCsv=False", layout);
                    // The route is sent with backslashes, as the screen sends it, and the list
                    // includes the uploaded name.
                    Assert.Contains("\"Nombre\":\"" + nombre + "\"", Llamar("Utilerias/ObtenerReporteRpxSL", @"Ruta=Reports\Especiales\CuentasPorPagar\AuditoriaSaldo", "esCsv=False"));
                    // tipo=2 with the layout's name asks for its download.
                    string descarga = Llamar("Utilerias/DescargarReporteCircularSL", "nombreReporte=" + nombre, "esEtiqueta=False", "tipo=2", "esCsv=False");
                    // The answer is the text "{success:true|<path>}", with forward slashes, and
                    // the path ends in the name with ".zip".
                    Assert.Equal("{success:true|Reports/Especiales/CuentasPorPagar/AuditoriaSaldo/" + nombre + ".zip}", descarga);
                    // The path is taken after the bar, without the closing brace, and downloaded
                    // and opened as a zip.
                    using (var zip = Ionic.Zip.ZipFile.Read(new MemoryStream(new WebClient().DownloadData("http://127.0.0.1:" + host.Port + "/" + descarga.Split('|')[1].TrimEnd('}')))))
                        Assert.True(zip.ContainsEntry(nombre + ".rpx"));
                }
                finally
                {
                    // Deletes every file under the folder whose name starts with the layout's name
                    // plus a dot: both uploads and the zip.
                    foreach (string archivo in Directory.GetFiles(especiales, nombre + ".*", SearchOption.AllDirectories))
                        File.Delete(archivo);
                }
            });
        }

        /// <summary>
        /// The backup system's settings (Configuracion/GuardarConfiguracionSistemaDeRespaldo) are saved, changed in
        /// place and read back, with the last catalogue update of its log (ObtenerUltimaActualizacionCatalogos); so are the
        /// management dashboards' and the e-commerce database's settings, and the branches' last updates are listed.
        /// </summary>
        [Fact]
        public void LasConfiguracionesDelSistemaDeRespaldoYDeLosTablerosSeGuardanYSeLeen()
        {
            // Settings are saved and read back: the backup system with its log, the dashboards,
            // the e-commerce database, the branches' updates, the pending-purchases note, the
            // postal codes, the cash users and the user's companies.
            ConBaseDatos(n =>
            {
                // These settings are stored in the session's database.
                Entrar(n);
                // Saved twice: the second save changes the same row, so the read below has Id 1
                // and the second hour, 03:30.
                foreach (string hora in new[] { "02:00", "03:30" })
                    Llamar("Configuracion/GuardarConfiguracionSistemaDeRespaldo", "urlServidor=http://127.0.0.1/", "hora=" + hora, "descargoConfiguroPrimeraVez=true",
                        "currentDatabase=" + servidor + "_" + n + ".config", "nombresucursal=MATRIZ");
                // The slashes of the URL are written escaped as "\/" in the JSON. UltimaVez stays
                // null, because no update has run.
                Assert.Equal("{\"CurrentDataBase\":\"" + servidor + "_" + n + ".config\",\"DescargoConfiguroPrimeraVez\":true,\"EsSistemaRespaldo\":true,\"HoraActualizarCatalogos\":\"03:30\"," +
                    "\"Id\":1,\"NombreSucursal\":\"MATRIZ\",\"UltimaVez\":null,\"UrlServidor\":\"http:\\/\\/127.0.0.1\\/\"}", Llamar("Configuracion/ObtenerConfiguracionSistemaDeRespaldo"));
                // With no log entry, the answer is an empty string.
                Assert.Equal("", Llamar("Configuracion/ObtenerUltimaActualizacionCatalogos"));
                // A log row that took 00:03:20.
                sql.ExecuteNonQuery(dao.CrearConexionBaseDatos(Entidad(n)), "insert into tblBitacoraActualizacionSistemaRespaldo (fechaActualizacion, estatus, tiempo, mensaje) values ('20261215 02:00', 1, '00:03:20', 'ACTUALIZADO')");
                // The time is read back as the ISO 8601 duration PT3M20S.
                Assert.Contains("\"Mensaje\":\"ACTUALIZADO\",\"Tiempo\":\"PT3M20S\"", Llamar("Configuracion/ObtenerUltimaActualizacionCatalogos"));

                // The companies, branches and policy kinds of the user (his profile's allowed policy kinds, none: all).
                Assert.StartsWith("{success:true", Llamar("Configuracion/ObtenerEmpresasSucursalesCombo"));
                // Empty until a dashboard setting is saved.
                Assert.Equal("", Llamar("Configuracion/ObtenerConfiguracionTablerosDeDireccion"));
                // Id 0 creates the row. The second JSON, with Id 1, changes it to the types 1,2,3.
                foreach (string json in new[] { "{\"Id\":0,\"TiposComprobantesVentas\":\"1,2\",\"CuentasCxc\":\"1\"}", "{\"Id\":1,\"TiposComprobantesVentas\":\"1,2,3\",\"CuentasCxc\":\"1\"}" })
                    Llamar("Configuracion/GuardarConfiguracionTablerosDeDireccion", "json=" + json);
                // A field that was never sent reads back as null.
                Assert.Contains("\"Id\":1,\"TiposComprobantesCompras\":null,\"TiposComprobantesVentas\":\"1,2,3\"", Llamar("Configuracion/ObtenerConfiguracionTablerosDeDireccion"));

                // Id 0 creates the e-commerce settings.
                Llamar("Configuracion/GuardarConfigEcommerce", "json={\"Id\":0,\"Servidor\":\"" + servidor + "\",\"Usuario\":\"sa\",\"Password\":\"sa\",\"BaseDatos\":\"TIENDA\"}");
                // They read back with Id 1 and their keys in alphabetical order.
                Assert.Equal("{\"BaseDatos\":\"TIENDA\",\"Id\":1,\"Password\":\"sa\",\"Servidor\":\"" + servidor + "\",\"Usuario\":\"sa\"}", Llamar("Configuracion/ObtenerConfigEcommerce"));
                // A branch's last update, inserted as the catalogue download records it on the
                // central.
                sql.ExecuteNonQuery(dao.CrearConexionBaseDatos(Entidad(n)), "insert into tblUltimaActualizacionSucursal (nombreSucursal, fechaUltimaActualizacion) values ('NORTE', '20261215 02:00')");
                // The list names the branch.
                Assert.Contains("\"NombreSucursal\":\"NORTE\"", Llamar("Configuracion/ObtenerActualizacionesSucursales"));

                // The home screen's pending-purchases note, the SAT's postal codes (their catalogue's rows by SQL), the cash
                // users and the login's companies of a user.
                Assert.Equal("", Llamar("Configuracion/ObtenerEstatusCompPendGen"));
                // Two notes saved one after the other.
                foreach (string estatus in new[] { "Revisar al proveedor", "Surtir el lunes" })
                    Llamar("Configuracion/GuardarEstatusCompPend", "estatusOrdComp=" + estatus);
                // Only the latest note is read back.
                Assert.Equal("Surtir el lunes", Llamar("Configuracion/ObtenerEstatusCompPendGen"));
                // One SAT postal-code row, the one read back by its code.
                sql.ExecuteNonQuery(dao.CrearConexionBaseDatos(Entidad(n)), "insert into tblCodigosPostalesSAT (codigoPostal, claveEstado, claveMunicipio, claveLocalidad) values ('64000', 'NLE', '039', '07')");
                // A cash user with clave 3.
                sql.ExecuteNonQuery(dao.CrearConexionBaseDatos(Entidad(n)), "insert into tblUsuariosCajas (clave, nombre) values (3, 'CAJERO')");
                // The row's fields come back in alphabetical order.
                Assert.Contains("\"ClaveEstado\":\"NLE\",\"ClaveLocalidad\":\"07\",\"ClaveMunicipio\":\"039\",\"CodigoPostal\":\"64000\"", Llamar("Configuracion/ObtenerCodigoPostalSAT", "codigopostal=64000"));
                // The clave comes back as the text "3".
                Assert.Contains("\"Clave\":\"3\"", Llamar("Configuracion/ObtenerUsuarios"));
                // The user gets access to the branch.
                sql.ExecuteNonQuery(dao.CrearConexionBaseDatos(Entidad(n)), "insert into tblUsuarioSucursales (idUsuario, idSucursal) values (1, 1)");
                // The user is tied to company 1.
                sql.ExecuteNonQuery(dao.CrearConexionBaseDatos(Entidad(n)), "update tblUsuarios set idEmpresa = 1 where id = 1");
                // The login's companies for the user are given as a list under "empresas".
                Assert.Contains("empresas:[{", Llamar("Configuracion/VerificarEmpresasUsuarioAcceso", "usuarioSA=Supervisor"));
            });
        }

        /// <summary>
        /// The user's special options that the screens ask for (Configuracion/VerificarPermisoOtrasOpcionesUsuario): his
        /// profile's and his own permissions, in the places the screens read.
        /// </summary>
        [Fact]
        public void LasOpcionesEspecialesDelUsuarioSeLeenDeSuPerfilYDeEl()
        {
            // Flags from the user, the profile and the user type are read back as one
            // bar-separated string, and positions 0, 1, 9, 93 and 127 are checked. The XML
            // permissions are then read as three flags.
            ConBaseDatos(n =>
            {
                // The options are read for a user in the session's database.
                Entrar(n);
                string conn = dao.CrearConexionBaseDatos(Entidad(n));
                // The user type VENDEDOR, for the user below.
                sql.ExecuteNonQuery(conn, "insert into tblTiposUsuarios (clave, nombre) values (1, 'VENDEDOR')");
                // Company 1, salesman flag set, and user type 1.
                sql.ExecuteNonQuery(conn, "update tblUsuarios set idEmpresa = 1, esVendedor = 1, tipoUsuario = 1 where id = 1");
                // bloquearFolio and a spending limit of 1500 on profile 1.
                sql.ExecuteNonQuery(conn, "update tblPerfiles set bloquearFolio = 1, limiteGastosAutorizacion = 1500 where id = 1");
                // The answer is split on '|'. Its positions are fixed, and the screens read each
                // one by index.
                string[] opciones = Llamar("Configuracion/VerificarPermisoOtrasOpcionesUsuario", "idUsuario=1").Split('|');
                Assert.Equal("false", opciones[0]);
                Assert.Equal("true", opciones[1]);
                Assert.Equal("true", opciones[9]);
                Assert.Equal("1", opciones[93]);
                // The spending limit of 1500 is written with two decimals.
                Assert.Equal("1500.00", opciones[127]);
                // The profile's permissions on the XMLs of the vouchers' search.
                sql.ExecuteNonQuery(conn, "update tblPerfiles set pagarXmls = 1 where id = 1");
                // Three flags joined by bars, with only the third true after pagarXmls.
                Assert.Equal("false|false|true", Llamar("Configuracion/ObtenerPermisosXmlUsuario", "idUsuario=1"));
            });
        }

        /// <summary>
        /// The movements of a customer, a supplier and a user pass to another (CuentasPorCobrar, CuentasPorPagar and
        /// Configuracion/TransferirMovimientos: the scripts TransferenciaMovimientos*.sql); an unknown key is refused.
        /// </summary>
        [Fact]
        public void LosMovimientosDeUnClienteUnProveedorYUnUsuarioPasanAOtro()
        {
            // Movements of customer 2 pass to customer 1, of supplier 2 to supplier 1, and of user
            // 1 to user 2. An unknown source customer is refused with a message.
            ConBaseDatos(n =>
            {
                // The transfers read the session's company and branch.
                Entrar(n);
                // A direct connection for the setup rows.
                string conn = dao.CrearConexionBaseDatos(Entidad(n));
                // Customer 2 has a charge of 100 and customer 1 a charge of 50, both recorded by
                // user 1. Supplier 2 has one movement. The details find their customer or supplier
                // by clave through the select.
                foreach (string fila in new[]
                {
                    "insert into tblUsuarioSucursales (idUsuario, idSucursal) values (1, 1)",
                    "insert into tblUsuarios (clave, nombre, claveAcceso, idPerfil) values (2, 'VENDEDOR', 'Vendedor', 1)",
                    "insert into tblClientes (clave, nombre, idEmpresa, idSucursal) values (1, 'CLIENTE UNO', 1, 1)",
                    "insert into tblClientes (clave, nombre, idEmpresa, idSucursal) values (2, 'CLIENTE DOS', 1, 1)",
                    "insert into tblProveedores (clave, nombre, idEmpresa, idSucursal) values (1, 'PROVEEDOR UNO', 1, 1)",
                    "insert into tblProveedores (clave, nombre, idEmpresa, idSucursal) values (2, 'PROVEEDOR DOS', 1, 1)",
                    "insert into tblMovimientosCXCDetalle (idMovimientoCXC, idCliente, idUsuario, importeCargo) select 1, id, 1, 100 from tblClientes where clave = 2",
                    "insert into tblMovimientosCXCDetalle (idMovimientoCXC, idCliente, idUsuario, importeCargo) select 1, id, 1, 50 from tblClientes where clave = 1",
                    "insert into tblMovimientosCXPDetalle (idMovimientoCXP, idProveedor) select 1, id from tblProveedores where clave = 2",
                })
                    sql.ExecuteNonQuery(conn, fila);
                // The exact success reply that each of the three transfers must give.
                string transferidos = "{success:true, message: 'Los movimientos fueron transferidos.'}";
                // clienteSalida is the customer the movements leave, and clienteEntrada the one
                // that receives them.
                Assert.Equal(transferidos, Llamar("CuentasPorCobrar/TransferirMovimientos", "emp=1", "suc=1", "clienteEntrada=1", "clienteSalida=2"));
                // Supplier 2's movement passes to supplier 1.
                Assert.Equal(transferidos, Llamar("CuentasPorPagar/TransferirMovimientos", "emp=1", "suc=1", "proveedorEntrada=1", "proveedorSalida=2"));
                // User 1's movements pass to user 2.
                Assert.Equal(transferidos, Llamar("Configuracion/TransferirMovimientos", "usuarioEntrada=2", "usuarioSalida=1"));
                // Both charges now belong to customer 1 and carry user 2: the customer and user
                // transfers together.
                Assert.Equal(2, Convert.ToInt32(Valor(n, "select count(*) from tblMovimientosCXCDetalle d inner join tblClientes c on c.id = d.idCliente where c.clave = 1 and d.idUsuario = 2")));
                // Supplier 1 now has the one movement.
                Assert.Equal(1, Convert.ToInt32(Valor(n, "select count(*) from tblMovimientosCXPDetalle d inner join tblProveedores p on p.id = d.idProveedor where p.clave = 1")));
                // clave 9 names no customer and gets this exact refusal.
                Assert.Equal("{success:false, message: 'Cliente de Salida no Existe.'}", Llamar("CuentasPorCobrar/TransferirMovimientos", "emp=1", "suc=1", "clienteEntrada=1", "clienteSalida=9"));
            });
        }

        /// <summary>
        /// A branch and a company deleted from their catalogues (Control/EliminarEntidad) take with them the rows that name
        /// them (EliminaRelaciones.sql); the branch of the session is refused; the repair clears references to rows gone.
        /// </summary>
        [Fact]
        public void UnaSucursalYUnaEmpresaSeEliminanConLosRegistrosQueLasNombranYLaReparacionLimpiaLasReferenciasHuerfanas()
        {
            // Deleting a branch and a company removes the rows that name them, and deleting the
            // session's branch is refused. The repair of relations then removes orphaned rows and
            // logs them. The rest checks the users screen's catalogues, the cashier rename, and
            // the generic-search columns after a refused save.
            ConBaseDatos(n =>
            {
                // The session's branch is MATRIZ, the one whose deletion must be refused.
                Entrar(n);
                // A direct connection for the setup rows.
                string conn = dao.CrearConexionBaseDatos(Entidad(n));
                // A second branch, NORTE, for company 1. A company 2 with its own branch, SUR. An
                // access for the user to every branch, which is three rows. A customer named after
                // each branch.
                foreach (string fila in new[]
                {
                    "insert into tblSucursales (clave, nombre, idEmpresa) values (2, 'NORTE', 1)",
                    "insert into tblEmpresas (clave, nombre, rfc, idClaseEmpresa) values (2, 'EMPRESA DOS', 'BBB010101BBB', 1)",
                    "insert into tblSucursales (clave, nombre, idEmpresa) values (1, 'SUR', 2)",
                    "insert into tblUsuarioSucursales (idUsuario, idSucursal) select 1, id from tblSucursales",
                    "insert into tblClientes (clave, nombre, idEmpresa, idSucursal) select clave, 'CLIENTE ' + nombre, idEmpresa, id from tblSucursales",
                })
                    sql.ExecuteNonQuery(conn, fila);
                // The NORTE branch is found by name for its id.
                Assert.Equal("{success:true,message:''}", Llamar("Control/EliminarEntidad", "entidad=Sucursal", "id=" + Valor(n, "select id from tblSucursales where nombre = 'NORTE'")));
                // Company 2 is deleted by id 2, and with it the SUR branch.
                Assert.Equal("{success:true,message:''}", Llamar("Control/EliminarEntidad", "entidad=Empresa", "id=2"));
                // Only MATRIZ is left of the three branches.
                Assert.Equal("MATRIZ", Valor(n, "select nombre from tblSucursales"));
                // Only MATRIZ's customer is left.
                Assert.Equal("CLIENTE MATRIZ", Valor(n, "select nombre from tblClientes"));
                // One access is left, the one to MATRIZ.
                Assert.Equal(1, Convert.ToInt32(Valor(n, "select count(*) from tblUsuarioSucursales")));
                // Only the first company is left.
                Assert.Equal(1, Convert.ToInt32(Valor(n, "select count(*) from tblEmpresas")));
                // The session's branch is refused with a message saying that a user is connected
                // to it.
                Assert.Contains("conectado a esta Sucursal", Llamar("Control/EliminarEntidad", "entidad=Sucursal", "id=1"));

                // The repair of relations (Configuracion/DespuesDeEliminar, EliminaRelacionesAnormales.sql) deletes a branch
                // access of a user that is gone and empties a profile that is gone, and logs both.
                sql.ExecuteNonQuery(conn, "insert into tblUsuarioSucursales (idUsuario, idSucursal) values (77, 1)");
                // User clave 5 names profile 44, which does not exist.
                sql.ExecuteNonQuery(conn, "insert into tblUsuarios (clave, nombre, claveAcceso, idPerfil) values (5, 'SIN PERFIL', 'sp', 44)");
                // The repair of relations answers exactly {success:true}.
                Assert.Equal("{success:true}", Llamar("Configuracion/DespuesDeEliminar"));
                // The access of user 77, who does not exist, is gone.
                Assert.Equal(1, Convert.ToInt32(Valor(n, "select count(*) from tblUsuarioSucursales")));
                // The missing profile is emptied to SQL null, read back as DBNull.Value.
                Assert.Equal(DBNull.Value, Valor(n, "select idPerfil from tblUsuarios where clave = 5"));
                // min and max of the log's types are "Delete" and "Update", so both kinds were
                // logged.
                Assert.Equal("Delete Update", Valor(n, "select min(tipo) + ' ' + max(tipo) from tblBitacoraRelaciones"));

                // The users screen's catalogues (ctrlCatalogoGenerico): a Disponible combo's list (tipo 1, orden 1) saves two
                // values, lists them and deletes one; an area ("Grupos para totales") saves behind the licence check.
                string filtro = "Tipo = 1 and Orden = 1";
                // The filter's Tipo and Orden values are given to the new rows. Both names are
                // sent as new, with Id 0.
                Assert.Contains("success:true", Llamar("Control/GuardarActualizarCatalogoSL", "entidad=Disponible", "entidadLista=ListaDisponible", "filtro=" + filtro,
                    "jsonEntidades=" + EncryptionHelper.Base64Encode("[{\"Id\":0,\"Nombre\":\"NORTE\"},{\"Id\":0,\"Nombre\":\"SUR\"}]")));
                // The generic search uses the same filter, no paging limit that matters here, and
                // sorts by name.
                string lista = Llamar("Control/BusquedaGenericaSL", "empresa=0", "sucursal=0", "start=0", "limit=1000", "query=", "fields=", "entidad=Disponible", "orden=Nombre", "dirSort=ASC", "filtro=" + filtro);
                // The list has the two saved values.
                Assert.Contains("totalRegistros:2", lista);
                // Tipo is 1, Orden is 1 and there are two rows, taken from the filter.
                Assert.Equal("1 1 2", Valor(n, "select cast(min(tipo) as varchar) + ' ' + cast(max(orden) as varchar) + ' ' + cast(count(*) as varchar) from tblDisponibles"));
                // SUR is deleted by its id.
                Assert.Equal("{success:true,message:''}", Llamar("Control/EliminarEntidad", "entidad=Disponible", "id=" + Valor(n, "select id from tblDisponibles where nombre = 'SUR'")));
                // NORTE is the only row left.
                Assert.Equal("NORTE", Valor(n, "select nombre from tblDisponibles"));
                // The area save is refused with an error status. Llamar turns it into an
                // InvalidOperationException whose message holds the page naming the clave de
                // acceso.
                Assert.Contains("clave de acceso", Assert.Throws<InvalidOperationException>(() => Llamar("Control/GuardarActualizarCatalogoSL", "entidad=AreaEmpresa",
                    "entidadLista=ListaAreaEmpresa", "filtro=", "jsonEntidades=" + EncryptionHelper.Base64Encode("[{\"Id\":0,\"Clave\":1,\"Nombre\":\"VENTAS\"}]"))).Message);
                // The area is then inserted by SQL, as its save would store it.
                sql.ExecuteNonQuery(conn, "insert into tblAreasEmpresa (clave, nombre) values (1, 'VENTAS')");
                // The search lists the one area.
                Assert.Contains("totalRegistros:1", Llamar("Control/BusquedaGenericaSL", "empresa=0", "sucursal=0", "start=0", "limit=1000", "query=", "fields=", "entidad=AreaEmpresa", "orden=Clave", "dirSort=ASC", "filtro="));
                // The area is deleted by its id.
                Assert.Equal("{success:true,message:''}", Llamar("Control/EliminarEntidad", "entidad=AreaEmpresa", "id=" + Valor(n, "select id from tblAreasEmpresa")));
                // The table is empty after the deletion.
                Assert.Equal(0, Convert.ToInt32(Valor(n, "select count(*) from tblAreasEmpresa")));
                // The salesmen's routes, and the user's, as the users screen reads it back.
                Assert.Contains("success:true", Llamar("Control/GuardarActualizarCatalogoSL", "entidad=Ruta", "entidadLista=ListaRuta", "filtro=",
                    "jsonEntidades=" + EncryptionHelper.Base64Encode("[{\"Id\":0,\"Clave\":1,\"Nombre\":\"CENTRO\"},{\"Id\":0,\"Clave\":2,\"Nombre\":\"PONIENTE\"}]")));
                // The user is given route clave 2 and the one Disponible row, NORTE, for the
                // read-back below.
                sql.ExecuteNonQuery(conn, "update tblUsuarios set idRuta = (select id from tblRutas where clave = 2), idDisponible1 = (select id from tblDisponibles) where clave = 1");
                // The users screen's reading of user 1.
                string usuario = Llamar("Control/BuscarEntidadPorIdSL", "entidad=Usuario", "id=1");
                // The route comes back by name.
                Assert.Contains("\"Nombre\":\"PONIENTE\"", usuario);
                // Disponible1 comes back with its id and name.
                Assert.Contains("\"Disponible1\":{\"Id\":" + Valor(n, "select id from tblDisponibles") + ",\"Nombre\":\"NORTE\"", usuario);

                // The received XMLs' cashier users (PopupXmlsAsignados): a rename reaches the XMLs assigned to it.
                Assert.Contains("success:true", Llamar("Control/GuardarActualizarCatalogoSL", "entidad=UsuarioCaja", "entidadLista=ListaUsuarioCaja", "filtro=",
                    "jsonEntidades=" + EncryptionHelper.Base64Encode("[{\"Id\":0,\"Clave\":1,\"Nombre\":\"CAJA UNO\"}]")));
                // The cashier user's id, which the CFD below is assigned to.
                object caja = Valor(n, "select id from tblUsuariosCajas where nombre = 'CAJA UNO'");
                // A received XML assigned to that cashier, with the cashier's name copied into the
                // CFD.
                sql.ExecuteNonQuery(conn, "insert into tblCFD (idUsuarioAsignado, nombreUsuarioAsignado) values (" + caja + ", 'CAJA UNO')");
                // The same id with a new name, which is a rename.
                Assert.Contains("success:true", Llamar("Control/GuardarActualizarCatalogoSL", "entidad=UsuarioCaja", "entidadLista=ListaUsuarioCaja", "filtro=",
                    "jsonEntidades=" + EncryptionHelper.Base64Encode("[{\"Id\":" + caja + ",\"Clave\":1,\"Nombre\":\"CAJA MATRIZ\"}]")));
                // The new name reaches the assigned CFD's copy.
                Assert.Equal("CAJA MATRIZ", Valor(n, "select nombreUsuarioAsignado from tblCFD"));

                // The generic search's columns for an entity, as saved (its save, Control/GuardarActualizarBusquedaGenericaColumnas,
                // stops at the licence check), read back.
                sql.ExecuteNonQuery(conn, "insert into tblBusquedaGenericaColumnas (clave, nombre, columnas) values (1, 'Cliente', '1|0|1')");
                // The columns for Cliente are read back as saved.
                Assert.Contains("\"Columnas\":\"1|0|1\"", Llamar("Control/ObtenerBusquedaGenericaColumnas", "entidad=Cliente"));
                // Its save reads the table (the next key) and then throws at the licence check: the request's transaction is
                // ended all the same, so another session changes the table at once (and the database is deleted below).
                Assert.Contains("clave de acceso", Assert.Throws<InvalidOperationException>(() => Llamar("Control/GuardarActualizarBusquedaGenericaColumnas",
                    "entidad=" + EncryptionHelper.Base64Encode("{\"Id\":0,\"Nombre\":\"Proveedor\",\"Columnas\":\"1|1\"}"))).Message);
                // The ALTER needs the table free. It runs on another task, bounded to 60 seconds:
                // if it is still waiting, Wait returns false and the assertion fails with the
                // message "stays locked".
                Assert.True(Task.Run(() => sql.ExecuteNonQuery(conn, "alter table tblBusquedaGenericaColumnas add prueba int")).Wait(TimeSpan.FromSeconds(60)), "tblBusquedaGenericaColumnas stays locked");
            });
        }

        /// <summary>
        /// A folio changed to a preprinted one (Configuracion/GuardarFolioPreImpreso) is handed once to the sale that
        /// asks for it (ObtenerFolioAutorizado) and the changes print (ImprimirCambiosFolios, Reportes/Visualizador); the
        /// one-time passwords of purchase documents and the direct-printing queue, the other authorisations and prints.
        /// </summary>
        [Fact]
        public void UnFolioPreimpresoSeAutorizaSeUsaUnaVezYSeImprime()
        {
            // A preprinted folio is authorised and handed out once, and its change prints.
            // Purchase one-time passwords are replaced and check the user's password. The
            // direct-print queue lists a user's unprinted files and marks one printed.
            ConBaseDatos(n =>
            {
                // The folio and authorisation actions take the session's user.
                Entrar(n);
                // Folio 8 of series A is changed to preprinted folio 5008, with a comment.
                Assert.Equal("{success:true}", Llamar("Configuracion/GuardarFolioPreImpreso", "idEmp=1", "idSuc=1", "idTipoComp=1", "serie=A", "folio=8", "folioPreimpreso=5008", "comentarios=FORMATO DANADO"));
                // The same five parameters serve both requests below.
                string[] folio = { "idEmp=1", "idSuc=1", "idTipoComp=1", "serie=A", "folio=8" };
                // The first request gets 5008.
                Assert.Equal("5008", Llamar("Configuracion/ObtenerFolioAutorizado", folio));
                // A second request gets nothing: the folio was handed out once.
                Assert.Equal("", Llamar("Configuracion/ObtenerFolioAutorizado", folio));
                // The print's range is today only, in yyyyMMdd.
                string hoy = DateTime.Today.ToString("yyyyMMdd");
                // The change report is prepared for series A.
                Assert.Equal("{success:true}", Llamar("Configuracion/ImprimirCambiosFolios", "where=", "fechaInicio=" + hoy, "fechaFin=" + hoy, "serie=A", "folio=", "rango=CAMBIOS DE FOLIOS"));
                // The viewer embeds the PDF as a data URI.
                Assert.Contains("src=\"data:application/pdf;base64,", Llamar("Reportes/Visualizador"));

                // A purchase document type's one-time password (PopupCrearContrasenaTipoComprobanteCompra): a second one replaces
                // the pending one; the user's own password is checked first.
                string clave = "contrasenaActual=" + EncryptionHelper.EncriptarMD5("clave1");
                // The current password goes as the MD5 of "clave1", the form in which Entrar
                // stored it.
                Assert.Equal("{success:true}", Llamar("Configuracion/AutorizarEmisionTipoComprobanteCompra", "idEmp=1", "idSuc=1", "idTipoComp=3", "token=PRIMERA", clave));
                // A second token for the same document type.
                Assert.Equal("{success:true}", Llamar("Configuracion/AutorizarEmisionTipoComprobanteCompra", "idEmp=1", "idSuc=1", "idTipoComp=3", "token=SEGUNDA", clave));
                // Only one unused authorisation is left, and it is the second token.
                Assert.Equal("SEGUNDA 1", Valor(n, "select min(contrasena) + ' ' + cast(count(*) as varchar) from tblAutorizacionesComprobantes where idDocumento = 3 and utilizado = 0"));
                // A wrong current password is refused with this exact message.
                Assert.Equal("{success:false, message:'La contraseña del usuario es incorrecta, verifique.'}",
                    Llamar("Configuracion/AutorizarEmisionTipoComprobanteCompra", "idEmp=1", "idSuc=1", "idTipoComp=3", "token=TERCERA", "contrasenaActual=x"));

                // The direct-print utility's queue (rows by SQL: no screen here queues them): it logs in with its token, reads the
                // user's pending files and marks one printed.
                sql.ExecuteNonQuery(dao.CrearConexionBaseDatos(Entidad(n)), "insert into tblImpresionDirecta (idEmpresa, idSucursal, idUsuario, ruta, impresa, impresora) values (1, 1, 1, 'Archivos/A8.pdf', 0, 'CAJA1'), (1, 1, 1, 'Archivos/A7.pdf', 1, 'CAJA1'), (1, 1, 2, 'Archivos/B1.pdf', 0, '')");
                // The token is Base64-encoded JSON with the database's idBaseDatos from
                // tblBaseDatos and the user's access key and plain password.
                string token = "strObjeto=" + EncryptionHelper.Base64Encode("{\"BaseDatosId\":\"" + Valor(n, "select idBaseDatos from tblBaseDatos") + "\",\"Usuario\":\"Supervisor\",\"Contrasena\":\"clave1\"}");
                // The queue for the token's user: its first row is unprinted, its second printed,
                // and the third belongs to user 2.
                string cola = Llamar("Control/ObtenerComprobantes", token);
                // The unprinted file of user 1 is listed.
                Assert.Contains("A8.pdf", cola);
                // The printed file is not listed.
                Assert.DoesNotContain("A7.pdf", cola);
                // The file of user 2 is not listed.
                Assert.DoesNotContain("B1.pdf", cola);
                // The file is marked printed by its row id.
                Llamar("Control/MarcarImpreso", token, "id=" + Valor(n, "select id from tblImpresionDirecta where ruta = 'Archivos/A8.pdf'"));
                // A marked file no longer appears in the queue.
                Assert.DoesNotContain("A8.pdf", Llamar("Control/ObtenerComprobantes", token));
            });
        }

        /// <summary>
        /// The backup of one company (Utilerias/RespaldarInformacionSL with empresa, SABackUpFiltrado.sql on a copy) holds
        /// only that company's rows: restored (RecuperarInformacion), the other company and its branch are gone.
        /// </summary>
        [Fact]
        public void ElRespaldoDeUnaEmpresaSoloGuardaSusDatos()
        {
            // A backup of company 1 alone, restored over the database, leaves one company and one
            // branch.
            ConBaseDatos(n =>
            {
                // The backup actions take the session's database.
                Entrar(n);
                // A direct connection for the setup rows.
                string conn = dao.CrearConexionBaseDatos(Entidad(n));
                // A second company, clave 2, which the filtered backup must leave out.
                sql.ExecuteNonQuery(conn, "insert into tblEmpresas (clave, nombre, rfc, idClaseEmpresa) values (2, 'EMPRESA DOS', 'BBB010101BBB', 1)");
                // Its branch, also left out.
                sql.ExecuteNonQuery(conn, "insert into tblSucursales (clave, nombre, idEmpresa) values (1, 'OTRA MATRIZ', 2)");
                // A unique temporary folder for both backup paths.
                string rutas = Path.Combine(Path.GetTempPath(), "sa-respaldo-" + Guid.NewGuid().ToString("N"));
                // Created before the settings name it.
                Directory.CreateDirectory(rutas);
                try
                {
                    // Both paths point at the folder, as in the whole-database backup test.
                    Llamar("Configuracion/GuardarDiversosSL", "diversos=[{\"Campo\":\"DiversosRutaFisica\",\"Valor\":\"" + rutas + "\"},{\"Campo\":\"DiversosRutaLogica\",\"Valor\":\"" + rutas + "\"}]",
                        "bGuardarEmpresaSucursal=false", "idEmp=1", "idSuc=1");
                    // empresa=1 limits the backup to company 1. sucursal=0 does not limit it by
                    // branch.
                    string respaldo = Llamar("Utilerias/RespaldarInformacionSL", "respaldarArchivos=false", "empresa=1", "sucursal=0", "sinXML=false");
                    // The path starts "RespaldoBD/" and the database name.
                    Assert.StartsWith("{success:true,message:'RespaldoBD/" + n + "_", respaldo);
                    // The path between the first pair of single quotes is joined to the
                    // application folder.
                    string zip = Path.Combine(Aplicacion.Carpeta(), respaldo.Split('\'')[1]);
                    using (var cliente = new WebClient())
                    {
                        cliente.Headers[HttpRequestHeader.Cookie] = galletas.GetCookieHeader(new Uri("http://127.0.0.1:" + host.Port + "/"));
                        // The restore takes this upload, which carries the session cookie.
                        cliente.UploadFile("http://127.0.0.1:" + host.Port + "/Control/UploadFile", zip);
                    }
                    // The restore closes the connections and replaces the database with the
                    // backup.
                    Assert.StartsWith("{success:true", Llamar("Utilerias/RecuperarInformacion", "CerrarConexiones=1", "recuperarArchivos=false", "reemplazarArchivos=false"));
                    // One company, the first one, is left.
                    Assert.Equal("1|EMPRESA UNO", Valor(n, "select cast(count(*) as varchar) + '|' + max(nombre) from tblEmpresas"));
                    // One branch, MATRIZ, is left.
                    Assert.Equal("1|MATRIZ", Valor(n, "select cast(count(*) as varchar) + '|' + max(nombre) from tblSucursales"));
                    // Only reached when the checks pass.
                    File.Delete(zip);
                }
                finally
                {
                    // Removes the folder and its backup files.
                    Directory.Delete(rutas, true);
                }
            });
        }
    }

    /// <summary>
    /// The web services, in a host of their own: a host that served these calls answered later database requests at
    /// times with SqlClient enlisting in a transaction ("transaction manager request 0"), which the stand-in refuses.
    /// </summary>
    [Collection("Web")]
    public class ServiciosWebTests : IClassFixture<WebHost>
    {
        /// <summary>
        /// The fixture host that this class's test calls.
        /// </summary>
        readonly WebHost host;

        /// <summary>
        /// xUnit passes in the one host this class shares.
        /// </summary>
        public ServiciosWebTests(WebHost host)
        {
            this.host = host;
        }

        /// <summary>
        /// The web services answer their WSDL (CFD/Documento.asmx, CFD/Compras.asmx and the import service
        /// CFD/Api/Documento.asmx, whose ComprobanteImportacion XmlSerializer takes) and a call (the WCF services
        /// through their endpoints in Web.config).
        /// </summary>
        [Fact]
        public void LosServiciosWebDanSuWsdlYContestanUnaLlamada()
        {
            // The first request starts the host before the WSDL requests.
            host.Get("Home/ErrorSL");
            // Each asmx service must answer its WSDL.
            foreach (string servicio in new[] { "CFD/Documento.asmx", "CFD/Compras.asmx", "CFD/Api/Documento.asmx" })
            {
                // host.Get gives the status and body.
                var wsdl = host.Get(servicio + "?WSDL");
                // On failure the message names the service and includes the body.
                Assert.True(wsdl.Status == HttpStatusCode.OK && wsdl.Body.Contains("<wsdl:definitions"), servicio + ": " + wsdl.Body);
            }
            // Each row holds the path, the contract name, the operation name, and the text the
            // answer must contain.
            foreach (var llamada in new[] { new[] { "Api/WCF_Recibos.svc", "WCF_Recibos", "Test", "<TestResult>Hello!!</TestResult>" },
                                              new[] { "Api/Comercio/Comprobante.svc", "Comprobante", "TestService", "<TestServiceResult>true</TestServiceResult>" } })
            {
                using (var cliente = new WebClient())
                {
                    // A SOAP 1.1 request as UTF-8 XML.
                    cliente.Headers[HttpRequestHeader.ContentType] = "text/xml; charset=utf-8";
                    // The SOAPAction is quoted and written as "urn:<contract>/<operation>".
                    cliente.Headers["SOAPAction"] = "\"urn:" + llamada[1] + "/" + llamada[2] + "\"";
                    // A minimal envelope whose body is the operation's empty element in the empty
                    // namespace.
                    string respuesta = cliente.UploadString("http://127.0.0.1:" + host.Port + "/" + llamada[0],
                        "<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body><" + llamada[2] + " xmlns=\"\"/></s:Body></s:Envelope>");
                    // The answer contains the operation's result element.
                    Assert.Contains(llamada[3], respuesta);
                }
            }
        }
    }
}
