/*
 * Defines a serializable cash-register user record (Id, Clave, Nombre) and an observable list of
 * such users. The list raises collection-change events when users are added or removed.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{  
    [DataContract]
    public class UsuarioCaja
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
    /// Editing an item's properties raises no events, because UsuarioCaja has no change
    /// notification.
    /// </summary>
    public class ListaUsuarioCaja : System.Collections.ObjectModel.ObservableCollection<UsuarioCaja>
    {
        public ListaUsuarioCaja()
        { 
        }
    }
}
