/*
 * Represents a price list row that a user can tick: identity, key, name, an active flag and a
 * selection flag, each setter raising RaisePropertyChange, with rows collected in
 * ListaDeListaDePrecioModificar.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ListaDePrecioModificar: PropertyChange
    {
        private int _id;
        public int Id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }

        private int _clave;
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; RaisePropertyChange("Clave"); }
        }

        private string _nombre;
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; RaisePropertyChange("Nombre"); }
        }

        /// <summary>
        /// Activa and Seleccionado are independent; nothing here stops an inactive list from being
        /// selected.
        /// </summary>
        private bool _activa;
        public bool Activa
        {
            get { return _activa; }
            set { _activa = value; RaisePropertyChange("Activa"); }
        }

        private bool _seleccionado;
        public bool Seleccionado
        {
            get { return _seleccionado; }
            set { _seleccionado = value; RaisePropertyChange("Seleccionado"); }
        }


        public ListaDePrecioModificar()
        {

        }

        /// <summary>
        /// Assigns through the Id property, so RaisePropertyChange runs during construction; the
        /// other fields keep their defaults of 0, null and false.
        /// </summary>
        public ListaDePrecioModificar(int id)
        {
            Id = id;
        }

    }

    public class ListaDeListaDePrecioModificar : ObservableCollection<ListaDePrecioModificar>
    {

    }


}
