// Stands in for a Microsoft SQL Server session: one PostgreSQL connection per client connection, the current
// database (a PostgreSQL schema), transactions (@@TRANCOUNT, descriptors), and a small interpreter for T-SQL batches
// (DECLARE/SET/SELECT @v=/IF/WHILE/BEGIN..END/TRY..CATCH/PRINT/RAISERROR/EXEC sp_executesql) that runs each
// translated statement on PostgreSQL and sends the results back with SQL Server's types.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using Microsoft.SqlServer.TransactSql.ScriptDom;
using Npgsql;
using NpgsqlTypes;

namespace SqlServerStandIn
{
    public class Variable
    {
        public SqlKind Kind;
        public string PgType;
        public object Value = DBNull.Value;
    }

    public class Session : ITranslationContext, IDisposable
    {
        class BreakSignal : Exception { }
        class ContinueSignal : Exception { }
        class ReturnSignal : Exception { }

        readonly NpgsqlConnection pg;
        readonly string pgConnectionString;
        readonly string serverName;
        readonly string loginDatabase;
        public string Database { get; private set; }
        public TdsWriter Output;
        int tranCount;
        long descriptor;
        int rowCount;
        int lastError;
        bool noCount;
        int tryDepth;
        bool raised;
        bool fmtOnly;
        bool rpc;
        Exception caught;
        Dictionary<string, Variable> vars = new Dictionary<string, Variable>();

        // Sessions of one client process: a NOLOCK read may run inside another's open transaction (below).
        static readonly List<Session> All = new List<Session>();
        public readonly object SyncRoot = new object();
        readonly int clientPid;
        DateTime lastUse = DateTime.UtcNow;

        public Session(string pgConnectionString, string serverName, string database, int clientPid)
        {
            this.clientPid = clientPid;
            this.serverName = serverName;
            this.pgConnectionString = pgConnectionString;
            pg = new NpgsqlConnection(pgConnectionString);
            pg.Open();
            loginDatabase = database;
            if (!SchemaExists(database))
            {
                pg.Dispose();
                throw new SqlServerError(4060, "Cannot open database \"" + database + "\" requested by the login. The login failed.", 11);
            }
            SetSearchPath(database);
            Database = database;
            lock (All) All.Add(this);
        }

        public void Dispose()
        {
            lock (All) All.Remove(this);
            lock (SyncRoot)
                try { pg.Dispose(); } catch (Exception) { }
        }

        /// <summary>
        /// Under SQL Server a NOLOCK read sees rows that another connection's open transaction wrote. PostgreSQL has no
        /// dirty reads, so a NOLOCK SELECT of a session without a transaction runs on the connection of the open
        /// transaction (same client process, same database) that was used last, inside a savepoint.
        /// </summary>
        Session DirtyReadHost()
        {
            lock (All)
                return All.Where(s => s != this && s.clientPid == clientPid && s.tranCount > 0 && s.Database == Database)
                          .OrderByDescending(s => s.lastUse).FirstOrDefault();
        }

        public string CurrentDatabase { get { return Database; } }

        static string SchemaOf(string database) { return Translator.Ident(database); }

        bool SchemaExists(string database)
        {
            using (var cmd = new NpgsqlCommand("SELECT 1 FROM pg_namespace WHERE nspname = @n", pg))
            {
                cmd.Parameters.AddWithValue("n", database.ToLowerInvariant());
                return cmd.ExecuteScalar() != null;
            }
        }

        void SetSearchPath(string database)
        {
            Exec("SET search_path TO " + SchemaOf(database) + ", tsql, public");
            using (var cmd = new NpgsqlCommand("SELECT set_config('application_name', @n, false)", pg))
            {
                cmd.Parameters.AddWithValue("n", database.Length > 60 ? database.Substring(0, 60) : database);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>A statement of the batch's own work: inside a transaction a failure undoes it alone.</summary>
        void Do(string sql) { Guarded(() => { Exec(sql); return 0; }); }

        void Exec(string sql)
        {
            using (var cmd = new NpgsqlCommand(sql, pg)) cmd.ExecuteNonQuery();
        }

        public void UseDatabase(string name)
        {
            if (!SchemaExists(name)) throw new SqlServerError(911, "Database '" + name + "' does not exist. Make sure that the name is entered correctly.");
            SetSearchPath(name);
            string old = Database;
            Database = name;
            Output.EnvChangeString(1, name, old);
        }

        // ---------- connection reset, transactions ----------

        /// <summary>As sp_reset_connection: a pooled connection taken again loses its open transaction and its #temp tables.</summary>
        public void Reset(bool keepTransaction)
        {
            if (Trace) Console.Error.WriteLine("RESET[" + pg.ProcessID + "] tran=" + tranCount + " keep=" + keepTransaction);
            if (tranCount > 0 && !keepTransaction) { Exec("ROLLBACK"); tranCount = 0; }
            if (tranCount == 0) Exec("DISCARD TEMP");
            noCount = false;
            fmtOnly = false;
            Exec("RESET DateStyle");
            if (Database != loginDatabase) { SetSearchPath(loginDatabase); Database = loginDatabase; }
        }

        byte[] Descriptor() { return BitConverter.GetBytes(descriptor); }

        static string Isolation(byte level)
        {
            switch (level)
            {
                // Snapshot isolation runs as PostgreSQL REPEATABLE READ, which is itself snapshot
                // based. Read uncommitted falls to READ COMMITTED, so this path gives no dirty
                // reads, unlike SQL Server.
                case 3: case 5: return "REPEATABLE READ";
                case 4: return "SERIALIZABLE";
                default: return "READ COMMITTED";
            }
        }

        public void BeginTransactionFromClient(byte isolation)
        {
            if (Trace) Console.Error.WriteLine("BEGIN[" + pg.ProcessID + "]");
            if (tranCount == 0)
            {
                Exec("BEGIN ISOLATION LEVEL " + Isolation(isolation));
                descriptor++;
                Output.EnvChangeBytes(8, Descriptor(), new byte[0]);
            }
            tranCount++;
        }

        public void CommitFromClient()
        {
            if (tranCount == 0) return;
            Exec("COMMIT");
            tranCount = 0;
            Output.EnvChangeBytes(9, new byte[0], Descriptor());
        }

        public void RollbackFromClient(string savepoint)
        {
            if (tranCount == 0) return;
            if (!string.IsNullOrEmpty(savepoint)) { Exec("ROLLBACK TO SAVEPOINT " + Translator.Ident(savepoint)); return; }
            Exec("ROLLBACK");
            tranCount = 0;
            Output.EnvChangeBytes(10, new byte[0], Descriptor());
        }

        public void SaveFromClient(string name)
        {
            if (tranCount > 0) Exec("SAVEPOINT " + Translator.Ident(name));
        }

        // ---------- requests ----------

        public void ExecuteBatch(string sql)
        {
            rpc = false;
            vars = new Dictionary<string, Variable>();
            raised = false;
            tryDepth = 0;
            bool failed = RunText(sql) || raised;
            Output.Done(TdsWriter.DoneToken, (ushort)(failed ? 0x02 : 0), 0, 0);
        }

        public void ExecuteRpc(int procId, string procName, List<RpcParameter> pars)
        {
            rpc = true;
            raised = false;
            tryDepth = 0;
            bool failed;
            string name = (procName ?? "").ToLowerInvariant();
            if (procId == 10 || name == "sp_executesql" || name == "sys.sp_executesql")
            {
                vars = new Dictionary<string, Variable>();
                string stmt = pars.Count > 0 ? pars[0].Value as string : null;
                for (int i = 2; i < pars.Count; i++)
                    vars[pars[i].Name.ToLowerInvariant()] = new Variable { Kind = pars[i].Kind, PgType = PgTypeOf(pars[i].Kind), Value = pars[i].Value };
                failed = stmt == null || RunText(stmt);
            }
            else if (procName != null)
            {
                // CommandType.StoredProcedure: a procedure kept by CREATE PROCEDURE.
                try
                {
                    var objectName = new SchemaObjectName();
                    foreach (var part in procName.Split('.')) objectName.Identifiers.Add(new Identifier { Value = part.Trim('[', ']') });
                    var body = FindProcedure(objectName);
                    RunProcedure(body, pars.Select(x => new KeyValuePair<string, object>(string.IsNullOrEmpty(x.Name) ? null : x.Name.ToLowerInvariant(), x.Value)).ToList());
                    failed = false;
                }
                catch (Exception ex) when (ex is SqlServerError || ex is PostgresException)
                {
                    WriteError(ex);
                    failed = true;
                }
            }
            else
            {
                // SQL Server also runs other system procedures called by id or name over RPC, such
                // as sp_prepare and sp_execute. Here any id or missing name other than
                // sp_executesql gets error 2812.
                WriteError(new SqlServerError(2812, "The SQL Server stand-in runs no system procedure #" + procId + " but sp_executesql."));
                failed = true;
            }
            failed |= raised;
            // The return status is only ever 0 or -6. A procedure's RETURN n value does not reach
            // the client, and no OUTPUT parameter values are sent back. SQL Server sends both.
            Output.ReturnStatus(failed ? -6 : 0);
            Output.Done(TdsWriter.DoneProcToken, (ushort)(failed ? 0x02 : 0), 0, 0);
        }

        /// <summary>Parses and runs T-SQL text; returns true when it ended in an error (already written).</summary>
        static readonly bool Trace = Environment.GetEnvironmentVariable("SQLSTANDIN_TRACE") == "1";

        bool RunText(string sql)
        {
            if (Trace) Console.Error.WriteLine("T-SQL[" + pg.ProcessID + "]> " + sql);
            try
            {
                var script = Translator.Parse(sql);
                var tr = new Translator(script, this);
                bool first = true;
                foreach (var batch in script.Batches)
                {
                    // Variables live for one batch (up to GO); the parameters of sp_executesql for all of its text.
                    if (!first && !rpc) vars = new Dictionary<string, Variable>();
                    first = false;
                    RunList(tr, batch.Statements);
                }
                return false;
            }
            catch (ReturnSignal) { return false; }
            catch (BreakSignal) { return false; }
            catch (ContinueSignal) { return false; }
            catch (Exception ex)
            {
                WriteError(ex);
                return true;
            }
        }

        void WriteError(Exception ex)
        {
            var e = AsSqlError(ex);
            lastError = e.Number;
            Output.Error(e.Number, 1, (byte)e.Class, e.Message, serverName, "", 1);
            Output.Done(rpc ? TdsWriter.DoneInProcToken : TdsWriter.DoneToken, 0x02 | 0x01, 0, 0);
        }

        static SqlServerError AsSqlError(Exception ex)
        {
            var s = ex as SqlServerError;
            if (s != null) return s;
            var p = ex as PostgresException;
            if (p != null)
            {
                int number = 50000;
                switch (p.SqlState)
                {
                    case "23505": number = 2627; break;   // unique violation
                    case "23503": number = 547; break;    // foreign key
                    case "23502": number = 515; break;    // not null
                    case "42P01": number = 208; break;    // invalid object name
                    case "42703": number = 207; break;    // invalid column name
                    case "22012": number = 8134; break;   // divide by zero
                    case "40P01": number = 1205; break;   // deadlock
                    case "22P02": number = 245; break;    // conversion failed
                    case "22001": number = 8152; break;   // string or binary data would be truncated
                    case "42P07": number = 2714; break;   // object already exists
                    case "3F000": number = 2760; break;   // schema does not exist
                }
                return new SqlServerError(number, p.MessageText + (p.Detail != null ? " (" + p.Detail + ")" : "") + " [PostgreSQL " + p.SqlState + "]");
            }
            if (ex is NpgsqlException) return new SqlServerError(50000, ex.Message, 20);
            return new SqlServerError(50000, ex.GetType().Name + ": " + ex.Message);
        }

        // ---------- interpreter ----------

        void RunList(Translator tr, IList<TSqlStatement> list)
        {
            foreach (var st in list) Run(tr, st);
        }

        void Run(Translator tr, TSqlStatement st)
        {
            if (st is DeclareVariableStatement)
            {
                foreach (var d in ((DeclareVariableStatement)st).Declarations)
                {
                    var v = new Variable { Kind = Translator.KindOf(d.DataType), PgType = Translator.MapType(d.DataType) };
                    vars[d.VariableName.Value.ToLowerInvariant()] = v;
                    if (d.Value != null) v.Value = Eval(tr, d.Value, v.PgType);
                }
                return;
            }
            if (st is DeclareTableVariableStatement)
            {
                var b = ((DeclareTableVariableStatement)st).Body;
                // The table variable becomes a pg_temp table. It lives until it is dropped,
                // declared again, or the session's temp tables are discarded on reset, whereas a
                // SQL Server table variable ends with its batch.
                Do("DROP TABLE IF EXISTS pg_temp." + Translator.Ident(b.VariableName.Value));
                Do(tr.CreateTableVariable(b));
                return;
            }
            if (st is SetVariableStatement)
            {
                var s = (SetVariableStatement)st;
                // A SET with a cursor definition or a method call (a FunctionCallExists node) is
                // refused here, though SQL Server accepts both.
                if (s.CursorDefinition != null || s.FunctionCallExists || s.Expression == null) throw Unsupported(st);
                var v = Var(s.Variable.Name);
                object value = Eval(tr, s.Expression, v.PgType);
                v.Value = Combine(tr, v, s.AssignmentKind, value);
                return;
            }
            if (st is IfStatement)
            {
                var s = (IfStatement)st;
                if (Predicate(tr, s.Predicate)) Run(tr, s.ThenStatement);
                else if (s.ElseStatement != null) Run(tr, s.ElseStatement);
                return;
            }
            if (st is WhileStatement)
            {
                var s = (WhileStatement)st;
                int guard = 0;
                while (Predicate(tr, s.Predicate))
                {
                    // SQL Server puts no cap on WHILE iterations. Here the millionth-and-first
                    // pass stops the loop with error 40103, which goes to CATCH or ends the batch.
                    if (++guard > 1000000) throw new SqlServerError(40103, "WHILE loop ran more than 1,000,000 times (SQL Server stand-in).");
                    try { Run(tr, s.Statement); }
                    catch (BreakSignal) { break; }
                    catch (ContinueSignal) { }
                }
                return;
            }
            if (st is BeginEndBlockStatement) { RunList(tr, ((BeginEndBlockStatement)st).StatementList.Statements); return; }
            if (st is TryCatchStatement)
            {
                var s = (TryCatchStatement)st;
                tryDepth++;
                try { RunList(tr, s.TryStatements.Statements); }
                catch (Exception ex) when (ex is SqlServerError || ex is PostgresException)
                {
                    tryDepth--;
                    var saved = caught;
                    caught = ex;
                    lastError = AsSqlError(ex).Number;
                    try { RunList(tr, s.CatchStatements.Statements); }
                    finally { caught = saved; tryDepth++; }
                }
                finally { tryDepth--; }
                return;
            }
            if (st is BreakStatement) throw new BreakSignal();
            if (st is ContinueStatement) throw new ContinueSignal();
            // The RETURN's integer expression is never evaluated or kept. SQL Server hands it to
            // the caller, for example to EXEC @r = proc.
            if (st is ReturnStatement) throw new ReturnSignal();
            if (st is PrintStatement)
            {
                object v = Eval(tr, ((PrintStatement)st).Expression, "text");
                Output.Info(0, 1, 0, v as string ?? "", serverName, "", 1);
                return;
            }
            if (st is RaiseErrorStatement)
            {
                var s = (RaiseErrorStatement)st;
                string msg = Convert.ToString(Eval(tr, s.FirstParameter, "text"), CultureInfo.InvariantCulture);
                int severity = Convert.ToInt32(Eval(tr, s.SecondParameter, "integer"));
                foreach (var p in s.OptionalParameters)
                {
                    string arg = Convert.ToString(Eval(tr, p, "text"), CultureInfo.InvariantCulture);
                    // Each extra argument replaces the next %s, %d, %i or %u placeholder as plain
                    // text, ignoring any width or flags. A precision such as %.5s and types such
                    // as %x or %o are left in the message, unlike SQL Server, which formats them.
                    var m = Regex.Match(msg, "%[-+ 0#]*\\d*[sdiu]");
                    if (m.Success) msg = msg.Substring(0, m.Index) + arg + msg.Substring(m.Index + m.Length);
                }
                if (severity > 10)
                {
                    // Inside TRY it goes to CATCH; elsewhere the client gets the error and the batch goes on, as under SQL Server.
                    if (tryDepth > 0 || severity > 18) throw new SqlServerError(50000, msg, Math.Min(severity, 18));
                    lastError = 50000;
                    raised = true;
                    Output.Error(50000, 1, (byte)severity, msg, serverName, "", 1);
                    return;
                }
                Output.Info(50000, 1, (byte)severity, msg, serverName, "", 1);
                return;
            }
            if (st is ThrowStatement)
            {
                var s = (ThrowStatement)st;
                if (s.ErrorNumber == null)
                {
                    if (caught != null) throw caught;
                    throw new SqlServerError(10704, "To rethrow an error, a THROW statement must be used inside a CATCH block.");
                }
                // SQL Server rejects a THROW number below 50000; no range check is made here. The
                // state argument is ignored.
                int number = Convert.ToInt32(Eval(tr, s.ErrorNumber, "integer"));
                throw new SqlServerError(number, Convert.ToString(Eval(tr, s.Message, "text"), CultureInfo.InvariantCulture));
            }
            if (st is BeginTransactionStatement)
            {
                if (tranCount == 0)
                {
                    Exec("BEGIN");
                    descriptor++;
                    Output.EnvChangeBytes(8, Descriptor(), new byte[0]);
                }
                tranCount++;
                Done(0, false);
                return;
            }
            if (st is CommitTransactionStatement)
            {
                if (tranCount == 0) throw new SqlServerError(3902, "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.");
                if (--tranCount == 0)
                {
                    Exec("COMMIT");
                    Output.EnvChangeBytes(9, new byte[0], Descriptor());
                }
                Done(0, false);
                return;
            }
            if (st is RollbackTransactionStatement)
            {
                var s = (RollbackTransactionStatement)st;
                if (tranCount == 0) throw new SqlServerError(3903, "The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.");
                if (s.Name != null && s.Name.Identifier != null && savepoints.Contains(s.Name.Identifier.Value.ToLowerInvariant()))
                    Exec("ROLLBACK TO SAVEPOINT " + Translator.Ident(s.Name.Identifier.Value));
                else
                {
                    Exec("ROLLBACK");
                    tranCount = 0;
                    savepoints.Clear();
                    Output.EnvChangeBytes(10, new byte[0], Descriptor());
                }
                Done(0, false);
                return;
            }
            if (st is SaveTransactionStatement)
            {
                var s = (SaveTransactionStatement)st;
                string n = s.Name.Identifier != null ? s.Name.Identifier.Value : Convert.ToString(Eval(tr, s.Name.ValueExpression, "text"));
                if (tranCount == 0) throw new SqlServerError(628, "Cannot issue SAVE TRANSACTION when there is no active transaction.");
                Exec("SAVEPOINT " + Translator.Ident(n));
                savepoints.Add(n.ToLowerInvariant());
                return;
            }
            if (st is UseStatement) { UseDatabase(((UseStatement)st).DatabaseName.Value); return; }
            if (st is PredicateSetStatement)
            {
                var s = (PredicateSetStatement)st;
                if ((s.Options & SetOptions.NoCount) != 0) noCount = s.IsOn;
                if ((s.Options & SetOptions.FmtOnly) != 0) fmtOnly = s.IsOn;
                return;
            }
            if (st is SetCommandStatement)
            {
                foreach (var g in ((SetCommandStatement)st).Commands.OfType<GeneralSetCommand>())
                    if (g.CommandType == GeneralSetCommandType.DateFormat)
                    {
                        // Only DMY, MDY and YMD change the date order. SQL Server also accepts
                        // YDM, MYD and DYM, which are ignored here without an error.
                        string order = (g.Parameter is Literal ? ((Literal)g.Parameter).Value : Convert.ToString(Eval(tr, g.Parameter, "text"))).ToUpperInvariant();
                        if (order == "DMY" || order == "MDY" || order == "YMD") Exec("SET DateStyle = 'ISO, " + order + "'");
                    }
                return;
            }
            // SET IDENTITY_INSERT is a SetOnOffStatement too: it is taken first.
            if (st is SetIdentityInsertStatement)
            {
                var s = (SetIdentityInsertStatement)st;
                // SET IDENTITY_INSERT ON has no effect, so SQL Server's check that it is ON before
                // an explicit identity value is not made. OFF only moves the identity sequence
                // past the table's highest value.
                if (!s.IsOn) SyncIdentity(tr, s.Table);
                return;
            }
            // These SET options, including SET TRANSACTION ISOLATION LEVEL, are accepted and
            // ignored. Later transactions begun in T-SQL still run at PostgreSQL's default level,
            // unlike SQL Server.
            if (st is SetOnOffStatement || st is SetTransactionIsolationLevelStatement
                || st is SetRowCountStatement && ((SetRowCountStatement)st).NumberRows is IntegerLiteral && ((IntegerLiteral)((SetRowCountStatement)st).NumberRows).Value == "0")
                return;
            if (st is AlterTableConstraintModificationStatement) return;
            if (st is AlterDatabaseSetStatement) { Done(0, false); return; }   // COMPATIBILITY_LEVEL, recovery, user access: nothing to do on PostgreSQL   // CHECK / NOCHECK CONSTRAINT: PostgreSQL keeps constraints on
            if (st is ExecuteStatement) { Execute(tr, (ExecuteStatement)st); return; }
            if (st is CreateDatabaseStatement)
            {
                string name = ((CreateDatabaseStatement)st).DatabaseName.Value;
                if (SchemaExists(name)) throw new SqlServerError(1801, "Database '" + name + "' already exists. Choose a different database name.");
                Do("CREATE SCHEMA " + SchemaOf(name));
                Do("COMMENT ON SCHEMA " + SchemaOf(name) + " IS '" + name.Replace("'", "''") + "'");
                Done(0, false);
                return;
            }
            if (st is DropDatabaseStatement)
            {
                foreach (var d in ((DropDatabaseStatement)st).Databases)
                {
                    if (!SchemaExists(d.Value)) { if (((DropDatabaseStatement)st).IsIfExists) continue; throw new SqlServerError(3701, "Cannot drop the database '" + d.Value + "', because it does not exist."); }
                    // SQL Server refuses to drop a database that is in use, including the
                    // session's own current one. Here the schema is dropped with CASCADE
                    // regardless.
                    Do("DROP SCHEMA " + SchemaOf(d.Value) + " CASCADE");
                }
                Done(0, false);
                return;
            }
            if (st is AlterDatabaseModifyNameStatement)
            {
                var s = (AlterDatabaseModifyNameStatement)st;
                if (!SchemaExists(s.DatabaseName.Value)) throw new SqlServerError(911, "Database '" + s.DatabaseName.Value + "' does not exist.");
                Do("ALTER SCHEMA " + SchemaOf(s.DatabaseName.Value) + " RENAME TO " + SchemaOf(s.NewDatabaseName.Value));
                Do("COMMENT ON SCHEMA " + SchemaOf(s.NewDatabaseName.Value) + " IS '" + s.NewDatabaseName.Value.Replace("'", "''") + "'");
                Output.Info(5021, 1, 0, "The database name '" + s.NewDatabaseName.Value + "' has been set.", serverName, "", 1);
                Done(0, false);
                return;
            }
            if (st is DeclareCursorStatement)
            {
                var s = (DeclareCursorStatement)st;
                cursors[s.Name.Value.ToLowerInvariant()] = new Cursor { Query = s.CursorDefinition.Select, Translator = tr };
                return;
            }
            if (st is OpenCursorStatement)
            {
                var c = CursorOf((CursorStatement)st);
                var ps = c.Translator.Statement(c.Query);
                // All rows are read when the cursor opens, so every cursor acts as a STATIC one
                // whatever its declaration says. Changes made to the table afterward are not seen,
                // unlike SQL Server's dynamic and keyset cursors.
                c.Rows = Guarded(() =>
                {
                    var list = new List<object[]>();
                    using (var cmd = Command(ps.Sql, ps))
                    using (var r = cmd.ExecuteReader())
                        while (r.Read())
                        {
                            var row = new object[r.FieldCount];
                            r.GetValues(row);
                            list.Add(row);
                        }
                    return list;
                });
                c.Position = -1;
                return;
            }
            if (st is FetchCursorStatement)
            {
                var s = (FetchCursorStatement)st;
                var c = CursorOf(s);
                if (c.Rows == null) throw new SqlServerError(16917, "Cursor is not open.");
                // Only FETCH NEXT is run. PRIOR, FIRST, LAST, ABSOLUTE and RELATIVE, which SQL
                // Server allows on scroll cursors, give error 40104.
                if (s.FetchType != null && s.FetchType.Orientation != FetchOrientation.Next && s.FetchType.Orientation != FetchOrientation.None) throw Unsupported(st);
                c.Position++;
                if (c.Position >= c.Rows.Count) { fetchStatus = -1; return; }
                fetchStatus = 0;
                var row = c.Rows[c.Position];
                for (int i = 0; i < s.IntoVariables.Count && i < row.Length; i++)
                {
                    var v = Var(s.IntoVariables[i].Name);
                    v.Value = row[i];
                    if (!(v.Value is DBNull) && ClrType(v.Kind) != typeof(object)) v.Value = Convert.ChangeType(v.Value, ClrType(v.Kind), CultureInfo.InvariantCulture);
                }
                return;
            }
            if (st is CloseCursorStatement) { CursorOf((CursorStatement)st).Rows = null; return; }
            if (st is DeallocateCursorStatement) { cursors.Remove(((CursorStatement)st).Cursor.Name.Value.ToLowerInvariant()); return; }
            if (st is AlterIndexStatement && ((AlterIndexStatement)st).AlterIndexType == AlterIndexType.Rebuild)
            {
                // ALTER INDEX ... ON t REBUILD: PostgreSQL rebuilds the table's indexes with REINDEX.
                Do("REINDEX TABLE " + Translator.Ident(((AlterIndexStatement)st).OnName.BaseIdentifier.Value));
                Done(0, false);
                return;
            }
            if (st is BackupDatabaseStatement) { Backup(tr, (BackupDatabaseStatement)st); return; }
            if (st is RestoreStatement) { Restore(tr, (RestoreStatement)st); return; }
            if (st is InsertBulkStatement)
            {
                // SqlBulkCopy: remember the target; the rows follow in a bulk-load message (BulkLoad).
                var b = (InsertBulkStatement)st;
                pendingBulk = new BulkTarget
                {
                    Table = tr.Expression(b.To).Sql,
                    Columns = b.ColumnDefinitions.Select(c => Translator.Ident(c.Column.ColumnIdentifier.Value)).ToList(),
                };
                Done(0, false);
                return;
            }
            if (st is ProcedureStatementBodyBase && !(st is CreateTriggerStatement))
            {
                // CREATE/ALTER PROCEDURE or FUNCTION: kept as written; EXEC runs a procedure's body here.
                var body = (ProcedureStatementBodyBase)st;
                var name = body is FunctionStatementBody ? ((FunctionStatementBody)body).Name : ((ProcedureStatementBody)body).ProcedureReference.Name;
                string kind = body is FunctionStatementBody ? "FN" : "P";
                string text = string.Concat(Enumerable.Range(st.FirstTokenIndex, st.LastTokenIndex - st.FirstTokenIndex + 1).Select(i => st.ScriptTokenStream[i].Text));
                bool create = st is CreateProcedureStatement || st is CreateFunctionStatement;
                using (var cmd = new NpgsqlCommand(create
                    ? "INSERT INTO tsql.procedures (db, name, kind, definition) VALUES (@db, @n, @k, @d)"
                    : "INSERT INTO tsql.procedures (db, name, kind, definition) VALUES (@db, @n, @k, @d) ON CONFLICT (db, name) DO UPDATE SET definition = excluded.definition", pg))
                {
                    cmd.Parameters.AddWithValue("db", ProcedureDb(name));
                    cmd.Parameters.AddWithValue("n", name.BaseIdentifier.Value.ToLowerInvariant());
                    cmd.Parameters.AddWithValue("k", kind);
                    cmd.Parameters.AddWithValue("d", text);
                    try { Guarded(() => cmd.ExecuteNonQuery()); }
                    catch (PostgresException e) when (e.SqlState == "23505")
                    {
                        throw new SqlServerError(2714, "There is already an object named '" + name.BaseIdentifier.Value + "' in the database.");
                    }
                }
                Done(0, false);
                return;
            }
            if (st is DropProcedureStatement || st is DropFunctionStatement)
            {
                var d = (DropObjectsStatement)st;
                foreach (var o in d.Objects)
                    using (var cmd = new NpgsqlCommand("DELETE FROM tsql.procedures WHERE db = @db AND name = @n", pg))
                    {
                        cmd.Parameters.AddWithValue("db", ProcedureDb(o));
                        cmd.Parameters.AddWithValue("n", o.BaseIdentifier.Value.ToLowerInvariant());
                        if (cmd.ExecuteNonQuery() == 0 && !d.IsIfExists)
                            throw new SqlServerError(3701, "Cannot drop the " + (st is DropFunctionStatement ? "function" : "procedure") + " '" + o.BaseIdentifier.Value + "', because it does not exist or you do not have permission.");
                    }
                Done(0, false);
                return;
            }
            // SQL Server runs triggers, MERGE, GOTO, WAITFOR and BULK INSERT. Here each gives
            // error 40104, which goes to CATCH or ends the batch.
            if (st is CreateTriggerStatement || st is MergeStatement
                || st is GoToStatement || st is WaitForStatement || st is BulkInsertStatement)
                throw Unsupported(st);
            var sel = st as SelectStatement;
            if (sel != null)
            {
                var q = sel.QueryExpression as QuerySpecification;
                if (q != null && q.SelectElements.Any(e => e is SelectSetVariable))
                {
                    AssignSelect(tr, q);
                    return;
                }
            }
            RunStatement(tr.Statement(st));
        }

        readonly HashSet<string> savepoints = new HashSet<string>();

        class BulkTarget
        {
            public string Table;
            public List<string> Columns;
        }

        BulkTarget pendingBulk;

        /// <summary>The rows of a SqlBulkCopy (a bulk-load message: COLMETADATA, ROWs, DONE) into the table of INSERT BULK.</summary>
        public void BulkLoad(byte[] msg)
        {
            rpc = false;
            var target = pendingBulk;
            pendingBulk = null;
            int count = 0;
            try
            {
                if (target == null) throw new SqlServerError(4804, "A bulk load arrived without INSERT BULK (SQL Server stand-in).");
                if (Trace) Console.Error.WriteLine("BULK> " + BitConverter.ToString(msg, 0, Math.Min(400, msg.Length)));
                var r = new TdsReader(msg, 0);
                if (r.Byte() != 0x81) throw new SqlServerError(4804, "The bulk load does not start with COLMETADATA.");
                int n = r.UShort();
                var types = new List<TypeInfo>();
                var names = new List<string>();
                for (int i = 0; i < n; i++)
                {
                    r.Int(); r.UShort();
                    var t = r.TypeInfo("bulk column " + i);
                    if (t.Type == 0x63 || t.Type == 0x23 || t.Type == 0x22) { int parts = r.Byte(); for (int k = 0; k < parts; k++) r.UnicodeString(r.UShort()); }
                    types.Add(t);
                    names.Add(Translator.Ident(r.UnicodeString(r.Byte())));
                }
                string sql = "INSERT INTO " + target.Table + " (" + string.Join(", ", names) + ") VALUES (" +
                    string.Join(", ", Enumerable.Range(0, n).Select(i => "@b" + i)) + ")";
                Guarded(() =>
                {
                    while (!r.End)
                    {
                        byte token = r.Byte();
                        if (token != 0xD1) break;
                        using (var cmd = new NpgsqlCommand(sql, pg))
                        {
                            for (int i = 0; i < n; i++)
                            {
                                object v = r.Value(types[i]);
                                cmd.Parameters.Add(Param("b" + i, new Variable { Kind = types[i].Kind, Value = v }));
                            }
                            cmd.ExecuteNonQuery();
                        }
                        count++;
                    }
                    return 0;
                });
                // Rows given with their identity values (KEEP_IDENTITY) move the identity on past them.
                using (var cmd = new NpgsqlCommand("SELECT a.attname::text FROM pg_attribute a WHERE a.attrelid = to_regclass(@t) AND a.attidentity <> ''", pg))
                {
                    cmd.Parameters.AddWithValue("t", target.Table);
                    var col = cmd.ExecuteScalar() as string;
                    if (col != null && names.Contains(Translator.Ident(col)))
                        Do("SELECT setval(pg_get_serial_sequence('" + target.Table.Replace("'", "''") + "', '" + col.Replace("'", "''") + "'), coalesce(max(" + Translator.Ident(col) + "), 0) + 1, false) FROM " + target.Table);
                }
                Output.Done(TdsWriter.DoneToken, 0x10, 0xC3, count);
            }
            catch (Exception ex)
            {
                var e = AsSqlError(ex);
                Output.Error(e.Number, 1, (byte)e.Class, e.Message, serverName, "", 1);
                Output.Done(TdsWriter.DoneToken, 0x02, 0, 0);
            }
        }

        class Cursor
        {
            public SelectStatement Query;
            public Translator Translator;
            public List<object[]> Rows;
            public int Position;
        }

        readonly Dictionary<string, Cursor> cursors = new Dictionary<string, Cursor>();
        int fetchStatus = -1;

        Cursor CursorOf(CursorStatement st)
        {
            Cursor c;
            string name = st.Cursor.Name.Value;
            if (!cursors.TryGetValue(name.ToLowerInvariant(), out c))
                throw new SqlServerError(16916, "A cursor with the name '" + name + "' does not exist.");
            return c;
        }

        static Type ClrType(SqlKind k)
        {
            switch (k)
            {
                case SqlKind.Int: return typeof(int);
                case SqlKind.BigInt: return typeof(long);
                case SqlKind.SmallInt: case SqlKind.TinyInt: return typeof(short);
                case SqlKind.Bit: return typeof(bool);
                case SqlKind.Decimal: return typeof(decimal);
                case SqlKind.Float: return typeof(double);
                case SqlKind.Real: return typeof(float);
                case SqlKind.DateTime: case SqlKind.Date: return typeof(DateTime);
            }
            return typeof(object);
        }

        static SqlServerError Unsupported(TSqlStatement st)
        {
            string text = string.Concat(Enumerable.Range(st.FirstTokenIndex, Math.Min(30, st.LastTokenIndex - st.FirstTokenIndex + 1)).Select(i => st.ScriptTokenStream[i].Text));
            return new SqlServerError(40104, "The SQL Server stand-in cannot run " + st.GetType().Name + ": " + text.Trim());
        }

        Variable Var(string name)
        {
            Variable v;
            if (!vars.TryGetValue(name.ToLowerInvariant(), out v))
                throw new SqlServerError(137, "Must declare the scalar variable \"" + name + "\".", 15);
            return v;
        }

        object Combine(Translator tr, Variable v, AssignmentKind kind, object value)
        {
            if (kind == AssignmentKind.Equals) return value;
            string op;
            switch (kind)
            {
                // Only +=, -=, *= and /= are handled. SQL Server's %=, &=, |= and ^= reach the
                // default case and give error 40105.
                case AssignmentKind.AddEquals: op = v.Kind == SqlKind.NVarChar ? "||" : "+"; break;
                case AssignmentKind.SubtractEquals: op = "-"; break;
                case AssignmentKind.MultiplyEquals: op = "*"; break;
                case AssignmentKind.DivideEquals: op = "/"; break;
                default: throw new SqlServerError(40105, "The SQL Server stand-in cannot run the compound assignment " + kind + ".");
            }
            using (var cmd = new NpgsqlCommand("SELECT CAST(@a " + op + " @b AS " + v.PgType + ")", pg))
            {
                cmd.Parameters.Add(Param("a", v));
                cmd.Parameters.Add(Param("b", new Variable { Kind = v.Kind, Value = value }));
                return cmd.ExecuteScalar();
            }
        }

        object Eval(Translator tr, TSqlFragment expr, string pgType)
        {
            var ps = tr.Expression(expr);
            using (var cmd = Command("SELECT CAST((" + ps.Sql + ") AS " + pgType + ")", ps))
                return Guarded(() => cmd.ExecuteScalar()) ?? DBNull.Value;
        }

        bool Predicate(Translator tr, BooleanExpression pred)
        {
            var ps = tr.Expression(pred);
            using (var cmd = Command("SELECT CASE WHEN " + ps.Sql + " THEN 1 ELSE 0 END", ps))
                return Convert.ToInt32(Guarded(() => cmd.ExecuteScalar())) == 1;
        }

        void AssignSelect(Translator tr, QuerySpecification q)
        {
            var ps = tr.AssignmentSelect(q, sv => "CAST({0} AS " + Var(sv.Variable.Name).PgType + ")");
            var targets = q.SelectElements.Cast<SelectSetVariable>().ToList();
            var rows = Guarded(() =>
            {
                var list = new List<object[]>();
                using (var cmd = Command(ps.Sql, ps))
                using (var r = cmd.ExecuteReader())
                    while (r.Read())
                    {
                        var row = new object[targets.Count];
                        for (int i = 0; i < row.Length; i++) row[i] = r.IsDBNull(i) ? DBNull.Value : r.GetValue(i);
                        list.Add(row);
                    }
                return list;
            });
            foreach (var row in rows)
                for (int i = 0; i < targets.Count; i++)
                {
                    var v = Var(targets[i].Variable.Name);
                    v.Value = Combine(tr, v, targets[i].AssignmentKind, row[i]);
                }
            rowCount = rows.Count;
        }

        NpgsqlCommand Command(string sql, PgStatement ps)
        {
            var cmd = new NpgsqlCommand(sql, pg);
            foreach (var n in ps.Variables)
                cmd.Parameters.Add(Param(n.TrimStart('@'), Var(n)));
            return cmd;
        }

        static NpgsqlParameter Param(string name, Variable v)
        {
            var p = new NpgsqlParameter(name, NpgsqlDbTypeOf(v.Kind));
            object value = v.Value ?? DBNull.Value;
            if (value is byte && v.Kind != SqlKind.NVarChar) value = (short)(byte)value;
            if (v.Kind == SqlKind.NVarChar && !(value is string) && !(value is DBNull)) value = TdsWriter.ValueText(value);
            if (v.Kind == SqlKind.Date && value is DateTime) value = ((DateTime)value).Date;
            p.Value = value;
            return p;
        }

        static NpgsqlDbType NpgsqlDbTypeOf(SqlKind k)
        {
            switch (k)
            {
                case SqlKind.Int: return NpgsqlDbType.Integer;
                case SqlKind.BigInt: return NpgsqlDbType.Bigint;
                case SqlKind.SmallInt: case SqlKind.TinyInt: return NpgsqlDbType.Smallint;
                case SqlKind.Bit: return NpgsqlDbType.Boolean;
                case SqlKind.Decimal: return NpgsqlDbType.Numeric;
                case SqlKind.Float: return NpgsqlDbType.Double;
                case SqlKind.Real: return NpgsqlDbType.Real;
                case SqlKind.DateTime: return NpgsqlDbType.Timestamp;
                case SqlKind.Date: return NpgsqlDbType.Date;
                case SqlKind.Time: return NpgsqlDbType.Time;
                case SqlKind.Guid: return NpgsqlDbType.Uuid;
                case SqlKind.VarBinary: return NpgsqlDbType.Bytea;
            }
            return NpgsqlDbType.Unknown;
        }

        static string PgTypeOf(SqlKind k)
        {
            switch (k)
            {
                case SqlKind.Int: return "integer";
                case SqlKind.BigInt: return "bigint";
                case SqlKind.SmallInt: case SqlKind.TinyInt: return "smallint";
                case SqlKind.Bit: return "boolean";
                case SqlKind.Decimal: return "numeric";
                case SqlKind.Float: return "double precision";
                case SqlKind.Real: return "real";
                case SqlKind.DateTime: return "timestamp(3)";
                case SqlKind.Date: return "date";
                case SqlKind.Time: return "time";
                case SqlKind.Guid: return "uuid";
                case SqlKind.VarBinary: return "bytea";
            }
            return "text";
        }

        /// <summary>Runs one PostgreSQL statement; inside a transaction a failed statement is undone alone, as SQL Server does.</summary>
        T Guarded<T>(Func<T> work)
        {
            if (tranCount == 0) return work();
            Exec("SAVEPOINT tsql_stmt");
            try
            {
                T r = work();
                Exec("RELEASE SAVEPOINT tsql_stmt");
                return r;
            }
            catch (PostgresException)
            {
                Exec("ROLLBACK TO SAVEPOINT tsql_stmt");
                Exec("RELEASE SAVEPOINT tsql_stmt");
                throw;
            }
        }

        void Done(int rows, bool count, bool select = false)
        {
            ushort status = 0x01;
            if (count && !noCount) status |= 0x10;
            // SqlClient counts RecordsAffected only from DONEs whose command is not a SELECT (0xC1).
            Output.Done(rpc ? TdsWriter.DoneInProcToken : TdsWriter.DoneToken, status, (ushort)(select ? 0xC1 : 0xC3), rows);
        }

        void RunStatement(PgStatement ps)
        {
            lastUse = DateTime.UtcNow;
            if (ps.IsQuery && ps.NoLock && !ps.UsesTemp && tranCount == 0)
            {
                var host = DirtyReadHost();
                if (host != null && Monitor.TryEnter(host.SyncRoot, 2000))
                {
                    try
                    {
                        if (host.tranCount > 0 && host.Database == Database)
                        {
                            host.Exec("SAVEPOINT tsql_dirty");
                            try { Query(ps, host.pg); }
                            finally { host.Exec("ROLLBACK TO SAVEPOINT tsql_dirty"); host.Exec("RELEASE SAVEPOINT tsql_dirty"); }
                            return;
                        }
                    }
                    finally { Monitor.Exit(host.SyncRoot); }
                }
            }
            if (Trace) Console.Error.WriteLine("  PG> " + ps.Sql);
            Guarded(() => { Query(ps, pg); return 0; });
        }

        void Query(PgStatement ps, NpgsqlConnection conn)
        {
            string sql = ps.Sql;
            // Only queries are wrapped under FMTONLY. Other statements still run and change data,
            // whereas SQL Server under SET FMTONLY ON returns metadata and modifies nothing.
            if (fmtOnly && ps.IsQuery) sql = "SELECT * FROM (" + sql.TrimEnd(';', ' ') + ") AS __fmtonly LIMIT 0";
            List<ColumnInfo> cols = null;
            List<object[]> rows = null;
            System.Collections.ObjectModel.ReadOnlyCollection<Npgsql.Schema.NpgsqlDbColumn> schema = null;
            int affected;
            using (var cmd = Command(sql, ps))
            {
                cmd.Connection = conn;
                using (var r = cmd.ExecuteReader())
                {
                    if (r.FieldCount > 0)
                    {
                        cols = Columns(r, ps.OutputNames);
                        if (ps.OutputNames == null) schema = r.GetColumnSchema();
                        rows = new List<object[]>();
                        while (r.Read())
                        {
                            var row = new object[r.FieldCount];
                            for (int i = 0; i < row.Length; i++) row[i] = ReadValue(r, i, cols[i]);
                            rows.Add(row);
                        }
                    }
                    r.Close();
                    affected = r.RecordsAffected;
                }
            }
            // One round trip for all of them (a table's comments, one a column).
            if (ps.After.Count > 0) using (var cmd = new NpgsqlCommand(string.Join(";\n", ps.After), conn)) cmd.ExecuteNonQuery();
            if (ps.After.Count > 0 || Regex.IsMatch(ps.Sql, @"^\s*(ALTER|DROP|CREATE|COMMENT)\b", RegexOptions.IgnoreCase))
                lock (NameCache) NameCache.Clear();
            if (cols != null)
            {
                if (schema != null) WrittenNames(conn, cols, schema);
                FixSizes(cols, rows);
                Output.ColMetadata(cols);
                foreach (var row in rows) Output.Row(cols, row);
                rowCount = rows.Count;
                Done(rows.Count, true, true);
            }
            else
            {
                rowCount = Math.Max(0, affected);
                Done(rowCount, affected >= 0);
            }
        }

        // Names of table columns as the CREATE TABLE wrote them (kept as comments) and identity flags, by table oid.
        static readonly Dictionary<uint, Dictionary<int, Tuple<string, bool>>> NameCache = new Dictionary<uint, Dictionary<int, Tuple<string, bool>>>();

        static void WrittenNames(NpgsqlConnection conn, List<ColumnInfo> cols, IList<Npgsql.Schema.NpgsqlDbColumn> schema)
        {
            for (int i = 0; i < cols.Count && i < schema.Count; i++)
            {
                var s = schema[i];
                if (s.TableOID == 0 || !s.ColumnAttributeNumber.HasValue) continue;
                Dictionary<int, Tuple<string, bool>> table;
                lock (NameCache) NameCache.TryGetValue(s.TableOID, out table);
                if (table == null)
                {
                    table = new Dictionary<int, Tuple<string, bool>>();
                    using (var cmd = new NpgsqlCommand("SELECT attnum::int, attname::text, col_description(attrelid, attnum), attidentity <> '' FROM pg_attribute WHERE attrelid = @oid AND attnum > 0", conn))
                    {
                        cmd.Parameters.Add(new NpgsqlParameter("oid", NpgsqlDbType.Oid) { Value = s.TableOID });
                        using (var r = cmd.ExecuteReader())
                            while (r.Read()) table[r.GetInt32(0)] = Tuple.Create(r.IsDBNull(2) ? r.GetString(1) : r.GetString(2).Split('\t')[0], r.GetBoolean(3));
                    }
                    lock (NameCache) NameCache[s.TableOID] = table;
                }
                Tuple<string, bool> info;
                if (table.TryGetValue(s.ColumnAttributeNumber.Value, out info))
                {
                    if (string.Equals(cols[i].Name, info.Item1, StringComparison.OrdinalIgnoreCase)) cols[i].Name = info.Item1;
                    cols[i].Identity = info.Item2;
                }
            }
        }

        static object ReadValue(NpgsqlDataReader r, int i, ColumnInfo c)
        {
            if (r.IsDBNull(i)) return DBNull.Value;
            if (c.Kind == SqlKind.NVarChar)
            {
                var t = r.GetFieldType(i);
                if (t == typeof(string)) return r.GetString(i);
                try { return TdsWriter.ValueText(r.GetValue(i)); }
                catch (Exception) { return r.GetProviderSpecificValue(i).ToString(); }
            }
            if (c.Kind == SqlKind.Time)
            {
                var v = r.GetValue(i);
                return v;
            }
            return r.GetValue(i);
        }

        static List<ColumnInfo> Columns(NpgsqlDataReader r, List<string> names)
        {
            var cols = new List<ColumnInfo>();
            bool useNames = names != null && names.Count == r.FieldCount;
            for (int i = 0; i < r.FieldCount; i++)
            {
                string type = r.GetDataTypeName(i);
                var c = new ColumnInfo { Name = useNames ? names[i] : (r.GetName(i) == "?column?" ? "" : r.GetName(i)) };
                var m = Regex.Match(type, @"\((\d+)(?:,\s*(\d+))?\)");
                string baseType = Regex.Replace(Regex.Replace(type, @"\(.*?\)", ""), @"\s+", " ").Trim();
                switch (baseType)
                {
                    case "integer": case "oid": c.Kind = SqlKind.Int; break;
                    case "bigint": c.Kind = SqlKind.BigInt; break;
                    case "smallint": c.Kind = SqlKind.SmallInt; break;
                    case "boolean": c.Kind = SqlKind.Bit; break;
                    case "numeric":
                        c.Kind = SqlKind.Decimal;
                        if (m.Success) { c.Precision = byte.Parse(m.Groups[1].Value); c.Scale = m.Groups[2].Success ? byte.Parse(m.Groups[2].Value) : (byte)0; }
                        else { c.Precision = 0; }
                        break;
                    case "double precision": c.Kind = SqlKind.Float; break;
                    case "real": c.Kind = SqlKind.Real; break;
                    // A PostgreSQL date column is sent as the datetime kind with a zero time,
                    // while SQL Server would describe a date column as date.
                    case "timestamp": case "timestamptz": case "timestamp without time zone": case "timestamp with time zone": case "date": c.Kind = SqlKind.DateTime; break;
                    case "time": case "time without time zone": c.Kind = SqlKind.Time; break;
                    case "uuid": c.Kind = SqlKind.Guid; break;
                    case "bytea": c.Kind = SqlKind.VarBinary; c.Length = 0; break;
                    default:
                        c.Kind = SqlKind.NVarChar;
                        c.Length = m.Success && (baseType == "character varying" || baseType == "character") && int.Parse(m.Groups[1].Value) <= 4000 ? int.Parse(m.Groups[1].Value) : 0;
                        break;
                }
                cols.Add(c);
            }
            return cols;
        }

        /// <summary>Sizes that PostgreSQL does not give: scale of unconstrained numeric, length of text and bytea.</summary>
        static void FixSizes(List<ColumnInfo> cols, List<object[]> rows)
        {
            for (int i = 0; i < cols.Count; i++)
            {
                var c = cols[i];
                if (c.Kind == SqlKind.Decimal && c.Precision == 0)
                {
                    int scale = 0;
                    foreach (var row in rows)
                        if (row[i] is decimal) scale = Math.Max(scale, (decimal.GetBits((decimal)row[i])[3] >> 16) & 0xFF);
                    c.Precision = 38;
                    c.Scale = (byte)Math.Min(scale, 38);
                }
                else if (c.Kind == SqlKind.NVarChar && c.Length == 0)
                {
                    int max = 0;
                    foreach (var row in rows) if (row[i] is string) max = Math.Max(max, ((string)row[i]).Length);
                    c.Length = max <= 4000 ? 4000 : -1;
                }
                else if (c.Kind == SqlKind.VarBinary)
                {
                    int max = 0;
                    foreach (var row in rows) if (row[i] is byte[]) max = Math.Max(max, ((byte[])row[i]).Length);
                    c.Length = max <= 8000 ? 8000 : -1;
                }
            }
        }

        // ---------- EXEC ----------

        void Execute(Translator tr, ExecuteStatement st)
        {
            var spec = st.ExecuteSpecification;
            var strings = spec.ExecutableEntity as ExecutableStringList;
            if (strings != null)
            {
                string text = string.Concat(strings.Strings.Select(s => Convert.ToString(Eval(tr, s, "text"), CultureInfo.InvariantCulture)));
                var saved = vars;
                vars = new Dictionary<string, Variable>();
                try { RunNested(text); }
                finally { vars = saved; }
                return;
            }
            var proc = spec.ExecutableEntity as ExecutableProcedureReference;
            if (proc == null || proc.ProcedureReference.ProcedureReference == null) throw Unsupported(st);
            string name = proc.ProcedureReference.ProcedureReference.Name.BaseIdentifier.Value.ToLowerInvariant();
            var pars = proc.Parameters;
            if (name == "sp_executesql")
            {
                string stmt = Convert.ToString(Eval(tr, pars[0].ParameterValue, "text"), CultureInfo.InvariantCulture);
                var inner = new Dictionary<string, Variable>();
                if (pars.Count > 1)
                {
                    string decl = Convert.ToString(Eval(tr, pars[1].ParameterValue, "text"), CultureInfo.InvariantCulture);
                    var script = Translator.Parse("DECLARE " + decl);
                    var declared = script.Batches[0].Statements.OfType<DeclareVariableStatement>().SelectMany(d => d.Declarations).ToList();
                    for (int i = 0; i < declared.Count; i++)
                    {
                        var v = new Variable { Kind = Translator.KindOf(declared[i].DataType), PgType = Translator.MapType(declared[i].DataType) };
                        string vn = declared[i].VariableName.Value.ToLowerInvariant();
                        var given = pars.Skip(2).Select((p, k) => new { p, k }).FirstOrDefault(x => x.p.Variable != null ? x.p.Variable.Name.ToLowerInvariant() == vn : x.k == i);
                        if (given != null) v.Value = Eval(tr, given.p.ParameterValue, v.PgType);
                        inner[vn] = v;
                    }
                }
                var saved = vars;
                vars = inner;
                try { RunNested(stmt); }
                finally { vars = saved; }
                return;
            }
            if (name == "sp_rename")
            {
                string from = Convert.ToString(Eval(tr, pars[0].ParameterValue, "text"));
                string to = Convert.ToString(Eval(tr, pars[1].ParameterValue, "text"));
                string kind = pars.Count > 2 ? Convert.ToString(Eval(tr, pars[2].ParameterValue, "text")).ToUpperInvariant() : "OBJECT";
                var parts = from.Split('.').Select(p => Translator.Ident(p)).ToArray();
                if (kind == "COLUMN")
                    Do("ALTER TABLE " + string.Join(".", parts.Take(parts.Length - 1).Where(p => p != "dbo")) + " RENAME COLUMN " + parts.Last() + " TO " + Translator.Ident(to));
                else
                    Do("ALTER TABLE " + string.Join(".", parts.Where(p => p != "dbo")) + " RENAME TO " + Translator.Ident(to));
                return;
            }
            if (name == "sp_tablecollations_100" || name == "sp_tablecollations_90")
            {
                // SqlBulkCopy asks for the collation of each column of its target.
                string table = Convert.ToString(Eval(tr, pars[0].ParameterValue, "text"), CultureInfo.InvariantCulture);
                var parts = table.Split('.').Select(x => x.Trim()).Where(x => x.Length > 0).ToList();
                string last = parts.Last();
                string reg = last.Trim('[', ']').StartsWith("#") ? "pg_temp." + Translator.Ident(last)
                    : parts.Count >= 3 ? Translator.Ident(parts[0]) + "." + Translator.Ident(last) : Translator.Ident(last);
                // Every string column is reported with the same fixed collation and TDS collation
                // bytes, whatever PostgreSQL stores, and other columns get none.
                var ps = new PgStatement
                {
                    Sql = "SELECT a.attnum::int AS colid, tsql.written_column(a.attrelid, a.attnum, a.attname) AS name, " +
                          "CASE WHEN t.typcategory = 'S' THEN '\\x0904d00034'::bytea END AS tds_collation_100, " +
                          "CASE WHEN t.typcategory = 'S' THEN 'SQL_Latin1_General_CP1_CI_AS' END AS collation_name " +
                          "FROM pg_attribute a JOIN pg_type t ON t.oid = a.atttypid " +
                          "WHERE a.attrelid = to_regclass('" + reg.Replace("'", "''") + "') AND a.attnum > 0 AND NOT a.attisdropped ORDER BY a.attnum",
                    IsQuery = true,
                };
                RunStatement(ps);
                return;
            }
            if (name == "sp_spaceused")
            {
                // The arguments are ignored, so sp_spaceused 'table' still reports the whole
                // schema. Unallocated and unused space are fixed at zero, unlike SQL Server's
                // per-object figures.
                RunStatement(new PgStatement
                {
                    Sql = "SELECT current_schema() AS database_name, to_char((SELECT coalesce(sum(pg_total_relation_size(c.oid)), 0) FROM pg_class c WHERE c.relnamespace = current_schema()::regnamespace) / 1048576.0, 'FM999999990.00') || ' MB' AS database_size, '0.00 MB' AS \"unallocated space\"",
                    IsQuery = true,
                });
                RunStatement(new PgStatement
                {
                    Sql = "SELECT (SELECT coalesce(sum(pg_total_relation_size(c.oid)), 0) FROM pg_class c WHERE c.relnamespace = current_schema()::regnamespace) / 1024 || ' KB' AS reserved, " +
                          "(SELECT coalesce(sum(pg_relation_size(c.oid)), 0) FROM pg_class c WHERE c.relnamespace = current_schema()::regnamespace AND c.relkind = 'r') / 1024 || ' KB' AS data, " +
                          "(SELECT coalesce(sum(pg_relation_size(c.oid)), 0) FROM pg_class c WHERE c.relnamespace = current_schema()::regnamespace AND c.relkind = 'i') / 1024 || ' KB' AS index_size, '0 KB' AS unused",
                    IsQuery = true,
                });
                return;
            }
            var procBody = FindProcedure(proc.ProcedureReference.ProcedureReference.Name);
            var args = new List<KeyValuePair<string, object>>();
            var outputs = new Dictionary<string, string>();
            foreach (var p in pars)
            {
                // Values are evaluated in the caller's scope; the procedure's parameter types convert them.
                object v = p.ParameterValue is DefaultLiteral ? (object)DefaultArg : Eval(tr, p.ParameterValue, "text");
                var vr = p.ParameterValue as VariableReference;
                if (vr != null) v = Var(vr.Name).Value;
                args.Add(new KeyValuePair<string, object>(p.Variable != null ? p.Variable.Name.ToLowerInvariant() : null, v));
                if (p.IsOutput && vr != null) outputs[p.Variable != null ? p.Variable.Name.ToLowerInvariant() : "#" + (args.Count - 1)] = vr.Name;
            }
            var result = RunProcedure(procBody, args);
            foreach (var o in outputs)
            {
                Variable v;
                if (result.TryGetValue(o.Key, out v)) Var(o.Value).Value = v.Value;
            }
        }

        static readonly object DefaultArg = new object();

        string ProcedureDb(SchemaObjectName name)
        {
            return (name.DatabaseIdentifier != null ? name.DatabaseIdentifier.Value : Database).ToLowerInvariant();
        }

        ProcedureStatementBody FindProcedure(SchemaObjectName name)
        {
            string definition = null;
            using (var cmd = new NpgsqlCommand("SELECT definition FROM tsql.procedures WHERE db = @db AND name = @n AND kind = 'P'", pg))
            {
                cmd.Parameters.AddWithValue("db", ProcedureDb(name));
                cmd.Parameters.AddWithValue("n", name.BaseIdentifier.Value.ToLowerInvariant());
                definition = Guarded(() => cmd.ExecuteScalar()) as string;
            }
            if (definition == null) throw new SqlServerError(2812, "Could not find stored procedure '" + name.BaseIdentifier.Value + "'.");
            var script = Translator.Parse(definition);
            var body = script.Batches.SelectMany(b => b.Statements).OfType<ProcedureStatementBody>().FirstOrDefault();
            if (body == null) throw new SqlServerError(2812, "The stored procedure '" + name.BaseIdentifier.Value + "' could not be read back.");
            return body;
        }

        /// <summary>Runs a procedure's body in a scope of its own parameters; returns that scope (for OUTPUT parameters).</summary>
        Dictionary<string, Variable> RunProcedure(ProcedureStatementBody body, List<KeyValuePair<string, object>> args)
        {
            var tr = new Translator(body, this);
            var scope = new Dictionary<string, Variable>();
            var saved = vars;
            bool savedNoCount = noCount;
            vars = scope;
            try
            {
                for (int i = 0; i < body.Parameters.Count; i++)
                {
                    var p = body.Parameters[i];
                    string pn = p.VariableName.Value.ToLowerInvariant();
                    var v = new Variable { Kind = Translator.KindOf(p.DataType), PgType = Translator.MapType(p.DataType) };
                    scope[pn] = v;
                    int named = args.FindIndex(a => a.Key == pn);
                    object given = named >= 0 ? args[named].Value : i < args.Count && args[i].Key == null ? args[i].Value : DefaultArg;
                    if (given == DefaultArg)
                    {
                        if (p.Value == null) throw new SqlServerError(201, "Procedure or function '" + body.ProcedureReference.Name.BaseIdentifier.Value + "' expects parameter '" + p.VariableName.Value + "', which was not supplied.");
                        v.Value = Eval(tr, p.Value, v.PgType);
                    }
                    else v.Value = ConvertTo(given, v);
                }
                try { RunList(tr, body.StatementList.Statements); }
                catch (ReturnSignal) { }
                return scope;
            }
            finally { vars = saved; noCount = savedNoCount; }
        }

        /// <summary>A caller's value in the type of the parameter that receives it.</summary>
        object ConvertTo(object value, Variable target)
        {
            if (value == null || value is DBNull) return DBNull.Value;
            using (var cmd = new NpgsqlCommand("SELECT CAST(CAST(@v AS text) AS " + target.PgType + ")", pg))
            {
                cmd.Parameters.Add(Param("v", new Variable { Kind = SqlKind.NVarChar, Value = value is DateTime ? ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture) : value }));
                return Guarded(() => cmd.ExecuteScalar()) ?? DBNull.Value;
            }
        }

        void RunNested(string text)
        {
            var script = Translator.Parse(text);
            var tr = new Translator(script, this);
            try
            {
                foreach (var b in script.Batches) RunList(tr, b.Statements);
            }
            catch (ReturnSignal) { }
        }

        void SyncIdentity(Translator tr, SchemaObjectName table)
        {
            string t = tr.Expression(table).Sql;
            using (var cmd = new NpgsqlCommand("SELECT a.attname FROM pg_attribute a WHERE a.attrelid = CAST(@t AS regclass) AND a.attidentity <> ''", pg))
            {
                cmd.Parameters.AddWithValue("t", t);
                var col = cmd.ExecuteScalar() as string;
                if (col == null) return;
                Do("SELECT setval(pg_get_serial_sequence('" + t.Replace("'", "''") + "', '" + col.Replace("'", "''") + "'), coalesce(max(" + Translator.Ident(col) + "), 0) + 1, false) FROM " + t);
            }
        }

        // ---------- BACKUP / RESTORE: pg_dump of the database's schema to the named file, and back ----------

        string DeviceFile(Translator tr, IList<DeviceInfo> devices)
        {
            var d = devices.FirstOrDefault();
            if (d == null || d.PhysicalDevice == null) throw new SqlServerError(3201, "BACKUP/RESTORE needs TO/FROM DISK = 'file' (SQL Server stand-in).");
            return Convert.ToString(Eval(tr, d.PhysicalDevice, "text")).Replace('\\', '/');
        }

        void Backup(Translator tr, BackupDatabaseStatement st)
        {
            string db = st.DatabaseName.Identifier != null ? st.DatabaseName.Identifier.Value : Convert.ToString(Eval(tr, st.DatabaseName.ValueExpression, "text"));
            if (!SchemaExists(db)) throw new SqlServerError(911, "Database '" + db + "' does not exist.");
            string file = DeviceFile(tr, st.Devices);
            var b = new NpgsqlConnectionStringBuilder(pgConnectionString);
            // The file is a pg_dump SQL script of one schema, not a SQL Server backup set. WITH
            // options such as INIT or COMPRESSION are not read.
            RunTool("pg_dump", string.Format("-h {0} -p {1} -U {2} -d {3} -n {4} --no-owner -f \"{5}\"", b.Host, b.Port, b.Username, b.Database, SchemaOf(db).Trim('"'), file), b.Password);
            Output.Info(4035, 1, 0, "BACKUP DATABASE successfully processed (SQL Server stand-in, pg_dump of schema " + SchemaOf(db) + ").", serverName, "", 1);
            Done(0, false);
        }

        void Restore(Translator tr, RestoreStatement st)
        {
            string db = st.DatabaseName.Identifier != null ? st.DatabaseName.Identifier.Value : Convert.ToString(Eval(tr, st.DatabaseName.ValueExpression, "text"));
            string file = DeviceFile(tr, st.Devices);
            var b = new NpgsqlConnectionStringBuilder(pgConnectionString);
            // The dump names its schema; restore it under the database's schema name.
            string text = System.IO.File.ReadAllText(file);
            var m = Regex.Match(text, @"CREATE SCHEMA ([^;]+);");
            // Only a schema dump such as BACKUP writes here can be restored. A SQL Server backup
            // file fails with error 3241, and RESTORE options such as MOVE or REPLACE are not
            // read.
            if (!m.Success) throw new SqlServerError(3241, "The media family on device '" + file + "' is incorrectly formed (SQL Server stand-in: not a schema dump).");
            string fromSchema = m.Groups[1].Value.Trim();
            string target = SchemaOf(db);
            if (fromSchema != target)
                text = Regex.Replace(text, "(?<![A-Za-z0-9_\"])" + Regex.Escape(fromSchema) + "\\.", target + ".").Replace("CREATE SCHEMA " + fromSchema + ";", "CREATE SCHEMA " + target + ";")
                    .Replace("ALTER SCHEMA " + fromSchema + " ", "ALTER SCHEMA " + target + " ").Replace("COMMENT ON SCHEMA " + fromSchema + " ", "COMMENT ON SCHEMA " + target + " ");
            if (SchemaExists(db)) Do("DROP SCHEMA " + target + " CASCADE");
            string tmp = System.IO.Path.GetTempFileName();
            System.IO.File.WriteAllText(tmp, text);
            try
            {
                RunTool("psql", string.Format("-h {0} -p {1} -U {2} -d {3} -v ON_ERROR_STOP=1 -q -f \"{4}\"", b.Host, b.Port, b.Username, b.Database, tmp), b.Password);
                Do("COMMENT ON SCHEMA " + target + " IS '" + db.Replace("'", "''") + "'");
            }
            finally { System.IO.File.Delete(tmp); }
            Done(0, false);
        }

        static void RunTool(string tool, string args, string password)
        {
            var psi = new System.Diagnostics.ProcessStartInfo(tool, args) { UseShellExecute = false, RedirectStandardError = true, RedirectStandardOutput = true };
            psi.EnvironmentVariables["PGPASSWORD"] = password ?? "";
            using (var p = System.Diagnostics.Process.Start(psi))
            {
                string err = p.StandardError.ReadToEnd();
                p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                if (p.ExitCode != 0) throw new SqlServerError(3013, tool + " failed: " + err.Trim());
            }
        }

        // ---------- ITranslationContext ----------

        public SqlKind? VariableKind(string name)
        {
            Variable v;
            return vars.TryGetValue(name, out v) ? v.Kind : (SqlKind?)null;
        }

        public string GlobalVariable(string name)
        {
            switch (name)
            {
                // @@ROWCOUNT changes only after a query, an INSERT/UPDATE/DELETE or a SELECT that
                // assigns variables. SQL Server also sets it after SET, IF, DECLARE and similar
                // statements.
                case "@@ROWCOUNT": return rowCount.ToString(CultureInfo.InvariantCulture);
                case "@@TRANCOUNT": return tranCount.ToString(CultureInfo.InvariantCulture);
                // SQL Server resets @@ERROR to 0 after each statement that succeeds. Here it keeps
                // the number of the last error until another error replaces it.
                case "@@ERROR": return lastError.ToString(CultureInfo.InvariantCulture);
                case "@@FETCH_STATUS": return fetchStatus.ToString(CultureInfo.InvariantCulture);
            }
            return null;
        }

        public IList<string> InsertColumns(string pgTable)
        {
            var all = new List<string>();
            bool skipped = false;
            Guarded(() =>
            {
            using (var cmd = new NpgsqlCommand("SELECT a.attname, a.attidentity <> '' OR a.attgenerated <> '' FROM pg_attribute a " +
                "WHERE a.attrelid = to_regclass(@t) AND a.attnum > 0 AND NOT a.attisdropped ORDER BY a.attnum", pg))
            {
                cmd.Parameters.AddWithValue("t", pgTable);
                using (var r = cmd.ExecuteReader())
                    while (r.Read()) { if (r.GetBoolean(1)) skipped = true; else all.Add(r.GetString(0)); }
            }
            return 0;
            });
            return skipped ? all : null;
        }

        public string ErrorFunction(string name)
        {
            if (caught == null) return "NULL";
            var e = AsSqlError(caught);
            switch (name)
            {
                case "ERROR_MESSAGE": return "'" + e.Message.Replace("'", "''") + "'";
                case "ERROR_NUMBER": return e.Number.ToString(CultureInfo.InvariantCulture);
                case "ERROR_SEVERITY": return e.Class.ToString(CultureInfo.InvariantCulture);
                // ERROR_STATE and ERROR_LINE are always 1, and names not listed, such as
                // ERROR_PROCEDURE, give NULL. SQL Server reports the real state, line and
                // procedure.
                case "ERROR_STATE": return "1";
                case "ERROR_LINE": return "1";
            }
            return "NULL";
        }
    }
}
