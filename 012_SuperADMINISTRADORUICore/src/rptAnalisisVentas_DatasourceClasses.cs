/*
 * Provides two bindable row types with the same shape, Id, Clave, Nombre and a ReporteVenta back
 * reference, and an ObservableCollection list for each. OrdenadoPrimeroDetalleVenta and
 * DespuesPorDetalleVenta share no base beyond PropertyChange, so a change to one shape has to be
 * repeated in the other.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class OrdenadoPrimeroDetalleVenta : PropertyChange
    {
        public OrdenadoPrimeroDetalleVenta() { }

        /// <summary>
        /// Each setter stores the field first and then calls RaisePropertyChange with a name string
        /// that must match the property; a misspelled string still compiles and sends the wrong
        /// name.
        /// </summary>
        private int _id;
        public int Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }

        private int _clave;
        public int Clave
        {
            get
            {
                return _clave;
            }
            set
            {
                _clave = value;
                RaisePropertyChange("Clave");
            }
        }

        private string _nombre;
        public string Nombre
        {
            get
            {
                return _nombre;
            }
            set
            {
                _nombre = value;
                RaisePropertyChange("Nombre");
            }
        }


        /// <summary>
        /// Link to the owning ReporteVenta. Nothing here sets it, and setting it does not add this
        /// row to any list.
        /// </summary>
        private ReporteVenta _reporteVenta;
        public ReporteVenta ReporteVenta
        {
            get
            {
                return _reporteVenta;
            }
            set { _reporteVenta = value; RaisePropertyChange("ReporteVenta"); }
        }
    }

    /// <summary>
    /// The collection reports adds and removals, but not edits made to its items' properties.
    /// </summary>
    public class ListaOrdenadoPrimeroDetalleVenta : ObservableCollection<OrdenadoPrimeroDetalleVenta>
    {

    }



    /// <summary>
    /// Same members and behaviour as OrdenadoPrimeroDetalleVenta; because the two are separate
    /// types, each list accepts only its own kind.
    /// </summary>
    public class DespuesPorDetalleVenta : PropertyChange
    {
        public DespuesPorDetalleVenta() { }

        private int _id;
        public int Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }

        private int _clave;
        public int Clave
        {
            get
            {
                return _clave;
            }
            set
            {
                _clave = value;
                RaisePropertyChange("Clave");
            }
        }

        private string _nombre;
        public string Nombre
        {
            get
            {
                return _nombre;
            }
            set
            {
                _nombre = value;
                RaisePropertyChange("Nombre");
            }
        }


        /// <summary>
        /// Back reference to the owning ReporteVenta, assigned by callers.
        /// </summary>
        private ReporteVenta _reporteVenta;
        public ReporteVenta ReporteVenta
        {
            get
            {
                return _reporteVenta;
            }
            set { _reporteVenta = value; RaisePropertyChange("ReporteVenta"); }
        }
    }

    public class ListaDespuesPorDetalleVenta : ObservableCollection<DespuesPorDetalleVenta>
    {

    }
}
