/*
 * Carries a catalog entry of an integer id, a string Clave and a Nombre, all data members, so
 * DataContractSerializer sends each one as set; nothing validates them.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class MonedaSAT
    {
        #region Attributes
        private int _id;
        /// <summary>
        /// Clave is a string here, unlike the int Clave of TiempoRecordatorio and EstadoLlamada.
        /// </summary>
        private string _clave;
        private string _nombre;
        #endregion

        #region Properties
        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public string Clave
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
        #endregion
    }
}
