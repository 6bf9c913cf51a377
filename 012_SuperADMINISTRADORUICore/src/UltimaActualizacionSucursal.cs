/*
 * Describes one branch's system version and last update as plain strings, with a named observable
 * list for display. Nothing is parsed or validated, and no change notifications are raised.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class UltimaActualizacionSucursal
    {
        private int _id;
        private string _nombreSucursal;
        private string _versionSistema;
        private string _fechaUltimaActualizacion;

        #region Propiedades
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public string NombreSucursal
        {
            get { return _nombreSucursal; }
            set { _nombreSucursal = value; }
        }

        public string VersionSistema
        {
            get { return _versionSistema; }
            set { _versionSistema = value; }
        }

        /// <summary>
        /// Kept as text, so whatever date format the source supplies passes through unchanged.
        /// Sorting on it compares characters rather than dates.
        /// </summary>
        public string FechaUltimaActualizacion
        {
            get { return _fechaUltimaActualizacion; }
            set { _fechaUltimaActualizacion = value; }
        }
        #endregion
    }

    public class ListaUltimaActualizacionSucursal : ObservableCollection<UltimaActualizacionSucursal>
    {
        public ListaUltimaActualizacionSucursal()
        {
        }
    }
}
