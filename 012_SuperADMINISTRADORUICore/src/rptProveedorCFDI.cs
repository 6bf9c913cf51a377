/*
 * Holds a supplier's Nombre, RFC and address. The address is split into Pais, CodigoPostal, Calle,
 * Colonia, Localidad, Municipio, Estado, NoExterior and NoInterior, all as strings. Every setter
 * stores the value and then raises a change notification under the property name.
 * ListaProveedorCFDI gathers records in an ObservableCollection.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ProveedorCFDI: PropertyChange
    {
        private int _id;
        private string _nombre;
        private string _rFC;
        private string _pais;
        /// <summary>
        /// Stored as a string, so a postal code such as "01000" keeps its leading zero, which an
        /// int would drop.
        /// </summary>
        private string _codigoPostal;
        private string _calle;
        private string _colonia;
        private string _localidad;
        private string _municipio;
        private string _estado;
        /// <summary>
        /// Both street numbers are strings, so values like "12-B" are kept as typed.
        /// </summary>
        private string _noExterior;
        private string _noInterior;
        
         public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }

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
        /// The backing field is _rFC, but the notification literal is "RFC", matching the property
        /// rather than the field.
        /// </summary>
        public string RFC
        {
            get { return _rFC; }
            set
            {
                _rFC = value;
                RaisePropertyChange("RFC");
            }
        }

        public string Pais
        {
            get { return _pais; }
            set
            {
                _pais = value;
                RaisePropertyChange("Pais");
            }
        }

        public string CodigoPostal
        {
            get { return _codigoPostal; }
            set
            {
                _codigoPostal = value;
                RaisePropertyChange("CodigoPostal");
            }
        }
        
        public string Calle
        {
            get { return _calle; }
            set
            {
                _calle = value;
                RaisePropertyChange("Calle");
            }
        }

        public string Colonia
        {
            get { return _colonia; }
            set
            {
                _colonia = value;
                RaisePropertyChange("Colonia");
            }
        }

        public string Localidad
        {
            get { return _localidad; }
            set
            {
                _localidad = value;
                RaisePropertyChange("Localidad");
            }
        }

        public string Municipio
        {
            get { return _municipio; }
            set
            {
                _municipio = value;
                RaisePropertyChange("Municipio");
            }
        }

        public string Estado
        {
            get { return _estado; }
            set
            {
                _estado = value;
                RaisePropertyChange("Estado");
            }
        }

        public string NoExterior
        {
            get { return _noExterior; }
            set
            {
                _noExterior = value;
                RaisePropertyChange("NoExterior");
            }
        }

        public string NoInterior
        {
            get { return _noInterior; }
            set
            {
                _noInterior = value;
                RaisePropertyChange("NoInterior");
            }
        }
    }
    /// <summary>
    /// The collection notifies on add and remove. Each item reports its own property changes.
    /// </summary>
    public class ListaProveedorCFDI : ObservableCollection<ProveedorCFDI> { }
}
