/*
 * Holds one ProduccionMateriasPrimasClasificadas row as a bindable model. Its setters store a
 * field and then call the inherited RaisePropertyChange with the property name, except
 * ClaveAlterna, which only stores. SeleccionadoRender turns the selection flag into display text,
 * and the list class keeps rows in an ObservableCollection.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ProduccionMateriasPrimasClasificadas : PropertyChange
    {
        private int _id;
        private string _claveArticulo;
        private string _claveAlterna;
        private int _clave;
        private string _nombre;
        private string _observaciones;
        /// <summary>
        /// Starts false, so a new row renders as unselected.
        /// </summary>
        private bool _seleccionado;

        public ProduccionMateriasPrimasClasificadas()
        {
        }

        public int Id
        {
            get { return _id;  }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }

        public string ClaveArticulo
        {
            get { return _claveArticulo;  }
            set
            {
                _claveArticulo = value;
                RaisePropertyChange("ClaveArticulo");
            }
        }

        public string ClaveAlterna
        {
            get { return _claveAlterna; }
            set
            {
                // Changing ClaveAlterna makes no RaisePropertyChange call, unlike the other
                // setters in this class.
                _claveAlterna = value;
            }
        }

        public int Clave
        {
            get { return _clave; }
            set
            {
                _clave = value;
                RaisePropertyChange("Clave");
            }
        }

        public string Nombre
        {
            get { return _nombre;  }
            set
            {
                _nombre = value;
                RaisePropertyChange("Nombre");
            }
        }

        public string Observaciones
        {
            get { return _observaciones; }
            set
            {
                _observaciones = value;
                RaisePropertyChange("Observaciones");
            }
        }

        public bool Seleccionado
        {
            get { return _seleccionado; }
            set
            {
                _seleccionado = value;
                // Only "Seleccionado" is passed, not "SeleccionadoRender", so the derived text is
                // current only when it is read again.
                RaisePropertyChange("Seleccionado");
            }
        }

        public string SeleccionadoRender
        {
            get
            {
                string valor = "";
                if (_seleccionado)
                {
                     valor = "Si";
                }
                else
                {
                    // An unselected row returns two spaces rather than an empty string, so a
                    // caller that tests for an empty value will not match it.
                    valor = "  ";
                }
                return valor;
            }
        }
     

    }

    public class ListaProduccionMateriasPrimasClasificadas : ObservableCollection<ProduccionMateriasPrimasClasificadas>
    {
        public ListaProduccionMateriasPrimasClasificadas()
            : base()
        {
        }
    }
}
