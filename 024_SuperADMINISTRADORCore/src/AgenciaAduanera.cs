/*
 * Holds one customs agency record: numeric id and clave, name, responsible person, address,
 * generic information and a list of contacts, each a read/write property over a private field. The
 * class is a data contract and every public property carries DataMember, so DataContractSerializer
 * reads and writes all seven of them.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class AgenciaAduanera
    {
        private int _id;
        private int _clave;
        private string _nombre;
        private string _responsable;
        private Direccion _direccion;
        private IList<Contacto> _contactos;
        private InformacionGenerica _informacionGenerica;
     
        /// <summary>
        /// Leaves every field at its default, so Direccion, InformacionGenerica and Contactos are
        /// null and Id and Clave are zero until a caller assigns them.
        /// </summary>
        public AgenciaAduanera()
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

        [DataMember]
        public string Responsable
        {
            get { return _responsable; }
            set { _responsable = value; }
        }

        [DataMember]
        public Direccion Direccion
        {
            get { return _direccion; }
            set { _direccion = value; }
        }

        [DataMember]
        public InformacionGenerica InformacionGenerica
        {
            get { return _informacionGenerica; }
            set { _informacionGenerica = value; }
        }

        [DataMember]
        public IList<Contacto> Contactos
        {
            get { return _contactos; }
            set { _contactos = value; }
        }

    }
}
