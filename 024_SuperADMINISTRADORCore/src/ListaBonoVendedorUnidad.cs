/*
 * Declares a serializable record whose id, integer key and name are all data members. It also
 * declares an ObservableCollection of those records that notifies listeners when items are added,
 * removed or replaced; neither type adds behaviour of its own.
 */
using System.Runtime.Serialization;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class BonoVendedorUnidad
    {
        private int _id;
        private int _clave;
        private string _nombre;

        public BonoVendedorUnidad()
        {

        }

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
    }

    public class ListaBonoVendedorUnidad : ObservableCollection<BonoVendedorUnidad>
    {
        public ListaBonoVendedorUnidad() { }
    }
}
