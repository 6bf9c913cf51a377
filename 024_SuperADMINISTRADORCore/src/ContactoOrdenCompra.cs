/*
 * Holds one contact of a purchase order: an id, a selection flag, email address, name and comment,
 * plus references to a Proveedor and a Prospecto. The data contract serializer writes only the
 * five properties marked DataMember, so both references come back null after a serialize and
 * deserialize round trip. ListaContactoOrdenCompra is an ObservableCollection of these contacts
 * and raises change events when items are added, removed or replaced.
 */
using System.Runtime.Serialization;
using System.Collections.ObjectModel;


namespace SuperADMINISTRADOR.Core
{
    [DataContractAttribute]
    
    public class ContactoOrdenCompra
    {
        private int _id;
        private bool _seleccionado;
        private string _correo;
        private string _nombre;
        private string _comentario;
        private Proveedor _proveedor;
        private Prospecto _prospecto;

        [DataMemberAttribute]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
       
        [DataMemberAttribute]
        public bool Seleccionado
        {
            get { return _seleccionado; }
            set { _seleccionado = value; }
        }
        
        [DataMemberAttribute]
        public string Correo
        {
            get { return _correo; }
            set { _correo = value; }
        }
        
        [DataMemberAttribute]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }

        [DataMemberAttribute]
        public string Comentario
        {
            get { return _comentario; }
            set { _comentario = value; }
        }

        /// <summary>
        /// Without DataMember, this reference is left out of data contract serialization.
        /// </summary>
        public Proveedor Proveedor
        {
            get { return _proveedor; }
            set { _proveedor = value; }
        }

        public Prospecto Prospecto
        {
            get { return _prospecto; }
            set { _prospecto = value; }
        }
        
    }
    public class ListaContactoOrdenCompra : ObservableCollection<ContactoOrdenCompra> { }
}
