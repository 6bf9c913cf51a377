/*
 * Holds the choices for generating a monthly balance XML: company id, year, month, an annual flag,
 * a send type, an optional modification date and a level count. Every setter stores the value and
 * then passes the property's name to RaisePropertyChange, so a listener that reads the property
 * sees the new value.
 */
using System;

namespace SuperADMINISTRADOR.UI.Core
{
    public class GenerarXMLBalanzaMensualUI : PropertyChange
    {
        #region Campos

        /// <summary>
        /// The company is kept as a plain integer id, not as an EmpresaDTO.
        /// </summary>
        private int _empresa;
        private int _anio; 
        /// <summary>
        /// Year and month are stored as given; nothing here checks that Mes falls between 1 and 12.
        /// </summary>
        private int _mes;
        private bool _anual;
        private string _tipoEnvio;
        /// <summary>
        /// Nullable, so a missing modification date is null rather than DateTime.MinValue.
        /// </summary>
        private DateTime? _fechaModificacion;
        /// <summary>
        /// Holds a count with no range check; it is 0 until set.
        /// </summary>
        private int _niveles;

        #endregion Fin de Campos

        #region Constructor

        public GenerarXMLBalanzaMensualUI()
        {
        }

        #endregion Fin de Constructor

        #region Propiedades

        public int Empresa
        {
            get { return _empresa; }
            set
            {
                _empresa = value;
                RaisePropertyChange("Empresa");
            }
        }
        public int Anio
        {
            get { return _anio; }
            set
            {
                _anio = value;
                RaisePropertyChange("Anio");
            }
        }
        public int Mes
        {
            get { return _mes; }
            set
            {
                _mes = value;
                RaisePropertyChange("Mes");
            }
        }
        public bool Anual
        {
            get { return _anual; }
            set
            {
                _anual = value;
                RaisePropertyChange("Anual");
            }
        }
        public string TipoEnvio
        {
            get { return _tipoEnvio; }
            set
            {
                _tipoEnvio = value;
                RaisePropertyChange("TipoEnvio");
            }
        }
        public DateTime? FechaModificacion
        {
            get { return _fechaModificacion; }
            set
            {
                _fechaModificacion = value;
                RaisePropertyChange("FechaModificacion");
            }
        }
        public int Niveles
        {
            get { return _niveles; }
            set
            {
                _niveles = value;
                RaisePropertyChange("Niveles");
            }
        }

        #endregion Fin de Propiedades
    }

    public class ListaGenerarXMLBalanzaMensualUI : System.Collections.ObjectModel.ObservableCollection<GenerarXMLBalanzaMensualUI>
    { 
    }
}
