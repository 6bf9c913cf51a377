// Stands in for Microsoft SQL Server's T-SQL dialect: parses the code's T-SQL with ScriptDom and writes the same
// statement for PostgreSQL, rewriting only the nodes that differ (hints, TOP, ISNULL, CONVERT styles, brackets,
// UPDATE/DELETE ... FROM, INSERT without INTO, #temp tables, N'..', date functions, three-part names, types).
// What it cannot translate raises SqlServerError naming it (the client gets a SqlException).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn
{
    /// <summary>What the translator needs to know of the session running the batch.</summary>
    public interface ITranslationContext
    {
        /// <summary>Declared kind of a variable (lower-case name with @), or null when it is not declared.</summary>
        SqlKind? VariableKind(string name);
        /// <summary>A literal for @@ROWCOUNT, @@TRANCOUNT, @@ERROR ..., or null when unknown.</summary>
        string GlobalVariable(string name);
        string CurrentDatabase { get; }
        string ErrorFunction(string name);
        /// <summary>The columns an INSERT without a column list fills (all but IDENTITY and computed ones, in order),
        /// or null when the table has none of those (or is not found).</summary>
        IList<string> InsertColumns(string pgTable);
    }

    public class PgStatement
    {
        public string Sql;
        public List<string> OutputNames;     // SQL Server's column names of a top-level SELECT, or null
        public HashSet<string> Variables = new HashSet<string>();
        public bool IsQuery;        // a SELECT without INTO
        public bool NoLock;         // reads WITH (NOLOCK) / READUNCOMMITTED
        public bool UsesTemp;       // names a #temp table or a table variable
        public List<string> After = new List<string>();   // run after the statement (names as written, kept as comments)
    }

    public class Translator
    {
        static readonly HashSet<string> PgReserved = new HashSet<string>(
            ("all analyse analyze and any array as asc asymmetric authorization binary both case cast check collate collation column " +
             "concurrently constraint create cross current_catalog current_date current_role current_schema current_time " +
             "current_timestamp current_user default deferrable desc distinct do else end except false fetch for foreign " +
             "freeze from full grant group having ilike in initially inner intersect into is isnull join lateral leading left " +
             "like limit localtime localtimestamp natural not notnull null offset on only or order outer overlaps placing " +
             "primary references returning right select session_user similar some symmetric table tablesample then to " +
             "trailing true union unique user using variadic verbose when where window with").Split(' '));

        readonly IList<TSqlParserToken> tokens;
        readonly ITranslationContext ctx;
        readonly Dictionary<int, List<TSqlFragment>> specials = new Dictionary<int, List<TSqlFragment>>();
        readonly HashSet<int> identifierTokens = new HashSet<int>();
        readonly HashSet<TSqlFragment> active = new HashSet<TSqlFragment>();
        PgStatement current;
        QuerySpecification intoSpec;
        SchemaObjectName intoName;

        public Translator(TSqlFragment script, ITranslationContext ctx)
        {
            tokens = script.ScriptTokenStream;
            this.ctx = ctx;
            script.Accept(new Collector(this));
        }

        public static TSqlScript Parse(string sql)
        {
            var parser = new TSql160Parser(true);
            IList<ParseError> errors;
            TSqlFragment f;
            using (var r = new System.IO.StringReader(sql)) f = parser.Parse(r, out errors);
            if (errors != null && errors.Count > 0)
            {
                var e = errors[0];
                throw new SqlServerError(102, string.Format("Incorrect syntax near line {0}, column {1}: {2}", e.Line, e.Column, e.Message), 15);
            }
            return (TSqlScript)f;
        }

        class Collector : TSqlFragmentVisitor
        {
            readonly Translator t;
            public Collector(Translator t) { this.t = t; }
            public override void Visit(TSqlFragment node)
            {
                if (node.FirstTokenIndex < 0) return;
                if (node is Identifier)
                {
                    for (int i = node.FirstTokenIndex; i <= node.LastTokenIndex; i++) t.identifierTokens.Add(i);
                    return;
                }
                if (IsSpecial(node))
                {
                    List<TSqlFragment> list;
                    if (!t.specials.TryGetValue(node.FirstTokenIndex, out list)) t.specials[node.FirstTokenIndex] = list = new List<TSqlFragment>();
                    list.Add(node);
                }
            }
        }

        static bool IsSpecial(TSqlFragment n)
        {
            return n is NamedTableReference || n is SchemaObjectName && !(n is ChildObjectName) || n is DataTypeReference || n is FunctionCall
                || n is ConvertCall || n is TryConvertCall || n is QuerySpecification || n is GlobalVariableExpression
                || n is ParameterlessCall || n is SelectScalarExpression && ((SelectScalarExpression)n).ColumnName != null
                || n is IdentityOptions || n is UniqueConstraintDefinition || n is ColumnDefinition || n is InsertSpecification
                || n is UpdateSpecification || n is DeleteSpecification || n is UnqualifiedJoin || n is BinaryQueryExpression
                || n is IIfCall || n is CoalesceExpression || n is VariableTableReference || n is LeftFunctionCall || n is RightFunctionCall
                || n is LikePredicate || n is TopRowFilter || n is OutputClause || n is OutputIntoClause || n is CreateIndexStatement
                || n is CreateTableStatement || n is SelectStatement || n is TableHint || n is VariableReference
                || n is AlterTableAddTableElementStatement || n is AlterTableAlterColumnStatement || n is AlterTableDropTableElementStatement
                || n is ForeignKeyConstraintDefinition || n is ExpressionWithSortOrder;
        }

        // ---------- public entry points ----------

        public PgStatement Statement(TSqlStatement st)
        {
            current = new PgStatement();
            current.Sql = Emit(st).Trim();
            var sel = st as SelectStatement;
            if (sel != null && sel.Into == null) { current.OutputNames = OutputNames(sel.QueryExpression); current.IsQuery = true; }
            return current;
        }

        public PgStatement Expression(TSqlFragment e)
        {
            current = new PgStatement();
            current.Sql = Emit(e).Trim();
            return current;
        }

        /// <summary>A SELECT whose elements include @v = expr: the query without the assignments, one column each.</summary>
        public PgStatement AssignmentSelect(QuerySpecification q, Func<SelectSetVariable, string> cast)
        {
            current = new PgStatement();
            var sb = new StringBuilder("SELECT ");
            sb.Append(string.Join(", ", q.SelectElements.Select(e =>
            {
                var sv = e as SelectSetVariable;
                if (sv == null) throw new SqlServerError(141, "A SELECT statement that assigns a value to a variable must not be combined with data-retrieval operations.");
                return cast(sv).Replace("{0}", Emit(sv.Expression));
            })));
            int from = q.FromClause != null ? q.FromClause.FirstTokenIndex : q.SelectElements.Last().LastTokenIndex + 1;
            int end = q.LastTokenIndex;
            if (from <= end) sb.Append(' ').Append(EmitRange(from, end));
            if (q.TopRowFilter != null) sb.Append(" LIMIT ").Append(Emit(q.TopRowFilter.Expression));
            current.Sql = sb.ToString();
            return current;
        }

        /// <summary>DECLARE @t TABLE (...): a temporary table named after the variable.</summary>
        public string CreateTableVariable(DeclareTableVariableBody b)
        {
            current = new PgStatement();
            var d = b.Definition;
            var parts = new List<string>();
            parts.AddRange(d.ColumnDefinitions.Select(x => Emit(x)));
            parts.AddRange(d.TableConstraints.Select(x => Emit(x)));
            return "CREATE TEMP TABLE " + Ident(b.VariableName.Value) + " (" + string.Join(", ", parts) + ")";
        }

        public static List<string> OutputNames(QueryExpression q)
        {
            while (q is BinaryQueryExpression) q = ((BinaryQueryExpression)q).FirstQueryExpression;
            while (q is QueryParenthesisExpression) q = ((QueryParenthesisExpression)q).QueryExpression;
            var spec = q as QuerySpecification;
            if (spec == null) return null;
            var names = new List<string>();
            foreach (var e in spec.SelectElements)
            {
                var s = e as SelectScalarExpression;
                if (s == null) return null;
                if (s.ColumnName != null) names.Add(s.ColumnName.Value);
                else
                {
                    var c = s.Expression as ColumnReferenceExpression;
                    names.Add(c != null && c.MultiPartIdentifier != null ? c.MultiPartIdentifier.Identifiers.Last().Value : "");
                }
            }
            return names;
        }

        // ---------- emission ----------

        string Emit(TSqlFragment f)
        {
            if (f == null) return "";
            if (f.FirstTokenIndex < 0) throw Unsupported(f);
            if (IsSpecial(f) && !active.Contains(f)) return Handle(f);
            return EmitRange(f.FirstTokenIndex, f.LastTokenIndex);
        }

        // SQL Server lets a union's ORDER BY name a column of its first select as table.column; PostgreSQL takes the
        // output column, here by its position.
        string UnionOrder(BinaryQueryExpression b, ExpressionWithSortOrder o)
        {
            QueryExpression q = b.FirstQueryExpression;
            while (q is BinaryQueryExpression) q = ((BinaryQueryExpression)q).FirstQueryExpression;
            var first = q as QuerySpecification;
            var c = o.Expression as ColumnReferenceExpression;
            if (first != null && c != null && c.MultiPartIdentifier != null && c.MultiPartIdentifier.Count > 1)
            {
                string name = string.Join(".", c.MultiPartIdentifier.Identifiers.Select(x => x.Value));
                for (int i = 0; i < first.SelectElements.Count; i++)
                {
                    var e = first.SelectElements[i] as SelectScalarExpression;
                    var ec = e == null ? null : e.Expression as ColumnReferenceExpression;
                    if (ec != null && ec.MultiPartIdentifier != null && string.Equals(name, string.Join(".", ec.MultiPartIdentifier.Identifiers.Select(x => x.Value)), StringComparison.OrdinalIgnoreCase))
                        return (i + 1) + (o.SortOrder == SortOrder.Descending ? " DESC NULLS LAST" : " ASC NULLS FIRST");
                }
            }
            return Emit(o);
        }

        string EmitDefault(TSqlFragment f)
        {
            bool added = active.Add(f);
            try { return EmitRange(f.FirstTokenIndex, f.LastTokenIndex); }
            finally { if (added) active.Remove(f); }
        }

        string EmitRange(int start, int end)
        {
            var sb = new StringBuilder();
            for (int i = start; i <= end; i++)
            {
                List<TSqlFragment> list;
                TSqlFragment best = null;
                if (specials.TryGetValue(i, out list))
                    foreach (var c in list)
                        if (!active.Contains(c) && c.LastTokenIndex <= end && (best == null || c.LastTokenIndex > best.LastTokenIndex)) best = c;
                if (best != null)
                {
                    sb.Append(Handle(best));
                    i = best.LastTokenIndex;
                    continue;
                }
                sb.Append(TokenText(i));
            }
            return sb.ToString();
        }

        string TokenText(int i)
        {
            var t = tokens[i];
            if (identifierTokens.Contains(i) || t.TokenType == TSqlTokenType.QuotedIdentifier)
                return Ident(t.Text);
            switch (t.TokenType)
            {
                case TSqlTokenType.UnicodeStringLiteral: return t.Text.Substring(1);
                case TSqlTokenType.HexLiteral: return "'\\x" + t.Text.Substring(2) + "'::bytea";
                case TSqlTokenType.Variable: return VariableText(t.Text);
                // SQL Server takes "! =" (and "< >", "> =", "< =") as one operator; PostgreSQL needs it written together.
                case TSqlTokenType.WhiteSpace:
                    if (i > 0 && i + 1 < tokens.Count && "!<>".Contains(tokens[i - 1].Text) && tokens[i - 1].Text.Length == 1
                        && (tokens[i + 1].Text == "=" || tokens[i - 1].Text == "<" && tokens[i + 1].Text == ">"))
                        return "";
                    break;
            }
            return t.Text;
        }

        string VariableText(string name)
        {
            string n = name.ToLowerInvariant();
            if (ctx != null && ctx.VariableKind(n) == null)
                throw new SqlServerError(137, "Must declare the scalar variable \"" + name + "\".", 15);
            current.Variables.Add(n);
            return n;
        }

        public static string Ident(string raw)
        {
            string s = raw;
            if (s.Length >= 2 && (s[0] == '[' && s[s.Length - 1] == ']' || s[0] == '"' && s[s.Length - 1] == '"'))
                s = s.Substring(1, s.Length - 2).Replace("]]", "]");
            s = s.ToLowerInvariant();
            if (Regex.IsMatch(s, "^[a-z_][a-z0-9_]*$") && !PgReserved.Contains(s)) return s;
            return "\"" + s.Replace("\"", "\"\"") + "\"";
        }

        SqlServerError Unsupported(TSqlFragment f)
        {
            string text = f.FirstTokenIndex >= 0 ? string.Concat(Enumerable.Range(f.FirstTokenIndex, Math.Min(f.LastTokenIndex - f.FirstTokenIndex + 1, 40)).Select(i => tokens[i].Text)) : f.GetType().Name;
            return new SqlServerError(40100, "The SQL Server stand-in cannot translate " + f.GetType().Name + ": " + text.Trim());
        }

        string Handle(TSqlFragment f)
        {
            active.Add(f);
            try { return HandleCore(f); }
            finally { active.Remove(f); }
        }

        string HandleCore(TSqlFragment f)
        {
            if (f is VariableReference) return VariableText(((VariableReference)f).Name);
            if (f is NamedTableReference)
            {
                var n = (NamedTableReference)f;
                if (n.TableSampleClause != null || n.TemporalClause != null) throw Unsupported(f);
                if (n.TableHints.Any(h => h.HintKind == TableHintKind.NoLock || h.HintKind == TableHintKind.ReadUncommitted)) current.NoLock = true;
                // The hints it drops may touch the next word ("with(nolock)on"): a space keeps the two apart.
                return ObjectName(n.SchemaObject) + (n.Alias != null ? " AS " + Ident(n.Alias.Value) : "") + (n.TableHints.Count > 0 ? " " : "");
            }
            // Every table hint is dropped, so UPDLOCK, HOLDLOCK, TABLOCK and the like take no
            // locks here, unlike SQL Server, which holds the locks they ask for; only
            // NOLOCK/READUNCOMMITTED leave a trace, as a flag.
            if (f is TableHint) return "";
            if (f is VariableTableReference)
            {
                var v = (VariableTableReference)f;
                current.UsesTemp = true;
                return Ident(v.Variable.Name) + (v.Alias != null ? " AS " + Ident(v.Alias.Value) : "");
            }
            if (f is SchemaObjectName) return ObjectName((SchemaObjectName)f);
            if (f is DataTypeReference) return MapType((DataTypeReference)f);
            if (f is FunctionCall) return Function((FunctionCall)f);
            if (f is ConvertCall) { var c = (ConvertCall)f; return Convert(c.DataType, c.Parameter, c.Style); }
            if (f is TryConvertCall) { var c = (TryConvertCall)f; return Convert(c.DataType, c.Parameter, c.Style); }
            if (f is CoalesceExpression)
            {
                // COALESCE(date or number, '') answers with the type of the first, as ISNULL: '' is 1900-01-01 or 0.
                // COALESCE(bit column, 0) is an int under SQL Server; PostgreSQL refuses boolean with integer, so a column
                // with a whole-number default answers in its own type too.
                var c = (CoalesceExpression)f;
                var last = c.Expressions[c.Expressions.Count - 1];
                bool columnaConEntero = c.Expressions.Count == 2 && last is IntegerLiteral
                    && (c.Expressions[0] is ColumnReferenceExpression || c.Expressions[0] is ScalarSubquery);
                if (!columnaConEntero && (!(last is StringLiteral) || c.Expressions.Count < 2 || c.Expressions[0] is StringLiteral || c.Expressions[0] is NullLiteral))
                    return "COALESCE(" + string.Join(", ", c.Expressions.Select(e => Emit(e))) + ")";
                string first = c.Expressions.Count == 2 ? Emit(c.Expressions[0])
                    : "COALESCE(" + string.Join(", ", c.Expressions.Take(c.Expressions.Count - 1).Select(e => Emit(e))) + ")";
                return "tsql.isnull(" + first + ", " + Emit(last) + ")";
            }
            // SQL Server converts a number to text for LIKE (e.Clave like '1'); PostgreSQL has no LIKE for numbers.
            if (f is LikePredicate)
            {
                var l = (LikePredicate)f;
                // The pattern goes to PostgreSQL's LIKE as written, which reads [abc] and [a-c] as
                // plain characters, while SQL Server's LIKE reads them as character sets and
                // ranges.
                return "CAST(" + Emit(l.FirstExpression) + " AS citext)" + (l.NotDefined ? " NOT" : "") + " LIKE " + Emit(l.SecondExpression)
                    + (l.EscapeExpression != null ? " ESCAPE " + Emit(l.EscapeExpression) : "");
            }
            if (f is IIfCall) { var c = (IIfCall)f; return "CASE WHEN " + Emit(c.Predicate) + " THEN " + Emit(c.ThenExpression) + " ELSE " + Emit(c.ElseExpression) + " END"; }
            if (f is LeftFunctionCall) { var c = (LeftFunctionCall)f; return "left(CAST(" + Emit(c.Parameters[0]) + " AS text), " + Emit(c.Parameters[1]) + ")"; }
            if (f is RightFunctionCall) { var c = (RightFunctionCall)f; return "right(CAST(" + Emit(c.Parameters[0]) + " AS text), " + Emit(c.Parameters[1]) + ")"; }
            if (f is QuerySpecification) return Query((QuerySpecification)f);
            if (f is TopRowFilter) throw Unsupported(f);
            if (f is OutputClause || f is OutputIntoClause) throw Unsupported(f);
            if (f is GlobalVariableExpression) return GlobalVariable(((GlobalVariableExpression)f).Name);
            if (f is ParameterlessCall)
            {
                var p = (ParameterlessCall)f;
                if (p.ParameterlessCallType == ParameterlessCallType.CurrentTimestamp) return "CAST(clock_timestamp() AS timestamp(3))";
                // Any parameterless call but CURRENT_TIMESTAMP (CURRENT_USER, SESSION_USER,
                // SYSTEM_USER, USER) gives the fixed 'dbo' in this stub, whatever the session; SQL
                // Server returns the actual user or login name.
                return "'dbo'";
            }
            if (f is SelectScalarExpression)
            {
                var s = (SelectScalarExpression)f;
                return Emit(s.Expression) + " AS " + Ident(s.ColumnName.Value);
            }
            if (f is IdentityOptions)
            {
                var io = (IdentityOptions)f;
                // GENERATED BY DEFAULT takes an explicit value in an INSERT at any time, where SQL
                // Server refuses one for an IDENTITY column unless SET IDENTITY_INSERT is ON for
                // the table.
                string opts = io.IdentitySeed != null ? " (START WITH " + Emit(io.IdentitySeed) + " INCREMENT BY " + Emit(io.IdentityIncrement) + ")" : "";
                return "GENERATED BY DEFAULT AS IDENTITY" + opts;
            }
            if (f is UniqueConstraintDefinition)
            {
                var u = (UniqueConstraintDefinition)f;
                string s = u.ConstraintIdentifier != null ? "CONSTRAINT " + Ident(u.ConstraintIdentifier.Value) + " " : "";
                s += u.IsPrimaryKey ? "PRIMARY KEY" : "UNIQUE";
                if (u.Columns.Count > 0) s += " (" + string.Join(", ", u.Columns.Select(c => Emit(c.Column))) + ")";
                return s;
            }
            if (f is ColumnDefinition) return Column((ColumnDefinition)f);
            if (f is InsertSpecification) return Insert((InsertSpecification)f);
            if (f is UpdateSpecification) return Update((UpdateSpecification)f);
            if (f is DeleteSpecification) return Delete((DeleteSpecification)f);
            if (f is UnqualifiedJoin)
            {
                var j = (UnqualifiedJoin)f;
                switch (j.UnqualifiedJoinType)
                {
                    case UnqualifiedJoinType.CrossJoin: return Emit(j.FirstTableReference) + " CROSS JOIN " + Emit(j.SecondTableReference);
                    case UnqualifiedJoinType.CrossApply: return Emit(j.FirstTableReference) + " CROSS JOIN LATERAL " + Emit(j.SecondTableReference);
                    case UnqualifiedJoinType.OuterApply: return Emit(j.FirstTableReference) + " LEFT JOIN LATERAL " + Emit(j.SecondTableReference) + " ON TRUE";
                }
                throw Unsupported(f);
            }
            if (f is BinaryQueryExpression)
            {
                var b = (BinaryQueryExpression)f;
                string op = b.BinaryQueryExpressionType == BinaryQueryExpressionType.Union ? "UNION" : b.BinaryQueryExpressionType == BinaryQueryExpressionType.Except ? "EXCEPT" : "INTERSECT";
                if (b.All) op += " ALL";
                string s = Operand(b.FirstQueryExpression) + " " + op + " " + Operand(b.SecondQueryExpression);
                if (b.OrderByClause != null) s += " ORDER BY " + string.Join(", ", b.OrderByClause.OrderByElements.Select(o => UnionOrder(b, o)));
                if (b.OffsetClause != null) s += " " + Emit(b.OffsetClause);
                if (b.ForClause != null) throw Unsupported(b.ForClause);
                return s;
            }
            if (f is CreateTableStatement) return CreateTable((CreateTableStatement)f);
            if (f is CreateIndexStatement)
            {
                var c = (CreateIndexStatement)f;
                string s = "CREATE " + (c.Unique ? "UNIQUE " : "") + "INDEX " + Ident(c.Name.Value) + " ON " + ObjectName(c.OnName) +
                    " (" + string.Join(", ", c.Columns.Select(x => Emit(x))) + ")";
                if (c.IncludeColumns.Count > 0) s += " INCLUDE (" + string.Join(", ", c.IncludeColumns.Select(x => Emit(x))) + ")";
                if (c.FilterPredicate != null) s += " WHERE " + Emit(c.FilterPredicate);
                return s;
            }
            if (f is SelectStatement) return Select((SelectStatement)f);
            if (f is ExpressionWithSortOrder)
            {
                // SQL Server sorts NULL as the lowest value; PostgreSQL as the highest.
                var o = (ExpressionWithSortOrder)f;
                return Emit(o.Expression) + (o.SortOrder == SortOrder.Descending ? " DESC NULLS LAST" : " ASC NULLS FIRST");
            }
            if (f is AlterTableAddTableElementStatement) return AlterAdd((AlterTableAddTableElementStatement)f);
            if (f is AlterTableAlterColumnStatement)
            {
                var a = (AlterTableAlterColumnStatement)f;
                string table = "ALTER TABLE " + ObjectName(a.SchemaObjectName) + " ";
                string col = Ident(a.ColumnIdentifier.Value);
                if (a.DataType == null) throw Unsupported(f);
                string type = ColumnType(a.DataType);
                string s = table + "ALTER COLUMN " + col + " TYPE " + type + " USING CAST(" + col + " AS " + type + ")";
                if (a.AlterTableAlterColumnOption == AlterTableAlterColumnOption.NotNull) s += ", ALTER COLUMN " + col + " SET NOT NULL";
                else if (a.AlterTableAlterColumnOption == AlterTableAlterColumnOption.Null) s += ", ALTER COLUMN " + col + " DROP NOT NULL";
                else if (a.AlterTableAlterColumnOption != AlterTableAlterColumnOption.NoOptionDefined) throw Unsupported(f);
                return s;
            }
            if (f is AlterTableDropTableElementStatement)
            {
                var d = (AlterTableDropTableElementStatement)f;
                return "ALTER TABLE " + ObjectName(d.SchemaObjectName) + " " + string.Join(", ", d.AlterTableDropTableElements.Select(e =>
                    "DROP " + (e.TableElementType == TableElementType.Column ? "COLUMN " : "CONSTRAINT ") + (e.IsIfExists ? "IF EXISTS " : "") + Ident(e.Name.Value)));
            }
            if (f is ForeignKeyConstraintDefinition)
            {
                var k = (ForeignKeyConstraintDefinition)f;
                string s = (k.ConstraintIdentifier != null ? "CONSTRAINT " + Ident(k.ConstraintIdentifier.Value) + " " : "") +
                    "FOREIGN KEY (" + string.Join(", ", k.Columns.Select(c => Ident(c.Value))) + ") REFERENCES " + ObjectName(k.ReferenceTableName);
                if (k.ReferencedTableColumns.Count > 0) s += " (" + string.Join(", ", k.ReferencedTableColumns.Select(c => Ident(c.Value))) + ")";
                if (k.DeleteAction != DeleteUpdateAction.NotSpecified) s += " ON DELETE " + Action(k.DeleteAction);
                if (k.UpdateAction != DeleteUpdateAction.NotSpecified) s += " ON UPDATE " + Action(k.UpdateAction);
                return s;
            }
            throw Unsupported(f);
        }

        string Operand(QueryExpression q)
        {
            var s = q as QuerySpecification;
            string text = Emit(q);
            if (s != null && (s.TopRowFilter != null || s.OrderByClause != null)) return "(" + text + ")";
            return text;
        }

        string Select(SelectStatement s)
        {
            int end = s.LastTokenIndex;
            // The OPTION (...) query hints are cut off unread, so MAXRECURSION, for one, sets no
            // limit here, while SQL Server stops a recursive CTE at 100 levels by default and at
            // the given number otherwise.
            if (s.OptimizerHints.Count > 0) end = OptionStart(s.OptimizerHints[0].FirstTokenIndex) - 1;
            while (end > s.FirstTokenIndex && (tokens[end].TokenType == TSqlTokenType.Semicolon || tokens[end].TokenType == TSqlTokenType.WhiteSpace)) end--;
            if (s.ComputeClauses.Count > 0) throw Unsupported(s.ComputeClauses[0]);
            if (s.Into == null) return EmitRange(s.FirstTokenIndex, end);
            // SELECT ... INTO t FROM ...  ->  CREATE TABLE t AS SELECT ... FROM ...
            var spec = s.QueryExpression as QuerySpecification;
            if (spec == null) throw Unsupported(s);
            if (spec.LastTokenIndex < s.Into.FirstTokenIndex) end = spec.LastTokenIndex; // SELECT @v c INTO t (no FROM)
            intoSpec = spec; intoName = s.Into;
            string temp = s.Into.BaseIdentifier.Value.StartsWith("#") ? "TEMP " : "";
            string body = EmitRange(s.FirstTokenIndex, end);
            intoSpec = null; intoName = null;
            return "CREATE " + temp + "TABLE " + ObjectName(s.Into) + " AS " + body;
        }

        int OptionStart(int hintIndex)
        {
            for (int i = hintIndex; i >= 0; i--)
                if (tokens[i].TokenType == TSqlTokenType.Option) return i;
            return hintIndex;
        }

        string Query(QuerySpecification q)
        {
            if (q.ForClause != null) return XmlPathConcat(q);
            var skips = new List<Tuple<int, int>>();
            bool limit = q.TopRowFilter != null;
            if (q.TopRowFilter != null)
            {
                // TOP 100 PERCENT (views, ordered subqueries) limits nothing.
                var all = q.TopRowFilter.Percent && q.TopRowFilter.Expression is IntegerLiteral && ((IntegerLiteral)q.TopRowFilter.Expression).Value == "100";
                if (!all && (q.TopRowFilter.Percent || q.TopRowFilter.WithTies)) throw Unsupported(q.TopRowFilter);
                if (all) limit = false;
                skips.Add(Tuple.Create(q.TopRowFilter.FirstTokenIndex, q.TopRowFilter.LastTokenIndex));
            }
            if (q == intoSpec)
            {
                int into = intoName.FirstTokenIndex;
                while (into > q.FirstTokenIndex && tokens[into].TokenType != TSqlTokenType.Into) into--;
                skips.Add(Tuple.Create(into, intoName.LastTokenIndex));
            }
            var sb = new StringBuilder();
            int pos = q.FirstTokenIndex;
            foreach (var s in skips.OrderBy(x => x.Item1))
            {
                if (s.Item1 > pos) sb.Append(EmitRange(pos, s.Item1 - 1));
                pos = s.Item2 + 1;
            }
            if (pos <= q.LastTokenIndex) sb.Append(EmitRange(pos, q.LastTokenIndex));
            string text = sb.ToString().TrimEnd();
            if (limit) text += " LIMIT (" + Emit(q.TopRowFilter.Expression) + ")";
            return text;
        }

        /// <summary>SELECT expr FROM ... FOR XML PATH(''): the rows' values run together (string_agg).</summary>
        string XmlPathConcat(QuerySpecification q)
        {
            var x = q.ForClause as XmlForClause;
            bool path = x != null && x.Options.Count == 1 && x.Options[0].OptionKind == XmlForClauseOptions.Path
                && (x.Options[0].Value == null || x.Options[0].Value.Value == "");
            var e = q.SelectElements.Count == 1 ? q.SelectElements[0] as SelectScalarExpression : null;
            if (!path || e == null || q.TopRowFilter != null || q.FromClause == null) throw Unsupported(q.ForClause);
            // SQL Server's FOR XML PATH('') entity-encodes the values (a & comes out as &amp;, a <
            // as &lt;), while string_agg here joins the raw text, so results with such characters
            // differ.
            var sb = new StringBuilder("SELECT string_agg(CAST(").Append(Emit(e.Expression)).Append(" AS text), ''");
            if (q.OrderByClause != null) sb.Append(' ').Append(Emit(q.OrderByClause));
            sb.Append(") ");
            TSqlFragment last = (TSqlFragment)q.HavingClause ?? (TSqlFragment)q.GroupByClause ?? (TSqlFragment)q.WhereClause ?? q.FromClause;
            sb.Append(EmitRange(q.FromClause.FirstTokenIndex, last.LastTokenIndex));
            return sb.ToString();
        }

        string GlobalVariable(string name)
        {
            string n = name.ToUpperInvariant();
            // @@IDENTITY maps to the same call as SCOPE_IDENTITY(); SQL Server's @@IDENTITY also
            // sees identity values that triggers generate, and SCOPE_IDENTITY does not.
            if (n == "@@IDENTITY") return "tsql.scope_identity()";
            string v = ctx != null ? ctx.GlobalVariable(n) : null;
            if (v != null) return v;
            switch (n)
            {
                // These globals are fixed here: @@LANGUAGE stays 'us_english' and @@DATEFIRST
                // stays 7 even after SET LANGUAGE or SET DATEFIRST, which change them in SQL
                // Server.
                case "@@VERSION": return "'Microsoft SQL Server 2022 (SQL Server stand-in on PostgreSQL)'";
                case "@@SERVERNAME": return "'SQLSTANDIN'";
                case "@@LANGUAGE": return "'us_english'";
                case "@@DATEFIRST": return "7";
            }
            throw new SqlServerError(40101, "The SQL Server stand-in cannot translate the global variable " + name + ".");
        }

        string ObjectName(SchemaObjectName n)
        {
            string baseName = n.BaseIdentifier.Value;
            if (baseName.StartsWith("#")) { if (current != null) current.UsesTemp = true; return Ident(baseName); }
            string db = n.DatabaseIdentifier != null ? n.DatabaseIdentifier.Value : null;
            string schema = n.SchemaIdentifier != null ? n.SchemaIdentifier.Value : null;
            if (n.ServerIdentifier != null) throw new SqlServerError(7202, "The SQL Server stand-in has no linked server '" + n.ServerIdentifier.Value + "'.");
            // A three-part name keeps the database as the qualifier and drops the schema, so
            // db.a.t and db.b.t name the same table here, where SQL Server resolves two different
            // tables in that database.
            if (!string.IsNullOrEmpty(db)) return Ident(db) + "." + Ident(baseName);
            if (schema != null)
            {
                string s = schema.ToLowerInvariant();
                if (s == "information_schema") return "tsql_is." + Ident(baseName);
                if (s == "sys") return "sys." + Ident(baseName);
                if (s != "dbo") return Ident(schema) + "." + Ident(baseName);
            }
            return Ident(baseName);
        }

        // ---------- types ----------

        public static string MapType(DataTypeReference t)
        {
            var sql = t as SqlDataTypeReference;
            string name = sql != null ? sql.SqlDataTypeOption.ToString().ToLowerInvariant() : t.Name.BaseIdentifier.Value.ToLowerInvariant();
            var pars = sql != null ? sql.Parameters : (t as ParameterizedDataTypeReference) != null ? ((ParameterizedDataTypeReference)t).Parameters : new List<Literal>();
            bool max = pars.Count > 0 && pars[0] is MaxLiteral;
            string p0 = pars.Count > 0 && !max ? pars[0].Value : null;
            string p1 = pars.Count > 1 ? pars[1].Value : null;
            switch (name)
            {
                case "int": return "integer";
                case "bigint": return "bigint";
                // tinyint becomes smallint, so the column accepts negatives and values up to
                // 32767; SQL Server rejects anything outside 0 to 255.
                case "smallint": case "tinyint": return "smallint";
                case "bit": return "boolean";
                case "decimal": case "numeric": return "numeric(" + (p0 ?? "18") + "," + (p1 ?? "0") + ")";
                case "money": return "numeric(19,4)";
                case "smallmoney": return "numeric(10,4)";
                case "float": return p0 != null && int.Parse(p0) <= 24 ? "real" : "double precision";
                case "real": return "real";
                case "datetime": return "timestamp(3)";
                case "smalldatetime": return "timestamp(0)";
                // datetime2 is capped at six fractional digits, so datetime2(7), SQL Server's
                // default, loses its seventh digit (100 ns) here.
                case "datetime2": return "timestamp(" + Math.Min(6, p0 != null ? int.Parse(p0) : 6) + ")";
                // timestamptz stores the instant but not the offset, so a datetimeoffset read back
                // here no longer carries the offset SQL Server keeps with the value.
                case "datetimeoffset": return "timestamptz";
                case "date": return "date";
                // The time(n) precision is ignored, so time(0) still keeps fractions of a second
                // here, and the seventh fractional digit SQL Server keeps is lost.
                case "time": return "time";
                case "char": case "nchar": return max ? "text" : "char(" + (p0 ?? "1") + ")";
                // varchar or nvarchar written without a length becomes unbounded varchar here; SQL
                // Server reads it as length 1 in a declaration and 30 in CAST or CONVERT,
                // truncating longer text.
                case "varchar": case "nvarchar": return max ? "text" : p0 != null ? "varchar(" + p0 + ")" : "varchar";
                // xml and sql_variant become plain text, so the XML is not checked for being well
                // formed and a sql_variant loses its base type, both of which SQL Server keeps.
                case "text": case "ntext": case "xml": case "sql_variant": return "text";
                case "sysname": return "varchar(128)";
                // timestamp/rowversion becomes a plain bytea column with no value of its own; SQL
                // Server fills and bumps it on every insert and update.
                case "binary": case "varbinary": case "image": case "timestamp": case "rowversion": return "bytea";
                case "uniqueidentifier": return "uuid";
            }
            throw new SqlServerError(2715, "The SQL Server stand-in cannot translate the data type " + name + ".");
        }

        /// <summary>A stored column: character columns compare without case, as under SQL Server's CI collation.</summary>
        public static string ColumnType(DataTypeReference t)
        {
            string mapped = MapType(t);
            if (mapped == "text" || mapped.StartsWith("varchar") || mapped.StartsWith("char(")) return "citext";
            return mapped;
        }

        /// <summary>The SQL Server type as declared: varchar(50), decimal(18,2), nvarchar(max) ...</summary>
        static string WrittenType(DataTypeReference t)
        {
            var sql = t as SqlDataTypeReference;
            string name = sql != null ? sql.SqlDataTypeOption.ToString().ToLowerInvariant() : t.Name.BaseIdentifier.Value.ToLowerInvariant();
            var pars = t is ParameterizedDataTypeReference ? ((ParameterizedDataTypeReference)t).Parameters : new List<Literal>();
            if (pars.Count == 0) return name;
            return name + "(" + string.Join(",", pars.Select(p => p is MaxLiteral ? "max" : p.Value)) + ")";
        }

        public static SqlKind KindOf(DataTypeReference t)
        {
            var sql = t as SqlDataTypeReference;
            string name = sql != null ? sql.SqlDataTypeOption.ToString().ToLowerInvariant() : t.Name.BaseIdentifier.Value.ToLowerInvariant();
            switch (name)
            {
                case "int": return SqlKind.Int;
                case "bigint": return SqlKind.BigInt;
                case "smallint": return SqlKind.SmallInt;
                case "tinyint": return SqlKind.TinyInt;
                case "bit": return SqlKind.Bit;
                case "decimal": case "numeric": case "money": case "smallmoney": return SqlKind.Decimal;
                case "float": return SqlKind.Float;
                case "real": return SqlKind.Real;
                case "datetime": case "smalldatetime": case "datetime2": case "datetimeoffset": return SqlKind.DateTime;
                case "date": return SqlKind.Date;
                case "time": return SqlKind.Time;
                case "binary": case "varbinary": case "image": case "timestamp": case "rowversion": return SqlKind.VarBinary;
                case "uniqueidentifier": return SqlKind.Guid;
            }
            return SqlKind.NVarChar;
        }

        static bool IsCharType(DataTypeReference t)
        {
            return KindOf(t) == SqlKind.NVarChar;
        }

        string Convert(DataTypeReference type, ScalarExpression value, ScalarExpression style)
        {
            string pgType = MapType(type);
            string v = Emit(value);
            if (style == null) return "CAST(" + v + " AS " + pgType + ")";
            var lit = style as IntegerLiteral;
            if (lit == null) throw Unsupported(style);
            int s = int.Parse(lit.Value, CultureInfo.InvariantCulture);
            string fmt = DateStyle(s);
            var kind = KindOf(type);
            if (kind == SqlKind.NVarChar)
            {
                // A string converted to a string keeps its text (the style is ignored), and stays a literal that compares with a date as SQL Server's implicit conversion does.
                if (value is StringLiteral) return v;
                if (fmt == null) return "CAST(" + v + " AS " + pgType + ")";
                return "CAST(to_char(CAST(" + v + " AS timestamp), '" + fmt + "') AS " + pgType + ")";
            }
            if (kind == SqlKind.DateTime || kind == SqlKind.Date)
            {
                bool stringSource = value is StringLiteral || value is VariableReference && ctx != null && ctx.VariableKind(((VariableReference)value).Name.ToLowerInvariant()) == SqlKind.NVarChar
                    || value is ConvertCall && IsCharType(((ConvertCall)value).DataType) || value is CastCall && IsCharType(((CastCall)value).DataType);
                if (stringSource && fmt != null) return "CAST(to_timestamp(" + v + ", '" + fmt + "') AS " + pgType + ")";
                return "CAST(" + v + " AS " + pgType + ")";
            }
            return "CAST(" + v + " AS " + pgType + ")";
        }

        static string DateStyle(int s)
        {
            switch (s)
            {
                case 0: case 100: return "Mon DD YYYY HH12:MIAM";
                case 1: return "MM/DD/YY";
                case 101: return "MM/DD/YYYY";
                case 2: return "YY.MM.DD";
                case 102: return "YYYY.MM.DD";
                case 3: return "DD/MM/YY";
                case 103: return "DD/MM/YYYY";
                case 4: return "DD.MM.YY";
                case 104: return "DD.MM.YYYY";
                case 5: return "DD-MM-YY";
                case 105: return "DD-MM-YYYY";
                case 6: return "DD Mon YY";
                case 106: return "DD Mon YYYY";
                case 7: return "Mon DD, YY";
                case 107: return "Mon DD, YYYY";
                case 8: case 108: case 24: return "HH24:MI:SS";
                case 10: return "MM-DD-YY";
                case 110: return "MM-DD-YYYY";
                case 11: return "YY/MM/DD";
                case 111: return "YYYY/MM/DD";
                case 12: return "YYMMDD";
                case 112: return "YYYYMMDD";
                case 14: case 114: return "HH24:MI:SS:MS";
                case 20: case 120: return "YYYY-MM-DD HH24:MI:SS";
                case 21: case 121: case 25: return "YYYY-MM-DD HH24:MI:SS.MS";
                case 23: return "YYYY-MM-DD";
                case 126: case 127: return "YYYY-MM-DD\"T\"HH24:MI:SS.MS";
            }
            return null;
        }

        // ---------- functions ----------

        string Args(FunctionCall f) { return string.Join(", ", f.Parameters.Select(p => Emit(p))); }

        string Part(ScalarExpression e)
        {
            var c = e as ColumnReferenceExpression;
            if (c != null && c.MultiPartIdentifier != null) return "'" + c.MultiPartIdentifier.Identifiers.Last().Value.ToLowerInvariant() + "'";
            var s = e as Literal;
            if (s != null) return "'" + s.Value.ToLowerInvariant() + "'";
            throw Unsupported(e);
        }

        /// <summary>A number where a date is expected counts days from 1900-01-01 (DATEADD(dd, DATEDIFF(dd, 0, d), 0)).</summary>
        string DateArg(ScalarExpression e)
        {
            var n = e as IntegerLiteral;
            if (n != null) return "(timestamp '1900-01-01' + " + n.Value + " * interval '1 day')";
            return Emit(e);
        }

        string Rename(FunctionCall f, string newName)
        {
            return newName + EmitRange(f.FunctionName.LastTokenIndex + 1, f.LastTokenIndex);
        }

        string Function(FunctionCall f)
        {
            if (f.CallTarget != null) return EmitDefault(f);
            string name = f.FunctionName.Value.ToUpperInvariant();
            var p = f.Parameters;
            switch (name)
            {
                case "ISNULL":
                    {
                        if (p.Count != 2) throw Unsupported(f);
                        var first = p[0];
                        bool untyped = first is NullLiteral || first is StringLiteral || first is VariableReference;
                        // With COALESCE the result is not cut to the first argument's type, so
                        // ISNULL(@v, 'abcd') with @v a null varchar(2) gives 'abcd' here and 'ab'
                        // under SQL Server.
                        return (untyped ? "COALESCE(" : "tsql.isnull(") + Emit(p[0]) + ", " + Emit(p[1]) + ")";
                    }
                // SYSDATETIME and SYSUTCDATETIME are cut to milliseconds here, while SQL Server
                // gives them datetime2(7) precision.
                case "GETDATE": case "SYSDATETIME": return "CAST(clock_timestamp() AS timestamp(3))";
                case "GETUTCDATE": case "SYSUTCDATETIME": return "CAST(clock_timestamp() AT TIME ZONE 'UTC' AS timestamp(3))";
                case "DATEADD": return "tsql.dateadd(" + Part(p[0]) + ", " + Emit(p[1]) + ", " + DateArg(p[2]) + ")";
                case "DATEDIFF": return "tsql.datediff(" + Part(p[0]) + ", " + DateArg(p[1]) + ", " + DateArg(p[2]) + ")";
                case "DATEPART": return "tsql.datepart(" + Part(p[0]) + ", " + Emit(p[1]) + ")";
                case "DATENAME":
                    {
                        string part = Part(p[0]);
                        if (part == "'month'" || part == "'mm'" || part == "'m'") return "trim(to_char(CAST(" + Emit(p[1]) + " AS timestamp), 'Month'))";
                        if (part == "'weekday'" || part == "'dw'") return "trim(to_char(CAST(" + Emit(p[1]) + " AS timestamp), 'Day'))";
                        return "CAST(tsql.datepart(" + part + ", " + Emit(p[1]) + ") AS text)";
                    }
                case "YEAR": return "tsql.datepart('year', " + Emit(p[0]) + ")";
                case "MONTH": return "tsql.datepart('month', " + Emit(p[0]) + ")";
                case "DAY": return "tsql.datepart('day', " + Emit(p[0]) + ")";
                case "LEN": return "length(rtrim(CAST(" + Emit(p[0]) + " AS text)))";
                // octet_length counts UTF-8 bytes, so DATALENGTH(N'abc') is 3 here and 6 under SQL
                // Server, which stores nvarchar as two bytes a character.
                case "DATALENGTH": return "octet_length(" + Emit(p[0]) + ")";
                case "CHARINDEX": return "tsql.charindex(" + Args(f) + ")";
                case "STUFF": return "tsql.stuff(" + Args(f) + ")";
                case "REPLICATE": return "repeat(" + Args(f) + ")";
                case "SPACE": return "repeat(' ', " + Emit(p[0]) + ")";
                // chr gives characters above 255 (chr(256) is Ā) and fails on 0, while SQL
                // Server's CHAR returns NULL outside 0 to 255 and a NUL character for 0.
                case "CHAR": case "NCHAR": return "chr(" + Emit(p[0]) + ")";
                case "UNICODE": return "ascii(" + Emit(p[0]) + ")";
                case "SUBSTRING": return "substring(CAST(" + Emit(p[0]) + " AS text), " + Emit(p[1]) + ", " + Emit(p[2]) + ")";
                case "ROUND": return p.Count == 3 ? "tsql.round(" + Args(f) + ")" : Rename(f, "round");
                case "COUNT": return "CAST(" + Rename(f, "count") + " AS int)";
                case "COUNT_BIG": return Rename(f, "count");
                case "SUM": return Rename(f, "tsql.tsum");
                case "AVG": return Rename(f, "tsql.tavg");
                case "STDEV": return "CAST(" + Rename(f, "stddev_samp") + " AS float)";
                case "NEWID": return "gen_random_uuid()";
                case "ISNUMERIC": return "tsql.isnumeric(CAST(" + Emit(p[0]) + " AS text))";
                case "OBJECT_ID": return "tsql.object_id(" + Args(f) + ")";
                case "DB_ID": return p.Count == 0 ? "tsql.db_id(current_schema())" : "tsql.db_id(" + Emit(p[0]) + ")";
                // lpad truncates a number too wide for the length ('12345' at length 3 gives
                // '123'), while SQL Server's STR returns asterisks in that case.
                case "STR": return "lpad(CAST(round(CAST(" + Emit(p[0]) + " AS numeric), " + (p.Count > 2 ? Emit(p[2]) : "0") + ") AS text), " + (p.Count > 1 ? Emit(p[1]) : "10") + ")";
                case "PATINDEX": return "tsql.patindex(" + Args(f) + ")";
                case "OBJECT_NAME": return "tsql.object_name(" + Emit(p[0]) + ")";
                case "OBJECTPROPERTY": return "tsql.objectproperty(" + Args(f) + ")";
                // These always give NULL here, whatever property is asked for; SQL Server returns
                // the property's value.
                case "ASSEMBLYPROPERTY": case "SERVERPROPERTY": case "DATABASEPROPERTYEX": return "CAST(NULL AS text)";
                // Any argument is ignored and the current database is named, while SQL Server's
                // DB_NAME(id) names the database with that id.
                case "DB_NAME": return "'" + (ctx != null ? ctx.CurrentDatabase : "master").Replace("'", "''") + "'";
                case "SCOPE_IDENTITY": return "tsql.scope_identity()";
                case "IDENT_CURRENT": return "tsql.ident_current(" + Emit(p[0]) + ")";
                // Arguments are ignored and 'dbo' comes back, while SQL Server returns the name of
                // the given user or login id, or of the session's.
                case "USER_NAME": case "SUSER_SNAME": case "SUSER_NAME": case "CURRENT_USER": return "'dbo'";
                // The host is the fixed 'localhost' rather than the client workstation's name that
                // SQL Server reports.
                case "HOST_NAME": return "'localhost'";
                case "ERROR_MESSAGE": case "ERROR_NUMBER": case "ERROR_SEVERITY": case "ERROR_STATE": case "ERROR_LINE": case "ERROR_PROCEDURE":
                    return ctx != null ? ctx.ErrorFunction(name) : "NULL";
                case "LTRIM": case "RTRIM": case "UPPER": case "LOWER": case "REPLACE": case "REVERSE": case "ABS": case "CEILING":
                case "FLOOR": case "POWER": case "SQRT": case "SIGN": case "ASCII": case "MIN": case "MAX": case "CONCAT": case "ROW_NUMBER":
                case "RANK": case "DENSE_RANK": case "NTILE": case "LAG": case "LEAD": case "EXP": case "LOG": case "PI": case "COALESCE": case "NULLIF":
                case "TRIM": case "STRING_AGG":
                    return EmitDefault(f);
                case "CONCAT_WS": return EmitDefault(f);
                case "FORMAT":
                    {
                        // A .NET custom numeric format of digits ('000', '#,##0.00'): to_char with its integer part widened, as .NET
                        // never cuts the integer digits.
                        var patron = p.Count == 2 ? p[1] as StringLiteral : null;
                        if (patron != null && Regex.IsMatch(patron.Value, @"^[#0,]+(\.[#0]+)?$"))
                        {
                            string entero = patron.Value.Split('.')[0], decimales = patron.Value.Contains(".") ? patron.Value.Substring(patron.Value.IndexOf('.')) : "";
                            int ceros = entero.Count(ch => ch == '0');
                            string digitos = new string('9', 18 - ceros) + new string('0', ceros);
                            if (entero.Contains(","))
                                digitos = string.Join(",", Enumerable.Range(0, 6).Select(i => digitos.Substring(i * 3, 3)));
                            return "to_char(CAST(" + Emit(p[0]) + " AS numeric), 'FM" + digitos + decimales.Replace('#', '9') + "')";
                        }
                        break;
                    }
            }
            throw new SqlServerError(195, "'" + f.FunctionName.Value + "' is not a recognized built-in function name (SQL Server stand-in).", 15);
        }

        // ---------- DML ----------

        string Insert(InsertSpecification s)
        {
            if (s.TopRowFilter != null) throw Unsupported(s.TopRowFilter);
            if (s.OutputClause != null) throw Unsupported(s.OutputClause);
            if (s.OutputIntoClause != null) throw Unsupported(s.OutputIntoClause);
            var sb = new StringBuilder("INSERT INTO ").Append(Emit(s.Target));
            var values = s.InsertSource as ValuesInsertSource;
            if (s.Columns.Count > 0)
                sb.Append(" (").Append(string.Join(", ", s.Columns.Select(c => Ident(c.MultiPartIdentifier.Identifiers.Last().Value)))).Append(')');
            else if (values == null || !values.IsDefaultValues)
            {
                // SQL Server fills the columns but the IDENTITY (and computed) ones; PostgreSQL would fill them too.
                var cols = ctx.InsertColumns(Emit(s.Target));
                if (cols != null) sb.Append(" (").Append(string.Join(", ", cols.Select(Ident))).Append(')');
            }
            if (values != null && values.IsDefaultValues) sb.Append(" DEFAULT VALUES");
            else if (s.InsertSource is ExecuteInsertSource) throw Unsupported(s.InsertSource);
            else sb.Append(' ').Append(Emit(s.InsertSource));
            return sb.ToString();
        }

        /// <summary>The table reference in FROM that an UPDATE/DELETE target names (by alias or by table name).</summary>
        NamedTableReference FindTarget(FromClause from, string targetName)
        {
            var found = new List<NamedTableReference>();
            foreach (var t in from.TableReferences) Collect(t, found);
            foreach (var n in found) if (n.Alias != null && string.Equals(n.Alias.Value, targetName, StringComparison.OrdinalIgnoreCase)) return n;
            foreach (var n in found) if (string.Equals(n.SchemaObject.BaseIdentifier.Value, targetName, StringComparison.OrdinalIgnoreCase)) return n;
            return null;
        }

        static void Collect(TableReference t, List<NamedTableReference> found)
        {
            if (t is NamedTableReference) found.Add((NamedTableReference)t);
            else if (t is JoinTableReference) { Collect(((JoinTableReference)t).FirstTableReference, found); Collect(((JoinTableReference)t).SecondTableReference, found); }
            else if (t is JoinParenthesisTableReference) Collect(((JoinParenthesisTableReference)t).Join, found);
        }

        /// <summary>Splits a FROM item's INNER JOINs into the tables joined and their ON conditions (an outer join stays whole).</summary>
        void InnerJoins(TableReference t, List<TableReference> units, List<string> conds)
        {
            var q = t as QualifiedJoin;
            if (q == null || q.QualifiedJoinType != QualifiedJoinType.Inner || q.JoinHint != JoinHint.None) { units.Add(t); return; }
            InnerJoins(q.FirstTableReference, units, conds);
            InnerJoins(q.SecondTableReference, units, conds);
            conds.Add("(" + Emit(q.SearchCondition) + ")");
        }

        string Update(UpdateSpecification u)
        {
            if (u.TopRowFilter != null) throw Unsupported(u.TopRowFilter);
            if (u.OutputClause != null) throw Unsupported(u.OutputClause);
            if (u.OutputIntoClause != null) throw Unsupported(u.OutputIntoClause);
            var sets = new List<string>();
            foreach (var c in u.SetClauses)
            {
                var a = c as AssignmentSetClause;
                if (a == null || a.Column == null || a.Variable != null) throw Unsupported(c);
                string col = Ident(a.Column.MultiPartIdentifier.Identifiers.Last().Value);
                string val = Emit(a.NewValue);
                switch (a.AssignmentKind)
                {
                    case AssignmentKind.Equals: break;
                    case AssignmentKind.AddEquals: val = Emit(a.Column) + " + " + val; break;
                    case AssignmentKind.SubtractEquals: val = Emit(a.Column) + " - " + val; break;
                    default: throw Unsupported(c);
                }
                sets.Add(col + " = " + val);
            }
            string where = u.WhereClause != null ? Emit(u.WhereClause.SearchCondition) : null;
            var target = u.Target as NamedTableReference;
            if (u.FromClause == null || target == null)
                return "UPDATE " + Emit(u.Target) + " SET " + string.Join(", ", sets) + (where != null ? " WHERE " + where : "");
            // UPDATE alias SET ... FROM @table alias (alone): the table variable's temporary table under its alias.
            var variable = u.FromClause.TableReferences.Count == 1 ? u.FromClause.TableReferences[0] as VariableTableReference : null;
            if (variable != null && variable.Alias != null && string.Equals(variable.Alias.Value, target.SchemaObject.BaseIdentifier.Value, StringComparison.OrdinalIgnoreCase))
                return "UPDATE " + Emit(variable) + " SET " + string.Join(", ", sets) + (where != null ? " WHERE " + where : "");
            var inFrom = FindTarget(u.FromClause, target.SchemaObject.BaseIdentifier.Value);
            string fromText = string.Join(", ", u.FromClause.TableReferences.Select(t => Emit(t)));
            if (inFrom == null)
                return "UPDATE " + Emit(u.Target) + " SET " + string.Join(", ", sets) + " FROM " + fromText + (where != null ? " WHERE " + where : "");
            // UPDATE alias SET ... FROM tbl alias (alone): the table under its alias, whose columns the WHERE names unqualified.
            if (u.FromClause.TableReferences.Count == 1 && u.FromClause.TableReferences[0] == inFrom)
                return "UPDATE " + Emit(inFrom) + " SET " + string.Join(", ", sets) + (where != null ? " WHERE " + where : "");
            // UPDATE alias SET ... FROM tbl alias INNER JOIN ...: the table under its alias, the other tables in FROM and the
            // join conditions in WHERE (so that the columns named unqualified are the target's, as under SQL Server).
            var units = new List<TableReference>();
            var conds = new List<string>();
            foreach (var t in u.FromClause.TableReferences) InnerJoins(t, units, conds);
            if (units.Contains(inFrom))
            {
                if (where != null) conds.Add("(" + where + ")");
                var others = units.Where(t => t != inFrom).Select(t => Emit(t)).ToList();
                return "UPDATE " + Emit(inFrom) + " SET " + string.Join(", ", sets) + (others.Count > 0 ? " FROM " + string.Join(", ", others) : "") +
                    (conds.Count > 0 ? " WHERE " + string.Join(" AND ", conds) : "");
            }
            // UPDATE alias SET ... FROM tbl alias LEFT JOIN ...: update the table itself, joined to the FROM row by ctid.
            string refName = inFrom.Alias != null ? Ident(inFrom.Alias.Value) : ObjectName(inFrom.SchemaObject);
            string cond = "__upd.ctid = " + refName + ".ctid";
            return "UPDATE " + ObjectName(inFrom.SchemaObject) + " AS __upd SET " + string.Join(", ", sets) + " FROM " + fromText +
                " WHERE " + cond + (where != null ? " AND (" + where + ")" : "");
        }

        string Delete(DeleteSpecification d)
        {
            if (d.TopRowFilter != null) throw Unsupported(d.TopRowFilter);
            if (d.OutputClause != null) throw Unsupported(d.OutputClause);
            if (d.OutputIntoClause != null) throw Unsupported(d.OutputIntoClause);
            string where = d.WhereClause != null ? Emit(d.WhereClause.SearchCondition) : null;
            var target = d.Target as NamedTableReference;
            if (d.FromClause == null || target == null)
                return "DELETE FROM " + Emit(d.Target) + (where != null ? " WHERE " + where : "");
            var inFrom = FindTarget(d.FromClause, target.SchemaObject.BaseIdentifier.Value);
            string fromText = string.Join(", ", d.FromClause.TableReferences.Select(t => Emit(t)));
            if (inFrom == null)
                return "DELETE FROM " + Emit(d.Target) + " USING " + fromText + (where != null ? " WHERE " + where : "");
            string refName = inFrom.Alias != null ? Ident(inFrom.Alias.Value) : ObjectName(inFrom.SchemaObject);
            return "DELETE FROM " + ObjectName(inFrom.SchemaObject) + " AS __del USING " + fromText +
                " WHERE __del.ctid = " + refName + ".ctid" + (where != null ? " AND (" + where + ")" : "");
        }

        // ---------- DDL ----------

        static string Action(DeleteUpdateAction a)
        {
            switch (a)
            {
                case DeleteUpdateAction.Cascade: return "CASCADE";
                case DeleteUpdateAction.SetNull: return "SET NULL";
                case DeleteUpdateAction.SetDefault: return "SET DEFAULT";
            }
            return "NO ACTION";
        }

        string AlterAdd(AlterTableAddTableElementStatement a)
        {
            var d = a.Definition;
            string table = "ALTER TABLE " + ObjectName(a.SchemaObjectName) + " ";
            var parts = new List<string>();
            foreach (var c in d.ColumnDefinitions) parts.Add("ADD COLUMN " + Emit(c));
            foreach (var k in d.TableConstraints)
            {
                var dc = k as DefaultConstraintDefinition;
                if (dc != null && dc.Column != null)
                    parts.Add("ALTER COLUMN " + Ident(dc.Column.Value) + " SET DEFAULT " + Emit(dc.Expression));
                else
                    parts.Add("ADD " + Emit(k) + (a.ExistingRowsCheckEnforcement == ConstraintEnforcement.NoCheck && k is ForeignKeyConstraintDefinition ? " NOT VALID" : ""));
            }
            if (d.Indexes.Count > 0) throw Unsupported(d.Indexes[0]);
            KeepNames(ObjectName(a.SchemaObjectName), null, d.ColumnDefinitions);
            return table + string.Join(", ", parts);
        }

        string CreateTable(CreateTableStatement c)
        {
            if (c.Definition == null || c.SelectStatement != null) throw Unsupported(c);
            var d = c.Definition;
            var parts = new List<string>();
            parts.AddRange(d.ColumnDefinitions.Select(x => Emit(x)));
            parts.AddRange(d.TableConstraints.Select(x => Emit(x)));
            if (d.Indexes.Count > 0) throw Unsupported(d.Indexes[0]);
            // A ##global name also starts with #, so it becomes a TEMP table seen only by its own
            // session, where SQL Server lets every session see a ## table.
            string temp = c.SchemaObjectName.BaseIdentifier.Value.StartsWith("#") ? "TEMP " : "";
            string table = ObjectName(c.SchemaObjectName);
            KeepNames(table, c.SchemaObjectName.BaseIdentifier.Value, d.ColumnDefinitions);
            return "CREATE " + temp + "TABLE " + table + " (" + string.Join(", ", parts) + ")";
        }

        /// <summary>PostgreSQL folds names to lower case; the names as written stay as comments for result columns.</summary>
        void KeepNames(string table, string tableName, IEnumerable<ColumnDefinition> columns)
        {
            if (current == null) return;
            if (tableName != null) current.After.Add("COMMENT ON TABLE " + table + " IS '" + tableName.Replace("'", "''") + "'");
            foreach (var col in columns)
            {
                string note = col.ColumnIdentifier.Value + (col.DataType != null ? "\t" + WrittenType(col.DataType) : "");
                current.After.Add("COMMENT ON COLUMN " + table + "." + Ident(col.ColumnIdentifier.Value) + " IS '" + note.Replace("'", "''") + "'");
            }
        }

        string Column(ColumnDefinition c)
        {
            var sb = new StringBuilder(Ident(c.ColumnIdentifier.Value));
            // A computed column is always stored here, while SQL Server keeps it virtual, computed
            // on read, unless it is declared PERSISTED.
            if (c.ComputedColumnExpression != null) sb.Append(" GENERATED ALWAYS AS (").Append(Emit(c.ComputedColumnExpression)).Append(") STORED");
            else sb.Append(' ').Append(ColumnType(c.DataType));
            if (c.IdentityOptions != null) sb.Append(' ').Append(Emit(c.IdentityOptions));
            if (c.DefaultConstraint != null)
            {
                var dc = c.DefaultConstraint;
                if (dc.ConstraintIdentifier != null) sb.Append(" CONSTRAINT ").Append(Ident(dc.ConstraintIdentifier.Value));
                sb.Append(" DEFAULT ").Append(Emit(dc.Expression));
            }
            foreach (var k in c.Constraints) sb.Append(' ').Append(Emit(k));
            return sb.ToString();
        }
    }
}
