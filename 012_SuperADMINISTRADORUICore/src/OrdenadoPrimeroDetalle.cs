using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
    /// Report ordering option with a key, a name and the report it belongs to.
    /// </summary>
    public class OrdenadoPrimeroDetalle : PropertyChange
    {
        private int _id;
        private int _clave;
        private string _nombre;
        private ReporteUtileria _reporteUtileria;

        /// <summary>
        /// No defaults are set, so ReporteUtileria stays null until it is assigned.
        /// </summary>
        public OrdenadoPrimeroDetalle()
        {
        }

        /// <summary>
        /// Identificador del registro
        /// </summary>
        /// <value>The id.</value>
        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }

        /// <summary>
        /// Clave del Ordenado Primero Detalle
        /// </summary>
        /// <value>The clave.</value>
        public int Clave
        {
            get { return _clave; }
            set
            {
                _clave = value;
                RaisePropertyChange("Clave");
            }
        }

        /// <summary>
        /// Nombre del Ordenado Primero Detalle
        /// </summary>
        /// <value>The nombre.</value>
        public string Nombre
        {
            get { return _nombre; }
            set
            {
                _nombre = value;
                RaisePropertyChange("Nombre");
            }
        }

        /// <summary>
        /// Reporte al que Pertenece
        /// </summary>
        public ReporteUtileria ReporteUtileria
        {
            get { return _reporteUtileria; }
            set
            {
                _reporteUtileria = value;
                RaisePropertyChange("ReporteUtileria");
            }
        }

    }

    /// <summary>
    /// Colección de Ordenado Primero Detalle
    /// </summary>
    public class ListaOrdenadoPrimeroDetalle : ObservableCollection<OrdenadoPrimeroDetalle>
    {
        /// <summary>
        /// Bindable collection of ordering options for report screens.
        /// </summary>
        public ListaOrdenadoPrimeroDetalle()
            : base()
        {
        }
    }
}
