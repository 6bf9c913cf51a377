/*
 * Catalog item _Estado, serialized as a data contract with Id, Clave, Nombre and a reference to a
 * Pais object, each with plain accessors.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class _Estado
    {
        #region Atributos

        private int _id;
        private int _clave;
        private string _nombre;
        /// <summary>
        /// Holds the Pais object itself, not its id, so serializing an _Estado also serializes that
        /// Pais; it stays null until assigned.
        /// </summary>
        private Pais _pais;

        #endregion

        #region Propiedades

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
        public Pais Pais
        {
            get { return _pais; }
            set { _pais = value; }
        }

        #endregion

    }
}
