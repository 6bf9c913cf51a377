/*
 * Defines TipoPredefinidoArticulo, a serializable catalog entry of Id, Clave and Nombre with no
 * checks, and ListaTipoPredefinidoArticulo, an ObservableCollection of these entries that notifies
 * listeners when the set of entries changes.
 */
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class TipoPredefinidoArticulo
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

    public class ListaTipoPredefinidoArticulo : ObservableCollection<TipoPredefinidoArticulo>
    {
    }
}
