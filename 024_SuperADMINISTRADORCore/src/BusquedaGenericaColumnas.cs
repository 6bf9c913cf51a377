/*
 * Serializable record that pairs an id, an integer key and a name with a single Columnas string.
 * All four properties are data members with plain get and set and no validation.
 */
using System.Runtime.Serialization;
using System.ServiceModel;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class BusquedaGenericaColumnas
    {
        #region Propiedades
        private int _id;
        private int _clave;
        private string _nombre;
        /// <summary>
        /// Stored as one string, not a collection; this class neither splits nor checks it.
        /// </summary>
        private string _columnas;
        #endregion

        #region Constructor
        public BusquedaGenericaColumnas()
        {
        }
        #endregion

        #region Getter Zone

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
        public string Columnas
        {
            get { return _columnas; }
            set { _columnas = value; }
        }
        #endregion

    }

}
