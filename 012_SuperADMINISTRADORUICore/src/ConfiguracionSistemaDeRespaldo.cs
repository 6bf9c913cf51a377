/*
 * Holds backup-system settings as plain properties with no base class and no change notifications:
 * a flag, a server URL, a first-time-setup flag, a catalogue update time, a last-run timestamp, a
 * database name and a branch name.
 */
using System;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ConfiguracionSistemaDeRespaldo
    {
        private Int32 _id;
        private Boolean _esSistemaRespaldo;
        /// <summary>
        /// Stored as given; no URL format is checked here.
        /// </summary>
        private String _urlServidor;
        private Boolean _descargoConfiguroPrimeraVez;
        /// <summary>
        /// The time is text, not a TimeSpan or DateTime, and it is not parsed here.
        /// </summary>
        private String _horaActualizarCatalogos; 
        /// <summary>
        /// Nullable; null is allowed and is the default.
        /// </summary>
        private DateTime? _ultimaVez;
        private String _currentDataBase;
        private String _nombreSucursal;

        public Int32 Id { get { return _id; } set { _id = value; } }
        public Boolean EsSistemaRespaldo { get { return _esSistemaRespaldo; } set { _esSistemaRespaldo = value; } }
        public String UrlServidor { get { return _urlServidor; } set { _urlServidor = value; } }
        public Boolean DescargoConfiguroPrimeraVez { get { return _descargoConfiguroPrimeraVez; } set { _descargoConfiguroPrimeraVez = value; } }
        public String HoraActualizarCatalogos { get { return _horaActualizarCatalogos; } set { _horaActualizarCatalogos = value; } }
        public DateTime? UltimaVez { get { return _ultimaVez; } set { _ultimaVez = value; } }
        public String CurrentDataBase { get { return _currentDataBase; } set { _currentDataBase = value; } }
        public string NombreSucursal { get { return _nombreSucursal; } set { _nombreSucursal = value; } }
    }
}
