/*
 * Gives each test a fresh company database on the test SQL Server. The constructor creates it
 * under a random name, runs the web app's table scripts into it and seeds one profile and one
 * user; Dispose drops it. Tests call the plain DAOs with the resulting connection string and add
 * any rows they need through Ejecutar. xUnit builds a new instance per test, so the whole cycle
 * repeats for every fact.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Data.SqlServer;
using SuperADMINISTRADOR.Tests.SqlServer;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Data;
using Xunit;

namespace SuperADMINISTRADOR.Tests.Infraestructure
{
    /// <summary>
    /// The plain SQL DAOs of 026 that the sign-in reads (user by access key, the user's session and its
    /// message, the global settings of a branch), on a company database created by BaseDatosDAO with the web
    /// app's schema script, against the SQL Server stand-in.
    /// </summary>
    [Collection(ColeccionSqlServer.Nombre)]
    public class DatosSqlServerTests : IDisposable
    {
        private readonly BaseDatosDAO dao = new BaseDatosDAO();
        private readonly BaseDatos entidad;
        private readonly string conn;

        public DatosSqlServerTests(StandInServer server)
        {
            entidad = new BaseDatos
            {
                Servidor = "127.0.0.1," + server.Port,
                Login = "sa",
                Password = "sa",
                NombreBaseDatos = "PRUEBADATOS" + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpperInvariant()
            };
            dao.CrearBaseDatos(entidad);
            // This fallback path is used only when no ancestor of the base directory contains
            // 027_SuperADMINISTRADORWeb/Scripts.
            string ruta = "/work/main/027_SuperADMINISTRADORWeb";
            // The walk climbs from the test's base directory to the root and stops at the first
            // ancestor that holds the web project's Scripts folder.
            for (DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); dir != null; dir = dir.Parent)
            {
                if (Directory.Exists(Path.Combine(dir.FullName, "027_SuperADMINISTRADORWeb", "Scripts")))
                {
                    ruta = Path.Combine(dir.FullName, "027_SuperADMINISTRADORWeb");
                    break;
                }
            }
            // CrearTablas needs the database created by CrearBaseDatos, and the seed inserts below
            // need its tables, so the order of these steps is fixed.
            dao.CrearTablas(entidad, ruta);
            conn = dao.CrearConexionBaseDatos(entidad);
            Ejecutar("INSERT INTO tblPerfiles (clave, nombre, accesoWeb) VALUES (1, 'SUPERVISOR', 1)");
            // The user's idPerfil of 1 is meant to point at the profile just inserted, the first
            // row of a fresh table. The access-web assertion depends on that link.
            Ejecutar("INSERT INTO tblUsuarios (clave, nombre, claveAcceso, contrasena, idPerfil, horaInicioLabor, horaFinLabor) VALUES (7, 'ADMINISTRADOR', 'ADMIN', 'secreto', 1, '08:00', '18:00')");
        }

        /// <summary>
        /// Each statement opens its own connection and runs outside any transaction, so it is
        /// committed before the DAO under test reads.
        /// </summary>
        private void Ejecutar(string sql)
        {
            using (SqlConnection c = new SqlConnection(conn))
            {
                c.Open();
                new SqlCommand(sql, c).ExecuteNonQuery();
            }
        }

        public void Dispose()
        {
            dao.EliminarBaseDatos(entidad);
        }

        [Fact]
        public void LeeElUsuarioPorSuClaveDeAccesoConSuPerfilYHorario()
        {
            // The user is read by access key alone; the assertions show the profile and work hours
            // are loaded with it.
            Usuario usuario = new UsuarioDAO(conn).ObtenerUsuarioCredenciales("ADMIN");

            Assert.Equal(7, usuario.Clave);
            Assert.Equal("ADMINISTRADOR", usuario.Nombre);
            Assert.Equal("secreto", usuario.Contrasena);
            Assert.True(usuario.Perfil.AccesoWeb);
            Assert.Equal("08:00", usuario.HoraInicioLabor);
        }

        [Fact]
        public void UnaClaveDeAccesoQueNoExisteDaUnUsuarioVacio()
        {
            // No user has this key, which also contains a quote. The expected result is an empty
            // Usuario, with Id 0 and a null name, not a null reference.
            Usuario usuario = new UsuarioDAO(conn).ObtenerUsuarioCredenciales("O'NEIL");

            Assert.Equal(0, usuario.Id);
            Assert.Null(usuario.Nombre);
        }

        [Fact]
        public void LaSesionDelUsuarioRecibeYLimpiaSuMensaje()
        {
            // The session starts with an empty message for user 1 on computer PC-1.
            Ejecutar("INSERT INTO tblSesionesUsuarios (idUsuario, idEmpresa, appComputerId, ip, horaInicioSesion, mensaje) VALUES (1, 1, 'PC-1', '127.0.0.1', GETDATE(), '')");
            SesionUsuarioDAO sesiones = new SesionUsuarioDAO(conn);

            // The session is matched on both user and computer id, so PC-2 finds nothing.
            Assert.True(sesiones.ExisteSesionSQL(1, "PC-1"));
            Assert.False(sesiones.ExisteSesionSQL(1, "PC-2"));
            sesiones.EnviarMensajeTodasSesiones("Cierre en 5 minutos", 2);
            Assert.Equal("Cierre en 5 minutos", sesiones.ObtenerMensajeSesionSQL(1, "PC-1"));
            sesiones.LimpiarMensajeUsuarioSQL(1, "PC-1");
            // After the message is cleared it reads back as an empty string, not null.
            Assert.Equal("", sesiones.ObtenerMensajeSesionSQL(1, "PC-1"));
            sesiones.EliminarTodasSesiones(2, 1);
            Assert.False(sesiones.ExisteSesionSQL(1, "PC-1"));
        }

        [Fact]
        public void LasSesionesAbiertasSeLeenConSuEmpresaYSucursal()
        {
            Ejecutar("INSERT INTO tblEmpresas (clave, nombre) VALUES (1, 'EMPRESA UNO')");
            Ejecutar("INSERT INTO tblSucursales (clave, nombre, idEmpresa) VALUES (1, 'MATRIZ', 1)");
            Ejecutar("INSERT INTO tblSesionesUsuarios (idUsuario, idEmpresa, idSucursal, appComputerId, ip, horaInicioSesion, nombreUsuario, claveAcceso, esCorporativo, esMovil) VALUES (1, 1, 1, 'PC-1', '127.0.0.1', GETDATE(), 'ADMINISTRADOR', 'ADMIN', 1, 0)");

            // An empty filter is passed; the single seeded session is expected back, with its
            // company and branch names filled in from their tables.
            SesionUsuario sesion = Assert.Single(new SesionUsuarioDAO(conn).ObtenerTodasSesiones(""));

            Assert.Equal("ADMINISTRADOR", sesion.NombreUsuario);
            Assert.Equal("PC-1", sesion.AppComputerId);
            Assert.Equal("EMPRESA UNO", sesion.Empresa.Nombre);
            Assert.Equal("MATRIZ", sesion.Sucursal.Nombre);
            Assert.True(sesion.EsCorporativo);
            Assert.False(sesion.EsMovil);
        }

        [Fact]
        public void LeeYCambiaLaConfiguracionGlobalDeUnaSucursal()
        {
            // Seeds one setting for company 1, branch 2, so index 0 below is that row.
            Ejecutar("INSERT INTO tblConfiguracionGlobal (campo, valor, idEmpresa, idSucursal) VALUES ('DiversosRutaRespaldo', 'C:\\Respaldos', 1, 2)");
            ConfiguracionGlobalDAO configuracion = new ConfiguracionGlobalDAO(conn);

            ConfiguracionGlobal valor = configuracion.ObtenerConfiguracionGlobalPorEmpresaSucursal(1, 2)[0];
            Assert.Equal("DiversosRutaRespaldo", valor.Campo);
            valor.Valor = "D:\\Respaldos";
            configuracion.Update(valor);

            // Reading the value back by field name through a different query shows that Update
            // persisted the new path.
            Assert.Equal("D:\\Respaldos", configuracion.ObtenerConfiguracionGlobalporCampoValor("DiversosRutaRespaldo")[0].Valor);
        }
    }
}
