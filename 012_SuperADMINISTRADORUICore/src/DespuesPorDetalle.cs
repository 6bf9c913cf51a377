using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
    /// Report "then by" ordering option with a key, a name and the report it belongs to.
    /// </summary>
    public class DespuesPorDetalle : PropertyChange
    {
        private int _id;
        private int _clave;
        private string _nombre;
        private ReporteUtileria _reporteUtileria;

        /// <summary>
        /// No defaults are set, so ReporteUtileria stays null until it is assigned.
        /// </summary>
        public DespuesPorDetalle()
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
        /// Clave del Despues Por Detalle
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
        /// Nombre del Despues Por Detalle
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
    /// Colección de Despues Por Detalle
    /// </summary>
    public class ListaDespuesPorDetalle : ObservableCollection<DespuesPorDetalle>
    {
        /// <summary>
        /// Bindable collection of then-by ordering options for report screens.
        /// </summary>
        public ListaDespuesPorDetalle()
            : base()
        {
        }
    }
}
