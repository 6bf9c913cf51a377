/*
 * Describes one route by id, key and name as a data contract; ListaRuta holds routes in an
 * ObservableCollection so subscribers are notified of adds and removes.
 */
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class Ruta
    {
        private int _id;
        private int _clave;
        private string _nombre;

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

    /// <summary>
    /// ListaRuta declares nothing of its own beyond the base collection.
    /// </summary>
    public class ListaRuta : ObservableCollection<Ruta>
    {
    }
}
