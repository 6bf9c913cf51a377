/*
 * Serializable price-list entry with Id, Clave, Nombre, an Activa flag and a Seleccionado flag,
 * plus an observable list of such entries.
 */
using System.Xml.Serialization;
using System.ServiceModel;
using System.Runtime.Serialization;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class ListaDePrecioModificar
    {
        private int _id;
        private int _clave;
        private string _nombre;
        private bool _activa;
        private bool _seleccionado;

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }

        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }

        [DataMember]
        public bool Activa
        {
            get { return _activa; }
            set { _activa = value; }
        }

        /// <summary>
        /// The setter raises no change notification. The owning ObservableCollection raises events
        /// only for adds, removes, replacements and moves, so a binding won't see Seleccionado
        /// change when code sets it.
        /// </summary>
        [DataMember]
        public bool Seleccionado
        {
            get { return _seleccionado; }
            set { _seleccionado = value; }
        }

        public ListaDePrecioModificar()
        {
        }

        /// <summary>
        /// Sets only Id. Clave stays 0, Nombre stays null, and Activa and Seleccionado stay false.
        /// </summary>
        public ListaDePrecioModificar(int id)
        {
            this.Id = id;
        }

    }

    public class ListaDeListaDePrecioModificar : ObservableCollection<ListaDePrecioModificar>
    {
        public ListaDeListaDePrecioModificar() : base()
        {
        }
    }
}
