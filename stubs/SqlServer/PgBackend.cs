// Stands in for Microsoft SQL Server's built-in functions and conversions: prepares the PostgreSQL database that does
// the work (one schema per SQL Server database) and installs the T-SQL functions the translator calls (schema tsql).
using System;
using Npgsql;

namespace SqlServerStandIn
{
    public static class PgBackend
    {
        public static void Prepare(string pgConnectionString, string adminDatabase)
        {
            var csb = new NpgsqlConnectionStringBuilder(pgConnectionString);
            string dbName = csb.Database;
            var admin = new NpgsqlConnectionStringBuilder(pgConnectionString) { Database = adminDatabase };
            using (var c = new NpgsqlConnection(admin.ConnectionString))
            {
                c.Open();
                using (var cmd = new NpgsqlCommand("SELECT 1 FROM pg_database WHERE datname = @n", c))
                {
                    cmd.Parameters.AddWithValue("n", dbName);
                    if (cmd.ExecuteScalar() == null)
                        using (var create = new NpgsqlCommand("CREATE DATABASE \"" + dbName.Replace("\"", "\"\"") + "\"", c))
                            create.ExecuteNonQuery();
                }
            }
            using (var c = new NpgsqlConnection(pgConnectionString))
            {
                c.Open();
                using (var cmd = new NpgsqlCommand(SupportSql, c))
                    cmd.ExecuteNonQuery();
                // Npgsql keeps the types it saw per connection string: let it see citext, created just now.
                c.ReloadTypes();
            }
        }

        // Functions and operators that give T-SQL's meaning on PostgreSQL. Re-run on every start (idempotent).
        const string SupportSql = @"
SET check_function_bodies = off;
CREATE SCHEMA IF NOT EXISTS tsql;
CREATE EXTENSION IF NOT EXISTS citext SCHEMA public;
-- Character columns (citext) compare as under SQL Server's default collation: without case and without trailing
-- spaces ('0001 0002' = '0001 0002 '). Indexes on citext made before this ran need a REINDEX.
DO $$ DECLARE o text[] := ARRAY['eq','=','ne','<>','lt','<','le','<=','gt','>','ge','>=']; BEGIN
  FOR i IN 0..5 LOOP
    EXECUTE format('CREATE OR REPLACE FUNCTION public.citext_%s(citext, citext) RETURNS boolean LANGUAGE sql IMMUTABLE STRICT PARALLEL SAFE AS %L',
      o[2 * i + 1], 'SELECT rtrim(lower($1::text)) ' || o[2 * i + 2] || ' rtrim(lower($2::text))');
  END LOOP;
END $$;
CREATE OR REPLACE FUNCTION public.citext_cmp(citext, citext) RETURNS integer LANGUAGE sql IMMUTABLE STRICT PARALLEL SAFE AS 'SELECT bttextcmp(rtrim(lower($1::text)), rtrim(lower($2::text)))';
CREATE OR REPLACE FUNCTION public.citext_hash(citext) RETURNS integer LANGUAGE sql IMMUTABLE STRICT PARALLEL SAFE AS 'SELECT hashtext(rtrim(lower($1::text)))';
CREATE OR REPLACE FUNCTION public.citext_hash_extended(citext, bigint) RETURNS bigint LANGUAGE sql IMMUTABLE STRICT PARALLEL SAFE AS 'SELECT hashtextextended(rtrim(lower($1::text)), $2)';
CREATE SCHEMA IF NOT EXISTS master;
CREATE SCHEMA IF NOT EXISTS tempdb;
-- bit columns are boolean; T-SQL compares and assigns them with 0/1.
UPDATE pg_cast SET castcontext = 'i' WHERE castsource = 'integer'::regtype AND casttarget = 'boolean'::regtype;
-- CAST(bit AS varchar) is '1' or '0', as under SQL Server.
CREATE OR REPLACE FUNCTION tsql.bit_text(boolean) RETURNS text LANGUAGE sql IMMUTABLE STRICT AS 'SELECT CASE WHEN $1 THEN ''1'' ELSE ''0'' END';
UPDATE pg_cast SET castfunc = 'tsql.bit_text(boolean)'::regprocedure WHERE castsource = 'boolean'::regtype AND casttarget IN ('text'::regtype, 'character varying'::regtype, 'character'::regtype);
DO $$ BEGIN
  CREATE OPERATOR tsql.+ (LEFTARG = text, RIGHTARG = text, FUNCTION = textcat);
EXCEPTION WHEN duplicate_function OR duplicate_object THEN NULL; END $$;
CREATE OR REPLACE FUNCTION tsql.ts_add_days(timestamp, numeric) RETURNS timestamp LANGUAGE sql IMMUTABLE AS 'SELECT $1 + $2 * interval ''1 day''';
CREATE OR REPLACE FUNCTION tsql.ts_sub_days(timestamp, numeric) RETURNS timestamp LANGUAGE sql IMMUTABLE AS 'SELECT $1 - $2 * interval ''1 day''';
DO $$ BEGIN
  CREATE OPERATOR tsql.+ (LEFTARG = timestamp, RIGHTARG = numeric, FUNCTION = tsql.ts_add_days);
EXCEPTION WHEN duplicate_function OR duplicate_object THEN NULL; END $$;
DO $$ BEGIN
  CREATE OPERATOR tsql.- (LEFTARG = timestamp, RIGHTARG = numeric, FUNCTION = tsql.ts_sub_days);
EXCEPTION WHEN duplicate_function OR duplicate_object THEN NULL; END $$;
-- ISNULL answers with the type of its first argument.
-- An empty string given for a number or a date is 0 or 1900-01-01, as SQL Server converts it.
CREATE OR REPLACE FUNCTION tsql.isnull(a anyelement, b anycompatible) RETURNS anyelement LANGUAGE plpgsql IMMUTABLE AS
$$ DECLARE r a%TYPE; BEGIN
  IF a IS NOT NULL THEN RETURN a; END IF;
  BEGIN
    r := b;
  EXCEPTION WHEN invalid_text_representation OR invalid_datetime_format OR datetime_field_overflow THEN
    -- A number given for a date is that many days after 1900-01-01 (ISNULL(date, 0) is 1900-01-01).
    IF trim(b::text) ~ '^-?[0-9]+(\.[0-9]*)?$' THEN r := timestamp '1900-01-01' + trim(b::text)::numeric * interval '1 day'; RETURN r; END IF;
    IF trim(b::text) <> '' THEN RAISE; END IF;
    BEGIN r := '0'; EXCEPTION WHEN others THEN r := '1900-01-01'; END;
  END;
  RETURN r;
END $$;
-- A number compared with a string column: the string converts to a number, as under SQL Server.
CREATE OR REPLACE FUNCTION tsql.tn_eq(text, numeric) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT $1::numeric = $2';
CREATE OR REPLACE FUNCTION tsql.tn_ne(text, numeric) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT $1::numeric <> $2';
CREATE OR REPLACE FUNCTION tsql.tn_lt(text, numeric) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT $1::numeric < $2';
CREATE OR REPLACE FUNCTION tsql.tn_gt(text, numeric) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT $1::numeric > $2';
CREATE OR REPLACE FUNCTION tsql.tn_le(text, numeric) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT $1::numeric <= $2';
CREATE OR REPLACE FUNCTION tsql.tn_ge(text, numeric) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT $1::numeric >= $2';
CREATE OR REPLACE FUNCTION tsql.nt_eq(numeric, text) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT $1 = $2::numeric';
CREATE OR REPLACE FUNCTION tsql.nt_ne(numeric, text) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT $1 <> $2::numeric';
CREATE OR REPLACE FUNCTION tsql.nt_lt(numeric, text) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT $1 < $2::numeric';
CREATE OR REPLACE FUNCTION tsql.nt_gt(numeric, text) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT $1 > $2::numeric';
CREATE OR REPLACE FUNCTION tsql.nt_le(numeric, text) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT $1 <= $2::numeric';
CREATE OR REPLACE FUNCTION tsql.nt_ge(numeric, text) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT $1 >= $2::numeric';
DO $$ DECLARE op text[]; BEGIN
  FOREACH op SLICE 1 IN ARRAY ARRAY[['=', 'eq'], ['<>', 'ne'], ['<', 'lt'], ['>', 'gt'], ['<=', 'le'], ['>=', 'ge']] LOOP
    BEGIN
      EXECUTE format('CREATE OPERATOR tsql.%s (LEFTARG = text, RIGHTARG = numeric, FUNCTION = tsql.tn_%s)', op[1], op[2]);
    EXCEPTION WHEN duplicate_function OR duplicate_object THEN NULL; END;
    BEGIN
      EXECUTE format('CREATE OPERATOR tsql.%s (LEFTARG = numeric, RIGHTARG = text, FUNCTION = tsql.nt_%s)', op[1], op[2]);
    EXCEPTION WHEN duplicate_function OR duplicate_object THEN NULL; END;
  END LOOP;
END $$;
CREATE OR REPLACE FUNCTION tsql.scope_identity() RETURNS numeric LANGUAGE plpgsql VOLATILE AS
$$ BEGIN RETURN lastval(); EXCEPTION WHEN others THEN RETURN NULL; END $$;
CREATE OR REPLACE FUNCTION tsql.ident_current(name text) RETURNS numeric LANGUAGE plpgsql STABLE AS
$$ DECLARE parts text[]; n int; rel regclass; seq text; BEGIN
  parts := string_to_array(replace(replace(name, '[', ''), ']', ''), '.');
  n := array_length(parts, 1);
  IF n >= 3 AND parts[n - 2] <> '' THEN rel := to_regclass(quote_ident(lower(parts[n - 2])) || '.' || quote_ident(lower(parts[n])));
  ELSE rel := to_regclass(quote_ident(lower(parts[n]))); END IF;
  IF rel IS NULL THEN RETURN NULL; END IF;
  SELECT pg_get_serial_sequence(rel::text, a.attname) INTO seq FROM pg_attribute a WHERE a.attrelid = rel AND a.attidentity <> '' LIMIT 1;
  IF seq IS NULL THEN RETURN NULL; END IF;
  RETURN coalesce(pg_sequence_last_value(seq::regclass), (SELECT seqstart FROM pg_sequence WHERE seqrelid = seq::regclass));
END $$;
CREATE OR REPLACE FUNCTION tsql.dateadd(part text, n numeric, d timestamp) RETURNS timestamp LANGUAGE plpgsql IMMUTABLE AS
$$ DECLARE k int := trunc(n); BEGIN
  RETURN CASE lower(part)
    WHEN 'year' THEN d + make_interval(years => k) WHEN 'yy' THEN d + make_interval(years => k) WHEN 'yyyy' THEN d + make_interval(years => k)
    WHEN 'quarter' THEN d + make_interval(months => 3 * k) WHEN 'qq' THEN d + make_interval(months => 3 * k) WHEN 'q' THEN d + make_interval(months => 3 * k)
    WHEN 'month' THEN d + make_interval(months => k) WHEN 'mm' THEN d + make_interval(months => k) WHEN 'm' THEN d + make_interval(months => k)
    WHEN 'week' THEN d + make_interval(weeks => k) WHEN 'wk' THEN d + make_interval(weeks => k) WHEN 'ww' THEN d + make_interval(weeks => k)
    WHEN 'hour' THEN d + make_interval(hours => k) WHEN 'hh' THEN d + make_interval(hours => k)
    WHEN 'minute' THEN d + make_interval(mins => k) WHEN 'mi' THEN d + make_interval(mins => k) WHEN 'n' THEN d + make_interval(mins => k)
    WHEN 'second' THEN d + make_interval(secs => k) WHEN 'ss' THEN d + make_interval(secs => k) WHEN 's' THEN d + make_interval(secs => k)
    WHEN 'millisecond' THEN d + k * interval '1 millisecond' WHEN 'ms' THEN d + k * interval '1 millisecond'
    ELSE d + make_interval(days => k) END;
END $$;
DROP FUNCTION IF EXISTS tsql.dateadd(text, numeric, int);
DROP FUNCTION IF EXISTS tsql.datediff(text, int, timestamp);
DROP FUNCTION IF EXISTS tsql.datediff(text, timestamp, int);
CREATE OR REPLACE FUNCTION tsql.datediff(part text, a timestamp, b timestamp) RETURNS int LANGUAGE plpgsql IMMUTABLE AS
$$ BEGIN
  CASE lower(part)
    WHEN 'year', 'yy', 'yyyy' THEN RETURN extract(year FROM b) - extract(year FROM a);
    WHEN 'quarter', 'qq', 'q' THEN RETURN (extract(year FROM b) - extract(year FROM a)) * 4 + extract(quarter FROM b) - extract(quarter FROM a);
    WHEN 'month', 'mm', 'm' THEN RETURN (extract(year FROM b) - extract(year FROM a)) * 12 + extract(month FROM b) - extract(month FROM a);
    WHEN 'week', 'wk', 'ww' THEN RETURN (date_trunc('week', b + interval '1 day')::date - date_trunc('week', a + interval '1 day')::date) / 7;
    WHEN 'hour', 'hh' THEN RETURN floor(extract(epoch FROM date_trunc('hour', b) - date_trunc('hour', a)) / 3600);
    WHEN 'minute', 'mi', 'n' THEN RETURN floor(extract(epoch FROM date_trunc('minute', b) - date_trunc('minute', a)) / 60);
    WHEN 'second', 'ss', 's' THEN RETURN floor(extract(epoch FROM date_trunc('second', b) - date_trunc('second', a)));
    WHEN 'millisecond', 'ms' THEN RETURN floor(extract(epoch FROM b - a) * 1000);
    ELSE RETURN b::date - a::date;
  END CASE;
END $$;
CREATE OR REPLACE FUNCTION tsql.datepart(part text, d timestamp) RETURNS int LANGUAGE sql IMMUTABLE AS
$$ SELECT CASE lower(part)
    WHEN 'year' THEN extract(year FROM d) WHEN 'yy' THEN extract(year FROM d) WHEN 'yyyy' THEN extract(year FROM d)
    WHEN 'quarter' THEN extract(quarter FROM d) WHEN 'qq' THEN extract(quarter FROM d) WHEN 'q' THEN extract(quarter FROM d)
    WHEN 'month' THEN extract(month FROM d) WHEN 'mm' THEN extract(month FROM d) WHEN 'm' THEN extract(month FROM d)
    WHEN 'dayofyear' THEN extract(doy FROM d) WHEN 'dy' THEN extract(doy FROM d) WHEN 'y' THEN extract(doy FROM d)
    WHEN 'week' THEN extract(week FROM d) WHEN 'wk' THEN extract(week FROM d) WHEN 'ww' THEN extract(week FROM d)
    WHEN 'weekday' THEN extract(dow FROM d) + 1 WHEN 'dw' THEN extract(dow FROM d) + 1
    WHEN 'hour' THEN extract(hour FROM d) WHEN 'hh' THEN extract(hour FROM d)
    WHEN 'minute' THEN extract(minute FROM d) WHEN 'mi' THEN extract(minute FROM d) WHEN 'n' THEN extract(minute FROM d)
    WHEN 'second' THEN floor(extract(second FROM d)) WHEN 'ss' THEN floor(extract(second FROM d)) WHEN 's' THEN floor(extract(second FROM d))
    WHEN 'millisecond' THEN floor(extract(milliseconds FROM d))::int % 1000 WHEN 'ms' THEN floor(extract(milliseconds FROM d))::int % 1000
    ELSE extract(day FROM d) END::int $$;
CREATE OR REPLACE FUNCTION tsql.charindex(needle text, hay text, start int DEFAULT 1) RETURNS int LANGUAGE sql IMMUTABLE AS
$$ SELECT CASE WHEN strpos(substr(hay, greatest(start, 1)), needle) = 0 THEN 0 ELSE strpos(substr(hay, greatest(start, 1)), needle) + greatest(start, 1) - 1 END $$;
CREATE OR REPLACE FUNCTION tsql.stuff(s text, start int, len int, repl text) RETURNS text LANGUAGE sql IMMUTABLE AS
$$ SELECT CASE WHEN start < 1 OR start > length(s) THEN NULL ELSE overlay(s placing coalesce(repl, '') from start for len) END $$;
CREATE OR REPLACE FUNCTION tsql.isnumeric(s text) RETURNS int LANGUAGE sql IMMUTABLE AS
$$ SELECT CASE WHEN s ~ '^\s*[-+]?(\d+\.?\d*|\.\d+)([eE][-+]?\d+)?\s*$' THEN 1 ELSE 0 END $$;
DROP FUNCTION IF EXISTS tsql.object_id(text);
CREATE OR REPLACE FUNCTION tsql.object_id(name text, kind text DEFAULT NULL) RETURNS int LANGUAGE plpgsql STABLE AS
$$ DECLARE parts text[]; n text; r regclass; c int; BEGIN
  n := replace(replace(name, '[', ''), ']', '');
  parts := string_to_array(n, '.');
  IF parts[array_length(parts, 1)] LIKE '#%' THEN
    r := to_regclass('pg_temp.' || quote_ident(lower(parts[array_length(parts, 1)])));
  ELSIF array_length(parts, 1) >= 3 AND parts[array_length(parts, 1) - 2] <> '' THEN
    r := to_regclass(quote_ident(lower(parts[array_length(parts, 1) - 2])) || '.' || quote_ident(lower(parts[array_length(parts, 1)])));
  ELSE
    r := to_regclass(quote_ident(lower(parts[array_length(parts, 1)])));
  END IF;
  IF r IS NULL THEN
    SELECT k.oid::int INTO c FROM pg_constraint k WHERE k.conname = lower(parts[array_length(parts, 1)]) AND k.connamespace = current_schema()::regnamespace LIMIT 1;
    IF c IS NULL THEN
      SELECT abs(hashtext(p.db || '.' || p.name)) INTO c FROM tsql.procedures p
      WHERE p.db = current_schema() AND p.name = lower(parts[array_length(parts, 1)]);
    END IF;
    RETURN c;
  END IF;
  RETURN r::oid::int;
END $$;
CREATE OR REPLACE FUNCTION tsql.object_name(id int) RETURNS text LANGUAGE sql STABLE AS
$$ SELECT coalesce((SELECT relname::text FROM pg_class WHERE oid = id::oid), (SELECT conname::text FROM pg_constraint WHERE oid = id::oid)) $$;
-- Stored procedures and functions as written (T-SQL text), run by the stand-in's interpreter.
CREATE TABLE IF NOT EXISTS tsql.procedures (db text NOT NULL, name text NOT NULL, kind text NOT NULL, definition text NOT NULL, PRIMARY KEY (db, name));
CREATE OR REPLACE FUNCTION tsql.objectproperty(id int, prop text) RETURNS int LANGUAGE sql STABLE AS
$$ SELECT CASE lower(prop)
    WHEN 'isprimarykey' THEN (SELECT count(*)::int FROM pg_constraint WHERE oid = id AND contype = 'p') + (SELECT count(*)::int FROM pg_index WHERE indexrelid = id AND indisprimary)
    WHEN 'isforeignkey' THEN (SELECT count(*)::int FROM pg_constraint WHERE oid = id AND contype = 'f')
    WHEN 'isusertable' THEN (SELECT count(*)::int FROM pg_class WHERE oid = id AND relkind = 'r')
    WHEN 'istable' THEN (SELECT count(*)::int FROM pg_class WHERE oid = id AND relkind = 'r')
    WHEN 'isview' THEN (SELECT count(*)::int FROM pg_class WHERE oid = id AND relkind = 'v')
    WHEN 'tablehasidentity' THEN (SELECT least(count(*), 1)::int FROM pg_attribute WHERE attrelid = id AND attidentity <> '')
    ELSE NULL END $$;
-- Names and types as the T-SQL wrote them are kept as comments (name, a tab, type); these read them back.
CREATE OR REPLACE FUNCTION tsql.written_table(rel oid, relname name) RETURNS text LANGUAGE sql STABLE AS
$f$ SELECT coalesce(obj_description(rel, 'pg_class'), relname::text) $f$;
CREATE OR REPLACE FUNCTION tsql.written_column(rel oid, num smallint, attname name) RETURNS text LANGUAGE sql STABLE AS
$f$ SELECT split_part(coalesce(col_description(rel, num), attname::text), E'\t', 1) $f$;
CREATE OR REPLACE FUNCTION tsql.written_type(rel oid, num smallint) RETURNS text LANGUAGE sql STABLE AS
$f$ SELECT nullif(split_part(coalesce(col_description(rel, num), ''), E'\t', 2), '') $f$;
CREATE OR REPLACE FUNCTION tsql.sqltype(t oid) RETURNS text LANGUAGE sql IMMUTABLE AS
$f$ SELECT CASE t WHEN 'int4'::regtype THEN 'int' WHEN 'int8'::regtype THEN 'bigint' WHEN 'int2'::regtype THEN 'smallint'
  WHEN 'bool'::regtype THEN 'bit' WHEN 'numeric'::regtype THEN 'decimal' WHEN 'float8'::regtype THEN 'float' WHEN 'float4'::regtype THEN 'real'
  WHEN 'timestamp'::regtype THEN 'datetime' WHEN 'timestamptz'::regtype THEN 'datetimeoffset' WHEN 'date'::regtype THEN 'date'
  WHEN 'time'::regtype THEN 'time' WHEN 'bytea'::regtype THEN 'varbinary' WHEN 'uuid'::regtype THEN 'uniqueidentifier'
  WHEN 'bpchar'::regtype THEN 'char' WHEN 'varchar'::regtype THEN 'varchar' ELSE 'nvarchar' END $f$;
-- SQL Server's catalog views, for the current database (the first schema of the search path).
CREATE SCHEMA IF NOT EXISTS sys;
CREATE OR REPLACE VIEW sys.objects AS
  SELECT c.oid::int AS object_id, tsql.written_table(c.oid, c.relname)::citext AS name, c.relnamespace::int AS schema_id,
         (CASE c.relkind WHEN 'v' THEN 'V' ELSE 'U' END)::citext AS type,
         (CASE c.relkind WHEN 'v' THEN 'VIEW' ELSE 'USER_TABLE' END)::citext AS type_desc, 0 AS parent_object_id
  FROM pg_class c WHERE c.relkind IN ('r', 'v', 'p') AND (c.relnamespace = current_schema()::regnamespace OR c.relnamespace = pg_my_temp_schema())
  UNION ALL
  SELECT k.oid::int, k.conname::citext, k.connamespace::int,
         (CASE k.contype WHEN 'p' THEN 'PK' WHEN 'f' THEN 'F' WHEN 'u' THEN 'UQ' ELSE 'C' END)::citext,
         (CASE k.contype WHEN 'p' THEN 'PRIMARY_KEY_CONSTRAINT' WHEN 'f' THEN 'FOREIGN_KEY_CONSTRAINT' WHEN 'u' THEN 'UNIQUE_CONSTRAINT' ELSE 'CHECK_CONSTRAINT' END)::citext,
         k.conrelid::int
  FROM pg_constraint k WHERE k.connamespace = current_schema()::regnamespace;
CREATE OR REPLACE VIEW sys.tables AS SELECT object_id, name, schema_id, type, type_desc FROM sys.objects WHERE type = 'U';
CREATE OR REPLACE VIEW sys.columns AS
  SELECT a.attrelid::int AS object_id, tsql.written_column(a.attrelid, a.attnum, a.attname)::citext AS name, a.attnum::int AS column_id, a.atttypid::int AS system_type_id,
         (CASE WHEN a.attlen > 0 THEN a.attlen ELSE a.atttypmod - 4 END)::smallint AS max_length,
         NOT a.attnotnull AS is_nullable, a.attidentity <> '' AS is_identity
  FROM pg_attribute a JOIN pg_class c ON c.oid = a.attrelid
  WHERE a.attnum > 0 AND NOT a.attisdropped AND (c.relnamespace = current_schema()::regnamespace OR c.relnamespace = pg_my_temp_schema());
CREATE OR REPLACE VIEW sys.indexes AS
  SELECT i.indrelid::int AS object_id, ic.relname::citext AS name, i.indexrelid::int AS index_id, i.indisprimary AS is_primary_key,
         i.indisunique AS is_unique, (CASE WHEN i.indisclustered THEN 'CLUSTERED' ELSE 'NONCLUSTERED' END)::citext AS type_desc
  FROM pg_index i JOIN pg_class ic ON ic.oid = i.indexrelid WHERE ic.relnamespace = current_schema()::regnamespace;
CREATE OR REPLACE VIEW sys.index_columns AS
  SELECT i.indrelid::int AS object_id, i.indexrelid::int AS index_id, k.attnum::int AS column_id, k.ord::int AS key_ordinal, k.ord::int AS index_column_id
  FROM pg_index i JOIN pg_class ic ON ic.oid = i.indexrelid, LATERAL unnest(i.indkey) WITH ORDINALITY AS k(attnum, ord)
  WHERE ic.relnamespace = current_schema()::regnamespace;
CREATE OR REPLACE VIEW sys.schemas AS SELECT 1 AS schema_id, 'dbo'::citext AS name;
CREATE OR REPLACE VIEW sys.databases AS
  SELECT n.oid::int AS database_id, coalesce(obj_description(n.oid, 'pg_namespace'), n.nspname)::citext AS name FROM pg_namespace n
  WHERE n.nspname NOT LIKE 'pg\_%' AND n.nspname NOT IN ('information_schema', 'tsql', 'sys', 'public', 'tsql_is');
CREATE OR REPLACE FUNCTION tsql.db_id(name text) RETURNS int LANGUAGE sql STABLE AS
$$ SELECT oid::int FROM pg_namespace WHERE nspname = lower(name) $$;
CREATE OR REPLACE FUNCTION tsql.patindex(pattern text, s text) RETURNS int LANGUAGE sql IMMUTABLE AS
$$ SELECT coalesce((SELECT length(m[1]) + 1 FROM regexp_match(s, '^(.*?)' || regexp_replace(replace(replace(trim(both '%' from pattern), '_', '.'), '%', '.*'), '\[\^', '[^', 'g')) AS m), 0) $$;
-- The sessions of the stand-in name their SQL Server database in application_name.
CREATE OR REPLACE VIEW sys.sysprocesses AS
  SELECT a.pid AS spid, tsql.db_id(a.application_name) AS dbid, coalesce(host(a.client_addr), 'localhost')::citext AS hostname,
         a.usename::citext AS loginame, a.state::citext AS status
  FROM pg_stat_activity a WHERE a.datname = current_database() AND a.backend_type = 'client backend';
DROP VIEW IF EXISTS sys.database_files;
CREATE OR REPLACE VIEW sys.database_files AS
  SELECT 0 AS type, current_schema()::citext AS name, ('/var/lib/postgresql/' || current_schema() || '.mdf')::citext AS physical_name,
         (SELECT coalesce(sum(pg_total_relation_size(c.oid)), 0) / 8192 FROM pg_class c WHERE c.relnamespace = current_schema()::regnamespace)::int AS size;
CREATE OR REPLACE VIEW sys.types AS
  SELECT NULL::citext AS name, 0 AS system_type_id, 0 AS user_type_id, false AS is_nullable, 0 AS max_length, false AS is_table_type, false AS is_user_defined WHERE false;
CREATE OR REPLACE VIEW sys.assemblies AS SELECT NULL::citext AS name, 0 AS assembly_id WHERE false;
CREATE OR REPLACE VIEW sys.assembly_types AS
  SELECT NULL::citext AS assembly_class, 0 AS assembly_id, false AS is_nullable, false AS is_fixed_length, 0 AS max_length WHERE false;
-- INFORMATION_SCHEMA of the current database, names compared without case as SQL Server does.
CREATE SCHEMA IF NOT EXISTS tsql_is;
DROP VIEW IF EXISTS tsql_is.tables, tsql_is.columns, tsql_is.key_column_usage, tsql_is.table_constraints, tsql_is.referential_constraints;
CREATE VIEW tsql_is.tables AS
  SELECT current_schema()::citext AS table_catalog, 'dbo'::citext AS table_schema, coalesce(dt.description, c.relname::text)::citext AS table_name,
         (CASE c.relkind WHEN 'v' THEN 'VIEW' ELSE 'BASE TABLE' END)::citext AS table_type
  FROM pg_class c LEFT JOIN pg_description dt ON dt.objoid = c.oid AND dt.classoid = 'pg_class'::regclass AND dt.objsubid = 0
  WHERE c.relnamespace = current_schema()::regnamespace AND c.relkind IN ('r', 'v', 'p');
CREATE VIEW tsql_is.columns AS
  SELECT current_schema()::citext AS table_catalog, 'dbo'::citext AS table_schema, coalesce(dt.description, c.relname::text)::citext AS table_name,
         split_part(coalesce(dc.description, a.attname::text), E'\t', 1)::citext AS column_name, a.attnum::int AS ordinal_position,
         pg_get_expr(d.adbin, d.adrelid)::citext AS column_default, (CASE WHEN a.attnotnull THEN 'NO' ELSE 'YES' END)::citext AS is_nullable,
         coalesce(split_part(tsql.written_type(a.attrelid, a.attnum), '(', 1), tsql.sqltype(a.atttypid))::citext AS data_type,
         (CASE WHEN tsql.written_type(a.attrelid, a.attnum) ~* '\(max\)' THEN -1
               WHEN tsql.written_type(a.attrelid, a.attnum) ~* '^n?(var)?char\(\d+\)' THEN substring(tsql.written_type(a.attrelid, a.attnum) from '\((\d+)\)')::int
               WHEN tsql.written_type(a.attrelid, a.attnum) ~* '^n?(var)?char$' THEN 1
               WHEN tsql.written_type(a.attrelid, a.attnum) ~* '^(n?text|xml)$' THEN 2147483647
               WHEN a.atttypid IN ('varchar'::regtype, 'bpchar'::regtype) AND a.atttypmod > 0 THEN a.atttypmod - 4
               WHEN a.atttypid IN ('text'::regtype) OR t.typname = 'citext' THEN -1 END) AS character_maximum_length,
         (CASE WHEN a.atttypid = 'numeric'::regtype AND a.atttypmod > 0 THEN ((a.atttypmod - 4) >> 16) & 65535
               WHEN a.atttypid = 'int4'::regtype THEN 10 WHEN a.atttypid = 'int8'::regtype THEN 19
               WHEN a.atttypid = 'int2'::regtype THEN 5 WHEN a.atttypid = 'float8'::regtype THEN 53 WHEN a.atttypid = 'float4'::regtype THEN 24 END)::int AS numeric_precision,
         (CASE WHEN a.atttypid = 'numeric'::regtype AND a.atttypmod > 0 THEN (a.atttypmod - 4) & 65535
               WHEN a.atttypid IN ('int4'::regtype, 'int8'::regtype, 'int2'::regtype) THEN 0 END)::int AS numeric_scale
  FROM pg_class c JOIN pg_attribute a ON a.attrelid = c.oid JOIN pg_type t ON t.oid = a.atttypid
       LEFT JOIN pg_attrdef d ON d.adrelid = a.attrelid AND d.adnum = a.attnum
       LEFT JOIN pg_description dt ON dt.objoid = c.oid AND dt.classoid = 'pg_class'::regclass AND dt.objsubid = 0
       LEFT JOIN pg_description dc ON dc.objoid = c.oid AND dc.classoid = 'pg_class'::regclass AND dc.objsubid = a.attnum
  WHERE c.relnamespace = current_schema()::regnamespace AND c.relkind IN ('r', 'v', 'p') AND a.attnum > 0 AND NOT a.attisdropped;
-- The keys' columns are read once per statement (a function's rows are kept), not again for each row of a query
-- that names them in a correlated subquery; the names above are joined, not looked up row by row, for the same reason.
CREATE OR REPLACE FUNCTION tsql.key_column_usage() RETURNS TABLE (constraint_name citext, table_schema citext, table_name citext,
  column_name citext, ordinal_position int) LANGUAGE plpgsql STABLE AS
$f$ BEGIN RETURN QUERY
  SELECT k.conname::citext, 'dbo'::citext, tsql.written_table(c.oid, c.relname)::citext,
         tsql.written_column(a.attrelid, a.attnum, a.attname)::citext, u.ord::int
  FROM pg_constraint k JOIN pg_class c ON c.oid = k.conrelid CROSS JOIN LATERAL unnest(k.conkey) WITH ORDINALITY AS u(num, ord)
       JOIN pg_attribute a ON a.attrelid = k.conrelid AND a.attnum = u.num
  WHERE k.connamespace = current_schema()::regnamespace AND k.contype IN ('p', 'u', 'f');
END $f$;
CREATE VIEW tsql_is.key_column_usage AS SELECT * FROM tsql.key_column_usage();
CREATE VIEW tsql_is.table_constraints AS
  SELECT k.conname::citext AS constraint_name, 'dbo'::citext AS table_schema, tsql.written_table(c.oid, c.relname)::citext AS table_name,
         (CASE k.contype WHEN 'p' THEN 'PRIMARY KEY' WHEN 'f' THEN 'FOREIGN KEY' WHEN 'u' THEN 'UNIQUE' ELSE 'CHECK' END)::citext AS constraint_type
  FROM pg_constraint k JOIN pg_class c ON c.oid = k.conrelid WHERE k.connamespace = current_schema()::regnamespace;
CREATE VIEW tsql_is.referential_constraints AS
  SELECT k.conname::citext AS constraint_name, r.conname::citext AS unique_constraint_name,
         (CASE k.confupdtype WHEN 'c' THEN 'CASCADE' WHEN 'n' THEN 'SET NULL' WHEN 'd' THEN 'SET DEFAULT' ELSE 'NO ACTION' END)::citext AS update_rule,
         (CASE k.confdeltype WHEN 'c' THEN 'CASCADE' WHEN 'n' THEN 'SET NULL' WHEN 'd' THEN 'SET DEFAULT' ELSE 'NO ACTION' END)::citext AS delete_rule
  FROM pg_constraint k LEFT JOIN pg_constraint r ON r.conindid = k.conindid AND r.contype IN ('p', 'u')
  WHERE k.connamespace = current_schema()::regnamespace AND k.contype = 'f';
CREATE OR REPLACE FUNCTION tsql.round(double precision, int) RETURNS double precision LANGUAGE sql IMMUTABLE AS 'SELECT round($1::numeric, $2)::double precision';
CREATE OR REPLACE FUNCTION tsql.round(int, int) RETURNS int LANGUAGE sql IMMUTABLE AS 'SELECT round($1::numeric, $2)::int';
CREATE OR REPLACE FUNCTION tsql.round(numeric, int, int) RETURNS numeric LANGUAGE sql IMMUTABLE AS 'SELECT CASE WHEN $3 = 0 THEN round($1, $2) ELSE trunc($1, $2) END';
-- SUM and AVG keep SQL Server's result types (SUM(int) is int, AVG(int) is int).
DO $$ BEGIN
  CREATE AGGREGATE tsql.tsum(int) (SFUNC = int4pl, STYPE = int);
  CREATE AGGREGATE tsql.tsum(bigint) (SFUNC = int8pl, STYPE = bigint);
  CREATE AGGREGATE tsql.tsum(numeric) (SFUNC = numeric_add, STYPE = numeric);
  CREATE AGGREGATE tsql.tsum(double precision) (SFUNC = float8pl, STYPE = double precision);
EXCEPTION WHEN duplicate_function OR duplicate_object THEN NULL; END $$;
CREATE OR REPLACE FUNCTION tsql.avg_int_final(bigint[]) RETURNS int LANGUAGE sql IMMUTABLE AS
'SELECT CASE WHEN $1[1] = 0 THEN NULL ELSE ($1[2] / $1[1])::int END';
CREATE OR REPLACE FUNCTION tsql.avg_num_accum(numeric[], numeric) RETURNS numeric[] LANGUAGE sql IMMUTABLE STRICT AS
'SELECT ARRAY[$1[1] + 1, $1[2] + $2]';
CREATE OR REPLACE FUNCTION tsql.avg_num_final(numeric[]) RETURNS numeric LANGUAGE sql IMMUTABLE AS
'SELECT CASE WHEN $1[1] = 0 THEN NULL ELSE round($1[2] / $1[1], greatest(6, scale($1[2]))) END';
CREATE OR REPLACE FUNCTION tsql.avg_flt_accum(double precision[], double precision) RETURNS double precision[] LANGUAGE sql IMMUTABLE STRICT AS
'SELECT ARRAY[$1[1] + 1, $1[2] + $2]';
CREATE OR REPLACE FUNCTION tsql.avg_flt_final(double precision[]) RETURNS double precision LANGUAGE sql IMMUTABLE AS
'SELECT CASE WHEN $1[1] = 0 THEN NULL ELSE $1[2] / $1[1] END';
DO $$ BEGIN
  CREATE AGGREGATE tsql.tavg(int) (SFUNC = int4_avg_accum, STYPE = bigint[], FINALFUNC = tsql.avg_int_final, INITCOND = '{0,0}');
  CREATE AGGREGATE tsql.tavg(numeric) (SFUNC = tsql.avg_num_accum, STYPE = numeric[], FINALFUNC = tsql.avg_num_final, INITCOND = '{0,0}');
  CREATE AGGREGATE tsql.tavg(double precision) (SFUNC = tsql.avg_flt_accum, STYPE = double precision[], FINALFUNC = tsql.avg_flt_final, INITCOND = '{0,0}');
EXCEPTION WHEN duplicate_function OR duplicate_object THEN NULL; END $$;
";
    }
}
