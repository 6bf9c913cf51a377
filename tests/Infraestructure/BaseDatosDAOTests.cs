/*
 * Exercises BaseDatosDAO end to end against the SQL Server that the StandInServer fixture listens
 * for, which all tests in the collection share. Each test creates a database with a random name
 * and builds its schema from the web app's scripts. It then checks the result through the DAO's
 * own queries and drops everything it created. Setup follows a fixed order: the database, then its
 * tables from the scripts folder, then the version and the relations. The companion database whose
 * name ends in "_XML" gets only the table-creation step.
 */
using System;
using System.IO;
using SuperADMINISTRADOR.Tests.SqlServer;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Data;
using Xunit;

namespace SuperADMINISTRADOR.Tests.Infraestructure
{
    /// <summary>
    /// Creating a company database through BaseDatosDAO against the SQL Server stand-in, with the web
    /// app's own scripts (027_SuperADMINISTRADORWeb/Scripts/BaseDatos).
    /// </summary>
    [Collection(ColeccionSqlServer.Nombre)]
    public class BaseDatosDAOTests
    {
        private readonly StandInServer server;

        /// <summary>
        /// xUnit injects the collection fixture, so every test class in ColeccionSqlServer talks to
        /// the same server; only its port is used here.
        /// </summary>
        public BaseDatosDAOTests(StandInServer server)
        {
            this.server = server;
        }

        private BaseDatos Entidad(string nombre)
        {
            return new BaseDatos { Servidor = "127.0.0.1," + server.Port, Login = "sa", Password = "sa", NombreBaseDatos = nombre };
        }

        private static string RutaAplicacion()
        {
            // Walks up from the output folder toward the root, so the scripts are found wherever
            // the build puts the assemblies; the first ancestor whose 027_SuperADMINISTRADORWeb
            // folder has a Scripts folder is used.
            for (DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); dir != null; dir = dir.Parent)
            {
                string candidato = Path.Combine(dir.FullName, "027_SuperADMINISTRADORWeb");
                if (Directory.Exists(Path.Combine(candidato, "Scripts")))
                {
                    return candidato;
                }
            }
            return "/work/main/027_SuperADMINISTRADORWeb";
        }

        [Fact]
        public void CreaLaBaseDeDatosSusTablasVersionRelacionesYSuCompanionXML()
        {
            BaseDatosDAO dao = new BaseDatosDAO();
            // Eight hex characters from a new GUID keep database names apart between runs, for
            // example PRUEBACREARA1B2C3D4.
            string nombre = "PRUEBACREAR" + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpperInvariant();
            BaseDatos entidad = Entidad(nombre);
            entidad.VersionActual = "13.5";
            BaseDatos entidadXML = Entidad(nombre + "_XML");
            string ruta = RutaAplicacion();

            // Preconditions: the server accepts the login, and the randomly named database does
            // not exist yet.
            Assert.True(dao.VerificarAccesoServidor(entidad));
            Assert.False(dao.ExisteBaseDatos(entidad));
            try
            {
                dao.CrearBaseDatos(entidad);
                Assert.True(dao.ExisteBaseDatos(entidad));
                dao.CrearTablas(entidad, ruta);
                dao.CrearVersion(entidad);
                dao.CrearRelaciones(entidad, ruta);
                // The companion database gets the same CrearTablas call, but the checks below
                // expect it to end up with tblCFD_XML and without tblUsuarios.
                dao.CrearBaseDatos(entidadXML);
                dao.CrearTablas(entidadXML, ruta);

                string conn = dao.CrearConexionBaseDatos(entidad);
                Assert.True(dao.ExisteTabla(conn, "tblUsuarios"));
                Assert.True(dao.ExisteTabla(conn, "tblSesionesUsuarios"));
                // CrearVersion stored the VersionActual set above, so it reads back as "13.5".
                Assert.Equal("13.5", dao.ObtenerVersionBaseDatos(entidad));
                Assert.True(dao.ExisteTabla(dao.CrearConexionBaseDatos(entidadXML), "tblCFD_XML"));
                Assert.False(dao.ExisteTabla(dao.CrearConexionBaseDatos(entidadXML), "tblUsuarios"));
            }
            finally
            {
                // Cleanup also runs after a failed assertion; each drop checks for existence
                // first, so a failure before creation does not throw here and hide the first
                // error.
                if (dao.ExisteBaseDatos(entidadXML))
                {
                    dao.EliminarBaseDatos(entidadXML);
                }
                if (dao.ExisteBaseDatos(entidad))
                {
                    dao.EliminarBaseDatos(entidad);
                }
            }
            Assert.False(dao.ExisteBaseDatos(entidad));
        }

        [Fact]
        public void GuardaLeeYCambiaLosValoresDeConfiguracionGlobal()
        {
            BaseDatosDAO dao = new BaseDatosDAO();
            string nombre = "PRUEBACONFIG" + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpperInvariant();
            BaseDatos entidad = Entidad(nombre);
            dao.CrearBaseDatos(entidad);
            try
            {
                dao.CrearTablas(entidad, RutaAplicacion());
                string conn = dao.CrearConexionBaseDatos(entidad);

                Assert.Equal(60, dao.ObtenerMinutosSesionUsuario(conn));
                // Saving twice (25, then 30) shows the call updates the setting rather than adding
                // a row: the read returns 30, and the lookup below finds the single
                // MinutosSesionUsuario row.
                dao.GuardarActualizarMinutosSesionUsuario(conn, 25);
                dao.GuardarActualizarMinutosSesionUsuario(conn, 30);
                Assert.Equal(30, dao.ObtenerMinutosSesionUsuario(conn));
                Assert.Equal("1", dao.ExisteRegistroTabla("select id from tblConfiguracionGlobal where campo = 'MinutosSesionUsuario'", conn).ToString());
            }
            finally
            {
                // No existence check is needed, because the database was created before the try
                // block.
                dao.EliminarBaseDatos(entidad);
            }
        }
    }
}
