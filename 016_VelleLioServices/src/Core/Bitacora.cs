using System;

namespace VelleLio.Services.Core
{
    /// <summary>
    /// One line of the service's logs (ServiciosBitacora): where it was written, what it says, and whether it
    /// goes to the error log.
    /// </summary>
    public class Bitacora
    {
        private readonly DateTime _fecha = DateTime.Now;

        public string Sitio { get; set; }

        public string Mensaje { get; set; }

        public bool EsError { get; set; }

        /// <summary>
        /// The line as written to the file: date and time, place, message.
        /// </summary>
        public string Linea
        {
            get { return string.Format("{0} {1}: {2}", _fecha.ToString("dd/MM/yyyy HH:mm:ss"), Sitio, Mensaje); }
        }
    }
}
