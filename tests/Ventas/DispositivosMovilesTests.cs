// The salesmen's positions map (015 DispositivosMoviles/GeoLocalizacion, menu "Geo-Localización") through
// DispositivosMovilesController, on the company database of VentasDocumentosTests. No code of the program writes
// tblMovilesUbicaciones (Api/Movil/GpsTrack writes the phones' tblDispositivosGPS): the positions go in by SQL.
using System;
using System.Collections.Generic;
using System.Net;
using SuperADMINISTRADOR.Tests.SqlServer;
using SuperADMINISTRADOR.Tests.Web;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Data;
using VelleLio.Infraestructure.Services;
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

    /// <summary>The phones' positions web service (Api/Movil/GpsTrack.asmx, called by the mobile app) on the hosted application.</summary>
    [Collection("Web")]
    public class GpsTrackTests : IClassFixture<WebHost>, IClassFixture<StandInServer>
    {
        readonly WebHost host;
        readonly string servidor;

        public GpsTrackTests(WebHost host, StandInServer server)
        {
            this.host = host;
            servidor = "127.0.0.1," + server.Port;
        }

        string Llamar(string ruta, string cuerpo, string tipo, string soapAction = null)
        {
            using (var cliente = new WebClient())
            {
                cliente.Headers[HttpRequestHeader.ContentType] = tipo;
                if (soapAction != null)
                    cliente.Headers["SOAPAction"] = soapAction;
                return cliente.UploadString("http://127.0.0.1:" + host.Port + "/" + ruta, cuerpo);
            }
        }

        /// <summary>
        /// A phone's position sent to Grabar with the company's name (as the database list names it) is kept in
        /// tblDispositivosGPS of that company's database, which the GPS phones' list reads.
        /// </summary>
        [Fact]
        public void LaPosicionDeUnCelularSeGuardaEnLaBaseDeDatosDeLaEmpresa()
        {
            host.Get("Home/ErrorSL");
            string nombre = "PRUEBAGPS" + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpperInvariant();
            string forma = "application/x-www-form-urlencoded";
            Assert.Equal("{success:true,message:''}", Llamar("Config/CrearBaseDatos", "grupo=Pruebas&empresa=GPS" + nombre + "&usuario=c2E%3D&contrasena=c2E%3D&servidor=" + servidor + "&baseDatos=" + nombre, forma));
            try
            {
                Llamar("Api/Movil/GpsTrack.asmx", "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>" +
                    "<Grabar xmlns=\"http://tempuri.org/\"><numCel>6621234567</numCel><velocidad>40</velocidad><longitud>-99.15</longitud><latitud>19.45</latitud>" +
                    "<baseDatos>GPS" + nombre + "</baseDatos></Grabar></soap:Body></soap:Envelope>", "text/xml; charset=utf-8", "\"http://tempuri.org/Grabar\"");
                var bd = new BaseDatos { Servidor = servidor, NombreBaseDatos = nombre, Login = "sa", Password = "sa" };
                Assert.Equal("6621234567|19.45|-99.15|40", new ServiciosBaseDatos(new BaseDatosDAO()).ExecuteScalar(new BaseDatosDAO().CrearConexionBaseDatos(bd),
                    "select nombre + '|' + latitud + '|' + longitud + '|' + velocidad from tblDispositivosGPS"));
            }
            finally
            {
                Llamar("Config/EliminarBaseDatosSL", "usuario=sa&contrasena=sa&servidor=" + servidor + "&baseDatos=" + nombre + "&grupo=Pruebas&claveAcceso=", forma);
            }
        }
    }
}
