/*
 * Builds the postal-code service over XML-backed DAOs, saves one country and two states, writes
 * the municipality and city files directly, then resolves postal code 64000 and the out-of-range
 * code 99999 and removes one state. The work runs in a delegate passed to BaseTemporal.Ejecutar.
 * The delegate hands each result out through AppDomain data slots, which the fact reads back with
 * Dato and asserts. The folder lives only inside the using block.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Data;
using VelleLio.Infraestructure.Services;
using Xunit;

namespace SuperADMINISTRADOR.Tests.Infraestructure
{
    /// <summary>
    /// The postal-code catalogue as Facturacion/ObtenerPorCP builds it (ServiciosCodigoPostal over the XML DAOs), in an
    /// application folder of its own: countries and their states saved as the Control actions save them, and the state,
    /// municipality and city of a postal code.
    /// </summary>
    public class CodigoPostalTests
    {
        private static ServiciosCodigoPostal Servicios()
        {
            // Each call builds the service from new DAO instances for postal codes, countries,
            // states, municipalities and cities.
            return new ServiciosCodigoPostal(new CodigoPostalDAO(), new PaisDAO(), new EstadoDAO(), new MunicipioDAO(), new CiudadDAO());
        }

        /// <summary>Runs in the application's domain: saves a country with one state, then looks up postal codes.</summary>
        private static void GuardarYBuscar()
        {
            AppDomain dominio = AppDomain.CurrentDomain;
            ServiciosCodigoPostal servicios = Servicios();
            servicios.GuardarActualizarPaisesSL(new List<Pais> { new Pais { Clave = 1, Nombre = "MEXICO" } });
            // The name is looked up in lower case while it was saved in upper case. Every later
            // step reads mexico.Id, so the rest of the run depends on this lookup finding the
            // country saved just above.
            Pais mexico = servicios.ObtenerPaisPorNombre("mexico");
            // The ranges matter for the lookups below: 64000 falls inside Nuevo León's 64000–67999
            // and outside Ciudad de México's 01000–16999.
            servicios.GuardarActualizarEstadosSL(new List<EstadoPais>
            {
                new EstadoPais { Clave = "19", Nombre = "NUEVO LEON", Abreviacion = "NL", Rango1 = "64000", Rango2 = "67999" },
                new EstadoPais { Clave = "9", Nombre = "CIUDAD DE MEXICO", Abreviacion = "CDMX", Rango1 = "01000", Rango2 = "16999" }
            }, mexico.Id);
            // The municipalities and cities of a country are data the application ships; no action writes them.
            File.WriteAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config", mexico.MunicipiosNombreArchivo),
                "<Municipios><Municipio Id=\"1\" Clave=\"39\" Nombre=\"MONTERREY\" Estado=\"19\" Rango1=\"64000\" Rango2=\"64999\" /></Municipios>");
            // Both file names come from the country object, so the files are written where the
            // service looks for this country's municipalities and cities.
            File.WriteAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config", mexico.CiudadesNombreArchivo),
                "<Ciudades><Ciudad Id=\"1\" Clave=\"1\" Nombre=\"MONTERREY\" Estado=\"19\" Rango1=\"64000\" Rango2=\"64999\" /></Ciudades>");

            // 64000 is the lower bound of both the state range and the municipality and city range
            // 64000–64999. The expected "19 NUEVO LEON" therefore requires that bound to count as
            // inside.
            Estado estado = servicios.ObtenerEstadoPorCP(64000, servicios.ObtenerPaisPorId(mexico.Id));
            // The states are ordered by ClaveNumero, so "9" comes before "19". Ordering by the
            // Clave string would put "19" first and break the expected "9 CIUDAD DE MEXICO,19
            // NUEVO LEON".
            dominio.SetData("estados", string.Join(",", servicios.ObtenerEstados(mexico.Id).OrderBy(e => e.ClaveNumero).Select(e => e.Clave + " " + e.Nombre).ToArray()));
            dominio.SetData("estado", estado.Clave + " " + estado.Nombre);
            dominio.SetData("municipio", servicios.ObtenerMunicipioPorCP(64000, estado).Nombre);
            dominio.SetData("ciudad", servicios.ObtenerCiudadPorCP(64000, estado).Nombre);
            // 99999 is outside every saved range. The test expects an Estado with a null Pais
            // rather than a null result, since .Pais is read directly.
            dominio.SetData("sinEstado", servicios.ObtenerEstadoPorCP(99999, mexico).Pais == null);
            Estado sinEstado = servicios.ObtenerEstadoPorCP(99999, mexico);
            // The empty Estado from 99999 is passed on, and both the city lookup and the
            // municipality lookup are expected to return null for it.
            dominio.SetData("sinCiudad", servicios.ObtenerCiudadPorCP(99999, sinEstado) == null && servicios.ObtenerMunicipioPorCP(99999, sinEstado) == null);

            // Removing the state whose Clave is "9" leaves only Nuevo León, so the count stored as
            // "restantes" is 1.
            servicios.EliminarEstado(servicios.ObtenerEstados(mexico.Id).First(e => e.Clave == "9").Id, mexico.Id);
            dominio.SetData("restantes", servicios.ObtenerEstados(mexico.Id).Count);
        }

        [Fact]
        public void ElCodigoPostalDaSuEstadoMunicipioYCiudad()
        {
            using (BaseTemporal aplicacion = new BaseTemporal())
            {
                aplicacion.Ejecutar(GuardarYBuscar);

                Assert.Equal("9 CIUDAD DE MEXICO,19 NUEVO LEON", aplicacion.Dato("estados"));
                Assert.Equal("19 NUEVO LEON", aplicacion.Dato("estado"));
                Assert.Equal("MONTERREY", aplicacion.Dato("municipio"));
                Assert.Equal("MONTERREY", aplicacion.Dato("ciudad"));
                Assert.Equal(true, aplicacion.Dato("sinEstado"));
                Assert.Equal(true, aplicacion.Dato("sinCiudad"));
                Assert.Equal(1, aplicacion.Dato("restantes"));
                // Paises.xml in the temporary Config folder shows that the country save was
                // written to a file.
                Assert.True(File.Exists(aplicacion.RutaConfig("Paises.xml")));
            }
        }
    }
}
