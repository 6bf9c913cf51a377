// Tests of the SQL Server stand-in (stubs/SqlServer) through plain System.Data.SqlClient, as the code uses it.
// They need a running PostgreSQL (see the README); they start the stand-in's exe when nothing listens on its port.
using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using System.Xml.Linq;
using System.Linq;
using Xunit;

namespace SuperADMINISTRADOR.Tests.SqlServer
{
    /// <summary>Starts stubs/SqlServer/bin/Debug/SqlServerStandIn.exe when it is not already listening.</summary>
    public sealed class StandInServer : IDisposable
    {
        /// <summary>
        /// Gate serializes the start check and the database creation across fixture instances in
        /// this process.
        /// </summary>
        static readonly object Gate = new object();
        /// <summary>
        /// This is static so the process handle outlives a single fixture; it is only set when this
        /// process started the server.
        /// </summary>
        static Process started;
        public int Port { get; }
        public const string Database = "PruebasStandIn";

        public StandInServer()
        {
            string exe = FindExe();
            // The port defaults to 14330 unless the exe's .config file has an add element with key
            // "Port".
            Port = 14330;
            var config = exe + ".config";
            if (File.Exists(config))
            {
                // This takes the first add element with key "Port" anywhere in the file; int.Parse
                // throws if its value is not a number.
                var port = XDocument.Load(config).Descendants("add").FirstOrDefault(e => (string)e.Attribute("key") == "Port");
                if (port != null) Port = int.Parse((string)port.Attribute("value"));
            }
            // Listening is checked inside the lock, so two fixtures created together cannot both
            // start a process.
            lock (Gate)
                if (!Listening())
                {
                    // One stand-in for the whole run: the test classes share it, so none stops it while another works.
                    var errors = new System.Text.StringBuilder();
                    // The exe runs under mono without the shell so that stderr can be redirected
                    // and read.
                    started = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\"")
                    {
                        UseShellExecute = false,
                        RedirectStandardError = true,
                        WorkingDirectory = Path.GetDirectoryName(exe),
                    });
                    // Error lines arrive on another thread, so appends and the read in the loop
                    // below both lock the builder.
                    started.ErrorDataReceived += (s, e) => { lock (errors) errors.AppendLine(e.Data); };
                    started.BeginErrorReadLine();
                    // The same handler runs on domain unload or process exit; it kills the server
                    // only if it is still running and waits up to five seconds for it to end.
                    EventHandler stop = (s, e) => { if (!started.HasExited) { started.Kill(); started.WaitForExit(5000); } };
                    AppDomain.CurrentDomain.DomainUnload += stop;
                    AppDomain.CurrentDomain.ProcessExit += stop;
                    // The loop polls up to 300 times at 100 ms, about 30 seconds. If the port
                    // never opens, the loop just ends and the Open below fails instead.
                    for (int i = 0; i < 300 && !Listening(); i++)
                    {
                        // If the process ends early, the captured stderr goes into the exception
                        // so the cause is visible.
                        if (started.HasExited) lock (errors) throw new InvalidOperationException("The SQL Server stand-in stopped: " + errors);
                        Thread.Sleep(100);
                    }
                }
            // The database is created through master, because the test database may not exist yet.
            lock (Gate)
                using (var c = Open("master"))
                    try
                    {
                        // The IF NOT EXISTS guard makes reruns harmless. If creation still throws,
                        // the filter swallows the error only when the count query finds the
                        // database now exists; otherwise the SqlException propagates.
                        new SqlCommand("IF NOT EXISTS (SELECT 1 FROM sys.databases WHERE name = '" + Database + "') CREATE DATABASE " + Database, c).ExecuteNonQuery();
                    }
                    catch (SqlException) when (new SqlCommand("SELECT COUNT(*) FROM sys.databases WHERE name = '" + Database + "'", c).ExecuteScalar().ToString() == "1")
                    {
                        // Another runner process (build/test.sh runs several) made it at the same moment.
                    }
        }

        static string FindExe()
        {
            // A non-empty SQLSERVER_STANDIN_EXE overrides the search.
            var env = Environment.GetEnvironmentVariable("SQLSERVER_STANDIN_EXE");
            if (!string.IsNullOrEmpty(env)) return env;
            // Each start folder and all of its ancestors are tried in turn, and the first path to
            // stubs/SqlServer/bin/Debug/SqlServerStandIn.exe that exists wins.
            foreach (var start in new[] { AppDomain.CurrentDomain.BaseDirectory, Environment.CurrentDirectory, "/work/main" })
                for (var dir = new DirectoryInfo(start); dir != null; dir = dir.Parent)
                {
                    var candidate = Path.Combine(dir.FullName, "stubs", "SqlServer", "bin", "Debug", "SqlServerStandIn.exe");
                    if (File.Exists(candidate)) return candidate;
                }
            throw new FileNotFoundException("stubs/SqlServer/bin/Debug/SqlServerStandIn.exe is not built");
        }

        bool Listening()
        {
            // A completed TCP connect counts as listening; any SocketException counts as not.
            try { using (var t = new TcpClient()) { t.Connect("127.0.0.1", Port); return true; } }
            catch (SocketException) { return false; }
        }

        public SqlConnection Open(string database = Database)
        {
            // Connections use SQL authentication as sa and default to the PruebasStandIn database.
            var c = new SqlConnection("Data Source=127.0.0.1," + Port + ";Initial Catalog=" + database + ";User ID=sa;Password=sa;");
            c.Open();
            return c;
        }

        /// <summary>
        /// Dispose does nothing; the started process is stopped by the unload and exit handlers, so
        /// other test classes sharing it are not cut off.
        /// </summary>
        public void Dispose() { }
    }

    /// <summary>
    /// xUnit builds one StandInServer for this class and passes it to the constructor of each test.
    /// </summary>
    public class SqlServerStandInTests : IClassFixture<StandInServer>
    {
        readonly StandInServer server;

        public SqlServerStandInTests(StandInServer server) { this.server = server; }

        /// <summary>
        /// Commands on a connection with an open local transaction must carry that transaction,
        /// hence the optional tx.
        /// </summary>
        static void Run(SqlConnection c, string sql, SqlTransaction tx = null)
        {
            using (var cmd = new SqlCommand(sql, c, tx)) cmd.ExecuteNonQuery();
        }

        [Fact]
        public void ParameterizedInsertAndSelectInsideSqlTransaction_CommitKeepsAndRollbackUndoes()
        {
            using (var c = server.Open())
            {
                // Dropping and recreating the table lets each run start empty.
                Run(c, "IF OBJECT_ID('tblPruebaTx') IS NOT NULL DROP TABLE tblPruebaTx");
                Run(c, "CREATE TABLE [dbo].[tblPruebaTx] ([id] [int] IDENTITY(1,1) NOT NULL, [clave] [varchar](20) NOT NULL, [importe] [decimal](18, 2) NULL, " +
                       "[fecha] [datetime] NULL, [activo] [bit] NOT NULL, CONSTRAINT [PK_tblPruebaTx] PRIMARY KEY CLUSTERED ([id] ASC)) ON [PRIMARY]");
                const string insert = "INSERT INTO tblPruebaTx (clave, importe, fecha, activo) VALUES (@clave, @importe, @fecha, @activo)";
                const string select = "SELECT id, importe, fecha, activo FROM tblPruebaTx WITH (NOLOCK) WHERE clave = @clave";

                var tx = c.BeginTransaction(IsolationLevel.ReadCommitted);
                var cmd = new SqlCommand(insert, c, tx);
                cmd.Parameters.AddWithValue("@clave", "uno");
                cmd.Parameters.AddWithValue("@importe", 12.34m);
                cmd.Parameters.AddWithValue("@fecha", new DateTime(2024, 1, 31, 10, 20, 30));
                cmd.Parameters.AddWithValue("@activo", true);
                // ExecuteNonQuery returns the affected row count, which is one for the single
                // insert.
                Assert.Equal(1, cmd.ExecuteNonQuery());
                var q = new SqlCommand(select, c, tx);
                q.Parameters.AddWithValue("@clave", "uno");
                using (var r = q.ExecuteReader())
                {
                    Assert.True(r.Read());
                    Assert.Equal(12.34m, (decimal)r["importe"]);
                    Assert.Equal(new DateTime(2024, 1, 31, 10, 20, 30), (DateTime)r["fecha"]);
                    Assert.True((bool)r["activo"]);
                }
                // After the rollback, the query is detached from the finished transaction;
                // ExecuteScalar returns null because no row matches.
                tx.Rollback();
                q.Transaction = null;
                Assert.Null(q.ExecuteScalar());

                // The same command and parameters insert the row again in a new transaction, which
                // is committed this time.
                tx = c.BeginTransaction();
                cmd.Transaction = tx;
                cmd.ExecuteNonQuery();
                tx.Commit();
            }
            // A separate connection proves the committed row is visible outside the connection
            // that wrote it.
            using (var other = server.Open())
            {
                var q = new SqlCommand("SELECT COUNT(*) FROM tblPruebaTx WHERE clave = @clave", other);
                q.Parameters.AddWithValue("@clave", "UNO");   // SQL Server's collation ignores case
                Assert.Equal(1, (int)q.ExecuteScalar());
            }
        }

        [Fact]
        public void BatchWithDeclareIfTempTableAndTopIsnullConvert_GivesSqlServerAnswersAndTypes()
        {
            using (var c = server.Open())
            {
                var dt = new DataTable();
                new SqlDataAdapter(@"
DECLARE @limite int, @total decimal(18,2)
SET @limite = 2
IF OBJECT_ID('tempdb..#mov') IS NOT NULL DROP TABLE #mov
CREATE TABLE #mov (folio int, nombre nvarchar(50), importe decimal(18,2), fecha datetime)
INSERT #mov (folio, nombre, importe, fecha) VALUES (1, N'Uno', 10.50, '20240131'), (2, NULL, NULL, '20240229'), (3, N'Tres', 3.25, '20240315')
SELECT @total = SUM(importe) FROM #mov
IF @total > 10
BEGIN
    UPDATE m SET m.nombre = 'Sin nombre' FROM #mov m WHERE m.nombre IS NULL
END
SELECT TOP (@limite) folio, ISNULL(nombre, '') AS nombre, ISNULL(importe, 0) AS importe,
       CONVERT(varchar, fecha, 112) AS dia, COUNT(*) OVER () AS filas, @total AS total
FROM #mov WITH (NOLOCK) ORDER BY folio DESC", c).Fill(dt);

                // TOP (@limite) with ORDER BY folio DESC keeps two rows: folio 3, then folio 2.
                Assert.Equal(2, dt.Rows.Count);
                Assert.Equal(typeof(int), dt.Columns["folio"].DataType);
                // CONVERT with style 112 yields varchar, so the column comes back as string.
                Assert.Equal(typeof(string), dt.Columns["dia"].DataType);
                Assert.Equal(typeof(decimal), dt.Columns["importe"].DataType);
                Assert.Equal(3, (int)dt.Rows[0]["folio"]);
                Assert.Equal("20240315", (string)dt.Rows[0]["dia"]);
                // SUM ignores NULL, so the total is 10.50 + 3.25 = 13.75, which is greater than
                // 10; the UPDATE therefore fills folio 2's NULL name.
                Assert.Equal("Sin nombre", (string)dt.Rows[1]["nombre"]);
                Assert.Equal(0m, (decimal)dt.Rows[1]["importe"]);
                // @total is repeated on every row; row 0 shows the 13.75 traced above.
                Assert.Equal(13.75m, (decimal)dt.Rows[0]["total"]);
            }
        }

        [Fact]
        public void NoLockReadOnAnotherConnection_SeesTheOpenTransactionsRow()
        {
            using (var c = server.Open())
            {
                Run(c, "IF OBJECT_ID('tblPruebaNoLock') IS NOT NULL DROP TABLE tblPruebaNoLock");
                Run(c, "CREATE TABLE tblPruebaNoLock (id int IDENTITY(1,1) PRIMARY KEY, folio varchar(10))");
                var tx = c.BeginTransaction();
                Run(c, "INSERT tblPruebaNoLock (folio) VALUES ('F1')", tx);
                using (var other = server.Open())
                {
                    // The NOLOCK read on the second connection sees the row the open transaction
                    // inserted.
                    Assert.Equal(1, (int)new SqlCommand("SELECT COUNT(*) FROM tblPruebaNoLock WITH(NOLOCK) WHERE folio = 'F1'", other).ExecuteScalar());
                    // The plain read on the same connection returns 0 instead of the uncommitted
                    // row.
                    Assert.Equal(0, (int)new SqlCommand("SELECT COUNT(*) FROM tblPruebaNoLock WHERE folio = 'F1'", other).ExecuteScalar());
                }
                // The rollback leaves the table empty for the next run.
                tx.Rollback();
            }
        }

        [Fact]
        public void SqlBulkCopyWithKeepIdentityInsideTransaction_LoadsRowsAndIdentityContinuesAfterThem()
        {
            using (var c = server.Open())
            {
                Run(c, "IF OBJECT_ID('tblPruebaCatalogo') IS NOT NULL DROP TABLE tblPruebaCatalogo");
                Run(c, "CREATE TABLE tblPruebaCatalogo (id int IDENTITY(1,1) PRIMARY KEY, Clave varchar(10), Importe decimal(18,2), Activo bit)");
                // The DataTable's column names match the target table's, including id, so the
                // mappings below can pair them by name.
                var tabla = new DataTable("tblPruebaCatalogo");
                tabla.Columns.Add("id", typeof(int));
                tabla.Columns.Add("Clave", typeof(string));
                tabla.Columns.Add("Importe", typeof(decimal));
                tabla.Columns.Add("Activo", typeof(bool));
                tabla.Rows.Add(10, "A", 1.5m, true);
                // The second row checks that null values load into the nullable columns.
                tabla.Rows.Add(20, null, null, null);
                var tx = c.BeginTransaction();
                // The delete runs in the same transaction as the copy, so both commit together.
                Run(c, "delete from [dbo].[tblPruebaCatalogo]", tx);
                // KeepIdentity writes the ids 10 and 20 from the DataTable instead of generated
                // values.
                using (var copia = new SqlBulkCopy(c, SqlBulkCopyOptions.KeepIdentity, tx))
                {
                    copia.DestinationTableName = "[dbo].[tblPruebaCatalogo]";
                    foreach (DataColumn columna in tabla.Columns) copia.ColumnMappings.Add(columna.ColumnName, columna.ColumnName);
                    copia.WriteToServer(tabla);
                }
                tx.Commit();
                Assert.Equal(1.5m, (decimal)new SqlCommand("SELECT Importe FROM tblPruebaCatalogo WHERE id = 10", c).ExecuteScalar());
                // The identity continues after the highest kept value: 20 + 1 = 21. SCOPE_IDENTITY
                // returns numeric, hence the decimal cast.
                Assert.Equal(21m, (decimal)new SqlCommand("INSERT tblPruebaCatalogo (Clave) VALUES ('B'); SELECT SCOPE_IDENTITY()", c).ExecuteScalar());
            }
        }

        [Fact]
        public void StoredProcedureCreatedThenExecutedWithParameters_ReturnsTheIdItSelects()
        {
            using (var c = server.Open())
            {
                Run(c, "IF OBJECT_ID('tblPruebaDetalle') IS NOT NULL DROP TABLE tblPruebaDetalle");
                Run(c, "CREATE TABLE tblPruebaDetalle (id bigint IDENTITY(1,1) PRIMARY KEY, concepto varchar(50), importe decimal(18,2))");
                Run(c, "IF OBJECT_ID('dbo.spPruebaInsertarDetalle') IS NOT NULL DROP PROCEDURE dbo.spPruebaInsertarDetalle");
                // The procedure defaults @importe to 0, raises an error of severity 16 for a
                // negative amount, and selects the new identity.
                Run(c, @"CREATE PROCEDURE [dbo].[spPruebaInsertarDetalle] @concepto varchar(50), @importe decimal(18,2) = 0
AS
BEGIN
    SET NOCOUNT ON
    IF @importe < 0 RAISERROR('Importe negativo', 16, 1)
    INSERT INTO tblPruebaDetalle (concepto, importe) VALUES (@concepto, @importe)
    SELECT SCOPE_IDENTITY() AS id
END");
                var tx = c.BeginTransaction();
                var cmd = new SqlCommand("exec dbo.spPruebaInsertarDetalle @p0, @p1", c, tx);
                cmd.Parameters.AddWithValue("@p0", "Renta");
                // The amount is passed as the string "12.50", which the call converts to
                // decimal(18,2).
                cmd.Parameters.AddWithValue("@p1", "12.50");
                // Convert.ToInt64 handles whatever numeric type SCOPE_IDENTITY comes back as.
                long id = Convert.ToInt64(cmd.ExecuteScalar());
                tx.Commit();
                Assert.Equal(12.50m, (decimal)new SqlCommand("SELECT importe FROM tblPruebaDetalle WHERE id = " + id, c).ExecuteScalar());
                // This call runs with no transaction, because the earlier one has already been
                // committed.
                var negativo = new SqlCommand("exec dbo.spPruebaInsertarDetalle @p0, @p1", c);
                negativo.Parameters.AddWithValue("@p0", "Error");
                negativo.Parameters.AddWithValue("@p1", -1);
                // RAISERROR's message reaches the client inside the SqlException.
                Assert.Contains("Importe negativo", Assert.Throws<SqlException>(() => negativo.ExecuteScalar()).Message);
            }
        }

        [Fact]
        public void TempTableOfAnHqlBulkDelete_LivesOnItsConnectionFromCreateToDrop()
        {
            using (var c = server.Open())
            {
                Run(c, "IF OBJECT_ID('tblPruebaCuentas') IS NOT NULL DROP TABLE tblPruebaCuentas");
                Run(c, "CREATE TABLE tblPruebaCuentas (idNivel int PRIMARY KEY, idEmpresa int)");
                Run(c, "INSERT tblPruebaCuentas (idNivel, idEmpresa) VALUES (1, 1), (2, 1), (3, 2)");
                // The statements of NHibernate's MsSql dialect for a joined-subclass HQL delete, in the request's transaction.
                var tx = c.BeginTransaction();
                // The temporary table is created on connection c inside the transaction and lives
                // only on that connection.
                Run(c, "create table #tblPruebaCuentas (idNivel INT not null) ", tx);
                var ids = new SqlCommand("insert into #tblPruebaCuentas SELECT c0_.idNivel as idNivel FROM tblPruebaCuentas c0_ WHERE c0_.idEmpresa=@p0", c, tx);
                ids.Parameters.AddWithValue("@p0", 1);
                // Two rows have idEmpresa 1, so two ids are copied.
                Assert.Equal(2, ids.ExecuteNonQuery());
                using (var other = server.Open())
                    Assert.Equal(DBNull.Value, new SqlCommand("SELECT OBJECT_ID('tempdb..#tblPruebaCuentas')", other).ExecuteScalar());
                Assert.Equal(2, new SqlCommand("DELETE FROM tblPruebaCuentas WHERE (idNivel) IN (select idNivel from #tblPruebaCuentas)", c, tx).ExecuteNonQuery());
                Run(c, "drop table #tblPruebaCuentas", tx);
                tx.Commit();
                // Only idNivel 3, the row of idEmpresa 2, is left.
                Assert.Equal(3, (int)new SqlCommand("SELECT idNivel FROM tblPruebaCuentas", c).ExecuteScalar());
            }
        }

        [Fact]
        public void UnsupportedStatement_RaisesSqlExceptionNamingIt()
        {
            using (var c = server.Open())
            {
                // MERGE is not supported, and the error message must name the statement.
                var ex = Assert.Throws<SqlException>(() => Run(c, "MERGE tblNada AS t USING tblOtra AS s ON t.id = s.id WHEN MATCHED THEN DELETE;"));
                Assert.Contains("MERGE", ex.Message);
                // The connection stays usable after the error.
                Assert.Equal(1, (int)new SqlCommand("SELECT 1", c).ExecuteScalar());
            }
        }
    }
}
