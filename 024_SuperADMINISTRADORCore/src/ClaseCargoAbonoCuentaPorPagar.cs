/*
 * Catalog entry for a class of charge or credit on accounts payable, with an id, a numeric key and
 * a name that serialize as data members.
 */
namespace SuperADMINISTRADOR.Core
{
    [System.Runtime.Serialization.DataContract]
    public class ClaseCargoAbonoCuentaPorPagar
    {
        private int _id;
        private int _clave;
        private string _nombre;
        private string _letra;

        [System.Runtime.Serialization.DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [System.Runtime.Serialization.DataMember]
        [System.ComponentModel.Description("Clave@2|6")]
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }

        [System.Runtime.Serialization.DataMember]
        [System.ComponentModel.Description("Nombre|60")]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }

        /// <summary>
        /// Leaves every field at its default, so Id and Clave start at zero and Nombre at null.
        /// </summary>
        public ClaseCargoAbonoCuentaPorPagar() { }

        /// <summary>
        /// Writes the backing fields directly instead of going through the properties.
        /// </summary>
        public ClaseCargoAbonoCuentaPorPagar(int id, int clave, string nombre, string letra)
        {
            this._id = id;
            this._clave = clave;
            this._nombre = nombre;
            this._letra = letra;
        }

    }
}
