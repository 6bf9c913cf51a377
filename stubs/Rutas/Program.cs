// Stand-in for the outside directions service of Ventas/ObtenerRutaVenta (the sale's and the delivery load's distance and
// duration): answers GET .../directions/json?origin=..&destination=.. in the shape the client reads (routes[0].legs[0] with
// distance and duration {text, value}, start_location and end_location {lat, lng}, status). A point given as "lat,lng" is
// taken as is; the leg's distance is the great-circle distance between the two points and its duration that distance at the
// average speed of the settings. A text address cannot be located here (no geocoder): the answer is no route, status
// NOT_FOUND, as the service answers for a place it does not find.
using System;
using System.Configuration;
using System.Globalization;
using System.Net;
using System.Text;

namespace RutasServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int puerto = int.Parse(args.Length > 0 ? args[0] : ConfigurationManager.AppSettings["Puerto"]);
            double velocidad = double.Parse(ConfigurationManager.AppSettings["VelocidadPromedio"] ?? "40", CultureInfo.InvariantCulture);
            var escucha = new HttpListener();
            escucha.Prefixes.Add("http://127.0.0.1:" + puerto + "/");
            escucha.Start();
            Console.WriteLine("Directions stand-in on 127.0.0.1:" + puerto);
            while (true)
            {
                HttpListenerContext contexto = escucha.GetContext();
                byte[] cuerpo = Encoding.UTF8.GetBytes(Ruta(contexto.Request.QueryString["origin"], contexto.Request.QueryString["destination"], velocidad));
                contexto.Response.ContentType = "application/json; charset=utf-8";
                contexto.Response.OutputStream.Write(cuerpo, 0, cuerpo.Length);
                contexto.Response.Close();
            }
        }

        /// <summary>The answer for two points: one route of one leg, or no route when either is not a "lat,lng" point.</summary>
        public static string Ruta(string origen, string destino, double velocidadKmH)
        {
            double[] a = Punto(origen), b = Punto(destino);
            if (a == null || b == null)
                return "{\"routes\":[],\"status\":\"NOT_FOUND\"}";
            int metros = (int)Math.Round(Distancia(a, b));
            int segundos = (int)Math.Round(metros / (velocidadKmH * 1000 / 3600));
            var c = CultureInfo.InvariantCulture;
            string texto = metros < 1000 ? metros + " m" : (metros / 1000.0).ToString("0.0", c) + " km";
            string duracion = segundos < 3600 ? Math.Max(1, (int)Math.Round(segundos / 60.0)) + " min" : (segundos / 3600) + " h " + (segundos % 3600 / 60) + " min";
            Func<double[], string> lugar = p => "{\"lat\":" + p[0].ToString("R", c) + ",\"lng\":" + p[1].ToString("R", c) + "}";
            return "{\"routes\":[{\"legs\":[{\"distance\":{\"text\":\"" + texto + "\",\"value\":" + metros + "},\"duration\":{\"text\":\"" + duracion + "\",\"value\":" + segundos +
                "},\"start_location\":" + lugar(a) + ",\"end_location\":" + lugar(b) + "}]}],\"status\":\"OK\"}";
        }

        private static double[] Punto(string texto)
        {
            string[] partes = (texto ?? "").Split(',');
            double lat, lng;
            if (partes.Length == 2 && double.TryParse(partes[0].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out lat)
                && double.TryParse(partes[1].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out lng) && Math.Abs(lat) <= 90 && Math.Abs(lng) <= 180)
                return new[] { lat, lng };
            return null;
        }

        /// <summary>Great-circle (haversine) distance in metres.</summary>
        private static double Distancia(double[] a, double[] b)
        {
            Func<double, double> rad = g => g * Math.PI / 180;
            double dLat = rad(b[0] - a[0]), dLng = rad(b[1] - a[1]);
            double h = Math.Sin(dLat / 2) * Math.Sin(dLat / 2) + Math.Cos(rad(a[0])) * Math.Cos(rad(b[0])) * Math.Sin(dLng / 2) * Math.Sin(dLng / 2);
            return 2 * 6371000 * Math.Asin(Math.Sqrt(h));
        }
    }
}
