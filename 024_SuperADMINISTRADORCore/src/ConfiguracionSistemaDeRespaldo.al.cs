/*
 * Holds the settings of a backup installation: whether this copy is the backup, the server URL,
 * first-time setup status, catalog refresh time, last run time, current database and branch name.
 * The class only stores these values and carries out none of these actions.
 */
using System;
using System.ServiceModel;
namespace SuperADMINISTRADOR.Core
{
    public class ConfiguracionSistemaDeRespaldo
    {

        #region Declarations
        private Int32 _id;
        private Boolean _esSistemaRespaldo;
        private String _urlServidor;
        private Boolean _descargoConfiguroPrimeraVez;
        private String _horaActualizarCatalogos;
        /// <summary>
        /// Nullable, so null means no time has been recorded yet; it stays null until set.
        /// </summary>
        private Nullable<DateTime> _ultimaVez;
        /// <summary>
        /// The only string field with an initializer, so CurrentDataBase reads as empty rather than
        /// null on a new instance, unlike UrlServidor or NombreSucursal.
        /// </summary>
        private String _currentDataBase = "";
        private String _nombreSucursal;
        #endregion

        #region Properties

        public Int32 Id
        {
            get { return _id; }
            set { _id = value; }
        }
        
        public Boolean EsSistemaRespaldo
        {
            get { return _esSistemaRespaldo; }
            set { _esSistemaRespaldo = value; }
        }
        
        public String UrlServidor
        {
            get { return _urlServidor; }
            set { _urlServidor = value; }
        }
        public Boolean DescargoConfiguroPrimeraVez
        {
            get { return _descargoConfiguroPrimeraVez; }
            set { _descargoConfiguroPrimeraVez = value; }
        }
        public String HoraActualizarCatalogos
        {
            get { return _horaActualizarCatalogos; }
            set { _horaActualizarCatalogos = value; }
        }

        public Nullable<DateTime> UltimaVez
        {
            get { return _ultimaVez; }
            set { _ultimaVez = value; }
        }

        public String CurrentDataBase
        {
            get { return _currentDataBase; }
            set { _currentDataBase = value; }
        }

        public String NombreSucursal
        {
            get { return _nombreSucursal; }
            set { _nombreSucursal = value;  }
        }


        #endregion
    }
}
