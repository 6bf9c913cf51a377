// The salesmen's positions map (015 DispositivosMoviles/GeoLocalizacion, menu "Geo-Localización") through
// DispositivosMovilesController, on the company database of VentasDocumentosTests. No code of the program writes
// tblMovilesUbicaciones (Api/Movil/GpsTrack writes the phones' tblDispositivosGPS): the positions go in by SQL.
using System;
using System.Collections.Generic;
using Xunit;

namespace SuperADMINISTRADOR.Tests.Ventas
{
    [Collection("Web")]
    public class DispositivosMovilesTests : IClassFixture<SuperADMINISTRADOR.Tests.SqlServer.StandInServer>, IDisposable
    {
        readonly VentasDocumentosTests ventas;

        public DispositivosMovilesTests(SuperADMINISTRADOR.Tests.SqlServer.StandInServer server)
        {
            ventas = new VentasDocumentosTests(server);
        }

        /// <summary>
        /// Salesman 1 reports twice today and once yesterday, salesman 2 once today: the day's route is salesman 1's two
        /// positions in their order, the last positions are one per salesman, and the deleted route leaves yesterday's.
        /// </summary>
        [Fact]
        public void LaRutaDelVendedorSeListaPorDiaYSeElimina()
        {
            ventas.Ejecutar("update tblUsuarios set nombreCorto = 'SUPER' where id = 1");
            ventas.Ejecutar("insert into tblUsuarios (clave, nombre, nombreCorto, claveAcceso, idPerfil) values (2, 'VENDEDOR DOS', 'VENDE2', 'v', 1)");
            DateTime hoy = DateTime.Today, ayer = hoy.AddDays(-1);
            foreach (var p in new[] { Tuple.Create(1, "19.4300", "-99.1300", ayer.AddHours(18)), Tuple.Create(1, "19.4326", "-99.1332", hoy.AddHours(9)),
                Tuple.Create(1, "19.4400", "-99.1400", hoy.AddHours(9.5)), Tuple.Create(2, "20.6700", "-103.3500", hoy.AddHours(10)) })
                ventas.Ejecutar(string.Format("insert into tblMovilesUbicaciones (idVendedor, latitud, longitud, fechaHora) values ({0}, '{1}', '{2}', '{3:yyyy-MM-ddTHH:mm:ss}')", p.Item1, p.Item2, p.Item3, p.Item4));
            Func<DateTime, Dictionary<string, object>> dia = f => new Dictionary<string, object> { { "idVendedor", 1 }, { "fecha", f.ToString("yyyyMMdd") } };

            string ruta = ventas.Llamar("DispositivosMoviles/ObtenerRutaVendedor", dia(hoy));
            Assert.True(ruta.IndexOf("19.4326") >= 0 && ruta.IndexOf("19.4326") < ruta.IndexOf("19.4400"), ruta);
            Assert.Contains("SUPER", ruta);
            Assert.DoesNotContain("19.4300", ruta);

            string ultimas = ventas.Llamar("DispositivosMoviles/ObtenerUbicaciones", new Dictionary<string, object> { { "idVendedor", 0 } });
            Assert.Contains("19.4400", ultimas);
            Assert.Contains("VENDE2", ultimas);
            Assert.DoesNotContain("19.4326", ultimas);

            Assert.Equal("{success:true}", ventas.Llamar("DispositivosMoviles/EliminarRutaVendedor", dia(hoy)));
            Assert.Equal("", ventas.Llamar("DispositivosMoviles/ObtenerRutaVendedor", dia(hoy)));
            Assert.Contains("19.4300", ventas.Llamar("DispositivosMoviles/ObtenerRutaVendedor", dia(ayer)));
        }

        public void Dispose()
        {
            ventas.Dispose();
        }
    }
}
