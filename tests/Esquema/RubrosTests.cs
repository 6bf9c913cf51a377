// Job: removing the headings of one financial statement (015 Contabilidad/EliminarTodosRubros, run before a statement's
// configuration is imported) through ContabilidadController, with the web application's Spring context, on a company
// database made by the program's own schema script on the SQL Server stand-in. It rests on the mappings of the headings
// (RubroTotal, Subrubrosubtotal, Subsubrubro) and of the account's headings.
using System;
using System.Data.SqlClient;
using System.IO;
using System.Web;
using Spring.Context.Support;
using SuperADMINISTRADOR.Tests.Base;
using SuperADMINISTRADOR.Tests.Infraestructure;
using SuperADMINISTRADOR.Tests.SqlServer;
using SuperADMINISTRADOR.Tests.Web;
using SuperADMINISTRADOR.Web.Controllers;
using VelleLio.Base.Data;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Data;
using VelleLio.Infraestructure.Services;
using Xunit;

namespace SuperADMINISTRADOR.Tests.Esquema
{
    /// <summary>
    /// Tests in the "Web" collection never run at the same time as one another, and IClassFixture
    /// gives this class one StandInServer.
    /// </summary>
    [Collection("Web")]
    public class RubrosTests : IClassFixture<StandInServer>, IDisposable
    {
        readonly BaseDatosDAO dao = new BaseDatosDAO();
        readonly BaseDatos entidad;
        readonly string conexion;
        readonly BaseTemporal aplicacion;

        public RubrosTests(StandInServer server)
        {
            string servidor = "127.0.0.1," + server.Port;
            // The first eight hex characters of a new Guid make the database name unique for each
            // test instance.
            string nombre = "PRUEBARUBROS" + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpperInvariant();
            entidad = RegistroEnAplicacion.Entidad(servidor, nombre);
            string web = Aplicacion.Carpeta();
            dao.CrearBaseDatos(entidad);
            dao.CrearTablas(entidad, web);
            conexion = dao.CrearConexionBaseDatos(entidad);
            // The temporary application's configuration declares only Spring's context section and
            // loads the web app's Config/objects.xml as its object definitions.
            aplicacion = new BaseTemporal(
                "<configuration>\n" +
                "  <configSections><sectionGroup name=\"spring\"><section name=\"context\" type=\"Spring.Context.Support.ContextHandler, Spring.Core\" /></sectionGroup></configSections>\n" +
                "  <spring><context><resource uri=\"file://" + Path.Combine(web, "Config", "objects.xml") + "\" /></context></spring>\n" +
                "</configuration>\n");
            // The web app's BaseDatosCreadas.config is copied beside that configuration before any
            // registration runs.
            File.Copy(Path.Combine(web, "Config", "BaseDatosCreadas.config"), aplicacion.RutaConfig("BaseDatosCreadas.config"));
            // Registrar runs through aplicacion.Ejecutar and reads server and name back as domain
            // data, so they are stored under those keys first.
            aplicacion.Dato("servidor", servidor);
            aplicacion.Dato("nombre", nombre);
            aplicacion.Ejecutar(Registrar);
        }

        static void Registrar()
        {
            AppDomain dominio = AppDomain.CurrentDomain;
            // Rebuilds the same BaseDatos the constructor made, from the stored server and name.
            BaseDatos bd = RegistroEnAplicacion.Entidad((string)dominio.GetData("servidor"), (string)dominio.GetData("nombre"));
            new ServiciosBaseDatos(new BaseDatosDAO()).CrearBaseDatosXML(bd);
            // The database key is the connection's config file name (server without slash, then
            // "_", the database name and ".config"); the request later puts it in the session.
            dominio.SetData("baseDatos", bd.ServidorWithoutSlash + "_" + bd.NombreBaseDatos + ".config");
        }

        /// <summary>Contabilidad/EliminarTodosRubros of the balance sheet, in a request whose session names the company
        /// database; the request's transaction is committed at its end (SessionPerRequestFilter).</summary>
        static void EliminarRubrosDelBalance()
        {
            string baseDatos = (string)AppDomain.CurrentDomain.GetData("baseDatos");
            try
            {
                // Loads the Spring context from the configuration before any NHibernate call.
                ContextRegistry.GetContext();
                NHibernateHelper.Instance.GetCurrentTransaction(baseDatos);
                NHibernateHelper.Instance.CloseSessionOn(baseDatos);
                using (var peticion = new Peticion())
                {
                    // The session entry "currentDataBase" names the company database the
                    // controller works on.
                    HttpContext.Current.Session["currentDataBase"] = baseDatos;
                    try
                    {
                        // The action result is executed against the request's context; the commit
                        // happens only when nothing throws, and the session is closed in either
                        // case.
                        new ContabilidadController().EliminarTodosRubros(true).ExecuteResult(peticion.ControllerContext());
                        NHibernateHelper.Instance.CommitTransactionOn(baseDatos);
                    }
                    finally
                    {
                        NHibernateHelper.Instance.CloseSessionOn(baseDatos);
                    }
                }
            }
            catch (Exception e)
            {
                // The exceptions of the program's code do not all cross the domain boundary.
                throw new InvalidOperationException(e.ToString());
            }
        }

        [Fact]
        public void SeQuitanLosRubrosDelBalanceYSusCuentasQuedanSinRubro()
        {
            Ejecutar("insert into tblEmpresas (clave, nombre) values (1, 'EMPRESA UNO')");
            // Both top headings have clave 1 but differ in balanceResultados (1 and 2); the rows
            // that follow refer to them as ids 1 and 2.
            Ejecutar("insert into tblRubrosTotales (clave, nombre, balanceResultados, usarSaldoAlMomento, aplicaResultadoEjercicio) values (1, 'ACTIVO', 1, 0, 0)");
            Ejecutar("insert into tblRubrosTotales (clave, nombre, balanceResultados, usarSaldoAlMomento, aplicaResultadoEjercicio) values (1, 'INGRESOS', 2, 0, 0)");
            Ejecutar("insert into tblSubrubrosSubtotales (clave, nombre, idRubroTotal, usarSaldoAlMomento, aplicaResultadoEjercicio) values (1, 'CIRCULANTE', 1, 0, 0)");
            Ejecutar("insert into tblSubsubrubros (clave, nombre, idSubrubroSubtotal, usarSaldoAlMomento, aplicaResultadoEjercicio) values (1, 'DISPONIBLE', 1, 0, 0)");
            Ejecutar("insert into tblNiveles (clave, nombre, numeroNivel, lineaImpresion) values (102, 'BANCOS', 1, '102')");
            Ejecutar("insert into tblNiveles (clave, nombre, numeroNivel, lineaImpresion) values (401, 'VENTAS', 1, '401')");
            // Account 102 points at all three levels of heading 1 with ordenRubro 3; account 401
            // points only at heading 2 with ordenRubro 4.
            Ejecutar("insert into tblCuentasContables (idEmpresa, idNivel, cuentaNivel1, idRubro, idSubRubro, idSubsubrubro, balanceResultados, ordenRubro) values (1, 1, 102, 1, 1, 1, 1, 3)");
            Ejecutar("insert into tblCuentasContables (idEmpresa, idNivel, cuentaNivel1, idRubro, balanceResultados, ordenRubro) values (1, 2, 401, 2, 2, 4)");

            aplicacion.Ejecutar(EliminarRubrosDelBalance);

            // Only the heading with balanceResultados 1 is removed; the one with 2 survives.
            Assert.Equal("INGRESOS", Escalar("select nombre from tblRubrosTotales"));
            Assert.Equal(0, Convert.ToInt32(Escalar("select count(*) from tblSubrubrosSubtotales")));
            Assert.Equal(0, Convert.ToInt32(Escalar("select count(*) from tblSubsubrubros")));
            // isnull turns cleared ids into empty text, so "||0" means idRubro and idSubRubro are
            // null and ordenRubro was reset to 0.
            Assert.Equal("||0", Escalar("select isnull(convert(varchar, idRubro), '') + '|' + isnull(convert(varchar, idSubRubro), '') + '|' + convert(varchar, ordenRubro) from tblCuentasContables where idNivel = 1"));
            // The results-side account keeps heading 2 and order 4.
            Assert.Equal("2|4", Escalar("select convert(varchar, idRubro) + '|' + convert(varchar, ordenRubro) from tblCuentasContables where idNivel = 2"));
        }

        public void Dispose()
        {
            try
            {
                aplicacion.Dispose();
            }
            finally
            {
                // The database is dropped even when disposing the temporary application throws.
                dao.EliminarBaseDatos(entidad);
            }
        }

        void Ejecutar(string sql)
        {
            // Each statement gets its own connection with no transaction, so setup rows are
            // committed before the request runs and the checks see what the request committed.
            using (var c = new SqlConnection(conexion))
            {
                c.Open();
                new SqlCommand(sql, c).ExecuteNonQuery();
            }
        }

        object Escalar(string sql)
        {
            using (var c = new SqlConnection(conexion))
            {
                c.Open();
                return new SqlCommand(sql, c).ExecuteScalar();
            }
        }
    }
}
