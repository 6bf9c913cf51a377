/*
 * Defines UbicacionEntregadoPor, a data contract of Id, Clave and Nombre, and a list type for it.
 */
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class UbicacionEntregadoPor
    {
        private int    _id;
        private int    _clave;
        private string _nombre;

        [DataMember]
        public int Id
        {
            set { _id = value; }
            get { return _id; }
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
    /// Inherits ObservableCollection, so adding, removing or replacing items raises
    /// CollectionChanged; changing an item's own properties does not.
    /// </summary>
    public class ListaUbicacionEntregadoPor : ObservableCollection<UbicacionEntregadoPor>
    {

    }
}
