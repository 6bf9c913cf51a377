/*
 * Registers a company database in a temporary application base's Config folder, inspects what was
 * written, then removes the registration and checks that both entries are gone. The write and the
 * removal run through BaseTemporal.Ejecutar with static methods that build the service on the same
 * entity values. The test reads the XML list and decodes the base64 NHibernate file itself.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Data;
using VelleLio.Infraestructure.Services;
using Xunit;

namespace SuperADMINISTRADOR.Tests.Infraestructure
{
    /// <summary>
    /// Registering a company database (ServiciosBaseDatos.CrearBaseDatosXML / EliminarBaseDatosXML) in the
    /// application's Config folder: the BdNueva node of BaseDatosCreadas.config and the base64 NHibernate
    /// configuration named after the server and the database.
    /// </summary>
    [Collection("Web")]
    public class RegistroBaseDatosTests
    {
        /// <summary>
        /// Registering and removing both use these same values, so the removal finds the node and
        /// file the registration made.
        /// </summary>
        private static BaseDatos Entidad()
        {
            return new BaseDatos { Grupo = "Grupo Uno", Empresa = "Empresa Uno", Servidor = @"SERVIDOR\SQLEXPRESS", NombreBaseDatos = "EMPRESA1", Login = "sa", Password = "secreto" };
        }

        [Fact]
        public void RegistraYQuitaLaBaseDeDatosConSuConfiguracion()
        {
            using (BaseTemporal baseTemporal = new BaseTemporal())
            {
                // Seeds an empty BD root for the registration to add its group to.
                File.WriteAllText(baseTemporal.RutaConfig("BaseDatosCreadas.config"), "<?xml version=\"1.0\" encoding=\"utf-8\"?><BD></BD>");

                baseTemporal.Ejecutar(Registrar);

                XmlDocument lista = new XmlDocument();
                lista.Load(baseTemporal.RutaConfig("BaseDatosCreadas.config"));
                XmlNode nodo = lista.SelectSingleNode("/BD/BdGrupo[NombreGrupo='Grupo Uno']/BaseDatos/BdNueva");
                Assert.NotNull(nodo);
                Assert.Equal("EMPRESA1", nodo["nombre"].InnerText);
                Assert.Equal(@"SERVIDOR\SQLEXPRESS", nodo["servidor"].InnerText);
                // The login is stored as base64 of its UTF-8 bytes.
                Assert.Equal(Convert.ToBase64String(Encoding.UTF8.GetBytes("sa")), nodo["login"].InnerText);
                // The file name is the server with its backslash dropped, an underscore and the
                // database name: SERVIDOR\SQLEXPRESS and EMPRESA1 give
                // SERVIDORSQLEXPRESS_EMPRESA1.config.
                Assert.Equal("SERVIDORSQLEXPRESS_EMPRESA1.config", nodo["factoryConfigPath"].InnerText);

                string archivo = baseTemporal.RutaConfig("SERVIDORSQLEXPRESS_EMPRESA1.config");
                Assert.True(File.Exists(archivo));
                XmlDocument configuracion = new XmlDocument();
                // The file's whole text is base64 of the NHibernate XML, so it is decoded before
                // parsing.
                configuracion.LoadXml(Encoding.UTF8.GetString(Convert.FromBase64String(File.ReadAllText(archivo))));
                XmlNamespaceManager ns = new XmlNamespaceManager(configuracion.NameTable);
                // The elements live in the NHibernate namespace, so XPath needs a bound prefix.
                ns.AddNamespace("h", "urn:nhibernate-configuration-2.2");
                string conexion = configuracion.SelectSingleNode("//h:property[@name='connection.connection_string']", ns).InnerText;
                Assert.Contains(@"SERVIDOR\SQLEXPRESS", conexion);
                Assert.Contains("EMPRESA1", conexion);
                Assert.Equal("SuperADMINISTRADOR.Core", configuracion.SelectSingleNode("//h:mapping", ns).Attributes["assembly"].Value);

                baseTemporal.Ejecutar(Quitar);

                lista.Load(baseTemporal.RutaConfig("BaseDatosCreadas.config"));
                // Removing the only database of the group drops the whole BdGrupo node and deletes
                // the configuration file.
                Assert.Null(lista.SelectSingleNode("/BD/BdGrupo"));
                Assert.False(File.Exists(archivo));
            }
        }

        private static void Registrar()
        {
            new ServiciosBaseDatos(new BaseDatosDAO()).CrearBaseDatosXML(Entidad());
        }

        private static void Quitar()
        {
            new ServiciosBaseDatos(new BaseDatosDAO()).EliminarBaseDatosXML(Entidad());
        }
    }
}
