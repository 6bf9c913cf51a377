/*
 * Exercises GenericXMLDAO on a small entity inside a temporary application folder. The first test
 * saves, finds, updates and deletes, and the entity's file ElementoPrueba.xml in Config records
 * the outcome. The second loads a named configuration file through CargarXML. The third checks
 * that updating an entity that was never saved throws InvalidOperationException and creates no
 * file. Each body runs through BaseTemporal.Ejecutar and reports back through AppDomain data
 * slots.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using VelleLio.Infraestructure.Data;
using Xunit;

namespace SuperADMINISTRADOR.Tests.Infraestructure
{
    public class ElementoPrueba
    {
        public int Id { get; set; }
        public string Nombre { get; set; }
        public int Grupo { get; set; }
    }

    /// <summary>
    /// The class has no members of its own. The tests expect its data in a file named after the
    /// entity type, ElementoPrueba.xml.
    /// </summary>
    public class ElementoPruebaDAO : GenericXMLDAO<ElementoPrueba, int>
    {
    }

    /// <summary>
    /// The XML DAO (base of 009's MenuDAO and AccesoDirectoDAO) in an application folder of its own.
    /// </summary>
    public class GenericXMLDAOTests
    {
        [Fact]
        public void GuardaBuscaActualizaYEliminaEnElArchivoDeLaEntidad()
        {
            using (BaseTemporal baseTemporal = new BaseTemporal())
            {
                baseTemporal.Ejecutar(RecorridoCompleto);

                Assert.Equal("Uno", baseTemporal.Dato("porId"));
                Assert.Equal(2, baseTemporal.Dato("grupoDos"));
                Assert.Equal("Uno cambiado", baseTemporal.Dato("actualizado"));
                Assert.Equal("Tres", baseTemporal.Dato("quedan"));
                XmlDocument archivo = new XmlDocument();
                archivo.Load(baseTemporal.RutaConfig("ElementoPrueba.xml"));
                // Only the element with Id 3 is left after the delete, so the file holds exactly
                // one ElementoPrueba node.
                Assert.Equal(1, archivo.SelectNodes("//ElementoPrueba").Count);
            }
        }

        private static void RecorridoCompleto()
        {
            ElementoPruebaDAO dao = new ElementoPruebaDAO();
            dao.Save(new ElementoPrueba { Id = 1, Nombre = "Uno", Grupo = 2 });
            // Both saved elements have Grupo 2, so the search by Grupo below returns 2.
            dao.Save(new ElementoPrueba { Id = 3, Nombre = "Tres", Grupo = 2 });
            AppDomain.CurrentDomain.SetData("porId", dao.FindById(1).Nombre);
            AppDomain.CurrentDomain.SetData("grupoDos", dao.FindAllByProperties(new[] { "Grupo" }, new object[] { 2 }).Count);
            // The update is matched by Id 1 and replaces the name, which the search by Id then
            // reads back.
            dao.Update(new ElementoPrueba { Id = 1, Nombre = "Uno cambiado", Grupo = 2 });
            AppDomain.CurrentDomain.SetData("actualizado", dao.FindByProperties(new[] { "Id" }, new object[] { 1 }).Nombre);
            // Only the Id is set on the object passed, and it is enough to remove the saved
            // element.
            dao.MakeTransient(new ElementoPrueba { Id = 1 });
            AppDomain.CurrentDomain.SetData("quedan", string.Join(",", dao.FindAll().Select(e => e.Nombre).ToArray()));
        }

        [Fact]
        public void CargaLosArchivosDeConfiguracionPorSuNombre()
        {
            using (BaseTemporal baseTemporal = new BaseTemporal())
            {
                // The file is written as AccesosDirectos.config, while CargarXML below receives
                // the name without its extension.
                File.WriteAllText(baseTemporal.RutaConfig("AccesosDirectos.config"),
                    "<Accesos><BaseDatos><NombreBD>EMPRESA</NombreBD><Usuarios><Usuario><IdUsuario>7</IdUsuario><Permisos><IdLink>12</IdLink></Permisos></Usuario></Usuarios></BaseDatos></Accesos>");

                baseTemporal.Ejecutar(CargarAccesosDirectos);

                Assert.Equal("12", baseTemporal.Dato("idLink"));
            }
        }

        private static void CargarAccesosDirectos()
        {
            XmlDocument accesos = new ElementoPruebaDAO().CargarXML("AccesosDirectos");
            // The XPath selects the database named EMPRESA, then user 7 inside it, and reads that
            // user's IdLink.
            AppDomain.CurrentDomain.SetData("idLink", accesos.SelectSingleNode("//Accesos/BaseDatos[NombreBD='EMPRESA']/Usuarios/Usuario[IdUsuario=7]/Permisos/IdLink").InnerText);
        }

        [Fact]
        public void NoActualizaUnaEntidadQueNoSeGuardo()
        {
            using (BaseTemporal baseTemporal = new BaseTemporal())
            {
                baseTemporal.Ejecutar(ActualizarSinGuardar);

                Assert.Equal(typeof(InvalidOperationException).FullName, baseTemporal.Dato("error"));
                // The failed update leaves no entity file behind.
                Assert.False(File.Exists(baseTemporal.RutaConfig("ElementoPrueba.xml")));
            }
        }

        private static void ActualizarSinGuardar()
        {
            try
            {
                new ElementoPruebaDAO().Update(new ElementoPrueba { Id = 5, Nombre = "Cinco" });
            }
            catch (Exception ex)
            {
                AppDomain.CurrentDomain.SetData("error", ex.GetType().FullName);
            }
        }
    }
}
