/*
 * Catalog item for an IVA class, with an id, a text key and a name.
 */
namespace SuperADMINISTRADOR.Core
{
    public class TipoClaseIva
    {
        private int _id;
        /// <summary>
        /// Clave is a string here, unlike the int Clave of Municipio or CuentaVenta.
        /// </summary>
        private string _clave;
        private string _nombre;

        [System.Runtime.Serialization.DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public string Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }
    }
}
