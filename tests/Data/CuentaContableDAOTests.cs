/*
 * Exercises CuentaContableDAO's account tree on a new SQL Server database for each test. The
 * constructor gives each test instance a uniquely named database, builds its tables from the web
 * project's schema scripts, opens one connection and begins one transaction, and every DAO call in
 * the tests receives that transaction. Dispose never commits, so the transaction is rolled back
 * before the database is dropped. The Alta helper adds accounts under a given parent, and the
 * tests read them back, add a duplicate, repair level keys and delete branches.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Data;
using SuperADMINISTRADOR.Tests.SqlServer;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Data;
using Xunit;

namespace SuperADMINISTRADOR.Tests.Data
{
    /// <summary>
    /// DisableParallelization keeps this collection from running beside others, and
    /// ICollectionFixture gives every test class in it one shared StandInServer.
    /// </summary>
    [CollectionDefinition(Nombre, DisableParallelization = true)]
    public class ColeccionDatosSqlServer : ICollectionFixture<StandInServer>
    {
        public const string Nombre = "Data SQL Server";
    }

    /// <summary>
    /// The accounts tree of the chart of accounts (025 CuentaContableDAO, the DAO that ServiciosCuentaContable
    /// adds and removes accounts through) on a company database made by BaseDatosDAO with the web app's schema
    /// script, against the SQL Server stand-in, in the caller's transaction as the service passes it.
    /// </summary>
    [Collection(ColeccionDatosSqlServer.Nombre)]
    public class CuentaContableDAOTests : IDisposable
    {
        private readonly BaseDatosDAO baseDatos = new BaseDatosDAO();
        private readonly BaseDatos entidad;
        private readonly SqlConnection conexion;
        private readonly SqlTransaction trans;
        /// <summary>
        /// Built with an empty string; every call below hands it trans explicitly.
        /// </summary>
        private readonly CuentaContableDAO dao = new CuentaContableDAO("");

        public CuentaContableDAOTests(StandInServer server)
        {
            // Eight upper-case hex characters of a new Guid make each database name unique, so
            // tests never share a database.
            entidad = new BaseDatos
            {
                Servidor = "127.0.0.1," + server.Port,
                Login = "sa",
                Password = "sa",
                NombreBaseDatos = "PRUEBACUENTASDAO" + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpperInvariant()
            };
            baseDatos.CrearBaseDatos(entidad);
            string web = "/work/main/027_SuperADMINISTRADORWeb";
            // Walks up from the test assembly's folder to the first ancestor holding
            // 027_SuperADMINISTRADORWeb\Scripts; the fixed path above stays when none does.
            for (DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); dir != null; dir = dir.Parent)
            {
                if (Directory.Exists(Path.Combine(dir.FullName, "027_SuperADMINISTRADORWeb", "Scripts")))
                {
                    web = Path.Combine(dir.FullName, "027_SuperADMINISTRADORWeb");
                    break;
                }
            }
            baseDatos.CrearTablas(entidad, web);
            conexion = new SqlConnection(baseDatos.CrearConexionBaseDatos(entidad));
            conexion.Open();
            trans = conexion.BeginTransaction();
        }

        public void Dispose()
        {
            // Disposing the uncommitted transaction rolls it back, and the connection is closed
            // before EliminarBaseDatos drops the database.
            trans.Dispose();
            conexion.Dispose();
            baseDatos.EliminarBaseDatos(entidad);
        }

        private CuentaContableCombo Alta(int clave, string nombre, int nivel, string linea, int? padre)
        {
            // Every account belongs to company 1 and is a debtor; the returned combo's Id is what
            // the tests pass as the next child's IdPadre.
            return dao.AltaCuentaContableTree(new CuentaContableCombo
            {
                IdEmpresa = 1, Clave = clave, Nombre = nombre, NumeroNivel = nivel, LineaImpresion = linea, IdPadre = padre, EsDeudora = true
            }, trans);
        }

        [Fact]
        public void AgregaUnaSubcuentaBajoSuCuentaConLasClavesDeSusNiveles()
        {
            CuentaContableCombo bancos = Alta(102, "BANCOS", 1, "102", null);
            CuentaContableCombo nacionales = Alta(1, "BANCOS NACIONALES", 2, "102 01", bancos.Id);

            CuentaContableCombo leida = dao.ObtenerCuentaContableComboPorId(nacionales.Id, trans);
            Assert.Equal("BANCOS NACIONALES", leida.Nombre);
            Assert.Equal(bancos.Id, leida.IdPadre);
            // Level keys come from the tree: 102 from the parent, 1 from the child itself, and 0
            // for the unused third level.
            Assert.Equal(new[] { 102, 1, 0 }, new[] { leida.CuentaNivel1, leida.CuentaNivel2, leida.CuentaNivel3 });
            Assert.True(leida.EsDeudora);
            Assert.Equal(1, dao.ObtenerCuentaContableComboPorId(bancos.Id, trans).NumeroHijos);

            // The same level-2 key under the same parent is refused with a plain Exception whose
            // message is "Cuenta ya Existente".
            Exception repetida = Assert.Throws<Exception>(() => Alta(1, "OTRA", 2, "102 01", bancos.Id));
            Assert.Equal("Cuenta ya Existente", repetida.Message);
        }

        [Fact]
        public void EncuentraLaCuentaPorSuLineaDeImpresionAunqueLleveEspaciosAlFinal()
        {
            CuentaContableCombo bancos = Alta(1, "BANCOS", 1, "0001", null);
            CuentaContableCombo nacionales = Alta(2, "BANCOS NACIONALES", 2, "0001 0002", bancos.Id);

            // A trailing space in the searched line still matches "0001 0002"; an unknown line
            // gives null rather than an exception.
            Assert.Equal(nacionales.Id, dao.ObtenerCuentaContableComboPorLineaImpresion(1, "0001 0002 ", trans).Id);
            Assert.Null(dao.ObtenerCuentaContableComboPorLineaImpresion(1, "0001 0003", trans));
        }

        [Fact]
        public void EliminaLasSubcuentasDeTodaLaRamaYRehaceLosNiveles()
        {
            CuentaContableCombo bancos = Alta(102, "BANCOS", 1, "102", null);
            CuentaContableCombo nacionales = Alta(1, "BANCOS NACIONALES", 2, "102 01", bancos.Id);
            CuentaContableCombo cuenta = Alta(7, "CUENTA 7", 3, "102 01 07", nacionales.Id);
            CuentaContableCombo caja = Alta(101, "CAJA", 1, "101", null);
            // Zeroes all level keys through the same transaction, so only the repair can bring
            // them back.
            new SqlCommand("update tblCuentasContables set cuentaNivel1 = 0, cuentaNivel2 = 0, cuentaNivel3 = 0", conexion, trans).ExecuteNonQuery();

            dao.RepararCuentasContables(trans);
            CuentaContableCombo reparada = dao.ObtenerCuentaContableComboPorId(cuenta.Id, trans);
            // The repair rebuilds 102, 1, 7 for the level-3 account from its two ancestors' keys
            // and its own.
            Assert.Equal(new[] { 102, 1, 7 }, new[] { reparada.CuentaNivel1, reparada.CuentaNivel2, reparada.CuentaNivel3 });

            // With false the whole branch below BANCOS goes, both child and grandchild, but BANCOS
            // stays and has no children.
            dao.EliminarSubCuentas(bancos.Id, false, trans);
            Assert.Null(dao.ObtenerCuentaContableComboPorId(cuenta.Id, trans));
            Assert.Null(dao.ObtenerCuentaContableComboPorId(nacionales.Id, trans));
            Assert.Equal(0, dao.ObtenerCuentaContableComboPorId(bancos.Id, trans).NumeroHijos);

            // With true BANCOS itself is removed too, while CAJA, outside the branch, remains.
            dao.EliminarSubCuentas(bancos.Id, true, trans);
            Assert.Null(dao.ObtenerCuentaContableComboPorId(bancos.Id, trans));
            Assert.NotNull(dao.ObtenerCuentaContableComboPorId(caja.Id, trans));
        }
    }
}
