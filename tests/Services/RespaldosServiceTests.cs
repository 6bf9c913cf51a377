// Tests of the scheduler service (016 VelleLio.Services) through its own code: one pass of
// RespaldosService.VerificarProgramacion over a temporary DirectorioBase whose Config\BaseDatosCreadas.config
// registers two databases on the SQL Server stand-in (stubs/SqlServer, over PostgreSQL; see tests/SqlServer).
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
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
        public const string Vigente = "PruebasRespaldoVigente";
        public const string Vencida = "PruebasRespaldoVencida";
        public const string IdVigente = "9001";
        public const string IdVencida = "9002";

        private readonly StandInServer servidor;
        private readonly string directorio;
        private readonly AppDomain dominio;

        public DateTime InicioVigente { get; private set; }

        public Programacion Resultado { get; private set; }

        public PasadaServicio()
        {
            servidor = new StandInServer();
            InicioVigente = DateTime.Today.AddDays(2).AddHours(3).AddMinutes(30);
            CrearBaseDatos(Vigente, IdVigente, InicioVigente.ToString("dd/MM/yyyy"), DateTime.Today.AddDays(40).ToString("dd/MM/yyyy"));
            CrearBaseDatos(Vencida, IdVencida, "01/01/2020", "31/01/2020");

            directorio = Path.Combine(Path.GetTempPath(), "sa-servicio-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(Path.Combine(directorio, "Config"));
            string servidorSql = "127.0.0.1," + servidor.Port;
            File.WriteAllText(Path.Combine(directorio, "Config", "BaseDatosCreadas.config"),
                "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<BD><BdGrupo><NombreGrupo>Pruebas</NombreGrupo><BaseDatos>\n" +
                NodoBaseDatos(Vigente, servidorSql) + NodoBaseDatos(Vencida, servidorSql) +
                "</BaseDatos></BdGrupo></BD>\n");

            string config = Path.Combine(directorio, "VelleLio.Services.exe.config");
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
            dominio = AppDomain.CreateDomain("servicio-respaldos", null, new AppDomainSetup
            {
                ApplicationBase = Path.GetDirectoryName(typeof(PasadaServicio).Assembly.Location),
                ConfigurationFile = config
            });
            var sonda = (SondaServicio)dominio.CreateInstanceAndUnwrap(typeof(SondaServicio).Assembly.FullName, typeof(SondaServicio).FullName);
            Resultado = sonda.UnaPasada(new[] { IdVigente, IdVencida });
        }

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
                Ejecutar(c, "INSERT INTO tblBaseDatos (idBaseDatos, statusBaseDatos) VALUES (@p0, 1)", id);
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
                Ejecutar(c, "INSERT INTO tblSesionesUsuarios (idUsuario, appComputerId, horaInicioSesion, horaFinSesion) VALUES (2, 'activa', @p0, @p0)", DateTime.Now.AddMinutes(-5));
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

        private static string RaizRepositorio([CallerFilePath] string archivo = "")
        {
            return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(archivo), "..", ".."));
        }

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
        public Dictionary<string, string> TipoJob = new Dictionary<string, string>();
        public Dictionary<string, DateTime?> InicioUtc = new Dictionary<string, DateTime?>();
        public Dictionary<string, DateTime?> SiguienteUtc = new Dictionary<string, DateTime?>();
        public Dictionary<string, string> Conexion = new Dictionary<string, string>();
    }

    /// <summary>Runs the service in its own application domain.</summary>
    public class SondaServicio : MarshalByRefObject
    {
        public Programacion UnaPasada(string[] ids)
        {
            // The service class is internal to its program: reached by its name, as the program's Main reaches it.
            Type tipo = Type.GetType("VelleLio.Services.RespaldosService, VelleLio.Services", true);
            object servicio = Activator.CreateInstance(tipo, true);
            tipo.GetMethod("IniciarServicio").Invoke(servicio, null);
            tipo.GetMethod("VerificarProgramacion").Invoke(servicio, new object[] { null, null });

            // StdSchedulerFactory gives the scheduler the service started.
            IScheduler sched = new StdSchedulerFactory().GetScheduler();
            var resultado = new Programacion();
            // The scheduler's thread settles triggers whose times have passed; give it a moment.
            for (int intento = 0; intento < 50; intento++)
            {
                foreach (string id in ids)
                {
                    JobDetail job = sched.GetJobDetail("job" + id, "group" + id);
                    Trigger trigger = sched.GetTrigger("trigger" + id, "group1");
                    resultado.TipoJob[id] = job == null ? null : job.JobType.FullName;
                    resultado.InicioUtc[id] = trigger == null ? (DateTime?)null : trigger.StartTimeUtc;
                    resultado.SiguienteUtc[id] = trigger == null ? null : trigger.GetNextFireTimeUtc();
                    resultado.Conexion[id] = trigger == null ? null : trigger.JobDataMap.GetString("cadena de conexión");
                }
                if (resultado.SiguienteUtc[ids[ids.Length - 1]] == null)
                {
                    break;
                }
                Thread.Sleep(100);
            }
            tipo.GetMethod("OnStop", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(servicio, null);
            return resultado;
        }
    }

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

            Assert.Equal("VelleLio.Services.Jobs.GenerarRespaldoJob", p.TipoJob[PasadaServicio.IdVigente]);
            DateTime inicio = pasada.InicioVigente.ToUniversalTime();
            Assert.Equal(inicio, p.InicioUtc[PasadaServicio.IdVigente]);
            Assert.Equal(inicio, p.SiguienteUtc[PasadaServicio.IdVigente]);
            Assert.Equal(PasadaServicio.Vigente, new SqlConnectionStringBuilder(p.Conexion[PasadaServicio.IdVigente]).InitialCatalog);

            Assert.Null(p.SiguienteUtc[PasadaServicio.IdVencida]);
        }

        [Fact]
        public void UnaPasada_EliminaLasSesionesCaducas()
        {
            Assert.Equal(new List<string> { "activa" }, pasada.Sesiones(PasadaServicio.Vigente));
            Assert.Equal(new List<string> { "activa" }, pasada.Sesiones(PasadaServicio.Vencida));
        }
    }
}
