// The login job of the Silverlight client (015 Home/PopupLogin) against the running application (build/web/start.sh)
// and a company database created and registered by the program's own code on the SQL Server stand-in.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using SuperADMINISTRADOR.Tests.SqlServer;
using VelleLio.Base.Security;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Data;
using VelleLio.Infraestructure.Services;
using Xunit;

namespace SuperADMINISTRADOR.Tests.Web
{
    /// <summary>
    /// Registers a company database in the application's Config folder (ServiciosBaseDatos.CrearBaseDatosXML),
    /// run in an application domain whose base is the web application's folder, as in the running host.
    /// </summary>
    public class RegistroEnAplicacion : MarshalByRefObject
    {
        /// <summary>
        /// Registrar runs inside the application domain created in EnBaseDatosRegistrada and is
        /// reached through a proxy, so only the two strings cross the domain boundary and the
        /// entity is built on this side before ServiciosBaseDatos writes the registration.
        /// </summary>
        public void Registrar(string servidor, string nombre)
        {
            new ServiciosBaseDatos(new BaseDatosDAO()).CrearBaseDatosXML(Entidad(servidor, nombre));
        }

        /// <summary>
        /// Quitar rebuilds the entity from the same two strings through Entidad, so the entry it
        /// removes has the same fields that Registrar wrote.
        /// </summary>
        public void Quitar(string servidor, string nombre)
        {
            new ServiciosBaseDatos(new BaseDatosDAO()).EliminarBaseDatosXML(Entidad(servidor, nombre));
        }

        /// <summary>
        /// Entidad is shared by the test's own domain, where BaseDatosDAO creates and drops the
        /// database, and by the registration domain, so both sides describe one database; for
        /// nombre "PRUEBALOGINAB12CD34" the company becomes "Empresa PRUEBALOGINAB12CD34".
        /// </summary>
        internal static BaseDatos Entidad(string servidor, string nombre)
        {
            // The sa/sa credentials are the same ones that Login sends as usuarioBD/contrasenaBD
            // and that the direct SqlConnection in the catalogue test uses.
            return new BaseDatos { Grupo = "Pruebas Login", Empresa = "Empresa " + nombre, Servidor = servidor, NombreBaseDatos = nombre, Login = "sa", Password = "sa" };
        }
    }

    // One host at a time serves the application's folder (two at once race on what Default.aspx and the
    // registration write in Config).
    [Collection("Web")]
    public class LoginTests : IClassFixture<WebHost>, IClassFixture<StandInServer>
    {
        /// <summary>
        /// host.Port builds every request URL in Post.
        /// </summary>
        readonly WebHost host;
        readonly StandInServer server;
        // The browser's cookies, kept by hand: CookieContainer cuts a Set-Cookie value at the comma of the
        // server's "host,port" (the last-login cookie's bd), which a browser keeps whole.
        readonly Dictionary<string, string> cookies = new Dictionary<string, string>();

        /// <summary>
        /// xUnit injects the two class fixtures and creates a new instance for each test, so the
        /// cookies dictionary starts empty in every test while the host and the server stay shared.
        /// </summary>
        public LoginTests(WebHost host, StandInServer server)
        {
            this.host = host;
            this.server = server;
        }

        /// <summary>
        /// Post sends one form-encoded POST with the kept cookies, merges the response's Set-Cookie
        /// values into the dictionary and returns the body; error statuses come back as exceptions
        /// that carry the server's text.
        /// </summary>
        string Post(string accion, Dictionary<string, string> parametros)
        {
            var request = (HttpWebRequest)WebRequest.Create("http://127.0.0.1:" + host.Port + "/" + accion);
            request.Method = "POST";
            // 120000 ms allows two minutes, because the first request may also have to start the
            // application.
            request.Timeout = 120000;
            // With no cookies yet, the header is set to an empty string.
            request.Headers[HttpRequestHeader.Cookie] = string.Join("; ", cookies.Select(c => c.Key + "=" + c.Value));
            request.ContentType = "application/x-www-form-urlencoded";
            // Only the values are escaped with Uri.EscapeDataString, so Base64 characters such as
            // '+', '/' and '=' survive; the keys go out as written and must already be URL-safe.
            byte[] cuerpo = Encoding.UTF8.GetBytes(string.Join("&", parametros.Select(p => p.Key + "=" + Uri.EscapeDataString(p.Value))));
            using (var s = request.GetRequestStream())
                s.Write(cuerpo, 0, cuerpo.Length);
            try
            {
                using (var response = (HttpWebResponse)request.GetResponse())
                using (var reader = new StreamReader(response.GetResponseStream()))
                {
                    // The Set-Cookie headers come joined by commas: a new cookie starts where a name follows one.
                    foreach (string cookie in Regex.Split(response.Headers[HttpResponseHeader.SetCookie] ?? "", @",(?=\s*[A-Za-z_.][^=;,\s]*=)").Where(c => c.Contains("=")))
                    {
                        // Only the name=value part before the first ';' is kept, and attributes
                        // such as path are dropped; an expires date is not split, because its
                        // comma is followed by a digit, which the lookahead does not accept as a
                        // name start.
                        string par = cookie.Split(';')[0].Trim();
                        cookies[par.Substring(0, par.IndexOf('='))] = par.Substring(par.IndexOf('=') + 1);
                    }
                    // The cookies are stored before the body is read, so the next Post already
                    // sends them.
                    return reader.ReadToEnd();
                }
            }
            catch (WebException e) when (e.Response != null)
            {
                // Only WebExceptions that carry a response land here; the body is rethrown with
                // the action name so that a failing test shows the server's message, while
                // timeouts or refused connections propagate unchanged.
                using (var reader = new StreamReader(e.Response.GetResponseStream()))
                    throw new InvalidOperationException(accion + ": " + reader.ReadToEnd());
            }
        }

        /// <summary>
        /// Login builds the login popup's form: usuarioSA/contrasenaSA are the application user's
        /// access key and plain password, idEmpresa/idSucursal stay "0" unless the caller replaces
        /// them, and AppComputerID is the value the session-row query filters on.
        /// </summary>
        Dictionary<string, string> Login(string servidor, string nombre, string usuario, string contrasena)
        {
            return new Dictionary<string, string>
            {
                { "baseDatos", nombre }, { "usuarioSA", usuario }, { "contrasenaSA", contrasena }, { "servidor", servidor },
                { "usuarioBD", "sa" }, { "contrasenaBD", "sa" }, { "idEmpresa", "0" }, { "idSucursal", "0" },
                { "contrasenaEncrypt", "" }, { "grabarUsuarioCookie", "true" }, { "AppComputerID", "equipo-pruebas" },
            };
        }

        /// <summary>
        /// Creates a company database with the program's schema on the stand-in, runs the given SQL in it (the rows
        /// the user and profile screens save), registers it in the application's Config folder, runs cuerpo with
        /// the server and database names, and removes both.
        /// </summary>
        void EnBaseDatosRegistrada(string[] filas, Action<string, string> cuerpo)
        {
            // SQL Server's "host,port" form is the comma-bearing value that reaches the bd cookie.
            string servidor = "127.0.0.1," + server.Port;
            // Eight uppercase hex characters of a new Guid, for example "PRUEBALOGIN3F2A9C1B",
            // keep each run's database and registration apart from those of any other run.
            string nombre = "PRUEBALOGIN" + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpperInvariant();
            BaseDatos entidad = RegistroEnAplicacion.Entidad(servidor, nombre);
            BaseDatosDAO dao = new BaseDatosDAO();
            // raiz serves both as the new domain's base and as the folder that CrearTablas is
            // given.
            string raiz = BuscarAplicacion();

            // A trailing separator is appended to the application folder to form the domain's
            // base.
            AppDomain dominio = AppDomain.CreateDomain("Aplicacion", null, new AppDomainSetup { ApplicationBase = raiz + Path.DirectorySeparatorChar });
            // The test assembly is loaded into the new domain; because RegistroEnAplicacion is a
            // MarshalByRefObject, the returned object is a proxy and its methods execute in that
            // domain.
            var registro = (RegistroEnAplicacion)dominio.CreateInstanceFromAndUnwrap(typeof(RegistroEnAplicacion).Assembly.Location, typeof(RegistroEnAplicacion).FullName);
            // registrada tells the cleanup whether a registration was written and must be removed.
            bool registrada = false;
            // The database is created before the try, so every failure after this point still
            // reaches the finally that drops it.
            dao.CrearBaseDatos(entidad);
            try
            {
                // Schema first, then the version row, then the caller's rows, which need the
                // tables to exist.
                dao.CrearTablas(entidad, raiz);
                dao.CrearVersion(entidad);
                var servicios = new ServiciosBaseDatos(dao);
                // Each string runs as its own statement in array order, which matters where a
                // later row selects an id inserted by an earlier one, as in the profile rows of
                // the menu test.
                foreach (string fila in filas)
                    servicios.ExecuteNonQuery(dao.CrearConexionBaseDatos(entidad), fila);
                registro.Registrar(servidor, nombre);
                registrada = true;
                // cuerpo runs only after registration succeeded; an exception from it propagates
                // once the cleanup below has run.
                cuerpo(servidor, nombre);
            }
            finally
            {
                // The nested try/finally makes the domain unload and the database drop happen even
                // when Quitar throws.
                try
                {
                    if (registrada)
                        registro.Quitar(servidor, nombre);
                }
                finally
                {
                    // The registration domain is unloaded before the database is dropped.
                    AppDomain.Unload(dominio);
                    dao.EliminarBaseDatos(entidad);
                }
            }
        }

        /// <summary>
        /// The login sequence of the client: an existence check with a wrong and then the right
        /// password, the full login, the last-login lookup, and an exit followed by a new check.
        /// </summary>
        [Fact]
        public void UsuarioEntraConSuContrasenaEsRechazadoConOtraYSalirTerminaLaSesion()
        {
            // No program path adds a user without NHibernate (ServiciosUsuario); the row is the one the user screen
            // saves, with the password hashed by the program's EncriptarMD5.
            EnBaseDatosRegistrada(new[] { "insert into tblUsuarios (clave, nombre, claveAcceso, contrasena) values (1, 'SUPERVISOR', 'Supervisor', '" + EncryptionHelper.EncriptarMD5("clave1") + "')" },
                (servidor, nombre) =>
            {
                // The host answers (it starts on the first request).
                Assert.Equal("{successServer:false}", host.Get("Home/ErrorSL").Body);

                // A wrong password for an existing access key gives the rejection message.
                string rechazo = Post("Configuracion/VerificarUsuarioExistenteSL", Login(servidor, nombre, "Supervisor", "otra"));
                Assert.Contains("success:false", rechazo);
                Assert.Contains("Usuario No existente o Contraseña no Valida", rechazo);

                // The right password returns success with an IdSession value.
                string existente = Post("Configuracion/VerificarUsuarioExistenteSL", Login(servidor, nombre, "Supervisor", "clave1"));
                Assert.True(existente.Contains("success:true"), existente);
                // IdSession:' is 11 characters long, so the value runs from there up to the next
                // quote; "x,IdSession:'abc',y" gives "abc".
                string sesion = existente.Substring(existente.IndexOf("IdSession:'") + 11).Split('\'')[0];

                // The full login goes out with the cookies set by the previous response, and its
                // SessionId must equal the session returned by the check.
                string entrada = Post("Configuracion/VerificarUsuarioSL", Login(servidor, nombre, "Supervisor", "clave1"));
                Assert.True(entrada.Contains("success:true"), entrada);
                // No company rows were inserted, so the companies list is empty.
                Assert.Contains("empresas:[]", entrada);
                Assert.Contains("NombreUsuarioActual:'SUPERVISOR'", entrada);
                Assert.Contains("SessionId:'" + sesion + "'", entrada);

                // The last login for this server and database comes from what the earlier login
                // stored with grabarUsuarioCookie true.
                string ultimo = Post("Configuracion/ObtenerUltimoUsuarioLoginSL", new Dictionary<string, string> { { "servidor", servidor }, { "bd", nombre } });
                Assert.Contains("usuario:'Supervisor'", ultimo);

                // After Salir, a new check must not hand back the old session id.
                Post("Home/Salir", new Dictionary<string, string>());
                string otra = Post("Configuracion/VerificarUsuarioExistenteSL", Login(servidor, nombre, "Supervisor", "clave1"));
                Assert.DoesNotContain("IdSession:'" + sesion + "'", otra);
            });
        }

        /// <summary>
        /// After the login the client draws the user's menu (015 IniciarMenuUsuario: Configuracion/CargarMenuSL): the
        /// modules of Menu.xml with their screens, each with the permissions of the user's profile (NHibernate loads
        /// the profile of the user with its menus); a screen the profile disables comes activado:true (the client
        /// greys it). The profile screen reads the same catalogue without permissions (Configuracion/BuscarMenusSL).
        /// </summary>
        [Fact]
        public void ElMenuDelUsuarioLlevaLosPermisosDeSuPerfil()
        {
            // The profile is inserted first, because the menu and user rows look up its id by
            // clave = 1.
            EnBaseDatosRegistrada(new[]
            {
                "insert into tblPerfiles (clave, nombre, accesoWeb, noUsarCosto) values (1, 'VENTAS', 0, 0)",
                // 102 Empresas: read only; 101 Tablero de actualizaciones Sucursales: disabled.
                "insert into tblPerfilesMenus (idPerfil, idMenu, mantenimiento, consulta, habilitado, oculto, eliminar) select id, 102, 0, 1, 1, 0, 0 from tblPerfiles where clave = 1",
                "insert into tblPerfilesMenus (idPerfil, idMenu, mantenimiento, consulta, habilitado, oculto, eliminar) select id, 101, 0, 0, 0, 0, 0 from tblPerfiles where clave = 1",
                "insert into tblUsuarios (clave, nombre, claveAcceso, contrasena, idPerfil) select 1, 'VENDEDOR', 'Vendedor', '" + EncryptionHelper.EncriptarMD5("clave1") + "', id from tblPerfiles where clave = 1",
            }, (servidor, nombre) =>
            {
                Assert.Equal("{successServer:false}", host.Get("Home/ErrorSL").Body);
                // The existence check comes before the full login, the same order as in the first
                // test.
                Post("Configuracion/VerificarUsuarioExistenteSL", Login(servidor, nombre, "Vendedor", "clave1"));
                string entrada = Post("Configuracion/VerificarUsuarioSL", Login(servidor, nombre, "Vendedor", "clave1"));
                Assert.True(entrada.Contains("success:true"), entrada);

                // CargarMenuSL takes no parameters; the user comes from the cookies of the login.
                string menu = Post("Configuracion/CargarMenuSL", new Dictionary<string, string>());
                Assert.StartsWith("[{idLink: 1,text:\"Configuración\"", menu);
                // Menu 102 is enabled with only consulta set, so it comes with consulta:true,
                // mantenimiento:false and activado:false.
                Assert.Contains("{idLink: 102,text:\"Empresas\",consulta:true,mantenimiento:false,oculto:false,nombreTab:'Empresas', Ayuda:'', eliminar:false,activado:false}", menu);
                // Menu 101 has habilitado 0, which comes out as activado:true.
                Assert.Contains("{idLink: 101,text:\"Tablero de actualizaciones Sucursales\",consulta:false,mantenimiento:false,oculto:false,nombreTab:'Tablero de actualizaciones Sucursales', Ayuda:'', eliminar:false,activado:true}", menu);
                // Entry 100 is expected with no permission fields at all.
                Assert.Contains("{idLink: 100,text:\"Configurar Tableros de Dirección\",nombreTab:'Configurar Tableros de Dirección'}", menu);

                // The catalogue uses JSON keys Id and Nombre rather than the menu's idLink and
                // text.
                string catalogo = Post("Configuracion/BuscarMenusSL", new Dictionary<string, string>());
                Assert.StartsWith("[{\"Id\":1,\"Nombre\":\"Configuración\"", catalogo);
                Assert.Contains("{\"Id\":102,\"Nombre\":\"Empresas\"", catalogo);
            });
        }

        /// <summary>
        /// The generic catalogue screens (004 AdministradorPersistencia) behind the licence check, which refuses a
        /// company saved without an access key: branches, a profile and a user saved by config/GrabarEntidad, the login
        /// into that company, the search, the duplicate check, the delete, the print, the switch of branch and the exit.
        /// </summary>
        [Fact]
        public void CatalogoGenericoGrabaBuscaEliminaEImprimeEnLaEmpresaDelLogin()
        {
            // Logs in with company and branch 0, creates a company, and then saves and uses
            // entities inside that company.
            EnBaseDatosRegistrada(new[] { "insert into tblUsuarios (clave, nombre, claveAcceso, contrasena) values (1, 'SUPERVISOR', 'Supervisor', '" + EncryptionHelper.EncriptarMD5("clave1") + "')" },
                (servidor, nombre) =>
            {
                Assert.Equal("{successServer:false}", host.Get("Home/ErrorSL").Body);
                // The login itself does not need a company; the first company is created
                // afterwards.
                Assert.Contains("success:true", Post("Configuracion/VerificarUsuarioSL", Login(servidor, nombre, "Supervisor", "clave1")));
                string empresa = Post("Configuracion/GuardarEmpresaSL", new Dictionary<string, string> { { "jsonEmpresa", "{\"Id\":0,\"Clave\":1,\"Nombre\":\"EMPRESA UNO\",\"Rfc\":\"XAXX010101000\"}" } });
                // id resolves the named type in the assembly of SuperADMINISTRADOR.Core.Empresa,
                // deserializes the JSON with JsonManager and returns the Id property as a string.
                Func<string, string, string> id = (tipo, json) => typeof(SuperADMINISTRADOR.Core.Empresa).Assembly.GetType("SuperADMINISTRADOR.Core." + tipo).GetProperty("Id")
                    .GetValue(VelleLio.Base.View.JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.Core.Empresa).Assembly.GetType("SuperADMINISTRADOR.Core." + tipo), json)).ToString();
                string idEmpresa = id("Empresa", empresa);
                // A company that was just saved has no access key, so the licence check answers
                // success:false.
                Assert.Equal("{success:false}", Post("Config/ValidarClaveAccesoPorEmpresa", new Dictionary<string, string> { { "idEmpresa", idEmpresa } }));

                // grabar Base64-encodes the JSON, expects a body starting "true|" and reads the
                // saved entity's Id from the JSON after those five characters.
                Func<string, string, string> grabar = (tipo, json) =>
                {
                    string respuesta = Post("config/GrabarEntidad", new Dictionary<string, string> { { "Tipo", tipo }, { "json", EncryptionHelper.Base64Encode(json) } });
                    Assert.True(respuesta.StartsWith("true|"), respuesta);
                    return id(tipo, respuesta.Substring(5));
                };
                // MATRIZ is the branch used for the login, and NORTE is the one switched to later.
                string matriz = grabar("Sucursal", "{\"Id\":0,\"Clave\":1,\"Nombre\":\"MATRIZ\",\"Empresa\":{\"Id\":" + idEmpresa + "},\"InformacionGenerica\":{}}");
                string norte = grabar("Sucursal", "{\"Id\":0,\"Clave\":2,\"Nombre\":\"NORTE\",\"Empresa\":{\"Id\":" + idEmpresa + "},\"InformacionGenerica\":{}}");
                string perfil = grabar("Perfil", "{\"Id\":0,\"Clave\":1,\"Nombre\":\"VENTAS\"}");
                // The user's password is sent already hashed with EncriptarMD5, like the passwords
                // in the inserted SQL rows.
                grabar("Usuario", "{\"Id\":0,\"Clave\":2,\"Nombre\":\"CAJERO\",\"ClaveAcceso\":\"Cajero\",\"Contrasena\":\"" + EncryptionHelper.EncriptarMD5("clave2")
                    + "\",\"Empresa\":{\"Id\":" + idEmpresa + "},\"Sucursal\":{\"Id\":" + matriz + "},\"Perfil\":{\"Id\":" + perfil + "},\"InformacionGenerica\":{}}");

                // The new user logs in with the saved company and the MATRIZ branch in place of
                // the zeros.
                var login = Login(servidor, nombre, "Cajero", "clave2");
                login["idEmpresa"] = idEmpresa;
                login["idSucursal"] = matriz;
                string entrada = Post("Configuracion/VerificarUsuarioSL", login);
                Assert.True(entrada.Contains("success:true") && entrada.Contains("NombreEmpresaActual:'EMPRESA UNO'"), entrada);
                // The user's session row (tblSesionesUsuarios), which CambioSucursaloEmpresa moves and Salir deletes.
                Assert.Equal("", Post("Home/CargarSesionUsuario", new Dictionary<string, string>()));
                // sesiones reads the database directly and returns "count|max idSucursal" for this
                // computer's rows; with no rows the max is null, so the result is "0|".
                Func<string> sesiones = () =>
                {
                    using (var conexion = new System.Data.SqlClient.SqlConnection("Data Source=" + servidor + ";Initial Catalog=" + nombre + ";User ID=sa;Password=sa"))
                    using (var comando = new System.Data.SqlClient.SqlCommand("select count(*), max(idSucursal) from tblSesionesUsuarios where appComputerId = 'equipo-pruebas'", conexion))
                    {
                        conexion.Open();
                        using (var lector = comando.ExecuteReader())
                            return lector.Read() ? lector[0] + "|" + lector[1] : "";
                    }
                };
                // After the login there is exactly one session row, and it sits at MATRIZ.
                Assert.Equal("1|" + matriz, sesiones());

                // The query "NOR" on Nombre matches only NORTE among the two branches, so one
                // record is expected.
                string busqueda = Post("Control/BusquedaGenericaSL", new Dictionary<string, string> { { "empresa", idEmpresa }, { "sucursal", matriz }, { "start", "0" }, { "limit", "100" },
                    { "query", "NOR" }, { "fields", "Nombre" }, { "entidad", "Sucursal" }, { "orden", "Clave" }, { "dirSort", "ASC" }, { "filtro", "" } });
                Assert.Contains("totalRegistros:1", busqueda);
                // The records come Base64-encoded between the first pair of single quotes of the
                // body.
                Assert.Contains("\"Nombre\":\"NORTE\"", EncryptionHelper.Base64Decode(busqueda.Split('\'')[1]));
                Assert.Contains("\"Nombre\":\"VENTAS\"", Post("Control/BuscarEntidadPorIdSL", new Dictionary<string, string> { { "id", perfil }, { "entidad", "Perfil" } }));
                // The duplicate check answers "id|clave|nombre" of the existing profile when given
                // a name filter.
                Assert.Equal(perfil + "|1|VENTAS", Post("Control/ValidarRegistroDuplicado", new Dictionary<string, string> { { "entidad", "Perfil" }, { "filtro", "select e.Id, e.Clave, e.Nombre from Perfil e where e.Nombre like 'ventas'" } }));
                // The generic save's repeated-key check of a numeric key (004 AdministradorPersistencia: e.Clave like '1').
                Assert.Equal(perfil + "|1|VENTAS", Post("Control/ValidarRegistroDuplicado", new Dictionary<string, string> { { "entidad", "Perfil" }, { "filtro", "select e.Id, e.Clave, e.Nombre from Perfil e where e.Clave like '1'" } }));

                // The report parameters are stored by this call and rendered by the following
                // VisualizadorSL call, so the two must run in this order.
                Post("Reportes/GrabarParametrosReporte", new Dictionary<string, string> { { "tipoContenido", "1" }, { "entidad", EncryptionHelper.Base64Encode("Perfil") },
                    { "hql", EncryptionHelper.Base64Encode("from Perfil ent where 1=1  order by ent.Clave asc") }, { "titulo", EncryptionHelper.Base64Encode("PERFILES") },
                    { "tipoReporte", "false" }, { "nombrePantalla", EncryptionHelper.Base64Encode("nombre de la pantalla") }, { "numeroCeros", "3" },
                    { "isTotalesDetalles", EncryptionHelper.Base64Encode("total") }, { "etiquetaClave", "" }, { "etiquetaTotales", "" }, { "ocultarEncabezado", "false" } });
                // The printed report comes back embedded in the response body.
                string impresion = Post("Reportes/VisualizadorSL", new Dictionary<string, string>());
                // The PDF bytes are taken from the Base64 part of the data URI in the body.
                byte[] pdf = Convert.FromBase64String(Regex.Match(impresion, "application/pdf;base64,([^\"]+)").Groups[1].Value);
                // The profile's name must appear among the texts taken from the PDF.
                Assert.Contains("VENTAS", string.Join("\n", Base.TextoPdf.Textos(pdf)));

                // Switching to NORTE passes the same AppComputerID that the session query filters
                // on.
                Assert.Contains("success:true", Post("Configuracion/CambioSucursaloEmpresa", new Dictionary<string, string> { { "idEmpresa", idEmpresa }, { "idSucursal", norte }, { "AppComputerID", "equipo-pruebas" } }));
                // The single session row now points at NORTE.
                Assert.Equal("1|" + norte, sesiones());
                // The profile is deleted.
                Assert.Contains("success:true", Post("Control/EliminarEntidad", new Dictionary<string, string> { { "entidad", "Perfil" }, { "id", perfil } }));
                // Once it is deleted, a lookup by its id returns an empty body.
                Assert.Equal("", Post("Control/BuscarEntidadPorIdSL", new Dictionary<string, string> { { "id", perfil }, { "entidad", "Perfil" } }));
                // The help editor of the screen's controls keeps the text in the application's Config folder.
                Assert.Equal("{success:true}", Post("Config/GuardarAyuda", new Dictionary<string, string> { { "idControl", "txtNombre" }, { "pantalla", "busyPerfiles" }, { "textoAyuda", "Nombre del perfil " + nombre } }));
                // Including nombre in the help text ties it to this run, so the assertion finds
                // the text this test wrote.
                Assert.Contains("Nombre del perfil " + nombre, File.ReadAllText(Path.Combine(BuscarAplicacion(), "Config", "Ayudas.config")));
                // The client's dates are dd/MM/yyyy (Web.config culture es-MX).
                Assert.Equal("1440", Post("Control/VerificarHoraSesion", new Dictionary<string, string> { { "hora1", "15/12/2026 10:00:00" }, { "hora2", "14/12/2026 10:00:00" } }));
                // Salir ends the session.
                Post("Home/Salir", new Dictionary<string, string>());
                // After the exit, ObtenerGUID answers success with an empty message.
                Assert.Equal("{success:true, message:''}", Post("Home/ObtenerGUID", new Dictionary<string, string>()));
                // The exit deleted the session row, so the count is 0 and the max is null.
                Assert.Equal("0|", sesiones());
            });
        }

        /// <summary>
        /// BuscarAplicacion walks from each start directory up to the file-system root and returns
        /// the first 027_SuperADMINISTRADORWeb folder that has the built SuperADMINISTRADOR.Web.dll
        /// in its bin.
        /// </summary>
        static string BuscarAplicacion()
        {
            foreach (var start in new[] { AppDomain.CurrentDomain.BaseDirectory, Environment.CurrentDirectory, "/work/main" })
                for (var dir = new DirectoryInfo(start); dir != null; dir = dir.Parent)
                {
                    string candidato = Path.Combine(dir.FullName, "027_SuperADMINISTRADORWeb");
                    if (File.Exists(Path.Combine(candidato, "bin", "SuperADMINISTRADOR.Web.dll")))
                        return candidato;
                }
            // Reached only when none of the three start paths or their parents holds that folder
            // with its bin.
            throw new DirectoryNotFoundException("027_SuperADMINISTRADORWeb with its bin not found");
        }
    }
}
