// The fixed-asset catalogue tree (ServiciosActivoFijo.ObtenerItemsNivel, the tree the asset screens show) over a
// company database created by the program's own code (BaseDatosDAO: CrearBaseDatos, CrearTablas) on the SQL Server
// stand-in, read through the two DAOs objects.xml gives the service (025 and 026 ActivoFijoDAO), the SQL Server one
// on that database's connection.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Tests.Base;
using SuperADMINISTRADOR.Tests.SqlServer;
using SuperADMINISTRADOR.Web.Models;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Data;
using VelleLio.Infraestructure.Services;
using Xunit;

namespace SuperADMINISTRADOR.Tests.Services
{
    /// <summary>
    /// Runs the service in an application domain whose configuration is the web application's Spring context
    /// (Config/objects.xml), as the running application's services see it.
    /// </summary>
    public class ArbolActivosFijosEnAplicacion : MarshalByRefObject
    {
        /// <summary>The tree as text: Nombre(Tipo/NumeroNivel)[children].</summary>
        public string Arbol(string conexion, int idEmpresa, int idSucursal)
        {
            // The service is built by hand with two DAOs. Only the second one, the SQL Server
            // ActivoFijoDAO, is given the test database's connection string; the first is
            // constructed with an empty string.
            var servicio = new ServiciosActivoFijo(new SuperADMINISTRADOR.Data.ActivoFijoDAO(""), new SuperADMINISTRADOR.Data.SqlServer.ActivoFijoDAO(conexion));
            // Each top-level item is rendered with Texto, and the roots are joined with commas.
            // Only this string crosses back to the calling domain, so the test compares plain text
            // rather than ItemNivel objects.
            return string.Join(",", servicio.ObtenerItemsNivel(idEmpresa, idSucursal).Select(Texto));
        }

        /// <summary>
        /// Renders a node and then recurses into its Detalle children, so the output is
        /// depth-first. A node with no children ends in "[]". For example, ANDEN at level 3 becomes
        /// "ANDEN(ActivoFijo/3)[]".
        /// </summary>
        static string Texto(ItemNivel nivel)
        {
            return nivel.Nombre + "(" + nivel.Tipo + "/" + nivel.NumeroNivel + ")[" + string.Join(",", nivel.Detalle.Select(Texto)) + "]";
        }
    }

    /// <summary>
    /// The class fixture shares one StandInServer across the tests of this class, while each test
    /// creates and drops its own database on it.
    /// </summary>
    public class InventarioActivoFijoTests : IClassFixture<StandInServer>
    {
        readonly StandInServer server;

        public InventarioActivoFijoTests(StandInServer server)
        {
            this.server = server;
        }

        [Fact]
        public void ArbolDeActivosFijosCuelgaCadaActivoDeSuPadrePorEmpresaYSucursal()
        {
            // An eight-character uppercase hex suffix from a new Guid gives each run its own
            // database name, so repeated runs on the same server do not collide.
            string nombre = "PRUEBAAF" + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpperInvariant();
            // The Servidor value uses SQL Server's "host,port" form, aimed at the fixture's
            // listening port.
            var entidad = new BaseDatos { Grupo = "Pruebas Activo Fijo", Empresa = "Empresa " + nombre, Servidor = "127.0.0.1," + server.Port, NombreBaseDatos = nombre, Login = "sa", Password = "sa" };
            var dao = new BaseDatosDAO();
            // The database is created before the try, so the finally that drops it only runs once
            // the database exists.
            dao.CrearBaseDatos(entidad);
            try
            {
                // The schema scripts are read from the application's folder, so the tables match
                // what the program itself creates.
                dao.CrearTablas(entidad, Aplicacion.Carpeta());
                string conexion = dao.CrearConexionBaseDatos(entidad);
                var servicios = new ServiciosBaseDatos(dao);
                // Company 1 branch 1: "EDIFICIOS" (level 1) holds "BODEGA NORTE" and "BODEGA SUR" (level 2), and the north
                // warehouse holds "ANDEN" (level 3). Company 1 branch 2 has an asset of its own that must not show.
                servicios.ExecuteNonQuery(conexion,
                    "insert into tblNiveles (clave, nombre, numeroNivel, lineaImpresion) values (1, 'EDIFICIOS', 1, '01');" +
                    "insert into tblNiveles (clave, nombre, numeroNivel, lineaImpresion) values (1, 'BODEGA NORTE', 2, '0101');" +
                    "insert into tblNiveles (clave, nombre, numeroNivel, lineaImpresion) values (2, 'BODEGA SUR', 2, '0102');" +
                    "insert into tblNiveles (clave, nombre, numeroNivel, lineaImpresion) values (1, 'ANDEN', 3, '010101');" +
                    "insert into tblNiveles (clave, nombre, numeroNivel, lineaImpresion) values (1, 'OTRA SUCURSAL', 1, '01');" +
                    "insert into tblActivosFijos (idEmpresa, idSucursal, idNivel, idPadreNivel, nivelActivoFijo) values (1, 1, 1, null, 1);" +
                    "insert into tblActivosFijos (idEmpresa, idSucursal, idNivel, idPadreNivel, nivelActivoFijo) values (1, 1, 2, 1, 2);" +
                    "insert into tblActivosFijos (idEmpresa, idSucursal, idNivel, idPadreNivel, nivelActivoFijo) values (1, 1, 3, 1, 2);" +
                    "insert into tblActivosFijos (idEmpresa, idSucursal, idNivel, idPadreNivel, nivelActivoFijo) values (1, 1, 4, 2, 3);" +
                    "insert into tblActivosFijos (idEmpresa, idSucursal, idNivel, idPadreNivel, nivelActivoFijo) values (1, 2, 5, null, 1);");

                string config = Path.Combine(Path.GetTempPath(), "sa-activofijo-" + Guid.NewGuid().ToString("N") + ".config");
                File.WriteAllText(config,
                    "<configuration>\n" +
                    "  <configSections>\n" +
                    "    <sectionGroup name=\"spring\"><section name=\"context\" type=\"Spring.Context.Support.ContextHandler, Spring.Core\" /></sectionGroup>\n" +
                    "  </configSections>\n" +
                    "  <spring><context><resource uri=\"file://" + Path.Combine(Aplicacion.Carpeta(), "Config", "objects.xml") + "\" /></context></spring>\n" +
                    "</configuration>\n");
                // The new domain reads that file as its configuration, so Spring inside it builds
                // from objects.xml. Its base is the test assembly's folder, so the probe type can
                // be loaded there.
                AppDomain dominio = AppDomain.CreateDomain("activo-fijo", null, new AppDomainSetup
                {
                    ApplicationBase = Path.GetDirectoryName(typeof(ArbolActivosFijosEnAplicacion).Assembly.Location),
                    ConfigurationFile = config
                });
                try
                {
                    // Because ArbolActivosFijosEnAplicacion derives from MarshalByRefObject, this
                    // returns a proxy, and Arbol executes inside the new domain.
                    var aplicacion = (ArbolActivosFijosEnAplicacion)dominio.CreateInstanceAndUnwrap(typeof(ArbolActivosFijosEnAplicacion).Assembly.FullName, typeof(ArbolActivosFijosEnAplicacion).FullName);
                    // Only company 1, branch 1 is expected: the row for branch 2 ('OTRA SUCURSAL')
                    // must be absent. ANDEN's row has idPadreNivel 2, the idNivel of BODEGA
                    // NORTE's row, so it nests under the north warehouse and not under BODEGA SUR.
                    Assert.Equal("EDIFICIOS(ActivoFijo/1)[BODEGA NORTE(ActivoFijo/2)[ANDEN(ActivoFijo/3)[]],BODEGA SUR(ActivoFijo/2)[]]",
                        aplicacion.Arbol(conexion, 1, 1));
                }
                finally
                {
                    // The domain is unloaded before its configuration file is deleted, and both
                    // happen even when the assertion fails.
                    AppDomain.Unload(dominio);
                    File.Delete(config);
                }
            }
            finally
            {
                // The database is dropped whether the test passes or throws.
                dao.EliminarBaseDatos(entidad);
            }
        }
    }
}
