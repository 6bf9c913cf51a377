// Tests of the request's NHibernate session and transaction (VelleLio.Base.Data.NHibernateHelper and the
// SessionPerRequestFilter) against the SQL Server stand-in (stubs/SqlServer, which needs the running PostgreSQL).
using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Data.SqlClient;
using System.IO;
using System.Reflection;
using System.Text;
using System.Web.Mvc;
using NHibernate;
using NHibernate.Context;
using SuperADMINISTRADOR.Tests.SqlServer;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Data;
using VelleLio.Base.View;
using Xunit;

namespace SuperADMINISTRADOR.Tests.Base
{
    /// <summary>Runs alone: it stands the test program in as a web application for a moment (see ConEsDemo).</summary>
    [CollectionDefinition("VelleLio.Base web application", DisableParallelization = true)]
    public class AplicacionWeb
    {
    }

    /// <summary>
    /// This class joins the collection that disables parallel runs, because ConEsDemo changes
    /// process-wide AppDomain data and the shared AppSettings collection that concurrent tests
    /// would also see. The class fixture shares one server across all the tests.
    /// </summary>
    [Collection("VelleLio.Base web application")]
    public class NHibernateHelperTests : IClassFixture<StandInServer>
    {
        /// <summary>
        /// BaseDatos is the database created on the server. Clave names the configuration file
        /// under Config and is also the key passed to NHibernateHelper and stored as
        /// currentDataBase.
        /// </summary>
        private const string BaseDatos = "PruebasBase";
        private const string Clave = "SQLSTANDIN_" + BaseDatos + ".config";
        private readonly StandInServer server;

        /// <summary>
        /// xUnit builds a new instance for every test, so this constructor runs each time. The IF
        /// NOT EXISTS and OBJECT_ID guards keep repeated runs from failing on a database or table
        /// that already exists.
        /// </summary>
        public NHibernateHelperTests(StandInServer server)
        {
            this.server = server;
            using (SqlConnection c = server.Open("master"))
            {
                new SqlCommand("IF NOT EXISTS (SELECT 1 FROM sys.databases WHERE name = '" + BaseDatos + "') CREATE DATABASE " + BaseDatos, c).ExecuteNonQuery();
            }
            using (SqlConnection c = server.Open(BaseDatos))
            {
                new SqlCommand("IF OBJECT_ID('tblPruebaBase') IS NULL CREATE TABLE tblPruebaBase (id int IDENTITY(1,1) NOT NULL, clave varchar(40) NOT NULL)", c).ExecuteNonQuery();
            }
            // The configuration file as ServiciosBaseDatos.CrearBaseDatosXML writes it (NHibernate 2's proxy factory included).
            string xml = "<?xml version=\"1.0\" encoding=\"utf-8\"?><hibernate-configuration xmlns=\"urn:nhibernate-configuration-2.2\">"
                + "<session-factory name=\"SQLSTANDIN_" + BaseDatos + "\">"
                + "<property name=\"connection.provider\">NHibernate.Connection.DriverConnectionProvider</property>"
                + "<property name=\"connection.driver_class\">NHibernate.Driver.SqlClientDriver</property>"
                + "<property name=\"connection.connection_string\">Data Source=127.0.0.1," + server.Port + ";Initial Catalog=" + BaseDatos + ";User ID=sa;Password=sa;</property>"
                + "<property name=\"show_sql\">false</property>"
                + "<property name=\"dialect\">NHibernate.Dialect.MsSql2008Dialect</property>"
                + "<property name=\"use_outer_join\">true</property>"
                + "<property name=\"proxyfactory.factory_class\">NHibernate.ByteCode.Castle.ProxyFactoryFactory, NHibernate.ByteCode.Castle</property>"
                + "<property name=\"current_session_context_class\">web</property>"
                + "</session-factory></hibernate-configuration>";
            // The XML is written Base64-encoded into a Config folder under the test program's base
            // directory, with Clave as the file name, which is the name GetSessionFrom receives.
            string config = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config");
            Directory.CreateDirectory(config);
            File.WriteAllText(Path.Combine(config, Clave), Convert.ToBase64String(Encoding.UTF8.GetBytes(xml)));
            // The session factory is built outside a request: the test's fake request has no web application
            // behind it for the configuration system that NHibernate reads while it starts.
            NHibernateHelper.Instance.GetSessionFrom(Clave);
            // Opening and then closing a session here leaves no session open, so each test starts
            // without one.
            NHibernateHelper.Instance.CloseSessionOn(Clave);
        }

        /// <summary>
        /// Contar uses its own connection outside any request transaction, so it sees only
        /// committed rows: 0 while the request's transaction is open, and 1 after the commit.
        /// </summary>
        private int Contar(string clave)
        {
            using (SqlConnection c = server.Open(BaseDatos))
            {
                SqlCommand q = new SqlCommand("SELECT COUNT(*) FROM tblPruebaBase WHERE clave = @clave", c);
                q.Parameters.AddWithValue("@clave", clave);
                return Convert.ToInt32(q.ExecuteScalar());
            }
        }

        private static void Insertar(string clave)
        {
            // The insert runs on the connection and transaction that NHibernateHelper holds for
            // Clave, so the row is committed or rolled back with that transaction. A transaction
            // must already have been begun on Clave.
            SqlTransaction t = NHibernateHelper.Instance.GetCurrentTransaction(Clave);
            SqlCommand insert = new SqlCommand("INSERT INTO tblPruebaBase (clave) VALUES (@clave)", t.Connection, t);
            insert.Parameters.AddWithValue("@clave", clave);
            Assert.Equal(1, insert.ExecuteNonQuery());
        }

        /// <summary>
        /// Runs the action with the setting EsDemo set to the value. The fake request has no web application behind it,
        /// so for the while the test program's folder stands as the application's (/), where the configuration
        /// system of System.Web reads the settings.
        /// </summary>
        private static void ConEsDemo(string valor, Action accion)
        {
            // The two AppDomain values are saved first and restored in finally, so the rest of the
            // process sees the old values even if the action throws.
            object appPath = AppDomain.CurrentDomain.GetData(".appPath");
            object appVPath = AppDomain.CurrentDomain.GetData(".appVPath");
            AppDomain.CurrentDomain.SetData(".appPath", AppDomain.CurrentDomain.BaseDirectory);
            AppDomain.CurrentDomain.SetData(".appVPath", "/");
            NameValueCollection settings = ConfigurationManager.AppSettings;
            // AppSettings is read-only. Its non-public IsReadOnly flag from
            // NameObjectCollectionBase is cleared so that EsDemo can be written, and the flag's
            // former value is put back afterwards.
            PropertyInfo soloLectura = typeof(NameObjectCollectionBase).GetProperty("IsReadOnly", BindingFlags.NonPublic | BindingFlags.Instance);
            bool antes = (bool)soloLectura.GetValue(settings, null);
            string anterior = settings["EsDemo"];
            soloLectura.SetValue(settings, false, null);
            settings["EsDemo"] = valor;
            try
            {
                accion();
            }
            finally
            {
                // A setting that did not exist before is removed rather than left holding a value,
                // so the collection ends as it was found.
                if (anterior == null) settings.Remove("EsDemo"); else settings["EsDemo"] = anterior;
                soloLectura.SetValue(settings, antes, null);
                AppDomain.CurrentDomain.SetData(".appPath", appPath);
                AppDomain.CurrentDomain.SetData(".appVPath", appVPath);
            }
        }

        [Fact]
        public void SessionPerRequestFilter_RawSqlAndNHibernateShareTheRequestTransactionWhichIsCommitted()
        {
            string clave = "filtro-" + Guid.NewGuid().ToString("N");
            using (Peticion peticion = new Peticion())
            {
                // currentDataBase is set in the session before OnActionExecuting. The filter must
                // leave it unchanged and begin the transaction that Insertar then uses.
                new SessionManager().currentDataBase = Clave;
                SessionPerRequestFilterAttribute filtro = new SessionPerRequestFilterAttribute();
                filtro.OnActionExecuting(new ActionExecutingContext { RequestContext = peticion.ControllerContext().RequestContext });
                Assert.Equal(Clave, new SessionManager().currentDataBase);

                Insertar(clave);
                ISession session = NHibernateHelper.Instance.GetSessionFrom(Clave);
                // The helper's session must be the factory's bound current session. Its own query
                // sees the uncommitted row (count 1), while Contar's separate connection does not
                // (count 0).
                Assert.Same(session, session.SessionFactory.GetCurrentSession());
                object vistos = session.CreateSQLQuery("SELECT COUNT(*) FROM tblPruebaBase WHERE clave = :clave").SetString("clave", clave).UniqueResult();
                Assert.Equal(1, Convert.ToInt32(vistos));
                Assert.Equal(0, Contar(clave));

                // With EsDemo at "0", OnResultExecuted must close the session, and the count of 1
                // after the using block shows that the row was committed.
                ConEsDemo("0", () => filtro.OnResultExecuted(new ResultExecutedContext()));
                Assert.False(session.IsOpen);
            }
            Assert.Equal(1, Contar(clave));
        }

        [Fact]
        public void RollbackTransactionOn_UndoesTheRawSql_AndBindBeforeBeginGivesTheSameSession()
        {
            string clave = "rollback-" + Guid.NewGuid().ToString("N");
            using (new Peticion())
            {
                ISession session = NHibernateHelper.Instance.GetSessionFrom(Clave);
                // The session is bound before BeginTransactionOn, so the next assertion checks
                // that the helper reuses the bound session instead of opening another.
                CurrentSessionContext.Bind(session);
                NHibernateHelper.Instance.BeginTransactionOn(Clave);
                Assert.Same(session, NHibernateHelper.Instance.GetSessionFrom(Clave));
                Assert.True(session.Transaction.IsActive);

                Insertar(clave);
                // The rollback ends the transaction and CloseSessionOn unbinds the session from
                // the current-session context. The final count of 0 shows that the raw insert was
                // undone.
                NHibernateHelper.Instance.RollbackTransactionOn(Clave);
                Assert.False(session.Transaction.IsActive);
                NHibernateHelper.Instance.CloseSessionOn(Clave);
                Assert.False(CurrentSessionContext.HasBind(session.SessionFactory));
            }
            Assert.Equal(0, Contar(clave));
        }

        [Fact]
        public void GetSessionFrom_ReopensASessionTheCallerDisposed()
        {
            using (new Peticion())
            {
                // Disposing the session closes it while the helper may still hold it, and the next
                // GetSessionFrom must still return an open session.
                using (ISession s = NHibernateHelper.Instance.GetSessionFrom(Clave))
                {
                }
                ISession nueva = NHibernateHelper.Instance.GetSessionFrom(Clave);
                Assert.True(nueva.IsOpen);
                NHibernateHelper.Instance.CloseSessionOn(Clave);
            }
        }
    }
}
