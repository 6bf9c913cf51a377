/*
 * Defines a loan type record of id, key and name, serialized through its [DataMember] properties.
 */
using System.Runtime.Serialization;



namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public  class TipoPrestamo
    {
        // Constructors
        public TipoPrestamo() { }
        /// <summary>
        /// This constructor writes the three backing fields directly. The parameterless constructor
        /// leaves them at 0, 0 and null. DataContractSerializer calls neither constructor when it
        /// reads an instance.
        /// </summary>
        public TipoPrestamo(int id, int clave, string nombre)
        {
            this._id = id;
            this._clave = clave;
            this._nombre = nombre;
        }

        #region Declaration de variables
        int _id;
        [DataMember]
        public int Id
        {
            get { return this._id; }
            set { this._id = value; }
        }

        int _clave;
        [DataMember]

        public int Clave
        {
            get { return this._clave; }
            set { this._clave = value; }
        }

        string _nombre;
        [DataMember]

        public string Nombre
        {
            get { return this._nombre; }
            set { this._nombre = value; }
        }
        #endregion
    }

}
