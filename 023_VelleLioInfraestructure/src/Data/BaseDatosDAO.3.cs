/*
 * Gives the database DAO its SQL helpers and the database-level operations built on them:
 * connection strings from a BaseDatos entity, existence checks, create and drop, schema and patch
 * scripts, backup, restore, rename and the id row of tblBaseDatos. Every statement goes through
 * CrearComando, and the Consultar, Escalar and Ejecutar overloads either open and close their own
 * connection from a string or run on the connection of a transaction the caller owns. Server-wide
 * statements use a connection to master from CrearConexionServidor, while scripts, versions and
 * ids go to the database itself through CrearConexionBaseDatos. CrearTablas has to run before
 * CrearRelaciones, which skips any pair whose tables are not there yet.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using VelleLio.Base.Utils;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace VelleLio.Infraestructure.Data
{
    /// <summary>
    /// The databases themselves: connection strings, the creation flow (VerificarAccesoServidor,
    /// ExisteBaseDatos, CrearBaseDatos, CrearTablas, CrearVersion, CrearRelaciones), versions,
    /// backup, restore, rename, patches and the database id. The scripts are the web app's own
    /// (Scripts\BaseDatos\*.sql, Scripts\Parches\Fuente|Destino\*.sql under the base directory given);
    /// a database whose name ends in _XML is the companion that keeps the XML of the vouchers
    /// (tblCFD_XML). New SQL takes its values as parameters (@p0, @p1 ... in the order given).
    /// </summary>
    public partial class BaseDatosDAO : IBaseDatosDAO
    {
        /// <summary>
        /// Command timeout in seconds, as SqlCommand.CommandTimeout counts it, set on every command
        /// built by CrearComando so long scripts, backups and restores are not cut off by the
        /// default of 30 seconds.
        /// </summary>
        private const int TiempoEspera = 900000;

        #region Ejecución

        internal static SqlCommand CrearComando(SqlConnection conexion, SqlTransaction trans, string sql, object[] valores)
        {
            SqlCommand cmd = conexion.CreateCommand();
            cmd.Transaction = trans;
            cmd.CommandText = sql;
            cmd.CommandTimeout = TiempoEspera;
            for (int i = 0; valores != null && i < valores.Length; i++)
            {
                cmd.Parameters.AddWithValue("@p" + i, valores[i] ?? DBNull.Value);
            }
            return cmd;
        }

        /// <summary>
        /// The connection lives only for this query; the reader is loaded completely into a
        /// DataTable named "tabla" before the connection is disposed, so the result can be used
        /// after return.
        /// </summary>
        internal static DataTable Consultar(string conn, string sql, params object[] valores)
        {
            DataTable dt = new DataTable("tabla");
            using (SqlConnection conexion = new SqlConnection(conn))
            {
                conexion.Open();
                using (SqlCommand cmd = CrearComando(conexion, null, sql, valores))
                {
                    dt.Load(cmd.ExecuteReader());
                }
            }
            return dt;
        }

        /// <summary>
        /// Runs on the caller's transaction and connection, which stay open here; committing or
        /// rolling back is left to the caller.
        /// </summary>
        internal static DataTable Consultar(SqlTransaction trans, string sql, params object[] valores)
        {
            DataTable dt = new DataTable("tabla");
            using (SqlCommand cmd = CrearComando(trans.Connection, trans, sql, valores))
            {
                dt.Load(cmd.ExecuteReader());
            }
            return dt;
        }

        /// <summary>
        /// Answers the first column of the first row, or null when the query gives no rows; Texto
        /// turns that null, and DBNull, into "".
        /// </summary>
        internal static object Escalar(string conn, string sql, params object[] valores)
        {
            using (SqlConnection conexion = new SqlConnection(conn))
            {
                conexion.Open();
                using (SqlCommand cmd = CrearComando(conexion, null, sql, valores))
                {
                    return cmd.ExecuteScalar();
                }
            }
        }

        internal static object Escalar(SqlTransaction trans, string sql, params object[] valores)
        {
            using (SqlCommand cmd = CrearComando(trans.Connection, trans, sql, valores))
            {
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>
        /// Answers the affected-row count that ExecuteNonQuery reports.
        /// </summary>
        internal static int Ejecutar(string conn, string sql, params object[] valores)
        {
            using (SqlConnection conexion = new SqlConnection(conn))
            {
                conexion.Open();
                using (SqlCommand cmd = CrearComando(conexion, null, sql, valores))
                {
                    return cmd.ExecuteNonQuery();
                }
            }
        }

        internal static int Ejecutar(SqlTransaction trans, string sql, params object[] valores)
        {
            using (SqlCommand cmd = CrearComando(trans.Connection, trans, sql, valores))
            {
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Turns a scalar or a cell into text, with null and DBNull both giving "", so
        /// ObtenerBaseDatosId and EstadoBaseDatos answer "" for an empty tblBaseDatos instead of
        /// throwing.
        /// </summary>
        private static string Texto(object valor)
        {
            return valor == null || valor == DBNull.Value ? string.Empty : valor.ToString();
        }

        /// <summary>
        /// A database name as an identifier: [name], with "]" doubled.
        /// </summary>
        private static string Identificador(string nombre)
        {
            // Used where a name cannot be a parameter (CREATE, DROP, BACKUP, RESTORE, ALTER).
            // Example: "a]b" gives "[a]]b]"; null gives "[]".
            return "[" + (nombre ?? string.Empty).Replace("]", "]]") + "]";
        }

        /// <summary>
        /// Runs a script, batch by batch (batches are separated by lines holding only GO).
        /// </summary>
        private static void EjecutarScript(string conn, string script)
        {
            // The pattern matches a line holding only GO, in any case, with optional spaces and
            // semicolon; GO is a client-side separator the server does not accept. Example:
            // "create table x ...\nGO\ninsert ..." splits into two batches.
            string[] lotes = Regex.Split(script, @"^\s*GO\s*;?\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase);
            using (SqlConnection conexion = new SqlConnection(conn))
            {
                conexion.Open();
                // Batches run in order on one connection without a transaction: a failing batch
                // throws, later ones do not run and earlier ones stay applied.
                foreach (string lote in lotes)
                {
                    // Empty or blank pieces, such as the text after a final GO, are skipped
                    // because executing a command with empty text throws.
                    if (lote.Trim().Length == 0)
                    {
                        continue;
                    }
                    using (SqlCommand cmd = CrearComando(conexion, null, lote, null))
                    {
                        cmd.ExecuteNonQuery();
                    }
                }
            }
        }

        private static string RutaScripts(string ruta, string carpeta)
        {
            // A null ruta falls back to the running application's base directory. Example: ruta
            // "C:\web", carpeta "Parches" gives "C:\web\Scripts\Parches".
            return Path.Combine(ruta ?? AppDomain.CurrentDomain.BaseDirectory, "Scripts", carpeta);
        }

        #endregion

        #region Conexiones

        private static SqlConnectionStringBuilder CrearConstructor(BaseDatos entity, string catalogo)
        {
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
            builder.DataSource = entity.Servidor;
            builder.InitialCatalog = catalogo;
            // A null or empty Login selects Windows integrated security; otherwise a SQL login is
            // used, with a null password sent as empty.
            if (string.IsNullOrEmpty(entity.Login))
            {
                builder.IntegratedSecurity = true;
            }
            else
            {
                builder.UserID = entity.Login;
                builder.Password = entity.Password ?? string.Empty;
            }
            return builder;
        }

        public string CrearConexionBaseDatos(BaseDatos entity)
        {
            return CrearConstructor(entity, entity.NombreBaseDatos).ConnectionString;
        }

        public string CrearConexionServidor(BaseDatos entity)
        {
            // master keeps server-level statements independent of whether the target database
            // exists and avoids holding a connection inside it.
            return CrearConstructor(entity, "master").ConnectionString;
        }

        public string ObtenerNombreBaseDatos(string Conn)
        {
            return new SqlConnectionStringBuilder(Conn).InitialCatalog;
        }

        /// <summary>
        /// The database a connection string points at: its server, name and credentials.
        /// </summary>
        public BaseDatos ObtenerBaseDatosEntidad(string Conn)
        {
            // Reverses CrearConstructor; under integrated security UserID and Password come back
            // empty, which again selects integrated security when the entity is turned into a
            // connection string.
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(Conn);
            return new BaseDatos
            {
                Servidor = builder.DataSource,
                NombreBaseDatos = builder.InitialCatalog,
                Login = builder.UserID,
                Password = builder.Password,
                esServidorSQL = true
            };
        }

        public void LimpiarPoolConexiones()
        {
            // Pooled connections left open on a database would keep DROP, RESTORE or a rename from
            // getting it, so all pools are emptied first.
            SqlConnection.ClearAllPools();
        }

        #endregion

        #region Creación de la base de datos

        /// <summary>
        /// Whether the server answers with the entity's credentials.
        /// </summary>
        public bool VerificarAccesoServidor(BaseDatos entity)
        {
            // Only a SqlException counts as no access; any other exception reaches the caller.
            try
            {
                using (SqlConnection conexion = new SqlConnection(CrearConexionServidor(entity)))
                {
                    conexion.Open();
                    return true;
                }
            }
            catch (SqlException)
            {
                return false;
            }
        }

        public bool ExisteBaseDatos(BaseDatos entity)
        {
            // The name is passed as a parameter and compared under the server's collation.
            return Convert.ToInt32(Escalar(CrearConexionServidor(entity), "select count(*) from sys.databases where name = @p0", entity.NombreBaseDatos)) > 0;
        }

        public void CrearBaseDatos(BaseDatos entity)
        {
            Ejecutar(CrearConexionServidor(entity), "CREATE DATABASE " + Identificador(entity.NombreBaseDatos));
        }

        public void EliminarBaseDatos(BaseDatos entity)
        {
            LimpiarPoolConexiones();
            Ejecutar(CrearConexionServidor(entity), "DROP DATABASE " + Identificador(entity.NombreBaseDatos));
        }

        /// <summary>
        /// Runs the schema script of the web app under ruta: Scripts\BaseDatos\CrearTablas.sql, or
        /// CrearTablasXML.sql for the _XML companion.
        /// </summary>
        public void CrearTablas(BaseDatos entity, string ruta)
        {
            // The companion is detected by suffix ignoring case: "Ventas_xml" takes
            // CrearTablasXML.sql; a missing file throws before any SQL runs.
            string archivo = entity.NombreBaseDatos.EndsWith("_XML", StringComparison.OrdinalIgnoreCase) ? "CrearTablasXML.sql" : "CrearTablas.sql";
            EjecutarScript(CrearConexionBaseDatos(entity), File.ReadAllText(Path.Combine(RutaScripts(ruta, "BaseDatos"), archivo)));
        }

        /// <summary>
        /// Stores the version of the database (the entity's, else the application's) under
        /// tblConfiguracionGlobal campo 'Version'.
        /// </summary>
        public void CrearVersion(BaseDatos entity)
        {
            // An empty VersionActual means a new database, which is stamped with the running
            // assembly's version.
            string version = string.IsNullOrEmpty(entity.VersionActual) ? Convert.ToString(Tools.GetAssemblyVersion()) : entity.VersionActual;
            ConfigPut(CrearConexionBaseDatos(entity), "Version", version);
        }

        /// <summary>
        /// Adds to the database the foreign keys of ObtenerListaRelaciones whose tables it holds.
        /// </summary>
        public void CrearRelaciones(BaseDatos entity, string ruta)
        {
            string conn = CrearConexionBaseDatos(entity);
            foreach (Relacion relacion in ObtenerListaRelaciones())
            {
                // A key is added only when both of its tables exist, so the same list can run on a
                // database that lacks some of them; the script from Imprimir goes through the same
                // GO splitting as any file.
                if (ExisteTabla(conn, relacion.Tabla1) && ExisteTabla(conn, relacion.Tabla2))
                {
                    EjecutarScript(conn, relacion.Imprimir());
                }
            }
        }

        /// <summary>
        /// The foreign keys between the tables of a company database.
        /// </summary>
        public List<Relacion> ObtenerListaRelaciones()
        {
            // Six pairs, four of them with DeleteCascade; Tabla1 and Tabla2 are joined on Columna.
            List<Relacion> _listaRelaciones = new List<Relacion>();
            _listaRelaciones.Add(new Relacion() { Tabla1 = "tblSucursales", Tabla2 = "tblEmpresas", Columna = "idEmpresa", DeleteCascade = false });
            _listaRelaciones.Add(new Relacion() { Tabla1 = "tblUsuarios", Tabla2 = "tblPerfiles", Columna = "idPerfil", DeleteCascade = false });
            _listaRelaciones.Add(new Relacion() { Tabla1 = "tblUsuarioSucursales", Tabla2 = "tblUsuarios", Columna = "idUsuario", DeleteCascade = true });
            _listaRelaciones.Add(new Relacion() { Tabla1 = "tblUsuarioSucursales", Tabla2 = "tblSucursales", Columna = "idSucursal", DeleteCascade = true });
            _listaRelaciones.Add(new Relacion() { Tabla1 = "tblSesionesUsuarios", Tabla2 = "tblUsuarios", Columna = "idUsuario", DeleteCascade = true });
            _listaRelaciones.Add(new Relacion() { Tabla1 = "tblPerfilesMenus", Tabla2 = "tblPerfiles", Columna = "idPerfil", DeleteCascade = true });
            return _listaRelaciones;
        }

        public string ObtenerVersionBaseDatos(BaseDatos entity)
        {
            return ConfigGet(CrearConexionBaseDatos(entity), "Version");
        }

        public string ObtenerVersionActualBaseDatos(BaseDatos entity)
        {
            // Gives the same value as ObtenerVersionBaseDatos.
            return ObtenerVersionBaseDatos(entity);
        }

        #endregion

        #region Servidor

        /// <summary>
        /// The folder of the database's data file on its server (ending in "\").
        /// </summary>
        public string ObtenerDirectorioFisicoSQL(BaseDatos entity)
        {
            // type 0 selects the rows (data) file; the path is as the server reports it, so it
            // names a folder on the server.
            string archivo = Texto(Escalar(CrearConexionBaseDatos(entity), "select top 1 physical_name from sys.database_files where type = 0"));
            // Both separators are checked. Example: "D:\Data\Ventas.mdf" gives "D:\Data\"; a path
            // with no separator, or "" when nothing is found, comes back unchanged.
            int separador = Math.Max(archivo.LastIndexOf('\\'), archivo.LastIndexOf('/'));
            return separador >= 0 ? archivo.Substring(0, separador + 1) : archivo;
        }

        /// <summary>
        /// Backs the database up to entity.RutaRespaldo (a file on the server).
        /// </summary>
        public void RespaldarBaseDatos(BaseDatos entity)
        {
            // WITH INIT overwrites the backup sets already in the file; the path is opened by the
            // server process, not by the web machine.
            Ejecutar(CrearConexionServidor(entity), "BACKUP DATABASE " + Identificador(entity.NombreBaseDatos) + " TO DISK = @p0 WITH INIT", entity.RutaRespaldo);
        }

        /// <summary>
        /// Restores the backup file over the database (creating it when missing).
        /// </summary>
        public void RestaurarBaseDatos(BaseDatos entity, string rutaArchivo)
        {
            LimpiarPoolConexiones();
            // WITH REPLACE lets the restore overwrite an existing database of that name even when
            // the backup came from a differently named one.
            Ejecutar(CrearConexionServidor(entity), "RESTORE DATABASE " + Identificador(entity.NombreBaseDatos) + " FROM DISK = @p0 WITH REPLACE", rutaArchivo);
        }

        public void RenombrarBaseDatos(BaseDatos entity, string NuevoNombre, string NombreAnterior)
        {
            LimpiarPoolConexiones();
            Ejecutar(CrearConexionServidor(entity), "ALTER DATABASE " + Identificador(NombreAnterior) + " MODIFY NAME = " + Identificador(NuevoNombre));
        }

        /// <summary>
        /// The user databases of the server conn points at.
        /// </summary>
        public IList<BaseDatos> ObtenerListaBaseDatosServidor(string conn)
        {
            // Server and credentials for every listed entry are copied from conn, so each entry
            // can build its own connection strings.
            BaseDatos servidor = ObtenerBaseDatosEntidad(conn);
            IList<BaseDatos> lista = new List<BaseDatos>();
            // The four system databases are left out; names come sorted alphabetically.
            DataTable dt = Consultar(conn, "select name from sys.databases where name not in ('master','tempdb','model','msdb') order by name");
            foreach (DataRow row in dt.Rows)
            {
                lista.Add(new BaseDatos
                {
                    NombreBaseDatos = row[0].ToString(),
                    Servidor = servidor.Servidor,
                    Login = servidor.Login,
                    Password = servidor.Password,
                    esServidorSQL = true
                });
            }
            return lista;
        }

        /// <summary>
        /// The connections open on the database (host and login of each), in entity.ConexionesActivas.
        /// </summary>
        public BaseDatos ObtenerConexionesActivas(BaseDatos entity)
        {
            DataTable dt = Consultar(CrearConexionServidor(entity), "select hostname, loginame from sys.sysprocesses where dbid = DB_ID(@p0)", entity.NombreBaseDatos);
            // sysprocesses pads hostname and loginame, so each is trimmed before joining as "host
            // login"; null columns become "".
            entity.ConexionesActivas = dt.Rows.Cast<DataRow>().Select(r => (object)(Texto(r[0]).Trim() + " " + Texto(r[1]).Trim())).ToList();
            return entity;
        }

        #endregion

        #region Parches

        /// <summary>
        /// The folder is Scripts\Parches plus the enum member's name; a missing folder means no
        /// patches. Files sort by name ignoring case, so "10.sql" runs before "2.sql".
        /// </summary>
        private static string[] ObtenerParches(string ruta, EnumTipoParche tipoParche)
        {
            string carpeta = Path.Combine(RutaScripts(ruta, "Parches"), tipoParche.ToString());
            if (!Directory.Exists(carpeta))
            {
                return new string[0];
            }
            return Directory.GetFiles(carpeta, "*.sql").OrderBy(f => f, StringComparer.OrdinalIgnoreCase).ToArray();
        }

        /// <summary>
        /// How many patch scripts of that kind the web app ships (Scripts\Parches\Fuente|Destino).
        /// </summary>
        public int ObtenerTotalParches(BaseDatos entity, string ruta, EnumTipoParche tipoParche)
        {
            return ObtenerParches(ruta, tipoParche).Length;
        }

        /// <summary>
        /// Runs the patch scripts of that kind on the database in name order; each advances the
        /// progress by porcentajeActividad, and cb hears of each.
        /// </summary>
        public double EjecutarParches(BaseDatos entity, string ruta, EnumTipoParche tipoParche, double porcentajeGlobal, double porcentajeActividad, EventHandler cb = null)
        {
            string conn = CrearConexionBaseDatos(entity);
            // A failing script throws, leaving the earlier ones applied. Example: porcentajeGlobal
            // 40, porcentajeActividad 5 and three scripts answer 55.
            foreach (string parche in ObtenerParches(ruta, tipoParche))
            {
                EjecutarScript(conn, File.ReadAllText(parche));
                porcentajeGlobal += porcentajeActividad;
                if (cb != null)
                {
                    // The handler gets EventArgs.Empty, with no progress value in it; it hears
                    // once per finished script.
                    cb(this, EventArgs.Empty);
                }
            }
            return porcentajeGlobal;
        }

        /// <summary>
        /// Runs the filter script scomando (a file) on the database with @idEmpresa and @idSucursal
        /// set to the company and branch kept.
        /// </summary>
        public void AplicarFiltrosBaseDatos(BaseDatos entity, int iempresa, int isucursal, string scomando)
        {
            using (SqlConnection conexion = new SqlConnection(CrearConexionBaseDatos(entity)))
            {
                conexion.Open();
                // The whole file goes as one command, with no GO splitting, and its text must use
                // @idEmpresa and @idSucursal.
                using (SqlCommand cmd = CrearComando(conexion, null, File.ReadAllText(scomando), null))
                {
                    cmd.Parameters.AddWithValue("@idEmpresa", iempresa);
                    cmd.Parameters.AddWithValue("@idSucursal", isucursal);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        #endregion

        #region Identificador de la base de datos

        public void GuardarBaseDatosId(string id, string conn)
        {
            // Both statements run in one batch, leaving tblBaseDatos with a single row: the given
            // id with status 1.
            Ejecutar(conn, "delete from tblBaseDatos; insert into tblBaseDatos (idBaseDatos, statusBaseDatos) values (@p0, 1)", id);
        }

        public string ObtenerBaseDatosId(string conn)
        {
            return Texto(Escalar(conn, "select top 1 idBaseDatos from tblBaseDatos"));
        }

        public void CambiarBaseDatosId(string conn, string id)
        {
            // Updates every row of tblBaseDatos; after GuardarBaseDatosId that is one row.
            Ejecutar(conn, "update tblBaseDatos set idBaseDatos = @p0", id);
        }

        /// <summary>
        /// The state flag of the database as text ("True"/"False"), or "" when it has none.
        /// </summary>
        public object EstadoBaseDatos(string conn)
        {
            return Texto(Escalar(conn, "select top 1 statusBaseDatos from tblBaseDatos"));
        }

        public bool ExisteTabla(string conn, string nombreTabla)
        {
            // The table is matched by name only, in any schema of the database.
            return Convert.ToInt32(Escalar(conn, "select count(*) from INFORMATION_SCHEMA.TABLES where TABLE_NAME = @p0", nombreTabla)) > 0;
        }

        #endregion
    }
}
