/*
 * Creates a fresh company database from the web app's scripts for each test. The test checks that
 * database against three consumers: the NHibernate mappings of SuperADMINISTRADOR.Core, the
 * predefined-data script run twice, and the BaseDatosDAO methods that write movement headers and
 * details inside one transaction. CarpetaWeb finds the scripts, Columnas lists a table's columns
 * and Escalar reads a single value, so the facts compare the schema without any mapping session.
 * Dispose drops the database after each test.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using NHibernate.Cfg;
using NHibernate.Dialect;
using NHibernate.Mapping;
using SuperADMINISTRADOR.Tests.SqlServer;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Data;
using VelleLio.Infraestructure.Services;
using Xunit;

namespace SuperADMINISTRADOR.Tests.Infraestructure
{
    /// <summary>
    /// The schema of a company database (027_SuperADMINISTRADORWeb/Scripts/BaseDatos/CrearTablas.sql and
    /// Predefinidos.sql) as BaseDatosDAO creates it against the SQL Server stand-in: what the mappings of
    /// SuperADMINISTRADOR.Core, the predefined rows and the raw SQL of the movements need.
    /// </summary>
    [Collection(ColeccionSqlServer.Nombre)]
    public class EsquemaTests : IDisposable
    {
        private readonly BaseDatosDAO dao = new BaseDatosDAO();
        private readonly BaseDatos entidad;
        private readonly string conexion;

        public EsquemaTests(StandInServer server)
        {
            // The name ends in 8 upper-case hex digits of a new Guid, so each test instance
            // creates its own database.
            entidad = new BaseDatos
            {
                Servidor = "127.0.0.1," + server.Port,
                Login = "sa",
                Password = "sa",
                NombreBaseDatos = "PRUEBAESQUEMA" + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpperInvariant()
            };
            dao.CrearBaseDatos(entidad);
            // The tables can only be created after CrearBaseDatos, and the connection string is
            // built for the same entity.
            dao.CrearTablas(entidad, CarpetaWeb());
            conexion = dao.CrearConexionBaseDatos(entidad);
        }

        public void Dispose()
        {
            dao.EliminarBaseDatos(entidad);
        }

        /// <summary>
        /// Climbs from the base directory toward the root and returns the first folder named
        /// 027_SuperADMINISTRADORWeb that has a Scripts subfolder. The fixed path is used only if
        /// none is found.
        /// </summary>
        private static string CarpetaWeb()
        {
            for (DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); dir != null; dir = dir.Parent)
            {
                if (Directory.Exists(Path.Combine(dir.FullName, "027_SuperADMINISTRADORWeb", "Scripts")))
                {
                    return Path.Combine(dir.FullName, "027_SuperADMINISTRADORWeb");
                }
            }
            return "/work/main/027_SuperADMINISTRADORWeb";
        }

        /// <summary>
        /// "top 0" returns no rows, but the reader still exposes every column name. Names are
        /// compared without regard to case. A SqlException, for example from a table that does not
        /// exist, yields null, which the caller counts as a missing table.
        /// </summary>
        private HashSet<string> Columnas(SqlConnection abierta, string tabla)
        {
            try
            {
                using (SqlCommand comando = new SqlCommand("select top 0 * from [" + tabla + "]", abierta))
                using (SqlDataReader lector = comando.ExecuteReader())
                {
                    var nombres = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                    for (int i = 0; i < lector.FieldCount; i++)
                    {
                        nombres.Add(lector.GetName(i));
                    }
                    return nombres;
                }
            }
            catch (SqlException)
            {
                return null;
            }
        }

        /// <summary>
        /// Each call opens its own connection, so it sees only committed data. ExecuteScalar
        /// returns the first column of the first row.
        /// </summary>
        private object Escalar(string sql)
        {
            using (SqlConnection abierta = new SqlConnection(conexion))
            {
                abierta.Open();
                return new SqlCommand(sql, abierta).ExecuteScalar();
            }
        }

        [Fact]
        public void ElEsquemaTieneCadaTablaYColumnaQueNombranLosMapeos()
        {
            Configuration configuracion = new Configuration();
            // The hbm2ddl.keywords setting "none" keeps NHibernate from changing identifiers, so
            // the table and column names compared below are the ones the mappings state.
            configuracion.SetProperty(NHibernate.Cfg.Environment.Dialect, typeof(MsSql2008Dialect).AssemblyQualifiedName);
            configuracion.SetProperty(NHibernate.Cfg.Environment.Hbm2ddlKeyWords, "none");
            configuracion.AddAssembly("SuperADMINISTRADOR.Core");
            // Building the session factory makes any invalid mapping fail the test here. The
            // factory itself is not used and is disposed at once.
            configuracion.BuildSessionFactory().Dispose();

            var tablas = new List<Table>();
            // The check covers each class's main table, every table it joins to, and each
            // collection table, because all of them must exist in the script's schema.
            foreach (PersistentClass clase in configuracion.ClassMappings)
            {
                tablas.Add(clase.Table);
                tablas.AddRange(clase.JoinIterator.Select(j => j.Table));
            }
            tablas.AddRange(configuracion.CollectionMappings.Select(c => c.CollectionTable));

            var faltantes = new List<string>();
            using (SqlConnection abierta = new SqlConnection(conexion))
            {
                abierta.Open();
                // A class mapped on a subselect (read-only, e.g. CodigoAgrupadorSATCuentaContable) names no table.
                foreach (Table tabla in tablas.Where(t => !t.IsSubselect))
                {
                    HashSet<string> existentes = Columnas(abierta, tabla.Name);
                    if (existentes == null)
                    {
                        faltantes.Add(tabla.Name);
                        continue;
                    }
                    // A missing table is reported by its name alone; a missing column is reported
                    // as Table.Column.
                    faltantes.AddRange(tabla.ColumnIterator.Where(c => !existentes.Contains(c.Name)).Select(c => tabla.Name + "." + c.Name));
                }
            }
            // Distinct is needed because the same table can be collected more than once, for
            // example from two classes or collections, which would repeat its missing columns.
            Assert.Empty(faltantes.Distinct());
        }

        [Fact]
        public void LosDatosPredefinidosDanLaFormaDePagoYLaMonedaDeUnClienteNuevoUnaSolaVez()
        {
            ServiciosBaseDatos servicios = new ServiciosBaseDatos(dao);
            string predefinidos = File.ReadAllText(Path.Combine(CarpetaWeb(), "Scripts", "BaseDatos", "Predefinidos.sql"));

            servicios.ExecuteNonQuery(conexion, predefinidos);
            // Running the script a second time must not add rows. The counts below, 2 payment
            // forms and 1 profile, prove the script is idempotent.
            servicios.ExecuteNonQuery(conexion, predefinidos);

            Assert.Equal("CREDITO", Escalar("select nombre from tblFormasPago where id = 2"));
            Assert.Equal("MXN", Escalar("select claveEstandarMoneda from tblMonedas where id = 1"));
            Assert.Equal(2, Convert.ToInt32(Escalar("select count(*) from tblFormasPago")));
            Assert.Equal(1, Convert.ToInt32(Escalar("select count(*) from tblPerfiles")));
        }

        [Fact]
        public void LasCabecerasYDiferenciasDeLosMovimientosSeGuardanEnSusTablas()
        {
            using (SqlConnection abierta = new SqlConnection(conexion))
            {
                abierta.Open();
                // All three headers and the detail row share one transaction, and nothing is
                // visible to Escalar until the Commit.
                SqlTransaction transaccion = abierta.BeginTransaction();
                // The checks below tie 2026, 3 and 4 to anio, mes and idTipoPoliza, and tie the
                // yyyymmdd string to fecha through style 112. The numbers 7, 8 and 9 become each
                // header's clave.
                dao.InsertarCabeceraMovimientoCXC(1, 1, 2026, 3, 4, 7, "20260315", transaccion);
                dao.InsertarCabeceraMovimientoCXP(1, 1, 2026, 3, 4, 8, "20260315", transaccion);
                dao.InsertarCabeceraMovimientoTesoreria(1, 1, 2026, 3, 4, 9, "20260315", transaccion);
                // The detail is the first row of a fresh table, so its id is 1, the id passed to
                // the difference update below.
                new SqlCommand("insert into tblMovimientosCXCDetalle (idMovimientoCXC, idCliente, cargoAbono, importeAbono) values (1, 5, 'A', 100)", abierta, transaccion).ExecuteNonQuery();
                dao.ActualizarDiferenciaDetalleMovimientoCXCAbono(1, 12.5m, transaccion);
                transaccion.Commit();
            }

            Assert.Equal(7, Convert.ToInt32(Escalar("select clave from tblMovimientosCXC where idEmpresa = 1 and idTipoPoliza = 4 and anio = 2026 and mes = 3")));
            Assert.Equal(8, Convert.ToInt32(Escalar("select clave from tblMovimientosCXP where convert(varchar, fecha, 112) = '20260315'")));
            // The only check on the treasury header is that hora was filled, because the call
            // passes no time value.
            Assert.Equal(9, Convert.ToInt32(Escalar("select clave from tblMovimientosTesoreria where hora is not null")));
            // The difference is expected back as exactly 12.5, so the column must keep at least
            // one decimal place.
            Assert.Equal(12.5m, Convert.ToDecimal(Escalar("select diferencia from tblMovimientosCXCDetalle where id = 1")));
        }
    }
}
