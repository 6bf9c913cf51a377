/*
 * Checks GenericNHibernateDAO end to end on a minimal entity. The constructor creates an empty
 * database holding one identity table. The test writes a mapping file and a Base64-encoded
 * NHibernate configuration into the temporary app's Config folder under a server_database key. It
 * then runs GuardarBuscarEliminar through BaseTemporal.Ejecutar, passing the key in and results
 * out through AppDomain data. The DAO and NHibernateHelper both work by that key, and the helper
 * opens transactions and closes sessions around each phase.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using SuperADMINISTRADOR.Tests.SqlServer;
using VelleLio.Base.Data;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Data;
using Xunit;

namespace SuperADMINISTRADOR.Tests.Infraestructure
{
    /// <summary>
    /// Entity mapped to tblEntidadesPrueba only by the .hbm.xml file the test writes.
    /// </summary>
    public class EntidadPruebaNH
    {
        public int Id { get; set; }
        public string Clave { get; set; }
    }

    public class EntidadPruebaNHDAO : GenericNHibernateDAO<EntidadPruebaNH, int>
    {
        /// <summary>
        /// sf is the configuration key, the file name built in the test, which is passed straight
        /// to the base DAO.
        /// </summary>
        public EntidadPruebaNHDAO(string sf) : base(sf) { }
    }

    /// <summary>
    /// The NHibernate DAO every entity DAO of 025 derives from, on the session NHibernateHelper gives for a
    /// database configuration (Config\&lt;server&gt;_&lt;db&gt;.config of a temporary application folder),
    /// against the SQL Server stand-in.
    /// </summary>
    [Collection(ColeccionSqlServer.Nombre)]
    public class GenericNHibernateDAOTests : IDisposable
    {
        private readonly BaseDatosDAO dao = new BaseDatosDAO();
        private readonly BaseDatos entidad;

        public GenericNHibernateDAOTests(StandInServer server)
        {
            entidad = new BaseDatos
            {
                Servidor = "127.0.0.1," + server.Port,
                Login = "sa",
                Password = "sa",
                NombreBaseDatos = "PRUEBANH" + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpperInvariant()
            };
            dao.CrearBaseDatos(entidad);
            using (SqlConnection c = new SqlConnection(dao.CrearConexionBaseDatos(entidad)))
            {
                c.Open();
                // The table matches the mapping: an identity id that NHibernate reads back after
                // each insert, and a required clave.
                new SqlCommand("CREATE TABLE tblEntidadesPrueba (id int IDENTITY(1,1) NOT NULL PRIMARY KEY, clave varchar(40) NOT NULL)", c).ExecuteNonQuery();
            }
        }

        public void Dispose()
        {
            dao.EliminarBaseDatos(entidad);
        }

        [Fact]
        public void GuardaBuscaProyectaYEliminaEnLaSesionDeLaBaseDeDatos()
        {
            using (BaseTemporal baseTemporal = new BaseTemporal())
            {
                string mapeo = Path.Combine(baseTemporal.Directorio, "EntidadPruebaNH.hbm.xml");
                File.WriteAllText(mapeo,
                    "<?xml version=\"1.0\" encoding=\"utf-8\"?><hibernate-mapping xmlns=\"urn:nhibernate-mapping-2.2\" default-lazy=\"false\">"
                    + "<class name=\"" + typeof(EntidadPruebaNH).AssemblyQualifiedName + "\" table=\"tblEntidadesPrueba\">"
                    + "<id name=\"Id\" column=\"id\"><generator class=\"identity\" /></id>"
                    + "<property name=\"Clave\" column=\"clave\" /></class></hibernate-mapping>");
                // The file name uses ServidorWithoutSlash, while the session-factory name below
                // uses Servidor unchanged.
                string clave = entidad.ServidorWithoutSlash + "_" + entidad.NombreBaseDatos + ".config";
                // The connection string and the mapping path are XML-escaped because they are
                // placed inside element text and an attribute.
                string configuracion = "<?xml version=\"1.0\" encoding=\"utf-8\"?><hibernate-configuration xmlns=\"urn:nhibernate-configuration-2.2\">"
                    + "<session-factory name=\"" + entidad.Servidor + "_" + entidad.NombreBaseDatos + "\">"
                    + "<property name=\"connection.provider\">NHibernate.Connection.DriverConnectionProvider</property>"
                    + "<property name=\"connection.driver_class\">NHibernate.Driver.SqlClientDriver</property>"
                    + "<property name=\"connection.connection_string\">" + System.Security.SecurityElement.Escape(dao.CrearConexionBaseDatos(entidad)) + "</property>"
                    + "<property name=\"dialect\">NHibernate.Dialect.MsSql2008Dialect</property>"
                    + "<property name=\"current_session_context_class\">web</property>"
                    + "<mapping file=\"" + System.Security.SecurityElement.Escape(mapeo) + "\" />"
                    + "</session-factory></hibernate-configuration>";
                // The configuration is stored as Base64 of its UTF-8 bytes, not as plain XML.
                File.WriteAllText(baseTemporal.RutaConfig(clave), Convert.ToBase64String(Encoding.UTF8.GetBytes(configuracion)));
                // The two-argument Dato stores the key in the run's data slots, and
                // GuardarBuscarEliminar reads it back through GetData("clave").
                baseTemporal.Dato("clave", clave);

                baseTemporal.Ejecutar(GuardarBuscarEliminar);

                Assert.Equal("A1", baseTemporal.Dato("porId"));
                Assert.Equal(2, baseTemporal.Dato("todos"));
                Assert.Equal("B2", baseTemporal.Dato("proyeccion"));
                Assert.Equal(1, baseTemporal.Dato("quedan"));
            }
        }

        private static void GuardarBuscarEliminar()
        {
            string clave = (string)AppDomain.CurrentDomain.GetData("clave");
            EntidadPruebaNHDAO prueba = new EntidadPruebaNHDAO(clave);

            // The two saves run in one transaction. Closing the session afterwards makes the reads
            // below go through a new session.
            NHibernateHelper.Instance.BeginTransactionOn(clave);
            prueba.Save(new EntidadPruebaNH { Clave = "A1" });
            prueba.Save(new EntidadPruebaNH { Clave = "B2" });
            NHibernateHelper.Instance.CommitTransactionOn(clave);
            NHibernateHelper.Instance.CloseSessionOn(clave);

            // A1 is looked up by property because its identity Id is only known after the insert.
            EntidadPruebaNH a = prueba.FindByProperties(new[] { "Clave" }, new object[] { "A1" });
            AppDomain.CurrentDomain.SetData("porId", prueba.FindById(a.Id).Clave);
            AppDomain.CurrentDomain.SetData("todos", prueba.FindAll().Count);
            // The projection lists Id then Clave, so index 1 of the returned array holds the
            // Clave, "B2".
            Array proyeccion = prueba.FindByExpressionsProjections(new[] { "Clave" }, new object[] { "B2" }, new[] { "Id", "Clave" });
            AppDomain.CurrentDomain.SetData("proyeccion", proyeccion.GetValue(1));

            NHibernateHelper.Instance.BeginTransactionOn(clave);
            // The delete runs in its own transaction and session. The count that follows then
            // reads in a new session and expects 1 row.
            prueba.MakeTransient(a);
            NHibernateHelper.Instance.CommitTransactionOn(clave);
            NHibernateHelper.Instance.CloseSessionOn(clave);
            AppDomain.CurrentDomain.SetData("quedan", prueba.FindAll().Count);
            NHibernateHelper.Instance.CloseSessionOn(clave);
        }
    }
}
