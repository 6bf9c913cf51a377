/*
 * Checks level catalog handling against a real SQL Server database. xUnit builds a new instance
 * for each test, so the constructor runs again each time. It creates a database with a unique name
 * and builds its tables from the application's Scripts folder. It then seeds a small tree of lines
 * with raw SQL: ABARROTES with three children keyed 1, 2 and 4, plus a second top-level BEBIDAS.
 * Each test drives NivelDAO or ActivoFijoDAO on that data and counts rows with plain queries.
 * Dispose drops the database afterwards.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Data.SqlServer;
using SuperADMINISTRADOR.Tests.SqlServer;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Data;
using Xunit;

namespace SuperADMINISTRADOR.Tests.Infraestructure
{
    /// <summary>
    /// The levels of a catalog (026 NivelDAO) on tblNiveles and the table of the kind, against the SQL Server
    /// stand-in: the next free key, the sub-levels of a level, and removing a level with every level under it.
    /// </summary>
    [Collection(ColeccionSqlServer.Nombre)]
    public class NivelDAOTests : IDisposable
    {
        private readonly BaseDatosDAO dao = new BaseDatosDAO();
        private readonly BaseDatos entidad;
        private readonly string conn;
        /// <summary>
        /// Id of the seeded ABARROTES row, the parent of the three level-2 lines; the tests query
        /// and delete its subtree.
        /// </summary>
        private readonly int idAbarrotes;

        public NivelDAOTests(StandInServer server)
        {
            // The eight uppercased hex characters from a new Guid give each test instance its own
            // database name, so tests never share rows.
            entidad = new BaseDatos
            {
                Servidor = "127.0.0.1," + server.Port,
                Login = "sa",
                Password = "sa",
                NombreBaseDatos = "PRUEBANIVELES" + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpperInvariant()
            };
            dao.CrearBaseDatos(entidad);
            // Fallback used only when no ancestor of the base directory holds the application's
            // Scripts folder.
            string ruta = "/work/main/027_SuperADMINISTRADORWeb";
            // Walks up from the test binaries' folder and stops at the first ancestor holding the
            // web project with a Scripts folder.
            for (DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); dir != null; dir = dir.Parent)
            {
                if (Directory.Exists(Path.Combine(dir.FullName, "027_SuperADMINISTRADORWeb", "Scripts")))
                {
                    ruta = Path.Combine(dir.FullName, "027_SuperADMINISTRADORWeb");
                    break;
                }
            }
            // The database must exist before its tables are created, and the tables must exist
            // before the connection string is used to seed rows.
            dao.CrearTablas(entidad, ruta);
            conn = dao.CrearConexionBaseDatos(entidad);
            // Level 2 keys under ABARROTES are 1, 2 and 4, leaving a gap at 3; level 1 holds keys
            // 1 and 2.
            idAbarrotes = Linea(1, "ABARROTES", 1, "01", null);
            Linea(1, "ACEITES", 2, "0101", idAbarrotes);
            Linea(2, "ARROZ", 2, "0102", idAbarrotes);
            Linea(4, "AZUCAR", 2, "0104", idAbarrotes);
            Linea(2, "BEBIDAS", 1, "02", null);
        }

        /// <summary>
        /// Inserts a level and then its tblLineas row, linking it to a parent or to NULL for a
        /// top-level line, and returns the new level's id.
        /// </summary>
        private int Linea(int clave, string nombre, int nivel, string lineaImpresion, int? padre)
        {
            using (SqlConnection c = new SqlConnection(conn))
            {
                c.Open();
                SqlCommand insert = new SqlCommand("INSERT INTO tblNiveles (clave, nombre, numeroNivel, lineaImpresion, alta) VALUES (@clave, @nombre, @nivel, @linea, GETDATE())", c);
                insert.Parameters.AddWithValue("@clave", clave);
                insert.Parameters.AddWithValue("@nombre", nombre);
                insert.Parameters.AddWithValue("@nivel", nivel);
                insert.Parameters.AddWithValue("@linea", lineaImpresion);
                insert.ExecuteNonQuery();
                // Reads back the new id as max(id); this holds because nothing else inserts into
                // this test's own database in between.
                SqlCommand id = new SqlCommand("SELECT max(id) FROM tblNiveles", c);
                int idNivel = Convert.ToInt32(id.ExecuteScalar());
                SqlCommand linea = new SqlCommand("INSERT INTO tblLineas (idNivel, idPadreNivel) VALUES (@id, @padre)", c);
                linea.Parameters.AddWithValue("@id", idNivel);
                // A null parent is sent as DBNull.Value so the column gets SQL NULL.
                linea.Parameters.AddWithValue("@padre", (object)padre ?? DBNull.Value);
                linea.ExecuteNonQuery();
                return idNivel;
            }
        }

        /// <summary>
        /// Runs a scalar query, such as count(*), on a fresh connection and returns it as an int.
        /// </summary>
        private int Contar(string sql)
        {
            using (SqlConnection c = new SqlConnection(conn))
            {
                c.Open();
                return Convert.ToInt32(new SqlCommand(sql, c).ExecuteScalar());
            }
        }

        /// <summary>
        /// Drops this instance's database once its test ends.
        /// </summary>
        public void Dispose()
        {
            dao.EliminarBaseDatos(entidad);
        }

        [Fact]
        public void DaLaSiguienteClaveLibreYLosSubnivelesDeUnaLinea()
        {
            NivelDAO niveles = new NivelDAO(conn);

            // Children of ABARROTES have keys 1, 2 and 4, so the first free key is 3; level 1 with
            // parent 0 holds 1 and 2, so the next is also 3.
            Assert.Equal(3, niveles.ClaveSiguiente(2, "Linea", idAbarrotes));
            Assert.Equal(3, niveles.ClaveSiguiente(1, "Linea", 0));
            Assert.Equal(3, niveles.BuscarSubNiveles(idAbarrotes, "Linea"));
            // Order is not part of the contract, so the names are sorted before comparing.
            Assert.Equal(new[] { "1 ACEITES", "2 ARROZ", "4 AZUCAR" },
                niveles.CargarNivelPorTipo(idAbarrotes, (int)enumTipoNivel.Linea).Select(n => n.ClaveNombre).OrderBy(n => n).ToArray());
        }

        [Fact]
        public void EliminaLaLineaConTodasLasQueEstanDebajo()
        {
            NivelDAO niveles = new NivelDAO(conn);

            // Four rows go: ABARROTES and its three children.
            Assert.Equal(4, niveles.EliminarNivel(idAbarrotes, "Linea"));
            // Only BEBIDAS, key 2, remains at level 1, so key 1 is free again.
            Assert.Equal(1, niveles.ClaveSiguiente(1, "Linea", 0));
            Assert.Equal(0, niveles.BuscarSubNiveles(idAbarrotes, "Linea"));
        }

        [Fact]
        public void EliminaElCatalogoDeActivosFijosDeLaSucursalConElScriptDeLaAplicacion()
        {
            // Two assets of company 1, one at branch 2 and one at branch 3, each tied to the level
            // row inserted just before it.
            using (SqlConnection c = new SqlConnection(conn))
            {
                c.Open();
                new SqlCommand("INSERT INTO tblNiveles (clave, nombre, numeroNivel, lineaImpresion) VALUES (1, 'EDIFICIOS', 1, '01')", c).ExecuteNonQuery();
                new SqlCommand("INSERT INTO tblActivosFijos (idEmpresa, idSucursal, idNivel, nivelActivoFijo) VALUES (1, 2, (SELECT max(id) FROM tblNiveles), 2)", c).ExecuteNonQuery();
                new SqlCommand("INSERT INTO tblNiveles (clave, nombre, numeroNivel, lineaImpresion) VALUES (1, 'MAQUINARIA', 1, '01')", c).ExecuteNonQuery();
                new SqlCommand("INSERT INTO tblActivosFijos (idEmpresa, idSucursal, idNivel, nivelActivoFijo) VALUES (1, 3, (SELECT max(id) FROM tblNiveles), 2)", c).ExecuteNonQuery();
            }
            // The delete runs inside a temporary application base with the Scripts folder linked.
            // Values cross by named data slots: the connection string goes in as "conn", and the
            // outcome comes back as "resultado".
            using (BaseTemporal baseTemporal = new BaseTemporal())
            {
                baseTemporal.EnlazarCarpetaAplicacion("Scripts");
                baseTemporal.Dato("conn", conn);

                baseTemporal.Ejecutar(EliminarCatalogoSucursal2);

                // An empty result string means the delete succeeded.
                Assert.Equal("", baseTemporal.Dato("resultado"));
            }
            // Only branch 2's asset and its EDIFICIOS level are gone; branch 3's asset and
            // MAQUINARIA stay.
            Assert.Equal(1, Contar("SELECT count(*) FROM tblActivosFijos"));
            Assert.Equal(0, Contar("SELECT count(*) FROM tblNiveles WHERE nombre = 'EDIFICIOS'"));
            Assert.Equal(1, Contar("SELECT count(*) FROM tblNiveles WHERE nombre = 'MAQUINARIA'"));
        }

        /// <summary>
        /// Static because it runs inside BaseTemporal; it reads the connection from the current
        /// AppDomain's data and deletes the catalog of company 1, branch 2.
        /// </summary>
        private static void EliminarCatalogoSucursal2()
        {
            string conexion = (string)AppDomain.CurrentDomain.GetData("conn");
            AppDomain.CurrentDomain.SetData("resultado", new ActivoFijoDAO(conexion).EliminarCatalogo(1, 2));
        }
    }
}
