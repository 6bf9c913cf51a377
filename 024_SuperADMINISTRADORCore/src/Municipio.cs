/*
 * Catalog entry for a municipality with id, numeric key, name and an InformacionGenerica record,
 * each serialized as a data member.
 */
namespace SuperADMINISTRADOR.Core
{
    [System.Runtime.Serialization.DataContract]
    public class Municipio
    {
        private int _id;
        private int _clave;
        private string _nombre;
        /// <summary>
        /// Reference that stays null until assigned, since the empty constructor creates nothing;
        /// check it before reading its members.
        /// </summary>
        private InformacionGenerica _informacionGenerica;

        public Municipio()
        { 
        }

        [System.Runtime.Serialization.DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public int Clave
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

        [System.Runtime.Serialization.DataMember]
        public InformacionGenerica InformacionGenerica
        {
            get { return _informacionGenerica; }
            set { _informacionGenerica = value; }
        }
    }
}
