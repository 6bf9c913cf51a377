// Tests of the scheduler service (016 VelleLio.Services) through its own code: one pass of
// RespaldosService.VerificarProgramacion over a temporary DirectorioBase whose Config\BaseDatosCreadas.config
// registers two databases on the SQL Server stand-in (stubs/SqlServer, over PostgreSQL; see tests/SqlServer).
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using Quartz;
using Quartz.Impl;
using SuperADMINISTRADOR.Tests.SqlServer;
using VelleLio.Base.Security;
using Xunit;

namespace SuperADMINISTRADOR.Tests.Services
{
    /// <summary>
    /// Two registered databases: one whose backup settings start in two days at 03:30, one whose backup dates
    /// have passed. Each has an expired and a live user session. One pass of VerificarProgramacion runs in an
    /// application domain whose configuration is the service's own (appSettings, spring section, objects.xml).
    /// </summary>
    public sealed class PasadaServicio : IDisposable
    {
        /// <summary>
        /// These names are used for CREATE DATABASE and for the registry nodes. Vigente's backup
        /// range lies in the future, while Vencida's range is all of January 2020.
        /// </summary>
        public const string Vigente = "PruebasRespaldoVigente";
        public const string Vencida = "PruebasRespaldoVencida";
        /// <summary>
        /// These ids are stored in each database's tblBaseDatos and name the scheduler entries that
        /// UnaPasada reads: job "job"+id in group "group"+id, and trigger "trigger"+id.
        /// </summary>
        public const string IdVigente = "9001";
        public const string IdVencida = "9002";

        /// <summary>
        /// This server belongs to the fixture: it is created in the constructor and disposed in
        /// Dispose.
        /// </summary>
        private readonly StandInServer servidor;
        /// <summary>
        /// The path keeps a trailing directory separator, and the same text is written as the
        /// DirectorioBase appSetting.
        /// </summary>
        private readonly string directorio;
        /// <summary>
        /// The domain stays loaded after the pass and is unloaded only in Dispose.
        /// </summary>
        private readonly AppDomain dominio;

        /// <summary>
        /// One free port is picked and used twice: by the mail-receiving process and by the
        /// puertoSMTP row that the notice settings store.
        /// </summary>
        private readonly int puertoSmtp = Web.BaseDatosUtileriasTests.PuertoLibre();

        /// <summary>
        /// This is local time; the test converts it to UTC before comparing it with the trigger.
        /// </summary>
        public DateTime InicioVigente { get; private set; }

        public Programacion Resultado { get; private set; }

        /// <summary>
        /// All the work happens in this constructor: both databases, the registry file, the service
        /// configuration, the domain, and one pass while the mail process listens. The tests only
        /// read what the pass left behind.
        /// </summary>
        public PasadaServicio()
        {
            servidor = new StandInServer();
            // Two days from today at 03:30, matching DiversosRespaldoSucedeHora "03:30:00". If
            // today were the 10th, the start would be the 12th at 03:30.
            InicioVigente = DateTime.Today.AddDays(2).AddHours(3).AddMinutes(30);
            // The dates are written as dd/MM/yyyy, as the settings hold them, and the range ends
            // 40 days after today.
            CrearBaseDatos(Vigente, IdVigente, InicioVigente.ToString("dd/MM/yyyy"), DateTime.Today.AddDays(40).ToString("dd/MM/yyyy"));
            // The whole range lies in the past, so the pass should leave this database with no
            // next fire time.
            CrearBaseDatos(Vencida, IdVencida, "01/01/2020", "31/01/2020");

            // A unique temporary directory serves as the service's DirectorioBase; its Config
            // folder holds the registry file.
            directorio = Path.Combine(Path.GetTempPath(), "sa-servicio-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(Path.Combine(directorio, "Config"));
            string servidorSql = "127.0.0.1," + servidor.Port;
            // Both databases are registered under the group "Pruebas" on the same server.
            File.WriteAllText(Path.Combine(directorio, "Config", "BaseDatosCreadas.config"),
                "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<BD><BdGrupo><NombreGrupo>Pruebas</NombreGrupo><BaseDatos>\n" +
                NodoBaseDatos(Vigente, servidorSql) + NodoBaseDatos(Vencida, servidorSql) +
                "</BaseDatos></BdGrupo></BD>\n");

            // The file is named like the service executable's configuration and sits inside
            // DirectorioBase.
            string config = Path.Combine(directorio, "VelleLio.Services.exe.config");
            // Logging is turned off, DirectorioBase points at the temporary directory, and the
            // Spring context comes from the repository's 016_VelleLioServices/objects.xml.
            File.WriteAllText(config,
                "<configuration>\n" +
                "  <configSections>\n" +
                "    <sectionGroup name=\"spring\"><section name=\"context\" type=\"Spring.Context.Support.ContextHandler, Spring.Core\" /></sectionGroup>\n" +
                "  </configSections>\n" +
                "  <appSettings>\n" +
                "    <add key=\"GenerarLOG\" value=\"false\" />\n" +
                "    <add key=\"DirectorioBase\" value=\"" + directorio + "\" />\n" +
                "  </appSettings>\n" +
                "  <spring><context><resource uri=\"file://" + Path.Combine(RaizRepositorio(), "016_VelleLioServices", "objects.xml") + "\" /></context></spring>\n" +
                "</configuration>\n");
            // The new domain reads that file as its configuration, so the service there sees its
            // own appSettings and Spring context.
            dominio = AppDomain.CreateDomain("servicio-respaldos", null, new AppDomainSetup
            {
                ApplicationBase = Path.GetDirectoryName(typeof(PasadaServicio).Assembly.Location),
                ConfigurationFile = config
            });
            // SondaServicio is a MarshalByRefObject, so this is a proxy, and UnaPasada executes
            // inside the service's domain.
            var sonda = (SondaServicio)dominio.CreateInstanceAndUnwrap(typeof(SondaServicio).Assembly.FullName, typeof(SondaServicio).FullName);
            // The mail-receiving program runs under mono on the free port, with its standard
            // output redirected so it can be read.
            using (Process smtp = Process.Start(new ProcessStartInfo("mono", "\"" + Web.BaseDatosUtileriasTests.ExeSmtp() + "\" " + puertoSmtp) { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                try
                {
                    // Blocks until the program writes its first line, so the pass only starts once
                    // the mail listener has printed.
                    smtp.StandardOutput.ReadLine();
                    // Vigente's id comes first and Vencida's last; UnaPasada's wait loop depends
                    // on that order.
                    Resultado = sonda.UnaPasada(new[] { IdVigente, IdVencida });
                }
                finally
                {
                    // The process is killed in a finally so it does not outlive a failed pass.
                    smtp.Kill();
                }
            }
        }

        /// <summary>
        /// The inventory notices' mail settings (as Inventarios/GuardarConfiguracionNotificaciones keeps them) and two
        /// articles moved today in warehouse GENERAL: TORNILLO left with no stock, TUERCA with 5.
        /// </summary>
        private void CrearAvisoExistenciaCero(SqlConnection c)
        {
            // The database is only created when missing, so these tables are dropped first and
            // every run starts from the same rows.
            foreach (string tabla in new[] { "tblConfiguracionNotificacionInventario", "tblArticulos", "tblArticuloCosteo", "tblCuentasInventario", "tblArticulosCerosEnviadosCorreo", "tblMovimientosCXC", "tblMovimientosCXCDetalle" })
            {
                Ejecutar(c, "IF OBJECT_ID('" + tabla + "') IS NOT NULL DROP TABLE " + tabla);
            }
            // The pass's receivables fix-up, which runs outside any step's try, before the notices.
            Ejecutar(c, "CREATE TABLE [dbo].[tblMovimientosCXC]([id] [int] IDENTITY(1,1) NOT NULL, [idEmpresa] [int] NULL, [idSucursal] [int] NULL)");
            // Like tblMovimientosCXC, this table only needs to exist with the columns that step
            // touches.
            Ejecutar(c, "CREATE TABLE [dbo].[tblMovimientosCXCDetalle]([id] [int] IDENTITY(1,1) NOT NULL, [idMovimientoCXC] [int] NULL, [idEmpresa] [int] NULL, [idSucursal] [int] NULL)");
            // These columns hold what the notice needs to send mail: server, port, SSL flag, user,
            // password, sender and a comma-separated list of recipients.
            Ejecutar(c, "CREATE TABLE [dbo].[tblConfiguracionNotificacionInventario]([id] [int] IDENTITY(1,1) NOT NULL, [servidorSMTP] [varchar](200) NULL, [puertoSMTP] [int] NOT NULL, [utilizaSSL] [bit] NOT NULL, [usuario] [varchar](500) NULL, [contrasena] [varchar](500) NULL, [correo] [varchar](200) NULL, [correosAEnviar] [varchar](max) NULL)");
            Ejecutar(c, "CREATE TABLE [dbo].[tblArticulos]([id] [int] IDENTITY(1,1) NOT NULL, [clave] [varchar](50) NULL, [nombre] [varchar](250) NULL)");
            Ejecutar(c, "CREATE TABLE [dbo].[tblCuentasInventario]([id] [int] IDENTITY(1,1) NOT NULL, [nombre] [varchar](250) NULL)");
            Ejecutar(c, "CREATE TABLE [dbo].[tblArticuloCosteo]([id] [bigint] IDENTITY(1,1) NOT NULL, [idCuentaInventario] [int] NULL, [idArticuloServicio] [int] NULL, [cantidadCargo] [decimal](18, 6) NOT NULL, [cantidadAbono] [decimal](18, 6) NOT NULL, [fecha] [datetime] NULL)");
            Ejecutar(c, "CREATE TABLE [dbo].[tblArticulosCerosEnviadosCorreo]([id] [int] IDENTITY(1,1) NOT NULL, [idArticulo] [int] NOT NULL, [fechaEnviado] [datetime] NULL)");
            Ejecutar(c, "INSERT INTO tblConfiguracionNotificacionInventario (servidorSMTP, puertoSMTP, utilizaSSL, usuario, contrasena, correo, correosAEnviar) VALUES ('127.0.0.1', @p0, 0, @p1, @p2, 'almacen@empresa.mx', 'compras@empresa.mx,gerente@empresa.mx')",
                puertoSmtp, EncryptionHelper.Base64Encode("almacen"), EncryptionHelper.Base64Encode("clave"));
            Ejecutar(c, "INSERT INTO tblCuentasInventario (nombre) VALUES ('GENERAL')");
            Ejecutar(c, "INSERT INTO tblArticulos (clave, nombre) VALUES ('T1', 'TORNILLO'), ('T2', 'TUERCA')");
            // Worked numbers: TORNILLO gets 10 in three days ago and 10 out now, leaving 0. TUERCA
            // gets 10 in and 5 out, leaving 5. So only TORNILLO is at zero, and @p0 and @p1 are
            // each used twice.
            Ejecutar(c, "INSERT INTO tblArticuloCosteo (idCuentaInventario, idArticuloServicio, cantidadCargo, cantidadAbono, fecha) VALUES (1, 1, 10, 0, @p0), (1, 1, 0, 10, @p1), (1, 2, 10, 0, @p0), (1, 2, 0, 5, @p1)",
                DateTime.Today.AddDays(-3), DateTime.Now);
        }

        /// <summary>
        /// Joins the sent-notice rows to article names. After the pass, the test expects exactly
        /// one row, TORNILLO.
        /// </summary>
        public List<string> ArticulosAvisados()
        {
            var ids = new List<string>();
            using (SqlConnection c = servidor.Open(Vigente))
            using (var cmd = new SqlCommand("SELECT a.nombre FROM tblArticulosCerosEnviadosCorreo e INNER JOIN tblArticulos a ON a.id = e.idArticulo", c))
            using (SqlDataReader r = cmd.ExecuteReader())
            {
                while (r.Read())
                {
                    ids.Add(r.GetString(0));
                }
            }
            return ids;
        }

        /// <summary>
        /// Creates the database through master only when it is missing, then recreates its three
        /// tables and fills in the id, the backup settings and two sessions.
        /// </summary>
        private void CrearBaseDatos(string nombre, string id, string fechaInicio, string fechaFin)
        {
            using (SqlConnection c = servidor.Open("master"))
            {
                Ejecutar(c, "IF NOT EXISTS (SELECT 1 FROM sys.databases WHERE name = '" + nombre + "') CREATE DATABASE " + nombre);
            }
            using (SqlConnection c = servidor.Open(nombre))
            {
                foreach (string tabla in new[] { "tblConfiguracionGlobal", "tblBaseDatos", "tblSesionesUsuarios" })
                {
                    Ejecutar(c, "IF OBJECT_ID('" + tabla + "') IS NOT NULL DROP TABLE " + tabla);
                }
                Ejecutar(c, "CREATE TABLE [dbo].[tblConfiguracionGlobal]([id] [int] IDENTITY(1,1) NOT NULL, [campo] [varchar](100) NULL, [valor] [varchar](500) NULL, [idEmpresa] [int] NULL, [idSucursal] [int] NULL)");
                Ejecutar(c, "CREATE TABLE [dbo].[tblBaseDatos]([idBaseDatos] [varchar](30) NOT NULL,[statusBaseDatos] [bit] NULL)");
                Ejecutar(c, "CREATE TABLE [dbo].[tblSesionesUsuarios]([id] [int] IDENTITY(1,1) NOT NULL, [idUsuario] [int] NULL, [appComputerId] [varchar](100) NULL, [horaInicioSesion] [datetime] NULL, [horaFinSesion] [datetime] NULL, [mensaje] [varchar](500) NULL)");
                // Status 1 marks the database as active in its tblBaseDatos row.
                Ejecutar(c, "INSERT INTO tblBaseDatos (idBaseDatos, statusBaseDatos) VALUES (@p0, 1)", id);
                // The backup hour, dates and frequency keys drive the trigger. The three paths
                // point at the temp folder, and MinutosSesionUsuario 60 is the limit the session
                // cleanup compares against.
                var ajustes = new Dictionary<string, string>
                {
                    { "DiversosRespaldoSucedeHora", "03:30:00" },
                    { "DiversosRespaldoFechaInicio", fechaInicio },
                    { "DiversosRespaldoFechaFin", fechaFin },
                    { "DiversosRespaldoSucede", "1" },
                    { "DiversosRespaldoRepite", "1" },
                    { "DiversosRespaldoAgregarArchivos", "false" },
                    { "DiversosRutaFisica", Path.GetTempPath() },
                    { "DiversosRutaLogica", Path.GetTempPath() },
                    { "DiversosRutaRespaldo", Path.GetTempPath() },
                    { "MinutosSesionUsuario", "60" }
                };
                foreach (KeyValuePair<string, string> ajuste in ajustes)
                {
                    Ejecutar(c, "INSERT INTO tblConfiguracionGlobal (campo, valor) VALUES (@p0, @p1)", ajuste.Key, ajuste.Value);
                }
                // One session idle for three hours (expired after 60 minutes), one idle for five minutes.
                Ejecutar(c, "INSERT INTO tblSesionesUsuarios (idUsuario, appComputerId, horaInicioSesion, horaFinSesion) VALUES (1, 'caduca', @p0, @p0)", DateTime.Now.AddHours(-3));
                // Five minutes idle is well under the 60-minute limit, so this session must
                // survive the pass.
                Ejecutar(c, "INSERT INTO tblSesionesUsuarios (idUsuario, appComputerId, horaInicioSesion, horaFinSesion) VALUES (2, 'activa', @p0, @p0)", DateTime.Now.AddMinutes(-5));
            }
            // Only the Vigente database gets the inventory-notice tables, and ArticulosAvisados
            // reads that one.
            if (nombre == Vigente)
            {
                using (SqlConnection c = servidor.Open(nombre))
                {
                    CrearAvisoExistenciaCero(c);
                }
            }
        }

        private static string NodoBaseDatos(string nombre, string servidorSql)
        {
            return "<BdNueva><imagen>SuperADMINISTRADOR_logo.png</imagen><nombreEmpresa>" + nombre + "</nombreEmpresa><nombre>" + nombre +
                "</nombre><login>" + EncryptionHelper.Base64Encode("sa") + "</login><password>" + EncryptionHelper.Base64Encode("sa") +
                "</password><servidor>" + servidorSql + "</servidor><sessionFactory>" + servidorSql + "_" + nombre +
                "</sessionFactory><factoryConfigPath>" + servidorSql.Replace(",", "") + "_" + nombre +
                ".config</factoryConfigPath><transaccional>true</transaccional></BdNueva>\n";
        }

        private static void Ejecutar(SqlConnection c, string sql, params object[] valores)
        {
            using (var cmd = new SqlCommand(sql, c))
            {
                for (int i = 0; i < valores.Length; i++)
                {
                    cmd.Parameters.AddWithValue("@p" + i, valores[i]);
                }
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Returns the remaining appComputerId values ordered by idUsuario, so after the pass only
        /// "activa" is expected.
        /// </summary>
        public List<string> Sesiones(string baseDatos)
        {
            var sesiones = new List<string>();
            using (SqlConnection c = servidor.Open(baseDatos))
            using (var cmd = new SqlCommand("SELECT appComputerId FROM tblSesionesUsuarios ORDER BY idUsuario", c))
            using (SqlDataReader r = cmd.ExecuteReader())
            {
                while (r.Read())
                {
                    sesiones.Add(r.GetString(0));
                }
            }
            return sesiones;
        }

        /// <summary>
        /// CallerFilePath supplies this source file's path at compile time; two levels up from
        /// tests/Services is the repository root.
        /// </summary>
        private static string RaizRepositorio([CallerFilePath] string archivo = "")
        {
            return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(archivo), "..", ".."));
        }

        /// <summary>
        /// Unloads the domain before disposing the server. A directory that cannot be deleted
        /// because of an IOException is left in place.
        /// </summary>
        public void Dispose()
        {
            AppDomain.Unload(dominio);
            servidor.Dispose();
            try
            {
                Directory.Delete(directorio, true);
            }
            catch (IOException)
            {
            }
        }
    }

    /// <summary>What the scheduler holds after the pass, for each database id.</summary>
    [Serializable]
    public class Programacion
    {
        /// <summary>
        /// The class is [Serializable] and not a MarshalByRefObject, so the result is copied by
        /// value into the calling domain. Each dictionary is keyed by database id.
        /// </summary>
        public Dictionary<string, string> TipoJob = new Dictionary<string, string>();
        public Dictionary<string, DateTime?> InicioUtc = new Dictionary<string, DateTime?>();
        public Dictionary<string, DateTime?> SiguienteUtc = new Dictionary<string, DateTime?>();
        public Dictionary<string, string> Conexion = new Dictionary<string, string>();
    }

    /// <summary>Runs the service in its own application domain.</summary>
    public class SondaServicio : MarshalByRefObject
    {
        /// <summary>
        /// throwOnError true makes a missing type fail at once, and CreateInstance with nonPublic
        /// true reaches a non-public constructor.
        /// </summary>
        public Programacion UnaPasada(string[] ids)
        {
            // The service class is internal to its program: reached by its name, as the program's Main reaches it.
            Type tipo = Type.GetType("VelleLio.Services.RespaldosService, VelleLio.Services", true);
            object servicio = Activator.CreateInstance(tipo, true);
            // IniciarServicio runs before VerificarProgramacion, which is invoked with two null
            // arguments.
            tipo.GetMethod("IniciarServicio").Invoke(servicio, null);
            tipo.GetMethod("VerificarProgramacion").Invoke(servicio, new object[] { null, null });

            // StdSchedulerFactory gives the scheduler the service started.
            IScheduler sched = new StdSchedulerFactory().GetScheduler();
            // The same object is rewritten on every attempt, so it holds the last reading.
            var resultado = new Programacion();
            // The scheduler's thread settles triggers whose times have passed; give it a moment.
            for (int intento = 0; intento < 50; intento++)
            {
                // For each id, the job type, the trigger's start, its next fire time and its
                // connection string are read; each is null when the job or trigger is missing.
                foreach (string id in ids)
                {
                    // The job is looked up in the per-database group, but the trigger is looked up
                    // in "group1".
                    JobDetail job = sched.GetJobDetail("job" + id, "group" + id);
                    Trigger trigger = sched.GetTrigger("trigger" + id, "group1");
                    resultado.TipoJob[id] = job == null ? null : job.JobType.FullName;
                    resultado.InicioUtc[id] = trigger == null ? (DateTime?)null : trigger.StartTimeUtc;
                    resultado.SiguienteUtc[id] = trigger == null ? null : trigger.GetNextFireTimeUtc();
                    // The connection string travels in the trigger's JobDataMap under the key
                    // "cadena de conexión".
                    resultado.Conexion[id] = trigger == null ? null : trigger.JobDataMap.GetString("cadena de conexión");
                }
                // The wait lasts up to 50 × 100 ms = 5 s, until the last id (Vencida) has no next
                // fire time. If that never happens, the loop ends and the final reading is
                // returned.
                if (resultado.SiguienteUtc[ids[ids.Length - 1]] == null)
                {
                    break;
                }
                Thread.Sleep(100);
            }
            // OnStop is a non-public instance method, reached with reflection to stop the service
            // after the reading.
            tipo.GetMethod("OnStop", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(servicio, null);
            return resultado;
        }
    }

    /// <summary>
    /// The three tests share one PasadaServicio, so the pass runs once and each test inspects a
    /// different effect.
    /// </summary>
    public class RespaldosServiceTests : IClassFixture<PasadaServicio>
    {
        private readonly PasadaServicio pasada;

        public RespaldosServiceTests(PasadaServicio pasada)
        {
            this.pasada = pasada;
        }

        [Fact]
        public void UnaPasada_ProgramaElRespaldoALaHoraDeSusAjustes_YNingunoSiSusFechasPasaron()
        {
            Programacion p = pasada.Resultado;

            // The expected job type is the backup job.
            Assert.Equal("VelleLio.Services.Jobs.GenerarRespaldoJob", p.TipoJob[PasadaServicio.IdVigente]);
            // The trigger times are in UTC, so the local start is converted before comparing.
            DateTime inicio = pasada.InicioVigente.ToUniversalTime();
            Assert.Equal(inicio, p.InicioUtc[PasadaServicio.IdVigente]);
            // The start is two days ahead, so the next fire time is the start itself.
            Assert.Equal(inicio, p.SiguienteUtc[PasadaServicio.IdVigente]);
            // The trigger's connection string must name the Vigente database as its Initial
            // Catalog.
            Assert.Equal(PasadaServicio.Vigente, new SqlConnectionStringBuilder(p.Conexion[PasadaServicio.IdVigente]).InitialCatalog);

            // Vencida's range ended in 2020, so it has no next fire time.
            Assert.Null(p.SiguienteUtc[PasadaServicio.IdVencida]);
        }

        [Fact]
        public void UnaPasada_EliminaLasSesionesCaducas()
        {
            // In each database, the "caduca" session, idle for three hours, is past the 60-minute
            // limit and is removed, while "activa" stays.
            Assert.Equal(new List<string> { "activa" }, pasada.Sesiones(PasadaServicio.Vigente));
            Assert.Equal(new List<string> { "activa" }, pasada.Sesiones(PasadaServicio.Vencida));
        }

        [Fact]
        public void UnaPasada_AvisaPorCorreoUnaVezLosArticulosQueQuedaronSinExistencia()
        {
            // The .eml files come from the Buzon folder beside the mail program; the last one
            // mentioning the sender address is taken.
            string correo = Directory.GetFiles(Path.Combine(Path.GetDirectoryName(Web.BaseDatosUtileriasTests.ExeSmtp()), "Buzon"), "*.eml")
                .Select(File.ReadAllText).Last(t => t.Contains("almacen@empresa.mx"));
            Assert.Contains("X-Envelope-To: compras@empresa.mx, gerente@empresa.mx", correo);
            // The body follows the first blank line (CRLF CRLF) and is Base64-decoded as UTF-8.
            string cuerpo = System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(correo.Substring(correo.IndexOf("\r\n\r\n") + 4)));
            Assert.Contains("<th>GENERAL</th><th>T1</th><th>TORNILLO</th>", cuerpo);
            Assert.DoesNotContain("TUERCA", cuerpo);
            // The notice is also recorded in tblArticulosCerosEnviadosCorreo, for TORNILLO only.
            Assert.Equal(new List<string> { "TORNILLO" }, pasada.ArticulosAvisados());
        }
    }
}
