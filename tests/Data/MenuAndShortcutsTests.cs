/*
 * Tests two XML-backed DAOs by subclassing each so that ObtenerDirectorioBase returns a chosen
 * folder. The menu test reads the Menu.xml shipped in the web project, which it locates from this
 * source file's own path, and checks the module tree. The shortcuts test writes its own shortcuts
 * file into a temporary folder that the constructor creates for each test instance and Dispose
 * deletes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Data.Xml;
using Xunit;

namespace SuperADMINISTRADOR.Tests.Data
{
    /// <summary>
    /// The XML-file DAOs of 009: the menu the web app ships (Menu.xml beside 027's assembly) and the users'
    /// shortcuts file (Config\AccesosDirectos.config).
    /// </summary>
    public class MenuAndShortcutsTests : IDisposable
    {
        /// <summary>
        /// A Guid in the name gives each test instance its own folder.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "dataxml-" + Guid.NewGuid().ToString("N"));

        public MenuAndShortcutsTests()
        {
            Directory.CreateDirectory(Path.Combine(_dir, "Config"));
        }

        public void Dispose()
        {
            // Passing true deletes the written config file along with the folder.
            Directory.Delete(_dir, true);
        }

        /// <summary>
        /// CallerFilePath fills thisFile with this source file's compile-time path, so from
        /// .../tests/Data/MenuAndShortcutsTests.cs the result is the 027_SuperADMINISTRADORWeb
        /// folder two levels above tests/Data, wherever the tests run.
        /// </summary>
        private static string WebFolder([CallerFilePath] string thisFile = "")
        {
            return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(thisFile), "..", "..", "027_SuperADMINISTRADORWeb"));
        }

        /// <summary>The web app's folder stands for the application's base directory.</summary>
        private class MenuDAOEn : MenuDAO
        {
            private readonly string _base;
            public MenuDAOEn(string baseDir) { _base = baseDir; }
            protected override string ObtenerDirectorioBase() { return _base; }
        }

        private class AccesoDirectoDAOEn : AccesoDirectoDAO
        {
            private readonly string _base;
            public AccesoDirectoDAOEn(string baseDir) { _base = baseDir; }
            protected override string ObtenerDirectorioBase() { return _base; }
        }

        [Fact]
        public void ShippedMenuGivesTheModuleTreeOfTheScreensTheClientOpens()
        {
            IList<Menu> menu = new MenuDAOEn(WebFolder()).ObtenerMenu();

            // Modules are the top-level entries; Assert.Equal checks their names in order, so the
            // order of modules in the file matters.
            List<Menu> modulos = menu.Where(m => m.Padre == null).ToList();
            Assert.Equal(new[] { "Configuración", "Ventas", "Comisiones Vend/Trab", "Cuentas por Cobrar", "Inventarios", "Compras", "Cuentas por Pagar",
                "Fiscal", "Tesorería", "Utilerías", "Administración de Proyectos", "Producción", "Contabilidad" }, modulos.Select(m => m.Nombre));
            Menu contabilidad = modulos.Single(m => m.Nombre == "Contabilidad");
            Assert.Contains(contabilidad.SubMenu, m => m.Nombre == "Balanza de Comprobación");
            Assert.Contains(contabilidad.SubMenu, m => m.Nombre == "Generar XML de la Balanza Mensual");
            Menu empresas = menu.Single(m => m.Nombre == "Empresas");
            Assert.Equal("Configuración", empresas.Padre.Nombre);
            // The expected icon path drops the slash from the module's name.
            Assert.Equal("../content/css/iconos/menuUsuario/mnuComisiones VendTrab.png", modulos[2].Icono);
            // Every screen hangs from a module, and the ids are unique.
            Assert.All(menu.Where(m => m.Padre != null), m => Assert.Null(m.Padre.Padre));
            Assert.Equal(menu.Count, menu.Select(m => m.Id).Distinct().Count());
        }

        [Fact]
        public void ShortcutsFileGivesBackTheShortcutsOfOneUserInOneDatabase()
        {
            // User 7 exists in both databases with different links, so the answer must come only
            // from the database named in the call.
            File.WriteAllText(Path.Combine(_dir, "Config", "AccesosDirectos.config"),
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><main><Accesos>" +
                "<BaseDatos><NombreBD>EMPRESA</NombreBD><Usuarios>" +
                "<Usuario><IdUsuario>7</IdUsuario><Permisos><IdLink>215</IdLink><IdLink>104</IdLink><IdLink>71</IdLink></Permisos></Usuario>" +
                "<Usuario><IdUsuario>8</IdUsuario><Permisos><IdLink>300</IdLink></Permisos></Usuario></Usuarios></BaseDatos>" +
                "<BaseDatos><NombreBD>OTRA</NombreBD><Usuarios><Usuario><IdUsuario>7</IdUsuario><Permisos><IdLink>999</IdLink></Permisos></Usuario></Usuarios></BaseDatos>" +
                "</Accesos></main>");
            var dao = new AccesoDirectoDAOEn(_dir);

            // Links come back in file order, not sorted.
            Assert.Equal(new[] { 215, 104, 71 }, dao.ObtenerAccesosDirectos("EMPRESA", 7).Select(a => a.Id));
            // An unknown user gives an empty list, not null or an error.
            Assert.Empty(dao.ObtenerAccesosDirectos("EMPRESA", 9));
        }
    }
}
